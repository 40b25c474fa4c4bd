/*
 * Adapts frmGeneratePackage for the 免抵退税 declaration. It adds a zero-declaration check box to the
 * operation group and an error list docked at the bottom of gbForm. The ZeroDeclaration override
 * reports the check box state, and each generation failure is passed to the base handling and then
 * added to the list.
 */
using System.ComponentModel;
using System.Windows.Forms;


using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.ValidateHandler;
using Sky.Tax.RunTime;

namespace Sky.Tax.Client.SJCL
{
    //免抵退税申报
    public class frmMDSB : frmGeneratePackage
    {
        /// <summary>
        /// Shown when the exempt sales amount for the period differs from the one in the exemption,
        /// credit and refund data. The user must reconcile the two or redeclare before exempt data
        /// can be declared.
        /// </summary>
        public const string INFO_MESSAGE_MS_MDT_XSE = "当期申报的免税当期免抵退税销售额和免抵退税中当期免抵退税销售额不一致，\r\n\r\n请核查免抵退税额销售额是否一致或重新申报免抵退数据后再进行免税数据申报！";

        private System.ComponentModel.IContainer components;
        private CheckBox checkBox_Zero;
        private ColumnHeader errorlevel;
        private ColumnHeader description;
        protected Sky.Tax.UIControls.ListView listView_error;

        private object ckxse_rmb;

        public frmMDSB()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkBox_Zero = new System.Windows.Forms.CheckBox();
            this.listView_error = new Sky.Tax.UIControls.ListView();
            this.errorlevel = new System.Windows.Forms.ColumnHeader();
            this.description = new System.Windows.Forms.ColumnHeader();
            // 
            // checkBox_Zero
            // 
            this.checkBox_Zero.Location = new System.Drawing.Point(510, 22);
            this.checkBox_Zero.Name = "checkBox_Zero";
            this.checkBox_Zero.Size = new System.Drawing.Size(90, 21);
            this.checkBox_Zero.Text = "零申报";
            // 
            // errorlevel
            // 
            this.errorlevel.Text = "级别";
            this.errorlevel.Width = 80;
            // 
            // description
            // 
            this.description.Text = "说明";
            this.description.Width = 500;
            // 
            // listView_error
            // 
            this.listView_error.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.errorlevel, this.description });
            this.listView_error.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listView_error.FullRowSelect = true;
            this.listView_error.Name = "listView_error";
            this.listView_error.Size = new System.Drawing.Size(640, 100);
            this.listView_error.View = System.Windows.Forms.View.Details;
            // 
            // frmMDSB
            // 
            this.skyGroupBox_Operation.Controls.Add(this.checkBox_Zero);
            this.gbForm.Controls.Add(this.listView_error);
            this.Name = "frmMDSB";
            this.Text = "免抵退税申报";
        }

        /// <summary>
        /// 勾选零申报时,没有数据也生成报文
        /// </summary>
        protected override bool ZeroDeclaration
        {
            // Read at the time the property is asked for, so toggling the box before generating
            // changes the result.
            get { return checkBox_Zero.Checked; }
        }

        /// <summary>
        /// 不能申报或申报失败的提示另列入错误列表
        /// </summary>
        protected override void OnGenerateFailed(string level, string description)
        {
            // Base handling runs first; after it, one list row with level and description is added
            // per call.
            base.OnGenerateFailed(level, description);
            listView_error.Items.Add(new ListViewItem(new string[] { level, description }));
        }

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static frmMDSB()
        {
            ElberexCopyRight.Startup();
        }
    }
}
