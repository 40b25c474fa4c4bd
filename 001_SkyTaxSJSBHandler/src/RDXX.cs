using System.Windows.Forms;
using Sky.Tax.Factory;
using Sky.Framework.InterLog;

namespace Sky.Tax.SJSBHandler
{
    /// <summary>
    /// Holds a static SqlHelper shared by every instance, so all instances use the same helper.
    /// </summary>
    internal class RDXX
    {
        #region Variable Definition
        private static SqlHelper sqlHelper;

        private string strMyFilePath;//生成XML文件目标目录
        public string NSRSBH { get; }
        #endregion
    }
}
