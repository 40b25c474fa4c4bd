/*
 * Draws one DataTable as a paginated grid through a single PrintPage routine that two paths use.
 * The first is the PrintDocument's PrintPage event, used for printing and for the standard preview
 * dialog. The second is DrawPages, which paints the same pages onto bitmaps when no printer is
 * installed. Both paths share _nextRow, the index of the next data row to draw: each pass resets
 * it (at BeginPrint or in DrawPages), and PrintPage advances it and reports whether rows remain.
 * Set HeaderLines and FooterLines before calling Preview or printing Document.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Sky.Tax.Client.Report
{
    /// <summary>
    /// 表格报表的打印:标题、表头说明行,再把一个数据表按列标题与各行画成表格,逐页打印;
    /// 打印前先预览。没有安装打印机时(打印预览要打印机的纸张设置),各页画在 A4 大小的图上预览
    /// </summary>
    public class DataTableReport
    {
        private readonly string _title;
        private readonly DataTable _table;
        private readonly PrintDocument _document = new PrintDocument();
        private readonly Font _titleFont = new Font("SimSun", 14, FontStyle.Bold);
        private readonly Font _font = new Font("SimSun", 9);
        /// <summary>
        /// Row cursor shared across pages; a value of zero also marks the first page, which gets
        /// the title and the header lines.
        /// </summary>
        private int _nextRow;

        public DataTableReport(string title, DataTable table)
        {
            _title = title;
            _table = table;
            HeaderLines = new List<string>();
            _document.DocumentName = title;
            // Resetting at BeginPrint lets the same document be printed again after a preview
            // without starting in the middle of the table.
            _document.BeginPrint += delegate { _nextRow = 0; };
            _document.PrintPage += delegate(object sender, PrintPageEventArgs e) { e.HasMorePages = PrintPage(e.Graphics, e.MarginBounds); };
        }

        /// <summary>报表的打印文档(选择打印机直接打印时用)</summary>
        public PrintDocument Document
        {
            get { return _document; }
        }

        /// <summary>标题下、表格上的说明行</summary>
        public List<string> HeaderLines { get; private set; }

        /// <summary>表格下的说明行(签章等)</summary>
        public List<string> FooterLines { get; set; }

        /// <summary>
        /// 预览报表,可在预览中打印
        /// </summary>
        public void Preview(IWin32Window owner)
        {
            // A valid default printer lets PrintPreviewDialog obtain page settings; otherwise the
            // hand-made preview below is used.
            if (new PrinterSettings().IsValid)
            {
                using (PrintPreviewDialog dialog = new PrintPreviewDialog())
                {
                    dialog.Document = _document;
                    dialog.ShowDialog(owner);
                }
                return;
            }
            using (Form preview = new Form())
            {
                preview.Text = "打印预览 - " + _title;
                preview.Size = new Size(900, 760);
                preview.StartPosition = FormStartPosition.CenterScreen;
                FlowLayoutPanel pages = new FlowLayoutPanel();
                pages.Dock = DockStyle.Fill;
                pages.AutoScroll = true;
                pages.FlowDirection = FlowDirection.TopDown;
                pages.WrapContents = false;
                pages.BackColor = Color.Gray;
                foreach (Image page in DrawPages())
                {
                    // Each page bitmap becomes one fixed-size picture in a scrolling top-down
                    // column.
                    pages.Controls.Add(new PictureBox { Image = page, Size = page.Size, BorderStyle = BorderStyle.FixedSingle });
                }
                Button close = new Button();
                close.Text = "关闭";
                close.Dock = DockStyle.Top;
                // The Cancel result together with CancelButton lets Esc or the button close the
                // preview.
                close.DialogResult = DialogResult.Cancel;
                preview.CancelButton = close;
                preview.Controls.Add(pages);
                preview.Controls.Add(close);
                preview.ShowDialog(owner);
            }
        }

        /// <summary>
        /// 各页画在 A4 大小(百分之一英寸)、页边距一英寸的图上
        /// </summary>
        private List<Image> DrawPages()
        {
            List<Image> images = new List<Image>();
            _nextRow = 0;
            bool more = true;
            while (more)
            {
                // At 100 pixels per inch, 827 by 1169 pixels is A4; the 100-unit margins leave a
                // drawing area of 627 by 969.
                Bitmap page = new Bitmap(827, 1169);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    // The loop stops once PrintPage reports no more rows, so even an empty table
                    // produces one page.
                    more = PrintPage(g, new Rectangle(100, 100, 627, 969));
                }
                images.Add(page);
            }
            return images;
        }

        /// <summary>
        /// 画一页:首页有标题与说明行,各页有列标题;返回是否还有下一页
        /// </summary>
        private bool PrintPage(Graphics g, Rectangle bounds)
        {
            float y = bounds.Top;
            // Each row gets six units of padding, and the cell text is drawn 3 units down from the
            // row's top.
            float lineHeight = _font.GetHeight(g) + 6;
            if (_nextRow == 0)
            {
                SizeF titleSize = g.MeasureString(_title, _titleFont);
                g.DrawString(_title, _titleFont, Brushes.Black, bounds.Left + (bounds.Width - titleSize.Width) / 2, y);
                y += titleSize.Height + 10;
                foreach (string line in HeaderLines)
                {
                    g.DrawString(line, _font, Brushes.Black, bounds.Left, y);
                    y += lineHeight;
                }
            }
            // Columns share the width equally: 627 units across 5 columns gives 125.4 each.
            // Math.Max keeps a table with no columns from dividing by zero.
            float colWidth = (float)bounds.Width / Math.Max(1, _table.Columns.Count);
            // The column captions repeat at the top of every page.
            DrawRow(g, bounds.Left, y, colWidth, lineHeight, i => _table.Columns[i].Caption);
            y += lineHeight;
            // A row is drawn only if it fits entirely above the bottom margin.
            while (_nextRow < _table.Rows.Count && y + lineHeight <= bounds.Bottom)
            {
                DataRow row = _table.Rows[_nextRow++];
                DrawRow(g, bounds.Left, y, colWidth, lineHeight, i => Convert.ToString(row[i]));
                y += lineHeight;
            }
            // The footer goes only on the page that finishes the table.
            if (_nextRow < _table.Rows.Count)
                return true;
            if (FooterLines != null)
            {
                y += 10;
                // The footer lines are joined with four spaces into a single line.
                g.DrawString(string.Join("    ", FooterLines.ToArray()), _font, Brushes.Black, bounds.Left, y);
            }
            return false;
        }

        private void DrawRow(Graphics g, float x, float y, float colWidth, float height, Func<int, string> text)
        {
            for (int i = 0; i < _table.Columns.Count; i++)
            {
                RectangleF cell = new RectangleF(x + i * colWidth, y, colWidth, height);
                g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                // The text is clipped to the cell, inset 2 units on the left and right and 3 units
                // from the top.
                g.DrawString(text(i), _font, Brushes.Black, new RectangleF(cell.X + 2, cell.Y + 3, cell.Width - 4, cell.Height - 3));
            }
        }
    }
}
