/*
 * Shows a borderless window, centred on the screen, whose label fills it with the program name.
 * The window closes when its timer ticks or when the label is clicked anywhere.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.calnodex.AdvRtMonitor.views
{
    /// <summary>
    /// Splash screen: shows the program's name and closes by itself after two seconds, or on a click.
    /// </summary>
    public class frmSplash : Form
    {
        private Label lblName;
        private Timer tmrClose;

        public frmSplash() {
            lblName = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter,
                Text = Configurations.APP_NAME, Font = new Font(FontFamily.GenericSansSerif, 24f, FontStyle.Bold) };
            lblName.Click += (s, e) => Close();
            tmrClose = new Timer { Interval = 2000 };
            // A Windows Forms timer ticks on the UI thread, so Close can be called here directly.
            tmrClose.Tick += (s, e) => Close();

            Controls.Add(lblName);
            ClientSize = new Size(400, 200);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackColor = Color.White;
            // Starting the timer on Shown counts the two seconds from when the window appears.
            // Disposing it on close stops any further ticks.
            Shown += (s, e) => tmrClose.Start();
            FormClosed += (s, e) => tmrClose.Dispose();
        }
    }
}
