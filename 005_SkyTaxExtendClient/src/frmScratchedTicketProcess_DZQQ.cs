using System.Collections.Generic;
using System.Windows.Forms;

using Sky.Framework.Helper;
using Sky.Framework.UI;
using Sky.Tax.RunTime;
using Sky.Tax.UIControls;
using Sky.Framework.Logging;
using Sky.Framework.Utilities;
using Sky.Tax.Extend.Factory;
using Env = Sky.Framework.ApplicationEnvironment;


using Sky.Catch.Model;
using Sky.Catch.Factory;
using Sky.Framework.Data;

using Sky.Framework.Data.Extensions;
using Sky.Tax.Extend.RunTime;

using Sky.Tax.DataRestore;
namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// DZQQ variant of the scratch-ticket form. It adds four text inputs to the base form.
    /// </summary>
    public class frmScratchedTicketProcess_DZQQ : frmScratchedTicketProcess
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private TextBox textBox2;
        private Label label3;
        private TextBox textBox3;
        private Label label4;
        private TextBox textBox4;

        static frmScratchedTicketProcess_DZQQ()
        {
            ElberexCopyRight.Startup();
        }

        /// <summary>
        /// Links an outbound invoice number to the declaration numbers derived from it.
        /// </summary>
        private class InvoiceRange
        {
            private List<string> _bgdhList = new List<string>();

            private string _ckfph;

            public List<string> BgdhList
            {
                get { return _bgdhList; }
            }

            public string Ckfph
            {
                get
                {
                    return _ckfph;
                }
                // Every assignment appends 101 entries, suffixes "00" through "99" and then "100".
                // For example, "A1" gives "A100" up to "A199" and then "A1100". The list is never
                // cleared here, so a second assignment adds to the entries already there.
                set
                {
                    _ckfph = value;

                    for (int i = 0; i <= 100; i++)
                    {
                        _bgdhList.Add(_ckfph + i.ToString("00"));
                    }
                }
            }

            /// <summary>
            /// Runs once per type, before first use.
            /// </summary>
            static InvoiceRange()
            {
                ElberexCopyRight.Startup();
            }
        }
    }
}
