/*
 * Draws the measurement overlay onto a Graphics surface: guide lines, a scale ruler with an
 * optional depth meter, saved measurement shapes, and a preview of the shape being placed under
 * the mouse. Each DrawAll overload takes its settings from the Configurations singleton or from a
 * Document. It then calls DrawGuideline, DrawRuler, DrawMeasuredObjects and DrawCurrentObjects in
 * that order, so later layers paint over earlier ones. GetTheta, GetDistance and GetAngle turn
 * pixel points into angles and lengths, scaled by a Preset's calibration when one is given.
 * drawDepthMeter rewrites the static onoffArea on every draw, so that field holds the switch
 * rectangle of the last meter drawn. Two generators build fixed 256x256 sample bitmaps, one with a
 * colour key and one with alpha levels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;

using com.calnodex.AdvRtMonitor.common;
using com.calnodex.AdvRtMonitor.model;

namespace com.calnodex.AdvRtMonitor.controller
{
	/// <summary>
	/// Almost everything here is static and works on the Graphics passed in; an instance only keeps
	/// the document and three bitmaps sized to its image.
	/// </summary>
	internal class OverlayRenderer
	{
		/// <summary>
		/// Read once by the constructor to size the buffers.
		/// </summary>
		private IDocument docForm;
		/// <summary>
		/// Created with the document's image rectangle size; stays null when that rectangle has
		/// zero width.
		/// </summary>
		private Bitmap buff_background = null;
		private Bitmap buff_objects = null;
		private Bitmap buff_guides = null;

        /// <summary>
        /// Shared by all callers and overwritten by each drawDepthMeter call with the 20 px on/off
        /// column of the meter, in the same coordinates as the Graphics that drew it. It stays
        /// empty until a meter has been drawn at least once.
        /// </summary>
        public static Rectangle   onoffArea = new Rectangle(0, 0, 0, 0);

		public OverlayRenderer(IDocument doc)
		{
			docForm = doc;
			
			Rectangle frameArea = docForm.ImageRectangle;
			
			// Bitmap rejects a zero width, so an empty image rectangle leaves all three buffers
			// null instead of throwing.
			if (frameArea.Width != 0) {
				buff_background = new Bitmap(frameArea.Width,frameArea.Height);
				buff_objects = new Bitmap(frameArea.Width,frameArea.Height);
				buff_guides = new Bitmap(frameArea.Width,frameArea.Height);
			}
		}
		
		/// <summary>
		/// Same as the full overload with clear set to true, so the surface is wiped to transparent
		/// before drawing.
		/// </summary>
		public static void DrawAll(Graphics g, Rectangle imageArea, Rectangle viewArea, Preset preset, List<MObject> objects, MObject current, Point mouse, bool showDepth, double depth)
		{
			DrawAll(g, imageArea, viewArea, preset, objects, current, mouse, showDepth, depth, true);
		}

		/// <summary>
		/// The ruler is given viewArea for both of its rectangles, so it is placed relative to the
		/// visible view, while guides and previews use the image area.
		/// </summary>
		public static void DrawAll(Graphics g, Rectangle imageArea, Rectangle viewArea, Preset preset, List<MObject> objects, MObject current, Point mouse, bool showDepth, double depth, bool clear)
		{
			Configurations conf = Configurations.GetInstance();
			
			// Clearing to transparent lets an overlay bitmap show the video beneath it; with clear
			// false the new layers are painted over what is already there.
			if (clear) {
				g.Clear(Color.Transparent);
			}
			// Set before any layer is drawn so guides, ruler and shapes all share the same
			// smoothing.
			g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			
			// 가이드 라인
			DrawGuideline(g, imageArea, preset, conf.Guideline, conf.GuidelineColor.GetColor());
			
			// ruler
			DrawRuler(g, viewArea , viewArea, preset, conf.RulerPosition, conf.RulerOpacity, conf.RulerColor.GetColor(),showDepth, depth);

			// 저장된 측정 오브젝트
			DrawMeasuredObjects(g, preset, objects);

			// 현재 측정중인 오브젝트와 현재 마우스 좌표 보여주는 가이드
			DrawCurrentObjects(g, imageArea, preset, current, mouse);
		}

		/// <summary>
		/// Takes every setting from the Document instead of Configurations and never clears, so the
		/// overlay is painted over the caller's existing content.
		/// </summary>
		public static void DrawAll(Graphics g, Rectangle imageArea, Rectangle viewArea,  Document document, Preset preset, MObject current, Point mouse, bool antiAlias)
		{
			// With antiAlias false the Graphics keeps whatever smoothing and text modes it already
			// had.
			if (antiAlias) {
				g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
				g.SmoothingMode = SmoothingMode.AntiAlias;
			}
			
			// 가이드 라인
			DrawGuideline(g, imageArea, preset, document.Guideline, document.GuidelineColor.GetColor());
			
			// ruler
			DrawRuler(g, viewArea, viewArea, preset, document.RulerPosition, document.RulerOpacity, document.RulerColor.GetColor(),document.useDepthMonitor, document.Depth);

			// 저장된 측정 오브젝트
			DrawMeasuredObjects(g, preset, document.Objects);

			// 현재 측정중인 오브젝트와 현재 마우스 좌표 보여주는 가이드
			DrawCurrentObjects(g, imageArea, preset, current, mouse);
		}

		/// <summary>
		/// None draws nothing. CrossLine draws two centre lines, GridLine draws a lattice, and
		/// CircularLine draws rings around the centre plus optional radial lines.
		/// </summary>
		public static void DrawGuideline(Graphics g, Rectangle imageArea, Preset preset, GuideLineConstants guideType, Color guideColor)
		{
			if (guideType != GuideLineConstants.None) {
				using (Pen guidePen = new Pen(guideColor,1.0f)) {

					if (guideType == GuideLineConstants.CrossLine) {
						// Uses the same half-minus-one centre as getCenterPosition; a 640x480
						// image puts the lines at y=239 and x=319.
						g.DrawLine(guidePen, 0, imageArea.Height / 2 - 1, imageArea.Width - 1, imageArea.Height / 2 - 1);
						g.DrawLine(guidePen, imageArea.Width / 2 - 1, 0, imageArea.Width / 2 - 1, imageArea.Height - 1);
					} else if (guideType == GuideLineConstants.GridLine) {
						Point startPoint = getGridStartPosition(imageArea, preset);
						// The spacing is truncated to whole pixels. The gridSpace > 0 test in each
						// loop stops an endless loop when a calibrated spacing rounds down to 0.
						int gridSpace = getGuidelineSpace(preset, false);
						
						for(int i = startPoint.X; gridSpace > 0 && i < imageArea.Width; i += gridSpace) {
							g.DrawLine(guidePen, i, 0, i, imageArea.Height - 1);
						}
						for(int i = startPoint.Y; gridSpace > 0 && i < imageArea.Height; i += gridSpace) {
							g.DrawLine(guidePen, 0, i, imageArea.Width - 1, i);
						}
					} else if (guideType == GuideLineConstants.CircularLine) {
						Point center = getCenterPosition(imageArea);
						int circularSpace = getGuidelineSpace(preset, true);
						
						// The first ring has diameter circularSpace. Example: centre (319,239) and
						// spacing 100 give rings at (269,189,100,100), (169,89,300,300) and
						// (69,-11,500,500), and the next box (-31,-111) ends the loop after three
						// rings.
						Rectangle rect = new Rectangle(center.X - circularSpace / 2, center.Y - circularSpace / 2, circularSpace, circularSpace);
						// Rings grow by circularSpace on each side until the rectangle's corner
						// passes the top-left. A spacing below one pixel draws no ring, and
						// neither does a centre at the origin.
						while(circularSpace > 0 && (rect.X > 0 || rect.Y > 0)) {
							g.DrawEllipse(guidePen, rect);
							rect = new Rectangle(rect.X - circularSpace, rect.Y - circularSpace, rect.Width + circularSpace * 2, rect.Height + circularSpace * 2);
						}
						
						// 방사 가이드 라인
						if (preset.CircularLines > 0) {
							// The half diagonal from the centre to the origin, so every radial
							// line is long enough to reach the image corners.
							double radius = Math.Sqrt(center.X * center.X + center.Y * center.Y);
							double startAngle = preset.CircularStartAngle;
							// Each line is drawn through the centre in both directions, so n lines
							// share 180 degrees. For example, 4 lines from a start of 0 are drawn
							// at 0, 45, 90 and 135 degrees.
							double arcAngle = 180.0 / (double)preset.CircularLines;
							int lines = preset.CircularLines;
	
							Point startPos = new Point(0,0);
							Point endPos = new Point(0,0);
							for(int i = 0; i < lines; i++) {
								// Exact horizontal and vertical angles are drawn edge to edge
								// directly, which avoids cos/sin rounding leaving the line a pixel
								// off the axis.
								if (startAngle == 0 || startAngle == 180) {
									startPos = new Point(0, center.Y);
									endPos = new Point(imageArea.Width, center.Y);
								} else if (startAngle == 90 || startAngle == 270) {
									startPos = new Point(center.X, 0);
									endPos = new Point(center.X, imageArea.Height);
								} else {
									// The sine is added to Y, which grows downward on screen, so
									// larger angles turn clockwise as seen. The end point is the
									// same radius at the opposite angle.
									startPos = new Point((int)(radius * Math.Cos(startAngle * Math.PI / 180.0)), (int)(radius * Math.Sin(startAngle * Math.PI / 180.0)));
									startPos.X += center.X;
									startPos.Y += center.Y;
									endPos = new Point((int)(radius * Math.Cos((startAngle + 180.0) * Math.PI / 180.0)), (int)(radius * Math.Sin((startAngle + 180.0) * Math.PI / 180.0)));
									endPos.X += center.X;
									endPos.Y += center.Y;
								}
								
								g.DrawLine(guidePen, startPos, endPos);
								startAngle += arcAngle;
								// Keeps the angle within (0, 180]. For example, a start of 150
								// plus 45 gives 195, which wraps to 15; exactly 180 is kept as it
								// is.
								startAngle = startAngle > 180.0 ? startAngle - 180 : startAngle;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Builds a temporary Preset from loose values. Only CalibrationX, RulerSize and RulerUnit
		/// are set; every other preset field keeps its default.
		/// </summary>
		public static void DrawRuler(Graphics g, Rectangle imageArea,Rectangle viewArea,  RulerConstants rulerType, int opacity, Color color, double rulerSize, UnitConstants rulerUnit, double calibration, bool showDepth, double depth)
		{
			Preset p = new Preset();
			p.CalibrationX = calibration;
			p.RulerSize = rulerSize;
			p.RulerUnit = rulerUnit;
			
			DrawRuler(g, imageArea, viewArea, p, rulerType, opacity, color, showDepth, depth);
		}
		public static void DrawRuler(Graphics g, Rectangle imageArea,Rectangle viewArea, Preset preset, RulerConstants rulerType, int opacity, Color color, bool showDepth, double depth)
		{
			if (rulerType != RulerConstants.None) {
				
				// The width is the ruler length in pixels from getRulerSize; the height is always
				// 10.
				Size size  = getRulerSize(preset);
				Size textSize = new Size(100,14);
				// This default is the LeftTop placement, inset 10 px from the view corner.
				Point pt = new Point(imageArea.Left + 10, imageArea.Top + 10);
				int marginSize = 5;
				int textMargin = 2;

				int meterHeight = 40;
				
				// The font is 14 px high, taken from textSize.Height, so the frame height below
				// matches the text line.
				using (Font font = new Font("Tahoma", textSize.Height, FontStyle.Regular, GraphicsUnit.Pixel)) {
					// The size is printed with a thousands separator and up to three decimals, for
					// example 1234.5 becomes "1,234.5".
					string rulerText = string.Format("{0} {1}",preset.RulerSize.ToString(@"#,##0.###"),Preset.GetTypeName(preset.RulerUnit));
					SizeF strSize = g.MeasureString(rulerText, font);
					// The measured text width is kept only to centre the label under the bar.
					textSize.Width = (int) strSize.Width;
					
					switch (rulerType) {
						case RulerConstants.LeftTop:
							break;
						case RulerConstants.LeftBottom:
							if (showDepth) {
								// The frame height is 10 (bar) + 14 (text) + 15 (margins) = 39. In
								// a 480 px high view the frame starts at y=431 and ends 10 px
								// above the bottom. With the depth meter it is raised by another
								// 40 px to y=391, leaving room for the meter drawn below it.
								pt = new Point(imageArea.Left + 10, imageArea.Top + imageArea.Height - 10 - size.Height - textSize.Height - marginSize * 3 - meterHeight);
							} else {
								pt = new Point(imageArea.Left + 10, imageArea.Top + imageArea.Height - 10 - size.Height - textSize.Height - marginSize * 3);
							}
							break;
						case RulerConstants.RightTop:
							// Right-hand placement puts the frame, size.Width + 10 px wide, 10 px
							// inside the right edge.
							pt = new Point(imageArea.Left + imageArea.Width - size.Width - marginSize * 2 - 10, imageArea.Top + 10);
							break;
						case RulerConstants.RightBottom:
							if (showDepth) {
								pt = new Point(imageArea.Left + imageArea.Width - size.Width - marginSize * 2 - 10, imageArea.Top + imageArea.Height - 10 - size.Height - textSize.Height - marginSize * 3 - meterHeight);
							} else {
								pt = new Point(imageArea.Left + imageArea.Width - size.Width - marginSize * 2 - 10, imageArea.Top + imageArea.Height - 10 - size.Height - textSize.Height - marginSize * 3);
							}
							break;
					}
					
					// Opacity is a percentage turned into alpha, so 50 gives 127. A value above
					// 100 gives an alpha over 255, which Color.FromArgb rejects with an exception.
					using (Brush frameBrush = new SolidBrush(Color.FromArgb((int)(255 * opacity * 0.01),color))) {
						Rectangle frameRect = new Rectangle(pt.X, pt.Y, size.Width + marginSize * 2, size.Height + textSize.Height + marginSize * 3);
						// Passing 6 gives 3 px corner arcs; see GetPathRoundedRectangle.
						GraphicsPath path = GetPathRoundedRectangle(frameRect, 6);
						g.FillPath(frameBrush, path);
						path.Dispose();
						
						// Two vertical end ticks the full bar height, one at each end of the scale
						// length.
						g.DrawLine(Pens.Black, frameRect.X + marginSize, frameRect.Y + marginSize , frameRect.X + marginSize, frameRect.Y + marginSize + size.Height);
						g.DrawLine(Pens.Black, frameRect.X + marginSize + size.Width, frameRect.Y + marginSize , frameRect.X + marginSize + size.Width, frameRect.Y + marginSize + size.Height);
						
						// The bar is inset 3 px at top and bottom, so with a height of 10 it is a
						// 4 px thick black line.
						Rectangle rulerBar = new Rectangle(frameRect.X + marginSize, frameRect.Y + marginSize + 3, size.Width, size.Height - 6);
						g.FillRectangle(Brushes.Black, rulerBar);
						
						// The label is centred on half the bar width and placed just below the bar
						// inside the frame.
						g.DrawString(rulerText, font, Brushes.White, frameRect.X + (size.Width / 2) - (textSize.Width  / 2), frameRect.Y + size.Height + marginSize + textMargin);
						
						// The meter hangs 2 px below the ruler frame at a fixed 160x40 size; the
						// bottom placements above reserved this height.
						if (showDepth) {
							drawDepthMeter(g, new Rectangle(frameRect.Left, frameRect.Top + frameRect.Height + 2 , 160, meterHeight), depth);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Draws a compact panel showing the depth value, an on/off switch column, the measuring
		/// direction and the live direction.
		/// </summary>
		private static void drawDepthMeter(Graphics g, Rectangle meterArea, double depth) 
		{
			Configurations conf = Configurations.GetInstance();
			// Reads the monitor through the application's live view. When there is none, nothing
			// is drawn and onoffArea keeps its previous value.
			ModbusController depthMon = Program.AppMain.liveView.DepthMonitor; 
			if (depthMon == null) {
				return;
			}
			
			// The depth is shown with thousands separators and exactly one decimal.
			string meterValue = string.Format("{0}", depth.ToString("#,##0.0"));
			
			Brush brush = Brushes.Blue;
            Color bgColor = Color.FromArgb(128, 0, 0, 0);
			Brush brushSwitch = Brushes.White;
			Brush brushBar = Brushes.LightGreen;
			
			// The panel background is blue and turns red when the monitor reports an invalid
			// direction.
			if (!depthMon.validDirection) {
				brush = Brushes.Red;
			}
			// While depth measuring is off, the indicator bar and the "dir" label are greyed out.
			if (!conf.OnDepthMeasure) {
				brushBar = Brushes.Gray;
				brushSwitch = Brushes.Gray;
			}			

			GraphicsPath path = GetPathRoundedRectangle(meterArea, 6);
			g.FillPath(brush, path);
			path.Dispose();
			
			// The inner strip is inset 5 px and is 30 px high; a 160x40 meter gives a 150x30
			// strip.
			Rectangle rectArea = new Rectangle(meterArea.Left + 5, meterArea.Top + 5, meterArea.Width - 10, 30);
			Rectangle barRect = new Rectangle(rectArea.Left + 4, rectArea.Top + 5, 12, 8);
			// The on/off text sits in the lower half of the 20 px left column, under the indicator
			// bar.
			Rectangle rectOnOff = new Rectangle(rectArea.Left, rectArea.Top + 15, 20, 15);
	        // This covers the whole left column, bar and text together, and is stored statically
	        // for use outside this draw call.
	        onoffArea = new Rectangle(rectArea.Left, rectArea.Top, 20, rectArea.Height);
	        
			using (Brush bgBrush = new SolidBrush(bgColor)) {
				g.FillRectangle(bgBrush, rectArea);
				// Orange separators split the strip into columns: switch (0-20), measuring
				// direction (20-40), value, and current direction (the last 20 px).
				g.DrawLine(Pens.OrangeRed, new Point(rectArea.Left + 20, rectArea.Top + 2), new Point(rectArea.Left + 20, rectArea.Top + rectArea.Height - 2));
				g.DrawLine(Pens.OrangeRed, new Point(rectArea.Left + 40, rectArea.Top + 2), new Point(rectArea.Left + 40, rectArea.Top + rectArea.Height - 2));
				g.DrawLine(Pens.OrangeRed, new Point(rectArea.Left + rectArea.Width - 20, rectArea.Top + 2), new Point(rectArea.Left + rectArea.Width - 20, rectArea.Top + rectArea.Height - 2));
			}
			
			g.FillRectangle(brushBar, barRect);
			
			using (Font font = new Font("Tahoma", 9, FontStyle.Regular, GraphicsUnit.Pixel)) {
				StringFormat stringFormat = new StringFormat();
				stringFormat.Alignment = StringAlignment.Center;
				stringFormat.LineAlignment = StringAlignment.Far;
				
				if (conf.OnDepthMeasure) {
					g.DrawString("on", font, Brushes.White, rectOnOff, stringFormat);
				} else {
					g.DrawString("off", font, Brushes.White, rectOnOff, stringFormat);
				}
				g.DrawString("dir", font, brushSwitch, rectArea.Left + 22, rectArea.Top + 2);
				g.DrawString("cur", font, Brushes.White, rectArea.Left + rectArea.Width - 18, rectArea.Top + 2);
				stringFormat.Dispose();
			}
			
			Point pt1, pt2;
			// The measuring direction arrow appears only while measuring is on.
			if (conf.OnDepthMeasure) {
				pt1 = new Point(rectArea.Left + 30, rectArea.Top + 13);
				pt2 = new Point(rectArea.Left + 30, rectArea.Top + rectArea.Height - 2);
				drawDirection(g, Color.LightGreen, depthMon.MeasureDirection, pt1, pt2);
			}
			pt1 = new Point(rectArea.Left + rectArea.Width - 10, rectArea.Top + 13);
			pt2 = new Point(rectArea.Left + rectArea.Width - 10, rectArea.Top + rectArea.Height - 2);
			// The live arrow is green if the monitor updated within DepthResetDuration
			// milliseconds and grey otherwise. With 2000 ms, an update 3 s ago draws it grey.
			if ((DateTime.Now - depthMon.LastUpdateTime).TotalMilliseconds < conf.DepthResetDuration) {
				drawDirection(g, Color.LightGreen, depthMon.CurrentDirection, pt1, pt2);
			} else {
				drawDirection(g, Color.Gray, depthMon.CurrentDirection, pt1, pt2);
			}
			
			using (Font font = new Font("Tahoma", 16, FontStyle.Bold, GraphicsUnit.Pixel)) {
				
				StringFormat stringFormat = new StringFormat();
				stringFormat.Alignment = StringAlignment.Far;
				stringFormat.LineAlignment = StringAlignment.Far;
				// The value is aligned to the right and bottom of the space between the direction
				// column and the current-direction column.
				Rectangle valueArea = new Rectangle(rectArea.Left + 40, rectArea.Top, rectArea.Width - 60, rectArea.Height - 3);
				g.DrawString(meterValue, font, Brushes.White, valueArea, stringFormat);					
				stringFormat.Dispose();
			}			
		}
		
		/// <summary>
		/// Draws a 5 px arrow from pt1 (top) to pt2 (bottom). UPSIDE puts the arrow head at the top
		/// and DOWNSIDE at the bottom. NO_MOVE draws a 2 px horizontal dash at mid height, from 4
		/// px left to 4 px right of the line. Any other value draws a plain line with no head.
		/// </summary>
		private static void drawDirection(Graphics g, Color color, HeightDirection direction, Point pt1, Point pt2) 
		{ 
			using (Pen directionPen = new Pen(color)) {
				directionPen.Width = 5;
				if (direction == HeightDirection.UPSIDE) {
					directionPen.StartCap = LineCap.ArrowAnchor;
				}
				if (direction == HeightDirection.DOWNSIDE) {
					directionPen.EndCap = LineCap.ArrowAnchor;
				}
				if (direction == HeightDirection.NO_MOVE) {
					directionPen.Width = 2;
					int yPos = (pt1.Y + pt2.Y) / 2;
					g.DrawLine(directionPen, pt1.X - 4, yPos, pt1.X + 4, yPos);
				} else {
					g.DrawLine(directionPen, pt1, pt2);
				}
			} 
		}

		/// <summary>
		/// 측정한 오브젝트들 화면에 표시하기
		/// </summary>
		/// <param name="g"></param>
		/// <param name="preset"></param>
		/// <param name="objects"></param>
		public static void DrawMeasuredObjects(Graphics g, Preset preset, List<MObject> objects) 
		{
			// A null or empty list draws nothing and hidden objects are skipped. Each visible
			// object gets its own pen, font and brush, all disposed after it is drawn. Every shape
			// reads fixed indexes of Points, so each type needs at least its expected number of
			// points: 1 for Point, 2 for the distance types, Circle and Rectangle, and 3 for
			// Angle, Circle3P and Triangle. The font size is in points, not pixels.
			Configurations conf = Configurations.GetInstance();
			
			if (objects != null && objects.Count > 0) {
				foreach (MObject obj in objects) {
					if (obj.Visible) {
						using (Pen pen = new Pen(obj.LineColor.GetColor())) {
							using (Font font = new Font(obj.TextFont, obj.TextSize, FontStyle.Regular, GraphicsUnit.Point)) {
								using (Brush brush = new SolidBrush(obj.TextColor.GetColor())) {
									if (obj.ObjectType == MeasuringObjectTypes.Point) {
										using (Brush ptBrush = new SolidBrush(obj.LineColor.GetColor())) {
											// A 10 px dot centred on the point, outlined in white
											// so it stays visible on any background.
											g.FillEllipse(ptBrush, obj.Points[0].X - 5, obj.Points[0].Y - 5, 10, 10);
											g.DrawEllipse(Pens.White, obj.Points[0].X - 5, obj.Points[0].Y - 5, 10, 10);
										}
										if (obj.showLable) {
											// The point label shows raw pixel coordinates, not
											// calibrated ones.
											string strLabel = string.Format("{0} ({1}, {2})", obj.Label, obj.Points[0].X, obj.Points[0].Y);
											g.DrawString(strLabel, font, brush, obj.Points[0].X - 10, obj.Points[0].Y + 5, StringFormat.GenericTypographic);
										}
									} else if (obj.ObjectType == MeasuringObjectTypes.Distance || 
									    	obj.ObjectType == MeasuringObjectTypes.DistanceHorizontal || 
									    	obj.ObjectType == MeasuringObjectTypes.DistanceVertical) {
										
										g.DrawLine(pen, obj.Points[0].GetPoint(), obj.Points[1].GetPoint());
										
										if (obj.showLable) {
											// The label shows the stored Distance value in the
											// preset's unit, formatted with the configured decimal
											// format; the length is not recomputed from the points
											// here.
											string strLabel = string.Format("{0} - {1}{2}", obj.Label, obj.Distance.ToString(conf.DecimalPointFormat), Preset.GetTypeName(preset.UnitType));
											g.DrawString(strLabel, font, brush, obj.Points[0].X - 10, obj.Points[0].Y + 5, StringFormat.GenericTypographic);
										}
									} else if (obj.ObjectType == MeasuringObjectTypes.Angle) {
										
										g.DrawLine(pen, obj.Points[0].GetPoint(), obj.Points[1].GetPoint());
										g.DrawLine(pen, obj.Points[0].GetPoint(), obj.Points[2].GetPoint());
										
										if (obj.showLable) {
											// The label shows the stored Angle value; the two
											// drawn arms share Points[0] as their vertex.
											string strLabel = string.Format("{0} - {1}{2}", obj.Label, obj.Angle.ToString(conf.DecimalPointFormat), "º");
											g.DrawString(strLabel, font, brush, obj.Points[0].X - 10, obj.Points[0].Y + 5, StringFormat.GenericTypographic);
										}
									} else if (obj.ObjectType == MeasuringObjectTypes.Circle) {
										
										// The centre is Points[0] and Points[1] is on the rim, so
										// the radius is their pixel distance with no calibration.
										// The label sits just under the bottom of the circle.
										float r = (float)OverlayRenderer.GetDistance(obj.Points[0].GetPoint(), obj.Points[1].GetPoint(), null);
										PointF pt = new PointF(obj.Points[0].X - r, obj.Points[0].Y - r);
										RectangleF rect = new RectangleF(pt, new SizeF(r * 2, r * 2));
										g.DrawEllipse(pen, rect);

										if (obj.showLable) {
											string strLabel = string.Format("{0} - {1}{2}", obj.Label, obj.Area.ToString(conf.DecimalPointFormat), Preset.GetTypeName(preset.UnitType, true));
											g.DrawString(strLabel, font, brush, obj.Points[0].X - 10, obj.Points[0].Y + r + 5, StringFormat.GenericTypographic);
										}
									} else if (obj.ObjectType == MeasuringObjectTypes.Circle3P) {

									    // The centre of the circle through three points is where
									    // the perpendicular bisectors of chords P0-P1 and P1-P2
									    // meet; these are the midpoints of the two chords.
									    Point ptCenter1 = new Point((obj.Points[1].X + obj.Points[0].X) / 2, (obj.Points[1].Y + obj.Points[0].Y) / 2);
									    Point ptCenter2 = new Point((obj.Points[2].X + obj.Points[1].X) / 2, (obj.Points[2].Y + obj.Points[1].Y) / 2);
									    
									    Point ptCenter = new Point(0, 0);
									    // When P0 and P1 share a Y value, the first bisector is
									    // vertical, so the centre X is their midpoint and Y comes
									    // from the closed form. Example: (0,0), (4,0), (0,4) gives
									    // x=2 and y=(4+0+0)/2=2. All of this is integer
									    // arithmetic, which truncates.
									    if (obj.Points[0].Y == obj.Points[1].Y) {
									        ptCenter = new Point((obj.Points[1].X + obj.Points[0].X) / 2, (obj.Points[2].Y + obj.Points[0].Y + (obj.Points[2].X - obj.Points[0].X) * (obj.Points[2].X - obj.Points[1].X) / (obj.Points[2].Y - obj.Points[0].Y)) / 2);
									    } else {
									        // Each chord rotated by 90 degrees gives the direction
									        // of its bisector.
									        Point vec1 = new Point(-(obj.Points[1].Y - obj.Points[0].Y), (obj.Points[1].X - obj.Points[0].X));
									        Point vec2 = new Point(-(obj.Points[2].Y - obj.Points[1].Y), (obj.Points[2].X - obj.Points[1].X));
									        
									        // Intersects the two bisectors, with integer division
									        // truncating toward zero. Example: P0(0,0), P1(0,4),
									        // P2(4,4) give midpoints (0,2) and (2,4) and vectors
									        // (-4,0) and (0,4), so x = -32 / -16 = 2.
									        int x = (ptCenter1.Y * vec1.X * vec2.X + ptCenter2.X * vec1.X * vec2.Y - ptCenter1.X * vec1.Y * vec2.X - ptCenter2.Y * vec1.X * vec2.X) / (vec1.X * vec2.Y - vec1.Y * vec2.X);
									        // Y lies on the first bisector through its midpoint.
									        // vec1.X is -(P1.Y - P0.Y), which is non-zero in this
									        // branch, so dividing by it is valid. In the example y
									        // = 2*0/(-4) + 2 = 2, giving centre (2,2).
									        ptCenter = new Point(x, (x - ptCenter1.X) * vec1.Y / vec1.X + ptCenter1.Y);
									    }
									    
									    // The radius is the distance from the computed centre to
									    // P0. Because the centre is rounded to whole pixels, the
									    // circle may miss P1 and P2 by up to about a pixel.
									    float r = (float)OverlayRenderer.GetDistance(obj.Points[0].GetPoint(), ptCenter, null);
										PointF pt = new PointF(ptCenter.X - r, ptCenter.Y - r);
										RectangleF rect = new RectangleF(pt, new SizeF(r * 2, r * 2));
										g.DrawEllipse(pen, rect);

										if (obj.showLable) {
											string strLabel = string.Format("{0} - {1}{2}", obj.Label, obj.Area.ToString(conf.DecimalPointFormat), Preset.GetTypeName(preset.UnitType, true));
											g.DrawString(strLabel, font, brush, obj.Points[2].X - 10, obj.Points[2].Y + 5, StringFormat.GenericTypographic);
										}
									} else if (obj.ObjectType == MeasuringObjectTypes.Triangle) {
										g.DrawLine(pen, obj.Points[0].GetPoint(), obj.Points[1].GetPoint());
										g.DrawLine(pen, obj.Points[1].GetPoint(), obj.Points[2].GetPoint());
										g.DrawLine(pen, obj.Points[2].GetPoint(), obj.Points[0].GetPoint());
										
										if (obj.showLable) {
											string strLabel = string.Format("{0} - {1}{2}", obj.Label, obj.Area.ToString(conf.DecimalPointFormat), Preset.GetTypeName(preset.UnitType, true));
											g.DrawString(strLabel, font, brush, obj.Points[2].X - 10, obj.Points[2].Y + 5, StringFormat.GenericTypographic);
										}
									} else if (obj.ObjectType == MeasuringObjectTypes.Rectangle) {
										
									    // The two points are opposite corners and the other two
									    // corners swap their coordinates, so the rectangle is
									    // always aligned with the axes.
									    Point ptRight = new Point(obj.Points[1].GetPoint().X, obj.Points[0].GetPoint().Y);
									    Point ptLeft = new Point(obj.Points[0].GetPoint().X, obj.Points[1].GetPoint().Y);
									    
										g.DrawLine(pen, obj.Points[0].GetPoint(), ptRight);
										g.DrawLine(pen, ptRight, obj.Points[1].GetPoint());
										g.DrawLine(pen, obj.Points[1].GetPoint(), ptLeft);
										g.DrawLine(pen, ptLeft, obj.Points[0].GetPoint());
										
										if (obj.showLable) {
											string strLabel = string.Format("{0} - {1}{2}", obj.Label, obj.Area.ToString(conf.DecimalPointFormat), Preset.GetTypeName(preset.UnitType, true));
											g.DrawString(strLabel, font, brush, obj.Points[1].X - 10, obj.Points[1].Y + 5, StringFormat.GenericTypographic);
										}
									} else if (obj.ObjectType == MeasuringObjectTypes.Polygon) {
										// The last point joins back to the first, closing the
										// outline; a single point draws a zero-length line.
										for (int i = 0; i < obj.Points.Count; i++) {
											if (i == (obj.Points.Count - 1)) {
												g.DrawLine(pen, obj.Points[i].GetPoint(), obj.Points[0].GetPoint());
											} else {
												g.DrawLine(pen, obj.Points[i].GetPoint(), obj.Points[i+1].GetPoint());
											}
										}
										
										if (obj.showLable) {
											string strLabel = string.Format("{0} - {1}{2}", obj.Label, obj.Area.ToString(conf.DecimalPointFormat), Preset.GetTypeName(preset.UnitType, true));
											g.DrawString(strLabel, font, brush, obj.Points[obj.Points.Count - 1].X - 10, obj.Points[obj.Points.Count - 1].Y + 5, StringFormat.GenericTypographic);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// 현재 측정중인 객체와 현재 마우스 좌표 보여주기
		/// </summary>
		/// <param name="g"></param>
		/// <param name="imageArea"></param>
		/// <param name="preset"></param>
		/// <param name="current"></param>
		/// <param name="CurrentMousePosition"></param>
		public static void DrawCurrentObjects(Graphics g, Rectangle imageArea, Preset preset, MObject current, Point CurrentMousePosition) 
		{
			// Shows a guide for each stage of the object being placed, chosen by how many points
			// it already has, with the mouse acting as the next point. A null object draws
			// nothing. CurrentMousePosition is a copied struct, so the adjustments below affect
			// only this drawing.
			if (current != null) {
				switch(current.ObjectType) {
					case MeasuringObjectTypes.Distance:
					case MeasuringObjectTypes.DistanceHorizontal:
					case MeasuringObjectTypes.DistanceVertical:
						if (current.Points.Count == 1) {
							if (current.ObjectType == MeasuringObjectTypes.DistanceHorizontal) {
								// A horizontal measurement locks the mouse to the first point's Y,
								// and a vertical one locks it to the first point's X.
								CurrentMousePosition.Y = current.Points[0].Y;
							}
							if (current.ObjectType == MeasuringObjectTypes.DistanceVertical) {
								CurrentMousePosition.X = current.Points[0].X;
							}
							// Adding 90 degrees gives the direction perpendicular to the line
							// being drawn. Scaling by the image width makes the grey guides span
							// the image. Y is subtracted because GetTheta counts angles upward
							// while screen Y grows downward. Example: dragging from (100,100) to
							// (200,100) gives 0+90=90, so the vector is (0, width) and both guides
							// are vertical.
							double theta = OverlayRenderer.GetTheta(current.Points[0].GetPoint(), CurrentMousePosition, preset) + 90;
							int vecX = (int)(Math.Cos(theta / (180 / Math.PI)) * imageArea.Width);
							int vecY = (int)(Math.Sin(theta / (180 / Math.PI)) * imageArea.Width);
							
							g.DrawLine(Pens.Cyan, current.Points[0].GetPoint(), CurrentMousePosition);
							// These two grey lines are the perpendiculars through the start point
							// and through the mouse, which mark the ends of the measured span.
							g.DrawLine(Pens.LightGray, current.Points[0].X + vecX, current.Points[0].Y - vecY, current.Points[0].X - vecX, current.Points[0].Y + vecY);
							g.DrawLine(Pens.LightGray, CurrentMousePosition.X - vecX, CurrentMousePosition.Y + vecY, CurrentMousePosition.X + vecX, CurrentMousePosition.Y - vecY);
						}
						break;
					case MeasuringObjectTypes.Angle:
						if (current.Points.Count == 1) {
							Point ptVec = new Point();
							double theta = OverlayRenderer.GetTheta(current.Points[0].GetPoint(), CurrentMousePosition, preset) + 90;
							ptVec.X = (int)(Math.Cos(theta / (180 / Math.PI)) * imageArea.Width);
							ptVec.Y = (int)(Math.Sin(theta / (180 / Math.PI)) * imageArea.Width);
							
							g.DrawLine(Pens.Cyan, current.Points[0].GetPoint(), CurrentMousePosition);
							g.DrawLine(Pens.LightGray, current.Points[0].X + ptVec.X, current.Points[0].Y - ptVec.Y, current.Points[0].X - ptVec.X, current.Points[0].Y + ptVec.Y);
							g.DrawLine(Pens.LightGray, CurrentMousePosition.X - ptVec.X, CurrentMousePosition.Y + ptVec.Y, CurrentMousePosition.X + ptVec.X, CurrentMousePosition.Y - ptVec.Y);
						} else if (current.Points.Count == 2) {
							Point ptVec = new Point();

							// At the second stage the perpendicular guides follow the second arm
							// (vertex to mouse); the first arm is already fixed and drawn in cyan.
							double theta = OverlayRenderer.GetTheta(current.Points[0].GetPoint(), CurrentMousePosition, preset) + 90;
							ptVec.X = (int)(Math.Cos(theta / (180 / Math.PI)) * imageArea.Width);
							ptVec.Y = (int)(Math.Sin(theta / (180 / Math.PI)) * imageArea.Width);
							
							g.DrawLine(Pens.Cyan, current.Points[0].GetPoint(), current.Points[1].GetPoint());
							g.DrawLine(Pens.Cyan, current.Points[0].GetPoint(), CurrentMousePosition);
							g.DrawLine(Pens.LightGray, current.Points[0].X + ptVec.X, current.Points[0].Y - ptVec.Y, current.Points[0].X - ptVec.X, current.Points[0].Y + ptVec.Y);
							g.DrawLine(Pens.LightGray, CurrentMousePosition.X - ptVec.X, CurrentMousePosition.Y + ptVec.Y, CurrentMousePosition.X + ptVec.X, CurrentMousePosition.Y - ptVec.Y);
						}
						break;
					case MeasuringObjectTypes.Circle:
						if (current.Points.Count == 1) {
							// The radius to the mouse is measured in pixels, matching how saved
							// circles are drawn.
							float r = (float)OverlayRenderer.GetDistance(current.Points[0].GetPoint(), CurrentMousePosition, null);
							PointF pt = new PointF(current.Points[0].X - r, current.Points[0].Y - r);
							RectangleF rect = new RectangleF(pt, new SizeF(r * 2, r * 2));

							g.DrawLine(Pens.Cyan, current.Points[0].GetPoint(), CurrentMousePosition);
							g.DrawEllipse(Pens.LightGray, rect);
						}
						break;
					case MeasuringObjectTypes.Circle3P:
					    if (current.Points.Count == 1) {
					        g.DrawLine(Pens.Cyan, current.Points[0].GetPoint(), CurrentMousePosition);
					    } else if (current.Points.Count == 2) {
					        // Any exception from the centre calculation is swallowed, so the
					        // preview is simply skipped for that frame. For example, integer
					        // division by zero occurs when the mouse is collinear with the two
					        // points, or shares P0's Y in the first branch.
					        try {
					            // The break leaves the switch from inside the try when the mouse
					            // sits on a placed point, where no circle can be formed.
					            if (CurrentMousePosition.Equals(current.Points[0].GetPoint()) || CurrentMousePosition.Equals(current.Points[1].GetPoint()))
					                break;
					            
						        Point ptCenter1 = new Point((current.Points[1].X + current.Points[0].X) / 2, (current.Points[1].Y + current.Points[0].Y)/2);
						        // Uses the same bisector calculation as saved Circle3P objects,
						        // with the mouse as the third point.
						        Point ptCenter2 = new Point((CurrentMousePosition.X + current.Points[1].X) / 2, (CurrentMousePosition.Y + current.Points[1].Y)/2);
						        
						        Point ptCenter = new Point(0, 0);
						        if (current.Points[0].Y == current.Points[1].Y) {
						            ptCenter = new Point((current.Points[1].X + current.Points[0].X)/2, (CurrentMousePosition.Y + current.Points[0].Y + (CurrentMousePosition.X - current.Points[0].X) * (CurrentMousePosition.X - current.Points[1].X) / (CurrentMousePosition.Y - current.Points[0].Y)) / 2);
						        } else {
						            Point vec1 = new Point(-(current.Points[1].Y - current.Points[0].Y), (current.Points[1].X - current.Points[0].X));
						            Point vec2 = new Point(-(CurrentMousePosition.Y - current.Points[1].Y), (CurrentMousePosition.X - current.Points[1].X) );
						            
						            int x = (ptCenter1.Y * vec1.X * vec2.X + ptCenter2.X * vec1.X * vec2.Y - ptCenter1.X * vec1.Y * vec2.X - ptCenter2.Y * vec1.X * vec2.X) / (vec1.X * vec2.Y - vec1.Y * vec2.X);
						            ptCenter = new Point(x, (x - ptCenter1.X) * vec1.Y / vec1.X + ptCenter1.Y);
						        }
						        
						        float r = (float)OverlayRenderer.GetDistance(current.Points[0].GetPoint(), ptCenter, null);
						        PointF pt = new PointF(ptCenter.X - r, ptCenter.Y - r);
						        RectangleF rect = new RectangleF(pt, new SizeF(r * 2, r * 2));
						        
						        g.DrawEllipse(Pens.Cyan, rect);
					            
					        } catch(Exception) {
					        }
					    }
					    
					    break;
					case MeasuringObjectTypes.Triangle:
						if (current.Points.Count == 1) {
							g.DrawLine(Pens.Cyan, current.Points[0].GetPoint(), CurrentMousePosition);
						} else if (current.Points.Count == 2) {
							// With two points placed, the preview shows two sides; the closing
							// side appears only after the object is saved.
							g.DrawLine(Pens.Cyan, current.Points[0].GetPoint(), current.Points[1].GetPoint());
							g.DrawLine(Pens.Cyan, current.Points[1].GetPoint(), CurrentMousePosition);
						}
						break;
					case MeasuringObjectTypes.Rectangle:
						if (current.Points.Count == 1) {
							
						    // The mouse acts as the opposite corner, and the remaining corners
						    // swap coordinates exactly as for saved rectangles.
						    Point ptRight = new Point(CurrentMousePosition.X, current.Points[0].GetPoint().Y);
						    Point ptLeft = new Point(current.Points[0].GetPoint().X, CurrentMousePosition.Y);

							g.DrawLine(Pens.Cyan, current.Points[0].GetPoint(), ptRight);
							g.DrawLine(Pens.Cyan, ptRight, CurrentMousePosition);
							g.DrawLine(Pens.Cyan, CurrentMousePosition, ptLeft);
							g.DrawLine(Pens.Cyan, ptLeft, current.Points[0].GetPoint());
						}
						break;
					case MeasuringObjectTypes.Polygon:
						if (current.Points.Count > 0) {
							for (int i = 0; i < current.Points.Count; i++) {
								if (i == current.Points.Count - 1) {
									// The closing segment turns red only when the mouse is exactly
									// on the first point's pixel, which marks that the polygon
									// would close.
									if (CurrentMousePosition.Equals(current.Points[0].GetPoint())) {
										g.DrawLine(Pens.Red, current.Points[i].GetPoint(), CurrentMousePosition);
									} else {
										g.DrawLine(Pens.Cyan, current.Points[i].GetPoint(), CurrentMousePosition);
									}
								} else {
									g.DrawLine(Pens.Cyan, current.Points[i].GetPoint(), current.Points[i+1].GetPoint());
								}
							}
						}
						break;
					case MeasuringObjectTypes.Calibration:
						if (current.Points.Count == 1) {
							Point ptVec = new Point();
							// The calibration line gets the same perpendicular end guides as a
							// distance measurement.
							double theta = OverlayRenderer.GetTheta(current.Points[0].GetPoint(), CurrentMousePosition, preset) + 90;
							ptVec.X = (int)(Math.Cos(theta / (180 / Math.PI)) * imageArea.Width);
							ptVec.Y = (int)(Math.Sin(theta / (180 / Math.PI)) * imageArea.Width);
							
							g.DrawLine(Pens.Cyan, current.Points[0].GetPoint(), CurrentMousePosition);
							g.DrawLine(Pens.LightGray, current.Points[0].X + ptVec.X, current.Points[0].Y - ptVec.Y, current.Points[0].X - ptVec.X, current.Points[0].Y + ptVec.Y);
							g.DrawLine(Pens.LightGray, CurrentMousePosition.X - ptVec.X, CurrentMousePosition.Y + ptVec.Y, CurrentMousePosition.X + ptVec.X, CurrentMousePosition.Y - ptVec.Y);
						}
						break;
				}
			}
		}

		/// <summary>
		/// The bounds shrink by 1 px on each side. CornerRadius is used as the size of each arc's
		/// bounding box, so the visible corner radius is half of it. The caller owns the returned
		/// path and must dispose it.
		/// </summary>
		private static GraphicsPath GetPathRoundedRectangle(Rectangle Bounds, int CornerRadius)
		{
		    int offset = 1;
		    Bounds=Rectangle.Inflate(Bounds, -offset, -offset);
		    GraphicsPath Path=new GraphicsPath();
		    Path.AddArc(Bounds.X,Bounds.Y,CornerRadius,CornerRadius,180,90);
		    Path.AddArc(Bounds.X+Bounds.Width-CornerRadius,Bounds.Y,CornerRadius,CornerRadius,270,90);
		    Path.AddArc(Bounds.X+Bounds.Width-CornerRadius,Bounds.Y+Bounds.Height-CornerRadius,CornerRadius,CornerRadius,0,90);
		    Path.AddArc(Bounds.X,Bounds.Y+Bounds.Height-CornerRadius,CornerRadius,CornerRadius,90,90);
		    Path.CloseAllFigures();
		    return Path;
		}

		/// <summary>
		/// True when the three points lie on one line, or two of them are the same point, so no
		/// circle passes through them.
		/// </summary>
		public static bool IsOnOneLine(Point p1, Point p2, Point p3)
		{
			// Compares the two sides of the 2D cross product of P1->P2 and P1->P3; they are equal
			// exactly when the area spanned is zero. Example: (0,0), (2,2), (4,4) gives 2*4 ==
			// 2*4.
			return (p2.X - p1.X) * (p3.Y - p1.Y) == (p2.Y - p1.Y) * (p3.X - p1.X);
		}

		/// <summary>
		/// Returns the angle at vertex p1 between the rays to p2 and p3, in the range 0 to 180,
		/// with no calibration. Example: ray angles of 350 and 10 differ by 340, so 360 - 340 = 20
		/// is returned.
		/// </summary>
		public static double GetAngle(Point p1, Point p2, Point p3)
		{
			double firstTheta = Math.Abs(OverlayRenderer.GetTheta(p1, p2, null) - OverlayRenderer.GetTheta(p1, p3, null));
			double secondTheta = 360 - Math.Abs(OverlayRenderer.GetTheta(p1, p2, null) - OverlayRenderer.GetTheta(p1, p3, null));
			
			return firstTheta < secondTheta ? firstTheta : secondTheta;
		}

		/// <summary>
		/// 점과 점의 각도 측정 0~360
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <param name="preset">null 일 경우 캘리브레이션을 사용하여 각도를 재설정 하지 않음</param>
		/// <returns></returns>
		public static double GetTheta(Point p1, Point p2, Preset preset) 
		{
			double r = 0;
			int quadrant = 0;

			// Identical points have no direction and return 0.
			if (p1.Equals(p2)) {
				return r;
			} else if (p1.Y == p2.Y && p1.X != p2.X) {
				if (p1.X > p2.X) {
					return 180;
				} else {
					return 0;	
				}
			} else if (p1.X == p2.X && p1.Y != p2.Y) {
				if (p1.Y > p2.Y) {
					return 90;
				} else {
					return 270;	
				}
			}
			
			// The quadrants are counted as on a math graph, with up as positive, even though
			// screen Y is inverted.
			if (p1.X < p2.X && p1.Y > p2.Y) { // ^>
				quadrant = 1;
			} else if (p1.X > p2.X && p1.Y > p2.Y) { // <^
				quadrant = 2;
			} else if (p1.X > p2.X && p1.Y < p2.Y) { // <v
				quadrant = 3;
			} else {
				quadrant = 4;
			}
			
			if (preset != null) {
				// The Y and X differences are scaled by their own calibration, so the angle is
				// the one on the calibrated scale; equal calibrations give the unscaled angle.
				r = Math.Atan(Math.Abs(p1.Y - p2.Y) * preset.CalibrationY / (Math.Abs(p1.X - p2.X) * preset.CalibrationX)) * (180 / Math.PI);
			} else {
				// This is the raw angle to the X axis before the quadrant adjustment. Example: p1
				// (0,0) and p2 (10,-10) are in quadrant 1 and give 45; p2 (-10,10) is in quadrant
				// 3 and gives 225.
				r = Math.Atan((double)Math.Abs(p1.Y - p2.Y) / (double)Math.Abs(p1.X - p2.X)) * (180 / Math.PI);
			}
			
			// Quadrant 1 keeps the raw angle.
			switch(quadrant) {
				case 2:
					r = 180 - r;
					break;
				case 3:
					r = 180 + r;
					break;
				case 4:
					r = 360 - r;
					break;
			}
			
			return r;
		}
		
		/// <summary>
		/// 두 점 사이의 거리
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <returns></returns>
		public static double GetDistance(Point p1, Point p2, Preset preset) 
		{
			// With no preset the result is in pixels; otherwise each axis is scaled by its own
			// calibration. Example: (0,0) to (3,4) gives 5, or 2.5 with both calibrations at 0.5.
			double r = 0;
			
			if (preset == null) {
				r = Math.Sqrt(Math.Pow(Math.Abs(p1.X - p2.X),2) + Math.Pow(Math.Abs(p1.Y - p2.Y), 2));
			} else {
				r = Math.Sqrt(Math.Pow(Math.Abs(p1.X - p2.X) * preset.CalibrationX,2) + Math.Pow(Math.Abs(p1.Y - p2.Y) * preset.CalibrationY, 2));  
			}
			
			return r;
		}

		private static Size getRulerSize(Preset preset) 
		{
			// Without a preset the ruler is 200 px wide; the height is always 10.
			Size size = new Size(200,10);
			if (preset != null) {
				double rulerWidth = preset.CalibrationX;
				switch(preset.RulerUnit) { // 설정으로 선택하는 단위
					case UnitConstants.Pixel:
						// The pixel width of the ruler bar. In Pixel units the ruler size is
						// already pixels; otherwise the size is converted into the preset's unit
						// type and divided by the units per pixel. For example, 1 mm with a 0.01
						// mm/px calibration gives 100 px. An unmatched unit type leaves rulerWidth as
						// CalibrationX itself.
						rulerWidth = preset.RulerSize;
						break;
					case UnitConstants.MiliMeter:
						if (preset.UnitType == UnitConstants.MiliMeter) {
							rulerWidth = preset.RulerSize / preset.CalibrationX;
						} else if (preset.UnitType == UnitConstants.MicroMeter) {
							rulerWidth = (preset.RulerSize * 1000) / preset.CalibrationX;
						} else if (preset.UnitType == UnitConstants.NanoMeter) {
							rulerWidth = (preset.RulerSize * 1000000) / preset.CalibrationX;
						}
						break;
					case UnitConstants.MicroMeter:
						if (preset.UnitType == UnitConstants.MiliMeter) {
							rulerWidth = preset.RulerSize / 1000 / preset.CalibrationX;
						} else if (preset.UnitType == UnitConstants.MicroMeter) {
							rulerWidth = preset.RulerSize / preset.CalibrationX;
						} else if (preset.UnitType == UnitConstants.NanoMeter) {
							rulerWidth = (preset.RulerSize * 1000) / preset.CalibrationX;
						}
						break;
					case UnitConstants.NanoMeter:
						if (preset.UnitType == UnitConstants.MiliMeter) {
							rulerWidth = preset.RulerSize / 1000000 / preset.CalibrationX;
						} else if (preset.UnitType == UnitConstants.MicroMeter) {
							rulerWidth = preset.RulerSize / 1000 / preset.CalibrationX;
						} else if (preset.UnitType == UnitConstants.NanoMeter) {
							rulerWidth = preset.RulerSize / preset.CalibrationX;
						}
						break;
				}
				
				// The width is truncated to whole pixels, so 99.9 gives 99.
				size.Width = (int)rulerWidth;
			}
			
			return size;
		}
		
		/// <summary>
		/// A spacing in Pixel units is used as given; any other unit is divided by CalibrationX
		/// alone and truncated. For example, 0.5 with a calibration of 0.01 gives 50 px, and the
		/// result can be 0 for very small spacings.
		/// </summary>
		private static int getGuidelineSpace(Preset preset, bool circular) 
		{
			if (circular) {
				if (preset.CircularLineUnit == UnitConstants.Pixel) {
					return (int)preset.CircularLineSpace;
				} else {
					return (int)(preset.CircularLineSpace / preset.CalibrationX);
				}
			} else {
				if (preset.GridLineUnit == UnitConstants.Pixel) {
					return (int)preset.GridLineSpace;
				} else {
					return (int)(preset.GridLineSpace / preset.CalibrationX);
				}
			}
		}

		//	get center position of ImageBox
		private static Point getCenterPosition(Rectangle screen) 
		{
			// Half the size minus one, so a 640x480 screen gives (319,239).
			return new Point(screen.Width / 2 - 1, screen.Height / 2 - 1);
		}
		private static PointF getCenterPositionF(Rectangle screen, Preset preset) 
		{
			// The centre in calibrated units, for example 640 px at 0.01 per pixel gives 3.2 on X.
			return new PointF((float)(screen.Width * preset.CalibrationX / 2), (float)(screen.Height * preset.CalibrationY / 2));
		}

		/// <summary>
		/// For the Center grid type, the start offset is chosen so one grid line passes through the
		/// centre; any other grid type starts at (0,0).
		/// </summary>
		private static Point getGridStartPosition(Rectangle screen, Preset preset) 
		{
			Point startPoint = new Point(0, 0);
			
			if (preset.GridType == GridLineConstants.Center) { // 중심부에 방사 가이드라인 시작점으로
				if (preset.GridLineUnit == UnitConstants.Pixel) {
					Point center = getCenterPosition(screen);
					// Subtracts whole spacings from the centre to reach the first line. Example:
					// centre X 319 and spacing 50 give 319 - 300 = 19, so lines fall at 19, 69,
					// ..., 319.
					startPoint.X = center.X - ((int)(preset.GridLineSpace * Math.Floor(center.X / preset.GridLineSpace)));
					startPoint.Y = center.Y - ((int)(preset.GridLineSpace * (int)Math.Floor(center.Y / preset.GridLineSpace)));
				} else {
					PointF center = getCenterPositionF(screen, preset);
					// The same step done in calibrated units and then converted back to pixels.
					// Example: a centre of 3.2 and spacing 0.5 leave 0.2, which becomes about 20
					// px at a calibration of 0.01.
					startPoint.X = (int)Math.Floor((center.X - Math.Floor(center.X / preset.GridLineSpace) * preset.GridLineSpace)/preset.CalibrationX);
					startPoint.Y = (int)Math.Floor((center.Y - Math.Floor(center.Y / preset.GridLineSpace) * preset.GridLineSpace)/preset.CalibrationY);
				}
			}
			return startPoint;
		}
		
		/// <summary>
		/// Returns a new 256x256 bitmap that the caller owns and must dispose. It is filled with
		/// the key colour and shows a green disc with a black outline, one text drawn in the key
		/// colour, and two white texts. The useAntiAlias choice decides whether edges blend into
		/// the key colour.
		/// </summary>
		public static Bitmap GenerateColorKeyBitmap(Color colorKey, bool useAntiAlias)
		{
			Pen pen = new Pen(System.Drawing.Color.Black, 2.0f);
			Brush bgBrush = new SolidBrush(System.Drawing.Color.Green);
			Font font = new Font("Tahoma", 16);
			Brush ckBrush = new SolidBrush(colorKey);
			Brush nBrush = new SolidBrush(System.Drawing.Color.White);
			
			// A 24 bpp format has no alpha channel, so only the key colour can mark areas.
			Bitmap ckBmp = new Bitmap(256,256, PixelFormat.Format24bppRgb);
			Graphics g = Graphics.FromImage(ckBmp);
			if (useAntiAlias) {
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.TextRenderingHint = TextRenderingHint.AntiAlias;
			} else {
				g.SmoothingMode = SmoothingMode.None;
				g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
			}
			
			g.Clear(colorKey);
			g.FillEllipse(bgBrush, 50, 50, 155, 155);
			g.DrawEllipse(pen, 50, 50, 155, 155);
			g.DrawString("Some text...", font, ckBrush, 70, 120);
			g.DrawString("Other text...", font, nBrush, 10, 10);
			g.DrawString("Text again...", font, nBrush, 120, 220);
			
			pen.Dispose();
			bgBrush.Dispose();
			font.Dispose();
			nBrush.Dispose();
			ckBrush.Dispose();
			
			g.Dispose();
			
			return ckBmp;
		}
		
		public static Bitmap GenerateAlphaBitmap()
		{
			// Integer division gives alpha values of 63, 127, 191 and 255.
			int alpha25	= 255 / 4;
			int alpha50	= 255 / 2;
			int alpha75	= 255 * 3 / 4;
			int alpha100 = 255;
			
			Pen pen = new Pen(System.Drawing.Color.Black, 2.0f);
			Brush a25Brush = new SolidBrush(System.Drawing.Color.FromArgb(alpha25, Color.Violet));
			Brush a50Brush = new SolidBrush(System.Drawing.Color.FromArgb(alpha50, Color.Red));
			Brush a75Brush = new SolidBrush(System.Drawing.Color.FromArgb(alpha75, Color.Green));
			Brush a100Brush = new SolidBrush(System.Drawing.Color.FromArgb(alpha100, Color.Blue));
			Font font = new Font("Tahoma", 16);
			Brush nBrush = new SolidBrush(System.Drawing.Color.FromArgb(255, Color.White));
		
			// The bitmap uses 32 bpp ARGB and is cleared to transparent, so everything outside the
			// four discs has alpha 0. The caller owns the returned bitmap and must dispose it.
			Bitmap alphaBmp = new Bitmap(256, 256, PixelFormat.Format32bppArgb);
			Graphics g = Graphics.FromImage(alphaBmp);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.TextRenderingHint = TextRenderingHint.AntiAlias;
			g.Clear(Color.Transparent);
			
			g.FillEllipse(a25Brush, 9, 9, 110, 110);
			g.DrawEllipse(pen, 9, 9, 110, 110);
			g.DrawString("25%", font, nBrush, 40, 50);
			
			g.FillEllipse(a50Brush, 137, 9, 110, 110);
			g.DrawEllipse(pen, 137, 9, 110, 110);
			g.DrawString("50%", font, nBrush, 170, 50);
			
			g.FillEllipse(a75Brush, 9, 137, 110, 110);
			g.DrawEllipse(pen, 9, 137, 110, 110);
			g.DrawString("75%", font, nBrush, 40, 180);
			
			g.FillEllipse(a100Brush, 137, 137, 110, 110);
			g.DrawEllipse(pen, 137, 137, 110, 110);
			g.DrawString("100%", font, nBrush, 170, 180);
			
			pen.Dispose();
			a25Brush.Dispose();
			a50Brush.Dispose();
			a75Brush.Dispose();
			a100Brush.Dispose();
			font.Dispose();
			nBrush.Dispose();
			
			g.Dispose();
			
			return alphaBmp;
		}
	}
}
