/*
 * Shows one image file as a docked document, lets the user place measuring shapes on it with the
 * mouse, and saves or exports the result. The constructor copies the file into a 32 bpp bitmap
 * that serves as the drawing canvas and keeps a second bitmap, bmpOrg, as the unannotated image;
 * for .arm and .tif files it also reads a private TIFF tag holding the document JSON. Each paint
 * copies bmpOrg onto the canvas and draws the document's objects over it through OverlayRenderer.
 * Mouse clicks collect points in CurrentMObject until a shape is complete; the shape is then added
 * to document.Objects and given a row in the main window's measure sheet. scaleX and scaleY turn
 * screen pixels into image pixels, and much of the window state is shared with Program.AppMain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using BitMiracle.LibTiff.Classic;
using com.calnodex.AdvRtMonitor.controller;
using com.calnodex.AdvRtMonitor.views.dialogs;
using com.calnodex.AdvRtMonitor.model;
using com.calnodex.AdvRtMonitor.common;
using com.calnodex.AdvRtMonitor.Properties;

namespace com.calnodex.AdvRtMonitor.views
{
    /// <summary>
    /// Image viewer area(document)
    /// </summary>
    public partial class frmImageViewer : WeifenLuo.WinFormsUI.Docking.DockContent, com.calnodex.AdvRtMonitor.model.IDocument
    {
        /// <summary>
        /// {0} takes the bare file name; this text goes with a Yes/No/Cancel box in FormClosing,
        /// where Cancel keeps the tab open.
        /// </summary>
        private const string SAVE_BEFORE_CLOSE_MSG = "Document : {0}\nDo you want to save the document before closing this tab?";
        private const string SAVE_MSG = "Document : {0}\nDo you want to save this document?";
        private const string SAVE_TITLE = "Save Document";
        private const string RENAME_MSG = "Document : {0}\nDo you want to rename this document?";
        private const string RENAME_TITLE = "Rename Document";

        /// <summary>
        /// Smallest auto-scroll step, in screen pixels, that UpdateMousePosition uses when the
        /// pointer leaves the view; a computed step below 100 is raised to 100.
        /// </summary>
        private const int MIN_VERTICAL = 100;
        private const int MIN_HORIZONTAL = 100;

        /// <summary>
        /// Config Class Instance
        /// </summary>
        private Configurations config;

        /// <summary>
        /// Camera Calibration
        /// </summary>
        frmCalibration fCalibration;

        /// <summary>
        /// Current Mouse Position (int)
        /// </summary>
        public Point CurrentMousePosition { get; set; }
        
        /// <summary>
        /// Size of the loaded image in image pixels. Drawing onto the whole canvas for saving,
        /// exporting and printing uses it as the full rectangle.
        /// </summary>
        private int canvasHeight, canvasWidth;
        /// <summary>
        /// The image without overlays. The canvas is overwritten from it on every paint, so drawn
        /// objects never build up on it; SetImage and reopenDocument replace it.
        /// </summary>
        private Bitmap bmpOrg;
        /// <summary>
        /// Path of the open file and the target of SaveDocument; its extension decides how
        /// saveDocument writes and how the rename dialog filters.
        /// </summary>
        private string filenameOrg;
        /// <summary>
        /// Backing field of isDirty. Writes through isDirty also refresh the caption's "*" mark;
        /// direct writes to this field, as in SetScale and the guide and ruler dialogs, leave the
        /// caption as it is.
        /// </summary>
        private bool dirty;
        /// <summary>
        /// Zoom level index. SetScale turns indexes 0 to 8 into fixed factors; ZOOM_FIX_WIDTH and
        /// ZOOM_FIX_HEIGHT make the Resize handler work the factor out from the window size.
        /// </summary>
        private int scaleIndex = Configurations.DEFAULT_ZOOM;
        /// <summary>
        /// 0 selects the document's own preset when it has one; an index i above 0 selects
        /// config.Presets[i - 1].
        /// </summary>
        private int currentPresetIndex = 0;
        /// <summary>
        /// True from the first click of a multi-point shape until it is finished; while true, the
        /// picture box keeps mouse capture and auto-tracking treats the pointer as measuring.
        /// </summary>
        private bool onmeasuring = false;
        /// <summary>
        /// Last time the pointer was inside the visible view, or the last auto-scroll step;
        /// UpdateMousePosition scrolls only once 100 ms have passed since this time.
        /// </summary>
        private DateTime autoTrackingTime = DateTime.Now;
        /// <summary>
        /// Decides what a left click does: measuring and calibration add points, GetPixel picks a
        /// colour, None does nothing.
        /// </summary>
        private ViewModes viewMode = ViewModes.None;
        private ImageFilterProperties filters = new ImageFilterProperties();
        #region Event, Member Fields
        /// <summary>
        /// Raised once when a colour pick ends; getPixelModeEnd then sets it to null, so every pick
        /// needs the handlers attached again.
        /// </summary>
        public event getPixelEventHandler GetPixelCompleted;
        /// <summary>
        /// Image Filter's parameters
        /// </summary>
        public ImageFilterProperties Filters
        {
            get { return filters; }
            set { filters = value; }
        }
        /// <summary>
        /// Current Preset Index
        /// </summary>
        public int CurrentPresetIndex
        {
            get { return currentPresetIndex; }
            set 
            {
                // A new index changes what the Preset property returns, so the view is redrawn and
                // the measure sheet is asked to recalculate its objects.
                currentPresetIndex = value;
                RefreshView();
                Program.AppMain.viewMeasureSheet.ReCalculateAllObjects();
            }
        }
        /// <summary>
        /// On Measuring -> pause auto tracking
        /// </summary>
        public bool onMeasuring
        {
            get { return onmeasuring; }
            set { onmeasuring = value; }
        }
        /// <summary>
        /// Get Current Rectangle with View
        /// </summary>
        public Rectangle ViewRectangle
        {
            get
            {
                // Gives the visible part of the image in image pixels. AutoScrollPosition is zero
                // or negative once scrolled, so it is negated, and screen sizes are divided by the
                // scale. Example: scrolled 200 screen pixels down at scaleY 2 gives a top of 100.
                if (!VerticalScroll.Visible && !HorizontalScroll.Visible)
                    return new Rectangle(0, 0, bmpOrg.Width, bmpOrg.Height);
                // Only the vertical bar is visible: full width, and the height is the form height
                // less the system scroll bar height, in image pixels. Example: Height 620, bar 20,
                // scaleY 2 gives 300 image rows.
                if (VerticalScroll.Visible && !HorizontalScroll.Visible)
                    return new Rectangle(0, (int)(-AutoScrollPosition.Y / scaleY), bmpOrg.Width, (int)((Height - SystemInformation.HorizontalScrollBarHeight) / scaleY));
                // Only the horizontal bar is visible: full height, and the width is the form width
                // less the vertical bar width, divided by scaleX.
                if (!VerticalScroll.Visible && HorizontalScroll.Visible)
                    return new Rectangle((int)(-AutoScrollPosition.X / scaleX), 0, (int)((Width - SystemInformation.VerticalScrollBarWidth) / scaleX), bmpOrg.Height);
                // Both bars are visible: both offsets and both reduced sizes are converted as
                // above.
                return new Rectangle((int)(-AutoScrollPosition.X / scaleX), (int)(-AutoScrollPosition.Y / scaleY), (int)((Width - SystemInformation.VerticalScrollBarWidth) / scaleX), (int)((Height - SystemInformation.HorizontalScrollBarHeight) / scaleY));
            }
        }
        /// <summary>
        /// Full Rectangle
        /// </summary>
        public Rectangle ImageRectangle
        {
            // Needs a loaded image; bmpOrg stays null after a failed load.
            get { return new Rectangle(0, 0, bmpOrg.Width, bmpOrg.Height); }
        }
        /// <summary>
        /// Current Preset
        /// </summary>
        public Preset Preset
        {
            get
            {
                // Needs document to be set. Example: with a document preset, index 2 gives
                // config.Presets[1]. Without one, index 0 and index 1 both give config.Presets[0].
                if (document.Preset != null)
                {
                    if (currentPresetIndex == 0)
                        return document.Preset;
                    else
                        return config.Presets[currentPresetIndex - 1];
                }
                else
                {
                    if (currentPresetIndex <= 0)
                        return config.Presets[0];
                    else
                        return config.Presets[currentPresetIndex - 1];
                }
            }
        }
        /// <summary>
        /// Get Current File name
        /// </summary>
        internal string Filename
        {
            get
            {
                return filenameOrg;
            }
        }
        /// <summary>
        /// Get Current Document
        /// </summary>
        public Document document { get; set; }

        /// <summary>
        /// Get Current MObjects
        /// </summary>
        public List<MObject> Objects
        {
            get
            {
                // Null when no document exists, which is the case after an empty filename or a
                // failed load.
                if (document == null)
                    return null;
                else
                    return document.Objects;
            }
        }

        /// <summary>
        /// Get Current MObject
        /// </summary>
        public MObject CurrentMObject { get; set; }

        /// <summary>
        /// Get Current MObject
        /// </summary>
        public MObject CurrentObject
        {
            get
            {
                // The shape being drawn, given out only while a document exists.
                if (document == null)
                    return null;
                else
                    return CurrentMObject;
            }
        }
        /// <summary>
        /// Get Current Image
        /// </summary>
        internal Image Image
        {
            get { return bmpOrg; }
        }

        #endregion
        /// <summary>
        /// check validate
        /// </summary>
        internal bool isValid { get; set; }

        /// <summary>
        /// check edited document
        /// </summary>
        internal bool isDirty
        {
            get { return dirty; }
            private set
            {
                // The caption is rebuilt right away, so the "*" mark follows the flag.
                dirty = value;
                Text = getCaptionText();
            }
        }

        /// <summary>
        /// MObjects Numbering Sequence
        /// </summary>
        public Sequence MeasuringObjectsSequence { get; set; }
        /// <summary>
        /// Scale Factor (x)
        /// </summary>
        public float scaleX { get; set; }
        /// <summary>
        /// Scale Factor (y)
        /// </summary>
        public float scaleY { get; set; }

        #region Viewer Constructor
        /// <summary>
        /// Loads the file and builds the document. On an empty filename or any load failure it
        /// returns early, leaving isValid false and bmpOrg and document null; callers read isValid
        /// to tell whether the window can be shown.
        /// </summary>
        public frmImageViewer(string filename)
        {
            config = Configurations.GetInstance();
            // A factor of 1 means one image pixel per screen pixel until SetScale or a fit mode
            // changes it.
            scaleX = scaleY = 1f;
            isDirty = false;
            isValid = false;
            // Numbers for new objects start at 1; initDocument moves the start past the loaded
            // objects.
            MeasuringObjectsSequence = new Sequence(1);

            // Must run before sfd and picImage are used below, because it creates them.
            InitializeComponent();

            // The five filter entries are numbered 1 to 5 for FilterIndex; the configured default
            // format picks the entry shown first.
            sfd.Filter = "JPG Image File|*.jpg|TIFF Image File|*.tif|BMP Image File|*.bmp|PNG Image File|*.png|NORRORIX-ARM Documents|*.arm";
            sfd.FilterIndex = config.GetImageFormatIndex();

            // An empty path gives an empty viewer; CurrentMObject is also left null in this case.
            if (String.IsNullOrEmpty(filename))
                return;
            // The name is stored before loading, so a failed load still knows its file.
            filenameOrg = filename;
            // The shape in progress: ObjectType is the selected tool and Points holds the clicks
            // made so far.
            CurrentMObject = new MObject();
            
            Bitmap bitmap = null;

            // The test is on the lower-cased name, so ".TIF" and ".Arm" match too; both extensions
            // are checked for the annotation tag.
            if (filename.ToLower().EndsWith(".arm") || filename.ToLower().EndsWith(".tif"))
            {   // norrorix-rt documents
                try
                {
                    // Image.FromStream needs its stream open for as long as the image lives, so
                    // the pixels are copied into a new bitmap and the source is disposed while the
                    // stream is still open. The result does not depend on the file afterwards.
                    using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                    {
                        Bitmap bmp = (Bitmap)Image.FromStream(fs);
                        // A 32 bpp ARGB canvas can always get a Graphics; Graphics.FromImage
                        // throws on indexed pixel formats, which some BMP, PNG and TIFF files use.
                        bitmap = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format32bppArgb);
                        // Copying the DPI keeps DrawImage(Image, Point) at one source pixel per
                        // target pixel. That overload sizes the drawing from the image's physical
                        // resolution. Mono: libgdiplus reads 0 for a BMP or a TIFF without resolution
                        // tags, which SetResolution refuses; the image then draws at pixel size anyway.
                        if (bmp.HorizontalResolution > 0)
                            bitmap.SetResolution(bmp.HorizontalResolution, bmp.VerticalResolution);
                        // Copies the pixels at their original size into the new bitmap.
                        using (Graphics g = Graphics.FromImage(bitmap))
                        {
                            g.DrawImage(bmp, new Point(0, 0));
                        }
                        bmp.Dispose();
                    }
                    // The file is opened a second time, through LibTiff, to read the private
                    // annotation tag; the pixels above came from GDI+.
                    using (Tiff tif = Tiff.Open(filename, "r"))
                    {   // norrorix-rt document -> get measuring objects from document's tiff image
                        // Null when the tag is missing, as in an ordinary TIFF, which then gets a
                        // new default document below.
                        FieldValue[] value = tif.GetField(Configurations.TIFFTAG_ARM_ANNOTATION);
                        // Only a tag with exactly one value is used.
                        if (value != null) if (value.Length == 1)
                            {   // get private tag value (json string) & create document object
                                // "EMPTY" is the marker saveDocument writes when the JSON is
                                // empty, so it, compared without regard to case, and an empty
                                // string both leave document null.
                                String json = value[0].ToString();
                                if (!String.IsNullOrEmpty(json) && !json.Equals("EMPTY", StringComparison.CurrentCultureIgnoreCase))
                                    document = new Document(json);
                            }
                    }
                }
                catch (Exception ex)
                {
                    // Any load failure returns with isValid still false. isValid becomes
                    // true only after the image is in place and a document exists.
                    Program.AppMain.DisplayStatusbar(ex.Message);
                    // Returns with bitmap still unused and bmpOrg null.
                    return;
                }
            }
            else
            {
                try
                {
                    // Same copy as above for JPG, BMP, PNG and other extensions, without reading
                    // any tag.
                    using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                    {
                        Bitmap bmp = (Bitmap)Image.FromStream(fs);
                        bitmap = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format32bppArgb);
                        // Mono: libgdiplus may read 0 dpi, which SetResolution refuses (see above).
                        if (bmp.HorizontalResolution > 0)
                            bitmap.SetResolution(bmp.HorizontalResolution, bmp.VerticalResolution);
                        using (Graphics g = Graphics.FromImage(bitmap))
                        {
                            g.DrawImage(bmp, new Point(0, 0));
                        }
                        bmp.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    // A failed load is reported on the status bar only; no message box is shown.
                    Program.AppMain.DisplayStatusbar(ex.Message);
                    return;
                }
            }

            // Reached only after a successful copy, so bitmap holds the image.
            if (bitmap != null)
            {   // set image to picturebox
                // bmpOrg is a separate Bitmap from the canvas; paint copies it over the canvas, so
                // what is drawn on the canvas never reaches bmpOrg.
                bmpOrg = (Bitmap)bitmap.Clone();
                // The picture box starts at the image's pixel size, that is at scale 1.
                picImage.Width = bitmap.Width;
                picImage.Height = bitmap.Height;
                canvasWidth = bitmap.Width;
                canvasHeight = bitmap.Height;
            }
            else
            {
                return;
            }

            // A file without annotations gets a new document with default settings from the
            // configuration.
            if (document == null)
            {   // new document -> init document
                document = new Document(config);
            }

            // The canvas, which paint, print and save draw the overlays into.
            picImage.Image = bitmap;
            picImage.Location = new Point(0, 0);
            // Set only here, after image and document are both in place.
            isValid = true;
        }
        #endregion
        #region Form Event Handler
        private void frmImageViewer_Load(object sender, EventArgs e)
        {
            // An empty viewer keeps its designer caption and gets no redraw.
            if (!String.IsNullOrEmpty(filenameOrg))
            {
                Text = getCaptionText();
                ToolTipText = filenameOrg;
                RefreshView();
            }
        }

        private void frmImageViewer_FormClosing(object sender, FormClosingEventArgs e)
        {   // check dirty -> msgbox
            // No prompt when nothing changed. Yes saves and closes, Cancel keeps the tab, No
            // closes without saving.
            if (isDirty)
            {
                DialogResult result = MessageBox.Show(String.Format(SAVE_BEFORE_CLOSE_MSG, Path.GetFileName(filenameOrg)),
                    SAVE_TITLE, MessageBoxButtons.YesNoCancel);
                if (DialogResult.Yes == result)
                {
                    // SaveDocument asks a second Yes/No question before writing; a No there still
                    // closes the tab.
                    SaveDocument();
                }
                else if (DialogResult.Cancel == result)
                {
                    e.Cancel = true;
                }
            }
        }

        private void frmImageViewer_Deactivate(object sender, EventArgs e)
        {
            // Leaving the window drops a half-drawn shape; only the tool on CurrentMObject is
            // reset, while viewMode and the toolbar stay as they were.
            if (CurrentMObject.ObjectType != MeasuringObjectTypes.None)
            {   // measuring mode -> escape mode
                CurrentMObject.ObjectType = MeasuringObjectTypes.None;
                CurrentMObject.Points.Clear();
            }
        }

        private void frmImageViewer_Activated(object sender, EventArgs e)
        {   // this document is activated : update toolbar's buttons -> view measuringsheet
            // Runs only when the main window already counts this viewer as the active document; it
            // then rebuilds the toolbar state and the measure sheet from this document.
            if (Program.AppMain.ActiveDocument == this)
            {
                initToolbars();
                initDocument();
                RefreshView();
            }
        }

        private void frmImageViewer_Resize(object sender, EventArgs e)
        {
            // Other zoom levels keep their picture size on resize; only the two fit modes below
            // work out a new scale.
            picImage.Location = new Point(0, 0);
            if (scaleIndex == Configurations.ZOOM_FIX_WIDTH)
            {
                // Fit to width. Example: Width 800 and an image of 1600 x 900 give scaleX 0.5 and
                // a height of 450. When the form is shorter than that, a vertical bar will appear,
                // so 20 pixels are left for it: (800 - 20) / 1600 = 0.4875.
                scaleX = (float)Width / (float)picImage.Image.Width;
                if (Height < (int)(picImage.Image.Height * scaleX))
                {
                    scaleX = (float)(Width - 20) / (float)picImage.Image.Width;
                }
                scaleY = scaleX;
                // AutoScroll is off while the picture box is resized and the scroll position reset
                // to the origin, then turned on again so the scroll bars are laid out for the new
                // size.
                AutoScroll = false;
                picImage.Width = (int)(picImage.Image.Width * scaleX);
                picImage.Height = (int)(picImage.Image.Height * scaleY);
                AutoScrollPosition = new Point(0, 0);
                AutoScroll = true;
            }
            else if (scaleIndex == Configurations.ZOOM_FIX_HEIGHT)
            {
                // Fit to height, the same way: Height 600 and an image of 1200 x 2000 give 0.5 and
                // a width of 1000; when Width is below 1000 the factor becomes (600 - 20) / 1200.
                scaleY = (float)Height / (float)picImage.Image.Height;
                if (Width < (int)(picImage.Image.Width * scaleY))
                {
                    scaleY = (float)(Height - 20) / (float)picImage.Image.Height;
                }
                scaleX = scaleY;
                AutoScroll = false;
                picImage.Width = (int)(picImage.Image.Width * scaleX);
                picImage.Height = (int)(picImage.Image.Height * scaleY);
                AutoScroll = true;
            }
        }
        #endregion
        #region Initialize
        /// <summary>
        /// initialize document (make listviewitem, add listview item to MeasureSheet)
        /// </summary>
        private void initDocument()
        {   // clear MeasureSheet & init ObjectsSequence
            // The sheet is shared by all viewers, so it is emptied first and then filled only with
            // this document's objects.
            Program.AppMain.viewMeasureSheet.Clear();
            // After loading, for example, 5 objects the next new object is numbered 6. With no
            // document or no objects the sequence is left as it was.
            if (document != null)
                if (document.Objects != null)
                    if (document.Objects.Count > 0)
                    {
                        // Numbering goes on after the loaded objects.
                        MeasuringObjectsSequence = new Sequence(document.Objects.Count + 1);

                        // Each object becomes a sheet row. Tag holds the object itself, and
                        // ImageIndex 0 to 7 picks the icon per shape, the same numbers MouseDown
                        // uses for new objects.
                        foreach (MObject obj in document.Objects)
                        {   // add objects to measuresheet
                            // Rows keep fixed columns after the label: visible, label shown,
                            // points 1 to 3, length, angle, area. Empty strings fill unused slots
                            // so later values stay in place; for example, a distance leaves point
                            // 3 empty and puts its length in the length column.
                            switch (obj.ObjectType)
                            {
                                case MeasuringObjectTypes.Point:
                                    ListViewItem lvi_point = new ListViewItem(obj.Label);
                                    lvi_point.ImageIndex = 0;
                                    lvi_point.Tag = obj;
                                    lvi_point.Checked = obj.Visible;
                                    lvi_point.SubItems.Add(obj.Visible ? "Show" : "Hide");
                                    lvi_point.SubItems.Add(obj.showLable ? "Show" : "Hide");
                                    lvi_point.SubItems.Add(String.Format("{0}, {1}", obj.Points[0].X, obj.Points[0].Y));
                                    Program.AppMain.viewMeasureSheet.AddItem(0, lvi_point);
                                    break;
                                // The three distance kinds share one row layout; they differ only
                                // in how the second point was snapped when drawn.
                                case MeasuringObjectTypes.Distance:
                                case MeasuringObjectTypes.DistanceHorizontal:
                                case MeasuringObjectTypes.DistanceVertical:
                                    ListViewItem lvi_dist = new ListViewItem(obj.Label);
                                    lvi_dist.ImageIndex = 1;
                                    lvi_dist.Tag = obj;
                                    lvi_dist.Checked = obj.Visible;
                                    lvi_dist.SubItems.Add(obj.Visible ? "Show" : "Hide");
                                    lvi_dist.SubItems.Add(obj.showLable ? "Show" : "Hide");
                                    lvi_dist.SubItems.Add(String.Format("{0}, {1}", obj.Points[0].X, obj.Points[0].Y));
                                    lvi_dist.SubItems.Add(String.Format("{0}, {1}", obj.Points[1].X, obj.Points[1].Y));
                                    lvi_dist.SubItems.Add(String.Empty);
                                    lvi_dist.SubItems.Add(obj.Distance.ToString(config.DecimalPointFormat));
                                    Program.AppMain.viewMeasureSheet.AddItem(0, lvi_dist);
                                    break;
                                // An angle fills all three point columns, leaves the length column
                                // empty and writes the angle.
                                case MeasuringObjectTypes.Angle:
                                    ListViewItem lvi_angle = new ListViewItem(obj.Label);
                                    lvi_angle.ImageIndex = 2;
                                    lvi_angle.Tag = obj;
                                    lvi_angle.Checked = obj.Visible;
                                    lvi_angle.SubItems.Add(obj.Visible ? "Show" : "Hide");
                                    lvi_angle.SubItems.Add(obj.showLable ? "Show" : "Hide");
                                    lvi_angle.SubItems.Add(String.Format("{0}, {1}", obj.Points[0].X, obj.Points[0].Y));
                                    lvi_angle.SubItems.Add(String.Format("{0}, {1}", obj.Points[1].X, obj.Points[1].Y));
                                    lvi_angle.SubItems.Add(String.Format("{0}, {1}", obj.Points[2].X, obj.Points[2].Y));
                                    lvi_angle.SubItems.Add(String.Empty);
                                    lvi_angle.SubItems.Add(obj.Angle.ToString(config.DecimalPointFormat));
                                    Program.AppMain.viewMeasureSheet.AddItem(0, lvi_angle);
                                    break;
                                // Distance holds the diameter here, and Area the area, with the
                                // angle column left empty between them.
                                case MeasuringObjectTypes.Circle:
                                    ListViewItem lvi_circle = new ListViewItem(obj.Label);
                                    lvi_circle.ImageIndex = 3;
                                    lvi_circle.Tag = obj;
                                    lvi_circle.Checked = obj.Visible;
                                    lvi_circle.SubItems.Add(obj.Visible ? "Show" : "Hide");
                                    lvi_circle.SubItems.Add(obj.showLable ? "Show" : "Hide");
                                    lvi_circle.SubItems.Add(String.Format("{0}, {1}", obj.Points[0].X, obj.Points[0].Y));
                                    lvi_circle.SubItems.Add(String.Format("{0}, {1}", obj.Points[1].X, obj.Points[1].Y));
                                    lvi_circle.SubItems.Add(String.Empty);
                                    lvi_circle.SubItems.Add(obj.Distance.ToString(config.DecimalPointFormat));
                                    lvi_circle.SubItems.Add(String.Empty);
                                    lvi_circle.SubItems.Add(obj.Area.ToString(config.DecimalPointFormat));
                                    Program.AppMain.viewMeasureSheet.AddItem(0, lvi_circle);
                                    break;
                                // A three-point circle fills all three point columns, so its
                                // diameter falls straight into the length column.
                                case MeasuringObjectTypes.Circle3P:
                                    ListViewItem lvi_circle3p = new ListViewItem(obj.Label);
                                    lvi_circle3p.ImageIndex = 4;
                                    lvi_circle3p.Tag = obj;
                                    lvi_circle3p.Checked = obj.Visible;
                                    lvi_circle3p.SubItems.Add(obj.Visible ? "Show" : "Hide");
                                    lvi_circle3p.SubItems.Add(obj.showLable ? "Show" : "Hide");
                                    lvi_circle3p.SubItems.Add(String.Format("{0}, {1}", obj.Points[0].X, obj.Points[0].Y));
                                    lvi_circle3p.SubItems.Add(String.Format("{0}, {1}", obj.Points[1].X, obj.Points[1].Y));
                                    lvi_circle3p.SubItems.Add(String.Format("{0}, {1}", obj.Points[2].X, obj.Points[2].Y));
                                    lvi_circle3p.SubItems.Add(obj.Distance.ToString(config.DecimalPointFormat));
                                    lvi_circle3p.SubItems.Add(String.Empty);
                                    lvi_circle3p.SubItems.Add(obj.Area.ToString(config.DecimalPointFormat));
                                    Program.AppMain.viewMeasureSheet.AddItem(0, lvi_circle3p);
                                    break;
                                // A triangle has no length value, only an area.
                                case MeasuringObjectTypes.Triangle:
                                    ListViewItem lvi_triangle = new ListViewItem(obj.Label);
                                    lvi_triangle.ImageIndex = 5;
                                    lvi_triangle.Tag = obj;
                                    lvi_triangle.Checked = obj.Visible;
                                    lvi_triangle.SubItems.Add(obj.Visible ? "Show" : "Hide");
                                    lvi_triangle.SubItems.Add(obj.showLable ? "Show" : "Hide");
                                    lvi_triangle.SubItems.Add(String.Format("{0}, {1}", obj.Points[0].X, obj.Points[0].Y));
                                    lvi_triangle.SubItems.Add(String.Format("{0}, {1}", obj.Points[1].X, obj.Points[1].Y));
                                    lvi_triangle.SubItems.Add(String.Format("{0}, {1}", obj.Points[2].X, obj.Points[2].Y));
                                    lvi_triangle.SubItems.Add(String.Empty);
                                    lvi_triangle.SubItems.Add(String.Empty);
                                    lvi_triangle.SubItems.Add(obj.Area.ToString(config.DecimalPointFormat));
                                    Program.AppMain.viewMeasureSheet.AddItem(0, lvi_triangle);
                                    break;
                                // A rectangle stores two corners; point 3, length and angle stay
                                // empty.
                                case MeasuringObjectTypes.Rectangle:
                                    ListViewItem lvi_rect = new ListViewItem(obj.Label);
                                    lvi_rect.ImageIndex = 6;
                                    lvi_rect.Tag = obj;
                                    lvi_rect.Checked = obj.Visible;
                                    lvi_rect.SubItems.Add(obj.Visible ? "Show" : "Hide");
                                    lvi_rect.SubItems.Add(obj.showLable ? "Show" : "Hide");
                                    lvi_rect.SubItems.Add(String.Format("{0}, {1}", obj.Points[0].X, obj.Points[0].Y));
                                    lvi_rect.SubItems.Add(String.Format("{0}, {1}", obj.Points[1].X, obj.Points[1].Y));
                                    lvi_rect.SubItems.Add(String.Empty);
                                    lvi_rect.SubItems.Add(String.Empty);
                                    lvi_rect.SubItems.Add(String.Empty);
                                    lvi_rect.SubItems.Add(obj.Area.ToString(config.DecimalPointFormat));
                                    Program.AppMain.viewMeasureSheet.AddItem(0, lvi_rect);
                                    break;
                                // A polygon shows only its first three vertices; Distance holds
                                // the perimeter.
                                case MeasuringObjectTypes.Polygon:
                                    ListViewItem lvi_poly = new ListViewItem(obj.Label);
                                    lvi_poly.ImageIndex = 7;
                                    lvi_poly.Tag = obj;
                                    lvi_poly.Checked = obj.Visible;
                                    lvi_poly.SubItems.Add(obj.Visible ? "Show" : "Hide");
                                    lvi_poly.SubItems.Add(obj.showLable ? "Show" : "Hide");
                                    lvi_poly.SubItems.Add(String.Format("{0}, {1}", obj.Points[0].X, obj.Points[0].Y));
                                    lvi_poly.SubItems.Add(String.Format("{0}, {1}", obj.Points[1].X, obj.Points[1].Y));
                                    lvi_poly.SubItems.Add(String.Format("{0}, {1}", obj.Points[2].X, obj.Points[2].Y));
                                    lvi_poly.SubItems.Add(obj.Distance.ToString(config.DecimalPointFormat));
                                    lvi_poly.SubItems.Add(String.Empty);
                                    lvi_poly.SubItems.Add(obj.Area.ToString(config.DecimalPointFormat));
                                    Program.AppMain.viewMeasureSheet.AddItem(0, lvi_poly);
                                    break;
                            }
                        }
                    }
        }
        #endregion
        #region Main Methods
        /// <summary>
        /// display page setting dialog
        /// </summary>
        private void setPageSetting()
        {
            // pDoc is shared with printDocument, so settings accepted here stay in effect for the
            // next print.
            psdlg.Document = pDoc;
            if (DialogResult.OK == psdlg.ShowDialog())
            {
                pDoc.DefaultPageSettings = psdlg.PageSettings;
            }
        }

        /// <summary>
        /// print document
        /// </summary>
        private void printDocument()
        {
            // Printer errors show in a message box; a cancelled dialog prints nothing.
            pdlg.Document = pDoc;
            if (DialogResult.OK == pdlg.ShowDialog())
            {
                try
                {
                    pDoc.PrinterSettings = pdlg.PrinterSettings;
                    pDoc.Print();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>
        /// Reopen document
        /// </summary>
        public void reopenDocument()
        {
            // Reloads only the pixels from disk, replacing any enhancement applied through
            // SetImage; the measuring objects in document are kept.
            if (String.IsNullOrEmpty(filenameOrg))
                return;
            Bitmap bitmap = null;
            // Only .arm files go through LibTiff here; .tif files use the GDI+ path below.
            if (filenameOrg.ToLower().EndsWith(".arm"))
            {
                // Failures in this branch are not caught here, unlike the GDI+ branch below.
                using (Tiff tif = Tiff.Open(filenameOrg, "r"))
                {
                    if (tif == null)
                        return;
                    // Width and height come from the TIFF tags; the raster holds one int per
                    // pixel, so its length is width times height.
                    int width = tif.GetField(TiffTag.IMAGEWIDTH)[0].ToInt();
                    int height = tif.GetField(TiffTag.IMAGELENGTH)[0].ToInt();
                    int[] raster = new int[height * width];
                    if (!tif.ReadRGBAImage(width, height, raster))
                    {
                        MessageBox.Show("Could not read image");
                        return;
                    }
                    Bitmap bmp = new Bitmap(width, height);
                    // Pixels are copied one at a time through ImagingController.getSample into a
                    // new bitmap.
                    for (int y = 0; y < bmp.Height; y++)
                        for (int x = 0; x < bmp.Width; x++)
                            bmp.SetPixel(x, y, ImagingController.getSample(x, y, raster, width, height));
                    // Rotate180FlipX is the same as a vertical flip, so the row order of the
                    // raster is turned upside down.
                    bmp.RotateFlip(RotateFlipType.Rotate180FlipX);
                    bitmap = bmp;
                }
            }
            else
            {
                try
                {
                    // Same stream copy as in the constructor, so the reloaded image does not hold
                    // the file open.
                    using (FileStream fs = new FileStream(filenameOrg, FileMode.Open, FileAccess.Read))
                    {
                        Bitmap bmp = (Bitmap)Image.FromStream(fs);
                        bitmap = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format32bppArgb);
                        // Mono: libgdiplus may read 0 dpi, which SetResolution refuses (see above).
                        if (bmp.HorizontalResolution > 0)
                            bitmap.SetResolution(bmp.HorizontalResolution, bmp.VerticalResolution);
                        using (Graphics g = Graphics.FromImage(bitmap))
                        {
                            g.DrawImage(bmp, new Point(0, 0));
                        }
                        bmp.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    Program.AppMain.DisplayStatusbar(ex.Message);
                    return;
                }
            }

            // Both bitmaps and the canvas size are replaced; the picture box goes back to scale-1
            // size whatever zoom is selected.
            if (bitmap != null)
            {
                bmpOrg = (Bitmap)bitmap.Clone();
                picImage.Width = bitmap.Width;
                picImage.Height = bitmap.Height;
                picImage.Image = bitmap;
                canvasWidth = bitmap.Width;
                canvasHeight = bitmap.Height;
            }

            // Filter settings are reset after the reload so they match the unfiltered image.
            RefreshView();

            filters.Reset();
        }
        /// <summary>
        /// Save document to filename
        /// </summary>
        /// <param name="filename">target filename</param>
        private void saveDocument(string filename)
        {
            if (filename.ToUpper().EndsWith("ARM"))
            {   // norrorix-arm
                // create new file
                using (Tiff tif = Tiff.Open(filename, "w"))
                {
                    // When the file cannot be created the method returns without a message, and
                    // the dirty flag and filename stay unchanged.
                    if (tif == null)
                        return;
                    // set image information
                    tif.SetField(TiffTag.IMAGEWIDTH, bmpOrg.Width);
                    // One 8-bit RGB pixel is stored in 3 bytes, LZW compressed, with samples
                    // interleaved; the alpha channel is not written.
                    tif.SetField(TiffTag.IMAGELENGTH, bmpOrg.Height);
                    tif.SetField(TiffTag.COMPRESSION, Compression.LZW);
                    tif.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                    tif.SetField(TiffTag.PHOTOMETRIC, Photometric.RGB);
                    tif.SetField(TiffTag.BITSPERSAMPLE, 8);
                    tif.SetField(TiffTag.SAMPLESPERPIXEL, 3);

                    // private information : document json
                    Document doc = new Document(this.document, this.Preset);
                    // doc combines the document with the preset being viewed, so a preset picked
                    // from the configuration is saved into the file.
                    doc.Created = this.document.Created;    // keep original measuring datetime
                    String value = doc.GetJSONString();
                    // The marker string stands for "no annotations" and is read back in the
                    // constructor.
                    if (String.IsNullOrEmpty(value))
                        value = "EMPTY";
                    tif.SetField(Configurations.TIFFTAG_ARM_ANNOTATION, value);

                    // write image data
                    byte[] bytes = ImagingController.GetImageRasterBytes(bmpOrg);
                    // Each 3-byte triple is reversed in place, so a pixel held as B,G,R is written
                    // as R,G,B. The whole image goes out as strip 0, so the byte count is width
                    // times height times 3.
                    Tiff.SwabArrayOfTriples(bytes, 0, bytes.Length / 3);
                    tif.WriteEncodedStrip(0, bytes, bytes.Length);
                }
            }
            else
            {   // etc format : signature will be lost....
                // Other formats get a flattened image; the measuring objects can only be burned
                // into the pixels, not stored as data.
                Bitmap bmp = new Bitmap(picImage.Image.Width, picImage.Image.Height, PixelFormat.Format32bppArgb);
                // With includeObjects set, the objects are drawn into the canvas over the whole
                // image; the next paint copies bmpOrg over it again, so the burned-in objects do
                // not stay on screen.
                if (config.includeObjects)
                {   // draw objects on picturebox
                    using (Graphics g = Graphics.FromImage(picImage.Image))
                    {
                        Rectangle view = new Rectangle(0, 0, canvasWidth, canvasHeight);
                        OverlayRenderer.DrawAll(g, view, view, document, Preset, CurrentObject,
                            CurrentMousePosition, true);
                    }
                }
                // set quality graphics
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // Copies the annotated canvas, or the plain image when objects are not
                    // included, into the bitmap that is written.
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    if (config.includeObjects)
                        g.DrawImage(picImage.Image, 0, 0, picImage.Image.Width, picImage.Image.Height);
                    else
                        g.DrawImage(bmpOrg, 0, 0, bmpOrg.Width, bmpOrg.Height);
                }
                // save to target file and format
                if (filename.ToUpper().EndsWith("JPG") || filename.ToUpper().EndsWith("JPEG"))
                {
                    // A failed write was shown; the image stays changed and no success is shown.
                    if (!saveJpeg(filename, bmp))
                        return;
                }
                else if (filename.ToUpper().EndsWith("TIF") || filename.ToUpper().EndsWith("TIFF"))
                {
                    // TIFF is written with LZW through an encoder for the "image/tiff" MIME type;
                    // BMP and PNG below use the default encoders.
                    EncoderParameter p = new EncoderParameter(Encoder.Compression, (long)EncoderValue.CompressionLZW);
                    ImageCodecInfo i = Document.GetEncoderInfo("image/tiff");
                    EncoderParameters e = new EncoderParameters(1);
                    e.Param[0] = p;
                    bmp.Save(filename, i, e);
                }
                else if (filename.ToUpper().EndsWith("BMP"))
                {
                    bmp.Save(filename, ImageFormat.Bmp);
                }
                else if (filename.ToUpper().EndsWith("PNG"))
                {
                    bmp.Save(filename, ImageFormat.Png);
                }
                else
                {
                    MessageBox.Show("This Program support only ARM, JPG, TIF, BMP, PNG");
                }
            }
            // The isDirty setter already rebuilt the caption with the old name; when Save As chose
            // a new path, the path is adopted and the caption built again.
            isDirty = false;
            if (!filename.Equals(filenameOrg, StringComparison.CurrentCultureIgnoreCase))
            {
                filenameOrg = filename;
                Text = getCaptionText();
            }
            Program.AppMain.DisplayStatusbar("Image saved successfully.");
        }
        /// <summary>
        /// save image as jpg with quality; a failed write is shown and gives false
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="image"></param>
        private bool saveJpeg(string filename, Image image)
        {
            try
            {
                // JPEG is written at quality 100; any exception is shown and reported back as
                // false.
                EncoderParameter quality = new EncoderParameter(Encoder.Quality, 100L);
                ImageCodecInfo info = Document.GetEncoderInfo("image/jpeg");
                EncoderParameters e = new EncoderParameters(1);
                e.Param[0] = quality;
                image.Save(filename, info, e);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, SAVE_TITLE, MessageBoxButtons.OK);
                return false;
            }
        }
        /// <summary>
        /// Rename document filename
        /// </summary>
        /// <param name="newFilename"></param>
        private void renameDocument(string newFilename)
        {
            // An empty name renames nothing and shows no message.
            if (String.IsNullOrEmpty(newFilename))
                return;

            string oldFilename = filenameOrg;
            // The current name, also in other letter case, renames nothing: the delete below
            // would remove the file itself.
            if (string.Equals(oldFilename, newFilename, StringComparison.OrdinalIgnoreCase))
                return;
            // The file steps run only when the current file exists on disk.
            if (File.Exists(filenameOrg))
            {
                try
                {
                    // File.Move throws when the target exists, so an existing file of that name is
                    // deleted first.
                    if (File.Exists(newFilename))
                        File.Delete(newFilename);
                    File.Move(filenameOrg, newFilename);
                }
                catch (Exception e)
                {
                    // On failure the viewer and the thumbnail list keep the old name.
                    MessageBox.Show(e.Message, RENAME_TITLE, MessageBoxButtons.OK);
                    return;
                }
                // The thumbnail view is told first, while filenameOrg still holds the old path;
                // RenameDocument then switches this viewer to the new one.
                Program.AppMain.viewThumbnail.RenameDocument(filenameOrg, newFilename);
                RenameDocument(newFilename);
            }
            // oldFilename was saved earlier because filenameOrg has changed by now.
            Program.AppMain.DisplayStatusbar(String.Format("Document Renamed. {0} -> {1}", oldFilename, newFilename));
        }

        private void pDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Objects are burned into the canvas over the whole image before printing; the next
            // paint restores the canvas from bmpOrg.
            Graphics g = Graphics.FromImage(picImage.Image);
            Rectangle view = new Rectangle(0, 0, canvasWidth, canvasHeight);
            OverlayRenderer.DrawAll(g, view, view, document, Preset, CurrentObject,
                CurrentMousePosition, true);
            g.Dispose();
            float scale = 1;
            // Landscape fits the image to the margin height, portrait to the margin width.
            // Example: portrait margin width 650 and image width 1300 give 0.5.
            if (pDoc.DefaultPageSettings.Landscape)
            {   // print width
                scale = e.MarginBounds.Height / (float)picImage.Image.Height;
            }
            else
            {   // print height
                scale = e.MarginBounds.Width / (float)picImage.Image.Width;
            }
            // Centred across the margins and aligned to the top. Example: landscape margins 1000 x
            // 700 and an image of 1400 x 1000 give 0.5, a width of 700 and an offset of 150 from
            // the left margin.
            e.Graphics.DrawImage(picImage.Image, e.MarginBounds.Left + (e.MarginBounds.Width - picImage.Image.Width * scale) / 2,
                e.MarginBounds.Top, picImage.Image.Width * scale, picImage.Image.Height * scale);
        }
        #endregion
        #region UI Event Handler
        #region Tabpage context menu handler
        /// <summary>
        /// CloseDocument closes the form, so FormClosing can still ask about saving.
        /// </summary>
        private void miClose_Click(object sender, EventArgs e)
        {
            CloseDocument();
        }

        private void miCloseOthers_Click(object sender, EventArgs e)
        {
            // Documents is an array taken once; every other image viewer is closed, and each may
            // ask about saving or refuse through Cancel.
            WeifenLuo.WinFormsUI.Docking.IDockContent[] documents = Program.AppMain.Documents;
            for (int i = documents.Length - 1; i >= 0; i--)
            {
                if (documents[i] != this)
                    if (documents[i] is frmImageViewer)
                    {
                        frmImageViewer viewer = (frmImageViewer)documents[i];
                        viewer.CloseDocument();
                    }
            }
        }

        /// <summary>
        /// The others are closed first, then this tab.
        /// </summary>
        private void miCloseAll_Click(object sender, EventArgs e)
        {
            miCloseOthers_Click(sender, e);
            CloseDocument();
        }
        #endregion
        #region mnuPanel context menu handler
        /// <summary>
        /// Both menu items lead to the public methods that the main window's commands also call.
        /// </summary>
        private void miFileSaveDocument_Click(object sender, EventArgs e)
        {
            SaveDocument();
        }

        private void miFileSaveDocumentAs_Click(object sender, EventArgs e)
        {
            SaveDocumentAs();
        }

        private void miRenameDocument_Click(object sender, EventArgs e)
        {
            // Reuses sfd with its title and filter changed; the other users of sfd set their own
            // title and filter before showing it.
            DialogResult result = MessageBox.Show(String.Format(RENAME_MSG, Path.GetFileName(filenameOrg)), RENAME_TITLE, MessageBoxButtons.YesNo);
            if (DialogResult.Yes == result)
            {
                sfd.Title = RENAME_TITLE;
                sfd.InitialDirectory = Path.GetDirectoryName(filenameOrg);
                // The filter offers only the current type, so the renamed file keeps its format.
                // Example: "scan.png" gives "PNG Images|*.png"; Substring(1) drops the dot.
                if (Path.GetExtension(filenameOrg).ToUpper() == ".ARM")
                {
                    sfd.Filter = "NORRORIX-ARM Documents|*.arm";
                }
                else
                {
                    String fileExt = Path.GetExtension(filenameOrg).Substring(1);
                    sfd.Filter = fileExt.ToUpper() + " Images|*." + fileExt;
                }
                sfd.FilterIndex = 1;
                sfd.FileName = Path.GetFileNameWithoutExtension(filenameOrg);

                if (DialogResult.OK == sfd.ShowDialog())
                {
                    renameDocument(sfd.FileName);
                }
            }
        }

        /// <summary>
        /// Toggles the main window's enhancement panel; the menu check mark is synced when the menu
        /// opens.
        /// </summary>
        private void miImageEnhancement_Click(object sender, EventArgs e)
{
            if (Program.AppMain.viewImageEffect.IsHidden)
            {
                Program.AppMain.viewImageEffect.Show();
            }
            else
            {
                Program.AppMain.viewImageEffect.Hide();
            }
        }

        private void mnuPanel_Opening(object sender, CancelEventArgs e)
        {
            // The check mark follows whether the panel is shown at the moment the menu opens.
            if (Program.AppMain.viewImageEffect.IsHidden)
            {
                miImageEnhancement.Checked = false;
            }
            else
            {
                miImageEnhancement.Checked = true;
            }
        }
        #endregion
        #endregion
        #region Docking handling
        /// <summary>
        /// initialize toolbar states
        /// </summary>
        private void initToolbars()
        {   // init MeasureType
            // Brings the main toolbars in line with this document: tool reset, zoom, guideline and
            // ruler. Needs document to be set.
            Program.AppMain.SetMeasuringType(MeasuringObjectTypes.None);
            Program.AppMain.SetZoom(scaleIndex);
            Program.AppMain.SetGuide(document.Guideline);
            Program.AppMain.SetRuler(document.RulerPosition);
            if (!Program.AppMain.tsMeasure.Enabled)
                Program.AppMain.tsMeasure.Enabled = true;
        }

        private String getCaptionText()
        {
            // Example: a changed "scan.jpg" shows as "*scan.jpg".
            return (isDirty ? "*" : "") + Path.GetFileName(filenameOrg);
        }
        #endregion
        #region Viewer Methods(no event)
        /// <summary>
        /// refresh this document image
        /// </summary>
        internal void RefreshDocument()
        {

        }

        /// <summary>
        /// rename document filename (rename), no physical file rename process here.
        /// </summary>
        /// <param name="filename">new filename</param>
        internal void RenameDocument(String filename)
        {
            // Changes only the stored name and caption; renameDocument does the file move.
            filenameOrg = filename;
            Text = getCaptionText();
        }

        /// <summary>
        /// Zoom image size
        /// </summary>
        /// <param name="image">source image</param>
        /// <param name="zoomIndex">level of zoom index</param>
        /// <returns>zoomed image</returns>
        private Bitmap zoomImage(Bitmap image, int zoomIndex)
        {
            return image;
        }
        #endregion
        #region picImage(PictureBox) Event Handler
        private void picImage_Paint(object sender, PaintEventArgs e)
        {   // redraw objects : background is original image
            // Nothing is drawn until both bitmaps exist.
            if (picImage.Image == null)
                return;
            if (bmpOrg == null)
                return;
            if (document != null)
            {
                // The canvas is rebuilt from bmpOrg and then overlaid, with the full image
                // rectangle and the visible view passed to the renderer. The PictureBox has drawn
                // the canvas before raising Paint, so changes made here show on the next paint.
                using (Graphics g = Graphics.FromImage(picImage.Image))
                {
                    // redraw original image
                    g.DrawImage(bmpOrg, 0, 0, bmpOrg.Width, bmpOrg.Height);
                    // redraw objects
                    OverlayRenderer.DrawAll(g, new Rectangle(0, 0, canvasWidth, canvasHeight), ViewRectangle, document, Preset, CurrentObject,
                            CurrentMousePosition, false);
                }
            }
        }

        private void picImage_MouseCaptureChanged(object sender, EventArgs e)
        {   // picturebox capture changed handling
            // While a shape is being drawn, capture is taken back whenever it is lost, so clicks
            // and moves outside the picture box still reach it.
            if (onMeasuring)
                if (!picImage.Capture)
                    picImage.Capture = true;
        }

        private void picImage_MouseMove(object sender, MouseEventArgs e)
        {   // update cursor position
            // GetPixel throws ArgumentOutOfRangeException, a kind of ArgumentException, when the
            // point lies outside the bitmap; the catch below drops such moves.
            try
            {   // if capture stopped -> resume
                // Screen to image pixels, truncated. Example: e.X 301 at scaleX 2 gives 150.
                CurrentMousePosition = new Point((int)((float)e.X / scaleX), (int)((float)e.Y / scaleY));

                if (onMeasuring)
                    if (!picImage.Capture)
                        picImage.Capture = true;
                // The auto-scroll clock is reset except while measuring with the pointer outside
                // the view, so UpdateMousePosition can scroll in that case only.
                if (!onMeasuring || ViewRectangle.Contains(CurrentMousePosition))
                    autoTrackingTime = DateTime.Now;

                // Repaints on every move so a shape in progress follows the pointer.
                if (CurrentMObject != null)
                {
                    picImage.Invalidate();
                }
                // The main window gets screen coordinates within the picture box, not image
                // pixels.
                Program.AppMain.SetMousePosition(e.X, e.Y);

                // The colour comes from the canvas, so drawn objects count as well; the canvas is
                // at image size, so image coordinates index it directly.
                if (viewMode == ViewModes.GetPixel)
                {
                    Program.AppMain.UpdatePixelInfo(
                        ((Bitmap)picImage.Image).GetPixel(CurrentMousePosition.X, CurrentMousePosition.Y));
                }
            }
            catch (ArgumentException) { }

        }

        private void picImage_MouseDown(object sender, MouseEventArgs e)
        {   // cursor click (add point or final item to ObjectTree)
            // Only the left button adds points or picks colours.
            if (e.Button != MouseButtons.Left)
                return;

            // Only measuring and calibration modes add points; GetPixel mode is handled at the
            // end.
            if (viewMode == ViewModes.Calibration || viewMode == ViewModes.Measurring)
            {
                // Clicks beyond the picture box's size are ignored.
                if (e.X < picImage.Left || e.X > picImage.Width || e.Y < picImage.Top || e.Y > picImage.Height) return;
                // Any click with a tool marks the document changed, even before the shape is
                // finished.
                if (CurrentMObject.ObjectType != MeasuringObjectTypes.None)
                    isDirty = true;
                // The first click of a multi-point shape starts measuring; a point needs only one
                // click.
                if (CurrentMObject.ObjectType != MeasuringObjectTypes.None &&
                    CurrentMObject.ObjectType != MeasuringObjectTypes.Point &&
                    CurrentMObject.Points.Count == 0)
                    onMeasuring = true;
                // The click position in image pixels, found the same way as in MouseMove.
                Point pMeasure = new Point((int)((float)e.X / scaleX), (int)((float)e.Y / scaleY));
                // Read once, so every value of this shape uses the same preset.
                Preset preset = Preset;
                switch (CurrentMObject.ObjectType)
                {
                    // One click makes a point object with the configured colours and font; its
                    // label is hidden from the start.
                    case MeasuringObjectTypes.Point:
                        List<APoint> point_pt = new List<APoint>();
                        point_pt.Add(new APoint(pMeasure));
                        // The new object is created with the document's object list and the
                        // numbering sequence.
                        MObject point_mObject = CameraController.AddPointObject(document.Objects, MeasuringObjectsSequence, point_pt);
                        point_mObject.LineColor = config.MObjectLineColor;
                        point_mObject.TextColor = config.MObjectTextColor;
                        point_mObject.TextFont = config.MObjectTextFont;
                        point_mObject.TextSize = config.MObjectTextSize;
                        point_mObject.showLable = false;
                        point_mObject.Update();

                        ListViewItem lvi_point = new ListViewItem(point_mObject.Label);
                        lvi_point.ImageIndex = 0;
                        lvi_point.Tag = point_mObject;
                        lvi_point.Checked = point_mObject.Visible;
                        lvi_point.SubItems.Add(point_mObject.Visible ? "Show" : "Hide");
                        lvi_point.SubItems.Add(point_mObject.showLable ? "Show" : "Hide");
                        lvi_point.SubItems.Add(String.Format("{0}, {1}", point_mObject.Points[0].X, point_mObject.Points[0].Y));
                        Program.AppMain.viewMeasureSheet.AddItem(0, lvi_point);
                        break;
                    case MeasuringObjectTypes.Distance:
                    case MeasuringObjectTypes.DistanceHorizontal:
                    case MeasuringObjectTypes.DistanceVertical:
                        // The first click is stored; the second completes the distance.
                        if (CurrentMObject.Points.Count == 0 || CurrentMObject.Points.Count == 1)
                        {
                            CurrentMObject.Points.Add(new APoint(pMeasure));
                            if (CurrentMObject.Points.Count == 2)
                            {
                                // Snaps the second point to the first. Example: (10,20) and
                                // (50,35) drawn horizontally become (10,20) and (50,20), a length
                                // of 40 pixels before calibration.
                                if (CurrentMObject.ObjectType == MeasuringObjectTypes.DistanceHorizontal)
                                    CurrentMObject.Points[1].Y = CurrentMObject.Points[0].Y;
                                if (CurrentMObject.ObjectType == MeasuringObjectTypes.DistanceVertical)
                                    CurrentMObject.Points[1].X = CurrentMObject.Points[0].X;
                                MObject dist_mObject = CameraController.AddDistanceObject(document.Objects, MeasuringObjectsSequence, CurrentMObject.Points);
                                dist_mObject.LineColor = config.MObjectLineColor;
                                dist_mObject.TextColor = config.MObjectTextColor;
                                dist_mObject.TextFont = config.MObjectTextFont;
                                dist_mObject.TextSize = config.MObjectTextSize;
                                // The length goes through the preset's calibration and is shown on
                                // the sheet with the configured number format.
                                double distance = OverlayRenderer.GetDistance(dist_mObject.Points[0].GetPoint(), dist_mObject.Points[1].GetPoint(), preset);
                                dist_mObject.Distance = distance;
                                dist_mObject.Update();

                                ListViewItem lvi_dist = new ListViewItem(dist_mObject.Label);
                                lvi_dist.ImageIndex = 1;
                                lvi_dist.Tag = dist_mObject;
                                lvi_dist.Checked = dist_mObject.Visible;
                                lvi_dist.SubItems.Add(dist_mObject.Visible ? "Show" : "Hide");
                                lvi_dist.SubItems.Add(dist_mObject.showLable ? "Show" : "Hide");
                                lvi_dist.SubItems.Add(String.Format("{0}, {1}", dist_mObject.Points[0].X, dist_mObject.Points[0].Y));
                                lvi_dist.SubItems.Add(String.Format("{0}, {1}", dist_mObject.Points[1].X, dist_mObject.Points[1].Y));
                                lvi_dist.SubItems.Add(String.Empty);
                                lvi_dist.SubItems.Add(distance.ToString(config.DecimalPointFormat));
                                Program.AppMain.viewMeasureSheet.AddItem(0, lvi_dist);
                                // The tool stays selected after a shape is finished; only its
                                // points and the capture are released.
                                CurrentMObject.Points.Clear();
                                onMeasuring = false;
                                picImage.Capture = false;
                            }
                        }
                        break;
                    case MeasuringObjectTypes.Angle:
                        // Three clicks; the angle is worked out from the three points in click
                        // order.
                        if (CurrentMObject.Points.Count == 0 || CurrentMObject.Points.Count < 3)
                        {
                            CurrentMObject.Points.Add(new APoint(pMeasure));
                            if (CurrentMObject.Points.Count == 3)
                            {
                                MObject angle_mObject = CameraController.AddAngleObject(document.Objects, MeasuringObjectsSequence, CurrentMObject.Points);
                                angle_mObject.LineColor = config.MObjectLineColor;
                                angle_mObject.TextColor = config.MObjectTextColor;
                                angle_mObject.TextFont = config.MObjectTextFont;
                                angle_mObject.TextSize = config.MObjectTextSize;
                                double angle = OverlayRenderer.GetAngle(angle_mObject.Points[0].GetPoint(), angle_mObject.Points[1].GetPoint(), angle_mObject.Points[2].GetPoint());
                                angle_mObject.Angle = angle;
                                angle_mObject.Update();

                                ListViewItem lvi_angle = new ListViewItem(angle_mObject.Label);
                                lvi_angle.ImageIndex = 2;
                                lvi_angle.Tag = angle_mObject;
                                lvi_angle.Checked = angle_mObject.Visible;
                                lvi_angle.SubItems.Add(angle_mObject.Visible ? "Show" : "Hide");
                                lvi_angle.SubItems.Add(angle_mObject.showLable ? "Show" : "Hide");
                                lvi_angle.SubItems.Add(String.Format("{0}, {1}", angle_mObject.Points[0].X, angle_mObject.Points[0].Y));
                                lvi_angle.SubItems.Add(String.Format("{0}, {1}", angle_mObject.Points[1].X, angle_mObject.Points[1].Y));
                                lvi_angle.SubItems.Add(String.Format("{0}, {1}", angle_mObject.Points[2].X, angle_mObject.Points[2].Y));
                                lvi_angle.SubItems.Add(String.Empty);
                                lvi_angle.SubItems.Add(angle.ToString(config.DecimalPointFormat));
                                Program.AppMain.viewMeasureSheet.AddItem(0, lvi_angle);
                                CurrentMObject.Points.Clear();
                                onMeasuring = false;
                                picImage.Capture = false;
                            }
                        }
                        break;
                    case MeasuringObjectTypes.Circle:
                        // Two clicks; the distance between them is taken as the radius.
                        if (CurrentMObject.Points.Count == 0 || CurrentMObject.Points.Count == 1)
                        {
                            CurrentMObject.Points.Add(new APoint(pMeasure));
                            if (CurrentMObject.Points.Count == 2)
                            {
                                MObject circle_mObject = CameraController.AddCircleObject(document.Objects, MeasuringObjectsSequence, CurrentMObject.Points);
                                circle_mObject.LineColor = config.MObjectLineColor;
                                circle_mObject.TextColor = config.MObjectTextColor;
                                circle_mObject.TextFont = config.MObjectTextFont;
                                circle_mObject.TextSize = config.MObjectTextSize;
                                double distance = OverlayRenderer.GetDistance(circle_mObject.Points[0].GetPoint(), circle_mObject.Points[1].GetPoint(), preset);
                                // Example: a radius of 10 gives Distance 20 and an Area of about
                                // 314.16, both in the preset's units.
                                circle_mObject.Distance = distance * 2;
                                circle_mObject.Area = distance * distance * Math.PI;
                                circle_mObject.Update();

                                ListViewItem lvi_circle = new ListViewItem(circle_mObject.Label);
                                lvi_circle.ImageIndex = 3;
                                lvi_circle.Tag = circle_mObject;
                                lvi_circle.Checked = circle_mObject.Visible;
                                lvi_circle.SubItems.Add(circle_mObject.Visible ? "Show" : "Hide");
                                lvi_circle.SubItems.Add(circle_mObject.showLable ? "Show" : "Hide");
                                lvi_circle.SubItems.Add(String.Format("{0}, {1}", circle_mObject.Points[0].X, circle_mObject.Points[0].Y));
                                lvi_circle.SubItems.Add(String.Format("{0}, {1}", circle_mObject.Points[1].X, circle_mObject.Points[1].Y));
                                lvi_circle.SubItems.Add(String.Empty);
                                lvi_circle.SubItems.Add(circle_mObject.Distance.ToString(config.DecimalPointFormat));
                                lvi_circle.SubItems.Add(String.Empty);
                                lvi_circle.SubItems.Add(circle_mObject.Area.ToString(config.DecimalPointFormat));
                                Program.AppMain.viewMeasureSheet.AddItem(0, lvi_circle);
                                CurrentMObject.Points.Clear();
                                onMeasuring = false;
                                picImage.Capture = false;
                            }
                        }
                        break;
                    case MeasuringObjectTypes.Circle3P:
                        if (CurrentMObject.Points.Count == 0 || CurrentMObject.Points.Count < 3)
                        {
                            CurrentMObject.Points.Add(new APoint(pMeasure));
                            if (CurrentMObject.Points.Count == 3)
                            {
                                // Three points on one line, or a point clicked twice, give no
                                // circle: the points are dropped and the tool stays for a new try.
                                if (OverlayRenderer.IsOnOneLine(CurrentMObject.Points[0].GetPoint(), CurrentMObject.Points[1].GetPoint(), CurrentMObject.Points[2].GetPoint()))
                                {
                                    CurrentMObject.Points.Clear();
                                    onMeasuring = false;
                                    picImage.Capture = false;
                                    break;
                                }
                                MObject circle3p_mObject = CameraController.AddCircle3PObject(document.Objects, MeasuringObjectsSequence, CurrentMObject.Points);
                                circle3p_mObject.LineColor = config.MObjectLineColor;
                                circle3p_mObject.TextColor = config.MObjectTextColor;
                                circle3p_mObject.TextFont = config.MObjectTextFont;
                                circle3p_mObject.TextSize = config.MObjectTextSize;

                                // Midpoints of AB and BC, with integer division, so odd sums are
                                // rounded toward zero.
                                Point circle3p_mid_ab = new Point(
                                    (circle3p_mObject.Points[1].X + circle3p_mObject.Points[0].X) / 2,
                                    (circle3p_mObject.Points[1].Y + circle3p_mObject.Points[0].Y) / 2);
                                Point circle3p_mid_bc = new Point(
                                    (circle3p_mObject.Points[2].X + circle3p_mObject.Points[1].X) / 2,
                                    (circle3p_mObject.Points[2].Y + circle3p_mObject.Points[1].Y) / 2);

                                Point circle3p_center = new Point();

                                // When A and B share a Y value the bisector of AB is vertical and
                                // the general branch would divide by zero, so x is the midpoint of
                                // AB and y follows from C. Example: A(0,0), B(10,0), C(0,10) give
                                // (5,5). The line check above keeps C.Y from equalling A.Y here.
                                if (circle3p_mObject.Points[0].Y == circle3p_mObject.Points[1].Y)
                                {   // y1 == y2 -> center lies on x = (x1 + x2) / 2
                                    circle3p_center = new Point(
                                        (circle3p_mObject.Points[1].X + circle3p_mObject.Points[0].X) / 2,
                                        (circle3p_mObject.Points[2].Y + circle3p_mObject.Points[0].Y + (circle3p_mObject.Points[2].X - circle3p_mObject.Points[0].X)*
                                        (circle3p_mObject.Points[2].X - circle3p_mObject.Points[1].X) / (circle3p_mObject.Points[2].Y - circle3p_mObject.Points[0].Y))/2
                                        );
                                }
                                else
                                {
                                    // Each segment's direction turned by 90 degrees, giving the
                                    // direction of its perpendicular bisector; ray_ab.X is
                                    // non-zero in this branch because A.Y differs from B.Y.
                                    Point circle3p_ray_ab = new Point(-(circle3p_mObject.Points[1].Y - circle3p_mObject.Points[0].Y), circle3p_mObject.Points[1].X - circle3p_mObject.Points[0].X);
                                    Point circle3p_ray_bc = new Point(-(circle3p_mObject.Points[2].Y - circle3p_mObject.Points[1].Y), circle3p_mObject.Points[2].X - circle3p_mObject.Points[1].X);

                                    // x where the two bisectors cross, in integer arithmetic.
                                    // Example: A(0,0), B(10,10), C(20,0) give midpoints (5,5) and
                                    // (15,5), rays (-10,10) and (10,10), and x = -2000 / -200 =
                                    // 10.
                                    int circle3p_center_x = (
                                        (circle3p_mid_ab.Y * circle3p_ray_ab.X * circle3p_ray_bc.X + circle3p_mid_bc.X * circle3p_ray_ab.X * circle3p_ray_bc.Y - circle3p_mid_ab.X * circle3p_ray_ab.Y * circle3p_ray_bc.X - circle3p_mid_bc.Y * circle3p_ray_ab.X * circle3p_ray_bc.X)
                                        /
                                        (circle3p_ray_ab.X * circle3p_ray_bc.Y - circle3p_ray_ab.Y * circle3p_ray_bc.X));
                                    // y from the AB bisector at that x: (10 - 5) * 10 / -10 + 5 =
                                    // 0, so the centre is (10,0) and A, B and C all lie 10 away
                                    // from it.
                                    circle3p_center = new Point(
                                        circle3p_center_x,
                                        (circle3p_center_x - circle3p_mid_ab.X) * circle3p_ray_ab.Y / circle3p_ray_ab.X + circle3p_mid_ab.Y
                                        );
                                }

                                // The radius in pixels, from A to the centre; the preset is passed
                                // as null and calibration is applied below.
                                double distance = OverlayRenderer.GetDistance(circle3p_mObject.Points[0].GetPoint(), circle3p_center, null);

                                // Distance holds the diameter. When a unit is set, it is multiplied
                                // by CalibrationX and Area by CalibrationX squared; CalibrationX
                                // serves for both axes. Example: radius 10, CalibrationX 0.5 gives
                                // a diameter of 10 and an area of 100 * pi * 0.25, about 78.54.
                                circle3p_mObject.Distance = distance * 2 * (preset.UnitType != UnitConstants.Pixel ? preset.CalibrationX : 1);
                                // The area follows the same calibration rule as the diameter.
                                if (preset.UnitType != UnitConstants.Pixel)
                                    circle3p_mObject.Area = distance * distance * Math.PI * preset.CalibrationX * preset.CalibrationX;
                                else
                                    circle3p_mObject.Area = distance * distance * Math.PI;
                                circle3p_mObject.Update();

                                ListViewItem lvi_circle3p = new ListViewItem(circle3p_mObject.Label);
                                lvi_circle3p.ImageIndex = 4;
                                lvi_circle3p.Tag = circle3p_mObject;
                                lvi_circle3p.Checked = circle3p_mObject.Visible;
                                lvi_circle3p.SubItems.Add(circle3p_mObject.Visible ? "Show" : "Hide");
                                lvi_circle3p.SubItems.Add(circle3p_mObject.showLable ? "Show" : "Hide");
                                lvi_circle3p.SubItems.Add(String.Format("{0}, {1}", circle3p_mObject.Points[0].X, circle3p_mObject.Points[0].Y));
                                lvi_circle3p.SubItems.Add(String.Format("{0}, {1}", circle3p_mObject.Points[1].X, circle3p_mObject.Points[1].Y));
                                lvi_circle3p.SubItems.Add(String.Format("{0}, {1}", circle3p_mObject.Points[2].X, circle3p_mObject.Points[2].Y));
                                lvi_circle3p.SubItems.Add(circle3p_mObject.Distance.ToString(config.DecimalPointFormat));
                                lvi_circle3p.SubItems.Add(String.Empty);
                                lvi_circle3p.SubItems.Add(circle3p_mObject.Area.ToString(config.DecimalPointFormat));
                                Program.AppMain.viewMeasureSheet.AddItem(0, lvi_circle3p);
                                CurrentMObject.Points.Clear();
                                onMeasuring = false;
                                picImage.Capture = false;
                            }
                        }
                        break;
                    case MeasuringObjectTypes.Triangle:
                        // Three clicks; the side lengths are calibrated, and the area comes from
                        // Heron's formula. Example: sides 3, 4, 5 give a half-perimeter of 6 and
                        // an area of sqrt(6 * 3 * 2 * 1) = 6.
                        if (CurrentMObject.Points.Count == 0 || CurrentMObject.Points.Count < 3)
                        {
                            CurrentMObject.Points.Add(new APoint(pMeasure));
                            if (CurrentMObject.Points.Count == 3)
                            {
                                MObject tri_mObject = CameraController.AddTriangleObject(document.Objects, MeasuringObjectsSequence, CurrentMObject.Points);
                                tri_mObject.LineColor = config.MObjectLineColor;
                                tri_mObject.TextColor = config.MObjectTextColor;
                                tri_mObject.TextFont = config.MObjectTextFont;
                                tri_mObject.TextSize = config.MObjectTextSize;
                                double distance1 = OverlayRenderer.GetDistance(tri_mObject.Points[0].GetPoint(), tri_mObject.Points[1].GetPoint(), preset);
                                double distance2 = OverlayRenderer.GetDistance(tri_mObject.Points[1].GetPoint(), tri_mObject.Points[2].GetPoint(), preset);
                                double distance3 = OverlayRenderer.GetDistance(tri_mObject.Points[2].GetPoint(), tri_mObject.Points[0].GetPoint(), preset);
                                double semiPerimeter = (distance1 + distance2 + distance3) / 2;
                                tri_mObject.Area = Math.Sqrt(semiPerimeter * (semiPerimeter - distance1) * (semiPerimeter - distance2) * (semiPerimeter - distance3));
                                tri_mObject.Update();

                                ListViewItem lvi_tri = new ListViewItem(tri_mObject.Label);
                                lvi_tri.ImageIndex = 5;
                                lvi_tri.Tag = tri_mObject;
                                lvi_tri.Checked = tri_mObject.Visible;
                                lvi_tri.SubItems.Add(tri_mObject.Visible ? "Show" : "Hide");
                                lvi_tri.SubItems.Add(tri_mObject.showLable ? "Show" : "Hide");
                                lvi_tri.SubItems.Add(String.Format("{0}, {1}", tri_mObject.Points[0].X, tri_mObject.Points[0].Y));
                                lvi_tri.SubItems.Add(String.Format("{0}, {1}", tri_mObject.Points[1].X, tri_mObject.Points[1].Y));
                                lvi_tri.SubItems.Add(String.Format("{0}, {1}", tri_mObject.Points[2].X, tri_mObject.Points[2].Y));
                                lvi_tri.SubItems.Add(String.Empty);
                                lvi_tri.SubItems.Add(String.Empty);
                                lvi_tri.SubItems.Add(tri_mObject.Area.ToString(config.DecimalPointFormat));
                                Program.AppMain.viewMeasureSheet.AddItem(0, lvi_tri);
                                CurrentMObject.Points.Clear();
                                onMeasuring = false;
                                picImage.Capture = false;
                            }
                        }
                        break;
                    case MeasuringObjectTypes.Rectangle:
                        // Two clicks mark opposite corners.
                        if (CurrentMObject.Points.Count == 0 || CurrentMObject.Points.Count == 1)
                        {
                            CurrentMObject.Points.Add(new APoint(pMeasure));
                            if (CurrentMObject.Points.Count == 2)
                            {
                                MObject rect_mObject = CameraController.AddRectangleObject(document.Objects, MeasuringObjectsSequence, CurrentMObject.Points);
                                rect_mObject.LineColor = config.MObjectLineColor;
                                rect_mObject.TextColor = config.MObjectTextColor;
                                rect_mObject.TextFont = config.MObjectTextFont;
                                rect_mObject.TextSize = config.MObjectTextSize;
                                // corner shares X with the first point and Y with
                                // the second. The first leg is then purely vertical and the second
                                // purely horizontal. Example (10,10),(40,30): corner is (10,30),
                                // height 20, width 30, area 600 before calibration.
                                Point corner = new Point(rect_mObject.Points[0].GetPoint().X, rect_mObject.Points[1].GetPoint().Y);
                                double height = OverlayRenderer.GetDistance(rect_mObject.Points[0].GetPoint(), corner, preset);
                                double width = OverlayRenderer.GetDistance(corner, rect_mObject.Points[1].GetPoint(), preset);
                                rect_mObject.Area = height * width;

                                rect_mObject.Update();
                                ListViewItem lvi_rect = new ListViewItem(rect_mObject.Label);
                                lvi_rect.ImageIndex = 6;
                                lvi_rect.Tag = rect_mObject;
                                lvi_rect.Checked = rect_mObject.Visible;
                                lvi_rect.SubItems.Add(rect_mObject.Visible ? "Show" : "Hide");
                                lvi_rect.SubItems.Add(rect_mObject.showLable ? "Show" : "Hide");
                                lvi_rect.SubItems.Add(String.Format("{0}, {1}", rect_mObject.Points[0].X, rect_mObject.Points[0].Y));
                                lvi_rect.SubItems.Add(String.Format("{0}, {1}", rect_mObject.Points[1].X, rect_mObject.Points[1].Y));
                                lvi_rect.SubItems.Add(String.Empty);
                                lvi_rect.SubItems.Add(String.Empty);
                                lvi_rect.SubItems.Add(String.Empty);
                                lvi_rect.SubItems.Add(rect_mObject.Area.ToString(config.DecimalPointFormat));
                                Program.AppMain.viewMeasureSheet.AddItem(0, lvi_rect);
                                CurrentMObject.Points.Clear();
                                onMeasuring = false;
                                picImage.Capture = false;
                            }
                        }
                        break;
                    case MeasuringObjectTypes.Polygon:
                        // Every click adds a vertex until the polygon is closed.
                        APoint vertex = new APoint(pMeasure);
                        // Closing needs at least two stored vertices and a Ctrl-click or a click
                        // on the first vertex's exact image pixel.
                        if (CurrentMObject.Points.Count > 1)
                            if (Control.ModifierKeys == Keys.Control ||
                                (vertex.X == CurrentMObject.Points[0].X && vertex.Y == CurrentMObject.Points[0].Y))
                            {   // polygon complete : ctrl-click or click on the first point
                                // The closing click is stored too; when it lands on the first
                                // vertex it adds a copy of that vertex, whose closing edge has
                                // length 0 and adds nothing to the area.
                                CurrentMObject.Points.Add(new APoint(pMeasure));
                                MObject poly_mObject = CameraController.AddPolygonObject(document.Objects, MeasuringObjectsSequence, CurrentMObject.Points);
                                poly_mObject.LineColor = config.MObjectLineColor;
                                poly_mObject.TextColor = config.MObjectTextColor;
                                poly_mObject.TextFont = config.MObjectTextFont;
                                poly_mObject.TextSize = config.MObjectTextSize;

                                // Perimeter: each edge to the next vertex plus the edge from the
                                // last vertex back to the first, each calibrated.
                                double polyPerimeter = 0;
                                for (int i = 0; i < CurrentMObject.Points.Count; i++)
                                {
                                    if (i + 1 == CurrentMObject.Points.Count)
                                    {
                                        polyPerimeter += OverlayRenderer.GetDistance(CurrentMObject.Points[i].GetPoint(), CurrentMObject.Points[0].GetPoint(), preset);
                                    }
                                    else
                                    {
                                        polyPerimeter += OverlayRenderer.GetDistance(CurrentMObject.Points[i].GetPoint(), CurrentMObject.Points[i + 1].GetPoint(), preset);
                                    }
                                }
                                poly_mObject.Distance = polyPerimeter;

                                // Shoelace sum over all vertices, wrapping to the first. Example:
                                // square (0,0), (10,0), (10,10), (0,10) gives 0 + 100 + 100 + 0 =
                                // 200, an area of 100.
                                double shoelaceSum = 0;
                                for (int i = 0; i < CurrentMObject.Points.Count; i++)
                                {
                                    if (i == CurrentMObject.Points.Count - 1)
                                    {
                                        shoelaceSum += CurrentMObject.Points[i].X * CurrentMObject.Points[0].Y - CurrentMObject.Points[0].X * CurrentMObject.Points[i].Y;
                                    }
                                    else
                                    {
                                        shoelaceSum += CurrentMObject.Points[i].X * CurrentMObject.Points[i + 1].Y - CurrentMObject.Points[i + 1].X * CurrentMObject.Points[i].Y;
                                    }
                                }
                                // Half the absolute sum, times CalibrationX squared when a unit is
                                // set; the sign depends only on the drawing direction.
                                if (preset.UnitType != UnitConstants.Pixel)
                                    poly_mObject.Area = Math.Abs(shoelaceSum) * preset.CalibrationX * preset.CalibrationX / 2;
                                else
                                    poly_mObject.Area = Math.Abs(shoelaceSum) / 2;
                                poly_mObject.Update();
                                // At least three points are stored by now, so the three point
                                // columns can be filled.
                                ListViewItem lvi_poly = new ListViewItem(poly_mObject.Label);
                                lvi_poly.ImageIndex = 7;
                                lvi_poly.Tag = poly_mObject;
                                lvi_poly.Checked = poly_mObject.Visible;
                                lvi_poly.SubItems.Add(poly_mObject.Visible ? "Show" : "Hide");
                                lvi_poly.SubItems.Add(poly_mObject.showLable ? "Show" : "Hide");
                                lvi_poly.SubItems.Add(String.Format("{0}, {1}", poly_mObject.Points[0].X, poly_mObject.Points[0].Y));
                                lvi_poly.SubItems.Add(String.Format("{0}, {1}", poly_mObject.Points[1].X, poly_mObject.Points[1].Y));
                                lvi_poly.SubItems.Add(String.Format("{0}, {1}", poly_mObject.Points[2].X, poly_mObject.Points[2].Y));
                                lvi_poly.SubItems.Add(poly_mObject.Distance.ToString(config.DecimalPointFormat));
                                lvi_poly.SubItems.Add(String.Empty);
                                lvi_poly.SubItems.Add(poly_mObject.Area.ToString(config.DecimalPointFormat));
                                Program.AppMain.viewMeasureSheet.AddItem(0, lvi_poly);
                                CurrentMObject.Points.Clear();
                                onMeasuring = false;
                                picImage.Capture = false;
                            }
                            else
                            {
                                // Without Ctrl, a click on any other position adds a vertex.
                                CurrentMObject.Points.Add(vertex);
                            }
                        else
                        {
                            CurrentMObject.Points.Add(vertex);
                        }
                        break;
                    case MeasuringObjectTypes.Calibration:
                        // Calibration takes two clicks: the first is stored, the second gives the
                        // pixel distance.
                        if (CurrentMObject.Points.Count == 0)
                        {
                            CurrentMObject.Points.Add(new APoint(pMeasure));
                        }
                        else if (CurrentMObject.Points.Count == 1)
                        {
                            // The pixel length without any preset is sent to the calibration
                            // dialog, then the tool and view mode go back to None.
                            double distance = OverlayRenderer.GetDistance(CurrentMObject.Points[0].GetPoint(), pMeasure, null);
                            UpdateCalibration(distance);
                            CurrentMObject.ObjectType = MeasuringObjectTypes.None;
                            CurrentMObject.Points.Clear();
                            onMeasuring = false;
                            picImage.Capture = false;
                            picImage.Invalidate();
                        }
                        break;
                }
            }

            if (viewMode == ViewModes.GetPixel)
            {
                // A colour-pick click reports the position last set by MouseMove and the canvas
                // colour there, then ends pick mode.
                getPixelModeEnd(new GetPixelEventArgs(new Point(CurrentMousePosition.X, CurrentMousePosition.Y),
                        ((Bitmap)picImage.Image).GetPixel(CurrentMousePosition.X, CurrentMousePosition.Y)));
            }
        }
        #endregion
        #region Camera Calibration
        private void showCalibration()
        {
            // Calibration mode is set before the dialog opens; ShowDialog returns only when the
            // dialog closes.
            SetViewMode(ViewModes.Calibration);
            fCalibration = new frmCalibration();
            fCalibration.StartCalibration += new EventHandler(fCalibration_StartCalibration);
            fCalibration.RefreshCalibration += new EventHandler(fCalibration_RefreshCalibration);
            fCalibration.useCalibration = true;
            Program.AppMain.SetMeasuringType(MeasuringObjectTypes.None);
            fCalibration.ShowDialog();
        }

        private void UpdateCalibration(double distance)
        {
            // The measured pixel length goes to the open calibration dialog, if there is one.
            if (fCalibration != null)
                fCalibration.SetCalibration(distance);
            SetViewMode(ViewModes.None);
        }

        private void fCalibration_StartCalibration(object sender, EventArgs e)
        {
            // Arms the calibration tool directly, without SetMeasuringObjectType, so the main
            // toolbar is not updated.
            SetViewMode(ViewModes.Calibration);
            CurrentMObject.Points.Clear();
            CurrentMObject.ObjectType = MeasuringObjectTypes.Calibration;
        }

        private void fCalibration_RefreshCalibration(object sender, EventArgs e)
        {
            // The main window reloads its presets after the dialog changed the calibration.
            Program.AppMain.RefreshPreset();
        }
        #endregion
        #region IDocument 구현
        public void SetMonitoring(bool start)
        {
        }

        /// <summary>
        /// save document as saved filename
        /// </summary>
        public void SaveDocument()
        {
            // The file is written to its current path in the format its extension names.
            DialogResult result = MessageBox.Show(String.Format(SAVE_MSG, Path.GetFileName(filenameOrg)), "Save Document", MessageBoxButtons.YesNo);
            if (DialogResult.Yes == result)
            {
                saveDocument(filenameOrg);
            }
        }
        /// <summary>
        /// save document as dialog : show saveas dialog
        /// </summary>
        public void SaveDocumentAs()
        {
            // Starts in the capture folder with the current base name; FilterIndex is chosen from
            // the current extension so the same format is offered first.
            sfd.Title = "Save Document As...";
            sfd.InitialDirectory = config.CaptureTargetFolder;
            sfd.Filter = "JPG Image File|*.jpg|TIFF Image File|*.tif|BMP Image File|*.bmp|PNG Image File|*.png|NORRORIX-ARM Documents|*.arm";
            sfd.FileName = Path.GetFileNameWithoutExtension(filenameOrg);
            sfd.FilterIndex = Configurations.GetImageFormatIndex(Path.GetExtension(filenameOrg));
            if (DialogResult.OK == sfd.ShowDialog())
            {
                saveDocument(sfd.FileName);
            }
        }

        public void CloseDocument()
        {
            // Closing raises FormClosing, which may ask about saving or cancel the close.
            Close();
        }

        /// <summary>
        /// Redraw image
        /// </summary>
        public void RefreshView()
        {
            // Redrawing also ends any measuring state and releases capture; points already clicked
            // stay in CurrentMObject.
            onMeasuring = false;
            picImage.Capture = false;
            asyncInvalidate();
        }

        public void ExportImage(bool includeData)
        {
            // Works like saving a flattened image but changes neither the stored filename nor the
            // dirty flag.
            if (includeData)
                sfd.Title = "Export Image with Data As...";
            else
                sfd.Title = "Export Image As...";
            sfd.InitialDirectory = config.CaptureTargetFolder;
            sfd.FileName = Path.GetFileNameWithoutExtension(filenameOrg);
            sfd.Filter = "JPG Image File|*.jpg|TIFF Image File|*.tif|BMP Image File|*.bmp|PNG Image File|*.png";
            sfd.FilterIndex = config.GetImageFormatIndex();
            if (DialogResult.OK == sfd.ShowDialog())
            {
                // With data, the objects are burned into the canvas first and copied from there;
                // without, the plain image is copied.
                Bitmap bmp = new Bitmap(picImage.Image.Width, picImage.Image.Height, PixelFormat.Format32bppArgb);
                if (includeData)
                {   // draw objects on picturebox
                    using (Graphics g = Graphics.FromImage(picImage.Image))
                    {
                        Rectangle view = new Rectangle(0, 0, canvasWidth, canvasHeight);
                        OverlayRenderer.DrawAll(g, view, view, document, Preset, CurrentObject,
                            CurrentMousePosition, true);
                    }
                }
                // set quality graphics
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    if (includeData)
                        g.DrawImage(picImage.Image, 0, 0, picImage.Image.Width, picImage.Image.Height);
                    else
                        g.DrawImage(bmpOrg, 0, 0, bmpOrg.Width, bmpOrg.Height);
                }
                // save to target file and format
                if (sfd.FileName.EndsWith(".JPG", StringComparison.InvariantCultureIgnoreCase))
                {   // Jpeg
                    if (!saveJpeg(sfd.FileName, bmp))
                        return;
                }
                else if (sfd.FileName.EndsWith(".BMP", StringComparison.InvariantCultureIgnoreCase))
                {   // Bitmap
                    bmp.Save(sfd.FileName, ImageFormat.Bmp);
                }
                else if (sfd.FileName.EndsWith(".TIF", StringComparison.InvariantCultureIgnoreCase))
                {   // TIFF
                    bmp.Save(sfd.FileName, ImageFormat.Tiff);
                }
                else if (sfd.FileName.EndsWith(".PNG", StringComparison.InvariantCultureIgnoreCase))
                {   // PNG
                    bmp.Save(sfd.FileName, ImageFormat.Png);
                }
                else if (sfd.FileName.EndsWith(".ARM", StringComparison.InvariantCultureIgnoreCase))
                {   // ARM
                    // ".arm" is not among the filters, but a typed .arm name is saved as a full
                    // document, which also adopts the new path.
                    saveDocument(sfd.FileName);
                }
                else
                {   // unsupported format
                    MessageBox.Show("This Program support only JPG, TIF, BMP, PNG");
                }
                // A failed JPEG write has already returned above without this message.
                Program.AppMain.DisplayStatusbar("Export Completed.");
            }
        }

        /// <summary>
        /// Export measuring objects to excel workbook or csv file
        /// </summary>
        public void ExportExcel()
        {
            // Objects and preset for the export come from the main window's active document; the
            // images come from this viewer.
            IDocument doc = Program.AppMain.ActiveDocument;
            if (doc.Objects != null && doc.Objects.Count > 0)
            {
                sfd.Title = "Export Excel/CSV...";
                sfd.FileName = "";
                sfd.InitialDirectory = config.CaptureTargetFolder;
                sfd.Filter = "Excel Workbook|*.xls|CSV File|*.csv";
                sfd.FilterIndex = 1;
                if (DialogResult.OK == sfd.ShowDialog())
                {
                    // Any name not ending in "XLS" is written as CSV.
                    if (sfd.FileName.ToUpper().EndsWith("XLS"))
                    {   // excel : image with objects + original image
                        // The workbook gets two images: the image with objects drawn on it and a
                        // copy of the plain image.
                        Rectangle rect = new Rectangle(0, 0, bmpOrg.Width, bmpOrg.Height);
                        Bitmap overlay = new Bitmap(rect.Width, rect.Height, PixelFormat.Format32bppArgb);
                        using (Graphics g = Graphics.FromImage(overlay))
                        {
                            g.DrawImage(bmpOrg, new Point(0, 0));
                            OverlayRenderer.DrawAll(g, rect, rect, document, Preset, CurrentObject,
                                CurrentMousePosition, true);
                        }
                        Document.ExportExcel(sfd.FileName, overlay, bmpOrg.Clone(rect, PixelFormat.Format32bppArgb), doc.Objects, doc.Preset);
                    }
                    else
                    {   // csv
                        Document.ExportCSV(sfd.FileName, doc.Objects, doc.Preset);
                    }
                }
            }
            else
            {
                Program.AppMain.DisplayStatusbar("There are no data to export.");
            }
        }

        public void Print()
        {
            printDocument();
        }

        public void PageSetting()
        {
            setPageSetting();
        }

        public void SetGuideType(GuideLineConstants type)
        {
            // Changes only when the type differs, then redraws and syncs the toolbar.
            if (document.Guideline != type)
            {
                document.Guideline = type;
                asyncInvalidate();
                Program.AppMain.SetGuide(type);
            }
        }
        /// <summary>
        /// show Guideline dialog
        /// </summary>
        public void SetGuideSettings()
        {
            // The dialog edits the document's guide settings; OK marks the document changed
            // without touching the caption.
            frmGuidelineDialog GuideDialog = new frmGuidelineDialog(document, Preset, picImage.Image.Size);
            Program.AppMain.SetDialogPosition(Control.MousePosition, GuideDialog);
            if (DialogResult.OK == GuideDialog.ShowDialog())
            {   // values modified
                dirty = true;
                Program.AppMain.DisplayStatusbar("Changed Guideline Settings");
            }
        }

        public void SetRulerType(RulerConstants type)
        {
            // Same pattern as SetGuideType, for the ruler position.
            if (document.RulerPosition != type)
            {
                document.RulerPosition = type;
                asyncInvalidate();
                Program.AppMain.SetRuler(type);
            }
        }

        public void SetRulerSettings()
        {
            // Same pattern as SetGuideSettings, for the ruler size.
            frmRulerSizeDialog RulerDialog = new frmRulerSizeDialog(document, Preset, picImage.Image.Size);
            Program.AppMain.SetDialogPosition(Control.MousePosition, RulerDialog);
            if (DialogResult.OK == RulerDialog.ShowDialog())
            {   // values modified
                dirty = true;
                Program.AppMain.DisplayStatusbar("Changed Ruler Settings");
            }
        }

        public void SetScale(int index)
        {
            // Picking the current level again does nothing.
            if (scaleIndex != index)
            {
                scaleIndex = index;
                // Index 3 is 1:1; lower indexes shrink and higher ones enlarge, up to 4 times at
                // index 8. Other indexes leave the factors as they are.
                switch (index)
                {
                    case 0: //ZOOM_10000 = 0,
                        scaleX = 0.5f;
                        scaleY = 0.5f;
                        break;
                    case 1: //ZOOM_5000 = 1,
                        scaleX = 0.707106f;
                        scaleY = 0.707106f;
                        break;
                    case 2: //ZOOM_3333 = 2,
                        scaleX = 0.866025f;
                        scaleY = 0.866025f;
                        break;
                    case 3: //ZOOM_2500 = 3,
                        scaleX = 1f;
                        scaleY = 1f;
                        break;
                    case 4: //ZOOM_2000 = 4,
                        scaleX = 1.224745f;
                        scaleY = 1.224745f;
                        break;
                    case 5: //ZOOM_1666 = 5,
                        scaleX = 1.414214f;
                        scaleY = 1.414214f;
                        break;
                    case 6: //ZOOM_1250 = 6,
                        scaleX = 2;
                        scaleY = 2;
                        break;
                    case 7: //ZOOM_1000 = 7,
                        scaleX = 2.828427f;
                        scaleY = 2.828427f;
                        break;
                    case 8: //ZOOM_833 = 8,
                        scaleX = 4;
                        scaleY = 4;
                        break;
                    default: break;
                }
                // Fixed levels size the picture box from the image. Example: index 6 and an 800 x
                // 600 image give 1600 x 1200.
                if (index < Configurations.ZOOM_FIX_WIDTH)
                {
                    picImage.Width = (int)(bmpOrg.Width * scaleX);
                    picImage.Height = (int)(bmpOrg.Height * scaleY);
                }
                else if (index == Configurations.ZOOM_FIX_WIDTH)
                {
                    // The fit modes reuse the Resize handler, which ignores its arguments.
                    frmImageViewer_Resize(null, null);
                }
                else if (index == Configurations.ZOOM_FIX_HEIGHT)
                {
                    frmImageViewer_Resize(null, null);
                }
                // The field is set directly, so the caption gets no "*" mark.
                dirty = true;
                Program.AppMain.SetZoom(index);
                RefreshView();
            }
        }

        public void SetLiveFreezing(bool freezing)
        {
        }

        public void SetViewMode(ViewModes mode)
        {
            viewMode = mode;
        }

        public void SetMeasuringObjectType(MeasuringObjectTypes type)
        {
            // Choosing the tool that is already selected keeps its points; a new tool clears them
            // and sets the matching view mode.
            if (CurrentMObject.ObjectType != type)
            {
                if (type == MeasuringObjectTypes.None)
                    viewMode = ViewModes.None;
                else if (type == MeasuringObjectTypes.Calibration)
                    viewMode = ViewModes.Calibration;
                else
                    viewMode = ViewModes.Measurring;
                CurrentMObject.ObjectType = type;
                CurrentMObject.Points.Clear();
                Program.AppMain.SetMeasuringType(type);
            }
        }

        public void SetMeasuringObjectColor()
        {
            // Only new objects use the colour, because MouseDown copies the configured colour into
            // each object when it is created.
            cdlg.Color = config.MObjectLineColor.GetColor();
            if (DialogResult.OK == cdlg.ShowDialog())
            {
                config.MObjectLineColor = new AColor(cdlg.Color);
            }
            Program.AppMain.DisplayStatusbar("Changed Object Line Color");

        }

        public void SetMeasuringObjectFont()
        {
            fntdlg.Color = config.MObjectTextColor.GetColor();
            if (DialogResult.OK == fntdlg.ShowDialog())
            {
                config.MObjectTextColor = new AColor(fntdlg.Color);
                config.MObjectTextFont = fntdlg.Font.FontFamily.Name;
                // The font size is truncated. Example: 10.5 points becomes 10. The designer limits
                // the dialog to 8 to 72.
                config.MObjectTextSize = (int)fntdlg.Font.Size;

            }
            Program.AppMain.DisplayStatusbar("Changed Object Label Font");
        }

        public void CaptureImage()
        {
        }
        public void CaptureImageEx()
        {
        }
        public void SetCalibration()
        {
            showCalibration();
        }
        public void CancelCalibration()
        {
            // Shows the calibration dialog that showCalibration created again.
            fCalibration.Visible = true;
            Program.AppMain.DisplayStatusbar("Calibration canceled");
        }

        public void UpdateMousePosition(Point p)
        {
            // p is in screen coordinates; it is turned into picture box coordinates and then into
            // image pixels.
            Point p1 = picImage.PointToClient(p);
            Point p2 = new Point((int)((float)p1.X / scaleX), (int)((float)p1.Y / scaleY));
            
            // Scrolls only while the pointer is outside the visible part; the forwarded move keeps
            // position and repaint up to date.
            if (!ViewRectangle.Contains(p2))               
            {
                picImage_MouseMove(this, new MouseEventArgs(MouseButtons.None, 0, p1.X, p1.Y, 0));
                // At most one scroll step every 100 ms.
                if ((DateTime.Now - autoTrackingTime).TotalMilliseconds >= 100)
                {
                    if (HorizontalScroll.Visible)
                    {
                        // A quarter of the hidden width, rounded down to a multiple of 10, and at
                        // least 100. Example: picture 3000, view 1000 at scale 1 gives 500.
                        int offsetX = (picImage.Width - (int)(ViewRectangle.Width * scaleX)) / 4 / 10 * 10;
                        offsetX = offsetX < MIN_HORIZONTAL ? MIN_HORIZONTAL : offsetX;
                        if (p2.X < ViewRectangle.Left && HorizontalScroll.Value > 0)
                        {
                            // Stops at 0. Example: value 150 and step 200 give 0.
                            HorizontalScroll.Value = offsetX > HorizontalScroll.Value ? 0 : HorizontalScroll.Value - offsetX;
                        }
                        if (p2.X > ViewRectangle.Right)
                        {
                            if (picImage.Width > HorizontalScroll.Value + (int)(ViewRectangle.Width * scaleX))
                            {
                                // Maximum - LargeChange + 1 is the highest value a scroll bar
                                // reaches by user scrolling, so the step stops there.
                                HorizontalScroll.Value = Math.Min(HorizontalScroll.Value + offsetX, HorizontalScroll.Maximum - HorizontalScroll.LargeChange + 1);
                            }
                        }
                    }
                    if (VerticalScroll.Visible)
                    {
                        // Same step rule for the vertical bar.
                        int offsetY = (picImage.Height - (int)(ViewRectangle.Height * scaleY)) / 4 / 10 * 10;
                        offsetY = offsetY < MIN_VERTICAL ? MIN_VERTICAL : offsetY;
                        if (p2.Y < ViewRectangle.Top && VerticalScroll.Value > 0)
                        {
                            VerticalScroll.Value = offsetY > VerticalScroll.Value ? 0 : VerticalScroll.Value - offsetY;
                        }
                        if (p2.Y > ViewRectangle.Bottom)
                        {
                            if (picImage.Height > VerticalScroll.Value + (int)(ViewRectangle.Height * scaleY))
                            {
                                VerticalScroll.Value = Math.Min(VerticalScroll.Value + offsetY, VerticalScroll.Maximum - VerticalScroll.LargeChange + 1);
                            }
                        }
                    }
                    // Restarts the 100 ms wait after each step.
                    autoTrackingTime = DateTime.Now;
                }
            }
        }
        /// <summary>
        /// Start get pixel mode
        /// </summary>
        public void GetPixel()
        {
            getPixelModeStart();
        }

        public Image GetThumbnail()
        {
            // The default thumbnail fits into 140 x 140.
            return GetThumbnail(new Size(140, 140));
        }

        public Image GetThumbnail(Size sz)
        {
            if (bmpOrg != null)
            {
                int thumbWidth = 0;
                int thumbHeight = 0;
                // The longer side fills the box. Example: 1600 x 900 into 140 gives 140 x 78,
                // since 900 * 140 / 1600 = 78.75 is truncated.
                if (bmpOrg.Width > bmpOrg.Height)
                {   // |||||||||   height corrected 
                    thumbWidth = sz.Width;
                    thumbHeight = bmpOrg.Height * sz.Width / bmpOrg.Width;
                }
                else
                {   // ---------   width corrected (height fixed)
                    thumbHeight = sz.Height;
                    thumbWidth = bmpOrg.Width * sz.Height / bmpOrg.Height;
                }
                Bitmap bitmap = new Bitmap(thumbWidth, thumbHeight, PixelFormat.Format32bppArgb);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // Black background, then the whole image scaled into the thumbnail.
                    g.Clear(Color.Black);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.DrawImage(bmpOrg, new Rectangle(0, 0, thumbWidth, thumbHeight),
                        new Rectangle(0, 0, bmpOrg.Width, bmpOrg.Height), GraphicsUnit.Pixel);
                }
                return bitmap;
            }
            return null;
        }

        public Image GetArea(Point pt, Size sz)
        {
            if (bmpOrg != null)
            {
                // A block of sz image pixels starting at pt, at its original size; parts outside
                // the image stay transparent.
                Bitmap bitmap = new Bitmap(sz.Width, sz.Height, PixelFormat.Format32bppArgb);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.DrawImage(bmpOrg, new Rectangle(0, 0, sz.Width, sz.Height),
                        new Rectangle(pt.X, pt.Y, sz.Width, sz.Height), GraphicsUnit.Pixel);
                }
                return bitmap;
            }
            return null;
        }

        public Image GetImage()
        {
            // The plain image object itself is returned, so changes made by the caller reach the
            // viewer.
            return bmpOrg;
        }

        public void SetImage(Image image)
        {
            // The image must be a Bitmap, since it is cast directly.
            bmpOrg = (Bitmap)image;
            // Mono: libgdiplus draws a 24 bpp image (the enhancement panel's result) unscaled
            // on screen as nothing, so the canvas is a 32 bpp copy.
            picImage.Image = new Bitmap(bmpOrg);
            // The document is marked changed and the enhancement panel gets a 286 x 286 preview.
            picImage.Invalidate();
            isDirty = true;
            Program.AppMain.viewImageEffect.SetImage(GetThumbnail(new Size(286, 286)));
        }

        public void ClearObjects()
        {
            // The objects are removed and numbering restarts at 1; the measure sheet is not
            // cleared here.
            if (Objects != null)
                Objects.Clear();
            if (MeasuringObjectsSequence != null)
                MeasuringObjectsSequence.SetSequence(1);
        }
        #endregion
        #region CameraController Functions
        private void frmImageViewer_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling changes ViewRectangle, so the overlays are drawn again.
            picImage.Invalidate();
        }
        /// <summary>
        /// Start mode of getPixel
        /// </summary>
        private void getPixelModeStart()
        {
            // Pick mode: clicks read colours instead of adding points; the cursor and the main
            // window's mode icon show it.
            viewMode = ViewModes.GetPixel;
            picImage.Cursor = Program.cursorColorPicker;
            Program.AppMain.SetViewMode(Resources.spoid_16);
        }

        private void getPixelModeEnd(GetPixelEventArgs evt)
        {
            // The handlers run once and are then removed; cursor, view mode and tool go back to
            // their defaults.
            Program.AppMain.ResetPixelInfo();
            if (GetPixelCompleted != null)
                GetPixelCompleted(evt);
            picImage.Cursor = Cursors.Default;
            GetPixelCompleted = null;
            viewMode = ViewModes.None;
            SetMeasuringObjectType(MeasuringObjectTypes.None);

            Program.AppMain.SetViewMode(Resources.showonly);
        }

        private void getPixelModeCancel()
        {
            // A cancel reports point (-1,-1) and Color.Empty to the handlers.
            getPixelModeEnd(new GetPixelEventArgs(new Point(-1, -1), Color.Empty));
        }

        private void frmImageViewer_Shown(object sender, EventArgs e)
        {
            // The picture box goes back to the image's pixel size at the origin, whatever zoom is
            // selected.
            picImage.Width = bmpOrg.Width;
            picImage.Height = bmpOrg.Height;
            picImage.Location = new Point(0, 0);
        }


        private void frmImageViewer_DragDrop(object sender, DragEventArgs e)
        {
            // Only these four extensions are opened, without regard to case; other dropped files
            // are skipped.
            String[] extAll =  { ".jpg", ".tif", ".bmp", ".png" };
            String[] files = (String[])e.Data.GetData(DataFormats.FileDrop);
            Program.AppMain.Cursor = Cursors.WaitCursor;
            foreach (String fileOne in files)
            {
                if (fileOne.EndsWith(extAll[0], StringComparison.CurrentCultureIgnoreCase) ||
                    fileOne.EndsWith(extAll[1], StringComparison.CurrentCultureIgnoreCase) ||
                    fileOne.EndsWith(extAll[2], StringComparison.CurrentCultureIgnoreCase) ||
                    fileOne.EndsWith(extAll[3], StringComparison.CurrentCultureIgnoreCase))
                {
                    // Each file opens as a new document through the main window.
                    Program.AppMain.OpenDocument(fileOne);
                }
            }
            Program.AppMain.Cursor = Cursors.Default;
        }

        private void frmImageViewer_DragEnter(object sender, DragEventArgs e)
        {
            // Dropping is allowed only for file lists, shown as a copy.
            if ((e.Data.GetDataPresent(DataFormats.FileDrop)))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }
        #endregion
        /// <summary>
        /// Delayed screen update
        /// </summary>
        private void asyncInvalidate()
        {
            // Invalidates now and once more on the next timer tick, so what the Paint handler drew
            // into the canvas is shown.
            picImage.Invalidate();
            timerRedraw.Enabled = true;
        }
        /// <summary>
        /// Timer for delayed screen update
        /// </summary>
        private void timerRedraw_Tick(object sender, EventArgs e)
        {
            // A single tick: the timer stops itself before the second repaint.
            timerRedraw.Enabled = false;
            picImage.Invalidate();
        }
    }
}
