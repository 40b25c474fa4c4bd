/*
 * For each hotspot table, counts the taxpayer's rows for a month and batch and, when there are
 * any, has TaxXML write that table's XML file into its folder.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using Sky.Tax.Factory;

namespace Sky.Tax.SJSBHandler
{
    /// <summary>
    /// Holds a static SqlHelper shared by every instance, so all instances use the same helper.
    /// </summary>
    internal class RDXX
    {
        /// <summary>
        /// 热点信息的申报表
        /// </summary>
        private static readonly string[] TABLES = { "_rdxxbg", "_rdxxch" };

        /// <summary>
        /// Unlike TaxXML's row query this does not filter on datastatus, so rows already declared
        /// still count and can lead to a file with a head row but no body rows.
        /// </summary>
        private const string SQL_COUNT = "select count(*) from {0} where delstatus = 0 and sbny = @sbny and pc = @pc and hgqydm = @hgqydm";

        #region Variable Definition
        private static SqlHelper sqlHelper;

        private string xmlDirectory;//生成XML文件目标目录
        public string NSRSBH { get; }
        #endregion

        public RDXX(string xmlDirectory, string nsrsbh)
        {
            this.xmlDirectory = xmlDirectory;
            NSRSBH = nsrsbh;
            if (sqlHelper == null)
                sqlHelper = new SqlHelper(Constant.Conn, Constant.Provider);
        }

        /// <summary>
        /// 申报月份批次有热点信息的,其表的XML文件一并生成在目标目录(由 xml 生成);返回生成的文件
        /// </summary>
        public List<string> Generate(TaxXML xml, string sbny, string pc)
        {
            List<string> files = new List<string>();
            foreach (string table in TABLES)
            {
                // The count uses this object's NSRSBH, while GenerateFile filters with the
                // TaxXML's own NSRSBH; Package sets both to the same value.
                DataTable count = sqlHelper.ExecuteDatatable(string.Format(SQL_COUNT, table),
                    sqlHelper.Parameter("@sbny", sbny), sqlHelper.Parameter("@pc", pc), sqlHelper.Parameter("@hgqydm", NSRSBH));
                if (System.Convert.ToInt32(count.Rows[0][0]) > 0)
                    files.Add(xml.GenerateFile(table, sbny, pc));
            }
            return files;
        }
    }
}
