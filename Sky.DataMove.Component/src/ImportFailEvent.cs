namespace Sky.DataMove.Component
{
    /// <summary>
    /// 导入数据失败事件
    /// </summary>
    /// <param name="sender">对象</param>
    /// <param name="e">导入数据失败事件参数</param>
    public delegate void ImportFailHandler(object sender, ImportFailEventArgs e);
}
