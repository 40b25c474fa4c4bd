/*
 * AnalyseData subclass defining four column choices and a W, Y, All flag.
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
    public class ZZSJKS:AnalyseData
    {
        public enum ColumnNameType
        {
            B_01, //申报编号
            S_34, //申报种类
            T_07, //出口口岸
            R_40  //录入编号
        }


        /// <summary>
        /// All is the last member here, so default(FlagType) is W, unlike CKBGD.FlagType where All
        /// comes first.
        /// </summary>
        public enum FlagType
        {
            W,
            Y,
            All

        }
    }
}
