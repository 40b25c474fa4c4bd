/*
 * Packs the submission packages generated for the current SBNY into one zip file. The default path
 * is temp\<SBNY>.zip under the current directory. Package.BatchZip does the packing and calls back
 * once per generated file, and the form appends each name as it is reported, then the package list
 * and the size.
 */
using System;
using System.IO;
using Sky.Tax.RunTime;
using Sky.Tax.SJSBHandler;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Client {
	/// <summary>
	/// 批量打包:当前申报年月已生成的各申报数据包打进一个压缩包
	/// </summary>
	public partial class frmBatchZip {
		public frmBatchZip() {
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			// GetFullPath resolves ./temp against the process's current directory, which may
			// differ from the executable's folder.
			skyTextBox_SaveFile.Text = Path.GetFullPath("./temp/" + TaxRunning.Global.UserSetting.SBNY + ".zip");
		}

		/// <summary>
		/// 打包,逐行列出打进的报文包与压缩包大小
		/// </summary>
		private void skyButton_generation_Click(object sender, EventArgs e) {
			string saveFile = skyTextBox_SaveFile.Text.Trim();
			if (saveFile.Length == 0) {
				ShowMessage("请输入保存文件。");
				return;
			}
			skyTextBox_CreateProcessing.Text = "正在打包，请稍候..." + Environment.NewLine;
			// The as-cast gives null when this form's permission does not implement ITaxZipInfo.
			Package package = new Package(Perm as ITaxZipInfo);
			int count = package.BatchZip(TaxRunning.Global.UserSetting.SBNY, saveFile,
				delegate(object s, GenerateZipEventArgs args) { skyTextBox_CreateProcessing.AppendText("已生成：" + args.ZipFileFullName + Environment.NewLine); });
			// A count of zero returns before PdfZipList and FileSizeList are read.
			if (count == 0) {
				skyTextBox_CreateProcessing.AppendText("暂无可打包的申报数据包。");
				return;
			}
			foreach (string name in package.PdfZipList)
				skyTextBox_CreateProcessing.AppendText("  " + name + Environment.NewLine);
			// Only the first FileSizeList entry is reported as the byte size.
			skyTextBox_CreateProcessing.AppendText("共 " + count + " 个申报数据包，" + package.FileSizeList[0] + " 字节。");
		}
	}
}
