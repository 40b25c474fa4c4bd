using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.Components;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SJCL.Imp;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Config;
using Sky.Tax.ResourceManger;
using Sky.Framework.Catchers.Interface;
using Sky.Framework.Objects;
using Sky.Framework.Catchers.Models;
using Sky.Framework.Helper;
using Sky.Framework.Catchers.Objects;
using Sky.Tax.Extend.RunTime;
using Sky.Tax.Catchers.Factory;
using Sky.Tax.Catchers.Extend;

namespace Sky.Tax.Client.SJCL
{
    //申报数据提交
    public class frmSC_QRMDTSJ : TaxForm
    {
        #region 界面设计
        private System.ComponentModel.IContainer components;
        private Panel skyPanel_top;
        private GroupBox skyGroupBox2;
        private Button btn_sq;
        private Sky.Tax.UIControls.DataGridView skyDataGridView_showData;
        private Button btn_CjNotSq;
        private Button btn_CjAndSq;
        private CheckBox checkBox_checkAll;
        private GroupBox skyGroupBox3;
        private ComboBox skyComboBox_qq_pc;
        private Label Label2;
        private ComboBox skyComboBox_qq_sbny;
        private Label Label_pc;
        private Sky.Tax.UIControls.MyTextBox txt_DzValue;
        private ComboBox skyComboBox_dzType;
        private GroupBox skyGroupBox1;
        private Label LabelCurrrentSBNY;
        private ComboBox skyComboBoxTargetPC;
        private Label Label1;
        private Label Label3;
        private CheckBox checkBox_FOB;
        #endregion
        /// <summary>
        /// Button declared outside the designer region, so it is wired up separately.
        /// </summary>
        private Button btn_ftyby;
        /// <summary>
        /// Starts null and must be assigned before any query is run.
        /// </summary>
        private SqlHelper sqlHelper = null;
        /// <summary>
        /// Taken from the factory when each instance is created, independently of sqlHelper.
        /// </summary>
        protected Sky.Framework.Helper.IDatabaseAccess catcherHelper = SkySqlHelperFactory.GetSqlHelper();
        DataTable ListItem = null;
        /// <summary>
        /// Remembers the previous declaration number so a repeat can be detected.
        /// </summary>
        private string lastBgdh;

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static frmSC_QRMDTSJ()
        {
            ElberexCopyRight.Startup();
        }
    }
}
