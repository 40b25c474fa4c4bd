using System.Data;

namespace Sky.Tax.ExcelPrint
{
    /// <summary>
    /// 报表工作簿中一个工作表的内容:表名、标题、列(列名与标题)及数据
    /// </summary>
    public class ExcelTemplateInfo
    {
        /// <summary>
        /// 工作表名;模板中有同名的工作表时在其内容之后填写,否则新建
        /// </summary>
        public string SheetName { get; set; }

        /// <summary>
        /// 写在数据之前的标题行
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 要写出的列名,按次序
        /// </summary>
        public string[] Columns { get; set; }

        /// <summary>
        /// 各列的标题(写在表头),与 Columns 一一对应
        /// </summary>
        public string[] Captions { get; set; }

        /// <summary>
        /// 数据
        /// </summary>
        public DataTable Data { get; set; }
    }
}
