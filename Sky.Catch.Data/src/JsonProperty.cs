/*
 * One JSON value stored as a tagged union: _type says which of the string, object, item list, flag
 * or number fields holds the value. GetValue picks that field.
 */
using System;
using System.Collections.Generic;

namespace Sky.Catch.Data
{
    public class JsonProperty
    {
        private JsonPropertyType _type;
        private string _value;
        private JsonObject _object;
        private List<JsonProperty> _items;
        private bool _flag;
        private double _number;

        public JsonProperty this[int index]
        {
            // Throws if this value has no item list, or if index is outside 0 to Count - 1.
            get { return _items[index]; }
        }


        public JsonProperty this[string PropertyName]
        {
            get { return _object != null ? _object[PropertyName] : null; }
            // The assignment is dropped without error when this value holds no object.
            set
            {
                if (_object != null)
                {
                    _object[PropertyName] = value;
                }
            }
        }


        public JsonObject Object => _object;

        public string Value => _value;

        public List<JsonProperty> Items => _items;

        public double Number => _number;

        public object GetValue()
        {
            // Types are tested in order; any type other than Object, Array, String or Bool returns
            // the number, boxed.
            return _type == JsonPropertyType.Object ? (object)_object : (_type == JsonPropertyType.Array ? (object)_items : (_type == JsonPropertyType.String ? (object)_value : (_type == JsonPropertyType.Bool ? (object)_flag : _number)));
        }

        /// <summary>
        /// Uses an as-cast, so a type mismatch gives null rather than an exception. A Bool or
        /// number value comes back only when T is a reference type the boxed value fits, such as
        /// object.
        /// </summary>
        public virtual T GetValue<T>() where T : class
        {
            return GetValue() as T;
        }

        public virtual int Count => _items?.Count ?? 0;

        public JsonPropertyType Type => _type;
    }
}
