using System;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.Client.SJCJ.Models;
using Sky.Tax.Client.SJCJ.ViewModels;
using Sky.Tax.CKBGDHandler;
using Sky.Tax.CKBGDHandler.Model.STable;
using Sky.Tax.CKBGDHandler.Model.SStandTable;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SBSJSH;
using Sky.Tax.SJCJ;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCL
{
    /// <summary>
    /// 异动列表界面
    /// </summary>
    public partial class frmYDLB : TaxForm
    {
        #region 变量
        //选择PC批次查询动态sql
        protected string SQL_FORMAT_ALL_PC;
        //异动状态
        private string SQL_FORAMT_WHERE_YD, YD_STATUS,WHERE;
        protected System.Windows.Forms.SaveFileDialog sfg;

        protected SqlHelper SqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);
        /// <summary>
        /// Code set for the change types. It is filled only at the end of Load.
        /// </summary>
        private Dm_tssh_ydCollection dm_yd_Collnection;
        private Tssh_yd yd_object = new Tssh_yd();
        private SBSJZC zc_object;

        /// <summary>
        /// Business parameters for this form. The current business value is stored under
        /// SysInfo.BUSCOMPANYID on Load.
        /// </summary>
        private ParameterString paraStr = new ParameterString();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox skyGroupBox_info;
        private Sky.Tax.UIControls.MyTextBox skyTextBox_YDMS;
        private System.Windows.Forms.GroupBox skyGroupBox_Paras;
        private System.Windows.Forms.Button skyButton_Clear;
        private System.Windows.Forms.Label Label_SBNY;
        private System.Windows.Forms.Label Label_PC;
        private System.Windows.Forms.ComboBox skyComboBox_PC;
        private System.Windows.Forms.Label Label_NY;
        private Sky.Tax.UIControls.DataGridView skyDataGridView_YD;
        private System.Windows.Forms.Label Label_msg;
        private System.Windows.Forms.Button skyButton_Print;

        /// <summary>
        /// Order matters: AddValueItem can already fill the grid before dm_yd_Collnection is
        /// loaded, so nothing on that path may rely on the code set.
        /// </summary>
        private void frmYDLB_Load(object sender, EventArgs e)
        {
            //将当前业务代码添加到业务参数中
            paraStr.AppendOrUpdate(SysInfo.BUSCOMPANYID, this.GetBussinessValue);

            //1-获取加载当前的sql，填充到“选择“ComboBox
            AddValueItem();

            //2、加载代码集
            dm_yd_Collnection = SysBaseCodeEngineUtils.GetCollection<Dm_tssh_yd>();
        }

        protected void AddValueItem()
        {
            // {0} takes the current business value and {1} is left empty. If SQL_FORMAT_ALL_PC is
            // still null, String.Format throws ArgumentNullException.
            string sql_pc_yd = String.Format(SQL_FORMAT_ALL_PC, this.GetBussinessValue, "");
            skyComboBox_PC.AddValueItem(sql_pc_yd);
            // The grid is filled only when the combo ends up with a selected batch. An empty
            // result leaves the grid as it was.
            if (!String.IsNullOrEmpty(skyComboBox_PC.Text))
            {
                AddDataGridViewData(skyComboBox_PC.Text);
            }
        }
        #endregion
    }
}
