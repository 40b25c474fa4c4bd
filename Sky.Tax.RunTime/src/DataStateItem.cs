namespace Sky.Tax.RunTime
{
    /// <summary>
    /// 数据状态项(纳税调查窗体声明的数据状态;本程序的代码没有使用它的成员)
    /// </summary>
    public class DataStateItem
    {
    }
}
