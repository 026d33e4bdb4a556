/*
 * Dialog that edits a ruler's length, unit, color and opacity while the ruler stays on screen.
 * Each edit is written at once to the preset and to either the active Document (camera
 * constructor) or the Configurations singleton (image viewer constructor), and updateRuler then
 * refreshes the active view. OK only closes; Cancel writes back the values copied in the
 * constructor. Allowed lengths run from 5% to 90% of the screen width, either in pixels or, for a
 * physical unit, scaled by the preset's CalibrationX and converted from the preset's unit to the
 * one chosen in cboUnit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using com.calnodex.AdvRtMonitor.common;
using com.calnodex.AdvRtMonitor.model;

namespace com.calnodex.AdvRtMonitor.views.dialogs
{
    /// <summary>
    /// RulerSize를 설정하기에 필요한 다이얼로그
    /// </summary>
    public partial class frmRulerSizeDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only the Width of this size is read, and it sets the allowed ruler range.
        /// </summary>
        private Size screen;
        private Preset preset;
        private Document document;
        private Configurations config;
        /// <summary>
        /// Color and opacity are loaded into the controls by FrmRulerSizeDialogLoad; later edits go
        /// straight to the document or configuration, not to these fields.
        /// </summary>
        private int opacity = 100;
        private Color color = Color.Blue;
        /// <summary>
        /// These values are captured before any control exists, so BtnCancelClick can restore the
        /// state the dialog opened with.
        /// </summary>
        private double backupRulerSize;
        private UnitConstants backupRulerUnit;
        private AColor backupRulerColor;
        private int backupRulerOpacity;

        /// <summary>
        /// 이미지 뷰어가 사용하는 경우
        /// </summary>
        public frmRulerSizeDialog(Preset preset, Size screen)
        {
            this.preset = preset;
            this.screen = screen;
            // Without a document, color and opacity are read from and written to the shared
            // configuration.
            config = Configurations.GetInstance();
            this.color = config.RulerColor.GetColor();
            this.opacity = config.RulerOpacity;
            this.backupRulerSize = this.preset.RulerSize;
            this.backupRulerUnit = this.preset.RulerUnit;
            this.backupRulerColor = config.RulerColor;
            this.backupRulerOpacity = config.RulerOpacity;
            InitializeComponent();

            // The size is shown with up to three decimals, so 12.34567 becomes 12.346. This must
            // come before the SelectedIndex changes below, because each change runs
            // CboUnitSelectedIndexChanged, which reads this text and writes it back to the preset.
            txtSize.Text = this.preset.RulerSize.ToString("0.###");

            // When the preset's unit type is Pixel, the unit is fixed at pixel and the combo is
            // disabled.
            if(preset.UnitType == UnitConstants.Pixel)
            {
                cboUnit.SelectedIndex = 0;
                cboUnit.Enabled = false;                
            }
            else
            {
                // Combo items are in the order pixel, mm, µm, nm. A unit outside these cases
                // leaves no item selected, and the label then takes the else branch with an empty
                // unit text.
                switch(this.preset.RulerUnit)
                {
                    case UnitConstants.Pixel:
                        cboUnit.SelectedIndex = 0;
                        break;
                    case UnitConstants.MiliMeter:
                        cboUnit.SelectedIndex = 1;
                        break;
                    case UnitConstants.MicroMeter:
                        cboUnit.SelectedIndex = 2;
                        break;
                    case UnitConstants.NanoMeter:
                        cboUnit.SelectedIndex = 3;
                        break;
                }
            }

            // Pixel ranges are shown as whole numbers with thousands separators; physical ranges
            // are shown with up to three decimals.
            if(cboUnit.SelectedIndex == 0)
            {
                lblSize.Text = "(Range : " + getMinRangePixel().ToString("#,##0") +
                               " - " + getMaxRangePixel().ToString("#,##0") + " pixels)";      
            }
            else
            {
	            lblSize.Text = "(Range : " + getMinRange().ToString("#,##0.###") +
	                           " - " + getMaxRange().ToString("#,##0.###") + " " + cboUnit.Text + ")";
            }
        }

        /// <summary>
        /// 카메라가 사용하는 경우
        /// </summary>
        public frmRulerSizeDialog(Document doc, Preset preset, Size screen)
        {
            document = doc;
            // A null preset falls back to the document's own preset.
            if (preset == null)
            {
                this.preset = document.Preset;
            }
            else
            {
                this.preset = preset;
            }

            this.screen = screen;
            // In camera mode, color and opacity are kept per document rather than in the
            // configuration.
            this.color = document.RulerColor.GetColor();
            this.opacity = document.RulerOpacity;
            this.backupRulerSize = this.preset.RulerSize;
            this.backupRulerUnit = this.preset.RulerUnit;
            this.backupRulerColor = document.RulerColor;
            this.backupRulerOpacity = document.RulerOpacity;
            InitializeComponent();

            txtSize.Text = this.preset.RulerSize.ToString("0.###");

            // Unit selection and the range label follow the same steps and ordering as in the
            // image viewer constructor.
            if(this.preset.UnitType == UnitConstants.Pixel)
            {
                cboUnit.SelectedIndex = 0;
                cboUnit.Enabled = false;                
            }
            else
            {
                switch(this.preset.RulerUnit)
                {
                    case UnitConstants.Pixel:
                        cboUnit.SelectedIndex = 0;
                        break;
                    case UnitConstants.MiliMeter:
                        cboUnit.SelectedIndex = 1;
                        break;
                    case UnitConstants.MicroMeter:
                        cboUnit.SelectedIndex = 2;
                        break;
                    case UnitConstants.NanoMeter:
                        cboUnit.SelectedIndex = 3;
                        break;
                }
            }

            if(cboUnit.SelectedIndex == 0)
            {
                lblSize.Text = "(Range : " + getMinRangePixel().ToString("#,##0") +
                               " - " + getMaxRangePixel().ToString("#,##0") + " pixels)";      
            }
            else
            {
	            lblSize.Text = "(Range : " + getMinRange().ToString("#,##0.###") +
	                           " - " + getMaxRange().ToString("#,##0.###") + " " + cboUnit.Text + ")";
            }
        }
        /// <summary>
        /// Setting the slider to a value other than its designer default of 100 raises
        /// SliderOpacityValueChanged, which writes the same opacity back and updates the ruler.
        /// </summary>
        void FrmRulerSizeDialogLoad(object sender, EventArgs e)
        {
            txtRulerColor.BackColor = this.color;
            sliderOpacity.Value = this.opacity;
            lblOpacity.Text = this.opacity + " %";
        }

        /// <summary>
        /// This never sets e.Cancel, so focus can always leave the box; bad text is replaced rather
        /// than rejected. With a 1000-pixel screen in pixel mode the range is 50 to 900, so 2000
        /// becomes 900, and unparsable text becomes 50 because getValidRange treats it as 0.
        /// </summary>
        void TxtSizeValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(!isValidRange())
            {
                if(cboUnit.SelectedIndex == 0)
                {
                    txtSize.Text = this.getValidRange().ToString("#0");
                }
                else
                {
                    txtSize.Text = this.getValidRange().ToString("#0.###");
                }
            }
        }

        /// <summary>
        /// This runs after validation has corrected the text, and commits the clamped size and the
        /// selected unit to the preset at once.
        /// </summary>
        void TxtSizeValidated(object sender, EventArgs e)
        {
            this.preset.RulerSize = this.getValidRange();
            this.preset.RulerUnit = this.getUnitConstant();

            this.updateRuler();
        }
        
        /// <summary>
        /// The number in txtSize is not converted between units. It is reinterpreted in the new
        /// unit and clamped to that unit's range, so 5 entered as mm and switched to µm stays 5
        /// unless the µm range excludes it.
        /// </summary>
        void CboUnitSelectedIndexChanged(object sender, EventArgs e)
        {
            if(cboUnit.SelectedIndex == 0)
            {
                lblSize.Text = "(Range : " + getMinRangePixel().ToString("#,##0") +
                               " - " + getMaxRangePixel().ToString("#,##0") + " pixels)";      
            }
            else
            {
                lblSize.Text = "(Range : " + getMinRange().ToString("#,##0.###") +
                               " - " + getMaxRange().ToString("#,##0.###") + " " + cboUnit.Text + ")";        
            }

            this.preset.RulerSize = this.getValidRange();
            this.preset.RulerUnit = this.getUnitConstant();

            this.updateRuler();
        }
        /// <summary>
        /// The color picker starts at the stored color, and only an OK result writes a new AColor
        /// to the document or configuration.
        /// </summary>
        void BtnColorClick(object sender, System.EventArgs e)
        {
            if(document != null)
            {
                cdlg.Color = document.RulerColor.GetColor();
            }
            else
            {
                cdlg.Color = config.RulerColor.GetColor();                
            }
			    
            if(DialogResult.OK == cdlg.ShowDialog())
            {
                if(document != null)
                {
                    document.RulerColor = new AColor(cdlg.Color);
                }
                else
                {
                    config.RulerColor = new AColor(cdlg.Color);                    
                }

                txtRulerColor.BackColor = cdlg.Color;
                
                this.updateRuler();
            }
        }
        
        /// <summary>
        /// The slider runs from 0 to 100, and each step is stored and shown immediately.
        /// </summary>
        void SliderOpacityValueChanged(object sender, EventArgs e)
        {
            if(document != null)
            {
                document.RulerOpacity = sliderOpacity.Value;
            }
            else
            {
                config.RulerOpacity = sliderOpacity.Value;
            }
            
            lblOpacity.Text = sliderOpacity.Value + " %";
            
            this.updateRuler();
        }
        /// <summary>
        /// All edits are already applied, so OK only closes with an OK result.
        /// </summary>
        void BtnOKClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Undoes the live edits by writing back the backed-up size, unit, color and opacity, then
        /// redraws the ruler before closing. The designer also makes this the form's CancelButton,
        /// so pressing Escape reaches it too.
        /// </summary>
        void BtnCancelClick(object sender, EventArgs e)
        {
            preset.RulerSize = this.backupRulerSize;
            preset.RulerUnit = this.backupRulerUnit;
            
            if(document != null)
            {
                document.RulerColor = this.backupRulerColor;
                document.RulerOpacity = this.backupRulerOpacity;
            }
            else
            {
                Configurations backupConfig = Configurations.GetInstance();
                backupConfig.RulerColor = this.backupRulerColor;
                backupConfig.RulerOpacity = this.backupRulerOpacity;                         
            }
            
            this.updateRuler();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Parsing uses double.Parse, so the current culture's number format applies. Bounds are
        /// inclusive. With no unit selected (index -1), neither branch matches and the size counts
        /// as invalid. Both failure paths post the same status bar message.
        /// </summary>
        private bool isValidRange()
        {
            double size = 0;

            try
            {
                size = double.Parse(txtSize.Text);
            }
            catch(Exception)
            {
                Program.AppMain.DisplayStatusbar("Invalid Number in Ruler Size");
                return false;
            }

            if(cboUnit.SelectedIndex == 0)  // pixel
            {
                if(size >= this.getMinRangePixel() && size <= this.getMaxRangePixel())
                {
                    return true;
                }
            }
            else if(cboUnit.SelectedIndex > 0)
            {
                if(size >= this.getMinRange() && size <= this.getMaxRange())
                {
                    return true;
                }
            }

            Program.AppMain.DisplayStatusbar("Invalid Number in Ruler Size");

            return false;
        }

        /// <summary>
        /// Returns the typed size clamped to the current unit's range. Unparsable text leaves size
        /// at 0, so it yields the minimum.
        /// </summary>
        private double getValidRange()
        {
            double size = 0;

            try
            {
                size = double.Parse(txtSize.Text);
            }
            catch(Exception)
            {
            }

            if(cboUnit.SelectedIndex == 0)  // pixel
            {
                if(size < getMinRangePixel())
                {
                    return getMinRangePixel();
                }
                
                if(size > getMaxRangePixel())
                {
                    return getMaxRangePixel();
                }
            }
            else
            {
                if(size < getMinRange())
                {
                    return getMinRange();
                }
                
                if(size > getMaxRange())
                {
                    return getMaxRange();
                }
            }

            return size;
        }

        /// <summary>
        /// Maps the combo index to a unit in item order, and returns Pixel when nothing is
        /// selected.
        /// </summary>
        private UnitConstants getUnitConstant()
        {
            UnitConstants unit = UnitConstants.Pixel;

            switch(cboUnit.SelectedIndex)
            {
                case 0:
                    unit = UnitConstants.Pixel;
                    break;
                case 1:
                    unit = UnitConstants.MiliMeter;
                    break;
                case 2:
                    unit = UnitConstants.MicroMeter;
                    break;
                case 3:
                    unit = UnitConstants.NanoMeter;
                    break;
            }

            return unit;
        }
        /// <summary>
        /// Range 최소값을 구한다. 단위는 Pixel이다.
        /// </summary>
        private int getMinRangePixel()
        {
            // The result is truncated toward zero; a 1920-pixel width gives 96.
            return (int)(0.05 * screen.Width);
        }
        /// <summary>
        /// Range 최대값을 구한다. 단위는 Pixel이다.
        /// </summary>
        private int getMaxRangePixel()
        {
            // A 1920-pixel width gives 1728.
            return (int)(0.9 * screen.Width);
        }
        /// <summary>
        /// Range 최소값을 구한다. 현재 cboUnit에 선택된 단위에 따라 다르다.
        /// </summary>
        private double getMinRange()
        {
            // An index of -1 or 0 leaves Pixel, which the conversion switch below passes through
            // unchanged.
            UnitConstants unit = UnitConstants.Pixel;

            switch(cboUnit.SelectedIndex)
            {
                case 0:
                    unit = UnitConstants.Pixel;
                    break;
                case 1:
                    unit = UnitConstants.MiliMeter;
                    break;
                case 2:
                    unit = UnitConstants.MicroMeter;
                    break;
                case 3:
                    unit = UnitConstants.NanoMeter;
                    break;
            }

            // Pixels times CalibrationX gives a length in the preset's UnitType, as the
            // conversions below assume. With width 1000, CalibrationX 0.5 and a µm preset, 50 ×
            // 0.5 = 25 µm, shown as 0.025 in mm or 25000 in nm.
            double value = 0.05 * screen.Width * preset.CalibrationX;

            // Only mm, µm and nm targets are converted, and only from a different physical preset
            // unit. A pixel preset unit or a matching unit leaves the value as computed.
            switch(unit)
            {
                case UnitConstants.MiliMeter: // 현재 단위가 mm이면
                    if(preset.UnitType == UnitConstants.MicroMeter)
                    {
                        value = value / 1000;
                    }
                    else if(preset.UnitType == UnitConstants.NanoMeter)
                    {
                        value = value / 1000000;
                    }
                    break;
                case UnitConstants.MicroMeter: // 현재 단위가 um이면
                    if(preset.UnitType == UnitConstants.MiliMeter)
                    {
                        value = value * 1000;
                    }
                    else if(preset.UnitType == UnitConstants.NanoMeter)
                    {
                        value = value / 1000;
                    }
                    break;
                case UnitConstants.NanoMeter: // 현재 단위가 nm이면
                    if(preset.UnitType == UnitConstants.MiliMeter)
                    {
                        value = value * 1000000;
                    }
                    else if(preset.UnitType == UnitConstants.MicroMeter)
                    {
                        value = value * 1000;
                    }
                    break;
            }

            return value;
        }
        /// <summary>
        /// Range 최대값을 구한다. 현재 cboUnit에 선택된 단위에 따라 다르다.
        /// </summary>
        private double getMaxRange()
        {
            UnitConstants unit = UnitConstants.Pixel;

            switch(cboUnit.SelectedIndex)
            {
                case 0:
                    unit = UnitConstants.Pixel;
                    break;
                case 1:
                    unit = UnitConstants.MiliMeter;
                    break;
                case 2:
                    unit = UnitConstants.MicroMeter;
                    break;
                case 3:
                    unit = UnitConstants.NanoMeter;
                    break;
            }

            // This uses the same scaling at 90%: width 1000, CalibrationX 0.5 and a µm preset give
            // 450 µm, or 0.45 mm.
            double value = 0.9 * screen.Width * preset.CalibrationX;

            switch(unit)
            {
                case UnitConstants.MiliMeter: // 현재 단위가 mm이면
                    if(preset.UnitType == UnitConstants.MicroMeter)
                    {
                        value = value / 1000;
                    }
                    else if(preset.UnitType == UnitConstants.NanoMeter)
                    {
                        value = value / 1000000;
                    }
                    break;
                case UnitConstants.MicroMeter: // 현재 단위가 um이면
                    if(preset.UnitType == UnitConstants.MiliMeter)
                    {
                        value = value * 1000;
                    }
                    else if(preset.UnitType == UnitConstants.NanoMeter)
                    {
                        value = value / 1000;
                    }
                    break;
                case UnitConstants.NanoMeter: // 현재 단위가 nm이면
                    if(preset.UnitType == UnitConstants.MiliMeter)
                    {
                        value = value * 1000000;
                    }
                    else if(preset.UnitType == UnitConstants.MicroMeter)
                    {
                        value = value * 1000;
                    }
                    break;
            }
            
            return value;
        }

        /// <summary>
        /// Redraws the ruler in the active document, which must match ActiveDocumentMode or the
        /// cast throws InvalidCastException. In camera mode the ruler is rebuilt only while the
        /// camera is started; otherwise the image viewer is refreshed.
        /// </summary>
        private void updateRuler()
        {
            if(Program.AppMain.ActiveDocumentMode == ViewConstants.CameraView)
            {
                frmLiveCamera camera = (frmLiveCamera) Program.AppMain.ActiveDocument;
 
                if(camera.isStarted)
                {
                    camera.CameraController.InitRuler();
                }
            }
            else
            {
                frmImageViewer viewer = (frmImageViewer) Program.AppMain.ActiveDocument;
                viewer.RefreshView();
            }
        }
    }
}
