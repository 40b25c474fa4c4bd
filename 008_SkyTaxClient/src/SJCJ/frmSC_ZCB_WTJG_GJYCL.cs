using System.Windows.Forms;
using Sky.Tax.Business;
using Sky.Tax.Client.SJCJ.Models;
using Sky.Tax.Client.SJCJ.ViewModels;
using Sky.Tax.Factory;
using Sky.Tax.Merchandise;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// Form with a main-table view and a sub-table view. The virtual On... hooks let derived forms
    /// add behaviour per view.
    /// </summary>
    public class frmSC_ZCB_WTJG_GJYCL : TaxModelForm
    {
        #region 填模块的全局变量、方法等。

        protected SqlHelper sqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);
        private string GET_PC_SQL_FORMAT = null;
        private string GET_GLH_SQL_FORMAT = null;
        //老PC
        private string oldPC = string.Empty;
        //主表读模块标志
        private bool _flag_ZB = false;
        //副表读模块标志
        private bool _flag_FB = false;

        /// <summary>
        /// Defaults to ShouJiao unless it is reassigned.
        /// </summary>
        private TaxationType TAXATION_TYPE = TaxationType.ShouJiao;

        /// <summary>
        /// Goods code object shared by this form and its subclasses.
        /// </summary>
        protected Dm_spdm _c_spdm = new Dm_spdm();

        private string MSG_OLD;
        private string MSG_NEW;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip skyToolStrip;
        private System.Windows.Forms.ToolStripLabel toolStripLabelPC;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxPC;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabelZCBBH;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxZCBBH;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Main-table view. The _ZB hooks belong to it.
        /// </summary>
        protected Sky.Tax.UIControls.DataViewControl PhileCtrlZB;
        /// <summary>
        /// Sub-table view. The _FB hooks belong to it.
        /// </summary>
        protected Sky.Tax.UIControls.DataViewControl PhileCtrlFB;

        #endregion

        #region 填模块的读取显示

        #endregion

        #region 事件方法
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
        protected virtual void OnAfterNewData_ZB(DataRowEventArgs e)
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
        /// 在主表数据状态发生改变事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnAfterDataStateChanged_ZB(DataStateChangedEventArgs e)
        {

        }

        /// <summary>
        /// 在发表数据状态发生改变事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnAfterDataStateChanged_FB(DataStateChangedEventArgs e)
        {

        }


        /// <summary>
        /// 在验证完成后，显示验证结果之前触发。
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnBeforeShowValidateResult_JH(AfterDataValidateEventArgs e)
        {

        }

        #endregion
    }
}
