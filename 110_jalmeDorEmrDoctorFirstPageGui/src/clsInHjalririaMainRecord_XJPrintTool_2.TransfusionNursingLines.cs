/*
 * Draws the lower sections of a medical-record front page through nested print-line classes
 * derived from clsPrintLineBase, most of which draw one band of labels and values. A caller passes
 * a band its values as an object array through m_ObjPrintLineInfo, then calls m_mthPrintNextLine
 * with the current y. The band adds its own fixed offset to that y, draws any labels only when
 * s_blnPrintTitle is set, and draws the coded or plain values at fixed x offsets from m_intLeftX.
 * After drawing it clears m_blnHaveMoreLine, and m_mthReset marks it pending again. Bands 126 to
 * 128 test a bottom limit of 273 and update the counters m_intPages and m_intIndex, and band 129
 * draws the footer with the page number.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// <Description> Emr的InHjalririaMainRecord的打印工具 </Description>
    /// <Inheritance>{DFAC8A08-5ABB-457b-797C-358C7F15B541}</Inheritance>
    /// </summary>
    public partial class clsInHjalririaMainRecord_XJPrintTool_2 : infPrintRecord
    {
        /// <summary>
        /// <Description> Emr的InHjalririaMainRecord各输出项定义以配合各个IPrintLine子类 </Description>
        /// </summary>
        private enum enmItemDefination
        {
            /// <summary>
            /// Members take the values 0 upward in declaration order, so inserting a member shifts
            /// the value of every member after it.
            /// </summary>
            InPatientID_Title,
            InPatientID,
            Name_Title,
            Name,
            Sex_Title,
            Sex,
            Age_Title,
            Age,
            Dept_Name_Title,
            Dept_Name,
            BedNo_Title,
            BedNo,
            Title_1,
            Title_2,
            Page_HjalririaName,
            Page_Name_Title,
            Page_Title,
            Page_Num,
            Page_Of,
            Page_Count,
            Print_Date_Title,
            Print_Date,
            pageID,
            LineBegin,
            LineEnd,
        }
        /// <summary>
        /// <Description> 各输出信息在打印Bitmap中的位置 </Description>
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// Named integers for positions and steps, which must be cast to int before use. LeftX1
            /// and RightX1 (10 and 200) equal the ends of the separator lines drawn by bands 126
            /// and 127, and LeftX and RightX (15 and 197) equal the ends of the footer rule drawn
            /// by band 129.
            /// </summary>
            TopY = 260,
            TopY1 = 35,
            TopY2 = 70,
            LeftX = 15,

            LeftX1 = 10,
            RightX = 197,
            RightX1 = 200,
            RowStep = 7,
            RowStep1 = 6,
            SmallRowStep = 20,
            RowLinesNum = 32,
            ColumnsMark1 = 35,

            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 1147,
        }

        private partial class clsPrintLine123 : clsPrintLineBase//图形行
        {
            /// <summary>
            /// Draws two rows six units apart, the first at p_intPosY + 25 and the second at + 31.
            /// Each yes/no item is a code string that prints 是 or 否 only when it matches exactly
            /// after trimming. Any other value, including an empty string, leaves its slot blank.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // p_intPosY itself is not changed here, so the next band measures its offset from
                // the same y.
                m_intPosY = p_intPosY + 25;

                // The two label rows are drawn only when s_blnPrintTitle is true; the values always
                // are. The x offsets below must still match the label gaps in those strings.
                {
                    string stlPlanFlag = "";
                    string strPlanInfo = m_objDataArr[1].ToString();
                    string[] arrPlan ;
                    // m_objDataArr[1] must be non-null. Its text is split on semicolons, so for
                    // example "2;3;1" gives the parts 2, 3 and 1.
                    arrPlan = strPlanInfo.Split(';',';');
                    // When the first part is non-empty, at least three parts are needed or
                    // arrPlan[2] throws. An empty first part, as from an empty string, leaves the
                    // period blank.
                    if (arrPlan[0].ToString()!="" && arrPlan!=null)
                    {
                        // With the parts 2, 3 and 1 this builds 2周3月1年, which is drawn in bold
                        // after the first label on the first row.
                        stlPlanFlag = arrPlan[0]+"周" + arrPlan[1]+"月" + arrPlan[2]+"年";
                    }
                    if (s_blnPrintTitle)
                    {
                    p_objGrp.DrawString("随诊       随诊期限                        示教病例       科研病例", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                    p_objGrp.DrawString("检查          诊断           手术          治    疗       为本院第一例", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY + 6);
                    }
                    // The period is drawn whether or not s_blnPrintTitle is set.
                    p_objGrp.DrawString(stlPlanFlag, m_fotPrintFontBold, Brushes.Black, m_intLeftX + 40, m_intPosY );

                }
                // Item 0 takes the first slot of the first row, at x + 11.
                if (m_objDataArr[0] != null )
                {
                    if (m_objDataArr[0].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("是", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 11, m_intPosY );
                    }
                    else if (m_objDataArr[0].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("否", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 11, m_intPosY );
                    }
                }
                if (m_objDataArr[2] != null)
                {
                    if (m_objDataArr[2].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("是", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 99, m_intPosY );
                    }
                    else if (m_objDataArr[2].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("否", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 99, m_intPosY );
                    }
                }
                if (m_objDataArr[3] != null)
                {
                    if (m_objDataArr[3].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("是", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 127, m_intPosY );
                    }
                    else if (m_objDataArr[3].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("否", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 127, m_intPosY );
                    }
                }
                // Item 4 goes on the second row at x + 65, between items 7 and 5. The array order
                // therefore does not follow the left-to-right order on the page.
                if (m_objDataArr[4] != null)
                {
                    if (m_objDataArr[4].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("是", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 65, m_intPosY + 6);
                    }
                    else if (m_objDataArr[4].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("否", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 65, m_intPosY + 6);
                    }
                }
                if (m_objDataArr[5] != null)
                {
                    if (m_objDataArr[5].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("是", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 99, m_intPosY + 6);
                    }
                    else if (m_objDataArr[5].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("否", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 99, m_intPosY + 6);
                    }
                }
                // Item 6 takes the first slot of the second row, at the same x + 11 as item 0
                // above it.
                if (m_objDataArr[6] != null)
                {
                    if (m_objDataArr[6].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("是", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 11, m_intPosY + 6);
                    }
                    else if (m_objDataArr[6].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("否", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 11, m_intPosY + 6);
                    }
                }
                if (m_objDataArr[7] != null)
                {
                    if (m_objDataArr[7].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("是", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 37, m_intPosY + 6);
                    }
                    else if (m_objDataArr[7].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("否", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 37, m_intPosY + 6);
                    }
                }
                // Item 8 uses a different coding from the others: "1" prints 是 but "0" prints 否,
                // so a "2" here prints nothing.
                if (m_objDataArr[8] != null)
                {
                    if (m_objDataArr[8].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("是", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 135, m_intPosY + 6);
                    }
                    else if (m_objDataArr[8].ToString().Trim() == "0")
                    {
                        p_objGrp.DrawString("否", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 135, m_intPosY + 6);
                    }
                }
                
                // Clearing the flag reports the band as finished after a single call.
                m_blnHaveMoreLine = false;

            }

            /// <summary>
            /// Marks the band as pending again, so the next call to m_mthPrintNextLine draws it.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// The setter stores the array in m_objDataArr and ignores null, which leaves the
            /// previous array in place. The getter returns m_objPrintLineInfo, which this setter
            /// does not assign.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // A value that is not an object[] throws InvalidCastException here. The
                        // array needs at least nine elements for m_mthPrintNextLine.
                        m_objDataArr = (object[])value;

                    }

                }
            }

        }

        /// <summary>
        /// Blood type, Rh and reaction band: one row at p_intPosY + 37 with four coded slots.
        /// </summary>
        private class clsPrintLine124 : clsPrintLineBase //表格行，与图形混打
        {
            /// <summary>
            /// Holds the array passed to m_ObjPrintLineInfo, which needs at least four elements.
            /// m_mthPrintNextLine throws if no array has been set.
            /// </summary>
            object[] m_objDataArr;

            /// <summary>
            /// Each band instance creates its own fonts and pen when constructed. The bold face
            /// sets the filled-in values apart from the regular labels.
            /// </summary>
            Font m_fotPrintFont = new Font("SimSun", 10.5f);
            Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                m_intPosY = p_intPosY + 37;

                if (s_blnPrintTitle)
                {                   
                    // The spacing of this label fixes the value offsets below: type at + 12, Rh at
                    // + 35, transfusion reaction at + 70 and infusion reaction at + 104.
                    p_objGrp.DrawString("血型          Rh           输血反应          输液反应", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);

                }
                if (m_objDataArr[0] != null )
                {
                    // Blood type codes "0" to "5" map to 未知, A, B, AB, O and 其他, and any other
                    // text draws nothing.
                    if (m_objDataArr[0].ToString().Trim() == "0")
                    {
                        p_objGrp.DrawString("未知", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 12, m_intPosY );
                    }
                    else if (m_objDataArr[0].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("A", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 12, m_intPosY );
                    }
                    else if (m_objDataArr[0].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("B", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 12, m_intPosY );
                    }
                    else if (m_objDataArr[0].ToString().Trim() == "3")
                    {
                        p_objGrp.DrawString("AB", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 12, m_intPosY );
                    }
                    else if (m_objDataArr[0].ToString().Trim() == "4")
                    {
                        p_objGrp.DrawString("O", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 12, m_intPosY );
                    }
                    else if (m_objDataArr[0].ToString().Trim() == "5")
                    {
                        p_objGrp.DrawString("其他", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 12, m_intPosY );
                    }
                }
                // For Rh, "1" prints 阴 and "2" prints 阳.
                if (m_objDataArr[1] != null)
                {
                    if (m_objDataArr[1].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("阴", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 35, m_intPosY );
                    }
                    else if (m_objDataArr[1].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("阳", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 35, m_intPosY );
                    }
                }
                // Both reaction slots use the same coding: "1" is 有, "2" is 无 and "3" is 未输.
                if (m_objDataArr[2] != null)
                {
                    if (m_objDataArr[2].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("有", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 70, m_intPosY );
                    }
                    else if (m_objDataArr[2].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("无", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 70, m_intPosY);
                    }
                    else if (m_objDataArr[2].ToString().Trim() == "3")
                    {
                        p_objGrp.DrawString("未输", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 70, m_intPosY );
                    }                    
                }
                if (m_objDataArr[3] != null)
                {
                    if (m_objDataArr[3].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("有", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 104, m_intPosY );
                    }
                    else if (m_objDataArr[3].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("无", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 104, m_intPosY);
                    }
                    else if (m_objDataArr[3].ToString().Trim() == "3")
                    {
                        p_objGrp.DrawString("未输", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 104, m_intPosY );
                    }       
                }
                m_blnHaveMoreLine = false;

            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }

                }
            }

        }

        /// <summary>
        /// Transfusion products band at p_intPosY + 42, whose five values are printed as plain text
        /// without decoding.
        /// </summary>
        private class clsPrintLine125 : clsPrintLineBase //表格行，与图形混打
        {
            object[] m_objDataArr;

            Font m_fotPrintFont = new Font("SimSun", 10.5f);
            Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                m_intPosY = p_intPosY + 42;

                if (s_blnPrintTitle)
                {
                    // The values go at x + 36, 71, 102, 140 and 172, into the gaps this label
                    // leaves before each unit word.
                    p_objGrp.DrawString("输血品种:1.红细胞     单位  2.血小板     袋   3.血浆        ml   4.全血       ml   5.其他    ml", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                }

                // There is no null check here. Each of the first five elements must be non-null,
                // because ToString on a null element throws NullReferenceException.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFontBold, Brushes.Black, m_intLeftX + 36, m_intPosY );
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, m_intLeftX + 71, m_intPosY );
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, m_intLeftX + 102, m_intPosY );
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFontBold, Brushes.Black, m_intLeftX + 140, m_intPosY );
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFontBold, Brushes.Black, m_intLeftX + 172, m_intPosY );
               

                m_blnHaveMoreLine = false;

            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }

                }
            }
        }

        /// <summary>
        /// Consultation and nursing-level band, the first of three bands that test the bottom limit
        /// before drawing.
        /// </summary>
        private class clsPrintLine126 : clsPrintLineBase //表格行，与图形混打
        {
            object[] m_objDataArr;

            Font m_fotPrintFont = new Font("SimSun", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // If a row at p_intPosY + 43 would reach 273, nothing is drawn: p_intPosY is set
                // to 1000 for the caller, m_intPages goes up by one, and m_blnHaveMoreLine keeps
                // its value. For example, y 230 gives 273 and takes this path, while y 229 gives
                // 272 and draws.
                if ((p_intPosY + 43) >= 273)
                {
                    p_intPosY = 1000;       
                    m_intPages += 1;
                    return;
                }
                // Once m_intPages is above 2, rows are placed by index instead of the fixed
                // offset. With m_intIndex at 0, 1 and 2 they land at p_intPosY, + 6 and + 12, and
                // each drawn row advances the index.
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex += 1; 
                }
                else
                {
                    m_intPosY = p_intPosY + 43;
                }            

                if (s_blnPrintTitle)
                {
              
                    p_objGrp.DrawString(" 院际会诊    次    远程会诊     次  护理等级 1.特级    小时  2.I级    日 3.II级   日 4.III级  日", m_fotPrintFont, Brushes.Black, m_intLeftX, m_intPosY);
                    // Separator line one unit above the text, running across x 10 to 200.
                    p_objGrp.DrawLine(m_pen, 10, m_intPosY - 1, 200, m_intPosY - 1);

                }

                // Needs at least six non-null elements. Only the consultation values and the first
                // nursing level have slots in this row.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 20, m_intPosY );//有无院际会诊
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 54, m_intPosY );//院际会诊次数
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 98, m_intPosY );//远程会诊
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 127, m_intPosY );//远程会诊次数
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 152, m_intPosY );//1、特级
                p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 176, m_intPosY );//1、特级时长
                
                
                
                m_blnHaveMoreLine = false;

            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }

        }

        /// <summary>
        /// Intensive care and special nursing band, with the same bottom limit and page-3 stacking
        /// as clsPrintLine126 but an offset of 49.
        /// </summary>
        private class clsPrintLine127 : clsPrintLineBase //表格行，与图形混打
        {
            object[] m_objDataArr;

            Font m_fotPrintFont = new Font("SimSun", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // y 224 gives 273 and takes the page-break path, while y 223 gives 272 and draws
                // at 272 when m_intPages is 1 or 2.
                if ((p_intPosY + 49) >= 273)
                {
                    p_intPosY = 1000;

                    m_intPages += 1;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex += 1;
                }
                else
                {
                    m_intPosY = p_intPosY + 49;
                }    

                if (s_blnPrintTitle)
                {                    
                    p_objGrp.DrawString("5. 重症监护      小时   6. 特殊护理     日", m_fotPrintFont, Brushes.Black, m_intLeftX + 1, m_intPosY);
                    p_objGrp.DrawLine(m_pen, 10, m_intPosY - 1, 200, m_intPosY - 1);
                }

                // Needs at least two non-null elements: the intensive care hours, then the special
                // nursing days.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 23, m_intPosY );//5.重症监护
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 70, m_intPosY );//6.特殊护理

                m_blnHaveMoreLine = false;

            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;

                    }

                }
            }
        }

        /// <summary>
        /// Draws nothing. It only runs the limit check, page counting and index stepping, and it
        /// ignores any value given to m_ObjPrintLineInfo.
        /// </summary>
        private class clsPrintLine128 : clsPrintLineBase //表格行，与图形混打
        {
            Font m_fotPrintFont = new Font("SimSun", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The test uses an offset of 55 and the position uses 45. For y 218 the test gives
                // 273 and takes the page-break path, while for y 217 it gives 272 and the position
                // becomes 262.
                if ((p_intPosY + 55) >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages += 1;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex += 1;
                }
                else
                {
                    m_intPosY = p_intPosY + 45;
                }   
                
                m_blnHaveMoreLine = false;

            }

            public override void m_mthReset()
            {

                m_blnHaveMoreLine = true;
                // Reset also sets m_intPages back to 1, so page counting in this band starts again
                // after a reset.
                m_intPages = 1;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    
                }
            }
        }

        /// <summary>
        /// Footer band: a label row at p_intPosY + 52 for the admission and discharge certificates,
        /// plus a rule and page number at the fixed y 280 whatever y is passed in.
        /// </summary>
        private class clsPrintLine129 : clsPrintLineBase //表格行，与图形混打
        {

            Font m_fotPrintFont = new Font("SimSun", 11.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                m_intPosY = p_intPosY + 52;

                // Every part of the footer, the page number included, is drawn only when
                // s_blnPrintTitle is set.
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("入院证： 出院证： 粘贴处 ", m_fotPrintFont, Brushes.Black, m_intLeftX + 13, m_intPosY);
                    // Underline from x + 13 to the fixed x 80, four units below the top of the
                    // label.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 13, m_intPosY + 4, 80, m_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 15, 280, 197, 280);
                    // Prints the page number between dashes, so with m_intPages at 2 it prints -2-
                    // starting at x 105.
                    p_objGrp.DrawString("-" + m_intPages.ToString() + "-", m_fotPrintFont, Brushes.Black, 105, 280);
                }

                m_blnHaveMoreLine = false;

            }
            public override void m_mthReset()
            {

                m_blnHaveMoreLine = true;
                // Reset clears m_intIndex, so stacking past page 2 starts again at p_intPosY + 0.
                m_intIndex = 0;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {

                }
            }
        }       
    }
}
