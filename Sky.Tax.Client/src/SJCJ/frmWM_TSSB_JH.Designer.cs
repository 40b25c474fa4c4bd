namespace Sky.Tax.Client.SJCJ
{
    public partial class frmWM_TSSB_JH
    {
        /// <summary>
        /// 本窗体没有自己布置的控件:录入区由基类按列说明生成
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "frmWM_TSSB_JH";
        }
    }
}
