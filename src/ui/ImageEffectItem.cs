/*
 * Builds one effect row as a UserControl whose child controls are created and placed at fixed
 * pixel positions in the constructor. Each child event is raised again as the row's own event with
 * the row as sender, so a host subscribes to the row and not to the inner controls. Most
 * properties are write-only pass-throughs to one child. The second slider's properties convert
 * between decimal values and integer slider positions through the factor, so set Slider2Factor
 * before its maximum, minimum, change sizes, tick frequency and value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace com.calnodex.AdvRtMonitor.ui
{
    /// <summary>
    /// One effect row of the Image Enhancement panel: a check box with icon and text, two buttons on
    /// its right, an int slider and a decimal slider (its value is the position times Slider2Factor),
    /// and four small buttons under the buttons.
    /// </summary>
    public class ImageEffectItem : UserControl
    {
        private CheckBox chkItem = new CheckBox();
        private Button btn1 = new Button(), btn2 = new Button();
        private Button[] smallButtons = new Button[4];
        private TrackBar slider1 = new TrackBar(), slider2 = new TrackBar();
        /// <summary>
        /// Decimal units per slider2 position. It defaults to 1, where decimal values equal
        /// positions. toSteps divides by it, so it must not be zero.
        /// </summary>
        private decimal factor = 1;

        public event EventHandler CheckStateChanged;
        public event EventHandler Button1Clicked;
        public event EventHandler SmallButton1Clicked, SmallButton2Clicked, SmallButton3Clicked, SmallButton4Clicked;
        public event EventHandler Slider1ValueChanged, Slider2ValueChanged;

        public ImageEffectItem()
        {
            chkItem.SetBounds(2, 2, 180, 22);
            chkItem.TextImageRelation = TextImageRelation.ImageBeforeText;
            // Each raise checks for null, so with no subscriber the change or click is ignored.
            chkItem.CheckedChanged += delegate { if (CheckStateChanged != null) CheckStateChanged(this, EventArgs.Empty); };

            btn1.SetBounds(232, 1, 24, 24);
            btn2.SetBounds(258, 1, 24, 24);
            btn1.Click += delegate { if (Button1Clicked != null) Button1Clicked(this, EventArgs.Empty); };

            // Both sliders get the same bounds and so overlap. With both visible, slider1 is on
            // top because it is added to Controls before slider2.
            foreach (TrackBar slider in new TrackBar[] { slider1, slider2 })
            {
                slider.SetBounds(20, 24, 180, 24);
                // With AutoSize off, the 24-pixel height is kept instead of the TrackBar choosing
                // its own height.
                slider.AutoSize = false;
                slider.TickStyle = TickStyle.None;
            }
            slider1.ValueChanged += delegate { if (Slider1ValueChanged != null) Slider1ValueChanged(this, EventArgs.Empty); };
            slider2.ValueChanged += delegate { if (Slider2ValueChanged != null) Slider2ValueChanged(this, EventArgs.Empty); };

            // One handler per small button, in the same order as smallButtons, so the loop can
            // wire button i to the matching SmallButtonNClicked event.
            EventHandler[] clicks = new EventHandler[] {
                delegate { if (SmallButton1Clicked != null) SmallButton1Clicked(this, EventArgs.Empty); },
                delegate { if (SmallButton2Clicked != null) SmallButton2Clicked(this, EventArgs.Empty); },
                delegate { if (SmallButton3Clicked != null) SmallButton3Clicked(this, EventArgs.Empty); },
                delegate { if (SmallButton4Clicked != null) SmallButton4Clicked(this, EventArgs.Empty); } };
            for (int i = 0; i < 4; i++)
            {
                smallButtons[i] = new Button();
                // The small buttons sit in a row 20 pixels apart under btn1 and btn2. For i = 3
                // the button spans x 262 to 282, ending where btn2 ends.
                smallButtons[i].SetBounds(202 + i * 20, 27, 20, 20);
                smallButtons[i].Click += clicks[i];
            }

            this.Controls.AddRange(new Control[] { chkItem, btn1, btn2, slider1, slider2 });
            this.Controls.AddRange(smallButtons);
        }

        /// <summary>
        /// UserControl hides Text from the designer and the editor. These attributes show it again
        /// and let the designer store it, while the value itself is the check box caption.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return chkItem.Text; }
            set { chkItem.Text = value; }
        }

        public bool Checked { get { return chkItem.Checked; } set { chkItem.Checked = value; } }
        public Image Icon { set { chkItem.Image = value; } }

        public Image Button1Image { set { btn1.Image = value; } }
        public bool Button1Visible { set { btn1.Visible = value; } }
        public Image Button2Image { set { btn2.Image = value; } }
        public bool Button2Visible { set { btn2.Visible = value; } }

        public Image SmallButton1Image { set { smallButtons[0].Image = value; } }
        public bool SmallButton1Visible { set { smallButtons[0].Visible = value; } }
        public Image SmallButton2Image { set { smallButtons[1].Image = value; } }
        public bool SmallButton2Visible { set { smallButtons[1].Visible = value; } }
        public Image SmallButton3Image { set { smallButtons[2].Image = value; } }
        public bool SmallButton3Visible { set { smallButtons[2].Visible = value; } }
        public Image SmallButton4Image { set { smallButtons[3].Image = value; } }
        public bool SmallButton4Visible { set { smallButtons[3].Visible = value; } }
        public Color SmallButton4BackColor { set { smallButtons[3].BackColor = value; } }

        public int Slider1Value
        {
            get { return slider1.Value; }
            // Clamps into the current range so the TrackBar setter does not throw. With Minimum 0
            // and Maximum 100, 150 sets 100 and -5 sets 0.
            set { slider1.Value = Math.Max(slider1.Minimum, Math.Min(slider1.Maximum, value)); }
        }
        public int Slider1Maximum { set { slider1.Maximum = value; } }
        public int Slider1Minimum { set { slider1.Minimum = value; } }
        public int Slider1SmallChange { set { slider1.SmallChange = value; } }
        public int Slider1LargeChange { set { slider1.LargeChange = value; } }
        public int Slider1TickFrequency { set { slider1.TickFrequency = value; } }
        public bool Slider1Visible { set { slider1.Visible = value; } }

        /// <summary>
        /// Only later conversions use the new factor. Positions already set stay put, so changing
        /// the factor rescales what Slider2Value returns.
        /// </summary>
        public decimal Slider2Factor { set { factor = value; } }
        public decimal Slider2Value
        {
            // Position times factor: position 24 with factor 0.1 returns 2.4.
            get { return slider2.Value * factor; }
            // Converts to a position first, then clamps to the slider range.
            set { slider2.Value = Math.Max(slider2.Minimum, Math.Min(slider2.Maximum, toSteps(value))); }
        }
        public decimal Slider2Maximum { set { slider2.Maximum = toSteps(value); } }
        public decimal Slider2Minimum { set { slider2.Minimum = toSteps(value); } }
        public decimal Slider2SmallChange { set { slider2.SmallChange = toSteps(value); } }
        public decimal Slider2LargeChange { set { slider2.LargeChange = toSteps(value); } }
        public decimal Slider2TickFrequency { set { slider2.TickFrequency = toSteps(value); } }
        public bool Slider2Visible { set { slider2.Visible = value; } }

        /// <summary>
        /// Finds the nearest position. Math.Round on decimal rounds halves to even: with factor
        /// 0.1, 2.35 gives 23.5 and rounds to 24, while 2.25 gives 22.5 and rounds to 22. A
        /// quotient outside the int range makes the cast throw OverflowException.
        /// </summary>
        private int toSteps(decimal value)
        {
            return (int)Math.Round(value / factor);
        }
    }
}
