/*
 * Prints the 普儿科入院评估表 admission assessment form through the infPrintRecord interface, drawing with
 * GDI+ onto the Graphics of each PrintPageEventArgs. A caller fills header data with
 * m_mthSetPrintInfo, or passes a ready clsPrintInfo_ChildInpatienteValuate to
 * m_mthSetPrintContent. m_mthInitPrintTool must run before printing so the fonts, pen and
 * coordinate table exist. m_mthInitPrintContent, run directly or lazily from m_objGetPrintInfo,
 * loads the stored record and builds a clsPrintContext of eight section printers, which draw in
 * order and share the running y in m_intYPos. m_mthEndPrint stores the first print time for
 * records read from the database.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Nurse.Evaluate.Gui
{
    /// <summary>
    /// 普儿科入院评估表打印控制
    /// </summary>
    public class clsChildInpatienteValuatePrintTool : infPrintRecord
    {
        /// <summary>
        /// Static, so one value is shared by every instance of the tool in the process.
        /// m_mthGetPrintMarkConfig overwrites it each time m_mthSetPrintInfo runs, reading setting
        /// 3012, so the most recent call on any instance decides the value that all instances see.
        /// </summary>
        public static bool m_blnIsPrintMark = true;

        /// <summary>
        /// Lookup table from enmItemDefination values to page coordinates for the header.
        /// m_mthInitPrintTool creates the single instance, and m_mthPrintTitleInfo asks it for the
        /// position of each header item it draws, so moving a header item means editing only the
        /// matching case here.
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// Returns the fixed page position for a header item. Items written with baseX are
            /// pulled 10 units left, while the 科别 and 床号 items use absolute x. m_mthPrintTitleInfo
            /// requests the hjalriria name, title, name, sex, age, department, bed and inpatient ID.
            /// The native-place, job and marriage slots overlap those positions (410 against 415,
            /// 520 between 460 and 585, 680 against 660), so bringing one into use means moving a
            /// neighbour.
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName,int m_length)
            {
                Font h1 = new Font("宋体", 14f, FontStyle.Bold);//表头用
                Font valueFont = new Font("宋体", 18f, FontStyle.Bold);//内容用
                float baseX = 10;

                PointF t;
                // The caller casts the enum to int before passing it in. Every case except the
                // first two returns y 200, so all patient fields share one header row that sits 20
                // units above the horizontal rule m_mthPrintTitleInfo draws at y 220; the
                // hjalriria name and form title sit higher, at 120 and 150.
                switch (p_intItemName)
                {
                    case (int)enmItemDefination.Page_HjalririaName:
                        // With baseX 10 this yields x 330. m_mthPrintTitleInfo also reads this X
                        // when it centres the form title, so shifting the hjalriria name shifts
                        // the title by the same amount.
                        t = new PointF(340 - baseX, 120f);
                        break;
                    case (int)enmItemDefination.Page_Name_Title:
                        // Only the Y of this point is used by m_mthPrintTitleInfo; the title's X
                        // is computed from the measured widths of the hjalriria name and the
                        // title, so changing this X has no effect on the page.
                        t = new PointF(340 - baseX, 150f);
                        break;
                    case (int)enmItemDefination.Name_Title:
                        // The label lands at x 50 and its value at 135, which leaves 85 units for
                        // the bold 12-point label 患者姓名： before the value begins.
                        t = new PointF(60 - baseX, 200);
                        break;
                    case (int)enmItemDefination.Name:
                        t = new PointF(145 - baseX, 200);
                        break;
                    case (int)enmItemDefination.Sex_Title:
                        t = new PointF(225 - baseX, 200f);
                        break;
                    // Sex label at 215 and value at 260: only 45 units separate them, so the value
                    // starts right after the two-character label 性别：.
                    case (int)enmItemDefination.Sex:
                        t = new PointF(270 - baseX, 200f);
                        break;
                    case (int)enmItemDefination.Age_Title:
                        t = new PointF(300 - baseX, 200f);
                        break;
                    case (int)enmItemDefination.Age:
                        // The age value starts at 340; the department label follows at 415, so an
                        // age string wider than about 75 units runs into it.
                        t = new PointF(350 - baseX, 200f);
                        break;
                    case (int)enmItemDefination.Dept_Name_Title://科别
                        t = new PointF(415, 200f);
                        break;
                    case (int)enmItemDefination.Dept_Name:
                        t = new PointF(460, 200f);
                        break;
                    case (int)enmItemDefination.NativePlace_Name_Title:
                        t = new PointF(410, 200f);
                        break;
                    case (int)enmItemDefination.NativePlace_Name:
                        t = new PointF(460, 200f);
                        break;
                    case (int)enmItemDefination.BedNo_Title://床号
                        t = new PointF(585, 200f);
                        break;
                    case (int)enmItemDefination.BedNo://床号
                        t = new PointF(630, 200f);
                        break;
                    case (int)enmItemDefination.Job_Title:
                        t = new PointF(520, 200);
                        break;
                    case (int)enmItemDefination.Job:
                        t = new PointF(570, 200);
                        break;
                    case (int)enmItemDefination.InPatientID_Title:
                        // The inpatient ID label starts at 660 and its value at 725, only 67 units
                        // before the right grid line at 792 (enmRectangleInfo.RightX), so a long
                        // ID extends past the table edge.
                        t = new PointF(670 - baseX, 200);
                        break;
                    case (int)enmItemDefination.InPatientID:
                        t = new PointF(735 - baseX, 200);
                        break;
                    case (int)enmItemDefination.Married_Title:
                        t = new PointF(690 - baseX, 200);
                        break;
                    case (int)enmItemDefination.Married:
                        t = new PointF(745 - baseX, 200);
                        break;
                    default:
                        t = new PointF(400, 400);//不在该页的内容先打印到远处,如审阅签名.
                        break;
                }
                return t;
            }
        }

        /// <summary>
        /// 打印枚举
        /// </summary>
        private enum enmItemDefination
        {
            /// <summary>
            /// 住院号
            /// </summary>
            InPatientID_Title,
            /// <summary>
            ///住院号值
            /// </summary>
            InPatientID,
            /// <summary>
            /// 姓名
            /// </summary>
            Name_Title,
            /// <summary>
            /// 姓名值
            /// </summary>
            Name,
            /// <summary>
            /// 性别
            /// </summary>
            Sex_Title,
            /// <summary>
            /// 性别值
            /// </summary>
            Sex,
            /// <summary>
            /// 年龄
            /// </summary>
            Age_Title,
            /// <summary>
            /// 年龄值
            /// </summary>
            Age,
            /// <summary>
            /// 科别
            /// </summary>
            Dept_Name_Title,
            /// <summary>
            /// 科别值
            /// </summary>
            Dept_Name,
            /// <summary>
            /// 床号
            /// </summary>
            BedNo_Title,
            /// <summary>
            /// 床号值
            /// </summary>
            BedNo,
            /// <summary>
            /// 医疗机构
            /// </summary>
            Page_HjalririaName,
            /// <summary>
            /// 表格名
            /// </summary>
            Page_Name_Title,
            /// <summary>
            /// xx年xx月...
            /// </summary>
            Page_Title,
            /// <summary>
            /// 页号
            /// </summary>
            Page_Num,
            /// <summary>
            /// 共
            /// </summary>
            Page_Of,
            /// <summary>
            /// 页数
            /// </summary>
            Page_Count,

            /// <summary>
            /// 籍贯
            /// </summary>
            NativePlace_Name_Title,
            /// <summary>
            /// 籍贯名称
            /// </summary>
            NativePlace_Name,
            /// <summary>
            /// 打印日期
            /// </summary>
            Print_Date_Title,
            /// <summary>
            /// 打印日期值
            /// </summary>
            Print_Date,

            /// <summary>
            /// 职业
            /// </summary>
            Job_Title,
            /// <summary>
            /// 职业值
            /// </summary>
            Job,
            /// <summary>
            /// 记录日期
            /// </summary>
            RecordDate ,
            /// <summary>
            /// 记录时间
            /// </summary>
            RecordTime ,

            /// <summary>
            /// 记录内容
            /// </summary>
            RecordContent ,
            /// <summary>
            /// 婚否
            /// </summary>
            Married_Title ,
            /// <summary>
            /// 婚否值
            /// </summary>
            Married ,
            /// <summary>
            /// 审阅签名
            /// </summary>
            RecordSign1,
            /// <summary>
            /// 护士签名
            /// </summary>
            RecordSign2
        }

        /// <summary>
        /// Layout constants in page units, cast to int wherever they are drawn. LeftX and RightX
        /// bound every horizontal rule the sections draw, the outer frame drawn by
        /// m_mthPrintMainRectangle starts 30 units below TopY, and BottomY is both the frame's
        /// bottom edge and the reference for the page-break test in m_mthPrintPageSub.
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// 记录表最上方边距
            /// </summary>
            TopY = 190,
            /// <summary>
            /// 记录表最左边距
            /// </summary>
            LeftX = 40,
            /// <summary>
            /// 记录表最右边距
            /// </summary>
            RightX = 792,
            /// <summary>
            /// 记录表行距
            /// </summary>
            RowStep = 25,
            /// <summary>
            /// 记录表里面小行间距
            /// </summary>
            SmallRowStep = 25,
            /// <summary>
            /// 记录表行数
            /// </summary>
            RowLinesNum = 32,
            /// <summary>
            /// 记录表之间线条纵向间隔
            /// </summary>
            ColumnsMark1 = 35,
            /// <summary>
            /// 记录表资料位置于线条的横向偏移
            /// </summary>
            CheckShift = 15,
            /// <summary>
            /// 记录表资料位置于线条的纵向偏移
            /// </summary>
            BottomLineShift = 15,
            //记录表最下方边距
            //若资料打印超出此值,将自动添加新页
            BottomY = 1025
        }


        #region class clsPrintCaseInfoParent

        /// <summary>
        /// 打印事记录单抽象类
        /// </summary>
        private abstract class clsPrintCaseInfo : clsPrintLineBase
        {
            /// <summary>
            /// 获取或设置页面信息及记录内容
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                // Reading the property returns the boxed m_blnHaveMoreLine flag, not the content
                // that was assigned, so the getter cannot be used to retrieve the record or print
                // info again.
                get
                {
                    return m_blnHaveMoreLine;
                }
                set
                {
                    // A null assignment is ignored, leaving whatever record and print info were
                    // set earlier in place instead of clearing them.
                    if (value == null)
                    {
                        return;
                    }
                    // The value must be an object[] whose slot 0 is the record and slot 1 the
                    // print info, the shape m_mthSetPrintContent builds; any other type, or
                    // elements of the wrong type, throws InvalidCastException here.
                    object[] obj = (object[])value;
                    // A null slot 0 casts to null without error; each section then sees
                    // m_objContent as null and finishes on its first call without drawing
                    // anything.
                    m_objContent = (clsChildInpatienteValuate_VO)obj[0];
                    m_objPrintInfo = (clsPrintInfo_ChildInpatienteValuate)obj[1];
                }
            }
            /// <summary>
            /// Protected, so instances exist only through the concrete section classes nested in
            /// this tool.
            /// </summary>
            protected clsPrintCaseInfo()
            {
            }//构造函数

            /// <summary>
            /// 打印对象类
            /// </summary>
            protected clsChildInpatienteValuate_VO m_objContent;
            /// <summary>
            /// Header data shared with the whole tool; among the sections only clsPrintBaseInfo
            /// reads it, for the contact phone.
            /// </summary>
            protected clsPrintInfo_ChildInpatienteValuate m_objPrintInfo;
            /// <summary>
            /// 记录边距
            /// </summary>
            protected int m_intRecBaseX = 60;
            /// <summary>
            /// 标题边距
            /// </summary>
            protected int m_intPatientInfoX = 70;
        }
        #endregion

        #region 基本信息

        /// <summary>
        /// 打印记录单基本信息
        /// </summary>
        private class clsPrintBaseInfo : clsPrintCaseInfo
        {
            /// <param name="p_intPosY">当前y坐标</param>
            /// <param name="p_objGrp">打印图形参数</param>
            /// <param name="p_fntNormalText">字体对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // With no record nothing is drawn and p_intPosY is left unchanged; clearing
                // m_blnHaveMoreLine marks this section as finished so it is not asked again.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // Two different m_intRecBaseX members meet here. The qualified one is the outer
                // const 30, used as the row step; the bare m_intRecBaseX in the DrawString calls
                // is the inherited field 60, used as the x origin, because member lookup finds the
                // inherited field before the enclosing class. Starting from 205 the first row
                // lands at 235.
                p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;

                //入院方式
                string strMode = string.IsNullOrEmpty(m_objContent.m_strINHJALRIRIAMETHOD) ? "00000000" : m_objContent.m_strINHJALRIRIAMETHOD;

                //入院诊断
                string strDiagnose = string.IsNullOrEmpty(m_objContent.m_strINHJALRIRIADIAGNOSE) ? "" : m_objContent.m_strINHJALRIRIADIAGNOSE;

                //联系电话
                string strPhone = m_objPrintInfo.m_strCellPhone;

                //过敏史
                string strSensitive = string.IsNullOrEmpty(m_objContent.m_strSENSITIVEHISTORY) ? "-1" : m_objContent.m_strSENSITIVEHISTORY;

                //过敏源
                string strSensitiveSource = string.IsNullOrEmpty(m_objContent.m_strSENSITIVEBY) ? "" : m_objContent.m_strSENSITIVEBY;

                //症状
                string strSymptom = string.IsNullOrEmpty(m_objContent.m_strSYMPTOM) ? "" : m_objContent.m_strSYMPTOM;

                //教育程度
                string strEducationDegree = string.IsNullOrEmpty(m_objContent.m_strEDUCATIONDEGREE) ? "-1" : m_objContent.m_strEDUCATIONDEGREE;

                //资料来源
                string strInfoSource = string.IsNullOrEmpty(m_objContent.m_strINFOSOURCE) ? "-1" : m_objContent.m_strINFOSOURCE;

                //资料来源其他描述
                string strInfoSourceOther = string.IsNullOrEmpty(m_objContent.m_strINFOSOURCE_OTHER) ? "" : m_objContent.m_strINFOSOURCE_OTHER;
         
                //打印内容
                if (m_blnIsFirstPrint)
                {
                    // The section name is stacked one character per line in the label column at x
                    // 52, between the grid verticals at 40 and 90, stepping 25 units down from the
                    // first row so the four characters span 75 units.
                    p_objGrp.DrawString("基", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY);
                    p_objGrp.DrawString("本", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY + 25);
                    p_objGrp.DrawString("资", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY + 50);
                    p_objGrp.DrawString("料", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY + 75);
                    // Every field row pairs a bold label at x 100 with check boxes. Each box, its
                    // tick and its caption are separate calls with hand-set x values, so moving
                    // one option means moving all three by the same amount.
                    p_objGrp.DrawString("入院方式：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 40, p_intPosY);
                    // ControlPaint.DrawCheckBox draws an empty flat box in the rectangle
                    // m_rtgGetControlPaint returns for the given x and the row y; whether the
                    // option is chosen is shown only by the separate tick drawn over it.
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(190, p_intPosY), ButtonState.Flat);
                    // Admission mode is an 8-character flag string, one '0' or '1' per box in the
                    // order 步行, 扶行, 轮椅, 车床, 抱入, 背入, 输液, 吸氧, read with Substring(i, 1). The
                    // all-zero default leaves every box blank; a stored value shorter than 8
                    // characters makes Substring throw ArgumentOutOfRangeException.
                    if (strMode.Substring(0, 1) == "1")
                    {
                        // The tick uses the 18-point m_fotRight font and is lifted 8 units above
                        // the row; its x, 185 here, is set by hand beside the box position 190
                        // passed above, not computed from it.
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 125, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("步行", m_fotValueFont, Brushes.Black, m_intRecBaseX + 145, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(260, p_intPosY), ButtonState.Flat);
                    if (strMode.Substring(1, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 198, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("扶行", m_fotValueFont, Brushes.Black, m_intRecBaseX + 218, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(330, p_intPosY), ButtonState.Flat);
                    if (strMode.Substring(2, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 268, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("轮椅", m_fotValueFont, Brushes.Black, m_intRecBaseX + 288, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(400, p_intPosY), ButtonState.Flat);
                    if (strMode.Substring(3, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 335, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("车床", m_fotValueFont, Brushes.Black, m_intRecBaseX + 355, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(470, p_intPosY), ButtonState.Flat);
                    if (strMode.Substring(4, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 406, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("抱入", m_fotValueFont, Brushes.Black, m_intRecBaseX + 426, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(540, p_intPosY), ButtonState.Flat);
                    if (strMode.Substring(5, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 475, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("背入", m_fotValueFont, Brushes.Black, m_intRecBaseX + 495, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(610, p_intPosY), ButtonState.Flat);
                    if (strMode.Substring(6, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 545, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("输液", m_fotValueFont, Brushes.Black, m_intRecBaseX + 565, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(680, p_intPosY), ButtonState.Flat);
                    // Index 7 is the last flag read, so characters past the eighth in a longer
                    // stored value are ignored.
                    if (strMode.Substring(7, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 615, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("吸氧", m_fotValueFont, Brushes.Black, m_intRecBaseX + 635, p_intPosY);

                    // Second row, 30 units lower. Diagnosis and phone are written over underscore
                    // rules, with each value starting 90 units right of its label so it lands on
                    // the rule; drawing at a point does not clip or wrap, so a long value runs
                    // past the underscores.
                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    p_objGrp.DrawString("入院诊断：_____________________________", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 40, p_intPosY);
                    p_objGrp.DrawString(strDiagnose, m_fotValueFont, Brushes.Black, m_intRecBaseX + 130, p_intPosY);

                    // The phone is taken from m_objPrintInfo, which m_mthSetPrintInfo fills from
                    // the patient's contact-person phone, not from the assessment record.
                    p_objGrp.DrawString("联系电话：__________________________", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY);
                    p_objGrp.DrawString(strPhone, m_fotValueFont, Brushes.Black, m_intRecBaseX + 490, p_intPosY);


                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    p_objGrp.DrawString("过敏病史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 40, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(190, p_intPosY), ButtonState.Flat);
                    // Allergy history is a single choice: '0' ticks 无 and '1' ticks 有. The '-1'
                    // used for an empty field matches neither, so a missing answer leaves both
                    // boxes blank instead of implying no allergy.
                    if (strSensitive == "0")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 125, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("无", m_fotValueFont, Brushes.Black, m_intRecBaseX + 145, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(260, p_intPosY), ButtonState.Flat);
                    if (strSensitive == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 198, p_intPosY - 8);
                    }


                    p_objGrp.DrawString("有", m_fotValueFont, Brushes.Black, m_intRecBaseX + 218, p_intPosY);

                    // The allergen text is printed whatever the history choice, so a source saved
                    // together with '0' still appears on the form.
                    p_objGrp.DrawString("过敏源：______________", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 240, p_intPosY);
                    p_objGrp.DrawString(strSensitiveSource, m_fotValueFont, Brushes.Black, m_intRecBaseX + 330, p_intPosY);

                    p_objGrp.DrawString("症状：_____________", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 450, p_intPosY);
                    p_objGrp.DrawString(strSymptom, m_fotValueFont, Brushes.Black, m_intRecBaseX + 505, p_intPosY);

                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(690, p_intPosY), ButtonState.Flat);
                    // The 不明确 box is ticked exactly when no symptom text is recorded, so an empty
                    // symptom field prints as unclear; any text both prints on the rule and leaves
                    // this box empty.
                    if (string.IsNullOrEmpty(strSymptom))
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 630, p_intPosY - 8);
                    }


                    p_objGrp.DrawString("不明确", m_fotValueFont, Brushes.Black, m_intRecBaseX + 650, p_intPosY);

                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    p_objGrp.DrawString("教育程度：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 40, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(190, p_intPosY), ButtonState.Flat);
                    // Education is a single choice with '1', '2', '3' for 未上学, 小学, 中学; any other
                    // value, including the '-1' default, ticks nothing.
                    if (strEducationDegree == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 125, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("未上学", m_fotValueFont, Brushes.Black, m_intRecBaseX + 145, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(260, p_intPosY), ButtonState.Flat);
                    if (strEducationDegree == "2")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 198, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("小学", m_fotValueFont, Brushes.Black, m_intRecBaseX + 218, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(330, p_intPosY), ButtonState.Flat);
                    if (strEducationDegree == "3")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 268, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("中学", m_fotValueFont, Brushes.Black, m_intRecBaseX + 288, p_intPosY);

                    // The information-source field shares the education row from x 390, so the two
                    // fields' boxes must not be moved into each other's range.
                    p_objGrp.DrawString("资料来源：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 330, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(470, p_intPosY), ButtonState.Flat);
                    // Information source is a single choice with '1' to '4' for 病人, 亲属, 朋友 and 其他;
                    // other values tick nothing.
                    if (strInfoSource == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 406, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("病人", m_fotValueFont, Brushes.Black, m_intRecBaseX + 426, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(540, p_intPosY), ButtonState.Flat);
                    if (strInfoSource == "2")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 475, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("亲属", m_fotValueFont, Brushes.Black, m_intRecBaseX + 495, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(610, p_intPosY), ButtonState.Flat);
                    if (strInfoSource == "3")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 545, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("朋友", m_fotValueFont, Brushes.Black, m_intRecBaseX + 565, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(680, p_intPosY), ButtonState.Flat);
                    if (strInfoSource == "4")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 615, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("其他_____", m_fotValueFont, Brushes.Black, m_intRecBaseX + 635, p_intPosY);
                    // The free-text other source is printed whether or not '4' is selected.
                    p_objGrp.DrawString(strInfoSourceOther, m_fotValueFont, Brushes.Black, m_intRecBaseX + 675, p_intPosY);

                    // The whole section is drawn in this one call, and clearing the flag here
                    // finishes it, so the page-break test in m_mthPrintPageSub can never split the
                    // section across two pages.
                    m_blnHaveMoreLine = false;

                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    // One more row step, then a full-width rule from LeftX 40 to RightX 792 closes
                    // the section; starting from 205, this rule falls at y 355.
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, p_intPosY, (int)enmRectangleInfo.RightX, p_intPosY);
                }
            }

            /// <summary>
            /// 重置打印,每次重新生成打印内容或需要重新开始打印的时候必须调用
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12));
            private Font m_fotSmallFont = new Font("宋体", 12f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12f);
            private Pen m_GridPen = new Pen(Color.Black, 1f);
            /// <summary>
            /// Each section owns its fonts and pen, created when m_mthSetPrintContent builds the
            /// section object; m_fotRight is used only for the tick marks.
            /// </summary>
            private Font m_fotRight = new Font("仿宋_GB2312", 18f, FontStyle.Bold);
            //多行标志
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Supplies the rectangle for each check box from an x and the current row y.
            /// </summary>
            private clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();
        }
        #endregion

        #region 营养、代谢
        /// <summary>
        /// 营养、代谢
        /// </summary>
        private class clsPrintEatAndDrink : clsPrintCaseInfo
        {
            /// <param name="p_intPosY">当前y坐标</param>
            /// <param name="p_objGrp">打印图形参数</param>
            /// <param name="p_fntNormalText">字体对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Same null guard as the other sections: without a record the section ends at once
                // and the y position does not move.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                //饮食形态
                string strBites = string.IsNullOrEmpty(m_objContent.m_strBITESUP) ? "000000" : m_objContent.m_strBITESUP;

                //食欲
                string nAppetite = string.IsNullOrEmpty(m_objContent.m_strAPPETITE) ? "-1" : m_objContent.m_strAPPETITE;

                //咀嚼困难
                string strMandication = string.IsNullOrEmpty(m_objContent.m_strMANDUCATIONDIFF) ? "-1" : m_objContent.m_strMANDUCATIONDIFF;

                //口腔粘膜
                string strOralMucosa = string.IsNullOrEmpty(m_objContent.m_strORALMUCOSA) ? "-1" : m_objContent.m_strORALMUCOSA;

                //吞咽困难
                string strDeglutition = string.IsNullOrEmpty(m_objContent.m_strDEGLUTITIONDIFF) ? "-1" : m_objContent.m_strDEGLUTITIONDIFF;

                //皮肤
                string strSkin = string.IsNullOrEmpty(m_objContent.m_strSKIN) ? "000000000000" : m_objContent.m_strSKIN;

                //皮肤其他
                string strSkinOther = string.IsNullOrEmpty(m_objContent.m_strSKIN_OTHER) ? "" : m_objContent.m_strSKIN_OTHER;

                //伤口
                string strWoundPosition = string.IsNullOrEmpty(m_objContent.m_strWOUNDPOSITION) ? "" : m_objContent.m_strWOUNDPOSITION;

                //伤口范围
                string strWoundRange = string.IsNullOrEmpty(m_objContent.m_strWOUNDRANG) ? "" : m_objContent.m_strWOUNDRANG;

                //褥疮
                string strBestSorePosition = string.IsNullOrEmpty(m_objContent.m_strBEDSOREPOSITION) ? "" : m_objContent.m_strBEDSOREPOSITION;

                //褥疮范围
                string strBestSoreRange = string.IsNullOrEmpty(m_objContent.m_strBEDSORERANG) ? "" : m_objContent.m_strBEDSORERANG;

                //引流
                string strDrainType = string.IsNullOrEmpty(m_objContent.m_strDRAINTYPE) ? "" : m_objContent.m_strDRAINTYPE;

                //引流部位
                string strDrainPosition = string.IsNullOrEmpty(m_objContent.m_strDRAINPOSITION) ? "" : m_objContent.m_strDRAINPOSITION;

                // This section starts 15 units below the previous rule where the later sections
                // use 10, so after a base-information rule at 355 its first row sits at 370.
                p_intPosY += 15;
                if (m_blnIsFirstPrint)
                {
                    // intNum is the outer row step 30, so the four characters 营养代谢 fall at y+30
                    // through y+120, beside the second to fifth rows rather than the first.
                    int intNum = clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    p_objGrp.DrawString("营", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY + intNum);
                    p_objGrp.DrawString("养", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY + intNum * 2);
                    p_objGrp.DrawString("代", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY + intNum * 3);
                    p_objGrp.DrawString("谢", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY + intNum * 4);
                    p_objGrp.DrawString("饮食形态：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 40, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(190, p_intPosY), ButtonState.Flat);
                    // Diet is a 6-flag string in the order 普食, 软饭, 半流, 米糊, 牛乳, 母乳; several may be
                    // ticked together. A non-empty stored value shorter than 6 characters makes
                    // Substring throw.
                    if (strBites.Substring(0, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 125, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("普食", m_fotValueFont, Brushes.Black, m_intRecBaseX + 145, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(260, p_intPosY), ButtonState.Flat);
                    if (strBites.Substring(1, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 198, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("软饭", m_fotValueFont, Brushes.Black, m_intRecBaseX + 218, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(330, p_intPosY), ButtonState.Flat);
                    if (strBites.Substring(2, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 268, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("半流", m_fotValueFont, Brushes.Black, m_intRecBaseX + 288, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(400, p_intPosY), ButtonState.Flat);
                    if (strBites.Substring(3, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 335, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("米糊", m_fotValueFont, Brushes.Black, m_intRecBaseX + 355, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(470, p_intPosY), ButtonState.Flat);
                    if (strBites.Substring(4, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 406, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("牛乳", m_fotValueFont, Brushes.Black, m_intRecBaseX + 426, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(540, p_intPosY), ButtonState.Flat);
                    if (strBites.Substring(5, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 475, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("母乳", m_fotValueFont, Brushes.Black, m_intRecBaseX + 495, p_intPosY);

                    // Appetite and chewing difficulty share the second row; the chewing label
                    // starts at x 445, after the third appetite option.
                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                   
                    p_objGrp.DrawString("食    欲：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 40, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(190, p_intPosY), ButtonState.Flat);
                    // Appetite is a single choice with '1', '2', '3' for 正常, 增加, 下降; the '-1'
                    // default ticks nothing.
                    if (nAppetite == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 125, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("正常", m_fotValueFont, Brushes.Black, m_intRecBaseX + 145, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(260, p_intPosY), ButtonState.Flat);
                    if (nAppetite == "2")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 198, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("增加", m_fotValueFont, Brushes.Black, m_intRecBaseX + 218, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(330, p_intPosY), ButtonState.Flat);
                    if (nAppetite == "3")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 268, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("下降", m_fotValueFont, Brushes.Black, m_intRecBaseX + 288, p_intPosY);

                    p_objGrp.DrawString("咀嚼困难：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 385, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(540, p_intPosY), ButtonState.Flat);
                    // Chewing difficulty: '0' ticks 无 and '1' ticks 有, reusing the box columns at
                    // 540 and 610 from the diet row above.
                    if (strMandication == "0")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 475, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("无", m_fotValueFont, Brushes.Black, m_intRecBaseX + 495, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(610, p_intPosY), ButtonState.Flat);
                    if (strMandication == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 545, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("有", m_fotValueFont, Brushes.Black, m_intRecBaseX + 565, p_intPosY);


                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    p_objGrp.DrawString("口腔粘膜：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 40, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(190, p_intPosY), ButtonState.Flat);
                    // Oral mucosa is a single choice with '1' to '4' for 完整, 溃疡, 红肿, 脓点.
                    if (strOralMucosa == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 125, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("完整", m_fotValueFont, Brushes.Black, m_intRecBaseX + 145, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(260, p_intPosY), ButtonState.Flat);
                    if (strOralMucosa == "2")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 198, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("溃疡", m_fotValueFont, Brushes.Black, m_intRecBaseX + 218, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(330, p_intPosY), ButtonState.Flat);
                    if (strOralMucosa == "3")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 268, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("红肿", m_fotValueFont, Brushes.Black, m_intRecBaseX + 288, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(400, p_intPosY), ButtonState.Flat);
                    if (strOralMucosa == "4")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 335, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("脓点", m_fotValueFont, Brushes.Black, m_intRecBaseX + 355, p_intPosY);

                    p_objGrp.DrawString("吞咽困难：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 460, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(610, p_intPosY), ButtonState.Flat);
                    // Swallowing difficulty: '0' ticks 无 and '1' ticks 有, placed in the columns at
                    // 610 and 680.
                    if (strDeglutition == "0")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 545, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("无", m_fotValueFont, Brushes.Black, m_intRecBaseX + 565, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(680, p_intPosY), ButtonState.Flat);
                    if (strDeglutition == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 615, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("有", m_fotValueFont, Brushes.Black, m_intRecBaseX + 635, p_intPosY);


                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    p_objGrp.DrawString("皮    肤：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 40, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(190, p_intPosY), ButtonState.Flat);
                    // Skin is a 12-flag string spread over two rows: indexes 0 to 6 here (完整 to
                    // 瘀斑) and 7 to 11 on the next row (黄疸, 脱水, 水肿, 脱屑, 其他). The all-zero default
                    // has 12 characters to match; a shorter stored value throws at the first index
                    // past its end.
                    if (strSkin.Substring(0, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 125, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("完整", m_fotValueFont, Brushes.Black, m_intRecBaseX + 145, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(260, p_intPosY), ButtonState.Flat);
                    if (strSkin.Substring(1, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 198, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("苍白", m_fotValueFont, Brushes.Black, m_intRecBaseX + 218, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(330, p_intPosY), ButtonState.Flat);
                    if (strSkin.Substring(2, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 268, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("潮红", m_fotValueFont, Brushes.Black, m_intRecBaseX + 288, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(400, p_intPosY), ButtonState.Flat);
                    if (strSkin.Substring(3, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 335, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("发绀", m_fotValueFont, Brushes.Black, m_intRecBaseX + 355, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(470, p_intPosY), ButtonState.Flat);
                    if (strSkin.Substring(4, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 406, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("皮疹", m_fotValueFont, Brushes.Black, m_intRecBaseX + 426, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(540, p_intPosY), ButtonState.Flat);
                    if (strSkin.Substring(5, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 475, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("出血点", m_fotValueFont, Brushes.Black, m_intRecBaseX + 495, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(610, p_intPosY), ButtonState.Flat);
                    if (strSkin.Substring(6, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 545, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("瘀斑", m_fotValueFont, Brushes.Black, m_intRecBaseX + 565, p_intPosY);


                    // The second skin row has no label of its own and starts its boxes at the same
                    // x 190 as the first, so it reads as a continuation of 皮肤.
                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(190, p_intPosY), ButtonState.Flat);
                    if (strSkin.Substring(7, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 125, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("黄疸", m_fotValueFont, Brushes.Black, m_intRecBaseX + 145, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(260, p_intPosY), ButtonState.Flat);
                    if (strSkin.Substring(8, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 198, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("脱水", m_fotValueFont, Brushes.Black, m_intRecBaseX + 218, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(330, p_intPosY), ButtonState.Flat);
                    if (strSkin.Substring(9, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 268, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("水肿", m_fotValueFont, Brushes.Black, m_intRecBaseX + 288, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(400, p_intPosY), ButtonState.Flat);
                    if (strSkin.Substring(10, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 335, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("脱屑", m_fotValueFont, Brushes.Black, m_intRecBaseX + 355, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(470, p_intPosY), ButtonState.Flat);
                    if (strSkin.Substring(11, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 406, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("其他：_____________________", m_fotValueFont, Brushes.Black, m_intRecBaseX + 426, p_intPosY);
                    // The free-text skin description is printed only when flag 11, the 其他 box, is
                    // set; otherwise the rule stays empty even if text is stored.
                    if (strSkin.Substring(11, 1) == "1")
                    {
                        p_objGrp.DrawString(strSkinOther, m_fotValueFont, Brushes.Black, m_intRecBaseX + 485, p_intPosY);
                    }


                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(190, p_intPosY), ButtonState.Flat);
                    // The wound box is ticked when a position text exists. The range always gets "
                    // cm" appended, so an empty range still prints " cm" on the rule.
                    if (!string.IsNullOrEmpty(strWoundPosition))
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 125, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("伤口:", m_fotValueFont, Brushes.Black, m_intRecBaseX + 145, p_intPosY);
                    p_objGrp.DrawString("部位___________", m_fotValueFont, Brushes.Black, m_intRecBaseX + 195, p_intPosY);
                    p_objGrp.DrawString(strWoundPosition, m_fotValueFont, Brushes.Black, m_intRecBaseX + 235, p_intPosY);
                    p_objGrp.DrawString( "范围____", m_fotValueFont, Brushes.Black, m_intRecBaseX + 320, p_intPosY);
                    p_objGrp.DrawString(strWoundRange+ " cm", m_fotValueFont, Brushes.Black, m_intRecBaseX + 365, p_intPosY);

                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(470, p_intPosY), ButtonState.Flat);
                    // Bedsore follows the same rule as the wound: a position text ticks the box,
                    // and the range is printed with " cm" appended even when empty.
                    if (!string.IsNullOrEmpty(strBestSorePosition))
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 406, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("褥疮:", m_fotValueFont, Brushes.Black, m_intRecBaseX + 426, p_intPosY);
                    p_objGrp.DrawString("部位___________", m_fotValueFont, Brushes.Black, m_intRecBaseX + 476, p_intPosY);
                    p_objGrp.DrawString(strBestSorePosition, m_fotValueFont, Brushes.Black, m_intRecBaseX + 516, p_intPosY);
                    p_objGrp.DrawString("范围____", m_fotValueFont, Brushes.Black, m_intRecBaseX + 601, p_intPosY);
                    p_objGrp.DrawString(strBestSoreRange+ " cm", m_fotValueFont, Brushes.Black, m_intRecBaseX + 646, p_intPosY);


                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    p_objGrp.DrawString("引    流：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 40, p_intPosY);

                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(190, p_intPosY), ButtonState.Flat);
                    // Drainage has no stored yes/no flag: an empty type ticks 无 and any type text
                    // ticks 有. Exactly one of the two conditions holds, so exactly one box is
                    // ticked.
                    if (string.IsNullOrEmpty(strDrainType))
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 125, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("无:", m_fotValueFont, Brushes.Black, m_intRecBaseX + 145, p_intPosY);

                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(260, p_intPosY), ButtonState.Flat);
                    if (!string.IsNullOrEmpty(strDrainType))
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 198, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("有", m_fotValueFont, Brushes.Black, m_intRecBaseX + 218, p_intPosY);

                    p_objGrp.DrawString("类型：_________________", m_fotValueFont, Brushes.Black, m_intRecBaseX + 240, p_intPosY);
                    p_objGrp.DrawString(strDrainType, m_fotValueFont, Brushes.Black, m_intRecBaseX + 310, p_intPosY);

                    // The drain position is printed whatever the type, so a position saved without
                    // a type appears next to a ticked 无.
                    p_objGrp.DrawString("位置：_________________", m_fotValueFont, Brushes.Black, m_intRecBaseX + 450, p_intPosY);
                    p_objGrp.DrawString(strDrainPosition, m_fotValueFont, Brushes.Black, m_intRecBaseX + 520, p_intPosY);

                    m_blnHaveMoreLine = false;

                    // With the default layout this section's closing rule falls at 580, seven rows
                    // below its first row at 370.
                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, p_intPosY, (int)enmRectangleInfo.RightX, p_intPosY);
                }
            }

            /// <summary>
            /// 重置打印,每次重新生成打印内容或需要重新开始打印的时候必须调用
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12));
            private Font m_fotSmallFont = new Font("宋体", 12f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12f);
            private Pen m_GridPen = new Pen(Color.Black, 1f);
            private Font m_fotRight = new Font("仿宋_GB2312", 18f, FontStyle.Bold);
            //多行标志
            private bool m_blnIsFirstPrint = true;

            private clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();
        }

        #endregion

        #region 呼吸
        /// <summary>
        /// 呼吸
        /// </summary>
        private class clsPrintBreath : clsPrintCaseInfo
        {
            /// <param name="p_intPosY">当前y坐标</param>
            /// <param name="p_objGrp">打印图形参数</param>
            /// <param name="p_fntNormalText">字体对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                //咳嗽
                string strCoughAche = string.IsNullOrEmpty(m_objContent.m_strCOUGHACHE) ? "" : m_objContent.m_strCOUGHACHE;

                //流涕
                string strRunningNose = string.IsNullOrEmpty(m_objContent.m_strRUNNINGNOSE) ? "" : m_objContent.m_strRUNNINGNOSE;

                //鼻塞
                string strSnuffle = string.IsNullOrEmpty(m_objContent.m_strSNUFFLE) ? "-1" : m_objContent.m_strSNUFFLE;

                //三凹征
                string strThreeDeppressSign = string.IsNullOrEmpty(m_objContent.m_strTHREEDEPRESSIONSSIGN) ? "" : m_objContent.m_strTHREEDEPRESSIONSSIGN;

                //痰液
                string strPhlegm = string.IsNullOrEmpty(m_objContent.m_strPHLEGM) ? "-1" : m_objContent.m_strPHLEGM;

                //打印内容
                p_intPosY += 10;
                if (m_blnIsFirstPrint)
                {
                    // intNum 25 is a local spacing for the two characters 呼吸, not the 30-unit row
                    // step used between rows.
                    int intNum = 25;
                    p_objGrp.DrawString("呼", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY);
                    p_objGrp.DrawString("吸", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY + intNum);

                    p_objGrp.DrawString("咳    嗽：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 40,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(190, p_intPosY), ButtonState.Flat);
                    // Cough, running nose, nasal congestion and retractions are yes/no pairs where
                    // '0' ticks 无 and '1' ticks 有; an empty field, defaulted to "" or "-1", ticks
                    // neither.
                    if (strCoughAche == "0")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 125,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("无", m_fotValueFont, Brushes.Black, m_intRecBaseX + 145,  p_intPosY);
                    // These pairs are packed tighter than in other sections, with boxes 40 to 45
                    // units apart instead of 70, so four fields fit on one row.
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(230, p_intPosY), ButtonState.Flat);

                    if (strCoughAche == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 168,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("有", m_fotValueFont, Brushes.Black, m_intRecBaseX + 188, p_intPosY);

                    p_objGrp.DrawString("流涕：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 225,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(340, p_intPosY), ButtonState.Flat);
                    if (strRunningNose == "0")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 278,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("无", m_fotValueFont, Brushes.Black, m_intRecBaseX + 298,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(385, p_intPosY), ButtonState.Flat);
                    if (strRunningNose == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 320,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("有", m_fotValueFont, Brushes.Black, m_intRecBaseX + 340,  p_intPosY);


                    p_objGrp.DrawString("鼻塞：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 380,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(495, p_intPosY), ButtonState.Flat);
                    if (strSnuffle == "0")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 430, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("无", m_fotValueFont, Brushes.Black, m_intRecBaseX + 450,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(540, p_intPosY), ButtonState.Flat);
                    if (strSnuffle == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 475, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("有", m_fotValueFont, Brushes.Black, m_intRecBaseX + 495,  p_intPosY);


                    p_objGrp.DrawString("三凹征：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 535,  p_intPosY);
                    // 三凹征 is the rightmost field; its 有 caption starts at x 730, 62 units before
                    // the right grid line at 792.
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(675, p_intPosY), ButtonState.Flat);
                    if (strThreeDeppressSign == "0")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 610,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("无", m_fotValueFont, Brushes.Black, m_intRecBaseX + 630, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(715, p_intPosY), ButtonState.Flat);
                    if (strThreeDeppressSign == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 650, p_intPosY - 8);
                    }
                    p_objGrp.DrawString("有", m_fotValueFont, Brushes.Black, m_intRecBaseX + 670,  p_intPosY);


                    // The second row carries only the sputum field, after which the section rules
                    // its closing line.
                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    p_objGrp.DrawString("痰    液：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 40,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(190, p_intPosY), ButtonState.Flat);
                    if (strPhlegm == "0"&&strPhlegm == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 125,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("无", m_fotValueFont, Brushes.Black, m_intRecBaseX + 145,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(230, p_intPosY), ButtonState.Flat);

                    if (strPhlegm == "0"||strPhlegm == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 168,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("有", m_fotValueFont, Brushes.Black, m_intRecBaseX + 188, p_intPosY);


                    m_blnHaveMoreLine = false;

                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    // With the default layout this rule falls at 650: first row at 590, second at
                    // 620, then one more step.
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, p_intPosY, (int)enmRectangleInfo.RightX, p_intPosY);
                }
            }

            /// <summary>
            /// 重置打印,每次重新生成打印内容或需要重新开始打印的时候必须调用
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12));
            private Font m_fotSmallFont = new Font("宋体", 12f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12f);
            private Pen m_GridPen = new Pen(Color.Black, 1f);
            private Font m_fotRight = new Font("仿宋_GB2312", 18f, FontStyle.Bold);
            //多行标志
            private bool m_blnIsFirstPrint = true;

            private clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();
        }

        #endregion

        #region 排泄
        /// <summary>
        /// 排泄
        /// </summary>
        private class clsPrintOut : clsPrintCaseInfo
        {
            /// <param name="p_intPosY">当前y坐标</param>
            /// <param name="p_objGrp">打印图形参数</param>
            /// <param name="p_fntNormalText">字体对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                //排尿
                string strMicturate = string.IsNullOrEmpty(m_objContent.m_strMICTURATE) ? "000000000" : m_objContent.m_strMICTURATE;

                //排尿其他
                string strMicturateOther = string.IsNullOrEmpty(m_objContent.m_strMICTURATE_OTHER) ?  ""  : m_objContent.m_strMICTURATE_OTHER;

                //尿量
                string strMicturateMeasure = string.IsNullOrEmpty(m_objContent.m_strMICTURATEMEASURE) ? "-1" : m_objContent.m_strMICTURATEMEASURE;
 
                //排便天数
                string strDefacateDays = string.IsNullOrEmpty(m_objContent.m_strDEFECATETIMES) ? "" : m_objContent.m_strDEFECATETIMES;

                //排便次数
                string strDefacateByDays = string.IsNullOrEmpty(m_objContent.m_strDEFECATEBYTIMES) ? "" : m_objContent.m_strDEFECATEBYTIMES;

                //排便几天
                string strDefacateBytimes = string.IsNullOrEmpty(m_objContent.m_strDEFECATEBYDAYS) ? "" : m_objContent.m_strDEFECATEBYDAYS;

                //排便性状描述
                string strDejectAquale = string.IsNullOrEmpty(m_objContent.m_strDEJECTAQUALE) ? "" : m_objContent.m_strDEJECTAQUALE;

                //排便性状
                string strDeject = string.IsNullOrEmpty(m_objContent.m_strDEJECTYPE) ? "-1" : m_objContent.m_strDEJECTYPE;


                //打印内容
                p_intPosY += 10;
                if (m_blnIsFirstPrint)
                {
                    // intNum is the outer row step 30, so 排 and 泄 are drawn at y+15 and y+45,
                    // between the rows rather than level with them.
                    int intNum = clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    p_objGrp.DrawString("排", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY + intNum/2);
                    p_objGrp.DrawString("泄", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY + intNum + intNum/2);

                    p_objGrp.DrawString("排    尿：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 40,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(190, p_intPosY), ButtonState.Flat);
                    // Urination is a 9-flag string: indexes 0 to 6 on this row (正常 to 尿管置) and 7,
                    // 8 on the next (膀胱造痿, 其他). A non-empty stored value shorter than 9 characters
                    // makes Substring throw.
                    if (strMicturate.Substring(0,1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 125,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("正常", m_fotValueFont, Brushes.Black, m_intRecBaseX + 145, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(260, p_intPosY), ButtonState.Flat);
                    if (strMicturate.Substring(1,1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 198,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("尿频", m_fotValueFont, Brushes.Black, m_intRecBaseX + 218, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(330, p_intPosY), ButtonState.Flat);
                    if (strMicturate.Substring(2,1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 268,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("尿痛", m_fotValueFont, Brushes.Black, m_intRecBaseX + 288, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(400, p_intPosY), ButtonState.Flat);
                    if (strMicturate.Substring(3,1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 335,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("血尿", m_fotValueFont, Brushes.Black, m_intRecBaseX + 355, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(470, p_intPosY), ButtonState.Flat);
                    if (strMicturate.Substring(4,1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 406,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("尿失禁", m_fotValueFont, Brushes.Black, m_intRecBaseX + 426, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(540, p_intPosY), ButtonState.Flat);
                    if (strMicturate.Substring(5,1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 475,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("尿潴留", m_fotValueFont, Brushes.Black, m_intRecBaseX + 495,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(610, p_intPosY), ButtonState.Flat);
                    if (strMicturate.Substring(6,1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 545,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("尿管置", m_fotValueFont, Brushes.Black, m_intRecBaseX + 565,  p_intPosY);


                    // The second urination row has no label and starts at x 190 to continue the
                    // flags from the row above.
                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(190, p_intPosY), ButtonState.Flat);
                    if (strMicturate.Substring(7, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 125,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("膀胱造痿", m_fotValueFont, Brushes.Black, m_intRecBaseX + 145,  p_intPosY);
                    // The caption 膀胱造痿 is wider than the two-character captions, so the next box
                    // is moved to 300 instead of the usual 260.
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(300, p_intPosY), ButtonState.Flat);
                    if (strMicturate.Substring(8, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 238,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("其他:______________", m_fotValueFont, Brushes.Black, m_intRecBaseX + 258,  p_intPosY);
                    // The other-urination text is printed whether or not flag 8 is set.
                    p_objGrp.DrawString(strMicturateOther, m_fotValueFont, Brushes.Black, m_intRecBaseX + 308,  p_intPosY);

                    p_objGrp.DrawString("尿量：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 426,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(540, p_intPosY), ButtonState.Flat);
                    // Urine volume is a single choice with '1', '2', '3' for 增多, 减少, 无尿, sharing
                    // the second row from x 486.
                    if (strMicturateMeasure == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 475,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("增多", m_fotValueFont, Brushes.Black, m_intRecBaseX + 495,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(610, p_intPosY), ButtonState.Flat);

                    if (strMicturateMeasure == "2")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 545,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("减少", m_fotValueFont, Brushes.Black, m_intRecBaseX + 565,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(680, p_intPosY), ButtonState.Flat);
                    if (strMicturateMeasure == "3")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 615,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("无尿", m_fotValueFont, Brushes.Black, m_intRecBaseX + 635,  p_intPosY);


                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    // Defecation uses three free-text blanks: after 次数 it shows
                    // m_strDEFECATETIMES, after 次/日 m_strDEFECATEBYTIMES, and inside 次_____天
                    // m_strDEFECATEBYDAYS. Check the field, not the local variable's name, when
                    // moving them.
                    p_objGrp.DrawString("排    便：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 40,  p_intPosY);
                    p_objGrp.DrawString("次数:_______", m_fotValueFont, Brushes.Black, m_intRecBaseX + 130,  p_intPosY);
                    p_objGrp.DrawString(strDefacateDays, m_fotValueFont, Brushes.Black, m_intRecBaseX + 175,  p_intPosY);
                    p_objGrp.DrawString("次/日:____", m_fotValueFont, Brushes.Black, m_intRecBaseX + 250,  p_intPosY);
                    p_objGrp.DrawString(strDefacateByDays, m_fotValueFont, Brushes.Black, m_intRecBaseX + 310,  p_intPosY);
                    p_objGrp.DrawString("次_____天", m_fotValueFont, Brushes.Black, m_intRecBaseX + 340,  p_intPosY);
                    p_objGrp.DrawString(strDefacateBytimes, m_fotValueFont, Brushes.Black, m_intRecBaseX + 360,  p_intPosY);
                    p_objGrp.DrawString("粪便性状__________", m_fotValueFont, Brushes.Black, m_intRecBaseX + 430,  p_intPosY);
                    // The stool description text sits on its rule at x 560 and is printed
                    // independently of the two boxes that follow.
                    p_objGrp.DrawString(strDejectAquale, m_fotValueFont, Brushes.Black, m_intRecBaseX + 500,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(650, p_intPosY), ButtonState.Flat);
                    // Stool type is a single choice: '1' ticks 失禁 and '2' ticks 造屡口; the '-1'
                    // default ticks neither.
                    if (strDeject == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 585,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("失禁", m_fotValueFont, Brushes.Black, m_intRecBaseX + 605,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(710, p_intPosY), ButtonState.Flat);
                    if (strDeject == "2")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 645,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("造屡口", m_fotValueFont, Brushes.Black, m_intRecBaseX + 665,  p_intPosY);


                    m_blnHaveMoreLine = false;

                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    // With the default layout the first row is at 660 and this rule at 750.
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, p_intPosY, (int)enmRectangleInfo.RightX, p_intPosY);
                }
            }

            /// <summary>
            /// 重置打印,每次重新生成打印内容或需要重新开始打印的时候必须调用
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12));
            private Font m_fotSmallFont = new Font("宋体", 12f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12f);
            private Pen m_GridPen = new Pen(Color.Black, 1f);
            private Font m_fotRight = new Font("仿宋_GB2312", 18f, FontStyle.Bold);
            //多行标志
            private bool m_blnIsFirstPrint = true;

            private clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();
        }

        #endregion

        #region 活动与休息
        /// <summary>
        /// 活动与休息
        /// </summary>
        private class clsPrintRunAndSleep : clsPrintCaseInfo
        {
            /// <param name="p_intPosY">当前y坐标</param>
            /// <param name="p_objGrp">打印图形参数</param>
            /// <param name="p_fntNormalText">字体对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                //自理能力
                string strSelfSolve = string.IsNullOrEmpty(m_objContent.m_strSELFSOLVE) ? "-1" : m_objContent.m_strSELFSOLVE;

                //活动后气促
                string strActionAfterPant = string.IsNullOrEmpty(m_objContent.m_strANHELATIONAFTERSPORT) ? "-1" : m_objContent.m_strANHELATIONAFTERSPORT;

                //疲劳
                string strLanguor = string.IsNullOrEmpty(m_objContent.m_strLANGUOR) ? "-1" : m_objContent.m_strLANGUOR;

                //四肢活动
                string strLimbsActivity = string.IsNullOrEmpty(m_objContent.m_strLIMBSACTIVITY) ? "000000" : m_objContent.m_strLIMBSACTIVITY;

                //肢体活动位置
                string strLimbsActivityPosition = string.IsNullOrEmpty(m_objContent.m_strLIMBSACTIVITY_POSITION) ? "" : m_objContent.m_strLIMBSACTIVITY_POSITION;

                //睡眠
                string strSleep = string.IsNullOrEmpty(m_objContent.m_strSLEEP) ? "-1" : m_objContent.m_strSLEEP;

                //体重
                string strWeight = string.IsNullOrEmpty(m_objContent.m_strWEIGHT) ? "" : m_objContent.m_strWEIGHT;

                //身高
                string strHeight = string.IsNullOrEmpty(m_objContent.m_strHEIGHT) ? "" : m_objContent.m_strHEIGHT;


                //打印内容
                p_intPosY += 10;
                if (m_blnIsFirstPrint)
                {
                    // intNum 20 spaces the four characters 活动睡眠 at y, y+20, y+40 and y+60, inside
                    // the section's three rows.
                    int intNum = 20;
                    p_objGrp.DrawString("活", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY);
                    p_objGrp.DrawString("动", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY + intNum);
                    p_objGrp.DrawString("睡", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY + intNum*2);
                    p_objGrp.DrawString("眠", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY + intNum*3);

                    p_objGrp.DrawString("自理能力：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 40,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(190, p_intPosY), ButtonState.Flat);
                    // Self-care is a single choice with '1', '2', '3' for 自我照顾, 需协助, 完全依赖; the
                    // boxes sit wider apart here because the captions are four and three
                    // characters long.
                    if (strSelfSolve == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 125,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("自我照顾", m_fotValueFont, Brushes.Black, m_intRecBaseX + 145,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(285, p_intPosY), ButtonState.Flat);

                    if (strSelfSolve == "2")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 223,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("需协助", m_fotValueFont, Brushes.Black, m_intRecBaseX + 243, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(365, p_intPosY), ButtonState.Flat);
                    if (strSelfSolve == "3")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 303,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("完全依赖", m_fotValueFont, Brushes.Black, m_intRecBaseX + 323,  p_intPosY);

                    p_objGrp.DrawString("活动后气促：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 403,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(570, p_intPosY), ButtonState.Flat);
                    // Breathlessness after activity: '0' ticks 无 and '1' ticks 有.
                    if (strActionAfterPant == "0")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 505,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("无", m_fotValueFont, Brushes.Black, m_intRecBaseX + 525, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(610, p_intPosY), ButtonState.Flat);
                    if (strActionAfterPant == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 545,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("有", m_fotValueFont, Brushes.Black, m_intRecBaseX + 565,  p_intPosY);


                    p_objGrp.DrawString("疲劳：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 595,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(710, p_intPosY), ButtonState.Flat);
                    // Fatigue is the rightmost field of the row: '0' ticks 无 and '1' ticks 有, and
                    // its 有 caption starts at x 765, 27 units before the right grid line at 792.
                    if (strLanguor == "0")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 645,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("无", m_fotValueFont, Brushes.Black, m_intRecBaseX + 665,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(750, p_intPosY), ButtonState.Flat);
                    if (strLanguor == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 685,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("有", m_fotValueFont, Brushes.Black, m_intRecBaseX + 705,  p_intPosY);


                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    p_objGrp.DrawString("四肢活动：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 40,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(190, p_intPosY), ButtonState.Flat);
                    // Limb activity is a 6-flag string in the order 自如, 无力, 不协调, 偏瘫, 全瘫, 截瘫; a
                    // non-empty stored value shorter than 6 characters makes Substring throw.
                    if (strLimbsActivity.Substring(0,1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 125,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("自如", m_fotValueFont, Brushes.Black, m_intRecBaseX + 145,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(260, p_intPosY), ButtonState.Flat);
                    if (strLimbsActivity.Substring(1, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 198,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("无力", m_fotValueFont, Brushes.Black, m_intRecBaseX + 218,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(330, p_intPosY), ButtonState.Flat);
                    if (strLimbsActivity.Substring(2, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 268,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("不协调", m_fotValueFont, Brushes.Black, m_intRecBaseX + 288,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(410, p_intPosY), ButtonState.Flat);
                    if (strLimbsActivity.Substring(3, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 345,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("偏瘫", m_fotValueFont, Brushes.Black, m_intRecBaseX + 365,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(480, p_intPosY), ButtonState.Flat);
                    if (strLimbsActivity.Substring(4, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 416,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("全瘫", m_fotValueFont, Brushes.Black, m_intRecBaseX + 436, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(550, p_intPosY), ButtonState.Flat);
                    if (strLimbsActivity.Substring(5, 1) == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 485,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("截瘫", m_fotValueFont, Brushes.Black, m_intRecBaseX + 505, p_intPosY);

                    p_objGrp.DrawString("瘫疾部位:___________", m_fotValueFont, Brushes.Black, m_intRecBaseX + 555,  p_intPosY);
                    // The paralysis location text is printed whatever the flags, on the rule that
                    // starts at x 615.
                    p_objGrp.DrawString(strLimbsActivityPosition, m_fotValueFont, Brushes.Black, m_intRecBaseX + 640,  p_intPosY);



                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    p_objGrp.DrawString("睡    眠：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 40, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(190, p_intPosY), ButtonState.Flat);
                    // Sleep is a single choice with '1', '2', '3' for 正常, 紊乱, 难入睡.
                    if (strSleep == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 125,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("正常", m_fotValueFont, Brushes.Black, m_intRecBaseX + 145,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(260, p_intPosY), ButtonState.Flat);
                    if (strSleep == "2")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 198, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("紊乱", m_fotValueFont, Brushes.Black, m_intRecBaseX + 218, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(330, p_intPosY), ButtonState.Flat);
                    if (strSleep == "3")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 268,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("难入睡", m_fotValueFont, Brushes.Black, m_intRecBaseX + 288,  p_intPosY);

                    p_objGrp.DrawString("体重：________", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 358, p_intPosY);
                    // Weight and height are printed as stored text; no unit is appended, unlike
                    // the wound and bedsore ranges.
                    p_objGrp.DrawString(strWeight, m_fotValueFont, Brushes.Black, m_intRecBaseX + 418,  p_intPosY);

                    p_objGrp.DrawString("身高：________", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 498,  p_intPosY);
                    p_objGrp.DrawString(strHeight, m_fotValueFont, Brushes.Black, m_intRecBaseX + 558,  p_intPosY);


                    m_blnHaveMoreLine = false;

                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    // With the default layout the rows fall at 760, 790 and 820 and this rule at
                    // 850.
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, p_intPosY, (int)enmRectangleInfo.RightX, p_intPosY);
                }
            }

            /// <summary>
            /// 重置打印,每次重新生成打印内容或需要重新开始打印的时候必须调用
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12));
            private Font m_fotSmallFont = new Font("宋体", 12f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12f);
            private Pen m_GridPen = new Pen(Color.Black, 1f);
            private Font m_fotRight = new Font("仿宋_GB2312", 18f, FontStyle.Bold);
            //多行标志
            private bool m_blnIsFirstPrint = true;

            private clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();
        }

        #endregion

        #region 意识
        /// <summary>
        /// 意识
        /// </summary>
        private class clsPrintConsciousness : clsPrintCaseInfo
        {
            /// <param name="p_intPosY">当前y坐标</param>
            /// <param name="p_objGrp">打印图形参数</param>
            /// <param name="p_fntNormalText">字体对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                //意识状态
                string strState = string.IsNullOrEmpty(m_objContent.m_strCONSCIOUSNESS) ? "-1" : m_objContent.m_strCONSCIOUSNESS;

                //疼痛部位
                string strAchePosition = string.IsNullOrEmpty(m_objContent.m_strACHEPOSITION) ? "" : m_objContent.m_strACHEPOSITION;

                //持续间歇
                string strAcheForLong = string.IsNullOrEmpty(m_objContent.m_strACHEFORLONG) ? "-1" : m_objContent.m_strACHEFORLONG;

                //抽搐
                string strTwitch = string.IsNullOrEmpty(m_objContent.m_strTWITCHPOSITION) ? "" : m_objContent.m_strTWITCHPOSITION;


                //打印内容
                p_intPosY += 10;
                if (m_blnIsFirstPrint)
                {
                    // intNum 25 spaces the two characters of the section name; the name is drawn
                    // from the first row down.
                    int intNum = 25;
                    p_objGrp.DrawString("认", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY);
                    p_objGrp.DrawString("识", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY + intNum);

                    // The label ends with 呼之, so the two options read as 呼之能应 and 呼之不应: '0' ticks
                    // 能应 and '1' ticks 不应.
                    p_objGrp.DrawString("意识状态：呼之 ", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 40,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(240, p_intPosY), ButtonState.Flat);
                    if (strState == "0")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 175, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("能应", m_fotValueFont, Brushes.Black, m_intRecBaseX + 195, p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(305, p_intPosY), ButtonState.Flat);
                    if (strState == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 243, p_intPosY - 8);
                    }

                    p_objGrp.DrawString("不应", m_fotValueFont, Brushes.Black, m_intRecBaseX + 263, p_intPosY);


                    p_objGrp.DrawString("疼痛：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 315,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(425, p_intPosY), ButtonState.Flat);
                    // Pain has no yes/no flag: an empty position ticks 无 and any position text
                    // ticks 有, so exactly one of the two boxes is ticked.
                    if (string.IsNullOrEmpty(strAchePosition))
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 360,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("无", m_fotValueFont, Brushes.Black, m_intRecBaseX + 380,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(470, p_intPosY), ButtonState.Flat);
                    if (!string.IsNullOrEmpty(strAchePosition))
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 406,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("有", m_fotValueFont, Brushes.Black, m_intRecBaseX + 426,  p_intPosY);
                    p_objGrp.DrawString("部位：_________", m_fotValueFont, Brushes.Black, m_intRecBaseX + 450, p_intPosY);
                    p_objGrp.DrawString(strAchePosition, m_fotValueFont, Brushes.Black, m_intRecBaseX + 515, p_intPosY);

                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(660, p_intPosY), ButtonState.Flat);
                    // Pain duration is ticked separately: '0' for 持续 and '1' for 间歇, independent
                    // of whether a pain position is recorded.
                    if (strAcheForLong == "0")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 595,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("持续", m_fotValueFont, Brushes.Black, m_intRecBaseX + 615,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(720, p_intPosY), ButtonState.Flat);
                    if (strAcheForLong == "1")
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 655,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("间歇", m_fotValueFont, Brushes.Black, m_intRecBaseX + 675,  p_intPosY);


                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    p_objGrp.DrawString("抽    搐", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 40,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(190, p_intPosY), ButtonState.Flat);
                    // Convulsion follows the same rule as pain: an empty position ticks 无, any
                    // text ticks 有 and is printed on the long rule.
                    if (string.IsNullOrEmpty(strTwitch))
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 125,  p_intPosY - 8);
                    }

                    p_objGrp.DrawString("无", m_fotValueFont, Brushes.Black, m_intRecBaseX + 145,  p_intPosY);
                    ControlPaint.DrawCheckBox(p_objGrp, m_objCPaint.m_rtgGetControlPaint(260, p_intPosY), ButtonState.Flat);
                    if (!string.IsNullOrEmpty(strTwitch))
                    {
                        p_objGrp.DrawString("√", m_fotRight, Brushes.Black, m_intRecBaseX + 198, p_intPosY - 8);
                    }


                    p_objGrp.DrawString("有", m_fotValueFont, Brushes.Black, m_intRecBaseX + 218, p_intPosY);

                    p_objGrp.DrawString("部位：_______________________________________________", m_fotValueFont, Brushes.Black, m_intRecBaseX + 250, p_intPosY);
                    p_objGrp.DrawString(strTwitch, m_fotValueFont, Brushes.Black, m_intRecBaseX + 300,  p_intPosY);

                    m_blnHaveMoreLine = false;

                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                    // With the default layout the rows fall at 860 and 890 and this rule at 920.
                    p_objGrp.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, p_intPosY, (int)enmRectangleInfo.RightX, p_intPosY);
                }
            }

            /// <summary>
            /// 重置打印,每次重新生成打印内容或需要重新开始打印的时候必须调用
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12));
            private Font m_fotSmallFont = new Font("宋体", 12f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12f);
            private Pen m_GridPen = new Pen(Color.Black, 1f);
            private Font m_fotRight = new Font("仿宋_GB2312", 18f, FontStyle.Bold);
            //多行标志
            private bool m_blnIsFirstPrint = true;

            private clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();
        }

        #endregion

        #region 其他
        /// <summary>
        /// 其他
        /// </summary>
        private class clsPrintOthers : clsPrintCaseInfo
        {
            /// <param name="p_intPosY">当前y坐标</param>
            /// <param name="p_objGrp">打印图形参数</param>
            /// <param name="p_fntNormalText">字体对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                //打印内容
                string strState = string.IsNullOrEmpty(m_objContent.m_strOTHER) ? "-1" : m_objContent.m_strOTHER;

                // The free-text section starts 10 units below the previous rule; with the default
                // layout it is drawn at 930.
                p_intPosY += 10;
                if (m_blnIsFirstPrint)
                {
                    int intNum = 20;
                    p_objGrp.DrawString("其", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY);
                    p_objGrp.DrawString("他", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY + intNum);
                    p_objGrp.DrawString("补", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY + intNum*2);
                    p_objGrp.DrawString("充", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 8, p_intPosY + intNum*3);

                    // The text is drawn at a point, so it is not wrapped to the table width; line
                    // breaks inside the text are honoured. When m_strOTHER is empty, strState
                    // holds "-1" and that text is printed.
                    p_objGrp.DrawString(strState, m_fotValueFont, Brushes.Black, m_intRecBaseX + 40,  p_intPosY);

                    // No closing rule is drawn for this section; the bottom of the frame at 1025
                    // closes it, and y advances one row step to 960.
                    m_blnHaveMoreLine = false;
                    p_intPosY += clsChildInpatienteValuatePrintTool.m_intRecBaseX;
                }
            }

            /// <summary>
            /// 重置打印,每次重新生成打印内容或需要重新开始打印的时候必须调用
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12));
            private Font m_fotSmallFont = new Font("宋体", 12f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 12f);
            private Pen m_GridPen = new Pen(Color.Black, 1f);
            private Font m_fotRight = new Font("仿宋_GB2312", 18f, FontStyle.Bold);
            //多行标志
            private bool m_blnIsFirstPrint = true;

            private clsPublicControlPaint m_objCPaint = new clsPublicControlPaint();
        }
        #endregion

        #region 护士签名

        /// <summary>
        /// 护士签名
        /// </summary>
        private class clsNurseSign : clsPrintCaseInfo
        {
            /// <summary>
            /// Signer list of the record, refreshed from m_objContent on every call to
            /// m_mthPrintNextLine.
            /// </summary>
            private clsEmrSigns_VO[] m_signVO;
            /// <param name="p_intPosY">当前y坐标</param>
            /// <param name="p_objGrp">打印图形参数</param>
            /// <param name="p_fntNormalText">字体对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                m_signVO = m_objContent.objSignerArr;

                string strNurseSign = string.Empty;
                string strMasterNurse = string.Empty;
                // Signers are grouped by the control they were entered in: names from
                // m_txtNurseSign join the recording-nurse text and names from m_txtMasterNurse the
                // head-nurse text, each followed by a space, so two nurse signers give "A B ".
                // Signers from any other control are skipped. Each signer must carry an
                // objEmployee.
                if (m_signVO != null)
                {
                    //设置创建者
                    for (int i = 0; i < m_signVO.Length; i++)
                    {
                        #region 签名

                        if (m_signVO[i].controlName == "m_txtNurseSign")
                        {
                            strNurseSign += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                            strNurseSign += " ";
                        }
                        else if (m_signVO[i].controlName == "m_txtMasterNurse")
                        {
                            strMasterNurse += m_signVO[i].objEmployee.m_strLASTNAME_VCHR;
                            strMasterNurse += " ";
                        }
                        #endregion
                    }
                }


                string strRecordTime=  "记录时间：";

                // DateTime.MinValue stands for no record date; the spaced 年 月 日 时 分 template is
                // printed in its place, otherwise the date uses the pattern yyyy年MM月dd日 HH时mm分.
                strRecordTime +=  m_objContent.m_dtmRecordDate == DateTime.MinValue  ? "      年    月    日    时    分" :  m_objContent.m_dtmRecordDate.ToString("yyyy年MM月dd日 HH时mm分");
              


                string strReadTime = "审阅时间：";
                // The review date keeps only day precision, with the same MinValue-to-template
                // rule as the record time.
                strReadTime += m_objContent.m_dtmMMASTERNURSESIGNDATE == DateTime.MinValue ? "      年    月    日" : m_objContent.m_dtmMMASTERNURSESIGNDATE.ToString("yyyy年MM月dd日");

                if (m_blnIsFirstPrint)
                {
                    // The signature row is drawn at the fixed y 1035, ignoring p_intPosY, so it
                    // lands 10 units below the frame's bottom line at 1025 on whichever page this
                    // section is reached.
                    p_objGrp.DrawString("记录护士：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 20, 1035);
                    p_objGrp.DrawString(strNurseSign, m_fotValueFont, Brushes.Black, m_intRecBaseX + 50, 1035);
                    p_objGrp.DrawString(strRecordTime, m_fotValueFont, Brushes.Black, m_intRecBaseX + 130, 1035);

                    p_objGrp.DrawString("护长：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, 1035);
                    p_objGrp.DrawString(strMasterNurse, m_fotValueFont, Brushes.Black, m_intRecBaseX + 450, 1035);
                    p_objGrp.DrawString(strReadTime, m_fotValueFont, Brushes.Black, m_intRecBaseX + 510, 1035);

                    m_blnHaveMoreLine = false;
                    // Advancing p_intPosY by 25 moves the shared y, which with the default layout
                    // goes from 960 to 985 before m_mthPrintPageSub adds its gap for the signature
                    // marks.
                    p_intPosY += 25;
                }
            }

            /// <summary>
            /// 重置打印,每次重新生成打印内容或需要重新开始打印的时候必须调用
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12));
            /// <summary>
            /// The signature row uses 10.5-point fonts, smaller than the 12-point fonts of the
            /// sections above.
            /// </summary>
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);
            private Pen m_GridPen = new Pen(Color.Black, 1f);
            //多行标志
            private bool m_blnIsFirstPrint = true;
        }
        #endregion

        /// <summary>
        /// Footer page number; incremented at each page break and set back to 1 after the last page
        /// so the next print job numbers from 1.
        /// </summary>
        private int m_intCurrentPage = 1;
        /// <summary>
        /// Running y passed by reference to every section printer. It is reset to this starting
        /// value after the last page and in m_mthDisposePrintTools.
        /// </summary>
        private int m_intYPos = 205;//165+2*20

        /// <summary>
        /// 设置打印信息
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient,DateTime p_dtmOpenDate)
        {
            // Marks the tool as backed by the database, so m_objGetPrintInfo may load the record
            // lazily and m_mthEndPrint may write the first print date.
            m_blnIsFromDataSource = true;
            m_objPatient = p_objPatient;

            // A new print info object replaces any earlier one, so header data from a previous
            // patient is never carried over.
            m_objPrintInfo = new clsPrintInfo_ChildInpatienteValuate();
            if (m_objPatient != null)
            {
                string strBedNumber; string strDeptName; string strAreaName;
                clsMessageDomain objMessages = new clsMessageDomain();
                // Looks up bed, department and area for the register ID as of the open date,
                // through clsMessageDomain.
                objMessages.m_lngGetmessagebyid(m_objPatient.m_strREGISTERID_CHR, p_dtmOpenDate, out strBedNumber, out strDeptName, out strAreaName);
                // The looked-up values are used only when all three are non-empty; if any is
                // blank, all three come from the patient object instead, so bed, department and
                // area always come from one source.
                if (strBedNumber != "" && strDeptName != "" && strAreaName != "")
                {
                    m_objPrintInfo.m_strBedName = strBedNumber;
                    m_objPrintInfo.m_strDeptName = strDeptName;
                    m_objPrintInfo.m_strAreaName = strAreaName;
                 
                }
                else
                {
                    m_objPrintInfo.m_strBedName = m_objPatient.m_strCODE_CHR;
                    m_objPrintInfo.m_strDeptName = m_objPatient.m_strDeptName;
                    m_objPrintInfo.m_strAreaName = m_objPatient.m_strAreaName;
                }
             
             
            }
            else
            {
                // With no patient all header strings are empty rather than null, so the DrawString
                // calls in m_mthPrintTitleInfo still receive strings.
                m_objPrintInfo.m_strBedName = "";
                m_objPrintInfo.m_strDeptName = "";
                m_objPrintInfo.m_strAreaName = "";
            }

            // Each remaining field repeats the null check, giving empty strings or
            // DateTime.MinValue without a patient; an empty inpatient ID later makes
            // m_mthInitPrintContent skip the record lookup.
            m_objPrintInfo.m_strInPatentID = m_objPatient != null ? m_objPatient.m_strHISInPatientID : "";
            m_objPrintInfo.m_strPatientName = m_objPatient != null ? m_objPatient.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = m_objPatient != null ? m_objPatient.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = m_objPatient != null ? m_objPatient.m_strAGELONG_CHR : "";
            m_objPrintInfo.m_dtmInPatientDate = m_objPatient != null ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            
            m_objPrintInfo.m_strCellPhone = m_objPatient != null ? m_objPatient.m_strCONTACTPERSONPHONE_VCHR : "";
            m_objPrintInfo.m_dtmHISInDate = m_objPatient != null ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;
            m_objPrintInfo.m_strHISInPatientID = m_objPatient != null ? m_objPatient.m_strHISInPatientID : "";
            // The register ID is the key for loading the record in m_mthInitPrintContent and for
            // writing the first print date in m_mthEndPrint.
            m_strRegisterID = m_objPatient == null ? "" : m_objPatient.m_strREGISTERID_CHR;

            //2013-12-27是否打印凭证,查询配置表3012
            m_mthGetPrintMarkConfig();
        }

        /// <summary>
        /// 是否显示凭证
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            // Setting "3012" is read for the current hjalriria. Only "0" turns the print mark off;
            // any other value, including an empty one, turns it on.
            string strValue = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (strValue == "0")//0不打印
            {
                m_blnIsPrintMark = false;
            }
            else
            {
                m_blnIsPrintMark = true;
            }
        }

        /// <summary>
        /// 初始化生成打印内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared before the guard, so m_objGetPrintInfo does not call this method again even
            // when it returns early below.
            m_blnWantInit = false;
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            clsTrackRecordContent objRecord = new clsTrackRecordContent();

            // A record is looked up only when there is an inpatient ID and a real open date;
            // otherwise the content is null and the form prints header, frame and signature row
            // with empty sections.
            if (m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                //若是新建记录且病人信息为空, 则设置记录为空
                m_objRecordContent = null;
            }
            else
            {
                // The domain is kept in m_objRecordsDomain for m_mthEndPrint. It stays null when
                // the lookup is skipped, and then the record content is null too, so
                // m_mthEndPrint's guard never reaches it.
                m_objRecordsDomain = new clsDiseaseTrackDomain(enmDiseaseTrackType.GENERALINPATIENTVALUATE);
                // The open date formatted as yyyy-MM-dd HH:mm:ss selects the record; m_mthEndPrint
                // formats it the same way, so both calls address the same record.
                long lngRes = m_objRecordsDomain.m_lngGetRecordContent(m_strRegisterID,
                                                                       m_objPrintInfo.m_dtmOpenDate.ToString(
                                                                           "yyyy-MM-dd HH:mm:ss"), ref objRecord);
                // On a failed lookup the content is cleared, so nothing built earlier stays in
                // place. Direct cast, so a record of another type throws InvalidCastException here.
                m_objRecordContent = lngRes <= 0 ? null : (clsChildInpatienteValuate_VO)objRecord;
            }
            // The record is stored on the print info before the section printers are built,
            // because m_mthSetPrintContent passes this object to the sections together with the
            // record.
            m_objPrintInfo.m_objRecordContent = m_objRecordContent;
            m_mthSetPrintValue();
            m_mthSetPrintContent(m_objPrintInfo.m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);
            m_blnIsFromDataSource = true;
        }

        /// <summary>
        /// 设置打印参数中的值
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // Defaults to the current time; a record that already has a first print date keeps it.
            // m_mthEndPrint writes this value only for records without one, so the stored date is
            // never replaced.
            m_dtmFirstPrintTime = DateTime.Now;
            if (m_objRecordContent != null && m_objRecordContent.m_dtmFirstPrintDate != DateTime.MinValue)
            {
                m_dtmFirstPrintTime = m_objRecordContent.m_dtmFirstPrintDate;
            }
        }

        /// <summary>
        /// 设置打印内容
        /// </summary>
        /// <param name="p_objPrintContent">打印记录单对象</param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            m_blnWantInit = false;

            // The check compares the runtime class name, so a null argument throws
            // NullReferenceException and a derived class is rejected; on a mismatch a message is
            // shown and the earlier content stays in place.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_ChildInpatienteValuate")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }
            // Content supplied this way is not treated as database-backed: m_objGetPrintInfo
            // returns it without loading, and m_mthEndPrint skips the first-print update.
            m_blnIsFromDataSource = false;

            m_objPrintInfo = (clsPrintInfo_ChildInpatienteValuate)p_objPrintContent;
            m_objRecordContent = m_objPrintInfo.m_objRecordContent;
            m_mthSetPrintValue();
            m_mthSetPrintContent(m_objPrintInfo.m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);
        }

        /// <summary>
        /// 绘制记录单表格
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintMainRectangle(PrintPageEventArgs e)
        {
            //以下四行为画总的竖线
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, 190 + 30, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.BottomY);
            // The verticals at x 40, 90 and 792 run from y 220, the header rule, down to BottomY
            // 1025; the 50-unit strip between 40 and 90 is the column where sections stack their
            // names.
            e.Graphics.DrawLine(m_GridPen,
                                (int)enmRectangleInfo.LeftX + 50,
                                (int)enmRectangleInfo.TopY + 30, (int)enmRectangleInfo.LeftX + 50,
                                (int)enmRectangleInfo.BottomY);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.TopY + 30, (int)enmRectangleInfo.RightX,
                                (int)enmRectangleInfo.BottomY);

            //以下画总的横线
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.BottomY, (int)enmRectangleInfo.LeftX,
                                (int)enmRectangleInfo.BottomY);
        }

        /// <summary>
        /// 获取打印对象
        /// </summary>
        /// <returns>打印记录单对象</returns>
        public object m_objGetPrintInfo()
        {
            // For database-backed use the first call after m_mthSetPrintInfo loads the record; for
            // content given through m_mthSetPrintContent the stored object is returned as is.
            if (m_blnIsFromDataSource)
            {
                if (m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }

                // m_mthInitPrintContent clears m_blnWantInit, so later calls return m_objPrintInfo
                // without loading the record again.
                if (m_blnWantInit)
                {
                    m_mthInitPrintContent();
                }
            }
            return m_objPrintInfo;
        }

        #region 覆盖基类方法
        /// <summary>
        /// Nothing is set up here; fonts, pen, brush and page settings come from
        /// m_mthInitPrintTool.
        /// </summary>
        public clsChildInpatienteValuatePrintTool()
        {

        }
        /// <summary>
        /// Must run before the first page: it creates the header fonts, grid pen, brush and the
        /// coordinate table that m_mthPrintTitleInfo and m_mthPrintMainRectangle use. m_fotItemHead
        /// is static, so this also replaces the label font for every other instance.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("宋体", 18.0F, FontStyle.Bold);
            m_fotHeaderFont = new Font("宋体", 12F, FontStyle.Bold);
            m_fotItemHead = new Font("宋体", 12F, FontStyle.Bold);
            m_fotSmallFont = new Font("宋体", 12F);
            m_fotHjalririaFont = new Font("宋体", 14f, FontStyle.Bold);
            m_fotChildFont = new Font("宋体", 18f, FontStyle.Bold); ;
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();
        }

        /// <summary>
        /// Disposes the title, header and small fonts, the grid pen and the brush, then resets the
        /// y position to 205; after this, m_mthInitPrintTool must run again before another page is
        /// printed.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();

            m_intYPos = 205;
        }


        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The argument is cast to PrintEventArgs; any other type throws InvalidCastException.
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印页
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be the PrintPageEventArgs of the page being printed; a different
            // type throws InvalidCastException.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
            // The update applies only to a database-backed print with an inpatient ID and a loaded
            // record; m_objPrintInfo must already be set when m_blnIsFromDataSource is true.
            if (m_blnIsFromDataSource && m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_objRecordContent != null)
            {
                // Only an uncancelled job on a record without a first print date writes
                // m_dtmFirstPrintTime, so the stored first print date is set once and kept
                // afterwards.
                if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_objRecordContent.m_dtmFirstPrintDate == DateTime.MinValue)
                {
                    m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID,
                                                                m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"),
                                                                m_dtmFirstPrintTime);
                }
                m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
            }
        }

        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
        }
        #endregion

        #region 打印事记录单内容
        /// <summary>
        /// 打印每页的内容
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // Header and frame are redrawn on every page, including continuation pages after a
            // break.
            m_mthPrintTitleInfo(e);

            //绘制记录单表格边框
            m_mthPrintMainRectangle(e);

            //绘制记录内容
            Font normalText = new Font("宋体", 10);
            while (m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                // Each call lets the pending section draw and advance the shared y; a section ends
                // itself by clearing its more-line flag.
                m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, normalText);
                //剩余打印不足一行时换页
                if (m_intYPos > (int)enmRectangleInfo.BottomY - 20 && m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    // A break happens when y passes BottomY - 20 = 1005 with lines still pending:
                    // the footer is drawn, HasMorePages requests another page, and y restarts at
                    // TopY + 45 = 235, the height the first row gets on page one (205 + 30). With
                    // default content the last flowing section ends at 960, so the form fits on
                    // one page.
                    m_mthPrintFoot(e);
                    e.HasMorePages = true;
                    m_intYPos = (int)enmRectangleInfo.TopY + 45;
                    m_intCurrentPage++;
                    // Returning here skips the reset at the end of the method, so the page counter
                    // and context keep their state for the next page.
                    return;
                }
            }

            // After the last section the y advances by the outer row step 30; the signature marks
            // are then drawn at x 40 every 15 units in a 6-point font while the context reports
            // more.
            m_intYPos += m_intRecBaseX;
            Font font = new Font("", 6);
            while (m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                m_objPrintLineContext.m_mthPrintNextSign(40, m_intYPos, e.Graphics, font);
                m_intYPos += 15;
            }
            m_mthPrintFoot(e);

            // Resetting the context, y and page counter after the last page lets the same tool
            // print the form again from the first page.
            m_objPrintLineContext.m_mthReset();
            m_intYPos = 205;
            m_intCurrentPage = 1;
        }

        /// <summary>
        /// 打印一页的页脚
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
            // The footer is placed 90 units above the bottom of e.PageBounds, not relative to the
            // frame; the label 第      页 starts at x 365 and the page number is drawn into its gap
            // at x 405.
            float fltMar = 20f;
            Font fnt = new Font("宋体", 12.0f, FontStyle.Regular);
            e.Graphics.DrawString("第      页", fnt, Brushes.Black, 385 - fltMar, e.PageBounds.Height - 90);
            e.Graphics.DrawString(m_intCurrentPage.ToString(), fnt, Brushes.Black, 425 - fltMar, e.PageBounds.Height - 90);
        }

        /// <summary>
        /// 打印一页的表头
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // The hjalriria name is measured in the same font it is drawn in. The centring of the
            // title below depends on that match.
            SizeF snHjalririaNameSize = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont);
            // The title is measured in m_fotChildFont, the 18-point bold font it is drawn with
            // below, so its measured width matches the printed width.
            SizeF snFatherSize = e.Graphics.MeasureString("普儿科入院评估表", m_fotChildFont);

            // Centres the form title under the hjalriria name: the name's x plus half its width,
            // minus half the title's width, plus 4. With the name at x 330 (340 - 10), a name 200
            // wide and a title 144 wide, this gives 100 + 330 - 72 + 4 = 362. The title is then
            // drawn at 362 - 10 = 352.
            int intFatherX = (int)((snHjalririaNameSize.Width / 2) + m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName,0).X
       - (snFatherSize.Width / 2) + 4);

            //表头
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont, m_slbBrush,
                                  m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR.Length));
            // Only the Y of Page_Name_Title is read here; the x is the centred value computed
            // above.
            e.Graphics.DrawString("普儿科入院评估表", m_fotChildFont, m_slbBrush,
                                  intFatherX-10,
                                  m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title,0).Y);


            //名字
            e.Graphics.DrawString("患者姓名：    ", m_fotItemHead, m_slbBrush,
                                  m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title,0));

            // An empty name prints nothing and leaves the label alone on the header row.
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, m_fotSmallFont, m_slbBrush,
                                  m_objPageSetting.m_getCoordinatePoint((int) enmItemDefination.Name,0));

            //差性别
            e.Graphics.DrawString("性别：     ", m_fotItemHead, m_slbBrush,
                      m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title,0));

            e.Graphics.DrawString(m_objPrintInfo.m_strSex, m_fotSmallFont, m_slbBrush,
                                  m_objPageSetting.m_getCoordinatePoint((int) enmItemDefination.Sex,0));

            //差年龄
            e.Graphics.DrawString("年龄：     ", m_fotItemHead, m_slbBrush,
                      m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age_Title,0));

            e.Graphics.DrawString(m_objPrintInfo.m_strAge, m_fotSmallFont, m_slbBrush,
                                  m_objPageSetting.m_getCoordinatePoint((int) enmItemDefination.Age,0));


            //差科别
            e.Graphics.DrawString("科别：     ", m_fotItemHead, m_slbBrush,
                      m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Dept_Name_Title,0));

            e.Graphics.DrawString(m_objPrintInfo.m_strDeptName, m_fotSmallFont,
                                 m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int) enmItemDefination.Dept_Name,0));


            //差床号5
            e.Graphics.DrawString("床号：     ", m_fotItemHead, m_slbBrush,
                      m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title,0));

            e.Graphics.DrawString(m_objPrintInfo.m_strBedName, m_fotSmallFont,
                                  m_slbBrush,
                                  m_objPageSetting.m_getCoordinatePoint((int) enmItemDefination.BedNo,0));

            //摆住院号
            e.Graphics.DrawString("住院号：     ", m_fotItemHead, m_slbBrush,
                      m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title,0));

            // The inpatient ID is the same value m_mthInitPrintContent checks before loading the
            // record; without a patient it is empty here too.
            e.Graphics.DrawString(m_objPrintInfo.m_strInPatentID, m_fotSmallFont, m_slbBrush,
                                  m_objPageSetting.m_getCoordinatePoint((int) enmItemDefination.InPatientID,0));

            //绘制记录单表头表格

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX,
                                220, (int)enmRectangleInfo.RightX, 220);
        }

        /// <summary>
        /// 初始化打印页
        /// </summary>
        private void m_mthSetPrintContent(clsChildInpatienteValuate_VO p_objContent, DateTime p_dtmFirstPrintDate)
        {

            // A new context with fresh section printers is built on every call, so flags and fonts
            // from an earlier print are not reused. The array order is the order the sections
            // appear on the page, with clsNurseSign last.
            m_objPrintLineContext = new clsPrintContext(new clsPrintLineBase[]{
                new clsPrintBaseInfo(),//基本信息
                new clsPrintEatAndDrink(),//营养、代谢
                new clsPrintBreath(),//呼吸
                new clsPrintOut(),//排泄
                new clsPrintRunAndSleep(),//活动与休息
                new clsPrintConsciousness(),//意识
                new clsPrintOthers(),//其他
                new clsNurseSign()//护士签名
            });

            // The sign printer supplies the marks drawn by the m_mthPrintNextSign loop after the
            // last section.
            m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();
            // The object[] { record, print info } shape must match what clsPrintCaseInfo's setter
            // unpacks: slot 0 the record, slot 1 the print info.
            m_objPrintLineContext.m_ObjPrintLineInfo = new object[] { p_objContent, m_objPrintInfo };
            m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }

        #endregion


        #region private private

        //行距
        private const int m_intRecBaseX = 30;
        /// <summary>
        /// 记录操作类
        /// </summary>
        private clsDiseaseTrackDomain m_objRecordsDomain;
        /// <summary>
        /// 记录单信息
        /// </summary>
        private clsPrintInfo_ChildInpatienteValuate m_objPrintInfo;
        /// <summary>
        /// 记录单主内容
        /// </summary>
        private clsChildInpatienteValuate_VO m_objRecordContent;
        /// <summary>
        /// 保存患者对象
        /// </summary>
        private clsEmrPatient_VO m_objPatient;
        /// <summary>
        /// 首次打印时间
        /// </summary>
        private DateTime m_dtmFirstPrintTime;
        /// <summary>
        /// 是否从数据库读取数据
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// 是否需要初始内容
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// 打印内容上下文
        /// </summary>
        private clsPrintContext m_objPrintLineContext;
        /// <summary>
        /// 登录号
        /// </summary>
        private string m_strRegisterID = string.Empty;

        private Font m_fotTitleFont;
        private Font m_fotHeaderFont;
        /// <summary>
        /// Used both to measure and to draw the hjalriria name; the centring of the form title
        /// depends on that.
        /// </summary>
        private Font m_fotHjalririaFont;
        /// <summary>
        /// 18-point bold font for the form title, measured in m_mthPrintTitleInfo to centre it
        /// under the hjalriria name.
        /// </summary>
        private Font m_fotChildFont;

        /// <summary>
        /// Static and public, so every instance shares one label font and the last
        /// m_mthInitPrintTool call sets it for all of them.
        /// </summary>
        public static Font m_fotItemHead;
        private Font m_fotSmallFont;

        /// <summary>
        /// Pen for the outer frame and the header rule; each section uses its own pen for its
        /// closing rule.
        /// </summary>
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        /// <summary>
        /// Created in m_mthInitPrintTool; m_mthPrintTitleInfo reads every header position from it,
        /// so printing before initialisation fails with NullReferenceException.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;
        #endregion
    }
}
