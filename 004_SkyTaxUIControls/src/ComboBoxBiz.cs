using System;
using System.Data;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Framework.WinForm;

namespace Sky.Tax.UIControls
{
    public class ComboBoxBiz : ComboBox
    {
        const string KEY_LAST_LOAD_TIME = "KEY_LAST_LOAD_TIME";
        private SqlHelper _sqlHelper = new SqlHelper();
        private string _selectCommand;
        private DataRow _dr;

        static ComboBoxBiz()
        {
            ElberexCopyRight.Startup();
        }

        #region 属性定义

        /// <summary>
        /// 要执行的查询SQL语句
        /// </summary>
        public string SelectCommand
        {
            get { return _selectCommand; }
            set { _selectCommand = value; }
        }

        /// <summary>
        /// The selected data row. Only this control assigns it.
        /// </summary>
        public DataRow Object
        {

            get { return this._dr; }
            private set { this._dr = value; }
        }

        #endregion
    }
}
