using System.ComponentModel;
using Sky.Framework;
using Sky.Factory.Abstract;
using Sky.Factory.Object;
using Sky.Factory.AgentHelper;

namespace Sky.Tax.RunTime
{
    #region 分类
    /// <summary>分类</summary>
    public class Category : ObjectBase
    {
        /// <summary>
        /// Runs Startup once before Category is first used. If it throws, every later use raises
        /// TypeInitializationException.
        /// </summary>
        static Category()
        {
            ElberexCopyRight.Startup();
        }

    }
    #endregion 
}
