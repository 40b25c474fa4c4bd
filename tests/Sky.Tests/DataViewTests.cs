using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sky.Framework.Helper;
using Sky.Framework.UI;
using Sky.Tax.Client;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;
using Xunit;

namespace Sky.Tests
{
    /// <summary>Data-entry screens (FrmDataView on 004's DataViewControl) and the rules they rest on.</summary>
    public class DataViewTests
    {
        static string Root
        {
            get
            {
                DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(d.FullName, "Sky.slnx"))) d = d.Parent;
                return d.FullName;
            }
        }

        /// <summary>A new SQLite file made from the repository's SQL files, as the client's build makes it.</summary>
        static SqliteHelper Db(params string[] files)
        {
            SqliteHelper db = new SqliteHelper(SqliteHelperTests.NewDb());
            foreach (string f in files) db.ExecuteNonQuery(File.ReadAllText(Path.Combine(Root, f)));
            return db;
        }

        /// <summary>The system and business databases, the running environment, and the user's enterprise and filing month.</summary>
        static SqliteHelper Start()
        {
            SysDBHelper.SetDbHelper(Db("017_SkyStartupSingle/db/SysPerm.sql", "008_SkyTaxClient/db/DataView.SysPerm.sql"));
            TaxRunning.Initial(0, null, VersionType.和畅证券版系统);
            SqliteHelper biz = Db("017_SkyStartupSingle/db/TaxMaster.sql", "008_SkyTaxClient/db/DataView.TaxMaster.sql");
            TaxRunning.Global.SetBizSqlHelper(biz);
            TaxRunning.Global.UserSetting.SBNY = "202501";
            TaxRunning.Global.UserSetting.HGQYDM = "0000000001";
            return biz;
        }

        /// <summary>Opens the screen of a menu row the way the main window does: class by name, the row as its Perm.</summary>
        static FrmDataView Open(string permId)
        {
            TaxPerm perm = new TaxPerm(SysDBHelper.DbHelper.ExecuteDatatable("select * from sysperm where permid = '" + permId + "'").Rows[0]);
            Assert.Equal("Sky.Tax.Client.dll", perm.AssemblyFile);
            Form form = (Form)typeof(FrmDataView).Assembly.CreateInstance(perm.ClassName, false);
            ((IForm)form).Perm = perm;
            form.Show();
            return (FrmDataView)form;
        }

        static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        static void Click(Control form, string button)
        {
            Find<Button>(form, button).PerformClick();
        }

        static string Status(Control form)
        {
            return Find<Label>(form, "label1").Text;
        }

        [Fact]
        public void Hzbfb_FromItsMenuRow_AddsEditsDeletes_AndRefusesBadInput()
        {
            SqliteHelper biz = Start();
            FrmDataView form = Open("frmSC_TSSB_HZBFB");
            try
            {
                Assert.Equal("sc_tssb_hzbfb", form.TableName);
                Assert.Equal("申报年月*:", Find<Label>(form, "lab_sc_tssb_hzbfb__sbny").Text);
                Assert.Same(form["dzbq_zs"], Find<Control>(form, "ctr_sc_tssb_hzbfb__dzbq_zs"));

                Click(form, "btnAdd");
                Assert.Equal(DataStateType.New, form.DataState);
                Assert.Equal("202501", form["sbny"].GetValue());
                Assert.Equal("1", form["sbxh"].GetValue());
                form["dzbq_zs"].SetValue("abc");
                Click(form, "btnSave");
                Assert.Equal("批次不能为空；dzbq_zs应为整数", Status(form));
                Assert.Equal(DataStateType.New, form.DataState);
                Assert.Equal(0, biz.DataRowCount("sc_tssb_hzbfb", ""));

                form["pc"].SetValue("001");
                form["dzbq_zs"].SetValue("12");
                form["ckfp_cke"].SetValue("3.5");
                form["sk_ssq_qsrq"].SetValue("2025-01-02");
                Click(form, "btnSave");
                Assert.Equal(DataStateType.None, form.DataState);
                DataRow saved = biz.ExecuteDatarow("select * from sc_tssb_hzbfb");
                Assert.Equal(new object[] { "202501", "001", 1L, 12L, 3.5m, "2025-01-02", "0000000001", 0L },
                    new[] { saved["sbny"], saved["pc"], Convert.ToInt64(saved["sbxh"]), Convert.ToInt64(saved["dzbq_zs"]), Convert.ToDecimal(saved["ckfp_cke"]), saved["sk_ssq_qsrq"], saved["hgqydm"], Convert.ToInt64(saved["delstatus"]) });

                Click(form, "btnAdd");
                form["pc"].SetValue("001");
                form["sbxh"].SetValue("1");
                Click(form, "btnSave");
                Assert.Equal("海关企业代码、申报年月、批次、申报序号重复", Status(form));
                Click(form, "btnCancel");
                Assert.Equal("12", form["dzbq_zs"].GetValue());

                Click(form, "btnModify");
                form["dzbq_zs"].SetValue("20");
                Click(form, "btnSave");
                Assert.Equal(20L, Convert.ToInt64(biz.ExecuteScalar("select dzbq_zs from sc_tssb_hzbfb")));
                Assert.Equal(1, form.DataList.Rows.Count);

                Click(form, "btnDelete");
                Assert.Equal(1L, Convert.ToInt64(biz.ExecuteScalar("select delstatus from sc_tssb_hzbfb")));
                Assert.Equal(0, form.DataList.Rows.Count);
                Assert.Equal("", form["dzbq_zs"].GetValue());
            }
            finally
            {
                form.Close();
            }
        }
    }
}
