using System;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using CommunityModule_InfMenagementServer_IWcf;
using CommunitySystem_ServIWcf;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Wraps the infection report card, commit link, config and system setting calls on the
    /// infection record and public record services. Each call opens its own proxy and passes the
    /// service's result code straight back; nothing is caught, so faults propagate to the caller.
    /// </summary>
    public class clsDcl_InfectionRecord : clsDomainController_Base
    {
        #region 服务器端

        /// <summary>
        /// 获取字典
        /// </summary>
        /// <param name="m_dtDictSet">获取的字典表</param>
        /// <returns></returns>
        internal long m_lngGetDictSet(out DataTable m_dtDictSet)
        {
            Inf_clsPublicRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The dictionary kinds are fixed here, so callers of this method cannot pick them. The
            // hjalriria ID is sent untrimmed, as in the other dictionary and employee calls.
            return objProxy.m_lngGetDictInfo(objPrincipal,new int[]{12,135,30,29}, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out m_dtDictSet);
        }

        /// <summary>
        /// 传染病报告卡插入数据库
        /// </summary>
        /// <param name="p_objclsViewToVO">传染病报告卡的值对象</param>
        /// <param name="p_lngSeqId">序号，返回值</param>
        /// <returns>0 插入成功;  1 插入失败 </returns>
        internal long m_lngSaveReport(clsInfectionRecord_VO p_objclsViewToVO,out long p_lngSeqId)
        {
            long output = 0;
            Inf_clsInfectionRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsInfectionRecordServ>();
            // Trim() needs the global hjalriria and its ID to be set, or this throws before the
            // request. Read p_lngSeqId together with the return code.
            output = objProxy.m_lngSaveReport(objPrincipal, p_objclsViewToVO, out p_lngSeqId,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
            return output;
        }

        /// <summary>
        /// 更新当前对象为当前报告
        /// </summary>
        /// <param name="p_lngSeqId">当前的报告的序号</param>
        /// <param name="p_lngNeedCurrentId">需要更新为当前报告的序号</param>
        /// <returns>0 插入成功;  1 插入失败 </returns>
        internal long m_lngCurrentReport(long p_lngSeqId, long p_lngNeedCurrentId)
        {
            Inf_clsInfectionRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsInfectionRecordServ>();
            // Argument order decides the outcome: swapping the two sequence numbers changes which
            // report ends up current.
            return objProxy.m_lngCurrentReport(objPrincipal, p_lngSeqId, p_lngNeedCurrentId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
            
        }

        /// <summary>
        /// 保存提交ID
        /// </summary>
        /// <param name="p_lngPreSeqId">前一报告的序号</param>
        /// <param name="p_lngBacSeqId">后一报告的序号</param>
        /// <returns>0 插入成功;  1 插入失败 </returns>
        public long m_lngSaveCommitID(long p_lngPreSeqId, long p_lngBacSeqId)
        {
            Inf_clsInfectionRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsInfectionRecordServ>();
            return objProxy.m_lngSaveCommitID(this.objPrincipal, p_lngPreSeqId, p_lngBacSeqId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }
        /// <summary>
        /// 更新提交ID
        /// </summary>
        /// <param name="p_lngPreSeqId">前一报告的序号</param>
        /// <param name="p_lngBacSeqId">后一报告的序号</param>
        /// <returns>0 插入成功;  1 插入失败 </returns>
        public long m_lngUpdateCommitID(long p_lngPreSeqId, long p_lngBacSeqId,int Type=1)
        {
             Inf_clsInfectionRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsInfectionRecordServ>();
             // Type defaults to 1 when omitted. An optional parameter's default is compiled into
             // each caller, so changing it here only takes effect once callers are rebuilt.
             return objProxy.m_lngUpdateCommitID(this.objPrincipal, p_lngPreSeqId, p_lngBacSeqId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim(), Type);
        }

        /// <summary>
        /// 删除追加的属性
        /// </summary>
        /// <returns>0 插入成功;  1 插入失败 </returns>
        public long m_lngDelAdditionRecords( clsInfectionConfig_VO[] p_objConfigArr,string p_strPatientId,string p_strRecordDate,int p_intStatus)
        {
            Inf_clsInfectionRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsInfectionRecordServ>();
            // The record date goes over as a string, not a DateTime as in the other lookups, so
            // its text must match what the service expects.
            return objProxy.m_lngDelAdditionRecords(this.objPrincipal, p_objConfigArr, p_strPatientId, p_strRecordDate, p_intStatus, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
            
        }

        /// <summary>
        /// 删除传染病记录
        /// </summary>
        /// <param name="p_lngSeqIdArr">序号数组</param>
        /// <returns></returns>
        public long m_lngDelInfectionRecords(long[] p_lngSeqIdArr)
        {
            Inf_clsInfectionRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsInfectionRecordServ>();
             // All sequence numbers go in one request; an empty array is still sent and left to
             // the service.
             return objProxy.m_lngDelInfectionRecords(this.objPrincipal, p_lngSeqIdArr,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        /// <summary>
        /// 获取待审核的传染病记录
        /// </summary>
        /// <returns></returns>
        internal long m_lngAuditingReport(out clsInfectionRecord_VO[] p_objVO)
        {
            long output = 0;
            Inf_clsInfectionRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsInfectionRecordServ>();
            output = objProxy.m_lngAuditingReport(objPrincipal, out p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
            return output;
        }
        /// <summary>
        /// 更新传染病记录
        /// </summary>
        /// <param name="p_objclsInfectRecord"></param>
        /// <returns></returns>
        internal long m_lngUpdateReport(clsInfectionRecord_VO p_objclsInfectRecord)
        {
            long output = 0;
            Inf_clsInfectionRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsInfectionRecordServ>();
            output = objProxy.m_lngUpdateReport(objPrincipal, p_objclsInfectRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
            return output;
        }

        /// <summary>
        /// 员工列表
        /// </summary>
        /// <param name="p_dtbSource"></param>
        /// <returns></returns>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            long output = 0;
            Inf_clsPublicRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            output = objProxy.m_lngGetAllEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_dtbSource);
            return output;
        }

        /// <summary>
        /// 获取传染病配置表
        /// </summary>
        /// <param name="p_intInfectionId">传染病类型</param>
        /// <param name="p_objRecordArr">传染病配置对象数组，返回值</param>
        /// <returns></returns>
        internal long m_lngGetInfectionConfig(int p_intInfectionId, out clsInfectionConfig_VO[] p_objRecordArr)
        {
            Inf_clsInfectionRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsInfectionRecordServ>();
            // The infection type is forwarded as given; no range check happens on this side.
            return objProxy.m_lngGetInfectionConfig(objPrincipal, p_intInfectionId, out p_objRecordArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }


        /// <summary>
        /// 保存非传染病记录
        /// </summary>
        /// <param name="p_objNotInfectionVO">非传染病VO</param>
        /// <returns>执行结果：0 成功;1 失败</returns>
        internal long m_lngSaveNotInfection(clsNotInfection_VO p_objNotInfectionVO)
        {
            Inf_clsInfectionRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsInfectionRecordServ>();
            // Only a result code comes back here. No sequence number is returned, unlike
            // m_lngSaveReport.
            return objProxy.m_lngSaveNotInfectionRecord(this.objPrincipal, p_objNotInfectionVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        /// <summary>
        /// 获取第一次录入传染病的日期
        /// </summary>
        /// <param name="p_strPatientId">病人ID</param>
        /// <param name="p_intInfectionType">传染病类型</param>
        /// <param name="p_dtFirstRecordDate">第一次录入传染病的日期，返回值</param>
        /// <returns></returns>
        public long m_lngGetFirstRecordDate(string p_strPatientId, int p_intInfectionType,out DateTime p_dtFirstRecordDate)
        {
            Inf_clsInfectionRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsInfectionRecordServ>();
            return objProxy.m_lngGetFirstRecordDate(this.objPrincipal, p_strPatientId, p_intInfectionType, out p_dtFirstRecordDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        /// <summary>
        /// 获取系统是否设置过不用提示报传染病报告卡
        /// </summary>
        /// <param name="p_strID1">系统ID</param>
        /// <param name="p_strID2">固定208</param>
        /// <param name="p_lngValue">SYSTEMFUNCTIONSETTING_CHR字段，做出院登记病历首页中是否需要系统弹出提示报传染病的判断</param>
        internal long m_lngGetSystemFunctionSettingOutStatus(string p_strID1, string p_strID2, out long p_lngValue)
        {
            Inf_clsPublicRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // This is the only call in the class that sends no hjalriria ID, so the setting is
            // looked up by the two IDs alone.
            return objProxy.m_lngGetSystemFunctionSettingOutStatus(this.objPrincipal, out p_lngValue, p_strID1, p_strID2);
        }

        #endregion
    }
}
