using System.ComponentModel;

namespace Sky.Framework
{
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum DatabaseType
    {
        /// <summary>
        /// None is -1, so the real types number from 0: Sqlite 0 up to VFP 5; later types follow VFP.
        /// </summary>
        [Description("")]
        None = -1,
        [Description("SQLITE DATABASE FILE")]
        Sqlite,
        [Description("MS SQL SERVER 2000")]
        MSSqlServer2000,
        [Description("MS SQL SERVER 2005")]
        MSSqlServer2005,
        [Description("MS SQL SERVER 2008")]
        MSSqlServer2008,
        [Description("MS ACCESS")]
        Access,
        [Description("Visual FoxPro")]
        VFP,
        [Description("MS SQL SERVER")]
        MSSqlServer,
        [Description("MS SQL SERVER (ODBC)")]
        SQLServerODBC,
        [Description("ORACLE (OCI)")]
        OracleOCI
    }
}
