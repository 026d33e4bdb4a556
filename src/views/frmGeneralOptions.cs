/*
 * Loads five on/off options and the number format from the shared Configurations instance into
 * controls when built. On OK it writes them back and saves. The number format list holds the
 * entries of Constants.DECIMAL_POINT and starts at the stored format. Cancel closes without
 * writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.calnodex.AdvRtMonitor.common;

namespace com.calnodex.AdvRtMonitor.views
{
    /// <summary>
    /// General options of Configurations; OK keeps and saves them, Cancel leaves them.
    /// </summary>
    public class frmGeneralOptions : Form
    {
        private Configurations config;
        private CheckBox chkAutoMonitoring;
        private CheckBox chkShowSplash;
        private CheckBox chkPauseOnMeasuring;
        private CheckBox chkShowMainMenu;
        private CheckBox chkCenterCamera;
        private ComboBox cboDecimalPoint;

        public frmGeneralOptions() {
            config = Configurations.GetInstance();
            chkAutoMonitoring = new CheckBox { Text = "Start monitoring automatically", Checked = config.AutoMonitoring, Location = new Point(12, 12), AutoSize = true };
            chkShowSplash = new CheckBox { Text = "Show splash screen", Checked = config.ShowSplash, Location = new Point(12, 36), AutoSize = true };
            chkPauseOnMeasuring = new CheckBox { Text = "Pause live view while measuring", Checked = config.PauseOnMeasuring, Location = new Point(12, 60), AutoSize = true };
            chkShowMainMenu = new CheckBox { Text = "Show main menu in full screen", Checked = config.ShowMainMenu, Location = new Point(12, 84), AutoSize = true };
            chkCenterCamera = new CheckBox { Text = "Center camera image", Checked = config.CenterCamera, Location = new Point(12, 108), AutoSize = true };
            Label lblDecimalPoint = new Label { Text = "Number format:", Location = new Point(12, 140), AutoSize = true };
            cboDecimalPoint = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(120, 137), Width = 100 };
            cboDecimalPoint.Items.AddRange(Constants.DECIMAL_POINT);
            // If the stored format equals none of the entries, nothing is selected. OK then keeps
            // the stored format instead of clearing it.
            cboDecimalPoint.SelectedItem = config.DecimalPointFormat;
            Button btnOK = new Button { Text = "OK", Location = new Point(96, 176), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(177, 176), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;

            Controls.AddRange(new Control[] { chkAutoMonitoring, chkShowSplash, chkPauseOnMeasuring, chkShowMainMenu,
                chkCenterCamera, lblDecimalPoint, cboDecimalPoint, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(264, 211);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "General Options";
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // The check boxes are written back every time, changed or not. Only the format write
            // is guarded.
            config.AutoMonitoring = chkAutoMonitoring.Checked;
            config.ShowSplash = chkShowSplash.Checked;
            config.PauseOnMeasuring = chkPauseOnMeasuring.Checked;
            config.ShowMainMenu = chkShowMainMenu.Checked;
            config.CenterCamera = chkCenterCamera.Checked;
            if (cboDecimalPoint.SelectedItem != null) {
                // Entries are read back as strings, the type of DecimalPointFormat.
                config.DecimalPointFormat = (string)cboDecimalPoint.SelectedItem;
            }
            // Saving runs whether or not anything changed.
            config.SaveConfiguration();
        }
    }
}
