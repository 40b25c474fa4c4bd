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
using Sky.Tax.RunTime.UI.FormTemplet;
using Sky.Resource;
using Sky.Tax.RunTime.Extension;
using Sky.Framework.Entity;
using System.Linq.Expressions;
using Sky.Tax.Factory.Dao;
using Sky.Tax.RunTime.ResourceMgr;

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
        private System.Windows.Forms.Label label2;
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
    }
}
