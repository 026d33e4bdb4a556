/*
 * Supplies the fixed list of serial baud rates offered for selection and finds the position of a
 * given rate in it.
 */
namespace com.calnodex.AdvRtMonitor.common {
	internal static class BaudRates {
		/// <summary>
		/// Wraps one rate so list controls show it through ToString with digit grouping, for
		/// example 115200 as "115,200" under a culture that groups with commas.
		/// </summary>
		internal class BaudRate {
			public int Value { get; private set; }

			public BaudRate( int baudrate ) {
				this.Value = baudrate;
			}
			public override string ToString() {
				return this.Value.ToString("#,##0");
			}
		}
		/// <summary>
		/// Ascending list from 1200 to 115200; positions from GetBaudRateIndex refer to this order.
		/// </summary>
		private static readonly BaudRate[] baudrates = new BaudRate[] { 
			new BaudRate( 1200 ), new BaudRate(  2400 ), new BaudRate(  4800 ), new BaudRate(  9600 ), new BaudRate( 19200 ), new BaudRate( 38400 ), new BaudRate( 57600 ), new BaudRate(115200 )
		};

		/// <summary>
		/// Returns the shared array itself, not a copy.
		/// </summary>
		public static BaudRate[] GetBaudRates() {
			return baudrates;
		}
		/// <summary>
		/// Linear search for an exact match: 38400 gives 5, and a rate not in the list, such as
		/// 14400, gives -1.
		/// </summary>
		public static int GetBaudRateIndex( int baud ) {
			for( int i=0; i<baudrates.Length; i++ ) {
				if( baud==baudrates[i].Value ) {
					return i;
				}
			}
			return -1;
		}
	}
}
