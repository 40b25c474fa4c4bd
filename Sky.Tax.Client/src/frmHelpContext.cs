/*
 * Declares a help form that holds a bottom panel, a container panel and a grid with three text
 * columns, along with a SqlHelper and selection colours.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Sky.Tax.Factory;
using Sky.Tax.RunTime.Components;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Client.Config;

namespace Sky.Tax.Client
{
    //帮助
    public class frmHelpContext : TaxForm
    {
        private System.Windows.Forms.Panel panelHelpContainer;
        private System.Windows.Forms.Panel panelHelpBottom;
        private Sky.Tax.UIControls.DataGridView skyDataGridView_Helper;
        /// <summary>
        /// The alias, help-text and control-name columns of skyDataGridView_Helper.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_alias;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_txthelper;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ctrname;

        private SqlHelper SqlHelper;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The selected item is drawn as white text on RoyalBlue, and the control background is
        /// white; each form instance holds its own values.
        /// </summary>
        private Color SelectedItemBackColor = System.Drawing.Color.RoyalBlue;
        private Color SelectedItemForeColor = System.Drawing.Color.White;
        private Color ControlBackColor = System.Drawing.Color.White;

        static frmHelpContext()
        {
            ElberexCopyRight.Startup();
        }
    }
}
