/*
 * Edits interface styles stored in Resources\mapping_style.xml as a DataSet: a style table with
 * one row per style_id, and an image table of background image names and files. Load lists the
 * styles and images and selects the default style; choosing a style shows its settings. The image,
 * layout and form-image controls write into the style row at once, but colours only on Save. Save
 * marks that row as the sole default, writes the DataSet back and applies it to the main form; the
 * public static ApplyStyle does the same from the file at startup. style_id ties every handler to
 * the current row through StyleRow.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Sky.Framework;
using Sky.Framework.UI;
using Sky.Tax.RunTime;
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
        private const string STR_TEXT_COLOR = "text";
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

        public frmStyle()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.colorDialog_Choose = new System.Windows.Forms.ColorDialog();
            this.openFileDialog_ChooseImage = new System.Windows.Forms.OpenFileDialog();
            this.skyGroupBox_Style = new System.Windows.Forms.GroupBox();
            this.skyComboBox_Style = new System.Windows.Forms.ComboBox();
            this.skyGroupBox_MainForm = new System.Windows.Forms.GroupBox();
            this.skyTextBox_MainForm_BackColor = new Sky.Tax.UIControls.MyTextBox();
            this.skyButton_SetMainFormBackColor = new System.Windows.Forms.Button();
            this.skyGroupBox_MainFormBackImage = new System.Windows.Forms.GroupBox();
            this.ListBox_MainForm_BackImage = new System.Windows.Forms.ListBox();
            this.skyButton_BrowseImage = new System.Windows.Forms.Button();
            this.skyButton_SetMainFormDefaultImage = new System.Windows.Forms.Button();
            this.skyComboBox_ImageLayout = new System.Windows.Forms.ComboBox();
            this.skyDockPanel_MainForm_BackImage = new Sky.Framework.UI.MyDockPanel();
            this.skyGroupBox_InputCtr = new System.Windows.Forms.GroupBox();
            this.skyTextBox_Textbox_Modify = new Sky.Tax.UIControls.MyTextBox();
            this.skyButton_Textbox_Modify = new System.Windows.Forms.Button();
            this.skyTextBox_Textbox_MustInput = new Sky.Tax.UIControls.MyTextBox();
            this.skyButton_Textbox_MustInput = new System.Windows.Forms.Button();
            this.skyTextBox_Textbox_Focus = new Sky.Tax.UIControls.MyTextBox();
            this.skyButton_Textbox_Focus = new System.Windows.Forms.Button();
            this.skyTextBox_Textbox_TextColor = new Sky.Tax.UIControls.MyTextBox();
            this.skyButton_Textbox_TextColor = new System.Windows.Forms.Button();
            this.skyTextBox_Textbox_Disabled = new Sky.Tax.UIControls.MyTextBox();
            this.skyButton_Textbox_Disabled = new System.Windows.Forms.Button();
            this.skyGroupBox_Form = new System.Windows.Forms.GroupBox();
            this.skyTextBox_Form_BackColor = new Sky.Tax.UIControls.MyTextBox();
            this.skyButton_Form_BackColor = new System.Windows.Forms.Button();
            this.skyButton_Form_BackImage = new System.Windows.Forms.Button();
            this.skyButton_Form_ClearBackImage = new System.Windows.Forms.Button();
            this.skyDockPanel_Form_BackSetting = new Sky.Framework.UI.MyDockPanel();
            this.skyGroupBox_Splitter = new System.Windows.Forms.GroupBox();
            this.skyButton_Save = new System.Windows.Forms.Button();
            this.skyButton_Close = new System.Windows.Forms.Button();
            this.skyGroupBox_Style.SuspendLayout();
            this.skyGroupBox_MainForm.SuspendLayout();
            this.skyGroupBox_MainFormBackImage.SuspendLayout();
            this.skyGroupBox_InputCtr.SuspendLayout();
            this.skyGroupBox_Form.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog_ChooseImage
            // 
            this.openFileDialog_ChooseImage.Filter = "图片文件(*.jpg;*.jpeg;*.png;*.bmp;*.gif)|*.jpg;*.jpeg;*.png;*.bmp;*.gif|所有文件(*.*)|*.*";
            // 
            // skyComboBox_Style
            // 
            this.skyComboBox_Style.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.skyComboBox_Style.Location = new System.Drawing.Point(16, 22);
            this.skyComboBox_Style.Name = "skyComboBox_Style";
            this.skyComboBox_Style.Size = new System.Drawing.Size(200, 20);
            this.skyComboBox_Style.SelectedIndexChanged += new System.EventHandler(this.skyComboBox_Style_SelectedIndexChanged);
            // 
            // skyGroupBox_Style
            // 
            this.skyGroupBox_Style.Controls.Add(this.skyComboBox_Style);
            this.skyGroupBox_Style.Location = new System.Drawing.Point(12, 8);
            this.skyGroupBox_Style.Name = "skyGroupBox_Style";
            this.skyGroupBox_Style.Size = new System.Drawing.Size(600, 52);
            this.skyGroupBox_Style.Text = "样式";
            // 
            // skyTextBox_MainForm_BackColor
            // 
            this.skyTextBox_MainForm_BackColor.Location = new System.Drawing.Point(120, 24);
            this.skyTextBox_MainForm_BackColor.Name = "skyTextBox_MainForm_BackColor";
            this.skyTextBox_MainForm_BackColor.ReadOnly = true;
            this.skyTextBox_MainForm_BackColor.Size = new System.Drawing.Size(110, 21);
            this.skyButton_SetMainFormBackColor.Location = new System.Drawing.Point(236, 22);
            this.skyButton_SetMainFormBackColor.Name = "skyButton_SetMainFormBackColor";
            this.skyButton_SetMainFormBackColor.Size = new System.Drawing.Size(50, 25);
            this.skyButton_SetMainFormBackColor.Text = "...";
            this.skyButton_SetMainFormBackColor.Click += new System.EventHandler(this.skyButton_SetMainFormBackColor_Click);
            this.skyGroupBox_MainForm.Controls.Add(NewCaption("背景颜色：", 24));
            this.skyGroupBox_MainForm.Controls.Add(this.skyTextBox_MainForm_BackColor);
            this.skyGroupBox_MainForm.Controls.Add(this.skyButton_SetMainFormBackColor);
            // 
            // skyGroupBox_MainFormBackImage
            // 
            this.ListBox_MainForm_BackImage.Location = new System.Drawing.Point(10, 20);
            this.ListBox_MainForm_BackImage.Name = "ListBox_MainForm_BackImage";
            this.ListBox_MainForm_BackImage.Size = new System.Drawing.Size(170, 100);
            this.ListBox_MainForm_BackImage.SelectedIndexChanged += new System.EventHandler(this.ListBox_MainForm_BackImage_SelectedIndexChanged);
            this.skyButton_BrowseImage.Location = new System.Drawing.Point(186, 20);
            this.skyButton_BrowseImage.Name = "skyButton_BrowseImage";
            this.skyButton_BrowseImage.Size = new System.Drawing.Size(84, 25);
            this.skyButton_BrowseImage.Text = "浏览...";
            this.skyButton_BrowseImage.Click += new System.EventHandler(this.skyButton_BrowseImage_Click);
            this.skyButton_SetMainFormDefaultImage.Location = new System.Drawing.Point(186, 50);
            this.skyButton_SetMainFormDefaultImage.Name = "skyButton_SetMainFormDefaultImage";
            this.skyButton_SetMainFormDefaultImage.Size = new System.Drawing.Size(84, 25);
            this.skyButton_SetMainFormDefaultImage.Text = "默认图片";
            this.skyButton_SetMainFormDefaultImage.Click += new System.EventHandler(this.skyButton_SetMainFormDefaultImage_Click);
            this.skyComboBox_ImageLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.skyComboBox_ImageLayout.Items.AddRange(Enum.GetNames(typeof(ImageLayout)));
            this.skyComboBox_ImageLayout.Location = new System.Drawing.Point(186, 80);
            this.skyComboBox_ImageLayout.Name = "skyComboBox_ImageLayout";
            this.skyComboBox_ImageLayout.Size = new System.Drawing.Size(84, 20);
            this.skyComboBox_ImageLayout.SelectedIndexChanged += new System.EventHandler(this.skyComboBox_ImageLayout_SelectedIndexChanged);
            this.skyDockPanel_MainForm_BackImage.Location = new System.Drawing.Point(10, 126);
            this.skyDockPanel_MainForm_BackImage.Name = "skyDockPanel_MainForm_BackImage";
            this.skyDockPanel_MainForm_BackImage.Size = new System.Drawing.Size(260, 90);
            this.skyGroupBox_MainFormBackImage.Controls.Add(this.ListBox_MainForm_BackImage);
            this.skyGroupBox_MainFormBackImage.Controls.Add(this.skyButton_BrowseImage);
            this.skyGroupBox_MainFormBackImage.Controls.Add(this.skyButton_SetMainFormDefaultImage);
            this.skyGroupBox_MainFormBackImage.Controls.Add(this.skyComboBox_ImageLayout);
            this.skyGroupBox_MainFormBackImage.Controls.Add(this.skyDockPanel_MainForm_BackImage);
            this.skyGroupBox_MainFormBackImage.Location = new System.Drawing.Point(10, 54);
            this.skyGroupBox_MainFormBackImage.Name = "skyGroupBox_MainFormBackImage";
            this.skyGroupBox_MainFormBackImage.Size = new System.Drawing.Size(280, 224);
            this.skyGroupBox_MainFormBackImage.Text = "背景图片";
            // 
            // skyGroupBox_MainForm
            // 
            this.skyGroupBox_MainForm.Controls.Add(this.skyGroupBox_MainFormBackImage);
            this.skyGroupBox_MainForm.Location = new System.Drawing.Point(12, 66);
            this.skyGroupBox_MainForm.Name = "skyGroupBox_MainForm";
            this.skyGroupBox_MainForm.Size = new System.Drawing.Size(300, 288);
            this.skyGroupBox_MainForm.Text = "主界面";
            // 
            // skyTextBox_Textbox_Modify
            // 
            this.skyTextBox_Textbox_Modify.Location = new System.Drawing.Point(120, 24);
            this.skyTextBox_Textbox_Modify.Name = "skyTextBox_Textbox_Modify";
            this.skyTextBox_Textbox_Modify.ReadOnly = true;
            this.skyTextBox_Textbox_Modify.Size = new System.Drawing.Size(110, 21);
            this.skyButton_Textbox_Modify.Location = new System.Drawing.Point(236, 22);
            this.skyButton_Textbox_Modify.Name = "skyButton_Textbox_Modify";
            this.skyButton_Textbox_Modify.Size = new System.Drawing.Size(50, 25);
            this.skyButton_Textbox_Modify.Text = "...";
            this.skyButton_Textbox_Modify.Click += new System.EventHandler(this.skyButton_Textbox_Modify_Click);
            this.skyGroupBox_InputCtr.Controls.Add(NewCaption("编辑后背景色：", 24));
            this.skyGroupBox_InputCtr.Controls.Add(this.skyTextBox_Textbox_Modify);
            this.skyGroupBox_InputCtr.Controls.Add(this.skyButton_Textbox_Modify);
            // 
            // skyTextBox_Textbox_MustInput
            // 
            this.skyTextBox_Textbox_MustInput.Location = new System.Drawing.Point(120, 54);
            this.skyTextBox_Textbox_MustInput.Name = "skyTextBox_Textbox_MustInput";
            this.skyTextBox_Textbox_MustInput.ReadOnly = true;
            this.skyTextBox_Textbox_MustInput.Size = new System.Drawing.Size(110, 21);
            this.skyButton_Textbox_MustInput.Location = new System.Drawing.Point(236, 52);
            this.skyButton_Textbox_MustInput.Name = "skyButton_Textbox_MustInput";
            this.skyButton_Textbox_MustInput.Size = new System.Drawing.Size(50, 25);
            this.skyButton_Textbox_MustInput.Text = "...";
            this.skyButton_Textbox_MustInput.Click += new System.EventHandler(this.skyButton_Textbox_MustInput_Click);
            this.skyGroupBox_InputCtr.Controls.Add(NewCaption("必须输入背景色：", 54));
            this.skyGroupBox_InputCtr.Controls.Add(this.skyTextBox_Textbox_MustInput);
            this.skyGroupBox_InputCtr.Controls.Add(this.skyButton_Textbox_MustInput);
            // 
            // skyTextBox_Textbox_Focus
            // 
            this.skyTextBox_Textbox_Focus.Location = new System.Drawing.Point(120, 84);
            this.skyTextBox_Textbox_Focus.Name = "skyTextBox_Textbox_Focus";
            this.skyTextBox_Textbox_Focus.ReadOnly = true;
            this.skyTextBox_Textbox_Focus.Size = new System.Drawing.Size(110, 21);
            this.skyButton_Textbox_Focus.Location = new System.Drawing.Point(236, 82);
            this.skyButton_Textbox_Focus.Name = "skyButton_Textbox_Focus";
            this.skyButton_Textbox_Focus.Size = new System.Drawing.Size(50, 25);
            this.skyButton_Textbox_Focus.Text = "...";
            this.skyButton_Textbox_Focus.Click += new System.EventHandler(this.skyButton_Textbox_Focus_Click);
            this.skyGroupBox_InputCtr.Controls.Add(NewCaption("焦点背景色：", 84));
            this.skyGroupBox_InputCtr.Controls.Add(this.skyTextBox_Textbox_Focus);
            this.skyGroupBox_InputCtr.Controls.Add(this.skyButton_Textbox_Focus);
            // 
            // skyTextBox_Textbox_TextColor
            // 
            this.skyTextBox_Textbox_TextColor.Location = new System.Drawing.Point(120, 114);
            this.skyTextBox_Textbox_TextColor.Name = "skyTextBox_Textbox_TextColor";
            this.skyTextBox_Textbox_TextColor.ReadOnly = true;
            this.skyTextBox_Textbox_TextColor.Size = new System.Drawing.Size(110, 21);
            this.skyButton_Textbox_TextColor.Location = new System.Drawing.Point(236, 112);
            this.skyButton_Textbox_TextColor.Name = "skyButton_Textbox_TextColor";
            this.skyButton_Textbox_TextColor.Size = new System.Drawing.Size(50, 25);
            this.skyButton_Textbox_TextColor.Text = "...";
            this.skyButton_Textbox_TextColor.Click += new System.EventHandler(this.skyButton_Textbox_TextColor_Click);
            this.skyGroupBox_InputCtr.Controls.Add(NewCaption("文字颜色：", 114));
            this.skyGroupBox_InputCtr.Controls.Add(this.skyTextBox_Textbox_TextColor);
            this.skyGroupBox_InputCtr.Controls.Add(this.skyButton_Textbox_TextColor);
            // 
            // skyTextBox_Textbox_Disabled
            // 
            this.skyTextBox_Textbox_Disabled.Location = new System.Drawing.Point(120, 144);
            this.skyTextBox_Textbox_Disabled.Name = "skyTextBox_Textbox_Disabled";
            this.skyTextBox_Textbox_Disabled.ReadOnly = true;
            this.skyTextBox_Textbox_Disabled.Size = new System.Drawing.Size(110, 21);
            this.skyButton_Textbox_Disabled.Location = new System.Drawing.Point(236, 142);
            this.skyButton_Textbox_Disabled.Name = "skyButton_Textbox_Disabled";
            this.skyButton_Textbox_Disabled.Size = new System.Drawing.Size(50, 25);
            this.skyButton_Textbox_Disabled.Text = "...";
            this.skyButton_Textbox_Disabled.Click += new System.EventHandler(this.skyButton_Textbox_Disabled_Click);
            this.skyGroupBox_InputCtr.Controls.Add(NewCaption("不可编辑背景色：", 144));
            this.skyGroupBox_InputCtr.Controls.Add(this.skyTextBox_Textbox_Disabled);
            this.skyGroupBox_InputCtr.Controls.Add(this.skyButton_Textbox_Disabled);
            this.skyGroupBox_InputCtr.Location = new System.Drawing.Point(318, 66);
            this.skyGroupBox_InputCtr.Name = "skyGroupBox_InputCtr";
            this.skyGroupBox_InputCtr.Size = new System.Drawing.Size(294, 172);
            this.skyGroupBox_InputCtr.Text = "输入框";
            // 
            // skyTextBox_Form_BackColor
            // 
            this.skyTextBox_Form_BackColor.Location = new System.Drawing.Point(120, 24);
            this.skyTextBox_Form_BackColor.Name = "skyTextBox_Form_BackColor";
            this.skyTextBox_Form_BackColor.ReadOnly = true;
            this.skyTextBox_Form_BackColor.Size = new System.Drawing.Size(110, 21);
            this.skyButton_Form_BackColor.Location = new System.Drawing.Point(236, 22);
            this.skyButton_Form_BackColor.Name = "skyButton_Form_BackColor";
            this.skyButton_Form_BackColor.Size = new System.Drawing.Size(50, 25);
            this.skyButton_Form_BackColor.Text = "...";
            this.skyButton_Form_BackColor.Click += new System.EventHandler(this.skyButton_Form_BackColor_Click);
            this.skyGroupBox_Form.Controls.Add(NewCaption("背景颜色：", 24));
            this.skyGroupBox_Form.Controls.Add(this.skyTextBox_Form_BackColor);
            this.skyGroupBox_Form.Controls.Add(this.skyButton_Form_BackColor);
            this.skyButton_Form_BackImage.Location = new System.Drawing.Point(16, 52);
            this.skyButton_Form_BackImage.Name = "skyButton_Form_BackImage";
            this.skyButton_Form_BackImage.Size = new System.Drawing.Size(84, 25);
            this.skyButton_Form_BackImage.Text = "背景图片...";
            this.skyButton_Form_BackImage.Click += new System.EventHandler(this.skyButton_Form_BackImage_Click);
            this.skyButton_Form_ClearBackImage.Location = new System.Drawing.Point(106, 52);
            this.skyButton_Form_ClearBackImage.Name = "skyButton_Form_ClearBackImage";
            this.skyButton_Form_ClearBackImage.Size = new System.Drawing.Size(84, 25);
            this.skyButton_Form_ClearBackImage.Text = "清空图片";
            this.skyButton_Form_ClearBackImage.Click += new System.EventHandler(this.skyButton_Form_ClearBackImage_Click);
            this.skyDockPanel_Form_BackSetting.Location = new System.Drawing.Point(196, 52);
            this.skyDockPanel_Form_BackSetting.Name = "skyDockPanel_Form_BackSetting";
            this.skyDockPanel_Form_BackSetting.Size = new System.Drawing.Size(90, 50);
            this.skyGroupBox_Form.Controls.Add(this.skyButton_Form_BackImage);
            this.skyGroupBox_Form.Controls.Add(this.skyButton_Form_ClearBackImage);
            this.skyGroupBox_Form.Controls.Add(this.skyDockPanel_Form_BackSetting);
            this.skyGroupBox_Form.Location = new System.Drawing.Point(318, 244);
            this.skyGroupBox_Form.Name = "skyGroupBox_Form";
            this.skyGroupBox_Form.Size = new System.Drawing.Size(294, 110);
            this.skyGroupBox_Form.Text = "窗体";
            // 
            // skyGroupBox_Splitter
            // 
            this.skyGroupBox_Splitter.Location = new System.Drawing.Point(12, 360);
            this.skyGroupBox_Splitter.Name = "skyGroupBox_Splitter";
            this.skyGroupBox_Splitter.Size = new System.Drawing.Size(600, 4);
            // 
            // skyButton_Save
            // 
            this.skyButton_Save.Location = new System.Drawing.Point(446, 372);
            this.skyButton_Save.Name = "skyButton_Save";
            this.skyButton_Save.Size = new System.Drawing.Size(80, 26);
            this.skyButton_Save.Text = "保存";
            this.skyButton_Save.Click += new System.EventHandler(this.skyButton_Save_Click);
            // 
            // skyButton_Close
            // 
            this.skyButton_Close.Location = new System.Drawing.Point(532, 372);
            this.skyButton_Close.Name = "skyButton_Close";
            this.skyButton_Close.Size = new System.Drawing.Size(80, 26);
            this.skyButton_Close.Text = "关闭";
            this.skyButton_Close.Click += new System.EventHandler(this.skyButton_Close_Click);
            // 
            // frmStyle
            // 
            this.CancelButton = this.skyButton_Close;
            this.ClientSize = new System.Drawing.Size(624, 410);
            this.Controls.Add(this.skyGroupBox_Style);
            this.Controls.Add(this.skyGroupBox_MainForm);
            this.Controls.Add(this.skyGroupBox_InputCtr);
            this.Controls.Add(this.skyGroupBox_Form);
            this.Controls.Add(this.skyGroupBox_Splitter);
            this.Controls.Add(this.skyButton_Save);
            this.Controls.Add(this.skyButton_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStyle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "界面风格";
            this.Load += new System.EventHandler(this.frmStyle_Load);
            this.skyGroupBox_Style.ResumeLayout(false);
            this.skyGroupBox_MainFormBackImage.ResumeLayout(false);
            this.skyGroupBox_MainForm.ResumeLayout(false);
            this.skyGroupBox_MainForm.PerformLayout();
            this.skyGroupBox_InputCtr.ResumeLayout(false);
            this.skyGroupBox_InputCtr.PerformLayout();
            this.skyGroupBox_Form.ResumeLayout(false);
            this.skyGroupBox_Form.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Right-aligned caption at x 8, three pixels below y, so its 18-pixel height lines up with
        /// a 21-pixel box placed at y; for example, y 24 puts the caption at 27.
        /// </summary>
        private static Label NewCaption(string text, int y)
        {
            Label label = new Label();
            label.Location = new System.Drawing.Point(8, y + 3);
            label.Size = new System.Drawing.Size(110, 18);
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleRight;
            return label;
        }

        /// <summary>
        /// Runs when the form is first shown, before the user can change any style.
        /// </summary>
        private void frmStyle_Load(object sender, EventArgs e)
        {
            // ReadStyle returns empty tables when the file is missing, so both lists stay empty
            // and no style is selected.
            dsStyle = ReadStyle();
            DataTable styles = dsStyle.Tables["style"];
            foreach (DataRow row in styles.Rows)
            {
                // Style ids are listed in file order as strings, which later lookups match through
                // SelectedItem.
                skyComboBox_Style.Items.Add(row[STR_STYLEID].ToString());
            }
            foreach (DataRow row in dsStyle.Tables["image"].Rows)
            {
                ListBox_MainForm_BackImage.Items.Add(row[STR_IMAGRNAME].ToString());
            }
            // CurrentStyle falls back to the first row when no style is marked default.
            DataRow current = CurrentStyle(dsStyle);
            if (current != null)
                skyComboBox_Style.SelectedItem = current[STR_STYLEID].ToString();
        }

        /// <summary>
        /// 显示所选样式的各项设置
        /// </summary>
        private void skyComboBox_Style_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stored for the other handlers, which all reach the row through StyleRow(style_id).
            style_id = skyComboBox_Style.SelectedItem.ToString();
            DataRow row = StyleRow(style_id);
            // ShowColor parses each stored text with ColorTranslator.FromHtml; an empty value
            // gives Color.Empty.
            ShowColor(skyTextBox_MainForm_BackColor, row[STR_BACKCOLOR].ToString());
            ShowColor(skyTextBox_Textbox_Modify, row[STR_MODIFY_BACKCOLOR].ToString());
            ShowColor(skyTextBox_Textbox_MustInput, row[STR_MUSTINPUT_BACKCOLOR].ToString());
            ShowColor(skyTextBox_Textbox_Focus, row[STR_FOCUS_BACKCOLOR].ToString());
            ShowColor(skyTextBox_Textbox_TextColor, row[STR_TEXT_COLOR].ToString());
            ShowColor(skyTextBox_Textbox_Disabled, row[STR_DISABLED_BACKCOLOR].ToString());
            // The form settings use the same key names with a form_ prefix, such as
            // form_backcolor.
            ShowColor(skyTextBox_Form_BackColor, row["form_" + STR_BACKCOLOR].ToString());
            // Setting these selections raises their own handlers, which write into this same row.
            // The image list handler in particular rewrites backimage from the image table for the
            // selected name.
            skyComboBox_ImageLayout.SelectedItem = row[STR_IMAGELAYOUT].ToString();
            ListBox_MainForm_BackImage.SelectedItem = row[STR_IMAGRNAME].ToString();
            // Shows backimage after any rewrite made by the image list handler above.
            ShowImage(skyDockPanel_MainForm_BackImage, row[STR_BACKIMAGE].ToString());
            ShowImage(skyDockPanel_Form_BackSetting, row["form_" + STR_BACKIMAGE].ToString());
        }

        /// <summary>
        /// Each colour button calls ChooseColor with its own box. The row receives the colour only
        /// on Save.
        /// </summary>
        private void skyButton_SetMainFormBackColor_Click(object sender, EventArgs e) { ChooseColor(skyTextBox_MainForm_BackColor); }
        private void skyButton_Textbox_Modify_Click(object sender, EventArgs e) { ChooseColor(skyTextBox_Textbox_Modify); }
        private void skyButton_Textbox_MustInput_Click(object sender, EventArgs e) { ChooseColor(skyTextBox_Textbox_MustInput); }
        private void skyButton_Textbox_Focus_Click(object sender, EventArgs e) { ChooseColor(skyTextBox_Textbox_Focus); }
        private void skyButton_Textbox_TextColor_Click(object sender, EventArgs e) { ChooseColor(skyTextBox_Textbox_TextColor); }
        private void skyButton_Textbox_Disabled_Click(object sender, EventArgs e) { ChooseColor(skyTextBox_Textbox_Disabled); }
        private void skyButton_Form_BackColor_Click(object sender, EventArgs e) { ChooseColor(skyTextBox_Form_BackColor); }

        /// <summary>
        /// 加入一张背景图片并选用它
        /// </summary>
        private void skyButton_BrowseImage_Click(object sender, EventArgs e)
        {
            if (openFileDialog_ChooseImage.ShowDialog(this) != DialogResult.OK)
                return;
            // Images are keyed by file name only, so a file with the same name as a listed image
            // is not added; the existing entry is selected and keeps its original path.
            string name = Path.GetFileName(openFileDialog_ChooseImage.FileName);
            if (!ListBox_MainForm_BackImage.Items.Contains(name))
            {
                // The values are in the image table's column order: name first, then the full
                // path.
                dsStyle.Tables["image"].Rows.Add(name, openFileDialog_ChooseImage.FileName);
                ListBox_MainForm_BackImage.Items.Add(name);
            }
            // Selecting the name raises the list handler, which stores the name and its path in
            // the current style.
            ListBox_MainForm_BackImage.SelectedItem = name;
        }

        /// <summary>
        /// 选用列表中的背景图片
        /// </summary>
        private void ListBox_MainForm_BackImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection leaves the style row unchanged.
            if (ListBox_MainForm_BackImage.SelectedItem == null)
                return;
            string name = ListBox_MainForm_BackImage.SelectedItem.ToString();
            // Single quotes are doubled for the Select filter, so a name like a'b becomes 'a''b'.
            DataRow[] images = dsStyle.Tables["image"].Select(STR_IMAGRNAME + " = '" + name.Replace("'", "''") + "'");
            DataRow row = StyleRow(style_id);
            row[STR_IMAGRNAME] = name;
            // A name with no image row, such as default, stores STR_DEFAULT, which ShowImage
            // treats as no image.
            row[STR_BACKIMAGE] = images.Length > 0 ? images[0][STR_BACKIMAGE] : STR_DEFAULT;
            ShowImage(skyDockPanel_MainForm_BackImage, row[STR_BACKIMAGE].ToString());
        }

        /// <summary>
        /// 主界面回到默认背景(不用图片)
        /// </summary>
        private void skyButton_SetMainFormDefaultImage_Click(object sender, EventArgs e)
        {
            // Goes through the list selection, so the list handler stores the choice; default maps
            // to no image unless the image table has a row of that name.
            ListBox_MainForm_BackImage.SelectedItem = STR_DEFAULT;
        }

        private void skyComboBox_ImageLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Null when the selection is cleared, in which case nothing is stored.
            if (skyComboBox_ImageLayout.SelectedItem == null)
                return;
            // Stored as the enum name, which Enum.Parse turns back into an ImageLayout here and in
            // ApplyStyle.
            StyleRow(style_id)[STR_IMAGELAYOUT] = skyComboBox_ImageLayout.SelectedItem.ToString();
            skyDockPanel_MainForm_BackImage.BackgroundImageLayout = (ImageLayout)Enum.Parse(typeof(ImageLayout), skyComboBox_ImageLayout.SelectedItem.ToString());
        }

        /// <summary>
        /// 选择窗体的背景图片
        /// </summary>
        private void skyButton_Form_BackImage_Click(object sender, EventArgs e)
        {
            if (openFileDialog_ChooseImage.ShowDialog(this) != DialogResult.OK)
                return;
            // Stores the full path directly in the style row; the file is not added to the image
            // table.
            StyleRow(style_id)["form_" + STR_BACKIMAGE] = openFileDialog_ChooseImage.FileName;
            ShowImage(skyDockPanel_Form_BackSetting, openFileDialog_ChooseImage.FileName);
        }

        /// <summary>
        /// 经确认后清空窗体的背景图片
        /// </summary>
        private void skyButton_Form_ClearBackImage_Click(object sender, EventArgs e)
        {
            // Only a Yes answer clears the image.
            if (MessageBox.Show(this, STR_MESSAGE, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // An empty string, which ShowImage treats as no image.
            StyleRow(style_id)["form_" + STR_BACKIMAGE] = "";
            ShowImage(skyDockPanel_Form_BackSetting, "");
        }

        /// <summary>
        /// 把所选样式的设置写回界面设置文件,标为正在使用的样式,并用于主界面与输入框
        /// </summary>
        private void skyButton_Save_Click(object sender, EventArgs e)
        {
            // The colour boxes are copied into the row here; all other settings were already
            // written by their handlers.
            DataRow row = StyleRow(style_id);
            row[STR_BACKCOLOR] = skyTextBox_MainForm_BackColor.Text;
            row[STR_MODIFY_BACKCOLOR] = skyTextBox_Textbox_Modify.Text;
            row[STR_MUSTINPUT_BACKCOLOR] = skyTextBox_Textbox_MustInput.Text;
            row[STR_FOCUS_BACKCOLOR] = skyTextBox_Textbox_Focus.Text;
            row[STR_TEXT_COLOR] = skyTextBox_Textbox_TextColor.Text;
            row[STR_DISABLED_BACKCOLOR] = skyTextBox_Textbox_Disabled.Text;
            row["form_" + STR_BACKCOLOR] = skyTextBox_Form_BackColor.Text;
            foreach (DataRow style in dsStyle.Tables["style"].Rows)
            {
                // Rows are compared by reference, so exactly one row ends with default 1 and every
                // other row gets 0.
                style[STR_DEFAULT] = style == row ? "1" : "0";
            }
            // Writes the whole DataSet, with every style and the image table, to the settings file
            // resolved by GetFullPath.
            dsStyle.WriteXml(TaxRunning.Global.GetFullPath(STR_SETTINGFILE_PATH));
            // MainForm is cast with as; when it is not a Form, ApplyStyle sets only the input
            // colours.
            ApplyStyle(row, TaxRunning.Global.MainForm as Form);
            ShowMessage("界面风格已保存。");
        }

        private void skyButton_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private DataRow StyleRow(string id)
        {
            return dsStyle.Tables["style"].Select(STR_STYLEID + " = '" + id.Replace("'", "''") + "'")[0];
        }

        /// <summary>
        /// 用颜色对话框选择颜色,写在文本框中并以之为文本框的底色
        /// </summary>
        private void ChooseColor(MyTextBox textBox)
        {
            // The dialog opens on the box's current back colour.
            colorDialog_Choose.Color = textBox.BackColor;
            if (colorDialog_Choose.ShowDialog(this) == DialogResult.OK)
                ShowColor(textBox, ColorTranslator.ToHtml(colorDialog_Choose.Color));
        }

        private static void ShowColor(MyTextBox textBox, string color)
        {
            textBox.Text = color;
            // The box's back colour previews the stored colour.
            textBox.BackColor = ColorTranslator.FromHtml(color);
        }

        private static void ShowImage(MyDockPanel panel, string file)
        {
            // A file is loaded only when the value is non-empty, is not default and the file
            // exists; otherwise the panel's background image is cleared.
            panel.BackgroundImage = file != "" && file != STR_DEFAULT && File.Exists(file) ? Image.FromFile(file) : null;
        }

        /// <summary>
        /// 读入界面设置文件:样式表(每个样式的主界面、输入框与窗体设置,default 为 1 的正在使用)与背景图片表
        /// </summary>
        private static DataSet ReadStyle()
        {
            // The DataSet name becomes the root element when WriteXml saves the file.
            DataSet ds = new DataSet("mapping_style");
            // DataColumn defaults to the string type, so every setting is held as text.
            ds.Tables.Add("style").Columns.AddRange(new DataColumn[] {
                new DataColumn(STR_STYLEID), new DataColumn(STR_DEFAULT), new DataColumn(STR_BACKCOLOR), new DataColumn(STR_BACKIMAGE),
                new DataColumn(STR_IMAGELAYOUT), new DataColumn(STR_IMAGRNAME), new DataColumn(STR_MODIFY_BACKCOLOR), new DataColumn(STR_MUSTINPUT_BACKCOLOR),
                new DataColumn(STR_FOCUS_BACKCOLOR), new DataColumn(STR_TEXT_COLOR), new DataColumn(STR_DISABLED_BACKCOLOR),
                new DataColumn("form_" + STR_BACKCOLOR), new DataColumn("form_" + STR_BACKIMAGE) });
            ds.Tables.Add("image").Columns.AddRange(new DataColumn[] { new DataColumn(STR_IMAGRNAME), new DataColumn(STR_BACKIMAGE) });
            string file = TaxRunning.Global.GetFullPath(STR_SETTINGFILE_PATH);
            // IgnoreSchema reads data into these predefined tables; elements that do not match
            // them are discarded.
            if (File.Exists(file))
                ds.ReadXml(file, XmlReadMode.IgnoreSchema);
            return ds;
        }

        private static DataRow CurrentStyle(DataSet ds)
        {
            // default is text, so the test is against the string '1'.
            DataRow[] rows = ds.Tables["style"].Select(STR_DEFAULT + " = '1'");
            // When no row is marked, the first row is used; when the table is empty, the result is
            // null.
            return rows.Length > 0 ? rows[0] : ds.Tables["style"].Rows.Count > 0 ? ds.Tables["style"].Rows[0] : null;
        }

        /// <summary>
        /// 程序启动时把界面设置文件中正在使用的样式用于主界面与输入框
        /// </summary>
        public static void ApplyStyle(Form mainForm)
        {
            // Reads the file afresh on each call, independently of any open frmStyle.
            DataRow row = CurrentStyle(ReadStyle());
            if (row != null)
                ApplyStyle(row, mainForm);
        }

        /// <summary>
        /// 输入框的颜色交给 ContrlBackColor;主界面内嵌容器的底色、背景图片及其摆放形式
        /// </summary>
        private static void ApplyStyle(DataRow row, Form mainForm)
        {
            // The five input colours are passed in the order modified, must-input, focus, text,
            // disabled, each parsed from its HTML text.
            ContrlBackColor.SetInputColors(ColorTranslator.FromHtml(row[STR_MODIFY_BACKCOLOR].ToString()),
                ColorTranslator.FromHtml(row[STR_MUSTINPUT_BACKCOLOR].ToString()), ColorTranslator.FromHtml(row[STR_FOCUS_BACKCOLOR].ToString()),
                ColorTranslator.FromHtml(row[STR_TEXT_COLOR].ToString()), ColorTranslator.FromHtml(row[STR_DISABLED_BACKCOLOR].ToString()));
            // The input colours are set even when there is no main form.
            if (mainForm == null)
                return;
            // Only direct child controls of the main form that are MyDockPanel are styled; nested
            // panels are not visited.
            foreach (Control control in mainForm.Controls)
            {
                MyDockPanel dockPanel = control as MyDockPanel;
                if (dockPanel == null)
                    continue;
                // The same colour goes to both BackColor and DockBackColor.
                dockPanel.BackColor = dockPanel.DockBackColor = ColorTranslator.FromHtml(row[STR_BACKCOLOR].ToString());
                ShowImage(dockPanel, row[STR_BACKIMAGE].ToString());
                dockPanel.BackgroundImageLayout = (ImageLayout)Enum.Parse(typeof(ImageLayout), row[STR_IMAGELAYOUT].ToString());
            }
        }
        #endregion

    }
}
