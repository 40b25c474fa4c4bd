/*
 * Converts between Excel workbooks and DataTables through NPOI. Import reads the first sheet into
 * string columns named by its first row; export writes the column captions as the first row and
 * numbers as numeric cells.
 */
using System;
using System.Data;
using System.IO;
using NPOI.SS.UserModel;

namespace Sky.Framework.Helper
{
    /// <summary>
    /// Excel 文件(xls、xlsx)的读写,由 NPOI 完成
    /// </summary>
    public class ExcelHelper_NPOI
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
            // LastCellNum is one past the last cell index; two header cells with the same
            // non-empty text make Columns.Add throw a DuplicateNameException.
            for (int c = 0; c < head.LastCellNum; c++)
                dt.Columns.Add(formatter.FormatCellValue(head.GetCell(c)).Trim());
            for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null)
                    continue;
                DataRow dr = dt.NewRow();
                bool empty = true;
                // Only as many cells as there are header columns are read, so data to the right of
                // the last header is dropped.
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

        /// <summary>
        /// 把表写成 Excel 文件(扩展名 .xlsx 为 xlsx,其余为 xls):首行为列标题(Caption),其后每行一行数据
        /// </summary>
        public void ExportDataTableToExcel(DataTable dt, string fileName)
        {
            IWorkbook book = fileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase)
                ? (IWorkbook)new NPOI.XSSF.UserModel.XSSFWorkbook() : new NPOI.HSSF.UserModel.HSSFWorkbook();
            ISheet sheet = book.CreateSheet(string.IsNullOrEmpty(dt.TableName) ? "Sheet1" : dt.TableName);
            IRow head = sheet.CreateRow(0);
            for (int c = 0; c < dt.Columns.Count; c++)
                head.CreateCell(c).SetCellValue(dt.Columns[c].Caption);
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < dt.Columns.Count; c++)
                {
                    object v = dt.Rows[r][c];
                    // Numeric values go in as doubles so Excel treats them as numbers; anything
                    // else, including DateTime, becomes text, and DBNull becomes an empty string.
                    if (v is decimal || v is double || v is int || v is long || v is float)
                        row.CreateCell(c).SetCellValue(Convert.ToDouble(v));
                    else
                        row.CreateCell(c).SetCellValue(Convert.ToString(v));
                }
            }
            // FileMode.Create overwrites an existing file of the same name.
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                book.Write(fs);
        }
    }
}
