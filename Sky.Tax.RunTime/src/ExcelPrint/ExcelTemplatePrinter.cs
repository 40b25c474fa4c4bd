/*
 * Builds an .xls workbook from a template stream, or from an empty HSSF workbook, and writes it to
 * a file. Render raises BeginRenderSheet for each ExcelTemplateInfo, where a handler can cancel
 * the whole run, then calls RenderSheet and raises EndRenderSheet with the same args. RenderSheet
 * fills [$name] placeholders in the target sheet and appends rows below its existing content.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using Sky.Tax.ExcelPrint.Event;

namespace Sky.Tax.ExcelPrint
{
    /// <summary>
    /// 按 Excel 模板生成报表工作簿(NPOI):模板单元格中的 [$变量名] 换成报表变量的值,
    /// 各工作表在其已有内容之后写入标题、表头与数据;没有模板时新建工作簿
    /// </summary>
    public class ExcelTemplatePrinter
    {
        private readonly Stream _template;

        /// <summary>开始生成一个工作表时发生</summary>
        public event RenderSheetEventHandler BeginRenderSheet;

        /// <summary>一个工作表生成后发生</summary>
        public event RenderSheetEventHandler EndRenderSheet;

        /// <param name="template">模板工作簿(.xls),为 null 时新建</param>
        public ExcelTemplatePrinter(Stream template)
        {
            _template = template;
        }

        /// <summary>
        /// 生成各工作表并写出到 saveFilePath;被取消时返回 false,不写文件
        /// </summary>
        public bool Render(IList<ExcelTemplateInfo> infos, Hashtable variables, string saveFilePath)
        {
            IWorkbook workbook = _template == null ? new HSSFWorkbook() : new HSSFWorkbook(_template);
            for (int i = 0; i < infos.Count; i++)
            {
                RenderSheetEventArgs e = new RenderSheetEventArgs(i, infos[i]);
                if (BeginRenderSheet != null)
                    BeginRenderSheet(this, e);
                // Cancelling discards the sheets already filled in memory, and no file is written.
                if (e.Cancel)
                    return false;
                RenderSheet(workbook, infos[i], variables);
                if (EndRenderSheet != null)
                    EndRenderSheet(this, e);
            }
            using (FileStream file = new FileStream(saveFilePath, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(file);
            }
            return true;
        }

        private static void RenderSheet(IWorkbook workbook, ExcelTemplateInfo info, Hashtable variables)
        {
            string name = WorkbookUtil.CreateSafeSheetName(info.SheetName);
            // The name is first made valid for Excel; a sheet of that name already in the template
            // is reused.
            ISheet sheet = workbook.GetSheet(name) ?? workbook.CreateSheet(name);
            foreach (IRow templateRow in sheet)
            {
                foreach (ICell cell in templateRow)
                {
                    if (cell.CellType == CellType.String && variables != null)
                        cell.SetCellValue(Replace(cell.StringCellValue, variables));
                }
            }
            // A template sheet using rows 0 to 3 gets its title at row 4, captions at 5 and data
            // from 6; an empty sheet starts at row 0.
            int r = sheet.PhysicalNumberOfRows == 0 ? 0 : sheet.LastRowNum + 1;
            if (!string.IsNullOrEmpty(info.Title))
                sheet.CreateRow(r++).CreateCell(0).SetCellValue(info.Title);
            IRow header = sheet.CreateRow(r++);
            // Captions is matched to Columns by index and must be at least as long.
            for (int c = 0; c < info.Columns.Length; c++)
                header.CreateCell(c).SetCellValue(info.Captions[c]);
            foreach (DataRow row in info.Data.Rows)
            {
                IRow line = sheet.CreateRow(r++);
                for (int c = 0; c < info.Columns.Length; c++)
                {
                    object value = row[info.Columns[c]];
                    // Only these four types become numeric cells; others, such as DateTime, are
                    // written as text, and DBNull as an empty string.
                    if (value is int || value is long || value is decimal || value is double)
                        line.CreateCell(c).SetCellValue(Convert.ToDouble(value));
                    else
                        line.CreateCell(c).SetCellValue(Convert.ToString(value));
                }
            }
        }

        private static string Replace(string text, Hashtable variables)
        {
            // Replaces each [$key] by its value as text, so with name mapped to ABC, 'To [$name]'
            // becomes 'To ABC'; Hashtable enumeration order is unspecified.
            foreach (DictionaryEntry v in variables)
                text = text.Replace("[$" + v.Key + "]", Convert.ToString(v.Value));
            return text;
        }
    }
}
