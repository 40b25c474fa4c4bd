using Sky.Framework;

namespace Sky.Tax.Extend.Client.SJZL
{
    internal class ExportJSFPDataTableSchema
    {
        /// <summary>
        /// Runs once, before the first use of the type.
        /// </summary>
        static ExportJSFPDataTableSchema()
        {
            ElberexCopyRight.Startup();
        }
    }
}
