using System.Drawing;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client
{
    public partial class frmImportInterface
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.btn_ImportValidate = new Button();
            this.btnEmport = new Button();
            this.button2 = new Button();
            this.panel2 = new Panel();
            this.label2 = new Label();
            this.textBox2 = new TextBox();
            this.label3 = new Label();
            this.textBox3 = new TextBox();
            this.label4 = new Label();
            this.textBox4 = new TextBox();
            this.panel4 = new Panel();
            this.groupBox1 = new GroupBox();
            this.dataGridView1 = new Sky.Tax.UIControls.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1: 接口文件与操作按钮
            // 
            this.label1.Location = new Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 20);
            this.label1.Text = "接口文件：";
            this.textBox1.Location = new Point(84, 11);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(400, 21);
            this.button1.Location = new Point(490, 10);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.Text = "浏览...";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.btn_ImportValidate.Location = new Point(575, 10);
            this.btn_ImportValidate.Name = "btn_ImportValidate";
            this.btn_ImportValidate.Size = new Size(75, 23);
            this.btn_ImportValidate.Text = "校验";
            this.btn_ImportValidate.Click += new System.EventHandler(this.btn_ImportValidate_Click);
            this.btnEmport.Location = new Point(655, 10);
            this.btnEmport.Name = "btnEmport";
            this.btnEmport.Size = new Size(75, 23);
            this.btnEmport.Text = "导入";
            this.btnEmport.Click += new System.EventHandler(this.btnEmport_Click);
            this.button2.Location = new Point(735, 10);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.Text = "关闭";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.panel1.Controls.AddRange(new Control[] { this.label1, this.textBox1, this.button1, this.btn_ImportValidate, this.btnEmport, this.button2 });
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1000, 44);
            // 
            // panel2: 记录数与校验不合的项数
            // 
            this.label2.Location = new Point(12, 10);
            this.label2.Name = "label2";
            this.label2.Size = new Size(80, 20);
            this.label2.Text = "出口报关单：";
            this.textBox2.Location = new Point(94, 7);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new Size(70, 21);
            this.label3.Location = new Point(184, 10);
            this.label3.Name = "label3";
            this.label3.Size = new Size(80, 20);
            this.label3.Text = "进货报关单：";
            this.textBox3.Location = new Point(266, 7);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new Size(70, 21);
            this.label4.Location = new Point(356, 10);
            this.label4.Name = "label4";
            this.label4.Size = new Size(80, 20);
            this.label4.Text = "校验不合：";
            this.textBox4.Location = new Point(438, 7);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new Size(70, 21);
            this.panel2.Controls.AddRange(new Control[] { this.label2, this.textBox2, this.label3, this.textBox3, this.label4, this.textBox4 });
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1000, 36);
            // 
            // panel4 / groupBox1: 校验结果
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "校验结果";
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Name = "panel4";
            // 
            // frmImportInterface
            // 
            this.ClientSize = new Size(1000, 620);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "frmImportInterface";
            this.Text = "接口数据导入";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
