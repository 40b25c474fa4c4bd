namespace Sky.UpdateService.Util
{
    public delegate void DownloadingEventHandler(object sender, DownloadingEventArgs e);

    public delegate void DownloadFailedEventHandler(object sender, DownloadFailedEventArgs e);
    /// <summary>
    /// 获取版本信息的回调函数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void GetXServiceCompletedEventHandler(object sender, GetXServiceCompletedEventArgs e);
}
