using Sky.Framework;
using Sky.Framework.Helper;
using System.Windows.Forms;
using Sky.Framework.UI;
using Sky.Tax.RunTime;

namespace Sky.Tax.Extend.Client {
	/// <summary>
	/// Record arrangement form that holds only the designer container.
	/// </summary>
	public class frmLajcy_TsArrage : MyForm {
		private System.ComponentModel.IContainer components;
	}
}
