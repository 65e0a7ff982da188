/*
 * Reads timeline data for the editor: departments for an employee, bed information for a
 * department, and the case list for a set of register ids. The class has no base class and holds
 * no state, and each method creates a fresh service proxy per call. The two internal DataTable
 * methods have no try/catch, so service failures reach their callers. m_lngGetTimeLineInfo and
 * m_lngGetDeptByEmp catch and log them instead. m_lngGetDeptByEmp turns each returned department
 * row into a clsEmrDept_VO through m_objAddToEmrDept_VO.
 */
using System;
using Emr.EditorTool.Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using System.Windows;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.IWcf;
using jalmeDor.EmrEditor.Elements;
using System.Data;
using jalmeDor.Pub.Utility;
using System.Security.Principal;

namespace Emr.Editor
{
    public class clsTimeLineDomain
    {

        internal DataTable m_dtbGetDeptDataByEmp(string p_strEmpID, bool p_blnJustInPatient)
        {
            // The empty table is overwritten by the service's out argument; with no try/catch, a
            // proxy or service failure propagates to the caller.
            DataTable dtbResult = new DataTable();

            Inf_clsHjalririaManagerSvc proxyInst = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
            // p_blnJustInPatient is forwarded as given; the service's long result is not checked.
            long _svcResult = proxyInst.m_lngGetDeptByEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strEmpID, p_blnJustInPatient, out dtbResult);

            return dtbResult;
        }

        /// <summary>
        /// 指定当前科室下需要巡视的床位情况查询
        /// </summary>
        /// <param name="p_strDeptID">科室编号</param>
        /// <returns>病床信息</returns>
        internal DataTable m_objGetInBedInfoByDeptID(string p_strDeptID)
        {
            DataTable p_dtbInBedInfo = null;

            Inf_clsHjalririaManagerSvc tmpClient = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
            // No error handling here either: the caller receives the out table as the service set
            // it, or the exception.
            long _svcResult = tmpClient.m_lngGetInBedInfoByDeptID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strDeptID, out p_dtbInBedInfo);

            return p_dtbInBedInfo;
        }
        /// <summary>
        /// 查询病程列表
        /// </summary>
        public long m_lngGetTimeLineInfo(string p_strDept, string[] p_strRegisterIDArr, out DataTable p_dtbCaseList)
        {
            long _svcResult = 0;
            p_dtbCaseList = null;
            Inf_clsTimeLineSvc tmpClient = null;
            try
            {
                tmpClient = clsServiceProxyFactory.Create<Inf_clsTimeLineSvc>();
                // This service takes the department id before the hjalriria id, unlike the other
                // calls.
                _svcResult = tmpClient.m_lngGetTimeLineInfo(p_strDept, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterIDArr, out p_dtbCaseList);
            }
            catch (Exception objEx)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件Inf_clsTimeLineSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (tmpClient != null) { tmpClient = null; }
            }
            return _svcResult;
        }
        public long m_lngGetDeptByEmp(string p_strEmpID,out clsEmrDept_VO[] p_objResultArr)
        {
            p_objResultArr = null;
            long _svcResult = 0;
            // Created outside the try, so a failure to create the proxy is not caught by this
            // method.
            var objProxy = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
            try
            {
                DataTable dtbResult = new DataTable();

                _svcResult = objProxy.m_lngGetDeptByEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strEmpID, true, out dtbResult);
                // The array is built only when the service reports a positive result and at least
                // one row; otherwise the out value stays null. Example: a result of 1 with 3 rows
                // gives a 3-element array in row order.
                if(_svcResult>0&&dtbResult.Rows.Count>0)
                { 
                p_objResultArr=new clsEmrDept_VO[dtbResult.Rows.Count];
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    p_objResultArr[i] = new clsEmrDept_VO();
                    //生成科室
                    p_objResultArr[i] = m_objAddToEmrDept_VO(dtbResult.Rows[i]);
                    // Every converted department has its default-inpatient field set to 0,
                    // whatever the row held.
                    p_objResultArr[i].m_intDEFAULT_INPATIENT_DEPT_INT = 0;
                }
                 
                }
                
            }
            catch (Exception objEx)
            {
                clsLogText objLogTool = new clsLogText();
                // The exception object is logged, and the method returns whatever _svcResult held
                // when the exception occurred.
                bool blnResult = objLogTool.LogError(objEx);
            }
            return _svcResult;
        }
        private clsEmrDept_VO m_objAddToEmrDept_VO(DataRow p_dr)
        {
            clsEmrDept_VO objEmrDeptInfo = new clsEmrDept_VO();
            // DEPTID_CHR and SHORTNO_CHR are trimmed, while name and address are kept as read; a
            // DBNull value becomes an empty string through ToString, and a missing column throws,
            // which the caller's catch logs.
            objEmrDeptInfo.m_strDEPTID_CHR = p_dr["DEPTID_CHR"].ToString().Trim();
            objEmrDeptInfo.m_strDEPTNAME_VCHR = p_dr["DEPTNAME_VCHR"].ToString();
            objEmrDeptInfo.m_strADDRESS_VCHR = p_dr["ADDRESS_VCHR"].ToString();
            objEmrDeptInfo.m_strSHORTNO_CHR = p_dr["SHORTNO_CHR"].ToString();
            if (objEmrDeptInfo.m_strSHORTNO_CHR != null) objEmrDeptInfo.m_strSHORTNO_CHR = objEmrDeptInfo.m_strSHORTNO_CHR.Trim();
            return objEmrDeptInfo;
        }
      
  
    }
}
