/*
 * Reads, edits, saves and replays the day's operation log, a text file under
 * Log\Sys\yyyy\MM\dd.sql. Each entry is a "-- " header line of tab-separated fields followed by
 * one line of SQL. WriteLog appends entries and is called by frmHideFunction after a statement
 * that changes rows. The form's Load parses the file into a DataTable bound to the grid, Save
 * writes the table back in the same two-line format, and Restore runs the Description SQL of the
 * selected rows, or of every row, through one transaction call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Client.SysConfigs
{
    public class frmDataBaseManger : TaxModelForm
    {
        /// <summary>
        /// Evaluated once, when the form instance is created, giving
        /// StartupPath\Log\Sys\yyyy\MM\dd.sql. DateTime.Now is read three times, so a form opened
        /// exactly at midnight can mix parts from two days.
        /// </summary>
        string LogFile = Application.StartupPath + @"\Log\Sys\" + DateTime.Now.ToString("yyyy")
            + @"\" + DateTime.Now.ToString("MM") + @"\" + DateTime.Now.ToString("dd") + ".sql";


        #region 设计控件
        private System.ComponentModel.IContainer components;
        private Button Btn_Save;
        private Button Btn_Restore;
        private Label Label1;
        private Button Ctr_Exit;
        private Sky.Tax.UIControls.DataGridView dg;
        private DataGridViewTextBoxColumn 编号;
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn opusr;
        private DataGridViewTextBoxColumn opusrName;
        private DataGridViewTextBoxColumn time;
        private DataGridViewTextBoxColumn OpertionCode;
        private DataGridViewTextBoxColumn Description;
        #endregion

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static frmDataBaseManger()
        {
            ElberexCopyRight.Startup();
        }

        /// <summary>
        /// 日志中一项操作的首行:"-- 编号(id) 用户 用户名 时间 操作代码"(以制表符分隔),次行为其 SQL 语句
        /// </summary>
        const string LOG_HEAD = "-- ";

        public frmDataBaseManger()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Label1 = new Label();
            this.dg = new Sky.Tax.UIControls.DataGridView();
            this.编号 = new DataGridViewTextBoxColumn();
            this.id = new DataGridViewTextBoxColumn();
            this.opusr = new DataGridViewTextBoxColumn();
            this.opusrName = new DataGridViewTextBoxColumn();
            this.time = new DataGridViewTextBoxColumn();
            this.OpertionCode = new DataGridViewTextBoxColumn();
            this.Description = new DataGridViewTextBoxColumn();
            this.Btn_Save = new Button();
            this.Btn_Restore = new Button();
            this.Ctr_Exit = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(12, 8);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(676, 21);
            this.Label1.Text = "操作日志：" + LogFile;
            // 
            // columns
            // 
            this.编号.HeaderText = "编号";
            this.编号.Name = "编号";
            this.编号.ReadOnly = true;
            this.编号.Width = 50;
            this.id.DataPropertyName = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            this.opusr.DataPropertyName = "opusr";
            this.opusr.HeaderText = "用户";
            this.opusr.Name = "opusr";
            this.opusr.Width = 70;
            this.opusrName.DataPropertyName = "opusrName";
            this.opusrName.HeaderText = "用户名";
            this.opusrName.Name = "opusrName";
            this.opusrName.Width = 90;
            this.time.DataPropertyName = "time";
            this.time.HeaderText = "时间";
            this.time.Name = "time";
            this.time.Width = 130;
            this.OpertionCode.DataPropertyName = "OpertionCode";
            this.OpertionCode.HeaderText = "操作";
            this.OpertionCode.Name = "OpertionCode";
            this.OpertionCode.Width = 110;
            this.Description.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = "操作内容";
            this.Description.Name = "Description";
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.AutoGenerateColumns = false;
            this.dg.Columns.AddRange(new DataGridViewColumn[] { this.编号, this.id, this.opusr, this.opusrName, this.time, this.OpertionCode, this.Description });
            this.dg.Location = new System.Drawing.Point(12, 32);
            this.dg.Name = "dg";
            this.dg.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dg.Size = new System.Drawing.Size(676, 300);
            this.dg.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dg_DataBindingComplete);
            // 
            // Btn_Save
            // 
            this.Btn_Save.Location = new System.Drawing.Point(436, 342);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new System.Drawing.Size(80, 26);
            this.Btn_Save.Text = "保存";
            this.Btn_Save.Click += new EventHandler(this.Btn_Save_Click);
            // 
            // Btn_Restore
            // 
            this.Btn_Restore.Location = new System.Drawing.Point(522, 342);
            this.Btn_Restore.Name = "Btn_Restore";
            this.Btn_Restore.Size = new System.Drawing.Size(80, 26);
            this.Btn_Restore.Text = "恢复";
            this.Btn_Restore.Click += new EventHandler(this.Btn_Restore_Click);
            // 
            // Ctr_Exit
            // 
            this.Ctr_Exit.DialogResult = DialogResult.Cancel;
            this.Ctr_Exit.Location = new System.Drawing.Point(608, 342);
            this.Ctr_Exit.Name = "Ctr_Exit";
            this.Ctr_Exit.Size = new System.Drawing.Size(80, 26);
            this.Ctr_Exit.Text = "退出";
            // 
            // frmDataBaseManger
            // 
            this.CancelButton = this.Ctr_Exit;
            this.ClientSize = new System.Drawing.Size(700, 380);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.Btn_Save);
            this.Controls.Add(this.Btn_Restore);
            this.Controls.Add(this.Ctr_Exit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDataBaseManger";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "数据库操作日志";
            this.Load += new EventHandler(this.frmDataBaseManger_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 列出当天操作日志中的各项操作
        /// </summary>
        private void frmDataBaseManger_Load(object sender, EventArgs e)
        {
            // Column order matches the header fields followed by the SQL line, so a parsed entry
            // can be added as one value array.
            System.Data.DataTable table = new System.Data.DataTable();
            foreach (string column in new string[] { "id", "opusr", "opusrName", "time", "OpertionCode", "Description" })
            {
                table.Columns.Add(column);
            }
            if (File.Exists(LogFile))
            {
                string[] lines = File.ReadAllLines(LogFile, Encoding.UTF8);
                // i + 1 < lines.Length makes sure a header has a following SQL line; a header on
                // the last line is ignored.
                for (int i = 0; i + 1 < lines.Length; i++)
                {
                    // Lines that are not headers are skipped; the SQL line is consumed by ++i
                    // below, so it is never parsed as a header.
                    if (!lines[i].StartsWith(LOG_HEAD)) continue;
                    // Five tab-separated header fields plus the SQL line give the six columns.
                    List<object> values = new List<object>(lines[i].Substring(LOG_HEAD.Length).Split('\t'));
                    values.Add(lines[++i]);
                    table.Rows.Add(values.ToArray());
                }
            }
            dg.DataSource = table;
        }

        private void dg_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dg.Rows)
            {
                // The 编号 column has no data property, so rows are numbered from 1 after each
                // binding.
                row.Cells[0].Value = row.Index + 1;
            }
        }

        /// <summary>
        /// 把列表中的操作(删改后的)写回当天的操作日志
        /// </summary>
        private void Btn_Save_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited so that the change is saved.
            dg.EndEdit();
            StringBuilder text = new StringBuilder();
            foreach (System.Data.DataRow row in ((System.Data.DataTable)dg.DataSource).Rows)
            {
                // Rows deleted in the grid stay in the table as Deleted and are left out of the
                // file.
                if (row.RowState == System.Data.DataRowState.Deleted) continue;
                text.Append(LogEntry(row["id"], row["opusr"], row["opusrName"], row["time"], row["OpertionCode"], row["Description"]));
            }
            Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
            // Rewrites the whole file, so entries removed from the grid are gone from the log.
            File.WriteAllText(LogFile, text.ToString(), Encoding.UTF8);
            ShowMessage("操作日志已保存。");
        }

        /// <summary>
        /// 在业务数据库上按序重做选中的操作(未选时为全部),一个事务内完成;数据库拒绝时全部撤回并提示其原因
        /// </summary>
        private void Btn_Restore_Click(object sender, EventArgs e)
        {
            List<string> commands = new List<string>();
            foreach (DataGridViewRow row in dg.Rows)
            {
                // With no selected rows, every row is replayed; rows run in grid order.
                if (dg.SelectedRows.Count == 0 || row.Selected)
                {
                    commands.Add(Convert.ToString(row.Cells["Description"].Value));
                }
            }
            if (commands.Count == 0)
            {
                ShowMessage("没有可恢复的操作。");
                return;
            }
            try
            {
                SqlHelper.Create().ExcuteNonQueryByTrans(commands);
            }
            catch (Exception ex)
            {
                ShowMessage("恢复失败：" + ex.Message);
                return;
            }
            ShowMessage("已恢复 " + commands.Count + " 项操作。");
        }

        static string LogEntry(params object[] values)
        {
            // Line breaks are turned into spaces so each SQL stays on one line, which the reader's
            // two-line pairing relies on. "update a\r\nset b=1" becomes "update a set b=1".
            string sql = Convert.ToString(values[values.Length - 1]).Replace("\r\n", " ").Replace('\n', ' ');
            // Every value except the last becomes a header field.
            string[] head = new string[values.Length - 1];
            for (int i = 0; i < head.Length; i++)
            {
                head[i] = Convert.ToString(values[i]);
            }
            return LOG_HEAD + string.Join("\t", head) + Environment.NewLine + sql + Environment.NewLine;
        }

        /// <summary>
        /// 把改动业务数据的一项操作记入当天的操作日志(Log\Sys\yyyy\MM\dd.sql)
        /// </summary>
        public static void WriteLog(string operationCode, string commandText)
        {
            // In the format, each \\ is an escaped backslash, so the result is yyyy\MM\dd, the
            // same path the form's LogFile builds.
            string logFile = Application.StartupPath + @"\Log\Sys\" + DateTime.Now.ToString(@"yyyy\\MM\\dd") + ".sql";
            Directory.CreateDirectory(Path.GetDirectoryName(logFile));
            // The entry id is the first eight hex characters of a new GUID.
            File.AppendAllText(logFile, LogEntry(Guid.NewGuid().ToString("N").Substring(0, 8), TaxRunning.Global.UserID, TaxRunning.Global.UserNameCHS,
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), operationCode, commandText), Encoding.UTF8);
        }
    }
}
