/*
 * Shows the stored capture file name in a text box. On OK it writes the text back to the shared
 * Configurations instance and saves it. The configuration is read once, when the form is built.
 * The text is stored exactly as typed, even empty. The caller places the window, since
 * StartPosition is Manual.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.calnodex.AdvRtMonitor.views.dialogs
{
    /// <summary>
    /// Edits the capture file name (Configurations.CaptureFileName); OK keeps and saves it, Cancel leaves it.
    /// </summary>
    public class frmFilenameDialog : Form
    {
        private Configurations config;
        private TextBox txtFilename;

        public frmFilenameDialog() {
            config = Configurations.GetInstance();
            Label lblFilename = new Label { Text = "Capture File Name:", Location = new Point(12, 12), AutoSize = true };
            txtFilename = new TextBox { Text = config.CaptureFileName, Location = new Point(12, 32), Width = 240 };
            Button btnOK = new Button { Text = "OK", Location = new Point(96, 64), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(177, 64), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;

            Controls.AddRange(new Control[] { lblFilename, txtFilename, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(264, 98);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "File Name";
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // Saving right after the assignment persists the name rather than only holding it in
            // memory.
            config.CaptureFileName = txtFilename.Text;
            config.SaveConfiguration();
        }
    }
}
