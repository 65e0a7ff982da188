/*
 * Drives the infectious-disease statistics form. It queries a remote service for reports within a
 * date range, copies each returned row into the form's DataWindow, and writes the date range into
 * the report header. It also loads a dictionary table through the domain object into m_dtDictSet.
 * Set_GUI_Apperance must be called first, because m_mthGetInfectious reads the DataWindow through
 * m_objViewer.
 */
using System;
using CommunitySystem_MainServer_IWcf;
using System.Data;
using jalmeDor.Opd.Base.Gui;
using Sybase.DataWindow;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 传染病统计控制层
    /// </summary>
    public class clsCtl_InfectiousStatistics : clsController_Base
    {
        #region ---------------------------Fields--------------------
        /// <summary>
        /// 视图层对象
        /// </summary>
        private frmInfectiousStatistics m_objViewer = null;

        /// <summary>
        /// 域层
        /// </summary>
        private clsDcl_CommunitySystem_Main m_objDomain;

        /// <summary>
        /// Filled by m_mthGetDictSet from the domain object's m_lngGetDictSet.
        /// </summary>
        internal System.Data.DataTable m_dtDictSet; 
        #endregion

        #region ---------------------------Constructor---------------
        public clsCtl_InfectiousStatistics()
        {
            m_objDomain = new clsDcl_CommunitySystem_Main(); 
        }
        #endregion

        #region ---------------------------Methods------------------
        /// <summary>
        /// 设置View，实现View负责界面呈现，Controller负责控制。
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmInfectiousStatistics)frmMDI_Child_Base_in;
        }
        #endregion

        /// <summary>
        /// 传染病统计  根据统计时间
        /// </summary>
        /// <param name="BeginDate">开始时间</param>
        /// <param name="EndDate">结束时间</param>
        public void m_mthGetInfectious(DateTime BeginDate, DateTime EndDate, bool MonitorFlag, string p_strBZ)
        {
            // With a null viewer this line throws before the try block, so the viewer must already
            // be set.
            DataWindowControl dw_Content = m_objViewer.DataWindowControl;

            if (dw_Content == null)
            {
                return;
            }
            CommunitySystem_MainServer_IWcf.Inf_clsCommunitySystem_MainServ svc = null;
            try
            {
                // A new service proxy is created on every call, and the reference is dropped in
                // finally.
                svc = clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsCommunitySystem_MainServ>();
                
                ProgressBar.Show("系统提示", "正在统计处方信息，请稍候...");
                System.Data.DataTable objCurDt;

                long lngRes = svc.m_lngGetGetInfectious(BeginDate, EndDate, MonitorFlag, p_strBZ, out objCurDt);
               
                ProgressBar.Hide();

                // Rows are shown only when the service returns a positive result. Otherwise the
                // DataWindow keeps its earlier contents, though the header below is still
                // rewritten.
                if (lngRes > 0)
                {
                    // Redraw stays off while the rows are rebuilt, and Reset clears any rows from
                    // a previous run.
                    dw_Content.SetRedrawOff();
                    dw_Content.Reset();

                    DataRow[] rows = objCurDt.Select();

                    foreach (DataRow item in rows)
                    {                        
                        // InsertRow(0) appends after the last row, so the display keeps the order
                        // the service returned.
                        int newRow = dw_Content.InsertRow(0);

                        dw_Content.SetItemString(newRow, "yphclmc", item["deptname"].ToString());
                        // When the patient card id is empty, the inpatient id is shown in the same
                        // Cardid column.
                        if (string.IsNullOrEmpty(item["patientcardid_chr"].ToString()))
                        {
                            dw_Content.SetItemString(newRow, "Cardid", item["inpatientid_chr"].ToString());
                        }
                        else
                            dw_Content.SetItemString(newRow, "Cardid", item["patientcardid_chr"].ToString());
                        dw_Content.SetItemString(newRow, "xm", item["patientname_vchr"].ToString());
                        dw_Content.SetItemString(newRow, "sex", item["patientsexname"].ToString());
                        int age = 0;
                        // Age is recalculated from the stored value against the current time,
                        // using the hjalriria setting.
                        clsCalculateAge.s_strCalAge(item["patientage"].ToString(), new clsGetCurrentTime().m_dtmDateTimeNow(),
                            clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out age);
                        dw_Content.SetItemString(newRow, "age", age.ToString());
                        dw_Content.SetItemString(newRow, "doc", item["reportdoctorname"].ToString());
                        dw_Content.SetItemString(newRow, "crbmc", item["infectioncontentname"].ToString());
                    }                   
                    dw_Content.SetRedrawOn();
                    dw_Content.Refresh();
                }
                // A single day shows one date, and a range shows both ends. Each DateTime is
                // concatenated with its default ToString, so the time part appears as well.
                if (BeginDate == EndDate)
                {
                    dw_Content.Modify("t_date.text = '统计时间：" + BeginDate + "'");
                }
                else
                {
                    dw_Content.Modify("t_date.text = '统计时间： 从 " + BeginDate + "至" + EndDate + "'");
                }
            }
            catch (Exception objEx)
            {
                // The progress box is hidden and redraw is restored here too, so a failed query
                // does not leave the form frozen. The error is only logged.
                ProgressBar.Hide();
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeReportAssist_Query)操作异常，" + objEx.Message);
                dw_Content.SetRedrawOn();
                dw_Content.Refresh();
            }
            finally
            { svc = null; }
        }

        /// <summary>
        /// Loads the dictionary table into m_dtDictSet, and shows an information box when the
        /// result is zero or negative.
        /// </summary>
        internal void m_mthGetDictSet()
        {
            long objRes = m_objDomain.m_lngGetDictSet(out m_dtDictSet);
            if (objRes <= 0)
            {
                System.Windows.Forms.MessageBox.Show("获取基本内容失败!", "传染病报告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
    }
}
