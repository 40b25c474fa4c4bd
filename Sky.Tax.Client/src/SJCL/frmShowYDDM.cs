/*
 * A modal picker for change codes. Load binds the Dm_tssh_yd collection from
 * SysBaseCodeEngineUtils to a read-only grid whose two fixed columns show Dm and Mc. OK, or a
 * double-click on a data row, stores the current row's Dm in YDDM and closes with OK. Cancel
 * closes without setting YDDM.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.SBSJSH;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Client.SJCL
{
    public partial class frmShowYDDM : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dataGridView_YDDM;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_No;

        /// <summary>
        /// Runs once per type, before the constructor below.
        /// </summary>
        static frmShowYDDM()
        {
            ElberexCopyRight.Startup();
        }

        /// <summary>
        /// Builds only the designer controls; Load fills the grid with the change codes.
        /// </summary>
        public frmShowYDDM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 选定的异动代码(确定后)
        /// </summary>
        public string YDDM { get; private set; }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridView_YDDM = new System.Windows.Forms.DataGridView();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_No = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_YDDM)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 20);
            this.label1.Text = "请选择异动代码：";
            // 
            // dataGridView_YDDM
            // 
            this.dataGridView_YDDM.AllowUserToAddRows = false;
            this.dataGridView_YDDM.AllowUserToDeleteRows = false;
            this.dataGridView_YDDM.AutoGenerateColumns = false;
            this.dataGridView_YDDM.Columns.Add(new DataGridViewTextBoxColumn { Name = "dm", HeaderText = "异动代码", DataPropertyName = "Dm", Width = 90 });
            this.dataGridView_YDDM.Columns.Add(new DataGridViewTextBoxColumn { Name = "mc", HeaderText = "异动名称", DataPropertyName = "Mc", Width = 280 });
            this.dataGridView_YDDM.Location = new System.Drawing.Point(8, 18);
            this.dataGridView_YDDM.Size = new System.Drawing.Size(400, 194);
            this.dataGridView_YDDM.Name = "dataGridView_YDDM";
            this.dataGridView_YDDM.ReadOnly = true;
            this.dataGridView_YDDM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_YDDM.TabIndex = 0;
            this.dataGridView_YDDM.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_YDDM_CellDoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridView_YDDM);
            this.groupBox1.Location = new System.Drawing.Point(12, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(416, 220);
            this.groupBox1.Text = "异动代码";
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(262, 258);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(80, 26);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_No
            // 
            this.btn_No.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_No.Location = new System.Drawing.Point(348, 258);
            this.btn_No.Name = "btn_No";
            this.btn_No.Size = new System.Drawing.Size(80, 26);
            this.btn_No.TabIndex = 2;
            this.btn_No.Text = "取消";
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_No;
            this.ClientSize = new System.Drawing.Size(440, 296);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_No);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmShowYDDM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "异动代码";
            this.Load += new System.EventHandler(this.frmShowYDDM_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_YDDM)).EndInit();
            this.ResumeLayout(false);
        }

        private void frmShowYDDM_Load(object sender, System.EventArgs e)
        {
            // AutoGenerateColumns is off, so only the Dm and Mc columns defined in
            // InitializeComponent appear.
            dataGridView_YDDM.DataSource = SysBaseCodeEngineUtils.GetCollection<Dm_tssh_yd>();
        }

        private void dataGridView_YDDM_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so double-clicking a header does not pick a code.
            if (e.RowIndex >= 0)
                btn_OK_Click(sender, e);
        }

        /// <summary>
        /// 取所选的代码;未选时不关闭
        /// </summary>
        private void btn_OK_Click(object sender, System.EventArgs e)
        {
            // With no current row, for example an empty list, the dialog stays open.
            if (dataGridView_YDDM.CurrentRow == null)
                return;
            // The bound items are Dm_tssh_yd objects, so the row's DataBoundItem is cast back to
            // read Dm.
            YDDM = ((Dm_tssh_yd)dataGridView_YDDM.CurrentRow.DataBoundItem).Dm;
            DialogResult = DialogResult.OK;
        }
    }
}
