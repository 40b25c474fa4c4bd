using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Client.Report;
using Sky.Tax.Factory;
using Sky.Tax.ResourceManger;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.Components;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Config;
using Sky.Tax.Models;
using System.Data.OleDb;
using Sky.Tax.Client.Resource;

namespace Sky.Tax.Client
{
    /// <summary>
    /// Statistics over a range of filing months.
    /// </summary>
    public class FrmTaxSJTJ:TaxForm
    {

        /// <summary>
        /// The range bounds are held as text in the filing month format. Comparing them as strings
        /// only orders correctly when both have the same fixed width.
        /// </summary>
        private string begin_sbny;
        private string end_sbny;
        private System.ComponentModel.IContainer components;
        private Sky.Tax.UIControls.MyTextBox ctr_begin_sbny;
        private Sky.Tax.UIControls.MyTextBox ctr_end_sbny;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.GroupBox gpb_SBNY;
        private System.Windows.Forms.Button btn_SPTJ;
        private System.Windows.Forms.Button btn_Print;
        private Sky.Tax.UIControls.DataGridView dgv_Data_SJTJ;

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static FrmTaxSJTJ()
        {
            ElberexCopyRight.Startup();
        }
    }
}
