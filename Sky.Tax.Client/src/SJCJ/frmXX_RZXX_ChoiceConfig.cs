using System.ComponentModel;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.RunTime.UI;
using Sky.Tax.Client;

namespace Sky.Tax.Client.SJCJ
{
    public class frmXX_RZXX_ChoiceConfig : TaxModelForm
    {
        /// <summary>
        /// Backing fields, kept apart from the auto properties below and not tied to them.
        /// </summary>
        private string _configFilename;
        private string filterExpression;
        private string fileType;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox skyGroupBox1;
        private System.Windows.Forms.RadioButton skyRb_BR;
        private System.Windows.Forms.RadioButton skyRb_TWX;
        private System.Windows.Forms.RadioButton skyRb_HT;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Panel skyPanel2;
        private System.Windows.Forms.Panel skyPanel1;
        private System.Windows.Forms.GroupBox skyGroupBox2;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DateTimePicker dtpBegin;
        private System.Windows.Forms.Label skyLabel1;
        private System.Windows.Forms.Label skyLabel2;

        /// <summary>
        /// Private setters: only this dialog fills these values for the caller to read after it
        /// closes.
        /// </summary>
        public string ConfigFilename { get; private set; }

        public string BeginDate { get; private set; }

        public string EndDate { get; private set; }

        public string FilterExpression { get; private set; }

        public string FileType { get; private set; }

        public frmXX_RZXX_ChoiceConfig()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyPanel1 = new System.Windows.Forms.Panel();
            this.skyPanel2 = new System.Windows.Forms.Panel();
            this.skyGroupBox1 = new System.Windows.Forms.GroupBox();
            this.skyGroupBox2 = new System.Windows.Forms.GroupBox();
            this.skyRb_BR = new System.Windows.Forms.RadioButton();
            this.skyRb_TWX = new System.Windows.Forms.RadioButton();
            this.skyRb_HT = new System.Windows.Forms.RadioButton();
            this.skyLabel1 = new System.Windows.Forms.Label();
            this.skyLabel2 = new System.Windows.Forms.Label();
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            // 
            // skyGroupBox1: 文件类型
            // 
            this.skyRb_BR.Text = "BR";
            this.skyRb_BR.Checked = true;
            this.skyRb_BR.Location = new System.Drawing.Point(20, 22);
            this.skyRb_TWX.Text = "TWX";
            this.skyRb_TWX.Location = new System.Drawing.Point(110, 22);
            this.skyRb_HT.Text = "HT";
            this.skyRb_HT.Location = new System.Drawing.Point(200, 22);
            this.skyGroupBox1.Text = "文件类型";
            this.skyGroupBox1.Location = new System.Drawing.Point(10, 8);
            this.skyGroupBox1.Size = new System.Drawing.Size(300, 56);
            this.skyGroupBox1.Controls.AddRange(new Control[] { this.skyRb_BR, this.skyRb_TWX, this.skyRb_HT });
            // 
            // skyGroupBox2: 日期范围
            // 
            this.skyLabel1.Text = "开始日期：";
            this.skyLabel1.Location = new System.Drawing.Point(14, 26);
            this.skyLabel1.Size = new System.Drawing.Size(80, 21);
            this.dtpBegin.Location = new System.Drawing.Point(96, 22);
            this.dtpBegin.Size = new System.Drawing.Size(150, 21);
            this.skyLabel2.Text = "结束日期：";
            this.skyLabel2.Location = new System.Drawing.Point(14, 56);
            this.skyLabel2.Size = new System.Drawing.Size(80, 21);
            this.dtpEnd.Location = new System.Drawing.Point(96, 52);
            this.dtpEnd.Size = new System.Drawing.Size(150, 21);
            this.skyGroupBox2.Text = "日期范围";
            this.skyGroupBox2.Location = new System.Drawing.Point(10, 70);
            this.skyGroupBox2.Size = new System.Drawing.Size(300, 86);
            this.skyGroupBox2.Controls.AddRange(new Control[] { this.skyLabel1, this.dtpBegin, this.skyLabel2, this.dtpEnd });
            this.skyPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skyPanel1.Controls.AddRange(new Control[] { this.skyGroupBox1, this.skyGroupBox2 });
            // 
            // skyPanel2: 确定 / 取消
            // 
            this.btn_OK.Text = "确定";
            this.btn_OK.Location = new System.Drawing.Point(140, 6);
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.Location = new System.Drawing.Point(230, 6);
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.skyPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skyPanel2.Height = 36;
            this.skyPanel2.Controls.AddRange(new Control[] { this.btn_OK, this.btn_Cancel });
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(320, 200);
            this.Controls.Add(this.skyPanel1);
            this.Controls.Add(this.skyPanel2);
        }

        /// <summary>
        /// 确定:所选文件类型与日期范围交给调用者
        /// </summary>
        private void btn_OK_Click(object sender, System.EventArgs e)
        {
            FileType = skyRb_BR.Checked ? skyRb_BR.Text : skyRb_TWX.Checked ? skyRb_TWX.Text : skyRb_HT.Text;
            BeginDate = dtpBegin.Value.ToString("yyyy-MM-dd");
            EndDate = dtpEnd.Value.ToString("yyyy-MM-dd");
            DialogResult = DialogResult.OK;
        }
    }
}
