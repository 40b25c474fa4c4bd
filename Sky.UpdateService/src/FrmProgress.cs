/*
 * Runs one long task behind a topmost progress window without a control box, either a file
 * download or a database upgrade, chosen by the runtime type of the object given to the
 * constructor. Once the window is shown, a short-lived thread posts DoBackWork back to the UI
 * thread, which relabels the two info lines, subscribes to the handler's events and starts the
 * work. Download events show sizes in MB, upgrade events show a name and message, and both set the
 * percentage. Both paths end by exiting the application.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Sky.UpdateService.DataBase;
using Sky.UpdateService.Exe;
using Sky.UpdateService.Util;

namespace Sky.UpdateService
{
    public class FrmProgress : System.Windows.Forms.Form
	{
		private delegate void MyInvoke();
		private System.Windows.Forms.ProgressBar pgbSchedule;
		private System.Windows.Forms.Label label_1;
		private System.Windows.Forms.Label label_2;
		private System.Windows.Forms.Label label_p;
		private System.Windows.Forms.Label lbl_1_msg;
		private System.Windows.Forms.Label lbl_2_msg;
		private System.Windows.Forms.Label lblProgress;
		private System.ComponentModel.IContainer components = null;
		private object _obj = null;
		/// <summary>
		/// The object should be an ExeHandler or DBHandler; for any other object DoBackWork does
		/// nothing, so the window keeps its default text and nothing closes it.
		/// </summary>
		public FrmProgress(object obj)
		{	
			InitializeComponent();
			this.Shown+=new EventHandler(FrmProgress_Shown);	
			// With a maximum of 100, the Progress values the handlers report are used directly as
			// percentages.
			pgbSchedule.Maximum=100;
			_obj=obj;
		}

		private void FrmProgress_Shown(object sender,EventArgs e)
		{
			Thread th=new Thread(new ThreadStart(DoThreading));
			th.Start();
		}

		private void DoThreading()
		{
			// Only this hop is on another thread. BeginInvoke queues DoBackWork back onto the UI
			// thread after Shown, so the window is drawn first and all work below runs on the UI
			// thread.
			this.BeginInvoke(new MyInvoke(DoBackWork));
		}
		private void DoBackWork()
		{
			if(_obj is ExeHandler)
			{
				this.Text="正在下载文件...";
				this.label_1.Text="文件大小：";
				this.label_2.Text="下载大小：";
				this.Refresh();				
				ExeHandler exe_obj=_obj as ExeHandler;				
				// Subscribing before DownLoad is called lets these handlers receive every event
				// DownLoad raises.
				exe_obj.DownLoadStart+=new EventHandler(exe_obj_DownLoadStart);				
				exe_obj.DownLoading+=new DownloadingEventHandler(exe_obj_DownLoading);
				exe_obj.DownLoadFailed+=new DownloadFailedEventHandler(exe_obj_DownLoadFailed);
				exe_obj.DownLoadSucceed+=new EventHandler(exe_obj_DownLoadSucceed);
				exe_obj.DownLoad();
				// This is set only in exe_obj_DownLoadSucceed, when the handler reports
				// NeedUpdateFlag.
				if(ExeHandler.IsNeedUpdate)
				{
					try
					{
						// If stopping or starting fails, a message is shown and the program still
						// exits.
						ExeHandler.StopProcess(ExeHandler.ProcessID);  
						ExeHandler.StartProcess(ExeHandler.AutoUpdateExeName); 
					}
					catch
					{
						MessageBox.Show("运行升级安装程序失败。","提示",MessageBoxButtons.OK,MessageBoxIcon.Information );
					}					
				}
				// Reached after a failed download, a download needing no update, or a started
				// installer.
				Application.Exit();			
			}
			else if(_obj is DBHandler)
			{
				this.Text="程序正在升级...";
				this.label_1.Text="名    称：";
				this.label_2.Text="说    明：";
				this.Refresh();
				DBHandler db_obj=_obj as DBHandler;
				// The handler's messages and progress go through the Lbl_1_Msg, Lbl_2_Msg and
				// Progress setters, which repaint the labels immediately.
				db_obj.UpdateProgess+=new UpdateProgessEventHandler(db_obj_UpdateProgess);
				try
				{
					db_obj.Update();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message,"升级失败",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
				// Exits whether the upgrade succeeded or failed.
				Application.Exit();
			}
		}

		private void exe_obj_DownLoadStart(object sender,EventArgs e)
		{			
		}

		private void db_obj_UpdateProgess(object sender, UpdateProgessEventArgs e)
		{
			this.Lbl_1_Msg=e.Key;
			this.Lbl_2_Msg=e.Msg;
			this.Progress=e.Progress;
		}

		private void exe_obj_DownLoadSucceed(object sender, EventArgs e)
		{
			// The flag is read from the handler held in _obj, not from sender, and copied into the
			// static IsNeedUpdate, which DoBackWork checks after DownLoad returns.
			ExeHandler exe_obj=_obj as ExeHandler;			
			if(exe_obj.NeedUpdateFlag)
				ExeHandler.IsNeedUpdate=true;						
		}

		private void exe_obj_DownLoadFailed(object sender, DownloadFailedEventArgs e)
		{
			// Only a message is shown; IsNeedUpdate is not set here, so DoBackWork then exits
			// without starting the installer.
			MessageBox.Show("下载升级版失败："+e.Message,"提示");
		}

		private void exe_obj_DownLoading(object sender, DownloadingEventArgs e)
		{		
			// Bytes to MB with two decimals, e.g. 1572864 / 1024 / 1024 = 1.5 MB.
			this.Lbl_1_Msg=string.Format("{0} MB",Math.Round(e.TotalSize/1024.0/1024.0,2));
			this.Lbl_2_Msg=string.Format("{0} MB",Math.Round(e.DownloadedSize/1024.0/1024.0,2));
			this.Progress=e.Progress;
		}

        protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.pgbSchedule = new System.Windows.Forms.ProgressBar();
			this.label_1 = new System.Windows.Forms.Label();
			this.label_2 = new System.Windows.Forms.Label();
			this.label_p = new System.Windows.Forms.Label();
			this.lbl_1_msg = new System.Windows.Forms.Label();
			this.lbl_2_msg = new System.Windows.Forms.Label();
			this.lblProgress = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// pgbSchedule
			// 
			this.pgbSchedule.BackColor = System.Drawing.Color.White;
			this.pgbSchedule.Location = new System.Drawing.Point(83, 62);
			this.pgbSchedule.Name = "pgbSchedule";
			this.pgbSchedule.Size = new System.Drawing.Size(257, 15);
			this.pgbSchedule.TabIndex = 0;
			// 
			// label_1
			// 
			this.label_1.AutoSize = true;
			this.label_1.Location = new System.Drawing.Point(12, 11);
			this.label_1.Name = "label_1";
			this.label_1.Size = new System.Drawing.Size(65, 12);
			this.label_1.TabIndex = 2;
			this.label_1.Text = "信  息 1：";
			// 
			// label_2
			// 
			this.label_2.AutoSize = true;
			this.label_2.Location = new System.Drawing.Point(12, 35);
			this.label_2.Name = "label_2";
			this.label_2.Size = new System.Drawing.Size(65, 12);
			this.label_2.TabIndex = 3;
			this.label_2.Text = "信  息 2：";
			// 
			// label_p
			// 
			this.label_p.AutoSize = true;
			this.label_p.Location = new System.Drawing.Point(12, 62);
			this.label_p.Name = "label_p";
			this.label_p.Size = new System.Drawing.Size(65, 12);
			this.label_p.TabIndex = 4;
			this.label_p.Text = "进    度：";
			// 
			// lbl_1_msg
			// 
			this.lbl_1_msg.AutoSize = true;
			this.lbl_1_msg.Location = new System.Drawing.Point(83, 11);
			this.lbl_1_msg.Name = "lbl_1_msg";
			this.lbl_1_msg.Size = new System.Drawing.Size(59, 12);
			this.lbl_1_msg.TabIndex = 5;
			this.lbl_1_msg.Text = "请稍候...";
			// 
			// lbl_2_msg
			// 
			this.lbl_2_msg.AutoSize = true;
			this.lbl_2_msg.Location = new System.Drawing.Point(83, 35);
			this.lbl_2_msg.Name = "lbl_2_msg";
			this.lbl_2_msg.Size = new System.Drawing.Size(59, 12);
			this.lbl_2_msg.TabIndex = 6;
			this.lbl_2_msg.Text = "请稍候...";
			// 
			// lblProgress
			// 
			this.lblProgress.AutoSize = true;
			this.lblProgress.ForeColor = System.Drawing.Color.Red;
			this.lblProgress.Location = new System.Drawing.Point(172, 64);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(17, 12);
			this.lblProgress.TabIndex = 8;
			this.lblProgress.Text = "0%";
			// 
			// FrmProgress
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(354, 89);
			this.ControlBox = false;
			this.Controls.Add(this.lblProgress);
			this.Controls.Add(this.lbl_2_msg);
			this.Controls.Add(this.lbl_1_msg);
			this.Controls.Add(this.label_p);
			this.Controls.Add(this.label_2);
			this.Controls.Add(this.label_1);
			this.Controls.Add(this.pgbSchedule);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "FrmProgress";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "软件升级";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		public string  Lbl_1_Msg
		{
			// The controls are refreshed directly because the UI thread is busy with the work and
			// does not repaint. A null value throws on Trim.
			set
			{
				this.lbl_1_msg.Text=value.Trim();
				this.lbl_1_msg.Refresh();
			}
		}
		
		public string Lbl_2_Msg
		{
			set
			{
				// Like Lbl_1_Msg, a null value throws on Trim.
				this.lbl_2_msg.Text=value.Trim();
				this.lbl_2_msg.Refresh();
			}
		}

		public int Progress
		{
			set
			{
				// For example, 45 shows "45%" in the red label before the bar moves.
				this.lblProgress.Text=value.ToString()+"%";
				this.lblProgress.Refresh();
				// ProgressBar.Value throws ArgumentOutOfRangeException outside 0..Maximum (100),
				// after the percent label has already changed.
				this.pgbSchedule.Value=value;
				this.pgbSchedule.Refresh();
			}
		}
	}
}
