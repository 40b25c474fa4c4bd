/*
 * Exercises the client's own dialogs without clicking through them. Each form is opened by name
 * with Open, its private controls are read with Field, and its private handlers are invoked
 * through Call. The tests then check form state, hint text, saved files and settings.
 * AnswerDialogs answers any message boxes a handler raises. The style test writes the original
 * mapping_style.xml back and reapplies the style, so the static input colours are restored for
 * later tests.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sky.Framework.Helper;
using Sky.Framework.UI;
using Sky.Tax.Client;
using Sky.Tax.Client.SysConfigs;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;
using ComboBox = System.Windows.Forms.ComboBox;
using TextBox = System.Windows.Forms.TextBox;
using Xunit;
using static Sky.Tests.SystemMaintenanceTests;

namespace Sky.Tests
{
    /// <summary>The client's own dialogs: style, tool option, agent licence registration, about, input prompt, survey, doubts.</summary>
    public class DialogsTests
    {
        static void Call(object form, string method, params object[] args)
        {
            // Instance | NonPublic finds only non-public instance methods. With no args, it passes
            // (form, EventArgs.Empty) to fit an event-handler signature; with args, it passes them
            // as given.
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args.Length > 0 ? args : new object[] { form, EventArgs.Empty });
        }

        [Fact]
        public void Style_SavesToMappingStyleXml_AndAppliesToInputBoxes_ClearsTheImageOnYes()
        {
            Start("Dialogs");
            string file = TaxRunning.Global.GetFullPath(@"Resources\mapping_style.xml");
            // The original file content is kept so the finally block can write it back.
            string kept = File.ReadAllText(file);
            frmStyle form = Open<frmStyle>("frmStyle");
            try
            {
                Assert.Equal("default", Field<ComboBox>(form, "skyComboBox_Style").SelectedItem);
                Assert.Equal("LightPink", Field<MyTextBox>(form, "skyTextBox_Textbox_MustInput").Text);
                Field<MyTextBox>(form, "skyTextBox_Textbox_MustInput").Text = "#FFCC00";
                Field<MyTextBox>(form, "skyTextBox_MainForm_BackColor").Text = "#336699";
                Field<ComboBox>(form, "skyComboBox_ImageLayout").SelectedItem = "Stretch";
                Call(form, "skyButton_Save_Click");
                // The save handler applies the new colour to the static ContrlBackColor settings,
                // not only to the file.
                Assert.Equal(ColorTranslator.FromHtml("#FFCC00"), ContrlBackColor.InputControlMustInput);
                string saved = File.ReadAllText(file);
                Assert.Contains("<mustinput>#FFCC00</mustinput>", saved);
                Assert.Contains("<backcolor>#336699</backcolor>", saved);
                Assert.Contains("<imagelayout>Stretch</imagelayout>", saved);
                Assert.Equal("界面风格已保存。", Hint(form));

                DataTable styles = Field<DataSet>(form, "dsStyle").Tables["style"];
                // An image name is set first, so that clearing it after the yes answer can be
                // seen.
                styles.Rows[0]["form_backimage"] = "back.png";
                using (AnswerDialogs()) Call(form, "skyButton_Form_ClearBackImage_Click");
                Assert.Equal("", styles.Rows[0]["form_backimage"]);
            }
            finally
            {
                form.Close();
                File.WriteAllText(file, kept);
                // Applying the style again after restoring the file brings the must-input colour
                // back to LightPink, which is checked after finally.
                frmStyle.ApplyStyle(null);
            }
            Assert.Equal(Color.LightPink, ContrlBackColor.InputControlMustInput);
        }

        [Fact]
        public void ToolOption_SavesTheChecklistToToolValue()
        {
            Start("Dialogs");
            frmToolOption form = Open<frmToolOption>("frmToolOption");
            // Checking the first item saves "1"; unchecking it in the second run saves "0".
            Field<Sky.Tax.UIControls.CheckedListBox>(form, "checkedListBox_Options").SetItemChecked(0, true);
            using (AnswerDialogs()) Call(form, "btnOK_Click");
            Assert.Equal("1", Sky.Framework.AppSettings.GetConfigValue("toolValue"));
            // OK closes and disposes the form, so a fresh one is opened for the second run.
            Assert.True(form.IsDisposed);
            form = Open<frmToolOption>("frmToolOption");
            Field<Sky.Tax.UIControls.CheckedListBox>(form, "checkedListBox_Options").SetItemChecked(0, false);
            using (AnswerDialogs()) Call(form, "btnOK_Click");
            Assert.Equal("0", Sky.Framework.AppSettings.GetConfigValue("toolValue"));
        }

        [Fact]
        public void RegisterDelegate_EveryLicenceFileFailsTheLicenceCheck_AndNoFileIsRefused()
        {
            Start("Dialogs");
            frmRegister_Delegate form = Open<frmRegister_Delegate>("frmRegister_Delegate");
            try
            {
                // With no file listed, registering stops at a hint.
                Call(form, "btn_register_Click");
                Assert.Equal("请先选择许可证文件。", Hint(form));
                string lic = Path.Combine(Path.GetTempPath(), "3201960001.lic");
                File.WriteAllText(lic, "not a licence");
                // The cast to object makes the string array one argument to Invoke, instead of
                // being spread as the params array itself.
                Call(form, "ListFiles", (object)new[] { lic });
                Assert.Equal("3201960001.lic", Field<Sky.Tax.UIControls.DataGridView>(form, "dgv_cplist").Rows[0].Cells[1].Value);
                using (AnswerDialogs()) Call(form, "btn_register_Click");
                // The failed file is recorded by its name without .lic, followed by CRLF, and
                // nothing counts as a success.
                Assert.Equal("3201960001\r\n", Field<string>(form, "failCompany"));
                Assert.Equal("", Field<string>(form, "successCompany"));
                // With no licence accepted, the licence folder is not created.
                Assert.False(Directory.Exists(Field<string>(form, "licenseDir")));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void About_ShowsUserVersionAndUnregisteredLicence()
        {
            Start("Dialogs");
            frmAbout form = Open<frmAbout>("frmAbout");
            try
            {
                Assert.Equal("用户：系统管理员（admin）", Field<Label>(form, "labUsrInfo").Text);
                Assert.Contains("1.0.0", Field<Label>(form, "labVersion").Text);
                Assert.Equal("注册状态：未注册（没有有效的许可证）", Field<Label>(form, "labRegInfo").Text);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void Input_ChecksLengthAndPattern_ThenReturnsTheValue()
        {
            Start("Dialogs");
            frmInput form = Open<frmInput>("frmInput");
            try
            {
                // The input must be 3 characters: "12" fails the length check and leaves
                // ReturnValue null, "000" passes the length but fails the pattern, and "002" is
                // accepted.
                Assert.Equal(3, form.InputLength);
                Field<TextBox>(form, "txtInput").Text = "12";
                Call(form, "btnOK_Click");
                Assert.Equal("输入的长度应为3位。", form.Error);
                Assert.Null(form.ReturnValue);
                Field<TextBox>(form, "txtInput").Text = "000";
                Call(form, "btnOK_Click");
                Assert.Equal("输入的格式不正确。", Hint(form));
                Field<TextBox>(form, "txtInput").Text = "002";
                Call(form, "btnOK_Click");
                Assert.Equal("002", form.ReturnValue);
                // Acceptance also sets DialogResult to OK.
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void TaxSurvey_ButtonsGoThroughTheTabs()
        {
            Start("Dialogs");
            FrmTaxSurvey form = Open<FrmTaxSurvey>("FrmTaxSurvey");
            TabControl tabs = Field<TabControl>(form, "tb_Survey");
            Assert.Equal(new[] { "退税情况", "单证申请情况", "免抵退情况", "出口退税情况" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            Call(form, "btn_tsqk_Click");
            // After the first two buttons, the third tab is selected.
            Call(form, "btn_dzsqqk_Click");
            Assert.Equal("免抵退情况", tabs.SelectedTab.Text);
            // The last tab's button closes and disposes the form.
            Call(form, "btn_cktsqk_Click");
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void DoubtContext_ListsTheEnterprisesDoubtsOfTheFilingMonth()
        {
            SqliteHelper biz = Start("Dialogs");
            // Only the first row matches both month 202501 and enterprise 0000000001; the others
            // differ in month or in enterprise.
            biz.ExecuteNonQuery("insert into sc_tssh_yd (sbny, pc, sbxh, hgqydm) values ('202501', '001', 1, '0000000001'), ('202412', '001', 2, '0000000001'), ('202501', '001', 3, '0000000002')");
            frmDoubtContext form = Open<frmDoubtContext>("frmDoubtContext");
            try
            {
                Assert.False(form.NoDoubt);
                Assert.Equal(1, form.InfoData.Rows.Count);
                // The first control in the content panel shows the doubt's serial number.
                Assert.Contains("申报序号：1", Field<Panel>(form, "skyPanel_content").Controls[0].Text);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
