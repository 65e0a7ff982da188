using System;
using System.Data;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ipd.Print.Invoice.Svc;

namespace jalmeDor.Ipd.Print.Invoice.Gui
{
    /// <summary>
    /// 住院发票打印的领域控制类：每个方法经 clsServiceProxyFactory 取中间件代理
    /// (Inf_clsInviocePrintNoTransation_Svc / Inf_clsInvioceTransation_Svc)，带上 objPrincipal 与当前医院ID调用，
    /// 异常写入文本日志，返回 -1。
    /// </summary>
    public class clsDcl_InviocePrint : jalmeDor.Base.Gui.clsDomainController_Base
    {
        public clsDcl_InviocePrint()
        {
        }

        #region 根据预交款ID取预交款
        /// <summary>
        /// 根据预交款ID取预交款
        /// </summary>
        public long m_lngDclGetPrepayByPrePayID(string PrePayID, out DataTable dt, enmHjalriria p_enmHjalriria)
        {
            long lngRes = -1;
            dt = null;
            Inf_clsInviocePrintNoTransation_Svc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInviocePrintNoTransation_Svc>();
                lngRes = objSvc.m_lngGetPrepayByPrePayID(objPrincipal, PrePayID, out dt, p_enmHjalriria, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(Inf_clsInviocePrintNoTransation_Svc.m_lngGetPrepayByPrePayID)操作异常，" + ex.ToString());
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
        #endregion

        #region 根据预交款ID取预交款(当前医院)
        /// <summary>
        /// 根据预交款ID取预交款(当前医院)
        /// </summary>
        public long m_lngGetPrepayByPrePayID(string PrePayID, out DataTable dt)
        {
            long lngRes = -1;
            dt = null;
            Inf_clsInviocePrintNoTransation_Svc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInviocePrintNoTransation_Svc>();
                lngRes = objSvc.m_lngGetPrepayByPrePayID(objPrincipal, PrePayID, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(Inf_clsInviocePrintNoTransation_Svc.m_lngGetPrepayByPrePayID)操作异常，" + ex.ToString());
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
        #endregion

        #region 根据结算号取发票主表、明细、预交款、支付方式、日期
        /// <summary>
        /// 根据结算号取发票主表、明细、预交款、支付方式、日期
        /// </summary>
        public long m_lngGetInvoiceByChargeNo(string ChargeNo, out DataTable dtMain, out DataTable dtDet, out DataTable dtPrepay, out DataTable dtPayMode, out DataTable dtItemDate)
        {
            long lngRes = -1;
            dtMain = null;
            dtDet = null;
            dtPrepay = null;
            dtPayMode = null;
            dtItemDate = null;
            Inf_clsInviocePrintNoTransation_Svc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInviocePrintNoTransation_Svc>();
                lngRes = objSvc.m_lngGetInvoiceByChargeNo(objPrincipal, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, ChargeNo, out dtMain, out dtDet, out dtPrepay, out dtPayMode, out dtItemDate, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(Inf_clsInviocePrintNoTransation_Svc.m_lngGetInvoiceByChargeNo)操作异常，" + ex.ToString());
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
        #endregion

        #region 根据结算号取发票日期
        /// <summary>
        /// 根据结算号取发票日期
        /// </summary>
        public long m_lngGetInvoiceByChargeNo(string p_strChargeNo, out DataTable p_dtbInvoiceDate)
        {
            long lngRes = -1;
            p_dtbInvoiceDate = null;
            Inf_clsInviocePrintNoTransation_Svc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInviocePrintNoTransation_Svc>();
                lngRes = objSvc.m_lngGetInvoiceByChargeNo(objPrincipal, p_strChargeNo, out p_dtbInvoiceDate, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(Inf_clsInviocePrintNoTransation_Svc.m_lngGetInvoiceByChargeNo)操作异常，" + ex.ToString());
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
        #endregion

        #region 根据结算号取发票日期(tornevel)
        /// <summary>
        /// 根据结算号取发票日期(tornevel)
        /// </summary>
        public long m_lngGetInvoiceByChargeNo_tornevel(string p_strChargeNo, out DataTable p_dtbInvoiceDate)
        {
            long lngRes = -1;
            p_dtbInvoiceDate = null;
            Inf_clsInviocePrintNoTransation_Svc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInviocePrintNoTransation_Svc>();
                lngRes = objSvc.m_lngGetInvoiceByChargeNo_tornevel(objPrincipal, p_strChargeNo, out p_dtbInvoiceDate, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(Inf_clsInviocePrintNoTransation_Svc.m_lngGetInvoiceByChargeNo_tornevel)操作异常，" + ex.ToString());
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
        #endregion

        #region 根据结算号取医保级别(tornevel)
        /// <summary>
        /// 根据结算号取医保级别(tornevel)
        /// </summary>
        public long m_lngGetYBFloorLevel_tornevel(string p_strChargeNo, out DataTable p_dtbFloor)
        {
            long lngRes = -1;
            p_dtbFloor = null;
            Inf_clsInviocePrintNoTransation_Svc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInviocePrintNoTransation_Svc>();
                lngRes = objSvc.m_lngGetYBFloorLevel_tornevel(objPrincipal, p_strChargeNo, out p_dtbFloor, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(Inf_clsInviocePrintNoTransation_Svc.m_lngGetYBFloorLevel_tornevel)操作异常，" + ex.ToString());
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
        #endregion

        #region 根据结算号取身份
        /// <summary>
        /// 根据结算号取身份
        /// </summary>
        public long m_lngGetPayTypeByChargeNo(string p_strChargeNo, out string p_strPayType)
        {
            long lngRes = -1;
            p_strPayType = null;
            Inf_clsInviocePrintNoTransation_Svc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInviocePrintNoTransation_Svc>();
                lngRes = objSvc.m_lngGetPayTypeByChargeNo(objPrincipal, p_strChargeNo, out p_strPayType, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(Inf_clsInviocePrintNoTransation_Svc.m_lngGetPayTypeByChargeNo)操作异常，" + ex.ToString());
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
        #endregion

        #region 取默认费用类别
        /// <summary>
        /// 取默认费用类别
        /// </summary>
        public long m_lngGetDefChargeCat(string Scope, string Status, out DataTable dt)
        {
            long lngRes = -1;
            dt = null;
            Inf_clsInviocePrintNoTransation_Svc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInviocePrintNoTransation_Svc>();
                lngRes = objSvc.m_lngGetDefChargeCat(objPrincipal, Scope, Status, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(Inf_clsInviocePrintNoTransation_Svc.m_lngGetDefChargeCat)操作异常，" + ex.ToString());
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
        #endregion

        #region 取支付方式
        /// <summary>
        /// 取支付方式
        /// </summary>
        public long m_lngGetPayType(out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = null;
            Inf_clsInviocePrintNoTransation_Svc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInviocePrintNoTransation_Svc>();
                lngRes = objSvc.m_lngGetPayType(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(Inf_clsInviocePrintNoTransation_Svc.m_lngGetPayType)操作异常，" + ex.ToString());
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
        #endregion

        #region 根据发票号取入出院日期
        /// <summary>
        /// 根据发票号取入出院日期
        /// </summary>
        public long m_strGetInvoice(string strInvoiceno, out DataTable dt)
        {
            long lngRes = -1;
            dt = null;
            Inf_clsInvioceTransation_Svc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInvioceTransation_Svc>();
                lngRes = objSvc.m_strGetInvoice(objPrincipal, strInvoiceno, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(Inf_clsInvioceTransation_Svc.m_strGetInvoice)操作异常，" + ex.ToString());
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
        #endregion

        #region 根据发票号取减免明细
        /// <summary>
        /// 根据发票号取减免明细
        /// </summary>
        public long m_lngGetGALRIRACharge_s(string p_strInvoiceno, out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = null;
            Inf_clsInviocePrintNoTransation_Svc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInviocePrintNoTransation_Svc>();
                lngRes = objSvc.m_lngGetGALRIRACharge_s(p_strInvoiceno, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(Inf_clsInviocePrintNoTransation_Svc.m_lngGetGALRIRACharge_s)操作异常，" + ex.ToString());
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
        #endregion

        #region 根据结算号取发票数据(含医保分割)
        /// <summary>
        /// 根据结算号取发票数据(含医保分割)
        /// </summary>
        public long m_lngGetInvoiceByChargeNo_Obdatix(string ChargeNo, out DataTable dtMain, out DataTable dtDet, out DataTable dtPrepay, out DataTable dtPayMode, out DataTable dtItemDate, out DataTable dtbYb)
        {
            long lngRes = -1;
            dtMain = null;
            dtDet = null;
            dtPrepay = null;
            dtPayMode = null;
            dtItemDate = null;
            dtbYb = null;
            Inf_clsInviocePrintNoTransation_Svc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInviocePrintNoTransation_Svc>();
                lngRes = objSvc.m_lngGetInvoiceByChargeNo_Obdatix(objPrincipal, ChargeNo, out dtMain, out dtDet, out dtPrepay, out dtPayMode, out dtItemDate, out dtbYb, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(Inf_clsInviocePrintNoTransation_Svc.m_lngGetInvoiceByChargeNo_Obdatix)操作异常，" + ex.ToString());
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
        #endregion

        #region 根据结算号取WELDALIN费用
        /// <summary>
        /// 根据结算号取WELDALIN费用
        /// </summary>
        public long m_lngGetWELDALINCharge(string strChargeNo, out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = null;
            Inf_clsInviocePrintNoTransation_Svc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInviocePrintNoTransation_Svc>();
                lngRes = objSvc.m_lngGetWELDALINCharge(strChargeNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(Inf_clsInviocePrintNoTransation_Svc.m_lngGetWELDALINCharge)操作异常，" + ex.ToString());
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
        #endregion

        #region 根据结算号取支付方式
        /// <summary>
        /// 根据结算号取支付方式
        /// </summary>
        public long m_lngGetChargToPayType(string CurrChargeNo, out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = null;
            Inf_clsInviocePrintNoTransation_Svc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInviocePrintNoTransation_Svc>();
                lngRes = objSvc.m_lngGetChargToPayType(CurrChargeNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(Inf_clsInviocePrintNoTransation_Svc.m_lngGetChargToPayType)操作异常，" + ex.ToString());
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
        #endregion

        #region 根据结算号取医保自费结果
        /// <summary>
        /// 根据结算号取医保自费结果
        /// </summary>
        public long m_lngGetChargeResultForYBZF(string CurrChargeNo, out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = null;
            Inf_clsInviocePrintNoTransation_Svc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInviocePrintNoTransation_Svc>();
                lngRes = objSvc.m_lngGetChargeResultForYBZF(CurrChargeNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(Inf_clsInviocePrintNoTransation_Svc.m_lngGetChargeResultForYBZF)操作异常，" + ex.ToString());
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
        #endregion

        #region 取住院医保结算结果
        /// <summary>
        /// 取住院医保结算结果
        /// </summary>
        public long m_lngGetBihChargeResultForYB(string p_strbillno, string p_strPatientid, string p_strDate, out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = null;
            Inf_clsInviocePrintNoTransation_Svc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInviocePrintNoTransation_Svc>();
                lngRes = objSvc.m_lngGetBihChargeResultForYB(p_strbillno, p_strPatientid, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDate, out p_dtbResult);
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(Inf_clsInviocePrintNoTransation_Svc.m_lngGetBihChargeResultForYB)操作异常，" + ex.ToString());
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
        #endregion

        #region 取门诊医保业务信息
        /// <summary>
        /// 取门诊医保业务信息
        /// </summary>
        public long m_lngGetMzInfo(string p_strRegisterID, string p_strBusinisstype, out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = null;
            Inf_clsInviocePrintNoTransation_Svc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInviocePrintNoTransation_Svc>();
                lngRes = objSvc.m_lngGetMzInfo(p_strRegisterID, p_strBusinisstype, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件(Inf_clsInviocePrintNoTransation_Svc.m_lngGetMzInfo)操作异常，" + ex.ToString());
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
        #endregion
    }
}
