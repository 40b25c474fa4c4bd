using System.ComponentModel;

using Sky.Tax.Client.Tools;
using Sky.Tax.Factory;
using Sky.Tax.Model;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.Components;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SJCL.Imp;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Config;
using Sky.Tax.RunTime.HtmlUI;
using Sky.Tax.SKYForm.Report;
using Sky.Tax.ExcelReport.ExcelHandler;
using Sky.Tax.ExcelReport.ExcelVersions;
using Sky.Tax.ExcelReport.ExcelVersions.Code3;
using Sky.Tax.Tools.CreateSJ.generateFORSBB;

namespace Sky.Tax.Client.SJCJ
{
    // 卷烟消费税申报表
    public class frmSC_TSSB_XTHH_MS : frmSC_TSSB_DZBQ
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Runs once for this type before first use. The base frmSC_TSSB_DZBQ has its own static
        /// initialiser.
        /// </summary>
        static frmSC_TSSB_XTHH_MS()
        {
            ElberexCopyRight.Startup();
        }
    }
}
