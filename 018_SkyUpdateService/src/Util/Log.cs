using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace Sky.UpdateService.Util
{
    /// <summary>
    /// 日志记录
    /// </summary>
    public class Log
    {
        /// <summary>
        /// 日志记录
        /// </summary>
        /// <param name="msgList"></param>
        public static void WriteLog(params string[] msgList)
        {
            string strMSg = "UpdateService.exe " + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + Environment.NewLine;
            string strFile = Path.Combine(Application.StartupPath, "Error.txt");
            foreach (string msg in msgList)
            {
                strMSg += msg + Environment.NewLine;
            }
            File.AppendAllText(strFile, strMSg + Environment.NewLine, Encoding.UTF8);
        }
    }
}
