/*
 * Serializable holders that describe a query: a table with its filter conditions and its sort
 * fields. The fields marked NonSerialized are skipped by the runtime formatters, so after a round
 * trip Alias, FieldAlias and each item's alias are null and must be set again from the names. The
 * lists start null and must be assigned before use. Index is stored as given, and nothing here
 * orders items by it.
 */
using System;
using System.Collections.Generic;

namespace Sky.Tax.Client.SJCX
{
    [Serializable]
    public class QueryTableItem
    {
        private string _name;

        [NonSerialized]
        private string _alias;

        /// <summary>
        /// Null until assigned; no empty list is created by default.
        /// </summary>
        private List<WhereItem> whereItemCollection;

        private List<SortItem> sortItemCollection;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Alias
        {
            get { return _alias; }
            set { _alias = value; }
        }

        public List<WhereItem> WhereItemCollection
        {
            get { return whereItemCollection; }
            set { whereItemCollection = value; }
        }

        public List<SortItem> SortItemCollection
        {
            get { return sortItemCollection; }
            set { sortItemCollection = value; }
        }
    }

    /// <summary>
    /// One filter condition. Operator, value and logic are kept as free text and are not checked
    /// here.
    /// </summary>
    [Serializable]
    public class WhereItem
    {
        private string fieldName;

        [NonSerialized]
        private string fieldAlias;

        private string filterOperator;

        private string filterValue;

        private string logic;

        private int index;

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }

        public string FieldAlias
        {
            get { return fieldAlias; }
            set { fieldAlias = value; }
        }

        public string FilterOperator
        {
            get { return filterOperator; }
            set { filterOperator = value; }
        }

        public string FilterValue
        {
            get { return filterValue; }
            set { filterValue = value; }
        }

        public string Logic
        {
            get { return logic; }
            set { logic = value; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }
    }

    /// <summary>
    /// One sort field, whose direction is kept as free text in Sort.
    /// </summary>
    [Serializable]
    public class SortItem
    {
        private string fieldName;

        [NonSerialized]
        private string fieldAlias;

        private string sort;

        private int index;

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }

        public string FieldAlias
        {
            get { return fieldAlias; }
            set { fieldAlias = value; }
        }

        public string Sort
        {
            get { return sort; }
            set { sort = value; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }
    }
}
