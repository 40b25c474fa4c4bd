namespace Sky.Tax.RunTime
{
    /// <summary>
    /// 程序的版本类型:业务数据库的产品ID中须含有本版本的位
    /// </summary>
    public enum VersionType
    {
        和畅证券版系统 = 1
    }
}
