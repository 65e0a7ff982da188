/*
 * Draws the cost rows of the inpatient front-page printout, one nested line class per row, for
 * categories 4 to 10 and items (11) to (24), plus the payment-method and closing notes placed at
 * fixed heights near the page foot. A row's values arrive as an object[] through
 * m_ObjPrintLineInfo. m_mthPrintNextLine then draws the labels (only while s_blnPrintTitle is
 * set), the values, underlines and ruling at x offsets from m_intLeftX, and moves the caller's Y,
 * passed by ref, down the page. Each row ends with the same page-break test on m_intPages and Y
 * and clears m_blnHaveMoreLine, so it prints once until m_mthReset re-arms it.
 */
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Emr.Base.Gui;


namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 2.2.2	住院病案首页打印模板结构
    /// 住院病案首页打印模板格式如下：
    /// 标题；（注：标题在.frx中已包含）
    /// 一、	基本信息；
    /// 二、	科室信息；
    /// 三、	入院信息；
    /// 四、	离院信息（出院￿死亡）（注：出院￿死亡信息在.frx中已包含）
    /// 安徽等地（若当前文件夹中存在“TemplateRules”则以当前文件夹中的为准），住院病案首页打印模板修改如下：
    /// 删除：三、入院信息
    /// 增加：三、其他信息
    /// 六、	药物过敏、尸检（注：药物过敏、尸检信息在.frx中已包含）
    /// 七、	住院费用；
    /// 八、	重复手术、麻醉；
    /// 九、	诊断信息；
    /// 十、	特殊检查、特殊治疗；
    /// 十一、	手术、操作；
    /// 十二、	转归情况；
    /// 十三、	抢救情况；
    /// 十四、	使用有效器官功能支持手段；
    /// 十五、	病案质量
    /// （如受打印条件的限制，报表打印模板格式可以调整，为保证打印报表清晰整洁，模板整体格式与内容可根据医院的实际情况进行调整，但模板四部分的内容不应删减）
    /// 住院病案首页打印模板具体格式如下：（安徽等地见2.2.2.1）
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_2013ZYcs : infPrintRecord
    {
        #region clsPrintLine126

        partial class clsPrintLine126 : clsPrintLineBase
        {
            /// <summary>
            /// The setter keeps the array in m_objDataArr and ignores null, so a null leaves the
            /// earlier values in place; a value that is not an object[] throws
            /// InvalidCastException. The getter returns the base m_objPrintLineInfo, not
            /// m_objDataArr.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set { if (value != null) { m_objDataArr = (object[])value; } }
            }
            /// <summary>
            /// Prints category 4 with item (11). Element 0 must be non-null, since ToString is
            /// called on it. Worked example: entered with Y = 100, the value sits at x 77 over an
            /// underline at y 104 from x 76 to 95, the bottom rule lands at y 106 and Y leaves as
            /// 107.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // When s_blnPrintTitle is false, only values and ruling are drawn and the printed
                // labels are left out.
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("4.康复类： ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    p_objGrp.DrawString("（11）康复费：         ", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }

                p_objGrp.DrawLine(m_pen, 76, p_intPosY + 4, 95, p_intPosY + 4);
                //划分第4部分左右两侧的竖线

                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 1, m_intLeftX + 42, p_intPosY + 6);

                // x 77 is one unit right of the underline start, so the value sits on the blank
                // that the spaces after the (11) label leave.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 77, p_intPosY);

                // The bottom rule spans x 10 to 200, the same values as LeftX1 and RightX1 in
                // enmRectangleInfo, and sits 6 below Y so it closes the row before the advance.
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6, 200, p_intPosY + 6);
                // Advancing 7 puts the next row's divider start (its Y − 1) exactly on this row's
                // bottom rule at Y + 6, so the dividers of stacked rows join into one line.
                p_intPosY = p_intPosY + 7; //行距

                //换页 
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    // Page break: when m_intPages is 1 or Y has reached 270, Y becomes 1000, far
                    // past that limit, and m_intPages is counted up. While m_intPages is 1 this
                    // branch runs whatever Y is.
                    p_intPosY = 1000;
                    m_intPages++;
                }
                // One row per line object: clearing m_blnHaveMoreLine after a single call marks
                // this line as done until m_mthReset sets it back to true.
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                // Re-arms the line for the next pass; the stored values and the page count are not
                // touched.
                m_blnHaveMoreLine = true;

            }
        }
        #endregion
        #region clsPrintLine127
        /// <summary>
        /// Category 5 row with item (12), laid out like clsPrintLine126. The wider label moves the
        /// underline to x 84 to 103 and the value to x 85.
        /// </summary>
        class clsPrintLine127 : clsPrintLineBase
        {

            /// <summary>
            /// Values for this row, set through m_ObjPrintLineInfo. Only element 0 is read, and it
            /// must be non-null.
            /// </summary>
            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);

            /// <summary>
            /// A 0.1-wide black pen used for every underline, divider and rule this row draws.
            /// </summary>
            Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set { if (value != null) { m_objDataArr = (object[])value; } }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("5.中医类： ", m_fotPrintFont, Brushes.Black, m_intLeftX +2, p_intPosY);
                    p_objGrp.DrawString("（12）中医治疗费：          ", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                p_objGrp.DrawLine(m_pen, 84, p_intPosY + 4, 103, p_intPosY + 4);
                //划分第4部分左右两侧的竖线

                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 1, m_intLeftX + 42, p_intPosY + 6);

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 85, p_intPosY);

                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6, 200, p_intPosY + 6);
                p_intPosY = p_intPosY + 7; //行距

                //换页 
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;

            }
        }
        #endregion
        #region clsPrintLine140
        /// <summary>
        /// Category 6 row: item (13) plus the antibacterial drug cost inside its brackets. The
        /// array needs two non-null values: element 0 at x 77 over the 76–95 underline and element
        /// 1 at x 125 over the 124–139 underline.
        /// </summary>
        class clsPrintLine140 : clsPrintLineBase
        {

            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);

            Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set { if (value != null) { m_objDataArr = (object[])value; } }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("6.西药类：", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    p_objGrp.DrawString("（13）西药费：         （抗菌药物费用：       ）", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }

                p_objGrp.DrawLine(m_pen, 76, p_intPosY + 4, 95, p_intPosY + 4);
                //划分第4部分左右两侧的竖线
                p_objGrp.DrawLine(m_pen, 124, p_intPosY + 4, 139, p_intPosY + 4);

                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 1, m_intLeftX + 42, p_intPosY + 6);

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 77, p_intPosY);

                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 125, p_intPosY);

                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6, 200, p_intPosY + 6);
                p_intPosY = p_intPosY + 7; //行距

                //换页 
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;

            }
        }
        #endregion

        #region clsPrintLine141
        /// <summary>
        /// Category 7 row carrying items (14) and (15). Element 0 goes at x 82 over the 81–111
        /// underline and element 1 at x 143 over the 142–163 underline, so both entries must be
        /// non-null.
        /// </summary>
        class clsPrintLine141 : clsPrintLineBase
        {

            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);

            Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set { if (value != null) { m_objDataArr = (object[])value; } }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("7.中药类：", m_fotPrintFont, Brushes.Black,m_intLeftX +2, p_intPosY);
                    p_objGrp.DrawString("（14）中成药费：           \t（15）中草药费：         ", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }

                p_objGrp.DrawLine(m_pen, 81, p_intPosY + 4, 111, p_intPosY + 4);
                //划分第4部分左右两侧的竖线
                p_objGrp.DrawLine(m_pen, 142, p_intPosY + 4, 163, p_intPosY + 4);

                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 1, m_intLeftX + 42, p_intPosY + 6);

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 82, p_intPosY);

                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 143, p_intPosY);

                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6, 200, p_intPosY + 6);
                p_intPosY = p_intPosY + 7; //行距

                //换页 
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;

            }
        }
        #endregion
        #region clsPrintLine142
        /// <summary>
        /// First row of category 8, items (16) to (18). The label itself holds underscore blanks,
        /// so no separate underlines are drawn, and the three values land at m_intLeftX + 65, +120
        /// and +174 over those blanks.
        /// </summary>
        class clsPrintLine142 : clsPrintLineBase
        {

            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);

            Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set { if (value != null) { m_objDataArr = (object[])value; } }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("8.血液和血液制品类：", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    p_objGrp.DrawString("（16）血费：________（17）白蛋白类制品费：_______（18）球蛋白类制品费：_______", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 65, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 120, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 174, p_intPosY);

                // No bottom rule or divider is drawn here. The row is left open so that
                // clsPrintLine143, printed next, can close it.
                p_intPosY = p_intPosY + 7; //行距

                //换页 
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;

            }
        }
        #endregion

        #region clsPrintLine143
        /// <summary>
        /// Second row of category 8, items (19) and (20), with no category label of its own. Values
        /// go at m_intLeftX + 85 and +148, and elements 0 and 1 must be non-null.
        /// </summary>
        class clsPrintLine143 : clsPrintLineBase
        {

            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);

            Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set { if (value != null) { m_objDataArr = (object[])value; } }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("（19）凝血因子类制品费：________（20）细胞因子类制品费：_________", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 85, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 148, p_intPosY);



                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6, 200, p_intPosY + 6);
                // The divider starts 8 above Y so it also covers the row above. Worked example: if
                // clsPrintLine142 printed at Y = 200, this row prints at 207 and the divider runs
                // from 199 to 213, one line through both rows.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 8, m_intLeftX + 42, p_intPosY + 6);
                p_intPosY = p_intPosY + 7; //行距

                //换页 
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;

            }
        }
        #endregion

        #region clsPrintLine144
        /// <summary>
        /// First row of category 9, items (21) and (22), built like clsPrintLine142: underscore
        /// blanks in the label, values at m_intLeftX + 98 and +176, and no ruling, which
        /// clsPrintLine145 supplies.
        /// </summary>
        class clsPrintLine144 : clsPrintLineBase
        {

            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);

            Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set { if (value != null) { m_objDataArr = (object[])value; } }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("9.耗材类：", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    p_objGrp.DrawString("（21）检查用一次性医用材料费：____________（22）治疗用一次性医用材料费：_______", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 98, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 176, p_intPosY);



                p_intPosY = p_intPosY + 7; //行距

                //换页 
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;

            }
        }
        #endregion

        #region clsPrintLine145
        /// <summary>
        /// Closes category 9 with item (23). Its value shares x m_intLeftX + 98 with item (21)
        /// above, so the two line up in one column.
        /// </summary>
        class clsPrintLine145 : clsPrintLineBase
        {

            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);

            Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set { if (value != null) { m_objDataArr = (object[])value; } }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("（23）手术用一次性医用材料费：______", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 98, p_intPosY);



                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6, 200, p_intPosY + 6);
                // As in clsPrintLine143, the divider reaches 8 above Y so that this row and the
                // one above form one block.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 8, m_intLeftX + 42, p_intPosY + 6);
                p_intPosY = p_intPosY + 7; //行距

                //换页 
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;

            }
        }
        #endregion
        #region clsPrintLine146
        /// <summary>
        /// Category 10, item (24): a single row that draws its own divider and rule instead of
        /// sharing them with a neighbour.
        /// </summary>
        class clsPrintLine146 : clsPrintLineBase
        {

            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);

            Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set { if (value != null) { m_objDataArr = (object[])value; } }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("10.其他类：", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    p_objGrp.DrawString("（24）其他费：__________", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                // This rule sits 5 below Y, not the 6 the other rows use, while the divider still
                // runs down to Y + 6.
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 5, 200, p_intPosY + 5);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 1, m_intLeftX + 42, p_intPosY + 6);

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 68, p_intPosY);

                p_intPosY = p_intPosY + 7; //行距

                //换页 
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;

            }
        }
        #endregion
        /// <summary>
        /// Indexes run from 0 in declaration order. The leading members come in title/value pairs,
        /// each value one above its title.
        /// </summary>
        enum enmItemDefination
        {
            InPatientID_Title = 0, InPatientID, Name_Title, Name, Sex_Title, Sex, Age_Title, Age, Dept_Name_Title, Dept_Name, BedNo_Title, BedNo, Page_HjalririaName, Page_Name_Title, Page_Title, Page_Num, Page_Of,
            Page_Count, Print_Date_Title, Print_Date
        }

        /// <summary>
        /// Fixed layout numbers. RowStep 7 equals the advance each cost row adds to Y, and LeftX1
        /// and RightX1 equal the x 10 and 200 between which the rows' horizontal rules are drawn.
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// TopY equals the 260 threshold that clsPrintLine138 tests.
            /// </summary>
            TopY = 260,
            TopY1 = 41,
            TopY2 = 73,//约定的表格顶线 一行的高度为5
            LeftX = 15,
            LeftX1 = 10,
            RightX = 197,
            RightX1 = 200,
            RowStep = 7,
            RowStep1 = 6,
            SmallRowStep = 20,//打印小方格
            RowLinesNum = 32,
            ColumnsMark1 = 35,//3x,4x横向第一个横线从35开始
            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 1124,
        }

        /// <summary>
        /// 第十二部分
        /// </summary>
        class clsPrintLine138 : clsPrintLineBase
        {
            Font m_fotPrintFont = new Font("宋体", 10.5f);

            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// The setter drops any value, so this row prints only fixed text and takes no data.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set
                {
                }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                // Y is forced to 263 whatever the caller passed, which pins note (2) near the page
                // foot. Its continuation line lands at 268 and is indented by 1.
                p_intPosY = 263;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("（二）凡可由医院信息系统提供住院费用清单的，住院病案首页中可不填写“住院费用”，但必须按首页的费", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY);

                    p_intPosY += 5;

                    p_objGrp.DrawString("用分类提供电子数据。", m_fotPrintFont, Brushes.Black, m_intLeftX + 1, p_intPosY);
                }

                // After the forced placement Y is 263 or 268, both at least 260, so this branch
                // always runs: Y becomes 1000 and m_intPages is counted up.
                if (m_intPages == 1 || p_intPosY >= 260)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                // Unlike the cost rows, this reset also puts m_intIndex back to 0.
                m_intIndex = 0;
            }
        }
        #region clsPrintLine128
        class clsPrintLine128 : clsPrintLineBase
        {
            Font m_fotPrintFont = new Font("宋体", 10.5f);

            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// As with clsPrintLine138, the setter drops the value, so only fixed text is printed.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set
                {
                }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (s_blnPrintTitle)
                {
                    // The text and the rule above it use fixed y values, 253 and 252, not
                    // p_intPosY, so note (1) always lands at the same spot whatever row came
                    // before.
                    p_objGrp.DrawString("说明：（一）医疗付费方式  1.城镇职工基本医疗保险  2.城镇居民基本医疗保险 3.新型农村合作医疗 ", m_fotPrintFont, Brushes.Black, m_intLeftX + 1, 253);

                    p_objGrp.DrawLine(m_pen, 10, 252, 200, 252);//直线的开始终止位置
                    
                }

                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
                // Y from the test above is replaced by the base m_intPosY and tested again, so one
                // call can count m_intPages up twice. Starting from 1, the first test makes it 2,
                // and the second adds one more only if m_intPosY is 270 or more.
                p_intPosY = m_intPosY;

                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                // This reset also sets m_intPages back to 1, so the page count restarts whenever
                // this line is reset. No other row here touches m_intPages in its reset.
                m_intPages = 1;

            }
        }
        #endregion


        #region clsPrintLine129
        /// <summary>
        /// Second line of note (1), listing payment methods 4 to 9. Like clsPrintLine128 it takes
        /// no data.
        /// </summary>
        class clsPrintLine129 : clsPrintLineBase
        {
            Font m_fotPrintFont = new Font("宋体", 10.5f);

            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public override object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set
                {
                }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("4.贫困救助  5.商业医疗保险  6.全公费  7.全自费  8.其他社会保险  9.其他     ", m_fotPrintFont, Brushes.Black, m_intLeftX + 1, 258);

                }

                // The page-break test runs on the caller's Y unchanged, because this row never
                // moves it before the check.
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;

                if (p_intPosY < 1000 && (m_intPages == 1 || p_intPosY >= 276))
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                 // As in clsPrintLine138, the reset also puts m_intIndex back to 0.
                 m_intIndex= 0;
            }
        }
        #endregion
    }
}
