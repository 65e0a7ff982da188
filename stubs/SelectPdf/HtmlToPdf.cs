// Stand-in for SelectPdf (HTML-to-PDF renderer, not served by NuGet). A renderer is not rebuilt here:
// ConvertUrl reads the page's text (tags dropped) and PdfDocument.Save writes it as a plain one-page PDF.
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace SelectPdf
{
    public class HtmlToPdf
    {
        public PdfDocument ConvertUrl(string url)
        {
            string html = File.ReadAllText(url);
            string text = Regex.Replace(html, "<[^>]*>", " ");
            text = Regex.Replace(text, @"\s+", " ").Trim();
            return new PdfDocument(text);
        }
    }

    public class PdfDocument
    {
        private readonly string m_strText;

        internal PdfDocument(string text)
        {
            m_strText = text ?? string.Empty;
        }

        public void Save(string filePath)
        {
            // Only ASCII survives the standard Helvetica font; other characters become '?'.
            StringBuilder sbText = new StringBuilder();
            foreach (char c in m_strText)
            {
                if (c == '(' || c == ')' || c == '\\') sbText.Append('\\').Append(c);
                else sbText.Append(c < 128 ? c : '?');
            }
            string content = "BT /F1 10 Tf 40 800 Td (" + sbText.ToString() + ") Tj ET";
            string[] objs = new string[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + Encoding.ASCII.GetByteCount(content) + " >>\nstream\n" + content + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            long[] offsets = new long[objs.Length];
            for (int i = 0; i < objs.Length; i++)
            {
                offsets[i] = Encoding.ASCII.GetByteCount(pdf.ToString());
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objs[i]).Append("\nendobj\n");
            }
            long xref = Encoding.ASCII.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 ").Append(objs.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (long off in offsets) pdf.Append(off.ToString("0000000000")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objs.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllBytes(filePath, Encoding.ASCII.GetBytes(pdf.ToString()));
        }

        public void Close()
        {
        }
    }
}
