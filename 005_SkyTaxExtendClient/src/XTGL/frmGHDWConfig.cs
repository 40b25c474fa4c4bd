using Sky.Framework;
using Sky.Tax.RunTime;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client.XTGL
{
    /// <summary>
    /// 供货单位设置
    /// </summary>
	public class FrmGHDWConfig : Sky.Framework.UI.MyModelForm
	{
		#region 常量
		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnAddRow;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.ImageList imageList;
		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// Runs once, before the first instance is created.
		/// </summary>
		static FrmGHDWConfig()
		{
			ElberexCopyRight.Startup();
		}
	}
}
