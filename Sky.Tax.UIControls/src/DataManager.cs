/*
 * Binds one catalog-defined table to its query, validation and write helpers. The constructor
 * looks the table up and throws MyException if it is not defined; from that one description it
 * builds the column attributes, TablesBasic and both row validators. FetchData reloads rows
 * through TablesBasic using its current Where, and DataSource then returns TablesBasic's current
 * table and remembers it for HasPCColumn. SaveRow validates a row before any insert or update,
 * while NewSbxh and ResortSbxh keep the sbxh sequence numbers of the loaded rows starting at
 * TablesBasic's minimum.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sky.Tax.ValidateHandler;

using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Framework;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.UIControls
{
    public class DataManager
    {
        const string GET_PC_SQL_FORMAT = "select distinct pc from {0} where {1} order by pc asc";
        const string GET_SUMMARYCOLVALUE_FORMAT = "select distinct {0} from {1} where {2} order by {0} asc";
        const string GET_BIZ_DATA_SQL_FORMAT = "select {0} from {1} where {2} order by {3}";

        //SQL智能类
        private SqlHelper _sqlHelper;

        //基本表操作类
        private TablesBasic _tableBasic;
        /// <summary>
        /// 当前操作的数据表
        /// </summary>
        private DataTable _dataTable;

        private RowLogicValidate _rowLogic;
        private RowValidate _rowValidate;
        private TablesRemark _tableRemark;
        private ColAttributeCollection _colAttributes;

        static DataManager()
        {
            ElberexCopyRight.Startup();
        }

        /// <summary>
        /// 按表名建立数据管理:读出表说明与列属性,建立表操作与行校验
        /// </summary>
        public DataManager(string tableName)
        {
            _tableRemark = TablesRemark.GetTableRemark(tableName);
            if (_tableRemark == null)
                throw new MyException(string.Format("数据表{0}在系统库中没有定义", tableName));
            _colAttributes = new ColAttributeCollection(_tableRemark);
            _sqlHelper = new SqlHelper();
            _tableBasic = new TablesBasic(_tableRemark);
            _rowValidate = new RowValidate(_tableRemark.Cols);
            RowLogic = new RowLogicValidate(_tableBasic);
        }

        /// <summary>
        /// 按当前条件(Where)读出本表的数据,按申报序号排序
        /// </summary>
        public DataTable FetchData()
        {
            List<string> cols = new List<string>();
            cols.Add("rowid");
            foreach (ColsRemark c in _tableRemark.Cols)
                cols.Add(c.Name);
            // rowid breaks ties between equal sbxh values, and it is the only sort key for tables
            // without an sbxh column.
            string order = _tableBasic.HasColumn("sbxh") ? "sbxh, rowid" : "rowid";
            // Example: columns A and B on table T give "select rowid, A, B from T where <Where>
            // order by sbxh, rowid".
            _tableBasic.Fetch(string.Format(GET_BIZ_DATA_SQL_FORMAT, string.Join(", ", cols.ToArray()), _tableRemark.Name, _tableBasic.Where, order));
            return DataSource;
        }

        /// <summary>
        /// 当前企业、当前申报年月下已有的批次
        /// </summary>
        public List<string> GetPCList()
        {
            return Values(string.Format(GET_PC_SQL_FORMAT, _tableRemark.Name, _tableBasic.BaseWhere));
        }

        /// <summary>
        /// 汇总字段在当前条件下已有的值
        /// </summary>
        public List<string> GetSummaryColValues(string colName)
        {
            return Values(string.Format(GET_SUMMARYCOLVALUE_FORMAT, colName, _tableRemark.Name, _tableBasic.BaseWhere));
        }

        /// <summary>
        /// Runs the query with the table's WhereParameters and takes the first column of each row,
        /// trimmed. Empty strings and DBNull, which converts to an empty string, are dropped, so
        /// the list holds no blanks.
        /// </summary>
        private List<string> Values(string sql)
        {
            List<string> list = new List<string>();
            foreach (DataRow row in _tableBasic.Query(sql, _tableBasic.WhereParameters).Rows)
            {
                string v = Convert.ToString(row[0]).Trim();
                if (v.Length > 0)
                    list.Add(v);
            }
            return list;
        }

        /// <summary>
        /// 新增记录的申报序号:当前数据中最大的序号加一,不小于最小序号
        /// </summary>
        public int NewSbxh()
        {
            // Starting at MinSbxh - 1 makes an empty table, or one whose rows are all deleted or
            // have a null sbxh, yield MinSbxh. Example: MinSbxh 1 with live rows numbered 3 and 5
            // gives 6.
            int max = _tableBasic.MinSbxh - 1;
            foreach (DataRow row in DataSource.Rows)
            {
                // RowState is tested first because reading a field of a deleted row throws.
                if (row.RowState != DataRowState.Deleted && row["sbxh"] != DBNull.Value)
                    max = Math.Max(max, Convert.ToInt32(row["sbxh"]));
            }
            return max + 1;
        }

        /// <summary>
        /// 校验并保存一行:texts 为各列输入的文本。
        /// 校验不合时引发 DataRowValidateFaile,返回 false,行不写入数据库
        /// </summary>
        public bool SaveRow(DataRow row, IDictionary<string, string> texts, bool isNew, List<string> msgs)
        {
            // Field validation of the texts against the row runs first, and logic validation runs
            // only when that passes; both may add to msgs.
            if (!_rowValidate.Fill(row, texts, msgs) || !RowLogic.Validate(row, msgs))
            {
                // An edited row is put back to its original values, while a new row is left as it
                // stands for the caller to handle.
                if (isNew == false)
                    row.RejectChanges();
                // All gathered messages are joined with CR LF into a single ERROR event.
                if (DataRowValidateFaile != null)
                    DataRowValidateFaile(this, new DataValidateEventArgs(null, ErrorType.ERROR, string.Join("\r\n", msgs.ToArray())));
                return false;
            }
            if (isNew)
                _tableBasic.Insert(row);
            else
                _tableBasic.Update(row);
            return true;
        }

        /// <summary>删除一行</summary>
        public void DeleteRow(DataRow row)
        {
            _tableBasic.Delete(row);
        }

        /// <summary>
        /// 按当前顺序把申报序号重排为从 minSbxh 起连续的号,写回数据库;返回改动的行数
        /// </summary>
        public int ResortSbxh(int minSbxh)
        {
            int changed = 0;
            // Select with an empty filter returns only current rows, sorted by sbxh, so deleted
            // rows are not renumbered.
            DataRow[] rows = DataSource.Select("", "sbxh");
            for (int i = 0; i < rows.Length; i++)
            {
                // Rows that already hold their target number are skipped and not written. Example:
                // minSbxh 1 with numbers 1, 3, 4 rewrites the second and third rows to 2 and 3,
                // and the method returns 2.
                if (rows[i]["sbxh"] != DBNull.Value && Convert.ToInt32(rows[i]["sbxh"]) == minSbxh + i)
                    continue;
                rows[i]["sbxh"] = minSbxh + i;
                _tableBasic.Update(rows[i]);
                changed++;
            }
            return changed;
        }

        #region 数据访问定义部分
        /// <summary>
        /// 获取当前表基类
        /// </summary>
        internal TablesBasic TableBasic
        {
            get
            {
                return _tableBasic;
            }
        }
        /// <summary>
        /// 获取一个值，该值表示当前行是否存在
        /// </summary>
        public bool RowExist
        {
            get
            {
                return _tableBasic.Exist;
            }
        }

        /// <summary>
        /// 获取当前数据表
        /// </summary>
        public DataTable DataSource
        {
            get
            {
                // Re-reads the table on every access, so the result always reflects what
                // CurrentDataTable holds now, and stores it for HasPCColumn.
                _dataTable = _tableBasic.CurrentDataTable;
                return _dataTable;
            }
        }

        private RowLogicValidate RowLogic
        {
            get
            {
                return _rowLogic;
            }
            set
            {
                _rowLogic = value;
            }
        }

        private RowValidate RowValidate
        {
            get
            {
                return _rowValidate;
            }
        }

        /// <summary>
        /// 获取当前表的定义
        /// </summary>
        public TablesRemark TableRemark
        {
            get
            {
                return _tableRemark;
            }
        }

        #endregion

        #region 数据访问事件定义

        public event DataValidateEventHandler DataRowValidateFaile;


        #endregion

        #region 内部调用

        /// <summary>
        /// 获取是否至少存在一个PC字段
        /// </summary>
        public bool HasPCColumn
        {
            get
            {
                // Reads the table stored by the DataSource getter, so DataSource, FetchData or
                // NewSbxh must have run first.
                return _dataTable.Columns.Contains(ColsRemark.COL_PC_DM);
            }
        }


        public ColAttributeCollection ColAttributes
        {
            get
            {
                return _colAttributes;
            }
        }
        #endregion
    }
}
