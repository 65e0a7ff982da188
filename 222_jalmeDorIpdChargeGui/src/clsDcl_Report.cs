/*
 * Client-side wrappers that let the report screens reach the inpatient charge middleware. Most
 * methods share one shape. They create a proxy through clsServiceProxyFactory (Inf_clsReport,
 * Inf_clsCommonQuery, Inf_clsYBReportQuery_HY_Serv or Inf_clsCharge) and pass this.objPrincipal,
 * the caller's arguments and the logged-in hjalriria ID. Out values are reset to null beforehand,
 * and exceptions are logged and turned into a 0 result. Several methods have no try/catch and let
 * exceptions reach the caller. m_lngRptEveryDayBill is the one method that combines two calls: for
 * one derived version, it adds the sum from m_decGetCanUseVirtualPrepay to the bill's amounts.
 */
using System;
using System.Security.Principal;
using System.Data;

using jalmeDor.Ipd.Charge.Svc;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using System.Windows.Forms;

using jalmeDor;

namespace jalmeDor.Ipd.Charge.Gui
{
    /// <summary>
    /// Repoprt界面访问中间件方法类
    /// </summary>
    public class clsDcl_Report : jalmeDor.Base.Gui.clsDomainController_Base
    {
        public long m_lngGetCatIDByRptID(string RptID, int Flag,out DataTable dt)
        {
            // dt is set to null before the try so that it is assigned even on the catch path;
            // callers should test it for null before use.
            dt = null;
            long lngRes = 0;
            Inf_clsReport svcReport = null;
            try
            {
                svcReport = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport>();
                // RptID and Flag go to the report service unchanged; this side does no validation.
                lngRes = svcReport.m_lngGetCatIDByRptID(this.objPrincipal,RptID,Flag, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsReport)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcReport != null) svcReport = null;
            }
            return lngRes;
        }

        public long m_lngGetChargeDetail_cp(string strRegID, out DataTable dtResult)
        {
            // This method has no try/catch, so it neither catches nor logs: a failure to create
            // the proxy or in the service call goes straight to the caller.
            jalmeDor.Ipd.Charge.Svc.Inf_clsCommonQuery _Inf_clsCommonQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
            long lngRes = _Inf_clsCommonQuery.m_lngGetChargeDetail_cp(
                this.objPrincipal, strRegID, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        public long m_lngGetChargeDetail_cp2(string strBegin, string strEnd, string strRegID, out DataTable dtResult)
        {
            jalmeDor.Ipd.Charge.Svc.Inf_clsCommonQuery _Inf_clsCommonQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
            // Same as m_lngGetChargeDetail_cp with a strBegin/strEnd range added; exceptions
            // likewise propagate to the caller.
            long lngRes = _Inf_clsCommonQuery.m_lngGetChargeDetail_cp2(
                this.objPrincipal , strBegin, strEnd, strRegID, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 查询每日费用清单，在院病人总数
        /// </summary>
        /// <param name="p_strInPatientId">病人ID, p_strInPatientId === null表示不传病人ID</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngRptEveryDayBillPatientInHjalririaCount(string p_strInPatientId, out DataTable p_dtbResult)
        {
            // p_dtbResult is reset first so that it is assigned on every exit, including the
            // catch.
            p_dtbResult = null;
            long lngRes = 0;
            Inf_clsReport objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport>();
                // p_strInPatientId is passed straight through, null included; this side does no
                // check or conversion.
                lngRes = objSvc.m_lngRptEveryDayBillPatientInHjalririaCount(
                    this.objPrincipal , p_strInPatientId, out p_dtbResult , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsReport)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null) objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 住院预缴金
        /// </summary>
        /// <param name="RegisterId"></param>
        /// <returns></returns>
        public decimal m_decGetCanUseVirtualPrepay(string RegisterId, string BillDate)
        {
            // decValue is the method's result; it stays 0.00 unless the service returns rows.
            decimal decValue = 0.00M;
            long lngRes = 0;
            Inf_clsReport objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport>();
                DataTable objDtb = null;
                lngRes = objSvc.m_lngGetCanUseVirtualPrepay(this.objPrincipal, RegisterId, BillDate, out objDtb, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // The result comes from the returned rows alone. A null or empty table leaves
                // decValue at 0.00 whatever lngRes holds.
                if (objDtb != null && objDtb.Rows.Count > 0)
                {
                    // DataTable.Compute with an empty filter sums balancetotal over every row. For
                    // example, rows of 100.50 and 49.50 give 150.00, and
                    // clsCommon.ConvertObjToDecimal turns the returned object into a decimal.
                    decValue = clsCommon.ConvertObjToDecimal(objDtb.Compute("sum(balancetotal)", ""));
                }
            }

            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptEveryDayBillQuerySvc)操作异常，" + ex.Message);

                // On any exception the method returns 0 directly, so m_lngRptEveryDayBill then
                // adds nothing to the bill's amounts.
                return 0;
            }
            finally
            {
                if (objSvc != null) objSvc = null;
            }
            return decValue;
        }

        /// <summary>
        /// 通用的每日费用清单查询（包括科室和护理单元）
        /// </summary>
        /// <param name="RegID"></param>
        /// <param name="BillDate"></param>
        /// <param name="objEveryDayBill"></param>
        /// <returns></returns>
        public long m_lngRptEveryDayBill(string RegID, string BillDate, out clsBihEveryDayBill_VO objEveryDayBill)
        {
            // No try/catch here: a failure to create the proxy or in the service call reaches the
            // caller, unlike most wrappers in this class.
            Inf_clsReport objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport>();
            long lngRes = objSvc.m_lngRptEveryDayBill(this.objPrincipal, RegID, BillDate, out objEveryDayBill, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // The adjustment runs only when the service produced a bill object. lngRes from the
            // first call is returned unchanged either way.
            if (objEveryDayBill != null)
            {
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.CQSY)) //预缴金，住院总额加住院预缴金，是为了对应金额为0 住院费用缴费明细不显示的问题
                {

                    // This is a second, separate service round trip with its own proxy. It catches
                    // its own exceptions and yields 0, so a failure there leaves the amounts as
                    // the service sent them.
                    decimal decAddPay = m_decGetCanUseVirtualPrepay(RegID, BillDate);
                    decimal decReg = 0.00M;
                    // PrePayMoney is a string. TryParse leaves decReg at 0 when the text is empty
                    // or not a number, so such a value is replaced by the added sum alone. For
                    // example, "1000" plus 150 becomes "1150".
                    decimal.TryParse(objEveryDayBill.PrePayMoney, out decReg);
                    objEveryDayBill.PrePayMoney = Convert.ToString(decReg + decAddPay);
                    decimal decMoney = 0.00M;
                    // The same amount is added to ArrearageTotal, so both fields move together;
                    // for example, "300" plus 150 becomes "450".
                    decimal.TryParse(objEveryDayBill.ArrearageTotal, out decMoney);
                    objEveryDayBill.ArrearageTotal = Convert.ToString(decMoney + decAddPay);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 查询每日费用清单
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="BillDate"></param>
        /// <param name="Type"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngRptEveryDayBillEntryByRptID_gy(string ID, string BillDate, int Type, int ItemCodeType, string p_strRptID, int p_intInPatientCount, out DataTable dt)
        {
            // dt is reset before the try so that it is assigned on the catch path; callers should
            // check it for null when lngRes is 0.
            dt = null;
            long lngRes = 0;
            Inf_clsReport svcReport = null;
            try
            {
                svcReport = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport>();
                // All parameters go through unchanged. The _gy, _cp and _obdatix variants below
                // differ only in which service method they call.
                lngRes = svcReport.m_lngRptEveryDayBillEntryByRptID_gy(this.objPrincipal, ID, BillDate, Type, ItemCodeType, p_strRptID, p_intInPatientCount,out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsReport)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcReport != null) svcReport = null;
            }
            return lngRes;
        }
        
        public long m_lngRptEveryDayBillEntryByRptID_cp(string ID, string BillDate, int Type, int ItemCodeType, string p_strRptID, int p_intInPatientCount, out DataTable dt)
        {
            // dt is reset first so that it is assigned on every exit, as in the _gy variant.
            dt = null;
            long lngRes = 0;
            Inf_clsReport svcReport = null;
            try
            {
                svcReport = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport>();
                lngRes = svcReport.m_lngRptEveryDayBillEntryByRptID_cp(this.objPrincipal, ID, BillDate, Type, ItemCodeType, p_strRptID, p_intInPatientCount, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsReport)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcReport != null) svcReport = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 查询每日费用清单
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="BillDate"></param>
        /// <param name="Type"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngRptEveryDayBillFee(string ID, string BillDate, int Type, int p_intInPatientCount, out DataTable dt)
        {
            // Unlike the entry variants, this takes no ItemCodeType or report ID; ID, BillDate,
            // Type and p_intInPatientCount pass through unchanged.
            dt = null;
            long lngRes = 0;
            Inf_clsReport svcReport = null;
            try
            {
                svcReport = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport>();
                lngRes = svcReport.m_lngRptEveryDayBillFee(this.objPrincipal, ID, BillDate, Type, p_intInPatientCount, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsReport)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcReport != null) svcReport = null;
            }
            return lngRes;
        }

        public long m_lngGetYBType(out DataTable p_dtbYBType)
        {
            long lngRes = 0;
            // No try/catch: the proxy is created and called directly, so exceptions propagate. The
            // service method called is m_getZALRANEXTYPE, and its table becomes p_dtbYBType.
            Ipd.Charge.Svc.Inf_clsCommonQuery _Inf_clsCommonQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Charge.Svc.Inf_clsCommonQuery>();
            lngRes = _Inf_clsCommonQuery.m_getZALRANEXTYPE(this.objPrincipal, out p_dtbYBType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 查询发票清单
        /// </summary>
        /// <param name="InvoiceNO"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngRptInvoiceEntry(string InvoiceNO, out DataTable dt)
        {
            // dt is reset first so that it is assigned even when the catch runs.
            dt = null;
            long lngRes = 0;
            Inf_clsReport svcReport = null;
            try
            {
                svcReport = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport>();
                // This calls the service's m_lngRptInvoiceEntry2 and also passes the hjalriria enum
                // value, not only the hjalriria ID.
                lngRes = svcReport.m_lngRptInvoiceEntry2(this.objPrincipal, InvoiceNO, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsReport)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcReport != null) svcReport = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 发票分类统计
        /// </summary>
        /// <param name="InvoiceNO"></param>
        /// <param name="p_dtbInoiveclassify"></param>
        /// <returns></returns>
        public long m_lngRptInvoiceClassify(string InvoiceNO, out DataTable p_dtbInoiveclassify)
        {
            // p_dtbInoiveclassify is reset first for the same reason; InvoiceNO is forwarded as
            // given.
            p_dtbInoiveclassify = null;
            long lngRes = 0;
            Inf_clsReport svcReport = null;
            try
            {
                svcReport = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport>();
                lngRes = svcReport.m_lngRptInvoiceClassify(this.objPrincipal,InvoiceNO, out p_dtbInoiveclassify, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsReport)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcReport != null) svcReport = null;
            }
            return lngRes;
        }

        /// <summary>
        /// This is the variant without a suffix. It takes the same parameters as the _gy, _cp and
        /// _obdatix versions.
        /// </summary>
        public long m_lngRptEveryDayBillEntryByRptID(string ID, string BillDate, int Type, int ItemCodeType, string p_strRptID, int p_intInPatientCount, out DataTable dt)
        {
            // dt is reset first; failures are logged and give 0, as in the suffixed variants.
            dt = null;
            long lngRes = 0;
            Inf_clsReport svcReport = null;
            try
            {
                svcReport = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport>();
                lngRes = svcReport.m_lngRptEveryDayBillEntryByRptID(this.objPrincipal,ID, BillDate, Type, ItemCodeType, p_strRptID, p_intInPatientCount, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsReport)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcReport != null) svcReport = null;
            }
            return lngRes;
        }

        public long m_lngRptEveryDayBillEntryByRptID_obdatix(string ID, string BillDate, int Type, int ItemCodeType, string p_strRptID, int p_intInPatientCount, out DataTable dt)
        {
            // dt is reset first so that the out parameter is assigned on the catch path.
            dt = null;
            long lngRes = 0;
            Inf_clsReport svcReport = null;
            try
            {
                svcReport = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport>();
                lngRes = svcReport.m_lngRptEveryDayBillEntryByRptID_obdatix(this.objPrincipal, ID, BillDate, Type, ItemCodeType, p_strRptID, p_intInPatientCount, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsReport)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcReport != null) svcReport = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Takes a StartDate/EndDate pair instead of the single BillDate used by the entry
        /// variants; every argument passes through unchanged.
        /// </summary>
        public long m_mthRptDetailBillEntry2_sollavio(string ID, string StartDate, string EndDate, int Type, int ItemCodeType, string p_strRptID, int p_intInPatientCount, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;
            Inf_clsReport svcReport = null;
            try
            {
                svcReport = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport>();
                lngRes = svcReport.m_mthRptDetailBillEntry2_sollavio(this.objPrincipal, ID, StartDate, EndDate, Type, ItemCodeType, p_strRptID, p_intInPatientCount, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsReport)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcReport != null) svcReport = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 查询医保政策信息
        /// </summary>
        /// <param name="p_strPayTypeIDArr">医保类型</param>
        /// <param name="p_dtYBSetting">医保政策信息</param>
        /// <returns>操作结果</returns>
        internal long m_lngQueryYBSettingInfo(string[] p_strPayTypeIDArr, out System.Data.DataTable p_dtYBSetting)
        {
            // Because the method is internal, it can only be called from within this assembly. It
            // goes through Inf_clsYBReportQuery_HY_Serv rather than Inf_clsReport, and
            // p_strPayTypeIDArr is forwarded exactly as given.
            long lngRes = 0;
            p_dtYBSetting = null;
            Inf_clsYBReportQuery_HY_Serv objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportQuery_HY_Serv>();
                lngRes = objSvc.m_lngQueryYBSettingInfo(objPrincipal, p_strPayTypeIDArr, out p_dtYBSetting , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(clsYBReportQuery_HY_Serv)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null) objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 查询自费标记项目汇总信息
        /// </summary>
        /// <param name="p_strInpatientID">病人ID</param>
        /// <param name="p_strYBPayIDArr">医保药品标记ID,用于查询无医保药品标记项目</param>
        /// <param name="p_dtPatientInfo">病人基本信息</param>
        /// <param name="p_dtResult">操作结果</param>
        /// <returns>操作结果</returns>
        internal long m_lngQuerySelfCostSignTableInfo(string p_strInpatientID, string[] p_strYBPayIDArr, out System.Data.DataTable p_dtPatientInfo, out System.Data.DataTable p_dtResult)
        {
            // Both out tables are reset before the try so that each is assigned on every exit;
            // after a failure lngRes is 0 and callers should check both tables for null.
            long lngRes = 0;
            Inf_clsYBReportQuery_HY_Serv objSvc = null;
            p_dtPatientInfo = null;
            p_dtResult = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportQuery_HY_Serv>();
                lngRes = objSvc.m_lngQuerySelfCostSignTableInfo(objPrincipal, p_strInpatientID, p_strYBPayIDArr, out p_dtPatientInfo, out p_dtResult , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(clsYBReportQuery_HY_Serv)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null) objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 医保结算清单查询
        /// </summary>
        /// <param name="p_strRegisterID">病人ID</param>
        /// <param name="p_strPayTypeIDArr">结算记录</param>
        /// <param name="p_dtPatientInfo">病人基本信息</param>
        /// <param name="p_dtYBSetting">医保政策信息</param>
        /// <param name="p_objYBFliedHY">医保结算单据具体信息</param>
        /// <returns>操作结果</returns>
        internal long m_lngDclYBTrialBalanceInfo(string p_strRegisterID, string[] p_strPayTypeIDArr, out System.Data.DataTable p_dtPatientInfo, out System.Data.DataTable p_dtYBSetting, out clsYBFliedHY_VO p_objYBFliedHY)
        {
            // All three out values are reset for the same reason. The service method called is
            // m_lngYBTrialBalanceInfo, whose name differs from this wrapper's.
            long lngRes = 0;
            p_dtPatientInfo = null;
            p_dtYBSetting = null;
            p_objYBFliedHY = null;
            Inf_clsYBReportQuery_HY_Serv objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportQuery_HY_Serv>();
                lngRes = objSvc.m_lngYBTrialBalanceInfo(objPrincipal, p_strRegisterID, p_strPayTypeIDArr, out p_dtPatientInfo, out p_dtYBSetting, out p_objYBFliedHY , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(clsYBReportQuery_HY_Serv)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null) objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 医保结算清单查询
        /// </summary>
        /// <param name="p_strRegisterID">挂号流水号</param>
        /// <param name="p_dtPatientInfo">病人基本信息</param>
        /// <param name="p_objYBFliedHY">医保结算信息</param>
        /// <param name="p_objYBDetail_HY">医保明细表信息</param>
        /// <returns>操作结果</returns>
        internal long m_lngDclQueryYBDetialInfo(string p_strRegisterID, out System.Data.DataTable p_dtPatientInfo, out clsYBFliedHY_VO p_objYBFliedHY, out clsYBChargeDetail_HY_VO p_objYBDetail_HY)
        {
            // All three out values are reset first. The call goes to the service's
            // m_lngQueryYBDetialInfo with the registration ID unchanged.
            long lngRes = 0;
            p_dtPatientInfo = null;
            p_objYBFliedHY = null;
            p_objYBDetail_HY = null;
            Inf_clsYBReportQuery_HY_Serv objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportQuery_HY_Serv>();
                lngRes = objSvc.m_lngQueryYBDetialInfo(objPrincipal, p_strRegisterID, out p_dtPatientInfo, out p_objYBFliedHY, out p_objYBDetail_HY , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(clsYBReportQuery_HY_Serv)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null) objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 医保结算证查询
        /// </summary>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="p_dtbReulst">查询结果</param>
        /// <returns>操作结果</returns>
        internal long m_lngGetYBCode(string p_strPatientID, out System.Data.DataTable p_dtbReulst)
        {
            // p_dtbReulst is reset first so that it is assigned on the catch path.
            long lngRes = 0;
            p_dtbReulst = null;
            Inf_clsCharge svcCharge = null;
            try
            {
                svcCharge = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCharge>();
                // Unlike the other wrappers, this call sends no principal to the service, only the
                // patient ID, the out table and the hjalriria ID.
                lngRes = svcCharge.m_lngGetYBCode(p_strPatientID, out p_dtbReulst, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(clsYBReportQuery_HY_Serv)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcCharge != null) svcCharge = null;
            }
            return lngRes;
        }
    }
}
