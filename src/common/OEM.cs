using System;
using System.IO;
using LitJson;

namespace com.calnodex.AdvRtMonitor.common {
    /// <summary>
    /// OEM branding, kept as JSON in the file Configurations.OEM_CONFIG in Program.AppPath. There
    /// is branding when that file holds an OEM record; Show asks for the splash once after new
    /// branding was installed.
    /// </summary>
    public class OEM {
        private static OEM oem = null;
        private bool branded = false;

        public bool Show { get; set; }

        public OEM() {
        }

        /// <summary>
        /// The first call reads the file; without a readable file there is no branding.
        /// </summary>
        public static OEM GetInstance() {
            if (oem == null) {
                try {
                    using (StreamReader reader = new StreamReader(Path.Combine(Program.AppPath, Configurations.OEM_CONFIG))) {
                        oem = JsonMapper.ToObject<OEM>(new JsonReader(reader));
                    }
                } catch (Exception) {
                }
                if (oem == null) {
                    oem = new OEM();
                } else {
                    oem.branded = true;
                }
            }
            return oem;
        }

        public bool hasOEM() {
            return branded;
        }

        /// <summary>
        /// Writes the record back; like SaveConfiguration, errors only go to debug output.
        /// </summary>
        public void SaveOEMInfo() {
            try {
                using (StreamWriter writer = new StreamWriter(Path.Combine(Program.AppPath, Configurations.OEM_CONFIG))) {
                    JsonMapper.ToJson(this, new JsonWriter(writer));
                }
            } catch (Exception ex) {
                System.Diagnostics.Debug.WriteLine(string.Format("OEM File Write Error:{0}", ex.Message));
            }
        }
    }
}
