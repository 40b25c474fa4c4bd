/*
 * Mutable column description implementing IDataColumn. Each property reads and writes its own
 * backing field, covering name, caption, data type, length, precision, scale, key, identity,
 * uniqueness, nullability, default and a state value. No member here validates these values or
 * raises ValidateFail.
 */
#pragma warning disable 1591
namespace Sky.Framework.Helper
{
	/// <summary>
	/// 数据列定义
	/// </summary>
	public class MyDataColumn : IDataColumn
	{
		ValidateFailEventHandler _validateFailHandler;
		string _columnName;
		string _caption;
		string _default;
		bool _primaryKey;
		bool _identity;
		bool _unique;
		bool _notNull;
		int _length;
		int _precision;
		int _scale;
		DbDataType _dataType;
		/// <summary>
		/// No member here changes the state, so State stays at default(ColumnStateType) until a
		/// caller sets it.
		/// </summary>
		ColumnStateType _state;

		/// <summary>
		/// 验证失败时发生
		/// </summary>
		public event ValidateFailEventHandler ValidateFail;

		public string ColumnName
		{
			get { return _columnName; }
			set { _columnName = value; }
		}
		public string Caption
		{
			get { return _caption; }
			set { _caption = value; }
		}
		public bool PrimaryKey
		{
			get { return _primaryKey; }
			set { _primaryKey = value; }
		}
		public DbDataType DataType
		{
			get { return _dataType; }
			set { _dataType = value; }
		}
		public bool Identity
		{
			get { return _identity; }
			set { _identity = value; }
		}
		public string Default
		{
			get { return _default; }
			set { _default = value; }
		}
		public bool Unique
		{
			get { return _unique; }
			set { _unique = value; }
		}
		public bool NotNull
		{
			get { return _notNull; }
			set { _notNull = value; }
		}
		public int Length
		{
			get { return _length; }
			set { _length = value; }
		}
		public int Precision
		{
			get { return _precision; }
			set { _precision = value; }
		}
		public int Scale
		{
			get { return _scale; }
			set { _scale = value; }
		}
		public ColumnStateType State
		{
			get { return _state; }
			set { _state = value; }
		}

		static MyDataColumn()
		{
			ElberexCopyRight.Startup();
		}
	}
}
