/*
 * AnalyseData subclass defining BGD and DATE column choices; its private int _unitCode is separate
 * from the inherited string UnitCode.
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
	public class CKJGBGD : AnalyseData
	{
        public enum ColumnNameType
        {
            BGD,
            DATE
        }
        private int _unitCode;
    }
}
