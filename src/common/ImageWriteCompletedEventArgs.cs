/*
 * Reports the outcome of an image write to handlers through public fields: result, write mode, the
 * image, the file name and a message.
 */
using System;
using System.Drawing;

namespace com.calnodex.AdvRtMonitor.common {
	public class ImageWriteCompletedEventArgs {
		public ImageWriterResult Result;
		public ImageWriterConstants WriteMode;
		public System.Drawing.Image Image;
		/// <summary>
		/// Filename and Message start as empty strings instead of null; Result and WriteMode hold
		/// their enums' zero value until assigned.
		/// </summary>
		public String Filename = String.Empty;
		public String Message = String.Empty;

		public ImageWriteCompletedEventArgs() {

		}
	}
}
