/*
 * Holds the tax info file name and builds its path in the executable's folder. Also holds the
 * attribute names read from the document elements in that file.
 */
using System.IO;
using System.Windows.Forms;

namespace Sky.Tax.Client
{
    /// <summary>
    /// 税务客户端的常量
    /// </summary>
    public static class SkyTaxConst
    {
        /// <summary>税务信息文件(含退税单证 Tsdzs 的批次前缀与关键字)的文件名</summary>
        public const string TAX_INFO_FILE = "TaxInfo.xml";

        /// <summary>税务信息文件的完整路径(程序目录下)</summary>
        public static string GetTaxInfoFullPath()
        {
            // StartupPath is the running executable's folder, not the working directory, so the
            // path does not depend on where the program is launched from.
            return Path.Combine(Application.StartupPath, TAX_INFO_FILE);
        }
    }

    /// <summary>
    /// 税务信息文件
    /// </summary>
    public static class Tax_Info
    {
        /// <summary>税务信息文件中单证(Tsdzs 的子元素)的属性名</summary>
        public static class Fields
        {
            /// <summary>
            /// XML attribute names are case-sensitive, so these lowercase names must match the file
            /// exactly.
            /// </summary>
            public const string PCPREFIX = "pcprefix";
            public const string TABLENAME = "tablename";
            public const string KEY_NAME = "keyname";
        }
    }
}
