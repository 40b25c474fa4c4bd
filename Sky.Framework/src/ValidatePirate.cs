/*
 * Sealed class holding a fixed error message; it makes the shared Startup call when first used.
 */
using System.Management;

using Sky.Framework.UI;

namespace Sky.Framework
{
    /// <summary>
    /// 软件盗版检测
    /// </summary>
    public sealed class ValidatePirate
    {
        private const string errorString = "程序错误，这不是一个经授权的正版程序，本程序功能不受任何限制，但您要重启服务器！";
        static ValidatePirate()
        {
            ElberexCopyRight.Startup();
        }
    }
}
