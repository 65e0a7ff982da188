/*
 * Lets HIS code create, check and cancel lab applications, update their charge status, print
 * barcodes, open the lab report viewer and look up OGTT sub-application IDs. Most methods create
 * an Inf_clsHISLis_Serv proxy through clsServiceProxyFactory on each call and forward their
 * arguments together with the logged-in hjalriria ID from clsGlobalValueTool. The barcode methods
 * instead get an infLIS_OPRInterface from clsHISLIS_InfFactory. The class holds no fields, so
 * calls are independent and need no set-up order. Every bool method turns an exception into a
 * false result plus an error message instead of throwing it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Mt.Lis.Utility;
using jalmeDor.Base.Global;
namespace jalmeDor.Mt.Lis.Gui
{
    /// <summary>
    /// HIS和检验系统的接口类
    /// 调用此类中的方法可以实现相关功能
    /// </summary>
    public class clsHISLis
    {
        #region 公用方法

        /// <summary>
        /// 创建申请单，返回申请单ID，如果创建申请单失败，返回null
        /// 日期：2010-10-08
        /// </summary>
        /// <param name="p_objAppMainInfo">申请单信息</param>
        /// <param name="p_objAppItemArr">申请单项目信息</param>
        /// <param name="p_enumHjalriria">HIS医院类型</param>
        /// <param name="p_strErrorMsg">返回错误信息</param>
        /// <returns>操作是否成功</returns>
        public bool m_blnCreateApplication(clsLisInfAppInfo_VO p_objAppMainInfo,
            ref clsLIsInfApplyItem_VO[] p_objAppItemArr, enmHjalriria p_enumHjalriria,
            out string p_strErrorMsg)
        {
            // Items are grouped by m_strHjalririaID, then by m_strExecDeptID within each hjalriria,
            // with one service call per group. Example: five items, hjalriria A with exec X, X, Y
            // and hjalriria B with exec X, X, give three calls: A/X with 2 items, A/Y with 1, B/X
            // with 2. An empty array makes no call and returns false with a null message. A null
            // array throws inside the try and is reported and logged.
            p_strErrorMsg = null;
            // blnCreate holds the result of the latest service call. Both loops stop at the first
            // false, so a true on return means every group was created.
            bool blnCreate = false;


            try
            {
                // One proxy serves every group of this call.
                Inf_clsHISLis_Serv pServ = clsServiceProxyFactory.
                    Create<Inf_clsHISLis_Serv>();

                // Keys are the items' m_strHjalririaID values. A null ID makes ContainsKey throw
                // ArgumentNullException, which the catch below turns into the error message; the
                // same applies to m_strExecDeptID further down.
                Dictionary<string, List<clsLIsInfApplyItem_VO>> pdicHjalririaApp = new Dictionary<string, List<clsLIsInfApplyItem_VO>>();
                foreach (clsLIsInfApplyItem_VO pLisInfApplyItem in p_objAppItemArr)
                {
                    if (pdicHjalririaApp.ContainsKey(pLisInfApplyItem.m_strHjalririaID))
                    {
                        pdicHjalririaApp[pLisInfApplyItem.m_strHjalririaID].Add(pLisInfApplyItem);
                    }
                    else
                    {
                        //List类型的泛型方法的Add方法只能添加一个元素，需要借助List接受
                        List<clsLIsInfApplyItem_VO> pFormatsList = new List<clsLIsInfApplyItem_VO>();
                        pFormatsList.Add(pLisInfApplyItem);
                        pdicHjalririaApp.Add(pLisInfApplyItem.m_strHjalririaID, pFormatsList);
                    }
                }
                // m_objAPP is reused three ways: first as the hjalriria group, then as each
                // exec-dept subgroup, then as the array the service hands back through ref, which
                // is where the new application IDs are read.
                clsLIsInfApplyItem_VO[] m_objAPP = null;
                //循环保存
                foreach (KeyValuePair<string, List<clsLIsInfApplyItem_VO>> pHjalririaApp in pdicHjalririaApp)
                {
                    m_objAPP = pHjalririaApp.Value.ToArray();
                    // A fresh dictionary for each hjalriria group keeps exec-dept subgroups from
                    // mixing items of different hjalriria.
                    Dictionary<string, List<clsLIsInfApplyItem_VO>> m_dicExecApp = new Dictionary<string, List<clsLIsInfApplyItem_VO>>();
                    foreach (clsLIsInfApplyItem_VO pLisInfApplyItem in m_objAPP)
                    {
                        if (m_dicExecApp.ContainsKey(pLisInfApplyItem.m_strExecDeptID))
                        {
                            m_dicExecApp[pLisInfApplyItem.m_strExecDeptID].Add(pLisInfApplyItem);
                        }
                        else
                        {
                            //List类型的泛型方法的Add方法只能添加一个元素，需要借助List接受
                            List<clsLIsInfApplyItem_VO> pFormatsList = new List<clsLIsInfApplyItem_VO>();
                            pFormatsList.Add(pLisInfApplyItem);
                            m_dicExecApp.Add(pLisInfApplyItem.m_strExecDeptID, pFormatsList);
                        }
                    }
                    foreach (KeyValuePair<string, List<clsLIsInfApplyItem_VO>> pHjalririaApp2 in m_dicExecApp)
                    {
                        // The service may replace this array through ref; only the returned array
                        // is read after the call.
                        m_objAPP = pHjalririaApp2.Value.ToArray();
                        // The hjalriria ID sent is always the global logged-in one; the group key
                        // only decides how items are batched.
                        blnCreate = pServ.m_blnCreateApplication(p_objAppMainInfo,
                            clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref m_objAPP,
                            p_enumHjalriria, out p_strErrorMsg);
                        // Nothing here undoes groups already sent. Their items keep the IDs
                        // already copied back, and p_strErrorMsg holds the failing call's message.
                        // Example: in the A/X, A/Y, B/X case, if A/Y fails, the A/X items carry
                        // IDs while A/Y and B/X are never sent.
                        if (blnCreate == false)
                        {
                            break;
                        }
                        else
                        {

                            // Each new ID goes onto the caller's item with the same
                            // m_strORDERDICID_CHR and m_strSOURCEEXTENSIONID_VCHR. The search
                            // covers the whole input array, not just this group, and the first
                            // match takes the ID. A later item with the same pair keeps its old
                            // value.
                            foreach (clsLIsInfApplyItem_VO objApp in m_objAPP)
                            {
                                foreach (clsLIsInfApplyItem_VO objOldApp in p_objAppItemArr)
                                {
                                    if (objApp.m_strORDERDICID_CHR == objOldApp.m_strORDERDICID_CHR && objApp.m_strSOURCEEXTENSIONID_VCHR == objOldApp.m_strSOURCEEXTENSIONID_VCHR)
                                    {
                                        objOldApp.m_strAPPLICATION_ID_CHR = objApp.m_strAPPLICATION_ID_CHR;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // The inner break only leaves the exec-dept loop; this check stops the
                    // hjalriria loop as well.
                    if (blnCreate == false)
                    {
                        break;
                    }

                }
            }
            catch (Exception err)
            {
                // Any message the service set earlier is replaced by the exception text, and the
                // full error is written to the detail log.
                p_strErrorMsg = err.Message;
                clsLogText pLogText = new clsLogText();
                pLogText.LogDetailError(err, true);
                blnCreate = false;
            }
            return blnCreate;
        }

        /// <summary>
        /// 判断申请单是否可以被作废
        /// 日期：2010-10-08
        /// </summary>
        /// <param name="p_objApplVO">申请单信息</param>
        /// <param name="p_blnCanInvalid">返回是否可以被作废</param>
        /// <param name="p_enumHjalriria">HIS医院类型</param>
        /// <param name="p_strErrorMsg">返回错误信息</param>
        /// <returns></returns>
        /// <remarks>
        /// 如果检验申请单已经被执行之后就不能被作废！！
        /// </remarks>
        public bool m_blnCanInvalidApplication(clsInfInvalidApplication_VO p_objApplVO,
            out bool p_blnCanInvalid, enmHjalriria p_enumHjalriria, out string p_strErrorMsg)
        {
            // The outs are set first so they have defined values even if creating the proxy
            // throws. p_objApplVO is passed on as it is, null included.
            p_strErrorMsg = null;
            p_blnCanInvalid = false;
            // The return value only says whether the check ran; p_blnCanInvalid carries the
            // answer. For example, true with p_blnCanInvalid false means the check succeeded and
            // the application must not be cancelled. pblnRtn starts true, but the service result
            // or the catch always overwrites it.
            bool pblnRtn = true;

            try
            {
                Inf_clsHISLis_Serv pServ = clsServiceProxyFactory.
                    Create<Inf_clsHISLis_Serv>();

                // Argument order here is VO, hjalriria ID, out flag, enum. It differs from the
                // other service methods, so keep it when editing.
                pblnRtn = pServ.m_blnCanInvalidApplication(p_objApplVO,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    out p_blnCanInvalid, p_enumHjalriria, out p_strErrorMsg);

            }
            catch (Exception err)
            {
                // A failed check reports "cannot cancel", so a caller that reads only the flag
                // does not go on to cancel.
                p_blnCanInvalid = false;
                p_strErrorMsg = "判断申请单状态失败！" + err.Message;

                clsLogText pLogText = new clsLogText();
                pLogText.LogError(err);
                pblnRtn = false;
            }
            return pblnRtn;
        }

        /// <summary>
        /// 申请单作废
        /// 日期：2010-10-08
        /// </summary>
        /// <param name="p_objApplVO">申请单信息</param>
        /// <param name="p_enumHjalriria">HIS医院类型</param>
        /// <param name="p_strErrorMsg">返回错误信息</param>
        /// <returns>操作是否成功</returns>
        /// <remarks>
        /// 如果检验申请单已经被执行之后就不能被作废！！
        /// </remarks>
        public bool m_blnInvalidApplication(clsInfInvalidApplication_VO p_objApplVO,
            enmHjalriria p_enumHjalriria, out string p_strErrorMsg)
        {
            p_strErrorMsg = null;
            bool blnInvalid = false;

            // A null VO returns before any proxy is created.
            if (p_objApplVO == null)
            {
                p_strErrorMsg = "参数不正确！";
                blnInvalid = false;
                return blnInvalid;
            }

            try
            {
                Inf_clsHISLis_Serv pServ = clsServiceProxyFactory.
                    Create<Inf_clsHISLis_Serv>();

                // Here the enum comes before the hjalriria ID, unlike m_blnCreateApplication.
                blnInvalid = pServ.m_blnInvalidApplication(p_objApplVO,
                        p_enumHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                        out p_strErrorMsg);

            }
            catch (Exception err)
            {
                // This catch writes no log; only the returned message carries the failure.
                p_strErrorMsg = "作废申请单失败！" + err.Message;
                blnInvalid = false;
            }
            return blnInvalid;
        }

        /// <summary>
        /// 根据ExcuteID判断申请单是否可以被作废
        /// 日期：2010-10-08
        /// </summary>
        /// <param name="p_objApplOrderVO"></param>
        /// <param name="p_enumHjalriria"></param>
        /// <param name="p_blnCanInvalid"></param>
        /// <param name="p_strErrorMsg"></param>
        /// <returns></returns>
        public bool m_blnCanInvalidApplicationByExcuteID(clsInfInvalidOrder_VO p_objApplOrderVO,
             enmHjalriria p_enumHjalriria, out bool p_blnCanInvalid, out string p_strErrorMsg)
        {
            // The log object is created up front, also on the null-argument path, but it is used
            // only in the catch.
            clsLogText pLogText = new clsLogText();

            p_strErrorMsg = null;
            p_blnCanInvalid = false;
            // pblnRtn starts false here. Every path that reaches the service overwrites it.
            bool pblnRtn = false;

            if (p_objApplOrderVO == null)
            {
                p_strErrorMsg = "参数不正确！";
                p_blnCanInvalid = false;
                pblnRtn = false;
                return pblnRtn;
            }

            try
            {
                Inf_clsHISLis_Serv pServ = clsServiceProxyFactory.
                    Create<Inf_clsHISLis_Serv>();

                // Order is VO, enum, hjalriria ID, then the two outs. This matches
                // m_blnInvalidApplicationByExcuteID.
                pblnRtn = pServ.m_blnCanInvalidApplicationByExcuteID(p_objApplOrderVO,
                    p_enumHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    out p_blnCanInvalid, out p_strErrorMsg);

            }
            catch (Exception err)
            {
                p_blnCanInvalid = false;
                p_strErrorMsg = "判断申请单状态失败！" + err.Message;

                pLogText.LogError(err);
                pblnRtn = false;
            }
            return pblnRtn;
        }

        /// <summary>
        /// 根据医嘱作废检验申请单
        /// 日期：2010-10-08
        /// </summary>
        /// <param name="p_objApplOrderVO">医嘱作废信息</param>
        /// <param name="p_enumHjalriria">HIS医院类型</param>
        /// <param name="p_strErrorMsg">返回错误信息</param>
        /// <returns>操作是否成功</returns>
        /// <remarks>
        /// 如果检验申请单已经被执行之后就不能被作废！！
        /// </remarks>
        public bool m_blnInvalidApplicationByExcuteID(clsInfInvalidOrder_VO p_objApplOrderVO,
            enmHjalriria p_enumHjalriria, out string p_strErrorMsg)
        {
            p_strErrorMsg = null;
            bool blnInvalid = false;

            if (p_objApplOrderVO == null)
            {
                p_strErrorMsg = "参数不正确！";
                blnInvalid = false;
                return blnInvalid;
            }

            try
            {
                Inf_clsHISLis_Serv pServ = clsServiceProxyFactory.
                    Create<Inf_clsHISLis_Serv>();

                blnInvalid = pServ.m_blnInvalidApplicationByExcuteID(p_objApplOrderVO,
                        p_enumHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                        out p_strErrorMsg);

            }
            catch (Exception err)
            {
                // Exceptions only produce a message here, without a log entry.
                p_strErrorMsg = "作废医嘱对应检验申请单失败！" + err.Message;
                blnInvalid = false;
            }
            return blnInvalid;
        }

        /// <summary>
        /// 退药作废申请单接口
        /// 日期：2011-01-21
        /// </summary>
        /// <param name="p_strOperatorID"></param>
        /// <param name="p_strOleOrderID"></param>
        /// <param name="p_strNewOrderID"></param>
        /// <param name="p_enumHjalriria"></param>
        /// <param name="p_objAppOrderdicVOArr"></param>
        /// <param name="p_strErrorMsg"></param>
        /// <returns></returns>
        public bool m_blnBounceOrder(string p_strOperatorID, string p_strOleOrderID, string p_strNewOrderID,
            enmHjalriria p_enumHjalriria, ref clsAppUnitOrderdicID_VO[] p_objAppOrderdicVOArr, out string p_strErrorMsg)
        {
            // From here on the error message starts as "" rather than null. A caller that tests
            // for null sees a difference between these methods and the ones above.
            p_strErrorMsg = "";
            bool pblnInvalid = false;

            // Only the operator and old order IDs are required. p_strNewOrderID may be null or
            // empty and is passed through unchanged.
            if (string.IsNullOrEmpty(p_strOperatorID) || string.IsNullOrEmpty(p_strOleOrderID))
            {
                p_strErrorMsg = "参数不正确！";
                pblnInvalid = false;
                return pblnInvalid;
            }

            try
            {
                Inf_clsHISLis_Serv pServ = clsServiceProxyFactory.
                    Create<Inf_clsHISLis_Serv>();

                // p_objAppOrderdicVOArr goes to the service by ref, so the caller receives
                // whatever array comes back, whatever the bool result.
                pblnInvalid = pServ.m_blnBounceOrder(p_strOperatorID, p_strOleOrderID, p_strNewOrderID,
                    p_enumHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_objAppOrderdicVOArr, out p_strErrorMsg);

            }
            catch (Exception err)
            {
                pblnInvalid = false;
                p_strErrorMsg = "作废\\重建相关检验申请单失败！" + err.Message;
                clsLogText pLogText = new clsLogText();
                pLogText.LogDetailError(err, true);
            }
            return pblnInvalid;
        }
        #endregion

        #region 适用于大医院

        /// <summary>
        /// 更新申请单收费状态
        /// 日期：2010-10-08
        /// 备注：该方法适用于大医院，以处方ID为条件更新申请单收费状态
        /// </summary>
        /// <param name="p_objChargeStatusVO">申请单收费状态更新信息</param>
        /// <param name="p_enumHjalriria">HIS医院类型</param>
        /// <param name="p_strErrorMsg">返回错误信息</param>
        /// <returns>操作是否成功</returns>
        public bool m_blnUpdateChargeStatus(clsInfChargeStatus_VO p_objChargeStatusVO,
            LisPatientType p_objPatientType, enmHjalriria p_enumHjalriria, out string p_strErrorMsg)
        {
            p_strErrorMsg = "";
            bool pblnRtn = false;

            // Despite the message text, only the whole VO is tested for null; its fields are not
            // checked here.
            if (p_objChargeStatusVO == null)
            {
                p_strErrorMsg = "更新申请单收费状态-处方ID为空！";
                return pblnRtn;
            }

            try
            {
                Inf_clsHISLis_Serv pServ = clsServiceProxyFactory.
                    Create<Inf_clsHISLis_Serv>();

                // The patient type and enum come before the hjalriria ID, in the same order as the
                // array overload.
                pblnRtn = pServ.m_blnUpdateChargeStatus(p_objChargeStatusVO, p_objPatientType,
                    p_enumHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    out p_strErrorMsg);

            }
            catch (Exception err)
            {
                p_strErrorMsg = "更新申请单收费状态失败！" + err.Message;
                pblnRtn = false;
            }
            return pblnRtn;
        }
        /// <summary>
        /// 更新申请单收费状态
        /// 日期：2010-10-08
        /// 备注：该方法适用于大医院，以处方ID为条件更新申请单收费状态
        /// </summary>
        /// <param name="p_objChargeStatusArr">申请单收费状态更新信息</param>
        /// <param name="p_enumHjalriria">HIS医院类型</param>
        /// <param name="p_strErrorMsg">返回错误信息</param>
        /// <returns>操作是否成功</returns>
        public bool m_blnUpdateChargeStatus(clsInfChargeStatus_VO[] p_objChargeStatusArr,
            LisPatientType p_objPatientType, enmHjalriria p_enumHjalriria, out string p_strErrorMsg)
        {
            p_strErrorMsg = "";
            bool pblnRtn = false;

            // Only a null array is rejected; an empty array still goes to the service.
            if (p_objChargeStatusArr == null)
            {
                p_strErrorMsg = "更新申请单收费状态-处方ID为空！";
                return pblnRtn;
            }

            try
            {
                Inf_clsHISLis_Serv pServ = clsServiceProxyFactory.
                    Create<Inf_clsHISLis_Serv>();

                pblnRtn = pServ.m_blnUpdateChargeStatus(p_objChargeStatusArr, p_objPatientType,
                    p_enumHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    out p_strErrorMsg);

            }
            catch (Exception err)
            {
                p_strErrorMsg = "更新申请单收费状态失败！" + err.Message;
                pblnRtn = false;
            }
            return pblnRtn;
        }

        #endregion

        #region 打条码

        /// <summary>
        /// 打印条码
        /// 日期：2010-10-18
        /// </summary>
        /// <param name="p_strInvoiceNo">发票号</param>
        /// <param name="p_strErrorMsg">返回错误信息</param>
        /// <returns>操作是否成功</returns>
        public bool m_blnPrintApplBarCodeByInvoiceNO(string p_strInvoiceNo,
            enmHjalriria p_enumHjalriria, out string p_strErrorMsg)
        {
            p_strErrorMsg = "";
            bool pblnRtn = false;

            try
            {
                // The implementation comes from clsHISLIS_InfFactory, chosen by the system setting
                // and not by a service proxy. When that yields null, the message holds the prefix
                // followed by the NullReferenceException text.
                infLIS_OPRInterface pServ = clsHISLIS_InfFactory.Create(p_enumHjalriria);
                pblnRtn = pServ.m_blnPrintApplBarCodeByInvoiceNO(p_strInvoiceNo, out p_strErrorMsg);

            }
            catch (Exception err)
            {
                pblnRtn = false;
                p_strErrorMsg = "打印条码失败！\r\n" + err.Message;
            }
            return pblnRtn;
        }

        /// <summary>
        /// HIS打印条码
        /// 日期：2012-03-26
        /// </summary>
        /// <param name="p_strApplicationIDArr">申请单ID数组</param>
        /// <param name="p_strErrorMsg">返回错误信息</param>
        /// <returns>操作是否成功</returns>
        public bool m_blnPrintApplBarcode(string[] p_strApplicationIDArr, enmHjalriria p_enumHjalriria, out string p_strErrorMsg)
        {
            p_strErrorMsg = "";
            bool pblnRtn = false;

            // This overload rejects a null or empty array before calling the factory. The PE
            // variants below pass their input on without this check.
            if (p_strApplicationIDArr == null || p_strApplicationIDArr.Length <= 0)
            {
                pblnRtn = false;
                p_strErrorMsg = "需要打印条码的申请单为空！";
                return pblnRtn;
            }

            try
            {
                infLIS_OPRInterface pServ = clsHISLIS_InfFactory.Create(p_enumHjalriria);
                pblnRtn = pServ.m_blnPrintApplBarcode(p_strApplicationIDArr, out p_strErrorMsg);

            }
            catch (Exception err)
            {
                pblnRtn = false;
                p_strErrorMsg = "打印条码失败！\r\n" + err.Message;
            }
            return pblnRtn;
        }
        /// <summary>
        /// HIS打印条码,入职体检专用
        /// 日期：2012-03-26
        /// </summary>
        /// <param name="p_strApplicationIDArr">申请单ID数组</param>
        /// <param name="p_strMessage">返回错误信息</param>
        /// <returns>操作是否成功</returns>
        public bool m_blnPrintApplBarcodeForPE(string[] p_strApplicationIDArr, enmHjalriria p_enumHjalriria, out string p_strMessage)
        {
            p_strMessage = "";
            bool pblnRtn = false;

            try
            {
                infLIS_OPRInterface pServ = clsHISLIS_InfFactory.Create(p_enumHjalriria);
                // p_strMessage plays the same role as p_strErrorMsg in the other print methods.
                pblnRtn = pServ.m_blnPrintApplBarcodeForPE(p_strApplicationIDArr, out p_strMessage);

            }
            catch (Exception err)
            {
                pblnRtn = false;
                p_strMessage = "打印条码失败！\r\n" + err.Message;
            }
            return pblnRtn;
        }
        /// <summary>
        /// 入职体检专用打印条形码
        /// 补打条码，，根据RegNO
        /// 2014-7-10
        /// </summary>
        /// <param name="p_strRegNO"></param>
        /// <param name="p_enumHjalriria"></param>
        /// <param name="p_strMessage"></param>
        /// <returns></returns>
        public bool m_blnPrintApplBarcodeForPEByRegNO(string p_strRegNO,
           enmHjalriria p_enumHjalriria, out string p_strMessage)
        {
            p_strMessage = "";
            bool pblnRtn = false;

            try
            {
                infLIS_OPRInterface pServ = clsHISLIS_InfFactory.Create(p_enumHjalriria);
                // The RegNO is passed on unchanged, with no emptiness check.
                pblnRtn = pServ.m_blnPrintApplBarcodeForPEByRegNO(p_strRegNO, out p_strMessage);

            }
            catch (Exception err)
            {
                pblnRtn = false;
                p_strMessage = "打印条码失败！\r\n" + err.Message;
            }
            return pblnRtn;
        }
        #endregion
        #region 检验报告
        /// <summary>
        /// 调用检验报告页面，显示报告内容（不需要传入检验小组）
        /// </summary>
        /// <param name="p_strPatientID"></param>
        public void m_mthShowLisReport(string p_strPatientID)
        {
            // A missing patient ID returns silently, without a message box.
            if (string.IsNullOrEmpty(p_strPatientID))
            {
                return;
            }
            try
            {
                using (Process pExecuteEXE = new Process())
                {
                    // The viewer is looked up in lis_rm under the folder of the assembly holding
                    // this class, not the process's startup folder.
                    pExecuteEXE.StartInfo.FileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\lis_rm\\LisResult.exe";
                    // The patient ID is the whole argument string for the viewer.
                    pExecuteEXE.StartInfo.Arguments = p_strPatientID;
                    pExecuteEXE.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    pExecuteEXE.Start();
                    // WaitForExit blocks the calling thread until the viewer closes. The using
                    // block then disposes the Process object.
                    pExecuteEXE.WaitForExit();

                }

            }
            catch (Exception exc)
            {
                // Start failures, such as a missing executable, are only shown to the user and are
                // not logged.
                MessageBox.Show("调用检验报告接口失败，请与系统管理员联系，错误如下：" + Environment.NewLine + exc.Message, "检验结果查询", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }
        }

        #endregion

        #region 其他
        /// <summary>
        /// 根据SP18_application表中ID查询27数据库中对应的子申请单ID[目前仅为OGTT使用，23数据库的血糖流程]
        /// 2015-4-10 添加
        /// </summary>
        /// <param name="p_strApplyId"></param>
        /// <param name="p_strLisApplIDArr"></param>
        /// <returns></returns>
        public long m_lngSelectOGTT_AppId(string p_strApplyId, out string[] p_strLisApplIDArr, enmHjalriria p_enumHjalriria)
        {
            // Non-exception results come straight from the service. An exception is logged and
            // gives 0.
            p_strLisApplIDArr = null;
            long p_lngRes = 0;
            try
            {
                Inf_clsHISLis_Serv pServ = clsServiceProxyFactory.
                    Create<Inf_clsHISLis_Serv>();
                p_lngRes = pServ.m_lngSelectOGTT_AppId(p_strApplyId, out p_strLisApplIDArr, p_enumHjalriria,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception err)
            {
                clsLogText pLogText = new clsLogText();
                pLogText.LogError(err);
                p_lngRes = 0;
            }
            return p_lngRes;

        }

        #endregion

    }
}
