using System.ComponentModel;
using System.Windows.Forms;


using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.ValidateHandler;
using Sky.Tax.RunTime.Components;
using Sky.Tax.RunTime;
using Sky.Tax.SJCL.Imp;
using Sky.Tax.PackageZIP;
using Sky.Framework.Objects;
using Sky.Framework.Models;

namespace Sky.Tax.Client.SJCL
{
    //免抵退税申报
    public class frmMDSB : frmGeneratePackage
    {
        /// <summary>
        /// Shown when the exempt sales amount for the period differs from the one in the exemption,
        /// credit and refund data. The user must reconcile the two or redeclare before exempt data
        /// can be declared.
        /// </summary>
        public const string INFO_MESSAGE_MS_MDT_XSE = "当期申报的免税当期免抵退税销售额和免抵退税中当期免抵退税销售额不一致，\r\n\r\n请核查免抵退税额销售额是否一致或重新申报免抵退数据后再进行免税数据申报！";

        private System.ComponentModel.IContainer components;
        private CheckBox checkBox_Zero;
        private ColumnHeader errorlevel;
        private ColumnHeader description;
        protected Sky.Tax.UIControls.ListView listView_error;

        private object ckxse_rmb;

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static frmMDSB()
        {
            ElberexCopyRight.Startup();
        }
    }
}
