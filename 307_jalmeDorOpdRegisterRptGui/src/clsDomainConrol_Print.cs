using System;
using System.Data;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Rpt.Gui
{
    /// <summary>
    /// 挂号结帐报表的业务代理：转交中间层 Opd.Register.Rpt.Svc(clsSvc_RegisterReport_Query / _Update)。
    /// 中间层调用异常时记日志，返回 0、输出为 null
    /// </summary>
    public class clsDomainConrol_Print : clsDomainController_Base
    {
        /// <summary>
        /// 未结帐挂号汇总(按挂号结帐流水号方式)
        /// </summary>
        public long m_lngEndReport_ZenderoNew(string p_strHjalririaId, out DataTable p_dtbTolSource, string p_strRecTime, string p_strEmpID, out DataTable p_dtbRestoreDetail, bool p_blnIsNotContainsRegCert)
        {
            long lngRes = 0;
            p_dtbTolSource = null;
            p_dtbRestoreDetail = null;
            Inf_clsSvc_RegisterReport_Query objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                lngRes = objSvc.m_lngEndReport_GxgyNew(objPrincipal, p_strHjalririaId, out p_dtbTolSource, p_strRecTime, p_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbRestoreDetail, p_blnIsNotContainsRegCert);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsSvc_RegisterReport_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 未结帐挂号汇总
        /// </summary>
        public long m_lngEndReport_Rep2(string p_strHjalririaId, out DataTable p_dtbTolSource, string p_strRecTime, string p_strEmpID, out DataTable p_dtbRestoreDetail, bool p_blnIsNotContainsRegCert, out DataTable p_dtbPayType)
        {
            long lngRes = 0;
            p_dtbTolSource = null;
            p_dtbRestoreDetail = null;
            p_dtbPayType = null;
            Inf_clsSvc_RegisterReport_Query objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                lngRes = objSvc.m_lngEndReport_Rep2(objPrincipal, p_strHjalririaId, out p_dtbTolSource, p_strRecTime, p_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbRestoreDetail, p_blnIsNotContainsRegCert, out p_dtbPayType);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsSvc_RegisterReport_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 已结帐挂号汇总(按挂号结帐流水号方式)
        /// </summary>
        public long m_lngHistoryReport_ZenderoNew(out DataTable p_dtbTolSource, string p_strBeginDate, string p_strEndDate, string p_strEmpID, out DataTable p_dtbRestoreDetail, bool p_blnIsNotContainsRegCert)
        {
            long lngRes = 0;
            p_dtbTolSource = null;
            p_dtbRestoreDetail = null;
            Inf_clsSvc_RegisterReport_Query objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                lngRes = objSvc.m_lngHistoryReport_GxgyNew(objPrincipal, out p_dtbTolSource, p_strBeginDate, p_strEndDate, p_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbRestoreDetail, p_blnIsNotContainsRegCert);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsSvc_RegisterReport_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 已结帐挂号汇总
        /// </summary>
        public long m_lngHistoryReport_Rep2(string p_strHjalririaId, out DataTable p_dtbTolSource, string p_strBeginDate, string p_strEndDate, string p_strEmpID, out DataTable p_dtbRestoreDetail, bool p_blnIsNotContainsRegCert, out DataTable p_dtbPayType)
        {
            long lngRes = 0;
            p_dtbTolSource = null;
            p_dtbRestoreDetail = null;
            p_dtbPayType = null;
            Inf_clsSvc_RegisterReport_Query objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                lngRes = objSvc.m_lngHistoryReport_Rep2(objPrincipal, p_strHjalririaId, out p_dtbTolSource, p_strBeginDate, p_strEndDate, p_strEmpID, out p_dtbRestoreDetail, p_blnIsNotContainsRegCert, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbPayType);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsSvc_RegisterReport_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 挂号发票号(p_intFlag 0 未结帐, 1 已结帐)
        /// </summary>
        public long m_lngGetRegisterInvoInfo(string p_strEmpID, string p_strBeginDate, string p_strEndDate, int p_intFlag, string p_strHjalririaId, out DataTable p_dtbResult, bool p_blnIsNotContainsRegCert)
        {
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsSvc_RegisterReport_Query objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                lngRes = objSvc.m_lngGetRegisterInvoInfo(p_strEmpID, p_strBeginDate, p_strEndDate, p_intFlag, p_strHjalririaId, out p_dtbResult, p_blnIsNotContainsRegCert);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsSvc_RegisterReport_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 结帐历史(结帐时间列表)
        /// </summary>
        public long m_lngGetHistory(string p_strBeginDate, string p_strEndDate, string p_strCheckMan, string p_strHjalririaId, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsSvc_RegisterReport_Query objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                lngRes = objSvc.m_lngGetHistorRegister(objPrincipal, p_strBeginDate, p_strEndDate, p_strCheckMan, p_strHjalririaId, out p_dtbResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsSvc_RegisterReport_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 挂号结帐：结到 p_strRecTime 为止的挂号；按挂号结帐流水号方式的院区(Zendero)同时生成结帐流水号
        /// </summary>
        public long m_lngGetCheckOutReg(string p_strEmpID, string p_strRecTime, string p_strHjalririaId, out string p_strCheckDate)
        {
            long lngRes = 0;
            p_strCheckDate = null;
            Inf_clsSvc_RegisterReport_Update objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Update>();
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Zendero)
                {
                    lngRes = objSvc.m_lngCheckOut_ZenderoNew(p_strEmpID, p_strRecTime, p_strHjalririaId, out p_strCheckDate);
                }
                else
                {
                    lngRes = objSvc.m_lngCheckOut(p_strEmpID, p_strRecTime, p_strHjalririaId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strCheckDate);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsSvc_RegisterReport_Update)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 全部员工(列 empid_chr, empno_chr, lastname_vchr, pycode_chr)
        /// </summary>
        public long m_lngGetAllEmpInfo(string p_strHjalririaId, out DataTable p_dtbEmp)
        {
            return new clsOpdBase().m_lngGetAllEmp(p_strHjalririaId, "", out p_dtbEmp);
        }
    }
}
