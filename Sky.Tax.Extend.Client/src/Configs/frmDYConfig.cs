/*
 * Edits the print settings through the MyModelForm base. LoadObjectModel supplies the settings
 * object from SystemConfigFactory.LoadDYCfg, and each text box carries a Tag equal to its name
 * without the txt prefix, such as Cpdm_kh. OK saves through the base's SaveObjectModel and closes
 * with DialogResult.OK. Cancel has no click handler of its own and only carries
 * DialogResult.Cancel.
 */
using Sky.Framework.ORMap;
using Sky.Framework.UI;
using Sky.Tax.Extend.Factory;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client.Configs
{
    /// <summary>
    /// Print settings form. The kh and yh groups each pair a Cpdm box with a print name, and the
    /// xjs group pairs a Cpdm box with an Ms box.
    /// </summary>
    public class frmDYConfig : MyModelForm
    {
        private System.ComponentModel.IContainer components;
        private Label label5;
        private Button btnOk;
        private Panel panel1;
        private Button btnCancel;
        private Label label1;
        private GroupBox groupBox1;
        private TextBox txtCpdm_kh;
        private Label label2;
        private TextBox txtCpdm_yh;
        private Label label3;
        private TextBox txtPrintName_yh;
        private Label label4;
        private TextBox txtPrintName_kh;
        private GroupBox groupBox2;
        private Label label7;
        private TextBox txtCpdm_xjs;
        private Label label6;
        private TextBox txtMs_xjs;
        private GroupBox groupBox3;

        public frmDYConfig()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCpdm_kh = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPrintName_kh = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCpdm_yh = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPrintName_yh = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCpdm_xjs = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMs_xjs = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(420, 40);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label5 });
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(300, 20);
            this.label5.Text = "打印设置";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(12, 50);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(396, 80);
            this.groupBox1.Text = "kh";
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.txtCpdm_kh, this.label4, this.txtPrintName_kh });
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.Text = "产品代码：";
            // 
            // txtCpdm_kh
            // 
            this.txtCpdm_kh.Location = new System.Drawing.Point(94, 20);
            this.txtCpdm_kh.Name = "txtCpdm_kh";
            this.txtCpdm_kh.Size = new System.Drawing.Size(290, 21);
            this.txtCpdm_kh.Tag = "Cpdm_kh";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 20);
            this.label4.Text = "打印机：";
            // 
            // txtPrintName_kh
            // 
            this.txtPrintName_kh.Location = new System.Drawing.Point(94, 47);
            this.txtPrintName_kh.Name = "txtPrintName_kh";
            this.txtPrintName_kh.Size = new System.Drawing.Size(290, 21);
            this.txtPrintName_kh.Tag = "PrintName_kh";
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(12, 136);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(396, 80);
            this.groupBox3.Text = "yh";
            this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] { this.label2, this.txtCpdm_yh, this.label3, this.txtPrintName_yh });
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.Text = "产品代码：";
            // 
            // txtCpdm_yh
            // 
            this.txtCpdm_yh.Location = new System.Drawing.Point(94, 20);
            this.txtCpdm_yh.Name = "txtCpdm_yh";
            this.txtCpdm_yh.Size = new System.Drawing.Size(290, 21);
            this.txtCpdm_yh.Tag = "Cpdm_yh";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.Text = "打印机：";
            // 
            // txtPrintName_yh
            // 
            this.txtPrintName_yh.Location = new System.Drawing.Point(94, 47);
            this.txtPrintName_yh.Name = "txtPrintName_yh";
            this.txtPrintName_yh.Size = new System.Drawing.Size(290, 21);
            this.txtPrintName_yh.Tag = "PrintName_yh";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(12, 222);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(396, 80);
            this.groupBox2.Text = "xjs";
            this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] { this.label7, this.txtCpdm_xjs, this.label6, this.txtMs_xjs });
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 20);
            this.label7.Text = "产品代码：";
            // 
            // txtCpdm_xjs
            // 
            this.txtCpdm_xjs.Location = new System.Drawing.Point(94, 20);
            this.txtCpdm_xjs.Name = "txtCpdm_xjs";
            this.txtCpdm_xjs.Size = new System.Drawing.Size(290, 21);
            this.txtCpdm_xjs.Tag = "Cpdm_xjs";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 20);
            this.label6.Text = "模式：";
            // 
            // txtMs_xjs
            // 
            this.txtMs_xjs.Location = new System.Drawing.Point(94, 47);
            this.txtMs_xjs.Name = "txtMs_xjs";
            this.txtMs_xjs.Size = new System.Drawing.Size(290, 21);
            this.txtMs_xjs.Tag = "Ms_xjs";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(252, 312);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(333, 312);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // frmDYConfig
            // 
            this.ClientSize = new System.Drawing.Size(420, 350);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "frmDYConfig";
            this.Text = "打印设置";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDYConfig_FormClosing);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>打印设置:各输入框的 Tag 为其设置项</summary>
        protected override ObjectModel LoadObjectModel()
        {
            return SystemConfigFactory.LoadDYCfg();
        }

        /// <summary>保存设置</summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // If SaveObjectModel throws, the result and Close lines are skipped, so the form stays
            // open and reports no OK result.
            SaveObjectModel();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Closing does nothing extra, so closing the form runs no checks here.
        /// </summary>
        private void frmDYConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
           
        }
    }
}
