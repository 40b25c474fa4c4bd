using System.Collections.Generic;
using System.Windows.Forms;

using Sky.Framework.Helper;
using Sky.Framework.UI;
using Sky.Tax.RunTime;
using Sky.Tax.Extend.Factory;


using Sky.Catch.Model;
using Sky.Tax.Extend.RunTime;
using Sky.Tax.DataRestore;


namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// DZQQ variant of the scratch-ticket form. It adds four text inputs to the base form.
    /// </summary>
    public class frmScratchedTicketProcess_DZQQ : frmScratchedTicketProcess
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private TextBox textBox2;
        private Label label3;
        private TextBox textBox3;
        private Label label4;
        private TextBox textBox4;

        static frmScratchedTicketProcess_DZQQ()
        {
            ElberexCopyRight.Startup();
        }

        public frmScratchedTicketProcess_DZQQ()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.label2 = new Label();
            this.textBox2 = new TextBox();
            this.label3 = new Label();
            this.textBox3 = new TextBox();
            this.label4 = new Label();
            this.textBox4 = new TextBox();
            this.pnlSearch.SuspendLayout();
            this.pnlSearch.Height = 66;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 41);
            this.label1.Name = "label1";
            this.label1.Text = "或按发票号";
            this.textBox1.Location = new System.Drawing.Point(90, 37);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(200, 41);
            this.label2.Name = "label2";
            this.label2.Text = "刮销码";
            this.textBox2.Location = new System.Drawing.Point(245, 37);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 21);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(355, 41);
            this.label3.Name = "label3";
            this.label3.Text = "刮销号前缀";
            this.textBox3.Location = new System.Drawing.Point(425, 37);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(80, 21);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(515, 41);
            this.label4.Name = "label4";
            this.label4.Text = "起始序号";
            this.textBox4.Location = new System.Drawing.Point(575, 37);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(60, 21);
            this.textBox4.Text = "1";
            this.pnlSearch.Controls.AddRange(new Control[] { this.label1, this.textBox1, this.label2, this.textBox2, this.label3, this.textBox3, this.label4, this.textBox4 });
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.Name = "frmScratchedTicketProcess_DZQQ";
            this.Text = "单证齐全刮销";
        }

        /// <summary>填了发票号时,取由它得出的报关单号(发票号加两位序号)的未刮销报关单;否则按发票号范围</summary>
        protected override System.Data.DataTable QueryBgd()
        {
            if (textBox1.Text.Trim().Length == 0)
                return base.QueryBgd();
            InvoiceRange range = new InvoiceRange();
            range.Ckfph = textBox1.Text.Trim();
            Sky.Tax.Factory.SqlHelper sql = Sky.Tax.Factory.SqlHelper.Instance();
            List<System.Data.Common.DbParameter> paras = new List<System.Data.Common.DbParameter>();
            List<string> names = new List<string>();
            foreach (string bgdh in range.BgdhList)
            {
                names.Add("@b" + names.Count);
                paras.Add(sql.Parameter(names[names.Count - 1], bgdh));
            }
            return sql.ExecuteDatatable("select c.*, s.id scratchid, s.scratchno, s.scratchcode from ckbgd c left join invoicescratch s on s.bgd_id = c.id "
                + "where c.bgdh in (" + string.Join(", ", names.ToArray()) + ") and s.id is null order by c.bgdh, c.spdm", paras.ToArray());
        }

        /// <summary>刮销码与刮销号取自输入:刮销号为前缀加(起始序号起的)序号</summary>
        protected override void PrepareScratch(ScratchCkbgd bgd, int sequence)
        {
            int start;
            if (!int.TryParse(textBox4.Text.Trim(), out start))
                start = 1;
            bgd.ScratchCode = textBox2.Text.Trim();
            bgd.ScratchNo = textBox3.Text.Trim() + (start + sequence - 1).ToString("000");
        }

        /// <summary>
        /// Links an outbound invoice number to the declaration numbers derived from it.
        /// </summary>
        private class InvoiceRange
        {
            private List<string> _bgdhList = new List<string>();

            private string _ckfph;

            public List<string> BgdhList
            {
                get { return _bgdhList; }
            }

            public string Ckfph
            {
                get
                {
                    return _ckfph;
                }
                // Every assignment appends 101 entries, suffixes "00" through "99" and then "100".
                // For example, "A1" gives "A100" up to "A199" and then "A1100". The list is never
                // cleared here, so a second assignment adds to the entries already there.
                set
                {
                    _ckfph = value;

                    for (int i = 0; i <= 100; i++)
                    {
                        _bgdhList.Add(_ckfph + i.ToString("00"));
                    }
                }
            }

            /// <summary>
            /// Runs once per type, before first use.
            /// </summary>
            static InvoiceRange()
            {
                ElberexCopyRight.Startup();
            }
        }
    }
}
