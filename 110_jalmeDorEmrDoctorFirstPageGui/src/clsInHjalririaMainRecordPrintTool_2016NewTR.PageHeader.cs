/*
 * Prints the top header of an inpatient front-page record onto a print page. Both methods switch
 * the page graphics to millimetres, draw at fixed millimetre offsets or at rows from
 * m_objPageSetting, and restore the caller's unit before they return. The first method combines
 * the patient print info and the record collection into a per-page info object, maps the
 * payment-mode name to a numeric code, and draws the hospital name, title, outer frame, payment
 * box, card number, admission count and history number. The second draws only a short name and
 * inpatient-ID line, and may skip even that.
 */
using System;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Gui;
using System.Drawing;
using jalmeDor.Emr.Control.UI;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Control;
using System.Windows.Forms;
using System.Drawing.Printing;
using Pub.Utility;
using jalmeDor.Emr.Doctor.FirstPage.Gui.onemore;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Emr.IWcf.Proxy.Patients;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_2016NewTR : infPrintRecord
    {
        /// <summary>
        /// 首页编号及医院名称
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {

            //居中位置
            float s = 0;
            Pen p = new Pen(Brushes.Black, 0.1f);
            Pen pen = new Pen(Brushes.Black, 0.5f);

            // Gathers the header values in one object so later drawing does not repeat the null
            // checks on m_objPrintInfo and m_objCollection.
            clsEveryRecordPageInfo objInfo = new clsEveryRecordPageInfo();

            if (m_objPrintInfo != null)
                objInfo.m_strPatientHistoryNO = m_objPrintInfo.m_strHISInPatientID;
            else
            {
                objInfo.m_strPatientHistoryNO = string.Empty;
            }
            // Without collection content every field is blanked, including the history number set
            // just above. So a record without content prints no history number even when print
            // info exists.
            if (m_objCollection != null && m_objCollection.m_objContent != null)
            {
                objInfo.m_strInsuranceNum = m_objCollection.m_objContent.m_strInsuranceNum;
                // The admission count comes from print info, not the collection, so it needs its
                // own null check.
                objInfo.m_strTimes = m_objPrintInfo != null ? m_objPrintInfo.m_strTimes : "";
                objInfo.m_strModeOfPayment = m_objCollection.m_objContent.m_strModeOfPayment;
            }
            else
            {
                objInfo.m_strInsuranceNum = "";
                objInfo.m_strTimes ="" ;
                objInfo.m_strModeOfPayment = "";
                objInfo.m_strPatientHistoryNO = "";
            }
            //医疗付费方式
            String strP = objInfo.m_strModeOfPayment;
            // An empty payment mode skips the mapping, which leaves strP empty and the box blank.
            // Any other unmatched non-empty name falls to code "9".
            if (strP.Length >= 1)
            {
                switch (strP)
                {
                    case "城镇职工基本医疗保险":
                        strP = "1";
                        break;
                    case "城镇居民基本医疗保险":
                        strP = "2";
                        break;
                    case "新型农村合作医疗":
                        strP = "3";
                        break;
                    case "贫困救助":
                        strP = "4";
                        break;
                    case "商业医疗保险":
                        strP = "5";
                        break;
                    case "全公费":
                        strP = "6";
                        break;
                    case "全自费":
                        strP = "7";
                        break;
                    case "其他社会保险":
                        strP = "8";
                        break;
                    default:
                        strP = "9";
                        break;
                }
            }
            // The caller's unit is saved here and restored at the end. Every literal coordinate
            // below is in millimetres. For example, 13 and 197 give a frame 184 mm wide.
            GraphicsUnit g = e.Graphics.PageUnit;
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
                // This is the top edge of the outer frame, 1 mm below page-setting row 12. The
                // side lines below run from that edge down to 27 mm below the row, 26 mm in all.
                e.Graphics.DrawLine(p, 13, m_objPageSetting.m_getCoordinatePoint(12).Y + 1, 197,m_objPageSetting.m_getCoordinatePoint(12).Y + 1);
                //大边框
                e.Graphics.DrawLine(p, 13, m_objPageSetting.m_getCoordinatePoint(12).Y + 1, 13,m_objPageSetting.m_getCoordinatePoint(12).Y + 27);
                e.Graphics.DrawLine(p, 197, m_objPageSetting.m_getCoordinatePoint(12).Y + 1, 197,m_objPageSetting.m_getCoordinatePoint(12).Y + 27);
                

                //医院全称
                String strhjalriria = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR;

                // Centring on both axes makes the name sit in the middle of rect2 both across and
                // down.
                StringFormat sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Center;

                Font font2 = new Font("黑体", 18, FontStyle.Bold);

                // Only the measured height is used. It sets the height of the band below.
                SizeF sizefds = e.Graphics.MeasureString(strhjalriria, font2, Point.Empty,sf);

                // The hjalriria name is centred across a 207 mm band from the page's left edge. The
                // height is half the measured height plus 3.5, e.g. a measured height of 10 mm
                // gives an 8.5 mm band.
                RectangleF rect2 = new RectangleF((float)e.PageBounds.X, 16, 207, (float)sizefds.Height/2+3.5f);

                e.Graphics.DrawString(strhjalriria, font2, Brushes.Black, rect2, sf);
                // The title is placed at page-setting row 13. The payment line below sits 1 mm
                // under that row's Y.
                e.Graphics.DrawString("住 院 病 案 首 页 ", m_fotHeaderFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(13));

                //横线
                e.Graphics.DrawLine(pen, 78, 30, 125, 30);
                e.Graphics.DrawString("医疗付费方式：", m_fotSmallFont, m_slbBrush, 15 - s, m_objPageSetting.m_getCoordinatePoint(13).Y + 1);
                // A 3 mm box is drawn at the same point as the code, so the single-digit code
                // appears inside the box. Because s is 0, the offsets are unchanged.
                e.Graphics.DrawRectangle(new Pen(m_slbBrush, 0.1f), 44 - s, m_objPageSetting.m_getCoordinatePoint(13).Y + 1, 3, 3);
                e.Graphics.DrawString(strP, m_fotSmallFont, m_slbBrush, 44 - s, m_objPageSetting.m_getCoordinatePoint(13).Y + 1);
                e.Graphics.DrawString("健康卡号：", m_fotSmallFont, m_slbBrush, 15 - s, m_objPageSetting.m_getCoordinatePoint(2).Y);
                // The card number is read again from the collection, not from objInfo, with the
                // same null check. Without content it prints empty.
                e.Graphics.DrawString(m_objCollection != null && m_objCollection.m_objContent != null ? m_objCollection.m_objContent.m_strInsuranceNum : "", m_fotSmallFont, m_slbBrush, 39 - s, m_objPageSetting.m_getCoordinatePoint(2).Y);
                // The gap in this label leaves room for the admission count, which is drawn at x
                // 94, 8 mm right of the label start.
                e.Graphics.DrawString("第     次住院", m_fotSmallFont, m_slbBrush, 86 - s, m_objPageSetting.m_getCoordinatePoint(2).Y);
                e.Graphics.DrawString(objInfo.m_strTimes, m_fotSmallFont, m_slbBrush, 94 - s, m_objPageSetting.m_getCoordinatePoint(2).Y);
                e.Graphics.DrawString("病案号：___________ ", m_fotSmallFont, m_slbBrush, 153 - s, m_objPageSetting.m_getCoordinatePoint(2).Y);
                // The history number is drawn at x 169, on top of the underscores of the label
                // printed 16 mm to its left.
                e.Graphics.DrawString(objInfo.m_strPatientHistoryNO, m_fotSmallFont, m_slbBrush, 169 - s, m_objPageSetting.m_getCoordinatePoint(2).Y);
                //尾部的线
                e.Graphics.DrawLine(p, 13, 283, 197, 283);

                // Restoring the unit keeps later drawing by the caller in its own units.
                e.Graphics.PageUnit = g;

        }

        /// <summary>
        /// 首页编号及医院名称
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfoTwo(PrintPageEventArgs e)
        {

            //居中位置
            float s = 0;

            // The unit is saved before any return path, so the early exit below can restore it.
            GraphicsUnit g = e.Graphics.PageUnit;

            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            #region 特定医院无出生及化疗情况时不打印第二页抬头
            // The second-page header is skipped only when m_intPages is 3, the hjalriria is Silica,
            // and both the baby and chemotherapy arrays are null; any one of them present prints
            // it.
            if (m_intPages == 3 && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.Silica
                && m_objCollection.m_objBabyArr == null && m_objCollection.m_objChemotherapyArr == null)
            {
                // The unit is restored before the early return. Without this the caller's graphics
                // would stay in millimetres.
                e.Graphics.PageUnit = g;
                return;
            }
            #endregion

            // Name and inpatient ID share one line, 22 mm above page-setting row 2. Labels are at
            // x 10 and 154, and their values at x 20 and 169.
            e.Graphics.DrawString("姓名：", m_fotSmallFont, m_slbBrush,10 - s, m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, m_fotSmallFont, m_slbBrush, 20 - s, m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            
            e.Graphics.DrawString("住院号：", m_fotSmallFont, m_slbBrush, 154 - s, m_objPageSetting.m_getCoordinatePoint(2).Y - 22);
            e.Graphics.DrawString(m_objPrintInfo.m_strInPatentID, m_fotSmallFont, m_slbBrush, 169 - s, m_objPageSetting.m_getCoordinatePoint(2).Y - 22);

            // This is the normal-path restore, matching the one on the early exit.
            e.Graphics.PageUnit = g;

        }

    }

    

}
