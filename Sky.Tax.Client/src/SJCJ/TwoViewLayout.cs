/*
 * Places a toolbar and two DataViewControls on a form in one pass with layout suspended, and sets
 * the form's client size to 1000 by 720.
 */
using System.Drawing;
using System.Windows.Forms;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 两个录入控件的窗体共用的排列:工具栏在上,上面的录入控件高 340,下面的录入控件填满其余
    /// </summary>
    internal static class TwoViewLayout
    {
        internal static void Lay(Form form, ToolStrip bar, ToolStripItem[] items, DataViewControl top, DataViewControl fill)
        {
            bar.SuspendLayout();
            form.SuspendLayout();
            bar.Name = "skyToolStrip";
            bar.Items.AddRange(items);
            top.Dock = DockStyle.Top;
            top.Height = 340;
            fill.Dock = DockStyle.Fill;
            form.ClientSize = new Size(1000, 720);
            // Docking is applied from the last added control back: the bar goes to the top first,
            // the top view below it, and fill takes the rest.
            form.Controls.Add(fill);
            form.Controls.Add(top);
            form.Controls.Add(bar);
            bar.ResumeLayout(false);
            bar.PerformLayout();
            form.ResumeLayout(false);
            form.PerformLayout();
        }
    }
}
