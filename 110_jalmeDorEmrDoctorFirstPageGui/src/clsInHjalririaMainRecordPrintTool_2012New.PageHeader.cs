/*
 * Prints the two header areas of an inpatient first-page record in millimetre units.
 * m_mthPrintTitleInfo draws the main header: the hospital name and the title, a three-sided frame,
 * the payment-mode code box, the health card number, the admission count and the record number.
 * m_mthPrintTitleInfoTwo draws a short name and inpatient-number line, which it leaves off page 3
 * under one condition. Both methods read the shared m_objPrintInfo, m_objCollection,
 * m_objPageSetting, fonts and brush. Each switches PageUnit to millimetres and puts the caller's
 * unit back before returning.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.DictionaryTool.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_2012New : infPrintRecord
    {
        /// <summary>
        /// Collects header values into a clsEveryRecordPageInfo, falling back to empty strings when
        /// the sources are null, and then draws them at fixed millimetre positions anchored to
        /// page-setting points 2, 12 and 13.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // Subtracted from every x coordinate below, so at 0 the positions are used exactly as
            // written.
            float gap_right_end = 0;
            Pen blackPen = new Pen(Brushes.Black, 0.1f);
            Pen bigBlack = new Pen(Brushes.Black, 0.5f);
            clsEveryRecordPageInfo objRecordPageInfo = new clsEveryRecordPageInfo();
            if (this.m_objPrintInfo != null)
            {
                //病案号改成住院流水ID
                objRecordPageInfo.m_strPatientHistoryNO = this.m_objPrintInfo.m_strHISInPatientID;
            }
            else
            {
                objRecordPageInfo.m_strPatientHistoryNO = "";
            }
            // The else branch empties all four fields, including the record number set just above,
            // whenever the collection or its content is missing.
            if (this.m_objCollection != null && m_objCollection.m_objContent != null)
            {
                objRecordPageInfo.m_strInsuranceNum = m_objCollection.m_objContent.m_strInsuranceNum;
                // Needs its own null check because m_objPrintInfo can be null even when the
                // collection is present.
                objRecordPageInfo.m_strTimes = m_objPrintInfo != null ? m_objPrintInfo.m_strTimes : "";
                objRecordPageInfo.m_strModeOfPayment = m_objCollection.m_objContent.m_strModeOfPayment;
            }
            else
            {
                objRecordPageInfo.m_strInsuranceNum = "";
                objRecordPageInfo.m_strTimes = "";
                objRecordPageInfo.m_strModeOfPayment = "";
                //病案号改成住院流水号
                objRecordPageInfo.m_strPatientHistoryNO = "";
            }
            // Saved so it can be restored at the end; every number passed to the draw calls below
            // is read as millimetres.
            System.Drawing.GraphicsUnit m_oldUnit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
            string m_strItem = objRecordPageInfo.m_strModeOfPayment;
            //全公费的编号为6
            //全自费的编号为7
            if (!string.IsNullOrEmpty(m_strItem))
            {
                // Turns the payment-mode text into the single code digit printed in the box. For
                // example, "全自费" becomes "7" and "其他社会保险" becomes "8".
                switch (m_strItem)
                {
                    case "城镇职工基本医疗保险":
                        {
                            m_strItem = "1";
                        }
                        break;
                    case "城镇居民基本医疗保险":
                        {
                            m_strItem = "2";
                        }
                        break;
                    case "新型农村合作医疗":
                        {
                            m_strItem = "3";
                        }
                        break;
                    case "贫困救助":
                        {
                            m_strItem = "4";
                        }
                        break;
                    case "商业医疗保险":
                        {
                            m_strItem = "5";
                        }
                        break;
                    case "全公费":
                        {
                            m_strItem = "6";
                        }
                        break;
                    case "全自费":
                        {
                            m_strItem = "7";
                        }
                        break;
                    case "其他社会保险":
                        {
                            m_strItem = "8";
                        }
                        break;
                    case "其它":
                        {
                            m_strItem = "9";
                        }
                        break;
                    // Any text not listed above, including unexpected spellings, prints as "9",
                    // the same code as "其它".
                    default:
                        {
                            m_strItem = "9";
                        }
                        break;
                }
            }
            SizeF TitleInfoStrSize;
            SizeF HeaderStrSize;

            TitleInfoStrSize = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotTitleFont);
            HeaderStrSize = e.Graphics.MeasureString("住 院 病 案 首 页 ", m_fotHeaderFont);
            PointF pfTitleLocation1 = m_objPageSetting.m_getCoordinatePoint(13);
            float pfTitleLeftEnd1 = pfTitleLocation1.X;
            float pfHeaderCenterWidth1 = (HeaderStrSize.Width / 2) * 1f;
            float pfTitleCenterWidth1 = (TitleInfoStrSize.Width / 2) * 1f;

            // 框线函
            e.Graphics.DrawLine(blackPen, 13, m_objPageSetting.m_getCoordinatePoint(12).Y + 1, 197, m_objPageSetting.m_getCoordinatePoint(12).Y + 1);
            // Together with the top line these form a frame open at the bottom: the sides run from
            // 1 mm to 27 mm below point 12's Y, at x = 13 and x = 197.
            e.Graphics.DrawLine(blackPen, 13, m_objPageSetting.m_getCoordinatePoint(12).Y + 1, 13, m_objPageSetting.m_getCoordinatePoint(12).Y + 27);
            e.Graphics.DrawLine(blackPen, 197, m_objPageSetting.m_getCoordinatePoint(12).Y + 1, 197, m_objPageSetting.m_getCoordinatePoint(12).Y + 27);

            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Center;
            string dddd = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR;
            Font font = new Font("黑体", 18, FontStyle.Bold);
            SizeF m_szb = e.Graphics.MeasureString(dddd, font, System.Drawing.Point.Empty, sf);
            // The rectangle starts at the page's X and y = 16 and is 207 wide, so the name centres
            // horizontally across that width. Its height is half the measured text height plus
            // 3.5, and the line alignment centres the text vertically inside it.
            RectangleF pplp = new RectangleF(e.PageBounds.X, 16, 207, m_szb.Height / 2 + 3.5f);
            e.Graphics.DrawString(dddd, font, Brushes.Black, pplp, sf);
            e.Graphics.DrawString("住 院 病 案 首 页 ", m_fotHeaderFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(13));

            // Thicker rule drawn under the title between x = 78 and x = 125 at y = 30.
            e.Graphics.DrawLine(bigBlack, 78, 30, 125, 30);
            e.Graphics.DrawString("医疗付费方式：", m_fotSmallFont, m_slbBrush, 15 - gap_right_end, m_objPageSetting.m_getCoordinatePoint(13).Y + 1);
            // A 3 × 3 mm square at x = 44; the code digit on the next line is drawn from the same
            // origin so it sits inside the box.
            e.Graphics.DrawRectangle(new Pen(m_slbBrush, 0.1f), 44 - gap_right_end, m_objPageSetting.m_getCoordinatePoint(13).Y + 1, 3f, 3f);
            e.Graphics.DrawString(m_strItem, m_fotSmallFont, m_slbBrush, 44 - gap_right_end, m_objPageSetting.m_getCoordinatePoint(13).Y + 1);
            e.Graphics.DrawString("健康卡号：", m_fotSmallFont, m_slbBrush, 15 - gap_right_end, m_objPageSetting.m_getCoordinatePoint(2).Y);
            // Reads the card number straight from the collection with the same null guard rather
            // than from objRecordPageInfo.
            e.Graphics.DrawString(m_objCollection != null && m_objCollection.m_objContent != null ? m_objCollection.m_objContent.m_strInsuranceNum : "", m_fotSmallFont, m_slbBrush, 39 - gap_right_end, m_objPageSetting.m_getCoordinatePoint(2).Y);

            e.Graphics.DrawString("第     次住院", m_fotSmallFont, m_slbBrush, 86 - gap_right_end, m_objPageSetting.m_getCoordinatePoint(2).Y);
            // Starts at x = 94, which places the count in the blank gap of the label drawn at x =
            // 86.
            e.Graphics.DrawString(objRecordPageInfo.m_strTimes, m_fotSmallFont, m_slbBrush, 94 - gap_right_end, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString("病案号：___________ ", m_fotSmallFont, m_slbBrush, 153 - gap_right_end, m_objPageSetting.m_getCoordinatePoint(2).Y);
            //病案号改成住院流水ID
            e.Graphics.DrawString(objRecordPageInfo.m_strPatientHistoryNO, m_fotSmallFont, m_slbBrush, 169 - gap_right_end, m_objPageSetting.m_getCoordinatePoint(2).Y);

            // Restores the unit so later drawing by the caller is not done in millimetres.
            e.Graphics.PageUnit = m_oldUnit;
            return;
        }
        /// <summary>
        /// Draws the patient name and inpatient number 22 mm above point 2's Y. It expects
        /// m_objPrintInfo to be non-null, because it dereferences it with no check.
        /// </summary>
        private void m_mthPrintTitleInfoTwo(PrintPageEventArgs e)
        {
            float gap_right_end = 0;
            clsEveryRecordPageInfo objRecordPageInfo = new clsEveryRecordPageInfo();

            // Saved so the unit can be restored at the end and on the early return for the
            // skipped page.
            System.Drawing.GraphicsUnit m_oldUnit = e.Graphics.PageUnit;

            // The condition below reads m_objCollection only after the page and type tests pass,
            // because && short-circuits, so a null collection matters only in that case.
            e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
            // On page 3 the name and inpatient number are left off, but only for the
            // CHECK_APPOINTMENT hjalriria type and only when there are neither baby nor
            // chemotherapy records.
            if ((m_intPages == 3) && (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.CHECK_APPOINTMENT) && m_objCollection.m_objBabyArr == null && m_objCollection.m_objChemotherapyArr == null)
            {
                // The unit has to be restored on this early exit as well, or the caller would keep
                // drawing in millimetres.
                e.Graphics.PageUnit = m_oldUnit;
                return;
            }
            e.Graphics.DrawString("姓名：", m_fotSmallFont, m_slbBrush, 10 - gap_right_end, m_objPageSetting.m_getCoordinatePoint(2).Y - 22f);
            e.Graphics.DrawString(this.m_objPrintInfo.m_strPatientName, m_fotSmallFont, m_slbBrush, 20 - gap_right_end, m_objPageSetting.m_getCoordinatePoint(2).Y - 22f);
            // Label at x = 154 and value at x = 169 line up with the record-number label and value
            // in m_mthPrintTitleInfo.
            e.Graphics.DrawString("住院号：", m_fotSmallFont, m_slbBrush, 154 - gap_right_end, m_objPageSetting.m_getCoordinatePoint(2).Y - 22f);
            e.Graphics.DrawString(this.m_objPrintInfo.m_strInPatentID, m_fotSmallFont, m_slbBrush, 169 - gap_right_end, m_objPageSetting.m_getCoordinatePoint(2).Y - 22f);
            e.Graphics.PageUnit = m_oldUnit;
            return;

        }
    }
}
