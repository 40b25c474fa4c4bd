/*
 * Base for entity lists built from a DataTable. The DataTable constructor stores the table and
 * then calls the abstract InitialItems, which a subclass uses to fill the list. Sorting and key
 * lookup go through the subclass's Compare and Predicate. Find puts the key in _tempkey before
 * calling List.Find, and Predicate reads it from there, so concurrent Find calls on one instance
 * share that field.
 */
using System;
using System.Collections.Generic;
using System.Data;
#pragma warning disable 1591
namespace Sky.Framework
{
	/// <summary>
	/// 实体集合基类
	/// </summary>
	[Serializable]
	public abstract class CollectionBase<T> : List<T>
	{
		protected string _tempkey = "";
		protected DataTable _valueCollection = null;

		protected CollectionBase()
		{
		}

		protected CollectionBase(DataTable collection)
		{
			// The table is stored before InitialItems runs so the subclass can read
			// ValueCollection while filling. This virtual call runs before any subclass
			// constructor body.
			_valueCollection = collection;
			InitialItems();
		}

		protected abstract int Compare(T x, T y);
		protected abstract bool Predicate(T obj);
		protected abstract void InitialItems();

		/// <summary>
		/// 获取或设置数据源表
		/// </summary>
		public DataTable ValueCollection
		{
			get
			{
				return _valueCollection;
			}
			protected set
			{
				_valueCollection = value;
			}
		}

		/// <summary>
		/// 按关键字获取集合项
		/// </summary>
		public T this[string key]
		{
			get
			{
				return Find(key);
			}
		}

		/// <summary>
		/// Hides List.Sort() with the subclass's Compare. A call made through a List&lt;T&gt;
		/// reference still uses the default comparer.
		/// </summary>
		public new void Sort()
		{
			base.Sort(new System.Comparison<T>(Compare));
		}

		public T Find(string key)
		{
			_tempkey = key;
			// Returns default(T) when no item matches, and Contains treats that as not found.
			return base.Find(new System.Predicate<T>(Predicate));
		}

		public bool Contains(string key)
		{
			return Find(key) != null;
		}

		static CollectionBase()
		{
			ElberexCopyRight.Startup();
		}
	}
}
