/*
 * Extends the WinForms grid with a few extra settings and a checked reference to a totals row. The
 * style and sizing properties are redeclared with new but only forward to the base grid, so they
 * behave like the base members. BackColor, by contrast, is a separate auto-property: setting it
 * through a DataGridView reference stores the colour without changing the base grid's BackColor,
 * while code typed as the base grid still reaches the base property. A static constructor calls
 * ElberexCopyRight.Startup before first use.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;
using Sky.Framework;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.Factory;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 增强控件
    /// </summary>
    public partial class DataGridView : System.Windows.Forms.DataGridView
    {
        #region 私有值
        //平衡黑白条时有效
        private String IndexColumnName_Value = "";

        /// <summary>
        /// 获取或设置平衡黑白条时有效的列名
        /// </summary>
        public String IndexColumnName
        {
            get
            {
                // Starts as an empty string rather than null and is stored as given.
                return IndexColumnName_Value;
            }
            set
            {
                IndexColumnName_Value = value;
            }
        }

        //保存一个值，该值表示是否允许用户设置控件风格
        private bool AllowUserToSetStyle_Value;

        /// <summary>
        /// 获取或设置一个值，该值表示是否允许用户设置控件风格
        /// </summary>
        [Description("获取或设置一个值，该值表示是否允许用户设置控件风格")]
        public bool AllowUserToSetStyle
        {
            get
            {
                return AllowUserToSetStyle_Value;
            }
            set
            {
                AllowUserToSetStyle_Value = value;
            }
        }

        /// <summary>
        /// 获取或设置表格行样式
        /// </summary>
        public new DataGridViewCellStyle RowsDefaultCellStyle
        {
            // Redeclared with new yet forwarding to base, so reading or writing it through either
            // the derived or the base type reaches the same style object.
            get
            {
                return base.RowsDefaultCellStyle;
            }
            set
            {
                base.RowsDefaultCellStyle = value;
            }
        }

        /// <summary>
        /// 获取或设置交替行样式
        /// </summary>
        public new DataGridViewCellStyle AlternatingRowsDefaultCellStyle
        {
            get
            {
                return base.AlternatingRowsDefaultCellStyle;
            }
            set
            {
                base.AlternatingRowsDefaultCellStyle = value;
            }
        }


        /// <summary>
        /// 获取或设置默认样式
        /// </summary>
        public new DataGridViewCellStyle DefaultCellStyle
        {
            get
            {
                return base.DefaultCellStyle;
            }
            set
            {
                base.DefaultCellStyle = value;
            }
        }


        /// <summary>
        /// 获取或设置行标题样式
        /// </summary>
        public new DataGridViewCellStyle RowHeadersDefaultCellStyle
        {
            get
            {
                return base.RowHeadersDefaultCellStyle;
            }
            set
            {
                base.RowHeadersDefaultCellStyle = value;
            }
        }


        /// <summary>
        /// 获取或设置列标题样式
        /// </summary>
        public new DataGridViewCellStyle ColumnHeadersDefaultCellStyle
        {
            get
            {
                return base.ColumnHeadersDefaultCellStyle;
            }
            set
            {
                base.ColumnHeadersDefaultCellStyle = value;
            }
        }

        /// <summary>
        /// 获取或设置列自动调整策略
        /// </summary>
        public new System.Windows.Forms.DataGridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get
            {
                return base.AutoSizeColumnsMode;
            }
            set
            {
                base.AutoSizeColumnsMode = value;
            }
        }

        /// <summary>
        /// 获取或设置行自动调整策略
        /// </summary>
        public new System.Windows.Forms.DataGridViewAutoSizeRowsMode AutoSizeRowsMode
        {
            // Forwarding means the value read back is always the base grid's current mode.
            get
            {
                return base.AutoSizeRowsMode;
            }
            set
            {
                base.AutoSizeRowsMode = value;
            }
        }

        //保存屏显总计行
        private DataRow SumRow_Value;

        /// <summary>
        /// 获取屏显合计行
        /// </summary>
        private DataRow SumRow
        {
            // Returns the stored row only while it is still in its table's Rows collection. A row
            // that was removed or never added gives IndexOf -1 and so null, as does an unset
            // field, so callers must handle null.
            get
            {
                if (this.SumRow_Value != null && this.SumRow_Value.Table.Rows.IndexOf(this.SumRow_Value) >= 0)
                {
                    return this.SumRow_Value;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Stores any row without checking; the check happens on every read.
                this.SumRow_Value = value;
            }

        }




        #endregion

        #region 公共属性

        /// <summary>
        /// 获取或设置对应数据集的总计行或小计行
        /// </summary>
        public String SumColMember { get; set; }


        #endregion
        #region 受保护方法

        void ShowPopupMenu(DataGridViewCellEventArgs e)
        {

        }


        #endregion

        #region 重写基类属性

        /// <summary>
        /// 获取或设置表格的背景色
        /// </summary>
        public new Color BackColor { get; set; }

        /// <summary>
        /// 获取或设置一个值，该值表示是否允许用户控制控件背景色
        /// </summary>
        public bool AllowUserToSetBackGround { get; set; }
        #endregion

        /// <summary>
        /// Runs once, before the grid type is first used and ahead of any instance constructor.
        /// </summary>
        static DataGridView()
        {
            ElberexCopyRight.Startup();
        }
    }
}
