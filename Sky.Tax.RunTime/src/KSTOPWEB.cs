namespace Sky.Tax.RunTime
{
    /// <summary>
    /// 操作类型(operate_type 列的值)
    /// </summary>
    public class KSTOPWEB
    {
        public enum stopenum
        {
            /// <summary>异动</summary>
            yd
        }
    }
}
