/*
 * Fills the form with a LajcyArrange control over table laj_cyyysb_wmts. InitializeComponent
 * creates it, so the Load handler can call its LoadData.
 */
using Sky.Framework;
using Sky.Framework.Helper;
using System.Windows.Forms;
using Sky.Framework.UI;
using Sky.Tax.RunTime;

namespace Sky.Tax.Extend.Client {
	/// <summary>
	/// Record arrangement form: a LajcyArrange over table laj_cyyysb_wmts fills it.
	/// </summary>
	public class frmLajcy_TsArrage : MyForm {
		private System.ComponentModel.IContainer components;
		private LajcyArrange lajcyArrange1;

		public frmLajcy_TsArrage() {
			InitializeComponent();
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.lajcyArrange1 = new LajcyArrange("laj_cyyysb_wmts");
			this.SuspendLayout();
			this.lajcyArrange1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lajcyArrange1.Name = "lajcyArrange1";
			this.ClientSize = new System.Drawing.Size(800, 500);
			this.Controls.Add(this.lajcyArrange1);
			this.Name = "frmLajcy_TsArrage";
			this.Text = "离岸价差异整理(退税)";
			this.Load += new System.EventHandler(this.frmLajcy_TsArrage_Load);
			this.ResumeLayout(false);
		}

		private void frmLajcy_TsArrage_Load(object sender, System.EventArgs e) {
			lajcyArrange1.LoadData();
		}
	}
}
