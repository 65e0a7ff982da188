/*
 * These methods of a COM+ serviced class record the side effects of outpatient charges through
 * clsHRPTableService. They move a member card balance and log the change, mark an insurance charge
 * row as deleted, add or update a login-affirm row, and undo coupon, stored-value and points
 * effects when a charge is refunded. Each method creates its own service object, binds positional
 * "?" parameters in the order they appear in the SQL, executes the SQL and disposes the service in
 * finally. Errors are logged through clsLogText, and some failure paths call ContextUtil.SetAbort
 * to mark the transaction for rollback.
 */
using System;
using System.EnterpriseServices;
using System.Data;
using System.Runtime;
using System.Xml.Serialization;
using System.Xml.XPath;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;
namespace jalmeDor.Opd.Charge.Svc
{
    public partial class clsSvc_OPCharge_Update : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddVipBank_CostLog(string p_strPatientID, bool p_blnIsReutrn, decimal p_decCharge, string p_strCreatorID, string p_strHjalririaID)
        {
            // Sets the sign of the balance change: a refund credits the card and a charge debits
            // it. For example, a charge of 50 with p_blnIsReutrn false gives -50.
            decimal decChargeMny = (p_blnIsReutrn ? 1 : -1) * p_decCharge;
            long lngRes = 0;
            long lngRowCount = 0;
            string strSql = "";
            clsHRPTableService objHRPSvc = null;
            IDataParameter[] objUpdate = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                //会员余额及记录保存
                strSql = @"update t_bse_vipcardinfo t set t.balance_mny = t.balance_mny + ? where t.patientid_chr = ? and t.balance_mny + ? >= 0 and t.hjalririaid_chr = ?";
                // The same signed amount is bound twice, once for the addition and once for the
                // "balance + ? >= 0" guard. With a balance of 30 and a -50 change, the guard gives
                // -20, so no row matches and the card is never driven negative.
                objHRPSvc.CreateDatabaseParameter(4, out objUpdate);
                objUpdate[0].Value = (object)decChargeMny;
                objUpdate[1].Value = (object)p_strPatientID;
                objUpdate[2].Value = (object)decChargeMny;
                objUpdate[3].Value = (object)p_strHjalririaID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRowCount, objUpdate);
                // Zero affected rows means either no card exists for this patient and hospital or
                // the balance is too small. Both cases, and any error code, return -99 and abort
                // the transaction, so the log insert never runs.
                if (lngRes < 0 || lngRowCount < 1)
                {
                    lngRes = -99;
                    ContextUtil.SetAbort();
                    return lngRes;
                }
                // The insert reads t_bse_vipcardinfo after the update, so t.balance_mny is already
                // the new balance and beforecharge is rebuilt as new minus change. With an old
                // balance of 80 and a -50 change: after = 30 and before = 30 - (-50) = 80. The (+)
                // outer join keeps the card row even when no patient row matches, and unit and ID
                // card are then null.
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
   idcard_chr,hjalririaid_chr)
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
         a.govunitid_vchr,
         a.idcard_chr,a.hjalririaid_chr
    from  (select * from t_bse_vipcardinfo where hjalririaid_chr = ?) t,  (select * from t_bse_patient where hjalririaid_chr = ?) a
   where t.patientid_chr = a.patientid_chr(+)
     and t.patientid_chr = ?";
                objUpdate = null;
                // There are ten parameters in SQL order: patient, operation type, change for the
                // before-balance calculation, payment type, signed charge, description, creator,
                // the hospital ID for each of the two subqueries, and the patient for the final
                // filter.
                objHRPSvc.CreateDatabaseParameter(10, out objUpdate);
                objUpdate[0].Value = (object)p_strPatientID;
                objUpdate[1].Value = (object)(int)EnumVipCostOperateType.CostRecord;
                objUpdate[2].Value = (object)decChargeMny;
                objUpdate[3].Value = (object)(int)EnumVipCostPayType.FaceBack;
                objUpdate[4].Value = (object)decChargeMny;
                // The description text is chosen by p_blnIsReutrn, so the log distinguishes a
                // refund back to the card from a deduction.
                objUpdate[5].Value = (object)("消费记录:" + (p_blnIsReutrn ? "退费退回VIP卡" : "消费扣VIP卡"));
                objUpdate[6].Value = (object)p_strCreatorID;
                objUpdate[7].Value = (object)p_strHjalririaID;
                objUpdate[8].Value = (object)p_strHjalririaID;
                objUpdate[9].Value = (object)p_strPatientID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRowCount, objUpdate);
                // An insert that selects no rows also returns -99 and aborts, so the balance
                // update above is rolled back with it.
                if (lngRes < 0 || lngRowCount < 1)
                {
                    lngRes = -99;
                    ContextUtil.SetAbort();
                    return lngRes;
                }

            }
            catch (Exception objEx)
            {
                // Any exception from either statement returns -1 and aborts; finally still
                // disposes the service.
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                ContextUtil.SetAbort();
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            // On success this is whatever the last lngExecuteParameterSQL call returned.
            return lngRes;
        }

        [AutoComplete()]
        public bool m_blnGYYBChargeMZDelete(string p_strInvoNo, string p_strHjalririaID)
        {
            long mlngReturn = 0;
            bool mblnReturn = false;
            // The row is marked with status -1 rather than removed.
            string mStrSQL = @"update t_opr_chargemz_gyyb set status_int = -1 where invoiceno = ? and hjalririaid_chr = ?";
            clsHRPTableService svcUpdate = new clsHRPTableService();
            try
            {
                IDataParameter[] objSqls = null;
                svcUpdate.CreateDatabaseParameter(2, out objSqls);
                objSqls[0].Value = p_strInvoNo;
                objSqls[1].Value = p_strHjalririaID;
                // mlngReturn is passed as the row-count ref and is also assigned the call's return
                // value, so the return code overwrites the count. The result is true only when
                // that code is positive.
                mlngReturn = svcUpdate.lngExecuteParameterSQL(mStrSQL, ref mlngReturn, objSqls);
                if (mlngReturn > 0)
                {
                    mblnReturn = true;
                }

            }
            catch (Exception objEx)
            {
                // Errors are only logged and false is returned; no transaction abort happens here.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                svcUpdate.Dispose();
                svcUpdate = null;
            }
            return mblnReturn;
        }

        [AutoComplete]
        public long m_lngAddLoginAffirm(string p_strHjalririaId, UserLogin_VO user)
        {
           
                long mlngReturn = 0;
            clsHRPTableService m_objSvc = new clsHRPTableService();
            IDataParameter[] objSqls = null;
            try
            { 
                
                
                string mstrSQL = "";
                // An empty username selects the update branch, which only refreshes the user ID,
                // password and time window of the existing row for empid_chr. Otherwise a new row
                // is inserted with user ID and password set to '1' and both times set to sysdate.
                if (string.IsNullOrEmpty(user.username_chr))
                {
                    mstrSQL = @"update  T_OPR_LOGINAFFIRM t set 
t.userid_chr=?,t.password_chr=?,
t.begintime_dat=?,t.endtime_dat=?
where t.empid_chr = ? and hjalririaid_chr = ?";
                    m_objSvc.CreateDatabaseParameter(6, out objSqls);
                    objSqls[0].Value = user.userid_chr;
                    objSqls[1].Value = user.password_chr;
                    objSqls[2].Value = user.begintime_dat;
                    objSqls[3].Value = user.endtime_dat; ;
                    objSqls[4].Value = user.empid_chr;
                    objSqls[5].Value = p_strHjalririaId;
                }
                else
                {
                    mstrSQL = @"insert into T_OPR_LOGINAFFIRM t (t.empid_chr,t.empname_chr,t.username_chr,
t.psword_chr,t.userid_chr,t.password_chr,
t.begintime_dat,t.endtime_dat,hjalririaid_chr)  values (?,?,?,?,'1','1',sysdate,sysdate,?)";
                    m_objSvc.CreateDatabaseParameter(5, out objSqls);
                    objSqls[0].Value = user.empid_chr;
                    objSqls[1].Value = user.empname_chr;
                    objSqls[2].Value = user.username_chr;
                    objSqls[3].Value = user.psword_chr;
                    objSqls[4].Value = p_strHjalririaId;
                }
                // The return code replaces the row count passed by ref. The method returns 0 if an
                // exception occurs before this assignment.
                mlngReturn = m_objSvc.lngExecuteParameterSQL(mstrSQL, ref mlngReturn,
                    objSqls);
            }
            catch (Exception objEx)
            {
                // Failures are logged without SetAbort, and the caller only sees the return value.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                m_objSvc.Dispose();
                m_objSvc = null;
             
            }
            return mlngReturn;

            
        }


        /// <summary>
        /// Each refund step runs in its own try block, so a failed step is logged and the later
        /// steps still run. The steps share m_tbl, objSqls and mlngReturn, so each query result
        /// must be consumed before the next query refills m_tbl.
        /// </summary>
        [AutoComplete]
        public long m_lngReturnYX(string ChargeNo, string p_strHjalririaId)
        {
            //1、恢复优惠券为可用状态
            long mlngReturn = 0;
            DataTable m_tbl = new DataTable();
            clsHRPTableService m_objSvc = new clsHRPTableService();
            IDataParameter[] objSqls = null;
            try
            {
                string mstrSQL = "";
                // Every coupon tied to ChargeNo for this hospital is set back to status 1.
                mstrSQL = @"update t_web_couponrel t set t.status_int=1  --优惠券设置为可使用,结算单号退款时
 where t.hjalririaid_vchr=? and t.chargeno_chr= ? ";
                m_objSvc.CreateDatabaseParameter(2, out objSqls);
                objSqls[0].Value = p_strHjalririaId;
                objSqls[1].Value = ChargeNo;

                mlngReturn = m_objSvc.lngExecuteParameterSQL(mstrSQL, ref mlngReturn, objSqls);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            //退款去储值金和押金
            try
            {
                string mstrSQL = "";
                mstrSQL = @"Select t.id_vchr,t.amount_dec FROM t_web_oprrefund t
 where t.hjalririaid_vchr=? and t.chargeno_chr= ? ";
                m_objSvc.CreateDatabaseParameter(2, out objSqls);
                objSqls[0].Value = p_strHjalririaId;
                objSqls[1].Value = ChargeNo;
                // Only the first returned row is used below.
                mlngReturn = m_objSvc.lngGetDataTableWithParameters
                    (mstrSQL, ref m_tbl, objSqls);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            decimal d_oprrefund_mnt = 0;
            try
            {
                string cardId = "";
                // With no refund row, cardId stays empty and the amount stays 0, and the update
                // below still executes with those values.
                if (m_tbl != null && m_tbl.Rows.Count != 0)
                {
                    cardId = m_tbl.Rows[0]["id_vchr"].ToString();
                    d_oprrefund_mnt = Decimal.Parse(m_tbl.Rows[0]["amount_dec"].ToString());
                }
                string mstrSQL = "";
                // Face value and remainder are both raised by the same refunded amount.
                mstrSQL = @"update t_web_usermoney t --充值卡或者 押金
set t.denomination_dec=t.denomination_dec+?,t.remainder_dec=t.remainder_dec+? where t.id_vchr=? and t.hjalririaid_vchr=?";
                m_objSvc.CreateDatabaseParameter(4, out objSqls);
                objSqls[0].Value = d_oprrefund_mnt;
                objSqls[0].DbType = DbType.Decimal;
                objSqls[1].Value = d_oprrefund_mnt;
                objSqls[1].DbType = DbType.Decimal;
                objSqls[2].Value = cardId;
                objSqls[3].Value = p_strHjalririaId;

                mlngReturn = m_objSvc.lngExecuteParameterSQL(mstrSQL, ref mlngReturn, objSqls);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            //返还积分
            string userid = "";
            decimal d_totalpoints = 0;
            decimal d_totalpoints_must = 0;
            try
            {
                string mstrSQL = "";
                mstrSQL = @"Select t.userid_vchr, t.pointsum_int FROM t_web_pointsrefund t
 where t.hjalririaid_vchr=? and t.chargeno_chr= ? ";
                m_objSvc.CreateDatabaseParameter(2, out objSqls);
                objSqls[0].Value = p_strHjalririaId;
                objSqls[1].Value = ChargeNo;
                mlngReturn = m_objSvc.lngGetDataTableWithParameters
                    (mstrSQL, ref m_tbl, objSqls);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            try
            {


                if (m_tbl != null && m_tbl.Rows.Count != 0)
                {
                    userid = m_tbl.Rows[0]["userid_vchr"].ToString();
                    d_totalpoints = Decimal.Parse(m_tbl.Rows[0]["pointsum_int"].ToString());
                    // d_totalpoints_must starts as the full refunded point sum, and the earned
                    // points are subtracted from it later.
                    d_totalpoints_must = d_totalpoints;
                    string mstrSQL = "";
                    mstrSQL = @"update t_web_userAccount t --积分返还
set t.totalaccount_dec=t.totalaccount_dec+?, t.totalpoints=t.totalpoints+? where t.userid_vchr=? and t.hjalririaid_vchr=?";
                    m_objSvc.CreateDatabaseParameter(4, out objSqls);
                    // The account total is increased by the stored-value refund amount read in the
                    // earlier step, and the points by pointsum_int.
                    objSqls[0].Value = d_oprrefund_mnt;
                    objSqls[0].DbType = DbType.Decimal;
                    objSqls[1].Value = d_totalpoints;
                    objSqls[1].DbType = DbType.Decimal;
                    objSqls[2].Value = userid;
                    objSqls[3].Value = p_strHjalririaId;

                    mlngReturn = m_objSvc.lngExecuteParameterSQL(mstrSQL, ref mlngReturn, objSqls);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }


            //返还消费获取积分
            try
            {
                string mstrSQL = "";
                // Task records are matched by id_vchr equal to the charge number, not by
                // chargeno_chr.
                mstrSQL = @"Select t.userid_vchr, t.pointcount_dec FROM t_web_usertaskrecords t
 where t.hjalririaid_vchr=? and t.id_vchr= ? ";
                m_objSvc.CreateDatabaseParameter(2, out objSqls);
                objSqls[0].Value = p_strHjalririaId;
                objSqls[1].Value = ChargeNo;
                mlngReturn = m_objSvc.lngGetDataTableWithParameters
                    (mstrSQL, ref m_tbl, objSqls);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            try
            {


                if (m_tbl != null && m_tbl.Rows.Count != 0)
                {
                    userid = m_tbl.Rows[0]["userid_vchr"].ToString();
                    d_totalpoints = Decimal.Parse(m_tbl.Rows[0]["pointcount_dec"].ToString());

                    // This gives the points still owed after taking back the points earned from
                    // this purchase. For example, 500 refunded and 120 earned give 380.
                    d_totalpoints_must = d_totalpoints_must - d_totalpoints;
                    string mstrSQL = "";
                    mstrSQL = @"update t_web_userAccount t --消费获取积分回收
 set t.totalpoints=t.totalpoints-? where t.userid_vchr=? and t.hjalririaid_vchr=?";
                    m_objSvc.CreateDatabaseParameter(3, out objSqls);
                    objSqls[0].Value = d_totalpoints;
                    objSqls[0].DbType = DbType.Decimal;
                    objSqls[1].Value = userid;
                    objSqls[2].Value = p_strHjalririaId;
                    mlngReturn = m_objSvc.lngExecuteParameterSQL(mstrSQL, ref mlngReturn, objSqls);

                }

                //还有其他方面的积分 增送积分，取消的时候不退
                if (d_totalpoints_must > 0 && !String.IsNullOrWhiteSpace(userid))
                {
                    long id = 0;
                    // The new record ID comes from the seq_web_pointsrefundid sequence.
                    m_objSvc.m_lngGetSequences("seq_web_pointsrefundid", ref id);
                    string mstrSQL = "";
                    mstrSQL = @"insert into t_web_pointsrefund(id_vchr,userid_vchr,descpt_vchr,amount_dec,pointsum_int,record_dat,
hjalririaid_vchr,operid_vchr,status_int) values
(?,?,?,?,?,sysdate,?,?,2)";
                    objSqls = null;
                    m_objSvc.CreateDatabaseParameter(7, out objSqls);
                    objSqls[0].Value = id;
                    objSqls[1].Value = userid;
                    objSqls[2].Value = "退费";
                    objSqls[3].Value = d_totalpoints_must / 100;
                    objSqls[4].Value = d_totalpoints_must;
                    objSqls[5].Value = p_strHjalririaId;
                    objSqls[6].Value = "0001";
                    mlngReturn = m_objSvc.lngExecuteParameterSQL(mstrSQL, ref mlngReturn, objSqls);
                    // This is the only failure in the method that aborts and returns early. It
                    // returns -1998, and finally still disposes the service.
                    if (mlngReturn < 0)
                    {
                        ContextUtil.SetAbort();
                        return -1998;
                    }

                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                m_objSvc.Dispose();
                m_objSvc = null;
            }
            // The return value is the code of the last statement that ran, not a summary of all
            // steps.
            return mlngReturn;
        }
    }
}
