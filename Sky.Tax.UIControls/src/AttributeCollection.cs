/*
 * Hashtable of control attributes that adds nothing but a static constructor calling
 * ElberexCopyRight.Startup.
 */
using System.Collections;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 控件属性集合
    /// </summary>
    public class AttributeCollection : Hashtable
    {
        static AttributeCollection()
        {
            ElberexCopyRight.Startup();
        }
    }
}
