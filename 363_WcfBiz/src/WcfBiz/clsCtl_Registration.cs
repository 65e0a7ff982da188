using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Valrilor.WebInvoking.Gui;

namespace WcfBiz
{
    /// <summary>
    /// 网上预约挂号：可挂号科室、医生排班、已放号序号、挂号费用。每个医院一个实例，查询都按该医院取。
    /// </summary>
    public class clsCtl_Registration
    {
        private string m_strHjalririaID = string.Empty;

        public clsCtl_Registration(string p_strHjalririaID)
        {
            m_strHjalririaID = p_strHjalririaID;
        }

        private Inf_clsValrilorWebInvoking_Query m_objQuery
        {
            get { return jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>(); }
        }

        /// <summary>
        /// 有排班的科室（deptid_chr, deptname_vchr, parentid：大科的 parentid 为空）
        /// </summary>
        public long m_lngGetOpDoctorPlanDept(ref DataTable p_dtbResult)
        {
            return m_objQuery.m_lngGetOpDoctorPlanDeptByHjalririaID(out p_dtbResult, m_strHjalririaID);
        }

        /// <summary>
        /// 某天某科室的医生排班
        /// </summary>
        public List<clsOPDoctorPlan_VO> m_lngGetDoctorPlan(string p_strDate, string p_strDeptID)
        {
            return m_lstGetPlan(p_strDate, "", "").Where(x => x.m_objOPDept.strDeptID == p_strDeptID).ToList();
        }

        /// <summary>
        /// 某科室今天起一周内的医生排班
        /// </summary>
        public List<clsOPDoctorPlan_VO> m_lngGetDoctorPlan(string p_strDeptID)
        {
            return m_lstGetPlan("", "", "").Where(x => x.m_objOPDept.strDeptID == p_strDeptID).ToList();
        }

        /// <summary>
        /// 某医生某天的排班
        /// </summary>
        public List<clsOPDoctorPlan_VO> m_lngGetDoctorPlan(string p_strEmpID, DateTime p_dtmDate)
        {
            return m_lstGetPlan(p_dtmDate.ToString("yyyy-MM-dd"), p_strEmpID, "");
        }

        /// <summary>
        /// 某医生某天某时段的排班
        /// </summary>
        public List<clsOPDoctorPlan_VO> m_lngGetDoctorPlan(string p_strEmpID, DateTime p_dtmDate, string p_strPeriod)
        {
            return m_lstGetPlan(p_dtmDate.ToString("yyyy-MM-dd"), p_strEmpID, p_strPeriod);
        }

        /// <summary>
        /// 某医生某天在某科室的排班（表：时段、起止时间、间隔、网上预约时段、最大诊次、挂号费 ghmoney）
        /// </summary>
        public long m_lngGetDoctorPlan(string p_strEmpID, DateTime p_dtmDate, ref DataTable p_dtbPlan, string p_strAccountID, string p_strDeptID)
        {
            return m_objQuery.m_lngGetDocPlan(p_dtmDate.ToString("yyyy-MM-dd"), m_strHjalririaID, p_strEmpID, out p_dtbPlan, p_strAccountID, p_strDeptID);
        }

        /// <summary>
        /// 某医生今天起一周内的排班
        /// </summary>
        public List<clsOPDoctorPlan_VO> m_lngGetDoctorPlanInWeekByDRId(string p_strEmpID)
        {
            return m_lstGetPlan("", p_strEmpID, "");
        }

        private List<clsOPDoctorPlan_VO> m_lstGetPlan(string p_strDate, string p_strEmpID, string p_strPeriod)
        {
            List<clsOPDoctorPlan_VO> lstPlan = null;
            m_objQuery.m_lngGetDocPlan(p_strDate, m_strHjalririaID, p_strEmpID, out lstPlan, p_strPeriod);
            return lstPlan ?? new List<clsOPDoctorPlan_VO>();
        }

        /// <summary>
        /// 医生某天某时段已被挂出的序号
        /// </summary>
        public long m_lngGetDocReserveNo(DateTime p_dtmDate, string p_strPeriod, string p_strEmpID, ref List<string> p_lstReserveNo)
        {
            return m_objQuery.m_lngGetDocReserveNo(p_dtmDate, p_strPeriod, p_strEmpID, m_strHjalririaID, out p_lstReserveNo);
        }

        /// <summary>
        /// 科室某天（MM-dd，空为一周内）出诊的医生，带挂号费、号数、已约数
        /// </summary>
        public long m_lngDoctorList(string p_strAccountID, string p_strHjalririaID, string p_strDeptID, ref DataTable p_dtbDoctor, string p_strDay)
        {
            return m_objQuery.m_lngDoctorList(p_strAccountID, p_strHjalririaID, p_strDeptID, out p_dtbDoctor, p_strDay);
        }

        /// <summary>
        /// 按医生编号（工号或员工ID）取医生；没有时各字段为空
        /// </summary>
        public clsEmployeeVO m_lngGetDoctorByNO(string p_strDoctorNo)
        {
            DataTable dtbResult = null;
            m_objQuery.m_lngGetDoctorByEmpId(out dtbResult, p_strDoctorNo, m_strHjalririaID);
            clsEmployeeVO objEmp = new clsEmployeeVO();
            if (dtbResult != null && dtbResult.Rows.Count > 0)
            {
                DataRow dr = dtbResult.Rows[0];
                objEmp.strEmpID = dr["empid_chr"].ToString();
                objEmp.strEmpNO = dr["empno_chr"].ToString();
                objEmp.strLastName = dr["lastname_vchr"].ToString();
                objEmp.strSex = dr["sex_chr"].ToString();
                objEmp.strTechnicalRank = dr["technicalrank_chr"].ToString();
                objEmp.strExperience = dr["experience_vchr"].ToString();
                objEmp.m_bytFace = dr["faceimage"] as byte[];
            }
            return objEmp;
        }

        /// <summary>
        /// 医生坐诊的科室（deptid_chr, deptname_vchr）
        /// </summary>
        public long m_lngGetDoctorDeptList(string p_strEmpID, ref DataTable p_dtbDept)
        {
            return m_objQuery.m_lngGetDoctorDeptList(p_strEmpID, m_strHjalririaID, out p_dtbDept);
        }

        /// <summary>
        /// 科室今天起的排班（opdcotor_chr, plandate_dat ...）
        /// </summary>
        public long m_lngQueryDoctorPlanByDeptID(string p_strDeptID, ref DataTable p_dtbPlan)
        {
            return m_objQuery.m_lngQueryDoctorPlanByDeptID(p_strDeptID, out p_dtbPlan, m_strHjalririaID);
        }

        /// <summary>
        /// 按病人身份取该排班的挂号费用明细
        /// </summary>
        public clsRegisterPay[] m_lngGetRegChargeByDept(string p_strHjalririaID, string p_strPayTypeID, string p_strPlanID, string p_strEmpID, string p_strDeptID)
        {
            clsRegisterPay[] objResult = null;
            m_objQuery.m_lngGetRegChargeByDept(p_strHjalririaID, out objResult, p_strPayTypeID, p_strPlanID, p_strEmpID, p_strDeptID);
            return objResult;
        }

        /// <summary>
        /// 没有病人身份时（未绑卡）取该排班的挂号费用明细
        /// </summary>
        public clsRegisterPay[] m_lngGetRegChargeByDept_NoPayTypeId(string p_strHjalririaID, string p_strPayTypeID, string p_strPlanID, string p_strEmpID, string p_strDeptID)
        {
            clsRegisterPay[] objResult = null;
            m_objQuery.m_lngGetRegChargeByDeptNoPaytypeId(p_strHjalririaID, out objResult, p_strPayTypeID, p_strPlanID, p_strEmpID, p_strDeptID);
            return objResult;
        }
    }
}
