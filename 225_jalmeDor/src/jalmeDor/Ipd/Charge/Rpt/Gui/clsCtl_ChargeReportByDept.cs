/*
 * Builds a per-department income report: a dialog lists the departments the service returns for an
 * employee, and the user's choice gives both the department objects and the display names.
 * m_lngGetChargeDeptRpt then fetches report rows for a date range and those departments and loads
 * them into a DataWindow with date and department captions. The captions read the names kept in
 * m_lstDeptNameArr, so m_mthGetAllDeptByEmpid must have run, and been confirmed with OK, before
 * the report is built.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.Charge.Rpt.Gui;
using Sybase.DataWindow;
using jalmeDor.Ipd.ValueObject;
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// Controller for 病区(科室)收入统计表.
    /// </summary>
    public class clsCtl_ChargeReportByDept : clsController_Base
    {
        private frmRptChargeReportByDept m_objViewer;
        /// <summary>
        /// Data-access object created once in the constructor and shared by every query in this
        /// controller.
        /// </summary>
        private clsDcl_ReportZY objSvc = null;
        /// <summary>
        /// Display names of the departments picked in the dialog, joined into the report's
        /// department caption.
        /// </summary>
        private List<string> m_lstDeptNameArr = null;
        #region Constructor
        /// <summary>
        /// Instantiates a new instance of clsCtl_ChargeReportByDept.
        /// </summary>
        public clsCtl_ChargeReportByDept()
        {
            objSvc = new clsDcl_ReportZY();
        }
        #endregion Constructor
        /// <summary>
        /// Override base class method. Set default GUI apperance.
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"> Child GUI instance. Should be main GUI instance for this controler. Eg. "frmRptSum". </param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmRptChargeReportByDept)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 依据员工ID查询科室信息
        /// </summary>
        /// <param name="strEmpid">员工ID</param>
        /// <param name="p_lstDeptVo">科室集合</param>
        public void m_mthGetAllDeptByEmpid(string strEmpid, out  List<clsDepartmentVO> p_lstDeptVo)
        {
            // The out list stays null unless the dialog closes with OK.
            p_lstDeptVo = null;
            frmHisAidChooseDepart fm = new frmHisAidChooseDepart();
            fm.Text = "选择开单科室";
            List<clsDepartmentVO> _stcOrgnization = null;
            long lngRes = this.objSvc.m_lngGetAllDeptByEmpid(strEmpid, out _stcOrgnization);
            // The service's list becomes a three-column table for the dialog grid; a null or empty
            // list gives an empty table with the same columns.
            DataTable dtbDept = m_dtbConstructData(ref _stcOrgnization);
            fm.dtDepart.DataSource = dtbDept.DefaultView;
            if (fm.ShowDialog() == DialogResult.OK)
            {
                // The chosen IDs are queried again so the caller gets full department objects
                // rather than just IDs.
                m_lstDeptNameArr = fm.m_lstDeptName;
                string[] strOrgID = (string[])fm.arrDeptid.ToArray(typeof(string));
                lngRes = this.objSvc.m_lngGetAllDeptByDeptArray(strOrgID, out p_lstDeptVo);
            }

        }

        /// <summary>
        /// 构造科室Table
        /// </summary>
        /// <param name="p_lstDept"></param>
        /// <returns></returns>
        public DataTable m_dtbConstructData(ref List<clsDepartmentVO> p_lstDept)
        {
            DataTable dtbTmp = new DataTable();
            // These column names are the ones the dialog's grid binds to through the DefaultView.
            dtbTmp.Columns.Add("deptid_chr");
            dtbTmp.Columns.Add("deptname_vchr");
            dtbTmp.Columns.Add("parentId");
            if (p_lstDept != null && p_lstDept.Count != 0)
            {
                DataRow dr = null;
                for (int i = 0; i < p_lstDept.Count; i++)
                {
                    dr = dtbTmp.NewRow();
                    dr["deptid_chr"] = p_lstDept[i].strDeptID;
                    dr["deptname_vchr"] = p_lstDept[i].strDeptName;
                    dr["parentId"] = p_lstDept[i].strPARENTID;
                    dtbTmp.Rows.Add(dr);
                }
            }
            // Marks every added row as Unchanged, so the returned table carries no pending
            // changes.
            dtbTmp.AcceptChanges();
            return dtbTmp;
        }
        /// <summary>
        /// 病区(科室)收入统计表
        /// </summary>
        /// <param name="flag">序列号</param>
        /// <param name="p_strDateBegin">统计开始日期</param>
        /// <param name="p_strDateEnd">统计结束日期</param>
        /// <param name="p_lstDeptid">科室列表</param>
        /// <param name="dwRep">报表DataWindowControl</param>
        public void m_lngGetChargeDeptRpt(string flag, string p_strDateBegin, string p_strDateEnd, List<clsDepartmentVO> p_lstDeptid, DataWindowControl dwRep)
        {
            // An empty selection stops here with a prompt and queries nothing.
            if (p_lstDeptid.Count == 0)
            {
                MessageBox.Show("请选择统计科室！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataTable dtbData = null;
            long lngRes = objSvc.m_lngGetChargeDeptRpt(flag, p_strDateBegin, p_strDateEnd, p_lstDeptid, out dtbData);
            // The report is filled only when the service reports a positive result and at least
            // one row; otherwise only the no-data message is shown.
            if (lngRes > 0 && dtbData.Rows.Count > 0)
            {
                dwRep.Reset();
                dwRep.SetRedrawOff();
                // Both date strings are parsed with Convert.ToDateTime, so they must be parseable,
                // and the caption reads "begin 至 end" in short date form.
                dwRep.Modify("t_date.text = '" + Convert.ToDateTime(p_strDateBegin).ToShortDateString() + " 至 " + Convert.ToDateTime(p_strDateEnd).ToShortDateString() + "'");
                string strDeptname = "";
                // Names are joined with "、": ["A", "B"] gives "A、B、", and the Substring below
                // drops the final separator to give "A、B". This needs at least one name.
                for (int j = 0; j < this.m_lstDeptNameArr.Count; j++)
                {
                    strDeptname += m_lstDeptNameArr[j].ToString() + "、";
                }
                strDeptname = strDeptname.Substring(0, strDeptname.Length - 1);
                dwRep.Modify("t_dept.text= '" + strDeptname + "'");
                // Rows come from the DataTable; group totals are recalculated before redraw is
                // turned back on.
                dwRep.Retrieve(dtbData);
                dwRep.CalculateGroups();
                dwRep.Refresh();
                dwRep.SetRedrawOn();
                dwRep.Refresh();
            }
            else
            {
                MessageBox.Show("没有统计数据,请更改查询条件!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }
    }
}
