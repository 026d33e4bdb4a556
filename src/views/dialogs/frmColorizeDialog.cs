/*
 * Lets the user pick one colour. A panel shows the current choice, and clicking the panel or
 * Select opens the system colour dialog seeded with that colour. OK copies the panel colour into
 * SelectedColor, so Cancel or closing the window leaves SelectedColor at the colour passed in.
 * StartPosition is Manual, so the caller places the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.calnodex.AdvRtMonitor.views.dialogs
{
    /// <summary>
    /// Picks the colour of the Colorize effect; the caller reads SelectedColor after OK.
    /// </summary>
    public class frmColorizeDialog : Form
    {
        private Panel pnlColor;

        public Color SelectedColor { get; private set; }

        public frmColorizeDialog(Color color) {
            SelectedColor = color;
            Label lblColor = new Label { Text = "Color:", Location = new Point(12, 18), AutoSize = true };
            pnlColor = new Panel { BackColor = color, BorderStyle = BorderStyle.FixedSingle, Location = new Point(60, 12), Size = new Size(80, 26) };
            Button btnColor = new Button { Text = "Select...", Location = new Point(150, 13) };
            Button btnOK = new Button { Text = "OK", Location = new Point(69, 52), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(150, 52), DialogResult = DialogResult.Cancel };
            pnlColor.Click += btnColor_Click;
            btnColor.Click += btnColor_Click;
            // This runs before the modal dialog closes, because the button's DialogResult takes
            // effect only once click handling returns.
            btnOK.Click += (s, e) => SelectedColor = pnlColor.BackColor;

            Controls.AddRange(new Control[] { lblColor, pnlColor, btnColor, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(237, 86);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Colorize";
        }

        private void btnColor_Click(object sender, EventArgs e) {
            // FullOpen shows the custom-colour area at once. Cancel there keeps the panel colour.
            using (ColorDialog cdlg = new ColorDialog { Color = pnlColor.BackColor, FullOpen = true }) {
                if (DialogResult.OK == cdlg.ShowDialog()) {
                    pnlColor.BackColor = cdlg.Color;
                }
            }
        }
    }
}
