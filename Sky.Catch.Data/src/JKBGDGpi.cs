/*
 * AnalyseData_N subclass whose overrides for public info, detail page and company info have empty
 * bodies. Calling any of them returns at once without fetching anything or changing state.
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
   public class JKBGDGpi:AnalyseData_N
    {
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
