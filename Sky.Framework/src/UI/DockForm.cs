/*
 * Docking content form, built on DockContent from the WeifenLuo docking library. It holds fields
 * for a timed hint panel (panel, label, timer, tick and step counters, state and info), the hint's
 * width and height, and a FormHidding event.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.ComponentModel;
#pragma warning disable 1591
namespace Sky.Framework.UI
{
	/// <summary>
	/// 基础窗体类
	/// </summary>
	public partial class DockForm : DockContent
	{
		DockForm.HintInfo _hintInfo;
		DockForm.HintState _hintState;
		int _hintTick;
		int _hintStep;
		EventHandler _hintClosed;
		Panel _hintPanel;
		Label _hintLabel;
		Timer _hintTimer;
		IContainer components;
		bool _hintShowing;
		 
		/// <summary>
		/// 发生窗体隐藏事件
		/// </summary>
		public event EventHandler FormHidding;
		 
		/// <summary>
		/// 获取或设置提示框的高
		/// </summary>
		public int HintInfoHeigth { get; set; }
		/// <summary>
		/// 获取或设置提示框的宽
		/// </summary>
		public int HintInfoWidth { get; set; }

		static DockForm()
		{
			ElberexCopyRight.Startup();
			
		}

		
		
	}

}
