/*
 * AnalyseData_N subclass with empty bodies for the public info, detail page and company info
 * steps. It keeps its own jsonSerializers field apart from the inherited jsonSerializer, and an
 * int _unitCode apart from the inherited string UnitCode. It also repeats CKJGBGD's BGD and DATE
 * column choices.
 */
using Newtonsoft.Json;
using Sky.Catch.Factory;
using Sky.Catch.Model;
using Sky.Catch.Model.Container;
using Sky.Framework;
using System.Windows.Forms;
using Sky.Catch.Extra;
using Sky.Tax.Extend.RunTime;

namespace Sky.Catch.Data
{
    public class SHBGDFec : AnalyseData_N
    {
        /// <summary>
        /// JSON 序列号器
        /// </summary>
        private JsonSerializer jsonSerializers;

        private int _unitCode;


        public enum ColumnNameType
        {
            BGD,
            DATE
        }
        //重写方法

        //获取公共信息
        protected override void GetPubInfo(string sysid)
        {
        }

        //获取业务信息
        protected override void GetDetailPage()
        {
        }

        //获取公司信息
        protected override void GetCompanyInfo()
        {
        }
    }
}
