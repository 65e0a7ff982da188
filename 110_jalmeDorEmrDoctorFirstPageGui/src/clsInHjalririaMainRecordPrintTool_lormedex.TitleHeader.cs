/*
 * Draws the header block of a traditional Chinese medicine inpatient record front page onto a
 * print page, as one part of a partial print class. m_mthPrintTitleInfo copies the history number
 * and admission count from m_objPrintInfo, and the insurance number and payment mode from
 * m_objCollection, into a page-info object. It then turns the payment mode text into a one-digit
 * code and switches the graphics to millimetres. With those settings it draws a bordered box
 * holding the institution line, the title, a payment-code box and a row with the health card,
 * admission count and record number. Vertical positions come from m_objPageSetting points 12, 13
 * and 2, horizontal ones are fixed millimetre offsets, and the caller's page unit is restored at
 * the end.
 */
using System.Drawing;
using System.Drawing.Printing;

using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;

using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Doctor.FirstPage.Gui;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_lormedex : infPrintRecord
    {
        /// <summary>
        /// 打印标题信息
        /// </summary>
        private void m_mthPrintTitleInfo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Horizontal shift subtracted from every x coordinate below; at 0 the fixed millimetre
            // positions are used as written.
            float intLeft = 0;
            Pen pen = new Pen(Brushes.Black, (float)0.1);
            clsEveryRecordPageInfo objPageInfo = new clsEveryRecordPageInfo();
            if (m_objPrintInfo != null)
            {
                objPageInfo.m_strPatientHistoryNO = m_objPrintInfo.m_strHISInPatientID; ;
            }
            else
            {
                objPageInfo.m_strPatientHistoryNO = string.Empty;
            }

            {
                // When the collection or its content is missing, every field is blanked, including
                // the history number set just above from m_objPrintInfo.
                if (m_objCollection != null && m_objCollection.m_objContent != null)
                {
                    objPageInfo.m_strInsuranceNum = m_objCollection.m_objContent.m_strInsuranceNum;
                    // The admission count needs both sources: content must exist for this branch,
                    // and print info supplies the value.
                    objPageInfo.m_strTimes = m_objPrintInfo != null ? m_objPrintInfo.m_strTimes : "";
                    objPageInfo.m_strModeOfPayment = m_objCollection.m_objContent.m_strModeOfPayment;
                }
                else
                {
                    objPageInfo.m_strInsuranceNum = "";
                    objPageInfo.m_strTimes = "";
                    objPageInfo.m_strModeOfPayment = "";
                    objPageInfo.m_strPatientHistoryNO = "";
                }
            }

            // Maps a known payment-mode name to its digit, for example 全公费 becomes "6"; an
            // unrecognised non-empty name falls to "9", and an empty string skips the switch and
            // prints nothing in the box.
            string strModeOfPayment = objPageInfo.m_strModeOfPayment;
            if (strModeOfPayment.Length >= 1)
            {
                switch (strModeOfPayment)
                {
                    case "城镇职工基本医疗保险":
                        strModeOfPayment = "1";
                        break;
                    case "城镇居民基本医疗保险":
                        strModeOfPayment = "2";
                        break;
                    case "新型农村合作医疗":
                        strModeOfPayment = "3";
                        break;
                    case "贫困救助":
                        strModeOfPayment = "4";
                        break;
                    case "商业医疗保险":
                        strModeOfPayment = "5";
                        break;
                    case "全公费":
                        strModeOfPayment = "6";
                        break;
                    case "全自费":
                        strModeOfPayment = "7";
                        break;
                    case "其他社会保险":
                        strModeOfPayment = "8";
                        break;
                    case "其它":
                        strModeOfPayment = "9";
                        break;
                    default:
                        strModeOfPayment = "9";
                        break;
                }
            }

            // Saved so the caller's unit can be put back once the millimetre drawing is done.
            GraphicsUnit OLDGraphicsUnit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            SizeF sfTmp = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotTitleFont);
            SizeF sfHeader = e.Graphics.MeasureString("住 院 病 案 首 页 ", m_fotHeaderFont);
            PointF ptfInchCoor = m_objPageSetting.m_getCoordinatePoint(13);
            float intHCenter = ptfInchCoor.X + (sfHeader.Width / 2);
            float intCenter = sfTmp.Width / 2;
            // Top edge runs from 13 mm to 197 mm, 1 mm below point 12; the two side lines drop 27
            // mm from there, leaving the box open at the bottom.
            e.Graphics.DrawLine(pen, 13, m_objPageSetting.m_getCoordinatePoint(12).Y + 1, 197, m_objPageSetting.m_getCoordinatePoint(12).Y + 1);
            e.Graphics.DrawLine(pen, 13, m_objPageSetting.m_getCoordinatePoint(12).Y + 1, 13, m_objPageSetting.m_getCoordinatePoint(12).Y + 28);
            e.Graphics.DrawLine(pen, 197, m_objPageSetting.m_getCoordinatePoint(12).Y + 1, 197, m_objPageSetting.m_getCoordinatePoint(12).Y + 28);

            e.Graphics.DrawString("医疗机构_________________________", m_fotTitleFont, m_slbBrush, 33
                - intLeft, m_objPageSetting.m_getCoordinatePoint(12).Y + 4);
            // The institution name is written at 56 mm so it lands on the underline that follows
            // the label drawn at 33 mm.
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotTitleFont, m_slbBrush, 56
               - intLeft, m_objPageSetting.m_getCoordinatePoint(12).Y + 4);
            e.Graphics.DrawString("（组织机构代码：______________________）", m_fotTitleFont, m_slbBrush, 105
               - intLeft, m_objPageSetting.m_getCoordinatePoint(12).Y + 4);
            // The agency ID at 140 mm falls inside the blank of the parenthetical code label that
            // starts at 105 mm.
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strAgencyID, m_fotTitleFont, m_slbBrush, 140 - intLeft, m_objPageSetting.m_getCoordinatePoint(12).Y + 4);

            e.Graphics.DrawString("中 医 住 院 病 案 首 页 ", m_fotHeaderFont, m_slbBrush
               , m_objPageSetting.m_getCoordinatePoint(13));

            e.Graphics.DrawString("医疗付费方式：", m_fotSmallFont, m_slbBrush, 15 - intLeft, m_objPageSetting.m_getCoordinatePoint(13).Y + 1);
            // A 3 mm square at 44 mm; the payment digit is drawn from the same origin so it sits
            // inside the square.
            e.Graphics.DrawRectangle(new Pen(m_slbBrush, (float)0.1), 44 - intLeft, m_objPageSetting.m_getCoordinatePoint(13).Y + 1, 3, 3);
            e.Graphics.DrawString(strModeOfPayment,
                m_fotSmallFont, m_slbBrush, 44 - intLeft, m_objPageSetting.m_getCoordinatePoint(13).Y + 1);
            e.Graphics.DrawString("健康卡号：", m_fotSmallFont, m_slbBrush, 15 - intLeft, m_objPageSetting.m_getCoordinatePoint(2).Y);
            // The health card number is read straight from the content, with an empty string when
            // content is absent.
            e.Graphics.DrawString(m_objCollection != null && m_objCollection.m_objContent != null ? m_objCollection.m_objContent.m_strHealthNum : "", m_fotSmallFont, m_slbBrush, 39 - intLeft, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString("第     次住院", m_fotSmallFont, m_slbBrush, 86 - intLeft, m_objPageSetting.m_getCoordinatePoint(2).Y);
            // The count at 94 mm fills the gap between 第 and 次住院 in the label drawn at 86 mm.
            e.Graphics.DrawString(objPageInfo.m_strTimes, m_fotSmallFont, m_slbBrush, 94 - intLeft, m_objPageSetting.m_getCoordinatePoint(2).Y);

            e.Graphics.DrawString("病案号：___________ ", m_fotSmallFont, m_slbBrush, 153 - intLeft, m_objPageSetting.m_getCoordinatePoint(2).Y);
            e.Graphics.DrawString(objPageInfo.m_strPatientHistoryNO, m_fotSmallFont, m_slbBrush, 169 - intLeft, m_objPageSetting.m_getCoordinatePoint(2).Y);
            // Restoring the unit keeps later drawing on this page in the caller's units.
            e.Graphics.PageUnit = OLDGraphicsUnit;
        }

        private void m_mthPrintTitleInfoTwo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            clsEveryRecordPageInfo objPageInfo = new clsEveryRecordPageInfo();

            GraphicsUnit OLDGraphicsUnit = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            e.Graphics.PageUnit = OLDGraphicsUnit;
        }
    }
}
