using Sky.Tax.Model;
using Microsoft.Win32;


namespace Sky.Tax.CKBGDHandler
{
    public class Xx_bgd : BizBase
    {
        /// <summary>
        /// Runs once per app domain, before the first use of Xx_bgd.
        /// </summary>
        static Xx_bgd()
        {
            ElberexCopyRight.Startup();
        }


    }
}
