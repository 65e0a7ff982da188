/*
 * Builds the home-bed workload report. The viewer form is handed in through Set_GUI_Apperance,
 * which must run before m_mthQuery. m_mthQuery rebinds the data window, asks the domain object for
 * rows between the two picked dates, copies them in one by one, fills the header texts and locks
 * the control read-only.
 */
using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    /// <summary>
    /// 相应的控制器类型定义
    /// </summary>
    public class clsCtl_HomeBedWorkload : clsController_Base
    {

        //==============定义实例变量===========================
        private frmHomeBedWorkload m_objViewer;                /// 对应的报表查看窗体实例
        /// <summary>
        /// Created in the constructor and used only by m_mthQuery to fetch the result table.
        /// </summary>
        private clsDcl_Report_d_bih m_objDomain;               /// 对应的领域类实例
                                                                                                                                               //=========================================================

        /// <summary>
        /// 改写父类方法，增加相应的设置
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the form is not a frmHomeBedWorkload. Until this runs,
            // m_objViewer is null and m_mthQuery cannot work.
            m_objViewer = (frmHomeBedWorkload)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 控制器的构造函数
        /// </summary>
        public clsCtl_HomeBedWorkload()
        {
            m_objDomain = new clsDcl_Report_d_bih();
        }

        /// <summary>
        /// 连接到对应的datawidow和重置datawindow
        /// </summary>
        internal void m_mthResetDwc()
        {
            m_objViewer.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse");
            // The object is set to null before the name is assigned, so each call binds the report
            // layout afresh.
            m_objViewer.DataWindowObject = null;
            m_objViewer.DataWindowObject = "d_bih_homebedworkload";
        }

        /// <summary>
        /// 查询并将信息秀现在对应的datawindow控件上
        /// </summary>
        internal void m_mthQuery()
        {
            // Each query rebinds the library and object before clearing rows, so no rows from an
            // earlier run stay behind.
            m_mthResetDwc();

            m_objViewer.DataWindowControl.Reset();
            m_objViewer.DataWindowControl.SetRedrawOff();

            // The time parts are replaced so the whole end day is included. Picking the same day
            // twice gives a span from 00:00:00 to 23:59:59 on that day.
            DateTime dtmBeginDate = Convert.ToDateTime(m_objViewer.dtpBegin.Value.ToString("yyyy-MM-dd 00:00:00"));
            DateTime dtmEndDate = Convert.ToDateTime(m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd 23:59:59"));

            DataTable dtbResult = null;
            // Only the returned table is checked. If it is null or has no rows, the control stays
            // empty but is still made read-only and redrawn below.
            this.m_objDomain.m_lngGetHomeBedWorkload(dtmBeginDate, dtmEndDate, out dtbResult);
            if (dtbResult != null && dtbResult.Rows.Count > 0)
            {
                // 设置医院名称
                m_objViewer.DataWindowControl.Modify("t_hjalriria.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");

                string strDate = dtmBeginDate.ToString("yyyy年MM月dd日");
                // A single day shows one date. Different days show the begin and end dates joined
                // with 至.
                if (dtmBeginDate.Date != dtmEndDate.Date)
                {
                    strDate += "至" + dtmEndDate.ToString("yyyy年MM月dd日");
                }
                m_objViewer.DataWindowControl.Modify("t_date.text='" + strDate + "'");

                int iRowHandele;
                foreach (DataRow dtrTemp in dtbResult.Rows)
                {
                    // InsertRow returns the handle of the new row. Each result row fills the same
                    // seven decimal columns by name.
                    iRowHandele = m_objViewer.DataWindowControl.InsertRow();
                    m_objViewer.DataWindowControl.SetItemDecimal(iRowHandele, "ccbrzlrc", clsCommon.ConvertObjToDecimal(dtrTemp["ccbrzlrc"]));
                    m_objViewer.DataWindowControl.SetItemDecimal(iRowHandele, "ccbrs_jy", clsCommon.ConvertObjToDecimal(dtrTemp["ccbrs_jy"]));
                    m_objViewer.DataWindowControl.SetItemDecimal(iRowHandele, "ccbrs_hz", clsCommon.ConvertObjToDecimal(dtrTemp["ccbrs_hz"]));
                    m_objViewer.DataWindowControl.SetItemDecimal(iRowHandele, "ccbrs_wy", clsCommon.ConvertObjToDecimal(dtrTemp["ccbrs_wy"]));
                    m_objViewer.DataWindowControl.SetItemDecimal(iRowHandele, "ccbrs_sw", clsCommon.ConvertObjToDecimal(dtrTemp["ccbrs_sw"]));
                    m_objViewer.DataWindowControl.SetItemDecimal(iRowHandele, "qmsybcs", clsCommon.ConvertObjToDecimal(dtrTemp["qmsybcs"]));
                    m_objViewer.DataWindowControl.SetItemDecimal(iRowHandele, "qnzccrs", clsCommon.ConvertObjToDecimal(dtrTemp["qnzccrs"]));
                }

                // 设置统计人
                m_objViewer.DataWindowControl.Modify("t_operemp.text='" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR +  "'");
            }

            // Read-only is set whether or not rows arrived. Groups are then recalculated over the
            // inserted rows before drawing resumes.
            m_objViewer.DataWindowControl.Modify("DataWindow.ReadOnly='yes'");
            m_objViewer.DataWindowControl.CalculateGroups();
            m_objViewer.DataWindowControl.SetRedrawOn();
            m_objViewer.DataWindowControl.Refresh();
        }
    }
}
