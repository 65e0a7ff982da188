/*
 * Renders one page of the printed checkup record as a GDI+ table, walking a single y cursor down
 * the page and drawing each row's grid lines, printed labels and the current record's answers in
 * turn. Every string goes through one reused RectangleF and one centre/centre StringFormat, so
 * text is placed by moving the rectangle's X, Y and size rather than by measuring it. Coded
 * answers become a digit in a □ box, and flag strings with one character per option become digits
 * over a row of boxes. Free text is drawn near its printed blank, and the page ends by setting
 * HasMorePages so the print job asks for another page.
 */
using System.Drawing;
using System.Drawing.Printing;
using Base.Gui;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 每次体检记录表打印
    /// </summary>
    public partial class clsCheckUpRecordPrintTool_GB : infPrintTool
    {
        /// <summary>
        /// Draws page two of the checkup form onto e.Graphics. It is a ruled table from x 40 to
        /// 787, starting at y 100, with four columns: section label (40..90), item label (90..190),
        /// content (190..740) and answer box (740..787). It reads m_objCurrentRecordContent,
        /// m_lstInhjalririaHistory and m_lstFamilyBedHistory, and none of them may be null. Each row
        /// moves p_intStardHEIGTindex down by its own height, so the rows must stay in drawing
        /// order.
        /// </summary>
        private void m_mthPrintPageSub2(PrintPageEventArgs e)
        {
            // The cursor starts at 80 and gains 20 before anything is drawn, so the first row's
            // top edge is y 100. Every later row position is this value plus the heights of the
            // rows above it.
            int p_intStardHEIGTindex = 80;
            p_intStardHEIGTindex = p_intStardHEIGTindex + 20;
            //整体边框
            e.Graphics.DrawRectangle(this.m_GridPen, new Rectangle(40, p_intStardHEIGTindex, 747, 949));
            // One rectangle serves every string. Any field a step does not set keeps the previous
            // step's value, and Height in particular carries from row to row, so each Y offset
            // below only makes sense together with the Height then in force.
            RectangleF p_rctPrintSite = new RectangleF();
            p_rctPrintSite.Height = 25;
            // With both alignments centred, a string lands at the rectangle's centre, (X + Width /
            // 2, Y + Height / 2). Shifting X or Y slides the text without changing its cell, which
            // is how values are moved toward the blanks printed in the labels.
            StringFormat p_strfAligenFormat = new StringFormat();
            p_strfAligenFormat.Alignment = StringAlignment.Center;//水平剧中
            p_strfAligenFormat.LineAlignment = StringAlignment.Center;//垂直居中
            string p_strValues = null;
            string p_strMarkValues = null;


            //血脂
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 90, p_intStardHEIGTindex + 325);
            p_rctPrintSite.X = 90; p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex;
            // Height 75 covers the three lipid sub-rows, so the label is centred at y 100 + 37.5 =
            // 137.5, halfway down the group.
            p_rctPrintSite.Height = 75;
            e.Graphics.DrawString("血  脂*", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            // This divider stops after 75 because the lipid rows have no answer box. No line is
            // drawn at x 740 in this group.
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 75);
            // The X of 190 is replaced on the next line. What counts is X 90 with Width 597, which
            // centres the text at x 388.5. Y is the row top minus 20, and with Height still 75 the
            // text centre is the row top plus 17.5 (−20 + 37.5).
            p_rctPrintSite.X = 190; p_rctPrintSite.Y = p_intStardHEIGTindex - 20; p_rctPrintSite.Width = 597;
            p_rctPrintSite.X = 90;
            e.Graphics.DrawString("总胆固醇 ________ mmol/L   甘油三酯 ________ mmol/L", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            // Each lipid value is drawn only when non-null, in the same 597-wide rectangle moved
            // sideways. X 0 centres the first value at x 298.5 and X 200 centres the second at x
            // 498.5, to the left and right of the printed line's centre at 388.5.
            if (m_objCurrentRecordContent.m_strZDGC_VCHR != null)
            {
                p_rctPrintSite.X = 0;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZDGC_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }
            if (m_objCurrentRecordContent.m_strGYSZ_VCHR != null)
            {
                p_rctPrintSite.X = 200;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strGYSZ_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }
            // The second and third lipid rows repeat the Y − 20 placement against Height 75, so
            // each text centre is 17.5 below its own row top. No horizontal rule separates the
            // three lipid rows; only the cursor steps by 25.
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            p_rctPrintSite.X = 190; p_rctPrintSite.Y = p_intStardHEIGTindex - 20; p_rctPrintSite.Width = 597;
            // X 70 with Width 597 centres this longer label at x 368.5.
            p_rctPrintSite.X = 70;
            e.Graphics.DrawString("血清低密度脂蛋白胆固醇 _______________ mmol/L", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_strXQDMDZDBDGC_VCHR != null)
            {
                // X 140 centres the stored value at x 438.5, to the right of the label's centre. A
                // null field draws nothing and leaves the printed blank empty.
                p_rctPrintSite.X = 140;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXQDMDZDBDGC_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            p_rctPrintSite.X = 190; p_rctPrintSite.Y = p_intStardHEIGTindex - 20; p_rctPrintSite.Width = 597;
            p_rctPrintSite.X = 70;
            e.Graphics.DrawString("血清高密度脂蛋白胆固醇 _______________ mmol/L", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_strXQGMDZDBDGC_VCHR != null)
            {
                p_rctPrintSite.X = 140;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXQGMDZDBDGC_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }

            //糖化血红蛋白
            p_strValues = string.Empty;
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            // The x 90 to 787 rule at y 175 is the lipid group's bottom edge and this row's top
            // edge. Y is set 22 above the row top while Height is still 75, putting the label
            // centre at 175 − 22 + 37.5 = 190.5, inside the 175 to 200 row.
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90; p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 22;
            e.Graphics.DrawString("糖化血红蛋白", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 597;
            // Width 597 from X −60 centres the '%' blank at x 238.5, just right of the x 190
            // divider. The value is later drawn into this same rectangle.
            p_rctPrintSite.X = -60;
            e.Graphics.DrawString("________ %", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            // A stored 0 is treated as no result and prints nothing, so a reading of exactly 0
            // cannot be told apart from an empty one. Any other value goes through ToString in the
            // current culture's number format.
            if (m_objCurrentRecordContent.m_fltTHXHDB_INT != 0)
            {
                p_strValues = m_objCurrentRecordContent.m_fltTHXHDB_INT.ToString();
            }
            else
            {
                p_strValues = "";
            }
            e.Graphics.DrawString(p_strValues ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);


            //乙 型 肝 炎 表 面 抗 原 *
            p_strValues = string.Empty;
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90; p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex;
            // Height becomes 50 for this two-line label, and Y is the row top. The label is
            // centred at y 200 + 25 = 225, and its '\n' splits it over two lines.
            p_rctPrintSite.Height = 50;
            e.Graphics.DrawString("乙型肝炎\n表面抗原*", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            // The x 190 and x 740 dividers both run the full 50, which makes one tall content cell
            // and one tall answer cell for this row.
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 50);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 550;
            // X −15 with Width 550 centres the two options at x 260.
            p_rctPrintSite.X = -15;
            e.Graphics.DrawString("1 阴性     2 阳性", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 740, p_intStardHEIGTindex, 740, p_intStardHEIGTindex + 50);
            // The answer cell spans x 740 to 787. X 740 with Width 47 centres the □ at x 763.5,
            // and the chosen digit is drawn afterwards into the same rectangle, on top of the box
            // glyph.
            p_rctPrintSite.X = 740; p_rctPrintSite.Width = 47;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            // p_strValues is reset before each coded row, so a code that matches neither inner
            // test keeps the box blank rather than repeating the previous row's digit. For
            // example, code 1 draws '1', code 2 draws '2', and code 0 or 3 draws nothing.
            if (m_objCurrentRecordContent.m_intYXGYBMKY_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYXGYBMKY_INT == 1)
                {
                    p_strValues = "1";
                }
                if (m_objCurrentRecordContent.m_intYXGYBMKY_INT == 2)
                {
                    p_strValues = "2";
                }
            }
            else
            {
                p_strValues = "";
            }
            e.Graphics.DrawString(p_strValues ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);


            p_strValues = string.Empty;
            // The hepatitis row was 50 high, so the cursor steps 50 to y 250. Height stays 50, and
            // Y = row top − 10 puts each single-row label's centre 15 below its row top; the next
            // four rows keep this pairing.
            p_intStardHEIGTindex = p_intStardHEIGTindex + 50;
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90; p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 10;
            e.Graphics.DrawString("眼  底*", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 550;
            // X 55 with Width 550 centres the 'normal / abnormal' options at x 330.
            p_rctPrintSite.X = 55;
            e.Graphics.DrawString("1 正常   2 异常 ___________________ ", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            // The description is drawn only for code 2: X 140 with Width 550 centres it at x 415,
            // over the right-hand part of the printed line. Code 0 or 1 prints no description even
            // when m_strYAND_VCHR holds text.
            if (m_objCurrentRecordContent.m_intYAND_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYAND_INT == 2)
                {
                    p_rctPrintSite.X = 140;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYAND_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
            }

            e.Graphics.DrawLine(this.m_GridPen, 740, p_intStardHEIGTindex, 740, p_intStardHEIGTindex + 25);
            // X and Width must be set back to the answer cell here because the description branch
            // may have left X at 140. The code is then read a second time to pick the digit for
            // the box.
            p_rctPrintSite.X = 740; p_rctPrintSite.Width = 47;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_intYAND_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYAND_INT == 1)
                {
                    p_strValues = "1";
                }
                if (m_objCurrentRecordContent.m_intYAND_INT == 2)
                {
                    p_strValues = "2";
                }
            }
            else
            {
                p_strValues = "";
            }
            e.Graphics.DrawString(p_strValues ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);



            p_strValues = string.Empty;
            // The ECG, chest X-ray, ultrasound and cervical smear rows repeat the fundus pattern
            // with their own code and text fields. Each row draws its description for code 2 at x
            // 415, puts 1 or 2 in the box at x 763.5, and leaves both blank for 0 or any other
            // code.
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90; p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 10;
            e.Graphics.DrawString("心电图*", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 550;
            p_rctPrintSite.X = 55;
            e.Graphics.DrawString("1 正常   2 异常 ___________________ ", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_intXDT_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intXDT_INT == 2)
                {
                    p_rctPrintSite.X = 140;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strXDT_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
            }
            e.Graphics.DrawLine(this.m_GridPen, 740, p_intStardHEIGTindex, 740, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 740; p_rctPrintSite.Width = 47;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_intXDT_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intXDT_INT == 1)
                {
                    p_strValues = "1";
                }
                if (m_objCurrentRecordContent.m_intXDT_INT == 2)
                {
                    p_strValues = "2";
                }
            }
            else
            {
                p_strValues = "";
            }
            e.Graphics.DrawString(p_strValues ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);




            p_strValues = string.Empty;
            // Each of these rows is 25 high while Height stays 50, so the label centre is row top
            // − 10 + 25 = row top + 15. For example, the chest X-ray row starts at y 300, so its
            // label sits at y 315.
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90; p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 10;
            e.Graphics.DrawString("胸部X线片*", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 550;
            p_rctPrintSite.X = 55;
            e.Graphics.DrawString("1 正常   2 异常 ___________________ ", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_intXBXXP_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intXBXXP_INT == 2)
                {
                    p_rctPrintSite.X = 140;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strXBXXP_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
            }
            e.Graphics.DrawLine(this.m_GridPen, 740, p_intStardHEIGTindex, 740, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 740; p_rctPrintSite.Width = 47;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_intXBXXP_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intXBXXP_INT == 1)
                {
                    p_strValues = "1";
                }
                if (m_objCurrentRecordContent.m_intXBXXP_INT == 2)
                {
                    p_strValues = "2";
                }
            }
            else
            {
                p_strValues = "";
            }
            e.Graphics.DrawString(p_strValues ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);





            p_strValues = string.Empty;
            // This row spans y 325 to 350. Its x 190 and x 740 dividers are 25 long each, matching
            // the single-row height rather than the 50 carried in Height.
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90; p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 10;
            e.Graphics.DrawString("B  超*", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 550;
            p_rctPrintSite.X = 55;
            e.Graphics.DrawString("1 正常   2 异常 ___________________ ", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_intBC_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intBC_INT == 2)
                {
                    p_rctPrintSite.X = 140;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strBC_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
            }
            e.Graphics.DrawLine(this.m_GridPen, 740, p_intStardHEIGTindex, 740, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 740; p_rctPrintSite.Width = 47;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_intBC_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intBC_INT == 1)
                {
                    p_strValues = "1";
                }
                if (m_objCurrentRecordContent.m_intBC_INT == 2)
                {
                    p_strValues = "2";
                }
            }
            else
            {
                p_strValues = "";
            }
            e.Graphics.DrawString(p_strValues ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);




            p_strValues = string.Empty;
            // The cervical smear row spans y 350 to 375 and is the last coded row before the
            // free-text row.
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90; p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 10;
            e.Graphics.DrawString("宫颈涂片*", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 550;
            p_rctPrintSite.X = 55;
            e.Graphics.DrawString("1 正常   2 异常 ___________________ ", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_intGJTP_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intGJTP_INT == 2)
                {
                    p_rctPrintSite.X = 140;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strGJTP_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
            }
            e.Graphics.DrawLine(this.m_GridPen, 740, p_intStardHEIGTindex, 740, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 740; p_rctPrintSite.Width = 47;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_intGJTP_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intGJTP_INT == 1)
                {
                    p_strValues = "1";
                }
                if (m_objCurrentRecordContent.m_intGJTP_INT == 2)
                {
                    p_strValues = "2";
                }
            }
            else
            {
                p_strValues = "";
            }
            e.Graphics.DrawString(p_strValues ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);



            // The free-text row is 50 high, from y 375 to 425. Height is set to 50 with Y at the
            // row top, so the label centre is y 400.
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90; p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex;
            p_rctPrintSite.Height = 50;
            e.Graphics.DrawString("其  他*", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 50);
            // The content cell spans x 190 to 787 with no answer box. m_strFZJCQT_VCHR wraps
            // within the 597 × 50 cell, and because the format sets no NoClip flag, text that runs
            // past the cell's height is clipped.
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 597;
            e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_strFZJCQT_VCHR != null)
            {
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strFZJCQT_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }


            //中医
            p_intStardHEIGTindex = p_intStardHEIGTindex + 50;
            // Stepping 50 past the free-text row lands on y 425, the end of the 325-high test
            // section. This rule starts at x 40 because a new section label cell begins here.
            e.Graphics.DrawLine(this.m_GridPen, 40, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 40; p_rctPrintSite.Width = 50;
            p_rctPrintSite.Y = p_intStardHEIGTindex;
            // Height 225 is nine rows of 25, one for each constitution type. The '\n\n' breaks
            // spread the label's three two-character words down the tall cell.
            p_rctPrintSite.Height = 225;
            e.Graphics.DrawString("中医\n\n体质\n\n辨识", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 90, p_intStardHEIGTindex + 225);
            p_strValues = string.Empty;
            p_rctPrintSite.X = 90;
            p_rctPrintSite.Width = 100;
            // Height stays 225 for all nine constitution rows, so Y = row top − 100 gives a centre
            // of row top − 100 + 112.5 = row top + 12.5, the middle of a 25-high row. For this
            // first row at 425 that is y 437.5.
            p_rctPrintSite.Y = p_intStardHEIGTindex - 100;
            e.Graphics.DrawString("平和质", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 550;
            // X −15 with Width 550 centres the two options at x 260, as in the hepatitis row.
            p_rctPrintSite.X = -15;
            e.Graphics.DrawString("1 是    2 基本是", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            // No divider is drawn at x 740 in the constitution rows. The box and digit are still
            // centred at x 763.5, in line with the answer column above.
            p_rctPrintSite.X = 740; p_rctPrintSite.Width = 47;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            // The first row's options read 'yes / basically yes' and the other eight read 'yes /
            // tends to be', but the stored code is handled the same way in all nine rows. Only 1
            // and 2 print a digit.
            if (m_objCurrentRecordContent.m_intHPZ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intHPZ_INT == 1)
                {
                    p_strValues = "1";
                }
                if (m_objCurrentRecordContent.m_intHPZ_INT == 2)
                {
                    p_strValues = "2";
                }
            }
            else
            {
                p_strValues = "";
            }
            e.Graphics.DrawString(p_strValues ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);

            p_strValues = string.Empty;
            // Each further constitution row adds 25 to the cursor, rules 90 to 787 at its top and
            // draws a 25-long x 190 divider. The label Y stays at row top − 100 because Height
            // remains 225.
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90;
            p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 100;
            e.Graphics.DrawString("气虚质", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 550;
            p_rctPrintSite.X = -15;
            e.Graphics.DrawString("1 是    2 倾向是", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            p_rctPrintSite.X = 740; p_rctPrintSite.Width = 47;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_intQXZ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intQXZ_INT == 1)
                {
                    p_strValues = "1";
                }
                if (m_objCurrentRecordContent.m_intQXZ_INT == 2)
                {
                    p_strValues = "2";
                }
            }
            else
            {
                p_strValues = "";
            }
            e.Graphics.DrawString(p_strValues ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);



            p_strValues = string.Empty;
            // The third constitution row spans y 475 to 500, so its label is centred at 475 − 100
            // + 112.5 = 487.5.
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90;
            p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 100;
            e.Graphics.DrawString("阳虚质", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 550;
            p_rctPrintSite.X = -15;
            e.Graphics.DrawString("1 是    2 倾向是", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            p_rctPrintSite.X = 740; p_rctPrintSite.Width = 47;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_intYXZ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYXZ_INT == 1)
                {
                    p_strValues = "1";
                }
                if (m_objCurrentRecordContent.m_intYXZ_INT == 2)
                {
                    p_strValues = "2";
                }
            }
            else
            {
                p_strValues = "";
            }
            e.Graphics.DrawString(p_strValues ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);



            p_strValues = string.Empty;
            // The fourth row spans y 500 to 525 and reads m_intYINXZ_INT with the same 1/2
            // handling.
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90;
            p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 100;
            e.Graphics.DrawString("阴虚质", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 550;
            p_rctPrintSite.X = -15;
            e.Graphics.DrawString("1 是    2 倾向是", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            p_rctPrintSite.X = 740; p_rctPrintSite.Width = 47;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_intYINXZ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYINXZ_INT == 1)
                {
                    p_strValues = "1";
                }
                if (m_objCurrentRecordContent.m_intYINXZ_INT == 2)
                {
                    p_strValues = "2";
                }
            }
            else
            {
                p_strValues = "";
            }
            e.Graphics.DrawString(p_strValues ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);



            p_strValues = string.Empty;
            // The fifth row spans y 525 to 550. A code outside 1 and 2 leaves its box empty
            // because p_strValues was just reset.
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90;
            p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 100;
            e.Graphics.DrawString("痰湿质", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 550;
            p_rctPrintSite.X = -15;
            e.Graphics.DrawString("1 是    2 倾向是", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            p_rctPrintSite.X = 740; p_rctPrintSite.Width = 47;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_intTSZ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intTSZ_INT == 1)
                {
                    p_strValues = "1";
                }
                if (m_objCurrentRecordContent.m_intTSZ_INT == 2)
                {
                    p_strValues = "2";
                }
            }
            else
            {
                p_strValues = "";
            }
            e.Graphics.DrawString(p_strValues ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);




            p_strValues = string.Empty;
            // The sixth row spans y 550 to 575, and its label centre is 550 − 100 + 112.5 = 562.5.
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90;
            p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 100;
            e.Graphics.DrawString("湿热质", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 550;
            p_rctPrintSite.X = -15;
            e.Graphics.DrawString("1 是    2 倾向是", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            p_rctPrintSite.X = 740; p_rctPrintSite.Width = 47;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_intSRZ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intSRZ_INT == 1)
                {
                    p_strValues = "1";
                }
                if (m_objCurrentRecordContent.m_intSRZ_INT == 2)
                {
                    p_strValues = "2";
                }
            }
            else
            {
                p_strValues = "";
            }
            e.Graphics.DrawString(p_strValues ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);



            p_strValues = string.Empty;
            // The seventh row spans y 575 to 600 and reads m_intXYZ_INT.
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90;
            p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 100;
            e.Graphics.DrawString("血瘀质", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 550;
            p_rctPrintSite.X = -15;
            e.Graphics.DrawString("1 是    2 倾向是", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            p_rctPrintSite.X = 740; p_rctPrintSite.Width = 47;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_intXYZ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intXYZ_INT == 1)
                {
                    p_strValues = "1";
                }
                if (m_objCurrentRecordContent.m_intXYZ_INT == 2)
                {
                    p_strValues = "2";
                }
            }
            else
            {
                p_strValues = "";
            }
            e.Graphics.DrawString(p_strValues ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);




            p_strValues = string.Empty;
            // The eighth row spans y 600 to 625 and reads m_intQYZ_INT.
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90;
            p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 100;
            e.Graphics.DrawString("气郁质", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 550;
            p_rctPrintSite.X = -15;
            e.Graphics.DrawString("1 是    2 倾向是", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            p_rctPrintSite.X = 740; p_rctPrintSite.Width = 47;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_intQYZ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intQYZ_INT == 1)
                {
                    p_strValues = "1";
                }
                if (m_objCurrentRecordContent.m_intQYZ_INT == 2)
                {
                    p_strValues = "2";
                }
            }
            else
            {
                p_strValues = "";
            }
            e.Graphics.DrawString(p_strValues ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);


            p_strValues = string.Empty;
            // The ninth and last constitution row spans y 625 to 650, ending exactly where the
            // 225-high section label ends (425 + 225).
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90;
            p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 100;
            e.Graphics.DrawString("特秉质", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 550;
            p_rctPrintSite.X = -15;
            e.Graphics.DrawString("1 是    2 倾向是", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            p_rctPrintSite.X = 740; p_rctPrintSite.Width = 47;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_intTBZ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intTBZ_INT == 1)
                {
                    p_strValues = "1";
                }
                if (m_objCurrentRecordContent.m_intTBZ_INT == 2)
                {
                    p_strValues = "2";
                }
            }
            else
            {
                p_strValues = "";
            }
            e.Graphics.DrawString(p_strValues ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);



            //现存主要健康问题
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            // The cursor is now 650. The new section label is 275 high: cerebrovascular, renal,
            // heart and eye disease take two rows each, and vascular, neurological and
            // other-system disease take one each, which makes 11 × 25.
            e.Graphics.DrawLine(this.m_GridPen, 40, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 40; p_rctPrintSite.Width = 50;
            p_rctPrintSite.Y = p_intStardHEIGTindex;
            p_rctPrintSite.Height = 275;
            e.Graphics.DrawString("现存\n\n主要\n\n健康\n\n问题", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 90, p_intStardHEIGTindex + 275);
            p_rctPrintSite.X = 90;
            p_rctPrintSite.Width = 100;
            // Height is now 275, so Y = row top − 125 centres labels at row top + 12.5 (−125 +
            // 137.5). The item label of each two-row disease therefore sits in its first row; for
            // the cerebrovascular label that is y 662.5.
            p_rctPrintSite.Y = p_intStardHEIGTindex - 125;
            e.Graphics.DrawString("脑血管疾病", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            // The x 190 divider is drawn 50 long to cover both cerebrovascular rows. The second
            // row's rule starts at x 190, so the item label cell stays undivided.
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 50);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 597;
            // X 190 with Width 597 centres options 1 to 5 at x 488.5. Y and Height are inherited
            // from the label drawn just above.
            e.Graphics.DrawString("1  未发现   2  缺血性卒中  3  脑出血  4  蛛网膜下腔出血   5  短暂性脑缺血发作", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);

            // The second cerebrovascular row starts at y 675. Its rule runs only from x 190, which
            // splits the content column but leaves the item label cell whole.
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 480;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 125;
            // Width 480 makes the text cell end at the x 670 divider, and X 50 centres the 'other'
            // option at x 290.
            p_rctPrintSite.X = 50;
            e.Graphics.DrawString("6 其他 _________________", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 670, p_intStardHEIGTindex, 670, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 670; p_rctPrintSite.Width = 117;
            // Five □ boxes share the 117-wide cell from x 670 and are centred at x 728.5.
            e.Graphics.DrawString("□/□/□/□/□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            // m_strNXGJB_VCHR holds one character per option, with '1' meaning chosen. A '1' in
            // position 0 ('none found') prints just '1' and skips the rest. Otherwise positions 1
            // to 5 are read, so the string must have at least six characters or the indexer throws
            // IndexOutOfRangeException; an empty string throws at position 0.
            if (m_objCurrentRecordContent.m_strNXGJB_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strNXGJB_VCHR[0] == '1')
                {
                    // With Width 117, X values 625, 648, 670, 692 and 715 centre digits at 683.5,
                    // 706.5, 728.5, 750.5 and 773.5, about one 22-unit box step apart. Option 1
                    // and option 2 share the first slot because only one of them is ever drawn.
                    p_rctPrintSite.X = 625;
                    e.Graphics.DrawString("1", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
                else
                {
                    // For example, '010101' draws '2' at 683.5, '4' at 728.5 and '6' at 773.5
                    // along with the 'other' text. Options 2 to 6 therefore fill the five boxes in
                    // order.
                    if (m_objCurrentRecordContent.m_strNXGJB_VCHR[1] == '1')
                    {
                        p_rctPrintSite.X = 625;
                        e.Graphics.DrawString("2", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                    if (m_objCurrentRecordContent.m_strNXGJB_VCHR[2] == '1')
                    {
                        p_rctPrintSite.X = 648;
                        e.Graphics.DrawString("3", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                    if (m_objCurrentRecordContent.m_strNXGJB_VCHR[3] == '1')
                    {
                        p_rctPrintSite.X = 670;
                        e.Graphics.DrawString("4", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                    if (m_objCurrentRecordContent.m_strNXGJB_VCHR[4] == '1')
                    {
                        p_rctPrintSite.X = 692;
                        e.Graphics.DrawString("5", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                    if (m_objCurrentRecordContent.m_strNXGJB_VCHR[5] == '1')
                    {
                        p_rctPrintSite.X = 715;
                        e.Graphics.DrawString("6", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);

                        // The 'other' description is drawn only with option 6, in the same
                        // 117-wide rectangle moved to X 250. It is centred at x 308.5 and wraps or
                        // is clipped beyond that width.
                        p_rctPrintSite.X = 250;
                        e.Graphics.DrawString(m_objCurrentRecordContent.m_strNXGJBQT_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                }
            }
            else
            {
                // A null flag string leaves all five boxes empty, and drawing an empty string
                // paints nothing.
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }
            
            
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90; p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 125;
            e.Graphics.DrawString("肾脏疾病", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 50);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 597;
            // X 145 with Width 597 centres the renal options at x 443.5.
            p_rctPrintSite.X = 145;
            e.Graphics.DrawString("1  未发现  2  糖尿病肾病  3  肾功能衰竭  4  急性肾炎  5  慢性肾炎", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);

            // The renal second row repeats the cerebrovascular layout: 'other' text centred at x
            // 290 and five boxes at x 728.5.
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 480;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 125;
            p_rctPrintSite.X = 50;
            e.Graphics.DrawString("6 其他 _________________", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 670, p_intStardHEIGTindex, 670, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 670; p_rctPrintSite.Width = 117;
            e.Graphics.DrawString("□/□/□/□/□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            // m_strSZJB_VCHR is decoded with the same positions and digit offsets as the
            // cerebrovascular string. It needs six characters unless position 0 is '1', and option
            // 6 adds m_strSZJBQT_VCHR at x 308.5.
            if (m_objCurrentRecordContent.m_strSZJB_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strSZJB_VCHR[0] == '1')
                {
                    p_rctPrintSite.X = 625;
                    e.Graphics.DrawString("1", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
                else
                {
                    if (m_objCurrentRecordContent.m_strSZJB_VCHR[1] == '1')
                    {
                        p_rctPrintSite.X = 625;
                        e.Graphics.DrawString("2", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                    if (m_objCurrentRecordContent.m_strSZJB_VCHR[2] == '1')
                    {
                        p_rctPrintSite.X = 648;
                        e.Graphics.DrawString("3", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                    if (m_objCurrentRecordContent.m_strSZJB_VCHR[3] == '1')
                    {
                        p_rctPrintSite.X = 670;
                        e.Graphics.DrawString("4", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                    if (m_objCurrentRecordContent.m_strSZJB_VCHR[4] == '1')
                    {
                        p_rctPrintSite.X = 692;
                        e.Graphics.DrawString("5", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                    if (m_objCurrentRecordContent.m_strSZJB_VCHR[5] == '1')
                    {
                        p_rctPrintSite.X = 715;
                        e.Graphics.DrawString("6", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);

                        p_rctPrintSite.X = 250;
                        e.Graphics.DrawString(m_objCurrentRecordContent.m_strSZJBQT_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }

            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90; p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 125;
            e.Graphics.DrawString("心脏疾病", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 50);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 597;
            e.Graphics.DrawString("1 未发现   2  心肌梗死   3  心绞痛   4  冠状动脉血运重建   5  充血性心力衰竭", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);

            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 480;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 125;
            // X 105 with Width 480 centres the two-option line at x 345.
            p_rctPrintSite.X = 105;
            e.Graphics.DrawString("6 心前区疼痛  7 其他 _________________", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 670, p_intStardHEIGTindex, 670, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 670; p_rctPrintSite.Width = 117;
            e.Graphics.DrawString("□/□/□/□/□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            // Heart disease has seven options, so m_strXZJB_VCHR needs seven characters unless
            // position 0 is '1'. Options 2 to 6 fill the five boxes as in the cerebrovascular row,
            // and option 7 adds no digit but prints m_strXZJBQT_VCHR.
            if (m_objCurrentRecordContent.m_strXZJB_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strXZJB_VCHR[0] == '1')
                {
                    p_rctPrintSite.X = 625;
                    e.Graphics.DrawString("1", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
                else
                {
                    if (m_objCurrentRecordContent.m_strXZJB_VCHR[1] == '1')
                    {
                        p_rctPrintSite.X = 625;
                        e.Graphics.DrawString("2", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                    if (m_objCurrentRecordContent.m_strXZJB_VCHR[2] == '1')
                    {
                        p_rctPrintSite.X = 648;
                        e.Graphics.DrawString("3", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                    if (m_objCurrentRecordContent.m_strXZJB_VCHR[3] == '1')
                    {
                        p_rctPrintSite.X = 670;
                        e.Graphics.DrawString("4", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                    if (m_objCurrentRecordContent.m_strXZJB_VCHR[4] == '1')
                    {
                        p_rctPrintSite.X = 692;
                        e.Graphics.DrawString("5", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                    if (m_objCurrentRecordContent.m_strXZJB_VCHR[5] == '1')
                    {
                        p_rctPrintSite.X = 715;
                        e.Graphics.DrawString("6", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                    if (m_objCurrentRecordContent.m_strXZJB_VCHR[6] == '1')
                    {
                        // X 378 with the 117 Width still in force centres the heart 'other' text
                        // at x 436.5.
                        p_rctPrintSite.X = 378;
                        e.Graphics.DrawString(m_objCurrentRecordContent.m_strXZJBQT_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }

            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90; p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 125;
            e.Graphics.DrawString("血管疾病", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            // Vascular disease fits on one 25-high row, so the x 190 divider is only 25 long. Its
            // options are centred at x 450 in a 520-wide cell that ends at the x 710 divider.
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 520;
            e.Graphics.DrawString("1 未发现  2  夹层动脉瘤  3  动脉闭塞性疾病  4 其他 ________________ ", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 710, p_intStardHEIGTindex, 710, p_intStardHEIGTindex + 25);
            // Three boxes share the 77-wide cell from x 710 and are centred at x 748.5.
            p_rctPrintSite.X = 710; p_rctPrintSite.Width = 77;
            e.Graphics.DrawString("□/□/□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            // m_strXGJB_VCHR has four option positions, so it needs four characters unless
            // position 0 is '1'. Width 77 with X 688, 710 and 733 centres digits at 726.5, 748.5
            // and 771.5. Options 1 and 2 share the first slot, and option 4 also draws
            // m_strXGJBQT_VCHR centred at x 638.5.
            if (m_objCurrentRecordContent.m_strXGJB_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strXGJB_VCHR[0] == '1')
                {
                    p_rctPrintSite.X = 688;
                    e.Graphics.DrawString("1", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
                else
                {
                    if (m_objCurrentRecordContent.m_strXGJB_VCHR[1] == '1')
                    {
                        p_rctPrintSite.X = 688;
                        e.Graphics.DrawString("2", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                    if (m_objCurrentRecordContent.m_strXGJB_VCHR[2] == '1')
                    {
                        p_rctPrintSite.X = 710;
                        e.Graphics.DrawString("3", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                    if (m_objCurrentRecordContent.m_strXGJB_VCHR[3] == '1')
                    {
                        p_rctPrintSite.X = 733;
                        e.Graphics.DrawString("4", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                        p_rctPrintSite.X = 600;
                        e.Graphics.DrawString(m_objCurrentRecordContent.m_strXGJBQT_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }

            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            // The eye row spans y 825 to 875. Its x 190 divider is 50 long but its x 710 divider
            // only 25, and the box cell in this first half stays empty.
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90; p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 125;
            e.Graphics.DrawString("眼部疾病", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 50);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 597;
            // X 110 with Width 597 centres options 1 to 4 at x 408.5.
            p_rctPrintSite.X = 110;
            e.Graphics.DrawString("1 未发现  2  视网膜出血或渗出  3  视乳头水肿   4  白内障", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 710, p_intStardHEIGTindex, 710, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 710; p_rctPrintSite.Width = 77;
            e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);



            // The cursor moves to the eye row's second half without drawing a rule, so both halves
            // read as one content cell. Only the x 710 divider separates off the boxes.
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 520;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 125;
            // X 30 with Width 520 centres the 'other' option at x 290, the same centre the 'other'
            // lines above reach with X 50 and Width 480.
            p_rctPrintSite.X = 30;
            e.Graphics.DrawString("5 其他 _________________", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 710, p_intStardHEIGTindex, 710, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 710; p_rctPrintSite.Width = 77;
            e.Graphics.DrawString("□/□/□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            // m_strYBJB_VCHR has five option positions, so it needs five characters unless
            // position 0 is '1'. Options 2 to 4 fill the three boxes at 726.5, 748.5 and 771.5.
            // Option 5 adds no digit and prints m_strYBJBQT_VCHR centred at x 288.5.
            if (m_objCurrentRecordContent.m_strYBJB_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strYBJB_VCHR[0] == '1')
                {
                    p_rctPrintSite.X = 688;
                    e.Graphics.DrawString("1", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
                else
                {
                    if (m_objCurrentRecordContent.m_strYBJB_VCHR[1] == '1')
                    {
                        p_rctPrintSite.X = 688;
                        e.Graphics.DrawString("2", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                    if (m_objCurrentRecordContent.m_strYBJB_VCHR[2] == '1')
                    {
                        p_rctPrintSite.X = 710;
                        e.Graphics.DrawString("3", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                    if (m_objCurrentRecordContent.m_strYBJB_VCHR[3] == '1')
                    {
                        p_rctPrintSite.X = 733;
                        e.Graphics.DrawString("4", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                    if (m_objCurrentRecordContent.m_strYBJB_VCHR[4] == '1')
                    {
                        p_rctPrintSite.X = 250;
                        e.Graphics.DrawString(m_objCurrentRecordContent.m_strYBJBQT_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }


            p_strValues = string.Empty;
            // The neurological row, y 875 to 900, goes back to a single coded answer. X 92 with
            // Width 550 centres 'none / present' at x 367, and Height 275 still sets the label
            // centre to row top + 12.5.
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90; p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 125;
            e.Graphics.DrawString("神经系统疾病", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 550;
            p_rctPrintSite.X = 92;
            e.Graphics.DrawString("1 未发现  2 有 ______________________________", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            // Only code 2 draws m_strSJXTJB_VCHR, centred at x 415 by X 140 with Width 550. X is
            // set back to 740 before the box digit is drawn.
            if (m_objCurrentRecordContent.m_intSJXTJB_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intSJXTJB_INT == 2)
                {
                    p_rctPrintSite.X = 140;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strSJXTJB_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
            }

            e.Graphics.DrawLine(this.m_GridPen, 740, p_intStardHEIGTindex, 740, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 740; p_rctPrintSite.Width = 47;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_intSJXTJB_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intSJXTJB_INT == 1)
                {
                    p_strValues = "1";
                }
                if (m_objCurrentRecordContent.m_intSJXTJB_INT == 2)
                {
                    p_strValues = "2";
                }
            }
            else
            {
                p_strValues = "";
            }
            e.Graphics.DrawString(p_strValues ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);


            p_strValues = string.Empty;
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90; p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 125;
            e.Graphics.DrawString("其他系统疾病", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 550;
            p_rctPrintSite.X = 92;
            e.Graphics.DrawString("1 未发现  2 有 ______________________________", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            // The other-system row, y 900 to 925, follows the neurological pattern with
            // m_intQTXTJB_INT and m_strQTXTJB_VCHR, and it closes the 275-high section.
            if (m_objCurrentRecordContent.m_intQTXTJB_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intQTXTJB_INT == 2)
                {
                    p_rctPrintSite.X = 140;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strQTXTJB_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
            }
            e.Graphics.DrawLine(this.m_GridPen, 740, p_intStardHEIGTindex, 740, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 740; p_rctPrintSite.Width = 47;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_objCurrentRecordContent.m_intQTXTJB_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intQTXTJB_INT == 1)
                {
                    p_strValues = "1";
                }
                if (m_objCurrentRecordContent.m_intQTXTJB_INT == 2)
                {
                    p_strValues = "2";
                }
            }
            else
            {
                p_strValues = "";
            }
            e.Graphics.DrawString(p_strValues ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);



            //住院治疗情况
            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            // The cursor is 925 here: 650 plus the eleven 25-high health-problem rows.
            e.Graphics.DrawLine(this.m_GridPen, 40, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 40; p_rctPrintSite.Width = 50;
            // Height is set to 125 before Y, covering the three stay rows (75) and the two bed
            // rows (50). Single '\n' breaks keep the three words within that height.
            p_rctPrintSite.Height = 125;
            p_rctPrintSite.Y = p_intStardHEIGTindex;
            e.Graphics.DrawString("住院\n治疗\n情况", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            // 125 is 75 for hjalriria stays plus 50 for home sickbed history.
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 90, p_intStardHEIGTindex + 125);
            p_rctPrintSite.X = 90;
            p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex;
            // Height 75 spans the header row and the two stay rows, so this label is centred at y
            // 925 + 37.5 = 962.5.
            p_rctPrintSite.Height = 75;
            e.Graphics.DrawString("住院史", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 75);
            p_rctPrintSite.X = 190;
            p_rctPrintSite.Width = 200;
            // Y = row top − 25 with Height 75 centres the headers at row top + 12.5. The four
            // columns span x 190–390, 390–540, 540–710 and 710–787, and the data rows reuse the
            // same X/Width pairs.
            p_rctPrintSite.Y = p_intStardHEIGTindex - 25;
            e.Graphics.DrawString("入/出院日期", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 390, p_intStardHEIGTindex, 390, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 390; p_rctPrintSite.Width = 150;
            e.Graphics.DrawString("原  因", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 540, p_intStardHEIGTindex, 540, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 540; p_rctPrintSite.Width = 170;
            e.Graphics.DrawString("医疗机构名称", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 710, p_intStardHEIGTindex, 710, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 710; p_rctPrintSite.Width = 77;
            e.Graphics.DrawString("病案号", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);

            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 200;
            // The '/' is centred at x 290, the middle of the date cell. The two dates are drawn
            // into the same rectangle joined by four spaces, so the slash falls in the gap between
            // them.
            p_rctPrintSite.Y = p_intStardHEIGTindex - 25;
            p_rctPrintSite.X = 190;
            e.Graphics.DrawString("/", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);

            // Only the first two entries of m_lstInhjalririaHistory are printed, one per row, and
            // later entries do not appear. An empty list leaves this row with only the '/'.
            if (m_lstInhjalririaHistory.Count > 0)
            {
                if (m_lstInhjalririaHistory[0].m_dtmINHJALRIRIADATE_DAT.ToString() != null || m_lstInhjalririaHistory[0].m_dtmOUTHJALRIRIADATE_DAT.ToString() != null) e.Graphics.DrawString(m_lstInhjalririaHistory[0].m_dtmINHJALRIRIADATE_DAT.ToShortDateString() + "    " + m_lstInhjalririaHistory[0].m_dtmOUTHJALRIRIADATE_DAT.ToShortDateString(), m_fotContentFont, m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }

            e.Graphics.DrawLine(this.m_GridPen, 390, p_intStardHEIGTindex, 390, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 390;
            p_rctPrintSite.Width = 150;
            if (m_lstInhjalririaHistory.Count > 0)
            {
                e.Graphics.DrawString(m_lstInhjalririaHistory[0].m_strREASON_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }

            e.Graphics.DrawLine(this.m_GridPen, 540, p_intStardHEIGTindex, 540, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 540; p_rctPrintSite.Width = 170;
            if (m_lstInhjalririaHistory.Count > 0)
            {
                e.Graphics.DrawString(m_lstInhjalririaHistory[0].m_strHJALRIRIANAME_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }
            e.Graphics.DrawLine(this.m_GridPen, 710, p_intStardHEIGTindex, 710, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 710; p_rctPrintSite.Width = 77;
            // A null m_strINPATIENTID_VCHR skips the draw and leaves the record-number cell empty.
            if (m_lstInhjalririaHistory.Count > 0)
            {
                if (m_lstInhjalririaHistory[0].m_strINPATIENTID_VCHR != null)
                {
                    e.Graphics.DrawString(m_lstInhjalririaHistory[0].m_strINPATIENTID_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }


            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 200;
            p_rctPrintSite.Y = p_intStardHEIGTindex - 25;
            p_rctPrintSite.X = 190;
            e.Graphics.DrawString("/", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);

            // The second stay row reads entry 1 and needs Count > 1. With exactly one entry, this
            // row shows only the '/'.
            if (m_lstInhjalririaHistory.Count > 1)
            {
                if (m_lstInhjalririaHistory[1].m_dtmINHJALRIRIADATE_DAT.ToString() != null || m_lstInhjalririaHistory[1].m_dtmOUTHJALRIRIADATE_DAT.ToString() != null) e.Graphics.DrawString(m_lstInhjalririaHistory[1].m_dtmINHJALRIRIADATE_DAT.ToShortDateString() + "    " + m_lstInhjalririaHistory[1].m_dtmOUTHJALRIRIADATE_DAT.ToShortDateString(), m_fotContentFont, m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }

            e.Graphics.DrawLine(this.m_GridPen, 390, p_intStardHEIGTindex, 390, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 390; p_rctPrintSite.Width = 150;
            e.Graphics.DrawString(" ", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_lstInhjalririaHistory.Count > 1)
            {
                e.Graphics.DrawString(m_lstInhjalririaHistory[1].m_strREASON_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }


            e.Graphics.DrawLine(this.m_GridPen, 540, p_intStardHEIGTindex, 540, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 540; p_rctPrintSite.Width = 170;
            e.Graphics.DrawString(" ", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_lstInhjalririaHistory.Count > 1)
            {
                e.Graphics.DrawString(m_lstInhjalririaHistory[1].m_strHJALRIRIANAME_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }
            e.Graphics.DrawLine(this.m_GridPen, 710, p_intStardHEIGTindex, 710, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 710; p_rctPrintSite.Width = 77;
            e.Graphics.DrawString(" ", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_lstInhjalririaHistory.Count > 1)
            {
                if (m_lstInhjalririaHistory[1].m_strINPATIENTID_VCHR != null)
                {
                    e.Graphics.DrawString(m_lstInhjalririaHistory[1].m_strINPATIENTID_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            }



            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            // The cursor is now 1000. The home-sickbed block is 50 high, a header row and one data
            // row, and its label is centred at y 1025.
            e.Graphics.DrawLine(this.m_GridPen, 90, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 90;
            p_rctPrintSite.Width = 100;
            p_rctPrintSite.Y = p_intStardHEIGTindex;
            p_rctPrintSite.Height = 50;
            e.Graphics.DrawString("家庭病床史", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 190, p_intStardHEIGTindex + 50);
            p_rctPrintSite.X = 190;
            p_rctPrintSite.Width = 200;
            // Height is 50 here, so Y = row top − 8 centres the header text at row top + 17,
            // slightly below the row's middle at 12.5.
            p_rctPrintSite.Y = p_intStardHEIGTindex - 8;
            e.Graphics.DrawString("建/撤床日期", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 390, p_intStardHEIGTindex, 390, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 390; p_rctPrintSite.Width = 150;
            e.Graphics.DrawString("原  因", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 540, p_intStardHEIGTindex, 540, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 540; p_rctPrintSite.Width = 170;
            e.Graphics.DrawString("医疗机构名称", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            e.Graphics.DrawLine(this.m_GridPen, 710, p_intStardHEIGTindex, 710, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 710; p_rctPrintSite.Width = 77;
            e.Graphics.DrawString("病案号", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);

            p_intStardHEIGTindex = p_intStardHEIGTindex + 25;
            e.Graphics.DrawLine(this.m_GridPen, 190, p_intStardHEIGTindex, 787, p_intStardHEIGTindex);
            p_rctPrintSite.X = 190; p_rctPrintSite.Width = 200;
            // The data row uses the same − 8 offset, so the slash and the entry sit at y 1042 in
            // the row from 1025 to 1050.
            p_rctPrintSite.Y = p_intStardHEIGTindex - 8;
            p_rctPrintSite.X = 190;
            e.Graphics.DrawString("/", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);

            // Only entry 0 of m_lstFamilyBedHistory is printed. An empty list leaves the row with
            // just the '/', and a null reason, name or ID leaves its cell empty.
            if (m_lstFamilyBedHistory.Count > 0)
            {
                if (m_lstFamilyBedHistory[0].m_dtmCREATEBEDDATE_DAT.ToString() != null || m_lstFamilyBedHistory[0].m_dtmDELETEBEDDATE_DAT.ToString() != null)
                {
                    // Three spaces separate the set-up and removal dates here, so the slash sits
                    // in a narrower gap than in the hjalriria-stay rows.
                    e.Graphics.DrawString(m_lstFamilyBedHistory[0].m_dtmCREATEBEDDATE_DAT.ToShortDateString() + "   " + m_lstFamilyBedHistory[0].m_dtmDELETEBEDDATE_DAT.ToShortDateString(), m_fotContentFont, m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
            }

            e.Graphics.DrawLine(this.m_GridPen, 390, p_intStardHEIGTindex, 390, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 390;
            p_rctPrintSite.Width = 150;
            e.Graphics.DrawString(" ", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_lstFamilyBedHistory.Count > 0)
            {
                if (m_lstFamilyBedHistory[0].m_strREASON_VCHR != null)
                {
                    e.Graphics.DrawString(m_lstFamilyBedHistory[0].m_strREASON_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
            }

            e.Graphics.DrawLine(this.m_GridPen, 540, p_intStardHEIGTindex, 540, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 540; p_rctPrintSite.Width = 170;
            e.Graphics.DrawString(" ", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_lstFamilyBedHistory.Count > 0)
            {
                if (m_lstFamilyBedHistory[0].m_strHJALRIRIANAME_VCHR != null)
                {
                    e.Graphics.DrawString(m_lstFamilyBedHistory[0].m_strHJALRIRIANAME_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
            }
            e.Graphics.DrawLine(this.m_GridPen, 710, p_intStardHEIGTindex, 710, p_intStardHEIGTindex + 25);
            p_rctPrintSite.X = 710; p_rctPrintSite.Width = 77;
            e.Graphics.DrawString(" ", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
            if (m_lstFamilyBedHistory.Count > 0)
            {
                if (m_lstFamilyBedHistory[0].m_strINPATIENTID_VCHR != null)
                {
                    e.Graphics.DrawString(m_lstFamilyBedHistory[0].m_strINPATIENTID_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, p_rctPrintSite, p_strfAligenFormat);
                }
            }
            // Setting HasMorePages makes the PrintDocument raise PrintPage again for another page.
            // Whatever handles the next call must know which page it is on and leave the flag
            // false on the final page.
            e.HasMorePages = true;
        }
    }
}
