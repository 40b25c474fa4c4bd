/*
 * Dialog that copies or moves rows of one table into another month and batch. The caller sets
 * TargetTableName, CurrentRow, DataList, CurrentPC and HoldOldData, and supplies a delegate that
 * returns new serial numbers. Load lists the table's other batches in the current month. OK
 * validates the month and batch, then builds one parameterized insert per row with new sbny, pc
 * and sbxh values. When HoldOldData is false it also adds an update that marks each source row
 * deleted. Every statement goes to a single ExecuteNonQuery call, after which MoveDataSuccess is
 * raised with the target batch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;
using Sky.Tax.Client.Tools;



namespace Sky.Tax.Client.SJCL
{
    public partial class frmMoveData : TaxModelForm
    {
        private SqlHelper SqlHelper;
        private const string TEXT_INFO = "将当前数据转移至其他批次";
        /// <summary>
        /// Supplies new serial numbers for rows moved into the target batch, so they do not clash
        /// with rows already there.
        /// </summary>
        private GetNewSbxhOnMovingDataDelegate _GetNewSbxhOnMovingData;
        private string sqlWhereCurrentRow;
        private string sqlWhereCurrentList;
        private string targetTableName;
        
        private string currentPC;
        /// <summary>
        /// When true, the moved rows are also kept in their source batch, so this is a copy rather
        /// than a move.
        /// </summary>
        private bool holdOldData;

        private DataRow currentRow;
        private DataTable dataList;
        private string rowFilter;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox skyGroupBoxBorder;
        private System.Windows.Forms.Panel skyPanel_split;
        private System.Windows.Forms.Button skyButton_OK;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.RadioButton skyRadioButtonRow;
        private System.Windows.Forms.RadioButton skyRadioButtonList;
        private System.Windows.Forms.Button skyButton_Cancel;
        private System.Windows.Forms.Label Label_msg;
        private System.Windows.Forms.Label Label_split0;
        private System.Windows.Forms.Label Label_condition;
        private System.Windows.Forms.Label Label_Sbny;
        private Sky.Tax.UIControls.MyTextBox skyTextBox_SBNY;
        private System.Windows.Forms.Label Label_Pc;
        private System.Windows.Forms.ComboBox skyComboBox_PC;

        /// <summary>
        /// The setter is private and used only by the constructor.
        /// </summary>
        public GetNewSbxhOnMovingDataDelegate GetNewSbxhOnMovingData
        {
            get { return _GetNewSbxhOnMovingData; }
            private set { _GetNewSbxhOnMovingData = value; }
        }

        /// <summary>
        /// Carries the target batch, so a listener can switch its view to it.
        /// </summary>
        public event MoveDataSuccessEventHandler MoveDataSuccess;

        public bool HoldOldData
        {
            get { return holdOldData; }
            set { holdOldData = value; }
        }

        /// <summary>
        /// Used both as the insert target and for marking source rows deleted, so the rows in
        /// DataList must belong to this same table.
        /// </summary>
        public string TargetTableName
        {
            get { return targetTableName; }
            set { targetTableName = value; }
        }

        /// <summary>
        /// Condition that selects only the current record; used when the single-row option is
        /// chosen.
        /// </summary>
        public string SQLWhereCurrentRow
        {
            get { return this.sqlWhereCurrentRow; }
            set { this.sqlWhereCurrentRow = value; }
        }

        /// <summary>
        /// Condition that selects the whole current list; used when the list option is chosen.
        /// </summary>
        public string SQLWhereCurrentList
        {
            get { return this.sqlWhereCurrentList; }
            set { this.sqlWhereCurrentList = value; }
        }

        /// <summary>
        /// When null, the single-record option is disabled and the whole list is used.
        /// </summary>
        public DataRow CurrentRow
        {
            get { return this.currentRow; }
            set { currentRow = value; }
        }

        public DataTable DataList
        {
            get { return this.dataList; }
            set { dataList = value; }
        }

        public string RowFilter
        {
            get { return this.rowFilter; }
        }

        /// <summary>
        /// Batch the data comes from, so it can be left out as a target.
        /// </summary>
        public string CurrentPC
        {
            get { return this.currentPC; }
            set { this.currentPC = value; }
        }

    

        static frmMoveData()
        {
            ElberexCopyRight.Startup();
        }

        /// <summary>
        /// getNewSbxh 为目标批次中的行取新的申报序号(由打开本窗体的录入窗体提供)
        /// </summary>
        public frmMoveData(GetNewSbxhOnMovingDataDelegate getNewSbxh)
        {
            // Stored before the controls are built; OK calls it once per row.
            GetNewSbxhOnMovingData = getNewSbxh;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Label1 = new System.Windows.Forms.Label();
            this.skyGroupBoxBorder = new System.Windows.Forms.GroupBox();
            this.Label_condition = new System.Windows.Forms.Label();
            this.skyRadioButtonRow = new System.Windows.Forms.RadioButton();
            this.skyRadioButtonList = new System.Windows.Forms.RadioButton();
            this.Label_split0 = new System.Windows.Forms.Label();
            this.Label_Sbny = new System.Windows.Forms.Label();
            this.skyTextBox_SBNY = new Sky.Tax.UIControls.MyTextBox();
            this.Label_Pc = new System.Windows.Forms.Label();
            this.skyComboBox_PC = new System.Windows.Forms.ComboBox();
            this.Label_msg = new System.Windows.Forms.Label();
            this.skyPanel_split = new System.Windows.Forms.Panel();
            this.skyButton_OK = new System.Windows.Forms.Button();
            this.skyButton_Cancel = new System.Windows.Forms.Button();
            this.skyGroupBoxBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(16, 12);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(330, 20);
            this.Label1.Text = TEXT_INFO;
            // 
            // Label_condition
            // 
            this.Label_condition.Location = new System.Drawing.Point(12, 24);
            this.Label_condition.Name = "Label_condition";
            this.Label_condition.Size = new System.Drawing.Size(80, 21);
            this.Label_condition.Text = "转移范围：";
            this.Label_condition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skyRadioButtonRow
            // 
            this.skyRadioButtonRow.Location = new System.Drawing.Point(96, 24);
            this.skyRadioButtonRow.Name = "skyRadioButtonRow";
            this.skyRadioButtonRow.Size = new System.Drawing.Size(100, 21);
            this.skyRadioButtonRow.TabIndex = 0;
            this.skyRadioButtonRow.Text = "当前记录";
            // 
            // skyRadioButtonList
            // 
            this.skyRadioButtonList.Location = new System.Drawing.Point(200, 24);
            this.skyRadioButtonList.Name = "skyRadioButtonList";
            this.skyRadioButtonList.Size = new System.Drawing.Size(110, 21);
            this.skyRadioButtonList.TabIndex = 1;
            this.skyRadioButtonList.Text = "当前列表全部";
            // 
            // Label_split0
            // 
            this.Label_split0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Label_split0.Location = new System.Drawing.Point(12, 54);
            this.Label_split0.Name = "Label_split0";
            this.Label_split0.Size = new System.Drawing.Size(306, 2);
            // 
            // Label_Sbny
            // 
            this.Label_Sbny.Location = new System.Drawing.Point(12, 66);
            this.Label_Sbny.Name = "Label_Sbny";
            this.Label_Sbny.Size = new System.Drawing.Size(80, 21);
            this.Label_Sbny.Text = "申报年月：";
            this.Label_Sbny.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skyTextBox_SBNY
            // 
            this.skyTextBox_SBNY.Location = new System.Drawing.Point(96, 66);
            this.skyTextBox_SBNY.MaxLength = 6;
            this.skyTextBox_SBNY.Name = "skyTextBox_SBNY";
            this.skyTextBox_SBNY.Size = new System.Drawing.Size(140, 21);
            this.skyTextBox_SBNY.TabIndex = 2;
            // 
            // Label_Pc
            // 
            this.Label_Pc.Location = new System.Drawing.Point(12, 96);
            this.Label_Pc.Name = "Label_Pc";
            this.Label_Pc.Size = new System.Drawing.Size(80, 21);
            this.Label_Pc.Text = "目标批次：";
            this.Label_Pc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skyComboBox_PC
            // 
            this.skyComboBox_PC.Location = new System.Drawing.Point(96, 96);
            this.skyComboBox_PC.Name = "skyComboBox_PC";
            this.skyComboBox_PC.Size = new System.Drawing.Size(140, 20);
            this.skyComboBox_PC.TabIndex = 3;
            // 
            // skyGroupBoxBorder
            // 
            this.skyGroupBoxBorder.Controls.Add(this.Label_condition);
            this.skyGroupBoxBorder.Controls.Add(this.skyRadioButtonRow);
            this.skyGroupBoxBorder.Controls.Add(this.skyRadioButtonList);
            this.skyGroupBoxBorder.Controls.Add(this.Label_split0);
            this.skyGroupBoxBorder.Controls.Add(this.Label_Sbny);
            this.skyGroupBoxBorder.Controls.Add(this.skyTextBox_SBNY);
            this.skyGroupBoxBorder.Controls.Add(this.Label_Pc);
            this.skyGroupBoxBorder.Controls.Add(this.skyComboBox_PC);
            this.skyGroupBoxBorder.Location = new System.Drawing.Point(16, 36);
            this.skyGroupBoxBorder.Name = "skyGroupBoxBorder";
            this.skyGroupBoxBorder.Size = new System.Drawing.Size(330, 130);
            // 
            // Label_msg
            // 
            this.Label_msg.ForeColor = System.Drawing.Color.Red;
            this.Label_msg.Location = new System.Drawing.Point(16, 172);
            this.Label_msg.Name = "Label_msg";
            this.Label_msg.Size = new System.Drawing.Size(330, 20);
            // 
            // skyPanel_split
            // 
            this.skyPanel_split.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.skyPanel_split.Location = new System.Drawing.Point(16, 196);
            this.skyPanel_split.Name = "skyPanel_split";
            this.skyPanel_split.Size = new System.Drawing.Size(330, 2);
            // 
            // skyButton_OK
            // 
            this.skyButton_OK.Location = new System.Drawing.Point(180, 206);
            this.skyButton_OK.Name = "skyButton_OK";
            this.skyButton_OK.Size = new System.Drawing.Size(80, 26);
            this.skyButton_OK.TabIndex = 4;
            this.skyButton_OK.Text = "确定";
            this.skyButton_OK.Click += new System.EventHandler(this.skyButton_OK_Click);
            // 
            // skyButton_Cancel
            // 
            this.skyButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.skyButton_Cancel.Location = new System.Drawing.Point(266, 206);
            this.skyButton_Cancel.Name = "skyButton_Cancel";
            this.skyButton_Cancel.Size = new System.Drawing.Size(80, 26);
            this.skyButton_Cancel.TabIndex = 5;
            this.skyButton_Cancel.Text = "取消";
            this.AcceptButton = this.skyButton_OK;
            this.CancelButton = this.skyButton_Cancel;
            this.ClientSize = new System.Drawing.Size(362, 246);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.skyGroupBoxBorder);
            this.Controls.Add(this.Label_msg);
            this.Controls.Add(this.skyPanel_split);
            this.Controls.Add(this.skyButton_OK);
            this.Controls.Add(this.skyButton_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMoveData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据转移";
            this.Load += new System.EventHandler(this.frmMoveData_Load);
            this.skyGroupBoxBorder.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 目标年月默认为当前申报年月;目标批次列出本表在当前企业、当前年月已有的其他批次
        /// </summary>
        private void frmMoveData_Load(object sender, EventArgs e)
        {
            // The helper is created here, so OK can only run after Load.
            SqlHelper = new SqlHelper();
            skyTextBox_SBNY.Text = TaxRunning.Global.UserSetting.SBNY;
            // The batch list always comes from the current month, not from the month typed in the
            // box. The batch box is an editable combo, so a new batch can also be typed.
            DataTable pcs = SqlHelper.ExecuteDatatable(string.Format("select distinct pc from {0} where delstatus = 0 and hgqydm = @hgqydm and sbny = @sbny order by pc", targetTableName),
                SqlHelper.Parameter("@hgqydm", TaxRunning.Global.UserSetting.HGQYDM), SqlHelper.Parameter("@sbny", TaxRunning.Global.UserSetting.SBNY));
            foreach (DataRow row in pcs.Rows)
            {
                // The source batch is left out of the choices.
                if (Convert.ToString(row[0]) != currentPC)
                    skyComboBox_PC.Items.Add(Convert.ToString(row[0]));
            }
            skyRadioButtonRow.Enabled = currentRow != null;
            skyRadioButtonRow.Checked = currentRow != null;
            skyRadioButtonList.Checked = currentRow == null;
        }

        /// <summary>
        /// 把当前记录或当前列表复制到目标年月、批次(新的申报序号);HoldOldData 为 false 时原记录置为删除
        /// </summary>
        private void skyButton_OK_Click(object sender, EventArgs e)
        {
            string sbny = skyTextBox_SBNY.Text.Trim();
            string pc = skyComboBox_PC.Text.Trim();
            DateTime month;
            // Example: 202501 is accepted, while 2025-1 or 20251 is rejected and nothing is
            // written.
            if (!DateTime.TryParseExact(sbny, "yyyyMM", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out month))
            {
                Label_msg.Text = "申报年月应为六位年月，如 202501。";
                return;
            }
            if (pc.Length == 0)
            {
                Label_msg.Text = "请选择或输入目标批次。";
                return;
            }
            // The source batch is refused only within the current month; the same batch in another
            // month is allowed.
            if (pc == currentPC && sbny == TaxRunning.Global.UserSetting.SBNY)
            {
                Label_msg.Text = "目标批次不能是数据所在的批次。";
                return;
            }
            // The list option takes every row of the table, ordered by sbxh, without the view's
            // filter.
            DataRow[] rows = skyRadioButtonRow.Checked ? new DataRow[] { currentRow } : dataList.Select("", "sbxh");
            List<string> sqls = new List<string>();
            List<DbParameter[]> paras = new List<DbParameter[]>();
            foreach (DataRow row in rows)
            {
                List<string> cols = new List<string>();
                List<string> names = new List<string>();
                List<DbParameter> ps = new List<DbParameter>();
                foreach (DataColumn col in row.Table.Columns)
                {
                    // rowid is left out of the insert so the database assigns a new one, and it is
                    // still available for the later update.
                    if (col.ColumnName == "rowid")
                        continue;
                    object value = row[col];
                    if (col.ColumnName == "sbny")
                        value = sbny;
                    else if (col.ColumnName == "pc")
                        value = pc;
                    else if (col.ColumnName == "sbxh")
                        value = _GetNewSbxhOnMovingData(targetTableName, sbny, pc) + sqls.Count;
                    cols.Add(col.ColumnName);
                    // Parameter names restart at @p0 for each row, because each insert has its own
                    // parameter array.
                    names.Add("@p" + ps.Count);
                    ps.Add(SqlHelper.Parameter(names[names.Count - 1], value));
                }
                sqls.Add(string.Format("insert into {0} ({1}) values ({2})", targetTableName, string.Join(", ", cols.ToArray()), string.Join(", ", names.ToArray())));
                paras.Add(ps.ToArray());
            }
            // The deletes are appended only after all inserts, so sqls.Count still equalled the
            // row position while serial numbers were computed.
            if (!holdOldData)
            {
                foreach (DataRow row in rows)
                {
                    // Only delstatus is set, so the source row remains in the table as deleted.
                    sqls.Add(string.Format("update {0} set delstatus = 1 where rowid = @rowid", targetTableName));
                    paras.Add(new DbParameter[] { SqlHelper.Parameter("@rowid", row["rowid"]) });
                }
            }
            // Statements and parameter arrays are paired by position.
            SqlHelper.ExecuteNonQuery(sqls.ToArray(), paras.ToArray());
            if (MoveDataSuccess != null)
                MoveDataSuccess(this, new MoveDataSuccessEventArgs(pc));
            DialogResult = DialogResult.OK;
        }
    }
}
