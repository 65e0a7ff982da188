// Stand-in for O2S.Components.PDFRender4NET.PDFFile of the PDFRender4NET library, which no registry
// serves. The PDF renderer is not rebuilt: a file is opened and checked to be a PDF, its pages are
// counted and sized from the file's own page objects, and each page "renders" as a blank white
// bitmap of the page's size at the asked resolution.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace O2S.Components.PDFRender4NET
{
    public class PDFFile : IDisposable
    {
        /// <summary>
        /// Page sizes in points (1/72 inch), in file order.
        /// </summary>
        private readonly List<SizeF> m_lstPageSize = new List<SizeF>();

        private PDFFile()
        {
        }

        /// <summary>
        /// Opens a PDF file. A file that does not start with "%PDF-" throws InvalidDataException.
        /// </summary>
        public static PDFFile Open(string fileName)
        {
            byte[] bytData = File.ReadAllBytes(fileName);
            // Latin-1 keeps one char per byte, so the PDF keywords can be searched as text.
            string strText = Encoding.GetEncoding(28591).GetString(bytData);
            if (!strText.StartsWith("%PDF-", StringComparison.Ordinal))
            {
                throw new InvalidDataException("Not a PDF file: " + fileName);
            }
            PDFFile objFile = new PDFFile();
            // Default page size: the first MediaBox of the file (often on the page tree), else A4.
            SizeF sizDefault = new SizeF(595f, 842f);
            Match mthFirst = Regex.Match(strText, @"/MediaBox\s*\[\s*([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s*\]");
            if (mthFirst.Success)
            {
                sizDefault = s_sizFromBox(mthFirst);
            }
            // Each page object is "<< /Type /Page ... >>" (not /Pages); its own MediaBox, when it has
            // one before the next object, sets its size.
            MatchCollection mtcPages = Regex.Matches(strText, @"/Type\s*/Page(?![a-zA-Z])");
            foreach (Match mthPage in mtcPages)
            {
                int intEnd = strText.IndexOf("endobj", mthPage.Index, StringComparison.Ordinal);
                int intStart = strText.LastIndexOf(" obj", mthPage.Index, StringComparison.Ordinal);
                if (intStart < 0) intStart = mthPage.Index;
                if (intEnd < 0) intEnd = strText.Length;
                string strObj = strText.Substring(intStart, intEnd - intStart);
                Match mthBox = Regex.Match(strObj, @"/MediaBox\s*\[\s*([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s*\]");
                objFile.m_lstPageSize.Add(mthBox.Success ? s_sizFromBox(mthBox) : sizDefault);
            }
            return objFile;
        }

        private static SizeF s_sizFromBox(Match p_mthBox)
        {
            float[] arr = new float[4];
            for (int i = 0; i < 4; i++)
            {
                arr[i] = float.Parse(p_mthBox.Groups[i + 1].Value, CultureInfo.InvariantCulture);
            }
            return new SizeF(Math.Abs(arr[2] - arr[0]), Math.Abs(arr[3] - arr[1]));
        }

        /// <summary>
        /// Number of pages in the file.
        /// </summary>
        public int PageCount
        {
            get { return m_lstPageSize.Count; }
        }

        /// <summary>
        /// The page (0-based) as a bitmap at the given dots per inch: a blank white page of the page's
        /// size, since the renderer is not rebuilt.
        /// </summary>
        public Bitmap GetPageImage(int pageIndex, int dpi)
        {
            if (pageIndex < 0 || pageIndex >= m_lstPageSize.Count)
            {
                throw new ArgumentOutOfRangeException("pageIndex");
            }
            SizeF sizPage = m_lstPageSize[pageIndex];
            int intWidth = Math.Max(1, (int)Math.Round(sizPage.Width * dpi / 72f));
            int intHeight = Math.Max(1, (int)Math.Round(sizPage.Height * dpi / 72f));
            Bitmap bmp = new Bitmap(intWidth, intHeight);
            bmp.SetResolution(dpi, dpi);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
            }
            return bmp;
        }

        public void Dispose()
        {
            m_lstPageSize.Clear();
        }
    }
}
