using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.FilterSQL;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.Client.SysConfigs
{
    public class frmDataBaseManger : TaxModelForm
    {
        /// <summary>
        /// Evaluated once, when the form instance is created, giving
        /// StartupPath\Log\Sys\yyyy\MM\dd.sql. DateTime.Now is read three times, so a form opened
        /// exactly at midnight can mix parts from two days.
        /// </summary>
        string LogFile = Application.StartupPath + @"\Log\Sys\" + DateTime.Now.ToString("yyyy")
            + @"\" + DateTime.Now.ToString("MM") + @"\" + DateTime.Now.ToString("dd") + ".sql";


        #region 设计控件
        private System.ComponentModel.IContainer components;
        private Button Btn_Save;
        private Button Btn_Restore;
        private Label Label1;
        private Button Ctr_Exit;
        private Sky.Tax.UIControls.DataGridView dg;
        private DataGridViewTextBoxColumn 编号;
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn opusr;
        private DataGridViewTextBoxColumn opusrName;
        private DataGridViewTextBoxColumn time;
        private DataGridViewTextBoxColumn OpertionCode;
        private DataGridViewTextBoxColumn Description;
        #endregion

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static frmDataBaseManger()
        {
            ElberexCopyRight.Startup();
        }
    }
}
