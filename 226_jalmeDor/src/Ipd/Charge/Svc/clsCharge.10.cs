/*
 * Implements COM+ middle-tier operations of the inpatient charge service. Each method first checks
 * the caller's privilege with m_lngCheckCallPrivilege and returns -1 if that check fails; all but
 * m_lngDayReckoningUnion then run parameterized SQL through a clsHRPTableService created for the
 * call. The largest, m_lngDelChargeByConfirmCharge, withdraws a linked lab or electronic
 * application, confirms the charges are still unprocessed, voids them, checks dispensing and voids
 * the dispensing requests, calling ContextUtil.SetAbort whenever a step refuses or fails. The
 * other methods patch a day account with new charges, replace invoice category settings, close an
 * operator's daily reckoning for charges and prepayments, record operation invoice numbers, and
 * copy a registration's data into the ybad10 and ybad13 tables.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Svc;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using clsBihChargeItemCat_VO = jalmeDor.Opd.ValueObject.clsBihChargeItemCat_VO;

namespace jalmeDor.Ipd.Charge.Svc
{
    #region v4.0
    public partial class clsCharge : clsMiddleTierBase
    {


        /// <summary>
        /// Voids the given patient charge IDs and their dispensing requests, after first
        /// withdrawing the application chosen by intFlag: 1 uses the lab interface, 2 uses
        /// electronic applications, and any other value goes straight to the charge checks. Returns
        /// -99 with p_strErrorMessage set when a business rule refuses, the negative database
        /// result when a query or update fails, and otherwise the result of the last update.
        /// </summary>
        [AutoComplete]
        public long m_lngDelChargeByConfirmCharge(System.Security.Principal.IPrincipal p_objPrincipal, List<string> ChargeIDArr, string EmpID, string EmpName, int intFlag, string p_strOrderId, string p_strOrderName, out string p_strErrorMessage, enmHjalriria p_emhHjalriria, string p_strHjalririaID)
        {
            long lngRes = -1;
            long lngAffectRow = 0;
            p_strErrorMessage = null;
            string strSql = "";
            // The class and method names are passed as strings. A negative result returns -1
            // before any database work and leaves p_strErrorMessage null.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngDelChargeByConfirmCharge");

            if (lngRes < 0) return -1;

            try
            {
                // The same service object and parameter array variable are reused for every
                // statement below; each statement gets a freshly created parameter array.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                System.Data.IDataParameter[] objIDArr = null;
                if (intFlag == 1)//判断检验申请单是否作废成功
                {
                    #region 检验
                    // The lab interface is asked first whether the application tied to
                    // p_strOrderId can be withdrawn, and only then is it asked to withdraw it. A
                    // refusal at either step aborts with -99 and its own message; only the first
                    // message carries the interface's reason text from strErr.
                    jalmeDor.Mt.Interface.Server.clsLisInterface objLisServ = new jalmeDor.Mt.Interface.Server.clsLisInterface();
                    jalmeDor.Lis.ValueObject.clsInfInvalidOrder_VO oInvalidOrderVO = new jalmeDor.Lis.ValueObject.clsInfInvalidOrder_VO();
                    oInvalidOrderVO.m_strOperatorID = EmpID;
                    oInvalidOrderVO.m_strOrderExcuteID = p_strOrderId;
                    bool blnGo = false;
                    string strErr = "";

                    // blnGo starts false, so only an explicit true from the interface lets the
                    // void continue.
                    objLisServ.m_blnCanInvalidApplicationByExcuteID(oInvalidOrderVO, p_emhHjalriria, p_strHjalririaID, out blnGo, out strErr);
                    if (!blnGo)
                    {
                        System.EnterpriseServices.ContextUtil.SetAbort();
                        p_strErrorMessage = "不能作费项目【" + p_strOrderName + "】的费用。" + "\r\n" + "原因：不能作废该项目的电子申请单，因为" + strErr + ")。";
                        return -99;
                    }

                    if (objLisServ.m_blnInvalidApplicationByExcuteID(oInvalidOrderVO, p_emhHjalriria, p_strHjalririaID, out strErr) == false)
                    {
                        System.EnterpriseServices.ContextUtil.SetAbort();
                        p_strErrorMessage = "不能作费项目【" + p_strOrderName + "】的费用。" + "\r\n" + "原因：作废该项目的电子申请单失败，请重试。";
                        return -99;
                    }
                    #endregion
                }
                else if (intFlag == 2)//判断申请单是否作废成功
                {
                    #region 电子申请单
                    // For electronic applications the order ID is passed as a one-element list.
                    // m_lngCheckOrderStatus fills in apply IDs, attachment relation IDs and a
                    // status list for that order.
                    clsHISZYNoTransation_Svc objZYService = new clsHISZYNoTransation_Svc();
                    List<string> objOrderIDArr = new List<string>();
                    objOrderIDArr.Add(p_strOrderId);
                    List<string> objAttachIDArr = null;
                    List<string> objApplyIDArr = null;
                    List<string> objStatusArr = null;
                    objZYService.m_lngCheckOrderStatus(p_objPrincipal, objOrderIDArr, out objApplyIDArr, out objAttachIDArr, out objStatusArr, p_strHjalririaID);
                    // Any entry in the status list refuses the void with -99. The message says the
                    // application is already registered or completed.
                    if (objStatusArr.Count > 0)
                    {
                        p_strErrorMessage = "不能作废项目【" + p_strOrderName + "】的费用。" + "\r\n" + "原因：不能作废该项目的电子申请单，因为申请单已登记或者完成。";
                        System.EnterpriseServices.ContextUtil.SetAbort();
                        return -99;
                    }

                    // Both ID lists must be non-empty for either update to run; otherwise the
                    // method moves on to the charge checks without touching the application
                    // tables.
                    if (objApplyIDArr != null && objApplyIDArr.Count > 0 && objAttachIDArr != null && objAttachIDArr.Count > 0)
                    {
                        // Each attachment relation is set to status 2 with one statement per
                        // trimmed ID. The first failure aborts with -99, so later IDs are left
                        // untouched.
                        strSql = @"update t_opr_attachrelation set status_int = 2 where attarelaid_chr = ?  and hjalririaid_chr = ?";
                        for (int i = 0; i < objAttachIDArr.Count; i++)
                        {
                            objHRPServ.CreateDatabaseParameter(2, out objIDArr);
                            objIDArr[0].Value = objAttachIDArr[i].Trim();
                            objIDArr[1].Value = p_strHjalririaID;

                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectRow, objIDArr);
                            if (lngRes < 0)
                            {
                                p_strErrorMessage = "不能作废项目【" + p_strOrderName + "】的费用。" + "\r\n" + "原因：作废该项目的电子申请单失败，请重试。";
                                System.EnterpriseServices.ContextUtil.SetAbort();
                                return -99;
                            }
                        }

                        // Each apply row then gets chargestatus_int 3, using the same per-ID loop
                        // and the same failure handling as the attachment update.
                        strSql = @"update ar_common_apply set chargestatus_int = 3 where applyid = ? and hjalririaid_chr = ?";
                        for (int i = 0; i < objApplyIDArr.Count; i++)
                        {
                            objHRPServ.CreateDatabaseParameter(2, out objIDArr);
                            objIDArr[0].Value = objApplyIDArr[i].Trim();
                            objIDArr[1].Value = p_strHjalririaID;

                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectRow, objIDArr);
                            if (lngRes < 0)
                            {
                                p_strErrorMessage = "不能作废项目【" + p_strOrderName + "】的费用。" + "\r\n" + "原因：作废该项目的电子申请单失败，请重试。";
                                System.EnterpriseServices.ContextUtil.SetAbort();
                                return -99;
                            }
                        }
                    }
                    #endregion
                }

                #region 判断是否允许作废

                // Any listed charge whose pstatus_int is not 0 yields a row here, and a single row
                // refuses the whole batch with -99. Only a batch in which every charge has
                // pstatus_int 0 can be voided.
                strSql = @"select 1
                          from t_opr_bih_patientcharge t
                         where t.pstatus_int != 0
                           and t.pchargeid_chr in ({0})
                           and t.hjalririaid_chr = ?";
                // This builds one "?" per charge ID, joined by " , ". Three IDs give "? , ? , ?".
                // The same text is reused for the dispensing query, so both queries take the IDs
                // first and the hjalriria ID as the last parameter.
                string strPChargeIDs = "";
                for (int i = 0; i < ChargeIDArr.Count; i++)
                {
                    if (strPChargeIDs != "") strPChargeIDs += " , ";
                    strPChargeIDs = strPChargeIDs + "?";
                }
                // string.Format fills only {0}, so the hjalriria marker stays a plain "?" at the
                // end of the statement.
                strSql = string.Format(strSql, strPChargeIDs);
                System.Data.DataTable dtbRes = null;
                objIDArr = null;

                // Positions 0 to n-1 hold the charge IDs in list order and position n holds the
                // hjalriria ID. For example, two IDs make three parameters, with the hjalriria ID
                // at index 2.
                objHRPServ.CreateDatabaseParameter(ChargeIDArr.Count + 1, out objIDArr);
                for (int i = 0; i < ChargeIDArr.Count; i++)
                {
                    objIDArr[i].Value = ChargeIDArr[i];
                }
                objIDArr[ChargeIDArr.Count].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtbRes, objIDArr);
                // A failed lookup aborts and returns the database code without setting
                // p_strErrorMessage.
                if (lngRes < 0)
                {
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    return lngRes;
                }

                if (dtbRes != null && dtbRes.Rows.Count > 0)
                {
                    p_strErrorMessage = "不能作废项目【" + p_strOrderName + "】的费用。" + "\r\n" + "原因：该项目的费用状态已发生改变，请刷新后重试。";
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    return -99;
                }
                #endregion

                #region 作废费用
                // The void sets status_int to 0, records EmpID as the deactivator and stamps the
                // database time as the deactivation date, one execution per charge ID.
                strSql = "update t_opr_bih_patientcharge t set t.status_int = 0, deactivator_chr = ?, deactivate_dat = sysdate where t.pchargeid_chr = ? and t.hjalririaid_chr = ?";
                System.Data.DbType[] objDataTypeArr = new DbType[3] { System.Data.DbType.String,
                                                                      System.Data.DbType.String,
                                                                      System.Data.DbType.String };
                // m_lngSaveArrayWithParameters takes values column by column: objValueArr[p][r] is
                // parameter p for row r. With IDs "A" and "B", [0] is {EmpID, EmpID}, [1] is {"A",
                // "B"} and [2] holds the hjalriria ID twice, giving two executions of the update.
                object[][] objValueArr = new object[objDataTypeArr.Length][];
                for (int i = 0; i < objValueArr.Length; i++)
                {
                    objValueArr[i] = new object[ChargeIDArr.Count];
                }
                for (int i = 0; i < ChargeIDArr.Count; i++)
                {
                    objValueArr[0][i] = EmpID;
                    objValueArr[1][i] = ChargeIDArr[i];
                    objValueArr[2][i] = p_strHjalririaID;
                }

                // The charges are voided before the dispensing check on purpose: if a charge turns
                // out to be already dispensed, the SetAbort below votes to abort the COM+ context,
                // so this void is not committed along with it when the component runs in a
                // transaction. A failed update aborts the void before the next query.
                lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSql, objValueArr, objDataTypeArr);
                // A failed batch aborts and returns its negative code with the status-change
                // message.
                if (lngRes < 0)
                {
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    p_strErrorMessage = "不能作废项目【" + p_strOrderName + "】的费用。" + "\r\n" + "原因：更改费用状态失败，请重试。";
                    return lngRes;
                }
                #endregion

                #region 判断是否已摆药

                // A dispensing detail with isput_int 1 for any listed charge means the medicine is
                // already dispensed, and one such row refuses the batch with -99. The placeholder
                // text built earlier is reused, so the parameters are laid out exactly as in the
                // first check.
                strSql = @"select 1
                          from t_bih_opr_putmeddetail t
                         where t.isput_int = 1
                           and t.pchargeid_chr in ({0})
                           and t.hjalririaid_chr = ?";

                strSql = string.Format(strSql, strPChargeIDs);
                dtbRes = null;
                objIDArr = null;

                objHRPServ.CreateDatabaseParameter(ChargeIDArr.Count + 1, out objIDArr);
                for (int i = 0; i < ChargeIDArr.Count; i++)
                {
                    objIDArr[i].Value = ChargeIDArr[i];
                }
                objIDArr[ChargeIDArr.Count].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtbRes, objIDArr);
                // A failed query here reports the same status-change message used for a failed
                // void.
                if (lngRes < 0)
                {
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    p_strErrorMessage = "不能作废项目【" + p_strOrderName + "】的费用。" + "\r\n" + "原因：更改费用状态失败，请重试。";
                    return lngRes;
                }

                if (dtbRes != null && dtbRes.Rows.Count > 0)
                {
                    p_strErrorMessage = "不能作废项目【" + p_strOrderName + "】的费用。" + "\r\n" + "原因：该药品项目已摆药。";
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    return -99;
                }
                #endregion

                #region 作废摆药申请
                // Each charge's dispensing detail rows get status_int 0, again as a column-wise
                // batch: objValueArr[0] holds the charge IDs and objValueArr[1] repeats the
                // hjalriria ID.
                strSql = "update t_bih_opr_putmeddetail set status_int = 0 where pchargeid_chr = ? and hjalririaid_chr = ?\r\n";
                objDataTypeArr = new DbType[2] { System.Data.DbType.String,
                                                 System.Data.DbType.String };
                objValueArr = new object[objDataTypeArr.Length][];
                for (int i = 0; i < objValueArr.Length; i++)
                {
                    objValueArr[i] = new object[ChargeIDArr.Count];
                }
                for (int i = 0; i < ChargeIDArr.Count; i++)
                {
                    objValueArr[0][i] = ChargeIDArr[i];
                    objValueArr[1][i] = p_strHjalririaID;
                }

                lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSql, objValueArr, objDataTypeArr);

                // On success, this batch's result becomes the method's return value.
                if (lngRes < 0)
                {
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    p_strErrorMessage = "不能作废项目【" + p_strOrderName + "】的费用。" + "\r\n" + "原因：作废摆药申请单失败，请重试。";
                    return lngRes;
                }

                #endregion

            }
            catch (Exception e)
            {
                // Exceptions are logged through clsLogText and not rethrown. The method then
                // returns lngRes as it stood after the last completed step.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
            }
            return lngRes;
        }

        /// <summary>
        /// Adds the total of the given patient charges to an existing day account, saves those
        /// charges through m_lngGenPatientChargeByDir, then stamps the day account ID on the saved
        /// rows. Each step runs only when the previous one returned a positive result, and the
        /// method returns the result of the last step reached.
        /// </summary>
        [AutoComplete]
        public long m_lngPatchDayAccount(System.Security.Principal.IPrincipal p_objPrincipal, ArrayList PatientChargeArr, string DayAccountID, string p_strHjalririaID)
        {
            // lngRes starts at 0 here, so a failed privilege check is the only path that returns
            // -1 before any work.
            long lngRes = 0;
            long lngAffectRow = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngPatchDayAccount");
            if (lngRes < 0) return -1;

            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                System.Data.IDataParameter[] objIDArr = null;

                // Each line contributes Round(Amount * UnitPrice, 2), and the rounded values are
                // summed. For example, lines of 2 × 10.50 and 1 × 3.20 give 21.00 + 3.20 = 24.20.
                decimal decSum = 0;
                for (int i = 0; i < PatientChargeArr.Count; i++)
                {
                    clsBihPatientCharge_VO objPatientCharge_VO = PatientChargeArr[i] as clsBihPatientCharge_VO;
                    decSum = decSum + Round(objPatientCharge_VO.Amount * objPatientCharge_VO.UnitPrice, 2);
                }
                // charge_dec is increased by the sum rather than overwritten, so calling twice
                // with the same list adds the total twice.
                string strSql = @"update t_opr_bih_dayaccount
                                   set charge_dec = charge_dec + ? 
                                 where dayaccountid_chr = ?
                                   and hjalririaid_chr = ?";
                objHRPServ.CreateDatabaseParameter(3, out objIDArr);
                objIDArr[0].Value = decSum;
                objIDArr[1].Value = DayAccountID;
                objIDArr[2].Value = p_strHjalririaID;

                // A result of zero or less stops here, so neither the charges nor the link are
                // saved.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectRow, objIDArr);
                if (lngRes > 0)
                {
                    string strPharmacySID = "";
                    // Passes a null second argument and the value 7. The string written back into
                    // strPharmacySID is what the next update matches against orderid_chr.
                    lngRes = m_lngGenPatientChargeByDir(p_objPrincipal, null, PatientChargeArr, 7, ref strPharmacySID, p_strHjalririaID); //保存费用项目到数据库中
                    if (lngRes > 0)
                    {
                        // Every charge row whose orderid_chr equals that returned value is linked
                        // to DayAccountID.
                        strSql = @"update t_opr_bih_patientcharge
                                   set dayaccountid_chr = ?  
                                 where orderid_chr = ?
                                   and hjalririaid_chr = ?";

                        objHRPServ.CreateDatabaseParameter(3, out objIDArr);
                        objIDArr[0].Value = DayAccountID;
                        objIDArr[1].Value = strPharmacySID;
                        objIDArr[2].Value = p_strHjalririaID;

                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectRow, objIDArr);
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown; the return value is whatever the last
                // completed step produced.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
            }
            return lngRes;
        }

        /// <summary>
        /// Replaces the invoice category settings of one scope: all rows for Scope and the
        /// hjalriria ID are deleted, then each item of ChargeItemCatArr is inserted in list order.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveInvoiceSet(System.Security.Principal.IPrincipal p_objPrincipal, ArrayList ChargeItemCatArr, string Scope, string p_strHjalririaID)
        {
            long lngRes = 0;
            long lngAffectRow = 0;
            string strSql = "";
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngSaveInvoiceSet");
            if (lngRes < 0) return -1;

            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                System.Data.IDataParameter[] objIDArr = null;

                strSql = @"delete from t_bse_defchargecat where scope_chr = ? and hjalririaid_chr = ?";
                objHRPServ.CreateDatabaseParameter(2, out objIDArr);
                objIDArr[0].Value = Scope;
                objIDArr[1].Value = p_strHjalririaID;
                // The delete's result is overwritten by the inserts. With a non-empty list only
                // the last insert's result is returned; with an empty list the delete's result is
                // returned.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectRow, objIDArr);


                for (int i = 0; i < ChargeItemCatArr.Count; i++) //保存
                {
                    // The inserted scope comes from each item's Scope property, not from the Scope
                    // argument, so rows land under the deleted scope only when the two agree.
                    clsBihChargeItemCat_VO objChargeItemCat_VO = ChargeItemCatArr[i] as clsBihChargeItemCat_VO;
                    strSql = @"insert into t_bse_defchargecat (scope_chr, catid_chr, catname_vchr, type_int, compexp_vchr, dispctl_vchr, prtclt_vchr, status_int, prtlabelflag_int,hjalririaid_chr) values ( 
                                                            ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                    // The ten parameters follow the column list: scope, category ID, name, type,
                    // CompExp, DispCtl, PrtClt, status, PrtLblFlag, then the hjalriria ID.
                    objHRPServ.CreateDatabaseParameter(10, out objIDArr);
                    objIDArr[0].Value = objChargeItemCat_VO.Scope;
                    objIDArr[1].Value = objChargeItemCat_VO.CatID;
                    objIDArr[2].Value = objChargeItemCat_VO.CatName;
                    objIDArr[3].Value = objChargeItemCat_VO.Type;
                    objIDArr[4].Value = objChargeItemCat_VO.CompExp;
                    objIDArr[5].Value = objChargeItemCat_VO.DispCtl;
                    objIDArr[6].Value = objChargeItemCat_VO.PrtClt;
                    objIDArr[7].Value = objChargeItemCat_VO.Status;
                    objIDArr[8].Value = objChargeItemCat_VO.PrtLblFlag;
                    objIDArr[9].Value = p_strHjalririaID;

                    // Each insert overwrites lngRes, so an earlier failed insert is not reflected
                    // in the return value.
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectRow, objIDArr);
                }
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
            }
            return lngRes;
        }

        /// <summary>
        /// Runs the daily reckoning selected by RecType: 0 runs both m_lngDayReckoning and
        /// m_lngDayReckoningPre, 1 runs only the first, 2 runs only the second, and any other value
        /// does nothing and returns 0.
        /// </summary>
        [AutoComplete]
        public long m_lngDayReckoningUnion(System.Security.Principal.IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, int RecType, string p_strHjalririaID)
        {
            long lngRes = 0;
            long lngPrivRes = 0;
            // The privilege result is kept apart from lngRes so that an unknown RecType still
            // returns 0. Each called method also checks its own privilege.
            lngPrivRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngDayReckoningUnion");
            if (lngPrivRes < 0) { return -1; }
            if (RecType == 0)
            {
                lngRes = m_lngDayReckoning(p_objPrincipal, EmpID, RecDate, RemarkInfo, p_strHjalririaID);
                // For type 0 the remark is cleared before the second call, so only
                // m_lngDayReckoning saves it and the prepayment balance row gets an empty remark.
                // The first call's result is overwritten, so only the second call's result is
                // returned.
                RemarkInfo = "";
                lngRes = m_lngDayReckoningPre(p_objPrincipal, EmpID, RecDate, RemarkInfo, p_strHjalririaID);
            }
            else if (RecType == 1)
            {
                // Type 1 keeps the remark for m_lngDayReckoning.
                lngRes = m_lngDayReckoning(p_objPrincipal, EmpID, RecDate, RemarkInfo, p_strHjalririaID);
            }
            else if (RecType == 2)
            {
                // Type 2 passes the remark into the prepayment balance record.
                lngRes = m_lngDayReckoningPre(p_objPrincipal, EmpID, RecDate, RemarkInfo, p_strHjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// Closes an operator's daily charge reckoning under the time RecDate: marks the operator's
        /// unreckoned charges, stamps reprinted bills of type 2, and optionally stores a remark.
        /// RecDate must be text in the yyyy-mm-dd hh24:mi:ss format that to_date parses. Each
        /// statement overwrites lngRes, so the method returns the result of the last statement run.
        /// </summary>
        [AutoComplete]
        public long m_lngDayReckoning(System.Security.Principal.IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, string p_strHjalririaID)
        {
            long lngRes = 0;
            long lngAffectRow = 0;
            string strSql = "";
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngDayReckoning");
            if (lngRes < 0) { return -1; }

            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                System.Data.IDataParameter[] objIDArr = null;

                // Only charges with status_int 1, recflag_int 0 and operemp_chr equal to EmpID are
                // touched. They get recflag_int 1, the reckoning time and EmpID as reckoner, so a
                // second run finds nothing left to mark.
                strSql = @"update t_opr_bih_charge a
                                set a.recflag_int = 1,
                                    a.recdate_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss'), 
                                    a.recemp_chr = ?                               
                             where a.status_int = 1                                  
                               and a.recflag_int = 0 
                               and a.operemp_chr = ?
                               and a.hjalririaid_chr = ?";

                // EmpID fills two markers: once as the reckoner written and once as the operator
                // matched.
                objHRPServ.CreateDatabaseParameter(4, out objIDArr);
                objIDArr[0].Value = RecDate;
                objIDArr[1].Value = EmpID;
                objIDArr[2].Value = EmpID;
                objIDArr[3].Value = p_strHjalririaID;

                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectRow, objIDArr);

                // Bill reprints of type 2 printed by EmpID that have no reckoning date yet receive
                // RecDate; rows that already have a date keep it.
                strSql = @"update t_opr_bih_billrepeatprint a
                           set a.recdate_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                         where a.printemp_chr = ?
                           and a.billtype_chr = 2
                           and a.recdate_dat is null
                           and a.hjalririaid_chr = ?";

                objHRPServ.CreateDatabaseParameter(3, out objIDArr);
                objIDArr[0].Value = RecDate;
                objIDArr[1].Value = EmpID;
                objIDArr[2].Value = p_strHjalririaID;

                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectRow, objIDArr);

                //保存备注
                if (RemarkInfo.Trim() != "")
                {
                    // The remark row is written only when the trimmed remark is non-empty. It
                    // stores the trimmed text keyed by operator and reckoning time, which is the
                    // key m_lngUpdateDayRecRemark deletes by.
                    strSql = @"insert into t_opr_bih_ReckoningRemark (operemp_chr, recdate_dat, remark_vchr,hjalririaid_chr) values (?, to_date(?, 'yyyy-mm-dd hh24:mi:ss'), ?, ?)";
                    objHRPServ.CreateDatabaseParameter(4, out objIDArr);
                    objIDArr[0].Value = EmpID;
                    objIDArr[1].Value = RecDate;
                    objIDArr[2].Value = RemarkInfo.Trim();
                    objIDArr[3].Value = p_strHjalririaID;

                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectRow, objIDArr);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown; lngRes keeps the result of the last
                // completed statement.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
            }
            return lngRes;
        }

        /// <summary>
        /// Closes an operator's daily prepayment reckoning: takes a new balance ID from
        /// seq_prepaybalance, inserts the balance record, attaches the operator's unbalanced
        /// prepayments to it, and stamps reprinted bills of type 1. The method returns the result
        /// of the last update.
        /// </summary>
        [AutoComplete]
        public long m_lngDayReckoningPre(System.Security.Principal.IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, string p_strHjalririaID)
        {
            long lngRes = 0;
            long lngAffectRow = 0;
            string strSql = "";
            string strBalanceid = "";

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngDayReckoningPre");
            if (lngRes < 0) { return -1; }

            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                System.Data.IDataParameter[] objIDArr = null;

                DataTable dtbResult = new DataTable();
                // The ID is read through Oracle's dual table. It is used as text in both the
                // balance insert and the prepayment update, which ties the prepayment rows to the
                // new record.
                strSql = "select seq_prepaybalance.NEXTVAL from dual";
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSql, out dtbResult);
                if (lngRes > 0)
                {
                    strBalanceid = dtbResult.Rows[0][0].ToString();
                }

                strSql = @"insert into t_opr_bih_prepaybalance (balanceid_vchr, balanceemp_chr, balance_dat, remark_vchr,hjalririaid_chr) values (?, ?, to_date(?, 'yyyy-mm-dd hh24:mi:ss'), ?, ?)";

                // The parameters are the balance ID, EmpID as the balancing employee, RecDate, the
                // trimmed remark and the hjalriria ID, in column order.
                objHRPServ.CreateDatabaseParameter(5, out objIDArr);
                objIDArr[0].Value = strBalanceid;
                objIDArr[1].Value = EmpID;
                objIDArr[2].Value = RecDate;
                objIDArr[3].Value = RemarkInfo.Trim();
                objIDArr[4].Value = p_strHjalririaID;


                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectRow, objIDArr);

                // Only prepayments created by EmpID with balanceflag_int 0 are moved. Setting the
                // flag to 1 keeps them out of every later reckoning.
                strSql = @"update t_opr_bih_prepay 
                           set balanceemp_chr = ?, balance_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss'), balanceid_vchr = ?, balanceflag_int = 1 
                         where balanceflag_int = 0
                           and creatorid_chr = ?
                           and hjalririaid_chr = ?";

                objHRPServ.CreateDatabaseParameter(5, out objIDArr);
                objIDArr[0].Value = EmpID;
                objIDArr[1].Value = RecDate;
                objIDArr[2].Value = strBalanceid;
                objIDArr[3].Value = EmpID;
                objIDArr[4].Value = p_strHjalririaID;

                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectRow, objIDArr);

                // Applies the same stamping as m_lngDayReckoning but for bill type 1, so each
                // reckoning marks only its own bill type.
                strSql = @"update t_opr_bih_billrepeatprint a
                           set a.recdate_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                         where a.printemp_chr = ?
                           and a.billtype_chr = 1
                           and a.recdate_dat is null
                           and a.hjalririaid_chr = ?";

                objHRPServ.CreateDatabaseParameter(3, out objIDArr);
                objIDArr[0].Value = RecDate;
                objIDArr[1].Value = EmpID;
                objIDArr[2].Value = p_strHjalririaID;

                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectRow, objIDArr);

            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
            }
            return lngRes;
        }


        /// <summary>
        /// Replaces the reckoning remark of one operator and reckoning time by deleting any
        /// matching rows and then inserting a new one.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateDayRecRemark(System.Security.Principal.IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, string p_strHjalririaID)
        {
            long lngRes = 0;
            long lngAffectRow = 0;
            string strSql = "";
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngUpdateDayRecRemark");
            if (lngRes < 0) { return -1; }

            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                System.Data.IDataParameter[] objIDArr = null;

                //保存备注
                strSql = @"delete from t_opr_bih_ReckoningRemark where operemp_chr = ? and to_char(recdate_dat, 'yyyy-mm-dd hh24:mi:ss') = ? and hjalririaid_chr = ?";
                // The delete compares the stored date, formatted as yyyy-mm-dd hh24:mi:ss, with
                // RecDate as text. RecDate must use exactly that format, seconds included, to
                // match the row written by m_lngDayReckoning.
                objHRPServ.CreateDatabaseParameter(3, out objIDArr);
                objIDArr[0].Value = EmpID;
                objIDArr[1].Value = RecDate;
                objIDArr[2].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectRow, objIDArr);

                // Unlike m_lngDayReckoning, this insert runs even when the trimmed remark is
                // empty, so an empty remark still leaves a row.
                strSql = @"insert into t_opr_bih_ReckoningRemark (operemp_chr, recdate_dat, remark_vchr,hjalririaid_chr) values (?, to_date(?, 'yyyy-mm-dd hh24:mi:ss'), ?, ?)";
                objHRPServ.CreateDatabaseParameter(4, out objIDArr);
                objIDArr[0].Value = EmpID;
                objIDArr[1].Value = RecDate;
                objIDArr[2].Value = RemarkInfo.Trim();
                objIDArr[3].Value = p_strHjalririaID;

                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectRow, objIDArr);
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
            }
            return lngRes;
        }

        /// <summary>
        /// 注册手术结算时假发票统一号码
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="OperID"></param>
        /// <param name="InvoNo"></param>
        /// <param name="Type"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngRegOperInvoNO(System.Security.Principal.IPrincipal p_objPrincipal, string OperID, string InvoNo, int Type, string p_strHjalririaID)
        {
            // Returns the result of the final insert or update, or -1 after a caught exception.
            long lngRes = 0;
            long lngAffectRow = 0;
            string strSql = "";
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngRegOperInvoNO");
            if (lngRes < 0) { return -1; }
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                System.Data.IDataParameter[] objIDArr = null;

                bool isExists = false;

                DataTable dtbResult = new DataTable();
                // One record is kept per operation, type and hjalriria. The count decides between
                // updating the number and inserting a new row.
                strSql = @"select count(a.operid_chr) from t_opr_bih_operinvonorecord a where a.operid_chr = ? and a.type_int = ? and a.hjalririaid_chr = ?";
                // Type is bound as an int against type_int, while OperID and the hjalriria ID are
                // bound as strings.
                objHRPServ.CreateDatabaseParameter(3, out objIDArr);
                objIDArr[0].Value = OperID;
                objIDArr[1].Value = Type;
                objIDArr[2].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtbResult, objIDArr);
                // When the query does not return a positive result, isExists stays false and the
                // insert branch runs.
                if (lngRes > 0 && Convert.ToInt32(dtbResult.Rows[0][0].ToString())> 0)
                {
                    isExists = true;
                }
                if (isExists)
                {
                    // The update replaces the stored number and resets usedate_dat to the database
                    // time.
                    strSql = @"update t_opr_bih_operinvonorecord a set a.invono_vchr = ?, a.usedate_dat = sysdate where a.operid_chr = ? and a.type_int = ? and a.hjalririaid_chr = ?";
                    objHRPServ.CreateDatabaseParameter(4, out objIDArr);
                    objIDArr[0].Value = InvoNo;
                    objIDArr[1].Value = OperID;
                    objIDArr[2].Value = Type;
                    objIDArr[3].Value = p_strHjalririaID;
                }
                else
                {
                    // A new record takes the database time as its use date.
                    strSql = @"insert into t_opr_bih_operinvonorecord (operid_chr, invono_vchr, usedate_dat, type_int, hjalririaid_chr) 
                                                            values (?, ?, sysdate, ?, ?)";
                    objHRPServ.CreateDatabaseParameter(4, out objIDArr);
                    objIDArr[0].Value = OperID;
                    objIDArr[1].Value = InvoNo;
                    objIDArr[2].Value = Type;
                    objIDArr[3].Value = p_strHjalririaID;
                }

                // Both branches build four parameters, so this single call executes whichever
                // statement was chosen.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectRow, objIDArr);
            }	
            catch (Exception e)
            {
                // After logging, a failure sets the result to -1 and calls SetAbort.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
                lngRes = -1;
                System.EnterpriseServices.ContextUtil.SetAbort();
            }

            return lngRes;
        }

        /// <summary>
        /// 保存预算成本核算数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="HospCode"></param>
        /// <param name="RegID"></param>
        /// <param name="Mode"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngBudgetSendData(System.Security.Principal.IPrincipal p_objPrincipal, string HospCode, string RegID, int Mode, string p_strHjalririaID)
        {
            // Returns the result of the last statement run, or -1 after a caught exception.
            long lngRes = 0;
            long lngAffectRow = 0;
            string strSql = "";
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngBudgetSendData");
            if (lngRes < 0) { return -1; }
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                System.Data.IDataParameter[] objIDArr = null;

                // Only Mode 1 does any work; any other Mode returns the privilege check's result
                // without touching the tables.
                if (Mode == 1)//删除上次保存数据入预算成本库
                {
                    // Rows are matched by joining trimmed zyhm to zych and comparing that with the
                    // registration's inpatient ID joined to its admission count. For example,
                    // inpatient ID "A1" with count 3 gives the key "A13". Deleting first lets a
                    // repeated send replace the stay's rows instead of duplicating them.
                    strSql = @"delete from ybad10 where (trim(zyhm) || to_char(zych) = ( select a.inpatientid_chr || to_char(a.inpatientcount_int)
                                                                                       from t_opr_bih_register a
                                                                                      where a.registerid_chr = ? 
                                                                                        and a.hjalririaid_chr = ?))
                                                and hjalririaid_chr = ?";
                    // The hjalriria ID fills two markers, one inside the subquery and one on
                    // ybad10 itself.
                    objHRPServ.CreateDatabaseParameter(3, out objIDArr);
                    objIDArr[0].Value = RegID;
                    objIDArr[1].Value = p_strHjalririaID;
                    objIDArr[2].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectRow, objIDArr);

                    // Builds one summary row per registration. It uses HospCode as the hospital
                    // code and floor(sysdate - inareadate_dat) as the stay length in whole days,
                    // so 4.7 days gives 4. Several columns are left null, one is a fixed 100, and
                    // nvl fills a missing insured pay scale with 100. The row is produced only
                    // when the register, detail and pay type rows all join.
                    strSql = @"insert into ybad10 (yydm, zyhm, zych, xinm, xinb, sfzh, csrq, ksdm, ryrq, cyrq, zyts, 
                                                zdfl, zddm, sczt, rylb, dylb, jslx, yyfd, jjfd, ybcs, zfje,hjalririaid_chr)
                                        select ?,
                                               a.inpatientid_chr,
                                               a.inpatientcount_int,
                                               b.lastname_vchr,
                                               b.sex_chr,
                                               b.idcard_chr,
                                               b.birth_dat,
                                               a.deptid_chr,
                                               a.inareadate_dat,
                                               sysdate,
                                               floor(sysdate - a.inareadate_dat),
                                               null,
                                               null,
                                               null,
                                               c.jslx,
                                               null,
                                               c.rylb,
                                               100,
                                               nvl(b.insuredpayscale_dec, 100),
                                               b.insuredpaytime_int,
                                               b.insuredpaymoney_mny,
                                               a.hjalririaid_chr
                                          from t_opr_bih_register a,
                                               t_opr_bih_registerdetail b,
                                               t_opr_bih_ybdefpaytype c          
                                         where a.registerid_chr = b.registerid_chr 
                                           and a.paytypeid_chr = c.paytypeid_chr  
                                           and a.registerid_chr = ?
                                           and a.hjalririaid_chr = ?
                                           and b.hjalririaid_chr = ?
                                           and c.hjalririaid_chr = ?";
                    // Parameter order follows the markers: hjalriria code, registration ID, then
                    // the hjalriria ID for each of the three joined tables.
                    objHRPServ.CreateDatabaseParameter(5, out objIDArr);
                    objIDArr[0].Value = HospCode;
                    objIDArr[1].Value = RegID;
                    objIDArr[2].Value = p_strHjalririaID;
                    objIDArr[3].Value = p_strHjalririaID;
                    objIDArr[4].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectRow, objIDArr);


                    // Item detail rows for the same stay are cleared using the same key and
                    // parameters as the ybad10 delete.
                    strSql = @"delete from ybad13 where (trim(zyhm) || to_char(zych) = ( select a.inpatientid_chr || to_char(a.inpatientcount_int)
                                                                                       from t_opr_bih_register a
                                                                                      where a.registerid_chr = ?
                                                                                        and a.hjalririaid_chr = ?))
                                                 and hjalririaid_chr = ?";
                    objHRPServ.CreateDatabaseParameter(3, out objIDArr);
                    objIDArr[0].Value = RegID;
                    objIDArr[1].Value = p_strHjalririaID;
                    objIDArr[2].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectRow, objIDArr);

                    // Charges with pstatus_int 1 or 2 and an item code of at most 20 characters
                    // are grouped per stay and item code. Quantities are summed, and amounts are
                    // summed after rounding each line to two decimals. The name is cut to its
                    // first 15 characters, unit and unit price take the group maximum, and trnflg
                    // is '0'. For example, lines of 2 × 1.005 and 1 × 1.005 give 3 units and 2.01
                    // + 1.01 = 3.02.
                    strSql = @"insert into ybad13 ( yydm, zyhm, zych, xmcode, xmdes, xmunt, xmqnt, xmprc, xmamt, trndate, trnflg,hjalririaid_chr) 
                                        select ?,
                                               a.inpatientid_chr,
                                               a.inpatientcount_int,
                                               c.itemcode_vchr,
                                               max(substr(c.itemname_vchr,0,15)),
                                               max(b.unit_vchr),
                                               sum(b.amount_dec),
                                               max(b.unitprice_dec),
                                               sum(round(b.amount_dec * b.unitprice_dec, 2)),
                                               sysdate,
                                               '0',
                                               a.hjalririaid_chr   
                                          from t_opr_bih_register a,
                                               t_opr_bih_patientcharge b,
                                               t_bse_chargeitem c 
                                         where a.registerid_chr = b.registerid_chr 
                                           and b.chargeitemid_chr = c.itemid_chr 
                                           and length(c.itemcode_vchr) <= 20 
                                           and (b.pstatus_int = 1 or b.pstatus_int = 2)
                                           and a.registerid_chr = ? 
                                           and a.hjalririaid_chr = ?
                                           and b.hjalririaid_chr = ?
                                           and c.hjalririaid_chr = ?
                                      group by a.inpatientid_chr, a.inpatientcount_int, c.itemcode_vchr, a.hjalririaid_chr";
                    // The parameters mirror the ybad10 insert: hospital code, registration ID,
                    // then the hjalriria ID for each joined table.
                    objHRPServ.CreateDatabaseParameter(5, out objIDArr);
                    objIDArr[0].Value = HospCode;
                    objIDArr[1].Value = RegID;
                    objIDArr[2].Value = p_strHjalririaID;
                    objIDArr[3].Value = p_strHjalririaID;
                    objIDArr[4].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectRow, objIDArr);
                }
            }
            catch (Exception e)
            {
                // After logging, a failure sets the result to -1 and calls SetAbort.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
                lngRes = -1;
                System.EnterpriseServices.ContextUtil.SetAbort();
            }
            return lngRes;
        }



    }
    #endregion
}
