/*
 * Adds a whole number of days to a picked start date and shows the resulting date in a message
 * box. The day count is free text and is checked only when the button is pressed.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// Computes a due date from a start date and a day interval.
    /// </summary>
    public class frmComputeDuetime : Sky.Framework.UI.MyModelForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panOper;
        private System.Windows.Forms.Button btncalculate;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Interval in days, entered as free text.
        /// </summary>
        private System.Windows.Forms.TextBox txtIntervalday;
        private System.Windows.Forms.DateTimePicker dtpBegindate;

        /// <summary>
        /// Runs once, before the first instance is created.
        /// </summary>
        static frmComputeDuetime()
        {
            ElberexCopyRight.Startup();
        }

        public frmComputeDuetime()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpBegindate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtIntervalday = new System.Windows.Forms.TextBox();
            this.panOper = new System.Windows.Forms.Panel();
            this.btncalculate = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panOper.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dtpBegindate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtIntervalday);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "到期日计算";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 32);
            this.label1.Name = "label1";
            this.label1.Text = "起始日期";
            // 
            // dtpBegindate
            // 
            this.dtpBegindate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBegindate.Location = new System.Drawing.Point(100, 28);
            this.dtpBegindate.Name = "dtpBegindate";
            this.dtpBegindate.Size = new System.Drawing.Size(150, 21);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 68);
            this.label2.Name = "label2";
            this.label2.Text = "间隔天数";
            // 
            // txtIntervalday
            // 
            this.txtIntervalday.Location = new System.Drawing.Point(100, 64);
            this.txtIntervalday.Name = "txtIntervalday";
            this.txtIntervalday.Size = new System.Drawing.Size(150, 21);
            // 
            // panOper
            // 
            this.panOper.Controls.Add(this.btncalculate);
            this.panOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panOper.Height = 40;
            this.panOper.Name = "panOper";
            // 
            // btncalculate
            // 
            this.btncalculate.Location = new System.Drawing.Point(175, 8);
            this.btncalculate.Name = "btncalculate";
            this.btncalculate.Size = new System.Drawing.Size(75, 23);
            this.btncalculate.Text = "计算";
            this.btncalculate.Click += new System.EventHandler(this.btncalculate_Click);
            // 
            // frmComputeDuetime
            // 
            this.ClientSize = new System.Drawing.Size(300, 170);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panOper);
            this.Name = "frmComputeDuetime";
            this.Text = "到期日计算";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panOper.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 到期日 = 起始日期 + 间隔天数;天数须为整数
        /// </summary>
        private void btncalculate_Click(object sender, System.EventArgs e)
        {
            int days;
            // Negative counts parse too and give a date before the start. Empty or non-numeric
            // input puts focus back on the box.
            if (!int.TryParse(txtIntervalday.Text.Trim(), out days))
            {
                ShowMessage("间隔天数须为整数");
                txtIntervalday.Focus();
                return;
            }
            // The time of day is dropped before adding. For example, day 31 of a 31-day month plus
            // 1 gives day 1 of the next month, shown as yyyy-MM-dd. A count that leaves the
            // DateTime range makes AddDays throw.
            ShowMessage("到期日：" + dtpBegindate.Value.Date.AddDays(days).ToString("yyyy-MM-dd"));
        }

    }
}
