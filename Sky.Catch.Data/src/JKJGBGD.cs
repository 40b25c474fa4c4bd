/*
 * AnalyseData subclass that adds nothing beyond the members it inherits from AnalyseData.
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
    public class JKJGBGD : AnalyseData
    {
    }
}
