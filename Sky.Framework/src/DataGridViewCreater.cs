/*
 * Declares seven private string fields and a static constructor that makes the shared Startup call
 * once, before the class is first used.
 */
using System.Windows.Forms;


namespace Sky.Framework
{
    /// <summary>
    /// 数据表格创建类
    /// </summary>
    public class DataGridViewCreater
    {
        private string m_string1;
        private string m_string2;
        private string m_string3;
        private string m_string4;
        private string m_string5;
        private string m_string6;
        private string m_string7;
        static DataGridViewCreater()
        {
            ElberexCopyRight.Startup();
        }
    }
}
