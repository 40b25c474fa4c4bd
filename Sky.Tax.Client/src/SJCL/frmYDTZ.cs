/*
 * Edits one column of one source row named by a change record, lets the user pick a change code,
 * and saves both. The constructor takes the record and the row and copies the table and column
 * names from the record. Load builds a caption and a text box for that column, naming the box
 * ctr_{table}__{column} so Save can find it again in skyPanelControls. Save updates the database
 * row by rowid, mirrors the new value into the in-memory row, writes the chosen code into the
 * record and calls its Save, then closes with OK, which frmYDLB uses to reload its list.
 */
using Sky.Tax.SBSJSH;
using System.Windows.Forms;
using System.Data;
using Sky.Framework;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Client.SJCL
{
    /// <summary>
    /// 异动调整
    /// </summary>
    public class frmYDTZ : TaxModelForm
    {
        #region 变量
        /// <summary>
        /// Helper bound to the shared connection name.
        /// </summary>
        private SqlHelper SqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);
        //异动对象
        private Tssh_yd _yd_object = new Tssh_yd();
        //datarow
        private DataRow _sourceRow;
        /// <summary>
        /// Table and column of the value being adjusted. Callers read them back through TableName
        /// and ColName.
        /// </summary>
        private string _tableName, _colName;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox skyGroupBox1;
        private System.Windows.Forms.Button skyButtonCancel;
        private System.Windows.Forms.Button skyButtonSave;
        private Sky.Tax.UIControls.MyTextBox skyTextBoxYD;
        private System.Windows.Forms.GroupBox skyGroupBox2;
        private System.Windows.Forms.Panel skyPanel2;
        private System.Windows.Forms.Panel skyPanelControls;

        /// <summary>
        /// 获取数据关联的异动对象
        /// </summary>
        public Tssh_yd ydObject
        {
            // Returns the same instance on every call, so callers see any changes the form makes
            // to it.
            get { return _yd_object; }
        }
        /// <summary>
        /// 获取当前编辑的数据行
        /// </summary>
        public DataRow SourceRow
        {
            // Null until a row has been assigned to the form.
            get { return _sourceRow; }
        }

        public string TableName
        {
            get { return _tableName; }
        }

        public string ColName     
        {
            get { return _colName; }
        }

        #endregion

        static frmYDTZ()
        {
            ElberexCopyRight.Startup();
        }

        /// <summary>
        /// 调整异动 yd 所指的数据行 sourceRow(带 rowid)中异动的列
        /// </summary>
        public frmYDTZ(Tssh_yd yd, DataRow sourceRow)
        {
            // Set before InitializeComponent; Load and Save read these fields rather than the
            // record itself.
            _yd_object = yd;
            _sourceRow = sourceRow;
            _tableName = yd.Tablename;
            _colName = yd.Colname;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyGroupBox1 = new System.Windows.Forms.GroupBox();
            this.skyTextBoxYD = new Sky.Tax.UIControls.MyTextBox();
            this.skyGroupBox2 = new System.Windows.Forms.GroupBox();
            this.skyPanelControls = new System.Windows.Forms.Panel();
            this.skyPanel2 = new System.Windows.Forms.Panel();
            this.skyButtonSave = new System.Windows.Forms.Button();
            this.skyButtonCancel = new System.Windows.Forms.Button();
            this.skyGroupBox1.SuspendLayout();
            this.skyGroupBox2.SuspendLayout();
            this.skyPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // skyTextBoxYD
            // 
            this.skyTextBoxYD.Location = new System.Drawing.Point(16, 22);
            this.skyTextBoxYD.Name = "skyTextBoxYD";
            this.skyTextBoxYD.ReadOnly = true;
            this.skyTextBoxYD.Size = new System.Drawing.Size(300, 21);
            this.skyTextBoxYD.TabIndex = 1;
            this.skyTextBoxYD.DoubleClick += new System.EventHandler(this.skyTextBoxYD_DoubleClick);
            // 
            // skyGroupBox1
            // 
            this.skyGroupBox1.Controls.Add(this.skyTextBoxYD);
            this.skyGroupBox1.Location = new System.Drawing.Point(12, 84);
            this.skyGroupBox1.Name = "skyGroupBox1";
            this.skyGroupBox1.Size = new System.Drawing.Size(336, 56);
            this.skyGroupBox1.Text = "异动代码(双击选择)";
            // 
            // skyPanelControls
            // 
            this.skyPanelControls.Location = new System.Drawing.Point(6, 16);
            this.skyPanelControls.Size = new System.Drawing.Size(324, 48);
            this.skyPanelControls.Name = "skyPanelControls";
            // 
            // skyGroupBox2
            // 
            this.skyGroupBox2.Controls.Add(this.skyPanelControls);
            this.skyGroupBox2.Location = new System.Drawing.Point(12, 8);
            this.skyGroupBox2.Name = "skyGroupBox2";
            this.skyGroupBox2.Size = new System.Drawing.Size(336, 70);
            this.skyGroupBox2.Text = "调整数据";
            // 
            // skyButtonSave
            // 
            this.skyButtonSave.Location = new System.Drawing.Point(176, 8);
            this.skyButtonSave.Name = "skyButtonSave";
            this.skyButtonSave.Size = new System.Drawing.Size(80, 26);
            this.skyButtonSave.TabIndex = 2;
            this.skyButtonSave.Text = "保存";
            this.skyButtonSave.Click += new System.EventHandler(this.skyButtonSave_Click);
            // 
            // skyButtonCancel
            // 
            this.skyButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.skyButtonCancel.Location = new System.Drawing.Point(262, 8);
            this.skyButtonCancel.Name = "skyButtonCancel";
            this.skyButtonCancel.Size = new System.Drawing.Size(80, 26);
            this.skyButtonCancel.TabIndex = 3;
            this.skyButtonCancel.Text = "取消";
            // 
            // skyPanel2
            // 
            this.skyPanel2.Controls.Add(this.skyButtonSave);
            this.skyPanel2.Controls.Add(this.skyButtonCancel);
            this.skyPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skyPanel2.Name = "skyPanel2";
            this.skyPanel2.Size = new System.Drawing.Size(360, 42);
            this.CancelButton = this.skyButtonCancel;
            this.ClientSize = new System.Drawing.Size(360, 190);
            this.Controls.Add(this.skyGroupBox2);
            this.Controls.Add(this.skyGroupBox1);
            this.Controls.Add(this.skyPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmYDTZ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "异动调整";
            this.Load += new System.EventHandler(this.frmYDTZ_Load);
            this.skyGroupBox1.ResumeLayout(false);
            this.skyGroupBox1.PerformLayout();
            this.skyGroupBox2.ResumeLayout(false);
            this.skyPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 异动列的标题(列说明)与输入框(当前值),异动代码
        /// </summary>
        private void frmYDTZ_Load(object sender, System.EventArgs e)
        {
            // col is null when the table has no remark, and the caption then falls back to the raw
            // column name.
            ColsRemark col = TablesRemark.GetTableRemark(_tableName) == null ? null : TablesRemark.GetTableRemark(_tableName).Cols[_colName];
            Label label = new Label();
            label.Location = new System.Drawing.Point(4, 10);
            label.Size = new System.Drawing.Size(110, 21);
            label.Text = (col == null ? _colName : col.Alias) + "：";
            label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            MyTextBox input = new MyTextBox();
            input.Location = new System.Drawing.Point(118, 10);
            // This name must match the lookup in skyButtonSave_Click, which finds the box by the
            // same format.
            input.Name = string.Format("ctr_{0}__{1}", _tableName, _colName);
            input.Size = new System.Drawing.Size(200, 21);
            input.TabIndex = 0;
            // Convert.ToString shows a DBNull value as empty text.
            input.Text = System.Convert.ToString(_sourceRow[_colName]);
            skyPanelControls.Controls.Add(label);
            skyPanelControls.Controls.Add(input);
            // Starts from the record's current code. A new code can only be chosen by
            // double-clicking, because the box is read-only.
            skyTextBoxYD.Text = _yd_object.Yddm;
        }

        /// <summary>
        /// 选择异动代码
        /// </summary>
        private void skyTextBoxYD_DoubleClick(object sender, System.EventArgs e)
        {
            using (frmShowYDDM frm = new frmShowYDDM())
            {
                // Cancelling the picker keeps the code already shown.
                if (frm.ShowDialog(this) == DialogResult.OK)
                    skyTextBoxYD.Text = frm.YDDM;
            }
        }

        /// <summary>
        /// 把调整的值写回数据行,异动代码写回异动
        /// </summary>
        private void skyButtonSave_Click(object sender, System.EventArgs e)
        {
            // A change code is required; the adjusted value itself may be empty.
            if (skyTextBoxYD.Text.Trim().Length == 0)
            {
                ShowMessage("请双击选择异动代码。");
                return;
            }
            Control input = skyPanelControls.Controls[string.Format("ctr_{0}__{1}", _tableName, _colName)];
            // The table and column names come from the change record and are formatted into the
            // statement. The trimmed value and the rowid are passed as parameters.
            SqlHelper.ExecuteNonQuery(new string[] { string.Format("update {0} set {1} = @value where rowid = @rowid", _tableName, _colName) },
                new[] { SqlHelper.Parameter("@value", input.Text.Trim()), SqlHelper.Parameter("@rowid", _sourceRow["rowid"]) });
            // The in-memory row is updated after the database, so the caller's row matches what
            // was saved.
            _sourceRow[_colName] = input.Text.Trim();
            _yd_object.Yddm = skyTextBoxYD.Text.Trim();
            _yd_object.Save();
            // Setting DialogResult on a modal form closes it and returns OK to ShowDialog.
            DialogResult = DialogResult.OK;
        }
    }
}
