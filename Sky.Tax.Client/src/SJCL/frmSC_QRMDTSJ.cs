/*
 * Copies customs declarations from the catcher database's ckbgd table into the business table
 * sc_tssb_dzqq, under the current filing month and a chosen target batch. Load creates sqlHelper,
 * lists the document types and target batches, and reads the request months from ckbgd; choosing a
 * month lists its batches. Collect queries ckbgd by month, batch and a prefix of the chosen
 * document column into ListItem, puts a boolean xz selection column first and binds the table. The
 * select-all box and Submit both work on ListItem. Submit checks the selected rows, numbers them
 * after the target batch's highest sbxh, optionally spreads the frmFTYBY amount over their FOB
 * values, and inserts them in one call.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Config;
using Sky.Framework.Helper;
using Sky.Tax.Extend.RunTime;
using Sky.Tax.Catchers.Factory;

namespace Sky.Tax.Client.SJCL
{
    //申报数据提交
    public class frmSC_QRMDTSJ : TaxForm
    {
        #region 界面设计
        private System.ComponentModel.IContainer components;
        private Panel skyPanel_top;
        private GroupBox skyGroupBox2;
        private Button btn_sq;
        private Sky.Tax.UIControls.DataGridView skyDataGridView_showData;
        private Button btn_CjNotSq;
        private Button btn_CjAndSq;
        private CheckBox checkBox_checkAll;
        private GroupBox skyGroupBox3;
        private ComboBox skyComboBox_qq_pc;
        private Label Label2;
        private ComboBox skyComboBox_qq_sbny;
        private Label Label_pc;
        private Sky.Tax.UIControls.MyTextBox txt_DzValue;
        private ComboBox skyComboBox_dzType;
        private GroupBox skyGroupBox1;
        private Label LabelCurrrentSBNY;
        private ComboBox skyComboBoxTargetPC;
        private Label Label1;
        private Label Label3;
        private CheckBox checkBox_FOB;
        #endregion
        /// <summary>
        /// 分摊运保佣 button, declared outside the designer region; InitializeComponent wires it like the rest.
        /// </summary>
        private Button btn_ftyby;
        /// <summary>
        /// Starts null and must be assigned before any query is run.
        /// </summary>
        private SqlHelper sqlHelper = null;
        /// <summary>
        /// Taken from the factory when each instance is created, independently of sqlHelper.
        /// </summary>
        protected Sky.Framework.Helper.IDatabaseAccess catcherHelper = SkySqlHelperFactory.GetSqlHelper();
        /// <summary>
        /// Null until the first collect; each collect replaces it, and the select-all handler and
        /// Submit check for null.
        /// </summary>
        DataTable ListItem = null;
        /// <summary>
        /// Remembers the previous declaration number so a repeat can be detected.
        /// </summary>
        private string lastBgdh;

        /// <summary>
        /// 分摊的运保佣总金额(frmFTYBY 输入)
        /// </summary>
        private double ybyje;

        /// <summary>
        /// 单证类型与采集库中的列
        /// </summary>
        private static readonly string[][] DZ_TYPES = { new[] { "报关单号", "bgdh" }, new[] { "出口日期", "ckrq" } };

        public frmSC_QRMDTSJ()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyPanel_top = new Panel();
            this.skyGroupBox3 = new GroupBox();
            this.Label2 = new Label();
            this.skyComboBox_qq_sbny = new ComboBox();
            this.Label_pc = new Label();
            this.skyComboBox_qq_pc = new ComboBox();
            this.skyComboBox_dzType = new ComboBox();
            this.txt_DzValue = new Sky.Tax.UIControls.MyTextBox();
            this.btn_CjNotSq = new Button();
            this.skyGroupBox1 = new GroupBox();
            this.Label1 = new Label();
            this.LabelCurrrentSBNY = new Label();
            this.Label3 = new Label();
            this.skyComboBoxTargetPC = new ComboBox();
            this.checkBox_FOB = new CheckBox();
            this.btn_ftyby = new Button();
            this.btn_sq = new Button();
            this.btn_CjAndSq = new Button();
            this.skyGroupBox2 = new GroupBox();
            this.checkBox_checkAll = new CheckBox();
            this.skyDataGridView_showData = new Sky.Tax.UIControls.DataGridView();
            this.skyPanel_top.SuspendLayout();
            this.skyGroupBox3.SuspendLayout();
            this.skyGroupBox1.SuspendLayout();
            this.skyGroupBox2.SuspendLayout();
            ((ISupportInitialize)(this.skyDataGridView_showData)).BeginInit();
            this.SuspendLayout();
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(8, 22);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(70, 21);
            this.Label2.Text = "请求年月：";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skyComboBox_qq_sbny
            // 
            this.skyComboBox_qq_sbny.DropDownStyle = ComboBoxStyle.DropDownList;
            this.skyComboBox_qq_sbny.Location = new System.Drawing.Point(80, 22);
            this.skyComboBox_qq_sbny.Name = "skyComboBox_qq_sbny";
            this.skyComboBox_qq_sbny.Size = new System.Drawing.Size(90, 20);
            this.skyComboBox_qq_sbny.TabIndex = 0;
            this.skyComboBox_qq_sbny.SelectedIndexChanged += new System.EventHandler(this.skyComboBox_qq_sbny_SelectedIndexChanged);
            // 
            // Label_pc
            // 
            this.Label_pc.Location = new System.Drawing.Point(176, 22);
            this.Label_pc.Name = "Label_pc";
            this.Label_pc.Size = new System.Drawing.Size(70, 21);
            this.Label_pc.Text = "请求批次：";
            this.Label_pc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skyComboBox_qq_pc
            // 
            this.skyComboBox_qq_pc.DropDownStyle = ComboBoxStyle.DropDownList;
            this.skyComboBox_qq_pc.Location = new System.Drawing.Point(248, 22);
            this.skyComboBox_qq_pc.Name = "skyComboBox_qq_pc";
            this.skyComboBox_qq_pc.Size = new System.Drawing.Size(80, 20);
            this.skyComboBox_qq_pc.TabIndex = 1;
            // 
            // skyComboBox_dzType
            // 
            this.skyComboBox_dzType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.skyComboBox_dzType.Location = new System.Drawing.Point(340, 22);
            this.skyComboBox_dzType.Name = "skyComboBox_dzType";
            this.skyComboBox_dzType.Size = new System.Drawing.Size(90, 20);
            this.skyComboBox_dzType.TabIndex = 2;
            // 
            // txt_DzValue
            // 
            this.txt_DzValue.Location = new System.Drawing.Point(436, 22);
            this.txt_DzValue.Name = "txt_DzValue";
            this.txt_DzValue.Size = new System.Drawing.Size(150, 21);
            this.txt_DzValue.TabIndex = 3;
            // 
            // btn_CjNotSq
            // 
            this.btn_CjNotSq.Location = new System.Drawing.Point(596, 19);
            this.btn_CjNotSq.Name = "btn_CjNotSq";
            this.btn_CjNotSq.Size = new System.Drawing.Size(90, 26);
            this.btn_CjNotSq.TabIndex = 4;
            this.btn_CjNotSq.Text = "采集";
            this.btn_CjNotSq.Click += new System.EventHandler(this.btn_CjNotSq_Click);
            // 
            // skyGroupBox3
            // 
            this.skyGroupBox3.Controls.Add(this.Label2);
            this.skyGroupBox3.Controls.Add(this.skyComboBox_qq_sbny);
            this.skyGroupBox3.Controls.Add(this.Label_pc);
            this.skyGroupBox3.Controls.Add(this.skyComboBox_qq_pc);
            this.skyGroupBox3.Controls.Add(this.skyComboBox_dzType);
            this.skyGroupBox3.Controls.Add(this.txt_DzValue);
            this.skyGroupBox3.Controls.Add(this.btn_CjNotSq);
            this.skyGroupBox3.Location = new System.Drawing.Point(4, 2);
            this.skyGroupBox3.Name = "skyGroupBox3";
            this.skyGroupBox3.Size = new System.Drawing.Size(700, 54);
            this.skyGroupBox3.Text = "采集的报关单(单证类型与值,值为空时全部)";
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(8, 22);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(70, 21);
            this.Label1.Text = "申报年月：";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelCurrrentSBNY
            // 
            this.LabelCurrrentSBNY.Location = new System.Drawing.Point(80, 22);
            this.LabelCurrrentSBNY.Name = "LabelCurrrentSBNY";
            this.LabelCurrrentSBNY.Size = new System.Drawing.Size(70, 21);
            this.LabelCurrrentSBNY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(176, 22);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(70, 21);
            this.Label3.Text = "目标批次：";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skyComboBoxTargetPC
            // 
            this.skyComboBoxTargetPC.Location = new System.Drawing.Point(248, 22);
            this.skyComboBoxTargetPC.Name = "skyComboBoxTargetPC";
            this.skyComboBoxTargetPC.Size = new System.Drawing.Size(80, 20);
            this.skyComboBoxTargetPC.TabIndex = 5;
            // 
            // checkBox_FOB
            // 
            this.checkBox_FOB.Location = new System.Drawing.Point(340, 22);
            this.checkBox_FOB.Name = "checkBox_FOB";
            this.checkBox_FOB.Size = new System.Drawing.Size(70, 21);
            this.checkBox_FOB.TabIndex = 6;
            this.checkBox_FOB.Text = "FOB";
            // 
            // btn_ftyby
            // 
            this.btn_ftyby.Location = new System.Drawing.Point(412, 19);
            this.btn_ftyby.Name = "btn_ftyby";
            this.btn_ftyby.Size = new System.Drawing.Size(80, 26);
            this.btn_ftyby.TabIndex = 7;
            this.btn_ftyby.Text = "分摊运保佣";
            this.btn_ftyby.Click += new System.EventHandler(this.btn_ftyby_Click);
            // 
            // btn_sq
            // 
            this.btn_sq.Location = new System.Drawing.Point(500, 19);
            this.btn_sq.Name = "btn_sq";
            this.btn_sq.Size = new System.Drawing.Size(90, 26);
            this.btn_sq.TabIndex = 8;
            this.btn_sq.Text = "申请";
            this.btn_sq.Click += new System.EventHandler(this.btn_sq_Click);
            // 
            // btn_CjAndSq
            // 
            this.btn_CjAndSq.Location = new System.Drawing.Point(596, 19);
            this.btn_CjAndSq.Name = "btn_CjAndSq";
            this.btn_CjAndSq.Size = new System.Drawing.Size(90, 26);
            this.btn_CjAndSq.TabIndex = 9;
            this.btn_CjAndSq.Text = "采集并申请";
            this.btn_CjAndSq.Click += new System.EventHandler(this.btn_CjAndSq_Click);
            // 
            // skyGroupBox1
            // 
            this.skyGroupBox1.Controls.Add(this.Label1);
            this.skyGroupBox1.Controls.Add(this.LabelCurrrentSBNY);
            this.skyGroupBox1.Controls.Add(this.Label3);
            this.skyGroupBox1.Controls.Add(this.skyComboBoxTargetPC);
            this.skyGroupBox1.Controls.Add(this.checkBox_FOB);
            this.skyGroupBox1.Controls.Add(this.btn_ftyby);
            this.skyGroupBox1.Controls.Add(this.btn_sq);
            this.skyGroupBox1.Controls.Add(this.btn_CjAndSq);
            this.skyGroupBox1.Location = new System.Drawing.Point(4, 60);
            this.skyGroupBox1.Name = "skyGroupBox1";
            this.skyGroupBox1.Size = new System.Drawing.Size(700, 54);
            this.skyGroupBox1.Text = "申请:所选报关单写入单证请求的目标批次";
            // 
            // skyPanel_top
            // 
            this.skyPanel_top.Controls.Add(this.skyGroupBox3);
            this.skyPanel_top.Controls.Add(this.skyGroupBox1);
            this.skyPanel_top.Dock = DockStyle.Top;
            this.skyPanel_top.Name = "skyPanel_top";
            this.skyPanel_top.Size = new System.Drawing.Size(760, 118);
            // 
            // checkBox_checkAll
            // 
            this.checkBox_checkAll.Dock = DockStyle.Top;
            this.checkBox_checkAll.Name = "checkBox_checkAll";
            this.checkBox_checkAll.Size = new System.Drawing.Size(760, 22);
            this.checkBox_checkAll.TabIndex = 10;
            this.checkBox_checkAll.Text = "全选";
            this.checkBox_checkAll.CheckedChanged += new System.EventHandler(this.checkBox_checkAll_CheckedChanged);
            // 
            // skyDataGridView_showData
            // 
            this.skyDataGridView_showData.AllowUserToAddRows = false;
            this.skyDataGridView_showData.AllowUserToDeleteRows = false;
            this.skyDataGridView_showData.Dock = DockStyle.Fill;
            this.skyDataGridView_showData.Name = "skyDataGridView_showData";
            this.skyDataGridView_showData.TabIndex = 11;
            // 
            // skyGroupBox2
            // 
            this.skyGroupBox2.Controls.Add(this.skyDataGridView_showData);
            this.skyGroupBox2.Controls.Add(this.checkBox_checkAll);
            this.skyGroupBox2.Dock = DockStyle.Fill;
            this.skyGroupBox2.Name = "skyGroupBox2";
            this.skyGroupBox2.Text = "报关单";
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.skyGroupBox2);
            this.Controls.Add(this.skyPanel_top);
            this.Name = "frmSC_QRMDTSJ";
            this.Text = "申报数据提交";
            this.Load += new System.EventHandler(this.frmSC_QRMDTSJ_Load);
            this.skyGroupBox3.ResumeLayout(false);
            this.skyGroupBox3.PerformLayout();
            this.skyGroupBox1.ResumeLayout(false);
            this.skyPanel_top.ResumeLayout(false);
            ((ISupportInitialize)(this.skyDataGridView_showData)).EndInit();
            this.skyGroupBox2.ResumeLayout(false);
            this.skyGroupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 当前申报年月与其单证请求的批次;采集库中的请求年月
        /// </summary>
        private void frmSC_QRMDTSJ_Load(object sender, System.EventArgs e)
        {
            // Must be created here, before FillTargetPC and Submit use it.
            sqlHelper = new SqlHelper();
            LabelCurrrentSBNY.Text = TaxRunning.Global.UserSetting.SBNY;
            // Combo item order matches DZ_TYPES, so a selected index indexes DZ_TYPES directly.
            foreach (string[] type in DZ_TYPES)
                skyComboBox_dzType.Items.Add(type[0]);
            skyComboBox_dzType.SelectedIndex = 0;
            FillTargetPC();
            // If the catcher database cannot be read, both collect buttons are disabled and no
            // request month is selected.
            try
            {
                foreach (DataRow row in catcherHelper.ExecuteDatatable("select distinct sbny from ckbgd order by sbny").Rows)
                    skyComboBox_qq_sbny.Items.Add(System.Convert.ToString(row[0]));
            }
            catch (System.Exception ex)
            {
                btn_CjNotSq.Enabled = btn_CjAndSq.Enabled = false;
                ShowMessage("采集库无法读取:" + ex.Message);
                return;
            }
            // Months are ordered ascending, so the last item is the latest month; selecting it
            // fills the batch list.
            if (skyComboBox_qq_sbny.Items.Count > 0)
                skyComboBox_qq_sbny.SelectedIndex = skyComboBox_qq_sbny.Items.Count - 1;
        }

        private void FillTargetPC()
        {
            skyComboBoxTargetPC.Items.Clear();
            // Lists batches already used in sc_tssb_dzqq for the current company and month. The
            // combo is not a drop-down list, so a new batch can be typed as well.
            foreach (DataRow row in sqlHelper.ExecuteDatatable("select distinct pc from sc_tssb_dzqq where delstatus = 0 and hgqydm = @hgqydm and sbny = @sbny order by pc",
                sqlHelper.Parameter("@hgqydm", TaxRunning.Global.UserSetting.HGQYDM), sqlHelper.Parameter("@sbny", TaxRunning.Global.UserSetting.SBNY)).Rows)
                skyComboBoxTargetPC.Items.Add(System.Convert.ToString(row[0]));
        }

        private void skyComboBox_qq_sbny_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            skyComboBox_qq_pc.Items.Clear();
            // Batches here are filtered only by the request month.
            foreach (DataRow row in catcherHelper.ExecuteDatatable("select distinct pc from ckbgd where sbny = @sbny order by pc", CatcherParameter("@sbny", skyComboBox_qq_sbny.Text)).Rows)
                skyComboBox_qq_pc.Items.Add(System.Convert.ToString(row[0]));
            if (skyComboBox_qq_pc.Items.Count > 0)
                skyComboBox_qq_pc.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds a string parameter through catcherHelper and then sets its value, so catcher
        /// queries use that helper's own parameter type.
        /// </summary>
        private System.Data.Common.DbParameter CatcherParameter(string name, object value)
        {
            System.Data.Common.DbParameter p = (System.Data.Common.DbParameter)catcherHelper.CreateParameter(name, "String", 0, null);
            p.Value = value;
            return p;
        }

        /// <summary>
        /// 采集:按请求年月、批次与单证类型、值读出采集库中的报关单,列出待选
        /// </summary>
        private void btn_CjNotSq_Click(object sender, System.EventArgs e)
        {
            // The column name comes from DZ_TYPES, never from user text, before it is pasted into
            // the SQL.
            string col = DZ_TYPES[skyComboBox_dzType.SelectedIndex][1];
            // A "%" is appended, so the value is matched as a prefix: "5300" becomes "5300%". An
            // empty value gives "%", which matches every non-null value.
            ListItem = catcherHelper.ExecuteDatatable(string.Format("select bgdh, ckrq, fob from ckbgd where sbny = @sbny and pc = @pc and {0} like @value order by bgdh", col),
                CatcherParameter("@sbny", skyComboBox_qq_sbny.Text), CatcherParameter("@pc", skyComboBox_qq_pc.Text), CatcherParameter("@value", txt_DzValue.Text.Trim() + "%"));
            // The selection column is added after the query and moved to position 0, so it shows
            // as the first grid column.
            DataColumn choose = ListItem.Columns.Add("xz", typeof(bool));
            choose.SetOrdinal(0);
            // New rows start in the state of the select-all box.
            foreach (DataRow row in ListItem.Rows)
                row["xz"] = checkBox_checkAll.Checked;
            skyDataGridView_showData.DataSource = ListItem;
            skyDataGridView_showData.Columns["xz"].HeaderText = "选择";
            ShowMessage(string.Format("采集到 {0} 份报关单。", ListItem.Rows.Count));
        }

        private void checkBox_checkAll_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ListItem == null)
                return;
            // Changes the rows in ListItem; the bound grid shows the change.
            foreach (DataRow row in ListItem.Rows)
                row["xz"] = checkBox_checkAll.Checked;
        }

        private void btn_ftyby_Click(object sender, System.EventArgs e)
        {
            using (frmFTYBY frm = new frmFTYBY())
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    ybyje = frm.ybyje;
                    // Ticking FOB makes the next Submit spread the entered amount. Cancel leaves
                    // both the amount and the box as they were.
                    checkBox_FOB.Checked = true;
                }
            }
        }

        private void btn_sq_Click(object sender, System.EventArgs e)
        {
            Submit();
        }

        /// <summary>
        /// 采集并申请:采集后全选并申请
        /// </summary>
        private void btn_CjAndSq_Click(object sender, System.EventArgs e)
        {
            // Ticking first means the collect below starts every new row as selected before Submit
            // runs.
            checkBox_checkAll.Checked = true;
            btn_CjNotSq_Click(sender, e);
            Submit();
        }

        /// <summary>
        /// 申请:所选报关单按报关单号依次写入当前申报年月的目标批次(新的申报序号);勾选 FOB 时
        /// FOB 金额减去按其占比分摊的运保佣。报关单号重复或已申请过时一份也不写入
        /// </summary>
        private void Submit()
        {
            // Text is used rather than SelectedItem, so a typed batch is accepted.
            string pc = skyComboBoxTargetPC.Text.Trim();
            // Sorting by bgdh puts equal numbers next to each other, which is what the lastBgdh
            // check relies on.
            DataRow[] rows = ListItem == null ? new DataRow[0] : ListItem.Select("xz = true", "bgdh");
            if (rows.Length == 0)
            {
                ShowMessage("请先采集并选择报关单。");
                return;
            }
            if (pc.Length == 0)
            {
                ShowMessage("请选择或输入目标批次。");
                return;
            }
            string hgqydm = TaxRunning.Global.UserSetting.HGQYDM;
            string sbny = TaxRunning.Global.UserSetting.SBNY;
            double total = 0;
            // Reset for each submit, so the first row is never taken for a repeat.
            lastBgdh = null;
            foreach (DataRow row in rows)
            {
                string bgdh = System.Convert.ToString(row["bgdh"]);
                // A repeat is caught only when it is next to its twin, which the sort above
                // ensures.
                if (bgdh == lastBgdh)
                {
                    ShowMessage(string.Format("报关单号 {0} 选择了两次。", bgdh));
                    return;
                }
                // A number already in sc_tssb_dzqq for this company, in any month or batch, stops
                // the whole submit before any row is inserted.
                if (sqlHelper.ExecuteDatatable("select 1 from sc_tssb_dzqq where delstatus = 0 and hgqydm = @hgqydm and bgdh = @bgdh",
                    sqlHelper.Parameter("@hgqydm", hgqydm), sqlHelper.Parameter("@bgdh", bgdh)).Rows.Count > 0)
                {
                    ShowMessage(string.Format("报关单号 {0} 已申请过。", bgdh));
                    return;
                }
                lastBgdh = bgdh;
                // A missing FOB counts as 0 in the total used for spreading.
                total += row["fob"] == System.DBNull.Value ? 0 : System.Convert.ToDouble(row["fob"]);
            }
            object max = sqlHelper.ExecuteDatatable("select max(sbxh) from sc_tssb_dzqq where delstatus = 0 and hgqydm = @hgqydm and sbny = @sbny and pc = @pc",
                sqlHelper.Parameter("@hgqydm", hgqydm), sqlHelper.Parameter("@sbny", sbny), sqlHelper.Parameter("@pc", pc)).Rows[0][0];
            // An empty batch gives a DBNull max, so numbering starts at 1.
            int sbxh = max == System.DBNull.Value ? 0 : System.Convert.ToInt32(max);
            string[] sqls = new string[rows.Length];
            System.Data.Common.DbParameter[][] paras = new System.Data.Common.DbParameter[rows.Length][];
            for (int i = 0; i < rows.Length; i++)
            {
                double fob = rows[i]["fob"] == System.DBNull.Value ? 0 : System.Convert.ToDouble(rows[i]["fob"]);
                // Each row takes its share of ybyje in proportion to its FOB. With FOB 600 and 400
                // and an amount of 100, the total is 1000, so the rows become 540 and 360.
                // Checking total > 0 avoids dividing by zero.
                if (checkBox_FOB.Checked && total > 0)
                    fob -= ybyje * fob / total;
                sqls[i] = "insert into sc_tssb_dzqq (sbny, pc, sbxh, hgqydm, bgdh, fob) values (@sbny, @pc, @sbxh, @hgqydm, @bgdh, @fob)";
                // Numbers continue from the maximum: with max 5, the rows get 6, 7 and so on. FOB
                // is rounded to two decimals.
                paras[i] = new[] { sqlHelper.Parameter("@sbny", sbny), sqlHelper.Parameter("@pc", pc), sqlHelper.Parameter("@sbxh", sbxh + i + 1),
                    sqlHelper.Parameter("@hgqydm", hgqydm), sqlHelper.Parameter("@bgdh", rows[i]["bgdh"]), sqlHelper.Parameter("@fob", System.Math.Round(fob, 2)) };
            }
            // All inserts go to ExecuteNonQuery in one call, as parallel arrays of statements and
            // parameters.
            sqlHelper.ExecuteNonQuery(sqls, paras);
            // Refilling clears the combo's items, so the batch just used is put back as its text.
            FillTargetPC();
            skyComboBoxTargetPC.Text = pc;
            ShowMessage(string.Format("已把 {0} 份报关单写入 {1} 批次 {2}。", rows.Length, sbny, pc));
        }

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static frmSC_QRMDTSJ()
        {
            ElberexCopyRight.Startup();
        }
    }
}
