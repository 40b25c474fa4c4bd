#region

using Sky.Framework;

#endregion

namespace Sky.Tax.SBSJSH
{
    public class Tssh_yd : ObjectBase
    {
        static Tssh_yd()
        {
            // Runs once per AppDomain, before the first instance or static member use.
            ElberexCopyRight.Startup();
        }
    }
}
