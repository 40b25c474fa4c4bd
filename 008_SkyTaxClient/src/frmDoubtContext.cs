using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client
{
    /// <summary>
    /// 疑点内容
    /// </summary>
    public class frmDoubtContext : TaxForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel skyPanel_content;
        /// <summary>
        /// 标签底色,不同产品使用不同的底色以示区别
        /// </summary>
        private Color LabelBackColor = Color.FromArgb(210, 243, 222);
        /// <summary>
        /// 是否没有发现疑点
        /// </summary>
        private bool noDoubt = false;

        /// <summary>
        /// 是否没有发现疑点
        /// </summary>
        public bool NoDoubt
        {
            get
            {
                return this.noDoubt;
            }
        }

        /// <summary>
        /// Has no setter, so InfoData stays null unless the form fills it.
        /// </summary>
        private DataTable m_InfoData;

        public DataTable InfoData
        {
            get
            {
                return m_InfoData;
            }
        }
    }
}
