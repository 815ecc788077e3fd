// A small stand-in for AutoCAD's console (accoreconsole.exe), written from this program's callers:
// `accoreconsole /i <file.dxf> /s <script>` writes <dxf folder>/<dxf name>-Model.pdf, a one-page PDF
// with the drawing's name and the DXF's LINE entities scaled to fit the page.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace AccoreConsole
{
    internal static class Program
    {
        private const double PageWidth = 842;
        private const double PageHeight = 595;
        private const double Margin = 36;

        private static int Main(string[] args)
        {
            string dxf = null;
            string script = null;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (string.Equals(args[i], "/i", StringComparison.OrdinalIgnoreCase))
                {
                    dxf = args[++i];
                }
                else if (string.Equals(args[i], "/s", StringComparison.OrdinalIgnoreCase))
                {
                    script = args[++i].Replace('\\', Path.DirectorySeparatorChar);
                    if (Path.GetExtension(script) == "")
                    {
                        script += ".scr";
                    }
                }
            }
            if (dxf == null || !File.Exists(dxf))
            {
                Console.Error.WriteLine("accoreconsole: drawing not found: " + dxf);
                return 1;
            }
            if (script == null || !File.Exists(script))
            {
                Console.Error.WriteLine("accoreconsole: script not found: " + script);
                return 1;
            }
            string name = Path.GetFileNameWithoutExtension(dxf);
            string pdf = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(dxf)), name + "-Model.pdf");
            // The script file is only checked for existence and is never read. The real AutoCAD
            // console runs the script's commands against the drawing, so its output depends on the
            // script; this stub always writes this one-page PDF.
            File.WriteAllText(pdf, MakePdf(name, ReadLines(dxf)), Encoding.ASCII);
            Console.WriteLine("accoreconsole: plotted " + dxf + " to " + pdf);
            return 0;
        }

        // LINE entities of the ENTITIES section as x1, y1, x2, y2.
        private static List<double[]> ReadLines(string dxf)
        {
            // Only LINE entities are kept, and every other entity type is skipped. The real
            // console opens and plots the whole drawing, so circles, arcs, text and other entities
            // would appear in its output, but they are missing from this stub's PDF.
            var lines = new List<double[]>();
            string[] text = File.ReadAllLines(dxf);
            bool inEntities = false;
            double[] line = null;
            for (int i = 0; i + 1 < text.Length; i += 2)
            {
                string code = text[i].Trim();
                string value = text[i + 1].Trim();
                if (code == "2" && value == "ENTITIES")
                {
                    inEntities = true;
                }
                if (!inEntities)
                {
                    continue;
                }
                if (code == "0")
                {
                    line = value == "LINE" ? new double[4] : null;
                    if (line != null)
                    {
                        lines.Add(line);
                    }
                    if (value == "ENDSEC")
                    {
                        break;
                    }
                }
                else if (line != null)
                {
                    int index = Array.IndexOf(new[] { "10", "20", "11", "21" }, code);
                    if (index >= 0)
                    {
                        line[index] = double.Parse(value, CultureInfo.InvariantCulture);
                    }
                }
            }
            return lines;
        }

        private static string MakePdf(string name, List<double[]> lines)
        {
            var content = new StringBuilder();
            var title = new StringBuilder();
            foreach (char c in name)
            {
                title.Append(c < 32 || c > 126 ? "?" : (c == '(' || c == ')' || c == '\\' ? "\\" + c : c.ToString()));
            }
            content.Append("BT /F1 14 Tf " + Margin + " " + (PageHeight - Margin) + " Td (" + title + ") Tj ET\n");
            if (lines.Count > 0)
            {
                double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
                foreach (var l in lines)
                {
                    minX = Math.Min(minX, Math.Min(l[0], l[2]));
                    maxX = Math.Max(maxX, Math.Max(l[0], l[2]));
                    minY = Math.Min(minY, Math.Min(l[1], l[3]));
                    maxY = Math.Max(maxY, Math.Max(l[1], l[3]));
                }
                double width = PageWidth - 2 * Margin;
                double height = PageHeight - 3 * Margin;
                double scale = Math.Min(width / Math.Max(maxX - minX, 1e-9), height / Math.Max(maxY - minY, 1e-9));
                double left = Margin + (width - (maxX - minX) * scale) / 2;
                double bottom = Margin + (height - (maxY - minY) * scale) / 2;
                foreach (var l in lines)
                {
                    content.Append(Num(left + (l[0] - minX) * scale) + " " + Num(bottom + (l[1] - minY) * scale) + " m "
                        + Num(left + (l[2] - minX) * scale) + " " + Num(bottom + (l[3] - minY) * scale) + " l\n");
                }
                content.Append("S\n");
            }
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + PageWidth + " " + PageHeight + "]"
                    + " /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "endstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
            foreach (int offset in offsets)
            {
                pdf.Append(offset.ToString("D10") + " 00000 n \n");
            }
            pdf.Append("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return pdf.ToString();
        }

        private static string Num(double value)
        {
            return value.ToString("0.##", CultureInfo.InvariantCulture);
        }
    }
}
