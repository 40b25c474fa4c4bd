/*
 * Couples a combo box to a helper object that holds the code table and does the lookup as the user
 * types, and keeps Object in step through the helper's Resolved event. The table reaches the
 * helper only through the write-only DataSource property. It is loaded from dm_spdm, ordered by
 * spdm, the first time the handle is created, unless one was assigned earlier or the control is in
 * design mode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Sky.Tax.RunTime;

namespace Sky.Tax.UIControls
{
    public partial class ComboBox_CKSPDM : ComboBox
    {
        const string KEY_LAST_LOAD_TIME = "KEY_LAST_LOAD_TIME";

        private Sky.Tax.Factory.SqlHelper _sqlHelper = new Factory.SqlHelper();
        private string _value_foreign;
        private bool _readOnly = false;
        private string _notDisplayMember;
        private ComboBox_CKSPDMShowAndHidden _comboCKSPDMShowAndHidden;
        private Sky.Tax.Merchandise.Dm_spdm _dm_spdm = new Sky.Tax.Merchandise.Dm_spdm();
        private string _dependentValue = string.Empty;

        static ComboBox_CKSPDM()
        {
            ElberexCopyRight.Startup();
        }

        /// <summary>
        /// 出口商品代码(dm_spdm)的选择框:可录入代码,录入时下拉列出相符的代码;离开时没有这一代码则为不选,Object 为空对象
        /// </summary>
        public ComboBox_CKSPDM()
        {
            _comboCKSPDMShowAndHidden = new ComboBox_CKSPDMShowAndHidden(this);
            // Each resolution swaps in a new Dm_spdm, built from the matched row or empty when
            // none matched, so a reference taken to an earlier Object does not see the change.
            _comboCKSPDMShowAndHidden.Resolved += delegate(object sender, ComboBoxResolvedEventArgs e) { Object = e.Row == null ? new Sky.Tax.Merchandise.Dm_spdm() : new Sky.Tax.Merchandise.Dm_spdm(e.Row); };
        }

        /// <summary>
        /// 初次显示时读入代码表
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Checking Source first lets a table assigned before the handle exists take
            // precedence, and stops a recreated handle from running the query again.
            if (_comboCKSPDMShowAndHidden.Source == null && !Sky.Tax.UITools.DesignHelper.IsDesignMode(this))
                DataSource = Sky.Tax.Factory.SqlHelper.Create().ExecuteDatatable("select * from dm_spdm order by spdm");
        }
        
        #region 属性定义
        public string DependentValue
        {
            get
            {
                // Trims on read; empty until set. The setter stores the raw string.
                return _dependentValue.Trim();
            }
            set
            {
                this._dependentValue = value;
            }
        }

        public Sky.Tax.Merchandise.Dm_spdm Object
        {
            get { return this._dm_spdm; }
            private set { this._dm_spdm = value; }
        }

        /// <summary>
        /// 代码表:下拉查找与列表项由此而来
        /// </summary>
        public DataTable DataSource
        {
            set
            {
                _comboCKSPDMShowAndHidden.Source = value;
            }
        }

        public string DependColumnName { get; private set; }
        #endregion
    }
}
