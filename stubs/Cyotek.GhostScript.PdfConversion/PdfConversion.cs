// Small replacement for Cyotek.GhostScript.PdfConversion (a PDF page renderer over Ghostscript,
// not served here). It hands the rendering on to Debian's ghostscript (`gs`), with only the
// settings and members the program uses.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;

namespace Cyotek.GhostScript
{
    /// <summary>Bits of anti-aliasing for text and graphics.</summary>
    public enum AntiAliasMode { None = 1, x2 = 2, x4 = 4 }

    /// <summary>Ghostscript's TrueType grid fitting (-dGridFitTT).</summary>
    public enum GridFitMode { None = 0, DoGrayScaling = 3 }

    public enum ImageFormat { Bmp24bpp }

    /// <summary>Which PDF box gives the page size.</summary>
    public enum PdfTrimMode { Media, CropBox }
}

namespace Cyotek.GhostScript.PdfConversion
{
    public class Pdf2ImageSettings
    {
        public AntiAliasMode AntiAliasMode { get; set; }
        public int Dpi { get; set; }
        public GridFitMode GridFitMode { get; set; }
        public ImageFormat ImageFormat { get; set; }
        public PdfTrimMode TrimMode { get; set; }

        public Pdf2ImageSettings()
        {
            AntiAliasMode = AntiAliasMode.x4;
            Dpi = 150;
            GridFitMode = GridFitMode.None;
            ImageFormat = ImageFormat.Bmp24bpp;
            TrimMode = PdfTrimMode.Media;
        }
    }

    public class Pdf2Image
    {
        readonly string pdfFileName;
        readonly Pdf2ImageSettings settings;

        public Pdf2Image(string pdfFileName, Pdf2ImageSettings settings)
        {
            this.pdfFileName = pdfFileName;
            this.settings = settings;
        }

        /// <summary>Renders page pageNumber (from 1) into a bitmap.</summary>
        public Bitmap GetImage(int pageNumber)
        {
            string file = Path.GetTempFileName();
            try
            {
                ConvertPdfPageToImage(file, pageNumber);
                using (Bitmap onDisk = new Bitmap(file))
                    return new Bitmap(onDisk);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>Renders page pageNumber (from 1) into the image file outputFileName.</summary>
        public void ConvertPdfPageToImage(string outputFileName, int pageNumber)
        {
            int alpha = (int)settings.AntiAliasMode;
            string args = string.Format(
                "-q -dSAFER -dBATCH -dNOPAUSE -sDEVICE=bmp16m -r{0} -dTextAlphaBits={1} -dGraphicsAlphaBits={1} -dGridFitTT={2} {3}-dFirstPage={4} -dLastPage={4} -sOutputFile=\"{5}\" \"{6}\"",
                settings.Dpi, alpha, (int)settings.GridFitMode,
                settings.TrimMode == PdfTrimMode.CropBox ? "-dUseCropBox " : "",
                pageNumber, outputFileName, pdfFileName);
            ProcessStartInfo start = new ProcessStartInfo("gs", args);
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            start.RedirectStandardOutput = true;
            using (Process gs = Process.Start(start))
            {
                string output = gs.StandardOutput.ReadToEnd() + gs.StandardError.ReadToEnd();
                gs.WaitForExit();
                if (gs.ExitCode != 0 || !File.Exists(outputFileName) || new FileInfo(outputFileName).Length == 0)
                    throw new InvalidOperationException("Ghostscript could not render page " + pageNumber + " of " + pdfFileName + ": " + output);
            }
        }
    }
}
