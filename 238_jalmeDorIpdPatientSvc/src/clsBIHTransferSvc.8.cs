/*
 * Two service methods each check the caller's privilege for the current method name before
 * touching the database, and return -1 when the check fails. On an exception, each logs it and
 * returns -1. The first reads the shortno_chr column of the first matching t_aid_hjalririas row
 * into an out string. The second runs one parameterized update that sets a patient's paytypeid_chr
 * from that hjalriria's active payment categories. Each creates its own clsHRPTableService, so
 * they share no state and need no call order.
 */
using System;
using jalmeDor;
using System.EnterpriseServices;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Patient.Svc
{
    public partial class clsBIHTransferSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 获取医院唯一号
        /// </summary>
        /// <param name="p_objPrincipal">当前操作员及权限信息</param>
        /// <param name="p_strHjalririaID">医院编码</param>
        [AutoComplete]
        public long m_lngGetHjalririaID(IPrincipal p_objPrincipal, out string p_strHjalririaID)
        {
            long lngRes = 0;
            // The out parameter must be assigned before any return, including the early -1 below;
            // it stays empty unless a row is found.
            p_strHjalririaID = "";

            // The checked name is the class path plus the method name taken by reflection, so
            // renaming this method changes what privilege is looked up.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (lngRes < 0)
            {
                return -1;
            }
            System.Data.DataTable dtbTemp = new DataTable();
            string strFindSQL = string.Format(@"select shortno_chr from t_aid_hjalririas where hjalririaid_chr='{0}'", p_strHjalririaID);
            try
            {
                clsHRPTableService objHRPTBSvc = new clsHRPTableService();
                lngRes = objHRPTBSvc.lngGetDataTableWithoutParameters(strFindSQL, ref dtbTemp);
                // Both a positive service result and at least one row are required; with several
                // rows only the first is used, and with none the out string stays empty while
                // lngRes still carries the service's result.
                if (lngRes > 0 && dtbTemp.Rows.Count > 0)
                {
                    p_strHjalririaID = dtbTemp.Rows[0]["shortno_chr"].ToString();
                }
                dtbTemp.Dispose();
                dtbTemp = null;
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp);
                // Any exception, from the query or from reading the column, is logged and turned
                // into -1, so callers see a failure code instead of an exception.
                lngRes = -1;
            }
            return lngRes;
        }

        /// <summary>
        /// 更新患者类型为门诊
        /// </summary>
        /// <param name="p_objPrincipal">当前操作员及权限信息</param>
        /// <param name="p_strPatientId">患者ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        [AutoComplete]
        public long m_lngUpdatePatTypeToMzType(IPrincipal p_objPrincipal, string p_strPatientId, string p_strHjalririaID)
        {
            long lngRes = 0;
            // Same privilege check as above, keyed on this method's own name.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPTBSvc = new clsHRPTableService();
                long lngRowCount = 0;
                IDataParameter[] objParamArr = null;
                // The inner query sorts active categories of this hjalriria by payflag_dec (0
                // before 1), then by paytypeno_vchr, and the outer rownum = 1 takes the first
                // after sorting. If no category matches, the subquery yields null and
                // paytypeid_chr is set to null.
                string strSQL = @"update t_bse_patient t
                                       set t.paytypeid_chr =
                                           (select t1.paytypeid_chr
                                              from (select a.paytypeid_chr
                                                      from t_bse_patientpaytype a
                                                     where (a.payflag_dec = 1 or a.payflag_dec = 0)
                                                       and a.isusing_num = 1 and a.hjalririaid_chr=? 
                                                     order by a.PAYFLAG_DEC, a.paytypeno_vchr) t1
                                             where rownum = 1) --1、先取公共身份按编码排序。2、如没有公共身份，再取门诊身份按编码排序
                                     where t.patientid_chr = ? and t.hjalririaid_chr=? ";
                // The values are positional and follow the ? marks in order: hjalriria for the
                // subquery, then patient, then hjalriria.
                objHRPTBSvc.CreateDatabaseParameter(3, ref objParamArr);
                objParamArr[0].Value = p_strHjalririaID;
                objParamArr[1].Value = p_strPatientId;
                objParamArr[2].Value = p_strHjalririaID;

                // The method returns the service's status code; the affected row count written to
                // lngRowCount is not passed back, so callers cannot tell from the result whether a
                // patient row was matched.
                lngRes = objHRPTBSvc.lngExecuteParameterSQL(strSQL, ref lngRowCount, objParamArr);

                objHRPTBSvc.Dispose();
                objHRPTBSvc = null;
            }
            catch(Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp);
                lngRes = -1;
            }
            return lngRes;
        }
    }
}
