/*
 * Shows an image's per-channel histogram and statistics and lets the user choose input and output
 * level ranges for red, green and blue, or for a single gray channel. The controls are sliders,
 * text boxes, auto and reset buttons, and an optional channel sync. The caller passes
 * ImageStatistics to the constructor, may then set InputRanges, OutputRanges and ChannelSync, and
 * reads the ranges back once the dialog returns OK. Six range fields and three channel-presence
 * flags hold the shared state. Slider moves are mirrored into the text boxes, and the text boxes'
 * change handlers write levels into the range fields and trigger syncing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AForge;
using AForge.Imaging;
using AForge.Math;

namespace com.calnodex.AdvRtMonitor.views.dialogs
{
	/// <summary>
	/// Summary description for frmLevelDialog.
	/// </summary>
	public class frmLevelDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtInputMax;
        private System.Windows.Forms.TextBox txtInputMin;
        private System.Windows.Forms.TextBox txtOutputMax;
        private System.Windows.Forms.TextBox txtOutputMin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox chkSync;
        private System.Windows.Forms.ComboBox cboChannel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox2;
        /// <summary>
        /// histogram1 draws the selected channel's counts and reports hover and drag selections;
        /// csInput and csOutput are sliders whose Min and Max mirror the input and output text
        /// boxes.
        /// </summary>
        private AForge.Controls.Histogram histogram1;
        private AForge.Controls.ColorSlider csOutput;
        private AForge.Controls.ColorSlider csInput;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblPercentile;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblLevel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblMedian;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblStdDev;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblMean;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Button btnAutoLevelAll;
        private System.Windows.Forms.Button btnResetLevelAll;
        private System.Windows.Forms.Button btnAutoLevel;
        private System.Windows.Forms.Button btnResetLevel;

		// color for histogram representation
		private static Color[] colors = new Color[]
        {
            Color.FromArgb( 192, 0, 0 ),
            Color.FromArgb( 0, 192, 0 ),
            Color.FromArgb( 0, 0, 192 ),
            Color.FromArgb( 128, 128, 128 )
        };

        /// <summary>
        /// Levels control variables
        /// </summary>
        private IntRange irInputRed = new IntRange(0, 255);
        /// <summary>
        /// Each channel keeps an input range and an output range, all starting at 0..255. In
        /// grayscale mode the red pair stands for the gray channel: the combo handler and the
        /// property setters read only the red fields, while the text handlers write the same value
        /// into all three channels.
        /// </summary>
        private IntRange irInputGreen = new IntRange(0, 255);
        private IntRange irInputBlue = new IntRange(0, 255);
        private IntRange irOutputRed = new IntRange(0, 255);
        private IntRange irOutputGreen = new IntRange(0, 255);
        private IntRange irOutputBlue = new IntRange(0, 255);

        /// <summary>
        /// Computed once in the constructor. An absent channel gets its level controls disabled, is
        /// skipped by auto-level-all and by syncValues, and has its output range forced to 0..255
        /// by the OutputRanges setter.
        /// </summary>
        private bool existRChannel;
        private bool existGChannel;
        private bool existBChannel;

        /// <summary>
        /// Every handler reads these statistics, so they must be set before the first channel is
        /// selected in the constructor.
        /// </summary>
        private ImageStatistics imgStat;

        /// <summary>
        /// Input levels for RGB channels
        /// </summary>
        public IntRange[] InputRanges
        {
            // Builds a fresh array in red, green, blue order on every read, so
            // cboChannel.SelectedIndex can index it directly; in grayscale the only index is 0,
            // which picks the red range.
            get { return new IntRange[] { irInputRed, irInputGreen, irInputBlue }; }
            set
            {
                // A null array, or one whose length is not 3, is ignored and nothing changes.
                if ((value != null) && (value.Length == 3))
                {
                    // Input ranges are stored for all three channels whether present or not,
                    // unlike in OutputRanges.
                    irInputBlue = value[2];
                    irInputGreen = value[1];
                    irInputRed = value[0];

                    IntRange range = new IntRange(0, 255);

                    // Only one channel is displayed at a time, so only the displayed channel's
                    // range, red for gray images, is pushed into the slider and text boxes.
                    if (imgStat.IsGrayscale)
                    {
                        range = irInputRed;
                    }
                    else
                    {
                        // Indexes 0, 1 and 2 map to red, green and blue; any other value leaves
                        // range at 0..255.
                        int selectedChannel = this.cboChannel.SelectedIndex;
                        if (selectedChannel == 0)
                            range = irInputRed;
                        else if (selectedChannel == 1)
                            range = irInputGreen;
                        else if (selectedChannel == 2)
                            range = irInputBlue;
                    }

                    csInput.Min = range.Min;
                    csInput.Max = range.Max;
                    // A changed text raises the TextChanged handler, which parses the value back
                    // into the same field and, for colour images with sync on, copies the selected
                    // channel's ranges over the other present channels.
                    txtInputMin.Text = range.Min.ToString();
                    txtInputMax.Text = range.Max.ToString();
                }
            }
        }

        /// <summary>
        /// Output levels for RGB channels
        /// </summary>
        public IntRange[] OutputRanges
        {
            get { return new IntRange[] { irOutputRed, irOutputGreen, irOutputBlue }; }
            set
            {
                if ((value != null) && (value.Length == 3))
                {
                    // Absent channels get 0..255 whatever the caller passed. For example, if value
                    // holds 10..200 for all three channels and blue is absent, blue ends as
                    // 0..255.
                    irOutputRed = existRChannel ? value[0] : new IntRange(0, 255);
                    irOutputGreen = existGChannel ? value[1] : new IntRange(0, 255);
                    irOutputBlue = existBChannel ? value[2] : new IntRange(0, 255);

                    IntRange range = new IntRange(0, 255);

                    if (imgStat.IsGrayscale)
                    {
                        range = irOutputRed;
                    }
                    else
                    {
                        int selectedChannel = this.cboChannel.SelectedIndex;
                        if(selectedChannel == 0)
                            range = irOutputRed;
                        else if(selectedChannel == 1)
                            range = irOutputGreen;
                        else if (selectedChannel == 2)
                            range = irOutputBlue;
                    }

                    csOutput.Min = range.Min;
                    csOutput.Max = range.Max;
                    // As with the input boxes, these assignments run the output text handlers
                    // whenever the text changes.
                    txtOutputMin.Text = range.Min.ToString();
                    txtOutputMax.Text = range.Max.ToString();
                }
            }
        }

        /// <summary>
        /// Channel synchronization on input/output level adjustments
        /// </summary>
        public bool ChannelSync
        {
            // Reads and writes the checkbox directly, so the designer's checked state is the
            // default; for gray images the box is disabled but keeps its Checked value.
            get { return chkSync.Checked; }
            set { chkSync.Checked = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public frmLevelDialog(ImageStatistics imgStat)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Stored before the flags and the combo box are set up, because selecting index 0
            // below runs cboChannel_SelectedIndexChanged, which reads imgStat and the presence
            // flags.
            this.imgStat = imgStat;

            // A channel counts as present unless at least 99% of its pixels sit at level 0. With
            // 1,000,000 pixels and 995,000 at zero the ratio is 0.995, so the channel is absent
            // and its level controls get disabled. A pixel count of zero gives NaN, which fails
            // the test and also marks the channel absent. Grayscale statistics carry no colour
            // histograms, so the gray one stands for all three channels.
            existRChannel = (imgStat.IsGrayscale ? imgStat.Gray : imgStat.Red).Values[0] / (double)imgStat.PixelsCount < 0.99 ? true : false;
            existGChannel = (imgStat.IsGrayscale ? imgStat.Gray : imgStat.Green).Values[0] / (double)imgStat.PixelsCount < 0.99 ? true : false;
            existBChannel = (imgStat.IsGrayscale ? imgStat.Gray : imgStat.Blue).Values[0] / (double)imgStat.PixelsCount < 0.99 ? true : false;

            // channel selection combo box
            cboChannel.Items.Clear();
            // Gray images get a single combo entry and a disabled channel selector and sync box,
            // since only one channel can be edited.
            if (this.imgStat.IsGrayscale)
            {
                cboChannel.Items.Add("Gray");
                cboChannel.Enabled = false;
                chkSync.Enabled = false;
            }
            else
            {
                cboChannel.Items.AddRange(new string[] { "Red", "Green", "Blue" });
                cboChannel.Enabled = true;
                chkSync.Enabled = true;
            }

            // The combo box starts with no selection, so this assignment changes the index and
            // raises SelectedIndexChanged. That handler fills the histogram, statistics labels and
            // level controls, and replaces the designer's slider values of 2 and 253 with the
            // stored 0..255.
            cboChannel.SelectedIndex = 0;
        }

        /// <summary>
        /// Channel selection change - update histogram
        /// </summary>
        private void cboChannel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Refreshes the dialog for the newly selected channel: histogram data and colour,
            // statistics labels, which level controls are enabled, and the slider and text values
            // taken from the stored ranges.
            Histogram hist = null;
            // This is the sliders' end colour; it stays white for gray images, where no branch
            // below changes it.
            Color color = Color.White;
            IntRange inputRange = new IntRange(0, 255), outputRange = new IntRange(0, 255);
            bool isChannelExist = false;

            int selectedChannel = this.cboChannel.SelectedIndex;
            if (imgStat.IsGrayscale)
            {
                // colors holds red, green and blue at indexes 0 to 2, matching the combo order,
                // and gray at index 3.
                histogram1.Color = colors[3];

                hist = imgStat.Gray;
                inputRange = irInputRed;
                outputRange = irOutputRed;
                isChannelExist = true;
            }
            else
            {
                histogram1.Color = colors[selectedChannel];

                if(selectedChannel == 0)
                {
                    hist = imgStat.Red;
                    inputRange = irInputRed;
                    outputRange = irOutputRed;
                    color = Color.FromArgb(255, 0 , 0);
                    isChannelExist = existRChannel;
                }
                else if(selectedChannel == 1)
                {
                    hist = imgStat.Green;
                    inputRange = irInputGreen;
                    outputRange = irOutputGreen;
                    color = Color.FromArgb(0, 255, 0);
                    isChannelExist = existGChannel;
                }
                else if(selectedChannel == 2)
                {
                    hist = imgStat.Blue;
                    inputRange = irInputBlue;
                    outputRange = irOutputBlue;
                    color = Color.FromArgb(0, 0, 255);
                    isChannelExist = existBChannel;
                }
            }

            histogram1.Values = hist.Values;

            // Mean and standard deviation are shown with two decimals, so 127.456 appears as
            // 127.46; median, min and max are whole levels.
            lblMean.Text = hist.Mean.ToString("F2");
            lblStdDev.Text = hist.StdDev.ToString("F2");
            lblMedian.Text = hist.Median.ToString();
            lblMin.Text = hist.Min.ToString();
            lblMax.Text = hist.Max.ToString();

            // syncValues tests this enabled state, so it must be set before the text boxes below
            // are filled, or filling them for an absent channel would spread its values.
            if (isChannelExist == true)
            {
                this.btnAutoLevel.Enabled = true;
                this.btnResetLevel.Enabled = true;
                this.txtInputMin.Enabled = true;
                this.txtInputMax.Enabled = true;
                this.txtOutputMin.Enabled = true;
                this.txtOutputMax.Enabled = true;
                this.csInput.Enabled = true;
                this.csOutput.Enabled = true;
            }
            else
            {
                this.btnAutoLevel.Enabled = false;
                this.btnResetLevel.Enabled = false;
                this.txtInputMin.Enabled = false;
                this.txtInputMax.Enabled = false;
                this.txtOutputMin.Enabled = false;
                this.txtOutputMax.Enabled = false;
                this.csInput.Enabled = false;
                this.csOutput.Enabled = false;
            }

            // update level controls
            csInput.EndColor = color;
            csInput.Min = inputRange.Min;
            csInput.Max = inputRange.Max;

            csOutput.EndColor = color;
            csOutput.Min = outputRange.Min;
            csOutput.Max = outputRange.Max;
            
            // These assignments run the text handlers when the text differs. With sync on,
            // switching channels therefore copies the newly selected channel's ranges onto the
            // other present channels.
            txtInputMin.Text = inputRange.Min.ToString();
            txtInputMax.Text = inputRange.Max.ToString();
            txtOutputMin.Text = outputRange.Min.ToString();
            txtOutputMax.Text = outputRange.Max.ToString();
        }

        /// <summary>
        /// Channel synchronization checkbox has been checked
        /// </summary>
        private void chkSync_CheckedChanged(object sender, System.EventArgs e)
        {
            // Turning sync on copies the selected channel's ranges to the others at once; turning
            // it off changes nothing, because syncValues acts only while the box is checked.
            syncValues();
        }

        /// <summary>
        /// Input range has been changed
        /// </summary>
        private void csInput_ValuesChanged(object sender, System.EventArgs e)
        {
            // The slider events only mirror values into the text boxes; the text handlers then
            // store them in the range fields.
            txtInputMin.Text = csInput.Min.ToString();
            txtInputMax.Text = csInput.Max.ToString();
        }

        /// <summary>
        /// Input range is being changing
        /// </summary>
        private void csInput_ValuesChanging(object sender, System.EventArgs e)
        {
            // Same mirroring while a handle is still being dragged, so the fields track the drag
            // continuously.
            txtInputMin.Text = csInput.Min.ToString();
            txtInputMax.Text = csInput.Max.ToString();
        }

        /// <summary>
        /// Output range has been changed
        /// </summary>
        private void csOutput_ValuesChanged(object sender, System.EventArgs e)
        {
            // The output slider follows the same path through txtOutputMin and txtOutputMax.
            txtOutputMin.Text = csOutput.Min.ToString();
            txtOutputMax.Text = csOutput.Max.ToString();
        }

        /// <summary>
        /// Output range is being changed
        /// </summary>
        private void csOutput_ValuesChanging(object sender, System.EventArgs e)
        {
            txtOutputMin.Text = csOutput.Min.ToString();
            txtOutputMax.Text = csOutput.Max.ToString();
        }

        /// <summary>
        /// Input minimum level has been changed
        /// </summary>
        private void txtInputMin_TextChanged(object sender, System.EventArgs e)
        {
            // byte.Parse accepts only whole numbers 0 to 255. Empty text, "abc" or "300" throws,
            // the exception is swallowed, and the slider and fields keep their previous values
            // until the box holds a valid level.
            try
            {
                byte val = byte.Parse(txtInputMin.Text);
                csInput.Min = val;

                // For colour images only the selected channel is written, and syncValues may then
                // spread it; for gray images all three channels get the value, so any channel read
                // later agrees.
                if (!imgStat.IsGrayscale)
                {
                    // update setup array
                    switch (cboChannel.SelectedIndex)
                    {
                        case 0:
                            irInputRed.Min = val;
                            break;
                        case 1:
                            irInputGreen.Min = val;
                            break;
                        case 2:
                            irInputBlue.Min = val;
                            break;
                    }

                    // Runs after the selected field is updated, so the value copied to the other
                    // channels is the new one.
                    syncValues();
                }
                else
                {
                    // Assigned right to left, so all three minimums end equal to val.
                    irInputRed.Min = irInputGreen.Min = irInputBlue.Min = val;
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Input maximum level has been changed
        /// </summary>
        private void txtInputMax_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Same parsing rule as the minimum: non-numeric text or a value outside 0..255
                // leaves everything unchanged.
                byte val = byte.Parse(txtInputMax.Text);
                csInput.Max = val;

                if (!imgStat.IsGrayscale)
                {
                    // update setup array
                    switch (cboChannel.SelectedIndex)
                    {
                        case 0:
                            irInputRed.Max = val;
                            break;
                        case 1:
                            irInputGreen.Max = val;
                            break;
                        case 2:
                            irInputBlue.Max = val;
                            break;
                    }

                    syncValues();
                }
                else
                {
                    irInputRed.Max = irInputGreen.Max = irInputBlue.Max = val;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Output minimum level has been changed
        /// </summary>
        private void txtOutputMin_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Output levels follow the same parse, store and sync path as the input levels.
                byte val = byte.Parse(txtOutputMin.Text);
                csOutput.Min = val;

                if (!imgStat.IsGrayscale)
                {
                    // update setup array
                    switch (cboChannel.SelectedIndex)
                    {
                        case 0:
                            irOutputRed.Min = val;
                            break;
                        case 1:
                            irOutputGreen.Min = val;
                            break;
                        case 2:
                            irOutputBlue.Min = val;
                            break;
                    }

                    syncValues();
                }
                else
                {
                    irOutputRed.Min = irOutputGreen.Min = irOutputBlue.Min = val;
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Output maximum level has been changed
        /// </summary>
        private void txtOutputMax_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                byte val = byte.Parse(txtOutputMax.Text);
                csOutput.Max = val;

                if (!imgStat.IsGrayscale)
                {
                    // update setup array
                    switch (cboChannel.SelectedIndex)
                    {
                        case 0:
                            irOutputRed.Max = val;
                            break;
                        case 1:
                            irOutputGreen.Max = val;
                            break;
                        case 2:
                            irOutputBlue.Max = val;
                            break;
                    }

                    syncValues();
                }
                else
                {
                    irOutputRed.Max = irOutputGreen.Max = irOutputBlue.Max = val;
                }
            }
            catch (Exception)
            {
            }
        }

        // On histogram position change
        private void histogram1_PositionChanged(object sender, AForge.Controls.HistogramEventArgs e)
        {
            // A position of -1 means the pointer is outside the histogram, and the labels are then
            // cleared.
            int position = e.Position;
            Histogram hist = null;

            // get the current histogram
            if (imgStat.IsGrayscale)
            {
                hist = imgStat.Gray;
            }
            else
            {
                // Picks the same histogram the combo handler displays, so the position indexes the
                // values on screen.
                switch (cboChannel.SelectedIndex)
                {
                    case 0:
                        hist = imgStat.Red;
                        break;
                    case 1:
                        hist = imgStat.Green;
                        break;
                    case 2:
                        hist = imgStat.Blue;
                        break;
                }
            }

            if (position != -1)
            {
                lblLevel.Text = position.ToString();
                lblCount.Text = hist.Values[position].ToString();
                // The share is count times 100 over all pixels, computed in float; 2,500 pixels at
                // the level out of 100,000 shows as 2.50.
                lblPercentile.Text = (hist.Values[position] * 100.0f / imgStat.PixelsCount).ToString("F2");
            }
            else
            {
                lblLevel.Text = "";
                lblCount.Text = "";
                lblPercentile.Text = "";
            }
        }

        // On histogram selection change
        private void histogram1_SelectionChanged(object sender, AForge.Controls.HistogramEventArgs e)
        {
            int min = e.Min;
            int max = e.Max;
            int count = 0;
            Histogram hist = null;

            // get the current histogram
            if (imgStat.IsGrayscale)
            {
                hist = imgStat.Gray;
            }
            else
            {
                switch (cboChannel.SelectedIndex)
                {
                    case 0:
                        hist = imgStat.Red;
                        break;
                    case 1:
                        hist = imgStat.Green;
                        break;
                    case 2:
                        hist = imgStat.Blue;
                        break;
                }
            }

            // Both ends are inclusive. A selection of 10 to 12 with counts 5, 7 and 8 gives 20,
            // shown as "10...12" and 2.00 percent for 1,000 pixels.
            for (int i = min; i <= max; i++)
            {
                count += hist.Values[i];
            }


            lblLevel.Text = min + "..." + max;
            lblCount.Text = count.ToString();
            lblPercentile.Text = (count * 100.0f / imgStat.PixelsCount).ToString("F2");
        }

        // On button: reset all
        private void btnResetLevelAll_Click(object sender, System.EventArgs e)
        {
            // Resets the input and output ranges of all three channels to 0..255, present or
            // absent, then refreshes only the selected channel's boxes.
            irInputRed.Min = irInputGreen.Min = irInputBlue.Min = 0;
            irInputRed.Max = irInputGreen.Max = irInputBlue.Max = 255;
            irOutputRed.Min = irOutputGreen.Min = irOutputBlue.Min = 0;
            irOutputRed.Max = irOutputGreen.Max = irOutputBlue.Max = 255;

            // update
            txtInputMin.Text = InputRanges[cboChannel.SelectedIndex].Min.ToString();
            txtInputMax.Text = InputRanges[cboChannel.SelectedIndex].Max.ToString();
            txtOutputMin.Text = OutputRanges[cboChannel.SelectedIndex].Min.ToString();
            txtOutputMax.Text = OutputRanges[cboChannel.SelectedIndex].Max.ToString();
        }

        // On button: auto level all
        private void btnAutoLevelAll_Click(object sender, System.EventArgs e)
        {
            // Absent channels keep these sentinels, 255 for the minimum and 0 for the maximum, so
            // they never win the comparisons below.
            int autoInMinR = 255, autoInMinG = 255, autoInMinB = 255;
            int autoInMaxR = 0, autoInMaxG = 0, autoInMaxB = 0;

            // auto adjust
            if (existRChannel)
            {
                // GetRange returns the range around the median holding the share of pixels given
                // by Configurations.AUTOLEVEL_THRESHOLD. For gray images all three channels use
                // the gray histogram and so get the same range.
                irInputRed = (imgStat.IsGrayscale ? imgStat.Gray : imgStat.Red).GetRange(Configurations.AUTOLEVEL_THRESHOLD);
                autoInMinR = irInputRed.Min;
                autoInMaxR = irInputRed.Max;
            }
            if (existGChannel)
            {
                irInputGreen = (imgStat.IsGrayscale ? imgStat.Gray : imgStat.Green).GetRange(Configurations.AUTOLEVEL_THRESHOLD);
                autoInMinG = irInputGreen.Min;
                autoInMaxG = irInputGreen.Max;
            }
            if (existBChannel)
            {
                irInputBlue = (imgStat.IsGrayscale ? imgStat.Gray : imgStat.Blue).GetRange(Configurations.AUTOLEVEL_THRESHOLD);
                autoInMinB = irInputBlue.Min;
                autoInMaxB = irInputBlue.Max;
            }

            // With sync on, every present channel gets one shared input range that covers each
            // channel's auto range.
            if (chkSync.Checked)
            {
                // Takes the smallest minimum and the next line the largest maximum. With red
                // 12..240, green 20..230 and no blue, min is 12 and max is 240, and both present
                // channels get 12..240.
                int min = (autoInMinR < autoInMinG) ? ((autoInMinR < autoInMinB) ? autoInMinR : autoInMinB) : ((autoInMinG < autoInMinB) ? autoInMinG : autoInMinB);
                int max = (autoInMaxR > autoInMaxG) ? ((autoInMaxR > autoInMaxB) ? autoInMaxR : autoInMaxB) : ((autoInMaxG > autoInMaxB) ? autoInMaxG : autoInMaxB);

                // Only present channels are overwritten; an absent channel keeps whatever input
                // range it had.
                if (existRChannel)
                {
                    irInputRed.Min = min;
                    irInputRed.Max = max;
                }
                if (existGChannel)
                {
                    irInputGreen.Min = min;
                    irInputGreen.Max = max;
                }
                if (existBChannel)
                {
                    irInputBlue.Min = min;
                    irInputBlue.Max = max;
                }
            }

            // update setup control
            txtInputMin.Text = InputRanges[cboChannel.SelectedIndex].Min.ToString();
            txtInputMax.Text = InputRanges[cboChannel.SelectedIndex].Max.ToString();
        }

        // On button: auto level
        private void btnAutoLevel_Click(object sender, System.EventArgs e)
        {
            // auto adjust
            if (cboChannel.SelectedIndex == 0)
            {
                // For gray images the only index is 0, so the gray histogram is used; indexes 1
                // and 2 occur only for colour images.
                irInputRed = (imgStat.IsGrayscale ? imgStat.Gray : imgStat.Red).GetRange(Configurations.AUTOLEVEL_THRESHOLD);
            }
            else if (cboChannel.SelectedIndex == 1)
            {
                irInputGreen = imgStat.Green.GetRange(Configurations.AUTOLEVEL_THRESHOLD);
            }
            else if (cboChannel.SelectedIndex == 2)
            {
                irInputBlue = imgStat.Blue.GetRange(Configurations.AUTOLEVEL_THRESHOLD);
            }

            // update setup control
            txtInputMin.Text = InputRanges[cboChannel.SelectedIndex].Min.ToString();
            txtInputMax.Text = InputRanges[cboChannel.SelectedIndex].Max.ToString();

            // syncronize input and output
            syncValues();
        }

        // On button: reset level
        private void btnResetLevel_Click(object sender, System.EventArgs e)
        {
            // Resets input and output of the selected channel only; other channels change only if
            // the text handlers below run syncValues.
            if (cboChannel.SelectedIndex == 0)
            {
                irInputRed.Min = 0; irInputRed.Max = 255;
                irOutputRed.Min = 0; irOutputRed.Max = 255;
            }
            else if (cboChannel.SelectedIndex == 1)
            {
                irInputGreen.Min = 0; irInputGreen.Max = 255;
                irOutputGreen.Min = 0; irOutputGreen.Max = 255;
            }
            else if (cboChannel.SelectedIndex == 2)
            {
                irInputBlue.Min = 0; irInputBlue.Max = 255;
                irOutputBlue.Min = 0; irOutputBlue.Max = 255;
            }

            // update setup control
            txtInputMin.Text = InputRanges[cboChannel.SelectedIndex].Min.ToString();
            txtInputMax.Text = InputRanges[cboChannel.SelectedIndex].Max.ToString();
            txtOutputMin.Text = OutputRanges[cboChannel.SelectedIndex].Min.ToString();
            txtOutputMax.Text = OutputRanges[cboChannel.SelectedIndex].Max.ToString();
        }

        // On button: Ok
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Assigning DialogResult closes a form shown with ShowDialog. Cancel needs no handler
            // because the designer sets btnCancel.DialogResult.
            DialogResult = DialogResult.OK;
        }

        // Syncronize values for all channels
        private void syncValues()
        {
            // Copies the selected channel's fields, which the text boxes update only with valid
            // levels, so an empty or out-of-range box is not copied. The selected channel's own
            // fields are updated by the caller. Only present channels are overwritten. Nothing
            // happens while sync is off or the selected channel is absent, because its text boxes
            // are then disabled.
            if (chkSync.Checked && (txtInputMin.Enabled == true))
            {
                // The selected channel's values are read through the properties, whose arrays
                // follow the combo's red, green, blue order.
                int inMin = InputRanges[cboChannel.SelectedIndex].Min;
                int inMax = InputRanges[cboChannel.SelectedIndex].Max;
                int outMin = OutputRanges[cboChannel.SelectedIndex].Min;
                int outMax = OutputRanges[cboChannel.SelectedIndex].Max;

                // Skipping the selected index keeps a channel from being written onto itself.
                if (existRChannel == true && cboChannel.SelectedIndex != 0)
                {
                    irInputRed.Min = inMin;
                    irInputRed.Max = inMax;
                    irOutputRed.Min = outMin;
                    irOutputRed.Max = outMax;
                }
                if (existGChannel == true && cboChannel.SelectedIndex != 1)
                {
                    irInputGreen.Min = inMin;
                    irInputGreen.Max = inMax;
                    irOutputGreen.Min = outMin;
                    irOutputGreen.Max = outMax;
                }
                if (existBChannel == true && cboChannel.SelectedIndex != 2)
                {
                    irInputBlue.Min = inMin;
                    irInputBlue.Max = inMax;
                    irOutputBlue.Min = outMin;
                    irOutputBlue.Max = outMax;
                }
            }
        }

		/// <summary>
		/// Disposes the designer container when called with disposing true, then lets the base form
		/// release its controls and handle.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null and this check
				// skips the call.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtInputMax = new System.Windows.Forms.TextBox();
            this.txtInputMin = new System.Windows.Forms.TextBox();
            this.txtOutputMax = new System.Windows.Forms.TextBox();
            this.txtOutputMin = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.chkSync = new System.Windows.Forms.CheckBox();
            this.cboChannel = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblMax = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblPercentile = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblLevel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblMedian = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblStdDev = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblMean = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btnAutoLevelAll = new System.Windows.Forms.Button();
            this.btnResetLevelAll = new System.Windows.Forms.Button();
            this.btnAutoLevel = new System.Windows.Forms.Button();
            this.btnResetLevel = new System.Windows.Forms.Button();
            this.histogram1 = new AForge.Controls.Histogram();
            this.csOutput = new AForge.Controls.ColorSlider();
            this.csInput = new AForge.Controls.ColorSlider();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Location = new System.Drawing.Point(256, 481);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCancel.Size = new System.Drawing.Size(68, 26);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.Location = new System.Drawing.Point(182, 481);
            this.btnOK.Name = "btnOK";
            this.btnOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnOK.Size = new System.Drawing.Size(68, 26);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 304);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 18);
            this.label2.TabIndex = 57;
            this.label2.Text = "&Input levels:";
            // 
            // txtInputMax
            // 
            this.txtInputMax.Location = new System.Drawing.Point(262, 354);
            this.txtInputMax.Name = "txtInputMax";
            this.txtInputMax.Size = new System.Drawing.Size(60, 21);
            this.txtInputMax.TabIndex = 3;
            this.txtInputMax.TextChanged += new System.EventHandler(this.txtInputMax_TextChanged);
            // 
            // txtInputMin
            // 
            this.txtInputMin.Location = new System.Drawing.Point(12, 354);
            this.txtInputMin.Name = "txtInputMin";
            this.txtInputMin.Size = new System.Drawing.Size(60, 21);
            this.txtInputMin.TabIndex = 2;
            this.txtInputMin.TextChanged += new System.EventHandler(this.txtInputMin_TextChanged);
            // 
            // txtOutputMax
            // 
            this.txtOutputMax.Location = new System.Drawing.Point(262, 443);
            this.txtOutputMax.Name = "txtOutputMax";
            this.txtOutputMax.Size = new System.Drawing.Size(60, 21);
            this.txtOutputMax.TabIndex = 5;
            this.txtOutputMax.TextChanged += new System.EventHandler(this.txtOutputMax_TextChanged);
            // 
            // txtOutputMin
            // 
            this.txtOutputMin.Location = new System.Drawing.Point(12, 443);
            this.txtOutputMin.Name = "txtOutputMin";
            this.txtOutputMin.Size = new System.Drawing.Size(60, 21);
            this.txtOutputMin.TabIndex = 4;
            this.txtOutputMin.TextChanged += new System.EventHandler(this.txtOutputMin_TextChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 393);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 18);
            this.label3.TabIndex = 60;
            this.label3.Text = "&Output levels:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(12, 44);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(310, 2);
            this.pictureBox1.TabIndex = 66;
            this.pictureBox1.TabStop = false;
            // 
            // chkSync
            // 
            this.chkSync.Checked = true;
            this.chkSync.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSync.Location = new System.Drawing.Point(198, 12);
            this.chkSync.Name = "chkSync";
            this.chkSync.Size = new System.Drawing.Size(125, 26);
            this.chkSync.TabIndex = 1;
            this.chkSync.Text = "&Sync channels";
            this.chkSync.CheckedChanged += new System.EventHandler(this.chkSync_CheckedChanged);
            // 
            // cboChannel
            // 
            this.cboChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChannel.Location = new System.Drawing.Point(72, 12);
            this.cboChannel.Name = "cboChannel";
            this.cboChannel.Size = new System.Drawing.Size(108, 20);
            this.cboChannel.TabIndex = 0;
            this.cboChannel.SelectedIndexChanged += new System.EventHandler(this.cboChannel_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 17);
            this.label1.TabIndex = 63;
            this.label1.Text = "&Channel:";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Location = new System.Drawing.Point(12, 384);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(310, 2);
            this.pictureBox2.TabIndex = 67;
            this.pictureBox2.TabStop = false;
            // 
            // lblMax
            // 
            this.lblMax.Location = new System.Drawing.Point(200, 272);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(48, 15);
            this.lblMax.TabIndex = 83;
            this.lblMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMin
            // 
            this.lblMin.Location = new System.Drawing.Point(71, 272);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(48, 15);
            this.lblMin.TabIndex = 82;
            this.lblMin.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(133, 272);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(36, 15);
            this.label9.TabIndex = 81;
            this.label9.Text = "Max:";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(17, 272);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(36, 15);
            this.label8.TabIndex = 80;
            this.label8.Text = "Min:";
            // 
            // lblPercentile
            // 
            this.lblPercentile.Location = new System.Drawing.Point(200, 250);
            this.lblPercentile.Name = "lblPercentile";
            this.lblPercentile.Size = new System.Drawing.Size(48, 16);
            this.lblPercentile.TabIndex = 79;
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(200, 229);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(48, 16);
            this.lblCount.TabIndex = 78;
            // 
            // lblLevel
            // 
            this.lblLevel.Location = new System.Drawing.Point(200, 207);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(48, 16);
            this.lblLevel.TabIndex = 77;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(133, 250);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 17);
            this.label7.TabIndex = 76;
            this.label7.Text = "Percentile:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(133, 229);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 16);
            this.label6.TabIndex = 75;
            this.label6.Text = "Count:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(133, 207);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 14);
            this.label5.TabIndex = 74;
            this.label5.Text = "Level:";
            // 
            // lblMedian
            // 
            this.lblMedian.Location = new System.Drawing.Point(71, 250);
            this.lblMedian.Name = "lblMedian";
            this.lblMedian.Size = new System.Drawing.Size(48, 15);
            this.lblMedian.TabIndex = 73;
            this.lblMedian.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(17, 250);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 72;
            this.label4.Text = "Median:";
            // 
            // lblStdDev
            // 
            this.lblStdDev.Location = new System.Drawing.Point(71, 229);
            this.lblStdDev.Name = "lblStdDev";
            this.lblStdDev.Size = new System.Drawing.Size(48, 15);
            this.lblStdDev.TabIndex = 71;
            this.lblStdDev.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(17, 229);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 12);
            this.label10.TabIndex = 70;
            this.label10.Text = "Std Dev:";
            // 
            // lblMean
            // 
            this.lblMean.Location = new System.Drawing.Point(71, 207);
            this.lblMean.Name = "lblMean";
            this.lblMean.Size = new System.Drawing.Size(48, 15);
            this.lblMean.TabIndex = 69;
            this.lblMean.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(17, 207);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 13);
            this.label11.TabIndex = 68;
            this.label11.Text = "Mean:";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Location = new System.Drawing.Point(12, 294);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(310, 2);
            this.pictureBox3.TabIndex = 84;
            this.pictureBox3.TabStop = false;
            // 
            // btnAutoLevelAll
            // 
            this.btnAutoLevelAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutoLevelAll.BackColor = System.Drawing.SystemColors.Control;
            this.btnAutoLevelAll.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnAutoLevelAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAutoLevelAll.Location = new System.Drawing.Point(12, 481);
            this.btnAutoLevelAll.Name = "btnAutoLevelAll";
            this.btnAutoLevelAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnAutoLevelAll.Size = new System.Drawing.Size(68, 26);
            this.btnAutoLevelAll.TabIndex = 6;
            this.btnAutoLevelAll.TabStop = false;
            this.btnAutoLevelAll.Text = "&Auto";
            this.btnAutoLevelAll.UseVisualStyleBackColor = true;
            this.btnAutoLevelAll.Click += new System.EventHandler(this.btnAutoLevelAll_Click);
            // 
            // btnResetLevelAll
            // 
            this.btnResetLevelAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetLevelAll.BackColor = System.Drawing.SystemColors.Control;
            this.btnResetLevelAll.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnResetLevelAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnResetLevelAll.Location = new System.Drawing.Point(86, 481);
            this.btnResetLevelAll.Name = "btnResetLevelAll";
            this.btnResetLevelAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnResetLevelAll.Size = new System.Drawing.Size(68, 26);
            this.btnResetLevelAll.TabIndex = 7;
            this.btnResetLevelAll.TabStop = false;
            this.btnResetLevelAll.Text = "&Reset";
            this.btnResetLevelAll.UseVisualStyleBackColor = true;
            this.btnResetLevelAll.Click += new System.EventHandler(this.btnResetLevelAll_Click);
            // 
            // btnAutoLevel
            // 
            this.btnAutoLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutoLevel.BackColor = System.Drawing.SystemColors.Control;
            this.btnAutoLevel.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnAutoLevel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAutoLevel.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.tb_in;
            this.btnAutoLevel.Location = new System.Drawing.Point(267, 267);
            this.btnAutoLevel.Name = "btnAutoLevel";
            this.btnAutoLevel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnAutoLevel.Size = new System.Drawing.Size(23, 23);
            this.btnAutoLevel.TabIndex = 85;
            this.btnAutoLevel.TabStop = false;
            this.btnAutoLevel.UseVisualStyleBackColor = true;
            this.btnAutoLevel.Click += new System.EventHandler(this.btnAutoLevel_Click);
            // 
            // btnResetLevel
            // 
            this.btnResetLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetLevel.BackColor = System.Drawing.SystemColors.Control;
            this.btnResetLevel.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnResetLevel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnResetLevel.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.tb_reset;
            this.btnResetLevel.Location = new System.Drawing.Point(292, 267);
            this.btnResetLevel.Name = "btnResetLevel";
            this.btnResetLevel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnResetLevel.Size = new System.Drawing.Size(30, 23);
            this.btnResetLevel.TabIndex = 86;
            this.btnResetLevel.TabStop = false;
            this.btnResetLevel.UseVisualStyleBackColor = true;
            this.btnResetLevel.Click += new System.EventHandler(this.btnResetLevel_Click);
            // 
            // histogram1
            // 
            this.histogram1.AllowSelection = true;
            this.histogram1.Location = new System.Drawing.Point(12, 52);
            this.histogram1.Name = "histogram1";
            this.histogram1.Size = new System.Drawing.Size(310, 151);
            this.histogram1.TabIndex = 56;
            this.histogram1.Text = "histogram1";
            this.histogram1.Values = null;
            this.histogram1.PositionChanged += new AForge.Controls.HistogramEventHandler(this.histogram1_PositionChanged);
            this.histogram1.SelectionChanged += new AForge.Controls.HistogramEventHandler(this.histogram1_SelectionChanged);
            // 
            // csOutput
            // 
            this.csOutput.Location = new System.Drawing.Point(12, 414);
            this.csOutput.Max = 253;
            this.csOutput.Min = 2;
            this.csOutput.Name = "csOutput";
            this.csOutput.Size = new System.Drawing.Size(310, 23);
            this.csOutput.TabIndex = 55;
            this.csOutput.Text = "colorSlider2";
            this.csOutput.ValuesChanged += new System.EventHandler(this.csOutput_ValuesChanged);
            this.csOutput.ValuesChanging += new System.EventHandler(this.csOutput_ValuesChanging);
            // 
            // csInput
            // 
            this.csInput.Location = new System.Drawing.Point(12, 325);
            this.csInput.Max = 253;
            this.csInput.Min = 2;
            this.csInput.Name = "csInput";
            this.csInput.Size = new System.Drawing.Size(310, 23);
            this.csInput.TabIndex = 54;
            this.csInput.Text = "colorSlider1";
            this.csInput.ValuesChanged += new System.EventHandler(this.csInput_ValuesChanged);
            this.csInput.ValuesChanging += new System.EventHandler(this.csInput_ValuesChanging);
            // 
            // frmLevelDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(336, 519);
            this.Controls.Add(this.btnResetLevel);
            this.Controls.Add(this.btnAutoLevel);
            this.Controls.Add(this.btnResetLevelAll);
            this.Controls.Add(this.btnAutoLevelAll);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblPercentile);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblLevel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblMedian);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblStdDev);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lblMean);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.chkSync);
            this.Controls.Add(this.cboChannel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtOutputMax);
            this.Controls.Add(this.txtOutputMin);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtInputMax);
            this.Controls.Add(this.txtInputMin);
            this.Controls.Add(this.histogram1);
            this.Controls.Add(this.csOutput);
            this.Controls.Add(this.csInput);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmLevelDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Level Options";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
    }
}
