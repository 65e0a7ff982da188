/*
 * Looks up payment records for one inpatient number and writes them into a DataWindow. Each
 * payment becomes a row, and the header texts are filled from the first returned row plus the
 * logged-in employee's name.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.Charge.Rpt.Gui;
using System.Data;
using Sybase.DataWindow;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public class clsCtl_EscapePay : clsController_Base
    {
        private frmRptEscapePay m_objViewer = null;
        /// <summary>
        /// Override base class method. Set default GUI apperance.
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // Keeps the viewer so the transactor caption can use its LoginInfo.
            m_objViewer = (frmRptEscapePay)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="p_strZyh">住院号</param>
        /// <param name="p_dwcRpt">dw</param>
        public void m_mthSearchEscapeaaPay(string p_strZyh, DataWindowControl p_dwcRpt)
        {
            DataTable dt;
            // A new data-access object is created for each search.
            clsDcl_EscapePay objReport = new clsDcl_EscapePay();
            long ret = objReport.m_lngGetRscapePay(p_strZyh, out dt);
            // With a non-positive result or no rows, the DataWindow is left untouched.
            if (ret > 0 && dt.Rows.Count > 0)
            {
                // Rows are added to the existing contents; nothing resets the DataWindow before
                // inserting.
                p_dwcRpt.SetRedrawOff();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    int intRow = p_dwcRpt.InsertRow(0);
                    p_dwcRpt.SetItemString(intRow, "invoice_vchr", dr["prepayinv_vchr"].ToString().Trim());
                    p_dwcRpt.SetItemString(intRow, "money_mny", dr["money_dec"].ToString().Trim());
                    // The payment date is written as a date value, parsed from the row's text with
                    // Convert.ToDateTime.
                    p_dwcRpt.SetItemDate(intRow, "paydate_dat", Convert.ToDateTime(dr["create_dat"].ToString()));
                    p_dwcRpt.SetItemString(intRow, "remark_vchr", dr["des_vchr"].ToString().Trim());
                }

                //基本信息赋值
                DataRow drInforma = dt.Rows[0];
                // Header fields are taken from the first row only.
                p_dwcRpt.Modify("t_inpatientid.text='" + drInforma["inpatientid_chr"] + "'");
                p_dwcRpt.Modify("t_name.text='" + drInforma["lastname_vchr"] + "'");
                // Admission and discharge dates share one caption, separated by three spaces.
                p_dwcRpt.Modify("t_inpatientdate.text='" + Convert.ToDateTime(drInforma["inpatient_dat"]).ToShortDateString()+"   "+ Convert.ToDateTime(drInforma["outhjalriria_dat"]).ToShortDateString() + "'");
                p_dwcRpt.Modify("t_inpatientarea.text='" + drInforma["deptname_vchr"] + "'");
                p_dwcRpt.Modify("t_inpatientdoctor.text='" + drInforma["doctorname"] + "'");
                p_dwcRpt.Modify("t_computernum.text='" + drInforma["invoiceno_vchr"] + "'");
                // The transactor caption is the current login's employee name, not a value from
                // the query.
                p_dwcRpt.Modify("t_transactor.text='" + m_objViewer.LoginInfo.m_strEmpName + "'");
                p_dwcRpt.Modify("t_receiver.text='" + drInforma["username"] + "'");
                p_dwcRpt.Modify("t_receiverdate.text='" + Convert.ToDateTime(drInforma["operdate_dat"]).ToShortDateString() + "'");
                p_dwcRpt.SetRedrawOn();
                p_dwcRpt.Refresh();
            }
            objReport = null;
        }
    }
}
