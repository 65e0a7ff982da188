/*
 * Sends each dispensing-window request to a middleware service and hands the service's answer back
 * to the window. Each method creates a new proxy through clsServiceProxyFactory, adds the session
 * hjalriria ID, and returns the service's result. Most reads go to the window query service and
 * most writes to the window update service. A few calls go instead to the Online, window-control,
 * change-medicine and outstorage services. Out values are set before the call, and every method
 * except m_lngUpdateRecipeSendOrderNo catches and logs exceptions, so callers read the initial
 * values when a call fails. The class keeps no fields, so its methods can be called in any order.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Med.ValueObject;
using clsReutrnMed = jalmeDor.Opd.ValueObject.clsReutrnMed;
using clsReutrnMedEntry = jalmeDor.Opd.ValueObject.clsReutrnMedEntry;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.Pharmacy.Gui
{
	/// <summary>
	/// Client-side domain controller for the outpatient pharmacy dispensing window. Every method
	/// follows one pattern. It creates a fresh service proxy through clsServiceProxyFactory; no
	/// proxy is cached or shared between calls. It forwards the arguments together with the
	/// session's hjalriria ID from clsGlobalValueTool.m_OblGlobalHjalriria. It writes any exception
	/// to the text log instead of rethrowing. A caller therefore sees a connection failure only as
	/// the method's initial return value and its pre-set out values, and there is no separate error
	/// flag. Reads go through Inf_clsSvc_OPMedStoreWin_Query, writes through
	/// Inf_clsSvc_OPMedStoreWin_Update, and the Online methods through the Online interfaces.
	/// </summary>
	public class clsDcl_OPMedStoreWin : clsDomainController_Base
	{
        /// <summary>
        /// 验证发票号是否可用
        /// </summary>
        public bool m_blnInvoiceIsIsValid(string INVOICENO)
        {
            // isValid starts false. If the proxy cannot be created or the call throws, the method
            // answers "not valid" for the invoice. A caller that treats false as a rejected
            // invoice number cannot tell that case from an unreachable service without reading the
            // log.
            bool isValid = false;
            // svc is declared outside the try so the finally block can see it. It stays null when
            // clsServiceProxyFactory.Create throws, which is why the finally tests for null before
            // clearing it.
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    // A new proxy is created on each call and is held only by this local. Nothing
                    // from an earlier call, such as a broken connection, carries over to the next
                    // one.
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    // Only the invoice number and the session hjalriria are sent. No principal is
                    // passed for this check.
                    isValid = svc.m_blnInvoiceIsIsValid(INVOICENO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    // The log line is a fixed text plus e.Message, so the stack trace and any
                    // inner exception are not recorded. Nothing is rethrown, and control continues
                    // to the return with isValid still false.
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    // Setting the local to null only drops this method's reference. No Close or
                    // Dispose is called on the proxy here. The null test skips the assignment when
                    // Create itself failed.
                    if (svc != null)
                        svc = null;
                }
            }
            return isValid;
        }
        /// <summary>
        /// 获取发药处方类型
        /// </summary>
        public long m_lngGetRecipeType(out Dictionary<string, clsRecipeType_VO> p_gdicReciptType)
        {
            long lngRes = 0;
            // The dictionary is null, not empty, when the call fails. Callers that iterate it or
            // look up recipe types must test for null first. A return of 0 with a null dictionary
            // is how a failure looks from outside.
            p_gdicReciptType = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    // Unlike the invoice check, this call passes the inherited objPrincipal first.
                    // The service fills the dictionary through the out argument, and its return
                    // value becomes lngRes only if no exception occurs.
                    lngRes = svc.m_lngGetRecipeType(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_gdicReciptType);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 获取值班表
        /// </summary>
        /// <param name="strStorageID">药房ID</param>
        public long m_longDutydt(string strStorageID, out DataTable dt)
        {
            long lngRes = 0;
            // dt is null after a failure. strStorageID is forwarded without checks, so a null or
            // empty storage ID reaches the service as it is. No principal is sent.
            dt = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_longDutydt(strStorageID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 查询处方和规定天数
        /// </summary>
        public long m_lngQueryPrescription(string strlsvSId, out string strOutpatrecipeId)
        {
            long lngRes = 0;
            // strOutpatrecipeId is null on failure, so callers comparing it with a string need a
            // null-aware test. strlsvSId is passed through without trimming or validation, and no
            // principal is sent.
            strOutpatrecipeId = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngQueryPrescription(strlsvSId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strOutpatrecipeId);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 判断处方是否被锁定
        /// </summary>
        public bool m_blnRecipeIsLocked(string p_strRecipeId)
        {
            // blnRes starts false, so an unreachable service reads as "not locked". A caller that
            // proceeds when false comes back would also proceed after a failed check. The only
            // trace of the failure is the log entry.
            bool blnRes = false;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    blnRes = svc.m_blnRecipeIsLocked(p_strRecipeId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return blnRes;
        }
        /// <summary>
        ///   获取处方单号
        /// </summary>
        public string m_getOutpatientNO(string strOUTPATRECIPEID, string RECORDDATE, string strPATIENTID)
        {
            // strRes starts as string.Empty, not null. Callers get an empty outpatient number on
            // failure and can still display or concatenate it without a null check.
            string strRes = string.Empty;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    // RECORDDATE is passed as a string without parsing, so any date format rule is
                    // left to the service. The three inputs are all strings in recipe ID, record
                    // date, patient ID order, so swapping two of them would still compile.
                    strRes = svc.m_getOutpatientNO(strOUTPATRECIPEID, RECORDDATE, strPATIENTID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return strRes;
        }
        /// <summary>
        /// 获取一条处方的情况
        /// </summary>
        public long m_lngGetExecTimes(string p_strRecipeID, string p_strRowNo, string p_strItemID, out decimal p_decInhosExecTime, out decimal p_decLockedTimes, out decimal p_decHadExecTimes)
        {
            // All three counts are zeroed before the call so the outs are defined even on failure.
            // A caller then reads 0 executed, 0 locked and 0 in-hjalriria times.
            long lngRes = 0;
            p_decHadExecTimes = 0;
            p_decLockedTimes = 0;
            p_decInhosExecTime = 0;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    // The service lists the outs as p_decInhosExecTime, p_decLockedTimes,
                    // p_decHadExecTimes, which is not the order they were zeroed above. That order
                    // does not matter, because each out is bound to its own variable. The zero
                    // defaults stand only when the call never returns normally.
                    lngRes = svc.m_lngGetExecTimes(p_strRecipeID, p_strRowNo, p_strItemID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_decInhosExecTime, out p_decLockedTimes, out p_decHadExecTimes);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 检查库存量
        /// </summary>	
        /// <param name="p_strDrugStoreID">药房编码</param>
        /// <param name="p_strItemID">药品编码</param>
        /// <param name="p_dblWant">需要的药品数量</param>
        /// <param name="p_blnEnoughStorage">true------库存足够</param>
        /// <param name="p_strMedicineID">药品批次号</param>
        /// <param name="p_dblStorageAmount">药品批号的库存量</param>
        public long m_lngCheckStorage(string p_strDrugStoreID, string p_strItemID, double p_dblWant, out bool p_blnEnoughStorage, out string p_strMedicineID, out double p_dblStorageAmount)
        {
            long lngRes = 0;
            // Traced failure: with the service unreachable, the method returns 0 with
            // p_blnEnoughStorage false, p_strMedicineID null and p_dblStorageAmount 0. A failed
            // check therefore looks like insufficient stock with no batch, never like success.
            p_dblStorageAmount = 0;
            p_blnEnoughStorage = false;
            p_strMedicineID = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    // p_dblWant is forwarded unchanged, and zero or negative quantities are not
                    // checked here. The hjalriria ID sits after the quantity and before the three
                    // outs, matching the service signature.
                    lngRes = svc.m_lngCheckStorage(objPrincipal, p_strDrugStoreID, p_strItemID, p_dblWant, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_blnEnoughStorage, out p_strMedicineID, out p_dblStorageAmount);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 判断处方是否有药品可结帐,
        /// </summary>
        /// <param name="p_blnStrict">严格模式</param>
        public long m_lngCheckChangeStat(string p_strRecipeID, bool p_blnStrict, out bool p_blnTemp)
        {
            long lngRes = 0;
            // p_blnTemp stays false unless the service sets it, so a failure reads the same as the
            // service answering false. p_blnStrict is only passed along, and this method does not
            // branch on it.
            p_blnTemp = false;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngCheckChangeStat(objPrincipal, p_strRecipeID, p_blnStrict, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_blnTemp);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 库存没有时，查找其默认药品
        /// </summary>
        public long m_lngGetDefaultMedicine(string p_strDefaultMedicineID, out clsDefaultChangeItem_VO p_objDefaultItem)
        {
            long lngRes = 0;
            // p_objDefaultItem stays null on failure, so callers must test it before reading its
            // fields. The default medicine ID is forwarded as given, null included.
            p_objDefaultItem = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetDefaultMedicine(objPrincipal, p_strDefaultMedicineID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objDefaultItem);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 根据处方ID获取PASS替换结果（脱机情况下）
        /// </summary>
        /// <param name="p_strRecipeID">处方ID</param>
        /// <param name="p_dtbResult">PASS替换结果存储位置</param>
        public long m_lngGetChangeRecipeResult(string p_strRecipeID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            // The result table is null after a failure rather than an empty DataTable. Code that
            // binds it straight to a grid or reads Rows needs a null test first.
            p_dtbResult = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetChangeRecipeResult(objPrincipal, p_strRecipeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 根据处方ID获取处方表SID
        /// </summary>
        /// <param name="p_strRecipeID">处方ID</param>
        /// <param name="p_intSid">处方表SID</param>
        public long m_lngGetSidByRecipeID(string p_strRecipeID, out int p_intSid)
        {
            long lngRes = 0;
            // After a failure both p_intSid and the return value are 0. Callers relying on the
            // outputs should treat a SID of 0 as not found rather than as a real row.
            p_intSid = 0;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetSidByRecipeID(objPrincipal, p_strRecipeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_intSid);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;

        }
        /// <summary>
        /// 根据工号获取药师替换结果记录
        /// </summary>
        /// <param name="p_strEmpNo">药师工号</param>
        /// <param name="p_dtbResult">PASS替换结果存储位置</param>
        public long m_lngGetChangeRecipeResultByEmpNo(string p_strEmpNo, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            // p_dtbResult is null on failure. p_strEmpNo is forwarded as given, so an empty
            // employee number is not rejected here and reaches the service.
            p_dtbResult = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetChangeRecipeResultByEmpNo(objPrincipal, p_strEmpNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;

        }
        /// <summary>
        /// 处方发送队列取消已经呼叫标记。
        /// </summary>
        public long m_lngCancelRecipeSendCalledFlag(long m_intSid, enmHjalriria p_enmHjalriria)
        {
            // No out values are involved. The service receives the SID, the enum and the session
            // hjalriria ID, and the method returns 0 if the call cannot be made.
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    // The SID is a long here despite its int prefix. The hjalriria enum and the
                    // hjalriria ID are separate arguments.
                    lngRes = svc.m_lngCancelRecipeSendCalledFlag(m_intSid, p_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 抗菌药物审核标记更新。
        /// </summary>
        public long m_lngAuditing(clsOutpatientRecipe_VO[] p_objRecord, int intStatus, string strCONFIRMDESC, string strEMPID)
        {
            // The recipe array, status, description and employee ID are forwarded unchanged. A
            // null or empty array is not caught here and is left to the service. The method
            // returns 0 when the proxy or the call fails.
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    lngRes = svc.m_lngAuditing(objPrincipal, p_objRecord, intStatus, strCONFIRMDESC, strEMPID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 	中断/拒绝配药。
        /// </summary>
        public long m_lngBreak(clst_opr_nurseexecute[] p_objRecord, int m_intSID, string m_strReturnMark, string strHosID)
        {
            // The record array, SID and return mark pass through unchanged, and the method returns
            // 0 when the proxy or the call fails. No other signal reaches the caller.
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    // The caller's strHosID and the session hjalriria ID are two separate
                    // positional arguments to the service. They must stay in this order to match
                    // the service signature.
                    lngRes = svc.m_lngBreak(objPrincipal, p_objRecord, m_intSID, m_strReturnMark, strHosID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 根据药品ID修改显示列表。
        /// </summary>
        public long m_lngUpdateMedRecipeListByID(string winID, clsMedRecipeSend_VO p_objItem, DataTable dtbStorageDe, string stroageID, string strTOLMNY, clst_opr_nurseexecute[] nurseexecuteArr, clsDS_StorageDetail_VO[] p_objDetail, ref clsDS_Outstorage_Detail[] m_objOutStorageDetail, string m_strSubtractMode, List<clsDSEncryption_VO> p_lstEncryptionVO)
        {
            // m_objOutStorageDetail is ref: the caller's array goes in, and after a normal return
            // the variable holds whatever the service assigned. If the call throws, the caller
            // keeps the array it passed in. Callers should not assume the array was refreshed when
            // 0 comes back.
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    // The session hjalriria ID is inserted between strTOLMNY and nurseexecuteArr,
                    // in the middle of the list, unlike the trailing position most methods here
                    // use. Keep it there when editing, since neighbouring string arguments would
                    // still compile if misplaced.
                    lngRes = svc.m_lngUpdateMedRecipeListByID(objPrincipal, winID, p_objItem, dtbStorageDe, stroageID, strTOLMNY, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, nurseexecuteArr, p_objDetail, ref m_objOutStorageDetail, m_strSubtractMode, p_lstEncryptionVO);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 根据药品ID修改显示列表
        /// </summary>
        public long m_lngUpdateMedRecipeListByID(string winID, ArrayList arrList, int m_intFlag)
        {
            // This overload is chosen by its three-argument shape. A call such as
            // m_lngUpdateMedRecipeListByID(winID, list, 1) binds here, while the ten-argument form
            // with a clsMedRecipeSend_VO binds to the overload above. Both reach service methods
            // of the same name.
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    // The ArrayList and m_intFlag are forwarded as they are. The list holds plain
                    // objects and its elements are not type-checked before the call.
                    lngRes = svc.m_lngUpdateMedRecipeListByID(objPrincipal, winID, arrList, m_intFlag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 根据sid取得处方队列的状态。
        /// </summary>
        public long m_lngGetRecipeSendStatusBySid(long m_lngSid, out string m_strStatus)
        {
            long lngRes = 0;
            // m_strStatus is null after a failure. The SID is a long in this method, while several
            // other methods take it as an int or as a string.
            m_strStatus = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetRecipeSendStatusBySid(objPrincipal, m_lngSid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_strStatus);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }


        /// <summary>		
        /// 获取药房、部门等消息。
        /// </summary>
        /// <param name="strID">模块主键</param>
        /// <param name="dtstroageMessage">存储药房消息</param>
        /// <param name="dtwindowsMessage">存储部门消息</param>
        /// <param name="intStatus">状态值：为空 全部、0 暂停 、1  正常 9声音方式等</param>
        public long m_lngGetStorageMessage(string strID, out DataTable dtstroageMessage, out DataTable dtwindowsMessage, int intStatus)
        {
            long lngRes = 0;
            // Both tables are nulled before the call, so after a failure neither the storage table
            // nor the window table can be used. intStatus is forwarded as an int and not
            // interpreted here.
            dtstroageMessage = null;
            dtwindowsMessage = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    // Here the hjalriria ID sits between the two out tables rather than at the end.
                    // The argument order follows the service signature, not this method's own
                    // parameter order.
                    lngRes = svc.m_lngGetStorageMessage(objPrincipal, strID, out dtstroageMessage, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtwindowsMessage, intStatus);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 根据药房ID 和窗口ID取得表danamedisplay列表信息。
        /// </summary>
        public long m_lngGetMedStoreCallInfoByID(string m_strMedStoreID, string m_strWindowsID, out DataTable m_objTable)
        {
            long lngRes = 0;
            // m_objTable is null on failure. The store ID and window ID are both forwarded without
            // null checks, ahead of the session hjalriria ID.
            m_objTable = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetMedStoreCallInfoByID(objPrincipal, m_strMedStoreID, m_strWindowsID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_objTable);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 根据药房ID 和窗口ID删除表danamedisplay列表信息。
        /// </summary>
        public long m_lngDelMedStoreCallInfoByID(string m_strMedStoreID, string m_strWindowsID)
        {
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    // This deletes by the store ID and window ID pair, and the hjalriria ID is
                    // appended. No rows are read back.
                    lngRes = svc.m_lngDelMedStoreCallInfoByID(objPrincipal, m_strMedStoreID, m_strWindowsID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 处方发药过程（病人已经缴费）。
        /// </summary>
        public long m_lngDosage(clst_opr_nurseexecute[] p_objRecord, string m_strWindowid, string m_strSendWindowid, int m_intSID, clsDS_StorageDetail_VO[] p_objDetail, ref clsDS_Outstorage_Detail[] m_objOutStorageDetail, string m_strSubtractMode,
            string strHosID, List<clsDSEncryption_VO> p_lstEncryptionVO, out string p_strMsg)
        {
            long lngRes = 0;
            // p_strMsg starts as an empty string, not null. After a failure callers can show or
            // test it without a null check, and only a normal return lets the service replace it.
            p_strMsg = "";
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    // m_objOutStorageDetail behaves as in m_lngUpdateMedRecipeListByID. The
                    // service replaces it on a normal return, and it is left as passed when the
                    // call throws.
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();

                    // As in m_lngBreak, strHosID and the session hjalriria ID are distinct
                    // positional arguments. Both are strings, so swapping them would still
                    // compile.
                    lngRes = svc.m_lngDosage(objPrincipal, p_objRecord, m_strWindowid, m_strSendWindowid, m_intSID, p_objDetail,
                        ref m_objOutStorageDetail, m_strSubtractMode,
                        strHosID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_lstEncryptionVO, out p_strMsg);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 皮试处方打印数据（病人已缴费并且有发药窗口)。
        /// </summary>
        public long m_lngGetInjectPrintData(string m_strSid_int, out ArrayList m_objList1, out ArrayList m_objList2, out ArrayList m_objListGroupName, out clsOutpatientPrintRecipe_VO obj_VO, enmHjalriria p_enmHjalriria)
        {
            long lngRes = 0;
            // All four outputs are nulled before the call. m_strSid_int is a string here, so the
            // SID must be passed in text form, and p_enmHjalriria comes after the outs in the
            // service call.
            m_objList1 = null;
            m_objList2 = null;
            obj_VO = null;
            m_objListGroupName = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    // The two ArrayList outputs and the group-name list come back untyped. Callers
                    // cast their elements themselves, and this method does not check what they
                    // contain.
                    lngRes = svc.m_lngGetInjectPrintData(m_strSid_int, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_objList1, out m_objList2, out m_objListGroupName, out obj_VO, p_enmHjalriria);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 皮试处方打印数据（病人已缴费并且有发药窗口)
        /// </summary>
        public long m_lngGetGXTLInjectPrintData(string m_strSid_int, out ArrayList m_objList1, out ArrayList m_objList2, out ArrayList m_objListGroupName, out clsOutpatientPrintRecipe_VO obj_VO, enmHjalriria p_enmHjalriria)
        {
            // This method has the same inputs, outputs and failure defaults as
            // m_lngGetInjectPrintData. The only difference is the service method it calls,
            // m_lngGetGXTLInjectPrintData.
            long lngRes = 0;
            m_objList1 = null;
            m_objList2 = null;
            obj_VO = null;
            m_objListGroupName = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetGXTLInjectPrintData(m_strSid_int, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_objList1, out m_objList2, out m_objListGroupName, out obj_VO, p_enmHjalriria);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 药方打印数据（病人已缴费并且有发药窗口)。
        /// </summary>
        public long m_lngGetRecipePrintData(string m_strSid_int, out ArrayList m_objList1, out ArrayList m_objList2, out ArrayList m_objListGroupName, out clsOutpatientPrintRecipe_VO obj_VO, enmHjalriria p_enmHjalriria)
        {
            // This has the same shape as the two injection print-data wrappers above, but it calls
            // m_lngGetRecipePrintData. A failure returns 0 with all four outputs null.
            long lngRes = 0;
            m_objList1 = null;
            m_objList2 = null;
            obj_VO = null;
            m_objListGroupName = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetRecipePrintData(m_strSid_int, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_objList1, out m_objList2, out m_objListGroupName, out obj_VO, p_enmHjalriria);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// This returns a string despite its lng prefix. On failure the result is string.Empty, so
        /// an empty string means either no invoice numbers or a failed call.
        /// </summary>
        public string m_lngGetAllINVOICENO(string strOutpatrecipeid)
        {
            string strRes = string.Empty;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    // objPrincipal and the session hjalriria ID are placed around the caller's
                    // recipe ID. The service's string becomes the result only on a normal return.
                    strRes = svc.m_lngGetAllINVOICENO(objPrincipal, strOutpatrecipeid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return strRes;
        }

        public long m_lngGetRecipeDetailByid(int m_intsid, string m_strMedStoreid, out DataTable p_dtItemDe)
        {
            // p_dtItemDe is null on failure. m_intsid is an int here, and the Online variant below
            // takes the same int and store ID.
            long lngRes = 0;
            p_dtItemDe = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetRecipeDetailByid(objPrincipal, m_intsid, m_strMedStoreid,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtItemDe);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

         /// <summary>
         /// This Online variant has the same arguments and defaults as m_lngGetRecipeDetailByid,
         /// but it calls Inf_clsSvc_OPMedStoreWinOnline_Query. Nothing here chooses between the
         /// two, so the caller picks the source by picking the method.
         /// </summary>
         public long m_lngGetRecipeDetailByidOnline(int m_intsid, string m_strMedStoreid, out DataTable p_dtItemDe)
        {
            long lngRes = 0;
            p_dtItemDe = null;
            Inf_clsSvc_OPMedStoreWinOnline_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWinOnline_Query>();
                    lngRes = svc.m_lngGetRecipeDetailByid(objPrincipal, m_intsid, m_strMedStoreid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtItemDe);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取得备药（或打印）列表
        /// </summary>
        public long m_lngGetPrintItem(int m_intSID, string p_strWinID, out DataTable p_dtOutPatrecIp, out DataTable p_dtItemDe, int flag, string m_strSecondLevelMode)
        {
            long lngRes = 0;
            // Both tables are nulled first. flag and m_strSecondLevelMode follow the two outs in
            // the service call, and the mode string is forwarded without checking its value.
            p_dtOutPatrecIp = null;
            p_dtItemDe = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetPrintItem(objPrincipal, m_intSID, p_strWinID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtOutPatrecIp, out p_dtItemDe, flag, m_strSecondLevelMode);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 根据窗口ID和处方标记得到处方列表(标记：0-皮试药品、1-中药......)。
        /// </summary>
        public long m_lngGetOPRecipeListByWinAndOpRecAndType(int m_intsid, string p_strWinID, out DataTable p_dtItemDe, int flag)
        {
            long lngRes = 0;
            // p_dtItemDe is null on failure. flag is passed last, after the out table, and this
            // wrapper gives its values no meaning of its own.
            p_dtItemDe = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetOPRecipeListByWinAndOpRecAndType(objPrincipal, m_intsid, p_strWinID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtItemDe, flag);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 根据电脑名称和发药地点查询
        /// </summary>
        public long m_lngGetWindowInfo(out DataTable dtbResult, string p_strWINDOWID_CHR, string p_strMEDSTOREID_CHR)
        {
            long lngRes = 0;
            dtbResult = null;
            // This method goes to Inf_clsSvc_WindowControl_Query rather than the window query
            // service. The out table is the first parameter both here and in the service call, and
            // it is null on failure.
            Inf_clsSvc_WindowControl_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_WindowControl_Query>();
                    lngRes = svc.m_lngGetWindowInfo(out dtbResult, p_strWINDOWID_CHR, p_strMEDSTOREID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_WindowControl_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据处方SID从数据库获处方及药品明细。
        /// </summary>
        public long m_lngGetRepiceListBySid(string m_strSid_int, out clsOutpatientRecipe_VO[] p_objResultArr)
        {
            long lngRes = 0;
            // The result array is null, not empty, after a failure. Callers must test for null
            // before reading Length or looping, and m_strSid_int is passed as text.
            p_objResultArr = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetRepiceListBySid(objPrincipal, m_strSid_int, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

         /// <summary>
         /// This Online variant of m_lngGetRepiceListBySid takes identical arguments and returns a
         /// null array on failure. Only the proxy interface differs.
         /// </summary>
         public long m_lngGetRepiceListBySidOnline(string m_strSid_int, out clsOutpatientRecipe_VO[] p_objResultArr)
        {
            long lngRes = 0;
            p_objResultArr = null;
            Inf_clsSvc_OPMedStoreWinOnline_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWinOnline_Query>();
                    lngRes = svc.m_lngGetRepiceListBySid(objPrincipal, m_strSid_int, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 修改锁定执行次数
        /// </summary>
        public long m_lngLockedInjectTimes(string p_strRecipeId, List<string> p_lstRowNo2, decimal p_decLockedTimes)
        {
            // No principal is sent. p_lstRowNo2 is handed over as the List object itself, and
            // p_decLockedTimes is forwarded without a range check. The method returns 0 on
            // failure.
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    lngRes = svc.m_lngLockedInjectTimes(p_strRecipeId, p_lstRowNo2, p_decLockedTimes, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 实时变更处方发送队列指定SID的去向窗口。
        /// </summary>
        public long m_lngUpdateSendwindowidBySid(string m_strSendWindowid, List<long> m_objListSid)
        {
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    // The window ID comes first, then the session hjalriria ID, then the SID list.
                    // An empty list is not short-circuited here and still causes a service call.
                    lngRes = svc.m_lngUpdateSendwindowidBySid(objPrincipal, m_strSendWindowid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_objListSid);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 变更处方发送队列。
        /// </summary>
        public long m_lngUpdateRecipeSendTableByID(string winID, ArrayList arrList)
        {
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    // This follows the same ordering as m_lngUpdateSendwindowidBySid: window ID,
                    // hjalriria ID, then the ArrayList, whose contents are not checked here.
                    lngRes = svc.m_lngUpdateRecipeSendTableByID(objPrincipal, winID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, arrList);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 暂时用更新调用标记呼叫语音播报。
        /// </summary>
        public long m_lngUpdateRecipeSendCurrentCallFlag(long m_intSid, string m_strSendWindowid, int m_intReCall, bool m_blnModfilySendWid, string strDate, enmHjalriria p_enmHjalriria)
        {
            // m_intReCall and m_blnModfilySendWid are forwarded unchanged. The method returns 0 if
            // the call fails, and nothing else signals the failure.
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    // The hjalriria ID goes before p_enmHjalriria in the service arguments. strDate
                    // is passed as text without parsing.
                    lngRes = svc.m_lngUpdateRecipeSendCurrentCallFlag(m_intSid, m_strSendWindowid, m_intReCall, m_blnModfilySendWid, strDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_enmHjalriria);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 语音播报修改调用标记
        /// </summary>
        public long m_lngUpdateRecipeSendCalledFlag(long m_intSid, int m_intIsReCall)
        {
            // No principal is sent. The SID, the recall flag and the session hjalriria ID are all
            // the service receives, and 0 comes back on failure.
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    lngRes = svc.m_lngUpdateRecipeSendCalledFlag(m_intSid, m_intIsReCall, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 更新发药序号。
        /// </summary>		
        public long m_lngUpdateRecipeSendOrderNo(long m_intSid, string m_strCreateDate, string m_strSendWindow)
        {
            // Unlike the other methods, this one has no try, catch or finally. If Create or the
            // service call throws, the exception reaches the caller and is not logged here. A
            // failure never shows up as a 0 result from this method.
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
            // lngRes is assigned only when the call returns normally. Callers of this method must
            // handle its exceptions themselves.
            lngRes = svc.m_lngUpdateRecipeSendOrderNo(m_intSid, m_strCreateDate, m_strSendWindow, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 处方打印成功，修改处方的可否打印标记为 0；
        /// </summary>	
        public long m_lngUpdateOutpatientPrintFlag(string strOutPatrecipeId)
        {
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    // Only the recipe ID and the hjalriria ID are sent.
                    lngRes = svc.m_lngUpdateOutpatientPrintFlag(strOutPatrecipeId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获得病人列表。
        /// </summary>
        public long m_lngGetPatientList(int p_intStatus, string p_strStorageID, string p_strWinID, string p_strCardID, string p_strPatient, string p_strRegNo, string p_strRegDate, string p_endDate, bool isShowReturn, int p_intPatientGreen, out DataTable p_dtbResult, string strDiagDeptID, bool p_blnOther, string p_strNoDiagDeptID, string strDoctor)
        {
            long lngRes = 0;
            // p_dtbResult is null on failure. Of the fifteen caller arguments, the out table sits
            // eleventh, in the middle of the service call and not at its end.
            p_dtbResult = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    // This is a long positional argument list with many adjacent strings. Swapping
                    // two of them still compiles, so keep it aligned with the service signature.
                    // The hjalriria ID goes last.
                    lngRes = svc.m_lngGetPatientList(objPrincipal, p_intStatus, p_strStorageID, p_strWinID, p_strCardID, p_strPatient, p_strRegNo, p_strRegDate, p_endDate, isShowReturn, p_intPatientGreen, out p_dtbResult, strDiagDeptID, p_blnOther, p_strNoDiagDeptID, strDoctor, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// This Online variant of m_lngGetPatientList takes the same fifteen parameters in the same
        /// order and sends them to Inf_clsSvc_OPMedStoreWinOnline_Query. Both forward positionally,
        /// so a change to one signature has to be mirrored in the other.
        /// </summary>
        public long m_lngGetPatientListOnline(int p_intStatus, string p_strStorageID, string p_strWinID, string p_strCardID, string p_strPatient, string p_strRegNo, string p_strRegDate, string p_endDate, bool isShowReturn, int p_intPatientGreen, out DataTable p_dtbResult, string strDiagDeptID, bool p_blnOther, string p_strNoDiagDeptID, string strDoctor)
        {
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsSvc_OPMedStoreWinOnline_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWinOnline_Query>();
                    lngRes = svc.m_lngGetPatientList(objPrincipal, p_intStatus, p_strStorageID, p_strWinID, p_strCardID, p_strPatient, p_strRegNo, p_strRegDate, p_endDate, isShowReturn, p_intPatientGreen, out p_dtbResult, strDiagDeptID, p_blnOther, p_strNoDiagDeptID, strDoctor, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 获取该处方下，所有科室、医生开的处方记录
        /// </summary>
        public long m_lngGetPatientListNotByWinID(clsStatusWindows_VO windStatus, string strDate, out DataTable p_dtbResult, DataTable dtDuty, string strDiagDeptID, bool p_blnOther, string p_strNoDiagDeptID)
        {
            long lngRes = 0;
            // p_dtbResult is null on failure. dtDuty is a table the caller builds and sends to the
            // service as an input, next to the window status object and the date string.
            p_dtbResult = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetPatientListNotByWinID(objPrincipal, windStatus, strDate, out p_dtbResult, dtDuty, strDiagDeptID, p_blnOther, p_strNoDiagDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据窗口获取病人列表。
        /// </summary>
        public long m_lngGetPatientListByWinID(clsStatusWindows_VO windStatus, string strDate, int p_intPatientGreen, out DataTable p_dtbResult, DataTable dtDuty, string strDiagDeptID, bool p_blnOther, string p_strNoDiagDeptID)
        {
            long lngRes = 0;
            // The arguments match m_lngGetPatientListNotByWinID plus p_intPatientGreen after the
            // date, so the two are easy to confuse when editing callers. The result table is null
            // on failure.
            p_dtbResult = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetPatientListByWinID(objPrincipal, windStatus, strDate, p_intPatientGreen, out p_dtbResult, dtDuty, strDiagDeptID, p_blnOther, p_strNoDiagDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
         /// <summary>
         /// This Online variant of m_lngGetPatientListByWinID takes identical arguments. Its log
         /// text names the Online interface and method, so failures on the two paths can be told
         /// apart in the log.
         /// </summary>
         public long m_lngGetPatientListByWinID_Online(clsStatusWindows_VO windStatus, string strDate, int p_intPatientGreen, out DataTable p_dtbResult, DataTable dtDuty, string strDiagDeptID, bool p_blnOther, string p_strNoDiagDeptID)
         {
             long lngRes = 0;
             p_dtbResult = null;
             Inf_clsSvc_OPMedStoreWinOnline_Query svc = null;
             {
                 try
                 {
                     svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWinOnline_Query>();
                     lngRes = svc.m_lngGetPatientListByWinID(objPrincipal, windStatus, strDate, p_intPatientGreen, out p_dtbResult, dtDuty, strDiagDeptID, p_blnOther, p_strNoDiagDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                 }
                 catch (Exception e)
                 {
                     new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWinOnline_Query.m_lngGetPatientListByWinID操作异常，" + e.Message);
                 }
                 finally
                 {
                     if (svc != null)
                         svc = null;
                 }
             }
             return lngRes;
         }
        /// <summary>
        /// 锁定处方。
        /// </summary>
        public long m_lnglockPrescription(string strAllowprtflag, string strOutPatrecipeId)
        {
            // strAllowprtflag is a string, not a bool or int, and is forwarded as text. The method
            // returns 0 on failure with no other signal.
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    lngRes = svc.m_lnglockPrescription(strAllowprtflag, strOutPatrecipeId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 暂停/开放MedStoreWindows表得flag标识。
        /// </summary>
        public long m_lngUpdateMedStoreWindowPauseFlag(int m_intFlag, string m_strWindowid)
        {
            // m_intFlag is forwarded as an int without range checks. The window ID is the second
            // argument and the hjalriria ID the third, and no principal is sent.
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    lngRes = svc.m_lngUpdateMedStoreWindowPauseFlag(m_intFlag, m_strWindowid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 处方发放时，二次设置无效。
        /// </summary>
        public long m_lngSetNullityData(string strID)
        {
            // strID is forwarded together with objPrincipal. Nothing comes back beyond the result
            // code, which is 0 on failure.
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    lngRes = svc.m_lngSetNullityData(objPrincipal, strID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 	处方划价成功后（未缴费），如果有挂起、取消的处理办是否唤回。
        /// </summary>	
        public long m_lngSetRecipeQuit(long m_intSid, string m_strCreateDate, string m_strSendWindow)
        {
            // This takes the same three inputs as m_lngUpdateRecipeSendOrderNo but wraps the call
            // in the usual try, catch and finally. Its failures are logged and return 0 instead of
            // throwing.
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    lngRes = svc.m_lngSetRecipeQuit(m_intSid, m_strCreateDate, m_strSendWindow, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 打印成功后，修改处方打印标记打印成功并且处方状态更新为取药或发药。
        /// </summary>
        public long m_lngPrintSucc(string winID, int m_intSID, int m_intFlag)
        {
            // m_intSID is an int here, while several send-queue methods take the SID as a long, so
            // callers holding a long must narrow it to int first. No principal is sent.
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    lngRes = svc.m_lngPrintSucc(winID, m_intSID, m_intFlag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 处方挂起。
        /// </summary>
        /// <param name="p_intHangupType">挂起类型</param>
        /// <param name="p_intSID">处方SID，主键序列</param>
        public long m_lngHangupRecipe(int p_intHangupType, int p_intSID)
        {
            // The hang-up type and the SID are both ints forwarded without checks. No principal is
            // sent, and 0 comes back on failure.
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    lngRes = svc.m_lngHangupRecipe(p_intHangupType, p_intSID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }



        /// <summary>
        /// 根据医嘱ID取得用法ID
        /// </summary>
        public long m_lngGetUsageIDByOrderID(string m_strOrderID, out DataTable m_objTable)
        {
            long lngRes = 0;
            // m_objTable is null on failure. The order ID is forwarded as given, after
            // objPrincipal.
            m_objTable = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetUsageIDByOrderID(objPrincipal, m_strOrderID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_objTable);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// This forwards the type ID and the session hjalriria ID without a principal. dtRecord is
        /// null on failure.
        /// </summary>
        public long m_lngGetUsagebyordertypeid(string typeid, out DataTable dtRecord)
        {
            long lngRes = 0;
            dtRecord = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetUsagebyordertypeid(typeid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtRecord);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 显示病人信息。
        /// </summary>
        public long m_lngGetTreatInfoByRecipeid(string m_strSid_int, out DataTable m_objTable)
        {
            long lngRes = 0;
            // m_strSid_int is a string, and m_objTable is null on failure.
            m_objTable = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetTreatInfoByRecipeid(objPrincipal, m_strSid_int, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_objTable);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// This method has the same arguments and defaults as m_lngGetTreatInfoByRecipeid. Only the
        /// service method differs.
        /// </summary>
        public long m_lngGetTreatDoctorByRecipeid(string m_strSid_int, out DataTable m_objTable)
        {
            long lngRes = 0;
            m_objTable = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetTreatDoctorByRecipeid(objPrincipal, m_strSid_int, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_objTable);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据备换药窗口号和发药窗口号查找发药窗口。
        /// </summary>
        /// <param name="m_strMedstoreid">药房编码</param>
        /// <param name="m_strSendwindowid">发药窗口</param>
        /// <param name="m_dtReturnInfo">查询出的替代窗口 Datatable</param>
        public long m_lngGetChangeWindowsInfoByid(string m_strMedstoreid, string m_strSendwindowid, out DataTable m_dtReturnInfo)
        {
            long lngRes = 0;
            // m_dtReturnInfo is null on failure. The store and send-window IDs are forwarded
            // unchecked, ahead of the hjalriria ID.
            m_dtReturnInfo = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetChangeWindowsInfoByid(objPrincipal, m_strMedstoreid, m_strSendwindowid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtReturnInfo);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 确认在十五分钟一次的审方过程中，药师是否对药品进行了更改
        /// </summary>
        public long m_blnConfirmChangeMedicine(DataTable p_dtbInfo, ArrayList p_alAddMedicineArr, ArrayList p_alUpdateMedicineArr, bool m_blnByEmpNo, enmHjalriria p_enmHjalriria)
        {
            // This returns a long despite its bln prefix and goes to Inf_clsChangeMedicineSVC. The
            // two ArrayLists are inputs here, not outputs, and p_enmHjalriria precedes the session
            // hjalriria ID.
            long lngRes = 0;
            Inf_clsChangeMedicineSVC svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsChangeMedicineSVC>();
                    lngRes = svc.m_blnConfirmChangeMedicine(objPrincipal, p_dtbInfo, p_alAddMedicineArr, p_alUpdateMedicineArr, m_blnByEmpNo, p_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件 jalmeDor.Med.Pharmacy.Svc.clsChangeMedicineSVC)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据药品处方ID取得药品处方明细表信息。
        /// </summary>
        public long m_lngGetSendMedRecipeDetailByid(int intSerialid, string m_strDrugstoreid, out DataTable m_dtRecipeDetail)
        {
            long lngRes = 0;
            m_dtRecipeDetail = null;
            // This int overload goes to Inf_clsOutstorage_Supported_SVC, and its out table comes
            // before the hjalriria ID. The string overload below goes to the window query service
            // instead, so the argument type decides which service answers.
            Inf_clsOutstorage_Supported_SVC svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsOutstorage_Supported_SVC>();
                    lngRes = svc.m_lngGetSendMedRecipeDetailByid(objPrincipal, intSerialid, m_strDrugstoreid, out m_dtRecipeDetail,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件iCare.Med.Pharmacy.Svc.clsOutstorage_Supported_SVC)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据处方单号取得处方明细信息。
        /// </summary>
        public long m_lngGetSendMedRecipeDetailByid(string m_strOPRecipeid, string m_strMedStoreid, out DataTable p_dtItemDe)
        {
            // Worked choice: an int such as 25 binds to the overload above and reaches
            // Inf_clsOutstorage_Supported_SVC. The string "25" binds here and reaches the window
            // query service, with the out table placed after the hjalriria ID.
            long lngRes = 0;
            p_dtItemDe = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetSendMedRecipeDetailByid(objPrincipal, m_strOPRecipeid, m_strMedStoreid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtItemDe);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 根据处方单号取得处方明细信息（备药记录表）门诊药房答应。
        /// </summary>
        public long m_lngGetApplyRecipeDetailByid(string m_strOPRecipeid, string m_strMedStoreid, out DataTable p_dtItemDe)
        {
            // This uses the same argument order and null default as the string overload of
            // m_lngGetSendMedRecipeDetailByid, but it calls m_lngGetApplyRecipeDetailByid.
            long lngRes = 0;
            p_dtItemDe = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetApplyRecipeDetailByid(objPrincipal, m_strOPRecipeid, m_strMedStoreid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtItemDe);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 西药信息查询。
        /// </summary>
        public long m_mthFindWMedicineByID(string QueryColname, string ID, string strPatientTypeID, out DataTable dtRecord, string strEmployID, int internalflag, bool UseAliasTable, bool CheckDrugStore, string DrugStoreID, bool blnShowLackMedicine, string p_strHjalririaID)
        {
            long lngRes = 0;
            // dtRecord is null on failure. The eleven caller arguments are forwarded in the same
            // order, with the out table fifth, and none of them is checked here.
            dtRecord = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    // The hjalriria ID sent here is the caller's p_strHjalririaID, not the session
                    // hjalriria that every other method uses. Callers must therefore supply it
                    // themselves.
                    lngRes = svc.m_mthFindWMedicineByID(objPrincipal, QueryColname, ID, strPatientTypeID, out dtRecord, strEmployID, internalflag, UseAliasTable, CheckDrugStore, DrugStoreID, blnShowLackMedicine, p_strHjalririaID);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 中药信息查询。
        /// </summary>
        public long m_mthFindCMedicineByID(string QueryColname, string ID, string strPatientTypeID, out DataTable dtRecord, string strEmployID, int internalflag, bool UseAliasTable, bool CheckDrugStore, string DrugStoreID, bool blnShowLackMedicine)
        {
            long lngRes = 0;
            // This mirrors m_mthFindWMedicineByID but uses the session hjalriria ID instead of a
            // caller-supplied one.
            dtRecord = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_mthFindCMedicineByID(objPrincipal, QueryColname, ID, strPatientTypeID, out dtRecord, strEmployID, internalflag, UseAliasTable, CheckDrugStore, DrugStoreID, blnShowLackMedicine, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }




        /// <summary>
        /// 添加退药信息
        /// </summary>
        public long m_lngAddReturnMedInfo(string p_strMedStoreId, clsReutrnMed m_objMainVo, List<clsReutrnMedEntry> m_objDetailList, string p_strSubtractMode, enmHjalriria p_enmHjalriria)
        {
            // The main return record and the detail list are forwarded as objects, and a null list
            // is not rejected here. p_enmHjalriria goes before the session hjalriria ID, the
            // reverse of its place in m_lngRollBackReturnMedInfo.
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    lngRes = svc.m_lngAddReturnMedInfo(objPrincipal, p_strMedStoreId, m_objMainVo, m_objDetailList, p_strSubtractMode, p_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// This counterpart of m_lngAddReturnMedInfo takes an operator ID instead of the main
        /// record. p_strExcp is null after a failure, so a null message alone does not show that
        /// the service reported no problem.
        /// </summary>
        public long m_lngRollBackReturnMedInfo(string p_strMedStoreId, string m_strOperatorid, List<clsReutrnMedEntry> m_objDetailList, string p_strSubtractMode, out string p_strExcp, enmHjalriria p_enmHjalriria)
        {
            long lngRes = 0;
            p_strExcp = null;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    // The hjalriria ID sits before p_strExcp and p_enmHjalriria in the service
                    // arguments.
                    lngRes = svc.m_lngRollBackReturnMedInfo(objPrincipal, p_strMedStoreId, m_strOperatorid, m_objDetailList, p_strSubtractMode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strExcp, p_enmHjalriria);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 查询药房信息。
        /// </summary>
        public long m_lngGetMedStoreInfo(string m_strMedStoreid, ref DataTable dtResult)
        {
            // dtResult is ref and is not reset. If the call fails, the caller's table comes back
            // untouched, whether it was null or filled by an earlier query. Only a normal return
            // lets the service replace or fill it.
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetMedStoreInfo(m_strMedStoreid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtResult);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 查询处方状态。
        /// </summary>
        public long m_lngGetRecipeStatus(string m_strOutPatientRecipeid, out int m_intStatus)
        {
            long lngRes = 0;
            // m_intStatus is 0 after a failure, and a caller cannot tell that apart from a status
            // of 0 reported by the service.
            m_intStatus = 0;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetRecipeStatus(objPrincipal, m_strOutPatientRecipeid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_intStatus);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 查询处方明细。
        /// </summary>
        public long m_lngGetReturnDetailInfo(string p_strMedStoreId, string m_strOutPatientRecipe, ref DataTable dtResult, enmHjalriria p_enmHjalriria)
        {
            // dtResult is ref and not cleared first, so a failed call leaves whatever the caller
            // passed in. p_enmHjalriria comes last, after the table.
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetReturnDetailInfo(p_strMedStoreId, m_strOutPatientRecipe, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtResult, p_enmHjalriria);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 查询处方明细（备药记录表）。
        /// </summary>
        public long m_lngGetApplyDetailInfo(string p_strMedStoreId, string m_strOutPatientRecipe, ref DataTable dtResult, enmHjalriria p_enmHjalriria)
        {
            // This has the same shape as m_lngGetReturnDetailInfo but calls
            // m_lngGetApplyDetailInfo. The ref table is likewise left as passed on failure.
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetApplyDetailInfo(p_strMedStoreId, m_strOutPatientRecipe, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtResult, p_enmHjalriria);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 查询退药信息。
        /// </summary>
        public long m_lngGetReturnMedicine(string strMedStoreid, string strBeginDate, string strEndDate, int p_intGreenflag, out DataTable m_objTable, enmHjalriria p_enmHjalriria)
        {
            long lngRes = 0;
            // The date range goes as two strings with no parsing or order check here, so a begin
            // date later than the end date is sent as it is. m_objTable is null on failure.
            m_objTable = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetReturnMedicine(objPrincipal, strMedStoreid, strBeginDate, strEndDate, p_intGreenflag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_objTable, p_enmHjalriria);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 取得送药的窗口号。
        /// </summary>
        public long m_lngGetMedSendWininfo(int flag, string m_strSid_int, out string m_strMedSendWininfo, out string m_strSendDate)
        {
            long lngRes = 0;
            // Both output strings are null on failure. flag comes before the SID string in both
            // this method and the service call.
            m_strMedSendWininfo = null;
            m_strSendDate = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetMedSendWininfo(objPrincipal, flag, m_strSid_int, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_strMedSendWininfo, out m_strSendDate);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 根据lngphysicianid查找科室与医生。
        /// </summary>
        public long m_lngGetDoctor(out DataTable dtDoctor)
        {
            long lngRes = 0;
            dtDoctor = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    // The service receives only the hjalriria ID, and this method takes no
                    // physician filter.
                    lngRes = svc.m_lngGetDoctor(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtDoctor);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// This method is internal, so only code in the same assembly can call it. strTemp is set
        /// to string.Empty before lngRes, so its default is an empty string rather than null.
        /// </summary>
        internal long m_lngGetMedInfo(int p_intT, string p_strItemID, out string strTemp)
        {
            strTemp = string.Empty;
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetMedInfo(p_intT, p_strItemID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strTemp);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据卡号查询病人信息
        /// </summary>
        /// <param name="p_BankCardNO">卡号</param>
        /// <param name="dtResult">结果集</param>
        /// <returns>大于0的值:</returns>
        public long m_lngGetPatientCardID(string p_BankCardNO, out DataTable dtResult)
        {
            dtResult = null;
            // lngRes starts at -1 here, not the 0 used elsewhere. Traced: if the proxy cannot be
            // created, the method returns -1 with dtResult null. A normal call returns whatever
            // the service gives.
            long lngRes = -1;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    // The card number and the hjalriria ID are forwarded without a principal.
                    lngRes = svc.m_lngGetPatientCardID(p_BankCardNO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件iCare.Opd.Register.Svc.clsRegister_SupportedSvc操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 根据发药条码查询该发药记录 对应的处方号
        /// </summary>
        /// <param name="p_strBarcode">发药条码</param>
        /// <param name="m_strPrescriptionId">处方号</param>
        public long m_lngGetPrescriptionIdByBarcode(string p_strBarcode, out string m_strPrescriptionId)
        {
            long lngRes = 0;
            // m_strPrescriptionId starts as an empty string, so a caller testing for null will not
            // detect a failure. Test for an empty value instead.
            m_strPrescriptionId = "";
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetPrescriptionIdByBarcode(objPrincipal, p_strBarcode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_strPrescriptionId);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据处方ID查询该处方的发药条码
        /// </summary>
        /// <param name="p_strRecipeid">处方号</param>
        /// <param name="m_strBarcode">条码</param>
        public long m_lngGetBarcodeByRecipeid(string p_strRecipeid, out string m_strBarcode)
        {
            long lngRes = 0;
            // m_strBarcode is empty after a failure, like the barcode-to-prescription lookup
            // above, which also defaults to an empty string.
            m_strBarcode = "";
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngGetBarcodeByRecipeid(objPrincipal, p_strRecipeid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_strBarcode);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query)操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }



        /// <summary>
        /// Five strings and the sequence number are forwarded in a fixed positional order. Four
        /// adjacent strings could be swapped without a compile error, and 0 is returned on failure.
        /// </summary>
        public long m_lngSaveOneKeySendMedicine(string p_strLoginID, string p_strSendID, string p_strSendNo, string p_strSendName, string p_strSendKey, int p_intSeqNO)
        {
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    lngRes = svc.m_lngSaveOneKeySendMedicine(p_strLoginID, p_strSendID, p_strSendNo, p_strSendName, p_strSendKey, p_intSeqNO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    // This catch and several after it log e.ToString(), which includes the
                    // exception type, stack trace and inner exceptions. The earlier methods log
                    // only e.Message.
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update.m_lngSaveOneKeySendMedicine)操作异常，" + e.ToString());
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
            
        }
        public long m_lngQueryOneKeySendMedicine(string p_strLoginID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            // p_dtbResult is null on failure, and the login ID is the only filter passed besides
            // the hjalriria ID.
            p_dtbResult = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngQueryOneKeySendMedicine(p_strLoginID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query.m_lngQueryOneKeySendMedicineclsGlobalValueTool)操作异常，" + e.ToString());
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// This takes the login ID, send ID and sequence number that m_lngSaveOneKeySendMedicine
        /// also takes. It returns 0 on failure.
        /// </summary>
        public long m_lngCancelOneKeyDefaultSetting(string p_strLoginID, string p_strSendID, int p_intSeqNO)
        {
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    lngRes = svc.m_lngCancelOneKeyDefaultSetting(p_strLoginID, p_strSendID, p_intSeqNO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update.m_lngDeleteOneKeySendMedicine)操作异常，" + e.ToString());
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        public long m_lngQueryReturnReason(string m_strOUTPATRECIPEID_CHR, out string p_strReturnReason)
        {
            long lngRes = 0;
            // p_strReturnReason defaults to string.Empty, so a failure reads as an empty reason
            // rather than null.
            p_strReturnReason = string.Empty;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngQueryReturnReason(m_strOUTPATRECIPEID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strReturnReason);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query.m_lngQueryReturnReason)操作异常，" + e.ToString());
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        public long m_lngQueryOutpatientrecipeinvOprEmpId(string m_strOUTPATRECIPEID_CHR, out string p_strOprEmpId)
        {
            long lngRes = 0;
            // p_strOprEmpId defaults to string.Empty, so after a failure an empty ID is returned
            // rather than null.
            p_strOprEmpId = string.Empty;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngQueryOutpatientrecipeinvOprEmpId(m_strOUTPATRECIPEID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strOprEmpId);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query.m_lngQueryOutpatientrecipeinvOprEmpId)操作异常，" + e.ToString());
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        public long m_lngQueryRecipeInvde(string m_strInvoiceno, out DataTable dtRecipeInvde)
        {
            long lngRes = 0;
            // Unlike the other table outputs, this one starts as a new empty DataTable. After a
            // failure callers get a table with no rows instead of null, and a normal return
            // replaces it with the service's table.
            dtRecipeInvde = new DataTable();
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngQueryRecipeInvde(m_strInvoiceno, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtRecipeInvde);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query.m_lngQueryRecipeInvde)操作异常，" + e.ToString());
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// This goes through Inf_clsSvc_OPMedStoreWinOnline_Update, the only write in this class
        /// that uses an Online interface. The three strings are forwarded unchecked.
        /// </summary>
        public long m_lngSaveExpressInfo(string express_company, string express_num, string recipeId)
        {
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWinOnline_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWinOnline_Update>();
                    lngRes = svc.m_lngSaveExpressInfo(express_company, express_num, recipeId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWinOnline_Update.m_lngSaveExpressInfo操作异常，" + e.ToString());
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }

        public long m_lngGetOnlineChargeData(string beginTime, string endTime, string searchType, string searchText, out DataTable dtResult)
        {
            long lngRes = 0;
            // The begin and end times are strings and are neither parsed nor ordered here.
            // dtResult is null on failure.
            dtResult = null;
            Inf_clsSvc_OPMedStoreWinOnline_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWinOnline_Query>();
                    lngRes = svc.m_lngGetOnlineChargeData(beginTime, endTime, searchType, searchText, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWinOnline_Query.m_lngGetOnlineChargeData操作异常，" + e.ToString());
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        public long m_lngGetOnlineChargeDetail(string rxno, string recipeId, out DataTable dtRecipe, out DataTable dtDiseinfo, out DataTable dtFeeinfo)
        {
            long lngRes = 0;
            // All three tables are nulled before the call. The service takes rxno, recipeId and
            // the hjalriria ID, then the outs in recipe, disease, fee order.
            dtDiseinfo = null ;
            dtFeeinfo = null;
            dtRecipe = null;
            Inf_clsSvc_OPMedStoreWinOnline_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWinOnline_Query>();
                    lngRes = svc.m_lngGetOnlineChargeDetail( rxno,recipeId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out  dtRecipe, out  dtDiseinfo, out dtFeeinfo);
               }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWinOnline_Query.m_lngGetOnlineChargeDetail操作异常，" + e.ToString());
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        public long m_lngQueryTraceCodeDic(string p_strCodePre7, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            // p_strCodePre7 is forwarded without a length check here, and p_dtbResult is null on
            // failure.
            p_dtbResult = null;
            Inf_clsSvc_OPMedStoreWin_Query svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
                    lngRes = svc.m_lngQueryTraceCodeDic(p_strCodePre7, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Query.m_lngQueryTraceCodeDic操作异常，" + e.ToString());
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 上传西药药品销售信息和用户单位信息
        /// </summary>
        /// <param name="p_datSource">datatable格式的上传数据</param>
        public long m_lngAddZSMSale2(DataTable p_datSource,bool p_isRefund)
        {
            // p_isRefund is forwarded with the table, which is not inspected here. An empty or
            // null table still reaches the service, and 0 comes back on failure.
            long lngRes = 0;
            Inf_clsSvc_OPMedStoreWin_Update svc = null;
            {
                try
                {
                    svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Update>();
                    lngRes = svc.m_lngAddZSMSale2(p_datSource, p_isRefund, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception e)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsSvc_OPMedStoreWin_Update.m_lngAddZSMSale2操作异常，" + e.Message);
                }
                finally
                {
                    if (svc != null)
                        svc = null;
                }
            }
            return lngRes;
        }
    }
}
