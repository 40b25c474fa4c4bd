/*
 * A small modal dialog that asks for a total 运保佣 amount. OK parses the text, rejects negative
 * numbers, stores the value in ybyje and closes with OK. Cancel closes through the button's
 * DialogResult and leaves ybyje unchanged. frmSC_QRMDTSJ reads ybyje after an OK result.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Tax.Client.SJCL
{
    public class frmFTYBY : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_ybyje;
        /// <summary>
        /// Public so the caller can read the amount after the dialog closes. It stays 0.00 if
        /// nothing is entered.
        /// </summary>
        public double ybyje = 0.00;

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static frmFTYBY()
        {
            ElberexCopyRight.Startup();
        }

        public frmFTYBY()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_ybyje = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 21);
            this.label1.Text = "运保佣总金额：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_ybyje
            // 
            this.txt_ybyje.Location = new System.Drawing.Point(126, 20);
            this.txt_ybyje.Name = "txt_ybyje";
            this.txt_ybyje.Size = new System.Drawing.Size(140, 21);
            this.txt_ybyje.TabIndex = 0;
            this.txt_ybyje.Text = "0.00";
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(100, 58);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(80, 26);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(186, 58);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 26);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "取消";
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(290, 100);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_ybyje);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFTYBY";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "分摊运保佣";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 运保佣金额应为不小于零的数
        /// </summary>
        private void btn_OK_Click(object sender, System.EventArgs e)
        {
            double value;
            // Both non-numbers and negative numbers keep the dialog open with a warning; 0 is
            // accepted.
            if (!double.TryParse(txt_ybyje.Text.Trim(), out value) || value < 0)
            {
                MessageBox.Show("运保佣金额应为不小于零的数。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_ybyje.Focus();
                return;
            }
            // Assigned only after validation, so a rejected entry never changes the field.
            ybyje = value;
            DialogResult = DialogResult.OK;
        }
    }
}
