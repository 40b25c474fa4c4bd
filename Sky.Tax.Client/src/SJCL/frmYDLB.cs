/*
 * Lists the change records (tssh_yd) of the current company for a chosen batch, shows the selected
 * record's code and name, opens a double-clicked record in frmYDTZ for adjustment, clears a
 * batch's records, and exports the list as tab-separated text. Load stores the business value in
 * paraStr and fills the batch combo through AddValueItem, which also fills the grid when a batch
 * ends up selected; only after that is the change-code set loaded. The grid is reloaded through
 * AddDataGridViewData after a batch change, a saved adjustment or a clear.
 * paraStr[SysInfo.BUSCOMPANYID] is the company key that every lookup here uses.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.CKBGDHandler;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SBSJSH;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCL
{
    /// <summary>
    /// 异动列表界面
    /// </summary>
    public partial class frmYDLB : TaxForm
    {
        #region 变量
        //选择PC批次查询动态sql
        protected string SQL_FORMAT_ALL_PC;
        //异动状态
        private string SQL_FORAMT_WHERE_YD, YD_STATUS,WHERE;
        protected System.Windows.Forms.SaveFileDialog sfg;

        protected SqlHelper SqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);
        /// <summary>
        /// Code set for the change types. It is filled only at the end of Load.
        /// </summary>
        private Dm_tssh_ydCollection dm_yd_Collnection;
        /// <summary>
        /// Overwritten with the current record in the double-click handler before it is used.
        /// </summary>
        private Tssh_yd yd_object = new Tssh_yd();
        private SBSJZC zc_object;

        /// <summary>
        /// Business parameters for this form. The current business value is stored under
        /// SysInfo.BUSCOMPANYID on Load.
        /// </summary>
        private ParameterString paraStr = new ParameterString();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox skyGroupBox_info;
        private Sky.Tax.UIControls.MyTextBox skyTextBox_YDMS;
        private System.Windows.Forms.GroupBox skyGroupBox_Paras;
        private System.Windows.Forms.Button skyButton_Clear;
        private System.Windows.Forms.Label Label_SBNY;
        private System.Windows.Forms.Label Label_PC;
        private System.Windows.Forms.ComboBox skyComboBox_PC;
        private System.Windows.Forms.Label Label_NY;
        private Sky.Tax.UIControls.DataGridView skyDataGridView_YD;
        private System.Windows.Forms.Label Label_msg;
        private System.Windows.Forms.Button skyButton_Print;

        /// <summary>
        /// Order matters: AddValueItem can already fill the grid before dm_yd_Collnection is
        /// loaded, so nothing on that path may rely on the code set.
        /// </summary>
        private void frmYDLB_Load(object sender, EventArgs e)
        {
            //将当前业务代码添加到业务参数中
            paraStr.AppendOrUpdate(SysInfo.BUSCOMPANYID, this.GetBussinessValue);
            // The current SBNY is shown for display only; the queries on this form do not use it.
            Label_NY.Text = TaxRunning.Global.UserSetting.SBNY;

            //1-获取加载当前的sql，填充到“选择“ComboBox
            AddValueItem();

            //2、加载代码集
            dm_yd_Collnection = SysBaseCodeEngineUtils.GetCollection<Dm_tssh_yd>();
        }

        protected void AddValueItem()
        {
            // {0} takes the current business value and {1} is left empty.
            string sql_pc_yd = String.Format(SQL_FORMAT_ALL_PC, this.GetBussinessValue, "");
            skyComboBox_PC.AddValueItem(sql_pc_yd);
            // The grid is filled only when the combo ends up with a selected batch. An empty
            // result leaves the grid as it was.
            if (!String.IsNullOrEmpty(skyComboBox_PC.Text))
            {
                AddDataGridViewData(skyComboBox_PC.Text);
            }
        }
        #endregion

        static frmYDLB()
        {
            // A static constructor runs once, before the first frmYDLB is created or any static
            // member is used.
            ElberexCopyRight.Startup();
        }

        /// <summary>
        /// The query format is assigned before InitializeComponent and is protected, so a subclass
        /// constructor, which runs afterwards, can replace it before Load uses it.
        /// </summary>
        public frmYDLB()
        {
            //{0} 为当前业务代码(企业),{1} 为附加条件
            SQL_FORMAT_ALL_PC = "select distinct pc from tssh_yd where delstatus = 0 and hgqydm = '{0}' {1} order by pc";
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyGroupBox_Paras = new System.Windows.Forms.GroupBox();
            this.Label_SBNY = new System.Windows.Forms.Label();
            this.Label_NY = new System.Windows.Forms.Label();
            this.Label_PC = new System.Windows.Forms.Label();
            this.skyComboBox_PC = new System.Windows.Forms.ComboBox();
            this.skyButton_Clear = new System.Windows.Forms.Button();
            this.skyButton_Print = new System.Windows.Forms.Button();
            this.skyDataGridView_YD = new Sky.Tax.UIControls.DataGridView();
            this.skyGroupBox_info = new System.Windows.Forms.GroupBox();
            this.skyTextBox_YDMS = new Sky.Tax.UIControls.MyTextBox();
            this.Label_msg = new System.Windows.Forms.Label();
            this.sfg = new System.Windows.Forms.SaveFileDialog();
            this.skyGroupBox_Paras.SuspendLayout();
            this.skyGroupBox_info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skyDataGridView_YD)).BeginInit();
            this.SuspendLayout();
            // 
            // Label_SBNY
            // 
            this.Label_SBNY.Location = new System.Drawing.Point(12, 22);
            this.Label_SBNY.Name = "Label_SBNY";
            this.Label_SBNY.Size = new System.Drawing.Size(70, 21);
            this.Label_SBNY.Text = "当前年月：";
            this.Label_SBNY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_NY
            // 
            this.Label_NY.Location = new System.Drawing.Point(84, 22);
            this.Label_NY.Name = "Label_NY";
            this.Label_NY.Size = new System.Drawing.Size(70, 21);
            this.Label_NY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label_PC
            // 
            this.Label_PC.Location = new System.Drawing.Point(160, 22);
            this.Label_PC.Name = "Label_PC";
            this.Label_PC.Size = new System.Drawing.Size(50, 21);
            this.Label_PC.Text = "批次：";
            this.Label_PC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skyComboBox_PC
            // 
            this.skyComboBox_PC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.skyComboBox_PC.Location = new System.Drawing.Point(212, 22);
            this.skyComboBox_PC.Name = "skyComboBox_PC";
            this.skyComboBox_PC.Size = new System.Drawing.Size(120, 20);
            this.skyComboBox_PC.TabIndex = 0;
            this.skyComboBox_PC.SelectedIndexChanged += new System.EventHandler(this.skyComboBox_PC_SelectedIndexChanged);
            // 
            // skyButton_Clear
            // 
            this.skyButton_Clear.Location = new System.Drawing.Point(350, 19);
            this.skyButton_Clear.Name = "skyButton_Clear";
            this.skyButton_Clear.Size = new System.Drawing.Size(80, 26);
            this.skyButton_Clear.TabIndex = 1;
            this.skyButton_Clear.Text = "清除异动";
            this.skyButton_Clear.Click += new System.EventHandler(this.skyButton_Clear_Click);
            // 
            // skyButton_Print
            // 
            this.skyButton_Print.Location = new System.Drawing.Point(436, 19);
            this.skyButton_Print.Name = "skyButton_Print";
            this.skyButton_Print.Size = new System.Drawing.Size(80, 26);
            this.skyButton_Print.TabIndex = 2;
            this.skyButton_Print.Text = "输出";
            this.skyButton_Print.Click += new System.EventHandler(this.skyButton_Print_Click);
            // 
            // skyGroupBox_Paras
            // 
            this.skyGroupBox_Paras.Controls.Add(this.Label_SBNY);
            this.skyGroupBox_Paras.Controls.Add(this.Label_NY);
            this.skyGroupBox_Paras.Controls.Add(this.Label_PC);
            this.skyGroupBox_Paras.Controls.Add(this.skyComboBox_PC);
            this.skyGroupBox_Paras.Controls.Add(this.skyButton_Clear);
            this.skyGroupBox_Paras.Controls.Add(this.skyButton_Print);
            this.skyGroupBox_Paras.Dock = System.Windows.Forms.DockStyle.Top;
            this.skyGroupBox_Paras.Name = "skyGroupBox_Paras";
            this.skyGroupBox_Paras.Size = new System.Drawing.Size(760, 56);
            this.skyGroupBox_Paras.Text = "异动列表";
            // 
            // skyDataGridView_YD
            // 
            this.skyDataGridView_YD.AllowUserToAddRows = false;
            this.skyDataGridView_YD.AllowUserToDeleteRows = false;
            this.skyDataGridView_YD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skyDataGridView_YD.Name = "skyDataGridView_YD";
            this.skyDataGridView_YD.ReadOnly = true;
            this.skyDataGridView_YD.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.skyDataGridView_YD.TabIndex = 3;
            this.skyDataGridView_YD.SelectionChanged += new System.EventHandler(this.skyDataGridView_YD_SelectionChanged);
            this.skyDataGridView_YD.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.skyDataGridView_YD_CellDoubleClick);
            // 
            // skyTextBox_YDMS
            // 
            this.skyTextBox_YDMS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skyTextBox_YDMS.Multiline = true;
            this.skyTextBox_YDMS.Name = "skyTextBox_YDMS";
            this.skyTextBox_YDMS.ReadOnly = true;
            // 
            // skyGroupBox_info
            // 
            this.skyGroupBox_info.Controls.Add(this.skyTextBox_YDMS);
            this.skyGroupBox_info.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skyGroupBox_info.Name = "skyGroupBox_info";
            this.skyGroupBox_info.Size = new System.Drawing.Size(760, 70);
            this.skyGroupBox_info.Text = "异动描述";
            // 
            // Label_msg
            // 
            this.Label_msg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Label_msg.Name = "Label_msg";
            this.Label_msg.Size = new System.Drawing.Size(760, 22);
            this.Label_msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sfg
            // 
            this.sfg.Filter = "文本文件(*.txt)|*.txt";
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.skyDataGridView_YD);
            this.Controls.Add(this.skyGroupBox_info);
            this.Controls.Add(this.Label_msg);
            this.Controls.Add(this.skyGroupBox_Paras);
            this.Name = "frmYDLB";
            this.Text = "异动列表";
            this.Load += new System.EventHandler(this.frmYDLB_Load);
            this.skyGroupBox_Paras.ResumeLayout(false);
            this.skyGroupBox_info.ResumeLayout(false);
            this.skyGroupBox_info.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skyDataGridView_YD)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 列出企业所选批次的异动
        /// </summary>
        protected void AddDataGridViewData(string pc)
        {
            // Binds the records of the company stored in paraStr for the given batch.
            skyDataGridView_YD.DataSource = Tssh_yd.GetByPc(paraStr[SysInfo.BUSCOMPANYID], pc);
            // Expects the result to have a rowid column. The column is hidden from view but stays
            // in the data, where CurrentYD builds a Tssh_yd from the row.
            skyDataGridView_YD.Columns["rowid"].Visible = false;
            // AllowUserToAddRows is false, so Rows.Count is exactly the number of records.
            Label_msg.Text = string.Format("批次 {0} 共有 {1} 条异动", pc, skyDataGridView_YD.Rows.Count);
        }

        private void skyComboBox_PC_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo is a DropDownList, so Text is the selected batch.
            AddDataGridViewData(skyComboBox_PC.Text);
        }

        /// <summary>
        /// 当前异动(所选行);没有时为 null
        /// </summary>
        private Tssh_yd CurrentYD
        {
            get
            {
                // DataBoundItem is a DataRowView only when the grid is bound to table data; in any
                // other case this is null.
                DataRowView view = skyDataGridView_YD.CurrentRow == null ? null : skyDataGridView_YD.CurrentRow.DataBoundItem as DataRowView;
                // Wraps the row in a new Tssh_yd on each read, so two reads return distinct
                // objects.
                return view == null ? null : new Tssh_yd(view.Row);
            }
        }

        /// <summary>
        /// 显示所选异动的异动代码名称(代码集在窗体加载的最后才取得)
        /// </summary>
        private void skyDataGridView_YD_SelectionChanged(object sender, EventArgs e)
        {
            Tssh_yd yd = CurrentYD;
            // Empty when nothing is selected, or when the selection changes before the code set is
            // loaded at the end of Load. Otherwise it shows the code, a space and the code's name.
            skyTextBox_YDMS.Text = yd == null || dm_yd_Collnection == null ? "" : yd.Yddm + " " + dm_yd_Collnection.GetMc(yd.Yddm);
        }

        /// <summary>
        /// 双击一条异动:调整其数据(frmYDTZ),保存后重新列出
        /// </summary>
        private void skyDataGridView_YD_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a header gives RowIndex -1, which is ignored.
            if (e.RowIndex < 0)
                return;
            yd_object = CurrentYD;
            DataRow source = yd_object.GetSourceRow();
            // When the record's source row no longer exists, only a message is shown and the
            // adjustment dialog is not opened.
            if (source == null)
            {
                ShowMessage("异动所指的申报数据已不存在。");
                return;
            }
            using (frmYDTZ frm = new frmYDTZ(yd_object, source))
            {
                // The grid is reloaded only on OK. The batch combo is not refilled here.
                if (frm.ShowDialog(this) == DialogResult.OK)
                    AddDataGridViewData(skyComboBox_PC.Text);
            }
        }

        /// <summary>
        /// 清除所选批次的异动
        /// </summary>
        private void skyButton_Clear_Click(object sender, EventArgs e)
        {
            if (skyComboBox_PC.Text.Length == 0)
            {
                ShowMessage("请选择批次。");
                return;
            }
            // Clear returns how many records it removed. AddValueItem then refills the batch
            // combo, since the cleared batch can drop out of the distinct batch list.
            int count = Tssh_yd.Clear(paraStr[SysInfo.BUSCOMPANYID], skyComboBox_PC.Text);
            AddValueItem();
            ShowMessage(string.Format("已清除 {0} 条异动。", count));
        }

        /// <summary>
        /// 把列表输出为文本文件(各列以制表符分隔)
        /// </summary>
        private void skyButton_Print_Click(object sender, EventArgs e)
        {
            // Works only when the grid is bound to a DataTable. Otherwise it returns before
            // showing the save dialog.
            DataTable dt = skyDataGridView_YD.DataSource as DataTable;
            if (dt == null || sfg.ShowDialog(this) != DialogResult.OK)
                return;
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            foreach (DataRow row in dt.Rows)
                text.AppendLine(string.Join("\t", Array.ConvertAll(row.ItemArray, Convert.ToString)));
            System.IO.File.WriteAllText(sfg.FileName, text.ToString());
            ShowMessage("已输出到 " + sfg.FileName);
        }
    }
}
