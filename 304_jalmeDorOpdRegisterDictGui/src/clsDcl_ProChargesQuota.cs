using System;
using System.Data;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Dict.Gui
{
    /// <summary>
    /// 限额费用定义的业务代理：转交中间层 clsProChargesQuota_Svc，院区取当前登录院区。
    /// 中间层调用异常时记日志并返回 -1(调用者以大于 -1 为成功)
    /// </summary>
    public class clsDcl_ProChargesQuota : clsDomainController_Base
    {
        /// <summary>
        /// 获取技术职称
        /// </summary>
        public long m_lngGetTechnical(out DataTable p_dtbTechnical)
        {
            long lngRes = -1;
            p_dtbTechnical = null;
            Inf_clsProChargesQuota_Svc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsProChargesQuota_Svc>();
                lngRes = objSvc.m_lngGetTechnical(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbTechnical);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsProChargesQuota_Svc)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取服务定义配额列表
        /// </summary>
        public long m_lngGetTablePcqList(ref DataTable p_dtPcqList)
        {
            long lngRes = -1;
            Inf_clsProChargesQuota_Svc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsProChargesQuota_Svc>();
                lngRes = objSvc.m_lngGetTablePcqList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_dtPcqList);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsProChargesQuota_Svc)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取配额年限
        /// </summary>
        public long m_lngGetTechYE(string p_strQuotaCode, int p_intFlag, out DataTable p_dtbTechYE)
        {
            long lngRes = -1;
            p_dtbTechYE = null;
            Inf_clsProChargesQuota_Svc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsProChargesQuota_Svc>();
                lngRes = objSvc.m_lngGetTechYE(p_strQuotaCode, p_intFlag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbTechYE);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsProChargesQuota_Svc)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 增加配额
        /// </summary>
        public long m_lngAddPcq(bool p_blnIsQuotaByTechnicalRank, clsProChargesQuota_VO p_objVO, DataTable p_dtbTechnical)
        {
            long lngRes = -1;
            Inf_clsProChargesQuota_Svc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsProChargesQuota_Svc>();
                lngRes = objSvc.m_lngAddPcq(p_blnIsQuotaByTechnicalRank, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objVO, p_dtbTechnical);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsProChargesQuota_Svc)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 更新配额(按原代码和原标志)
        /// </summary>
        public long m_lngUpdatePcq(clsProChargesQuota_VO p_objVO, string p_strPcqCodeOld, int p_intFlagOld)
        {
            long lngRes = -1;
            Inf_clsProChargesQuota_Svc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsProChargesQuota_Svc>();
                lngRes = objSvc.m_lngUpdatePcq(p_objVO, p_strPcqCodeOld, p_intFlagOld, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsProChargesQuota_Svc)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 更新配额年限
        /// </summary>
        public long m_lngUpdateTechYE(string p_strPcqCode, int p_intFlag, DataTable p_dtbTechYE)
        {
            long lngRes = -1;
            Inf_clsProChargesQuota_Svc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsProChargesQuota_Svc>();
                lngRes = objSvc.m_lngUpdateTechYE(p_strPcqCode, p_intFlag, p_dtbTechYE, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsProChargesQuota_Svc)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 删除配额
        /// </summary>
        public long m_lngDeletePcq(bool p_blnIsQuotaByTechnicalRank, clsProChargesQuota_VO p_objVO)
        {
            long lngRes = -1;
            Inf_clsProChargesQuota_Svc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsProChargesQuota_Svc>();
                lngRes = objSvc.m_lngDeletePcq(p_blnIsQuotaByTechnicalRank, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objVO);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsProChargesQuota_Svc)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
    }
}
