/*
 * Lists declaration package files and uploads them one by one through a TaxSBCS handler, showing
 * each file's state in the list and the overall progress in the bar. Load creates the handler,
 * subscribes to its success and failure events, and lists the packages the handler reports; Browse
 * adds more files. Each list row is keyed by the file's full path, which is how the event handlers
 * find the row for e.FileName. Every success or failure event advances the progress bar by one
 * step.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Framework.Internet;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SJSBHandler;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCL
{
    /// <summary>
    /// 申报上传
    /// </summary>
    public class frmSBSC : TaxModelForm
    {
        #region 变量
        /// <summary>
        /// Upload handler used by this form.
        /// </summary>
        private TaxSBCS taxwssb;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.OpenFileDialog openFileDialog_BrowseFile;
        private System.Windows.Forms.Button skyButton_Close;
        private System.Windows.Forms.Button skyButton_Browse;
        private System.Windows.Forms.Button skyButton_Send;
        private System.Windows.Forms.GroupBox skyGroupBox_Operation;
        private System.Windows.Forms.GroupBox skyGroupBox_FileDetails;
        private Sky.Tax.UIControls.ListView skyListView_FileNames;
        /// <summary>
        /// Shows the progress of the upload.
        /// </summary>
        private System.Windows.Forms.ProgressBar skyProgressBar_Schedule;
        private System.Windows.Forms.Label Label_Schedule;
        private System.Windows.Forms.Label Label_Msg;
        #endregion

        public frmSBSC()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openFileDialog_BrowseFile = new System.Windows.Forms.OpenFileDialog();
            this.skyGroupBox_FileDetails = new System.Windows.Forms.GroupBox();
            this.skyListView_FileNames = new Sky.Tax.UIControls.ListView();
            this.skyGroupBox_Operation = new System.Windows.Forms.GroupBox();
            this.Label_Schedule = new System.Windows.Forms.Label();
            this.skyProgressBar_Schedule = new System.Windows.Forms.ProgressBar();
            this.Label_Msg = new System.Windows.Forms.Label();
            this.skyButton_Browse = new System.Windows.Forms.Button();
            this.skyButton_Send = new System.Windows.Forms.Button();
            this.skyButton_Close = new System.Windows.Forms.Button();
            this.skyGroupBox_FileDetails.SuspendLayout();
            this.skyGroupBox_Operation.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog_BrowseFile
            // 
            this.openFileDialog_BrowseFile.Filter = "申报文件(*.zip)|*.zip|所有文件(*.*)|*.*";
            this.openFileDialog_BrowseFile.Multiselect = true;
            this.openFileDialog_BrowseFile.Title = "选择申报文件";
            // 
            // skyListView_FileNames
            // 
            this.skyListView_FileNames.Columns.Add("文件名", 300);
            this.skyListView_FileNames.Columns.Add("状态", 150);
            this.skyListView_FileNames.FullRowSelect = true;
            this.skyListView_FileNames.Location = new System.Drawing.Point(12, 20);
            this.skyListView_FileNames.Name = "skyListView_FileNames";
            this.skyListView_FileNames.Size = new System.Drawing.Size(472, 188);
            this.skyListView_FileNames.View = System.Windows.Forms.View.Details;
            // 
            // skyGroupBox_FileDetails
            // 
            this.skyGroupBox_FileDetails.Controls.Add(this.skyListView_FileNames);
            this.skyGroupBox_FileDetails.Location = new System.Drawing.Point(12, 8);
            this.skyGroupBox_FileDetails.Name = "skyGroupBox_FileDetails";
            this.skyGroupBox_FileDetails.Size = new System.Drawing.Size(496, 220);
            this.skyGroupBox_FileDetails.Text = "申报文件";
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
            // Label_Msg
            // 
            this.Label_Msg.Location = new System.Drawing.Point(12, 54);
            this.Label_Msg.Name = "Label_Msg";
            this.Label_Msg.Size = new System.Drawing.Size(468, 36);
            // 
            // skyGroupBox_Operation
            // 
            this.skyGroupBox_Operation.Controls.Add(this.Label_Schedule);
            this.skyGroupBox_Operation.Controls.Add(this.skyProgressBar_Schedule);
            this.skyGroupBox_Operation.Controls.Add(this.Label_Msg);
            this.skyGroupBox_Operation.Location = new System.Drawing.Point(12, 234);
            this.skyGroupBox_Operation.Name = "skyGroupBox_Operation";
            this.skyGroupBox_Operation.Size = new System.Drawing.Size(496, 100);
            this.skyGroupBox_Operation.Text = "上传";
            // 
            // skyButton_Browse
            // 
            this.skyButton_Browse.Location = new System.Drawing.Point(236, 344);
            this.skyButton_Browse.Name = "skyButton_Browse";
            this.skyButton_Browse.Size = new System.Drawing.Size(80, 26);
            this.skyButton_Browse.TabIndex = 0;
            this.skyButton_Browse.Text = "浏览...";
            this.skyButton_Browse.Click += new System.EventHandler(this.skyButton_Browse_Click);
            // 
            // skyButton_Send
            // 
            this.skyButton_Send.Location = new System.Drawing.Point(332, 344);
            this.skyButton_Send.Name = "skyButton_Send";
            this.skyButton_Send.Size = new System.Drawing.Size(80, 26);
            this.skyButton_Send.TabIndex = 1;
            this.skyButton_Send.Text = "上传";
            this.skyButton_Send.Click += new System.EventHandler(this.skyButton_Send_Click);
            // 
            // skyButton_Close
            // 
            this.skyButton_Close.Location = new System.Drawing.Point(428, 344);
            this.skyButton_Close.Name = "skyButton_Close";
            this.skyButton_Close.Size = new System.Drawing.Size(80, 26);
            this.skyButton_Close.TabIndex = 2;
            this.skyButton_Close.Text = "关闭";
            this.skyButton_Close.Click += new System.EventHandler(this.skyButton_Close_Click);
            // 
            // frmSBSC
            // 
            this.ClientSize = new System.Drawing.Size(520, 382);
            this.Controls.Add(this.skyGroupBox_FileDetails);
            this.Controls.Add(this.skyGroupBox_Operation);
            this.Controls.Add(this.skyButton_Browse);
            this.Controls.Add(this.skyButton_Send);
            this.Controls.Add(this.skyButton_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSBSC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "申报上传";
            this.Load += new System.EventHandler(this.frmSBSC_Load);
            this.skyGroupBox_FileDetails.ResumeLayout(false);
            this.skyGroupBox_Operation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 连接申报服务器,列出生成的申报包
        /// </summary>
        private void frmSBSC_Load(object sender, EventArgs e)
        {
            // Created on each Load. The three event subscriptions must be in place before any
            // Upload call, since results come back only through them.
            taxwssb = new TaxSBCS();
            taxwssb.UploadSucceed += new InternetControlHandler(this.wssb_handle_WSSB_UploadSucceed);
            taxwssb.UploadFailed += new InternetControlHandler(this.wssb_handle_WSSB_Failed);
            taxwssb.RequestFailed += new InternetControlHandler(this.wssb_handle_WSSB_Failed);
            AddFiles(taxwssb.GetPackageFiles());
        }

        private void AddFiles(string[] fileNames)
        {
            foreach (string fileName in fileNames)
            {
                // The full path is used both as the list key and as the Tag, so the same file
                // given by two different relative names is listed once, and the handlers can find
                // it by the same normalisation.
                string path = Path.GetFullPath(fileName);
                if (skyListView_FileNames.Items.ContainsKey(path))
                    continue;
                // The key is the full path and the visible text is the file name alone; the second
                // column starts as 待上传.
                ListViewItem item = skyListView_FileNames.Items.Add(path, Path.GetFileName(path), 0);
                item.SubItems.Add("待上传");
                item.Tag = path;
            }
        }

        private void skyButton_Browse_Click(object sender, EventArgs e)
        {
            if (openFileDialog_BrowseFile.ShowDialog(this) == DialogResult.OK)
                AddFiles(openFileDialog_BrowseFile.FileNames);
        }

        /// <summary>
        /// 逐个上传列出的申报文件
        /// </summary>
        private void skyButton_Send_Click(object sender, EventArgs e)
        {
            if (skyListView_FileNames.Items.Count == 0)
            {
                Label_Msg.Text = "没有要上传的申报文件，请先生成申报数据或浏览选择申报文件";
                return;
            }
            // Maximum is the file count and Value starts from zero, so the bar fills once every
            // file has reported success or failure.
            skyProgressBar_Schedule.Maximum = skyListView_FileNames.Items.Count;
            skyProgressBar_Schedule.Value = 0;
            Label_Msg.Text = string.Empty;
            Cursor = Cursors.WaitCursor;
            try
            {
                // Every listed item is sent on each click, including items already marked 上传成功.
                foreach (ListViewItem item in skyListView_FileNames.Items)
                {
                    item.SubItems[1].Text = "正在上传";
                    // Repaints the form so the 正在上传 status is shown before Upload is called.
                    Refresh();
                    taxwssb.Upload((string)item.Tag);
                }
            }
            finally
            {
                // The cursor is restored even if Upload throws.
                Cursor = Cursors.Default;
            }
        }

        private void skyButton_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Raised by the upload handler when an upload succeeds.
        /// </summary>
        private void wssb_handle_WSSB_UploadSucceed(object sender, InternetControlEventArgs e)
        {
            // Finds the row by the same full-path key that AddFiles used.
            skyListView_FileNames.Items[Path.GetFullPath(e.FileName)].SubItems[1].Text = "上传成功";
            skyProgressBar_Schedule.PerformStep();
            // For example, after 2 of 5 files have reported, the label reads 已上传 2/5 个申报文件.
            Label_Msg.Text = string.Format("已上传 {0}/{1} 个申报文件", skyProgressBar_Schedule.Value, skyProgressBar_Schedule.Maximum);
            e.Handled = true;
        }

        /// <summary>
        /// 上传失败或连不上申报服务器
        /// </summary>
        private void wssb_handle_WSSB_Failed(object sender, InternetControlEventArgs e)
        {
            ListViewItem item = skyListView_FileNames.Items[Path.GetFullPath(e.FileName)];
            // The row is updated only when one matches the key. The bar and the message change
            // either way.
            if (item != null)
                item.SubItems[1].Text = "上传失败";
            skyProgressBar_Schedule.PerformStep();
            // A CONNECTION_FAILED result gets the connection prefix and any other result gets the
            // generic prefix; e.Message is appended after it.
            Label_Msg.Text = (e.Result == EnumResult.CONNECTION_FAILED ? "无法连接申报服务器：" : "上传失败：") + e.Message;
            e.Handled = true;
        }
    }
}
