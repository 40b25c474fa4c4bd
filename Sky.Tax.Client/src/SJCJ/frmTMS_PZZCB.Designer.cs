namespace Sky.Tax.Client.SJCJ {
	public partial class frmTMS_PZZCB : FrmDataView {
		private System.ComponentModel.IContainer components = null;

		protected Sky.Tax.Factory.SqlHelper SqlHelper;

		private System.Windows.Forms.DataGridView gdv;

		private Sky.Tax.UIControls.ComboBox ctr_tms_pzzcb;

		private System.Windows.Forms.Button btn;

		private bool IsLeave;

		private System.Windows.Forms.Panel p;
	}
}
