using Sky.Framework.UI;
using Sky.Tax.ExportHandler;
using Sky.Tax.ExtFactory;

namespace Sky.Tax.Extend.Client {
	/// <summary>
	/// Has no members. As an internal class, it is usable only within this assembly.
	/// </summary>
	internal class ExportDataSchema {
	}
}
