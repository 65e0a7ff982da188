using System;
using System.Collections;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.RENLERA.Gui
{
    /// <summary>
    /// 医保通用数据操作层：调用中间层 Inf_clsInsYBQuery / Inf_clsInsYBUpdate（Ins.RENLERA.Svc.dll），
    /// 医院编码取当前登录医院。调用异常写日志，返回 0 及调用前的缺省值。
    /// </summary>
    public class clsDcl_InsYB : clsDomainController_Base
    {
        /// <summary>
        /// 根据运营平台编码取机构（分组）编码
        /// </summary>
        public long m_lngGetPlatformRelation(string p_strPlatformCode, out string p_strResult)
        {
            long lngRes = 0;
            p_strResult = string.Empty;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsYBQuery>().m_lngGetPlatformRelation(p_strPlatformCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strResult);
            }
            catch (Exception ex)
            {
                m_mthLog("clsInsYBQuery.m_lngGetPlatformRelation", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 门诊病人基础信息
        /// </summary>
        public long m_lngGetOpdPatientInfo(string p_strRegisterID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsYBQuery>().m_lngGetOpdPatientInfo(p_strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog("clsInsYBQuery.m_lngGetOpdPatientInfo", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 住院病人基础信息
        /// </summary>
        public long m_lngGetBihPatientInfo(string p_strRegisterID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsYBQuery>().m_lngGetBihPatientInfo(p_strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog("clsInsYBQuery.m_lngGetBihPatientInfo", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 住院医嘱基础信息
        /// </summary>
        public long m_lngGetBihOrderBaseInfo(string p_strGroupID, int p_intQueryType, string p_strID, out DataTable p_dtbResult, DateTime dtmStart, DateTime dtmEnd)
        {
            long lngRes = 0;
            p_dtbResult = null;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsYBQuery>().m_lngGetBihOrderBaseInfo(p_strGroupID, p_intQueryType, p_strID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult, dtmStart, dtmEnd);
            }
            catch (Exception ex)
            {
                m_mthLog("clsInsYBQuery.m_lngGetBihOrderBaseInfo", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 住院医嘱明细信息
        /// </summary>
        public long m_lngGetBihOrderDetailInfo(string p_strGroupID, int p_intQueryType, string p_strID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsYBQuery>().m_lngGetBihOrderDetailInfo(p_strGroupID, p_intQueryType, p_strID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog("clsInsYBQuery.m_lngGetBihOrderDetailInfo", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 住院每日清单病人
        /// </summary>
        public long m_lngDailyInfo(string p_strStart, string p_strEnd, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsYBQuery>().m_lngDailyInfo(p_strStart, p_strEnd, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog("clsInsYBQuery.m_lngDailyInfo", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 住院每日清单明细
        /// </summary>
        public long m_lngDailyDetailInfo(string p_strRegisterID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsYBQuery>().m_lngDailyDetailInfo(p_strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog("clsInsYBQuery.m_lngDailyDetailInfo", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 诊断信息
        /// </summary>
        public long m_lngGetDiagnoseInfo(string p_strRegisterID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsYBQuery>().m_lngGetDiagnoseInfo(p_strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog("clsInsYBQuery.m_lngGetDiagnoseInfo", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 系统配置（键值表）
        /// </summary>
        public long m_lngGetSystemConfigForHashTable(string p_strTypes, string p_strHjalririaID, out Hashtable p_htConfig)
        {
            long lngRes = 0;
            p_htConfig = null;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsYBQuery>().m_lngGetSystemConfigForHashTable(p_strTypes, p_strHjalririaID, out p_htConfig);
            }
            catch (Exception ex)
            {
                m_mthLog("clsInsYBQuery.m_lngGetSystemConfigForHashTable", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 接口字典
        /// </summary>
        public long m_lngGetInterfaceDic(string p_strGroupID, string p_strModuleID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsYBQuery>().m_lngGetInterfaceDic(p_strGroupID, p_strModuleID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog("clsInsYBQuery.m_lngGetInterfaceDic", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 医保病人信息
        /// </summary>
        public long m_lngSelectPatient(string p_strRegisterID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsYBUpdate>().m_lngSelectPatient(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog("clsInsYBUpdate.m_lngSelectPatient", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 医保就医登记信息
        /// </summary>
        public long m_lngMedicalRegistration(string p_strRegisterID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsYBUpdate>().m_lngMedicalRegistration(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog("clsInsYBUpdate.m_lngMedicalRegistration", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 更新住院医保状态
        /// </summary>
        public long m_lngUpdateHjalriria(string p_strRegisterID)
        {
            long lngRes = 0;

            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsYBUpdate>().m_lngUpdateHjalriria(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID);
            }
            catch (Exception ex)
            {
                m_mthLog("clsInsYBUpdate.m_lngUpdateHjalriria", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 保存医保交易流水及应答
        /// </summary>
        public long m_insertSerialInfo(string p_strRegisterID, string p_strSerialNum, string p_strJson, string p_strType)
        {
            long lngRes = 0;

            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsYBUpdate>().m_insertSerialInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_strSerialNum, p_strJson, p_strType);
            }
            catch (Exception ex)
            {
                m_mthLog("clsInsYBUpdate.m_insertSerialInfo", ex);
            }
            return lngRes;
        }
        /// <summary>
        /// 门诊挂号收费明细（按引用返回结果表）
        /// </summary>
        public long m_mthGetOprRegDetailInfo(string p_strRegisterID, ref DataTable p_dtbResult)
        {
            long lngRes = 0;
            try
            {
                DataTable dtbResult = null;
                lngRes = clsServiceProxyFactory.Create<Inf_clsInsYBQuery>().m_mthGetOprRegDetailInfo(p_strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);
                if (dtbResult != null)
                {
                    p_dtbResult = dtbResult;
                }
            }
            catch (Exception ex)
            {
                m_mthLog("clsInsYBQuery.m_mthGetOprRegDetailInfo", ex);
            }
            return lngRes;
        }

        private static void m_mthLog(string p_strMethod, Exception p_objEx)
        {
            new clsLogText().LogError("连接中间件(" + p_strMethod + ")操作异常，" + p_objEx.Message);
        }
    }
}
