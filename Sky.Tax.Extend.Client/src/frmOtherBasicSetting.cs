/*
 * Loads and saves option values through the ObjectModel from
 * SystemConfigFactory.LoadOtherBasicCfg. Groups maps each setting key to its radio buttons, and
 * ValueOf takes each button's value from the text after the last underscore in its name, so
 * renaming a control changes the stored value. Counts does the same for three text boxes, whose
 * key is the box name minus "txt". Load checks the button whose value equals the stored one. Save
 * writes the checked value, or "" when none is checked, plus the trimmed box texts, then calls
 * Save on a newly loaded model.
 */
using System;
using System.Collections.Generic;
using Sky.Framework;
using Sky.Framework.ORMap;
using Sky.Tax.Extend.Factory;
using Sky.Tax.Factory;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// Settings form. Each rdo_ pair or trio sits on its own panel, so only one choice per setting
    /// can be checked at a time.
    /// </summary>
    public class frmOtherBasicSetting : Sky.Framework.UI.MyForm
    {
        private System.ComponentModel.IContainer components = null;


        private GroupBox groupBox1;
        private Label label13;
        private Label label16;
        private Label label15;
        private Label label12;
        private Panel panPkyjss;
        private Button btnOk;
        private Button btnCancel;
        private Label Isks;
        private Label label9;
        private RadioButton rdo_JeShensh_Yes;
        private RadioButton rdo_JeShensh_No;
        private Panel panShensh;
        private Panel panAcountType;
        private RadioButton rdo_AcountType_Zjss;
        private RadioButton rdo_AcountType_Kpss;
        private Panel panFpczfl;
        private RadioButton rdo_Invoicetypeclass_One;
        private RadioButton rdo_Invoicetypeclass_Two;
        private Panel panWmrz;
        private RadioButton rdo_Marzs_Yes;
        private RadioButton rdo_Marzs_No;
        private TextBox txtkpsscount;
        private RadioButton rdo_Marzs_Virtual;
        private Panel panJsyjss;
        private RadioButton rdo_Perhaps_YES;
        private RadioButton rdo_Perhaps_NO;
        private RadioButton rdo_Perhaps_Qm;
        private TextBox txtzjsscount;
        private Panel panNow;
        private RadioButton rdo_Now_Current;
        private RadioButton rdo_Now_OldSet;
        private RadioButton rdo_Now_HisNew;
        private TextBox txtjsscount;
        private Panel panDeRa;
        private RadioButton rdo_DeRL_NO;
        private RadioButton rdo_DeRL_YES;
        private Label label1;
        /// <summary>
        /// 纳税人类型
        /// </summary>
        private string taxCategory;
        /// <summary>
        /// Holds the selected option values as strings, one per radio group.
        /// </summary>
        private string strISlYes;
        private string strInvoiceTypeClass;
        private string strMarzs;
        private string strDeRL;
        private string strNow;
        private string strAcountType;
        public frmOtherBasicSetting()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panShensh = new System.Windows.Forms.Panel();
            this.Isks = new System.Windows.Forms.Label();
            this.rdo_JeShensh_Yes = new System.Windows.Forms.RadioButton();
            this.rdo_JeShensh_No = new System.Windows.Forms.RadioButton();
            this.panAcountType = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.rdo_AcountType_Zjss = new System.Windows.Forms.RadioButton();
            this.txtzjsscount = new System.Windows.Forms.TextBox();
            this.rdo_AcountType_Kpss = new System.Windows.Forms.RadioButton();
            this.txtkpsscount = new System.Windows.Forms.TextBox();
            this.panFpczfl = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.rdo_Invoicetypeclass_One = new System.Windows.Forms.RadioButton();
            this.rdo_Invoicetypeclass_Two = new System.Windows.Forms.RadioButton();
            this.panWmrz = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.rdo_Marzs_Yes = new System.Windows.Forms.RadioButton();
            this.rdo_Marzs_No = new System.Windows.Forms.RadioButton();
            this.rdo_Marzs_Virtual = new System.Windows.Forms.RadioButton();
            this.panJsyjss = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.rdo_Perhaps_YES = new System.Windows.Forms.RadioButton();
            this.rdo_Perhaps_NO = new System.Windows.Forms.RadioButton();
            this.rdo_Perhaps_Qm = new System.Windows.Forms.RadioButton();
            this.txtjsscount = new System.Windows.Forms.TextBox();
            this.panNow = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.rdo_Now_Current = new System.Windows.Forms.RadioButton();
            this.rdo_Now_OldSet = new System.Windows.Forms.RadioButton();
            this.rdo_Now_HisNew = new System.Windows.Forms.RadioButton();
            this.panDeRa = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.rdo_DeRL_YES = new System.Windows.Forms.RadioButton();
            this.rdo_DeRL_NO = new System.Windows.Forms.RadioButton();
            this.panPkyjss = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panShensh.SuspendLayout();
            this.panAcountType.SuspendLayout();
            this.panFpczfl.SuspendLayout();
            this.panWmrz.SuspendLayout();
            this.panJsyjss.SuspendLayout();
            this.panNow.SuspendLayout();
            this.panDeRa.SuspendLayout();
            this.panPkyjss.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 300);
            this.groupBox1.Text = "其他基础设置";
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] { this.panShensh, this.panAcountType, this.panFpczfl, this.panWmrz, this.panJsyjss, this.panNow, this.panDeRa });
            // 
            // panShensh
            // 
            this.panShensh.Location = new System.Drawing.Point(10, 20);
            this.panShensh.Name = "panShensh";
            this.panShensh.Size = new System.Drawing.Size(540, 32);
            this.panShensh.Controls.AddRange(new System.Windows.Forms.Control[] { this.Isks, this.rdo_JeShensh_Yes, this.rdo_JeShensh_No });
            // 
            // Isks
            // 
            this.Isks.Location = new System.Drawing.Point(4, 7);
            this.Isks.Name = "Isks";
            this.Isks.Size = new System.Drawing.Size(110, 20);
            this.Isks.Text = "金额审核：";
            // 
            // rdo_JeShensh_Yes
            // 
            this.rdo_JeShensh_Yes.Location = new System.Drawing.Point(120, 5);
            this.rdo_JeShensh_Yes.Name = "rdo_JeShensh_Yes";
            this.rdo_JeShensh_Yes.Size = new System.Drawing.Size(80, 22);
            this.rdo_JeShensh_Yes.Text = "是";
            // 
            // rdo_JeShensh_No
            // 
            this.rdo_JeShensh_No.Location = new System.Drawing.Point(204, 5);
            this.rdo_JeShensh_No.Name = "rdo_JeShensh_No";
            this.rdo_JeShensh_No.Size = new System.Drawing.Size(80, 22);
            this.rdo_JeShensh_No.Text = "否";
            // 
            // panAcountType
            // 
            this.panAcountType.Location = new System.Drawing.Point(10, 56);
            this.panAcountType.Name = "panAcountType";
            this.panAcountType.Size = new System.Drawing.Size(540, 32);
            this.panAcountType.Controls.AddRange(new System.Windows.Forms.Control[] { this.label9, this.rdo_AcountType_Zjss, this.txtzjsscount, this.rdo_AcountType_Kpss, this.txtkpsscount });
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(4, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 20);
            this.label9.Text = "核算方式：";
            // 
            // rdo_AcountType_Zjss
            // 
            this.rdo_AcountType_Zjss.Location = new System.Drawing.Point(120, 5);
            this.rdo_AcountType_Zjss.Name = "rdo_AcountType_Zjss";
            this.rdo_AcountType_Zjss.Size = new System.Drawing.Size(80, 22);
            this.rdo_AcountType_Zjss.Text = "Zjss";
            // 
            // txtzjsscount
            // 
            this.txtzjsscount.Location = new System.Drawing.Point(204, 5);
            this.txtzjsscount.Name = "txtzjsscount";
            this.txtzjsscount.Size = new System.Drawing.Size(40, 21);
            // 
            // rdo_AcountType_Kpss
            // 
            this.rdo_AcountType_Kpss.Location = new System.Drawing.Point(254, 5);
            this.rdo_AcountType_Kpss.Name = "rdo_AcountType_Kpss";
            this.rdo_AcountType_Kpss.Size = new System.Drawing.Size(80, 22);
            this.rdo_AcountType_Kpss.Text = "Kpss";
            // 
            // txtkpsscount
            // 
            this.txtkpsscount.Location = new System.Drawing.Point(338, 5);
            this.txtkpsscount.Name = "txtkpsscount";
            this.txtkpsscount.Size = new System.Drawing.Size(40, 21);
            // 
            // panFpczfl
            // 
            this.panFpczfl.Location = new System.Drawing.Point(10, 92);
            this.panFpczfl.Name = "panFpczfl";
            this.panFpczfl.Size = new System.Drawing.Size(540, 32);
            this.panFpczfl.Controls.AddRange(new System.Windows.Forms.Control[] { this.label12, this.rdo_Invoicetypeclass_One, this.rdo_Invoicetypeclass_Two });
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(4, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 20);
            this.label12.Text = "发票类型分类：";
            // 
            // rdo_Invoicetypeclass_One
            // 
            this.rdo_Invoicetypeclass_One.Location = new System.Drawing.Point(120, 5);
            this.rdo_Invoicetypeclass_One.Name = "rdo_Invoicetypeclass_One";
            this.rdo_Invoicetypeclass_One.Size = new System.Drawing.Size(80, 22);
            this.rdo_Invoicetypeclass_One.Text = "一类";
            // 
            // rdo_Invoicetypeclass_Two
            // 
            this.rdo_Invoicetypeclass_Two.Location = new System.Drawing.Point(204, 5);
            this.rdo_Invoicetypeclass_Two.Name = "rdo_Invoicetypeclass_Two";
            this.rdo_Invoicetypeclass_Two.Size = new System.Drawing.Size(80, 22);
            this.rdo_Invoicetypeclass_Two.Text = "二类";
            // 
            // panWmrz
            // 
            this.panWmrz.Location = new System.Drawing.Point(10, 128);
            this.panWmrz.Name = "panWmrz";
            this.panWmrz.Size = new System.Drawing.Size(540, 32);
            this.panWmrz.Controls.AddRange(new System.Windows.Forms.Control[] { this.label13, this.rdo_Marzs_Yes, this.rdo_Marzs_No, this.rdo_Marzs_Virtual });
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(4, 7);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 20);
            this.label13.Text = "Marzs：";
            // 
            // rdo_Marzs_Yes
            // 
            this.rdo_Marzs_Yes.Location = new System.Drawing.Point(120, 5);
            this.rdo_Marzs_Yes.Name = "rdo_Marzs_Yes";
            this.rdo_Marzs_Yes.Size = new System.Drawing.Size(80, 22);
            this.rdo_Marzs_Yes.Text = "是";
            // 
            // rdo_Marzs_No
            // 
            this.rdo_Marzs_No.Location = new System.Drawing.Point(204, 5);
            this.rdo_Marzs_No.Name = "rdo_Marzs_No";
            this.rdo_Marzs_No.Size = new System.Drawing.Size(80, 22);
            this.rdo_Marzs_No.Text = "否";
            // 
            // rdo_Marzs_Virtual
            // 
            this.rdo_Marzs_Virtual.Location = new System.Drawing.Point(288, 5);
            this.rdo_Marzs_Virtual.Name = "rdo_Marzs_Virtual";
            this.rdo_Marzs_Virtual.Size = new System.Drawing.Size(80, 22);
            this.rdo_Marzs_Virtual.Text = "Virtual";
            // 
            // panJsyjss
            // 
            this.panJsyjss.Location = new System.Drawing.Point(10, 164);
            this.panJsyjss.Name = "panJsyjss";
            this.panJsyjss.Size = new System.Drawing.Size(540, 32);
            this.panJsyjss.Controls.AddRange(new System.Windows.Forms.Control[] { this.label15, this.rdo_Perhaps_YES, this.rdo_Perhaps_NO, this.rdo_Perhaps_Qm, this.txtjsscount });
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(4, 7);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(110, 20);
            this.label15.Text = "Perhaps：";
            // 
            // rdo_Perhaps_YES
            // 
            this.rdo_Perhaps_YES.Location = new System.Drawing.Point(120, 5);
            this.rdo_Perhaps_YES.Name = "rdo_Perhaps_YES";
            this.rdo_Perhaps_YES.Size = new System.Drawing.Size(80, 22);
            this.rdo_Perhaps_YES.Text = "是";
            // 
            // rdo_Perhaps_NO
            // 
            this.rdo_Perhaps_NO.Location = new System.Drawing.Point(204, 5);
            this.rdo_Perhaps_NO.Name = "rdo_Perhaps_NO";
            this.rdo_Perhaps_NO.Size = new System.Drawing.Size(80, 22);
            this.rdo_Perhaps_NO.Text = "否";
            // 
            // rdo_Perhaps_Qm
            // 
            this.rdo_Perhaps_Qm.Location = new System.Drawing.Point(288, 5);
            this.rdo_Perhaps_Qm.Name = "rdo_Perhaps_Qm";
            this.rdo_Perhaps_Qm.Size = new System.Drawing.Size(80, 22);
            this.rdo_Perhaps_Qm.Text = "Qm";
            // 
            // txtjsscount
            // 
            this.txtjsscount.Location = new System.Drawing.Point(372, 5);
            this.txtjsscount.Name = "txtjsscount";
            this.txtjsscount.Size = new System.Drawing.Size(40, 21);
            // 
            // panNow
            // 
            this.panNow.Location = new System.Drawing.Point(10, 200);
            this.panNow.Name = "panNow";
            this.panNow.Size = new System.Drawing.Size(540, 32);
            this.panNow.Controls.AddRange(new System.Windows.Forms.Control[] { this.label16, this.rdo_Now_Current, this.rdo_Now_OldSet, this.rdo_Now_HisNew });
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(4, 7);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(110, 20);
            this.label16.Text = "Now：";
            // 
            // rdo_Now_Current
            // 
            this.rdo_Now_Current.Location = new System.Drawing.Point(120, 5);
            this.rdo_Now_Current.Name = "rdo_Now_Current";
            this.rdo_Now_Current.Size = new System.Drawing.Size(80, 22);
            this.rdo_Now_Current.Text = "Current";
            // 
            // rdo_Now_OldSet
            // 
            this.rdo_Now_OldSet.Location = new System.Drawing.Point(204, 5);
            this.rdo_Now_OldSet.Name = "rdo_Now_OldSet";
            this.rdo_Now_OldSet.Size = new System.Drawing.Size(80, 22);
            this.rdo_Now_OldSet.Text = "OldSet";
            // 
            // rdo_Now_HisNew
            // 
            this.rdo_Now_HisNew.Location = new System.Drawing.Point(288, 5);
            this.rdo_Now_HisNew.Name = "rdo_Now_HisNew";
            this.rdo_Now_HisNew.Size = new System.Drawing.Size(80, 22);
            this.rdo_Now_HisNew.Text = "HisNew";
            // 
            // panDeRa
            // 
            this.panDeRa.Location = new System.Drawing.Point(10, 236);
            this.panDeRa.Name = "panDeRa";
            this.panDeRa.Size = new System.Drawing.Size(540, 32);
            this.panDeRa.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.rdo_DeRL_YES, this.rdo_DeRL_NO });
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.Text = "DeRL：";
            // 
            // rdo_DeRL_YES
            // 
            this.rdo_DeRL_YES.Location = new System.Drawing.Point(120, 5);
            this.rdo_DeRL_YES.Name = "rdo_DeRL_YES";
            this.rdo_DeRL_YES.Size = new System.Drawing.Size(80, 22);
            this.rdo_DeRL_YES.Text = "是";
            // 
            // rdo_DeRL_NO
            // 
            this.rdo_DeRL_NO.Location = new System.Drawing.Point(204, 5);
            this.rdo_DeRL_NO.Name = "rdo_DeRL_NO";
            this.rdo_DeRL_NO.Size = new System.Drawing.Size(80, 22);
            this.rdo_DeRL_NO.Text = "否";
            // 
            // panPkyjss
            // 
            this.panPkyjss.Location = new System.Drawing.Point(12, 318);
            this.panPkyjss.Name = "panPkyjss";
            this.panPkyjss.Size = new System.Drawing.Size(560, 34);
            this.panPkyjss.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnOk, this.btnCancel });
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(394, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(475, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmOtherBasicSetting
            // 
            this.ClientSize = new System.Drawing.Size(590, 370);
            this.Controls.Add(this.panPkyjss);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmOtherBasicSetting";
            this.Text = "其他基础设置";
            this.Load += new System.EventHandler(this.frmOtherBasicSetting_Load);
            this.panPkyjss.ResumeLayout(false);
            this.panPkyjss.PerformLayout();
            this.panDeRa.ResumeLayout(false);
            this.panDeRa.PerformLayout();
            this.panNow.ResumeLayout(false);
            this.panNow.PerformLayout();
            this.panJsyjss.ResumeLayout(false);
            this.panJsyjss.PerformLayout();
            this.panWmrz.ResumeLayout(false);
            this.panWmrz.PerformLayout();
            this.panFpczfl.ResumeLayout(false);
            this.panFpczfl.PerformLayout();
            this.panAcountType.ResumeLayout(false);
            this.panAcountType.PerformLayout();
            this.panShensh.ResumeLayout(false);
            this.panShensh.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>各组单选按钮:设置项名与各按钮(按钮名的末段为其值)</summary>
        private Dictionary<string, RadioButton[]> Groups()
        {
            Dictionary<string, RadioButton[]> groups = new Dictionary<string, RadioButton[]>();
            // The key "ISlYes" holds the JeShensh buttons; the key string, not the control name,
            // is what gets stored.
            groups["ISlYes"] = new RadioButton[] { rdo_JeShensh_Yes, rdo_JeShensh_No };
            groups["AcountType"] = new RadioButton[] { rdo_AcountType_Zjss, rdo_AcountType_Kpss };
            groups["InvoiceTypeClass"] = new RadioButton[] { rdo_Invoicetypeclass_One, rdo_Invoicetypeclass_Two };
            // If Marzs is stored as "Virtual", only rdo_Marzs_Virtual is checked on load.
            groups["Marzs"] = new RadioButton[] { rdo_Marzs_Yes, rdo_Marzs_No, rdo_Marzs_Virtual };
            groups["Perhaps"] = new RadioButton[] { rdo_Perhaps_YES, rdo_Perhaps_NO, rdo_Perhaps_Qm };
            groups["Now"] = new RadioButton[] { rdo_Now_Current, rdo_Now_OldSet, rdo_Now_HisNew };
            groups["DeRL"] = new RadioButton[] { rdo_DeRL_YES, rdo_DeRL_NO };
            return groups;
        }

        private static string ValueOf(RadioButton radio)
        {
            // rdo_Perhaps_YES gives "YES" and rdo_JeShensh_Yes gives "Yes". Stored values keep
            // each name's case.
            return radio.Name.Substring(radio.Name.LastIndexOf('_') + 1);
        }

        private TextBox[] Counts()
        {
            // Their keys become "kpsscount", "zjsscount" and "jsscount".
            return new TextBox[] { txtkpsscount, txtzjsscount, txtjsscount };
        }

        private void frmOtherBasicSetting_Load(object sender, EventArgs e)
        {
            ObjectModel model = SystemConfigFactory.LoadOtherBasicCfg();
            foreach (KeyValuePair<string, RadioButton[]> group in Groups())
                foreach (RadioButton radio in group.Value)
                    radio.Checked = model[group.Key] == ValueOf(radio);
            foreach (TextBox box in Counts())
                box.Text = model[box.Name.Substring(3)];
        }

        /// <summary>保存各项</summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (KeyValuePair<string, RadioButton[]> group in Groups())
            {
                // Defaults to "" so a group with nothing checked still writes its key, replacing
                // any earlier value.
                values[group.Key] = "";
                foreach (RadioButton radio in group.Value)
                    if (radio.Checked)
                        values[group.Key] = ValueOf(radio);
            }
            strISlYes = values["ISlYes"];
            strAcountType = values["AcountType"];
            strInvoiceTypeClass = values["InvoiceTypeClass"];
            strMarzs = values["Marzs"];
            strNow = values["Now"];
            strDeRL = values["DeRL"];
            // The model is loaded again, and only the keys set below are changed in it before
            // Save.
            ObjectModel model = SystemConfigFactory.LoadOtherBasicCfg();
            foreach (KeyValuePair<string, string> item in values)
                model[item.Key] = item.Value;
            foreach (TextBox box in Counts())
                model[box.Name.Substring(3)] = box.Text.Trim();
            // The count texts are saved without any numeric check.
            model.Save();
            ShowMessage("保存成功");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used.
        /// </summary>
        static frmOtherBasicSetting()
        {
            ElberexCopyRight.Startup();
        }
    }
}
