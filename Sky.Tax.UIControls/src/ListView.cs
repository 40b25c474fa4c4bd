/*
 * Extends the WinForms ListView with an AfterSelectedIndexChanged event, raised after the base
 * selection-change handling. A static constructor calls ElberexCopyRight.Startup once before the
 * type is first used.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.VisualStyles;
using System.Data;
using Sky.Tax.Resource;
using System.ComponentModel.Design;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 继承ListViw
    /// </summary>
    public class ListView : System.Windows.Forms.ListView
    {
        private string[] colNames;
        private DataTable _dtResult;
        private bool _IsTraceLog = false;
        private string _TableName;
        private string _FieldName;
        private bool _IsTraceReRshLog = false;
        private string _CommandText;
        private string _CurrentNameValue;
        private bool _IsDisplayKeyColumn = false;
        private string _KeyColumnName;
        private string _KeyColumnValue;
        private EventHandler evAfterSelectedIndexChange;
        /// <summary>
        /// 选择项变更事件
        /// </summary>
        public event EventHandler AfterSelectedIndexChanged;

        /// <summary>
        /// 选中项改变后引发 AfterSelectedIndexChanged
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // The base call raises SelectedIndexChanged first, so its subscribers always see the
            // change before AfterSelectedIndexChanged handlers run.
            base.OnSelectedIndexChanged(e);
            // A null delegate means there are no subscribers, and invoking it would throw;
            // handlers get the same EventArgs instance.
            if (AfterSelectedIndexChanged != null)
                AfterSelectedIndexChanged(this, e);
        }

        /// <summary>
        /// Runs once per application domain, before the first instance is created or any static
        /// member is accessed.
        /// </summary>
        static ListView()
        {
            ElberexCopyRight.Startup();
        }
    }
}
