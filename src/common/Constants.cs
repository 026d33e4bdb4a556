/*
 * Number format strings indexed by the count of decimal places, from 0 to 5.
 */
namespace com.calnodex.AdvRtMonitor.common {
	public class Constants {
        public Constants() {
        }

		public static string[] DECIMAL_POINT = new string[] {
			"0","0.0","0.00","0.000","0.0000","0.00000"
		};
		/// <summary>
		/// "0.##" shows at most two decimals and drops trailing zeros: 1.5 gives "1.5", while
		/// DECIMAL_POINT[2] gives "1.50".
		/// </summary>
		public static string[] DECIMAL_POINT_WITHOUT_ZERO = new string[] {
			"0", "0.#", "0.##", "0.###", "0.####", "0.#####"
		};
	}
}
