using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Client
{
    /// <summary>
    /// 疑点内容
    /// </summary>
    public class frmDoubtContext : TaxForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel skyPanel_content;
        /// <summary>
        /// 标签底色,不同产品使用不同的底色以示区别
        /// </summary>
        private Color LabelBackColor = Color.FromArgb(210, 243, 222);
        /// <summary>
        /// 是否没有发现疑点
        /// </summary>
        private bool noDoubt = false;

        /// <summary>
        /// 是否没有发现疑点
        /// </summary>
        public bool NoDoubt
        {
            get
            {
                return this.noDoubt;
            }
        }

        /// <summary>
        /// Has no setter, so InfoData stays null unless the form fills it.
        /// </summary>
        private DataTable m_InfoData;

        public DataTable InfoData
        {
            get
            {
                return m_InfoData;
            }
        }

        /// <summary>
        /// 从菜单打开:显示菜单参数所指的疑点表中当前企业、当前所属期的疑点
        /// </summary>
        public frmDoubtContext()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyPanel_content = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // skyPanel_content
            // 
            this.skyPanel_content.AutoScroll = true;
            this.skyPanel_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skyPanel_content.Name = "skyPanel_content";
            this.skyPanel_content.Padding = new System.Windows.Forms.Padding(8);
            // 
            // frmDoubtContext
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.skyPanel_content);
            this.Name = "frmDoubtContext";
            this.Text = "疑点内容";
            this.Load += new System.EventHandler(this.frmDoubtContext_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 每条疑点一个标签;没有疑点时如实提示
        /// </summary>
        private void frmDoubtContext_Load(object sender, EventArgs e)
        {
            if (this.m_InfoData == null && this.Perm != null && !string.IsNullOrEmpty(this.Perm.Arguments))
            {
                SqlHelper db = SqlHelper.Instance();
                this.m_InfoData = db.ExecuteDatatable("select * from " + this.Perm.Arguments + " where sbny = @sbny and hgqydm = @hgqydm and delstatus = 0",
                    db.Parameter("@sbny", TaxRunning.Global.UserSetting.SBNY), db.Parameter("@hgqydm", TaxRunning.Global.UserSetting.HGQYDM));
            }
            this.noDoubt = this.m_InfoData == null || this.m_InfoData.Rows.Count == 0;
            this.skyPanel_content.Controls.Clear();
            if (this.noDoubt)
            {
                this.skyPanel_content.Controls.Add(NewLabel("没有发现疑点。"));
                return;
            }
            TablesRemark remark = this.Perm == null ? null : TablesRemark.GetTableRemark(this.Perm.Arguments);
            for (int i = this.m_InfoData.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = this.m_InfoData.Rows[i];
                string text = (i + 1) + ".";
                foreach (DataColumn col in this.m_InfoData.Columns)
                {
                    string caption = col.ColumnName;
                    if (remark != null)
                        foreach (ColsRemark c in remark.Cols)
                            if (c.Name == col.ColumnName)
                                caption = c.Alias;
                    if (row[col].ToString() != "")
                        text += "  " + caption + "：" + row[col];
                }
                this.skyPanel_content.Controls.Add(NewLabel(text));
            }
        }

        private Label NewLabel(string text)
        {
            Label label = new Label();
            label.AutoSize = false;
            label.BackColor = this.LabelBackColor;
            label.Dock = DockStyle.Top;
            label.Height = 24;
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
            return label;
        }
    }
}
