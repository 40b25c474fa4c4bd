using Sky.Catch.Factory;
using System.Windows.Forms;
using Sky.Catch.Model;
using Sky.Framework.Tools;
using Sky.Catch.Model.Container;

namespace Sky.Catch.Data
{
    /// <summary>
    /// 任务工厂
    /// </summary>
    public class QueryFactory
    {
    }
}
