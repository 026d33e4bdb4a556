/*
 * Represents one measurement drawn on the image: its shape type, its vertices in image pixels,
 * display flags and colours, and the measured distance, angle and area. Recalculate computes the
 * measures from the points with a preset's calibration and writes them into fixed columns of a
 * ListViewItem row; ToString gives the same values as one tab-separated line for exports. Bounds
 * are cached in four fields that only the points constructor and Update refresh, so Update must
 * run after the points change, before GetBoundary is used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using LitJson;
using com.calnodex.AdvRtMonitor.common;
using com.calnodex.AdvRtMonitor.controller;

namespace com.calnodex.AdvRtMonitor.model
{
        // MObject
    public class MObject
    {
        #region - properties -
        public MeasuringObjectTypes ObjectType { get; set; }
        /// <summary>
        /// Vertices in pixel coordinates. Each shape type needs a minimum count; for example
        /// ToString reads up to Points[2] for Angle, Circle3P, Triangle and Polygon.
        /// </summary>
        public List<APoint> Points { get; set; }
        public bool Visible { get; set; }
        public bool Selected { get; set; }
        /// <summary>
        /// Written as Show or Hide in ToString; renaming it changes the member name in saved JSON,
        /// so older files would no longer fill it.
        /// </summary>
        public bool showLable { get; set; }
        public string Label { get; set; }
        /// <summary>
        /// Depending on ObjectType, Distance holds a segment length, a circle diameter or a polygon
        /// perimeter, as Recalculate produced it.
        /// </summary>
        public double Distance { get; set; }
        public double Angle { get; set; }
        public double Area { get; set; }
        public AColor LineColor { get; set; }
        // 2019.09.18
        // To set text properties by user  
        public AColor TextColor { get; set; }
        public string TextFont { get; set; }
        public int TextSize { get; set; }
        // 2019.09.18
        // To support RGB and HSV properties
        public AColor RGB { get; set; }
        public HSV HSV { get; set; }
        /// <summary>
        /// The bounds stay 0 until the points constructor or Update computes them, and they are set
        /// to 0 for Circle and Circle3P.
        /// </summary>
        public int Top { get { return top; } }
        public int Left { get { return left; } }
        public int Right { get { return right; } }
        public int Bottom { get { return bottom; } }
        #endregion
        #region - private member -
        int top = 0;
        int left = 0;
        int right = 0;
        int bottom = 0;
        #endregion
        #region - constructor -
        /// <summary>
        /// Label stays null and the measures stay 0; RGB and HSV stay null as well.
        /// </summary>
        public MObject()
        {
            ObjectType = MeasuringObjectTypes.None;
            // To set text properties by user  
            LineColor = new AColor(Color.YellowGreen);
            TextColor = new AColor(Color.YellowGreen);
            // 2019.11.01
            // To change font
            TextFont = "Courier New";
            TextSize = 10;
            Visible = true;
            Selected = false;
            showLable = true;
            Points = new List<APoint>();
        }
        /// <summary>
        /// Copies the given points into a new list, so later changes to the caller's list do not
        /// reach this object, and computes the bounds at once. points must not be null, since
        /// AddRange throws on it.
        /// </summary>
        public MObject(string label, List<APoint> points, MeasuringObjectTypes type)
        {
            // To set text properties by user  
            LineColor = new AColor(Color.YellowGreen);
            TextColor = new AColor(Color.YellowGreen);
            // 2019.11.01
            // To change font
            TextFont = "Courier New";
            TextSize = 10;
            Visible = true;
            Selected = false;
            showLable = true;
            Points = new List<APoint>();

            Label = label;
            ObjectType = type;
            Points.AddRange(points);
            if (Points != null && Points.Count > 0)
            {
                calcBoundary();
            }
        }
        #endregion
        #region - public functions -

        // To support log
        public override string ToString()
        {
            // Builds one row matching the export header: type, label, item Show/Hide, label
            // Show/Hide, up to three X/Y pairs, then the Distance, Angle and Area columns, with
            // empty fields keeping positions. A Distance from (10,20) to (40,60) with Distance 50
            // gives the fields Distance, label, Show, Show, 10, 20, 40, 60, empty, empty, 50.
            string show = Visible ? "Show" : "Hide";
            string labelState = showLable ? "Show" : "Hide";
            string v = string.Empty;

            // Types not listed, such as None, leave v empty, so their export line is blank.
            switch (ObjectType)
            {
                case MeasuringObjectTypes.Point:
                    v = "Point\t" + Label + "\t" + show + "\t" + labelState + "\t" + Points[0].X + "\t" + Points[0].Y;
                    break;
                // 2019.10.20
                // To fix AttributeError on writing csv file for Distance, Angle, Circle, Circle3P
                case MeasuringObjectTypes.Distance:
                // Horizontal and vertical distances are exported under the type name Distance.
                case MeasuringObjectTypes.DistanceHorizontal:
                case MeasuringObjectTypes.DistanceVertical:
                    v = "Distance\t" + Label + "\t" + show + "\t" + labelState + "\t" + Points[0].X + "\t" + Points[0].Y + "\t" + Points[1].X + "\t" + Points[1].Y + "\t\t\t" + Distance.ToString();
                    break;
                case MeasuringObjectTypes.Angle:
                    // Angle leaves the Distance column empty and fills the Angle column.
                    v = "Angle\t" + Label + "\t" + show + "\t" + labelState + "\t" + Points[0].X + "\t" + Points[0].Y + "\t" + Points[1].X + "\t" + Points[1].Y + "\t" + Points[2].X + "\t" + Points[2].Y + "\t\t" + Angle.ToString();
                    break;
                case MeasuringObjectTypes.Circle:
                    // Circle puts Distance in the Distance column and Area two columns later, in
                    // the Area column.
                    v = "Circle\t" + Label + "\t" + show + "\t" + labelState + "\t" + Points[0].X + "\t" + Points[0].Y + "\t" + Points[1].X + "\t" + Points[1].Y + "\t\t\t" + Distance.ToString() + "\t\t" + Area.ToString();
                    break;
                case MeasuringObjectTypes.Circle3P:
                    v = "Circle3P\t" + Label + "\t" + show + "\t" + labelState + "\t" + Points[0].X + "\t" + Points[0].Y + "\t" + Points[1].X + "\t" + Points[1].Y + "\t" + Points[2].X + "\t" + Points[2].Y + "\t\t\t" + Area.ToString();
                    break;

                case MeasuringObjectTypes.Triangle:
                    v = "Triangle\t" + Label + "\t" + show + "\t" + labelState + "\t" + Points[0].X + "\t" + Points[0].Y + "\t" + Points[1].X + "\t" + Points[1].Y + "\t" + Points[2].X + "\t" + Points[2].Y + "\t\t\t" + Area.ToString();
                    break;
                case MeasuringObjectTypes.Rectangle:
                    v = "Rectangle\t" + Label + "\t" + show + "\t" + labelState + "\t" + Points[0].X + "\t" + Points[0].Y + "\t" + Points[1].X + "\t" + Points[1].Y + "\t" + "\t" + "\t" + "\t" + "\t" + Area.ToString();
                    break;
                case MeasuringObjectTypes.Polygon:
                    // Only the first three vertices fit the three point column pairs; Area lands
                    // in the last column, as for Triangle.
                    v = "Polygon\t" + Label + "\t" + show + "\t" + labelState + "\t" + Points[0].X + "\t" + Points[0].Y + "\t" + Points[1].X + "\t" + Points[1].Y + "\t" + Points[2].X + "\t" + Points[2].Y + "\t\t\t" + Area.ToString();
                    break;
            }
            return v;
        }
        #endregion
        #region - private functions -
        /// <summary>
        /// Recomputes the cached bounds; call it after Points or ObjectType change, since nothing
        /// else refreshes them.
        /// </summary>
        public void Update() {
            calcBoundary();
        }
        private void calcBoundary()
        {
            // Circles get an all-zero box, so GetBoundary for them returns a square around the
            // origin sized by offset.
            if (ObjectType == MeasuringObjectTypes.Circle || ObjectType == MeasuringObjectTypes.Circle3P)
            {
                left = right = top = bottom = 0;
                return;
            }
            calcBoundaryByPoints();
        }
        /// <summary>
        /// With no points the loop does nothing and the previous bounds stay. Points (5,8), (2,9)
        /// and (7,1) give left 2, right 7, top 1 and bottom 9.
        /// </summary>
        private void calcBoundaryByPoints()
        {
            // The first point starts the bounds afresh, so earlier bounds and 0 play no part.
            for (int i = 0; i < Points.Count; i++)
            {
                top = i == 0 || Points[i].Y < top ? Points[i].Y : top;
                left = i == 0 || Points[i].X < left ? Points[i].X : left;
                right = i == 0 || Points[i].X > right ? Points[i].X : right;
                bottom = i == 0 || Points[i].Y > bottom ? Points[i].Y : bottom;
            }
        }
        public Rectangle GetBoundary(int offset)
        {
            // Grows the cached box by offset on every side; left 2, top 1, right 7, bottom 9 and
            // offset 3 give x -1, y -2, width 11 and height 14.
            return new Rectangle(left - offset, top - offset, right - left + offset * 2, bottom - top + offset * 2);
        }
        public Rectangle GetPointBoundary(int index, int offset)
        {
            // An index out of range or a non-positive offset gives the rectangle (-1, -1, -1, -1),
            // which callers can test for. Otherwise the result is a square of side 2 * offset
            // centred on the point.
            if (index < 0 || index >= Points.Count || offset <= 0) return new Rectangle(-1, -1, -1, -1);
            return new Rectangle(Points[index].X - offset, Points[index].Y - offset, offset * 2, offset * 2);
        }
        #endregion
        #region - public functions -
        /// <summary>
        /// Recomputes Distance and Area from the points and writes them, formatted with
        /// DecimalPointFormat, into sub-items 6 (Distance) and 8 (Area) of the given row. Point and
        /// Angle objects are left unchanged, and Distance objects update only sub-item 6.
        /// </summary>
        public void Recalculate(ListViewItem node, Preset preset)
        {
            // 2019.09.18
            // To present calculated property values as desired decimal point format
            Configurations config = Configurations.GetInstance();
            // Rows of other shapes are padded with empty sub-items up to 9, so indexes 6 and 8
            // exist; a Distance row must already have at least 7 sub-items.
            if (ObjectType != MeasuringObjectTypes.Point &&
                ObjectType != MeasuringObjectTypes.Distance &&
                ObjectType != MeasuringObjectTypes.Angle) {
                for (int i = node.SubItems.Count; i < 9; i++) {
                    node.SubItems.Add("");
                }
            }

            // Calculation
            if (ObjectType == MeasuringObjectTypes.Distance || ObjectType == MeasuringObjectTypes.Circle) {
                // 2017.10.04 To fix calibrated value update bugs.
                // A circle's points are its center and a point on the rim: Distance is the diameter, as drawn.
                Distance = OverlayRenderer.GetDistance(Points[0].GetPoint(), Points[1].GetPoint(), preset) * (ObjectType == MeasuringObjectTypes.Circle ? 2 : 1);
                // 2019.09.18
                // To present calculated property values as desired decimal point format
                node.SubItems[6].Text = Distance.ToString(config.DecimalPointFormat);
            }
            switch (ObjectType)
            {
                // A calibrated diameter of 10 gives an area of about 78.54.
                case MeasuringObjectTypes.Circle:
                    // Distance holds the calibrated diameter here, so the area is pi times a
                    // quarter of its square.
                    Area = Distance * Distance * Math.PI / 4;
                    // 2019.09.18
                    // To present calculated property values as desired decimal point format
                    node.SubItems[8].Text = Area.ToString(config.DecimalPointFormat);
                    break;
                // Finds the circle through three points by meeting the perpendicular bisectors of
                // the first two chords. p1 and p2 are the chord midpoints, v1 and v2 the chord
                // directions turned 90 degrees, and p3 the centre. All of this uses int
                // arithmetic, so midpoints and the centre are whole pixels.
                case MeasuringObjectTypes.Circle3P:
                    Point p1 = new Point((Points[1].X + Points[0].X) / 2, (Points[1].Y + Points[0].Y) / 2);
                    Point p2 = new Point((Points[2].X + Points[1].X) / 2, (Points[2].Y + Points[1].Y) / 2);

                    Point p3 = new Point(0, 0);
                    // When the first chord is horizontal, its bisector is the vertical line
                    // through its midpoint, so y is solved from the third point alone. For example
                    // (0,0), (4,0) and (0,4) give the centre (2,2) and r about 2.83.
                    if (Points[0].Y == Points[1].Y)
                    {
                        p3 = new Point((Points[1].X + Points[0].X) / 2, (Points[2].Y + Points[0].Y + (Points[2].X - Points[0].X) * (Points[2].X - Points[1].X) / (Points[2].Y - Points[0].Y)) / 2);
                    }
                    else
                    {
                        // Otherwise the centre is where the two bisectors cross: x solves the pair
                        // of lines, and y follows from the first bisector. That step divides by
                        // v1.X, which is non-zero here because the first two points differ in Y.
                        Point v1 = new Point(-(Points[1].Y - Points[0].Y), Points[1].X - Points[0].X);
                        Point v2 = new Point(-(Points[2].Y - Points[1].Y), Points[2].X - Points[1].X);
                        int x = (p1.Y * v1.X * v2.X + p2.X * v1.X * v2.Y - p1.X * v1.Y * v2.X - p2.Y * v1.X * v2.X) / (v1.X * v2.Y - v1.Y * v2.X);
                        int y = (x - p1.X) * v1.Y / v1.X + p1.Y;
                        p3 = new Point(x, y);
                    }

                    // The radius is measured uncalibrated; calibration is applied below by scaling
                    // the diameter with CalibrationX and the area with CalibrationX squared.
                    double r = OverlayRenderer.GetDistance(Points[0].GetPoint(), p3, null);
                    // An r of 2.83 pixels with CalibrationX 0.5 gives a Distance of 2.83; in Pixel
                    // units it is 5.66.
                    Distance = r * 2 * (preset.UnitType != UnitConstants.Pixel ? preset.CalibrationX : 1);
                    node.SubItems[6].Text = Distance.ToString(config.DecimalPointFormat);
                    if (preset.UnitType != UnitConstants.Pixel)
                    {
                        Area = r * r * Math.PI * preset.CalibrationX * preset.CalibrationX;
                    }
                    else
                    {
                        Area = r * r * Math.PI;
                    }
                    // 2019.09.18
                    // To present calculated property values as desired decimal point format
                    node.SubItems[8].Text = Area.ToString(config.DecimalPointFormat);
                    break;
                case MeasuringObjectTypes.Triangle:
                    {
                        double d1 = OverlayRenderer.GetDistance(Points[0].GetPoint(), Points[1].GetPoint(), preset);
                        double d2 = OverlayRenderer.GetDistance(Points[1].GetPoint(), Points[2].GetPoint(), preset);
                        double d3 = OverlayRenderer.GetDistance(Points[2].GetPoint(), Points[0].GetPoint(), preset);

                        // Half the perimeter for Heron's formula; sides 3, 4 and 5 give s = 6 and
                        // an area of sqrt(6 * 3 * 2 * 1) = 6.
                        double s = (d1 + d2 + d3) / 2;
                        Area = Math.Sqrt(s * (s - d1) * (s - d2) * (s - d3));  // By Heron's formula
                        // 2019.09.18
                        // To present calculated property values as desired decimal point format
                        node.SubItems[8].Text = Area.ToString(config.DecimalPointFormat);
                    }
                    break;
                case MeasuringObjectTypes.Rectangle:
                    {
                        // Points[0] and Points[1] are opposite corners, and p is the corner
                        // sharing X with the first and Y with the second. So h is the vertical
                        // side and w the horizontal side, each measured through GetDistance with
                        // the preset. For (0,0) and (4,3), p is (0,3); distances of 3 and 4 give
                        // an area of 12.
                        Point p = new Point(Points[0].GetPoint().X, Points[1].GetPoint().Y);
                        double h = OverlayRenderer.GetDistance(Points[0].GetPoint(), p, preset);
                        double w = OverlayRenderer.GetDistance(p, Points[1].GetPoint(), preset);
                        Area = h * w;

                        // 2019.09.18
                        // To present calculated property values as desired decimal point format
                        node.SubItems[8].Text = Area.ToString(config.DecimalPointFormat);
                    }
                    break;
                case MeasuringObjectTypes.Polygon:
                    // Distance becomes the perimeter: every edge is summed, including the closing
                    // edge from the last vertex back to the first.
                    double dist = 0;

                    for (int i = 0; i < Points.Count; i++) {
                        if (i + 1 == Points.Count)
                        {
                            dist += OverlayRenderer.GetDistance(Points[i].GetPoint(), Points[0].GetPoint(), preset);
                        }
                        else
                        {
                            dist += OverlayRenderer.GetDistance(Points[i].GetPoint(), Points[i + 1].GetPoint(), preset);
                        }
                    }
                    Distance = dist;

                    // Shoelace formula on raw pixel coordinates: the sum is twice the signed area,
                    // and its sign depends on vertex order, hence Math.Abs and the halving. The
                    // square (0,0), (2,0), (2,2), (0,2) sums to 8, giving an area of 4.
                    double area = 0;  // For calculate polygon area

                    for (int i = 0; i < Points.Count; i++) {
                        if (i == Points.Count - 1)
                        {
                            area += Points[i].X * Points[0].Y - Points[0].X * Points[i].Y;
                        }
                        else
                        {
                            area += Points[i].X * Points[i + 1].Y - Points[i + 1].X * Points[i].Y;
                        }
                    }
                    // Calibration is applied after the sum, squared, because the sum is in pixels;
                    // CalibrationX is used for both axes.
                    if (preset.UnitType == UnitConstants.Pixel)
                    {
                        Area = Math.Abs(area) / 2;
                    }
                    else
                    {
                        Area = Math.Abs(area) * preset.CalibrationX * preset.CalibrationX / 2;
                    }
                    // 2019.09.18
                    // To present calculated property values as desired decimal point format
                    node.SubItems[6].Text = Distance.ToString(config.DecimalPointFormat);
                    node.SubItems[8].Text = Area.ToString(config.DecimalPointFormat);
                    break;
            }
        }
        #endregion
    }
}
