using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Sky.Tax.Client.SJCL;
using Sky.Tax.Client.Tools;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.RunTime.Components;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SJCL.Imp;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Config;
using Sky.Framework.Models;
using Sky.Framework.Objects;
using Sky.Framework.Helper;
using Sky.Framework.Editors;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// Form for the 免税核销汇总表 (ctr_xgm_mshxhzb) schedule. Its fields hold the filter and the SQL text
    /// the form builds.
    /// </summary>
    public class frmXGM_MSHXHZB : FrmDataView
    {
        /// <summary>
        /// Filters to rows that are not deleted, for one company code ({0}, hgqydm) and one filing
        /// month ({1}, sbny). Both values are pasted in as text, so a value containing a single
        /// quote would break the statement.
        /// </summary>
        private const string SQL_WHERE_FORMAT = "where delstatus = 0 and hgqydm = '{0}'and sbny='{1}' ";
        /// <summary>
        /// The helper is created when the field initialises, before any constructor body runs, so
        /// every instance opens its own.
        /// </summary>
        private SqlHelper sqlHelper = new SqlHelper(Constant.Conn, Constant.Provider);
        /// <summary>
        /// Builds a quoted SQL IN list from two DataStatus values. If the values were 1 and 2, the
        /// result would be ('1','2').
        /// </summary>
        private string datastatus_passed = "('" + (int)DataStatus.UpdateStatus + "','" + (int)DataStatus.MonthSave + "')";
        private string SQL_WHERE;
        /// <summary>
        /// Starts empty rather than null, so string concatenation works before anything is
        /// assigned.
        /// </summary>
        private string SQL_HZB_LAST = string.Empty;
        private string LAST_NY_PC = string.Empty;

        private ToolStripButton buttonCompute;
        private System.ComponentModel.IContainer components;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__tbrq;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__nsrmc;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__hgqydm;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__nsrsbh;
        private Sky.Tax.UIControls.TextBox lab_xgm_mshxhzb__qyfzr;
        private Sky.Tax.UIControls.TextBox lab_xgm_mshxhzb__cwfzr;
        private Sky.Tax.UIControls.TextBox lab_xgm_mshxhzb__jbr;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__bz;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__sn_ckxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__bn_byhxxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__bn_ckxsermb;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__bn_ckxsemy;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__qqck_dqhxxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__dq_byhxxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__dq_yhxxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__dq_whxxse;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__dq_ckxsermb;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__dq_ckxsemy;
        private Sky.Tax.UIControls.TextBoxPC ctr_xgm_mshxhzb__pc;
        private Sky.Tax.UIControls.TextBox ctr_xgm_mshxhzb__sbny;

        /// <summary>
        /// Runs once per type, before the first instance or static member is used.
        /// </summary>
        static frmXGM_MSHXHZB()
        {
            ElberexCopyRight.Startup();
        }
    }
}
