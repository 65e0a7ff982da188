/*
 * Builds and draws a printed anaesthesia plan form on the Graphics of each PrintPageEventArgs.
 * Patient header data comes in through m_mthSetPrintInfo. The record either loads through the
 * domain object in m_mthInitPrintContent or is handed over from the UI by m_mthSetPrintContent,
 * and both paths fill a fixed sequence of fifteen print line objects through m_mthSetPrintValue.
 * m_mthInitPrintTool creates the fonts and pens but also replaces the line objects, so content
 * must be set after it. m_mthPrintPageSub then walks the clsPrintContext with the shared m_intYPos
 * cursor, breaks pages at y 1820, and draws the frame, the fixed problems text, the anaesthetist
 * names and the signatures before resetting for the next run.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Control;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    /// <summary>
    /// 麻醉计划打印工具
    /// </summary>
    public class clsAnaesthesiaPlan_obdatixPrintTool
    {
        /// <summary>
        /// 记录单领域服务对象
        /// </summary>
        private clsAnaesthesiaPlan_obdatixDomain m_objRecordsDomain;
        /// <summary>
        /// 显示用数据信息
        /// </summary>
        public clsPrintInfo_AnaesthesiaPlan m_objPrintData;
        /// <summary>
        /// 打印数据源
        /// </summary>
        public clsAnaesthesia_Plan_obdatixValue m_objPrintInfo;
        /// <summary>
        /// 打印患者信息
        /// </summary>
        private clsGlobalPatientBaseInfo_VO m_objPatient;
        /// <summary>
        /// 多行打印上下文对象
        /// </summary>
        private clsPrintContext m_objPrintContext;
        /// <summary>
        /// 记录单使用的字体
        /// </summary>
        private Font m_fotTitleFont;
        /// <summary>
        /// The title, header, big and small fonts are created only in m_mthInitPrintTool;
        /// m_mthPrintTitleInfo draws with them, so that method has to run before any page is
        /// printed.
        /// </summary>
        private Font m_fotHeaderFont;
        private Font m_fotBigFont;
        private Font m_fotSmallFont;

        /// <summary>
        /// 记录单使用的画笔
        /// </summary>
        private Pen m_GridPen;
        /// <summary>
        /// m_GridPen is 2 units wide and draws the outer frame and page-break lines; m_GridPen1 is
        /// 1 unit wide and draws only the thin rule above the problems block.
        /// </summary>
        private Pen m_GridPen1;

        /// <summary>
        /// Black brush used for every header string drawn by m_mthPrintTitleInfo.
        /// </summary>
        private SolidBrush m_slbBrush;
        /// <summary>
        /// 打印坐标对象
        /// </summary>
        private clsPrintDateInfo m_objPrintDateInfo;
        /// <summary>
        /// Vertical print cursor, passed by ref to each line object so each one advances it by its
        /// own height. It starts at 150, returns to 150 at every page break, and is set to 155
        /// after a complete print.
        /// </summary>
        private int m_intYPos = 150;
        /// <summary>
        /// Page counter: it rises at each page break and is set back to 1 after the last page of a
        /// print.
        /// </summary>
        private int m_intPages = 1;
        /// <summary>
        /// 可能出现的问题及对策
        /// </summary>
        private string m_strSpec8 = "";
        /// <summary>
        /// 麻醉医师签名
        /// </summary>
        private string strAnaDoctor = "";


        /// <summary>
        /// 打印行数组
        /// </summary>
        private clsPrintManyLine[] m_objLineArr;
        /// <summary>
        /// 打印行 患者基本信息
        /// </summary>
        private clsPrintLine1 m_objLine1;
        /// <summary>
        /// 打印行 ASA标准
        /// </summary>
        private clsPrintLine5 m_objLine5;
        /// <summary>
        /// 打印行 医生签名
        /// </summary>
        private clsPrintLine15 m_objLine15;

        /// <summary>
        /// 第一次打印时间
        /// </summary>
        private DateTime dtmFirstPrintTime;

        /// <summary>
        /// When set, m_mthInitPrintContent takes the anaesthesia ID from this form's selected grid
        /// row; when null, it looks the record up by patient ID and open date instead.
        /// </summary>
        internal frmAnaesthesiaPlan_obdatix m_objViewer = null;
        /// <summary>
        /// The form and tag IDs are passed unchanged to both domain queries in
        /// m_mthInitPrintContent.
        /// </summary>
        private string m_strMZDocFormId = "";
        private string m_strMZDocTagId = "";
        /// <summary>
        /// 判断数据是否从数据源中获取，用于区分响应打印预览，打印，打印设置三个事件
        /// </summary>
        private bool m_blnIsFromDataSource = true;

        /// <summary>
        /// 判断是否需要重新初始化打印
        /// </summary>
        private bool m_blnWantInit = true;


        /// <summary>
        /// p_objFrom must be a non-null frmAnaesthesiaPlan_obdatix. Its Name and its anaesthetist
        /// list's Name become the form and tag IDs passed to every record query.
        /// </summary>
        public clsAnaesthesiaPlan_obdatixPrintTool(jalmeDor.Ana.Base.Gui.frmViewBase p_objFrom)
        {
            m_objViewer = (frmAnaesthesiaPlan_obdatix)p_objFrom;

            m_strMZDocFormId = m_objViewer.Name;
            m_strMZDocTagId = m_objViewer.m_lsvAnaesthetist.Name;
        }

        /// <summary>
        /// 设置患者信息
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_strOperatorName"></param>
        /// <param name="p_dtmInPatientDate"></param>
        /// <param name="p_dtmOpenDate"></param>
        public void m_mthSetPrintInfo(clsGlobalPatientBaseInfo_VO p_objPatient, String p_strOperatorName, DateTime p_dtmInPatientDate, DateTime p_dtmOpenDate)
        {
            // Marks the content as coming from the data source, so m_objGetPrintInfo may reload it
            // and m_mthEndPrintSub runs the first-print save.
            m_blnIsFromDataSource = true;
            // A fresh print data object is made on each call. A null patient leaves every text
            // field as "", and the empty inpatient ID then makes m_mthInitPrintContent print the
            // blank template.
            m_objPrintData = new clsPrintInfo_AnaesthesiaPlan();

            m_objPrintData.m_strInPatentID = (p_objPatient == null) ? "" : p_objPatient.m_strInPatientID;
            m_objPrintData.m_strPatientName = (p_objPatient == null) ? "" : p_objPatient.m_strName;
            m_objPrintData.m_strSex = (p_objPatient == null) ? "" : p_objPatient.m_strSex;
            m_objPrintData.m_strAge = (p_objPatient == null) ? "" : p_objPatient.m_strAge;
            m_objPrintData.m_strBedName = (p_objPatient == null) ? "" : p_objPatient.m_strBedName;
            m_objPrintData.m_strDeptName = (p_objPatient == null) ? "" : p_objPatient.m_strDaptName;
            m_objPrintData.m_dtmInPatientDate = p_dtmInPatientDate;
            m_objPrintData.m_strOperatorRoom = p_strOperatorName;
            m_objPrintData.m_dtmOpenDate = p_dtmOpenDate;

            // The patient object itself is kept because m_mthInitPrintContent reads its
            // m_strPatientID when no viewer is present.
            m_objPatient = p_objPatient;
        }

        /// <summary>
        /// 初始化数据库中获取数据，构建打印环境
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // The line objects and the context are rebuilt before the m_objPrintData check, so
            // even the early return below leaves fresh, empty lines behind.
            m_objLine1 = new clsPrintLine1(); m_objLine5 = new clsPrintLine5();
            m_objLine15 = new clsPrintLine15();
            m_objLineArr = new clsPrintManyLine[12];
            for (int i = 0; i < m_objLineArr.Length; i++)m_objLineArr[i] = new clsPrintManyLine();

            // Print order is the patient line, the diagnosis, operation and special-case rows, the
            // ASA line, then nine multi-line rows (m_objLineArr[3] to [11]), and last the doctor
            // line. m_mthSetPrintValue fills the rows by these same array indexes.
            m_objPrintContext = new clsPrintContext(new clsPrintLineBase[] { m_objLine1,m_objLineArr[0],m_objLineArr[1],m_objLineArr[2],m_objLine5,m_objLineArr[3],m_objLineArr[4],
                                                                             m_objLineArr[5],m_objLineArr[6],m_objLineArr[7],m_objLineArr[8],m_objLineArr[9],m_objLineArr[10],m_objLineArr[11],m_objLine15});
            //负责签名轮排的对象
            m_objPrintContext.m_ObjPrintSign = new clsPrintRecordSign();


            // This guard enforces the call order: m_mthSetPrintInfo must have run before this
            // method.
            if (m_objPrintData == null)
            {
                clsMessageBox.Show("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            else
            {
                // An empty inpatient ID or an unset open date (DateTime.MinValue) skips the query.
                // m_objPrintInfo becomes null, and m_mthSetPrintValue then fills the blank
                // template labels.
                if (m_objPrintData.m_strInPatentID == "" || m_objPrintData.m_dtmOpenDate == DateTime.MinValue)
                {
                    m_objPrintInfo = null;
                }
                else
                {
                    m_objRecordsDomain = new clsAnaesthesiaPlan_obdatixDomain();
                    clsRecordContentBase objRecordInfo;

                    long lngRes = 0;
                    if (m_objViewer != null)
                    {
                        // Reads the colAnaID cell of the first selected row. With no selected row
                        // SelectedRows[0] throws, and a non-numeric cell makes Convert.ToInt32
                        // throw.
                        int intAnaID = Convert.ToInt32(m_objViewer.m_dgAppData.SelectedRows[0].Cells["colAnaID"].Value.ToString());
                        lngRes = m_objRecordsDomain.m_lngQueryPlanInfo(intAnaID, out objRecordInfo, m_strMZDocFormId, m_strMZDocTagId);

                    }
                    else
                    {
                        // Without a viewer the lookup uses the stored patient's ID, so
                        // m_objPatient must be non-null on this path.
                        lngRes = m_objRecordsDomain.m_lngGetRecordContentByPatientID(this.m_objPatient.m_strPatientID,
                        m_objPrintData.m_dtmOpenDate, out objRecordInfo, m_strMZDocFormId, m_strMZDocTagId);
                    }

                    // A result of zero or less returns before m_mthSetPrintValue runs.
                    // m_blnWantInit keeps its old value and m_objPrintInfo keeps whatever it held
                    // before the call.
                    if (lngRes <= 0)
                    {
                        return;
                    }

                    // The cast requires the domain to return a clsAnaesthesia_Plan_obdatixValue;
                    // any other record type throws here.
                    this.m_objPrintInfo = (clsAnaesthesia_Plan_obdatixValue)objRecordInfo;
                    // Only this path gives the patient line its patient data. Without it,
                    // clsPrintLine1 prints its labels but skips the name, sex and age values and
                    // the weight and blood-type texts.
                    this.m_objLine1.objAnaPatient = m_objPrintData; ;
                }
                // Reached both with a loaded record and with a null one; the null case prints the
                // blank template.
                this.m_mthSetPrintValue();
                // Clearing the flag stops m_objGetPrintInfo from reloading on later preview
                // requests.
                m_blnWantInit = false;
                this.m_blnIsFromDataSource = true;
            }
        }

        /// <summary>
        /// 从UI中获取打印内容
        /// </summary>
        /// <param name="p_objPrintContent"></param>
        public void m_mthSetPrintContent(Object p_objPrintContent)
        {
            // Compares the exact runtime class name, so a subclass of the value type is ignored; a
            // null argument throws at GetType.
            if (p_objPrintContent.GetType().Name != "clsAnaesthesia_Plan_obdatixValue")
            {
                return;
            }

            m_objPrintInfo = (clsAnaesthesia_Plan_obdatixValue)p_objPrintContent;

            m_strTemp = m_objPrintInfo.puncture_vchr;

            // Rebuilds the same fifteen-line sequence as m_mthInitPrintContent and discards values
            // from any earlier print. objAnaPatient is not set on this path, so the patient line
            // prints its labels only.
            m_objLine1 = new clsPrintLine1(); m_objLine5 = new clsPrintLine5();
            m_objLine15 = new clsPrintLine15();
            m_objLineArr = new clsPrintManyLine[12];
            for (int i = 0; i < m_objLineArr.Length; i++) m_objLineArr[i] = new clsPrintManyLine();

            m_objPrintContext = new clsPrintContext(new clsPrintLineBase[] { m_objLine1,m_objLineArr[0],m_objLineArr[1],m_objLineArr[2],m_objLine5,m_objLineArr[3],m_objLineArr[4],
                                                                             m_objLineArr[5],m_objLineArr[6],m_objLineArr[7],m_objLineArr[8],m_objLineArr[9],m_objLineArr[10],m_objLineArr[11],m_objLine15});
            //负责签名轮排的对象
            m_objPrintContext.m_ObjPrintSign = new clsPrintRecordSign();

            this.m_mthSetPrintValue();
            // Marks the content as UI content: m_objGetPrintInfo then returns it without
            // reloading, and m_mthEndPrintSub skips the first-print save.
            this.m_blnIsFromDataSource = false;
            m_blnWantInit = false;
        }

        /// <summary>
        /// 提供预览时请求打印信息
        /// </summary>
        /// <returns></returns>
        public Object m_objGetPrintInfo()
        {
            // For data-source content it returns null when no record is held, otherwise it reloads
            // through m_mthInitPrintContent while m_blnWantInit is still true. For UI content it
            // returns the held object as is.
            if (m_blnIsFromDataSource)
            {
                if (m_objPrintInfo == null)
                {
                    return null;
                }
                {
                    // A reload can return early on a failed query; the record returned is then the
                    // one held before the call.
                    if (m_blnWantInit) m_mthInitPrintContent();
                }
                return m_objPrintInfo;
            }
            {
                return m_objPrintInfo;
            }
        }

        /// <summary>
        /// 记录单打印工具初始化
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthInitPrintTool(Object p_objArg)
        {
            // Besides the fonts, pens and brush, this replaces the line objects and the context
            // with new empty ones. Line values set earlier by m_mthInitPrintContent or
            // m_mthSetPrintContent are therefore dropped, so those calls must come after this one.
            this.m_objPrintDateInfo = new clsPrintDateInfo();
            m_fotTitleFont = new Font("SimSun", 12);
            m_fotHeaderFont = new Font("SimSun", 18, FontStyle.Bold);
            m_fotBigFont = new Font("SimSun", 11);
            m_fotSmallFont = new Font("SimSun", 10);
            m_GridPen = new Pen(Color.Black, 2);
            m_GridPen1 = new Pen(Color.Black, 1);

            m_slbBrush = new SolidBrush(Color.Black);
            m_objLine1 = new clsPrintLine1(); m_objLine5 = new clsPrintLine5();
            m_objLine15 = new clsPrintLine15();

            m_objLineArr = new clsPrintManyLine[12];
            for (int i = 0; i < m_objLineArr.Length; i++) m_objLineArr[i] = new clsPrintManyLine();
            
            m_objPrintContext = new clsPrintContext(new clsPrintLineBase[] { m_objLine1, m_objLineArr[0],m_objLineArr[1],m_objLineArr[2],m_objLine5,m_objLineArr[3],m_objLineArr[4],
                                                                             m_objLineArr[5],m_objLineArr[6],m_objLineArr[7],m_objLineArr[8],m_objLineArr[9],m_objLineArr[10],m_objLineArr[11],m_objLine15});
            //负责签名轮排的对象
            m_objPrintContext.m_ObjPrintSign = new clsPrintRecordSign();
        }
        public void m_mthDisposePrintTools(Object p_objArg)
        {
            // Disposes GDI objects made in m_mthInitPrintTool, so m_mthInitPrintTool has to run
            // again before the next print.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }
        public void m_mthBeginPrint(Object p_objPrintArg)
        {
            // The three public handlers cast their object argument to PrintEventArgs or
            // PrintPageEventArgs; an argument of another type throws InvalidCastException.
            this.m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        public void m_mthPrintPage(Object p_objPrintArg)
        {
            this.m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(Object p_objPrintArg)
        {
            this.m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// Nothing is done at print start; the cursor, the page count and the context are reset at
        /// the end of m_mthPrintPageSub instead.
        /// </summary>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        /// <summary>
        /// 真正的页码打印的实现过程
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            try
            {
                // The page defaults to being the last one; the flag is set true only when the
                // cursor passes the bottom limit while lines still remain.
                e.HasMorePages = false;
                this.m_mthPrintTitleInfo(e);

                Font fntNormal5 = new Font("SimSun", 10);
                #region  画表格

                // Top border at y 95, just under the header row, redrawn on every page.
                e.Graphics.DrawLine(m_GridPen, 12, 95, 787, 95);
                // Lines are taken from the context until none remain. Each call advances m_intYPos
                // by what that line printed, and a multi-line row may need several calls.
                while (m_objPrintContext.m_BlnHaveMoreLine)
                {
                    m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, fntNormal5);

                    // At y 1820, with lines still left, the page is closed. Side borders run from
                    // 150 to the cursor, a bottom line is drawn, and the cursor returns to 150 for
                    // the next page. For example, a row ending at 1836 with more rows left closes
                    // the page at 1836.
                    if (m_intYPos >= 1820 && m_objPrintContext.m_BlnHaveMoreLine)
                    {
                        e.HasMorePages = true;
                        e.Graphics.DrawLine(m_GridPen, 12, 150, 12, m_intYPos);
                        e.Graphics.DrawLine(m_GridPen, 787, 150, 787, m_intYPos);
                        e.Graphics.DrawLine(m_GridPen, 12, m_intYPos, 787, m_intYPos);
                        m_intPages++;
                        m_intYPos = 150;
                        return;
                    }

                }
                // The cursor moves up 29 and the frame is extended 380 units down to hold the
                // problems block. Example: if the loop ends at 1000, y becomes 971, the side
                // borders run from 95 to 1351, the thin rule sits at 984 and the bottom border at
                // 1351.
                m_intYPos -= 29;
                e.Graphics.DrawLine(m_GridPen, 12, 95, 12, m_intYPos + 380);
                e.Graphics.DrawLine(m_GridPen, 787, 95, 787, m_intYPos + 380);
                e.Graphics.DrawLine(m_GridPen1, 12, m_intYPos + 13, 787, m_intYPos + 13);
                e.Graphics.DrawLine(m_GridPen, 12,  m_intYPos + 380, 787, m_intYPos + 380);
                // Continuing the example: the cursor becomes 972 and the heading is drawn at 985.
                // The cursor then becomes 988, the problem text starts at 1001, and the
                // anaesthetist names sit at 1368, 17 units below the bottom border.
                m_intYPos += 1;
                e.Graphics.DrawString("可能出现的问题及对策：",
                 new Font("SimSun", 10,FontStyle.Bold), Brushes.Black, 12, m_intYPos + 13);
                m_intYPos += 16; 
                e.Graphics.DrawString(m_strSpec8, new Font("SimSun", 10), Brushes.Black, 12, m_intYPos + 13);
                e.Graphics.DrawString("麻醉医师：" + strAnaDoctor, new Font("SimSun", 10), Brushes.Black, 637, m_intYPos + 380);
                // The names stay set, so a print after a preview shows them again.
                // m_mthSetPrintValue clears this field before appending to it.
                Font fntNormal = new Font("", 6);
                // Signatures from the context are printed one under another from the cursor, 6
                // units apart.
                while (m_objPrintContext.m_BlnHaveMoreSign)
                {
                    m_objPrintContext.m_mthPrintNextSign(12, m_intYPos, e.Graphics, fntNormal);
                    m_intYPos += 6;
                }

                #endregion

                // Resets the context so the next print run starts again from its first line.
                m_objPrintContext.m_mthReset();

                m_intPages = 1;
                // After a full print the cursor restarts at 155, not 150, so later prints sit 5
                // units lower than the first one.
                m_intYPos = 155;
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }

        /// <summary>
        /// 打印结束响应方法
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            // Only data-source content triggers the first-print save; content handed in from the
            // UI skips it.
            if (this.m_blnIsFromDataSource)
            {
                this.m_mthFirstPrintDateSave();
            }
        }

        /// <summary>
        /// 首次打印日期保存
        /// </summary>
        private void m_mthFirstPrintDateSave()
        {
          
        }

        private static String m_strTemp = null;
        /// <summary>
        /// 设置打印值
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // strSpec1, strSpec4 and strSpec8 hold fixed problem-and-countermeasure texts for
            // three anaesthesia methods. Only the last one appends record data, the otherway text,
            // and a null record appends an empty string.
            string strSpec1 = "椎管内麻醉：\n" + "1.麻醉平面过广；" +
                              "对策：谨慎给药，积极预防；面罩给养，维持通气，必要时给予器官插管；及时快速补液，辅助血管活动\n" +
                              "药物维持平稳。\n" +
                              "2.麻醉效果欠佳； " +
                              "对策：重新穿刺，辅助静脉镇静镇痛药或改用全身麻醉。\n" +
                              "3.局麻药中毒； " +
                              "对策：积极预防；立即停止给药；辅助静脉镇静药物；面罩给养，维持通气，必要时给予肌松药气管插管；" +
                              "\n及时快速补液，辅助血管活性药物维持循环平稳；给予利尿药。\n" +
                              "4.手术失血过多: "+
                              "对策：及时发现，快速补液，及时输血；辅助血管活性药物维持循环平稳；必要时暂停手术，压迫止血；\n" +
                              "改用全身麻醉；辅助止血药。";

            string strSpec4 = "静吸复合全身麻醉: \n" + "1.麻醉诱导期间血压波动过大 ； " +
                              "对策：缓慢注射全麻药，并预给小剂量升压药防止血压过低；给予足够麻醉深度后再插管，" +
                              "\n必要时辅助血管活性药物治疗血压过高。\n" +
                              "2.困难插管: "+
                              "对策：面罩或喉罩维持通气；请示上级医师处理；必要时清醒气管插管。\n" +
                              "3.手术失血过多   " +
                               "对策：及时发现，快速补液，及时输血；辅助血管活性药物维持循环平稳；必要时暂停手术，压迫止血；\n" +
                              "辅助止血药。\n" +
                              "4.气管导管脱落 "+
                              "对策：严密观察，及时发现，重新插管。\n" +
                              "5.苏醒延迟 "+
                              "对策：寻找病因；请示上级医师；送复苏室。";

            string strSpec8= "神经阻滞: \n" + "1.麻醉效果欠佳 "+
                              "对策：辅助静脉镇静镇痛药物或改用全身麻醉\n" +
                              "2.局麻药中毒   "+
                              "对策：积极预防；立即停止给药；辅助静脉镇静药物；面罩给氧，维持通气，必要时给予肌松药气管插管；" +
                              "\n及时快速补液，辅助血管活性药物维持循环平稳；给予利尿药。\n" +
                              "其他问题及对策:" + (m_objPrintInfo != null ? m_objPrintInfo.otherway : "");
            // The local strSpec8 shadows the field. The field receives all three blocks joined by
            // newlines and is drawn whole under the problems heading, where DrawString breaks
            // lines at each "\n".
            m_strSpec8 = strSpec1 + "\n" + strSpec4 + "\n" + strSpec8  ;
            // Cleared first because the signer loop below appends to it.
            this.strAnaDoctor = "";
           
            if (m_objPrintInfo != null)
            {
                // Slot 2 carries dtmFirstPrintTime, which nothing in this class assigns, so it
                // holds DateTime's default value; clsPrintLine1 casts this slot to DateTime.
                m_objLine1.m_ObjPrintLineInfo = new Object[] {  m_objPrintInfo.m_strWeight,m_objPrintInfo.m_strWeightXML,this.dtmFirstPrintTime,m_objPrintInfo.m_strBloodType,m_objPrintInfo.m_strBloodTypeXML  };

                // Each multi-line row gets {text, XML, null, title}. Slot 2 is not read by
                // clsPrintManyLine, and slot 3 becomes the left-column title and, when the XML is
                // non-empty, the sign label. A "\n" inside a title splits it over two lines.
                m_objLineArr[0].m_ObjPrintLineInfo = new Object[4] { m_objPrintInfo.m_strDiagnose, m_objPrintInfo.m_strDiagnoseXML, null, "术前诊断" };
                m_objLineArr[1].m_ObjPrintLineInfo = new Object[4] { m_objPrintInfo.m_strOperationName, m_objPrintInfo.m_strOperationNameXML, null, "拟行手术" };
                m_objLineArr[2].m_ObjPrintLineInfo = new Object[4] { m_objPrintInfo.m_strSpecialCase, m_objPrintInfo.m_strSpecialCaseXML, null, "特殊情况" };
                // Slot 0 is the ASA level, turned into text with ToString, and slot 1 is the
                // emergency flag, cast to bool.
                m_objLine5.m_ObjPrintLineInfo = new Object[2] { m_objPrintInfo.m_strASALevel, m_objPrintInfo.m_bolASAEmergency, };;
                m_objLineArr[3].m_ObjPrintLineInfo = new Object[4] { m_objPrintInfo.m_strAnaMode,m_objPrintInfo.m_strAnaModeXML,null, "麻醉方法" };
                m_objLineArr[4].m_ObjPrintLineInfo = new Object[4] { m_objPrintInfo.m_strObserveSelect,m_objPrintInfo.m_strObserveSelectXML,null, "监测项目" };
                m_objLineArr[5].m_ObjPrintLineInfo = new Object[4] { m_objPrintInfo.m_strAnaInducement,m_objPrintInfo.m_strAnaInducementXML,null,"诱导方法"};
                m_objLineArr[6].m_ObjPrintLineInfo = new Object[4] { m_objPrintInfo.m_strRemark, m_objPrintInfo.m_strRemarkXML,null, "气管插管" };
                // These three rows pass an empty XML string, so clsPrintManyLine sets them without
                // the extra flag and adds no sign.
                m_objLineArr[7].m_ObjPrintLineInfo = new Object[4] { m_objPrintInfo.puncture_vchr, "",null,"椎管内麻\n醉穿刺点" };
                m_objLineArr[8].m_ObjPrintLineInfo = new Object[4] { m_objPrintInfo.brachial_chr, "",null, "臂丛神经\n阻滞方法" };
                m_objLineArr[9].m_ObjPrintLineInfo = new Object[4] { m_objPrintInfo.special_chr, "",null, "特殊操作" };
                m_objLineArr[10].m_ObjPrintLineInfo = new Object[4] { m_objPrintInfo.m_strInducementDrug, m_objPrintInfo.m_strInducementDrugXML,null, "术前用药" };
                m_objLineArr[11].m_ObjPrintLineInfo = new Object[4] {  m_objPrintInfo.m_strKeepDrug,m_objPrintInfo.m_strKeepDrugXML,null, "麻醉药品 " };

                string strDoctors = "";
                // A null or empty signer list leaves strAnaDoctor empty.
                if (m_objPrintInfo.objSignerArr != null
                    && m_objPrintInfo.objSignerArr.Count > 0)
                {
                    int intIndex = 0;
                    // The array copy is indexed in step with the foreach, so
                    // objPositionArrTemp[intIndex] and objTemp are the same element; intIndex
                    // rises on both branches. Example: signers with control names
                    // m_lsvAnaesthetist, another name and m_lsvAnaesthetist give "A  C  ", each
                    // last name followed by two spaces.
                    clsEmrSigns_VO[] objPositionArrTemp
                        = m_objPrintInfo.objSignerArr.ToArray();

                    foreach (clsEmrSigns_VO objTemp in m_objPrintInfo.objSignerArr)
                    {

                        if (objPositionArrTemp[intIndex].controlName == "m_lsvAnaesthetist")
                        {
                            this.strAnaDoctor += objTemp.objEmployee.m_strLASTNAME_VCHR+"  ";
                            intIndex++;
                        }
                        else
                        {
                            intIndex++;
                            
                        }
                    }
                }

            }
            else
            {
                // The blank template has empty patient values, a false ASA flag and different row
                // titles for rows 7 to 11. Only this branch sets the doctor line's text.
                m_objLine1.m_ObjPrintLineInfo = new Object[] { "", "", this.dtmFirstPrintTime, "", "" };

                m_objLineArr[0].m_ObjPrintLineInfo = new Object[4] { "", "", null, " 术 前 诊 断" };
                m_objLineArr[1].m_ObjPrintLineInfo = new Object[4] { "", "", null, " 拟 行 手 术" };
                m_objLineArr[2].m_ObjPrintLineInfo = new Object[4] { "", "", null, " 特 殊 情 况" };
                m_objLine5.m_ObjPrintLineInfo = new Object[2] { "", false };;
                m_objLineArr[3].m_ObjPrintLineInfo = new Object[4] { "", "", null, " 麻 醉 方 法" };
                m_objLineArr[4].m_ObjPrintLineInfo = new Object[4] { "", "",null, " 监 测 项 目" };
                m_objLineArr[5].m_ObjPrintLineInfo = new Object[4] { "", "",null, " 诱 导 方 法" };
                m_objLineArr[6].m_ObjPrintLineInfo = new Object[4] { "", "",null, " 气 管 插 管" };
                m_objLineArr[7].m_ObjPrintLineInfo = new Object[4] { "", "",null, "术中维持用药" };
                m_objLineArr[8].m_ObjPrintLineInfo = new Object[4] { "", "",null, " 抢救备用药" };
                m_objLineArr[9].m_ObjPrintLineInfo = new Object[4] { "", "",null, " 一次性用品" };
                m_objLineArr[10].m_ObjPrintLineInfo = new Object[4] { "", "",null, " 液     体" };
                m_objLineArr[11].m_ObjPrintLineInfo = new Object[4] { "", "",null, " 备     注" };
                object strDoctors = new object();
                strDoctors = "麻醉医生：";
                // The doctor line prints only this label; the record branch gives m_objLine15 no
                // text.
                m_objLine15.m_ObjPrintLineInfo = strDoctors;
            }
        }
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // Draws the global name string, the form title and a header row at y 75 holding the
            // date, ward, bed and operating-room values, each value placed right of its label.
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR, this.m_fotTitleFont, this.m_slbBrush, 340, 15);
            e.Graphics.DrawString("麻  醉  计  划", this.m_fotHeaderFont, this.m_slbBrush, 310, 40);
            e.Graphics.DrawString("日期：", this.m_fotBigFont, this.m_slbBrush, 50, 75);
            // The open date is printed as a four-digit year, month and day separated by slashes.
            if (m_objPrintData != null)
                e.Graphics.DrawString(m_objPrintData.m_dtmOpenDate.ToString("yyyy/MM/dd"), this.m_fotSmallFont, this.m_slbBrush,
                                      100, 75);
            e.Graphics.DrawString("病区：", this.m_fotBigFont, this.m_slbBrush, 220, 75);
            e.Graphics.DrawString(this.m_objPrintData.m_strDeptName, this.m_fotSmallFont, this.m_slbBrush,
                                  270, 75);
            e.Graphics.DrawString("床号：", this.m_fotBigFont, this.m_slbBrush, 410, 75);
            e.Graphics.DrawString(this.m_objPrintData.m_strBedName, this.m_fotSmallFont, this.m_slbBrush,
                                  460, 75);
            e.Graphics.DrawString("手术室：", this.m_fotBigFont, this.m_slbBrush, 530, 75);
            e.Graphics.DrawString(this.m_objPrintData.m_strOperatorRoom, this.m_fotSmallFont, this.m_slbBrush,
                                  590, 75);

        }



        /// <summary>
        /// 打印行1
        /// </summary>
        private class clsPrintLine1 : clsPrintLineBase
        {
            /// <summary>
            /// 体重，血型
            /// </summary>
            private clsPrintRichTextContext m_objText1;
            /// <summary>
            /// m_objText1 holds the weight and m_objText2 the blood type, both drawn in 11-point
            /// SimSun.
            /// </summary>
            private clsPrintRichTextContext m_objText2;
            /// <summary>
            /// Filled from slot 2 in the setter.
            /// </summary>
            private DateTime dtmFirstPrint;
            /// <summary>
            /// 是否为首次打印
            /// </summary>
            private bool m_blnFirstPrint = true;
            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintLine1()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 11));
                m_objText2 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 11));
            }

            private clsPrintInfo_AnaesthesiaPlan m_objAnaPatient;

            /// <summary>
            /// Write-only; set only by m_mthInitPrintContent after a record loads.
            /// </summary>
            public clsPrintInfo_AnaesthesiaPlan objAnaPatient
            {
                set { m_objAnaPatient = value; }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Moves the cursor up 55 so the patient row sits in the header band. Starting at
                // 150 the row prints at 95, the top border; starting at 155 it prints at 100.
                p_intPosY = p_intPosY - 55;
                //第一行
                if (m_blnFirstPrint)
                {
                    p_objGrp.DrawString("姓名", new Font("SimSun", 11), Brushes.Black, 17, p_intPosY);
                    if (m_objAnaPatient != null) p_objGrp.DrawString(m_objAnaPatient.m_strPatientName, new Font("SimSun", 11), Brushes.Black, 67, p_intPosY);

                    p_objGrp.DrawString("性别", new Font("SimSun", 11), Brushes.Black, 162, p_intPosY);
                    if (m_objAnaPatient != null) p_objGrp.DrawString(m_objAnaPatient.m_strSex, new Font("SimSun", 11), Brushes.Black, 212, p_intPosY);

                    p_objGrp.DrawString("年龄", new Font("SimSun", 11), Brushes.Black, 262, p_intPosY);
                    if (m_objAnaPatient != null) p_objGrp.DrawString(m_objAnaPatient.m_strAge, new Font("SimSun", 11), Brushes.Black, 312, p_intPosY);

                    p_objGrp.DrawString("体重", new Font("SimSun", 11), Brushes.Black, 382, p_intPosY);
                  
                    p_objGrp.DrawString("血型", new Font("SimSun", 11), Brushes.Black, 522, p_intPosY);
                  

                    // Column separators run from the border at 95 to the row bottom; with a start
                    // of 150 the row spans 95 to 111.
                    p_intPosY = p_intPosY + 16;
                    p_objGrp.DrawLine(Pens.Black, 62, 95, 62, p_intPosY);
                    p_objGrp.DrawLine(Pens.Black, 157, 95, 157, p_intPosY);
                    p_objGrp.DrawLine(Pens.Black, 207, 95, 207, p_intPosY);
                    p_objGrp.DrawLine(Pens.Black, 257, 95, 257, p_intPosY);
                    p_objGrp.DrawLine(Pens.Black, 302, 95, 302, p_intPosY);
                    p_objGrp.DrawLine(Pens.Black, 377, 95, 377, p_intPosY);
                    p_objGrp.DrawLine(Pens.Black, 422, 95, 422, p_intPosY);
                    p_objGrp.DrawLine(Pens.Black, 517, 95, 517, p_intPosY);
                    p_objGrp.DrawLine(Pens.Black, 567, 95, 567, p_intPosY);


                    // Labels and separators are drawn once per print run; m_mthReset re-arms them.
                    m_blnFirstPrint = false;
                }

                int intReturn = 0;
                if (m_objAnaPatient != null)
                {
                    Rectangle objRect;
                    // The weight and blood-type texts go in 100 by 30 boxes right of their labels,
                    // 16 above the advanced cursor, which puts them on the label row.
                    objRect = new Rectangle(427, p_intPosY - 16, 100, 30);
                    m_objText1.m_blnPrintAllBySimSun(10, objRect, p_objGrp, ref intReturn, false);



                    objRect = new Rectangle(572, p_intPosY - 16, 100, 30);
                    m_objText2.m_blnPrintAllBySimSun(10, objRect, p_objGrp, ref intReturn, false);

                    m_blnHaveMoreLine = false;
                }
               
                // The row always finishes in one call, with or without a patient.
                m_blnHaveMoreLine = false;
            }
            /// <summary>
            /// Re-arms both flags and restarts both rich texts, so the next run prints the row from
            /// the start.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;

                m_objText1.m_mthRestartPrint();
                m_objText2.m_mthRestartPrint();
            }
            public override Object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        Object[] objInfoArr = (Object[])value;
                        // Slot 2 must be a boxed DateTime, because null or any other type throws
                        // here. Slots 0, 1, 3 and 4 may be null and become empty strings.
                        dtmFirstPrint = (DateTime)objInfoArr[2];

                        string strWeight = "";
                        string strWeightXML = "";
                        if (objInfoArr[0] != null)
                        {
                            strWeight = objInfoArr[0].ToString();
                        }
                        if (objInfoArr[1] != null)
                        {
                            strWeightXML = objInfoArr[1].ToString();
                        }
                        string strBloodType = "";
                        string strBloodTypeXML = "";
                        if (objInfoArr[3] != null)
                        {
                            strBloodType = objInfoArr[3].ToString();
                        }
                        if (objInfoArr[4] != null)
                        {
                            strBloodTypeXML = objInfoArr[4].ToString();
                        }


                        // Text and XML are set with m_dtmFirstPrintTime, not the local
                        // dtmFirstPrint. Each text's modify-user list is then passed to
                        // m_mthAddSign under its label.
                        m_objText1.m_mthSetContextWithCorrectBefore(strWeight, strWeightXML, m_dtmFirstPrintTime, true);
                        m_mthAddSign("体重：", m_objText1.m_ObjModifyUserArr);
                        m_objText2.m_mthSetContextWithCorrectBefore( strBloodType,strBloodTypeXML,m_dtmFirstPrintTime, true);
                        m_mthAddSign("血型：", m_objText2.m_ObjModifyUserArr);

                        // Modification entries coloured white are switched to black, so none of
                        // them prints in white.
                        ctlRichTextBox.clsModifyUserInfo[] arr = m_objText1.m_ObjModifyUserArr;
                        if (arr != null)
                        {

                            for (int i = 0; i < arr.Length; i++)
                            {
                                if (arr[i].m_clrText.ToArgb() == Color.White.ToArgb())
                                {

                                    arr[i].m_clrText = Color.Black;
                                }
                            }
                        }
                        arr = m_objText2.m_ObjModifyUserArr;
                        if (arr != null)
                        {

                            for (int i = 0; i < arr.Length; i++)
                            {
                                if (arr[i].m_clrText.ToArgb() == Color.White.ToArgb())
                                {

                                    arr[i].m_clrText = Color.Black;
                                }
                            }
                        }
                       
                    }

                }
            }
        }

        private class clsPrintManyLine : clsPrintLineBase
        {
            /// <summary>
            /// 打印内容
            /// </summary>
            private clsPrintRichTextContext m_objDiagnose;
            /// <summary>
            /// 标题
            /// </summary>
            private string m_strTitle;
            /// <summary>
            /// 是否为首次打印
            /// </summary>
            private bool m_blnFirstPrint = true;
            /// <summary>
            /// 第一次打印日期
            /// </summary>
            private DateTime dtmFirstPrint = DateTime.Now;
            /// <summary>
            /// m_intTimes counts continuation lines in a run, m_intHeight keeps the advance of the
            /// last call that left text pending, and m_intStartPointPosY is the cursor at the start
            /// of the current call.
            /// </summary>
            private int m_intTimes = 0;
            private int m_intHeight = 0;
            private int m_intStartPointPosY;


            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintManyLine()
            {
                m_objDiagnose = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 12));
              
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // On the first call a full-width top rule and the title are drawn, with the title
                // 11 units below the rule.
                m_intStartPointPosY = p_intPosY;
                if (m_blnFirstPrint)
                {
                    p_objGrp.DrawLine(Pens.Black, 12, p_intPosY, 787, p_intPosY);
                    p_objGrp.DrawString(m_strTitle, new Font("SimSun", 12), Brushes.Black, 17, p_intPosY + 16 - 5);
                    m_blnFirstPrint = false;
                }
                m_blnHaveMoreLine = false;
                #region 打印内容

                // Prints one text line per call, 5 below the cursor; the row stays open while more
                // text remains.
                if (m_objDiagnose.m_BlnHaveNextLine())
                    m_objDiagnose.m_mthPrintLine(660, 137, p_intPosY + 5, p_objGrp);
                if (m_objDiagnose.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    // A row that wraps advances 28 per call. Example: two lines of text take 28
                    // then 28, 56 in total, while one line with m_intHeight still 0 takes 44.
                    p_intPosY += 28;
                    m_intHeight = p_intPosY - m_intStartPointPosY;
                    m_intTimes++;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                    // m_mthReset does not clear m_intHeight, so once a row has wrapped, its later
                    // one-line prints advance 28 rather than 44.
                    if (m_intHeight < 28) p_intPosY += 44;
                    else p_intPosY += 28;
                }
                // Draws the separator between the title column and the text for this call's slice,
                // from the start cursor to the new one.
                p_objGrp.DrawLine(Pens.Black, 127, m_intStartPointPosY, 127, p_intPosY);
                #endregion
            }
            public override void m_mthReset()
            {
                m_intTimes = 0;
                m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;

                m_objDiagnose.m_mthRestartPrint();
               
            }
            public override Object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        Object[] objInfoArr = (Object[])value;

                        // Slot 3 must be non-null, because ToString is called on it directly.
                        m_strTitle = objInfoArr[3].ToString();
                        string strDiagnose = "";
                        if (objInfoArr[0] != null)
                        {
                            strDiagnose = objInfoArr[0].ToString();
                        }
                        string strDiagnoseXML = "";
                        if (objInfoArr[1] != null)
                        {
                            strDiagnoseXML = objInfoArr[1].ToString();
                        }

                         // Without XML the text is set without the extra flag and no sign is
                         // added. With XML it passes true and adds a sign under the trimmed title.
                         if (objInfoArr[1] == null || objInfoArr[1].ToString() == "")
                         {
                            m_objDiagnose.m_mthSetContextWithCorrectBefore(strDiagnose, strDiagnoseXML, dtmFirstPrint);
                        }
                        else
                        {
                            m_objDiagnose.m_mthSetContextWithCorrectBefore(strDiagnose, strDiagnoseXML, dtmFirstPrint, true);
                            m_mthAddSign(m_strTitle.Trim(), m_objDiagnose.m_ObjModifyUserArr);
                        }

                       
                        if (this.m_objDiagnose.m_ObjModifyUserArr !=null)
                        {
                            for (int i = 0; i < this.m_objDiagnose.m_ObjModifyUserArr.Length; i++) {

                                if (this.m_objDiagnose.m_ObjModifyUserArr[i].m_clrText.ToArgb()==Color.White.ToArgb())
                                m_objDiagnose.m_ObjModifyUserArr[i].m_clrText = Color.Black;
                            }
                        }
                    }

                }
            }
        }
        /// <summary>
        /// 打印行5
        /// </summary>
        private class clsPrintLine5 : clsPrintLineBase
        {
            string strASALevel;
            bool strASAEmergency;
            clsPublicControlPaint m_objCPaint;
            private bool m_blnPrintFirst = true;
            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintLine5()
            {
                m_objCPaint = new clsPublicControlPaint();
            }
            /// <summary>
            /// Draws a top rule, then on the first call the label and level 20 below it with a
            /// separator spanning 46 units. Example: starting at 300, the text sits at 320, the
            /// separator runs from 300 to 346, and the cursor ends at 346.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                p_objGrp.DrawLine(Pens.Black, 12, p_intPosY, 787, p_intPosY);
                if (m_blnPrintFirst)
                {
                    p_intPosY = p_intPosY + 20;
                    p_objGrp.DrawString("ASA分级", new Font("SimSun", 11), Brushes.Black, 22, p_intPosY);
                    p_objGrp.DrawLine(Pens.Black, 127, p_intPosY - 20, 127, p_intPosY + 16 + 10);
                    p_objGrp.DrawString(strASALevel, new Font("SimSun", 11), Brushes.Black, 142, p_intPosY);

                    m_blnPrintFirst = false;
                }

               
                
                p_intPosY = p_intPosY + 26;
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnPrintFirst = true;
            }
            public override Object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        Object[] objInfoArr = (Object[])value;

                        // Slot 0 must be non-null, because ToString is called on it, and slot 1
                        // must be a boxed bool.
                        strASALevel = objInfoArr[0].ToString();
                        strASAEmergency = (bool)objInfoArr[1];
                    }

                }
            }
        }
        /// <summary>
        /// 打印行15
        /// </summary>
        private class clsPrintLine15 : clsPrintLineBase
        {
            string strDoctors;
            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintLine15()
            {
            }
            /// <summary>
            /// Prints the doctor text 20 below the cursor, then advances 16; the row finishes in
            /// one call.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                p_objGrp.DrawString(strDoctors, new Font("SimSun", 11), Brushes.Black, 17, p_intPosY + 20);
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 16;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override Object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        Object objInfoArr = value;

                        // Any non-null value is taken through ToString; a null value leaves the
                        // previous text in place.
                        strDoctors = objInfoArr.ToString();

                    }

                }
            }

        }

        /// <summary>
        /// 打印区域坐标信息
        /// </summary>
        public enum enmRectangleInfo : int
        {
            /// <summary>
            /// These values match the literals used in m_mthPrintPageSub (top 150, left 12, right
            /// 787, bottom 1820). The drawing code in this class uses the literals directly, so
            /// editing a member here moves nothing on the page.
            /// </summary>
            TopY = 150,
            LeftX = 12,
            RightX = 787,
            RowStep = 16,
            SmallRowStep = 16,
            RowLinesNum = 32,
            ColumnsMark1 = 35,
            CheckShift = 15,
            BottomLineShift = 25,
            BottomY = 1820,
        }
    }
}
