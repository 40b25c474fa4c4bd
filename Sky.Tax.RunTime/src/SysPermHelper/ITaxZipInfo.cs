using System.Collections.Generic;

namespace Sky.Tax.SysPermHelper
{
    /// <summary>
    /// 报文权限:一个申报处理功能所打包的申报表。权限行的参数写作 "报文编号;表名,表名,..."
    /// </summary>
    public interface ITaxZipInfo
    {
        /// <summary>报文编号:生成报文的功能的权限编号(sysperm.id),申报日志 bd_sb_log.permid 中记下</summary>
        int ZipID { get; }

        /// <summary>报文的申报表:表名(小写)与其标题,按参数中的次序</summary>
        Dictionary<string, string> ZipTables { get; }
    }
}
