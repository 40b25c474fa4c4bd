using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.ExcelReport.ExcelHandler;
using Sky.Tax.ExcelReport.ExcelVersions;
using Sky.Tax.ExcelReport.ExcelVersions.Code3;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.OldToNew.Resource;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.Components;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SJCL.Imp;
using Sky.Tax.SKYForm.Report;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;
using Sky.Tax.Client.Config;
using Eta.Core.XmlHelper;
using Sky.Framework.Objects;
using Sky.Framework.Helper;
using Sky.Framework.Utils;
using Sky.Tax.Client.Resource;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// Declaration detail form. The class name differs from the file name, so search by class name
    /// rather than by file.
    /// </summary>
    public class frmSC_GJZYHW_SBMX : FrmDataView
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Runs once for this type before first use.
        /// </summary>
        static frmSC_GJZYHW_SBMX()
        {
            ElberexCopyRight.Startup();
        }
    }
}
