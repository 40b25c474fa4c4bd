namespace Sky.DataMove.Component
{
    /// <summary>
    /// 读取数据前事件
    /// </summary>
    /// <param name="sender">对象</param>
    /// <param name="e">读取数据前事件参数</param>
    public delegate void BeforeReadDataHandler(object sender, BeforeReadDataArgs e);
}
