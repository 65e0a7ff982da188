using System.Drawing;
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// The print lines of the _sz first-page print tool that no file holds, written from the tool's calls:
    /// 105-118 (babies, radiotherapy, chemotherapy) take their rows but are not in the tool's print context, so
    /// they draw nothing; 119 (住院费用) and 139 (综合医疗服务类) are printed before 120's （4）其他费用. Also the page
    /// items the page setting places (the header reads items 12 and 13), the body's last row (137 breaks the page at 270)
    /// and the operation row height, and 120's fields.
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_sz
    {
        private enum enmInHjalririaMainRecordPrintName
        {
            PlaceOfBirth = 2,
            NameSec = 12,
            PatientnameL = 13
        }
        private const int BASE_BODY_SHEIGHT = 270;
        private const int OP_LINE_HEIGHT = 6;

        private partial class clsPrintLine120
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
        }

        private abstract class clsNotPrintedLine : clsPrintLineBase
        {
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
        }

        private partial class clsPrintLine105
        {
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
        }
        private class clsPrintLine106 : clsNotPrintedLine { }
        private class clsPrintLine107 : clsNotPrintedLine
        {
            public clsPrintLine107(string p_strBaby) { }
        }
        private class clsPrintLine108 : clsNotPrintedLine { }
        private class clsPrintLine109 : clsNotPrintedLine { }
        private class clsPrintLine110 : clsNotPrintedLine { }
        private class clsPrintLine111 : clsNotPrintedLine { }
        private class clsPrintLine112 : clsNotPrintedLine { }
        private class clsPrintLine113 : clsNotPrintedLine { }
        private class clsPrintLine114 : clsNotPrintedLine { }
        private class clsPrintLine115 : clsNotPrintedLine { }
        private class clsPrintLine116 : clsNotPrintedLine { }
        private class clsPrintLine117 : clsNotPrintedLine
        {
            public clsPrintLine117(string p_strChemotherapy) { }
        }
        private class clsPrintLine118 : clsNotPrintedLine { }

        /// <summary>
        /// 住院费用：总费用、自付金额
        /// </summary>
        private class clsPrintLine119 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnQO)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("住院费用(元)：总费用              （自付金额：              ）", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY + 32);
                    }
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY + 36, m_intLeftX + 66, p_intPosY + 36);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 90, p_intPosY + 36, m_intLeftX + 114, p_intPosY + 36);
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 43, p_intPosY + 32);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 91, p_intPosY + 32);
                }
                p_intPosY = p_intPosY + 7;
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
        /// 1.综合医疗服务类：（1）一般医疗服务费 （2）一般治疗操作费 （3）护理费; 120's （4）其他费用 follows 7 below.
        /// </summary>
        private class clsPrintLine139 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnQO)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("1.综合医疗服务类：（1）一般医疗服务费：            （2）一般治疗操作费：            （3）护理费：", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY + 32);
                    }
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 72, p_intPosY + 36, m_intLeftX + 92, p_intPosY + 36);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 134, p_intPosY + 36, m_intLeftX + 154, p_intPosY + 36);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 175, p_intPosY + 36, m_intRightX, p_intPosY + 36);
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 73, p_intPosY + 32);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 135, p_intPosY + 32);
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 176, p_intPosY + 32);
                }
                p_intPosY = p_intPosY + 26;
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
    }
}
