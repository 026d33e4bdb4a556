/*
 * Checks the measurement model end to end: unit names and calibrated distances, the sequence
 * counter, configuration persistence, object boundaries, saving documents into TIFF images and
 * JSON files, and Excel export. Every test instance first touches TestPaths, so settings and
 * output files go to a fresh temporary folder. The helpers micro() and objects() give several
 * tests the same preset and the same two measurement objects, so the values read back can be
 * compared with known inputs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using BitMiracle.LibTiff.Classic;
using com.calnodex.AdvRtMonitor;
using com.calnodex.AdvRtMonitor.common;
using com.calnodex.AdvRtMonitor.controller;
using com.calnodex.AdvRtMonitor.model;
using NPOI.HSSF.UserModel;
using Xunit;

namespace AdvRtMonitor.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Reading Root runs TestPaths' static constructor, which points Program.AppPath at the
        /// temporary folder before any test body reaches the configuration.
        /// </summary>
        public ModelTests()
        {
            Assert.NotNull(TestPaths.Root);
        }

        /// <summary>
        /// Micrometre preset whose calibration is 0.5 units per pixel in X and 0.25 in Y; later
        /// assertions rely on these two differing.
        /// </summary>
        private static Preset micro()
        {
            return new Preset("x10", "10", UnitConstants.MicroMeter, 0.5, 0.25);
        }

        /// <summary>
        /// A distance from (0,0) to (30,40), whose pixel length is 50 (a 3-4-5 triangle scaled by
        /// 10), and a circle on two points 10 px apart whose area 314.16 is about π·10². The export
        /// and document tests read these exact numbers back.
        /// </summary>
        private static List<MObject> objects()
        {
            MObject dist = new MObject();
            dist.ObjectType = MeasuringObjectTypes.Distance;
            dist.Label = "D1";
            dist.Points = new List<APoint> { new APoint(new Point(0, 0)), new APoint(new Point(30, 40)) };
            dist.Distance = 50;
            MObject circle = new MObject();
            circle.ObjectType = MeasuringObjectTypes.Circle;
            circle.Label = "C1";
            circle.Points = new List<APoint> { new APoint(new Point(10, 10)), new APoint(new Point(20, 10)) };
            circle.Distance = 10;
            circle.Area = 314.16;
            return new List<MObject> { dist, circle };
        }

        [Fact]
        public void UnitTextsAndCalibratedDistance()
        {
            Assert.Equal(0, (int)UnitConstants.Pixel);
            Assert.Equal("px", Preset.GetTypeName(UnitConstants.Pixel));
            Assert.Equal("mm", Preset.GetTypeName(UnitConstants.MiliMeter));
            Assert.Equal("µm²", Preset.GetTypeName(UnitConstants.MicroMeter, true));
            Assert.Equal("nm", Preset.GetTypeName(UnitConstants.NanoMeter));
            // With a null preset the result is the raw pixel length: the 3-4-5 triangle gives 5.
            Assert.Equal(5.0, OverlayRenderer.GetDistance(new Point(0, 0), new Point(3, 4), null), 6);
            // 30 px at 0.5 and 40 px at 0.25 units per pixel: 15 and 10.
            Assert.Equal(Math.Sqrt(15 * 15 + 10 * 10), OverlayRenderer.GetDistance(new Point(0, 0), new Point(30, 40), micro()), 6);
        }

        [Fact]
        public void SequenceCountsFromItsStartAndCanBeSet()
        {
            // The counter starts at the value given, returns the current value and then increments
            // it.
            Sequence seq = new Sequence(5);
            Assert.Equal(5, seq.GetSequenceAndIncrease());
            Assert.Equal(6, seq.GetSequenceAndIncrease());
            seq.SetSequence(1);
            Assert.Equal(1, seq.GetSequenceAndIncrease());
        }

        [Fact]
        public void ConfigurationSavedAndLoadedIsEqual()
        {
            Configurations conf = new Configurations();
            conf.Presets.Add(micro());
            // The loaded count of 2 shows that a new Configurations already holds one preset, so
            // micro() sits at index 1.
            conf.CurrentPresetIndex = 1;
            conf.CaptureScreenSize = new ASize(800, 600);
            conf.RulerColor = new AColor(Color.FromArgb(255, 10, 20, 30));
            conf.RulerPosition = RulerConstants.RightBottom;
            conf.Guideline = GuideLineConstants.GridLine;
            conf.CaptureNamingType = CaptureNamingTypes.DateTime;
            conf.DefaultScale = 4;
            conf.ExternalTools = new List<ExternalTool> { new ExternalTool { Title = "Editor", Command = "gedit" } };
            conf.SaveConfiguration();

            // A separate instance proves that the values come from what SaveConfiguration wrote,
            // not from shared fields.
            Configurations loaded = new Configurations();
            loaded.LoadConfiguration();
            Assert.Equal(2, loaded.Presets.Count);
            Assert.Equal(UnitConstants.MicroMeter, loaded.Presets[1].UnitType);
            Assert.Equal(0.25, loaded.Presets[1].CalibrationY);
            Assert.Equal(1, loaded.CurrentPresetIndex);
            Assert.Equal(new ASize(800, 600), loaded.CaptureScreenSize);
            Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), loaded.RulerColor.GetColor().ToArgb());
            Assert.Equal(RulerConstants.RightBottom, loaded.RulerPosition);
            Assert.Equal(GuideLineConstants.GridLine, loaded.Guideline);
            Assert.Equal(CaptureNamingTypes.DateTime, loaded.CaptureNamingType);
            Assert.Equal("gedit", loaded.ExternalTools[0].Command);
            Assert.Equal(4, loaded.DefaultScale);
        }

        [Fact]
        public void BoundaryCoversThePointsPaddedByTheOffset()
        {
            MObject triangle = new MObject("T1", new List<APoint> { new APoint(new Point(10, 20)), new APoint(new Point(30, 50)), new APoint(new Point(25, 35)) },
                MeasuringObjectTypes.Triangle);
            // The points span X 10..30 and Y 20..50. An offset of 2 moves the corner to (8,18) and
            // widens each side by 4: width 20+4=24, height 30+4=34.
            Assert.Equal(new Rectangle(8, 18, 24, 34), triangle.GetBoundary(2));
        }

        [Fact]
        public void DocumentSavedAndReadBackAsTheViewerDoes()
        {
            // As in Program.Main, the configuration (which registers the document's TIFF tag) comes first.
            Configurations.GetInstance();
            string file = TestPaths.File("doc.arm");
            using (Bitmap bmp = new Bitmap(64, 48))
            {
                // The final two arguments turn the depth monitor on with depth 12.5, which the
                // last asserts expect back.
                Document.SaveDocument(file, bmp, objects(), micro(), true, 12.5);
            }

            Document doc;
            using (Tiff tif = Tiff.Open(file, "r"))
            {
                Assert.Equal(64, tif.GetField(TiffTag.IMAGEWIDTH)[0].ToInt());
                // The document text is read from custom tag 667 and parsed by the string
                // constructor.
                doc = new Document(tif.GetField((TiffTag)667)[0].ToString());
            }
            Assert.Equal(UnitConstants.MicroMeter, doc.Preset.UnitType);
            Assert.Equal(0.5, doc.Preset.CalibrationX);
            Assert.Equal(2, doc.Objects.Count);
            Assert.Equal(MeasuringObjectTypes.Circle, doc.Objects[1].ObjectType);
            // The second point of the distance object must keep its pixel X of 30, so points are
            // stored uncalibrated.
            Assert.Equal(30, doc.Objects[0].Points[1].X);
            Assert.Equal(314.16, doc.Objects[1].Area);
            Assert.True(doc.useDepthMonitor);
            Assert.Equal(12.5, doc.Depth);
        }

        [Fact]
        public void DocumentLoadedFromItsFileCanBeSavedOverIt()
        {
            string file = TestPaths.File("doc.json");
            // Depth monitoring off and depth 0, so only the objects and the preset matter here.
            Assert.True(new Document(objects(), micro(), false, 0).Save(file));
            Document doc = new Document();
            Assert.True(doc.Load(file));
            Assert.Equal(2, doc.Objects.Count);
            // Saving again to the path that was just loaded must still succeed.
            Assert.True(doc.Save(file));
        }

        [Fact]
        public void ExcelExportHoldsRowsUnitAndBothPictures()
        {
            string file = TestPaths.File("export.xls");
            using (Bitmap overlay = new Bitmap(40, 30))
            using (Bitmap original = new Bitmap(40, 30))
            {
                Assert.True(Document.ExportExcel(file, overlay, original, objects(), micro()));
            }

            using (FileStream fs = File.OpenRead(file))
            {
                HSSFWorkbook wb = new HSSFWorkbook(fs);
                var sheet = wb.GetSheetAt(0);
                // Row 0 carries the preset's unit text in column 1, taken from Preset.GetTypeName.
                Assert.Equal("µm", sheet.GetRow(0).GetCell(1).StringCellValue);
                // Row 2 is the header row, and column 10 holds the distance values.
                Assert.Equal("Distance", sheet.GetRow(2).GetCell(10).StringCellValue);
                // Object rows start at row 3 in list order: D1 first, then the circle in row 4
                // with its area in column 12.
                Assert.Equal("D1", sheet.GetRow(3).GetCell(1).StringCellValue);
                Assert.Equal(50, sheet.GetRow(3).GetCell(10).NumericCellValue);
                Assert.Equal(314.16, sheet.GetRow(4).GetCell(12).NumericCellValue);
                // Two pictures: the overlay bitmap and the original bitmap.
                Assert.Equal(2, wb.GetAllPictures().Count);
            }
        }
    }
}
