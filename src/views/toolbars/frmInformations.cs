/*
 * Shows statistics for the current image in a dockable panel, as a histogram chart, a hi-low
 * region chart or a scaled preview, one at a time as chosen from the toolbar. When an image viewer
 * becomes active, AppMain_ActiveDocumentChanged computes the statistics at once on the UI thread
 * and sets the preview. For live camera frames, UpdateImage throttles to the interval picked in
 * the combo box and hands a copy of the frame to a low-priority background thread. The ready flag
 * and lastUpdate are shared between the UI and that thread, and keep a new update from starting
 * while one runs or before the interval has passed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using com.calnodex.AdvRtMonitor.imaging;
using com.calnodex.AdvRtMonitor.ui;
using System.Threading;
using com.calnodex.AdvRtMonitor.common;

namespace com.calnodex.AdvRtMonitor.views.toolbars
{
    public partial class frmInformations : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Shared settings object; InformationInterval holds the refresh period in seconds, with 0
        /// meaning stop.
        /// </summary>
        private Configurations config;

        public event viewStateChanged ViewStateChanged;

        /// <summary>
        /// Most recent background update thread; it is aborted and joined when an image viewer
        /// becomes active.
        /// </summary>
        public Thread threadUpdate;

        /// <summary>
        /// False while a statistics update runs; UpdateImage starts a new thread only while it is
        /// true, and each exit path of threadUpdateProc sets it back.
        /// </summary>
        public bool ready = true;
        /// <summary>
        /// Starts far in the past so the first camera frame always passes the interval check.
        /// </summary>
        public DateTime lastUpdate = new DateTime(2000, 1, 1);

        /// <summary>
        /// Thumbnail owned by the form; SetImage disposes it when a new one arrives.
        /// </summary>
        private Image imgPreview;

        public frmInformations()
        {
            // Config must be loaded before setInterval reads it below.
            config = Configurations.GetInstance();

            InitializeComponent();

            // The charts are created in InitializeComponent, so clearing them has to come after
            // it.
            clearChart();

            // Selecting the stored interval raises tsInterval_SelectedIndexChanged, which writes
            // the same value back to config.
            setInterval(config.InformationInterval);
        }

        private void frmInformations_DockStateChanged(object sender, EventArgs e)
        {
            if (ViewStateChanged != null)
                ViewStateChanged(DockState);
        }

        public void AppMain_ActiveDocumentChanged(WeifenLuo.WinFormsUI.Docking.DockContent doc)
        {
            if (doc != null)
            {
                if (doc is frmImageViewer)
                {
                    tsInterval.Visible = false;
                    
                    // Stops a running camera update, so that it cannot draw its charts after the
                    // viewer's statistics are shown.
                    if (threadUpdate != null && threadUpdate.IsAlive)
                    {
                        threadUpdate.Abort();
                        threadUpdate.Join();
                        ready = true;
                    }
                    
                    updateImageStatistics((Bitmap)((model.IDocument)doc).GetImage());

                    // The viewer builds a thumbnail fitting 286 by 286, and SetImage takes
                    // ownership of it.
                    Image thumb = ((frmImageViewer)doc).GetThumbnail(new Size(286, 286)); //Thumbnail
                    SetImage(thumb, thumb.Size);
                }
                else if (doc is frmLiveCamera)
                {
                    tsInterval.Visible = true;
                    // The charts stay empty until the next throttled camera frame is processed.
                    clearChart();
                }
            }
        }

        /// <summary>
        /// Does nothing for a null thumb. Otherwise it keeps thumb as the owned preview after
        /// disposing the old one, and shows a clone, so the picture box image can be disposed on
        /// its own. The box is then resized to size.
        /// </summary>
        public void SetImage(Image thumb, Size size)
        {
            if (thumb != null)
            {
                if (imgPreview != null)
                    imgPreview.Dispose();
                imgPreview = thumb;
                picPreview.Width = imgPreview.Width;
                picPreview.Height = imgPreview.Height;
                if (picPreview.Image != null)
                    picPreview.Image.Dispose();
                picPreview.Image = (Image)imgPreview.Clone();
                picPreview.Width = size.Width;
                picPreview.Height = size.Height;
            }
        }

        public void UpdateImage(Bitmap bmp)
        {
            if (bmp == null)
                return;

            if (Program.AppMain != null && 
                Program.AppMain.ActiveDocumentMode == ViewConstants.CameraView)
            {
                // Interval 0 means Stop, so camera frames are ignored.
                int interval = config.InformationInterval;
                if (interval == 0)
                    return; //Stop

                // Example: with interval 10 and lastUpdate at 12:00:00, a frame at 12:00:10.5
                // gives 10.5 > 10 and starts an update if ready. A frame at 12:00:09 is dropped.
                if ((DateTime.Now - lastUpdate).TotalSeconds > interval && ready)
                {
                    // Ready is cleared on the UI thread before the thread starts, so frames that
                    // arrive meanwhile are skipped. The thread gets its own copy of the frame,
                    // which it disposes.
                    ready = false;

                    //copy current frame buffer
                    Bitmap clone = (Bitmap)bmp.Clone();

                    //start thread
                    threadUpdate = new Thread(new ParameterizedThreadStart(threadUpdateProc));
                    threadUpdate.Priority = ThreadPriority.Lowest;
                    threadUpdate.Name = "Image Information Chart";
                    threadUpdate.Start(clone);
                }
            }
            else
            {
                // Outside camera view the statistics are computed synchronously, with ready
                // cleared only for the duration.
                ready = false;
                updateImageStatistics(bmp);
                ready = true;
            }
        }

        /// <summary>
        /// Computes the statistics once and feeds the same object to both charts; a null bitmap
        /// does nothing.
        /// </summary>
        private void updateImageStatistics(Bitmap bmp)
        {
            if (bmp == null)
                return;
            ImageStatisticsEx stat = new ImageStatisticsEx(bmp);
            
            histogram1.UpdateImageStatistics(stat);
            
            hiLowRegionChart1.UpdateImageStatistics(stat);
        }

        /// <summary>
        /// Passing null to the charts empties them.
        /// </summary>
        private void clearChart()
        {
            histogram1.UpdateImageStatistics(null);
            hiLowRegionChart1.UpdateImageStatistics(null);
        }

        /// <summary>
        /// Maps seconds to a combo entry: 10 selects index 2. Values other than 0, 1, 10, 30 and 60
        /// leave the selection unchanged.
        /// </summary>
        private void setInterval(int value)
        {
            switch (value)
            {
                case 0:
                    tsInterval.SelectedIndex = 0;
                    break;
                case 1:
                    tsInterval.SelectedIndex = 1;
                    break;
                case 10:
                    tsInterval.SelectedIndex = 2;
                    break;
                case 30:
                    tsInterval.SelectedIndex = 3;
                    break;
                case 60:
                    tsInterval.SelectedIndex = 4;
                    break;
            }
        }

        /// <summary>
        /// Each of the three tab handlers shows exactly one pane and checks only its own button.
        /// The interval box is visible for the charts and hidden for the preview.
        /// </summary>
        private void tsbHistogram_Click(object sender, EventArgs e)
        {
            paneHistogram.Visible = true;
            paneHiLow.Visible = false;
            panePreview.Visible = false;

            tsbHistogram.Checked = true;
            tsHiLow.Checked = false;
            tsPreview.Checked = false;
            tsInterval.Visible = true;
        }

        private void tsHiLow_Click(object sender, EventArgs e)
        {
            paneHiLow.Visible = true;
            paneHistogram.Visible = false;
            panePreview.Visible = false;

            tsbHistogram.Checked = false;
            tsHiLow.Checked = true;
            tsPreview.Checked = false;
            tsInterval.Visible = true;
        }

        private void tsPreview_Click(object sender, EventArgs e)
        {
            paneHiLow.Visible = false;
            paneHistogram.Visible = false;
            panePreview.Visible = true;

            tsbHistogram.Checked = false;
            tsHiLow.Checked = false;
            tsPreview.Checked = true;
            tsInterval.Visible = false;
        }

        /// <summary>
        /// Reverse of setInterval: index 2 stores 10 seconds, and indexes past 4 leave config
        /// unchanged. Focus then moves to the visible chart pane, or to the hi-low pane when the
        /// histogram pane is hidden.
        /// </summary>
        private void tsInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tsInterval.SelectedIndex)
            {
                case 0: //Stop
                    config.InformationInterval = 0;
                    break;
                case 1: //1 second
                    config.InformationInterval = 1;
                    break;
                case 2: //10 seconds
                    config.InformationInterval = 10;
                    break;
                case 3: //30 seconds
                    config.InformationInterval = 30;
                    break;
                case 4: //1 minute
                    config.InformationInterval = 60;
                    break;
            }

            if (paneHistogram.Visible)
                paneHistogram.Focus();
            else
                paneHiLow.Focus();
        }

        /// <summary>
        /// Runs on the background thread with the cloned frame. Only charts whose pane is visible
        /// are updated, so a hidden chart keeps its older statistics.
        /// </summary>
        private void threadUpdateProc(object objBmp)
        {
            try
            {
                if (objBmp == null)
                {
                    ready = true;
                    return;
                }

                Bitmap bmp = (Bitmap)objBmp;
                ImageStatisticsEx stat = new ImageStatisticsEx(bmp);

                if (paneHistogram.Visible)
                    histogram1.UpdateImageStatistics(stat);

                if (paneHiLow.Visible)
                    hiLowRegionChart1.UpdateImageStatistics(stat);

                // The clone belongs to this thread, so it is disposed here once the charts have
                // the statistics.
                bmp.Dispose();

                // lastUpdate is taken when the work ends, so the interval counts from the end of
                // one update.
                this.lastUpdate = DateTime.Now;
                ready = true;
            }
            catch (Exception)
            {
                // A failed update must not keep the next ones from starting.
                ((Bitmap)objBmp).Dispose();
                ready = true;
            }
        }
    }
}
