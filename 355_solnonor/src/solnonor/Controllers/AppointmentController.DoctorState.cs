using System;
using System.Collections.Generic;
using System.Web.Mvc;
using jalmeDor.Opd.ValueObject;
using WcfBiz;

namespace solnonor.Controllers
{
    public partial class AppointmentController : Controller
    {
        /// <summary>
        /// 医生在该科室的排班是否都已约满：还有未结束、允许预约、挂出序号未到最大诊次（0 为不限）的排班即未满
        /// </summary>
        private bool blnIsFull(string p_strHjalririaId, string p_strDeptId, DateTime p_dtmNow, List<clsOPDoctorPlan_VO> p_lstPlan)
        {
            clsCtl_Registration objCtl = new clsCtl_Registration(p_strHjalririaId);
            foreach (clsOPDoctorPlan_VO objPlan in p_lstPlan)
            {
                if (objPlan.m_objOPDept.strDeptID != p_strDeptId || objPlan.m_intAllowAppoint != 1
                    || DateTime.Parse(objPlan.m_strPlanDate + " " + objPlan.m_strEndTime) <= p_dtmNow)
                {
                    continue;
                }
                List<string> lstReserveNo = new List<string>();
                objCtl.m_lngGetDocReserveNo(DateTime.Parse(objPlan.m_strPlanDate), objPlan.m_strPlanPeriod, objPlan.m_objOPDoctor.strEmpID, ref lstReserveNo);
                if (objPlan.m_intMaxDiagTimes == 0 || lstReserveNo.Count < objPlan.m_intMaxDiagTimes)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
