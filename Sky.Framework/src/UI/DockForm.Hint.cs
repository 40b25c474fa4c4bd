using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Sky.Framework.UI
{
	/// <summary>
	/// 基础窗体类:右下角滑出的提示框
	/// </summary>
	public partial class DockForm
	{
		/// <summary>提示框停留的时钟周期数(每周期 20 毫秒)</summary>
		const int HINT_SHOW_TICKS = 150;

		/// <summary>正在显示的提示</summary>
		sealed class HintInfo
		{
			internal string Message;
		}

		/// <summary>提示框的状态</summary>
		enum HintState
		{
			Hidden,
			Rising,
			Showing,
			Falling
		}

		public DockForm()
		{
			HintInfoHeigth = 60;
			HintInfoWidth = 260;
			components = new Container();
			_hintTimer = new Timer(components);
			_hintTimer.Interval = 20;
			_hintTimer.Tick += new EventHandler(HintTimer_Tick);
		}

		/// <summary>
		/// 在窗体右下角滑出提示框显示信息,停留片刻后收回
		/// </summary>
		protected void ShowHint(string message)
		{
			if (_hintPanel == null)
			{
				_hintLabel = new Label();
				_hintLabel.Dock = DockStyle.Fill;
				_hintLabel.TextAlign = ContentAlignment.MiddleCenter;
				_hintPanel = new Panel();
				_hintPanel.BorderStyle = BorderStyle.FixedSingle;
				_hintPanel.BackColor = SystemColors.Info;
				_hintPanel.Controls.Add(_hintLabel);
				Controls.Add(_hintPanel);
			}
			_hintInfo = new HintInfo();
			_hintInfo.Message = message;
			_hintLabel.Text = message;
			_hintPanel.Size = new Size(HintInfoWidth, HintInfoHeigth);
			_hintPanel.Location = new Point(ClientSize.Width - HintInfoWidth, ClientSize.Height);
			_hintPanel.BringToFront();
			_hintPanel.Visible = true;
			_hintStep = Math.Max(1, HintInfoHeigth / 10);
			_hintTick = 0;
			_hintState = HintState.Rising;
			_hintShowing = true;
			_hintTimer.Start();
		}

		void HintTimer_Tick(object sender, EventArgs e)
		{
			int top = ClientSize.Height - HintInfoHeigth;
			switch (_hintState)
			{
				case HintState.Rising:
					_hintPanel.Top = Math.Max(top, _hintPanel.Top - _hintStep);
					if (_hintPanel.Top == top)
						_hintState = HintState.Showing;
					break;
				case HintState.Showing:
					if (++_hintTick >= HINT_SHOW_TICKS)
						_hintState = HintState.Falling;
					break;
				case HintState.Falling:
					_hintPanel.Top += _hintStep;
					if (_hintPanel.Top >= ClientSize.Height)
					{
						_hintTimer.Stop();
						_hintPanel.Visible = false;
						_hintShowing = false;
						_hintState = HintState.Hidden;
					}
					break;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
	}
}
