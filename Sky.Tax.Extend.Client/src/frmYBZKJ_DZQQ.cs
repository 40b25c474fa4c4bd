/*
 * Sets up a ScratchForm subclass with a fixed window title and overrides three Sql_ properties to
 * return constant keys.
 */
using Sky.Catch.Model;
using Sky.Framework;
using Sky.Framework.Helper;
using Sky.Tax.ExtFactory;
using Sky.Tax.Model;
using Sky.Tax.ValidateHandler;
using System.Windows.Forms;
using Sky.Tax.CKBGDHandler;
using Sky.Framework.UI;

namespace Sky.Tax.Extend.Client {
    public partial class frmYBZKJ_DZQQ : ScratchForm {
        private bool m_Flag;
        private System.ComponentModel.IContainer components;

        public frmYBZKJ_DZQQ() {
            InitializeComponent();
        }

        private void InitializeComponent() {
            this.Name = "frmYBZKJ_DZQQ";
            this.Text = "单证齐全刮销(按申报年月)";
        }

		/// <summary>
		/// Always returns true; it is not marked override, so code that calls it through the base
		/// type does not reach this version.
		/// </summary>
		protected bool MultiCJ {
			get { return true; }
		}

		/// <summary>
		/// Each key is a plain identifier rather than SQL text, and all three share the YBZKJ_TSSB
		/// prefix and the _DZQQ suffix.
		/// </summary>
		protected override string Sql_UnScratched {
			get { return "YBZKJ_TSSB_UnScratched_DZQQ"; }
		}

		protected override string Sql_Scratched {
			get { return "YBZKJ_TSSB_Scratched_DZQQ"; }
		}

		protected override string Sql_InsertData {
			get { return "YBZKJ_TSSB_NO_InsertData_DZQQ"; }
		}
	}
}
