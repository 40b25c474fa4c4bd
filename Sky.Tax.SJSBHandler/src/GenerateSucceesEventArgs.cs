/*
 * Event data for a successful generation. It carries the file name and table name given to the
 * constructor. Through BeforeGenerateEventArgs it also inherits the writable Cancel and ErrorMsg
 * properties, which start as false and null.
 */
namespace Sky.Tax.SJSBHandler
{
    /// <summary>
    /// 生成XML文件方法1的“生成成功后引发”事件的参数
    /// </summary>
    public class GenerateSucceesEventArgs : BeforeGenerateEventArgs
    {
        /// <summary>
        /// Both values are stored as given, with no null or format check.
        /// </summary>
        public GenerateSucceesEventArgs(string xmlFileName, string tableName)
        {
            this.xmlFileName = xmlFileName;
            this.strTableName = tableName;
        }

        #region Define Variables

        private string xmlFileName, strTableName;

        /// <summary>
        /// 获取生成成功的XML文件名
        /// </summary>
        public string XmlFileName { get { return xmlFileName; } }
        /// <summary>
        /// 生成成功后，所对应的XML文件表名
        /// </summary>
        public string TableName { get { return strTableName; } }
        #endregion
    }

    /// <summary>
    /// 一个XML文件生成成功后引发的事件
    /// </summary>
    public delegate void GenerateSucceesEventHandler(object sender, GenerateSucceesEventArgs e);
}
