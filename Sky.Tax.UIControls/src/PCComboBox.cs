/*
 * A fixed-width toolbar drop-down of batch names whose list can be refilled without losing what is
 * typed or chosen.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 导航栏上的批次(PC)选择框
    /// </summary>
    internal class PCComboBox : ToolStripComboBox
    {
        public PCComboBox()
        {
            this.AutoSize = false;
            this.Width = 110;
        }

        /// <summary>用数据库中已有的批次重填列表,保留当前文本</summary>
        public void SetItems(IEnumerable<string> pcs)
        {
            // Clearing Items can reset the selection and text, so the text is saved before the
            // refill and put back afterwards, even if it is no longer in the list.
            string text = this.Text;
            this.Items.Clear();
            foreach (string pc in pcs)
                this.Items.Add(pc);
            this.Text = text;
        }

        public void Refresh()
        {
            this.ComboBox.Refresh();
        }
    }
}
