/*
 * Prints examination reports, one report per page, from rows that an interface assembly returns
 * for a patient. m_mthSetPrintInfo fills table, m_mthInitPrintContent copies it into m_dtData, and
 * each m_mthPrintPage call copies row 0 into GY_VO through GetVO, draws the header with
 * m_mthPrintTitleInfo and then the body with m_mthPrintContent. The shared field intY is the
 * running vertical position, so the body continues where the header stopped. When long body text
 * reaches the page foot, the rest is stored in m_strSeeLeft or m_strHintLeft and row 0 stays in
 * place. GetVO takes that text up on the next page; otherwise row 0 is removed and another page is
 * requested.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Allcase.Print
{
    /// <summary>
    /// Keeps the working rows, the row being printed (in GY_VO), the carried-over text and the
    /// drawing cursors across page callbacks. One instance therefore serves one print run at a
    /// time, and its fields change with every page.
    /// </summary>
    public class PhysicianOrder_FangShePrintTool : infPrintRecord
    {
        private Font m_fntBoldTitle;
        private Font m_fntLargeTitle;
        private Font m_fntSmallNameTitle;
        private Font m_fntSmallTitle;
        private Font m_fntTimeContent;
        private Font m_fntTimeTitle;
        private Font m_fntSmallContent;
        /// <summary>
        /// Working copy of table. Row 0 is always the report now being printed, and m_mthPrintPage
        /// removes rows from the front as each report finishes.
        /// </summary>
        private DataTable m_dtData;
        private string printTitle;
        /// <summary>
        /// Vertical drawing position in page units. m_mthPrintTitleInfo sets it near the top of
        /// every page, and both the header and body code move it down as they draw.
        /// </summary>
        private float intY;
        /// <summary>
        /// Horizontal pen position for body text, which is drawn one character at a time and reset
        /// at the start of each line and each wrap.
        /// </summary>
        private float intX;
        /// <summary>
        /// Set by m_mthSetPrintInfo. Its patient ID and register ID pick the rows that are loaded.
        /// </summary>
        private clsEmrPatient_VO objPatient = null;
        private string flag = "";
        // Text still to be drawn when a report runs past the page foot; GetVO takes it up.
        private string m_strHintLeft = null;
        /// <summary>
        /// Set only by the systemtype 1 body when the diagnosis text reaches the page foot. Its
        /// lines are joined by \n, so the body splits them again on the next page.
        /// </summary>
        private string m_strSeeLeft = null;

        bool m_blnIsNewPage = true;
        /// <summary>
        /// Put back to 1 by the end-print handler.
        /// </summary>
        int m_intNowRow = 1;
        int c_intBottom = 1096;
        /// <summary>
        /// Row number that IsShowLeft and DrawGorupRelation read, together with its neighbours. The
        /// end-print handler resets it to 0.
        /// </summary>
        int m_intIndex = 0;         //当前所在行
        /// <summary>
        /// Increased by the page-content handler before drawing, so it is 1 on the first page of a
        /// run and 0 again after the end-print handler.
        /// </summary>
        int m_intPage = 0;          //当前打印页
        Brush m_bruName = Brushes.Black;

        public int m_intPosition = 0;
        /// <summary>
        /// Rows as returned through the out parameter in m_mthSetPrintInfo. It is kept whole so
        /// that the last page can rebuild m_dtData from it.
        /// </summary>
        public DataTable table = null;
        /// <summary>
        /// Fields of the report being printed. The body code uses up its hint and see strings while
        /// drawing, so GetVO must fill them again before each page.
        /// </summary>
        public clsInspectVO_GY GY_VO = new clsInspectVO_GY();
        /// <summary>
        /// A new preview dialog object is created on every m_mthPrintPage call and stored here.
        /// </summary>
        frmPrintPreviewDialogPF frmPreview = null;

        /// <summary>
        /// Fonts for the title and body drawing: 20 point bold for the top line, 15 point bold for
        /// the report name, 11 point bold for labels and 11 point regular for values and body text.
        /// </summary>
        private Font m_fnTileName = new System.Drawing.Font("宋体", 20, System.Drawing.FontStyle.Bold);
        private Font m_fnName = new System.Drawing.Font("宋体", 15, System.Drawing.FontStyle.Bold);
        private Font m_fnSam = new System.Drawing.Font("宋体", 11, System.Drawing.FontStyle.Bold);
        private Font m_fnContent = new System.Drawing.Font("宋体", 11);

        /// <summary>
        /// Scratch list shared by every body section. Each section clears it, fills it with the
        /// lines of one text field and draws it, so nothing from an earlier section may be relied
        /// on.
        /// </summary>
        private List<string> strArr = new List<string>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public PhysicianOrder_FangShePrintTool()
        {
            // Fonts are given by family name and point size. If a family is not installed,
            // System.Drawing falls back to a default family instead of throwing.
            m_fntBoldTitle = new Font("宋体", 16);
            m_fntLargeTitle = new Font("黑体", 18);
            m_fntSmallTitle = new Font("宋体", 10.5f);
            m_fntSmallNameTitle = new Font("宋体", 5.5f);
            m_fntTimeTitle = new Font("宋体", 9);
            m_fntTimeContent = new Font("宋体", 8);
            m_fntSmallContent = new Font("宋体", 9);
            // Reads the system setting under key "9002" into flag.
            flag = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9002", "");
            // Reads the hjalriria name from the global value object. That global must be set
            // before the tool is built, or this line throws a NullReferenceException.
            printTitle = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }

        /// <summary>
        /// 设置任务参数
        /// </summary>
        /// <param name="p_objPatient">病人的基本信息</param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            objPatient = p_objPatient;
            try
            {
                // Loads the interface assembly from the program folder at run time, so this
                // project needs no compile-time reference to it. A missing file makes LoadFrom
                // throw, and the catch below logs it.
                Assembly objAssembly = Assembly.LoadFrom(Application.StartupPath + "\\Ipd.Interface.dll");
                // CreateInstance returns null when the type name is not in the assembly. The
                // dynamic call that follows then throws, and that is logged as well.
                object objServices = objAssembly.CreateInstance("jalmeDor.Ipd.Interface.clsBIHOrderInterface");
                ((dynamic)objServices).GetJianChaByPatientID(((clsEmrPatientBaseInfo_VO)objPatient).m_strPATIENTID_CHR,
                    ((clsEmrPatientBaseInfo_VO)objPatient).m_strREGISTERID_CHR, out table);
            }
            catch (Exception objEx)
            {
                // Any failure is logged and swallowed, and the caller is not told. table may then
                // keep its earlier value, which is null on a new tool, so later steps see no rows.
                string strError = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool blnRtn = objLog.LogError(objEx);
            }
        }

        /// <summary>设置任务参数
        /// 初始化打印文本
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // m_dtData is a copy of table, so rows removed while printing leave table whole.
            m_dtData = table == null ? null : table.Copy();
        }

        /// <summary>设置任务参数
        /// 设置打印文本
        /// </summary>
        /// <param name="p_objPrintContent">打印内容</param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
        }

        /// <summary>
        /// 获取打印对象
        /// </summary>
        public object m_objGetPrintInfo()
        {
            // Returns null when there are no rows, so a caller can see that there is nothing to
            // print. m_mthInitPrintContent must run first, because a null m_dtData makes this line
            // throw.
            if (m_dtData.Rows.Count > 0)
            {
                return m_dtData;
            }
            else
            {
                return null;
            }
        }

        public void m_mthInitPrintTool(object p_objArg)
        {

        }

        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Drops only the working copy. table and GY_VO keep their data for a later run.
            m_dtData = null;
        }

        /// <summary>
        /// Copies row 0 into GY_VO. It is called for every page, so GY_VO reflects the row now at
        /// the head of the table, with any text carried over from the previous page. An empty
        /// table throws here.
        /// </summary>
        public void GetVO()
        {
            GY_VO.m_strPatientName = m_dtData.Rows[0]["patientnamechinese"].ToString();
            GY_VO.m_strPatientSex = m_dtData.Rows[0]["patientsex"].ToString();
            GY_VO.m_strPatientAge = m_dtData.Rows[0]["patientage"].ToString();
            GY_VO.m_strAdministrative = m_dtData.Rows[0]["appliedepartment"].ToString();
            GY_VO.m_strBedID = m_dtData.Rows[0]["studypatientbed"].ToString();
            GY_VO.m_strReginID = m_dtData.Rows[0]["studypatientin"].ToString();
            // patienttype_int values 0, 1 and 2 choose the outpatient, inpatient and physical-exam
            // labels. Any other value leaves m_strInPrint as it was for the previous row.
            if (m_dtData.Rows[0]["patienttype_int"].ToString().Equals("0"))
                GY_VO.m_strInPrint = "门诊";
            else if (m_dtData.Rows[0]["patienttype_int"].ToString().Equals("1"))
                GY_VO.m_strInPrint = "住院";
            else if (m_dtData.Rows[0]["patienttype_int"].ToString().Equals("2"))
                GY_VO.m_strInPrint = "体检";
            GY_VO.m_strImageNo = m_dtData.Rows[0]["imageno"].ToString();
            GY_VO.m_strExamPart = m_dtData.Rows[0]["exampart"].ToString();
            GY_VO.m_strModalityName = m_dtData.Rows[0]["modalityname"].ToString();
            GY_VO.m_strModalityType = m_dtData.Rows[0]["modalitytype"].ToString();
            GY_VO.m_strExamHint = m_dtData.Rows[0]["examhint"].ToString();
            GY_VO.m_strExamSee = m_dtData.Rows[0]["examsee"].ToString();
            GY_VO.m_strDiagnoseDoctor = m_dtData.Rows[0]["diagnosedoctor"].ToString();
            GY_VO.m_strDic = m_dtData.Rows[0]["auditdoctr"].ToString();
            GY_VO.m_strExamDoctor = m_dtData.Rows[0]["examdoctor"].ToString();
            // A DBNull date gives an empty string from ToString, so both missing and empty dates
            // fall back to the current time. A non-empty value that cannot be parsed makes
            // Convert.ToDateTime throw.
            if (m_dtData.Rows[0]["ExamDateTime"] != null && !m_dtData.Rows[0]["ExamDateTime"].ToString().Equals(""))
                GY_VO.m_strExamDateTime = Convert.ToDateTime(m_dtData.Rows[0]["ExamDateTime"].ToString());
            else
                GY_VO.m_strExamDateTime = System.DateTime.Now;
            // Text left over from the previous page replaces the row's text, so drawing goes on
            // where it stopped.
            if (m_strSeeLeft != null)
            {
                GY_VO.m_strExamHint = "";
                GY_VO.m_strExamSee = m_strSeeLeft;
                m_strSeeLeft = null;
            }
            // m_strSeeLeft is set only by the type 1 body and m_strHintLeft only by the type 2
            // body. Each page sets at most one of them before it returns, so at most one of these
            // branches runs per call.
            if (m_strHintLeft != null)
            {
                // For type 2, the carried findings replace the row's hint while m_strExamSee keeps
                // the value reloaded from the row. The findings therefore continue first and the
                // tips section still prints in full afterwards.
                GY_VO.m_strExamHint = m_strHintLeft;
                m_strHintLeft = null;
            }
        }

        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="p_objPrintArg">打印参数</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be the PrintPageEventArgs of the current page. Any other object
            // makes this cast throw.
            PrintPageEventArgs e = (PrintPageEventArgs)p_objPrintArg;
            frmPreview = new frmPrintPreviewDialogPF();
            // GetVO must run before drawing, because both drawing methods read GY_VO and the body
            // empties its text fields as it draws.
            GetVO();
            m_mthPrintTitleInfo(e);
            m_mthPrintContent(e);
            // HasMorePages already set by the body means the current report ran past the foot. Row
            // 0 is kept so that the next page continues the same report.
            if (e.HasMorePages)
            {
            }
            else
            {
                // One report per page: with more rows left, the printed row is removed and another
                // page is requested. With 3 rows, the pages print the rows first at 0, 1 and 2,
                // and the last page refills the working table from the loaded one for the next run.
                if (m_dtData.Rows.Count > 1)
                {
                    e.HasMorePages = true;
                    m_dtData.Rows.RemoveAt(0);
                }
                else
                {
                    // The last row is never removed, so printing never leaves m_dtData empty, and
                    // the next run starts again from the first loaded row. table must not be null
                    // at this point.
                    m_dtData = table.Copy();
                }
            }
        }

        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
        }


        /// <summary>
        /// 结束打印
        /// </summary>
        private void frmPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            //结束打印置为初值
            m_intNowRow = 1;

            m_intIndex = 0;
            m_intPage = 0;
        }

        /// <summary>
        /// 按分辨率打印
        /// </summary>
        private void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            // Unlike m_mthPrintPage, this path does not call GetVO, so it draws whatever GY_VO
            // held last.
            m_intPage++; //当前页码加1
            m_mthPrintTitleInfo(e); //打印标题，
            m_mthPrintContent(e); //打印具体内容
        }

        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            // Draws only the header block and no body text.
            m_mthPrintTitleInfo(e);
        }


        /// <summary>
        /// 打印表头信息
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // Each page starts 3% of the page height down. On a page 1100 units high that is 33,
            // so the top line sits at y 33 and the report name at y 63.
            intY = e.PageBounds.Height * 0.03f;
            // Only this hjalriria type has a layout. For any other type, the title and body draw
            // nothing.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.pelvovan_三甲)
            {
                // X positions are fixed offsets from PageBounds.X and are not centred by
                // measuring, so changing a font or a text moves the visual centre.
                e.Graphics.DrawString("示范医疗中心", m_fnTileName, Brushes.Black, e.PageBounds.X + 280, intY);
                intY += 30;
                // systemtype selects the report: 1 is radiology consultation, 2 is colour
                // ultrasound and 3 is endoscopy. Any other value prints only the hjalriria name
                // here and nothing in the body.
                if (m_dtData.Rows[0]["systemtype"].ToString().Equals("1"))
                {
                    e.Graphics.DrawString("放射科会诊报告书", m_fnName, Brushes.Black, e.PageBounds.X + 325, intY);
                    intY += 30;

                    #region 线上
                    // Rule drawn 20 units in from each side. With PageBounds.X 0 and a width of
                    // 827, it runs from x 20 to x 807.
                    e.Graphics.DrawLine(new Pen(Brushes.Black), e.PageBounds.X + 20, intY, e.PageBounds.Width - 20, intY);
                    intY += 10;
                    //第一行
                    e.Graphics.DrawString("姓名:", m_fnSam, Brushes.Black, e.PageBounds.X + 25, intY);
                    // Each header row pairs a bold label with a regular value in fixed columns:
                    // labels at 25, 230, 400 and 610, values at 130, 285, 500 and 704. Values are
                    // not clipped, so a long value runs into the next label.
                    e.Graphics.DrawString(GY_VO.m_strPatientName, m_fnContent, Brushes.Black, e.PageBounds.X + 130, intY);
                    e.Graphics.DrawString("性别:", m_fnSam, Brushes.Black, e.PageBounds.X + 230, intY);
                    e.Graphics.DrawString(GY_VO.m_strPatientSex, m_fnContent, Brushes.Black, e.PageBounds.X + 285, intY);
                    e.Graphics.DrawString("年龄:", m_fnSam, Brushes.Black, e.PageBounds.X + 400, intY);
                    e.Graphics.DrawString(GY_VO.m_strPatientAge, m_fnContent, Brushes.Black, e.PageBounds.X + 500, intY);
                    e.Graphics.DrawString("影像号:", m_fnSam, Brushes.Black, e.PageBounds.X + 610, intY);
                    e.Graphics.DrawString(GY_VO.m_strImageNo, m_fnContent, Brushes.Black, e.PageBounds.X + 704, intY);
                    // The type 1 header adds 30, 30, 10, 25, 25, 30 and 25 below the start, which
                    // is 175 units in all. On a page 1100 units high the body therefore begins at
                    // y 33 + 175 = 208.
                    intY += 25;
                    //第二行
                    e.Graphics.DrawString("科室:", m_fnSam, Brushes.Black, e.PageBounds.X + 25, intY);
                    e.Graphics.DrawString(GY_VO.m_strAdministrative, m_fnContent, Brushes.Black, e.PageBounds.X + 130, intY);
                    e.Graphics.DrawString("床号:", m_fnSam, Brushes.Black, e.PageBounds.X + 400, intY);
                    e.Graphics.DrawString(GY_VO.m_strBedID, m_fnContent, Brushes.Black, e.PageBounds.X + 500, intY);
                    e.Graphics.DrawString("住院号:", m_fnSam, Brushes.Black, e.PageBounds.X + 610, intY);
                    e.Graphics.DrawString(GY_VO.m_strReginID, m_fnContent, Brushes.Black, e.PageBounds.X + 704, intY);
                    intY += 25;
                    //第三行
                    e.Graphics.DrawString("报告时间:", m_fnSam, Brushes.Black, e.PageBounds.X + 25, intY);
                    // m_strExamDateTime is a DateTime. Here it prints in the current culture's
                    // default format, time included, while types 2 and 3 print only yyyy-MM-dd.
                    e.Graphics.DrawString(GY_VO.m_strExamDateTime.ToString(), m_fnContent, Brushes.Black, e.PageBounds.X + 130, intY);
                    e.Graphics.DrawString("设备类型:", m_fnSam, Brushes.Black, e.PageBounds.X + 400, intY);
                    e.Graphics.DrawString(GY_VO.m_strModalityType, m_fnContent, Brushes.Black, e.PageBounds.X + 500, intY);
                    e.Graphics.DrawString("病人来源:", m_fnSam, Brushes.Black, e.PageBounds.X + 610, intY);
                    // Shows the label chosen from patienttype_int in GetVO.
                    e.Graphics.DrawString(GY_VO.m_strInPrint, m_fnContent, Brushes.Black, e.PageBounds.X + 704, intY);
                    intY += 30;
                    e.Graphics.DrawLine(new Pen(Brushes.Black), e.PageBounds.X + 20, intY, e.PageBounds.Width - 20, intY);
                    intY += 25;
                    #endregion
                }
                else if (m_dtData.Rows[0]["systemtype"].ToString().Equals("2"))
                {
                    // The colour ultrasound header has no rules and no report-time row. It ends
                    // with the exam part, because the type 2 body has no exam-part line of its
                    // own.
                    e.Graphics.DrawString("彩色超声诊断报告单", m_fnName, Brushes.Black, e.PageBounds.X + 320, intY);
                    intY += 25;
                    //第一行
                    e.Graphics.DrawString("姓    名:", m_fnSam, Brushes.Black, e.PageBounds.X + 25, intY);
                    e.Graphics.DrawString(GY_VO.m_strPatientName, m_fnContent, Brushes.Black, e.PageBounds.X + 130, intY);
                    e.Graphics.DrawString("性别:", m_fnSam, Brushes.Black, e.PageBounds.X + 230, intY);
                    e.Graphics.DrawString(GY_VO.m_strPatientSex, m_fnContent, Brushes.Black, e.PageBounds.X + 285, intY);
                    e.Graphics.DrawString("年  龄:", m_fnSam, Brushes.Black, e.PageBounds.X + 400, intY);
                    e.Graphics.DrawString(GY_VO.m_strPatientAge, m_fnContent, Brushes.Black, e.PageBounds.X + 500, intY);
                    e.Graphics.DrawString("检查设备:", m_fnSam, Brushes.Black, e.PageBounds.X + 610, intY);
                    e.Graphics.DrawString(GY_VO.m_strModalityName, m_fnContent, Brushes.Black, e.PageBounds.X + 704, intY);
                    intY += 25;
                    //第二行
                    e.Graphics.DrawString("临床科室:", m_fnSam, Brushes.Black, e.PageBounds.X + 25, intY);
                    e.Graphics.DrawString(GY_VO.m_strAdministrative, m_fnContent, Brushes.Black, e.PageBounds.X + 130, intY);
                    e.Graphics.DrawString("住院号:", m_fnSam, Brushes.Black, e.PageBounds.X + 400, intY);
                    e.Graphics.DrawString(GY_VO.m_strReginID, m_fnContent, Brushes.Black, e.PageBounds.X + 500, intY);
                    e.Graphics.DrawString("床    号:", m_fnSam, Brushes.Black, e.PageBounds.X + 610, intY);
                    e.Graphics.DrawString(GY_VO.m_strBedID, m_fnContent, Brushes.Black, e.PageBounds.X + 704, intY);
                    intY += 25;
                    //第三行
                    e.Graphics.DrawString("检查部位:", m_fnSam, Brushes.Black, e.PageBounds.X + 25, intY);
                    e.Graphics.DrawString(GY_VO.m_strExamPart, m_fnContent, Brushes.Black, e.PageBounds.X + 130, intY);
                    // The type 2 header adds 30, 25, 25, 25 and 25, which is 130 units below the
                    // start position.
                    intY += 25;
                }
                else if (m_dtData.Rows[0]["systemtype"].ToString().Equals("3"))
                {
                    // The endoscopy header puts the image number alone on its first row in the
                    // right-hand column, then two patient rows, then one rule. In all it adds 30 +
                    // 25 + 25 + 25 + 25 + 25 = 155 units.
                    e.Graphics.DrawString("内镜诊断报告单", m_fnName, Brushes.Black, e.PageBounds.X + 335, intY);
                    intY += 25;
                    //第一行
                    e.Graphics.DrawString("内 镜 号:", m_fnSam, Brushes.Black, e.PageBounds.X + 610, intY);
                    e.Graphics.DrawString(GY_VO.m_strImageNo, m_fnContent, Brushes.Black, e.PageBounds.X + 704, intY);
                    intY += 25;
                    //第二行
                    e.Graphics.DrawString("姓  名:", m_fnSam, Brushes.Black, e.PageBounds.X + 25, intY);
                    e.Graphics.DrawString(GY_VO.m_strPatientName, m_fnContent, Brushes.Black, e.PageBounds.X + 130, intY);
                    e.Graphics.DrawString("性  别:", m_fnSam, Brushes.Black, e.PageBounds.X + 230, intY);
                    e.Graphics.DrawString(GY_VO.m_strPatientSex, m_fnContent, Brushes.Black, e.PageBounds.X + 300, intY);
                    e.Graphics.DrawString("年    龄:", m_fnSam, Brushes.Black, e.PageBounds.X + 400, intY);
                    e.Graphics.DrawString(GY_VO.m_strPatientAge, m_fnContent, Brushes.Black, e.PageBounds.X + 500, intY);
                    e.Graphics.DrawString("检查日期:", m_fnSam, Brushes.Black, e.PageBounds.X + 610, intY);
                    // The exam date prints as year-month-day only, for example 2-digit month and
                    // day with a 4-digit year.
                    e.Graphics.DrawString(GY_VO.m_strExamDateTime.ToString("yyyy-MM-dd"), m_fnContent, Brushes.Black, e.PageBounds.X + 704, intY);
                    intY += 25;
                    //第三行
                    e.Graphics.DrawString("住院号:", m_fnSam, Brushes.Black, e.PageBounds.X + 25, intY);
                    e.Graphics.DrawString(GY_VO.m_strReginID, m_fnContent, Brushes.Black, e.PageBounds.X + 130, intY);
                    e.Graphics.DrawString("床位号:", m_fnSam, Brushes.Black, e.PageBounds.X + 230, intY);
                    e.Graphics.DrawString(GY_VO.m_strBedID, m_fnContent, Brushes.Black, e.PageBounds.X + 300, intY);
                    e.Graphics.DrawString("送检科室:", m_fnSam, Brushes.Black, e.PageBounds.X + 400, intY);
                    e.Graphics.DrawString(GY_VO.m_strAdministrative, m_fnContent, Brushes.Black, e.PageBounds.X + 500, intY);
                    e.Graphics.DrawString("内镜型号:", m_fnSam, Brushes.Black, e.PageBounds.X + 610, intY);
                    e.Graphics.DrawString(GY_VO.m_strModalityType, m_fnContent, Brushes.Black, e.PageBounds.X + 704, intY);
                    intY += 25;
                    e.Graphics.DrawLine(new Pen(Brushes.Black), e.PageBounds.X + 20, intY, e.PageBounds.Width - 20, intY);
                    intY += 25;
                }
            }
        }


        #region 帮助方法

        #region 检查后用药

        /// <summary>
        /// 计算用量单位信息
        /// </summary>
        /// <param name="p_strDosageUnit">用量单位</param>
        private string m_mthDosageUnit(string p_strDosageUnit)
        {
            // Null gives an empty string. Otherwise the trimmed unit is returned, so " mg " gives
            // "mg" and a unit of only spaces gives "".
            if (p_strDosageUnit == null) return "";
            return p_strDosageUnit.Trim() != "" ? p_strDosageUnit.Trim() : "";
        }


        /// <summary>
        /// 计算医嘱是否为检查后相关医嘱
        /// </summary>
        private bool IsAfterOperator(DataTable dtbValues, int index)
        {
            // Indexes out of range, including -1 and Rows.Count, give false. Callers can therefore
            // pass index - 1 and index + 1 at the table edges without checking first.
            bool blnRelateTime = true;
            if (index < 0)
            {
                return false;
            }
            if (index > dtbValues.Rows.Count - 1)
            {
                return false;
            }
            try
            {
                // True only when qtyviewtype_int trims to "1". DBNull gives "" and so false, and a
                // missing column makes the indexer throw, which the catch turns into false.
                blnRelateTime = dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() == "1" ? true : false;
                return blnRelateTime;
            }
            catch (Exception)
            {
                blnRelateTime = false;
            }
            return blnRelateTime;
        }

        #endregion

        #region 会诊处理

        /// <summary>
        /// 计算医嘱是否为会诊记录
        /// </summary>
        /// <param name="dtbValues"></param>
        /// <param name="index"></param>
        private bool IsReformingOrder(DataTable dtbValues, int index)
        {
            bool blnRelateTime = true;
            if (index < 0)
            {
                return false;
            }
            if (index > dtbValues.Rows.Count - 1)
            {
                return false;
            }
            try
            {
                // Same range and error rules as IsAfterOperator, but it tests for the value "6".
                blnRelateTime = dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() == "6" ? true : false;
                return blnRelateTime;
            }
            catch (Exception)
            {
                blnRelateTime = false;
            }
            return blnRelateTime;
        }

        #endregion

        #region 转科处理

        /// <summary>
        /// 计算医嘱是否为转科后相关医嘱
        /// </summary>
        private bool IsAfterTransfer(DataTable dtbValues, int index)
        {
            bool blnRelateTime = true;
            if (index < 0)
            {
                return false;
            }
            if (index > dtbValues.Rows.Count - 1)
            {
                return false;
            }
            try
            {
                // Same range and error rules as IsAfterOperator, but it tests for the value "2".
                blnRelateTime = dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() == "2" ? true : false;
                return blnRelateTime;
            }
            catch (Exception)
            {
                blnRelateTime = false;
            }
            return blnRelateTime;
        }

        #endregion

        #region 与相关医嘱相同时间处理

        /// <summary>
        /// 判断是否显示到左侧
        /// </summary>
        private bool IsShowLeft(DataTable dtbValues, int index, int intEnd, int intBegin)
        {
            // Reads the start time and start doctor of the current row and its two neighbours. A
            // neighbour past either end of the table stays an empty string, which never equals a
            // real value.
            string strTime = dtbValues.Rows[m_intIndex]["STARTTIME"].ToString().Trim();
            string strNextTime = string.Empty;
            string strNextBTime = string.Empty;
            string strDoctor = dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim();
            string strNextDoctor = string.Empty;
            string strNextBDoctor = string.Empty;
            if (index > 0)
            {
                strNextTime = dtbValues.Rows[m_intIndex - 1]["STARTTIME"].ToString().Trim();
            }
            if (index < dtbValues.Rows.Count - 1)
            {
                strNextBTime = dtbValues.Rows[m_intIndex + 1]["STARTTIME"].ToString().Trim();
            }
            if (index > 0)
            {
                strNextDoctor = dtbValues.Rows[m_intIndex - 1]["STARTDOCTOR"].ToString().Trim();
            }
            if (index < dtbValues.Rows.Count - 1)
            {
                strNextBDoctor = dtbValues.Rows[m_intIndex + 1]["STARTDOCTOR"].ToString().Trim();
            }
            // The tests run in a fixed order and the first one that matches decides. A doctor
            // different from either neighbour, or the end or begin flag, returns true before any
            // order type is checked. Example: with doctors A, A and B and the middle row current,
            // A differs from B, so the result is true.
            if ((strDoctor != strNextDoctor || strDoctor != strNextBDoctor || intEnd == 1) || intBegin == 1)//第一条或者最后一条或者医师不相等的左起
            {
                return true;
            }
            // Rows next to a qtyviewtype 1 row go left, and such a row on its own goes right. The
            // neighbour tests come first, so a type 1 row next to another type 1 row returns true.
            if (IsAfterOperator(dtbValues, index - 1)) //手术后记录的前后都左起
            {
                return true;
            }
            if (IsAfterOperator(dtbValues, index + 1)) //手术后记录的前后都左起
            {
                return true;
            }
            if (IsAfterOperator(dtbValues, index)) //手术后记录的都右起
            {
                return false;
            }

            // Same pattern as the type 1 tests above, applied to qtyviewtype 2 rows after all type
            // 1 cases.
            if (IsAfterTransfer(dtbValues, index - 1)) //转科后记录的前后都左起
            {
                return true;
            }
            if (IsAfterTransfer(dtbValues, index + 1)) //转科后记录的前后都左起
            {
                return true;
            }
            if (IsAfterTransfer(dtbValues, index)) //转科后记录的都右起
            {
                return false;
            }
            // A type 6 row and both its direct neighbours return false. These tests are reached
            // only if no earlier rule has matched.
            if (IsReformingOrder(dtbValues, index))
            {
                return false;
            }
            if (IsReformingOrder(dtbValues, index - 1))
            {
                return false;
            }
            if (IsReformingOrder(dtbValues, index + 1))
            {
                return false;
            }
            // Once past the type rules, the first and last rows of the table go left.
            if (index == 0 || index == dtbValues.Rows.Count - 1)
            {
                return true;
            }
            // A start time that differs from the previous row goes left, and a time equal to both
            // neighbours goes right. Example: times 08:00, 08:00, 08:00 with the middle row
            // current return false, while 08:00, 08:00, 09:00 return true from the final line.
            if (strTime != strNextTime)
            {
                return true;
            }
            if ((strTime == strNextTime) && (strTime == strNextBTime))
            {
                return false;
            }
            return true;
        }


        private void DrawGorupRelation(PrintPageEventArgs e, DataTable dtbValues, int intPos, int index, int intY)
        {
            // Draws a bracket mark at x intPos for rows that share recipeno_int with a neighbour.
            // The intY parameter hides the intY field, so strokes are placed relative to the value
            // passed in. A row that matches neither neighbour draws nothing.
            string strRecipeNo = dtbValues.Rows[m_intIndex]["recipeno_int"].ToString().Trim();
            string strNextRecipeNo = string.Empty;
            string strNextBRecipeNo = string.Empty;
            if (index > 0)
            {
                strNextRecipeNo = dtbValues.Rows[m_intIndex - 1]["recipeno_int"].ToString().Trim();
            }
            if (index < dtbValues.Rows.Count - 1)
            {
                strNextBRecipeNo = dtbValues.Rows[m_intIndex + 1]["recipeno_int"].ToString().Trim();
            }
            // Example with recipe numbers 7, 7, 7 and the middle row current: both neighbours
            // match, so one stroke runs from intY - 10 to intY + 20. For the last row of a group,
            // the stroke ends at intY + 10 with a short slant to the left.
            if (strRecipeNo == strNextRecipeNo)
            {
                if (strRecipeNo == strNextBRecipeNo)
                {
                    e.Graphics.DrawLine(Pens.Black, intPos, intY - 10, intPos, intY + 20);
                }
                else
                {
                    e.Graphics.DrawLine(Pens.Black, intPos, intY - 10, intPos, intY + 10);
                    e.Graphics.DrawLine(Pens.Black, intPos - 5, intY + 15, intPos, intY + 10);
                }
            }
            else
            {
                // First row of a group: a slant from intPos - 5 leads into a stroke that runs down
                // to intY + 20.
                if (strRecipeNo == strNextBRecipeNo)
                {
                    e.Graphics.DrawLine(Pens.Black, intPos - 5, intY, intPos, intY + 5);
                    e.Graphics.DrawLine(Pens.Black, intPos, intY + 5, intPos, intY + 20);
                }
                else
                {
                }
            }
        }

        private string GetMaxLength(DataTable dtbValues, string recipeNo)
        {
            // Collects the OrderName of every row whose RECIPENO trims to recipeNo and returns the
            // longest one. Fewer than two matching rows give an empty string. Only a strictly
            // longer name replaces the current one, so ties keep the first; for example "ab",
            // "xyz", "abc" return "xyz".
            List<string> str = new List<string>();
            for (int i = 0; i < dtbValues.Rows.Count; i++)
            {
                if (dtbValues.Rows[i]["RECIPENO"].ToString().Trim() == recipeNo)
                {
                    str.Add(dtbValues.Rows[i]["OrderName"].ToString().Trim());
                }
            }
            if (str.Count < 2)
            {
                return string.Empty;
            }
            int intTemp = 0;
            string strTemp = string.Empty;
            for (int i = 0; i < str.Count; i++)
            {
                if (str[i].Length > intTemp)
                {
                    intTemp = str[i].Length;
                    strTemp = str[i];
                }
            }
            return strTemp;
        }

        #endregion

        #region IDisposable成员

        public void Dispose()
        {
            // Releases the GDI+ handles of the fonts listed here, so call it only after printing
            // with this instance is finished.
            m_fntLargeTitle.Dispose();
            m_fntSmallTitle.Dispose();
            m_fntTimeTitle.Dispose();
            m_fntTimeContent.Dispose();
            m_fntBoldTitle.Dispose();
        }

        #endregion

        #endregion

        /// <summary>
        /// Draws the body of the report in row 0, starting from the intY that m_mthPrintTitleInfo
        /// left. Each text field is split at \n into strArr, and each line is measured per
        /// character and drawn one character at a time, wrapping 45 units from the right edge. The
        /// type 1 diagnosis and type 2 findings sections stop 100 units above the page foot, save
        /// the rest of their text and set HasMorePages.
        /// </summary>
        private void m_mthPrintContent(PrintPageEventArgs e)
        {
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.pelvovan_三甲)
            {
                if (m_dtData.Rows[0]["systemtype"].ToString().Equals("1"))
                {
                    //第六行
                    e.Graphics.DrawString("检查部位:", m_fnSam, Brushes.Black, e.PageBounds.X + 25, intY);
                    e.Graphics.DrawString(GY_VO.m_strExamPart, m_fnContent, Brushes.Black, e.PageBounds.X + 130, intY);
                    intY += 25;
                    //第七行
                    e.Graphics.DrawString("检查所见:", m_fnSam, Brushes.Black, e.PageBounds.X + 25, intY);
                    intY += 25;
                    // Splitting uses up GY_VO.m_strExamHint and leaves it empty. For example,
                    // "a\nb" adds "a" and then "b". Text ending in \n adds no empty last line
                    // here, because the remainder is added only when it is not empty.
                    if (strArr != null && strArr.Count > 0) strArr.Clear();
                    while (GY_VO.m_strExamHint.Contains("\n"))
                    {
                        int n = GY_VO.m_strExamHint.IndexOf("\n");
                        strArr.Add(GY_VO.m_strExamHint.Substring(0, n));
                        GY_VO.m_strExamHint = GY_VO.m_strExamHint.Substring(n + 1);
                    }
                    if (!GY_VO.m_strExamHint.Equals(""))
                    {
                        strArr.Add(GY_VO.m_strExamHint);
                        GY_VO.m_strExamHint = "";
                    }
                    for (int i = 0; i < strArr.Count; i++)
                    {
                        // The layout box is 10000 by 10000 units so that no line wraps during
                        // measuring. Each character's own width is what the drawing loop below
                        // moves by.
                        RectangleF textBounds = new Rectangle(0, 0, 10000, 10000);
                        StringFormat measureFormat = new StringFormat(StringFormatFlags.LineLimit);
                        SizeF[] sizeArr = new SizeF[strArr[i].Length];
                        // GDI+ accepts at most 32 measurable ranges per call, so a line is
                        // measured in chunks of 30 characters. Example: a 70-character line is
                        // measured as 0 to 29, 30 to 59 and 60 to 69.
                        int start = 0, length = 30;
                        while (start < strArr[i].Length)
                        {
                            length = 30;
                            // For start 60 on a 70-character line, 60 + 30 - 1 = 89 is at least
                            // 70, so length becomes 70 - 60 = 10.
                            if (start + length - 1 >= strArr[i].Length)
                                length = strArr[i].Length - start;
                            CharacterRange[] ranges = new CharacterRange[length];
                            for (int j = 0; j < ranges.Length; j++)
                            {
                                ranges[j] = new CharacterRange(start + j, 1);
                            }
                            measureFormat.SetMeasurableCharacterRanges(ranges);
                            // Regions come back in the same order as the ranges, so regions[j]
                            // belongs to character start + j.
                            Region[] regions = e.Graphics.MeasureCharacterRanges(strArr[i], m_fnContent, textBounds, measureFormat);
                            for (int j = 0; j < length; j++)
                            {
                                sizeArr[start + j] = regions[j].GetBounds(e.Graphics).Size;
                            }
                            start += length;
                        }

                        // Each line starts 65 units in. Wrapped continuation lines start at 35, so
                        // they hang left of the line's first part.
                        intX = e.PageBounds.X + 65;
                        for (int j = 0; j < strArr[i].Length; j++)
                        {
                            e.Graphics.DrawString(strArr[i][j].ToString(), m_fnContent, Brushes.Black, intX, intY);
                            intX += sizeArr[j].Width;
                            // Wraps once the pen passes 45 units from the right edge. The test
                            // follows the draw, so the character that crosses the limit stays on
                            // the current line. With a width of 827, the limit is x 782.
                            if (intX >= e.PageBounds.Width - 45)
                            {
                                intY += 18;
                                intX = e.PageBounds.X + 35;
                            }
                        }
                        // Every source line advances 18 units, even an empty one, so blank lines
                        // in the text keep their space.
                        intY += 18;
                    }
                    // Each section ends with 12 extra units before the next label.
                    intY += 12;

                    //第十一行
                    e.Graphics.DrawString("诊断意见:", m_fnSam, Brushes.Black, e.PageBounds.X + 25, intY);
                    intY += 25;
                    if (strArr != null && strArr.Count > 0) strArr.Clear();
                    if (!GY_VO.m_strExamHint.Equals(""))
                    {
                        strArr.Add(GY_VO.m_strExamHint);
                        GY_VO.m_strExamHint = "";
                    }
                    while (GY_VO.m_strExamSee.Contains("\n"))
                    {
                        int n = GY_VO.m_strExamSee.IndexOf("\n");
                        strArr.Add(GY_VO.m_strExamSee.Substring(0, n));
                        GY_VO.m_strExamSee = GY_VO.m_strExamSee.Substring(n + 1);
                    }
                    // The remainder is always added here, so text ending in \n gives an empty last
                    // line that still takes 18 units.
                    strArr.Add(GY_VO.m_strExamSee);

                    for (int i = 0; i < strArr.Count; i++)
                    {
                        RectangleF textBounds = new Rectangle(0, 0, 10000, 10000);
                        StringFormat measureFormat = new StringFormat(StringFormatFlags.LineLimit);
                        SizeF[] sizeArr = new SizeF[strArr[i].Length];
                        int start = 0, length = 30;
                        while (start < strArr[i].Length)
                        {
                            length = 30;
                            if (start + length - 1 >= strArr[i].Length)
                                length = strArr[i].Length - start;
                            CharacterRange[] ranges = new CharacterRange[length];
                            for (int j = 0; j < ranges.Length; j++)
                            {
                                ranges[j] = new CharacterRange(start + j, 1);
                            }
                            measureFormat.SetMeasurableCharacterRanges(ranges);
                            Region[] regions = e.Graphics.MeasureCharacterRanges(strArr[i], m_fnContent, textBounds, measureFormat);
                            for (int j = 0; j < length; j++)
                            {
                                sizeArr[start + j] = regions[j].GetBounds(e.Graphics).Size;
                            }
                            start += length;
                        }

                        intX = e.PageBounds.X + 65;
                        for (int j = 0; j < strArr[i].Length; j++)
                        {
                            e.Graphics.DrawString(strArr[i][j].ToString(), m_fnContent, Brushes.Black, intX, intY);
                            intX += sizeArr[j].Width;
                            if (intX >= e.PageBounds.Width - 45)
                            {
                                intY += 18;
                                intX = e.PageBounds.X + 35;
                                // Once a wrap brings the pen within 100 units of the page foot,
                                // the rest of this line after character j is saved, followed by
                                // the remaining lines joined by \n, and the page ends. Example:
                                // stopping at j 40 of a 60-character line keeps characters 41 to
                                // 59 and all later lines.
                                if (intY >= e.PageBounds.Height - 100)
                                {
                                    e.HasMorePages = true;
                                    string strLeft = strArr[i].Substring(j + 1);
                                    for (int k = i + 1; k < strArr.Count; k++)
                                        strLeft += "\n" + strArr[k];
                                    // On the next page GetVO empties the hint and puts this text
                                    // in m_strExamSee. The header, exam part and an empty findings
                                    // label print again before the diagnosis continues.
                                    m_strSeeLeft = strLeft;
                                    // Returning here skips the doctors line and the intY reset at
                                    // the end, so the signatures print only on the page where the
                                    // text finishes. The next title call sets intY again.
                                    return;
                                }
                            }
                        }
                        intY += 18;
                    }
                    intY += 12;

                    //第十二行
                    e.Graphics.DrawString("审核医师", m_fnSam, Brushes.Black, e.PageBounds.X + 300, intY);
                    // m_strDic holds the auditdoctr column, which is printed under the
                    // audit-doctor label.
                    e.Graphics.DrawString(GY_VO.m_strDic, m_fnContent, Brushes.Black, e.PageBounds.X + 400, intY);
                    e.Graphics.DrawString("报告医师", m_fnSam, Brushes.Black, e.PageBounds.X + 550, intY);
                    e.Graphics.DrawString(GY_VO.m_strExamDoctor, m_fnContent, Brushes.Black, e.PageBounds.X + 650, intY);
                }
                else if (m_dtData.Rows[0]["systemtype"].ToString().Equals("2"))
                {
                    //第五行
                    e.Graphics.DrawString("超声所见:", m_fnSam, Brushes.Black, e.PageBounds.X + 25, intY);
                    intY += 25;
                    if (strArr != null && strArr.Count > 0) strArr.Clear();
                    while (GY_VO.m_strExamHint.Contains("\n"))
                    {
                        int n = GY_VO.m_strExamHint.IndexOf("\n");
                        strArr.Add(GY_VO.m_strExamHint.Substring(0, n));
                        GY_VO.m_strExamHint = GY_VO.m_strExamHint.Substring(n + 1);
                    }
                    // The last piece is always added, even when empty, so this section draws at
                    // least one 18-unit line.
                    strArr.Add(GY_VO.m_strExamHint);

                    for (int i = 0; i < strArr.Count; i++)
                    {
                        RectangleF textBounds = new Rectangle(0, 0, 10000, 10000);
                        StringFormat measureFormat = new StringFormat(StringFormatFlags.LineLimit);
                        SizeF[] sizeArr = new SizeF[strArr[i].Length];
                        int start = 0, length = 30;
                        while (start < strArr[i].Length)
                        {
                            length = 30;
                            if (start + length - 1 >= strArr[i].Length)
                                length = strArr[i].Length - start;
                            CharacterRange[] ranges = new CharacterRange[length];
                            for (int j = 0; j < ranges.Length; j++)
                            {
                                ranges[j] = new CharacterRange(start + j, 1);
                            }
                            measureFormat.SetMeasurableCharacterRanges(ranges);
                            Region[] regions = e.Graphics.MeasureCharacterRanges(strArr[i], m_fnContent, textBounds, measureFormat);
                            for (int j = 0; j < length; j++)
                            {
                                sizeArr[start + j] = regions[j].GetBounds(e.Graphics).Size;
                            }
                            start += length;
                        }

                        intX = e.PageBounds.X + 65;
                        for (int j = 0; j < strArr[i].Length; j++)
                        {
                            e.Graphics.DrawString(strArr[i][j].ToString(), m_fnContent, Brushes.Black, intX, intY);
                            intX += sizeArr[j].Width;
                            if (intX >= e.PageBounds.Width - 45)
                            {
                                intY += 18;
                                intX = e.PageBounds.X + 35;
                                // Uses > where the type 1 body uses >=, so a pen landing exactly
                                // on the limit does not end the page here.
                                if (intY > e.PageBounds.Height - 100)
                                {
                                    e.HasMorePages = true;
                                    string strLeft = strArr[i].Substring(j + 1);
                                    for (int k = i + 1; k < strArr.Count; k++)
                                        strLeft += "\n" + strArr[k];
                                    // The saved text goes to m_strHintLeft. On the next page GetVO
                                    // puts it in m_strExamHint and reloads m_strExamSee from the
                                    // row, so the findings continue and the tips section follows.
                                    m_strHintLeft = strLeft;
                                    return;
                                }
                            }
                        }
                        intY += 18;
                    }
                    intY += 12;

                    //第六行
                    e.Graphics.DrawString("检查提示:", m_fnSam, Brushes.Black, e.PageBounds.X + 25, intY);
                    intY += 25;
                    if (strArr != null && strArr.Count > 0) strArr.Clear();
                    // The tips text comes from m_strExamSee and is split and wrapped the same way
                    // as the findings.
                    while (GY_VO.m_strExamSee.Contains("\n"))
                    {
                        int n = GY_VO.m_strExamSee.IndexOf("\n");
                        strArr.Add(GY_VO.m_strExamSee.Substring(0, n));
                        GY_VO.m_strExamSee = GY_VO.m_strExamSee.Substring(n + 1);
                    }
                    strArr.Add(GY_VO.m_strExamSee);

                    for (int i = 0; i < strArr.Count; i++)
                    {
                        RectangleF textBounds = new Rectangle(0, 0, 10000, 10000);
                        StringFormat measureFormat = new StringFormat(StringFormatFlags.LineLimit);
                        SizeF[] sizeArr = new SizeF[strArr[i].Length];
                        int start = 0, length = 30;
                        while (start < strArr[i].Length)
                        {
                            length = 30;
                            if (start + length - 1 >= strArr[i].Length)
                                length = strArr[i].Length - start;
                            CharacterRange[] ranges = new CharacterRange[length];
                            for (int j = 0; j < ranges.Length; j++)
                            {
                                ranges[j] = new CharacterRange(start + j, 1);
                            }
                            measureFormat.SetMeasurableCharacterRanges(ranges);
                            Region[] regions = e.Graphics.MeasureCharacterRanges(strArr[i], m_fnContent, textBounds, measureFormat);
                            for (int j = 0; j < length; j++)
                            {
                                sizeArr[start + j] = regions[j].GetBounds(e.Graphics).Size;
                            }
                            start += length;
                        }

                        intX = e.PageBounds.X + 65;
                        for (int j = 0; j < strArr[i].Length; j++)
                        {
                            e.Graphics.DrawString(strArr[i][j].ToString(), m_fnContent, Brushes.Black, intX, intY);
                            intX += sizeArr[j].Width;
                            if (intX >= e.PageBounds.Width - 45)
                            {
                                intY += 18;
                                intX = e.PageBounds.X + 35;
                            }
                        }
                        intY += 18;
                    }
                    intY += 12;

                    //第八行
                    e.Graphics.DrawString("诊断医师:", m_fnSam, Brushes.Black, e.PageBounds.X + 550, intY);
                    e.Graphics.DrawString(GY_VO.m_strDiagnoseDoctor, m_fnContent, Brushes.Black, e.PageBounds.X + 650, intY);
                    intY += 25;
                    e.Graphics.DrawString("检查时间:", m_fnSam, Brushes.Black, e.PageBounds.X + 550, intY);
                    e.Graphics.DrawString(GY_VO.m_strExamDateTime.ToString("yyyy-MM-dd"), m_fnContent, Brushes.Black, e.PageBounds.X + 650, intY);
                }
                else if (m_dtData.Rows[0]["systemtype"].ToString().Equals("3"))
                {
                    //第五行
                    e.Graphics.DrawString("内镜图像描述:", m_fnSam, Brushes.Black, e.PageBounds.X + 25, intY);
                    intY += 25;
                    if (strArr != null && strArr.Count > 0) strArr.Clear();
                    // The endoscopic image description comes from m_strExamHint, and the diagnosis
                    // below comes from m_strExamSee.
                    while (GY_VO.m_strExamHint.Contains("\n"))
                    {
                        int n = GY_VO.m_strExamHint.IndexOf("\n");
                        strArr.Add(GY_VO.m_strExamHint.Substring(0, n));
                        GY_VO.m_strExamHint = GY_VO.m_strExamHint.Substring(n + 1);
                    }
                    strArr.Add(GY_VO.m_strExamHint);

                    for (int i = 0; i < strArr.Count; i++)
                    {
                        RectangleF textBounds = new Rectangle(0, 0, 10000, 10000);
                        StringFormat measureFormat = new StringFormat(StringFormatFlags.LineLimit);
                        SizeF[] sizeArr = new SizeF[strArr[i].Length];
                        int start = 0, length = 30;
                        while (start < strArr[i].Length)
                        {
                            length = 30;
                            if (start + length - 1 >= strArr[i].Length)
                                length = strArr[i].Length - start;
                            CharacterRange[] ranges = new CharacterRange[length];
                            for (int j = 0; j < ranges.Length; j++)
                            {
                                ranges[j] = new CharacterRange(start + j, 1);
                            }
                            measureFormat.SetMeasurableCharacterRanges(ranges);
                            Region[] regions = e.Graphics.MeasureCharacterRanges(strArr[i], m_fnContent, textBounds, measureFormat);
                            for (int j = 0; j < length; j++)
                            {
                                sizeArr[start + j] = regions[j].GetBounds(e.Graphics).Size;
                            }
                            start += length;
                        }

                        intX = e.PageBounds.X + 65;
                        for (int j = 0; j < strArr[i].Length; j++)
                        {
                            e.Graphics.DrawString(strArr[i][j].ToString(), m_fnContent, Brushes.Black, intX, intY);
                            intX += sizeArr[j].Width;
                            if (intX >= e.PageBounds.Width - 45)
                            {
                                intY += 18;
                                intX = e.PageBounds.X + 35;
                            }
                        }
                        intY += 18;
                    }
                    intY += 12;

                    //第七行
                    e.Graphics.DrawString("内镜诊断:", m_fnSam, Brushes.Black, e.PageBounds.X + 25, intY);
                    intY += 25;
                    if (strArr != null && strArr.Count > 0) strArr.Clear();
                    while (GY_VO.m_strExamSee.Contains("\n"))
                    {
                        int n = GY_VO.m_strExamSee.IndexOf("\n");
                        strArr.Add(GY_VO.m_strExamSee.Substring(0, n));
                        GY_VO.m_strExamSee = GY_VO.m_strExamSee.Substring(n + 1);
                    }
                    strArr.Add(GY_VO.m_strExamSee);

                    for (int i = 0; i < strArr.Count; i++)
                    {
                        RectangleF textBounds = new Rectangle(0, 0, 10000, 10000);
                        StringFormat measureFormat = new StringFormat(StringFormatFlags.LineLimit);
                        SizeF[] sizeArr = new SizeF[strArr[i].Length];
                        int start = 0, length = 30;
                        while (start < strArr[i].Length)
                        {
                            length = 30;
                            if (start + length - 1 >= strArr[i].Length)
                                length = strArr[i].Length - start;
                            CharacterRange[] ranges = new CharacterRange[length];
                            for (int j = 0; j < ranges.Length; j++)
                            {
                                ranges[j] = new CharacterRange(start + j, 1);
                            }
                            measureFormat.SetMeasurableCharacterRanges(ranges);
                            Region[] regions = e.Graphics.MeasureCharacterRanges(strArr[i], m_fnContent, textBounds, measureFormat);
                            for (int j = 0; j < length; j++)
                            {
                                sizeArr[start + j] = regions[j].GetBounds(e.Graphics).Size;
                            }
                            start += length;
                        }

                        intX = e.PageBounds.X + 65;
                        for (int j = 0; j < strArr[i].Length; j++)
                        {
                            e.Graphics.DrawString(strArr[i][j].ToString(), m_fnContent, Brushes.Black, intX, intY);
                            intX += sizeArr[j].Width;
                            if (intX >= e.PageBounds.Width - 45)
                            {
                                intY += 18;
                                intX = e.PageBounds.X + 35;
                            }
                        }
                        intY += 18;
                    }
                    intY += 12;

                    // The signature line prints the examdoctor column of the row.
                    e.Graphics.DrawString("医生签名:", m_fnSam, Brushes.Black, e.PageBounds.X + 550, intY);
                    e.Graphics.DrawString(GY_VO.m_strExamDoctor, m_fnContent, Brushes.Black, e.PageBounds.X + 650, intY);
                }
                // Reached only when the body finishes on this page. m_mthPrintTitleInfo sets intY
                // again at the start of every page.
                intY = 0;
            }
        }
    }
}
