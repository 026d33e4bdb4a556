/*
 * Edits the capture folder as text, with a browse button that fills the box from the system folder
 * picker. Nothing is written before OK, which stores the text in the shared Configurations
 * instance and saves it. So Cancel discards both typing and browsing. The caller positions the
 * window because StartPosition is Manual.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.calnodex.AdvRtMonitor.views.dialogs
{
    /// <summary>
    /// Edits the capture folder (Configurations.CaptureTargetFolder); OK keeps and saves it, Cancel leaves it.
    /// </summary>
    public class frmLocationDialog : Form
    {
        private Configurations config;
        private TextBox txtFolder;

        public frmLocationDialog() {
            config = Configurations.GetInstance();
            Label lblFolder = new Label { Text = "Capture Folder:", Location = new Point(12, 12), AutoSize = true };
            txtFolder = new TextBox { Text = config.CaptureTargetFolder, Location = new Point(12, 32), Width = 300 };
            Button btnBrowse = new Button { Text = "...", Location = new Point(318, 31), Width = 30 };
            Button btnOK = new Button { Text = "OK", Location = new Point(192, 64), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(273, 64), DialogResult = DialogResult.Cancel };
            btnBrowse.Click += btnBrowse_Click;
            btnOK.Click += btnOK_Click;

            Controls.AddRange(new Control[] { lblFolder, txtFolder, btnBrowse, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(360, 98);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Image Location";
        }

        private void btnBrowse_Click(object sender, EventArgs e) {
            // The picker opens at whatever path is in the box. Its choice replaces the text only
            // when the user confirms with OK.
            using (FolderBrowserDialog fbd = new FolderBrowserDialog { SelectedPath = txtFolder.Text }) {
                if (DialogResult.OK == fbd.ShowDialog()) {
                    txtFolder.Text = fbd.SelectedPath;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // The folder is stored as typed or browsed, without checking that it exists.
            config.CaptureTargetFolder = txtFolder.Text;
            config.SaveConfiguration();
        }
    }
}
