using System.Collections.Generic;
using Sky.Catch.Model;
using Sky.Framework;

namespace Sky.Tax.Extend.Client
{
    internal static partial class EportDecMapper
    {
        /// <summary>
        /// Lookup of category values, keyed first by collection name and then by item key.
        /// </summary>
        private static IDictionary<string, IDictionary<string, CategoryValue>> CategoryValueCollections;

        static EportDecMapper()
        {
            // Startup must run before the mapping setup that follows, because static constructor
            // statements run in order.
            ElberexCopyRight.Startup();
            old_acctor_mc();
        }
    }
}
