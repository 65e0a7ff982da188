/*
 * Prints laboratory result reports for one patient, one page per application row.
 * m_mthSetPrintInfo stores the patient and fetches the patient's application list into table
 * through a clsBIHOrderInterface instance that it creates by reflection from Ipd.Interface.dll.
 * m_mthInitPrintContent copies that list into m_dtData and empties Lis. On each page,
 * m_mthPrintPage fetches the detail rows for the first remaining application, turns them into Lis
 * through GetVO, and draws a header and a result table from Lis. It then drops that application
 * row and asks for another page while more than one row remains. Drawing happens only when the
 * global hjalriria setting is GLZYFY, and the Help region reads order columns from a DataTable,
 * using m_intIndex as the current row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Reflection;

using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Allcase.Print;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Allcase.Print
{

    /// <summary>
    /// 医嘱单的打印工具
    /// </summary>
    public class PhysicianOrder_LisPrintTool : infPrintRecord
    {
        /// <summary>
        /// Fonts created in the constructor; the drawing methods in this file use the m_fn fonts
        /// declared further down instead.
        /// </summary>
        private Font m_fntBoldTitle = null;
        private Font m_fntLargeTitle = null;
        private Font m_fntSmallNameTitle = null;
        private Font m_fntSmallTitle = null;
        private Font m_fntTimeTitle = null;
        private Font m_fntTimeContent = null;
        private Font m_fntSmallContent = null;

        /// <summary>
        /// Working copy of table made by m_mthInitPrintContent; each printed page reads its first
        /// row, whose first column is the application number passed to GetLisBySQH.
        /// </summary>
        private DataTable m_dtData = null;

        /// <summary>
        /// Taken from the global hjalriria name in the constructor.
        /// </summary>
        private string printTitle = null;
        /// <summary>
        /// Vertical drawing cursor shared by m_mthPrintTitleInfo and m_mthPrintContent: the title
        /// sets it near the page top and moves it down, the content continues from there and resets
        /// it at the end.
        /// </summary>
        private float intY = 0;
        private clsEmrPatient_VO objPatient = null;
        /// <summary>
        /// Holds the value of system setting "9002", read once in the constructor.
        /// </summary>
        private string flag = "";

        private bool m_blnIsNewPage = true;//记录是否新页面开始
        /// <summary>
        /// Row counter; frmPreview_m_evtEndPrint puts it back to 1, and the index and page counters
        /// below back to 0.
        /// </summary>
        private int m_intNowRow = 1;
        private int c_intBottom = 1096;
        private int m_intIndex = 0;//记录执行的行数
        private int m_intPage = 0;//记录打印页数

        private Brush m_bruName = Brushes.Black;
        public int m_intPosition = 0;//记录字打印的位置
        /// <summary>
        /// Application list written by GetLisByPatientID in m_mthSetPrintInfo; if that call fails
        /// it keeps its earlier value, and a null here leaves m_dtData null as well.
        /// </summary>
        public DataTable table = null;
        /// <summary>
        /// Result rows of the current application, written by GetLisBySQH in GetListArr and read
        /// column by column in GetVO.
        /// </summary>
        public DataTable tableVO = null;
        /// <summary>
        /// Report lines of the page being printed, one per tableVO row; GetVO only appends, so the
        /// list must be empty before each fetch, and every header and footer field is taken from
        /// its first entry.
        /// </summary>
        public List<clsEMR_GYLis_VO> Lis = new List<clsEMR_GYLis_VO>();
        private frmPrintPreviewDialogPF frmPreview = null;
        /// <summary>
        /// Layout fonts: m_fnTileName for titles, m_fnSam for labels, m_fnContent for values and
        /// column headings, m_fnBiao for table rows and footer text.
        /// </summary>
        private Font m_fnTileName = new Font("宋体", 12, FontStyle.Bold);
        private Font m_fnName = new Font("宋体", 11, FontStyle.Bold);
        private Font m_fnSam = new Font("宋体", 11);
        private Font m_fnContent = new Font("宋体", 11, FontStyle.Bold);
        private Font m_fnBiao = new Font("宋体", 10);

        /// <summary>
        /// 初始化类
        /// </summary>
        public PhysicianOrder_LisPrintTool()
        {
            // Sizes are in points; only the m_fnt fonts are created here, while the m_fn fonts are
            // created where they are declared.
            m_fntBoldTitle = new Font("宋体", 16);
            m_fntLargeTitle = new Font("黑体", 18);
            m_fntSmallTitle = new Font("宋体", 10.5f);
            m_fntSmallNameTitle = new Font("宋体", 5.5f);
            m_fntTimeTitle = new Font("宋体", 9);
            m_fntTimeContent = new Font("宋体", 8);
            m_fntSmallContent = new Font("宋体", 9);

            // Read once per instance, so a change to the setting after construction is not seen by
            // this tool.
            flag = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9002", "");
            printTitle = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

        }

        /// <summary>
        /// Must run before m_mthInitPrintContent, which copies the table filled here. The patient
        /// object must be a clsEmrInBedPatient_VO, because GetVO later casts it to that type for
        /// sex, age, bed and inpatient number.
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient
                                    , DateTime p_dtmOpenDate)
        {
            objPatient = p_objPatient;
            try
            {
                // The interface type is loaded by path from the startup folder and called through
                // dynamic, so a missing DLL, type or method shows up only at run time as an
                // exception caught below.
                Assembly asm = Assembly.LoadFrom(Application.StartupPath + "\\Ipd.Interface.dll");
                dynamic otemr = asm.CreateInstance("jalmeDor.Ipd.Interface.clsBIHOrderInterface");
                // Passes patient ID and register ID; the result lands in the public table field
                // through the out parameter.
                otemr.GetLisByPatientID(((clsEmrPatientBaseInfo_VO)objPatient).m_strPATIENTID_CHR, ((clsEmrPatientBaseInfo_VO)objPatient).m_strREGISTERID_CHR, out table);
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown; table keeps whatever it held before, and a
                // null table later yields no printable data.
                string exx = ex.Message;
                clsLogText objLog = new clsLogText();
                bool bl = objLog.LogError(ex);
            }
        }

        public void m_mthInitPrintContent()
        {
            // m_dtData is a copy of table, so rows removed while printing leave table whole.
            m_dtData = table == null ? null : table.Copy();
            // Empties Lis so the first page does not start with lines left over from an earlier
            // run.
            Lis.Clear();
        }

        public void m_mthSetPrintContent(object p_objPrintContent)
        {
        }

        public object m_objGetPrintInfo()
        {
            // m_dtData must have been set by m_mthInitPrintContent after m_mthSetPrintInfo; a
            // missing or empty table returns null.
            if (m_dtData != null && m_dtData.Rows.Count > 0)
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
            // Drops only the working copy; table and Lis stay, so a new print run needs
            // m_mthInitPrintContent again.
            m_dtData = null;
        }
        /// <summary>
        /// Turns every row of tableVO into one report line, copying the same patient fields into
        /// each line next to that row's own result fields. tableVO must not be null, and lines are
        /// added to whatever Lis already holds.
        /// </summary>
        public void GetVO()
        {
            if (tableVO.Rows.Count > 0)
            {
                for (int i = 0; i < tableVO.Rows.Count; i++)
                {

                    clsEMR_GYLis_VO objVO = new clsEMR_GYLis_VO();
                    objVO.m_strPrintName = ((clsEmrPatientBaseInfo_VO)objPatient).m_strLASTNAME_VCHR.ToString();
                    objVO.m_strKeShi = objPatient.m_strDeptName;
                    objVO.m_strPrintID = ((clsEmrPatientBaseInfo_VO)objPatient).m_strPATIENTID_CHR;
                    objVO.m_strPrintSex = ((clsEmrInBedPatient_VO)objPatient).m_strSEX_CHR;
                    objVO.m_strPrintAge = ((clsEmrInBedPatient_VO)objPatient).m_strAGELONG_CHR;
                    objVO.m_strChuangID = ((clsEmrInBedPatient_VO)objPatient).m_strCODE_CHR;
                    objVO.m_strReginID = ((clsEmrInBedPatient_VO)objPatient).m_strHISInPatientID;
                    // brlx codes 1 to 4 pick the patient type label; any other value leaves
                    // m_strPrintType at the VO's default.
                    if (tableVO.Rows[i]["brlx"].ToString().Equals("1"))
                        objVO.m_strPrintType = "门诊";
                    else if (tableVO.Rows[i]["brlx"].ToString().Equals("2"))
                        objVO.m_strPrintType = "急门诊";
                    else if (tableVO.Rows[i]["brlx"].ToString().Equals("3"))
                        objVO.m_strPrintType = "住院";
                    else if (tableVO.Rows[i]["brlx"].ToString().Equals("4"))
                        objVO.m_strPrintType = "体检";
                    objVO.m_strBbtype = tableVO.Rows[i]["yblx"].ToString();
                    objVO.m_strBiaoBianhao = tableVO.Rows[i]["sqh"].ToString();
                    objVO.m_strZhenDuan = tableVO.Rows[i]["zd"].ToString();
                    objVO.m_strBeizhu = tableVO.Rows[i]["yspy"].ToString();
                    objVO.m_strCankao = tableVO.Rows[i]["ranges"].ToString();
                    objVO.m_strFuheName = tableVO.Rows[i]["checkman"].ToString();
                    objVO.m_strXmbh = tableVO.Rows[i]["sqxmbh"].ToString();
                    objVO.m_strPrXmName = tableVO.Rows[i]["sqxmmc"].ToString();
                    objVO.m_strBbh = tableVO.Rows[i]["sampleno"].ToString();
                    objVO.m_strXmdh = tableVO.Rows[i]["sfxmdh"].ToString();
                    objVO.m_strJieguo = tableVO.Rows[i]["testresult"].ToString();
                    objVO.m_strJianName = tableVO.Rows[i]["testman"].ToString();
                    objVO.m_strDanwei = tableVO.Rows[i]["units"].ToString();
                    // The three date columns go through Convert.ToDateTime, so an empty or
                    // unparseable value throws; called from GetListArr, that ends the loop with
                    // the lines added so far left in Lis.
                    objVO.m_dtBaogaoDate = Convert.ToDateTime(tableVO.Rows[i]["resulttime"].ToString());
                    objVO.m_strDocID = tableVO.Rows[i]["sqys"].ToString();
                    objVO.m_strBaogao = tableVO.Rows[i]["itemname"].ToString();
                    objVO.m_dtJieshouDate = Convert.ToDateTime(tableVO.Rows[i]["jssj"].ToString());
                    objVO.m_dtJianceDate = Convert.ToDateTime(tableVO.Rows[i]["zxsj"].ToString());
                    objVO.m_strTishi = tableVO.Rows[i]["resultflag"].ToString();
                    // The flag is compared after upper-casing and trimming, so " h " counts as H:
                    // a result "5.2" with flag "h" prints as "5.2↑", with "L" as "5.2↓", and any
                    // other flag leaves the result as it is.
                    if (objVO.m_strTishi.ToUpperInvariant().Trim().Equals("H"))
                        objVO.m_strJieguo = objVO.m_strJieguo + "↑";
                    else if (objVO.m_strTishi.ToUpperInvariant().Trim().Equals("L"))
                        objVO.m_strJieguo = objVO.m_strJieguo + "↓";
                    Lis.Add(objVO);
                }
            }
        }

        /// <summary>
        /// Prints one application per page: it fetches that application's lines, draws them, then
        /// removes the application from m_dtData. m_dtData must hold at least one row, as
        /// m_objGetPrintInfo reports before printing starts.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // Has to run before the drawing calls, because they read Lis[0] for the header and
            // footer.
            GetListArr();
            PrintPageEventArgs prea = (PrintPageEventArgs)p_objPrintArg;
            frmPreview = new frmPrintPreviewDialogPF();

            // With no lines, for example after a failed fetch, the page stays blank but paging
            // still goes on.
            if (Lis.Count > 0)
            {
                m_mthPrintTitleInfo(prea);
                m_mthPrintContent(prea);
            }

            // With three rows, the first two calls set HasMorePages and remove row 0; the third
            // call sees one row, prints it and ends the job with that row still in place.
            if (m_dtData.Rows.Count > 1)
            {
                prea.HasMorePages = true;
                // Removing row 0 moves the next application into the position GetListArr reads.
                m_dtData.Rows.RemoveAt(0);
                // Emptied so the next page's GetVO starts fresh; after the last page Lis keeps its
                // lines until m_mthInitPrintContent runs.
                Lis.Clear();
            }

        }

        public void m_mthBeginPrint(object p_objPrintArg)
        {

        }

        /// <summary>
        /// Loads the same interface as m_mthSetPrintInfo and asks GetLisBySQH for the result rows
        /// of the application in the first column of m_dtData's first row, then builds Lis from
        /// them. Any failure, including one inside GetVO, is logged and leaves Lis with whatever
        /// was added before it.
        /// </summary>
        public void GetListArr()//使一条病历转换成n条
        {
            try
            {
                Assembly asm = Assembly.LoadFrom(Application.StartupPath + "\\Ipd.Interface.dll");
                dynamic otemr = asm.CreateInstance("jalmeDor.Ipd.Interface.clsBIHOrderInterface");
                otemr.GetLisBySQH(m_dtData.Rows[0][0].ToString(), out tableVO);
                GetVO();
            }
            catch (Exception ex)
            {
                string exx = ex.Message;
                clsLogText objLog = new clsLogText();
                bool bl = objLog.LogError(ex);
            }
        }
        public void m_mthEndPrint(object p_objPrintArg)
        {
        }

        #region 事件
        /// <summary>
        /// Puts the row, index and page counters back to their starting values after a print job.
        /// </summary>
        private void frmPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            m_intNowRow = 1;
            m_intIndex = 0;
            m_intPage = 0;
        }

        private void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            // Counts the page, then draws header and table the same way m_mthPrintPage does, using
            // whatever Lis holds at that moment.
            m_intPage++;

            this.m_mthPrintTitleInfo(e);
            this.m_mthPrintContent(e);
        }

        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
            // Draws only the header block, without the result table.
            m_mthPrintTitleInfo(e);
        }
        #endregion

        #region 绘印方法
        /// <summary>
        /// 医嘱单信息
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // The cursor starts at 3% of the page height, e.g. 30 on a page 1000 units high; the
            // header adds 110 in total, leaving it at 140 for the table.
            intY = e.PageBounds.Height * 0.03f;
            // The whole report layout is drawn only for this hjalriria setting; for any other
            // setting both the title and the content leave the page blank.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.GLZYFY)
            {
            // Everything below reads Lis[0], so Lis must have at least one line here. Text
            // positions are fixed offsets from the page's left edge and do not scale with page
            // width.
            e.Graphics.DrawString("示例医院", m_fnTileName, Brushes.Black, e.PageBounds.X+315, intY);
            e.Graphics.DrawString("标本编号:", m_fnBiao, Brushes.Black, e.PageBounds.X + 655, intY);
            e.Graphics.DrawString(Lis[0].m_strBiaoBianhao, m_fnBiao, Brushes.Black, e.PageBounds.X + 715, intY);
            intY = intY + 20;
            e.Graphics.DrawString(Lis[0].m_strPrXmName + "报告单", m_fnTileName, Brushes.Black, e.PageBounds.X + 325, intY);
            intY = intY + 20;
            // Rule from 20 units inside the left edge to 20 units inside the right edge; the thick
            // rule at the end of the block uses the same span.
            e.Graphics.DrawLine(new Pen(Brushes.Black), e.PageBounds.X + 20, intY, e.PageBounds.Width - 20, intY);
            intY += 5;

            e.Graphics.DrawString("姓  名:", m_fnSam, Brushes.Black, e.PageBounds.X + 30, intY);
            e.Graphics.DrawString(Lis[0].m_strPrintName, m_fnContent,Brushes.Black, e.PageBounds.X + 90, intY);
            e.Graphics.DrawString("性别:", m_fnSam, Brushes.Black, e.PageBounds.X + 230, intY);
            e.Graphics.DrawString(Lis[0].m_strPrintSex, m_fnContent, Brushes.Black, e.PageBounds.X + 285, intY);
            e.Graphics.DrawString("标本类型:", m_fnSam, Brushes.Black, e.PageBounds.X + 400, intY);
            e.Graphics.DrawString(Lis[0].m_strBbtype, m_fnContent, Brushes.Black, e.PageBounds.X + 500, intY);
            e.Graphics.DrawString("标本号:", m_fnSam, Brushes.Black, e.PageBounds.X + 605, intY);
            e.Graphics.DrawString(Lis[0].m_strBbh, m_fnContent, Brushes.Black, e.PageBounds.X + 690, intY);
            intY = intY + 20;
            e.Graphics.DrawString("科  室:", m_fnSam, Brushes.Black, e.PageBounds.X + 30, intY);
            e.Graphics.DrawString(Lis[0].m_strKeShi, m_fnContent, Brushes.Black, e.PageBounds.X + 90, intY);
            e.Graphics.DrawString("年龄:", m_fnSam, Brushes.Black, e.PageBounds.X + 230, intY);
            e.Graphics.DrawString(Lis[0].m_strPrintAge, m_fnContent, Brushes.Black, e.PageBounds.X + 285, intY);
            e.Graphics.DrawString("病人类型:", m_fnSam, Brushes.Black, e.PageBounds.X + 400, intY);
            e.Graphics.DrawString(Lis[0].m_strPrintType, m_fnContent, Brushes.Black, e.PageBounds.X + 500, intY);
            e.Graphics.DrawString("送检者:", m_fnSam, Brushes.Black, e.PageBounds.X + 605, intY);
            e.Graphics.DrawString(Lis[0].m_strDocID, m_fnContent, Brushes.Black, e.PageBounds.X + 690, intY);
            intY = intY + 20;
            e.Graphics.DrawString("住院号:", m_fnSam, Brushes.Black, e.PageBounds.X + 30, intY);
            e.Graphics.DrawString(Lis[0].m_strReginID, m_fnContent, Brushes.Black, e.PageBounds.X + 90, intY);
            e.Graphics.DrawString("床号:", m_fnSam, Brushes.Black, e.PageBounds.X + 230, intY);
            e.Graphics.DrawString(Lis[0].m_strChuangID, m_fnContent, Brushes.Black, e.PageBounds.X + 285, intY);
            e.Graphics.DrawString("诊    断:", m_fnSam, Brushes.Black, e.PageBounds.X + 400, intY);
            e.Graphics.DrawString("备  注:", m_fnSam, Brushes.Black, e.PageBounds.X + 605, intY);
            e.Graphics.DrawString(Lis[0].m_strBeizhu, m_fnContent, Brushes.Black, e.PageBounds.X + 690, intY);
            intY = intY + 20;
            e.Graphics.DrawLine(new Pen(Brushes.Black,2), e.PageBounds.X + 20, intY, e.PageBounds.Width - 20, intY);
            intY += 5;
            }
        }


        /// <summary>
        /// 打印医嘱内容
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintContent(PrintPageEventArgs e)
        {
            // Draws column headings with short underlines, one row per Lis line, then a footer
            // with dates and names from Lis[0]. It continues from the intY left by
            // m_mthPrintTitleInfo, so it must follow that call on the same page.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.GLZYFY)
            {
                List<string> listGorup = new List<string>();         
                e.Graphics.DrawString("项目代号", m_fnContent, Brushes.Black, e.PageBounds.X + 30, intY);
                e.Graphics.DrawLine(new Pen(Brushes.Black), e.PageBounds.X + 20, intY + 15, e.PageBounds.X + 110, intY + 15);
                
                e.Graphics.DrawString("项  目  名  称", m_fnContent, Brushes.Black, e.PageBounds.X + 130, intY);
                e.Graphics.DrawLine(new Pen(Brushes.Black), e.PageBounds.X + 120, intY + 15, e.PageBounds.X + 210, intY + 15);

                e.Graphics.DrawString("结    果", m_fnContent, Brushes.Black, e.PageBounds.X + 270, intY);
                e.Graphics.DrawLine(new Pen(Brushes.Black), e.PageBounds.X + 260, intY + 15, e.PageBounds.X + 355, intY + 15);

                e.Graphics.DrawString("单    位", m_fnContent, Brushes.Black, e.PageBounds.X + 415, intY);
                e.Graphics.DrawLine(new Pen(Brushes.Black), e.PageBounds.X + 400, intY + 15, e.PageBounds.X + 500, intY + 15);

                e.Graphics.DrawString("参    考", m_fnContent, Brushes.Black, e.PageBounds.X + 543, intY);
                e.Graphics.DrawLine(new Pen(Brushes.Black), e.PageBounds.X + 535, intY + 15, e.PageBounds.X + 625, intY + 15);

                e.Graphics.DrawString("提    示", m_fnContent, Brushes.Black, e.PageBounds.X + 640, intY);
                e.Graphics.DrawLine(new Pen(Brushes.Black), e.PageBounds.X + 630, intY + 15, e.PageBounds.X + 720, intY + 15);

                e.Graphics.DrawString("  值  ", m_fnContent, Brushes.Black, e.PageBounds.X + 730, intY);
                e.Graphics.DrawLine(new Pen(Brushes.Black), e.PageBounds.X + 725, intY + 15, e.PageBounds.X + 805, intY + 15);
                // The first result row sits 30 units below the headings; with the header example
                // above, rows start at 170.
                intY += 30;
                // Each line prints item code, name, result with any arrow, unit, reference range
                // and flag, moving down 14 units per line.
                for (int i = 0; i < Lis.Count; i++)
                {
                    e.Graphics.DrawString(Lis[i].m_strXmdh, m_fnBiao, Brushes.Black, e.PageBounds.X + 30, intY);
                    e.Graphics.DrawString(Lis[i].m_strBaogao, m_fnBiao, Brushes.Black, e.PageBounds.X + 130, intY);
                    e.Graphics.DrawString(Lis[i].m_strJieguo, m_fnBiao, Brushes.Black, e.PageBounds.X + 270, intY);
                    e.Graphics.DrawString(Lis[i].m_strDanwei, m_fnBiao, Brushes.Black, e.PageBounds.X + 415, intY);
                    e.Graphics.DrawString(Lis[i].m_strCankao, m_fnBiao, Brushes.Black, e.PageBounds.X + 543, intY);
                    e.Graphics.DrawString(Lis[i].m_strTishi, m_fnBiao, Brushes.Black, e.PageBounds.X + 640, intY);
                    intY = intY + 14;
                }
                // The footer never starts above 700: from 170, ten lines end at 310 and are pushed
                // down to 700, while forty lines end at 730 and the footer follows there.
                if(intY <= 700)
                    intY = 700;
                e.Graphics.DrawLine(new Pen(Brushes.Black, 2), e.PageBounds.X + 20, intY, e.PageBounds.Width - 20, intY);
                e.Graphics.DrawString("报告只对该标本负责", m_fnBiao, Brushes.Black, e.PageBounds.Width - 150, intY+2);
                e.Graphics.DrawString("标本接收时间", m_fnBiao, Brushes.Black, e.PageBounds.X + 19, intY+5);
                // The receive time prints in the default DateTime format, while the detection and
                // report dates use yyyy-MM-dd.
                e.Graphics.DrawString(Lis[0].m_dtJieshouDate.ToString(), m_fnBiao, Brushes.Black, e.PageBounds.X + 100, intY+5);
                e.Graphics.DrawString("标本检测日期", m_fnBiao, Brushes.Black, e.PageBounds.X + 19, intY + 25);
                e.Graphics.DrawString(Lis[0].m_dtJianceDate.ToString("yyyy-MM-dd"), m_fnBiao, Brushes.Black, e.PageBounds.X + 100, intY + 25);
                e.Graphics.DrawString("检验者:", m_fnSam, Brushes.Black, e.PageBounds.X + 200, intY + 20);
                e.Graphics.DrawString(Lis[0].m_strJianName, m_fnContent, Brushes.Black, e.PageBounds.X + 270, intY + 20);
                e.Graphics.DrawLine(new Pen(Brushes.Black), e.PageBounds.X + 260, intY + 35, e.PageBounds.X + 330, intY + 35);
                e.Graphics.DrawString("复核员:", m_fnSam, Brushes.Black, e.PageBounds.X + 350, intY + 20);
                e.Graphics.DrawString(Lis[0].m_strFuheName, m_fnContent, Brushes.Black, e.PageBounds.X + 420, intY + 20);
                e.Graphics.DrawLine(new Pen(Brushes.Black), e.PageBounds.X + 410, intY + 35, e.PageBounds.X + 480, intY + 35);
                e.Graphics.DrawString("报告日期:", m_fnSam, Brushes.Black, e.PageBounds.X + 500, intY + 20);
                e.Graphics.DrawString(Lis[0].m_dtBaogaoDate.ToString("yyyy-MM-dd"), m_fnContent, Brushes.Black, e.PageBounds.X + 580, intY + 20);
                e.Graphics.DrawLine(new Pen(Brushes.Black), e.PageBounds.X + 575, intY + 35, e.PageBounds.X + 670, intY + 35);
                

                // Puts the cursor back near the page top so the next page starts from the same
                // place.
                intY = e.PageBounds.Height * 0.03f;
            }
        }


        #endregion

        #region Help
        /// <summary>
        /// 转换用药单位
        /// </summary>
        /// <param name="p_strDosageUnit"></param>
        /// <returns></returns>
        private string m_mthDosageUnit(string p_strDosageUnit)
        {
            // Returns the trimmed text, or an empty string for null or whitespace-only input.
            if (p_strDosageUnit == null)
                return "";

            return (p_strDosageUnit.Trim() != "") ? (p_strDosageUnit.Trim()) : "";
        }


        /// <summary>
        /// True only when the row's qtyviewtype_int reads "1" after trimming; an index outside the
        /// table, or a lookup that throws, for example on a missing column, yields false.
        /// </summary>
        private bool IsAfterOperator(DataTable dtbValues, int index)
        {
            bool blnIsOperator = true;

            if (index < 0)
            {
                return false;
            }
            if(index > dtbValues.Rows.Count -1)
            {
                return false;
            }
            try
            {
                blnIsOperator = dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() == "1" ? true : false;
            }
            catch (Exception)
            {
                blnIsOperator = false;
            }

            return blnIsOperator;
            
        }

        /// <summary>
        /// Same checks as IsAfterOperator, matching qtyviewtype_int "6".
        /// </summary>
        private bool IsReformingOrder(DataTable dtbValues, int index)
        {
            bool blnIsReforming = true;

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
                blnIsReforming = dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() == "6" ? true : false;
            }
            catch (Exception)
            {
                blnIsReforming = false;
            }

            return blnIsReforming;

        }

        /// <summary>
        /// Same checks as IsAfterOperator, matching qtyviewtype_int "2".
        /// </summary>
        private bool IsAfterTransfer(DataTable dtbValues, int index)
        {
            bool blnIsOperator = true;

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
                blnIsOperator = dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() == "2" ? true : false;
            }
            catch (Exception)
            {
                blnIsOperator = false;
            }

            return blnIsOperator;

        }


        /// <summary>
        /// Decides whether a row's start doctor and time are shown, testing rules in a fixed order
        /// where the first match wins. Rows are read at m_intIndex and its neighbours while the
        /// bounds checks use index, so callers pass the same value for both. A missing neighbour
        /// counts as an empty string.
        /// </summary>
        private bool IsShowLeft(DataTable dtbValues, int index, int intEnd, int intBegin)
        {
            string strBaseTime = dtbValues.Rows[m_intIndex]["STARTTIME"].ToString().Trim();
            string strPrevTime = string.Empty;
            string strNextTime = string.Empty;

            string strBaseDoctor = dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim();
            string strPrevDoctor = string.Empty;
            string strNextDoctor = string.Empty;

            if (index > 0)
            {
                strPrevTime = dtbValues.Rows[m_intIndex - 1]["STARTTIME"].ToString().Trim();
            }
            if (index < dtbValues.Rows.Count - 1)
            {
                strNextTime = dtbValues.Rows[m_intIndex + 1]["STARTTIME"].ToString().Trim();
            }
            if (index > 0)
            {
                strPrevDoctor = dtbValues.Rows[m_intIndex - 1]["STARTDOCTOR"].ToString().Trim();
            }
            if (index < dtbValues.Rows.Count - 1)
            {
                strNextDoctor = dtbValues.Rows[m_intIndex + 1]["STARTDOCTOR"].ToString().Trim();
            }   
                                    //条件1：医生不同可以断开
            if ((strBaseDoctor != strPrevDoctor
                || strBaseDoctor != strNextDoctor
                || intEnd == 1) 
                
                || intBegin == 1//条件2：第一个医嘱改变签名
                )
            {
                // Reached when the doctor differs from either neighbour or a caller flag is 1; the
                // table's first row ends here whenever its doctor is not empty, since its previous
                // doctor is empty.
                return true;
            }
                //条件3：转手术和转科医嘱改变外观签名
            else if(IsAfterOperator(dtbValues, index - 1))
            {
                // A neighbouring row with code 1 shows the signature, while the code 1 row itself
                // hides it; the code 2 checks below follow the same pattern.
                return true;
            }
            else if(IsAfterOperator(dtbValues, index + 1))
            {
                return true;
            }
            else if(IsAfterOperator(dtbValues, index))
            {
                return false;
            }
                //条件4：转科医嘱改变外观签名
            else if (IsAfterTransfer(dtbValues, index - 1))
            {
                return true;
            }
            else if (IsAfterTransfer(dtbValues, index + 1))
            {
                return true;
            }
            else if (IsAfterTransfer(dtbValues, index))
            {
                return false;
            }
                //条件5：重整医嘱改变外观签名
            else if (IsReformingOrder(dtbValues, index))
            {
                // Code 6 hides the signature on the row itself and on both of its neighbours.
                return false;
            }
            else if (IsReformingOrder(dtbValues, index - 1))
            {
                return false;
            }
            else if (IsReformingOrder(dtbValues, index + 1))
            {
                return false;
            }
            else if (index == 0 || index == dtbValues.Rows.Count - 1)
            {
                // Past the special cases, the first and last rows always show.
                return true;
            }
            else if (strBaseTime != strPrevTime)
            {
                // A time change from the previous row shows it. With three rows of equal doctor
                // and time, the middle one returns false; the last of a run whose next time
                // differs falls through to the final branch and returns true.
                return true;
            }
            else if (strBaseTime == strPrevTime
                && strBaseTime == strNextTime
                )
            {
                return false;
            }
            else
            {
                return true;
            }

            
        }

        /// <summary>
        /// Draws the bracket joining orders of one recipe group at column intPos, comparing
        /// recipeno_int of the row at m_intIndex with the rows before and after it. A middle row
        /// gets a vertical stroke from intY-10 to intY+20; the last row gets a stroke ending at
        /// intY+10 with a short hook to the left; the first row gets a hook at the top leading into
        /// a stroke down to intY+20. A row matching neither neighbour draws nothing, and the intY
        /// parameter hides the field of the same name.
        /// </summary>
        private void DrawGorupRelation(PrintPageEventArgs e, DataTable dtbValues, int intPos, int index, int intY)
        {
            string strGorup = dtbValues.Rows[m_intIndex]["recipeno_int"].ToString().Trim();
            string strPrevGorup = string.Empty;
            string strNextGorup = string.Empty;

            if (index > 0)
            {
                strPrevGorup = dtbValues.Rows[m_intIndex - 1]["recipeno_int"].ToString().Trim();
            }
            if (index < dtbValues.Rows.Count - 1)
            {
                strNextGorup = dtbValues.Rows[m_intIndex + 1]["recipeno_int"].ToString().Trim();
            }
         
            //中
            if (strGorup == strPrevGorup
                && strGorup == strNextGorup)
            {
                e.Graphics.DrawLine(Pens.Black, intPos, intY-10, intPos, intY+20);
            }
                //上
            else if (strGorup == strPrevGorup
                && strGorup != strNextGorup)
            {
                e.Graphics.DrawLine(Pens.Black, intPos, intY - 10, intPos, intY+10);
                e.Graphics.DrawLine(Pens.Black, intPos-5, intY+15, intPos, intY+10);
            }
                //下
            else if (strGorup != strPrevGorup
                && strGorup == strNextGorup)
            {
                e.Graphics.DrawLine(Pens.Black, intPos-5, intY, intPos, intY+5);
                e.Graphics.DrawLine(Pens.Black, intPos, intY + 5, intPos, intY + 20);
            }

        }

        /// <summary>
        /// Among rows whose RECIPENO matches recipeNo after trimming, returns the longest
        /// OrderName; a group with fewer than two rows returns an empty string. The comparison is
        /// strict, so on a tie the earlier row wins: names of 4, 6 and 6 characters give the first
        /// 6-character name.
        /// </summary>
        private string GetMaxLength(DataTable dtbValues, string recipeNo)
        {
            List<string> listValue = new List<string>();
            for (int i = 0; i < dtbValues.Rows.Count;i++ )
            {
                if (dtbValues.Rows[i]["RECIPENO"].ToString().Trim() == recipeNo)
                {
                    listValue.Add(dtbValues.Rows[i]["OrderName"].ToString().Trim());
                }
            }
            if (listValue.Count < 2)
            {
                return string.Empty;
            }
            int intMaxLength = 0;
            string strRecipe = string.Empty;
            for (int i = 0; i < listValue.Count; i++)
            {
                if(listValue[i].Length > intMaxLength)
                {
                    intMaxLength = listValue[i].Length;
                    strRecipe = listValue[i];
                }
            }

            return strRecipe;
        }

        #endregion

        /// <summary>
        /// 释放占用的属性资源
        /// </summary>
        public void Dispose()
        {
            // Releases the title and time fonts made in the constructor; printing after this would
            // draw with disposed fonts.
            m_fntLargeTitle.Dispose();
            m_fntSmallTitle.Dispose();
            m_fntTimeTitle.Dispose();
            m_fntTimeContent.Dispose();
            m_fntBoldTitle.Dispose();
        }
    }
}
