using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using com.calnodex.AdvRtMonitor;
using com.calnodex.AdvRtMonitor.common;
using com.calnodex.AdvRtMonitor.controller;
using com.calnodex.AdvRtMonitor.model;
using com.calnodex.AdvRtMonitor.views;
using Xunit;

namespace AdvRtMonitor.Tests
{
    // Shares the Configurations singleton with other tests that set capture options.
    [Collection("Configurations")]
    public class CameraCaptureTests
    {
        public CameraCaptureTests()
        {
            Assert.NotNull(TestPaths.Root);
        }

        // The device toolbar lists the supported cameras, and choosing one lists its resolutions.
        [Fact]
        public void CameraIsListedWithItsResolutions()
        {
            CameraController.CameraDevice camera = CameraController.GetSupportedCameraDevices().Single();
            Assert.Contains("ACQUCAM", camera.Name);

            var sizes = CameraController.GetSupportedCameraFormat(camera.Name).Select(f => f.CameraSourceRect.Size).ToList();
            Assert.Contains(new Size(640, 480), sizes);
            Assert.Contains(new Size(1280, 960), sizes);
        }

        // Advanced Capture's timer asks for a batch capture, which CameraController queues as a
        // timed capture; the writer names it from the capture options.
        [Fact]
        public void BatchCaptureIsNamedAndWrittenInTheCaptureFolder()
        {
            Configurations conf = Configurations.GetInstance();
            conf.CaptureTargetFolder = TestPaths.File("timed");
            conf.CaptureFileName = "TIMED";
            conf.CaptureNamingType = CaptureNamingTypes.Number;
            conf.CaptureImageType = CaptureImageTypes.BMP;
            conf.CaptureCounter = 3;

            ImageWriter writer = new ImageWriter();
            ImageWriteCompletedEventArgs done = null;
            writer.WriteCompleted += e => done = e;
            writer.Start();
            Thread.Sleep(200);
            writer.EnqueueElement(new ImageWriterElement(ImageWriterConstants.TimedCapture, null, new Bitmap(32, 24)));
            for (int i = 0; i < 50 && done == null; i++) Thread.Sleep(100);
            writer.Stop();

            Assert.NotNull(done);
            Assert.Equal(Path.Combine(TestPaths.File("timed"), "TIMED-00003.bmp"), done.Filename);
            Assert.True(File.Exists(done.Filename));
        }

        // Monitoring starts with no capture format configured (the device's own is kept), and the
        // picked pixel and the frame are read on the UI thread while the camera's thread streams.
        [Fact]
        public void MonitoringStartsWithoutAFormatAndItsFrameIsReadWhileFramesStream()
        {
            Configurations conf = Configurations.GetInstance();
            string name = conf.CaptureDeviceName, guid = conf.CaptureDeviceGuid;
            Program.AppMain = new mdiMain(new string[0]);
            Program.AppMain.Show();
            // The window is painted before the camera streams, as it is when a user starts monitoring.
            for (DateTime shown = DateTime.Now.AddMilliseconds(300); DateTime.Now < shown; System.Windows.Forms.Application.DoEvents()) { }
            frmLiveCamera live = Program.AppMain.liveView;
            try
            {
                conf.CaptureDeviceName = CameraController.GetSupportedCameraDevices().Single().Name;
                conf.CaptureDeviceGuid = null;
                live.SetMonitoring(true);
                Assert.True(live.isStarted);

                for (DateTime end = DateTime.Now.AddSeconds(2); DateTime.Now < end; System.Windows.Forms.Application.DoEvents())
                {
                    live.CameraController.GetPixel(new Point(10, 10));
                }
                Assert.NotEqual(Color.Empty, live.CameraController.GetPixel(new Point(10, 10)));
                using (Bitmap frame = live.CameraController.CameraImage)
                {
                    Assert.Equal(new Size(640, 480), frame.Size);
                }
            }
            finally
            {
                if (live.isStarted) live.SetMonitoring(false);
                Program.AppMain.Close();
                conf.CaptureDeviceName = name;
                conf.CaptureDeviceGuid = guid;
            }
        }
    }
}
