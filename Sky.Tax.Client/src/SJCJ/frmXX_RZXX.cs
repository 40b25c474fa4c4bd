using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.Client;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 日志信息数据管理器
    /// </summary>
    public class frmXX_RZXX : FrmDataView
    {
        /// <summary>
        /// 日志文件引入标识
        /// </summary>
        private const string IMPORT_FILE_KEY = "RZXX_IMPORT";

        /// <summary>
        /// 导入数据的数据库操作权
        /// </summary>
        private Sky.Tax.Factory.SqlHelper SqlHelper;

        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Load 事件
        /// </summary>
        private void frmRZXX_Load(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
