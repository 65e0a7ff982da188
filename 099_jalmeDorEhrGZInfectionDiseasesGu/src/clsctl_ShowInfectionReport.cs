/*
 * Draws one infectious-disease report card onto the page handed over by a PrintPage event, taking
 * every value from the first row of the DataTable given to the constructor. A print handler calls
 * m_mthPrint with its PrintPageEventArgs. That method stores the event args in a field, computes a
 * total width and then calls m_mthPrintTitle, which paints the title, a basic-information block,
 * the STD, hepatitis B, novel coronavirus pneumonia and hand-foot-mouth supplement blocks, and a
 * footer. Layout state is shared through fields: Y is a running vertical cursor, fltX is reset for
 * each field, and fltRowHeight is measured once from a normal-font label and then reused as the
 * row step. Coded columns become text either through fixed switch tables or by taking the Name of
 * the first entry whose Code matches in a named list of InfectionDictCollection.Instance.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Control;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Ehr.GZInfectionDiseases.ValueObject;
using Newtonsoft.Json;

namespace jalmeDor.Ehr.GZInfectionDiseases.Gui
{
    /// <summary>
    /// Controller behind the report-card viewer form. Its drawing state lives in fields rather than
    /// locals. Y is recomputed at the start of each title, but fltRowHeight keeps its last measured
    /// value from one m_mthPrint call to the next on the same instance.
    /// </summary>
    public class clsctl_ShowInfectionReport : clsController_Base
    {
        /// <summary>
        /// Leaves the card table and all three fonts unset. Only the DataTable constructor prepares
        /// an instance for m_mthPrint, whose first MeasureString needs objFontTitle.
        /// </summary>
        public clsctl_ShowInfectionReport()
        {
        }
        /// <summary>
        /// 控制器的初始化
        /// </summary>
        public clsctl_ShowInfectionReport(DataTable dtinfectreport)
        {
            // The table is kept as given and is not read here. Every printed value later comes
            // from Rows[0], so a table with no rows fails only once printing reaches the first row
            // read.
            this.dtInfPrint = dtinfectreport;
            // Three fonts are used: 16-point bold for the page title, 12-point bold for block
            // headers, and 10-point regular for every label and value. The row step used
            // throughout is measured with the 10-point font.
            this.objFontTitle = new Font("SimSun", 16, System.Drawing.FontStyle.Bold);
            this.objFontTitle2 = new Font("SimSun", 12, System.Drawing.FontStyle.Bold);
            this.objFontNormal = new Font("SimSun", 10);
        }
        /// <summary>
        /// 窗体接口化
        /// </summary>
        public override void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            // The base class is set up first. The cast then throws InvalidCastException if the
            // form passed in is not a frmShowInfectionReport.
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            this.m_objViewer = (frmShowInfectionReport)frmMDI_Child_Base_in;
        }



        #region  //private变量
        /// <summary>
        /// 传染病报卡数据
        /// </summary>
        private DataTable dtInfPrint;
        /// <summary>
        /// 打印事件参数
        /// </summary>
        private PrintPageEventArgs objDraw;
        /// <summary>
        /// 打印标题字体
        /// </summary>
        private Font objFontTitle;
        /// <summary>
        /// 打印标题字体2
        /// </summary>
        private Font objFontTitle2;
        /// <summary>
        /// 打印内容字体
        /// </summary>
        private Font objFontNormal;
        /// <summary>
        /// 左边距
        /// </summary>
        private float fltLeftIndentProp = 0.07f;
        /// <summary>
        /// 右边距 
        /// </summary>
        private float fltRightIndentProp = 0.07f;
        /// <summary>
        /// 标题纵向偏移
        /// </summary>
        private float fltTopIndentProp_Obdatix = 8;
        /// <summary>
        /// 当前行高
        /// </summary>
        private float fltRowHeight;
        /// <summary>
        /// 位置信息
        /// </summary>
        private float Y;
        /// <summary>
        /// 传染病报卡查看界面对象
        /// </summary>
        private frmShowInfectionReport m_objViewer;
        /// <summary>
        /// 当前行
        /// </summary>
        private int location;
        /// <summary>
        /// 总宽度
        /// </summary>
        private float MaxLength;
        /// <summary>
        /// 当前打印页
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// 明细开始打印的行数
        /// </summary>
        private int subRow = 0;

        #endregion
        #region//方法
        /// <summary>
        /// 打印传染病报卡
        /// </summary>
        public void m_mthPrint(PrintPageEventArgs e)
        {
                // Must be stored before the next two calls, because both of them read
                // objDraw.Graphics and objDraw.PageBounds instead of taking the event args as a
                // parameter.
                objDraw = e;
                // Sets MaxLength from the current page width. The title drawing below takes its
                // widths from its own measurements.
                m_mthGetMaxLength();
                // All content is drawn on this one page. HasMorePages is not set here, so no
                // further page is requested from this method.
                m_mthPrintTitle();
        }
        /// <summary>
        /// 最大宽度
        /// </summary>
        private void m_mthGetMaxLength()
        {
            // The content width is the page width minus both 7% margins, plus 10. For a page width
            // of 850: 850 × 0.86 + 10 = 741.
            MaxLength = objDraw.PageBounds.Width * (1 - fltRightIndentProp - fltLeftIndentProp) + 10; //支持双页打印
        }
        /// <summary>
        /// 打印报卡内容
        /// </summary>
        private void m_mthPrintTitle()
        {
            //首文本
            SizeF objTotalSize;
            // The title is the global m_strHJALRIRIA_NAME_CHR name followed by the report-card
            // text. It is measured with the title font so it can be centred.
            objTotalSize = objDraw.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "传染病报告卡", objFontTitle);
            // Centres the title horizontally. A page width of 850 and a measured title width of
            // 300 give (850 − 300) / 2 = 275.
            float fltX = (objDraw.PageBounds.Width - objTotalSize.Width) / 2;
            // The title top sits near 5% of the page height. It is raised by half the title height
            // and by 20, then lowered by fltTopIndentProp_Obdatix. For height 1100 and title height
            // 22: 55 − 11 − 20 + 8 = 32.
            Y = objDraw.PageBounds.Height * 0.05f - objTotalSize.Height / 2 - 20 + fltTopIndentProp_Obdatix;
            // The same concatenated string that was measured is drawn, so the centring and the
            // underline length both match the drawn text.
            objDraw.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "传染病报告卡", objFontTitle,
                         Brushes.Black, fltX, Y);
            // Y moves to the bottom of the title. The underline drawn next runs from fltX to fltX
            // plus the title width at this height, so it spans exactly the title.
            Y += objTotalSize.Height;


            //首直线
            objDraw.Graphics.DrawLine(new Pen(Color.Black, 1), fltX, Y, fltX + objTotalSize.Width, Y);
            // From here on, fltX is reset to the left margin, 7% of the page width (59.5 on a page
            // width of 850), before every left-column field.
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            // The right end of every separator line is at 93% of the page width; for 850 that is
            // 790.5.
            float fltRightIndentX = objDraw.PageBounds.Width * (1 - fltRightIndentProp);

            //基本信息
            Y += (fltRowHeight / 2 + 10);
            // The left margin is reassigned, although it already holds the same value as the line
            // before.
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            // On the first call on an instance, fltRowHeight is still 0 because it is only
            // measured further down. The block header therefore sits just 10 below the underline.
            // On later calls it holds the height measured in the previous run and adds one and a
            // half rows more.
            Y += fltRowHeight;
            // The size is measured, but only the header's position is used. Spacing after it comes
            // from fltRowHeight, not from this height.
            objTotalSize = objDraw.Graphics.MeasureString("基本信息", objFontTitle2);
            objDraw.Graphics.DrawString("基本信息", objFontTitle2,
              Brushes.Black, fltX, Y);
            // Gap between the block header and the first field row: half a row plus 20. On a first
            // call this is only 20, since the row height is still 0.
            Y += (fltRowHeight / 2 + 20);


            //卡片编号
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            // Advances to the first field row. This uses the same fltRowHeight which, on a first
            // call, is still 0 at this point.
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("卡片编号:", objFontNormal);
            objDraw.Graphics.DrawString("卡片编号:", objFontNormal,
              Brushes.Black, fltX, Y);
            // The row step is set here from the height of this 10-point label. Every later Y
            // advance uses it; for example, a label 16 units tall makes each following row start
            // 16 units below the previous one.
            fltRowHeight = objTotalSize.Height;
            // Left-column values start 2 units to the right of the measured label width.
            fltX = fltX + objTotalSize.Width + 2;
            // The DataRow indexer throws ArgumentException if the column is missing. A DBNull
            // value prints as an empty string, because DBNull.ToString() returns "".
            objDraw.Graphics.DrawString(this.dtInfPrint.Rows[0]["INFECTIONREPORTCODE_CHR"].ToString(), objFontNormal,
               Brushes.Black, fltX, Y);

            //诊疗类型
            fltX = objDraw.PageBounds.Width * 0.34f - 10; //支持双页打印
            // Middle column at 34% of the page width minus 10. For a page width of 850 that is
            // 279, and every middle-column field on the card uses this position, apart from the
            // two long labels in the STD block.
            objTotalSize = objDraw.Graphics.MeasureString("诊疗类型:", objFontNormal);
            objDraw.Graphics.DrawString("诊疗类型:", objFontNormal,
              Brushes.Black, fltX, Y);
            // Middle-column values start 2 units before the measured end of the label, whereas the
            // left and right columns mostly add 2.
            fltX = fltX + objTotalSize.Width - 2;

            // Only the code "1" prints as outpatient. Any other value, including an empty or null
            // cell, prints as inpatient.
            objDraw.Graphics.DrawString(this.dtInfPrint.Rows[0]["ACTIVITY_TYPE_CODE_CHR"].ToString().Equals("1") ? "门诊" : "住院", objFontNormal,
             Brushes.Black, fltX, Y);
            //报卡类别
            fltX = objDraw.PageBounds.Width * 0.6f - 20;
            // Right column at 60% of the page width minus 20; for 850 that is 490.
            objTotalSize = objDraw.Graphics.MeasureString("报卡类别:", objFontNormal);
            objDraw.Graphics.DrawString("报卡类别:", objFontNormal,
              Brushes.Black, fltX, Y);
            // Here the value starts exactly at the measured label end, with no 2-unit adjustment.
            fltX = fltX + objTotalSize.Width;
            // Only "1" prints as an initial report. Every other value, including empty, prints as
            // a corrected report.
            objDraw.Graphics.DrawString(this.dtInfPrint.Rows[0]["reporttype_int"].ToString().Equals("1") ? "初次报告" : "订正报告", objFontNormal,
              Brushes.Black, fltX, Y);

            //患者姓名
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            // Starts the second field row; the left, middle and right columns share this Y.
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("患者姓名:", objFontNormal);
            objDraw.Graphics.DrawString("患者姓名:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(this.dtInfPrint.Rows[0]["PATIENTNAME_VCHR"].ToString(), objFontNormal,
              Brushes.Black, fltX, Y);

            //性别
            string strSex = "不详";
            // The sex shown comes only from PATIENTSEX_INT: "1" is male, "2" is female, and
            // anything else keeps the default unknown text.
            switch (this.dtInfPrint.Rows[0]["PATIENTSEX_INT"].ToString())
            {
                case "1":
                    strSex = "男";
                    break;
                case "2":
                    strSex = "女";
                    break;
            }
            fltX = objDraw.PageBounds.Width * 0.34f - 10; //支持双页打印
            objTotalSize = objDraw.Graphics.MeasureString("性    别:", objFontNormal);
            objDraw.Graphics.DrawString("性    别:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width - 2;
            objDraw.Graphics.DrawString(strSex, objFontNormal,
              Brushes.Black, fltX, Y);

            //年龄
            DateTime dtmCurrentTime = new clsGetCurrentTime().m_dtmDateTimeNowFromDB();
            
            // nian and xingbie receive the outputs of the ID-card check. strAge stays empty unless
            // an age can be derived.
            string nian = "";
            int xingbie = 0;
            string strAge = "";
            // An age is derived only from an ID number of exactly 15 or 18 characters. Any other
            // length, including empty, leaves the age blank even when a birth date column is
            // filled.
            if (this.dtInfPrint.Rows[0]["IDCARD_VCHR"].ToString().Length == 15 || this.dtInfPrint.Rows[0]["IDCARD_VCHR"].ToString().Length == 18)
            {
                // clsCommon.m_blnIdentityCardChecking fills nian and xingbie through out
                // parameters. Its bool result is not consulted; what follows depends only on
                // whether nian came back non-empty.
                if (!string.IsNullOrEmpty(this.dtInfPrint.Rows[0]["IDCARD_VCHR"].ToString()))
                {
                    clsCommon.m_blnIdentityCardChecking(this.dtInfPrint.Rows[0]["IDCARD_VCHR"].ToString(), out nian, out xingbie);
                }
                // The age text comes from clsCalculateAge.m_strCalAge, given nian, the current
                // time from clsGetCurrentTime, and the m_enmHjalriria value of the global object.
                // xingbie plays no part in the printed sex.
                if (!string.IsNullOrEmpty(nian))
                {
                    //CalculateAge
                    strAge = clsCalculateAge.m_strCalAge(nian, dtmCurrentTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                }
            }


            // The age goes in the right column of the same row as name and sex.
            fltX = objDraw.PageBounds.Width * 0.6f - 20; //支持双页打印
            objTotalSize = objDraw.Graphics.MeasureString("年    龄:", objFontNormal);
            objDraw.Graphics.DrawString("年    龄:", objFontNormal,
              Brushes.Black, fltX, Y);
            // Unlike the middle column, the value is placed 2 units past the end of the label.
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(strAge, objFontNormal,
              Brushes.Black, fltX, Y);

            //出生日期
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("出生日期:", objFontNormal);
            objDraw.Graphics.DrawString("出生日期:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            // An empty birth date prints blank. Otherwise the text goes through Convert.ToDateTime
            // and is reformatted as yyyy/MM/dd; text that cannot be parsed throws FormatException,
            // and nothing further is drawn on the page.
            objDraw.Graphics.DrawString(!string.IsNullOrEmpty(dtInfPrint.Rows[0]["BIRTHDATE_DAT"].ToString()) ? Convert.ToDateTime(dtInfPrint.Rows[0]["BIRTHDATE_DAT"].ToString()).ToString("yyyy/MM/dd") : "", objFontNormal, Brushes.Black, fltX, Y);

            //证件号
            fltX = objDraw.PageBounds.Width * 0.34f - 10; //支持双页打印
            // The ID number is printed exactly as stored, whether or not an age could be derived
            // from it.
            objTotalSize = objDraw.Graphics.MeasureString("有效证件号:", objFontNormal);
            objDraw.Graphics.DrawString("有效证件号:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width - 2;
            objDraw.Graphics.DrawString(this.dtInfPrint.Rows[0]["IDCARD_VCHR"].ToString(), objFontNormal,
              Brushes.Black, fltX, Y);

            //ICD疾病诊断
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("ICD 诊断:", objFontNormal);
            objDraw.Graphics.DrawString("ICD 诊断:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            // The ICD code and disease name are joined by two spaces. If both are empty, only the
            // two spaces are drawn.
            string strICD = dtInfPrint.Rows[0]["deseaseicd_vchr"].ToString() + "  " + dtInfPrint.Rows[0]["infectionname_vchr"].ToString();
            objDraw.Graphics.DrawString(strICD, objFontNormal, Brushes.Black, fltX, Y);

            //患者家长姓名
            fltX = objDraw.PageBounds.Width * 0.6f - 20;
            // The parent's name shares the ICD row, in the right column.
            objTotalSize = objDraw.Graphics.MeasureString("患者家长姓名:", objFontNormal);
            objDraw.Graphics.DrawString("患者家长姓名:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(dtInfPrint.Rows[0]["PATIENTPARENTNAME_VCHR"].ToString(), objFontNormal,
              Brushes.Black, fltX, Y);

            //联系电话
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("联系电话:", objFontNormal);
            objDraw.Graphics.DrawString("联系电话:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(dtInfPrint.Rows[0]["PATIENTLINKPHONE_VCHR"].ToString(), objFontNormal,
              Brushes.Black, fltX, Y);
            //工作单位
            fltX = objDraw.PageBounds.Width * 0.34f - 10; //支持双页打印
            objTotalSize = objDraw.Graphics.MeasureString("工作单位:", objFontNormal);
            objDraw.Graphics.DrawString("工作单位:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width - 2;
            objDraw.Graphics.DrawString(dtInfPrint.Rows[0]["WORKPLACE_VCHR"].ToString(), objFontNormal,
              Brushes.Black, fltX, Y);

            //现住地址
            string strAddress = this.dtInfPrint.Rows[0]["provicename"].ToString() + this.dtInfPrint.Rows[0]["cityname"].ToString() + this.dtInfPrint.Rows[0]["countyname"].ToString() + dtInfPrint.Rows[0]["townname"].ToString();
            // The address is the province, city, county and town names joined with no separator. A
            // non-empty village gets the 村 suffix; for example, village "A" and road "12" add
            // "A村12号".
            if (!string.IsNullOrEmpty(dtInfPrint.Rows[0]["patientaddressvillage_vchr"].ToString()))
            {
                strAddress = strAddress + dtInfPrint.Rows[0]["patientaddressvillage_vchr"].ToString() + "村";
            }
            // A non-empty road value gets the 号 suffix and is placed after the village part, if
            // there is one.
            if (!string.IsNullOrEmpty(dtInfPrint.Rows[0]["patientaddressroad_vchr"].ToString()))
            {
                strAddress = strAddress + dtInfPrint.Rows[0]["patientaddressroad_vchr"].ToString() + "号";
            }
            // The address has a row of its own; the middle and right columns stay empty on this
            // row.
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("现住地址:", objFontNormal);
            objDraw.Graphics.DrawString("现住地址:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(strAddress, objFontNormal,
              Brushes.Black, fltX, Y);


            //诊断日期
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("诊断日期:", objFontNormal);
            objDraw.Graphics.DrawString("诊断日期:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            // The diagnosis date is printed with its time of day, unlike the birth, illness and
            // report dates, which show the date only.
            objDraw.Graphics.DrawString(!string.IsNullOrEmpty(dtInfPrint.Rows[0]["examinedate_dat"].ToString()) ? Convert.ToDateTime(dtInfPrint.Rows[0]["examinedate_dat"].ToString()).ToString("yyyy/MM/dd HH:mm:ss") : "", objFontNormal, Brushes.Black, fltX, Y);

            //死亡病人
            fltX = objDraw.PageBounds.Width * 0.34f - 10; //支持双页打印
            objTotalSize = objDraw.Graphics.MeasureString("死亡病人:", objFontNormal);
            objDraw.Graphics.DrawString("死亡病人:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width - 2;
            // The death flag is derived only from whether diedate_dat is empty; no separate death
            // column is read.
            objDraw.Graphics.DrawString(string.IsNullOrEmpty(dtInfPrint.Rows[0]["diedate_dat"].ToString()) ? "否" : "是", objFontNormal, Brushes.Black, fltX, Y);

            //死亡日期
            fltX = objDraw.PageBounds.Width * 0.6f - 20;
            objTotalSize = objDraw.Graphics.MeasureString("死亡日期:", objFontNormal);
            objDraw.Graphics.DrawString("死亡日期:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            // The death date uses the same empty test as the flag, so the flag and the date always
            // agree.
            objDraw.Graphics.DrawString(string.IsNullOrEmpty(dtInfPrint.Rows[0]["diedate_dat"].ToString()) ? "" : Convert.ToDateTime(dtInfPrint.Rows[0]["diedate_dat"].ToString()).ToString("yyyy/MM/dd HH:mm:ss"), objFontNormal,
              Brushes.Black, fltX, Y);
            //病人所属
            string strSuoJianShen = string.Empty;
            // Six residence codes, "1" to "6", map to fixed texts. Any other value, including
            // empty, leaves the field blank.
            switch (this.dtInfPrint.Rows[0]["patientbeyond_int"].ToString())
            {
                case "1":
                    strSuoJianShen = "本县区";
                    break;
                case "2":
                    strSuoJianShen = "本市其他县区";
                    break;
                case "3":
                    strSuoJianShen = "本省其他市";
                    break;
                case "4":
                    strSuoJianShen = "外省";
                    break;
                case "5":
                    strSuoJianShen = "港澳台";
                    break;
                case "6":
                    strSuoJianShen = "外籍";
                    break;
            }
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("病人所属:", objFontNormal);
            objDraw.Graphics.DrawString("病人所属:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(strSuoJianShen, objFontNormal,
              Brushes.Black, fltX, Y);


            //人群分类
            string strPatientCareer = InfectionDictCollection.Instance["人群分类"].Where(x => x.Code == this.dtInfPrint.Rows[0]["patientcareer_int"].ToString()).FirstOrDefault()?.Name;
            // The crowd category comes from the "人群分类" list. The lookup keeps entries whose Code
            // string equals patientcareer_int exactly (ordinal, case-sensitive) and takes the Name
            // of the first one; when nothing matches, ?. yields null instead of throwing.
            fltX = objDraw.PageBounds.Width * 0.34f - 10; //支持双页打印
            objTotalSize = objDraw.Graphics.MeasureString("人群分类:", objFontNormal);
            objDraw.Graphics.DrawString("人群分类:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width - 2;
            objDraw.Graphics.DrawString(strPatientCareer, objFontNormal,
              Brushes.Black, fltX, Y);

            //发病日期
            fltX = objDraw.PageBounds.Width * 0.6f - 20;
            objTotalSize = objDraw.Graphics.MeasureString("发病日期:", objFontNormal);
            objDraw.Graphics.DrawString("发病日期:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            // The illness onset date prints as yyyy/MM/dd, or blank when the cell is empty.
            objDraw.Graphics.DrawString(string.IsNullOrEmpty(dtInfPrint.Rows[0]["illdate_dat"].ToString()) ? "" : Convert.ToDateTime(dtInfPrint.Rows[0]["illdate_dat"].ToString()).ToString("yyyy/MM/dd"), objFontNormal,
              Brushes.Black, fltX, Y);

            //报告医生
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("报告医生:", objFontNormal);
            objDraw.Graphics.DrawString("报告医生:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            // The reporting doctor is printed from lastname_vchr as stored.
            objDraw.Graphics.DrawString(dtInfPrint.Rows[0]["lastname_vchr"].ToString(), objFontNormal,
              Brushes.Black, fltX, Y);


            //报告日期
            fltX = objDraw.PageBounds.Width * 0.34f - 10; //支持双页打印
            objTotalSize = objDraw.Graphics.MeasureString("报告日期:", objFontNormal);
            objDraw.Graphics.DrawString("报告日期:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width - 2;
            // The report date uses the same empty-or-parse rule as the other date fields.
            objDraw.Graphics.DrawString(string.IsNullOrEmpty(dtInfPrint.Rows[0]["reportdate_dat"].ToString()) ? "" : Convert.ToDateTime(dtInfPrint.Rows[0]["reportdate_dat"].ToString()).ToString("yyyy/MM/dd"), objFontNormal,
              Brushes.Black, fltX, Y);

            //传染病
            string strInfect = string.Empty;
            // Up to three type names are joined. The first two are each followed by a space when
            // present, so "A", "", "C" gives "A C" and "A", "", "" gives "A ".
            if (!string.IsNullOrEmpty(dtInfPrint.Rows[0]["typename1"].ToString()))
            {
                strInfect = strInfect + dtInfPrint.Rows[0]["typename1"].ToString() + " ";
            }
            if (!string.IsNullOrEmpty(dtInfPrint.Rows[0]["typename2"].ToString()))
            {
                strInfect = strInfect + dtInfPrint.Rows[0]["typename2"].ToString() + " ";
            }
            if (!string.IsNullOrEmpty(dtInfPrint.Rows[0]["typename3"].ToString()))
            {
                strInfect = strInfect + dtInfPrint.Rows[0]["typename3"].ToString();
            }
            // The disease type text goes in the right column of the doctor and report-date row.
            fltX = objDraw.PageBounds.Width * 0.6f - 20; //支持双页打印
            objTotalSize = objDraw.Graphics.MeasureString("传染病:", objFontNormal);
            objDraw.Graphics.DrawString("传染病:", objFontNormal,
                Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(strInfect, objFontNormal,
              Brushes.Black, fltX, Y);



            //病例分类（1）
            string strDiseaseType = string.Empty;
            // The first case classification uses a fixed table of codes "1" to "4". Anything else
            // prints blank.
            switch (this.dtInfPrint.Rows[0]["illtype1_int"].ToString())
            {
                case "1":
                    strDiseaseType = "疑似病例";
                    break;
                case "2":
                    strDiseaseType = "临床诊断病例";
                    break;
                case "3":
                    strDiseaseType = "实验室确诊病例";
                    break;
                case "4":
                    strDiseaseType = "病源携带者";
                    break;
            }
            // The two case classifications share one row; the right column is left empty.
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("病例分类（1）:", objFontNormal);
            objDraw.Graphics.DrawString("病例分类（1）:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(strDiseaseType, objFontNormal,
              Brushes.Black, fltX, Y);

            //病例分类（2）

            string strIlltype2 = InfectionDictCollection.Instance["病例分类"].Where(x => x.Code == this.dtInfPrint.Rows[0]["illtype2_int"].ToString()).FirstOrDefault()?.Name;
            // The second case classification is looked up in the "病例分类" list by illtype2_int,
            // using the same first-match rule as the other list lookups.
            fltX = objDraw.PageBounds.Width * 0.34f - 10; //支持双页打印
            objTotalSize = objDraw.Graphics.MeasureString("病例分类（2）:", objFontNormal);
            objDraw.Graphics.DrawString("病例分类（2）:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width - 2;
            objDraw.Graphics.DrawString(strIlltype2, objFontNormal,
              Brushes.Black, fltX, Y);

            //备注
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            // This is the card-level remark. The novel coronavirus block further down has its own
            // remark from a different column.
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("备    注:", objFontNormal);
            objDraw.Graphics.DrawString("备    注:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(dtInfPrint.Rows[0]["remark_vchr"].ToString(), objFontNormal,
              Brushes.Black, fltX, Y);

            //亲密接触者有无同症状
            string strYiyou = InfectionDictCollection.Instance["有无"].Where(x => x.Code == this.dtInfPrint.Rows[0]["qinmijiechuzz_vchr"].ToString()).FirstOrDefault()?.Name;
            // The close-contact symptom value is looked up in the "有无" list by qinmijiechuzz_vchr
            // and drawn in the right column of the remark row.
            fltX = objDraw.PageBounds.Width * 0.6f - 20;
            objTotalSize = objDraw.Graphics.MeasureString("亲密接触者有无同症状:", objFontNormal);
            objDraw.Graphics.DrawString("亲密接触者有无同症状:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(strYiyou, objFontNormal,
              Brushes.Black, fltX, Y);

            //分界线2
            Y += fltRowHeight;
            // The separator runs from the left margin to fltRightIndentX, one row below the last
            // field row.
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            objDraw.Graphics.DrawLine(new Pen(Color.Black, 1), fltX, Y, fltRightIndentX, Y);

            //性病附卡
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            // A block header is drawn one row below the separator, in the 12-point bold font.
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("性病附卡", objFontTitle2);
            objDraw.Graphics.DrawString("性病附卡", objFontTitle2, Brushes.Black, fltX, Y);

            // Transmission route: looked up in the "感染途径" list. The free-text "other" value is
            // printed next to it, whatever the lookup returns.
            string strInfectWay = InfectionDictCollection.Instance["感染途径"].Where(x => x.Code == this.dtInfPrint.Rows[0]["ganrantujing_vchr"].ToString()).FirstOrDefault()?.Name;
            // The extra 10 below each block header makes room for its larger font, since
            // fltRowHeight was measured with the 10-point font.
            Y += 10;
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("感染途径:", objFontNormal);
            objDraw.Graphics.DrawString("感染途径:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(strInfectWay, objFontNormal,
              Brushes.Black, fltX, Y);

            // The free-text "other" route goes in the middle column of the same row.
            fltX = objDraw.PageBounds.Width * 0.34f - 10; //支持双页打印
            objTotalSize = objDraw.Graphics.MeasureString("感染途径其他:", objFontNormal);
            objDraw.Graphics.DrawString("感染途径其他:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width - 2;
            // Printed raw, with no dictionary lookup.
            objDraw.Graphics.DrawString(this.dtInfPrint.Rows[0]["ganrantujingqt_vchr"].ToString(), objFontNormal,
              Brushes.Black, fltX, Y);


            //接触方式
            string strJieChuFangShi = InfectionDictCollection.Instance["接触方式"].Where(x => x.Code == this.dtInfPrint.Rows[0]["jiechufangshi_vchr"].ToString()).FirstOrDefault()?.Name;
            // Contact method: the "接触方式" list is keyed by jiechufangshi_vchr, with its free-text
            // "other" value in the middle column.
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("接触方式:", objFontNormal);
            objDraw.Graphics.DrawString("接触方式:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(strJieChuFangShi, objFontNormal,
              Brushes.Black, fltX, Y);

            fltX = objDraw.PageBounds.Width * 0.34f - 10; //支持双页打印
            objTotalSize = objDraw.Graphics.MeasureString("接触方式其他:", objFontNormal);
            objDraw.Graphics.DrawString("接触方式其他:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width - 2;
            objDraw.Graphics.DrawString(this.dtInfPrint.Rows[0]["jiechufangshiqt_vchr"].ToString(), objFontNormal,
              Brushes.Black, fltX, Y);



            //检测样本来源
            string strJYBLY = InfectionDictCollection.Instance["检测样本来源"].Where(x => x.Code == this.dtInfPrint.Rows[0]["JCYBLY_VCHR"].ToString()).FirstOrDefault()?.Name;
            // Test sample source from the "检测样本来源" list, with the free-text JCYBLYQT_VCHR beside
            // it.
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("检测样本来源:", objFontNormal);
            objDraw.Graphics.DrawString("检测样本来源:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(strJYBLY, objFontNormal,
              Brushes.Black, fltX, Y);

            fltX = objDraw.PageBounds.Width * 0.34f - 10; //支持双页打印
            objTotalSize = objDraw.Graphics.MeasureString("检测样本来源其他:", objFontNormal);
            objDraw.Graphics.DrawString("检测样本来源其他:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width - 2;
            objDraw.Graphics.DrawString(this.dtInfPrint.Rows[0]["JCYBLYQT_VCHR"].ToString(), objFontNormal,
              Brushes.Black, fltX, Y);

            //性病史
            string strXBS = InfectionDictCollection.Instance["性病史"].Where(x => x.Code == this.dtInfPrint.Rows[0]["XINGBINGSHI_VCHR"].ToString()).FirstOrDefault()?.Name;
            // STD history from the "性病史" list; marital status shares the row in the middle column.
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("性病史:", objFontNormal);
            objDraw.Graphics.DrawString("性病史:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(strXBS, objFontNormal,
              Brushes.Black, fltX, Y);

            //婚姻状况
            string strMarry = InfectionDictCollection.Instance["婚姻状况"].Where(x => x.Code == this.dtInfPrint.Rows[0]["MARITALSTATUS_VCHR"].ToString()).FirstOrDefault()?.Name;
            fltX = objDraw.PageBounds.Width * 0.34f - 10; //支持双页打印
            objTotalSize = objDraw.Graphics.MeasureString("婚姻状况:", objFontNormal);
            objDraw.Graphics.DrawString("婚姻状况:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width - 2;
            objDraw.Graphics.DrawString(strMarry, objFontNormal,
              Brushes.Black, fltX, Y);

            //民族
            string strDegree = string.Empty;
            // Ethnicity: "1" prints the fixed Han text. "2" prints the free-text ETHNICITYQT_VCHR
            // instead. Any other value leaves the field blank.
            if (this.dtInfPrint.Rows[0]["ETHNICITY_VCHR"].ToString() == "1")
            {
                strDegree = "汉族";
            }
            if (this.dtInfPrint.Rows[0]["ETHNICITY_VCHR"].ToString() == "2")
            {
                strDegree = this.dtInfPrint.Rows[0]["ETHNICITYQT_VCHR"].ToString();
            }
            // Ethnicity goes in the right column of the STD-history row.
            fltX = objDraw.PageBounds.Width * 0.6f - 20;
            objTotalSize = objDraw.Graphics.MeasureString("民族:", objFontNormal);
            objDraw.Graphics.DrawString("民族:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(strDegree, objFontNormal,
              Brushes.Black, fltX, Y);

            // This label is long, so its count value is placed right after the measured label
            // width and may extend well into the middle of the row.
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("注射毒品史 与病人共用过注射器的人数:", objFontNormal);
            objDraw.Graphics.DrawString("注射毒品史 与病人共用过注射器的人数:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(this.dtInfPrint.Rows[0]["zss_zhushqirs_vchr"].ToString(), objFontNormal,
              Brushes.Black, fltX, Y);
            //文化程度
            string strEducation = InfectionDictCollection.Instance["学历"].Where(x => x.Code == this.dtInfPrint.Rows[0]["education_vchr"].ToString()).FirstOrDefault()?.Name;
            // Education is looked up in the "学历" list by education_vchr and drawn in the right
            // column of the injection-history row.
            fltX = objDraw.PageBounds.Width * 0.6f - 20;
            objTotalSize = objDraw.Graphics.MeasureString("文化程度:", objFontNormal);
            objDraw.Graphics.DrawString("文化程度:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(strEducation, objFontNormal,
              Brushes.Black, fltX, Y);

            // The two sexual-behaviour counts each take a full row of their own and are printed as
            // stored text.
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("非婚异性性接触史 与病人有非婚性行为的人数:", objFontNormal);
            objDraw.Graphics.DrawString("非婚异性性接触史 与病人有非婚性行为的人数:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(this.dtInfPrint.Rows[0]["fhyx_feihunxxw_vchr"].ToString(), objFontNormal,
              Brushes.Black, fltX, Y);

            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("男男性行为史 发生同性性行为的人数:", objFontNormal);
            objDraw.Graphics.DrawString("男男性行为史 发生同性性行为的人数:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(this.dtInfPrint.Rows[0]["nn_tongxingxxw_vchr"].ToString(), objFontNormal,
              Brushes.Black, fltX, Y);




            //生殖道沙眼衣原体感染
            string strShengFenvelio = InfectionDictCollection.Instance["生殖道沙眼衣原体感染"].Where(x => x.Code == this.dtInfPrint.Rows[0]["shengzhidaoyyt_vchr"].ToString()).FirstOrDefault()?.Name;

            // The chlamydia value is looked up in the "生殖道沙眼衣原体感染" list by shengzhidaoyyt_vchr.
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("生殖道沙眼衣原体感染:", objFontNormal);
            objDraw.Graphics.DrawString("生殖道沙眼衣原体感染:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(strShengFenvelio, objFontNormal,
              Brushes.Black, fltX, Y);

            //实验室检测结论
            string strJC_JIEG = InfectionDictCollection.Instance["实验室结果"].Where(x => x.Code == this.dtInfPrint.Rows[0]["XB_SHIYANSHIJG_VCHR"].ToString()).FirstOrDefault()?.Name;
            // This field sits at 34% of the page width plus 50 (339 for a width of 850) instead of
            // the usual middle column, to its right, after the long chlamydia label on the left.
            fltX = objDraw.PageBounds.Width * 0.34f + 50;
            objTotalSize = objDraw.Graphics.MeasureString("实验室检测结论:", objFontNormal);
            objDraw.Graphics.DrawString("实验室检测结论:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width - 2;
            objDraw.Graphics.DrawString(strJC_JIEG, objFontNormal,
              Brushes.Black, fltX, Y);

            //确认检测阳性日期
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            // Positive-test date row. Its text column is parsed with Convert.ToDateTime when not
            // empty, so a non-date value throws FormatException and ends drawing here.
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("确认（代替策略、核酸）检测阳性日期:", objFontNormal);
            objDraw.Graphics.DrawString("确认（代替策略、核酸）检测阳性日期:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(string.IsNullOrEmpty(dtInfPrint.Rows[0]["JCYXRQ_VCHR"].ToString()) ? "" : Convert.ToDateTime(dtInfPrint.Rows[0]["JCYXRQ_VCHR"].ToString()).ToString("yyyy/MM/dd"), objFontNormal,
              Brushes.Black, fltX, Y);

            //确认检测单位
            fltX = objDraw.PageBounds.Width * 0.6f - 80;
            // The testing-unit field starts at 60% of the page width minus 80 (430 for 850),
            // further left than the usual right column, to fit its long label.
            objTotalSize = objDraw.Graphics.MeasureString("确认（代替策略、核酸）检测单位:", objFontNormal);
            objDraw.Graphics.DrawString("确认（代替策略、核酸）检测单位:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width - 2;
            objDraw.Graphics.DrawString(dtInfPrint.Rows[0]["JCYXRQDW_VCHR"].ToString(), objFontNormal,
              Brushes.Black, fltX, Y);

            //分界线3
            Y += fltRowHeight;
            // Separator closing the STD block, drawn the same way as the one above it.
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            objDraw.Graphics.DrawLine(new Pen(Color.Black, 1), fltX, Y, fltRightIndentX, Y);

            //乙肝病例附卡
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            // Hepatitis B block header; its first row gets the same extra 10 below the header as
            // the STD block.
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("乙肝病例附卡", objFontTitle2);
            objDraw.Graphics.DrawString("乙肝病例附卡", objFontTitle2, Brushes.Black, fltX, Y);


            // Although the column name ends in _dat, hbsag_dat is used as a code into the
            // "HBsAg阳性时间" list, and the list Name is printed rather than a formatted date.
            string strHBsAg = InfectionDictCollection.Instance["HBsAg阳性时间"].Where(x => x.Code == this.dtInfPrint.Rows[0]["hbsag_dat"].ToString()).FirstOrDefault()?.Name;
            Y += 10;
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("HBsAg阳性时间:", objFontNormal);
            objDraw.Graphics.DrawString("HBsAg阳性时间:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(strHBsAg, objFontNormal,
              Brushes.Black, fltX, Y);

            // ALT goes in the right column of the HBsAg row.
            fltX = objDraw.PageBounds.Width * 0.6f - 20;
            objTotalSize = objDraw.Graphics.MeasureString("本次ALT:", objFontNormal);
            objDraw.Graphics.DrawString("本次ALT:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            // The " U/L" unit is appended only when a value is present, so an empty cell prints
            // nothing.
            objDraw.Graphics.DrawString(string.IsNullOrEmpty(dtInfPrint.Rows[0]["ygalt_vchr"].ToString()) ? "" : dtInfPrint.Rows[0]["ygalt_vchr"].ToString() + " U/L", objFontNormal,
              Brushes.Black, fltX, Y);

            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("无症状:", objFontNormal);
            objDraw.Graphics.DrawString("无症状:", objFontNormal,
              Brushes.Black, fltX, Y);
            // This left-column value starts 2 units before the end of the label rather than 2
            // after.
            fltX = fltX + objTotalSize.Width - 2;
            // Only "1" prints as yes. Any other value, including empty, prints as no, unlike the
            // severe-case field further down, which leaves unknown codes blank.
            objDraw.Graphics.DrawString(dtInfPrint.Rows[0]["ygzhengzhuang_wu_vchr"].ToString().Equals("1") ? "是" : "否", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = objDraw.PageBounds.Width * 0.34f - 10; //支持双页打印
            // Long label in the middle column. The symptom-onset date follows it, in yyyy/MM/dd
            // format or blank.
            objTotalSize = objDraw.Graphics.MeasureString("首次出现乙肝症状和体征的时间:", objFontNormal);
            objDraw.Graphics.DrawString("首次出现乙肝症状和体征的时间:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(string.IsNullOrEmpty(dtInfPrint.Rows[0]["ygzhengzhuang_dat"].ToString()) ? "" : Convert.ToDateTime(dtInfPrint.Rows[0]["ygzhengzhuang_dat"].ToString()).ToString("yyyy/MM/dd"), objFontNormal,
              Brushes.Black, fltX, Y);

            // The anti-HBc IgM result comes from the "抗HBcIgM1结果" list, keyed by hgcigm1jg_vchr.
            string strHG = InfectionDictCollection.Instance["抗HBcIgM1结果"].Where(x => x.Code == this.dtInfPrint.Rows[0]["hgcigm1jg_vchr"].ToString()).FirstOrDefault()?.Name;
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            // The label contains a full-width colon in its middle. It is measured and drawn as the
            // same string, so the value still starts right after it.
            objTotalSize = objDraw.Graphics.MeasureString("抗-HBcIgM1：1000检测结果:", objFontNormal);
            objDraw.Graphics.DrawString("抗-HBcIgM1：1000检测结果:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(strHG, objFontNormal,
              Brushes.Black, fltX, Y);

            // Liver biopsy result from the "肝穿检测结果" list, in the right column.
            string strGan = InfectionDictCollection.Instance["肝穿检测结果"].Where(x => x.Code == this.dtInfPrint.Rows[0]["ganchuanjg_vchr"].ToString()).FirstOrDefault()?.Name;
            fltX = objDraw.PageBounds.Width * 0.6f - 20;
            objTotalSize = objDraw.Graphics.MeasureString("肝穿检测结果:", objFontNormal);
            objDraw.Graphics.DrawString("肝穿检测结果:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width - 2;
            objDraw.Graphics.DrawString(strGan, objFontNormal,
              Brushes.Black, fltX, Y);

            // The convalescent-serum conversion result takes a full row, looked up in the
            // "恢复期血清HBsAg阴转" list by hbs_vchr.
            string strHBs = InfectionDictCollection.Instance["恢复期血清HBsAg阴转"].Where(x => x.Code == this.dtInfPrint.Rows[0]["hbs_vchr"].ToString()).FirstOrDefault()?.Name;
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("恢复期血清HBsAg阴转，抗HBs阳转:", objFontNormal);
            objDraw.Graphics.DrawString("恢复期血清HBsAg阴转，抗HBs阳转:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(strHBs, objFontNormal,
              Brushes.Black, fltX, Y);

            //分界线
            Y += fltRowHeight;
            // Separator closing the hepatitis B block.
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            objDraw.Graphics.DrawLine(new Pen(Color.Black, 1), fltX, Y, fltRightIndentX, Y);


            //新型冠状病毒肺炎附卡
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            // Novel coronavirus pneumonia block header, followed by the usual extra 10.
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("新型冠状病毒肺炎附卡", objFontTitle2);
            objDraw.Graphics.DrawString("新型冠状病毒肺炎附卡", objFontTitle2, Brushes.Black, fltX, Y);

            Y += 10;
            // Imported case type from the "输入病例类型" list, keyed by shurubinglilx_vchr.
            string strShuRuLaiyuandi = InfectionDictCollection.Instance["输入病例类型"].Where(x => x.Code == this.dtInfPrint.Rows[0]["shurubinglilx_vchr"].ToString()).FirstOrDefault()?.Name;
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("输入病例类型:", objFontNormal);
            objDraw.Graphics.DrawString("输入病例类型:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width - 2;
            objDraw.Graphics.DrawString(strShuRuLaiyuandi, objFontNormal,
              Brushes.Black, fltX, Y);

            // Admission or referral status from the "收治状态转诊状态" list, in the middle column.
            string strShouFenveLio = InfectionDictCollection.Instance["收治状态转诊状态"].Where(x => x.Code == this.dtInfPrint.Rows[0]["shouzhizhuangtai_vchr"].ToString()).FirstOrDefault()?.Name;
            fltX = objDraw.PageBounds.Width * 0.34f - 10; //支持双页打印
            objTotalSize = objDraw.Graphics.MeasureString("收治状态/转诊状态:", objFontNormal);
            objDraw.Graphics.DrawString("收治状态/转诊状态:", objFontNormal,
              Brushes.Black, fltX, Y);
            // Here the middle-column value is placed 2 units after the label rather than 2 before.
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(strShouFenveLio, objFontNormal,
              Brushes.Black, fltX, Y);

            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            // Both Ct values are printed as stored text, with no formatting or unit.
            objTotalSize = objDraw.Graphics.MeasureString("ORF1ab靶标Ct值:", objFontNormal);
            objDraw.Graphics.DrawString("ORF1ab靶标Ct值:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(dtInfPrint.Rows[0]["orflabct_vchr"].ToString(), objFontNormal,
              Brushes.Black, fltX, Y);

            fltX = objDraw.PageBounds.Width * 0.34f - 10; //支持双页打印
            objTotalSize = objDraw.Graphics.MeasureString("N靶标Ct值:", objFontNormal);
            objDraw.Graphics.DrawString("N靶标Ct值:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width - 2;
            objDraw.Graphics.DrawString(dtInfPrint.Rows[0]["nct_vchr"].ToString(), objFontNormal,
              Brushes.Black, fltX, Y);


            // The import source is looked up in the "国籍" list by shurulaiyuandi_vchr. The
            // free-text other-country value prints beside it in the middle column.
            string strShuRuLaiyuandiqt = InfectionDictCollection.Instance["国籍"].Where(x => x.Code == this.dtInfPrint.Rows[0]["shurulaiyuandi_vchr"].ToString()).FirstOrDefault()?.Name;
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("输入来源地:", objFontNormal);
            objDraw.Graphics.DrawString("输入来源地:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(strShuRuLaiyuandiqt, objFontNormal,
              Brushes.Black, fltX, Y);

            fltX = objDraw.PageBounds.Width * 0.34f - 10; //支持双页打印
            objTotalSize = objDraw.Graphics.MeasureString("输入来源地-其他国家:", objFontNormal);
            objDraw.Graphics.DrawString("输入来源地-其他国家:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width - 2;
            objDraw.Graphics.DrawString(this.dtInfPrint.Rows[0]["shurulaiyuandiqt_vchr"].ToString(), objFontNormal,
              Brushes.Black, fltX, Y);


            // Clinical severity from the "临床严重程度" list, on a row of its own.
            string strLinChuang = InfectionDictCollection.Instance["临床严重程度"].Where(x => x.Code == this.dtInfPrint.Rows[0]["linchuangyanzhongcd_vchr"].ToString()).FirstOrDefault()?.Name;
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("临床严重程度:", objFontNormal);
            objDraw.Graphics.DrawString("临床严重程度:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(strLinChuang, objFontNormal,
              Brushes.Black, fltX, Y);

            //备注
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            // The padded remark label is measured, but the shorter unpadded one is drawn. The
            // value offset follows the padded width, so it lines up with the card-level remark
            // value above.
            objTotalSize = objDraw.Graphics.MeasureString("备    注:", objFontNormal);
            objDraw.Graphics.DrawString("备注:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            // This remark comes from xinguanbeizhu_vchr, not from the card-level remark column.
            objDraw.Graphics.DrawString(this.dtInfPrint.Rows[0]["xinguanbeizhu_vchr"].ToString(), objFontNormal,
              Brushes.Black, fltX, Y);


            //分界线4
            Y += fltRowHeight;
            // Separator closing the novel coronavirus pneumonia block.
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            objDraw.Graphics.DrawLine(new Pen(Color.Black, 1), fltX, Y, fltRightIndentX, Y);

            //手足口病附卡
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            // Hand-foot-mouth block header, followed by the extra 10.
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("手足口病附卡", objFontTitle2);
            objDraw.Graphics.DrawString("手足口病附卡", objFontTitle2, Brushes.Black, fltX, Y);

            Y += 10;


            // The lab result comes from the "手足口病实验室结果" list, keyed by SZKBSHIYANSHIJG_VCHR.
            string strJG = InfectionDictCollection.Instance["手足口病实验室结果"].Where(x => x.Code == this.dtInfPrint.Rows[0]["SZKBSHIYANSHIJG_VCHR"].ToString()).FirstOrDefault()?.Name;
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("实验室结果:", objFontNormal);
            objDraw.Graphics.DrawString("实验室结果:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width - 2;
            objDraw.Graphics.DrawString(strJG, objFontNormal,
              Brushes.Black, fltX, Y);

            // The other-enterovirus text is printed raw in the middle column.
            fltX = objDraw.PageBounds.Width * 0.34f - 10; //支持双页打印
            objTotalSize = objDraw.Graphics.MeasureString("其他肠道病毒:", objFontNormal);
            objDraw.Graphics.DrawString("其他肠道病毒:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            objDraw.Graphics.DrawString(dtInfPrint.Rows[0]["QTCHANGDAOBD_VCHR"].ToString(), objFontNormal,
              Brushes.Black, fltX, Y);


            // Severe case: "1" prints yes and "2" prints no. Any other value, including empty,
            // leaves the field blank.
            string strZhongZhen = string.Empty;
            if (dtInfPrint.Rows[0]["SZKBZHONGZHENG_VCHR"].ToString() == "1")
            {
                strZhongZhen = "是";
            }
            if (dtInfPrint.Rows[0]["SZKBZHONGZHENG_VCHR"].ToString() == "2")
            {
                strZhongZhen = "否";
            }
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("重症患者:", objFontNormal);
            objDraw.Graphics.DrawString("重症患者:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width - 2;
            objDraw.Graphics.DrawString(strZhongZhen, objFontNormal,
              Brushes.Black, fltX, Y);



            //分界线5
            Y += fltRowHeight;
            // The final separator. fltX is left at the left margin here and is not reset before
            // the footer label.
            fltX = objDraw.PageBounds.Width * fltLeftIndentProp;
            objDraw.Graphics.DrawLine(new Pen(Color.Black, 1), fltX, Y, fltRightIndentX, Y);

            // The reporting-unit label is drawn at the left margin, because fltX still holds the
            // value set for the separator.
            Y += fltRowHeight;
            objTotalSize = objDraw.Graphics.MeasureString("报告单位:", objFontNormal);
            objDraw.Graphics.DrawString("报告单位:", objFontNormal,
              Brushes.Black, fltX, Y);
            // The unit name starts 2 units before the measured end of the label.
            fltX = fltX + objTotalSize.Width - 2;
            // The reporting unit is the same global hjalriria name used in the title.
            objDraw.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR, objFontNormal,
              Brushes.Black, fltX, Y);

            //打印时间
            fltX = objDraw.PageBounds.Width * 0.6f - 20;
            // Print time goes in the right column of the reporting-unit row.
            objTotalSize = objDraw.Graphics.MeasureString("打印时间:", objFontNormal);
            objDraw.Graphics.DrawString("打印时间:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            // The printed time comes from DateTime.Now, the local machine clock. It is separate
            // from the clsGetCurrentTime value that the age calculation used.
            objDraw.Graphics.DrawString(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), objFontNormal,
              Brushes.Black, fltX, Y);

            //医生签名
            Y += fltRowHeight;
            // The signature label is on its own row, in the right column only.
            fltX = objDraw.PageBounds.Width * 0.6f - 20;
            objTotalSize = objDraw.Graphics.MeasureString("医生签名:", objFontNormal);
            objDraw.Graphics.DrawString("医生签名:", objFontNormal,
              Brushes.Black, fltX, Y);
            fltX = fltX + objTotalSize.Width + 2;
            // Drawing an empty string leaves the space after the signature label blank on the
            // page.
            objDraw.Graphics.DrawString("", objFontNormal,
              Brushes.Black, fltX, Y);
        }

        #endregion

        #region

        /// <summary>
        /// 过滤人群分类
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private bool CheckRenqunfenlei(InfectionDictInfo x)
        {
            // Predicate over dictionary entries. It is true when the entry's Code equals the first
            // row's patientcareer_int text, the same test as the inline "人群分类" lookup. Each call
            // reads Rows[0] again, so it fails on an empty table.
            return x.Code == this.dtInfPrint.Rows[0]["patientcareer_int"].ToString();
        }

        /// <summary>
        /// True when the entry Code equals illtype2_int of the first row, the same test as the
        /// second case-classification lookup.
        /// </summary>
        private bool CheckBinglifenlei(InfectionDictInfo x)
        {
            return x.Code == this.dtInfPrint.Rows[0]["illtype2_int"].ToString();
        }

        /// <summary>
        /// True when the entry Code equals qinmijiechuzz_vchr, the same key as the "有无" lookup for
        /// contact symptoms.
        /// </summary>
        private bool CheckYiyou(InfectionDictInfo x)
        {
            return x.Code == this.dtInfPrint.Rows[0]["qinmijiechuzz_vchr"].ToString();
        }

        /// <summary>
        /// Matches on ganrantujing_vchr, the transmission-route column used with the "感染途径" list.
        /// </summary>
        private bool CheckInfectType(InfectionDictInfo x)
        {
            return x.Code == this.dtInfPrint.Rows[0]["ganrantujing_vchr"].ToString();
        }



        /// <summary>
        /// Matches on jiechufangshi_vchr, the contact-method column.
        /// </summary>
        private bool CheckJieChuFangShi(InfectionDictInfo x)
        {
            return x.Code == this.dtInfPrint.Rows[0]["jiechufangshi_vchr"].ToString();
        }

        /// <summary>
        /// Matches on JCYBLY_VCHR, the sample-source column.
        /// </summary>
        private bool CheckJYBLY(InfectionDictInfo x)
        {
            return x.Code == this.dtInfPrint.Rows[0]["JCYBLY_VCHR"].ToString();
        }

        /// <summary>
        /// Matches on XINGBINGSHI_VCHR, the STD-history column.
        /// </summary>
        private bool CheckXBS(InfectionDictInfo x)
        {
            return x.Code == this.dtInfPrint.Rows[0]["XINGBINGSHI_VCHR"].ToString();
        }

        /// <summary>
        /// Matches on MARITALSTATUS_VCHR, the marital-status column.
        /// </summary>
        private bool CheckMarry(InfectionDictInfo x)
        {
            return x.Code == this.dtInfPrint.Rows[0]["MARITALSTATUS_VCHR"].ToString();
        }

        /// <summary>
        /// Matches on education_vchr, the same column as the "学历" lookup.
        /// </summary>
        private bool CheckDegree(InfectionDictInfo x)
        {
            return x.Code == this.dtInfPrint.Rows[0]["education_vchr"].ToString();
        }

        /// <summary>
        /// Matches on shengzhidaoyyt_vchr, the chlamydia column.
        /// </summary>
        private bool CheckShengFenvelio(InfectionDictInfo x)
        {
            return x.Code == this.dtInfPrint.Rows[0]["shengzhidaoyyt_vchr"].ToString();
        }


        /// <summary>
        /// Matches on XB_SHIYANSHIJG_VCHR, the STD lab-result column.
        /// </summary>
        private bool CheckJC_JIEG(InfectionDictInfo x)
        {
            return x.Code == this.dtInfPrint.Rows[0]["XB_SHIYANSHIJG_VCHR"].ToString();
        }

        /// <summary>
        /// Matches on hbsag_dat, compared as a plain string code like the others.
        /// </summary>
        private bool CheckHBsAg(InfectionDictInfo x)
        {
            return x.Code == this.dtInfPrint.Rows[0]["hbsag_dat"].ToString();
        }

        /// <summary>
        /// Matches on hgcigm1jg_vchr, the anti-HBc IgM column.
        /// </summary>
        private bool CheckHG(InfectionDictInfo x)
        {
            return x.Code == this.dtInfPrint.Rows[0]["hgcigm1jg_vchr"].ToString();
        }

        /// <summary>
        /// Matches on ganchuanjg_vchr, the liver biopsy column.
        /// </summary>
        private bool CheckGan(InfectionDictInfo x)
        {
            return x.Code == this.dtInfPrint.Rows[0]["ganchuanjg_vchr"].ToString();
        }

        /// <summary>
        /// Matches on hbs_vchr, the serum-conversion column.
        /// </summary>
        private bool CheckHBs(InfectionDictInfo x)
        {
            return x.Code == this.dtInfPrint.Rows[0]["hbs_vchr"].ToString();
        }

        /// <summary>
        /// Matches on shurubinglilx_vchr, the imported-case-type column, which is also the key of
        /// the "输入病例类型" lookup.
        /// </summary>
        private bool CheckShuRuLaiyuandi(InfectionDictInfo x)
        {
            return x.Code == this.dtInfPrint.Rows[0]["shurubinglilx_vchr"].ToString();
        }

        /// <summary>
        /// Matches on shouzhizhuangtai_vchr, the admission or referral status column.
        /// </summary>
        private bool CheckShouFenveLio(InfectionDictInfo x)
        {
            return x.Code == this.dtInfPrint.Rows[0]["shouzhizhuangtai_vchr"].ToString();
        }


        /// <summary>
        /// Matches on shurulaiyuandi_vchr, the import-source column used with the "国籍" list.
        /// </summary>
        private bool CheckShuRuLaiyuandiqt(InfectionDictInfo x)
        {
            return x.Code == this.dtInfPrint.Rows[0]["shurulaiyuandi_vchr"].ToString();
        }

        /// <summary>
        /// Matches on linchuangyanzhongcd_vchr, the clinical-severity column.
        /// </summary>
        private bool CheckLinChuang(InfectionDictInfo x)
        {
            return x.Code == this.dtInfPrint.Rows[0]["linchuangyanzhongcd_vchr"].ToString();
        }

        /// <summary>
        /// Matches on SZKBSHIYANSHIJG_VCHR, the hand-foot-mouth lab-result column.
        /// </summary>
        private bool CheckJG(InfectionDictInfo x)
        {
            return x.Code == this.dtInfPrint.Rows[0]["SZKBSHIYANSHIJG_VCHR"].ToString();
        }

        #endregion

    }
}
