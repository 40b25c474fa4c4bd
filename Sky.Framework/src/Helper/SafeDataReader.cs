/*
 * Wraps another data reader so that typed reads of NULL columns return a default value instead of
 * throwing. Each typed getter checks IsDBNull on the wrapped reader first and returns zero, empty
 * or a minimum value for NULL. The remaining members pass straight through to the wrapped reader.
 * The schema is captured once at construction, and Dispose releases the wrapped reader only once.
 */
using System;
using System.Data;
#pragma warning disable 1591
namespace Sky.Framework.Helper
{
	/// <summary>
	/// 安全数据读取器
	/// </summary>
	public partial class SafeDataReader : IDataReader, IDisposable, IDataRecord
	{
		/// <summary>
		/// Wraps another reader; the members below read from it, so it must be set before they are
		/// used.
		/// </summary>
		IDataReader _dataReader;
		DataTable _meta;
		/// <summary>
		/// Assigned only in the constructor, so it describes the first result set and does not
		/// change after NextResult.
		/// </summary>
		DataTable _schema;
		/// <summary>
		/// Guards Dispose so that repeated calls dispose the wrapped reader only once.
		/// </summary>
		bool _disposed;

		protected DataTable Meta
		{
			get { return _meta; }
		}
		public DataTable Schema
		{
			get { return _schema; }
		}
		protected IDataReader DataReader
		{
			get { return _dataReader; }
		}
		public int Depth
		{
			get { return _dataReader.Depth; }
		}
		public int FieldCount
		{
			get { return _dataReader.FieldCount; }
		}
		public bool IsClosed
		{
			get { return _dataReader.IsClosed; }
		}
		public object this[string name]
		{
			get { return _dataReader[name]; }
		}
		public virtual object this[int i]
		{
			get { return _dataReader[i]; }
		}
		public int RecordsAffected
		{
			get { return _dataReader.RecordsAffected; }
		}

		/// <summary>
		/// 包装一个数据读取器；关闭本读取器时一并关闭被包装的读取器
		/// </summary>
		public SafeDataReader(IDataReader dataReader)
		{
			_dataReader = dataReader;
			// Calling GetSchemaTable here means the argument must not be null, or construction
			// fails.
			_schema = dataReader.GetSchemaTable();
		}

		#region 读取（空值返回默认值）

		public string GetString(string name)
		{
			// The name is resolved through GetOrdinal, so an unknown column throws before the NULL
			// check runs.
			return GetString(GetOrdinal(name));
		}
		public virtual string GetString(int i)
		{
			// With a NULL column, callers get string.Empty. The same pattern gives 0 for an int
			// and DateTime.MinValue for a date, so a stored zero or empty value cannot be told
			// apart from NULL.
			return _dataReader.IsDBNull(i) ? string.Empty : _dataReader.GetString(i);
		}
		public virtual object GetValue(int i)
		{
			// Returns null for NULL, while the indexers and GetValues return whatever the wrapped
			// reader gives.
			return _dataReader.IsDBNull(i) ? null : _dataReader.GetValue(i);
		}
		public virtual int GetInt32(int i)
		{
			return _dataReader.IsDBNull(i) ? 0 : _dataReader.GetInt32(i);
		}
		public virtual short GetInt16(int i)
		{
			return _dataReader.IsDBNull(i) ? (short)0 : _dataReader.GetInt16(i);
		}
		public virtual long GetInt64(int i)
		{
			return _dataReader.IsDBNull(i) ? 0 : _dataReader.GetInt64(i);
		}
		public virtual double GetDouble(int i)
		{
			return _dataReader.IsDBNull(i) ? 0 : _dataReader.GetDouble(i);
		}
		public virtual float GetFloat(int i)
		{
			return _dataReader.IsDBNull(i) ? 0 : _dataReader.GetFloat(i);
		}
		public virtual decimal GetDecimal(int i)
		{
			return _dataReader.IsDBNull(i) ? 0 : _dataReader.GetDecimal(i);
		}
		public virtual DateTime GetDateTime(int i)
		{
			return _dataReader.IsDBNull(i) ? DateTime.MinValue : _dataReader.GetDateTime(i);
		}
		public virtual bool GetBoolean(int i)
		{
			return _dataReader.IsDBNull(i) ? false : _dataReader.GetBoolean(i);
		}
		public virtual byte GetByte(int i)
		{
			return _dataReader.IsDBNull(i) ? (byte)0 : _dataReader.GetByte(i);
		}
		public virtual char GetChar(int i)
		{
			return _dataReader.IsDBNull(i) ? char.MinValue : _dataReader.GetChar(i);
		}
		public virtual Guid GetGuid(int i)
		{
			return _dataReader.IsDBNull(i) ? Guid.Empty : _dataReader.GetGuid(i);
		}
		public virtual long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
		{
			// For a NULL column, reports 0 bytes read and leaves the buffer untouched.
			return _dataReader.IsDBNull(i) ? 0 : _dataReader.GetBytes(i, fieldOffset, buffer, bufferoffset, length);
		}
		public virtual long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
		{
			return _dataReader.IsDBNull(i) ? 0 : _dataReader.GetChars(i, fieldoffset, buffer, bufferoffset, length);
		}

		#endregion

		#region 直接转交

		public IDataReader GetData(int i)
		{
			return _dataReader.GetData(i);
		}
		public string GetDataTypeName(int i)
		{
			return _dataReader.GetDataTypeName(i);
		}
		public Type GetFieldType(int i)
		{
			return _dataReader.GetFieldType(i);
		}
		public string GetName(int i)
		{
			return _dataReader.GetName(i);
		}
		public int GetOrdinal(string name)
		{
			return _dataReader.GetOrdinal(name);
		}
		public int GetValues(object[] values)
		{
			// Fills the array directly from the wrapped reader, so NULL columns are not replaced
			// by defaults here.
			return _dataReader.GetValues(values);
		}
		public virtual bool IsDBNull(int i)
		{
			return _dataReader.IsDBNull(i);
		}
		public DataTable GetSchemaTable()
		{
			return _dataReader.GetSchemaTable();
		}
		public bool NextResult()
		{
			return _dataReader.NextResult();
		}
		public bool Read()
		{
			return _dataReader.Read();
		}
		public void Close()
		{
			// Does not set _disposed, so a later Dispose still disposes the wrapped reader.
			_dataReader.Close();
		}

		#endregion

		public void Dispose()
		{
			if (!_disposed)
			{
				_dataReader.Dispose();
				_disposed = true;
			}
		}

		static SafeDataReader()
		{
			ElberexCopyRight.Startup();
		}
	}
}
