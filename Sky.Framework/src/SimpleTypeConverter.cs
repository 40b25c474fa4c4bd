/*
 * Empty class whose static constructor only makes the shared Startup call.
 */
namespace Sky.Framework
{
    /// <summary>
    /// 简单类型的转换类
    /// </summary>
    public class SimpleTypeConverter
    {

        static SimpleTypeConverter()
        {
            ElberexCopyRight.Startup();
        }
    }
}
