using System;
using System.Data;
using System.IO;
using NPOI.SS.UserModel;

namespace Sky.Framework.Helper
{
    /// <summary>
    /// Excel 文件(xls、xlsx)的读写,由 NPOI 完成
    /// </summary>
    public static class ExcelHelper_NPOI
    {
        /// <summary>
        /// 读出第一个工作表:首行为列名,其后每个非空行为一行数据(单元格按显示的文本读出)
        /// </summary>
        public static DataTable ImportExceltoDt(string fileName)
        {
            DataTable dt = new DataTable();
            IWorkbook book;
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                book = WorkbookFactory.Create(fs);
            ISheet sheet = book.GetSheetAt(0);
            IRow head = sheet.GetRow(sheet.FirstRowNum);
            if (head == null)
                return dt;
            DataFormatter formatter = new DataFormatter();
            for (int c = 0; c < head.LastCellNum; c++)
                dt.Columns.Add(formatter.FormatCellValue(head.GetCell(c)).Trim());
            for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null)
                    continue;
                DataRow dr = dt.NewRow();
                bool empty = true;
                for (int c = 0; c < dt.Columns.Count; c++)
                {
                    string text = formatter.FormatCellValue(row.GetCell(c)).Trim();
                    dr[c] = text;
                    empty &= text.Length == 0;
                }
                if (!empty)
                    dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
