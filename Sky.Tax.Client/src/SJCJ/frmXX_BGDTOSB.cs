using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.RunTime.Factory;
using Sky.Tax.Model;
using Sky.Framework;
using Sky.Tax.Factory;
using Sky.Tax.CKBGDHandler;
using Sky.Tax.ImportHandler;


namespace Sky.Tax.Client.SJCJ
{
    public class frmXX_BGDTOSB : TaxModelForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbl_bgdh;
        private System.Windows.Forms.Label lbl_ckrq;
        private System.Windows.Forms.Label lbl_to;
        private System.Windows.Forms.Button btn_generate;
        private System.Windows.Forms.Button btn_exit;
        private Sky.Tax.UIControls.MyTextBox txt_bgdh;
        private System.Windows.Forms.DateTimePicker dtp_ckrqStart;
        private System.Windows.Forms.DateTimePicker dtp_ckrqEnd;
        private System.Windows.Forms.GroupBox gb_search;
        private System.Windows.Forms.GroupBox gb_form;
        private Sky.Tax.UIControls.ListView lv_form;
        private System.Windows.Forms.Label lbl_result;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.Label lbl_type;
        private System.Windows.Forms.Button btn_all;

        /// <summary>
        /// Whether 全选 last checked every 申报表 in the list; starts false.
        /// </summary>
        private bool allChecked = false;
        /// <summary>
        /// 进口报关单临时表
        /// </summary>
        private DataTable tableXxBgd;
        private string importedTable;
        private string mappingFile;
        private Xx_bgd CKBGD;

        /// <summary>
        /// 当前企业在出口日期范围内(报关单号含所录文字)的报关单
        /// </summary>
        private const string GET_BGD_SQL = "select sbny, pc, sbxh, bgdh, ckrq from xx_bgd where delstatus = 0 and hgqydm = @hgqydm and ckrq >= @begin and ckrq <= @end and ifnull(bgdh, '') like @bgdh order by ckrq, bgdh";
        /// <summary>
        /// 可生成的申报表:系统库中有报关单号(bgdh)列的业务表,报关单信息表本身除外
        /// </summary>
        private const string GET_FORMS_SQL = "select t.name, t.alias from tablesremark t where t.name <> 'xx_bgd' and exists (select 1 from colsremark c where c.tablename = t.name and c.name = 'bgdh') order by t.name";
        private const string GET_MAX_SBXH_SQL_FORMAT = "select max(sbxh) from {0} where hgqydm = @hgqydm and sbny = @sbny and pc = @pc";
        private const string INSERT_SQL_FORMAT = "insert into {0} (sbny, pc, sbxh, hgqydm, bgdh, delstatus, datastatus) values (@sbny, @pc, @sbxh, @hgqydm, @bgdh, 0, '')";

        private SqlHelper sqlHelper;

        public frmXX_BGDTOSB()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gb_search = new System.Windows.Forms.GroupBox();
            this.lbl_bgdh = new System.Windows.Forms.Label();
            this.txt_bgdh = new Sky.Tax.UIControls.MyTextBox();
            this.lbl_ckrq = new System.Windows.Forms.Label();
            this.dtp_ckrqStart = new System.Windows.Forms.DateTimePicker();
            this.lbl_to = new System.Windows.Forms.Label();
            this.dtp_ckrqEnd = new System.Windows.Forms.DateTimePicker();
            this.btn_search = new System.Windows.Forms.Button();
            this.lbl_result = new System.Windows.Forms.Label();
            this.gb_form = new System.Windows.Forms.GroupBox();
            this.lbl_type = new System.Windows.Forms.Label();
            this.lv_form = new Sky.Tax.UIControls.ListView();
            this.btn_all = new System.Windows.Forms.Button();
            this.btn_generate = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // gb_search: 报关单号、出口日期范围、查询
            // 
            this.lbl_bgdh.Location = new System.Drawing.Point(10, 24);
            this.lbl_bgdh.Size = new System.Drawing.Size(70, 21);
            this.lbl_bgdh.Text = "报关单号：";
            this.lbl_bgdh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txt_bgdh.Location = new System.Drawing.Point(84, 24);
            this.txt_bgdh.Name = "txt_bgdh";
            this.txt_bgdh.Size = new System.Drawing.Size(180, 21);
            this.lbl_ckrq.Location = new System.Drawing.Point(10, 56);
            this.lbl_ckrq.Size = new System.Drawing.Size(70, 21);
            this.lbl_ckrq.Text = "出口日期：";
            this.lbl_ckrq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dtp_ckrqStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_ckrqStart.Location = new System.Drawing.Point(84, 56);
            this.dtp_ckrqStart.Name = "dtp_ckrqStart";
            this.dtp_ckrqStart.Size = new System.Drawing.Size(110, 21);
            this.lbl_to.Location = new System.Drawing.Point(196, 56);
            this.lbl_to.Size = new System.Drawing.Size(24, 21);
            this.lbl_to.Text = "至";
            this.lbl_to.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dtp_ckrqEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_ckrqEnd.Location = new System.Drawing.Point(222, 56);
            this.dtp_ckrqEnd.Name = "dtp_ckrqEnd";
            this.dtp_ckrqEnd.Size = new System.Drawing.Size(110, 21);
            this.btn_search.Location = new System.Drawing.Point(350, 54);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(80, 26);
            this.btn_search.Text = "查询";
            this.btn_search.Click += new EventHandler(this.btn_search_Click);
            this.lbl_result.Location = new System.Drawing.Point(84, 86);
            this.lbl_result.Name = "lbl_result";
            this.lbl_result.Size = new System.Drawing.Size(420, 21);
            this.gb_search.Controls.AddRange(new Control[] { this.lbl_bgdh, this.txt_bgdh, this.lbl_ckrq, this.dtp_ckrqStart, this.lbl_to, this.dtp_ckrqEnd, this.btn_search, this.lbl_result });
            this.gb_search.Dock = DockStyle.Top;
            this.gb_search.Height = 116;
            this.gb_search.Text = "报关单";
            // 
            // gb_form: 要生成的申报表
            // 
            this.lbl_type.Dock = DockStyle.Top;
            this.lbl_type.Height = 22;
            this.lbl_type.Text = "把查到的报关单生成到勾选的申报表(当前申报年月,报关单的批次)：";
            this.lv_form.CheckBoxes = true;
            this.lv_form.Dock = DockStyle.Fill;
            this.lv_form.Name = "lv_form";
            this.lv_form.View = View.List;
            this.gb_form.Controls.Add(this.lv_form);
            this.gb_form.Controls.Add(this.lbl_type);
            this.gb_form.Location = new System.Drawing.Point(0, 120);
            this.gb_form.Size = new System.Drawing.Size(520, 200);
            this.gb_form.Text = "申报表";
            this.btn_all.Location = new System.Drawing.Point(240, 330);
            this.btn_all.Name = "btn_all";
            this.btn_all.Size = new System.Drawing.Size(80, 26);
            this.btn_all.Text = "全选";
            this.btn_all.Click += new EventHandler(this.btn_all_Click);
            this.btn_generate.Location = new System.Drawing.Point(330, 330);
            this.btn_generate.Name = "btn_generate";
            this.btn_generate.Size = new System.Drawing.Size(80, 26);
            this.btn_generate.Text = "生成";
            this.btn_generate.Click += new EventHandler(this.btn_generate_Click);
            this.btn_exit.DialogResult = DialogResult.Cancel;
            this.btn_exit.Location = new System.Drawing.Point(420, 330);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(80, 26);
            this.btn_exit.Text = "退出";
            this.CancelButton = this.btn_exit;
            this.ClientSize = new System.Drawing.Size(520, 366);
            this.Controls.Add(this.gb_form);
            this.Controls.Add(this.gb_search);
            this.Controls.Add(this.btn_all);
            this.Controls.Add(this.btn_generate);
            this.Controls.Add(this.btn_exit);
            this.Name = "frmXX_BGDTOSB";
            this.Text = "报关单生成申报数据";
            this.Load += new EventHandler(this.frmXX_BGDTOSB_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 出口日期默认为当前申报年月的整月;列出可生成的申报表
        /// </summary>
        private void frmXX_BGDTOSB_Load(object sender, EventArgs e)
        {
            sqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);
            DateTime month;
            if (DateTime.TryParseExact(TaxRunning.Global.UserSetting.SBNY + "01", "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out month))
            {
                dtp_ckrqStart.Value = month;
                dtp_ckrqEnd.Value = month.AddMonths(1).AddDays(-1);
            }
            lv_form.Items.Clear();
            foreach (DataRow row in Sky.Tax.SysPermHelper.SysDBHelper.DbHelper.ExecuteDatatable(GET_FORMS_SQL).Rows)
            {
                ListViewItem item = lv_form.Items.Add(Convert.ToString(row["alias"]));
                item.Name = Convert.ToString(row["name"]);
            }
        }

        /// <summary>
        /// 查询报关单
        /// </summary>
        private void btn_search_Click(object sender, EventArgs e)
        {
            tableXxBgd = sqlHelper.ExecuteDatatable(GET_BGD_SQL, sqlHelper.Parameter("@hgqydm", TaxRunning.Global.UserSetting.HGQYDM),
                sqlHelper.Parameter("@begin", dtp_ckrqStart.Value.ToString("yyyy-MM-dd")), sqlHelper.Parameter("@end", dtp_ckrqEnd.Value.ToString("yyyy-MM-dd")),
                sqlHelper.Parameter("@bgdh", "%" + txt_bgdh.Text.Trim() + "%"));
            lbl_result.Text = string.Format("查到{0}张报关单", tableXxBgd.Rows.Count);
        }

        /// <summary>
        /// 全选或全不选申报表
        /// </summary>
        private void btn_all_Click(object sender, EventArgs e)
        {
            allChecked = !allChecked;
            foreach (ListViewItem item in lv_form.Items)
                item.Checked = allChecked;
        }

        /// <summary>
        /// 生成:查到的每张报关单在每张勾选的申报表中加一条记录(当前申报年月、报关单的批次、接续的申报序号、报关单号)
        /// </summary>
        private void btn_generate_Click(object sender, EventArgs e)
        {
            if (tableXxBgd == null)
                return;
            string sbny = TaxRunning.Global.UserSetting.SBNY, hgqydm = TaxRunning.Global.UserSetting.HGQYDM;
            foreach (ListViewItem item in lv_form.CheckedItems)
            {
                importedTable = item.Name;
                foreach (DataRow row in tableXxBgd.Rows)
                {
                    CKBGD = new Xx_bgd(row);
                    object max = sqlHelper.ExecuteDatatable(string.Format(GET_MAX_SBXH_SQL_FORMAT, importedTable),
                        sqlHelper.Parameter("@hgqydm", hgqydm), sqlHelper.Parameter("@sbny", sbny), sqlHelper.Parameter("@pc", CKBGD.Pc)).Rows[0][0];
                    sqlHelper.ExecuteNonQuery(new[] { string.Format(INSERT_SQL_FORMAT, importedTable) }, new[] { sqlHelper.Parameter("@sbny", sbny),
                        sqlHelper.Parameter("@pc", CKBGD.Pc),
                        sqlHelper.Parameter("@sbxh", max == DBNull.Value ? 1 : Convert.ToInt32(max) + 1),
                            sqlHelper.Parameter("@hgqydm", hgqydm), sqlHelper.Parameter("@bgdh", CKBGD.Bgdh) });
                }
            }
            lbl_result.Text = string.Format("已生成{0}条申报记录", tableXxBgd.Rows.Count * lv_form.CheckedItems.Count);
        }
    }
}
