using System.ComponentModel;

namespace Sky.Tax.Client.SJCJ {
	public partial class frmDZ_QYCHBA_WJQTMSQRS : FrmDataView {
		private System.ComponentModel.IContainer components = null;
    }
}
