using Sky.Tax.RunTime;

namespace Sky.Tax.Client.SJCL {
	public partial class frmTZTSDY : frmSBSJPrint {
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 须选定要打印的申报表
		/// </summary>
		protected override bool MustHasItem {
			get { return true; }
		}
    }
}
