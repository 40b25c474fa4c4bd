/*
 * Data view form that adds, on top of the inherited FrmDataView setup, its own query helper on the
 * shared connection and a grid, goods combo box, button and panel. Its Load handler adds no
 * behaviour.
 */
using System;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Framework.UI;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.RunTime.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;
using Sky.Tax.SBSJSH;

namespace Sky.Tax.Client.SJCJ
{
    /// <summary>
    /// Data view form that also hosts its own grid, combo box, button and panel.
    /// </summary>
    public class frmDZ_PZZCB : FrmDataView
    {
        /// <summary>
        /// Protected, so subclasses query through the same helper. Each form instance creates its
        /// own.
        /// </summary>
        protected SqlHelper SqlHelper = new SqlHelper(DataAccessUtils.ConnectionName);

        private System.Windows.Forms.DataGridView gdv;
        private Sky.Tax.UIControls.ComboBox ctr_dz_pzzcb;
        private System.Windows.Forms.Button btn;
        //标记是否是通过LEAVE退出
        private bool IsLeave = false;
        private System.Windows.Forms.Panel p;
        private System.ComponentModel.IContainer components;

        private void frmDZ_PZZCB_Load(object sender, EventArgs e)
        {
        }


    }
}
