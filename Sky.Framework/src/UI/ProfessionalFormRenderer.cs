/*
 * MyFormRenderer subclass that adds only a static constructor making the shared Startup call.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Sky.Framework.UI
{
    /// <summary>
    /// 专业窗体绘制类
    /// </summary>
    public class ProfessionalFormRenderer : MyFormRenderer
    {
        static ProfessionalFormRenderer()
        {
            ElberexCopyRight.Startup();
        }
    }
}
