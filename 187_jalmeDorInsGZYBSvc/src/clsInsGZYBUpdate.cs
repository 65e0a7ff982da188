/*
 * Writes outpatient and railway insurance charge data to database tables through
 * clsHRPTableService, one public method per write. Most methods first pass the calling principal
 * to m_lngCheckCallPrivilege and return -1 on a negative answer before any database work; the two
 * list-driven savers take no principal and skip that step. Each method creates its own
 * clsHRPTableService and binds values to positional '?' placeholders in the exact column order of
 * its SQL. Each returns the code from the last statement it ran, and most return -1 after logging
 * a caught exception. Every call runs inside the COM+ transaction the class attributes require,
 * and the class keeps no fields of its own.
 */
using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.GZYB.Svc
{
    /// <summary>
    /// Because each method has AutoComplete, a method that returns normally votes to commit the
    /// required transaction. Every method catches its own exceptions, so only an explicit
    /// ContextUtil.SetAbort makes the surrounding transaction roll back. ObjectPooling reuses
    /// instances between calls, which works here because the class holds no per-call fields.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsInsGZYBUpdate : clsMiddleTierBase
    {
        #region 门特处方保存

        /// <summary>
        /// Sets the insurance amount and type on the outpatient recipe row matched by recipe id and
        /// p_strHjalririaID. The method returns whatever lngExecuteParameterSQL reports. The
        /// affected-row count in lngEffectRow is not passed back, so a caller cannot tell from the
        /// result whether any row matched.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateRecipeYBSum(IPrincipal p_objPrincipal, string RecipeID, decimal YBSum, string p_strYBType, string p_strHjalririaID)
        {
            long lngRes = 0;
            long lngEffectRow = 0;
            ///权限检查...............................................
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ins.GZYB.Svc.clsInsGZYBUpdate", "m_lngUpdateRecipeYBSum");
            // Any negative privilege result becomes -1 and returns before any SQL is built.
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objService = new clsHRPTableService();
                System.Data.IDataParameter[] objParam = null;
                string strSql = @"update t_opr_outpatientrecipe t set t.ybsum_dec = ?, t.ybtype_vchr = ? where t.outpatrecipeid_chr = ?
                                and t.hjalririaid_chr=?";
                // The parameter order must follow the '?' order in strSql: amount, type, recipe
                // id, then p_strHjalririaID, because the placeholders are matched by position, not
                // by name.
                objService.CreateDatabaseParameter(4, out objParam);
                objParam[0].Value = YBSum;
                objParam[1].Value = p_strYBType;
                objParam[2].Value = RecipeID;
                objParam[3].Value = p_strHjalririaID;
                lngRes = objService.lngExecuteParameterSQL(strSql, out lngEffectRow, objParam);
                objService.Dispose();
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;

                clsLogText objLogger = new clsLogText();
                lngRes = -1;
                objLogger.LogError(objEx);
            }
            return lngRes;
        }

        #endregion

        #region 铁路门特收费

        /// <summary>
        /// Replaces the pending railway charge record for one registration. It deletes the rows for
        /// the register id and p_strHjalririaID that are still status 1 and chargeflag 0, then
        /// inserts one new row with those same flag values. Repeating the call for the same
        /// registration therefore leaves one pending row instead of adding more.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveGTChargeInfo(IPrincipal p_objPrincipal, clsGTCharge_VO p_objChargeVo, string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSql = "";
            clsHRPTableService objHRPSvc = null;
            ///权限检查...............................................
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ins.GZYB.Svc.clsInsGZYBUpdate", "m_lngSaveGTChargeInfo");
            if (lngRes < 0)
            {
                return -1;
            }

            // The creation time is read before the try block, so an exception from
            // clsGetCurrentTime reaches the caller instead of being logged here.
            clsGetCurrentTime objTimeSvc = new clsGetCurrentTime();
            DateTime dtmCurTime = objTimeSvc.m_dtmDateTimeNow();

            try
            {

                long lngEffectRow;
                strSql = @"delete from t_opr_bih_railwaychargeinfo a
                                           where a.chargeflag_int = 0
                                             and a.status_int = 1
                                             and a.registerid_chr =? and a.hjalririaid_chr=?";
                objHRPSvc = new clsHRPTableService();
                System.Data.IDataParameter[] objParamsDel = null;

                objHRPSvc.CreateDatabaseParameter(2, out objParamsDel);
                objParamsDel[0].Value = p_objChargeVo.m_strRegisterId;
                objParamsDel[1].Value = p_strHjalririaID;
                // The insert below overwrites this delete result, so the method's return value
                // reflects only the insert. Deleting zero rows is the normal case on a first save.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRow, objParamsDel);

                // recorkid comes from seq_railwaychargeinfo.nextval inside the statement, so only
                // 12 of the 13 columns are bound, in the column order starting at registerid_chr.
                strSql = @"insert into t_opr_bih_railwaychargeinfo
                                              (recorkid,
                                               registerid_chr,
                                               totalsum_mny,
                                               acctsum_mny,
                                               accountpay_mny,
                                               cashpay_mny,
                                               balance_mny,
                                               createemp_chr,
                                               createdate_dat,
                                               status_int,
                                               chargeflag_int,
                                               serialno_vchr,
                                               hjalririaid_chr)
                                            values
                                              (seq_railwaychargeinfo.nextval, ?, ?, ?, ?, ?, ?, ?, ?, ?, ? ,? ,?)";
                // The same variable now receives a new 12-slot array for the insert, replacing the
                // two delete parameters.
                objHRPSvc.CreateDatabaseParameter(12, out objParamsDel);
                objParamsDel[0].Value = p_objChargeVo.m_strRegisterId;
                objParamsDel[1].Value = p_objChargeVo.m_dmlTotalSum;
                objParamsDel[2].Value = p_objChargeVo.m_dmlAcctSum;
                objParamsDel[3].Value = p_objChargeVo.m_dmlAccountPay;
                objParamsDel[4].Value = p_objChargeVo.m_dmlCashPay;
                objParamsDel[5].Value = p_objChargeVo.m_dmlBalance;
                objParamsDel[6].Value = p_objChargeVo.m_strCreateemp;
                objParamsDel[7].Value = dtmCurTime;
                // New rows start with status_int 1 and chargeflag_int 0, the exact combination the
                // delete above matches, which lets a later save for the same registration replace
                // this row.
                objParamsDel[8].Value = 1;
                objParamsDel[9].Value = 0;
                objParamsDel[10].Value = p_objChargeVo.m_strSerialNo;
                objParamsDel[11].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRow, objParamsDel);

                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;

                clsLogText objLogger = new clsLogText();
                lngRes = -1;
                // SetAbort is needed because the exception is swallowed. Without it, AutoComplete
                // would vote to commit on the normal return, and a completed delete could be kept
                // without its insert.
                ContextUtil.SetAbort();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        #endregion


        #region 铁路普通门诊退费操作
        /// <summary>
        /// 保存铁路门特退费信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strSerialNo"></param>
        /// <param name="p_strHjalririaID"></param>
        [AutoComplete]
        public long m_lngSaveGTChargeInfoRe(IPrincipal p_objPrincipal, string p_strSerialNo, string p_strHjalririaID)
        {
            // Deactivates the railway charge rows with the given serial number by setting
            // status_int from 1 to 0. Only rows still at status 1 are touched, so a second call
            // for the same serial number updates nothing; the affected-row count is not returned.
            long lngRes = 0;
            string strSql = "";
            clsHRPTableService objHRPSvc = null;
            ///权限检查...............................................
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ins.GZYB.Svc.clsInsGZYBUpdate", "m_lngSaveGTChargeInfoRe");
            if (lngRes < 0)
            {
                return -1;
            }

            clsGetCurrentTime objTimeSvc = new clsGetCurrentTime();
            DateTime dtmCurTime = objTimeSvc.m_dtmDateTimeNow();

            try
            {

                long lngEffectRow;
                strSql = @"update t_opr_bih_railwaychargeinfo a 
                                        set a.status_int = 0
                                  where a.serialno_vchr =? and status_int = 1 and a.hjalririaid_chr=?";
                objHRPSvc = new clsHRPTableService();
                System.Data.IDataParameter[] objParamsDel = null;
                objHRPSvc.CreateDatabaseParameter(2, out objParamsDel);
                objParamsDel[0].Value = p_strSerialNo;
                objParamsDel[1].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRow, objParamsDel);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;

                clsLogText objLogger = new clsLogText();
                lngRes = -1;
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region 普通门诊保存病人费用信息(广州医保)

        /// <summary>
        /// Inserts one insurance charge row per patient in p_lstBihPatientArr, taking the amounts
        /// from each patient's m_objYBChargeVO. An empty list runs no insert and returns 0;
        /// otherwise the result is that of the last insert.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveYbCharge(string p_strEmpId, List<clsBihPatient_VO> p_lstBihPatientArr, string p_strHjalririaID)
        {
            long lngRes = 0;
            long lngEffectRow;
            string strSql;

            try
            {
                // The SQL lists 20 columns but has 17 placeholders, because status_int is written
                // as 1, insuretype as 0 and chargetype_int as 1 literally. So objParams[13] binds
                // oneselftexpenses, [14] binds insuredate_dat and [15] binds deptid_chr, skipping
                // the literal columns between them.
                strSql = @"insert into t_opr_bih_insurechargeinfo
                                        (chargeno_chr,
                                         registerid_chr,
                                         totalsum_mny,
                                         acctsum_mny,
                                         accountpay_mny,
                                         partitempay_mny,
                                         startpay_mny,
                                         oneselftpay_mny,
                                         oneselftburden_mny,
                                         overplan_mny,
                                         partake_mny,
                                         operemp_chr,
                                         operdate_dat,
                                         status_int,
                                         oneselftexpenses,
                                         insuretype,
                                         insuredate_dat,
                                         chargetype_int,
                                         deptid_chr,
                                         hjalririaid_chr)
                                      values
                                        (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?, 0, ?,1, ? ,?)";

                clsHRPTableService objHRPSvc = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                
                //交易流水号唯一
                clsBihPatient_VO objXPatient = null;
                // The operation time is fetched once before the loop, so every row inserted by one
                // call has the same operdate_dat.
                DateTime NowDateTime = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();
                // The count is captured in i when the loop starts. A null list throws here, inside
                // the try, and the catch below handles it.
                for (int i = p_lstBihPatientArr.Count, j = 0; j < i; j++)
                {
                    objXPatient = p_lstBihPatientArr[j];
                    // The parameters are rebuilt for every patient, always 17 slots in placeholder
                    // order.
                    objHRPSvc.CreateDatabaseParameter(17, out objParams);
                    objParams[0].Value = objXPatient.m_objYBChargeVO.JYDJH;
                    objParams[1].Value = objXPatient.RegisterID;
                    objParams[2].Value = objXPatient.m_objYBChargeVO.ZYZJE;
                    objParams[3].Value = objXPatient.m_objYBChargeVO.SBZFJE;
                    objParams[4].Value = objXPatient.m_objYBChargeVO.ZHZFJE;
                    objParams[5].Value = objXPatient.m_objYBChargeVO.BFXMZFJE;
                    objParams[6].Value = objXPatient.m_objYBChargeVO.QFJE;
                    objParams[7].Value = objXPatient.m_objYBChargeVO.GRZFJE2;
                    objParams[8].Value = objXPatient.m_objYBChargeVO.GRZFJE3;
                    objParams[9].Value = objXPatient.m_objYBChargeVO.CXZFJE;
                    objParams[10].Value = objXPatient.m_objYBChargeVO.YYFDJE;
                    objParams[11].Value = p_strEmpId;
                    objParams[12].Value = NowDateTime;
                    objParams[13].Value = objXPatient.m_objYBChargeVO.GRZFJE1;
                    // DateTime.Parse throws on JSRQ text it cannot read. The catch then calls
                    // SetAbort, so the rows already inserted by this call roll back with the
                    // transaction.
                    objParams[14].Value = DateTime.Parse(objXPatient.m_objYBChargeVO.JSRQ);
                    objParams[15].Value = objXPatient.m_strCurrentDeptID;
                    objParams[16].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRow, objParams);
                }
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;

                clsLogText objLogger = new clsLogText();
                lngRes = -1;
                // SetAbort makes the earlier rows of the batch roll back; otherwise the swallowed
                // exception would let AutoComplete commit only part of the list.
                ContextUtil.SetAbort();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region 铁路门诊保存病人费用信息

        /// <summary>
        /// Sets sendflag_int to p_strFlag on each patient charge row listed in p_lstPChargeIdArr,
        /// running one UPDATE per id, all within the same transaction. An empty list runs nothing
        /// and returns 0.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateSendFlag(List<string> p_lstPChargeIdArr, string p_strFlag, string p_strHjalririaID)
        {
            long lngRes = 0;
            long lngEffectRow;
            string strSql = @"update t_opr_bih_patientcharge a
                                   set a.sendflag_int = ?
                                 where a.pchargeid_chr = ? and a.hjalririaid_chr=?";

            try
            {

                clsHRPTableService objHRPSvc = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                for (int i = 0; i < p_lstPChargeIdArr.Count; i++)
                {
                    // The parameters are rebuilt for each id: the flag, then the charge id, then
                    // p_strHjalririaID, matching the SET and WHERE placeholders in order.
                    objHRPSvc.CreateDatabaseParameter(3, out objParams);
                    objParams[0].Value = p_strFlag;
                    objParams[1].Value = p_lstPChargeIdArr[i].ToString();
                    objParams[2].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRow, objParams);

                }
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;

                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region 东莞门特保存表
        /// <summary>
        /// Saves one charge header into t_opr_bih_gzpj3mzchargeinfo and its item lines into
        /// t_opr_bih_gzpj3mzchargeItem. One value from the SEQ_GZPJ3MZAPI_ChargeID sequence becomes
        /// the header's chargeid_seq and every item's ChargeID_seq, and that shared value links the
        /// lines to the header. The result is the header insert code when there are no items, and
        /// otherwise the code from the batch item insert.
        /// </summary>
        [AutoComplete]
        public long m_lngSavePJ3MZChargeInfo(IPrincipal p_objPrincipal, clsGZPJ3MZCharge_VO p_objChargeVo, List<clsGZPJ3MZChargeDetail_VO> p_lstChargeItemVoArr, string p_strHjalririaID)
        {

            long lngRes = 0;
            ///权限检查...............................................
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ins.GZYB.Svc.clsInsGZYBUpdate", "m_lngSavePJ3MZChargeInfo");
            if (lngRes < 0)
            {
                return -1;
            }
            long lngEffectRow = 0;
            clsGetCurrentTime objTimeSvc = new clsGetCurrentTime();
            DateTime dtmCurTime = objTimeSvc.m_dtmDateTimeNow();

            string strSql;
            //东莞医保费用回写关系表
            strSql = @"insert into t_opr_bih_gzpj3mzchargeinfo
                                                (chargeid_seq,
                                                recipeid_chr,
                                                serialno_chr,
                                                biztype_chr,
                                                optype_chr,
                                                opuserno_chr,
                                                opusername_chr,
                                                opdate_dat,
                                                patientname_chr,
                                                patientidcard_chr,
                                                patientindiid_chr,
                                                patienticno_chr,
                                                allamount_mny,
                                                acctamount_mny,
                                                cashamount_mny,treatmenttype_chr,icdcode_chr,icdname_chr,
                                                hjalririaid_chr)
                                            values
                                              (?,
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                ?,?,?,
                                                ?)";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                long lngChargeID = 0;
                // The sequence value is fetched before either insert because both tables need it.
                // The header insert overwrites the result code of this call, so only lngChargeID
                // is carried forward.
                lngRes = objHRPSvc.m_lngGetSequences("SEQ_GZPJ3MZAPI_ChargeID", out lngChargeID);
                System.Data.IDataParameter[] objParams = null;
                // The 19 parameters fill the 19 placeholders in column order, and dtmCurTime
                // supplies opdate_dat.
                objHRPSvc.CreateDatabaseParameter(19, out objParams);
                objParams[0].Value = lngChargeID;
                objParams[1].Value = p_objChargeVo.m_strRecipeID;
                objParams[2].Value = p_objChargeVo.m_strSerialNo;
                objParams[3].Value = p_objChargeVo.m_strBizType;
                objParams[4].Value = p_objChargeVo.m_strOPType;
                objParams[5].Value = p_objChargeVo.m_strOPUserNo;
                objParams[6].Value = p_objChargeVo.m_strOPUserName;
                objParams[7].Value = dtmCurTime;
                objParams[8].Value = p_objChargeVo.m_strPatientName;
                objParams[9].Value = p_objChargeVo.m_strPatientIDCard;
                objParams[10].Value = p_objChargeVo.m_strPatientIndiID;
                objParams[11].Value = p_objChargeVo.m_strPatientIcNo;
                objParams[12].Value = p_objChargeVo.m_decAllAmount;
                objParams[13].Value = p_objChargeVo.m_decAcctAmount;
                objParams[14].Value = p_objChargeVo.m_decCashAmount;
                objParams[15].Value = p_objChargeVo.m_strTreatmentType;
                objParams[16].Value = p_objChargeVo.m_strICDCode;
                objParams[17].Value = p_objChargeVo.m_strICDName;
                objParams[18].Value = p_strHjalririaID;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRow, objParams);

                //2.费用一览表
                if (p_lstChargeItemVoArr.Count > 0)
                {
                    // The item SQL has 11 placeholders that match the 11 entries of types below,
                    // in the same order.
                    strSql = @"insert into t_opr_bih_gzpj3mzchargeItem
                                                (ChargeID_seq,
                                                ItemCode_chr,
                                                ItemName_chr,
                                                Standard_chr,
                                                Price_mny,
                                                Qty_num,
                                                Total_mny,Model_chr,
                                                Old_Qty_num,
                                                Old_Total_mny,
                                                hjalririaid_chr)
                                            values
                                              (?,
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                ?,
                                                ?,?,?,?,
                                                ?)";
                    // There is one DbType per column, in placeholder order: four strings, three
                    // decimals, the model string, two decimals for the old quantity and total,
                    // then the p_strHjalririaID string. Adding a column means adding an entry
                    // here, an array in objParamValuesArr and a '?' in the SQL, all together.
                    System.Data.DbType[] types = new System.Data.DbType[] 
                    {
                       System.Data.DbType.String,
                       System.Data.DbType.String,
                       System.Data.DbType.String,
                       System.Data.DbType.String,
                       System.Data.DbType.Decimal,
                       System.Data.DbType.Decimal,
                       System.Data.DbType.Decimal,
                        System.Data.DbType.String,
                        System.Data.DbType.Decimal,
                        System.Data.DbType.Decimal,
                        System.Data.DbType.String,
                    };

                    object[][] objParamValuesArr;
                    // Values are laid out column by column as objParamValuesArr[column][row]. With
                    // 3 items this gives 11 arrays of 3 values each, and column 0 holds
                    // lngChargeID three times.
                    objParamValuesArr = new object[types.Length][];
                    for (int j = 0; j < objParamValuesArr.Length; j++)
                    {
                        objParamValuesArr[j] = new object[p_lstChargeItemVoArr.Count];
                    }
                    //注意ADO.net只所以成功，是因为ODBC驱动里面自动绑定的顺序，而没有依赖name.
                    clsGZPJ3MZChargeDetail_VO objChargeItemVo;
                    // Each item fills position index in every column array, so one row lines up
                    // across all 11 columns when m_lngSaveArrayWithParameters reads them.
                    for (int index = 0; index < p_lstChargeItemVoArr.Count; index++)
                    {
                        objChargeItemVo = p_lstChargeItemVoArr[index];
                        objParamValuesArr[0][index] = lngChargeID;
                        objParamValuesArr[1][index] = objChargeItemVo.m_strItemCode;
                        objParamValuesArr[2][index] = objChargeItemVo.m_strItemName;
                        objParamValuesArr[3][index] = objChargeItemVo.m_strStandard;
                        objParamValuesArr[4][index] = objChargeItemVo.m_decPrice;
                        objParamValuesArr[5][index] = objChargeItemVo.m_decQty;
                        objParamValuesArr[6][index] = objChargeItemVo.m_decTotal;
                        objParamValuesArr[7][index] = objChargeItemVo.m_strModel;
                        objParamValuesArr[8][index] = objChargeItemVo.m_decOldQty;
                        objParamValuesArr[9][index] = objChargeItemVo.m_decOldTotal;
                        objParamValuesArr[10][index] = p_strHjalririaID;

                    }


                    // All item rows go to the database in one call with the column arrays and
                    // their types, and its result replaces the header insert code as the return
                    // value.
                    lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objParamValuesArr, types);

                }

                objHRPSvc.Dispose();

                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;

                clsLogText objLogger = new clsLogText();
                lngRes = -1;
                // A caught error returns -1 after logging, whether it came from the sequence, the
                // header insert or the item insert. A null item list throws only after the header
                // insert has already run.
                objLogger.LogError(objEx);
            }
            return lngRes;
        }

        #region 广州铁路门诊处方
        //插入广州铁路门诊处方数据
        [AutoComplete]
        public long m_lngSaveGZRailwayMZChargeInfo(IPrincipal p_objPrincipal, clsGZRailwayMZCharge_VO p_objChargeVo, string p_strHjalririaID)
        {
            // Inserts one railway outpatient charge row built from p_objChargeVo. Here status_int
            // and createdate_dat come from the caller's object and are not set by the method.
            long lngRes = 0;

            ///权限检查...............................................
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ins.GZYB.Svc.clsInsGZYBUpdate", "m_lngSaveGZRailwayMZChargeInfo");
            if (lngRes < 0)
            {
                return -1;
            }
            long lngEffectRow = 0;
            string strSql = @"insert into t_opr_bih_gzrailwaymzcharge(
                             serialno_vchr, recipeid_vchr, ybtypename_vchr, status_int, acctsum_mny,
                             subsum_mny, accountpay_mny, icno_vchr, createemp_chr, createdate_dat,
                             hjalririaid_chr
                            ) values (
                             ?, ?, ?, ?, ?,
                             ?, ?, ?, ?, ?,
                             ?
                            )";
            // objHRPSvc is declared outside the try so that the finally block can dispose it
            // whether the insert succeeds or throws.
            clsHRPTableService objHRPSvc = null;
            {
                try
                {
                    objHRPSvc = new clsHRPTableService();
                    System.Data.IDataParameter[] objParams = null;

                    objHRPSvc.CreateDatabaseParameter(11, out objParams);
                    // index advances after each assignment, so the slots are filled strictly in
                    // the column order of strSql. Moving a line changes which column gets which
                    // value.
                    int index = 0;
                    objParams[index++].Value = p_objChargeVo.strSerialno;
                    objParams[index++].Value = p_objChargeVo.strRecipeid;
                    objParams[index++].Value = p_objChargeVo.strYbtypename;
                    objParams[index++].Value = p_objChargeVo.intStatus;
                    objParams[index++].Value = p_objChargeVo.decAcctsum;

                    objParams[index++].Value = p_objChargeVo.decSubsum;
                    objParams[index++].Value = p_objChargeVo.decAccountpay;
                    objParams[index++].Value = p_objChargeVo.strIcno;
                    objParams[index++].Value = p_objChargeVo.strCreateemp;
                    // The DbType is set on the date slot while index still points at it, and the
                    // postfix increment on the next line then moves past it. Slot 9 is therefore
                    // both typed and filled.
                    objParams[index].DbType = System.Data.DbType.DateTime;
                    objParams[index++].Value = p_objChargeVo.datCreatedate;
                    objParams[index++].Value = p_strHjalririaID;

                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRow, objParams);

                }
                catch (Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    lngRes = -1;
                    objLogger.LogError(objEx);
                }
                finally
                {
                    if (objHRPSvc != null)
                    {
                        objHRPSvc.Dispose();
                        objHRPSvc = null;
                    }
                }

            }
            return lngRes;

        }
        //门诊处方退费
        [AutoComplete]
        public long m_lngSaveGZRailwayMZReCharge(IPrincipal p_objPrincipal, string p_strSerialno, string p_strEmpNo, string p_strHjalririaID)
        {
            // Deactivates the railway outpatient charge rows with p_strSerialno. status_int
            // becomes 0, and deactivator_chr and deactivate_dat record p_strEmpNo and the current
            // time. Rows are matched by serial number and p_strHjalririaID whatever their current
            // status, so a repeated call overwrites the deactivator and time.
            long lngRes = 0;

            ///权限检查...............................................
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ins.GZYB.Svc.clsInsGZYBUpdate", "m_lngSaveGZRailwayMZUnCharge");
            if (lngRes < 0)
            {
                return -1;
            }
            clsGetCurrentTime objTimeSvc = new clsGetCurrentTime();
            DateTime dtmCurTime = objTimeSvc.m_dtmDateTimeNow();
            long lngEffectRow = 0;
            string strSql = @"update t_opr_bih_gzrailwaymzcharge set status_int = ?, deactivator_chr = ?, deactivate_dat = ? 
                                where serialno_vchr = ? and hjalririaid_chr=?";

            clsHRPTableService objHRPSvc = null;
            {
                try
                {
                    objHRPSvc = new clsHRPTableService();
                    System.Data.IDataParameter[] objParams = null;
                    objHRPSvc.CreateDatabaseParameter(5, out objParams);
                    int index = 0;
                    objParams[index++].Value = 0;   //status_int
                    objParams[index++].Value = p_strEmpNo;    //deactivator_chr
                    // As in the insert above, slot 2 is typed as DateTime before its value is set.
                    // The last two slots match the WHERE clause in order.
                    objParams[index].DbType = System.Data.DbType.DateTime;
                    objParams[index++].Value = dtmCurTime;   //deactivate_dat
                    objParams[index++].Value = p_strSerialno;
                    objParams[index++].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRow, objParams);
                }
                catch (Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    lngRes = -1;
                    objLogger.LogError(objEx);
                }
                finally
                {
                    // Disposal happens in finally, so the service is released on both the success
                    // and the error path.
                    if (objHRPSvc != null)
                    {
                        objHRPSvc.Dispose();
                        objHRPSvc = null;
                    }
                }
            }

            return lngRes;
        }

        #endregion
        #endregion
    }
}
