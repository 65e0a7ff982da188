/*
 * Part of the inhabitant record service. After the usual privilege check, it sets the isshow flag
 * of one t_bse_patient row to 1 through a parameterized update.
 */
using System;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Security.Permissions;
using System.Data;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystemService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    public partial class clsInhabitantRecordServ : clsMiddleTierBase
    {
        /// <summary>
        /// A null or empty patient id returns 0 without a query, and a refused privilege is
        /// returned unchanged. Otherwise the table service's result is returned. Exceptions are
        /// logged and not rethrown.
        /// </summary>
        [AutoComplete]
        public long m_lngRemoveNoCreateFileMainInfoByPatientID(IPrincipal p_objPrincipal, string p_strPatientID)
        {
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strPatientID)) { return lngRes; }
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngRemoveNoCreateFileMainInfoByPatientID");
                if (lngRes <= 0) { return lngRes; }
                // Only isshow changes, on the row found by patientid_chr.
                string strSql = @" update t_bse_patient t set t.isshow =1 where t.patientid_chr = ? ";
                clsHRPTableService s_objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                s_objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strPatientID;
                long m_lngRowIndex = 0;
                lngRes = s_objHRPTableService.lngExecuteParameterSQL(strSql, ref m_lngRowIndex, objParams);
                if (lngRes <= 0) { return lngRes; }
                s_objHRPTableService.Dispose(); s_objHRPTableService = null;
            }
            catch (Exception exp) { clsLogText objLog = new clsLogText(); objLog.LogError(exp); }
            return lngRes;
        }
    }
}
