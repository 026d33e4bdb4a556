/*
 * Saves bitmaps to disk on a background thread fed by a lock-protected list used as a queue.
 * Producers add work with EnqueueElement at the back (capped) or PushElement at the front, and
 * Start must run first because it creates both the list and the worker. The worker takes elements
 * from the front and saves each one, raising WriteCompleted after every attempt. For capture modes
 * the file name is built from the shared Configurations under its lock; the bitmap is then
 * flipped, optionally overlaid, and written in the format its extension selects. Stop signals the
 * worker and waits while it drains what is left.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using BitMiracle.LibTiff.Classic;
using com.calnodex.AdvRtMonitor.common;
using com.calnodex.AdvRtMonitor.model;


namespace com.calnodex.AdvRtMonitor.controller
{
    public class ImageWriter
    {
        /// <summary>
        /// Handlers run on the worker thread, not on the thread that queued the element.
        /// </summary>
        public delegate void ImageWriteCompleted(ImageWriteCompletedEventArgs e);

        /// <summary>
        /// Raised after every save attempt, success or failure, with null arguments if no handler
        /// was attached when that save began.
        /// </summary>
        public event ImageWriteCompleted WriteCompleted;

        /// <summary>
        /// Because EnqueueElement checks Count &gt; 200 before adding, an add is still accepted at
        /// 200 entries, so it lets the list reach 201; PushElement ignores this cap.
        /// </summary>
        private const int QUEUE_MAX = 200;
        /// <summary>
        /// Worker thread running run; null until Start is called.
        /// </summary>
        private Thread monitor;
        /// <summary>
        /// Created by Start before the worker runs, so elements can be queued once it returns.
        /// </summary>
        private volatile List<ImageWriterElement> queue;
        /// <summary>
        /// Set by Stop and polled by the worker between jobs; volatile so the worker sees the
        /// change without taking a lock.
        /// </summary>
        private volatile bool stop;

        public ImageWriter() {
            
        }

        public void EnqueueElement(ImageWriterElement el) {
            try {
                // Before Start has created the list, locking on null throws and the catch only
                // logs it, so the element is lost.
                lock (queue) {
                    // A full queue drops the new element silently; the caller gets no signal.
                    if (queue.Count > QUEUE_MAX)
                        return;
                    queue.Add(el); //add to the last part of queue
                }
            } catch (Exception ex) {
                Console.Write(String.Format("EnqueueElement Exception : {0}", ex.Message));
            }
        }

        /// <summary>
        /// Inserting at index 0 makes this the next element the worker takes, ahead of everything
        /// already queued.
        /// </summary>
        public void PushElement(ImageWriterElement el) {
            try {
                lock (queue) {
                    queue.Insert(0, el); //add to the first part of queue        
                }
            } catch (Exception ex) {
                Console.Write(String.Format("PushElement Exception : {0}", ex.Message));
            }
        }

        /// <summary>
        /// Takes the oldest entry from the front; null means the list was empty or an exception was
        /// logged. Both loops in run use this.
        /// </summary>
        public ImageWriterElement DequeueElement() {
            ImageWriterElement el = null;
            try {
                lock (queue) {
                    if (queue.Count == 0)
                        return null;

                    el = queue[0];
                    queue.RemoveAt(0);
                }
            } catch (Exception ex) {
                Console.Write(String.Format("DequeueElement Exception : {0}", ex.Message));
                el = null;
            }
            return el;
        }

        /// <summary>
        /// Removes and returns the entry at the back, the opposite end from DequeueElement; null
        /// when empty.
        /// </summary>
        public ImageWriterElement PopElement() {
            ImageWriterElement el = null;
            try {
                lock (queue) {
                    if (queue.Count == 0)
                        return null;

                    el = queue[(queue.Count - 1)];
                    queue.RemoveAt(queue.Count - 1);
                }
            } catch (Exception ex) {
                Console.Write(String.Format("PopElement Exception : {0}", ex.Message));
                el = null;
            }

            return el;
        }

        /// <summary>
        /// Drops every queued TimedCapture element and keeps the rest in their order.
        /// </summary>
        public void RemoveDelayedElements() {
            try {
                lock (queue) {
                    if (queue.Count == 0) return;

                    // Walking backward keeps RemoveAt from shifting entries not yet checked; a
                    // forward loop would skip the element right after each removal.
                    for (int i = queue.Count - 1; i >= 0; i--) {
                        if (queue[i].WriterMode == ImageWriterConstants.TimedCapture)
                            queue.RemoveAt(i);
                    }                    
                }
            } catch (Exception ex) { 
                Console.Write(String.Format("PopElement Exception : {0}", ex.Message));
            }
        } 

        /// <summary>
        /// True only while the worker thread is alive, so it turns false once run returns after
        /// Stop.
        /// </summary>
        public bool isStarted {
            get {
                if (monitor == null) return false;
                return monitor.IsAlive;
            }
        }

        /// <summary>
        /// Each call replaces the queue, so anything queued before a restart is lost.
        /// </summary>
        public bool Start() {
            stop = false;
            queue = new List<ImageWriterElement>();
            monitor = new Thread(run);
            monitor.Name = "ImageWriter";
            monitor.Start();
            // Reflects the thread state immediately after Thread.Start.
            return monitor.IsAlive;
        }

        public void Stop() {
            if (monitor != null && monitor.IsAlive) {
                stop = true;
                // Join blocks the caller until run has finished draining the queue, so Stop may
                // wait through several saves.
                monitor.Join();
            }
        }

        private void run() {
            ImageWriterElement job = null;
            
            // While busy, the worker pauses 10 ms between saves; while idle, it polls every 100
            // ms.
            while (!stop) {                
                job = DequeueElement();
                if (job != null) {
                    saveImage(job);
                    Thread.Sleep(10);
                } else {
                    Thread.Sleep(100);
                }
            }

            // After Stop, remaining elements are saved in order until the list is empty or a
            // TimedCapture element comes up. That element is dequeued without saving and the loop
            // ends, leaving later ones queued. Example: [Capture A, TimedCapture T, Capture B]
            // saves A, discards T and leaves B in the list.
            while ((job = DequeueElement()) != null) {
                if (job.WriterMode == ImageWriterConstants.TimedCapture) break;
                saveImage(job);
            }
        }

        private void saveImage(ImageWriterElement el) {
            // e stays null when nobody was subscribed at this point.
            ImageWriteCompletedEventArgs e = null;
            try {
                Configurations configs = Configurations.GetInstance();                
                if (WriteCompleted != null) {
                    e = new ImageWriteCompletedEventArgs();
                    e.WriteMode = el.WriterMode;
                    e.Filename = el.Filename;
                }

                // Locking the shared Configurations instance keeps folder creation, counter
                // increment and name building together against other code that holds the same
                // lock.
                lock (configs) {
                    //target directory check
                    if (! File.Exists(configs.CaptureTargetFolder)) {
                        try {
                            Directory.CreateDirectory(configs.CaptureTargetFolder);
                        } catch (Exception) {
                            //Do nothing if directory creation failed
                        } 
                    }

                    // Only capture modes get a generated name. Other modes keep the Filename the
                    // caller set, and its extension picks the format below.
                    if (el.WriterMode == ImageWriterConstants.Capture || el.WriterMode == ImageWriterConstants.TimedCapture) {
                        switch (configs.CaptureNamingType) {
                            case CaptureNamingTypes.Number:
                                // The counter advances only inside this lock; for example counter
                                // 42 gives "<name>-00042" inside the capture folder.
                                el.Filename = String.Format(Path.Combine("{0}", "{1}-{2}"), configs.CaptureTargetFolder, configs.CaptureFileName, configs.CaptureCounter++.ToString("00000")); break;
                            // For example, a capture at 14:03:07.250 gives "<name>-140307_250".
                            case CaptureNamingTypes.Time:
                                el.Filename = String.Format(Path.Combine("{0}", "{1}-{2}"), configs.CaptureTargetFolder, configs.CaptureFileName, DateTime.Now.ToString("HHmmss_fff")); break;
                            // Same as Time, with the date in front and a space before the time.
                            case CaptureNamingTypes.DateTime:
                                el.Filename = String.Format(Path.Combine("{0}", "{1}-{2}"), configs.CaptureTargetFolder, configs.CaptureFileName, DateTime.Now.ToString("yyyy-MM-dd HHmmss_fff")); break;
                        }
                        // Without a matching image type a generated name gets no extension, and
                        // then none of the save branches below matches.
                        switch (configs.CaptureImageType) {
                            case CaptureImageTypes.TIFF: el.Filename += ".tif"; break;
                            case CaptureImageTypes.BMP: el.Filename += ".bmp"; break;
                            case CaptureImageTypes.PNG: el.Filename += ".png"; break;
                            case CaptureImageTypes.JPG: el.Filename += ".jpg"; break;
                        }
                        // Subscribers see the generated path rather than the one that was queued.
                        if (e != null)
                            e.Filename = el.Filename;
                    }
                }

                // Rotating 180 degrees and then flipping horizontally amounts to a vertical flip.
                // It changes el.Bitmap in place, so overlays are drawn on the flipped image, and
                // the flipped bitmap is what is saved and handed to subscribers.
                el.Bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
                // Save mode writes the bitmap without overlays, and overlays also need a Preset.
                if (el.WriterMode != ImageWriterConstants.Save && el.Preset != null) {
                    using (Graphics g = Graphics.FromImage(el.Bitmap)) {
                        // The same full-image rectangle is passed as both the drawing area and the
                        // clip area of the ruler.
                        Rectangle cliprect = new Rectangle(0, 0, el.Bitmap.Width, el.Bitmap.Height);
                        g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                        g.SmoothingMode = SmoothingMode.AntiAlias;

                        // Later overlays are drawn over earlier ones, in this order: guideline,
                        // ruler, measured objects, then the current object.
                        if (el.GuideType != GuideLineConstants.None) {
                            OverlayRenderer.DrawGuideline(g, cliprect, el.Preset, el.GuideType, el.GuideColor);
                        }

                        if (el.RulerType != RulerConstants.None) {
                            OverlayRenderer.DrawRuler(g, cliprect, cliprect, el.Preset, el.RulerType, el.RulerOpacity, el.RulerColor, el.ShowDepth, el.Depth);                            
                        }

                        if (el.Objects != null && el.Objects.Count > 0) {
                            OverlayRenderer.DrawMeasuredObjects(g, el.Preset, el.Objects);
                        }

                        if (el.CurrentObject != null) {
                            OverlayRenderer.DrawCurrentObjects(g, cliprect, el.Preset, el.CurrentObject, el.MousePosition);
                        }
                    }
                }

                // The format follows the lower-cased extension; any other extension writes nothing
                // and raises no error.
                string ext = Path.GetExtension(el.Filename).ToLower();
                // ".arm" goes through Document.SaveDocument together with the objects, preset and
                // depth.
                if (ext.Equals(".arm")) {   //ARM
                    Document.SaveDocument(el.Filename, el.Bitmap, el.Objects, el.Preset, el.ShowDepth, el.Depth);
                } else if (ext.Equals(".tif")) {    //TIF
                    // TIFF is written with LZW compression through the GDI+ TIFF encoder, looked
                    // up by MIME type.
                    EncoderParameter encoderCp = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)EncoderValue.CompressionLZW);
                    ImageCodecInfo encoderInfo = Document.GetEncoderInfo("image/tiff");
                    EncoderParameters encoderParams = new EncoderParameters(1);
                    encoderParams.Param[0] = encoderCp;
                    el.Bitmap.Save(el.Filename, encoderInfo, encoderParams);
                } else if (ext.Equals(".bmp")) {    //BMP
                    el.Bitmap.Save(el.Filename, ImageFormat.Bmp);
                } else if (ext.Equals(".png")) {    //PNG
                    el.Bitmap.Save(el.Filename, ImageFormat.Png);                    
                } else if (ext.Equals(".jpg")) {    //JPG
                    Document.SaveJpeg(el.Filename, el.Bitmap);
                }

                // Only Capture mode passes the bitmap to subscribers; TimedCapture and other modes
                // leave Image unset.
                if (el.WriterMode == ImageWriterConstants.Capture && e != null) {
                    e.Image = el.Bitmap;
                }
            } catch (Exception ex) {
                // Any failure in naming, drawing or saving lands here, and the event is still
                // raised below.
                Console.Write(String.Format("PopElement Exception : {0}", ex.Message));
                if (e != null) {
                    e.Result = ImageWriterResult.SYSTEM_ERROR;
                    e.Message = ex.Message;
                }
            }

            if (WriteCompleted != null) {
                WriteCompleted(e);
            }
        }

    }
}
