/*
 * About dialog deriving from MyModelForm, with designer fields for a picture, a button, nine
 * labels and a link label; its static constructor makes the shared Startup call once, before first
 * use.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Framework.UI
{
    /// <summary>
    /// 关于窗体
    /// </summary>
    public class frmAbout : Sky.Framework.UI.MyModelForm
    {
        private IContainer components;
        private PictureBox pictureBox1;
        private Button button1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private LinkLabel linkLabel1;
        private Label label9;
        static frmAbout()
        {
            ElberexCopyRight.Startup();
        }
    }
}
