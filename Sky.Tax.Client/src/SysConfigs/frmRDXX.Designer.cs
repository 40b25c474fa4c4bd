namespace Sky.Tax.Client.SysConfigs
{
    public partial class frmRDXX
    {
        /// <summary>
        /// 窗体没有自己的控件:录入控件由基类的录入区按列说明(表 rdxx)生成
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "frmRDXX";
        }
    }
}
