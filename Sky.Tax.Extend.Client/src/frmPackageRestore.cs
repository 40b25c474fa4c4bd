/*
 * Lists backup .db files in the backup directory taken from the system path row, and restores a
 * chosen file through Restore. Restore.GetBackupTime is the test that a file is a backup: files
 * where it returns null are left out of the list, and the restore button refuses them. The Restore
 * object is built on load around the access object from SqlHelper.Create, so load must run before
 * any restore.
 */
using Sky.Framework;
using Sky.Framework.Helper;
using Sky.Tax.DataRestore;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// Form that lists packages with name, date, size and path, and restores the chosen file.
    /// </summary>
    public class frmPackageRestore : Sky.Framework.UI.MyForm
    {
        private System.ComponentModel.IContainer components = null;

        private GroupBox groupBox1;
        private Button btnSelectFile;
        private Button btnRestore;
        private Button btnClose;
        private Label label1;
        private GroupBox groupBox2;
        private Button btnRefresh;
        private Sky.Framework.UI.MyListView lvPackages;
        private Label label2;
        private ColumnHeader colName;
        private ColumnHeader colDate;
        private ColumnHeader colSize;
        private ColumnHeader colPath;
        private TextBox txtFileName;

        private IDatabaseAccess sqlHelper;
        private Restore restore;
        private OpenFileDialog openFileDialog1;
        private string strFileName;

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used.
        /// </summary>
        static frmPackageRestore()
        {
            ElberexCopyRight.Startup();
        }

        public frmPackageRestore()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.txtFileName = new TextBox();
            this.btnSelectFile = new Button();
            this.btnRestore = new Button();
            this.btnClose = new Button();
            this.groupBox2 = new GroupBox();
            this.label2 = new Label();
            this.btnRefresh = new Button();
            this.lvPackages = new Sky.Framework.UI.MyListView();
            this.colName = new ColumnHeader();
            this.colDate = new ColumnHeader();
            this.colSize = new ColumnHeader();
            this.colPath = new ColumnHeader();
            this.openFileDialog1 = new OpenFileDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.AddRange(new Control[] { this.label1, this.txtFileName, this.btnSelectFile, this.btnRestore, this.btnClose });
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 60;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "恢复";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 26);
            this.label1.Name = "label1";
            this.label1.Text = "备份文件";
            this.txtFileName.Location = new System.Drawing.Point(70, 22);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(360, 21);
            this.btnSelectFile.Location = new System.Drawing.Point(440, 21);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Text = "选择...";
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            this.btnRestore.Location = new System.Drawing.Point(520, 21);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Text = "恢复";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            this.btnClose.Location = new System.Drawing.Point(600, 21);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lvPackages);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.btnRefresh);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "备份目录中的数据包";
            this.label2.Dock = DockStyle.Top;
            this.label2.Height = 20;
            this.label2.Name = "label2";
            this.btnRefresh.Dock = DockStyle.Bottom;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.lvPackages.Columns.AddRange(new ColumnHeader[] { this.colName, this.colDate, this.colSize, this.colPath });
            this.lvPackages.Dock = DockStyle.Fill;
            this.lvPackages.FullRowSelect = true;
            this.lvPackages.MultiSelect = false;
            this.lvPackages.Name = "lvPackages";
            this.lvPackages.View = View.Details;
            this.lvPackages.SelectedIndexChanged += new System.EventHandler(this.lvPackages_SelectedIndexChanged);
            this.colName.Text = "名称";
            this.colName.Width = 200;
            this.colDate.Text = "备份时间";
            this.colDate.Width = 140;
            this.colSize.Text = "大小";
            this.colSize.Width = 80;
            this.colPath.Text = "路径";
            this.colPath.Width = 300;
            this.openFileDialog1.Filter = "数据库文件(*.db)|*.db|所有文件(*.*)|*.*";
            // 
            // frmPackageRestore
            // 
            this.ClientSize = new System.Drawing.Size(760, 420);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmPackageRestore";
            this.Text = "数据包恢复";
            this.Load += new System.EventHandler(this.frmPackageRestore_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void frmPackageRestore_Load(object sender, System.EventArgs e)
        {
            sqlHelper = Sky.Tax.Factory.SqlHelper.Create();
            restore = new Restore(sqlHelper);
            btnRefresh_Click(sender, e);
        }

        /// <summary>列出备份目录(系统路径设置的 BAK)中的申报数据备份</summary>
        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            // The bak column of the shared settings row goes through GetFullPath, so a relative
            // path set in the system path form works here.
            string folder = Sky.Tax.RunTime.TaxRunning.Global.GetFullPath(Sky.Tax.Extend.Factory.ConfigTable.Common["bak"].ToString());
            label2.Text = folder;
            lvPackages.Items.Clear();
            // A missing directory leaves the list empty with only the path shown.
            if (!System.IO.Directory.Exists(folder))
                return;
            // Only files directly in the folder that end in .db are scanned.
            foreach (string file in System.IO.Directory.GetFiles(folder, "*.db"))
            {
                string time = Restore.GetBackupTime(file);
                if (time == null)
                    continue;
                System.IO.FileInfo info = new System.IO.FileInfo(file);
                // Size is in whole kilobytes rounded down, so 1536 bytes shows as "1 KB". The
                // fourth column holds the full path that selection copies into the box.
                lvPackages.Items.Add(new ListViewItem(new string[] { info.Name, time, (info.Length / 1024) + " KB", info.FullName }));
            }
        }

        private void lvPackages_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lvPackages.SelectedItems.Count > 0)
                txtFileName.Text = lvPackages.SelectedItems[0].SubItems[3].Text;
        }

        private void btnSelectFile_Click(object sender, System.EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                txtFileName.Text = openFileDialog1.FileName;
        }

        /// <summary>选定的文件须为申报数据备份;其各表的行替换业务库中的行</summary>
        private void btnRestore_Click(object sender, System.EventArgs e)
        {
            strFileName = txtFileName.Text.Trim();
            // A typed or browsed path gets the same check as a listed one. A missing file, or one
            // with no backup time, is refused.
            if (!System.IO.File.Exists(strFileName) || Restore.GetBackupTime(strFileName) == null)
            {
                ShowMessage("不是申报数据备份：" + strFileName);
                return;
            }
            // RestoreFrom's return value is shown as the table count, and the backup time is read
            // again after the restore.
            ShowMessage("已恢复 " + restore.RestoreFrom(strFileName) + " 张表（备份时间 " + Restore.GetBackupTime(strFileName) + "）");
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
