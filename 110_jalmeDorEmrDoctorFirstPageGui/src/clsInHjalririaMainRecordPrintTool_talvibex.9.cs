/*
 * Draws the 病案附页 of the inpatient record, one block per nested print-line class: a title with
 * name, health card number and record number, the ICU invasive procedure table, the ICU stay
 * table, and the infection and antibiotic check-box rows, with clsPrintLine153 declaring only its
 * fields. Each block gets an object[] through m_ObjPrintLineInfo and draws itself in one
 * m_mthPrintNextLine call, moving the shared Y passed by ref and clearing m_blnHaveMoreLine;
 * m_mthReset arms it for the next pass. Drawing happens only while the outer class's static
 * s_blnPrintTitle is true. clsPrintLine151 and clsPrintLine152 also read and advance the static
 * m_intPages and push Y to 1000 to end the page, on the first page or once Y reaches 270.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor.Pub.Utility;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.Base.Gui;
using System.Xml.Serialization;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    #region 住院病历首页打印表格部分
    /// <summary>
    /// 住院病历首页打印表格部分
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_talvibex : infPrintRecord
    {
        #region 病案附页

        /// <summary>
        /// 病案附页信息
        /// </summary>
        partial class clsPrintLine129 : clsPrintLineBase
        {
            /// <summary>
            /// 打印下一行
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // When s_blnPrintTitle is false nothing is drawn and Y is left as passed in, yet
                // m_blnHaveMoreLine is still cleared below, so the block counts as printed either
                // way.
                if (clsInHjalririaMainRecordPrintTool_talvibex.s_blnPrintTitle)
                {
                    // Y is set to the absolute value 17 instead of being advanced, so this header
                    // always starts at the same height whatever Y the caller passes. Trace: title
                    // at 17, subtitle at 23, identity row at 31, and 39 is returned to the caller.
                    p_intPosY = 17;
                    p_objGrp.DrawString("示例总院病案附页", m_fotHeaderFont, System.Drawing.Brushes.Black, 70, p_intPosY);
                    p_intPosY = p_intPosY + 6;

                    p_objGrp.DrawString("医疗质量管理专用表", m_fotFHeaderFont, System.Drawing.Brushes.Black, 81, p_intPosY);
                    p_intPosY = p_intPosY + 8;
                    p_objGrp.DrawString("姓名：", m_fotPrintFont, System.Drawing.Brushes.Black, 15, p_intPosY);
                    // m_objDataArr needs at least three non-null elements since ToString is called
                    // on each: index 1 is the name, 0 the health card number and 2 the record
                    // number, placed at x 30, 110 and 180 beside their labels.
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 30, p_intPosY);

                    p_objGrp.DrawString("健康卡号：", m_fotPrintFont, System.Drawing.Brushes.Black, 85, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 110, p_intPosY);

                    p_objGrp.DrawString("病案号：", m_fotPrintFont, System.Drawing.Brushes.Black, 165, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 180, p_intPosY);
                    p_intPosY = p_intPosY + 8;
                    // The top rule sits at the fixed Y 16, just above the title; clsPrintLine152
                    // starts its page frame from the same Y 16, so the two values go together.
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intRightX, 16);


                }
                // Each block prints in a single call; the cleared flag tells the caller nothing
                // more is pending until m_mthReset sets it again.
                m_blnHaveMoreLine = false;
            }


            /// <summary>
            /// 使之准备被打印第一行
            /// </summary>
            public override void m_mthReset()
            {
                // Re-arms the block so the next print pass draws it again from scratch.
                m_blnHaveMoreLine = true;
                m_intIndex = 0;
            }

            /// <summary>
            /// 设置/获取打印实例
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                // A null value is ignored and keeps the previous array; a value that is not an
                // object[] throws InvalidCastException. The getter returns the base class's
                // m_objPrintLineInfo, which this setter does not write.
                set { if (value != null) m_objDataArr = (object[])value; }
                get { return base.m_objPrintLineInfo; }
            }
        }
        #endregion

        #region ICU患者侵入性操作记录
        /// <summary>
        /// ICU患者侵入性操作记录信息
        /// </summary>
        class clsPrintLine150 : clsPrintLineBase
        {
            /// <summary>
            /// Thirty values stored column by column, index = column * 5 + row. Columns are days
            /// used, infection yes/no, infection site, infection name, pathogen and sent for
            /// testing; rows are ventilator, urinary catheter, central line/PICC, hemodialysis and
            /// other. Example: the hemodialysis pathogen is 4 * 5 + 3 = 23. Every element must be
            /// non-null.
            /// </summary>
            object[] m_objDataArr;


            /// <summary>
            /// 打印使用字体
            /// </summary>
            Font m_fotPrintFont = new Font("宋体", 10.5f);

            /// <summary>
            /// 用于打印线条的笔
            /// </summary>
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 打印下一行
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Trace from a start Y of 39: title rule at 39, header rule at 45, data-row rules
                // at 53, 59, 65, 71 and 77, bottom rule at 83, and 89 is returned.
                if (clsInHjalririaMainRecordPrintTool_talvibex.s_blnPrintTitle)
                {
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                    p_objGrp.DrawString("ICU患者侵入性操作记录", m_fotPrintFont, System.Drawing.Brushes.Black, 85, p_intPosY +1);
                    p_intPosY = p_intPosY + 6;

                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);

                    p_objGrp.DrawString("侵袭性操作", m_fotPrintFont, System.Drawing.Brushes.Black, 11, p_intPosY + 2);
                    p_objGrp.DrawString("使用时间（天）", m_fotPrintFont, System.Drawing.Brushes.Black, 56, p_intPosY + 2);
                    p_objGrp.DrawString("有无院感", m_fotPrintFont, System.Drawing.Brushes.Black, 83, p_intPosY + 2);
                    p_objGrp.DrawString("感染部位", m_fotPrintFont, System.Drawing.Brushes.Black, 101, p_intPosY + 2);
                    p_objGrp.DrawString("医院感染名称", m_fotPrintFont, System.Drawing.Brushes.Black, 129, p_intPosY + 2);
                    p_objGrp.DrawString("病原体", m_fotPrintFont, System.Drawing.Brushes.Black, 168, p_intPosY + 2);
                    p_objGrp.DrawString("是否送检", m_fotPrintFont, System.Drawing.Brushes.Black, 184, p_intPosY + 2);
                    
                    p_intPosY = p_intPosY + 8;
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);

                    p_objGrp.DrawString("呼吸机（气管插管或切开）", m_fotPrintFont, System.Drawing.Brushes.Black, 11, p_intPosY+1);
                    // Values sit one unit below each row's top rule, at x positions just right of
                    // the vertical column rules drawn after the last row.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 56, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 83, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[10].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 101, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[15].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 119, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[20].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 169, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[25].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 187, p_intPosY + 1);

                    p_intPosY = p_intPosY + 6;
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);

                    p_objGrp.DrawString("泌尿道导管", m_fotPrintFont, System.Drawing.Brushes.Black, 11, p_intPosY+1);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 56, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[6].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 83, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[11].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 101, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[16].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 119, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[21].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 169, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[26].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 187, p_intPosY + 1);

                    p_intPosY = p_intPosY + 6;
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);

                    p_objGrp.DrawString("中心静脉置管/PICC", m_fotPrintFont, System.Drawing.Brushes.Black, 11, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 56, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[7].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 83, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[12].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 101, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[17].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 119, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[22].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 169, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[27].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 187, p_intPosY + 1);

                    p_intPosY = p_intPosY + 6;
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);

                    p_objGrp.DrawString("血液透析", m_fotPrintFont, System.Drawing.Brushes.Black, 11, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 56, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[8].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 83, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[13].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 101, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[18].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 119, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[23].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 169, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[28].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 187, p_intPosY + 1);

                    p_intPosY = p_intPosY + 6;
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);

                    p_objGrp.DrawString("其他）", m_fotPrintFont, System.Drawing.Brushes.Black, 11, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 56, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[9].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 83, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[14].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 101, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[19].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 119, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[24].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 169, p_intPosY + 1);
                    p_objGrp.DrawString(m_objDataArr[29].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 187, p_intPosY + 1);

                    p_intPosY = p_intPosY + 6;
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);

                    // Column rules start at the fixed Y 45, not at the header rule's computed Y;
                    // the two meet only when the block starts at 39, the Y clsPrintLine129
                    // returns.
                    p_objGrp.DrawLine(m_pen, 55, 45, 55, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 82, 45, 82, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 100, 45, 100, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 118, 45, 118, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 166, 45, 166, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 183, 45, 183, p_intPosY);

                    // The extra 6 leaves a gap below the table before the next block.
                    p_intPosY = p_intPosY + 6;
                }
                m_blnHaveMoreLine = false;
            }


            /// <summary>
            /// 使之准备被打印第一行
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_intIndex = 0;
            }

            /// <summary>
            /// 设置/获取打印实例
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set { if (value != null) m_objDataArr = (object[])value; }
                get { return base.m_objPrintLineInfo; }
            }
        }
        #endregion

        /// <summary>
        /// 患者入住重症监护室（ICU）情况
        /// </summary>
        class clsPrintLine151 : clsPrintLineBase
        {
            /// <summary>
            /// One element per ICU stay in print order, each a clsInHjalririaMainRecord_ICU or
            /// null; the array must have been set, since its Length is read whenever the block
            /// draws.
            /// </summary>
            object[] m_objDataArr;

            Font m_fotPrintFont = new Font("宋体", 10.5f);

            /// <summary>
            /// Each instance creates its own font and pen; the 0.1 pen width is in the Graphics
            /// object's page units.
            /// </summary>
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (clsInHjalririaMainRecordPrintTool_talvibex.s_blnPrintTitle)//当他为假的时候，说明该项的数据也没有存储，因此，不打印，直接到最后TAG
                {
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                    p_objGrp.DrawString("患者入住重症监护室（ICU）情况", m_fotPrintFont, System.Drawing.Brushes.Black, 80, p_intPosY + 1);
                    p_intPosY = p_intPosY + 6;
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);

                    // Left x of the five columns: number, ICU type, admission time, transfer-out
                    // time, and re-admission plan with reason. Row text is inset by 4 for the
                    // number and 1 elsewhere, and the closing vertical rules use entries 1 to 4.
                    int[] m_intArr = new int[] { 10, 20, 40, 85, 125 };

                    // Keeps the Y of the rule above the column headers so the vertical rules,
                    // drawn after a variable number of rows, start there.
                    int m_intConst = p_intPosY;

                    p_objGrp.DrawString("次数", m_fotPrintFont, System.Drawing.Brushes.Black, m_intArr[0], p_intPosY + 2);
                    p_objGrp.DrawString("ICU类型", m_fotPrintFont, System.Drawing.Brushes.Black, m_intArr[1], p_intPosY + 2);
                    p_objGrp.DrawString("入住时间", m_fotPrintFont, System.Drawing.Brushes.Black, m_intArr[2], p_intPosY + 2);
                    p_objGrp.DrawString("转出时间", m_fotPrintFont, System.Drawing.Brushes.Black, m_intArr[3], p_intPosY + 2);
                    p_objGrp.DrawString("有无再次入住ICU计划及原因", m_fotPrintFont, System.Drawing.Brushes.Black, m_intArr[4], p_intPosY + 2);

                    p_intPosY = p_intPosY + 8;
                    // Lines up to the loop come to Math.Max(Length, 3): an empty array prints
                    // three blank numbered rows, while five stays print five rows.
                    int m_intNumberOfIcu=m_objDataArr.Length;

                    if (m_objDataArr.Length > 3)
                    {
                        m_intNumberOfIcu = m_objDataArr.Length;
                    }
                    else
                    {
                        m_intNumberOfIcu = 3;
                    }

                    // Trace with three rows from a start of 89: title rule 89, header rule 95
                    // (kept as m_intConst), rows ruled at 103, 109 and 115, bottom rule 121, and
                    // 127 returned unless the page check below replaces it.
                    for (int i = 0; i < m_intNumberOfIcu; i++)
                    {
                        clsInHjalririaMainRecord_ICU m_objICU;
                        // Elements must be clsInHjalririaMainRecord_ICU or null. Any other type
                        // throws InvalidCastException. A null element inside the array prints as a
                        // blank numbered row.
                        if (i < m_objDataArr.Length)
                        {
                            m_objICU = (clsInHjalririaMainRecord_ICU)m_objDataArr[i];
                        }
                        else
                        {
                            m_objICU = null;
                        }

                        if (m_objICU != null)
                        {
                            p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                            p_objGrp.DrawString(m_objICU.m_strICUNUM, m_fotPrintFont, System.Drawing.Brushes.Black, m_intArr[0] + 4, p_intPosY + 1);
                            p_objGrp.DrawString(m_objICU.m_strICUTYPE, m_fotPrintFont, System.Drawing.Brushes.Black, m_intArr[1] + 1, p_intPosY + 1);
                            // DateTime.Parse uses the current culture and throws on null or
                            // unreadable text, so both times must be present and parseable for a
                            // non-null stay. Admission time shows the year; transfer-out time
                            // omits it.
                            p_objGrp.DrawString(DateTime.Parse(m_objICU.m_strINICUDATE).ToString("yyyy年MM月dd日 HH时mm分"), m_fotPrintFont, System.Drawing.Brushes.Black, m_intArr[2] + 1, p_intPosY + 1);
                            p_objGrp.DrawString(DateTime.Parse(m_objICU.m_strOUTICUDATE).ToString("MM月dd日 HH时mm分"), m_fotPrintFont, System.Drawing.Brushes.Black, m_intArr[3] + 1, p_intPosY + 1);

                            // The check mark string is drawn at the same point as the option text;
                            // its leading full-width and plain spaces move the √ onto the 有 box,
                            // while the shorter padding in the else branch lands on 无. The reason
                            // is printed only for 有. Changing the option text means re-padding
                            // these strings.
                            if (m_objICU.m_strAGININICU == "有")
                            { 
                                p_objGrp.DrawString("  \u3000 \u3000   \u3000 √", m_fotPrintFont, System.Drawing.Brushes.Black, m_intArr[4] + 1, p_intPosY + 1);
                                p_objGrp.DrawString("1.无 □ 2.有 □，原因："+m_objICU.m_strREASON, m_fotPrintFont, System.Drawing.Brushes.Black, m_intArr[4] + 1, p_intPosY + 1);
                            }
                            else
                            {
                                p_objGrp.DrawString("  \u3000 √", m_fotPrintFont, System.Drawing.Brushes.Black, m_intArr[4] + 1, p_intPosY + 1);
                                p_objGrp.DrawString("1.无 □ 2.有 □，原因：", m_fotPrintFont, System.Drawing.Brushes.Black, m_intArr[4] + 1, p_intPosY + 1);
                            }
                            p_intPosY = p_intPosY + 6;
                        }
                        else
                        {
                            // Placeholder row for a missing stay: numbered i + 1, with empty date
                            // templates to fill by hand; the empty DrawString for the type column
                            // draws nothing.
                            p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);

                            p_objGrp.DrawString((i+1).ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, m_intArr[0] + 4, p_intPosY + 1);

                            p_objGrp.DrawString("", m_fotPrintFont, System.Drawing.Brushes.Black, m_intArr[1] + 1, p_intPosY + 1);

                            p_objGrp.DrawString("    年  月  日   时  分", m_fotPrintFont, System.Drawing.Brushes.Black, m_intArr[2] + 1, p_intPosY + 1);

                            p_objGrp.DrawString("  月  日   时  分", m_fotPrintFont, System.Drawing.Brushes.Black, m_intArr[3] + 1, p_intPosY + 1);

                            p_objGrp.DrawString("1.无 □ 2.有 □，原因：", m_fotPrintFont, System.Drawing.Brushes.Black, m_intArr[4] + 1, p_intPosY + 1);
                            p_intPosY = p_intPosY + 6;
                        }
                    }

                    // Closing horizontal rules start at x 10 rather than m_intLeftX, and no
                    // vertical rule is drawn at column 0's x 10; the others run from m_intConst
                    // down to here.
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY, m_intRightX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intArr[1], m_intConst, m_intArr[1], p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intArr[2], m_intConst, m_intArr[2], p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intArr[3], m_intConst, m_intArr[3], p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intArr[4], m_intConst, m_intArr[4], p_intPosY);

                    // The last rule closes an empty strip 6 high under the table.
                    p_intPosY = p_intPosY + 6;
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY, m_intRightX, p_intPosY);
                }
                // Runs even when s_blnPrintTitle is false. On the first page, or once Y reaches
                // 270, Y becomes 1000, far past that limit, and m_intPages is advanced; being
                // static, the counter is shared by every block and outer instance.
                if (clsInHjalririaMainRecordPrintTool_talvibex.m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_talvibex.m_intPages++;
                }

                m_blnHaveMoreLine = false;
            }


            /// <summary>
            /// 使之准备被打印第一行
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_intIndex = 0;
            }

            /// <summary>
            /// 设置/获取打印实例
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set { if (value != null) m_objDataArr = (object[])value; }
                get { return base.m_objPrintLineInfo; }
            }
        }

        /// <summary>
        /// 医院感染：□1.有□2.无        微生物标本送检：□1是□2否
        /// </summary>
        class clsPrintLine152 : clsPrintLineBase
        {
            /// <summary>
            /// Seven values: 0 hospital infection, 1 specimen sent, 2 special-use antibiotic sent,
            /// 3 restricted-use antibiotic sent, 4 antibiotic use, 5 purpose, 6 combined use; each
            /// must be non-null. The second row draws index 3 in its first box and 2 in its second.
            /// </summary>
            object[] m_objDataArr;
   
            Font m_fotPrintFont = new Font("宋体", 10.5f);
  
            Pen m_pen = new Pen(Brushes.Black, 0.1f);
  
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (clsInHjalririaMainRecordPrintTool_talvibex.s_blnPrintTitle)
                {
                    // Each row draws its option text once, then redraws each value in the same
                    // font from about the same x, prefixed by full-width and plain spaces so it
                    // lands on its □. Here five full-width spaces span the five characters 医院感染：.
                    p_objGrp.DrawString("医院感染：□1.有 2.无    微生物标本送检：□1是 2 否", m_fotPrintFont, System.Drawing.Brushes.Black, 11, p_intPosY+1);
                    p_objGrp.DrawString("\u3000\u3000\u3000\u3000\u3000" + m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 11, p_intPosY + 1);
                    // Starting at x 12 instead of 11 nudges this value one unit right; the prefix
                    // reaches the second box and must be recounted if the label text changes.
                    p_objGrp.DrawString("\u3000\u3000\u3000\u3000\u3000\u3000" + "  \u3000   \u3000    " + "\u3000\u3000\u3000\u3000\u3000\u3000\u3000 " + m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 12, p_intPosY + 1);
                    

                    p_intPosY = p_intPosY + 6;

                    p_objGrp.DrawString("使用限制使用级抗菌药物送检：□1.是 2.否    使用特殊使用级抗菌药物送检：□1.是 2.否", m_fotPrintFont, System.Drawing.Brushes.Black, 11, p_intPosY + 1);
                    // Fourteen full-width spaces span the fourteen characters of 使用限制使用级抗菌药物送检：,
                    // placing value 3 on the first box.
                    p_objGrp.DrawString("\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000" + m_objDataArr[3].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 11, p_intPosY + 1);
                    p_objGrp.DrawString("\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000" + "  \u3000   \u3000    " + "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000 " + m_objDataArr[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 11, p_intPosY + 1);

                    p_intPosY = p_intPosY + 6;

                    p_objGrp.DrawString("抗菌药物使用：□ 1.是 2.否    目的：□1.预防 2.治疗    联合用药：□1.是 2.否", m_fotPrintFont, System.Drawing.Brushes.Black, 11, p_intPosY + 1);
                    // Seven full-width spaces span the seven characters of 抗菌药物使用：; the two longer
                    // prefixes that follow reach the purpose and combined-use boxes.
                    p_objGrp.DrawString("\u3000\u3000\u3000\u3000\u3000\u3000\u3000" + m_objDataArr[4].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 11, p_intPosY + 1);

                    p_objGrp.DrawString("\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000" + "   \u3000   \u3000    \u3000\u3000 " + m_objDataArr[5].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 12, p_intPosY + 1);
                    p_objGrp.DrawString("\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000" + "   \u3000   \u3000    \u3000\u3000\u3000\u3000" + "  \u3000\u3000   \u3000\u3000    \u3000\u3000\u3000\u3000 " + m_objDataArr[6].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 11, p_intPosY + 1);


                    p_intPosY = p_intPosY + 6;
                    // Trace from a start Y of S: text rows at S + 1, S + 7 and S + 13, and this
                    // closing rule at S + 18.
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                }
                // When the page closes here, a frame is drawn first: a top rule at Y 16 (the same
                // Y clsPrintLine129 uses), left and right borders down to the current Y, and a
                // bottom rule; only then is Y set to 1000 and the page count advanced. This check
                // also runs when s_blnPrintTitle is false.
                if (clsInHjalririaMainRecordPrintTool_talvibex.m_intPages == 1 || p_intPosY >= 270)
                {
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intRightX, 16);
                    p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_talvibex.m_intPages++;
                }

                m_blnHaveMoreLine = false;
            }


            /// <summary>
            /// 使之准备被打印第一行
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_intIndex = 0;
            }

            /// <summary>
            /// 设置/获取打印实例
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set { if (value != null) m_objDataArr = (object[])value; }
                get { return base.m_objPrintLineInfo; }
            }
        }
       

        partial class clsPrintLine153 : clsPrintLineBase
        {
            /// <summary>
            /// Declares a data array, a 10.5-point 宋体 font and a 0.1-wide black pen, the same
            /// fields as the blocks above; the Font(string, float) constructor measures size in
            /// points.
            /// </summary>
            object[] m_objDataArr;
            
            Font m_fotPrintFont = new Font("宋体", 10.5f);

            Pen m_pen = new Pen(Brushes.Black, 0.1f);
   
        }
  
    }
    #endregion
}
