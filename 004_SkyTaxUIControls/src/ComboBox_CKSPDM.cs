using System;
using System.Data;
using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.Enum;

namespace Sky.Tax.UIControls
{
    public partial class ComboBox_CKSPDM : ComboBox
    {
        const string KEY_LAST_LOAD_TIME = "KEY_LAST_LOAD_TIME";

        private Sky.Tax.Factory.SqlHelper _sqlHelper = new Factory.SqlHelper();
        private string _value_foreign;
        private bool _readOnly = false;
        private string _notDisplayMember;
        private ComboBox_CKSPDMShowAndHidden _comboCKSPDMShowAndHidden;
        private Sky.Tax.Merchandise.Dm_spdm _Dm_cspdmcx = new Sky.Tax.Merchandise.Dm_spdm();
        private string _dependentValue;

        static ComboBox_CKSPDM()
        {
            ElberexCopyRight.Startup();
        }
        
        #region 属性定义
        public string DependentValue
        {
            get
            {
                // Trims on read, so the value must have been set first. The setter stores the raw
                // string.
                return _dependentValue.Trim();
            }
            set
            {
                this._dependentValue = value;
            }
        }

        public Sky.Tax.Merchandise.Dm_spdm Object
        {
            get { return this._Dm_cspdmcx; }
            // Only this control replaces the goods object.
            private set { this._Dm_cspdmcx = value; }
        }

        public DataTable DataSource
        {
            set
            {

            }
        }

        /// <summary>
        /// Only this control assigns the name of the column it depends on.
        /// </summary>
        public string DependColumnName { get; private set; }
        #endregion
    }
}
