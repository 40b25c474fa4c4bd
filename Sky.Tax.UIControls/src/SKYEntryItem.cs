/*
 * One drop-down entry that pairs a shown name with a result value; ToString returns the name, so a
 * combo box holding these items shows the name.
 */
namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 下拉输入框(ComboBox)的一项:显示名与结果值,来自数据源的 PC_Name_FIELD、PC_Value_FIELD 列
    /// </summary>
    public class SKYEntryItem
    {
        public SKYEntryItem(string name, string value)
        {
            PC_Name = name;
            PC_Value = value;
        }

        public string PC_Name { get; private set; }

        public string PC_Value { get; private set; }

        public override string ToString()
        {
            return PC_Name;
        }
    }
}
