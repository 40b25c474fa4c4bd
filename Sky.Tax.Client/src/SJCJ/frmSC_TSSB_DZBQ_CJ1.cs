/*
 * Dialog that edits the collected export invoice number of one record. The constructor copies the
 * source row into a scratch row and loads the table's column descriptions. It then builds one
 * read-only label and text box pair per visible column, 30 pixels apart. Only the ckfph_cj box is
 * editable. Save writes the number to the database by the row's id, then to the source row, and
 * closes with OK.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

using Sky.Tax.Client.SysConfigs;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Client.SJCJ
{
    public class frmSC_TSSB_DZBQ_CJ1 : TaxModelForm
    {

        /// <summary>
        /// Name of the column that holds the collected export invoice number.
        /// </summary>
        private const string CKFPH_CJ = "ckfph_cj";
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox skyGroupBox_container;
        private System.Windows.Forms.Label Label_msg;
        private SqlHelper sqlHelper;
        private ColAttributeCollection ColCollection;

        /// <summary>
        /// Scratch copy that is edited so SourceRow stays unchanged until Save.
        /// </summary>
        private DataRow _tempData;

        private string _tableName;

        public string TableName
        {
            get { return this._tableName; }
        }

        private string _pc;

        /// <summary>
        /// Batch that a saved supplement record belongs to; it is read-only to callers.
        /// </summary>
        public string PC
        {
            get
            {
                return this._pc;
            }
        }

        private DataRow _sourceRow;

        public DataRow SourceRow
        {
            get { return this._sourceRow; }
        }

        private const string UPDATE_SQL_FORMAT = "update {0} set ckfph_cj = @ckfph_cj where rowid = @id";

        /// <summary>
        /// 修改一条已采集记录(行中 id 为其 rowid):表的可见列逐一显示,只有采集的出口发票号可改
        /// </summary>
        public frmSC_TSSB_DZBQ_CJ1(string tableName, DataRow sourceRow)
        {
            _tableName = tableName;
            _sourceRow = sourceRow;
            // Taken from the source row, which must therefore have a pc column.
            _pc = System.Convert.ToString(sourceRow["pc"]);
            // NewRow gives a detached row with the same columns, and copying ItemArray fills it
            // without touching SourceRow.
            _tempData = sourceRow.Table.NewRow();
            _tempData.ItemArray = sourceRow.ItemArray;
            sqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);
            // Must be built before InitializeComponent, which lays out one box per described
            // column. Example: three visible columns put boxes at y = 24, 54 and 84, and the group
            // box is 122 pixels high.
            ColCollection = new ColAttributeCollection(TablesRemark.GetTableRemark(tableName));
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.Label_msg = new System.Windows.Forms.Label();
            this.skyGroupBox_container = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.Label_msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Label_msg.ForeColor = System.Drawing.Color.Red;
            this.Label_msg.Name = "Label_msg";
            this.Label_msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlTop.Controls.Add(this.Label_msg);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Height = 28;
            this.pnlTop.Name = "pnlTop";
            int y = 24;
            foreach (ColAttribute col in ColCollection)
            {
                if (!col.Visible || !_tempData.Table.Columns.Contains(col.Name))
                    continue;
                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                label.Location = new System.Drawing.Point(12, y);
                label.Size = new System.Drawing.Size(100, 21);
                label.Text = col.Alias + "：";
                label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                Sky.Tax.UIControls.MyTextBox box = new Sky.Tax.UIControls.MyTextBox();
                box.Location = new System.Drawing.Point(116, y);
                box.Name = "txt_" + col.Name;
                box.Size = new System.Drawing.Size(200, 21);
                box.Text = System.Convert.ToString(_tempData[col.Name]);
                box.ReadOnly = col.Name != CKFPH_CJ;
                this.skyGroupBox_container.Controls.Add(label);
                this.skyGroupBox_container.Controls.Add(box);
                y += 30;
            }
            this.skyGroupBox_container.Dock = System.Windows.Forms.DockStyle.Top;
            this.skyGroupBox_container.Height = y + 8;
            this.skyGroupBox_container.Name = "skyGroupBox_container";
            this.skyGroupBox_container.Text = "已采集记录";
            this.btnSave.Location = new System.Drawing.Point(150, y + 46);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 26);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(240, y + 46);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, y + 84);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.skyGroupBox_container);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSC_TSSB_DZBQ_CJ1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改已采集记录";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 保存:写入表后才改到来源行
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // The box is looked up by the name given in InitializeComponent, so ckfph_cj must be
            // visible in the table description for it to exist.
            string ckfph = this.skyGroupBox_container.Controls["txt_" + CKFPH_CJ].Text.Trim();
            _tempData[CKFPH_CJ] = ckfph;
            // The database is written first; if that call throws, SourceRow keeps its old value.
            sqlHelper.ExecuteNonQuery(new[] { string.Format(UPDATE_SQL_FORMAT, _tableName) },
                new[] { sqlHelper.Parameter("@ckfph_cj", ckfph), sqlHelper.Parameter("@id", _sourceRow["id"]) });
            // The caller's row changes only after the database update has returned.
            _sourceRow[CKFPH_CJ] = ckfph;
            this.DialogResult = DialogResult.OK;
        }
    }
}
