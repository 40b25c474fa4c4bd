using System.ComponentModel;
using System.Windows.Forms;

using Sky.Tax.RunTime;
using Sky.Tax.RunTime.Enum;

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
            }
        }


        public Category Category
        {
            get
            {
                return _category;
            }
            set { _category = value; }
        }

        #endregion
    }
}
