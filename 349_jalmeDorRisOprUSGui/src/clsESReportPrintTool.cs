/*
 * Prints a one-page gastroscopy or colonoscopy report on top of clsApplyReportPrintBase. The base
 * calls m_objGetDataStream first. It runs m_mthInitialPrintData to pick fonts, the title, the
 * spaced hjalriria name, the logo and a fresh clsEleMicVO, then copies the clsEndoscopyReport into
 * both the returned clsApplyReport_T_VO and that clsEleMicVO. The public m_mthPrintFrame override
 * then draws from the clsEleMicVO in this order: the m_mthPrintTitle header, the findings,
 * diagnosis, pathology and advice blocks, and the m_mthPrintEnd footer. All of these steps move
 * the shared m_intY cursor. A private m_mthPrintFrame overload draws a different layout from the
 * base VO, using the base m_blnIsPrinted flag and the base image paging.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;//引用要打印的命名空间
using System.Windows.Forms;
using jalmeDor;

using jalmeDor.Ris.Base.Utility.Gui;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ris.Opr.US.Gui
{
    /// <summary>
    /// 胃肠镜报导打印工具
    /// </summary>
    internal class clsESReportPrintTool : clsApplyReportPrintBase
    {
        private Image m_objImageHjalririaFlag;//红十字会logo图片
        /// <summary>
        /// Created anew by each m_mthInitialPrintData call and filled by m_objGetDataStream; while
        /// it is null the public m_mthPrintFrame draws nothing.
        /// </summary>
        private clsEleMicVO m_objBultraSoundVo;//打印内容数据流
        /// <summary>
        /// All five fonts stay null until m_mthInitialPrintData runs. Labels are drawn in
        /// objFontNormaler, but each label's width is measured in objFontNormal to place the value
        /// that follows it.
        /// </summary>
        Font objFontHjalririaTitle;//标题字体--医院名称
        Font objFontNormal;//一般字体 
        Font objFontNormaler;//稍次字体
        Font objFontBold;//次粗字体
        Font objFontBoldReportTitle; //标题字体--报告名称
        /// <summary>
        /// Running vertical cursor shared by the title, body, picture and footer steps.
        /// m_mthPrintTitle resets it on every page, and each block then adds its own fixed height.
        /// </summary>
        private float m_intY = 0;//行开始坐标
        private float m_intLeftX;//起始坐标X
        private float m_intX;//内容起始坐标X
        /// <summary>
        /// When true, the public m_mthPrintFrame skips the findings block, and the cursor does not
        /// advance its 270 units (20 for the heading plus 250 for the box).
        /// </summary>
        public bool m_blnSeePrinted = false;//是否所见打印
        /// <summary>
        /// When true, the diagnosis block and its 170 units of cursor travel are skipped; the
        /// public m_mthPrintFrame saves this value on entry and restores it on exit.
        /// </summary>
        public bool m_blnTipPrinted = false;//是否印象打印
        /// <summary>
        /// Logo loaded in m_mthInitialPrintData; its height moves the title lines down, and a null
        /// logo just leaves them unshifted.
        /// </summary>
        private Image objImage;
        /// <summary>
        /// Display form of the hjalriria name; short names are letter-spaced with full-width spaces
        /// by m_mthInitialPrintData.
        /// </summary>
        private string m_strHjalririaName;//医院名称
        private clsEndoscopyReport m_objReport;
        /// <summary>
        /// Read from the XML settings, then replaced by a fixed title when the report type ID is
        /// "7" or "8".
        /// </summary>
        private string m_strReportTitle = "";//报告标题
	/// <summary>
	/// Printed with a colon appended as the heading of the diagnosis section in the private
	/// m_mthPrintFrame.
	/// </summary>
	private string m_strDiagTitle = "";//诊断标题显示
        #region 打印的内容
        //打印的内容
        private string m_strTemp = "";
        #endregion
        public int m_intCurrentpage = 1;//当前页码
        public int m_intTotalPage = 1;//总页码数
        public clsESReportPrintTool()
            : base()
        {
        }
        #region 打印用户界面
        /// <summary>
        /// 打印主体框架
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintFrame(PrintPageEventArgs e)
        {
            // x is the column cursor for the base-VO layout; it ends back at 40 on both paths, so
            // the diagnosis and footer below start at the left margin.
            int x = 40;
            int y = 130;          //增加打印y坐标的位置
            int y_add = 30;        //每条下线的增加值
            int ver_add = 50;       //横坐标增量，
            int len_add = 105;      //病人基本信息打印之间的距离

            // The patient header is drawn only while the base flag is false. Setting it true below
            // means that if image printing spills onto another page, that page goes straight to
            // the images.
            if (!m_blnIsPrinted)
            {
                y += 20;
                //科别 - 床号 - 住院号- 申请医师 - 检查部位 - 临床诊断
                e.Graphics.DrawLine(m_penDash, x, y, 790, y - 3);
                // Column trace for this row: name label at 40 and value at 90, sex at 170/215, age
                // at 250/290, department at 320/365, bed at 460/500, the ID text at 550, inpatient
                // number at 665/725.
                e.Graphics.DrawString("姓名:", m_fntContent, Brushes.Black, x, y + 5); //打印姓名
                x += ver_add;
                e.Graphics.DrawString(((clsApplyReportBase_VO)m_obj_T_VO).m_StrPatientName, m_fntContent, Brushes.Black, x, y + 5);
                x += len_add - 15;
                e.Graphics.DrawString("性别:", m_fntContent, Brushes.Black, x - 10, y + 5); //打印性别
                x += ver_add - 15;
                e.Graphics.DrawString(((clsApplyReportBase_VO)m_obj_T_VO).m_StrPatientSex, m_fntContent, Brushes.Black, x, y + 5);
                x += len_add - 40;
                e.Graphics.DrawString("年龄:", m_fntContent, Brushes.Black, x - 30, y + 5);
                x += ver_add - 40;
                e.Graphics.DrawString(((clsApplyReportBase_VO)m_obj_T_VO).m_StrPatientAge, m_fntContent, Brushes.Black, x, y + 5);
                x += len_add - 40;
                e.Graphics.DrawString("科别:", m_fntContent, Brushes.Black, x - 35, y + 5);
                x += ver_add - 40;
                e.Graphics.DrawString(((clsApplyReportBase_VO)m_obj_T_VO).m_StrDeptName, m_fntContent, Brushes.Black, x, y + 5);
                x += len_add - 10;
                e.Graphics.DrawString("床号:", m_fntContent, Brushes.Black, x, y + 5);
                x += ver_add - 10;
                e.Graphics.DrawString(((clsApplyReportBase_VO)m_obj_T_VO).m_StrBedName, m_fntContent, Brushes.Black, x, y + 5);
                x += ver_add ;
                e.Graphics.DrawString("超声号: " + ((clsApplyReportBase_VO)m_obj_T_VO).m_StrPathologyID, m_fntContent, Brushes.Black, x, y + 5); //病理号
                x += len_add + 10;
                e.Graphics.DrawString("住院号:", m_fntContent, Brushes.Black, x, y + 5);
                x += ver_add + 10;
                e.Graphics.DrawString(((clsApplyReportBase_VO)m_obj_T_VO).m_StrInPatientID, m_fntContent, Brushes.Black, x, y + 5); //住院号
                y += y_add;
                x = 40;
                //申请医生 - 检查部位 - 临床诊断
                e.Graphics.DrawString("申请医师:", m_fntContent, Brushes.Black, x, y + 5);
                // Second row: doctor label at 40 and value at 120, examined part label at 220 and
                // value at 300, clinical diagnosis label at 420 and value at 500.
                x += ver_add + 30;
                e.Graphics.DrawString(m_obj_T_VO.m_StrDeliverDoctorName, m_fntContent, Brushes.Black, x, y + 5);
                x += ver_add + 50;
                e.Graphics.DrawString("检查部位:", m_fntContent, Brushes.Black, x, y + 5);
                e.Graphics.DrawString(m_obj_T_VO.m_StrDeliverOrganism, m_fntContent, Brushes.Black, x + 80, y + 5);
                x += ver_add + 150;
                e.Graphics.DrawString("临床诊断:", m_fntContent, Brushes.Black, x, y + 5);
                e.Graphics.DrawString(((clsApplyReportBase_VO)m_obj_T_VO).m_StrClinicDiagnose, m_fntContent, Brushes.Black, x + 80, y + 5);
                y += y_add;
                //所见 - 印象
                e.Graphics.DrawLine(m_penDash, 40, y, 790, y);
                x = 40;
                y += 30;
                e.Graphics.DrawString("超声所见:", new Font("宋体", (float)15, FontStyle.Bold), Brushes.Black, x, y + 5);
                // The findings text wraps inside a box that starts at x 80, is 710 wide and 250
                // high; text that does not fit is clipped at the box edge.
                e.Graphics.DrawString(m_obj_T_VO.m_StrEyesSaw, m_fntContent, Brushes.Black, new RectangleF(x + 40, y + 30, 790 - (x + 40), 250));
                // The cursor moves 130 below the heading line before images start.
                y += 120;

                y += 10;
                m_blnIsPrinted = true;
            }
            //打印图片
            if (m_blnPrintImage(e, ref y, 80, true))
            {
                // The base image routine reports that more images remain. Returning here keeps
                // m_blnIsPrinted true, so the next page skips the header and resumes with the
                // images.
                e.HasMorePages = true;
                return;
            }

            //写在页面最下方
            y = Convert.ToInt32(e.PageBounds.Height * 0.65f);
            //诊断 
            e.Graphics.DrawString(m_strDiagTitle + ":", new Font("宋体", (float)15, FontStyle.Bold), Brushes.Black, x, y + 10);
            y += y_add + 5;
            e.Graphics.DrawString(m_obj_T_VO.m_StrPathologyDiag, m_fntContent, Brushes.Black, new RectangleF(x + 40, y + 5, 790 - (x + 40), 250));
            // Footer rule at 93% of the page height, e.g. 1087 on a page 1169 high.
            y = Convert.ToInt32(e.PageBounds.Height * 0.93f);
            e.Graphics.DrawLine(m_penDash, x, y, 790, y);
            e.Graphics.DrawString("  此报告单仅供临床参考！", m_fntContent, Brushes.Black, x, y + 9);
            e.Graphics.DrawString("检查医师:", m_fntContent, Brushes.Black, x + 500, y + 9);  //内镜医生
            e.Graphics.DrawString(((clsApplyReportBase_VO)m_obj_T_VO).m_StrDoctor, m_fntContent, Brushes.Black, x + 580, y + 9);  //内镜医生

            // Clearing the flag after the last page makes the next print job draw the header
            // again.
            m_blnIsPrinted = false; //打印结束，重置此内容
        }
        /// <summary>
        /// 打印页面内容
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintContent(PrintPageEventArgs e)
        {
        }
        #endregion
        #region 公共方法
        /// <summary>
        ///打印页面内容--"根据参数传递来的数据，生成数据内容"
        /// </summary>
        public override void m_mthPrintContent(Object sender, PrintPageEventArgs e)
        {
        }
        /// <summary>
        /// 打印页面框架
        /// </summary>
        /// <param name="sender">更新后数据</param>
        /// <param name="e">打印参数</param>
        public override void m_mthPrintFrame(Object sender,PrintPageEventArgs e)
        {
            // Nothing is drawn until m_objGetDataStream (through m_mthInitialPrintData) has
            // created the VO.
            if (m_objBultraSoundVo != null)
            {
                this.m_mthPrintTitle(e);
                // The diagnosis flag is changed inside this call, so its entry value is kept here
                // and put back at the end.
                bool blnTipPrinted = m_blnTipPrinted;
                float m_fltLength = e.Graphics.MeasureString("缩进", objFontNormal, e.PageBounds.Width - 30).Width;
                // Findings block: bold heading at 4.5% of page width, then wrapped text in a box
                // 88% of page width wide and 250 high.
                if (!m_blnSeePrinted)
                {
                    m_strTemp = "内镜所见:";
                    e.Graphics.DrawString(m_strTemp, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045F,
                        m_intY - 8); m_intY += 20;
                    m_intX = m_intLeftX + 10;
                    // The cursor advances by the full box height whether or not the text fills it,
                    // so the next block always starts at the same offset.
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundSee, objFontNormal,
                        Brushes.Black, new RectangleF(m_intLeftX + 15, m_intY,
                            (int)(e.PageBounds.Width * 0.88), 250)); m_intY += 250;
                }
                if (!m_blnTipPrinted)
                {
                    m_strTemp = "内镜诊断:";
                    e.Graphics.DrawString(m_strTemp, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045F,
                        m_intY); m_intY += 20;
                    m_intX = m_intLeftX + 10;
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundTip, objFontNormal,
                        Brushes.Black, new RectangleF(m_intLeftX + 15, m_intY, 
                            (int)(e.PageBounds.Width * 0.88), 150)); m_intY += 150;
                    // The flag is restored at the end of this call, so later calls on this
                    // instance draw the diagnosis block again.
                    m_blnTipPrinted = true;
                }
                // One row with the pathology number at 4.5% and the biopsy part at 51% of page
                // width; each value starts right after the measured width of its label.
                m_strTemp = "病理编号:";
                e.Graphics.DrawString(m_strTemp, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045F, m_intY);
                SizeF size = e.Graphics.MeasureString("病理编号:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strPathologyICD, objFontNormal,
                    Brushes.Black, e.PageBounds.Width * 0.045F + size.Width, m_intY);
                m_strTemp = "活检部位:";
                e.Graphics.DrawString(m_strTemp, objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.51F, m_intY);
                size = e.Graphics.MeasureString("活检部位:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strBiopsyPart, objFontNormal,
                    Brushes.Black, e.PageBounds.Width * 0.51F + size.Width, m_intY);
                // Both pathology values share one line, so a single 20-unit step follows them.
                m_intY += 20;
                m_strTemp = "病理诊断:";
                e.Graphics.DrawString(m_strTemp, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045F, m_intY);
                m_intY += 20;
                m_intX = m_intLeftX + 10;
                // The pathology diagnosis gets a 40-high box, about two lines at 12 pt; longer
                // text is clipped.
                e.Graphics.DrawString(m_objBultraSoundVo.m_strPathologyDia, objFontNormal,
                    Brushes.Black, new RectangleF(m_intLeftX + 15, m_intY, 
                        (int)(e.PageBounds.Width * 0.88), 40)); m_intY += 40;
                m_strTemp = "建    议:";
                e.Graphics.DrawString(m_strTemp, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045F, m_intY);
                m_intY += 20;
                m_intX = m_intLeftX + 10;
                // The advice box is 60 high, and the cursor again moves by the box height rather
                // than by the text height.
                e.Graphics.DrawString(m_objBultraSoundVo.m_strAddvise, objFontNormal,
                    Brushes.Black, new RectangleF(m_intLeftX + 15, m_intY, 
                        (int)(e.PageBounds.Width * 0.88), 60));
                m_intY += 60;
                // m_mthPrintEnd does not continue from the cursor; it jumps to 90% of the page
                // height.
                this.m_mthPrintEnd(e);
                m_blnTipPrinted = blnTipPrinted;
            }
        }
        /// <summary>
        /// 取得字符串在限定宽度和字体大小的情况下的尺寸
        /// </summary>
        /// <param name="m_strText">文字</param>
        /// <param name="m_intWidth">限定宽度</param>
        /// <param name="m_objFont">字体名称</param>
        /// <param name="g">用于绘图用的Graphics对象</param>
        /// <returns></returns>
        public int m_mthGetTextHegiht(string m_strText, int m_intWidth, Font m_objFont, Graphics g)
        {
            // Returns the wrapped height of a text at the given width plus 60 units of padding,
            // never less than one font line plus 60.
            int intTextHeight = 0;
            Rectangle rect = new Rectangle(0, 0, m_intWidth, 1);
            StringFormat sf = new StringFormat(StringFormatFlags.FitBlackBox);
            float perFontHeight = m_objFont.GetHeight();
            // For any font taller than 1 unit, (int)(1 / height) is 0, so this always yields one
            // line; the rectangle becomes (int)height + 1, e.g. 19 for an 18.5-unit font.
            int totalFontNumber = (int)(rect.Height / perFontHeight) + 1;
            rect.Height = (int)(totalFontNumber * perFontHeight) + 1;
            intTextHeight = rect.Height;
            SizeF TextSize = g.MeasureString(m_strText, m_objFont, rect.Width, sf);
            // Only when the wrapped text is taller than that single line does its measured height
            // replace the line height.
            if (rect.Bottom < rect.Top + TextSize.Height)
            {
                intTextHeight = (int)TextSize.Height;
            }

            // Example: an 18.5-unit font with text measuring 55.2 high returns 55 + 60 = 115; a
            // single short line returns 19 + 60 = 79.
            return intTextHeight + 60;
        }
        public void m_mthPrintTitle(PrintPageEventArgs e)
        {
            // The cursor and both X origins are recomputed from the page on every call; for an 827
            // x 1169 page, Y starts at about 35.07 and the left X at about 37.2.
            m_intY = e.PageBounds.Height * 0.03F;
            m_intLeftX = e.PageBounds.Width * 0.045F;
            m_intX = e.PageBounds.Width * 0.1F;//内容起始坐标X
            string m_strTemp = string.Empty;
            // A null logo throws here, and the empty catch skips the logo offset instead of
            // stopping the print.
            try
            {
                m_intY += objImage.Height - 25;
            }
            catch
            {
            }
            //医院名字
            SizeF size = e.Graphics.MeasureString(m_strHjalririaName, objFontHjalririaTitle);
            // Centred by subtracting the measured width from the page width and halving it; the
            // name sits 20 above the cursor to close the gap under the logo.
            e.Graphics.DrawString(m_strHjalririaName, objFontHjalririaTitle, Brushes.Black,
                (e.PageBounds.Width - size.Width) / 2, m_intY - 20);
            m_intY += 20;
            //报告打印标题名
            size = e.Graphics.MeasureString(m_strReportTitle, objFontBoldReportTitle);
            e.Graphics.DrawString(m_strReportTitle, objFontBoldReportTitle, Brushes.Black,
                (e.PageBounds.Width - size.Width) / 2 , m_intY);
            m_intY += 10;
            // The check time is right-aligned by eye at 75% of the width less 40, slightly below
            // the title baseline.
            e.Graphics.DrawString("检查时间:" + m_objBultraSoundVo.m_strCheckTime, objFontNormal,
                Brushes.Black, e.PageBounds.Width * 0.75F - 40, m_intY + 5);
            m_intY += 23;
            //打印基本信息 ,病人来源
            e.Graphics.DrawLine(Pens.Black, m_intLeftX, m_intY, e.PageBounds.Width * 0.93F, m_intY);
            m_intY += 10;
            // The patient grid uses four columns at 4.5%, 35%, 54% and 73% of page width, with
            // rows 30 apart.
            e.Graphics.DrawString("姓    名:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045F, m_intY);
            size = e.Graphics.MeasureString("姓    名:", objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strPatientName, objFontNormal,
                Brushes.Black, e.PageBounds.Width * 0.045F + size.Width + 2, m_intY);
            e.Graphics.DrawString("性    别:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.35F, m_intY);
            size = e.Graphics.MeasureString("性    别:", objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strSex, objFontNormal, Brushes.Black,
                e.PageBounds.Width * 0.35F + size.Width + 2, m_intY);
            e.Graphics.DrawString("年    龄:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.54F, m_intY);
            size = e.Graphics.MeasureString("年    龄:", objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strAge, objFontNormal, Brushes.Black,
                e.PageBounds.Width * 0.54F + size.Width, m_intY);
            e.Graphics.DrawString("内镜号:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.73f, m_intY);
            size = e.Graphics.MeasureString("超声号:", objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundNo, objFontNormal, Brushes.Black,
                e.PageBounds.Width * 0.73f + size.Width, m_intY);
            m_intY += 30;
            e.Graphics.DrawString("申请科室:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045F, m_intY);
            size = e.Graphics.MeasureString("申请科室:", objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strDepName, objFontNormal,
                Brushes.Black, e.PageBounds.Width * 0.045F + size.Width, m_intY);
            e.Graphics.DrawString("申请医生:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.35F, m_intY);
            size = e.Graphics.MeasureString("申请医生:", objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strApplyDoctor, objFontNormal, Brushes.Black,
                e.PageBounds.Width * 0.35F + size.Width, m_intY);
            e.Graphics.DrawString("床    号:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.54F, m_intY);
            size = e.Graphics.MeasureString("床    号:", objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strBedNo, objFontNormal, Brushes.Black,
                e.PageBounds.Width * 0.54F + size.Width, m_intY);
            e.Graphics.DrawString("住院号:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.73f, m_intY);
            size = e.Graphics.MeasureString("住院号:", objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strBihNo, objFontNormal, Brushes.Black,
                e.PageBounds.Width * 0.73f + size.Width, m_intY);
            m_intY += 30;
            e.Graphics.DrawString("检查部位:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045F, m_intY);
            size = e.Graphics.MeasureString("检查部位:", objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strCheckPart, objFontNormal,
                Brushes.Black, e.PageBounds.Width * 0.045F + size.Width, m_intY);
            // The third row leaves the 35% column empty and puts the HP test and the machine in
            // the 54% and 73% columns.
            e.Graphics.DrawString("(HP)实验:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.54F, m_intY);
            size = e.Graphics.MeasureString("(HP)实验:", objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strHPTest, objFontNormal, Brushes.Black,
                e.PageBounds.Width * 0.54F + size.Width, m_intY);
            e.Graphics.DrawString("机  型:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.73f, m_intY);
            size = e.Graphics.MeasureString("机  型:", objFontNormal);
            e.Graphics.DrawString(m_objBultraSoundVo.m_strCheckMachine, objFontNormal, Brushes.Black,
                e.PageBounds.Width * 0.73f + size.Width, m_intY);
            m_intY += 23;
            // The closing rule is drawn 2 units below the cursor, and 30 units of space follow
            // before the body blocks.
            e.Graphics.DrawLine(Pens.Black, m_intLeftX, m_intY + 2, e.PageBounds.Width * 0.93F, m_intY + 2);
            m_intY += 30;
        }
        /// <summary>
        /// 打印图片
        /// </summary>
        private void m_mthPrintPicture(PrintPageEventArgs e)
        {
            // Images are laid out according to how many there are; the cursor first moves up 22 to
            // close the gap under the preceding block.
            int width = 180;//图片宽度
            int height = 180;//图片高度
            Size size = new Size(200, 150);
            //打印检查图片
            if (m_objBultraSoundVo.m_objPictrueArr.Count > 0)
            {

                m_intY = m_intY - 22;
                // This local hides the logo field, so drawing pictures never replaces the logo.
                Image objImage = null;
                if (m_objBultraSoundVo.m_objPictrueArr.Count == 1)
                {
                    // One image: 180 x 180, placed at x 308.
                    objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    e.Graphics.DrawImage(objImage, 308, m_intY, width, height);
                    m_intY += 30 + height;
                }
                else if (m_objBultraSoundVo.m_objPictrueArr.Count == 2)
                {
                    // Two images: the first at the left origin plus 130; the second at 38 + 120 +
                    // 120 + 180 = 458.
                    int intPadding = 120;
                    m_intX = 38 + intPadding;
                    objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    e.Graphics.DrawImage(objImage, m_intLeftX + 130, m_intY, width, height);
                    m_intX = m_intX + intPadding + width;
                    objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                    e.Graphics.DrawImage(objImage, m_intX, m_intY, width, height);
                    m_intY += 30 + height;
                }
                else if (m_objBultraSoundVo.m_objPictrueArr.Count == 3)
                {
                    // Three images are copied into 200 x 150 bitmaps and drawn unscaled at x 74,
                    // 290 and 506; the step uses the 180 width plus 36, and the cursor then moves
                    // 25 + 150.
                    m_intX = 74;
                    objImage = new Bitmap((Image)m_objBultraSoundVo.m_objPictrueArr[0], size);
                    e.Graphics.DrawImage(objImage, m_intX, m_intY);
                    m_intX = m_intX + width + 36;
                    objImage = new Bitmap((Image)m_objBultraSoundVo.m_objPictrueArr[1], size);
                    e.Graphics.DrawImage(objImage, m_intX, m_intY);
                    m_intX = m_intX + width + 36;
                    objImage = new Bitmap((Image)m_objBultraSoundVo.m_objPictrueArr[2], size);
                    e.Graphics.DrawImage(objImage, m_intX, m_intY);
                    m_intY += 25 + objImage.Height;
                }
                else
                {
                    // Four or more: only the first four are drawn, 180 x 180 each at x 38, 221,
                    // 404 and 587; any others are not printed.
                    m_intX = 38;
                    objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    e.Graphics.DrawImage(objImage, m_intX, m_intY, width, height);
                    m_intX = m_intX + width + 3;
                    objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                    e.Graphics.DrawImage(objImage, m_intX, m_intY, width, height);
                    m_intX = m_intX + width + 3;
                    objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                    e.Graphics.DrawImage(objImage, m_intX, m_intY, width, height);
                    m_intX = m_intX + width + 3;
                    objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[3];
                    e.Graphics.DrawImage(objImage, m_intX, m_intY, width, height);
                    m_intY += 30 + height;
                }
            }
        }
        /// <summary>
        /// 打印报表尾部
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintEnd(PrintPageEventArgs e)
        {
            //由哪里填写检查医生
            m_intY = e.PageBounds.Height * 0.9F;
            // The footer rule is fixed at 90% of the page height, whatever height the body
            // reached.
            e.Graphics.DrawLine(Pens.Black, m_intLeftX, m_intY, e.PageBounds.Width * 0.93F, m_intY);
            m_intY += 15;

            m_strTemp = " 祝您身体健康！ 此报告单仅供临床参考！      检查医师:"
                + m_objBultraSoundVo.m_strCheckDoctor + "         医生签字:";
            e.Graphics.DrawString(m_strTemp, objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.06F, m_intY);
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.WellJoinVersion))
            {
                m_intY += 15;
                m_strTemp = " 联系电话:000-55501234";
                e.Graphics.DrawString(m_strTemp, objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.06F, m_intY);
            }
        }
        #endregion
        /// <summary>
        /// 初始化打印数据
        /// </summary>
        public void m_mthInitialPrintData()
        {
            clsPublic objPublic = new clsPublic();//新建对象存储读出的报告名称
            // clsPublic.m_strReadXML supplies the default title from the "Pathology" section; the
            // type-ID switch below may replace it.
            m_strReportTitle = objPublic.m_strReadXML("Pathology", "BUltraSoundHtmlPrintTitle", "AnyOne");//报告打印标题名
            
            m_strHjalririaName = "";
            // Fonts depend on whether the hjalriria name contains the given fragment. Only the
            // report title and body fonts differ; the hjalriria title font is the same in both
            // branches.
            string strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // The font family depends on whether the hjalriria name contains the given fragment; a
            // null name would throw here, before any font is set.
            if (strHjalririaName.IndexOf("茶山") > -1)
            {
                objFontBoldReportTitle = new Font("楷体_GB2312", 20, FontStyle.Bold);
                objFontHjalririaTitle = new Font("楷体_GB2312", 25);//标题字体
                objFontNormal = new Font("楷体_GB2312", 12);
                objFontBold = new Font("楷体_GB2312", 12, FontStyle.Bold);
                objFontNormaler = new Font("楷体_GB2312", 11, FontStyle.Bold);
            }
            else
            {
                objFontBoldReportTitle = new Font("宋体", 20, FontStyle.Bold);
                objFontHjalririaTitle = new Font("楷体_GB2312", 25);//标题字体
                objFontNormal = new Font("宋体", 12);
                objFontBold = new Font("宋体", 12, FontStyle.Bold);
                objFontNormaler = new Font("宋体", 11, FontStyle.Bold);
            }
            // Names of up to six characters get a full-width space after every character, e.g. a
            // 5-character name becomes 10 characters; an empty name leaves the field empty.
            if (strHjalririaName.Length <= 6)
            {
                for (int i = 0; i < strHjalririaName.Length; i++)
                {
                    m_strHjalririaName += strHjalririaName.Substring(i, 1) + "　";
                }
            }
            else
            {
                m_strHjalririaName = strHjalririaName;
            }

            string strNewPath;
            // The logo comes from the Logo folder under the startup path. Its height pushes the
            // hjalriria title down in m_mthPrintTitle.
            objImage = jalmeDor.Pub.Utility.clsCommon.m_mthGetLogo(Application.StartupPath + "\\Logo", out strNewPath);
            // A new VO with an empty picture list is created on every call, so data from an
            // earlier print does not carry over.
            m_objBultraSoundVo = new clsEleMicVO();
            m_objBultraSoundVo.m_objPictrueArr = new ArrayList();
            clsImageFileManager image = new clsImageFileManager();

            string strTypeID = m_objReport == null ? "" : m_objReport.m_strTypeID; 
            // Type "7" gives the gastroscopy title and "8" the colonoscopy title; any other ID,
            // including the empty one used when there is no report, keeps the XML title.
            switch (strTypeID)
            {
                case "7":
                    m_strReportTitle = "胃镜检查报告书";
                    break;
                case "8":
                    m_strReportTitle = "肠镜检查报告书";
                    break;
            }
        }
        protected override clsApplyReport_T_VO m_objGetDataStream()
        {
            //获取外部数据
            this.m_mthInitialPrintData();
            // Initialisation comes first, so the clsEleMicVO exists even when the method returns
            // early below.
            clsApplyReport_T_VO objApplyReport_T_VO = new clsApplyReport_T_VO();
            // With no report the base gets an empty VO, while the clsEleMicVO keeps whatever
            // defaults its constructor set, so the public frame still draws the labels.
            if (m_objReport == null)
            {
                return objApplyReport_T_VO;
            }
            //将胃肠内镜报告的相应内容转化为vo 注意只有公共基类的属性可用
            objApplyReport_T_VO.m_StrPatientID = m_objReport.m_strPatientID;
            objApplyReport_T_VO.m_StrInPatientID = m_objReport.m_strInPatientID;
            objApplyReport_T_VO.m_StrPatientCardID = m_objReport.m_strPatientCardID;
            objApplyReport_T_VO.m_StrPatientName = m_objReport.m_strPatientName;
            objApplyReport_T_VO.m_StrPatientAge = m_objReport.m_strAge;
            objApplyReport_T_VO.m_StrPatientSex = m_objReport.m_strSex;
            objApplyReport_T_VO.m_StrBedName = m_objReport.m_strBedNo;
            objApplyReport_T_VO.m_StrDeptName = m_objReport.m_strDepName;
            // The report's other ID becomes the ID the title prints after the endoscopy-number
            // label; the report's own m_strPathologyID is routed separately to m_strPathologyICD
            // below.
            objApplyReport_T_VO.m_StrPathologyID = m_objReport.m_strOtherID;
            objApplyReport_T_VO.m_StrDeliverOrganism = m_objReport.m_strCheckPart;
            objApplyReport_T_VO.m_StrDeliverDoctorName = m_objReport.m_strApplyDoctor;
            objApplyReport_T_VO.m_DtmDeliverDate = m_objReport.m_dtmApplyDate;
            objApplyReport_T_VO.m_StrDoctor = m_objReport.m_strReportDoctor;
            objApplyReport_T_VO.m_DtmReportDate = m_objReport.m_dtmReportDate ;
            objApplyReport_T_VO.m_StrPathologyDiag = m_objReport.m_strEndoscopyDiagnose;
            objApplyReport_T_VO.m_StrClinicDiagnose = m_objReport.m_strClinicalDiano;
            objApplyReport_T_VO.m_StrEyesSaw = m_objReport.m_strEndoscopyFindings;

            // The same values are mirrored into the clsEleMicVO, because the public
            // m_mthPrintFrame reads only that object.
            m_objBultraSoundVo.m_strPatientName = objApplyReport_T_VO.m_StrPatientName;
            m_objBultraSoundVo.m_strSex = objApplyReport_T_VO.m_StrPatientSex;
            m_objBultraSoundVo.m_strDepName = objApplyReport_T_VO.m_StrDeptName;
            m_objBultraSoundVo.m_strBedNo = objApplyReport_T_VO.m_StrBedName;
            m_objBultraSoundVo.m_strBultraSoundNo = objApplyReport_T_VO.m_StrPathologyID;
            m_objBultraSoundVo.m_strBihNo = objApplyReport_T_VO.m_StrInPatientID;
            m_objBultraSoundVo.m_strApplyDoctor = objApplyReport_T_VO.m_StrDeliverDoctorName;
            m_objBultraSoundVo.m_strCheckPart = objApplyReport_T_VO.m_StrDeliverOrganism;
            m_objBultraSoundVo.m_strClinicalDiano = objApplyReport_T_VO.m_StrClinicDiagnose;
            m_objBultraSoundVo.m_strBultraSoundSee = objApplyReport_T_VO.m_StrEyesSaw;
            // The endoscopy diagnosis ends up in m_strBultraSoundTip, which is printed under the
            // diagnosis heading.
            m_objBultraSoundVo.m_strBultraSoundTip = objApplyReport_T_VO.m_StrPathologyDiag;
            // The printed check time comes from the apply date, formatted yyyy-MM-dd, not from the
            // report date.
            m_objBultraSoundVo.m_strCheckTime = objApplyReport_T_VO.m_DtmDeliverDate.ToString("yyyy-MM-dd");
            m_objBultraSoundVo.m_strCheckDoctor = objApplyReport_T_VO.m_StrDoctor;
            m_objBultraSoundVo.m_strAge = objApplyReport_T_VO.m_StrPatientAge;
            m_objBultraSoundVo.m_strAddvise = m_objReport.m_strAdvise;  //内镜建议
            m_objBultraSoundVo.m_strPathologyICD = m_objReport.m_strPathologyID;    //病理ICD
            m_objBultraSoundVo.m_strPathologyDia = m_objReport.m_strPathologyDiagnosis;  //病理诊断
            m_objBultraSoundVo.m_strBiopsyPart = m_objReport.m_strBiopsyPart;    //活检部位 

            return objApplyReport_T_VO;
        }
    }
}
