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
            InitializeStaticFields();
        }

        /// <summary>
        /// Resets the static fields, as the static initialisers of the other classes do.
        /// </summary>
        private static void InitializeStaticFields()
        {
            MyString.RetractArr = null;
            MyString.intRndIndex = 0;
        }

        /// <summary>
        /// 把字符串中的单引号写成两个，以便放进 SQL 的字符串常量
        /// </summary>
        public static string SqlEncode(string str)
        {
            return str.Replace("'", "''");
        }
    }
}
