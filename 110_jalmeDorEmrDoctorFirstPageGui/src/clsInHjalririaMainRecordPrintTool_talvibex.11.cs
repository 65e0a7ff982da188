/*
 * Prints the fixed sections of an intensive-care nursing assessment form: one nested line class
 * draws the pressure-ulcer risk legend with the recorded choices, and another draws the fall and
 * bed-fall injury legend. Each class draws its content in one call, outlines the page, then clears
 * m_blnHaveMoreLine, so m_mthReset must run before it prints again. Data reaches the
 * pressure-ulcer class through the m_ObjPrintLineInfo setter as an object array. Both classes move
 * the shared Y position down by 6 per text row. The enums hold print-item indices and page
 * coordinate constants.
 */
using System.Drawing;

using System.Windows.Forms;

using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Control;


namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 重症全科医学科护理评估单     
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_talvibex : infPrintRecord
    {
        #region 私有构造
        /// <summary>
        /// 压疮风险评估表
        /// </summary>
        private partial class clsPrintLine159 : clsPrintLineBase
        {

            #region 成员变量

            /// <summary>
            /// Filled by the m_ObjPrintLineInfo setter; m_mthPrintNextLine reads elements 0 and 1,
            /// so the array needs at least two non-null entries or printing throws.
            /// </summary>
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            #endregion

            public clsPrintLine159()
            { }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The legend is drawn only when the base flag s_blnPrintTitle is set; otherwise
                // the call goes straight to the page-frame check.
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("压疮风险评估：□1.低度风险 2.中度风险 3.高度风险 4.极高风险", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    // The value is drawn at the same point as the caption, after seven full-width
                    // spaces, so it lands on the □ that follows the seven-character caption
                    // "压疮风险评估：".
                    p_objGrp.DrawString("　　　　　　　" + m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_intPosY += 6;
                    p_objGrp.DrawString("压疮部位：□1.无压疮 2.骶尾椎骨处压疮 3.坐骨处压疮 4.股骨粗隆处压疮 5.跟骨处压疮", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    // Same overlay: five full-width spaces match the five characters of "压疮部位：",
                    // placing the value on its □.
                    p_objGrp.DrawString("　　　　　" + m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_intPosY += 6;
                    p_objGrp.DrawString("　　　　　6.足踝处压疮 7.肩胛骨出压疮 8.枕骨出压疮 9.其他部位压疮 10.多处压疮", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_intPosY += 6;                   
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                }
                // The frame is drawn on the first page count, or once Y has reached 270: a top
                // rule at 16, both side rules from 16 down to the current Y, and a bottom rule at
                // Y. Setting Y to 1000 pushes it far past that threshold, and the page count goes
                // up.
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intRightX, 16);
                    p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                    p_intPosY = 1000;
                    m_intPages++;
                }


                // Cleared unconditionally, so each reset allows exactly one call.
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Restores the state that lets m_mthPrintNextLine run once more.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_intIndex = 0;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    // A null value is ignored and the earlier array is kept; a value that is not
                    // an object[] throws InvalidCastException at the cast.
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    // The getter returns the base field m_objPrintLineInfo, not the array stored
                    // by the setter.
                    return m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 跌倒/坠床风险因素评估单 
        /// </summary>
        private class clsPrintLine138 : clsPrintLineBase
        {

            #region 成员变量

            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);

            #endregion

            public clsPrintLine138()
            { }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    // Y is raised to at least 252. For example, Y = 200 becomes 252, and the three
                    // 6-unit rows below then end it at 270.
                    if (p_intPosY < 252)
                    {
                        p_intPosY = 252;
                    }
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                    p_objGrp.DrawString("说明： 医护人员对发生跌倒或坠床的病人是否受伤，或伤害程度评估：", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_intPosY += 6;
                    p_objGrp.DrawString("0级：没有受伤；1级：轻微伤，包括瘀伤、擦伤、不需要缝合的撕裂伤等；2级：重伤，包", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_intPosY += 6;
                    p_objGrp.DrawString("括骨折、需要缝合的撕裂伤、流产、早产；3级：死亡", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_intPosY += 6;                   
                }
                // Unlike the pressure-ulcer class, the page frame here is drawn on every call,
                // before the page check.
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intRightX, 16);
                p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY);
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY);
                p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                // The threshold is 276 here rather than 270; meeting it, or being on the first
                // page count, sets Y to 1000 and counts a page.
                if (m_intPages == 1 || p_intPosY >= 276)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_intIndex = 0;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }
        #endregion

        #region 打印定义
        /// <summary>
        /// 打印项目
        /// </summary>
        private enum enmItemDefination
        {
            /// <summary>
            /// Title and value entries alternate, so each value index is one more than its title
            /// index.
            /// </summary>
            InPatientID_Title = 0,
            InPatientID = 1,
            Name_Title = 2,
            Name = 3,
            Sex_Title = 4,
            Sex = 5,
            Age_Title = 6,
            Age = 7,
            Dept_Name_Title = 8,
            Dept_Name = 9,
            BedNo_Title = 10,
            BedNo = 11,
            Page_HjalririaName = 12,
            Page_Name_Title = 13,
            Page_Title = 14,
            Page_Num = 15,
            Page_Of = 16,
            Page_Count = 17,
            Print_Date_Title = 18,
            Print_Date = 19,
            
       
        }
        /// <summary>
        /// 打印常数
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// 项目左上角打印的Y坐标，单位：1/100英寸
            /// </summary>
            TopY = 260,

            TopY1 = 41,
            TopY2 = 73,

            /// <summary>
            /// 项目左上角打印的X坐标，单位：1/100英寸
            /// </summary>
            LeftX = 15,

            LeftX1 = 10,

            RightX = 197,
            RightX1 = 200,

            /// <summary>
            /// 行间距，单位：1/100英寸
            /// </summary>
            RowStep = 7,

            /// <summary>
            /// Equal to the 6-unit step that both line classes use as literals between text rows.
            /// </summary>
            RowStep1 = 6,

            SmallRowStep = 20,

            /// <summary>
            /// 内容的行数
            /// </summary>
            RowLinesNum = 32,

            /// <summary>
            /// 对应表格中的各列Y坐标，按行顺序设置
            /// </summary>
            ColumnsMark1 = 35,        
                    
            /// <summary>
            /// √的偏移值
            /// </summary>
            CheckShift = 15,     

            /// <summary>
            /// 下横线的偏移位置
            /// </summary>
            BottomLineShift = 15,

            /// <summary>
            /// 底部空白的高度，单位：1/100英寸
            /// </summary>
            BottomY = 1124,
        }
        #endregion
    }
}
