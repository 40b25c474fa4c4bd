using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Sky.Tax.SJSBHandler;
using Sky.Framework.Internet;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.RunTime.Factory;
using Sky.Tax.UIControls;
using Sky.Framework;

namespace Sky.Tax.Client.SJCL
{
    public class frmSBXZ : TaxModelForm
    {
        private string prefix = string.Empty;
        /// <summary>
        /// Holds the handler whose download events this form listens to.
        /// </summary>
        private TaxSBCS taxwssb;

        private IContainer components = null;

        private GroupBox skyGroupBox1;
        private RadioButton skyRadioButton_Old;
        private RadioButton skyRadioButton_New;
        private Button skyButton_Show;
        private Button skyButton_Down;
        private Button skyButton_Close;
        private FolderBrowserDialog folderBrowserDialog_Down;
        private System.Windows.Forms.GroupBox skyGroupBox_Operation;
        private System.Windows.Forms.Label Label_Message;
        private System.Windows.Forms.ProgressBar skyProgressBar_Schedule;
        private System.Windows.Forms.Label Label_Schedule;
        private System.Windows.Forms.GroupBox skyGroupBox_FileDetails;
        private Sky.Tax.UIControls.CheckedListBox checkedListBox_Browse;
        private System.Windows.Forms.CheckBox skyCheckBox_All;

        public frmSBXZ()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyGroupBox1 = new System.Windows.Forms.GroupBox();
            this.skyRadioButton_New = new System.Windows.Forms.RadioButton();
            this.skyRadioButton_Old = new System.Windows.Forms.RadioButton();
            this.skyGroupBox_FileDetails = new System.Windows.Forms.GroupBox();
            this.checkedListBox_Browse = new Sky.Tax.UIControls.CheckedListBox();
            this.skyCheckBox_All = new System.Windows.Forms.CheckBox();
            this.skyGroupBox_Operation = new System.Windows.Forms.GroupBox();
            this.Label_Schedule = new System.Windows.Forms.Label();
            this.skyProgressBar_Schedule = new System.Windows.Forms.ProgressBar();
            this.Label_Message = new System.Windows.Forms.Label();
            this.skyButton_Show = new System.Windows.Forms.Button();
            this.skyButton_Down = new System.Windows.Forms.Button();
            this.skyButton_Close = new System.Windows.Forms.Button();
            this.folderBrowserDialog_Down = new System.Windows.Forms.FolderBrowserDialog();
            this.skyGroupBox1.SuspendLayout();
            this.skyGroupBox_FileDetails.SuspendLayout();
            this.skyGroupBox_Operation.SuspendLayout();
            this.SuspendLayout();
            // 
            // skyRadioButton_New
            // 
            this.skyRadioButton_New.Checked = true;
            this.skyRadioButton_New.Location = new System.Drawing.Point(20, 20);
            this.skyRadioButton_New.Name = "skyRadioButton_New";
            this.skyRadioButton_New.Size = new System.Drawing.Size(140, 22);
            this.skyRadioButton_New.TabIndex = 0;
            this.skyRadioButton_New.Text = "新格式反馈文件";
            this.skyRadioButton_New.CheckedChanged += new System.EventHandler(this.skyRadioButton_CheckedChanged);
            // 
            // skyRadioButton_Old
            // 
            this.skyRadioButton_Old.Location = new System.Drawing.Point(180, 20);
            this.skyRadioButton_Old.Name = "skyRadioButton_Old";
            this.skyRadioButton_Old.Size = new System.Drawing.Size(140, 22);
            this.skyRadioButton_Old.TabIndex = 1;
            this.skyRadioButton_Old.Text = "旧格式反馈文件";
            this.skyRadioButton_Old.CheckedChanged += new System.EventHandler(this.skyRadioButton_CheckedChanged);
            // 
            // skyGroupBox1
            // 
            this.skyGroupBox1.Controls.Add(this.skyRadioButton_New);
            this.skyGroupBox1.Controls.Add(this.skyRadioButton_Old);
            this.skyGroupBox1.Location = new System.Drawing.Point(12, 8);
            this.skyGroupBox1.Name = "skyGroupBox1";
            this.skyGroupBox1.Size = new System.Drawing.Size(496, 52);
            this.skyGroupBox1.Text = "文件格式";
            // 
            // checkedListBox_Browse
            // 
            this.checkedListBox_Browse.CheckOnClick = true;
            this.checkedListBox_Browse.Location = new System.Drawing.Point(12, 20);
            this.checkedListBox_Browse.Name = "checkedListBox_Browse";
            this.checkedListBox_Browse.Size = new System.Drawing.Size(472, 150);
            this.checkedListBox_Browse.TabIndex = 0;
            // 
            // skyCheckBox_All
            // 
            this.skyCheckBox_All.Location = new System.Drawing.Point(12, 174);
            this.skyCheckBox_All.Name = "skyCheckBox_All";
            this.skyCheckBox_All.Size = new System.Drawing.Size(100, 22);
            this.skyCheckBox_All.TabIndex = 1;
            this.skyCheckBox_All.Text = "全选";
            this.skyCheckBox_All.CheckedChanged += new System.EventHandler(this.skyCheckBox_All_CheckedChanged);
            // 
            // skyGroupBox_FileDetails
            // 
            this.skyGroupBox_FileDetails.Controls.Add(this.checkedListBox_Browse);
            this.skyGroupBox_FileDetails.Controls.Add(this.skyCheckBox_All);
            this.skyGroupBox_FileDetails.Location = new System.Drawing.Point(12, 66);
            this.skyGroupBox_FileDetails.Name = "skyGroupBox_FileDetails";
            this.skyGroupBox_FileDetails.Size = new System.Drawing.Size(496, 202);
            this.skyGroupBox_FileDetails.Text = "服务器上的反馈文件";
            // 
            // Label_Schedule
            // 
            this.Label_Schedule.Location = new System.Drawing.Point(12, 26);
            this.Label_Schedule.Name = "Label_Schedule";
            this.Label_Schedule.Size = new System.Drawing.Size(60, 20);
            this.Label_Schedule.Text = "进度：";
            this.Label_Schedule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skyProgressBar_Schedule
            // 
            this.skyProgressBar_Schedule.Location = new System.Drawing.Point(76, 26);
            this.skyProgressBar_Schedule.Name = "skyProgressBar_Schedule";
            this.skyProgressBar_Schedule.Size = new System.Drawing.Size(404, 20);
            this.skyProgressBar_Schedule.Step = 1;
            // 
            // Label_Message
            // 
            this.Label_Message.Location = new System.Drawing.Point(12, 54);
            this.Label_Message.Name = "Label_Message";
            this.Label_Message.Size = new System.Drawing.Size(468, 36);
            // 
            // skyGroupBox_Operation
            // 
            this.skyGroupBox_Operation.Controls.Add(this.Label_Schedule);
            this.skyGroupBox_Operation.Controls.Add(this.skyProgressBar_Schedule);
            this.skyGroupBox_Operation.Controls.Add(this.Label_Message);
            this.skyGroupBox_Operation.Location = new System.Drawing.Point(12, 274);
            this.skyGroupBox_Operation.Name = "skyGroupBox_Operation";
            this.skyGroupBox_Operation.Size = new System.Drawing.Size(496, 100);
            this.skyGroupBox_Operation.Text = "下载";
            // 
            // skyButton_Show
            // 
            this.skyButton_Show.Location = new System.Drawing.Point(236, 384);
            this.skyButton_Show.Name = "skyButton_Show";
            this.skyButton_Show.Size = new System.Drawing.Size(80, 26);
            this.skyButton_Show.TabIndex = 2;
            this.skyButton_Show.Text = "查看";
            this.skyButton_Show.Click += new System.EventHandler(this.skyButton_Show_Click);
            // 
            // skyButton_Down
            // 
            this.skyButton_Down.Location = new System.Drawing.Point(332, 384);
            this.skyButton_Down.Name = "skyButton_Down";
            this.skyButton_Down.Size = new System.Drawing.Size(80, 26);
            this.skyButton_Down.TabIndex = 3;
            this.skyButton_Down.Text = "下载";
            this.skyButton_Down.Click += new System.EventHandler(this.skyButton_Down_Click);
            // 
            // skyButton_Close
            // 
            this.skyButton_Close.Location = new System.Drawing.Point(428, 384);
            this.skyButton_Close.Name = "skyButton_Close";
            this.skyButton_Close.Size = new System.Drawing.Size(80, 26);
            this.skyButton_Close.TabIndex = 4;
            this.skyButton_Close.Text = "关闭";
            this.skyButton_Close.Click += new System.EventHandler(this.skyButton_Close_Click);
            // 
            // folderBrowserDialog_Down
            // 
            this.folderBrowserDialog_Down.Description = "选择反馈文件的保存目录";
            // 
            // frmSBXZ
            // 
            this.ClientSize = new System.Drawing.Size(520, 422);
            this.Controls.Add(this.skyGroupBox1);
            this.Controls.Add(this.skyGroupBox_FileDetails);
            this.Controls.Add(this.skyGroupBox_Operation);
            this.Controls.Add(this.skyButton_Show);
            this.Controls.Add(this.skyButton_Down);
            this.Controls.Add(this.skyButton_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSBXZ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "反馈下载";
            this.Load += new System.EventHandler(this.frmSBXZ_Load);
            this.skyGroupBox1.ResumeLayout(false);
            this.skyGroupBox_FileDetails.ResumeLayout(false);
            this.skyGroupBox_Operation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 连接申报服务器
        /// </summary>
        private void frmSBXZ_Load(object sender, EventArgs e)
        {
            taxwssb = new TaxSBCS();
            taxwssb.DownloadSucceed += new InternetControlHandler(this.wssb_handle_WSSB_DownloadSucceed);
            taxwssb.DownloadFailed += new InternetControlHandler(this.wssb_handle_WSSB_Failed);
            taxwssb.RequestFailed += new InternetControlHandler(this.wssb_handle_WSSB_Failed);
            skyRadioButton_CheckedChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 换了文件格式,列出的文件作废
        /// </summary>
        private void skyRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            prefix = skyRadioButton_Old.Checked ? "old" : "new";
            checkedListBox_Browse.Items.Clear();
        }

        /// <summary>
        /// 列出服务器上所选格式的反馈文件
        /// </summary>
        private void skyButton_Show_Click(object sender, EventArgs e)
        {
            checkedListBox_Browse.Items.Clear();
            Label_Message.Text = string.Empty;
            foreach (string name in taxwssb.GetFileList(prefix))
            {
                checkedListBox_Browse.Items.Add(name, skyCheckBox_All.Checked);
            }
            if (checkedListBox_Browse.Items.Count > 0)
                Label_Message.Text = string.Format("服务器上共有 {0} 个反馈文件", checkedListBox_Browse.Items.Count);
            else if (Label_Message.Text.Length == 0)
                Label_Message.Text = "服务器上没有此格式的反馈文件";
        }

        private void skyCheckBox_All_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox_Browse.Items.Count; i++)
            {
                checkedListBox_Browse.SetItemChecked(i, skyCheckBox_All.Checked);
            }
        }

        /// <summary>
        /// 把选中的反馈文件下载到所选目录
        /// </summary>
        private void skyButton_Down_Click(object sender, EventArgs e)
        {
            if (checkedListBox_Browse.CheckedItems.Count == 0)
            {
                Label_Message.Text = "请先查看并选择要下载的反馈文件";
                return;
            }
            if (folderBrowserDialog_Down.ShowDialog(this) != DialogResult.OK)
                return;
            skyProgressBar_Schedule.Maximum = checkedListBox_Browse.CheckedItems.Count;
            skyProgressBar_Schedule.Value = 0;
            Cursor = Cursors.WaitCursor;
            try
            {
                foreach (string name in checkedListBox_Browse.CheckedItems)
                {
                    taxwssb.Download(prefix, name, folderBrowserDialog_Down.SelectedPath);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void skyButton_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 申报文件下载成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wssb_handle_WSSB_DownloadSucceed(object sender, InternetControlEventArgs e)
        {
            skyProgressBar_Schedule.PerformStep();
            Label_Message.Text = string.Format("已下载 {0}/{1} 个反馈文件到 {2}", skyProgressBar_Schedule.Value, skyProgressBar_Schedule.Maximum, Path.GetDirectoryName(e.FileName));
            Refresh();
            e.Handled = true;
        }

        /// <summary>
        /// 下载失败或连不上申报服务器
        /// </summary>
        private void wssb_handle_WSSB_Failed(object sender, InternetControlEventArgs e)
        {
            skyProgressBar_Schedule.PerformStep();
            Label_Message.Text = (e.Result == EnumResult.CONNECTION_FAILED ? "无法连接申报服务器：" : "下载失败：") + e.Message;
            e.Handled = true;
        }
    }
}
