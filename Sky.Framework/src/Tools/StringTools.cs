using System;

namespace Sky.Framework.Tools
{
    /// <summary>字符串工具</summary>
    public static class StringTools
    {
        /// <summary>null 与 DBNull 为空串,其余为其文本</summary>
        public static string NoNUll(object value)
        {
            if (value == null || value == DBNull.Value)
                return "";
            return value.ToString();
        }
    }
}
