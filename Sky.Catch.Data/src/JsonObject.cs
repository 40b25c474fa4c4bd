/*
 * Node of a small JSON tree that maps property names to JsonProperty values; the dictionary is
 * created only on the first assignment.
 */
using System.Collections.Generic;

namespace Sky.Catch.Data
{
    public class JsonObject
    {
        private Dictionary<string, JsonProperty> _properties;
        public JsonProperty this[string PropertyName]
        {
            get
            {
                JsonProperty property;
                // Returns null for an unknown name and also before any assignment. Before the
                // first assignment a null name also returns null, but once the dictionary exists a
                // null name throws.
                return _properties != null && _properties.TryGetValue(PropertyName, out property) ? property : null;
            }
            set
            {
                if (_properties == null)
                {
                    _properties = new Dictionary<string, JsonProperty>();
                }
                _properties[PropertyName] = value;
            }
        }


        public virtual T Properties<T>(string PropertyName) where T : class
        {
            var p = this[PropertyName];
            return p != null ? p.GetValue<T>() : null;
        }
    }
}
