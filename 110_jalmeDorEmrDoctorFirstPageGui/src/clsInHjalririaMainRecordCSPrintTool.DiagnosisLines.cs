/*
 * Prints the diagnosis block of a patient record's front page, with one nested printer per
 * section: admission diagnosis, the discharge table heading, main and other diagnoses, infection,
 * pathology, external cause of injury, and drug allergy with three test boxes. Each printer's
 * m_mthPrintNextLine switches the Graphics to millimetres, draws at the y position passed by
 * reference, and moves it down 7 mm per row. It restores the caller's page unit before returning
 * from a finished row. When y reaches 289 mm a printer sets it to 1000 and increments m_intPages;
 * the main and other diagnosis printers then leave m_blnHaveMoreLine true so a later call
 * continues the text. clsPrintLine10 records the table top in m_intPosY, which the main, other and
 * infection printers read to draw the outcome and ICD column lines. m_intRows counts diagnosis
 * rows for the padding in clsPrintLine13, and m_mthReset restores the flags before a reprint.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.PatientFirstPage.ValueObject;

using Pub.Utility.TimerCounter;
using Pub.Utility.ConfigInfo;
using Pub.DictionaryTool.WcfProxy;
using Pub.DictionaryTool.ValueObject;
using jalmeDor.Base.Control;
using System.Windows.Forms;
using System.Drawing.Printing;
using Emr.Doctor.FirstPage.Gui.Properties;
using jalmeDor.Emr.Base.Gui.Unilts;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{ 
    public partial class clsInHjalririaMainRecordCSPrintTool : infPrintRecord
    {
        #region 各行打印
        #region 入院诊断以下，主要诊断以上

                private partial class clsPrintLine9 : clsPrintLineBase
                {
                    /// <summary>
                    /// Draws the admission diagnosis row in one call. With s_blnPrintTitle set it
                    /// draws the caption with its blank date fields, then draws element 1 at x 161
                    /// on the same line and the disease name from element 0 starting at x 33.
                    /// </summary>
                    public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
                    {

                        // Saving the caller's page unit and restoring it at the end keeps the
                        // millimetre coordinates used below from carrying over into other drawing
                        // on the same Graphics.
                        GraphicsUnit tmpPageUnit = p_objGrp.PageUnit;
                        p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                        if (s_blnPrintTitle)
                            p_objGrp.DrawString("入院诊断_______________________________________________________入院后确诊日期_____年____月____日", m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                        p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 161, p_intPosY);

                        #region 疾病名称超过26个字的特殊打印
                        // By default the name uses the printer's normal font in a 200 by 25 mm
                        // box. Names longer than 26 characters switch to 8-point SimSun in a
                        // narrower 100 by 35 mm box, so they wrap onto several lines. Above 34
                        // characters the box starts 2 mm higher. Example: a 30-character name uses
                        // the small font at y, and a 40-character name uses it at y minus 2.
                        Font tmpPrintFont = m_fotPrintFont;
                        RectangleF tmpPrintDiseaseNameReg = new RectangleF(33, p_intPosY, 200, 25);
                        StringFormat tmpS = new StringFormat();
                        if (m_objDataArr[0].ToString().Length > 26)
                        {
                            tmpPrintFont = new Font("SimSun", 8F);

                            tmpPrintDiseaseNameReg = new RectangleF(33, p_intPosY, 100, 35);
                            if (m_objDataArr[0].ToString().Length > 34)
                            {
                                tmpPrintDiseaseNameReg = new RectangleF(33, p_intPosY - 2, 100, 35);
                            }
                            // FitBlackBox lets glyph parts that overhang the layout rectangle show
                            // instead of being clipped at its edge.
                            tmpS.FormatFlags = StringFormatFlags.FitBlackBox;
                        }
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), tmpPrintFont, Brushes.Black, tmpPrintDiseaseNameReg, tmpS);
                        #endregion

                        // The row is complete after one call whatever the name length. The advance
                        // is a fixed 7 mm even when the small-font name wraps.
                        m_blnHaveMoreLine = false;

                        p_intPosY += 7;

                        p_objGrp.PageUnit = tmpPageUnit;
                    }

                    /// <summary>
                    /// Re-arms the printer for another pass and restarts its rich-text context.
                    /// </summary>
                    public override void m_mthReset()
                    {
                        m_blnHaveMoreLine = true;
                        m_objText1.m_mthRestartPrint();
                    }

                    /// <summary>
                    /// The setter ignores null, which keeps the array set before. Anything else is
                    /// cast to Object[], so other types throw InvalidCastException. The getter
                    /// returns the base class's m_objPrintLineInfo, not the array the setter
                    /// stores. The printers below repeat this pattern.
                    /// </summary>
                    public override Object m_ObjPrintLineInfo
                    {
                        set
                        {
                            if (value == null) return;

                            m_objDataArr = (Object[])value;
                        }
                        get
                        {
                            return base.m_objPrintLineInfo;
                        }
                    }
                }
        #endregion

        #region 出院情况
                /// <summary>
                /// Draws the heading of the discharge table. It has the "出院情况" caption over outcome
                /// codes 1 to 5 and the "出院诊断" and "ICD-10" captions. With titles on it also draws
                /// the outer frame and 24 ruled rows for the diagnoses that follow.
                /// </summary>
                private class clsPrintLine10 : clsPrintLineBase
                {
                    private Object[] m_objDataArr;
                    private Font m_fotPrintFont = new Font("SimSun", 10.5F);
                    private Pen m_pen = new Pen(Brushes.Black, 0.10f);
                    public clsPrintLine10()
                    {
                    }
                    public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
                    {

                        GraphicsUnit tmpPageUnit = p_objGrp.PageUnit;
                        p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                        // Records the table's top edge in m_intPosY. The main, other-diagnosis and
                        // infection printers start their vertical column lines from this value.
                        m_intPosY = p_intPosY;
                        if (s_blnPrintTitle)
                        {
                            p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                            // The side borders run at fixed page positions from 51 to 288 mm, not
                            // relative to p_intPosY, so they fit only a table lying within that
                            // band.
                            p_objGrp.DrawLine(m_pen, 13, 51, 13, 288);
                            p_objGrp.DrawLine(m_pen, 197, 51, 197, 288);
                            // This short rule under the caption spans x 118 to 168, the width of
                            // the outcome columns. The inner column lines drawn later start at
                            // m_intPosY + 8 to meet it, while the outer lines at 118 and 168 start
                            // at the top edge.
                            p_objGrp.DrawLine(m_pen, 118, p_intPosY + 8, 168, p_intPosY + 8);
                            p_objGrp.DrawString("出院情况", m_fotPrintFont, Brushes.Black, 135, p_intPosY + 2);

                            p_objGrp.DrawString("出院诊断", m_fotPrintFont, Brushes.Black, 58, p_intPosY + 6);
                            p_objGrp.DrawString("ICD-10", m_fotPrintFont, Brushes.Black, 175, p_intPosY + 6);

                            // The outcome labels sit 10 mm apart from x 118. This matches the
                            // check-mark positions 120 to 160 used by the diagnosis printers.
                            p_objGrp.DrawString("1治愈", m_fotPrintFont, Brushes.Black, 118, p_intPosY + 10);
                            p_objGrp.DrawString("2好转", m_fotPrintFont, Brushes.Black, 128, p_intPosY + 10);
                            p_objGrp.DrawString("3未愈", m_fotPrintFont, Brushes.Black, 138, p_intPosY + 10);

                            p_objGrp.DrawString("4死亡", m_fotPrintFont, Brushes.Black, 148, p_intPosY + 10);
                            p_objGrp.DrawString("5其他", m_fotPrintFont, Brushes.Black, 158, p_intPosY + 10);

                            // The grid starts 15 mm below the top and draws 24 rules 7 mm apart,
                            // which leaves y 168 mm further down. Subtracting 166 rewinds y so the
                            // first diagnosis prints 2 mm below the first rule. Example: starting
                            // at 60, the rules run from 75 to 236 and y ends at 243; 243 − 166 =
                            // 77, which is 60 + 17.
                            p_intPosY += 15;
                            for (int i = 1; i <= 24; i++)
                            {
                                p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                                p_intPosY += 7;
                            }
                            p_intPosY = p_intPosY - 166;
                        }
                        else
                        {
                            // Without titles, y still advances by the same 17 mm, so the following
                            // rows land in the same places whether or not the frame is printed.
                            p_intPosY += 17;
                        }


                        // The heading always finishes in one call.
                        m_blnHaveMoreLine = false;
                        p_objGrp.PageUnit = tmpPageUnit;
                    }

                    public override void m_mthReset()
                    {
                        m_blnHaveMoreLine = true;
                    }

                    public override Object m_ObjPrintLineInfo
                    {
                        set
                        {
                            if (value == null) return;

                            m_objDataArr = (Object[])value;
                        }
                        get
                        {
                            return base.m_objPrintLineInfo;
                        }
                    }
                }
        #endregion

        #region 主要诊断和其他诊断

                /// <summary>
                /// Prints the main diagnosis row. The first call draws the caption, the outcome
                /// check mark and the ICD code. The name is then wrapped into 22-character chunks
                /// at x 33, one 7 mm row each. If the page fills partway through the name, the next
                /// call prints the rest.
                /// </summary>
                private class clsPrintLine11 : clsPrintLineBase
                {
                    private clsPrintRichTextContext m_objText1;
                    private Object[] m_objDataArr;
                    private Font m_fotPrintFont = new Font("SimSun", 10.5F);

                    private Pen m_pen = new Pen(Brushes.Black, 0.10f);
                    /// <summary>
                    /// True until the caption, check mark and ICD have been drawn. A continuation
                    /// call after a page break therefore prints only the remaining name text.
                    /// </summary>
                    private bool m_blnFirstPrint = true;
                    /// <summary>
                    /// Holds the part of the name not yet printed. It keeps its value between
                    /// calls, so a name split by a page break resumes where it stopped.
                    /// </summary>
                    string strMainDiagnose = "";
                    public clsPrintLine11()
                    {
                        m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
                    }
                    public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
                    {

                        GraphicsUnit tmpPageUnit = p_objGrp.PageUnit;
                        p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                        if (m_blnFirstPrint)
                        {
                            // The name is copied only on the first call, which lets later calls
                            // keep consuming what is left of strMainDiagnose.
                            strMainDiagnose = m_objDataArr[0].ToString();

                            p_objGrp.DrawString("主要诊断", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                            // Element 1 is an outcome code from "0" to "4", placed at x 120 + 10 ×
                            // code. For example, "2" puts the check at 140, and any other value
                            // draws no mark. Element 2 goes in the ICD column at x 168.
                            switch (m_objDataArr[1].ToString())
                            {
                                case "0":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 120, p_intPosY);
                                    break;
                                case "1":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 130, p_intPosY);
                                    break;
                                case "2":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 140, p_intPosY);
                                    break;
                                case "3":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 150, p_intPosY);
                                    break;
                                case "4":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 160, p_intPosY);
                                    break;
                                default:
                                    break;

                            }
                            p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 168, p_intPosY);

                            m_blnFirstPrint = false;
                        }

                        // Each pass prints 22 characters and drops them from strMainDiagnose.
                        // Example: a 50-character name prints two chunks of 22 here and the last 6
                        // after the loop, using three rows. Reaching 289 mm sets y to 1000, counts
                        // a page and stops the loop, keeping the remainder for the next call.
                        while (strMainDiagnose.Length > 22)
                        {
                            p_objGrp.DrawString(strMainDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                            m_intRows++;
                            p_intPosY += 7;
                            if (p_intPosY >= 289)
                            {
                                p_intPosY = 1000;
                                m_intPages++;
                                strMainDiagnose = strMainDiagnose.Substring(22);
                                break;
                            }
                            strMainDiagnose = strMainDiagnose.Substring(22);
                        }



                        // A y of 1000 means the page filled inside the loop. Otherwise the final
                        // chunk of at most 22 characters is printed here, the row count rises, and
                        // the printer is finished.
                        if (p_intPosY != 1000)
                        {
                            p_objGrp.DrawString(strMainDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                            m_intRows++;
                            m_blnHaveMoreLine = false;
                            p_intPosY += 7;
                            // Filling the page on this last row still reports 1000 to the caller.
                            // The printer itself is already done, because m_blnHaveMoreLine was
                            // cleared above.
                            if (p_intPosY >= 289)
                            {
                                p_intPosY = 1000;
                                m_intPages++;
                            }
                            p_objGrp.PageUnit = tmpPageUnit;
                            return;
                        }
                        else
                        {

                            // On a page break the outcome and ICD column lines are drawn down to
                            // 288 mm from the table top in m_intPosY, with the inner four starting
                            // 8 mm lower under the caption rule. m_blnHaveMoreLine stays true, so
                            // the caller calls again for the rest of the name.
                            p_objGrp.DrawLine(m_pen, 118, m_intPosY, 118, 288);
                            p_objGrp.DrawLine(m_pen, 128, m_intPosY + 8, 128, 288);
                            p_objGrp.DrawLine(m_pen, 138, m_intPosY + 8, 138, 288);
                            p_objGrp.DrawLine(m_pen, 148, m_intPosY + 8, 148, 288);
                            p_objGrp.DrawLine(m_pen, 158, m_intPosY + 8, 158, 288);
                            p_objGrp.DrawLine(m_pen, 168, m_intPosY, 168, 288);
                        }
                    }

                    /// <summary>
                    /// Also clears the first-call state, so the next pass reads the name from the
                    /// data again.
                    /// </summary>
                    public override void m_mthReset()
                    {
                        m_blnHaveMoreLine = true;
                        m_blnFirstPrint = true;
                        m_objText1.m_mthRestartPrint();
                    }

                    public override Object m_ObjPrintLineInfo
                    {
                        set
                        {
                            if (value == null) return;

                            m_objDataArr = (Object[])value;
                        }
                        get
                        {
                            return base.m_objPrintLineInfo;
                        }
                    }
                }
        #endregion

        #region 其他诊断
                /// <summary>
                /// Prints the other-diagnoses list. The data is an array of entries, each an
                /// Object[] holding a name, an outcome code and an ICD code. m_intCurrentIndex
                /// tracks the next entry across calls. strOtherDiagnose carries the unprinted tail
                /// of a name split by a page break.
                /// </summary>
                private class clsPrintLine12 : clsPrintLineBase
                {
                    private clsPrintRichTextContext m_objText1;
                    private Object[] m_objDataArr;
                    private Object[] m_objSubDataArr;
                    private Font m_fotPrintFont = new Font("SimSun", 10.5F);

                    private Pen m_pen = new Pen(Brushes.Black, 0.10f);
                    private bool m_blnFirstPrint = true;
                    string strOtherDiagnose = "";
                    public clsPrintLine12()
                    {
                        m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
                    }
                    public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
                    {

                        GraphicsUnit tmpPageUnit = p_objGrp.PageUnit;
                        p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                        // The caption appears only on the first call. On a continuation call the
                        // else branch first finishes the name left over from the previous page.
                        if (m_blnFirstPrint)
                        {
                            p_objGrp.DrawString("其他诊断", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                        }
                        else
                        {
                            // Leftover text wraps at 22 characters like the main diagnosis, with a
                            // full-width rule drawn 1 mm above each row. This loop has no page-end
                            // check.
                            while (strOtherDiagnose.Length > 22)
                            {
                                p_objGrp.DrawString(strOtherDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                                m_intRows++;
                                p_intPosY += 7;
                                strOtherDiagnose = strOtherDiagnose.Substring(22);
                            }
                            p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                            p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);

                            p_intPosY += 7;
                        }

                        // A null or empty list goes to the else branch, which prints "无" as a
                        // single row.
                        if (m_objDataArr != null && m_objDataArr.Length > 0)
                        {
                            while (m_intCurrentIndex < m_objDataArr.Length)
                            {
                                // Each entry must be an Object[] with at least three elements, or
                                // the cast or the indexing below throws.
                                m_objSubDataArr = (object[])m_objDataArr[m_intCurrentIndex];

                                // Here the outcome codes run from "1" to "5" and are placed at x
                                // 110 + 10 × code. So "1" puts the check at 120 and "5" at 160,
                                // and other values draw nothing.
                                switch (m_objSubDataArr[1].ToString())
                                {
                                    case "1":
                                        p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 120, p_intPosY);
                                        break;
                                    case "2":
                                        p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 130, p_intPosY);
                                        break;
                                    case "3":
                                        p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 140, p_intPosY);
                                        break;
                                    case "4":
                                        p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 150, p_intPosY);
                                        break;
                                    case "5":
                                        p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 160, p_intPosY);
                                        break;
                                    default:
                                        break;

                                }
                                p_objGrp.DrawString(m_objSubDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 168, p_intPosY);

                                strOtherDiagnose = m_objSubDataArr[0].ToString();
                                // An empty name prints "无" at the name position without advancing.
                                // It then still goes through the final-chunk step below, which
                                // moves down one row.
                                if (strOtherDiagnose == "")
                                {
                                    p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                                    // Row rules in this printer are drawn only when m_intPages is
                                    // above 1.
                                    if (m_intPages > 1)
                                    {
                                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                                    }
                                    m_intRows++;
                                }
                                // Names wrap into 22-character rows. If y reaches 289 partway
                                // through a name, y becomes 1000, m_intPages rises and m_intRows
                                // restarts at 0. The unprinted tail stays in strOtherDiagnose for
                                // the next call.
                                while (strOtherDiagnose.Length > 22)
                                {
                                    p_objGrp.DrawString(strOtherDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                                    if (m_intPages > 1)
                                    {
                                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                                    }
                                    m_intRows++;
                                    p_intPosY += 7;
                                    if (p_intPosY >= 289)
                                    {
                                        p_intPosY = 1000;
                                        m_intPages++;
                                        m_intRows = 0;

                                        strOtherDiagnose = strOtherDiagnose.Substring(22);

                                        break;
                                    }
                                    strOtherDiagnose = strOtherDiagnose.Substring(22);
                                }

                                // Prints the final chunk and advances. If this row fills the page,
                                // the tail is cleared because nothing of this entry remains, and
                                // the loop stops with y at 1000.
                                if (p_intPosY != 1000)
                                {
                                    p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                                    if (m_intPages > 1)
                                    {
                                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                                    }
                                    m_intRows++;
                                    p_intPosY += 7;

                                    if (p_intPosY >= 289)
                                    {
                                        p_intPosY = 1000;
                                        m_intPages++;
                                        m_intRows = 0;

                                        strOtherDiagnose = "";
                                        break;
                                    }
                                }


                                // The loop leaves the index alone on a page break. The page-full
                                // branch below advances it once, because the current entry's check
                                // mark and ICD are already drawn and only its name tail is left.
                                if (p_intPosY == 1000)
                                    break;
                                m_intCurrentIndex++;
                            }

                            // When all entries fit, the printer finishes and restores the page
                            // unit.
                            if (p_intPosY != 1000)
                            {
                                m_blnHaveMoreLine = false;
                                p_objGrp.PageUnit = tmpPageUnit;
                                return;
                            }
                            else
                            {
                                // When the page is full, this draws the column lines down to 288
                                // mm as the main-diagnosis printer does. It clears the first-call
                                // flag, so the next call skips the caption and prints the carried
                                // tail, and moves on to the next entry.
                                p_objGrp.DrawLine(m_pen, 118, m_intPosY, 118, 288);
                                p_objGrp.DrawLine(m_pen, 128, m_intPosY + 8, 128, 288);
                                p_objGrp.DrawLine(m_pen, 138, m_intPosY + 8, 138, 288);
                                p_objGrp.DrawLine(m_pen, 148, m_intPosY + 8, 148, 288);
                                p_objGrp.DrawLine(m_pen, 158, m_intPosY + 8, 158, 288);
                                p_objGrp.DrawLine(m_pen, 168, m_intPosY, 168, 288);
                                m_blnFirstPrint = false;
                                m_intCurrentIndex++;
                                return;
                            }
                        }
                        else
                        {
                            // The "无" row for an empty list still counts toward m_intRows, which
                            // clsPrintLine13 reads for its padding.
                            p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                            if (m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            p_objGrp.PageUnit = tmpPageUnit;
                            m_blnHaveMoreLine = false;
                            m_intRows++;
                            p_intPosY += 7;
                        }


                    }

                    /// <summary>
                    /// Rewinds to the first entry and re-enables the caption.
                    /// </summary>
                    public override void m_mthReset()
                    {
                        m_intCurrentIndex = 0;
                        m_blnHaveMoreLine = true;
                        m_blnFirstPrint = true;
                        m_objText1.m_mthRestartPrint();
                    }

                    public override Object m_ObjPrintLineInfo
                    {
                        set
                        {
                            if (value == null) return;

                            m_objDataArr = (Object[])value;
                        }
                        get
                        {
                            return base.m_objPrintLineInfo;
                        }
                    }
                }
        #endregion

        #region 医院感染名称
                /// <summary>
                /// Prints the hjalriria infection row and closes the outcome and ICD columns for the
                /// whole diagnosis block.
                /// </summary>
                private class clsPrintLine13 : clsPrintLineBase
                {
                    private clsPrintRichTextContext m_objText1;
                    private Object[] m_objDataArr;
                    private Font m_fotPrintFont = new Font("SimSun", 10.5F);

                    private Pen m_pen = new Pen(Brushes.Black, 0.10f);
                    public clsPrintLine13()
                    {
                        m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
                    }
                    public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
                    {

                        GraphicsUnit tmpPageUnit = p_objGrp.PageUnit;
                        p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                        // On a later page a rule is drawn 1 mm above the row. On the first page,
                        // with fewer than 13 rows counted, y is pushed down by (14 − m_intRows) ×
                        // 7 mm. Example: 5 rows give 63 mm, so the infection row lands 14 rows
                        // below the first diagnosis row. With 13 or more rows there is no padding.
                        if (m_intPages > 1)
                        {
                            p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                        }
                        else if (m_intRows < 13)
                        {
                            p_intPosY += (14 - m_intRows) * 7;
                        }


                        p_objGrp.DrawString("医院感染名称", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                        // Outcome codes "1" to "5" map to x 120 to 160 in 10 mm steps, as for the
                        // other diagnoses. Other values draw no mark.
                        switch (m_objDataArr[1].ToString())
                        {
                            case "1":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 120, p_intPosY);
                                break;
                            case "2":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 130, p_intPosY);
                                break;
                            case "3":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 140, p_intPosY);
                                break;
                            case "4":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 150, p_intPosY);
                                break;
                            case "5":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 160, p_intPosY);
                                break;
                            default:
                                break;

                        }
                        // An empty name prints as "无". This value starts at x 40 rather than 33.
                        p_objGrp.DrawString(m_objDataArr[0].ToString() == "" ? "无" : m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 40, p_intPosY);
                        m_intRows++;

                        // The column lines normally end 5 mm below this row's top. With more than
                        // 14 rows counted, the bottom is measured from the table top instead, as
                        // m_intPosY + 7 × (m_intRows + 2) + 1. For example, 16 rows give m_intPosY
                        // + 127.
                        int tmpBottom = p_intPosY + 5;

                        if (m_intRows > 14)
                        {
                            tmpBottom = m_intPosY + 7 * (m_intRows + 2) + 1;
                        }

                        #region 线

                        // On a later page the six column lines start at 28 mm and run 1 mm past
                        // tmpBottom. On the first page they start at the table top, with the inner
                        // four 8 mm lower, matching the lines drawn on page breaks.
                        if (m_intPages > 1)
                        {
                            p_objGrp.DrawLine(m_pen, 118, 28, 118, tmpBottom + 1);
                            p_objGrp.DrawLine(m_pen, 128, 28, 128, tmpBottom + 1);
                            p_objGrp.DrawLine(m_pen, 138, 28, 138, tmpBottom + 1);
                            p_objGrp.DrawLine(m_pen, 148, 28, 148, tmpBottom + 1);
                            p_objGrp.DrawLine(m_pen, 158, 28, 158, tmpBottom + 1);
                            p_objGrp.DrawLine(m_pen, 168, 28, 168, tmpBottom + 1);
                        }
                        else
                        {
                            p_objGrp.DrawLine(m_pen, 118, m_intPosY, 118, tmpBottom);
                            p_objGrp.DrawLine(m_pen, 128, m_intPosY + 8, 128, tmpBottom);
                            p_objGrp.DrawLine(m_pen, 138, m_intPosY + 8, 138, tmpBottom);
                            p_objGrp.DrawLine(m_pen, 148, m_intPosY + 8, 148, tmpBottom);
                            p_objGrp.DrawLine(m_pen, 158, m_intPosY + 8, 158, tmpBottom);
                            p_objGrp.DrawLine(m_pen, 168, m_intPosY, 168, tmpBottom);
                        }

                        #endregion


                        // The row is done after one call, but y still gets the 289 mm page-end
                        // check.
                        m_blnHaveMoreLine = false;
                        p_intPosY += 7;
                        if (p_intPosY >= 289)
                        {
                            p_intPosY = 1000;
                            m_intPages++;
                        }
                        p_objGrp.PageUnit = tmpPageUnit;
                    }

                    public override void m_mthReset()
                    {
                        // Also zeroes m_intRows, the count this printer reads for its padding and
                        // column bottom.
                        m_intRows = 0;
                        m_blnHaveMoreLine = true;
                        m_objText1.m_mthRestartPrint();
                    }

                    public override Object m_ObjPrintLineInfo
                    {
                        set
                        {
                            if (value == null) return;

                            m_objDataArr = (Object[])value;
                        }
                        get
                        {
                            return base.m_objPrintLineInfo;
                        }
                    }
                }
        #endregion

        #region 病理诊断
                /// <summary>
                /// Prints the pathology diagnosis row in one 7 mm row. It draws the caption when
                /// titles are on, with a rule above it once m_intPages is above 1, and element 0 at
                /// x 38.
                /// </summary>
                private class clsPrintLine14 : clsPrintLineBase
                {
                    private clsPrintRichTextContext m_objText1;
                    private Object[] m_objDataArr;
                    private Font m_fotPrintFont = new Font("SimSun", 10.5F);

                    private Pen m_pen = new Pen(Brushes.Black, 0.10f);
                    public clsPrintLine14()
                    {
                        m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
                    }
                    public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
                    {

                        GraphicsUnit tmpPageUnit = p_objGrp.PageUnit;
                        p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                        if (s_blnPrintTitle)
                        {
                            p_objGrp.DrawString("病理诊断", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                            if (m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                        }

                        // The value is drawn whether or not the caption is, so with titles off
                        // only the data appears, in the same place.
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 38, p_intPosY);


                        m_blnHaveMoreLine = false;
                        p_intPosY += 7;
                        // As in the other single-row printers, reaching 289 mm turns y into 1000
                        // and counts a page, while m_blnHaveMoreLine is already false.
                        if (p_intPosY >= 289)
                        {
                            p_intPosY = 1000;
                            m_intPages++;
                        }
                        p_objGrp.PageUnit = tmpPageUnit;
                    }

                    public override void m_mthReset()
                    {
                        m_blnHaveMoreLine = true;
                        m_objText1.m_mthRestartPrint();
                    }

                    public override Object m_ObjPrintLineInfo
                    {
                        set
                        {
                            if (value == null) return;

                            m_objDataArr = (Object[])value;
                        }
                        get
                        {
                            return base.m_objPrintLineInfo;
                        }
                    }
                }
        #endregion

        #region 损伤、中毒的外部因素
                /// <summary>
                /// Prints the external cause of injury or poisoning row in one 7 mm row: the
                /// caption at x 15 when titles are on, and element 0 at x 53.
                /// </summary>
                private class clsPrintLine15 : clsPrintLineBase
                {
                    private clsPrintRichTextContext m_objText1;
                    private Object[] m_objDataArr;
                    private Font m_fotPrintFont = new Font("SimSun", 10.5F);

                    private Pen m_pen = new Pen(Brushes.Black, 0.10f);
                    public clsPrintLine15()
                    {
                        m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
                    }
                    public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
                    {

                        GraphicsUnit tmpPageUnit = p_objGrp.PageUnit;
                        p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                        if (s_blnPrintTitle)
                        {
                            p_objGrp.DrawString("损伤、中毒的外部因素：", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                            if (m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                        }

                        p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 53, p_intPosY);


                        m_blnHaveMoreLine = false;
                        p_intPosY += 7;
                        if (p_intPosY >= 289)
                        {
                            p_intPosY = 1000;
                            m_intPages++;
                        }
                        p_objGrp.PageUnit = tmpPageUnit;
                    }

                    public override void m_mthReset()
                    {
                        m_blnHaveMoreLine = true;
                        m_objText1.m_mthRestartPrint();
                    }

                    public override Object m_ObjPrintLineInfo
                    {
                        set
                        {
                            if (value == null) return;

                            m_objDataArr = (Object[])value;
                        }
                        get
                        {
                            return base.m_objPrintLineInfo;
                        }
                    }
                }
        #endregion

        #region 药物过敏
                /// <summary>
                /// Prints the drug allergy row together with three test results. Element 0 is the
                /// allergy text at x 33. Elements 1 to 3 are drawn at x 97, 121 and 146, the left
                /// edges of the three 3 mm boxes.
                /// </summary>
                private class clsPrintLine16 : clsPrintLineBase
                {
                    private clsPrintRichTextContext m_objText1;
                    private Object[] m_objDataArr;
                    private Font m_fotPrintFont = new Font("SimSun", 10.5F);

                    private Pen m_pen = new Pen(Brushes.Black, 0.10f);
                    public clsPrintLine16()
                    {
                        m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
                    }
                    public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
                    {

                        GraphicsUnit tmpPageUnit = p_objGrp.PageUnit;
                        p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                        if (s_blnPrintTitle)
                        {
                            // The caption carries the test names and the legend for codes 0, 1 and
                            // 2. Its spacing has to line up with the fixed box positions below, so
                            // editing the string shifts the labels relative to the boxes.
                            p_objGrp.DrawString("药物过敏                             HbsAg     HCV-Ab      HIV-Ab       0.未做 1.阴性 2.阳性", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                            if (m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            // The boxes are drawn only with titles on, while the values are drawn
                            // at the same x either way.
                            p_objGrp.DrawRectangle(m_pen, 97, p_intPosY, 3, 3);
                            p_objGrp.DrawRectangle(m_pen, 121, p_intPosY, 3, 3);
                            p_objGrp.DrawRectangle(m_pen, 146, p_intPosY, 3, 3);
                        }
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 97, p_intPosY);
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 121, p_intPosY);
                        p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 146, p_intPosY);
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY);


                        // All four values fit in one row, so the printer finishes after a single
                        // call.
                        m_blnHaveMoreLine = false;
                        p_intPosY += 7;
                        if (p_intPosY >= 289)
                        {
                            p_intPosY = 1000;
                            m_intPages++;
                        }
                        p_objGrp.PageUnit = tmpPageUnit;
                    }

                    public override void m_mthReset()
                    {
                        m_blnHaveMoreLine = true;
                        m_objText1.m_mthRestartPrint();
                    }

                    public override Object m_ObjPrintLineInfo
                    {
                        set
                        {
                            if (value == null) return;

                            m_objDataArr = (Object[])value;
                        }
                        get
                        {
                            return base.m_objPrintLineInfo;
                        }
                    }
                }
        #endregion

        #region 出院死亡
                private partial class clsPrintLine17 : clsPrintLineBase
                {
                    private Object[] m_objDataArr;
                }
        #endregion
        #endregion
    }
}
