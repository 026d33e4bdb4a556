/*
 * Carries a captured image and a flag to event handlers; the one-argument constructor sets the
 * flag to false.
 */
namespace com.calnodex.AdvRtMonitor.common {
	public class CaptureEventArgs {
		public System.Drawing.Image Bitmap { get; private set; }
		public bool Mode { get; private set; }

		public CaptureEventArgs( System.Drawing.Image bmp, bool mode ) {
			this.Bitmap = bmp;
			this.Mode = mode;
		}

		public CaptureEventArgs( System.Drawing.Image bmp ) {
			this.Bitmap = bmp;
			this.Mode = false;
		}
	}
}
