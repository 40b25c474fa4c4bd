/*
 * Dialog that collects a query name and remark. Both getters trim the text, and OK is enabled only
 * while the trimmed name is non-empty.
 */
using System;

namespace Sky.Tax.Client.SJCX
{
    /// <summary>
    /// 保存查询:输入查询的名称(必输)与说明
    /// </summary>
    public partial class frmSaveQuery
    {
        public frmSaveQuery()
        {
            InitializeComponent();
        }

        /// <summary>查询名称</summary>
        public string QueryName
        {
            get { return skyTextBox_Name.Text.Trim(); }
        }

        /// <summary>查询说明</summary>
        public string Remark
        {
            get { return skyTextBox_Remark.Text.Trim(); }
        }

        /// <summary>有名称才能确定</summary>
        private void skyTextBox_Name_TextChanged(object sender, EventArgs e)
        {
            // A name of only spaces trims to length 0, so OK stays disabled.
            skyButton_OK.Enabled = QueryName.Length > 0;
        }
    }
}
