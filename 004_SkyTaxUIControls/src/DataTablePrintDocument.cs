using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using Sky.Tax.RunTime;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 把一张表打印成文字行:标题,可见各列的列名行,再(按表的当前过滤)每行一行,按页续打
    /// </summary>
    public class DataTablePrintDocument : PrintDocument
    {
        private readonly Font _font = new Font(FontFamily.GenericSansSerif, 9f);
        private int _next;

        public DataTablePrintDocument(string title, DataTable table, ColAttributeCollection cols)
        {
            DocumentName = title;
            Lines = new List<string>();
            Lines.Add(title);
            List<ColAttribute> shown = cols.FindAll(c => c.Visible && table.Columns.Contains(c.Name));
            Lines.Add(string.Join("\t", shown.ConvertAll(c => c.Alias).ToArray()));
            foreach (DataRowView row in table.DefaultView)
                Lines.Add(string.Join("\t", shown.ConvertAll(c => System.Convert.ToString(row[c.Name])).ToArray()));
        }

        /// <summary>要打印的各行</summary>
        public List<string> Lines { get; private set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            _next = 0;
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            float y = e.MarginBounds.Top, height = _font.GetHeight(e.Graphics);
            StringFormat format = new StringFormat();
            format.SetTabStops(0f, new float[] { 90f });
            while (_next < Lines.Count && y + height <= e.MarginBounds.Bottom)
            {
                e.Graphics.DrawString(Lines[_next++], _font, Brushes.Black, e.MarginBounds.Left, y, format);
                y += height;
            }
            e.HasMorePages = _next < Lines.Count;
        }
    }
}
