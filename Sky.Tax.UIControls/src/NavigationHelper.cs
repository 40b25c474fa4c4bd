namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 导航栏的汇总字段状态:当前按哪一列汇总(筛选)、其标题与所选的值
    /// </summary>
    internal class NavigationHelper
    {
        /// <summary>汇总字段的列名</summary>
        public string SummaryCol { get; set; }

        /// <summary>汇总字段的标题</summary>
        public string SummaryColAlias { get; set; }

        /// <summary>汇总字段所选的值;空为不筛选</summary>
        public string SummaryColValue { get; set; }
    }
}
