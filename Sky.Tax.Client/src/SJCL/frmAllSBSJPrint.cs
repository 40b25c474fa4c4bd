/*
 * Variant of frmSBSJPrint whose only change is AllData returning true.
 */
using System.Windows.Forms;

namespace Sky.Tax.Client.SJCL
{
    public class frmAllSBSJPrint : frmSBSJPrint
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 列出并打印批次的全部数据,已申报的也在内
        /// </summary>
        protected override bool AllData
        {
            get { return true; }
        }
    }
}
