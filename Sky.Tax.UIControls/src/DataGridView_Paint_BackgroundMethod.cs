using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Sky.Tax.UIControls
{
    public partial class DataGridView : System.Windows.Forms.DataGridView
    {
    }
}
