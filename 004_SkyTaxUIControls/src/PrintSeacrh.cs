using System.Drawing.Printing;
using System.Windows.Forms;
using Sky.Tax.SysPermHelper;
using Sky.Tax.RunTime.UI;
using System.Drawing.Design;
using Sky.Framework.OS;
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
    }
}
