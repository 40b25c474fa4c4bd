using System.Windows.Forms;
using Sky.Framework.Helper;
using Sky.Tax.RunTime;
using Sky.Tax.Factory;
using Sky.Framework;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// Static class, so this constructor runs once, before the first call to any member.
    /// </summary>
    public static class SBSJBackup
    {
        static SBSJBackup()
        {
            ElberexCopyRight.Startup();
        }
    }
}
