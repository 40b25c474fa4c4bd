using System.ComponentModel;
using System.Windows.Forms;
using Sky.Framework.Internet;
using Sky.Tax.RunTime;
using Sky.Tax.Factory;
using Sky.Tax.UIControls;
using Sky.Tax.SJSBHandler;
using Sky.Tax.SBSJSH;
using Sky.Tax.SysPermHelper;
using Sky.Tax.RunTime.Factory;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Sky.Tax.Client.SJCL
{
    public class frmSBCX : FrmSJCLBase
    {
        private const string TEXT_TRANSCATION = "正在撤销请稍后...";

        private const string TEXT_NO_DATA = "暂无申报数据可撤销";
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl skyTab;
        private System.Windows.Forms.TabPage tabPage_SBCX;
        private System.Windows.Forms.TabPage tabPage_SB_log;
        private UIControls.DataGridView skyDataGridView_sbLog;
        private System.Windows.Forms.GroupBox skyGroup_base;
        private MyTextBox ctr_sbny;
        private System.Windows.Forms.Label lab_sbny;
        private System.Windows.Forms.Button skyButton_Quit;
        private System.Windows.Forms.ComboBox ctr_pc;
        private System.Windows.Forms.Label Label_msg;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Label lab_pc;
        private System.Windows.Forms.CheckBox skyCheckBox_CheckAll;
        private UIControls.ListView lstTableNames;
        private System.Windows.Forms.Panel skyPanel_Bottom;
        private System.Windows.Forms.Button skyButton_DeleteLog;
        private System.Windows.Forms.ComboBox skyComboBox_LogType;
        private System.Windows.Forms.Label Label_log;

        /// <summary>
        /// 撤销:已申报的行回到未申报;其最终申报日志记下撤销时间
        /// </summary>
        private const string SQL_WITHDRAW = "update {0} set datastatus = '', zssbrq = null where delstatus = 0 and sbny = @sbny and pc = @pc and hgqydm = @hgqydm and datastatus = @declared";
        private const string SQL_WITHDRAW_LOG = "update bd_sb_log set cxtime = @cxtime where permid = @permid and sbny = @sbny and pc = @pc and mappingtablename = @tablename and isfinally = 1 and cxtime like '1900-%'";
        private const string SQL_LOG_ALL = "select '' as tablealias, pc, sbtime, mappingtablename as tablename, cxtime, isfinally from bd_sb_log where permid = @permid and sbny = @sbny order by sbtime";
        private const string SQL_LOG_DELETE = "delete from bd_sb_log where permid = @permid and sbny = @sbny and pc = @pc and mappingtablename = @tablename and sbtime = @sbtime";
        private const string LOG_TYPE_ALL = "全部日志";
        private const string LOG_TYPE_ZSSB = "未撤销的申报";

        public frmSBCX()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.skyTab = new System.Windows.Forms.TabControl();
            this.tabPage_SBCX = new System.Windows.Forms.TabPage();
            this.tabPage_SB_log = new System.Windows.Forms.TabPage();
            this.skyGroup_base = new System.Windows.Forms.GroupBox();
            this.lab_sbny = new System.Windows.Forms.Label();
            this.ctr_sbny = new MyTextBox();
            this.lab_pc = new System.Windows.Forms.Label();
            this.ctr_pc = new System.Windows.Forms.ComboBox();
            this.skyCheckBox_CheckAll = new System.Windows.Forms.CheckBox();
            this.lstTableNames = new UIControls.ListView();
            this.skyPanel_Bottom = new System.Windows.Forms.Panel();
            this.Label_msg = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.skyButton_Quit = new System.Windows.Forms.Button();
            this.Label_log = new System.Windows.Forms.Label();
            this.skyComboBox_LogType = new System.Windows.Forms.ComboBox();
            this.skyButton_DeleteLog = new System.Windows.Forms.Button();
            this.skyDataGridView_sbLog = new UIControls.DataGridView();
            this.skyTab.SuspendLayout();
            this.tabPage_SBCX.SuspendLayout();
            this.tabPage_SB_log.SuspendLayout();
            this.skyGroup_base.SuspendLayout();
            this.skyPanel_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skyDataGridView_sbLog)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_sbny
            // 
            this.lab_sbny.Location = new System.Drawing.Point(16, 24);
            this.lab_sbny.Name = "lab_sbny";
            this.lab_sbny.Size = new System.Drawing.Size(80, 21);
            this.lab_sbny.Text = "申报年月：";
            this.lab_sbny.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ctr_sbny
            // 
            this.ctr_sbny.Location = new System.Drawing.Point(100, 24);
            this.ctr_sbny.MaxLength = 6;
            this.ctr_sbny.Name = "ctr_sbny";
            this.ctr_sbny.Size = new System.Drawing.Size(100, 21);
            this.ctr_sbny.TabIndex = 0;
            this.ctr_sbny.Leave += new System.EventHandler(this.ctr_sbny_Leave);
            // 
            // lab_pc
            // 
            this.lab_pc.Location = new System.Drawing.Point(220, 24);
            this.lab_pc.Name = "lab_pc";
            this.lab_pc.Size = new System.Drawing.Size(80, 21);
            this.lab_pc.Text = "申报批次：";
            this.lab_pc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ctr_pc
            // 
            this.ctr_pc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctr_pc.Location = new System.Drawing.Point(304, 24);
            this.ctr_pc.Name = "ctr_pc";
            this.ctr_pc.Size = new System.Drawing.Size(100, 21);
            this.ctr_pc.TabIndex = 1;
            this.ctr_pc.SelectedIndexChanged += new System.EventHandler(this.ctr_pc_SelectedIndexChanged);
            // 
            // skyCheckBox_CheckAll
            // 
            this.skyCheckBox_CheckAll.Checked = true;
            this.skyCheckBox_CheckAll.Location = new System.Drawing.Point(430, 24);
            this.skyCheckBox_CheckAll.Name = "skyCheckBox_CheckAll";
            this.skyCheckBox_CheckAll.Size = new System.Drawing.Size(80, 21);
            this.skyCheckBox_CheckAll.Text = "全选";
            this.skyCheckBox_CheckAll.CheckedChanged += new System.EventHandler(this.skyCheckBox_CheckAll_CheckedChanged);
            // 
            // skyGroup_base
            // 
            this.skyGroup_base.Controls.Add(this.lab_sbny);
            this.skyGroup_base.Controls.Add(this.ctr_sbny);
            this.skyGroup_base.Controls.Add(this.lab_pc);
            this.skyGroup_base.Controls.Add(this.ctr_pc);
            this.skyGroup_base.Controls.Add(this.skyCheckBox_CheckAll);
            this.skyGroup_base.Dock = System.Windows.Forms.DockStyle.Top;
            this.skyGroup_base.Name = "skyGroup_base";
            this.skyGroup_base.Size = new System.Drawing.Size(632, 60);
            this.skyGroup_base.Text = "撤销条件";
            // 
            // lstTableNames
            // 
            this.lstTableNames.CheckBoxes = true;
            this.lstTableNames.Columns.Add("申报表", 240);
            this.lstTableNames.Columns.Add("表名", 150);
            this.lstTableNames.Columns.Add("条数", 80);
            this.lstTableNames.Columns.Add("申报时间", 140);
            this.lstTableNames.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstTableNames.FullRowSelect = true;
            this.lstTableNames.Name = "lstTableNames";
            this.lstTableNames.View = System.Windows.Forms.View.Details;
            // 
            // Label_msg
            // 
            this.Label_msg.ForeColor = System.Drawing.Color.Blue;
            this.Label_msg.Location = new System.Drawing.Point(16, 12);
            this.Label_msg.Name = "Label_msg";
            this.Label_msg.Size = new System.Drawing.Size(400, 21);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(430, 10);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 25);
            this.btn_OK.Text = "撤销";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // skyButton_Quit
            // 
            this.skyButton_Quit.Location = new System.Drawing.Point(515, 10);
            this.skyButton_Quit.Name = "skyButton_Quit";
            this.skyButton_Quit.Size = new System.Drawing.Size(75, 25);
            this.skyButton_Quit.Text = "退出";
            this.skyButton_Quit.Click += new System.EventHandler(this.skyButton_Quit_Click);
            // 
            // skyPanel_Bottom
            // 
            this.skyPanel_Bottom.Controls.Add(this.Label_msg);
            this.skyPanel_Bottom.Controls.Add(this.btn_OK);
            this.skyPanel_Bottom.Controls.Add(this.skyButton_Quit);
            this.skyPanel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skyPanel_Bottom.Name = "skyPanel_Bottom";
            this.skyPanel_Bottom.Size = new System.Drawing.Size(632, 45);
            // 
            // tabPage_SBCX
            // 
            this.tabPage_SBCX.Controls.Add(this.lstTableNames);
            this.tabPage_SBCX.Controls.Add(this.skyPanel_Bottom);
            this.tabPage_SBCX.Controls.Add(this.skyGroup_base);
            this.tabPage_SBCX.Name = "tabPage_SBCX";
            this.tabPage_SBCX.Text = "申报撤销";
            // 
            // Label_log
            // 
            this.Label_log.Location = new System.Drawing.Point(8, 10);
            this.Label_log.Name = "Label_log";
            this.Label_log.Size = new System.Drawing.Size(80, 21);
            this.Label_log.Text = "日志类型：";
            this.Label_log.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skyComboBox_LogType
            // 
            this.skyComboBox_LogType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.skyComboBox_LogType.Items.AddRange(new object[] { LOG_TYPE_ALL, LOG_TYPE_ZSSB });
            this.skyComboBox_LogType.Location = new System.Drawing.Point(92, 10);
            this.skyComboBox_LogType.Name = "skyComboBox_LogType";
            this.skyComboBox_LogType.Size = new System.Drawing.Size(140, 21);
            this.skyComboBox_LogType.SelectedIndexChanged += new System.EventHandler(this.skyComboBox_LogType_SelectedIndexChanged);
            // 
            // skyButton_DeleteLog
            // 
            this.skyButton_DeleteLog.Location = new System.Drawing.Point(250, 8);
            this.skyButton_DeleteLog.Name = "skyButton_DeleteLog";
            this.skyButton_DeleteLog.Size = new System.Drawing.Size(90, 25);
            this.skyButton_DeleteLog.Text = "删除日志";
            this.skyButton_DeleteLog.Click += new System.EventHandler(this.skyButton_DeleteLog_Click);
            // 
            // skyDataGridView_sbLog
            // 
            this.skyDataGridView_sbLog.AllowUserToAddRows = false;
            this.skyDataGridView_sbLog.Location = new System.Drawing.Point(8, 42);
            this.skyDataGridView_sbLog.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.skyDataGridView_sbLog.Name = "skyDataGridView_sbLog";
            this.skyDataGridView_sbLog.ReadOnly = true;
            this.skyDataGridView_sbLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.skyDataGridView_sbLog.Size = new System.Drawing.Size(616, 330);
            this.skyDataGridView_sbLog.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.skyDataGridView_sbLog_DataBindingComplete);
            // 
            // tabPage_SB_log
            // 
            this.tabPage_SB_log.Controls.Add(this.Label_log);
            this.tabPage_SB_log.Controls.Add(this.skyComboBox_LogType);
            this.tabPage_SB_log.Controls.Add(this.skyButton_DeleteLog);
            this.tabPage_SB_log.Controls.Add(this.skyDataGridView_sbLog);
            this.tabPage_SB_log.Name = "tabPage_SB_log";
            this.tabPage_SB_log.Text = "申报日志";
            // 
            // skyTab
            // 
            this.skyTab.Controls.Add(this.tabPage_SBCX);
            this.skyTab.Controls.Add(this.tabPage_SB_log);
            this.skyTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skyTab.Name = "skyTab";
            // 
            // frmSBCX
            // 
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.skyTab);
            this.Name = "frmSBCX";
            this.Text = "申报撤销";
            this.skyTab.ResumeLayout(false);
            this.tabPage_SBCX.ResumeLayout(false);
            this.tabPage_SB_log.ResumeLayout(false);
            this.skyGroup_base.ResumeLayout(false);
            this.skyGroup_base.PerformLayout();
            this.skyPanel_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.skyDataGridView_sbLog)).EndInit();
            this.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ctr_sbny.Text = CurrentSBNY;
            LoadPC();
            skyComboBox_LogType.SelectedIndex = 0;
        }

        /// <summary>
        /// 申报年月已申报的批次
        /// </summary>
        private void LoadPC()
        {
            LoadStatis(SBNY);
            FillPC(ctr_pc, Tables_ZSSB);
            if (ctr_pc.Items.Count > 0)
                ctr_pc.SelectedIndex = 0;
            else
                ctr_pc_SelectedIndexChanged(ctr_pc, EventArgs.Empty);
        }

        private void ctr_sbny_Leave(object sender, EventArgs e)
        {
            LoadPC();
            LoadLog();
        }

        /// <summary>
        /// 列出批次中已申报的表
        /// </summary>
        private void ctr_pc_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstTableNames.Items.Clear();
            foreach (DataRow row in Tables_ZSSB.Rows)
            {
                if (Convert.ToString(row["pc"]) != PC || Convert.ToInt32(row["count"]) == 0)
                    continue;
                ListViewItem item = new ListViewItem(Convert.ToString(row["tablealias"]));
                item.SubItems.Add(Convert.ToString(row["tablename"]));
                item.SubItems.Add(Convert.ToString(row["count"]));
                item.SubItems.Add(Convert.ToString(row["sbtime"]));
                item.Tag = Convert.ToString(row["tablename"]);
                item.Checked = skyCheckBox_CheckAll.Checked;
                lstTableNames.Items.Add(item);
            }
            Label_msg.Text = lstTableNames.Items.Count == 0 ? TEXT_NO_DATA : string.Empty;
        }

        private void skyCheckBox_CheckAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lstTableNames.Items)
                item.Checked = skyCheckBox_CheckAll.Checked;
        }

        /// <summary>
        /// 撤销所选表在批次中的申报
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            List<string> tables = new List<string>();
            foreach (ListViewItem item in lstTableNames.Items)
            {
                if (item.Checked)
                    tables.Add((string)item.Tag);
            }
            if (tables.Count == 0)
            {
                Label_msg.Text = TEXT_NO_DATA;
                return;
            }
            lstTableNames.Tag = string.Join(",", tables.ToArray());
            Label_msg.Text = TEXT_TRANSCATION;
            string cxtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            List<string> sqls = new List<string>();
            List<DbParameter[]> paras = new List<DbParameter[]>();
            foreach (string table in Where.TrimEnd(';').Split(','))
            {
                sqls.Add(string.Format(SQL_WITHDRAW, table));
                paras.Add(new DbParameter[] { sqlHelper.Parameter("@sbny", SBNY), sqlHelper.Parameter("@pc", PC),
                    sqlHelper.Parameter("@hgqydm", CurrentHGQYDM), sqlHelper.Parameter("@declared", STATUS_ZSSB.ToString()) });
                sqls.Add(SQL_WITHDRAW_LOG);
                paras.Add(new DbParameter[] { sqlHelper.Parameter("@cxtime", cxtime), sqlHelper.Parameter("@permid", PermCL.ZipID),
                    sqlHelper.Parameter("@sbny", SBNY), sqlHelper.Parameter("@pc", PC), sqlHelper.Parameter("@tablename", table) });
            }
            string pc = PC;
            sqlHelper.ExecuteNonQuery(sqls.ToArray(), paras.ToArray());
            LoadPC();
            LoadLog();
            Label_msg.Text = "已撤销批次 " + pc + " 的申报。";
        }

        private void skyButton_Quit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 申报年月中本报文的申报日志:全部,或未撤销的最终申报
        /// </summary>
        private void LoadLog()
        {
            DataTable log = LOG_TYPE_ZSSB.Equals(skyComboBox_LogType.SelectedItem)
                ? GetSBLog(SBNY)
                : sqlHelper.ExecuteDatatable(SQL_LOG_ALL, sqlHelper.Parameter("@permid", PermCL.ZipID), sqlHelper.Parameter("@sbny", SBNY));
            foreach (DataRow row in log.Rows)
            {
                string alias;
                if (TableArray.TryGetValue(Convert.ToString(row["tablename"]), out alias))
                    row["tablealias"] = alias;
            }
            ColsRemarkCollection cols = TablesRemark.GetTableRemark("bd_sb_log").Cols;
            foreach (DataColumn column in log.Columns)
            {
                ColsRemark col = cols[column.ColumnName == "tablename" ? "mappingtablename" : column.ColumnName];
                column.Caption = col == null ? "申报表名称" : col.Alias;
            }
            skyDataGridView_sbLog.DataSource = log;
        }

        /// <summary>
        /// 日志的列标题为其列说明
        /// </summary>
        private void skyDataGridView_sbLog_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataTable log = (DataTable)skyDataGridView_sbLog.DataSource;
            foreach (DataGridViewColumn column in skyDataGridView_sbLog.Columns)
                column.HeaderText = log.Columns[column.DataPropertyName].Caption;
        }

        private void skyComboBox_LogType_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadLog();
        }

        /// <summary>
        /// 删除所选的申报日志
        /// </summary>
        private void skyButton_DeleteLog_Click(object sender, EventArgs e)
        {
            List<string> sqls = new List<string>();
            List<DbParameter[]> paras = new List<DbParameter[]>();
            foreach (DataGridViewRow row in skyDataGridView_sbLog.SelectedRows)
            {
                DataRowView log = (DataRowView)row.DataBoundItem;
                sqls.Add(SQL_LOG_DELETE);
                paras.Add(new DbParameter[] { sqlHelper.Parameter("@permid", PermCL.ZipID), sqlHelper.Parameter("@sbny", SBNY),
                    sqlHelper.Parameter("@pc", log["pc"]), sqlHelper.Parameter("@tablename", log["tablename"]), sqlHelper.Parameter("@sbtime", log["sbtime"]) });
            }
            if (sqls.Count == 0)
                return;
            sqlHelper.ExecuteNonQuery(sqls.ToArray(), paras.ToArray());
            LoadLog();
        }

        public string SBNY { get { return this.ctr_sbny.Text; } }

        public string PC { get { return this.ctr_pc.Text; } }

        private string Where
        {
            get
            {
                // Always ends in ";"; when Tag is null or not a string, the result is just ";".
                return this.lstTableNames.Tag as string + ";";
            }
        }
    }
}
