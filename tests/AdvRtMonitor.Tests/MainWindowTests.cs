/*
 * Exercises the main window end to end. Most tests build an mdiMain through open, drive its
 * private handlers and fields by reflection, and close it in finally. open also stores the window
 * in Program.AppMain and pumps the message loop, so docking and activation events settle before
 * any assert runs. The tests share process-wide state: the Configurations singleton and the
 * layout, image and capture files under TestPaths. A test that changes a setting restores it in
 * finally. Live-camera tests pick the first camera and a resolution by its listed name, and they
 * stop monitoring before the window closes.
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
using com.calnodex.AdvRtMonitor.model;
using com.calnodex.AdvRtMonitor.views;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace AdvRtMonitor.Tests
{
    /// <summary>
    /// The main window as Program.Main makes it: docking layout, tool window toggles, document
    /// switching, and the members the documents call back (issues 6 and 7).
    /// </summary>
    public class MainWindowTests
    {
        public MainWindowTests()
        {
            // Every layout, image and capture file below is placed under TestPaths, so a missing
            // root fails each test here before any window is built.
            Assert.NotNull(TestPaths.Root);
        }

        /// <summary>
        /// The main window as Program.Main runs it, with the program's arguments.
        /// </summary>
        private static mdiMain open(params string[] args)
        {
            // The window is stored in the static before Show, so anything reached through
            // Program.AppMain while the window loads sees this instance. Each call replaces the
            // window stored by the previous call.
            Program.AppMain = new mdiMain(args);
            Program.AppMain.Show();
            pump();
            return Program.AppMain;
        }

        private static void pump()
        {
            // Runs a fixed five passes instead of waiting for a condition. Handlers run in one
            // pass can post further messages, such as activation after docking, and a single pass
            // could leave those unprocessed.
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }

        private static T field<T>(mdiMain main, string name)
        {
            // Reads a private instance field of mdiMain by name. A wrong name makes GetField
            // return null, which surfaces as a NullReferenceException. A field of another type
            // fails at the cast.
            return (T)typeof(mdiMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
        }

        private static void call(object target, string name, params object[] args)
        {
            // Runs a private instance method by name and then pumps, so work the handler queued is
            // done before the caller asserts. An exception thrown by the handler arrives wrapped
            // in a TargetInvocationException.
            target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
            pump();
        }

        private static string imageFile()
        {
            // Each call overwrites the same file with a blank 320 x 240 PNG. That size is the
            // rectangle the start-with-a-file test expects back from the viewer.
            string path = TestPaths.File("main-window.png");
            using (Bitmap bmp = new Bitmap(320, 240))
            {
                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        /// <summary>
        /// Selects the camera and the resolution and starts monitoring, as the Camera strip does.
        /// </summary>
        private static PictureBox startLive(mdiMain main, string resolutionName)
        {
            // Index 0 assumes at least one camera is listed in the Camera strip.
            field<ToolStripComboBox>(main, "tsCamera").SelectedIndex = 0;
            ToolStripComboBox resolution = field<ToolStripComboBox>(main, "tsResolution");
            // FindStringExact gives -1 when no item matches the name. That clears the selection
            // instead of throwing, and the isStarted assert below then fails.
            resolution.SelectedIndex = resolution.FindStringExact(resolutionName);
            call(main, "toggleMonitoring");
            Assert.True(main.liveView.isStarted);
            // Activating the live view makes it the active document, so the main window's zoom box
            // and menus act on it. The picture box returned is the one its mouse handlers take as
            // sender.
            main.liveView.Activate();
            pump();
            return (PictureBox)typeof(frmLiveCamera).GetField("picCam", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main.liveView);
        }

        private static void clickAt(mdiMain main, PictureBox pic, int x, int y)
        {
            // Calls the live view's MouseDown handler directly with a single left click at (x, y)
            // in picture-box coordinates. It does not pump, so a caller that needs queued effects
            // pumps itself.
            typeof(frmLiveCamera).GetMethod("picCam_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main.liveView, new object[] { pic, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        /// <summary>
        /// Closes message boxes as they come, keeping their titles, until the timer is disposed.
        /// </summary>
        private static Timer closingMessageBoxes(List<string> titles)
        {
            // Ticks only while some message loop runs, either a dialog's own modal loop or pump.
            // In the first case closing the box ends that ShowDialog and lets the code that opened
            // it go on.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The main window is not modal, so only dialogs and message boxes match. One is
                // closed per tick, in the order Application.OpenForms lists them.
                Form box = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (box == null) return;
                titles.Add(box.Text);
                box.Close();
            };
            timer.Start();
            return timer;
        }

        private static frmImageViewer openImage(mdiMain main)
        {
            // The cast below throws if the opened file did not become an active frmImageViewer.
            main.OpenDocument(imageFile());
            pump();
            return (frmImageViewer)main.ActiveDocument;
        }

        [Fact]
        public void DefaultLayoutSurvivesExitAndResetLayoutBringsItBack()
        {
            // With both layout files gone, the first start cannot load a saved layout.
            File.Delete(TestPaths.File("arm.xml"));
            File.Delete(TestPaths.File("arm_default.xml"));
            mdiMain main = open();
            try
            {
                Assert.Equal(DockState.DockRight, main.viewInformation.DockState);
                Assert.Equal(DockState.DockRight, main.viewImageEffect.DockState);
                Assert.NotSame(main.viewInformation.Pane, main.viewImageEffect.Pane);
                Assert.Same(main.viewImageEffect.Pane, main.viewLastCapture.Pane);
                Assert.Equal(DockState.DockBottom, main.viewThumbnail.DockState);
                Assert.Same(main.viewThumbnail.Pane, main.viewMeasureSheet.Pane);
                Assert.Equal(DockState.Document, main.liveView.DockState);

                // Hiding a tool window gives the next start something to show the saved layout was
                // loaded.
                call(main, "miViewThumbnail_Click", null, EventArgs.Empty);
                Assert.True(main.viewThumbnail.IsHidden);
            }
            finally
            {
                main.Close();
            }

            // The next start loads the layout saved on exit.
            main = open();
            try
            {
                Assert.True(main.viewThumbnail.IsHidden);
                Assert.Equal(DockState.DockRight, main.viewInformation.DockState);
                // Reset Layout loads the default layout and ends the program.
                call(main, "miToolsResetLayout_Click", null, EventArgs.Empty);
                // Reset Layout has already disposed the window, so finally closes it only when the
                // reset did not.
                Assert.True(main.IsDisposed);
            }
            finally
            {
                if (!main.IsDisposed) main.Close();
            }

            // A third start shows the thumbnail again, so the reset replaced the saved layout
            // rather than only reloading it.
            main = open();
            try
            {
                Assert.False(main.viewThumbnail.IsHidden);
                Assert.Same(main.viewThumbnail.Pane, main.viewMeasureSheet.Pane);
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void StartedWithAFileOpensItAsADocument()
        {
            string path = imageFile();
            // The file goes in as a program argument, as a command line would pass it.
            mdiMain main = open(path);
            try
            {
                frmImageViewer viewer = Assert.IsType<frmImageViewer>(main.ActiveDocument);
                Assert.Equal(path, viewer.Filename);
                Assert.Equal(new Rectangle(0, 0, 320, 240), viewer.ImageRectangle);
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void ToolWindowsHideAndShowWithTheirChecks()
        {
            mdiMain main = open();
            try
            {
                ToolStripMenuItem menu = field<ToolStripMenuItem>(main, "miViewInformations");
                ToolStripButton button = field<ToolStripButton>(main, "tsViewInformations");
                Assert.True(menu.Checked && button.Checked);

                // The menu handler hides the window and clears both the menu check and the toolbar
                // check. The toolbar handler then reverses both, so either control keeps the other
                // in step.
                call(main, "miViewInformations_Click", null, EventArgs.Empty);
                Assert.True(main.viewInformation.IsHidden);
                Assert.False(menu.Checked || button.Checked);

                call(main, "tsInformations_Click", null, EventArgs.Empty);
                Assert.False(main.viewInformation.IsHidden);
                Assert.True(menu.Checked && button.Checked);
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void SwitchingDocumentsSwitchesToolbarsAndZoom()
        {
            mdiMain main = open();
            try
            {
                frmImageViewer viewer = openImage(main);
                ToolStripComboBox zoom = field<ToolStripComboBox>(main, "tsZoom");
                ToolStripMenuItem close = field<ToolStripMenuItem>(main, "miFileCloseDocument");
                ToolStripMenuItem capture = field<ToolStripMenuItem>(main, "miToolsCaptureImage");
                // Close Document is enabled for an image document, and capturing is not.
                Assert.True(close.Enabled);
                Assert.False(capture.Enabled);

                zoom.SelectedIndex = 5; // 200% goes to the image
                pump();

                main.liveView.Activate();
                pump();
                Assert.Same(main.liveView, main.ActiveDocument);
                Assert.False(close.Enabled);
                Assert.True(capture.Enabled);
                // The live view keeps its own zoom, so the 200% chosen for the image does not
                // follow it.
                Assert.NotEqual(5, zoom.SelectedIndex);

                viewer.Activate();
                pump();
                Assert.Same(viewer, main.ActiveDocument);
                Assert.True(close.Enabled);
                // Returning to the image brings back the zoom index it had.
                Assert.Equal(5, zoom.SelectedIndex);
                // Zooming marked the image changed; closing would ask to save it.
                typeof(frmImageViewer).GetField("dirty", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(viewer, false);
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void ImageToolsAreCheckedInMenuAndToolbar()
        {
            mdiMain main = open();
            try
            {
                frmImageViewer viewer = openImage(main);

                // Setting the tool from the viewer reaches the main window, which checks the menu
                // item and toolbar button for it and unchecks the others.
                viewer.SetMeasuringObjectType(MeasuringObjectTypes.Angle);
                Assert.True(field<ToolStripMenuItem>(main, "miMeasureAngle").Checked);
                Assert.True(field<ToolStripButton>(main, "tsMeasureAngle").Checked);
                Assert.False(field<ToolStripButton>(main, "tsMeasureNone").Checked);

                viewer.SetGuideType(GuideLineConstants.GridLine);
                Assert.True(field<ToolStripMenuItem>(main, "miGuideLineGrid").Checked);
                Assert.True(field<ToolStripButton>(main, "tsGuideLineGrid").Checked);
                Assert.False(field<ToolStripMenuItem>(main, "miGuideLineCross").Checked);

                viewer.SetRulerType(RulerConstants.RightBottom);
                Assert.True(field<ToolStripMenuItem>(main, "miRulerPositionRightBottom").Checked);
                // The ruler position is also mirrored in the toolbar combo box, by item index.
                Assert.Equal(4, field<ToolStripComboBox>(main, "tsRulerType").SelectedIndex);

                // The mouse over the image shows its coordinates.
                PictureBox pic = (PictureBox)typeof(frmImageViewer).GetField("picImage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewer);
                // The MouseMove handler gets picture-box coordinates, and the status label shows
                // them as "x, y".
                call(viewer, "picImage_MouseMove", pic, new MouseEventArgs(MouseButtons.None, 0, 12, 34, 0));
                Assert.Equal("12, 34", field<ToolStripStatusLabel>(main, "tsMousePosition").Text);
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void FullScreenAndLargeIconsToggle()
        {
            mdiMain main = open();
            // The main menu is turned off before full screen so that the hidden-menu case is
            // checked. finally turns it back on because the singleton outlives this test.
            Configurations.GetInstance().ShowMainMenu = false;
            try
            {
                Rectangle before = main.Bounds;
                FormBorderStyle border = main.FormBorderStyle;
                ToolStripPanel top = field<ToolStripPanel>(main, "tspTop");
                ToolStrip devices = field<ToolStrip>(main, "tsDevices");

                call(main, "miViewFullScreen_Click", null, EventArgs.Empty);
                Assert.Equal(FormBorderStyle.None, main.FormBorderStyle);
                // Full screen drops the border and takes the whole bounds of the screen the window
                // is on.
                Assert.Equal(Screen.FromControl(main).Bounds, main.Bounds);
                // Without the main menu, or without another strip, the Camera strip stays within reach.
                Assert.False(field<MenuStrip>(main, "msMain").Visible);
                // The Camera strip's bottom edge must lie within the top panel's height, so the
                // strip is not pushed out of view.
                Assert.True(devices.Bottom <= top.Height);
                // Hides the Standard strip, checks again, and the second call shows the strip
                // again.
                call(main, "miToolbarStandard_Click", null, EventArgs.Empty);
                Assert.True(devices.Bottom <= top.Height);
                call(main, "miToolbarStandard_Click", null, EventArgs.Empty);

                call(main, "tsFullScreen_Click", null, EventArgs.Empty);
                Assert.Equal(border, main.FormBorderStyle);
                // Leaving full screen restores the border style and bounds saved before entering
                // it.
                Assert.Equal(before, main.Bounds);

                ToolStrip standard = field<ToolStrip>(main, "tsStandard");
                ToolStripItem open = field<ToolStripItem>(main, "tsFileOpenImage");
                int width = open.Width;
                // Large icons double the image scaling from 16 to 32 pixels, which widens the Open
                // button. Switching back must give exactly the old width.
                call(main, "miLargeToolstrip_Click", null, EventArgs.Empty);
                Assert.Equal(new Size(32, 32), standard.ImageScalingSize);
                Assert.True(open.Width > width);

                call(main, "miLargeToolstrip_Click", null, EventArgs.Empty);
                Assert.Equal(new Size(16, 16), standard.ImageScalingSize);
                Assert.Equal(width, open.Width);
            }
            finally
            {
                Configurations.GetInstance().ShowMainMenu = true;
                main.Close();
            }
        }

        [Fact]
        public void LivePictureIsCenteredWithTheOptionAndFreezingIsChecked()
        {
            mdiMain main = open();
            Configurations conf = Configurations.GetInstance();
            try
            {
                field<ToolStripComboBox>(main, "tsCamera").SelectedIndex = 0;
                ToolStripComboBox resolution = field<ToolStripComboBox>(main, "tsResolution");
                resolution.SelectedIndex = resolution.FindStringExact("ARGB32 640x480");
                call(main, "toggleMonitoring");
                Assert.True(main.liveView.isStarted);
                PictureBox pic = (PictureBox)typeof(frmLiveCamera).GetField("picCam", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main.liveView);
                Control pane = pic.Parent;
                ToolStripComboBox zoom = field<ToolStripComboBox>(main, "tsZoom");
                main.liveView.Activate();
                pump();

                // At 50 % the 640 x 480 picture sits in the middle of the pane with the option on ...
                zoom.SelectedIndex = 0;
                pump();
                Assert.Equal(new Size(320, 240), pic.Size);
                Assert.Equal(new Point((pane.Width - 320) / 2, (pane.Height - 240) / 2), pic.Location);
                // ... and at the top left with it off.
                conf.CenterCamera = false;
                zoom.SelectedIndex = 1;
                pump();
                Assert.Equal(Point.Empty, pic.Location);

                // Freezing toggles the controller's isLiveFrozen state and both checks, and a
                // second click clears them.
                call(main, "miViewLiveFreezing_Click", null, EventArgs.Empty);
                Assert.True(main.liveView.CameraController.isLiveFrozen);
                Assert.True(field<ToolStripMenuItem>(main, "miViewLiveFreezing").Checked && field<ToolStripButton>(main, "tsFreezing").Checked);
                call(main, "miViewLiveFreezing_Click", null, EventArgs.Empty);
                Assert.False(field<ToolStripMenuItem>(main, "miViewLiveFreezing").Checked || field<ToolStripButton>(main, "tsFreezing").Checked);
            }
            finally
            {
                conf.CenterCamera = true;
                // Monitoring is stopped before Close so the camera does not keep running after the
                // window is gone.
                if (main.liveView.isStarted) call(main, "toggleMonitoring");
                main.Close();
            }
        }

        [Fact]
        public void UnhandledUiExceptionIsReported()
        {
            Form shown = null;
            // The handler is expected to show a ThreadExceptionDialog. The timer ticks inside that
            // dialog's loop, records the dialog and closes it, which lets Invoke return. If no
            // such dialog appears, shown stays null.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f is ThreadExceptionDialog) { shown = f; timer.Stop(); f.Close(); break; } };
            timer.Start();
            typeof(Program).GetMethod("Application_ThreadException", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { null, new System.Threading.ThreadExceptionEventArgs(new InvalidOperationException("broken")) });
            timer.Stop();
            Assert.NotNull(shown);
        }

        [Fact]
        public void DamagedLayoutAndUnknownTvModeAreReportedAndTheStartGoesOn()
        {
            // The saved layout is cut short and the default layout is empty, so both loads fail
            // while the window starts.
            File.WriteAllText(TestPaths.File("arm.xml"), "<?xml version=\"1.0\"?><DockPanel");
            File.WriteAllText(TestPaths.File("arm_default.xml"), "");
            Configurations conf = Configurations.GetInstance();
            // An unknown TV mode goes into the same start. CaptureFileName gives a value the
            // location bar must show once the start has got past both problems.
            conf.CaptureTvMode = "NoSuchMode";
            conf.CaptureFileName = "LAYOUT";
            List<string> titles = new List<string>();
            Timer timer = closingMessageBoxes(titles);
            mdiMain main = open();
            try
            {
                // Exactly one box, titled "Layout", came up while the window opened.
                Assert.Equal(new[] { "Layout" }, titles);
                Assert.Equal(DockState.Document, main.liveView.DockState);
                // The start went on to the location bar.
                Assert.Equal("LAYOUT", field<ToolStripItem>(main, "tsFilename").Text);
            }
            finally
            {
                timer.Dispose();
                conf.CaptureTvMode = "None";
                main.Close();
                File.Delete(TestPaths.File("arm.xml"));
                File.Delete(TestPaths.File("arm_default.xml"));
            }
        }

        [Fact]
        public void ReportIsSavedWithTheCapturedImages()
        {
            Configurations conf = Configurations.GetInstance();
            string folder = conf.CaptureTargetFolder;
            // The report lands in the capture folder, so it is pointed under TestPaths and set
            // back in finally.
            conf.CaptureTargetFolder = TestPaths.File("captures");
            mdiMain main = open();
            try
            {
                call(main, "miHelpReport_Click", null, EventArgs.Empty);
                Assert.True(File.Exists(Path.Combine(conf.CaptureTargetFolder, "report.png")));
            }
            finally
            {
                conf.CaptureTargetFolder = folder;
                main.Close();
            }
        }

        [Fact]
        public void LiveMeasuresKeepTheirColumnsWhenTheViewComesBackAndCollinearCirclePointsAreDropped()
        {
            Configurations conf = Configurations.GetInstance();
            // Preset 1 is 0.25 µm per pixel. Every length in the sheet is the pixel length times
            // 0.25 in the 0.000 format.
            conf.Presets = new List<Preset> { new Preset("PIXEL_MODE", "1", UnitConstants.Pixel, 1, 1),
                new Preset("x10", "10", UnitConstants.MicroMeter, 0.25, 0.25) };
            conf.CurrentPresetIndex = 1;
            conf.DecimalPointFormat = "0.000";
            mdiMain main = open();
            try
            {
                PictureBox pic = startLive(main, "ARGB32 640x480");
                ListView sheet = main.viewMeasureSheet.Controls.OfType<ListView>().Single();

                // Three points on one row give no circle, and the tool stays for the next three.
                call(main, "miMeasureCircle3P_Click", null, EventArgs.Empty);
                // The three points lie on one row, so no circle passes through them and the sheet
                // stays empty.
                clickAt(main, pic, 100, 100);
                clickAt(main, pic, 200, 100);
                clickAt(main, pic, 300, 100);
                Assert.Empty(sheet.Items);
                // These points form a right angle at (300, 100), so (100, 100) to (300, 300) is a
                // diameter: sqrt(200² + 200²) = 282.843 px.
                clickAt(main, pic, 100, 100);
                clickAt(main, pic, 300, 100);
                clickAt(main, pic, 300, 300);
                // Center (200, 200): a diameter of 282.843 px is 70.711 µm at 0.25 µm/P.
                Assert.Equal("70.711", sheet.Items[0].SubItems[6].Text);

                // The circle tool takes a center and a point on the edge. The polygon below is
                // closed by clicking its first point again.
                call(main, "miMeasureCircle_Click", null, EventArgs.Empty);
                clickAt(main, pic, 400, 300);
                clickAt(main, pic, 430, 340);
                call(main, "miMeasurePolygon_Click", null, EventArgs.Empty);
                clickAt(main, pic, 10, 10);
                clickAt(main, pic, 110, 10);
                clickAt(main, pic, 110, 110);
                clickAt(main, pic, 10, 10);
                // Each row becomes its column texts joined with "|", so the comparison covers
                // every column and the row order.
                Func<List<string>> rows = () => sheet.Items.Cast<ListViewItem>()
                    .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text))).ToList();
                List<string> added = rows();
                // One row each for the three-point circle, the circle and the polygon.
                Assert.Equal(3, added.Count);

                // Another document and back: the sheet is built again from the live view's measures.
                openImage(main);
                main.liveView.Activate();
                pump();
                Assert.Equal(added, rows());
            }
            finally
            {
                conf.CurrentPresetIndex = 0;
                if (main.liveView.isStarted) call(main, "toggleMonitoring");
                main.Close();
            }
        }

        // Save Document in the live view writes the next frame on the writer's thread; a failed
        // write is shown in a message box.
        [Fact]
        public void LiveDocumentIsSavedAndAFailedSaveIsReported()
        {
            mdiMain main = open();
            List<string> messages = new List<string>();
            Timer timer = closingMessageBoxes(messages);
            try
            {
                startLive(main, "ARGB32 640x480");
                string saved = TestPaths.File("live.arm");
                call(main.liveView, "captureDocument", saved);
                // Polls up to 50 times 100 ms, pumping so the UI thread can handle what the writer
                // posts back.
                for (int i = 0; i < 50 && !File.Exists(saved); i++) { System.Threading.Thread.Sleep(100); pump(); }
                Assert.True(File.Exists(saved));

                // The folder does not exist, so this write fails.
                call(main.liveView, "captureDocument", TestPaths.File("missing-folder/live.arm"));
                for (int i = 0; i < 50 && messages.Count == 0; i++) { System.Threading.Thread.Sleep(100); pump(); }
                // The single message collected is the failure report.
                Assert.Single(messages);
            }
            finally
            {
                timer.Dispose();
                if (main.liveView.isStarted) call(main, "toggleMonitoring");
                main.Close();
            }
        }

        [Fact]
        public void LiveViewScrollsRightToItsEndWhileMeasuring()
        {
            mdiMain main = open();
            try
            {
                PictureBox pic = startLive(main, "ARGB32 800x600");
                // Index 8 is a zoom where the 800 x 600 picture is wider than the pane, so the
                // pane can scroll.
                field<ToolStripComboBox>(main, "tsZoom").SelectedIndex = 8;
                pump();
                ScrollableControl pane = (ScrollableControl)pic.Parent;
                // AutoScrollPosition takes positive coordinates and clamps them to the scroll
                // range, so the picture's width scrolls to the right end.
                pane.AutoScrollPosition = new Point(pic.Width, 0);
                pump();
                // The first point of a distance starts measuring; the pointer then goes past the right edge.
                call(main, "miMeasureDistance_Click", null, EventArgs.Empty);
                // Picture-box coordinates count from the picture's own left edge. Adding the
                // scroll value puts the click 10 px inside the visible part.
                clickAt(main, pic, pane.HorizontalScroll.Value + 10, 10);
                for (int i = 0; i < 4; i++)
                {
                    System.Threading.Thread.Sleep(120);
                    // Four pointer updates, 120 ms apart, place the pointer 50 px past the pane's
                    // right client edge while a distance is being measured.
                    main.liveView.UpdateMousePosition(pane.PointToScreen(new Point(pane.ClientSize.Width + 50, 50)));
                }
                // In WinForms the largest Value that scrolling can reach is Maximum - LargeChange
                // + 1. For example, a Maximum of 1599 and a LargeChange of 1000 give 600.
                Assert.Equal(pane.HorizontalScroll.Maximum - pane.HorizontalScroll.LargeChange + 1, pane.HorizontalScroll.Value);
            }
            finally
            {
                if (main.liveView.isStarted) call(main, "toggleMonitoring");
                main.Close();
            }
        }
    }
}
