/*
 * A user control listing the current enterprise's undeleted records for the current declaration
 * month, from a table chosen at construction. On a click it rewrites their batch and sequence
 * numbers. The handler re-queries in pc, sbxh order, gives every row the typed batch, numbers the
 * rows from the start value, runs all updates together and reloads the grid. Rows are addressed by
 * SQLite rowid, which the select returns and the grid hides.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using Sky.Tax.ExtFactory;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// 离岸价差异记录的整理(frmLajcy_MsArrage、frmLajcy_TsArrage 共用):当前企业、当前申报年月的各条记录
    /// 按原批次、原序号的次序归入一个批次,申报序号从起始序号起连续重排
    /// </summary>
    public class LajcyArrange : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Panel panelTop;
        private Label lblPC;
        private System.Windows.Forms.TextBox txtPC;
        private Label lblStart;
        private System.Windows.Forms.TextBox txtStart;
        private Button btnArrange;
        private Label lblResult;
        private System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>
        /// Formatted into both SQL texts and used to look up column captions.
        /// </summary>
        private readonly string _tableName;

        public LajcyArrange(string tableName)
        {
            _tableName = tableName;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblPC = new System.Windows.Forms.Label();
            this.txtPC = new System.Windows.Forms.TextBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.txtStart = new System.Windows.Forms.TextBox();
            this.btnArrange = new System.Windows.Forms.Button();
            this.lblResult = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(800, 64);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblPC, this.txtPC, this.lblStart, this.txtStart, this.btnArrange, this.lblResult });
            // 
            // lblPC
            // 
            this.lblPC.Location = new System.Drawing.Point(12, 14);
            this.lblPC.Name = "lblPC";
            this.lblPC.Size = new System.Drawing.Size(50, 20);
            this.lblPC.Text = "批次：";
            // 
            // txtPC
            // 
            this.txtPC.Location = new System.Drawing.Point(64, 11);
            this.txtPC.Name = "txtPC";
            this.txtPC.Size = new System.Drawing.Size(80, 21);
            // 
            // lblStart
            // 
            this.lblStart.Location = new System.Drawing.Point(160, 14);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(70, 20);
            this.lblStart.Text = "起始序号：";
            // 
            // txtStart
            // 
            this.txtStart.Location = new System.Drawing.Point(232, 11);
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(60, 21);
            this.txtStart.Text = "1";
            // 
            // btnArrange
            // 
            this.btnArrange.Location = new System.Drawing.Point(310, 10);
            this.btnArrange.Name = "btnArrange";
            this.btnArrange.Size = new System.Drawing.Size(75, 25);
            this.btnArrange.Text = "整理";
            this.btnArrange.Click += new System.EventHandler(this.btnArrange_Click);
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(12, 40);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(760, 20);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            // 
            // LajcyArrange
            // 
            this.Size = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panelTop);
            this.Name = "LajcyArrange";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// ifnull(delstatus, 0) = 0 treats a null flag as not deleted; order by pc, sbxh fixes the
        /// order of the new numbering.
        /// </summary>
        private const string SQL_SELECT = "select rowid, sbny, pc, sbxh, hgqydm from {0} where hgqydm = @hgqydm and sbny = @sbny and ifnull(delstatus, 0) = 0 order by pc, sbxh";
        private const string SQL_ARRANGE = "update {0} set pc = @pc, sbxh = @sbxh where rowid = @rowid";

        /// <summary>读出当前企业、当前申报年月的记录</summary>
        public void LoadData()
        {
            dataGridView1.DataSource = Query();
            // rowid is needed only to address rows in updates, so it is hidden.
            dataGridView1.Columns["rowid"].Visible = false;
            TablesRemark table = TablesRemark.GetTableRemark(_tableName);
            // Columns with a described alias get it as header; the others keep their field names.
            foreach (DataGridViewColumn column in dataGridView1.Columns)
                if (table != null && table.Cols[column.Name] != null)
                    column.HeaderText = table.Cols[column.Name].Alias;
        }

        private DataTable Query()
        {
            SqlHelper sql = SqlHelper.Instance();
            return sql.ExecuteDatatable(string.Format(SQL_SELECT, _tableName), sql.Parameter("@hgqydm", TaxRunning.Global.UserSetting.HGQYDM), sql.Parameter("@sbny", TaxRunning.Global.UserSetting.SBNY));
        }

        /// <summary>起始序号须为正整数;各记录归入该批次并重排序号(一个事务)</summary>
        private void btnArrange_Click(object sender, EventArgs e)
        {
            int start;
            if (!int.TryParse(txtStart.Text.Trim(), out start) || start < 1)
            {
                ShowResult("起始序号须为正整数", true);
                return;
            }
            // Re-queried rather than taken from the grid, so the numbering follows what is
            // currently stored.
            DataTable dt = Query();
            SqlHelper sql = SqlHelper.Instance();
            string[] texts = new string[dt.Rows.Count];
            DbParameter[][] paras = new DbParameter[dt.Rows.Count][];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                texts[i] = string.Format(SQL_ARRANGE, _tableName);
                // Row i gets sequence start + i; e.g. start 5 over three rows gives 5, 6, 7. The
                // batch text is written as typed, even when empty.
                paras[i] = new DbParameter[] { sql.Parameter("@pc", txtPC.Text.Trim()), sql.Parameter("@sbxh", start + i), sql.Parameter("@rowid", dt.Rows[i]["rowid"]) };
            }
            // All updates are passed together in one call.
            sql.ExecuteNonQuery(texts, paras);
            LoadData();
            ShowResult(string.Format("整理{0}条记录", dt.Rows.Count), false);
        }

        private void ShowResult(string text, bool error)
        {
            lblResult.ForeColor = error ? Color.Red : SystemColors.ControlText;
            lblResult.Text = text;
        }
    }
}
