/*
 * Lets the user edit the depth gauge's serial line and depth display settings in the shared
 * Configurations object, with a dialog laid out in code. The constructor reads each stored value
 * into a control. addRow places the controls one row at a time and counts the rows in `rows`,
 * which then positions the buttons and sizes the dialog. Pressing OK copies the controls back into
 * the configuration and saves it. Cancel writes nothing.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using com.calnodex.AdvRtMonitor.common;

namespace com.calnodex.AdvRtMonitor.views.options
{
    /// <summary>
    /// NORRORIX-MHU depth monitor options: the serial line of the gauge and the depth display settings.
    /// </summary>
    public class frmModbusOption : Form
    {
        private Configurations config;
        /// <summary>
        /// This is the number of rows placed so far. Row n starts at y = 12 + 28 * n.
        /// </summary>
        private int rows;
        private CheckBox chkHasDepthMonitor = new CheckBox();
        private ComboBox cboPort = new ComboBox();
        private ComboBox cboBaud = new ComboBox();
        private ComboBox cboParity = new ComboBox();
        private ComboBox cboDataBits = new ComboBox();
        private ComboBox cboStopBits = new ComboBox();
        private NumericUpDown numDeviceId = new NumericUpDown();
        private NumericUpDown numGraphMax = new NumericUpDown();
        private NumericUpDown numGraphMin = new NumericUpDown();
        private NumericUpDown numResetDuration = new NumericUpDown();

        public frmModbusOption()
        {
            // The same object read here is written back and saved in btnOK_Click.
            config = Configurations.GetInstance();
            Text = "NORRORIX-MHU";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            chkHasDepthMonitor.Text = "Use NORRORIX-MHU";
            chkHasDepthMonitor.Checked = config.HasDepthMonitor;
            // The check box gets an empty caption label so it lines up with the other controls in
            // the right column.
            addRow("", chkHasDepthMonitor);

            // Editable, so a port that is not listed (e.g. /dev/pts/N) can be typed in.
            cboPort.Items.AddRange(SerialPort.GetPortNames());
            // cboPort keeps the default editable style because it is not passed through addList. A
            // stored port that is not in the list still shows as text. The list is read once, so a
            // port that appears after the dialog opens is not listed.
            cboPort.Text = config.SerialPort;
            addRow("Serial port", cboPort);
            cboBaud.Items.AddRange(BaudRates.GetBaudRates());
            addList("Baud rate", cboBaud).SelectedIndex = BaudRates.GetBaudRateIndex(config.SerialBaud);
            cboParity.Items.AddRange(Enum.GetNames(typeof(Parity)));
            // FindStringExact gives -1 when the stored parity is not one of the Parity enum names.
            // Index -1 leaves the list without a selection.
            addList("Parity", cboParity).SelectedIndex = cboParity.FindStringExact(config.SerialParity);
            cboDataBits.Items.AddRange(new object[] { "5", "6", "7", "8" });
            // A stored value of 8 becomes "8", which is at index 3. A value outside 5 to 8 gives
            // -1.
            addList("Data bits", cboDataBits).SelectedIndex = cboDataBits.FindStringExact(config.SerialDataBits.ToString());
            // These names match System.IO.Ports.StopBits members other than None. The choice is
            // stored as its name.
            cboStopBits.Items.AddRange(new object[] { "One", "OnePointFive", "Two" });
            addList("Stop bits", cboStopBits).SelectedIndex = cboStopBits.FindStringExact(config.SerialStopBits);
            // 1 to 247 is the Modbus range for a device address. A stored value outside it is
            // clamped by addNumber.
            addNumber("Device ID", numDeviceId, 1, 247, config.SerialDeviceId);
            addNumber("Graph maximum", numGraphMax, -100000, 100000, config.SerialGraphMax);
            addNumber("Graph minimum", numGraphMin, -100000, 100000, config.SerialGraphMin);
            addNumber("Reset duration (ms)", numResetDuration, 0, 60000, config.DepthResetDuration);

            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            // Ten rows are placed above this point, so both buttons sit at y = 16 + 280 = 296. The
            // client height is 52 + 280 = 332.
            btnOK.SetBounds(154, 16 + rows * 28, 75, 23);
            // The Click handler runs first, and the DialogResult set on the button then closes the
            // dialog.
            btnOK.Click += new EventHandler(btnOK_Click);
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(235, 16 + rows * 28, 75, 23);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(322, 52 + rows * 28);
        }

        private Control addRow(string text, Control control)
        {
            // The label is 3 pixels lower than its control so their text lines up. Labels sit at x
            // = 12 and controls at x = 150.
            int y = 12 + rows * 28;
            Label label = new Label();
            label.Text = text;
            label.SetBounds(12, y + 3, 130, 20);
            control.SetBounds(150, y, 160, 21);
            Controls.Add(label);
            Controls.Add(control);
            rows++;
            return control;
        }

        private ComboBox addList(string text, ComboBox combo)
        {
            // DropDownList makes the list pick-only, unlike the editable port box.
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            addRow(text, combo);
            return combo;
        }

        private void addNumber(string text, NumericUpDown number, int min, int max, int value)
        {
            // NumericUpDown.Value throws outside Minimum to Maximum. So the bounds are set first
            // and the stored value is clamped: a stored device ID of 0 becomes 1, and 300 becomes
            // 247.
            number.Minimum = min;
            number.Maximum = max;
            number.Value = Math.Max(min, Math.Min(max, value));
            addRow(text, number);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A list left without a selection keeps the stored value.
            config.HasDepthMonitor = chkHasDepthMonitor.Checked;
            // A port typed with spaces is stored trimmed, and an empty box stores an empty string.
            config.SerialPort = cboPort.Text.Trim();
            // Every item in cboBaud comes from BaudRates.GetBaudRates, so a selected item casts to
            // BaudRates.BaudRate.
            if (cboBaud.SelectedItem != null) config.SerialBaud = ((BaudRates.BaudRate)cboBaud.SelectedItem).Value;
            if (cboParity.SelectedItem != null) config.SerialParity = (string)cboParity.SelectedItem;
            // The items are only "5" to "8", so this parse cannot fail.
            if (cboDataBits.SelectedItem != null) config.SerialDataBits = int.Parse((string)cboDataBits.SelectedItem);
            if (cboStopBits.SelectedItem != null) config.SerialStopBits = (string)cboStopBits.SelectedItem;
            config.SerialDeviceId = (int)numDeviceId.Value;
            config.SerialGraphMax = (int)numGraphMax.Value;
            config.SerialGraphMin = (int)numGraphMin.Value;
            config.DepthResetDuration = (int)numResetDuration.Value;
            // Only this OK path saves. Closing the dialog any other way leaves the stored settings
            // as they were.
            config.SaveConfiguration();
        }
    }
}
