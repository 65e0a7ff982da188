/*
 * Charges an outpatient web-app order inside one transactional method. For non-green recipes it
 * first sends lab and exam applications and copies the returned ids onto the order rows. It then
 * builds a charge number and applies coupons, deposit balances and points to the web account, and
 * records or updates the web order. Next it writes recipe headers, detail rows by item type,
 * invoice, category and payment rows, stock deductions and optional card-payment records. ChargeNo
 * and MedCostCatID (the first recipe id) link all of these rows. Failures mark the context for
 * abort and return a negative code; exceptions are logged and return -2.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using EnterpriseServices = System.EnterpriseServices;

using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Mt.Interface.Server;
using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
using jalmeDor.Med.ValueObject;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Opd.Charge.Svc
{
    #region
    /// <summary>
    /// 类功能：收费
    /// </summary>
    public partial class clsSvc_OPCharge_Update : jalmeDor.Base.MiddleTier.clsMiddleTierBase 
    {
        /// <summary>
        /// 处方保存,处方修改
        /// </summary>
        /// <param name="OutPatientRecipe_VOArr">门诊处方</param>
        /// <param name="RecipeOrderArr">处方明细</param>
        /// <param name="RecipeDetail_VOArr">处方明细</param>
        /// <param name="MedicineSendArr">处方发药窗口</param>
        /// <param name="CMFs">中药付数</param>
        ///<param name="p_strHjalririaId">医院流水号</param>
        /// <returns>成功:门诊处方ID;失败:小于零</returns>
        [EnterpriseServices.AutoComplete]
        public long m_lngReckoning_NEW_WebAPP(string p_strHjalririaId, clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr, System.Collections.ArrayList RecipeOrderArr, clsRecipeDetail_VO[] RecipeDetail_VOArr,
            System.Collections.ArrayList MedicineSendArr, decimal CMFs,
            //以上为收费所需参数
            // 以下为记帐所需参数
            clsOPCharge_VO OPCharge_VO, System.Collections.ArrayList CalcCatArr, clsInvoice_VO[] Invoice_VOArr, System.Collections.ArrayList[] InvoCatArr, System.Collections.ArrayList PaymentArr, System.Collections.ArrayList MedDeductArr, System.Collections.ArrayList LisInterfaceArr, System.Collections.ArrayList PacsInterfaceArr, out string ChargeNo,
            //其他处方收费时需要的参数
            System.Collections.ArrayList GFChargeCatArr, System.Collections.ArrayList p_objWMSendArr, System.Collections.ArrayList p_objCMSendArr, bool p_blnGreenRecipe,
            string m_strHjalririaCode,
            //HIS直接调用lis申请单发送的参数
            clsLisInfAppInfo_VO m_objLisPatVO, ref clsLIsInfApplyItem_VO[] m_objLisItemArr,
            //增加对检查检验标记的控制
            bool m_blnUseCheckInterface,
            clsApplyRecord[] m_objTestItemArr,
            //优惠券列表
            ArrayList p_arrCouponList,
            //用户积分和余额
            int p_intUsePointSum, System.Data.DataTable p_dtUserCard, System.Data.DataTable p_dtOrderInfo, decimal p_decCangetByuse, bool p_blnIsNewOrder)
        {
            // strSQL carries the statements of the recipe, invoice and payment sections, and
            // strSql1 those of the web-order section. lngRes holds the result of whichever
            // database call ran last. That value is also what the method returns on the success
            // path, so a successful result is the last statement's return value, not a recipe id.
            string strSQL = "";
            // lngRes is overwritten by nearly every database call, and most of those results are
            // not checked. Only the exam-send result, the green-recipe query result, the
            // recipe-send result and the stock-deduction result decide the control flow.
            long lngRes = 0;
            // lngTrans is passed by reference into every lngExecuteParameterSQL call in the
            // method. The point-grant section sets it back to 0 before each of its later writes.
            // Any change to how it is reset affects every statement that follows.
            long lngTrans = 0;

            // The out parameter gets an empty value at once so that every early return (-98, -1,
            // -2, -100) and the exception path leave it defined. The real charge number is built
            // only after the lab and exam applications have been sent.
            ChargeNo = string.Empty;
            // The service is created before the try block so that the finally block can dispose it
            // on every exit path. Every query and write below goes through this single instance.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                // This enum value is passed to both lab-interface calls, application creation here
                // and charge-status update later. It is the same fixed value whatever hospital id
                // the caller supplies.
                enmHjalriria m_enmHosptial = enmHjalriria.TJREAL;

                /////////////////////////////////////////////// 如果是非绿色通道处方，发送相关申请单到医技 /////////////////////////////////////////////////
                if (!p_blnGreenRecipe)
                {
                    // The lab application is sent only when both the patient object and the item
                    // array are non-null. If either is null the step is skipped without error, and
                    // the exam section below still runs.
                    if (m_objLisPatVO != null && m_objLisItemArr != null)
                    {
                        // The send works on a local copy that is passed by ref, because the
                        // interface may replace the array. The copy goes back to the caller's ref
                        // parameter only on success, so a failed call leaves the caller's array as
                        // it was.
                        clsLIsInfApplyItem_VO[] p_objLisItemArr = m_objLisItemArr;
                        string p_strErrInf = string.Empty;
                        clsLisInterface objInterface = new clsLisInterface();
                        // On failure the interface is expected to fill p_strErrInf with a message.
                        // That text is appended to the log entry written in the else branch.
                        bool p_blnRes = objInterface.m_blnCreateApplication(m_objLisPatVO, ref p_objLisItemArr, m_enmHosptial, p_strHjalririaId, ref p_strErrInf);
                        objInterface = null;
                        if (p_blnRes)
                        {
                            // On success the caller's ref array now points at the returned items,
                            // so the caller can read the application ids assigned during the send.
                            m_objLisItemArr = p_objLisItemArr;
                            // Each returned application item is matched to the order row whose
                            // m_strRowNo equals the item's source-extension id. The application id
                            // is then stored as that row's attach id, which later goes into
                            // attachid_vchr of t_opr_outpatient_orderdic.
                            foreach (clsLIsInfApplyItem_VO vo in p_objLisItemArr)
                            {

                                // foreach casts every RecipeOrderArr element to
                                // clsOutpatientOrderRecipeDe_VO. An element of another type throws
                                // InvalidCastException, which the outer catch turns into -2. A
                                // null RecipeOrderArr also throws here.
                                foreach (clsOutpatientOrderRecipeDe_VO recipeDetail_VO in RecipeOrderArr)
                                {
                                    // This is an exact, untrimmed comparison of the two ids. The
                                    // break stops at the first matching row, so if two rows share
                                    // a row number only the first receives the application id.
                                    if (vo.m_strSOURCEEXTENSIONID_VCHR == recipeDetail_VO.m_strRowNo)
                                    {
                                        recipeDetail_VO.m_strAttachID = vo.m_strAPPLICATION_ID_CHR;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A failed lab send is logged with the interface's error text before
                            // the abort.
                            clsLogText objLog = new clsLogText();
                            objLog.LogError("检验申请单发送失败！" + p_strErrInf);
                            // The context is marked for abort, and the method returns before any
                            // database write or charge number is produced. -98 is shared with the
                            // exam-send failure below.
                            EnterpriseServices.ContextUtil.SetAbort();
                            return -98;
                        }
                    }

                    #region 检查申请单发送
                    // This is an ICollection view of the same array, needed because m_lngSend
                    // takes its argument as ref ICollection. After the call the loop reads
                    // p_objTestItemArr, so it sees whatever collection the send hands back, not
                    // necessarily the original array.
                    ICollection<clsApplyRecord> p_objTestItemArr = m_objTestItemArr;
                    // The exam section runs only for a non-null, non-empty array. A null or empty
                    // array skips it silently and does not affect the lab result above.
                    if (m_objTestItemArr != null && m_objTestItemArr.Length > 0)
                    {
                        int length = m_objTestItemArr.Length;
                        // When the check-interface flag is false, missing type ids are filled in
                        // before sending. When the flag is true, the entries are sent exactly as
                        // received.
                        if (!m_blnUseCheckInterface)
                        {
                            for (int i = 0; i < length; i++)
                            {
                                clsApplyRecord objAppRecord = m_objTestItemArr[i];
                                // An entry gets a type id only if it is non-null, its type id is
                                // blank and its attach relation carries a charge-item id. Such an
                                // entry is looked up through m_strGetTypeID using that charge-item
                                // id and the hospital id. Other entries are sent unchanged.
                                if (objAppRecord != null && string.IsNullOrEmpty(objAppRecord.m_strTypeID)
                                    && !string.IsNullOrEmpty(objAppRecord.m_objAttachRelation.m_strChargeItemID))
                                { objAppRecord.m_strTypeID = this.m_strGetTypeID(objAppRecord.m_objAttachRelation.m_strChargeItemID, p_strHjalririaId); }

                            }
                        }
                        // 传入中间表
                        clsRisInterface objRisInterface = new clsRisInterface();
                        // m_lngSend writes the exam applications to the interface table. Only a
                        // result above zero counts as success; zero or a negative value leads to
                        // the -98 abort.
                        lngRes = objRisInterface.m_lngSend(ref p_objTestItemArr);
                        objRisInterface = null;

                        if (lngRes > 0)
                        {
                            // 返回的  检查申请单Id更新到相应的数据项
                            foreach (clsApplyRecord vo in p_objTestItemArr)
                            {
                                // Unlike the lab loop above, this loop guards against a null
                                // RecipeOrderArr and simply skips the mapping.
                                if (RecipeOrderArr != null)
                                {
                                    foreach (clsOutpatientOrderRecipeDe_VO recipeDetail_VO in RecipeOrderArr)
                                    {
                                        // The row number is trimmed before it is compared with the
                                        // attach relation's item id. There is no break, so every
                                        // order row with that row number receives the attach id
                                        // strATTACHID_VCHR.
                                        if (recipeDetail_VO.m_strRowNo.Trim() == vo.m_objAttachRelation.m_strItemID)
                                        {
                                            recipeDetail_VO.m_strAttachID = vo.m_objAttachRelation.strATTACHID_VCHR;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The failure log here carries no interface error text, only a fixed
                            // message.
                            clsLogText objLog = new clsLogText();
                            objLog.LogError("检查申请单发送失败！");
                            EnterpriseServices.ContextUtil.SetAbort();
                            // This returns the same -98 as a lab-send failure, so the caller
                            // cannot tell from the code alone which interface failed.
                            return -98;
                        }
                    }
                    #endregion
                }
                /////////////////////////////////////////////// 如果是非绿色通道处方，发送相关申请单到医技 /////////////////////////////////////////////////
                DateTime dtmNow = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();

                // This fixed two-character code is appended to the end of every charge number
                // built below.
                string p_strRecord = "11";

                // The charge number joins 14 digits of database time (year through hundredths of a
                // second), four characters of OperEmp starting at index 3, and the two-character
                // code, 20 characters in all. For example, OperEmp "0001234" contributes "1234".
                // OperEmp must have at least 7 characters, or Substring throws and the method
                // returns -2.
                ChargeNo = dtmNow.ToString("yyMMddHHmmssff") + OPCharge_VO.OperEmp.Substring(3, 4) + p_strRecord;

                // One parameter array is reused by every statement. CreateDatabaseParameter sizes
                // it for each statement, and the values must be assigned in the same order as the
                // '?' placeholders in the SQL.
                IDataParameter[] p_objParam = null;

                // The paid amount comes from the first row of p_dtOrderInfo, so that table must
                // have at least one row; an empty table throws and gives -2. The value is
                // truncated later, just before points are granted.
                decimal paymoney = decimal.Parse(p_dtOrderInfo.Rows[0]["paymoney"].ToString());          //付款金额
                #region 添加一个电子优惠券的处理。
                // The first recipe's patient id is used as the web user id in the coupon, deposit,
                // point and order statements that follow.
                string strPatientId1 = OutPatientRecipe_VOArr[0].m_strPatientID;
                string strSql1 = "";
                // Each coupon entry is treated as a string relation id. Every matching coupon
                // relation for this hospital and user gets status 2 and is stamped with the new
                // charge number. An empty list skips the section, a non-string entry throws
                // InvalidCastException, and a null list throws.
                foreach (string strId in p_arrCouponList)
                {
                    strSql1 = @"update t_web_couponrel t set t.status_int=2 ,t.chargeno_chr=?
 where t.hjalririaid_vchr=? and t.userid_vchr=? and t.relid_int=?";
                    // The array is cleared before CreateDatabaseParameter rebuilds it with four
                    // slots for this update.
                    p_objParam = null;
                    objHRPSvc.CreateDatabaseParameter(4, ref p_objParam);
                    p_objParam[0].Value = ChargeNo;
                    p_objParam[1].Value = p_strHjalririaId;
                    p_objParam[2].Value = strPatientId1;
                    p_objParam[3].Value = strId;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql1, ref lngTrans, p_objParam);
                }
                #endregion
                #region 预存款处理
                // decTotalMoney adds up the amounts of all deposit rows so that the account total
                // can be reduced by a single update further down.
                decimal decTotalMoney = new decimal(0);
                if (p_dtUserCard != null && p_dtUserCard.Rows.Count > 0)
                {

                    // Each deposit row does two things. It overwrites denomination and remainder
                    // of the stored balance record with the values the caller already computed,
                    // and it appends a consumption log row linked to the charge number. Nothing is
                    // recalculated here.
                    foreach (DataRow dr in p_dtUserCard.Rows)
                    {
                        strSql1 = @"update t_web_usermoney t set t.denomination_dec=?,t.remainder_dec=? where t.id_vchr=? and t.hjalririaid_vchr=?";
                        objHRPSvc.CreateDatabaseParameter(4, ref p_objParam);
                        // The denomination, remainder and balance id are written directly from the
                        // row's denomination, remainder and usermoneyid columns. A missing column
                        // throws ArgumentException and the method returns -2.
                        p_objParam[0].Value = dr["denomination"];
                        p_objParam[1].Value = dr["remainder"];
                        p_objParam[2].Value = dr["usermoneyid"];
                        p_objParam[3].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql1, ref lngTrans, p_objParam);

                        // The log row reuses the balance id as its own id and records consumption
                        // type 0. Its operator is taken from the row's empid column, and the
                        // recording time comes from the database clock.
                        strSql1 = @"insert into t_web_oprrefund(id_vchr,userid_vchr,amount_dec,consumptiontype,record_dat,hjalririaid_vchr,operid_vchr,chargeno_chr) values
(?,?,?,?,sysdate,?,?,?)";
                        p_objParam = null;
                        objHRPSvc.CreateDatabaseParameter(7, ref p_objParam);
                        p_objParam[0].Value = dr["usermoneyid"];
                        p_objParam[1].Value = dr["userid"];
                        p_objParam[2].Value = dr["amount"];
                        p_objParam[3].Value = 0;
                        p_objParam[4].Value = p_strHjalririaId;
                        p_objParam[5].Value = dr["empid"];
                        p_objParam[6].Value = ChargeNo;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql1, ref lngTrans, p_objParam);
                        // The amount is parsed through its string form, so a DBNull amount becomes
                        // an empty string and throws FormatException, which leads to -2. For
                        // example, two rows with amounts 20 and 15 give a total of 35.
                        decTotalMoney += decimal.Parse(dr["amount"].ToString());
                    }
                }
                #endregion
                #region
                //加双倍积分活动积分的"1"
                decimal decBasePointMuitiple = new decimal(1);
                // The query finds a special-activity point task for this hospital that is not
                // deleted and whose validity window covers today. It compares only the date parts
                // after to_char/to_date truncation, so a window that ends today still counts for
                // the whole day.
                strSql1 = @"select t.pointmultiples_int from t_web_pointtasks t 
where t.specactivity_int=1 
and t.isdeleted=0
and to_date(to_char(t.validitystarttime_dtm,'yyyy/MM/dd'),'yyyy/MM/dd')<=to_date(to_char(sysdate,'yyyy/MM/dd'),'yyyy/MM/dd')
and to_date(to_char(t.validityendtime_dtm,'yyyy/MM/dd'),'yyyy/MM/dd')>=to_date(to_char(sysdate,'yyyy/MM/dd'),'yyyy/MM/dd')
and t.hjalririaid_vchr=?";
                p_objParam = null;
                objHRPSvc.CreateDatabaseParameter(1, ref p_objParam);
                p_objParam[0].Value = p_strHjalririaId;

                DataTable dtPointMutiple = new DataTable();
                // If the query fails or returns no rows, the multiplier keeps its default of 1.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql1, ref dtPointMutiple, p_objParam);
                if (dtPointMutiple.Rows.Count > 0)
                {
                    // Only the first returned row is used, so when several activities are active
                    // the database row order decides the multiplier. A multiplier of 2, for
                    // example, doubles every point value computed below.
                    decBasePointMuitiple = decimal.Parse(dtPointMutiple.Rows[0]["pointmultiples_int"].ToString());
                }
                #endregion

                #region  对预存款和积分进行扣除
                // The account is reduced only when deposit money or points were actually used. A
                // single update subtracts both: with 35 in deposits and 100 points, totalaccount
                // drops by 35 and totalpoints by 100. The whole point-grant section further down
                // is nested inside this branch as well.
                if (decTotalMoney != new decimal(0) || p_intUsePointSum != 0)
                {
                    strSql1 = @"update t_web_userAccount a set a.totalaccount_dec=a.totalaccount_dec-?,a.totalpoints=a.totalpoints-? ,a.modify_dat=sysdate
where a.userid_vchr=? and a.hjalririaid_vchr=?";
                    p_objParam = null;
                    objHRPSvc.CreateDatabaseParameter(4, ref p_objParam);
                    p_objParam[0].Value = decTotalMoney;
                    // Both amounts are bound as Decimal, including the integer point count, to
                    // match the arithmetic in the update statement.
                    p_objParam[0].DbType = DbType.Decimal;
                    p_objParam[1].Value = p_intUsePointSum;
                    p_objParam[1].DbType = DbType.Decimal;
                    p_objParam[2].Value = strPatientId1;
                    p_objParam[3].Value = p_strHjalririaId;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql1, ref lngTrans, p_objParam);

                    dtPointMutiple = null;
                    // A points-usage record is written only when points were spent. A deposit-only
                    // payment skips it.
                    if (p_intUsePointSum != 0)
                    {
                        // The operator for the points record is the first active employee flagged
                        // for the web app in this hospital. If no such employee exists, reading
                        // row 0 throws and the method returns -2.
                        strSql1 = @"select t.empid_chr from t_bse_employee t where t.status_int=1 and t.appweb_int=1 and t.hjalririaid_chr=?";
                        p_objParam = null;
                        objHRPSvc.CreateDatabaseParameter(1, ref p_objParam);
                        p_objParam[0].Value = p_strHjalririaId;
                        dtPointMutiple = new DataTable();
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql1, ref dtPointMutiple, p_objParam);
                        string empid = dtPointMutiple.Rows[0]["empid_chr"].ToString();
                        // The record id comes from a database sequence, and the description is a
                        // fixed text meaning prescription fee. The money value is the order row's
                        // pointmoney column, not a figure derived from the point count.
                        strSql1 = @"insert into t_web_pointsrefund(id_vchr,userid_vchr,descpt_vchr,amount_dec,pointsum_int,record_dat,hjalririaid_vchr,operid_vchr,chargeno_chr)
values(seq_web_pointsrefundid.nextval,?,?,?,?,sysdate,?,?,?)";
                        p_objParam = null;
                        objHRPSvc.CreateDatabaseParameter(7, ref p_objParam);
                        p_objParam[0].Value = strPatientId1;
                        p_objParam[1].Value = "处方费";
                        p_objParam[2].Value = p_dtOrderInfo.Rows[0]["pointmoney"];
                        p_objParam[3].Value = p_intUsePointSum;
                        p_objParam[4].Value = p_strHjalririaId;
                        p_objParam[5].Value = empid;
                        p_objParam[6].Value = ChargeNo;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql1, ref lngTrans, p_objParam);
                        
                    }

                    // The paid amount loses its fractional part before points are calculated, so
                    // 37.80 becomes 37. It is used only in the point-grant arithmetic below.
                    paymoney = decimal.Truncate(paymoney);
                    #region 消费活动积分赠送
                    // Points are granted only when the truncated amount times the earn rate
                    // p_decCangetByuse is positive. A zero or negative rate, or a paid amount
                    // below 1, skips the grant.
                    if (paymoney * p_decCangetByuse > 0)
                    {
                        // The query looks for point tasks that derive from a base task of type 6,
                        // still carry isexpire_int = 1, and belong to this hospital. Only the
                        // first returned row is used below.
                        strSql1 = @"select t2.id_vchr, t2.pointcount_dec,t2.tasktype_int,t2.countlimit,t2.pointmultiples_int,t2.specactivity_int,t2.basetaskid_vchr,t2.basetasktype_int
from t_web_pointtasks t2
where t2.basetaskid_vchr is not null
      and t2.basetasktype_int=6
      and t2.isexpire_int=1
      and t2.hjalririaid_vchr=?";
                        p_objParam = null;
                        objHRPSvc.CreateDatabaseParameter(1, ref p_objParam);
                        p_objParam[0].Value = p_strHjalririaId;
                        DataTable dtPointTask = new DataTable();
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql1, ref dtPointTask, p_objParam);
                        if (dtPointTask != null && dtPointTask.Rows.Count > 0)
                        {
                            // The phone and personal id from the order row identify the user's
                            // bound card in the task queries and are stored on the task record.
                            string phone = p_dtOrderInfo.Rows[0]["phone"].ToString();
                            string vpid = p_dtOrderInfo.Rows[0]["vpid"].ToString();

                                DataRow dr = dtPointTask.Rows[0];
                                // Points equal the task's point count times the activity
                                // multiplier times the truncated amount, converted with
                                // Convert.ToInt32, which rounds to the nearest integer with ties
                                // to even. For example, 0.5 × 2 × 37 gives 37, and 0.1 × 1 × 45 =
                                // 4.5 gives 4.
                                int intDefPoint = Convert.ToInt32(decimal.Parse(dr["pointcount_dec"].ToString()) * decBasePointMuitiple * paymoney);
                                // This count joins the task records to the patient card and the
                                // bound-card table on user id, hospital, card id, phone and
                                // personal id, to count uses of this task.
                                strSql1 = @"select count(1) usedcount 
      from t_web_usertaskrecords i ,
           t_bse_patientcard e,
           t_web_userbindcard f
      where i.userid_vchr=e.patientid_chr
            and i.hjalririaid_vchr=e.hjalririaid_chr
            and e.patientcardid_chr=f.patientcardid_vchr
            and e.hjalririaid_chr=f.hjalririaid_chr
            and i.taskid_vchr=?
            and f.virtualpersonalid_vchr=?
            and f.hjalririaid_chr=?
            and f.phone_vchr=?";
                                p_objParam = null;
                                objHRPSvc.CreateDatabaseParameter(4, ref p_objParam);
                                p_objParam[0].Value = dr["id_vchr"].ToString();
                                p_objParam[1].Value = vpid;
                                p_objParam[2].Value = strPatientId1;
                                p_objParam[3].Value = phone;
                                dtPointMutiple = new DataTable();
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql1, ref dtPointMutiple, p_objParam);
                                int useCount = int.Parse(dtPointMutiple.Rows[0]["usedcount"].ToString());

                                // The task record reuses the charge number as its id, so one
                                // charge produces at most one such record.
                                string newid = ChargeNo;
                                // The task record is inserted with status 1, the database time,
                                // the phone and personal id, and the granted point count.
                                strSql1 = @"insert into t_web_usertaskrecords(id_vchr,taskid_vchr,taskstatus_int,userid_vchr,hjalririaid_vchr,record_dat,phone_vchr,vpid_vchr,pointcount_dec)
values(?,?,1,?,?,sysdate,?,?,?)";
                                p_objParam = null;
                                objHRPSvc.CreateDatabaseParameter(7, ref p_objParam);
                                p_objParam[0].Value = newid;
                                p_objParam[1].Value = dr["id_vchr"].ToString();
                                p_objParam[2].Value = strPatientId1;
                                p_objParam[3].Value = p_strHjalririaId;
                                p_objParam[4].Value = phone;
                                p_objParam[5].Value = vpid;
                                p_objParam[6].Value = intDefPoint;
                                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql1, ref lngTrans, p_objParam);
                                dtPointMutiple = null;
                                // A fresh point-record id is taken from a sequence and left-padded
                                // with '0' to 10 characters, so a sequence value of 123 gives
                                // "0000000123".
                                strSql1 = "select lpad(seq_userpoints.nextval, 10, '0') as new_id from dual";
                                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSql1, ref dtPointMutiple);
                                string id = dtPointMutiple.Rows[0]["new_id"].ToString().Trim();
                                // The point record links to the task id rather than to the
                                // task-record id written just above, and is inserted with status
                                // 1.
                                strSql1 = @"insert into t_web_userpoints(id_vchr,usertaskid_vchr,taskstatus_int,userid_vchr,hjalririaid_vchr) values(?,?,1,?,?)";
                                p_objParam = null;
                                objHRPSvc.CreateDatabaseParameter(4, ref p_objParam);
                                p_objParam[0].Value = id;
                                p_objParam[1].Value = dr["id_vchr"].ToString();
                                p_objParam[2].Value = strPatientId1;
                                p_objParam[3].Value = p_strHjalririaId;
                                lngTrans = 0;
                                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql1, ref lngTrans, p_objParam);

                                // The code checks whether a web account row exists for this user
                                // and hospital, to choose between adding the points to it and
                                // creating it.
                                strSql1 = @"select 1 from t_web_useraccount t where t.userid_vchr=? and t.hjalririaid_vchr=? ";
                                p_objParam = null;
                                objHRPSvc.CreateDatabaseParameter(2, ref p_objParam);
                                p_objParam[0].Value = strPatientId1;
                                p_objParam[1].Value = p_strHjalririaId;
                                lngTrans = 0;
                                dtPointMutiple = new DataTable();
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql1, ref dtPointMutiple, p_objParam);
                                if (dtPointMutiple.Rows.Count > 0)
                                {
                                    // For an existing account, the granted points are added to its
                                    // point total.
                                    strSql1 = @"update t_web_useraccount t set t.totalpoints=(t.totalpoints+?) where t.userid_vchr=? and t.hjalririaid_vchr=?";
                                    p_objParam = null;
                                    objHRPSvc.CreateDatabaseParameter(3, ref p_objParam);
                                    p_objParam[0].Value = intDefPoint;
                                    p_objParam[1].Value = strPatientId1;
                                    p_objParam[2].Value = p_strHjalririaId;
                                    lngTrans = 0;
                                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql1, ref lngTrans, p_objParam);
                                }
                                else
                                {
                                    // For a new account, the row starts with a zero money balance
                                    // and the granted points as its total.
                                    strSql1 = @"insert into t_web_useraccount(userid_vchr,hjalririaid_vchr,totalaccount_dec,totalpoints,modify_dat) values(?,?,?,?,sysdate)";
                                    p_objParam = null;
                                    objHRPSvc.CreateDatabaseParameter(4, ref p_objParam);
                                    p_objParam[0].Value = strPatientId1;
                                    p_objParam[1].Value = p_strHjalririaId;
                                    p_objParam[2].Value = 0;
                                    p_objParam[3].Value = intDefPoint;
                                    lngTrans = 0;
                                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql1, ref lngTrans, p_objParam);
                                }
                        }
                    }
                    #endregion
                }
                #endregion
                #region 添加订单数据
                // For a new order a full order row is inserted from p_dtOrderInfo. Otherwise the
                // existing order, found by its order number and hospital, gets its payment status,
                // external transaction ids and invoice number updated.
                if (p_blnIsNewOrder)
                {
                    // The order id comes from a sequence, and buy time and pay time both use the
                    // database clock. The 20 parameters must follow the placeholder order exactly:
                    // the earn rate goes into chargepoint_dec and the first invoice's number into
                    // invoiceno_vchr.
                    strSql1 = @"insert into t_web_orderinfo(id_vchr,phone_vchr,virtualpersonalid_vchr,userid_vchr,orderno_vchr,
buytime_dat,paytime_dat,title_vchr,paymoney_dec,hjalririaid_vchr,paystatus_int,pointsum_int,pointmoney_dec,couponlist_vchr,
couponmoney_dec,usermoneylist_vchr,usermoneymny_dec,type_int,totalmoney_dec,discountmoney_dec,outpatientrecipelist_vchr,chargepoint_dec,invoiceno_vchr)
values(seq_orderinfo.nextval,?,?,?,?,sysdate,sysdate,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    // Every column named below must exist in the first row of p_dtOrderInfo. A
                    // missing column throws ArgumentException and the method returns -2.
                    DataRow objRow = p_dtOrderInfo.Rows[0];
                    objHRPSvc.CreateDatabaseParameter(20, ref p_objParam);
                    p_objParam[0].Value = objRow["phone"];
                    p_objParam[1].Value = objRow["vpid"];
                    p_objParam[2].Value = strPatientId1;
                    p_objParam[3].Value = objRow["orderno"];
                    p_objParam[4].Value = objRow["title"];
                    p_objParam[5].Value = decimal.Parse(objRow["paymoney"].ToString());
                    p_objParam[6].Value = p_strHjalririaId;
                    p_objParam[7].Value = objRow["paystatus"];
                    p_objParam[8].Value = objRow["pointsum"];
                    p_objParam[9].Value = objRow["pointmoney"];
                    p_objParam[10].Value = objRow["couponlist"];
                    p_objParam[11].Value = objRow["couponmoney"];
                    p_objParam[12].Value = objRow["usermoneylist"];
                    p_objParam[13].Value = objRow["usermoneymny"];
                    p_objParam[14].Value = objRow["type"];
                    p_objParam[15].Value = objRow["totalmoney"];
                    p_objParam[16].Value = objRow["discountmoney"];
                    p_objParam[17].Value = objRow["outpatientrecipelist"];
                    p_objParam[18].Value = p_decCangetByuse;
                    // This requires at least one invoice. An empty Invoice_VOArr throws
                    // IndexOutOfRangeException here.
                    p_objParam[19].Value = Invoice_VOArr[0].m_strINVOICENO_VCHR;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql1, ref lngTrans, p_objParam);
                }
                else
                {
                    // The update matches on order number and hospital. If no row matches, nothing
                    // changes and no error is raised.
                    strSql1 = @"update t_web_orderinfo t set t.paystatus_int=?,t.wxtransactionid_vchr=?, t.wxouttradeno_vchr=? ,t.invoiceno_vchr=? where t.orderno_vchr=? and t.hjalririaid_vchr=? ";
                    DataRow objRow = p_dtOrderInfo.Rows[0];
                    objHRPSvc.CreateDatabaseParameter(6, ref p_objParam);
                    p_objParam[0].Value = objRow["paystatus"];
                    p_objParam[1].Value = objRow["wxtransactionid"];
                    p_objParam[2].Value = objRow["wxouttradeno"];
                    p_objParam[3].Value = Invoice_VOArr[0].m_strINVOICENO_VCHR;
                    p_objParam[4].Value = objRow["orderno"];
                    p_objParam[5].Value = p_strHjalririaId;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql1, ref lngTrans, p_objParam);
                }
                #endregion
                // strEmployeeNO is filled by m_lngGetDoctorGroupId for each recipe in the loop
                // below. After the loop it holds the last recipe's value, which goes into the
                // charge row and every invoice row.
                string strEmployeeNO = "";
                DataTable dtChargeCatSetting = null;
                // MedCostCatID is the first recipe's id. It serves as the seqid of every recipe
                // relation, as the default recipe id for detail rows with a blank id, as the lab
                // and imaging patient-in value, and as the recipe id on every invoice row.
                string MedCostCatID = OutPatientRecipe_VOArr[0].m_strOutpatRecipeID;
                // The send-window text of the first recipe is copied onto every invoice row as
                // medsendwininfo_vchr.
                string strMedsendwininfo = OutPatientRecipe_VOArr[0].strMedsendwininfo;
                clsSvc_OPCharge_Query objQuery = new clsSvc_OPCharge_Query();
                // The recipe status check runs after the coupon, deposit, point and order
                // statements above have already been issued. A failed check marks the context for
                // abort and returns -1.
                bool Valid = objQuery.m_blnVerifyRecipeStatus(OutPatientRecipe_VOArr, p_strHjalririaId);
                if (!Valid)
                {
                    EnterpriseServices.ContextUtil.SetAbort();
                    objQuery.Dispose();
                    objQuery = null;
                    return -1;
                }
                //当包含非绿通处方的时候，要判断综合处方是否也能走绿通
                if (p_blnGreenRecipe)
                {
                    // The recipe ids are checked for existence in a single query. One '?' is built
                    // per recipe, so three recipes give "?,?,?", and one more parameter for the
                    // hospital id makes Num + 1 in all.
                    int Num = OutPatientRecipe_VOArr.Length;
                    string recipeids = string.Empty;
                    for (int i = 0; i < Num; i++)
                    {
                        if (i == 0)
                        {
                            recipeids = "?";
                        }
                        else
                        {
                            recipeids = recipeids + ",?";
                        }
                    }

                    string sqlstr = "select a.outpatrecipeid_chr from t_opr_outpatientrecipe a where a.outpatrecipeid_chr in (" + recipeids + ") and hjalririaid_chr = ?";
                    DataTable dtRecipeid = null;
                    objHRPSvc.CreateDatabaseParameter(Num + 1, ref p_objParam);
                    for (int i = 0; i < Num; i++)
                    {
                        p_objParam[i].Value = OutPatientRecipe_VOArr[i].m_strOutpatRecipeID;
                    }
                    p_objParam[Num].Value = p_strHjalririaId;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(sqlstr, ref dtRecipeid, p_objParam);
                    // If the query fails (lngRes ≤ 0), the green flag keeps the caller's value of
                    // true. It is recomputed only when the query succeeds.
                    if (lngRes > 0)
                    {
                        // The green path is kept only if every recipe id already exists in the
                        // recipe table. Any missing id switches the whole charge to the non-green
                        // path, which saves the headers and details.
                        if (dtRecipeid != null && dtRecipeid.Rows.Count == Num)
                        {
                            p_blnGreenRecipe = true;
                        }
                        else
                        {
                            p_blnGreenRecipe = false;
                        }
                    }
                }
                if (!p_blnGreenRecipe)
                {
                    // Medicine send windows are saved only on the non-green path. A negative
                    // result marks the context for abort and returns -2 before any recipe row is
                    // touched.
                    lngRes = m_lngSaveRecipeSend(OPCharge_VO.PatientID, p_objWMSendArr, p_objCMSendArr, p_strHjalririaId);
                    if (lngRes < 0)
                    {
                        EnterpriseServices.ContextUtil.SetAbort();
                        return -2;
                    }
                }

                #region 处方级操作
                // Each recipe goes through the same steps: relation row, header, attach-status
                // resets, interface-table updates, and on the non-green path the clearing of old
                // details and the saving of send windows.
                foreach (clsOutPatientRecipe_VO vo in OutPatientRecipe_VOArr)//处方级
                {
                    // The result of this call is not checked. Its out value replaces strEmployeeNO
                    // on every pass, and this recipe's header uses it as groupid_chr.
                    lngRes = objQuery.m_lngGetDoctorGroupId(vo.m_strDoctorID, p_strHjalririaId, out strEmployeeNO);
                    #region 处方表及处方收费关系表
                    // 往 recipe & reciperelation 中插入一行
                    strSQL = @"select a.seqid, a.outpatrecipeid_chr, b.greenflag_int
                              from t_opr_reciperelation a, t_opr_outpatientrecipe b
                             where a.outpatrecipeid_chr = b.outpatrecipeid_chr
                               and a.seqid = ?
                               and a.outpatrecipeid_chr = ? and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?";
                    // The relation lookup uses MedCostCatID as seqid, so every recipe in this
                    // charge is related under the first recipe's id. It also joins the recipe
                    // header to read its green flag.
                    objHRPSvc.CreateDatabaseParameter(4, ref p_objParam);
                    p_objParam[0].Value = MedCostCatID;
                    p_objParam[1].Value = vo.m_strOutpatRecipeID;
                    p_objParam[2].Value = p_strHjalririaId;
                    p_objParam[3].Value = p_strHjalririaId;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtChargeCatSetting, p_objParam);
                    if (dtChargeCatSetting.Rows.Count > 0)
                    {
                        // For a green recipe, only relation rows still holding the '*' charge
                        // number are claimed, so a relation already charged keeps its old charge
                        // number. Non-green relations are marked with mcflag 1 and always receive
                        // the new charge number.
                        if (dtChargeCatSetting.Rows[0]["greenflag_int"].ToString() == "1")
                        {
                            strSQL = "update t_opr_reciperelation set chargeno_chr = ? where chargeno_chr = '*' and seqid = ? and outpatrecipeid_chr = ? and hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(4, ref p_objParam);
                            p_objParam[0].Value = ChargeNo;
                            p_objParam[1].Value = MedCostCatID;
                            p_objParam[2].Value = vo.m_strOutpatRecipeID;
                            p_objParam[3].Value = p_strHjalririaId;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                        }
                        else
                        {
                            strSQL = "update t_opr_reciperelation set mcflag_int = 1, chargeno_chr = ? where seqid = ? and outpatrecipeid_chr = ? and hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(4, ref p_objParam);
                            p_objParam[0].Value = ChargeNo;
                            p_objParam[1].Value = MedCostCatID;
                            p_objParam[2].Value = vo.m_strOutpatRecipeID;
                            p_objParam[3].Value = p_strHjalririaId;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                        }
                    }
                    else
                    {
                        // A recipe with no existing relation gets a new row linking it to the
                        // seqid, the charge number and the hospital.
                        strSQL = @"insert into t_opr_reciperelation (seqid, outpatrecipeid_chr, chargeno_chr,hjalririaid_chr)                                                              
                                                              values (?, ?, ?, ?)";
                        objHRPSvc.CreateDatabaseParameter(4, ref p_objParam);
                        p_objParam[0].Value = MedCostCatID;
                        p_objParam[1].Value = vo.m_strOutpatRecipeID;
                        p_objParam[2].Value = ChargeNo;
                        p_objParam[3].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                    }
                    #endregion
                    #region 删除原处方明细
                    if (!p_blnGreenRecipe)
                    {
                        // On the non-green path the recipe's existing detail rows are removed
                        // through m_mthDeleteRecipeDetail, so the inserts below replace them
                        // instead of adding to them.
                        m_mthDeleteRecipeDetail(vo.m_strOutpatRecipeID, p_strHjalririaId);
                    }
                    #endregion
                    #region 3.1 处方表(头表) 插入数据  ,增加复诊标记
                    //判断是否首诊

                    if (!p_blnGreenRecipe)
                    {
                        // The first-visit check looks for a completed recipe (pstauts 2,
                        // recipeflag 1) written today by the same doctor for this patient. If none
                        // exists, m_intType becomes 1; otherwise it keeps the caller's value. The
                        // value is stored as recipeflag_int.
                        strSQL = @"select t.pstauts_int,t.recipeflag_int,t.*,t.rowid
                                from t_opr_outpatientrecipe t
                                where t.patientid_chr = ?
                                and t.diagdr_chr = ?
                                and t.recorddate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss') and to_date (?, 'yyyy-mm-dd hh24:mi:ss') 
                                and t.pstauts_int = 2
                                and t.recipeflag_int = 1
                                and t.hjalririaid_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(5, ref p_objParam);
                        p_objParam[0].Value = vo.m_strPatientID;
                        p_objParam[1].Value = vo.m_strDoctorID;
                        // The day bounds come from the application server clock (DateTime.Now),
                        // while the header's record date uses the database time dtmNow.
                        p_objParam[2].Value = DateTime.Now.ToShortDateString() + " 00:00:00";
                        p_objParam[3].Value = DateTime.Now.ToShortDateString() + " 23:59:59";
                        p_objParam[4].Value = p_strHjalririaId;
                        objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtChargeCatSetting, p_objParam);
                        if (dtChargeCatSetting.Rows.Count == 0)
                        {
                            vo.m_intType = 1;
                        }
                        // The header insert has 23 bound values. The barcode is not bound but
                        // taken from a database sequence.
                        strSQL = @"insert into t_opr_outpatientrecipe
  (outpatrecipeid_chr,patientid_chr,createdate_dat,registerid_chr,diagdr_chr,
   diagdept_chr,recordemp_chr,recorddate_dat,pstauts_int,paytypeid_chr,
   recipeflag_int,groupid_chr,casehisid_chr,type_int,createtype_int,
   deptmed_int,archtakeflag_int,opfurtherdiag_int,confirmdesc_vchr,recipeorgdate_dat,
   wmisused_int,hjalririaid_chr,barcode_chr,ishjalririarecipe)
values
  (?,?,to_date(?, 'yyyy-mm-dd hh24:mi:ss'),?,?,
   ?,?,to_date(?, 'yyyy-mm-dd hh24:mi:ss'),?,?,
   ?,?,?,?,?,
   ?,?,?,?,?,
   ?,?,seq_barcode.nextval,?)
";

                        objHRPSvc.CreateDatabaseParameter(23, ref p_objParam);
                        p_objParam[0].Value = vo.m_strOutpatRecipeID;
                        p_objParam[1].Value = vo.m_strPatientID;
                        p_objParam[2].Value = vo.m_strCreateDate;
                        p_objParam[3].Value = vo.m_strRegisterID;
                        p_objParam[4].Value = vo.m_strDoctorID;
                        p_objParam[5].Value = vo.m_strDepID;
                        p_objParam[6].Value = vo.m_strOperatorID;
                        // The record date is the database time, formatted to match the to_date
                        // pattern in the insert.
                        p_objParam[7].Value = dtmNow.ToString("yyyy-MM-dd HH:mm:ss");
                        p_objParam[8].Value = vo.m_intPStatus;
                        p_objParam[9].Value = vo.m_strPatientType;
                        // This is the value set by the first-visit check above: 1 when no earlier
                        // completed recipe was found today.
                        p_objParam[10].Value = vo.m_intType;//复诊
                        p_objParam[11].Value = strEmployeeNO;
                        p_objParam[12].Value = vo.m_strCaseHistoryID;
                        p_objParam[13].Value = vo.m_strRecipeType;
                        p_objParam[14].Value = vo.intCreatetype;
                        p_objParam[15].Value = vo.intDeptmed;
                        //  当处方类型为挂号时，取药标识直接设置为“已取药”
                        if ((vo.intCreatetype == 1) && vo.m_strRegisterID.Trim() != string.Empty)
                        {
                            p_objParam[16].Value = 1;
                        }
                        else
                        {
                            p_objParam[16].Value = vo.intArchtakeflag;
                        }
                        p_objParam[17].Value = vo.opfurtherdiagflag;
                        p_objParam[18].Value = vo.m_strConfirmDesc;
                        // An empty original recipe date falls back to the database time. Any other
                        // value must parse with Convert.ToDateTime, or the method returns -2.
                        if (vo.m_strRecipeOrgDate == "")
                            p_objParam[19].Value = dtmNow;
                        else
                            p_objParam[19].Value = Convert.ToDateTime(vo.m_strRecipeOrgDate);
                        // Both booleans are stored as 1 or 0.
                        p_objParam[20].Value = (vo.m_blnWmIsUse == true) ? 1 : 0;
                        p_objParam[21].Value = p_strHjalririaId;
                        p_objParam[22].Value = (vo.blHjalriria == true) ? 1 : 0;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                    }
                    else
                    {
                        // On the green path no header is inserted. The existing green header gets
                        // the database time as its record date and status 2, and only headers with
                        // greenflag_int = 1 match.
                        strSQL = "update t_opr_outpatientrecipe b set b.recorddate_dat = sysdate, b.pstauts_int = 2 where b.greenflag_int = 1 and b.outpatrecipeid_chr = ? and b.hjalririaid_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(2, ref p_objParam);
                        p_objParam[0].Value = vo.m_strOutpatRecipeID;
                        p_objParam[1].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                    }
                    #endregion

                    #region 医技 发送状态重置
                    // All attach-relation rows sourced from this recipe are set to status 1, with
                    // no condition on their current status.
                    strSQL = @"update t_opr_attachrelation set status_int = 1 where sourceitemid_vchr = ? and hjalririaid_chr = ?";
                    objHRPSvc.CreateDatabaseParameter(2, ref p_objParam);
                    p_objParam[0].Value = vo.m_strOutpatRecipeID;
                    p_objParam[1].Value = p_strHjalririaId;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);

                    // Only lab attach rows that have status 1, are still uncharged (chargestatus
                    // 0) and come from sysfrom 1 are marked as charged. Rows already marked stay
                    // as they are.
                    strSQL = @"update t_opr_lis_attachrelation a
   set a.chargestatus_int = 1
 where a.status_int = 1
   and a.chargestatus_int = 0
   and a.sourceitemid_vchr = ?
and a.sysfrom_int = 1
and a.hjalririaid_chr=?";
                    objHRPSvc.CreateDatabaseParameter(2, ref p_objParam);
                    p_objParam[0].Value = vo.m_strOutpatRecipeID;
                    p_objParam[1].Value = p_strHjalririaId;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);

                    // For one specific hospital id, a system setting is read. If the first column
                    // of its first row is "1", the imaging applications of this recipe get
                    // coststatus 1.
                    if (p_strHjalririaId.Equals("0000506"))
                    {
                        // The setting query reads setid 6020 for this hospital with no bound
                        // parameters.
                        strSQL = "select a.setstatus_int from t_sys_setting a where a.setid_chr = '6020' and a.hjalririaid_chr = '" + p_strHjalririaId + "'";
                        dtChargeCatSetting = null;
                        lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSQL, ref dtChargeCatSetting);
                        if ((dtChargeCatSetting != null) && (dtChargeCatSetting.Rows.Count > 0)
                            && dtChargeCatSetting.Rows[0][0].ToString().Equals("1"))
                        {
                            strSQL = "update t_gtpacs_apply t set t.coststatus_int = 1 where sourceitemid_vchr = ? and hjalririaid_chr = '" + p_strHjalririaId + "'";
                            objHRPSvc.CreateDatabaseParameter(1, ref p_objParam);
                            p_objParam[0].Value = vo.m_strOutpatRecipeID;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                        }
                    }


                    // Creating the lab interface is wrapped in try/catch. If construction throws,
                    // objMidLis stays null and the charge-status update is skipped without error.
                    clsLisInterface objMidLis = null;
                    try
                    {
                        objMidLis = new clsLisInterface();
                    }
                    catch
                    { }


                    if (objMidLis != null)
                    {
                        string p_strErrInf = string.Empty;
                        clsInfChargeStatus_VO objInfChargStatusVO = new clsInfChargeStatus_VO();

                        objInfChargStatusVO.m_strOutPatrecipeID = vo.m_strOutpatRecipeID;
                        // The lab charge status carries this recipe's id and the first invoice's
                        // number, whichever recipe is being processed.
                        objInfChargStatusVO.m_strINVOICENO = Invoice_VOArr[0].m_strINVOICENO_VCHR;
                        try
                        {
                            // A false result marks the context for abort and returns -100.
                            // Exceptions thrown by the call are caught and ignored, and processing
                            // continues.
                            bool p_blnRes = objMidLis.m_blnUpdateChargeStatus(objInfChargStatusVO, LisPatientType.Outpatient, m_enmHosptial, p_strHjalririaId, ref p_strErrInf);
                            objMidLis = null;
                            if (!p_blnRes)
                            {
                                EnterpriseServices.ContextUtil.SetAbort();
                                return -100;
                            }
                        }
                        catch
                        {
                        }
                    }
                    objMidLis = null;

                    // For one specific hospital code, the imaging study rows of this recipe are
                    // flagged as charged. Every other code takes the per-invoice update below.
                    if (m_strHjalririaCode == "0000572")
                    {
                        strSQL = @"update t_patientandstudyinfo a set a.charged = 1 where a.studypatientin = ? and a.hjalririaid_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(2, ref p_objParam);
                        p_objParam[0].Value = vo.m_strOutpatRecipeID;
                        p_objParam[1].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                    }
                    else
                    {
                        // For every invoice, study rows whose check-apply id equals the invoice's
                        // recipe id are reset and stamped as charged. This runs before the invoice
                        // loop overwrites that recipe id with MedCostCatID, so the caller's value
                        // is used, and it repeats once for each recipe.
                        strSQL = "update t_patientandstudyinfo set studystate = 0, chargedatetime = to_date (?,'yyyy-mm-dd hh24:mi:ss'),status_int = 1 where checkapply_vchr = ? and hjalririaid_chr = ?";
                        for (int i = 0; i < Invoice_VOArr.Length; i++)
                        {
                            objHRPSvc.CreateDatabaseParameter(3, ref p_objParam);
                            // The charge time is DateTime.Now.ToString(), parsed by the database
                            // with the 'yyyy-mm-dd hh24:mi:ss' pattern.
                            p_objParam[0].Value = DateTime.Now.ToString();
                            p_objParam[1].Value = Invoice_VOArr[i].m_strOUTPATRECIPEID_CHR;
                            p_objParam[2].Value = p_strHjalririaId;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                        }
                    }
                    // This check is separate from the one above. For this hospital code the else
                    // branch above has already run, and both study tables are now also marked
                    // charged with the database time, with readed reset to '0'.
                    if (m_strHjalririaCode == "0000506")
                    {
                        strSQL = @"update t_patientandstudyinfo_b a set a.charged = 1 , a.readed = '0',
                                    a.CHARGEDATETIME=sysdate where a.studypatientin = ? and a.hjalririaid_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(2, ref p_objParam);
                        p_objParam[0].Value = vo.m_strOutpatRecipeID;
                        p_objParam[1].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                        strSQL = @"update t_patientandstudyinfo a set a.charged = 1,
                                    a.CHARGEDATETIME=sysdate where a.studypatientin = ? and a.hjalririaid_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(2, ref p_objParam);
                        p_objParam[0].Value = vo.m_strOutpatRecipeID;
                        p_objParam[1].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                    }

                    #endregion

                    #region 处方明细表 插入数据(全部插入)

                    if (!p_blnGreenRecipe)
                    {
                        // Existing order-detail rows of this recipe are deleted only when new
                        // order rows were passed in. With an empty RecipeOrderArr the old rows are
                        // left in place.
                        if (RecipeOrderArr.Count > 0)
                        {
                            strSQL = "delete from t_opr_outpatient_orderdic a where a.outpatrecipeid_chr = ? and a.hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(2, ref p_objParam);
                            p_objParam[0].Value = vo.m_strOutpatRecipeID;
                            p_objParam[1].Value = p_strHjalririaId;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                        }

                        #region 发药窗口
                        // Every send-window entry is inserted once per recipe, and before each
                        // insert the entry's recipe id is overwritten with the current recipe's
                        // id. After the loop each entry holds the last recipe's id.
                        foreach (clsMedrecipesend_VO vo1 in MedicineSendArr)
                        {
                            vo1.m_strOUTPATRECIPEID_CHR = vo.m_strOutpatRecipeID;
                            //处方保存
                            strSQL = @"insert into t_opr_medrecipesend
                                                (outpatrecipeid_chr, recipetype_int, medstoreid_chr,
                                                 windowid_chr, pstatus_int, senddate_dat, sendemp_chr, sendwindowid,hjalririaid_chr
                                                )
                                         values (?, ?, ?,
                                                 ?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'), ?, ? ,?
                                                )";
                            // The nine values follow the placeholder order. The send date must be
                            // a string in the 'yyyy-mm-dd hh24:mi:ss' form expected by to_date.
                            objHRPSvc.CreateDatabaseParameter(9, ref p_objParam);
                            p_objParam[0].Value = vo1.m_strOUTPATRECIPEID_CHR;
                            p_objParam[1].Value = vo1.m_strRECIPETYPE_INT;

                            p_objParam[2].Value = vo1.m_strMedstroeID_CHR;

                            p_objParam[3].Value = vo1.m_strWINDOWID_CHR;



                            p_objParam[4].Value = vo1.m_intPSTATUS_INT;
                            p_objParam[5].Value = vo1.m_strSENDDATE_DAT;
                            p_objParam[6].Value = vo1.m_strSENDEMP_CHR;
                            p_objParam[7].Value = vo1.m_strSendWINDOWID_CHR;
                            p_objParam[8].Value = p_strHjalririaId;

                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion
                #region 临床检验中间表数据
                // Each lab interface row is written once for the whole charge, not once per
                // recipe. pat_zyh is set to MedCostCatID, the charge flag is fixed to "1", the
                // print flag is 0, and the receipt number is the first invoice's.
                if (LisInterfaceArr.Count > 0)
                {
                    for (int i = 0; i < LisInterfaceArr.Count; i++)
                    {
                        strSQL = @"insert into lis_getyz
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
                        // The as cast yields null for an element of another type, and the first
                        // property read then throws, which gives -2.
                        clsLISInterface1_VO objLisVO = LisInterfaceArr[i] as clsLISInterface1_VO;
                        objHRPSvc.CreateDatabaseParameter(22, ref p_objParam);
                        p_objParam[0].Value = objLisVO.pat_name;
                        p_objParam[1].Value = objLisVO.pat_sex;
                        p_objParam[2].Value = objLisVO.pat_age;
                        p_objParam[3].Value = objLisVO.pat_dept_name;
                        p_objParam[4].Value = objLisVO.pat_dept_code;
                        p_objParam[5].Value = objLisVO.pat_bed_no;
                        p_objParam[6].Value = MedCostCatID;
                        p_objParam[7].Value = objLisVO.pat_cardno;
                        p_objParam[8].Value = objLisVO.pat_times;
                        p_objParam[9].Value = objLisVO.pat_itemcode;
                        p_objParam[10].Value = objLisVO.pat_itemprice;
                        p_objParam[11].Value = objLisVO.pat_itemname;
                        p_objParam[12].Value = objLisVO.pat_itemnum;
                        p_objParam[13].Value = objLisVO.pat_yzh;
                        p_objParam[14].Value = "1";
                        p_objParam[15].Value = objLisVO.pat_doctor;
                        p_objParam[16].Value = objLisVO.pat_doctor_code;
                        p_objParam[17].Value = objLisVO.pat_diag;
                        p_objParam[18].Value = objLisVO.pat_fc_flag;
                        p_objParam[19].Value = objLisVO.pat_type;
                        p_objParam[20].Value = Invoice_VOArr[0].m_strINVOICENO_VCHR;
                        p_objParam[21].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                    }
                }
                #endregion
                #region Pacs中间表数据
                // Each imaging interface row is written once for the whole charge. studypatientin
                // is MedCostCatID, charged is "1", and checkapply_vchr is a new sequence value
                // left-padded with '0' to 18 characters.
                if (PacsInterfaceArr.Count > 0)
                {
                    for (int i = 0; i < PacsInterfaceArr.Count; i++)
                    {
                        strSQL = @"insert into t_patientandstudyinfo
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
                        clsPACSInterface_VO objPacsVO = PacsInterfaceArr[i] as clsPACSInterface_VO;
                        objHRPSvc.CreateDatabaseParameter(20, ref p_objParam);
                        p_objParam[0].Value = objPacsVO.patientid;
                        p_objParam[1].Value = objPacsVO.patientnamechinese;
                        p_objParam[2].Value = objPacsVO.patientsex;
                        p_objParam[3].Value = objPacsVO.patientage;
                        p_objParam[4].Value = objPacsVO.ageunit;
                        p_objParam[5].Value = objPacsVO.appliephysician;
                        p_objParam[6].Value = objPacsVO.appliedepartment;
                        p_objParam[7].Value = objPacsVO.studybodypart;
                        p_objParam[8].Value = objPacsVO.clinicdiagnose;
                        p_objParam[9].Value = objPacsVO.clinicsymptom;
                        p_objParam[10].Value = objPacsVO.studyrequesmemo;
                        p_objParam[11].Value = MedCostCatID;
                        p_objParam[12].Value = objPacsVO.studypatientbed;
                        p_objParam[13].Value = objPacsVO.payquantity;
                        p_objParam[14].Value = objPacsVO.telephone;
                        p_objParam[15].Value = objPacsVO.othercontact;
                        p_objParam[16].Value = objPacsVO.studypatientout;
                        p_objParam[17].Value = objPacsVO.idchina;
                        p_objParam[18].Value = "1";
                        p_objParam[19].Value = p_strHjalririaId;

                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                    }
                }
                #endregion
                #region 药品中间表数据按药品类型存放数组


                // The category lists stay null unless detail rows were passed in. They are created
                // and filled only inside the detail branch further down.
                ArrayList alPrescription = null;
                ArrayList alMedicine = null;
                ArrayList alChecking = null;
                ArrayList alCheckApply = null;
                ArrayList alOperation = null;
                ArrayList alOther = null;
                List<clsRecipeDetail_VO> objVOs1 = null;
                List<clsRecipeDetail_VO> objVOs2 = null;
                        // cicle is the column cursor. It is set to -1 before each row and
                        // pre-incremented, so the first value goes into column 0 and each
                        // following value into the next column.
                        int cicle = 0;
                        // The order-detail rows of all recipes are inserted in one batch after the
                        // recipe loop, and only on the non-green path when there are rows to
                        // write.
                        if (RecipeOrderArr.Count > 0 && !p_blnGreenRecipe)
                        {
                            #region 增加处方测试信息
                            strSQL = @"insert into t_opr_outpatient_orderdic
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
                            // There is one DbType per bound column. Its order must match both the
                            // '?' placeholders and the columns of arrValues, because the batch
                            // call pairs them by position.
                            DbType[] arrType = {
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
                            // The values are held column by column: arrValues[column][row]. With
                            // three order rows this makes 21 arrays of length 3, one for each
                            // bound column.
                            object[][] arrValues = new object[21][];
                            for (int j = 0; j < arrValues.Length; j++)
                            {
                                arrValues[j] = new object[RecipeOrderArr.Count];
                            }
                            for (int j = 0; j < RecipeOrderArr.Count; j++) //处方测定项目 赋值
                            {
                                clsOutpatientOrderRecipeDe_VO objRecipeOrderVO = RecipeOrderArr[j] as clsOutpatientOrderRecipeDe_VO;

                                cicle = -1;
                                // A row with a blank recipe id falls back to the first recipe's
                                // id, so every order row ends up tied to some recipe of this
                                // charge. A null id throws on Trim.
                                arrValues[++cicle][j] = objRecipeOrderVO.m_strOutpatRecipeID.Trim() == string.Empty ? MedCostCatID : objRecipeOrderVO.m_strOutpatRecipeID;
                                arrValues[++cicle][j] = objRecipeOrderVO.m_strTableIndex;
                                arrValues[++cicle][j] = objRecipeOrderVO.m_strRowNo;
                                arrValues[++cicle][j] = objRecipeOrderVO.m_strOrderID;
                                arrValues[++cicle][j] = objRecipeOrderVO.m_strOrderName;
                                arrValues[++cicle][j] = objRecipeOrderVO.m_strOrderSpec;
                                arrValues[++cicle][j] = objRecipeOrderVO.m_decQty;
                                arrValues[++cicle][j] = objRecipeOrderVO.m_strAttachID;
                                arrValues[++cicle][j] = objRecipeOrderVO.m_strSampleID;
                                arrValues[++cicle][j] = objRecipeOrderVO.m_strCheckPartID;

                                arrValues[++cicle][j] = objRecipeOrderVO.m_decPriceMny;
                                arrValues[++cicle][j] = objRecipeOrderVO.m_decTotalMny;
                                arrValues[++cicle][j] = objRecipeOrderVO.m_strAttachOrderID;
                                arrValues[++cicle][j] = objRecipeOrderVO.m_decAttachOrderBaseNum;
                                arrValues[++cicle][j] = objRecipeOrderVO.m_decSbBaseMny;
                                arrValues[++cicle][j] = objRecipeOrderVO.m_strExecDeptID;
                                arrValues[++cicle][j] = objRecipeOrderVO.m_strExecDeptName;

                                arrValues[++cicle][j] = objRecipeOrderVO.m_strBillNo;
                                arrValues[++cicle][j] = objRecipeOrderVO.m_strQuickflag;
                                arrValues[++cicle][j] = objRecipeOrderVO.m_strDesc;
                                arrValues[++cicle][j] = p_strHjalririaId;
                            }
                            // The batch insert writes all order rows in one call. orderid_int
                            // comes from a sequence, so it is not among the 21 bound columns.
                            lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSQL, arrValues, arrType);

                            #endregion
                        }

                        // 新增加处方明细信息
                        if (RecipeDetail_VOArr.Length > 0)
                        {
                            #region 处方材料 分类
                            // Each list collects the detail rows of one item type so that they can
                            // go to that type's own table. Types 0007 and 0008 go to the extra
                            // lists created just below.
                            alPrescription = new System.Collections.ArrayList();  //西药处方
                            alMedicine = new System.Collections.ArrayList();//中药处方
                            alChecking = new System.Collections.ArrayList(); //检查处方
                            alCheckApply = new System.Collections.ArrayList(); //检验处方
                            alOperation = new System.Collections.ArrayList(); //治疗处方
                            alOther = new System.Collections.ArrayList(); //其他处方
                            objVOs1 = new List<clsRecipeDetail_VO>();
                            objVOs2 = new List<clsRecipeDetail_VO>();
                            #endregion
                            #region //处方明细项目 分 类
                            {
                            // Every detail row, whatever its type, is first written to the general
                            // item table. The type-specific inserts further down add a second row
                            // per item for the known types.
                            strSQL = @"insert into t_opr_oprecipeitemde
                                            (outpatrecipeid_chr, itemid_chr, qty_dec, unitid_chr, price_mny,
                                             tolprice_mny, discount_dec, recipetype_int, execdeptid_chr, billrowno_int,
                                             unittype_int, unitscale_dec, ispatientmed_int ,hjalririaid_chr  
                                            )
                                     values (?, ?, ?, ?, ?,
                                             ?, ?, ?, ?, ?,
                                             ?, ?, ?, ?
                                            )";
                            DbType[] arrType = {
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
                            object[][] arrValues = new object[14][];
                            for (int j = 0; j < arrValues.Length; j++)
                            {
                                arrValues[j] = new object[RecipeDetail_VOArr.Length];
                            }

                            for (int j = 0; j < RecipeDetail_VOArr.Length; j++)//处方明细项目 分 类 
                            {


                                // The type code decides which type table also receives the row. A
                                // code outside 0001 to 0008 is still written to the general item
                                // table but to no type table.
                                switch (RecipeDetail_VOArr[j].strType)
                                {
                                    // Western-medicine rows are given show type "1", which is
                                    // stored in SHOWTYPE_CHR of the western table.
                                    case "0001": //西药处方
                                        RecipeDetail_VOArr[j].m_strShowType = "1";
                                        alPrescription.Add(RecipeDetail_VOArr[j]);
                                        break;
                                    case "0002": //中药处方
                                        alMedicine.Add(RecipeDetail_VOArr[j]);
                                        break;
                                    case "0003": //检查处方
                                        alChecking.Add(RecipeDetail_VOArr[j]);
                                        break;
                                    case "0004": //检验处方
                                        alCheckApply.Add(RecipeDetail_VOArr[j]);
                                        break;
                                    case "0005": //治疗处方
                                        alOperation.Add(RecipeDetail_VOArr[j]);
                                        break;
                                    case "0006": //其他处方
                                        alOther.Add(RecipeDetail_VOArr[j]);
                                        break;
                                    // Types 0007 and 0008 are written to the same western-medicine
                                    // table as 0001, each as its own batch and with its own show
                                    // type.
                                    case "0007":
                                        RecipeDetail_VOArr[j].m_strShowType = "7";
                                        objVOs1.Add(RecipeDetail_VOArr[j]);
                                        break;
                                    case "0008":
                                        RecipeDetail_VOArr[j].m_strShowType = "8";
                                        objVOs2.Add(RecipeDetail_VOArr[j]);
                                        break;
                                }

                                cicle = -1;
                                // A blank recipe id falls back to the first recipe's id, the same
                                // rule used for the order rows.
                                arrValues[++cicle][j] = RecipeDetail_VOArr[j].m_strOutpatRecipeID.Trim() == string.Empty ? MedCostCatID : RecipeDetail_VOArr[j].m_strOutpatRecipeID;
                                arrValues[++cicle][j] = RecipeDetail_VOArr[j].strCharegeItemID;

                                arrValues[++cicle][j] = RecipeDetail_VOArr[j].decQuantity;
                                arrValues[++cicle][j] = RecipeDetail_VOArr[j].strUint;
                                arrValues[++cicle][j] = RecipeDetail_VOArr[j].decPrice;

                                arrValues[++cicle][j] = RecipeDetail_VOArr[j].decSumMoney;
                                // The general item table stores the discount divided by 100, so 90
                                // is stored as 0.9. The type tables below store decDiscount
                                // unchanged.
                                arrValues[++cicle][j] = RecipeDetail_VOArr[j].decDiscount / 100;
                                arrValues[++cicle][j] = RecipeDetail_VOArr[j].strType;
                                arrValues[++cicle][j] = RecipeDetail_VOArr[j].m_strExecDeptID;
                                arrValues[++cicle][j] = RecipeDetail_VOArr[j].strBillNO;
                                arrValues[++cicle][j] = RecipeDetail_VOArr[j].UnitType;
                                arrValues[++cicle][j] = RecipeDetail_VOArr[j].UnitScale;
                                arrValues[++cicle][j] = RecipeDetail_VOArr[j].m_intIsPatMed;
                                arrValues[++cicle][j] = p_strHjalririaId;


                            }
                             // All general item rows are written in one batch call. This happens
                             // before the green check below, but this whole detail branch is
                             // reached only for non-green charges.
                             lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSQL, arrValues, arrType);
                            }
                            #endregion
                        // 西药处方明细信息(t_opr_Outpatientpwmrecipede) 插人数据(全部插人)
                        int inCount = alPrescription.Count;

                        // The per-type detail inserts run only on the non-green path.
                        if (!p_blnGreenRecipe)
                        {
                            #region 西药 套餐 matapp

                            if (inCount > 0)
                            {
                                clsRecipeDetail_VO objRecipeDetailVO = null;
                                #region 插入处方明细
                                // Western-medicine detail rows get their detail id from a
                                // sequence. That column is the only one not among the 35 bound
                                // columns.
                                strSQL = @"insert into t_opr_outpatientpwmrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr,
                                                     tolqty_dec, unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                     discount_dec, medstoreid_chr, windowid_chr, usageid_chr,
                                                     freqid_chr, qty_dec, days_int, hypetest_int, desc_vchr,
                                                     itemspec_vchr, dosage_dec, dosageunit_chr, attachparentid_vchr,
                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                     itemname_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, rowno_vchr2, 
                                                     billrowno_int, unittype_int, unitscale_dec, inhjalririausetimes_dec, ispatientmed_int,hjalririaid_chr,SHOWTYPE_CHR          
                                                    )
                                             values (?, ?, ?, ?,
                                                     ?, ?, ?, seq_recipeid.nextval,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?, ?, ?,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?, ?, ?, 
                                                     ?, ?, ?, ?, ?,?,?
                                                    )";
                                DbType[] arrType =  {
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.Decimal,
                                                           DbType.Decimal,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.Int32,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Int32,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.Int32,
                                                           DbType.String,
                                                           DbType.String
                                                       };
                                // There are 35 column arrays, one per DbType above, each sized to
                                // the number of western rows.
                                object[][] arrValues = new object[35][];
                                for (int j = 0; j < arrValues.Length; j++)
                                {
                                    arrValues[j] = new object[inCount];
                                }
                                for (int i = 0; i < inCount; i++)
                                {
                                    objRecipeDetailVO = alPrescription[i] as clsRecipeDetail_VO;
                                    cicle = -1;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strOutpatRecipeID.Trim() == string.Empty ? MedCostCatID : objRecipeDetailVO.m_strOutpatRecipeID;
                                    // The western, 0007 and 0008 inserts use strRowNO as rowno_chr
                                    // and store strRowNO2 separately in rowno_vchr2. The check,
                                    // test, treatment and other tables use strRowNO2 as their row
                                    // number.
                                    arrValues[++cicle][i] = objRecipeDetailVO.strRowNO;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strCharegeItemID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strUint;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decQuantity;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decPrice;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decSumMoney;
                                    // The discount is stored as received here, without the
                                    // division by 100 used for the general item table.
                                    arrValues[++cicle][i] = objRecipeDetailVO.decDiscount;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strMedstroeID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strWindowsID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strUsageID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strFrequencyID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strDosage;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strDays;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strHYPETEST_INT;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strDESC_VCHR;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strItemspec;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_decDosage;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strDosageunit;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strATTACHPARENTID_VCHR;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_decAttachitembasenum;

                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strUSAGEPARENTID_VCHR;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_decUsageitembasenum;

                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strItemname;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_intDeptmed;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strExecDeptID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strExecDeptName;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strRowNO2;

                                    // 处方明细 新项目 billrowno_int
                                    arrValues[++cicle][i] = objRecipeDetailVO.strBillNO;

                                    arrValues[++cicle][i] = objRecipeDetailVO.UnitType;
                                    arrValues[++cicle][i] = objRecipeDetailVO.UnitScale;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decInHjalririaUseTimes;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_intIsPatMed;
                                    arrValues[++cicle][i] = p_strHjalririaId;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strShowType;
                                }
                                #endregion
                                // All western rows are written in one batch call.
                                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSQL, arrValues, arrType);
                            }
                            // Type 0008 rows use the same western table, columns and value order
                            // as type 0001 rows; only the stored show type differs.
                            if (objVOs2.Count > 0)
                            {
                                clsRecipeDetail_VO objRecipeDetailVO = null;
                                #region 插入处方明细
                                strSQL = @"insert into t_opr_outpatientpwmrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr,
                                                     tolqty_dec, unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                     discount_dec, medstoreid_chr, windowid_chr, usageid_chr,
                                                     freqid_chr, qty_dec, days_int, hypetest_int, desc_vchr,
                                                     itemspec_vchr, dosage_dec, dosageunit_chr, attachparentid_vchr,
                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                     itemname_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, rowno_vchr2, 
                                                     billrowno_int, unittype_int, unitscale_dec, inhjalririausetimes_dec, ispatientmed_int ,hjalririaid_chr ,SHOWTYPE_CHR    
                                                    )
                                             values (?, ?, ?, ?,
                                                     ?, ?, ?, seq_recipeid.nextval,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?, ?, ?,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?, ?, ?, 
                                                     ?, ?, ?, ?, ?,?,?
                                                    )";
                                DbType[] arrType =  {
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.Decimal,
                                                           DbType.Decimal,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.Int32,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Int32,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.Int32,
                                                           DbType.String,
                                                           DbType.String
                                                       };
                                object[][] arrValues = new object[35][];
                                for (int j = 0; j < arrValues.Length; j++)
                                {
                                    arrValues[j] = new object[objVOs2.Count];
                                }
                                for (int i = 0; i < objVOs2.Count; i++)
                                {
                                    objRecipeDetailVO = objVOs2[i];
                                    cicle = -1;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strOutpatRecipeID.Trim() == string.Empty ? MedCostCatID : objRecipeDetailVO.m_strOutpatRecipeID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strRowNO;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strCharegeItemID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strUint;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decQuantity;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decPrice;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decSumMoney;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decDiscount;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strMedstroeID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strWindowsID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strUsageID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strFrequencyID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strDosage;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strDays;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strHYPETEST_INT;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strDESC_VCHR;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strItemspec;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_decDosage;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strDosageunit;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strATTACHPARENTID_VCHR;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_decAttachitembasenum;

                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strUSAGEPARENTID_VCHR;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_decUsageitembasenum;

                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strItemname;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_intDeptmed;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strExecDeptID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strExecDeptName;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strRowNO2;

                                    // 处方明细 新项目 billrowno_int
                                    arrValues[++cicle][i] = objRecipeDetailVO.strBillNO;

                                    arrValues[++cicle][i] = objRecipeDetailVO.UnitType;
                                    arrValues[++cicle][i] = objRecipeDetailVO.UnitScale;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decInHjalririaUseTimes;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_intIsPatMed;
                                    arrValues[++cicle][i] = p_strHjalririaId;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strShowType;
                                }
                                #endregion
                                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSQL, arrValues, arrType);
                            }
                            // Type 0007 rows follow the same column layout again, with show type
                            // "7".
                            if (objVOs1.Count > 0)
                            {
                                clsRecipeDetail_VO objRecipeDetailVO = null;
                                #region 插入处方明细
                                strSQL = @"insert into t_opr_outpatientpwmrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr,
                                                     tolqty_dec, unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                     discount_dec, medstoreid_chr, windowid_chr, usageid_chr,
                                                     freqid_chr, qty_dec, days_int, hypetest_int, desc_vchr,
                                                     itemspec_vchr, dosage_dec, dosageunit_chr, attachparentid_vchr,
                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                     itemname_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, rowno_vchr2, 
                                                     billrowno_int, unittype_int, unitscale_dec, inhjalririausetimes_dec, ispatientmed_int ,hjalririaid_chr  ,SHOWTYPE_CHR
                                                    )
                                             values (?, ?, ?, ?,
                                                     ?, ?, ?, seq_recipeid.nextval,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?, ?, ?,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?, ?, ?, 
                                                     ?, ?, ?, ?, ?,?,?
                                                    )";
                                DbType[] arrType =  {
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.Decimal,
                                                           DbType.Decimal,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.Int32,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Int32,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.Int32,
                                                           DbType.String,
                                                           DbType.String
                                                       };
                                object[][] arrValues = new object[35][];
                                for (int j = 0; j < arrValues.Length; j++)
                                {
                                    arrValues[j] = new object[objVOs1.Count];
                                }
                                for (int i = 0; i < objVOs1.Count; i++)
                                {
                                    objRecipeDetailVO = objVOs1[i];
                                    cicle = -1;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strOutpatRecipeID.Trim() == string.Empty ? MedCostCatID : objRecipeDetailVO.m_strOutpatRecipeID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strRowNO;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strCharegeItemID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strUint;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decQuantity;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decPrice;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decSumMoney;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decDiscount;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strMedstroeID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strWindowsID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strUsageID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strFrequencyID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strDosage;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strDays;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strHYPETEST_INT;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strDESC_VCHR;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strItemspec;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_decDosage;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strDosageunit;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strATTACHPARENTID_VCHR;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_decAttachitembasenum;

                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strUSAGEPARENTID_VCHR;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_decUsageitembasenum;

                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strItemname;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_intDeptmed;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strExecDeptID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strExecDeptName;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strRowNO2;

                                    // 处方明细 新项目 billrowno_int
                                    arrValues[++cicle][i] = objRecipeDetailVO.strBillNO;

                                    arrValues[++cicle][i] = objRecipeDetailVO.UnitType;
                                    arrValues[++cicle][i] = objRecipeDetailVO.UnitScale;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decInHjalririaUseTimes;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_intIsPatMed;
                                    arrValues[++cicle][i] = p_strHjalririaId;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strShowType;
                                }
                                #endregion
                                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSQL, arrValues, arrType);
                            } 
                            #endregion
                            // 中药处方明细(t_opr_outpatientcmrecipede) 插人数据(全部插人)
                            if (alMedicine.Count > 0)
                            {
                                clsRecipeDetail_VO objRecipeDetailVO = null;
                                #region 插入处方明细
                                // Herbal-medicine rows go to their own table with 23 bound
                                // columns, and the detail id comes from a sequence.
                                strSQL = @"insert into t_opr_outpatientcmrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr,
                                                     min_qty_dec, unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                     discount_dec, times_int, medstoreid_chr, windowid_chr,
                                                     usageid_chr, qty_dec, sumusage_vchr, itemname_vchr,
                                                     itemspec_vchr, deptmed_int, usagedetail_vchr, execdeptid_chr, 
                                                     execdeptname_vchr, rowno_vchr2, billrowno_int,hjalririaid_chr 
                                                    )
                                             values (?, ?, ?, ?,
                                                     ?, ?, ?, seq_recipeid.nextval,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?, ?, 
                                                     ?, ?, ?, ? 
                                                    )";
                                DbType[] arrType =  {
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.Decimal,
                                                           DbType.Decimal,
                                                           DbType.Decimal,
                                                           DbType.Int32,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Int32,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Int32,
                                                           DbType.String
                                                       };
                                object[][] arrValues = new object[23][];
                                for (int j = 0; j < arrValues.Length; j++)
                                {
                                    arrValues[j] = new object[alMedicine.Count];
                                }
                                for (int i = 0; i < alMedicine.Count; i++)
                                {
                                    objRecipeDetailVO = alMedicine[i] as clsRecipeDetail_VO;
                                    cicle = -1;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strOutpatRecipeID.Trim() == string.Empty ? MedCostCatID : objRecipeDetailVO.m_strOutpatRecipeID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strRowNO;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strCharegeItemID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strUint;

                                    // The stored quantity is per dose: the total quantity divided
                                    // by the dose count CMFs, so 30 over 3 doses gives 10. A zero
                                    // CMFs throws DivideByZeroException and the method returns -2.
                                    arrValues[++cicle][i] = objRecipeDetailVO.decQuantity / CMFs;

                                    arrValues[++cicle][i] = objRecipeDetailVO.decPrice;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decSumMoney;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decDiscount;
                                    // The dose count itself is stored as times_int on every herbal
                                    // row.
                                    arrValues[++cicle][i] = CMFs;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strMedstroeID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strWindowsID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strUsageID;

                                    // qty_dec receives the same per-dose quantity as min_qty_dec.
                                    arrValues[++cicle][i] = objRecipeDetailVO.decQuantity / CMFs;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strCMedicineUsage;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strItemname;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strItemspec;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_intDeptmed;

                                    arrValues[++cicle][i] = objRecipeDetailVO.strDESC_VCHR;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strExecDeptID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strExecDeptName;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strRowNO2;

                                    // 处方明细 新项目 billrowno_int
                                    arrValues[++cicle][i] = objRecipeDetailVO.strBillNO;
                                    arrValues[++cicle][i] = p_strHjalririaId;
                                }
                                #endregion
                                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSQL, arrValues, arrType);
                            }
                            // 检查处方明细(t_opr_outpatientchkrecipede) 插人数据(全部插人)
                            if (alChecking.Count > 0)
                            {
                                //处方测定项目 对应的 处方明细
                                clsRecipeDetail_VO objRecipeDetailVO = null;
                                #region 插入处方明细
                                // Check rows use strRowNO2 as their row number and the application
                                // id strApplyID as their attach id. They are written in one batch
                                // of 24 columns.
                                strSQL = @"insert into t_opr_outpatientchkrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, qty_dec, price_mny,
                                                     tolprice_mny, outpatrecipedeid_chr, attachid_vchr, discount_dec,
                                                     medstoreid_chr, windowid_chr, attachparentid_vchr,
                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                     itemname_vchr, itemspec_vchr, itemunit_vchr,
                                                     itemusagedetail_vchr, orderid_vchr, orderbasenum_dec, execdeptid_chr, execdeptname_vchr, billrowno_int,hjalririaid_chr
                                                    )
                                             values (?, ?, ?, ?, ?,
                                                     ?, seq_recipeid.nextval, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?, ?, ?, ?, ?
                                                    )";
                                DbType[] arrType =  {
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.Decimal,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Int32,
                                                           DbType.String
                                                       };
                                object[][] arrValues = new object[24][];
                                for (int j = 0; j < arrValues.Length; j++)
                                {
                                    arrValues[j] = new object[alChecking.Count];
                                }
                                for (int i = 0; i < alChecking.Count; i++)
                                {
                                    objRecipeDetailVO = alChecking[i] as clsRecipeDetail_VO;
                                    cicle = -1;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strOutpatRecipeID.Trim() == string.Empty ? MedCostCatID : objRecipeDetailVO.m_strOutpatRecipeID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strRowNO2;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strCharegeItemID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decQuantity;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decPrice;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decSumMoney;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strApplyID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decDiscount;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strMedstroeID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strWindowsID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strATTACHPARENTID_VCHR;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_decAttachitembasenum;

                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strUSAGEPARENTID_VCHR;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_decUsageitembasenum;

                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strItemname;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strItemspec;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strUint;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strDESC_VCHR;
                                    // The literal "[PK]" is removed from the order id before it is
                                    // stored. A null order id throws and gives -2.
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strOrderID.Replace("[PK]", "");
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_decOrderBaseNum;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strExecDeptID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strExecDeptName;

                                    // 处方明细 新项目 billrowno_int
                                    arrValues[++cicle][i] = objRecipeDetailVO.strBillNO;
                                    arrValues[++cicle][i] = p_strHjalririaId;
                                }
                                #endregion
                                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSQL, arrValues, arrType);
                            }
                            // 检验处方明细(t_opr_outpatienttestrecipede) 插人数据(全部插人)
                            if (alCheckApply.Count > 0)
                            {
                                //处方测定项目 对应的 处方明细
                                clsRecipeDetail_VO objRecipeDetailVO = null;
                                #region 插入处方明细
                                // Test rows use the same 24-column layout and value order as check
                                // rows, but go to the test table.
                                strSQL = @"insert into t_opr_outpatienttestrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, qty_dec, price_mny,
                                                     tolprice_mny, outpatrecipedeid_chr, attachid_vchr, discount_dec,
                                                     medstoreid_chr, windowid_chr, attachparentid_vchr,
                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                     itemname_vchr, itemspec_vchr, itemunit_vchr,
                                                     itemusagedetail_vchr, orderid_vchr, orderbasenum_dec, execdeptid_chr, execdeptname_vchr, billrowno_int,hjalririaid_chr
                                                    )
                                             values (?, ?, ?, ?, ?,
                                                     ?, seq_recipeid.nextval, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?, ?, ?, ?, ?
                                                    )";
                                DbType[] arrType =  {
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.Decimal,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Int32,
                                                           DbType.String
                                                       };
                                object[][] arrValues = new object[24][];
                                for (int j = 0; j < arrValues.Length; j++)
                                {
                                    arrValues[j] = new object[alCheckApply.Count];
                                }
                                for (int i = 0; i < alCheckApply.Count; i++)
                                {
                                    objRecipeDetailVO = alCheckApply[i] as clsRecipeDetail_VO;
                                    cicle = -1;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strOutpatRecipeID.Trim() == string.Empty ? MedCostCatID : objRecipeDetailVO.m_strOutpatRecipeID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strRowNO2;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strCharegeItemID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decQuantity;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decPrice;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decSumMoney;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strApplyID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decDiscount;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strMedstroeID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strWindowsID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strATTACHPARENTID_VCHR;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_decAttachitembasenum;

                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strUSAGEPARENTID_VCHR;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_decUsageitembasenum;

                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strItemname;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strItemspec;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strUint;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strDESC_VCHR;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strOrderID.Replace("[PK]", "");
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_decOrderBaseNum;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strExecDeptID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strExecDeptName;

                                    // 处方明细 新项目 billrowno_int
                                    arrValues[++cicle][i] = objRecipeDetailVO.strBillNO;
                                    arrValues[++cicle][i] = p_strHjalririaId;
                                }
                                #endregion
                                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSQL, arrValues, arrType);
                            }
                            // 治疗处方明细(t_opr_outpatientopsrecipede) 插人数据(全部插人)
                            if (alOperation.Count > 0)
                            {
                                //处方测定项目 对应的 处方明细
                                clsRecipeDetail_VO objRecipeDetailVO = null;
                                #region 插入处方明细
                                // Treatment rows add deptmed_int before the order id, which makes
                                // 25 bound columns.
                                strSQL = @"insert into t_opr_outpatientopsrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, qty_dec, price_mny,
                                                     tolprice_mny, outpatrecipedeid_chr, attachid_vchr, discount_dec,
                                                     medstoreid_chr, windowid_chr, attachparentid_vchr,
                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                     itemname_vchr, itemspec_vchr, itemunit_vchr,
                                                     itemusagedetail_vchr, deptmed_int, orderid_vchr, orderbasenum_dec, execdeptid_chr, execdeptname_vchr, billrowno_int,hjalririaid_chr
                                                    )
                                             values (?, ?, ?, ?, ?,
                                                     ?, seq_recipeid.nextval, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?, ?, ?, ?, ? ,?
                                                    )";
                                DbType[] arrType =  {
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.Decimal,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Int32,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Int32,
                                                           DbType.String
                                                       };
                                object[][] arrValues = new object[25][];
                                for (int j = 0; j < arrValues.Length; j++)
                                {
                                    arrValues[j] = new object[alOperation.Count];
                                }
                                for (int i = 0; i < alOperation.Count; i++)
                                {
                                    objRecipeDetailVO = alOperation[i] as clsRecipeDetail_VO;
                                    cicle = -1;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strOutpatRecipeID.Trim() == string.Empty ? MedCostCatID : objRecipeDetailVO.m_strOutpatRecipeID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strRowNO2;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strCharegeItemID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decQuantity;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decPrice;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decSumMoney;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strApplyID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decDiscount;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strMedstroeID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strWindowsID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strATTACHPARENTID_VCHR;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_decAttachitembasenum;

                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strUSAGEPARENTID_VCHR;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_decUsageitembasenum;

                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strItemname;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strItemspec;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strUint;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strDESC_VCHR;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_intDeptmed;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strOrderID.Replace("[PK]", "");
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_decOrderBaseNum;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strExecDeptID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strExecDeptName;

                                    // 处方明细 新项目 billrowno_int
                                    arrValues[++cicle][i] = objRecipeDetailVO.strBillNO;
                                    arrValues[++cicle][i] = p_strHjalririaId;
                                }
                                #endregion
                                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSQL, arrValues, arrType);
                            }
                            // 其他处方明细(t_opr_outpatientothrecipede) 插人数据(全部插人)
                            if (alOther.Count > 0)
                            {
                                //处方测定项目 对应的 处方明细
                                clsRecipeDetail_VO objRecipeDetailVO = null;
                                #region 插入处方明细
                                // Other-item rows bind a unit id, and also add a flag for the
                                // default charge item, which makes 25 bound columns.
                                strSQL = @"insert into t_opr_outpatientothrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr, qty_dec,
                                                     unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                     attachid_vchr, discount_dec, medstoreid_chr, windowid_chr,
                                                     attachparentid_vchr, attachitembasenum_dec, usageparentid_vchr,
                                                     usageitembasenum_dec, itemname_vchr, itemspec_vchr,
                                                     itemunit_vchr, itemusagedetail_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, billrowno_int, defaultchargeitem_int,hjalririaid_chr
                                                    )
                                             values (?, ?, ?, ?, ?,
                                                     ?, ?, seq_recipeid.nextval,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?, ?, ?, ?, ?, ?
                                                    )";
                                DbType[] arrType =  {
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.Decimal,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.Decimal,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Int32,
                                                           DbType.String,
                                                           DbType.String,
                                                           DbType.Int32,
                                                           DbType.Int32,
                                                           DbType.String
                                                       };
                                object[][] arrValues = new object[25][];
                                for (int j = 0; j < arrValues.Length; j++)
                                {
                                    arrValues[j] = new object[alOther.Count];
                                }
                                for (int i = 0; i < alOther.Count; i++)
                                {
                                    objRecipeDetailVO = alOther[i] as clsRecipeDetail_VO;
                                    cicle = -1;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strOutpatRecipeID.Trim() == string.Empty ? MedCostCatID : objRecipeDetailVO.m_strOutpatRecipeID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strRowNO2;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strCharegeItemID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strUint;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decQuantity;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decPrice;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decSumMoney;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strApplyID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.decDiscount;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strMedstroeID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strWindowsID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strATTACHPARENTID_VCHR;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_decAttachitembasenum;

                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strUSAGEPARENTID_VCHR;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_decUsageitembasenum;

                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strItemname;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strItemspec;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strUint;
                                    arrValues[++cicle][i] = objRecipeDetailVO.strDESC_VCHR;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_intDeptmed;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strExecDeptID;
                                    arrValues[++cicle][i] = objRecipeDetailVO.m_strExecDeptName;

                                    // 处方明细 新项目 billrowno_int
                                    arrValues[++cicle][i] = objRecipeDetailVO.strBillNO;
                                    // The default-charge-item boolean is stored as 1 or 0.
                                    arrValues[++cicle][i] = (objRecipeDetailVO.blDefaultChargeItem) ? 1 : 0;
                                    arrValues[++cicle][i] = p_strHjalririaId;

                                }
                                #endregion
                                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSQL, arrValues, arrType); ;
                            }
                        }
                        }
                    #endregion
                    #region 3.2 订单 插入数据
                    // One charge row is written with the new charge number. Record flag 0, type 1
                    // and status 1 are fixed in the SQL, and the operation date is the database
                    // time.
                    strSQL = @"insert into t_opr_charge(chargeno_chr, patientid_chr, paytypeid_chr, totalsum_mny, sbsum_mny, acctsum_mny, operemp_chr, operdate_dat,  
                                                 recflag_int, recemp_chr, recdate_dat, type_int, status_int, doctorid_chr, deptid_chr, groupid_chr, ybtype_vchr, loveheartacctsum_mny, hjalririaid_chr) 
                                         values (?, ?, ?, ?, ?, ?, ?, sysdate, 0, null, null, 1, 1, ?, ?, ?, ?, ?, ?)";
                    objHRPSvc.CreateDatabaseParameter(13, ref p_objParam);
                    p_objParam[0].Value = ChargeNo;
                    p_objParam[1].Value = OPCharge_VO.PatientID;
                    p_objParam[2].Value = OPCharge_VO.PayTypeID;
                    p_objParam[3].Value = OPCharge_VO.TotalSum;
                    p_objParam[4].Value = OPCharge_VO.SbSum;
                    p_objParam[5].Value = OPCharge_VO.AcctSum;
                    p_objParam[6].Value = OPCharge_VO.OperEmp;
                    p_objParam[7].Value = OPCharge_VO.DoctID;
                    p_objParam[8].Value = OPCharge_VO.DeptID;
                    // The group id is the value left by the last recipe's m_lngGetDoctorGroupId
                    // call in the loop above.
                    p_objParam[9].Value = strEmployeeNO;
                    p_objParam[10].Value = OPCharge_VO.YBType;
                    p_objParam[11].Value = OPCharge_VO.LoveHeartSum;
                    p_objParam[12].Value = p_strHjalririaId;

                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                    #endregion
                    #region 处方发票的关系表
                    string strUnionInvoiceID = "";
                    string strInvoiceNO = "";
                    string strIsSplit = "0";
                    string strAfterSplit = "";
                    // With more than one invoice the charge counts as split. All invoices then
                    // share a base sequence id built from the database time to 1/10000 s, and
                    // split_int is stored as "1".
                    if (Invoice_VOArr.Length > 1)
                    {
                        strIsSplit = "1";
                        strAfterSplit = dtmNow.ToString("yyyyMMddHHmmssffff");
                    }
                    // Each invoice gets a charge-to-invoice link, an invoice row and its category
                    // rows, in that order.
                    for (int i = 0; i < Invoice_VOArr.Length; i++)
                    {
                        strSQL = @"insert into t_opr_chargedefinv(chargeno_chr, invoiceno_vchr,hjalririaid_chr) values(?, ?, ?)";
                        objHRPSvc.CreateDatabaseParameter(3, ref p_objParam);
                        p_objParam[0].Value = ChargeNo;
                        p_objParam[1].Value = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                        p_objParam[2].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                        if (strIsSplit == "1")
                        {
                            // The shared base sequence id replaces the caller's value only for a
                            // split charge. A single invoice keeps the base sequence id it arrived
                            // with.
                            Invoice_VOArr[i].m_strBASESEQID_CHR = strAfterSplit;
                        }
                        // The invoice's recipe id is overwritten with the first recipe's id, so
                        // every invoice row points to MedCostCatID and the caller sees the change
                        // on its objects.
                        Invoice_VOArr[i].m_strOUTPATRECIPEID_CHR = MedCostCatID;
                        #region 插入处方发票关系表
                        strSQL = @"insert into t_opr_outpatientrecipeinv
                                            (invoiceno_vchr, outpatrecipeid_chr, invdate_dat, acctsum_mny,
                                             sbsum_mny, opremp_chr, recordemp_chr, recorddate_dat,
                                             status_int, seqid_chr, totalsum_mny, paytype_int, patientid_chr,
                                             patientname_chr, deptid_chr, deptname_chr, doctorid_chr,
                                             doctorname_chr, confirmemp_chr, paytypeid_chr, internalflag_int,
                                             baseseqid_chr, groupid_chr, confirmdeptid_chr, split_int, medsendwininfo_vchr,loveheartacctsum_mny, hjalririaid_chr,freemedicalno_vchr 
                                            ,YHQDK_mny,JFDK_mny,ZKDK_mny,YJDK_mny ,card_mny )
                                     values (?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'), ?,
                                             ?, ?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'),
                                             ?, ?, ?, ?, ?,
                                             ?, ?, ?, ?,
                                             ?, ?, ?, ?,
                                             ?, ?, ?, ?, ?, ?, ?, ?, ?,?,?,?,?
                                            )";
                        // The invoice insert has 34 bound values, and their order must match the
                        // column list above. Invoice and record dates are strings in the to_date
                        // pattern.
                        objHRPSvc.CreateDatabaseParameter(34, ref p_objParam);
                        p_objParam[0].Value = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                        p_objParam[1].Value = Invoice_VOArr[i].m_strOUTPATRECIPEID_CHR;
                        p_objParam[2].Value = Invoice_VOArr[i].m_strINVDATE_DAT;
                        p_objParam[3].Value = Invoice_VOArr[i].m_decACCTSUM_MNY;
                        p_objParam[4].Value = Invoice_VOArr[i].m_decSBSUM_MNY;
                        p_objParam[5].Value = Invoice_VOArr[i].m_strOPREMP_CHR;
                        p_objParam[6].Value = Invoice_VOArr[i].m_strRECORDEMP_CHR;
                        p_objParam[7].Value = Invoice_VOArr[i].m_strRECORDDATE_DAT;
                        p_objParam[8].Value = Invoice_VOArr[i].m_intSTATUS_INT;
                        p_objParam[9].Value = Invoice_VOArr[i].m_strSEQID_CHR;
                        p_objParam[10].Value = Invoice_VOArr[i].m_decTOTALSUM_MNY;
                        p_objParam[11].Value = Invoice_VOArr[i].m_intPAYTYPE_INT;
                        p_objParam[12].Value = Invoice_VOArr[i].m_strPATIENTID_CHR;
                        p_objParam[13].Value = Invoice_VOArr[i].m_strPATIENTNAME_CHR;
                        p_objParam[14].Value = Invoice_VOArr[i].m_strDEPTID_CHR;
                        // Department and doctor names are trimmed before storing. A null name
                        // throws and gives -2.
                        p_objParam[15].Value = Invoice_VOArr[i].m_strDEPTNAME_CHR.Trim();
                        p_objParam[16].Value = Invoice_VOArr[i].m_strDOCTORID_CHR;
                        p_objParam[17].Value = Invoice_VOArr[i].m_strDOCTORNAME_CHR.Trim();
                        p_objParam[18].Value = Invoice_VOArr[i].m_strCONFIRMEMP_CHR;
                        p_objParam[19].Value = Invoice_VOArr[i].m_strPAYTYPEID_CHR;
                        p_objParam[20].Value = Invoice_VOArr[i].m_strHjalririaID_CHR;
                        p_objParam[21].Value = Invoice_VOArr[i].m_strBASESEQID_CHR;
                        p_objParam[22].Value = strEmployeeNO;
                        p_objParam[23].Value = Invoice_VOArr[i].m_strCONFIRMDEPT_CHR;
                        p_objParam[24].Value = strIsSplit;
                        p_objParam[25].Value = strMedsendwininfo;
                        p_objParam[26].Value = Invoice_VOArr[i].m_decLoveHeartSum;
                        p_objParam[27].Value = p_strHjalririaId;
                        p_objParam[28].Value = Invoice_VOArr[i].m_strFreeZalraNexNo;
                        p_objParam[29].Value = Invoice_VOArr[i].m_decYhqSum_Mny;
                        p_objParam[30].Value = Invoice_VOArr[i].m_decJfdkSum_Mny;
                        p_objParam[31].Value = Invoice_VOArr[i].m_decZkdkSum_Mny;
                        p_objParam[32].Value = Invoice_VOArr[i].m_decYJSum_mny;
                        p_objParam[33].Value = Invoice_VOArr[i].m_decCardSum_Mny;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                        #endregion
                        // The first invoice's sequence id and number are kept. The
                        // settlement-category rows below are all recorded against them.
                        if (i == 0)
                        {
                            strUnionInvoiceID = Invoice_VOArr[i].m_strSEQID_CHR;
                            strInvoiceNO = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                        }
                        #region 插入处方发票类别关系表
                        // InvoCatArr is indexed in parallel with Invoice_VOArr, so it needs at
                        // least one list per invoice. Each list holds that invoice's category
                        // totals.
                        for (int j = 0; j < InvoCatArr[i].Count; j++)
                        {
                            clsBihInvoiceCat_VO objVO = InvoCatArr[i][j] as clsBihInvoiceCat_VO;
                            // A category with a zero total is not recorded.
                            if (objVO.TotalSum == 0)
                            {
                                continue;
                            }
                            strSQL = @"insert into t_opr_outpatientrecipeinvde(itemcatid_chr, tolfee_mny, invoiceno_vchr, seqid_chr, sbsum_mny,hjalririaid_chr) values(?, ?, ?, ?, ?, ?)";
                            objHRPSvc.CreateDatabaseParameter(6, ref p_objParam);
                            p_objParam[0].Value = objVO.ItemCatID;
                            p_objParam[1].Value = objVO.TotalSum;
                            p_objParam[2].Value = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                            p_objParam[3].Value = Invoice_VOArr[i].m_strSEQID_CHR;
                            // The insured part is the category total minus the account-paid part.
                            // For example, 100 total with 30 from the account stores 70.
                            p_objParam[4].Value = objVO.TotalSum - objVO.AcctSum;
                            p_objParam[5].Value = p_strHjalririaId;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                        }
                        #endregion
                    }
                    #endregion
                    #region 插入订单与结算类别关系表
                    // Settlement categories are recorded once per charge against the first
                    // invoice. A category with a zero total is skipped.
                    for (int i = 0; i < CalcCatArr.Count; i++)
                    {
                        clsBihChargeCat_VO objVO = CalcCatArr[i] as clsBihChargeCat_VO;
                        if (objVO.TotalSum == 0)
                        {
                            continue;
                        }
                        strSQL = @"insert into t_opr_outpatientrecipesumde(itemcatid_chr, tolfee_mny, invoiceno_vchr, seqid_chr, sbsum_mny, chargeno_chr, deptid_chr, loveheartacctsum_mny,hjalririaid_chr) 
                                                             values(?, ?, ?, ?, ?, ?, ?, ?, ?)";
                        objHRPSvc.CreateDatabaseParameter(9, ref p_objParam);
                        p_objParam[0].Value = objVO.ItemCatID;
                        p_objParam[1].Value = objVO.TotalSum;
                        p_objParam[2].Value = strInvoiceNO;
                        p_objParam[3].Value = strUnionInvoiceID;
                        // The insured part here also subtracts the separate account amount stored
                        // in loveheartacctsum_mny, so 100 − 30 − 10 gives 60.
                        p_objParam[4].Value = objVO.TotalSum - objVO.AcctSum - objVO.LoveHeartAcctSum;
                        p_objParam[5].Value = ChargeNo;
                        p_objParam[6].Value = objVO.DeptID;
                        p_objParam[7].Value = objVO.LoveHeartAcctSum;
                        p_objParam[8].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                    }
                    #endregion
                    #region 插入支付形式 t_opr_payment 
                    // Every payment entry is recorded, including zero amounts, with its card type,
                    // card number, paid sum and refund sum.
                    for (int i = 0; i < PaymentArr.Count; i++)
                    {
                        clsBihPayment_VO objVO = PaymentArr[i] as clsBihPayment_VO;
                        strSQL = @"insert into t_opr_payment(chargeno_vchr, paytype_int, paycardtype_int, paycardno_vchr, paysum_mny, refusum_mny,hjalririaid_chr) 
                                               values(?, ?, ?, ?, ?, ?, ?)";
                        objHRPSvc.CreateDatabaseParameter(7, ref p_objParam);
                        p_objParam[0].Value = ChargeNo;
                        p_objParam[1].Value = objVO.PayType;
                        p_objParam[2].Value = objVO.PayCardType;
                        p_objParam[3].Value = objVO.PayCardNo;
                        p_objParam[4].Value = objVO.PaySum;
                        p_objParam[5].Value = objVO.RefuSum;
                        p_objParam[6].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                    }
                    #endregion
                    #region 人物表的扣除
                    // Medicine stock deductions run only on the non-green path and only when there
                    // are deduction entries.
                    if (MedDeductArr.Count > 0 && !p_blnGreenRecipe)
                    {
                        strSQL = @"insert into t_opr_recipededuct
                                                (outpatrecipeid_chr, medseriesid_int, drugstoreid_chr,
                                                 medicineid_chr, lotno_vchr, chargetype_int, opamount_dec,
                                                 ipamount_dec, rowno_vchr, storagerackid_chr, midamount_dec,hjalririaid_chr  
                                                )
                                         values (?, ?, ?,
                                                 ?, ?, ?, ?,
                                                 ?, ?, ?, ?,?
                                                )";
                        DbType[] arrType =  {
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
                        object[][] arrValues = new object[12][];
                        for (int j = 0; j < arrValues.Length; j++)
                        {
                            arrValues[j] = new object[MedDeductArr.Count];
                        }
                        string strMedicationRecipe_ID = string.Empty;
                        string strMedicationRecipes_ID = string.Empty;
                        // One storage-update entry is built for each deduction row, alongside the
                        // column values for the batch insert.
                        clsDS_UpdateStorageInf_VO[] objStorageInfVOs = new clsDS_UpdateStorageInf_VO[MedDeductArr.Count];//药品库存扣减参数
                        for (int i = 0; i < MedDeductArr.Count; i++)
                        {
                            objStorageInfVOs[i] = new clsDS_UpdateStorageInf_VO();
                            clsMedDeduct_VO objVO = MedDeductArr[i] as clsMedDeduct_VO;
                            cicle = -1;
                            //更新扣减药品库存

                            strMedicationRecipe_ID = objVO.RecipeID.Trim() == string.Empty ? MedCostCatID : objVO.RecipeID;
                            strMedicationRecipes_ID = strMedicationRecipes_ID + "'" + strMedicationRecipe_ID + "',";
                            // A blank deduction recipe id falls back to the first recipe's id, and
                            // that id goes both into the insert and into the storage entry.
                            arrValues[++cicle][i] = strMedicationRecipe_ID;
                            // The series id must be numeric. It is parsed as a decimal here and
                            // again as a long for the storage entry, so a value with a fraction
                            // throws at long.Parse.
                            arrValues[++cicle][i] = decimal.Parse(objVO.DSSeriesID);
                            arrValues[++cicle][i] = objVO.DrugStoreID;
                            arrValues[++cicle][i] = objVO.MedicineID;
                            arrValues[++cicle][i] = objVO.LotNo;
                            arrValues[++cicle][i] = objVO.ChargeType;

                            decimal decOpAmount = 0, decIpAmount = 0;
                            // Charge type 0 treats the amount as outpatient units: for amount 2
                            // and pack quantity 10, op is 2 and ip is 20. Types 1 and 2 treat it
                            // as base units: for amount 15 and pack quantity 10, op is 1.5 and ip
                            // is 15. Other types leave both at 0.
                            if (objVO.ChargeType == 0)
                            {
                                decOpAmount = Round(objVO.Amount, 2);
                                decIpAmount = Round(objVO.Amount * objVO.PackQty, 2);
                            }
                            else if (objVO.ChargeType == 1)
                            {
                                // A zero pack quantity is replaced by 1 to avoid division by zero,
                                // so the outpatient amount then equals the full amount.
                                decimal decPackQty = objVO.PackQty == 0 ? 1 : objVO.PackQty;
                                decOpAmount = Round(objVO.Amount / decPackQty, 2);
                                decIpAmount = Round(objVO.Amount, 2);
                            }
                            else if (objVO.ChargeType == 2)
                            {
                                decimal decPackQty = objVO.PackQty == 0 ? 1 : objVO.PackQty;
                                decOpAmount = Round(objVO.Amount / decPackQty, 2);
                                decIpAmount = Round(objVO.Amount, 2);
                            }

                            arrValues[++cicle][i] = decOpAmount;
                            arrValues[++cicle][i] = decIpAmount;
                            arrValues[++cicle][i] = objVO.strRowNO2;
                            arrValues[++cicle][i] = objVO.StorageRackID;

                            // Only charge type 2 stores a middle-pack amount, which is the amount
                            // divided by MidPackQty. A zero MidPackQty throws and the method
                            // returns -2; other types store 0.
                            if (objVO.ChargeType == 2)//中药-小包装
                            {
                                arrValues[++cicle][i] = Round(objVO.Amount / objVO.MidPackQty, 2);
                            }
                            else
                            {
                                arrValues[++cicle][i] = 0;
                            }
                            arrValues[++cicle][i] = p_strHjalririaId;

                            //药品库存扣减参数
                            objStorageInfVOs[i].m_lngSERIESID_INT = long.Parse(objVO.DSSeriesID);
                            // The storage entry carries the same rounded outpatient and inpatient
                            // amounts as the inserted row, converted to double.
                            objStorageInfVOs[i].m_dblIPREALGROSS_INT = Convert.ToDouble(decIpAmount);
                            objStorageInfVOs[i].m_dblOPREALGROSS_INT = Convert.ToDouble(decOpAmount);
                            objStorageInfVOs[i].m_strRelateRecipeId = strMedicationRecipe_ID;
                            objStorageInfVOs[i].m_strOperatorid = "";
                            objStorageInfVOs[i].m_strRelatedeptid = "";
                            // Operator and department are left empty, and every entry carries the
                            // same fixed source label.
                            objStorageInfVOs[i].m_strOPSOURCEFLAG_VCHR = "扣减理论库存-收费处提交手工处方";
                        }

                        if (objHRPSvc == null)
                        {
                            objHRPSvc = new clsHRPTableService();
                        }

                        {//是否启用药剂理论库存管理
                            bool

                            blnTheoryStorClosed = true;//是否关闭临床药剂理论库存
                            // System setting 0401 for this hospital chooses the stock path. Only
                            // the value "2" turns the flag off; any other value, including an
                            // empty one, keeps it on.
                            string m_strTheoryStorClosed = objHRPSvc.m_strGetSysSettingValue("0401", p_strHjalririaId);
                            if (m_strTheoryStorClosed == "2")
                            {
                                blnTheoryStorClosed = false;
                            }

                            // With the flag on, the deduction rows are inserted and only available
                            // stock is reduced. With the value "2", no deduction rows are written
                            // and the all-stock routine is called instead.
                            if (blnTheoryStorClosed)
                            {
                                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSQL, arrValues, arrType);
                            }

                            try
                            {
                                clsSVC_UpdateStorage VMUpdate = new clsSVC_UpdateStorage();
                                string strError = "";
                                long result = -1;

                                if (blnTheoryStorClosed)
                                {
                                    // A negative result from the available-stock deduction marks
                                    // the context for abort and returns -2.
                                    result = VMUpdate.m_lngDeductAvailableStorageByMZ(objStorageInfVOs,
                                                                            out strError, p_strHjalririaId);

                                    if (result < 0)
                                    {
                                        EnterpriseServices.ContextUtil.SetAbort();
                                        return -2;
                                    } 
                                }
                                else
                                {
                                    // A negative result from the all-stock deduction also marks
                                    // the context for abort and returns -2.
                                    result = VMUpdate.m_lngDeductAllStorageByMZ(objStorageInfVOs,
                                                                             out strError, p_strHjalririaId);
                                    if (result < 0)
                                    {
                                        EnterpriseServices.ContextUtil.SetAbort();
                                        return -2;
                                    }
                                }
                                
                            }
                            catch
                            {
                                // Any exception from the storage service is caught here and
                                // becomes -2 with an abort, instead of reaching the outer catch.
                                EnterpriseServices.ContextUtil.SetAbort();
                                return -2;
                            }
                        }
                    }
                    #endregion
                    #region 插入订单与二级结算类别关系表
                    // Second-level charge categories are recorded per charge, and those with a
                    // zero total are skipped.
                    if (GFChargeCatArr.Count > 0)
                    {
                        for (int i = 0; i < GFChargeCatArr.Count; i++)
                        {
                            clsBihChargeCat_VO objVO = GFChargeCatArr[i] as clsBihChargeCat_VO;
                            if (objVO.TotalSum == 0)
                            {
                                continue;
                            }
                            strSQL = @"insert into t_opr_chargecat_plus(chargeno_chr, itemcatid_chr, totalsum_mny, acctsum_mny, medoverstepflag_int,hjalririaid_chr) 
                                                             values(?, ?, ?, ?, ?, ?)";
                            objHRPSvc.CreateDatabaseParameter(6, ref p_objParam);
                            p_objParam[0].Value = ChargeNo;
                            p_objParam[1].Value = objVO.ItemCatID;
                            p_objParam[2].Value = objVO.TotalSum;
                            p_objParam[3].Value = objVO.AcctSum;
                            p_objParam[4].Value = objVO.MedOverstepFlag;
                            p_objParam[5].Value = p_strHjalririaId;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                        }
                    }
                    #endregion
                    #region 脱机消费
                    // This first card-payment record is written only when its value object is
                    // present. Payment flag 1 and status 0 are fixed in the SQL.
                    if (OPCharge_VO.m_objYYTVO_ICBC != null)
                    {
                        strSQL = @"insert into t_opr_charge_icbc (chargeno_chr, cardno_vchr, dealmoney_dec, jsh_vchr, cardflag_chr,
                                                           cert_vchr, patname_vchr, sex_chr, ybno_vchr, patno_vchr, 
                                                           dealdate_vchr, balance_dec, counterno_vchr, ip_vchr, empid_chr,bankregid_vchr,bankname_vchr,infaceBank,payflag_dec, status_int,hjalririaid_chr)
                                                   values (?, ?, ?, ?, ?,
                                                           ?, ?, ?, ?, ?,
                                                           ?, ?, ?, ?, ?,?,?,?,1, 0, ?) ";
                        objHRPSvc.CreateDatabaseParameter(19, ref p_objParam);
                        p_objParam[0].Value = ChargeNo;
                        p_objParam[1].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strCardNO;
                        p_objParam[2].Value = OPCharge_VO.m_objYYTVO_ICBC.m_decMoney;
                        p_objParam[3].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strJsh;
                        p_objParam[4].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strCardFlag;
                        p_objParam[5].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strCert;
                        p_objParam[6].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strName;
                        p_objParam[7].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strSex;
                        p_objParam[8].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strYBNO;
                        p_objParam[9].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strPatNO;
                        p_objParam[10].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strDate;
                        p_objParam[11].Value = OPCharge_VO.m_objYYTVO_ICBC.m_decBalance;
                        p_objParam[12].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strCounterNO;
                        p_objParam[13].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strIP;
                        p_objParam[14].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strEmpID;
                        p_objParam[15].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strBankRegID;
                        p_objParam[16].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strBankName;
                        p_objParam[17].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strInfaceBankName;
                        p_objParam[18].Value = p_strHjalririaId;

                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);

                    }
                    #endregion
                    #region 脱机消费 建行2
                    // This second card-payment record is written only when its value object is
                    // present. The employee id comes from OperEmp, and the charge time is the
                    // database time.
                    if (OPCharge_VO.m_objYYTVO != null)
                    {
                        strSQL = @"insert into t_opr_charge_teltevan (chargeno_chr, patno_vchr, ybno_vchr, idcardno_vchr, sex_chr,
                                                          patname_vchr, cardno_vchr, availabledate_chr, banktype_chr,
                                                          balance_dec, tac_vchr, ctc_vchr, tid_vchr, ttc_vchr, keyver_vchr,
                                                          keyindex_vchr, shh_vchr, zdh_vchr, jylsh_vchr, jypch_vchr, jypjh_vchr,
                                                          chargemoney_dec, counterno_vchr, empno_vchr, empid_vchr, chargetime_date,hjalririaid_chr)
                                                  values (?, ?, ?, ?, ?,
                                                          ?, ?, ?, ?,
                                                          ?, ?, ?, ?, ?, ?,
                                                          ?, ?, ?, ?, ?, ?,
                                                          ?, ?, ?, ?, sysdate,?)";
                        objHRPSvc.CreateDatabaseParameter(26, ref p_objParam);
                        p_objParam[0].Value = ChargeNo;
                        p_objParam[1].Value = OPCharge_VO.m_objYYTVO.m_strRybh;
                        p_objParam[2].Value = OPCharge_VO.m_objYYTVO.m_strYBNO;
                        p_objParam[3].Value = OPCharge_VO.m_objYYTVO.m_strIDCard;
                        p_objParam[4].Value = OPCharge_VO.m_objYYTVO.m_strSex;
                        p_objParam[5].Value = OPCharge_VO.m_objYYTVO.m_strName;
                        p_objParam[6].Value = OPCharge_VO.m_objYYTVO.m_strCardNO;
                        p_objParam[7].Value = OPCharge_VO.m_objYYTVO.m_strAvailableDate;
                        p_objParam[8].Value = OPCharge_VO.m_objYYTVO.m_strBanker;
                        p_objParam[9].Value = OPCharge_VO.m_objYYTVO.m_decBalance;
                        p_objParam[10].Value = OPCharge_VO.m_objYYTVO.m_strTAC;
                        p_objParam[11].Value = OPCharge_VO.m_objYYTVO.m_strCTC;
                        p_objParam[12].Value = OPCharge_VO.m_objYYTVO.m_strTID;
                        p_objParam[13].Value = OPCharge_VO.m_objYYTVO.m_strTTC;
                        p_objParam[14].Value = OPCharge_VO.m_objYYTVO.m_strKEYVER;
                        p_objParam[15].Value = OPCharge_VO.m_objYYTVO.m_strKEYINDEX;
                        p_objParam[16].Value = OPCharge_VO.m_objYYTVO.m_strShh;
                        p_objParam[17].Value = OPCharge_VO.m_objYYTVO.m_strZdh;
                        p_objParam[18].Value = OPCharge_VO.m_objYYTVO.m_strJylsh;
                        p_objParam[19].Value = OPCharge_VO.m_objYYTVO.m_strJypch;
                        p_objParam[20].Value = OPCharge_VO.m_objYYTVO.m_strJypjh;
                        p_objParam[21].Value = OPCharge_VO.m_objYYTVO.m_decMoney;
                        p_objParam[22].Value = OPCharge_VO.m_objYYTVO.m_strCounterNO;
                        p_objParam[23].Value = OPCharge_VO.m_objYYTVO.m_strEmpNO;
                        p_objParam[24].Value = OPCharge_VO.OperEmp;
                        p_objParam[25].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);

                    }
                    #endregion
                    #region 建行银联记录
                    // This third card-payment record is written only when its value object is
                    // present.
                    if (OPCharge_VO.m_objYYTVO_CCBUNIONPAY != null)
                    {
                        strSQL = @"insert into t_opr_charge_ccbunionpay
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
                        objHRPSvc.CreateDatabaseParameter(15, ref p_objParam);

                        p_objParam[0].Value = ChargeNo;
                        p_objParam[1].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strCardNO;
                        p_objParam[2].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strBankNO;
                        p_objParam[3].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strBankName;
                        p_objParam[4].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strShh;
                        p_objParam[5].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strZdh;
                        p_objParam[6].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strLsh;
                        p_objParam[7].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strPch;
                        p_objParam[8].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strSqh;
                        p_objParam[9].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strCkh;
                        p_objParam[10].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_decChargeSum;
                        p_objParam[11].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strEmpNO;
                        p_objParam[12].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strEmpID;
                        // The charge time string must parse with Convert.ToDateTime, or the method
                        // returns -2.
                        p_objParam[13].Value = Convert.ToDateTime(OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strChargeTime);
                        p_objParam[14].Value = p_strHjalririaId;

                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngTrans, p_objParam);
                    }
                    #endregion
                    // The query helper is disposed only on this path and on the verification
                    // failure path. The later early returns leave it to the garbage collector.
                    objQuery.Dispose();
                    objQuery = null;
                    // Success returns the last statement's lngRes. The caller receives the charge
                    // number through the out parameter.
                    return lngRes;
            }
            catch (Exception objException)
            {
                // Any exception not handled inside the method is logged with its full details
                // before the abort.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objException);
                // The context is marked for abort and -2 is returned. -2 is also used for the
                // recipe-send and stock-deduction failures.
                EnterpriseServices.ContextUtil.SetAbort();
                return -2;
            }
            finally
            {
                // The finally block disposes the shared database service on every exit path,
                // including the early returns inside the try block.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

        }

    }
    #endregion
}
