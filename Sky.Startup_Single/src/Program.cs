using System;
using System.Threading;
using System.Windows.Forms;
using Sky.Framework.UI;
using Sky.Tax.Client;
using Sky.Tax.Client.SysConfigs;

namespace Sky.Startup_Single
{
    static class Program
    {
        /// <summary>
        /// 启动画面连库、校验并加载系统数据;通过后登录、选择当前所属期,进入主窗体。
        /// 参数:[业务库密码] 或 [系统库路径 业务库路径 业务库密码];没有参数时业务库密码为空
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // 启动画面关闭自己之后才抛出异常,异常经 ThreadException 交来;启动画面关闭后再提示
            Application.ThreadException += new ThreadExceptionEventHandler(KeepStartError);
            frmSplash splash = new frmSplash(args.Length == 0 ? new object[] { "" } : args);
            Application.Run(splash);
            Application.ThreadException -= new ThreadExceptionEventHandler(KeepStartError);
            Application.ThreadException += new ThreadExceptionEventHandler(ShowError);
            if (startError != null)
            {
                MyMessageBox.ShowInformation(startError.Message);
            }
            if (splash.NeedQuitApplication)
            {
                return;
            }
            if (new frmLogin().ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (new frmCurrentIssue().ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Application.Run(new frmMain());
        }

        static Exception startError;

        static void KeepStartError(object sender, ThreadExceptionEventArgs e)
        {
            startError = e.Exception;
        }

        static void ShowError(object sender, ThreadExceptionEventArgs e)
        {
            MyMessageBox.ShowInformation(e.Exception.Message);
        }
    }
}
