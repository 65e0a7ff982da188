/*
 * Drives the doctor-plan list on the screen form. m_mthGetDocPlan loads today's plans from the
 * domain object into p_objResult. m_mthSetListViewLine cuts that array into pages of the
 * configured line count, copies each page into p_objResultSingle and has m_FillDoctorPlan(1)
 * rebuild the ListView from it. Between pages it blocks the calling thread for the configured
 * number of seconds with the form's timer stopped, and restarts the timer after the last page.
 * Layout settings come from static members of frmDoctorPlanCustomSet, and m_mthGetDocPlan must run
 * before paging has anything to show.
 */
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using System.Threading;

namespace jalmeDor.Opd.Register.Led.Gui
{
    /// <summary>
    /// 文件名:clsCtl_DoctorPlanElectronicScreen.cs
    /// 功能说明:电子屏幕控制
    /// </summary>  
    public class clsCtl_DoctorPlanElectronicScreen
    {

        #region 窗体和变量定义区
        //窗体对象
        frmDoctorPlanElectronicScreen m_objViewer = null;
        //业务处理对象
        clsDtl_DoctorPlanElectronicScreen m_objDomian = null;

        //对象结果集
        jalmeDor.Opd.ValueObject.clsDoctorPlanElectronicScreen_VO[] p_objResult = null;
        /// <summary>
        /// The current page. m_mthSetListViewLine rebuilds it for each page, and
        /// m_FillDoctorPlan(1) reads it.
        /// </summary>
        jalmeDor.Opd.ValueObject.clsDoctorPlanElectronicScreen_VO[] p_objResultSingle = null;
        #endregion

        #region 构造函数区
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="objScreenForm">窗体对象</param>
        public clsCtl_DoctorPlanElectronicScreen(frmDoctorPlanElectronicScreen objScreenForm)
        {
            m_objViewer = objScreenForm;

            // The domain object is created once and serves every later m_mthGetDocPlan call.
            m_objDomian = new clsDtl_DoctorPlanElectronicScreen();

        }
        #endregion

        #region 界面事件
        /// <summary>
        /// 初始化列表样式
        /// </summary>
        internal void m_mthIntiListView()
        {
            //初始化列表样式
            m_objViewer.m_lsvDocPlan.View = View.Details;
            m_objViewer.m_lsvDocPlan.GridLines = true;

        }

        /// <summary>
        /// 填充列表
        /// </summary>
        public void m_FillDoctorPlan(int intType)
        {
            //设置结果集
            jalmeDor.Opd.ValueObject.clsDoctorPlanElectronicScreen_VO[] dcl_objResult = null;
            // Type 0 shows the whole result set and 1 the current page. Any other value, or a null
            // array, leaves the list untouched.
            if (intType == 0)
            {
                dcl_objResult = p_objResult;
            }
            else if (intType == 1)
            {
                dcl_objResult = p_objResultSingle;
            }      
            
            

            //如果对象存在
            if (dcl_objResult != null)
            {
                //清空列表
                m_objViewer.m_lsvDocPlan.Items.Clear();
                //控制样式
                m_mthIntiListView();

                // BeginUpdate and EndUpdate keep the ListView from redrawing while the rows are
                // added.
                m_objViewer.m_lsvDocPlan.BeginUpdate();

                //声明行
                ListViewItem dcl_objFirstItem = null;

                for (int i = 0; i < dcl_objResult.Length; i++)
                {
                    dcl_objFirstItem = new ListViewItem(dcl_objResult[i].m_objOPDept.strDeptName);

                    dcl_objFirstItem.SubItems.Add(dcl_objResult[i].m_objOPDoctor.strLastName);

                    dcl_objFirstItem.SubItems.Add(dcl_objResult[i].m_objRegisterType.m_strRegisterTypeName);

                    dcl_objFirstItem.SubItems.Add(dcl_objResult[i].m_strPlanPeriod);

                    //如果停诊
                    if (dcl_objResult[i].m_intStatus == 0)
                    {
                        // Closed plans get the status text and two blank cells, so every row has
                        // seven cells: dept, doctor, register type, period, status, max count and
                        // m_strOPTIMES.
                        dcl_objFirstItem.SubItems.Add("停诊");
                        dcl_objFirstItem.SubItems.Add("");
                        dcl_objFirstItem.SubItems.Add("");

                    }
                    else if (dcl_objResult[i].m_intStatus == -1)
                    {
                        // Full plans (status -1) and open plans fill the last two cells the same
                        // way; only the status text differs.
                        dcl_objFirstItem.SubItems.Add("挂满");
                        if (dcl_objResult[i].m_intMaxDiagTimes == 0)      //若最高人数是0，则不显示
                        {
                            dcl_objFirstItem.SubItems.Add("");
                        }
                        else
                        {
                            dcl_objFirstItem.SubItems.Add(dcl_objResult[i].m_intMaxDiagTimes.ToString());
                        }
                        dcl_objFirstItem.SubItems.Add(dcl_objResult[i].m_strOPTIMES.ToString());
                    }
                    else
                    {
                        dcl_objFirstItem.SubItems.Add("开诊");
                        if (dcl_objResult[i].m_intMaxDiagTimes == 0)      //若最高人数是0，则不显示
                        {
                            dcl_objFirstItem.SubItems.Add("");
                        }
                        else
                        {
                            dcl_objFirstItem.SubItems.Add(dcl_objResult[i].m_intMaxDiagTimes.ToString());
                        }
                        dcl_objFirstItem.SubItems.Add(dcl_objResult[i].m_strOPTIMES.ToString());
                    }
                    //保存对象
                    dcl_objFirstItem.Tag = dcl_objResult[i];

                    //载入行
                    m_objViewer.m_lsvDocPlan.Items.Add(dcl_objFirstItem);
                    //设置颜色
                    if (dcl_objResult[i].m_intStatus == 0)
                    {
                        // Items[i] matches row i because the list was cleared first and rows are
                        // added in order. Closed plans use the stop colour, and all other statuses
                        // use the normal colour.
                        m_objViewer.m_lsvDocPlan.Items[i].ForeColor = frmDoctorPlanCustomSet.m_objStopColor;
                    }
                    else
                    {
                        m_objViewer.m_lsvDocPlan.Items[i].ForeColor = frmDoctorPlanCustomSet.m_objOutColor;
                    }
                }

                //恢复绘制
                m_objViewer.m_lsvDocPlan.EndUpdate();

                // Refresh paints immediately, which matters because the paging loop puts this
                // thread to sleep right after each fill.
                m_objViewer.m_lsvDocPlan.Refresh();
            }

        }

        /// <summary>
        /// 获取医生计划
        /// </summary>
        internal void m_mthGetDocPlan()
        {
            // Fills p_objResult, which m_mthSetListViewLine pages through on its next call.
            m_objDomian.m_lngGetTodayPlan(false,out p_objResult);

        }

        /// <summary>
        /// 设置行数
        /// </summary>
        internal void m_mthSetListViewLine()
        {
            //禁止定时器
            Application.DoEvents();
            // DoEvents first handles pending messages, then the timer is stopped so no tick fires
            // while the pages are shown.
            m_objViewer.objTimer.Stop();
            //设置定时器
            m_objViewer.objTimer.Interval = jalmeDor.Opd.Register.Led.Gui.frmDoctorPlanCustomSet.m_intViewTime * 1000;
            // The new interval (m_intViewTime seconds, so 5 gives 5000 ms) takes effect when the
            // timer is re-enabled at the end.
            m_objViewer.objTimer.Enabled = false;

            //初始化字体
            int intFontHeight = jalmeDor.Opd.Register.Led.Gui.frmDoctorPlanCustomSet.m_intInitHeght / jalmeDor.Opd.Register.Led.Gui.frmDoctorPlanCustomSet.m_intViewLineCount;

            // Row height is the configured height divided by the line count (integer division, so
            // m_intViewLineCount must not be 0). The font size is that height over 1.4, so 600 /
            // 10 = 60 gives about 42.86 pt.
            Font objFont = new Font("SimSun", intFontHeight / 1.4F, FontStyle.Regular);
            m_objViewer.m_lsvDocPlan.Font = objFont;

            if (p_objResult != null)
            {
                //结果集数量
                int intResultCount = p_objResult.Length;

                //总页数
                int intPageCount = intResultCount / jalmeDor.Opd.Register.Led.Gui.frmDoctorPlanCustomSet.m_intViewLineCount;
                // Example: 23 plans at 10 lines per page give 2 full pages and a remainder of 3,
                // so intTotal is 3.
                int intRemainder = intResultCount % jalmeDor.Opd.Register.Led.Gui.frmDoctorPlanCustomSet.m_intViewLineCount;

                int intTotal = 0;

                if (intRemainder > 0)
                {
                    intTotal = intPageCount + 1;
                }
                else
                {
                    intTotal = intPageCount;
                }

                //循环次数
                int i = 0;

                //循环显示扫描
                lock (this)
                {
                    // lock (this) keeps two calls on this instance from paging at the same time.
                    // Full page i copies entries i * lines through i * lines + lines - 1 and
                    // labels itself i + 1 of the total.
                    for (i = 0; i < intPageCount; i++)
                    {
                        //清空当前结果集
                        p_objResultSingle = null;
                        p_objResultSingle = new jalmeDor.Opd.ValueObject.clsDoctorPlanElectronicScreen_VO[jalmeDor.Opd.Register.Led.Gui.frmDoctorPlanCustomSet.m_intViewLineCount];

                        //填充结果集
                        for (int j = 0; j < jalmeDor.Opd.Register.Led.Gui.frmDoctorPlanCustomSet.m_intViewLineCount; j++)
                        {
                            p_objResultSingle[j] = p_objResult[j + i * jalmeDor.Opd.Register.Led.Gui.frmDoctorPlanCustomSet.m_intViewLineCount];
                        }
                        m_FillDoctorPlan(1);

                        //显示当前页数
                        m_objViewer.label1.Text = (i + 1).ToString() + "/" + intTotal.ToString();
                        // Refresh repaints the label now. Thread.Sleep then blocks this thread, so
                        // nothing else on it runs until it wakes.
                        m_objViewer.label1.Refresh();
                        //线程休息
                        Thread.Sleep(1000 * jalmeDor.Opd.Register.Led.Gui.frmDoctorPlanCustomSet.m_intViewTime);
                    }
                    // The partial last page starts where the loop left i (index 20 for 23 plans at
                    // 10 per page) and is labelled total/total.
                    if (intRemainder > 0)
                    {
                        //清空当前结果集
                        p_objResultSingle = null;
                        p_objResultSingle = new jalmeDor.Opd.ValueObject.clsDoctorPlanElectronicScreen_VO[intRemainder];

                        //填充结果集
                        for (int j = 0; j < intRemainder; j++)
                        {
                            p_objResultSingle[j] = p_objResult[j + i * jalmeDor.Opd.Register.Led.Gui.frmDoctorPlanCustomSet.m_intViewLineCount];
                        }
                        m_FillDoctorPlan(1);

                        //显示当前页数
                        m_objViewer.label1.Text = intTotal.ToString() + "/" + intTotal.ToString();
                        m_objViewer.label1.Refresh();
                        //线程休息
                        Thread.Sleep(1000 * jalmeDor.Opd.Register.Led.Gui.frmDoctorPlanCustomSet.m_intViewTime);
                    }
                }


            }

            //恢复定时器
            m_objViewer.objTimer.Enabled = true;
            // Enabling and starting the timer resumes its ticks with the new interval once every
            // page has been shown.
            m_objViewer.objTimer.Start();
        }
        #endregion



    }
}
