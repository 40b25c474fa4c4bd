namespace Sky.Tax.Client.SJCJ {
	/// <version>1.1</version>
	/// <since>2010-12-20</since>
	public partial class frmSC_STCKYXZL : FrmDataView {

		/// <summary>
		/// 新文件的存放路径
		/// </summary>
		public string new_path;

		/// <summary>
		/// 新文件的名字
		/// </summary>
		public string new_name;

		/// <summary>
		/// sqlhelper
		/// </summary>
		public Sky.Framework.Helper.IDatabaseAccess sqlHelper;

		/// <summary>
		/// 出口申报文件生成过程中显示的信息
		/// </summary>
		public string showinfo;

		private System.ComponentModel.IContainer components = null;
    }
}
