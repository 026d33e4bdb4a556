using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.calnodex.AdvRtMonitor;
using com.calnodex.AdvRtMonitor.common;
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
            main = new mdiMain(new string[0]);
            Program.AppMain = main;
            main.Show();
            pump(200);
        }

        public void Dispose()
        {
            main.Dispose();
        }

        private static void pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Drives the next modal dialog of type T once it is on screen.
        /// </summary>
        private static void whenShown<T>(Action<T> drive) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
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
            form.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        private static ToolStripItem item(Control root, Func<ToolStripItem, bool> match)
        {
            foreach (ToolStrip strip in all(root).OfType<ToolStrip>())
            {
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
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in all(c))
                    yield return d;
            }
        }

        /// <summary>
        /// A saved .arm document with one 300 x 300 px distance, opened as File > Open does.
        /// </summary>
        private frmImageViewer openDocument()
        {
            string file = TestPaths.File("sheet-" + Guid.NewGuid().ToString("N") + ".arm");
            MObject dist = new MObject("D.1", new List<APoint> { new APoint(new Point(99, 100)), new APoint(new Point(399, 400)) },
                MeasuringObjectTypes.Distance);
            dist.Distance = Math.Sqrt(2) * 300;
            using (Bitmap bmp = new Bitmap(640, 480))
            {
                Document.SaveDocument(file, bmp, new List<MObject> { dist }, conf.Presets[0], false, 0);
            }
            main.OpenDocument(file);
            pump(300);
            frmImageViewer viewer = main.ActiveDocument as frmImageViewer;
            Assert.NotNull(viewer);
            return viewer;
        }

        private ListView sheet()
        {
            return main.viewMeasureSheet.Controls.OfType<ListView>().Single();
        }

        [Fact]
        public void SheetRowsAreRecalculatedWithTheChosenPresetInTheNumberFormat()
        {
            frmImageViewer viewer = openDocument();
            Assert.Single(sheet().Items);
            Assert.Equal("424.264", sheet().Items[0].SubItems[6].Text);

            // Index 2: the document's own preset comes first, then the configuration's.
            viewer.CurrentPresetIndex = 2;
            Assert.Equal("106.066", sheet().Items[0].SubItems[6].Text);
            Assert.Equal(106.066, ((MObject)sheet().Items[0].Tag).Distance, 3);
        }

        [Fact]
        public void CalibrationHidesItsDialogAndLeavesTheMainWindowUsable()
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
            viewer.SetCalibration();

            Assert.False(calibration.Visible);
            Assert.True(main.Enabled);
            Assert.True(viewer.Enabled);
            // The measured 400 px for 100 µm.
            calibration.SetCalibratioin(400);
            Assert.True(calibration.Visible);
            Assert.Equal("0.25", calibration.Controls.Find("txtCalibrationX", true)[0].Text);
            calibration.Close();
        }

        [Fact]
        public void PropertiesOkKeepsThemWithTheDocumentAndCancelLeavesThem()
        {
            frmImageViewer viewer = openDocument();
            whenShown<frmProperties>(f =>
            {
                f.Controls.OfType<TextBox>().First().Text = "Jane Doe";
                click(f, "OK");
            });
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
        public void FileNameButtonKeepsTheNameOnOkOnly()
        {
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
                TextBox[] fields = f.Controls.OfType<TextBox>().ToArray();
                fields[0].Text = "Touch";
                fields[1].Text = "/usr/bin/touch";
                fields[2].Text = ran;
                click(f, "OK");
            });
            item(main, i => i.Name == "miToolsExternal").PerformClick();

            ToolStripMenuItem tool = (ToolStripMenuItem)item(main, i => i.Text == "Touch");
            Assert.NotNull(tool);
            Assert.Equal(Keys.Control | Keys.F1, tool.ShortcutKeys);
            tool.PerformClick();
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!File.Exists(ran) && DateTime.Now < end)
                System.Threading.Thread.Sleep(50);
            Assert.True(File.Exists(ran));
        }
    }
}
