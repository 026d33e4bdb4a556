// Stands in for DirectShow's filter graph, capture graph builder, sample grabber, default video renderer and video
// input device enumeration (DirectShowLib coclasses and DsDevice), in managed code. The one device is a simulated
// camera: its running graph sends a moving 32-bit test picture, bottom-up, at 15 fps to the sample grabber's callback,
// and the renderer draws each frame, as the callback left it, on the window given to IVideoWindow.put_Owner.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Windows.Forms;

namespace DirectShowLib {
    internal interface INode { Node Node { get; } }

    // What every filter has: name, graph, pins, and where frames go.
    internal class Node {
        internal string Name;
        internal FilterGraph Graph;
        internal VideoInfoHeader Current;
        internal readonly List<VideoInfoHeader> Formats = new List<VideoInfoHeader>();
        internal readonly List<Pin> Pins = new List<Pin>();
        internal Action<double, IntPtr, int> Receive = delegate { };
        internal Action Run = delegate { }, Stop = delegate { };

        internal static Node Of(IBaseFilter f) {
            return ((INode)f).Node;
        }

        internal void AddPin(PinDirection dir, string name, Guid category) {
            Pins.Add(new Pin(this, dir, name, category));
        }

        // The source's own format, otherwise the one of the filter upstream.
        internal VideoInfoHeader Format {
            get {
                Pin input = Pins.Find(p => p.Dir == PinDirection.Input);
                return Current ?? (input != null && input.Peer != null ? input.Peer.Owner.Format : null);
            }
        }

        internal void Send(double time, IntPtr buffer, int length) {
            Pin output = Pins.Find(p => p.Dir == PinDirection.Output);
            if (output != null && output.Peer != null) output.Peer.Owner.Receive(time, buffer, length);
        }

        internal int Info(out FilterInfo info) {
            info = new FilterInfo();
            info.achName = Name;
            info.pGraph = Graph;
            return 0;
        }
    }

    internal class Pin : IPin, IAMStreamConfig {
        internal readonly Node Owner;
        internal readonly PinDirection Dir;
        internal readonly string Name;
        internal readonly Guid Category;
        internal Pin Peer;

        internal Pin(Node owner, PinDirection dir, string name, Guid category) {
            Owner = owner;
            Dir = dir;
            Name = name;
            Category = category;
        }

        // Fills mt with a video type whose format block is a copy of v in CoTaskMem (freed by DsUtils.FreeAMMediaType).
        internal static AMMediaType Fill(AMMediaType mt, VideoInfoHeader v) {
            mt.majorType = MediaType.Video;
            mt.subType = MediaSubType.ARGB32;
            mt.formatType = FormatType.VideoInfo;
            mt.formatPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(v));
            Marshal.StructureToPtr(v, mt.formatPtr, false);
            return mt;
        }

        public int EnumMediaTypes(out IEnumMediaTypes ppEnum) {
            ppEnum = new MediaTypes(Owner.Formats);
            return 0;
        }

        public int GetFormat(out AMMediaType pmt) {
            pmt = Fill(new AMMediaType(), Owner.Format);
            return 0;
        }

        /// <summary>
        /// piSize is left 0, and GetStreamCaps below leaves pSCC unfilled. A DirectShow capture pin
        /// gives the size of its caps structure and fills it for each index.
        /// </summary>
        public int GetNumberOfCapabilities(out int piCount, out int piSize) {
            piCount = Owner.Formats.Count;
            piSize = 0;
            return 0;
        }

        public int GetStreamCaps(int iIndex, out AMMediaType ppmt, VideoStreamConfigCaps pSCC) {
            ppmt = Fill(new AMMediaType(), Owner.Formats[iIndex]);
            return 0;
        }

        /// <summary>
        /// Takes any format block without checking it against the capabilities, unlike a real
        /// capture pin, which rejects sizes it cannot produce. The camera reads the new size only
        /// when its stream thread starts.
        /// </summary>
        public int SetFormat(AMMediaType pmt) {
            Owner.Current = (VideoInfoHeader)Marshal.PtrToStructure(pmt.formatPtr, typeof(VideoInfoHeader));
            return 0;
        }
    }

    internal class MediaTypes : IEnumMediaTypes {
        readonly List<VideoInfoHeader> formats;
        int next;

        internal MediaTypes(List<VideoInfoHeader> formats) {
            this.formats = formats;
        }

        /// <summary>
        /// Hands out one type per call whatever cMediaTypes asks for and never writes a count to
        /// pcFetched. DirectShow's IEnumMediaTypes.Next fills up to cMediaTypes entries and reports
        /// how many it fetched. Past the end it returns 1, as the real one does.
        /// </summary>
        public int Next(int cMediaTypes, AMMediaType[] ppMediaTypes, IntPtr pcFetched) {
            if (next >= formats.Count) return 1;
            ppMediaTypes[0] = Pin.Fill(new AMMediaType(), formats[next++]);
            return 0;
        }
    }

    public class FilterGraph : IGraphBuilder, IMediaControl, IVideoWindow {
        internal readonly List<Node> Filters = new List<Node>();
        internal IntPtr Owner;
        internal bool Visible;
        internal Rectangle Position;

        public int AddFilter(IBaseFilter pFilter, string pName) {
            Node n = Node.Of(pFilter);
            n.Name = pName;
            n.Graph = this;
            Filters.Add(n);
            return 0;
        }

        /// <summary>
        /// Only drops the filter from the list, so its pins keep their Peer links. DirectShow's
        /// RemoveFilter also disconnects them.
        /// </summary>
        public int RemoveFilter(IBaseFilter pFilter) {
            Filters.Remove(Node.Of(pFilter));
            return 0;
        }

        /// <summary>
        /// Just links the two pins and always succeeds: no media type is negotiated and no filters
        /// are inserted. DirectShow's Connect can add intermediate filters or fail on incompatible
        /// pins.
        /// </summary>
        public int Connect(IPin ppinOut, IPin ppinIn) {
            ((Pin)ppinOut).Peer = (Pin)ppinIn;
            ((Pin)ppinIn).Peer = (Pin)ppinOut;
            return 0;
        }

        /// <summary>
        /// pmt is ignored here, while DirectShow's ConnectDirect uses it to fix the connection
        /// type.
        /// </summary>
        public int ConnectDirect(IPin ppinOut, IPin ppinIn, AMMediaType pmt) {
            return Connect(ppinOut, ppinIn);
        }

        public int Run() {
            Filters.ForEach(n => n.Run());
            return 0;
        }

        public int Stop() {
            Filters.ForEach(n => n.Stop());
            return 0;
        }

        public int put_Owner(IntPtr Owner) {
            this.Owner = Owner;
            return 0;
        }

        /// <summary>
        /// The style is ignored, whereas DirectShow's video window applies it.
        /// </summary>
        public int put_WindowStyle(WindowStyle WindowStyle) {
            return 0;
        }

        public int put_Visible(OABool Visible) {
            this.Visible = Visible != OABool.False;
            return 0;
        }

        public int SetWindowPosition(int Left, int Top, int Width, int Height) {
            Position = new Rectangle(Left, Top, Width, Height);
            return 0;
        }

        // The renderer draws on the owner window itself, so its messages already go there.
        public int put_MessageDrain(IntPtr Drain) {
            return 0;
        }
    }

    public class CaptureGraphBuilder2 : ICaptureGraphBuilder2 {
        public int SetFiltergraph(IGraphBuilder pfg) {
            return 0;
        }

        // The first pin of the category, or else the filter, that implements riid.
        public int FindInterface(Guid pCategory, Guid pType, IBaseFilter pbf, Guid riid, out object ppint) {
            ppint = Node.Of(pbf).Pins.Where(p => p.Category == pCategory).Cast<object>().Concat(new object[] { pbf })
                .FirstOrDefault(o => o.GetType().GetInterfaces().Any(t => t.GUID == riid));
            return ppint != null ? 0 : unchecked((int)0x80004002);
        }
    }

    public class SampleGrabber : ISampleGrabber, IBaseFilter, INode {
        readonly Node node = new Node();
        ISampleGrabberCB callback;

        public SampleGrabber() {
            node.AddPin(PinDirection.Input, "Input", Guid.Empty);
            node.AddPin(PinDirection.Output, "Output", Guid.Empty);
            node.Receive = (time, buffer, length) => {
                if (callback != null) callback.BufferCB(time, buffer, length);
                node.Send(time, buffer, length);
            };
        }

        Node INode.Node { get { return node; } }

        public int QueryFilterInfo(out FilterInfo pInfo) {
            return node.Info(out pInfo);
        }

        /// <summary>
        /// Ignored, so any upstream type is accepted, while DirectShow's sample grabber rejects
        /// connections that don't match the type set here.
        /// </summary>
        public int SetMediaType(AMMediaType pType) {
            return 0;
        }

        public int GetConnectedMediaType(AMMediaType pType) {
            if (node.Format == null) return unchecked((int)0x80040209);
            Pin.Fill(pType, node.Format);
            return 0;
        }

        /// <summary>
        /// WhichMethodToCallback is ignored and BufferCB is always called, whereas the DirectShow
        /// grabber calls SampleCB for 0 and BufferCB for 1.
        /// </summary>
        public int SetCallback(ISampleGrabberCB pCallback, int WhichMethodToCallback) {
            callback = pCallback;
            return 0;
        }
    }

    public class VideoRendererDefault : IBaseFilter, INode {
        readonly Node node = new Node();
        volatile bool drawing;

        public VideoRendererDefault() {
            node.AddPin(PinDirection.Input, "Input", Guid.Empty);
            node.Receive = Show;
        }

        Node INode.Node { get { return node; } }

        public int QueryFilterInfo(out FilterInfo pInfo) {
            return node.Info(out pInfo);
        }

        // Copies the bottom-up frame upright and draws it on the owner window on its UI thread; frames that come
        // while the previous one is still waiting to be drawn are dropped.
        void Show(double time, IntPtr buffer, int length) {
            FilterGraph g = node.Graph;
            Control owner = g.Owner == IntPtr.Zero ? null : Control.FromHandle(g.Owner);
            if (owner == null || !g.Visible || drawing || !owner.IsHandleCreated) return;
            int w = node.Format.BmiHeader.Width, h = node.Format.BmiHeader.Height;
            Bitmap frame;
            using (Bitmap b = new Bitmap(w, h, length / h, PixelFormat.Format32bppRgb, buffer)) {
                frame = b.Clone(new Rectangle(0, 0, w, h), PixelFormat.Format32bppRgb);
            }
            frame.RotateFlip(RotateFlipType.RotateNoneFlipY);
            Rectangle position = g.Position;
            drawing = true;
            owner.BeginInvoke((MethodInvoker)delegate {
                using (frame)
                using (Graphics gr = owner.CreateGraphics()) {
                    gr.DrawImage(frame, position);
                }
                drawing = false;
            });
        }
    }

    // The simulated camera: colour bars and a grey ramp scrolling sideways, and a box going round in circles.
    [Guid("8dee4c4e-c62d-4732-9e56-3ee76e14e2f5")]
    internal class Camera : IBaseFilter, INode {
        internal const string DeviceName = "ACQUCAM USB Camera";
        // Red, green and blue gains: a warm cast until a one-push white balance (TIS.Imaging) sets them even.
        internal static float[] Gain = { 1f, 0.85f, 0.7f };
        static readonly int[] Bars = { 0xFFFFFF, 0xFFFF00, 0x00FFFF, 0x00FF00, 0xFF00FF, 0xFF0000, 0x0000FF, 0x000000 };
        readonly Node node = new Node();
        volatile bool running;
        Thread stream;

        internal Camera() {
            foreach (Size s in new[] { new Size(640, 480), new Size(800, 600), new Size(1280, 960) }) {
                VideoInfoHeader v = new VideoInfoHeader();
                v.AvgTimePerFrame = 10000000 / 15;
                v.BmiHeader.Width = s.Width;
                v.BmiHeader.Height = s.Height;
                v.BmiHeader.BitCount = 32;
                node.Formats.Add(v);
            }
            node.Current = node.Formats[0];
            node.AddPin(PinDirection.Output, "Capture", PinCategory.Capture);
            node.Run = () => {
                running = true;
                stream = new Thread(Stream) { IsBackground = true };
                stream.Start();
                AppDomain.CurrentDomain.ProcessExit += StopWithProcess;
            };
            node.Stop = () => {
                running = false;
                AppDomain.CurrentDomain.ProcessExit -= StopWithProcess;
            };
        }

        // Like a real driver, the camera stops with the process: at shutdown Mono ends a background thread that is still
        // running with pthread_exit, whose unwinding through the thread's managed frames crashes it.
        void StopWithProcess(object sender, EventArgs e) {
            running = false;
            stream.Join(1000);
        }

        Node INode.Node { get { return node; } }

        public int QueryFilterInfo(out FilterInfo pInfo) {
            return node.Info(out pInfo);
        }

        void Stream() {
            int w = node.Current.BmiHeader.Width, h = node.Current.BmiHeader.Height;
            int[] pixels = new int[w * h];
            IntPtr buffer = Marshal.AllocHGlobal(pixels.Length * 4);
            Stopwatch clock = Stopwatch.StartNew();
            for (int n = 0; running; n++) {
                Draw(pixels, w, h, n);
                Marshal.Copy(pixels, 0, buffer, pixels.Length);
                node.Send(clock.Elapsed.TotalSeconds, buffer, pixels.Length * 4);
                int wait = (int)((n + 1) * 1000L / 15 - clock.ElapsedMilliseconds);
                if (wait > 0) Thread.Sleep(wait);
            }
            Marshal.FreeHGlobal(buffer);
        }

        static void Draw(int[] pixels, int w, int h, int n) {
            float[] gain = Gain;
            int boxX = (int)(w / 2 + w / 4 * Math.Cos(n * 0.1)), boxY = (int)(h / 2 + h / 4 * Math.Sin(n * 0.1)), box = h / 10;
            for (int y = 0; y < h; y++) {
                for (int x = 0; x < w; x++) {
                    int xs = (x + n * 4) % w;
                    int rgb = y < h * 2 / 3 ? Bars[xs * 8 / w] : xs * 256 / w * 0x010101;
                    if (Math.Abs(x - boxX) < box && Math.Abs(y - boxY) < box) rgb ^= 0xFFFFFF;
                    pixels[(h - 1 - y) * w + x] = unchecked((int)0xFF000000) | (int)((rgb >> 16 & 255) * gain[0]) << 16
                        | (int)((rgb >> 8 & 255) * gain[1]) << 8 | (int)((rgb & 255) * gain[2]);
                }
            }
        }
    }

    public class DsDevice {
        DsDevice(string name) {
            Name = name;
            Mon = new CameraMoniker();
        }

        public string Name { get; private set; }
        public Guid ClassID { get { return typeof(Camera).GUID; } }
        public IMoniker Mon { get; private set; }

        public static DsDevice[] GetDevicesOfCat(Guid FilterCategory) {
            // Always reports the one simulated camera for the video input category and nothing for
            // any other category, instead of enumerating the system's devices.
            if (FilterCategory == DirectShowLib.FilterCategory.VideoInputDevice) return new[] { new DsDevice(Camera.DeviceName) };
            return new DsDevice[0];
        }
    }

    // Binding the device's moniker makes a new camera filter; nothing else is asked of it.
    internal class CameraMoniker : IMoniker {
        public void BindToObject(IBindCtx pbc, IMoniker pmkToLeft, ref Guid riidResult, out object ppvResult) {
            ppvResult = new Camera();
        }

        public void BindToStorage(IBindCtx pbc, IMoniker pmkToLeft, ref Guid riid, out object ppvObj) { throw new NotSupportedException(); }
        public void CommonPrefixWith(IMoniker pmkOther, out IMoniker ppmkPrefix) { throw new NotSupportedException(); }
        public void ComposeWith(IMoniker pmkRight, bool fOnlyIfNotGeneric, out IMoniker ppmkComposite) { throw new NotSupportedException(); }
        public void Enum(bool fForward, out IEnumMoniker ppenumMoniker) { throw new NotSupportedException(); }
        public void GetClassID(out Guid pClassID) { throw new NotSupportedException(); }
        public void GetDisplayName(IBindCtx pbc, IMoniker pmkToLeft, out string ppszDisplayName) { throw new NotSupportedException(); }
        public void GetSizeMax(out long pcbSize) { throw new NotSupportedException(); }
        public void GetTimeOfLastChange(IBindCtx pbc, IMoniker pmkToLeft, out System.Runtime.InteropServices.ComTypes.FILETIME pFileTime) { throw new NotSupportedException(); }
        public void Hash(out int pdwHash) { throw new NotSupportedException(); }
        public void Inverse(out IMoniker ppmk) { throw new NotSupportedException(); }
        public int IsDirty() { throw new NotSupportedException(); }
        public int IsEqual(IMoniker pmkOtherMoniker) { throw new NotSupportedException(); }
        public int IsRunning(IBindCtx pbc, IMoniker pmkToLeft, IMoniker pmkNewlyRunning) { throw new NotSupportedException(); }
        public int IsSystemMoniker(out int pdwMksys) { throw new NotSupportedException(); }
        public void Load(IStream pStm) { throw new NotSupportedException(); }
        public void ParseDisplayName(IBindCtx pbc, IMoniker pmkToLeft, string pszDisplayName, out int pchEaten, out IMoniker ppmkOut) { throw new NotSupportedException(); }
        public void Reduce(IBindCtx pbc, int dwReduceHowFar, ref IMoniker ppmkToLeft, out IMoniker ppmkReduced) { throw new NotSupportedException(); }
        public void RelativePathTo(IMoniker pmkOther, out IMoniker ppmkRelPath) { throw new NotSupportedException(); }
        public void Save(IStream pStm, bool fClearDirty) { throw new NotSupportedException(); }
    }
}
