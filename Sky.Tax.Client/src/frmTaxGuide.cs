/*
 * Guide page that plays a Flash movie in a control filling the main panel below an 8-pixel top
 * strip. The movie path comes from the menu entry's Arguments and is resolved through
 * TaxRunning.Global.GetFullPath on Load.
 */
using System;
using Sky.Framework;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client
{
    /// <summary>
    /// Guide page. It hosts a Shockwave Flash ActiveX control inside the main panel.
    /// </summary>
    public class frmTaxGuide : TaxForm
    {
        #region 声明

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel skyPanel_top;
        private System.Windows.Forms.Panel skyPanel_main;
        /// <summary>
        /// Flash 播放器(此处为 stubs/AxShockwaveFlash.cs 的替身控件)
        /// </summary>
        private AxShockwaveFlashObjects.AxShockwaveFlash axShockwaveFlash_Guide;

        #endregion

        #region 方法

        public frmTaxGuide()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyPanel_top = new System.Windows.Forms.Panel();
            this.skyPanel_main = new System.Windows.Forms.Panel();
            this.axShockwaveFlash_Guide = new AxShockwaveFlashObjects.AxShockwaveFlash();
            this.skyPanel_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // skyPanel_top
            // 
            this.skyPanel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.skyPanel_top.Name = "skyPanel_top";
            this.skyPanel_top.Size = new System.Drawing.Size(800, 8);
            // 
            // axShockwaveFlash_Guide
            // 
            this.axShockwaveFlash_Guide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axShockwaveFlash_Guide.Name = "axShockwaveFlash_Guide";
            // 
            // skyPanel_main
            // 
            this.skyPanel_main.Controls.Add(this.axShockwaveFlash_Guide);
            this.skyPanel_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skyPanel_main.Name = "skyPanel_main";
            // 
            // frmTaxGuide
            // 
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.skyPanel_main);
            this.Controls.Add(this.skyPanel_top);
            this.Name = "frmTaxGuide";
            this.Text = "申报向导";
            this.Load += new System.EventHandler(this.frmTaxGuide_Load);
            this.skyPanel_main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// 播放菜单参数所指的向导影片(相对于程序目录)
        /// </summary>
        private void frmTaxGuide_Load(object sender, EventArgs e)
        {
            // With no Perm, or with empty Arguments, the Movie property is never set, so the
            // control stays empty.
            if (this.Perm != null && !string.IsNullOrEmpty(this.Perm.Arguments))
                this.axShockwaveFlash_Guide.Movie = TaxRunning.Global.GetFullPath(this.Perm.Arguments);
        }
    }
}
