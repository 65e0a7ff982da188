/*
 * Prints a death case discussion record on fixed page coordinates, with a header grid, six content
 * sections and signatures. Data arrives in one of two ways. m_mthSetPrintInfo followed by
 * m_mthInitPrintContent loads the record from the database, with m_objGetPrintInfo running the
 * load on demand. m_mthSetPrintContent(object) takes a ready print info object instead. Either way
 * a clsPrintContext is built whose nested line printers share the record and the print info
 * through a two-element array. The print lifecycle runs m_mthInitPrintTool, m_mthBeginPrint, then
 * m_mthPrintPage once per page while HasMorePages is set, then m_mthEndPrint and
 * m_mthDisposePrintTools. Instance fields carry the y cursor and page number between pages.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Security.Cryptography;

using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    /// <summary>
    /// 死亡病历讨论记录
    /// </summary>        
    public class clsDeathDiscussPrintTool_gy : infPrintRecord
    {
        #region  变量定义
        /// <summary>
        /// True after m_mthSetPrintInfo and false after m_mthSetPrintContent(object). When true,
        /// m_objGetPrintInfo loads from the database and m_mthEndPrint may write the first print
        /// date back.
        /// </summary>
        private bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Set by m_mthSetPrintInfo and cleared by both content paths, so m_objGetPrintInfo loads
        /// content at most once per m_mthSetPrintInfo call.
        /// </summary>
        private bool m_blnWantInit = true;
        /// <summary>
        /// Static, so the nested line printers can read it without a reference to this instance;
        /// every m_mthSetPrintInfo call overwrites it for all instances. True makes the death
        /// reason and diagnosis use m_mthSetContextWithCorrectBefore with the first print date;
        /// false makes them use m_mthSetContextWithAllCorrect.
        /// </summary>
        public static bool m_blnIsPrintMark = true;
        /// <summary>
        /// 出院日期
        /// </summary>
        private DateTime m_dtmOutDate = DateTime.MinValue;
        /// <summary>
        /// Created only in m_mthInitPrintContent when an inpatient id and an open date exist.
        /// m_mthEndPrint reaches it only when a record was loaded, which means this field has been
        /// set.
        /// </summary>
        private clsDiseaseTrackDomain m_objRecordsDomain;
        private string m_strRegisterID = string.Empty;
        /// <summary>
        /// Also read by the nested printers as clsDeathDiscussPrintTool_gy.m_intRecBaseX, where it
        /// serves as a 30-unit row height. Their own inherited m_intRecBaseX of 60 hides this name
        /// for unqualified use.
        /// </summary>
        private const int m_intRecBaseX = 30;
        /// <summary>
        /// Vertical print cursor passed by ref to each line printer. It starts at 205 on the first
        /// page, restarts at 235 on continuation pages, and returns to 205 after the last page and
        /// in m_mthDisposePrintTools.
        /// </summary>
        private int m_intYPos = 205;
        /// <summary>
        /// Page number drawn by m_mthPrintFoot; incremented at each page break and reset to 1 after
        /// the last page.
        /// </summary>
        private int m_intCurrentPage = 1;
        //文档信息
        private clsPrintInfo_DeathCaseDiscussRecord m_objPrintInfo;
        //文档内容
        private clsDeadCaseDiscussRecord_VO m_objRecordContent;
        //病人信息
        private clsEmrPatient_VO m_objPatient;
        //打印时间
        private DateTime dtmFirstPrintTime;
        //每行打印
        private clsPrintContext m_objPrintLineContext;
        //标题字体
        private Font m_fotTitleFont;
        //子标题字体
        private Font m_fotHeaderFont;
        //医院名称字体
        private Font m_fotHjalririaFont;
        //孩子标题字体
        private Font m_fotChildFont;
        //小标题字体
        public static Font m_fotItemHead;
        //小正文字体
        private Font m_fotSmallFont;
        /// <summary>
        /// One-unit black pen for the outer frame and header grid. Created in m_mthInitPrintTool,
        /// so that call must come before any page prints.
        /// </summary>
        private Pen m_GridPen;
        /// <summary>
        /// Black brush used by the title and header text.
        /// </summary>
        private SolidBrush m_slbBrush;
        /// <summary>
        /// Supplies the fixed coordinates for the title and header items; it is created in
        /// m_mthInitPrintTool.
        /// </summary>
        private clsPrintPageSettingForRecord m_objPageSetting;
        #endregion
            
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsDeathDiscussPrintTool_gy()
        {
 
        }
        #endregion

        #region 对外开放的传入参数的接口
        /// <summary>
        /// 接口方法
        /// </summary>
        /// <param name="p_objPatient">病人信息</param>
        /// <param name="p_dtmOpenDate">记录时间</param>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient,DateTime p_dtmOpenDate)
        {
            // Each call resets both flags and replaces the print info with a new object, so any
            // previously loaded record is dropped until content is initialised again.
            m_blnIsFromDataSource = true;
            m_blnWantInit = true;
            m_objPatient = p_objPatient;
            m_objPrintInfo = new clsPrintInfo_DeathCaseDiscussRecord();

            if (m_objPatient != null)
            {
                string strBedName, strDeptName, strAreaName;
                // Looks up bed, department and area for this registration as of the record's open
                // date.
                clsMessageDomain myClass = new clsMessageDomain();
                myClass.m_lngGetmessagebyid(m_objPatient.m_strREGISTERID_CHR, p_dtmOpenDate, out strBedName, out strDeptName, out strAreaName);
                // The looked-up values are used only when all three are non-empty. If any one is
                // empty, all three come from the patient object instead.
                if (strBedName !="" && strDeptName != ""&& strAreaName != "")
                {
                    m_objPrintInfo.m_strBedName = strBedName;
                    m_objPrintInfo.m_strDeptName = strDeptName;
                    m_objPrintInfo.m_strAreaName = strAreaName;
                }
                else
                {
                    // The cast requires the patient to be a clsEmrInBedPatient_VO; any other type
                    // throws InvalidCastException here and in the casts below.
                    m_objPrintInfo.m_strBedName = ((clsEmrInBedPatient_VO)m_objPatient).m_strCODE_CHR;
                    m_objPrintInfo.m_strDeptName = m_objPatient.m_strDeptName;
                    m_objPrintInfo.m_strAreaName = m_objPatient.m_strAreaName;
                }
            }
            else
            {
                // A null patient leaves the header blank rather than failing.
                m_objPrintInfo.m_strBedName = "";
                m_objPrintInfo.m_strDeptName = "";
                m_objPrintInfo.m_strAreaName = "";
            }
            // An empty inpatient id later makes m_mthInitPrintContent skip the database read and
            // m_mthEndPrint skip the first-print update.
            m_objPrintInfo.m_strInPatentID = (m_objPatient != null) ? m_objPatient.m_strINPATIENTID_CHR : "";
            m_objPrintInfo.m_strPatientName = (m_objPatient != null) ? m_objPatient.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = (m_objPatient != null) ? ((clsEmrInBedPatient_VO)m_objPatient).m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = (m_objPatient != null) ? ((clsEmrInBedPatient_VO)m_objPatient).m_strAGELONG_CHR : "";
            // Both this field and m_dtmHISInDate below come from the same HIS admission date. The
            // header prints this one, so a null patient shows DateTime.MinValue as 0001年01月01日.
            m_objPrintInfo.m_dtmInPatientDate = (m_objPatient != null) ? ((clsEmrInBedPatient_VO)m_objPatient).m_dtmHISInDate : DateTime.MinValue;
            // Together with the register id, the open date is the key for reading the record and
            // later for updating its first print date.
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;


            // Mirrors the admission date above from the same source.
            m_objPrintInfo.m_dtmHISInDate = (m_objPatient != null) ? ((clsEmrInBedPatient_VO)m_objPatient).m_dtmHISInDate : DateTime.MinValue;
            m_objPrintInfo.m_strHISInPatientID = (m_objPatient != null) ? ((clsEmrInBedPatient_VO)m_objPatient).m_strHISInPatientID : "";

            // Register id key used by the record read and by the first-print update; it is empty
            // for a null patient.
            m_strRegisterID = (m_objPatient == null) ? string.Empty : m_objPatient.m_strREGISTERID_CHR;
            //删除标记
            m_mthGetPrintMarkConfig();

        }


        /// <summary>
        /// 获取病程打印标记配置
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            // Reads system setting "3012" for the current hjalriria id.
            string strConfigVal =
                clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            // Only the exact string "0" turns the mark off. Any other value, including an empty or
            // null result, leaves it on.
            if (strConfigVal == "0")
            {
                m_blnIsPrintMark = false;
            }
            else
            {
                m_blnIsPrintMark = true;
            }
        }
        /// <summary>
        /// 接口方法 初始化文档主体信息
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Cleared before the guard below, so a failed call is not retried automatically by
            // m_objGetPrintInfo.
            m_blnWantInit = false;
            // Without m_mthSetPrintInfo there is no print info. The method shows a message and
            // returns, leaving the line context as it was.
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }

            //文档内容
            clsTrackRecordContent TrackRecordContent = new clsTrackRecordContent();
            //无住院号 或  日期无效

            if (m_objPrintInfo.m_strInPatentID == string.Empty ||
                m_objPrintInfo.m_dtmOpenDate == DateTime.MinValue)
            {
                // A null record makes every section printer stop at once, so only the title,
                // header grid, signatures and footer print.
                m_objRecordContent = null;
            }
            else
            {
                // The domain is bound to the DeadCaseDiscuss record type.
                m_objRecordsDomain =
                    new clsDiseaseTrackDomain(enmDiseaseTrackType.DeadCaseDiscuss);
                // The open date is formatted as yyyy-MM-dd HH:mm:ss. m_mthEndPrint uses the same
                // format, so both calls address the same record.
                long lngRes = this.m_objRecordsDomain.m_lngGetRecordContent(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), ref TrackRecordContent);

                // A result of zero or less leaves the record null, so only the empty form prints.
                if (lngRes <= 0)
                {
                    m_objRecordContent = null;
                }
                else
                {
                    // The cast assumes that the domain filled TrackRecordContent with a
                    // clsDeadCaseDiscussRecord_VO.
                    m_objRecordContent = (clsDeadCaseDiscussRecord_VO)TrackRecordContent;
                }
            }
            // Stored in the print info so that callers of m_objGetPrintInfo receive the record,
            // and so that m_mthEndPrint can test it.
            m_objPrintInfo.m_objRecordContent = m_objRecordContent;
            // Must follow the assignment of m_objRecordContent, because it reads that record's
            // stored first print date.
            m_mthSetPrintValue();
            //控制打印内容
            this.m_mthSetPrintContent(m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);

        }

        /// <summary>
        /// Chooses the first print time that m_mthEndPrint may write back. With no record, or a
        /// stored date of MinValue, it keeps the time of this call; otherwise it keeps the stored
        /// date.
        /// </summary>
        private void m_mthSetPrintValue()
        {

            // Captured when content is initialised, not when printing ends, so the time written
            // back is the moment the record was prepared.
            this.dtmFirstPrintTime = DateTime.Now;

            if (m_objRecordContent != null)
            {
                if (m_objRecordContent.m_dtmFirstPrintDate != DateTime.MinValue)
                {
                    // A record that has already been printed keeps its original first print date.
                    dtmFirstPrintTime = m_objRecordContent.m_dtmFirstPrintDate;
                }

            }
        }

        /// <summary>
        /// 给数据源赋值-出院日期
        /// </summary>
        /// <param name="p_dtmOutDate">出院日期</param>
        public void m_mthSetOutDateValue(DateTime p_dtmOutDate)
        {
            // Only stores the discharge date.
            this.m_dtmOutDate = p_dtmOutDate;
        }


        /// <summary>
        /// 接口方法
        /// </summary>
        /// <param name="p_objPrintContent"></param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {

            // Cleared first, so m_objGetPrintInfo will not overwrite this content with a database
            // load.
            m_blnWantInit = false;
            // The check compares the runtime type's short name, so a subclass with another name is
            // rejected. A null argument throws NullReferenceException at GetType.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_DeathCaseDiscussRecord")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }
            // Marks the content as caller-supplied. m_objGetPrintInfo then returns it unchanged,
            // and m_mthEndPrint writes nothing back.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_DeathCaseDiscussRecord)p_objPrintContent;
            // The record travels inside the print info object, possibly null.
            m_objRecordContent = m_objPrintInfo.m_objRecordContent;

            // Runs after the record is taken from the print info, so the first print time reflects
            // that record.
            m_mthSetPrintValue();

            // Passes the print info's own first print date to the line context, not
            // dtmFirstPrintTime.
            m_mthSetPrintContent(m_objPrintInfo.m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);
        }

        #endregion
        #region 子方法补齐
        /// <summary>
        /// 主体表格核心代码
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintMainRectangle(PrintPageEventArgs e)
        {
            //总矩形
            e.Graphics.DrawLine(m_GridPen, 40, 190, 40, 1025);  //左
            // Outer frame spans x 40–792 and y 190–1025, matching LeftX, RightX, TopY and BottomY
            // in enmRectangleInfo.
            e.Graphics.DrawLine(m_GridPen, 792, 190, 792, 1025);//右
            e.Graphics.DrawLine(m_GridPen, 792, 190, 40, 190);//上
            e.Graphics.DrawLine(m_GridPen, 792, 1025, 40, 1025);//下
            //第二行底边
            e.Graphics.DrawLine(m_GridPen, 40, 225, 792, 225);
            //各列竖线x轴
            e.Graphics.DrawLine(m_GridPen, 128, 190, 128, 225);
            // The dividers split the 190–225 header row into cells. Each header label position
            // falls inside one cell; for example Name_Title at x 50 sits in 40–128 and its value
            // at x 140 sits in 128–220.
            e.Graphics.DrawLine(m_GridPen, 220, 190, 220, 225);
            e.Graphics.DrawLine(m_GridPen, 275, 190, 275, 225);
            e.Graphics.DrawLine(m_GridPen, 320, 190, 320, 225);
            e.Graphics.DrawLine(m_GridPen, 375, 190, 375, 225);
            e.Graphics.DrawLine(m_GridPen, 475, 190, 475, 225);
            e.Graphics.DrawLine(m_GridPen, 525, 190, 525, 225);
            e.Graphics.DrawLine(m_GridPen, 580, 190, 580, 225);
            e.Graphics.DrawLine(m_GridPen, 665, 190, 665, 225);
        }


        /// <summary>
        /// From the database path, the print info must already exist, or a message shows and null
        /// is returned. From the caller path, the object given to m_mthSetPrintContent is returned
        /// as it is.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            if (m_blnIsFromDataSource)
            {
                if (m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用" + "m_objGetPrintInfo" + "之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                // Loads lazily, once per m_mthSetPrintInfo: m_mthInitPrintContent clears m_blnWantInit.
                if (m_blnWantInit)
                {
                    m_mthInitPrintContent();
                }
            }
            // May be null only when m_mthSetPrintContent(object) has never succeeded and
            // m_mthSetPrintInfo was not called.
            return m_objPrintInfo;
        }


        /// <summary>
        /// 初始化打印时使用到的一些工具，如画刷、字体、画笔等
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // All drawing tools used by the title and header are created here, so this must run
            // before m_mthPrintPage.
            m_fotTitleFont = new System.Drawing.Font("宋体", 18, System.Drawing.FontStyle.Bold);
            m_fotHeaderFont = new System.Drawing.Font("宋体", 12, System.Drawing.FontStyle.Bold);
            // m_fotItemHead is static, so each call replaces the font for every instance.
            m_fotItemHead = new System.Drawing.Font("宋体", 12, System.Drawing.FontStyle.Bold);
            m_fotSmallFont = new System.Drawing.Font("宋体", 12, System.Drawing.FontStyle.Regular);
            m_fotHjalririaFont = new System.Drawing.Font("宋体", 14, System.Drawing.FontStyle.Bold);
            m_fotChildFont = new System.Drawing.Font("宋体", 18, System.Drawing.FontStyle.Bold);

            m_GridPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1);

            m_slbBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            // The page-setting helper is stateless and is recreated on each call.
            m_objPageSetting = new clsPrintPageSettingForRecord();
        }
        /// <summary>
        /// 释放打印时使用到的一些工具，如画刷、字体、画笔等
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Disposes the title, header and small fonts, the grid pen and the brush; a later
            // print needs m_mthInitPrintTool again.
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
            // Resets the cursor so the next job starts below the header row even if the previous
            // one stopped mid-document.
            m_intYPos = 205;
        }
        /// <summary>
        /// 打印前
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // The argument must be a PrintEventArgs, or the cast throws InvalidCastException.
            this.m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be a PrintPageEventArgs. Each call draws one page and sets
            // HasMorePages when content remains.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印后
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Skips the write-back for caller-supplied content, for an empty inpatient id, and
            // when no record was loaded.
            if (!m_blnIsFromDataSource
                || m_objPrintInfo.m_strInPatentID == string.Empty
                || m_objPrintInfo.m_objRecordContent == null
                )
            {
                return;
            }
            // A cancelled print job records nothing.
            if (!((PrintEventArgs)p_objPrintArg).Cancel)
            {
                //如果首次打印时间无，则需要更新
                if (m_objPrintInfo.m_objRecordContent.m_dtmFirstPrintDate == DateTime.MinValue)
                {
                    // Writes the time chosen by m_mthSetPrintValue, but only when the record has
                    // no first print date yet. This keys the record by register id and the same
                    // date format used for the read.
                    m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"),
                        this.dtmFirstPrintTime);
                }
            }

            // Always runs on the database path, whether or not the job was cancelled.
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }


        /// <summary>
        /// 子类实现具体打印前代码
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }
        /// <summary>
        /// 结束打印
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
        }
        /// <summary>
        /// 子类实现具体打印代码
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            //输出标题信息--院名称、死亡病例讨论记录
            m_mthPrintTitleInfo(e);
            //////输出基本表单
            m_mthPrintMainRectangle(e);
            //////输出内容
            Font intFont = new Font("宋体", 10);
            // The title and grid are redrawn on every page, and the context then resumes where the
            // previous page stopped.
            while (m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                // Each section printer moves m_intYPos down by ref. Setting it past the page end
                // forces the break below.
                m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, intFont); 
                // Breaks after any line that ends below 1005 while content remains. For example, a
                // cursor at 1010 prints footer page 1, asks for another page, and restarts at 235
                // just under the 225 header line.
                if (m_intYPos > 1005 && this.m_objPrintLineContext.m_BlnHaveMoreLine)
                {
                    m_mthPrintFoot(e);
                    e.HasMorePages = true;
                    m_intYPos = 235;
                    m_intCurrentPage = m_intCurrentPage + 1;
                    return;
                }
            }
            // Leaves a 30-unit gap between the last section and the signatures.
            m_intYPos += m_intRecBaseX;
            ////打印签名
            Font intSignFont = new Font("", 6);
            // Signature lines step 15 units each, with no page-break check in this loop.
            while (m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                m_objPrintLineContext.m_mthPrintNextSign(40, m_intYPos, e.Graphics, intSignFont);
                m_intYPos += 15;//签名宽度15
            }
            // The last page gets its footer here; earlier pages get theirs at the break.
            m_mthPrintFoot(e);

            // Resets the context, cursor and page number so the same instance can print again, for
            // example a preview followed by a real print.
            m_objPrintLineContext.m_mthReset();
            this.m_intYPos = 205;
            this.m_intCurrentPage = 1;
        }

        /// <summary>
        /// Draws the page label at x 365 and the number at x 405, both 90 units above the page's
        /// bottom edge. A page 1169 high puts them at y 1079.
        /// </summary>
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
            float fltmove = 20.0F;
            Font typeFont = new Font("宋体", 12f);
            e.Graphics.DrawString("第      页", typeFont, Brushes.Black, 385.0F - fltmove, e.PageBounds.Height - 90);
            e.Graphics.DrawString(m_intCurrentPage.ToString(), typeFont, Brushes.Black, 425.0F - fltmove, e.PageBounds.Height - 90);
        }

        /// <summary>
        /// Draws the hjalriria name at (330, 120), the department subtitle at y 150 and the patient
        /// header row at y 200. Labels use the bold item font and values the regular small font.
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            //获取院名长度
            SizeF titleFot = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont);
            // The name length is passed in, but m_getCoordinatePoint ignores it and returns the
            // same point.
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR.Length));
            //子标题
            string strChildFont = "（" + m_objPrintInfo.m_strDeptName + "）死亡病例讨论记录";
            //根据院名调整一下子标题的位置
            SizeF childFot = e.Graphics.MeasureString(strChildFont, m_fotChildFont);
            // Centres the subtitle under the hjalriria name. The name's left x is 330 (340 - 10)
            // whatever its length. Example: name width 200 and subtitle width 300 give 100 + 330 -
            // 150 + 4 = 284, and the subtitle is drawn at 274.
            int intPageName = (int)(titleFot.Width / 2 + m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_HjalririaName, 0).X - childFot.Width / 2 + 4);

            e.Graphics.DrawString(strChildFont, m_fotChildFont, m_slbBrush, intPageName - 10, m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Page_Name_Title, 0).Y);
            // Label positions come from clsPrintPageSettingForRecord; each must stay inside its
            // grid cell drawn by m_mthPrintMainRectangle.
            e.Graphics.DrawString("病人姓名    ", m_fotItemHead, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name_Title, 0));
            e.Graphics.DrawString(this.m_objPrintInfo.m_strPatientName, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Name, 0));
            e.Graphics.DrawString("性别     ", m_fotItemHead, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex_Title, 0));
            e.Graphics.DrawString(this.m_objPrintInfo.m_strSex, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Sex, 0));
            e.Graphics.DrawString("年龄     ", m_fotItemHead, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age_Title, 0));
            e.Graphics.DrawString(this.m_objPrintInfo.m_strAge, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.Age, 0));
            e.Graphics.DrawString("床号     ", m_fotItemHead, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo_Title, 0));
            e.Graphics.DrawString(this.m_objPrintInfo.m_strBedName, this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.BedNo, 0));
            // The admission date label and value use the InPatientID slots at x 580 and x 665, the
            // last two cells of the header row.
            e.Graphics.DrawString("入院日期     ", m_fotItemHead, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID_Title, 0));
            // A MinValue date prints as 0001年01月01日.
            e.Graphics.DrawString(this.m_objPrintInfo.m_dtmInPatientDate.ToString("yyyy年MM月dd日"), this.m_fotSmallFont, this.m_slbBrush, this.m_objPageSetting.m_getCoordinatePoint((int)enmItemDefination.InPatientID, 0));
       
        }
        /// <summary>
        /// 构造打印内容
        /// </summary>
        /// <param name="p_objContent">病程内容</param>
        private void m_mthSetPrintContent(clsDeadCaseDiscussRecord_VO p_objContent , DateTime p_dtmFirstPrintDate)
        {

            //初始化每行打印文档
            m_objPrintLineContext = new clsPrintContext(
                new    clsPrintDeathDate(),        //内容#2
                new    clsInHjalririaDiagnose(),    //内容#4
                new    clsPrintDiscussDate(),      //内容#5
                new    clsPrintDiscussMember(),    //内容#6
                new    clsSpeakRecord(),           //内容#7
                new    clsVerdict());             //内容#8

            // Signature printer that m_mthPrintPageSub drives through m_BlnHaveMoreSign and
            // m_mthPrintNextSign.
            m_objPrintLineContext.m_ObjPrintSign = new clsPrintRecordSign();
            // The order, record first and print info second, matches what clsPrintCaseInfo's
            // setter unpacks. The record may be null.
            m_objPrintLineContext.m_ObjPrintLineInfo = new object[2] { p_objContent, this.m_objPrintInfo };

            // Handed to the line context along with the sections.
            m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;

        }
        #endregion




        #region
        /// <summary>
        /// Items are looked up by their int value. Names with no case in m_getCoordinatePoint, such
        /// as Page_Title or Print_Date, get the default point (400, 400).
        /// </summary>
        private enum enmItemDefination
        {
            InPatientID_Title,
            InPatientID,
            Name_Title,
            Name,
            Sex_Title,
            Sex,
            Age_Title,
            Age,
            Dept_Name_Title,
            Dept_Name,
            BedNo_Title,
            BedNo,
            Page_HjalririaName,
            Page_Name_Title,
            Page_Title,
            Page_Num,
            Page_Of,
            Page_Count,
            NativePlace_Name_Title,
            NativePlace_Name,
            Print_Date_Title,
            Print_Date,
            Job_Title,
            Job,
            RecordDate,
            RecordTime,
            RecordContent,

            Married_Title,
            Married,
            RecordSign1,
            RecordSign2
        }

        /// <summary>
        /// These values match the frame coordinates hard-coded in m_mthPrintMainRectangle: top 190,
        /// left 40, right 792, bottom 1025.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 190,
            LeftX = 40,
            RightX = 792,
            //设置每行行距
            RowStep = 25,
            //设置每行小行距
            SmallRowStep = 25,
            //总行数
            RowLinesNum = 32,

            ColumnsMark1 = 35,
            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 1025
        }

        /// <summary>
        /// Maps each header or title item to a fixed page point.
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {

            }
            /// <summary>
            /// The result depends only on the item. The second argument does not change it.
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName, int m_length)
            {
                Font fotItemHead = new System.Drawing.Font("宋体", 14, System.Drawing.FontStyle.Bold);

                Font m_fotTitleFont = new System.Drawing.Font("宋体", 18, System.Drawing.FontStyle.Bold);

                // Most items are shifted 10 units left by this offset. The department, native
                // place, bed number and job items use absolute x values.
                float j = 10;//本左标位置

                //每次打印的项目名称
                PointF pntItem;
                switch (p_intItemName)
                {
                    // The hjalriria name's x does not depend on its length; the subtitle centring
                    // relies on this.
                    case (int)enmItemDefination.Page_HjalririaName: pntItem = new PointF(340.0f - j, 120.0f); break;
                    case (int)enmItemDefination.Page_Name_Title: pntItem = new PointF(340.0f - j, 150.0f); break;

                    case (int)enmItemDefination.Name_Title: pntItem = new PointF(60.0f - j, 200.0f); break;
                    case (int)enmItemDefination.Name: pntItem = new PointF(150.0f - j, 200.0f); break;
                    case (int)enmItemDefination.Sex_Title: pntItem = new PointF(235.0f - j, 200.0f); break;
                    case (int)enmItemDefination.Sex: pntItem = new PointF(295.0f - j, 200.0f); break;
                    case (int)enmItemDefination.Age_Title: pntItem = new PointF(340.0f - j, 200.0f); break;
                    case (int)enmItemDefination.Age: pntItem = new PointF(395.0f - j, 200.0f); break;
                    case (int)enmItemDefination.Dept_Name_Title: pntItem = new PointF(380, 200.0f); break;
                    case (int)enmItemDefination.Dept_Name: pntItem = new PointF(430, 200.0f); break;
                    case (int)enmItemDefination.NativePlace_Name_Title: pntItem = new PointF(410, 200.0f); break;
                    case (int)enmItemDefination.NativePlace_Name: pntItem = new PointF(460, 200.0f); break;
                    case (int)enmItemDefination.BedNo_Title: pntItem = new PointF(480f, 200.0f); break;
                    case (int)enmItemDefination.BedNo: pntItem = new PointF(540f, 200.0f); break;
                    case (int)enmItemDefination.Job_Title: pntItem = new PointF(520f, 200.0f); break;
                    case (int)enmItemDefination.Job: pntItem = new PointF(570.0f, 200.0f); break;

                    case (int)enmItemDefination.InPatientID_Title: pntItem = new PointF(590.0f - j, 200.0f); break;
                    case (int)enmItemDefination.InPatientID: pntItem = new PointF(675.0f - j, 200.0f); break;
                    case (int)enmItemDefination.Married_Title: pntItem = new PointF(690.0f - j, 200.0f); break;
                    case (int)enmItemDefination.Married: pntItem = new PointF(745.0f - j, 200.0f); break;


                    // Any unlisted item lands at (400, 400).
                    default: pntItem = new PointF(400f, 400f); break;
                }
                return pntItem;
            }
        }


        /// <summary>
        /// Base for the six section printers. It holds the record and print info received through
        /// m_ObjPrintLineInfo, plus layout offsets.
        /// </summary>
        private abstract class clsPrintCaseInfo : clsPrintLineBase
        {
            protected clsDeadCaseDiscussRecord_VO m_objContent;
            protected clsPrintInfo_DeathCaseDiscussRecord m_objPrintInfo;


            /// <summary>
            /// 打印信息
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    // A null value is ignored, so any previously set record and print info stay in
                    // place.
                    if (value == null)
                    {
                        return;
                    }
                    // Expects an object array with the record at index 0, possibly null, and the
                    // print info at index 1; other shapes throw InvalidCastException.
                    object[] i = (object[])value;
                    m_objContent = (clsDeadCaseDiscussRecord_VO)i[0];
                    m_objPrintInfo = (clsPrintInfo_DeathCaseDiscussRecord)i[1];
                }
                get
                {
                    // The getter returns the more-lines flag, not the array that was set.
                    return this.m_blnHaveMoreLine;
                }
            }

            /// <summary>
            /// This field hides the outer constant of 30 inside the nested printers. Unqualified
            /// m_intRecBaseX means 60, and the 30-unit row height is always written with the outer
            /// class name.
            /// </summary>
            protected int m_intRecBaseX = 60;
            protected int m_intPatientInfoX = 70;
        }

        /// <summary>
        /// Prints the first content row: death time, then the death reason wrapped to at most two
        /// lines.
        /// </summary>
        private class clsPrintDeathDate : clsPrintCaseInfo
        {
            /// <summary>
            /// Wraps the death reason at 9.7 pt.
            /// </summary>
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 9.7f, FontStyle.Regular));
            Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 12, FontStyle.Regular);
            //	绘制横线的笔
            Pen m_GridPen = new Pen(Color.Black, 1);
            //	是否是首次打印
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Counts reason lines printed in the current pass; reset on the first call after
            /// m_mthReset.
            /// </summary>
            private int intLine = 0;
            /// <summary>
            /// Draws the body grid rows from y 255 to 410 with column dividers.
            /// </summary>
            private void m_mthPrintMainRectangle(Graphics p_objGrp)
            {
                //横线


                p_objGrp.DrawLine(m_GridPen, 40, 255, 792, 255);
                p_objGrp.DrawLine(m_GridPen, 40, 285, 792, 285);
                p_objGrp.DrawLine(m_GridPen, 40, 315, 792, 315);
                p_objGrp.DrawLine(m_GridPen, 128, 315, 128, 380);
                p_objGrp.DrawLine(m_GridPen, 642, 350, 792, 350);
                p_objGrp.DrawLine(m_GridPen, 128, 350, 522, 350);
                p_objGrp.DrawLine(m_GridPen, 522, 315, 522, 380);
                p_objGrp.DrawLine(m_GridPen, 642, 315, 642, 380);
                p_objGrp.DrawLine(m_GridPen, 40, 380, 792, 380);
                //各列竖线
                p_objGrp.DrawLine(m_GridPen, 128, 365, 128, 410);
                p_objGrp.DrawLine(m_GridPen, 250, 380, 250, 410);
                p_objGrp.DrawLine(m_GridPen, 340, 380, 340, 410);
                p_objGrp.DrawLine(m_GridPen, 430, 380, 430, 410);
                p_objGrp.DrawLine(m_GridPen, 522, 380, 522, 410);
                p_objGrp.DrawLine(m_GridPen, 605, 380, 605, 410);
                p_objGrp.DrawLine(m_GridPen, 692, 380, 692, 410);
                p_objGrp.DrawLine(m_GridPen, 40, 410, 792, 410);
            }

            /// <summary>
            /// The first call draws labels and sets up the reason text; each call then prints at
            /// most one reason line.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // No record means this section prints nothing and the context moves on.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    intLine = 0;
                    //横线
                    p_objGrp.DrawLine(m_GridPen, 40, 255, 792, 255);
                    // Moves into the first content row. On the first page 205 becomes 235, just
                    // below the header line at 225.
                    p_intPosY += clsDeathDiscussPrintTool_gy.m_intRecBaseX;


                    // A MinValue death date prints as blank.
                    string DeathDate = this.m_objContent.m_dtmDeadDate == DateTime.MinValue ? string.Empty : this.m_objContent.m_dtmDeadDate.ToString("yyyy年MM月dd日 HH时mm分");
                    string DeathReason = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objContent.m_strDeadReason, this.m_objContent.m_strDeadReasonXML);

                    int intDeathReason = DeathReason.Length;

                    p_objGrp.DrawString("死亡时间", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    // Dividers at x 128, 340 and 430 bound the label and value cells in the
                    // 225–255 row.
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, 225, m_intRecBaseX + 68, 255);
                    p_objGrp.DrawString(DeathDate, m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 280, 225, m_intRecBaseX + 280, 255);
                    p_objGrp.DrawString("死亡原因", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 290, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 370, 225, m_intRecBaseX + 370, 255);


                    // Picks the rich-text mode from the static mark flag set at m_mthSetPrintInfo
                    // time.
                    if (m_blnIsPrintMark)
                    {
                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(
                                           this.m_objContent == null ? "" : DeathReason,
                                           this.m_objContent == null ? "<root />" : this.m_objContent.m_strDeadReasonXML,
                                           this.m_objContent.m_dtmFirstPrintDate
                                       );
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(
                                            this.m_objContent == null ? "" : DeathReason,
                                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strDeadReasonXML
                                        );
                    }
                    m_blnIsFirstPrint = false;
                }

                //打印逻辑
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // The reason wraps in the cell from x 430 to the right frame edge, a width of
                    // 362, drawn 8 units above the cursor.
                    m_objPrintContext.m_mthPrintLine(792 - (m_intRecBaseX + 370),
                        m_intRecBaseX + 370, p_intPosY - 8, p_objGrp);
                    p_intPosY += 14;
                    intLine++;
                }
                // At most two reason lines print; any further text is dropped. The third call of a
                // three-line reason ends the section here.
                if (intLine >= 2)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {

                    m_blnHaveMoreLine = true;
                    return;
                }
                else
                {
                    // Text that ends within the limit gets an extra 14-unit gap. The cursor
                    // therefore ends at 263 for one or two lines and at 249 for an empty reason.
                    m_blnHaveMoreLine = false;
                    p_intPosY += 14;
                }
            }

            /// <summary>
            /// Restarts the text and the first-print flag so the next print job redraws the labels.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        //最后诊断
        private class clsInHjalririaDiagnose : clsPrintCaseInfo
        {
            /// <summary>
            /// The first context holds the final diagnosis. The second gets empty text with the
            /// in-hjalriria diagnosis XML and prints from x 450 on the same row.
            /// </summary>
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 9.7f, FontStyle.Regular));
            /// <summary>
            /// Second context for the in-hjalriria diagnosis XML.
            /// </summary>
            private clsPrintRichTextContext m_objPrintContext2 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 9.7f, FontStyle.Regular));
            Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 12, FontStyle.Regular);
            //	绘制横线的笔
            Pen m_GridPen = new Pen(Color.Black, 1);
            //	是否是首次打印
            private bool m_blnIsFirstPrint = true;
            private int intLine;
            private int intLine2;


            /// <summary>
            /// Follows the death row without advancing first, so the label sits at the cursor left
            /// by clsPrintDeathDate, typically 263, within the 255–285 row.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_objContent == null)
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }


                if (this.m_blnIsFirstPrint)
                {
                    intLine = 0;
                    intLine2 = 0;

                    //横线
                    p_objGrp.DrawLine(m_GridPen, 40, 285, 792, 285);

                    //最后诊断数据源
                    string strFirstDiagnoseTime = this.m_objContent.m_strDeadDiagnoseXML;
                    // Newlines become spaces so the final diagnosis flows as continuous wrapped
                    // text.
                    string strFirstDiagnose = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objContent.m_strDeadDiagnose, strFirstDiagnoseTime).Replace("\n", " ");

                    int intStrFirstDiagnose = strFirstDiagnose.Length;
                    p_objGrp.DrawString("最后诊断", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    // Divider at x 128 separates the label cell in this row.
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, 250, m_intRecBaseX + 68, 285);
                    string DateAndContent = "";
                    int flag = DateAndContent.Length;

                    if (m_blnIsPrintMark)
                    {

                        this.m_objPrintContext.m_mthSetContextWithCorrectBefore(
                           this.m_objContent == null ? "" : strFirstDiagnose,
                           this.m_objContent == null ? "<root />" : this.m_objContent.m_strDeadDiagnoseXML,
                           this.m_objContent.m_dtmFirstPrintDate
                       );

                        this.m_objPrintContext2.m_mthSetContextWithCorrectBefore(
                            this.m_objContent == null ? "" : DateAndContent,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strInHjalririaDiagnoseXML,
                            this.m_objContent.m_dtmFirstPrintDate
                        );
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(
                            this.m_objContent == null ? "" : strFirstDiagnose,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strDeadDiagnoseXML
                        );
                        this.m_objPrintContext2.m_mthSetContextWithAllCorrect(
                            this.m_objContent == null ? "" : DateAndContent,
                            this.m_objContent == null ? "<root />" : this.m_objContent.m_strInHjalririaDiagnoseXML
                        );
                    }
                    this.m_blnIsFirstPrint = false;
                }

                // Both contexts print on the same y in each call while either one has text left.
                if (m_objPrintContext.m_BlnHaveNextLine() || m_objPrintContext2.m_BlnHaveNextLine())
                {
                    // Final diagnosis wraps 620 wide from x 130.
                    m_objPrintContext.m_mthPrintLine(
                        620,
                        m_intRecBaseX + 70,
                        p_intPosY - 8,
                        p_objGrp
                    );

                    // The second context wraps from x 450 to the frame edge, a width of 342.
                    m_objPrintContext2.m_mthPrintLine(
                     792 - (m_intRecBaseX + 390),
                     m_intRecBaseX + 390,
                     p_intPosY - 8,
                     p_objGrp
                    );
                    p_intPosY += 14;
                    intLine++;
                }
                // Like the death reason, this section stops after two lines.
                if (intLine >= 2)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_objPrintContext.m_BlnHaveNextLine() || m_objPrintContext2.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                    // A 16-unit gap follows when the text ends within the limit. From 263, one
                    // line ends at 277 + 16 = 293.
                    p_intPosY += 16;
                }
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }

        }

        /// <summary>
        /// Prints the discussion date, place and host in one row during a single call.
        /// </summary>
        private class clsPrintDiscussDate : clsPrintCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12f, FontStyle.Bold));
            Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 12, FontStyle.Regular);
            //	绘制横线的笔
            Pen m_GridPen = new Pen(Color.Black, 1);
            //	是否是首次打印
            private bool m_blnIsFirstPrint = true;
            StringFormat m_sfmPrint = new StringFormat(StringFormatFlags.FitBlackBox);

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // Top line of this row at 315.
                    p_objGrp.DrawLine(m_GridPen, 40, 315, 792, 315);

                    // A MinValue discussion date prints as blank.
                    string discussDate = this.m_objContent.m_dtmDiscussDate == DateTime.MinValue ? string.Empty : this.m_objContent.m_dtmDiscussDate.ToString("yyyy年MM月dd日");
                    string discussAddress = this.m_objContent.m_strDiscussAddress;
                    // The place is cut to its first 10 characters to fit the cell.
                    if (discussAddress.Length > 10)
                    {
                        discussAddress = discussAddress.Substring(0, 10);
                    }


                    p_objGrp.DrawString("讨论时间", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    // Dividers at x 128, 250, 350, 490 and 650 bound the label and value cells.
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, 275, m_intRecBaseX + 68, 315);
                    p_objGrp.DrawString(discussDate, m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 190, 285, m_intRecBaseX + 190, 315);
                    p_objGrp.DrawString("讨论地点", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 200, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 290, 285, m_intRecBaseX + 290, 315);

                    // The place is drawn in a box at x 350, 490 wide, whose height is the cursor
                    // plus 30. A cursor of 293 gives a height of 323.
                    RectangleF rfaDiscuss = new RectangleF(350, p_intPosY, 490, p_intPosY + clsDeathDiscussPrintTool_gy.m_intRecBaseX);

                    p_objGrp.DrawString(discussAddress, m_fotValueFont, Brushes.Black,
                                rfaDiscuss, m_sfmPrint);

                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 430, 285, m_intRecBaseX + 430, 315);


                    clsEmrEmployeeBase_VO emrEmployee = new clsEmrEmployeeBase_VO();
                    clsEmrPublicMethod myClass = new clsEmrPublicMethod();
                    // Looks up the host by employee number and prints the name and technical rank
                    // separated by a space.
                    myClass.m_lngGetEmpByNO(this.m_objContent.m_strCompereID, ref emrEmployee);
                    string personal = emrEmployee.m_strLASTNAME_VCHR + " " + emrEmployee.m_strTechnicalRank;
                    p_objGrp.DrawString("主持人姓名、职务", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 435, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 590, 285, m_intRecBaseX + 590, 315);
                    p_objGrp.DrawString(personal, m_fotValueFont, Brushes.Black, m_intRecBaseX + 595, p_intPosY);
                    // Single-call section; the cursor moves one 30-unit row.
                    m_blnHaveMoreLine = false;
                    p_intPosY += clsDeathDiscussPrintTool_gy.m_intRecBaseX;
                }
            }


            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }



        /// <summary>
        /// Prints the attendee row: a label and every attendee's name and rank on one line.
        /// </summary>
        private class clsPrintDiscussMember : clsPrintCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12f, FontStyle.Bold));
            Font m_fotSmallFont = new Font("宋体", 11, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 12, FontStyle.Regular);
            //	绘制横线的笔
            Pen m_GridPen = new Pen(Color.Black, 1);
            //	是否是首次打印
            private bool m_blnIsFirstPrint = true;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // Bottom line of this row at 345, which is 30 below the discussion date row's
                    // 315 line.
                    p_objGrp.DrawLine(m_GridPen, 40, 345, 792, 345);

                    p_objGrp.DrawString("参加讨论者", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 20, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, 315, m_intRecBaseX + 68, 345);

                    // Every attendee id is looked up in turn.
                    int intcount = this.m_objContent.m_strAttendeeIDArr.Length;


                    StringBuilder sbAttendeeArray = new StringBuilder();
                    clsEmrEmployeeBase_VO emrEmployee = new clsEmrEmployeeBase_VO();
                    clsEmrPublicMethod myClass = new clsEmrPublicMethod();
                    for (int i = 0; i < intcount; i++)
                    {
                        myClass.m_lngGetEmpByNO(this.m_objContent.m_strAttendeeIDArr[i], ref emrEmployee);
                        // Each entry is the name followed directly by the rank, and entries are
                        // separated by a trailing space.
                        sbAttendeeArray.Append(emrEmployee == null ? "" : emrEmployee.m_strLASTNAME_VCHR + emrEmployee.m_strTechnicalRank);
                        sbAttendeeArray.Append(" ");
                    }
                    // Drawn as one unwrapped string starting at x 140.
                    p_objGrp.DrawString(sbAttendeeArray .ToString(), m_fotValueFont, Brushes.Black, m_intRecBaseX + 80, p_intPosY);
                    // Single-call section that advances one 30-unit row.
                    m_blnHaveMoreLine = false;
                    p_intPosY += clsDeathDiscussPrintTool_gy.m_intRecBaseX;
                }
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        //讨论记录
        private class clsSpeakRecord : clsPrintCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12f));
            Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 12, FontStyle.Regular);
            Font m_fotReMarkFont = new Font("宋体", 10, FontStyle.Bold);
            //	绘制横线的笔
            Pen m_GridPen = new Pen(Color.Black, 1);

            //	是否是首次打印
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // Fewer than 80 units left above the 1025 frame bottom pushes the cursor 500 down,
                // which trips the outer page break. The section resumes at 235 on the next page; a
                // cursor of 950 becomes 1450.
                if (p_intPosY + 80 > 1025)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    string strSpeakRecord = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objContent.m_strSpeakRecord, m_objContent.m_strSpeakRecordXML);
                    // The label is drawn before the emptiness test, so an empty record leaves the
                    // label alone on the row.
                    p_objGrp.DrawString("讨论记录：", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX - 20, p_intPosY);
                    if (this.m_objContent != null)
                    {
                        if (string.IsNullOrEmpty(strSpeakRecord))
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    // Unlike the death reason and diagnosis, this always uses
                    // m_mthSetContextWithAllCorrect, whatever m_blnIsPrintMark is, and it passes
                    // the raw m_strSpeakRecord field.
                    this.m_objPrintContext.m_mthSetContextWithAllCorrect(
                           this.m_objContent == null ? "" : this.m_objContent.m_strSpeakRecord,
                           this.m_objContent == null ? "<root />" : this.m_objContent.m_strSpeakRecordXML
                       );
                    m_blnIsFirstPrint = false;
                }

                //打印逻辑
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Lines wrap 677 wide from x 125, starting on the same row as the label.
                    m_objPrintContext.m_mthPrintLine(677, m_intRecBaseX + 65, p_intPosY, p_objGrp);

                    // Each line takes a 30-unit row, so the page-break check above is met between
                    // lines.
                    p_intPosY += clsDeathDiscussPrintTool_gy.m_intRecBaseX;
                    m_intTimes++;
                }


                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        //主持人总结意见
        private class clsVerdict : clsPrintCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 12f));
            Font m_fotSmallFont = new Font("宋体", 12, FontStyle.Bold);
             
            Font m_fotValueFont = new Font("宋体", 12, FontStyle.Regular);
            //	绘制横线的笔
            Pen m_GridPen = new Pen(Color.Black, 1);
            //	是否是首次打印
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Fewer than 30 units left above 1025 forces the same 500-unit push to the next
                // page as the discussion record.
                if (p_intPosY + clsDeathDiscussPrintTool_gy.m_intRecBaseX > 1025)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // A full-width line at the cursor separates this section from the discussion
                    // text.
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 792, p_intPosY );
                    p_intPosY += 5;
                    p_objGrp.DrawString("主持人总结意见:", this.m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);

                    string strVerdict =
                        ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objContent.m_strVerdict, m_objContent.m_strVerdictXML);
                    // After the label the cursor has moved 30 units in total, even when the text
                    // turns out empty.
                    p_intPosY += 25;
                    // An empty summary ends the section here, so the recorder and host signature
                    // lines are not drawn.
                    if (this.m_objContent != null)
                    {
                        if (string.IsNullOrEmpty(strVerdict))
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    this.m_objPrintContext.m_mthSetContextWithAllCorrect(
                           this.m_objContent == null ? "" : this.m_objContent.m_strVerdict,
                           this.m_objContent == null ? "<root />" : this.m_objContent.m_strVerdictXML
                           );
                    m_blnIsFirstPrint = false;
                }

                //打印逻辑
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Lines wrap 752 wide from x 50, nearly the full frame width.
                    m_objPrintContext.m_mthPrintLine(
                    752,
                    m_intRecBaseX -10, p_intPosY, p_objGrp);
                    p_intPosY += clsDeathDiscussPrintTool_gy.m_intRecBaseX;

                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                else
                {

                    // Once the summary ends, the recorder, host and date are drawn at the fixed y
                    // 995, whatever the cursor is.
                    string strRecordName = this.m_objContent.m_strRecorderName;

                    p_objGrp.DrawString("记录人:", this.m_fotSmallFont, Brushes.Black, 392.0f, 995.0F);
                    p_objGrp.DrawString(strRecordName, this.m_fotValueFont, Brushes.Black, 482.0F, 995.0F);
                    p_objGrp.DrawString("主持人签名：", this.m_fotSmallFont, Brushes.Black, 192.0F, 995.0F);
                    // The leading spaces push the host name past its label, which is drawn at the
                    // same x of 192.
                    p_objGrp.DrawString("             " + m_objContent.m_strCompereSignName, this.m_fotValueFont, Brushes.Black, 192.0F, 995.0F);


                    // A non-empty date must parse with Convert.ToDateTime, or a FormatException is
                    // thrown; an empty string prints no date.
                    if (m_objContent.m_strCOMDATE != "")
                    {
                        p_objGrp.DrawString(Convert.ToDateTime(m_objContent.m_strCOMDATE).ToString("yyyy年MM月dd日"), this.m_fotValueFont, Brushes.Black, 642.0f, 995f);
                    }
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Restarts the text and the first-print flag so the label and separator line are drawn
            /// again on the next job.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }
        #endregion
    }
}
