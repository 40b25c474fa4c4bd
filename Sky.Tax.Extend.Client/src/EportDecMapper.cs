using System.Collections.Generic;
using Sky.Catch.Model;
using Sky.Tax.RunTime;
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
            InitializeStaticFields();
        }

        /// <summary>海关代码表所在的分类:计量单位(JLDW)与币制(BZ),读自系统库的类别值</summary>
        private static void InitializeStaticFields()
        {
            CategoryValueCollections = new Dictionary<string, IDictionary<string, CategoryValue>>();
            foreach (string id in new string[] { "JLDW", "BZ" })
            {
                Dictionary<string, CategoryValue> values = new Dictionary<string, CategoryValue>();
                foreach (CategoryValue value in new Category(id).Values)
                    values[value.ItemKey] = value;
                CategoryValueCollections[id] = values;
            }
        }

        /// <summary>代码在分类中的名称;没有时为代码本身</summary>
        internal static string GetName(string categoryId, string code)
        {
            CategoryValue value;
            if (code != null && CategoryValueCollections[categoryId].TryGetValue(code, out value))
                return value.DisplayName;
            return code;
        }
    }
}
