/*
 * Tests that run the update programs against a Python HTTP stub, which is started for each test
 * and serves a fresh temp folder. Each test fills that folder with fixtures such as upgrade XML,
 * XService.txt, ServerList.xml and zipped files. It then runs the code under test, either as a
 * separate process or in-process through ExeHandler, Download, UpdateInformation and frmProcess.
 * The stub is killed in a finally block, and the assertions check the files and database left
 * behind.
 */
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.CSharp;
using Sky.Framework.Helper;
using Sky.UpdateService.DataBase;
using Sky.UpdateService.Exe;
using UpdateProcess;
using Xunit;

namespace Sky.Tests
{
    /// <summary>Sky.UpdateService.exe (018) and UpdateProcess.exe (019) against stubs/update_service.py.</summary>
    public class UpdateProgramsTests
    {
        /// <summary>
        /// The GUID in "N" format gives 32 hex digits with no hyphens, so parallel or repeated runs
        /// never share a folder. The folders are not deleted afterwards.
        /// </summary>
        static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "upd_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Starts the stand-in on a free loopback port over folder; returns its process and base url.</summary>
        static Process StartService(string folder, out string url)
        {
            // The stub script is expected to be copied next to the test assembly.
            string script = Path.Combine(Path.GetDirectoryName(typeof(UpdateProgramsTests).Assembly.Location), "update_service.py");
            // Port 0 leaves the port choice to the stub, so the real address can only be learned
            // by reading its output.
            var psi = new ProcessStartInfo("python3", "\"" + script + "\" \"" + folder + "\" 0")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            Process p = Process.Start(psi);
            // Stderr is drained asynchronously so the stub cannot stall on a full error pipe. Only
            // the first stdout line is ever read.
            p.BeginErrorReadLine();
            // This blocks until the stub prints its banner. Later code appends paths such as
            // "files/" directly to url, so it relies on the trailing slash the stub prints.
            url = p.StandardOutput.ReadLine().Replace("listening on ", "");
            return p;
        }

        [Fact]
        public void UpdateService_UpgradesTheBusinessDb_OnlyFromItsVersionToTheTarget_AndLogsAFailingStatement()
        {
            // The program runs from a folder of its own: it reads the upgrade files and writes its backup beside itself.
            string inst = NewDir(), bin = Path.GetDirectoryName(typeof(DBHandler).Assembly.Location);
            // Only .dll, .so and the service exe are copied, matched by file-name suffix.
            foreach (string f in Directory.GetFiles(bin))
                if (f.EndsWith(".dll") || f.EndsWith(".so") || f.EndsWith("Sky.UpdateService.exe")) File.Copy(f, Path.Combine(inst, Path.GetFileName(f)));
            // The business database starts at version 1.0 with product id 1.
            string db = Path.Combine(inst, "biz.db");
            File.Copy(DataViewTests.NewDb("create table dbversion (dbv varchar(10), dbtime datetime, productid int)",
                "insert into dbversion values ('1.0', '2024-01-01 00:00:00', 1)"), db);
            // The entries are deliberately out of order and mixed. K10 is at the current version
            // 1.0, K14 is Access, K15 is beyond target 1.2, and K13 targets a missing table. The
            // asserts below show that only the Sqlite 1.1 and 1.2 statements ran, ordered by
            // version so the table exists before the insert.
            File.WriteAllText(Path.Combine(inst, "SKYDB_UPGRADE_1.xml"), @"<DBSqlCollection>
  <DBSql><DbType>Sqlite</DbType><DBVersion>1.0</DBVersion><KB_ID>K10</KB_ID><Sql>create table t_old (a int)</Sql></DBSql>
  <DBSql><DbType>Sqlite</DbType><DBVersion>1.2</DBVersion><KB_ID>K12</KB_ID><Sql>insert into t_new values (12)</Sql></DBSql>
  <DBSql><DbType>Sqlite</DbType><DBVersion>1.1</DBVersion><KB_ID>K11</KB_ID><Sql>create table t_new (a int)</Sql></DBSql>
  <DBSql><DbType>Sqlite</DbType><DBVersion>1.2</DBVersion><KB_ID>K13</KB_ID><Sql>insert into t_missing values (1)</Sql></DBSql>
  <DBSql><DbType>Access</DbType><DBVersion>1.1</DBVersion><KB_ID>K14</KB_ID><Sql>create table t_mdb (a int)</Sql></DBSql>
  <DBSql><DbType>Sqlite</DbType><DBVersion>1.3</DBVersion><KB_ID>K15</KB_ID><Sql>create table t_later (a int)</Sql></DBSql>
</DBSqlCollection>");
            File.WriteAllText(Path.Combine(inst, "XService.txt"), "URI_GET_VERSION\t1.0.0.0\n");
            string url;
            Process service = StartService(inst, out url);
            try
            {
                // The fourth argument 7 becomes the stored product id, checked at 88. The seventh,
                // 1.2, is the target version, checked at 87.
                string args = string.Format("\"{0}\" \"{1}\" \"0\" \"7\" \"1.0.0.0\" \"sqlite\" \"1.2\" \"{2}\" \"\" \"SKYDB_UPGRADE*.xml\" \"0\" \"1\"",
                    url, Process.GetCurrentProcess().Id, db);
                // A second run must find the database already at 1.2 and change nothing. This is
                // checked by a single insert at 85 and a single backup at 90.
                for (int run = 0; run < 2; run++)
                {
                    Process p = Process.Start(Path.Combine(inst, "Sky.UpdateService.exe"), args);
                    // Each run gets 60 seconds before the test fails.
                    Assert.True(p.WaitForExit(60000));
                }
            }
            finally
            {
                // Killing the stub in finally keeps it from outliving a failed assert.
                service.Kill();
            }
            // The second run found the database at the target version and ran nothing.
            var helper = new SqliteHelper(db);
            // A single "12" means the 1.2 insert ran exactly once across both runs.
            Assert.Equal("12", helper.ExecuteScalarString("select group_concat(a) from t_new"));
            // Sorted table names show that t_old, t_mdb and t_later were never created.
            Assert.Equal("dbversion,t_new", helper.ExecuteScalarString("select group_concat(name) from (select name from sqlite_master where type='table' order by name)"));
            Assert.Equal("1.2", helper.GetDBVersion());
            Assert.Equal(7, helper.GetProductId());
            // The failing statement is logged to Error.txt, and the upgrade still reached the
            // target.
            Assert.Contains("insert into t_missing values (1)", File.ReadAllText(Path.Combine(inst, "Error.txt")));
            Assert.Single(Directory.GetFiles(inst, "*.bak"));
            // Info.txt holds each service key followed by a space and its value.
            Assert.Contains("URI_START_NEWS ", File.ReadAllText(Path.Combine(inst, "Info.txt")));
        }

        [Fact]
        public void ExeHandler_FetchesTheNewerUpdater_StopsTheClient_AndStartsTheUpdater()
        {
            // The stub serves the newer updater from this nested DownLoad path.
            string dir = NewDir(), served = Path.Combine(dir, "UpdateService", "UpdateService", "DownLoad");
            Directory.CreateDirectory(served);
            File.WriteAllText(Path.Combine(dir, "XService.txt"), "URI_GET_VERSION\t1.0.0.1\nURI_START_NEWS\tnews\nURI_HELP_ONLINE\thelp\nURI_REGIST_ONLINE\treg\n");
            // The served updater writes the arguments it was started with.
            string argsFile = Path.Combine(dir, "args.txt");
            var cp = new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(served, "UpdateProcess.exe") };
            Assert.False(new CSharpCodeProvider().CompileAssemblyFromSource(cp, "class P { static void Main(string[] a) { System.IO.File.WriteAllText(@\""
                + argsFile + "\", string.Join(\"|\", a)); } }").Errors.HasErrors);
            string url;
            Process service = StartService(dir, out url);
            // A sleeping process plays the running client whose id ExeHandler must stop.
            Process client = Process.Start(new ProcessStartInfo("sleep", "60") { UseShellExecute = false });
            try
            {
                // AutoUpdateExeName is static and is not reset afterwards, which is one reason the
                // tests run one at a time.
                ExeHandler.AutoUpdateExeName = Path.Combine(dir, "UpdateProcess.exe");
                var exe = new ExeHandler(url, client.Id, "1.0.0.0");
                int lastProgress = -1;
                exe.DownLoading += (s, e) => lastProgress = e.Progress;
                exe.DownLoad();
                Assert.True(exe.NeedUpdateFlag);
                // The last DownLoading event must report 100, so progress reaches completion.
                Assert.Equal(100, lastProgress);
                // The downloaded updater must be byte-identical to the served one.
                Assert.Equal(File.ReadAllBytes(cp.OutputAssembly), File.ReadAllBytes(ExeHandler.AutoUpdateExeName));
                // Info.txt goes to Application.StartupPath, not the test folder, and is deleted in
                // finally.
                Assert.Contains("URI_HELP_ONLINE help", File.ReadAllText(Path.Combine(Application.StartupPath, "Info.txt")));

                // HasExited is checked at once, so StopProcess must not return before the client
                // is gone.
                ExeHandler.StopProcess(client.Id);
                Assert.True(client.HasExited);
                ExeHandler.StartProcess(ExeHandler.AutoUpdateExeName);
                // This polls for up to 100 × 100 ms = 10 s while the updater writes its file.
                for (int i = 0; i < 100 && !File.Exists(argsFile); i++) Thread.Sleep(100);
                // The updater receives the url, the startup path, the old version, and the startup
                // path joined with the client's process name plus ".exe", not the client's real
                // location.
                Assert.Equal(url + "|" + Application.StartupPath + "|1.0.0.0|" + Path.Combine(Application.StartupPath, "sleep.exe"), File.ReadAllText(argsFile));

                // Not newer than the running version: nothing is fetched.
                var same = new ExeHandler(url, client.Id, "1.0.0.1");
                same.DownLoad();
                Assert.False(same.NeedUpdateFlag);
            }
            finally
            {
                service.Kill();
                File.Delete(Path.Combine(Application.StartupPath, "Info.txt"));
            }
        }

        static void Zip(string zipPath, string entry, string text)
        {
            // Disposing the stream finishes the one-entry archive and closes the file.
            using (var zip = new ZipOutputStream(File.Create(zipPath)))
            {
                zip.PutNextEntry(new ZipEntry(entry));
                byte[] data = System.Text.Encoding.UTF8.GetBytes(text);
                zip.Write(data, 0, data.Length);
            }
        }

        [Fact]
        public void UpdateProcess_DownloadsTheChangedFiles_AndReplacesThem()
        {
            string server = NewDir(), pathOld = NewDir();
            string url;
            Process service = StartService(server, out url);
            try
            {
                Directory.CreateDirectory(Path.Combine(server, "files"));
                Zip(Path.Combine(server, "files", "a.txt.zip"), "a.txt", "new A");
                Zip(Path.Combine(server, "files", "b.txt.zip"), "b.txt", "new B");
                Zip(Path.Combine(server, "files", "Sky.Framework.dll.zip"), "Sky.Framework.dll", "new F");
                // The placeholders are {0} version, {1} MD5, {2} folder and {3} file name. The
                // download address points at the matching zip under files/.
                string row = "<File><ProductVersionID>{0}</ProductVersionID><MD5>{1}</MD5><FileAddress>{2}</FileAddress><FileName>{3}</FileName>"
                    + "<DownAddress>" + url + "files/{3}.zip</DownAddress><ModifyTime>2024-01-02 10:00:00</ModifyTime><FileVersionID /></File>";
                // c.txt is listed identically on both sides, so it is the one row left out of the
                // comparison, giving 3 rows at 170.
                string same = string.Format(row, "1.0.0.0", "m0", "\\", "c.txt");
                // b.txt lives in the \sub\ folder, so its download must create the sub directory,
                // checked at 187.
                File.WriteAllText(Path.Combine(server, "ServerList.xml"), "<ServerList>" + string.Format(row, "1.0.0.1", "m1", "\\", "a.txt")
                    + string.Format(row, "1.0.0.2", "m2", "\\sub\\", "b.txt") + string.Format(row, "1.0.0.2", "m3", "\\", "Sky.Framework.dll") + same + "</ServerList>");
                File.WriteAllText(Path.Combine(server, "UpdateInfo.txt"), "1.0.0.0\told\n1.0.0.2\tnew: b, more\n");
                File.WriteAllText(Path.Combine(pathOld, "ServerList.xml"), "<ServerList>" + same + "</ServerList>");
                File.WriteAllText(Path.Combine(pathOld, "a.txt"), "old A");

                // The server list is compared with the local list, and only the entries that
                // differ come back.
                DataTable dt = Download.GetDataTableFromServer(url + "ServerList.xml", Path.Combine(pathOld, "ServerList.xml"));
                Assert.Equal(3, dt.Rows.Count);
                // The arguments are the url, the install folder, the running version and a no-op
                // program to start afterwards.
                string[] args = { url, pathOld, "1.0.0.1", "/bin/true" };
                using (var info = new UpdateInformation(dt, pathOld, args))
                {
                    info.Show();
                    // The grid is a private field, so it is reached through reflection.
                    var grid = (DataGridView)typeof(UpdateInformation).GetField("dgv_Info", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(info);
                    DataRow notes = ((DataTable)grid.DataSource).Rows[0];
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal("new: b, more", notes["UpdateInfo"]);
                }

                // Its load starts the download thread, which closes it when the files are in place.
                using (var process = new frmProcess(dt, pathOld, args))
                    Assert.Equal(DialogResult.OK, process.ShowDialog());
                Assert.Equal("new A", File.ReadAllText(Path.Combine(pathOld, "a.txt")));
                // No earlier framework file: the downloaded one is moved in.
                Assert.Equal("new F", File.ReadAllText(Path.Combine(pathOld, "Sky.Framework.dll")));
                Assert.Equal("new B", File.ReadAllText(Path.Combine(pathOld, "sub", "b.txt")));
                // Neither a backup of the replaced a.txt nor the temp download folder may be left
                // behind.
                Assert.False(File.Exists(Path.Combine(pathOld, "a_bak.txt")));
                Assert.False(Directory.Exists(Path.Combine(pathOld, "temp")));
            }
            finally
            {
                service.Kill();
            }
        }

        [Fact]
        public void UpdateProcess_FetchesTheListOfTheNewestChangedVersion()
        {
            string server = NewDir(), cwd = NewDir();
            string url;
            Process service = StartService(server, out url);
            try
            {
                string row = "<File><ProductVersionID>{0}</ProductVersionID><MD5>m</MD5><FileAddress>\\</FileAddress><FileName>{1}</FileName></File>";
                File.WriteAllText(Path.Combine(server, "ServerList.xml"), "<ServerList>" + string.Format(row, "1.0.0.1", "a.txt") + string.Format(row, "1.0.0.2", "b.txt") + "</ServerList>");
                // The stub reports the updater's own assembly version as the newest program
                // version.
                File.WriteAllText(Path.Combine(server, "XService.txt"), "URI_GET_VERSION\t" + typeof(frmProcess).Assembly.GetName().Version + "\n");
                // The service address is also the folder of the new version's list: relative, "http:/host:port/<version>".
                Process p = Process.Start(new ProcessStartInfo(typeof(frmProcess).Assembly.Location, "\"" + url + "\" \"" + NewDir() + "\" 1.0.0.0 /bin/true")
                { WorkingDirectory = cwd, UseShellExecute = false });
                string versions = Path.Combine(cwd, url.Replace("//", "/").TrimEnd('/'));
                // This polls for up to 300 × 100 ms = 30 s until a version folder appears.
                for (int i = 0; i < 300 && !(Directory.Exists(versions) && Directory.GetDirectories(versions).Length > 0); i++) Thread.Sleep(100);
                // The updater is killed once the folder exists, since it would otherwise keep
                // running.
                p.Kill();
                Assert.Equal(new[] { "1.0.0.2" }, Directory.GetDirectories(versions).Select(Path.GetFileName));
            }
            finally
            {
                service.Kill();
            }
        }
    }
}
