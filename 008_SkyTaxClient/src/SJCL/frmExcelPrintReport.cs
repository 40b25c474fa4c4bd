using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Win32;

using Sky.Tax.Factory;
using Sky.Tax.RunTime.UI;
using Sky.Tax.ExcelPrint;
using Sky.Tax.ExcelPrint.Event;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SJCL
{
    /// <summary>
    /// 报表打印窗体
    /// </summary>
    internal class frmExcelPrintReport : TaxModelForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbProcessMsg;
        private System.Windows.Forms.DataGridView dgvProcessMsg;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn exportState;
        private ExcelTemplatePrinter excelPrinter;
        /// <summary>
        /// Renders the workbook off the UI thread; _cancel is the flag that is set to stop it.
        /// </summary>
        private System.Threading.Thread threadRender;

        private bool _cancel;
        private string _saveFilePath;

        private Stream _excelTemplateStream;
        private Hashtable _reportVaraibles;
        private List<ExcelTemplateInfo> _excelTemplateInfos;

        private bool beginRenderingSheet = false;

        /// <summary>
        /// Gets excel模版信息。
        /// </summary>
        public System.Collections.IList ExcelTemplateInfos
        {
            // Created lazily, so callers never get null and can add template entries straight
            // away.
            get
            {
                if ((this._excelTemplateInfos == null))
                {
                    this._excelTemplateInfos = new List<ExcelTemplateInfo>();
                }
                return this._excelTemplateInfos;
            }
        }
    }
}
