/*
 * Controller behind the check-result form: it fetches check and pathology reports through service
 * proxies, merges them into one array, lists them by name and date, and renders a chosen report's
 * XML into the form's rich text box. Set_GUI_Apperance must run first, because it stores the form
 * and its screen DPI, which the list, rendering and picture code all read. Rendering walks the XML
 * elements and appends labelled text and pictures. Pictures come either as bytes from the check
 * service or as files on a network share. Each picture is redrawn into a metafile, converted to
 * WMF bytes through GDI+, and inserted as a hex-encoded RTF picture group at the box's selection.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Ris.ValueObject;
using System.IO;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Mt.Ris.Gui
{
    /// <summary>
    /// 功能:    报告查看
    /// </summary>
    internal class clsCtl_CheckResult : clsController_Base
    {
        /// <summary>
        ///界面类
        /// </summary>
        private frmCheckResult m_objViewer;

        /// <summary>
        /// Maps a font family name to its RTF family control word; GetFontTable looks up the viewer
        /// font's family here and falls back to the FF_UNKNOWN entry.
        /// </summary>
        private HybridDictionary rtfFontFamily;
        private const string FF_UNKNOWN = "UNKNOWN";

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_CheckResult()
        {
            this.rtfFontFamily = new HybridDictionary();
            this.rtfFontFamily.Add(FontFamily.GenericMonospace.Name, RtfFontFamilyDef.Modern);
            this.rtfFontFamily.Add(FontFamily.GenericSansSerif, RtfFontFamilyDef.Swiss);
            // Set by key: where the generic sans-serif and serif families are one installed font (Mono with few fonts), Add threw.
            this.rtfFontFamily[FontFamily.GenericSerif] = RtfFontFamilyDef.Roman;
            // Fallback key that GetFontTable reads when the viewer font's family is not in the
            // map.
            this.rtfFontFamily.Add(FF_UNKNOWN, RtfFontFamilyDef.Unknown);
        }

        /// <summary>
        /// 设置界面样式
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">数据元素类</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form is not a frmCheckResult; the stored
            // form is later used by the list, the renderer, InsertImage and GetRtfImage.
            m_objViewer = (frmCheckResult)frmMDI_Child_Base_in;
            // DPI is read once here; GetImagePrefix divides pixel sizes by these values to get
            // picture dimensions.
            using (Graphics g = m_objViewer.CreateGraphics())
            {
                this.xDpi = g.DpiX;
                this.yDpi = g.DpiY;
            }
        }

        /// <summary>
        /// 获取检查报告
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strInPatientID"></param>
        /// <param name="p_objCheckContentArr"></param>
        internal void m_mthGetCheckContent(string p_strRegisterID, string p_strInPatientID, out clsEMR_CheckInterfaceVO[] p_objCheckContentArr)
        {
            Inf_clsCheckResultServ objService = clsServiceProxyFactory.Create<Inf_clsCheckResultServ>();
            // Only this hjalriria is queried by its hjalriria ID string. All others are queried by
            // the hjalriria enum.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.TheFistHjalriria)
            {
                objService.m_lngGetCheckContent(p_strRegisterID, p_strInPatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objCheckContentArr);
            }
            else
            {
                objService.m_lngGetCheckContent(p_strRegisterID, p_strInPatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out p_objCheckContentArr);
            }
        }

        /// <summary>
        /// 获取病理报告
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="objPathologyContentArr"></param>
        internal void m_mthGetPathologyContent(string p_strRegisterID, out clsEMR_CheckInterfaceVO[] objPathologyContentArr)
        {
            // Pathology reports come from a separate service and are looked up by register ID
            // alone, without the inpatient ID or hjalriria.
            Inf_clsCheckResultServForAccess objService = clsServiceProxyFactory.Create<Inf_clsCheckResultServForAccess>();
            objService.m_lngGetCheckContentFromAccessXML(p_strRegisterID, out objPathologyContentArr);
        }

        /// <summary>
        /// 添加检查项目到List
        /// </summary>
        /// <param name="p_objCheckContentArr"></param>
        internal void m_mthAddCheckToList(clsEMR_CheckInterfaceVO[] p_objCheckContentArr)
        {
            // Clearing first means a null or empty array leaves the list empty.
            m_objViewer.m_lsvCheckList.Items.Clear();
            if (p_objCheckContentArr == null || p_objCheckContentArr.Length == 0)
                return;

            try
            {
                // Rows are built in a list and added with one AddRange, so an exception while
                // building logs the error and adds none of them.
                List<ListViewItem> objListItemArr = new List<ListViewItem>();
                ListViewItem objItemTemp = null;
                for (int i = 0; i < p_objCheckContentArr.Length; i++)
                {
                    objItemTemp = new ListViewItem(p_objCheckContentArr[i].m_strCheckName);
                    objItemTemp.SubItems.Add(p_objCheckContentArr[i].m_dtmCheckDate.ToString("yyyy年MM月dd日 HH:mm:ss"));
                    // Tag keeps the whole report object with its row, so a selected row carries
                    // the report it shows.
                    objItemTemp.Tag = p_objCheckContentArr[i];
                    objListItemArr.Add(objItemTemp);
                }
                m_objViewer.m_lsvCheckList.Items.AddRange(objListItemArr.ToArray());
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }

            //设置第一项为默认选择项
            if (m_objViewer.m_lsvCheckList.Items.Count > 0)
            {
                // Selecting the first row makes one report selected by default whenever the list
                // is not empty.
                m_objViewer.m_lsvCheckList.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// 设置检查报告到UI
        /// </summary>
        /// <param name="p_objCheckReport"></param>
        internal void m_mthSetCheckReportToUI(clsEMR_CheckInterfaceVO p_objCheckReport)
        {
            if (p_objCheckReport == null)
                return;
            try
            {
                string strCheckContext = p_objCheckReport.m_strCheckContent;
                // The content is parsed as a fragment in element context, so it may hold several
                // top-level elements without one root; a null resolver stops external resources
                // from being fetched, and whitespace nodes are skipped.
                XmlParserContext context = new XmlParserContext(null, null, null, XmlSpace.None, System.Text.Encoding.Unicode);
                XmlTextReader read = new XmlTextReader(strCheckContext, XmlNodeType.Element, context);
                read.XmlResolver = null;
                read.WhitespaceHandling = WhitespaceHandling.None;
                // i is the column slot of the next "image" picture (1 = first on the line, 2 =
                // second); j counts "image" pictures actually inserted.
                int i = 1;
                int j = 0;
                m_objViewer.m_txtCheckResult.Clear();
                Inf_clsCheckResultServ objService = clsServiceProxyFactory.Create<Inf_clsCheckResultServ>();
                while (read.Read())
                {
                    switch (read.NodeType)
                    {
                        case XmlNodeType.Element:
                            {
                                // "Item" prints its first attribute, whatever its name, as the
                                // label and its text as the value, then a blank line; ReadString
                                // moves the reader past that text.
                                if (read.Name.ToString() == "Item")
                                {
                                    // An odd j means one "image" picture sits alone on its line
                                    // with no newline yet, so two newlines move the label below
                                    // it.
                                    if (j % 2 == 1)
                                    {
                                        m_objViewer.m_txtCheckResult.AppendText(System.Environment.NewLine);
                                        m_objViewer.m_txtCheckResult.AppendText(System.Environment.NewLine);
                                    }
                                    m_objViewer.m_txtCheckResult.AppendText(read.GetAttribute(0));
                                    m_objViewer.m_txtCheckResult.AppendText(":");
                                    m_objViewer.m_txtCheckResult.AppendText(read.ReadString());
                                    m_objViewer.m_txtCheckResult.AppendText(System.Environment.NewLine);
                                    m_objViewer.m_txtCheckResult.AppendText(System.Environment.NewLine);
                                }
                                else if (read.Name.ToString() == "image")
                                {
                                    Image imgTemp = null;
                                    byte[] imgByte = null;
                                    // The element's text is the key passed to the service; null
                                    // bytes skip the element with no output and leave both
                                    // counters unchanged.
                                    objService.m_lngGetCheckImg(read.ReadString(), out imgByte);
                                    if (imgByte != null)
                                    {
                                        j++;
                                        Stream imgStream = new MemoryStream(imgByte);
                                        imgTemp = new Bitmap(imgStream);
                                        imgStream.Close();
                                        InsertImage(m_objViewer.m_txtCheckResult, imgTemp);
                                        // Trace: the first picture moves i from 1 to 2 with no
                                        // newline; the second appends a newline and resets i to 1,
                                        // giving two pictures per line.
                                        if (i == 1)
                                        {
                                            i++;
                                        }
                                        else
                                        {
                                            i = 1;
                                            m_objViewer.m_txtCheckResult.AppendText(System.Environment.NewLine);
                                        }
                                    }
                                }
                                else if (read.Name.ToString() == "imageid")
                                {
                                    // "imageid" prints its first attribute as a heading line
                                    // before any pictures.
                                    m_objViewer.m_txtCheckResult.AppendText(read.GetAttribute(0));
                                    m_objViewer.m_txtCheckResult.AppendText(":");
                                    m_objViewer.m_txtCheckResult.AppendText(System.Environment.NewLine);

                                    string strTemp = read.ReadString();
                                    string[] strTempArray = strTemp.Split(new char[] { '|' });
                                    // The text must split into exactly two parts, "ids|folder";
                                    // for example "a,b,c|X" yields three files, and any other part
                                    // count prints only the heading.
                                    if (strTempArray.Length == 2)
                                    {
                                        // System parameter 3003, read for the current hjalriria
                                        // ID, supplies the first path segment after the leading
                                        // double backslash.
                                        string sTemp = clsGlobalParameterSettingTool.s_strGetSysParameterValue("3003", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                        bool blFlg = true;
                                        string[] strPWPatholoyID = strTempArray[0].Split(new char[] { ',' });
                                        for (int t = 0; t < strPWPatholoyID.Length; t++)
                                        {
                                            System.Text.StringBuilder objStrPath = new System.Text.StringBuilder();
                                            blFlg = true;
                                            objStrPath.Append(@"\\");
                                            objStrPath.Append(sTemp + @"\");
                                            objStrPath.Append(strTempArray[1] + @"活检图片\");
                                            objStrPath.Append(strPWPatholoyID[t] + ".cmp");
                                            // For id "a" and folder "X" the path is
                                            // \\{parameter}\X活检图片\a.cmp; if the file cannot be
                                            // loaded, FromFile throws, the catch logs it, and the
                                            // rest of the report is not rendered.
                                            Image imgTempPw = Image.FromFile(objStrPath.ToString());
                                            InsertImage(m_objViewer.m_txtCheckResult, imgTempPw);
                                            // A newline follows every second picture; blFlg
                                            // records whether the last row was closed that way.
                                            if ((t + 1) % 2 == 0)
                                            {
                                                m_objViewer.m_txtCheckResult.AppendText(System.Environment.NewLine);
                                                blFlg = false;
                                            }                                        
                                        } 
                                        // With three IDs the newline comes after the second, the
                                        // third leaves blFlg true and this adds one; with two IDs
                                        // no extra newline is added.
                                        if (blFlg)
                                        {
                                            m_objViewer.m_txtCheckResult.AppendText(System.Environment.NewLine);
                                        }
                                    }
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and ends rendering; text already appended stays in the
                // box.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
        }
        /// <param name="objCheckArr">检查</param>
        /// <param name="objPathologyArr">病理</param>
        /// <returns>检查和病理</returns>
        public clsEMR_CheckInterfaceVO[] m_mthTogeter(clsEMR_CheckInterfaceVO[] objCheckArr, clsEMR_CheckInterfaceVO[] objPathologyArr)
        {
            // A null array counts as zero length. For example, 2 checks and 3 pathology reports
            // give a 5-slot array: checks in slots 0–1, pathology in slots 2–4.
            int intCheckLength = objCheckArr == null ? 0 : objCheckArr.Length;
            int intPahtologyLength = objPathologyArr == null ? 0 : objPathologyArr.Length;
            clsEMR_CheckInterfaceVO[] objTotalArr = new clsEMR_CheckInterfaceVO[intCheckLength + intPahtologyLength];
            int i = 0;
            for (i = 0; i < intCheckLength; i++)
            {
                objTotalArr[i] = objCheckArr[i];
            }
            int j = 0;
            // k carries on from the end of the check part while j restarts at 0 in the pathology
            // array.
            for (int k = intCheckLength; k < objTotalArr.Length; k++)
            {
                objTotalArr[k] = objPathologyArr[j++];
            }
            return objTotalArr;
        }

        #region 将图像插入到文本框
        /// <summary>
        /// Opens an RTF document with ANSI code page 1252, default font f0 (defined by
        /// GetFontTable) and language 1033.
        /// </summary>
        const string RTF_HEADER = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033";
        /// <summary>
        /// Picture size in RTF uses hundredths of a millimetre (2540 per inch) for \picw/\pich and
        /// twips (1440 per inch) for the goal sizes.
        /// </summary>
        const int HMM_PER_INCH = 2540;
        const int TWIPS_PER_INCH = 1440;

        private string RTF_IMAGE_POST = "}";

        /// <summary>
        /// Conversion flags for GdipEmfToWmfBits; only the default value is passed.
        /// </summary>
        private enum EmfToWmfBitsFlags
        {
            EmfToWmfBitsFlagsDefault = 0x00000000,
            EmfToWmfBitsFlagsEmbedEmf = 0x00000001,
            EmfToWmfBitsFlagsIncludePlaceable = 0x00000002,
            EmfToWmfBitsFlagsNoXORClip = 0x00000004
        };

        /// <summary>
        /// RTF font family control words used as values in the font family map.
        /// </summary>
        private struct RtfFontFamilyDef
        {
            public const string Unknown = "\\fnil";
            public const string Roman = "\\froman";
            public const string Swiss = "\\fswiss";
            public const string Modern = "\\fmodern";
            public const string Script = "\\fscript";
            public const string Decor = "\\fdecor";
            public const string Technical = "\\ftech";
            public const string BiDirect = "\\fbidi";
        }

        /// <summary>
        /// GDI+ export that converts an EMF handle into WMF bytes; called with a null buffer and
        /// size 0, it returns the size needed.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdiplus.dll")]
        private static extern uint GdipEmfToWmfBits(IntPtr _hEmf, uint _bufferSize,
         byte[] _buffer, int _mappingMode, EmfToWmfBitsFlags _flags);

        private const int MM_ISOTROPIC = 7;
        /// <summary>
        /// Anisotropic mapping mode, passed to the conversion and matching the 8 in \wmetafile8.
        /// </summary>
        private const int MM_ANISOTROPIC = 8;
        private float xDpi;
        private float yDpi;

        /// <summary>
        /// Builds a standalone RTF snippet around one picture and assigns it to SelectedRtf, which
        /// replaces the box's current selection; needs the form stored by Set_GUI_Apperance.
        /// </summary>
        public void InsertImage( RichTextBox p_txtCheck, Image _image)
        {
            System.Text.StringBuilder strRtf = new System.Text.StringBuilder();
            strRtf.Append(RTF_HEADER);
            strRtf.Append(GetFontTable(m_objViewer.Font));
            strRtf.Append(GetImagePrefix(_image));
            strRtf.Append(GetRtfImage(_image));
            strRtf.Append(this.RTF_IMAGE_POST);
            p_txtCheck.SelectedRtf = strRtf.ToString();
        }

        private string GetFontTable(Font _font)
        {
            System.Text.StringBuilder fontTable = new System.Text.StringBuilder();
            // Defines font f0 from the viewer font's family and name with character set 0, so the
            // snippet's default font resolves.
            fontTable.Append("{\\fonttbl{\\f0");
            fontTable.Append((char)92);
            if (this.rtfFontFamily.Contains(_font.FontFamily.Name))
            {
                fontTable.Append(this.rtfFontFamily[_font.FontFamily.Name]);
            }
            else
            {
                fontTable.Append(this.rtfFontFamily[FF_UNKNOWN]);
            }

            fontTable.Append("\\fcharset0 ");
            fontTable.Append(_font.Name);
            fontTable.Append(";}}");
            return fontTable.ToString();
        }

        private string GetImagePrefix(Image _image)
        {
            System.Text.StringBuilder rtf = new System.Text.StringBuilder();
            // Example: a 300-pixel-wide image at 96 DPI is 3.125 inches, giving picw 7938 (7937.5
            // rounded to even) and picwgoal 4500.
            int picw = (int)Math.Round((_image.Width / this.xDpi) * HMM_PER_INCH);
            int pich = (int)Math.Round((_image.Height / this.yDpi) * HMM_PER_INCH);
            int picwgoal = (int)Math.Round((_image.Width / this.xDpi) * TWIPS_PER_INCH);
            int pichgoal = (int)Math.Round((_image.Height / this.yDpi) * TWIPS_PER_INCH);
            // \wmetafile8 marks the data as a Windows metafile in mapping mode 8, the mode
            // GetRtfImage converts with.
            rtf.Append("{\\pict\\wmetafile8");
            rtf.Append("\\picw");
            rtf.Append(picw);
            rtf.Append("\\pich");
            rtf.Append(pich);
            rtf.Append("\\picwgoal");
            rtf.Append(picwgoal);
            rtf.Append("\\pichgoal");
            rtf.Append(pichgoal);
            // The space ends the last control word, so the hex picture data can follow directly.
            rtf.Append(" ");
            return rtf.ToString();
        }

        private string GetRtfImage(Image _image)
        {
            System.Text.StringBuilder rtf = null;
            MemoryStream stream = null;
            Graphics graphics = null;
            Metafile mf = null;
            try
            {
                rtf = new System.Text.StringBuilder();
                stream = new MemoryStream();
                using (graphics = this.m_objViewer.CreateGraphics())
                {
                    // The metafile is created against the form's device context so its reference
                    // resolution matches the screen; the HDC is released at once because the
                    // Graphics cannot be used while it is held.
                    IntPtr hdc = graphics.GetHdc();

                    mf = new Metafile(stream, hdc);
                    graphics.ReleaseHdc(hdc);
                }
                using (graphics = Graphics.FromImage(mf))
                {
                    // The image is drawn at its own pixel size, the same size GetImagePrefix
                    // describes.
                    graphics.DrawImage(_image, new Rectangle(0, 0, _image.Width, _image.Height));
                }
                IntPtr hEmf = mf.GetHenhmetafile();
                // First call asks only for the size; the second fills a buffer of exactly that
                // size.
                uint bufferSize = GdipEmfToWmfBits(hEmf, 0, null, MM_ANISOTROPIC,
                                                   EmfToWmfBitsFlags.EmfToWmfBitsFlagsDefault);
                byte[] buffer = new byte[bufferSize];
                GdipEmfToWmfBits(hEmf, bufferSize, buffer, MM_ANISOTROPIC,
                                 EmfToWmfBitsFlags.EmfToWmfBitsFlagsDefault);
                // Each byte becomes two uppercase hex digits (0x0A gives "0A"), so the text is
                // twice the buffer length.
                for (int i = 0; i < buffer.Length; ++i)
                {
                    rtf.Append(System.String.Format("{0:X2}", buffer[i]));
                }

                return rtf.ToString();
            }
            finally
            {
                // Runs on success and on failure, releasing the Graphics, the metafile and the
                // memory stream behind it.
                if (graphics != null)
                {
                    graphics.Dispose();
                }
                if (mf != null)
                {
                    mf.Dispose();
                }
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }
        #endregion
    }
}
