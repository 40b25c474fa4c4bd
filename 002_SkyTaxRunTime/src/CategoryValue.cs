using Sky.Framework;
using Sky.Factory.Abstract;
using Sky.Factory.Object;

namespace Sky.Tax.RunTime
{
    #region 类别值
    /// <summary>类别值</summary>
    public class CategoryValue : ObjectBase
    {


        /// <summary>
        /// Each type has its own static constructor, so Startup runs again here.
        /// </summary>
        static CategoryValue()
        {
            ElberexCopyRight.Startup();
        }
    }
    #endregion
}
