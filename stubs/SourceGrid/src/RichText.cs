// Stand-in for the rich-text types that the SourceGrid build the code uses carries in namespace DevAge.Windows.Forms
// (not served). They live in SourceGrid.dll because the code reads RichText.context as a SourceGrid.CellContext.
// Own code written from the callers: an RTF value, a text box for editing it and a drawer for cells.
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevAge.Drawing;

namespace DevAge.Windows.Forms
{
    /// <summary>Superscript / subscript / normal text effect.</summary>
    public enum EffectType { Normal = 0, SuperScript = 1, SubScript = 2 }

    /// <summary>A rich text value (RTF) of a cell.</summary>
    [Serializable]
    public class RichText
    {
        private string m_strRtf = string.Empty;
        [NonSerialized]
        private string m_strText;
        /// <summary>The cell the value was last measured or drawn for.</summary>
        [NonSerialized]
        public SourceGrid.CellContext context;

        public RichText() { }
        /// <param name="p_strValue">the RTF text, or plain text when p_blnIsPlainText</param>
        /// <param name="p_blnIsPlainText">true: p_strValue is plain text and is turned into RTF</param>
        public RichText(string p_strRtf) : this(p_strRtf, false) { }
        public RichText(string p_strValue, bool p_blnIsPlainText)
        {
            Rtf = p_blnIsPlainText ? RtfConverter.ToRtf(p_strValue) : p_strValue;
        }

        public string Rtf
        {
            get { return m_strRtf; }
            set { m_strRtf = value ?? string.Empty; m_strText = null; }
        }

        /// <summary>The plain text of the value.</summary>
        public string Text
        {
            get
            {
                if (m_strText == null) m_strText = RtfConverter.ToText(m_strRtf);
                return m_strText;
            }
        }

        public override string ToString() { return Text; }
    }

    /// <summary>Turns RTF into plain text and plain text into RTF (the parts of RTF that cell texts use).</summary>
    public static class RtfConverter
    {
        private static readonly string[] s_arrSkipGroups = { "fonttbl", "colortbl", "stylesheet", "info", "pict", "object", "header", "footer", "generator", "listtable", "listoverridetable", "themedata", "latentstyles", "datastore" };

        public static string ToText(string rtf)
        {
            if (string.IsNullOrEmpty(rtf)) return string.Empty;
            if (!rtf.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal)) return rtf;
            StringBuilder sb = new StringBuilder();
            Encoding enc = GetEncoding(936);
            System.Collections.Generic.List<byte> bytes = new System.Collections.Generic.List<byte>();
            int depth = 0, skipDepth = -1, uc = 1, skipChars = 0;
            int i = 0, n = rtf.Length;
            Action flush = () => { if (bytes.Count > 0) { sb.Append(enc.GetString(bytes.ToArray())); bytes.Clear(); } };
            while (i < n)
            {
                char ch = rtf[i];
                if (ch == '{') { depth++; i++; continue; }
                if (ch == '}') { if (depth == skipDepth) skipDepth = -1; depth--; i++; continue; }
                if (ch == '\r' || ch == '\n') { i++; continue; }
                if (ch == '\\')
                {
                    i++;
                    if (i >= n) break;
                    char c2 = rtf[i];
                    if (c2 == '\\' || c2 == '{' || c2 == '}')
                    {
                        if (skipDepth < 0) { if (skipChars > 0) skipChars--; else { flush(); sb.Append(c2); } }
                        i++; continue;
                    }
                    if (c2 == '*') { if (skipDepth < 0) skipDepth = depth; i++; continue; }
                    if (c2 == '\'')
                    {
                        int code = i + 2 < n ? Convert.ToInt32(rtf.Substring(i + 1, 2), 16) : 0;
                        i += 3;
                        if (skipDepth < 0) { if (skipChars > 0) skipChars--; else bytes.Add((byte)code); }
                        continue;
                    }
                    if (c2 == '~') { if (skipDepth < 0) { flush(); sb.Append(' '); } i++; continue; }
                    if (!char.IsLetter(c2)) { i++; continue; }
                    int s = i;
                    while (i < n && char.IsLetter(rtf[i])) i++;
                    string word = rtf.Substring(s, i - s);
                    int ps = i;
                    if (i < n && (rtf[i] == '-' || char.IsDigit(rtf[i]))) { i++; while (i < n && char.IsDigit(rtf[i])) i++; }
                    string param = rtf.Substring(ps, i - ps);
                    if (i < n && rtf[i] == ' ') i++;
                    if (skipDepth >= 0) continue;
                    if (Array.IndexOf(s_arrSkipGroups, word) >= 0) { skipDepth = depth; continue; }
                    switch (word)
                    {
                        case "par": case "line": flush(); sb.Append("\n"); break;
                        case "tab": flush(); sb.Append('\t'); break;
                        case "uc": int.TryParse(param, out uc); break;
                        case "u":
                            int u; int.TryParse(param, out u);
                            flush(); sb.Append((char)(u < 0 ? u + 65536 : u)); skipChars = uc; break;
                        case "ansicpg":
                            int cp; if (int.TryParse(param, out cp)) enc = GetEncoding(cp); break;
                    }
                    continue;
                }
                if (skipDepth < 0)
                {
                    if (skipChars > 0) skipChars--;
                    else { flush(); sb.Append(ch); }
                }
                i++;
            }
            flush();
            string text = sb.ToString();
            return text.EndsWith("\n") ? text.Substring(0, text.Length - 1) : text;
        }

        public static string ToRtf(string text)
        {
            StringBuilder sb = new StringBuilder("{\\rtf1\\ansi\\ansicpg936\\deff0{\\fonttbl{\\f0\\fnil \\'cb\\'ce\\'cc\\'e5;}}\\viewkind4\\uc1\\pard\\f0\\fs18 ");
            foreach (char c in text ?? string.Empty)
            {
                if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c == '\n') sb.Append("\\par ");
                else if (c == '\r') { }
                else if (c == '\t') sb.Append("\\tab ");
                else if (c > 127) sb.Append("\\u").Append((int)(short)c).Append('?');
                else sb.Append(c);
            }
            sb.Append("\\par }");
            return sb.ToString();
        }

        private static Encoding GetEncoding(int cp)
        {
            try { return Encoding.GetEncoding(cp); }
            catch { return Encoding.Default; }
        }
    }

    /// <summary>The rich text box the grid uses to edit rich text cells.</summary>
    public class DevAgeRichTextBox : System.Windows.Forms.RichTextBox
    {
        public DevAgeRichTextBox() : this(false) { }
        /// <param name="p_blnSingleLine">true: one line only (no line breaks)</param>
        public DevAgeRichTextBox(bool p_blnSingleLine)
        {
            Multiline = !p_blnSingleLine;
            BorderStyle = System.Windows.Forms.BorderStyle.None;
            DetectUrls = false;
        }

        public RichText Value
        {
            get { return new RichText(Rtf, false); }
            set { Rtf = value == null || string.IsNullOrEmpty(value.Rtf) ? new RichText("", true).Rtf : value.Rtf; }
        }
    }

    /// <summary>Draws a RichText value in a rectangle (as its plain text in the cell's font, colour and alignment).</summary>
    public class RichTextGDI
    {
        public RichText Value;
        public Color ForeColor = Color.Black;
        public Font Font = Control.DefaultFont;
        public DevAge.Drawing.ContentAlignment TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
        public RotateFlipType RotateFlipType = RotateFlipType.RotateNoneFlipNone;
        public bool WordWrap = true;
        private Control m_objOwner;

        public RichTextGDI() { }
        public RichTextGDI(RichText value, bool p_blnSingleLine, Control owner)
        {
            Value = value; WordWrap = !p_blnSingleLine; m_objOwner = owner;
        }

        private string m_strText { get { return Value == null ? string.Empty : Value.Text; } }

        public void Draw(GraphicsCache graphics, RectangleF area)
        {
            if (Value == null || area.Width <= 0 || area.Height <= 0) return;
            using (StringFormat f = DevAge.Drawing.Utilities.StringFormat(TextAlignment, WordWrap))
            using (SolidBrush b = new SolidBrush(ForeColor))
                graphics.Graphics.DrawString(m_strText, Font ?? Control.DefaultFont, b, area, f);
        }

        public SizeF Measure(GraphicsCache graphics, float maxWidth)
        {
            using (StringFormat f = DevAge.Drawing.Utilities.StringFormat(TextAlignment, WordWrap))
                return graphics.Graphics.MeasureString(m_strText, Font ?? Control.DefaultFont, new SizeF(maxWidth <= 0 ? 10000 : maxWidth, 100000), f);
        }

        /// <summary>The height the content needs inside rect's width.</summary>
        public int GetDrawRenderContentHeight(GraphicsCache graphics, RectangleF rect)
        {
            if (Value == null) return 0;
            return (int)Math.Ceiling(Measure(graphics, WordWrap ? rect.Width : 0).Height);
        }
    }
}
