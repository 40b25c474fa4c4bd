/*
 * AnalyseData subclass that defines the column and verification-flag choices used by
 * CKBGD_QueryTask; ZTBGD_QueryTask reuses its FlagType as well.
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
    public class CKBGD : AnalyseData
    {
        public enum ColumnNameType
        {
            B_05,
            D_11
        }

        public enum FlagType
        {
            All,
            F,
            T
        }
    }
}
