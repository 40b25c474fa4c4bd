/*
 * Holds three shared read-only string values; the private constructor prevents outside
 * instantiation.
 */
namespace Sky.Tax.Doubt {
    public class NUitTest {
        private NUitTest() { }

		public static readonly string jet1 = "YOUR_KEY_1";
		public static readonly string jet2 = "YOUR_KEY_2";
		public static readonly string jet3 = "CONTOSO.LTD";
	}
}
