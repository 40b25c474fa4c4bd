using System.ComponentModel;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.RunTime.UI;
using Sky.Tax.RunTime.WorkingLog;
using Sky.Tax.Client;

namespace Sky.Tax.Client.SJCJ
{
    public class frmXX_RZXX_ChoiceConfig : TaxModelForm
    {
        /// <summary>
        /// Backing fields, kept apart from the auto properties below and not tied to them.
        /// </summary>
        private string _configFilename;
        private string filterExpression;
        private string fileType;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox skyGroupBox1;
        private System.Windows.Forms.RadioButton skyRb_BR;
        private System.Windows.Forms.RadioButton skyRb_TWX;
        private System.Windows.Forms.RadioButton skyRb_HT;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Panel skyPanel2;
        private System.Windows.Forms.Panel skyPanel1;
        private System.Windows.Forms.GroupBox skyGroupBox2;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DateTimePicker dtpBegin;
        private System.Windows.Forms.Label skyLabel1;
        private System.Windows.Forms.Label skyLabel2;

        /// <summary>
        /// Private setters: only this dialog fills these values for the caller to read after it
        /// closes.
        /// </summary>
        public string ConfigFilename { get; private set; }

        public string BeginDate { get; private set; }

        public string EndDate { get; private set; }

        public string FilterExpression { get; private set; }

        public string FileType { get; private set; }
    }
}
