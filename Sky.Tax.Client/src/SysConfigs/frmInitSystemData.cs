/*
 * Clears all rows from every business table that has a datastatus column, and refuses while any
 * live row in those tables is not yet in a passed status. The tables are found from the
 * TablesRemark cache by checking each existing table's schema. The click handler then checks each
 * table for unreviewed rows, asks for confirmation, passes one delete per table to the helper in a
 * single call, and logs each command.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sky.Framework.Helper;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Client.SysConfigs {
	/// <summary>
	/// 初始化系统数据:清空业务数据库中各申报表(带数据状态列的表)的数据;有尚未审核的数据时拒绝
	/// </summary>
	public partial class frmInitSystemData {
        /// <summary>
        /// 审核通过的数据状态(已更新、月度已保存);其余状态(含空)为尚未审核
        /// </summary>
        static readonly string DATASTATUS_PASSED = "('" + (int)DataStatus.UpdateStatus + "','" + (int)DataStatus.MonthSave + "')";

        static frmInitSystemData()
        {
            // A static constructor runs once, before the first instance or static member of this
            // form is used.
            ElberexCopyRight.Startup();
        }

        public frmInitSystemData()
        {
            InitializeComponent();
            SqlHelper = SqlHelper.Instance();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyGroupBox1 = new GroupBox();
            this.lab_message = new Label();
            this.Label_Info = new Label();
            this.lblLine = new Label();
            this.skyPanel_split0 = new Panel();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.skyGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab_message
            // 
            this.lab_message.Location = new System.Drawing.Point(12, 24);
            this.lab_message.Name = "lab_message";
            this.lab_message.Size = new System.Drawing.Size(340, 40);
            this.lab_message.Text = "初始化将清空当前数据库中全部申报数据,且不能撤回。初始化前请先备份数据库。";
            // 
            // lblLine
            // 
            this.lblLine.BorderStyle = BorderStyle.Fixed3D;
            this.lblLine.Location = new System.Drawing.Point(12, 70);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(340, 2);
            // 
            // Label_Info
            // 
            this.Label_Info.ForeColor = System.Drawing.Color.Red;
            this.Label_Info.Location = new System.Drawing.Point(12, 78);
            this.Label_Info.Name = "Label_Info";
            this.Label_Info.Size = new System.Drawing.Size(340, 40);
            // 
            // skyGroupBox1
            // 
            this.skyGroupBox1.Controls.Add(this.lab_message);
            this.skyGroupBox1.Controls.Add(this.lblLine);
            this.skyGroupBox1.Controls.Add(this.Label_Info);
            this.skyGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.skyGroupBox1.Name = "skyGroupBox1";
            this.skyGroupBox1.Size = new System.Drawing.Size(364, 126);
            this.skyGroupBox1.Text = "初始化系统数据";
            // 
            // skyPanel_split0
            // 
            this.skyPanel_split0.Location = new System.Drawing.Point(12, 144);
            this.skyPanel_split0.Name = "skyPanel_split0";
            this.skyPanel_split0.Size = new System.Drawing.Size(364, 4);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(210, 154);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 26);
            this.btnOk.Text = "初始化";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(296, 154);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.Text = "取消";
            // 
            // frmInitSystemData
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(388, 192);
            this.Controls.Add(this.skyGroupBox1);
            this.Controls.Add(this.skyPanel_split0);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInitSystemData";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "初始化系统数据";
            this.skyGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 业务数据库中带数据状态列的各表
        /// </summary>
        List<string> DataTables()
        {
            IDatabaseAccess helper = SqlHelper.Create();
            List<string> tables = new List<string>();
            foreach (TablesRemark table in TablesRemark.TableCache)
            {
                // Tables absent from the database are skipped, and a name already collected is not
                // examined again, so a cache that lists a table twice yields it once.
                if (!helper.TableExists(table.Name) || tables.Contains(table.Name)) continue;
                foreach (IDataColumn column in helper.GetDbSchemaTable(table.Name).ColumnCollection)
                {
                    // The match ignores case, so DataStatus and DATASTATUS both qualify the table.
                    if (string.Equals(column.ColumnName, "datastatus", StringComparison.OrdinalIgnoreCase))
                    {
                        tables.Add(table.Name);
                    }
                }
            }
            return tables;
        }

        /// <summary>
        /// 有尚未审核的数据时拒绝;确认后在一个事务内清空各表并记入操作日志
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            IDatabaseAccess helper = SqlHelper.Create();
            List<string> tables = DataTables();
            foreach (string table in tables)
            {
                // A row blocks the run when delstatus is 0 and its status is null or not one of
                // the two passed values; for example, one live row with a null datastatus stops
                // everything.
                if (helper.DataRowExists(table, "delstatus = 0 and (datastatus is null or datastatus not in " + DATASTATUS_PASSED + ")"))
                {
                    Label_Info.Text = TEXT_WARN + "(" + TablesRemark.GetTableRemark(table) + ")";
                    // The check stops at the first blocking table, naming it by its remark; later
                    // tables are not checked and nothing is deleted.
                    return;
                }
            }
            if (MessageBox.Show(this, TEXT_ALERT, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            List<string> commands = new List<string>();
            foreach (string table in tables)
            {
                // Each delete has no condition, so it also removes rows whose delstatus is not 0,
                // which the check above ignored.
                commands.Add("delete from " + table);
            }
            // All deletes go to the helper in one call, and logging only happens after that call
            // returns, so if the call throws, nothing is logged.
            helper.ExcuteNonQueryByTrans(commands);
            foreach (string command in commands)
            {
                frmDataBaseManger.WriteLog(Name, command);
            }
            // The count can be 0 when no cached table has a datastatus column.
            Label_Info.Text = "初始化完成,已清空 " + tables.Count + " 张表。";
        }
    }
}
