/*
 * Holds a measurement document and moves it between memory and files. It carries the measured
 * objects, the calibration preset, ruler and guideline display settings, descriptive text and a
 * depth reading. Constructors fill the display settings from the Configurations singleton, from a
 * given Configurations, or from another document. The string constructor and Load parse JSON made
 * by JsonMapper and accept it only when its Magic matches and its Version is known, while Save and
 * GetJSONString write the whole object back as compact JSON. The static methods write a TIFF whose
 * image carries the document JSON in a tag, a full-quality JPEG, a tab-separated text export, and
 * an Excel workbook built from each object's ToString line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

using BitMiracle.LibTiff.Classic;

using LitJson;
using com.calnodex.AdvRtMonitor.controller;
using com.calnodex.AdvRtMonitor.common;

using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Model;
using System.Drawing.Imaging;
using System.Drawing;

namespace com.calnodex.AdvRtMonitor.model
{
    // Document
    //
    public class Document
    {
        #region - constants and members -
        
        /// <summary>
        /// Compared with the Magic read from JSON by the string constructor and Load; data with any
        /// other value is ignored, so changing this text means files saved earlier are no longer
        /// accepted.
        /// </summary>
        private const string DocumentMagic = "Advanced Realtim Monitor Document";
        // 2019.08.06 added depth properties
        private const string DocumentVersion = "2.0";
        #endregion

        #region - Properties -
        /// <summary>
        /// Serialized with the rest of the object; readers compare it with DocumentMagic before
        /// copying any data.
        /// </summary>
        public string Magic { get; set; }
        /// <summary>
        /// Readers accept two values: "2.0" data is copied whole, while "1.0" data gives only
        /// preset and objects in the string constructor; Load accepts only "2.0".
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Calibration and unit settings that MObject.Recalculate uses to turn pixel distances into
        /// measured values.
        /// </summary>
        public Preset Preset { get; set; }
        /// <summary>
        /// Some constructors store the list they are given rather than copying it, so the caller
        /// and this document then see the same objects.
        /// </summary>
        public List<MObject> Objects { get; set; }

        /// <summary>
        /// Ruler and guideline settings are stored per document; new documents take them from
        /// Configurations, and the copy constructor takes them from the source document.
        /// </summary>
        public RulerConstants RulerPosition { get; set; }
        public AColor RulerColor { get; set; }
        public int RulerOpacity { get; set; }
        public GuideLineConstants Guideline { get; set; }
        public AColor GuidelineColor { get; set; }

        /// <summary>
        /// Descriptive text fields; only the copy constructor, the string constructor and Load fill
        /// them, so the other constructors leave them null.
        /// </summary>
        public string Author { get; set; }
        public string Article { get; set; }
        public string Keywords { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// The non-JSON constructors set both to the current time; the string constructor and Load
        /// take them from version 2.0 data, and Save refreshes LastUpdated before writing.
        /// </summary>
        public DateTime Created { get; set; }
        public DateTime LastUpdated { get; set; }

        /// <summary>
        /// The lower-case name is also the member name in saved JSON, so renaming it means older
        /// files would no longer fill it.
        /// </summary>
        public bool useDepthMonitor { get; set; }
        public double Depth { get; set; }
        #endregion

        #region - Constructor -

        /// <summary>
        /// Builds an empty document whose display settings and preset come from the Configurations
        /// singleton; JsonMapper.ToObject&lt;Document&gt; also creates its result through this
        /// constructor, so parsing reads Configurations too.
        /// </summary>
        public Document()
        {
            Configurations config = Configurations.GetInstance();
            // 2019.10.21
            // To set display item default values by Configurations
            Magic = DocumentMagic;
            Version = DocumentVersion;
            // Both timestamps get one value, so a new document reports them equal.
            Created = LastUpdated = DateTime.Now;
            RulerPosition = config.RulerPosition;
            RulerColor = config.RulerColor;
            RulerOpacity = config.RulerOpacity;
            Guideline = config.Guideline;
            GuidelineColor = config.GuidelineColor;
            // Takes the Presets entry at CurrentPresetIndex; an index outside the collection
            // throws here and no document is built.
            Preset = config.Presets[config.CurrentPresetIndex];
            Objects = new List<MObject>();
            // 2019.08.08 added depth properties
            useDepthMonitor = false;
            Depth = 0;
        }

        /// <summary>
        /// Gives the same defaults as the parameterless constructor, but reads them from the given
        /// config instead of the singleton.
        /// </summary>
        public Document(Configurations config)
        {
            Magic = DocumentMagic;
            Version = DocumentVersion;
            Created = LastUpdated = DateTime.Now;
            RulerPosition = config.RulerPosition;
            RulerColor = config.RulerColor;
            RulerOpacity = config.RulerOpacity;
            Guideline = config.Guideline;
            GuidelineColor = config.GuidelineColor;
            Preset = config.Presets[config.CurrentPresetIndex];
            Objects = new List<MObject>();
            // 2019.08.08 added and initialize depth properties
            useDepthMonitor = false;
            Depth = 0;
        }
        
        /// <summary>
        /// Wraps existing objects and a preset with display settings from the singleton. The list
        /// is stored, not copied, so later changes to it show in this document and its JSON.
        /// SaveDocument builds the TIFF tag's content this way.
        /// </summary>
        public Document(List<MObject> objects, Preset preset, bool useDepthMonitor, double depth)
        {
            Configurations config = Configurations.GetInstance();
            // 2019.10.21
            // To set display item default values by Configurations
            Magic = DocumentMagic;
            Version = DocumentVersion;
            Created = LastUpdated = DateTime.Now;
            RulerPosition = config.RulerPosition;
            RulerColor = config.RulerColor;
            RulerOpacity = config.RulerOpacity;
            Guideline = config.Guideline;
            GuidelineColor = config.GuidelineColor;
            Preset = preset;
            Objects = objects;
            // 2019.08.08 added depth properties
            this.useDepthMonitor = useDepthMonitor;
            Depth = depth;
        }
        /// <summary>
        /// Properties, ruler, guideline, depth and the object list are taken from doc. The object list is
        /// shared, not copied. A null preset keeps doc's preset.
        /// </summary>
        public Document(Document doc, Preset preset)
        {
            Configurations config = Configurations.GetInstance();
            Magic = DocumentMagic;
            Version = DocumentVersion;
            // Creation and update times restart at the current time rather than being copied from
            // doc.
            Created = LastUpdated = DateTime.Now;
            Author = doc.Author;
            Article = doc.Article;
            Keywords = doc.Keywords;
            Description = doc.Description;
            RulerPosition = doc.RulerPosition;
            RulerColor = doc.RulerColor;
            RulerOpacity = doc.RulerOpacity;
            Guideline = doc.Guideline;
            GuidelineColor = doc.GuidelineColor;
            if (preset == null) {
                Preset = doc.Preset;
            } else {
                Preset = preset;
            }
            Objects = doc.Objects;
            // 2019.08.08 added depth properties
            this.useDepthMonitor = doc.useDepthMonitor;
            Depth = doc.Depth;
        }        
        #endregion

        #region - constructors -

        /// <summary>
        /// Create document from JSON data
        /// </summary>
        /// <param name="json"></param>
        public Document(string json)
        {
            // Magic and Version are set before parsing. When parsing fails or the data is
            // rejected, this object still has them, while Objects and Preset stay null and the
            // timestamps keep their default value.
            Magic = DocumentMagic;
            Version = DocumentVersion;
            JsonReader reader = new JsonReader(json);
            // Relaxed parsing: comments and single-quoted strings are allowed, and JSON members
            // with no matching property are skipped instead of raising an error.
            reader.AllowComments = reader.AllowSingleQuotedStrings = reader.SkipNonMembers = true;
            try
            {
                // Any parse or mapping error is caught below and leaves the object as described
                // above.
                Document doc = JsonMapper.ToObject<Document>(reader);
                if (doc == null) return;
                // Only an exact, case-sensitive match passes; data that fails it is left unapplied
                // and no error is raised.
                if (doc.Magic.Equals(DocumentMagic))
                {
                    // Version 2.0 data is copied whole, including its own timestamps and depth
                    // settings.
                    if (doc.Version.Equals(DocumentVersion))
                    {
                        Author = doc.Author;
                        Article = doc.Article;
                        Keywords = doc.Keywords;
                        Description = doc.Description;
                        Created = doc.Created;
                        LastUpdated = doc.LastUpdated;

                        RulerPosition = doc.RulerPosition;
                        RulerColor = doc.RulerColor;
                        RulerOpacity = doc.RulerOpacity;
                        Guideline = doc.Guideline;
                        GuidelineColor = doc.GuidelineColor;

                        Preset = doc.Preset;
                        Objects = doc.Objects;
                        // 2019.08.08 added depth properties
                        useDepthMonitor = doc.useDepthMonitor;
                        Depth = doc.Depth;
                    }
                    // 2019.08.09 Maintain protocol version to save and read previous version file.
                    else if (doc.Version.Equals("1.0"))
                    {
                        // Version 1.0 data gives only preset and objects. Timestamps, ruler and
                        // guideline come from the current Configurations, and depth monitoring is
                        // switched off. Any other version leaves the object as after a failed
                        // parse.
                        Configurations config = Configurations.GetInstance();
                        // 2019.10.21
                        // To set display item default values by Configurations
                        Created = LastUpdated = DateTime.Now;
                        RulerPosition = config.RulerPosition;
                        RulerColor = config.RulerColor;
                        RulerOpacity = config.RulerOpacity;
                        Guideline = config.Guideline;
                        GuidelineColor = config.GuidelineColor;
                        Preset = doc.Preset;
                        Objects = doc.Objects;
                        // 2019.08.08 added depth properties
                        useDepthMonitor = false;
                        Depth = 0;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region - Private -

        private static string getPointsString(MObject obj, out int lines)
        {
            StringBuilder sb = new StringBuilder();
            // 2019.10.17
            // To fix line issue in MirrorDS
            lines = 1;
            for (int i = 0; i < obj.Points.Count; i++)
            {
                if (i % 4 == 0)
                {
                    if (i != 0)
                    {
                        lines++;
                        sb.AppendLine(",");
                    }
                    sb.AppendFormat("({0}, {1})", obj.Points[i].X, obj.Points[i].Y);
                }
                else
                    sb.AppendFormat(", ({0}, {1})", obj.Points[i].X, obj.Points[i].Y);
            }
            return sb.ToString();
        }
        #region - Save & Load -
        // Save
        public bool Save(string filename)
        {
            // Writes this document as compact JSON to filename, overwriting it. Returns true only
            // when serialization and closing both succeed; any exception is swallowed and shows
            // only as a false result.
            bool result = false;
            StreamWriter writer = null;
            try
            {
                // The time is stamped before serializing so the saved file carries the save time.
                LastUpdated = DateTime.Now;
                // Overwrites any existing file. If serialization throws, the writer is closed
                // below and false is returned.
                JsonWriter jw = new JsonWriter(writer = new StreamWriter(filename));
                jw.PrettyPrint = false;
                JsonMapper.ToJson(this, jw);
                // 2021.06.15
				// To prevent data corruption
                jw.TextWriter.Flush();
                // Closing here also closes writer, because it is the same TextWriter; the second
                // Close in finally does nothing more.
                jw.TextWriter.Close();
                result = true;
            }
            catch (Exception)
            {
            }
            finally
            {
                if (writer != null) writer.Close();
            }
            return result;
        }
        // Load
        public bool Load(string filename)
        {
            // Replaces this document's fields with those of a version 2.0 file and returns true.
            // Unparsable data, a null result, another magic or another version return false and
            // leave the fields unchanged. Unlike the string constructor, version 1.0 is not
            // accepted.
            bool result = false;
            // The StreamReader is opened outside the try, so a missing or locked file throws to
            // the caller instead of returning false; once it is open, finally closes it.
            StreamReader reader = new StreamReader(filename);
            JsonReader jr = new JsonReader(reader);

            try
            {
                // A null Magic or Version in the data throws on Equals below, and the catch turns
                // that into a false result.
                Document doc = JsonMapper.ToObject<Document>(jr);
                if (doc == null) return false;
                if (doc.Magic.Equals(DocumentMagic))
                {
                    if (doc.Version.Equals(DocumentVersion))
                    {
                        Author = doc.Author;
                        Article = doc.Article;
                        Keywords = doc.Keywords;
                        Description = doc.Description;
                        Created = doc.Created;
                        LastUpdated = doc.LastUpdated;

                        RulerPosition = doc.RulerPosition;
                        RulerColor = doc.RulerColor;
                        RulerOpacity = doc.RulerOpacity;
                        Guideline = doc.Guideline;
                        GuidelineColor = doc.GuidelineColor;

                        Preset = doc.Preset;
                        Objects = doc.Objects;
                        result = true;
                    }
                }
            }
            catch (Exception) { }
            finally { reader.Close(); }
            return result;
        }
        #endregion

        /// <summary>
        /// Serializes this document to compact JSON in memory; on any serialization error the
        /// result is an empty string, which SaveDocument replaces with "EMPTY".
        /// </summary>
        public string GetJSONString()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                JsonWriter jw = new JsonWriter(sb);
                jw.PrettyPrint = false;
                JsonMapper.ToJson(this, jw);
                return sb.ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        #endregion

        #region - Static -

        #region - Save & Load TIFF, JPEG -
        /// <summary>
        /// Writes the bitmap as one LZW-compressed strip of 8-bit RGB pixels and stores the
        /// document JSON in TIFF tag 667. Readers must use the same tag number. Errors are written
        /// to the console and thrown on to the caller.
        /// </summary>
        public static void SaveDocument(string filename, Bitmap bmp, List<MObject> objects, Preset preset, bool useDepthMonitor, double depth)
        {
            try
            {

                //bmp 는 이벤트 핸들 함수에서 제공을 해 주기 때문에 String.dispose() 하지 않는다.
                using (Tiff tif = Tiff.Open(filename, "w"))
                {
                    // When Tiff.Open fails, for example on a locked file or a missing folder, it
                    // returns null; nothing is written and the failure is thrown.
                    if (tif != null)
                    {
                        // Width, height, contiguous planar layout, RGB, 8 bits and 3 samples
                        // together describe packed 24-bit pixels; they must match the bytes passed
                        // to WriteEncodedStrip, or readers decode the pixels wrongly.
                        tif.SetField(TiffTag.IMAGEWIDTH, bmp.Width);
                        tif.SetField(TiffTag.IMAGELENGTH, bmp.Height);
                        tif.SetField(TiffTag.COMPRESSION, Compression.LZW);
                        // 2017.09.26 Fixed document save fail bugs.
                        tif.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                        tif.SetField(TiffTag.PHOTOMETRIC, Photometric.RGB);
                        tif.SetField(TiffTag.BITSPERSAMPLE, 8);
                        tif.SetField(TiffTag.SAMPLESPERPIXEL, 3);
                        //
                        Document doc = new Document(objects, preset, useDepthMonitor, depth);
                        // 2019.08.09 Update document last updated after update document all properties.
                        // At setting objects property in previous line.
                        doc.LastUpdated = DateTime.Now;
                        string data = doc.GetJSONString();
                        // When serialization fails, the tag still gets a non-empty text, so the
                        // image is saved without document data.
                        if (string.IsNullOrEmpty(data))
                            data = "EMPTY";
                        tif.SetField(Configurations.TIFFTAG_ARM_ANNOTATION, data);
                        // 2017.09.26 Fixed document save fail bugs.
                        byte[] raster = ImagingController.GetImageRasterBytes(bmp);
                        // Swaps the first and third byte of each three-byte pixel, so a
                        // blue-green-red layout becomes the red-green-blue order declared above. A
                        // 30000-byte raster is treated as 10000 triples.
                        Tiff.SwabArrayOfTriples(raster, 0, raster.Length / 3);
                        tif.WriteEncodedStrip(0, raster, raster.Length);
                    }
                    else
                    {
                        throw new IOException("Cannot write " + filename);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }

        /// <summary>
        /// Saves at JPEG quality 100. Errors, such as a missing JPEG encoder (info is null), are
        /// written to the console and thrown on to the caller.
        /// </summary>
        public static void SaveJpeg(string filename, Bitmap image)
        {
            try
            {
                System.Drawing.Imaging.EncoderParameter p;
                System.Drawing.Imaging.ImageCodecInfo info;
                System.Drawing.Imaging.EncoderParameters ps;
                // Quality 100 asks the encoder for its least lossy setting.
                p = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);
                info = GetEncoderInfo("image/jpeg");
                ps = new EncoderParameters(1);
                ps.Param[0] = p;
                // 2017.07.28 Fixed file save method that is GDI+ occur exception error.
                image.Save(filename, info, ps);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }
        // Gets the encoder info for an image MIME type (jpg, png, etc.).
        public static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            // Linear scan of the installed GDI+ encoders, comparing MIME types with a
            // case-sensitive ==. The first match wins and null means no match, so "image/JPEG"
            // does not find an encoder that reports "image/jpeg".
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();

            for (j = 0; j < encoders.Length; ++j)
            {

                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }
        #endregion
        #region - Save & Load CSV -
        /// <summary>
        /// Reads the whole file into memory and adds it to the workbook as a JPEG picture,
        /// returning the picture index that anchors refer to. The data is declared as JPEG, not
        /// detected, so callers must pass JPEG files.
        /// </summary>
        private static int LoadImage(string path, HSSFWorkbook wb)
        {
            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
            byte[] bytes = new byte[fileStream.Length];
            fileStream.Read(bytes, 0, (int)fileStream.Length);
            fileStream.Close();
            return wb.AddPicture(bytes, NPOI.SS.UserModel.PictureType.JPEG);
        }
        /// <summary>
        /// Writes a tab-separated header line and one line per object as UTF-16 text, then reports
        /// success in the status bar. Returns true whenever no exception escapes.
        /// </summary>
        public static bool ExportCSV(string filename, List<MObject> Objects, Preset preset)
        {
            if (File.Exists(filename))
            {
                // The old file is renamed, not deleted: the backup name is filename, a dot, the
                // current time as yyyyMMdd_HHmmss and ".bak", so report.csv becomes
                // report.csv.<time>.bak.
                File.Move(filename, filename + "." + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".bak");
            }
            // Encoding.Unicode writes UTF-16 little-endian with a byte-order mark; false selects
            // overwrite rather than append.
            using (StreamWriter sw = new StreamWriter(filename, false, Encoding.Unicode))
            {
                // Add Header
                sw.WriteLine("Type\tLabel\tShow Item\tShow Label\tPoint1.X\tPoint1.Y\tPoint2.X\tPoint2.Y\tPoint3.X\tPoint3.Y\tDistance\tAngle\tArea");
                // Add Items
                foreach (MObject obj in Objects)
                {
                    // Columns follow MObject.ToString, which must stay in step with the header;
                    // types not handled there give an empty line.
                    sw.WriteLine(obj.ToString());
                }
                sw.Flush();
                sw.Close();
            }
            // Reports completion through the status bar of Program.AppMain, so that object must
            // exist when this runs.
            Program.AppMain.DisplayStatusbar("Export Completed: " + filename);
            return true;
        }
        /// <summary>
        /// Writes an Excel workbook: the measured objects in ExportCSV's columns with the preset's
        /// unit, then the image with the objects drawn and the original image, each on its own sheet.
        /// </summary>
        public static bool ExportExcel(string filename, Bitmap overlay, Bitmap original, List<MObject> Objects, Preset preset)
        {
            // HSSF writes the binary .xls format, which limits a sheet to 65536 rows.
            HSSFWorkbook wb = new HSSFWorkbook();
            ISheet sheet = wb.CreateSheet("Measurements");
            // Row 0 holds the unit name, row 1 stays empty and the header starts at row 2.
            IRow unit = sheet.CreateRow(0);
            unit.CreateCell(0).SetCellValue("Unit");
            unit.CreateCell(1).SetCellValue(Preset.GetTypeName(preset.UnitType));
            List<string> lines = new List<string>();
            lines.Add("Type\tLabel\tShow Item\tShow Label\tPoint1.X\tPoint1.Y\tPoint2.X\tPoint2.Y\tPoint3.X\tPoint3.Y\tDistance\tAngle\tArea");
            foreach (MObject obj in Objects)
            {
                lines.Add(obj.ToString());
            }
            for (int r = 0; r < lines.Count; r++)
            {
                // Rows are offset by 2 to leave the unit row and a blank row above; with three
                // objects, lines has four entries, written to rows 2 to 5.
                IRow row = sheet.CreateRow(r + 2);
                string[] values = lines[r].Split('\t');
                for (int c = 0; c < values.Length; c++)
                {
                    double number;
                    // The header row (r = 0) is always written as text. In later rows, a value
                    // that parses as a double becomes a numeric cell and other values become text,
                    // while empty fields get no cell, so gaps stay blank. Parsing uses the current
                    // culture, as the string concatenation in ToString does.
                    if (r > 0 && double.TryParse(values[c], out number))
                        row.CreateCell(c).SetCellValue(number);
                    else if (values[c].Length > 0)
                        row.CreateCell(c).SetCellValue(values[c]);
                }
            }
            // Each call adds a new sheet after Measurements, so sheet order is Measurements,
            // Image, Original.
            addPicture(wb, "Image", overlay);
            addPicture(wb, "Original", original);

            // FileMode.Create overwrites any existing file, whereas ExportCSV first moves the old
            // file aside.
            using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                wb.Write(fs);
            }
            return true;
        }
        /// <summary>
        /// Puts the image as a JPEG picture at the top left of a new sheet, about its own size.
        /// </summary>
        private static void addPicture(HSSFWorkbook wb, string name, Bitmap image)
        {
            // The bitmap goes through a temporary JPEG file because LoadImage reads picture bytes
            // from a path; the file is deleted once its bytes are in the workbook.
            string tmp = Path.GetTempFileName();
            image.Save(tmp, ImageFormat.Jpeg);
            int index = LoadImage(tmp, wb);
            File.Delete(tmp);
            // Sheet names must be unique in a workbook, so each call needs a distinct name. For
            // the anchor below, a 640 x 480 image spans from cell A1 to column 11, row 25 (640 /
            // 64 + 1, 480 / 20 + 1).
            ISheet sheet = wb.CreateSheet(name);
            // Default cells are about 64 x 20 pixels.
            sheet.CreateDrawingPatriarch().CreatePicture(
                new HSSFClientAnchor(0, 0, 0, 0, 0, 0, image.Width / 64 + 1, image.Height / 20 + 1), index);
        }
        /// <summary>
        /// Returns a constant true without checking anything.
        /// </summary>
        public static bool useExcel()
        {
            return true;
        }
        #endregion
        #endregion
    }
}
