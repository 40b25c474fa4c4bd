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
		DataTable _schema;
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

		static SafeDataReader()
		{
			ElberexCopyRight.Startup();
		}
	}
}
