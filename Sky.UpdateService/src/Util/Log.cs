/*
 * Appends timestamped text to log files beside the program: WriteLog puts each message part on its
 * own line in Error.txt and lets I/O errors propagate, while WriteToLog adds one entry to log.txt.
 */
using System;
using System.IO;
using System.Text;

namespace Sky.UpdateService.Util
{
    public class Log
    {
        public static void WriteLog(params string[] msgList)
        {
            string msg = "UpdateService.exe " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine;
            string fileName = Path.Combine(System.Windows.Forms.Application.StartupPath, "Error.txt");
            foreach (string msgPart in msgList)
            {
                msg += msgPart + Environment.NewLine;
            }
            File.AppendAllText(fileName, msg + Environment.NewLine, Encoding.UTF8);
        }

        public static void WriteToLog(string message)
        {
            try
            {
                // Any failure is dropped, so callers can log from inside their own catch blocks.
                File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "log.txt", string.Format("{0}>>\r\n {1}\r\n", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), message));
            }
            catch
            {

            }
        }
    }
}
