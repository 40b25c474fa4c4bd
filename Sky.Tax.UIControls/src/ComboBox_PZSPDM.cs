/*
 * Follows the same arrangement for the pzspdm code table. A helper object holds the table and does
 * the lookup. Its Resolved event replaces Object with a new Dm_pzspdm, which is empty when no row
 * matched. The table comes from Dm_pzspdm.DataTable with the condition delstatus = 0 on first
 * handle creation, unless one was assigned earlier or the control is in design mode.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Sky.Tax.Factory;
using Sky.Tax.Merchandise;
using Sky.Framework;

namespace Sky.Tax.UIControls
{
    public partial class ComboBox_PZSPDM : ComboBox
    {
        const string KEY_LAST_LOAD_TIME = "KEY_LAST_LOAD_TIME";
        private SqlHelper _sqlHelper = new SqlHelper();
        private ComboBox_PZSPDMShowAndHidden _comboPZSPDMShowAndHidden;
        private Dm_pzspdm _dm_pzspdm = new Dm_pzspdm();

        static ComboBox_PZSPDM()
        {
            ElberexCopyRight.Startup();
        }

        /// <summary>
        /// 配置商品代码(dm_pzspdm)的选择框:可录入代码,录入时下拉列出相符的代码;离开时没有这一代码则为不选,Object 为空对象
        /// </summary>
        public ComboBox_PZSPDM()
        {
            _comboPZSPDMShowAndHidden = new ComboBox_PZSPDMShowAndHidden(this);
            _comboPZSPDMShowAndHidden.Resolved += delegate(object sender, ComboBoxResolvedEventArgs e) { Object = e.Row == null ? new Dm_pzspdm() : new Dm_pzspdm(e.Row); };
        }

        /// <summary>
        /// 初次显示时读入代码表
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Loading only while Source is null means a table assigned earlier wins, and a
            // recreated handle does not load again.
            if (_comboPZSPDMShowAndHidden.Source == null && !Sky.Tax.UITools.DesignHelper.IsDesignMode(this))
                DataSource = Dm_pzspdm.DataTable("delstatus = 0", null);
        }

        #region 属性定义

        public Dm_pzspdm Object
        {
            get { return this._dm_pzspdm; }
            private set { this._dm_pzspdm = value; }
        }

        /// <summary>
        /// 代码表:下拉查找与列表项由此而来
        /// </summary>
        public DataTable DataSource
        {
            set
            {
                _comboPZSPDMShowAndHidden.Source = value;
            }
        }
        #endregion


    }
}
