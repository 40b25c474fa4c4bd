/*
 * Variant of the scratched-ticket form that turns on the cancel-scratch option and sets its own
 * name and title; the handling itself comes from frmScratchedTicketProcess.
 */
using Sky.Catch.Model;
using Sky.Framework;
using Sky.Framework.Helper;
using Sky.Tax.Factory;
using Sky.Tax.UIControls;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// 取消刮销处理
    /// </summary>
    public class frmScratchedTicketProcess_Unscratch : frmScratchedTicketProcess
    {

        static frmScratchedTicketProcess_Unscratch()
        {
            ElberexCopyRight.Startup();
        }

        private System.ComponentModel.IContainer components = null;

        public frmScratchedTicketProcess_Unscratch()
        {
            // Set in the constructor, so the option is already on before the form is shown.
            CancelScratchVisible = true;
            Name = "frmScratchedTicketProcess_Unscratch";
            Text = "取消刮销";
        }


    }
}
