/*
 * Public class that declares no members and holds no state.
 */
using Sky.Catch.Factory;
using System.Windows.Forms;
using Sky.Catch.Model;
using Sky.Framework.Tools;
using Sky.Catch.Model.Container;

namespace Sky.Catch.Data
{
    public class QueryFactory_N
    {
    }
}
