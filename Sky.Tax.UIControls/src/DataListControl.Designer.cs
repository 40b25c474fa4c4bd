using System;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.Factory;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 数据列表控件(该控件将始终显示与其数据库的内容保持一致)
    /// </summary>
    public partial class DataListControl : System.Windows.Forms.UserControl
    {
        #region 私有字段和属性

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelGrid;
        private DataGridView dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn column2;

        //提请数据库的SQL语句帮助类
        SqlHelper sqlHelper;
        // 数据列表控件的后台加载线程
        BackgroundWorker backgroundWorker;

        #region 外界获取的属性
        private DataListControl.DataLoadHelper dataLoadHelper;
        private Thread loadThread;

        /// <summary>
        /// 获取或设置是否实时刷新
        /// </summary>
        public bool RealTime
        {
            get;
            set;
        }

        /// <summary>
        /// 获取当前记录的主键值
        /// </summary>
        public string CurrentKey
        {
            get;
            private set;
        }

        /// <summary>
        /// 获取当前记录
        /// </summary>
        public DataRow CurrentRow
        {
            get
            {
                if (this.dataGridView.CurrentRow == null)
                    return null;

                DataRowView view = this.dataGridView.CurrentRow.DataBoundItem as DataRowView;
                return view == null ? null : view.Row;
            }
        }

        //保存数据源
        private DataTable DataSource_Value;

        /// <summary>
        /// 获取数据源
        /// </summary>
        public DataTable DataSource
        {
            get
            {
                return DataSource_Value;
            }
        }

        /// <summary>
        /// 获取记录数量
        /// </summary>
        public int RowCount
        {
            get
            {
                return this.dataGridView.Rows.Count;
            }
        }

        /// <summary>
        /// 获取或设置当前行索引
        /// </summary>
        public int RowIndex
        {
            get
            {
                return this.dataGridView.CurrentRow == null ? -1 : this.dataGridView.CurrentRow.Index;
            }
            set
            {
                if (value < 0 || value >= this.dataGridView.Rows.Count)
                    return;

                foreach (DataGridViewCell cell in this.dataGridView.Rows[value].Cells)
                {
                    if (cell.Visible)
                    {
                        this.dataGridView.CurrentCell = cell;
                        break;
                    }
                }
            }
        }

        //保存记录表格的行过滤规则
        private string RowFilter_Value = "";

        /// <summary>
        /// 获取或设置记录表格的行过滤规则
        /// </summary>
        private string RowFilter
        {
            get
            {
                return RowFilter_Value;
            }
            set
            {
                RowFilter_Value = value;
            }
        }

        //保存列属性
        private ColAttributeCollection ColAttributes_Value;

        /// <summary>
        /// 获取列属性
        /// </summary>
        private ColAttributeCollection ColAttributes
        {
            get
            {
                return ColAttributes_Value;
            }
        }

        //保存表说明
        private Sky.Tax.SysPermHelper.TablesRemark TableRemark_Value;

        /// <summary>
        /// 获取表说明
        /// </summary>
        protected Sky.Tax.SysPermHelper.TablesRemark TableRemark
        {
            get
            {
                return TableRemark_Value;
            }
        }

        //保存当前业务关联的PC
        private string PC_Value = "";

        /// <summary>
        /// 获取或设置当前业务关联的PC
        /// </summary>
        public string PC
        {
            get
            {
                return PC_Value;
            }
            set
            {
                PC_Value = value;
            }
        }

        /// <summary>
        /// 获取或设置上一次的行索引
        /// </summary>
        protected int OldRowIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置上一次的列索引
        /// </summary>
        protected int OldColumnIndex
        {
            get;
            set;
        }
        #endregion

        #region 事件
        //告知DataListControl控件的使用者，表格当前行已经改变
        public event CurrentRowChangedEventHandler CurrentRowChanged;
        //告知DataListControl控件的使用者，表格当前列已经改变
        public event CurrentColumnChangedEventHandler CurrentColumnChanged;
        //告知DataListControl控件的使用者，数据源已经更改
        public event EventHandler AfterDataSourceChanged;
        //响应控件初始化完毕事件
        public event EventHandler EndInitial;

        #endregion
        #endregion
    }
}
