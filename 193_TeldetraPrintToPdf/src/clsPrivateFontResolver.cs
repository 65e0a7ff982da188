using System.Collections.Generic;
using System.IO;
using PdfSharp.Fonts;

namespace Teldetra.PrintToPdf
{
    /// <summary>
    /// 字体资源：PDFsharp 6 不从 System.Drawing 的私有字体集合取字体，
    /// 这里把 m_initPrintSource 加载的字体文件（msyh.ttf）按字体名交给 PDFsharp。
    /// 粗体、斜体由 PDFsharp 模拟。
    /// </summary>
    internal class clsPrivateFontResolver : IFontResolver
    {
        private static readonly Dictionary<string, string> s_dicFontFile = new Dictionary<string, string>();
        private static readonly object s_objLock = new object();

        /// <summary>
        /// 登记字体文件；第一次登记时设为 PDFsharp 的字体解析器（已设有其他解析器时不替换）
        /// </summary>
        public static void s_mthAddFontFile(string p_strFamilyName, string p_strFontFile)
        {
            lock (s_objLock)
            {
                s_dicFontFile[p_strFamilyName] = p_strFontFile;
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = new clsPrivateFontResolver();
                }
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            lock (s_objLock)
            {
                if (!s_dicFontFile.ContainsKey(familyName))
                {
                    return null;
                }
            }
            return new FontResolverInfo(familyName, isBold, isItalic);
        }

        public byte[] GetFont(string faceName)
        {
            string strFile;
            lock (s_objLock)
            {
                if (!s_dicFontFile.TryGetValue(faceName, out strFile))
                {
                    return null;
                }
            }
            return File.ReadAllBytes(strFile);
        }
    }
}
