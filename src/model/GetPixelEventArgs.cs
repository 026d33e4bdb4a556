/*
 * Event data carrying an image position, the colour read there and a success flag; the
 * two-argument constructor sets Result to true.
 */
using System;
using System.Drawing;

namespace com.calnodex.AdvRtMonitor.model
{
    public class GetPixelEventArgs : EventArgs
    {
        public Point Position;
        public Color PixelColor;
        public bool Result;
        public GetPixelEventArgs(Point pos, Color color) : this(pos, color, true)
        {

        }
        public GetPixelEventArgs(Point pos, Color color, bool result)
        {
            Position = pos;
            PixelColor = color;
            Result = result;
        }
    }
}
