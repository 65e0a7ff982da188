using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Mt.Lis.Svc
{
    /// <summary>
    /// HIS-LIS 接口服务 (申请单生成、作废、退单、收费状态、报告查询): Mt.Lis.Utility 的 clsHISLis_Serv
    /// </summary>
    public class clsHISLis_Serv : jalmeDor.Mt.Lis.Utility.clsHISLis_Serv
    {
        /// <summary>
        /// 生成检验申请单 (医院ID在申请项目之前)
        /// </summary>
        public bool m_blnCreateApplication(clsLisInfAppInfo_VO p_objAppMainInfo, string p_strHjalririaID,
            ref clsLIsInfApplyItem_VO[] p_objAppItemArr, enmHjalriria p_enumHjalriria, out string p_strErrorMsg)
        {
            return m_blnCreateApplication(p_objAppMainInfo, ref p_objAppItemArr, p_enumHjalriria, p_strHjalririaID, out p_strErrorMsg);
        }

        /// <summary>
        /// 申请单能否作废 (医院ID在结果之前)
        /// </summary>
        public bool m_blnCanInvalidApplication(clsInfInvalidApplication_VO p_objApplVO, string p_strHjalririaID,
            out bool p_blnCanInvalid, enmHjalriria p_enumHjalriria, out string p_strErrorMsg)
        {
            return m_blnCanInvalidApplication(p_objApplVO, out p_blnCanInvalid, p_enumHjalriria, p_strHjalririaID, out p_strErrorMsg);
        }

        /// <summary>
        /// 病人检验报告 (医院枚举在医院ID之前)
        /// </summary>
        public bool m_blnGetPatientReport(string p_strInPatientNO, string p_strInHjalririaDate, string p_strOutHjalririaDate,
            enmHjalriria p_enumHjalriria, string p_strHjalririaID, out clsLISPatientCheckResultInfoVO[] p_objResultArr)
        {
            return m_blnGetPatientReport(p_strInPatientNO, p_strInHjalririaDate, p_strOutHjalririaDate, p_strHjalririaID, p_enumHjalriria, out p_objResultArr);
        }

        /// <summary>
        /// 根据申请单ID查询对应的子申请单ID (OGTT): 按医院由接口工厂取得的实现处理
        /// </summary>
        public long m_lngSelectOGTT_AppId(string p_strApplyId, out string[] p_strLisApplIDArr, enmHjalriria p_enumHjalriria, string p_strHjalririaID)
        {
            jalmeDor.Mt.Lis.Utility.infLIS_OPRInterface_Serv objInf = new jalmeDor.Mt.Lis.Utility.clsHISLIS_InfFactory_Serv().Create(p_enumHjalriria, p_strHjalririaID);
            return objInf.m_lngSelectOGTT_AppId(p_strApplyId, out p_strLisApplIDArr, p_enumHjalriria);
        }
    }

    /// <summary>
    /// LIS 接口数据处理服务 (申请单、样本、条码打印标志...): Mt.Lis.Utility 的 clsLisInterfacePub_Serv
    /// </summary>
    public class clsLisInterface_Serv : jalmeDor.Mt.Lis.Utility.clsLisInterfacePub_Serv
    {
    }

    /// <summary>
    /// LIS 接口查询服务 (申请单、样本类型、报告状态...): Mt.Lis.Utility 的 clsLisInterfacePubQuery_Serv
    /// </summary>
    public class clsLisInterfaceQuery_Serv : jalmeDor.Mt.Lis.Utility.clsLisInterfacePubQuery_Serv
    {
        /// <summary>
        /// 员工的默认住院科室 (t_bse_deptemp.default_inpatient_dept_int = 1), 没有时为空串
        /// </summary>
        [AutoComplete]
        public long m_lngGetDefalutInHjalririaDept(string p_strLoginEmpID, out string p_strDefalutDeptID)
        {
            p_strDefalutDeptID = string.Empty;
            DataTable dtbResult;
            long lngRes = m_lngQueryEmpDept(@"select deptid_chr from t_bse_deptemp
 where empid_chr = ? and default_inpatient_dept_int = 1", p_strLoginEmpID, out dtbResult);
            if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
            {
                p_strDefalutDeptID = dtbResult.Rows[0]["deptid_chr"].ToString().Trim();
            }
            return lngRes;
        }

        /// <summary>
        /// 员工所属的住院科室 (科室ID -> 科室名称; t_bse_deptdesc.inpatientoroutpatient_int = 1)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDefalutInHjalririaDept(string p_strLoginEmpID, out Dictionary<string, string> p_gdicDept)
        {
            p_gdicDept = new Dictionary<string, string>();
            DataTable dtbResult;
            long lngRes = m_lngQueryEmpDept(@"select distinct a.deptid_chr, b.deptname_vchr
  from t_bse_deptemp a
 inner join t_bse_deptdesc b on b.deptid_chr = a.deptid_chr and b.hjalririaid_chr = a.hjalririaid_chr
 where a.empid_chr = ? and b.inpatientoroutpatient_int = 1", p_strLoginEmpID, out dtbResult);
            if (lngRes > 0 && dtbResult != null)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    string strDeptID = dr["deptid_chr"].ToString().Trim();
                    if (!p_gdicDept.ContainsKey(strDeptID))
                    {
                        p_gdicDept.Add(strDeptID, dr["deptname_vchr"].ToString().Trim());
                    }
                }
            }
            return lngRes;
        }

        private long m_lngQueryEmpDept(string p_strSQL, string p_strEmpID, out DataTable p_dtbResult)
        {
            p_dtbResult = new DataTable();
            long lngRes = -1;
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strEmpID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref p_dtbResult, objParams);
            }
            catch (Exception ex)
            {
                lngRes = -1;
                new clsLogText().LogError(ex);
            }
            finally
            {
                if (objHRPServ != null) objHRPServ.Dispose();
            }
            return lngRes;
        }
    }
}
