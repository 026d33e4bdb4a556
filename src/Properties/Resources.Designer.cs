// Strongly typed access to Properties/Resources.resx (placeholder images and the colour picker cursor).
using System.Drawing;
using System.Resources;

namespace com.calnodex.AdvRtMonitor.Properties
{
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("com.calnodex.AdvRtMonitor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap adcapture { get { return (Bitmap)ResourceManager.GetObject("adcapture"); } }
        internal static Bitmap angle { get { return (Bitmap)ResourceManager.GetObject("angle"); } }
        internal static Bitmap apply { get { return (Bitmap)ResourceManager.GetObject("apply"); } }
        internal static Bitmap auto { get { return (Bitmap)ResourceManager.GetObject("auto"); } }
        internal static Bitmap brightness { get { return (Bitmap)ResourceManager.GetObject("brightness"); } }
        internal static Bitmap calibration { get { return (Bitmap)ResourceManager.GetObject("calibration"); } }
        internal static Bitmap capture { get { return (Bitmap)ResourceManager.GetObject("capture"); } }
        internal static Bitmap capture_option { get { return (Bitmap)ResourceManager.GetObject("capture_option"); } }
        internal static Bitmap circle { get { return (Bitmap)ResourceManager.GetObject("circle"); } }
        internal static Bitmap circle3d { get { return (Bitmap)ResourceManager.GetObject("circle3d"); } }
        internal static Bitmap circular { get { return (Bitmap)ResourceManager.GetObject("circular"); } }
        internal static byte[] color_picker { get { return (byte[])ResourceManager.GetObject("color_picker"); } }
        internal static Bitmap colorize { get { return (Bitmap)ResourceManager.GetObject("colorize"); } }
        internal static Bitmap contrast { get { return (Bitmap)ResourceManager.GetObject("contrast"); } }
        internal static Bitmap distance { get { return (Bitmap)ResourceManager.GetObject("distance"); } }
        internal static Bitmap distanceH { get { return (Bitmap)ResourceManager.GetObject("distanceH"); } }
        internal static Bitmap distanceV { get { return (Bitmap)ResourceManager.GetObject("distanceV"); } }
        internal static Bitmap exe { get { return (Bitmap)ResourceManager.GetObject("exe"); } }
        internal static Bitmap filename { get { return (Bitmap)ResourceManager.GetObject("filename"); } }
        internal static Bitmap folder { get { return (Bitmap)ResourceManager.GetObject("folder"); } }
        internal static Bitmap freezing { get { return (Bitmap)ResourceManager.GetObject("freezing"); } }
        internal static Bitmap fullscreen { get { return (Bitmap)ResourceManager.GetObject("fullscreen"); } }
        internal static Bitmap gamma { get { return (Bitmap)ResourceManager.GetObject("gamma"); } }
        internal static Bitmap gear { get { return (Bitmap)ResourceManager.GetObject("gear"); } }
        internal static Bitmap grayscale { get { return (Bitmap)ResourceManager.GetObject("grayscale"); } }
        internal static Bitmap grid { get { return (Bitmap)ResourceManager.GetObject("grid"); } }
        internal static Bitmap gridline { get { return (Bitmap)ResourceManager.GetObject("gridline"); } }
        internal static Bitmap guideoption { get { return (Bitmap)ResourceManager.GetObject("guideoption"); } }
        internal static Bitmap imageeffect { get { return (Bitmap)ResourceManager.GetObject("imageeffect"); } }
        internal static Bitmap informations { get { return (Bitmap)ResourceManager.GetObject("informations"); } }
        internal static Bitmap lastcapture { get { return (Bitmap)ResourceManager.GetObject("lastcapture"); } }
        internal static Bitmap negative { get { return (Bitmap)ResourceManager.GetObject("negative"); } }
        internal static Bitmap none { get { return (Bitmap)ResourceManager.GetObject("none"); } }
        internal static Bitmap openDocument { get { return (Bitmap)ResourceManager.GetObject("openDocument"); } }
        internal static Bitmap options { get { return (Bitmap)ResourceManager.GetObject("options"); } }
        internal static Bitmap pagesetup { get { return (Bitmap)ResourceManager.GetObject("pagesetup"); } }
        internal static Bitmap point { get { return (Bitmap)ResourceManager.GetObject("point"); } }
        internal static Bitmap poly { get { return (Bitmap)ResourceManager.GetObject("poly"); } }
        internal static Bitmap preset { get { return (Bitmap)ResourceManager.GetObject("preset"); } }
        internal static Bitmap printer { get { return (Bitmap)ResourceManager.GetObject("printer"); } }
        internal static Bitmap rect { get { return (Bitmap)ResourceManager.GetObject("rect"); } }
        internal static Bitmap refresh { get { return (Bitmap)ResourceManager.GetObject("refresh"); } }
        internal static Bitmap resize { get { return (Bitmap)ResourceManager.GetObject("resize"); } }
        internal static Bitmap rulerposition { get { return (Bitmap)ResourceManager.GetObject("rulerposition"); } }
        internal static Bitmap rulersize { get { return (Bitmap)ResourceManager.GetObject("rulersize"); } }
        internal static Bitmap saturation { get { return (Bitmap)ResourceManager.GetObject("saturation"); } }
        internal static Bitmap saveDocument { get { return (Bitmap)ResourceManager.GetObject("saveDocument"); } }
        internal static Bitmap saveas { get { return (Bitmap)ResourceManager.GetObject("saveas"); } }
        internal static Bitmap showonly { get { return (Bitmap)ResourceManager.GetObject("showonly"); } }
        internal static Bitmap spoid_16 { get { return (Bitmap)ResourceManager.GetObject("spoid_16"); } }
        internal static Bitmap start { get { return (Bitmap)ResourceManager.GetObject("start"); } }
        internal static Bitmap stop { get { return (Bitmap)ResourceManager.GetObject("stop"); } }
        internal static Bitmap tb_in { get { return (Bitmap)ResourceManager.GetObject("tb_in"); } }
        internal static Bitmap tb_reset { get { return (Bitmap)ResourceManager.GetObject("tb_reset"); } }
        internal static Bitmap thumbnail { get { return (Bitmap)ResourceManager.GetObject("thumbnail"); } }
        internal static Bitmap triangle { get { return (Bitmap)ResourceManager.GetObject("triangle"); } }
        internal static Bitmap workspace { get { return (Bitmap)ResourceManager.GetObject("workspace"); } }
    }
}
