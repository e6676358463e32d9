// Stand-in for iTextSharp, which this machine's package registries do not serve. It holds only
// the members that EPUBConversion.mergePDF and setpasswordtoPDF call, with iTextSharp's
// signatures, and hands the real work (page import, drawing, encryption) to PDFsharp 6.2.4.
using System;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf.Security;

namespace iTextSharp.text
{
    public class Document
    {
        private PdfDocument m_pdf = new PdfDocument();
        private Rectangle m_pageSize = new Rectangle(0, 0, 595, 842);
        internal Stream m_stream;
        internal XGraphics m_graphics;
        internal double m_pageHeight;

        public void SetPageSize(Rectangle pageSize)
        {
            m_pageSize = pageSize;
        }

        public void Open()
        {
        }

        // Starts a page of the size last set; drawing through PdfContentByte goes on it.
        public void NewPage()
        {
            if (m_graphics != null)
            {
                m_graphics.Dispose();
            }
            PdfPage page = m_pdf.AddPage();
            page.MediaBox = new PdfRectangle(new XPoint(0, 0), new XPoint(m_pageSize.Width, m_pageSize.Height));
            m_pageHeight = m_pageSize.Height;
            m_graphics = XGraphics.FromPdfPage(page);
        }

        public void Close()
        {
            if (m_graphics != null)
            {
                m_graphics.Dispose();
                m_graphics = null;
            }
            try
            {
                m_pdf.Save(m_stream, false);
            }
            finally
            {
                m_stream.Close();
            }
        }
    }

    public class Rectangle
    {
        private float m_llx, m_lly, m_urx, m_ury;

        public Rectangle(float llx, float lly, float urx, float ury)
        {
            m_llx = llx;
            m_lly = lly;
            m_urx = urx;
            m_ury = ury;
        }

        public float Width
        {
            get { return m_urx - m_llx; }
        }

        public float Height
        {
            get { return m_ury - m_lly; }
        }
    }

    public class BaseColor
    {
        public static readonly BaseColor RED = new BaseColor(255, 0, 0);

        internal XColor m_color;

        private BaseColor(int red, int green, int blue)
        {
            m_color = XColor.FromArgb(red, green, blue);
        }
    }

    public static class Element
    {
        public const int ALIGN_LEFT = 0;
    }
}

namespace iTextSharp.text.pdf
{
    public class PdfWriter
    {
        public const int ALLOW_SCREENREADERS = 512;

        private PdfContentByte m_directContent;

        private PdfWriter(Document document)
        {
            m_directContent = new PdfContentByte(document);
        }

        public static PdfWriter GetInstance(Document document, Stream os)
        {
            document.m_stream = os;
            return new PdfWriter(document);
        }

        public PdfPageEventHelper PageEvent { get; set; }

        public PdfContentByte DirectContent
        {
            get { return m_directContent; }
        }

        public PdfImportedPage GetImportedPage(PdfReader reader, int pageNumber)
        {
            if (reader.m_form == null)
            {
                // iTextSharp imports a page unrotated (the caller turns it); PDFsharp would apply
                // the page's /Rotate to the form itself, so the form is made from a copy without it.
                PdfDocument unrotated = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(reader.m_bytes), PdfDocumentOpenMode.Modify);
                foreach (PdfPage page in unrotated.Pages)
                {
                    page.Rotate = 0;
                }
                MemoryStream copy = new MemoryStream();
                unrotated.Save(copy, false);
                reader.m_form = XPdfForm.FromStream(copy);
            }
            PdfRectangle box = reader.m_document.Pages[pageNumber - 1].MediaBox;
            return new PdfImportedPage(reader.m_form, pageNumber, (float)box.Width, (float)box.Height);
        }
    }

    public class PdfPageEventHelper
    {
    }

    // Draws on the document's current page in PDF coordinates (origin bottom-left, y up),
    // turned into PDFsharp's (origin top-left, y down) against the page height.
    public class PdfContentByte
    {
        private Document m_document;
        private XFont m_font;
        private XBrush m_brush = XBrushes.Black;

        internal PdfContentByte(Document document)
        {
            m_document = document;
        }

        // Draws the imported page through the PDF matrix [a b c d e f]: the form point (x, y)
        // lands on the page point (a*x + c*y + e, b*x + d*y + f).
        public void AddTemplate(PdfImportedPage page, float a, float b, float c, float d, float e, float f)
        {
            XGraphics gfx = m_document.m_graphics;
            double pageHeight = m_document.m_pageHeight;
            page.m_form.PageNumber = page.m_pageNumber;
            gfx.Save();
            gfx.MultiplyTransform(new XMatrix(a, -b, -c, d, c * page.Height + e, pageHeight - d * page.Height - f));
            gfx.DrawImage(page.m_form, 0, 0, page.Width, page.Height);
            gfx.Restore();
        }

        public void SetFontAndSize(BaseFont bf, float size)
        {
            PdfSharpFonts.Ensure();
            m_font = new XFont(bf.m_name, size, XFontStyleEx.Regular, new XPdfFontOptions(PdfFontEncoding.WinAnsi));
        }

        public void SetColorFill(BaseColor color)
        {
            m_brush = new XSolidBrush(color.m_color);
        }

        public void BeginText()
        {
        }

        // A path inside a text block that is never stroked or filled draws nothing.
        public void Rectangle(Rectangle rect)
        {
        }

        // Draws the text with its baseline starting at (x, y), turned counter-clockwise by rotation degrees.
        public void ShowTextAligned(int alignment, string text, float x, float y, float rotation)
        {
            XGraphics gfx = m_document.m_graphics;
            XPoint origin = new XPoint(x, m_document.m_pageHeight - y);
            gfx.Save();
            gfx.RotateAtTransform(-rotation, origin);
            gfx.DrawString(text, m_font, m_brush, origin, XStringFormats.BaseLineLeft);
            gfx.Restore();
        }

        public void EndText()
        {
        }
    }

    // Holds the whole PDF in memory, so that the stream it was read from may then be overwritten.
    public class PdfReader
    {
        internal byte[] m_bytes;
        internal PdfDocument m_document;
        internal XPdfForm m_form;

        public PdfReader(string filename)
            : this(File.ReadAllBytes(filename))
        {
        }

        public PdfReader(Stream isp)
            : this(ReadAll(isp))
        {
        }

        private PdfReader(byte[] bytes)
        {
            m_bytes = bytes;
            m_document = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Import);
        }

        private static byte[] ReadAll(Stream isp)
        {
            MemoryStream buffer = new MemoryStream();
            isp.CopyTo(buffer);
            return buffer.ToArray();
        }

        public int NumberOfPages
        {
            get { return m_document.PageCount; }
        }

        public int GetPageRotation(int index)
        {
            return ((m_document.Pages[index - 1].Rotate % 360) + 360) % 360;
        }

        public Rectangle GetPageSizeWithRotation(int index)
        {
            PdfRectangle box = m_document.Pages[index - 1].MediaBox;
            int rotation = GetPageRotation(index);
            if (rotation == 90 || rotation == 270)
            {
                return new Rectangle(0, 0, (float)box.Height, (float)box.Width);
            }
            return new Rectangle(0, 0, (float)box.Width, (float)box.Height);
        }
    }

    public class PdfImportedPage
    {
        internal XPdfForm m_form;
        internal int m_pageNumber;
        private float m_width, m_height;

        internal PdfImportedPage(XPdfForm form, int pageNumber, float width, float height)
        {
            m_form = form;
            m_pageNumber = pageNumber;
            m_width = width;
            m_height = height;
        }

        public float Width
        {
            get { return m_width; }
        }

        public float Height
        {
            get { return m_height; }
        }
    }

    public class BaseFont
    {
        public const string CP1252 = "Cp1252";

        internal string m_name;

        private BaseFont(string name)
        {
            m_name = name;
        }

        public static BaseFont CreateFont(string name, string encoding, bool embedded)
        {
            return new BaseFont(name);
        }
    }

    public static class PdfEncryptor
    {
        // Writes an encrypted copy of the reader's PDF to os: the user password opens it, a null
        // owner password gets a random one. All permissions are off except the one for screen
        // readers (iTextSharp's 512), which PDFsharp 6.2.4 always grants (bit 10 of /P).
        public static void Encrypt(PdfReader reader, Stream os, bool strength, string userPassword, string ownerPassword, int permissions)
        {
            PdfDocument document = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(reader.m_bytes), PdfDocumentOpenMode.Modify);
            PdfSecuritySettings settings = document.SecuritySettings;
            settings.UserPassword = userPassword;
            settings.OwnerPassword = ownerPassword ?? Guid.NewGuid().ToString("N");
            settings.PermitPrint = false;
            settings.PermitFullQualityPrint = false;
            settings.PermitModifyDocument = false;
            settings.PermitAssembleDocument = false;
            settings.PermitExtractContent = false;
            settings.PermitAnnotations = false;
            settings.PermitFormsFill = false;
            if (strength)
            {
                document.SecurityHandler.SetEncryptionToV2With128Bits();
            }
            else
            {
                document.SecurityHandler.SetEncryptionToV1();
            }
            document.Save(os, false);
        }
    }

    // PDFsharp finds no fonts on Linux by itself; its failsafe resolver needs none.
    internal static class PdfSharpFonts
    {
        public static void Ensure()
        {
            if (GlobalFontSettings.FontResolver == null)
            {
                GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            }
        }
    }
}
