/*
 * Validates an imported batch of rows against the dm_spdm table and then closes off existing
 * dm_spdm records so that the imported records can follow them. ValidateSourceData rejects the
 * batch if any row's qsrq is on or after its jsrq. It also rejects the batch if the first or last
 * row collides with existing data. AjustTargetData loads the latest qsrq per spdm once and builds
 * one update per matching imported row. It runs those updates in batches of 500 and raises
 * ImportProcessing with a percentage after each batch runs.
 */
using System;
using System.Text;
using System.Data;
using Sky.Framework;
using Sky.Tax.Factory;
using Sky.Framework.Helper;

namespace Sky.Tax.Merchandise
{
    /// <summary>
    /// Handlers receive the same ImportProcessingEventArgs instance on every call of one
    /// AjustTargetData run.
    /// </summary>
    public delegate void ImportProcessingEventHandler(object sender, ImportProcessingEventArgs e);
    /// <summary>
    /// Processing holds an integer percentage computed as processed rows × 100 / total rows.
    /// </summary>
    public class ImportProcessingEventArgs : EventArgs
    {
        private int processing = 0;
        public int Processing
        {
            get { return processing; }
            set { processing = value; }
        }
    }
    class CodeImportOldForamt
    {
        /// <summary>
        /// Backing delegate for ImportProcessing; it stays null until a handler subscribes.
        /// </summary>
        private ImportProcessingEventHandler Processing = null;
        /// <summary>
        /// Explicit accessors lock on the instance so that concurrent subscribe and unsubscribe
        /// calls cannot lose a handler while the delegate is being recombined.
        /// </summary>
        public event ImportProcessingEventHandler ImportProcessing
        {
            add
            {
                lock (this)
                {
                    Processing += value;
                }
            }
            remove
            {
                lock (this)
                {
                    Processing -= value;
                }
            }
        }

        /// <summary>
        /// Each instance creates its own database access object, and every query in this class goes
        /// through it.
        /// </summary>
        IDatabaseAccess iHelper = SqlHelper.Create();
        /// <summary>
        /// 调整目的数据，主要是调整目的数据的截止日期
        /// </summary>
        /// <param name="sourceData"></param>
        /// <param name="mappingColName_SPDM"></param>
        /// <param name="mappingColName_QSRQ"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool AjustTargetData(DataTable sourceData, string mappingColName_SPDM, string mappingColName_QSRQ, ref string msg)
        {


            // One args object is reused and mutated before each event, so a handler that keeps a
            // reference sees later values.
            ImportProcessingEventArgs e = new ImportProcessingEventArgs();

            bool result = false;

            DataTable maxQsrqData = new DataTable();
            // Used as the divisor for progress; it falls back to 1 so that an empty batch cannot
            // divide by zero.
            int processTotalCount = (sourceData != null && sourceData.Rows.Count > 0) ? sourceData.Rows.Count : 1;

            try
            {
                //取出原始数据库中同一商品代码的商品记录中 qsrq的最大值                
                string MaxQsrqCmd = "select spdm,max(qsrq) as 'qsrq' from dm_spdm group by spdm";
                // One grouped query loads the maximum qsrq of every spdm, so the per-row lookups
                // below are in-memory DataTable.Select calls rather than database round trips.
                maxQsrqData = iHelper.ExecuteDatatable(MaxQsrqCmd);
            }
            catch (Exception ex)
            {
                // If the lookup query fails, no update is attempted and the exception text is
                // returned through msg.
                result = false;
                msg = ex.Message;
                GC.Collect();
                return result;
            }

            StringBuilder updateAllCmd = new StringBuilder();
            int processCount = 0;
            try
            {
                foreach (DataRow dr in sourceData.Rows)
                {
                    // Single quotes are doubled to fit DataTable.Select filter syntax; the spdm
                    // value is trimmed before matching.
                    DataRow[] drs = maxQsrqData.Select(string.Format("spdm='{0}'", dr[mappingColName_SPDM].ToString().Trim().Replace("'", "''")));
                    string MaxQsrq = string.Empty;
                    if (drs != null && drs.Length > 0)
                    {
                        MaxQsrq = drs[0]["qsrq"].ToString().Trim();
                    }
                    // A row whose spdm has no existing record adds no update but is still counted
                    // toward progress.
                    if (!IsBlankString(MaxQsrq))
                    {
                        // DateTime.Parse throws on an unparseable qsrq; the catch below then
                        // returns false, and nothing in this method undoes batches already
                        // executed.
                        string updateCmd = BuildUpdateCommand(MaxQsrq, dr[mappingColName_SPDM].ToString().Trim(), DateTime.Parse(dr[mappingColName_QSRQ].ToString().Trim()));
                        updateAllCmd.Append(updateCmd + ";");
                    }
                    processCount += 1;
                    // Flushes every 500 rows and at the last row, only if SQL is pending; with
                    // 1,200 rows, flushes happen at 500, 1000 and 1200. If a window produced no
                    // updates, neither a flush nor an event happens for it.
                    if (processCount > 0 && (processCount % 500 == 0 || processCount == processTotalCount) && updateAllCmd.Length > 0)
                    {
                        //处理进度信息
                        e.Processing = processCount * 100 / processTotalCount;

                        //执行 放入数据
                        string cmd = updateAllCmd.ToString();
                        // cmd and updateAllCmd have the same length here, so this strips the
                        // single trailing separator.
                        if (cmd.EndsWith(";")) { cmd = cmd.Substring(0, updateAllCmd.Length - 1); }

                        // All update statements of the batch go to the server as one command text.
                        iHelper.ExecuteNonQuery(cmd);
                        updateAllCmd = new StringBuilder();

                        //处理进度信息
                        if (Processing != null)
                        {
                            // The event fires only after its batch has executed.
                            OnImportProcessing(this, e);
                        }
                    }
                }

                result = true;
            }
            catch (Exception ex)
            {
                result = false;
                msg = ex.Message;
            }

            GC.Collect();
            return result;
        }

        /// <summary>
        /// Invokes the delegate with no null check, so the caller must check first, as
        /// AjustTargetData does.
        /// </summary>
        protected void OnImportProcessing(object sender, ImportProcessingEventArgs e)
        {
            Processing(sender, e);
        }

        /// <summary>
        /// Builds one update that sets jsrq to the day before the new qsrq. It targets only the
        /// record whose qsrq equals the current maximum for that spdm.
        /// </summary>
        private string BuildUpdateCommand(string m_MaxQsrq,string spdm, DateTime qsrq)
        {
            string m_jsrq = qsrq.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss");
            // The jsrq condition leaves alone records that already end on or before that day.
            string mWhere = string.Format("spdm='{0}' and qsrq='{1}' and jsrq>'{2}'", MyString.SqlEncode(spdm), MyString.SqlEncode(m_MaxQsrq), qsrq.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"));

            return string.Format("update dm_spdm set jsrq='{0}' where {1}", m_jsrq, mWhere);
        }

        /// <summary>
        /// 验证 sourceData 是否存在 数据库中
        /// </summary>
        /// <returns>存在:返回True 不存在:返回false</returns>
        public bool ValidateSourceData(DataTable sourceData, string mappingColName_SPDM,string mappingColName_QSRQ,string mappingColName_JSRQ, ref string msg)
        {
            bool result = false;

            //根据map信息 对原始数据进行验证
            DataRow[] drs = sourceData.Select(string.Format("{0}>={1}", mappingColName_QSRQ, mappingColName_JSRQ));
            if (drs != null && drs.Length > 0)
            {
                msg = "导入数据中有起始日期大于结束日期的数据";
                result = false;
                return result;
            }

            // When dm_spdm is empty, or the batch has no rows, validation passes without any
            // per-row database check.
            string cmdtext = "select count(*) from dm_spdm ";
            //执行SQL命令
            object myobj = iHelper.ExecuteScalar(cmdtext);
            if (myobj != null && int.Parse(myobj.ToString()) > 0 && sourceData != null && sourceData.Rows.Count > 0)
            {
                //数据表不为空
                DataRow drFirst = sourceData.Rows[0];
                // Only the first and last rows are checked against the database; rows between them
                // are not queried.
                DataRow drLast = sourceData.Rows[sourceData.Rows.Count - 1];
                if (!CheckRowExists(drFirst, mappingColName_SPDM, mappingColName_QSRQ) &&
                    !CheckRowExists(drLast, mappingColName_SPDM, mappingColName_QSRQ))
                {
                    //首尾两条数据在数据库中都不存在
                    result = true;
                }
                else
                {
                    //返回错误信息
                    msg = "导入数据的日期范围在现有数据库中已经存在";
                    result = false;
                    return result;
                }
            }
            else
            {
                result = true;
            }        
            return result;
        }

        /// <summary>
        /// A null row counts as not existing.
        /// </summary>
        private bool CheckRowExists(DataRow dr,string mappingColName_SPDM,string mappingColName_QSRQ)
        {
            bool result = false;
            if (dr != null)
            {
                result = CheckRowExists(dr[mappingColName_SPDM].ToString().Trim(), dr[mappingColName_QSRQ].ToString().Trim());
            }
            return result;
        }
        /// <summary>
        /// Reports a collision if any record with this spdm has a qsrq on or after the imported
        /// date.
        /// </summary>
        private bool CheckRowExists(string spdm, string qsrq)
        {            
            bool result = false;
            // A parse failure here is not caught, so it propagates out of ValidateSourceData.
            DateTime dt = DateTime.Parse(qsrq);
            string cmdtext = string.Format("select count(*) from dm_spdm where spdm='{0}' and qsrq>='{1}'", MyString.SqlEncode(spdm), dt.ToString("yyyy-MM-dd HH:mm:ss"));
            //执行SQL命令
            object myobj = iHelper.ExecuteScalar(cmdtext);
            if (myobj != null && int.Parse(myobj.ToString()) > 0)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 获取旧格式的商品代码信息
        /// </summary>
        /// <returns>旧格式的商品代码信息</returns>
        public DataTable GetSourceCode()
        {
            // Always throws; no caller can obtain data from it.
            throw new Exception("未实现GetSourceCode方法。");
        }

        /// <summary>
        /// Counts as blank if null or made only of ASCII spaces, ideographic spaces and CR-LF
        /// pairs; a lone "\n" or a tab is not blank.
        /// </summary>
        private bool IsBlankString(string str)
        {
            //判断 字符串是否有效
            return (str == null || str.Replace(" ", "").Replace("　", "").Replace("\r\n", "").Equals(""));
        }
    }
}
