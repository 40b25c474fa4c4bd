using System.Diagnostics;

namespace Sky.Framework.Helper
{
    /// <summary>
    /// Visual FoxPro / dBase（.dbf）数据库访问类，经 OleDb 的 VFPOLEDB 或 Jet 提供程序
    /// </summary>
    public class DBFHelper : OleDbAccessBase
    {
        /// <summary>
        /// 访问 DBF 的 OleDb 提供程序
        /// </summary>
        public enum DBFProviderType
        {
            /// <summary>
            /// Visual FoxPro OLE DB（vfpoledb.dll）
            /// </summary>
            VFPOLEDB,
            /// <summary>
            /// Jet 的 dBase IV 驱动
            /// </summary>
            JET
        }


        /// <summary>
        /// dataSource 为 DBF 文件所在目录（或 .dbc 数据库文件），按 providerType 组成连接字符串
        /// </summary>
        public DBFHelper(string dataSource, DBFProviderType providerType)
        {
            ConnectionString = providerType == DBFProviderType.JET
                ? string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=dBASE IV;", dataSource)
                : string.Format("Provider=VFPOLEDB.1;Data Source={0};Collating Sequence=MACHINE;", dataSource);
        }

        /// <summary>
        /// 注册 COM 组件（如 vfpoledb.dll），等待 regsvr32 结束
        /// </summary>
        public static void RegisterDll(string dllPath)
        {
            using (Process process = Process.Start("regsvr32", "/s \"" + dllPath + "\""))
            {
                process.WaitForExit();
            }
        }

        public override string CHAR_OPERRATOR_ADD { get { return "+"; } }
        public override string CHAR_OPERRATOR_IFNULL { get { return "nvl"; } }
        public override string CHAR_OPERRATOR_SUBSTR { get { return "substr"; } }
        public override string CHAR_OPERRATOR_LENGTH { get { return "len"; } }
        public override string CHAR_OPERRATOR_ISNULL { get { return "isnull"; } }
        public override string CKRQ_OPERATOR { get { return "'"; } }
        public override DatabaseType DBType { get { return DatabaseType.VFP; } }

        protected override string SqlDateText(string colname)
        {
            return "ttoc(" + colname + ",3)";
        }

        protected override string GetColumnType(IDataColumn col)
        {
            if (col.Identity) return "i autoinc";
            switch (col.DataType)
            {
                case DbDataType.Int: return "i";
                case DbDataType.Double: return "b";
                case DbDataType.Numeric: return string.Format("n({0},{1})", col.Precision, col.Scale);
                case DbDataType.DateTime: return "t";
                default: return "c(" + col.Length + ")";
            }
        }
    }
}
