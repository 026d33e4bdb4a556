/*
 * Static pixel helpers: one copies a bitmap into a tightly packed 24-bit byte array, and the other
 * reads one colour from a packed LibTiff integer raster.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System;
using System.Runtime.InteropServices;
using BitMiracle.LibTiff.Classic;
using com.calnodex.AdvRtMonitor.common;
using com.calnodex.AdvRtMonitor.model;

namespace com.calnodex.AdvRtMonitor.controller
{
    class ImagingController
    {

        /// <summary>
        /// Locks the bitmap as 24 bits per pixel and copies all rows, including stride padding,
        /// then packs them into width*3 bytes per row. Example: width 5 gives 15 data bytes per row
        /// but a stride of 16, so each copy takes 15 bytes while the source index advances 16.
        /// Bytes keep GDI+'s blue, green, red order.
        /// </summary>
        public static byte[] GetImageRasterBytes(Bitmap img) {
            byte[] retVal = null;

            //http://www.dreamincode.net/forums/topic/51904-fast-bitmap-processing/
            Rectangle rect = new Rectangle(0, 0, img.Width, img.Height);
            System.Drawing.Imaging.BitmapData bmpData = img.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            byte[] bytes = new byte[bmpData.Stride * bmpData.Height];
            Marshal.Copy(bmpData.Scan0, bytes, 0, bytes.Length);
            // Unlocked right after copying; later code uses only the copied bytes and the
            // BitmapData sizes.
            img.UnlockBits(bmpData);
            
            retVal = new byte[bmpData.Width * bmpData.Height*3];
            int rowLength = bmpData.Width * 3;
            int bytesIdx = 0;
            for (int row = 0; row < bmpData.Height; row++) {
                System.Array.Copy(bytes, bytesIdx, retVal, row * rowLength, rowLength);                
                bytesIdx += bmpData.Stride;                
            }
           
            return retVal;
        }

        public static Color getSample(int x, int y, int[] raster, int width, int height) {
            // Row-major index: with width 640, x 10 and y 2, sIdx is 1290.
            int sIdx = width * y + x;

            // Tiff.GetR, GetG and GetB pull the colour channels out of a LibTiff packed raster
            // value; alpha is dropped.
            int r = Tiff.GetR(raster[sIdx]); //Supposed to be the fastest calling function (contrary to bitshifting). Need it fastest here since its done on every move/mousedown                                         
            int g = Tiff.GetG(raster[sIdx]);
            int b = Tiff.GetB(raster[sIdx]);

            return Color.FromArgb(r, g, b);
        }
    }
}
