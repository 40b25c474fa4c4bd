/*
 * AnalyseData subclass whose only member is a private int _unitCode, separate from the inherited
 * string UnitCode.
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
    public class SHBGD : AnalyseData
    {
        private int _unitCode;
    }
}
