/*
 * Maintains the dm_spdm merchandise code table. A chosen DBF file is imported by
 * BackroundImportData on a background thread, and codes whose end date lies a chosen number of
 * years back can be deleted. The worker's progress and completion events drive the progress bar
 * and the message label. The delete runs synchronously on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Client.SysConfigs {
	/// <summary>
	/// 商品代码库:由 DBF 文件导入,按结束日期删除过期的代码
	/// </summary>
	public partial class frmMerchandiseCodeImport {
        /// <summary>
        /// 删除的时间段:结束日期早于今天之前这么多年的代码
        /// </summary>
        static readonly int[] TIME_SPAN_YEARS = { 1, 2, 3, 5 };

        static frmMerchandiseCodeImport()
        {
            // Runs once per process, before this form type is first used.
            ElberexCopyRight.Startup();
        }

        public frmMerchandiseCodeImport()
        {
            InitializeComponent();
            SqlHelper = SqlHelper.Instance();
            // The table's remark text is kept to name the deleted rows in the message after a
            // delete.
            tablesremark = TablesRemark.GetTableRemark("dm_spdm");
            foreach (int years in TIME_SPAN_YEARS)
            {
                // Entries are added in array order, so combo index i corresponds to
                // TIME_SPAN_YEARS[i]; any change to one must keep both in step.
                skyComboBox_TimeSpan.Items.Add(years + "年以前结束的代码");
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyGroupBox_Import = new GroupBox();
            this.Label_DBFPath = new Label();
            this.skyTextBox_DBFPath = new Sky.Tax.UIControls.MyTextBox();
            this.skyButton_ChooseDBF = new Button();
            this.skyButton_MerchandiseCodeImport = new Button();
            this.skyGroupBox_Delete = new GroupBox();
            this.Label_TimeSpan = new Label();
            this.skyComboBox_TimeSpan = new ComboBox();
            this.skyButton_Delete = new Button();
            this.Label_Schedule = new Label();
            this.skyProgressBar_Schedule = new ProgressBar();
            this.Label_msg = new Label();
            this.Label_Message = new Label();
            this.skyButton_OK = new Button();
            this.openFileDialog_DBF = new OpenFileDialog();
            this.skyGroupBox_Import.SuspendLayout();
            this.skyGroupBox_Delete.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label_DBFPath
            // 
            this.Label_DBFPath.Location = new System.Drawing.Point(8, 26);
            this.Label_DBFPath.Name = "Label_DBFPath";
            this.Label_DBFPath.Size = new System.Drawing.Size(70, 21);
            this.Label_DBFPath.Text = "DBF文件：";
            this.Label_DBFPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skyTextBox_DBFPath
            // 
            this.skyTextBox_DBFPath.Location = new System.Drawing.Point(82, 26);
            this.skyTextBox_DBFPath.Name = "skyTextBox_DBFPath";
            this.skyTextBox_DBFPath.Size = new System.Drawing.Size(250, 21);
            // 
            // skyButton_ChooseDBF
            // 
            this.skyButton_ChooseDBF.Location = new System.Drawing.Point(338, 25);
            this.skyButton_ChooseDBF.Name = "skyButton_ChooseDBF";
            this.skyButton_ChooseDBF.Size = new System.Drawing.Size(60, 23);
            this.skyButton_ChooseDBF.Text = "浏览...";
            this.skyButton_ChooseDBF.Click += new EventHandler(this.skyButton_ChooseDBF_Click);
            // 
            // skyButton_MerchandiseCodeImport
            // 
            this.skyButton_MerchandiseCodeImport.Location = new System.Drawing.Point(404, 25);
            this.skyButton_MerchandiseCodeImport.Name = "skyButton_MerchandiseCodeImport";
            this.skyButton_MerchandiseCodeImport.Size = new System.Drawing.Size(60, 23);
            this.skyButton_MerchandiseCodeImport.Text = "导入";
            this.skyButton_MerchandiseCodeImport.Click += new EventHandler(this.skyButton_MerchandiseCodeImport_Click);
            // 
            // skyGroupBox_Import
            // 
            this.skyGroupBox_Import.Controls.Add(this.Label_DBFPath);
            this.skyGroupBox_Import.Controls.Add(this.skyTextBox_DBFPath);
            this.skyGroupBox_Import.Controls.Add(this.skyButton_ChooseDBF);
            this.skyGroupBox_Import.Controls.Add(this.skyButton_MerchandiseCodeImport);
            this.skyGroupBox_Import.Location = new System.Drawing.Point(12, 12);
            this.skyGroupBox_Import.Name = "skyGroupBox_Import";
            this.skyGroupBox_Import.Size = new System.Drawing.Size(476, 60);
            this.skyGroupBox_Import.Text = "导入商品代码库";
            // 
            // Label_TimeSpan
            // 
            this.Label_TimeSpan.Location = new System.Drawing.Point(8, 26);
            this.Label_TimeSpan.Name = "Label_TimeSpan";
            this.Label_TimeSpan.Size = new System.Drawing.Size(70, 21);
            this.Label_TimeSpan.Text = "时间段：";
            this.Label_TimeSpan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skyComboBox_TimeSpan
            // 
            this.skyComboBox_TimeSpan.DropDownStyle = ComboBoxStyle.DropDownList;
            this.skyComboBox_TimeSpan.Location = new System.Drawing.Point(82, 26);
            this.skyComboBox_TimeSpan.Name = "skyComboBox_TimeSpan";
            this.skyComboBox_TimeSpan.Size = new System.Drawing.Size(250, 20);
            // 
            // skyButton_Delete
            // 
            this.skyButton_Delete.Location = new System.Drawing.Point(404, 25);
            this.skyButton_Delete.Name = "skyButton_Delete";
            this.skyButton_Delete.Size = new System.Drawing.Size(60, 23);
            this.skyButton_Delete.Text = "删除";
            this.skyButton_Delete.Click += new EventHandler(this.skyButton_Delete_Click);
            // 
            // skyGroupBox_Delete
            // 
            this.skyGroupBox_Delete.Controls.Add(this.Label_TimeSpan);
            this.skyGroupBox_Delete.Controls.Add(this.skyComboBox_TimeSpan);
            this.skyGroupBox_Delete.Controls.Add(this.skyButton_Delete);
            this.skyGroupBox_Delete.Location = new System.Drawing.Point(12, 80);
            this.skyGroupBox_Delete.Name = "skyGroupBox_Delete";
            this.skyGroupBox_Delete.Size = new System.Drawing.Size(476, 60);
            this.skyGroupBox_Delete.Text = "删除商品代码";
            // 
            // Label_Schedule
            // 
            this.Label_Schedule.Location = new System.Drawing.Point(20, 150);
            this.Label_Schedule.Name = "Label_Schedule";
            this.Label_Schedule.Size = new System.Drawing.Size(70, 21);
            this.Label_Schedule.Text = "进度：";
            this.Label_Schedule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skyProgressBar_Schedule
            // 
            this.skyProgressBar_Schedule.Location = new System.Drawing.Point(94, 150);
            this.skyProgressBar_Schedule.Name = "skyProgressBar_Schedule";
            this.skyProgressBar_Schedule.Size = new System.Drawing.Size(382, 21);
            // 
            // Label_msg
            // 
            this.Label_msg.Location = new System.Drawing.Point(20, 180);
            this.Label_msg.Name = "Label_msg";
            this.Label_msg.Size = new System.Drawing.Size(70, 21);
            this.Label_msg.Text = "提示：";
            this.Label_msg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_Message
            // 
            this.Label_Message.Location = new System.Drawing.Point(94, 180);
            this.Label_Message.Name = "Label_Message";
            this.Label_Message.Size = new System.Drawing.Size(382, 42);
            // 
            // skyButton_OK
            // 
            this.skyButton_OK.DialogResult = DialogResult.OK;
            this.skyButton_OK.Location = new System.Drawing.Point(408, 228);
            this.skyButton_OK.Name = "skyButton_OK";
            this.skyButton_OK.Size = new System.Drawing.Size(80, 26);
            this.skyButton_OK.Text = "关闭";
            // 
            // openFileDialog_DBF
            // 
            this.openFileDialog_DBF.Filter = "DBF文件(*.dbf)|*.dbf";
            // 
            // frmMerchandiseCodeImport
            // 
            this.CancelButton = this.skyButton_OK;
            this.ClientSize = new System.Drawing.Size(500, 266);
            this.Controls.Add(this.skyGroupBox_Import);
            this.Controls.Add(this.skyGroupBox_Delete);
            this.Controls.Add(this.Label_Schedule);
            this.Controls.Add(this.skyProgressBar_Schedule);
            this.Controls.Add(this.Label_msg);
            this.Controls.Add(this.Label_Message);
            this.Controls.Add(this.skyButton_OK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMerchandiseCodeImport";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "商品代码导入";
            this.skyGroupBox_Import.ResumeLayout(false);
            this.skyGroupBox_Import.PerformLayout();
            this.skyGroupBox_Delete.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void skyButton_ChooseDBF_Click(object sender, EventArgs e)
        {
            if (openFileDialog_DBF.ShowDialog(this) == DialogResult.OK)
            {
                // This only fills the path box; nothing is read until the import button is
                // pressed.
                skyTextBox_DBFPath.Text = openFileDialog_DBF.FileName;
            }
        }

        /// <summary>
        /// 在后台导入选定的 DBF 文件,进度条随之前进,结束时显示结果
        /// </summary>
        private void skyButton_MerchandiseCodeImport_Click(object sender, EventArgs e)
        {
            string file = skyTextBox_DBFPath.Text.Trim();
            // The path is trimmed before the check, so an empty box is also reported as a missing
            // file.
            if (!System.IO.File.Exists(file))
            {
                Label_Message.Text = "DBF文件不存在：" + file;
                return;
            }
            // The button stays disabled until the completed handler re-enables it, so a second
            // worker is not started while one is running.
            skyButton_MerchandiseCodeImport.Enabled = false;
            skyProgressBar_Schedule.Value = 0;
            Label_Message.Text = "正在导入商品代码,请稍候...";
            ImportCode = new BackroundImportData(file);
            // The worker is started from the UI thread, so ProgressChanged arrives there and the
            // bar can be set directly; the values stay within the default 0–100 range because
            // Import reports 0 to 100.
            ImportCode.ProgressChanged += delegate(object s, ProgressChangedEventArgs args) { skyProgressBar_Schedule.Value = args.ProgressPercentage; };
            ImportCode.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.ImportCode_RunWorkerCompleted);
            // The call returns at once; the outcome arrives in ImportCode_RunWorkerCompleted.
            ImportCode.RunWorkerAsync();
        }

        private void ImportCode_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            skyButton_MerchandiseCodeImport.Enabled = true;
            // A null result means success; any other result is the failure text from the worker.
            Label_Message.Text = e.Result == null ? "商品代码导入完成。" : "导入失败：" + e.Result;
        }

        /// <summary>
        /// 删除结束日期早于所选时间段的商品代码
        /// </summary>
        private void skyButton_Delete_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 until the user picks an entry, because the list starts with no
            // selection.
            if (skyComboBox_TimeSpan.SelectedIndex < 0)
            {
                Label_Message.Text = "请选择要删除的时间段。";
                return;
            }
            // Choosing the second entry gives today minus 2 years at 00:00:00; codes whose jsrq is
            // earlier than that moment are deleted.
            string jsrq = DateTime.Today.AddYears(-TIME_SPAN_YEARS[skyComboBox_TimeSpan.SelectedIndex]).ToString("yyyy-MM-dd HH:mm:ss");
            skyProgressBar_Schedule.Value = 0;
            int count = SqlHelper.Create().ExecuteNonQuery("delete from dm_spdm where jsrq < @jsrq", SqlHelper.Parameter("@jsrq", jsrq));
            // The bar goes straight from 0 to full, because the delete blocks the UI thread until
            // it returns.
            skyProgressBar_Schedule.Value = skyProgressBar_Schedule.Maximum;
            // The count is the number of affected rows returned by ExecuteNonQuery.
            Label_Message.Text = "已删除 " + count + " 条" + tablesremark + "。";
        }
    }
}
