/*
 * Loads every capture setting from the shared Configurations instance into controls when built.
 * Only the OK handler writes them all back and saves. Each drop-down list holds every value of its
 * enum and starts at the stored one, and OK casts the selected item back to that enum. The folder
 * can be typed or picked with the system folder browser. Cancel closes without touching the
 * configuration.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.calnodex.AdvRtMonitor.common;

namespace com.calnodex.AdvRtMonitor.views
{
    /// <summary>
    /// Capture options of Configurations (folder, name, numbering, image type, interval, overlays);
    /// OK keeps and saves them, Cancel leaves them.
    /// </summary>
    public class frmCaptureOption : Form
    {
        private Configurations config;
        private TextBox txtFolder;
        private TextBox txtFilename;
        private ComboBox cboNamingType;
        private ComboBox cboImageType;
        private NumericUpDown nudInterval;
        private CheckBox chkIncludeObjects;

        public frmCaptureOption() {
            config = Configurations.GetInstance();
            Label lblFolder = new Label { Text = "Folder:", Location = new Point(12, 15), AutoSize = true };
            txtFolder = new TextBox { Text = config.CaptureTargetFolder, Location = new Point(110, 12), Width = 220 };
            Button btnBrowse = new Button { Text = "...", Location = new Point(336, 11), Width = 30 };
            Label lblFilename = new Label { Text = "File name:", Location = new Point(12, 43), AutoSize = true };
            txtFilename = new TextBox { Text = config.CaptureFileName, Location = new Point(110, 40), Width = 150 };
            Label lblNamingType = new Label { Text = "Numbering:", Location = new Point(12, 71), AutoSize = true };
            cboNamingType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 68), Width = 150 };
            // Items are boxed enum values, so the stored value is matched by equality, and the
            // cast in btnOK_Click unboxes the same type.
            foreach (CaptureNamingTypes type in Enum.GetValues(typeof(CaptureNamingTypes))) {
                cboNamingType.Items.Add(type);
            }
            cboNamingType.SelectedItem = config.CaptureNamingType;
            Label lblImageType = new Label { Text = "Image type:", Location = new Point(12, 99), AutoSize = true };
            cboImageType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 96), Width = 150 };
            foreach (CaptureImageTypes type in Enum.GetValues(typeof(CaptureImageTypes))) {
                cboImageType.Items.Add(type);
            }
            cboImageType.SelectedItem = config.CaptureImageType;
            Label lblInterval = new Label { Text = "Interval (sec):", Location = new Point(12, 127), AutoSize = true };
            // The live view multiplies the interval by 1000 into an int, so it is kept below int.MaxValue / 1000.
            nudInterval = new NumericUpDown { Minimum = 0, Maximum = int.MaxValue / 1000, Value = config.CaptureInterval, Location = new Point(110, 124), Width = 80 };
            Label lblEveryFrame = new Label { Text = "(0: every frame)", Location = new Point(196, 127), AutoSize = true };
            chkIncludeObjects = new CheckBox { Text = "Include measuring objects in the image", Checked = config.includeObjects, Location = new Point(12, 154), AutoSize = true };
            Button btnOK = new Button { Text = "OK", Location = new Point(210, 190), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(291, 190), DialogResult = DialogResult.Cancel };
            btnBrowse.Click += btnBrowse_Click;
            btnOK.Click += btnOK_Click;

            Controls.AddRange(new Control[] { lblFolder, txtFolder, btnBrowse, lblFilename, txtFilename, lblNamingType, cboNamingType,
                lblImageType, cboImageType, lblInterval, nudInterval, lblEveryFrame, chkIncludeObjects, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(378, 225);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Advanced Capture Options";
        }

        private void btnBrowse_Click(object sender, EventArgs e) {
            // Browsing starts at the typed folder and replaces it only on OK.
            using (FolderBrowserDialog fbd = new FolderBrowserDialog { SelectedPath = txtFolder.Text }) {
                if (DialogResult.OK == fbd.ShowDialog()) {
                    txtFolder.Text = fbd.SelectedPath;
                }
            }
        }

        /// <summary>
        /// All six settings are written every time, then saved once.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            config.CaptureTargetFolder = txtFolder.Text;
            config.CaptureFileName = txtFilename.Text;
            // Both lists are DropDownList, so the user can choose only among the enum values
            // loaded above.
            config.CaptureNamingType = (CaptureNamingTypes)cboNamingType.SelectedItem;
            config.CaptureImageType = (CaptureImageTypes)cboImageType.SelectedItem;
            // The cast drops any fraction, and the range keeps the result between 0 and 2147483.
            config.CaptureInterval = (int)nudInterval.Value;
            config.includeObjects = chkIncludeObjects.Checked;
            config.SaveConfiguration();
        }
    }
}
