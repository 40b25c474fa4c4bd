/*
 * A form that exposes two read-only results, NoDoubt and InfoData; neither property has a setter,
 * so only code inside the class can change the values behind them.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.Factory;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.UIControls
{
    public class FrmDoubtContext : TaxForm
    {
        private IContainer components = null;
        private Panel panel1;
        private Color _doubtColor;
        private bool _noDoubt;
        private DataTable _infoData;

        static FrmDoubtContext()
        {
            ElberexCopyRight.Startup();
        }

        public bool NoDoubt
        {
            get { return this._noDoubt; }
        }

        public DataTable InfoData
        {
            get { return this._infoData; }
        }
    }
}
