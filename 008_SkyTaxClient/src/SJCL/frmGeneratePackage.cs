using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;

using ICSharpCode.SharpZipLib.Zip;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Framework;
using Sky.Tax.RunTime;
using Sky.Tax.Factory.Excel;
using Sky.Tax.SBSJSH;
using Sky.Tax.RunTime.Factory;
using Sky.Tax.SJSBHandler;

namespace Sky.Tax.Client.SJCL
{
    /// <summary>
    /// 生成申报数据包(电子申报前供检查使用)
    /// </summary>
    public class frmGeneratePackage : FrmSJCLBase
    {
        /// <summary>
        /// Windows message number for WM_COPYDATA, used to pass data between processes.
        /// </summary>
        private const int WM_COPYDATA = 0x4A;

        private const string TEXT_MSG_PROCESSING = "正在生成申报数据,请稍候...";
        private const string TEXT_MSG_UPLOAD = "正在上传申报数据,请稍候...";
        private const string TEXT_MSG_NONE = "暂无可申报数据";
        /// <summary>
        /// Empty text, used to clear the message label.
        /// </summary>
        private const string TEXT_MSG_EMPTY = "";
        private const string TEXT_MSG_FAILE = "申报失败";

        /// <summary>
        /// Format strings with one slot, {0}, for the file name of the generated package.
        /// </summary>
        protected const string TEXT_FORMAT_SUCCESS_LOACL = "生成申报文件，文件：{0}。";
        protected const string TEXT_FORMAT_SUCCESS_NETWORK = "网上申报成功，文件：{0}。";

        /// <summary>
        /// Shown when the sales amount in this period's declaration differs from the tax-exempt
        /// declaration amount.
        /// </summary>
        public const string INFO_MESSAGE_MDT_MS_XSE = "本期申报的免抵退当期免抵退税销售额和免税中当期免抵退销售税额不一致，\r\n\r\n请核查免抵退税销售额是否一致或重新申报免税后再进行免抵退数据申报！";
        /// <summary>
        /// Slot {0} takes the VAT return amount and slot {1} takes the formal declaration amount.
        /// </summary>
        public const string INFO_MESSAGE_BDDKJXSE = "增值税纳税申报表项的[不得抵扣进项税额]（{0}）应与当期免抵退正式申报的相关金额（{1}）不一致。请检查。";

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblCurrentPc;
        private System.Windows.Forms.Label lblCurrentSbny;
        private Sky.Tax.UIControls.MyTextBox txtCurrentSbny;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbCondition;
        private System.Windows.Forms.Label lbl_msg;
        private System.Windows.Forms.Panel pnlSplit0;
        protected System.Windows.Forms.CheckBox skyCheckBox_define;
        protected System.Windows.Forms.CheckBox checkBox_old;
        protected System.Windows.Forms.Button btnOk;
        protected System.Windows.Forms.CheckBox skyCheckBox_netWork;
        protected System.Windows.Forms.GroupBox skyGroupBox_Operation;
        protected Sky.Tax.UIControls.ListView lstTableNames;

        /// <summary>
        /// 本实体是否显示网上申报
        /// </summary>
        /// <remarks>
        /// <para>默认不显示</para>
        /// </remarks>
        public bool NetCheckButtonVisible { get; set; }

        private System.Windows.Forms.ComboBox combCurrentPc;
        protected System.Windows.Forms.GroupBox gbForm;

        #region 属性
        /// <summary>
        /// 用户选择的数据内容
        /// </summary>
        public IDictionary<string, CategoryValue> TsdzList { get; set; }

        //报表类型
        private IDictionary<string, CategoryValue> tsdzList = null;
        #endregion

        //处理申报表格式的类
        private Package formHandler;
        //在申报的设置中的对象申明
        private SBSJZC zc_object;
        //系统配置中的通用条件对象
        private ParameterString paraStr;

        //默认补录不设置补录标识的申报表格式的表名
        private string SQL_FORAMT_WHERE_YD = string.Empty;
        //默认要移动的表格式的内容
        private List<string> YddmList = new List<string>();
        //移动表格式的内容
        private string YddmStr = string.Empty;

        #region 属性
        //申报月份
        private string SB_TIME = string.Empty;
        //申报批次
        private string currentPC = string.Empty;

        /// <summary>
        /// 用户选择的数据内容
        /// </summary>
        private string Where
        {
            // Reads the condition stored in the list's Tag; it gives null when Tag is unset or is
            // not a string.
            get
            {
                return this.lstTableNames.Tag as string;
            }
        }

        /// <summary>
        /// 当前批次
        /// </summary>
        private string CurrentPC
        {
            get
            {
                return this.currentPC;
            }
            set
            {
                this.currentPC = value;
            }
        }

        /// <summary>
        /// 提示消息
        /// </summary>
        protected string Message
        {
            // Writes straight to the label, so Message always matches what is on screen.
            set
            {
                this.lbl_msg.Text = value;
            }
            get
            {
                return this.lbl_msg.Text;
            }
        }
        #endregion

        /// <summary>
        /// Hook for subclasses, called with the declaration month and batch; the base does nothing.
        /// </summary>
        protected virtual void OnAfterPCChanged(string sbny, string pc)
        {
        }

        /// <summary>
        /// The body does nothing, so calling it uploads nothing.
        /// </summary>
        private void fileUpload()
        {

        }
    }
}
