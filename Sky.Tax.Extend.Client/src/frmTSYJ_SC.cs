/*
 * Specialises frmTSYJ for table sc_tsyj by supplying the table name and two lookup lists. Each
 * list is read from categoryvalue through the base GetCategory helper with its own category id.
 */
using Sky.Framework.Helper;
using Sky.Tax.Model;
using Sky.Tax.RunTime;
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

        public frmTSYJ_SC()
        {
            // Both queries have the same text; only the category id passed with them differs,
            // TSYJ_SC or FPLX. Items come in indexid order.
            getTydm = "select itemkey, displayname from categoryvalue where categoryid = @categoryid order by indexid";
            getfplx = "select itemkey, displayname from categoryvalue where categoryid = @categoryid order by indexid";
            Name = "frmTSYJ_SC";
            Text = "特殊说明表(生产企业)";
        }

        protected override string TableName
        {
            get { return "sc_tsyj"; }
        }

        /// <summary>说明类型:系统库分类 TSYJ_SC 的各项</summary>
        protected override System.Data.DataTable GetTydm()
        {
            return GetCategory(getTydm, "TSYJ_SC");
        }

        /// <summary>发票类型:系统库分类 FPLX 的各项</summary>
        protected override System.Data.DataTable GetFplx()
        {
            return GetCategory(getfplx, "FPLX");
        }
    }
}
