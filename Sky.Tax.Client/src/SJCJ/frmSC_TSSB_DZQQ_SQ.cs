using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;

using Sky.Tax.RunTime.UI;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.UIControls;
using Sky.Tax.RunTime.Factory;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 根据报关单号获取电子清册清单
    /// </summary>
    /// <summary>
    /// 电子清册清单取到之后
    /// </summary>
    public delegate void AfterDataQQSQEventHandler(object sender, System.EventArgs e);

    public class frmSC_TSSB_DZQQ_SQ : TaxForm
    {
        
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel skyPanel1;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Button btn_sq;
        private System.Windows.Forms.ComboBox ComboBox_filter;
        private System.Windows.Forms.GroupBox skyGroupBox1;
        private UIControls.DataGridView skyDataGridView_showData;

        //获取SqlHelper对象
        private SqlHelper sqlHelper;

        /// <summary>
        /// 传数据后的事件
        /// </summary>
        public event AfterDataQQSQEventHandler AfterDataQQSQ;

        /// <summary>
        /// 申报批次
        /// </summary>
        /// <returns>申报批次字符串</returns>
        private string _pc = string.Empty;
        /// <summary>
        /// 申报年月
        /// </summary>
        /// <returns>申报年月字符串</returns>
        private string _sbny = string.Empty;

        /// <summary>
        /// 当前企业的电子清册中已有的报关单号
        /// </summary>
        private const string GET_BGDH_SQL = "select distinct bgdh from sc_tssb_dzqq where delstatus = 0 and hgqydm = @hgqydm and bgdh is not null and bgdh <> '' order by bgdh";
        /// <summary>
        /// 一个报关单号的电子清册清单
        /// </summary>
        private const string GET_QD_SQL = "select sbny, pc, sbxh, bgdh from sc_tssb_dzqq where delstatus = 0 and hgqydm = @hgqydm and bgdh = @bgdh order by sbny, pc, sbxh";

        public frmSC_TSSB_DZQQ_SQ()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyPanel1 = new System.Windows.Forms.Panel();
            this.Label1 = new System.Windows.Forms.Label();
            this.ComboBox_filter = new System.Windows.Forms.ComboBox();
            this.btn_sq = new System.Windows.Forms.Button();
            this.skyGroupBox1 = new System.Windows.Forms.GroupBox();
            this.skyDataGridView_showData = new UIControls.DataGridView();
            this.skyPanel1.SuspendLayout();
            this.skyGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(12, 14);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(70, 21);
            this.Label1.Text = "报关单号：";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ComboBox_filter
            // 
            this.ComboBox_filter.Location = new System.Drawing.Point(86, 14);
            this.ComboBox_filter.Name = "ComboBox_filter";
            this.ComboBox_filter.Size = new System.Drawing.Size(220, 21);
            // 
            // btn_sq
            // 
            this.btn_sq.Location = new System.Drawing.Point(320, 12);
            this.btn_sq.Name = "btn_sq";
            this.btn_sq.Size = new System.Drawing.Size(80, 26);
            this.btn_sq.Text = "获取";
            this.btn_sq.Click += new System.EventHandler(this.btn_sq_Click);
            // 
            // skyPanel1
            // 
            this.skyPanel1.Controls.Add(this.Label1);
            this.skyPanel1.Controls.Add(this.ComboBox_filter);
            this.skyPanel1.Controls.Add(this.btn_sq);
            this.skyPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.skyPanel1.Name = "skyPanel1";
            this.skyPanel1.Size = new System.Drawing.Size(800, 50);
            // 
            // skyDataGridView_showData
            // 
            this.skyDataGridView_showData.AllowUserToAddRows = false;
            this.skyDataGridView_showData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skyDataGridView_showData.Name = "skyDataGridView_showData";
            this.skyDataGridView_showData.ReadOnly = true;
            // 
            // skyGroupBox1
            // 
            this.skyGroupBox1.Controls.Add(this.skyDataGridView_showData);
            this.skyGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skyGroupBox1.Name = "skyGroupBox1";
            this.skyGroupBox1.Text = "电子清册清单";
            // 
            // frmSC_TSSB_DZQQ_SQ
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.skyGroupBox1);
            this.Controls.Add(this.skyPanel1);
            this.Name = "frmSC_TSSB_DZQQ_SQ";
            this.Text = "根据报关单号获取电子清册清单";
            this.Load += new System.EventHandler(this.frmSC_TSSB_DZQQ_SQ_Load);
            this.skyPanel1.ResumeLayout(false);
            this.skyGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 报关单号的选择列表:当前企业电子清册中已有的报关单号(也可直接录入)
        /// </summary>
        private void frmSC_TSSB_DZQQ_SQ_Load(object sender, System.EventArgs e)
        {
            sqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);
            ComboBox_filter.Items.Clear();
            foreach (System.Data.DataRow row in sqlHelper.ExecuteDatatable(GET_BGDH_SQL, sqlHelper.Parameter("@hgqydm", TaxRunning.Global.UserSetting.HGQYDM)).Rows)
                ComboBox_filter.Items.Add(System.Convert.ToString(row[0]));
        }

        /// <summary>
        /// 获取:列出所录报关单号的电子清册清单,批次与申报年月取自清单,然后引发 AfterDataQQSQ
        /// </summary>
        private void btn_sq_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable rows = sqlHelper.ExecuteDatatable(GET_QD_SQL,
                sqlHelper.Parameter("@hgqydm", TaxRunning.Global.UserSetting.HGQYDM), sqlHelper.Parameter("@bgdh", ComboBox_filter.Text.Trim()));
            skyDataGridView_showData.DataSource = rows;
            if (rows.Rows.Count == 0)
                return;
            SBNY = System.Convert.ToString(rows.Rows[0]["sbny"]);
            PC = System.Convert.ToString(rows.Rows[0]["pc"]);
            if (AfterDataQQSQ != null)
                AfterDataQQSQ(this, System.EventArgs.Empty);
        }

        #region 属性

        /// <summary>
        /// 申报批次
        /// </summary>
        public string PC
        {
            // Private setters: only this form sets the batch and month, and both start empty.
            get { return _pc; }
            private set { _pc = value; }
        }

        /// <summary>
        /// 申报年月
        /// </summary>
        public string SBNY
        {
            get { return _sbny; }
            private set { _sbny = value; }
        }
        #endregion
    }
}
