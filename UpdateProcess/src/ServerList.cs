using System.Data;

namespace UpdateProcess
{
    /// <summary>
    /// 升级文件列表 ServerList.xml（服务器端与本地各一份），每个文件一行：
    /// ProductVersionID, MD5（"版本未变动" 表示未变）, FileAddress（以 \ 开头的相对目录）, FileName,
    /// DownAddress, ModifyTime, FileVersionID。
    /// </summary>
    public class ServerList
    {
        /// <summary>
        /// 首个新文件（新版升级程序）的字节数，供 Download.DownLoadFile 核对；0 表示未知。
        /// </summary>
        public static long firstNewFileSize = 0;

        /// <summary>
        /// 读取列表（文件路径或 http 地址）；列表中没有文件时返回只有列的空表。
        /// </summary>
        public static DataTable Read(string xmlPath)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(xmlPath);
            if (ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            DataTable dt = new DataTable("File");
            foreach (string column in new string[] { "ProductVersionID", "MD5", "FileAddress", "FileName", "DownAddress", "ModifyTime", "FileVersionID" })
            {
                dt.Columns.Add(column);
            }
            return dt;
        }
    }
}
