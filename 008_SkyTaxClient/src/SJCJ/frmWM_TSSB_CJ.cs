using System.Windows.Forms;

using Sky.Framework;
using Sky.Tax.Business;
using Sky.Tax.Client.SJCJ.Models;
using Sky.Tax.Factory;
using Sky.Tax.Merchandise;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// Form with two data views, PhileCtrlCK and PhileCtrlJH. Derived forms extend it through the
    /// virtual _CK and _JH hooks.
    /// </summary>
    public class frmWM_TSSB_CJ : TaxModelForm
    {
        #region 填模块的全局变量、方法等。

        protected SqlHelper sqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);

        /// <summary>
        /// Query format for the batch list. It stays null until it is assigned.
        /// </summary>
        private string GET_PC_SQL_FORMAT = null;

        //老PC
        private string oldPC = string.Empty;

        protected Dm_spdm _c_spdm = new Dm_spdm();
        //快速过滤用的字符串
        private string MSG_OLD=string.Empty;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip skyToolStrip;
        private System.Windows.Forms.ToolStripLabel toolStripLabelPC;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxPC;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabelGLH;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxGLH;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        protected Sky.Tax.UIControls.DataViewControl PhileCtrlCK;
        protected Sky.Tax.UIControls.DataViewControl PhileCtrlJH;
        private System.Windows.Forms.ToolStripButton btnCJ;
        /// <summary>
        /// Declaration year and month selector.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cb_sbny;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        /// <summary>
        /// Target batch chosen for the operation.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox targetPC;
        private System.Windows.Forms.ToolStripLabel currentSBNY;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;

        #endregion

        #region 填模块的读取显示

        #endregion

        #region 事件方法

        /// <summary>
        /// Runs after a row is inserted into PhileCtrlCK.
        /// </summary>
        private void PhileCtrlCK_AfterInsertData(object sender, DataSaveEventArgs e)
        {
        }

        /// <summary>
        /// Runs after a row is inserted into PhileCtrlJH.
        /// </summary>
        private void PhileCtrlJH_AfterInsertData(object sender, DataSaveEventArgs e)
        {
        }

        /// <summary>
        /// 在控件初始化处理
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnInitialingControl_JH(InitialingControlEventArgs e)
        {
        }

        /// <summary>
        /// 在新建数据
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnAfterNewData_CK(DataRowEventArgs e)
        {

        }

        /// <summary>
        /// 在新建数据
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnAfterNewData_JH(DataRowEventArgs e)
        {
        }

        /// <summary>
        /// 在窗体数据状态发生改变事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnAfterDataStateChanged_CK(DataStateChangedEventArgs e)
        {

        }

        /// <summary>
        /// 在本期集合数据状态发生改变事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnAfterDataStateChanged_JH(DataStateChangedEventArgs e)
        {

        }

        #endregion
    }
}
