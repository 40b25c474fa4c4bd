/*
 * Query settings for CKJGBGD: a column choice defaulting to BGD, a logic type (equal or similar)
 * defaulting to EQ, and a keyword defaulting to empty. The setters store values unchecked.
 */
namespace Sky.Catch.Data
{
	public class CKJGBGD_QueryTask: QueryTaskBase
	{
		#region 变量
		
		private CKJGBGD.ColumnNameType _colName=CKJGBGD.ColumnNameType.BGD;
		private LogicType _logicType=LogicType.EQ;
		private string _KeyValue = string.Empty;


		#endregion
		/// <summary>
		/// 设置或返回出口报关单列选择项
		/// </summary>
		public CKJGBGD.ColumnNameType ColumnName
		{
			get {return _colName;}
			set { _colName = value;}
		}

		/// <summary>
		/// 设置或返回查询时的条件选项,等于或者类似
		/// </summary>
		public LogicType LogicType
		{
			get { return _logicType;}
			set { _logicType = value; }
		}

		/// <summary>
		/// 设置或返回查询的关键字
		/// </summary>
		public string KeyValue
		{
			get { return _KeyValue; }
			set { _KeyValue = value; }
		}


	}
}
