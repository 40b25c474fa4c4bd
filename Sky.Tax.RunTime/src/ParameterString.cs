/*
 * Keeps named parameter values as strings; keys match case-sensitively.
 */
using System.Collections.Generic;

namespace Sky.Tax.RunTime
{
    /// <summary>
    /// 参数存储:按名称存放的参数值
    /// </summary>
    public class ParameterString
    {
        private readonly Dictionary<string, string> _items = new Dictionary<string, string>();

        /// <summary>
        /// 参数值;没有此参数时为 null
        /// </summary>
        public string this[string key]
        {
            get
            {
                string value;
                // A missing key gives null rather than throwing; a null key throws.
                return _items.TryGetValue(key, out value) ? value : null;
            }
        }

        /// <summary>
        /// 加入参数,已有时改为新值
        /// </summary>
        public void AppendOrUpdate(string key, object value)
        {
            // Null is stored as an empty string, so null from the indexer always means the key is
            // absent.
            _items[key] = value == null ? string.Empty : value.ToString();
        }
    }
}
