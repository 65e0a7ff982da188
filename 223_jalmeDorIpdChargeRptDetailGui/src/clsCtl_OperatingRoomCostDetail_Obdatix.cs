/*
 * Builds the operating-room cost detail report in the viewer's DataWindow. m_mthInitForm sets the
 * DataWindow library and object and must run before m_mthQuery, which needs those columns.
 * m_mthQuery turns the two date pickers into whole-day string bounds, writes them into the header,
 * clears the grid and asks clsDcl_Report for rows filtered by the viewer's m_lstOprDeptId. It then
 * appends one grid row per result row, with four text fields and six cost fields.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;

using Sybase.DataWindow;
using jalmeDor.Ipd.Base.Gui;


namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    public class clsCtl_OperatingRoomCostDetail_Obdatix : jalmeDor.Base.Gui.clsController_Base
    {
        private frmOperatingRoomCostDetailRpt_Obdatix m_objViewer;
        private clsDcl_Report m_objDomain;

        public clsCtl_OperatingRoomCostDetail_Obdatix()
            : base()
        {
            m_objDomain = new clsDcl_Report();
        }

        // 设置Form的外观
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objViewer = (frmOperatingRoomCostDetailRpt_Obdatix)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        public void m_mthQuery()
        {
            // Only the date part of each picker is kept, so the range covers whole days: a begin
            // value at 14:20 still starts at 00:00:00 and the end value stops at 23:59:59 of its
            // day.
            string strBegin = m_objViewer.dtmBegin.Value.ToString("yyyy-MM-dd 00:00:00");
            string strEnd = m_objViewer.dtmEnd.Value.ToString("yyyy-MM-dd 23:59:59");

            DataTable dtResult = null;
            DataWindowControl dw = m_objViewer.DataWindowControl;

            // Joined with a plain hyphen, so the header shows both full timestamps with a "-"
            // between them.
            string strDate = string.Format("{0}-{1}", strBegin, strEnd);
            dw.Modify("t_date.text ='" + strDate + "'");

            dw.SetRedrawOff();
            // Reset clears rows from any earlier query; redraw is off during the inserts and is
            // turned back on once all rows are in.
            dw.Reset();

            #region 插入DataWindow数据
            // The return code is not checked; only a non-null table with at least one row is
            // copied into the grid.
            m_objDomain.m_lngOperatingRoomCostDetail(strBegin, strEnd, m_objViewer.m_lstOprDeptId, out dtResult);

            if (dtResult != null && dtResult.Rows.Count > 0)
            {
                int row = 0;
                foreach (System.Data.DataRow dr in dtResult.Rows)
                {
                    row = dw.InsertRow();
                    dw.SetItemString(row, "deptname", dr["deptname_vchr"].ToString());
                    dw.SetItemString(row, "bedno", dr["bed_no"].ToString());
                    dw.SetItemString(row, "patientname", dr["lastname_vchr"].ToString());
                    dw.SetItemString(row, "inpatientid", dr["inpatientid_chr"].ToString());
                    dw.SetItemDecimal(row, "operatingcost", clsCommon.ConvertObjToDecimal(dr["operatingcost"].ToString()));

                    dw.SetItemDecimal(row, "materialcost", clsCommon.ConvertObjToDecimal(dr["materialcost"].ToString()));

                    dw.SetItemDecimal(row, "curecost", clsCommon.ConvertObjToDecimal(dr["curecost"].ToString()));

                    dw.SetItemDecimal(row, "gastroscopecost", clsCommon.ConvertObjToDecimal(dr["gastroscopecost"].ToString()));

                    dw.SetItemDecimal(row, "wmcost", clsCommon.ConvertObjToDecimal(dr["wmcost"].ToString()));

                    dw.SetItemDecimal(row, "narcosiscost", clsCommon.ConvertObjToDecimal(dr["narcosiscost"].ToString()));
                }

            }
            #endregion
            dw.SetRedrawOn();
            dw.Refresh();
        }

        public void m_mthInitForm()
        {
            // Picks the DataWindow library registered for "ipd.charge", which must contain the
            // d_bih_operatingroomcostdetail object named next.
            m_objViewer.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.charge");
            m_objViewer.DataWindowObject = "d_bih_operatingroomcostdetail";
        }
    }
}
