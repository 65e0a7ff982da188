/*
 * Lays out and draws a laboratory result report onto printed pages, and can also estimate the
 * report's total height for a given width. Callers first pass in the print document
 * (m_mthInitPrintTool) and the report content with its style (m_mthInitPrintContent).
 * m_mthBeginPrint then rewinds the paging state, and each page event calls m_mthPrintPage. Every
 * page redraws the title, patient block, logo and footer. The body then continues from where the
 * previous page stopped, tracked by m_intCurrentPrintType (result rows, image items, summary,
 * annotation, finished) together with m_intCurrentItemIdx. The footer is drawn before the body, so
 * its top edge, m_intEndY, is the lower limit each body block checks before drawing; a block that
 * does not fit sets HasMorePages and waits for the next page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using System.IO;

using jalmeDor;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Lis.Print.Tool.Gui
{ 
    /// <summary>
    /// Every step is virtual so a subclass can replace it. All paging state lives in instance
    /// fields, so one instance carries the position of a single print job from one page event to
    /// the next.
    /// </summary>
    public class clsPrintLisReportBase : infPrintRecord
    {
        #region 公共参数及初始化

        /// <summary>
        /// Y just below the report title. m_mthPrintBseInfo sets it on every page, and
        /// m_mthPrintLogo reuses it as the logo's printed height, so the logo scales with the title
        /// block.
        /// </summary>
        public int m_intLogoStartY = 0;
        public int m_intEndX = 0;

        //左右空隔定义为1
        protected static string m_strLogoName;   //LOGO名称
        /// <summary>
        /// The constructor's 780 x 550 holds only until m_mthInitPrintTool replaces both values
        /// with the paper size minus the margins.
        /// </summary>
        internal int m_intPrintWidth;//打印的宽度(包括空隔)
        internal int m_intPrintHeight;//打印的高度(包括空隔)
        /// <summary>
        /// Set from the report style's margins in m_mthInitPrintContent and from the page margins
        /// in m_mthInitPrintTool; whichever of the two runs last decides the value.
        /// </summary>
        internal int m_intStartX;//打印起始X点
        internal int m_intStartY;//打印起始Y点
        /// <summary>
        /// Lower limit for body content on the current page. m_mthPrintPageEnd recomputes it on
        /// each page as the top of the footer, and every body step compares against it before
        /// drawing.
        /// </summary>
        internal int m_intEndY;//打印结束时的Y坐标
        internal int m_intTitleSpace;//title的下空隔
        /// <summary>
        /// Stays 0 until m_mthInitPrintTool sets it to 1. It is added above each result row and
        /// below each summary or annotation block.
        /// </summary>
        internal int m_intItemSpace;//检验项目行下方的行隔
        internal int m_intImgSpace;//图片与图片间的左右空隔
        /// <summary>
        /// Width every image item is scaled to, computed in m_mthInitPrintReportSytle from the
        /// value m_intPrintWidth holds at that moment.
        /// </summary>
        internal int m_intImgPrintWidth;//图片的打印宽度

        /// <summary>
        /// Label texts drawn before each value. m_strInPatientNo is overwritten on every page by
        /// m_mthPrintBseInfo according to the patient type.
        /// </summary>
        internal string m_strPatientName = "姓名:";
        internal string m_strSex = "性别:";
        internal string m_strAge = "年龄:";
        internal string m_strInPatientNo = "住院号:";
        internal string m_strDepartment= "科  室:";
        internal string m_strBedNo = "床  号:";
        internal string m_strSampleType = "样本类型:";
        internal string m_strApplyDoc= "送检医生:";
        internal string m_strDiagnose = "临床诊断:";
        internal string m_strSampleID = "样本号:";   
        internal string m_strCheckNo = "样本编号:";
        internal string m_strCheckDate = "送检日期:";
        internal string m_strSummary = "实验室提示:";
        /// <summary>
        /// Footer notice lines. m_strNotice2 is drawn, and counted in m_SFGetPrintSize, only for
        /// one hjalriria id.
        /// </summary>
        internal string m_strNotice = "(检验结果仅供临床诊疗参考，只对所检测的标本负责!)";
        internal string m_strNotice2 = "带*的为湛江市检验结果互认项目";
        internal string m_strAnnotation = "附注:";
        internal string m_strReportDate = "报告日期:";
        internal string m_strCheckLisDate = "检验日期:";
        internal string m_strCheckDoc = "检验者:";
        internal string m_strConfirmEmp = "审核者:";
        internal string m_strCheckItem = "检验项目";
        internal string m_strCheckItemEnglish = "简称";
        internal string m_strResult = "结  果";
        internal string m_strUnit = "单  位";
        internal string m_strReference = "参考值";
        internal string m_strSampleStatus = "标本状态:";

        internal string m_strCheckMethod = "检测方法";


        /// <summary>
        /// Built from the style strings in m_mthInitPrintReportSytle. Any of them is null if its
        /// style string does not have the three-part form m_fntCreateFontByString expects.
        /// </summary>
        internal Font m_fntReportTitle;
        internal Font m_fntElmentTitle;
        internal Font m_fntElment;
        internal Font m_fntItemTitle;
        internal Font m_fntItem;
        internal Font m_fntSpecialElment;//特殊字体
        internal Font m_fntAbnormalItemResult;//异常结果 字体
        /// <summary>
        /// Base-info column names whose values are drawn with m_fntSpecialElment instead of
        /// m_fntElment.
        /// </summary>
        internal List<string> m_lstSpecialElment;//特殊字体对应的名称列表


        /// <summary>
        /// Only the first row of m_dtbBaseInfo is read, for all patient, header and footer fields;
        /// m_dtItemResult holds one row per result item.
        /// </summary>
        internal DataTable m_dtbBaseInfo;
        internal DataTable m_dtItemResult;
        /// <summary>
        /// Text result rows (resulttype_chr other than 3) in print order; image rows become
        /// m_lstPrintImage instead.
        /// </summary>
        internal DataView m_dtvItemResult;
        internal List<clsPrintImage> m_lstPrintImage;
        internal clsLisReportGroupInfo_VO m_objReportStyle;

        internal PrintDocument m_printDoc;
        /// <summary>
        /// Replaced on every page event; the drawing steps read its Graphics and set its
        /// HasMorePages.
        /// </summary>
        internal PrintPageEventArgs m_printPageEventArgs;//记录当前操作的DOC信息，由于动态生成检验项目表，因此检验项目部分无法完全以控件生成提供打印所用的布局信息，需以编码方式实现布局功能。
        /// <summary>
        /// Recreated for every page around that page's Graphics object.
        /// </summary>
        internal clsCommonPrintMethod m_printMethodTool;


        /// <summary>
        /// Running row number printed before each item name. It is reset only by m_mthBeginPrint
        /// and m_mthInitPrintContent, so numbering continues across pages.
        /// </summary>
        internal int m_intItemPrintNO = 0;//测试项目打印时的项目编号

        /// <summary>
        /// Moves forward only when a phase finishes without asking for another page; m_mthPrintPage
        /// ends the job once the value passes 4.
        /// </summary>
        internal int m_intCurrentPrintType = 1;//当前打印内容类型    1：打印抬头及项目信息   2：打印图形检验项目信息   3：打印实验室提示    4：打印附注 5：页尾信息（包括提示、医生信息等）

        /// <summary>
        /// m_intCurrentPrintType 的取值
        /// </summary>
        public enum enmPrintContentType
        {
            ItemResult = 1,
            ImgItemResult = 2,
            Summary = 3,
            Annotation = 4,
            finish = 5
        }
        /// <summary>
        /// Resume position inside the current phase. In phase 1 it is a row index in
        /// m_dtvItemResult, in phase 2 an index into m_lstPrintImage, and it is reset to 0 when a
        /// phase completes.
        /// </summary>
        internal int m_intCurrentItemIdx = 0;
        /// <summary>
        /// Set once a summary or annotation block has been moved to a new page because it did not
        /// fit, so it prints there even if it still does not fit.
        /// </summary>
        internal bool m_blnBlockMoved = false;
        /// <summary>
        /// Drawing cursor: reset to m_intStartY at the start of each page and moved down by every
        /// block drawn.
        /// </summary>
        internal int m_intCurrentY = 0;
        /// <summary>
        /// Parallel arrays set by m_mthSetPrintColumnInfo, holding the X position, header text and
        /// data column name of each printed column.
        /// </summary>
        internal float[] m_fltColumnArr = null;
        internal string[] m_strColTitleNameArr = null;
        internal string[] m_strColNameArr = null;
        /// <summary>
        /// Computed in m_mthSetPrintColumnInfo as 90% of the gap between the second and third
        /// column positions.
        /// </summary>
        internal float m_fltResultPrintWidth = 0;//待打印结果列宽   附加处理结果类型字标,用以分辨数值是否打印会超长导致打印难看为题。


        /// <summary>
        /// Defaults only; the real area, margins and spacing come from m_mthInitPrintTool and from
        /// the report style.
        /// </summary>
        public clsPrintLisReportBase()
        {
            m_intPrintWidth = 780;
            m_intPrintHeight = 550;
            m_intStartX = 0;
            m_intStartY = 0;
            m_intEndY = 0;
            m_intTitleSpace = 2;
            m_intImgSpace = 1;

            m_intImgSpace = 10;               
        }



        #endregion


        #region  父类进行基本信息初始化（打印内容对象、打印对象、初始化打印风格等）  ，子类只调用不重写


        /// <summary>
        /// 打印之前初始化打印内容(初始化打印对象及打印数据等)。
        /// </summary>
        /// <param name="p_objArg">clsPrintContentInfo对象</param>
        public virtual void m_mthInitPrintContent(Object p_objArg)
        {
            // A null argument leaves the earlier content and state untouched.
            if (p_objArg == null) return;

            // Any argument of another type throws InvalidCastException here.
            clsPrintContentInfo l_objPrintVO = (clsPrintContentInfo)p_objArg;

            this.m_dtbBaseInfo = l_objPrintVO.m_objPrintInfo.m_dtbBaseInfo;
            this.m_dtItemResult = l_objPrintVO.m_objPrintInfo.m_dtbResult;
            this.m_objReportStyle = l_objPrintVO.m_objReportStyle;


            // Rewinds numbering and phase so that new content starts from its first item.
            this.m_intItemPrintNO = 1;
            this.m_intStartX = clsConvertTools.m_intConvertInch(m_objReportStyle.m_dblLEFTMARGIN_INT);
            this.m_intStartY = clsConvertTools.m_intConvertInch(m_objReportStyle.m_dblTOLMARGIN_INT);

            this.m_intCurrentPrintType = 1;
            this.m_intCurrentItemIdx = 0;

            // Fonts and the image width must be ready before the image list is built, because
            // m_imgGetDrawImage scales each image to m_intImgPrintWidth.
            this.m_mthInitPrintReportSytle(m_objReportStyle);

            // Splits result rows by resulttype_chr. Every row except type 3 becomes a text row,
            // sorted by unit print order, unit id and item print order. The type 3 rows are turned
            // into images by the next call, using the same sort.
            this.m_dtvItemResult = new DataView(m_dtItemResult, "resulttype_chr <> 3",
                "unit_print_seq_int, apply_unit_id_chr, item_print_seq_int", DataViewRowState.CurrentRows);

            //图像项目单独处理
            this.m_lstPrintImage = this.m_imgGetDrawImage(this.m_dtItemResult, this.m_intImgPrintWidth);

        }

        /// <summary>
        /// 打印之前初始化打印工具对象（如打印方向、打印纸张边距等信息）
        /// </summary>
        /// <param name="p_objArg">PrintDocument对象</param>
        public virtual void m_mthInitPrintTool(Object p_objArg)
        {
            // A null argument, or one that is not a PrintDocument (InvalidCastException), leaves
            // the print area unchanged.
            if (p_objArg == null) return;
            this.m_printDoc = (PrintDocument)p_objArg;

            if (m_printDoc == null) return;

            // PaperSize and Margins are in hundredths of an inch, so the printable area and the
            // start point are in the same units.
            PageSettings l_objPageSetting = m_printDoc.DefaultPageSettings;

            //此处转换成nuit
            if (l_objPageSetting.Landscape)
            {
                m_intPrintHeight = l_objPageSetting.PaperSize.Width - l_objPageSetting.Margins.Left - l_objPageSetting.Margins.Right;
                m_intPrintWidth = l_objPageSetting.PaperSize.Height - l_objPageSetting.Margins.Top - l_objPageSetting.Margins.Bottom;
            }
            else
            {
                m_intPrintWidth = l_objPageSetting.PaperSize.Width - l_objPageSetting.Margins.Left - l_objPageSetting.Margins.Right;
                m_intPrintHeight = l_objPageSetting.PaperSize.Height - l_objPageSetting.Margins.Top - l_objPageSetting.Margins.Bottom;
            }

            // Overwrites the style margins that m_mthInitPrintContent set. m_intImgPrintWidth is
            // not recomputed here, so if this runs after m_mthInitPrintContent the image width
            // still reflects the earlier print width.
            m_intStartX = l_objPageSetting.Margins.Left;
            m_intStartY = l_objPageSetting.Margins.Top;

            m_intEndY = 0;//打印结束时的Y坐标
            m_intTitleSpace = 2;//title的下空隔
            m_intItemSpace = 1;//检验项目行下方的行隔
            m_intImgSpace = 10;//图片的左右空隔
        }

        /// <summary>
        /// 打印完成之后释放打印工具对象
        /// </summary>
        /// <param name="p_objArg">PrintDocument对象</param>
        public virtual void m_mthDisposePrintTools(Object p_objArg)
        {

        }

        #endregion


        #region 打印逻辑处理流程


        /// <summary>
        /// Runs once per print job before the first page. It rebuilds the column layout and rewinds
        /// every paging cursor and the block-move flag, so each print or preview starts from the
        /// top.
        /// </summary>
        public virtual void m_mthBeginPrint(Object p_objPrintArg)
        {

            //初始化打印列信息
            if (m_objReportStyle != null)
                this.m_mthSetPrintColumnInfo(m_objReportStyle);

            this.m_intCurrentPrintType = 1;
            this.m_intCurrentItemIdx = 0;
            this.m_blnBlockMoved = false;
            this.m_intCurrentY = m_intStartY;
            this.m_intItemPrintNO = 1;

            // This subclass keeps its own page flag, which is cleared here together with the base
            // state.
            if (this is clsUnifyReportPrint_OBDATIX)
                (this as clsUnifyReportPrint_OBDATIX).blnNextPage = false;
        }


        public virtual void m_mthPrintPage(Object p_objPrintArg)
        {
            // Each page event brings a new PrintPageEventArgs whose HasMorePages starts as false;
            // the body steps set it to true when content is left over.
            m_printPageEventArgs = (PrintPageEventArgs)p_objPrintArg;//获取当前操作的DOC					       
            m_printMethodTool = new clsCommonPrintMethod(m_printPageEventArgs.Graphics);

            // Each page starts at the top margin, and the header blocks are redrawn on each one.
            this.m_intCurrentY = m_intStartY;

            this.m_mthPrintAll();

            //打印完成
            if (m_intCurrentPrintType > 4)
            {
                m_printPageEventArgs.HasMorePages = false;
            }
        }

        public virtual void m_mthEndPrint(Object p_objPrintArg)
        {

        }
        #endregion

        #region 获取单页可打印的长宽   根据指定的打印宽度+当前报告信息，计算报告打印的高度

        /// <summary>
        /// 根据指定的打印宽度+当前报告信息  ，计算报告打印的高度
        /// </summary>
        /// <param name="p_intPrintWidth">打印宽度</param>
        /// <returns>打印之后的长度，如果返回SizeF(0,0)表示异常</returns>
        public virtual SizeF m_SFGetPrintSize(int p_intPrintWidth, Graphics p_docGraphics)
        {
            // Returns a zero size when the style, the base-info row or every text result row is
            // missing, so a report that has only image items measures as zero.
            if (m_objReportStyle == null) return new SizeF(0, 0);

            if (m_dtbBaseInfo == null || m_dtbBaseInfo.Rows.Count <= 0)
                return new SizeF(0, 0);

            if (m_dtvItemResult == null || m_dtvItemResult.Count <= 0)
                return new SizeF(0, 0);

            // Height is summed in the order the page is drawn: title plus title space, three
            // base-info lines, notices, result header, one row per text item, image rows, then the
            // summary and annotation blocks. Example: a 30-high title, 2 title space and three
            // 16-high lines give 30+2+48+1 = 81 before the notices.
            int l_intReportHeight = 0;



            //报告标头行数计算
            l_intReportHeight += Convert.ToInt32(p_docGraphics.MeasureString(m_objReportStyle.m_strPRINT_TITLE_VCHR, m_fntReportTitle).Height) + m_intTitleSpace;
            //报告基本信息计算
            l_intReportHeight += Convert.ToInt32(p_docGraphics.MeasureString(m_strSampleID, m_fntElmentTitle).Height) * 3;
            l_intReportHeight += 1;

            //注释
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001117")
            {
                // Counted only for the same id for which m_mthPrintPageEnd draws this notice, and
                // each notice is counted at twice its single-line height.
                l_intReportHeight += Convert.ToInt32(p_docGraphics.MeasureString(m_strNotice2, m_fntElmentTitle).Height) * 2;
                l_intReportHeight += 1;
            }
            l_intReportHeight += Convert.ToInt32(p_docGraphics.MeasureString(m_strNotice, m_fntElmentTitle).Height) * 2;
            l_intReportHeight += 1;


            //检验项目信息计算，此处计算前，需确保m_dtvItemResult已经赋值
            l_intReportHeight += Convert.ToInt32(p_docGraphics.MeasureString("测试项目标题", m_fntItemTitle).Height);//留24像素用于结果表头打印

            // Minimum row height is one line of the item font, used when the reference range is
            // empty or shorter than that.
            int l_intIdxTitleHeight = Convert.ToInt32(p_docGraphics.MeasureString("测试", m_fntItem).Height);
            int l_intReftangeHeight = 0;
            string l_strContent = "";
            // Mirrors m_mthPrintResultItem: each row adds the larger of that minimum and the
            // measured height of its reference range. Example: minimum 18 and a two-line range
            // measuring 36 add 36.
            for (int i = 0; i < m_dtvItemResult.Count; i++)
            {
                l_intReftangeHeight = 0;

                l_strContent = m_dtvItemResult[i]["refrange_vchr"].ToString().Trim();

                if (!string.IsNullOrEmpty(l_strContent))
                {
                    l_intReftangeHeight = Convert.ToInt32(p_docGraphics.MeasureString(l_strContent, m_fntItem).Height);
                }

                if (l_intIdxTitleHeight > l_intReftangeHeight)
                {
                    l_intReportHeight += l_intIdxTitleHeight;
                }
                else
                {
                    l_intReportHeight += l_intReftangeHeight;
                }
            }


            //行隔处理
            if (m_dtvItemResult.Count > 0)
            {
                // Here row spacing falls only between rows, one fewer gap than rows, while
                // printing adds a gap above every row.
                l_intReportHeight += m_intItemSpace * (m_dtvItemResult.Count - 1);
            }


            //图形检验项目信息计算
            if(m_lstPrintImage!= null && m_lstPrintImage.Count> 0)
            {
                int l_intItemTitleHeight = Convert.ToInt32(p_docGraphics.MeasureString("测试", m_fntItem).Height);
                int l_intImgHeight = 0;


                // Images add one leading gap, then each group of m_intImgCountByRow images adds
                // its tallest print height, one caption line and another gap. Example: 5 images at
                // 3 per row give groups starting at index 0 and index 3.
                l_intReportHeight += m_intImgSpace;
                //计算整幅图片行数
                for (int i = 0; i < m_lstPrintImage.Count; i += m_objReportStyle.m_intImgCountByRow)
                {
                    //取当前数据集中一行图片的最大高度
                    l_intImgHeight = m_intGetMaxImageHeight(i, m_objReportStyle.m_intImgCountByRow);


                    l_intReportHeight += l_intImgHeight
                        + l_intItemTitleHeight
                        + m_intImgSpace;
                }
            }

            //测试摘要
            l_strContent = m_dtbBaseInfo.Rows[0]["summary_vchr"].ToString().Trim();
            // Summary and annotation are measured exactly as m_mthPrintSummary measures them,
            // indented 40 from the left start, plus one item gap after each block.
            if (!string.IsNullOrEmpty(l_strContent))
            {
                //如果该值运打印
                string l_strContent_bin = m_dtbBaseInfo.Rows[0]["xml_summary_vchr"].ToString().Trim();

                int l_intXStart = m_intStartX + 40;
                SizeF l_objContentSizeF = this.m_rectGetPrintStringRectangle(
                    m_fntItemTitle, m_fntItem,
                    l_strContent,
                    (m_intPrintWidth - l_intXStart), m_intItemSpace,
                    p_docGraphics);

                l_intReportHeight += Convert.ToInt32(l_objContentSizeF.Height) + m_intItemSpace;
            }

            //注释
            l_strContent = m_dtbBaseInfo.Rows[0]["annotation_vchr"].ToString().Trim();
            if (!string.IsNullOrEmpty(l_strContent))
            {
                //如果该值运打印
                string l_strContent_bin = m_dtbBaseInfo.Rows[0]["xml_annotation_vchr"].ToString().Trim();

                int l_intXStart = m_intStartX + 40;
                SizeF l_objContentSizeF = m_rectGetPrintStringRectangle(
                    m_fntItemTitle, m_fntItem,
                    l_strContent,
                    (m_intPrintWidth - l_intXStart), m_intItemSpace,
                    p_docGraphics);

                l_intReportHeight += Convert.ToInt32(l_objContentSizeF.Height) + m_intItemSpace;
            }
            // The width is passed back unchanged; only the height is computed.
            return new SizeF(p_intPrintWidth, l_intReportHeight);
        }

        #endregion

        #region 开始打印逻辑
        /// <summary>
        /// Order matters. Base info sets m_intLogoStartY, which the logo needs, and the footer must
        /// run before the body so that m_intEndY marks the lowest Y the body may use on this page.
        /// </summary>
        internal void m_mthPrintAll()
        {
            this.m_mthPrintBseInfo();
            this.m_mthPrintLogo();

            this.m_mthPrintPageEnd();//在开始打印检验项目之前打印结尾处信息，以确定打印每行的结束线

            this.m_mthPrintResultItem();

            // A page break inside the result rows ends this page; the later phases resume on the
            // next page event.
            if (m_printPageEventArgs.HasMorePages) return;

            this.m_mthPrintImgItem();
            if (m_printPageEventArgs.HasMorePages) return;

            // m_mthPrintSummary handles both phase 3 and phase 4 itself.
            this.m_mthPrintSummary();
        }

        #region 打印LOGO

        /// <summary>
        /// 打印检验医院的LOGO  
        /// 说明： 该打印内容只屏蔽掉，如果子类使用，需要后续调用
        /// </summary>
        public virtual void m_mthPrintLogo()
        {

            Image l_img=null;
            try
            {
                // A stored path is reused only while its file still exists. Otherwise the logo is
                // looked up under the Logo folder beside the executable, and the name found is
                // written back into the static field through the out parameter.
                if (!string.IsNullOrEmpty(m_strLogoName) && File.Exists(m_strLogoName))
                {
                    l_img = new Bitmap(m_strLogoName);
                }
                else
                {
                    string l_strPath = Application.StartupPath + "\\Logo";
                    string l_strLogopath = clsGlobalValueTool.m_OblGlobalHjalriria.m_strLogoAddress;
                    l_img = clsCommon.m_mthGetLogo(l_strPath, out m_strLogoName);
                }
                
            }
            catch (Exception ex)
            {
                // Any failure while loading is logged, and the page prints without a logo instead
                // of stopping.
                clsLogger.Error(ex.ToString());
            }


            clsLogger.Info(string.Format("获取Logo名:{0}", m_strLogoName));                      
            // Nothing else on the page depends on the logo, so a missing image simply skips
            // drawing.
            if (l_img == null) return;

            clsPrintImage l_objPrintImage = null;
            l_objPrintImage = new clsPrintImage(l_img);
            // The height is the Y below the title, and the width follows the image's aspect ratio
            // in integer math. Example: m_intLogoStartY 40 and a 300 x 120 image give 40*300/120 =
            // 100 wide and 40 high.
            l_objPrintImage.m_intPrintWidth = m_intLogoStartY * l_img.Width / l_img.Height;
            l_objPrintImage.m_intPrintHeight = m_intLogoStartY ;

            

            // Placed at a fifth of the print width minus 20, at Y = 2, without adding m_intStartX
            // or m_intStartY.
            int x = m_intPrintWidth / 5; // 标题打印位置的X轴 
            m_printPageEventArgs.Graphics.DrawImage(l_objPrintImage.m_img, (float)x - 20 , 2 , l_objPrintImage.m_intPrintWidth, l_objPrintImage.m_intPrintHeight);   
        }
        #endregion

        #region 打印基本信息 m_mthPrintBseInfo
        /// <summary>
        /// 打印基本信息 
        /// </summary>
        public virtual void m_mthPrintBseInfo()
        {
            // Draws the title and three rows of label/value pairs in four columns, and leaves
            // m_intCurrentY below them where the result table begins.
            if (m_dtbBaseInfo == null || m_objReportStyle == null) return;


            // Column X positions are the left start, then 22%, 44% and 70% of the print width.
            // Example: width 780 gives 171.6, 343.2 and 546.
            float l_intXStart1 = m_intStartX;
            float l_intXStart2 = m_intPrintWidth * 0.22f;
            float l_intXStart3 = m_intPrintWidth * 0.44f;
            float l_intXStart4 = m_intPrintWidth * 0.70f;



            // The helper draws the title, but the cursor advances by the measured title height
            // plus m_intTitleSpace rather than by the returned value.
            int l_intTempHeight = m_printMethodTool.m_mthPrintTitle(
                m_objReportStyle.m_strPRINT_TITLE_VCHR, m_fntReportTitle, m_intCurrentY, m_intPrintWidth);
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_objReportStyle.m_strPRINT_TITLE_VCHR, m_fntReportTitle)) + m_intTitleSpace;  

            // The logo drawn next uses this Y as its height.
            this.m_intLogoStartY = m_intCurrentY;
            //打印报告第一行的内容

            string l_strContent = m_dtbBaseInfo.Rows[0]["patient_name_vchr"].ToString().Trim();
            // Each value's font is chosen by its column name, so only the columns listed in the
            // style's special list switch to the special font.
            Font l_fntSpecial = this.m_fntGetSpecialPrintFont("patient_name_vchr", this.m_fntElment, this.m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(
                m_fntElmentTitle, l_fntSpecial, m_strPatientName, l_strContent, l_intXStart1, m_intCurrentY);


            string l_strContent_Type = m_dtbBaseInfo.Rows[0]["patient_type_chr"].ToString().Trim();

            string l_StrContentNo = null;

            // The second ID depends on patient_type_chr. "2" shows patientcardid_chr and "3" shows
            // pepatientid_chr; anything else, including an empty value, shows inpatientid_chr, and
            // the label field changes to match.
            switch (l_strContent_Type)
            {
                case "2":
                    m_strInPatientNo = "门诊号:";
                    l_StrContentNo = m_dtbBaseInfo.Rows[0]["patientcardid_chr"].ToString().Trim();
                    l_fntSpecial = this.m_fntGetSpecialPrintFont("patientcardid_chr", this.m_fntElment, this.m_fntSpecialElment);
                    break;
                case "3":
                    m_strInPatientNo = "体检号:";
                    l_StrContentNo = m_dtbBaseInfo.Rows[0]["pepatientid_chr"].ToString().Trim();
                    l_fntSpecial = this.m_fntGetSpecialPrintFont("pepatientid_chr", this.m_fntElment, this.m_fntSpecialElment);
                    break;
                default:
                    m_strInPatientNo = "住院号:";
                    l_StrContentNo = m_dtbBaseInfo.Rows[0]["inpatientid_chr"].ToString().Trim();
                    l_fntSpecial = this.m_fntGetSpecialPrintFont("inpatientid_chr", this.m_fntElment, this.m_fntSpecialElment);
                    break;
            }

            //数据内容
            m_printMethodTool.m_mthDrawTextAndContent(
                m_fntElmentTitle, l_fntSpecial, m_strInPatientNo, l_StrContentNo, l_intXStart2, m_intCurrentY);


            l_strContent = m_dtbBaseInfo.Rows[0]["sample_type_desc_vchr"].ToString().Trim();
            l_fntSpecial = this.m_fntGetSpecialPrintFont("sample_type_desc_vchr", this.m_fntElment, this.m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(
                m_fntElmentTitle, l_fntSpecial, m_strSampleType, l_strContent, l_intXStart3, m_intCurrentY);


            l_strContent = m_dtbBaseInfo.Rows[0]["form_no_chr"].ToString().Trim();
            l_fntSpecial = this.m_fntGetSpecialPrintFont("form_no_chr", this.m_fntElment, this.m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(
                m_fntElmentTitle, l_fntSpecial, m_strCheckNo, l_strContent, l_intXStart4, m_intCurrentY);





            //打印报告第二行的内容
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));


            // The second row starts one base-info line lower; every row uses the height of
            // m_strSampleID in the title font as its line height.
            l_strContent = m_dtbBaseInfo.Rows[0]["sex_chr"].ToString().Trim();
            l_fntSpecial = this.m_fntGetSpecialPrintFont("sex_chr", this.m_fntElment, this.m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(
                m_fntElmentTitle, l_fntSpecial, m_strSex, l_strContent, l_intXStart1, m_intCurrentY);


            l_strContent = m_dtbBaseInfo.Rows[0]["app_dept_name"].ToString().Trim();
            l_fntSpecial = this.m_fntGetSpecialPrintFont("app_dept_name", this.m_fntElment, this.m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(
                m_fntElmentTitle, l_fntSpecial, m_strDepartment, l_strContent, l_intXStart2, m_intCurrentY);


            l_strContent = m_dtbBaseInfo.Rows[0]["applyer"].ToString().Trim();
            l_fntSpecial = this.m_fntGetSpecialPrintFont("applyer", this.m_fntElment, this.m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(
                m_fntElmentTitle, l_fntSpecial, m_strApplyDoc, l_strContent, l_intXStart3, m_intCurrentY); 
         

            //标本状态
            l_strContent = m_dtbBaseInfo.Rows[0]["app_samplestatus"].ToString().Trim();
            l_fntSpecial = this.m_fntGetSpecialPrintFont("app_samplestatus", this.m_fntElment, this.m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(
                m_fntElmentTitle, l_fntSpecial, m_strSampleStatus, l_strContent, l_intXStart4, m_intCurrentY);
           



            //打印报告第三行的内容
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));



            // age_chr is shown as stored unless birth_dat has a value. In that case the age is
            // recalculated at the sampling date, else at the report date, else at the time from
            // clsGetCurrentTime.
            l_strContent = m_dtbBaseInfo.Rows[0]["age_chr"].ToString().Trim();
            string l_strbrith = m_dtbBaseInfo.Rows[0]["birth_dat"].ToString().Trim();
            if (!string.IsNullOrEmpty(l_strbrith))
            {
                DateTime l_dtmCurrent = DateTime.Now;
                if (m_dtbBaseInfo.Rows[0]["sampling_date_dat"] != DBNull.Value)
                    l_dtmCurrent = Convert.ToDateTime(m_dtbBaseInfo.Rows[0]["sampling_date_dat"]);
                else if (m_dtbBaseInfo.Rows[0]["report_dat"] != DBNull.Value)
                    l_dtmCurrent = Convert.ToDateTime(m_dtbBaseInfo.Rows[0]["report_dat"]);
                else
                    l_dtmCurrent = (new clsGetCurrentTime()).m_dtmDateTimeNow();

                // The age text is produced by clsCalculateAge from the birth value and the date
                // chosen above.
                string s_strAge = clsCalculateAge.m_strCalAge(l_strbrith, l_dtmCurrent, enmHjalriria.永宁);

                l_strContent = s_strAge;

            }

            l_fntSpecial = this.m_fntGetSpecialPrintFont("age_chr", this.m_fntElment, this.m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(
                m_fntElmentTitle, l_fntSpecial, m_strAge, l_strContent, l_intXStart1, m_intCurrentY);



            l_strContent = m_dtbBaseInfo.Rows[0]["bedno_chr"].ToString().Trim();
            l_fntSpecial = this.m_fntGetSpecialPrintFont("bedno_chr", this.m_fntElment, this.m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, l_fntSpecial,
                m_strBedNo, l_strContent, l_intXStart2, m_intCurrentY);


            l_strContent = m_dtbBaseInfo.Rows[0]["diagnose_vchr"].ToString().Trim();
            l_fntSpecial = this.m_fntGetSpecialPrintFont("diagnose_vchr", this.m_fntElment, this.m_fntSpecialElment);
            #region 临床诊断折行打印
            // The diagnosis may wrap. The label and text together are first split into lines that
            // fit the gap between the third and fourth columns, less 2.
            int l_intSampleIDHeight = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));
            List<string> lstdiagnose = new List<string>();
            m_printMethodTool.getLineString((int)(l_intXStart4 - l_intXStart3 - 2), m_strDiagnose + l_strContent, m_fntElmentTitle, out lstdiagnose);
            // When more than one line is needed, the label is drawn alone. The text alone is then
            // split again to fit the width left after the label and drawn line by line beside it,
            // and the row height becomes one line height per line. Example: 3 lines at 16 make
            // this row 48 high.
            if (lstdiagnose.Count > 1)
            {
                m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, l_fntSpecial, m_strDiagnose, "", l_intXStart3, m_intCurrentY);
                int l_intSampleIdWidth = Convert.ToInt32(m_printPageEventArgs.Graphics.MeasureString(m_strDiagnose, m_fntElmentTitle).Width);
                m_printMethodTool.getLineString((int)(l_intXStart4 - l_intXStart3 - 2) - l_intSampleIdWidth, l_strContent, m_fntElmentTitle, out lstdiagnose);
                m_printMethodTool.DrawStrings(lstdiagnose, l_fntSpecial, l_intXStart3 + l_intSampleIdWidth, m_intCurrentY, l_intSampleIDHeight);
                l_intSampleIDHeight = l_intSampleIDHeight * lstdiagnose.Count;
            }
            else
                m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, l_fntSpecial, m_strDiagnose, l_strContent, l_intXStart3, m_intCurrentY);
            #endregion
            


            // An empty or unparsable accept_dat leaves the date blank instead of failing the page.
            l_strContent = "";
            try
            {
                l_strContent = DateTime.Parse(m_dtbBaseInfo.Rows[0]["accept_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch
            {
            }
            l_fntSpecial = this.m_fntGetSpecialPrintFont("accept_dat", this.m_fntElment, this.m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(
                m_fntElmentTitle, l_fntSpecial, m_strCheckDate, l_strContent, l_intXStart4, m_intCurrentY);



            
            // The third row advances by its own height, which is larger when the diagnosis
            // wrapped, plus a gap of 1.
            m_intCurrentY += l_intSampleIDHeight;
            m_intCurrentY += 1;
        }
        #endregion
        
        #region 打印检验项目
        /// <summary>
        /// 打印检验项目
        /// </summary>
        public virtual void m_mthPrintResultItem()
        {
            // Draws the table header on every page. During phase 1 it also draws rows from
            // m_intCurrentItemIdx onward until the next row would cross m_intEndY.
            if (m_dtItemResult == null)
                return;
            // Without a column layout from m_mthSetPrintColumnInfo nothing is drawn and the phase
            // does not advance.
            if (this.m_fltColumnArr == null ||
                this.m_fltColumnArr.Length == 0)
                return;

            int l_intColumnCount = this.m_fltColumnArr.Length;


            //打印检验项目列表
            //打印检验项目表头
            m_printMethodTool.m_mthDrawLine(
               m_intStartX, m_intCurrentY-3, m_intStartX + m_intPrintWidth, m_intCurrentY-3);//测试项目上划线

            // The result column is the one whose header, with spaces removed, contains the result
            // label, and only that column gets abnormal markers. If no header matches, index 0 is
            // used.
            int l_intResultColumnIdx = 0;
            for (int i = 0; i < l_intColumnCount; i++)
            {
                if (m_strColTitleNameArr[i].ToString().Replace(" ", "").Contains("结果"))
                {
                    l_intResultColumnIdx = i;

                    float l_width = m_printMethodTool.m_fltGetStringWidth(m_strResult + "↑", m_fntItemTitle);
                    float l_pos_x = m_fltColumnArr[i];

                    m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[i], m_fntItemTitle, l_pos_x, m_intCurrentY);
                }
                else
                {
                    m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[i], m_fntItemTitle, m_fltColumnArr[i], m_intCurrentY);
                }
            }

            //加上表头表体间分割线
            float l_fltTitleHeight = m_printMethodTool.m_fltGetStringHeight(m_strColTitleNameArr[0], m_fntItemTitle);
            // Header height is measured from the first title. Both rule lines sit 3 above the top
            // of the header and 3 above the top of the first row.
            m_intCurrentY += Convert.ToInt32(l_fltTitleHeight);

            m_printMethodTool.m_mthDrawLine(
                m_intStartX, m_intCurrentY-3, m_intStartX + m_intPrintWidth, m_intCurrentY-3);//测试项目表头与结果间下划线

            // In later phases the header still prints on continuation pages, but no rows are
            // drawn.
            if (m_intCurrentPrintType != 1)
                return;

            //打印每条检验结果信息
            string l_strContent = "";
            string l_strAbvalue = "";
            int l_intItemY_Const = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight("测试", m_fntItem));//测试项目的行高百度
            int l_intItemY = 0;

            //定义检验项目开始
            for (; m_intCurrentItemIdx < m_dtvItemResult.Count; m_intCurrentItemIdx++)
            {

                l_intItemY = 0;

                l_strContent = m_dtvItemResult[m_intCurrentItemIdx]["refrange_vchr"].ToString().Trim();
                if (!string.IsNullOrEmpty(l_strContent))
                {
                    l_intItemY = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(
                        l_strContent, m_fntItem));
                }
                // A row is as tall as its reference range text and never shorter than one item
                // line, so a multi-line range pushes the next row down.
                if (l_intItemY < l_intItemY_Const)
                {
                    l_intItemY = l_intItemY_Const;
                }

                // The check includes the gap above the row. A row that does not fit waits for the
                // next page, with m_intCurrentItemIdx still pointing at it. Example: Y 900, gap 1,
                // row 18 and m_intEndY 915 give 919 > 915, so the page breaks.
                if (m_intCurrentY + m_intItemSpace + l_intItemY > m_intEndY)
                {
                    //若当前已打印的高度无法在当前页面打印该条信息，则直接退出
                    m_intCurrentPrintType = 1;
                    m_printPageEventArgs.HasMorePages = true;
                    break;
                }

                m_intCurrentY += m_intItemSpace;



                //打印当前结果项目
                for (int i = 0; i < l_intColumnCount; i++)
                {
                    if (i == l_intResultColumnIdx)
                    {

                        l_strContent = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[i]].ToString().Trim();

                        l_strAbvalue = m_dtvItemResult[m_intCurrentItemIdx]["abnormal_flag_chr"].ToString().Trim();

                        float l_width = m_printMethodTool.m_fltGetStringWidth(l_strContent + " ↑", m_fntItem);
                        float l_pos_x = m_fltColumnArr[i];

                        // A value without an abnormal flag prints in the normal item font.
                        if (string.IsNullOrEmpty(l_strAbvalue))
                        {
                            m_printMethodTool.m_mthDrawString(
                                l_strContent, m_fntItem, l_pos_x, m_intCurrentY);
                        }
                        else
                        {
                            // H, L, DH and DL append one or two arrows, and any other non-empty
                            // flag appends two spaces. Every flagged value uses the bold
                            // m_fntAbnormalItemResult.
                            switch (l_strAbvalue)
                            {
                                case "H":
                                    l_strContent += " ↑";
                                    break;
                                case "L":
                                    l_strContent += " ↓";
                                    break;
                                case "DH":
                                    l_strContent += " ↑↑";
                                    break;
                                case "DL":
                                    l_strContent += " ↓↓";
                                    break;
                                default:
                                    l_strContent += "  ";
                                    break;
                            }

                            m_printMethodTool.m_mthDrawString(
                                l_strContent, this.m_fntAbnormalItemResult , l_pos_x, m_intCurrentY);
                        }
                    }
                    else
                    {

                        // The first column is prefixed with the running item number, padded to two
                        // characters. Example: item 7 prints " 7 " before the name and item 12
                        // prints "12 ".
                        if (i == 0)
                        {
                            l_strContent = m_intItemPrintNO.ToString();
                            if (l_strContent.Length < 2)
                            {
                                l_strContent = l_strContent.PadLeft(2, ' ');

                            }
                            l_strContent = l_strContent + " " + m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[i]].ToString().Trim();
                            m_intItemPrintNO++;
                        }
                        else
                        {
                            l_strContent = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[i]].ToString().Trim();
                        }


                        m_printMethodTool.m_mthDrawString(
                            l_strContent, m_fntItem, m_fltColumnArr[i], m_intCurrentY);
                    }
                }

                m_intCurrentY += l_intItemY;
            }

            // The phase moves to images and the index rewinds only when every row fit, because the
            // image phase reuses m_intCurrentItemIdx.
            if (!m_printPageEventArgs.HasMorePages)
            {
                m_intCurrentPrintType = 2;//结果字符类型
                m_intCurrentItemIdx = 0;
            }
        }

        #endregion

        #region 打印所有图片
        public virtual void m_mthPrintImgItem()
        {
            // With no images, phase 2 is skipped straight to 3. The comparison only raises the
            // type, so a later phase is never moved back.
            if (this.m_lstPrintImage == null || this.m_lstPrintImage.Count <= 0)
            {
                if (m_intCurrentPrintType < 3)
                    m_intCurrentPrintType = 3;
                return;
            }

            // Runs only in phase 2, so on pages still in phase 1 or already past images it draws
            // nothing.
            if (this.m_intCurrentPrintType != 2)
            {
                return;
            }




            clsPrintImage l_objPrintImage = null;
            int l_intXStart = m_intStartX;
            int l_intItemTitleHeight = (int)m_printMethodTool.m_fltGetStringHeight("测试", m_fntItem);
            int l_intImgHeight = 0;

            // Images are laid out left to right. At the start of each row, the row's tallest image
            // plus a caption line must fit above m_intEndY; otherwise the page breaks with the
            // index left at the row's first image.
            for (; m_intCurrentItemIdx < this.m_lstPrintImage.Count; m_intCurrentItemIdx++)
            {
                if (l_intXStart == m_intStartX)
                {
                    //检测是否整幅图像能在同一页上打下
                    m_intCurrentY += m_intImgSpace;

                    //取当前数据集中一行图片的最大高度
                    l_intImgHeight = this.m_intGetMaxImageHeight(m_intCurrentItemIdx, m_objReportStyle.m_intImgCountByRow);


                    if (m_intCurrentY + l_intImgHeight + l_intItemTitleHeight > m_intEndY)
                    {
                        m_intCurrentPrintType = 2;
                        m_printPageEventArgs.HasMorePages = true;
                        break;
                    }
                }

                l_objPrintImage = this.m_lstPrintImage[m_intCurrentItemIdx];
                // The caption (item name) is drawn at the row top and the image one caption line
                // below it.
                m_printMethodTool.m_mthDrawString(
                    l_objPrintImage.m_strImgName, m_fntItem, l_intXStart, m_intCurrentY, l_objPrintImage.m_intPrintHeight);
                m_printPageEventArgs.Graphics.DrawImage(
                    l_objPrintImage.m_img, l_intXStart, m_intCurrentY + l_intItemTitleHeight, l_objPrintImage.m_intPrintWidth, l_objPrintImage.m_intPrintHeight);


                // The X cursor moves by the image width plus spacing, and a new row starts once it
                // reaches the print width. Example: width 780, images 253 wide and spacing 10 give
                // X 0, 263 and 526, then 789 >= 780 wraps.
                l_intXStart += l_objPrintImage.m_intPrintWidth + m_intImgSpace;
                if (l_intXStart >= m_intPrintWidth)
                {
                    m_intCurrentY = m_intCurrentY + l_intImgHeight + l_intItemTitleHeight + m_intImgSpace;
                    l_intXStart = m_intStartX;
                }
            }

            // A partly filled last row still needs the cursor moved below it before the summary
            // starts.
            if (l_intXStart != m_intStartX)
            {
                m_intCurrentY += l_intImgHeight + l_intItemTitleHeight + m_intImgSpace;
            }

            // Phase 3 is reached, and the index rewound, only when every image row fit on this
            // page.
            if (!m_printPageEventArgs.HasMorePages)
            {
                m_intCurrentPrintType = 3;//结果字符类型
                m_intCurrentItemIdx = 0;
            }
            


          
        }
        #endregion

        #region 打印摘要及注释信息

        /// <summary>
        /// Handles phase 3 (summary) and then phase 4 (annotation) on the same page when space
        /// allows.
        /// </summary>
        public virtual void m_mthPrintSummary()
        {
            if (m_dtbBaseInfo == null || m_dtbBaseInfo.Rows.Count <= 0)
                return;

            #region "打印测试摘要"
            
            if (m_intCurrentPrintType == 3)
            {
                //打印摘要信息
                string l_strContent = m_dtbBaseInfo.Rows[0]["summary_vchr"].ToString().Trim();
                if (!string.IsNullOrEmpty(l_strContent))
                {
                    // The xml_ column is passed along with the plain text to
                    // clsPrintRichTextContext, which draws the content inside the rectangle.
                    string l_bytContent = m_dtbBaseInfo.Rows[0]["xml_summary_vchr"].ToString().Trim();

                    // The content is indented 40 from the left start, while the title label starts
                    // at m_intStartX.
                    int l_intXStart = m_intStartX + 40;
                    int l_intRectangleHeight = 0;

                    // The measured height already includes the title font height and
                    // m_intItemSpace on top of the wrapped text.
                    SizeF l_objContentSizeF = m_rectGetPrintStringRectangle(
                        m_fntItemTitle, m_fntItem, l_strContent,
                        (m_intPrintWidth - l_intXStart), m_intItemSpace,
                        m_printPageEventArgs.Graphics);

                    l_intRectangleHeight = (int)l_objContentSizeF.Height;


                    // The whole summary block (title, spacing and wrapped text) must fit on this
                    // page. Otherwise the type stays 3 and the block moves intact to the next
                    // page, once.
                    if (m_intCurrentY + l_intRectangleHeight > m_intEndY && !m_blnBlockMoved)
                    {
                        m_blnBlockMoved = true;
                        m_printPageEventArgs.HasMorePages = true;
                        return;
                    }
                    // Clearing the flag gives the annotation block its own single move.
                    m_blnBlockMoved = false;



                    //打印摘要
                    m_printMethodTool.m_mthDrawString(m_strSummary, m_fntItemTitle,
                        m_intStartX, m_intCurrentY);

                    m_intCurrentY += m_fntItemTitle.Height;

                    // The content rectangle keeps only the wrapped text height, by subtracting the
                    // title height and the gap the measurement added. Example: measured 70 with a
                    // 20 title and gap 1 leaves 49.
                    Rectangle l_objContent = new Rectangle(
                        l_intXStart, m_intCurrentY,
                        (int)l_objContentSizeF.Width, (int)(l_objContentSizeF.Height - m_fntItemTitle.Height - m_intItemSpace));

                    //打印摘要信息时，摘要信息肯定在同一页上
                    clsPrintRichTextContext l_objPrintRichText = new clsPrintRichTextContext(Color.Black, m_fntItem);
                    l_objPrintRichText.m_mthPrintText(
                        l_strContent, l_bytContent, m_fntItem, Color.Black, l_objContent, m_printPageEventArgs.Graphics);

                    m_intCurrentY += l_objContent.Height + m_intItemSpace;
                }

                // An empty summary passes straight to phase 4 on the same page.
                if (!m_printPageEventArgs.HasMorePages)
                {
                    m_intCurrentPrintType = 4;
                }
            }            
            #endregion

            #region "打印附注"
            // The annotation follows the same rules as the summary: fit check, one move to a new
            // page, title, then rich text.
            if (m_intCurrentPrintType == 4)
            {
                string l_strContent = m_dtbBaseInfo.Rows[0]["annotation_vchr"].ToString().Trim();
                if (!string.IsNullOrEmpty(l_strContent))
                {
                    string l_bytContent = m_dtbBaseInfo.Rows[0]["xml_annotation_vchr"].ToString().Trim();

                    int l_intXStart = m_intStartX + 40;
                    int l_intRectangleHeight = 0;

                    SizeF l_objContentSizeF = m_rectGetPrintStringRectangle(
                        m_fntItemTitle, m_fntItem, l_strContent,
                        (m_intPrintWidth - l_intXStart), m_intItemSpace,
                        m_printPageEventArgs.Graphics);

                    l_intRectangleHeight = (int)l_objContentSizeF.Height;


                    // Same single-move rule as the summary: a block that is still too tall on its
                    // fresh page prints anyway and may run past m_intEndY.
                    if (m_intCurrentY + l_intRectangleHeight > m_intEndY && !m_blnBlockMoved)
                    {
                        m_blnBlockMoved = true;
                        m_printPageEventArgs.HasMorePages = true;
                        return;
                    }
                    m_blnBlockMoved = false;


                    //打印批注
                    m_printMethodTool.m_mthDrawString(
                        m_strAnnotation, m_fntItemTitle,
                        m_intStartX, m_intCurrentY);

                    m_intCurrentY += m_fntItemTitle.Height;

                    Rectangle l_objContent = new Rectangle(
                        l_intXStart, m_intCurrentY,
                        (int)l_objContentSizeF.Width, (int)(l_objContentSizeF.Height - m_fntItemTitle.Height - m_intItemSpace));

                    //打印摘要信息时，摘要信息肯定在同一页上


                    clsPrintRichTextContext l_objPrintRichText = new clsPrintRichTextContext(Color.Black, m_fntItem);
                    l_objPrintRichText.m_mthPrintText(
                        l_strContent, l_bytContent, m_fntItem, Color.Black, l_objContent, m_printPageEventArgs.Graphics);


                    m_intCurrentY += l_objContent.Height + m_intItemSpace;
                }

                if (!m_printPageEventArgs.HasMorePages)
                {
                    // Phase 5 makes m_mthPrintPage close the job.
                    m_intCurrentPrintType = 5;
                }
            }

            #endregion
        }

        #endregion

        #region 打印报表签名信息
        /// <summary>
        /// 打印报告尾信息
        /// </summary>
        public virtual void m_mthPrintPageEnd()
        {
            // Builds the footer from the bottom of the printable area upward. Each line is drawn
            // and m_intEndY moves up by its height, so m_intEndY ends as the top of the footer.
            if (m_dtbBaseInfo == null || m_dtbBaseInfo.Rows.Count <= 0)
                return;



            m_intEndY = m_intStartY + m_intPrintHeight;
            DataRow l_dtrBaseInfo = m_dtbBaseInfo.Rows[0];
            string l_strContent = "";

            #region 注释及医师签名
            float l_intXStart = m_intStartX;
            // The second footer column sits at 70% of the print width.
            float l_intXStart2 = m_intPrintWidth * 2.1f / 3;

            // Only for this hjalriria id the extra notice line is reserved at the bottom.
            // m_SFGetPrintSize adds the same extra height for the same id.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001117")
            {
                m_intEndY -= Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strNotice2, m_fntElmentTitle));
                m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, "", m_strNotice2, l_intXStart, m_intEndY);
            }
            m_intEndY -= Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strNotice, m_fntElmentTitle));
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, "", m_strNotice, l_intXStart, m_intEndY);


            // When the style asks for a reviewer signature, an empty signature label shares the
            // notice line. Otherwise the app_summary remark is drawn there, 20 further left.
            if (m_objReportStyle.m_strIsPrintConfirmerSign == "1")
            {
                m_printMethodTool.m_mthDrawTextAndContent(
                    this.m_fntElmentTitle, this.m_fntElment, "审核者签名:", "", l_intXStart2, m_intEndY);
            }
            else
            {
                m_printMethodTool.m_mthDrawTextAndContent(
                    this.m_fntElmentTitle, this.m_fntElment, "备注:",
                    l_dtrBaseInfo["app_summary"].ToString().Trim(), l_intXStart2 - 20, m_intEndY);//备注向左移动
            }




            // The signature row layout depends on the system setting read with key "3335" for the
            // current id. With "1", the check date, report date, checker and reviewer sit at 0,
            // 1/3, 2/3 and 2.5/3 of the width; otherwise the report date sits at the left start
            // and the checker and reviewer at 1.4/3 and 2.1/3.
            string l_strHight = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("3335",jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            float l_intXStart3 = m_intStartX;
            float l_intXStart4 = 0;
            float l_intXStart5, l_intXStart6;
            if (l_strHight == "1")
            {
                l_intXStart4 = m_intPrintWidth * 1f / 3;
                l_intXStart5 = m_intPrintWidth * 2f / 3;
                l_intXStart6 = m_intPrintWidth * 2.5f / 3;
            }
            else
            {
                l_intXStart5 = m_intPrintWidth * 1.4f / 3;
                 l_intXStart6 = m_intPrintWidth * 2.1f / 3;
            }

            #endregion
            #region "打印抬头信息"
                   
            string l_strCheckDate;
            
            // The signature row is the next line up from the notices.
            m_intEndY -= Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight( m_strReportDate, m_fntElmentTitle));

            // confirm_dat gives the report date. The check date uses sampling_date_dat when that
            // column exists and parses, else accept_dat, and any conversion failure blanks both
            // dates instead of failing the page.
            try
            {
                l_strContent = Convert.ToDateTime(l_dtrBaseInfo["confirm_dat"].ToString()).ToString("yyyy-MM-dd HH:mm");
                string l_sampling_date_dat = string.Empty;
                if (l_dtrBaseInfo.Table.Columns.Contains("sampling_date_dat"))
                    l_sampling_date_dat = l_dtrBaseInfo["sampling_date_dat"].ToString();
                DateTime dtm_sampling_date_dat = DateTime.Now;
                if (!string.IsNullOrWhiteSpace(l_sampling_date_dat) && DateTime.TryParse(l_sampling_date_dat, out dtm_sampling_date_dat))
                    l_strCheckDate = Convert.ToDateTime(l_dtrBaseInfo["sampling_date_dat"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                else
                    l_strCheckDate = Convert.ToDateTime(l_dtrBaseInfo["accept_dat"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch
            {
                l_strContent = "";
                l_strCheckDate = "";
            }
            if (l_strHight != "1")
            {
                m_printMethodTool.m_mthDrawTextAndContent(
               m_fntElmentTitle, m_fntElment, m_strReportDate,
               l_strContent, l_intXStart3, m_intEndY);
        }
            else
            {
                m_printMethodTool.m_mthDrawTextAndContent(
                  m_fntElmentTitle, m_fntElment, m_strReportDate,
                  l_strContent, l_intXStart4, m_intEndY);
                m_printMethodTool.m_mthDrawTextAndContent(
                   m_fntElmentTitle, m_fntElment, m_strCheckLisDate,
                   l_strCheckDate, l_intXStart3, m_intEndY);
            }

                    m_printMethodTool.m_mthDrawTextAndContent(
                        m_fntElmentTitle, m_fntElment, m_strCheckDoc,
                        l_dtrBaseInfo["reportor"].ToString().Trim(), l_intXStart5, m_intEndY);



            // For the reviewer, a changename value wins. Otherwise a stored sign_grp image is
            // drawn next to the label, and without one the confirmer name is printed.
            if (l_dtrBaseInfo["changename"] != DBNull.Value)
            { m_printMethodTool.m_mthDrawTextAndContent(
                m_fntElmentTitle, m_fntElment, m_strConfirmEmp,
                l_dtrBaseInfo["changename"].ToString().Trim(), l_intXStart6, m_intEndY); }
            else
            {
                if (l_dtrBaseInfo["sign_grp"] == DBNull.Value )
                    m_printMethodTool.m_mthDrawTextAndContent(
                        m_fntElmentTitle, m_fntElment, m_strConfirmEmp,
                        l_dtrBaseInfo["confirmer"].ToString().Trim(), l_intXStart6, m_intEndY);
                else
                {
                    // The signature bytes are decoded into an image and drawn in place of a
                    // reviewer name.
                    byte[] signImg = (byte[])l_dtrBaseInfo["sign_grp"];
                    MemoryStream ms = new MemoryStream(signImg);
                    Image imageFromStream = Image.FromStream(ms);
                    m_printMethodTool.m_mthDrawTextAndImage(m_fntElmentTitle, m_fntElment, m_strConfirmEmp, imageFromStream, l_intXStart6, m_intEndY);
            }
            }

            #endregion

            // The dividing line sits 2 above the footer, and m_intEndY stays there as the body's
            // lower limit for this page.
            m_intEndY -= 2;
            m_printMethodTool.m_mthDrawLine(
                m_intStartX, m_intEndY, m_intStartX + m_intPrintWidth, m_intEndY);

            
        }
        #endregion

        #region 打印基本环境初始化    包括打印的示例、风格模式等等
        public virtual void m_mthInitPrintReportSytle(clsLisReportGroupInfo_VO p_objReportStyle)
        {

            // A null style leaves fonts, the special list and the image width unchanged.
            if (p_objReportStyle == null) return;

            //打印字体
            m_fntReportTitle = this.m_fntCreateFontByString(p_objReportStyle.m_strReportTitleFont);
            m_fntElmentTitle = this.m_fntCreateFontByString(p_objReportStyle.m_strElmentTitleFont);
            m_fntElment = this.m_fntCreateFontByString(p_objReportStyle.m_strElmentFont);
            m_fntItemTitle = this.m_fntCreateFontByString(p_objReportStyle.m_strItemTitleFont);
            m_fntItem = this.m_fntCreateFontByString(p_objReportStyle.m_strItemFont);
            // The abnormal-result font is the item font in bold, so m_strItemFont must produce a
            // font before this line.
            m_fntAbnormalItemResult = new Font(m_fntItem.FontFamily, m_fntItem.Size, FontStyle.Bold);


            m_fntSpecialElment = m_fntCreateFontByString(p_objReportStyle.m_strSpecialElmentFont);


            m_lstSpecialElment = new List<string>();
            if (!string.IsNullOrEmpty(p_objReportStyle.m_strSpecialElment))
            {
                // Column names are separated by '|' and empty entries are dropped; the image print
                // width is then derived from the images per row, the print width and the image
                // spacing.
                string[] l_strArr = p_objReportStyle.m_strSpecialElment.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                if (l_strArr != null && l_strArr.Length > 0)
                    m_lstSpecialElment.AddRange(l_strArr);
            }

            //打印图像的数量除以每行数，计算单幅图片的打印图像
            m_intImgPrintWidth = this.m_intComputeImgPrintWidth(
                p_objReportStyle.m_intImgCountByRow, m_intPrintWidth, m_intImgSpace);
        }

        #endregion

        #region 公共方法
        /// <summary>
        /// 转换字符描述之为打印字体
        /// </summary>
        /// <param name="p_strFont">字符描述</param>
        /// <returns>生成好的打印字体，为null则表示异常</returns>
        public Font m_fntCreateFontByString(string p_strFont)
        {
            // Expects exactly three '-'-separated parts: family name, point size and style. Any
            // other shape, or an empty string, returns null.
            if (string.IsNullOrEmpty(p_strFont))
                return null;

            string[] l_strArr = p_strFont.Split(new char[] { '-' });
            if (l_strArr == null || l_strArr.Length != 3) return null;

            float l_fltSize = 0;
            try
            {
                // An unparsable size falls back to 11 points.
                l_fltSize = float.Parse(l_strArr[1]);
            }
            catch
            {
                l_fltSize = 11;
            }

            FontStyle l_fntStyle = FontStyle.Regular;
            // Only the bold label in the third part gives FontStyle.Bold; any other text gives
            // Regular.
            switch (l_strArr[2])
            {
                case "粗体":
                    l_fntStyle = FontStyle.Bold;
                    break;
                default:
                    l_fntStyle = FontStyle.Regular;
                    break;
            }

            return new Font(l_strArr[0], l_fltSize, l_fntStyle);
        }


        /// <summary>
        /// 获取特殊打印字体
        /// </summary>
        /// <param name="p_strSpecialElmentName">需打印的内容对应的名称</param>
        /// <param name="p_fntNormal">普通字体</param>
        /// <param name="p_fntSpecial">特殊字体</param>
        /// <returns></returns>
        public Font m_fntGetSpecialPrintFont(string p_strSpecialElmentName, Font p_fntNormal, Font p_fntSpecial)
        {
            // With no special list or no name given, the normal font is returned; otherwise the
            // special font is used only for listed names, matched exactly.
            if (m_lstSpecialElment == null || m_lstSpecialElment.Count <= 0)
                return p_fntNormal;
            if (string.IsNullOrEmpty(p_strSpecialElmentName))
                return p_fntNormal;

            if (m_lstSpecialElment.Contains(p_strSpecialElmentName))
            {
                return p_fntSpecial;
            }
            else
            {
                return p_fntNormal;
            }

        }

        /// <summary>
        /// 根据需打印的图片数目，获取单幅图片的打印宽度
        /// </summary>
        /// <param name="p_intImgPreRow">单行最多打印的图片数目</param>
        /// <param name="p_intPrintWidth">打印图像区域的打印宽度</param>
        /// <param name="p_intImgSpace">图片左右间距</param>
        /// <returns>打印图像的宽度</returns>
        public int m_intComputeImgPrintWidth(int p_intImgPreRow, int p_intPrintWidth, int p_intImgSpace)
        {
            // The math is integer. The gaps between images are removed from the width and the rest
            // is divided evenly, with the remainder dropped before the double conversion. Example:
            // width 780, 3 per row and spacing 10 give (780 - 20) / 3 = 253. A per-row count of 0
            // throws DivideByZeroException.
            double l_dblTempWidth = (p_intPrintWidth - p_intImgSpace * (p_intImgPreRow - 1)) / p_intImgPreRow;
            return Convert.ToInt32(l_dblTempWidth);
        }

        /// <summary>
        /// 设置打印过程中打印列信息。
        /// </summary>
        /// <param name="p_objReportStyle"></param>
        public virtual void m_mthSetPrintColumnInfo(clsLisReportGroupInfo_VO p_objReportStyle)
        {
            if (p_objReportStyle == null) return;

            // The column count starts at four and grows by one for a second result column and by
            // one for a check-method column.
            bool l_blnHasTwoResult = false;
            //初始化结果打印列信息
            //字符的打印只有四列
            int l_columnCount = 4;

            if (p_objReportStyle.m_strHasTwoResult == "1")
            {
                l_blnHasTwoResult = true;
                l_columnCount++;
            }
            if (p_objReportStyle.m_strIsPrintCheckMethod == "1")
            {
                l_columnCount++;
            }

            //修改列宽算法，按比例减列宽  
            if (l_columnCount == 5)
            {

                // With five columns, the extra one is the second result when that is enabled, else
                // the check method. Positions are fixed fractions of the width from m_intStartX.
                m_fltColumnArr = new float[] { 
                    (float)m_intStartX,//最左边距
                    (float)(m_intStartX + m_intPrintWidth * 0.35),
                    (float)(m_intStartX + m_intPrintWidth * 0.55),
                    (float)(m_intStartX + m_intPrintWidth * 0.68),
                    (float)(m_intStartX + m_intPrintWidth * 0.8)
                };

                if (l_blnHasTwoResult)
                {
                    m_strColTitleNameArr = new string[] { 
                        m_strCheckItem, m_strResult, p_objReportStyle.m_strTwoResultTitleName, m_strUnit, m_strReference };


                    m_strColNameArr = new string[] { 
                        "check_item_name_vchr", "result_vchr", "result2_vchr", "unit_vchr", "refrange_vchr"};
                }
                else
                {
                    m_strColTitleNameArr = new string[] { 
                        m_strCheckItem, m_strResult, m_strUnit, m_strReference , m_strCheckMethod};

                    m_strColNameArr = new string[] { 
                        "check_item_name_vchr", "result_vchr", "unit_vchr", "refrange_vchr", "checkmethod_name_vchr"};


                }
            }
            else if (l_columnCount == 6)
            {

                // Six columns are used when both the second result and the check method are
                // enabled.
                m_fltColumnArr = new float[] { 
                    (float)m_intStartX,//最左边距
                    (float)(m_intStartX + m_intPrintWidth * 0.28),
                    (float)(m_intStartX + m_intPrintWidth * 0.45),
                    (float)(m_intStartX + m_intPrintWidth * 0.53),
                    (float)(m_intStartX + m_intPrintWidth * 0.67),
                    (float)(m_intStartX + m_intPrintWidth * 0.78)
                };


                m_strColTitleNameArr = new string[] { 
                        m_strCheckItem, m_strResult, p_objReportStyle.m_strTwoResultTitleName, m_strUnit, m_strReference , m_strCheckMethod };

                m_strColNameArr = new string[] { 
                        "check_item_name_vchr", "result_vchr", "result2_vchr", "unit_vchr", "refrange_vchr","checkmethod_name_vchr" };

            }


            else
            {
                // Four columns sit at 0%, 45%, 60% and 72% of the width from m_intStartX. Example:
                // start 0 and width 780 give 0, 351, 468 and 561.6, so m_fltResultPrintWidth
                // becomes (468 - 351) * 0.9 = 105.3.
                m_fltColumnArr = new float[] { 
                    (float)m_intStartX,//最左边距
                    (float)(m_intStartX + m_intPrintWidth * 0.45),
                    (float)(m_intStartX + m_intPrintWidth * 0.60),
                    (float)(m_intStartX + m_intPrintWidth * 0.72)
                };

                m_strColTitleNameArr = new string[] { m_strCheckItem, m_strResult, m_strUnit, m_strReference };

                m_strColNameArr = new string[] { 
                    "check_item_name_vchr", "result_vchr", "unit_vchr", "refrange_vchr"};

            }
            //计算结果打印宽度，附加处理结果类型字标
            m_fltResultPrintWidth = (m_fltColumnArr[2] - m_fltColumnArr[1]) * 0.9f;
        }

        /// <summary>
        /// Decodes one image item from its bytes and a format name compared in lower case.
        /// </summary>
        private Image m_imgDrawGraphic(byte[] p_bytGraph, string p_strImageFormat)
        {
            Image l_img = null;

            MemoryStream l_objStream = null;

            try
            {
                l_objStream = new MemoryStream(p_bytGraph);

                l_img = Image.FromStream(l_objStream, true);
                switch (p_strImageFormat == null ? null : p_strImageFormat.ToLower())
                {

                    #region 对图像检验项目进行特殊处理
                    //保证页面打印居中效果，图像类型的检验项目图像占20像素
                    case "lisb":  //show最小块个数20
                        // For the lisb format the image is redrawn 20 wide at its original height,
                        // and the decoded original is disposed.
                        Bitmap l_imge_temp = new Bitmap(20, l_img.Height);
                        Graphics l_g_temp = Graphics.FromImage(l_imge_temp);
                        l_g_temp.DrawImage(l_img, 0, 0, l_imge_temp.Width, l_imge_temp.Height);
                        l_img.Dispose();
                        l_img = l_imge_temp;
                        break;

                    default:
                        // Other formats are copied into a new Bitmap, so the result no longer
                        // depends on the memory stream closed in the finally block. GDI+ needs the
                        // source stream to stay open for an image loaded from it.
                        Bitmap l_imgCopy = new Bitmap(l_img);
                        l_img.Dispose();
                        l_img = l_imgCopy;
                        break;
                        #endregion
                }


            }
            catch
            {
                //图像数据格式异常的时候暂不处理，直接跳过该图像
            }
            finally
            {
                if (l_objStream != null)
                    l_objStream.Close();
            }

            // Returns null when the bytes cannot be decoded, and m_imgGetDrawImage then skips that
            // item.
            return l_img;

        }

        /// <summary>
        /// 根据需打印列宽获取打印图形
        /// </summary>
        /// <param name="p_dtItemResult">需打印的检验结果列表</param>
        /// <param name="p_intImgPrintWidth">图像打印宽度</param>
        /// <returns></returns>
        internal List<clsPrintImage> m_imgGetDrawImage(DataTable p_dtItemResult, int p_intImgPrintWidth)
        {
            if (p_dtItemResult == null) return null;

            // Image items are the type 3 rows, in the same sort order as the text rows.
            DataView l_dtvItemResult = new DataView(m_dtItemResult, "resulttype_chr = 3",
                "unit_print_seq_int, apply_unit_id_chr, item_print_seq_int", DataViewRowState.CurrentRows);

            if (l_dtvItemResult == null || l_dtvItemResult.Count <= 0) return null;

            List<clsPrintImage> l_lstImgDraw = new List<clsPrintImage>();

            Image l_img = null;
            DataRowView l_drv = null;
            clsPrintImage l_objPrintImage = null;
            for (int i = 0; i < l_dtvItemResult.Count; i++)
            {
                l_drv = l_dtvItemResult[i];//似乎不存在null的情况，转换概率小

                // Rows without image data are skipped, so the list can be shorter than the number
                // of type 3 rows.
                if (l_drv["graph_img"] == DBNull.Value) continue;

                //生成当前图片
                l_img = this.m_imgDrawGraphic(
                    (byte[])l_drv["graph_img"],
                    l_drv["graph_format_name_vchr"].ToString().Trim());

                if (l_img != null)
                {
                    // Each image keeps the item name as its caption, the shared print width, and a
                    // height scaled to keep its aspect ratio.
                    l_objPrintImage = new clsPrintImage(l_img, l_drv["check_item_name_vchr"].ToString().Trim());
                    l_objPrintImage.m_intPrintWidth = p_intImgPrintWidth;
                    l_objPrintImage.m_intPrintHeight = this.m_intGetImagePrintHeight(
                        l_img.Width, l_img.Height, p_intImgPrintWidth);

                    l_lstImgDraw.Add(l_objPrintImage);
                }
            }



            return l_lstImgDraw;
        }

        /// <summary>
        /// 根据图形在指定打印长度下的打印高度
        /// </summary>
        /// <param name="p_intImageWidth">图像原始宽度</param>
        /// <param name="p_intImageHeight">图像原始高度</param>
        /// <param name="p_intImagePrintWidth">图像打印宽度</param>
        /// <returns></returns>
        internal int m_intGetImagePrintHeight(int p_intImageWidth, int p_intImageHeight, int p_intImagePrintWidth)
        {
            // The math is integer before the double conversion. Example: print width 253 and an
            // 800 x 600 image give 253 * 600 / 800 = 189. A zero image width throws
            // DivideByZeroException.
            double l_dblImgPrintHeight = p_intImagePrintWidth * p_intImageHeight / p_intImageWidth;
            return Convert.ToInt32(l_dblImgPrintHeight);
        }

        /// <summary>
        /// 获取数据集合中指定范围的检验图片的最大打印高度
        /// </summary>
        /// <param name="p_intStartIdx">开始的下标</param>
        /// <param name="p_intLenght">需取数据的个数</param>
        /// <returns>最大高度，返回0表示异常</returns>
        internal int m_intGetMaxImageHeight(int p_intStartIdx, int p_intLenght)
        {
            // Returns the tallest print height among at most p_intLenght images starting at
            // p_intStartIdx, stopping at the list end. It returns 0 for an empty list or a start
            // past the end.
            if (m_lstPrintImage == null || m_lstPrintImage.Count <= 0)
                return 0;
            if (p_intStartIdx >= m_lstPrintImage.Count)
                return 0;

            int l_intMaxHeight = 0;
            for (int i = p_intStartIdx; i < m_lstPrintImage.Count && i < (p_intStartIdx + p_intLenght); i++)
            {
                if (l_intMaxHeight < m_lstPrintImage[i].m_intPrintHeight)
                {
                    l_intMaxHeight = m_lstPrintImage[i].m_intPrintHeight;
                }
            }

            return l_intMaxHeight;

        }

        /// <summary>
        /// 获取打印字符串需要的打印高度矩形。
        /// </summary>
        /// <param name="p_fntTitle">标题字体</param>
        /// <param name="p_fntContent">内容字式</param>
        /// <param name="p_strContent">需打印的文本内容</param>
        /// <param name="p_fltWidth">需打印的宽度</param>
        /// <param name="p_fltTitleSpace">标题字符下方的空隔</param>
        /// <param name="p_docGraphics">打印字符需要的字体上下文</param>
        /// <returns>需打印矩形信息</returns>
        public SizeF m_rectGetPrintStringRectangle(Font p_fntTitle, Font p_fntContent, string p_strContent, float p_fltWidth, float p_fltTitleSpace, Graphics p_docGraphics)
        {
            // Empty content measures as zero, so callers skip the block entirely.
            if (string.IsNullOrEmpty(p_strContent))
            {
                return new SizeF(0, 0);//返回高度为0，
            }

            // Height is the title font height plus the given spacing plus the content height
            // wrapped to the given width; the width is returned as given. Example: title 20,
            // spacing 1 and three wrapped lines of 16 give 69.
            float l_fltTempHeight = p_fntTitle.Height + p_fltTitleSpace;
            float l_fltRectangleHeight = 0;


            l_fltRectangleHeight = p_docGraphics.MeasureString(p_strContent, p_fntContent, (int)p_fltWidth).Height
                + l_fltTempHeight;

            SizeF l_rectTitle = new SizeF(p_fltWidth, l_fltRectangleHeight);

            return l_rectTitle;
        }
        #endregion
        #endregion
    }//End Class clsPrintLisReport

}//End NameSpace
