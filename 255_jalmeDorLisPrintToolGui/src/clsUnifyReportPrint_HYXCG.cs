/*
 * Prints a laboratory report onto a PrintDocument in stages that can run across several pages.
 * m_mthInitPrintTool reads the printable area from the document's default page settings.
 * m_mthSetPrintColumnInfo then picks the column edges and data column names from the report style.
 * The printing methods draw the patient header, the result table, the images, and the summary and
 * annotation text, all sharing m_intCurrentY as the running vertical position.
 * m_intCurrentPrintType and m_intCurrentItemIdx mark where printing stands: when a block does not
 * fit above m_intEndY, a method sets HasMorePages and returns, and the next page's call resumes
 * from that state. The stages advance from ItemResult through ImgItemResult, Summary and
 * Annotation to finish.
 */
using System;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Printing;

using jalmeDor.Pub.Utility;

using jalmeDor.Lis.ValueObject;

using System.Collections.Generic;
using jalmeDor.Base.Global.Info;


using System.Xml.Schema;
using jalmeDor.Base.Control;

namespace jalmeDor.Lis.Print.Tool.Gui
{
   /// <summary>
   /// Declares no fields of its own; the fonts, labels, data tables, layout values and print state
   /// it uses are reached through clsPrintLisReportBase.
   /// </summary>
   public class clsUnifyReportPrint_HYXCG:clsPrintLisReportBase
    {

        /// <summary>
        /// Must run before any printing method, because every later position is derived from the
        /// start point and printable width set here. A null argument, or a null result after the
        /// cast, returns early and leaves the earlier values in place.
        /// </summary>
        public override void m_mthInitPrintTool(object p_objArg)
        {
            if (p_objArg == null)
                return;
            this.m_printDoc = (PrintDocument)p_objArg;
            if (this.m_printDoc == null)
                return;
            // The printable area is the paper size minus the margins. In landscape the paper's
            // height becomes the printable width. For example, a 827 by 1169 sheet with 100
            // margins on all sides gives a printable width of 627 and height of 969 in portrait,
            // or 969 and 627 in landscape.
            PageSettings objSettings = this.m_printDoc.DefaultPageSettings;
            if (objSettings.Landscape)
            {
                m_intPrintHeight = objSettings.PaperSize.Width - objSettings.Margins.Left - objSettings.Margins.Right;
                m_intPrintWidth = objSettings.PaperSize.Height - objSettings.Margins.Top - objSettings.Margins.Bottom;
            }
            else
            {
                m_intPrintWidth = objSettings.PaperSize.Width - objSettings.Margins.Left - objSettings.Margins.Right;
                m_intPrintHeight = objSettings.PaperSize.Height - objSettings.Margins.Top - objSettings.Margins.Bottom;
            }
            // The top-left margin corner is the origin for every x and y offset drawn later.
            m_intStartX = objSettings.Margins.Left;
            m_intStartY = objSettings.Margins.Top;
            // m_intEndY starts at 0 here and is compared against in every page-fit check below.
            m_intEndY = 0;

            m_intTitleSpace = 2;
            // A negative item space makes each table row start 2 units above the previous row's
            // bottom, so consecutive rows overlap slightly.
            m_intItemSpace = -2;
            // m_intImgSpace is added above each image row, below it, and twice between images in a
            // row.
            m_intImgSpace = 10;

        }

       /// <summary>
       /// Builds three parallel arrays: m_fltColumnArr holds the x position where each column
       /// starts, m_strColTitleNameArr holds the header text, and m_strColNameArr holds the data
       /// field read for that column. The result-table loop indexes all three arrays by the length
       /// of m_fltColumnArr, so all three must keep the same length.
       /// </summary>
       public override void m_mthSetPrintColumnInfo(clsLisReportGroupInfo_VO p_objReportStyle)
        {
            if (p_objReportStyle == null)
                return;
            // intColumnCount only selects a layout: it starts at 4 and adds 1 for a second result
            // and 1 for a check-method column. The arrays each layout builds hold one entry more
            // than this count.
            bool blnHasTwoResult = false;
            int intColumnCount = 4;
            // Only the exact string "1" switches on an option; any other value, empty or null,
            // leaves it off.
            if (p_objReportStyle.m_strHasTwoResult == "1")
            {
                blnHasTwoResult = true;
                intColumnCount = intColumnCount + 1;
            }
            if (p_objReportStyle.m_strIsPrintCheckMethod == "1")
            {
                intColumnCount = intColumnCount + 1;
            }
            // A count of 5 means exactly one option is on. blnHasTwoResult decides whether that
            // extra column is the second result or the check method, and both variants share the
            // same six edges.
            if (intColumnCount == 5)
            {
                // Each edge is a fraction of the printable width offset by the left margin. With a
                // start of 100 and a width of 627, the third edge is 100 + 627 × 0.38 ≈ 338.
                this.m_fltColumnArr = new float[] { m_intStartX,
                 m_intStartX + m_intPrintWidth * 0.28f,
                 m_intStartX + m_intPrintWidth * 0.38f,
                 m_intStartX + m_intPrintWidth * 0.52f,
                 m_intStartX + m_intPrintWidth * 0.64f,
                m_intStartX + m_intPrintWidth * 0.82f
                };

                if (blnHasTwoResult)
                {
                    this.m_strColTitleNameArr = new string[] 
	                            {
	                                this.m_strCheckItem,
	                                this.m_strCheckItemEnglish,
	                                this.m_strResult,
	                                p_objReportStyle.m_strTwoResultTitleName,
	                                m_strUnit,
	                                m_strReference
	                                
                                   
	                            };
                    this.m_strColNameArr = new string[] 
	                            {
	                                "check_item_name_vchr",
	                                "check_item_english_name_vchr",
	                                "result_vchr",
	                                "result2_vchr",
	                                "unit_vchr",
	                                "refrange_vchr"
                                  
	                            };
                }
                else
                {
                    this.m_strColTitleNameArr = new string[] 
	                            {
	                                this.m_strCheckItem,
	                                this.m_strCheckItemEnglish,
	                                this.m_strResult,
	                                m_strUnit,
	                                m_strReference,
	                                m_strCheckMethod
	                                
                                   
	                            };
                    this.m_strColNameArr = new string[] 
	                            {
	                                "check_item_name_vchr",
	                                "check_item_english_name_vchr",
	                                "result_vchr",
	                                "unit_vchr",
	                                "refrange_vchr",
                                    "checkmethod_name_vchr"
                                  
	                            };
                }

            }
            else if (intColumnCount == 6)
            {
                // A count of 6 means both options are on, so seven columns are squeezed into
                // narrower fractions, with the second result placed right after the first.
                this.m_fltColumnArr = new float[] { m_intStartX,
                 m_intStartX + m_intPrintWidth * 0.28f,
                 m_intStartX + m_intPrintWidth * 0.45f,
                 m_intStartX + m_intPrintWidth * 0.53f,
                 m_intStartX + m_intPrintWidth * 0.62f,
                m_intStartX + m_intPrintWidth * 0.72f,
                m_intStartX + m_intPrintWidth * 0.81f,
                };


                this.m_strColTitleNameArr = new string[] 
	                            {
	                                this.m_strCheckItem,
	                                this.m_strCheckItemEnglish,
	                                this.m_strResult,
                                    p_objReportStyle.m_strTwoResultTitleName,
	                                m_strUnit,
	                                m_strReference,
	                                m_strCheckMethod
	                                
                                   
	                            };
                this.m_strColNameArr = new string[] 
	                            {
	                                "check_item_name_vchr",
	                                "check_item_english_name_vchr",
	                                "result_vchr",
                                    "result2_vchr",
	                                "unit_vchr",
	                                "refrange_vchr",
                                    "checkmethod_name_vchr"
                                  
	                            };

            }
            else
            {
                // The fallback layout, with neither option on, puts a narrow leading column bound
                // to item_print_seq_int at 0 to 5 percent of the width.
                this.m_fltColumnArr = new float[] { m_intStartX,
             m_intStartX + m_intPrintWidth * 0.05f,
             m_intStartX + m_intPrintWidth * 0.38f,
                 m_intStartX + m_intPrintWidth * 0.42f,
                m_intStartX + m_intPrintWidth * 0.64f,
                m_intStartX + m_intPrintWidth * 0.82f,
                 };

                this.m_strColTitleNameArr = new string[] 
	                            {
            "序号",
	                                this.m_strCheckItem,
	                                this.m_strCheckItemEnglish,
	                                this.m_strResult,
	                                m_strUnit,
	                                m_strReference
	                                
                                   
	                            };
                this.m_strColNameArr = new string[] 
	                            {
	                                "item_print_seq_int",
	                                "check_item_name_vchr",
	                                "check_item_english_name_vchr",
	                                "result_vchr",
	                                "unit_vchr",
	                                "refrange_vchr"
                                  
	                            };


            }

            // Takes 60 percent of the width of the second column, which lies between edges 1 and
            // 2. In the five-column layout with a width of 627 this is (0.38 − 0.28) × 627 × 0.6 ≈
            // 37.6.
            this.m_fltResultPrintWidth = (m_fltColumnArr[2] - m_fltColumnArr[1]) * 0.6f;

        }

       /// <summary>
       /// Loads the logo once per process and caches its path in the static m_strLogoName, then
       /// draws it near the top left of the page. Any exception while loading is logged, and in
       /// that case, or when no image is found, nothing is drawn.
       /// </summary>
       public virtual void m_mthPrintLogo()
        {
            Image img = null;
            //判断logo是否存在路径中
            try
            {
                // When a path is already cached, the logo is loaded only if that file exists. A
                // missing file leaves img null, and no other location is tried.
                if (!String.IsNullOrEmpty(clsPrintLisReportBase.m_strLogoName))
                {
                    if (System.IO.File.Exists(clsPrintLisReportBase.m_strLogoName))
                        img = new Bitmap(clsPrintLisReportBase.m_strLogoName);
                }
                else
                {
                    string strSrcPath = Application.StartupPath + @"\Logo";
                    string strDestPath = clsGlobalValueTool.m_OblGlobalHjalriria.m_strLogoAddress;
                    // When no path is cached, the logo is looked up under the Logo folder beside
                    // the executable, and the path found is written back into m_strLogoName, so
                    // later calls take the first branch.
                    img = clsCommon.m_mthGetLogo(strSrcPath, out clsPrintLisReportBase.m_strLogoName);
                }

            }
            catch (Exception objEx)
            {
                clsLogger.Error(objEx.ToString());
            }

            if (img == null)
                return;

            clsPrintImage printImage = null;
            printImage = new clsPrintImage(img);
            // The drawn height equals m_intLogoStartY and the width keeps the aspect ratio. For
            // example, with m_intLogoStartY at 40 and a 200 by 100 image, the logo is drawn 80
            // wide. m_intLogoStartY is set by m_mthPrintBseInfo, so this call depends on that
            // method having run first.
            printImage.m_intPrintWidth = m_intLogoStartY * img.Width / img.Height;
            printImage.m_intPrintHeight = m_intLogoStartY;
            // The x position is one fifth of the printable width minus 20, and the y position is
            // fixed at 2, independent of m_intCurrentY.
            int intlogoWidth = m_intPrintWidth / 5;
            m_printPageEventArgs.Graphics.DrawImage(printImage.m_img,
              intlogoWidth - 20, 2,
             printImage.m_intPrintWidth, printImage.m_intPrintHeight);

        }      
       /// <summary>
       /// Draws the report title and a three-row block of patient and request fields laid out in
       /// four columns, then moves m_intCurrentY below the block. It reads only Rows[0] of
       /// m_dtbBaseInfo, so the table must hold at least one row.
       /// </summary>
       public override void m_mthPrintBseInfo()
        {
            if (m_dtbBaseInfo == null || m_objReportStyle == null)
                return;
            // Only the first column is offset by m_intStartX; the other three are plain fractions
            // of the printable width.
            float fltFirstColumnX = m_intStartX,
                fltSecondColumnX = m_intPrintWidth * 0.22f,
                fltThirdColumnX = m_intPrintWidth * 0.44f,
                fltForthColumnX = m_intPrintWidth * 0.70f;


            //打印报告名称

            int intPrintTitle = m_printMethodTool.m_mthPrintTitle(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "检验报告单", m_fntReportTitle, m_intCurrentY, m_intPrintWidth);
                // The advance uses the height of m_strPRINT_TITLE_VCHR in the title font plus
                // m_intTitleSpace.
                m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_objReportStyle.m_strPRINT_TITLE_VCHR, m_fntReportTitle)) + m_intTitleSpace;

            // Records the y position below the title band; m_mthPrintLogo uses this value as the
            // logo's height.
            m_intLogoStartY = m_intCurrentY;

            //打印标题
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_objReportStyle.m_strPRINT_TITLE_VCHR, m_fntElmentTitle)) + m_intTitleSpace;
          

            // Each field is drawn as a label and a value. m_fntGetSpecialPrintFont chooses between
            // the normal and special element font using the field's column name as the key.
            string strValue = m_dtbBaseInfo.Rows[0]["patient_name_vchr"].ToString().Trim();
            Font fntPrintValue = this.m_fntGetSpecialPrintFont("patient_name_vchr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fntPrintValue,
                m_strPatientName, strValue, fltFirstColumnX, m_intCurrentY);

            //打印病人类型对应号码 
            string strPatientType = m_dtbBaseInfo.Rows[0]["patient_type_chr"].ToString().Trim();
            string strCardNo = null;
            // The patient type selects which identifier and label are shown in the second column:
            // "2" uses the card id, "3" uses the health-check id, and any other value, including
            // empty, uses the inpatient id. The label is stored in the shared m_strInPatientNo
            // field.
            switch (strPatientType)
            {
                case "2":
                    m_strInPatientNo = "门诊号:";
                    strCardNo = m_dtbBaseInfo.Rows[0]["patientcardid_chr"].ToString().Trim();
                    fntPrintValue = this.m_fntGetSpecialPrintFont("patientcardid_chr", m_fntElment, m_fntSpecialElment);
                    break;
                case "3":
                    m_strInPatientNo = "体检号:";
                    strCardNo = m_dtbBaseInfo.Rows[0]["pepatientid_chr"].ToString().Trim();
                    fntPrintValue = this.m_fntGetSpecialPrintFont("pepatientid_chr", m_fntElment, m_fntSpecialElment);
                    break;
                default:
                    m_strInPatientNo = "住院号:";
                    strCardNo = m_dtbBaseInfo.Rows[0]["inpatientid_chr"].ToString().Trim();
                    fntPrintValue = this.m_fntGetSpecialPrintFont("inpatientid_chr", m_fntElment, m_fntSpecialElment);
                    break;
            }

            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle, fntPrintValue,
                m_strInPatientNo, strCardNo, fltSecondColumnX, m_intCurrentY);

            strValue = m_dtbBaseInfo.Rows[0]["sample_type_desc_vchr"].ToString().Trim();

            fntPrintValue = this.m_fntGetSpecialPrintFont("sample_type_desc_vchr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle, fntPrintValue,
                m_strSampleType, strValue,
                  fltThirdColumnX, m_intCurrentY);
            
            strValue = m_dtbBaseInfo.Rows[0]["form_no_chr"].ToString().Trim();
            fntPrintValue = this.m_fntGetSpecialPrintFont("form_no_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle, fntPrintValue,
                m_strCheckNo, strValue,
                fltForthColumnX, m_intCurrentY);

            // Every row advances by the height of m_strSampleID in the element title font,
            // whatever the drawn values measure.
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));
           
            // The second row holds sex, department, applying doctor and sample status.
            strValue = m_dtbBaseInfo.Rows[0]["sex_chr"].ToString().Trim();
            fntPrintValue = this.m_fntGetSpecialPrintFont("sex_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle, fntPrintValue, m_strSex, strValue, fltFirstColumnX,
            m_intCurrentY);

            strValue = m_dtbBaseInfo.Rows[0]["app_dept_name"].ToString().Trim();
            fntPrintValue = this.m_fntGetSpecialPrintFont("app_dept_name", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle, fntPrintValue,
                m_strDepartment, strValue, fltSecondColumnX,
                 m_intCurrentY);

            strValue = m_dtbBaseInfo.Rows[0]["applyer"].ToString().Trim();
            fntPrintValue = this.m_fntGetSpecialPrintFont("applyer", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle, fntPrintValue, m_strApplyDoc, strValue, fltThirdColumnX, m_intCurrentY);


            strValue = m_dtbBaseInfo.Rows[0]["app_samplestatus"].ToString().Trim();
            fntPrintValue = this.m_fntGetSpecialPrintFont("app_samplestatus", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle, fntPrintValue, m_strSampleStatus, strValue, fltForthColumnX, m_intCurrentY);


            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));
           

            strValue = m_dtbBaseInfo.Rows[0]["age_chr"].ToString().Trim();
            fntPrintValue = this.m_fntGetSpecialPrintFont("age_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle, fntPrintValue, m_strAge, strValue, fltFirstColumnX,
              m_intCurrentY);


            strValue = m_dtbBaseInfo.Rows[0]["bedno_chr"].ToString().Trim();
            fntPrintValue = this.m_fntGetSpecialPrintFont("bedno_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle, fntPrintValue, m_strBedNo, strValue, fltSecondColumnX,
            m_intCurrentY);


            // If parsing fails the date stays empty. For hjalriria "0001117" the accept date
            // replaces the application date. If only the accept date fails to parse, the
            // application date remains.
            strValue = "";
            // The third row holds age, bed, date and diagnosis.
            try
            {
                strValue = DateTime.Parse(m_dtbBaseInfo.Rows[0]["appl_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm");
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001117")
                {
                    strValue = DateTime.Parse(m_dtbBaseInfo.Rows[0]["accept_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm");
                }
            }
            catch
            {
            }
            // The date uses the font rule keyed on accept_dat, even when the application date is
            // the one printed.
            fntPrintValue = this.m_fntGetSpecialPrintFont("accept_dat", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle, fntPrintValue, m_strCheckDate, strValue, fltThirdColumnX,
            m_intCurrentY);



            strValue = m_dtbBaseInfo.Rows[0]["diagnose_vchr"].ToString().Trim();
            fntPrintValue = this.m_fntGetSpecialPrintFont("diagnose_vchr", m_fntElment, m_fntSpecialElment);
            int lnHeight = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));
            List<string> lstLine;
            // This first wrap measures the label and value together against the width between the
            // third and fourth column starts, to decide whether the diagnosis needs more than one
            // line.
            m_printMethodTool.getLineString((int)(fltForthColumnX - fltThirdColumnX-2), m_strDiagnose + strValue, m_fntElmentTitle ,out lstLine);
            // When it wraps, the label is drawn alone and the value is re-wrapped into the space
            // from after the label to the right edge of the printable area, one line every
            // lnHeight.
            if (lstLine.Count > 1)
            {
                m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle, fntPrintValue,
                    m_strDiagnose, "", fltForthColumnX,
                    m_intCurrentY);
                int lnTitleWidth = Convert.ToInt32(this.m_printPageEventArgs.Graphics.MeasureString(m_strDiagnose, this.m_fntElmentTitle).Width);
                m_printMethodTool.getLineString((int)(m_intStartX + m_intPrintWidth - fltForthColumnX - 2) - lnTitleWidth, strValue, m_fntElmentTitle, out lstLine);
                m_printMethodTool.DrawStrings(lstLine, fntPrintValue,
                    fltForthColumnX+lnTitleWidth, m_intCurrentY, lnHeight);
                // Row height scales with the line count. For example, 3 lines at a height of 20
                // advance the position by 60, plus the 1 added below.
                lnHeight *= lstLine.Count;
            }
            else
                m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle, fntPrintValue,
                  m_strDiagnose, strValue, fltForthColumnX,
                  m_intCurrentY);
            m_intCurrentY += lnHeight;
            m_intCurrentY += 1;
          

        }

       /// <summary>
       /// Draws the shaded header of the result table, then, only in the ItemResult state, prints
       /// data rows starting at m_intCurrentItemIdx until a row no longer fits on the page. The
       /// header is drawn whenever the method runs with m_dtItemResult set, before the state check.
       /// </summary>
       public override void m_mthPrintResultItem()
       {
           // The null check is on m_dtItemResult, while the rows are read from m_dtvItemResult.
           if (m_dtItemResult == null)
               return;

           if (m_fltColumnArr == null || m_fltColumnArr.Length == 0)
               return;

           int intColumnCount = this.m_fltColumnArr.Length;

           //打印标题区域背景
           int intHeight = (int)m_printMethodTool.m_fltGetStringHeight("项目", m_fntItemTitle);
           // The light-blue band extends 10 units past both margins and is 6 units taller than the
           // header text, which is drawn 5 units down inside it.
           Rectangle rect = new Rectangle(m_intStartX - 10, m_intCurrentY, m_intPrintWidth + 20, intHeight + 6);
           m_printMethodTool.m_mthDrawFillRectange(Color.FromArgb(230, 242, 255), rect);
           // The last column whose title, with spaces removed, contains the literal checked below
           // becomes the result column. If no title matches, the value stays 0 and column 0 is
           // drawn by the result branch.
           int intResultColumnNo = 0;
           //打印列名称
           for (int i = 0; i < intColumnCount; i++)
           {
               if (this.m_strColTitleNameArr[i].ToString().Replace(" ", "").Contains("结果"))
               {
                   intResultColumnNo = i;
                   float fltResultWidth = m_printMethodTool.m_fltGetStringWidth(m_strResult + "↑", m_fntItemTitle);
                   float fltResultX = m_fltColumnArr[i];
                   m_printMethodTool.m_mthDrawString(this.m_strColTitleNameArr[i], m_fntItemTitle, fltResultX, m_intCurrentY + 5);
               }
               else
                   m_printMethodTool.m_mthDrawString(this.m_strColTitleNameArr[i], m_fntItemTitle, m_fltColumnArr[i], m_intCurrentY + 5);
           }
           // The header's height is measured from the first column title, and 15 more units of
           // space are reserved before the first row.
           float fltRowHeight = m_printMethodTool.m_fltGetStringHeight(this.m_strColTitleNameArr[0], m_fntItemTitle);
           m_intCurrentY += Convert.ToInt32(fltRowHeight);
           m_intCurrentY += 15;//有打印项目时,预留之间的空间
           // Any other state returns here, after the header is drawn and the position moved.
           if (this.m_intCurrentPrintType != (int)clsPrintLisReportBase.enmPrintContentType.ItemResult)
               return;
           string strValue = "";
           string strAbnormalFlag = "";
           // The one-line height of a sample string in the item font is the minimum row height.
           int intRefRangeHeight = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight("测试", m_fntItem));
          
           int intPrintStrHeight = 0;
           // The loop resumes at m_intCurrentItemIdx, so a page break continues with the same row
           // on the next page.
           for (; this.m_intCurrentItemIdx < this.m_dtvItemResult.Count; this.m_intCurrentItemIdx++)
           {
               intPrintStrHeight = 0;
               strValue = this.m_dtvItemResult[this.m_intCurrentItemIdx]["refrange_vchr"].ToString().Trim();
               if (!string.IsNullOrEmpty(strValue))
               {           
                   intPrintStrHeight = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(strValue, m_fntItem));
               }

               // Each row is as tall as its reference range text, which can span several lines,
               // but never shorter than one line of the item font.
               if (intPrintStrHeight < intRefRangeHeight)
               {
                   intPrintStrHeight = intRefRangeHeight;
               }

               // If the next row would pass m_intEndY, the method requests another page and breaks
               // without advancing the index, so that row is printed first on the next page.
               if (this.m_intCurrentY + m_intItemSpace + intPrintStrHeight> this.m_intEndY)
               {

                   this.m_intCurrentPrintType = (int)clsPrintLisReportBase.enmPrintContentType.ItemResult;
                   this.m_printPageEventArgs.HasMorePages = true;
                   break;
               }

               this.m_intCurrentY +=  this.m_intItemSpace;
               for (int i = 0; i < intColumnCount; i++)
               {
                   //打印结果区域，加粗
                   if (i == intResultColumnNo)
                   {
                        // The result cell is read from the field mapped to the result column, and
                        // its abnormal flag decides both a suffix and the font.
                        strValue = this.m_dtvItemResult[this.m_intCurrentItemIdx][m_strColNameArr[i]].ToString().Trim();
                        strAbnormalFlag = this.m_dtvItemResult[this.m_intCurrentItemIdx]["abnormal_flag_chr"].ToString().Trim();
                       float fltResultWidth = this.m_printMethodTool.m_fltGetStringWidth(strValue + " ↑", m_fntItem);
                        float fltResultX = m_fltColumnArr[i];
                       // An empty flag draws the value in the normal item font. Any other flag
                       // draws it in m_fntAbnormalItemResult.
                       if (String.IsNullOrEmpty(strAbnormalFlag))
                       {
                           m_printMethodTool.m_mthDrawString(strValue, m_fntItem, fltResultX, this.m_intCurrentY);
                       }
                       else
                       {
                           // H adds one up arrow, L one down arrow, DH two up arrows and DL two
                           // down arrows. Any other non-empty flag adds only two spaces but still
                           // uses the abnormal font.
                           switch (strAbnormalFlag)
                           {
                               case "H":
                                   strValue = strValue + " ↑";
                                   break;
                               case "L":
                                   strValue = strValue + " ↓";
                                   break;
                               case "DH":
                                   strValue = strValue + " ↑↑";
                                   break;
                               case "DL":
                                   strValue = strValue + " ↓↓";
                                   break;
                               default:
                                    strValue =strValue+"  ";
                                   break;
                           }
                           m_printMethodTool.m_mthDrawString(strValue, this.m_fntAbnormalItemResult, fltResultX, this.m_intCurrentY);
                       }
                   }
                   else
                   {
                       if (i == 0)
                       {
                           // The running number m_intItemPrintNO is padded to two characters, but
                           // it is replaced by the column 0 field whenever that column has a field
                           // name. All three layouts give column 0 a field name.
                           strValue = m_intItemPrintNO.ToString();
                           
                           if (strValue.Length < 2)
                           {
                               strValue = strValue.PadRight(2, ' ');
                           }
                           if (!string.IsNullOrWhiteSpace(m_strColNameArr[i]))
                           {
                            strValue = this.m_dtvItemResult[this.m_intCurrentItemIdx][m_strColNameArr[i]].ToString().Trim();
                           }
                               // The counter advances once per printed row and is not reset here,
                               // so numbering continues across pages.
                               m_intItemPrintNO ++;
                       }
                       else
                       {
                           strValue = this.m_dtvItemResult[this.m_intCurrentItemIdx][m_strColNameArr[i]].ToString().Trim();
                       }
                       m_printMethodTool.m_mthDrawString(strValue, this.m_fntItem, m_fltColumnArr[i], this.m_intCurrentY);
                   }
                  
               }

               // The row advance is the row height; m_intItemSpace was already added before the
               // cells were drawn.
               this.m_intCurrentY += intPrintStrHeight;
           
           }

           // Only when every row was printed does the state move to images, with the shared index
           // reset to 0 for the image list.
           if (!this.m_printPageEventArgs.HasMorePages)
           {
               m_intCurrentPrintType = (int)clsPrintLisReportBase.enmPrintContentType.ImgItemResult;
               m_intCurrentItemIdx = 0;

           }


       }

       /// <summary>
       /// Draws the images in rows of fixed 180 by 100 cells, each with its name above it, resuming
       /// at m_intCurrentItemIdx. Each image needs room for one row of height plus one text line
       /// before a new row starts.
       /// </summary>
       public override void m_mthPrintImgItem()
       {
           // With no images, the state goes straight to Summary, unless a later state is pending.
           if (this.m_lstPrintImage == null || this.m_lstPrintImage.Count <= 0)
           {
               if (m_intCurrentPrintType < (int)clsPrintLisReportBase.enmPrintContentType.Summary)
                   m_intCurrentPrintType = (int)clsPrintLisReportBase.enmPrintContentType.Summary;
               return;

           }
           // Returns without drawing when the state is not ImgItemResult, for example while table
           // rows are still pending.
           if (this.m_intCurrentPrintType != (int)clsPrintLisReportBase.enmPrintContentType.ImgItemResult)
           {

               return;
           }
           clsPrintImage printImg = null;
           int intStartX = m_intStartX;      
           int intTextHeight = (int)m_printMethodTool.m_fltGetStringHeight("测试", m_fntItem);
                        
           int intMaxHeight = 0;
           
           for (; this.m_intCurrentItemIdx < this.m_lstPrintImage.Count; this.m_intCurrentItemIdx++)
           {              
               // The page-fit check runs only at the start of a row, so a page break never splits
               // a row of images.
               if (intStartX == m_intStartX)
               {
                   m_intCurrentY += m_intImgSpace;
                   // The row height used for the fit check and for the row advance is 100, the
                   // same as the fixed drawn image height.
                   intMaxHeight = this.m_intGetMaxImageHeight(this.m_intCurrentItemIdx, this.m_objReportStyle.m_intImgCountByRow);
                intMaxHeight =  100;
                   if (this.m_intCurrentY + intMaxHeight + intTextHeight > this.m_intEndY)
                   {
                       this.m_intCurrentPrintType = (int)clsPrintLisReportBase.enmPrintContentType.ImgItemResult;
                       this.m_printPageEventArgs.HasMorePages = true;
                       break;
                   }
               }

               printImg = this.m_lstPrintImage[this.m_intCurrentItemIdx];
               // Every image is redrawn into a 180 by 100 bitmap and saved as JPEG. The resulting
               // image replaces m_img in the list entry, so the entry stays scaled for any later
               // pass.
               Bitmap _img = new Bitmap(180, 100);
               Graphics g = Graphics.FromImage(_img);
               Rectangle rect = new Rectangle(new Point(0, 0), new Size(180, 100));
               Image tempImg = printImg.m_img;
               g.DrawImage(tempImg, rect);
               System.IO.MemoryStream stream = new System.IO.MemoryStream();
               _img.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);//设置保存图片的格式
               tempImg = System.Drawing.Image.FromStream(stream);
               printImg.m_img = tempImg;
               printImg.m_intPrintHeight = 100;//设置图片打印的高度
               printImg.m_intPrintWidth = 180;//设置图片打印的宽度

               // The name is drawn at the cell's top-left corner, and the image is drawn one text
               // line below it.
               m_printMethodTool.m_mthDrawString(printImg.m_strImgName, m_fntItem, intStartX, m_intCurrentY, printImg.m_intPrintHeight);
               this.m_printPageEventArgs.Graphics.DrawImage(printImg.m_img,
                   intStartX, m_intCurrentY + intTextHeight, printImg.m_intPrintWidth, printImg.m_intPrintHeight);
               

               // Each image moves x by 180 + 2 × 10 = 200. With a start of 50 and a printable
               // width of 700, x steps 50, 250, 450, 650, 850, so the row wraps after the fourth
               // image.
               intStartX = intStartX + printImg.m_intPrintWidth + m_intImgSpace * 2;
               if (intStartX >= this.m_intPrintWidth)
               {
                   m_intCurrentY = m_intCurrentY + intMaxHeight + intTextHeight + m_intImgSpace;

                   intStartX = m_intStartX;
                   
               }
           }
           // A partly filled last row still moves y down by the row height. After a page break x
           // is back at the start, so no extra advance happens there.
           if (intStartX != m_intStartX)
           {
               m_intCurrentY = m_intCurrentY + intMaxHeight + intTextHeight + m_intImgSpace;
           }

           // Once every image is printed, the state moves to Summary and the index is reset.
           if (!this.m_printPageEventArgs.HasMorePages)
           {
               m_intCurrentPrintType = (int)clsPrintLisReportBase.enmPrintContentType.Summary;
               m_intCurrentItemIdx = 0;
           }
       }
       

       /// <summary>
       /// Prints the summary and then the annotation, each as a bold label followed by rich text
       /// indented 40 units. When a state's text is empty, that state is passed without drawing, so
       /// both can be completed in one call.
       /// </summary>
       public override void m_mthPrintSummary()
       {
           if (this.m_dtbBaseInfo == null || this.m_dtbBaseInfo.Rows.Count <= 0)
               return;

           // The Summary state body runs only while the state is Summary; a completed summary
           // falls through to the Annotation check in the same call.
           if (m_intCurrentPrintType == (int)clsPrintLisReportBase.enmPrintContentType.Summary)
           {
               string strValue = m_dtbBaseInfo.Rows[0]["summary_vchr"].ToString().Trim();
               if (!string.IsNullOrEmpty(strValue))
               {
                   string strXMlData = m_dtbBaseInfo.Rows[0]["xml_summary_vchr"].ToString().Trim();
                   int intStartX = this.m_intStartX + 40;
                   int intCurrentY = 0;
                   // The block is measured with the title and item fonts against the width
                   // remaining after the 40-unit indent.
                   SizeF sizef = m_rectGetPrintStringRectangle(this.m_fntItemTitle, m_fntItem,
                             strValue, this.m_intPrintWidth - intStartX,
                             this.m_intItemSpace, this.m_printPageEventArgs.Graphics);
                   intCurrentY = (int)sizef.Height;
                   // A block that does not fit is pushed to the next page once. m_blnBlockMoved
                   // then lets it print on that page even if it still does not fit, so a block
                   // taller than a page cannot request pages forever.
                   if (this.m_intCurrentY + intCurrentY > this.m_intEndY && !this.m_blnBlockMoved)
                   {
                       this.m_blnBlockMoved = true;
                       this.m_printPageEventArgs.HasMorePages = true;
                       return;
                   }
                   // The flag is cleared so the annotation block gets its own single move.
                   this.m_blnBlockMoved = false;

                   m_printMethodTool.m_mthDrawString(this.m_strSummary, this.m_fntItemTitle,
                       this.m_intStartX, this.m_intCurrentY);

                   // The content starts one title-font height below the label.
                   m_intCurrentY += this.m_fntItemTitle.Height;

                   // The content area excludes the label's height and the item space. With an item
                   // space of −2, the area is 2 units taller than the measured size minus the
                   // title height.
                   Rectangle rect = new Rectangle(intStartX, m_intCurrentY,
                       (int)sizef.Width, (int)(sizef.Height - this.m_fntItemTitle.Height-this.m_intItemSpace));
                   clsPrintRichTextContext rtbContext = new clsPrintRichTextContext(Color.Black, this.m_fntItem);
                   rtbContext.m_mthPrintText(strValue, strXMlData, m_fntItem, Color.Black, rect, this.m_printPageEventArgs.Graphics);
                   // The XML column carries the formatting that clsPrintRichTextContext applies
                   // when drawing the plain text.
                   m_intCurrentY += rect.Height + this.m_intItemSpace;
               }

               if (!this.m_printPageEventArgs.HasMorePages)
               {
                   m_intCurrentPrintType = (int)clsPrintLisReportBase.enmPrintContentType.Annotation;
               }
           }

           // The Annotation state body follows the same fit, move-once and draw steps as the
           // summary, using the annotation fields.
           if (m_intCurrentPrintType == (int)clsPrintLisReportBase.enmPrintContentType.Annotation)
           {
               string strValue = m_dtbBaseInfo.Rows[0]["annotation_vchr"].ToString().Trim();
               if (!string.IsNullOrEmpty(strValue))
               {
                   string strXMlData = m_dtbBaseInfo.Rows[0]["xml_annotation_vchr"].ToString().Trim();
                   int intStartX = this.m_intStartX + 40;
                   int intCurrentY = 0;
                   SizeF sizef = m_rectGetPrintStringRectangle(this.m_fntItemTitle, m_fntItem,
                             strValue, this.m_intPrintWidth - intStartX,
                             this.m_intItemSpace, this.m_printPageEventArgs.Graphics);
                   intCurrentY = (int)sizef.Height;
                   if (this.m_intCurrentY + intCurrentY > this.m_intEndY && !this.m_blnBlockMoved)
                   {
                       this.m_blnBlockMoved = true;
                       this.m_printPageEventArgs.HasMorePages = true;
                       return;
                   }
                   this.m_blnBlockMoved = false;

                   m_printMethodTool.m_mthDrawString(this.m_strAnnotation, this.m_fntItemTitle,
                       this.m_intStartX, this.m_intCurrentY);

                   m_intCurrentY += this.m_fntItemTitle.Height;

                   Rectangle rect = new Rectangle(intStartX, m_intCurrentY,
                       (int)sizef.Width, (int)(sizef.Height - this.m_fntItemTitle.Height - this.m_intItemSpace));
                   clsPrintRichTextContext rtbContext = new clsPrintRichTextContext(Color.Black, this.m_fntItem);
                   rtbContext.m_mthPrintText(strValue, strXMlData, m_fntItem, Color.Black, rect, this.m_printPageEventArgs.Graphics);
                   m_intCurrentY += rect.Height + this.m_intItemSpace;
               }

               if (!this.m_printPageEventArgs.HasMorePages)
               {
                   // finish marks the report as fully printed; no method here acts on it.
                   m_intCurrentPrintType = (int)clsPrintLisReportBase.enmPrintContentType.finish;
               }
           }
       }
    }
}
