/*
 * Forwards each request to the Inf_clsSunshineMedSvc middleware through a proxy created by
 * clsServiceProxyFactory, and adds the ID read from clsGlobalValueTool.m_OblGlobalHjalriria as an
 * extra argument. No state is kept between calls: each method creates its own proxy and drops the
 * reference in finally. Out values are assigned before the try, so the caller gets an empty table,
 * null or "" when the proxy can't be created. Only m_lngSaveSuessce reports failure through its
 * return value; every other method returns 0 either way and leaves failures to the error log.
 */
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// Thin client wrapper over the middleware service. Every method follows the same shape: create
    /// a proxy, forward the call with the current hjalriria ID appended, log any exception, and
    /// return a status code.
    /// </summary>
    public class clsDcl_SunShineMedPay : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// This empty constructor sets no fields, so the controller is ready to use as soon as it
        /// is created.
        /// </summary>
        public clsDcl_SunShineMedPay()
        {
        }

        public long m_lngGetIpdChargeByDate(string strDateStart, string strDateEnd, out DataTable dt, string strStatus)
        {
            // returnValue is never reassigned in this method, so it returns 0 even when the call
            // throws. The logged message is the only trace of a failure.
            long returnValue = 0;
            Inf_clsSunshineMedSvc objSvc = null;
            // This assignment is needed so that dt is definitely assigned on the catch path;
            // without it the method would not compile. It also gives the caller an empty table
            // instead of null if proxy creation throws.
            dt = new DataTable();
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsSunshineMedSvc>();
                // The hjalriria ID comes from the global hjalriria object, not from the caller. Each
                // request carries the hjalriria that is currently loaded.
                objSvc.m_lngGetIpdChargeByDate(strDateStart, strDateEnd, out dt, strStatus, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_lngGetIpdChargeByDate，" + ex.Message);
            }
            finally
            {
                // Setting objSvc to null only clears the local reference. Nothing here calls
                // Dispose or Close on the proxy.
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return returnValue;
        }

        public long m_lngGetIpdChargeDetail(string p_strJiGouBianHao, string p_strJiGouMingCheng, string p_strRegisterid, string p_strInvoiceno, string p_strMedNo, string p_strICD10, string p_strICDChuYuan, out SunshineMedPayVO SunshineMedPayVO, out string strErrorMesssage)
        {
            long returnValue = 0;
            // Both out values are set first so they are assigned even if an exception is caught.
            // On failure the caller sees a null VO and an empty message, while the exception text
            // goes only to the log.
            SunshineMedPayVO = null;
            strErrorMesssage = "";
            Inf_clsSunshineMedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsSunshineMedSvc>();
                // If m_OblGlobalHjalriria is null, reading m_strHJALRIRIAID_CHR throws inside the
                // try block. That exception is caught and logged like any middleware error.
                objSvc.m_lngGetIpdChargeDetail(p_strJiGouBianHao, p_strJiGouMingCheng, p_strRegisterid, p_strInvoiceno, p_strMedNo, p_strICD10, p_strICDChuYuan, out SunshineMedPayVO, out strErrorMesssage, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_lngGetIpdChargeDetail，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return returnValue;
        }
        public long m_lngGetLastName(out DataTable dtb1)
        {
            long returnValue = 0;
            Inf_clsSunshineMedSvc objSvc = null;
            dtb1 = new DataTable();
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsSunshineMedSvc>();
                // Here the hjalriria ID comes before the out argument, unlike most other methods
                // in this class. The argument order has to match this service method's signature
                // exactly.
                objSvc.m_lngGetLastName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtb1);
            }
            catch (System.Exception ex)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_lngGetLastName，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Always returns 0. p_strKeyValue is passed through unchanged, and the hjalriria ID is
        /// appended as the last argument.
        /// </summary>
        public long m_lngGetErrorMessage(string p_strKeyValue, out DataTable dtb1)
        {
            long returnValue = 0;
            Inf_clsSunshineMedSvc objSvc = null;
            dtb1 = new DataTable();
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsSunshineMedSvc>();
                // p_strKeyValue is not checked for null or empty before it is sent to the service.
                objSvc.m_lngGetErrorMessage(p_strKeyValue, out dtb1, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_lngGetIpdChargeByDate，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Returns 0 when the call completes, or -1 if the call to the middleware throws. The failure
        /// is also written to the error log.
        /// </summary>
        public long m_lngSaveSuessce(string p_strUpload, string p_strRegisterid)
        {
            long returnValue = 0;
            Inf_clsSunshineMedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsSunshineMedSvc>();
                // No out values exist here. The return code is the caller's only signal of
                // success.
                objSvc.m_lngSaveSuessce(p_strUpload, p_strRegisterid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_lngSaveSuessce，" + ex.Message);
                returnValue = -1;
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return returnValue;
        }
        public long m_lngGetYBKeShi(out DataTable dtb1)
        {
            long returnValue = 0;
            dtb1 = new DataTable();
            Inf_clsSunshineMedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsSunshineMedSvc>();
                // As in m_lngGetLastName, the ID comes before the out table. Failures leave dtb1
                // as the empty table assigned above, and the method still returns 0.
                objSvc.m_lngGetYBKeShi(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtb1);
            }
            catch (System.Exception ex)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_lngGetYBKeShi，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return returnValue;
        }
        public long m_lngGetInpatientRecordByRegisterID(List<string> listRegisterid, string strCaseID, string strCaseType, out DataTable dtb1)
        {
            long returnValue = 0;
            dtb1 = new DataTable();
            Inf_clsSunshineMedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsSunshineMedSvc>();
                // listRegisterid is passed as it is. This method does not check whether it is null
                // or empty, or whether it contains duplicates, and the ID is placed just before
                // the out table.
                objSvc.m_lngGetInpatientRecordByRegisterID(listRegisterid, strCaseID, strCaseType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtb1);
            }
            catch (System.Exception ex)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_lngGetInpatientRecordByRegisterID，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return returnValue;
        }
        public long m_lngGetIpdChargeByDate_yl(string strDateStart, string strDateEnd, string strCaseid, out DataTable dt)
        {
            long returnValue = 0;
            Inf_clsSunshineMedSvc objSvc = null;
            dt = new DataTable();
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsSunshineMedSvc>();
                // It differs from m_lngGetIpdChargeByDate by taking strCaseid instead of
                // strStatus, and it puts the ID after the out table.
                objSvc.m_lngGetIpdChargeByDate_yl(strDateStart, strDateEnd, strCaseid, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                clsLogText objLogError = new clsLogText();
                objLogError.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_lngGetIpdChargeByDate，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return returnValue;
        }
    }
}
