/*
 * Fills the camera list from CameraController and selects the stored camera. That selection fires
 * the handler, which lists the camera's formats and selects the stored one. The handler is
 * attached before the list is filled, so setting SelectedItem in the constructor is what loads the
 * formats. If the stored name is not listed, nothing is selected and the format list stays empty.
 * OK writes the chosen camera name and the chosen format's subtype and size to the shared
 * configuration, then saves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.calnodex.AdvRtMonitor.controller;
using com.calnodex.AdvRtMonitor.model;

namespace com.calnodex.AdvRtMonitor.views
{
    /// <summary>
    /// Selects the camera and its resolution from CameraController's lists into CaptureDeviceName,
    /// CaptureDeviceGuid and CaptureScreenSize; OK keeps and saves them, Cancel leaves them.
    /// </summary>
    public class frmDevices : Form
    {
        private Configurations config;
        private ComboBox cboDevice;
        private ComboBox cboFormat;

        public frmDevices() {
            config = Configurations.GetInstance();
            Label lblDevice = new Label { Text = "Camera:", Location = new Point(12, 15), AutoSize = true };
            cboDevice = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 12), Width = 220 };
            Label lblFormat = new Label { Text = "Resolution:", Location = new Point(12, 43), AutoSize = true };
            cboFormat = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 40), Width = 220 };
            Button btnOK = new Button { Text = "OK", Location = new Point(154, 76), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(235, 76), DialogResult = DialogResult.Cancel };
            cboDevice.SelectedIndexChanged += cboDevice_SelectedIndexChanged;
            btnOK.Click += btnOK_Click;

            Controls.AddRange(new Control[] { lblDevice, cboDevice, lblFormat, cboFormat, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(322, 111);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Select Camera Device";

            foreach (CameraController.CameraDevice device in CameraController.GetSupportedCameraDevices()) {
                cboDevice.Items.Add(device.Name);
            }
            cboDevice.SelectedItem = config.CaptureDeviceName;
        }

        /// <summary>
        /// Lists the formats of the chosen camera and selects the stored one (same subtype and size).
        /// </summary>
        private void cboDevice_SelectedIndexChanged(object sender, EventArgs e) {
            // Cleared first, so switching cameras replaces the formats instead of appending to
            // them.
            cboFormat.Items.Clear();
            foreach (CameraController.CameraFormat format in CameraController.GetSupportedCameraFormat((string)cboDevice.SelectedItem)) {
                cboFormat.Items.Add(format);
                // A format matches when its subtype string equals the stored GUID string and its
                // source width and height equal the stored size. If several match, the last one
                // stays selected, because each match sets SelectedItem again.
                if (format.MediaSubType.ToString() == config.CaptureDeviceGuid && config.CaptureScreenSize != null
                    && format.CameraSourceRect.Width == config.CaptureScreenSize.Width
                    && format.CameraSourceRect.Height == config.CaptureScreenSize.Height) {
                    cboFormat.SelectedItem = format;
                }
            }
            // With no match, the first format is chosen, so OK can still store a size for a newly
            // picked camera. An empty list leaves nothing selected.
            if (cboFormat.SelectedIndex < 0 && cboFormat.Items.Count > 0) {
                cboFormat.SelectedIndex = 0;
            }
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // An empty selection leaves that stored value as it was, but the configuration is
            // saved either way.
            if (cboDevice.SelectedItem != null) {
                config.CaptureDeviceName = (string)cboDevice.SelectedItem;
            }
            CameraController.CameraFormat format = cboFormat.SelectedItem as CameraController.CameraFormat;
            if (format != null) {
                config.CaptureDeviceGuid = format.MediaSubType.ToString();
                config.CaptureScreenSize = new ASize(format.CameraSourceRect.Width, format.CameraSourceRect.Height);
            }
            config.SaveConfiguration();
        }
    }
}
