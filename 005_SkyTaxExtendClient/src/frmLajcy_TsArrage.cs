using Sky.Framework;
using Sky.Framework.Helper;
using Sky.Tax.Extend.ComControls;
using System.Windows.Forms;
using Sky.Framework.UI;
using Sky.Tax.RunTime;
using Sky.Catch.Factory;

namespace Sky.Tax.Extend.Client {
	/// <summary>
	/// Record arrangement form that holds only the designer container.
	/// </summary>
	public class frmLajcy_TsArrage : MyForm {
		private System.ComponentModel.IContainer components;
	}
}
