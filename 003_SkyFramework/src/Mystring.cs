using System;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Sky.Framework
{
    /// <summary>
    /// 字符串常用操作类
    /// </summary>
    public sealed partial class MyString
    {
        private const string strRnd = "0123456789abcdefghijklmnopqrstuvwxyz_ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        /// <summary>
        /// Length of all of strRnd: 10 digits + 26 lowercase + underscore + 26 uppercase = 63.
        /// </summary>
        private const int intRndLenLong = 63;
        /// <summary>
        /// Covers the first 37 characters only: digits, lowercase letters and the underscore, no
        /// uppercase.
        /// </summary>
        private const int intRndLenShort = 37;
        public const string GB2312 = "<meta http-equiv=\"Content-type\" content=\"text/html;charset=gb2312\" />";
        private static String[] RetractArr;
        private static int intRndIndex;
        static MyString()
        {
            ElberexCopyRight.Startup();
            old_acctor_mc();
        }
    }
}
