using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;

using Sky.Tax.RunTime.UI;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.UIControls;
using Sky.Tax.RunTime.Factory;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// 根据报关单号获取电子清册清单
    /// </summary>
    public class frmSC_TSSB_DZQQ_SQ : TaxForm
    {
        
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel skyPanel1;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Button btn_sq;
        private System.Windows.Forms.ComboBox ComboBox_filter;
        private System.Windows.Forms.GroupBox skyGroupBox1;
        private UIControls.DataGridView skyDataGridView_showData;

        //获取SqlHelper对象
        private SqlHelper sqlHelper;

        /// <summary>
        /// 传数据后的事件
        /// </summary>
        public event AfterDataQQSQEventHandler AfterDataQQSQ;

        /// <summary>
        /// 申报批次
        /// </summary>
        /// <returns>申报批次字符串</returns>
        private string _pc = string.Empty;
        /// <summary>
        /// 申报年月
        /// </summary>
        /// <returns>申报年月字符串</returns>
        private string _sbny = string.Empty;

        #region 属性

        /// <summary>
        /// 申报批次
        /// </summary>
        public string PC
        {
            // Private setters: only this form sets the batch and month, and both start empty.
            get { return _pc; }
            private set { _pc = value; }
        }

        /// <summary>
        /// 申报年月
        /// </summary>
        public string SBNY
        {
            get { return _sbny; }
            private set { _sbny = value; }
        }
        #endregion
    }
}
