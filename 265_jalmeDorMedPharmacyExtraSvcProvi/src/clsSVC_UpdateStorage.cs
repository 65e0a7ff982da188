/*
 * Applies pharmacy stock changes to t_ds_storage_detail rows and keeps the per-store totals, an
 * audit trail and the account ledgers in step. The twelve public wrappers convert caller rows with
 * m_objConvertVO (mode 0 for outpatient, 1 for inpatient) and pass them to m_lngSubtractStorage
 * with an operation type from 1 to 6. The negative-stock allowance is false for the deductions and
 * true for the returns. m_lngSubtractStorage checks stocktake documents and the configured
 * deduction mode, and may rebuild the rows per storage lot through
 * m_lngCreateDeductInfo_OutPatient or m_lngRefreshDeductInfo_InPatient. It then looks up each row,
 * changes its quantities in m_lngModifyStorageDetailGross, recomputes the store total in
 * m_lngModifyStorageGross and, for outpatient real-stock types, writes the recipe ledger.
 * m_lngJudgeHasEnoughStorageByMedicineID returns a put-medicine group's stock through the
 * inpatient return wrapper and reallocates it lot by lot in memory.
 */
using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Text;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.HRPService;
using System.Data;
using System.Diagnostics;

namespace jalmeDor.Med.Pharmacy.Extra.SvcProvider
{
    ///<summary>  
    ///[DS]药房药库通用库存更新类
    ///</summary> 
    public class clsSVC_UpdateStorage
    {
        #region 扣减可用库

        /// <summary>
        ///  门诊库存更新--扣减可用库存--需要前台确保数据库的提交
        /// </summary>
        /// <param name="p_objDetail"></param>
        /// <param name="m_strMsg"></param>
        /// <returns></returns>
        public long m_lngDeductAvailableStorageByMZ(clsDS_UpdateStorageInf_VO[] p_objDetail, out string m_strMsg, string p_strHjalririaID)
        {
            long lngRes = -1;

            m_strMsg = string.Empty;

            // Outpatient mode 0, type 1 and no negative allowance: only the two available-stock
            // columns change, and the guarded update refuses a row whose inpatient available stock
            // would fall below zero. When setting 0078 reads "0", m_lngSubtractStorage returns 1
            // for this type without touching any row.
            lngRes = m_lngSubtractStorage(null, 0, 1, false, m_objConvertVO(0, p_objDetail), out m_strMsg, p_strHjalririaID);

            return lngRes;
        }

        /// <summary>
        ///  门诊库存更新--归还可用库存
        /// </summary>
        /// <param name="p_objDetail"></param>
        /// <param name="m_strMsg"></param>
        /// <returns></returns>
        public long m_lngAddAvailableStorageByMZ(clsDS_UpdateStorageInf_VO[] p_objDetail, out string m_strMsg, string p_strHjalririaID)
        {
            long lngRes = -1;

            m_strMsg = string.Empty;

            // Type 4 adds the amounts back to both available-stock columns. Passing true drops the
            // non-negative guard, so even a negative amount is applied as given. Under setting
            // 0078 "0" this type also returns 1 with no update at all.
            lngRes = m_lngSubtractStorage(null, 0, 4, true, m_objConvertVO(0, p_objDetail), out m_strMsg, p_strHjalririaID);

            return lngRes;
        }

        /// <summary>
        ///  住院库存更新--扣减可用库存
        /// </summary>
        /// <param name="p_objDetail"></param>
        /// <param name="m_strMsg"></param>
        /// <returns></returns>
        public long m_lngDeductAvailableStorageByZY(clsDS_UpdateStorageInf_VO[] p_objDetail, out string m_strMsg, string p_strHjalririaID)
        {
            long lngRes = -1;

            m_strMsg = string.Empty;

            // Inpatient counterpart of the available-stock deduction. Mode 1 makes m_objConvertVO
            // store the related id in the put-medicine detail field, which later becomes the
            // source id of the audit row.
            lngRes = m_lngSubtractStorage(null, 1, 1, false, m_objConvertVO(1, p_objDetail), out m_strMsg, p_strHjalririaID);

            return lngRes;
        }

        /// <summary>
        ///  住院库存更新--归还可用库存
        /// </summary>
        /// <param name="p_objDetail"></param>
        /// <param name="m_strMsg"></param>
        /// <returns></returns>
        public long m_lngAddAvailableStorageByZY(clsDS_UpdateStorageInf_VO[] p_objDetail, out string m_strMsg, string p_strHjalririaID)
        {
            long lngRes = -1;

            m_strMsg = string.Empty;

            // Inpatient available-stock return. Mode 1 only changes which field receives the
            // related id; type 4 never triggers the deduct-info refresh, so the caller's rows are
            // applied directly.
            lngRes = m_lngSubtractStorage(null, 1, 4, true, m_objConvertVO(1, p_objDetail), out m_strMsg, p_strHjalririaID);

            return lngRes;
        }

        #endregion

        #region 扣减实际库存

        /// <summary>
        ///  门诊库存更新--扣减实际库存
        /// </summary>
        /// <param name="p_objDetail"></param>
        /// <param name="m_strMsg"></param>
        /// <returns></returns>
        public long m_lngDeductRealStorageByMZ(clsDS_UpdateStorageInf_VO[] p_objDetail, out string m_strMsg, string p_strHjalririaID)
        {
            long lngRes = -1;

            m_strMsg = string.Empty;

            // Type 2 subtracts from the two real-stock columns, guarded on inpatient real stock.
            // For outpatients it is one of the types that write recipe ledger rows, booked with
            // operation type 2. Under setting 0078 "0" it becomes type 3 before any update.
            lngRes = m_lngSubtractStorage(null, 0, 2, false, m_objConvertVO(0, p_objDetail), out m_strMsg, p_strHjalririaID);

            return lngRes;
        }

        /// <summary>
        ///  门诊库存更新--归还实际库存
        /// </summary>
        /// <param name="p_objDetail"></param>
        /// <param name="m_strMsg"></param>
        /// <returns></returns>
        public long m_lngAddRealStorageByMZ(clsDS_UpdateStorageInf_VO[] p_objDetail, out string m_strMsg, string p_strHjalririaID)
        {
            long lngRes = -1;

            m_strMsg = string.Empty;

            // Type 5 adds to the real-stock columns, and outpatient runs of it write recipe ledger
            // rows with operation type 1. Under setting 0078 "0" it becomes type 6, which adds to
            // available and real columns together.
            lngRes = m_lngSubtractStorage(null, 0, 5, true, m_objConvertVO(0, p_objDetail), out m_strMsg, p_strHjalririaID);

            return lngRes;
        }

        /// <summary>
        ///  住院库存更新--扣减实际库存
        /// </summary>
        /// <param name="p_objDetail"></param>
        /// <param name="m_strMsg"></param>
        /// <returns></returns>
        public long m_lngDeductRealStorageByZY(clsDS_UpdateStorageInf_VO[] p_objDetail, out string m_strMsg, string p_strHjalririaID)
        {
            long lngRes = -1;

            m_strMsg = string.Empty;

            // Inpatient real-stock deduction. With setting 0078 "0" it becomes type 3, and type 3
            // in mode 1 rebuilds the rows through m_lngRefreshDeductInfo_InPatient before any
            // stock changes. No ledger row is written for inpatients.
            lngRes = m_lngSubtractStorage(null, 1, 2, false, m_objConvertVO(1, p_objDetail), out m_strMsg, p_strHjalririaID);

            return lngRes;
        }

        /// <summary>
        ///  住院库存更新--归还实际库存
        /// </summary>
        /// <param name="p_objDetail"></param>
        /// <param name="m_strMsg"></param>
        /// <returns></returns>
        public long m_lngAddRealStorageByZY(clsDS_UpdateStorageInf_VO[] p_objDetail, out string m_strMsg, string p_strHjalririaID)
        {
            long lngRes = -1;

            m_strMsg = string.Empty;

            // Inpatient real-stock return: the same type 5 statement as for outpatients, with no
            // ledger insert because mode 1 skips that branch.
            lngRes = m_lngSubtractStorage(null, 1, 5, true, m_objConvertVO(1, p_objDetail), out m_strMsg, p_strHjalririaID);

            return lngRes;
        }

        #endregion

        #region 扣减库存平衡

        /// <summary>
        /// 门诊库存更新--扣减库存平衡
        /// </summary>
        /// <param name="p_objDetail"></param>
        /// <param name="m_strMsg"></param>
        /// <returns></returns>
        public long m_lngDeductAllStorageByMZ(clsDS_UpdateStorageInf_VO[] p_objDetail, out string m_strMsg, string p_strHjalririaID)
        {
            long lngRes = -1;

            m_strMsg = string.Empty;

            // Type 3 changes all four quantity columns in one statement. For outpatients it first
            // regenerates the rows per storage lot through m_lngCreateDeductInfo_OutPatient, but
            // only when setting 0078 reads "0"; otherwise the caller's rows are applied as given.
            lngRes = m_lngSubtractStorage(null, 0, 3, false, m_objConvertVO(0, p_objDetail), out m_strMsg, p_strHjalririaID);

            return lngRes;
        }

        /// <summary>
        /// 门诊库存更新--归还库存平衡
        /// </summary>
        /// <param name="p_objDetail"></param>
        /// <param name="m_strMsg"></param>
        /// <returns></returns>
        public long m_lngAddAllStorageByMZ(clsDS_UpdateStorageInf_VO[] p_objDetail, out string m_strMsg, string p_strHjalririaID)
        {
            long lngRes = -1;

            m_strMsg = string.Empty;

            // Type 6 adds back to all four columns, and allowance true removes the guard.
            // Outpatient runs record recipe ledger rows with operation type 1.
            lngRes = m_lngSubtractStorage(null, 0, 6, true, m_objConvertVO(0, p_objDetail), out m_strMsg, p_strHjalririaID);

            return lngRes;
        }

        /// <summary>
        /// 住院库存更新--扣减库存平衡
        /// </summary>
        /// <param name="p_objDetail"></param>
        /// <param name="m_strMsg"></param>
        /// <returns></returns>
        public long m_lngDeductAllStorageByZY(clsDS_UpdateStorageInf_VO[] p_objDetail, out string m_strMsg, string p_strHjalririaID)
        {
            long lngRes = -1;

            m_strMsg = string.Empty;

            // Inpatient type 3. Under setting 0078 "0" the put-medicine details are re-split over
            // storage lots by m_lngRefreshDeductInfo_InPatient, which replaces the array that is
            // then deducted.
            lngRes = m_lngSubtractStorage(null, 1, 3, false, m_objConvertVO(1, p_objDetail), out m_strMsg, p_strHjalririaID);

            return lngRes;
        }

        /// <summary>
        /// 住院库存更新--归还库存平衡
        /// </summary>
        /// <param name="p_objDetail"></param>
        /// <param name="m_strMsg"></param>
        /// <returns></returns>
        public long m_lngAddAllStorageByZY(clsDS_UpdateStorageInf_VO[] p_objDetail, out string m_strMsg, string p_strHjalririaID)
        {
            long lngRes = -1;

            m_strMsg = string.Empty;

            // Inpatient type 6 return of available and real stock together, with no refresh step,
            // since the refresh runs only for type 3.
            lngRes = m_lngSubtractStorage(null, 1, 6, true, m_objConvertVO(1, p_objDetail), out m_strMsg, p_strHjalririaID);

            return lngRes;
        }

        #endregion

        #region 更新库存相关方法
        /// <summary>
        /// 对象转换
        /// </summary>
        /// <param name="intMZOrZY"></param>
        /// <param name="p_objDSInfVOArr"></param>
        /// <returns></returns>
        public clsDS_UpdateStorage_VO[] m_objConvertVO(int intMZOrZY, clsDS_UpdateStorageInf_VO[] p_objDSInfVOArr)
        {
            clsDS_UpdateStorage_VO[] objDetail = null;
            // A null input gives a null array. m_lngSubtractStorage rejects it with -1 once it
            // reaches its refresh or emptiness check, but types 1 and 4 under setting 0078 "0"
            // return 1 before that.
            if (p_objDSInfVOArr == null)
            {
                return objDetail;
            }
            int intRowCount = p_objDSInfVOArr.Length;
            // One output element per input element, in the same order; an empty input gives an
            // empty array.
            objDetail = new clsDS_UpdateStorage_VO[intRowCount];
            for (int i = 0; i < intRowCount; i++)
            {
                objDetail[i] = new clsDS_UpdateStorage_VO();
                // The series id is the key of the t_ds_storage_detail row that every later update
                // targets. The two gross values are copied unchanged and serve as the outpatient
                // and inpatient amounts of the change.
                objDetail[i].m_lngSERIESID_INT = p_objDSInfVOArr[i].m_lngSERIESID_INT;
                objDetail[i].m_dblIPREALGROSS_INT = p_objDSInfVOArr[i].m_dblIPREALGROSS_INT;
                objDetail[i].m_dblOPREALGROSS_INT = p_objDSInfVOArr[i].m_dblOPREALGROSS_INT;
                // Only one of the two id fields is filled. m_lngModifyStorageDetailGross uses the
                // recipe field as the audit source id and falls back to the put-medicine field
                // only when the recipe field is an empty string.
                if (intMZOrZY == 1)//住院
                {
                    objDetail[i].m_strPutMedicineDetailid = p_objDSInfVOArr[i].m_strRelateRecipeId;
                }
                else
                {
                    objDetail[i].m_strOutPatientRecipeid = p_objDSInfVOArr[i].m_strRelateRecipeId;
                }
                // Within this class the out-register id is read only by
                // m_lngAddDSMaterilAccountInfo, which splits it on ';' into several ledger rows.
                objDetail[i].m_strOutRegisterID = p_objDSInfVOArr[i].m_strOutRegisterID;
                objDetail[i].m_strOperatorid = p_objDSInfVOArr[i].m_strOperatorid;
                objDetail[i].m_strRelatedeptid = p_objDSInfVOArr[i].m_strRelatedeptid;
                // The source flag is carried into the audit row, where it gets a bad-data marker
                // as a prefix.
                objDetail[i].m_strOPSOURCEFLAG_VCHR = p_objDSInfVOArr[i].m_strOPSOURCEFLAG_VCHR;
            }
            return objDetail;
        }

        /// <summary>
        ///  药房库存增减
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="m_intMZorZY">0门诊 1住院</param>
        /// <param name="m_intSubStorageType">1扣减可用库存   2扣减实际库存   3扣减库存平衡   4加上可用库存   5加上实际库存  6加上库存平衡</param>
        /// <param name="m_blnAllowNagative">允许负数负数标识     若为:true 加上负数库存可增2/4/6    若为:false 扣减负数库存也可减1/2/3</param>
        /// <param name="p_objDetail"></param>
        /// <returns></returns>
        public long m_lngSubtractStorage(IPrincipal p_objPrincipal, int m_intMZorZY, int m_intSubStorageType, bool m_blnAllowNagative, clsDS_UpdateStorage_VO[] p_objDetail, out string m_strMsg, string p_strHjalririaID)
        {
            // The stopwatch is stopped and restarted around each log line without a reset. Every
            // logged figure is therefore the total milliseconds since the method began, not the
            // time of the last step.
            Stopwatch swatch = new Stopwatch();
            clsLogText objLog = new clsLogText();

            swatch.Start();
            long lngRes = -1;
            m_strMsg = string.Empty;

            try
            {
                //更新库存前先判断库存盘点表是否有需处理的单据，若有则不允许更新
                string strRetValue = new clsHRPTableService().m_strGetSysSettingValue("0346", p_strHjalririaID);
                // Setting 0346 equal to "1" turns the stocktake check on; any other value skips
                // it. m_lngCreateDiscswitch returns the check documents whose status is 1 or 2,
                // and a single such row blocks the whole update.
                if (strRetValue == "1")
                {
                    DataTable m_dtbRetVal = null;
                    lngRes = m_lngCreateDiscswitch(ref m_dtbRetVal, p_strHjalririaID);
                    if (m_dtbRetVal.Rows.Count > 0)
                    {
                        m_strMsg = "当前还有处于\"新制\",\"审核\"状态的盘点单据!请入账后在修改库存.";
                        // -97 is a distinct code, so a caller can tell a stocktake block from the
                        // generic -1 failures. No stock has been touched at this point.
                        return -97;
                    }
                }

                swatch.Stop();
                objLog.LogError("------ 0346 :" + swatch.ElapsedMilliseconds);
                swatch.Start();


                #region 分析库存扣减方式

                // Setting 0078 selects the deduction mode. With "0", available-only operations
                // become no-ops and real-stock operations are widened to also move available
                // stock.
                string strRetValue1 = new clsHRPTableService().m_strGetSysSettingValue("0078", p_strHjalririaID);
                if ("0" == strRetValue1)
                {
                    switch (m_intSubStorageType)
                    {
                        case 1://扣减可用库存
                            // Returning 1 here reports success with nothing written: no detail
                            // update, no store total and no ledger row. For example,
                            // m_lngDeductAvailableStorageByMZ under mode "0" simply returns 1.
                            return 1;
                        case 2://扣减实际库存
                            // Type 2 becomes 3, so the later statement subtracts from available
                            // and real columns together, and the refresh step below runs for it.
                            m_intSubStorageType = 3;
                            break;
                        case 4://归还可用库存
                            return 1;
                        case 5://归还实际库存
                            // Type 5 becomes 6 for the same reason. Types 3 and 6 pass this switch
                            // unchanged.
                            m_intSubStorageType = 6;
                            break;
                    }

                    swatch.Stop();
                    objLog.LogError("------ 0078 :" + swatch.ElapsedMilliseconds);
                    swatch.Start();
                    //当前库存扣减方式为扣减库存平衡则需要提前刷新扣减信息，若是住院病人需要进行住院扣减信息刷新
                    if (3 == m_intSubStorageType)
                    {
                        if (m_intMZorZY == 0)
                        {
                            lngRes = m_lngCreateDeductInfo_OutPatient(ref p_objDetail, p_strHjalririaID, out m_strMsg);
                        }
                        else
                        {
                            lngRes = m_lngRefreshDeductInfo_InPatient(ref p_objDetail, p_strHjalririaID, out m_strMsg);
                        }
                    }
                    else
                    {
                        // Types 5 and 6 under mode "0" need no refresh, so lngRes is set to 1 to
                        // pass the check below.
                        lngRes = 1;
                    }

                    swatch.Stop();
                    objLog.LogError("------ m_lngRefreshDeductInfo_InPatient :" + swatch.ElapsedMilliseconds);
                    swatch.Start();
                }
                else
                {
                    // Any other setting value keeps the caller's type and rows unchanged.
                    lngRes = 1;
                }

                #endregion

                #region 参数检查                                    
                // Catches a failed refresh. The helper's own message is appended after the fixed
                // prefix, and the combined text is both logged and returned through m_strMsg.
                if (lngRes < 1)
                {
                    clsLogText objLogText = new clsLogText();
                    m_strMsg = "刷新药房库存扣减信息出现错误！" + m_strMsg;
                    bool blnLog = objLogText.LogError(m_strMsg);
                    return -1;
                }

                //扣减库存明细信息--主技术架构采用：每次只对一个药品门诊处方最小流水进行扣减
                //成本药房扣减库存明细--住院发药：按照一组药品出药的模式
                if (p_objDetail == null || p_objDetail.Length == 0)
                {
                    // An empty or null row set fails without a log line or message, after any
                    // refresh has already run.
                    return -1;
                }
                bool blnHasDetail = false;
                #endregion

                // Rows are processed one at a time, and the method returns at the first failure;
                // rows already changed for earlier elements are not reverted here. Each pass needs
                // the lookup first, because it fills the medicine, store, lot and name fields that
                // the store-total statement and the messages use.
                for (int i = 0; i < p_objDetail.Length; i++)
                {
                    // Its return value is ignored; only blnHasDetail decides. A query error or
                    // exception inside leaves the flag false, so it ends in the not-found branch
                    // below.
                    m_lngCheckMedExistInStorageDetail(null, ref p_objDetail[i], out blnHasDetail, p_strHjalririaID);

                    swatch.Stop();
                    objLog.LogError("------ m_lngCheckMedExistInStorageDetail :" + swatch.ElapsedMilliseconds);
                    swatch.Start();
                    if (blnHasDetail == true)
                    {
                        // The element is passed by ref, so the post-update real quantities written
                        // into its Old fields stay in the array for the ledger insert further
                        // down.
                        lngRes = m_lngModifyStorageDetailGross(ref p_objDetail[i], m_intSubStorageType, m_blnAllowNagative, p_objDetail[i].m_lngSERIESID_INT, out m_strMsg, p_strHjalririaID);

                        swatch.Stop();
                        objLog.LogError("------ m_lngModifyStorageDetailGross :" + swatch.ElapsedMilliseconds);
                        swatch.Start();
                        if (lngRes > 0)
                        {
                            // Recomputes the store total from all active lot rows of the same
                            // medicine and store, using the ids the lookup filled in.
                            lngRes = m_lngModifyStorageGross(p_objDetail[i], p_strHjalririaID);

                            swatch.Stop();
                            objLog.LogError("------ m_lngModifyStorageGross :" + swatch.ElapsedMilliseconds);
                            swatch.Start();
                        }
                        else
                        {
                            clsLogText objLogText = new clsLogText();
                            bool blnLog = objLogText.LogError("更新库存明细有错误！");
                            return -1;
                        }
                    }
                    else
                    {
                        clsLogText objLogText = new clsLogText();
                        bool blnLog = objLogText.LogError("找不到对应的库存明细！");
                        return -1;
                    }
                }

                // After a full loop, lngRes holds the store-total result of the last row, so this
                // check guards that final statement.
                if (lngRes < 1)
                {
                    clsLogText objLogText = new clsLogText();
                    bool blnLog = objLogText.LogError("更新药房库存出现错误！");
                    return -1;
                }

                #region 插入流水帐记录表格：扣减库存平衡/扣减实际库存/归还库存平衡/归还实际库存
                // The ledger is written only for types that touch real stock. The test uses the
                // type after the 0078 remap, so a type 2 turned into 3 is still recorded.
                if (2 == m_intSubStorageType ||
                     3 == m_intSubStorageType ||
                     5 == m_intSubStorageType ||
                     6 == m_intSubStorageType
                     )
                {
                    // Outpatient deductions (type 2 or 3) are booked with operation type 2 and
                    // returns (type 5 or 6) with 1. The whole array goes in one batch, with
                    // p_objPrincipal passed through as given.
                    if (m_intMZorZY == 0)//门诊
                    {
                        if (m_intSubStorageType == 2 || m_intSubStorageType == 3)
                            lngRes = m_lngAddDSRecipeAccountInfo(p_objPrincipal, p_objDetail, 2, p_strHjalririaID);
                        else
                            lngRes = m_lngAddDSRecipeAccountInfo(p_objPrincipal, p_objDetail, 1, p_strHjalririaID);
                        // Any batch failure, including an inserted-row count that differs from the
                        // array length, makes the call return -1 after the loop has already
                        // changed stock and totals.
                        if (lngRes < 1)
                        {
                            clsLogText objLogText = new clsLogText();
                            bool blnLog = objLogText.LogError("插入处方流水帐表异常！");
                            return -1;
                        }
                    }
                    else if (m_intMZorZY == 1)//住院暂不记录
                    {
                    }
                }
                #endregion

                swatch.Stop();
                objLog.LogError("------ xxxx :" + swatch.ElapsedMilliseconds);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                bool blnLog = objLogText.LogError(objEx);
                lngRes = -1;
            }
            return lngRes;
        }

        /// <summary>
        /// 修改库存明细可用库存与实际库存
        /// </summary>
        /// <param name="p_objDetail">库存明细对应值</param>
        /// <param name="m_blnAllowNagative">是否允许扣减报空</param>
        /// <param name="p_lngSeriesID">库存明细唯一键</param>
        /// <returns>执行结果 -1有错误 1成功</returns>
        public long m_lngModifyStorageDetailGross(ref clsDS_UpdateStorage_VO p_objDetail, int intType, bool m_blnAllowNagative, long p_lngSeriesID, out string m_strMsg, string p_strHjalririaID)
        {
            m_strMsg = string.Empty;
            long lngRes = -1;
            string sql = string.Empty;
            IDataParameter[] objDataParameterArr = null;
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                bool m_blnAdd = false;				//判断数据库是否加上条值，true为加上，false为减去

                decimal decBeginOpAvaliGross = 0;	//操作前门诊可用库存数
                decimal decBeginIpAvaliGross = 0;	//操作前住院可用库存数
                decimal decBeginOpRealGross = 0;	//操作前门诊实际库存数
                decimal decBeginIpRealGross = 0;	//操作前住院实际库存数

                decimal decdif = 0;		//变的值
                // Reads the row's four quantities before the change. This read can also rewrite
                // oprealgross_int to the inpatient real quantity divided by the pack size when the
                // two disagree, so the stored outpatient figure may shift before the change is
                // applied.
                lngRes = m_lngGetStorageDetalGross(objHRPServ,
                    p_lngSeriesID,
                    out decBeginOpAvaliGross,
                    out decBeginIpAvaliGross,
                    out decBeginOpRealGross,
                    out decBeginIpRealGross,
                    p_strHjalririaID);
                // A negative result covers both a missing row and a query error; nothing has been
                // updated yet.
                if (lngRes < 0)
                {
                    clsLogText objLogText = new clsLogText();
                    bool blnLog = objLogText.LogError("获取旧库存数量出错。");
                    return -1;
                }
                // Each type picks one of two statements. With the allowance the update is
                // unconditional; without it, a WHERE guard keeps the guarded inpatient column at
                // or above zero. The outpatient column changes by m_dblOPREALGROSS_INT and the
                // inpatient column by m_dblIPREALGROSS_INT, and the guard looks only at the
                // inpatient column.
                switch (intType)
                {
                    case 1:
                        if (m_blnAllowNagative)
                        {
                            sql = @"update t_ds_storage_detail a
set a.opavailablegross_num = a.opavailablegross_num - ?,
a.ipavailablegross_num = a.ipavailablegross_num - ?
where a.seriesid_int=? and a.hjalririaid_chr = ?";//扣库存时允许报空，不加限制
                            // Four positional values, in the order the ? marks appear: outpatient
                            // amount, inpatient amount, series id, hjalriria id.
                            objHRPServ.CreateDatabaseParameter(4, out objDataParameterArr);
                            objDataParameterArr[0].Value = p_objDetail.m_dblOPREALGROSS_INT;
                            objDataParameterArr[1].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[2].Value = (object)p_lngSeriesID;
                            objDataParameterArr[3].Value = (object)p_strHjalririaID;
                        }
                        else
                        {
                            // Guarded variant. With ipavailablegross_num at 10, an amount of 4
                            // leaves 6 and updates the row. An amount of 12 would give -2, matches
                            // no row and is reported below as insufficient stock.
                            sql = @"update t_ds_storage_detail a
   set a.opavailablegross_num = a.opavailablegross_num - ?,
       a.ipavailablegross_num = a.ipavailablegross_num - ?
 where a.seriesid_int = ?
   and a.ipavailablegross_num - ? >= 0
and a.hjalririaid_chr = ?";
                            // Five values, because the inpatient amount is bound a second time for
                            // the guard, before the hjalriria id.
                            objHRPServ.CreateDatabaseParameter(5, out objDataParameterArr);
                            objDataParameterArr[0].Value = p_objDetail.m_dblOPREALGROSS_INT;
                            objDataParameterArr[1].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[2].Value = (object)p_lngSeriesID;
                            objDataParameterArr[3].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[4].Value = (object)p_strHjalririaID;
                        }
                        // Type 1 sets m_blnAdd, so the bad-data check compares the inpatient
                        // available quantities this type changes. decdif is the positive inpatient
                        // amount, the drop that check expects.
                        m_blnAdd = true;
                        decdif = System.Convert.ToDecimal(p_objDetail.m_dblIPREALGROSS_INT);
                        break;
                    case 2:
                        if (m_blnAllowNagative)
                        {
                            sql = @"update t_ds_storage_detail a
set a.oprealgross_int = a.oprealgross_int - ?,
a.iprealgross_int = a.iprealgross_int - ?
where a.seriesid_int=?
and a.hjalririaid_chr = ?";//扣库存时允许报空，不加限制
                            objHRPServ.CreateDatabaseParameter(4, out objDataParameterArr);
                            objDataParameterArr[0].Value = p_objDetail.m_dblOPREALGROSS_INT;
                            objDataParameterArr[1].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[2].Value = (object)p_lngSeriesID;
                            objDataParameterArr[3].Value = (object)p_strHjalririaID;
                        }
                        else
                        {
                            // Same guard pattern on iprealgross_int: with 3 left, a deduction of 5
                            // matches no row.
                            sql = @"update t_ds_storage_detail a
   set a.oprealgross_int      = a.oprealgross_int - ?,
       a.iprealgross_int      = a.iprealgross_int - ?
 where a.seriesid_int = ?
   and a.iprealgross_int - ? >= 0
and a.hjalririaid_chr = ?";
                            objHRPServ.CreateDatabaseParameter(5, out objDataParameterArr);
                            objDataParameterArr[0].Value = p_objDetail.m_dblOPREALGROSS_INT;
                            objDataParameterArr[1].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[2].Value = (object)p_lngSeriesID;
                            objDataParameterArr[3].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[4].Value = (object)p_strHjalririaID;
                        }
                        // Types 2, 3, 5 and 6 clear m_blnAdd, so the check below compares
                        // inpatient real quantities before and after.
                        m_blnAdd = false;
                        decdif = System.Convert.ToDecimal(p_objDetail.m_dblIPREALGROSS_INT);
                        break;
                    case 3:
                        if (m_blnAllowNagative)
                        {
                            // Type 3 moves real and available stock in one statement, so both
                            // column pairs change within a single row update. Each amount is bound
                            // twice, once per column pair.
                            sql = @"update t_ds_storage_detail a
set a.oprealgross_int = a.oprealgross_int - ?,
a.iprealgross_int = a.iprealgross_int - ?,
a.opavailablegross_num = a.opavailablegross_num - ?,
a.ipavailablegross_num = a.ipavailablegross_num - ?
where a.seriesid_int=?
and a.hjalririaid_chr = ?";//扣库存时允许报空，不加限制
                            objHRPServ.CreateDatabaseParameter(6, out objDataParameterArr);
                            objDataParameterArr[0].Value = p_objDetail.m_dblOPREALGROSS_INT;
                            objDataParameterArr[1].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[2].Value = p_objDetail.m_dblOPREALGROSS_INT;
                            objDataParameterArr[3].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[4].Value = (object)p_lngSeriesID;
                            objDataParameterArr[5].Value = (object)p_strHjalririaID;
                        }
                        else
                        {
                            // Only inpatient real stock is guarded here; available stock may still
                            // go below zero in this statement.
                            sql = @"update t_ds_storage_detail a
   set a.oprealgross_int      = a.oprealgross_int - ?,
       a.iprealgross_int      = a.iprealgross_int - ?,
       a.opavailablegross_num = a.opavailablegross_num - ?,
       a.ipavailablegross_num = a.ipavailablegross_num - ?
 where a.seriesid_int = ?
   and a.iprealgross_int - ? >= 0
and a.hjalririaid_chr = ?";
                            // Seven values: the four amounts, the series id, the inpatient amount
                            // again for the guard, then the hjalriria id.
                            objHRPServ.CreateDatabaseParameter(7, out objDataParameterArr);
                            objDataParameterArr[0].Value = p_objDetail.m_dblOPREALGROSS_INT;
                            objDataParameterArr[1].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[2].Value = p_objDetail.m_dblOPREALGROSS_INT;
                            objDataParameterArr[3].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[4].Value = (object)p_lngSeriesID;
                            objDataParameterArr[5].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[6].Value = (object)p_strHjalririaID;
                        }
                        m_blnAdd = false;
                        decdif = System.Convert.ToDecimal(p_objDetail.m_dblIPREALGROSS_INT);
                        break;
                    case 4:
                        if (m_blnAllowNagative)
                        {
                            // Type 4 adds back to the available columns. With the allowance, any
                            // amount, including a negative one, is applied.
                            sql = @"update t_ds_storage_detail a
set a.opavailablegross_num = a.opavailablegross_num + ?,
a.ipavailablegross_num = a.ipavailablegross_num + ?
where a.seriesid_int=?
and a.hjalririaid_chr = ?";//扣库存时允许报空，不加限制
                            objHRPServ.CreateDatabaseParameter(4, out objDataParameterArr);
                            objDataParameterArr[0].Value = p_objDetail.m_dblOPREALGROSS_INT;
                            objDataParameterArr[1].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[2].Value = (object)p_lngSeriesID;
                            objDataParameterArr[3].Value = (object)p_strHjalririaID;
                        }
                        else
                        {
                            // The guard on an addition only matters for a negative amount: with 3
                            // available, an amount of -5 would give -2 and match no row.
                            sql = @"update t_ds_storage_detail a
   set a.opavailablegross_num = a.opavailablegross_num + ?,
       a.ipavailablegross_num = a.ipavailablegross_num + ?
 where a.seriesid_int = ?
   and a.ipavailablegross_num + ? >= 0
and a.hjalririaid_chr = ?";
                            objHRPServ.CreateDatabaseParameter(5, out objDataParameterArr);
                            objDataParameterArr[0].Value = p_objDetail.m_dblOPREALGROSS_INT;
                            objDataParameterArr[1].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[2].Value = (object)p_lngSeriesID;
                            objDataParameterArr[3].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[4].Value = (object)p_strHjalririaID;
                        }
                        m_blnAdd = true;
                        // For additions, decdif is the negated amount, because begin minus end of
                        // an increase is negative. For example, adding 5 to 10 gives 10 - 15 = -5.
                        decdif = System.Convert.ToDecimal(-p_objDetail.m_dblIPREALGROSS_INT);
                        break;
                    case 5:
                        if (m_blnAllowNagative)
                        {
                            // Type 5 adds to the real columns. Its guarded variant tests inpatient
                            // real stock plus the amount.
                            sql = @"update t_ds_storage_detail a
set a.oprealgross_int = a.oprealgross_int + ?,
a.iprealgross_int = a.iprealgross_int + ?
where a.seriesid_int=?
and a.hjalririaid_chr = ?";//扣库存时允许报空，不加限制
                            objHRPServ.CreateDatabaseParameter(4, out objDataParameterArr);
                            objDataParameterArr[0].Value = p_objDetail.m_dblOPREALGROSS_INT;
                            objDataParameterArr[1].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[2].Value = (object)p_lngSeriesID;
                            objDataParameterArr[3].Value = (object)p_strHjalririaID;
                        }
                        else
                        {
                            sql = @"update t_ds_storage_detail a
   set a.oprealgross_int      = a.oprealgross_int + ?,
       a.iprealgross_int      = a.iprealgross_int + ?
 where a.seriesid_int = ?
   and a.iprealgross_int + ? >= 0
and a.hjalririaid_chr = ?";
                            objHRPServ.CreateDatabaseParameter(5, out objDataParameterArr);
                            objDataParameterArr[0].Value = p_objDetail.m_dblOPREALGROSS_INT;
                            objDataParameterArr[1].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[2].Value = (object)p_lngSeriesID;
                            objDataParameterArr[3].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[4].Value = (object)p_strHjalririaID;
                        }
                        m_blnAdd = false;
                        decdif = System.Convert.ToDecimal(-p_objDetail.m_dblIPREALGROSS_INT);
                        break;
                    case 6:
                        if (m_blnAllowNagative)
                        {
                            // Type 6 adds to all four columns, and its bindings mirror type 3,
                            // with each amount used twice.
                            sql = @"update t_ds_storage_detail a
set a.oprealgross_int = a.oprealgross_int + ?,
a.iprealgross_int = a.iprealgross_int + ?,
a.opavailablegross_num = a.opavailablegross_num + ?,
a.ipavailablegross_num = a.ipavailablegross_num + ?
where a.seriesid_int=?
and a.hjalririaid_chr = ?";//扣库存时允许报空，不加限制
                            objHRPServ.CreateDatabaseParameter(6, out objDataParameterArr);
                            objDataParameterArr[0].Value = p_objDetail.m_dblOPREALGROSS_INT;
                            objDataParameterArr[1].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[2].Value = p_objDetail.m_dblOPREALGROSS_INT;
                            objDataParameterArr[3].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[4].Value = (object)p_lngSeriesID;
                            objDataParameterArr[5].Value = (object)p_strHjalririaID;
                        }
                        else
                        {
                            sql = @"update t_ds_storage_detail a
   set a.oprealgross_int      = a.oprealgross_int + ?,
       a.iprealgross_int      = a.iprealgross_int + ?,
       a.opavailablegross_num = a.opavailablegross_num + ?,
       a.ipavailablegross_num = a.ipavailablegross_num + ?
 where a.seriesid_int = ?
   and a.iprealgross_int + ? >= 0
and a.hjalririaid_chr = ?";
                            objHRPServ.CreateDatabaseParameter(7, out objDataParameterArr);
                            objDataParameterArr[0].Value = p_objDetail.m_dblOPREALGROSS_INT;
                            objDataParameterArr[1].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[2].Value = p_objDetail.m_dblOPREALGROSS_INT;
                            objDataParameterArr[3].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[4].Value = (object)p_lngSeriesID;
                            objDataParameterArr[5].Value = p_objDetail.m_dblIPREALGROSS_INT;
                            objDataParameterArr[6].Value = (object)p_strHjalririaID;
                        }
                        m_blnAdd = false;
                        decdif = System.Convert.ToDecimal(-p_objDetail.m_dblIPREALGROSS_INT);
                        break;
                }

                // lngReVal receives the number of rows the statement changed; lngRes is the
                // service's own result code.
                long lngReVal = -1;

                lngRes = objHRPServ.lngExecuteParameterSQL(sql, out lngReVal, objDataParameterArr);
                // A non-positive result code means the statement itself failed. The medicine name
                // in the log was filled in earlier by m_lngCheckMedExistInStorageDetail.
                if (lngRes <= 0)
                {
                    clsLogText objLogText = new clsLogText();
                    bool blnLog = objLogText.LogError("更新药品[" + p_objDetail.m_strMEDICINENAME_VCHR + "]出错！");
                    return -1;
                }
                // The statement ran but matched no row: the series and hjalriria did not match or
                // the guard rejected the change. The message shows the inpatient real figure for
                // every type.
                if (lngRes > 0 && lngReVal < 1)
                {
                    m_strMsg = "项目:" + p_objDetail.m_strMEDICINENAME_VCHR + ",批号:" + p_objDetail.m_strLOTNO_VCHR + ",库存:" + decBeginIpRealGross + ",不足以完成此操作，请检查其实际库存！";
                    clsLogText objLogText = new clsLogText();
                    bool blnLog = objLogText.LogError("更新药品[" + p_objDetail.m_strMEDICINENAME_VCHR + "]出错！\n" + m_strMsg);
                    return -1;
                }
                // Under setting 0078 "0" the row is resynchronised after every change. Both
                // available columns are set to the real ones, and oprealgross_int is recomputed
                // from the inpatient real stock and the pack size.
                string strRetValue = new clsHRPTableService().m_strGetSysSettingValue("0078", p_strHjalririaID);
                if ("0" == strRetValue)
                {
                    // Oracle evaluates every SET expression against the row as it was before this
                    // statement, so opavailablegross_num takes the old oprealgross_int, not the
                    // recomputed one. For example, iprealgross_int 25 and packqty_dec 10 give
                    // oprealgross_int 2.5.
                    sql = @"update t_ds_storage_detail a
                                    set a.opavailablegross_num = a.oprealgross_int,
                                    a.ipavailablegross_num = a.iprealgross_int,
                                    a.oprealgross_int =  round(a.iprealgross_int / a.packqty_dec,2)
                                    where a.seriesid_int=? and a.hjalririaid_chr = ?";

                    objHRPServ.CreateDatabaseParameter(2, out objDataParameterArr);
                    objDataParameterArr[0].Value = (object)p_lngSeriesID;
                    objDataParameterArr[1].Value = (object)p_strHjalririaID;

                    lngRes = objHRPServ.lngExecuteParameterSQL(sql, out lngReVal, objDataParameterArr);
                    // The resync must match at least one row; no match counts as a failure, and
                    // the message is returned through m_strMsg as well as logged.
                    if (lngRes <= 0 || lngReVal < 1)
                    {
                        m_strMsg = "同步药品[" + p_objDetail.m_strMEDICINENAME_VCHR + "]的可用/实际库存出错！";
                        clsLogText objLogText = new clsLogText();
                        bool blnLog = objLogText.LogError("同步药品[" + p_objDetail.m_strMEDICINENAME_VCHR + "]的可用/实际库存出错！");
                        return -1;
                    }
                }

                decimal decEndOpAvaliGross = 0;	//操作后门诊可用库存数
                decimal decEndIpAvaliGross = 0;	//操作后住院可用库存
                decimal decEndOpRealGross = 0;	//操作后门诊实际可用库存
                decimal decEndIpRealGross = 0;	//操作后住院实际可用库存
                // Reads the quantities again after the change, and after the resync when it ran,
                // so that the row object and the audit table record the actual effect.
                lngRes = m_lngGetStorageDetalGross(objHRPServ,
                    p_lngSeriesID,
                    out decEndOpAvaliGross,
                    out decEndIpAvaliGross,
                    out decEndOpRealGross,
                    out decEndIpRealGross,
                    p_strHjalririaID);
                if (lngRes < 0)
                {
                    clsLogText objLogText = new clsLogText();
                    bool blnLog = objLogText.LogError("获取新库存数量出错");
                    return -1;
                }

                // The Old fields receive the quantities after the change, and
                // m_lngAddDSRecipeAccountInfo writes them into ipoldgross_int and opoldgross_int
                // of the ledger.
                p_objDetail.m_dblOldOPREALGROSS_INT = System.Convert.ToDouble(decEndOpRealGross);
                p_objDetail.m_dblOldIPREALGROSS_INT = System.Convert.ToDouble(decEndIpRealGross);

                // Outpatient rows carry a recipe id and inpatient rows a put-medicine detail id.
                // Only an empty recipe id triggers the fallback; a null one stays null.
                string sourceId = p_objDetail.m_strOutPatientRecipeid;
                if (sourceId == "")
                {
                    sourceId = p_objDetail.m_strPutMedicineDetailid;
                }
                //记录异常修改数据，用作数据分析
                bool isBadData = false;
                // The row is flagged when the observed change differs from decdif. For example,
                // type 2 with amount 5: inpatient real stock 20 before and 15 after gives 5, equal
                // to decdif, so the row is not flagged.
                if (m_blnAdd)
                {
                    if (decBeginIpAvaliGross - decEndIpAvaliGross != decdif)
                    {
                        isBadData = true;
                    }
                }
                else
                {
                    if (decBeginIpRealGross - decEndIpRealGross != decdif)
                    {
                        isBadData = true;
                    }
                }

                // The audit insert's result becomes the method's result, so a failed audit write
                // returns -1 even though the quantity update has already run.
                lngRes = m_lngAddStorageDetailTg(objHRPServ, p_lngSeriesID,
                    sourceId,
                    p_objDetail.m_strOPSOURCEFLAG_VCHR,
                    decBeginOpAvaliGross,
                    decBeginIpAvaliGross,
                    decBeginOpRealGross,
                    decBeginIpRealGross,
                    decEndOpAvaliGross,
                    decEndIpAvaliGross,
                    decEndOpRealGross,
                    decEndIpRealGross,
                    isBadData,
                    p_strHjalririaID);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                clsLogText objLog = new clsLogText();
                bool blnLog = objLog.LogError(objEx);
            }
            finally
            {
                // The service created at the start is disposed on every path, including the early
                // returns inside the try.
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 记录库存明细异常修改数据日志
        /// </summary>
        /// <returns></returns>
        private long m_lngAddStorageDetailTg(clsHRPTableService objHRPServ, long p_lngDsSeriesId, string p_strOutPatientRecipeId, string p_strOpSourceFlag,
            decimal p_decOldOpAvaliGross, decimal p_decOldIpAvaliGross, decimal p_decOldOpRealGross, decimal p_decOldIpRealGross,
            decimal p_decNewOpAvaliGross, decimal p_decNewIpAvaliGross, decimal p_decNewOpRealGross, decimal p_decNewIpRealGross, bool p_blnIsBadData, string p_strHjalririaID)
        {
            long lngRes = -1;
            // One audit row per change. The key comes from seq_ds_storage_detail_tg and the time
            // from sysdate, so neither is bound; the twelve ? marks follow the column order after
            // those two.
            string sql = @"insert into t_ds_storage_detail_tg
  (seriesid_int,
   dsseriesid_int,
   operatedate_dat,
   outpatientrecipeid_chr,
   opsourceflag_vchr,
   oldopavailablegross_num,
   oldipavailablegross_num,
   oldoprealgross_int,
   oldiprealgross_int,
   newopavailablegross_num,
   newipavailablegross_num,
   newoprealgross_int,
   newiprealgross_int, hjalririaid_chr)
values
  (seq_ds_storage_detail_tg.nextval, ?, sysdate, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            try
            {
                IDataParameter[] objDataParameterArr = null;
                // The source id goes into outpatientrecipeid_chr even for inpatient changes, where
                // it holds the put-medicine detail id.
                objHRPServ.CreateDatabaseParameter(12, out objDataParameterArr);
                objDataParameterArr[0].Value = (object)p_lngDsSeriesId;
                objDataParameterArr[1].Value = (object)p_strOutPatientRecipeId;
                // The source flag column carries the bad-data marker as a prefix. A flag value X
                // becomes "1*X" when the before/after difference did not match and "0*X"
                // otherwise.
                objDataParameterArr[2].Value = (object)(p_blnIsBadData ? "1*" + p_strOpSourceFlag : "0*" + p_strOpSourceFlag);
                objDataParameterArr[3].Value = (object)p_decOldOpAvaliGross;
                objDataParameterArr[4].Value = (object)p_decOldIpAvaliGross;
                objDataParameterArr[5].Value = (object)p_decOldOpRealGross;
                objDataParameterArr[6].Value = (object)p_decOldIpRealGross;
                objDataParameterArr[7].Value = (object)p_decNewOpAvaliGross;
                objDataParameterArr[8].Value = (object)p_decNewIpAvaliGross;
                objDataParameterArr[9].Value = (object)p_decNewOpRealGross;
                objDataParameterArr[10].Value = (object)p_decNewIpRealGross;
                objDataParameterArr[11].Value = (object)p_strHjalririaID;
                long lngRowsAffected = -1;
                lngRes = objHRPServ.lngExecuteParameterSQL(sql, out lngRowsAffected, objDataParameterArr);
                // Only a negative result counts as an error here. Zero is passed through and
                // returned, and m_lngSubtractStorage, which accepts only values above zero, then
                // treats it as a failure.
                if (lngRes < 0)
                {
                    clsLogText objLogText = new clsLogText();
                    bool blnLog = objLogText.LogError("写入库存明细表业务扣减记录表出错");
                    return -1;
                }
            }
            catch (Exception objEx)
            {
                // Exceptions are logged and returned as -1 rather than rethrown.
                lngRes = -1;
                clsLogText objLog = new clsLogText();
                bool blnLog = objLog.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 检查库存明细中是否存在该药品和批次的记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="m_objStorageDetail">库存对象</param>
        /// <param name="p_blnHasDetail">是否存在</param>
        /// <returns></returns>
        public long m_lngCheckMedExistInStorageDetail(IPrincipal p_objPrincipal, ref clsDS_UpdateStorage_VO m_objStorageDetail, out bool p_blnHasDetail, string p_strHjalririaID)
        {
            // The flag starts false, so every early exit, including an exception, reports the row
            // as missing.
            p_blnHasDetail = false;
            long lngRes = 0;
            clsHRPTableService objHrpService = new clsHRPTableService();
            try
            {
                string sql;
                // The lookup is by series id and hjalriria id only; status is not tested, so
                // inactive lot rows are still found.
                sql = @"select a.medicineid_chr,
       a.medicinename_vchr,
       a.lotno_vchr,
       a.drugstoreid_chr,
       a.oprealgross_int,
       a.iprealgross_int,a.packqty_dec
  from t_ds_storage_detail a
 where a.seriesid_int = ?
and a.hjalririaid_chr = ?";
                IDataParameter[] objDataParameterArr = null;
                objHrpService.CreateDatabaseParameter(2, out objDataParameterArr);
                objDataParameterArr[0].Value = (object)m_objStorageDetail.m_lngSERIESID_INT;
                objDataParameterArr[1].Value = (object)p_strHjalririaID;

                DataTable objRes = null;

                lngRes = objHrpService.lngGetDataTableWithParameters(sql, out objRes, objDataParameterArr);

                // Only the first row is used. The medicine and store ids feed the store-total
                // statement, and the name and lot feed the error messages of the detail update.
                if (objRes != null && objRes.Rows.Count > 0)
                {
                    p_blnHasDetail = true;
                    m_objStorageDetail.m_strMEDICINEID_CHR = objRes.Rows[0]["medicineid_chr"].ToString();
                    m_objStorageDetail.m_strDRUGSTOREID_CHR = objRes.Rows[0]["drugstoreid_chr"].ToString();
                    m_objStorageDetail.m_strLOTNO_VCHR = objRes.Rows[0]["lotno_vchr"].ToString();
                    m_objStorageDetail.m_strMEDICINENAME_VCHR = objRes.Rows[0]["medicinename_vchr"].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                // Exceptions are logged but not turned into a negative result; the return value
                // keeps whatever the query returned, or its initial 0.
                bool blnLog = objLog.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose();
                    objHrpService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取库存明细剩余数量
        /// </summary>
        /// <param name="p_lngSeriesID">库存明细唯一键</param>
        /// <returns>执行结果 -1有错误</returns>
        private long m_lngGetStorageDetalGross(clsHRPTableService objHRPServ, long p_lngSeriesID, out decimal p_decOpAvaliGross, out decimal p_decIpAvaliGross, out decimal p_decOpRealGross, out decimal p_decIpRealGross, string p_strHjalririaID)
        {
            // All four outputs start at zero, so a missing row still leaves defined values
            // alongside the -1 result.
            p_decOpAvaliGross = 0;		//门诊可用库存数
            p_decIpAvaliGross = 0;		//住院可用库存数
            p_decOpRealGross = 0;		//门诊实际库存数
            p_decIpRealGross = 0;		//住院实际库存数
            long lngRes = -1;
            try
            {
                string sql;
                sql = @"select a.opavailablegross_num,
       a.ipavailablegross_num,
       a.oprealgross_int,
       a.iprealgross_int,a.packqty_dec
  from t_ds_storage_detail a
 where a.seriesid_int = ? and a.hjalririaid_chr = ?";

                IDataParameter[] objDataParameterArr = null;
                objHRPServ.CreateDatabaseParameter(2, out objDataParameterArr);
                objDataParameterArr[0].Value = (object)p_lngSeriesID;
                objDataParameterArr[1].Value = (object)p_strHjalririaID;

                DataTable objRes = null;

                // Runs on the caller's service instance, so this method does not dispose it.
                lngRes = objHRPServ.lngGetDataTableWithParameters(sql, out objRes, objDataParameterArr);

                if (objRes != null && objRes.Rows.Count > 0)
                {
                    DataRow row = objRes.Rows[0];
                    p_decOpAvaliGross = clsCommon.ConvertObjToDecimal(row["opavailablegross_num"]);
                    p_decIpAvaliGross = clsCommon.ConvertObjToDecimal(row["ipavailablegross_num"]);
                    p_decOpRealGross = clsCommon.ConvertObjToDecimal(row["oprealgross_int"]);
                    p_decIpRealGross = clsCommon.ConvertObjToDecimal(row["iprealgross_int"]);

                    // Recomputes the outpatient real quantity as inpatient real stock divided by
                    // pack size, and writes it back when the stored figure differs. For example,
                    // iprealgross_int 25 with packqty_dec 10 gives 2.5, so a stored 3 is replaced
                    // by 2.5. The out values keep the figures read before this write.
                    decimal iprealgrossInt = decimal.Parse(objRes.Rows[0]["iprealgross_int"].ToString()) / decimal.Parse(objRes.Rows[0]["packqty_dec"].ToString());
                    if (decimal.Parse(objRes.Rows[0]["oprealgross_int"].ToString()) != iprealgrossInt)
                    {
                        sql = @"update t_ds_storage_detail a set
                                   a.oprealgross_int=?
                             where a.seriesid_int = ?
                            and a.hjalririaid_chr = ?";
                        objHRPServ.CreateDatabaseParameter(3, out objDataParameterArr);
                        objDataParameterArr[0].Value = (object)iprealgrossInt;
                        objDataParameterArr[1].Value = (object)p_lngSeriesID;
                        objDataParameterArr[2].Value = (object)p_strHjalririaID;
                        long lngRowsAffected = -1;
                        // When the rewrite runs, its result code replaces the query's as the
                        // method result.
                        lngRes = objHRPServ.lngExecuteParameterSQL(sql, out lngRowsAffected, objDataParameterArr);
                    }
                }
                else
                {
                    // No row for the series and hjalriria id gives -1, which both calls in
                    // m_lngModifyStorageDetailGross treat as failure.
                    lngRes = -1;
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                clsLogText objLog = new clsLogText();
                bool blnLog = objLog.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 更新药房总库存
        /// </summary>
        /// <param name="p_objDetail"></param>
        /// <returns></returns>
        public long m_lngModifyStorageGross(clsDS_UpdateStorage_VO p_objDetail, string p_strHjalririaID)
        {
            long lngRes = -1;
            string sql;
            clsHRPTableService objHrpService = new clsHRPTableService();
            IDataParameter[] objDataParameterArr = null;
            // Both totals are recomputed from scratch as sums over the active lot rows (status 1)
            // of the same medicine and store, so repeated calls give the same result. nvl makes a
            // medicine with no active lots total 0.
            sql = @"update t_ds_storage a
   set a.opcurrentgross_num = nvl((select sum(b.oprealgross_int)
                                    from t_ds_storage_detail b
                                   where b.medicineid_chr = ?
and b.hjalririaid_chr = ?
                                     and b.drugstoreid_chr = ?
                                     and b.status = 1),
                                  0),
       a.ipcurrentgross_num = nvl((select sum(b.iprealgross_int)
                                    from t_ds_storage_detail b
                                   where b.medicineid_chr = ?
and b.hjalririaid_chr = ?
                                     and b.drugstoreid_chr = ?
                                     and b.status = 1),
                                  0)
 where a.medicineid_chr = ?
and a.hjalririaid_chr = ?
   and a.drugstoreid_chr = ?";
            // The three bind groups are medicine, hjalriria and store, in that order, for each
            // subquery and then for the outer filter.
            objHrpService.CreateDatabaseParameter(9, out objDataParameterArr);
            objDataParameterArr[0].Value = p_objDetail.m_strMEDICINEID_CHR;
            objDataParameterArr[1].Value = p_strHjalririaID;
            objDataParameterArr[2].Value = p_objDetail.m_strDRUGSTOREID_CHR;
            objDataParameterArr[3].Value = p_objDetail.m_strMEDICINEID_CHR;
            objDataParameterArr[4].Value = p_strHjalririaID;
            objDataParameterArr[5].Value = p_objDetail.m_strDRUGSTOREID_CHR;
            objDataParameterArr[6].Value = p_objDetail.m_strMEDICINEID_CHR;
            objDataParameterArr[7].Value = p_strHjalririaID;
            objDataParameterArr[8].Value = p_objDetail.m_strDRUGSTOREID_CHR;
            try
            {
                long iaffectedrows = -1;
                // The affected-row count is not checked, so when no t_ds_storage row exists for
                // the medicine and store, the service's result is still returned.
                lngRes = objHrpService.lngExecuteParameterSQL(sql, out iaffectedrows, objDataParameterArr);
            }
            catch (Exception objEx)
            {
                // An exception is logged, and the initial -1 is returned.
                clsLogText objLog = new clsLogText();
                bool blnLog = objLog.LogError(objEx);
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose();
                    objHrpService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 插入处方流水帐明细信息
        /// </summary>
        /// <param name="m_objStorageDetailVo"></param>
        /// <returns></returns>
        public long m_lngAddDSRecipeAccountInfo(IPrincipal p_objPrincipal, clsDS_UpdateStorage_VO[] m_objStorageDetailVoArr, int m_intOperType, string p_strHjalririaID)
        {
            long lngRes = -1;
            // Null or empty input fails before a service is created.
            if (m_objStorageDetailVoArr == null || m_objStorageDetailVoArr.Length < 1)
                return -1;

            clsHRPTableService objHrpService = new clsHRPTableService();
            string sql;
            // Insert-select producing one ledger row per detail, built from lot row b and, through
            // an outer join, medicine record c. A lot whose medicine record is missing or deleted
            // therefore still inserts, with a null medicine type. Amounts and the stored Old
            // quantities come from the row object, the department from the outpatient recipe, and
            // the two all-old totals are sums over active lots at insert time.
            sql = @" insert into t_ds_recipeaccount_detail a
  (seriesid_int,
   medicineid_chr,
   medicinename_vchr,
   medicinetypeid_chr,
   medspec_vchr,
   drugstoreid_int,
   lotno_vchr,
   validperiod_dat,
   ipretailprice_int,
   opretailprice_int,
   ipunit_chr,
   ipamount_int,
   opamount_int,
   opunit_chr,
   ipoldgross_int,
   opoldgross_int,
   type_int,
   state_int,
   isend_int,
   endipamount_int,
   endopamount_int,
   endipretailprice_int,
   endopretailprice_int,
   inaccountid_chr,
   inaccountdate_dat,
   accountid_chr,
   productorid_chr,
   operatedate_dat,
   outpatrecipeid_chr,
   medseriesid_int,
   operatorid_chr,
   ipavaigross_int,
   opavaigross_int, deptid_chr,ipalloldgross_int,opalloldgross_int, hjalririaid_chr)
  select seq_ds_recipeaccount_detail.nextval,
         b.medicineid_chr,
         b.medicinename_vchr,
         c.medicinetypeid_chr,
         b.medspec_vchr,
         b.drugstoreid_chr,
         b.lotno_vchr,
         b.validperiod_dat,
         b.ipretailprice_int,
         b.opretailprice_int,
         b.ipunit_chr,
         ?,
         ?,
         b.opunit_chr,
         ?,
         ?,
         ?,
         1,
         0,
         null,
         null,
         null,
         null,
         ?,
         sysdate,
         null,
         b.productorid_chr,
         sysdate,
         ?,
         b.seriesid_int,
         ?,
         b.ipavailablegross_num,
         b.opavailablegross_num, (select   a.diagdept_chr
                                      from t_opr_outpatientrecipe a
                                     where a.outpatrecipeid_chr = ? and a.hjalririaid_chr = ?),
         (select 
         sum(a.iprealgross_int)
         from t_ds_storage_detail a
        where a.medicineid_chr = ?
     and a.drugstoreid_chr = ?
and a.hjalririaid_chr = ?
     and a.status = 1),
         (select 
         sum(a.oprealgross_int)
         from t_ds_storage_detail a
        where a.medicineid_chr = ?
and a.hjalririaid_chr = ?
     and a.drugstoreid_chr = ?
     and a.status = 1), ?
    from (select * from t_ds_storage_detail temp where temp.hjalririaid_chr = ?) b, 
(select * from t_bse_medicine temp where temp.hjalririaid_chr = ? and temp.deleted_int = 0) c
   where b.seriesid_int = ?
     and b.medicineid_chr = c.medicineid_chr(+)";
            // Twenty positional types. The second total subquery binds hjalriria before store,
            // which is why values 14 and 15 below swap order compared with 11 and 12.
            DbType[] dbArr = new DbType[]{
                DbType.Double,DbType.Double,DbType.Double,DbType.Double,DbType.Int16,
                DbType.String,DbType.String,DbType.String,DbType.String,DbType.String,
                DbType.String,DbType.String,DbType.String,DbType.String,DbType.String,
                DbType.String,DbType.String,DbType.String,DbType.String,DbType.Int64};

            // Values are laid out per parameter, not per row: objValueListArr[p][r] holds
            // parameter p for detail r, the form the batch save takes.
            object[][] objValueListArr = new object[dbArr.Length][];
            int length = m_objStorageDetailVoArr.Length;
            clsDS_UpdateStorage_VO obj;
            // Every parameter array has one slot per detail, so each detail becomes one execution
            // of the insert.
            for (int i = 0; i < objValueListArr.Length; i++)
            {
                objValueListArr[i] = new object[length];
            }

            //给参数赋值

            for (int i = 0; i < length; i++)
            {
                obj = m_objStorageDetailVoArr[i];
                // The first four values are the change amounts and the post-change quantities that
                // m_lngModifyStorageDetailGross stored in the Old fields.
                objValueListArr[0][i] = (object)obj.m_dblIPREALGROSS_INT;
                objValueListArr[1][i] = (object)obj.m_dblOPREALGROSS_INT;
                objValueListArr[2][i] = (object)obj.m_dblOldIPREALGROSS_INT;
                objValueListArr[3][i] = (object)obj.m_dblOldOPREALGROSS_INT;
                objValueListArr[4][i] = (object)m_intOperType;
                // The operator id is bound twice, as inaccountid_chr and as operatorid_chr. The
                // recipe id is also bound twice, as outpatrecipeid_chr and as the key of the
                // department lookup.
                objValueListArr[5][i] = (object)obj.m_strOperatorid;
                objValueListArr[6][i] = (object)obj.m_strOutPatientRecipeid;
                objValueListArr[7][i] = obj.m_strOperatorid;
                objValueListArr[8][i] = obj.m_strOutPatientRecipeid;
                objValueListArr[9][i] = (object)p_strHjalririaID;
                objValueListArr[10][i] = (object)obj.m_strMEDICINEID_CHR;
                objValueListArr[11][i] = (object)obj.m_strDRUGSTOREID_CHR;
                objValueListArr[12][i] = (object)p_strHjalririaID;
                objValueListArr[13][i] = (object)obj.m_strMEDICINEID_CHR;
                objValueListArr[14][i] = (object)p_strHjalririaID;
                objValueListArr[15][i] = (object)obj.m_strDRUGSTOREID_CHR;
                objValueListArr[16][i] = (object)p_strHjalririaID;
                objValueListArr[17][i] = (object)p_strHjalririaID;
                objValueListArr[18][i] = (object)p_strHjalririaID;
                objValueListArr[19][i] = (object)obj.m_lngSERIESID_INT;
            }
            try
            {
                long lngEffectedNum = -1;
                // All rows go in one batch call, and lngEffectedNum reports the rows inserted
                // across the whole batch.
                lngRes = objHrpService.m_lngSaveArrayWithParametersWithAffected(sql, objValueListArr, out lngEffectedNum, dbArr);
                // Each detail must yield exactly one inserted row, so a series id not found for
                // the hjalriria fails the whole batch.
                if (lngEffectedNum != length || lngRes <= 0)
                {
                    //写日志方法
                    clsLogText obLogText = new clsLogText();
                    bool blnLog = obLogText.LogError("写入处方流水账表出错");
                    return -1;
                }
            }
            catch (Exception ex)
            {
                //写日志
                clsLogText obLogText = new clsLogText();
                // Exceptions are logged and returned as -1.
                bool blnLog = obLogText.LogError(ex);
                lngRes = -1;
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose();
                    objHrpService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 插入摆药流水帐明细信息
        /// </summary>
        /// <param name="m_objStorageDetailVo"></param>
        /// <returns></returns>
        public long m_lngAddDSPutAccountInfo(IPrincipal p_objPrincipal, clsDS_UpdateStorage_VO[] m_objStorageDetailVoArr, int m_intOperType, string p_strHjalririaID)
        {
            long lngRes = -1;
            string sql = string.Empty;
            // Null or empty input fails before a service is created.
            if (m_objStorageDetailVoArr == null || m_objStorageDetailVoArr.Length < 1)
                return -1;

            clsHRPTableService objHrpService = new clsHRPTableService();

            // Unlike the recipe ledger, the old-quantity columns come from the lot row at insert
            // time rather than from the row object. The medicine join is inner and also requires
            // deletede_int = 0, and only active lots (status 1) qualify. A missing medicine or
            // inactive lot therefore inserts nothing and fails the count check.
            sql = @" insert into t_ds_putmedaccount_detail a
  (seriesid_int,
   medicineid_chr,
   medicinename_vchr,
   medicinetypeid_chr,
   medspec_vchr,
   packqty_dec,
   drugstoreid_int,
   lotno_vchr,
   validperiod_dat,
   ipretailprice_int,
   opretailprice_int,
   ipunit_chr,
   ipamount_int,
   opamount_int,
   opunit_chr,
   ipoldgross_int,
   opoldgross_int,
   type_int,
   state_int,
   isend_int,
   endipamount_int,
   endopamount_int,
   endipretailprice_int,
   endopretailprice_int,
   inaccountid_chr,
   inaccountdate_dat,
   accountid_chr,
   productorid_chr,
   operatedate_dat,
   putmeddetailid_chr,
   medseriesid_int,
   operatorid_chr,
   ipavaigross_int,
   opavaigross_int,deptid_chr,
   ipalloldgross_int,
   opalloldgross_int, hjalririaid_chr)
  select seq_ds_putmedaccount_detail.nextval,
         b.medicineid_chr,
         b.medicinename_vchr,
         c.medicinetypeid_chr,
         b.medspec_vchr,
         b.packqty_dec,
         b.drugstoreid_chr,
         b.lotno_vchr,
         b.validperiod_dat,
         b.ipretailprice_int,
         b.opretailprice_int,
         b.ipunit_chr,
         ?,
         ?,
         b.opunit_chr,
         b.iprealgross_int,
         b.oprealgross_int,
         ?,
         1,
         0,
         null,
         null,
         null,
         null,
         ?,
         sysdate,
         null,
         b.productorid_chr,
         sysdate,
         ?,
         b.seriesid_int,
         ?,
         b.ipavailablegross_num,
         b.opavailablegross_num,?,
         (select sum(t.iprealgross_int) as iprealgross_int
    from t_ds_storage_detail t
   where t.status = 1
     and t.drugstoreid_chr = b.drugstoreid_chr
     and t.medicineid_chr = b.medicineid_chr
and t.hjalririaid_chr = ?
   group by t.medicineid_chr, t.drugstoreid_chr) iprealgross_int,
 (select sum(t.oprealgross_int) as oprealgross_int
    from t_ds_storage_detail t
   where t.status = 1
     and t.drugstoreid_chr = b.drugstoreid_chr
and t.hjalririaid_chr = ?
     and t.medicineid_chr = b.medicineid_chr
   group by t.medicineid_chr, t.drugstoreid_chr) oprealgross_int, ?
    from t_ds_storage_detail b inner join t_bse_medicine c on c.medicineid_chr = b.medicineid_chr and c.hjalririaid_chr = ?  and c.deletede_int = 0
 where b.seriesid_int = ?
and b.hjalririaid_chr = ?
     and b.status = 1";
            // Thirteen positional types matching the ? marks: two amounts, the operation type,
            // eight strings, the series id and the final hjalriria id.
            DbType[] dbArr = new DbType[]
            {
                DbType.Double,DbType.Double,DbType.Int16,
                DbType.String,DbType.String,DbType.String,DbType.String,
                DbType.String,DbType.String,DbType.String,DbType.String
                ,DbType.Int64,DbType.String
            };

            object[][] objValueListArr = new object[dbArr.Length][];
            int length = m_objStorageDetailVoArr.Length;
            clsDS_UpdateStorage_VO obj = null;
            for (int i = 0; i < objValueListArr.Length; i++)
            {
                objValueListArr[i] = new object[length];
            }

            //给参数赋值

            for (int i = 0; i < length; i++)
            {
                obj = m_objStorageDetailVoArr[i];
                objValueListArr[0][i] = (object)obj.m_dblIPREALGROSS_INT;
                objValueListArr[1][i] = (object)obj.m_dblOPREALGROSS_INT;
                objValueListArr[2][i] = (object)m_intOperType;
                // The operator id fills inaccountid_chr and again operatorid_chr, with the
                // put-medicine detail id between them.
                objValueListArr[3][i] = (object)obj.m_strOperatorid;
                objValueListArr[4][i] = (object)obj.m_strPutMedicineDetailid;
                objValueListArr[5][i] = (object)obj.m_strOperatorid;
                //比处方流水账多了一个科室
                objValueListArr[6][i] = (object)obj.m_strRelatedeptid;
                // Four hjalriria bindings in a row: the two total subqueries, the hjalririaid_chr
                // column and the medicine join. The last one, after the series id, filters the lot
                // row.
                objValueListArr[7][i] = (object)p_strHjalririaID;
                objValueListArr[8][i] = (object)p_strHjalririaID;
                objValueListArr[9][i] = (object)p_strHjalririaID;
                objValueListArr[10][i] = (object)p_strHjalririaID;
                objValueListArr[11][i] = (object)obj.m_lngSERIESID_INT;
                objValueListArr[12][i] = (object)p_strHjalririaID;
            }
            try
            {
                long lngEffectedNum = -1;
                lngRes = objHrpService.m_lngSaveArrayWithParametersWithAffected(sql, objValueListArr, out lngEffectedNum, dbArr);
                // Every detail must insert exactly one row; otherwise the whole call returns -1.
                if (lngEffectedNum != length || lngRes <= 0)
                {
                    //写日志方法
                    clsLogText obLogText = new clsLogText();
                    bool blnLog = obLogText.LogError("写入摆药流水账表出错");
                    return -1;
                }
            }
            catch (Exception ex)
            {
                //写日志
                clsLogText obLogText = new clsLogText();
                bool blnLog = obLogText.LogError(ex);
                lngRes = -1;
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose();
                    objHrpService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 门诊生成库存扣次信息
        /// </summary>
        /// <returns></returns>
        public long m_lngCreateDeductInfo_OutPatient(ref clsDS_UpdateStorage_VO[] p_objDSDetailArr, string p_strHjalririaID, out string p_strMsg)
        {
            long lngRes = -1;
            p_strMsg = string.Empty;
            string sql;
            clsHRPTableService objHrpService = new clsHRPTableService();
            try
            {
                //扣减来源
                string m_strOpSourceFlag = p_objDSDetailArr[0].m_strOPSOURCEFLAG_VCHR;
                //操作者
                string m_strOperId = p_objDSDetailArr[0].m_strOperatorid;

                // Distinct recipe ids, in order of first appearance, so each recipe is handled
                // once even when several rows share it.
                List<string> objRecipeIDList = new List<string>();
                foreach (clsDS_UpdateStorage_VO obj in p_objDSDetailArr)
                {
                    if (!objRecipeIDList.Contains(obj.m_strOutPatientRecipeid))
                    {
                        objRecipeIDList.Add(obj.m_strOutPatientRecipeid);
                    }
                }

                //拼接字符串
                StringBuilder sbList = new StringBuilder();
                // The series ids are inlined as quoted literals for the IN filters below rather
                // than bound. They come from long fields, so the text holds only digits and a
                // possible minus sign; ids 7 and 9 give '7','9'.
                sbList.Append("'" + p_objDSDetailArr[0].m_lngSERIESID_INT.ToString() + "'");
                for (int i = 1; i < p_objDSDetailArr.Length; i++)
                {
                    sbList.Append(",'" + p_objDSDetailArr[i].m_lngSERIESID_INT.ToString() + "'");
                }

                #region 处理完后的结果数据
                //数组用来存取扣减后的vo
                List<clsDS_UpdateStorage_VO> objAfterList = new List<clsDS_UpdateStorage_VO>();
                #endregion

                #region 对处方扣减进行处理,在这里循环所有的处方ID
                IDataParameter[] objDataParameterArr = null;
                foreach (string strRecipeID in objRecipeIDList)
                {
                    //核对该处方是否有足够的库存来扣减
                    List<MedDeduct_VO> objDeductList = new List<MedDeduct_VO>();

                    #region 响应药品

                    // Lines of the recipe joined to charge items and to this recipe's existing
                    // deduction rows whose series id is one of the caller's. One recipe line can
                    // join several deduction rows, so the result is made distinct just below.
                    sql = @"select pwm.rowno_vchr2,
                               pwm.itemid_chr,
                               pwm.tolqty_dec,
                               pwm.execdeptid_chr,
                               pwm.unittype_int,
                               pwm.unitscale_dec,
                               ci.itemname_vchr
                          from t_opr_outpatientpwmrecipede pwm,
                               t_bse_chargeitem            ci,
                               t_opr_recipededuct rd
                         where pwm.itemid_chr = ci.itemid_chr
                           and rd.medicineid_chr = ci.itemsrcid_vchr
                           and rd.medseriesid_int in (" + sbList.ToString() + @")
                           and pwm.outpatrecipeid_chr = ?
                           and rd.outpatrecipeid_chr = ? and ci.deleted_int = 0
and pwm.hjalririaid_chr = ?
and ci.hjalririaid_chr = ?
and rd.hjalririaid_chr = ?";
                    objHrpService.CreateDatabaseParameter(5, out objDataParameterArr);
                    objDataParameterArr[0].Value = (object)strRecipeID;
                    objDataParameterArr[1].Value = (object)strRecipeID;
                    objDataParameterArr[2].Value = (object)p_strHjalririaID;
                    objDataParameterArr[3].Value = (object)p_strHjalririaID;
                    objDataParameterArr[4].Value = (object)p_strHjalririaID;
                    DataTable dtbResponseMedList = null;
                    lngRes = objHrpService.lngGetDataTableWithParameters(sql, out dtbResponseMedList, objDataParameterArr);
                    // ToTable(true, columns) keeps one row per distinct combination of the listed
                    // columns, collapsing the repeats from the join.
                    dtbResponseMedList = dtbResponseMedList.DefaultView.ToTable(true, new string[] { "rowno_vchr2", "itemid_chr", "tolqty_dec", "execdeptid_chr", "unittype_int", "unitscale_dec", "itemname_vchr" });
                    //如果抽取的过程报错，则先释放整个服务，然后返回错误
                    if (lngRes <= 0)
                    {
                        objHrpService.Dispose();
                        objHrpService = null;
                        return lngRes;
                    }
                    if (dtbResponseMedList != null)
                    {
                        foreach (DataRow r in dtbResponseMedList.Rows)
                        {
                            MedDeduct_VO obj = new MedDeduct_VO();
                            // int.Parse and decimal.Parse throw on non-numeric text, and the catch
                            // at the end then returns -1.
                            obj.intRowNO = int.Parse(r["rowno_vchr2"].ToString().Trim());
                            obj.strItemID = r["itemid_chr"].ToString().Trim();
                            obj.strItemName = r["itemname_vchr"].ToString().Trim();
                            obj.decAmount = decimal.Parse(r["tolqty_dec"].ToString().Trim());


                            string strUnitType = r["unittype_int"].ToString().Trim();
                            decimal decPack = 0;
                            decimal decUnitScale = decimal.Parse(r["unitscale_dec"].ToString().Trim());
                            // Unit type "1" with a positive scale prices the line by a middle
                            // pack. For example, tolqty_dec 3 and unitscale_dec 10 give decAmount
                            // 30, intUnitFlag 2 and decMidPackQty 10. Otherwise unit type "0"
                            // gives flag 1 and any other type 0.
                            if (strUnitType == "1" && decUnitScale > 0)
                            {
                                decPack = decUnitScale;//获取响应药品的中包装系数--以下判断计价单位
                            }
                            else
                            {
                                decPack = 0;
                            }

                            obj.intUnitFlag = strUnitType == "0" ? 1 : 0;
                            obj.decMidPackQty = 0;

                            #region 在响应药品按算的时候增加判断，判断是否按中包装来计价
                            if (decPack > 0)
                            {
                                obj.decAmount = obj.decAmount * decPack;
                                obj.intUnitFlag = 2;
                                obj.decMidPackQty = decPack;
                            }
                            #endregion

                            obj.strRecipeID = strRecipeID;
                            obj.strExecDeptID = r["execdeptid_chr"].ToString().Trim();

                            objDeductList.Add(obj);
                        }
                    }

                    #endregion

                    #region 处方药品
                    // Second source: lines whose quantity is the dose times the repetitions,
                    // joined the same way. The charge item's outpatient charge flag "1" sets
                    // intUnitFlag 1, anything else 0.
                    sql = @"select cm.rowno_vchr2,
                               cm.itemid_chr,
                               cm.qty_dec * cm.times_int qty_dec,
                               cm.execdeptid_chr,
                               ci.itemname_vchr,
                               ci.opchargeflg_int
                          from t_opr_outpatientcmrecipede cm, t_bse_chargeitem ci,
                               t_opr_recipededuct rd
                         where cm.itemid_chr = ci.itemid_chr and ci.deleted_int = 0
                           and rd.medicineid_chr = ci.itemsrcid_vchr
                           and rd.medseriesid_int in (" + sbList.ToString() + @")
                           and cm.outpatrecipeid_chr = ?
                           and rd.outpatrecipeid_chr = ?
and cm.hjalririaid_chr = ?
and ci.hjalririaid_chr = ?
and rd.hjalririaid_chr = ?";
                    objHrpService.CreateDatabaseParameter(5, out objDataParameterArr);
                    objDataParameterArr[0].Value = (object)strRecipeID;
                    objDataParameterArr[1].Value = (object)strRecipeID;
                    objDataParameterArr[2].Value = (object)p_strHjalririaID;
                    objDataParameterArr[3].Value = (object)p_strHjalririaID;
                    objDataParameterArr[4].Value = (object)p_strHjalririaID;
                    DataTable dtbRecipeMedList = null;
                    lngRes = objHrpService.lngGetDataTableWithParameters(sql, out dtbRecipeMedList, objDataParameterArr);
                    // The same distinct step as for the first source, over this query's columns.
                    dtbRecipeMedList = dtbRecipeMedList.DefaultView.ToTable(true, new string[] { "rowno_vchr2", "itemid_chr", "qty_dec", "execdeptid_chr", "itemname_vchr", "opchargeflg_int" });

                    if (lngRes <= 0)
                    {
                        objHrpService.Dispose();
                        objHrpService = null;
                        return lngRes;
                    }
                    if (dtbRecipeMedList != null)
                    {
                        foreach (DataRow r in dtbRecipeMedList.Rows)
                        {
                            MedDeduct_VO obj = new MedDeduct_VO();
                            obj.intRowNO = int.Parse(r["rowno_vchr2"].ToString().Trim());
                            obj.strItemID = r["itemid_chr"].ToString().Trim();
                            obj.strItemName = r["itemname_vchr"].ToString().Trim();
                            obj.decAmount = decimal.Parse(r["qty_dec"].ToString().Trim());
                            obj.intUnitFlag = r["opchargeflg_int"].ToString().Trim() == "1" ? 1 : 0;
                            obj.decMidPackQty = 0;
                            obj.strExecDeptID = r["execdeptid_chr"].ToString().Trim();
                            objDeductList.Add(obj);
                        }
                    }
                    #endregion

                    #region 处方其他
                    // Third source: other recipe lines, whose line number is read from rowno_chr
                    // and whose quantity is used as stored.
                    sql = @"select hc.rowno_chr,
                               hc.itemid_chr,
                               hc.qty_dec  qty_dec,
                               hc.execdeptid_chr,
                               ci.itemname_vchr,
                               ci.opchargeflg_int
                          from t_opr_outpatientothrecipede hc, t_bse_chargeitem ci,
                               t_opr_recipededuct rd
                         where hc.itemid_chr = ci.itemid_chr and ci.deleted_int = 0
                           and rd.medicineid_chr = ci.itemsrcid_vchr
                           and rd.medseriesid_int in (" + sbList.ToString() + @")
                           and hc.outpatrecipeid_chr = ?
                           and rd.outpatrecipeid_chr = ?
and hc.hjalririaid_chr = ?
and ci.hjalririaid_chr = ?
and rd.hjalririaid_chr = ?";
                    objHrpService.CreateDatabaseParameter(5, out objDataParameterArr);
                    objDataParameterArr[0].Value = (object)strRecipeID;
                    objDataParameterArr[1].Value = (object)strRecipeID;
                    objDataParameterArr[2].Value = (object)p_strHjalririaID;
                    objDataParameterArr[3].Value = (object)p_strHjalririaID;
                    objDataParameterArr[4].Value = (object)p_strHjalririaID;
                    DataTable dtbRecipeOtherList = null;
                    lngRes = objHrpService.lngGetDataTableWithParameters(sql, out dtbRecipeOtherList, objDataParameterArr);
                    dtbRecipeOtherList = dtbRecipeOtherList.DefaultView.ToTable(true, new string[] { "rowno_chr", "itemid_chr", "qty_dec", "execdeptid_chr", "itemname_vchr", "opchargeflg_int" });

                    if (lngRes <= 0)
                    {
                        //返回前对服务进行Dispose操作，防止资源滥用
                        objHrpService.Dispose();
                        objHrpService = null;
                        return lngRes;
                    }
                    if (dtbRecipeOtherList != null)
                    {
                        foreach (DataRow r in dtbRecipeOtherList.Rows)
                        {
                            MedDeduct_VO obj = new MedDeduct_VO();
                            obj.intRowNO = int.Parse(r["rowno_chr"].ToString().Trim());
                            obj.strItemID = r["itemid_chr"].ToString().Trim();
                            obj.strItemName = r["itemname_vchr"].ToString().Trim();
                            obj.decAmount = decimal.Parse(r["qty_dec"].ToString().Trim());
                            obj.intUnitFlag = r["opchargeflg_int"].ToString().Trim() == "1" ? 1 : 0;
                            obj.decMidPackQty = 0;
                            obj.strExecDeptID = r["execdeptid_chr"].ToString().Trim();
                            objDeductList.Add(obj);
                        }
                    }
                    #endregion

                    #region 核对是否有足够药品等进行扣减操作
                    //创建足够库存的明细
                    string strJudgeMsg = string.Empty;
                    List<clsMedDeduct_VO> objDSDetailList = null;
                    clsSvc_QueryStoreage objQueryStorageSVC = new clsSvc_QueryStoreage();
                    // m_blnGetMedDeduct turns all collected lines of this recipe into per-lot
                    // deduction rows in objDSDetailList. False means some line cannot be covered,
                    // and its message is returned as is.
                    bool blnHasEnoughStorage = objQueryStorageSVC.m_blnGetMedDeduct(objDeductList, out objDSDetailList
                                    , out strJudgeMsg, p_strHjalririaID, true);
                    //当库存不足够时，直接返回库存不足的字符串
                    if (blnHasEnoughStorage == false)
                    {
                        p_strMsg = strJudgeMsg;
                        // This branch does not dispose the service itself; the finally block does.
                        return -1;
                    }

                    #endregion

                    #region 重置门诊药品已有的扣减信息
                    // MIN over an aggregate without GROUP BY always yields one row, holding NULL
                    // when the recipe has no active (status 0) deduction rows. An empty value
                    // therefore means there is nothing to reset.
                    sql = @"select min(to_number(rowno_vchr))
                                  from t_opr_recipededuct a
                                 where a.outpatrecipeid_chr = ?
                                   and a.status_int = 0
and a.hjalririaid_chr = ?";
                    objHrpService.CreateDatabaseParameter(2, out objDataParameterArr);
                    objDataParameterArr[0].Value = (object)strRecipeID;
                    objDataParameterArr[1].Value = (object)p_strHjalririaID;
                    DataTable dtbStorageDeduct = null;
                    lngRes = objHrpService.lngGetDataTableWithParameters(sql, out dtbStorageDeduct, objDataParameterArr);
                    if (lngRes < 1 || dtbStorageDeduct == null)
                    {
                        return -1;
                    }
                    short shortMaxRowNo = 0;
                    //结果不为空且有值才能进行下去
                    if (dtbStorageDeduct.Rows.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(dtbStorageDeduct.Rows[0][0].ToString().Trim()))
                        {
                            // short.Parse limits the row number to the short range; a larger value
                            // throws and ends in the catch.
                            shortMaxRowNo = short.Parse(dtbStorageDeduct.Rows[0][0].ToString());
                        }
                    }

                    if (!string.IsNullOrEmpty(dtbStorageDeduct.Rows[0][0].ToString().Trim()))
                    {
                        //拼接仓库ID参数
                        StringBuilder sbDrugStoreIDs = new StringBuilder();
                        // One ? per allocated lot, so a store that appears in several rows is
                        // bound several times, which the IN filter tolerates.
                        for (int i = 0; i < objDSDetailList.Count; i++)
                        {
                            if (i == 0)
                            {
                                sbDrugStoreIDs.Append("?");
                            }
                            else
                            {
                                sbDrugStoreIDs.Append(",?");
                            }
                        }

                        //若是存在药方存在则重置处方药品扣减信息，针对不同的仓库生成扣减信息
                        sql = @"update t_opr_recipededuct c
                                   set c.medseriesid_int = '-' || abs(medseriesid_int),
                                       c.rowno_vchr     = ? - rownum
                                 where c.status_int = 0
                                   and c.medseriesid_int > 0
                                   and c.outpatrecipeid_chr = ?
and c.hjalririaid_chr = ?
                                   and c.drugstoreid_chr in (" + sbDrugStoreIDs.ToString() + ")";
                        // The update retires the recipe's active, positive rows in the allocated
                        // stores by making their series id negative and numbering them downward
                        // from the current minimum. With minimum 1, three rows get 0, -1 and -2 in
                        // rownum order. Its values are that minimum, the recipe id, the hjalriria
                        // id, then one store id per placeholder.
                        objHrpService.CreateDatabaseParameter(3 + objDSDetailList.Count, out objDataParameterArr);
                        objDataParameterArr[0].Value = (object)shortMaxRowNo;
                        objDataParameterArr[1].Value = (object)strRecipeID;
                        objDataParameterArr[2].Value = (object)p_strHjalririaID;
                        for (int i = 0; i < objDSDetailList.Count; i++)
                        {
                            objDataParameterArr[3 + i].Value = (object)objDSDetailList[i].DrugStoreID;
                        }
                        long lngRowsAffected = 0;

                        lngRes = objHrpService.lngExecuteParameterSQL(sql, out lngRowsAffected, objDataParameterArr);
                        // At least one row must be retired. Because a non-empty minimum means
                        // active rows exist, zero matches, for instance when they all sit in other
                        // stores, fails the recipe.
                        if (lngRes <= 0 || lngRowsAffected < 1)
                        {
                            //返回前对服务进行Dispose操作，防止资源滥用
                            objHrpService.Dispose();
                            objHrpService = null;
                            return -1;
                        }
                    }
                    #endregion

                    #region   扣减信息保存 至库存扣减明细表
                    if (objDSDetailList.Count > 0)
                    {
                        // One new deduction row per allocated lot. The twelve columns are filled
                        // positionally through iNoStorageNums, which restarts at -1 for each row
                        // and is pre-incremented, so the assignment order must match the column
                        // list.
                        sql = @"insert into t_opr_recipededuct
                                                (outpatrecipeid_chr, medseriesid_int, drugstoreid_chr,
                                                 medicineid_chr, lotno_vchr, chargetype_int, opamount_dec,
                                                 ipamount_dec, rowno_vchr, storagerackid_chr, midamount_dec ,hjalririaid_chr  
                                                )
                                         values (?, ?, ?,
                                                 ?, ?, ?, ?,
                                                 ?, ?, ?, ?,?
                                                )";

                        // Value types in column order; the series id is bound as Decimal after
                        // decimal.Parse of DSSeriesID.
                        DbType[] dbTypeList = new DbType[]{
                        DbType.String,DbType.Decimal,DbType.String,DbType.String,DbType.String,
                        DbType.Int32,DbType.Decimal,DbType.Decimal,DbType.String,DbType.String,DbType.Decimal,DbType.String
                    };
                        object[][] objValueList = new object[12][];
                        for (int i = 0; i < objValueList.Length; i++)
                        {
                            objValueList[i] = new object[objDSDetailList.Count];
                        }
                        int iNoStorageNums = -1;
                        for (int i = 0; i < objDSDetailList.Count; i++)
                        {

                            clsMedDeduct_VO obj = objDSDetailList[i];
                            iNoStorageNums = -1;
                            objValueList[++iNoStorageNums][i] = (object)strRecipeID;
                            objValueList[++iNoStorageNums][i] = (object)decimal.Parse(obj.DSSeriesID);
                            objValueList[++iNoStorageNums][i] = (object)obj.DrugStoreID;
                            objValueList[++iNoStorageNums][i] = (object)obj.MedicineID;
                            objValueList[++iNoStorageNums][i] = (object)obj.LotNo;
                            objValueList[++iNoStorageNums][i] = (object)obj.ChargeType;

                            decimal decIPAmount = 0M;
                            decimal decOPAmount = 0M;
                            // Charge type 0 keeps Amount as decIPAmount and multiplies it by
                            // PackQty for decOPAmount. Types 1 and 2 keep Amount as decOPAmount
                            // and divide it by PackQty (0 treated as 1) for decIPAmount. With
                            // PackQty 10, type 0 and Amount 2 give 2 and 20, and type 1 and Amount
                            // 20 give 2 and 20. Any other type leaves both at 0.
                            if (obj.ChargeType == 0)
                            {
                                decIPAmount = clsCommon.Round(obj.Amount, 2);
                                decOPAmount = clsCommon.Round(obj.Amount * obj.PackQty, 2);
                            }
                            else if (obj.ChargeType == 1)
                            {
                                decimal decSafePackQty = obj.PackQty == 0 ? 1 : obj.PackQty;
                                decIPAmount = clsCommon.Round(obj.Amount / decSafePackQty, 2);
                                decOPAmount = clsCommon.Round(obj.Amount, 2);
                            }
                            else if (obj.ChargeType == 2)
                            {
                                decimal decSafePackQty = obj.PackQty == 0 ? 1 : obj.PackQty;
                                decIPAmount = clsCommon.Round(obj.Amount / decSafePackQty, 2);
                                decOPAmount = clsCommon.Round(obj.Amount, 2);
                            }
                            objValueList[++iNoStorageNums][i] = (object)decIPAmount;
                            objValueList[++iNoStorageNums][i] = (object)decOPAmount;
                            objValueList[++iNoStorageNums][i] = (object)obj.strRowNO2;
                            objValueList[++iNoStorageNums][i] = (object)obj.StorageRackID;
                            //按中包装处理
                            if (obj.ChargeType == 2)
                            {
                                // Middle-pack rows also store the amount counted in middle packs,
                                // so Amount 30 with MidPackQty 10 gives 3. Other charge types
                                // store 0.
                                objValueList[++iNoStorageNums][i] = (object)(clsCommon.Round(obj.Amount / obj.MidPackQty, 2));
                            }
                            else
                            {
                                objValueList[++iNoStorageNums][i] = (object)0;
                            }
                            objValueList[++iNoStorageNums][i] = (object)p_strHjalririaID;
                            // Each allocated lot also becomes a row for the stock update that
                            // follows in m_lngSubtractStorage. It is keyed by the lot's series id
                            // and carries this recipe id plus the first row's operator and source
                            // flag.
                            clsDS_UpdateStorage_VO newobj = new clsDS_UpdateStorage_VO();
                            newobj.m_lngSERIESID_INT = long.Parse(obj.DSSeriesID);
                            newobj.m_dblIPREALGROSS_INT = System.Convert.ToDouble(decOPAmount);
                            newobj.m_dblOPREALGROSS_INT = System.Convert.ToDouble(decIPAmount);

                            newobj.m_strOutPatientRecipeid = strRecipeID;
                            newobj.m_strOperatorid = m_strOperId;
                            newobj.m_strRelatedeptid = "";
                            newobj.m_strOPSOURCEFLAG_VCHR = m_strOpSourceFlag;
                            objAfterList.Add(newobj);

                        }
                        // Inserts all rows of this recipe in one batch; a result below 1 returns
                        // -1 without a message.
                        lngRes = objHrpService.m_lngSaveArrayWithParameters(sql, objValueList, dbTypeList);
                        if (lngRes < 1)
                        {
                            return -1;
                        }
                    }
                    #endregion

                    #region 核对扣减信息是否已写入
                    // When lines were found and lots allocated, at least one deduction row must
                    // now exist for the recipe. Otherwise -2 is returned, which the caller also
                    // treats as a failed refresh.
                    if ((dtbResponseMedList.Rows.Count > 0 || dtbRecipeMedList.Rows.Count > 0 || dtbRecipeOtherList.Rows.Count > 0)
                        && objDSDetailList.Count > 0)
                    {
                        sql = @"select t.outpatrecipeid_chr from t_opr_recipededuct t where t.outpatrecipeid_chr = ? and t.hjalririaid_chr = ?";
                        objHrpService.CreateDatabaseParameter(2, out objDataParameterArr);
                        objDataParameterArr[0].Value = (object)strRecipeID;
                        objDataParameterArr[1].Value = (object)p_strHjalririaID;
                        DataTable dtbRecipe = null;
                        lngRes = objHrpService.lngGetDataTableWithParameters(sql, out dtbRecipe, objDataParameterArr);
                        if (dtbRecipe == null || dtbRecipe.Rows.Count == 0)
                        {
                            return -2;
                        }
                    }
                    #endregion

                    //返回前对服务进行Dispose操作，防止资源滥用
                    if (dtbResponseMedList != null)
                    {
                        dtbResponseMedList.Dispose();
                        dtbResponseMedList = null;
                    }
                    if (dtbRecipeMedList != null)
                    {
                        dtbRecipeMedList.Dispose();
                        dtbRecipeMedList = null;
                    }
                }
                #endregion

                // Replaces the caller's array with the per-lot rows of all recipes. If no recipe
                // produced any, it becomes empty, and m_lngSubtractStorage then fails on its
                // emptiness check.
                p_objDSDetailArr = objAfterList.ToArray();
            }
            catch (Exception ex)
            {
                //记录执行异常
                clsLogText objLogText = new clsLogText();
                bool blnLog = objLogText.LogError(ex);
                return -1;
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose();
                    objHrpService = null;
                }
            }
            // The result is the code of the last statement run for the last recipe.
            return lngRes;
        }

        /// <summary>
        /// 住院生成库存扣减信息
        /// </summary>
        /// <returns></returns>
        public long m_lngRefreshDeductInfo_InPatient(ref clsDS_UpdateStorage_VO[] p_objDetail, string p_strHjalririaID, out string p_strMsg)
        {
            long[] p_strSeriesid = null;
            long lngRes = -1;
            string sql = string.Empty;
            p_strMsg = string.Empty;
            try
            {
                //扣减来源
                string m_strOpSourceFlag = p_objDetail[0].m_strOPSOURCEFLAG_VCHR;
                //操作者
                string m_strOperId = p_objDetail[0].m_strOperatorid;
                // One service instance serves every statement of this method.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDataParameterArr = null;
                //此处存储无需重复针对一个摆药明细序列进行库存重复扣减
                List<string> objRecipeIDList = new List<string>();
                // Distinct put-medicine detail ids, so a detail listed several times is re-split
                // only once.
                foreach (clsDS_UpdateStorage_VO obj in p_objDetail)
                {
                    if (!objRecipeIDList.Contains(obj.m_strPutMedicineDetailid))
                    {
                        objRecipeIDList.Add(obj.m_strPutMedicineDetailid);
                    }
                }

                //拼接摆药明细ID参数
                StringBuilder sbPutMedicineDetailIDList = new StringBuilder(2 * objRecipeIDList.Count);
                foreach (string strPut in objRecipeIDList)
                {
                    sbPutMedicineDetailIDList.Append("?,");
                }

                // Drops the trailing comma, so three ids give ?,?,?.
                sbPutMedicineDetailIDList = sbPutMedicineDetailIDList.Remove(sbPutMedicineDetailIDList.Length - 1, 1);

                #region 根据摆药申请单生成摆药信息
                /****
                 *先获取对应摆药申请单摆药的药品ID，在按照先进先出原则对药品各批次提取出库量，插入至库存明细出库扣减表中
                 * 1：循环摆药申请信息
                 *     1.1：获取申请单摆药药品信息
                 *     1.2：按药品批次药房进行库存刷新，进行最小刷新信息调配
                 *     1.3：删除摆药划价数据，重新生成数据
                */
                sql = @"select pmd.putmeddetailid_chr, pmd.medid_chr
                                      from t_bih_opr_putmeddetail pmd
                                     where pmd.putmeddetailid_chr in (" + sbPutMedicineDetailIDList.ToString() + @")
                                       and pmd.status_int = 1
and pmd.hjalririaid_chr = ?";
                // Binds the ids in list order, followed by the hjalriria id, matching the
                // placeholders.
                objHRPServ.CreateDatabaseParameter(objRecipeIDList.Count + 1, out objDataParameterArr);
                for (int i = 0; i < objRecipeIDList.Count; i++)
                {
                    objDataParameterArr[i].Value = (object)objRecipeIDList[i];
                }
                objDataParameterArr[objRecipeIDList.Count].Value = (object)p_strHjalririaID;
                DataTable dtbRes = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(sql, out dtbRes, objDataParameterArr);
                if (lngRes < 1)
                {
                    //返回前对服务进行Dispose操作，防止资源滥用
                    objHRPServ.Dispose();
                    objHRPServ = null;
                    p_strMsg = "获取摆药明细信息失败";
                    clsLogText objLog = new clsLogText();
                    bool blnLog = objLog.LogError(p_strMsg);
                    return -1;
                }
                // Sorting by medicine id puts details of the same medicine next to each other. The
                // lot list fetched below is reused for consecutive details of one medicine, so
                // this order lets later details see the lots earlier ones used. Ids whose detail
                // is no longer active are dropped when the list is rebuilt.
                dtbRes.DefaultView.Sort = "medid_chr";
                dtbRes = dtbRes.DefaultView.ToTable();
                objRecipeIDList.Clear();
                foreach (DataRow rowPutMed in dtbRes.Rows)
                {
                    objRecipeIDList.Add(rowPutMed["putmeddetailid_chr"].ToString().Trim());
                }

                #region 按照摆药明细条目进行库存扣减
                List<clsDS_UpdateStorage_VO> objDSList = new List<clsDS_UpdateStorage_VO>();
                //库存扣减信息
                Dictionary<string, List<clsDsStorageVO>> hashMedStorage = new Dictionary<string, List<clsDsStorageVO>>();
                string strMedID = string.Empty;
                int intMedIDCount = objRecipeIDList.Count;
                for (int i = 0; i < intMedIDCount; i++)
                {
                    #region 备份被扣减药品信息 及 摆药明细信息 根据摆药明细表插入数据生成药品扣减条目
                    string strPutMedicineDetailid = objRecipeIDList[i];
                    if (!string.IsNullOrEmpty(strPutMedicineDetailid))
                    {
                        #region 取获取对应的药品进行扣减存储
                        Dictionary<string, List<string>> hashDrugStoreIDMedID = new Dictionary<string, List<string>>();
                        // Re-reads the store and medicine of this one detail. A detail that is no
                        // longer active yields no row and is skipped.
                        sql = @"select pmd.medstoreid_chr, pmd.medid_chr, pmd.get_dec
                                      from t_bih_opr_putmeddetail pmd
                                     where pmd.putmeddetailid_chr = ?
                                       and pmd.status_int = 1
and pmd.hjalririaid_chr = ?";
                        objHRPServ.CreateDatabaseParameter(2, out objDataParameterArr);
                        objDataParameterArr[0].Value = (object)strPutMedicineDetailid;
                        objDataParameterArr[1].Value = (object)p_strHjalririaID;
                        DataTable dtbRes1 = null;
                        lngRes = objHRPServ.lngGetDataTableWithParameters(sql, out dtbRes1, objDataParameterArr);
                        if (lngRes <= 0)
                        {
                            p_strMsg = "获取扣减信息失败";
                            clsLogText objLog = new clsLogText();
                            bool blnLog = objLog.LogError(p_strMsg);
                            //返回前对服务进行Dispose操作，防止资源滥用
                            objHRPServ.Dispose();
                            objHRPServ = null;
                            return -1;
                        }
                        if (dtbRes1.Rows.Count >= 1)
                        {
                            dtbRes1.DefaultView.Sort = "medid_chr";

                            dtbRes1 = dtbRes1.DefaultView.ToTable();

                            DataRow dr = dtbRes1.Rows[0];

                            string strDrugStoreID = dr["medstoreid_chr"].ToString().Trim();
                            string strCurMedID = dr["medid_chr"].ToString().Trim();

                            int intFlag = 0;
                            List<string> hashMedIDList = new List<string>();
                            hashMedIDList.Add(strCurMedID);
                            hashDrugStoreIDMedID.Add(strDrugStoreID, hashMedIDList);
                            // Setting 1131 is parsed as a short and passed through to
                            // m_lngCheckMediniceGross; a non-numeric value throws and ends in the
                            // catch.
                            short iModifiyFlag = short.Parse(objHRPServ.m_strGetSysSettingValue("1131", p_strHjalririaID));

                            // The lot list is fetched only when the medicine changes from the
                            // previous detail. Otherwise the in-memory lots, already reduced by
                            // earlier details, are reused.
                            if (strMedID != strCurMedID)
                            {
                                strMedID = strCurMedID;

                                #region 核心：获取可用未扣减药品信息
                                Dictionary<string, List<clsDsStorageVO>> objMedChangeDSInfoList = null;
                                Dictionary<string, clsMedChange_VO> objMedChangeNameList = null;
                                DataTable dtbLotInfo = null;
                                string strCheckMsg;
                                clsSvc_QueryStoreage objQueryService = new clsSvc_QueryStoreage();
                                objQueryService.m_lngCheckMediniceGross(hashDrugStoreIDMedID, iModifiyFlag,
                                    out objMedChangeDSInfoList,
                                    out objMedChangeNameList,
                                    out dtbLotInfo, p_strHjalririaID, out strCheckMsg, false);

                                #region 核对服务：刷新信息是否发生错误
                                // An empty result counts as a failed check, and strCheckMsg from
                                // the query service becomes the returned message.
                                if (objMedChangeDSInfoList.Count < 1)
                                {
                                    //返回前对服务进行Dispose操作，防止资源滥用
                                    objHRPServ.Dispose();
                                    objHRPServ = null;
                                    p_strMsg = strCheckMsg;
                                    clsLogText objLog = new clsLogText();
                                    bool blnLog = objLog.LogError(p_strMsg);
                                    return -1;
                                }
                                #endregion

                                hashMedStorage.Clear();
                                foreach (KeyValuePair<string, List<clsDsStorageVO>> kvp in objMedChangeDSInfoList)
                                {
                                    // Keys have the form store*medicine, and only entries for the
                                    // current medicine are kept.
                                    if (kvp.Key.Split(new char[] { '*' })[1] == strCurMedID)
                                    {
                                        hashMedStorage.Add(kvp.Key, kvp.Value);
                                    }
                                }
                                #endregion
                            }

                            #region 对摆药流程扣减
                            sql = @"update t_bih_opr_putmeddetail pmd
                                      set pmd.status_int      = 0,
                                          pmd.seriesid_vchr   = '-' || trim(both '-' from pmd.seriesid_vchr),
                                          pmd.dsseriesid_vchr = '-' || trim(both '-' from pmd.dsseriesid_vchr)
                                    where pmd.putmeddetailid_chr = ?
                                      and pmd.status_int = 1
and pmd.hjalririaid_chr = ?";

                            // The update retires the current detail: status 0 and a leading '-' on
                            // both series strings. Leading and trailing dashes are trimmed first
                            // so the mark never doubles; 12*13 and -12*13 both become -12*13.
                            objHRPServ.CreateDatabaseParameter(2, out objDataParameterArr);
                            objDataParameterArr[0].Value = (object)strPutMedicineDetailid;
                            objDataParameterArr[1].Value = (object)p_strHjalririaID;
                            long lngReVal = 0;
                            lngRes = objHRPServ.lngExecuteParameterSQL(sql, out lngReVal, objDataParameterArr);
                            if (lngRes <= 0 || lngReVal < 1)
                            {
                                //返回前对服务进行Dispose操作，防止资源滥用
                                objHRPServ.Dispose();
                                objHRPServ = null;
                                p_strMsg = "摆药明细id:" + strPutMedicineDetailid + "生成新扣减信息失败";
                                clsLogText objLog = new clsLogText();
                                bool blnLog = objLog.LogError(p_strMsg);
                                // ContextUtil.SetAbort votes to abort the surrounding COM+
                                // transaction before -1 is returned.
                                ContextUtil.SetAbort();
                                return -1;
                            }
                            #endregion

                            #region 保存摆药
                            // Takes one new id from seq_putmeddetail and pads it to 18 characters
                            // with zeros, so 4521 becomes 000000000000004521.
                            lngRes = objHRPServ.m_lngGetSequences("seq_putmeddetail", 1, out p_strSeriesid);

                            string sPutMeddetailSrno = p_strSeriesid[0].ToString().PadLeft(18, '0');
                            sql = @"insert into t_bih_opr_putmeddetail
                                   select ?,
                                          AREAID_CHR,
                                          PAIENTID_CHR,
                                          REGISTERID_CHR,
                                          ORDERID_CHR,
                                          ORDEREXECID_CHR,
                                          ORDEREXECTYPE_INT,
                                          RECIPENO_INT,
                                          DOSAGE_DEC,
                                          DOSAGEUNIT_VCHR,
                                          CHARGEITEMID_CHR,
                                          MEDID_CHR,
                                          MEDNAME_VCHR,
                                          ISRICH_INT,
                                          DOSETYPEID_CHR,
                                          EXECFREQID_CHR,
                                          EXECTIMES_INT,
                                          EXECDAYS_INT,
                                          UNITPRICE_MNY,
                                          UNIT_VCHR,
                                          GET_DEC,
                                          PCHARGEID_CHR,
                                          CREATOR_CHR,
                                          CREATE_DAT,
                                          ISPUT_INT,
                                          PUTTYPE_INT,
                                          PUTMEDREQID_CHR,
                                          EXECTIME_VCHR,
                                          PUBDATE_DAT,
                                          NEEDCONFIRM_INT,
                                          ACTIVATETYPE_INT,
                                          ISRECRUIT_INT,
                                          AREASEQ_INT,
                                          OUTGETMEDDAYS_INT,
                                          MEDSTOREID_CHR,
                                          MEDICNETYPE_INT,
                                          PUTMEDTYPE_INT,
                                          BEDID_CHR,
                                          REPARE_INT,
                                          PUTMEDMSG_VCHR,
                                          SERIESID_VCHR,
                                          IPAVAILABLEGROSS_VCHR,
                                          EXAMRETURNMED_INT,
                                          EXAMRETURNMED_DAT,
                                          1,
                                          IPREALGROSS_VCHR,
                                          DSSERIESID_VCHR,
                                          DOCTORID_CHR,
                                          NURSEREXECORDER_DAT,
                                          NURSEREXECBILLNO_CHR,
                                          RETURNMEDBILLNO,
                                          DEPTID_CHR,
                                          REFUNDPSTATUS_INT,
                                          REFUNDCOUNT_DEC,
                                          ORIGINALPUTMEDDETAILID_CHR,
                                          REQUIRETIME_VCHR,
                                          REMARK_VCHR,
                                          COMMENT_VCHR,
                                          REFUNDEDCOUNT_DEC,
                                          REFUNDSTATUS_INT,
                                          EXAMRETURNMEDEMPID_CHR,
                                          ORDERSTOPFLAG_INT,
                                          FEELRESULT_VCHR,
                                          FEEL_INT,
                                          NURSEUNITNAME_VCHR,
                                          BEDCODE_VCHR,
                                          GROUPNO_INT,
                                          RETURNMEDBILLNO2,
                                          READFLAG_INT,
                                          REISSUEMEDPUTMEDDETAILID_CHR,
                                          PAUSEFLG_INT,
                                          PAUSEREASON_VCHR,
                                          ISSEND_INT,
                                          ISPRINTTOTAL_INT,
                                          ISPRINTDETAIL_INT,
                                          ISURGENT_INT,
                                          ISPROBLEM_INT,
                                          ISCHECKMED_INT,
                                          CHECKNAME_VAR,
                                         HJALRIRIAID_CHR
                                     from t_bih_opr_putmeddetail pmd
                                    where pmd.putmeddetailid_chr = ?
                                      and pmd.hjalririaid_chr = ?
                                      and pmd.status_int = 0";
                            // The insert copies the retired row under the new id with status 1.
                            // Its series and quantity strings are then overwritten by the
                            // allocation below, and exactly one source row must match.
                            objHRPServ.CreateDatabaseParameter(3, out objDataParameterArr);
                            objDataParameterArr[0].Value = (object)sPutMeddetailSrno;
                            objDataParameterArr[1].Value = (object)strPutMedicineDetailid;
                            objDataParameterArr[2].Value = (object)p_strHjalririaID;
                            lngReVal = 0;

                            lngRes = objHRPServ.lngExecuteParameterSQL(sql, out lngReVal, objDataParameterArr);
                            if (lngRes <= 0 || lngReVal < 1)
                            {
                                //返回前对服务进行Dispose操作，防止资源滥用
                                objHRPServ.Dispose();
                                objHRPServ = null;
                                p_strMsg = "摆药明细：" + strPutMedicineDetailid + "插入摆药信息失败";
                                clsLogText objLog = new clsLogText();
                                bool blnLog = objLog.LogError(p_strMsg);
                                ContextUtil.SetAbort();
                                return -1;
                            }
                            //让备份摆药明细 使用新的摆药明细数据
                            strPutMedicineDetailid = sPutMeddetailSrno;

                            #endregion

                            #region 进行库存扣减刷新

                            // Each entry is one store and medicine pair, and its lots are consumed
                            // in the order the query service returned them.
                            foreach (KeyValuePair<string, List<clsDsStorageVO>> kvMedStorage in hashMedStorage)
                            {
                                string[] storagid_medid = kvMedStorage.Key.Split(new char[] { '*' });
                                string strDrugStorageId = storagid_medid[0];
                                strMedID = storagid_medid[1];

                                #region 获取扣减药品数量信息及药品信息
                                // The needed quantity depends on the charge item's flag: flag 0
                                // multiplies by the pack size, so get_dec 2 with packqty_dec 10
                                // gives 20; any other flag uses get_dec as is.
                                sql = @"select pmd.medstoreid_chr,
                                              pmd.medid_chr,
                                              pmd.medname_vchr,
                                              decode(ci.ipchargeflg_int,
                                                     0,
                                                     ci.packqty_dec * pmd.get_dec,
                                                     pmd.get_dec) get_dec
                                         from t_bih_opr_putmeddetail pmd, t_bse_chargeitem ci
                                        where pmd.chargeitemid_chr = ci.itemid_chr
                                          and pmd.putmeddetailid_chr = ? and ci.deleted_int=0
                                          and pmd.status_int = 1
                                          and ci.ifstop_int = 0
                                          and pmd.hjalririaid_chr = ? 
                                          and ci.hjalririaid_chr = ?";
                                objHRPServ.CreateDatabaseParameter(3, out objDataParameterArr);
                                objDataParameterArr[0].Value = (object)strPutMedicineDetailid;
                                objDataParameterArr[1].Value = (object)p_strHjalririaID;
                                objDataParameterArr[2].Value = (object)p_strHjalririaID;
                                DataTable dtbRes2 = null;
                                lngRes = objHRPServ.lngGetDataTableWithParameters(sql, out dtbRes2, objDataParameterArr);
                                // The new detail must be active, and its charge item neither
                                // stopped nor deleted; otherwise the method fails here.
                                if (lngRes <= 0 || dtbRes2.Rows.Count < 1)
                                {
                                    //返回前对服务进行Dispose操作，防止资源滥用
                                    objHRPServ.Dispose();
                                    objHRPServ = null;
                                    p_strMsg = "摆药明细：" + strPutMedicineDetailid + "获取药品信息失败";
                                    clsLogText objLog = new clsLogText();
                                    bool blnLog = objLog.LogError(p_strMsg);
                                    return -1;
                                }
                                decimal decTotalGet = decimal.Parse(dtbRes2.Rows[0]["get_dec"].ToString().Trim());
                                string strNewSeriesid = string.Empty;
                                string strNewGross = string.Empty;
                                #endregion

                                foreach (clsDsStorageVO objDsStorageVO in kvMedStorage.Value)
                                {
                                    #region 核心--扣减库存操作

                                    clsDS_UpdateStorage_VO objInfoVO = new clsDS_UpdateStorage_VO();//构建库存扣减包体
                                    decimal iplostgross = 0;
                                    // Lots with negative in-memory available stock are skipped. A
                                    // lot that covers the rest takes exactly that and ends the
                                    // loop; otherwise it gives all it has and the remainder moves
                                    // on. For example, a need of 30 over lots of 20 and 15 takes
                                    // 20, then 10, leaving the second lot at 5 in memory.
                                    if (decimal.Parse(objDsStorageVO.m_dblIpavailableGross.ToString()) >= 0)
                                    {
                                        if (decTotalGet <= decimal.Parse(objDsStorageVO.m_dblIpavailableGross.ToString()))//需要的库存少于可用库存
                                        {
                                            //插入最小扣减流水
                                            strNewSeriesid += "*" + objDsStorageVO.m_intSeriesID.ToString();
                                            strNewGross += "*" + decTotalGet.ToString();

                                            objInfoVO.m_lngSERIESID_INT = objDsStorageVO.m_intSeriesID;
                                            objInfoVO.m_dblIPREALGROSS_INT = double.Parse(decTotalGet.ToString());
                                            // The outpatient figure is the inpatient amount
                                            // divided by the lot's pack size, unrounded.
                                            objInfoVO.m_dblOPREALGROSS_INT = double.Parse(decTotalGet.ToString()) / double.Parse(objDsStorageVO.m_dblPackqty.ToString());
                                            objInfoVO.m_strPutMedicineDetailid = strPutMedicineDetailid;
                                            objInfoVO.m_strOperatorid = m_strOperId;
                                            objInfoVO.m_strRelatedeptid = "";
                                            objInfoVO.m_strOPSOURCEFLAG_VCHR = m_strOpSourceFlag;
                                            objDSList.Add(objInfoVO);

                                            iplostgross = decimal.Parse(objDsStorageVO.m_dblIpavailableGross.ToString());
                                            // The lot's in-memory available stock is reduced so
                                            // the next detail of the same medicine sees what is
                                            // left. decTotalGet drops to zero or below, which
                                            // clears the shortage test.
                                            objDsStorageVO.m_dblIpavailableGross -= double.Parse(decTotalGet.ToString());
                                            decTotalGet -= iplostgross;
                                            break;
                                        }
                                        else
                                        {
                                            //插入最小扣减流水
                                            strNewSeriesid += "*" + objDsStorageVO.m_intSeriesID.ToString();
                                            strNewGross += "*" + objDsStorageVO.m_dblIpavailableGross.ToString();

                                            objInfoVO.m_lngSERIESID_INT = objDsStorageVO.m_intSeriesID;
                                            objInfoVO.m_dblIPREALGROSS_INT = objDsStorageVO.m_dblIpavailableGross;
                                            objInfoVO.m_dblOPREALGROSS_INT = double.Parse(objDsStorageVO.m_dblIpavailableGross.ToString()) / double.Parse(objDsStorageVO.m_dblPackqty.ToString());
                                            objInfoVO.m_strPutMedicineDetailid = strPutMedicineDetailid;
                                            objInfoVO.m_strOperatorid = m_strOperId;
                                            objInfoVO.m_strRelatedeptid = "";
                                            objInfoVO.m_strOPSOURCEFLAG_VCHR = m_strOpSourceFlag;

                                            objDSList.Add(objInfoVO);

                                            iplostgross = decimal.Parse(objDsStorageVO.m_dblIpavailableGross.ToString());
                                            // The full outstanding need is subtracted, taking the
                                            // lot's in-memory figure below zero (20 - 30 = -10),
                                            // so the >= 0 test skips it for later details.
                                            // decTotalGet then falls by what the lot actually
                                            // gave.
                                            objDsStorageVO.m_dblIpavailableGross -= double.Parse(decTotalGet.ToString());
                                            decTotalGet -= iplostgross;
                                        }
                                    }
                                    #endregion
                                }

                                // Any remainder marks a shortage: the medicine name is appended to
                                // the message, and the method fails once the detail's new strings
                                // have been written.
                                if (decTotalGet > 0)
                                {
                                    intFlag++;
                                    p_strMsg += "药品[" + dtbRes2.Rows[0]["medname_vchr"].ToString().Trim() + "]库存不足;";
                                }
                                //生成摆药信息
                                strNewSeriesid = strNewSeriesid.Substring(1);
                                strNewGross = strNewGross.Substring(1);
                                sql = @"update t_bih_opr_putmeddetail pmd
                                          set pmd.seriesid_vchr         = ?,
                                              pmd.ipavailablegross_vchr = ?,
                                              pmd.dsseriesid_vchr       = ?,
                                              pmd.iprealgross_vchr      = ?
                                        where pmd.putmeddetailid_chr = ?
                                          and pmd.medid_chr = ?
                                          and pmd.medstoreid_chr = ?
                                          and pmd.status_int = 1
and pmd.hjalririaid_chr = ?";
                                // Writes the allocation into the new detail. The same two strings
                                // fill both series columns and both gross columns, and exactly one
                                // row must match.
                                objHRPServ.CreateDatabaseParameter(8, out objDataParameterArr);
                                objDataParameterArr[0].Value = (object)strNewSeriesid;
                                objDataParameterArr[1].Value = (object)strNewGross;
                                objDataParameterArr[2].Value = (object)strNewSeriesid;
                                objDataParameterArr[3].Value = (object)strNewGross;
                                objDataParameterArr[4].Value = (object)strPutMedicineDetailid;
                                objDataParameterArr[5].Value = (object)strMedID;
                                objDataParameterArr[6].Value = (object)strDrugStorageId;
                                objDataParameterArr[7].Value = (object)p_strHjalririaID;
                                lngReVal = 0;
                                lngRes = objHRPServ.lngExecuteParameterSQL(sql, out lngReVal, objDataParameterArr);
                                if (lngRes < 1 || lngReVal != 1)
                                {
                                    //返回前对服务进行Dispose操作，防止资源滥用
                                    objHRPServ.Dispose();
                                    objHRPServ = null;
                                    p_strMsg = "序列号：" + strNewSeriesid + "更新扣减信息失败";
                                    clsLogText objLog = new clsLogText();
                                    bool blnLog = objLog.LogError(p_strMsg);
                                    return -1;
                                }

                            }
                            // The shortage check runs after the allocation has been written, so
                            // the strings stay on the new detail when -1 is returned.
                            if (intFlag > 0)
                            {
                                clsLogText objLog = new clsLogText();
                                bool blnLog = objLog.LogError(p_strMsg);
                                return -1;
                            }

                            #endregion
                        }
                        #endregion
                    }

                    #endregion
                }

                #region 给即将进行扣减的对象赋值
                // The caller's array is replaced only when at least one lot row was produced;
                // otherwise it keeps the rows it came with.
                if (objDSList.Count > 0)
                {
                    p_objDetail = objDSList.ToArray();
                }
                #endregion

                #endregion

                #endregion
            }
            catch (Exception ex)
            {
                //记录执行异常
                ContextUtil.SetAbort();
                clsLogText objLogText = new clsLogText();
                // Only the exception message is logged, and lngRes becomes -1.
                bool blnLog = objLogText.LogError("catch异常" + ex.Message);
                lngRes = -1;
            }
            return lngRes;
        }
        #endregion

        #region 处方/摆药流水表

        /// <summary>
        /// 插入成本材料流水帐明细信息
        /// </summary>
        /// <returns></returns>
        public long m_lngAddDSMaterilAccountInfo(IPrincipal p_objPrincipal, clsDS_UpdateStorageInf_VO[] p_objDetail, int m_intOperType, string p_strHjalririaID, int p_intDataSource)
        {
            long lngRes = -1;
            string sql = string.Empty;
            // Converted with mode 1, so each row's related id lands in the put-medicine detail
            // field used for putmeddetailid_chr.
            clsDS_UpdateStorage_VO[] m_objStorageDetailVoArr = m_objConvertVO(1, p_objDetail);
            if (m_objStorageDetailVoArr == null || m_objStorageDetailVoArr.Length < 1)
                return -1;

            clsHRPTableService objHrpService = new clsHRPTableService();

            // Same shape as the put-medicine ledger, but into t_ds_materilcount_detail, keyed from
            // seq_ds_putmedaccount_detail and with an extra data_source_int column. The data
            // source is written into the SQL text as a quoted literal, so it is not in dbArr. It
            // comes from an int, so the text holds only digits and a possible minus sign.
            sql = @" insert into t_ds_materilcount_detail a
  (seriesid_int,
   medicineid_chr,
   medicinename_vchr,
   medicinetypeid_chr,
   medspec_vchr,
   packqty_dec,
   drugstoreid_int,
   lotno_vchr,
   validperiod_dat,
   ipretailprice_int,
   opretailprice_int,
   ipunit_chr,
   ipamount_int,
   opamount_int,
   opunit_chr,
   ipoldgross_int,
   opoldgross_int,
   type_int,
   state_int,
   isend_int,
   endipamount_int,
   endopamount_int,
   endipretailprice_int,
   endopretailprice_int,
   inaccountid_chr,
   inaccountdate_dat,
   accountid_chr,
   productorid_chr,
   operatedate_dat,
   putmeddetailid_chr,
   medseriesid_int,
   operatorid_chr,
   ipavaigross_int,
   opavaigross_int,deptid_chr,
   ipalloldgross_int,
   opalloldgross_int, hjalririaid_chr, data_source_int)
  select seq_ds_putmedaccount_detail.nextval,
         b.medicineid_chr,
         b.medicinename_vchr,
         c.medicinetypeid_chr,
         b.medspec_vchr,
         b.packqty_dec,
         b.drugstoreid_chr,
         b.lotno_vchr,
         b.validperiod_dat,
         b.ipretailprice_int,
         b.opretailprice_int,
         b.ipunit_chr,
         ?,
         ?,
         b.opunit_chr,
         b.iprealgross_int,
         b.oprealgross_int,
         ?,
         1,
         0,
         null,
         null,
         null,
         null,
         ?,
         sysdate,
         null,
         b.productorid_chr,
         sysdate,
         ?,
         b.seriesid_int,
         ?,
         b.ipavailablegross_num,
         b.opavailablegross_num,?,
         (select sum(t.iprealgross_int) as iprealgross_int
    from t_ds_storage_detail t
   where t.status = 1
     and t.drugstoreid_chr = b.drugstoreid_chr
     and t.medicineid_chr = b.medicineid_chr
and t.hjalririaid_chr = ?
   group by t.medicineid_chr, t.drugstoreid_chr) iprealgross_int,
 (select sum(t.oprealgross_int) as oprealgross_int
    from t_ds_storage_detail t
   where t.status = 1
     and t.drugstoreid_chr = b.drugstoreid_chr
and t.hjalririaid_chr = ?
     and t.medicineid_chr = b.medicineid_chr
   group by t.medicineid_chr, t.drugstoreid_chr) oprealgross_int, ?,'" + p_intDataSource.ToString() + @"'
    from t_ds_storage_detail b inner join t_bse_medicine c on c.medicineid_chr = b.medicineid_chr and c.hjalririaid_chr = ? and c.deleted_int = 0
 where b.seriesid_int = ?
and b.hjalririaid_chr = ?
     and b.status = 1";
            DbType[] dbArr = new DbType[]
            {
                DbType.Double,DbType.Double,DbType.Int16,
                DbType.String,DbType.String,DbType.String,DbType.String,
                DbType.String,DbType.String,DbType.String,DbType.String
                ,DbType.Int64,DbType.String
            };

            // The value arrays are first sized for one batch row per detail.
            object[][] objValueListArr = new object[dbArr.Length][];
            int length = m_objStorageDetailVoArr.Length;
            int length2 = 0;
            clsDS_UpdateStorage_VO obj = null;
            for (int i = 0; i < objValueListArr.Length; i++)
            {
                objValueListArr[i] = new object[length];
            }
            for (int i = 0; i < length; i++)
            {
                obj = m_objStorageDetailVoArr[i];
                // An out-register id containing ';' describes several ledger rows, one per
                // non-empty entry between the ';' separators. This first pass only counts them
                // into length2.
                if (obj.m_strOutRegisterID.Contains(";"))
                {
                    string[] values = obj.m_strOutRegisterID.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    if (values.Length != 0)
                    {
                        for (int j = 0; j < values.Length; j++)
                        {
                            length2 = length2 + 1;
                        }
                    }
                }

            }
            if (length2 > 0)
            {
                // When any split entries exist, every value array is resized to the entry count,
                // and length2 is reset to serve as the write position.
                for (int i = 0; i < objValueListArr.Length; i++)
                {
                    objValueListArr[i] = new object[length2];
                }
                length2 = 0;
            }
            //给参数赋值
            for (int i = 0; i < length; i++)
            {
                obj = m_objStorageDetailVoArr[i];
                if (obj.m_strOutRegisterID.Contains(";"))
                {
                    string[] values = obj.m_strOutRegisterID.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    if (values.Length != 0)
                    {
                        for (int j = 0; j < values.Length; j++)
                        {
                            // Each entry is read as put id*inpatient amount*outpatient amount. For
                            // example, P1*4*0.4;P2*6*0.6 yields two rows: P1 with 4 and 0.4, P2
                            // with 6 and 0.6.
                            objValueListArr[0][length2] = values[j].Split(new char[] { '*' })[1];
                            objValueListArr[1][length2] = values[j].Split(new char[] { '*' })[2];
                            // A negative inpatient amount on the detail sets operation type 2, and
                            // the parameter variable itself is reassigned.
                            if ((obj.m_dblIPREALGROSS_INT) < 0)
                                m_intOperType = 2;
                            objValueListArr[2][length2] = (object)m_intOperType;
                            // inaccountid_chr is bound as an empty string, where the put-medicine
                            // ledger uses the operator id.
                            objValueListArr[3][length2] = "";
                            objValueListArr[4][length2] = (values[j].Split(new char[] { '*' })[0]);
                            objValueListArr[5][length2] = (object)obj.m_strOperatorid;
                            //比处方流水账多了一个科室
                            objValueListArr[6][length2] = (object)obj.m_strRelatedeptid;
                            objValueListArr[7][length2] = (object)p_strHjalririaID;
                            objValueListArr[8][length2] = (object)p_strHjalririaID;
                            objValueListArr[9][length2] = (object)p_strHjalririaID;
                            objValueListArr[10][length2] = (object)p_strHjalririaID;
                            objValueListArr[11][length2] = (object)obj.m_lngSERIESID_INT;
                            objValueListArr[12][length2] = (object)p_strHjalririaID;
                            length2++;
                        }
                    }
                }
                else
                {
                    // Details without ';' bind their own amounts and put-medicine detail id at
                    // position i.
                    objValueListArr[0][i] = (object)obj.m_dblIPREALGROSS_INT;
                    objValueListArr[1][i] = (object)obj.m_dblOPREALGROSS_INT;
                    if ((obj.m_dblIPREALGROSS_INT) < 0)
                        m_intOperType = 2;
                    objValueListArr[2][i] = (object)m_intOperType;
                    objValueListArr[3][i] = (object)"";
                    objValueListArr[4][i] = (object)obj.m_strPutMedicineDetailid;
                    objValueListArr[5][i] = (object)obj.m_strOperatorid;
                    //比处方流水账多了一个科室
                    objValueListArr[6][i] = (object)obj.m_strRelatedeptid;
                    objValueListArr[7][i] = (object)p_strHjalririaID;
                    objValueListArr[8][i] = (object)p_strHjalririaID;
                    objValueListArr[9][i] = (object)p_strHjalririaID;
                    objValueListArr[10][i] = (object)p_strHjalririaID;
                    objValueListArr[11][i] = (object)obj.m_lngSERIESID_INT;
                    objValueListArr[12][i] = (object)p_strHjalririaID;
                }
            }
            try
            {
                long lngEffectedNum = -1;
                lngRes = objHrpService.m_lngSaveArrayWithParametersWithAffected(sql, objValueListArr, out lngEffectedNum, dbArr);
                // The row-count check depends on the data source. Source 2 compares with the
                // number of details, source 1 with the number of split entries, and any other
                // value returns the batch result unchecked.
                if (p_intDataSource == 2)
                {
                    if (lngEffectedNum != length || lngRes <= 0)
                    {
                        //写日志方法
                        clsLogText obLogText = new clsLogText();
                        bool blnLog = obLogText.LogError("写入材料流水账表出错");
                        return -1;
                    }
                }
                else if (p_intDataSource == 1)
                {
                    if (lngEffectedNum != length2 || lngRes <= 0)
                    {
                        //写日志方法
                        clsLogText obLogText = new clsLogText();
                        bool blnLog = obLogText.LogError("写入材料流水账表出错");
                        return -1;
                    }
                }

            }
            catch (Exception ex)
            {
                //写日志
                clsLogText obLogText = new clsLogText();
                bool blnLog = obLogText.LogError(ex);
                lngRes = -1;
            }
            finally
            {
                if (objHrpService != null)
                {
                    objHrpService.Dispose();
                    objHrpService = null;
                }
            }
            return lngRes;
        }

        #endregion

        #region 住院药品附加方法

        /// <summary>
        /// 判断当前药品是否有足够的库存因摆药
        /// </summary>
        /// <param name="m_objPutMedGroupVo"></param>
        /// <returns>当前药品有足够的库存量因摆药   【-1】药品库存不足</returns>
        public long m_lngJudgeHasEnoughStorageByMedicineID(ref clsPutMedicineGroupVo m_objPutMedGroupVo, string p_strHjalririaID)
        {
            long lngRes = -1;
            string sql = string.Empty;
            string[] arrSerialListTmp = null;
            string[] arrGrossListTmp = null;

            clsPutMedicineGroupVo objReGroup = m_objPutMedGroupVo;
            clsPutMedStorageDetailVo objTmp = null;
            clsPutMedicineDetailVo objPutMed = null;
            //构造扣减明细信息
            List<clsPutMedStorageDetailVo> listStorageDetail = new List<clsPutMedStorageDetailVo>();

            //被扣减的药品标志
            List<string> listMedIDFlag = new List<string>();
            string strDrugStoreFlag = "";

            // hashList sums, per put-medicine detail id, the quantity recorded on its previous
            // deduction; that sum becomes the amount to allocate again below.
            Dictionary<string, double> hashList = new Dictionary<string, double>();

            try
            {
                #region 处理摆药明细信息
                //扣减库存明细信息--主技术架构采用：每次只对一个药品门诊处方最小流水进行扣减
                //成本药房扣减库存明细--住院发药：按照一组药品出药的模式
                #region 生成库存扣减数据明细
                int m_intCount = objReGroup.objPutMedicineDetailList.Count;
                //备份库存明细信息
                for (int i = 0; i < m_intCount; i++)
                {
                    objPutMed = objReGroup.objPutMedicineDetailList[i];

                    // Both strings are split on '*' and read as parallel lists: serial j was
                    // charged the quantity at position j. For example, 101*102 with 5*3 gives two
                    // rows of 5 and 3 and a total of 8 for the detail.
                    arrSerialListTmp = objPutMed.m_strSeriesid_vchr.Split(new char[] { '*' });//本次扣减序列Id
                    arrGrossListTmp = objPutMed.m_strIPRealGross_vchr.Split(new char[] { '*' });//对应扣减序列Id的扣减库存数量
                    //数额序列与库存数额条数一致                 
                    for (int j = 0; j < arrSerialListTmp.Length; j++)
                    {
                        objTmp = new clsPutMedStorageDetailVo();
                        objTmp.m_lngStorageSerial = Convert.ToInt64(arrSerialListTmp[j]);
                        objTmp.m_dblIPAmount = Convert.ToDouble(arrGrossListTmp[j]);//本次库存扣减的量
                        // The outpatient amount is the inpatient amount over the detail's package
                        // size, rounded to four places.
                        objTmp.m_dblOPAmount = Math.Round(objTmp.m_dblIPAmount / objPutMed.m_dblPackage, 4);
                        objTmp.m_strMedicineid = objPutMed.m_strMedicineid_chr;
                        objTmp.m_strDrugStoreid = objPutMed.m_strDrugStoreid;

                        if (hashList.ContainsKey(objPutMed.m_strPutMedDetailid))
                        {
                            hashList[objPutMed.m_strPutMedDetailid] += Convert.ToDouble(arrGrossListTmp[j]);
                        }
                        else
                        {
                            hashList.Add(objPutMed.m_strPutMedDetailid, Convert.ToDouble(arrGrossListTmp[j]));
                        }
                        listStorageDetail.Add(objTmp);
                    }

                    // Each detail appends its medicine id, duplicates included, and overwrites the
                    // store id, so the query below uses the store of the last detail.
                    listMedIDFlag.Add(objPutMed.m_strMedicineid_chr);
                    strDrugStoreFlag = objPutMed.m_strDrugStoreid;
                }

                // Builds one return row per previous lot deduction, so the quantities can be added
                // back to available stock through m_lngAddAvailableStorageByZY (type 4, no guard).
                clsDS_UpdateStorageInf_VO[] param = new clsDS_UpdateStorageInf_VO[listStorageDetail.Count];
                for (int i = 0; i < listStorageDetail.Count; i++)
                {
                    param[i] = new clsDS_UpdateStorageInf_VO();


                    param[i].m_lngSERIESID_INT = listStorageDetail[i].m_lngStorageSerial;
                    param[i].m_dblIPREALGROSS_INT = listStorageDetail[i].m_dblIPAmount;
                    param[i].m_dblOPREALGROSS_INT = listStorageDetail[i].m_dblOPAmount;
                    param[i].m_strRelateRecipeId = listStorageDetail[i].m_strPutMedicineDetailid;
                    param[i].m_strOperatorid = "";
                    param[i].m_strRelatedeptid = "";
                    // The source flag records the amount added back, as the fixed text followed by
                    // a comma and the amount.
                    param[i].m_strOPSOURCEFLAG_VCHR = "增加可用库存-加回理论库存," + listStorageDetail[i].m_dblIPAmount.ToString();
                }
                string strMsg = "";
                try
                {
                    // Under setting 0078 "0" this call returns 1 without changing stock, and the
                    // allocation below then works on the stock as it stands.
                    lngRes = m_lngAddAvailableStorageByZY(param, out strMsg, p_strHjalririaID);
                }
                catch (Exception er)
                {
                    clsLogText objLog = new clsLogText();
                    bool blnLog = objLog.LogError(er + strMsg);
                    return -1;
                }
                // A failed return ends the check with -1. Stock already added back is not
                // re-deducted by this method.
                if (lngRes < 1)
                {
                    clsLogText objLog = new clsLogText();
                    bool blnLog = objLog.LogError(strMsg);
                    return -1;
                }
                #endregion
                //获取物理可用库存的药品

                #region 获得库存信息
                List<clsPutMedStorageDetailVo> objNewTemList = new List<clsPutMedStorageDetailVo>();
                StringBuilder sbMedIDs = new StringBuilder();
                for (int i = 0; i < listMedIDFlag.Count; i++)
                {
                    sbMedIDs.Append(i == 0 ? "?" : ",?");
                }
                // Candidate lots: providable lots of medicines not deleted, whose store record is
                // not stopped and has noqtyflag_int 0, with both available and real inpatient
                // stock above zero, for the listed medicines in one store.
                sql = @"select  a.seriesid_int, a.medicineid_chr, a.ipavailablegross_num,
                                   a.iprealgross_int
                              from t_ds_storage_detail a, t_bse_medicine b, t_ds_storage c
                             where a.medicineid_chr = b.medicineid_chr
                               and a.medicineid_chr = c.medicineid_chr
                               and a.drugstoreid_chr = c.drugstoreid_chr
                               and a.canprovide_int = 1
                               and b.deletede_int = 0
                               and c.noqtyflag_int = 0
                               and c.ifstop_int = 0
                               and a.ipavailablegross_num > 0 and a.iprealgross_int > 0
                               and a.medicineid_chr in (" + sbMedIDs.ToString() + @")
                               and a.drugstoreid_chr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? ";

                clsHRPTableService objServ = new clsHRPTableService();
                IDataParameter[] objDataParameterArr = null;
                int intMedIDCount = listMedIDFlag.Count;
                // One value per medicine id, then the store and three hjalriria ids, matching the
                // placeholders in order.
                objServ.CreateDatabaseParameter(intMedIDCount + 4, out objDataParameterArr);
                for (int i = 0; i < intMedIDCount; i++)
                {
                    objDataParameterArr[i].Value = (object)listMedIDFlag[i];
                }
                objDataParameterArr[intMedIDCount].Value = (object)strDrugStoreFlag;
                objDataParameterArr[intMedIDCount + 1].Value = (object)p_strHjalririaID;
                objDataParameterArr[intMedIDCount + 2].Value = (object)p_strHjalririaID;
                objDataParameterArr[intMedIDCount + 3].Value = (object)p_strHjalririaID;
                DataTable dtbStorageInf = null;
                lngRes = objServ.lngGetDataTableWithParameters(sql, out dtbStorageInf, objDataParameterArr);
                objServ.Dispose();
                objServ = null;
                // Only a negative result aborts; the service has already been disposed by then.
                if (lngRes < 0)
                {
                    return lngRes;
                }
                // Sorting by medicine and then by series id makes the lowest series ids of a
                // medicine be used first.
                dtbStorageInf.DefaultView.Sort = "medicineid_chr,seriesid_int";
                dtbStorageInf = dtbStorageInf.DefaultView.ToTable();
                #endregion
                #region 组装库存分配对象
                DataRow[] drTemp = null;
                DataRow dr = null;
                double iTempJb = 0;
                double dblTemGrtTotal = 0;
                double dblTemGrtAvailable = 0;
                double dblTemGrtSelected = 0;
                double dblTemGrtNeedTake = 0;
                bool blnHasFlag = false;

                //只使用药房库存，不需要按照批次进行控制
                for (int i = 0; i < m_intCount; i++)
                {
                    objPutMed = objReGroup.objPutMedicineDetailList[i];

                    listStorageDetail.Clear();

                    // The presence check uses the group's separate id list at the same index,
                    // while the amount is looked up by the detail's own id. A missing id fails the
                    // whole check.
                    if (!hashList.ContainsKey
                        (objReGroup.objPutMedicineDetailidList[i]))
                    {
                        return -1;
                    }

                    iTempJb = hashList[objPutMed.m_strPutMedDetailid];

                    dblTemGrtTotal = iTempJb;
                    dblTemGrtNeedTake = dblTemGrtTotal;
                    //生成药品批次清单
                    drTemp = dtbStorageInf.Select("medicineid_chr='" + objReGroup.objPutMedicineDetailList[i].m_strMedicineid_chr + "'");

                    // Each lot offers the smaller of its available and real stock. The DataRow is
                    // reduced in place, so later details of the same medicine see what is left.
                    // For example, with a need of 8, lot A (available 5, real 6) offers 5, leaving
                    // 3; lot B (available 10, real 4) offers 4 and gives 3.
                    for (int j = 0; j < drTemp.Length; j++)
                    {
                        dr = drTemp[j];
                        dblTemGrtTotal = double.Parse(dr["ipavailablegross_num"].ToString());
                        dblTemGrtSelected = double.Parse(dr["iprealgross_int"].ToString());
                        double doubleNeed = 0;

                        if (dblTemGrtTotal > dblTemGrtSelected)
                        {
                            //可抽取数量 
                            doubleNeed = dblTemGrtSelected;
                        }
                        else
                        {
                            doubleNeed = dblTemGrtTotal;
                        }
                        if (doubleNeed <= 0)
                        {
                            continue;
                        }

                        if (doubleNeed >= dblTemGrtNeedTake)
                        {
                            objTmp = new clsPutMedStorageDetailVo();
                            objTmp.m_strDeptid = objPutMed.m_strDeptid;
                            objTmp.m_lngStorageSerial = Convert.ToInt64(dr["seriesid_int"]);
                            objTmp.m_dblIPAmount = dblTemGrtNeedTake;
                            objTmp.m_dblOPAmount = Math.Round(objTmp.m_dblIPAmount / objPutMed.m_dblPackage, 4);
                            objTmp.m_dblIPCurrentAmount = dblTemGrtSelected;
                            objTmp.m_dblOPCurrentAmount = Math.Round(objTmp.m_dblIPCurrentAmount / objPutMed.m_dblPackage, 4);
                            objTmp.m_strPutMedicineDetailid = objPutMed.m_strPutMedDetailid;
                            objTmp.m_intReDedutionFlag = 1;
                            listStorageDetail.Add(objTmp);
                            dr["ipavailablegross_num"] = dblTemGrtTotal - dblTemGrtNeedTake;
                            dr["iprealgross_int"] = dblTemGrtSelected - dblTemGrtNeedTake;
                            dblTemGrtNeedTake = 0;
                        }
                        else
                        {
                            objTmp = new clsPutMedStorageDetailVo();
                            objTmp.m_strDeptid = objPutMed.m_strDeptid;
                            objTmp.m_lngStorageSerial = Convert.ToInt64(dr["seriesid_int"]);
                            objTmp.m_dblIPAmount = doubleNeed;
                            objTmp.m_dblOPAmount = Math.Round(objTmp.m_dblIPAmount / objPutMed.m_dblPackage, 4);
                            objTmp.m_dblIPCurrentAmount = dblTemGrtSelected;
                            objTmp.m_dblOPCurrentAmount = Math.Round(objTmp.m_dblIPCurrentAmount / objPutMed.m_dblPackage, 4);
                            objTmp.m_strPutMedicineDetailid = objPutMed.m_strPutMedDetailid;
                            objTmp.m_intReDedutionFlag = 1;
                            listStorageDetail.Add(objTmp);
                            dr["ipavailablegross_num"] = dblTemGrtTotal - doubleNeed;
                            dr["iprealgross_int"] = dblTemGrtSelected - doubleNeed;
                            dblTemGrtNeedTake -= doubleNeed;
                        }
                        if (dblTemGrtNeedTake == 0)
                        {
                            break;
                        }
                    }

                    // A remainder flags the detail 0 and leaves its storage list untouched. A full
                    // allocation flags it 1 and replaces its storage list with the new rows.
                    if (dblTemGrtNeedTake > 0)
                    {
                        objPutMed.m_byteFlag = 0;
                        blnHasFlag = true;
                    }
                    else
                    {
                        objPutMed.m_byteFlag = 1;
                        //添加库存分配信息
                        objPutMed.m_objStorageDetailVo.Clear();
                        objPutMed.m_objStorageDetailVo.AddRange(listStorageDetail);
                    }
                }

                #region 审核库存数量是否充足
                // One short detail makes the whole group fail with -1, but only after every detail
                // has been evaluated and flagged.
                if (blnHasFlag)
                {
                    return -1;
                }
                #endregion
                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                clsLogText objlog = new clsLogText();
                bool
                    blnLog = objlog.LogError(ex);
                lngRes = -1;
            }
            return lngRes;


        }
        #endregion

        #region 盘点开关

        /// <summary>
        /// 新建盘点开关
        /// </summary>
        /// <param name="dtbPutMed"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        public long m_lngCreateDiscswitch(ref DataTable dtbPutMed, string p_strHjalririaID)
        {
            long lngRes = -1;
            try
            {
                clsHRPTableService objHrpServ = new clsHRPTableService();
                IDataParameter[] objDataParameterArr = null;
                // Returns every check document whose status is 1 or 2 for the hjalriria id;
                // m_lngSubtractStorage blocks the update on a single such row.
                string strSql = @"select * from T_DS_DRUGSTORECHECK t where (t.status_int ='1' or  t.status_int ='2') and t.hjalririaid_chr=?";
                objHrpServ.CreateDatabaseParameter(1, out objDataParameterArr);
                objDataParameterArr[0].Value = (object)p_strHjalririaID;
                // The ref table is set to null just before the query, so the caller never gets
                // back a table it passed in.
                dtbPutMed = null;
                lngRes = objHrpServ.lngGetDataTableWithParameters(strSql, out dtbPutMed, objDataParameterArr);
            }
            catch (Exception ex)
            {
                // On an exception the COM+ transaction is voted to abort and -1 is returned.
                ContextUtil.SetAbort();
                clsLogText obLogText = new clsLogText();
                bool blnLog = obLogText.LogError(ex);
                lngRes = -1;
            }
            return lngRes;
        }
        #endregion
    }
}
