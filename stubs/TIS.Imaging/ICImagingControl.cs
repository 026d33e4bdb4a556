// Stands in for The Imaging Source's IC Imaging Control .NET (TIS.Imaging): the device list, the device property
// dialog and one-push white balance, for the simulated camera of the DirectShowLib stand-in.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DirectShowLib;

namespace TIS.Imaging {
    public class Device {
        internal Device(string name) {
            Name = name;
        }

        public string Name { get; private set; }

        public static explicit operator string(Device d) {
            return d.Name;
        }
    }

    // The properties the opened device offers.
    public class VCDPropertyItems {
        internal readonly List<Guid> Ids = new List<Guid>();
    }

    public static class VCDIDs {
        public static readonly Guid VCDID_WhiteBalance = new Guid("579135b3-1526-4708-83c9-8df7bc76e26a");
    }

    public class ICImagingControl : System.ComponentModel.Component {
        string device;

        public TIS.Imaging.Device[] Devices {
            get { return DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice).Select(d => new TIS.Imaging.Device(d.Name)).ToArray(); }
        }

        public string Device {
            set { device = value; }
        }

        /// <summary>
        /// This stub lists only white balance, once a device name has been set, where IC Imaging
        /// Control lists the properties the opened device actually has.
        /// </summary>
        public VCDPropertyItems VCDPropertyItems {
            get {
                VCDPropertyItems items = new VCDPropertyItems();
                if (device != null) items.Ids.Add(VCDIDs.VCDID_WhiteBalance);
                return items;
            }
        }

        /// <summary>
        /// This dialog shows only the device name and a Close button, whereas IC Imaging Control's
        /// own property dialog lists the opened device's settings to adjust.
        /// </summary>
        public void ShowPropertyDialog() {
            using (Form f = new Form()) {
                f.Text = "Device Properties - " + device;
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterScreen;
                f.MinimizeBox = f.MaximizeBox = f.ShowInTaskbar = false;
                f.ClientSize = new Size(320, 100);
                f.Controls.Add(new Label { Text = "Device: " + device, Location = new Point(12, 20), AutoSize = true });
                Button close = new Button { Text = "Close", DialogResult = DialogResult.OK, Location = new Point(122, 60) };
                f.Controls.Add(close);
                f.AcceptButton = f.CancelButton = close;
                f.ShowDialog();
            }
        }
    }
}

namespace TIS.Imaging.VCDHelpers {
    public class VCDSimpleProperty {
        readonly VCDPropertyItems items;

        public VCDSimpleProperty(VCDPropertyItems items) {
            this.items = items;
        }

        public bool Available(Guid id) {
            return items.Ids.Contains(id);
        }

        // One-push white balance evens the camera's colour gains, which takes the cast off its picture.
        public void OnePush(Guid id) {
            if (id == VCDIDs.VCDID_WhiteBalance) Camera.Gain = new float[] { 1f, 1f, 1f };
        }
    }
}
