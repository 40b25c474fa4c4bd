/*
 * Lets the user pick one of the installed printers and prints the given PrintDocument on it. The
 * constructor lists the printers and preselects the document's current printer. The print button
 * writes the choice into the document's own PrinterSettings, prints, and closes the dialog with
 * OK.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using Sky.Tax.SysPermHelper;
using Sky.Tax.RunTime.UI;
using System.Drawing.Design;
using System.Runtime.InteropServices;

namespace Sky.Tax.UIControls
{
    public class PrintSeacrh : System.Windows.Forms.Form
    {
        private PrintDocument _oPrintDocument;
        private string m_strDefaultPrint;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Changes the default printer for the current Windows user, not only for this form; when
        /// it returns false, Marshal.GetLastWin32Error gives the cause.
        /// </summary>
        [DllImport("winspool.drv", CharSet=CharSet.Auto, SetLastError=true)]
        private static extern bool SetDefaultPrinter(string pszPrinter);

        private ComboBox cboPrinter;
        
        private Button btnPrint;

        /// <summary>
        /// Runs once, before this dialog type is first used.
        /// </summary>
        static PrintSeacrh()
        {
            ElberexCopyRight.Startup();
        }

        /// <summary>
        /// 选择打印机打印给定的文档:列出已装的打印机,先选默认的一台
        /// </summary>
        public PrintSeacrh(PrintDocument document)
        {
            _oPrintDocument = document;
            // This must come before the combo box is filled, because it creates cboPrinter and
            // btnPrint.
            InitializeComponent();
            m_strDefaultPrint = document.PrinterSettings.PrinterName;
            foreach (string printer in PrinterSettings.InstalledPrinters)
                cboPrinter.Items.Add(printer);
            // If the document's printer is not among the installed ones, the drop-down list is
            // left with no selection.
            cboPrinter.SelectedItem = m_strDefaultPrint;
            // With no installed printers, the button stays disabled, so btnPrint_Click cannot run
            // on an empty list.
            btnPrint.Enabled = cboPrinter.Items.Count > 0;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cboPrinter = new ComboBox();
            this.btnPrint = new Button();
            this.SuspendLayout();
            this.cboPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPrinter.Location = new System.Drawing.Point(16, 16);
            this.cboPrinter.Name = "cboPrinter";
            this.cboPrinter.Size = new System.Drawing.Size(240, 22);
            this.btnPrint.Location = new System.Drawing.Point(264, 14);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(72, 26);
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.ClientSize = new System.Drawing.Size(352, 56);
            this.Controls.Add(this.cboPrinter);
            this.Controls.Add(this.btnPrint);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintSeacrh";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择打印机";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 用所选打印机打印(只改本文档的打印机,不改系统的默认打印机)
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            _oPrintDocument.PrinterSettings.PrinterName = (string)cboPrinter.SelectedItem;
            // Print runs before DialogResult is set, so if it throws, the dialog stays open.
            _oPrintDocument.Print();
            // The dialog reports OK only after Print has returned.
            this.DialogResult = DialogResult.OK;
        }
    }
}
