using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.RunTime.Factory;
using Sky.Tax.Model;
using Sky.Framework;
using Sky.Tax.Factory;
using Sky.Tax.CKBGDHandler;
using Sky.Tax.ImportHandler;


namespace Sky.Tax.Client.SJCJ
{
    public class frmXX_BGDTOSB : TaxModelForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbl_bgdh;
        private System.Windows.Forms.Label lbl_ckrq;
        private System.Windows.Forms.Label lbl_to;
        private System.Windows.Forms.Button btn_generate;
        private System.Windows.Forms.Button btn_exit;
        private Sky.Tax.UIControls.MyTextBox txt_bgdh;
        private System.Windows.Forms.DateTimePicker dtp_ckrqStart;
        private System.Windows.Forms.DateTimePicker dtp_ckrqEnd;
        private System.Windows.Forms.GroupBox gb_search;
        private System.Windows.Forms.GroupBox gb_form;
        private Sky.Tax.UIControls.ListView lv_form;
        private System.Windows.Forms.Label lbl_result;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.Label lbl_type;
        private System.Windows.Forms.Button btn_all;

        /// <summary>
        /// Starts false; the name is used as spelled.
        /// </summary>
        private bool ckecked = false;
        /// <summary>
        /// 进口报关单临时表
        /// </summary>
        private DataTable tableXxBgd;
        private string importedTable;
        private string mappingFile;
        private CKBGD CKBGD;

        /// <summary>
        /// The handler does nothing, so clicking generate has no effect of its own.
        /// </summary>
        private void btn_generate_Click(object sender, EventArgs e)
        {

        }
    }
}
