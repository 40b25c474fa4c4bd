/*
 * Declares the parts of an internal message form: a text box, ten buttons, two group boxes, a
 * print preview dialog, fields for a stream and a font, and the message type, text and caption.
 * The three properties are private, so only the form itself reads or sets them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using Sky.Framework;
namespace Sky.Tax.UIControls
{
    internal class FormMessageBox : Form
    {
        private IContainer components;
        private Button button1;
        private Button button2;
        private Button button3;
        private GroupBox groupBox1;
        private Button button4;
        private Button button5;
        private Button button6;
        private Button button7;
        private Button button8;
        private Button button9;
        private Button button10;
        private GroupBox groupBox2;
        private TextBox tbInfo;
        private PrintPreviewDialog printPreviewDialog1;
        private MultiLineMessageBoxInfoType _infoType;
        private string _infoDescribe;
        private StreamReader _streamToPrint;
        private Font _font;

        static FormMessageBox()
        {
            // Runs the shared startup call once, before the form type is first used.
            ElberexCopyRight.Startup();
        }

        //提示类型
        private MultiLineMessageBoxInfoType InfoType
        {
            get
            {
                return this._infoType;
            }
            set
            {
                this._infoType = value;
            }
        }

        //提示信息
        private string InfoDescribe
        {
            get
            {
                return this._infoDescribe;
            }
            set
            {
                this._infoDescribe = value;
            }
        }

        //标题
        private string Caption
        {
            get;
            set;
        }
    }
}
