/*
 * Forwards laboratory requests from the client to a clsHISLis object: creating applications,
 * checking and applying invalidation for a whole application or for one order item, returning
 * numbers, updating charge status, printing barcodes, showing a lab report, and looking up OGTT
 * application IDs. Each public method creates its own clsHISLis, passes its arguments through, and
 * hands back the callee's result and out values. No state is kept between calls, so the methods
 * can be called in any order. Exceptions are caught and logged through clsLogText, and the method
 * then returns false (or 0) instead of rethrowing.
 */
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Mt.Lis.Gui;
using jalmeDor.Pub.Utility;
using System;

namespace jalmeDor.Mt.Interface.Client
{
    /// <summary>
    /// LIS交互
    /// </summary>
    public class clsLisInterface
    {
        /// <summary>
        /// 新建申请单，并产生申请单号
        /// </summary>
        /// <param name="p_objAppMainInfo">申请单主体信息</param>
        /// <param name="p_objAppItemArr">申请单项目信息</param>
        /// <param name="p_enumHjalriria">医院代码:（区分手工申请及HIS申请）</param>
        /// <param name=　"p_strErrorMsg">错误描述</param>
        /// <returns>是否申请成功</returns>
        public bool m_blnCreateApplication(
            clsLisInfAppInfo_VO p_objAppMainInfo,            
            ref clsLIsInfApplyItem_VO[] p_objAppItemArr, 
            enmHjalriria p_enumHjalriria,
            ref string p_strErrorMsg)
        {
            // The message is cleared first. If the call fails before clsHISLis writes to it, the
            // caller sees null rather than text left over from an earlier call that used the same
            // variable.
            p_strErrorMsg = null;
            // Stays false unless clsHISLis returns true. A caught exception also ends with false.
            bool blnRes = false;
            try
            {
                // A new instance is made for each call, and nothing from it is kept in this class.
                clsHISLis objLisJalmeDor = new clsHISLis();
                // The caller passes the error message by ref; the callee sets it as an out value.
                // The item array is by ref: the callee may
                // replace it, and the caller keeps whatever it holds when the call returns or
                // throws.
                blnRes = objLisJalmeDor.m_blnCreateApplication(p_objAppMainInfo,                 
                    ref p_objAppItemArr, p_enumHjalriria, out p_strErrorMsg
                    );
                
            }
            catch (Exception e)
            {
                // The exception text is not copied into p_strErrorMsg. The caller gets false with
                // a null message, or whatever the callee wrote before it threw, and has to look in
                // the log for the cause.
                blnRes = false;
                // Logging is the only trace of the failure, because the exception is swallowed
                // here.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogDetailError(e, true);
            }
            return blnRes;
        }

        /// <summary>
        /// 可否作废申请单
        /// </summary>
        /// <param name="p_objApplVO">申请单号</param>
        /// <param name="p_blnCanInvalid">是否可作废</param>
        /// <param name="p_enumHjalriria">医院代码:（区分手工申请及HIS申请）</param>
        /// <param name="p_strErrorMsg">错误描述</param>
        /// <returns>查询操作是否成功</returns>
        public bool m_blnCanInvalidApplication(clsInfInvalidApplication_VO p_objApplVO,
            out bool p_blnCanInvalid,
            enmHjalriria p_enumHjalriria,
            out string p_strErrorMsg)
        {
            // Both outs are preset so they hold defined values if clsHISLis throws before
            // assigning them. In that case the flag reads false.
            p_blnCanInvalid = false;
            p_strErrorMsg = null;
            bool blnRes = false;
            try
            {
                clsHISLis objLisJalmeDor = new clsHISLis();
                // The two results mean different things: the return says whether the query ran,
                // and p_blnCanInvalid says whether the application may be invalidated. Check the
                // return first, because a failed query also leaves the flag false.
                blnRes = objLisJalmeDor.m_blnCanInvalidApplication(
                    p_objApplVO,
                    out p_blnCanInvalid,
                    p_enumHjalriria,
                    out p_strErrorMsg);
                
            }
            catch (Exception e)
            {
                // After a failure, p_blnCanInvalid stays false unless the callee had already set
                // it, so a caller that reads only the flag treats a failed check as "cannot
                // invalidate".
                blnRes = false;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogDetailError(e, true);
            }    
            return blnRes;
        }

        /// <summary>
        /// 根据申请单变更LIS作废状态
        /// </summary>
        /// <param name="p_objApplVO">申请单号</param>
        /// <param name="p_enumHjalriria">医院代码:（区分手工申请及HIS申请）</param>
        /// <param name="p_strErrorMsg">错误描述</param>
        /// <returns>操作是否成功</returns>
        public bool m_blnInvalidApplication(clsInfInvalidApplication_VO p_objApplVO,
            enmHjalriria p_enumHjalriria,
            out string p_strErrorMsg)
        {
            p_strErrorMsg = null;
            bool blnRes = false;
            try
            {
                clsHISLis objLisJalmeDor = new clsHISLis();
                // The invalidation itself is done by clsHISLis. Nothing here calls
                // m_blnCanInvalidApplication first, so the caller decides whether to run that
                // check beforehand.
                blnRes = objLisJalmeDor.m_blnInvalidApplication(
                    p_objApplVO,
                    p_enumHjalriria,
                    out p_strErrorMsg);
                
            }
            catch (Exception e)
            {
                blnRes = false;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogDetailError(e, true);
            }     
            return blnRes;
        }

        /// <summary>
        ///  通过执行编号判断某申请单的某项目能否停嘱
        /// </summary>        
        /// <param name="p_objApplOrderVO">医嘱停止对象</param>
        /// <param name="p_enumHjalriria">医院代码:（区分手工申请及HIS申请）</param>
        /// <param name="p_blnCanInvalid">是否可停嘱</param>  
        /// <returns>操作是否成功</returns> 
        public bool m_blnCanInvalidApplicationByExcuteID(clsInfInvalidOrder_VO p_objApplOrderVO,
            enmHjalriria p_enumHjalriria,
            out bool p_blnCanInvalid,
            out string p_strErrorMsg)
        {
            // The result means the same as in m_blnCanInvalidApplication. Here, though, the
            // hjalriria enum comes before the out flag, so the two methods take their arguments in
            // different orders.
            p_blnCanInvalid = false;
            // As in the application-level check, both outs are preset before the call so they are
            // defined after a caught exception.
            p_strErrorMsg = null;
            bool blnRes = false;

            try
            {
                clsHISLis objLisJalmeDor = new clsHISLis();
                // Targets one order item chosen through clsInfInvalidOrder_VO instead of a whole
                // application. The return reports whether the query ran, and p_blnCanInvalid holds
                // the answer.
                blnRes = objLisJalmeDor.m_blnCanInvalidApplicationByExcuteID(
                    p_objApplOrderVO,
                    p_enumHjalriria,
                    out p_blnCanInvalid,
                    out p_strErrorMsg);
                
            }
            catch (Exception e)
            {
                blnRes = false;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogDetailError(e, true);
            }
            return blnRes;
        }      
    
        /// <summary>
        /// 通过执行编号停止某申请单的某项目
        /// </summary>
        /// <param name="p_objApplOrderVO">医嘱作废对象</param>
        /// <param name="p_enumHjalriria">医院代码:（区分手工申请及HIS申请）</param>
        /// <param name="p_strErrorMsg">错误描述</param>
        /// <returns>操作是否成功</returns>
        public bool m_blnInvalidApplicationByExcuteID(clsInfInvalidOrder_VO p_objApplOrderVO,
                    enmHjalriria p_enumHjalriria,
                    out string p_strErrorMsg)
        {
            p_strErrorMsg = null;
            bool blnRes = false;
            try
            {
                clsHISLis objLisJalmeDor = new clsHISLis();
                // Stops one order item. As in the whole-application version, no can-invalidate
                // check runs here first.
                blnRes = objLisJalmeDor.m_blnInvalidApplicationByExcuteID(
                    p_objApplOrderVO,
                    p_enumHjalriria,
                    out p_strErrorMsg);
                
            }
            catch (Exception e)
            {
                blnRes = false;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogDetailError(e, true);
            }        
            return blnRes;
        }

        /// <summary>
        /// LIS退号
        /// </summary>
        /// <param name="p_strOperatorID">操作员编号</param>
        /// <param name="p_strOleOrderID">原申请单号</param>
        /// <param name="p_strNewOrderID">新申请单号</param>
        /// <param name="p_enumHjalriria">医院代码:（区分手工申请及HIS申请）</param>
        /// <param name="p_objAppOrderdicVOArr">需核对项目</param>
        /// <param name="p_strErrorMsg">错误描述</param>
        /// <returns>操作是否成功</returns>
        public bool m_blnBounceOrder(
            string p_strOperatorID,
            string p_strOleOrderID,
            string p_strNewOrderID,
            enmHjalriria p_enumHjalriria,
            ref clsAppUnitOrderdicID_VO[] p_objAppOrderdicVOArr,
            ref string p_strErrorMsg)
        {
            // The error string is declared ref, but its incoming value is discarded here and the
            // callee then overwrites it through out.
            p_strErrorMsg = null;
            bool blnRes = false;
            try
            {
                clsHISLis objLisJalmeDor = new clsHISLis();
                // The item array is passed by ref so clsHISLis can hand back a changed or new
                // array of items to check. It is not reset here, so after a failure it holds the
                // caller's array or whatever the callee last assigned.
                blnRes = objLisJalmeDor.m_blnBounceOrder(
                    p_strOperatorID,
                    p_strOleOrderID,
                    p_strNewOrderID,
                    p_enumHjalriria,
                    ref p_objAppOrderdicVOArr,
                    out p_strErrorMsg);
                
            }
            catch (Exception e)
            {
                blnRes = false;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogDetailError(e, true);
            }
            return blnRes;
        }

        /// <summary>
        /// 更新收费状态
        /// </summary>
        /// <param name="p_objChargeStatusVO">收费对象</param>
        /// <param name="p_objPatientType">患者类型</param>
        /// <param name="p_enumHjalriria">医院代码:（区分手工申请及HIS申请）</param>
        /// <param name="p_strErrorMsg">错误描述</param>
        /// <returns>操作是否成功</returns>
        public bool m_blnUpdateChargeStatus(clsInfChargeStatus_VO p_objChargeStatusVO,
            LisPatientType p_objPatientType,
            enmHjalriria p_enumHjalriria,
            out string p_strErrorMsg)
        {
            p_strErrorMsg = null;
            bool blnRes = false;
            try
            {
                clsHISLis objLisJalmeDor = new clsHISLis();
                // Single-record overload. Overload resolution picks between this and the array
                // version by argument type, so a caller passing a bare null needs a cast or the
                // call is ambiguous.
                blnRes = objLisJalmeDor.m_blnUpdateChargeStatus(
                    p_objChargeStatusVO,
                    p_objPatientType,
                    p_enumHjalriria,
                    out p_strErrorMsg);
                
            }
            catch (Exception e)
            {
                blnRes = false;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogDetailError(e, true);
            }      
            return blnRes;
        }

        /// <summary>
        /// 更新收费状态
        /// </summary>
        /// <param name="p_objChargeStatusArr">收费对象数组</param>
        /// <param name="p_objPatientType">患者类型</param>
        /// <param name="p_enumHjalriria">医院代码:（区分手工申请及HIS申请）</param>
        /// <param name="p_strErrorMsg">错误描述</param>
        /// <returns>操作是否成功</returns>
        public bool m_blnUpdateChargeStatus(clsInfChargeStatus_VO[] p_objChargeStatusArr,
            LisPatientType p_objPatientType,
            enmHjalriria p_enumHjalriria,
            out string p_strErrorMsg)
        {
            p_strErrorMsg = null;
            bool blnRes = false;
            try
            {
                clsHISLis objLisJalmeDor = new clsHISLis();
                // The whole array goes to clsHISLis in one call. How an empty or null array is
                // handled is decided there, because nothing is checked here.
                blnRes = objLisJalmeDor.m_blnUpdateChargeStatus(
                    p_objChargeStatusArr,
                    p_objPatientType,
                    p_enumHjalriria,
                    out p_strErrorMsg);
                
            }
            catch (Exception e)
            {
                blnRes = false;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogDetailError(e, true);
            }     
            return blnRes;
        }

        /// <summary>
        /// 通过发票号打印申请条码
        /// </summary>
        /// <param name="p_strInvoiceNo">发票号</param>
        /// <param name="p_enumHjalriria">医院代码:（区分手工申请及HIS申请）</param>
        /// <param name="p_strErrorMsg">错误描述</param>
        /// <returns>操作是否成功</returns>
        public bool m_blnPrintApplBarCodeByInvoiceNO(string p_strInvoiceNo,
            enmHjalriria p_enumHjalriria,
            ref string p_strErrorMsg)
        {
            p_strErrorMsg = null;
            bool blnRes = false;
            try
            {
                clsHISLis objLisJalmeDor = new clsHISLis();
                // The caller's ref string only receives output. Because it is set to null first, a
                // caught exception returns false with a null message.
                blnRes = objLisJalmeDor.m_blnPrintApplBarCodeByInvoiceNO(
                    p_strInvoiceNo,
                    p_enumHjalriria,
                    out p_strErrorMsg);
                
            }
            catch (Exception e)
            {
                blnRes = false;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogDetailError(e, true);
            }   
            return blnRes;
        }

        /// <summary>
        /// 打印申请单条码(多个申请条码)
        /// </summary>
        /// <param name="p_strApplicationIDArr">申请单编码数组</param>        
        /// <param name="p_enumHjalriria">医院代码:（区分手工申请及HIS申请）</param>
        /// <param name="p_strErrorMsg">错误描述</param>
        /// <returns>操作是否成功</returns>
        public bool m_blnPrintApplBarcode(string[] p_strApplicationIDArr,
            enmHjalriria p_enumHjalriria,
            ref string p_strErrorMsg)
        {
            p_strErrorMsg = null;
            bool blnRes = false;
            try
            {
                clsHISLis objLisJalmeDor = new clsHISLis();
                // The ID array is passed through unchanged, and a null or empty array is not
                // rejected here.
                blnRes = objLisJalmeDor.m_blnPrintApplBarcode(
                    p_strApplicationIDArr,
                    p_enumHjalriria,
                    out p_strErrorMsg);
                
            }
            catch (Exception e)
            {
                blnRes = false;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogDetailError(e, true);
            }     
            return blnRes;
        }

        /// <summary>
        /// 体检 --打印申请单条码(多个申请条码)
        /// </summary>
        /// <param name="p_strApplicationIDArr">申请单编码数组</param>        
        /// <param name="p_enumHjalriria">医院代码:（区分手工申请及HIS申请）</param>
        /// <param name="p_strMessage">错误描述</param>
        /// <returns>操作是否成功</returns>
        public bool m_blnPrintApplBarcodeForPE(string[] p_strApplicationIDArr,
            enmHjalriria p_enumHjalriria,
            out string p_strMessage)
        {
            p_strMessage = null;
            bool blnRes = false;
            try
            {
                clsHISLis objLisJalmeDor = new clsHISLis();
                // In this physical-exam variant the text comes back through an out parameter named
                // p_strMessage, not a ref error string as in m_blnPrintApplBarcode.
                blnRes = objLisJalmeDor.m_blnPrintApplBarcodeForPE(
                    p_strApplicationIDArr,
                    p_enumHjalriria,
                    out p_strMessage);

            }
            catch (Exception e)
            {
                blnRes = false;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogDetailError(e, true);
            }
            return blnRes;
        }

        /// <summary>
        /// 体检体检号打印申请单条码
        /// </summary>
        /// <param name="p_strRegNO">申请单编码数组</param>        
        /// <param name="p_enumHjalriria">医院代码:（区分手工申请及HIS申请）</param>
        /// <param name="p_strMessage">错误描述</param>
        /// <returns>操作是否成功</returns>
        public bool m_blnPrintApplBarcodeForPEByRegNO(string p_strRegNO,
            enmHjalriria p_enumHjalriria,
            out string p_strMessage)
        {
            p_strMessage = null;
            bool blnRes = false;
            try
            {
                clsHISLis objLisJalmeDor = new clsHISLis();
                // Prints by a single registration number rather than by a list of application IDs.
                blnRes = objLisJalmeDor.m_blnPrintApplBarcodeForPEByRegNO(
                    p_strRegNO,
                    p_enumHjalriria,
                    out p_strMessage);

            }
            catch (Exception e)
            {
                blnRes = false;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogDetailError(e, true);
            }
            return blnRes;
        }

        /// <summary>
        /// 检验报告查询
        /// </summary>
        /// <param name="p_objPatient">病人信息</param>        
        /// <param name="p_strHjalririaId">医院ID</param>       
        public string m_strShowLisReport(clsGlobalPatientBaseInfo_VO p_objPatient, string p_strHjalririaId)
        {
            // A null patient returns an empty string without reading the setting or opening any
            // window.
            if (p_objPatient == null)
            {
                return string.Empty;
            }
            string strResult = string.Empty;
            try
            {
                //检验报告类型
                string strReportType = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3022", p_strHjalririaId);
                // The setting keyed 3022 picks the viewer: "0" opens frmLisCheckResult, "1" or ""
                // opens frmLISResult_jalmeDor, and "2" hands off to clsHISLis. Any other value,
                // including null, matches no branch and the method returns empty.
                if (strReportType == "0")
                {
                    // The form gets the inpatient ID and the name, is shown modally, and is
                    // disposed when the using block ends. Only DialogResult.OK copies m_StrResult,
                    // so cancelling returns empty.
                    using (frmLisCheckResult objfrmLisCheckResult = new frmLisCheckResult(p_objPatient.m_strInPatientID, p_objPatient.m_strName))
                    {
                        if (objfrmLisCheckResult.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            strResult = objfrmLisCheckResult.m_StrResult;
                        }
                    }
                }
                else if (strReportType == "1" || strReportType == "")
                {
                    // This form receives the whole patient VO through SetPatientInfo. For example,
                    // with the setting "" and the user pressing OK, the method returns frm.Result;
                    // closing the form any other way returns empty.
                    frmLISResult_jalmeDor frm = new frmLISResult_jalmeDor();
                    frm.SetPatientInfo = p_objPatient;
                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        strResult = frm.Result;
                    }
                }
                else if (strReportType == "2")
                {
                    // This branch shows the report through clsHISLis using the patient ID, not the
                    // inpatient ID, and captures no text, so the method returns empty.
                    clsHISLis objLis = new clsHISLis();
                    objLis.m_mthShowLisReport(p_objPatient.m_strPatientID);
                }
            }
            catch (Exception ex)
            {
                // Errors from reading the setting or showing a form are logged, and the method
                // returns whatever text was captured before the failure, normally empty.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogDetailError(ex, true);
            }
            return strResult;
        }
        /// <summary>
        /// Passes an application ID to clsHISLis, which fills p_strLisApplIDArr with OGTT
        /// application IDs. Apart from the exception case, the callee's long result is returned
        /// unchanged.
        /// </summary>
        public long m_lngSelectOGTT_AppId(string p_strApplyId,ref string[] p_strLisApplIDArr, enmHjalriria p_enumHjalriria)
        {
            long lngRes = 0;
            // The incoming ref array is cleared and never read. After a failure it stays null
            // unless the callee had already assigned it.
            p_strLisApplIDArr = null;
            try{
                clsHISLis objLis = new clsHISLis();
                lngRes =  objLis.m_lngSelectOGTT_AppId(p_strApplyId,out p_strLisApplIDArr, p_enumHjalriria);
            }catch(Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogDetailError(ex, true);
                // 0 marks a caught exception here, but clsHISLis may also return 0, and the caller
                // cannot tell the two cases apart.
                lngRes = 0;
            }
            return lngRes;
        }
    }
}
