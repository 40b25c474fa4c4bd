/*
 * Online help window: an address bar above an embedded WebBrowser. On load it opens
 * HELP_ONLINE_URL, or TaxRunning.Global.UrlHelpOnLine when the caller set none. Both the load and
 * the Go button navigate only to absolute addresses taken from the text box.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SysConfigs
{
    public class frmHelpOnLine : TaxForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel skyPanel1;
        private System.Windows.Forms.Label lb_Address;
        private Sky.Tax.UIControls.MyTextBox txt_Address;
        private System.Windows.Forms.Button btn_Go;
        private System.Windows.Forms.WebBrowser web_Brower;

        /// <summary>
        /// Address the embedded browser opens; it is set by the caller, not read from
        /// configuration.
        /// </summary>
        public string HELP_ONLINE_URL
        {
            get;
            set;
        }

        

        static frmHelpOnLine()
        {
            ElberexCopyRight.Startup();
        }

        public frmHelpOnLine()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyPanel1 = new Panel();
            this.lb_Address = new Label();
            this.txt_Address = new Sky.Tax.UIControls.MyTextBox();
            this.btn_Go = new Button();
            this.web_Brower = new WebBrowser();
            this.skyPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_Address
            // 
            this.lb_Address.Location = new System.Drawing.Point(4, 6);
            this.lb_Address.Name = "lb_Address";
            this.lb_Address.Size = new System.Drawing.Size(50, 21);
            this.lb_Address.Text = "地址：";
            this.lb_Address.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Address
            // 
            this.txt_Address.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txt_Address.Location = new System.Drawing.Point(58, 6);
            this.txt_Address.Name = "txt_Address";
            this.txt_Address.Size = new System.Drawing.Size(560, 21);
            this.txt_Address.TabIndex = 0;
            // 
            // btn_Go
            // 
            this.btn_Go.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_Go.Location = new System.Drawing.Point(624, 5);
            this.btn_Go.Name = "btn_Go";
            this.btn_Go.Size = new System.Drawing.Size(60, 23);
            this.btn_Go.TabIndex = 1;
            this.btn_Go.Text = "转到";
            this.btn_Go.Click += new EventHandler(this.btn_Go_Click);
            // 
            // skyPanel1
            // 
            this.skyPanel1.Controls.Add(this.lb_Address);
            this.skyPanel1.Controls.Add(this.txt_Address);
            this.skyPanel1.Controls.Add(this.btn_Go);
            this.skyPanel1.Dock = DockStyle.Top;
            this.skyPanel1.Name = "skyPanel1";
            this.skyPanel1.Size = new System.Drawing.Size(690, 34);
            // 
            // web_Brower
            // 
            this.web_Brower.Dock = DockStyle.Fill;
            this.web_Brower.Name = "web_Brower";
            // 
            // frmHelpOnLine
            // 
            this.AcceptButton = this.btn_Go;
            this.ClientSize = new System.Drawing.Size(690, 480);
            this.Controls.Add(this.web_Brower);
            this.Controls.Add(this.skyPanel1);
            this.Name = "frmHelpOnLine";
            this.Text = "在线帮助";
            this.Load += new EventHandler(this.frmHelpOnLine_Load);
            this.skyPanel1.ResumeLayout(false);
            this.skyPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 打开调用者给出的网址;菜单打开时(没有给出)用升级服务告知的在线帮助网址
        /// </summary>
        private void frmHelpOnLine_Load(object sender, EventArgs e)
        {
            // A null or empty address means the form was opened without one, so the global help
            // address is used.
            if (string.IsNullOrEmpty(HELP_ONLINE_URL))
            {
                HELP_ONLINE_URL = TaxRunning.Global.UrlHelpOnLine;
            }
            // The box is filled first, because Go reads the box and not the property.
            txt_Address.Text = HELP_ONLINE_URL;
            Go();
        }

        private void btn_Go_Click(object sender, EventArgs e)
        {
            Go();
        }

        /// <summary>
        /// 浏览器转到地址栏的网址;不是完整的网址时提示
        /// </summary>
        private void Go()
        {
            Uri uri;
            // Only absolute addresses pass; relative text such as help/index.html gets a message
            // and no navigation.
            if (!Uri.TryCreate(txt_Address.Text.Trim(), UriKind.Absolute, out uri))
            {
                ShowMessage("网址无效：" + txt_Address.Text);
                return;
            }
            web_Brower.Navigate(uri);
        }
    }
}
