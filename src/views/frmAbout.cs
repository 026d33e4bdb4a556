/*
 * Shows a fixed about box, centred on its owner, with the application name and the version of the
 * assembly that contains this form.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace com.calnodex.AdvRtMonitor.views
{
    /// <summary>
    /// About box: the program's name and the assembly's version.
    /// </summary>
    public class frmAbout : Form
    {
        public frmAbout() {
            Label lblName = new Label { Location = new Point(12, 15), AutoSize = true, Text = Configurations.APP_NAME,
                Font = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold) };
            // GetExecutingAssembly is the assembly holding this code, so the version shown is that
            // assembly's four-part version.
            Label lblVersion = new Label { Location = new Point(14, 50), AutoSize = true,
                Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString() };
            Button btnOK = new Button { Text = "OK", Location = new Point(177, 80), DialogResult = DialogResult.OK };

            Controls.AddRange(new Control[] { lblName, lblVersion, btnOK });
            // One button serves as both accept and cancel, so Enter and Esc each close the box
            // with OK.
            AcceptButton = CancelButton = btnOK;
            ClientSize = new Size(264, 115);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About " + Configurations.APP_NAME;
        }
    }
}
