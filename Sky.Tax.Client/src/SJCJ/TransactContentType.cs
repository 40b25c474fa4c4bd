namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 补录对话框所办理内容的类型(frmSC_TSSB_HZBFB_SUB 只存放,不读取;代码没有说出其各值)
    /// </summary>
    public enum TransactContentType
    {
    }
}
