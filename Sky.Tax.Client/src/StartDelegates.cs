using Sky.Framework;

namespace Sky.Tax.Client
{
    /// <summary>
    /// 首页读取新闻:url 为 null 时没有网络
    /// </summary>
    public delegate void LoadInternetNews(string url);

    /// <summary>
    /// 首页列出快捷任务
    /// </summary>
    public delegate void LoadTasks(SysPermCollection perms);
}
