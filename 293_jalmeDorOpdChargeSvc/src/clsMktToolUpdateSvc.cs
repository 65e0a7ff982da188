/*
 * Writes stored-value card data to the database: card sales, recharge records with account-total
 * updates, passwords, edits, refunds, card cancellations and approval fields. Each public method
 * opens its own clsHRPTableService, binds positional "?" parameters in the order of the SQL
 * placeholders, executes, logs any exception through clsLogText and disposes the service. The
 * class runs under a required COM+ transaction, so the methods that call ContextUtil.SetAbort roll
 * back everything done in that transaction on error. The composite methods chain two of the
 * single-step methods and run the second only when the first returns a positive result. The sale
 * method passes a freshly generated money id into the recharge method.
 */
using System;
using System.EnterpriseServices;
using Mkt.Tool.ValueObject;
using jalmeDor;
using jalmeDor.Base.HRPService;
using System.Data;


using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Opd.Charge.Svc
{
    /// <summary>
    ///     储值卡--信息修改调用的服务层方法集
    /// </summary>
    [Transaction(TransactionOption.Required),ObjectPooling(Enabled=true)]
    public class clsMktToolUpdateSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 添加储值卡信息进数据库
        /// </summary>
        [AutoComplete]
        public long m_lngSaveUserMnyRecord(clsUserMoneyVO p_UserVO,decimal p_decPoints)
        {
            // Stays 0 when the work fails before any execution result is assigned, and is reset to
            // 0 in the catch; callers treat a value above 0 as success.
            long lngRes =0;
            // The statement has 14 columns but only 12 placeholders: recharge_dat takes the
            // database's sysdate and moneystatus_int is fixed at 1, so objParam[0..11] map to the
            // remaining columns in order.
            string strSql = " insert into t_web_usermoney\r\n     (id_vchr,\r\n      moneyid_vchr,\r\n      userid_vchr,\r\n      hjalririaid_vchr,\r\n      recharge_dat,\r\n      paytype_vchr,\r\n      denomination_dec,\r\n      remainder_dec,status_int,PRICE_DEC,no_vchr,operid_vchr,moneystatus_int,outpatrecipeid_chr)\r\n   values\r\n     (?, ?, ?, ?, sysdate, ?, ?, ?,?,?,?,?,1,?)";

            // One service instance is used for the sequence, the insert and the account lookup or
            // update, and it is disposed in the finally block.
            clsHRPTableService objHRPServ = new clsHRPTableService();
            IDataParameter [] objParam = null;

            try
            {                
                string strId;
          
                    #region 获得SEQ
                    long seqID = 0;
                    // The new row id comes from a database sequence, not from the VO.
                    objHRPServ.m_lngGetSequences("SEQ_web_usermoneyid",ref seqID);
                    strId = seqID.ToString();
                    #endregion
                    // The indexes below must follow the placeholder order in strSql; moving a
                    // column in the SQL without reordering these values would shift every bound
                    // value.
                    objHRPServ.CreateDatabaseParameter(12, ref objParam);
                    objParam[0].Value = strId;
                    objParam[1].Value = p_UserVO.m_strMoneyid_vchr;
                    objParam[2].Value = p_UserVO.m_strUserid_vchr;
                    objParam[3].Value = p_UserVO.m_strHjalririaID;
                    objParam[4].Value = p_UserVO.m_strPayType;
                    objParam[5].Value = p_UserVO.m_decDenomination;
                    objParam[6].Value = p_UserVO.m_decRemainder;
                    objParam[7].Value = p_UserVO.m_intStatus;
                    objParam[8].Value = p_UserVO.m_decPrice;
                    objParam[9].Value = p_UserVO.m_strNum;
                    objParam[10].Value = p_UserVO.m_strOperID;
                    objParam[11].Value = p_UserVO.m_strRecipeNO;

                    long RowAffected = 0;
                    // lngRes is overwritten by each later statement, so the method's final result
                    // is that of the last statement run.
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref RowAffected, objParam);

                    // Type 2 is set by the card-sale overload below; in that case only the
                    // usermoney row is written and the account totals are left unchanged.
                    if (p_UserVO.m_intType == 2)
                    {
                        return lngRes;
                    }

                    #region 更新个人账户信息
                        // An existence check that decides whether the account totals are
                        // incremented or a new account row is created.
                        strSql = "select userid_vchr  from t_web_userAccount a where a.hjalririaid_vchr=? and a.userid_vchr=?";
                        objParam = null;
                        objHRPServ.CreateDatabaseParameter(2, ref objParam);
                        objParam[0].Value = p_UserVO.m_strHjalririaID;
                        objParam[1].Value = p_UserVO.m_strUserid_vchr;

                        DataTable dtbTemp = null;
                        // A null table or zero rows both lead to the insert branch below.
                        lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbTemp, objParam);
                        if (dtbTemp != null && dtbTemp.Rows.Count > 0)
                        {

                            // Adds to the stored totals rather than replacing them: with totals
                            // 100 and 5, a denomination of 50 and p_decPoints of 2 give 150 and 7.
                            strSql = "update t_web_userAccount a set a.totalaccount_dec=a.totalaccount_dec+?,a.totalpoints=a.totalpoints+?\r\n" +
              "where a.userid_vchr=? and a.hjalririaid_vchr=?";
                            objParam = null;
                            objHRPServ.CreateDatabaseParameter(4, ref objParam);
                            objParam[0].Value = p_UserVO.m_decDenomination;
                            // Both added values are bound as decimals because they take part in
                            // the arithmetic in the SET clause.
                            objParam[0].DbType = DbType.Decimal;
                            objParam[1].Value = p_decPoints;
                            objParam[1].DbType = DbType.Decimal;
                            objParam[2].Value = p_UserVO.m_strUserid_vchr;
                            objParam[3].Value = p_UserVO.m_strHjalririaID;

                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref RowAffected, objParam);
                        }
                        else
                        {
                            // First recharge for this user and hjalririaid: the denomination and
                            // points become the starting totals, and the modify date is the
                            // database's sysdate.
                            strSql = "insert into t_web_userAccount(Userid_Vchr,Hjalririaid_Vchr,Totalaccount_Dec,Totalpoints,Modify_Dat)"
                                          + "values(?,?,?,?,sysdate)";
                            objParam = null;
                            objHRPServ.CreateDatabaseParameter(4, ref objParam);
                            objParam[0].Value = p_UserVO.m_strUserid_vchr;
                            objParam[1].Value = p_UserVO.m_strHjalririaID; 
                            objParam[2].Value = p_UserVO.m_decDenomination;
                            objParam[2].DbType = DbType.Decimal;
                            objParam[3].Value = p_decPoints;
                            objParam[3].DbType = DbType.Decimal;

                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref RowAffected, objParam); 
                        }
                    #endregion
                      
            }
            catch (Exception objEx)
            {
                // A failure in any of the statements returns 0 and dooms the transaction, so the
                // usermoney insert and the account change are rolled back together.
                lngRes = 0;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                ContextUtil.SetAbort();
            }
            finally
            {
                // Runs on success, on failure and on the early return for type 2.
                if (objHRPServ != null)
                    objHRPServ.Dispose();
                strSql = null;
                // Clears only the local reference; the caller's VO object is not affected.
                p_UserVO = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 添加储值卡密码到数据库
        /// </summary>
        [AutoComplete]
        public long m_lngSaveUserMnyPassword(string p_strHjalririaID, string p_strUserID, string p_strPassword)
        {
            long lngRes = 0;
          
                // Writes one password row per call; the method checks nothing first, so a repeat
                // call adds another row.
                string strSql = "insert into t_web_patientpay (id_vchr,userid_vchr,hjalririaid_vchr,paypwd_vchr) values (?,?,?,?)";
              
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParam = null;

                try
                {
                    #region 获得SEQ
                    long seqID=0;
                    // Uses its own sequence, separate from the one used for usermoney ids.
                    objHRPServ.m_lngGetSequences("seq_patientpay",ref seqID);
                    string strId = seqID.ToString();
                    #endregion
                   
                    objHRPServ.CreateDatabaseParameter(4, ref objParam);
                    objParam[0].Value = strId;
                    objParam[1].Value = p_strUserID;
                    objParam[2].Value = p_strHjalririaID;
                    objParam[3].Value = p_strPassword;

                    long RowAffected = 0;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref RowAffected, objParam);

                   
                }
                catch (Exception objEx)
                {
                    // Unlike the recharge method, this catch does not abort the transaction; the
                    // caller sees 0 when the insert did not return a result.
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError(objEx);
                }
               
                if (objHRPServ != null)
                    objHRPServ.Dispose();

                strSql = null;
                return lngRes;
            
            
        }

        /// <summary>
        /// 修改用户储值卡
        /// </summary>
        [AutoComplete]
        public long m_lngModifyUserMnyRecord(clsUserMoneyVO p_UserVO)
        {
            long lngRes = 0;
         
                
                // Overwrites the stored values with those in the VO rather than adding to them,
                // matching the row by id_vchr and hjalririaid_vchr.
                string strSql ="update t_web_usermoney a\r\n   set moneyid_vchr = ? ,userid_vchr = ? ,paytype_vchr = ?,\r\n                      denomination_dec = ?, remainder_dec = ?, price_dec = ?,\r\n                      status_int = ?\r\n where a.id_vchr = ?\r\n   and a.hjalririaid_vchr = ? ";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParam = null;
                try
                {
                    // Nine parameters: the seven SET values first, then the two WHERE keys,
                    // following the placeholder order.
                    objHRPServ.CreateDatabaseParameter(9, ref objParam);
                    objParam[0].Value = p_UserVO.m_strMoneyid_vchr;
                    objParam[1].Value = p_UserVO.m_strUserid_vchr;
                    objParam[2].Value = p_UserVO.m_strPayType;
                    objParam[3].Value = p_UserVO.m_decDenomination;
                    objParam[4].Value = p_UserVO.m_decRemainder;
                    objParam[5].Value = p_UserVO.m_decPrice;
                    objParam[6].Value = p_UserVO.m_intStatus;
                    objParam[7].Value = p_UserVO.m_strID_vchr;
                    objParam[8].Value = p_UserVO.m_strHjalririaID;

                    long RowAffected = 0;
                    // The result of this call is what the chained methods below test before taking
                    // their second step.
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref RowAffected, objParam);


                }
                catch (Exception objEx)
                {
                    // Errors are logged without SetAbort, so a failure here only shows up as a
                    // result of 0 to the caller.
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError(objEx);
                }
               
                if (objHRPServ != null)
                    objHRPServ.Dispose();

                strSql = null;
                return lngRes;
            
        }

        /// <summary>
        /// 储值卡退卡
        /// </summary>
        [AutoComplete]
        public long m_lngSaveCardDeleted(clsCashCardDeleteVO p_VO)
        {
            long lngRes = 0;
          
                
                // The record date comes from sysdate; the row id is supplied by the caller in the
                // VO, not drawn from a sequence.
                string strSql = "    insert into t_web_oprCardDeleted(Id_Vchr,Userid_Vchr,Amount_Dec,Record_Dat,Hjalririaid_Vchr,operid_vchr)values(?,?,?,sysdate,?,?) ";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParam = null;
                try
                {

                    string strDate = objHRPServ.m_mthGetDateCurrentTimeByDataBase().ToString("yyyy-MM-dd HH:mm:ss");

                    objHRPServ.CreateDatabaseParameter(5, ref objParam);

                    // Five values for the five placeholders; Record_Dat is filled by the SQL
                    // itself.
                    objParam[0].Value = p_VO.m_strID;
                    objParam[1].Value = p_VO.m_strUserID;
                    objParam[2].Value = p_VO.m_decAmount;
                    objParam[3].Value = p_VO.m_strHjalririaID;
                    objParam[4].Value = p_VO.m_strOperID;

                    long RowAffected = 0;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref RowAffected, objParam);

                }
                catch (Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError(objEx);
                    // On error the whole transaction is doomed, including any earlier card change
                    // made in the same transaction.
                    ContextUtil.SetAbort();
                }
               
                if (objHRPServ != null)
                    objHRPServ.Dispose();

                strSql = null;
                return lngRes;
            
        }

        /// <summary>
        /// 添加储值卡退费抵扣金额信息进数据库
        /// </summary>
        [AutoComplete]
        public long m_lngSaveRetChargeRecord(clsRefoundVO p_objRefundVO)
        {
            long lngRes = 0;
            
                  
                // Records a refund amount with its consumption type; record_dat is set by sysdate
                // in the statement.
                string strSql = " insert into t_web_oprrefund(id_vchr,userid_vchr,amount_dec,consumptiontype,record_dat,hjalririaid_vchr,operid_vchr)values (?,?,?,?,sysdate,?,?) ";

                clsHRPTableService lngRes1 = new clsHRPTableService();
                IDataParameter[] objParam = null;
                try
                {
                    string strDate = lngRes1.m_mthGetDateCurrentTimeByDataBase().ToString("yyyy-MM-dd HH:mm:ss");

                    // Six values for six placeholders, following the column order with record_dat
                    // skipped.
                    lngRes1.CreateDatabaseParameter(6, ref objParam);
                    objParam[0].Value = p_objRefundVO.m_strID;
                    objParam[1].Value = p_objRefundVO.m_strUserID;
                    objParam[2].Value = p_objRefundVO.m_decAmount;
                    objParam[3].Value = p_objRefundVO.m_intConsumptionType;
                    objParam[4].Value = p_objRefundVO.m_strHjalririaID;
                    objParam[5].Value = p_objRefundVO.m_strOperID;

                    long RowAffected = 0;
                    lngRes = lngRes1.lngExecuteParameterSQL(strSql, ref RowAffected, objParam);

                }
                catch (Exception objEx)
                {
                    // A failed refund insert returns 0 and aborts the transaction, so a card
                    // change made earlier by m_lngReturnCardCharge is rolled back with it.
                    lngRes = 0;
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError(objEx);
                    ContextUtil.SetAbort();
                }
               
                if (lngRes1 != null)
                    lngRes1.Dispose();

                strSql = null;
                return lngRes;
           
        }

        /// <summary>
        /// 储值卡退卡退费
        /// </summary>
        [AutoComplete]
        public long m_lngReturnCardCharge(clsUserMoneyVO p_UserVO, clsRefoundVO p_objRefundVO)
        {
            long lngRes = 0;

            // The card row is updated first; the refund is recorded only if that update returns a
            // positive result.
            lngRes = m_lngModifyUserMnyRecord(p_UserVO);
            if (lngRes > 0)
            {
                // When this runs, its result replaces the first step's, so a failed refund insert
                // returns 0 even though the card update returned a positive result.
                lngRes = m_lngSaveRetChargeRecord(p_objRefundVO);
            }

            return lngRes;
        }

        /// <summary>
        /// 储值卡退卡
        /// </summary>
        [AutoComplete]
        public long m_lngInvalidCard(clsUserMoneyVO p_UserVO, clsCashCardDeleteVO p_VO)
        {
            long lngRes = 0;

            // Card cancellation follows the same two-step pattern: update the card row, then write
            // the cancellation record.
            lngRes = m_lngModifyUserMnyRecord(p_UserVO);
            if (lngRes > 0)
            {
                // Only reached when the card update returned a value above 0.
                lngRes = m_lngSaveCardDeleted(p_VO);
            }

            return lngRes;
        }


        [AutoComplete]
        public long m_lngSavewebMony(clsWebMoneyVO p_MoneyVO, out string strSeqID)
        {
            long lngRes = 0;
            // Assigned before the try so the out parameter always has a value; it stays null if an
            // exception occurs before the sequence is read.
            strSeqID = null;


            // Sixteen columns and sixteen placeholders, filled by objParam[0..15] in this exact
            // order.
            string strSql =
@"insert into t_web_money
  (id_vchr,
   denomination_dec,
   type_vchr,
   rule_int,
   onwerid_vchr,
   kindint,
   status_int,
   hjalririaid_vchr,
   returningcash_dec,
   reimbursable_int,
   title_vchr,
   multiple_int,
   descpt_vchr,
   validityStarttime_dtm,
   validityEndtime_dtm,
   PRICE_DEC)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)
";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] objParam = null;

            try
            {

                #region 获得SEQ
                long seqID=0;
                // The generated id is both the new row's key and the value handed back through
                // strSeqID for the caller to link the user's card record.
                objHRPSvc.m_lngGetSequences("SEQ_web_moneyid",ref seqID);
                strSeqID = seqID.ToString();
                #endregion

                objHRPSvc.CreateDatabaseParameter(16, ref objParam);
                objParam[0].Value = strSeqID;
                objParam[1].Value = p_MoneyVO.m_decDenomination;
                objParam[2].Value = p_MoneyVO.m_strType;
                objParam[3].Value = p_MoneyVO.m_strRule_int;
                objParam[4].Value = p_MoneyVO.m_strOnwerid_vchr;
                objParam[5].Value = p_MoneyVO.m_intKind;
                objParam[6].Value = p_MoneyVO.m_intStatus;
                objParam[7].Value = p_MoneyVO.m_strHjalririaID;
                // returningcash_dec is always stored as 0 when a card definition is created here.
                objParam[8].Value = 0;
                objParam[9].Value = p_MoneyVO.m_intReimbursable;
                objParam[10].Value = p_MoneyVO.m_strTitle;
                objParam[11].Value = p_MoneyVO.m_intMultiple;
                objParam[12].Value = p_MoneyVO.m_strDdescpt_vchr;
                // An unset DateTime has year 1, which formats as "0001", so it is stored as NULL
                // instead of that date; any real date is stored as given.
                if (p_MoneyVO.m_dtValidityStart.ToString("yyyy") == "0001")
                {
                    objParam[13].Value = DBNull.Value;
                }
                else
                {
                    objParam[13].Value = p_MoneyVO.m_dtValidityStart;
                }
                // The type is set explicitly so the parameter binds as a date even when its value
                // is DBNull.
                objParam[13].DbType = DbType.DateTime;
                if (p_MoneyVO.m_dtValidityEndtime.ToString("yyyy") == "0001")
                {
                    objParam[14].Value = DBNull.Value;
                }
                else
                {
                    objParam[14].Value = p_MoneyVO.m_dtValidityEndtime;
                }
                objParam[14].DbType = DbType.DateTime;
                objParam[15].Value = p_MoneyVO.m_decPrice;



                long RowAffected = 0;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref RowAffected, objParam);

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }

                p_MoneyVO = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 保存售卡信息到数据库
        /// </summary>
        [AutoComplete]
        public long m_lngSaveUserMnyRecord(clsUserMoneyVO p_UserVO, clsWebMoneyVO p_MoneyVO)
        {
            long lngRes = 0;

            string strSeqID;
            // Creates the card definition first; its sequence id comes back in strSeqID.
            lngRes = m_lngSavewebMony(p_MoneyVO, out strSeqID);
            if (lngRes > 0)
            {
                // Links the user's record to the money row just created.
                p_UserVO.m_strMoneyid_vchr = strSeqID;
                p_UserVO.m_intType = 2;
                // With type 2 and 0 points, the other overload inserts the usermoney row and
                // returns before touching the account totals.
                return m_lngSaveUserMnyRecord(p_UserVO,0);
            }

            return lngRes;


        }


        /// <summary>
        /// 修改储值卡
        /// </summary>
        [AutoComplete]
        public long m_lngModifyAccount(clsUserAccountVO p_ObjUserAccount)
        {

            long lngRes = 0;
           
                // Adds signed amounts to the account totals; a negative m_decUseAccount of -30 on
                // a total of 150 leaves 120. There is no insert fallback here, so when no row
                // matches, nothing changes.
                string strSql = "update t_web_userAccount a set a.totalaccount_dec=a.totalaccount_dec+?,a.totalpoints=a.totalpoints+?\r\nwhere a.userid_vchr=? and a.hjalririaid_vchr=? ";

                clsHRPTableService objSvc = new clsHRPTableService();
                IDataParameter[] objParam = null;

                try
                {
                    objSvc.CreateDatabaseParameter(4, ref objParam);

                    // The amount and points are bound as decimals for the additions in the SET
                    // clause.
                    objParam[0].Value = p_ObjUserAccount.m_decUseAccount;
                    objParam[0].DbType = DbType.Decimal;
                    objParam[1].Value = p_ObjUserAccount.m_decUsePoints;
                    objParam[1].DbType = DbType.Decimal;
                    objParam[2].Value = p_ObjUserAccount.m_strUserID;
                    objParam[3].Value = p_ObjUserAccount.m_strHjalririaID;

                    long RowAffected = 0;
                    lngRes = objSvc.lngExecuteParameterSQL(strSql, ref RowAffected, objParam);

                }
                catch (Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError(objEx);
                }
              
                // Disposal runs after the try/catch, so it happens whether or not the update
                // failed.
                if (objSvc != null)
                {
                    objSvc.Dispose();
                    objSvc = null;
                }

                return lngRes;
            
        }


        /// <summary>
        /// 更新审核信息
        /// </summary>
        [AutoComplete]
        public long m_lngMOdifyApprove(clsUserMoneyVO p_ObjVO)
        {
            long lngRes = 0;
            
                // Sets the approval fields on one usermoney row matched by id, user id and
                // hjalririaid; the four SET values are replaced, not accumulated.
                string strSql =
@"
update t_web_usermoney a
   set a.isapproved_int     = ?,
       a.approvedempid_vchr = ?,
       a.applydate_dat      = ?,
       a.approveddate_dat   = ?
 where a.id_vchr = ?
   and a.userid_vchr = ?
   and a.hjalririaid_vchr = ?";
                clsHRPTableService objSvc = new clsHRPTableService();
                IDataParameter[] objParam = null;

                try
                {
                    objSvc.CreateDatabaseParameter(7, ref objParam);

                    // The first four parameters match the SET columns; the last three are the
                    // WHERE keys.
                    objParam[0].Value = p_ObjVO.m_intIsApproved;
                    objParam[1].Value = p_ObjVO.m_strApprovedEmpID;
                    // As with the validity dates, an unset application date (year 0001) is written
                    // as NULL.
                    if (p_ObjVO.m_dtApplyDate.ToString("yyyy") == "0001")
                    {
                        objParam[2].Value = DBNull.Value;
                    }
                    else
                    {
                        objParam[2].Value = p_ObjVO.m_dtApplyDate;
                    }
                    objParam[2].DbType = DbType.DateTime;
                    
                    // The approval date gets the same year-0001 check, so a not-yet-approved
                    // record can keep an empty approval date.
                    if (p_ObjVO.m_dtApproved.ToString("yyyy") == "0001")
                    {
                        objParam[3].Value = DBNull.Value;
                    }
                    else
                    {
                        objParam[3].Value = p_ObjVO.m_dtApproved;
                    }

                    objParam[3].DbType = DbType.DateTime;

                    objParam[4].Value = p_ObjVO.m_strID_vchr;
                    objParam[5].Value = p_ObjVO.m_strUserid_vchr;
                    objParam[6].Value = p_ObjVO.m_strHjalririaID;

                    // lngRes is passed as the call's second ref argument, so the method returns
                    // whatever the call writes there; the call's own return value is not kept.
                    objSvc.lngExecuteParameterSQL(strSql, ref lngRes, objParam);

                }
                catch (Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError(objEx);
                }
                finally
                {
                    if (objSvc != null)
                    {
                        objSvc.Dispose();
                        objSvc = null;
                    }

                }

                // Stays 0 when an exception occurs before the call writes to lngRes.
                return lngRes;
            
        }
    }
}
