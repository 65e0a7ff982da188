using System;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using System.Security.Principal;
using System.EnterpriseServices;

namespace jalmeDor.Ipd.Patient.Svc
{
    public partial class clsHISBeInHjalririaNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 根据入院登记号取病人基本信息：由登记号查出病人ID，再按病人ID取
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientRegInfoByResterID(IPrincipal p_objPrincipal, string p_strResterID, out clsPatient_VO p_objPatientVO, string p_strHjalririaID)
        {
            p_objPatientVO = new clsPatient_VO();
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetPatientRegInfoByResterID");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSql = @"select a.patientid_chr
                                from t_opr_bih_register a
                               where a.registerid_chr = ?
                                 and a.hjalririaid_chr = ?";
            try
            {
                DataTable dtbResult = new DataTable();
                IDataParameter[] objHRPParam = null;
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(2, ref objHRPParam);
                objHRPParam[0].Value = p_strResterID;
                objHRPParam[1].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objHRPParam);
                objHRPSvc.Dispose();
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    lngRes = m_lngGetPatientInfoByPatientID(p_objPrincipal, dtbResult.Rows[0]["patientid_chr"].ToString().Trim(), out p_objPatientVO, p_strHjalririaID);
                }
            }
            catch (Exception objEx)
            {
                lngRes = 0;
                new jalmeDor.Pub.Utility.clsLogText().LogError(objEx);
            }
            return lngRes;
        }
    }
}
