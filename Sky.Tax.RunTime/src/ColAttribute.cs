/*
 * Adds to the column remarks base a static constructor that runs a startup call once, before first
 * use of the type.
 */
using Sky.Framework;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.RunTime
{
	#region 列属性

	/// <summary>数据库的列的物理属性</summary>
	public class ColAttribute: ColsRemark
	{
		static ColAttribute()
		{
			ElberexCopyRight.Startup();
		}

	}
	#endregion
}
