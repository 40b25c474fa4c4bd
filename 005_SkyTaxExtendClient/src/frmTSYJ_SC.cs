using Sky.Framework.Helper;
using Sky.Tax.Model;
using Sky.Tax.RunTime;
using Sky.Tax.UIControls;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// 特殊说明表
    /// </summary>
	public class frmTSYJ_SC : frmTSYJ
    {
        #region 常量

        private readonly string getTydm;
        private readonly string getfplx;
        #endregion

        #region 设计器变量

        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// Runs once, before the first instance is created, ahead of the base form's constructor.
        /// </summary>
        static frmTSYJ_SC()
        {
            ElberexCopyRight.Startup();
        }
    }
}
