using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

using Sky.Tax.Client.SysConfigs;

namespace Sky.Tax.Client.SJCJ
{
    public class frmSC_TSSB_DZBQ_CJ1 : TaxModelForm
    {

        /// <summary>
        /// Name of the column that holds the collected export invoice number.
        /// </summary>
        private const string CKFPH_CJ = "ckfph_cj";
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox skyGroupBox_container;
        private System.Windows.Forms.Label Label_msg;
        private SqlHelper sqlHelper;
        private ColAttributeCollection ColCollection;

        /// <summary>
        /// Scratch copy that is edited so SourceRow stays unchanged until Save.
        /// </summary>
        private DataRow _tempData;

        private string _tableName;

        public string TableName
        {
            get { return this._tableName; }
        }

        private string _pc;

        /// <summary>
        /// Batch that a saved supplement record belongs to; it is read-only to callers.
        /// </summary>
        public string PC
        {
            get
            {
                return this._pc;
            }
        }

        private DataRow _sourceRow;

        public DataRow SourceRow
        {
            get { return this._sourceRow; }
        }
    }
}
