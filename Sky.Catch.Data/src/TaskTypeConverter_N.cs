/*
 * An EnumConverter subclass that passes its type straight to the base constructor.
 */
namespace Sky.Catch.Data
{
    using System.ComponentModel;

    internal class TaskTypeConverter_N : EnumConverter
    {
        public TaskTypeConverter_N(System.Type type) : base(type)
        {
        }
    }
}
