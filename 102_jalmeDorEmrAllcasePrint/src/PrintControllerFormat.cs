/*
 * Lists the image formats that System.Drawing exposes as static ImageFormat properties, pairing
 * each with its property name and its installed encoder. Formats builds this list by reflection
 * and calls GetImageCodecInfo for each entry, and the private constructor means only Formats
 * creates instances.
 */
namespace jalmeDor.Emr.Allcase.Print
{
    using System;
    using System.Collections;
    using System.Drawing.Printing;
    using System.Drawing.Imaging;
    using System.Reflection;
    public class PrintControllerFormat
    {
        public string Name
        {
            get { return _Name; }
        }
        public ImageFormat Format
        {
            get { return _Format; }
        }
        public ImageCodecInfo Codec
        {
            get { return _Codec; }
        }
        private string _Name = string.Empty;
        private ImageFormat _Format = null;
        private ImageCodecInfo _Codec = null;
        private PrintControllerFormat()
        {
        }
        /// <summary>
        /// Rebuilt on every read, so each access repeats the reflection and encoder lookups and
        /// returns a new array.
        /// </summary>
        public static PrintControllerFormat[] Formats
        {
            get
            {
                ArrayList arr = new ArrayList();
                Type tp = typeof(ImageFormat);
                PropertyInfo[] pis = tp.GetProperties(BindingFlags.Public | BindingFlags.Static);
                foreach (PropertyInfo pi in pis)
                {
                    // Keeps only static properties that return an ImageFormat and skips any other
                    // kind.
                    if (pi.PropertyType != tp) continue;
                    PrintControllerFormat item = new PrintControllerFormat();
                    item._Name = pi.Name;
                    item._Format = (ImageFormat)pi.GetValue(null, null);
                    item._Codec = GetImageCodecInfo(item._Format);
                    arr.Add(item);
                }
                PrintControllerFormat[] _formats = new PrintControllerFormat[arr.Count];
                arr.CopyTo(_formats);
                return _formats;
            }
        }

        public static ImageCodecInfo GetImageCodecInfo(ImageFormat format)
        {
            System.Drawing.Imaging.ImageCodecInfo[] codecs = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
            foreach (System.Drawing.Imaging.ImageCodecInfo codec in codecs)
            {
                // Matches an encoder to the format by GUID, not by name or reference.
                if (codec.FormatID == format.Guid)
                    return codec;
            }
            // A format with no installed encoder gets a null Codec, so callers must check it
            // before saving.
            return null;
        }
    }
}
