/*
 * Sets a check requisition's status to 2, which clsPacsPatientQuerySvc displays as printed, from a
 * pooled object that requires a COM+ transaction. The row is found by register ID, order ID and
 * creation time. A failure is logged, the transaction is aborted and -1 is returned.
 */
using System;
using System.Data;
using System.Security.Principal;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Patient.Svc
{
    [System.EnterpriseServices.ObjectPooling(true)]
    [System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Required)]//定义下面代码的事务性支持，所有的操作要么成功，整个事务一起提交，要么失败，整个事务回滚
    public  class clsPacsPatientQueryModifySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 修改申请单状态
        /// </summary>
        /// <param name="p_registerid">登记号</param>
        /// <param name="p_orderid">申请号</param>
        /// <param name="p_dtCreatdat">申请时间</param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngUpdatePatientStatus(System.Security.Principal.IPrincipal p_objPrincipal, string p_registerid, string p_orderid, DateTime p_dtCreatdat, string p_strHjalririaID)
        {
            long lngAfft = -1;
            long lngRes = -1;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsPacsPatientQueryModifySvc", "m_lngUpdatePatientStatus");
            if (lngRes < 0)
            {
                return -1;
            }

            clsHRPTableService objHRPSvc = null;
            try
            {
                // All three keys must match, including the exact creation timestamp.
                string strSql = "update t_emr_his_checkrequisition set status = 2 where registerid_chr = ? and orderid_chr = ? and createdate_dat = ?";
                objHRPSvc = new clsHRPTableService();

                IDataParameter[] objDataParameter = null;
                objHRPSvc.CreateDatabaseParameter(3, out objDataParameter);
                objDataParameter[0].Value =p_registerid;
                objDataParameter[1].Value =p_orderid;
                objDataParameter[2].Value = p_dtCreatdat;
                // lngRes takes the data call's result. The affected-row count in lngAfft is not
                // passed back to the caller.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngAfft, objDataParameter);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();

                objLogText.LogError(objEx);
                lngRes = -1;
                // SetAbort dooms the surrounding transaction, so the update rolls back along with
                // any other work enlisted in it.
                System.EnterpriseServices.ContextUtil.SetAbort();
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }
    }
}
