/*
 * Lists the values of a category in a combo box. Assigning CategoryID builds a Category from that
 * ID and refills the list at once; each item shows the key and the display name, and carries the
 * key as its value.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Sky.Tax.RunTime;

namespace Sky.Tax.UIControls
{
    public class ComboBoxCategory : ComboBox
    {
        private string _categoryID;
        private Category _category;

        static ComboBoxCategory()
        {
            ElberexCopyRight.Startup();
        }

        #region 属性定义

        public string CategoryID
        {
            get
            {
                return this._categoryID;
            }
            set
            {
                // Setting the ID always rebuilds the Category from it. Setting Category directly
                // leaves CategoryID unchanged.
                this._categoryID = value;
                this._category = new Category(value);
                FillValues();
            }
        }


        public Category Category
        {
            get
            {
                return _category;
            }
            // Assigning Category directly does not call FillValues, so the list keeps its old
            // items until CategoryID is set again.
            set { _category = value; }
        }

        #endregion

        /// <summary>
        /// 分类的各项类别值为列表项:显示 代码 名称,结果值为代码(itemkey)
        /// </summary>
        private void FillValues()
        {
            System.Data.DataTable items = new System.Data.DataTable();
            items.Columns.Add("PC_Name_FIELD");
            items.Columns.Add("PC_Value_FIELD");
            foreach (CategoryValue value in _category.Values)
                items.Rows.Add((value.ItemKey + " " + value.DisplayName).Trim(), value.ItemKey);
            DataSource = items;
        }
    }
}
