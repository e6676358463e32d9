// Plain stand-in for the COM HTML-to-PDF converter (a renderer), which cannot be had here: it
// writes the page's text only, wrapped into lines on as many A4 pages as it needs, with PDFsharp.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using HtmlAgilityPack;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace HTMLConverter
{
    public class HTMLConverterXClass
    {
        private const double PageWidth = 595;
        private const double PageHeight = 842;
        private const double Margin = 56;
        private const double FontSize = 11;
        private static readonly string[] InlineTags = { "a", "abbr", "b", "bdi", "bdo", "cite", "code", "del", "dfn", "em", "font", "i", "ins", "kbd", "mark", "q", "s", "samp", "small", "span", "strike", "strong", "sub", "sup", "tt", "u", "var" };

        // Writes <destFolder>/<src name without extension>.pdf; options ("-cpdf") is not used.
        public void Convert(string src, string destFolder, string options)
        {
            HtmlDocument html = new HtmlDocument();
            html.Load(src, Encoding.UTF8);
            HtmlNode body = html.DocumentNode.SelectSingleNode("//body") ?? html.DocumentNode;
            string[] words = HtmlEntity.DeEntitize(BodyText(body)).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);

            iTextSharp.text.pdf.PdfSharpFonts.Ensure();
            XFont font = new XFont("Arial", FontSize, XFontStyleEx.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode));
            PdfDocument pdf = new PdfDocument();
            XGraphics gfx = null;
            double lineHeight = font.GetHeight();
            double y = PageHeight;
            foreach (string line in WrapLines(words, font))
            {
                if (y + lineHeight > PageHeight - Margin)
                {
                    gfx = NewPage(pdf, gfx);
                    y = Margin;
                }
                gfx.DrawString(line, font, XBrushes.Black, Margin, y, XStringFormats.TopLeft);
                y += lineHeight;
            }
            if (gfx == null)
            {
                gfx = NewPage(pdf, gfx);
            }
            gfx.Dispose();
            pdf.Save(Path.Combine(destFolder, Path.GetFileNameWithoutExtension(src) + ".pdf"));
        }

        // The body's inner text, with a space where a block element (p, div, h1, br, ...) starts,
        // so that the words of two paragraphs do not run together.
        private static string BodyText(HtmlNode body)
        {
            StringBuilder text = new StringBuilder();
            foreach (HtmlNode node in body.DescendantsAndSelf())
            {
                if (node.NodeType == HtmlNodeType.Text)
                {
                    text.Append(((HtmlTextNode)node).Text);
                }
                else if (node.NodeType == HtmlNodeType.Element && Array.IndexOf(InlineTags, node.Name) < 0)
                {
                    text.Append(' ');
                }
            }
            return text.ToString();
        }

        private static XGraphics NewPage(PdfDocument pdf, XGraphics gfx)
        {
            if (gfx != null)
            {
                gfx.Dispose();
            }
            PdfPage page = pdf.AddPage();
            page.MediaBox = new PdfRectangle(new XPoint(0, 0), new XPoint(PageWidth, PageHeight));
            return XGraphics.FromPdfPage(page);
        }

        // Fills each line with as many words as fit between the margins; a longer word gets a line of its own.
        private static List<string> WrapLines(string[] words, XFont font)
        {
            List<string> lines = new List<string>();
            XGraphics measure = XGraphics.CreateMeasureContext(new XSize(PageWidth, PageHeight), XGraphicsUnit.Point, XPageDirection.Downwards);
            string line = null;
            foreach (string word in words)
            {
                string longer = line == null ? word : line + " " + word;
                if (line != null && measure.MeasureString(longer, font).Width > PageWidth - 2 * Margin)
                {
                    lines.Add(line);
                    line = word;
                }
                else
                {
                    line = longer;
                }
            }
            if (line != null)
            {
                lines.Add(line);
            }
            return lines;
        }
    }
}
