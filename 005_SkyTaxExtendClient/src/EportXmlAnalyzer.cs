using Sky.Framework.Helper;
using Sky.Catch.Model;
using Sky.Tax.Model;
using Sky.Tax.Factory;
using Sky.Tax.Runtime;
using Sky.Framework;

namespace Sky.Tax.Extend.Client
{
    internal class EportXmlAnalyzer
    {
        private string _taxer;

        /// <summary>
        /// Runs once, before the first instance is created.
        /// </summary>
        static EportXmlAnalyzer()
        {
            ElberexCopyRight.Startup();
        }
    }
}
