/*
 * Runs one SQL statement typed by the user on a connection from SqlHelper.Instance(). When the
 * statement returns columns, its rows are loaded into the grid and their number is shown.
 * Otherwise the affected row count is shown and the statement is written to the operation log
 * through frmDataBaseManger.WriteLog under this form's Name. Errors from opening the connection or
 * running the statement are caught and shown in the result label.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Client.SysConfigs
{
    //隐藏菜单
    public class frmHideFunction : TaxForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel skyPanel_command;
        private Sky.Tax.UIControls.MyTextBox skyTextBox_commandText;
        private System.Windows.Forms.Panel skyPanel_result;
        private System.Windows.Forms.Label Label_result;
        private System.Windows.Forms.Button skyButton_exe;
        private Sky.Tax.UIControls.DataGridView skyDataGridView_result;
        /// <summary>
        /// Each instance holds its own helper, which must be set before a command executes.
        /// </summary>
        private SqlHelper SqlHelper;

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static frmHideFunction()
        {
            ElberexCopyRight.Startup();
        }

        public frmHideFunction()
        {
            InitializeComponent();
            SqlHelper = SqlHelper.Instance();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyPanel_command = new Panel();
            this.skyTextBox_commandText = new Sky.Tax.UIControls.MyTextBox();
            this.skyButton_exe = new Button();
            this.skyPanel_result = new Panel();
            this.Label_result = new Label();
            this.skyDataGridView_result = new Sky.Tax.UIControls.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.skyDataGridView_result)).BeginInit();
            this.skyPanel_command.SuspendLayout();
            this.skyPanel_result.SuspendLayout();
            this.SuspendLayout();
            // 
            // skyTextBox_commandText
            // 
            this.skyTextBox_commandText.Dock = DockStyle.Fill;
            this.skyTextBox_commandText.Multiline = true;
            this.skyTextBox_commandText.Name = "skyTextBox_commandText";
            this.skyTextBox_commandText.ScrollBars = ScrollBars.Vertical;
            this.skyTextBox_commandText.TabIndex = 0;
            // 
            // skyButton_exe
            // 
            this.skyButton_exe.Dock = DockStyle.Right;
            this.skyButton_exe.Name = "skyButton_exe";
            this.skyButton_exe.Size = new System.Drawing.Size(80, 120);
            this.skyButton_exe.TabIndex = 1;
            this.skyButton_exe.Text = "执行";
            this.skyButton_exe.Click += new EventHandler(this.skyButton_exe_Click);
            // 
            // skyPanel_command
            // 
            this.skyPanel_command.Controls.Add(this.skyTextBox_commandText);
            this.skyPanel_command.Controls.Add(this.skyButton_exe);
            this.skyPanel_command.Dock = DockStyle.Top;
            this.skyPanel_command.Name = "skyPanel_command";
            this.skyPanel_command.Padding = new Padding(4);
            this.skyPanel_command.Size = new System.Drawing.Size(700, 128);
            // 
            // Label_result
            // 
            this.Label_result.Dock = DockStyle.Top;
            this.Label_result.Name = "Label_result";
            this.Label_result.Size = new System.Drawing.Size(700, 22);
            this.Label_result.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skyDataGridView_result
            // 
            this.skyDataGridView_result.AllowUserToAddRows = false;
            this.skyDataGridView_result.Dock = DockStyle.Fill;
            this.skyDataGridView_result.Name = "skyDataGridView_result";
            this.skyDataGridView_result.ReadOnly = true;
            // 
            // skyPanel_result
            // 
            this.skyPanel_result.Controls.Add(this.skyDataGridView_result);
            this.skyPanel_result.Controls.Add(this.Label_result);
            this.skyPanel_result.Dock = DockStyle.Fill;
            this.skyPanel_result.Name = "skyPanel_result";
            // 
            // frmHideFunction
            // 
            this.ClientSize = new System.Drawing.Size(700, 460);
            this.Controls.Add(this.skyPanel_result);
            this.Controls.Add(this.skyPanel_command);
            this.Name = "frmHideFunction";
            this.Text = "SQL";
            ((System.ComponentModel.ISupportInitialize)(this.skyDataGridView_result)).EndInit();
            this.skyPanel_command.ResumeLayout(false);
            this.skyPanel_command.PerformLayout();
            this.skyPanel_result.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 在业务数据库上执行输入的 SQL:有结果集时列于表格,否则显示影响的行数并记入操作日志;
        /// 数据库拒绝时显示其原因
        /// </summary>
        private void skyButton_exe_Click(object sender, EventArgs e)
        {
            string commandText = skyTextBox_commandText.Text.Trim();
            // Empty input shows a prompt and runs nothing.
            if (commandText.Length == 0)
            {
                Label_result.Text = "请输入要执行的 SQL 语句。";
                skyTextBox_commandText.Focus();
                return;
            }
            DataTable result = new DataTable();
            int affected;
            try
            {
                using (DbConnection conn = SqlHelper.CreateConnection())
                {
                    conn.Open();
                    DbCommand cmd = conn.CreateCommand();
                    // The text runs as typed, with no parameters.
                    cmd.CommandText = commandText;
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        // A statement that returns columns is treated as a query even if it
                        // returns no rows.
                        bool hasResultSet = reader.FieldCount > 0;
                        if (hasResultSet)
                        {
                            result.Load(reader);
                        }
                        // -1 marks a query; RecordsAffected is read before the reader is disposed.
                        affected = hasResultSet ? -1 : reader.RecordsAffected;
                    }
                }
            }
            catch (Exception ex)
            {
                Label_result.Text = "执行失败：" + ex.Message.Replace(Environment.NewLine, " ");
                return;
            }
            // For a non-query the empty table is bound, which clears the previous result.
            skyDataGridView_result.DataSource = result;
            if (affected < 0)
            {
                Label_result.Text = "共 " + result.Rows.Count + " 行。";
                return;
            }
            Label_result.Text = "影响 " + affected + " 行。";
            // Only statements without a result set are logged, with the form's Name as the
            // operation code.
            frmDataBaseManger.WriteLog(Name, commandText);
        }
    }
}
