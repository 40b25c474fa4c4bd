/*
 * Base form built on DockForm that carries the permission entry it was opened for, a gradient mode
 * and a current path. ShowWaiting forwards to the global running environment, so
 * RunningBase.Global must be set first. ShowMessage forwards to ShowHint.
 */
using System.Windows.Forms;
using Sky.Framework;
using System.Drawing.Drawing2D;
#pragma warning disable 1591
namespace Sky.Framework.UI
{
	/// <summary>
	/// 框架窗体类
	/// </summary>
	public class MyForm:DockForm,IForm
	{
		ISysPerm _perm;
		/// <summary>
		/// 获取或设置权限描述实例
		/// </summary>
		public ISysPerm Perm {
			get
			{
				return _perm;
			}
			set
			{
				_perm = value;
			}
		}
		
				
		LinearGradientMode _linearGradientMode;
		public string CurrentPath { get; }
		/// <summary>
		/// 获取窗体渐变模式
		/// </summary>
		public LinearGradientMode LinearGradientMode { 
			get
			{
				return _linearGradientMode;
			}
			set
			{
				_linearGradientMode = value;
			}
		}
		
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

		static MyForm()
		{
			ElberexCopyRight.Startup();
			
		}

		
	}
}
