using System.Data;
using System.Collections;

using Sky.Framework;
using Sky.Framework.WinForm;
using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 所有表操作的基类
    /// </summary>
    internal partial class TablesBasic
    {
        /// <summary>
        /// Static, so one SqlHelper is shared by every table instance.
        /// </summary>
        protected static SqlHelper sqlHelper;

        protected Hashtable _newDataStack;
        private DataTable _dataTable;
        private TablesRemark _tableRemark;
        private ColsRemarkCollection _colsRemarkCollection;

        private int _operateUser;
        private DataRow _l_DataRow;

        /// <summary>
        /// Startup runs before StaticInitialize, so the shared initialization sees a started
        /// environment.
        /// </summary>
        static TablesBasic()
        {
            ElberexCopyRight.Startup();
            StaticInitialize();
        }

        /// <summary>
        /// 获取当前表
        /// </summary>
        public DataTable CurrentDataTable
        {
            get
            {
                return _dataTable;
            }
        }


        protected ColsRemark IPrimary
        {
            get;
        }

        /// <summary>
        /// 获取或设置当前调用的表的定义
        /// </summary>
        protected TablesRemark TableRemark
        {
            get
            {
                return _tableRemark;
            }
            set
            {
                _tableRemark = value;
            }
        }

        /// <summary>
        /// 获取当前表下的所有列的定义
        /// </summary>
        protected ColsRemarkCollection ColsRemarkCollection
        {
            get
            {
                return _colsRemarkCollection;
            }
            set
            {
                _colsRemarkCollection = value;
            }
        }

        /// <summary>
        /// 获取一个值，该值表示当前行是否可用
        /// </summary>
        public bool IsAvail
        {
            // A row counts as available only when it exists and is not marked Deleted.
            get
            {
                if (this._l_DataRow == null)
                {
                    return false;
                }
                if (this._l_DataRow.RowState == DataRowState.Deleted)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 获取一个值，该值表示当前行是否存在
        /// </summary>
        public bool Exist
        {
            // Unlike IsAvail, a row marked Deleted still counts as existing here.
            get
            {
                if (this._l_DataRow == null)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 获取指定行的主键值
        /// </summary>
        public string PKValue
        {
            get
            {
                // Returns an empty string when there is no current row. Otherwise the primary
                // column formats the value from the current row.
                if (Exist)
                {
                    return (IPrimary.Literal(this._l_DataRow));
                }
                return "";
            }
        }

        /// <summary>
        /// 获取或设置数据操作者
        /// </summary>
        public int OperateUser
        {
            get
            {
                return _operateUser;
            }
            set
            {
                _operateUser = value;
            }
        }

        /// <summary>
        /// 获取当前数据表的行
        /// </summary>
        public DataRow L_DataRow
        {
            get { return _l_DataRow; }
            // Only derived table classes may change the current row.
            protected set { _l_DataRow = value; }
        }
    }
}
