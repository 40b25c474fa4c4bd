using Sky.Tax.SBSJSH;
using System.Windows.Forms;
using System.Data;
using Sky.Framework;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.SJCJ;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.SJCJ.Models;

namespace Sky.Tax.Client.SJCL
{
    /// <summary>
    /// 异动调整
    /// </summary>
    public class frmYDTZ : TaxModelForm
    {
        #region 变量
        /// <summary>
        /// Helper bound to the shared connection name.
        /// </summary>
        private SqlHelper SqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);
        //异动对象
        private Tssh_yd _yd_object = new Tssh_yd();
        //datarow
        private DataRow _sourceRow;
        /// <summary>
        /// Table and column of the value being adjusted. Callers read them back through TableName
        /// and ColName.
        /// </summary>
        private string _tableName, _colName;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox skyGroupBox1;
        private System.Windows.Forms.Button skyButtonCancel;
        private System.Windows.Forms.Button skyButtonSave;
        private Sky.Tax.UIControls.MyTextBox skyTextBoxYD;
        private System.Windows.Forms.GroupBox skyGroupBox2;
        private System.Windows.Forms.Panel skyPanel2;
        private System.Windows.Forms.Panel skyPanelControls;

        /// <summary>
        /// 获取数据关联的异动对象
        /// </summary>
        public Tssh_yd ydObject
        {
            // Returns the same instance on every call, so callers see any changes the form makes
            // to it.
            get { return _yd_object; }
        }
        /// <summary>
        /// 获取当前编辑的数据行
        /// </summary>
        public DataRow SourceRow
        {
            // Null until a row has been assigned to the form.
            get { return _sourceRow; }
        }

        public string TableName
        {
            get { return _tableName; }
        }

        public string ColName     
        {
            get { return _colName; }
        }

        #endregion
    }
}
