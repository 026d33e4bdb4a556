/*
 * Drives the main window with an image document open, through its menus, toolbar and dialogs. The
 * constructor resets the configuration singleton: two presets, the pixel preset current, three
 * decimals and no external tools. It then builds a fresh mdiMain, and Dispose disposes that window
 * after each test. Modal dialogs are driven by whenShown, which must be set up before the call
 * that opens the dialog. Its timer ticks inside the dialog's modal loop and hands the form to the
 * test's action. openDocument writes a .arm file holding one distance and opens it, so the sheet
 * always starts with one row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.calnodex.AdvRtMonitor;
using com.calnodex.AdvRtMonitor.common;
using com.calnodex.AdvRtMonitor.controller;
using com.calnodex.AdvRtMonitor.model;
using com.calnodex.AdvRtMonitor.views;
using com.calnodex.AdvRtMonitor.views.dialogs;
using com.calnodex.AdvRtMonitor.views.options;
using Xunit;

namespace AdvRtMonitor.Tests
{
    /// <summary>
    /// The main window with an image document open, driven through its own menus, toolbar and dialogs.
    /// </summary>
    public class MeasureSheetAndDialogsTests : IDisposable
    {
        /// <summary>
        /// The process-wide singleton. Presets and settings changed here stay set for the tests
        /// that run afterwards.
        /// </summary>
        private readonly Configurations conf;
        private readonly mdiMain main;

        public MeasureSheetAndDialogsTests()
        {
            Assert.NotNull(TestPaths.Root);
            conf = Configurations.GetInstance();
            conf.Presets = new List<Preset> { new Preset("PIXEL_MODE", "1", UnitConstants.Pixel, 1, 1),
                new Preset("x10", "10", UnitConstants.MicroMeter, 0.25, 0.25) };
            conf.CurrentPresetIndex = 0;
            conf.DecimalPointFormat = "0.000";
            conf.ExternalTools = new List<ExternalTool>();
            // Built with no program arguments and stored in Program.AppMain, so document callbacks
            // through that static reach this window.
            main = new mdiMain(new string[0]);
            Program.AppMain = main;
            main.Show();
            // Time-based pumping, unlike the first file's fixed five passes, gives the docking
            // layout 200 ms to settle.
            pump(200);
        }

        public void Dispose()
        {
            main.Dispose();
        }

        private static void pump(int ms)
        {
            // Runs DoEvents for the given wall-clock time with 10 ms sleeps, so timers and posted
            // messages get processed meanwhile.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Drives the next modal dialog of type T, with the given title if one is given, once it is on screen.
        /// </summary>
        private static void whenShown<T>(Action<T> drive, string title = null) where T : Form
        {
            // The timer stops and disposes itself before calling drive. drive therefore runs once,
            // even when it opens another loop or closes the form.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // A null title matches any visible modal form of type T.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal && (title == null || f.Text == title));
                if (form != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    drive(form);
                }
            };
            timer.Start();
        }

        private static void click(Form form, string text)
        {
            // First throws if the form has no direct child button with that text.
            form.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        /// <summary>
        /// Types the path into the next save dialog, which Mono shows as a form of its own, and saves. Mono lists the
        /// folder on a thread of its own: saving before that is done aborted the thread and now and then hung the test host.
        /// </summary>
        private static void saveAs(string title, string path)
        {
            whenShown<Form>(f =>
            {
                Timer listed = new Timer { Interval = 1000 };
                listed.Tick += (s, e) =>
                {
                    listed.Stop();
                    listed.Dispose();
                    // The path goes into the editable combo box, the one with DropDown style, and
                    // not into the filter or folder lists.
                    f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    click(f, "Save");
                };
                listed.Start();
            }, title);
        }

        private static T field<T>(object target, string name)
        {
            // Uses the target's runtime type, so it works on the main window and on documents
            // alike.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        private static void call(object target, string name, params object[] args)
        {
            // Does not pump. Callers that need queued effects pump themselves, and handlers that
            // open dialogs block here until the dialog closes.
            target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        private static ToolStripItem item(Control root, Func<ToolStripItem, bool> match)
        {
            // Visits every control under root, parents first, and searches each ToolStrip's items
            // and their nested drop-down items. It returns the first match, or null.
            foreach (ToolStrip strip in all(root).OfType<ToolStrip>())
            {
                // The stack pops the last item first, so each strip is searched from its end.
                // Sub-items are pushed as their parent is reached.
                Stack<ToolStripItem> items = new Stack<ToolStripItem>(strip.Items.Cast<ToolStripItem>());
                while (items.Count > 0)
                {
                    ToolStripItem it = items.Pop();
                    if (match(it))
                        return it;
                    if (it is ToolStripDropDownItem)
                        foreach (ToolStripItem sub in ((ToolStripDropDownItem)it).DropDownItems)
                            items.Push(sub);
                }
            }
            return null;
        }

        private static IEnumerable<Control> all(Control root)
        {
            // Recursive, yielding each control before its descendants.
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in all(c))
                    yield return d;
            }
        }

        /// <summary>
        /// A saved .arm document, a gray image with one 300 x 300 px distance, opened as File > Open does.
        /// </summary>
        private frmImageViewer openDocument()
        {
            // A new name on each call keeps documents from different tests, or from one test,
            // apart.
            string file = TestPaths.File("sheet-" + Guid.NewGuid().ToString("N") + ".arm");
            // The points differ by 300 px on each axis, so the stored distance is sqrt(2) x 300 =
            // 424.264 px, the first sheet value checked.
            MObject dist = new MObject("D.1", new List<APoint> { new APoint(new Point(99, 100)), new APoint(new Point(399, 400)) },
                MeasuringObjectTypes.Distance);
            dist.Distance = Math.Sqrt(2) * 300;
            using (Bitmap bmp = new Bitmap(640, 480))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(Color.Gray);
                // Saved with the pixel preset, so the document carries it as its own preset.
                Document.SaveDocument(file, bmp, new List<MObject> { dist }, conf.Presets[0], false, 0);
            }
            main.OpenDocument(file);
            pump(300);
            frmImageViewer viewer = main.ActiveDocument as frmImageViewer;
            Assert.NotNull(viewer);
            return viewer;
        }

        private static void clickAt(frmImageViewer viewer, int x, int y)
        {
            // Calls the viewer's MouseDown handler with a single left click at picture-box
            // coordinates.
            call(viewer, "picImage_MouseDown", field<PictureBox>(viewer, "picImage"), new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        private ListView sheet()
        {
            // Single throws if the tool window holds no ListView or more than one.
            return main.viewMeasureSheet.Controls.OfType<ListView>().Single();
        }

        [Fact]
        public void SheetRowsAreRecalculatedWithTheChosenPresetInTheNumberFormat()
        {
            frmImageViewer viewer = openDocument();
            Assert.Single(sheet().Items);
            Assert.Equal("424.264", sheet().Items[0].SubItems[6].Text);
            // A circle from its center to a point 50 px away: its Length is the diameter.
            call(main, "miMeasureCircle_Click", null, EventArgs.Empty);
            // Center (100, 100) to (130, 140) is a 30-40-50 triangle. The 50 px radius gives a
            // diameter of 100.
            clickAt(viewer, 100, 100);
            clickAt(viewer, 130, 140);
            Assert.Equal("100.000", sheet().Items[0].SubItems[6].Text);
            // A three-point circle around (200, 200): its Length is the diameter too.
            call(main, "miMeasureCircle3P_Click", null, EventArgs.Empty);
            clickAt(viewer, 100, 100);
            clickAt(viewer, 300, 100);
            clickAt(viewer, 300, 300);
            // New rows are inserted at the top, so Items[0] is always the latest measure.
            Assert.Equal("282.843", sheet().Items[0].SubItems[6].Text);

            // Index 2: the document's own preset comes first, then the configuration's.
            viewer.CurrentPresetIndex = 2;
            // The rows are now three-point circle, circle, distance. The distance: 424.264 x 0.25
            // = 106.066. The Tag's MObject is recalculated too, not only the text.
            Assert.Equal("106.066", sheet().Items[2].SubItems[6].Text);
            Assert.Equal(106.066, ((MObject)sheet().Items[2].Tag).Distance, 3);
            Assert.Equal("25.000", sheet().Items[1].SubItems[6].Text);
            // Column 8 of the circle: π x (25 / 2)² = 490.874 µm².
            Assert.Equal("490.874", sheet().Items[1].SubItems[8].Text);
            // The three-point circle: 282.843 x 0.25 = 70.711.
            Assert.Equal("70.711", sheet().Items[0].SubItems[6].Text);
        }

        [Fact]
        public void ClickedMeasuresGiveSheetRowsAndEscapeDropsAMeasureHalfway()
        {
            frmImageViewer viewer = openDocument();

            call(main, "miMeasureDistance_Click", null, EventArgs.Empty);
            clickAt(viewer, 100, 100);
            clickAt(viewer, 130, 140);
            // The document's own D.1 plus the new distance. The length is 50 px by the same
            // 30-40-50 triangle.
            Assert.Equal(2, sheet().Items.Count);
            // Numbered on after the document's D.1.
            Assert.Equal("D.2", sheet().Items[0].Text);
            Assert.Equal("50.000", sheet().Items[0].SubItems[6].Text);

            call(main, "miMeasureRectangle_Click", null, EventArgs.Empty);
            clickAt(viewer, 10, 20);
            clickAt(viewer, 40, 60);
            Assert.Equal(3, sheet().Items.Count);
            // A 30 x 40 px rectangle, so column 8 shows 1200 at the pixel preset.
            Assert.Equal("1200.000", sheet().Items[0].SubItems[8].Text);

            // Three points on one line give no circle.
            call(main, "miMeasureCircle3P_Click", null, EventArgs.Empty);
            clickAt(viewer, 10, 10);
            clickAt(viewer, 20, 10);
            clickAt(viewer, 30, 10);
            Assert.Equal(3, sheet().Items.Count);

            // Esc after a distance's first point drops it: the next click adds no row.
            call(main, "miMeasureDistance_Click", null, EventArgs.Empty);
            clickAt(viewer, 200, 200);
            // The key goes to the main window's KeyDown handler, as a key press would.
            call(main, "mdiMain_KeyDown", main, new KeyEventArgs(Keys.Escape));
            clickAt(viewer, 300, 300);
            Assert.Equal(3, sheet().Items.Count);
        }

        [Fact]
        public void RulerSizeFromItsDialogAndGuideLineFromTheViewMenuAreDrawn()
        {
            frmImageViewer viewer = openDocument();
            // The picture box's Image is the drawn canvas. Pixels are read from it after each
            // pump.
            Bitmap canvas = (Bitmap)field<PictureBox>(viewer, "picImage").Image;
            call(main, "miRulerPositionLeftTop_Click", null, EventArgs.Empty);
            call(main, "miGuideLineNone_Click", null, EventArgs.Empty);
            pump(300);
            // The ruler's bar starts at x = 15, y = 18; at the preset's 100 px it ends before x = 200.
            Assert.Equal(Color.Gray.ToArgb(), canvas.GetPixel(200, 19).ToArgb());
            // With guide lines off, the middle row at x = 100 shows the gray image.
            Assert.Equal(Color.Gray.ToArgb(), canvas.GetPixel(100, 239).ToArgb());

            whenShown<frmRulerSizeDialog>(f =>
            {
                // A size of 200 in the dialog lengthens the ruler's bar to reach x = 200.
                f.Controls.Find("txtSize", true)[0].Text = "200";
                ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
            });
            call(main, "miViewRulerSettings_Click", null, EventArgs.Empty);
            call(main, "miGuideLineCross_Click", null, EventArgs.Empty);
            pump(300);

            Assert.Equal(200, viewer.Preset.RulerSize);
            Assert.Equal(Color.Black.ToArgb(), canvas.GetPixel(200, 19).ToArgb());
            // The cross's horizontal line runs through the middle row.
            Assert.Equal(viewer.document.GuidelineColor.GetColor().ToArgb(), canvas.GetPixel(100, 239).ToArgb());
        }

        // Grid and circular guide lines 0.2 um apart come to less than a pixel at 0.25 um a pixel:
        // they draw no lines or rings, and drawing ends.
        [Fact]
        public void GuideLinesLessThanAPixelApartAreDrawnWithoutHanging()
        {
            Preset preset = conf.Presets[1];
            // At 0.25 µm per pixel, 0.2 µm is 0.8 px apart.
            preset.GridLineSpace = preset.CircularLineSpace = 0.2;
            preset.GridLineUnit = preset.CircularLineUnit = UnitConstants.MicroMeter;
            preset.CircularLines = 0;
            foreach (GuideLineConstants guide in new[] { GuideLineConstants.GridLine, GuideLineConstants.CircularLine })
            {
                // Drawn on its own thread and canvas, so a drawing that never ends fails the test alone.
                System.Threading.Tasks.Task<Bitmap> draw = System.Threading.Tasks.Task.Run(() =>
                {
                    Bitmap canvas = new Bitmap(64, 48);
                    using (Graphics g = Graphics.FromImage(canvas))
                    {
                        OverlayRenderer.DrawGuideline(g, new Rectangle(0, 0, 64, 48), preset, guide, Color.Blue);
                    }
                    return canvas;
                });
                // Five seconds to finish. A drawing that never ends fails here and leaves its task
                // running on the pool.
                Assert.True(draw.Wait(5000));
                using (Bitmap canvas = draw.Result)
                {
                    // A new Bitmap starts with every pixel at ARGB 0, so 0 in the middle means
                    // nothing was drawn there.
                    Assert.Equal(0, canvas.GetPixel(32, 24).ToArgb());
                }
            }
        }

        [Fact]
        public void GuidelineDialogCancelsItsEditsByTheCloseBoxAndByCancelOverAnInvalidSpace()
        {
            frmImageViewer viewer = openDocument();
            double before = viewer.Preset.GridLineSpace, edited = 0;
            whenShown<frmGuidelineDialog>(f =>
            {
                TextBox space = (TextBox)f.Controls.Find("txtGridLineSpace", true)[0];
                // The box gets the focus before the text changes, so moving the focus away raises
                // its leave validation and applies the spacing.
                space.Focus();
                space.Text = (before + 40).ToString();
                // Leaving the box applies the spacing at once.
                f.Controls.Find("txtCircularAngle", true)[0].Focus();
                edited = viewer.Preset.GridLineSpace;
                // Closing through Close, as the close box does, must undo the spacing applied
                // while editing.
                f.Close();
            });
            viewer.SetGuideSettings();
            Assert.Equal(before + 40, edited);
            Assert.Equal(before, viewer.Preset.GridLineSpace);

            bool cancelFocused = false;
            whenShown<frmGuidelineDialog>(f =>
            {
                TextBox space = (TextBox)f.Controls.Find("txtGridLineSpace", true)[0];
                space.Focus();
                // "5" is typed as the invalid space of the test's name. Cancel must still take the
                // focus and close the dialog.
                space.Text = "5";
                // A mouse click on the button takes the focus to it first.
                Button cancel = (Button)f.Controls.Find("btnCancel", true)[0];
                cancel.Focus();
                cancelFocused = cancel.Focused;
                cancel.PerformClick();
            });
            viewer.SetGuideSettings();
            Assert.True(cancelFocused);
        }

        [Fact]
        public void ExportWritesTheImageAndTheImageWithDataOnlyTheSecondWithTheOverlay()
        {
            openDocument();
            string plain = TestPaths.File("export-" + Guid.NewGuid().ToString("N") + ".png");
            string withData = TestPaths.File("export-data-" + Guid.NewGuid().ToString("N") + ".png");
            // Each save dialog is armed before its menu handler, which blocks until the dialog
            // closes.
            saveAs("Export Image As...", plain);
            call(main, "miFileSaveImage_Click", null, EventArgs.Empty);
            saveAs("Export Image with Data As...", withData);
            call(main, "miFileSaveImageWithData_Click", null, EventArgs.Empty);

            using (Bitmap image = new Bitmap(plain))
            using (Bitmap data = new Bitmap(withData))
            {
                Assert.Equal(new Size(640, 480), image.Size);
                Assert.Equal(new Size(640, 480), data.Size);
                // The middle of the measured distance (99, 100) - (399, 400).
                Assert.Equal(Color.Gray.ToArgb(), image.GetPixel(249, 250).ToArgb());
                Assert.NotEqual(Color.Gray.ToArgb(), data.GetPixel(249, 250).ToArgb());
            }
        }

        [Fact]
        public void CalibrationMeasuresTwoClicksBehindItsHiddenDialogAndAgainOnCalibrate()
        {
            frmImageViewer viewer = openDocument();
            frmCalibration calibration = null;
            whenShown<frmCalibration>(f =>
            {
                calibration = f;
                ((Button)f.Controls.Find("btnNewPreset", true)[0]).PerformClick();
                ((ComboBox)f.Controls.Find("cboUnit", true)[0]).SelectedIndex = (int)UnitConstants.MicroMeter;
                f.Controls.Find("txtBaseDistance", true)[0].Text = "100";
                ((Button)f.Controls.Find("btnCalibration", true)[0]).PerformClick();
            });
            // The handler set up above creates a µm preset with a base distance of 100 and presses
            // Calibrate, which hides the dialog.
            viewer.SetCalibration();

            Assert.False(calibration.Visible);
            Assert.True(main.Enabled);
            Assert.True(viewer.Enabled);
            // Two clicks 400 px apart for 100 µm bring the dialog back.
            clickAt(viewer, 10, 50);
            // 100 µm over 400 px gives 0.25 µm per pixel.
            clickAt(viewer, 410, 50);
            Assert.True(calibration.Visible);
            Assert.Equal("0.25", calibration.Controls.Find("txtCalibrationX", true)[0].Text);

            // Calibrate... again in the same dialog measures anew.
            ((Button)calibration.Controls.Find("btnCalibration", true)[0]).PerformClick();
            Assert.False(calibration.Visible);
            clickAt(viewer, 10, 50);
            // 100 µm over 200 px gives 0.5.
            clickAt(viewer, 210, 50);
            Assert.True(calibration.Visible);
            Assert.Equal("0.5", calibration.Controls.Find("txtCalibrationX", true)[0].Text);

            // The pixel unit turns Calibrate off; after Cancel a new µm preset turns it on again.
            Button calibrate = (Button)calibration.Controls.Find("btnCalibration", true)[0];
            ((ComboBox)calibration.Controls.Find("cboUnit", true)[0]).SelectedIndex = (int)UnitConstants.Pixel;
            Assert.False(calibrate.Enabled);
            ((Button)calibration.Controls.Find("btnCancelPreset", true)[0]).PerformClick();
            ((Button)calibration.Controls.Find("btnNewPreset", true)[0]).PerformClick();
            Assert.True(calibrate.Enabled);
            calibration.Close();
        }

        [Fact]
        public void FailedSaveKeepsTheImageChangedAndRenamingToItsOwnNameKeepsTheFile()
        {
            frmImageViewer viewer = openDocument();
            PropertyInfo dirty = typeof(frmImageViewer).GetProperty("isDirty", BindingFlags.NonPublic | BindingFlags.Instance);
            dirty.SetValue(viewer, true);
            string message = null;
            whenShown<Form>(f =>
            {
                message = f.Text;
                f.Close();
            }, "Save Document");
            // The folder does not exist, so saving fails. The box titled Save Document is closed
            // by the handler above.
            call(viewer, "saveDocument", TestPaths.File("missing-folder/image.jpg"));
            Assert.Equal("Save Document", message);
            Assert.True((bool)dirty.GetValue(viewer));

            string file = viewer.Filename;
            // Renaming to the current name must neither delete the file nor change the viewer's
            // file name.
            call(viewer, "renameDocument", file);
            Assert.True(File.Exists(file));
            Assert.Equal(file, viewer.Filename);
            // Cleared so disposing the window does not ask to save.
            dirty.SetValue(viewer, false);
        }

        [Fact]
        public void PixelPickEndsWithTheClick()
        {
            frmImageViewer viewer = openDocument();
            Color picked = Color.Empty;
            // The handler records the picked color. A pick that ends without raising the event
            // leaves Color.Empty.
            viewer.GetPixelCompleted += e => picked = e.PixelColor;
            viewer.GetPixel();
            // The move comes before the click, as it would with a real mouse, and (500, 100) lies
            // in the plain gray part of the image.
            call(viewer, "picImage_MouseMove", field<PictureBox>(viewer, "picImage"), new MouseEventArgs(MouseButtons.None, 0, 500, 100, 0));
            clickAt(viewer, 500, 100);
            Assert.Equal(Color.Gray.ToArgb(), picked.ToArgb());
            Assert.Equal(ViewModes.None, field<ViewModes>(viewer, "viewMode"));
        }

        [Fact]
        public void PropertiesOkKeepsThemWithTheDocumentAndCancelLeavesThem()
        {
            frmImageViewer viewer = openDocument();
            whenShown<frmProperties>(f =>
            {
                // Sets the first text box, which the test reads back as the document's Author.
                f.Controls.OfType<TextBox>().First().Text = "Jane Doe";
                click(f, "OK");
            });
            // The dialog is opened directly rather than through a menu. OK must write into the
            // active document.
            new frmProperties().ShowDialog();
            whenShown<frmProperties>(f =>
            {
                f.Controls.OfType<TextBox>().First().Text = "Nobody";
                click(f, "Cancel");
            });
            new frmProperties().ShowDialog();

            Assert.Equal("Jane Doe", viewer.document.Author);
            // As the viewer writes it into the .arm file and reads it back.
            Document saved = new Document(new Document(viewer.document, viewer.Preset).GetJSONString());
            Assert.Equal("Jane Doe", saved.Author);
        }

        [Fact]
        public void GeneralOptionsOkSavesTheChangeAndCancelLeavesIt()
        {
            conf.ShowSplash = false;
            // Saving false first means only OK can make the loaded file's value true.
            conf.SaveConfiguration();
            whenShown<frmGeneralOptions>(f =>
            {
                f.Controls.OfType<CheckBox>().Single(c => c.Text == "Show splash screen").Checked = true;
                click(f, "OK");
            });
            call(main, "miGeneralOptions_Click", null, EventArgs.Empty);
            whenShown<frmGeneralOptions>(f =>
            {
                f.Controls.OfType<CheckBox>().Single(c => c.Text == "Show splash screen").Checked = false;
                click(f, "Cancel");
            });
            call(main, "miGeneralOptions_Click", null, EventArgs.Empty);

            Assert.True(conf.ShowSplash);
            // A fresh instance loaded from the configuration file shows what was saved, not what
            // the singleton holds in memory.
            Configurations saved = new Configurations();
            saved.LoadConfiguration();
            Assert.True(saved.ShowSplash);
        }

        [Fact]
        public void FileNameButtonKeepsTheNameOnOkOnly()
        {
            // Found by name anywhere in the main window's strips, whether menu or toolbar.
            ToolStripItem button = item(main, i => i.Name == "tsFilename");
            whenShown<frmFilenameDialog>(f =>
            {
                f.Controls.OfType<TextBox>().Single().Text = "SAMPLE";
                click(f, "OK");
            });
            button.PerformClick();
            whenShown<frmFilenameDialog>(f =>
            {
                f.Controls.OfType<TextBox>().Single().Text = "OTHER";
                click(f, "Cancel");
            });
            button.PerformClick();

            Assert.Equal("SAMPLE", conf.CaptureFileName);
            Assert.Equal("SAMPLE", button.Text);
        }

        [Fact]
        public void AddedExternalToolIsInTheToolsMenuAndRunsItsCommand()
        {
            string ran = TestPaths.File("ext_ran");
            whenShown<frmExtTools>(f =>
            {
                click(f, "Add");
                // The three text boxes are filled in control order, as the test takes them: name,
                // command and its argument.
                TextBox[] fields = f.Controls.OfType<TextBox>().ToArray();
                fields[0].Text = "Touch";
                fields[1].Text = "/usr/bin/touch";
                fields[2].Text = ran;
                click(f, "OK");
            });
            item(main, i => i.Name == "miToolsExternal").PerformClick();

            ToolStripMenuItem tool = (ToolStripMenuItem)item(main, i => i.Text == "Touch");
            Assert.NotNull(tool);
            // The first external tool gets Ctrl+F1.
            Assert.Equal(Keys.Control | Keys.F1, tool.ShortcutKeys);
            tool.PerformClick();
            // The file is made by the started process, so plain sleeping is enough. No message
            // pumping is needed, and the wait gives up after five seconds.
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!File.Exists(ran) && DateTime.Now < end)
                System.Threading.Thread.Sleep(50);
            Assert.True(File.Exists(ran));
        }
    }
}
