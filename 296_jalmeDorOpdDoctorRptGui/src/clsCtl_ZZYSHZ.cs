/*
 * Produces the doctor workload summary titled 在职医生汇总工作量 in a DataWindow. m_mthInit connects the
 * report transaction and loads the d_bihzzyshz layout once. m_mthStat reloads that layout, fetches
 * one row per doctor from Inf_clsSvc_DoctorReport_Query for the chosen time span, and writes each
 * row into fixed columns col0 to col17. Set_GUI_Apperance has to run before either method, since
 * both reach the form through m_objViewer.
 */
using System;
using Sybase.DataWindow;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Rpt.Gui;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Opd.ValueObject;


namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
    /// <summary>
    /// The open transaction and the form's DwcIsInited flag carry state from m_mthInit into later
    /// statistics runs.
    /// </summary>
    internal class clsCtl_ZZYSHZ : clsController_Base
    {
        private frmZZYSHZ m_objViewer = null;

        /// <summary> 
        /// DataWindow 数据库连接
        /// </summary> 
        private Sybase.DataWindow.Transaction m_objTransation;

        /// <summary>
        /// EXCEL表头信息
        /// </summary>
        private DataTable dtEXCout = null;

        /// <summary>
        /// Order matters: the transaction is obtained and connected before m_mthInitDwc and before
        /// any m_mthStat call binds it to the DataWindow; a null transaction is simply not
        /// connected.
        /// </summary>
        internal void m_mthInit()
        {
            m_mthInitDept();
     

            //DataWindow 数据库连接
            m_objTransation = clsRptTransaction.m_objGetDwcTransaction();
            if (m_objTransation != null)
                m_objTransation.Connect();
            m_mthInitDwc();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmZZYSHZ)frmMDI_Child_Base_in;
        }

        internal void m_mthInitDept()
        {
        }

        internal void m_mthInitDwc()
        {
            // DwcIsInited on the form makes this a one-time setup even if m_mthInit runs again.
            if (!m_objViewer.DwcIsInited)
            {
                m_objViewer.DWControl.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.charge.special");
                m_objViewer.DWControl.DataWindowObject = "d_bihzzyshz";
                m_objViewer.DWControl.Modify("t_title.text='在职医生汇总工作量'");
                m_objViewer.DwcIsInited = true;
            }
        }


        internal void m_mthStat()
        {
            m_mthStat_ByDate();

        }

        /// <summary>
        /// 加载数据显示
        /// </summary>

        private void m_mthStat_ByDate()
        {
            // Every run reassigns the library and the object, setting the object to null first, so
            // each statistics run starts from a freshly loaded layout rather than the previous
            // rows.
            m_objViewer.DWControl.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.charge.special");
            m_objViewer.DWControl.DataWindowObject = null;
            m_objViewer.DWControl.DataWindowObject = "d_bihzzyshz";
            m_objViewer.DWControl.Modify("t_title.text='在职医生汇总工作量'");
            // Header times use a 年月日时分秒 pattern, while the service call below receives
            // DateTime.ToString() in the current culture's default format.
            m_objViewer.DWControl.Modify("t_start.text='" + m_objViewer.dtpStart.Value.ToString("yyyy年MM月dd日HH时mm分ss秒") + "'");
            m_objViewer.DWControl.Modify("t_end.text='" + m_objViewer.dtpEnd.Value.ToString("yyyy年MM月dd日HH时mm分ss秒") + "'");
      
            m_objViewer.DWControl.SetTransaction(m_objTransation);
            m_objViewer.DWControl.SetRedrawOff();
            m_objViewer.DWControl.Reset();
          
            System.Data.DataTable dt = null;
            Inf_clsSvc_DoctorReport_Query obj_Query = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DoctorReport_Query>();

            // The hospital id comes from the global settings, not from the form.
            obj_Query.m_lngGetZZYS(m_objViewer.dtpStart.Value.ToString(), m_objViewer.dtpEnd.Value.ToString(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);

            // Each result row becomes one appended report row; a DBNull in any numeric field makes
            // Convert.ToDecimal throw out of this method.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int row = m_objViewer.DWControl.InsertRow(0);
                m_objViewer.DWControl.SetItemString(row, "col0", dt.Rows[i]["txt_depname"].ToString());
                m_objViewer.DWControl.SetItemString(row, "col1", dt.Rows[i]["txt_docname"].ToString());
                m_objViewer.DWControl.SetItemDecimal(row, "col2", Convert.ToDecimal(dt.Rows[i]["pay"]));
                m_objViewer.DWControl.SetItemDecimal(row, "col3", Convert.ToDecimal(dt.Rows[i]["txt_allgzl"]));
                m_objViewer.DWControl.SetItemDecimal(row, "col4", Convert.ToDecimal(dt.Rows[i]["AGHRC"]));
                m_objViewer.DWControl.SetItemDecimal(row, "col5", Convert.ToDecimal(dt.Rows[i]["BGHRC"]));
                m_objViewer.DWControl.SetItemDecimal(row, "col6", Convert.ToDecimal(dt.Rows[i]["CGHRC"]));
                m_objViewer.DWControl.SetItemDecimal(row, "col7", Convert.ToDecimal(dt.Rows[i]["DGHRC"]));
                m_objViewer.DWControl.SetItemDecimal(row, "col8", Convert.ToDecimal(dt.Rows[i]["EGHRC"]));
                m_objViewer.DWControl.SetItemDecimal(row, "col9", Convert.ToDecimal(dt.Rows[i]["FGHRC"]));
                m_objViewer.DWControl.SetItemDecimal(row, "col10", Convert.ToDecimal(dt.Rows[i]["MGHRC"]));
                m_objViewer.DWControl.SetItemDecimal(row, "col11", Convert.ToDecimal(dt.Rows[i]["GGHRC"]));
                m_objViewer.DWControl.SetItemDecimal(row, "col12", Convert.ToDecimal(dt.Rows[i]["HGHRC"]));
                m_objViewer.DWControl.SetItemDecimal(row, "col13", Convert.ToDecimal(dt.Rows[i]["IGHRC"]));
                m_objViewer.DWControl.SetItemDecimal(row, "col14", Convert.ToDecimal(dt.Rows[i]["JGHRC"]));
                m_objViewer.DWControl.SetItemDecimal(row, "col15", Convert.ToDecimal(dt.Rows[i]["KGHRC"]));
                m_objViewer.DWControl.SetItemDecimal(row, "col16", Convert.ToDecimal(dt.Rows[i]["LGHRC"]));
                m_objViewer.DWControl.SetItemDecimal(row, "col17", Convert.ToDecimal(dt.Rows[i]["txt_allmoney"]));
            }

            // Group totals are recalculated only after all rows are in; then the report is
            // refreshed and redraw is turned back on.
            m_objViewer.DWControl.CalculateGroups();
            m_objViewer.DWControl.Refresh();
            m_objViewer.DWControl.SetRedrawOn();


        }
    }
}
