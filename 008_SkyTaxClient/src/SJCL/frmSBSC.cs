using System.Windows.Forms;
using Sky.Framework;
using Sky.Framework.Internet;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SJSBHandler;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCL
{
    /// <summary>
    /// 申报上传
    /// </summary>
    public class frmSBSC : TaxModelForm
    {
        #region 变量
        /// <summary>
        /// Upload handler used by this form.
        /// </summary>
        private TaxSBCS taxwssb;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.OpenFileDialog openFileDialog_BrowseFile;
        private System.Windows.Forms.Button skyButton_Close;
        private System.Windows.Forms.Button skyButton_Browse;
        private System.Windows.Forms.Button skyButton_Send;
        private System.Windows.Forms.GroupBox skyGroupBox_Operation;
        private System.Windows.Forms.GroupBox skyGroupBox_FileDetails;
        private Sky.Tax.UIControls.ListView skyListView_FileNames;
        /// <summary>
        /// Shows the progress of the upload.
        /// </summary>
        private System.Windows.Forms.ProgressBar skyProgressBar_Schedule;
        private System.Windows.Forms.Label Label_Schedule;
        private System.Windows.Forms.Label Label_Msg;
        #endregion

        /// <summary>
        /// Raised by the upload handler when an upload succeeds.
        /// </summary>
        private void wssb_handle_WSSB_UploadSucceed(object sender, InternetControlEventArgs e)
        {
        }
    }
}
