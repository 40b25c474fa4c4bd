/*
 * Runs two windows in turn: first the program update window, then, only if IsNeedUpdate is still
 * false afterwards, the database upgrade window built from the remaining arguments, which reads
 * its upgrade files from the program folder.
 */
using System;
using System.Windows.Forms;
using Sky.UpdateService.DataBase;
using Sky.UpdateService.Exe;

namespace Sky.UpdateService
{
    static class Program
    {
        /// <summary>
        /// 参数（由客户端 frmSplash 传入）：0 升级服务网址，1 客户端进程号，2 VersionAreaNO，3 VERSION_FLAG（产品号），
        /// 4 程序版本号，5 数据库类型，6 目标数据库版本，7 业务数据库，8 数据库密码，9 升级文件名，10 "0"，11 "1"。
        /// 先做程序升级；有新版时结束客户端、启动升级程序，数据库留待新版升级；否则升级业务数据库。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Missing arguments or a non-numeric process id throw before any window appears.
            Application.Run(new FrmProgress(new ExeHandler(args[0], int.Parse(args[1]), args[4])));
            if (ExeHandler.IsNeedUpdate)
            {
                return;
            }
            Application.Run(new FrmProgress(new DBHandler(args[5], args[6], args[7], args[8], Application.StartupPath, args[9], int.Parse(args[3]))));
        }
    }
}
