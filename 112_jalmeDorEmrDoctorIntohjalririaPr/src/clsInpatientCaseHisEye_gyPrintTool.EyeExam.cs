/*
 * Draws an eye examination section as a bordered table with a label column and one column per eye,
 * one table row per call to m_mthPrintNextLine. The override keeps its place through the member i,
 * which persists between calls. Each call draws the row that i selects, moves the ref Y position
 * down by that row's height and increments i, so rows 0 to 23 come out in order over successive
 * calls. When too little room is left below the Y limit, it sets m_blnHaveMoreLine and
 * m_blnIsFirstOutPrint and returns without drawing, leaving i unchanged. Cell text is read from
 * the string fields of m_objContent.
 */
using jalmeDor.Base.Global.Info;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    /// <summary>
    /// [功能说明]病历打印功能实现
    /// </summary>
    public partial class clsInpatientCaseHisEye_gyPrintTool : infPrintRecord
    {
        private partial class clsPrintEyeCheck : clsPrintInPatientCaseInfo
        {
            #region 打印下一行
            /// <summary>
            /// Draws at most one row per call and reports progress only through p_intPosY and the
            /// member flags; it returns nothing. Row heights set how far p_intPosY moves: 25 for
            /// rows 1, 2, 3 and 5, 40 for row 4, 50 for row 0 and for most value rows, and 125 for
            /// the two picture rows 14 and 23. Because state lives in members between calls,
            /// drawing the rows out of order or skipping one means changing how i is incremented,
            /// not just the branch bodies.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // These four X positions are the table's vertical rules. The label column runs
                // from 100 to 200, the right-eye column from 200 to 450 and the left-eye column
                // from 450 to 700. Each eye column is therefore 250 wide, the same width as the
                // pictures drawn in rows 14 and 23, so moving one of these values without changing
                // those picture widths breaks the alignment.
                float fltFrameLeft = 100f;
                float fltRightEyeX = 200f;
                float fltLeftEyeX = 450f;
                float fltFrameRight = 700f;
                // The 9-point font is used for the smaller value text in row 4 and for long
                // structure values at ZALRIVIA.
                Font p_fntSmallText = new Font("宋体", 9f);

                // Stops this call when the row would start within 50 units of the limit of 1004.
                // Worked numbers: at p_intPosY 960, 960 + 50 = 1010 > 1004, so the method returns
                // early; at 954, 1004 is not greater than 1004, so the row is drawn. The check
                // reserves 50 units whatever the height of the row that i selects.
                if (p_intPosY + 50 > 1004)
                {
                    // The early return sets both flags and moves Y by 25. It never touches i, so
                    // the row that did not fit is the one attempted on the next call.
                    p_intPosY += 25;
                    m_blnHaveMoreLine = true;
                    m_blnIsFirstOutPrint = true;
                    return;
                }

                // Keeps the row's top edge before any height is added. The vertical rules below
                // run from this Y down to the row's new bottom, so each row draws its own piece of
                // every column border.
                int intTempTitPosY = p_intPosY;

                //首次打印，指针指向第一行时，特殊打印
                if (m_blnIsFirstPrint && m_blnIsFirstOutPrint && m_objContent != null)
                {
                    // Nothing below runs unless m_blnIsFirstPrint and m_blnIsFirstOutPrint are
                    // both set and m_objContent is non-null. Otherwise the call draws nothing,
                    // p_intPosY does not move and i does not advance, so repeated calls in that
                    // state make no progress. Row 0 draws only the section heading and the table's
                    // top rule.
                    if (i == 0)
                    {
                        // The first 25 is blank space above the heading and the second is the
                        // heading's own height, so row 0 is 50 tall. The heading is placed from
                        // m_intRecBaseX, not from the table's X constants, so moving the table
                        // does not move the heading.
                        p_intPosY += 25;
                        p_objGrp.DrawString("眼科专科检查", p_fntNormalText, Brushes.Black, m_intRecBaseX + 320, p_intPosY + 3);
                        p_intPosY += 25;
                        // Top border of the table. Row 0 gets no vertical rules, because the
                        // shared block at the end runs only for i > 0, so the heading sits above
                        // the frame.
                        p_objGrp.DrawLine(m_pens, fltFrameLeft, p_intPosY, fltFrameRight, p_intPosY);
                    }
                    else if (i == 1)
                    {
                        // Column headings start 115 units into each 250-wide eye column. The rule
                        // below runs across the full width, closing the header row.
                        p_objGrp.DrawString("右眼", p_fntNormalText, Brushes.Black, fltRightEyeX + 115, p_intPosY + 3);
                        p_objGrp.DrawString("左眼", p_fntNormalText, Brushes.Black, fltLeftEyeX + 115, p_intPosY + 3);
                        p_intPosY += 25;
                        p_objGrp.DrawLine(m_pens, fltFrameLeft, p_intPosY, fltFrameRight, p_intPosY);
                    }
                    else if (i == 2)
                    {
                        // Row 2 puts two values in each eye column: the first at the column's left
                        // edge and the second, with its fixed "J=" prefix, 120 units in. A null
                        // field adds no text to the prefix.
                        p_objGrp.DrawString("远：" + m_objContent.m_strSHILRIGHT11, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                        p_objGrp.DrawString("近：J=" + m_objContent.m_strSHILRIGHT12, p_fntNormalText, Brushes.Black, fltRightEyeX + 120, p_intPosY + 3);
                        p_objGrp.DrawString("远：" + m_objContent.m_strSHILLEFT11, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        p_objGrp.DrawString("近：J=" + m_objContent.m_strSHILLEFT12, p_fntNormalText, Brushes.Black, fltLeftEyeX + 120, p_intPosY + 3);
                        p_intPosY += 25;
                        // This rule starts at the right-eye column (200), not at the frame edge,
                        // so rows 2, 3 and 4 share one open label cell. The single label for that
                        // cell is drawn in row 3, the middle of the three.
                        p_objGrp.DrawLine(m_pens, fltRightEyeX, p_intPosY, fltFrameRight, p_intPosY);
                    }
                    else if (i == 3)
                    {
                        // The label sits in the middle row of the three-row cell, 30 units into
                        // the label column. Row 3 has one value per eye and again closes only the
                        // eye columns, from X 200.
                        p_objGrp.DrawString("视力", p_fntNormalText, Brushes.Black, fltFrameLeft + 30, p_intPosY + 3);
                        p_objGrp.DrawString("矫正：" + m_objContent.m_strSHILRIGHT21, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                        p_objGrp.DrawString("矫正：" + m_objContent.m_strSHILLEFT21, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        p_intPosY += 25;
                        p_objGrp.DrawLine(m_pens, fltRightEyeX, p_intPosY, fltFrameRight, p_intPosY);
                    }
                    else if (i == 4)
                    {
                        // Row 4 sets two captions per eye in the normal font and their values in
                        // the 9-point font, drawn 1 unit higher (Y + 2 against Y + 3). Captions
                        // sit at +0 and +120 and values at +70 and +190 within each eye column, so
                        // each value has about 50 units before the next caption or the column
                        // edge.
                        p_objGrp.DrawString("光定位：", p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                        p_objGrp.DrawString(m_objContent.m_strSHILRIGHT31, p_fntSmallText, Brushes.Black, fltRightEyeX + 70, p_intPosY + 2);
                        p_objGrp.DrawString("光色觉：", p_fntNormalText, Brushes.Black, fltRightEyeX + 120, p_intPosY + 3);
                        p_objGrp.DrawString(m_objContent.m_strSHILRIGHT32, p_fntSmallText, Brushes.Black, fltRightEyeX + 190, p_intPosY + 2);

                        p_objGrp.DrawString("光定位：", p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        p_objGrp.DrawString(m_objContent.m_strSHILILEFT31, p_fntSmallText, Brushes.Black, fltLeftEyeX + 70, p_intPosY + 2);
                        p_objGrp.DrawString("光色觉：", p_fntNormalText, Brushes.Black, fltLeftEyeX + 120, p_intPosY + 3);
                        p_objGrp.DrawString(m_objContent.m_strSHILILEFT32, p_fntSmallText, Brushes.Black, fltLeftEyeX + 190, p_intPosY + 2);

                        // Row 4 is 40 tall, not 25. Its rule runs across the full width from 100,
                        // which closes the three-row label cell opened in row 2.
                        p_intPosY += 40;
                        p_objGrp.DrawLine(m_pens, fltFrameLeft, p_intPosY, fltFrameRight, p_intPosY);
                    }
                    else if (i == 5)
                    {
                        p_objGrp.DrawString("眼压", p_fntNormalText, Brushes.Black, fltFrameLeft + 30, p_intPosY + 3);
                        // The unit is added by string concatenation, so a null pressure value
                        // prints as " mmHg" alone instead of throwing.
                        p_objGrp.DrawString(m_objContent.m_strYANYRIGHT1 + " mmHg", p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                        p_objGrp.DrawString(m_objContent.m_strYANYLEFT1 + " mmHg", p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        p_intPosY += 25;
                        p_objGrp.DrawLine(m_pens, fltFrameLeft, p_intPosY, fltFrameRight, p_intPosY);
                    }
                    else if (i == 6)
                    {
                        // Single-level rows (5 to 11 and 15 to 18) put their label 30 units into
                        // the label column, and each is 50 tall.
                        p_objGrp.DrawString("眼眶", p_fntNormalText, Brushes.Black, fltFrameLeft + 30, p_intPosY + 3);
                        // Only for ZALRIVIA, a value longer than 22 characters switches to the
                        // 9-point font so it fits the eye column. The test counts characters, not
                        // measured width, so a 23-character value is drawn small whatever its
                        // glyphs. In this branch a null field throws on Length, so every structure
                        // field must be non-null here.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZALRIVIA)
                        {
                            // The length test is made for each eye separately. A 25-character
                            // right-eye value with a 10-character left-eye value prints the right
                            // one in the 9-point font and the left one in the normal font.
                            if (m_objContent.m_strYANKRIGHT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strYANKRIGHT1, p_fntSmallText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strYANKRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            if (m_objContent.m_strYANKLEFT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strYANKLEFT1, p_fntSmallText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strYANKLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        else
                        {
                            // Outside ZALRIVIA there is no length test, so both eyes' values use
                            // the normal font whatever their length.
                            p_objGrp.DrawString(m_objContent.m_strYANKRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            p_objGrp.DrawString(m_objContent.m_strYANKLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        // 50 units gives these structure rows twice the height of a 25-unit row.
                        // The full-width rule closes the row in every column.
                        p_intPosY += 50;
                        p_objGrp.DrawLine(m_pens, fltFrameLeft, p_intPosY, fltFrameRight, p_intPosY);
                    }
                    else if (i == 7)
                    {
                        // Row 7 follows the same layout, font test and 50-unit height as row 6,
                        // with its own pair of fields.
                        p_objGrp.DrawString("眼脸", p_fntNormalText, Brushes.Black, fltFrameLeft + 30, p_intPosY + 3);
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZALRIVIA)
                        {
                            if (m_objContent.m_strYANLRIGHT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strYANLRIGHT1, p_fntSmallText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strYANLRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            if (m_objContent.m_strYANLLEFT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strYANLLEFT1, p_fntSmallText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strYANLLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objContent.m_strYANLRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            p_objGrp.DrawString(m_objContent.m_strYANLLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        // Rows 6 to 11 each close with a full-width rule, so no label cell spans
                        // more than one of them.
                        p_intPosY += 50;
                        p_objGrp.DrawLine(m_pens, fltFrameLeft, p_intPosY, fltFrameRight, p_intPosY);
                    }
                    else if (i == 8)
                    {
                        // Row 8 repeats the row 6 pattern with its own pair of fields.
                        p_objGrp.DrawString("泪器", p_fntNormalText, Brushes.Black, fltFrameLeft + 30, p_intPosY + 3);
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZALRIVIA)
                        {
                            if (m_objContent.m_strLEIQRIGHT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strLEIQRIGHT1, p_fntSmallText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strLEIQRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            if (m_objContent.m_strLEIQLEFT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strLEIQLEFT1, p_fntSmallText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strLEIQLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objContent.m_strLEIQRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            p_objGrp.DrawString(m_objContent.m_strLEIQLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        p_intPosY += 50;
                        p_objGrp.DrawLine(m_pens, fltFrameLeft, p_intPosY, fltFrameRight, p_intPosY);
                    }
                    else if (i == 9)
                    {
                        // Row 9 repeats the row 6 pattern with its own pair of fields.
                        p_objGrp.DrawString("结膜", p_fntNormalText, Brushes.Black, fltFrameLeft + 30, p_intPosY + 3);
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZALRIVIA)
                        {
                            if (m_objContent.m_strJIEMRIGHT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strJIEMRIGHT1, p_fntSmallText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strJIEMRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            if (m_objContent.m_strJIEMLEFT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strJIEMLEFT1, p_fntSmallText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strJIEMLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objContent.m_strJIEMRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            p_objGrp.DrawString(m_objContent.m_strJIEMLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        p_intPosY += 50;
                        p_objGrp.DrawLine(m_pens, fltFrameLeft, p_intPosY, fltFrameRight, p_intPosY);
                    }
                    else if (i == 10)
                    {
                        // Row 10 repeats the row 6 pattern with its own pair of fields.
                        p_objGrp.DrawString("巩膜", p_fntNormalText, Brushes.Black, fltFrameLeft + 30, p_intPosY + 3);
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZALRIVIA)
                        {
                            if (m_objContent.m_strGONGMRIGHT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strGONGMRIGHT1, p_fntSmallText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strGONGMRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            if (m_objContent.m_strGONGMLEFT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strGONGMLEFT1, p_fntSmallText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strGONGMLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objContent.m_strGONGMRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            p_objGrp.DrawString(m_objContent.m_strGONGMLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        p_intPosY += 50;
                        p_objGrp.DrawLine(m_pens, fltFrameLeft, p_intPosY, fltFrameRight, p_intPosY);
                    }
                    else if (i == 11)
                    {
                        // Row 11 repeats the row 6 pattern. It is the last single-level row before
                        // the three-row group that starts at row 12.
                        p_objGrp.DrawString("角膜", p_fntNormalText, Brushes.Black, fltFrameLeft + 30, p_intPosY + 3);
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZALRIVIA)
                        {
                            if (m_objContent.m_strJIAOMRIGHT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strJIAOMRIGHT1, p_fntSmallText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strJIAOMRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            if (m_objContent.m_strJIAOMLEFT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strJIAOMLEFT1, p_fntSmallText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strJIAOMLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objContent.m_strJIAOMRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            p_objGrp.DrawString(m_objContent.m_strJIAOMLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        p_intPosY += 50;
                        p_objGrp.DrawLine(m_pens, fltFrameLeft, p_intPosY, fltFrameRight, p_intPosY);
                    }
                    else if (i == 12)
                    {
                        // Rows 12 to 14 split the label column in two at X 150. One character goes
                        // in the outer part at +20, and the sub-label goes in the inner part at
                        // +50. The outer character is drawn at Y + 10, lower than the usual + 3,
                        // and together with the character in row 13 it forms a stacked label down
                        // the outer part.
                        p_objGrp.DrawString("前", p_fntNormalText, Brushes.Black, fltFrameLeft + 20, p_intPosY + 10);
                        p_objGrp.DrawString("房水", p_fntNormalText, Brushes.Black, fltFrameLeft + 50, p_intPosY + 3);
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZALRIVIA)
                        {
                            if (m_objContent.m_strFANGSRIGHT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strFANGSRIGHT1, p_fntSmallText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strFANGSRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            if (m_objContent.m_strFANGSLEFT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strFANGSLEFT1, p_fntSmallText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strFANGSLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objContent.m_strFANGSRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            p_objGrp.DrawString(m_objContent.m_strFANGSLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        p_intPosY += 50;
                        // This rule starts at X 150, so the outer part of the label column (100 to
                        // 150) stays open through rows 12 to 14 while the sub-label cells are
                        // closed.
                        p_objGrp.DrawLine(m_pens, fltFrameLeft + 50, p_intPosY, fltFrameRight, p_intPosY);
                        // The divider at X 150 runs from this row's top to its bottom. Rows 12,
                        // 13, 14 and 19 to 22 each draw their own piece, which together form one
                        // continuous line down each group.
                        p_objGrp.DrawLine(m_pens, fltFrameLeft + 50, intTempTitPosY, fltFrameLeft + 50, p_intPosY);
                    }
                    else if (i == 13)
                    {
                        // Row 13 gives the second outer character at +20, Y + 10, and its own
                        // sub-label at +50. Otherwise it works like row 12, with the same 50-unit
                        // height and the same rules from X 150.
                        p_objGrp.DrawString("房", p_fntNormalText, Brushes.Black, fltFrameLeft + 20, p_intPosY + 10);
                        p_objGrp.DrawString("深度", p_fntNormalText, Brushes.Black, fltFrameLeft + 50, p_intPosY + 3);
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZALRIVIA)
                        {
                            if (m_objContent.m_strSHENDRIGHT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strSHENDRIGHT1, p_fntSmallText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strSHENDRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            if (m_objContent.m_strSHENDLEFT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strSHENDLEFT1, p_fntSmallText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strSHENDLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objContent.m_strSHENDRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            p_objGrp.DrawString(m_objContent.m_strSHENDLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        p_intPosY += 50;
                        p_objGrp.DrawLine(m_pens, fltFrameLeft + 50, p_intPosY, fltFrameRight, p_intPosY);
                        p_objGrp.DrawLine(m_pens, fltFrameLeft + 50, intTempTitPosY, fltFrameLeft + 50, p_intPosY);
                    }
                    else if (i == 14)
                    {
                        // Row 14 has only a sub-label at +50 and no outer character, so the
                        // stacked label formed by rows 12 and 13 ends here.
                        p_objGrp.DrawString("房角", p_fntNormalText, Brushes.Black, fltFrameLeft + 50, p_intPosY + 3);
                        // The angle picture is scaled to 250 by 125, exactly one eye column wide.
                        // Its height matches the 125 added to p_intPosY below, so the picture
                        // fills the cell.
                        p_objGrp.DrawImage(jalmeDor.Emr.Doctor.Intohjalriria.Print.Properties.Resources.angle, fltRightEyeX, p_intPosY, 250, 125);
                        // The four right-eye values are placed around the picture: the first at
                        // the top (+120, +12), the second at the left (+55, +55), the fourth at
                        // the right (+170, +55) and the third at the bottom (+120, +95). Field
                        // names are used as they stand.
                        p_objGrp.DrawString(m_objContent.m_strRIGHTFJ1_RIGHT, p_fntNormalText, Brushes.Black, fltRightEyeX + 120, p_intPosY + 12);
                        p_objGrp.DrawString(m_objContent.m_strRIGHTFJ2_RIGHT, p_fntNormalText, Brushes.Black, fltRightEyeX + 55, p_intPosY + 55);
                        p_objGrp.DrawString(m_objContent.m_strRIGHTFJ4_RIGHT, p_fntNormalText, Brushes.Black, fltRightEyeX + 170, p_intPosY + 55);
                        p_objGrp.DrawString(m_objContent.m_strRIGHTFJ3_RIGHT, p_fntNormalText, Brushes.Black, fltRightEyeX + 120, p_intPosY + 95);

                        p_objGrp.DrawImage(jalmeDor.Emr.Doctor.Intohjalriria.Print.Properties.Resources.angle, fltLeftEyeX, p_intPosY, 250, 125);
                        // The left-eye values use the same four positions, except that the left
                        // one is at +65, not +55, and the bottom one at +130, not +120. Changing
                        // one eye's offsets does not change the other's.
                        p_objGrp.DrawString(m_objContent.m_strLEFTFJ1_RIGHT, p_fntNormalText, Brushes.Black, fltLeftEyeX + 120, p_intPosY + 12);
                        p_objGrp.DrawString(m_objContent.m_strLEFTFJ2_RIGHT, p_fntNormalText, Brushes.Black, fltLeftEyeX + 65, p_intPosY + 55);
                        p_objGrp.DrawString(m_objContent.m_strLEFTFJ4_RIGHT, p_fntNormalText, Brushes.Black, fltLeftEyeX + 170, p_intPosY + 55);
                        p_objGrp.DrawString(m_objContent.m_strLEFTFJ3_RIGHT, p_fntNormalText, Brushes.Black, fltLeftEyeX + 130, p_intPosY + 95);

                        // 125 matches the picture height drawn in this row.
                        p_intPosY += 125;
                        // A full-width rule, unlike rows 12 and 13, closes the outer label cell
                        // and ends the three-row group.
                        p_objGrp.DrawLine(m_pens, fltFrameLeft, p_intPosY, fltFrameRight, p_intPosY);
                        p_objGrp.DrawLine(m_pens, fltFrameLeft + 50, intTempTitPosY, fltFrameLeft + 50, p_intPosY);
                    }
                    else if (i == 15)
                    {
                        // Rows 15 to 18 return to the single-level layout of rows 6 to 11: a label
                        // at +30, a 50-unit height and a full-width rule.
                        p_objGrp.DrawString("虹膜", p_fntNormalText, Brushes.Black, fltFrameLeft + 30, p_intPosY + 3);
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZALRIVIA)
                        {
                            if (m_objContent.m_strHONGMRIGHT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strHONGMRIGHT1, p_fntSmallText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strHONGMRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            if (m_objContent.m_strHONGMLEFT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strHONGMLEFT1, p_fntSmallText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strHONGMLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objContent.m_strHONGMRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            p_objGrp.DrawString(m_objContent.m_strHONGMLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        // The full-width rule keeps row 15 self-contained before row 16.
                        p_intPosY += 50;
                        p_objGrp.DrawLine(m_pens, fltFrameLeft, p_intPosY, fltFrameRight, p_intPosY);
                    }
                    else if (i == 16)
                    {
                        // Row 16 repeats the single-level pattern with its own pair of fields.
                        p_objGrp.DrawString("瞳孔", p_fntNormalText, Brushes.Black, fltFrameLeft + 30, p_intPosY + 3);
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZALRIVIA)
                        {
                            if (m_objContent.m_strTONGKRIGHT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strTONGKRIGHT1, p_fntSmallText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strTONGKRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            if (m_objContent.m_strTONGKLEFT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strTONGKLEFT1, p_fntSmallText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strTONGKLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objContent.m_strTONGKRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            p_objGrp.DrawString(m_objContent.m_strTONGKLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        p_intPosY += 50;
                        p_objGrp.DrawLine(m_pens, fltFrameLeft, p_intPosY, fltFrameRight, p_intPosY);
                    }
                    else if (i == 17)
                    {
                        // Row 17 repeats the single-level pattern. The three-character label still
                        // starts at +30.
                        p_objGrp.DrawString("晶状体", p_fntNormalText, Brushes.Black, fltFrameLeft + 30, p_intPosY + 3);
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZALRIVIA)
                        {
                            if (m_objContent.m_strJINGZTRIGHT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strJINGZTRIGHT1, p_fntSmallText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strJINGZTRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            if (m_objContent.m_strJINGZTLEFT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strJINGZTLEFT1, p_fntSmallText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strJINGZTLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objContent.m_strJINGZTRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            p_objGrp.DrawString(m_objContent.m_strJINGZTLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        p_intPosY += 50;
                        p_objGrp.DrawLine(m_pens, fltFrameLeft, p_intPosY, fltFrameRight, p_intPosY);
                    }
                    else if (i == 18)
                    {
                        // Row 18 is the last single-level row before the four-row group at rows 19
                        // to 22.
                        p_objGrp.DrawString("玻璃体", p_fntNormalText, Brushes.Black, fltFrameLeft + 30, p_intPosY + 3);
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZALRIVIA)
                        {
                            if (m_objContent.m_strBOLTRIGHT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strBOLTRIGHT1, p_fntSmallText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strBOLTRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            if (m_objContent.m_strBOLTLEFT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strBOLTLEFT1, p_fntSmallText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strBOLTLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objContent.m_strBOLTRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            p_objGrp.DrawString(m_objContent.m_strBOLTLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        p_intPosY += 50;
                        p_objGrp.DrawLine(m_pens, fltFrameLeft, p_intPosY, fltFrameRight, p_intPosY);
                    }
                    else if (i == 19)
                    {
                        // Row 19 opens a four-row group in the same split-label form as rows 12 to
                        // 14: a sub-label at +50, a rule from X 150 and a divider at X 150. It has
                        // no outer character of its own.
                        p_objGrp.DrawString("视盘", p_fntNormalText, Brushes.Black, fltFrameLeft + 50, p_intPosY + 3);
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZALRIVIA)
                        {
                            if (m_objContent.m_strSHIPRIGHT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strSHIPRIGHT1, p_fntSmallText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strSHIPRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            if (m_objContent.m_strSHIPLEFT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strSHIPLEFT1, p_fntSmallText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strSHIPLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objContent.m_strSHIPRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            p_objGrp.DrawString(m_objContent.m_strSHIPLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        p_intPosY += 50;
                        // Starting at X 150 keeps the outer label cell open into rows 20 and 21.
                        p_objGrp.DrawLine(m_pens, fltFrameLeft + 50, p_intPosY, fltFrameRight, p_intPosY);
                        p_objGrp.DrawLine(m_pens, fltFrameLeft + 50, intTempTitPosY, fltFrameLeft + 50, p_intPosY);
                    }
                    else if (i == 20)
                    {
                        // Outer characters for this group appear only in rows 20 and 21, at +20.
                        // Unlike rows 12 and 13, they are drawn at Y + 3, level with the
                        // sub-label.
                        p_objGrp.DrawString("眼", p_fntNormalText, Brushes.Black, fltFrameLeft + 20, p_intPosY + 3);
                        p_objGrp.DrawString("黄斑", p_fntNormalText, Brushes.Black, fltFrameLeft + 50, p_intPosY + 3);
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZALRIVIA)
                        {
                            if (m_objContent.m_strHUANGBRIGHT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strHUANGBRIGHT1, p_fntSmallText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strHUANGBRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            if (m_objContent.m_strHUANGBLEFT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strHUANGBLEFT1, p_fntSmallText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strHUANGBLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objContent.m_strHUANGBRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            p_objGrp.DrawString(m_objContent.m_strHUANGBLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        p_intPosY += 50;
                        // The rule again starts at X 150, so the outer cell continues to row 21.
                        p_objGrp.DrawLine(m_pens, fltFrameLeft + 50, p_intPosY, fltFrameRight, p_intPosY);
                        p_objGrp.DrawLine(m_pens, fltFrameLeft + 50, intTempTitPosY, fltFrameLeft + 50, p_intPosY);
                    }
                    else if (i == 21)
                    {
                        // Row 21 gives the second outer character. Its rules match row 20.
                        p_objGrp.DrawString("底", p_fntNormalText, Brushes.Black, fltFrameLeft + 20, p_intPosY + 3);
                        p_objGrp.DrawString("视网膜", p_fntNormalText, Brushes.Black, fltFrameLeft + 50, p_intPosY + 3);
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZALRIVIA)
                        {
                            if (m_objContent.m_strSHIWMRIGHT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strSHIWMRIGHT1, p_fntSmallText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strSHIWMRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            if (m_objContent.m_strSHIWMLEFT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strSHIWMLEFT1, p_fntSmallText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strSHIWMLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objContent.m_strSHIWMRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            p_objGrp.DrawString(m_objContent.m_strSHIWMLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        p_intPosY += 50;
                        // The rule starts at X 150, leaving the outer cell open for row 22.
                        p_objGrp.DrawLine(m_pens, fltFrameLeft + 50, p_intPosY, fltFrameRight, p_intPosY);
                        p_objGrp.DrawLine(m_pens, fltFrameLeft + 50, intTempTitPosY, fltFrameLeft + 50, p_intPosY);
                    }
                    else if (i == 22)
                    {
                        // Row 22 closes the four-row group. It has a sub-label at +50 and no outer
                        // character.
                        p_objGrp.DrawString("血管", p_fntNormalText, Brushes.Black, fltFrameLeft + 50, p_intPosY + 3);
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZALRIVIA)
                        {
                            if (m_objContent.m_strXUEGRIGHT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strXUEGRIGHT1, p_fntSmallText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strXUEGRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            if (m_objContent.m_strXUEGLEFT1.Length > 22) p_objGrp.DrawString(m_objContent.m_strXUEGLEFT1, p_fntSmallText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                            else p_objGrp.DrawString(m_objContent.m_strXUEGLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objContent.m_strXUEGRIGHT1, p_fntNormalText, Brushes.Black, fltRightEyeX, p_intPosY + 3);
                            p_objGrp.DrawString(m_objContent.m_strXUEGLEFT1, p_fntNormalText, Brushes.Black, fltLeftEyeX, p_intPosY + 3);
                        }
                        p_intPosY += 50;
                        // Unlike rows 19 to 21, this rule runs across the full width, sealing the
                        // outer label cell for the whole group.
                        p_objGrp.DrawLine(m_pens, fltFrameLeft, p_intPosY, fltFrameRight, p_intPosY);
                        p_objGrp.DrawLine(m_pens, fltFrameLeft + 50, intTempTitPosY, fltFrameLeft + 50, p_intPosY);
                    }
                    else if (i == 23)
                    {
                        // The eye-movement label starts at +20 and has no X 150 divider in this
                        // row, so it uses the whole label column.
                        p_objGrp.DrawString("眼球运动", p_fntNormalText, Brushes.Black, fltFrameLeft + 20, p_intPosY + 3);
                        // Both pictures are scaled to 250 by 125, one eye column wide. This
                        // matches the 125-unit advance below.
                        p_objGrp.DrawImage(jalmeDor.Emr.Doctor.Intohjalriria.Print.Properties.Resources.EyeMovement, fltRightEyeX, p_intPosY, 250, 125);
                        p_objGrp.DrawImage(jalmeDor.Emr.Doctor.Intohjalriria.Print.Properties.Resources.EyeMovement, fltLeftEyeX, p_intPosY, 250, 125);

                        // Each eye's field is read one character at a time at indexes 0 to 5. The
                        // string must therefore have at least six characters: a shorter one throws
                        // ArgumentOutOfRangeException from Substring, and a null one throws
                        // NullReferenceException. For "abcdef", a, b and c go down the left side
                        // at Y + 10, + 55 and + 100, and d, e and f go down the right side at X +
                        // 205 at the same heights.
                        p_objGrp.DrawString(m_objContent.m_strYANQYDRIGHT1.Substring(0, 1), p_fntNormalText, Brushes.Black, fltRightEyeX + 20, p_intPosY + 10);
                        p_objGrp.DrawString(m_objContent.m_strYANQYDRIGHT1.Substring(1, 1), p_fntNormalText, Brushes.Black, fltRightEyeX + 20, p_intPosY + 55);
                        p_objGrp.DrawString(m_objContent.m_strYANQYDRIGHT1.Substring(2, 1), p_fntNormalText, Brushes.Black, fltRightEyeX + 20, p_intPosY + 100);
                        p_objGrp.DrawString(m_objContent.m_strYANQYDRIGHT1.Substring(3, 1), p_fntNormalText, Brushes.Black, fltRightEyeX + 205, p_intPosY + 10);
                        p_objGrp.DrawString(m_objContent.m_strYANQYDRIGHT1.Substring(4, 1), p_fntNormalText, Brushes.Black, fltRightEyeX + 205, p_intPosY + 55);
                        p_objGrp.DrawString(m_objContent.m_strYANQYDRIGHT1.Substring(5, 1), p_fntNormalText, Brushes.Black, fltRightEyeX + 205, p_intPosY + 100);

                        // The left-eye characters use the same layout, except that the left side
                        // is 25 units in, not 20.
                        p_objGrp.DrawString(m_objContent.m_strYANQYDLEFT1.Substring(0, 1), p_fntNormalText, Brushes.Black, fltLeftEyeX + 25, p_intPosY + 10);
                        p_objGrp.DrawString(m_objContent.m_strYANQYDLEFT1.Substring(1, 1), p_fntNormalText, Brushes.Black, fltLeftEyeX + 25, p_intPosY + 55);
                        p_objGrp.DrawString(m_objContent.m_strYANQYDLEFT1.Substring(2, 1), p_fntNormalText, Brushes.Black, fltLeftEyeX + 25, p_intPosY + 100);
                        p_objGrp.DrawString(m_objContent.m_strYANQYDLEFT1.Substring(3, 1), p_fntNormalText, Brushes.Black, fltLeftEyeX + 205, p_intPosY + 10);
                        p_objGrp.DrawString(m_objContent.m_strYANQYDLEFT1.Substring(4, 1), p_fntNormalText, Brushes.Black, fltLeftEyeX + 205, p_intPosY + 55);
                        p_objGrp.DrawString(m_objContent.m_strYANQYDLEFT1.Substring(5, 1), p_fntNormalText, Brushes.Black, fltLeftEyeX + 205, p_intPosY + 100);

                        // 125 units is the picture height, so the row's bottom rule sits under the
                        // pictures.
                        p_intPosY += 125;
                        p_objGrp.DrawLine(m_pens, fltFrameLeft, p_intPosY, fltFrameRight, p_intPosY);
                        // Row 23 draws all four vertical rules itself. Resetting i to 0 below
                        // makes the shared i > 0 block skip them for this row.
                        p_objGrp.DrawLine(m_pens, fltFrameLeft, intTempTitPosY, fltFrameLeft, p_intPosY);
                        p_objGrp.DrawLine(m_pens, fltRightEyeX, intTempTitPosY, fltRightEyeX, p_intPosY);
                        p_objGrp.DrawLine(m_pens, fltLeftEyeX, intTempTitPosY, fltLeftEyeX, p_intPosY);
                        p_objGrp.DrawLine(m_pens, fltFrameRight, intTempTitPosY, fltFrameRight, p_intPosY);

                        // This is the only place in this method that clears m_blnHaveMoreLine.
                        // Every earlier row leaves it as it was, and the early return sets it.
                        m_blnHaveMoreLine = false;
                        // With i at 0, the shared i > 0 check below is false, so the rules are not
                        // drawn a second time. The i++ that follows then leaves i at 1.
                        i = 0;
                    }
                    // For rows 1 to 22, draws the four vertical rules (100, 200, 450, 700) from
                    // the row's top to its new bottom. Row 0 is excluded so the heading stays
                    // outside the frame. Rows that also draw the X 150 divider have five rules in
                    // the label area.
                    if (i > 0)
                    {
                        p_objGrp.DrawLine(m_pens, fltFrameLeft, intTempTitPosY, fltFrameLeft, p_intPosY);
                        p_objGrp.DrawLine(m_pens, fltRightEyeX, intTempTitPosY, fltRightEyeX, p_intPosY);
                        p_objGrp.DrawLine(m_pens, fltLeftEyeX, intTempTitPosY, fltLeftEyeX, p_intPosY);
                        p_objGrp.DrawLine(m_pens, fltFrameRight, intTempTitPosY, fltFrameRight, p_intPosY);
                    }
                    // i moves on only after a row has been drawn. The early return and a false
                    // drawing condition both skip this line, so no row is lost.
                    i++;
                }
            }
            #endregion
        }

    }
}
