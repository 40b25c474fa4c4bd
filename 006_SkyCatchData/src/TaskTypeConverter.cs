namespace Sky.Catch.Data
{
    using System.ComponentModel;

    /// <summary>
    /// An EnumConverter with no overrides, so it converts exactly as the base class does.
    /// </summary>
    internal class TaskTypeConverter : EnumConverter
    {
    }
}
