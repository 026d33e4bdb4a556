using com.calnodex.AdvRtMonitor.common;

namespace com.calnodex.AdvRtMonitor.model {
    /// <summary>
    /// A calibration (units per pixel on each axis) with the ruler and guide line settings that
    /// go with it. Saved by LitJson in arm_conf.bin and in documents, so every setting is a public
    /// get/set property.
    /// </summary>
    public class Preset {
        public string Name { get; set; }
        public string Magnification { get; set; }
        public UnitConstants UnitType { get; set; }
        public double CalibrationX { get; set; }
        public double CalibrationY { get; set; }

        public UnitConstants RulerUnit { get; set; }
        public double RulerSize { get; set; }

        public GridLineConstants GridType { get; set; }
        public UnitConstants GridLineUnit { get; set; }
        public double GridLineSpace { get; set; }

        public UnitConstants CircularLineUnit { get; set; }
        public double CircularLineSpace { get; set; }
        public int CircularLines { get; set; }
        public int CircularStartAngle { get; set; }

        /// <summary>
        /// Uncalibrated: one pixel per pixel, a 100 px ruler and guide lines 50 px apart.
        /// </summary>
        public Preset() {
            UnitType = RulerUnit = GridLineUnit = CircularLineUnit = UnitConstants.Pixel;
            CalibrationX = CalibrationY = 1.0;
            RulerSize = 100;
            GridType = GridLineConstants.LeftTop;
            GridLineSpace = CircularLineSpace = 50;
            CircularLines = 4;
            CircularStartAngle = 0;
        }

        public Preset(string name, string magnification, UnitConstants unitType, double calibrationX, double calibrationY) : this() {
            Name = name;
            Magnification = magnification;
            UnitType = unitType;
            CalibrationX = calibrationX;
            CalibrationY = calibrationY;
        }

        public Preset(Preset copy) {
            Name = copy.Name;
            Magnification = copy.Magnification;
            UnitType = copy.UnitType;
            CalibrationX = copy.CalibrationX;
            CalibrationY = copy.CalibrationY;
            RulerUnit = copy.RulerUnit;
            RulerSize = copy.RulerSize;
            GridType = copy.GridType;
            GridLineUnit = copy.GridLineUnit;
            GridLineSpace = copy.GridLineSpace;
            CircularLineUnit = copy.CircularLineUnit;
            CircularLineSpace = copy.CircularLineSpace;
            CircularLines = copy.CircularLines;
            CircularStartAngle = copy.CircularStartAngle;
        }

        /// <summary>
        /// Unit text shown after a length: px, mm, µm or nm.
        /// </summary>
        public static string GetTypeName(UnitConstants unit) {
            return GetTypeName(unit, false);
        }

        /// <summary>
        /// With area true the squared form, for example mm².
        /// </summary>
        public static string GetTypeName(UnitConstants unit, bool area) {
            string name = "px";
            switch (unit) {
                case UnitConstants.MiliMeter: name = "mm"; break;
                case UnitConstants.MicroMeter: name = "µm"; break;
                case UnitConstants.NanoMeter: name = "nm"; break;
            }
            return area ? name + "²" : name;
        }
    }
}
