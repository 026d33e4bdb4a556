/*
 * Turns a media subtype GUID into a display name, naming two GUIDs itself and passing each other
 * one to DirectShowLib.
 */
using System;

namespace com.calnodex.AdvRtMonitor.common {
    public class CustomMediaType {
		public static string GetMediaTypeName( Guid mediaGuid ) {
			string ret = string.Empty;

			// Guid.ToString() yields the lowercase hyphenated form, so these literals must stay in
			// that form to match.
			if( mediaGuid.ToString().Equals( "f6e72551-eec1-4018-8afb-8bbd05350601" ) ) {
				ret = "GRBG32";
			} else if( mediaGuid.ToString().Equals( "53723bde-1892-4ea8-9fa9-0f9b40a541da" ) ) {
				ret = "GRBG64";
			} else {
				ret = DirectShowLib.DsToString.MediaSubTypeToString( mediaGuid );
			}
			return ret;
		}
    }
}
