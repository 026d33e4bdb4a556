/*
 * Provides a dockable effects panel that previews and applies image adjustments to the active
 * document. When the main window's active document changes, AppMain_ActiveDocumentChanged chooses
 * the viewer pane or the live-camera pane, takes that document's Filters as the shared settings,
 * loads them into the effect controls and calls previewImage. On the viewer pane, each control
 * handler writes its value into filterProperties and calls previewImage. previewImage builds an
 * AForge filter chain from the settings, runs it on a 24bpp copy of the full document image and
 * sends the result to the main window's information view; the document itself is not changed.
 * tsApply_Click runs the same chain, writes the result into the document and then resets the
 * settings. Pixel picking takes two steps: a button stores a mode in getPixelMode and subscribes
 * to the document's GetPixelCompleted, and the callback uses up that mode.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using com.calnodex.AdvRtMonitor.common;
using WeifenLuo.WinFormsUI.Docking;
using com.calnodex.AdvRtMonitor.model;
using com.calnodex.AdvRtMonitor.ui;
using com.calnodex.AdvRtMonitor.views.dialogs;

#endregion

namespace com.calnodex.AdvRtMonitor.views.toolbars
{
    /// <summary>
    /// Dock content holding two panes that fill the client area: paneViewer for image viewer
    /// documents and paneLive for live camera documents; the document-change handler shows at most
    /// one of them.
    /// </summary>
    public class frmImageEffect : DockContent
    {

        #region Constants
        public const Int32 IMAGE_WIDTH = 140;
        public const Int32 IMAGE_HEIGHT = 140;
        /// <summary>
        /// Pick modes for the next GetPixelCompleted callback; NONE means no pick is pending, and
        /// the callback then ignores the pixel.
        /// </summary>
        private const Int32 GET_PIXELMODE_NONE = 0;
        private const Int32 GET_PIXELMODE_BLACK = 1;
        private const Int32 GET_PIXELMODE_WHITE = 2;
        private const Int32 GET_PIXELMODE_HIPASS = 3;
        private const Int32 GET_PIXELMODE_LOWPASS = 4;
        #endregion

        #region Declarations
        private Configurations config;
        /// <summary>
        /// Settings taken from the active document's Filters; null when no document is active, and
        /// the control handlers check for that before writing.
        /// </summary>
        private ImageFilterProperties filterProperties;
        /// <summary>
        /// Rebuilt at the start of each preview or apply pass; it first holds the per-pixel filters
        /// and then, after Clear, only the levels filter.
        /// </summary>
        private AForge.Imaging.Filters.FiltersSequence filters;
        /// <summary>
        /// Thumbnail of the active viewer document, set by SetImage; previewImage draws nothing
        /// while it is null, and its statistics decide which level channels get the full input
        /// range.
        /// </summary>
        private Image imageThumb;
        /// <summary>
        /// Actual thumbnail size, passed with every image sent to the information view.
        /// </summary>
        private Size szImageThumb = new Size(0, 0);
        /// <summary>
        /// True while auto level is on. Only toggleAutolevel changes it, and while it is true
        /// previewImage and tsApply_Click derive the level input ranges from image statistics
        /// instead of using the stored LevelInputs.
        /// </summary>
        private Boolean useAutoLevel = false;
        /// <summary>
        /// Pending pick mode; the pick buttons set it, and it goes back to NONE once a valid pixel
        /// arrives.
        /// </summary>
        private Int32 getPixelMode = GET_PIXELMODE_NONE;
        #endregion

        #region Events
        /// <summary>
        /// Raised with the new DockState whenever this panel's dock state changes.
        /// </summary>
        public event viewStateChanged ViewStateChanged;
        #endregion

        #region Constructor
        /// <summary>
        /// Loads the configuration singleton, builds the controls and starts the level channel
        /// selector at rgb. The pick callback reads the Tag string to choose channels, and the
        /// button image comes from ilLevel under the same key. Both panes fill the client area, and
        /// the live pane starts hidden until a live camera document becomes active.
        /// </summary>
        public frmImageEffect() {
            config = Configurations.GetInstance();

            InitializeComponent();
            ieLevel.SmallButton3Image = ilLevel.Images["rgb"];
            ieLevel.Tag = "rgb";
            paneLive.Dock = DockStyle.Fill;
            paneViewer.Dock = DockStyle.Fill;

            paneLive.Visible = false;


        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Forwards dock state changes to ViewStateChanged subscribers; the null check skips
        /// raising the event when there are none.
        /// </summary>
        private void frmImageEffect_DockStateChanged(object sender, EventArgs e) {
            if (ViewStateChanged != null) {
                ViewStateChanged(DockState);
            }
        }
        /// <summary>
        /// Switches the panel to the new active document. With null, both panes hide and
        /// filterProperties becomes null, which makes the control handlers do nothing. A viewer
        /// document gets a 286 by 286 thumbnail, and its actual size is recorded before SetImage
        /// passes it on. A live camera only shows its pane. The document's Filters then become the
        /// shared settings, the controls are loaded from them and a preview is requested;
        /// previewImage returns at once for a live camera.
        /// </summary>
        public void AppMain_ActiveDocumentChanged(DockContent doc) {
            if (doc == null) {
                paneViewer.Visible = false;
                paneLive.Visible = false;
                filterProperties = null;
                return;
            }
            if (doc is frmImageViewer) {
                paneViewer.Visible = true;
                paneLive.Visible = false;

                Image img = ((frmImageViewer)doc).GetThumbnail(new Size(286, 286));
                szImageThumb.Width = img.Width;
                szImageThumb.Height = img.Height;
                SetImage(img);
            }
            else if (doc is frmLiveCamera) {
                paneLive.Visible = true;
                paneViewer.Visible = false;
            }
            // The cast to IDocument covers both document kinds; the Filters taken here are what
            // every later handler edits.
            filterProperties = ((IDocument)doc).Filters;
            initializeFilters();
            previewImage();
        }

        /// <summary>
        /// Stores the thumbnail and shows a clone of it in the information view, so the view holds
        /// its own copy; a null thumbnail leaves the previous one in place.
        /// </summary>
        public void SetImage(Image thumb) {
            if (thumb != null) {
                imageThumb = thumb;
                Program.AppMain.viewInformation.SetImage((Image)imageThumb.Clone(), szImageThumb);
            }
        }

        /// <summary>
        /// Sets the black input of all three level channels to one value clamped into 0..255, so
        /// -12 becomes 0 and 300 becomes 255, then redraws the preview. Needs a non-null
        /// filterProperties.
        /// </summary>
        public void SetLevelBlackInput(Int32 offset) {
            if (offset < 0)
                offset = 0;
            if (offset > 255)
                offset = 255;
            filterProperties.LevelInputs[0].Min = filterProperties.LevelInputs[1].Min = filterProperties.LevelInputs[2].Min = offset;
            previewImage();
        }
        /// <summary>
        /// White input counterpart of SetLevelBlackInput, writing Max of all three channels with
        /// the same clamping.
        /// </summary>
        public void SetLevelWhiteInput(Int32 offset) {
            if (offset < 0)
                offset = 0;
            if (offset > 255)
                offset = 255;
            filterProperties.LevelInputs[0].Max = filterProperties.LevelInputs[1].Max = filterProperties.LevelInputs[2].Max = offset;
            previewImage();
        }

        /// <summary>
        /// Callback for a pixel pick on the active document. It does nothing while no mode is set,
        /// or when the color is Color.Empty, in which case the mode stays armed. Black and white
        /// picks turn off channel sync and write the picked component into Min or Max of each
        /// channel that ieLevel.Tag selects: all three for rgb, otherwise only the named one. For
        /// example, tag green and pixel (40,90,200) set only the green Min, to 90. Hi pass and low
        /// pass picks store the whole color.
        /// </summary>
        private void frmImageEffect_GetPixelCompleted(GetPixelEventArgs e) {
            if (getPixelMode == GET_PIXELMODE_NONE || e.PixelColor == Color.Empty)
                return;
            switch (getPixelMode) {
                case GET_PIXELMODE_BLACK:
                    filterProperties.LevelSync = false;
                    if (((String)ieLevel.Tag) == "rgb" || ((String)ieLevel.Tag) == "red")
                        filterProperties.LevelInputs[0].Min = e.PixelColor.R;
                    if (((String)ieLevel.Tag) == "rgb" || ((String)ieLevel.Tag) == "green")
                        filterProperties.LevelInputs[1].Min = e.PixelColor.G;
                    if (((String)ieLevel.Tag) == "rgb" || ((String)ieLevel.Tag) == "blue")
                        filterProperties.LevelInputs[2].Min = e.PixelColor.B;
                    Console.WriteLine("[Black] " + e.Position.ToString());
                    // The stored position is read back in auto level mode, where -1 coordinates
                    // mean no pick.
                    filterProperties.LevelBlack = e.Position;
                    break;
                case GET_PIXELMODE_WHITE:
                    filterProperties.LevelSync = false;
                    if (((String)ieLevel.Tag) == "rgb" || ((String)ieLevel.Tag) == "red")
                        filterProperties.LevelInputs[0].Max = e.PixelColor.R;
                    if (((String)ieLevel.Tag) == "rgb" || ((String)ieLevel.Tag) == "green")
                        filterProperties.LevelInputs[1].Max = e.PixelColor.G;
                    if (((String)ieLevel.Tag) == "rgb" || ((String)ieLevel.Tag) == "blue")
                        filterProperties.LevelInputs[2].Max = e.PixelColor.B;
                    Console.WriteLine("[White] " + e.Position.ToString());
                    filterProperties.LevelWhite = e.Position;
                    break;
                case GET_PIXELMODE_HIPASS:
                    filterProperties.HiPassColor = e.PixelColor;
                    break;
                case GET_PIXELMODE_LOWPASS:
                    filterProperties.LowPassColor = e.PixelColor;
                    break;

            }
            // Clearing the mode makes later callbacks do nothing until a pick button arms a new
            // mode.
            getPixelMode = GET_PIXELMODE_NONE;
            previewImage();
        }

        /// <summary>
        /// Puts the unfiltered thumbnail back into the information view; previewImage calls this
        /// first, so the view shows the plain image even when no filtered result follows.
        /// </summary>
        private void resetImage() {
            if (imageThumb != null) {
                Program.AppMain.viewInformation.SetImage((Image)imageThumb.Clone(), szImageThumb);
            }
        }
        /// <summary>
        /// Renders the current settings onto a copy of the active viewer's full image and shows the
        /// result without touching the document. The point filters (invert, grayscale, channel
        /// filtering, gamma, brightness, contrast, saturation) run first as one sequence, and
        /// levels run afterwards on that output, so auto level statistics reflect the earlier
        /// effects. Nothing is drawn while imageThumb is null, and once the live camera check
        /// passes the active document is cast to frmImageViewer.
        /// </summary>
        private void previewImage() {
            if (Program.AppMain.ActiveDocument is frmLiveCamera)
                return;
            resetImage();

            filters = new AForge.Imaging.Filters.FiltersSequence();

            if (imageThumb != null) {

                Bitmap dstImage;
                // The using block disposes the intermediate clone once it has been copied into the
                // 24bpp bitmap that the filter chain works on.
                using (Bitmap source = (Bitmap)((frmImageViewer)Program.AppMain.ActiveDocument).GetImage().Clone())
                    dstImage = AForge.Imaging.Image.Clone(source, System.Drawing.Imaging.PixelFormat.Format24bppRgb);


                if (filterProperties.Negative)
                    filters.Add(new AForge.Imaging.Filters.Invert());
                if (filterProperties.Grayscale) {
                    filters.Add(new com.calnodex.AdvRtMonitor.imaging.filters.GrayscaleFlat());
                }
                if (filterProperties.Colorize)
                    filters.Add(new AForge.Imaging.Filters.ChannelFiltering(
                        new AForge.IntRange(0, filterProperties.ColorizeColor.R),
                        new AForge.IntRange(0, filterProperties.ColorizeColor.G),
                        new AForge.IntRange(0, filterProperties.ColorizeColor.B)));
                if (filterProperties.Gamma)
                    filters.Add(new AForge.Imaging.Filters.GammaCorrection(filterProperties.GammaValue));
                if (filterProperties.Brightness)
                    filters.Add(new AForge.Imaging.Filters.BrightnessCorrection(filterProperties.BrightnessValue));
                if (filterProperties.Contrast)
                    filters.Add(new AForge.Imaging.Filters.ContrastCorrection(filterProperties.ContrastValue));
                if (filterProperties.Saturation)
                    filters.Add(new AForge.Imaging.Filters.SaturationCorrection(filterProperties.SaturationValue));

                // Apply returns a new bitmap, so the using block disposes the input after the
                // call; Clear empties the sequence so it can be reused for the levels filter
                // alone.
                if (filters.Count > 0) {
                    using (Bitmap unfiltered = dstImage)
                        dstImage = filters.Apply(unfiltered);
                    filters.Clear();
                }

                // Levels run only when enabled and when both the input and output range arrays
                // exist.
                if (filterProperties.Level && filterProperties.LevelInputs != null && filterProperties.LevelOutputs != null) {
                    AForge.Imaging.Filters.LevelsLinear levels = new AForge.Imaging.Filters.LevelsLinear();

                    // Auto level works on a local array that starts at full 0..255 ranges, so the
                    // preview never changes the stored LevelInputs; tsApply_Click is the path that
                    // writes them.
                    if (useAutoLevel) {
                        AForge.IntRange[] inputRanges = new AForge.IntRange[] { new AForge.IntRange(0, 255), new AForge.IntRange(0, 255), new AForge.IntRange(0, 255) };
                        AForge.Imaging.ImageStatistics iStat = new AForge.Imaging.ImageStatistics(dstImage);
                        setAutoLevel(iStat, inputRanges);



                        // Picked black and white points, when set (coordinates other than -1),
                        // override the statistics: the picked pixel's components replace Min or
                        // Max for all three channels.
                        if (Program.AppMain.ActiveDocument != null) {
                            if (filterProperties.LevelBlack.X != -1 && filterProperties.LevelBlack.Y != -1) {
                                System.Drawing.Color cPosition = dstImage.GetPixel(filterProperties.LevelBlack.X, filterProperties.LevelBlack.Y);
                                inputRanges[0].Min = cPosition.R;
                                inputRanges[1].Min = cPosition.G;
                                inputRanges[2].Min = cPosition.B;
                            }
                            if (filterProperties.LevelWhite.X != -1 && filterProperties.LevelWhite.Y != -1) {
                                System.Drawing.Color cPosition = ((Bitmap)Program.AppMain.ActiveDocument.GetImage()).GetPixel(filterProperties.LevelWhite.X, filterProperties.LevelWhite.Y);
                                inputRanges[0].Max = cPosition.R;
                                inputRanges[1].Max = cPosition.G;
                                inputRanges[2].Max = cPosition.B;
                            }
                        }

                        levels.InRed = inputRanges[0];
                        levels.InGreen = inputRanges[1];
                        levels.InBlue = inputRanges[2];

                    }
                    else {
                        levels.InRed = filterProperties.LevelInputs[0];
                        levels.InGreen = filterProperties.LevelInputs[1];
                        levels.InBlue = filterProperties.LevelInputs[2];
                    }
                    levels.OutRed = filterProperties.LevelOutputs[0];
                    levels.OutGreen = filterProperties.LevelOutputs[1];
                    levels.OutBlue = filterProperties.LevelOutputs[2];

                    // With colorize on, a channel whose colorize component is 0 gets the full
                    // 0..255 input range; for example, color (255,0,128) resets only green and
                    // leaves red and blue on their level settings.
                    if (filterProperties.Colorize) {
                        if (filterProperties.ColorizeColor.R == 0)
                            levels.InRed = new AForge.IntRange(0, 255);
                        if (filterProperties.ColorizeColor.G == 0)
                            levels.InGreen = new AForge.IntRange(0, 255);
                        if (filterProperties.ColorizeColor.B == 0)
                            levels.InBlue = new AForge.IntRange(0, 255);
                    }
                    // A thumbnail channel whose statistics report Min 255 or Max 0 also gets the
                    // full input range, overriding both the settings and the colorize rule above.
                    com.calnodex.AdvRtMonitor.imaging.ImageStatisticsEx iStatOriginal = new com.calnodex.AdvRtMonitor.imaging.ImageStatisticsEx((Bitmap)imageThumb);
                    if (iStatOriginal.Red.Min == 255 || iStatOriginal.Red.Max == 0)
                        levels.InRed = new AForge.IntRange(0, 255);
                    if (iStatOriginal.Green.Min == 255 || iStatOriginal.Green.Max == 0)
                        levels.InGreen = new AForge.IntRange(0, 255);
                    if (iStatOriginal.Blue.Min == 255 || iStatOriginal.Blue.Max == 0)
                        levels.InBlue = new AForge.IntRange(0, 255);

                    // The sequence was cleared earlier, so it now holds only the levels filter;
                    // the using block disposes the bitmap from before the levels step.
                    filters.Add(levels);
                    using (Bitmap unleveled = dstImage)
                        dstImage = filters.Apply(unleveled);
                }
                // The view receives a clone, so the working bitmap can be disposed right after.
                Program.AppMain.viewInformation.SetImage((Image)dstImage.Clone(), szImageThumb);
                dstImage.Dispose();
            }

        }

        /// <summary>
        /// Copies the shared settings into the viewer-pane controls and into the live pane's
        /// colorize control; returns at once when no settings are loaded.
        /// </summary>
        private void initializeFilters() {
            if (filterProperties == null)
                return;

            ieNegative.Checked = filterProperties.Negative;
            ieGrayscale.Checked = filterProperties.Grayscale;
            ieColorize.Checked = filterProperties.Colorize;
            ieColorize.BackColor = filterProperties.ColorizeColor;
            ieGamma.Checked = filterProperties.Gamma;
            ieGamma.Slider2Value = (Decimal)filterProperties.GammaValue;
            ieBrightness.Checked = filterProperties.Brightness;
            ieBrightness.Slider1Value = filterProperties.BrightnessValue;
            ieContrast.Checked = filterProperties.Contrast;
            ieContrast.Slider1Value = filterProperties.ContrastValue;
            ieSaturation.Checked = filterProperties.Saturation;
            ieSaturation.Slider2Value = (Decimal)filterProperties.SaturationValue;
            ieLevel.Checked = filterProperties.Level;

            ielColorize.Checked = filterProperties.Colorize;
            ielColorize.BackColor = filterProperties.ColorizeColor;

        }
        /// <summary>
        /// Clears the settings through Reset. If auto level is on, it then toggles it off with
        /// resetValue true, which restores the button color, returns the level inputs to 0..255 and
        /// redraws the preview. Finally it reloads the controls. Needs a non-null filterProperties.
        /// </summary>
        private void resetFilters() {
            filterProperties.Reset();
            if (useAutoLevel)
                toggleAutolevel(true);

            initializeFilters();
        }

        /// <summary>
        /// Derives common level input ranges from the channel histograms. A channel takes part only
        /// when fewer than 99% of its pixels are 0, and GetRange with
        /// Configurations.AUTOLEVEL_THRESHOLD gives its range. The smallest Min and largest Max
        /// among the taking-part channels become the range of every taking-part channel, and the
        /// other channels keep what inputValues held. Example: red 12..230, green 20..245, blue
        /// almost all 0: blue keeps the start values 255 and 0, min is 12, max is 245, and red and
        /// green both get 12..245.
        /// </summary>
        private void setAutoLevel(AForge.Imaging.ImageStatistics iStat, AForge.IntRange[] inputValues) {
            Boolean rFlag = (((double)iStat.Red.Values[0] / (double)iStat.PixelsCount) < 0.99);
            Boolean gFlag = (((double)iStat.Green.Values[0] / (double)iStat.PixelsCount) < 0.99);
            Boolean bFlag = (((double)iStat.Blue.Values[0] / (double)iStat.PixelsCount) < 0.99);

            Int32 rMin = 255, gMin = 255, bMin = 255;
            Int32 rMax = 0, gMax = 0, bMax = 0;
            Int32 min = 0, max = 0;
            if (rFlag) {
                AForge.IntRange rRange = iStat.Red.GetRange(Configurations.AUTOLEVEL_THRESHOLD);
                rMin = rRange.Min;
                rMax = rRange.Max;
            }

            if (gFlag) {
                AForge.IntRange gRange = iStat.Green.GetRange(Configurations.AUTOLEVEL_THRESHOLD);
                gMin = gRange.Min;
                gMax = gRange.Max;
            }

            if (bFlag) {
                AForge.IntRange bRange = iStat.Blue.GetRange(Configurations.AUTOLEVEL_THRESHOLD);
                bMin = bRange.Min;
                bMax = bRange.Max;
            }
            // The nested conditionals pick the smallest of the three minima and the largest of the
            // three maxima; the 255 and 0 start values keep skipped channels from winning.
            min = rMin < gMin ? rMin < bMin ? rMin : bMin : gMin < bMin ? gMin : bMin;
            max = rMax > gMax ? rMax > bMax ? rMax : bMax : gMax > bMax ? gMax : bMax;

            if (rFlag) {
                inputValues[0].Min = min;
                inputValues[0].Max = max;
            }
            if (gFlag) {
                inputValues[1].Min = min;
                inputValues[1].Max = max;
            }
            if (bFlag) {
                inputValues[2].Min = min;
                inputValues[2].Max = max;
            }
        }

        /// <summary>
        /// Applies the current settings to the active viewer's full image and stores the result in
        /// the document. It follows previewImage, except that in auto level mode the computed
        /// ranges and any picked black and white points are written into the stored LevelInputs
        /// before use. The document and the information view then get the filtered image.
        /// resetFilters clears the settings, so the next preview, which reads the changed document
        /// image, does not apply the same effects again.
        /// </summary>
        private void tsApply_Click(object sender, EventArgs e) {
            if (!(Program.AppMain.ActiveDocument is frmImageViewer))
                return;

            filters = new AForge.Imaging.Filters.FiltersSequence();

            if (imageThumb != null) {

                frmImageViewer activeDoc = (frmImageViewer)Program.AppMain.ActiveDocument;

                Bitmap dstImage = AForge.Imaging.Image.Clone(
                    (Bitmap)activeDoc.GetImage().Clone(),
                    System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                if (filterProperties.Negative)
                    filters.Add(new AForge.Imaging.Filters.Invert());
                if (filterProperties.Grayscale) {
                        filters.Add(new com.calnodex.AdvRtMonitor.imaging.filters.GrayscaleFlat());
                }
                if (filterProperties.Colorize)
                    filters.Add(new AForge.Imaging.Filters.ChannelFiltering(
                        new AForge.IntRange(0, filterProperties.ColorizeColor.R),
                        new AForge.IntRange(0, filterProperties.ColorizeColor.G),
                        new AForge.IntRange(0, filterProperties.ColorizeColor.B)));
                if (filterProperties.Gamma)
                    filters.Add(new AForge.Imaging.Filters.GammaCorrection(filterProperties.GammaValue));
                if (filterProperties.Brightness)
                    filters.Add(new AForge.Imaging.Filters.BrightnessCorrection(filterProperties.BrightnessValue));
                if (filterProperties.Contrast)
                    filters.Add(new AForge.Imaging.Filters.ContrastCorrection(filterProperties.ContrastValue));
                if (filterProperties.Saturation)
                    filters.Add(new AForge.Imaging.Filters.SaturationCorrection(filterProperties.SaturationValue));

                if (filters.Count > 0) {
                    dstImage = filters.Apply(dstImage);
                    filters.Clear();
                }

                if (filterProperties.Level && filterProperties.LevelInputs != null && filterProperties.LevelOutputs != null) {
                    AForge.Imaging.Filters.LevelsLinear levels = new AForge.Imaging.Filters.LevelsLinear();

                    if (useAutoLevel) {
                        // Auto level gives all channels one shared range here and stores it, so
                        // the channels are marked as synced.
                        filterProperties.LevelSync = true;

                        AForge.Imaging.ImageStatistics iStat = new AForge.Imaging.ImageStatistics(dstImage);
                        setAutoLevel(iStat, filterProperties.LevelInputs);

                        if (Program.AppMain.ActiveDocument != null) {
                            if (filterProperties.LevelBlack.X != -1 && filterProperties.LevelBlack.Y != -1) {
                                System.Drawing.Color cPosition = dstImage.GetPixel(filterProperties.LevelBlack.X, filterProperties.LevelBlack.Y);
                                filterProperties.LevelInputs[0].Min = cPosition.R;
                                filterProperties.LevelInputs[1].Min = cPosition.G;
                                filterProperties.LevelInputs[2].Min = cPosition.B;
                            }
                            if (filterProperties.LevelWhite.X != -1 && filterProperties.LevelWhite.Y != -1) {
                                System.Drawing.Color cPosition =
                                    ((Bitmap)Program.AppMain.ActiveDocument.GetImage()).
                                    GetPixel(filterProperties.LevelWhite.X, filterProperties.LevelWhite.Y);
                                filterProperties.LevelInputs[0].Max = cPosition.R;
                                filterProperties.LevelInputs[1].Max = cPosition.G;
                                filterProperties.LevelInputs[2].Max = cPosition.B;
                            }
                        }
                    }
                    levels.InRed = filterProperties.LevelInputs[0];
                    levels.InGreen = filterProperties.LevelInputs[1];
                    levels.InBlue = filterProperties.LevelInputs[2];

                    levels.OutRed = filterProperties.LevelOutputs[0];
                    levels.OutGreen = filterProperties.LevelOutputs[1];
                    levels.OutBlue = filterProperties.LevelOutputs[2];

                    if (filterProperties.Colorize) {
                        if (filterProperties.ColorizeColor.R == 0)
                            levels.InRed = new AForge.IntRange(0, 255);
                        if (filterProperties.ColorizeColor.G == 0)
                            levels.InGreen = new AForge.IntRange(0, 255);
                        if (filterProperties.ColorizeColor.B == 0)
                            levels.InBlue = new AForge.IntRange(0, 255);
                    }

                    com.calnodex.AdvRtMonitor.imaging.ImageStatisticsEx iStatOriginal = new com.calnodex.AdvRtMonitor.imaging.ImageStatisticsEx((Bitmap)imageThumb);
                    if (iStatOriginal.Red.Min == 255 || iStatOriginal.Red.Max == 0)
                        levels.InRed = new AForge.IntRange(0, 255);
                    if (iStatOriginal.Green.Min == 255 || iStatOriginal.Green.Max == 0)
                        levels.InGreen = new AForge.IntRange(0, 255);
                    if (iStatOriginal.Blue.Min == 255 || iStatOriginal.Blue.Max == 0)
                        levels.InBlue = new AForge.IntRange(0, 255);

                    filters.Add(levels);
                    dstImage = filters.Apply(dstImage);
                }
                activeDoc.SetImage(dstImage);
                Program.AppMain.viewInformation.UpdateImage(dstImage);

                resetFilters();
            }
        }
        /// <summary>
        /// Calls reopenDocument on the viewer document and refreshes the thumbnail and its size. A
        /// copy of the document's Filters is made before the reopen and assigned back afterwards,
        /// so the document and this panel hold the same effect settings as before; the preview is
        /// then redrawn. Other document kinds are ignored.
        /// </summary>
        private void tsReload_Click(object sender, EventArgs e) {
            IDocument doc = Program.AppMain.ActiveDocument;
            if (doc is frmImageViewer) {
                ImageFilterProperties filterTemp = new ImageFilterProperties(doc.Filters);

                frmImageViewer imageViewer = (frmImageViewer)doc;
                imageViewer.reopenDocument();
                Image img = imageViewer.GetThumbnail(new Size(286, 286));
                szImageThumb.Width = img.Width;
                szImageThumb.Height = img.Height;
                SetImage(img);
                doc.Filters = filterTemp;
                filterProperties = doc.Filters;
                previewImage();
            }
        }
        #region Image Effect Item's Method
        /// <summary>
        /// Each viewer-pane handler below writes one control value into the shared settings and
        /// redraws the preview; nothing happens while no document is active.
        /// </summary>
        private void ieNegative_CheckStateChanged(object sender, EventArgs e) {
            if (filterProperties != null) {
                filterProperties.Negative = ieNegative.Checked;
                previewImage();
            }
        }
        private void ieGrayscale_CheckStateChanged(object sender, EventArgs e) {
            if (filterProperties != null) {
                filterProperties.Grayscale = ieGrayscale.Checked;
                previewImage();
            }
        }
        private void ieColorize_CheckStateChanged(object sender, EventArgs e) {
            if (filterProperties != null) {
                filterProperties.Colorize = ieColorize.Checked;
                previewImage();
            }
        }
        /// <summary>
        /// Opens the colorize dialog at the mouse, seeded with the current color. On OK the chosen
        /// color goes into both the settings and the control's back color, and the preview is
        /// redrawn. For a document that is not a viewer, a status bar message is shown instead.
        /// </summary>
        private void ieColorize_Button1Clicked(object sender, EventArgs e) {
            IDocument doc = Program.AppMain.ActiveDocument;
            if (doc != null && doc is frmImageViewer) {
                frmColorizeDialog dlgCol = new frmColorizeDialog(filterProperties.ColorizeColor);
                Program.AppMain.SetDialogPosition(Control.MousePosition, dlgCol);
                if (DialogResult.OK == dlgCol.ShowDialog()) {
                    filterProperties.ColorizeColor = ieColorize.BackColor = dlgCol.SelectedColor;
                    previewImage();
                }
            }
            else
                Program.AppMain.DisplayStatusbar("Active Document is not an ImageViewer");

        }

        private void ieGamma_CheckStateChanged(object sender, EventArgs e) {
            if (filterProperties != null) {
                filterProperties.Gamma = ieGamma.Checked;
                previewImage();
            }
        }
        /// <summary>
        /// Slider2 values are decimals and are converted to the floating types the settings use.
        /// </summary>
        private void ieGamma_Slider2ValueChanged(object sender, EventArgs e) {
            if (filterProperties != null) {
                filterProperties.GammaValue = (Double)ieGamma.Slider2Value;
                previewImage();
            }
        }
        private void ieBrightness_CheckStateChanged(object sender, EventArgs e) {
            if (filterProperties != null) {
                filterProperties.Brightness = ieBrightness.Checked;
                previewImage();
            }
        }
        private void ieBrightness_Slider1ValueChanged(object sender, EventArgs e) {
            if (filterProperties != null) {
                filterProperties.BrightnessValue = ieBrightness.Slider1Value;
                previewImage();
            }
        }
        private void ieContrast_CheckStateChanged(object sender, EventArgs e) {
            if (filterProperties != null) {
                filterProperties.Contrast = ieContrast.Checked;
                previewImage();
            }
        }
        private void ieContrast_Slider1ValueChanged(object sender, EventArgs e) {
            if (filterProperties != null) {
                filterProperties.ContrastValue = ieContrast.Slider1Value;
                previewImage();
            }
        }

        private void ieSaturation_CheckStateChanged(object sender, EventArgs e) {
            if (filterProperties != null) {
                filterProperties.Saturation = ieSaturation.Checked;
                previewImage();
            }
        }
        private void ieSaturation_Slider2ValueChanged(object sender, EventArgs e) {
            if (filterProperties != null) {
                filterProperties.SaturationValue = (float)ieSaturation.Slider2Value;
                previewImage();
            }
        }

        private void ieLevel_CheckStateChanged(object sender, EventArgs e) {
            if (filterProperties != null) {
                filterProperties.Level = ieLevel.Checked;
                previewImage();
            }
        }
        /// <summary>
        /// Opens the level dialog with statistics of the full document image and the current sync
        /// flag and ranges. On OK those three values go back into the settings, level is switched
        /// on and the preview is redrawn.
        /// </summary>
        private void ieLevel_Button1Clicked(object sender, EventArgs e) {
            IDocument doc = Program.AppMain.ActiveDocument;
            if (doc != null && doc is frmImageViewer) {
                Bitmap img = (Bitmap)((frmImageViewer)doc).GetImage();
                if (img != null) {
                    frmLevelDialog dlgLevel = new frmLevelDialog(new AForge.Imaging.ImageStatistics(img));

                    dlgLevel.ChannelSync = filterProperties.LevelSync;
                    dlgLevel.InputRanges = filterProperties.LevelInputs;
                    dlgLevel.OutputRanges = filterProperties.LevelOutputs;
                    Program.AppMain.SetDialogPosition(Control.MousePosition, dlgLevel);
                    if (DialogResult.OK == dlgLevel.ShowDialog()) {
                        filterProperties.LevelSync = dlgLevel.ChannelSync;
                        filterProperties.LevelInputs = dlgLevel.InputRanges;
                        filterProperties.LevelOutputs = dlgLevel.OutputRanges;
                        ieLevel.Checked = true;
                        previewImage();
                    }
                }
            }
            else
                Program.AppMain.DisplayStatusbar("Active Document is not an ImageViewer");
        }
        /// <summary>
        /// Arms a black point pick: level is switched on, the mode is set before subscribing, and
        /// GetPixel is started on the active document, whose GetPixelCompleted later delivers the
        /// pixel. An active document must exist.
        /// </summary>
        private void ieLevel_SmallButton1Clicked(object sender, EventArgs e) {
            ieLevel.Checked = true;
            getPixelMode = GET_PIXELMODE_BLACK;

            Program.AppMain.ActiveDocument.GetPixelCompleted += new getPixelEventHandler(frmImageEffect_GetPixelCompleted);
            Program.AppMain.ActiveDocument.GetPixel();
        }
        /// <summary>
        /// White point counterpart of the black pick.
        /// </summary>
        private void ieLevel_SmallButton2Clicked(object sender, EventArgs e) {
            ieLevel.Checked = true;
            getPixelMode = GET_PIXELMODE_WHITE;

            Program.AppMain.ActiveDocument.GetPixelCompleted += new getPixelEventHandler(frmImageEffect_GetPixelCompleted);
            Program.AppMain.ActiveDocument.GetPixel();
        }
        /// <summary>
        /// Cycles the channel selector rgb, red, green, blue and back to rgb, keeping the button
        /// image in step with the Tag; any other Tag falls back to rgb.
        /// </summary>
        private void ieLevel_SmallButton3Clicked(object sender, EventArgs e) {
            if (((String)ieLevel.Tag) == "rgb") {
                ieLevel.SmallButton3Image = ilLevel.Images["red"];
                ieLevel.Tag = "red";
            }
            else if (((String)ieLevel.Tag) == "red") {
                ieLevel.SmallButton3Image = ilLevel.Images["green"];
                ieLevel.Tag = "green";
            }
            else if (((String)ieLevel.Tag) == "green") {
                ieLevel.SmallButton3Image = ilLevel.Images["blue"];
                ieLevel.Tag = "blue";
            }
            else {
                ieLevel.SmallButton3Image = ilLevel.Images["rgb"];
                ieLevel.Tag = "rgb";
            }
        }
        /// <summary>
        /// Auto level button; toggles the mode with resetValue true, so turning it off also clears
        /// the level inputs.
        /// </summary>
        private void ieLevel_SmallButton4Clicked(object sender, EventArgs e) {
            toggleAutolevel(true);
        }
        /// <summary>
        /// Flips auto level only while a viewer document is active. Turning it on highlights the
        /// button, drops picked points, computes ranges from the full document image straight into
        /// the stored LevelInputs, sets sync and checks level. Turning it off restores the button
        /// color and, when resetValue is true, puts every input back to 0..255 and drops picked
        /// points. In both cases the preview is redrawn.
        /// </summary>
        private void toggleAutolevel(Boolean resetValue) {
            IDocument doc = Program.AppMain.ActiveDocument;
            if (doc != null && doc is frmImageViewer) {
                useAutoLevel = !useAutoLevel;
                if (useAutoLevel) {
                    ieLevel.SmallButton4BackColor = Color.Coral;
                    filterProperties.LevelBlack = new Point(-1, -1);
                    filterProperties.LevelWhite = new Point(-1, -1);
                    Bitmap img = (Bitmap)((frmImageViewer)doc).GetImage();
                    if (img != null) {
                        AForge.Imaging.ImageStatistics iStat = new AForge.Imaging.ImageStatistics(img);
                        setAutoLevel(iStat, filterProperties.LevelInputs);
                        filterProperties.LevelSync = true;
                        ieLevel.Checked = true;
                    }
                }
                else {
                    ieLevel.SmallButton4BackColor = SystemColors.Control;
                    if (resetValue) {
                        filterProperties.LevelInputs[0].Min = filterProperties.LevelInputs[1].Min = filterProperties.LevelInputs[2].Min = 0;
                        filterProperties.LevelInputs[0].Max = filterProperties.LevelInputs[1].Max = filterProperties.LevelInputs[2].Max = 255;
                        filterProperties.LevelBlack = new Point(-1, -1);
                        filterProperties.LevelWhite = new Point(-1, -1);
                    }
                } previewImage();
            }
        }
        #endregion

        /// <summary>
        /// Live-pane handlers only store values; previewImage returns early for a live camera, so
        /// no redraw is requested.
        /// </summary>
        private void ielNegative_CheckStateChanged(object sender, EventArgs e) {
            if (filterProperties != null) {
                filterProperties.Negative = ielNegative.Checked;
            }
        }
        private void ielGrayscale_CheckStateChanged(object sender, EventArgs e) {
            if (filterProperties != null) {
                filterProperties.Grayscale = ielGrayscale.Checked;
            }
        }
        private void ielColorize_CheckStateChanged(object sender, EventArgs e) {
            if (filterProperties != null) {
                filterProperties.Colorize = ielColorize.Checked;
            }
        }


        /// <summary>
        /// Live-pane colorize dialog; it acts only while a live camera document is active and does
        /// not redraw.
        /// </summary>
        private void ielColorize_Button1Clicked(object sender, EventArgs e) {
            IDocument doc = Program.AppMain.ActiveDocument;
            if (doc != null && doc is frmLiveCamera) {
                frmColorizeDialog dlgCol = new frmColorizeDialog(filterProperties.ColorizeColor);
                Program.AppMain.SetDialogPosition(Control.MousePosition, dlgCol);
                if (DialogResult.OK == dlgCol.ShowDialog()) {
                    filterProperties.ColorizeColor = ielColorize.BackColor = dlgCol.SelectedColor;
                }
            }
        }

        private void ielHiPass_CheckStateChanged(object sender, EventArgs e) {
            if (filterProperties != null) {
                filterProperties.HiPass = ielHiPass.Checked;
            }

        }
        private void ielHiPass_Button1Clicked(object sender, EventArgs e) {
        }

        /// <summary>
        /// Arms a hi pass color pick on the active document, checking the item first if needed; the
        /// callback stores the picked color in HiPassColor.
        /// </summary>
        private void ielHiPass_SmallButton2Clicked(object sender, EventArgs e) {
            if (!ielHiPass.Checked)
                ielHiPass.Checked = true;
            getPixelMode = GET_PIXELMODE_HIPASS;
            Program.AppMain.ActiveDocument.GetPixelCompleted += new getPixelEventHandler(frmImageEffect_GetPixelCompleted);
            Program.AppMain.ActiveDocument.GetPixel();
        }

        private void ielLowPass_CheckStateChanged(object sender, EventArgs e) {
            if (filterProperties != null) {
                filterProperties.LowPass = ielLowPass.Checked;
            }
        }
        private void ielLowPass_Button1Clicked(object sender, EventArgs e) {
        }

        /// <summary>
        /// Low pass counterpart; the picked color goes to LowPassColor.
        /// </summary>
        private void ielLowPass_SmallButton2Clicked(object sender, EventArgs e) {
            if (!ielLowPass.Checked)
                ielLowPass.Checked = true;
            getPixelMode = GET_PIXELMODE_LOWPASS;
            Program.AppMain.ActiveDocument.GetPixelCompleted += new getPixelEventHandler(frmImageEffect_GetPixelCompleted);
            Program.AppMain.ActiveDocument.GetPixel();
        }
        #endregion

        #region Component Designer Methods and Declarations
        /// <summary>
        /// Disposes the designer component container before the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton tsReload;
        private ToolStripButton tsApply;
        private ColorDialog cdlg;
        private Panel paneViewer;
        private ImageEffectItem ieNegative;
        private ImageEffectItem ieGrayscale;
        private ImageEffectItem ieColorize;
        private ImageEffectItem ieGamma;
        private ImageEffectItem ieBrightness;
        private ImageEffectItem ieContrast;
        private ImageEffectItem ieSaturation;
        private ImageEffectItem ieLevel;
        private ToolStripLabel toolStripLabel1;
        private Panel paneLive;
        private ImageEffectItem ielHiPass;
        private ImageEffectItem ielColorize;
        private ImageEffectItem ielLowPass;
        private ImageEffectItem ielNegative;
        private ImageEffectItem ielGrayscale;
        private ColorDialog colordlg;
        /// <summary>
        /// Holds the channel selector images; their keys rgb, red, green and blue match the Tag
        /// strings used by the level handlers.
        /// </summary>
        private ImageList ilLevel;

        /// <summary>
        /// Builds the toolbar, both panes and their effect items, and hooks every handler used
        /// above. The ilLevel key names set here must stay equal to the Tag strings compared in the
        /// level handlers. The live pane's Hi Cut and Low Cut items start hidden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImageEffect));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsReload = new System.Windows.Forms.ToolStripButton();
            this.tsApply = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cdlg = new System.Windows.Forms.ColorDialog();
            this.paneViewer = new System.Windows.Forms.Panel();
            this.ieLevel = new com.calnodex.AdvRtMonitor.ui.ImageEffectItem();
            this.ieSaturation = new com.calnodex.AdvRtMonitor.ui.ImageEffectItem();
            this.ieContrast = new com.calnodex.AdvRtMonitor.ui.ImageEffectItem();
            this.ieBrightness = new com.calnodex.AdvRtMonitor.ui.ImageEffectItem();
            this.ieNegative = new com.calnodex.AdvRtMonitor.ui.ImageEffectItem();
            this.ieGamma = new com.calnodex.AdvRtMonitor.ui.ImageEffectItem();
            this.ieColorize = new com.calnodex.AdvRtMonitor.ui.ImageEffectItem();
            this.ieGrayscale = new com.calnodex.AdvRtMonitor.ui.ImageEffectItem();
            this.paneLive = new System.Windows.Forms.Panel();
            this.ielLowPass = new com.calnodex.AdvRtMonitor.ui.ImageEffectItem();
            this.ielNegative = new com.calnodex.AdvRtMonitor.ui.ImageEffectItem();
            this.ielGrayscale = new com.calnodex.AdvRtMonitor.ui.ImageEffectItem();
            this.ielHiPass = new com.calnodex.AdvRtMonitor.ui.ImageEffectItem();
            this.ielColorize = new com.calnodex.AdvRtMonitor.ui.ImageEffectItem();
            this.colordlg = new System.Windows.Forms.ColorDialog();
            this.ilLevel = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1.SuspendLayout();
            this.paneViewer.SuspendLayout();
            this.paneLive.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsReload,
            this.tsApply,
            this.toolStripLabel1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(646, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsReload
            // 
            this.tsReload.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.refresh;
            this.tsReload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsReload.Name = "tsReload";
            this.tsReload.Size = new System.Drawing.Size(66, 22);
            this.tsReload.Text = "Refresh";
            this.tsReload.Click += new System.EventHandler(this.tsReload_Click);
            // 
            // tsApply
            // 
            this.tsApply.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.apply;
            this.tsApply.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsApply.Name = "tsApply";
            this.tsApply.Size = new System.Drawing.Size(58, 22);
            this.tsApply.Text = "Apply";
            this.tsApply.Click += new System.EventHandler(this.tsApply_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.AutoSize = false;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(5, 22);
            // 
            // paneViewer
            // 
            this.paneViewer.AutoScroll = true;
            this.paneViewer.Controls.Add(this.ieLevel);
            this.paneViewer.Controls.Add(this.ieSaturation);
            this.paneViewer.Controls.Add(this.ieContrast);
            this.paneViewer.Controls.Add(this.ieBrightness);
            this.paneViewer.Controls.Add(this.ieNegative);
            this.paneViewer.Controls.Add(this.ieGamma);
            this.paneViewer.Controls.Add(this.ieColorize);
            this.paneViewer.Controls.Add(this.ieGrayscale);
            this.paneViewer.Location = new System.Drawing.Point(0, 25);
            this.paneViewer.Name = "paneViewer";
            this.paneViewer.Size = new System.Drawing.Size(308, 434);
            this.paneViewer.TabIndex = 4;
            // 
            // ieLevel
            // 
            this.ieLevel.BackColor = System.Drawing.SystemColors.Control;
            this.ieLevel.Button1Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.options;
            this.ieLevel.Button1Visible = true;
            this.ieLevel.Button2Image = ((System.Drawing.Image)(resources.GetObject("ieLevel.Button2Image")));
            this.ieLevel.Button2Visible = false;
            this.ieLevel.Checked = false;
            this.ieLevel.Icon = global::com.calnodex.AdvRtMonitor.Properties.Resources.negative;
            this.ieLevel.Location = new System.Drawing.Point(2, 359);
            this.ieLevel.Margin = new System.Windows.Forms.Padding(0);
            this.ieLevel.Name = "ieLevel";
            this.ieLevel.Size = new System.Drawing.Size(286, 50);
            this.ieLevel.Slider1LargeChange = 5;
            this.ieLevel.Slider1Maximum = 10;
            this.ieLevel.Slider1Minimum = 0;
            this.ieLevel.Slider1SmallChange = 1;
            this.ieLevel.Slider1TickFrequency = 1;
            this.ieLevel.Slider1Value = 0;
            this.ieLevel.Slider1Visible = false;
            this.ieLevel.Slider2Factor = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieLevel.Slider2LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.ieLevel.Slider2Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.ieLevel.Slider2Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.ieLevel.Slider2SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieLevel.Slider2TickFrequency = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieLevel.Slider2Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ieLevel.Slider2Visible = false;
            this.ieLevel.SmallButton1Image = ((System.Drawing.Image)(resources.GetObject("ieLevel.SmallButton1Image")));
            this.ieLevel.SmallButton1Visible = true;
            this.ieLevel.SmallButton2Image = ((System.Drawing.Image)(resources.GetObject("ieLevel.SmallButton2Image")));
            this.ieLevel.SmallButton2Visible = true;
            this.ieLevel.SmallButton3Image = null;
            this.ieLevel.SmallButton3Visible = true;
            this.ieLevel.SmallButton4BackColor = System.Drawing.SystemColors.Control;
            this.ieLevel.SmallButton4Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.auto;
            this.ieLevel.SmallButton4Visible = true;
            this.ieLevel.TabIndex = 7;
            this.ieLevel.Text = "Level";
            this.ieLevel.Button1Clicked += new System.EventHandler(this.ieLevel_Button1Clicked);
            this.ieLevel.SmallButton1Clicked += new System.EventHandler(this.ieLevel_SmallButton1Clicked);
            this.ieLevel.SmallButton2Clicked += new System.EventHandler(this.ieLevel_SmallButton2Clicked);
            this.ieLevel.SmallButton3Clicked += new System.EventHandler(this.ieLevel_SmallButton3Clicked);
            this.ieLevel.SmallButton4Clicked += new System.EventHandler(this.ieLevel_SmallButton4Clicked);
            this.ieLevel.CheckStateChanged += new System.EventHandler(this.ieLevel_CheckStateChanged);
            // 
            // ieSaturation
            // 
            this.ieSaturation.BackColor = System.Drawing.SystemColors.Control;
            this.ieSaturation.Button1Image = null;
            this.ieSaturation.Button1Visible = false;
            this.ieSaturation.Button2Image = null;
            this.ieSaturation.Button2Visible = false;
            this.ieSaturation.Checked = false;
            this.ieSaturation.Icon = com.calnodex.AdvRtMonitor.Properties.Resources.saturation;
            this.ieSaturation.Location = new System.Drawing.Point(2, 308);
            this.ieSaturation.Margin = new System.Windows.Forms.Padding(0);
            this.ieSaturation.Name = "ieSaturation";
            this.ieSaturation.Size = new System.Drawing.Size(286, 50);
            this.ieSaturation.Slider1LargeChange = 5;
            this.ieSaturation.Slider1Maximum = 10;
            this.ieSaturation.Slider1Minimum = 0;
            this.ieSaturation.Slider1SmallChange = 1;
            this.ieSaturation.Slider1TickFrequency = 1;
            this.ieSaturation.Slider1Value = 0;
            this.ieSaturation.Slider1Visible = false;
            this.ieSaturation.Slider2Factor = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieSaturation.Slider2LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.ieSaturation.Slider2Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.ieSaturation.Slider2Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147418112});
            this.ieSaturation.Slider2SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieSaturation.Slider2TickFrequency = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.ieSaturation.Slider2Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieSaturation.Slider2Visible = true;
            this.ieSaturation.SmallButton1Image = null;
            this.ieSaturation.SmallButton1Visible = false;
            this.ieSaturation.SmallButton2Image = null;
            this.ieSaturation.SmallButton2Visible = false;
            this.ieSaturation.SmallButton3Image = null;
            this.ieSaturation.SmallButton3Visible = false;
            this.ieSaturation.SmallButton4BackColor = System.Drawing.SystemColors.Control;
            this.ieSaturation.SmallButton4Image = null;
            this.ieSaturation.SmallButton4Visible = false;
            this.ieSaturation.TabIndex = 5;
            this.ieSaturation.Text = "Saturation";
            this.ieSaturation.CheckStateChanged += new System.EventHandler(this.ieSaturation_CheckStateChanged);
            this.ieSaturation.Slider2ValueChanged += new System.EventHandler(this.ieSaturation_Slider2ValueChanged);
            // 
            // ieContrast
            // 
            this.ieContrast.BackColor = System.Drawing.SystemColors.Control;
            this.ieContrast.Button1Image = null;
            this.ieContrast.Button1Visible = false;
            this.ieContrast.Button2Image = null;
            this.ieContrast.Button2Visible = false;
            this.ieContrast.Checked = false;
            this.ieContrast.Icon = com.calnodex.AdvRtMonitor.Properties.Resources.contrast;
            this.ieContrast.Location = new System.Drawing.Point(2, 257);
            this.ieContrast.Margin = new System.Windows.Forms.Padding(0);
            this.ieContrast.Name = "ieContrast";
            this.ieContrast.Size = new System.Drawing.Size(286, 50);
            this.ieContrast.Slider1LargeChange = 5;
            this.ieContrast.Slider1Maximum = 255;
            this.ieContrast.Slider1Minimum = -255;
            this.ieContrast.Slider1SmallChange = 1;
            this.ieContrast.Slider1TickFrequency = 64;
            this.ieContrast.Slider1Value = 0;
            this.ieContrast.Slider1Visible = true;
            this.ieContrast.Slider2Factor = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieContrast.Slider2LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.ieContrast.Slider2Maximum = new decimal(new int[] {
            50,
            0,
            0,
            65536});
            this.ieContrast.Slider2Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieContrast.Slider2SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieContrast.Slider2TickFrequency = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieContrast.Slider2Value = new decimal(new int[] {
            12,
            0,
            0,
            65536});
            this.ieContrast.Slider2Visible = false;
            this.ieContrast.SmallButton1Image = null;
            this.ieContrast.SmallButton1Visible = false;
            this.ieContrast.SmallButton2Image = null;
            this.ieContrast.SmallButton2Visible = false;
            this.ieContrast.SmallButton3Image = null;
            this.ieContrast.SmallButton3Visible = false;
            this.ieContrast.SmallButton4BackColor = System.Drawing.SystemColors.Control;
            this.ieContrast.SmallButton4Image = null;
            this.ieContrast.SmallButton4Visible = false;
            this.ieContrast.TabIndex = 4;
            this.ieContrast.Text = "Contrast";
            this.ieContrast.CheckStateChanged += new System.EventHandler(this.ieContrast_CheckStateChanged);
            this.ieContrast.Slider1ValueChanged += new System.EventHandler(this.ieContrast_Slider1ValueChanged);
            // 
            // ieBrightness
            // 
            this.ieBrightness.BackColor = System.Drawing.SystemColors.Control;
            this.ieBrightness.Button1Image = null;
            this.ieBrightness.Button1Visible = false;
            this.ieBrightness.Button2Image = null;
            this.ieBrightness.Button2Visible = false;
            this.ieBrightness.Checked = false;
            this.ieBrightness.Icon = com.calnodex.AdvRtMonitor.Properties.Resources.brightness;
            this.ieBrightness.Location = new System.Drawing.Point(2, 206);
            this.ieBrightness.Margin = new System.Windows.Forms.Padding(0);
            this.ieBrightness.Name = "ieBrightness";
            this.ieBrightness.Size = new System.Drawing.Size(286, 50);
            this.ieBrightness.Slider1LargeChange = 5;
            this.ieBrightness.Slider1Maximum = 255;
            this.ieBrightness.Slider1Minimum = -255;
            this.ieBrightness.Slider1SmallChange = 1;
            this.ieBrightness.Slider1TickFrequency = 64;
            this.ieBrightness.Slider1Value = 0;
            this.ieBrightness.Slider1Visible = true;
            this.ieBrightness.Slider2Factor = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieBrightness.Slider2LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.ieBrightness.Slider2Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.ieBrightness.Slider2Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147418112});
            this.ieBrightness.Slider2SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieBrightness.Slider2TickFrequency = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieBrightness.Slider2Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ieBrightness.Slider2Visible = false;
            this.ieBrightness.SmallButton1Image = null;
            this.ieBrightness.SmallButton1Visible = false;
            this.ieBrightness.SmallButton2Image = null;
            this.ieBrightness.SmallButton2Visible = false;
            this.ieBrightness.SmallButton3Image = null;
            this.ieBrightness.SmallButton3Visible = false;
            this.ieBrightness.SmallButton4BackColor = System.Drawing.SystemColors.Control;
            this.ieBrightness.SmallButton4Image = null;
            this.ieBrightness.SmallButton4Visible = false;
            this.ieBrightness.TabIndex = 3;
            this.ieBrightness.Text = "Brightness";
            this.ieBrightness.CheckStateChanged += new System.EventHandler(this.ieBrightness_CheckStateChanged);
            this.ieBrightness.Slider1ValueChanged += new System.EventHandler(this.ieBrightness_Slider1ValueChanged);
            // 
            // ieNegative
            // 
            this.ieNegative.BackColor = System.Drawing.SystemColors.Control;
            this.ieNegative.Button1Image = ((System.Drawing.Image)(resources.GetObject("ieNegative.Button1Image")));
            this.ieNegative.Button1Visible = false;
            this.ieNegative.Button2Image = ((System.Drawing.Image)(resources.GetObject("ieNegative.Button2Image")));
            this.ieNegative.Button2Visible = false;
            this.ieNegative.Checked = false;
            this.ieNegative.Icon = com.calnodex.AdvRtMonitor.Properties.Resources.negative;
            this.ieNegative.Location = new System.Drawing.Point(2, 2);
            this.ieNegative.Margin = new System.Windows.Forms.Padding(0);
            this.ieNegative.Name = "ieNegative";
            this.ieNegative.Size = new System.Drawing.Size(286, 50);
            this.ieNegative.Slider1LargeChange = 5;
            this.ieNegative.Slider1Maximum = 10;
            this.ieNegative.Slider1Minimum = 0;
            this.ieNegative.Slider1SmallChange = 1;
            this.ieNegative.Slider1TickFrequency = 1;
            this.ieNegative.Slider1Value = 0;
            this.ieNegative.Slider1Visible = false;
            this.ieNegative.Slider2Factor = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieNegative.Slider2LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.ieNegative.Slider2Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.ieNegative.Slider2Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.ieNegative.Slider2SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieNegative.Slider2TickFrequency = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieNegative.Slider2Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ieNegative.Slider2Visible = false;
            this.ieNegative.SmallButton1Image = null;
            this.ieNegative.SmallButton1Visible = false;
            this.ieNegative.SmallButton2Image = null;
            this.ieNegative.SmallButton2Visible = false;
            this.ieNegative.SmallButton3Image = null;
            this.ieNegative.SmallButton3Visible = false;
            this.ieNegative.SmallButton4BackColor = System.Drawing.SystemColors.Control;
            this.ieNegative.SmallButton4Image = null;
            this.ieNegative.SmallButton4Visible = false;
            this.ieNegative.TabIndex = 6;
            this.ieNegative.Text = "Negative";
            this.ieNegative.CheckStateChanged += new System.EventHandler(this.ieNegative_CheckStateChanged);
            // 
            // ieGamma
            // 
            this.ieGamma.BackColor = System.Drawing.SystemColors.Control;
            this.ieGamma.Button1Image = null;
            this.ieGamma.Button1Visible = false;
            this.ieGamma.Button2Image = null;
            this.ieGamma.Button2Visible = false;
            this.ieGamma.Checked = false;
            this.ieGamma.Icon = com.calnodex.AdvRtMonitor.Properties.Resources.gamma;
            this.ieGamma.Location = new System.Drawing.Point(2, 155);
            this.ieGamma.Margin = new System.Windows.Forms.Padding(0);
            this.ieGamma.Name = "ieGamma";
            this.ieGamma.Size = new System.Drawing.Size(286, 50);
            this.ieGamma.Slider1LargeChange = 5;
            this.ieGamma.Slider1Maximum = 10;
            this.ieGamma.Slider1Minimum = 0;
            this.ieGamma.Slider1SmallChange = 1;
            this.ieGamma.Slider1TickFrequency = 1;
            this.ieGamma.Slider1Value = 0;
            this.ieGamma.Slider1Visible = false;
            this.ieGamma.Slider2Factor = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieGamma.Slider2LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.ieGamma.Slider2Maximum = new decimal(new int[] {
            50,
            0,
            0,
            65536});
            this.ieGamma.Slider2Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieGamma.Slider2SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieGamma.Slider2TickFrequency = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.ieGamma.Slider2Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.ieGamma.Slider2Visible = true;
            this.ieGamma.SmallButton1Image = null;
            this.ieGamma.SmallButton1Visible = false;
            this.ieGamma.SmallButton2Image = null;
            this.ieGamma.SmallButton2Visible = false;
            this.ieGamma.SmallButton3Image = null;
            this.ieGamma.SmallButton3Visible = false;
            this.ieGamma.SmallButton4BackColor = System.Drawing.SystemColors.Control;
            this.ieGamma.SmallButton4Image = null;
            this.ieGamma.SmallButton4Visible = false;
            this.ieGamma.TabIndex = 2;
            this.ieGamma.Text = "Gamma";
            this.ieGamma.CheckStateChanged += new System.EventHandler(this.ieGamma_CheckStateChanged);
            this.ieGamma.Slider2ValueChanged += new System.EventHandler(this.ieGamma_Slider2ValueChanged);
            // 
            // ieColorize
            // 
            this.ieColorize.BackColor = System.Drawing.SystemColors.Control;
            this.ieColorize.Button1Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.options;
            this.ieColorize.Button1Visible = true;
            this.ieColorize.Button2Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.options;
            this.ieColorize.Button2Visible = false;
            this.ieColorize.Checked = false;
            this.ieColorize.Icon = com.calnodex.AdvRtMonitor.Properties.Resources.colorize;
            this.ieColorize.Location = new System.Drawing.Point(2, 104);
            this.ieColorize.Margin = new System.Windows.Forms.Padding(0);
            this.ieColorize.Name = "ieColorize";
            this.ieColorize.Size = new System.Drawing.Size(286, 50);
            this.ieColorize.Slider1LargeChange = 5;
            this.ieColorize.Slider1Maximum = 10;
            this.ieColorize.Slider1Minimum = 0;
            this.ieColorize.Slider1SmallChange = 1;
            this.ieColorize.Slider1TickFrequency = 1;
            this.ieColorize.Slider1Value = 0;
            this.ieColorize.Slider1Visible = false;
            this.ieColorize.Slider2Factor = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieColorize.Slider2LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.ieColorize.Slider2Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.ieColorize.Slider2Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.ieColorize.Slider2SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieColorize.Slider2TickFrequency = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieColorize.Slider2Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ieColorize.Slider2Visible = false;
            this.ieColorize.SmallButton1Image = null;
            this.ieColorize.SmallButton1Visible = false;
            this.ieColorize.SmallButton2Image = null;
            this.ieColorize.SmallButton2Visible = false;
            this.ieColorize.SmallButton3Image = null;
            this.ieColorize.SmallButton3Visible = false;
            this.ieColorize.SmallButton4BackColor = System.Drawing.SystemColors.Control;
            this.ieColorize.SmallButton4Image = null;
            this.ieColorize.SmallButton4Visible = false;
            this.ieColorize.TabIndex = 1;
            this.ieColorize.Text = "Colorize";
            this.ieColorize.Button1Clicked += new System.EventHandler(this.ieColorize_Button1Clicked);
            this.ieColorize.CheckStateChanged += new System.EventHandler(this.ieColorize_CheckStateChanged);
            // 
            // ieGrayscale
            // 
            this.ieGrayscale.BackColor = System.Drawing.SystemColors.Control;
            this.ieGrayscale.Button1Image = ((System.Drawing.Image)(resources.GetObject("ieGrayscale.Button1Image")));
            this.ieGrayscale.Button1Visible = false;
            this.ieGrayscale.Button2Image = ((System.Drawing.Image)(resources.GetObject("ieGrayscale.Button2Image")));
            this.ieGrayscale.Button2Visible = false;
            this.ieGrayscale.Checked = false;
            this.ieGrayscale.Icon = com.calnodex.AdvRtMonitor.Properties.Resources.grayscale;
            this.ieGrayscale.Location = new System.Drawing.Point(2, 53);
            this.ieGrayscale.Margin = new System.Windows.Forms.Padding(0);
            this.ieGrayscale.Name = "ieGrayscale";
            this.ieGrayscale.Size = new System.Drawing.Size(286, 50);
            this.ieGrayscale.Slider1LargeChange = 5;
            this.ieGrayscale.Slider1Maximum = 10;
            this.ieGrayscale.Slider1Minimum = 0;
            this.ieGrayscale.Slider1SmallChange = 1;
            this.ieGrayscale.Slider1TickFrequency = 1;
            this.ieGrayscale.Slider1Value = 0;
            this.ieGrayscale.Slider1Visible = false;
            this.ieGrayscale.Slider2Factor = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieGrayscale.Slider2LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.ieGrayscale.Slider2Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.ieGrayscale.Slider2Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.ieGrayscale.Slider2SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieGrayscale.Slider2TickFrequency = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ieGrayscale.Slider2Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ieGrayscale.Slider2Visible = false;
            this.ieGrayscale.SmallButton1Image = null;
            this.ieGrayscale.SmallButton1Visible = false;
            this.ieGrayscale.SmallButton2Image = null;
            this.ieGrayscale.SmallButton2Visible = false;
            this.ieGrayscale.SmallButton3Image = null;
            this.ieGrayscale.SmallButton3Visible = false;
            this.ieGrayscale.SmallButton4BackColor = System.Drawing.SystemColors.Control;
            this.ieGrayscale.SmallButton4Image = null;
            this.ieGrayscale.SmallButton4Visible = false;
            this.ieGrayscale.TabIndex = 0;
            this.ieGrayscale.Text = "Grayscale";
            this.ieGrayscale.CheckStateChanged += new System.EventHandler(this.ieGrayscale_CheckStateChanged);
            // 
            // paneLive
            // 
            this.paneLive.AutoScroll = true;
            this.paneLive.Controls.Add(this.ielLowPass);
            this.paneLive.Controls.Add(this.ielNegative);
            this.paneLive.Controls.Add(this.ielGrayscale);
            this.paneLive.Controls.Add(this.ielHiPass);
            this.paneLive.Controls.Add(this.ielColorize);
            this.paneLive.Location = new System.Drawing.Point(314, 25);
            this.paneLive.Name = "paneLive";
            this.paneLive.Size = new System.Drawing.Size(308, 326);
            this.paneLive.TabIndex = 5;
            // 
            // ielLowPass
            // 
            this.ielLowPass.BackColor = System.Drawing.SystemColors.Control;
            this.ielLowPass.Button1Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.options;
            this.ielLowPass.Button1Visible = true;
            this.ielLowPass.Button2Image = ((System.Drawing.Image)(resources.GetObject("ielLowPass.Button2Image")));
            this.ielLowPass.Button2Visible = false;
            this.ielLowPass.Checked = false;
            this.ielLowPass.Icon = global::com.calnodex.AdvRtMonitor.Properties.Resources.negative;
            this.ielLowPass.Location = new System.Drawing.Point(2, 206);
            this.ielLowPass.Margin = new System.Windows.Forms.Padding(0);
            this.ielLowPass.Name = "ielLowPass";
            this.ielLowPass.Size = new System.Drawing.Size(286, 50);
            this.ielLowPass.Slider1LargeChange = 5;
            this.ielLowPass.Slider1Maximum = 10;
            this.ielLowPass.Slider1Minimum = 0;
            this.ielLowPass.Slider1SmallChange = 1;
            this.ielLowPass.Slider1TickFrequency = 1;
            this.ielLowPass.Slider1Value = 0;
            this.ielLowPass.Slider1Visible = false;
            this.ielLowPass.Slider2Factor = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ielLowPass.Slider2LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.ielLowPass.Slider2Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.ielLowPass.Slider2Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.ielLowPass.Slider2SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ielLowPass.Slider2TickFrequency = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ielLowPass.Slider2Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ielLowPass.Slider2Visible = false;
            this.ielLowPass.SmallButton1Image = ((System.Drawing.Image)(resources.GetObject("ielLowPass.SmallButton1Image")));
            this.ielLowPass.SmallButton1Visible = false;
            this.ielLowPass.SmallButton2Image = ((System.Drawing.Image)(resources.GetObject("ielLowPass.SmallButton2Image")));
            this.ielLowPass.SmallButton2Visible = true;
            this.ielLowPass.SmallButton3Image = null;
            this.ielLowPass.SmallButton3Visible = false;
            this.ielLowPass.SmallButton4BackColor = System.Drawing.SystemColors.Control;
            this.ielLowPass.SmallButton4Image = null;
            this.ielLowPass.SmallButton4Visible = false;
            this.ielLowPass.TabIndex = 10;
            this.ielLowPass.Text = "Low Cut";
            this.ielLowPass.Visible = false;
            this.ielLowPass.Button1Clicked += new System.EventHandler(this.ielLowPass_Button1Clicked);
            this.ielLowPass.SmallButton2Clicked += new System.EventHandler(this.ielLowPass_SmallButton2Clicked);
            this.ielLowPass.CheckStateChanged += new System.EventHandler(this.ielLowPass_CheckStateChanged);
            // 
            // ielNegative
            // 
            this.ielNegative.BackColor = System.Drawing.SystemColors.Control;
            this.ielNegative.Button1Image = ((System.Drawing.Image)(resources.GetObject("ielNegative.Button1Image")));
            this.ielNegative.Button1Visible = false;
            this.ielNegative.Button2Image = ((System.Drawing.Image)(resources.GetObject("ielNegative.Button2Image")));
            this.ielNegative.Button2Visible = false;
            this.ielNegative.Checked = false;
            this.ielNegative.Icon = com.calnodex.AdvRtMonitor.Properties.Resources.negative;
            this.ielNegative.Location = new System.Drawing.Point(2, 2);
            this.ielNegative.Margin = new System.Windows.Forms.Padding(0);
            this.ielNegative.Name = "ielNegative";
            this.ielNegative.Size = new System.Drawing.Size(286, 50);
            this.ielNegative.Slider1LargeChange = 5;
            this.ielNegative.Slider1Maximum = 10;
            this.ielNegative.Slider1Minimum = 0;
            this.ielNegative.Slider1SmallChange = 1;
            this.ielNegative.Slider1TickFrequency = 1;
            this.ielNegative.Slider1Value = 0;
            this.ielNegative.Slider1Visible = false;
            this.ielNegative.Slider2Factor = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ielNegative.Slider2LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.ielNegative.Slider2Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.ielNegative.Slider2Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.ielNegative.Slider2SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ielNegative.Slider2TickFrequency = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ielNegative.Slider2Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ielNegative.Slider2Visible = false;
            this.ielNegative.SmallButton1Image = null;
            this.ielNegative.SmallButton1Visible = false;
            this.ielNegative.SmallButton2Image = null;
            this.ielNegative.SmallButton2Visible = false;
            this.ielNegative.SmallButton3Image = null;
            this.ielNegative.SmallButton3Visible = false;
            this.ielNegative.SmallButton4BackColor = System.Drawing.SystemColors.Control;
            this.ielNegative.SmallButton4Image = null;
            this.ielNegative.SmallButton4Visible = false;
            this.ielNegative.TabIndex = 9;
            this.ielNegative.Text = "Negative";
            this.ielNegative.CheckStateChanged += new System.EventHandler(this.ielNegative_CheckStateChanged);
            // 
            // ielGrayscale
            // 
            this.ielGrayscale.BackColor = System.Drawing.SystemColors.Control;
            this.ielGrayscale.Button1Image = ((System.Drawing.Image)(resources.GetObject("ielGrayscale.Button1Image")));
            this.ielGrayscale.Button1Visible = false;
            this.ielGrayscale.Button2Image = ((System.Drawing.Image)(resources.GetObject("ielGrayscale.Button2Image")));
            this.ielGrayscale.Button2Visible = false;
            this.ielGrayscale.Checked = false;
            this.ielGrayscale.Icon = com.calnodex.AdvRtMonitor.Properties.Resources.grayscale;
            this.ielGrayscale.Location = new System.Drawing.Point(2, 53);
            this.ielGrayscale.Margin = new System.Windows.Forms.Padding(0);
            this.ielGrayscale.Name = "ielGrayscale";
            this.ielGrayscale.Size = new System.Drawing.Size(286, 50);
            this.ielGrayscale.Slider1LargeChange = 5;
            this.ielGrayscale.Slider1Maximum = 10;
            this.ielGrayscale.Slider1Minimum = 0;
            this.ielGrayscale.Slider1SmallChange = 1;
            this.ielGrayscale.Slider1TickFrequency = 1;
            this.ielGrayscale.Slider1Value = 0;
            this.ielGrayscale.Slider1Visible = false;
            this.ielGrayscale.Slider2Factor = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ielGrayscale.Slider2LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.ielGrayscale.Slider2Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.ielGrayscale.Slider2Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.ielGrayscale.Slider2SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ielGrayscale.Slider2TickFrequency = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ielGrayscale.Slider2Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ielGrayscale.Slider2Visible = false;
            this.ielGrayscale.SmallButton1Image = null;
            this.ielGrayscale.SmallButton1Visible = false;
            this.ielGrayscale.SmallButton2Image = null;
            this.ielGrayscale.SmallButton2Visible = false;
            this.ielGrayscale.SmallButton3Image = null;
            this.ielGrayscale.SmallButton3Visible = false;
            this.ielGrayscale.SmallButton4BackColor = System.Drawing.SystemColors.Control;
            this.ielGrayscale.SmallButton4Image = null;
            this.ielGrayscale.SmallButton4Visible = false;
            this.ielGrayscale.TabIndex = 8;
            this.ielGrayscale.Text = "Grayscale";
            this.ielGrayscale.CheckStateChanged += new System.EventHandler(this.ielGrayscale_CheckStateChanged);
            // 
            // ielHiPass
            // 
            this.ielHiPass.BackColor = System.Drawing.SystemColors.Control;
            this.ielHiPass.Button1Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.options;
            this.ielHiPass.Button1Visible = true;
            this.ielHiPass.Button2Image = ((System.Drawing.Image)(resources.GetObject("ielHiPass.Button2Image")));
            this.ielHiPass.Button2Visible = false;
            this.ielHiPass.Checked = false;
            this.ielHiPass.Icon = global::com.calnodex.AdvRtMonitor.Properties.Resources.negative;
            this.ielHiPass.Location = new System.Drawing.Point(2, 155);
            this.ielHiPass.Margin = new System.Windows.Forms.Padding(0);
            this.ielHiPass.Name = "ielHiPass";
            this.ielHiPass.Size = new System.Drawing.Size(286, 50);
            this.ielHiPass.Slider1LargeChange = 5;
            this.ielHiPass.Slider1Maximum = 10;
            this.ielHiPass.Slider1Minimum = 0;
            this.ielHiPass.Slider1SmallChange = 1;
            this.ielHiPass.Slider1TickFrequency = 1;
            this.ielHiPass.Slider1Value = 0;
            this.ielHiPass.Slider1Visible = false;
            this.ielHiPass.Slider2Factor = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ielHiPass.Slider2LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.ielHiPass.Slider2Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.ielHiPass.Slider2Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.ielHiPass.Slider2SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ielHiPass.Slider2TickFrequency = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ielHiPass.Slider2Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ielHiPass.Slider2Visible = false;
            this.ielHiPass.SmallButton1Image = ((System.Drawing.Image)(resources.GetObject("ielHiPass.SmallButton1Image")));
            this.ielHiPass.SmallButton1Visible = false;
            this.ielHiPass.SmallButton2Image = ((System.Drawing.Image)(resources.GetObject("ielHiPass.SmallButton2Image")));
            this.ielHiPass.SmallButton2Visible = true;
            this.ielHiPass.SmallButton3Image = null;
            this.ielHiPass.SmallButton3Visible = false;
            this.ielHiPass.SmallButton4BackColor = System.Drawing.SystemColors.Control;
            this.ielHiPass.SmallButton4Image = null;
            this.ielHiPass.SmallButton4Visible = false;
            this.ielHiPass.TabIndex = 7;
            this.ielHiPass.Text = "Hi Cut";
            this.ielHiPass.Visible = false;
            this.ielHiPass.Button1Clicked += new System.EventHandler(this.ielHiPass_Button1Clicked);
            this.ielHiPass.SmallButton2Clicked += new System.EventHandler(this.ielHiPass_SmallButton2Clicked);
            this.ielHiPass.CheckStateChanged += new System.EventHandler(this.ielHiPass_CheckStateChanged);
            // 
            // ielColorize
            // 
            this.ielColorize.BackColor = System.Drawing.SystemColors.Control;
            this.ielColorize.Button1Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.options;
            this.ielColorize.Button1Visible = true;
            this.ielColorize.Button2Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.options;
            this.ielColorize.Button2Visible = false;
            this.ielColorize.Checked = false;
            this.ielColorize.Icon = com.calnodex.AdvRtMonitor.Properties.Resources.colorize;
            this.ielColorize.Location = new System.Drawing.Point(2, 104);
            this.ielColorize.Margin = new System.Windows.Forms.Padding(0);
            this.ielColorize.Name = "ielColorize";
            this.ielColorize.Size = new System.Drawing.Size(286, 50);
            this.ielColorize.Slider1LargeChange = 5;
            this.ielColorize.Slider1Maximum = 10;
            this.ielColorize.Slider1Minimum = 0;
            this.ielColorize.Slider1SmallChange = 1;
            this.ielColorize.Slider1TickFrequency = 1;
            this.ielColorize.Slider1Value = 0;
            this.ielColorize.Slider1Visible = false;
            this.ielColorize.Slider2Factor = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ielColorize.Slider2LargeChange = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.ielColorize.Slider2Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.ielColorize.Slider2Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.ielColorize.Slider2SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ielColorize.Slider2TickFrequency = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.ielColorize.Slider2Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ielColorize.Slider2Visible = false;
            this.ielColorize.SmallButton1Image = null;
            this.ielColorize.SmallButton1Visible = false;
            this.ielColorize.SmallButton2Image = null;
            this.ielColorize.SmallButton2Visible = false;
            this.ielColorize.SmallButton3Image = null;
            this.ielColorize.SmallButton3Visible = false;
            this.ielColorize.SmallButton4BackColor = System.Drawing.SystemColors.Control;
            this.ielColorize.SmallButton4Image = null;
            this.ielColorize.SmallButton4Visible = false;
            this.ielColorize.TabIndex = 1;
            this.ielColorize.Text = "Colorize";
            this.ielColorize.Button1Clicked += new System.EventHandler(this.ielColorize_Button1Clicked);
            this.ielColorize.CheckStateChanged += new System.EventHandler(this.ielColorize_CheckStateChanged);
            // 
            // ilLevel
            // 
            this.ilLevel.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilLevel.ImageStream")));
            this.ilLevel.TransparentColor = System.Drawing.Color.Transparent;
            this.ilLevel.Images.SetKeyName(0, "rgb");
            this.ilLevel.Images.SetKeyName(1, "red");
            this.ilLevel.Images.SetKeyName(2, "green");
            this.ilLevel.Images.SetKeyName(3, "blue");
            // 
            // frmImageEffect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(646, 734);
            this.Controls.Add(this.paneLive);
            this.Controls.Add(this.paneViewer);
            this.Controls.Add(this.toolStrip1);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)(((((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)));
            this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.HideOnClose = true;
            this.Name = "frmImageEffect";
            this.Text = "Image Enhancement";
            this.DockStateChanged += new System.EventHandler(this.frmImageEffect_DockStateChanged);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.paneViewer.ResumeLayout(false);
            this.paneLive.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion



    }
}
