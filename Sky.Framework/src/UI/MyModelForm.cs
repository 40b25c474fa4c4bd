using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.ComponentModel;
#pragma warning disable 1591
namespace Sky.Framework.UI
{
	/// <summary>
	/// 模式窗体类
	/// </summary>
	public partial class MyModelForm : Form, IForm
	{
		/// <summary>
		/// Win32 flag 0x0000: RemoveMenu treats uPosition as a command ID, not as a position.
		/// </summary>
		public const int MF_BYCOMMAND = 0;

		ISysPerm _perm;
		LinearGradientMode _linearGradientMode;
		MyModelForm.HintInfo _hintInfo;
		MyModelForm.HintState _hintState;
		int _hintTick;
		int _hintStep;
		Panel _hintPanel;
		Label _hintLabel;
		Timer _hintTimer;
		IContainer components;
		bool _hintShowing;

		/// <summary>
		/// SetLastError lets callers read the Win32 error with Marshal.GetLastWin32Error after a
		/// failed call.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "GetSystemMenu", SetLastError = true)]
		public static extern IntPtr GetSystemMenu(IntPtr hwnd, bool bRevert);

		[DllImport("user32.dll", EntryPoint = "GetMenuItemCount", SetLastError = true)]
		public static extern int GetMenuItemCount(IntPtr hMenu);

		/// <summary>
		/// Returns zero when the call fails.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "RemoveMenu", SetLastError = true)]
		public static extern int RemoveMenu(IntPtr hMenu, int uPosition, int uFlags);

		/// <summary>
		/// 获取或设置权限描述实例
		/// </summary>
		public ISysPerm Perm
		{
			get { return _perm; }
			set { _perm = value; }
		}
		public string CurrentPath { get; }
		/// <summary>
		/// 获取或设置窗体渐变模式
		/// </summary>
		public LinearGradientMode LinearGradientMode
		{
			get { return _linearGradientMode; }
			set { _linearGradientMode = value; }
		}
		/// <summary>
		/// 获取或设置提示框的高
		/// </summary>
		public int HintInfoHeigth { get; set; }
		/// <summary>
		/// 获取或设置提示框的宽
		/// </summary>
		public int HintInfoWidth { get; set; }
		/// <summary>
		/// 获取或设置是否显示关闭按钮
		/// </summary>
		public bool CloseButton { get; set; }

		/// <summary>
		/// 显示等候窗口
		/// </summary>
		public void ShowWaiting(string msg)
		{
			RunningBase.Global.ShowWaiting(msg);
		}

		/// <summary>
		/// 在窗体右下角显示提示信息
		/// </summary>
		public void ShowMessage(string message)
		{
			ShowHint(message);
		}

		/// <summary>
		/// Runs once before the first modal form is created.
		/// </summary>
		static MyModelForm()
		{
			ElberexCopyRight.Startup();
		}
	}
}
