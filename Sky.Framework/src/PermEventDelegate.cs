namespace Sky.Framework
{
	/// <summary>
	/// 权限绑定的方法:菜单类型为 EVENT 的权限被选中时执行
	/// </summary>
	public delegate void PermEventDelegate(ISysPerm perm);
}
