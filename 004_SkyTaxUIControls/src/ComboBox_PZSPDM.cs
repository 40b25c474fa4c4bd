using System;
using System.Data;
using System.Windows.Forms;

using Sky.Tax.Factory;
using Sky.Tax.Merchandise;
using Sky.Framework;
using Sky.Framework.WinForm;

namespace Sky.Tax.UIControls
{
    public partial class ComboBox_PZSPDM : ComboBox
    {
        /// <summary>
        /// A cache key for the last load time, the same name the other lookup combos use.
        /// </summary>
        const string KEY_LAST_LOAD_TIME = "KEY_LAST_LOAD_TIME";
        private SqlHelper _sqlHelper = new SqlHelper();
        private ComboBox_PZSPDMShowAndHidden _comboPZSPDMShowAndHidden;
        private Dm_pzspdm _dm_cspdmcx = new Dm_pzspdm();

        static ComboBox_PZSPDM()
        {
            ElberexCopyRight.Startup();
        }

        #region 属性定义

        /// <summary>
        /// Holds the last goods-code object. Only this control replaces it.
        /// </summary>
        public Dm_pzspdm Object
        {
            get { return this._dm_cspdmcx; }
            private set { this._dm_cspdmcx = value; }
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
