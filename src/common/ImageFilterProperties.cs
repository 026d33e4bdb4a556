/*
 * Holds the on/off state and parameter values of a set of image adjustment filters, plus a flag
 * for applying them to the live image. The default constructor allocates the level arrays and then
 * calls Reset for starting values. The copy constructor duplicates another instance so that the
 * two can be edited independently.
 */
using System.Drawing;
using AForge;

namespace com.calnodex.AdvRtMonitor.common {
	public class ImageFilterProperties {
		//-------------------------------------------
		// Properties
		//-------------------------------------------

		/// <summary>
		/// ライブ配信時にフィルターを適用する
		/// </summary>
		public bool UseFiltersInLive { get; set; }

		/// <summary>
		/// ネガポジ反転[テスト]
		/// </summary>
		public bool Negative { get; set; }

		/// <summary>
		/// グレースケール
		/// </summary>
		public bool Grayscale { get; set; }

		/// <summary>
		/// カラー変更
		/// </summary>
		public bool Colorize { get; set; }

		/// <summary>
		/// ガンマ補正
		/// </summary>
		public bool Gamma { get; set; }

		/// <summary>
		/// 明るさ調整
		/// </summary>
		public bool Brightness { get; set; }

		/// <summary>
		/// コントラスト調整
		/// </summary>
		public bool Contrast { get; set; }

		/// <summary>
		/// 彩度調整
		/// </summary>
		public bool Saturation { get; set; }

		/// <summary>
		/// レベル調整
		/// </summary>
		public bool Level { get; set; }

		/// <summary>
		/// ハイパス
		/// </summary>
		public bool HiPass { get; set; }

		/// <summary>
		/// ローパス
		/// </summary>
		public bool LowPass { get; set; }

		/// <summary>
		/// カラー変更色
		/// </summary>
		public Color ColorizeColor { get; set; }

		/// <summary>
		/// ガンマ補正値
		/// </summary>
		public double GammaValue { get; set; }

		/// <summary>
		/// 明るさ調整値
		/// </summary>
		public int BrightnessValue { get; set; }

		/// <summary>
		/// コントラスト調整値
		/// </summary>
		public int ContrastValue { get; set; }

		/// <summary>
		/// 彩度調整値
		/// </summary>
		public float SaturationValue { get; set; }

		/// <summary>
		///	レベル調整値[input]
		/// </summary>
		public IntRange[] LevelInputs { get; set; }

		/// <summary>
		/// レベル調整値[output]
		/// </summary>
		public IntRange[] LevelOutputs { get; set; }

		/// <summary>
		/// 3色一緒に動かす
		/// </summary>
		public bool LevelSync { get; set; }


		/// <summary>
		/// 白につめる位置
		/// </summary>
		public Point LevelWhite { get; set; }

		/// <summary>
		/// 黒につめる位置
		/// </summary>
		public Point LevelBlack { get; set; }

		/// <summary>
		/// ハイパス変更色
		/// </summary>
		public Color HiPassColor { get; set; }

		/// <summary>
		/// ローパス変更色
		/// </summary>
		public Color LowPassColor { get; set; }

		public ImageFilterProperties() {
			// Three ranges each for input and output; they must exist before Reset, which writes
			// into their elements.
			this.LevelInputs = new IntRange[3];
			this.LevelOutputs = new IntRange[3];

			this.Reset();
		}

		/// <summary>
		/// Copies each property. The level arrays are cloned, and since IntRange is a struct the
		/// clone holds separate values, so editing a copy's ranges leaves the source alone. A null
		/// argument or a null level array throws.
		/// </summary>
		public ImageFilterProperties( ImageFilterProperties filters ) {
			this.UseFiltersInLive = filters.UseFiltersInLive;

			this.Negative = filters.Negative;
			this.Grayscale = filters.Grayscale;
			this.Colorize = filters.Colorize;
			this.ColorizeColor = filters.ColorizeColor;
			this.Brightness = filters.Brightness;
			this.BrightnessValue = filters.BrightnessValue;
			this.Contrast = filters.Contrast;
			this.ContrastValue = filters.ContrastValue;
			this.Gamma = filters.Gamma;
			this.GammaValue = filters.GammaValue;
			this.Level = filters.Level;
			this.LevelInputs = (IntRange[])filters.LevelInputs.Clone();
			this.LevelOutputs = (IntRange[])filters.LevelOutputs.Clone();
			this.LevelSync = filters.LevelSync;
			this.LevelWhite = filters.LevelWhite;
			this.LevelBlack = filters.LevelBlack;
			this.Saturation = filters.Saturation;
			this.SaturationValue = filters.SaturationValue;
			this.HiPass = filters.HiPass;
			this.HiPassColor = filters.HiPassColor;
			this.LowPass = filters.LowPass;
			this.LowPassColor = filters.LowPassColor;
		}

		//-------------------------------------------
		// Methods
		//-------------------------------------------
		public void Reset() {
			// Turns off the eight effect flags and UseFiltersInLive in one chained assignment; the
			// HiPass and LowPass flags keep their current values.
			this.Negative =
			this.Grayscale =
			this.Colorize =
			this.Gamma =
			this.Brightness =
			this.Contrast =
			this.Saturation =
			this.Level =
			this.UseFiltersInLive =
			false;

			this.ColorizeColor = Color.Red;
			this.GammaValue = 1;
			this.BrightnessValue = this.ContrastValue = 0;
			// Saturation starts at 0.1, not 0.
			this.SaturationValue = 0.1f;
			this.LevelSync = true;
			// Input and output ranges are all 0 to 255 for each of the three entries. Assigning
			// Min and Max through the array index changes the stored struct elements in place.
			this.LevelInputs[0].Min = this.LevelInputs[1].Min = this.LevelInputs[2].Min = 0;
			this.LevelInputs[0].Max = this.LevelInputs[1].Max = this.LevelInputs[2].Max = 255;
			this.LevelOutputs[0].Min = this.LevelOutputs[1].Min = this.LevelOutputs[2].Min = 0;
			this.LevelOutputs[0].Max = this.LevelOutputs[1].Max = this.LevelOutputs[2].Max = 255;
			// (-1,-1) lies outside any image area.
			this.LevelWhite = new Point( -1, -1 );
			this.LevelBlack = new Point( -1, -1 );
			// Color.Empty for both, which is distinct from any real colour value.
			this.HiPassColor = this.LowPassColor = Color.Empty;
		}
	}
}
