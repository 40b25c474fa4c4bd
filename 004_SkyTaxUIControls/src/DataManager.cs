using System;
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
        /// <summary>
        /// {0} is the table name and {1} the where clause. Distinct PC values come back in
        /// ascending order.
        /// </summary>
        const string GET_PC_SQL_FORMAT = "select distinct pc from {0} where {1} order by pc asc";
        /// <summary>
        /// {0} appears twice, as the selected column and as the sort key. For example, column "dm",
        /// table "t" and clause "1=1" give "select distinct dm from t where 1=1 order by dm asc".
        /// </summary>
        const string GET_SUMMARYCOLVALUE_FORMAT = "select distinct {0} from {1} where {2} order by {0} asc";
        /// <summary>
        /// The placeholders are the column list, the table, the where clause and the order-by list,
        /// in that order.
        /// </summary>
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
            // Each read re-caches the table layer's current table in _dataTable, which HasPCColumn
            // then uses.
            get
            {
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
            // Checks the table cached by the last DataSource read, so DataSource must have been
            // read at least once.
            get
            {
                return _dataTable.Columns.Contains("pc");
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
