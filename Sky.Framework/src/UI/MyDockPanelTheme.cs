using System.Reflection;
using WeifenLuo.WinFormsUI.Docking;

namespace Sky.Framework.UI
{
    /// <summary>
    /// 内嵌容器的主题:DockPanelSuite 的默认主题是内部类,不能直接交给容器,
    /// 这里创建它并把它的各个工厂、皮肤、调色板、图像与绘制服务等抄到本主题
    /// </summary>
    internal sealed class MyDockPanelTheme : ThemeBase
    {
        public MyDockPanelTheme()
        {
            ThemeBase source = (ThemeBase)typeof(ThemeBase).Assembly
                .GetType("WeifenLuo.WinFormsUI.Docking.DefaultTheme")
                .GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, System.Type.EmptyTypes, null)
                .Invoke(null);
            CopySettable(typeof(DockPanelExtender), source.Extender, Extender);
            CopySettable(typeof(ThemeBase), source, this);
        }

        static void CopySettable(System.Type type, object from, object to)
        {
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (property.GetIndexParameters().Length == 0 && property.GetSetMethod(true) != null && property.GetGetMethod(true) != null)
                {
                    property.SetValue(to, property.GetValue(from, null), null);
                }
            }
        }
    }
}
