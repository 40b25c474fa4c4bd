/*
 * An import form for one table, named by the menu permission's argument. The user picks a file,
 * and ReadFile turns it into a DataTable. The grid control below then stores the rows and returns
 * messages for rejected ones. The load handler binds that control to the table, and the import
 * goes through the same control. After an import the control refetches its data, and the result
 * line shows the totals with the messages. ReadFile is virtual, so derived forms may replace it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Sky.Framework.Helper;
using Sky.Framework.UI;
using Sky.Tax.SysPermHelper;
using Sky.Tax.UIControls;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// 从文件导入一张申报表的数据:表为菜单权限的参数。Excel 文件(xls、xlsx)由 NPOI 读取,
    /// 其余按文本样本文件读取(首行为列名或列标题);每行按表的列说明校验,合格的写入当前批次,
    /// 不合格的行列出原因不写入。下方为此表的数据(与数据采集中的录入窗体同一张表)
    /// </summary>
    public class frmImport : MyForm
    {
        private System.ComponentModel.IContainer components;
        protected Panel panelTop;
        protected Label lblFile;
        protected System.Windows.Forms.TextBox txtFileName;
        protected Button btnBrowse;
        protected Button btnImport;
        protected Label lblResult;
        protected DataViewControl dataViewControl1;

        static frmImport()
        {
            ElberexCopyRight.Startup();
        }

        public frmImport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTop = new Panel();
            this.lblFile = new Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnBrowse = new Button();
            this.btnImport = new Button();
            this.lblResult = new Label();
            this.dataViewControl1 = new DataViewControl();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFile
            // 
            this.lblFile.Location = new Point(12, 14);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new Size(70, 20);
            this.lblFile.Text = "导入文件：";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new Point(84, 11);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new Size(420, 21);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new Point(512, 10);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(75, 23);
            this.btnBrowse.Text = "浏览...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new Point(595, 10);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(75, 23);
            this.btnImport.Text = "导入";
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // lblResult
            // 
            this.lblResult.Location = new Point(12, 40);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(960, 40);
            // 
            // panelTop
            // 
            this.panelTop.Controls.AddRange(new Control[] { this.lblFile, this.txtFileName, this.btnBrowse, this.btnImport, this.lblResult });
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(1000, 84);
            // 
            // dataViewControl1
            // 
            this.dataViewControl1.Dock = DockStyle.Fill;
            this.dataViewControl1.Name = "dataViewControl1";
            // 
            // frmImport
            // 
            this.ClientSize = new Size(1000, 620);
            this.Controls.Add(this.dataViewControl1);
            this.Controls.Add(this.panelTop);
            this.Name = "frmImport";
            this.Text = "数据导入";
            this.Load += new EventHandler(this.frmImport_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>导入的表:菜单权限的参数</summary>
        protected string TableName
        {
            // Empty when no permission is set, otherwise the trimmed argument; the control binding
            // and the caption both use it.
            get { return Perm == null ? "" : (Perm.Arguments ?? "").Trim(); }
        }

        private void frmImport_Load(object sender, EventArgs e)
        {
            dataViewControl1.AutoAddLabel = true;
            dataViewControl1.AutoAddInput = true;
            // Binds the control to the table, to the permission as a TaxPerm (null if it is
            // another type) and to this form.
            dataViewControl1.Initial(TableName, Perm as TaxPerm, this);
            TablesRemark table = TablesRemark.GetTableRemark(TableName);
            if (table != null)
                Text = table.Alias + "导入";
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Excel 文件(*.xls;*.xlsx)|*.xls;*.xlsx|文本文件(*.txt;*.csv)|*.txt;*.csv|所有文件(*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtFileName.Text = dialog.FileName;
            }
        }

        /// <summary>读出文件,逐行校验写入,列出不合格的行</summary>
        protected void btnImport_Click(object sender, EventArgs e)
        {
            DataTable data;
            try
            {
                data = ReadFile(txtFileName.Text.Trim());
            }
            catch (Exception ex)
            {
                // Any exception while reading stops here, before anything is written.
                ShowResult("文件读取失败：" + ex.Message, true);
                return;
            }
            List<string> msgs = dataViewControl1.ImportData(data);
            dataViewControl1.FetchData();
            // The imported count assumes one message per rejected row; e.g. 10 rows with 2
            // messages report 8 imported.
            string text = string.Format("共{0}行，导入{1}行", data.Rows.Count, data.Rows.Count - msgs.Count);
            if (msgs.Count > 0)
                text += "；" + string.Join("；", msgs.ToArray());
            ShowResult(text, msgs.Count > 0);
        }

        /// <summary>读出导入文件:xls、xlsx 由 NPOI 读取,其余按文本样本文件</summary>
        protected virtual DataTable ReadFile(string fileName)
        {
            // The match ignores case, so .XLSX goes to the Excel reader; any other extension, or
            // none, goes to the text reader.
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            if (ext == ".xls" || ext == ".xlsx")
                return ExcelHelper_NPOI.ImportExceltoDt(fileName);
            return DataViewControl.ReadTextFile(fileName);
        }

        private void ShowResult(string text, bool error)
        {
            lblResult.ForeColor = error ? Color.Red : SystemColors.ControlText;
            lblResult.Text = text;
            // The text is also shown in a message, so the outcome is seen even though the label
            // may cut off long text.
            ShowMessage(text);
        }
    }
}
