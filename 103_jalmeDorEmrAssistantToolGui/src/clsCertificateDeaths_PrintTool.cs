/*
 * Prints a two-part death certificate for one record onto a print page's Graphics, with each part
 * shown as a form with check boxes. The caller calls DrawArr once per page. DrawArr runs
 * DrawHeader, then DrawContent, which loads the record through the domain object and draws at the
 * shared cursor (currentX, currentY). The fields i and isMorePage carry the page state between
 * calls. On the first call, DrawContent draws the certificate form. If that ends at y 1000 or
 * lower, it asks for a second page, and the next call draws the investigation record and the
 * filling notes. The investigation rows come from an XML string that m_suSplitXML turns into
 * InOrOutItem values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor;
using System.Xml;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.AssistantTool.Gui
{
    /// <summary>
    /// Keeps page-to-page state in its fields, so one instance should serve one print job. Only the
    /// constructor sets pageNumber to 0, and i and isMorePage start at their defaults.
    /// </summary>
    public class clsCertificateDeaths_PrintTool
    {
        /// <summary>
        /// Holds one investigation row parsed from the record's XML. DCRecord1 to DCRecord4 fill
        /// the upper table (interviewee's name, relation, address or workplace, phone). DCRecord5
        /// to DCRecord7 fill the lower table (inferred cause, investigator's signature,
        /// investigation date).
        /// </summary>
        public struct InOrOutItem
        {
            /// <summary>
            /// Starts a new row in m_suSplitXML whenever a DCRecord1 element is read.
            /// </summary>
            public string DCRecord1;
            public string DCRecord2;
            public string DCRecord3;
            public string DCRecord4;
            public string DCRecord5;
            public string DCRecord6;
            public string DCRecord7;
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        private clsCertificateDeathsDomain m_objDomian = new clsCertificateDeathsDomain();

        #region constructor
        /// <summary>
        /// Only its DefaultPageSettings are read here, once, in the constructor; drawing goes to
        /// the Graphics passed to DrawArr.
        /// </summary>
        private System.Drawing.Printing.PrintDocument Document;
        /// <summary>
        /// A one-unit black pen used for every grid line and table border on both pages.
        /// </summary>
        private Pen m_GridPen = new Pen(Color.Black, 1);	//表格画笔
        /// <summary>
        /// initialize Document 
        /// </summary>
        /// <param name="p_Document">document</param>
        public clsCertificateDeaths_PrintTool(PrintDocument p_Document, string p_titleText)
        {
            // The page size and margins below are copied from this document's default settings
            // now. Changes made to the document after construction do not move the layout.
            Document = p_Document;

            // The title, subhead and paging flags are set on here. Of these, only isWithTitle and
            // isWithPaging are read by the drawing methods in this class.
            isCenterOnPage = true;

            isWithTitle = true;
            this.titleText = p_titleText;
            this.titleFont = new Font("宋体", 14, FontStyle.Bold);
            this.titleColor = System.Drawing.Color.Black;

            this.isWithSubhead = true;
            this.SubheadFont = new Font("宋体", 14, FontStyle.Bold);
            this.SubheadColor = System.Drawing.Color.Black;

            this.isWithPaging = true;
            this.pageNumber = 0;

            this.contentFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular);
            this.contentBrush = new SolidBrush(System.Drawing.Color.Black);

            // fRowSpace is added to marginBottom once for each header drawn. The form's own rows
            // advance currentY by fixed steps of 20 instead.
            this.fRowSpace = 3;

            // This larger bold font draws the "√" tick marks over the check boxes, so a tick is
            // drawn 7 units left of and above its box to sit on it.
            this.m_fotRight = new Font("仿宋_GB2312", 18, FontStyle.Bold);

            // Both branches take width and height straight from PaperSize, so the Landscape
            // setting does not swap them.
            if (this.Document.DefaultPageSettings.Landscape)
            {
                this.pageWidth = this.Document.DefaultPageSettings.PaperSize.Width;
                this.pageHeight = this.Document.DefaultPageSettings.PaperSize.Height;
            }
            else
            {
                this.pageWidth = this.Document.DefaultPageSettings.PaperSize.Width;
                this.pageHeight = this.Document.DefaultPageSettings.PaperSize.Height;
            }
            // The left edge ends up 50 units left of the page margin: +40 here and -90 below. For
            // margins of 100, marginLeft is 50 and marginTop is 60, and the form's right border
            // stays at the fixed x of 750.
            this.marginLeft = (int)this.Document.DefaultPageSettings.Margins.Left + 40;
            this.marginRight = (int)this.Document.DefaultPageSettings.Margins.Right;
            this.marginTop = (int)this.Document.DefaultPageSettings.Margins.Top - 40;
            this.marginBottom = (int)this.Document.DefaultPageSettings.Margins.Bottom;

            // marginLeft is also the x of the form's left border and the base for every label
            // offset, so changing it moves the whole form but not the right border at 750.
            this.marginLeft -= 90;

            // currentX is set back to marginLeft by DrawHeader on every page. The check boxes use
            // currentX while their ticks use marginLeft, so both must stay equal.
            this.currentX = (float)this.marginLeft;
            this.currentY = (float)this.marginTop;
           
        }
        
    
        #endregion constructor
        //多行文本域。
        private void m_mthDrawMultiString(Font fotNormal, Font fotSmall, int iLimitLenth, float x, float y, float x1, float y1, float xOff, float yOff, string strContent, Graphics g)
        {
            // The text box spans from (x, y) to (x1, y1). Both callers pass the same y for y and
            // y1, so the box height comes out as 0.
            RectangleF rectMulti = new RectangleF(x, y + 1, x1 - x, y1 - y);		//不带局移。
            // Same box as rectMulti, but shifted down by yOff. Callers pass 15, which puts short
            // text on the next 20-unit row under the grid line.
            RectangleF rectMultiOff = new RectangleF(x, y + yOff, x1 - x, y1 - y);	//带局移。
            StringFormat af = new StringFormat();
            af.Alignment = StringAlignment.Near;
            af.FormatFlags = StringFormatFlags.LineLimit;
            // Chooses font and position by text length against iLimitLenth. With a limit of 6 and
            // "备注:" (3 chars): a 3-char remark gives length 6 and uses the normal font at y+15. A
            // 4-char remark gives 7, which is the limit+1, and uses the small font at y+15. Longer
            // remarks use the small font at y+1. Both callers pass the same font twice, so only
            // the vertical position changes.
            if (strContent.Length > iLimitLenth)//Z换行显示
            {
                // Text longer than the limit by two or more characters starts at y+1 instead of
                // y+yOff, which leaves room for wrapped lines.
                if (strContent.Length > iLimitLenth + 1)
                {
                    g.DrawString(strContent, fotSmall, contentBrush, rectMulti, af);
                }
                else
                {
                    g.DrawString(strContent, fotSmall, contentBrush, rectMultiOff, af);
                }
            }
            else//单行显示
            {
                // Text within the limit keeps the normal font and the yOff shift.
                g.DrawString(strContent, fotNormal, contentBrush, rectMultiOff, af);
            }
        }
        /// <summary>
        /// 绘制表格的表头
        /// </summary>
        /// <param name="g">pgEventArgs.Graphics</param>
        private void DrawHeader(Graphics g)
        {
            SizeF realSize = new SizeF();
            StringFormat stringFormat = new StringFormat();
            stringFormat.FormatFlags = StringFormatFlags.FitBlackBox | StringFormatFlags.MeasureTrailingSpaces;

            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;

            // Resets the cursor to the top-left margin on every page. This also overrides the
            // currentY of 60 that DrawContent sets when it breaks to a second page.
            currentX = this.marginLeft;
            currentY = this.marginTop;

            //绘制标题
            if (this.isWithTitle)
            {
                // The title text is drawn only on the first page (i is 0). currentY still moves
                // down 40 on later pages, so both pages start their content at the same height.
                if (i == 0)
                {
                    g.DrawString(this.titleText, this.titleFont, new SolidBrush(this.titleColor), this.marginLeft + 280, (int)this.currentY);
                }
                // With marginTop 60, content starts at y 100 when the title is enabled and at y 70
                // when it is not.
                this.currentY += 40;
            }
            else
            {
                this.currentY += 10;                
            }

            //显示页数
            if (this.isWithPaging)
            {
                // pageNumber goes up once per header, so the first call prints page 1 and a second
                // call prints page 2.
                this.pageNumber++;

                string strPageInfo = "第 " + this.pageNumber.ToString() + " 页";
                // The page label is drawn 1004 units below the cursor, near the bottom of the
                // page. With currentY at 100, it lands at y 1104, below the form's side borders,
                // which end at 1090.
                g.DrawString(strPageInfo, this.contentFont, this.contentBrush, this.marginLeft + 340, (int)this.currentY + 1004);

                // realSize stays at its default, so its Height is 0 and each page adds just
                // fRowSpace (3) to marginBottom.
                this.marginBottom = this.marginBottom + (int)(realSize.Height + this.fRowSpace);
            }
        }

        /// <summary>
        /// Draws the page body for record m_strID. When i is 0 it draws the certificate form. Then,
        /// unless it broke to a new page, it sets i to 2 and draws the investigation record and the
        /// notes. It reads and changes the shared fields currentY, i and isMorePage.
        /// </summary>
        private void DrawContent(Graphics g,string m_strID)
        {
            // On an empty ID, a service result below 1 or a null record, nothing is drawn and i
            // and isMorePage stay as they were.
            if (string.IsNullOrEmpty(m_strID))
            {
                return;
            }
            clsCertificateDeaths_VO m_objVo = null;
            // m_lngGetContentServ fills m_objVo through its out parameter. The return value is
            // checked first, and the object is then checked for null on its own.
            if (m_objDomian.m_lngGetContentServ(m_strID, out m_objVo) < 1)
            {
                return;
            }
            //判断m_objVo是否为null
            if (m_objVo == null)
            {
                return;
            }

            // Each field turns a null into an empty string, so the string joins and the code
            // comparisons below never see null.
            string m_strname = string.IsNullOrEmpty(m_objVo.strname) ? "" : m_objVo.strname;
            string m_strsex = string.IsNullOrEmpty(m_objVo.strsex) ? "" : m_objVo.strsex;
            string m_strfemail = string.IsNullOrEmpty(m_objVo.strfemail) ? "" : m_objVo.strfemail;
            string m_strrace = string.IsNullOrEmpty(m_objVo.strrace) ? "" : m_objVo.strrace;
            string m_strocception = string.IsNullOrEmpty(m_objVo.strocception) ? "" : m_objVo.strocception;
            string m_stridcard = string.IsNullOrEmpty(m_objVo.stridcard) ? "" : m_objVo.stridcard;
            string m_strsourceaddress = string.IsNullOrEmpty(m_objVo.strsourceaddress) ? "" : m_objVo.strsourceaddress;
            string m_strnowaddress = string.IsNullOrEmpty(m_objVo.strnowaddress) ? "" : m_objVo.strnowaddress;
            string m_strmarriage = string.IsNullOrEmpty(m_objVo.strmarriage) ? "" : m_objVo.strmarriage;
            string m_strculture = string.IsNullOrEmpty(m_objVo.strculture) ? "" : m_objVo.strculture;
            string m_strcompany = string.IsNullOrEmpty(m_objVo.strcompany) ? "" : m_objVo.strcompany;
            string m_strborndate = string.IsNullOrEmpty(m_objVo.strborndate) ? "" : m_objVo.strborndate;
            string m_strdeathdate = string.IsNullOrEmpty(m_objVo.strdeathdate) ? "" : m_objVo.strdeathdate;
            string m_strage = string.IsNullOrEmpty(m_objVo.strage) ? "" : m_objVo.strage;
            string m_strdeathaddress = string.IsNullOrEmpty(m_objVo.strdeathaddress) ? "" : m_objVo.strdeathaddress;
            string m_strrelationname = string.IsNullOrEmpty(m_objVo.strrelationname) ? "" : m_objVo.strrelationname;
            string m_strrelationphone = string.IsNullOrEmpty(m_objVo.strrelationphone) ? "" : m_objVo.strrelationphone;
            string m_strrelationaddress = string.IsNullOrEmpty(m_objVo.strrelationaddress) ? "" : m_objVo.strrelationaddress;
            string m_stricdname1 = string.IsNullOrEmpty(m_objVo.stricdname1) ? "" : m_objVo.stricdname1;
            string m_stricdname2 = string.IsNullOrEmpty(m_objVo.stricdname2) ? "" : m_objVo.stricdname2;
            string m_stricdname3 = string.IsNullOrEmpty(m_objVo.stricdname3) ? "" : m_objVo.stricdname3;
            string m_stricdname4 = string.IsNullOrEmpty(m_objVo.stricdname4) ? "" : m_objVo.stricdname4;
            string m_stricdname5 = string.IsNullOrEmpty(m_objVo.stricdname5) ? "" : m_objVo.stricdname5;
            string m_stricdname6 = string.IsNullOrEmpty(m_objVo.stricdname6) ? "" : m_objVo.stricdname6;
            string m_stricdcode1 = string.IsNullOrEmpty(m_objVo.stricdcode1) ? "" : m_objVo.stricdcode1;
            string m_stricdcode2 = string.IsNullOrEmpty(m_objVo.stricdcode2) ? "" : m_objVo.stricdcode2;
            string m_stricdcode3 = string.IsNullOrEmpty(m_objVo.stricdcode3) ? "" : m_objVo.stricdcode3;
            string m_stricdcode4 = string.IsNullOrEmpty(m_objVo.stricdcode4) ? "" : m_objVo.stricdcode4;
            string m_stricdcode5 = string.IsNullOrEmpty(m_objVo.stricdcode5) ? "" : m_objVo.stricdcode5;
            string m_stricdcode6 = string.IsNullOrEmpty(m_objVo.stricdcode6) ? "" : m_objVo.stricdcode6;
            string m_stricdtime1 = string.IsNullOrEmpty(m_objVo.stricdtime1) ? "" : m_objVo.stricdtime1;
            string m_stricdtime2 = string.IsNullOrEmpty(m_objVo.stricdtime2) ? "" : m_objVo.stricdtime2;
            string m_stricdtime3 = string.IsNullOrEmpty(m_objVo.stricdtime3) ? "" : m_objVo.stricdtime3;
            string m_stricdtime4 = string.IsNullOrEmpty(m_objVo.stricdtime4) ? "" : m_objVo.stricdtime4;
            string m_stricdtime5 = string.IsNullOrEmpty(m_objVo.stricdtime5) ? "" : m_objVo.stricdtime5;
            string m_strdigonsedw = string.IsNullOrEmpty(m_objVo.strdigonsedw) ? "" : m_objVo.strdigonsedw;
            string m_strdigonseyj = string.IsNullOrEmpty(m_objVo.strdigonseyj) ? "" : m_objVo.strdigonseyj;
            // Only the first signer is used: their rank and name become the physician signature.
            // With no signer array, the signature stays empty.
            string m_strphysician = "";
            if (m_objVo.objSignerArr != null)
            {
                m_strphysician = string.IsNullOrEmpty(m_objVo.objSignerArr[0].objEmployee.m_strGetTechnicalRankAndName) ? "" : m_objVo.objSignerArr[0].objEmployee.m_strGetTechnicalRankAndName;
            }
            string m_strinpatient = string.IsNullOrEmpty(m_objVo.strinpatient) ? "" : m_objVo.strinpatient;
            string m_strwritereportdate = string.IsNullOrEmpty(m_objVo.strwritereportdate) ? "" : m_objVo.strwritereportdate;
            string m_strremark = string.IsNullOrEmpty(m_objVo.strremark) ? "" : m_objVo.strremark;
            string m_strdiseasesource = string.IsNullOrEmpty(m_objVo.strdiseasesource) ? "" : m_objVo.strdiseasesource;
            string m_strdcrecord = string.IsNullOrEmpty(m_objVo.strdcrecord) ? "" : m_objVo.strdcrecord;

            // The certificate form is drawn only on the first call, while i is 0. The second call
            // skips straight to the investigation section.
            if (i == 0)
            {
                // Record number label. Each text row is followed by currentY += 20, with a rule
                // line drawn 3 units above the new row.
                g.DrawString("编号", contentFont, contentBrush, marginLeft + 60, (int)currentY);
                currentY += 20;
                // Each horizontal rule runs from marginLeft to the fixed x of 750, which is the
                // form's right border.
                g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);//横线

                // The two side borders run from the top rule down to the fixed y 1090. Because the
                // end point is fixed, they do not follow how far the form really extends.
                g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, marginLeft, 1090);
                g.DrawLine(m_GridPen, 750, (int)currentY - 3, 750, 1090);

                g.DrawString("死者姓名：" + m_strname, contentFont, contentBrush, marginLeft + 10, (int)currentY);
                g.DrawString("性别：", contentFont, contentBrush, marginLeft + 300, (int)currentY);
                // Check box pattern used for every coded field: the box sits at currentX + N. A
                // tick is drawn at marginLeft + N - 7, currentY - 7 only when the stored code
                // matches that box.
                ControlPaint.DrawCheckBox(g, (int)currentX + 350, (int)currentY, 15, 15, ButtonState.Flat);
                // Sex codes "1", "2" and "3" match the three boxes from left to right. Any other
                // value, including empty, leaves all three unticked.
                if (m_strsex == "1")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 343, (int)currentY - 7);
                }
                g.DrawString("男", contentFont, contentBrush, marginLeft + 370, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 400, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strsex == "2")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 393, (int)currentY - 7);
                }
                g.DrawString("女", contentFont, contentBrush, marginLeft + 420, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 450, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strsex == "3")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 443, (int)currentY - 7);
                }
                g.DrawString("不明", contentFont, contentBrush, marginLeft + 470, (int)currentY);
                currentY += 20;
                g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
                // Pregnancy status uses codes "1" to "5". The third option's label carries on into
                // the next row, so codes "4" and "5" are drawn one row lower.
                g.DrawString("如果是女性，其属于哪种情况：", contentFont, contentBrush, marginLeft + 10, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 220, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strfemail == "1")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 213, (int)currentY - 7);
                }
                g.DrawString("死前一年内没有怀孕", contentFont, contentBrush, marginLeft + 240, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 390, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strfemail == "2")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 383, (int)currentY - 7);
                }
                g.DrawString("死时怀孕", contentFont, contentBrush, marginLeft + 410, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 480, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strfemail == "3")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 473, (int)currentY - 7);
                }
                // This label is finished by "怀孕" at the start of the next row, before the box for
                // code "4".
                g.DrawString("死时未怀孕，但死前42天内曾", contentFont, contentBrush, marginLeft + 500, (int)currentY);
                
                // No rule line is drawn here, so the two pregnancy rows read as one cell.
                currentY += 20;
                g.DrawString("怀孕", contentFont, contentBrush, marginLeft + 10, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 50, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strfemail == "4")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 43, (int)currentY - 7);
                }
                g.DrawString("死时未怀孕，但死前43天至一年内曾怀孕", contentFont, contentBrush, marginLeft + 70, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 350, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strfemail == "5")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 343, (int)currentY - 7);
                }
                g.DrawString("不清楚死前一年内是否曾怀孕", contentFont, contentBrush, marginLeft + 370, (int)currentY);
                currentY += 20;
                g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
                // Ethnicity, occupation and ID card share one row at fixed x offsets 10, 150 and
                // 460. Long values can run into the next label, because nothing here measures text
                // width.
                g.DrawString("民族:" + m_strrace, contentFont, contentBrush, marginLeft + 10, (int)currentY);
                g.DrawString("主要职业及工种:" + m_strocception, contentFont, contentBrush, marginLeft + 150, (int)currentY);
                g.DrawString("身份证号码:" + m_stridcard, contentFont, contentBrush, marginLeft + 460, (int)currentY);
                currentY += 20;
                g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
                g.DrawString("户口所在地:" + m_strsourceaddress, contentFont, contentBrush, marginLeft + 10, (int)currentY);
                currentY += 20;
                g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
                g.DrawString("生前常住地址:" + m_strnowaddress, contentFont, contentBrush, marginLeft + 10, (int)currentY);
                currentY += 20;
                g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
                // Marriage codes "1" to "5" go left to right: unmarried, married, widowed,
                // divorced, unknown.
                g.DrawString("婚姻状况:", contentFont, contentBrush, marginLeft + 10, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 90, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strmarriage == "1")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 83, (int)currentY - 7);
                }
                g.DrawString("未婚", contentFont, contentBrush, marginLeft + 110, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 150, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strmarriage == "2")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 143, (int)currentY - 7);
                }
                g.DrawString("已婚", contentFont, contentBrush, marginLeft + 170, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 210, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strmarriage == "3")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 203, (int)currentY - 7);
                }
                g.DrawString("丧偶", contentFont, contentBrush, marginLeft + 230, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 270, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strmarriage == "4")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 263, (int)currentY - 7);
                }
                g.DrawString("离婚 ", contentFont, contentBrush, marginLeft + 290, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 330, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strmarriage == "5")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 323, (int)currentY - 7);
                }
                g.DrawString("不详", contentFont, contentBrush, marginLeft + 350, (int)currentY);
                currentY += 20;
                g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
                // Education codes "1" to "5" go from university down to unknown, in the order
                // drawn.
                g.DrawString("文化程度:", contentFont, contentBrush, marginLeft + 10, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 90, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strculture == "1")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 83, (int)currentY - 7);
                }
                g.DrawString("大学及以上", contentFont, contentBrush, marginLeft + 110, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 210, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strculture == "2")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 203, (int)currentY - 7);
                }
                g.DrawString("中学", contentFont, contentBrush, marginLeft + 230, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 270, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strculture == "3")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 263, (int)currentY - 7);
                }
                g.DrawString("小学", contentFont, contentBrush, marginLeft + 290, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 330, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strculture == "4")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 323, (int)currentY - 7);
                }
                g.DrawString(" 文盲或半文盲", contentFont, contentBrush, marginLeft + 350, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 470, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strculture == "5")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 463, (int)currentY - 7);
                }
                g.DrawString("不详", contentFont, contentBrush, marginLeft + 490, (int)currentY);
                currentY += 20;
                g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
                g.DrawString("生前工作单位:" + m_strcompany, contentFont, contentBrush, marginLeft + 10, (int)currentY);
                currentY += 20;
                g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
                g.DrawString("出生日期:" + m_strborndate, contentFont, contentBrush, marginLeft + 10, (int)currentY);
                g.DrawString("死亡时间:" + m_strdeathdate, contentFont, contentBrush, marginLeft + 400, (int)currentY);
                currentY += 20;
                g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
                g.DrawString("实足年龄:" + m_strage, contentFont, contentBrush, marginLeft + 10, (int)currentY);
                currentY += 20;
                g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
                // Place of death uses six boxes on one row, at currentX offsets 90, 190, 270, 330,
                // 450 and 570.
                g.DrawString("死亡地点:", contentFont, contentBrush, marginLeft + 10, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 90, (int)currentY, 15, 15, ButtonState.Flat);
                // Codes "1" to "6" follow the printed options, from hjalriria ward to unknown.
                if (m_strdeathaddress == "1")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 83, (int)currentY - 7);
                }
                g.DrawString("医院病房", contentFont, contentBrush, marginLeft + 110, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 190, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strdeathaddress == "2")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 183, (int)currentY - 7);
                }
                g.DrawString("急诊室", contentFont, contentBrush, marginLeft + 210, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 270, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strdeathaddress == "3")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 263, (int)currentY - 7);
                }
                g.DrawString("家中", contentFont, contentBrush, marginLeft + 290, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 330, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strdeathaddress == "4")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 323, (int)currentY - 7);
                }
                g.DrawString("赴医院途中", contentFont, contentBrush, marginLeft + 350, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 450, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strdeathaddress == "5")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 443, (int)currentY - 7);
                }
                g.DrawString("外地及其它", contentFont, contentBrush, marginLeft + 470, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 570, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strdeathaddress == "6")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 563, (int)currentY - 7);
                }
                g.DrawString("不详", contentFont, contentBrush, marginLeft + 590, (int)currentY);
                currentY += 20;
                g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
                g.DrawString("可以联系的家属姓名:" + m_strrelationname, contentFont, contentBrush, marginLeft + 10, (int)currentY);
                g.DrawString("联系电话:" + m_strrelationphone, contentFont, contentBrush, marginLeft + 400, (int)currentY);
                currentY += 20;
                g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
                g.DrawString("家属住址或工作单位:" + m_strrelationaddress, contentFont, contentBrush, marginLeft + 10, (int)currentY);
                currentY += 20;
                g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
                // Column headings for the cause-of-death block. Names start at x offset 10, ICD
                // codes sit at 420 and intervals at 560, under their headings at 420 and 540.
                g.DrawString("致死的主要疾病诊断(请填写具体病名，勿填症状体征)", contentFont, contentBrush, marginLeft + 10, (int)currentY);
                g.DrawString("ICD编码", contentFont, contentBrush, marginLeft + 420, (int)currentY);
                g.DrawString("发病到死亡的时间间隔", contentFont, contentBrush, marginLeft + 540, (int)currentY);
                currentY += 20;
                // Each cause entry takes two rows: the label and name on the first, then the ICD
                // code and interval on the second. That is why currentY moves by 20 twice for each
                // cause.
                g.DrawString("Ⅰ*（a）直接导致死亡的疾病或情况：" + m_stricdname1, contentFont, contentBrush, marginLeft + 10, (int)currentY);
                currentY += 20;
                g.DrawString(m_stricdcode1, contentFont, contentBrush, marginLeft + 420, (int)currentY);
                g.DrawString(m_stricdtime1, contentFont, contentBrush, marginLeft + 560, (int)currentY);
                currentY += 20;
                g.DrawString("   （b）引起(a)的疾病或情况：" + m_stricdname2, contentFont, contentBrush, marginLeft + 10, (int)currentY);
                currentY += 20;
                g.DrawString(m_stricdcode2, contentFont, contentBrush, marginLeft + 420, (int)currentY);
                g.DrawString(m_stricdtime2, contentFont, contentBrush, marginLeft + 560, (int)currentY);
                currentY += 20;
                g.DrawString("   （c）引起(b)的疾病或情况：" + m_stricdname3, contentFont, contentBrush, marginLeft + 10, (int)currentY);
                currentY += 20;
                g.DrawString(m_stricdcode3, contentFont, contentBrush, marginLeft + 420, (int)currentY);
                g.DrawString(m_stricdtime3, contentFont, contentBrush, marginLeft + 560, (int)currentY);
                currentY += 20;
                g.DrawString("   （d）引起(c)的疾病或情况：" + m_stricdname4, contentFont, contentBrush, marginLeft + 10, (int)currentY);
                currentY += 20;
                g.DrawString(m_stricdcode4, contentFont, contentBrush, marginLeft + 420, (int)currentY);
                g.DrawString(m_stricdtime4, contentFont, contentBrush, marginLeft + 560, (int)currentY);
                currentY += 20;
                // The part II block uses the fifth name, code and interval. The sixth pair is
                // printed further down as the underlying cause.
                g.DrawString("Ⅱ* 其它疾病诊断(促进死亡，但与导致死亡无关的其它重要情况)：", contentFont, contentBrush, marginLeft + 10, (int)currentY);
                currentY += 20;
                g.DrawString(m_stricdname5, contentFont, contentBrush, marginLeft + 10, (int)currentY);
                currentY += 20;
                g.DrawString(m_stricdcode5, contentFont, contentBrush, marginLeft + 420, (int)currentY);
                g.DrawString(m_stricdtime5, contentFont, contentBrush, marginLeft + 560, (int)currentY);
                currentY += 20;
                g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
                // Highest diagnosing unit uses codes "1" to "7". The first four boxes are on this
                // row, and codes "5" to "7" are on the next row, starting again at offset 230 so
                // the columns line up.
                g.DrawString("死者生前上述疾病最高诊断单位:", contentFont, contentBrush, marginLeft + 10, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 230, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strdigonsedw == "1")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 223, (int)currentY - 7);
                }
                g.DrawString("省级医院", contentFont, contentBrush, marginLeft + 250, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 330, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strdigonsedw == "2")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 323, (int)currentY - 7);
                }
                g.DrawString("地方级医院", contentFont, contentBrush, marginLeft + 350, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 450, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strdigonsedw == "3")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 443, (int)currentY - 7);
                }
                g.DrawString("县区级医院", contentFont, contentBrush, marginLeft + 470, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 570, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strdigonsedw == "4")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 563, (int)currentY - 7);
                }
                g.DrawString(" 卫生院", contentFont, contentBrush, marginLeft + 590, (int)currentY);
                // Continuation row with no label and no rule line above it, so it belongs to the
                // same cell.
                currentY += 20;
                ControlPaint.DrawCheckBox(g, (int)currentX + 230, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strdigonsedw == "5")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 223, (int)currentY - 7);
                }
                g.DrawString("村卫生室", contentFont, contentBrush, marginLeft + 250, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 330, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strdigonsedw == "6")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 323, (int)currentY - 7);
                }
                g.DrawString("未就诊", contentFont, contentBrush, marginLeft + 350, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 410, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strdigonsedw == "7")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 403, (int)currentY - 7);
                }
                g.DrawString("不详", contentFont, contentBrush, marginLeft + 430, (int)currentY);
                currentY += 20;
                g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
                // Diagnosis basis codes "1" to "6" are on this row and code "7" is on the next. As
                // in the row above, the second row starts at offset 230.
                g.DrawString("死者生前上述疾病最高诊断依据:", contentFont, contentBrush, marginLeft + 10, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 230, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strdigonseyj == "1")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 223, (int)currentY - 7);
                }
                g.DrawString("尸检", contentFont, contentBrush, marginLeft + 250, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 290, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strdigonseyj == "2")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 283, (int)currentY - 7);
                }
                g.DrawString("病理", contentFont, contentBrush, marginLeft + 310, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 350, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strdigonseyj == "3")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 343, (int)currentY - 7);
                }
                g.DrawString("手术", contentFont, contentBrush, marginLeft + 370, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 410, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strdigonseyj == "4")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 403, (int)currentY - 7);
                }
                g.DrawString(" 临床+理化", contentFont, contentBrush, marginLeft + 430, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 520, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strdigonseyj == "5")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 513, (int)currentY - 7);
                }
                g.DrawString("临床", contentFont, contentBrush, marginLeft + 540, (int)currentY);
                ControlPaint.DrawCheckBox(g, (int)currentX + 580, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strdigonseyj == "6")
                {
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 573, (int)currentY - 7);
                }
                g.DrawString("死后推断", contentFont, contentBrush, marginLeft + 600, (int)currentY);
                currentY += 20;
                ControlPaint.DrawCheckBox(g, (int)currentX + 230, (int)currentY, 15, 15, ButtonState.Flat);
                if (m_strdigonseyj == "7")
                {
                    // This tick is lifted by 5 instead of the 7 used by every other tick.
                    g.DrawString("√", m_fotRight, contentBrush, marginLeft + 223, (int)currentY - 5);
                }
                g.DrawString("不详", contentFont, contentBrush, marginLeft + 250, (int)currentY);
                currentY += 20;
                g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
                // The physician signature comes from the first signer in objSignerArr, or is
                // empty.
                g.DrawString("住院号:" + m_strinpatient, contentFont, contentBrush, marginLeft + 10, (int)currentY);
                g.DrawString("医师签名:" + m_strphysician, contentFont, contentBrush, marginLeft + 400, (int)currentY);
                currentY += 20;
                g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
                g.DrawString("医疗单位盖章:", contentFont, contentBrush, marginLeft + 10, (int)currentY);
                // Leaves 130 units of blank space under the stamp label for a seal, then writes
                // the report date near the right.
                currentY += 130;
                g.DrawString("填报日期:" + m_strwritereportdate, contentFont, contentBrush, marginLeft + 450, (int)currentY);
                currentY += 20;
                g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
                // The sixth ICD name and code are printed here as the underlying cause, apart from
                // the cause chain above.
                g.DrawString("根本死亡原因:" + m_stricdname6,contentFont, contentBrush, marginLeft + 10, (int)currentY);
                g.DrawString("ICD编码:" + m_stricdcode6,contentFont, contentBrush, marginLeft + 520, (int)currentY);
                currentY += 20;
                g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
                // The remark has a limit of 6 and an offset of 15. Counting the 3-char "备注:"
                // prefix, remarks of up to 4 chars stay near the rule at y+15, and longer ones
                // start at y+1.
                m_mthDrawMultiString(contentFont, contentFont, 6, marginLeft + 10, (int)currentY, 750, (int)currentY, 1, 15, "备注:" + m_strremark, g);
                // Reserves 180 units for the remark cell, then closes it with the rule at currentY
                // itself (no -3). This is the last line of the certificate form.
                currentY += 180;
                g.DrawLine(m_GridPen, marginLeft, (int)currentY, 750, (int)currentY);

                // When the form ends at y 1000 or lower, the page is closed. isMorePage and i
                // moving to 1 make DrawArr return true, so the caller prints a second page. Above
                // 1000, the code falls through and the investigation section goes on the same
                // page.
                if ((int)currentY >= 1000)
                {
                    isMorePage = true;
                    // This reset is overridden by the next DrawHeader call, which sets currentY
                    // from marginTop again.
                    currentY = 60;
                    i++;
                    return;
                }
            }
            
            
            // Setting i to 2 stops later calls from drawing either section again through the
            // first-page branch. It also makes DrawArr return false, which ends the job.
            i = 2;
            // A 14-point regular font is made here just for this heading and for the notes heading
            // further down.
            g.DrawString("调  查  记  录", new Font("宋体", 14, FontStyle.Regular), contentBrush, marginLeft + 300, (int)currentY);
            currentY += 60;
            g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
            // The investigation section's side borders are 640 units tall: 200 for the history
            // cell plus 440 for the two tables (160+20+160+20+80 worth of rows and gaps).
            g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, marginLeft, (int)currentY - 3 + 640);
            g.DrawLine(m_GridPen, 750, (int)currentY - 3, 750, (int)currentY - 3 + 640);

            // History and symptoms text, drawn with the same limit-of-6 rule as the remark. The
            // "死者生前病史及症状体征:" prefix alone is longer than 6 chars, so this text always starts at
            // y+1.
            m_mthDrawMultiString(contentFont, contentFont, 6, marginLeft + 10, (int)currentY, 750, (int)currentY, 1, 15, "死者生前病史及症状体征:" + m_strdiseasesource, g);
            currentY += 200;
            g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);//横向线。
            // Three column dividers at offsets 130, 270 and 570, each 360 units tall. They split
            // both the interviewee table and the cause/investigator table.
            g.DrawLine(m_GridPen, marginLeft + 130, (int)currentY - 3, marginLeft + 130, (int)currentY - 3 + 360);
            g.DrawLine(m_GridPen, marginLeft + 270, (int)currentY - 3, marginLeft + 270, (int)currentY - 3 + 360);
            g.DrawLine(m_GridPen, marginLeft + 570, (int)currentY - 3, marginLeft + 570, (int)currentY - 3 + 360);
            
            // Returns null for an empty string or when no complete row is found. The arrays stay
            // empty in that case.
            InOrOutItem[] m_Infos = m_suSplitXML(m_strdcrecord);

            string m_DCRecord1 = "";
            string m_DCRecord2 = "";
            string m_DCRecord3 = "";
            string m_DCRecord4 = "";
            string m_DCRecord5 = "";
            string m_DCRecord6 = "";
            string m_DCRecord7 = "";
   
            // Joins each field across all rows with "\n", so row n of every column falls on the
            // n-th text line. Two rows give "a\nb\n" in each column, so the columns line up only
            // while no value wraps or holds its own newline.
            if (m_Infos != null && m_Infos.Length > 0)
            {
                for (int n = 0; n < m_Infos.Length; n++)
                {
                    m_DCRecord1 = m_DCRecord1 + m_Infos[n].DCRecord1 + "\n";
                    m_DCRecord2 = m_DCRecord2 + m_Infos[n].DCRecord2 + "\n";
                    m_DCRecord3 = m_DCRecord3 + m_Infos[n].DCRecord3 + "\n";
                    m_DCRecord4 = m_DCRecord4 + m_Infos[n].DCRecord4 + "\n";
                    m_DCRecord5 = m_DCRecord5 + m_Infos[n].DCRecord5 + "\n";
                    m_DCRecord6 = m_DCRecord6 + m_Infos[n].DCRecord6 + "\n";
                    m_DCRecord7 = m_DCRecord7 + m_Infos[n].DCRecord7 + "\n";
                }

            }

            // Headings of the interviewee table, one per column between the dividers.
            g.DrawString("被调查者姓名", contentFont, contentBrush, marginLeft + 20, (int)currentY);
            g.DrawString("与死者的关系", contentFont, contentBrush, marginLeft + 155, (int)currentY);
            g.DrawString("联系地址或工作单位", contentFont, contentBrush, marginLeft + 350, (int)currentY);
            g.DrawString("电话号码", contentFont, contentBrush, marginLeft + 600, (int)currentY);
            currentY += 20;
            // Each column is one multi-line string drawn at a single point, so there is no
            // clipping. More rows than fit in the 160 units below will run over the next rule.
            g.DrawString(m_DCRecord1, contentFont, contentBrush, marginLeft + 20, (int)currentY);

            g.DrawString(m_DCRecord2, contentFont, contentBrush, marginLeft + 155, (int)currentY);
            g.DrawString(m_DCRecord3, contentFont, contentBrush, marginLeft + 280, (int)currentY);
            g.DrawString(m_DCRecord4, contentFont, contentBrush, marginLeft + 600, (int)currentY);
            // Fixed height for the interviewee rows: 160 units is about eight text lines.
            currentY += 160;
            g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
            // Headings for the lower table. The inferred cause sits under the first two columns,
            // and the investigator and date sit under the last two.
            g.DrawString("死因推断", contentFont, contentBrush, marginLeft + 35, (int)currentY);
            g.DrawString("", contentFont, contentBrush, marginLeft + 1400, (int)currentY);
            g.DrawString("调查者签名", contentFont, contentBrush, marginLeft + 380, (int)currentY);
            g.DrawString("调查日期", contentFont, contentBrush, marginLeft + 600, (int)currentY);
            currentY += 20;
            // The lower table uses DCRecord5 to DCRecord7, joined and aligned in the same way as
            // the upper one.
            g.DrawString(m_DCRecord5, contentFont, contentBrush, marginLeft + 5, (int)currentY);
            g.DrawString(m_DCRecord6, contentFont, contentBrush, marginLeft + 370, (int)currentY);
            g.DrawString(m_DCRecord7, contentFont, contentBrush, marginLeft + 580, (int)currentY);
            currentY += 160;
            g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
            // After the investigation box, a gap of 30 and then the "填写说明" heading at 14 points. A
            // rule 50 units lower starts the numbered notes.
            currentY += 30;
            g.DrawString("填写说明", new Font("宋体", 14, FontStyle.Regular), contentBrush, marginLeft + 320, (int)currentY);
            currentY += 50;
            g.DrawLine(m_GridPen, marginLeft, (int)currentY - 3, 750, (int)currentY - 3);
            // Each note is one DrawString call. Its line breaks are written into the string, and
            // currentY moves by 20 for each line it has.
            g.DrawString("1.若为女性死者，在死亡时或之前一年的时间里是否怀孕这一问题对孕产妇死亡率的测算非常重要。", contentFont, contentBrush, marginLeft + 10, (int)currentY);
            currentY += 20;
            g.DrawString("2.主要职业及工种：尽可能同时填写职业和主要从事的工作。如：工人、农民、干部、学生、军人、\n" +
                                                 "服务行业等；还可详细填写工种，如：车工、钳工、电工、纺织工等。", contentFont, contentBrush, marginLeft + 10, (int)currentY);
            // Note 2 has two lines, so the cursor moves 40.
            currentY += 40;
            g.DrawString("3.常住户口地址：应按户口簿上登记的住址填写完整，包括住处的具体门牌号码。", contentFont, contentBrush, marginLeft + 10, (int)currentY);
            currentY += 20;
            g.DrawString("4.实足年龄：按照周岁填写。如为婴儿，可填写实际存活的月、日、小时。", contentFont, contentBrush, marginLeft + 10, (int)currentY);
            currentY += 20;
            g.DrawString("5.死亡地点：医疗机构病房含村卫生室。在相应的项目前打√。", contentFont, contentBrush, marginLeft + 10, (int)currentY);
            currentY += 20;
            g.DrawString("6.致死的主要疾病诊断可分两部分报告：在第Ⅰ部分（a）中填写最后造成死亡的那个疾病诊断或损伤、\n" +
                                                 "中毒的临床表现，如肺心病、脑出血、颅骨骨折（不要填写呼吸、循环衰竭等情况）；（b）中填写引起\n" +
                                                 "（a）的疾病或情况；如肺气肿、高血压、损伤中毒的外部原因（骑自行车与汽车相撞、跳楼自杀等）；\n" +
                                                 "（c）中填写引起（b）的疾病或情况，如慢性支气管炎。在第Ⅱ部分中填写那些与第Ⅰ部分无关，\n" +
                                                 "但促进了死亡的其他疾病或情况。", contentFont, contentBrush, marginLeft + 10, (int)currentY);
            // Note 6 has five lines, so the cursor moves 80 (less than 100).
            currentY += 80;
            g.DrawString("7.根本死亡原因ICD编码：按国际疾病分类第十版（ICD-10）标准对死者根本死亡原因进行编码，由报\n" +
                                                 "告单位填写。", contentFont, contentBrush, marginLeft + 10, (int)currentY);
            currentY += 40;
            g.DrawString("8.疾病的最高诊断单位：一般指死前主要疾病的最后诊断单位，也可填写在第Ⅰ部分（a）中报告的疾\n" +
                                                 "病的最高一级诊断单位。如：省（市）医院包括相当于省级及以上的各类医院，其他依此类推。", contentFont, contentBrush, marginLeft + 10, (int)currentY);
            currentY += 20;

        }

        /// <summary>
        /// Entry point for each page of the print job. It returns true only after the first call
        /// has broken to a second page (isMorePage set and i at 1), so the caller can set
        /// HasMorePages from it. Every other outcome returns false, including a record that could
        /// not be loaded.
        /// </summary>
        public bool DrawArr(Graphics g, string m_strID)
        {
            
            // Any exception from the data load, the XML parse or the drawing is shown in a message
            // box and turns into false, which ends the page sequence.
            try
            {
                // The header must come first: it resets currentX and currentY, which DrawContent
                // builds on.
                this.DrawHeader(g);
                this.DrawContent(g,m_strID);
                
                // After the second call, i is 2, so this test fails and the job ends even though
                // isMorePage stays true.
                if (isMorePage && i == 1)
                {
                    return true;
                   
                }
                return false;
                
                
                
            }
            catch (Exception exc)
            {
                // Shows only the exception message after "File ", titled with the application's
                // product name. No error is passed back to the caller apart from the false result.
                MessageBox.Show("File " + exc.Message, Application.ProductName + " Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// 拆分XML转化为对象数组
        /// </summary>
        /// <param name="p_strXML"></param>
        /// <returns></returns>
        private InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            // Turns the record's investigation XML into rows. A DCRecord1 element starts a row and
            // a DCRecord7 element ends it and stores it.
            InOrOutItem[] m_Infos = null;
            // An empty or null string yields null rather than an empty array, and the caller
            // checks for both.
            if (string.IsNullOrEmpty(p_strXML))
            {
                return null;
            }
            // Reads the string as an element fragment, so several top-level DCRecord elements may
            // follow one another without a single root.
            XmlParserContext p_context = new XmlParserContext(null, null, null, XmlSpace.None, Encoding.Unicode);
            // The reader is built from the string and context, with parse options set on the three
            // lines below before the first Read.
            XmlTextReader reader = new XmlTextReader(p_strXML, XmlNodeType.Element, p_context);
            reader.WhitespaceHandling = WhitespaceHandling.None;
            // External resources are not resolved, and DTDs are ignored instead of processed.
            reader.XmlResolver = null;
            reader.DtdProcessing = DtdProcessing.Ignore;

            List<InOrOutItem> lt_Info = new List<InOrOutItem>();
            // The current row being built. Elements read before any DCRecord1 are written into
            // this starting value, and they are kept only if a DCRecord7 follows.
            InOrOutItem m_In_Info = new InOrOutItem();
            while (reader.Read())
            {

                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        {

                            // Matching is by exact, case-sensitive element name. Other element
                            // names are skipped, and the reader moves on through their content.
                            if (reader.Name == "DCRecord1")
                            {
                                // A fresh value per DCRecord1 clears the fields of the row before.
                                // Because InOrOutItem is a struct, rows already added to the list
                                // are not changed.
                                m_In_Info = new InOrOutItem();
                                m_In_Info.DCRecord1 = reader.ReadString();
                            }
                            else if (reader.Name == "DCRecord2")
                            {
                                m_In_Info.DCRecord2 = reader.ReadString();
                            }
                            else if (reader.Name == "DCRecord3")
                            {
                                m_In_Info.DCRecord3 = reader.ReadString();
                            }
                            else if (reader.Name == "DCRecord4")
                            {
                                m_In_Info.DCRecord4 = reader.ReadString();
                            }
                            else if (reader.Name == "DCRecord5")
                            {
                                m_In_Info.DCRecord5 = reader.ReadString();
                            }
                            else if (reader.Name == "DCRecord6")
                            {
                                m_In_Info.DCRecord6 = reader.ReadString();
                            }
                            else if (reader.Name == "DCRecord7")
                            {
                                // ReadString takes the element's text content, so each field holds
                                // plain text only.
                                m_In_Info.DCRecord7 = reader.ReadString();

                                // A row is kept only when its DCRecord7 arrives. A row that has no
                                // DCRecord7 is dropped, and a second DCRecord7 with no new
                                // DCRecord1 adds the same values again.
                                lt_Info.Add(m_In_Info);
                            }



                        }
                        break;
                    default:
                        break;
                }

            }

            // With no complete row, m_Infos stays null and the caller draws empty columns.
            if (lt_Info.Count > 0)
            {
                m_Infos = lt_Info.ToArray();
            }

            // Returns rows in document order, which sets the line order in every printed column.
            return m_Infos;


        }


        #region draw setting variable

        /// <summary>
        /// Set in the constructor; the drawing methods here do not read it.
        /// </summary>
        bool isCenterOnPage;//是否打印在页面中间

        bool isWithTitle;
        string titleText;
        Font titleFont;
        Color titleColor;

        bool isWithSubhead;
        Font SubheadFont;
        Color SubheadColor;

        /// <summary>
        /// Tick-mark font (FangSong GB2312, 18 point bold). It is larger than contentFont so the
        /// "√" covers its 15-unit box.
        /// </summary>
        Font m_fotRight;
        Font contentFont;
        Brush contentBrush;
        /// <summary>
        /// Added to marginBottom once for each header drawn.
        /// </summary>
        protected float fRowSpace;//单元格间距
        bool isWithPaging;//显示页数

        private int pageWidth;
        private int pageHeight;

        /// <summary>
        /// These margins are worked out in the constructor from the document defaults. marginLeft
        /// and marginTop also serve as the origin for all drawing offsets.
        /// </summary>
        private int marginLeft;
        private int marginRight;
        private int marginTop;
        private int marginBottom;

        /// <summary>
        /// The drawing cursor shared by DrawHeader and DrawContent. Each page starts from the reset
        /// done in DrawHeader.
        /// </summary>
        private float currentX;
        private float currentY;

        /// <summary>
        /// Goes up once per DrawHeader call and is printed as the page label.
        /// </summary>
        private int pageNumber;
        /// <summary>
        /// Page state: 0 draws the certificate form, 1 means the form is done and the investigation
        /// section is next, and 2 means both sections are drawn.
        /// </summary>
        private int i;

        /// <summary>
        /// Set to true when the form has filled the first page. DrawArr reports a further page only
        /// while i is also 1.
        /// </summary>
        bool isMorePage;

        #endregion draw setting variable
    }
}
