/*
 * Adds a signed amount to a VIP patient's card balance and writes a matching cost log row, both in
 * one required COM+ transaction. The update runs first because the log insert reads the changed
 * balance and derives the before-value from it. Each failed step disposes the service, votes abort
 * so the balance change is undone with the transaction, and returns early.
 */
using System;

namespace jalmeDor.Opd.Register.Svc
{
    using System.Data;
    using System.EnterpriseServices;

    using jalmeDor;
    using jalmeDor.Base.MiddleTier;
    using jalmeDor.Base.ValueObject;
    using jalmeDor.Base.RecordMark.Utility;
    using jalmeDor.Pub.Utility;
    using jalmeDor.Base.HRPService;
    using jalmeDor.Opd.Base.Svc;
   
    /// <summary>
    /// Required makes the update and insert one unit of work, enlisted in a caller's transaction
    /// when there is one.
    /// </summary>
    [Transaction(TransactionOption.Required), ObjectPooling(true)]
    public class clsVipCardBankRecharge_UpdateSvc : clsMiddleTierBase
    {
        public clsVipCardBankRecharge_UpdateSvc()
        {
            strObjectName = "clsVipCardBankRecharge_UpdateSvc";
        }

        /// <summary>
        /// Adds p_decCharge to the balance, refusing a change that would leave it below zero, then
        /// logs it. For example, a balance of 50 with a charge of -80 would give -30, so no row
        /// matches, nothing is updated, and the method aborts and returns -1.
        /// </summary>
        [AutoComplete]
        public long m_lngAddCostLog(string p_strPatientID,string p_strUnitId,
           int p_intOperateType, int p_intPayment, decimal p_decCharge,
           string p_strDes, string p_strCreatorID,string p_strIdCardNo,
           string p_strHjalririaID)
        {
            long lngRes = 0;
            long lngRowsAffected = 0;
            string strSql = "";
            clsHRPTableService objHrpTS = new clsHRPTableService();
            IDataParameter[] parmScrpparam = null;
            try
            {
                // The charge is used twice, in set and in the guard, so it is bound at indexes 0
                // and 3.
                strSql = "update t_bse_vipcardinfo t set t.balance_mny = t.balance_mny + ? where t.hjalririaid_chr = ? and t.patientid_chr = ? and t.balance_mny + ? >= 0";
                objHrpTS.CreateDatabaseParameter(4, out parmScrpparam);
                parmScrpparam[0].Value = p_decCharge;
                parmScrpparam[1].Value = p_strHjalririaID;
                parmScrpparam[2].Value = p_strPatientID;
                parmScrpparam[3].Value = p_decCharge;
                lngRes = objHrpTS.lngExecuteParameterSQL(strSql, out lngRowsAffected, parmScrpparam);
                // Also aborts when the patient has no card row in this hjalriria.
                if (lngRes < 0 || lngRowsAffected < 1)
                {
                    if (objHrpTS != null)
                    {
                        objHrpTS.Dispose();
                        objHrpTS = null;
                        System.EnterpriseServices.ContextUtil.SetAbort();
                        return lngRes < 0 ? lngRes : -1;
                    }
                }

                // beforecharge_mny is rebuilt as the new balance minus the charge, and
                // aftercharge_mny is the new balance. For example, 50 plus a charge of 30 logs 50
                // before and 80 after. The row ID comes from seq_vipcardclogid.nextval and the
                // time from sysdate.
                strSql = @"insert into t_bse_vipcardbank_costlog
                  (costlogid_vchr,
                   patientid_vchr,
                   operatetype_int,
                   beforecharge_mny,
                   payment_int,
                   charge_mny,
                   aftercharge_mny,
                   des_vchr,
                   creatorid_vchr,
                   creatordate_dat,
                   unitid_vchr,
                   idcard_chr)
                  select seq_vipcardclogid.nextval,
                         ?,
                         ?,
                         t.balance_mny - ?,
                         ?,
                         ?,
                         t.balance_mny,
                         ?,
                         ?,
                         sysdate,
                         ?,
                         ?
                    from t_bse_vipcardinfo t
                   where t.patientid_chr = ?
                     and t.hjalririaid_chr = ?";
                IDataParameter[] parmScrpparam1 = null;
                objHrpTS.CreateDatabaseParameter(11, out parmScrpparam1);
                parmScrpparam1[0].Value = p_strPatientID;
                parmScrpparam1[1].Value = p_intOperateType;
                parmScrpparam1[2].Value = p_decCharge;
                parmScrpparam1[3].Value = p_intPayment;
                parmScrpparam1[4].Value = p_decCharge;
                parmScrpparam1[5].Value = p_strDes;
                parmScrpparam1[6].Value = p_strCreatorID;
                parmScrpparam1[7].Value = p_strUnitId;
                parmScrpparam1[8].Value = p_strIdCardNo;
                parmScrpparam1[9].Value = p_strPatientID;
                parmScrpparam1[10].Value = p_strHjalririaID;
                lngRes = objHrpTS.lngExecuteParameterSQL(strSql, out lngRowsAffected, parmScrpparam1);
                if (lngRes < 0 || lngRowsAffected < 1)
                {
                    if (objHrpTS != null)
                    {
                        objHrpTS.Dispose();
                        objHrpTS = null;
                        // Voting abort here also undoes the balance update made by the first
                        // statement.
                        System.EnterpriseServices.ContextUtil.SetAbort();
                        return lngRes;
                    }
                }
                
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                bool flag = objLog.LogError(objEx);
                // An exception aborts the transaction as well, and the method returns -1 after
                // logging.
                System.EnterpriseServices.ContextUtil.SetAbort();
                lngRes = -1;
            }
            finally
            {
                if (objHrpTS != null)
                {
                    objHrpTS.Dispose();
                    objHrpTS = null;
                }
            }
            return lngRes;
        }        
    }
}
