/*
 * Progress dialog that renders a list of ExcelTemplateInfo sheets into one workbook on a
 * background thread. The caller adds the templates through ExcelTemplateInfos before showing the
 * dialog. Load lists one grid row per template in the same order, so a sheet's render index is
 * also its grid row. The printer's sheet events update those rows through BeginInvoke. The dialog
 * closes with OK when Render returns true and with Cancel when it returns false. If Render throws,
 * the dialog stays open showing the error.
 */
using System;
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

        /// <summary>
        /// Written on the UI thread and read on the render thread at the start of each sheet.
        /// </summary>
        private bool _cancel;
        private string _saveFilePath;

        private Stream _excelTemplateStream;
        private Hashtable _reportVaraibles;
        private List<ExcelTemplateInfo> _excelTemplateInfos;

        /// <summary>
        /// True from just before the thread starts until the result is posted back. It decides
        /// whether Cancel closes the dialog at once or only stops rendering.
        /// </summary>
        private bool beginRenderingSheet = false;

        /// <param name="excelTemplateStream">模板工作簿,为 null 时新建</param>
        /// <param name="reportVaraibles">报表变量</param>
        /// <param name="saveFilePath">写出的工作簿</param>
        public frmExcelPrintReport(Stream excelTemplateStream, Hashtable reportVaraibles, string saveFilePath)
        {
            _excelTemplateStream = excelTemplateStream;
            _reportVaraibles = reportVaraibles;
            _saveFilePath = saveFilePath;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbProcessMsg = new System.Windows.Forms.GroupBox();
            this.dgvProcessMsg = new System.Windows.Forms.DataGridView();
            this.exportState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbProcessMsg.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // exportState
            // 
            this.exportState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.exportState.HeaderText = "生成情况";
            this.exportState.Name = "exportState";
            this.exportState.ReadOnly = true;
            // 
            // dgvProcessMsg
            // 
            this.dgvProcessMsg.AllowUserToAddRows = false;
            this.dgvProcessMsg.AllowUserToDeleteRows = false;
            this.dgvProcessMsg.Columns.Add(this.exportState);
            this.dgvProcessMsg.Location = new System.Drawing.Point(12, 20);
            this.dgvProcessMsg.Name = "dgvProcessMsg";
            this.dgvProcessMsg.ReadOnly = true;
            this.dgvProcessMsg.RowHeadersVisible = false;
            this.dgvProcessMsg.Size = new System.Drawing.Size(416, 200);
            // 
            // gbProcessMsg
            // 
            this.gbProcessMsg.Controls.Add(this.dgvProcessMsg);
            this.gbProcessMsg.Location = new System.Drawing.Point(12, 8);
            this.gbProcessMsg.Name = "gbProcessMsg";
            this.gbProcessMsg.Size = new System.Drawing.Size(440, 232);
            this.gbProcessMsg.Text = "报表生成";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(360, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Location = new System.Drawing.Point(12, 244);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(440, 40);
            // 
            // frmExcelPrintReport
            // 
            this.ClientSize = new System.Drawing.Size(464, 290);
            this.Controls.Add(this.gbProcessMsg);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExcelPrintReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "报表打印";
            this.Load += new System.EventHandler(this.frmExcelPrintReport_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmExcelPrintReport_FormClosing);
            this.gbProcessMsg.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 列出各报表,在后台线程中生成工作簿
        /// </summary>
        private void frmExcelPrintReport_Load(object sender, EventArgs e)
        {
            // Accessing the property also creates the list, so _excelTemplateInfos is never null
            // once Render runs.
            foreach (ExcelTemplateInfo info in ExcelTemplateInfos)
                dgvProcessMsg.Rows.Add(info.SheetName + "：等待生成");
            excelPrinter = new ExcelTemplatePrinter(_excelTemplateStream);
            excelPrinter.BeginRenderSheet += delegate(object s, RenderSheetEventArgs args)
            {
                // Cancellation is checked only when a sheet begins, so a sheet already being
                // rendered runs to its end.
                args.Cancel = _cancel;
                ShowState(args.Index, args.Info.SheetName + "：正在生成");
            };
            excelPrinter.EndRenderSheet += delegate(object s, RenderSheetEventArgs args)
            {
                // Reports the number of data rows the sheet was given.
                ShowState(args.Index, string.Format("{0}：已生成 {1} 条", args.Info.SheetName, args.Info.Data.Rows.Count));
            };
            threadRender = new Thread(Render);
            // A background thread does not keep the process alive if the application exits during
            // rendering.
            threadRender.IsBackground = true;
            // Set before Start, so a Cancel click right after Load already sees that rendering is
            // under way.
            beginRenderingSheet = true;
            threadRender.Start();
        }

        private void Render()
        {
            try
            {
                bool done = excelPrinter.Render(_excelTemplateInfos, _reportVaraibles, _saveFilePath);
                // Controls and DialogResult belong to the UI thread, so the result is posted there
                // instead of being set directly.
                BeginInvoke(new MethodInvoker(delegate
                {
                    // Cleared before DialogResult is set, so FormClosing does not block the close
                    // that setting it causes.
                    beginRenderingSheet = false;
                    DialogResult = done ? DialogResult.OK : DialogResult.Cancel;
                }));
            }
            catch (Exception ex)
            {
                BeginInvoke(new MethodInvoker(delegate
                {
                    beginRenderingSheet = false;
                    dgvProcessMsg.Rows.Add("生成失败：" + ex.Message);
                    // No DialogResult is set on failure. The next click on this button finds
                    // rendering over and closes the dialog with Cancel.
                    btnCancel.Text = "关闭";
                }));
            }
        }

        private void ShowState(int index, string text)
        {
            BeginInvoke(new MethodInvoker(delegate { dgvProcessMsg.Rows[index].Cells[0].Value = text; }));
        }

        /// <summary>
        /// 取消:正在生成的工作表完成后不再继续,也不写出工作簿
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            _cancel = true;
            // Closes at once only when nothing is rendering; otherwise the render thread closes
            // the dialog when it finishes.
            if (!beginRenderingSheet)
                DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 生成中不关闭,只取消,等线程结束
        /// </summary>
        private void frmExcelPrintReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (beginRenderingSheet)
            {
                _cancel = true;
                // Closing is blocked while the thread runs, and the close request becomes a
                // cancel.
                e.Cancel = true;
            }
        }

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
