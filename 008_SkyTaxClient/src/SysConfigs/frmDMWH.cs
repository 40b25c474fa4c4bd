using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Tax.UIControls;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;

namespace Sky.Tax.Client.SysConfigs
{
    public class frmDMWH : TaxForm
    {
        private System.ComponentModel.IContainer components;
        private Sky.Tax.UIControls.Splitter Splitter;
        private Sky.Tax.UIControls.ListView listView_Category;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.GroupBox skyGroupBox_dm;
        private System.Windows.Forms.GroupBox skyGroupBox_mx;
        private System.Windows.Forms.Panel skyPanel1;
        private System.Windows.Forms.Panel PanelButton;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnAdd;
        private Sky.Tax.UIControls.DataGridView dataGridView_CategoryValue;

        private SqlHelper SqlHelper;

        /// <summary>
        /// Category tables keyed by name, holding the code table categories listed on the left.
        /// </summary>
        private Hashtable tableList;

        private Category CurrentCategory;

        private CategoryValue CurrentCategoryValue;

        /// <summary>
        /// Row selected before the current one, kept so the selection can go back there.
        /// </summary>
        private int oldRowIndex;

        /// <summary>
        /// Handler attached to the closing event; it does nothing here.
        /// </summary>
        private void frmDMWH_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }
        
    }
}
