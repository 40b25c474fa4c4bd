/*
 * Deletes undeclared temporary declaration data for the current filing month, either for one batch
 * or for all batches. On load it shows CurrentSBNY, calls LoadStatis for that month and fills the
 * batch combo from Tables_WZSSB. Selecting a batch, or toggling 全部批次, lists per-table counts read
 * from Tables_WZSSB and records the month and batch in ParamStr. Clearing builds one delete per
 * table in TableArray from those ParamStr values, runs them in a single ExecuteNonQuery call, then
 * reloads batches and counts.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Config;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
namespace Sky.Tax.Client.SJCL
{
    //申报数据清理-临时数据
    public class frmSBSJZC_Temp : FrmSJCLBase
    {
        /// <summary>
        /// Two column/value pairs joined with "and", e.g. sbny = '202401' and pc = '1'. Values are
        /// quoted as text.
        /// </summary>
        string WHERE = "{0} = '{1}' and {2}='{3}'";
        /// <summary>
        /// Single column/value filter, used when only the batch matters.
        /// </summary>
        string WHERE_PC = "{0} = '{1}'";
        /// <summary>
        /// Starts empty rather than null, so comparing it against a selected batch needs no null
        /// check.
        /// </summary>
        string oldPC = "";
        /// <summary>
        /// Holds the sbny and pc values last written by ListTables; the delete reads them back,
        /// with pc empty when all batches are chosen.
        /// </summary>
        private ParameterString ParamStr;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label Label_msg;
        private System.Windows.Forms.Button skyButton_SH;
        private System.Windows.Forms.GroupBox skyGroupBox_Paras;
        private System.Windows.Forms.Label Label_SBNY;
        private System.Windows.Forms.Label Label_PC;
        private System.Windows.Forms.ComboBox skyComboBox_PC;
        private System.Windows.Forms.Label Label_NY;
        private System.Windows.Forms.CheckBox skyCheckBox_All;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ListView lstTableNames;
        private System.Windows.Forms.Label label_p;
        private System.Windows.Forms.Button skyButton_cancel;

        /// <summary>
        /// 清理:删去条件内未申报(数据状态为空或已更新)的行;已申报的行须先撤销
        /// </summary>
        private const string SQL_DELETE = "delete from {0} where {1} and hgqydm = @hgqydm and (datastatus = '' or datastatus = @undeclared)";

        public frmSBSJZC_Temp()
        {
            InitializeComponent();
            // Created before the form loads, and Load is when ListTables first writes to it.
            ParamStr = new ParameterString();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyGroupBox_Paras = new System.Windows.Forms.GroupBox();
            this.Label_SBNY = new System.Windows.Forms.Label();
            this.Label_NY = new System.Windows.Forms.Label();
            this.Label_PC = new System.Windows.Forms.Label();
            this.skyComboBox_PC = new System.Windows.Forms.ComboBox();
            this.skyCheckBox_All = new System.Windows.Forms.CheckBox();
            this.lstTableNames = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_p = new System.Windows.Forms.Label();
            this.Label_msg = new System.Windows.Forms.Label();
            this.skyButton_SH = new System.Windows.Forms.Button();
            this.skyButton_cancel = new System.Windows.Forms.Button();
            this.skyGroupBox_Paras.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label_SBNY
            // 
            this.Label_SBNY.Location = new System.Drawing.Point(16, 24);
            this.Label_SBNY.Name = "Label_SBNY";
            this.Label_SBNY.Size = new System.Drawing.Size(80, 21);
            this.Label_SBNY.Text = "申报年月：";
            this.Label_SBNY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_NY
            // 
            this.Label_NY.Location = new System.Drawing.Point(100, 24);
            this.Label_NY.Name = "Label_NY";
            this.Label_NY.Size = new System.Drawing.Size(100, 21);
            this.Label_NY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label_PC
            // 
            this.Label_PC.Location = new System.Drawing.Point(220, 24);
            this.Label_PC.Name = "Label_PC";
            this.Label_PC.Size = new System.Drawing.Size(80, 21);
            this.Label_PC.Text = "申报批次：";
            this.Label_PC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skyComboBox_PC
            // 
            this.skyComboBox_PC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.skyComboBox_PC.Location = new System.Drawing.Point(304, 24);
            this.skyComboBox_PC.Name = "skyComboBox_PC";
            this.skyComboBox_PC.Size = new System.Drawing.Size(100, 21);
            this.skyComboBox_PC.SelectedIndexChanged += new System.EventHandler(this.skyComboBox_PC_SelectedIndexChanged);
            // 
            // skyCheckBox_All
            // 
            this.skyCheckBox_All.Location = new System.Drawing.Point(430, 24);
            this.skyCheckBox_All.Name = "skyCheckBox_All";
            this.skyCheckBox_All.Size = new System.Drawing.Size(100, 21);
            this.skyCheckBox_All.Text = "全部批次";
            this.skyCheckBox_All.CheckedChanged += new System.EventHandler(this.skyCheckBox_All_CheckedChanged);
            // 
            // skyGroupBox_Paras
            // 
            this.skyGroupBox_Paras.Controls.Add(this.Label_SBNY);
            this.skyGroupBox_Paras.Controls.Add(this.Label_NY);
            this.skyGroupBox_Paras.Controls.Add(this.Label_PC);
            this.skyGroupBox_Paras.Controls.Add(this.skyComboBox_PC);
            this.skyGroupBox_Paras.Controls.Add(this.skyCheckBox_All);
            this.skyGroupBox_Paras.Dock = System.Windows.Forms.DockStyle.Top;
            this.skyGroupBox_Paras.Name = "skyGroupBox_Paras";
            this.skyGroupBox_Paras.Size = new System.Drawing.Size(640, 60);
            this.skyGroupBox_Paras.Text = "清理条件";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "申报表";
            this.columnHeader1.Width = 300;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "未申报条数";
            this.columnHeader2.Width = 100;
            // 
            // lstTableNames
            // 
            this.lstTableNames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
            this.lstTableNames.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstTableNames.FullRowSelect = true;
            this.lstTableNames.Name = "lstTableNames";
            this.lstTableNames.View = System.Windows.Forms.View.Details;
            // 
            // label_p
            // 
            this.label_p.Location = new System.Drawing.Point(16, 6);
            this.label_p.Name = "label_p";
            this.label_p.Size = new System.Drawing.Size(400, 21);
            this.label_p.Text = "清理删去所列表中未申报的数据，已申报的数据请先撤销。";
            // 
            // Label_msg
            // 
            this.Label_msg.ForeColor = System.Drawing.Color.Blue;
            this.Label_msg.Location = new System.Drawing.Point(16, 28);
            this.Label_msg.Name = "Label_msg";
            this.Label_msg.Size = new System.Drawing.Size(400, 21);
            // 
            // skyButton_SH
            // 
            this.skyButton_SH.Location = new System.Drawing.Point(430, 14);
            this.skyButton_SH.Name = "skyButton_SH";
            this.skyButton_SH.Size = new System.Drawing.Size(75, 25);
            this.skyButton_SH.Text = "清理";
            this.skyButton_SH.Click += new System.EventHandler(this.skyButton_SH_Click);
            // 
            // skyButton_cancel
            // 
            this.skyButton_cancel.Location = new System.Drawing.Point(515, 14);
            this.skyButton_cancel.Name = "skyButton_cancel";
            this.skyButton_cancel.Size = new System.Drawing.Size(75, 25);
            this.skyButton_cancel.Text = "关闭";
            this.skyButton_cancel.Click += new System.EventHandler(this.skyButton_cancel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_p);
            this.panel1.Controls.Add(this.Label_msg);
            this.panel1.Controls.Add(this.skyButton_SH);
            this.panel1.Controls.Add(this.skyButton_cancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 55);
            // 
            // frmSBSJZC_Temp
            // 
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.lstTableNames);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.skyGroupBox_Paras);
            this.Name = "frmSBSJZC_Temp";
            this.Text = "申报数据清理";
            this.skyGroupBox_Paras.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 当前申报年月中有未申报数据的批次
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Calling the base first raises the Load event before the month label and lists are
            // filled.
            base.OnLoad(e);
            Label_NY.Text = CurrentSBNY;
            LoadPC();
        }

        private void LoadPC()
        {
            // Refreshes Tables_WZSSB for the shown month before the batch list and counts are
            // built from it.
            LoadStatis(Label_NY.Text);
            // Resetting oldPC makes the first selection below differ from it, so the counts are
            // relisted even when the same batch as before is selected again after a clear.
            oldPC = "";
            FillPC(skyComboBox_PC, Tables_WZSSB);
            // With no batches, SelectedIndexChanged does not fire, so the table list is built
            // directly.
            if (skyComboBox_PC.Items.Count > 0)
                skyComboBox_PC.SelectedIndex = 0;
            else
                ListTables();
        }

        private void skyComboBox_PC_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Convert.ToString turns a null selection into "", which equals the initial oldPC, so
            // an empty selection lists nothing new.
            if (Convert.ToString(skyComboBox_PC.SelectedItem) != oldPC)
            {
                oldPC = Convert.ToString(skyComboBox_PC.SelectedItem);
                ListTables();
            }
        }

        private void skyCheckBox_All_CheckedChanged(object sender, EventArgs e)
        {
            // With all batches chosen the batch combo is disabled, and the counts include every
            // batch.
            skyComboBox_PC.Enabled = !skyCheckBox_All.Checked;
            ListTables();
        }

        /// <summary>
        /// 各表在所选批次(或全部批次)中未申报的条数
        /// </summary>
        private void ListTables()
        {
            ParamStr.AppendOrUpdate("sbny", Label_NY.Text);
            // An empty pc marks all batches; skyButton_SH_Click checks this value to tell whether
            // a batch is chosen.
            ParamStr.AppendOrUpdate("pc", skyCheckBox_All.Checked ? string.Empty : oldPC);
            lstTableNames.Items.Clear();
            int total = 0;
            foreach (KeyValuePair<string, string> table in TableArray)
            {
                int count = 0;
                // Tables_WZSSB holds one row per table and batch with a count; this picks the rows
                // for the current table.
                foreach (DataRow row in Tables_WZSSB.Select("tablename = '" + table.Key + "'"))
                {
                    // For example, with all batches and rows of 3 and 2 for one table, the table
                    // shows 5.
                    if (skyCheckBox_All.Checked || Convert.ToString(row["pc"]) == oldPC)
                        count += Convert.ToInt32(row["count"]);
                }
                ListViewItem item = new ListViewItem(table.Value);
                item.SubItems.Add(count.ToString());
                item.Tag = table.Key;
                lstTableNames.Items.Add(item);
                total += count;
            }
            // The message is cleared whenever there is something to clear.
            Label_msg.Text = total == 0 ? "暂无可清理的数据" : string.Empty;
        }

        /// <summary>
        /// 删去所选年月批次(或年月全部批次)中各表未申报的数据
        /// </summary>
        private void skyButton_SH_Click(object sender, EventArgs e)
        {
            // Values go in as parameters; only the column list differs between the two modes.
            string where = skyCheckBox_All.Checked ? "sbny = @sbny" : "sbny = @sbny and pc = @pc";
            // In single-batch mode an empty pc means no batch was chosen, so nothing is deleted.
            if (!skyCheckBox_All.Checked && ParamStr["pc"].Length == 0)
            {
                Label_msg.Text = "暂无可清理的数据";
                return;
            }
            List<string> sqls = new List<string>();
            List<DbParameter[]> paras = new List<DbParameter[]>();
            foreach (string table in TableArray.Keys)
            {
                sqls.Add(string.Format(SQL_DELETE, table, where));
                // Each statement gets the same four parameters; @pc is passed even when the WHERE
                // does not use it.
                paras.Add(new DbParameter[] { sqlHelper.Parameter("@sbny", ParamStr["sbny"]), sqlHelper.Parameter("@pc", ParamStr["pc"]),
                    sqlHelper.Parameter("@hgqydm", CurrentHGQYDM), sqlHelper.Parameter("@undeclared", STATUS_WZSSB.ToString()) });
            }
            // count is the value ExecuteNonQuery returns for the whole set of statements, and it
            // is shown as the number of rows cleared.
            int count = sqlHelper.ExecuteNonQuery(sqls.ToArray(), paras.ToArray());
            // LoadPC can write its own message through ListTables, so the result message is set
            // after it.
            LoadPC();
            Label_msg.Text = "已清理 " + count + " 条数据。";
        }

        private void skyButton_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs once for this type, before its first use.
        /// </summary>
        static frmSBSJZC_Temp()
        {
            ElberexCopyRight.Startup();
        }
    }
}
