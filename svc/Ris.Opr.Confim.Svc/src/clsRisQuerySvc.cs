using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ris.Opr.Confim.Svc
{
    /// <summary>
    /// RIS基础查询服务 (登记界面): 科室的医生, 院内科室.
    /// </summary>
    public class clsRisQuerySvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 科室的医生 (empid_chr, lastname_vchr, empno_chr, pycode_chr): the working employees of the
        /// department, all working employees for an empty department; with p_blnHasPrescriptionRight
        /// only those with prescription right.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorByDeptID(out DataTable p_dtDoctor, string p_strDeptID, bool p_blnHasPrescriptionRight)
        {
            p_dtDoctor = new DataTable();
            long lngRes = -1;
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                string strSQL = @"select distinct a.empid_chr, a.lastname_vchr, a.empno_chr, a.pycode_chr
  from t_bse_employee a
 where a.status_int = 1";
                if (p_blnHasPrescriptionRight)
                {
                    strSQL += " and a.hasprescriptionright_chr = '1'";
                }
                IDataParameter[] objParams = null;
                if (!string.IsNullOrEmpty(p_strDeptID))
                {
                    strSQL += " and exists (select 1 from t_bse_deptemp b where b.empid_chr = a.empid_chr and b.deptid_chr = ?)";
                    objHRPServ.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = p_strDeptID;
                }
                else
                {
                    objParams = new IDataParameter[0];
                }
                strSQL += " order by a.empno_chr";
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref p_dtDoctor, objParams);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex);
                lngRes = -1;
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 院内科室 (deptid_chr, deptname_vchr, pycode_chr): the departments in use.
        /// </summary>
        [AutoComplete]
        public long m_lngGetInHjalririaDept(out DataTable p_dtDeptData)
        {
            p_dtDeptData = new DataTable();
            long lngRes = -1;
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                string strSQL = @"select deptid_chr, deptname_vchr, pycode_chr
  from t_bse_deptdesc
 where status_int = 1
 order by deptid_chr";
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref p_dtDeptData, new IDataParameter[0]);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex);
                lngRes = -1;
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                }
            }
            return lngRes;
        }
    }
}
