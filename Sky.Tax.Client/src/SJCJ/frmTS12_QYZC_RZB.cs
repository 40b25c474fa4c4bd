/*
 * Declares a data-view form that holds a protected SqlHelper field and a path text box, and runs
 * the startup call once in its static constructor.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Framework.Helper;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCJ
{
    //人员工资预算总表
    public class frmTS12_QYZC_RZB : FrmDataView
    {
        protected SqlHelper SqlHelper;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The type name is fully qualified because both System.Windows.Forms and
        /// Sky.Tax.UIControls are imported, which would make a bare TextBox ambiguous.
        /// </summary>
        private Sky.Tax.UIControls.TextBox path;

        static frmTS12_QYZC_RZB()
        {
            ElberexCopyRight.Startup();
        }
    }
}
