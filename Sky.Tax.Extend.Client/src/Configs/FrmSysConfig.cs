/*
 * Edits the directory settings kept in one shared configuration row and points two
 * business-database connection settings at the database file found in the chosen data directory.
 * On load, each of the nine text boxes is filled from the row column named after the box, minus
 * its "txt" prefix and lowercased. On OK, the same mapping builds a parameterised update of
 * xt_common. Saving goes ahead only when taxmaster.db is found in the data directory, and that
 * file's full path then becomes the value of both connection-string keys. Load and save both walk
 * the list from Boxes(), so a new path needs a box, a row column and an entry there.
 */
using Sky.Framework;
using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Extend.Factory;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client.Configs
{
    /// <summary>
    /// Form for editing the system paths and database settings held in one shared data row.
    /// </summary>
    public class FrmSysConfig : Sky.Framework.UI.MyModelForm
    {
        #region 常量

        #endregion

        #region 变量

        private DataRow drCommon;
        private Button btn_OK;
        private Button btn_Cancel;
        private Panel panel1;
        private Label label1;
        private GroupBox groupBox4;
        private TextBox txtTJSJK;
        private Label label2;
        private TextBox txtJCSJK;
        private Label label3;
        private TextBox txtBAK;
        private Label label8;
        private TextBox txtLOG;
        private Label label9;
        private TextBox txtDATA;
        private Label label10;
        private TextBox txtSWJG;
        private Label label11;
        private TextBox txtNSRXX;
        private Label label12;
        private TextBox txtFP0LOG;
        private Label label13;
        private TextBox txtFP0BAK;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label14;
        /// <summary>
        /// 必须的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Configuration keys for connection strings, not paths. The same values appear in
        /// frmListenDBConfig, so both forms must change together.
        /// </summary>
        private const string SC_DATAPATH = "GlobalConnectionString_21";
        private const string WM_DATAPATH = "GlobalConnectionString_25";
        /// <summary>
        /// Database file name, compared as written, without a directory.
        /// </summary>
        private const string TAXDBNAME = "taxmaster.db";
        #endregion


        public FrmSysConfig()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTJSJK = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtJCSJK = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtBAK = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtLOG = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtDATA = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtSWJG = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtNSRXX = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtFP0LOG = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFP0BAK = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(480, 40);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1 });
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 20);
            this.label1.Text = "系统路径与业务数据库";
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(12, 50);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(456, 300);
            this.groupBox4.Text = "路径";
            this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] { this.label2, this.txtTJSJK, this.label3, this.txtJCSJK, this.label8, this.txtBAK, this.label9, this.txtLOG, this.label10, this.txtDATA, this.label11, this.txtSWJG, this.label12, this.txtNSRXX, this.label13, this.txtFP0LOG, this.label4, this.txtFP0BAK });
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 20);
            this.label2.Text = "统计数据库：";
            // 
            // txtTJSJK
            // 
            this.txtTJSJK.Location = new System.Drawing.Point(104, 22);
            this.txtTJSJK.Name = "txtTJSJK";
            this.txtTJSJK.Size = new System.Drawing.Size(336, 21);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 20);
            this.label3.Text = "基础数据库：";
            // 
            // txtJCSJK
            // 
            this.txtJCSJK.Location = new System.Drawing.Point(104, 52);
            this.txtJCSJK.Name = "txtJCSJK";
            this.txtJCSJK.Size = new System.Drawing.Size(336, 21);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 85);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 20);
            this.label8.Text = "备份目录：";
            // 
            // txtBAK
            // 
            this.txtBAK.Location = new System.Drawing.Point(104, 82);
            this.txtBAK.Name = "txtBAK";
            this.txtBAK.Size = new System.Drawing.Size(336, 21);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 115);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 20);
            this.label9.Text = "日志目录：";
            // 
            // txtLOG
            // 
            this.txtLOG.Location = new System.Drawing.Point(104, 112);
            this.txtLOG.Name = "txtLOG";
            this.txtLOG.Size = new System.Drawing.Size(336, 21);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(12, 145);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 20);
            this.label10.Text = "数据目录：";
            // 
            // txtDATA
            // 
            this.txtDATA.Location = new System.Drawing.Point(104, 142);
            this.txtDATA.Name = "txtDATA";
            this.txtDATA.Size = new System.Drawing.Size(336, 21);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(12, 175);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 20);
            this.label11.Text = "税务机关：";
            // 
            // txtSWJG
            // 
            this.txtSWJG.Location = new System.Drawing.Point(104, 172);
            this.txtSWJG.Name = "txtSWJG";
            this.txtSWJG.Size = new System.Drawing.Size(336, 21);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(12, 205);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 20);
            this.label12.Text = "纳税人信息：";
            // 
            // txtNSRXX
            // 
            this.txtNSRXX.Location = new System.Drawing.Point(104, 202);
            this.txtNSRXX.Name = "txtNSRXX";
            this.txtNSRXX.Size = new System.Drawing.Size(336, 21);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(12, 235);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 20);
            this.label13.Text = "FP0日志：";
            // 
            // txtFP0LOG
            // 
            this.txtFP0LOG.Location = new System.Drawing.Point(104, 232);
            this.txtFP0LOG.Name = "txtFP0LOG";
            this.txtFP0LOG.Size = new System.Drawing.Size(336, 21);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 265);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 20);
            this.label4.Text = "FP0备份：";
            // 
            // txtFP0BAK
            // 
            this.txtFP0BAK.Location = new System.Drawing.Point(104, 262);
            this.txtFP0BAK.Name = "txtFP0BAK";
            this.txtFP0BAK.Size = new System.Drawing.Size(336, 21);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 356);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(456, 20);
            this.label5.Text = "数据目录下须有业务数据库 taxmaster.db";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 380);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 20);
            this.label6.Text = "当前业务数据库：";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(112, 380);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(356, 20);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(12, 404);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(300, 20);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(312, 430);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 25);
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(393, 430);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // FrmSysConfig
            // 
            this.ClientSize = new System.Drawing.Size(480, 470);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.panel1);
            this.Name = "FrmSysConfig";
            this.Text = "系统路径设置";
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.Load += new System.EventHandler(this.FrmSysConfig_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>读出系统路径的设置行,显示当前业务数据库</summary>
        private void FrmSysConfig_Load(object sender, System.EventArgs e)
        {
            // Column names come from box names: txtTJSJK gives "TJSJK" after Substring(3), then
            // "tjsjk". A box with no matching column makes the DataRow indexer throw.
            drCommon = ConfigTable.Common;
            foreach (TextBox box in Boxes())
                box.Text = System.Convert.ToString(drCommon[box.Name.Substring(3).ToLowerInvariant()]);
            // Only shows the current global connection string; this form does not read it back.
            label7.Text = AppSettings.GetConfigValue(AppSettings.TEXT_GLOBAL_CONNECTION_STRING);
        }

        private TextBox[] Boxes()
        {
            // Load and save both iterate this array, so every box listed here needs a same-named
            // column in both the common row and xt_common.
            return new TextBox[] { txtTJSJK, txtJCSJK, txtBAK, txtLOG, txtDATA, txtSWJG, txtNSRXX, txtFP0LOG, txtFP0BAK };
        }

        /// <summary>
        /// 数据目录下须有业务数据库(文件名不分大小写);保存各路径,并把生产、外贸企业的业务库连接设为该库
        /// </summary>
        private void btn_OK_Click(object sender, System.EventArgs e)
        {
            string dbFile = null;
            // A blank or missing directory leaves dbFile null. The name match ignores case, so
            // "TaxMaster.DB" also counts, and the file's own path and casing are what get stored.
            if (txtDATA.Text.Trim().Length > 0 && System.IO.Directory.Exists(txtDATA.Text.Trim()))
                foreach (string file in System.IO.Directory.GetFiles(txtDATA.Text.Trim()))
                    if (string.Equals(System.IO.Path.GetFileName(file), TAXDBNAME, System.StringComparison.OrdinalIgnoreCase))
                        dbFile = file;
            // Nothing is written when no database file is found: the message goes to label14 and a
            // dialog, and the form stays open.
            if (dbFile == null)
            {
                label14.Text = "数据目录下没有业务数据库" + TAXDBNAME;
                ShowMessage(label14.Text);
                return;
            }
            using (System.Data.Common.DbConnection conn = SysDBHelper.DbHelper.CreateConnection())
            {
                conn.Open();
                System.Data.Common.DbCommand cmd = conn.CreateCommand();
                string sets = "";
                foreach (TextBox box in Boxes())
                {
                    string col = box.Name.Substring(3).ToLowerInvariant();
                    // For the first two boxes this builds "tjsjk = @tjsjk, jcsjk = @jcsjk". Column
                    // names come from control names, while trimmed values go only through
                    // parameters.
                    sets += (sets.Length == 0 ? "" : ", ") + col + " = @" + col;
                    cmd.Parameters.Add(SysDBHelper.Parameter("@" + col, box.Text.Trim()));
                }
                // The statement has no WHERE clause, so these columns are set on every row of
                // xt_common.
                cmd.CommandText = "update xt_common set " + sets;
                cmd.ExecuteNonQuery();
            }
            // Reached only after the update ran without an exception. Both keys receive the same
            // full file path.
            RunningBase.Global.AppSettings.SetValue(SC_DATAPATH, dbFile);
            RunningBase.Global.AppSettings.SetValue(WM_DATAPATH, dbFile);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_Cancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs once, before the first instance is created or any const-free static member is used.
        /// </summary>
        static FrmSysConfig()
        {
            ElberexCopyRight.Startup();
        }
    }
}
