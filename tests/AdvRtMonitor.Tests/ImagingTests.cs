/*
 * Drives the program's main window end to end: each test gets a new mdiMain set as Program.AppMain
 * and a fresh capture folder, and reaches private handlers and fields through reflection. Nothing
 * runs a message loop for the tests, so pump and pumpUntil call Application.DoEvents to let
 * painting, timers and deferred updates happen before the assertions. A modal dialog blocks the
 * call that opens it. A test therefore first arms an Application.Idle handler or a polling timer
 * (whenShown, pumpThen), and that code fills in and closes the dialog from inside the dialog's own
 * loop. Dispose stops live monitoring if a test started it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.calnodex.AdvRtMonitor;
using com.calnodex.AdvRtMonitor.imaging;
using com.calnodex.AdvRtMonitor.imaging.filters;
using com.calnodex.AdvRtMonitor.common;
using com.calnodex.AdvRtMonitor.lib.imagelistview;
using com.calnodex.AdvRtMonitor.ui;
using com.calnodex.AdvRtMonitor.views;
using com.calnodex.AdvRtMonitor.views.dialogs;
using com.calnodex.AdvRtMonitor.views.toolbars;
using Xunit;

namespace AdvRtMonitor.Tests
{
    /// <summary>
    /// Image enhancement, live effects, informations charts, thumbnails and merge, run through the
    /// main window as the program builds it (Program.AppMain is shared, so one collection).
    /// </summary>
    [Collection("Program.AppMain")]
    public class ImagingTests : IDisposable
    {
        private readonly mdiMain main;
        /// <summary>
        /// A new folder per test instance, named with a GUID, so pictures and captures from
        /// different tests never share a file name; it is also the configured capture folder.
        /// </summary>
        private readonly string dir;

        /// <summary>
        /// The capture folder is set on the shared Configurations before the window is built, and
        /// the shown window then gets 300 ms of message processing before any test drives it.
        /// </summary>
        public ImagingTests()
        {
            dir = TestPaths.File("imaging-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Configurations.GetInstance().CaptureTargetFolder = dir;
            main = new mdiMain(new string[0]);
            // preview() and the code under test reach the window through Program.AppMain, so it
            // must point at this instance.
            Program.AppMain = main;
            main.Show();
            pump(300);
        }

        public void Dispose()
        {
            // Only a test that started monitoring leaves it on. The live view is activated and
            // given a moment before monitoring is toggled off, through the same private
            // main-window method that started it.
            if (main.liveView.isStarted)
            {
                main.liveView.Activate();
                pump(50);
                call(main, "toggleMonitoring");
            }
            main.Dispose();
        }

        /// <summary>
        /// The do-while runs at least one DoEvents pass even for 0 ms, and keeps pumping in 10 ms
        /// steps until ms has elapsed.
        /// </summary>
        private static void pump(int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            do { Application.DoEvents(); System.Threading.Thread.Sleep(10); } while (sw.ElapsedMilliseconds < ms);
        }

        /// <summary>
        /// The condition is checked before any pumping, so a condition that already holds returns
        /// at once. After a timeout it is evaluated once more, so the result reflects the final
        /// state.
        /// </summary>
        private static bool pumpUntil(Func<bool> done, int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            return done();
        }

        /// <summary>
        /// The field is looked up on the runtime type only, so a private field declared in a base
        /// class is not found. A missing name makes GetField return null, and the call then throws
        /// NullReferenceException.
        /// </summary>
        private static T field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// GetMethod by name alone throws AmbiguousMatchException for an overloaded method. An
        /// exception thrown by the invoked handler arrives wrapped in TargetInvocationException.
        /// </summary>
        private static object call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>A 64x48 24 bpp PNG: left half (200, 100, 50), right half (20, 40, 60), one white pixel at (50, 10).</summary>
        private string picture(string name)
        {
            string file = Path.Combine(dir, name);
            using (Bitmap b = new Bitmap(64, 48, PixelFormat.Format24bppRgb))
            {
                for (int y = 0; y < 48; y++)
                    for (int x = 0; x < 64; x++)
                        b.SetPixel(x, y, x < 32 ? Color.FromArgb(200, 100, 50) : Color.FromArgb(20, 40, 60));
                // This is the single brightest pixel, and it lies in the right half (x 50 ≥ 32),
                // so it is left out of the right-half counts below.
                b.SetPixel(50, 10, Color.White);
                b.Save(file, ImageFormat.Png);
            }
            return file;
        }

        private frmImageViewer open(string file)
        {
            // The cast below assumes the opened file has become the active MDI child within the
            // 200 ms pump.
            main.OpenDocument(file);
            pump(200);
            return (frmImageViewer)main.ActiveDocument;
        }

        private static Bitmap preview()
        {
            // This returns the PictureBox's current Image object, so each call sees the preview as
            // it was last rendered, after the most recent effect change.
            return (Bitmap)((PictureBox)Program.AppMain.viewInformation.Controls.Find("picPreview", true)[0]).Image;
        }

        private ImageEffectItem item(string name)
        {
            return (ImageEffectItem)main.viewImageEffect.Controls.Find(name, true)[0];
        }

        [Fact]
        public void EnhancementEffectsChangeThePreviewAndApplyChangesTheImage()
        {
            frmImageViewer viewer = open(picture("effects.png"));
            // Pixel (2, 2) lies in the left half, so it starts as (200, 100, 50).
            Color before = preview().GetPixel(2, 2);

            item("ieNegative").Checked = true;
            Color neg = preview().GetPixel(2, 2);
            // Negative gives 255 minus each channel (red 200 becomes 55), allowing ±2 for rounding
            // in the preview.
            Assert.InRange(neg.R, 255 - before.R - 2, 255 - before.R + 2);
            Assert.InRange(neg.B, 255 - before.B - 2, 255 - before.B + 2);
            item("ieNegative").Checked = false;

            item("ieGrayscale").Checked = true;
            Color gray = preview().GetPixel(2, 2);
            Assert.True(gray.R == gray.G && gray.G == gray.B);
            item("ieGrayscale").Checked = false;

            // Colorize keeps only channel values up to the colour's: red (255, 0, 0) leaves red alone.
            item("ieColorize").Checked = true;
            Color col = preview().GetPixel(2, 2);
            Assert.InRange(col.R, before.R - 2, before.R + 2);
            Assert.Equal(0, col.G);
            item("ieColorize").Checked = false;

            // Gamma and saturation are set through the decimal second slider, the others through
            // the first at 60. Once all four are unchecked again, the preview must equal the
            // original, which shows that an unchecked effect is fully removed.
            foreach (string name in new[] { "ieGamma", "ieBrightness", "ieContrast", "ieSaturation" })
            {
                ImageEffectItem it = item(name);
                it.Checked = true;
                if (name == "ieGamma") it.Slider2Value = 2.0m;
                else if (name == "ieSaturation") it.Slider2Value = -0.5m;
                else it.Slider1Value = 60;
                Assert.NotEqual(before, preview().GetPixel(2, 2));
                it.Checked = false;
            }
            Assert.Equal(before, preview().GetPixel(2, 2));

            item("ieNegative").Checked = true;
            ToolStrip bar = (ToolStrip)main.viewImageEffect.Controls.Find("toolStrip1", true)[0];
            // Apply works on the image itself, not the preview. Its result is compared exactly:
            // (200, 100, 50) negated is (55, 155, 205).
            bar.Items["tsApply"].PerformClick();
            Bitmap applied = (Bitmap)viewer.GetImage();
            Assert.Equal(Color.FromArgb(55, 155, 205).ToArgb(), applied.GetPixel(2, 2).ToArgb());
            // Apply resets the settings, so they are not applied twice.
            Assert.False(item("ieNegative").Checked);
            Assert.True(viewer.isDirty);
        }

        [Fact]
        public void LevelOptionsDialogShowsTheHistogramsAndItsInputRangeLevelsThePreview()
        {
            frmImageViewer viewer = open(picture("levels.png"));
            Color before = preview().GetPixel(2, 2);
            string shown = null, selected = null;
            // The button handler opens the level dialog modally and does not return until the
            // dialog closes. This Idle handler, run by the dialog's own message loop, is what
            // drives the dialog.
            EventHandler idle = null;
            idle = delegate
            {
                frmLevelDialog dlg = Application.OpenForms.OfType<frmLevelDialog>().FirstOrDefault();
                if (dlg == null)
                    return;
                // The handler unhooks itself first, so it drives the dialog only once even though
                // Idle fires repeatedly.
                Application.Idle -= idle;
                shown = dlg.Controls.Find("lblMax", true)[0].Text;
                // Selecting 0..100 on the red histogram counts the right half (red 20).
                call(dlg, "histogram1_SelectionChanged", null, new AForge.Controls.HistogramEventArgs(0, 100));
                selected = dlg.Controls.Find("lblCount", true)[0].Text;
                // A level above 255 is not taken, nor copied to the other channels by sync.
                dlg.Controls.Find("txtInputMax", true)[0].Text = "300";
                CheckBox sync = (CheckBox)dlg.Controls.Find("chkSync", true)[0];
                // Toggling twice runs the sync handler, which would copy levels to the other
                // channels, while leaving the box as it was.
                sync.Checked = !sync.Checked;
                sync.Checked = !sync.Checked;
                dlg.Controls.Find("txtInputMin", true)[0].Text = "100";
                ((Button)dlg.Controls.Find("btnOK", true)[0]).PerformClick();
            };
            Application.Idle += idle;
            call(main.viewImageEffect, "ieLevel_Button1Clicked", null, EventArgs.Empty);
            // This is a no-op if the handler already ran, and it stops a handler from lingering
            // into other tests if the dialog never appeared.
            Application.Idle -= idle;

            Assert.Equal("255", shown);
            // The right half has 32 × 48 = 1536 pixels of red 20, less the white pixel at (50,
            // 10), which gives 64 * 48 / 2 - 1 = 1535.
            Assert.Equal((64 * 48 / 2 - 1).ToString(), selected);
            Assert.True(item("ieLevel").Checked);
            // The 300 typed into the maximum was rejected, so the channel keeps 255.
            Assert.Equal(255, viewer.Filters.LevelInputs[1].Max);
            // Red maps 100..255 to 0..255: 200 becomes 255 * 100 / 155.
            Color lev = preview().GetPixel(2, 2);
            // 255 * 100 / 155 is about 164.5, hence 165 ±2.
            Assert.InRange(lev.R, 165 - 2, 165 + 2);
        }

        [Fact]
        public void LiveEffectsAndHiPassShowInTheCapturedPictureWhichComesFirstInThumbnails()
        {
            // The singleton is shared with other tests, so the finally block restores this option.
            Configurations.GetInstance().includeObjects = false;
            try
            {
                // Picking the first camera and resolution before toggling mirrors what a user does
                // from the device toolbar.
                field<ToolStripComboBox>(main, "tsCamera").SelectedIndex = 0;
                field<ToolStripComboBox>(main, "tsResolution").SelectedIndex = 0;
                call(main, "toggleMonitoring");
                Assert.True(pumpUntil(() => main.liveView.isStarted, 3000));

                ImageFilterProperties filters = main.liveView.Filters;
                filters.Grayscale = true;
                pump(300);   // a frame taken before the change may still be in the callback
                Bitmap gray = capture("first");
                filters.Grayscale = false;
                // A pixel from the middle column, row 10; grayscale makes its three channels
                // equal.
                Color c = gray.GetPixel(gray.Width / 2, 10);
                Assert.True(c.R == c.G && c.G == c.B);

                // Hi cut at a dark grey picked colour: everything brighter turns black.
                filters.HiPassColor = Color.FromArgb(5, 5, 5);
                filters.HiPass = true;
                pump(300);
                Bitmap cut = capture("second");
                // Every 16th column is sampled near the top and bottom rows; each channel read
                // must be at or below the cut level of 5.
                for (int x = 0; x < cut.Width; x += 16)
                    Assert.True(cut.GetPixel(x, 10).R <= 5 && cut.GetPixel(x, cut.Height - 10).G <= 5);
                // Each capture adds one thumbnail, so two captures give a count of two.
                Assert.Equal(2, main.viewThumbnail.ThumbnailCount);

                // The capture (a BMP by default) opens from its thumbnail.
                call(main.viewThumbnail, "ilvThumbnails_ItemDoubleClick", null,
                    new ItemClickEventArgs(main.viewThumbnail.ThumbnailItems[0], MouseButtons.Left));
                pump(100);
                Assert.Equal(lastCapture, ((frmImageViewer)main.ActiveDocument).Filename);
            }
            finally
            {
                Configurations.GetInstance().includeObjects = true;
            }
        }

        /// <summary>
        /// Set by capture() to the file name of the newest thumbnail, so later steps can check
        /// which file opened.
        /// </summary>
        private string lastCapture;

        /// <summary>
        /// The thumbnail count and the folder listing are taken before capturing. The new file is
        /// then recognised as the thumbnail that raised the count, and it must not have existed
        /// before.
        /// </summary>
        private Bitmap capture(string what)
        {
            int count = main.viewThumbnail.ThumbnailCount;
            string[] before = Directory.GetFiles(dir);
            // A still capture is written asynchronously, hence the wait of up to 8 s for its
            // thumbnail.
            call(main.liveView, "captureStillImage");
            Assert.True(pumpUntil(() => main.viewThumbnail.ThumbnailCount > count, 8000), "no " + what + " capture");
            // The new file comes first.
            lastCapture = main.viewThumbnail.ThumbnailItems[0].FileName;
            Assert.Equal(dir, Path.GetDirectoryName(lastCapture));
            Assert.DoesNotContain(lastCapture, before);
            // GDI+ needs the source stream for as long as an image made from it lives. Copying
            // into a new Bitmap lets the stream and the file be released at once.
            using (FileStream fs = new FileStream(lastCapture, FileMode.Open, FileAccess.Read))
            using (Image img = Image.FromStream(fs))
                return new Bitmap(img);
        }

        [Fact]
        public void InformationsShowHistogramAndHiLowRegionOfTheOpenedImage()
        {
            open(picture("info.png"));
            frmInformations info = main.viewInformation;
            Bitmap hist = (Bitmap)info.Controls.Find("histogram1", true)[0].BackgroundImage;
            Bitmap region = (Bitmap)info.Controls.Find("hiLowRegionChart1", true)[0].BackgroundImage;

            // Colour image in Total mode: the red bar at level 200 reaches up, level 201 has none.
            Assert.Equal(Color.Red.ToArgb(), hist.GetPixel(1 + 200, 181 - 5).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), hist.GetPixel(1 + 201, 181 - 5).ToArgb());
            // The white pixel (50, 10) is the image's highest level: red at 240 * 50 / 64, 180 * 10 / 48.
            Assert.Equal(Color.Red.ToArgb(), region.GetPixel(1 + 187, 1 + 37).ToArgb());
            // The right half is its lowest level: blue, e.g. (40, 40) at 150, 150.
            Assert.Equal(Color.Blue.ToArgb(), region.GetPixel(1 + 150, 1 + 150).ToArgb());
        }

        [Fact]
        public void InformationsUpdateTheLiveViewOnlyAfterTheInterval()
        {
            frmInformations info = main.viewInformation;
            Control chart = info.Controls.Find("histogram1", true)[0];
            Image empty = chart.BackgroundImage;
            // One interval with lastUpdate set to now means the next frame falls inside the
            // interval and must be ignored.
            Configurations.GetInstance().InformationInterval = 1;
            info.lastUpdate = DateTime.Now;
            using (Bitmap frame = new Bitmap(64, 48, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(frame))
                    g.Clear(Color.FromArgb(0, 0, 90));
                info.UpdateImage(frame);
                pump(100);
                // The same image object shows that no chart was redrawn.
                Assert.Same(empty, chart.BackgroundImage);
                // Moving lastUpdate 2 s back puts it past the interval. The redraw may happen off
                // the calling path, so the test pumps until the image changes.
                info.lastUpdate = DateTime.Now.AddSeconds(-2);
                info.UpdateImage(frame);
                Assert.True(pumpUntil(() => chart.BackgroundImage != empty, 3000));
            }
            Bitmap hist = (Bitmap)chart.BackgroundImage;
            // Every pixel is blue 90: a full bar there, drawn half transparent over black.
            Assert.True(hist.GetPixel(1 + 90, 100).B > 100);
        }

        [Fact]
        public void ThumbnailsListNewestFirstAndTheirMenuActsOnTheSelection()
        {
            frmThumbnails thumbs = main.viewThumbnail;
            string a = picture("a.png"), b = picture("b.png"), c = picture("c.png");
            // Adding a, b and then c must list c first, the newest at index 0.
            thumbs.AddThumbnail(a);
            thumbs.AddThumbnail(b);
            thumbs.AddThumbnail(c);
            Assert.Equal(c, thumbs.ThumbnailItems[0].FileName);
            ImageListView ilv = (ImageListView)thumbs.Controls.Find("ilvThumbnails", true)[0];

            // Index 1 is b, so hovering it writes b's path to the status bar.
            call(thumbs, "ilvThumbnails_ItemHover", ilv, new ItemHoverEventArgs(thumbs.ThumbnailItems[1]));
            Assert.Equal("Thumbnail - " + b, field<ToolStripStatusLabel>(main, "tsMessage").Text);

            call(thumbs, "ilvThumbnails_KeyDown", ilv, new KeyEventArgs(Keys.Control | Keys.A));
            Assert.Equal(3, ilv.SelectedItems.Count);

            // Deselecting c and a leaves only b, which the double-click then opens.
            thumbs.ThumbnailItems[0].Selected = false;
            thumbs.ThumbnailItems[2].Selected = false;
            call(thumbs, "ilvThumbnails_ItemDoubleClick", ilv, new ItemClickEventArgs(thumbs.ThumbnailItems[1], MouseButtons.Left));
            pump(100);
            Assert.Equal(b, ((frmImageViewer)main.ActiveDocument).Filename);

            ContextMenuStrip menu = field<ContextMenuStrip>(thumbs, "cxtMenu");
            // With one item selected the menu enables Rename. Remove then drops b from the list
            // but leaves its file on disk.
            call(thumbs, "cxtMenu_Opening", menu, new System.ComponentModel.CancelEventArgs());
            Assert.True(menu.Items["tsRename"].Enabled);
            menu.Items["tsRemove"].PerformClick();
            Assert.Equal(2, thumbs.ThumbnailCount);
            Assert.True(File.Exists(b));

            // The list is now c, a. Selecting c and deleting it removes both the file and the
            // item, leaving a first.
            thumbs.ThumbnailItems[0].Selected = true;
            menu.Items["tsDelete"].PerformClick();
            Assert.False(File.Exists(c));
            Assert.Equal(a, thumbs.ThumbnailItems[0].FileName);

            // Rename, here of a file whose name has no extension: asked, then saved under the new name.
            string plain = Path.Combine(dir, "plain"), renamed = Path.Combine(dir, "renamed");
            File.Copy(a, plain);
            // The new thumbnail goes to index 0, ahead of a, and it is the only item left
            // selected.
            thumbs.AddThumbnail(plain);
            thumbs.ThumbnailItems[1].Selected = false;
            thumbs.ThumbnailItems[0].Selected = true;
            // Both handlers are armed before the click, because each dialog blocks it. The
            // question is answered Yes, then the save dialog gets the new name in its editable
            // combo box.
            whenShown("Yes", f => click(f, "Yes"));
            whenShown("Save", f => pumpThen(1000, () =>
            {
                f.Controls.OfType<ComboBox>().First(cb => cb.DropDownStyle == ComboBoxStyle.DropDown).Text = renamed;
                click(f, "Save");
            }));
            // This returns only after both dialogs have been driven and closed.
            menu.Items["tsRename"].PerformClick();
            Assert.Equal(renamed, thumbs.ThumbnailItems[0].FileName);
            Assert.True(File.Exists(renamed));
        }

        /// <summary>Drives the next modal form that has a button with the given text.</summary>
        private static void whenShown(string button, Action<Form> drive)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // WinForms timers tick through the message loop, which a modal dialog keeps
                // running. The first visible modal form with the wanted button is taken.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && buttonOf(f, button) != null);
                if (form != null)
                {
                    // The timer is stopped and disposed before driving, so it acts once even if
                    // the action opens a further modal loop.
                    timer.Stop();
                    timer.Dispose();
                    drive(form);
                }
            };
            timer.Start();
        }

        private static Button buttonOf(Control root, string text)
        {
            foreach (Control c in root.Controls)
            {
                // Depth-first search. A control that is itself a button is tested as is, and only
                // non-buttons are searched inside. Mnemonic ampersands are stripped, so "&Yes"
                // matches "Yes".
                Button b = c as Button ?? buttonOf(c, text);
                if (b != null && b.Text.Replace("&", "") == text)
                    return b;
            }
            return null;
        }

        private static void click(Form form, string text)
        {
            // An absent button makes this throw NullReferenceException.
            buttonOf(form, text).PerformClick();
        }

        /// <summary>Runs the action after ms, once Mono's file dialog has listed its folder.</summary>
        private static void pumpThen(int ms, Action action)
        {
            // A one-shot timer that disposes itself on its first tick.
            Timer timer = new Timer { Interval = ms };
            timer.Tick += (s, e) => { timer.Stop(); timer.Dispose(); action(); };
            timer.Start();
        }

        [Fact]
        public void MergeDialogListsSourcesAndMergesTheChosenTwoIntoTheCaptureFolder()
        {
            string left = picture("m1.png");
            string right = Path.Combine(dir, "m2.png");
            using (Bitmap bmp = new Bitmap(64, 48, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(Color.FromArgb(10, 250, 10));
                bmp.Save(right, ImageFormat.Png);
            }
            // One open document and one thumbnail, so each of the dialog's lists holds exactly one
            // item.
            open(left);
            main.viewThumbnail.AddThumbnail(right);

            using (frmImageMergeDialog dlg = new frmImageMergeDialog())
            {
                // The dialog is never shown, so its Load handler is called directly to fill the
                // lists.
                call(dlg, "frmImageMergeDialog_Load", dlg, EventArgs.Empty);
                ImageListView tabs = (ImageListView)dlg.Controls.Find("ilvTab", true)[0];
                ImageListView thumbs = (ImageListView)dlg.Controls.Find("ilvThumbnail", true)[0];
                Assert.Equal(1, tabs.Items.Count);
                Assert.Equal(1, thumbs.Items.Count);
                // A double-click in either list adds that image to the selected list, giving two
                // sources.
                call(dlg, "ilvTab_ItemDoubleClick", tabs, new ItemClickEventArgs(tabs.Items[0], MouseButtons.Left));
                call(dlg, "ilvThumbnail_ItemDoubleClick", thumbs, new ItemClickEventArgs(thumbs.Items[0], MouseButtons.Left));
                ListView selected = (ListView)dlg.Controls.Find("lvSelectedImages", true)[0];
                Assert.Equal(2, selected.Items.Count);

                string target = dlg.Controls.Find("txtTargetFile", true)[0].Text;
                // The proposed target file lies in the capture folder, which is this test's
                // folder.
                Assert.Equal(dir, Path.GetDirectoryName(target));

                // A JPG that cannot be saved, into a folder that isn't there, is told and keeps the dialog open.
                dlg.Controls.Find("txtTargetFile", true)[0].Text = Path.Combine(dir, "missing", "merged");
                ((ComboBox)dlg.Controls.Find("cboTargetFileExt", true)[0]).SelectedIndex = 0;
                bool told = false;
                // Armed before OK, because the error message box is modal and blocks btnOK_Click
                // until closed.
                whenShown("OK", f => { told = true; click(f, "OK"); });
                call(dlg, "btnOK_Click", null, EventArgs.Empty);
                Assert.True(told);
                // After the failure the dialog result is not OK, so the dialog would stay open.
                Assert.NotEqual(DialogResult.OK, dlg.DialogResult);

                dlg.Controls.Find("txtTargetFile", true)[0].Text = target;
                ((ComboBox)dlg.Controls.Find("cboTargetFileExt", true)[0]).SelectedIndex = 3;
                call(dlg, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, dlg.DialogResult);

                // The merged file is written as target plus the .png extension for the format
                // chosen above.
                using (Bitmap merged = new Bitmap(target + ".png"))
                {
                    // The larger value of each channel: (200, 100, 50) with (10, 250, 10).
                    Assert.Equal(Color.FromArgb(200, 250, 50).ToArgb(), merged.GetPixel(2, 2).ToArgb());
                    // Pixel (40, 40) is in the right half: (20, 40, 60) against (10, 250, 10)
                    // gives (20, 250, 60).
                    Assert.Equal(Color.FromArgb(20, 250, 60).ToArgb(), merged.GetPixel(40, 40).ToArgb());
                }
            }
        }

        [Fact]
        public void PanelsLoadTheirImagesAndKeyedImageLists()
        {
            ImageList level = field<ImageList>(main.viewImageEffect, "ilLevel");
            foreach (string key in new[] { "rgb", "red", "green", "blue" })
                Assert.NotNull(level.Images[key]);
            HistogramChart chart = (HistogramChart)main.viewInformation.Controls.Find("histogram1", true)[0];
            ImageList il = field<ImageList>(chart, "il");
            foreach (string key in new[] { "red", "green", "blue", "gray", "total", "each" })
                Assert.NotNull(il.Images[key]);
            Assert.NotNull(main.Icon);
            Assert.NotNull(main.viewThumbnail.Controls.Find("ilvThumbnails", true)[0]);
        }

        [Fact]
        public void HiLowPassKeepsTheLevelsBetweenThePickedColours()
        {
            using (Bitmap src = new Bitmap(3, 1, PixelFormat.Format24bppRgb))
            {
                src.SetPixel(0, 0, Color.FromArgb(30, 30, 30));
                src.SetPixel(1, 0, Color.FromArgb(100, 120, 110));
                src.SetPixel(2, 0, Color.FromArgb(240, 240, 240));
                // The first colour bounds from above and the second from below. Red 30 is below 50
                // and 240 is above 200, so both turn black, while (100, 120, 110) lies between and
                // is kept. With Color.Empty as the lower colour there is no lower cut, so 30
                // survives.
                using (Bitmap both = new HiLowPass(Color.FromArgb(200, 200, 200), Color.FromArgb(50, 50, 50)).Apply(src))
                using (Bitmap lowOff = new HiLowPass(Color.FromArgb(200, 200, 200), Color.Empty).Apply(src))
                {
                    Assert.Equal(Color.Black.ToArgb(), both.GetPixel(0, 0).ToArgb());
                    Assert.Equal(Color.FromArgb(100, 120, 110).ToArgb(), both.GetPixel(1, 0).ToArgb());
                    Assert.Equal(Color.Black.ToArgb(), both.GetPixel(2, 0).ToArgb());
                    Assert.Equal(Color.FromArgb(30, 30, 30).ToArgb(), lowOff.GetPixel(0, 0).ToArgb());
                }
            }
        }
    }
}
