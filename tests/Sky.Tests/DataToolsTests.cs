using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sky.Framework.Helper;
using Sky.Tax.Client;
using Sky.Tax.Client.SJCL;
using Sky.Tax.SysPermHelper;
using Xunit;

namespace Sky.Tests
{
    /// <summary>Declaration data tools (issue 9): move to another batch, change lists, confirm captured data, old-version import.</summary>
    public class DataToolsTests
    {
        /// <summary>The databases as the client's build makes them, with this area's SQL files.</summary>
        static SqliteHelper Start()
        {
            SqliteHelper biz = DataViewTests.Start();
            foreach (string f in Directory.GetFiles(Path.Combine(DataViewTests.Root, "008_SkyTaxClient/db"), "SJCL_Tools.*.sql"))
                (f.EndsWith("SysPerm.sql") ? (IDatabaseAccess)SysDBHelper.DbHelper : biz).ExecuteNonQuery(File.ReadAllText(f));
            return biz;
        }

        /// <summary>Shows a modal dialog by calling open, and hands it to drive once it is showing.</summary>
        static void WithDialog<T>(Action open, Action<T> drive) where T : Form
        {
            Exception failure = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                try { drive(dialog); }
                catch (Exception ex) { failure = ex; dialog.Close(); }
            };
            timer.Start();
            open();
            timer.Dispose();
            if (failure != null) throw new Exception("driving the dialog failed", failure);
        }

        [Fact]
        public void MoveData_FromTheDataEntryMenu_MovesTheCurrentRow_AndRefusesAnEmptyBatch()
        {
            SqliteHelper biz = Start();
            biz.ExecuteNonQuery("insert into dz_baht_tssb (sbny, pc, sbxh, hgqydm) values ('202501', '001', 1, '0000000001'), ('202501', '001', 2, '0000000001'), ('202501', '003', 1, '0000000001')");
            FrmDataView form = DataViewTests.Open("frmDZ_BAHT_TSSB");
            try
            {
                long rowid = Convert.ToInt64(form.CurrentRow["rowid"]);
                ContextMenuStrip menu = (ContextMenuStrip)typeof(FrmDataView).GetField("CMStrip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                WithDialog<frmMoveData>(() => menu.Items["CMStrip_Move"].PerformClick(), dialog =>
                {
                    DataViewTests.Click(dialog, "skyButton_OK");
                    Assert.Equal("请选择或输入目标批次。", DataViewTests.Find<Label>(dialog, "Label_msg").Text);
                    DataViewTests.Find<ComboBox>(dialog, "skyComboBox_PC").Text = "003";
                    DataViewTests.Click(dialog, "skyButton_OK");
                });
                Assert.Equal("1", biz.ExecuteScalarString("select delstatus from dz_baht_tssb where rowid = " + rowid));
                Assert.Equal("2", biz.ExecuteScalarString("select max(sbxh) from dz_baht_tssb where pc = '003' and delstatus = 0"));
                Assert.Equal("003", form.PC);
                Assert.Equal(2, form.DataList.Rows.Count);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
