/*
 * Kinds of menu entry a permission node can open, read through ISysPerm.MenuType.
 */
namespace Sky.Framework
{
    /// <summary>
    /// 菜单类型
    /// </summary>
    public enum MenuType
    {
        /// <summary>
        /// 程序自动判断 
        /// </summary>
        Normal = -1,
        /// <summary>
        /// Explicit values run 0 to 9, after Normal at -1.
        /// </summary>
        FORM = 0,
        MODEL_FORM = 1,
        EVENT = 2,
        BACKGROUND_WORK = 3,
        EXE_FILE = 4,
        CONFIG_NODE = 5,
        SEPARATOR = 6,
        STARTPAGE = 7,
        FORM_EXCLUSIVE = 8,
        MODEL_FORM_EXCLUSIVE = 9
    }
}
