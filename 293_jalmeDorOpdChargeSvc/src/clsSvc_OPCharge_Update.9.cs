/*
 * Settles an outpatient charge in a single COM+ transactional method, m_lngReckoning_NEW. It first
 * sends lab and imaging applications and copies the returned application IDs onto the order rows.
 * It then builds the settlement number ChargeNo and books coupon, points, card and deposit usage
 * against the marketing tables. Next it checks recipe status, confirms or clears the caller's
 * green flag, and for each recipe writes the relation, recipe header, attachment and study charge
 * state. After that it bulk-saves orders and type-specific detail rows, then writes the charge
 * header, invoices, category rows, payments, stock deduction and optional card records, all keyed
 * by ChargeNo. Each failure path calls ContextUtil.SetAbort and returns a negative code, and one
 * clsHRPTableService instance carries every SQL statement until the finally block disposes it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Med.ValueObject;
using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
using jalmeDor.Mt.Interface.Server;

namespace jalmeDor.Opd.Charge.Svc
{
    /// <summary>
    /// 门诊收费更新事物处理类
    /// </summary>
    public partial class clsSvc_OPCharge_Update : clsMiddleTierBase
    {
        /// <summary>
        /// 事务处理
        /// </summary>
        [AutoComplete]
        public Int64 m_lngReckoning_NEW(string p_strHjalririaId,
                                     clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr,
                                     ArrayList RecipeOrderArr,
                                     clsRecipeDetail_VO[] RecipeDetail_VOArr,
                                     ArrayList MedicineSendArr,
                                     decimal CMFs,
                                     clsOPCharge_VO OPCharge_VO,
                                     ArrayList CalcCatArr,
                                     clsInvoice_VO[] Invoice_VOArr,
                                     ArrayList[] InvoCatArr,
                                     ArrayList PaymentArr,
                                     ArrayList MedDeductArr,
                                     ArrayList LisInterfaceArr,
                                     ArrayList PacsInterfaceArr,
                                     out string ChargeNo,
                                     ArrayList GFChargeCatArr,
                                     ArrayList p_objWMSendArr,
                                     ArrayList p_objCMSendArr,
                                     Boolean p_blnGreenRecipe,
                                     string m_strHjalririaCode,
                                      enmHjalriria p_enmHjalriria,
                                    jalmeDor.Lis.ValueObject.clsLisInfAppInfo_VO m_objLisPatVO,
                                    ref jalmeDor.Lis.ValueObject.clsLIsInfApplyItem_VO[] m_objLisItemArr,
                                    bool m_blnUseCheckInterface,
                                    jalmeDor.Pacs.ValueObject.clsApplyRecord[] m_objTestItemArr,
                                    List<Mkt.Tool.ValueObject.clsUseMoneyValueObject> p_lstUseMoney, decimal p_decCangetByuse)
        {
            // Holds the value the method returns. Early exits return fixed codes: -98 when the lab
            // or imaging send fails, -10 when a coupon, card or account update fails, -1998 when
            // the points refund or task record insert fails, -1997 when the task lookup fails, and
            // -1 when the recipe status check fails. -2 covers the send-machine save, stock
            // deduction and any thrown exception, and -100 a rejected lab charge status update. On
            // a normal run the method returns whatever the last database call left here, so
            // callers judge success from that value.
            long lngRes = 0;
            // Receives the affected-row count from each execute call. Every decision below uses
            // lngRes, not this count, so an update that matches no rows still counts as success.
            long lngAffctRow = 0;
            // Receives the next value of seq_web_pointsrefundid, which becomes the ID of the
            // points refund row in the marketing block.
            long lngCmdRes = 0;
            string strSql = "";
            // ChargeNo is an out parameter, so it must be assigned before any return. It stays
            // empty for the caller when the lab or imaging send fails, because the settlement
            // number is only built after those sends.
            ChargeNo = string.Empty;
            // Every SQL statement in the method goes through this one instance, including the
            // queries and bulk saves. The finally block disposes it on every exit, early returns
            // included.
            clsHRPTableService objHRPServ = new clsHRPTableService();

            // An exception from anything inside, such as parsing, casting, indexing or a database
            // call, is caught below: it is logged, SetAbort is called and -2 is returned. The
            // early returns inside the try still pass through finally.
            try
            {
                #region HIS-LIS接口
                //================================================
                if (!p_blnGreenRecipe)
                {
                    // Lab applications are sent only when both the patient info and an item array
                    // are supplied; if either is null the step is skipped without error. The lab
                    // and imaging block as a whole runs only when the caller did not pass the
                    // green flag.
                    if (m_objLisPatVO != null && m_objLisItemArr != null)
                    {
                        // A local alias is passed by ref so the interface can hand back a changed
                        // array. The caller's ref parameter is replaced only after a successful
                        // call, so a failed send leaves it as it was.
                        clsLIsInfApplyItem_VO[] objLisItemArr_One = m_objLisItemArr;
                        string strMsg_One = string.Empty;
                        // A fresh lab interface instance serves only this application call and is
                        // released right after it, whatever the result.
                        jalmeDor.Mt.Interface.Server.clsLisInterface jalmeDorLisInfSrv = new jalmeDor.Mt.Interface.Server.clsLisInterface();
                        // Creates the lab application for this hjalriria. On success the returned
                        // items are read for their application IDs below; on failure strMsg_One
                        // carries the interface's message into the error log.
                        bool blnRes_One = jalmeDorLisInfSrv.m_blnCreateApplication(m_objLisPatVO, ref objLisItemArr_One, p_enmHjalriria,
                            p_strHjalririaId, ref  strMsg_One);
                        jalmeDorLisInfSrv = null;
                        if (blnRes_One)
                        {
                            m_objLisItemArr = objLisItemArr_One;
                            // For each returned item, the first order row whose m_strRowNo equals
                            // the item's m_strSOURCEEXTENSIONID_VCHR gets the application ID as
                            // its attach ID, and the break stops the search there. Example: an
                            // item with source ID "3" and order rows numbered "1", "3", "3"
                            // updates only the first "3" row. RecipeOrderArr is iterated here
                            // without a null check, so it must be non-null whenever lab items are
                            // passed.
                            foreach (clsLIsInfApplyItem_VO infApplyItem in objLisItemArr_One)
                            {
                                foreach (clsOutpatientOrderRecipeDe_VO OutpatientOrderRecipeDe_VO in RecipeOrderArr)
                                {
                                    if (infApplyItem.m_strSOURCEEXTENSIONID_VCHR == OutpatientOrderRecipeDe_VO.m_strRowNo)
                                    {
                                        OutpatientOrderRecipeDe_VO.m_strAttachID = infApplyItem.m_strAPPLICATION_ID_CHR;
                                        break;
                                    }
                                }
                            }
                            //================================
                        }
                        else
                        {
                            // The interface message is appended to a fixed failure text in the
                            // log, so the reason the lab send failed survives the abort.
                            clsLogText objLog = new clsLogText();
                            objLog.LogError("检验申请单发送失败！" + strMsg_One);
                            // Nothing has been written to the database by this method yet, and the
                            // settlement number has not been built, so the caller gets -98 with an
                            // empty ChargeNo.
                            ContextUtil.SetAbort();
                            return -98;
                        }
                    }

                    // The typed view refers to the same array, not a copy, so the type IDs filled
                    // into m_objTestItemArr below are what m_lngSend receives. m_lngSend can
                    // replace the reference through ref, and the attach-ID pass reads the returned
                    // collection.
                    ICollection<clsApplyRecord> objTestItemArr = m_objTestItemArr;
                    //===================
                    if (m_objTestItemArr != null && m_objTestItemArr.Length > 0)
                    {
                        int intTestRecord = m_objTestItemArr.Length;
                        // When the check-interface flag is off, missing type IDs are looked up
                        // before sending. Null entries, items that already have a type ID, and
                        // items without a charge item ID are left unchanged. When the flag is on,
                        // items are sent exactly as passed.
                        if (!m_blnUseCheckInterface)
                        {
                            for (int i = 0; i < intTestRecord; i++)
                            {
                                clsApplyRecord objJalmeDorTestValueObject2 = m_objTestItemArr[i];
                                if (objJalmeDorTestValueObject2 != null && string.IsNullOrEmpty(objJalmeDorTestValueObject2.m_strTypeID) && !string.IsNullOrEmpty(objJalmeDorTestValueObject2.m_objAttachRelation.m_strChargeItemID))
                                {
                                    // m_strGetTypeID resolves the type from the item's charge item
                                    // ID for this hjalriria. Its result is stored as returned, so
                                    // an empty string leaves the item still without a type.
                                    objJalmeDorTestValueObject2.m_strTypeID = m_strGetTypeID(objJalmeDorTestValueObject2.m_objAttachRelation.m_strChargeItemID, p_strHjalririaId);
                                }
                            }
                        }

                        //===================
                        clsRisInterface jalmeDorTestInfSrv = new clsRisInterface();
                        // Only a result above zero counts as success. Zero or a negative value
                        // logs a fixed message and aborts with -98, and the order rows keep
                        // whatever attach IDs the lab pass gave them.
                        long lngRes_One = jalmeDorTestInfSrv.m_lngSend(ref objTestItemArr);
                        jalmeDorTestInfSrv = null;
                        if (lngRes_One > 0)
                        {
                            // Unlike the lab pass there is no break, so every matching order row
                            // gets the attach ID. Only the order's row number is trimmed; the
                            // item's m_strItemID is compared as it is. Example: rows numbered "5 "
                            // and "5" both match item ID "5", while item ID "5 " matches neither.
                            // A null RecipeOrderArr just skips the matching.
                            foreach (clsApplyRecord objTestItemArr_item in objTestItemArr)
                            {
                                if (RecipeOrderArr != null)
                                {
                                    foreach (clsOutpatientOrderRecipeDe_VO OutpatientOrderRecipeDe_VO in RecipeOrderArr)
                                    {
                                        if (OutpatientOrderRecipeDe_VO.m_strRowNo.Trim() == objTestItemArr_item.m_objAttachRelation.m_strItemID)
                                        {
                                            OutpatientOrderRecipeDe_VO.m_strAttachID = objTestItemArr_item.m_objAttachRelation.strATTACHID_VCHR;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            clsLogText objLog = new clsLogText();
                            objLog.LogError("检查申请单发送失败！");
                            ContextUtil.SetAbort();
                            return -98;
                        }
                    }
                }
                #endregion
                //生成结算流水号
                DateTime dateTimeNow = DateTime.Now;
                string ChargeNoAssi = "11";  //DB/CR
                // The settlement number is 14 digits in yyMMddHHmmssff form, then four characters
                // of OperEmp starting at index 3, then "11", for 20 characters in all. Example:
                // OperEmp "0001234" contributes "1234". OperEmp must be at least seven characters
                // long; a shorter value throws here and the catch returns -2.
                ChargeNo = dateTimeNow.ToString("yyMMddHHmmssff") + OPCharge_VO.OperEmp.Substring(3, 4) + ChargeNoAssi;

                #region 优惠卷，购物积分，预交金扣减
                // Parameter array for every single-row statement below. Each
                // CreateDatabaseParameter call reassigns it through out before the values for that
                // statement are set, so no values carry over between statements.
                IDataParameter[] objparam = null;
                decimal p_decAllMoney = 0;
                // Adds up the SBSUM amount of every invoice; Invoice_VOArr must not be null. The
                // total is used only in the points arithmetic of the marketing block. Example:
                // invoices of 80.30 and 45.30 give 125.60.
                for (int i = 0; i < Invoice_VOArr.Length; i++)
                {
                    p_decAllMoney += Invoice_VOArr[i].m_decSBSUM_MNY;
                }

                // The marketing block runs only for a non-empty usage list. A null or empty list
                // skips every coupon, card, account, points refund and task record statement.
                if (p_lstUseMoney != null && p_lstUseMoney.Count > 0)//优惠券,积分
                {
                    // strUser and strOpr keep the first non-empty user and operator IDs found in
                    // the list. After the loop, all account and points records are booked to those
                    // single values, even if later items carry other IDs.
                    string strUser = "";
                    string strOpr = "";
                    // Accumulators filled while walking the list and used after it: decUsePoints
                    // and decUseZfbNumber come from type "9" items, and decBackMoney from type "6"
                    // items.
                    decimal decUsePoints = 0;
                    decimal decUseZfbNumber = 0;//支付宝使用的分数
                    decimal decBackMoney = 0;//退款到预交金分数
                    foreach (Mkt.Tool.ValueObject.clsUseMoneyValueObject item in p_lstUseMoney)
                    {
                        if (string.IsNullOrEmpty(strUser))
                        {
                            strUser = item.m_strUserID;
                        }
                        if (string.IsNullOrEmpty(strOpr))
                        {
                            strOpr = item.m_strOperID;
                        }
                        // Cleared for each item. An item whose type is none of "9", "8", "7" or
                        // "6" runs no statement and adds to no total.
                        strSql = "";
                        objparam = null;
                        if (item != null)
                        {
                            // Type "9" items write nothing on their own; they only add to the
                            // totals used after the loop. Example: items with counts 50 and 30 and
                            // money 5 and 3 give decUsePoints 80 and decUseZfbNumber 8.
                            if (item.m_strType == "9")
                            {
                                //积分
                                //修改用户积分
                                decUsePoints += item.m_decUseTotalCount;
                                // The money total goes to amount_dec of the points refund row,
                                // while the point count goes to pointsum_int and into the account
                                // update.
                                decUseZfbNumber += item.m_decUseMoney;
                            }
                            else if (item.m_strType == "8")
                            {
                                // Marks the coupon relation row used (status 2) and stamps it with
                                // this settlement number, which is how a later refund finds it.
                                // The match is on hjalriria and relation ID only.
                                strSql = @"update t_web_couponrel t set t.status_int=2,t.chargeno_chr=?  --优惠券设置为已使用,同时加上结算单号,退款时使用
 where t.hjalririaid_vchr=? 
--and t.userid_vchr=? 
and t.relid_int=?";
                                //优惠券
                                objparam = null;
                                // Three values in placeholder order: the settlement number, the
                                // hjalriria ID and the relation ID from m_strSeqID. A statement
                                // error aborts with -10, while zero matched rows is not treated as
                                // an error.
                                objHRPServ.CreateDatabaseParameter(3, out objparam);
                                objparam[0].Value = ChargeNo;
                                objparam[1].Value = p_strHjalririaId;
                                objparam[2].Value = item.m_strSeqID;
                                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                                if (lngRes < 0)
                                {
                                    ContextUtil.SetAbort();
                                    return -10;
                                }
                                //没有修改优惠券表中的状态即视为用过，退款时会默认没过期
                            }
                            else if (item.m_strType == "6" || item.m_strType == "7")//充值卡，
                            {
                                // Types "6" and "7" both update the user money row and add a
                                // refund log row. Only type "6" adds its used money to
                                // decBackMoney, which is later taken off the account total.
                                if (item.m_strType == "6")
                                {
                                    decBackMoney += item.m_decUseMoney;
                                }
                                //充值卡，
                                strSql = @"update t_web_usermoney t --充值卡或者 押金
set t.denomination_dec=?,t.remainder_dec=? where t.id_vchr=? and t.hjalririaid_vchr=?";
                                // The denomination and remainder are set directly to the item's
                                // m_decSurplusCount and m_decCanReturnMoney; nothing is subtracted
                                // in SQL, so the row ends up holding exactly the caller's figures.
                                // The row is matched by m_strSeqID and hjalriria, and a failure
                                // aborts with -10.
                                objHRPServ.CreateDatabaseParameter(4, out objparam);
                                objparam[0].Value = item.m_decSurplusCount;
                                objparam[1].Value = item.m_decCanReturnMoney;
                                objparam[2].Value = item.m_strSeqID;
                                objparam[3].Value = p_strHjalririaId;
                                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                                if (lngRes < 0)
                                {
                                    ContextUtil.SetAbort();
                                    return -10;
                                }
                                // Each type "6" or "7" use also adds a t_web_oprrefund row tied to
                                // ChargeNo. It holds the user money row ID, the item's user and
                                // operator IDs, the used money, consumption type 0 and sysdate. A
                                // failure aborts with -10.
                                strSql = @"insert into t_web_oprrefund(id_vchr,userid_vchr,amount_dec,
consumptiontype,record_dat,hjalririaid_vchr,operid_vchr,chargeno_chr) values
(?,?,?,?,sysdate,?,?,?)";
                                objparam = null;
                                objHRPServ.CreateDatabaseParameter(7, out objparam);
                                objparam[0].Value = item.m_strSeqID;//充值卡，的用户表
                                objparam[1].Value = item.m_strUserID;//员工
                                objparam[2].Value = item.m_decUseMoney;
                                objparam[3].Value = 0;//消费,
                                objparam[4].Value = p_strHjalririaId;
                                objparam[5].Value = item.m_strOperID;
                                objparam[6].Value = ChargeNo;
                                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                                if (lngRes < 0)
                                {
                                    ContextUtil.SetAbort();
                                    return -10;
                                }
                            }
                        }
                    }

                    // Account and points records are written only when some type "6" money or type
                    // "9" points were used. A list with only coupons or type "7" items skips them,
                    // so no refund or task record is made for it.
                    if (decBackMoney != 0 || decUsePoints != 0)
                    {
                        // Drops the fraction before both later uses, so 125.60 becomes 125. The
                        // truncated total multiplied by p_decCangetByuse is the earned figure used
                        // in the account update and the task record.
                        p_decAllMoney = Math.Truncate(p_decAllMoney);//小数部分去掉
                        strSql = @"update t_web_userAccount a set a.totalaccount_dec=a.totalaccount_dec-?,a.totalpoints=a.totalpoints-? ,a.modify_dat=sysdate
where a.userid_vchr=? and a.hjalririaid_vchr=?";
                        objparam = null;
                        objHRPServ.CreateDatabaseParameter(4, out objparam);
                        // Only type "6" money is taken off totalaccount_dec; type "7" usage never
                        // reaches the account total.
                        objparam[0].Value = decBackMoney;
                        objparam[0].DbType = DbType.Decimal;
                        // The value bound here is decUsePoints minus the earned figure, and the
                        // SQL subtracts it from totalpoints. Example: decUsePoints −80, total 125
                        // and rate 0.5 give −80 − 62.5 = −142.5, so totalpoints rises by 142.5.
                        // Both values are bound explicitly as Decimal.
                        objparam[1].Value = decUsePoints - p_decAllMoney * p_decCangetByuse;//积分默认是负数
                        objparam[1].DbType = DbType.Decimal;
                        objparam[2].Value = strUser;
                        objparam[3].Value = p_strHjalririaId;
                        // The account row is matched by the first user ID and the hjalriria ID; a
                        // statement error aborts with -10.
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                        if (lngRes < 0)
                        {
                            ContextUtil.SetAbort();
                            return -10;
                        }
                        objHRPServ.m_lngGetSequences("seq_web_pointsrefundid", out lngCmdRes);
                        strSql = @"insert into t_web_pointsrefund(id_vchr,userid_vchr,descpt_vchr,amount_dec,pointsum_int,record_dat,
hjalririaid_vchr,operid_vchr,chargeno_chr,status_int) values
(?,?,?,?,?,sysdate,?,?,?,1)";
                        objparam = null;
                        // Eight bound values; sysdate and status 1 are literals in the SQL. The
                        // row gets the drawn sequence value as ID, a fixed description text, the
                        // type "9" money total as amount_dec and the type "9" point total as
                        // pointsum_int.
                        objHRPServ.CreateDatabaseParameter(8, out objparam);
                        objparam[0].Value = lngCmdRes;
                        objparam[1].Value = strUser;
                        objparam[2].Value = "收费处结账";
                        objparam[3].Value = decUseZfbNumber;
                        objparam[4].Value = decUsePoints;
                        objparam[5].Value = p_strHjalririaId;
                        objparam[6].Value = strOpr;
                        objparam[7].Value = ChargeNo;

                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                        if (lngRes < 0)
                        {
                            ContextUtil.SetAbort();
                            return -1998;
                        }

                        // Looks up the task (basetasktype 6) for this hjalriria. If several match,
                        // the first row is used. If none match, an empty task ID is still
                        // recorded. A failed query returns -1997.
                        string strTask = @"select t.id_vchr from t_web_pointtasks t
where t.isexpire_int=1
and t.isdeleted=0
and t.basetasktype_int=6
and t.hjalririaid_vchr = ?";
                        DataTable dtbTask = new DataTable();
                        string strTaskID = ""; ;
                        objparam = null;
                        objHRPServ.CreateDatabaseParameter(1, out objparam);
                        objparam[0].Value = p_strHjalririaId;
                        // Only a result above zero counts as success here, so a zero result also
                        // aborts with -1997.
                        lngRes = objHRPServ.lngGetDataTableWithParameters(strTask, out dtbTask, objparam);
                        if (lngRes > 0)
                        {
                            if (dtbTask.Rows.Count > 0)
                            {
                                strTaskID = dtbTask.Rows[0]["id_vchr"].ToString();
                            }
                        }
                        else
                        {
                            ContextUtil.SetAbort();
                            return -1997;
                        }

                        // The task record reuses ChargeNo as its own ID, uses status 1 and the
                        // first user ID, and records the earned points, which are the truncated
                        // total times the rate. Example: 125 × 0.1 gives 12.5. A failure aborts
                        // with -1998, the same code as the refund insert.
                        strSql = @"insert into t_web_usertaskrecords
(id_vchr,taskid_vchr,taskstatus_int,userid_vchr,record_dat,hjalririaid_vchr,pointcount_dec) values
(?,?,?,?,sysdate,?,?)";
                        objparam = null;
                        objHRPServ.CreateDatabaseParameter(6, out objparam);
                        objparam[0].Value = ChargeNo;
                        objparam[1].Value = strTaskID;
                        objparam[2].Value = 1;
                        objparam[3].Value = strUser;
                        objparam[4].Value = p_strHjalririaId;
                        objparam[5].Value = p_decAllMoney * p_decCangetByuse;

                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                        if (lngRes < 0)
                        {
                            ContextUtil.SetAbort();
                            return -1998;
                        }
                    }
                }
                #endregion
                //初始化
                string strGroupID = "";
                // Shared result table for the lookups in the recipe loop; each query reassigns it
                // through out.
                DataTable DataTableTmp = null;
                // The first recipe's ID is the common key of this settlement. It is the seqid of
                // every relation row, the fallback for order, detail and deduction rows with a
                // blank recipe ID, the value sent to the LIS and PACS tables, and the recipe ID on
                // every invoice. OutPatientRecipe_VOArr must hold at least one element.
                string strRecipeID = OutPatientRecipe_VOArr[0].m_strOutpatRecipeID;
                // Only the first recipe's send window info is kept; it is written to every invoice
                // header.
                string strMedWindId = OutPatientRecipe_VOArr[0].strMedsendwininfo;

                clsSvc_OPCharge_Query objClsSvc_OPCharge_QueryService = new clsSvc_OPCharge_Query();
                // m_blnVerifyRecipeStatus checks the whole recipe array before any recipe row is
                // written, and false aborts with -1. The marketing statements above have already
                // executed by the time this check runs.
                bool blnRes = objClsSvc_OPCharge_QueryService.m_blnVerifyRecipeStatus(OutPatientRecipe_VOArr, p_strHjalririaId);
                if (!blnRes)
                {
                    // Disposed here because this exit skips the Dispose call at the end of the try
                    // block.
                    objClsSvc_OPCharge_QueryService.Dispose();
                    objClsSvc_OPCharge_QueryService = null;
                    ContextUtil.SetAbort();
                    return -1;
                }
                #region 更新本次收费发票及流水号信息
                //============================
                if (p_blnGreenRecipe)
                {
                    // Builds one placeholder per recipe for the IN list. Example: three recipes
                    // give "?,?,?", and the query then binds four values, the last being the
                    // hjalriria ID. Recipe IDs are bound as parameters and never concatenated into
                    // the SQL.
                    int intOPCharge_VO = OutPatientRecipe_VOArr.Length;
                    string strChargeNoStr = string.Empty;
                    for (int i = 0; i < intOPCharge_VO; i++)
                    {
                        if (i == 0)
                        {
                            strChargeNoStr = "?";
                        }
                        else
                        {
                            strChargeNoStr += ",?";
                        }
                    }
                    //需要对绿处方进行判断是否真的绿处方
                    string strXml = "select a.outpatrecipeid_chr from t_opr_outpatientrecipe a where a.outpatrecipeid_chr in (" + strChargeNoStr + ") and hjalririaid_chr = ?";
                    DataTable dt_XML = null;
                    // The parameter count is the number of recipes plus one. Indexes 0 to n−1 get
                    // the recipe IDs in array order, and index n gets the hjalriria ID.
                    objHRPServ.CreateDatabaseParameter(intOPCharge_VO + 1, out objparam);
                    for (int i = 0; i < intOPCharge_VO; i++)
                    {
                        objparam[i].Value = OutPatientRecipe_VOArr[i].m_strOutpatRecipeID;
                    }
                    objparam[intOPCharge_VO].Value = p_strHjalririaId;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strXml, out dt_XML, objparam);
                    if (lngRes > 0)
                    {
                        if (dt_XML != null && dt_XML.Rows.Count == intOPCharge_VO)
                        {
                            // A caller's green flag survives only if every passed recipe ID
                            // already exists in t_opr_outpatientrecipe for this hjalriria; row
                            // count must equal array length. A duplicate ID in the array lowers
                            // the count and turns the flag off. If the query itself fails, the
                            // caller's value is kept. The lab and imaging sends above ran earlier
                            // against the unverified flag, so a caller that passes true skips them
                            // even when the flag is turned off here.
                            p_blnGreenRecipe = true;
                        }
                        else
                        {
                            // Once cleared, the flag stays off for the rest of the method, so the
                            // non-green path runs: send-machine data, recipe headers, order and
                            // typed detail rows, send rows and stock deduction are all written.
                            p_blnGreenRecipe = false;
                        }
                    }
                }
                //如果不为绿处方则需要更新发药机附件数据
                if (!p_blnGreenRecipe)
                {
                    // Send-machine data is saved only for non-green settlements. A failure aborts
                    // the settlement with -2.
                    lngRes = m_lngSaveRecipeSend(OPCharge_VO.PatientID,
                                p_objWMSendArr, p_objCMSendArr, p_strHjalririaId);
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                        return -2;
                    }
                }
                //============================
                foreach (clsOutPatientRecipe_VO OutPatientRecipe_VO in OutPatientRecipe_VOArr)
                {
                    //获取医生科室分类
                    lngRes = objClsSvc_OPCharge_QueryService.m_lngGetDoctorGroupId(OutPatientRecipe_VO.m_strDoctorID, p_strHjalririaId,
                        out strGroupID);
                    //保存关系表-7.5
                    strSql = @"select a.seqid, a.outpatrecipeid_chr, b.greenflag_int
                              from t_opr_reciperelation a, t_opr_outpatientrecipe b
                             where a.outpatrecipeid_chr = b.outpatrecipeid_chr
                               and a.seqid = ?
                               and a.outpatrecipeid_chr = ? and a.hjalririaid_chr = ? and b.hjalririaid_chr = ?";
                    // Each recipe first gets its doctor's group ID into strGroupID. After the loop
                    // that variable holds the last recipe's value, which goes to the charge header
                    // and every invoice. The relation lookup joins relation and recipe rows on
                    // recipe ID, with seqid fixed to the first recipe's ID for every recipe.
                    objHRPServ.CreateDatabaseParameter(4, out objparam);
                    objparam[0].Value = strRecipeID;
                    objparam[1].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                    objparam[2].Value = p_strHjalririaId;
                    objparam[3].Value = p_strHjalririaId;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out DataTableTmp, objparam);
                    // DataTableTmp must be non-null after the query, and its row count picks the
                    // branch. Only the first row's greenflag_int decides: a green relation is
                    // stamped only if it still holds the '*' placeholder, while any other existing
                    // relation gets ChargeNo and mcflag_int 1 unconditionally.
                    if (DataTableTmp.Rows.Count > 0)
                    {
                        //增加绿处方情况的判断，防止发行绿处方表中附件嵌套
                        if (DataTableTmp.Rows[0]["greenflag_int"].ToString() == "1")
                        {
                            // The '*' condition keeps a green relation that already carries a
                            // settlement number from being re-stamped. Zero affected rows is not
                            // an error here.
                            strSql = @"update t_opr_reciperelation set chargeno_chr = ? where chargeno_chr = '*' and seqid = ? and outpatrecipeid_chr = ? and hjalririaid_chr = ?";
                            objHRPServ.CreateDatabaseParameter(4, out objparam);
                            objparam[0].Value = ChargeNo;
                            objparam[1].Value = strRecipeID;
                            objparam[2].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                            objparam[3].Value = p_strHjalririaId;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                        }
                        else
                        {
                            strSql = @"update t_opr_reciperelation set mcflag_int = 1, chargeno_chr = ? where seqid = ? and outpatrecipeid_chr = ? and hjalririaid_chr = ?";
                            objHRPServ.CreateDatabaseParameter(4, out objparam);
                            objparam[0].Value = ChargeNo;
                            objparam[1].Value = strRecipeID;
                            objparam[2].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                            objparam[3].Value = p_strHjalririaId;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                        }
                    }
                    else
                    {
                        // No relation row exists yet, so one is inserted with the first recipe ID
                        // as seqid, this recipe's ID and ChargeNo. mcflag_int is not set on this
                        // path.
                        strSql = @"insert into t_opr_reciperelation (seqid, outpatrecipeid_chr, chargeno_chr,hjalririaid_chr)                                                              
                                                              values (?, ?, ?, ?)";
                        objHRPServ.CreateDatabaseParameter(4, out objparam);
                        objparam[0].Value = strRecipeID;
                        objparam[1].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                        objparam[2].Value = ChargeNo;
                        objparam[3].Value = p_strHjalririaId;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                    }
                    //不是绿处方，修改处方时删除处方明细
                    if (!p_blnGreenRecipe)
                    {
                        // Runs for each non-green recipe before its header row is inserted and
                        // before the detail rows are bulk-saved further down.
                        m_mthDeleteRecipeDetail(OutPatientRecipe_VO.m_strOutpatRecipeID, p_strHjalririaId);
                    }
                    //判断是否为第一次开医嘱:是则type置为1不是则置为2
                    if (!p_blnGreenRecipe)
                    {
                        // Looks for recipes from today for the same patient and doctor that are
                        // already in status 2 with recipe flag 1. If none are found, m_intType is
                        // set to 1. Otherwise it keeps the caller's value, which the insert below
                        // stores in recipeflag_int.
                        strSql = @"select t.pstauts_int,t.recipeflag_int,t.*,t.rowid
                                from t_opr_outpatientrecipe t
                                where t.patientid_chr = ?
                                and t.diagdr_chr = ?
                                and t.recorddate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss') and to_date (?, 'yyyy-mm-dd hh24:mi:ss') 
                                and t.pstauts_int = 2
                                and t.recipeflag_int = 1
                                and t.hjalririaid_chr = ?";
                        objHRPServ.CreateDatabaseParameter(5, out objparam);
                        objparam[0].Value = OutPatientRecipe_VO.m_strPatientID;
                        objparam[1].Value = OutPatientRecipe_VO.m_strDoctorID;
                        // The day window is built from ToShortDateString plus fixed times, so the
                        // server's short date pattern must match yyyy-mm-dd for to_date to parse
                        // both bounds.
                        objparam[2].Value = System.DateTime.Now.ToShortDateString() + " 00:00:00";
                        objparam[3].Value = System.DateTime.Now.ToShortDateString() + " 23:59:59";
                        objparam[4].Value = p_strHjalririaId;
                        lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out DataTableTmp, objparam);
                        if (DataTableTmp.Rows.Count == 0)
                        {
                            OutPatientRecipe_VO.m_intType = 1;
                        }

                        //保存门诊处方总表-7.1
                        strSql = @"insert into t_opr_outpatientrecipe
  (outpatrecipeid_chr,patientid_chr,createdate_dat,registerid_chr,diagdr_chr,
   diagdept_chr,recordemp_chr,recorddate_dat,pstauts_int,paytypeid_chr,
   recipeflag_int,groupid_chr,casehisid_chr,type_int,createtype_int,
   deptmed_int,archtakeflag_int,opfurtherdiag_int,confirmdesc_vchr,recipeorgdate_dat,
   wmisused_int,hjalririaid_chr,barcode_chr,ishjalririarecipe,package_type_int,paymentpointtime_dat,operatedept_chr,manualcorrectionflag_int)
values
  (?,?,to_date(?, 'yyyy-mm-dd hh24:mi:ss'),?,?,
   ?,?,to_date(?, 'yyyy-mm-dd hh24:mi:ss'),?,?,
   ?,?,?,?,?,
   ?,?,?,?,?,
   ?,?,seq_barcode.nextval,?,?,sysdate,?,?)
";
                        // 26 bound values in column order. barcode_chr comes from
                        // seq_barcode.nextval and paymentpointtime_dat from sysdate, so neither
                        // has a parameter. By position, m_intType lands in recipeflag_int and
                        // m_strRecipeType in type_int.
                        objHRPServ.CreateDatabaseParameter(26, out objparam);
                        objparam[0].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                        objparam[1].Value = OutPatientRecipe_VO.m_strPatientID;
                        // m_strCreateDate is bound as text, so it must be in yyyy-mm-dd hh24:mi:ss
                        // form for to_date.
                        objparam[2].Value = OutPatientRecipe_VO.m_strCreateDate;
                        objparam[3].Value = OutPatientRecipe_VO.m_strRegisterID;
                        objparam[4].Value = OutPatientRecipe_VO.m_strDoctorID;
                        objparam[5].Value = OutPatientRecipe_VO.m_strDepID;
                        objparam[6].Value = OutPatientRecipe_VO.m_strOperatorID;
                        // The record date is the shared timestamp, formatted to match the to_date
                        // pattern, so it agrees with the time embedded in ChargeNo to the second.
                        objparam[7].Value = dateTimeNow.ToString("yyyy-MM-dd HH:mm:ss");
                        objparam[8].Value = OutPatientRecipe_VO.m_intPStatus;
                        objparam[9].Value = OutPatientRecipe_VO.m_strPatientType;
                        objparam[10].Value = OutPatientRecipe_VO.m_intType;
                        objparam[11].Value = strGroupID;
                        objparam[12].Value = OutPatientRecipe_VO.m_strCaseHistoryID;
                        objparam[13].Value = OutPatientRecipe_VO.m_strRecipeType;
                        objparam[14].Value = OutPatientRecipe_VO.intCreatetype;
                        objparam[15].Value = OutPatientRecipe_VO.intDeptmed;
                        // archtakeflag_int is forced to 1 when the create type is 1 and the
                        // register ID is not blank; otherwise the caller's intArchtakeflag is
                        // kept. Example: create type 1 with a register ID stores 1, and create
                        // type 2 stores intArchtakeflag. m_strRegisterID is trimmed, so it must
                        // not be null when the create type is 1.
                        if (OutPatientRecipe_VO.intCreatetype == 1
                            && OutPatientRecipe_VO.m_strRegisterID.Trim() != string.Empty)
                        {
                            objparam[16].Value = 1;
                        }
                        else
                        {
                            objparam[16].Value = OutPatientRecipe_VO.intArchtakeflag;
                        }
                        objparam[17].Value = OutPatientRecipe_VO.opfurtherdiagflag;
                        objparam[18].Value = OutPatientRecipe_VO.m_strConfirmDesc;
                        // An empty original date falls back to the shared timestamp. Any other
                        // text is parsed by Convert.ToDateTime, and text it cannot parse throws
                        // into the catch, which returns -2.
                        if (OutPatientRecipe_VO.m_strRecipeOrgDate == string.Empty)
                        {
                            objparam[19].Value = dateTimeNow;
                        }
                        else
                        {
                            objparam[19].Value = Convert.ToDateTime(OutPatientRecipe_VO.m_strRecipeOrgDate);
                        }
                        // The booleans m_blnWmIsUse and blHjalriria are stored as 1 or 0.
                        objparam[20].Value = OutPatientRecipe_VO.m_blnWmIsUse ? 1 : 0;
                        objparam[21].Value = p_strHjalririaId;
                        objparam[22].Value = OutPatientRecipe_VO.blHjalriria ? 1 : 0;
                        // package_type_int comes from the first detail row for every recipe, so
                        // RecipeDetail_VOArr must hold at least one element on the non-green path.
                        objparam[23].Value = RecipeDetail_VOArr[0].m_Prescriptiontype;
                        objparam[24].Value = OPCharge_VO.OperID;
                        objparam[25].Value = OutPatientRecipe_VO.IsManualCorrectionFlag;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                    }
                    else
                    {
                        //更新绿处方的收费时间
                        strSql = @"update t_opr_outpatientrecipe b set b.recorddate_dat = sysdate, b.pstauts_int = 2,b.paymentpointtime_dat=sysdate where b.greenflag_int = 1 and b.outpatrecipeid_chr = ? and b.hjalririaid_chr = ?";
                        // A green recipe row already exists, so only its record time, status 2 and
                        // payment time are set, and only where greenflag_int is 1.
                        objHRPServ.CreateDatabaseParameter(2, out objparam);
                        objparam[0].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                        objparam[1].Value = p_strHjalririaId;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                    }
                    //更新附件审核状态为已收费
                    strSql = @"update t_opr_attachrelation set status_int = 1 where sourceitemid_vchr = ? and hjalririaid_chr = ?";
                    // Every attachment relation whose source item is this recipe is marked status
                    // 1 on both the green and the non-green path.
                    objHRPServ.CreateDatabaseParameter(2, out objparam);
                    objparam[0].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                    objparam[1].Value = p_strHjalririaId;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);

                    //如果配置6020 设置为启用则在收费时还要发送检查申请，所有外部pacs都需要配置）
                    if (p_strHjalririaId.Equals("0000506"))
                    {
                        // Runs only for this one hjalriria ID. The setting is read from the first
                        // column of the first row.
                        strSql = @"select a.setstatus_int from t_sys_setting a where a.setid_chr = '6020' and a.hjalririaid_chr = ?";
                        DataTable objDT_Show = null;
                        objHRPServ.CreateDatabaseParameter(1, out objparam);
                        objparam[0].Value = p_strHjalririaId;
                        lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out objDT_Show, objparam);
                        // Only the value "1" triggers the update. A null table, no rows or any
                        // other value leaves coststatus_int unchanged.
                        if (objDT_Show != null && objDT_Show.Rows.Count > 0 && objDT_Show.Rows[0][0].ToString().Equals("1"))
                        {
                            strSql = @"update t_gtpacs_apply t set t.coststatus_int = 1 where sourceitemid_vchr = ? and hjalririaid_chr = ?";
                            objHRPServ.CreateDatabaseParameter(2, out objparam);
                            objparam[0].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                            objparam[1].Value = p_strHjalririaId;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                        }
                    }

                    //检验-确认状态
                    jalmeDor.Mt.Interface.Server.clsLisInterface objLis = null;
                    // Construction of the lab interface is guarded, so if it throws, the
                    // charge-status update is skipped for this recipe and the settlement goes on.
                    try
                    {
                        objLis = new jalmeDor.Mt.Interface.Server.clsLisInterface();
                    }
                    catch
                    {
                    }
                    if (objLis != null)
                    {
                        string strIControLisMsg = string.Empty;
                        // The status record carries this recipe's ID and the first invoice number,
                        // so every recipe in the loop reports the same invoice number.
                        clsInfChargeStatus_VO objInfChargeStatus = new clsInfChargeStatus_VO();
                        objInfChargeStatus.m_strOutPatrecipeID = OutPatientRecipe_VO.m_strOutpatRecipeID;
                        objInfChargeStatus.m_strINVOICENO = Invoice_VOArr[0].m_strINVOICENO_VCHR;
                        try
                        {
                            // A false result aborts with -100. An exception thrown by the call is
                            // caught by the empty catch below, and the loop continues with the
                            // next step.
                            bool IControLisInterfaceRes = objLis.m_blnUpdateChargeStatus(objInfChargeStatus, LisPatientType.Outpatient, p_enmHjalriria, p_strHjalririaId,
                               ref  strIControLisMsg);
                            objLis = null;
                            if (IControLisInterfaceRes == false)
                            {
                                ContextUtil.SetAbort();
                                return -100;
                            }
                        }
                        catch
                        {
                        }
                    }
                    objLis = null;
                    //==========================申请单修改收费状态====================
                    if (m_strHjalririaCode == "0000572")
                    {
                        strSql = @"update t_patientandstudyinfo a set a.charged = 1 where a.studypatientin = ? and a.hjalririaid_chr = ?";
                        objHRPServ.CreateDatabaseParameter(2, out objparam);
                        objparam[0].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                        objparam[1].Value = p_strHjalririaId;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                    }
                    else
                    {
                        // The second form matches on checkapply_vchr, not on the recipe ID, so it
                        // depends on the recipe IDs the invoices carry at this point.
                        strSql = @"update t_patientandstudyinfo set studystate = 0, chargedatetime = to_date (?,'yyyy-mm-dd hh24:mi:ss'),status_int = 1 where checkapply_vchr = ? and hjalririaid_chr = ?";
                        //更新ris的收费时间
                        for (int i = 0; i < Invoice_VOArr.Length; i++)
                        {
                            objHRPServ.CreateDatabaseParameter(3, out objparam);
                            // The time is text from DateTime.Now.ToString(), so the server's
                            // default date format must match yyyy-mm-dd hh24:mi:ss for to_date.
                            objparam[0].Value = System.DateTime.Now.ToString();
                            // The invoices still hold their incoming m_strOUTPATRECIPEID_CHR here.
                            // The invoice loop further down overwrites it with the first recipe
                            // ID, so this update has to stay before that loop.
                            objparam[1].Value = Invoice_VOArr[i].m_strOUTPATRECIPEID_CHR;
                            objparam[2].Value = p_strHjalririaId;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                        }
                    }

                    // For this hjalriria code, both study tables are also flagged charged by recipe
                    // ID and get sysdate as the charge time. This happens on top of the update
                    // just above.
                    if (m_strHjalririaCode == "0000506")
                    {
                        // Only the _b table also resets readed to '0'; both tables get charged 1
                        // and sysdate as the charge time.
                        strSql = @"update t_patientandstudyinfo_b a set a.charged = 1 , a.readed = '0',
                                    a.CHARGEDATETIME=sysdate where a.studypatientin = ? and a.hjalririaid_chr = ?";

                        objHRPServ.CreateDatabaseParameter(2, out objparam);
                        objparam[0].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                        objparam[1].Value = p_strHjalririaId;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);

                        strSql = @"update t_patientandstudyinfo a set a.charged = 1,
                                    a.CHARGEDATETIME=sysdate where a.studypatientin = ? and a.hjalririaid_chr = ?";

                        objHRPServ.CreateDatabaseParameter(2, out objparam);
                        objparam[0].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                        objparam[1].Value = p_strHjalririaId;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                    }    

                    //==========================申请单修改收费状态完成====================
                    if (!p_blnGreenRecipe)
                    {
                        // This recipe's existing order rows are deleted whenever any orders were
                        // passed, and the full RecipeOrderArr is bulk-inserted after the loop, so
                        // the delete must come first. RecipeOrderArr must not be null.
                        if (RecipeOrderArr.Count > 0)
                        {
                            strSql = @"delete from t_opr_outpatient_orderdic a where a.outpatrecipeid_chr = ? and a.hjalririaid_chr = ?";
                            objHRPServ.CreateDatabaseParameter(2, out objparam);
                            objparam[0].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                            objparam[1].Value = p_strHjalririaId;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                        }
                        //保存调度主表-7.3
                        foreach (clsMedrecipesend_VO Medrecipesend_VO in MedicineSendArr)
                        {
                            // Each send entry's recipe ID is overwritten with the current recipe
                            // before its insert, so the same entries are written once per
                            // non-green recipe. Example: two recipes and one send entry give two
                            // t_opr_medrecipesend rows, one per recipe ID.
                            Medrecipesend_VO.m_strOUTPATRECIPEID_CHR = OutPatientRecipe_VO.m_strOutpatRecipeID;

                            strSql = @"insert into t_opr_medrecipesend
                                                (outpatrecipeid_chr, recipetype_int, medstoreid_chr,
                                                 windowid_chr, pstatus_int, senddate_dat, sendemp_chr, sendwindowid,hjalririaid_chr
                                                )
                                         values (?, ?, ?,
                                                 ?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'), ?, ? ,?
                                                )";
                            // Nine values in column order. The send date is bound as text for the
                            // yyyy-mm-dd hh24:mi:ss to_date pattern.
                            objHRPServ.CreateDatabaseParameter(9, out objparam);
                            objparam[0].Value = Medrecipesend_VO.m_strOUTPATRECIPEID_CHR;
                            objparam[1].Value = Medrecipesend_VO.m_strRECIPETYPE_INT;
                            objparam[2].Value = Medrecipesend_VO.m_strMedstroeID_CHR;
                            objparam[3].Value = Medrecipesend_VO.m_strWINDOWID_CHR;
                            objparam[4].Value = Medrecipesend_VO.m_intPSTATUS_INT;
                            objparam[5].Value = Medrecipesend_VO.m_strSENDDATE_DAT;
                            objparam[6].Value = Medrecipesend_VO.m_strSENDEMP_CHR;
                            objparam[7].Value = Medrecipesend_VO.m_strSendWINDOWID_CHR;
                            objparam[8].Value = p_strHjalririaId;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                        }
                    }
                }
                #endregion
                #region 发送接口信息
                //================================================
                //LIS接口
                if (LisInterfaceArr.Count > 0)
                {
                    // One lis_getyz row is written per entry, and LisInterfaceArr must not be
                    // null. Each entry must be a clsLISInterface1_VO: a failed as-cast gives null,
                    // and the first property read then throws into the catch, which returns -2.
                    for (int i = 0; i < LisInterfaceArr.Count; i++)
                    {
                        strSql = @"insert into lis_getyz
                                            (pat_name, pat_sex, pat_age, pat_dept_name, pat_dept_code,
                                             pat_bed_no, pat_zyh, pat_cardno, pat_times, pat_itemcode,
                                             pat_itemprice, pat_itemname, pat_itemnum, pat_yzh, pat_sf_flag,
                                             pat_exec_datetime, pat_doctor, pat_doctor_code,
                                             pat_diag, pat_fc_flag, pat_type, pat_print_flag, pat_rcpt_no  ,hjalririaid_chr
                                            )
                                     values (?, ?, ?, ?, ?,
                                             ?, ?, ?, ?, ?,
                                             ?, ?, ?, ?, ?,
                                             sysdate, ?, ?,
                                             ?, ?, ?, 0, ?  ,?
                                            )";

                        // 22 bound values. pat_exec_datetime is sysdate and pat_print_flag is the
                        // literal 0 in the SQL.
                        objHRPServ.CreateDatabaseParameter(22, out objparam);
                        clsLISInterface1_VO objLISInterface_VO = LisInterfaceArr[i] as clsLISInterface1_VO;
                        objparam[0].Value = objLISInterface_VO.pat_name;
                        objparam[1].Value = objLISInterface_VO.pat_sex;
                        objparam[2].Value = objLISInterface_VO.pat_age;
                        objparam[3].Value = objLISInterface_VO.pat_dept_name;
                        objparam[4].Value = objLISInterface_VO.pat_dept_code;
                        objparam[5].Value = objLISInterface_VO.pat_bed_no;
                        // pat_zyh takes the settlement's first recipe ID, not a value from the
                        // entry.
                        objparam[6].Value = strRecipeID;
                        objparam[7].Value = objLISInterface_VO.pat_cardno;
                        objparam[8].Value = objLISInterface_VO.pat_times;
                        objparam[9].Value = objLISInterface_VO.pat_itemcode;
                        objparam[10].Value = objLISInterface_VO.pat_itemprice;
                        objparam[11].Value = objLISInterface_VO.pat_itemname;
                        objparam[12].Value = objLISInterface_VO.pat_itemnum;
                        objparam[13].Value = objLISInterface_VO.pat_yzh;
                        // pat_sf_flag is the fixed value "1" for every row, and pat_rcpt_no below
                        // gets the first invoice number.
                        objparam[14].Value = "1";
                        objparam[15].Value = objLISInterface_VO.pat_doctor;
                        objparam[16].Value = objLISInterface_VO.pat_doctor_code;
                        objparam[17].Value = objLISInterface_VO.pat_diag;
                        objparam[18].Value = objLISInterface_VO.pat_fc_flag;
                        objparam[19].Value = objLISInterface_VO.pat_type;
                        objparam[20].Value = Invoice_VOArr[0].m_strINVOICENO_VCHR;
                        objparam[21].Value = p_strHjalririaId;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                    }
                }

                //PACS接口
                if (PacsInterfaceArr.Count > 0)
                {
                    // One t_patientandstudyinfo row is written per entry, under the same null and
                    // cast rules as the LIS rows.
                    for (int i = 0; i < PacsInterfaceArr.Count; i++)
                    {
                        strSql = @"insert into t_patientandstudyinfo
                                            (patientid, patientnamechinese, patientsex, patientage, ageunit,
                                             appliephysician, appliedepartment, studybodypart,
                                             clinicdiagnose, clinicsymptom, studyrequesmemo, studypatientin,
                                             studypatientbed, payquantity, telephone, othercontact,
                                             studypatientout, idchina, charged, checkapply_vchr, applydate_dat,hjalririaid_chr
                                            )
                                     values (?, ?, ?, ?, ?,
                                             ?, ?, ?,
                                             ?, ?, ?, ?,
                                             ?, ?, ?, ?,
                                             ?, ?, ?, lpad(seq_orderexecid.nextval, 18, '0'), sysdate,?
                                            )";
                        // 20 bound values. checkapply_vchr is the next seq_orderexecid value
                        // left-padded with zeros to 18 characters, so 4521 becomes 00000000000000
                        // followed by 4521, and applydate_dat is sysdate.
                        objHRPServ.CreateDatabaseParameter(20, out objparam);
                        clsPACSInterface_VO objPACSInterface_VO = PacsInterfaceArr[i] as clsPACSInterface_VO;
                        objparam[0].Value = objPACSInterface_VO.patientid;
                        objparam[1].Value = objPACSInterface_VO.patientnamechinese;
                        objparam[2].Value = objPACSInterface_VO.patientsex;
                        objparam[3].Value = objPACSInterface_VO.patientage;
                        objparam[4].Value = objPACSInterface_VO.ageunit;
                        objparam[5].Value = objPACSInterface_VO.appliephysician;
                        objparam[6].Value = objPACSInterface_VO.appliedepartment;
                        objparam[7].Value = objPACSInterface_VO.studybodypart;
                        objparam[8].Value = objPACSInterface_VO.clinicdiagnose;
                        objparam[9].Value = objPACSInterface_VO.clinicsymptom;
                        objparam[10].Value = objPACSInterface_VO.studyrequesmemo;
                        // studypatientin takes the first recipe ID, and charged is set to "1" for
                        // every new study row.
                        objparam[11].Value = strRecipeID;
                        objparam[12].Value = objPACSInterface_VO.studypatientbed;
                        objparam[13].Value = objPACSInterface_VO.payquantity;
                        objparam[14].Value = objPACSInterface_VO.telephone;
                        objparam[15].Value = objPACSInterface_VO.othercontact;
                        objparam[16].Value = objPACSInterface_VO.studypatientout;
                        objparam[17].Value = objPACSInterface_VO.idchina;
                        objparam[18].Value = "1";
                        objparam[19].Value = p_strHjalririaId;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                    }
                }

                //HIS-RIS接口
                ArrayList SendApplyArr = null;
                ArrayList ExamineArr = null;
                ArrayList OtherArr = null;
                ArrayList ExecArr = null;
                ArrayList DrugArr = null;
                ArrayList MaterialArr = null;
                List<clsRecipeDetail_VO> MarketDrugArr = null;
                List<clsRecipeDetail_VO> MarketMaterialArr = null;
                // Column cursor shared by every bulk save below. It is reset to -1 for each row
                // and pre-incremented on each assignment, so the nth assignment fills column n−1.
                int intIndex = 0;
                {
                    // Orders are saved only on the non-green path, after the per-recipe delete
                    // above. Each row carries the attach IDs the lab and imaging sends wrote at
                    // the start.
                    if (RecipeOrderArr.Count > 0 && !p_blnGreenRecipe)
                    {
                        //保存医嘱表--7.2
                        strSql = @"insert into t_opr_outpatient_orderdic
                                        (orderid_int, outpatrecipeid_chr, tableindex_int, orderque_int,
                                         orderdicid_chr, orderdicname_vchr, spec_vchr, qty_dec,
                                         attachid_vchr, sampleid_vchr, checkpartid_vchr, pricemny_dec,
                                         totalmny_dec, attachorderid_vchr, attachorderbasenum_dec,
                                         sbbasemny_dec, execdeptid_chr, execdeptname_vchr, billrowno_int, quickflag_int,desc_vchr,hjalririaid_chr
                                        )
                                 values (seq_recipeorderid.nextval, ?, ?, ?,
                                         ?, ?, ?, ?,
                                         ?, ?, ?, ?,
                                         ?, ?, ?,
                                         ?, ?, ?, ?, ? ,?, ?
                                        )";
                        // One DbType per bound column, 21 in all, in placeholder order.
                        // orderid_int comes from seq_recipeorderid and has no entry.
                        DbType[] types = new DbType[]{
                            DbType.String,
                            DbType.Int32,
                            DbType.Int32,
                            DbType.String,
                            DbType.String,
                            DbType.String,
                            DbType.Decimal,
                            DbType.String,
                            DbType.String,
                            DbType.String,
                            DbType.Decimal,
                            DbType.Decimal,
                            DbType.String,
                            DbType.Decimal,
                            DbType.Decimal,
                            DbType.String,
                            DbType.String,
                            DbType.Int32,
                            DbType.Int32,
                            DbType.String,
                            DbType.String                        
                        };
                        // Column-major buffer for m_lngSaveArrayWithParameters: the first index is
                        // the column and the second the row, so every column array is as long as
                        // RecipeOrderArr.
                        object[][] objSaveObject = new System.Object[21][];
                        for (int i = 0; i < objSaveObject.Length; i++)
                        {
                            objSaveObject[i] = new Object[RecipeOrderArr.Count];
                        }
                        for (int i = 0; i < RecipeOrderArr.Count; i++)
                        {
                            // Entries must be clsOutpatientOrderRecipeDe_VO, and a blank recipe ID
                            // falls back to the first recipe's ID.
                            clsOutpatientOrderRecipeDe_VO OutpatientOrderRecipeDe_VO = RecipeOrderArr[i] as clsOutpatientOrderRecipeDe_VO;
                            // Resetting the cursor for each row keeps the columns aligned; one
                            // missing or extra assignment would shift every later value of that
                            // row into the wrong column.
                            intIndex = -1;
                            objSaveObject[++intIndex][i] = OutpatientOrderRecipeDe_VO.m_strOutpatRecipeID.Trim() == string.Empty ? strRecipeID : OutpatientOrderRecipeDe_VO.m_strOutpatRecipeID;
                            objSaveObject[++intIndex][i] = OutpatientOrderRecipeDe_VO.m_strTableIndex;
                            objSaveObject[++intIndex][i] = OutpatientOrderRecipeDe_VO.m_strRowNo;
                            objSaveObject[++intIndex][i] = OutpatientOrderRecipeDe_VO.m_strOrderID;
                            objSaveObject[++intIndex][i] = OutpatientOrderRecipeDe_VO.m_strOrderName;
                            objSaveObject[++intIndex][i] = OutpatientOrderRecipeDe_VO.m_strOrderSpec;
                            objSaveObject[++intIndex][i] = OutpatientOrderRecipeDe_VO.m_decQty;
                            // The attach ID may be the value the lab or imaging pass wrote onto
                            // this order.
                            objSaveObject[++intIndex][i] = OutpatientOrderRecipeDe_VO.m_strAttachID;
                            objSaveObject[++intIndex][i] = OutpatientOrderRecipeDe_VO.m_strSampleID;
                            objSaveObject[++intIndex][i] = OutpatientOrderRecipeDe_VO.m_strCheckPartID;
                            objSaveObject[++intIndex][i] = OutpatientOrderRecipeDe_VO.m_decPriceMny;
                            objSaveObject[++intIndex][i] = OutpatientOrderRecipeDe_VO.m_decTotalMny;
                            objSaveObject[++intIndex][i] = OutpatientOrderRecipeDe_VO.m_strAttachOrderID;
                            objSaveObject[++intIndex][i] = OutpatientOrderRecipeDe_VO.m_decAttachOrderBaseNum;
                            objSaveObject[++intIndex][i] = OutpatientOrderRecipeDe_VO.m_decSbBaseMny;
                            objSaveObject[++intIndex][i] = OutpatientOrderRecipeDe_VO.m_strExecDeptID;
                            objSaveObject[++intIndex][i] = OutpatientOrderRecipeDe_VO.m_strExecDeptName;
                            // billrowno_int comes from m_strBillNo and is bound as Int32 per
                            // types[17].
                            objSaveObject[++intIndex][i] = OutpatientOrderRecipeDe_VO.m_strBillNo;
                            objSaveObject[++intIndex][i] = OutpatientOrderRecipeDe_VO.m_strQuickflag;
                            objSaveObject[++intIndex][i] = OutpatientOrderRecipeDe_VO.m_strDesc;
                            objSaveObject[++intIndex][i] = p_strHjalririaId;
                        }
                        lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSql, objSaveObject, types);
                    }

                    // The general detail rows are saved on both the green and the non-green path;
                    // RecipeDetail_VOArr must not be null.
                    if (RecipeDetail_VOArr.Length > 0)
                    {
                        SendApplyArr = new ArrayList();
                        ExamineArr = new ArrayList();
                        OtherArr = new ArrayList();
                        ExecArr = new ArrayList();
                        DrugArr = new ArrayList();
                        MaterialArr = new ArrayList();

                        MarketDrugArr = new List<clsRecipeDetail_VO>();
                        MarketMaterialArr = new List<clsRecipeDetail_VO>();

                        //如果为全部为绿处方则只需要保存门诊处方明细
                        strSql = @"insert into t_opr_oprecipeitemde
                                        (outpatrecipeid_chr, itemid_chr, qty_dec, unitid_chr, price_mny,
                                         tolprice_mny, discount_dec, recipetype_int, execdeptid_chr, billrowno_int,
                                         unittype_int, unitscale_dec, ispatientmed_int ,hjalririaid_chr  
                                        )
                                 values (?, ?, ?, ?, ?,
                                         ?, ?, ?, ?, ?,
                                         ?, ?, ?, ?
                                        )";
                        // 14 types for the 14 placeholders of t_opr_oprecipeitemde, in column
                        // order.
                        DbType[] types = new DbType[]{
                            DbType.String,
                            DbType.String,
                            DbType.Decimal,
                            DbType.String,
                            DbType.Decimal,
                            DbType.Decimal,
                            DbType.Decimal,
                            DbType.String,
                            DbType.String,
                            DbType.Int32,
                            DbType.String,
                            DbType.String,
                            DbType.Int32,
                            DbType.String
                        };

                        // 14 columns, each as long as the detail array, filled with the same
                        // cursor pattern as the orders.
                        object[][] objSaveObject = new System.Object[14][];
                        for (int i = 0; i < objSaveObject.Length; i++)
                        {
                            objSaveObject[i] = new Object[RecipeDetail_VOArr.Length];
                        }
                        for (int i = 0; i < RecipeDetail_VOArr.Length; i++)
                        {
                            // Routes each row by strType. 0001 goes to t_opr_outpatientpwmrecipede
                            // with show type 1, 0002 to the cm table, 0003 to chk, 0004 to test,
                            // 0005 to ops, 0006 to oth, and 0007 and 0008 to the pwm table with
                            // show types 7 and 8. A row of any other type is stored only in the
                            // general detail table.
                            switch (RecipeDetail_VOArr[i].strType)
                            {
                                case "0001":
                                    // m_strShowType is overwritten during routing, so the pwm
                                    // insert stores 1 for 0001 rows and 7 or 8 for the market
                                    // rows, whatever the caller set.
                                    RecipeDetail_VOArr[i].m_strShowType = "1";
                                    SendApplyArr.Add(RecipeDetail_VOArr[i]);
                                    break;
                                case "0002":
                                    ExamineArr.Add(RecipeDetail_VOArr[i]);
                                    break;
                                case "0003":
                                    OtherArr.Add(RecipeDetail_VOArr[i]);
                                    break;
                                case "0004":
                                    ExecArr.Add(RecipeDetail_VOArr[i]);
                                    break;
                                case "0005":
                                    DrugArr.Add(RecipeDetail_VOArr[i]);
                                    break;
                                case "0006":
                                    MaterialArr.Add(RecipeDetail_VOArr[i]);
                                    break;
                                case "0007":
                                    RecipeDetail_VOArr[i].m_strShowType = "7";
                                    MarketDrugArr.Add(RecipeDetail_VOArr[i]);
                                    break;
                                case "0008":
                                    RecipeDetail_VOArr[i].m_strShowType = "8";
                                    MarketMaterialArr.Add(RecipeDetail_VOArr[i]);
                                    break;
                            }

                            intIndex = -1;
                            // A blank recipe ID falls back to the first recipe's ID, the same rule
                            // as for orders.
                            objSaveObject[++intIndex][i] = RecipeDetail_VOArr[i].m_strOutpatRecipeID.Trim() == string.Empty ? strRecipeID : RecipeDetail_VOArr[i].m_strOutpatRecipeID;
                            objSaveObject[++intIndex][i] = RecipeDetail_VOArr[i].strCharegeItemID;
                            objSaveObject[++intIndex][i] = RecipeDetail_VOArr[i].decQuantity;
                            objSaveObject[++intIndex][i] = RecipeDetail_VOArr[i].strUint;
                            objSaveObject[++intIndex][i] = RecipeDetail_VOArr[i].decPrice;
                            objSaveObject[++intIndex][i] = RecipeDetail_VOArr[i].decSumMoney;
                            // The general table stores the base discount percentage as a fraction,
                            // so 90 becomes 0.9; the marketing discount is not applied here.
                            objSaveObject[++intIndex][i] = RecipeDetail_VOArr[i].decDiscount / 100;
                            objSaveObject[++intIndex][i] = RecipeDetail_VOArr[i].strType;                      
                            objSaveObject[++intIndex][i] = RecipeDetail_VOArr[i].m_strExecDeptID;
                            objSaveObject[++intIndex][i] = RecipeDetail_VOArr[i].strBillNO;
                            objSaveObject[++intIndex][i] = RecipeDetail_VOArr[i].UnitType;
                            objSaveObject[++intIndex][i] = RecipeDetail_VOArr[i].UnitScale;
                            objSaveObject[++intIndex][i] = RecipeDetail_VOArr[i].m_intIsPatMed;
                            objSaveObject[++intIndex][i] = p_strHjalririaId;
                        }
                        lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSql, objSaveObject, types);

                        // iSendApplyArrCount sizes the 0001 column buffers below.
                        int iSendApplyArrCount = SendApplyArr.Count;
                        int iExamineArrCount = ExamineArr.Count;
                        //绿处方不需要再保存明细啦
                        if (!p_blnGreenRecipe)
                        {
                            // Current row for each typed insert loop. Every list was filled from
                            // RecipeDetail_VOArr, so its as-cast always yields a
                            // clsRecipeDetail_VO.
                            clsRecipeDetail_VO RecipeDetail_VO = null;
                            if (SendApplyArr.Count > 0)
                            {
                                //保存购药处方表
                                strSql = @"insert into t_opr_outpatientpwmrecipede
                                                (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr,
                                                 tolqty_dec, unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                 discount_dec, medstoreid_chr, windowid_chr, usageid_chr,
                                                 freqid_chr, qty_dec, days_int, hypetest_int, desc_vchr,
                                                 itemspec_vchr, dosage_dec, dosageunit_chr, attachparentid_vchr,
                                                 attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                 itemname_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, rowno_vchr2, 
                                                 billrowno_int, unittype_int, unitscale_dec, inhjalririausetimes_dec, ispatientmed_int,hjalririaid_chr,SHOWTYPE_CHR,
                                                 base_discount_dec,marketing_discount_dec          
                                                )
                                         values (?, ?, ?, ?,
                                                 ?, ?, ?, seq_recipeid.nextval,
                                                 ?, ?, ?, ?,
                                                 ?, ?, ?, ?, ?,
                                                 ?, ?, ?, ?,
                                                 ?, ?, ?,
                                                 ?, ?, ?, ?, ?, 
                                                 ?, ?, ?, ?, ?,?,?,?,?
                                                )";
                                // 37 bound columns. outpatrecipedeid_chr comes from seq_recipeid
                                // and has no buffer slot, which is why types[7] already belongs to
                                // discount_dec.
                                objSaveObject = new Object[37][];
                                types = new DbType[37];
                                types[0] = DbType.String;
                                types[1] = DbType.String;
                                types[2] = DbType.String;
                                types[3] = DbType.String;
                                types[4] = DbType.Decimal;
                                types[5] = DbType.Decimal;
                                types[6] = DbType.Decimal;
                                types[7] = DbType.Decimal;
                                types[8] = DbType.String;
                                types[9] = DbType.String;
                                types[10] = DbType.String;
                                types[11] = DbType.String;
                                types[12] = DbType.String;
                                types[13] = DbType.String;
                                types[14] = DbType.String;
                                types[15] = DbType.String;
                                types[16] = DbType.String;
                                types[17] = DbType.Decimal;
                                types[18] = DbType.String;
                                types[19] = DbType.String;
                                types[20] = DbType.Decimal;
                                types[21] = DbType.String;
                                types[22] = DbType.Decimal;
                                types[23] = DbType.String;
                                types[24] = DbType.Int32;
                                types[25] = DbType.String;
                                types[26] = DbType.String;
                                types[27] = DbType.String;
                                types[28] = DbType.Int32;
                                types[29] = DbType.String;
                                types[30] = DbType.String;
                                types[31] = DbType.Decimal;
                                types[32] = DbType.Int32;
                                types[33] = DbType.String;
                                types[34] = DbType.String;
                                types[35] = DbType.Decimal;
                                types[36] = DbType.Decimal;
                                for (int i = 0; i < objSaveObject.Length; i++)
                                {
                                    objSaveObject[i] = new Object[iSendApplyArrCount];
                                }
                                for (int i = 0; i < iSendApplyArrCount; i++)
                                {
                                    RecipeDetail_VO = SendApplyArr[i] as clsRecipeDetail_VO;
                                    intIndex = -1;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strOutpatRecipeID.Trim() == string.Empty ? strRecipeID : RecipeDetail_VO.m_strOutpatRecipeID;
                                    // rowno_chr takes strRowNO in the pwm and cm tables, while the
                                    // chk, test, ops and oth tables take strRowNO2.
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strRowNO;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strCharegeItemID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strUint;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decQuantity;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decPrice;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decSumMoney;
                                    // discount_dec turns both discounts back into one percentage:
                                    // base ÷ 100 × (marketing ÷ 10) × 100. Example: base 90 and
                                    // marketing 8 give 0.9 × 0.8 × 100 = 72, and marketing 10
                                    // leaves the base unchanged.
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decDiscount / 100 * (RecipeDetail_VO.m_marketing_discount_dec / 10) * 100;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strMedstroeID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strWindowsID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strUsageID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strFrequencyID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strDosage;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strDays;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strHYPETEST_INT;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strDESC_VCHR;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strItemspec;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_decDosage;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strDosageunit;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strATTACHPARENTID_VCHR;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_decAttachitembasenum;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strUSAGEPARENTID_VCHR;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_decUsageitembasenum;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strItemname;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_intDeptmed;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strExecDeptID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strExecDeptName;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strRowNO2;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strBillNO;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.UnitType;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.UnitScale;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decInHjalririaUseTimes;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_intIsPatMed;
                                    objSaveObject[++intIndex][i] = p_strHjalririaId;
                                    // SHOWTYPE_CHR gets the value set during routing, 1 for these
                                    // rows.
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strShowType;
                                    // base_discount_dec stores base ÷ 100 (90 becomes 0.9) and
                                    // marketing_discount_dec stores marketing ÷ 10 (8 becomes
                                    // 0.8). These are the two factors whose product times 100 is
                                    // discount_dec.
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decDiscount / 100;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_marketing_discount_dec / 10;
                                }
                                lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSql, objSaveObject, types);
                            }

                            // Market drug rows of type 0007 use the same table, columns and value
                            // mapping as the 0001 rows and differ only in their show type of 7.
                            if (MarketDrugArr.Count > 0)
                            {
                                //保存购药处方表
                                strSql = @"insert into t_opr_outpatientpwmrecipede
                                                (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr,
                                                 tolqty_dec, unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                 discount_dec, medstoreid_chr, windowid_chr, usageid_chr,
                                                 freqid_chr, qty_dec, days_int, hypetest_int, desc_vchr,
                                                 itemspec_vchr, dosage_dec, dosageunit_chr, attachparentid_vchr,
                                                 attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                 itemname_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, rowno_vchr2, 
                                                 billrowno_int, unittype_int, unitscale_dec, inhjalririausetimes_dec, ispatientmed_int,hjalririaid_chr,SHOWTYPE_CHR,
                                                 base_discount_dec,marketing_discount_dec          
                                                )
                                         values (?, ?, ?, ?,
                                                 ?, ?, ?, seq_recipeid.nextval,
                                                 ?, ?, ?, ?,
                                                 ?, ?, ?, ?, ?,
                                                 ?, ?, ?, ?,
                                                 ?, ?, ?,
                                                 ?, ?, ?, ?, ?, 
                                                 ?, ?, ?, ?, ?,?,?,?,?
                                                )";
                                objSaveObject = new Object[37][];
                                types = new DbType[37];
                                types[0] = DbType.String;
                                types[1] = DbType.String;
                                types[2] = DbType.String;
                                types[3] = DbType.String;
                                types[4] = DbType.Decimal;
                                types[5] = DbType.Decimal;
                                types[6] = DbType.Decimal;
                                types[7] = DbType.Decimal;
                                types[8] = DbType.String;
                                types[9] = DbType.String;
                                types[10] = DbType.String;
                                types[11] = DbType.String;
                                types[12] = DbType.String;
                                types[13] = DbType.String;
                                types[14] = DbType.String;
                                types[15] = DbType.String;
                                types[16] = DbType.String;
                                types[17] = DbType.Decimal;
                                types[18] = DbType.String;
                                types[19] = DbType.String;
                                types[20] = DbType.Decimal;
                                types[21] = DbType.String;
                                types[22] = DbType.Decimal;
                                types[23] = DbType.String;
                                types[24] = DbType.Int32;
                                types[25] = DbType.String;
                                types[26] = DbType.String;
                                types[27] = DbType.String;
                                types[28] = DbType.Int32;
                                types[29] = DbType.String;
                                types[30] = DbType.String;
                                types[31] = DbType.Decimal;
                                types[32] = DbType.Int32;
                                types[33] = DbType.String;
                                types[34] = DbType.String;
                                types[35] = DbType.Decimal;
                                types[36] = DbType.Decimal;
                                for (int i = 0; i < objSaveObject.Length; i++)
                                {
                                    objSaveObject[i] = new Object[MarketDrugArr.Count];
                                }
                                for (int i = 0; i < MarketDrugArr.Count; i++)
                                {
                                    RecipeDetail_VO = MarketDrugArr[i] as clsRecipeDetail_VO;
                                    intIndex = -1;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strOutpatRecipeID.Trim() == string.Empty ? strRecipeID : RecipeDetail_VO.m_strOutpatRecipeID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strRowNO;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strCharegeItemID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strUint;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decQuantity;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decPrice;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decSumMoney;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decDiscount / 100 * (RecipeDetail_VO.m_marketing_discount_dec / 10) * 100;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strMedstroeID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strWindowsID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strUsageID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strFrequencyID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strDosage;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strDays;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strHYPETEST_INT;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strDESC_VCHR;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strItemspec;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_decDosage;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strDosageunit;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strATTACHPARENTID_VCHR;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_decAttachitembasenum;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strUSAGEPARENTID_VCHR;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_decUsageitembasenum;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strItemname;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_intDeptmed;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strExecDeptID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strExecDeptName;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strRowNO2;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strBillNO;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.UnitType;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.UnitScale;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decInHjalririaUseTimes;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_intIsPatMed;
                                    objSaveObject[++intIndex][i] = p_strHjalririaId;
                                    // Show type 7 is set for each row of this list during routing.
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strShowType;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decDiscount / 100;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_marketing_discount_dec / 10;
                                }
                                lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSql, objSaveObject, types);
                            }

                            // Market material rows of type 0008 use the same mapping again, with
                            // show type 8.
                            if (MarketMaterialArr.Count > 0)
                            {
                                //保存购药处方表
                                strSql = @"insert into t_opr_outpatientpwmrecipede
                                                (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr,
                                                 tolqty_dec, unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                 discount_dec, medstoreid_chr, windowid_chr, usageid_chr,
                                                 freqid_chr, qty_dec, days_int, hypetest_int, desc_vchr,
                                                 itemspec_vchr, dosage_dec, dosageunit_chr, attachparentid_vchr,
                                                 attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                 itemname_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, rowno_vchr2, 
                                                 billrowno_int, unittype_int, unitscale_dec, inhjalririausetimes_dec, ispatientmed_int ,hjalririaid_chr,SHOWTYPE_CHR,
                                                 base_discount_dec,marketing_discount_dec         
                                                )
                                         values (?, ?, ?, ?,
                                                 ?, ?, ?, seq_recipeid.nextval,
                                                 ?, ?, ?, ?,
                                                 ?, ?, ?, ?, ?,
                                                 ?, ?, ?, ?,
                                                 ?, ?, ?,
                                                 ?, ?, ?, ?, ?, 
                                                 ?, ?, ?, ?, ?,?,?,?,?
                                                )";
                                objSaveObject = new Object[37][];
                                types = new DbType[37];
                                types[0] = DbType.String;
                                types[1] = DbType.String;
                                types[2] = DbType.String;
                                types[3] = DbType.String;
                                types[4] = DbType.Decimal;
                                types[5] = DbType.Decimal;
                                types[6] = DbType.Decimal;
                                types[7] = DbType.Decimal;
                                types[8] = DbType.String;
                                types[9] = DbType.String;
                                types[10] = DbType.String;
                                types[11] = DbType.String;
                                types[12] = DbType.String;
                                types[13] = DbType.String;
                                types[14] = DbType.String;
                                types[15] = DbType.String;
                                types[16] = DbType.String;
                                types[17] = DbType.Decimal;
                                types[18] = DbType.String;
                                types[19] = DbType.String;
                                types[20] = DbType.Decimal;
                                types[21] = DbType.String;
                                types[22] = DbType.Decimal;
                                types[23] = DbType.String;
                                types[24] = DbType.Int32;
                                types[25] = DbType.String;
                                types[26] = DbType.String;
                                types[27] = DbType.String;
                                types[28] = DbType.Int32;
                                types[29] = DbType.String;
                                types[30] = DbType.String;
                                types[31] = DbType.Decimal;
                                types[32] = DbType.Int32;
                                types[33] = DbType.String;
                                types[34] = DbType.String;
                                types[35] = DbType.Decimal;
                                types[36] = DbType.Decimal;
                                for (int i = 0; i < objSaveObject.Length; i++)
                                {
                                    objSaveObject[i] = new Object[MarketMaterialArr.Count];
                                }
                                for (int i = 0; i < MarketMaterialArr.Count; i++)
                                {
                                    RecipeDetail_VO = MarketMaterialArr[i] as clsRecipeDetail_VO;
                                    intIndex = -1;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strOutpatRecipeID.Trim() == string.Empty ? strRecipeID : RecipeDetail_VO.m_strOutpatRecipeID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strRowNO;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strCharegeItemID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strUint;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decQuantity;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decPrice;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decSumMoney;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decDiscount / 100 * (RecipeDetail_VO.m_marketing_discount_dec / 10) * 100;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strMedstroeID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strWindowsID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strUsageID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strFrequencyID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strDosage;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strDays;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strHYPETEST_INT;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strDESC_VCHR;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strItemspec;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_decDosage;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strDosageunit;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strATTACHPARENTID_VCHR;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_decAttachitembasenum;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strUSAGEPARENTID_VCHR;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_decUsageitembasenum;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strItemname;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_intDeptmed;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strExecDeptID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strExecDeptName;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strRowNO2;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strBillNO;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.UnitType;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.UnitScale;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decInHjalririaUseTimes;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_intIsPatMed;
                                    objSaveObject[++intIndex][i] = p_strHjalririaId;
                                    // Show type 8 is set for each row of this list during routing.
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strShowType;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decDiscount / 100;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_marketing_discount_dec / 10;
                                }
                                lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSql, objSaveObject, types);

                            }

                            // Type 0002 rows go to t_opr_outpatientcmrecipede with 25 bound
                            // columns, the sequence column again skipped. Both quantity columns
                            // are divided by CMFs, and CMFs itself is stored in times_int.
                            if (ExamineArr.Count > 0)
                            {
                                //保存药剂处方表
                                strSql = @"insert into t_opr_outpatientcmrecipede
                                                (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr,
                                                 min_qty_dec, unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                 discount_dec, times_int, medstoreid_chr, windowid_chr,
                                                 usageid_chr, qty_dec, sumusage_vchr, itemname_vchr,
                                                 itemspec_vchr, deptmed_int, usagedetail_vchr, execdeptid_chr, 
                                                 execdeptname_vchr, rowno_vchr2, billrowno_int,hjalririaid_chr,
                                                 base_discount_dec,marketing_discount_dec  
                                                )
                                         values (?, ?, ?, ?,
                                                 ?, ?, ?, seq_recipeid.nextval,
                                                 ?, ?, ?, ?,
                                                 ?, ?, ?, ?,
                                                 ?, ?, ?, ?, 
                                                 ?, ?, ?, ?,?,?
                                                )";
                                objSaveObject = new Object[25][];
                                types = new DbType[25];
                                types[0] = DbType.String;
                                types[1] = DbType.String;
                                types[2] = DbType.String;
                                types[3] = DbType.String;
                                types[4] = DbType.Decimal;
                                types[5] = DbType.Decimal;
                                types[6] = DbType.Decimal;
                                types[7] = DbType.Decimal;
                                types[8] = DbType.Int32;
                                types[9] = DbType.String;
                                types[10] = DbType.String;
                                types[11] = DbType.String;
                                types[12] = DbType.Decimal;
                                types[13] = DbType.String;
                                types[14] = DbType.String;
                                types[15] = DbType.String;
                                types[16] = DbType.Int32;
                                types[17] = DbType.String;
                                types[18] = DbType.String;
                                types[19] = DbType.String;
                                types[20] = DbType.String;
                                types[21] = DbType.Int32;
                                types[22] = DbType.String;
                                types[23] = DbType.Decimal;
                                types[24] = DbType.Decimal;
                                for (int i = 0; i < objSaveObject.Length; i++)
                                {
                                    objSaveObject[i] = new Object[ExamineArr.Count];
                                }
                                for (int i = 0; i < ExamineArr.Count; i++)
                                {
                                    RecipeDetail_VO = ExamineArr[i] as clsRecipeDetail_VO;
                                    intIndex = -1;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strOutpatRecipeID.Trim() == string.Empty ? strRecipeID : RecipeDetail_VO.m_strOutpatRecipeID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strRowNO;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strCharegeItemID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strUint;
                                    //因为收费处提交给计算的数量是购物车中看到的数量，但是保存到表中的数量是真实数量，所以保存时除以系数
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decQuantity / CMFs;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decPrice;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decSumMoney;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decDiscount / 100 * (RecipeDetail_VO.m_marketing_discount_dec / 10) * 100;
                                    // times_int gets CMFs, bound as Int32 per types[8].
                                    objSaveObject[++intIndex][i] = CMFs;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strMedstroeID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strWindowsID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strUsageID;
                                    //因为收费处提交给计算的数量是购物车中看到的数量，但是保存到表中的数量是真实数量，所以保存时除以系数
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decQuantity / CMFs;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strCMedicineUsage;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strItemname;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strItemspec;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_intDeptmed;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strDESC_VCHR;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strExecDeptID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strExecDeptName;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strRowNO2;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strBillNO;
                                    objSaveObject[++intIndex][i] = p_strHjalririaId;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decDiscount / 100;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_marketing_discount_dec / 10;
                                }
                                lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSql, objSaveObject, types);

                            }
                            // Type 0003 rows go to t_opr_outpatientchkrecipede with 26 bound
                            // columns. rowno_chr takes strRowNO2, and attachid_vchr takes
                            // strApplyID.
                            if (OtherArr.Count > 0)
                            {
                                //保存检查处方表
                                strSql = @"insert into t_opr_outpatientchkrecipede
                                                (outpatrecipeid_chr, rowno_chr, itemid_chr, qty_dec, price_mny,
                                                 tolprice_mny, outpatrecipedeid_chr, attachid_vchr, discount_dec,
                                                 medstoreid_chr, windowid_chr, attachparentid_vchr,
                                                 attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                 itemname_vchr, itemspec_vchr, itemunit_vchr,
                                                 itemusagedetail_vchr, orderid_vchr, orderbasenum_dec, execdeptid_chr, execdeptname_vchr, billrowno_int,hjalririaid_chr,
                                                 base_discount_dec,marketing_discount_dec 
                                                )
                                         values (?, ?, ?, ?, ?,
                                                 ?, seq_recipeid.nextval, ?, ?,
                                                 ?, ?, ?,
                                                 ?, ?, ?,
                                                 ?, ?, ?,
                                                 ?, ?, ?, ?, ?, ?, ?,?,?
                                                )";
                                objSaveObject = new Object[26][];
                                types = new DbType[26];
                                types[0] = DbType.String;
                                types[1] = DbType.String;
                                types[2] = DbType.String;
                                types[3] = DbType.Decimal;
                                types[4] = DbType.Decimal;
                                types[5] = DbType.Decimal;
                                types[6] = DbType.String;
                                types[7] = DbType.Decimal;
                                types[8] = DbType.String;
                                types[9] = DbType.String;
                                types[10] = DbType.String;
                                types[11] = DbType.Decimal;
                                types[12] = DbType.String;
                                types[13] = DbType.Decimal;
                                types[14] = DbType.String;
                                types[15] = DbType.String;
                                types[16] = DbType.String;
                                types[17] = DbType.String;
                                types[18] = DbType.String;
                                types[19] = DbType.Decimal;
                                types[20] = DbType.String;
                                types[21] = DbType.String;
                                types[22] = DbType.Int32;
                                types[23] = DbType.String;
                                types[24] = DbType.Decimal;
                                types[25] = DbType.Decimal;
                                for (int i = 0; i < objSaveObject.Length; i++)
                                {
                                    objSaveObject[i] = new Object[OtherArr.Count];
                                }
                                for (int i = 0; i < OtherArr.Count; i++)
                                {
                                    RecipeDetail_VO = OtherArr[i] as clsRecipeDetail_VO;
                                    intIndex = -1;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strOutpatRecipeID.Trim() == string.Empty ? strRecipeID : RecipeDetail_VO.m_strOutpatRecipeID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strRowNO2;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strCharegeItemID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decQuantity;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decPrice;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decSumMoney;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strApplyID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decDiscount / 100 * (RecipeDetail_VO.m_marketing_discount_dec / 10) * 100;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strMedstroeID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strWindowsID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strATTACHPARENTID_VCHR;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_decAttachitembasenum;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strUSAGEPARENTID_VCHR;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_decUsageitembasenum;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strItemname;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strItemspec;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strUint;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strDESC_VCHR;
                                    // String.Replace removes every "[PK]" marker from the order ID
                                    // before it is stored.
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strOrderID.Replace("[PK]", "");
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_decOrderBaseNum;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strExecDeptID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strExecDeptName;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strBillNO;
                                    objSaveObject[++intIndex][i] = p_strHjalririaId;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decDiscount / 100;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_marketing_discount_dec / 10;
                                }
                                lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSql, objSaveObject, types);
                            }

                            // Type 0004 rows go to t_opr_outpatienttestrecipede with the same
                            // 26-column mapping as the 0003 rows.
                            if (ExecArr.Count > 0)
                            {
                                //保存检验处方表
                                strSql = @"insert into t_opr_outpatienttestrecipede
                                                (outpatrecipeid_chr, rowno_chr, itemid_chr, qty_dec, price_mny,
                                                 tolprice_mny, outpatrecipedeid_chr, attachid_vchr, discount_dec,
                                                 medstoreid_chr, windowid_chr, attachparentid_vchr,
                                                 attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                 itemname_vchr, itemspec_vchr, itemunit_vchr,
                                                 itemusagedetail_vchr, orderid_vchr, orderbasenum_dec, execdeptid_chr, execdeptname_vchr, billrowno_int,hjalririaid_chr,
                                                 base_discount_dec,marketing_discount_dec 
                                                )
                                         values (?, ?, ?, ?, ?,
                                                 ?, seq_recipeid.nextval, ?, ?,
                                                 ?, ?, ?,
                                                 ?, ?, ?,
                                                 ?, ?, ?,
                                                 ?, ?, ?, ?, ?, ?, ?,?,?
                                                )";
                                objSaveObject = new Object[26][];
                                types = new DbType[26];
                                types[0] = DbType.String;
                                types[1] = DbType.String;
                                types[2] = DbType.String;
                                types[3] = DbType.Decimal;
                                types[4] = DbType.Decimal;
                                types[5] = DbType.Decimal;
                                types[6] = DbType.String;
                                types[7] = DbType.Decimal;
                                types[8] = DbType.String;
                                types[9] = DbType.String;
                                types[10] = DbType.String;
                                types[11] = DbType.Decimal;
                                types[12] = DbType.String;
                                types[13] = DbType.Decimal;
                                types[14] = DbType.String;
                                types[15] = DbType.String;
                                types[16] = DbType.String;
                                types[17] = DbType.String;
                                types[18] = DbType.String;
                                types[19] = DbType.Decimal;
                                types[20] = DbType.String;
                                types[21] = DbType.String;
                                types[22] = DbType.Int32;
                                types[23] = DbType.String;
                                types[24] = DbType.Decimal;
                                types[25] = DbType.Decimal;
                                for (int i = 0; i < objSaveObject.Length; i++)
                                {
                                    objSaveObject[i] = new Object[ExecArr.Count];
                                }
                                for (int i = 0; i < ExecArr.Count; i++)
                                {
                                    RecipeDetail_VO = ExecArr[i] as clsRecipeDetail_VO;
                                    intIndex = -1;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strOutpatRecipeID.Trim() == string.Empty ? strRecipeID : RecipeDetail_VO.m_strOutpatRecipeID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strRowNO2;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strCharegeItemID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decQuantity;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decPrice;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decSumMoney;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strApplyID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decDiscount / 100 * (RecipeDetail_VO.m_marketing_discount_dec / 10) * 100;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strMedstroeID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strWindowsID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strATTACHPARENTID_VCHR;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_decAttachitembasenum;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strUSAGEPARENTID_VCHR;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_decUsageitembasenum;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strItemname;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strItemspec;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strUint;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strDESC_VCHR;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strOrderID.Replace("[PK]", ""); ;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_decOrderBaseNum;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strExecDeptID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strExecDeptName;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strBillNO;
                                    objSaveObject[++intIndex][i] = p_strHjalririaId;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decDiscount / 100;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_marketing_discount_dec / 10;
                                }
                                lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSql, objSaveObject, types);
                            }

                            // Type 0005 rows go to t_opr_outpatientopsrecipede. Compared with the
                            // 0004 mapping, deptmed_int is added after the usage detail, giving 27
                            // columns.
                            if (DrugArr.Count > 0)
                            {
                                //保存手术处方表
                                strSql = @"insert into t_opr_outpatientopsrecipede
                                                (outpatrecipeid_chr, rowno_chr, itemid_chr, qty_dec, price_mny,
                                                 tolprice_mny, outpatrecipedeid_chr, attachid_vchr, discount_dec,
                                                 medstoreid_chr, windowid_chr, attachparentid_vchr,
                                                 attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                 itemname_vchr, itemspec_vchr, itemunit_vchr,
                                                 itemusagedetail_vchr, deptmed_int, orderid_vchr, orderbasenum_dec, execdeptid_chr, execdeptname_vchr, billrowno_int,hjalririaid_chr,
                                                 base_discount_dec,marketing_discount_dec 
                                                )
                                         values (?, ?, ?, ?, ?,
                                                 ?, seq_recipeid.nextval, ?, ?,
                                                 ?, ?, ?,
                                                 ?, ?, ?,
                                                 ?, ?, ?,
                                                 ?, ?, ?, ?, ?, ?, ? ,?,?,?
                                                )";
                                objSaveObject = new Object[27][];
                                types = new DbType[27];
                                types[0] = DbType.String;
                                types[1] = DbType.String;
                                types[2] = DbType.String;
                                types[3] = DbType.Decimal;
                                types[4] = DbType.Decimal;
                                types[5] = DbType.Decimal;
                                types[6] = DbType.String;
                                types[7] = DbType.Decimal;
                                types[8] = DbType.String;
                                types[9] = DbType.String;
                                types[10] = DbType.String;
                                types[11] = DbType.Decimal;
                                types[12] = DbType.String;
                                types[13] = DbType.Decimal;
                                types[14] = DbType.String;
                                types[15] = DbType.String;
                                types[16] = DbType.String;
                                types[17] = DbType.String;
                                types[18] = DbType.Int32;
                                types[19] = DbType.String;
                                types[20] = DbType.Decimal;
                                types[21] = DbType.String;
                                types[22] = DbType.String;
                                types[23] = DbType.Int32;
                                types[24] = DbType.String;
                                types[25] = DbType.Decimal;
                                types[26] = DbType.Decimal;
                                for (int i = 0; i < objSaveObject.Length; i++)
                                {
                                    objSaveObject[i] = new Object[DrugArr.Count];
                                }
                                for (int i = 0; i < DrugArr.Count; i++)
                                {
                                    RecipeDetail_VO = DrugArr[i] as clsRecipeDetail_VO;
                                    intIndex = -1;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strOutpatRecipeID.Trim() == string.Empty ? strRecipeID : RecipeDetail_VO.m_strOutpatRecipeID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strRowNO2;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strCharegeItemID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decQuantity;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decPrice;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decSumMoney;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strApplyID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decDiscount / 100 * (RecipeDetail_VO.m_marketing_discount_dec / 10) * 100;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strMedstroeID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strWindowsID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strATTACHPARENTID_VCHR;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_decAttachitembasenum;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strUSAGEPARENTID_VCHR;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_decUsageitembasenum;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strItemname;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strItemspec;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strUint;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strDESC_VCHR;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_intDeptmed;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strOrderID.Replace("[PK]", ""); ;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_decOrderBaseNum;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strExecDeptID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strExecDeptName;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strBillNO;
                                    objSaveObject[++intIndex][i] = p_strHjalririaId;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decDiscount / 100;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_marketing_discount_dec / 10;
                                }
                                lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSql, objSaveObject, types);

                            }

                            // Type 0006 rows go to t_opr_outpatientothrecipede, which also takes
                            // unitid_chr and defaultchargeitem_int.
                            if (MaterialArr.Count > 0)
                            {
                                //保存其他处方表表
                                strSql = @"insert into t_opr_outpatientothrecipede
                                                (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr, qty_dec,
                                                 unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                 attachid_vchr, discount_dec, medstoreid_chr, windowid_chr,
                                                 attachparentid_vchr, attachitembasenum_dec, usageparentid_vchr,
                                                 usageitembasenum_dec, itemname_vchr, itemspec_vchr,
                                                 itemunit_vchr, itemusagedetail_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, billrowno_int, defaultchargeitem_int,hjalririaid_chr,
                                                 base_discount_dec,marketing_discount_dec
                                                )
                                         values (?, ?, ?, ?, ?,
                                                 ?, ?, seq_recipeid.nextval,
                                                 ?, ?, ?, ?,
                                                 ?, ?, ?,
                                                 ?, ?, ?,
                                                 ?, ?, ?, ?, ?, ?, ?, ?,?,?
                                                )";
                                objSaveObject = new Object[27][];
                                types = new DbType[27];
                                types[0] = DbType.String;
                                types[1] = DbType.String;
                                types[2] = DbType.String;
                                types[3] = DbType.String;
                                types[4] = DbType.Decimal;
                                types[5] = DbType.Decimal;
                                types[6] = DbType.Decimal;
                                types[7] = DbType.String;
                                types[8] = DbType.Decimal;
                                types[9] = DbType.String;
                                types[10] = DbType.String;
                                types[11] = DbType.String;
                                types[12] = DbType.Decimal;
                                types[13] = DbType.String;
                                types[14] = DbType.Decimal;
                                types[15] = DbType.String;
                                types[16] = DbType.String;
                                types[17] = DbType.String;
                                types[18] = DbType.String;
                                types[19] = DbType.Int32;
                                types[20] = DbType.String;
                                types[21] = DbType.String;
                                types[22] = DbType.Int32;
                                types[23] = DbType.Int32;
                                types[24] = DbType.String;
                                types[25] = DbType.Decimal;
                                types[26] = DbType.Decimal;
                                for (int i = 0; i < objSaveObject.Length; i++)
                                {
                                    objSaveObject[i] = new Object[MaterialArr.Count];
                                }
                                for (int i = 0; i < MaterialArr.Count; i++)
                                {
                                    RecipeDetail_VO = MaterialArr[i] as clsRecipeDetail_VO;
                                    intIndex = -1;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strOutpatRecipeID.Trim() == string.Empty ? strRecipeID : RecipeDetail_VO.m_strOutpatRecipeID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strRowNO2;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strCharegeItemID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strUint;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decQuantity;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decPrice;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decSumMoney;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strApplyID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decDiscount / 100 * (RecipeDetail_VO.m_marketing_discount_dec / 10) * 100;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strMedstroeID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strWindowsID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strATTACHPARENTID_VCHR;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_decAttachitembasenum;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strUSAGEPARENTID_VCHR;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_decUsageitembasenum;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strItemname;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strItemspec;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strUint;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strDESC_VCHR;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_intDeptmed;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strExecDeptID;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_strExecDeptName;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.strBillNO;
                                    // blDefaultChargeItem is stored as 1 or 0.
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.blDefaultChargeItem ? 1 : 0;
                                    objSaveObject[++intIndex][i] = p_strHjalririaId;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.decDiscount / 100;
                                    objSaveObject[++intIndex][i] = RecipeDetail_VO.m_marketing_discount_dec / 10;
                                }
                                lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSql, objSaveObject, types);
                            }
                        }
                    }
                }

                //================================================
                #endregion

                #region 结算表头、发票表头及明细表数据
                //================================================
                //保存结算首表-6.1
                strSql = @"insert into t_opr_charge(chargeno_chr, patientid_chr, paytypeid_chr, totalsum_mny, sbsum_mny, acctsum_mny, operemp_chr, operdate_dat,  
                                                 recflag_int, recemp_chr, recdate_dat, type_int, status_int, doctorid_chr, deptid_chr, groupid_chr, ybtype_vchr, loveheartacctsum_mny, hjalririaid_chr, arrearagesum_mny, flag_int) 
                                         values (?, ?, ?, ?, ?, ?, ?, sysdate, 0, null, null, 1, 1, ?, ?, ?, ?, ?, ?, ?, ?)";

                // 15 bound values. operdate is sysdate, and recflag 0, recemp and recdate null,
                // type 1 and status 1 are literals. groupid_chr gets the last recipe's doctor
                // group from the loop.
                objHRPServ.CreateDatabaseParameter(15, out objparam);
                objparam[0].Value = ChargeNo;
                objparam[1].Value = OPCharge_VO.PatientID;
                objparam[2].Value = OPCharge_VO.PayTypeID;
                objparam[3].Value = OPCharge_VO.TotalSum;
                objparam[4].Value = OPCharge_VO.SbSum;
                objparam[5].Value = OPCharge_VO.AcctSum;
                objparam[6].Value = OPCharge_VO.OperEmp;
                objparam[7].Value = OPCharge_VO.DoctID;
                objparam[8].Value = OPCharge_VO.DeptID;
                objparam[9].Value = strGroupID;
                objparam[10].Value = OPCharge_VO.YBType;
                objparam[11].Value = OPCharge_VO.LoveHeartSum;
                objparam[12].Value = p_strHjalririaId;
                objparam[13].Value = OPCharge_VO.ArrearageSum;
                // flag_int records whether anything is owed: an ArrearageSum of 12.50 gives 1, and
                // 0 or a negative amount gives 0.
                if (OPCharge_VO.ArrearageSum > 0)
                {
                    objparam[14].Value = 1;
                }
                else
                {
                    objparam[14].Value = 0;
                }
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);

                // strInSeqID and strInvoiceNo keep the first invoice's sequence ID and number for
                // the category rows written after the invoice loop.
                string strInSeqID = "";
                string strInvoiceNo = "";
                string strSplit = "0";
                string strBaseseqid = "";
                // With more than one invoice the settlement is marked split, and all invoices
                // share one base sequence ID built from the timestamp as 18 digits in
                // yyyyMMddHHmmssffff form. With a single invoice, split stays "0" and the invoice
                // keeps the base sequence ID it arrived with.
                if (Invoice_VOArr.Length > 1)
                {
                    strSplit = "1";
                    strBaseseqid = dateTimeNow.ToString("yyyyMMddHHmmssffff");
                }

                //保存发票关系表-6.3
                for (int i = 0; i < Invoice_VOArr.Length; i++)
                {
                    strSql = @"insert into t_opr_chargedefinv(chargeno_chr, invoiceno_vchr,hjalririaid_chr) values(?, ?, ?)";

                    // Each invoice is first linked to ChargeNo; its header and category rows
                    // follow in the same pass.
                    objHRPServ.CreateDatabaseParameter(3, out objparam);
                    objparam[0].Value = ChargeNo;
                    objparam[1].Value = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                    objparam[2].Value = p_strHjalririaId;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);

                    if (strSplit == "1")
                    {
                        Invoice_VOArr[i].m_strBASESEQID_CHR = strBaseseqid;
                    }
                    // Every invoice's recipe ID is set to the first recipe's ID before its header
                    // is written, whatever it held before.
                    Invoice_VOArr[i].m_strOUTPATRECIPEID_CHR = strRecipeID;


                    //保存发票首表-6.2    
                    strSql = @"insert into t_opr_outpatientrecipeinv
                                            (invoiceno_vchr, outpatrecipeid_chr, invdate_dat, acctsum_mny,
                                             sbsum_mny, opremp_chr, recordemp_chr, recorddate_dat,
                                             status_int, seqid_chr, totalsum_mny, paytype_int, patientid_chr,
                                             patientname_chr, deptid_chr, deptname_chr, doctorid_chr,
                                             doctorname_chr, confirmemp_chr, paytypeid_chr, internalflag_int,
                                             baseseqid_chr, groupid_chr, confirmdeptid_chr, split_int, medsendwininfo_vchr,loveheartacctsum_mny, hjalririaid_chr,freemedicalno_vchr 
                                            ,YHQDK_mny,JFDK_mny,ZKDK_mny,YJDK_mny,card_mny  )--费用明细表,优惠券,积分,折扣,充值卡
                                     values (?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'), ?,
                                             ?, ?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'),
                                             ?, ?, ?, ?, ?,
                                             ?, ?, ?, ?,
                                             ?, ?, ?, ?,
                                             ?, ?, ?, ?, ?, ?, ?, ?, ?,?,?,?,?
                                            )";

                    // 34 bound values in column order. The last five carry this invoice's
                    // m_decYhqSum_Mny, m_decJfdkSum_Mny, m_decZkdkSum_Mny, m_decYJSum_mny and
                    // m_decCardSum_Mny.
                    objHRPServ.CreateDatabaseParameter(34, out objparam);
                    objparam[0].Value = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                    objparam[1].Value = Invoice_VOArr[i].m_strOUTPATRECIPEID_CHR;
                    objparam[2].Value = Invoice_VOArr[i].m_strINVDATE_DAT;
                    objparam[3].Value = Invoice_VOArr[i].m_decACCTSUM_MNY;
                    objparam[4].Value = Invoice_VOArr[i].m_decSBSUM_MNY;
                    objparam[5].Value = Invoice_VOArr[i].m_strOPREMP_CHR;
                    objparam[6].Value = Invoice_VOArr[i].m_strRECORDEMP_CHR;
                    objparam[7].Value = Invoice_VOArr[i].m_strRECORDDATE_DAT;
                    objparam[8].Value = Invoice_VOArr[i].m_intSTATUS_INT;
                    objparam[9].Value = Invoice_VOArr[i].m_strSEQID_CHR;
                    objparam[10].Value = Invoice_VOArr[i].m_decTOTALSUM_MNY;
                    objparam[11].Value = Invoice_VOArr[i].m_intPAYTYPE_INT;
                    objparam[12].Value = Invoice_VOArr[i].m_strPATIENTID_CHR;
                    objparam[13].Value = Invoice_VOArr[i].m_strPATIENTNAME_CHR;
                    objparam[14].Value = Invoice_VOArr[i].m_strDEPTID_CHR;
                    // The department and doctor names are trimmed before binding, so neither may
                    // be null.
                    objparam[15].Value = Invoice_VOArr[i].m_strDEPTNAME_CHR.Trim();
                    objparam[16].Value = Invoice_VOArr[i].m_strDOCTORID_CHR;
                    objparam[17].Value = Invoice_VOArr[i].m_strDOCTORNAME_CHR.Trim();
                    objparam[18].Value = Invoice_VOArr[i].m_strCONFIRMEMP_CHR;
                    objparam[19].Value = Invoice_VOArr[i].m_strPAYTYPEID_CHR;
                    objparam[20].Value = Invoice_VOArr[i].m_strHjalririaID_CHR;
                    objparam[21].Value = Invoice_VOArr[i].m_strBASESEQID_CHR;
                    objparam[22].Value = strGroupID;
                    objparam[23].Value = Invoice_VOArr[i].m_strCONFIRMDEPT_CHR;
                    objparam[24].Value = strSplit;
                    // medsendwininfo_vchr gets the first recipe's send window info on every
                    // invoice, and split_int gets the split flag decided above.
                    objparam[25].Value = strMedWindId;
                    objparam[26].Value = Invoice_VOArr[i].m_decLoveHeartSum;
                    objparam[27].Value = p_strHjalririaId;
                    objparam[28].Value = Invoice_VOArr[i].m_strFreeZalraNexNo;
                    objparam[29].Value = Invoice_VOArr[i].m_decYhqSum_Mny;
                    objparam[30].Value = Invoice_VOArr[i].m_decJfdkSum_Mny;
                    objparam[31].Value = Invoice_VOArr[i].m_decZkdkSum_Mny;
                    objparam[32].Value = Invoice_VOArr[i].m_decYJSum_mny;
                    objparam[33].Value = Invoice_VOArr[i].m_decCardSum_Mny;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);

                    if (i == 0)
                    {
                        strInSeqID = Invoice_VOArr[i].m_strSEQID_CHR;
                        strInvoiceNo = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                    }

                    //保存发票明细表-6.2
                    for (int j = 0; j < InvoCatArr[i].Count; j++)
                    {
                        // InvoCatArr[i] holds the category rows of invoice i, so InvoCatArr must
                        // be at least as long as Invoice_VOArr, and its entries must be
                        // clsBihInvoiceCat_VO.
                        clsBihInvoiceCat_VO BihInvoiceCat_VO = InvoCatArr[i][j] as clsBihInvoiceCat_VO;

                        //科室分类为0不要保存
                        if (BihInvoiceCat_VO.TotalSum == 0)
                        {
                            continue;
                        }

                        strSql = @"insert into t_opr_outpatientrecipeinvde(itemcatid_chr, tolfee_mny, invoiceno_vchr, seqid_chr, sbsum_mny,hjalririaid_chr) values(?, ?, ?, ?, ?, ?)";

                        objHRPServ.CreateDatabaseParameter(6, out objparam);
                        objparam[0].Value = BihInvoiceCat_VO.ItemCatID;
                        objparam[1].Value = BihInvoiceCat_VO.TotalSum;
                        objparam[2].Value = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                        objparam[3].Value = Invoice_VOArr[i].m_strSEQID_CHR;
                        // sbsum_mny is TotalSum minus AcctSum; for example, 100 − 30 stores 70.
                        objparam[4].Value = BihInvoiceCat_VO.TotalSum - BihInvoiceCat_VO.AcctSum;
                        objparam[5].Value = p_strHjalririaId;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                    }
                }
                //保存费用分类明细表-6.4
                for (int i = 0; i < CalcCatArr.Count; i++)
                {
                    // These category rows belong to the whole settlement, and each one points to
                    // the first invoice's number and sequence ID.
                    clsBihChargeCat_VO BihChargeCat_VO = CalcCatArr[i] as clsBihChargeCat_VO;

                    //科室分类为0不要保存
                    if (BihChargeCat_VO.TotalSum == 0)
                    {
                        continue;
                    }

                    strSql = @"insert into t_opr_outpatientrecipesumde(itemcatid_chr, tolfee_mny, invoiceno_vchr, seqid_chr, sbsum_mny, chargeno_chr, deptid_chr, loveheartacctsum_mny,hjalririaid_chr) 
                                                         values(?, ?, ?, ?, ?, ?, ?, ?, ?)";

                    objHRPServ.CreateDatabaseParameter(9, out objparam);
                    objparam[0].Value = BihChargeCat_VO.ItemCatID;
                    objparam[1].Value = BihChargeCat_VO.TotalSum;
                    objparam[2].Value = strInvoiceNo;
                    objparam[3].Value = strInSeqID;
                    // Here sbsum_mny also takes off LoveHeartAcctSum: 100 − 30 − 10 stores 60.
                    objparam[4].Value = BihChargeCat_VO.TotalSum - BihChargeCat_VO.AcctSum - BihChargeCat_VO.LoveHeartAcctSum;
                    objparam[5].Value = ChargeNo;
                    objparam[6].Value = BihChargeCat_VO.DeptID;
                    objparam[7].Value = BihChargeCat_VO.LoveHeartAcctSum;
                    objparam[8].Value = p_strHjalririaId;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                }

                //保存支付方式表-6.6
                for (int i = 0; i < PaymentArr.Count; i++)
                {
                    // Every payment entry is written, including zero amounts; unlike the category
                    // rows, none are skipped.
                    clsBihPayment_VO BihPayment_VO = PaymentArr[i] as clsBihPayment_VO;

                    strSql = @"insert into t_opr_payment(chargeno_vchr, paytype_int, paycardtype_int, paycardno_vchr, paysum_mny, refusum_mny,hjalririaid_chr) 
                                               values(?, ?, ?, ?, ?, ?, ?)";

                    objHRPServ.CreateDatabaseParameter(7, out objparam);
                    objparam[0].Value = ChargeNo;
                    objparam[1].Value = BihPayment_VO.PayType;
                    objparam[2].Value = BihPayment_VO.PayCardType;
                    objparam[3].Value = BihPayment_VO.PayCardNo;
                    objparam[4].Value = BihPayment_VO.PaySum;
                    objparam[5].Value = BihPayment_VO.RefuSum;
                    objparam[6].Value = p_strHjalririaId;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                }
                //================================================
                #endregion
                #region 保存扣库存表,修改库存
                //保存处方扣库表-7.4
                if (MedDeductArr.Count > 0 && !p_blnGreenRecipe)
                {
                    // Deduction rows and the stock update run only for non-green settlements with
                    // at least one deduction entry.
                    strSql = @"insert into t_opr_recipededuct
                                                (outpatrecipeid_chr, medseriesid_int, drugstoreid_chr,
                                                 medicineid_chr, lotno_vchr, chargetype_int, opamount_dec,
                                                 ipamount_dec, rowno_vchr, storagerackid_chr, midamount_dec,hjalririaid_chr  
                                                )
                                         values (?, ?, ?,
                                                 ?, ?, ?, ?,
                                                 ?, ?, ?, ?,?
                                                )";
                    // 12 types for the 12 placeholders of t_opr_recipededuct, in column order.
                    DbType[] types8 = new DbType[]{
                                                                DbType.String,
                                                                DbType.Decimal,
                                                                DbType.String,
                                                                DbType.String,
                                                                DbType.String,
                                                                DbType.Int32,
                                                                DbType.Decimal,
                                                                DbType.Decimal,
                                                                DbType.String,
                                                                DbType.String,
                                                                DbType.Decimal,
                                                                DbType.String
                                                            };
                    object[][] objSaveObject8 = new System.Object[12][];
                    for (int i = 0; i < objSaveObject8.Length; i++)
                    {
                        objSaveObject8[i] = new Object[MedDeductArr.Count];
                    }
                    string strR_ID = string.Empty;
                    string strR_IDs = string.Empty;
                    //处方单发药时记录报药监要用到
                    clsDS_UpdateStorageInf_VO[] m_objUpdStorageInfVOArr = new clsDS_UpdateStorageInf_VO[MedDeductArr.Count];
                    for (int i = 0; i < MedDeductArr.Count; i++)
                    {
                        //处方单发药时记录报药监要用到
                        m_objUpdStorageInfVOArr[i] = new clsDS_UpdateStorageInf_VO();
                        clsMedDeduct_VO MedDeduct_VO = MedDeductArr[i] as clsMedDeduct_VO;
                        intIndex = -1;
                        // A blank recipe ID falls back to the first recipe's ID, and the chosen ID
                        // goes to both the deduction row and the storage record.
                        strR_ID = MedDeduct_VO.RecipeID.Trim() == string.Empty ? strRecipeID : MedDeduct_VO.RecipeID;
                        strR_IDs = strR_IDs + "'" + strR_ID + "'" + ",";
                        objSaveObject8[++intIndex][i] = strR_ID;
                        // DSSeriesID must be numeric text: it is parsed as decimal here and as
                        // Int64 for the storage record, and a failure throws into the catch.
                        objSaveObject8[++intIndex][i] = decimal.Parse(MedDeduct_VO.DSSeriesID);
                        objSaveObject8[++intIndex][i] = MedDeduct_VO.DrugStoreID;
                        objSaveObject8[++intIndex][i] = MedDeduct_VO.MedicineID;
                        objSaveObject8[++intIndex][i] = MedDeduct_VO.LotNo;
                        objSaveObject8[++intIndex][i] = MedDeduct_VO.ChargeType;
                        decimal decTempAmount = 0;
                        decimal decTempRealAmount = 0;
                        // OutCharge keeps Amount as opamount_dec and multiplies it by PackQty for
                        // ipamount_dec. InCharge and MidCharge divide Amount by PackQty, treating
                        // 0 as 1, for opamount_dec and keep Amount as ipamount_dec. Example:
                        // Amount 20 and PackQty 10 give 20 and 200 for OutCharge, and 2 and 20 for
                        // InCharge. Any other type leaves both at 0, and each result goes through
                        // Round with 2.
                        if (MedDeduct_VO.ChargeType == clsMedDeduct_VO.enmChargeType.OutCharge)
                        {
                            decTempAmount = Round(MedDeduct_VO.Amount, 2);
                            decTempRealAmount = Round(MedDeduct_VO.Amount * MedDeduct_VO.PackQty, 2);
                        }
                        else if (MedDeduct_VO.ChargeType == clsMedDeduct_VO.enmChargeType.InCharge)
                        {
                            decimal dc = MedDeduct_VO.PackQty == 0 ? 1 : MedDeduct_VO.PackQty;
                            decTempAmount = Round(MedDeduct_VO.Amount / dc, 2);
                            decTempRealAmount = Round(MedDeduct_VO.Amount, 2);
                        }
                        else if (MedDeduct_VO.ChargeType == clsMedDeduct_VO.enmChargeType.MidCharge)
                        {
                            decimal dc = MedDeduct_VO.PackQty == 0 ? 1 : MedDeduct_VO.PackQty;
                            decTempAmount = Round(MedDeduct_VO.Amount / dc, 2);
                            decTempRealAmount = Round(MedDeduct_VO.Amount, 2);
                        }
                        objSaveObject8[++intIndex][i] = decTempAmount;
                        objSaveObject8[++intIndex][i] = decTempRealAmount;
                        objSaveObject8[++intIndex][i] = MedDeduct_VO.strRowNO2;
                        objSaveObject8[++intIndex][i] = MedDeduct_VO.StorageRackID;
                        if (MedDeduct_VO.ChargeType == clsMedDeduct_VO.enmChargeType.MidCharge)
                        {
                            // midamount_dec is filled only for MidCharge, as Amount ÷ MidPackQty
                            // rounded; for example, 20 ÷ 5 stores 4. Other types store 0.
                            // MidPackQty must be non-zero for MidCharge rows, since it has no
                            // fallback like PackQty.
                            objSaveObject8[++intIndex][i] = Round(MedDeduct_VO.Amount / MedDeduct_VO.MidPackQty, 2);
                        }
                        else
                        {
                            objSaveObject8[++intIndex][i] = 0;
                        }
                        objSaveObject8[++intIndex][i] = p_strHjalririaId;


                        //处方单发药时记录报药监要用到
                        m_objUpdStorageInfVOArr[i].m_lngSERIESID_INT = Int64.Parse(MedDeduct_VO.DSSeriesID);
                        // m_dblIPREALGROSS_INT gets the ipamount_dec value and
                        // m_dblOPREALGROSS_INT the opamount_dec value, both as double; the
                        // operator and department IDs stay empty.
                        m_objUpdStorageInfVOArr[i].m_dblIPREALGROSS_INT = Convert.ToDouble(decTempRealAmount);
                        m_objUpdStorageInfVOArr[i].m_dblOPREALGROSS_INT = Convert.ToDouble(decTempAmount);
                        m_objUpdStorageInfVOArr[i].m_strRelateRecipeId = strR_ID;
                        m_objUpdStorageInfVOArr[i].m_strOperatorid = "";
                        m_objUpdStorageInfVOArr[i].m_strRelatedeptid = "";
                        m_objUpdStorageInfVOArr[i].m_strOPSOURCEFLAG_VCHR = "扣减理论库存-收费处提交手工处方";
                    }
                    if (objHRPServ == null)
                    {
                        objHRPServ = new clsHRPTableService();
                    }
                    bool blnR = true;
                    // Setting 0401 picks the path. The value "2" skips saving the deduction rows
                    // and calls m_lngDeductAllStorageByMZ; any other value saves the rows and
                    // calls m_lngDeductAvailableStorageByMZ.
                    string strJugleMatingFlag = objHRPServ.m_strGetSysSettingValue("0401", p_strHjalririaId);
                    if (strJugleMatingFlag == "2")
                    {
                        blnR = false;
                    }
                    if (blnR)
                    {
                        lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSql, objSaveObject8, types8);
                    }

                    // A negative result or an exception from either storage call aborts with -2;
                    // the catch here handles storage errors before the outer catch is reached.
                    try
                    {
                        clsSVC_UpdateStorage myUpdateStorage = new clsSVC_UpdateStorage();
                        string strResult = "";
                        Int64 lngResults = -1;
                        if (blnR)
                        {
                            lngResults = myUpdateStorage.m_lngDeductAvailableStorageByMZ(m_objUpdStorageInfVOArr, out  strResult, p_strHjalririaId);
                            if (lngResults < 0)
                            {
                                ContextUtil.SetAbort();
                                return -2;
                            }
                        }
                        else
                        {
                            lngResults = myUpdateStorage.m_lngDeductAllStorageByMZ(m_objUpdStorageInfVOArr, out  strResult, p_strHjalririaId);
                            if (lngResults < 0)
                            {
                                ContextUtil.SetAbort();
                                return -2;
                            }
                        }

                    }
                    catch
                    {
                        ContextUtil.SetAbort();
                        return -2;
                    }
                }

                //保存工伤分类表-6.10
                for (int i = 0; i < GFChargeCatArr.Count; i++)
                {
                    // Zero-total entries are skipped, and the rest go to t_opr_chargecat_plus with
                    // their MedOverstepFlag. Entries must be clsBihChargeCat_VO.
                    clsBihChargeCat_VO BihChargeCat_VO = GFChargeCatArr[i] as clsBihChargeCat_VO;

                    //科室分类为0不要保存
                    if (BihChargeCat_VO.TotalSum == 0)
                    {
                        continue;
                    }

                    strSql = @"insert into t_opr_chargecat_plus(chargeno_chr, itemcatid_chr, totalsum_mny, acctsum_mny, medoverstepflag_int,hjalririaid_chr) 
                                                         values(?, ?, ?, ?, ?, ?)";

                    objHRPServ.CreateDatabaseParameter(6, out objparam);
                    objparam[0].Value = ChargeNo;
                    objparam[1].Value = BihChargeCat_VO.ItemCatID;
                    objparam[2].Value = BihChargeCat_VO.TotalSum;
                    objparam[3].Value = BihChargeCat_VO.AcctSum;
                    objparam[4].Value = BihChargeCat_VO.MedOverstepFlag;
                    objparam[5].Value = p_strHjalririaId;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                }

                // Each of the three card objects on OPCharge_VO adds one row keyed by ChargeNo
                // when present, so a settlement may carry none, one or several of these records.
                if (OPCharge_VO.m_objYYTVO_ICBC != null)
                {
                    //工商医保
                    strSql = @"insert into t_opr_charge_icbc (chargeno_chr, cardno_vchr, dealmoney_dec, jsh_vchr, cardflag_chr,
                                                           cert_vchr, patname_vchr, sex_chr, ybno_vchr, patno_vchr, 
                                                           dealdate_vchr, balance_dec, counterno_vchr, ip_vchr, empid_chr,bankregid_vchr,bankname_vchr,infaceBank,payflag_dec, status_int,hjalririaid_chr)
                                                   values (?, ?, ?, ?, ?,
                                                           ?, ?, ?, ?, ?,
                                                           ?, ?, ?, ?, ?,?,?,?,1, 0, ?) ";
                    // 19 bound values; payflag 1 and status 0 are literals in the SQL.
                    objHRPServ.CreateDatabaseParameter(19, out objparam);
                    objparam[0].Value = ChargeNo;
                    objparam[1].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strCardNO;
                    objparam[2].Value = OPCharge_VO.m_objYYTVO_ICBC.m_decMoney;
                    objparam[3].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strJsh;
                    objparam[4].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strCardFlag;
                    objparam[5].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strCert;
                    objparam[6].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strName;
                    objparam[7].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strSex;
                    objparam[8].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strYBNO;
                    objparam[9].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strPatNO;

                    objparam[10].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strDate;
                    objparam[11].Value = OPCharge_VO.m_objYYTVO_ICBC.m_decBalance;
                    objparam[12].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strCounterNO;
                    objparam[13].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strIP;
                    objparam[14].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strEmpID;
                    objparam[15].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strBankRegID;
                    objparam[16].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strBankName;
                    objparam[17].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strInfaceBankName;
                    objparam[18].Value = p_strHjalririaId;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                }

                // Written only when the TELTEVAN card object is present. The charge time is sysdate,
                // and empid_vchr takes the settlement's OperEmp, not a value from the card object.
                if (OPCharge_VO.m_objYYTVO != null) //建行
                {
                    //建行医保
                    strSql = @"insert into t_opr_charge_teltevan (chargeno_chr, patno_vchr, ybno_vchr, idcardno_vchr, sex_chr,
                                                          patname_vchr, cardno_vchr, availabledate_chr, banktype_chr,
                                                          balance_dec, tac_vchr, ctc_vchr, tid_vchr, ttc_vchr, keyver_vchr,
                                                          keyindex_vchr, shh_vchr, zdh_vchr, jylsh_vchr, jypch_vchr, jypjh_vchr,
                                                          chargemoney_dec, counterno_vchr, empno_vchr, empid_vchr, chargetime_date,hjalririaid_chr)
                                                  values (?, ?, ?, ?, ?,
                                                          ?, ?, ?, ?,
                                                          ?, ?, ?, ?, ?, ?,
                                                          ?, ?, ?, ?, ?, ?,
                                                          ?, ?, ?, ?, sysdate,?)";
                    // 26 bound values in column order, with sysdate as the charge time.
                    objHRPServ.CreateDatabaseParameter(26, out objparam);
                    objparam[0].Value = ChargeNo;
                    objparam[1].Value = OPCharge_VO.m_objYYTVO.m_strRybh;
                    objparam[2].Value = OPCharge_VO.m_objYYTVO.m_strYBNO;
                    objparam[3].Value = OPCharge_VO.m_objYYTVO.m_strIDCard;
                    objparam[4].Value = OPCharge_VO.m_objYYTVO.m_strSex;
                    objparam[5].Value = OPCharge_VO.m_objYYTVO.m_strName;
                    objparam[6].Value = OPCharge_VO.m_objYYTVO.m_strCardNO;
                    objparam[7].Value = OPCharge_VO.m_objYYTVO.m_strAvailableDate;
                    objparam[8].Value = OPCharge_VO.m_objYYTVO.m_strBanker;
                    objparam[9].Value = OPCharge_VO.m_objYYTVO.m_decBalance;
                    objparam[10].Value = OPCharge_VO.m_objYYTVO.m_strTAC;
                    objparam[11].Value = OPCharge_VO.m_objYYTVO.m_strCTC;
                    objparam[12].Value = OPCharge_VO.m_objYYTVO.m_strTID;
                    objparam[13].Value = OPCharge_VO.m_objYYTVO.m_strTTC;
                    objparam[14].Value = OPCharge_VO.m_objYYTVO.m_strKEYVER;
                    objparam[15].Value = OPCharge_VO.m_objYYTVO.m_strKEYINDEX;
                    objparam[16].Value = OPCharge_VO.m_objYYTVO.m_strShh;
                    objparam[17].Value = OPCharge_VO.m_objYYTVO.m_strZdh;
                    objparam[18].Value = OPCharge_VO.m_objYYTVO.m_strJylsh;
                    objparam[19].Value = OPCharge_VO.m_objYYTVO.m_strJypch;
                    objparam[20].Value = OPCharge_VO.m_objYYTVO.m_strJypjh;
                    objparam[21].Value = OPCharge_VO.m_objYYTVO.m_decMoney;
                    objparam[22].Value = OPCharge_VO.m_objYYTVO.m_strCounterNO;
                    objparam[23].Value = OPCharge_VO.m_objYYTVO.m_strEmpNO;
                    objparam[24].Value = OPCharge_VO.OperEmp;
                    objparam[25].Value = p_strHjalririaId;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                }

                if (OPCharge_VO.m_objYYTVO_CCBUNIONPAY != null)//建行龙支付
                {
                    strSql = @"insert into t_opr_charge_ccbunionpay
                              (chargeno_chr,
                               cardno_vchr,
                               bankcode_vchr,
                               bankname_vchr,
                               shh_vchr,
                               zdh_vchr,
                               jylsh_vchr,
                               jypch_vchr,
                               jysqh_vchr,
                               jyckh_vchr,
                               chargemoney_dec,
                               empno_vchr,
                               empid_vchr,
                               chargetime_date,hjalririaid_chr)
                            values
                              (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                    // 15 bound values. chargetime_date is parsed from m_strChargeTime with
                    // Convert.ToDateTime, so text it cannot parse throws into the catch and
                    // returns -2.
                    objHRPServ.CreateDatabaseParameter(15, out objparam);
                    objparam[0].Value = ChargeNo;
                    objparam[1].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strCardNO;
                    objparam[2].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strBankNO;
                    objparam[3].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strBankName;
                    objparam[4].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strShh;
                    objparam[5].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strZdh;
                    objparam[6].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strLsh;
                    objparam[7].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strPch;
                    objparam[8].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strSqh;
                    objparam[9].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strCkh;
                    objparam[10].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_decChargeSum;
                    objparam[11].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strEmpNO;
                    objparam[12].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strEmpID;
                    objparam[13].Value = Convert.ToDateTime(OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strChargeTime);
                    objparam[14].Value = p_strHjalririaId;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffctRow, objparam);
                }
                // The query service is disposed only on the normal path here; the recipe-status
                // exit disposes it itself.
                objClsSvc_OPCharge_QueryService.Dispose();
                objClsSvc_OPCharge_QueryService = null;

                //================================================
                #endregion
            }
            catch (Exception objEx)
            {
                // Every exception that reaches this point is logged with its details, SetAbort is
                // called, and -2 is returned.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                ContextUtil.SetAbort();
                lngRes = -2;
            }
            finally
            {
                // Runs on every exit, including all early returns, so the shared service is
                // disposed exactly once per call.
                objHRPServ.Dispose();
                objHRPServ = null;
            }

            // On the normal path this is the result of whichever database call ran last; the early
            // exits return their own fixed codes instead.
            return lngRes;
        }
    }
}
