/*
 * Fills the About dialog on load from TaxRunning.Global: product title, program and database
 * versions, user, company code, license path, and the registration state read from that license
 * file. A license that cannot be read is shown as unregistered with no validity period.
 */
using System;
using Sky.Tax.RunTime;

namespace Sky.Tax.Client {
	/// <summary>
	/// 关于:程序、版本、登录用户与许可证(注册状态、有效期)
	/// </summary>
	public partial class frmAbout {
		public frmAbout() {
			InitializeComponent();
		}

		/// <summary>
		/// 由运行环境填写程序与用户信息,由许可证读取程序取得注册状态与有效期
		/// </summary>
		private void frmAbout_Load(object sender, EventArgs e) {
			TaxRunning running = TaxRunning.Global;
			// The logo keeps its designer image when no icon is set.
			if (running.Icon != null)
				picLogo.Image = running.Icon.ToBitmap();
			labAppTitle.Text = running.AppVersionType.ToString();
			labVersion.Text = "版本号：" + running.SoftConfigs.VersionNO + "    数据库结构版本号：" + running.SoftConfigs.DB_Version;
			labUsrInfo.Text = "用户：" + running.UserNameCHS + "（" + running.UserID + "）";
			labForComplany.Text = "企业代码：" + running.UserSetting.HGQYDM;
			// The license path is shown even when reading fails, so the user can see which file
			// was looked up.
			License license = TaxRunning.GetLicenseByName(running.PATH_LICENSE_FILE);
			labLicence.Text = running.PATH_LICENSE_FILE;
			if (license == null) {
				labRegInfo.Text = "注册状态：未注册（没有有效的许可证）";
				labStart_End.Text = "有效期：无";
			} else {
				labRegInfo.Text = "注册状态：已注册";
				labStart_End.Text = "有效期至：" + license.EndTime.ToString("yyyy-MM-dd");
			}
		}
	}
}
