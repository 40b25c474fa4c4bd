/*
 * Special-explanation form for trade companies: it points the frmTSYJ base at table wm_tsyj and
 * fills the explanation types from system category TSYJ_WM.
 */
using Sky.Tax.Model;
using Sky.Tax.RunTime;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Sky.Tax.Extend.Client
{
	public class frmTSYJ_WM : frmTSYJ
	{
		#region 常量

		private readonly string getTydm;
		#endregion

		#region 设计器变量

		private System.ComponentModel.IContainer components = null;

		#endregion

		static frmTSYJ_WM()
		{
			ElberexCopyRight.Startup();
		}

		public frmTSYJ_WM()
		{
			// The query takes @categoryid and returns itemkey and displayname in indexid order;
			// GetTydm hands it to GetCategory with TSYJ_WM as the category.
			getTydm = "select itemkey, displayname from categoryvalue where categoryid = @categoryid order by indexid";
			Name = "frmTSYJ_WM";
			Text = "特殊说明表(外贸企业)";
		}

		protected override string TableName
		{
			get { return "wm_tsyj"; }
		}

		/// <summary>说明类型:系统库分类 TSYJ_WM 的各项</summary>
		protected override System.Data.DataTable GetTydm()
		{
			return GetCategory(getTydm, "TSYJ_WM");
		}
	}
}
