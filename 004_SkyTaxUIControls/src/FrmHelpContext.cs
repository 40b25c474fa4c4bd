using System.Drawing;
using System.Windows.Forms;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Merchandise;
using Sky.Tax.Factory;


namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 帮助窗口类。
    /// </summary>
    public class FrmHelpContext : TaxForm
    {
        /// <summary>
        /// Color defaults to Color.Empty, so each of these colors is empty until it is assigned.
        /// </summary>
        private Color _normalColorTextBox;
        private Color _focusColorTextBox;
        private Color _normalColorLabel;
        private System.ComponentModel.IContainer components;
        private Panel panelTool;
        private Panel panelForm;
        private DataGridView dg_Help;
        private DataGridViewTextBoxColumn colABSTRACT;
        private DataGridViewTextBoxColumn colDETAIL;
        private DataGridViewTextBoxColumn colUNIQUEID;

        /// <summary>
        /// Runs once, before the help window type is first used.
        /// </summary>
        static FrmHelpContext()
        {
            ElberexCopyRight.Startup();
        }
    }
}
