/*
 * Builds per-batch row counts for the data tables tied to the permission that opened the form, and
 * hands them to subclasses through protected properties. The constructor creates the SqlHelper, an
 * empty table map and three "1=1" filters, and OnLoad then swaps in the permission's table map.
 * LoadStatis formats one query per table for each of three status views, and Statis runs those
 * queries and merges the rows into string-typed DataTables, which FillPC can turn into a batch
 * list. LoadStatis only finds tables after OnLoad has run; before that every result has no rows or
 * columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Client
{
    public class FrmSJCLBase : TaxForm
    {
        protected const string SQL_FORMAT_MDSB = "select distinct {0}.zssbrq as sbtime, {0}.pc as pc,'{0}' as tablename, count(*) as count,'{4}' as tablealias from {0} where {0}.delstatus = 0  and {0}.datastatus = {1} and {0}.sbny='{2}' and {0}.hgqydm = '{3}' group by {0}.pc,{0}.zssbrq ";
        /// <summary>
        /// Like SQL_FORMAT_MDSB, with an extra condition {5}; LoadStatis passes table, STATUS_ZSSB,
        /// month, hgqydm, alias, the ZSSB filter and a seventh argument that string.Format ignores
        /// because this format has no {6}.
        /// </summary>
        protected const string SQL_FORMAT_ZSSB = "select distinct {0}.zssbrq as sbtime, {0}.pc as pc,'{0}' as tablename, count(*) as count,'{4}' as tablealias from {0} where {0}.delstatus = 0  and {0}.datastatus = {1} and {0}.sbny='{2}' and {0}.hgqydm = '{3}' and {5} group by {0}.pc,{0}.zssbrq ";        
        /// <summary>
        /// Pairs each batch of table {0} with its image row count from dz_yxzlsb (dzzl = table
        /// name); two left joins combined by union keep batches found on either side, and {6} is
        /// the provider's null-replacement function. For example, P1 with 5 rows and 3 images plus
        /// P2 with only 2 images gives (P1, 5, 3) and (P2, 0, 2), and union drops the second copy
        /// of the P1 row. sbtime is a fixed value because rows are grouped by batch only.
        /// </summary>
        protected const string SQL_FORMAT_ZSSB_DZ = "select '1900-01-01' as sbtime,{6}(A.pc,yx.pc) as pc,{6}(A.count,0) as count,'{4}'  as tablealias , '{0}' as tablename,{6}(yx.yxcount,0) as yxcount from (select distinct {0}.pc as pc,'{0}' as tablename, count(*) as count,'{4}' as tablealias from {0} where {0}.delstatus = 0  and {0}.datastatus = {1} and {0}.sbny='{2}' and {0}.hgqydm = '{3}' and {5} group by {0}.pc) A left join (select distinct pc,count(*) as yxcount from dz_yxzlsb where delstatus = 0  and datastatus = {1} and sbny='{2}' and hgqydm = '{3}' and dzzl='{0}' group by pc) yx on A.pc=yx.pc union select '1900-01-01' as sbtime,{6}(A.pc,yx.pc) as pc,{6}(A.count,0) as count,'{4}'  as tablealias , '{0}' as tablename,{6}(yx.yxcount,0) as yxcount from (select distinct pc,count(*) as yxcount from dz_yxzlsb where delstatus = 0  and datastatus = {1} and sbny='{2}' and hgqydm = '{3}' and dzzl='{0}' group by pc) yx left join (select distinct {0}.pc as pc,'{0}' as tablename, count(*) as count,'{4}' as tablealias from {0} where {0}.delstatus = 0  and {0}.datastatus = {1} and {0}.sbny='{2}' and {0}.hgqydm = '{3}' and {5} group by {0}.pc) A on A.pc=yx.pc ";

        /// <summary>
        /// Has no month filter, an empty pc and grouping by zssbrq only, so the placeholders shift
        /// to {2} hgqydm, {3} alias and {4} condition.
        /// </summary>
        protected const string SQL_FORMAT_ZSSB_BA = "select distinct {0}.zssbrq as sbtime, '' as pc,'{0}' as tablename, count(*) as count,'{3}' as tablealias from {0} where {0}.delstatus = 0  and {0}.datastatus = {1} and {0}.hgqydm = '{2}' and {4} group by {0}.zssbrq ";
                                                                                       
        protected const string SQL_FORMAT_YD = "select distinct {0}.fkrq as sbtime, {0}.pc as pc,'{0}' as tablename, count(*) as count,'{3}' as tablealias from {0} where {0}.delstatus = 0  and {0}.sbny='{1}' and {0}.hgqydm = '{2}' and {4} group by {0}.pc,{0}.fkrq ";

        /// <summary>
        /// Counts rows whose datastatus is empty or {3}; the argument order is table, month,
        /// hgqydm, status, alias, condition, which is why LoadStatis passes the status fourth here
        /// but second for the ZSSB query.
        /// </summary>
        protected const string SQL_FORMAT_WZSSB = " select {0}.pc as pc, count(*) as count,'{4}'  as tablealias , '{0}' as tablename  from {0}\r\n                                                     where {0}.delstatus = 0  and {0}.sbny = '{1}' and {0}.hgqydm = '{2}' and ({0}.datastatus = '' or {0}.datastatus = {3} )\r\n                                                     and {5} group by {0}.pc";
        /// <summary>
        /// Built like SQL_FORMAT_ZSSB_DZ, with the empty-or-{3} status test applied to both the
        /// table and dz_yxzlsb; it returns no sbtime column.
        /// </summary>
        protected const string SQL_FORMAT_WZSSB_DZ = "select {6}(A.pc,yx.pc) as pc,{6}(A.count,0) as count,'{4}'  as tablealias , '{0}' as tablename,{6}(yx.yxcount,0) as yxcount from (select {0}.pc as pc, count(*) as count  from {0} where {0}.delstatus = 0  and {0}.sbny = '{1}' and {0}.hgqydm = '{2}' and ({0}.datastatus = '' or {0}.datastatus = {3} ) and {5} group by {0}.pc) A left join (select pc,count(*) as yxcount from dz_yxzlsb where dzzl='{0}' and delstatus = 0  and sbny = '{1}' and hgqydm = '{2}' and (datastatus = '' or datastatus = {3}) group by pc) yx on A.pc=yx.pc union select {6}(A.pc,yx.pc) as pc,{6}(A.count,0) as count,'{4}'  as tablealias , '{0}' as tablename,{6}(yx.yxcount,0) as yxcount from (select pc,count(*) as yxcount from dz_yxzlsb where dzzl='{0}' and delstatus = 0  and sbny = '{1}' and hgqydm = '{2}' and (datastatus = '' or datastatus = {3}) group by pc) yx left join (select {0}.pc as pc, count(*) as count  from {0} where {0}.delstatus = 0  and {0}.sbny = '{1}' and {0}.hgqydm = '{2}' and ({0}.datastatus = '' or {0}.datastatus = {3} ) and {5} group by {0}.pc) A on A.pc=yx.pc";
        /// <summary>
        /// Returns one total for the whole table, with an empty pc, no month filter and no
        /// grouping.
        /// </summary>
        protected const string SQL_FORMAT_WZSSB_BA = " select '' as pc, count(*) as count,'{3}'  as tablealias , '{0}' as tablename  from {0}\r\n                                                     where {0}.delstatus = 0  and {0}.hgqydm = '{1}' and ({0}.datastatus = '' or {0}.datastatus = {2} )\r\n                                                     and {4}";
        
        protected const string SQL_FORMAT_WYSB = " select {0}.pc as pc, count(*) as count,'{4}'  as tablealias , '{0}' as tablename  from {0}\r\n                                                     where {0}.delstatus = 0  and {0}.sbny = '{1}' and {0}.pc='{6}' and {0}.hgqydm = '{2}' and ({0}.datastatus = '' or {0}.datastatus = {3} )\r\n                                                     and {5} group by {0}.pc";
        
        protected const string SQL_FORMAT_ALL = " select {0}.pc as pc, count(*) as count,'{3}' as tablealias , '{0}' as tablename from {0}\r\n                                                     where {0}.delstatus = 0  and {0}.sbny = '{1}' and hgqydm = '{2}'  and {4}\r\n                                                     group by pc";
        private const string SQL_FORMAT_BY_LOG = "select '' as tablealias,bd_sb_log.pc as pc , bd_sb_log.sbtime as sbtime,bd_sb_log.mappingtablename as tablename from bd_sb_log \r\n                                                     where isfinally = 1 and cxtime like '1900-%'  and permid = {0} and sbny='{1}' ";
        /// <summary>
        /// {6} becomes the bmdm column and {7} is appended right after "group by pc", so {7} must
        /// start with a comma if it adds grouping columns, or be empty.
        /// </summary>
        protected const string SQL_FORMAT_WZSSB_Dept = " select {0}.pc as pc, count(*) as count,'{4}'  as tablealias , '{0}' as tablename,{6} as bmdm  from {0}\r\n                                                     where {0}.delstatus = 0  and {0}.sbny = '{1}' and {0}.hgqydm = '{2}' and ({0}.datastatus = '' or {0}.datastatus = {3} )\r\n                                                     and {5} group by {0}.pc{7}";

        private System.ComponentModel.IContainer components;

        #region 对sqlHelper的封装
        protected SqlHelper sqlHelper;
        /// <summary>
        /// Inserted as {5} into the ZSSB queries; its starting value "1=1" keeps the "and {5}" in
        /// the format valid while filtering nothing.
        /// </summary>
        private string baseWhere_zzsb;

        protected string BaseWhere_ZZSB
        {
            get
            { return baseWhere_zzsb; }
        }

        private string baseWhere_wzssb;

        protected string BaseWhere_WZZSB
        {
            get
            { return baseWhere_wzssb; }
        }

        private string baseWhere;

        protected string BaseWhere
        {
            get
            { return baseWhere; }
        }

        #endregion
        protected Sky.Tax.RunTime.ParameterString reportParameters; //参数存储
        
        #region 基于StatisHelper的统计情况简化方法

        /// <summary>
        /// Null when Perm is not an ITaxZipInfo; GetSBLog then queries permission id 0.
        /// </summary>
        private ITaxZipInfo permCL;

        protected ITaxZipInfo PermCL
        {
            get
            {
                return permCL;
            }
        }

        /// <summary>
        /// Maps each table name to the alias written into the tablealias column; its keys decide
        /// which tables LoadStatis queries.
        /// </summary>
        private Dictionary<string, string> tableArray;


        protected Dictionary<string, string> TableArray
        {
            get { return tableArray; }
        }

        private DataTable tables_zssb;

        protected DataTable Tables_ZSSB
        {
            get { return tables_zssb; }
        }

        private DataTable tables_wzssb;

        protected DataTable Tables_WZSSB
        {
            get { return tables_wzssb; }
            set { this.tables_wzssb = value; }
        }

        private DataTable tables_all;

        protected DataTable Tables_ALL
        {
            get { return tables_all; }  
        }

        #endregion
        /// <summary>
        /// 已申报行的数据状态;未申报的行为空或 STATUS_WZSSB
        /// </summary>
        protected static readonly int STATUS_ZSSB = (int)DataStatus.MonthSave;
        protected static readonly int STATUS_WZSSB = (int)DataStatus.UpdateStatus;

        public FrmSJCLBase()
        {
            sqlHelper = new SqlHelper(Constant.Conn, Constant.Provider);
            reportParameters = new Sky.Tax.RunTime.ParameterString();
            baseWhere = baseWhere_zzsb = baseWhere_wzssb = "1=1";
            tableArray = new Dictionary<string, string>();
        }

        /// <summary>
        /// 由打开本窗体的权限取得报文权限及其申报表
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // If Perm is not an ITaxZipInfo, tableArray stays the empty map made in the
            // constructor.
            permCL = Perm as ITaxZipInfo;
            if (permCL != null)
            {
                tableArray = permCL.ZipTables;
            }
            base.OnLoad(e);
        }

        /// <summary>当前企业的海关企业代码</summary>
        protected string CurrentHGQYDM
        {
            get { return TaxRunning.Global.UserSetting.HGQYDM; }
        }

        /// <summary>当前申报年月</summary>
        protected string CurrentSBNY
        {
            get { return TaxRunning.Global.UserSetting.SBNY; }
        }

        /// <summary>
        /// 申报月份各申报表按批次的统计:已申报(Tables_ZSSB)、未申报(Tables_WZSSB)、全部(Tables_ALL);
        /// 单证表(dz_)另计其影像资料(dz_yxzlsb)的条数 yxcount
        /// </summary>
        protected void LoadStatis(string sbny)
        {
            // Used as {6} in the image queries, where it replaces the missing side of the join
            // with the other side's batch or with 0.
            string ifnull = SqlHelper.Create().CHAR_OPERRATOR_IFNULL;
            // dz_ tables get the image query when dz_yxzlsb exists; tableArray[t] cannot miss
            // because t comes from the map's own keys.
            tables_zssb = Statis(t => string.Format(HasImage(t) ? SQL_FORMAT_ZSSB_DZ : SQL_FORMAT_ZSSB, t, STATUS_ZSSB, sbny, CurrentHGQYDM, tableArray[t], baseWhere_zzsb, ifnull));
            tables_wzssb = Statis(t => string.Format(HasImage(t) ? SQL_FORMAT_WZSSB_DZ : SQL_FORMAT_WZSSB, t, sbny, CurrentHGQYDM, STATUS_WZSSB, tableArray[t], baseWhere_wzssb, ifnull));
            tables_all = Statis(t => string.Format(SQL_FORMAT_ALL, t, sbny, CurrentHGQYDM, tableArray[t], baseWhere));
        }

        /// <summary>
        /// 本报文在申报月份未撤销的申报日志
        /// </summary>
        protected DataTable GetSBLog(string sbny)
        {
            return sqlHelper.ExecuteDatatable(string.Format(SQL_FORMAT_BY_LOG, permCL == null ? 0 : permCL.ZipID, sbny));
        }

        /// <summary>
        /// 统计中有数据(count 大于 0)的批次依次列入下拉框
        /// </summary>
        protected static void FillPC(ComboBox combo, DataTable statis)
        {
            // Expects a table with pc and count columns, such as Tables_ZSSB; the table from
            // GetSBLog has no count column.
            combo.Items.Clear();
            foreach (DataRow row in statis.Rows)
            {
                // count is text after Statis and is parsed back. Batches keep the order in which
                // they are first seen, and repeats are skipped, so rows (P1, "5"), (P2, "0"), (P1,
                // "3") give a list with only P1.
                if (Convert.ToInt32(row["count"]) > 0 && !combo.Items.Contains(Convert.ToString(row["pc"])))
                    combo.Items.Add(Convert.ToString(row["pc"]));
            }
        }

        /// <summary>单证表有影像资料表时另计影像条数</summary>
        private bool HasImage(string tableName)
        {
            // LoadStatis calls this twice for each dz_ table, so the existence check runs twice
            // per table; other tables skip it.
            return tableName.StartsWith("dz_") && sqlHelper.TableExists("dz_yxzlsb");
        }

        /// <summary>各申报表的统计语句的结果合为一表(各表的列类型可不同,合表的列都为文本)</summary>
        private DataTable Statis(Func<string, string> sqlOfTable)
        {
            // With no tables the result has neither columns nor rows.
            DataTable result = new DataTable();
            foreach (string table in tableArray.Keys)
            {
                // Queries run one table at a time; if any of them throws, the field LoadStatis was
                // assigning keeps its previous value.
                DataTable part = sqlHelper.ExecuteDatatable(sqlOfTable(table));
                // Every column is added as text, in order of first appearance, so parts whose
                // columns differ in type still fit one table.
                foreach (DataColumn column in part.Columns)
                {
                    if (!result.Columns.Contains(column.ColumnName))
                        result.Columns.Add(column.ColumnName, typeof(string));
                }
                // A row from a part that lacks a column, such as yxcount for a non-dz table,
                // leaves that column DBNull.
                foreach (DataRow row in part.Rows)
                {
                    DataRow line = result.NewRow();
                    foreach (DataColumn column in part.Columns)
                        line[column.ColumnName] = Convert.ToString(row[column]);
                    result.Rows.Add(line);
                }
            }
            return result;
        }
    }
}
