using System;
using System.Data;
using System.Windows.Forms;

using Sky.Tax.Factory;
using Sky.Tax.Merchandise;
using Sky.Framework;
using Sky.Framework.WinForm;

namespace Sky.Tax.UIControls
{
    public partial class ComboBox_JQSDQDM : ComboBox
    {
        /// <summary>
        /// The same cache key name as the other lookup combos.
        /// </summary>
        const string KEY_LAST_LOAD_TIME = "KEY_LAST_LOAD_TIME";
        private SqlHelper _sqlHelper = new SqlHelper();
        private ComboBox_JQSDQDMShowAndHidden _comboJQSDQDMShowAndHidden;

        private Dm_jqsdq _dm_hqsdqdm = new Dm_jqsdq();

        static ComboBox_JQSDQDM()
        {
            ElberexCopyRight.Startup();
        }

        #region 属性定义

        public Dm_jqsdq Object
        {
            // Holds the region code object. Only this control replaces it.
            get { return this._dm_hqsdqdm; }
            private set { this._dm_hqsdqdm = value; }
        }


        public DataTable DataSource
        {
            set
            {

            }
        }
        #endregion


    }
}
