/*
 * AnalyseData subclass that exposes a settable ISysPerm through Perm and defines B_1 and D_2 as
 * the column choices ZTBGD_QueryTask uses.
 */
using Newtonsoft.Json;
using Sky.Catch.Factory;
using Sky.Catch.Model;
using Sky.Catch.Model.Container;
using Sky.Framework;
using System.Windows.Forms;
using Sky.Catch.Extra;

namespace Sky.Catch.Data
{
    public class ZTBGD:AnalyseData
    {
        private ISysPerm _perm;

        //获取文件
        public ISysPerm Perm { get; set; }

        public enum ColumnNameType
        {
            B_1,
            D_2
        }
    }
}
