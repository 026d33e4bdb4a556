/*
 * Bundles what is needed to write one image file: a writer mode, a target file name and a bitmap.
 * For saving a document it also carries the preset and measured objects; for a capture it carries
 * the overlay state, such as the current object, the mouse position, guideline and ruler styles
 * and colours, ruler opacity and depth display. The full constructor fills every field. The short
 * one sets only mode, file name and bitmap, so the rest keep their initial values: white colours,
 * opacity 100, depth off, and null preset, objects and current object. ToString returns the file
 * name, so a list showing these items shows file names.
 */
using System.Collections.Generic;
using System.Drawing;
using com.calnodex.AdvRtMonitor.common;

namespace com.calnodex.AdvRtMonitor.model
{
    // Screen Capture라는 상위 개념의 Document를 정의하고 이것을 Document 와 이미지로 구분짓는다.
    public class ImageWriterElement
    {
        public ImageWriterConstants WriterMode;
        public string Filename = string.Empty;
        public Bitmap Bitmap;
        // Save Document Elements
        public Preset Preset;
        public List<MObject> Objects;
        // Save Screen Capture Elements
        public MObject CurrentObject;
        public Point MousePosition;
        public GuideLineConstants GuideType;
        public RulerConstants RulerType;
        public Color GuideColor = Color.White;
        public Color RulerColor = Color.White;
        public int RulerOpacity = 100;
        public bool ShowDepth = false;
        public double Depth = 0;
        /// <summary>
        /// Objects, Preset and Bitmap are stored by reference, so changes made to them before the
        /// element is written show in the output.
        /// </summary>
        public ImageWriterElement(ImageWriterConstants writerMode,
                string filename,
                Bitmap bitmap,
                Preset preset,
                List<MObject> objects,
                MObject current,
                Point mouse,
                GuideLineConstants guideType,
                Color guideColor,
                RulerConstants rulerType,
                Color rulerColor, int rulerOpacity,
                bool showDepth,
                double depth)
        {
            // 2019.10.17
            // To maintain
            WriterMode = writerMode;
            Filename = filename;
            Bitmap = bitmap;
            Preset = preset;
            Objects = objects;
            CurrentObject = current;
            MousePosition = mouse;
            GuideType = guideType;
            GuideColor = guideColor;
            RulerType = rulerType;
            RulerColor = rulerColor;
            RulerOpacity = rulerOpacity;
            ShowDepth = showDepth;
            Depth = depth;
        }
        public ImageWriterElement(ImageWriterConstants writerMode, string filename, Bitmap bitmap)
        {
            WriterMode = writerMode;
            Filename = filename;
            Bitmap = bitmap;
        }
        public override string ToString()
        {
            return Filename;
        }
    }
}
