/*
 * Hosts a LajcyArrange control for table laj_cyyysb_wmms that fills the form. The control is built
 * in InitializeComponent, so it exists when the Load handler calls its LoadData.
 */
using Sky.Framework;
using Sky.Framework.Helper;
using System.Windows.Forms;
using Sky.Framework.UI;
using Sky.Tax.RunTime;

namespace Sky.Tax.Extend.Client {
	/// <summary>
	/// Record arrangement form: a LajcyArrange over table laj_cyyysb_wmms fills it.
	/// </summary>
	public class frmLajcy_MsArrage : MyForm {
		private System.ComponentModel.IContainer components;
		private LajcyArrange lajcyArrange1;

		public frmLajcy_MsArrage() {
			InitializeComponent();
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.lajcyArrange1 = new LajcyArrange("laj_cyyysb_wmms");
			this.SuspendLayout();
			this.lajcyArrange1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lajcyArrange1.Name = "lajcyArrange1";
			this.ClientSize = new System.Drawing.Size(800, 500);
			this.Controls.Add(this.lajcyArrange1);
			this.Name = "frmLajcy_MsArrage";
			this.Text = "离岸价差异整理(免税)";
			this.Load += new System.EventHandler(this.frmLajcy_MsArrage_Load);
			this.ResumeLayout(false);
		}

		private void frmLajcy_MsArrage_Load(object sender, System.EventArgs e) {
			lajcyArrange1.LoadData();
		}
	}
}
