namespace com.calnodex.AdvRtMonitor.common {
    // The project's own enums. LitJson writes enums as numbers, so the values of the persisted
    // ones (ruler, guide line, grid, unit, object type, capture naming and image type) must not
    // change once configurations and documents exist.

    /// <summary>
    /// Ruler position; the order follows the tsRulerType combo (None, LeftTop, LeftBottom,
    /// RightTop, RightBottom).
    /// </summary>
    public enum RulerConstants { None, LeftTop, LeftBottom, RightTop, RightBottom }

    /// <summary>
    /// Guide line drawn over the image; None draws nothing.
    /// </summary>
    public enum GuideLineConstants { None, CrossLine, GridLine, CircularLine }

    /// <summary>
    /// Where the grid starts: the top-left corner or lined up with the centre.
    /// </summary>
    public enum GridLineConstants { LeftTop, Center }

    /// <summary>
    /// Calibration unit in the unit combo order; Pixel (0) means not calibrated.
    /// </summary>
    public enum UnitConstants { Pixel = 0, MiliMeter, MicroMeter, NanoMeter }

    /// <summary>
    /// Kind of measured object; Calibration is the line drawn while calibrating.
    /// </summary>
    public enum MeasuringObjectTypes {
        None, Point, Distance, DistanceHorizontal, DistanceVertical, Angle, Circle, Circle3P,
        Triangle, Rectangle, Polygon, Calibration
    }

    /// <summary>
    /// Kind of the active document.
    /// </summary>
    public enum ViewConstants { ImageView, CameraView }

    /// <summary>
    /// What a mouse click on a view does.
    /// </summary>
    public enum ViewModes { None, Measurring, Calibration, GetPixel }

    /// <summary>
    /// Why an image is written; TimedCapture marks the frames of a capture batch (the timer of
    /// Advanced Capture), which ImageWriter names, queues and drops as timed captures.
    /// </summary>
    public enum ImageWriterConstants { Capture, TimedCapture, Export, Save }

    /// <summary>
    /// Outcome of an image write; the default 0 means the write succeeded.
    /// </summary>
    public enum ImageWriterResult { SYSTEM_ERROR = 1 }

    public enum CaptureImageTypes { JPG, TIFF, BMP, PNG }

    public enum CaptureNamingTypes { Number, Time, DateTime }

    /// <summary>
    /// Movement of the depth gauge: NONE is "not known yet", NO_MOVE "unchanged".
    /// </summary>
    public enum HeightDirection { NONE, UPSIDE, DOWNSIDE, NO_MOVE }
}
