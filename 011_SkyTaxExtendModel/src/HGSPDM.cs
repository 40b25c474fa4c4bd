using Sky.Framework;
using Sky.Framework.Helper;

namespace Sky.Tax.Extend.Model
{
    /// <summary>
    /// HGSPDM 海关商品数据实体类
    /// </summary>
    [Table("fl_hgspdm")]
    public class HGSPDM : ObjectBase
    {


        /// <summary>
        /// Runs once, before first use of this type, on any thread.
        /// </summary>
        static HGSPDM()
        {
            // The startup call gets no arguments and its result is discarded.
            ElberexCopyRight.Startup();
        }
    }
}
