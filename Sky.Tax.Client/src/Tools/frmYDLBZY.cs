/*
 * Moves the change records in tssh_yd from one filing month and batch to a target batch under the
 * current filing month. Load creates the helper and parameter store, keeps the company id in
 * paraStr, and lists the months that have records. Choosing a month lists its batches, and
 * choosing a batch binds Tssh_yd.GetByPc to the grid. Move passes the source month and batch, the
 * current month and the target batch to Tssh_yd.Move, then reruns Load to refresh the lists.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Config;
using Sky.Tax.Client.SJCL;
using Sky.Tax.SBSJSH;

namespace Sky.Tax.Client.Tools
{
    //逾期利润总表
    public class frmYDLBZY : TaxForm
    {
        #region 设计控件
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox skyGroupBox_Paras;
        private System.Windows.Forms.Label Label_SBNY;
        private System.Windows.Forms.Label Label_PC;
        private System.Windows.Forms.ComboBox skyComboBox_PC;
        private System.Windows.Forms.Label Label_NY;
        private Sky.Tax.UIControls.DataGridView skyDataGridView_YD;
        private System.Windows.Forms.Label Label_msg;
        private System.Windows.Forms.Button skyButton_Move;
        private System.Windows.Forms.Label label2;
        protected Sky.Tax.UIControls.MyTextBox txt_Target_PC;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox skyComboBox_SBNY;
        #endregion

        //fromat
        protected string SQL_FORMAT_ALL_PC = "SELECT MAX(batch_no) from {0} where delstatus = 0 and {1} {2} ";
        /// <summary>
        /// Keeps a row when batch_no &lt;= dq+1 &lt;= {1}. For example, with dq=3, batch_no=2 and
        /// {1}=5, the value 4 lies in [2,5], so the row is kept.
        /// </summary>
        private string SQL_FORAMT_WHERE_YD = "operate_type = '" + KSTOPWEB.stopenum.yd + "' and nsrsbh='{0}' and (dq+1) between  batch_no and {1}";
        /// <summary>
        /// Same range rule as above, but matched on mark_code instead of nsrsbh.
        /// </summary>
        private string SQL_FORAMT_WHERE_YD_WM = "operate_type = '" + KSTOPWEB.stopenum.yd + "' and mark_code='{0}' and (dq+1) between  batch_no and {1}";
        /// <summary>
        /// Same range rule, also limited to rows that are not deleted.
        /// </summary>
        private string WHERE = "delstatus=0 and mark_code = '{0}' and (dq+1) between  batch_no and {1}";
        private SqlHelper SqlHelper;
        private ParameterString paraStr;

        //版本类型
        private VersionType versionType;

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static frmYDLBZY()
        {
            ElberexCopyRight.Startup();
        }

        public frmYDLBZY()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyGroupBox_Paras = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.skyComboBox_SBNY = new System.Windows.Forms.ComboBox();
            this.Label_PC = new System.Windows.Forms.Label();
            this.skyComboBox_PC = new System.Windows.Forms.ComboBox();
            this.Label_SBNY = new System.Windows.Forms.Label();
            this.Label_NY = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_Target_PC = new Sky.Tax.UIControls.MyTextBox();
            this.skyButton_Move = new System.Windows.Forms.Button();
            this.skyDataGridView_YD = new Sky.Tax.UIControls.DataGridView();
            this.Label_msg = new System.Windows.Forms.Label();
            this.skyGroupBox_Paras.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skyDataGridView_YD)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 21);
            this.label1.Text = "申报年月：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skyComboBox_SBNY
            // 
            this.skyComboBox_SBNY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.skyComboBox_SBNY.Location = new System.Drawing.Point(80, 22);
            this.skyComboBox_SBNY.Name = "skyComboBox_SBNY";
            this.skyComboBox_SBNY.Size = new System.Drawing.Size(90, 20);
            this.skyComboBox_SBNY.TabIndex = 0;
            this.skyComboBox_SBNY.SelectedIndexChanged += new System.EventHandler(this.skyComboBox_SBNY_SelectedIndexChanged);
            // 
            // Label_PC
            // 
            this.Label_PC.Location = new System.Drawing.Point(176, 22);
            this.Label_PC.Name = "Label_PC";
            this.Label_PC.Size = new System.Drawing.Size(50, 21);
            this.Label_PC.Text = "批次：";
            this.Label_PC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skyComboBox_PC
            // 
            this.skyComboBox_PC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.skyComboBox_PC.Location = new System.Drawing.Point(228, 22);
            this.skyComboBox_PC.Name = "skyComboBox_PC";
            this.skyComboBox_PC.Size = new System.Drawing.Size(90, 20);
            this.skyComboBox_PC.TabIndex = 1;
            this.skyComboBox_PC.SelectedIndexChanged += new System.EventHandler(this.skyComboBox_PC_SelectedIndexChanged);
            // 
            // Label_SBNY
            // 
            this.Label_SBNY.Location = new System.Drawing.Point(330, 22);
            this.Label_SBNY.Name = "Label_SBNY";
            this.Label_SBNY.Size = new System.Drawing.Size(70, 21);
            this.Label_SBNY.Text = "转至年月：";
            this.Label_SBNY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_NY
            // 
            this.Label_NY.Location = new System.Drawing.Point(402, 22);
            this.Label_NY.Name = "Label_NY";
            this.Label_NY.Size = new System.Drawing.Size(60, 21);
            this.Label_NY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(462, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 21);
            this.label2.Text = "目标批次：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Target_PC
            // 
            this.txt_Target_PC.Location = new System.Drawing.Point(534, 22);
            this.txt_Target_PC.Name = "txt_Target_PC";
            this.txt_Target_PC.Size = new System.Drawing.Size(80, 21);
            this.txt_Target_PC.TabIndex = 2;
            // 
            // skyButton_Move
            // 
            this.skyButton_Move.Location = new System.Drawing.Point(624, 19);
            this.skyButton_Move.Name = "skyButton_Move";
            this.skyButton_Move.Size = new System.Drawing.Size(80, 26);
            this.skyButton_Move.TabIndex = 3;
            this.skyButton_Move.Text = "转移";
            this.skyButton_Move.Click += new System.EventHandler(this.skyButton_Move_Click);
            // 
            // skyGroupBox_Paras
            // 
            this.skyGroupBox_Paras.Controls.Add(this.label1);
            this.skyGroupBox_Paras.Controls.Add(this.skyComboBox_SBNY);
            this.skyGroupBox_Paras.Controls.Add(this.Label_PC);
            this.skyGroupBox_Paras.Controls.Add(this.skyComboBox_PC);
            this.skyGroupBox_Paras.Controls.Add(this.Label_SBNY);
            this.skyGroupBox_Paras.Controls.Add(this.Label_NY);
            this.skyGroupBox_Paras.Controls.Add(this.label2);
            this.skyGroupBox_Paras.Controls.Add(this.txt_Target_PC);
            this.skyGroupBox_Paras.Controls.Add(this.skyButton_Move);
            this.skyGroupBox_Paras.Dock = System.Windows.Forms.DockStyle.Top;
            this.skyGroupBox_Paras.Name = "skyGroupBox_Paras";
            this.skyGroupBox_Paras.Size = new System.Drawing.Size(760, 56);
            this.skyGroupBox_Paras.Text = "异动列表转移";
            // 
            // skyDataGridView_YD
            // 
            this.skyDataGridView_YD.AllowUserToAddRows = false;
            this.skyDataGridView_YD.AllowUserToDeleteRows = false;
            this.skyDataGridView_YD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skyDataGridView_YD.Name = "skyDataGridView_YD";
            this.skyDataGridView_YD.ReadOnly = true;
            this.skyDataGridView_YD.TabIndex = 4;
            // 
            // Label_msg
            // 
            this.Label_msg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Label_msg.Name = "Label_msg";
            this.Label_msg.Size = new System.Drawing.Size(760, 22);
            this.Label_msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.skyDataGridView_YD);
            this.Controls.Add(this.Label_msg);
            this.Controls.Add(this.skyGroupBox_Paras);
            this.Name = "frmYDLBZY";
            this.Text = "异动列表转移";
            this.Load += new System.EventHandler(this.frmYDLBZY_Load);
            this.skyGroupBox_Paras.ResumeLayout(false);
            this.skyGroupBox_Paras.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skyDataGridView_YD)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 转至当前申报年月;列出企业有异动的各申报年月
        /// </summary>
        private void frmYDLBZY_Load(object sender, System.EventArgs e)
        {
            // Created in Load rather than the constructor; FillValues and the selection handlers
            // depend on it.
            SqlHelper = new SqlHelper();
            paraStr = new ParameterString();
            // Every query below reads the company id back from paraStr under SysInfo.BUSCOMPANYID.
            paraStr.AppendOrUpdate(SysInfo.BUSCOMPANYID, this.GetBussinessValue);
            versionType = TaxRunning.Global.AppVersionType;
            // Label_NY is the month the records move to.
            Label_NY.Text = TaxRunning.Global.UserSetting.SBNY;
            // Selecting the first month cascades to the batch list and then the grid.
            FillValues(skyComboBox_SBNY, "select distinct sbny from tssh_yd where delstatus = 0 and hgqydm = @hgqydm order by sbny", SqlHelper.Parameter("@hgqydm", paraStr[SysInfo.BUSCOMPANYID]));
        }

        /// <summary>
        /// 下拉项为查询结果第一列的值,选中第一项;没有时清空列表
        /// </summary>
        private void FillValues(ComboBox combo, string sql, params System.Data.Common.DbParameter[] ps)
        {
            combo.Items.Clear();
            foreach (System.Data.DataRow row in SqlHelper.ExecuteDatatable(sql, ps).Rows)
                combo.Items.Add(System.Convert.ToString(row[0]));
            // Selecting the first item fires the combo's SelectedIndexChanged and so fills the
            // next level.
            if (combo.Items.Count > 0)
                combo.SelectedIndex = 0;
            else
            {
                // With no items no selection event fires, so the text and grid are cleared here.
                combo.Text = "";
                skyDataGridView_YD.DataSource = null;
            }
        }

        private void skyComboBox_SBNY_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            FillValues(skyComboBox_PC, "select distinct pc from tssh_yd where delstatus = 0 and hgqydm = @hgqydm and sbny = @sbny order by pc",
                SqlHelper.Parameter("@hgqydm", paraStr[SysInfo.BUSCOMPANYID]), SqlHelper.Parameter("@sbny", skyComboBox_SBNY.Text));
        }

        private void skyComboBox_PC_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The rowid column is hidden but stays in the bound data.
            skyDataGridView_YD.DataSource = Tssh_yd.GetByPc(paraStr[SysInfo.BUSCOMPANYID], skyComboBox_SBNY.Text, skyComboBox_PC.Text);
            skyDataGridView_YD.Columns["rowid"].Visible = false;
            Label_msg.Text = string.Format("{0} 批次 {1} 共有 {2} 条异动", skyComboBox_SBNY.Text, skyComboBox_PC.Text, skyDataGridView_YD.Rows.Count);
        }

        /// <summary>
        /// 把所列的异动转到当前申报年月的目标批次
        /// </summary>
        private void skyButton_Move_Click(object sender, System.EventArgs e)
        {
            string target = txt_Target_PC.Text.Trim();
            // An empty batch means there is nothing listed to move.
            if (skyComboBox_PC.Text.Length == 0)
            {
                Label_msg.Text = "没有可转移的异动。";
                return;
            }
            // Rejects an empty target or a move onto itself. With source month 202401, batch 1 and
            // current month 202401, target "1" is rejected; with current month 202402, target "1"
            // is allowed.
            if (target.Length == 0 || (target == skyComboBox_PC.Text && Label_NY.Text == skyComboBox_SBNY.Text))
            {
                Label_msg.Text = "请输入与所列批次不同的目标批次。";
                txt_Target_PC.Focus();
                return;
            }
            int count = Tssh_yd.Move(paraStr[SysInfo.BUSCOMPANYID], skyComboBox_SBNY.Text, skyComboBox_PC.Text, Label_NY.Text, target);
            // Load refills the combos, and their handlers rewrite Label_msg, so the result message
            // is set after it.
            frmYDLBZY_Load(sender, e);
            Label_msg.Text = string.Format("已把 {0} 条异动转至 {1} 批次 {2}。", count, Label_NY.Text, target);
        }
    }
}
