/*
 * Edits a preset's guideline settings (grid origin and spacing; circular line count, start angle
 * and spacing) plus the guideline colour. Each accepted change is written straight into the shared
 * preset or colour owner, and the active image viewer is redrawn. The constructors snapshot every
 * editable value. OK keeps the live edits, while Cancel or the close box writes the snapshots
 * back. Text boxes commit only through Validating/Validated pairs, so a value reaches the preset
 * only after it parses and passes its range check. The colour lives in the document when one is
 * given, otherwise in the application configuration.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.calnodex.AdvRtMonitor.model;
using com.calnodex.AdvRtMonitor.common;


namespace com.calnodex.AdvRtMonitor.views.dialogs
{
	public class frmGuidelineDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Without a document, the colour is read from and written to the Configurations instance.
		/// The snapshots are taken before Load runs, because Load sets controls whose change
		/// handlers write into the preset.
		/// </summary>
		public frmGuidelineDialog(Preset preset, Size screen)
		{
			this.preset = preset;
			this.screen = screen;
            config = Configurations.GetInstance();
            color = config.GuidelineColor.GetColor();


            backupGridType = this.preset.GridType;
            backupGridLineSpace = this.preset.GridLineSpace;
            backupGridLineUnit = this.preset.GridLineUnit;
            backupCircularLines = this.preset.CircularLines;
            backupCircularStartAngle = this.preset.CircularStartAngle;
            backupCircularLineSpace = this.preset.CircularLineSpace;
            backupCircularLineUnit = this.preset.CircularLineUnit;
            backupGuidelineColor = config.GuidelineColor;

            //
			// Windows Form Designer 지원에 필요합니다.
			//
			InitializeComponent();
		}

        /// <summary>
        /// A null preset falls back to document.Preset, so doc must be non-null here. config stays
        /// null on this path, so every colour read or write checks document first.
        /// </summary>
        public frmGuidelineDialog(Document doc, Preset preset, Size screen)
        {
            document = doc;
            this.preset = (preset == null) ? document.Preset : preset;
            this.screen = screen;
            color = document.GuidelineColor.GetColor();

            backupGridType = this.preset.GridType;
            backupGridLineSpace = this.preset.GridLineSpace;
            backupGridLineUnit = this.preset.GridLineUnit;
            backupCircularLines = this.preset.CircularLines;
            backupCircularStartAngle = this.preset.CircularStartAngle;
            backupCircularLineSpace = this.preset.CircularLineSpace;
            backupCircularLineUnit = this.preset.CircularLineUnit;
            backupGuidelineColor = document.GuidelineColor;

            //
            // Windows Form Designer 지원에 필요합니다.
            //
            InitializeComponent();
        }

		/// <summary>
		/// {0} is the unit name, {1} the minimum spacing, and {2} and {3} the screen width and
		/// height, each shown with up to two decimals.
		/// </summary>
		private const string LINE_SPACE_RANGE = "Minimum Linespace : {1:0.##} ({0})\nScreen Size : {2:0.##} x {3:0.##} ({0})";
		/// <summary>
		/// Minimum spacing in pixels. For other units validateMinValue and the description label
		/// scale it by CalibrationX.
		/// </summary>
		private const int MIN_PIXEL = 30;

        /// <summary>
        /// Screen size in pixels, used only to build the description label.
        /// </summary>
        private Size screen;
        private Preset preset;
        private Document document;
        private Configurations config;

		/// <summary>
		/// Snapshots taken in the constructor and restored by btnCancel_Click.
		/// </summary>
		private GridLineConstants backupGridType;
        private double backupGridLineSpace;
        private UnitConstants backupGridLineUnit;

        private int backupCircularLines;
        private int backupCircularStartAngle;
        private double backupCircularLineSpace;
        private UnitConstants backupCircularLineUnit;
        private AColor backupGuidelineColor;


		#region "Controls"
		
		
		#region 공용 및 보호되는 멤버
		
		protected override void Dispose(bool disposing) 
		{
            if (disposing && (components != null)) 
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		
		#endregion
		
		#region Windows Form Designer 생성 폼

		///
		/// 디자이너 지원에 필요한 변수입니다.
		/// 
		private System.ComponentModel.IContainer components = null;

        internal Button btnCancel;
        internal Button btnOK;
        internal Label label1;
        internal TextBox txtGuideColor;
		
		/// <summary>
		/// The initial value is replaced in both constructors by the owner's guideline colour.
		/// </summary>
		private System.Drawing.Color color = System.Drawing.Color.Blue;
        private ColorDialog cdlg;
        private Button btnColor;
        private Label label2;
        internal TextBox txtCircularLineSpace;
        internal GroupBox grpGridline;
        internal RadioButton optGridCenter;
        internal RadioButton optGridTopLeft;
        internal GroupBox grpCircular;
        internal Label label5;
        internal TextBox txtCircularAngle;
        internal Label label3;
        internal ComboBox cboCircularLines;
        internal Label label4;
        internal TextBox txtGridLineSpace;
        internal Label label6;
        internal Label lblGridUnit;
        internal Label label7;
        internal Label lblCircularUnit;
        internal Label lblDesc;

		#endregion

		#endregion

		#region "Methods"

		/// <summary>
		/// Setting the radio buttons and the combo box here raises their change handlers, so during
		/// load the preset is written and the view redrawn.
		/// </summary>
		private void frmGuidelineDialog_Load(object sender, System.EventArgs e)
		{
            txtGuideColor.BackColor = color;
            if (preset.GridType == GridLineConstants.LeftTop)
            {
                optGridTopLeft.Checked = true;
            }
            else
            {
                optGridCenter.Checked = true;
            }
            txtGridLineSpace.Text = preset.GridLineSpace.ToString("0.###");
            lblGridUnit.Text = Preset.GetTypeName(preset.UnitType);

            // The items are "0" to "12", so the index equals the line count. A stored count
            // outside 0..12 makes this setter throw ArgumentOutOfRangeException.
            cboCircularLines.SelectedIndex = preset.CircularLines;
            txtCircularAngle.Text = preset.CircularStartAngle.ToString("0");
            txtCircularLineSpace.Text = preset.CircularLineSpace.ToString("0.###");
            lblCircularUnit.Text = Preset.GetTypeName(preset.UnitType);

            // In pixels the label reads a minimum of 30. Otherwise every figure is scaled by
            // CalibrationX: with 0.5 and a 1920x1080 screen it shows 15 and 960 x 540.
            if (preset.UnitType == UnitConstants.Pixel)
            {
                lblDesc.Text = string.Format(LINE_SPACE_RANGE,
                    Preset.GetTypeName(preset.UnitType), MIN_PIXEL, screen.Width, screen.Height);
            }
            else
            {
                lblDesc.Text = string.Format(LINE_SPACE_RANGE,
                    Preset.GetTypeName(preset.UnitType), MIN_PIXEL * preset.CalibrationX,
                    screen.Width * preset.CalibrationX, screen.Height * preset.CalibrationX);
            }
		}
		
		/// <summary>
		/// Seeds the picker with the owner's current colour, and changes the owner, swatch and view
		/// only when the picker returns OK. The owner is chosen by the same document test the
		/// constructors use.
		/// </summary>
		private void btnColor_Click(object sender, System.EventArgs e)
		{
            if (document != null)
                cdlg.Color = document.GuidelineColor.GetColor();
            else
			    cdlg.Color = config.GuidelineColor.GetColor();

            if (DialogResult.OK == cdlg.ShowDialog())
            {
                if (document != null)
                    document.GuidelineColor = new AColor(cdlg.Color);
                else
			        config.GuidelineColor = new AColor(cdlg.Color);
			    
                txtGuideColor.BackColor = cdlg.Color;
                updateGuideline();
            }
		}

        /// <summary>
        /// Writes the origin straight into the shared preset. Cancel restores it from
        /// backupGridType.
        /// </summary>
        private void optGridTopLeft_CheckedChanged(object sender, EventArgs e)
        {
            preset.GridType = GridLineConstants.LeftTop;
            updateGuideline();
        }

        private void optGridCenter_CheckedChanged(object sender, EventArgs e)
        {
            preset.GridType = GridLineConstants.Center;
            updateGuideline();
        }

        /// <summary>
        /// Cancelling keeps focus in the box until the text parses and meets the minimum; only the
        /// Cancel button, which causes no validation, takes it. Validated runs only after that, so
        /// its Parse sees valid text.
        /// </summary>
        private void txtGridLineSpace_Validating(object sender, CancelEventArgs e)
        {
            double result = 0;

            if (!double.TryParse(txtGridLineSpace.Text, out result))
            {
                e.Cancel = true;
                return;
            }

            // A number that parses but is below the minimum is also refused; in pixels, 25 is
            // rejected and 30 accepted.
            if (!validateMinValue(result))
            {
                e.Cancel = true;
            }
        }

        private void txtGridLineSpace_Validated(object sender, EventArgs e)
        {
            preset.GridLineSpace = double.Parse(txtGridLineSpace.Text);
            // Records the unit the value was typed in, so the stored spacing is read in the
            // preset's current unit type.
            preset.GridLineUnit = preset.UnitType;
            updateGuideline();
        }

        private void cboCircularLines_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Because the items run "0" to "12", the selected index is the line count itself.
            preset.CircularLines = cboCircularLines.SelectedIndex;
            updateGuideline();
        }

        private void txtCircularAngle_Validating(object sender, CancelEventArgs e)
        {
            int result = 0;

            if (!int.TryParse(txtCircularAngle.Text, out result))
            {
                e.Cancel = true;
                return;
            }

            // Only 0 to 180 inclusive passes, matching the "(0 ~ 180 °)" label; -1 or 181 keeps
            // focus in the box.
            if (!validateAngle(result))
            {
                e.Cancel = true;
            }
        }

        private void txtCircularAngle_Validated(object sender, EventArgs e)
        {
            // Validated follows only a Validating that was not cancelled, so this text has already
            // parsed as an int.
            preset.CircularStartAngle = int.Parse(txtCircularAngle.Text);
            updateGuideline();
        }

        private void txtCircularLineSpace_Validating(object sender, CancelEventArgs e)
        {
            double result = 0;

            if (!double.TryParse(txtCircularLineSpace.Text, out result))
            {
                e.Cancel = true;
                return;
            }

            if (!validateMinValue(result))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Mirrors the grid spacing commit: the value and the current unit type are stored
        /// together.
        /// </summary>
        private void txtCircularLineSpace_Validated(object sender, EventArgs e)
        {
            preset.CircularLineSpace = double.Parse(txtCircularLineSpace.Text);
            preset.CircularLineUnit = preset.UnitType;
            updateGuideline();
        }

		/// <summary>
		/// Edits are already in the preset, so OK only redraws. DialogResult OK tells the closing
		/// handler not to restore the snapshots.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
            updateGuideline();
            DialogResult = DialogResult.OK;
            Close();
		}
		
		/// <summary>
		/// Restores every snapshot taken in the constructor and writes the colour back to the same
		/// owner it was read from, then redraws. It closes first: Mono validates the boxes again on
		/// closing, which would write their text back over the snapshots.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
            // Unhooking stops the closing handler from calling this method a second time while
            // Close runs.
            FormClosing -= frmGuidelineDialog_FormClosing;
            DialogResult = DialogResult.Cancel;
            Close();
            preset.GridType = backupGridType;
            preset.GridLineSpace = backupGridLineSpace;
            preset.GridLineUnit = backupGridLineUnit;

            preset.CircularLines = backupCircularLines;
            preset.CircularStartAngle = backupCircularStartAngle;
            preset.CircularLineSpace = backupCircularLineSpace;
            preset.CircularLineUnit = backupCircularLineUnit;
            
            // The colour goes back to the same owner the constructor read it from.
            if (document != null)
                document.GuidelineColor = backupGuidelineColor;
            else
                config.GuidelineColor = backupGuidelineColor;

            updateGuideline();
		}

        /// <summary>
        /// The window's close box closes without the Cancel button, so it cancels the edits here,
        /// unless the closing was already cancelled (Mono does so while a box holds invalid text).
        /// </summary>
        private void frmGuidelineDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!e.Cancel && DialogResult != DialogResult.OK)
                btnCancel_Click(sender, e);
        }

        /// <summary>
        /// The comparison is strict, so a value equal to the minimum passes. With CalibrationX 0.1
        /// a non-pixel minimum is 3.0.
        /// </summary>
        private bool validateMinValue(double value)
        {
            if (preset.UnitType == UnitConstants.Pixel)
            {
                if (value < MIN_PIXEL)
                    return false;
            }
            else
            {
                if (value < MIN_PIXEL * preset.CalibrationX)
                    return false;
            }

            return true;
        }

        private bool validateAngle(int value)
        {
            if (value >= 0 && value <= 180)
                return true;
            else
                return false;
        }

        /// <summary>
        /// In camera view mode nothing is redrawn. In any other mode the active document is cast to
        /// frmImageViewer, and the cast throws if it is some other form.
        /// </summary>
        private void updateGuideline()
        {
            if (Program.AppMain.ActiveDocumentMode != ViewConstants.CameraView)
            {
                ((frmImageViewer)Program.AppMain.ActiveDocument).RefreshView();
            }
        }
		#endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// btnCancel has CausesValidation false, so it can be clicked while a box holds invalid
        /// text. optGridTopLeft is checked before its handler is attached, so no handler runs
        /// during construction. AcceptButton and CancelButton map Enter and Esc to OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGuidelineDialog));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtGuideColor = new System.Windows.Forms.TextBox();
            this.cdlg = new System.Windows.Forms.ColorDialog();
            this.btnColor = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCircularLineSpace = new System.Windows.Forms.TextBox();
            this.grpGridline = new System.Windows.Forms.GroupBox();
            this.lblGridUnit = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtGridLineSpace = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.optGridCenter = new System.Windows.Forms.RadioButton();
            this.optGridTopLeft = new System.Windows.Forms.RadioButton();
            this.grpCircular = new System.Windows.Forms.GroupBox();
            this.lblCircularUnit = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCircularAngle = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboCircularLines = new System.Windows.Forms.ComboBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.grpGridline.SuspendLayout();
            this.grpCircular.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.CausesValidation = false;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Location = new System.Drawing.Point(194, 289);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCancel.Size = new System.Drawing.Size(68, 26);
            this.btnCancel.TabIndex = 47;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.Location = new System.Drawing.Point(120, 289);
            this.btnOK.Name = "btnOK";
            this.btnOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnOK.Size = new System.Drawing.Size(68, 26);
            this.btnOK.TabIndex = 46;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(76, 12);
            this.label1.TabIndex = 54;
            this.label1.Text = "Guide Color:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtGuideColor
            // 
            this.txtGuideColor.AcceptsReturn = true;
            this.txtGuideColor.BackColor = System.Drawing.Color.Orange;
            this.txtGuideColor.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtGuideColor.Enabled = false;
            this.txtGuideColor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGuideColor.Location = new System.Drawing.Point(111, 13);
            this.txtGuideColor.MaxLength = 0;
            this.txtGuideColor.Name = "txtGuideColor";
            this.txtGuideColor.ReadOnly = true;
            this.txtGuideColor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtGuideColor.Size = new System.Drawing.Size(83, 21);
            this.txtGuideColor.TabIndex = 53;
            // 
            // btnColor
            // 
            this.btnColor.BackColor = System.Drawing.SystemColors.Control;
            this.btnColor.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnColor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnColor.Location = new System.Drawing.Point(200, 12);
            this.btnColor.Name = "btnColor";
            this.btnColor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnColor.Size = new System.Drawing.Size(51, 20);
            this.btnColor.TabIndex = 55;
            this.btnColor.Text = "...";
            this.btnColor.UseVisualStyleBackColor = true;
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(20, 78);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label2.Size = new System.Drawing.Size(73, 12);
            this.label2.TabIndex = 62;
            this.label2.Text = "Line Space:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCircularLineSpace
            // 
            this.txtCircularLineSpace.AcceptsReturn = true;
            this.txtCircularLineSpace.BackColor = System.Drawing.SystemColors.Window;
            this.txtCircularLineSpace.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCircularLineSpace.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCircularLineSpace.Location = new System.Drawing.Point(113, 75);
            this.txtCircularLineSpace.MaxLength = 0;
            this.txtCircularLineSpace.Name = "txtCircularLineSpace";
            this.txtCircularLineSpace.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCircularLineSpace.Size = new System.Drawing.Size(83, 21);
            this.txtCircularLineSpace.TabIndex = 61;
            this.txtCircularLineSpace.Validating += new System.ComponentModel.CancelEventHandler(this.txtCircularLineSpace_Validating);
            this.txtCircularLineSpace.Validated += new System.EventHandler(this.txtCircularLineSpace_Validated);
            // 
            // grpGridline
            // 
            this.grpGridline.Controls.Add(this.lblGridUnit);
            this.grpGridline.Controls.Add(this.label7);
            this.grpGridline.Controls.Add(this.txtGridLineSpace);
            this.grpGridline.Controls.Add(this.label6);
            this.grpGridline.Controls.Add(this.optGridCenter);
            this.grpGridline.Controls.Add(this.optGridTopLeft);
            this.grpGridline.Location = new System.Drawing.Point(12, 44);
            this.grpGridline.Name = "grpGridline";
            this.grpGridline.Size = new System.Drawing.Size(250, 78);
            this.grpGridline.TabIndex = 68;
            this.grpGridline.TabStop = false;
            this.grpGridline.Text = "Gridline Properties ";
            // 
            // lblGridUnit
            // 
            this.lblGridUnit.AutoSize = true;
            this.lblGridUnit.BackColor = System.Drawing.SystemColors.Control;
            this.lblGridUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblGridUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblGridUnit.Location = new System.Drawing.Point(202, 49);
            this.lblGridUnit.Name = "lblGridUnit";
            this.lblGridUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGridUnit.Size = new System.Drawing.Size(33, 12);
            this.lblGridUnit.TabIndex = 67;
            this.lblGridUnit.Text = "Pixel";
            this.lblGridUnit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.SystemColors.Control;
            this.label7.Cursor = System.Windows.Forms.Cursors.Default;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(20, 23);
            this.label7.Name = "label7";
            this.label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label7.Size = new System.Drawing.Size(38, 12);
            this.label7.TabIndex = 66;
            this.label7.Text = "Type:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtGridLineSpace
            // 
            this.txtGridLineSpace.AcceptsReturn = true;
            this.txtGridLineSpace.BackColor = System.Drawing.SystemColors.Window;
            this.txtGridLineSpace.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtGridLineSpace.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGridLineSpace.Location = new System.Drawing.Point(113, 46);
            this.txtGridLineSpace.MaxLength = 0;
            this.txtGridLineSpace.Name = "txtGridLineSpace";
            this.txtGridLineSpace.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtGridLineSpace.Size = new System.Drawing.Size(83, 21);
            this.txtGridLineSpace.TabIndex = 64;
            this.txtGridLineSpace.Validating += new System.ComponentModel.CancelEventHandler(this.txtGridLineSpace_Validating);
            this.txtGridLineSpace.Validated += new System.EventHandler(this.txtGridLineSpace_Validated);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.SystemColors.Control;
            this.label6.Cursor = System.Windows.Forms.Cursors.Default;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(20, 49);
            this.label6.Name = "label6";
            this.label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label6.Size = new System.Drawing.Size(73, 12);
            this.label6.TabIndex = 65;
            this.label6.Text = "Line Space:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // optGridCenter
            // 
            this.optGridCenter.AutoSize = true;
            this.optGridCenter.Location = new System.Drawing.Point(179, 21);
            this.optGridCenter.Name = "optGridCenter";
            this.optGridCenter.Size = new System.Drawing.Size(60, 16);
            this.optGridCenter.TabIndex = 61;
            this.optGridCenter.Text = "Center";
            this.optGridCenter.UseVisualStyleBackColor = true;
            this.optGridCenter.CheckedChanged += new System.EventHandler(this.optGridCenter_CheckedChanged);
            // 
            // optGridTopLeft
            // 
            this.optGridTopLeft.AutoSize = true;
            this.optGridTopLeft.Checked = true;
            this.optGridTopLeft.Location = new System.Drawing.Point(82, 21);
            this.optGridTopLeft.Name = "optGridTopLeft";
            this.optGridTopLeft.Size = new System.Drawing.Size(71, 16);
            this.optGridTopLeft.TabIndex = 60;
            this.optGridTopLeft.TabStop = true;
            this.optGridTopLeft.Text = "Top-Left";
            this.optGridTopLeft.UseVisualStyleBackColor = true;
            this.optGridTopLeft.CheckedChanged += new System.EventHandler(this.optGridTopLeft_CheckedChanged);
            // 
            // grpCircular
            // 
            this.grpCircular.Controls.Add(this.lblCircularUnit);
            this.grpCircular.Controls.Add(this.txtCircularLineSpace);
            this.grpCircular.Controls.Add(this.label2);
            this.grpCircular.Controls.Add(this.label4);
            this.grpCircular.Controls.Add(this.label5);
            this.grpCircular.Controls.Add(this.txtCircularAngle);
            this.grpCircular.Controls.Add(this.label3);
            this.grpCircular.Controls.Add(this.cboCircularLines);
            this.grpCircular.Location = new System.Drawing.Point(12, 132);
            this.grpCircular.Name = "grpCircular";
            this.grpCircular.Size = new System.Drawing.Size(250, 105);
            this.grpCircular.TabIndex = 69;
            this.grpCircular.TabStop = false;
            this.grpCircular.Text = "Circular Properties ";
            // 
            // lblCircularUnit
            // 
            this.lblCircularUnit.AutoSize = true;
            this.lblCircularUnit.BackColor = System.Drawing.SystemColors.Control;
            this.lblCircularUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCircularUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCircularUnit.Location = new System.Drawing.Point(202, 78);
            this.lblCircularUnit.Name = "lblCircularUnit";
            this.lblCircularUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCircularUnit.Size = new System.Drawing.Size(33, 12);
            this.lblCircularUnit.TabIndex = 73;
            this.lblCircularUnit.Text = "Pixel";
            this.lblCircularUnit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.Control;
            this.label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(178, 50);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label4.Size = new System.Drawing.Size(64, 12);
            this.label4.TabIndex = 72;
            this.label4.Text = "(0 ~ 180 °)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.SystemColors.Control;
            this.label5.Cursor = System.Windows.Forms.Cursors.Default;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(20, 50);
            this.label5.Name = "label5";
            this.label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label5.Size = new System.Drawing.Size(74, 12);
            this.label5.TabIndex = 71;
            this.label5.Text = "Base Angle:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCircularAngle
            // 
            this.txtCircularAngle.AcceptsReturn = true;
            this.txtCircularAngle.BackColor = System.Drawing.SystemColors.Window;
            this.txtCircularAngle.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCircularAngle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCircularAngle.Location = new System.Drawing.Point(113, 47);
            this.txtCircularAngle.MaxLength = 0;
            this.txtCircularAngle.Name = "txtCircularAngle";
            this.txtCircularAngle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCircularAngle.Size = new System.Drawing.Size(57, 21);
            this.txtCircularAngle.TabIndex = 70;
            this.txtCircularAngle.Text = "0";
            this.txtCircularAngle.Validating += new System.ComponentModel.CancelEventHandler(this.txtCircularAngle_Validating);
            this.txtCircularAngle.Validated += new System.EventHandler(this.txtCircularAngle_Validated);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            this.label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(20, 24);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label3.Size = new System.Drawing.Size(40, 12);
            this.label3.TabIndex = 69;
            this.label3.Text = "Lines:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboCircularLines
            // 
            this.cboCircularLines.BackColor = System.Drawing.SystemColors.Window;
            this.cboCircularLines.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboCircularLines.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCircularLines.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCircularLines.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.cboCircularLines.Location = new System.Drawing.Point(113, 21);
            this.cboCircularLines.Name = "cboCircularLines";
            this.cboCircularLines.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboCircularLines.Size = new System.Drawing.Size(80, 20);
            this.cboCircularLines.TabIndex = 68;
            this.cboCircularLines.SelectedIndexChanged += new System.EventHandler(this.cboCircularLines_SelectedIndexChanged);
            // 
            // lblDesc
            // 
            this.lblDesc.BackColor = System.Drawing.SystemColors.Control;
            this.lblDesc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDesc.Location = new System.Drawing.Point(12, 240);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblDesc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDesc.Size = new System.Drawing.Size(250, 36);
            this.lblDesc.TabIndex = 74;
            this.lblDesc.Text = "Minimum Linespace : 20 (Pixels) \r\nScreen Size : (Pixel)";
            this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmGuidelineDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(274, 324);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtGuideColor);
            this.Controls.Add(this.grpGridline);
            this.Controls.Add(this.grpCircular);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGuidelineDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Guideline Options";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGuidelineDialog_FormClosing);
            this.Load += new System.EventHandler(this.frmGuidelineDialog_Load);
            this.grpGridline.ResumeLayout(false);
            this.grpGridline.PerformLayout();
            this.grpCircular.ResumeLayout(false);
            this.grpCircular.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
    }
}
