/*
 * Registers license files for agent-client companies. The user picks one or more files, which are
 * listed in a grid. On registering, each file is read through TaxRunning.GetLicenseByName; files
 * that give a license are copied into the License folder beside the executable, and their end date
 * is written into their grid row. Files that give no license are collected as failures. FileNames,
 * set when listing, links grid row i to file i, so registering relies on the grid having been
 * filled from that same array.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client.SysConfigs {
    /// <summary>
    /// 代理企业注册:选择各企业的许可证文件,由程序的许可证读取逐个校验,有效的放入许可证目录
    /// </summary>
    public partial class frmRegister_Delegate {
        public frmRegister_Delegate() {
            InitializeComponent();
            openDlg = new OpenFileDialog();
            openDlg.Filter = "许可证文件(*.lic)|*.lic|所有文件(*.*)|*.*";
            // Several files can be picked at once, to register several companies in one pass.
            openDlg.Multiselect = true;
            // The folder is only built here as a path; it is created on the first successful
            // registration.
            licenseDir = Path.Combine(TaxRunning.Global.PATH_EXECUTABLE_FOLDER, "License");
        }

        /// <summary>
        /// 选择许可证文件并列出
        /// </summary>
        private void btn_browse_Click(object sender, EventArgs e) {
            if (openDlg.ShowDialog(this) == DialogResult.OK) {
                ListFiles(openDlg.FileNames);
            }
        }

        private void ListFiles(string[] fileNames) {
            FileNames = fileNames;
            // The semicolon-joined paths are for display only.
            txt_licensePath.Text = string.Join(";", fileNames);
            dgv_cplist.Rows.Clear();
            foreach (string file in fileNames) {
                // One row per file in selection order, with only the second column holding the
                // file name, so row i always belongs to FileNames[i].
                dgv_cplist.Rows.Add("", Path.GetFileName(file), "", "", "");
            }
        }

        /// <summary>
        /// 逐个校验所选的许可证文件:有效的复制到许可证目录并写出有效期,其余列入注册失败的企业
        /// </summary>
        private void btn_register_Click(object sender, EventArgs e) {
            if (FileNames == null || FileNames.Length == 0) {
                ShowMessage("请先选择许可证文件。");
                return;
            }
            // Both lists are reset so each click reports only its own results.
            successCompany = "";
            failCompany = "";
            for (int i = 0; i < FileNames.Length; i++) {
                string name = Path.GetFileNameWithoutExtension(FileNames[i]);
                License license = TaxRunning.GetLicenseByName(FileNames[i]);
                // A null license counts as a failure: the file is not copied and its row keeps an
                // empty end date.
                if (license == null) {
                    failCompany += name + "\r\n";
                    continue;
                }
                // CreateDirectory does nothing when the folder exists, so calling it for every
                // file is harmless.
                Directory.CreateDirectory(licenseDir);
                // Overwrite is true, so a file with the same name already in the folder is
                // replaced.
                File.Copy(FileNames[i], Path.Combine(licenseDir, Path.GetFileName(FileNames[i])), true);
                dgv_cplist.Rows[i].Cells[col_endtime.Index].Value = license.EndTime.ToString("yyyy-MM-dd");
                successCompany += name + "\r\n";
            }
            // An empty list shows 无 in place of company names.
            MessageDialog.ShowPromptMessage("注册成功的企业：\r\n" + (successCompany == "" ? "无\r\n" : successCompany)
                + "注册失败的企业（许可证无效）：\r\n" + (failCompany == "" ? "无\r\n" : failCompany), "代理企业注册", this);
        }
    }
}
