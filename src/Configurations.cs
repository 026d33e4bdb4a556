/*
 * Holds the application's settings as one shared object. GetInstance creates it on first use,
 * fills it with the constructor's defaults and then overlays what LoadConfiguration reads from a
 * JSON file in the program folder. SaveConfiguration writes the current values back to that same
 * file. The static constructor registers a LibTiff tag extender, so a custom ASCII annotation tag
 * is declared on TIFFs handled afterwards; that extender then hands over to whichever extender was
 * registered before it. File names, zoom values and open/save dialog filter strings used elsewhere
 * are also kept here as constants.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

using BitMiracle.LibTiff.Classic;
using com.calnodex.AdvRtMonitor.model;
using com.calnodex.AdvRtMonitor.common;
using LitJson;
namespace com.calnodex.AdvRtMonitor {
	/// <summary>
	/// アプリケーション全体の設定
	/// </summary>
	public class Configurations {
		#region 内部定義
		internal const double RADIAN = 57.29577951;
		internal const string CaptureDeviceFilter = "";
		/// <summary>
		/// Custom tag that TagExtender declares to LibTiff as a variable-length ASCII field.
		/// </summary>
		internal const TiffTag TIFFTAG_ARM_ANNOTATION = (TiffTag)667;
		internal const int DEFAULT_ZOOM = 3;
		internal const int ZOOM_FIX_WIDTH = 9;
		internal const int ZOOM_FIX_HEIGHT = 10;
		internal const string OEM_CONFIG = "arm.dat";
		internal const double AUTOLEVEL_THRESHOLD = 0.99;
		internal const string APP_DEFAULT_REPORT = "arm_report.dat";
		internal const string APP_DEFAULT_DOCUMENT_PATH = "NORRORIX-ARM Images";
		internal const string APP_NAME = "NORRORIX-ARM";
		internal const string APP_CONFIG = "arm_conf.bin";
		internal const string APP_XML = "arm.xml";
		internal const string APP_DEFAULT_XML = "arm_default.xml";
		internal const string ARM_DOCUMENT_FILETYPE = "NORRORIX-ARM.arm";
		internal const string ARM_DOCUMENT_FILETYPENAME = "NORRORIX-ARM Document";
		internal const string ARM_DIALOG_FILTER = "NORRORIX-ARM Documents|*.arm";
		/// <summary>
		/// Filter strings are label|pattern pairs. Here the JPG, TIF, BMP, PNG and document entries
		/// sit at 1-based positions 1 to 5, the same numbers GetImageFormatIndex returns. The open
		/// variant below adds a sixth, combined entry, and 6 is what the static overload returns
		/// for unmatched extensions.
		/// </summary>
		internal const string ARM_DIALOG_FILTER_WITH_IMAGES = "JPG Image File|*.jpg|TIFF Image File|*.tif|BMP Image File|*.bmp|PNG Image File|*.png|NORRORIX-ARM Documents|*.arm";
		internal const string ARM_DIALOG_FILTER_WITH_IMAGES_OPEN = "JPG Image File|*.jpg|TIFF Image File|*.tif|BMP Image File|*.bmp|PNG Image File|*.png|NORRORIX-ARM Documents|*.arm|All Supported Files|*.jpg;*.tif;*.bmp;*.png;*.arm";
        internal const string ARM_DIALOG_FILTER_WITH_ONLY_IMAGES = "JPG Image File|*.jpg|TIFF Image File|*.tif|BMP Image File|*.bmp|PNG Image File|*.png";
        internal const string ARM_DIALOG_FILTER_WITH_ALLIMAGES = "All Supported Images(*.jpg,*.tif,*.bmp,*.png)|*.jpg;*.tif;*.bmp;*.png|NORRORIX-ARM Documents|*.arm";
		#endregion
		/// <summary>
		/// The single shared instance built by GetInstance; it stays null until GetInstance is
		/// first called.
		/// </summary>
		private static Configurations config = null;
		/// <summary>
		/// The extender that was registered before ours, as returned by Tiff.SetTagExtender;
		/// TagExtender calls it last so earlier registrations keep working.
		/// </summary>
		private static Tiff.TiffExtendProc TiffCustomExtender = null;

		#region プロパティ
		//-------------------------------------
		// システム動作
		public bool AutoMonitoring { get; set; }
		public bool ShowSplash { get; set; }
		public bool PauseOnMeasuring { get; set; }
		//-------------------------------------
		// 一般
		public bool ShowMainMenu { get; set; }
		public bool CenterCamera { get; set; }
		public bool ResetLayout { get; set; }
		public int DefaultScale { get; set; }

		/// <summary>
		/// True when the capture device name, upper-cased, contains one fixed marker or starts with
		/// another. A null or empty name gives false. It is read-only and recomputed from
		/// CaptureDeviceName on every read.
		/// </summary>
		public bool useTIS {
			get {
				if( string.IsNullOrEmpty( this.CaptureDeviceName ) ){
					return false;
				}
				if( this.CaptureDeviceName.ToUpper().IndexOf( "ACQUCAM" ) >= 0 || 
					this.CaptureDeviceName.ToUpper().StartsWith( "JNOFGU" ) ) {
					return true;
				} else {
					return false;
				}
			} 
		}
		
		public string CaptureDeviceName { get; set; }
		public string CaptureDeviceGuid { get; set; }
		public ASize CaptureScreenSize { get; set; }
		public String CaptureTvMode { get; set; }
		public RulerConstants RulerPosition { get; set; }
		public AColor RulerColor { get; set; }
		public int RulerOpacity { get; set; }

		public GuideLineConstants Guideline {get ; set; }
		public AColor GuidelineColor { get; set; }
		public AColor MObjectLineColor { get; set; }
		public AColor MObjectTextColor { get; set; }
		public String MObjectTextFont { get; set; }
		public Int32 MObjectTextSize { get; set; }

		public bool ShowStartusbar { get; set; }
		public bool ShowMeasureSheet { get; set; }
		public bool ShowThumbnails { get; set; }
		public bool ShowLastShot { get; set; }
		public bool ShowImageEffect { get; set; }
		public bool ShowInformation { get; set; }
		public bool ShowWorkspace { get; set; }
		public bool ShowToolbar1 { get; set; }
		public bool ShowToolbar2 { get; set; }
		public bool ShowToolbar3 { get; set; }
		public bool ShowToolbar4 { get; set; }
		public bool ShowToolbar5 { get; set; }

		public int RightPanelDistance { get; set; }
		//-------------------------------------
		// オートキャプチャー
		public string CaptureTargetFolder { get; set; }
		public string CaptureFileName { get; set; }
		public CaptureNamingTypes CaptureNamingType { get; set; }
		public CaptureImageTypes CaptureImageType { get; set; }
		public int CaptureInterval { get; set; }
		public int CaptureCounter { get; set; }
		public bool includeObjects { get; set; }

		public List<Preset> Presets { get; set; }
		public string DecimalPointFormat { get; set; }

		public List<ExternalTool> ExternalTools { get; set; }

		public int CurrentPresetIndex { get; set; }

		public bool HasDepthMonitor { get; set; }
		public double Depth { get; set; }
		public string SerialPort { get; set; }
		public int SerialBaud { get; set; }
		public string SerialParity { get; set; }
		public int SerialDataBits { get; set; }
		public string SerialStopBits { get; set; }
		public int SerialDeviceId { get; set; }
		public int SerialGraphMax { get; set; }
		public int SerialGraphMin { get; set; }
		public bool OnDepthMeasure { get; set; }
		public int DepthResetDuration { get; set; }

		public int InformationInterval { get; set; }

		#endregion

		/// <summary>
		/// Runs once before the type is first used, so the tag extender is in place before settings
		/// or images load; the previous extender it returns is kept for chaining.
		/// </summary>
		static Configurations() {
			TiffCustomExtender = Tiff.SetTagExtender( TagExtender );
		}
		/// <summary>
		/// Sets the values that stand when no settings file exists; on first run LoadConfiguration
		/// saves exactly these values as the new file.
		/// </summary>
		public Configurations() {
			AutoMonitoring = false;
			ShowSplash = false;
			PauseOnMeasuring = false;
			ShowMainMenu = true;
			CenterCamera = true;
			ResetLayout = false;
			this.RulerOpacity = 100;
			this.RulerColor = new AColor( Color.Blue );
			this.GuidelineColor = new AColor( Color.Blue );
			this.RulerPosition = RulerConstants.LeftTop;
			this.Guideline = GuideLineConstants.CrossLine;
			this.GuidelineColor = new AColor( Color.Blue );
			this.MObjectLineColor = new AColor( Color.Green );
			this.MObjectTextColor = new AColor( Color.Green );
			this.MObjectTextFont = "Tahoma";
			this.MObjectTextSize = 12;
			this.ShowToolbar1 = true;
			this.ShowToolbar2 = true;
			this.ShowToolbar3 = true;
			this.ShowToolbar4 = false;
			this.ShowToolbar5 = false;
			this.ShowStartusbar = true;
			this.ShowMeasureSheet = true;
			this.ShowThumbnails = true;
			this.ShowLastShot = true;
			this.ShowImageEffect = true;
			this.ShowInformation = true;
			this.ShowWorkspace = false;
			this.RightPanelDistance = 0;

			// Default capture folder: a subfolder named APP_DEFAULT_DOCUMENT_PATH on the current
			// user's desktop.
			this.CaptureTargetFolder = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.Desktop ), Configurations.APP_DEFAULT_DOCUMENT_PATH );
			this.CaptureFileName = "CAP";
			this.CaptureNamingType = CaptureNamingTypes.Number;
			this.CaptureImageType = CaptureImageTypes.BMP;
			this.CaptureInterval = 180;
			this.CaptureCounter = 3;
			this.includeObjects = true;

			// Starts with one preset in pixel units with both factors 1.0, and index 0 selects it.
			this.Presets = new List<Preset>( new Preset[] { new Preset( "PIXEL_MODE", "1", UnitConstants.Pixel, 1.0, 1.0 ) } );
			this.CurrentPresetIndex = 0;
			// Index 2 gives the format "0.00", that is two decimal places.
			this.DecimalPointFormat = Constants.DECIMAL_POINT[2];
			this.ExternalTools = null;
			this.HasDepthMonitor = false;
			this.SerialPort = "";
			// 38400 is an entry of BaudRates, at index 5 in its list.
			this.SerialBaud = 38400;
			this.SerialParity = "None";
			this.SerialDataBits = 8;
			this.SerialStopBits = "Two";
			this.SerialDeviceId = 1;
			this.SerialGraphMax = 5000;
			this.SerialGraphMin = -5000;
			this.OnDepthMeasure = false;
			this.DepthResetDuration = 500;

			this.InformationInterval = 10;
		}

		/// <summary>
		/// Lazily creates the shared instance: the first call builds defaults and loads the saved
		/// file over them. Later calls return the same object, so changes made through it are seen
		/// everywhere until SaveConfiguration persists them.
		/// </summary>
		public static Configurations GetInstance() {
			if( config == null ) {
				config = new Configurations();
				config.LoadConfiguration();
			}
			return config;
		}

		/// <summary>
		/// Maps the capture image type to its 1-based position in the image dialog filters: JPG 1,
		/// TIFF 2, BMP 3, PNG 4. Any other value falls back to 1.
		/// </summary>
		public int GetImageFormatIndex() {
			switch( this.CaptureImageType ) {
				case CaptureImageTypes.TIFF:
					return 2;
				case CaptureImageTypes.BMP:
					return 3;
				case CaptureImageTypes.PNG:
					return 4;
				case CaptureImageTypes.JPG:
					return 1;
			}
			return 1;
		}

		/// <summary>
		/// Decides by suffix after upper-casing, so "photo.jpeg" gives 1 and "SCAN.Tif" gives 2,
		/// while anything unmatched, such as "a.gif" or "a.arm", gives 6. A null ext throws at
		/// ToUpper.
		/// </summary>
		public static int GetImageFormatIndex( string ext ) {
			ext = ext.ToUpper();
			if( ext.EndsWith( "JPG" ) || ext.EndsWith( "JPEG" ) ) {
				return 1;
			} else if( ext.EndsWith( "TIF" ) || ext.EndsWith( "TIFF" ) ) {
				return 2;
			} else if( ext.EndsWith( "BMP" ) ) {
				return 3;
			} else if( ext.EndsWith( "PNG" ) ) {
				return 4;
			} else {
				return 6;
			}
		}

		#region シリアライズ
		/// <summary>
		/// Writes each public property as JSON text to APP_CONFIG in the program folder, replacing
		/// the file. Failures only go to debug output; the caller gets no exception or result.
		/// </summary>
		public void SaveConfiguration() {
			StreamWriter writer = null;
			try {
				writer = new StreamWriter( Path.Combine( Program.AppPath, Configurations.APP_CONFIG ) );
				JsonWriter jsonWriter = new JsonWriter( writer );
				// Output is indented; LoadConfiguration's reader also accepts comments, so the
				// file can be edited by hand.
				jsonWriter.PrettyPrint = true;
				JsonMapper.ToJson( this, jsonWriter );
				jsonWriter.TextWriter.Flush();
				jsonWriter.TextWriter.Close();
			} catch( Exception ex ) {
				System.Diagnostics.Debug.WriteLine( string.Format( "Configuration File Write Error:{0}\n{1}", ex.Message, ex.StackTrace ) );
			} finally {
				// Closes the stream even when serialization failed part way through.
				if( writer != null ) {
					writer.Close();
				}
			}
		}

		/// <summary>
		/// Reads the JSON settings file into a temporary object and copies its properties onto this
		/// one, so existing references to the shared instance stay valid.
		/// </summary>
		public void LoadConfiguration() {
			// With no file yet, the current values (the defaults on first run) are written first,
			// so the read below always has a file to parse.
			if( !File.Exists( Path.Combine( Program.AppPath, Configurations.APP_CONFIG ) ) ) {
				this.SaveConfiguration();
			}

			StreamReader reader = null;
			try {
				reader = new StreamReader( Path.Combine( Program.AppPath, Configurations.APP_CONFIG ) );
				JsonReader jsonReader = new JsonReader( reader );
				// Lenient parsing: comments and single-quoted strings are accepted, and keys with
				// no matching property are skipped instead of failing the load.
				jsonReader.AllowComments = jsonReader.AllowSingleQuotedStrings = jsonReader.SkipNonMembers = true;
				Configurations config = JsonMapper.ToObject<Configurations>( jsonReader );
				// A null result leaves every current value untouched.
				if( config == null ) {
					return;
				}

				// Settings are copied one by one, so a property left out of this list is never
				// taken from the file.
				this.AutoMonitoring = config.AutoMonitoring;
				this.ShowSplash = config.ShowSplash;
				this.PauseOnMeasuring = config.PauseOnMeasuring;
				this.ShowMainMenu = config.ShowMainMenu;
				this.CenterCamera = config.CenterCamera;
				this.ResetLayout = config.ResetLayout;
				this.DefaultScale = config.DefaultScale;
				this.CaptureDeviceName = config.CaptureDeviceName;
				this.CaptureDeviceGuid = config.CaptureDeviceGuid;
				this.CaptureScreenSize = config.CaptureScreenSize;
				this.CaptureTvMode = config.CaptureTvMode;

				this.RulerOpacity = config.RulerOpacity;
				this.RulerColor = config.RulerColor;
				this.GuidelineColor = config.GuidelineColor;
				this.RulerPosition = config.RulerPosition;
				this.Guideline = config.Guideline;
				this.MObjectLineColor = config.MObjectLineColor;
				this.MObjectTextColor = config.MObjectTextColor;
				this.MObjectTextFont = config.MObjectTextFont;
				this.MObjectTextSize = config.MObjectTextSize;

				this.ShowToolbar1 = config.ShowToolbar1;
				this.ShowToolbar2 = config.ShowToolbar2;
				this.ShowToolbar3 = config.ShowToolbar3;
				this.ShowToolbar4 = config.ShowToolbar4;
				this.ShowToolbar5 = config.ShowToolbar5;
				this.RightPanelDistance = config.RightPanelDistance;
				this.ShowStartusbar = config.ShowStartusbar;
				this.ShowMeasureSheet = config.ShowMeasureSheet;
				this.ShowThumbnails = config.ShowThumbnails;
				this.ShowLastShot = config.ShowLastShot;
				this.ShowImageEffect = config.ShowImageEffect;
				this.ShowInformation = config.ShowInformation;
				this.ShowWorkspace = config.ShowWorkspace;


				this.CaptureTargetFolder = config.CaptureTargetFolder;
				this.CaptureFileName = config.CaptureFileName;
				this.CaptureNamingType = config.CaptureNamingType;
				this.CaptureImageType = config.CaptureImageType;
				this.CaptureInterval = config.CaptureInterval;
				this.CaptureCounter = config.CaptureCounter;
				this.includeObjects = config.includeObjects;
				// The whole list is replaced by the loaded one, so the default pixel preset
				// remains only if the file holds it.
				this.Presets = config.Presets;
				this.CurrentPresetIndex = config.CurrentPresetIndex;
				this.DecimalPointFormat = config.DecimalPointFormat;
				this.ExternalTools = config.ExternalTools;
				this.HasDepthMonitor = config.HasDepthMonitor;
				this.SerialPort = config.SerialPort;
				this.SerialBaud = config.SerialBaud;
				this.SerialParity = config.SerialParity;
				this.SerialDataBits = config.SerialDataBits;
				this.SerialStopBits = config.SerialStopBits;
				this.SerialDeviceId = config.SerialDeviceId;
				this.SerialGraphMax = config.SerialGraphMax;
				this.SerialGraphMin = config.SerialGraphMin;
				this.OnDepthMeasure = config.OnDepthMeasure;
				this.DepthResetDuration = config.DepthResetDuration;
				this.InformationInterval = config.InformationInterval;
				return;
			} catch( Exception ex ) {
				// Parse and I/O errors are logged to debug output and the method returns, keeping
				// the values this object had before the call.
				System.Diagnostics.Debug.WriteLine( string.Format( "Configuration File Load Error:{0}\n{1}", ex.Message, ex.StackTrace ) );
				return;
			} finally {
				if( reader != null ) {
					reader.Close();
				}
			}
		}
		#endregion

		#region Tiff Tag拡張
		/// <summary>
		/// Called by LibTiff for TIFFs it handles. Declares the custom tag as an ASCII field with
		/// variable read and write counts (-1) and the custom field bit, marks it changeable with
		/// no count passed, and gives it a readable name.
		/// </summary>
		private static void TagExtender( Tiff tiff ) {
			TiffFieldInfo[] ARMField = new TiffFieldInfo[] { 
				new TiffFieldInfo( TIFFTAG_ARM_ANNOTATION,-1,-1,TiffType.ASCII,FieldBit.Custom,true,false, "AdvRealtimeMonitor-Annotation" ),
			};

			// Merges the definition into this Tiff so the tag can be read and written like a
			// built-in one.
			tiff.MergeFieldInfo( ARMField, ARMField.Length );
			// Hands over to the previously registered extender, if any, so its tags are merged
			// too.
			if( TiffCustomExtender != null ) {
				TiffCustomExtender( tiff );
			}
		}
		#endregion
	}
}
