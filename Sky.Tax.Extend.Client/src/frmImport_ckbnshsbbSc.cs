/*
 * Declares an import form that adds nothing to the inherited frmImport behaviour except giving
 * itself its own Name during construction.
 */
using Sky.Catch.Model;
using Sky.Framework;
using Sky.Framework.Helper;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using System.Windows.Forms;
using Sky.Tax.ImportHandler;
using Sky.Framework.UI;
using Sky.Tax.RunTime;
using Sky.Tax.ValidateHandler;
using Sky.Tax.UIControls;

namespace Sky.Tax.Extend.Client {
	public partial class frmImport_ckbnshsbbSc : frmImport {
		public frmImport_ckbnshsbbSc() {
			InitializeComponent();
		}

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Only creates an empty container and sets Name; no controls or handlers are added here.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.Name = "frmImport_ckbnshsbbSc";
		}
	}
}
