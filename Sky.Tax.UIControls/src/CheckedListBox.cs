/*
 * Extends the framework checked list box with a read-only flag, its own display and value column
 * names, and CurrentListBoxItem, which turns a selected data-row item into a ListBoxItem. The
 * three properties only store their values; the column names are read only by CurrentListBoxItem.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Data;

namespace Sky.Tax.UIControls
{
    public class CheckedListBox : System.Windows.Forms.CheckedListBox
    {
        private bool _readOnly;
        private string _displayMember;
        private string _valueMember;

        static CheckedListBox()
        {
            ElberexCopyRight.Startup();
        }

        #region 用于 CheckBox 列表控件

        /// <summary>
        /// 获取或设置当复选框列表控件为只读时，能否修改其检查状态
        /// </summary>
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                _readOnly = value;
            }
        }

        /// <summary>
        /// 获取或设置用于显示的字段
        /// </summary>
        public string DisplayMember
        {
            get
            {
                return _displayMember;
            }
            set
            {
                _displayMember = value;
            }
        }

        /// <summary>
        /// 获取或设置用于数据交换的字段
        /// </summary>
        public string ValueMember
        {
            get
            {
                return _valueMember;
            }
            set
            {
                _valueMember = value;
            }
        }

        /// <summary>
        /// 获取当前列表项
        /// </summary>
        public ListBoxItem CurrentListBoxItem
        {
            get {
                // Returns null when nothing is selected or when the selected item is not a
                // DataRowView, as with items added directly rather than through a bound table.
                if (this.SelectedItem is DataRowView)
                {
                    DataRowView currentItem= (DataRowView)SelectedItem;
                    ListBoxItem item = new ListBoxItem();
                    // Text is the display column converted to a string, while Tag keeps the raw
                    // value-column object, so a DBNull value stays DBNull.
                    item.Text =currentItem[_displayMember].ToString();
                    item.Tag = currentItem[_valueMember];
                    return item;
                }
                return null;
            }
        }
        #endregion

    }
}
