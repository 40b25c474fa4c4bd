namespace Sky.Tax.Client.SJCJ
{
    public partial class frmWS_CGGCSB_TSSB
    {
        /// <summary>
        /// 窗体没有自己的控件:录入控件由基类的录入区按列说明生成
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "frmWS_CGGCSB_TSSB";
        }
    }
}
