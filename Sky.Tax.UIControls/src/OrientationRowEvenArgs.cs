/*
 * Row-change event arguments built on the DataRowEventArgs base, adding only a static constructor
 * that calls ElberexCopyRight.Startup.
 */
namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 行变更事件参数
    /// </summary>
    public class OrientationRowEvenArgs : DataRowEventArgs
    {
        static OrientationRowEvenArgs()
        {
            ElberexCopyRight.Startup();
        }
    }
}
