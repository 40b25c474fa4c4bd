namespace Sky.Tax.Client.Tools
{
    /// <summary>
    /// 数据转移时为目标批次中的一行取得新的申报序号
    /// </summary>
    public delegate int GetNewSbxhOnMovingDataDelegate(string tableName, string sbny, string pc);

    /// <summary>
    /// 数据转移成功,e.PC 为目标批次
    /// </summary>
    public delegate void MoveDataSuccessEventHandler(object sender, MoveDataSuccessEventArgs e);
}
