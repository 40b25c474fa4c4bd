using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;

using ICSharpCode.SharpZipLib.Zip;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Framework;
using Sky.Tax.RunTime;
using Sky.Tax.SBSJSH;
using Sky.Tax.RunTime.Factory;
using Sky.Tax.SJSBHandler;
using System;
using System.Data;
using System.IO;

namespace Sky.Tax.Client.SJCL
{
    /// <summary>
    /// 生成申报数据包(电子申报前供检查使用)
    /// </summary>
    public class frmGeneratePackage : FrmSJCLBase
    {
        /// <summary>
        /// Windows message number for WM_COPYDATA, used to pass data between processes.
        /// </summary>
        private const int WM_COPYDATA = 0x4A;

        private const string TEXT_MSG_PROCESSING = "正在生成申报数据,请稍候...";
        private const string TEXT_MSG_UPLOAD = "正在上传申报数据,请稍候...";
        private const string TEXT_MSG_NONE = "暂无可申报数据";
        /// <summary>
        /// Empty text, used to clear the message label.
        /// </summary>
        private const string TEXT_MSG_EMPTY = "";
        private const string TEXT_MSG_FAILE = "申报失败";

        /// <summary>
        /// Format strings with one slot, {0}, for the file name of the generated package.
        /// </summary>
        protected const string TEXT_FORMAT_SUCCESS_LOACL = "生成申报文件，文件：{0}。";
        protected const string TEXT_FORMAT_SUCCESS_NETWORK = "网上申报成功，文件：{0}。";

        /// <summary>
        /// Shown when the sales amount in this period's declaration differs from the tax-exempt
        /// declaration amount.
        /// </summary>
        public const string INFO_MESSAGE_MDT_MS_XSE = "本期申报的免抵退当期免抵退税销售额和免税中当期免抵退销售税额不一致，\r\n\r\n请核查免抵退税销售额是否一致或重新申报免税后再进行免抵退数据申报！";
        /// <summary>
        /// Slot {0} takes the VAT return amount and slot {1} takes the formal declaration amount.
        /// </summary>
        public const string INFO_MESSAGE_BDDKJXSE = "增值税纳税申报表项的[不得抵扣进项税额]（{0}）应与当期免抵退正式申报的相关金额（{1}）不一致。请检查。";

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblCurrentPc;
        private System.Windows.Forms.Label lblCurrentSbny;
        private Sky.Tax.UIControls.MyTextBox txtCurrentSbny;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbCondition;
        private System.Windows.Forms.Label lbl_msg;
        private System.Windows.Forms.Panel pnlSplit0;
        protected System.Windows.Forms.CheckBox skyCheckBox_define;
        protected System.Windows.Forms.CheckBox checkBox_old;
        protected System.Windows.Forms.Button btnOk;
        protected System.Windows.Forms.CheckBox skyCheckBox_netWork;
        protected System.Windows.Forms.GroupBox skyGroupBox_Operation;
        protected Sky.Tax.UIControls.ListView lstTableNames;

        /// <summary>
        /// 本实体是否显示网上申报
        /// </summary>
        /// <remarks>
        /// <para>默认不显示</para>
        /// </remarks>
        public bool NetCheckButtonVisible { get; set; }

        private System.Windows.Forms.ComboBox combCurrentPc;
        protected System.Windows.Forms.GroupBox gbForm;

        #region 属性
        /// <summary>
        /// 用户选择的数据内容
        /// </summary>
        public IDictionary<string, CategoryValue> TsdzList { get; set; }

        //报表类型
        private IDictionary<string, CategoryValue> tsdzList = null;
        #endregion

        //处理申报表格式的类
        private Package formHandler;
        //在申报的设置中的对象申明
        private SBSJZC zc_object;
        //系统配置中的通用条件对象
        private ParameterString paraStr;

        //默认补录不设置补录标识的申报表格式的表名
        private string SQL_FORAMT_WHERE_YD = string.Empty;
        //默认要移动的表格式的内容
        private List<string> YddmList = new List<string>();
        //移动表格式的内容
        private string YddmStr = string.Empty;

        #region 属性
        //申报月份
        private string SB_TIME = string.Empty;
        //申报批次
        private string currentPC = string.Empty;

        /// <summary>
        /// 用户选择的数据内容
        /// </summary>
        private string Where
        {
            // Reads the condition stored in the list's Tag; it gives null when Tag is unset or is
            // not a string.
            get
            {
                return this.lstTableNames.Tag as string;
            }
        }

        /// <summary>
        /// 当前批次
        /// </summary>
        private string CurrentPC
        {
            get
            {
                return this.currentPC;
            }
            set
            {
                this.currentPC = value;
            }
        }

        /// <summary>
        /// 提示消息
        /// </summary>
        protected string Message
        {
            // Writes straight to the label, so Message always matches what is on screen.
            set
            {
                this.lbl_msg.Text = value;
            }
            get
            {
                return this.lbl_msg.Text;
            }
        }
        #endregion

        public frmGeneratePackage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.gbCondition = new System.Windows.Forms.GroupBox();
            this.lblCurrentSbny = new System.Windows.Forms.Label();
            this.txtCurrentSbny = new Sky.Tax.UIControls.MyTextBox();
            this.lblCurrentPc = new System.Windows.Forms.Label();
            this.combCurrentPc = new System.Windows.Forms.ComboBox();
            this.gbForm = new System.Windows.Forms.GroupBox();
            this.lstTableNames = new Sky.Tax.UIControls.ListView();
            this.pnlSplit0 = new System.Windows.Forms.Panel();
            this.skyGroupBox_Operation = new System.Windows.Forms.GroupBox();
            this.skyCheckBox_define = new System.Windows.Forms.CheckBox();
            this.checkBox_old = new System.Windows.Forms.CheckBox();
            this.skyCheckBox_netWork = new System.Windows.Forms.CheckBox();
            this.lbl_msg = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbCondition.SuspendLayout();
            this.gbForm.SuspendLayout();
            this.skyGroupBox_Operation.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCurrentSbny
            // 
            this.lblCurrentSbny.Location = new System.Drawing.Point(16, 24);
            this.lblCurrentSbny.Name = "lblCurrentSbny";
            this.lblCurrentSbny.Size = new System.Drawing.Size(80, 21);
            this.lblCurrentSbny.Text = "申报年月：";
            this.lblCurrentSbny.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCurrentSbny
            // 
            this.txtCurrentSbny.Location = new System.Drawing.Point(100, 24);
            this.txtCurrentSbny.MaxLength = 6;
            this.txtCurrentSbny.Name = "txtCurrentSbny";
            this.txtCurrentSbny.Size = new System.Drawing.Size(100, 21);
            this.txtCurrentSbny.TabIndex = 0;
            this.txtCurrentSbny.Leave += new System.EventHandler(this.txtCurrentSbny_Leave);
            // 
            // lblCurrentPc
            // 
            this.lblCurrentPc.Location = new System.Drawing.Point(220, 24);
            this.lblCurrentPc.Name = "lblCurrentPc";
            this.lblCurrentPc.Size = new System.Drawing.Size(80, 21);
            this.lblCurrentPc.Text = "申报批次：";
            this.lblCurrentPc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // combCurrentPc
            // 
            this.combCurrentPc.Location = new System.Drawing.Point(304, 24);
            this.combCurrentPc.Name = "combCurrentPc";
            this.combCurrentPc.Size = new System.Drawing.Size(100, 21);
            this.combCurrentPc.TabIndex = 1;
            this.combCurrentPc.TextChanged += new System.EventHandler(this.combCurrentPc_TextChanged);
            // 
            // gbCondition
            // 
            this.gbCondition.Controls.Add(this.lblCurrentSbny);
            this.gbCondition.Controls.Add(this.txtCurrentSbny);
            this.gbCondition.Controls.Add(this.lblCurrentPc);
            this.gbCondition.Controls.Add(this.combCurrentPc);
            this.gbCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbCondition.Name = "gbCondition";
            this.gbCondition.Size = new System.Drawing.Size(640, 60);
            this.gbCondition.Text = "申报条件";
            // 
            // lstTableNames
            // 
            this.lstTableNames.Columns.Add("申报表", 240);
            this.lstTableNames.Columns.Add("表名", 150);
            this.lstTableNames.Columns.Add("条数", 80);
            this.lstTableNames.Columns.Add("影像资料条数", 100);
            this.lstTableNames.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstTableNames.FullRowSelect = true;
            this.lstTableNames.Name = "lstTableNames";
            this.lstTableNames.View = System.Windows.Forms.View.Details;
            // 
            // gbForm
            // 
            this.gbForm.Controls.Add(this.lstTableNames);
            this.gbForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbForm.Name = "gbForm";
            this.gbForm.Text = "待申报数据";
            // 
            // pnlSplit0
            // 
            this.pnlSplit0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSplit0.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSplit0.Name = "pnlSplit0";
            this.pnlSplit0.Size = new System.Drawing.Size(640, 2);
            // 
            // skyCheckBox_define
            // 
            this.skyCheckBox_define.Location = new System.Drawing.Point(16, 22);
            this.skyCheckBox_define.Name = "skyCheckBox_define";
            this.skyCheckBox_define.Size = new System.Drawing.Size(110, 21);
            this.skyCheckBox_define.Text = "自定义申报表";
            this.skyCheckBox_define.CheckedChanged += new System.EventHandler(this.skyCheckBox_define_CheckedChanged);
            // 
            // checkBox_old
            // 
            this.checkBox_old.Location = new System.Drawing.Point(130, 22);
            this.checkBox_old.Name = "checkBox_old";
            this.checkBox_old.Size = new System.Drawing.Size(90, 21);
            this.checkBox_old.Text = "旧格式";
            // 
            // skyCheckBox_netWork
            // 
            this.skyCheckBox_netWork.Location = new System.Drawing.Point(224, 22);
            this.skyCheckBox_netWork.Name = "skyCheckBox_netWork";
            this.skyCheckBox_netWork.Size = new System.Drawing.Size(90, 21);
            this.skyCheckBox_netWork.Text = "网上申报";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(340, 20);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "生成";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(425, 20);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "关闭";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lbl_msg
            // 
            this.lbl_msg.ForeColor = System.Drawing.Color.Blue;
            this.lbl_msg.Location = new System.Drawing.Point(16, 52);
            this.lbl_msg.Name = "lbl_msg";
            this.lbl_msg.Size = new System.Drawing.Size(600, 40);
            // 
            // skyGroupBox_Operation
            // 
            this.skyGroupBox_Operation.Controls.Add(this.skyCheckBox_define);
            this.skyGroupBox_Operation.Controls.Add(this.checkBox_old);
            this.skyGroupBox_Operation.Controls.Add(this.skyCheckBox_netWork);
            this.skyGroupBox_Operation.Controls.Add(this.btnOk);
            this.skyGroupBox_Operation.Controls.Add(this.btnCancel);
            this.skyGroupBox_Operation.Controls.Add(this.lbl_msg);
            this.skyGroupBox_Operation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skyGroupBox_Operation.Name = "skyGroupBox_Operation";
            this.skyGroupBox_Operation.Size = new System.Drawing.Size(640, 100);
            this.skyGroupBox_Operation.Text = "操作";
            // 
            // frmGeneratePackage
            // 
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.gbForm);
            this.Controls.Add(this.pnlSplit0);
            this.Controls.Add(this.skyGroupBox_Operation);
            this.Controls.Add(this.gbCondition);
            this.Name = "frmGeneratePackage";
            this.Text = "生成申报数据";
            this.gbCondition.ResumeLayout(false);
            this.gbCondition.PerformLayout();
            this.gbForm.ResumeLayout(false);
            this.skyGroupBox_Operation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 当前申报年月及其未申报的批次
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            skyCheckBox_netWork.Visible = NetCheckButtonVisible;
            txtCurrentSbny.Text = CurrentSBNY;
            LoadPC();
        }

        /// <summary>
        /// 统计申报年月各表的未申报数据,列出有数据的批次
        /// </summary>
        private void LoadPC()
        {
            SB_TIME = txtCurrentSbny.Text.Trim();
            LoadStatis(SB_TIME);
            FillPC(combCurrentPc, Tables_WZSSB);
            if (combCurrentPc.Items.Count > 0)
                combCurrentPc.SelectedIndex = 0;
            else
                combCurrentPc.Text = string.Empty;
            combCurrentPc_TextChanged(combCurrentPc, EventArgs.Empty);
        }

        private void txtCurrentSbny_Leave(object sender, EventArgs e)
        {
            if (txtCurrentSbny.Text.Trim() != SB_TIME)
                LoadPC();
        }

        /// <summary>
        /// 列出批次中有未申报数据的表(及其影像资料条数)
        /// </summary>
        private void combCurrentPc_TextChanged(object sender, EventArgs e)
        {
            CurrentPC = combCurrentPc.Text.Trim();
            lstTableNames.Items.Clear();
            foreach (DataRow row in Tables_WZSSB.Rows)
            {
                if (Convert.ToString(row["pc"]) != CurrentPC || Convert.ToInt32(row["count"]) == 0)
                    continue;
                ListViewItem item = new ListViewItem(Convert.ToString(row["tablealias"]));
                item.SubItems.Add(Convert.ToString(row["tablename"]));
                item.SubItems.Add(Convert.ToString(row["count"]));
                item.SubItems.Add(Tables_WZSSB.Columns.Contains("yxcount") ? Convert.ToString(row["yxcount"]) : string.Empty);
                item.Tag = Convert.ToString(row["tablename"]);
                item.Checked = true;
                lstTableNames.Items.Add(item);
            }
            Message = lstTableNames.Items.Count == 0 ? TEXT_MSG_NONE : TEXT_MSG_EMPTY;
            OnAfterPCChanged(SB_TIME, CurrentPC);
        }

        /// <summary>
        /// 自定义时由用户勾选要申报的表,否则申报所列的全部表
        /// </summary>
        private void skyCheckBox_define_CheckedChanged(object sender, EventArgs e)
        {
            lstTableNames.CheckBoxes = skyCheckBox_define.Checked;
            foreach (ListViewItem item in lstTableNames.Items)
                item.Checked = true;
        }

        /// <summary>
        /// 是否零申报:没有数据时也生成报文(含报文的全部表);基类不零申报
        /// </summary>
        protected virtual bool ZeroDeclaration
        {
            get { return false; }
        }

        /// <summary>
        /// 不能申报或申报失败时的提示;level 为提示或错误
        /// </summary>
        protected virtual void OnGenerateFailed(string level, string description)
        {
            Message = description;
        }

        /// <summary>
        /// 生成所选批次与表的申报数据包:先验证 USB KEY 口令,由 Package 生成、签名、打包并标为已申报
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            List<string> tables = new List<string>();
            foreach (ListViewItem item in lstTableNames.Items)
            {
                if (!lstTableNames.CheckBoxes || item.Checked)
                    tables.Add((string)item.Tag);
            }
            if (CurrentPC.Length == 0 || (tables.Count == 0 && !ZeroDeclaration))
            {
                OnGenerateFailed("提示", TEXT_MSG_NONE);
                return;
            }
            if (tables.Count == 0)
                tables.AddRange(TableArray.Keys);
            lstTableNames.Tag = string.Join(",", tables.ToArray());
            string ukeyPwd;
            using (frmSetUKeyPwd pwd = new frmSetUKeyPwd())
            {
                if (pwd.ShowDialog(this) != DialogResult.OK)
                    return;
                ukeyPwd = pwd.UKEYPWD;
            }
            Message = TEXT_MSG_PROCESSING;
            formHandler = new Package(PermCL);
            formHandler.NSRSBH = CurrentHGQYDM;
            formHandler.UKEYPWD = ukeyPwd;
            string zipFile;
            try
            {
                zipFile = formHandler.Generate(SB_TIME, CurrentPC, Where.Split(','));
            }
            catch (Exception ex)
            {
                OnGenerateFailed("错误", TEXT_MSG_FAILE + "：" + ex.Message);
                return;
            }
            if (zipFile == null)
            {
                OnGenerateFailed("错误", TEXT_MSG_FAILE);
                return;
            }
            LoadPC();
            if (skyCheckBox_netWork.Checked)
            {
                Message = TEXT_MSG_UPLOAD;
                fileUpload();
            }
            Message = string.Format(skyCheckBox_netWork.Checked ? TEXT_FORMAT_SUCCESS_NETWORK : TEXT_FORMAT_SUCCESS_LOACL, Path.GetFullPath(zipFile));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Hook for subclasses, called with the declaration month and batch; the base does nothing.
        /// </summary>
        protected virtual void OnAfterPCChanged(string sbny, string pc)
        {
        }

        /// <summary>
        /// The body does nothing, so calling it uploads nothing.
        /// </summary>
        private void fileUpload()
        {

        }
    }
}
