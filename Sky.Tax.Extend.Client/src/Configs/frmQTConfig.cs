using System.Windows.Forms;
using Sky.Framework.UI;
using Sky.Tax.Extend.Factory;
using Sky.Framework.ORMap;

namespace Sky.Tax.Extend.Client.Configs
{
    /// <summary>
    /// Options form bound to the catch configuration model, which is loaded through
    /// SystemConfigFactory.
    /// </summary>
    public class frmQTConfig : MyModelForm
    {
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Label label1;
        private Button button1;
        private Button button2;
        private GroupBox groupBox1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Label label2;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private Label label3;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private Label label4;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private RadioButton radioButton7;
        private RadioButton radioButton8;
        private Label label5;
        private Panel panel6;
        private Label label6;
        private TextBox textBox1;
        private RadioButton radioButton9;
        private Panel panel7;
        private RadioButton radioButton10;
        private RadioButton radioButton11;
        private Label label7;
        private Panel panel8;
        private RadioButton radioButton12;
        private RadioButton radioButton13;
        private Label label8;
        private Panel panel9;
        private RadioButton radioButton14;
        private RadioButton radioButton15;
        private Label label9;
        
        public frmQTConfig()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.radioButton13 = new System.Windows.Forms.RadioButton();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.radioButton14 = new System.Windows.Forms.RadioButton();
            this.radioButton15 = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(460, 40);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1 });
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 20);
            this.label1.Text = "其他选项";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(12, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(436, 300);
            this.groupBox1.Text = "选项";
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] { this.panel2, this.panel3, this.panel4, this.panel5, this.panel6, this.panel7, this.panel8, this.panel9 });
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(10, 20);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(416, 30);
            this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] { this.label2, this.radioButton1, this.radioButton2 });
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(4, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 20);
            this.label2.Text = "选项1：";
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(130, 4);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(80, 22);
            this.radioButton1.Text = "是";
            this.radioButton1.Tag = "Qt1=0";
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(220, 4);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(80, 22);
            this.radioButton2.Text = "否";
            this.radioButton2.Tag = "Qt1=1";
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(10, 54);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(416, 30);
            this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] { this.label3, this.radioButton3, this.radioButton4 });
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(4, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 20);
            this.label3.Text = "选项2：";
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(130, 4);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(80, 22);
            this.radioButton3.Text = "是";
            this.radioButton3.Tag = "Qt2=0";
            // 
            // radioButton4
            // 
            this.radioButton4.Location = new System.Drawing.Point(220, 4);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(80, 22);
            this.radioButton4.Text = "否";
            this.radioButton4.Tag = "Qt2=1";
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(10, 88);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(416, 30);
            this.panel4.Controls.AddRange(new System.Windows.Forms.Control[] { this.label4, this.radioButton5, this.radioButton6 });
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(4, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 20);
            this.label4.Text = "选项3：";
            // 
            // radioButton5
            // 
            this.radioButton5.Location = new System.Drawing.Point(130, 4);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(80, 22);
            this.radioButton5.Text = "是";
            this.radioButton5.Tag = "Qt3=0";
            // 
            // radioButton6
            // 
            this.radioButton6.Location = new System.Drawing.Point(220, 4);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(80, 22);
            this.radioButton6.Text = "否";
            this.radioButton6.Tag = "Qt3=1";
            // 
            // panel5
            // 
            this.panel5.Location = new System.Drawing.Point(10, 122);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(416, 30);
            this.panel5.Controls.AddRange(new System.Windows.Forms.Control[] { this.label5, this.radioButton7, this.radioButton8, this.radioButton9 });
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(4, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 20);
            this.label5.Text = "选项4：";
            // 
            // radioButton7
            // 
            this.radioButton7.Location = new System.Drawing.Point(130, 4);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(80, 22);
            this.radioButton7.Text = "是";
            this.radioButton7.Tag = "Qt4=0";
            // 
            // radioButton8
            // 
            this.radioButton8.Location = new System.Drawing.Point(220, 4);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(80, 22);
            this.radioButton8.Text = "否";
            this.radioButton8.Tag = "Qt4=1";
            // 
            // radioButton9
            // 
            this.radioButton9.Location = new System.Drawing.Point(310, 4);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(80, 22);
            this.radioButton9.Text = "询问";
            this.radioButton9.Tag = "Qt4=2";
            // 
            // panel6
            // 
            this.panel6.Location = new System.Drawing.Point(10, 156);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(416, 30);
            this.panel6.Controls.AddRange(new System.Windows.Forms.Control[] { this.label6, this.textBox1 });
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(4, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 20);
            this.label6.Text = "选项5：";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(130, 4);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.Tag = "Qt5";
            // 
            // panel7
            // 
            this.panel7.Location = new System.Drawing.Point(10, 190);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(416, 30);
            this.panel7.Controls.AddRange(new System.Windows.Forms.Control[] { this.label7, this.radioButton10, this.radioButton11 });
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(4, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 20);
            this.label7.Text = "选项6：";
            // 
            // radioButton10
            // 
            this.radioButton10.Location = new System.Drawing.Point(130, 4);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(80, 22);
            this.radioButton10.Text = "是";
            this.radioButton10.Tag = "Qt6=0";
            // 
            // radioButton11
            // 
            this.radioButton11.Location = new System.Drawing.Point(220, 4);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new System.Drawing.Size(80, 22);
            this.radioButton11.Text = "否";
            this.radioButton11.Tag = "Qt6=1";
            // 
            // panel8
            // 
            this.panel8.Location = new System.Drawing.Point(10, 224);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(416, 30);
            this.panel8.Controls.AddRange(new System.Windows.Forms.Control[] { this.label8, this.radioButton12, this.radioButton13 });
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(4, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 20);
            this.label8.Text = "选项7：";
            // 
            // radioButton12
            // 
            this.radioButton12.Location = new System.Drawing.Point(130, 4);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new System.Drawing.Size(80, 22);
            this.radioButton12.Text = "是";
            this.radioButton12.Tag = "Qt7=0";
            // 
            // radioButton13
            // 
            this.radioButton13.Location = new System.Drawing.Point(220, 4);
            this.radioButton13.Name = "radioButton13";
            this.radioButton13.Size = new System.Drawing.Size(80, 22);
            this.radioButton13.Text = "否";
            this.radioButton13.Tag = "Qt7=1";
            // 
            // panel9
            // 
            this.panel9.Location = new System.Drawing.Point(10, 258);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(416, 30);
            this.panel9.Controls.AddRange(new System.Windows.Forms.Control[] { this.label9, this.radioButton14, this.radioButton15 });
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(4, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 20);
            this.label9.Text = "选项8：";
            // 
            // radioButton14
            // 
            this.radioButton14.Location = new System.Drawing.Point(130, 4);
            this.radioButton14.Name = "radioButton14";
            this.radioButton14.Size = new System.Drawing.Size(80, 22);
            this.radioButton14.Text = "是";
            this.radioButton14.Tag = "Qt8=0";
            // 
            // radioButton15
            // 
            this.radioButton15.Location = new System.Drawing.Point(220, 4);
            this.radioButton15.Name = "radioButton15";
            this.radioButton15.Size = new System.Drawing.Size(80, 22);
            this.radioButton15.Text = "否";
            this.radioButton15.Tag = "Qt8=1";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(292, 356);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.Text = "确定";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(373, 356);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 25);
            this.button2.Text = "取消";
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // frmQTConfig
            // 
            this.ClientSize = new System.Drawing.Size(460, 394);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "frmQTConfig";
            this.Text = "其他选项";
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmQTConfig_FormClosing);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>把各选项写回模型并保存</summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            SaveObjectModel();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Supplies the model the base form binds its controls to. Each call loads it again from
        /// SystemConfigFactory.
        /// </summary>
        protected override ObjectModel LoadObjectModel()
        {
            return SystemConfigFactory.LoadCatchCfg();
        }
        /// <summary>
        /// Closing is not cancelled here, so the form always closes.
        /// </summary>
        private void frmQTConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Runs once per type, before first use.
        /// </summary>
        static frmQTConfig()
        {
            ElberexCopyRight.Startup();
        }
    }
}
