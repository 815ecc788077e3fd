// A small stand-in for Ghostscript.NET's GhostscriptRasterizer, written from this program's callers:
// Open copies the PDF stream to a temp file, GetPage has `gs` render one page to a PNG.
using System;
using System.Drawing;
using System.IO;

namespace Ghostscript.NET.Rasterizer
{
    public class GhostscriptRasterizer : IDisposable
    {
        private string pdfPath;

        public void Open(Stream pdf)
        {
            DeletePdf();
            pdfPath = Path.GetTempFileName();
            using (var file = File.Create(pdfPath))
            {
                pdf.CopyTo(file);
            }
        }

        public Image GetPage(int dpi, int pageNumber)
        {
            if (pdfPath == null)
            {
                throw new InvalidOperationException("No PDF is open.");
            }
            string pngPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            try
            {
                string message = GhostscriptProcess.Run("-q -dSAFER -dBATCH -dNOPAUSE -sDEVICE=png16m -r" + dpi
                    + " -dFirstPage=" + pageNumber + " -dLastPage=" + pageNumber
                    + " \"-sOutputFile=" + pngPath + "\" \"" + pdfPath + "\"");
                if (!File.Exists(pngPath))
                {
                    throw new InvalidOperationException("Ghostscript rendered no page " + pageNumber + ". " + message);
                }
                // Copy the picture so that it holds neither the file nor a stream; it keeps the dpi it was rendered at.
                using (var stream = new MemoryStream(File.ReadAllBytes(pngPath)))
                using (var loaded = Image.FromStream(stream))
                {
                    var page = new Bitmap(loaded);
                    page.SetResolution(dpi, dpi);
                    return page;
                }
            }
            finally
            {
                File.Delete(pngPath);
            }
        }

        public void Dispose()
        {
            DeletePdf();
        }

        private void DeletePdf()
        {
            if (pdfPath != null)
            {
                File.Delete(pdfPath);
                pdfPath = null;
            }
        }
    }
}
