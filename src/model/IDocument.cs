using System.Collections.Generic;
using System.Drawing;
using com.calnodex.AdvRtMonitor.common;

namespace com.calnodex.AdvRtMonitor.model {
    /// <summary>
    /// What the main window and the tool windows use of an open document (the live camera view
    /// or an image viewer).
    /// </summary>
    public interface IDocument {
        bool onMeasuring { get; }
        MObject CurrentObject { get; }
        Preset Preset { get; }
        int CurrentPresetIndex { get; set; }
        List<MObject> Objects { get; }
        Rectangle ImageRectangle { get; }
        ImageFilterProperties Filters { get; set; }

        event getPixelEventHandler GetPixelCompleted;

        void CancelCalibration();
        void ExportExcel();
        void ExportImage(bool includeData);
        Image GetImage();
        void GetPixel();
        void RefreshView();
        void SaveDocument();
        void SetGuideSettings();
        void SetGuideType(GuideLineConstants type);
        void SetMeasuringObjectType(MeasuringObjectTypes type);
        void SetRulerSettings();
        void SetRulerType(RulerConstants type);
        void SetScale(int index);
        void UpdateMousePosition(Point p);
    }
}
