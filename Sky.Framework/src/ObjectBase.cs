/*
 * Base for entities loaded from a DataRow. The constructor keeps the row and sets Exist, and
 * Initial copies each cell into the property whose Column attribute names that column. The shared
 * audit columns id, adder, addtime, moder, modtime and delstatus are mapped here, so subclasses
 * map only their own. A subclass calls Initial from its constructor, after the base constructor
 * has stored the row.
 */
using System;
using Sky.Framework.Helper;
using System.Xml.Serialization;
using System.Data;
#pragma warning disable 1591
namespace Sky.Framework
{
	/// <summary>
	/// 实体基类
	/// </summary>
	[Serializable]
	public abstract class ObjectBase
	{
        /// <summary>
        /// 表中是否有数据行
        /// </summary>
        public bool Exist { get; }

		/// <summary>
		/// Excluded from binary and XML serialization. A deserialized entity therefore has no row,
		/// and Initial does nothing on it.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected DataRow _value;
		string _id;
		/// <summary>
		/// 获取或设置编号
		/// </summary>
		[Column("id",DbDataType.String,40,true)]
		public string ID 
		{
			get;set;
		}
		
		string _adder;
		/// <summary>
		/// 获取或设置添加人ID
		/// </summary>
		[Column("adder",DbDataType.String,10)]
		public string Adder 
		{
			get;set;
		}
		
		string _addtime;
		/// <summary>
		/// 获取或设置添加时间
		/// </summary>
		[Column("addtime",DbDataType.DateTime ,20)]
		public string Addtime 
		{
			get;set;
		}
		
		string _moder;
		/// <summary>
		/// 获取或设置修改人ID
		/// </summary>
		[Column("moder", DbDataType.String, 10)]
		public string Moder 
		{
			get;set;
		}
		
		string _modtime;
		/// <summary>
		/// 获取或设置修改时间
		/// </summary>
		[Column("modtime", DbDataType.DateTime, 10)]
		public string Modtime 
		{
			get;set;
		}
		
		int _delstatus;
		/// <summary>
		/// 获取或设置记录状态
		/// </summary>
		[Column("delstatus", DbDataType.Int, 8)]
		public int Delstatus 
		{
			get;set;
		}
		
		
		static ObjectBase()
		{
			ElberexCopyRight.Startup();
			
		}

		/// <summary>
		/// 用数据行创建实体；data 为 null 时 Exist 为 false
		/// </summary>
		protected ObjectBase(DataRow data = null)
		{
			_value = data;
			// Exist only records whether a row was passed, not what the row contains.
			Exist = data != null;
		}

		/// <summary>
		/// 初始化类属性：把数据行中的列值赋给带 Column 特性的属性
		/// </summary>
		protected virtual void Initial()
		{
			// Without a row every property keeps its current value.
			if (_value == null) return;
			// GetType returns the runtime type, so the public properties found include both the
			// subclass's and the inherited audit properties.
			foreach (System.Reflection.PropertyInfo property in GetType().GetProperties())
			{
				ColumnAttribute column = (ColumnAttribute)Attribute.GetCustomAttribute(property, typeof(ColumnAttribute));
				// Skips properties without the attribute, read-only ones, columns missing from the
				// row's table, and DBNull cells, all of which keep their current value. For
				// example, a null modtime cell leaves Modtime unchanged.
				if (column == null || !property.CanWrite || !_value.Table.Columns.Contains(column.ColumnName) || _value[column.ColumnName] == DBNull.Value)
				{
					continue;
				}
				// Convert.ChangeType turns the cell into the property type; for example, a
				// DateTime addtime cell becomes its string form for the string Addtime. If a value
				// cannot be converted it throws, and the remaining properties are not filled.
				property.SetValue(this, Convert.ChangeType(_value[column.ColumnName], property.PropertyType), null);
			}
		}

		
	}
}
