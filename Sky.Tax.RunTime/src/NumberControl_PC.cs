/*
 * Wraps a batch value for a selection list, whose items display through ToString.
 */
namespace Sky.Tax.RunTime
{
    /// <summary>
    /// 批次选择列表中的一个批次:显示其值
    /// </summary>
    public class NumberControl_PC
    {
        public NumberControl_PC(string value)
        {
            // Null becomes empty, so ToString never returns null.
            Value = value ?? "";
        }

        /// <summary>批次</summary>
        public string Value { get; private set; }

        public override string ToString()
        {
            return Value;
        }
    }
}
