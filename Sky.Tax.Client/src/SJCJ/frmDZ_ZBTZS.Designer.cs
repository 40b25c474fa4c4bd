namespace Sky.Tax.Client.SJCJ
{
    public partial class frmDZ_ZBTZS
    {
        /// <summary>
        /// 工具栏在上,通知书(PhileCtrlTZS)与申报清单(PhileCtrlSbqd)两个录入控件上下排列
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skyToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelPC = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxPC = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelZmbh = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxTzsbh = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.Print = new System.Windows.Forms.ToolStripSplitButton();
            this.PrintTZS = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintTssb = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintBntssb = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.PhileCtrlTZS = new Sky.Tax.UIControls.DataViewControl();
            this.PhileCtrlSbqd = new Sky.Tax.UIControls.DataViewControl();
            this.sfg = new System.Windows.Forms.SaveFileDialog();
            this.toolStripLabelPC.Text = "批次";
            this.toolStripLabelZmbh.Text = "Zmbh";
            this.PrintTZS.Text = "TZS";
            this.PrintTssb.Text = "Tssb";
            this.PrintBntssb.Text = "Bntssb";
            this.Print.Name = "Print";
            this.Print.Text = "Print";
            this.PrintTZS.Click += new System.EventHandler(this.PrintTZS_Click);
            this.PrintTssb.Click += new System.EventHandler(this.PrintTssb_Click);
            this.PrintBntssb.Click += new System.EventHandler(this.PrintBntssb_Click);
            this.Print.ButtonClick += new System.EventHandler(this.PrintTZS_Click);
            this.Print.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.PrintTZS, this.PrintTssb, this.PrintBntssb });
            this.toolStripComboBoxPC.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxPC_SelectedIndexChanged);
            this.toolStripComboBoxTzsbh.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxTzsbh_SelectedIndexChanged);
            this.PhileCtrlTZS.Name = "PhileCtrlTZS";
            this.PhileCtrlTZS.BeforeUpdateData += new Sky.Tax.UIControls.DataRowEventHandler(this.PhileCtrlTZS_BeforeUpdateData);
            this.PhileCtrlTZS.AfterNewData += delegate(object sender, Sky.Tax.UIControls.DataRowEventArgs e) { OnAfterNewData_TZS(e); };
            this.PhileCtrlSbqd.Name = "PhileCtrlSbqd";
            this.PhileCtrlSbqd.AfterNewData += delegate(object sender, Sky.Tax.UIControls.DataRowEventArgs e) { OnAfterNewData_Sbqd(e); };
            this.PhileCtrlSbqd.AfterDataStateChanged += delegate(object sender, Sky.Tax.UIControls.DataStateChangedEventArgs e) { OnAfterDataStateChanged_Sbqd(e); };
            this.Name = "frmDZ_ZBTZS";
            this.Load += new System.EventHandler(this.frmDZ_ZBTZS_Load);
            TwoViewLayout.Lay(this, this.skyToolStrip, new System.Windows.Forms.ToolStripItem[] {
                this.toolStripLabelPC, this.toolStripComboBoxPC, this.toolStripSeparator1,
                this.toolStripLabelZmbh, this.toolStripComboBoxTzsbh, this.toolStripSeparator2,
                this.Print, this.toolStripSeparator3 },
                this.PhileCtrlTZS, this.PhileCtrlSbqd);
        }
    }
}
