// Stands in for DirectShowLib (the .NET DirectShow wrapper): the GUIDs, enums, structures, interfaces and helpers
// CameraController uses, as plain managed types. The graph and the simulated camera are in Graph.cs.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: InternalsVisibleTo("TIS.Imaging")]

namespace DirectShowLib {
    public static class MediaType {
        public static readonly Guid Video = new Guid("73646976-0000-0010-8000-00aa00389b71");
    }

    // FOURCC subtypes follow the XXXXXXXX-0000-0010-8000-00AA00389B71 pattern.
    public static class MediaSubType {
        public static readonly Guid ARGB32 = new Guid("e9f7d21c-cf31-47a6-b913-359b12c4e914");
        public static readonly Guid YUY2 = new Guid("32595559-0000-0010-8000-00aa00389b71");
        public static readonly Guid YV12 = new Guid("32315659-0000-0010-8000-00aa00389b71");
        public static readonly Guid YVYU = new Guid("55595659-0000-0010-8000-00aa00389b71");
        public static readonly Guid YUYV = new Guid("56595559-0000-0010-8000-00aa00389b71");
        public static readonly Guid UYVY = new Guid("59565955-0000-0010-8000-00aa00389b71");
    }

    public static class FormatType {
        public static readonly Guid VideoInfo = new Guid("e5cc6dbd-0234-4949-ab3f-c1911f3e6568");
    }

    public static class FilterCategory {
        public static readonly Guid VideoInputDevice = new Guid("c40098e9-3904-41d3-8df3-b88acae70959");
        public static readonly Guid AMKSCrossbar = new Guid("4ff01f65-c5d8-4a84-b04b-816408aba992");
    }

    public static class PinCategory {
        public static readonly Guid Capture = new Guid("f3e0c59d-de64-40bf-8f1b-3684a9c8c887");
        public static readonly Guid AnalogVideoIn = new Guid("86af976b-6ae2-48a8-bbff-fab591a149c9");
        public static readonly Guid VideoPort = new Guid("b3039005-0831-4a68-8f86-933db3aa3bc2");
    }

    public enum PinDirection { Input, Output }
    public enum OABool { False = 0 }
    public enum VMRAspectRatioMode { LetterBox }
    public enum VfwCompressDialogs { Config }
    [Flags] public enum VideoControlFlags { FlipVertical = 1 }
    [Flags] public enum WindowStyle { Child = 0x40000000, ClipSiblings = 0x04000000, ClipChildren = 0x02000000 }

    [Flags]
    public enum AnalogVideoStandard {
        None = 0, NTSC_M = 0x1, NTSC_M_J = 0x2, NTSC_433 = 0x4,
        PAL_B = 0x10, PAL_D = 0x20, PAL_G = 0x40, PAL_H = 0x80, PAL_I = 0x100, PAL_M = 0x200, PAL_N = 0x400, PAL_60 = 0x800,
        SECAM_B = 0x1000, SECAM_D = 0x2000, SECAM_G = 0x4000, SECAM_H = 0x8000, SECAM_K = 0x10000, SECAM_K1 = 0x20000,
        SECAM_L = 0x40000, SECAM_L1 = 0x80000, PAL_N_COMBO = 0x100000
    }

    public static class DsHlp {
        public static readonly OABool OATRUE = (OABool)(-1);
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct DsRect {
        public int left, top, right, bottom;

        public static implicit operator Rectangle(DsRect r) {
            return Rectangle.FromLTRB(r.left, r.top, r.right, r.bottom);
        }

        public override bool Equals(object obj) {
            if (obj is Rectangle) return (Rectangle)this == (Rectangle)obj;
            return obj is DsRect && (Rectangle)(DsRect)obj == (Rectangle)this;
        }

        public override int GetHashCode() {
            return ((Rectangle)this).GetHashCode();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct BitmapInfoHeader {
        public int Width, Height;
        public short BitCount;
    }

    /// <summary>
    /// Holds only some of DirectShow's VIDEOINFOHEADER fields: it has no bit rates, and
    /// BitmapInfoHeader keeps only size and bit depth. Its marshaled layout and size therefore
    /// differ from the real structure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class VideoInfoHeader {
        public DsRect SrcRect, TargetRect;
        public long AvgTimePerFrame;
        public BitmapInfoHeader BmiHeader;
    }

    /// <summary>
    /// Lacks the real media type's sample-size, unkPtr and formatSize fields, so a format block's
    /// size does not travel with formatPtr.
    /// </summary>
    public class AMMediaType {
        public Guid majorType, subType, formatType;
        public IntPtr formatPtr;
    }

    public class VideoStreamConfigCaps { }

    public struct FilterInfo {
        public string achName;
        public IFilterGraph pGraph;
    }

    public struct DsCAUUID {
        public int cElems;
        public IntPtr pElems;
    }

    /// <summary>
    /// These interfaces declare only a few of the members of their DirectShow counterparts.
    /// </summary>
    public interface IBaseFilter { int QueryFilterInfo(out FilterInfo pInfo); }
    public interface IPin { int EnumMediaTypes(out IEnumMediaTypes ppEnum); }
    public interface IEnumMediaTypes { int Next(int cMediaTypes, AMMediaType[] ppMediaTypes, IntPtr pcFetched); }
    public interface IMediaSample { }
    public interface IQualProp { }

    public interface IFilterGraph {
        int AddFilter(IBaseFilter pFilter, string pName);
        int RemoveFilter(IBaseFilter pFilter);
        int ConnectDirect(IPin ppinOut, IPin ppinIn, AMMediaType pmt);
    }

    public interface IGraphBuilder : IFilterGraph { int Connect(IPin ppinOut, IPin ppinIn); }

    public interface ICaptureGraphBuilder2 {
        int SetFiltergraph(IGraphBuilder pfg);
        int FindInterface(Guid pCategory, Guid pType, IBaseFilter pbf, Guid riid, out object ppint);
    }

    public interface IMediaControl {
        int Run();
        int Stop();
    }

    public interface IVideoWindow {
        int put_Owner(IntPtr Owner);
        int put_WindowStyle(WindowStyle WindowStyle);
        int put_Visible(OABool Visible);
        int SetWindowPosition(int Left, int Top, int Width, int Height);
        int put_MessageDrain(IntPtr Drain);
    }

    public interface IAMStreamConfig {
        int GetFormat(out AMMediaType pmt);
        int GetNumberOfCapabilities(out int piCount, out int piSize);
        int GetStreamCaps(int iIndex, out AMMediaType ppmt, VideoStreamConfigCaps pSCC);
        int SetFormat(AMMediaType pmt);
    }

    public interface ISampleGrabberCB {
        int SampleCB(double SampleTime, IMediaSample pSample);
        int BufferCB(double SampleTime, IntPtr pBuffer, int BufferLen);
    }

    public interface ISampleGrabber {
        int SetMediaType(AMMediaType pType);
        int GetConnectedMediaType(AMMediaType pType);
        int SetCallback(ISampleGrabberCB pCallback, int WhichMethodToCallback);
    }

    public interface IAMAnalogVideoDecoder {
        int get_AvailableTVFormats(out AnalogVideoStandard lAnalogVideoStandard);
        int put_TVFormat(AnalogVideoStandard lAnalogVideoStandard);
    }

    public interface IAMVideoControl {
        int GetCaps(IPin pPin, out VideoControlFlags pCapsFlags);
        int GetMode(IPin pPin, out VideoControlFlags Mode);
        int SetMode(IPin pPin, VideoControlFlags Mode);
    }

    public interface ISpecifyPropertyPages { int GetPages(out DsCAUUID pPages); }
    public interface IAMVfwCompressDialogs { int ShowDialog(VfwCompressDialogs iDialog, IntPtr hwnd); }
    public interface IVMRAspectRatioControl { int SetAspectRatioMode(VMRAspectRatioMode mode); }

    public static class DsError {
        public static void ThrowExceptionForHR(int hr) {
            if (hr < 0) Marshal.ThrowExceptionForHR(hr);
        }
    }

    public static class DsUtils {
        public static void FreeAMMediaType(AMMediaType mt) {
            if (mt.formatPtr != IntPtr.Zero) Marshal.FreeCoTaskMem(mt.formatPtr);
            mt.formatPtr = IntPtr.Zero;
        }
    }

    public static class DsToString {
        // The name of the MediaSubType field holding the GUID, or the GUID itself.
        public static string MediaSubTypeToString(Guid guid) {
            var f = typeof(MediaSubType).GetFields().FirstOrDefault(x => (Guid)x.GetValue(null) == guid);
            return f != null ? f.Name : guid.ToString();
        }
    }

    public static class DsFindPin {
        public static IPin ByDirection(IBaseFilter vSource, PinDirection vDir, int iIndex) {
            return Node.Of(vSource).Pins.Where(p => p.Dir == vDir).ElementAtOrDefault(iIndex);
        }

        public static IPin ByCategory(IBaseFilter vSource, Guid PinCategory, int iIndex) {
            return Node.Of(vSource).Pins.Where(p => p.Category == PinCategory).ElementAtOrDefault(iIndex);
        }

        public static IPin ByName(IBaseFilter vSource, string vPinName) {
            return Node.Of(vSource).Pins.FirstOrDefault(p => p.Name == vPinName);
        }
    }

    public static class FilterGraphTools {
        // Writes the graph as text: one "filter -> filter" line per connection.
        public static void SaveGraphFile(IGraphBuilder graphBuilder, string fileName) {
            // DirectShowLib's SaveGraphFile writes a GraphEdit storage file instead, and this text
            // file cannot be opened as one.
            File.WriteAllLines(fileName, ((FilterGraph)graphBuilder).Filters.SelectMany(f => f.Pins
                .Where(p => p.Dir == PinDirection.Output && p.Peer != null).Select(p => f.Name + " -> " + p.Peer.Owner.Name)));
        }
    }
}
