/*
 * A dialog that lists existing PC values in a drop-down list and preselects a new value one above
 * the largest. The OK and Cancel buttons set DialogResult, and the caller then reads PC for the
 * chosen item.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using Sky.Framework;
using Sky.Framework.UI;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper;
using Sky.Tax.ValidateHandler;
using System.Linq.Expressions;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// Dialog that lets the user pick a PC from cmbPC.
    /// </summary>
    public class FrmSetPC : Sky.Tax.RunTime.UI.TaxModelForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPCMax;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.ComboBox cmbPC;

        #region 私有值
        #region 公共属性
        /// <summary>
        /// 获取最大PC值
        /// </summary>
        public string PCMax
        {
            get;
            private set;
        }


        //保存当前PC
        private string PC_Value = "";
        /// <summary>
        /// 获取PC
        /// </summary>
        public string PC
        {
            // Throws when nothing is selected, since SelectedItem is null; also throws
            // InvalidCastException if an item is not a NumberControl_PC. The value comes back with
            // whitespace trimmed.
            get
            {
                //获取当前PC控件集合中PC对象的Value值
                return ((Sky.Tax.RunTime.NumberControl_PC)(this.cmbPC.SelectedItem)).Value.Trim();
            }

        }


        //保存PC值集合
        private ComboBox.ObjectCollection PCCollection_Value;

        /// <summary>
        /// 获取PC值集合
        /// </summary>
        public ComboBox.ObjectCollection PCCollection
        {
            // Returns the stored collection; it is not read live from cmbPC.Items.
            get
            {
                return PCCollection_Value;
            }

        }
        #endregion
        #endregion

        /// <summary>
        /// Runs once before the first FrmSetPC is created.
        /// </summary>
        static FrmSetPC()
        {
            ElberexCopyRight.Startup();
        }

        /// <summary>
        /// 选择批次:列出已有的批次,最后一项为最大批次之后的新批次(先选它)
        /// </summary>
        public FrmSetPC(System.Collections.Generic.IEnumerable<string> pcs)
        {
            // The controls must exist before cmbPC is filled.
            InitializeComponent();
            PCMax = "";
            foreach (string pc in pcs)
            {
                cmbPC.Items.Add(new Sky.Tax.RunTime.NumberControl_PC(pc));
                // The largest value is chosen by ordinal string comparison, so "9" beats "10";
                // equal-width zero-padded values compare the same as numbers.
                if (string.CompareOrdinal(pc, PCMax) > 0)
                    PCMax = pc;
            }
            int max;
            // Examples: "007" gives "008" and "099" gives "100". An empty or non-numeric maximum
            // gives "001".
            string next = int.TryParse(PCMax, out max) ? (max + 1).ToString().PadLeft(PCMax.Length, '0') : "001";
            // Items.Add returns the new item's index, which selects the new PC by default.
            cmbPC.SelectedIndex = cmbPC.Items.Add(new Sky.Tax.RunTime.NumberControl_PC(next));
            lblPCMax.Text = PCMax.Length == 0 ? "还没有批次" : "已有的最大批次：" + PCMax;
            PCCollection_Value = cmbPC.Items;
        }

        /// <summary>
        /// DropDownList means only listed values can be chosen. AcceptButton and CancelButton let
        /// Enter and Esc close the dialog with OK or Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPC = new System.Windows.Forms.ComboBox();
            this.lblPCMax = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 26);
            this.label1.Size = new System.Drawing.Size(60, 21);
            this.label1.Text = "批次：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmbPC.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPC.Location = new System.Drawing.Point(76, 26);
            this.cmbPC.Name = "cmbPC";
            this.cmbPC.Size = new System.Drawing.Size(160, 21);
            this.lblPCMax.Location = new System.Drawing.Point(76, 54);
            this.lblPCMax.Name = "lblPCMax";
            this.lblPCMax.Size = new System.Drawing.Size(200, 20);
            this.label3.Location = new System.Drawing.Point(76, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 20);
            this.label3.Text = "可选已有的批次或新的批次";
            this.groupBox.Controls.AddRange(new Control[] { this.label1, this.cmbPC, this.lblPCMax, this.label3 });
            this.groupBox.Dock = DockStyle.Fill;
            this.groupBox.Text = "选择批次";
            this.btnOK.Location = new System.Drawing.Point(110, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.Text = "确定";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(200, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.Text = "取消";
            this.panel.Controls.Add(this.btnOK);
            this.panel.Controls.Add(this.btnCancel);
            this.panel.Dock = DockStyle.Bottom;
            this.panel.Height = 42;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 160);
            this.Controls.Add(this.groupBox);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetPC";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择批次";
            this.ResumeLayout(false);
        }
    }
}
