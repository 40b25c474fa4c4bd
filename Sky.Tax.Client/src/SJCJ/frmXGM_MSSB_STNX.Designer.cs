using System.ComponentModel;
using Sky.Tax.UIControls;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Client.SJCJ {
	/// <since>2010-12-20</since>
	public partial class frmXGM_MSSB_STNX : frmXGM_MSSB {
		private System.ComponentModel.IContainer components = null;
    }
}
