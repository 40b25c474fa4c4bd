using Sky.Tax.Model;
using Sky.Tax.RunTime;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// 汇划成本计算
    /// </summary>
    public class frmHHCBJS : frmSBSJZC
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runs once, before the first instance is created.
        /// </summary>
        static frmHHCBJS()
        {
            ElberexCopyRight.Startup();
        }

    }
}
