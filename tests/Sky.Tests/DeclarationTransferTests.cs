/*
 * Runs the upload, feedback-download and print forms against a Python server that each test starts
 * as a child process. Before logging in, the client is pointed at that server by writing its
 * host:port into URL_Host. Each test makes its own temp folders with NewDir; the server uses one
 * as its root, with the upload, new and old subfolders seen here. Forms are opened by name and
 * driven through their buttons, while AcceptDialogs closes the file dialogs they open modally.
 * Server processes are killed in finally blocks, so a failed assertion leaves none running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sky.Framework.Helper;
using Sky.Tax.Client.SJCL;
using Sky.Tax.RunTime;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Sky.Tests
{
    /// <summary>Declaration upload and feedback download (frmSBSC, frmSBXZ through TaxSBCS) against stubs/declaration_server.py; printing.</summary>
    public class DeclarationTransferTests
    {
        static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "xfer_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Starts the declaration-server stand-in on a free loopback port; returns its process and host:port.</summary>
        static Process StartServer(string folder, out string host)
        {
            // Passes the script path and the folder in quotes, plus port 0; the real port is
            // learnt from the script's first line on stdout.
            var psi = new ProcessStartInfo("python3", "\"" + Path.Combine(DataViewTests.Root, "stubs", "declaration_server.py") + "\" \"" + folder + "\" 0")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            Process p = Process.Start(psi);
            // Reading stderr asynchronously keeps a full error pipe from blocking the child.
            p.BeginErrorReadLine();
            host = p.StandardOutput.ReadLine().Replace("listening on http://", "").TrimEnd('/');
            return p;
        }

        /// <summary>The system and business databases and the running environment, the server's address set in SysPerm.db.</summary>
        static SqliteHelper Start(string host)
        {
            // The lambda runs against the system database to set URL_Host; the two scripts name
            // the SysPerm and TaxMaster setup for these forms.
            SqliteHelper biz = DataViewTests.Start(sys => sys.ExecuteNonQuery("update categoryvalue set itemvalue = '" + host + "' where itemkey = 'URL_Host'"),
                "Sky.Tax.Client/db/SJCL_Transfer.SysPerm.sql", "Sky.Tax.Client/db/SJCL_Package.TaxMaster.sql");
            // Logging in as admin gives the forms a current user.
            TaxRunning.Global.Login("admin", "系统管理员");
            return biz;
        }

        [Fact]
        public void Upload_SendsTheGeneratedPackage_AndAStoppedServerEndsInTheFormsMessage()
        {
            // The current directory is saved so the finally block can restore it after the test
            // moves into work.
            string serverDir = NewDir(), work = NewDir(), host, cwd = Environment.CurrentDirectory;
            Directory.CreateDirectory(Path.Combine(work, "temp", "zip"));
            // The upload form lists zip files under temp/zip of the current directory; these
            // arbitrary bytes are later compared byte for byte with what the server stored.
            File.WriteAllBytes(Path.Combine(work, "temp", "zip", "0000000001_202501_001.zip"), new byte[] { 80, 75, 5, 6, 1, 2 });
            Process server = StartServer(serverDir, out host);
            Environment.CurrentDirectory = work;
            try
            {
                Start(host);
                using (Form form = DataViewTests.OpenForm("frmSBSC"))
                {
                    Sky.Tax.UIControls.ListView list = DataViewTests.Find<Sky.Tax.UIControls.ListView>(form, "skyListView_FileNames");
                    Assert.Equal("0000000001_202501_001.zip", list.Items.Cast<ListViewItem>().Single().Text);
                    DataViewTests.Find<Button>(form, "skyButton_Send").PerformClick();
                    // The server keeps the received file under upload with the same name.
                    Assert.Equal(new byte[] { 80, 75, 5, 6, 1, 2 }, File.ReadAllBytes(Path.Combine(serverDir, "upload", "0000000001_202501_001.zip")));
                    Assert.Equal("上传成功", list.Items[0].SubItems[1].Text);
                    // A progress value of 1 after one file sent.
                    Assert.Equal(1, DataViewTests.Find<ProgressBar>(form, "skyProgressBar_Schedule").Value);

                    // WaitForExit after Kill ensures the server is gone before the second click,
                    // so that send has to fail.
                    server.Kill();
                    server.WaitForExit();
                    DataViewTests.Find<Button>(form, "skyButton_Send").PerformClick();
                    // The message begins with the fixed prefix, followed by the connection error
                    // text.
                    Assert.StartsWith("无法连接申报服务器：", DataViewTests.Find<Label>(form, "Label_Msg").Text);
                    Assert.Equal("上传失败", list.Items[0].SubItems[1].Text);
                }
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                // HasExited guards against killing a server the test already stopped.
                if (!server.HasExited) server.Kill();
            }
        }

        [Fact]
        public void Download_ListsTheChosenFormat_FetchesTheCheckedFiles_AndRefusesWhenNoneIsChecked()
        {
            string serverDir = NewDir(), target = NewDir(), host;
            Directory.CreateDirectory(Path.Combine(serverDir, "new"));
            Directory.CreateDirectory(Path.Combine(serverDir, "old"));
            // The new folder holds two XML files and old holds one dbf file; the radio buttons
            // choose which folder is listed.
            File.WriteAllText(Path.Combine(serverDir, "new", "FK_202501_1.xml"), "<fk>1</fk>");
            File.WriteAllText(Path.Combine(serverDir, "new", "FK_202501_2.xml"), "<fk>2</fk>");
            File.WriteAllText(Path.Combine(serverDir, "old", "FK_202412.dbf"), "old");
            Process server = StartServer(serverDir, out host);
            try
            {
                Start(host);
                using (Form form = DataViewTests.OpenForm("frmSBXZ"))
                {
                    CheckedListBox list = DataViewTests.Find<CheckedListBox>(form, "checkedListBox_Browse");
                    DataViewTests.Find<RadioButton>(form, "skyRadioButton_Old").Checked = true;
                    DataViewTests.Find<Button>(form, "skyButton_Show").PerformClick();
                    Assert.Equal(new object[] { "FK_202412.dbf" }, list.Items.Cast<object>().ToArray());
                    DataViewTests.Find<RadioButton>(form, "skyRadioButton_New").Checked = true;
                    DataViewTests.Find<Button>(form, "skyButton_Show").PerformClick();
                    Assert.Equal(2, list.Items.Count);

                    // Nothing is checked yet, so the download is refused with a message.
                    DataViewTests.Find<Button>(form, "skyButton_Down").PerformClick();
                    Assert.Equal("请先查看并选择要下载的反馈文件", DataViewTests.Find<Label>(form, "Label_Message").Text);

                    DataViewTests.Find<CheckBox>(form, "skyCheckBox_All").Checked = true;
                    // Reflection reads the private dialog field so the test can preset the target
                    // folder before the click shows it.
                    FolderBrowserDialog dialog = (FolderBrowserDialog)form.GetType().GetField("folderBrowserDialog_Down",
                        System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
                    dialog.SelectedPath = target;
                    AcceptDialogs(form, () => DataViewTests.Find<Button>(form, "skyButton_Down").PerformClick());
                    Assert.Equal("<fk>2</fk>", File.ReadAllText(Path.Combine(target, "FK_202501_2.xml")));
                    Assert.True(File.Exists(Path.Combine(target, "FK_202501_1.xml")));
                    // The progress bar reaches 2 after the two checked files.
                    Assert.Equal(2, DataViewTests.Find<ProgressBar>(form, "skyProgressBar_Schedule").Value);
                }
            }
            finally
            {
                if (!server.HasExited) server.Kill();
            }
        }

        /// <summary>Closes each modal file dialog the print opens with its accept button (the file name the code gives).</summary>
        static void AcceptDialogs(Form owner, Action action)
        {
            // A WinForms timer ticks on the UI thread, so it keeps firing every 100 ms while the
            // modal loop started inside action runs.
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Skips the owner and picks only modal forms with an accept button; ToArray takes
                // a snapshot, because clicking closes forms and changes OpenForms.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != owner && f.Modal && f.AcceptButton != null).ToArray())
                    open.AcceptButton.PerformClick();
            };
            timer.Start();
            // Disposing in finally stops the timer even when action throws.
            try { action(); }
            finally { timer.Dispose(); }
        }

        [Fact]
        public void Print_WritesTheBatchsUndeclaredRowsIntoTheWorkbook()
        {
            string dir = NewDir();
            // No server is started for printing; the address only fills URL_Host.
            SqliteHelper biz = Start("127.0.0.1:1");
            // Batch 001 has one undeclared row (sbxh 1) and one declared row (datastatus '1', sbxh
            // 2); batch 002 has one undeclared row.
            biz.ExecuteNonQuery("insert into sc_mdsb_mx (sbny, pc, sbxh, hgqydm, delstatus, datastatus) values " +
                "('202501', '001', 1, '0000000001', 0, ''), ('202501', '001', 2, '0000000001', 0, '1'), ('202501', '002', 7, '0000000001', 0, '')");
            using (Form form = DataViewTests.OpenForm("frmSBSJPrint"))
            {
                ComboBox pc = DataViewTests.Find<ComboBox>(form, "skyComboBox_pc");
                // Both batches appear in the combo, in order.
                Assert.Equal(new object[] { "001", "002" }, pc.Items.Cast<object>().ToArray());
                pc.SelectedItem = "001";
                // Only batch 001's undeclared row is counted, so the table shows 1.
                Assert.Equal("1", DataViewTests.Find<Sky.Tax.UIControls.ListView>(form, "lstTableNames").Items.Cast<ListViewItem>().Single().SubItems[1].Text);
                // The private saveFileDialog is reached by reflection to point it at the temp
                // folder; the file name comes from the form.
                SaveFileDialog save = (SaveFileDialog)typeof(frmSBSJPrint).GetField("saveFileDialog",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
                save.InitialDirectory = dir;
                AcceptDialogs(form, () => DataViewTests.Find<Button>(form, "btnPrint").PerformClick());

                // The expected file name ends with the month and the batch.
                string file = Path.Combine(dir, "申报数据_202501_001.xls");
                Assert.Equal("已把 1 个申报数据表写入 " + file, DataViewTests.Find<Label>(form, "lbl_msg").Text);
                using (FileStream stream = File.OpenRead(file))
                {
                    ISheet sheet = new HSSFWorkbook(stream).GetSheet("免抵库申报明细");
                    // Row 1 holds the column headers and row 2 the first data row; a LastRowNum of
                    // 2 leaves room only for sbxh 1, so the declared row was not written.
                    Assert.Equal(new[] { "申报年月", "批次", "申报序号" }, sheet.GetRow(1).Cells.Select(c => c.StringCellValue).ToArray());
                    Assert.Equal(1, sheet.GetRow(2).GetCell(2).NumericCellValue);
                    Assert.Equal(2, sheet.LastRowNum);
                }
            }
        }

        [Fact]
        public void TztsPrint_RefusesToPrintWithNoTableChosen()
        {
            SqliteHelper biz = Start("127.0.0.1:1");
            biz.ExecuteNonQuery("insert into sc_tssb_mx (sbny, pc, sbxh, hgqydm, delstatus, datastatus) values ('202501', '001', 1, '0000000001', 0, '')");
            using (Form form = DataViewTests.OpenForm("frmTZTSDY"))
            {
                Assert.Equal(1, DataViewTests.Find<Sky.Tax.UIControls.ListView>(form, "lstTableNames").Items.Count);
                // Clicking print with no table chosen only sets the refusal message.
                DataViewTests.Find<Button>(form, "btnPrint").PerformClick();
                Assert.Equal("请选择要打印的申报数据表", DataViewTests.Find<Label>(form, "lbl_msg").Text);
            }
        }
    }
}
