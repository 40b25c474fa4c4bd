/*
 * Shows the release notes for the pending update and hands off to the download window. On load it
 * fetches rows from the web service into the grid. OK hides this form, shows frmProcess modally
 * with the table, path and arguments kept from the constructor, then closes it. Closing ends the
 * Application.Run in Program.StartDownLoad.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace UpdateProcess
{
    public partial class UpdateInformation : Form
    {
        private DataTable dtDownload = null;
        private string pathOld = string.Empty;
        private string[] args = null;
        /// <summary>
        /// dt is the sorted download table from Main and path the installed folder; both are only
        /// passed on to frmProcess.
        /// </summary>
        public UpdateInformation(DataTable dt, string path, string[] argsInfo)
        {
            InitializeComponent();
            Load += new EventHandler(UpdateInformation_Load);
            btnOK.Click += new EventHandler(btnOK_Click);

            dtDownload = dt;
            pathOld = path;
            args = argsInfo;
        }

        private void UpdateInformation_Load(object sender, EventArgs e)
        {
            // Columns are created before the DataSource is set; their DataPropertyName values tie
            // them to the ProductVersionID and UpdateInfo columns of the fetched table.
            InitialBodyGridColumn(dgv_Info);

            Download download = new Download();
            // GetMainData is called on the service at args[0] with args[2], and its string result
            // is parsed as JSON into the table bound to the grid.
            object[] remoteobj = { args[2] };
            String result = Sky.UpdateService.Util.WebServiceGet.InvokeWebService(args[0], "GetMainData", remoteobj).ToString();
            DataTable dtTable = download.JsonToDataTable(result);

            dgv_Info.DataSource = dtTable;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Hide();

            frmProcess frmProcess = new frmProcess(dtDownload, pathOld, args);
            frmProcess.ShowDialog();    
            // 升级窗口关闭后结束本窗口，Main 才能接着写 Info.txt
            this.Close();
        }

        private void InitialBodyGridColumn(DataGridView dgv)
        {
            DataGridViewTextBoxColumn colId = new DataGridViewTextBoxColumn();
            colId.Name = "ProductVersionID";
            colId.HeaderText = "产品版本";
            colId.Width = 110;
            colId.ValueType = typeof(String);
            colId.Visible = true;
            colId.ReadOnly = false;
            colId.SortMode = DataGridViewColumnSortMode.NotSortable;
            colId.DataPropertyName = "ProductVersionID";
            dgv.Columns.Add(colId);

            DataGridViewTextBoxColumn colUpdateInfo = new DataGridViewTextBoxColumn();
            colUpdateInfo.Name = "UpdateInfo";
            colUpdateInfo.HeaderText = "升级说明";
            colUpdateInfo.Width = 270;
            colUpdateInfo.ValueType = typeof(String);
            colUpdateInfo.Visible = true;
            colUpdateInfo.ReadOnly = false;
            colUpdateInfo.SortMode = DataGridViewColumnSortMode.NotSortable;
            colUpdateInfo.DataPropertyName = "UpdateInfo";
            colUpdateInfo.DefaultCellStyle.WrapMode = DataGridViewTriState.True;//自动换行 
            dgv.Columns.Add(colUpdateInfo);
        }
    }
}
