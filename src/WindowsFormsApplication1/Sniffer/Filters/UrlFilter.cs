using System;
using System.IO;

namespace WindowsFormsApplication1.Sniffer.Filters
{
    public class UrlFilter
    {
        private static string _imgFilter = ".jpg.gif.png.bmp.ico.jpeg.tif.tiff.wmf.dib.rle.emf.jpe.jif.pcx.dcx.pic.tga.xif.jfif.";
        private static string _jsFilter = ".js.";
        private static string _cssFilter = ".css.";
        private static string _fileFilter = ".exe.rar.zip.7z.cab.iso.doc.ppt.xls.docx.pptx.xlsx.";
        private static string _mediaFilter = ".mp3.swf.flv.mp4.mov.asf.avi.mpe.mpeg.mpg.mlv.dat.m2v.vob.tp.ts.media.rm.ra.ram.qt.";

        /// <summary>
        /// Returns true to keep the address.
        /// </summary>
        public static bool CheckURL(string inputStr)
        {
            // A null address throws here, as do characters Path.GetExtension rejects in paths; the
            // extension keeps its leading dot.
            string ext = Path.GetExtension(inputStr).ToLower();
            if (ext.Length == 0) return true;
            // Lists are dot-joined strings that end in a dot; searching for the extension with its
            // closing dot matches only a whole entry, so new entries must be followed by a dot.
            ext += ".";
            if (_imgFilter.Contains(ext)) return false;
            else if (_jsFilter.Contains(ext)) return false;
            else if (_cssFilter.Contains(ext)) return false;
            else if (_mediaFilter.Contains(ext)) return false;
            else if (_fileFilter.Contains(ext)) return false;
            else return true;
        }
    }
}
