using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.SJSBHandler;
using Sky.Framework.Internet;
using Sky.Tax.RunTime;
using Sky.Framework.Internet.Type;
using Sky.Tax.RunTime.UI;
using Sky.Tax.RunTime.Factory;
using Sky.Tax.UIControls;
using Sky.Framework;

namespace Sky.Tax.Client.SJCL
{
    public class frmSBXZ : TaxModelForm
    {
        private string prefix = string.Empty;
        /// <summary>
        /// Holds the handler whose download events this form listens to.
        /// </summary>
        private TaxSBCS taxwssb;

        private IContainer components = null;

        private GroupBox skyGroupBox1;
        private RadioButton skyRadioButton_Old;
        private RadioButton skyRadioButton_New;
        private Button skyButton_Show;
        private Button skyButton_Down;
        private Button skyButton_Close;
        private FolderBrowserDialog folderBrowserDialog_Down;
        private System.Windows.Forms.GroupBox skyGroupBox_Operation;
        private System.Windows.Forms.Label Label_Message;
        private System.Windows.Forms.ProgressBar skyProgressBar_Schedule;
        private System.Windows.Forms.Label Label_Schedule;
        private System.Windows.Forms.GroupBox skyGroupBox_FileDetails;
        private Sky.Tax.UIControls.CheckedListBox checkedListBox_Browse;
        private System.Windows.Forms.CheckBox skyCheckBox_All;

        /// <summary>
        /// 申报文件下载成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wssb_handle_WSSB_DownloadSucceed(object sender, InternetControlEventArgs e)
        {

        }
    }
}
