/*
 * Declares a ScratchApplyForm subclass whose only member is an unassigned components field, so
 * everything else comes from the base form.
 */
using Sky.Catch.Model;
using Sky.Framework.Helper;
using Sky.Tax.RunTime;
using System.Windows.Forms;
using Sky.Framework.UI;

namespace Sky.Tax.Extend.Client {
	public class frmSC_TSSB_DZBQ_CJ0 : ScratchApplyForm {
		private System.ComponentModel.IContainer components;
	}
}
