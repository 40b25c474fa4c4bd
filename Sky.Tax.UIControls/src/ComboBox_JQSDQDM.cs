/*
 * A code-entry combo whose lookup is run by a ComboBox_JQSDQDMShowAndHidden helper created in the
 * constructor. The code table goes to that helper through the DataSource setter, either from the
 * caller or, on first handle creation, from Dm_jqsdq.DataTable(null, null). When the helper raises
 * Resolved, Object is replaced by a Dm_jqsdq built from the matched row, or by an empty one when
 * nothing matched.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Sky.Tax.Factory;
using Sky.Tax.Merchandise;
using Sky.Framework;

namespace Sky.Tax.UIControls
{
    public partial class ComboBox_JQSDQDM : ComboBox
    {
        /// <summary>
        /// The same cache key name as the other lookup combos.
        /// </summary>
        const string KEY_LAST_LOAD_TIME = "KEY_LAST_LOAD_TIME";
        private SqlHelper _sqlHelper = new SqlHelper();
        private ComboBox_JQSDQDMShowAndHidden _comboJQSDQDMShowAndHidden;

        /// <summary>
        /// Starts as an empty object, and the Resolved handler always assigns a new one, so Object
        /// is not null.
        /// </summary>
        private Dm_jqsdq _dm_jqsdq = new Dm_jqsdq();

        static ComboBox_JQSDQDM()
        {
            ElberexCopyRight.Startup();
        }

        /// <summary>
        /// 进区设备代码(dm_jqsdq)的选择框:可录入代码,录入时下拉列出相符的代码;离开时没有这一代码则为不选,Object 为空对象
        /// </summary>
        public ComboBox_JQSDQDM()
        {
            _comboJQSDQDMShowAndHidden = new ComboBox_JQSDQDMShowAndHidden(this);
            // A null row means the entry matched no code; Object then becomes an empty Dm_jqsdq
            // rather than null.
            _comboJQSDQDMShowAndHidden.Resolved += delegate(object sender, ComboBoxResolvedEventArgs e) { Object = e.Row == null ? new Dm_jqsdq() : new Dm_jqsdq(e.Row); };
        }

        /// <summary>
        /// 初次显示时读入代码表
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // A table given before the handle exists is kept; the default table is loaded only
            // when none was set and the control is not in the designer.
            if (_comboJQSDQDMShowAndHidden.Source == null && !Sky.Tax.UITools.DesignHelper.IsDesignMode(this))
                DataSource = Dm_jqsdq.DataTable(null, null);
        }

        #region 属性定义

        public Dm_jqsdq Object
        {
            // Holds the region code object. Only this control replaces it.
            get { return this._dm_jqsdq; }
            private set { this._dm_jqsdq = value; }
        }


        /// <summary>
        /// 代码表:下拉查找与列表项由此而来
        /// </summary>
        public DataTable DataSource
        {
            // Write-only: the table goes to the lookup helper, which serves both the drop-down
            // search and the list items.
            set
            {
                _comboJQSDQDMShowAndHidden.Source = value;
            }
        }
        #endregion


    }
}
