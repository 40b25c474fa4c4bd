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
            get { return skyTextBox1.Text.Trim(); }
        }

        /// <summary>查询说明</summary>
        public string Remark
        {
            get { return skyTextBox2.Text.Trim(); }
        }

        /// <summary>有名称才能确定</summary>
        private void skyTextBox1_TextChanged(object sender, EventArgs e)
        {
            skyButton1.Enabled = QueryName.Length > 0;
        }
    }
}
