/*
 * Reads a DBF table of merchandise codes on a BackgroundWorker thread, validates it, adjusts the
 * existing codes, then inserts every row into dm_spdm while reporting progress. OnDoWork opens the
 * file's folder through the VFP OLE DB provider, queries the table named after the file, and
 * passes the rows to Import. Whatever Import returns, or an exception's message, becomes the
 * worker's Result, so a null result means success. Progress comes in two halves: the adjust step's
 * own percentage maps to 0–50 and the insert loop fills 50–100.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using Sky.Framework.Helper;
using Sky.Tax.Factory;
using Sky.Tax.Merchandise;

namespace Sky.Tax.Client.SysConfigs
{
    /// <summary>
    /// 在后台把 DBF 文件中的商品代码库(列 spdm、qsrq、jsrq)导入 dm_spdm:读入、校验、
    /// 截止现有代码的结束日期、插入新代码,以 ReportProgress 报告进度;结果(成功时为 null)为失败原因
    /// </summary>
    public class BackroundImportData : BackgroundWorker
    {
        internal const string SQL_INSERT = "insert into dm_spdm (spdm, qsrq, jsrq) values (@spdm, @qsrq, @jsrq)";

        readonly string _dbfFile;

        public BackroundImportData(string dbfFile)
        {
            _dbfFile = dbfFile;
            // ReportProgress throws InvalidOperationException unless this is true, so it must stay
            // set for both progress halves to work.
            WorkerReportsProgress = true;
        }

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            try
            {
                // The folder is the provider's data source and the file name without its extension
                // is the table name; for example, C:\data\spdm.dbf is queried as table spdm in
                // C:\data.
                DBFHelper dbf = new DBFHelper(Path.GetDirectoryName(_dbfFile), DBFHelper.DBFProviderType.VFPOLEDB);
                e.Result = Import(dbf.ExecuteDatatable("select spdm, qsrq, jsrq from " + Path.GetFileNameWithoutExtension(_dbfFile)));
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing column or provider, becomes the result text
                // instead of an exception reaching the completed handler.
                e.Result = ex.Message;
            }
        }

        /// <summary>
        /// 校验并导入读入的商品代码,失败时返回原因
        /// </summary>
        string Import(DataTable source)
        {
            string msg = "";
            CodeImportOldForamt import = new CodeImportOldForamt();
            // The empty check runs first, so validation and adjusting never see a table with zero
            // rows.
            if (source.Rows.Count == 0)
            {
                return "文件中没有商品代码。";
            }
            if (!import.ValidateSourceData(source, "spdm", "qsrq", "jsrq", ref msg))
            {
                return msg;
            }
            import.ImportProcessing += delegate(object sender, ImportProcessingEventArgs e) { ReportProgress(e.Processing / 2); };
            // If adjusting fails, the method returns here before any row is inserted.
            if (!import.AjustTargetData(source, "spdm", "qsrq", ref msg))
            {
                return msg;
            }
            IDatabaseAccess helper = SqlHelper.Create();
            SqlHelper sqlHelper = SqlHelper.Instance();
            // Rows go in one statement at a time; an exception partway through ends the import
            // with the earlier rows already sent, and OnDoWork turns the message into the result.
            for (int i = 0; i < source.Rows.Count; i++)
            {
                DataRow row = source.Rows[i];
                helper.ExecuteNonQuery(SQL_INSERT,
                    sqlHelper.Parameter("@spdm", Convert.ToString(row["spdm"]).Trim()),
                    sqlHelper.Parameter("@qsrq", Convert.ToDateTime(row["qsrq"]).ToString("yyyy-MM-dd HH:mm:ss")),
                    sqlHelper.Parameter("@jsrq", Convert.ToDateTime(row["jsrq"]).ToString("yyyy-MM-dd HH:mm:ss")));
                // Integer arithmetic: with 200 rows, row 1 reports 50 + 50/200 = 50, row 100
                // reports 75, and the last row always reports exactly 100.
                ReportProgress(50 + (i + 1) * 50 / source.Rows.Count);
            }
            return null;
        }
    }
}
