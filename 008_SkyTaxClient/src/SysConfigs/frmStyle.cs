using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using Sky.Framework;
using Sky.Tax.RunTime.UI;
using Sky.Tax.UIControls;

namespace Sky.Tax.Client.SysConfigs
{
    /// <summary>
    /// Form for editing interface style settings. The string constants are the key names used for
    /// the values it reads and writes.
    /// </summary>
    public class frmStyle : TaxModelForm
    {
        #region 声明

        /// <summary>
        /// 背景图片
        /// </summary>
        private const string STR_BACKIMAGE = "backimage";
        /// <summary>
        /// 画帧颜色
        /// </summary>
        private const string STR_BACKCOLOR = "backcolor";
        /// <summary>
        /// 图片摆放形式
        /// </summary>
        private const string STR_IMAGELAYOUT = "imagelayout";
        /// <summary>
        /// 图片名称
        /// </summary>
        private const string STR_IMAGRNAME = "imagename";
        /// <summary>
        /// 默认
        /// </summary>
        private const string STR_DEFAULT = "default";
        /// <summary>
        /// 样式id
        /// </summary>
        private const string STR_STYLEID = "style_id";
        /// <summary>
        /// 编辑后背景色
        /// </summary>
        private const string STR_MODIFY_BACKCOLOR = "enable";
        /// <summary>
        /// 必须输入背景色
        /// </summary>
        private const string STR_MUSTINPUT_BACKCOLOR = "mustinput";
        /// <summary>
        /// 焦点背景色
        /// </summary>
        private const string STR_FOCUS_BACKCOLOR = "focus";
        /// <summary>
        /// 文本框内文字颜色
        /// </summary>
        private const string STR_TEXT_BACKCOLOR = "text";
        /// <summary>
        /// 不可控制背景色
        /// </summary>
        private const string STR_DISABLED_BACKCOLOR = "disabled";
        /// <summary>
        /// 界面设置文件路径
        /// </summary>
        private const string STR_SETTINGFILE_PATH = @"Resources\mapping_style.xml";
        
        /// <summary>
        /// 清空背景图片时显示的信息
        /// </summary>
        private const string STR_MESSAGE = "是否确认清空背景图片？";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button skyButton_SetMainFormBackColor;
        private System.Windows.Forms.ColorDialog colorDialog_Choose;
        private System.Windows.Forms.OpenFileDialog openFileDialog_ChooseImage;
        private System.Windows.Forms.GroupBox skyGroupBox_MainForm;
        private System.Windows.Forms.Button skyButton_Save;
        private System.Windows.Forms.ComboBox skyComboBox_ImageLayout;
        private System.Windows.Forms.Button skyButton_BrowseImage;
        private System.Windows.Forms.GroupBox skyGroupBox_MainFormBackImage;
        private System.Windows.Forms.GroupBox skyGroupBox_Style;
        private System.Windows.Forms.GroupBox skyGroupBox_InputCtr;
        private System.Windows.Forms.ComboBox skyComboBox_Style;
        private System.Windows.Forms.Button skyButton_Textbox_Modify;
        private Sky.Tax.UIControls.MyTextBox skyTextBox_MainForm_BackColor;
        private Sky.Tax.UIControls.MyTextBox skyTextBox_Textbox_Modify;
        private Sky.Tax.UIControls.MyTextBox skyTextBox_Textbox_MustInput;
        private System.Windows.Forms.Button skyButton_Textbox_MustInput;
        private System.Windows.Forms.Button skyButton_Close;
        private System.Windows.Forms.ListBox ListBox_MainForm_BackImage;
        private System.Windows.Forms.Button skyButton_SetMainFormDefaultImage;
        private Sky.Tax.UIControls.MyTextBox skyTextBox_Textbox_Disabled;
        private System.Windows.Forms.Button skyButton_Textbox_Disabled;
        private Sky.Tax.UIControls.MyTextBox skyTextBox_Textbox_Focus;
        private System.Windows.Forms.Button skyButton_Textbox_Focus;
        private Sky.Tax.UIControls.MyTextBox skyTextBox_Textbox_TextColor;
        private System.Windows.Forms.Button skyButton_Textbox_TextColor;
        private Sky.Framework.UI.MyDockPanel skyDockPanel_MainForm_BackImage;
        private System.Windows.Forms.GroupBox skyGroupBox_Form;
        private System.Windows.Forms.Button skyButton_Form_BackImage;
        private Sky.Framework.UI.MyDockPanel skyDockPanel_Form_BackSetting;
        private System.Windows.Forms.Button skyButton_Form_ClearBackImage;
        private System.Windows.Forms.Button skyButton_Form_BackColor;
        private Sky.Tax.UIControls.MyTextBox skyTextBox_Form_BackColor;
        private System.Windows.Forms.GroupBox skyGroupBox_Splitter;
        /// <summary>
        /// Holds the style data the form edits, keyed by the names declared above.
        /// </summary>
        private System.Data.DataSet dsStyle;
        /// <summary>
        /// 样式id
        /// </summary>
        private string style_id;
        #endregion

        #region 方法


        /// <summary>
        /// Runs when the form is first shown, before the user can change any style.
        /// </summary>
        private void frmStyle_Load(object sender, EventArgs e)
        {

        }
        #endregion

    }
}
