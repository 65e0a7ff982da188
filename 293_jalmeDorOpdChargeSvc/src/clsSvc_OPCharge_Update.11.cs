/*
 * Marks one outpatient recipe row as paid by running a single parameterized update keyed on the
 * recipe id. It returns the service's result code, or -2 after logging any exception.
 */
using System;
using System.Data;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Svc
{
    public partial class clsSvc_OPCharge_Update : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngPay(string p_strHjalririaId, string p_strID,  clsInvoice_VO p_objInvoice)
        {
            long lngRes = 0;
            clsHRPTableService objHrpService = new clsHRPTableService();
            try
            {
                string strSQL = @"update t_opr_outpatientrecipe t set t.pstauts_int=2,t.paytypeid_chr='3'
where t.outpatrecipeid_chr=?";


                IDataParameter[] objParams = null;
                // Allocates exactly one parameter to match the single ? placeholder, which is
                // bound to p_strID.
                objHrpService.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strID;
               
              
                // lngRes is passed by ref and is then overwritten by the call's return value.
                lngRes = objHrpService.lngExecuteParameterSQL(strSQL, ref lngRes, objParams);

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = -2;
            }
            finally
            {
                // Runs on both the success and the exception path, so the service is always
                // released.
                objHrpService.Dispose();
                objHrpService = null;
            }
            return lngRes;
        }


    }
}
