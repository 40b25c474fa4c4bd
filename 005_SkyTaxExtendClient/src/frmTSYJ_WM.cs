using Sky.Tax.Client.Core.Forms;
using Sky.Tax.Model;
using Sky.Tax.RunTime;
using Sky.Tax.UIControls;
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

		/// <summary>
		/// Runs once, before the first instance is created, ahead of the base form's constructor.
		/// </summary>
		static frmTSYJ_WM()
		{
			ElberexCopyRight.Startup();
		}
	}
}
