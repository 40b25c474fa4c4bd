namespace Sky.Framework
{
	public partial class SysPermCollection
	{
		/// <summary>
		/// 按分组序号、再按排序号排列
		/// </summary>
		protected override int Compare(SysPerm x, SysPerm y)
		{
			int result = x.GroupIndex.CompareTo(y.GroupIndex);
			return result != 0 ? result : string.CompareOrdinal(x.SortCode, y.SortCode);
		}

		/// <summary>
		/// 按权限ID查找
		/// </summary>
		protected override bool Predicate(SysPerm obj)
		{
			return obj.PermID == _tempkey;
		}
	}
}
