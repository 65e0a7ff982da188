/*
 * Reads a report layout stored as XML, either from a file path or from an already loaded
 * XmlDocument, and paints it onto a GDI+ Graphics. Both constructors take the page size and
 * margins from the first TfrxReportPage element. They also decode each child of the first
 * picturecache element from hex text into a Bitmap, keeping document order. DrawReport then walks
 * the document in four passes (picture views, shape views, line views, memo views), so each later
 * pass paints over the earlier ones. Picture views are matched to the cached bitmaps through the
 * xamlHelp tree search, and shape colours pass through Ten2Hex and colorHx16toRGB.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Drawing;

namespace jalmeDor.Pe.Device.Gui
{
    /// <summary>
    /// 解析fp3toolPic类
    /// </summary>
    public class FP3TPic
    {
        /// <summary>
        /// 纸张宽
        /// </summary>
        public int PageWidth;
        /// <summary>
        /// 纸张高
        /// </summary>
        public int PageHeight;
        /// <summary>
        /// 打印上边界
        /// </summary>
        public int TopMargin;
        /// <summary>
        /// 打印左边界
        /// </summary>
        public int LeftMargin;
        /// <summary>
        /// 打印右边界
        /// </summary>
        public int RightMargin;
        /// <summary>
        /// 打印下边界
        /// </summary>
        public int BottomMargin;
        /// <summary>
        /// Kept from construction so DrawReport can query the same document again; without a
        /// TfrxReportPage element the constructors cannot read the page size.
        /// </summary>
        private XmlDocument XmlDoc;
        private xamlHelp XamlHelp = new xamlHelp();
        /// <summary>
        /// Decoded bitmaps in the order of picturecache's children; DrawReport indexes this list
        /// with a 1-based number, so picture 1 is AllBMP[0].
        /// </summary>
        public List<Bitmap> AllBMP = new List<Bitmap>();

        #region 构造函数
        /// <summary>
        /// 解析FP3Tool
        /// </summary>
        /// <param name="Path">文件路径</param>
        public FP3TPic(string Path)
        {
            string rm = File.ReadAllText(Path);

            XmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // while loading.
            XmlDoc.XmlResolver = null;
            XmlDoc.LoadXml(rm);
            XmlNodeList xListPage = XmlDoc.SelectNodes("//TfrxReportPage");
            // Only the integer part before the first '.' is kept, then multiplied by 3.782 and
            // truncated: PaperWidth "210.5" gives 210, then 794.22, stored as 794. A missing
            // attribute or a value with nothing before the dot throws.
            PageWidth = (int)(Int32.Parse(xListPage[0].Attributes["PaperWidth"].Value.Split('.')[0]) * 3.782);
            PageHeight = (int)(Int32.Parse(xListPage[0].Attributes["PaperHeight"].Value.Split('.')[0]) * 3.782);
            TopMargin = (int)(Int32.Parse(xListPage[0].Attributes["TopMargin"].Value.Split('.')[0])*3.782);
            LeftMargin = (int)(Int32.Parse(xListPage[0].Attributes["LeftMargin"].Value.Split('.')[0])*3.782);
            RightMargin = (int)(Int32.Parse(xListPage[0].Attributes["RightMargin"].Value.Split('.')[0])*3.782);
            BottomMargin = (int)(Int32.Parse(xListPage[0].Attributes["BottomMargin"].Value.Split('.')[0])*3.782);

            // Only the first picturecache element is read; each of its child nodes must carry a
            // stream attribute holding hex text.
            XmlNodeList xListPic = XmlDoc.SelectNodes("//picturecache");
            if (xListPic != null && xListPic.Count > 0)
            {
                foreach (XmlNode xn in xListPic[0].ChildNodes)
                {
                    AllBMP.Add(GetStringPic(xn.Attributes["stream"].Value));
                }
            }
        }

        /// <summary>
        /// 解析FP3Tool
        /// </summary>
        /// <param name="Doc">文档</param>
        public FP3TPic(XmlDocument Doc)
        {
            // The caller's document object is kept by reference rather than reloaded from text.
            XmlDoc = Doc;
            XmlNodeList xListPage = XmlDoc.SelectNodes("//TfrxReportPage");
            PageWidth = (int)(Int32.Parse(xListPage[0].Attributes["PaperWidth"].Value.Split('.')[0]) * 3.782);
            PageHeight = (int)(Int32.Parse(xListPage[0].Attributes["PaperHeight"].Value.Split('.')[0]) * 3.782);
            TopMargin = (int)(Int32.Parse(xListPage[0].Attributes["TopMargin"].Value.Split('.')[0]) * 3.782);
            LeftMargin = (int)(Int32.Parse(xListPage[0].Attributes["LeftMargin"].Value.Split('.')[0]) * 3.782);
            RightMargin = (int)(Int32.Parse(xListPage[0].Attributes["RightMargin"].Value.Split('.')[0]) * 3.782);
            BottomMargin = (int)(Int32.Parse(xListPage[0].Attributes["BottomMargin"].Value.Split('.')[0]) * 3.782);

            XmlNodeList xListPic = XmlDoc.SelectNodes("//picturecache");
            if (xListPic != null && xListPic.Count > 0)
            {
                foreach (XmlNode xn in xListPic[0].ChildNodes)
                {
                    AllBMP.Add(GetStringPic(xn.Attributes["stream"].Value));
                }
            }
        }
        #endregion






        /// <summary>
        /// 读取16进制流的图片
        /// </summary>
        /// <param name="erJinzhi"></param>
        /// <returns></returns>
        public static Bitmap GetStringPic(string erJinzhi)
        {
            string strValue = erJinzhi;
            // Two hex characters make one byte, so "FFD8" becomes {0xFF, 0xD8}; with an odd length
            // the last character stays in strTemp and is never written.
            byte[] blob = new byte[strValue.Length / 2];
            int iCount = 0;
            string strTemp = "";
            int n = 0;
            for (int i = 0; i < strValue.Length; i++)
            {
                strTemp += strValue[i].ToString();
                iCount++;
                if (iCount == 2)
                {
                    iCount = 0;
                    // A pair that is not valid hex throws FormatException here.
                    int i1 = Convert.ToInt32(strTemp, 16);
                    blob[n] = (byte)i1;
                    n++;
                    strTemp = "";
                }
            }
            // The bytes must be in an image format GDI+ can read, otherwise the Bitmap constructor
            // throws ArgumentException.
            return new Bitmap(new System.IO.MemoryStream(blob));
        }

      

        /// <summary>
        /// 将打印内容画到graphics画布上
        /// </summary>
        /// <param name="g">画笔</param>
        public void DrawReport(Graphics g)
        {
            //先处理picture，一次打印
            XmlNodeList Pictures = this.XmlDoc.SelectNodes("//TfrxPictureView");
            // Each picture rectangle is the element's Left and Top shifted by the scaled left and
            // top margins, while Width and Height are used unscaled; shapes, lines and memos below
            // use the same offset.
            foreach (XmlNode Picture in Pictures)
            {
                RectangleF picRect = new RectangleF(Single.Parse(Picture.Attributes["Left"].Value) + LeftMargin,
                  Single.Parse(Picture.Attributes["Top"].Value) + TopMargin, Single.Parse(Picture.Attributes["Width"].Value),
                  Single.Parse(Picture.Attributes["Height"].Value));
                xamlNode AllNode = new xamlNode();
                // Builds the full node tree from the document for this picture, then finds the
                // dictionary node, the first node under it whose attribute values contain this
                // picture's Name, and the previewpages node.
                XamlHelp.TurnToMyDode(this.XmlDoc.ChildNodes,AllNode);
                xamlNode Dictionary = XamlHelp.FindNodeByName(AllNode.ChildNodes, "dictionary");
                xamlNode PictureNode = XamlHelp.FindNodeByContainAttributeValue(Dictionary.ChildNodes, Picture.Attributes["Name"].Value);
                xamlNode Cache = XamlHelp.FindNodeByName(AllNode.ChildNodes, "previewpages");
                // The matched dictionary node's element name is looked up under previewpages, and
                // that node's first attribute is a 1-based picture number, so a value of "1" draws
                // AllBMP[0].
                xamlNode Target = XamlHelp.FindNodeByName(Cache.ChildNodes, PictureNode.Name);
                Bitmap bmp = AllBMP[Convert.ToInt16(Target.Attributes[0].AttributeValue) - 1];
                g.DrawImage(bmp, picRect);
            }

            //假设是长方形的
            XmlNodeList ShapeViews = this.XmlDoc.SelectNodes("//TfrxShapeView");
            foreach (XmlNode shape in ShapeViews)
            {
                RectangleF picRect = new RectangleF(Single.Parse(shape.Attributes["Left"].Value) + LeftMargin,
                   Single.Parse(shape.Attributes["Top"].Value) + TopMargin, Single.Parse(shape.Attributes["Width"].Value),
                     Single.Parse(shape.Attributes["Height"].Value));
                // Shapes without a Color attribute get only the outline; with one, the fill is
                // painted first so the black border drawn afterwards stays visible.
                if (shape.Attributes["Color"] != null)
                {
                    string ColorValue = shape.Attributes["Color"].Value;
                    Color c = Color.White;
                    // The text "255" is mapped straight to red without going through the hex
                    // conversion.
                    if (ColorValue == "255")
                    {
                        c = Color.Red;
                    }
                    else
                    {
                        try
                        {
                            // Example: "65280" becomes hex "FF00", padded to "00FF00" and read
                            // with the last pair as red, giving Color(0, 255, 0).
                            c = colorHx16toRGB(Ten2Hex(ColorValue));
                        }
                        catch (OverflowException)
                        {
                            // Negative (system) colour values fall back to white.
                            c = Color.White;
                        }
                    }
                    g.FillRectangle(new SolidBrush(c), picRect);
                }
                g.DrawRectangle(Pens.Black, Single.Parse(shape.Attributes["Left"].Value) + LeftMargin,
                   Single.Parse(shape.Attributes["Top"].Value) + TopMargin, Single.Parse(shape.Attributes["Width"].Value),
                     Single.Parse(shape.Attributes["Height"].Value));
            }
            //线
            XmlNodeList LineViews = this.XmlDoc.SelectNodes("//TfrxLineView");
            foreach (XmlNode Line in LineViews)
            {
                // A line runs from (Left, Top) to (Left + Width, Top + Height), so a zero Height
                // gives a horizontal line and a zero Width a vertical one.
                PointF pst = new PointF(Single.Parse(Line.Attributes["Left"].Value) + LeftMargin,
                   Single.Parse(Line.Attributes["Top"].Value) + TopMargin);
                PointF pedn = new PointF(Single.Parse(Line.Attributes["Left"].Value) + LeftMargin + Single.Parse(Line.Attributes["Width"].Value),
                         Single.Parse(Line.Attributes["Top"].Value) + TopMargin + Single.Parse(Line.Attributes["Height"].Value));
                g.DrawLine(Pens.Black, pst, pedn);
            }

            //文字
            XmlNodeList MemoView = this.XmlDoc.SelectNodes("//TfrxMemoView");

            foreach (XmlNode memo in MemoView)
            {
                // 兼容fp3tool不可见memo 
                bool canDraw = true;
                // Only the exact text "false" hides a memo; a missing attribute or any other value
                // still draws it.
                if (memo.Attributes["Visible"] != null)
                {
                    if (memo.Attributes["Visible"].Value == "false")
                        canDraw = false;
                }

                if (canDraw)
                {
                    RectangleF picRect = new RectangleF(Single.Parse(memo.Attributes["Left"].Value) + LeftMargin,
                      Single.Parse(memo.Attributes["Top"].Value) + TopMargin, Single.Parse(memo.Attributes["Width"].Value),
                      Single.Parse(memo.Attributes["Height"].Value));
                    StringFormat Str = new StringFormat();
                    // Every memo is centred vertically; horizontal centring is switched on when
                    // either VAlign is vaCenter or HAlign is haCenter, otherwise the text starts
                    // at the near edge.
                    Str.LineAlignment = StringAlignment.Center;
                    if (memo.Attributes["VAlign"] != null && memo.Attributes["VAlign"].Value == "vaCenter")
                    {
                        Str.Alignment = StringAlignment.Center;
                    }
                    if (memo.Attributes["HAlign"] != null && memo.Attributes["HAlign"].Value == "haCenter")
                    {
                        Str.Alignment = StringAlignment.Center;
                    }
                    // Font size is the negated Font.Height divided by 10 and multiplied by 6.5, in
                    // points: Font.Height "-13" gives 1.3 × 6.5 = 8.45. The Text and Font.Name
                    // attributes must be present.
                    g.DrawString(memo.Attributes["Text"].Value, new Font(memo.Attributes["Font.Name"].Value,
                        ((-Single.Parse(memo.Attributes["Font.Height"].Value) / 10) * 6.5f)), Brushes.Black, picRect, Str);
                }
            }
        }


        /// <summary>
        /// 10进制转16进制HASH颜色用
        /// </summary>
        /// <param name="ten"></param>
        /// <returns></returns>
        public static string Ten2Hex(string ten)
        {
            // Repeated division by 16 builds the digits right to left: 65280 yields 0, then 0,
            // then F, and the leftover 15 is prepended to give "FF00". Zero returns "0", and
            // negative text throws OverflowException, which DrawReport catches.
            ulong i = Convert.ToUInt64(ten);
            string strTemp = "";
            do
            {
                ulong bn = (ulong)Math.Floor((Decimal)(i / (UInt64)16));
                strTemp = tenValue2Char(i % 16) + strTemp;
                i = bn;
            } while (i >= 16);
            // The loop stops once the quotient is below 16; a nonzero quotient becomes the leading
            // digit, and zero adds nothing, so no leading zero appears.
            if (i != 0)
                strTemp = tenValue2Char(i) + strTemp;

            return strTemp;
        }
        /// <summary>
        /// 10进制转16进制HASH颜色用
        /// </summary>
        /// <param name="ten"></param>
        /// <returns></returns>
        public static string tenValue2Char(ulong ten)
        {
            ulong i = ten;
            // Only digit values 0 to 15 map to a character; anything larger gives an empty string.
            if (i > 15)
            {
                return "";
            }

            switch ((uint)i)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    return ten.ToString();
                case 10:
                    return "A";
                case 11:
                    return "B";
                case 12:
                    return "C";
                case 13:
                    return "D";
                case 14:
                    return "E";
                case 15:
                    return "F";
            }
            return "";


        }
        /// <summary>
        /// 16进制转颜色
        /// </summary>
        /// <param name="strHxColor"></param>
        /// <returns></returns>
        public static System.Drawing.Color colorHx16toRGB(string strHxColor)
        {
            try
            {
                if (strHxColor.Length == 0)
                    return System.Drawing.Color.FromArgb(0, 0, 0);

                // Shorter strings are left-padded to six digits and the pairs are read in reverse:
                // characters 4–5 give red, 2–3 green, 0–1 blue. A longer string has only its first
                // six characters read.
                strHxColor = strHxColor.PadLeft(6, '0');
                return System.Drawing.Color.FromArgb(Convert.ToInt32(strHxColor.Substring(4, 2), 16), Convert.ToInt32(strHxColor.Substring(2, 2), 16), Convert.ToInt32(strHxColor.Substring(0, 2), 16));
            }
            catch
            {
                // Any parse failure, such as a non-hex character, falls back to white, whereas an
                // empty string gives black.
                return System.Drawing.Color.FromArgb(255, 255, 255);
            }
        }




    }
}
