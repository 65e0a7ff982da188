using System;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystemVO;
using CommunityModule_InfMenagementServer_IWcf;
using CommunitySystem_ServIWcf;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Thin wrapper over the viral hepatitis survey service. Each call opens a fresh proxy, sends
    /// the current principal and hjalriria ID, and returns the service's code unchanged; exceptions
    /// reach the caller.
    /// </summary>
    public class clsDcl_VirusHepatitisResearch : clsDomainController_Base
    {
        #region 从服务器端访问数据

        /// <summary>
        /// 插入病毒性肝炎调查
        /// </summary>
        /// <param name="p_objResearchVO">值对象</param>
        /// <param name="p_lngSeqid">表序号，返回值</param>
        /// <returns>0 保存成功；1 保存失败</returns>
        internal long m_lngInsertVirusHepatitisResearch(clsVirusHepatitisResearch_VO p_objResearchVO, out long p_lngSeqid)
        {
            long output = 0;
            Inf_clsVirusHepatitisResearchServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsVirusHepatitisResearchServ>();
            // Trim() requires the global hjalriria and its ID to be set; a null ID throws before
            // the request goes out. Read p_lngSeqid along with the return code.
            output = objProxy.m_lngSaveVirusHepatitisResearch(this.objPrincipal, p_objResearchVO, out p_lngSeqid,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
            return output;
        }

        /// <summary>
        /// 修改病毒性肝炎调查
        /// </summary>
        /// <param name="p_objResearchVO">值对象</param>
        /// <returns>0 保存成功；1 保存失败</returns>
        internal long m_lngUpdateVirusHepatitisResearch(clsVirusHepatitisResearch_VO p_objResearchVO)
        {
            long output = 0;
            Inf_clsVirusHepatitisResearchServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsVirusHepatitisResearchServ>();
            output = objProxy.m_lngUpdateVirusHepatitisResearch(this.objPrincipal, p_objResearchVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
            return output;
        }


        /// <summary>
        /// 根据patientid和date获取相应的调查信息
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_datRecordDate"></param>
        /// <param name="p_intStatus"></param>
        /// <returns></returns>
        internal long m_lngGetResearchVoByPatientIdAndRecordDate(string p_strPatientID, DateTime p_datRecordDate, int p_intStatus, out clsVirusHepatitisResearch_VO p_objResearchVO)
        {
            long output = 0;
            Inf_clsVirusHepatitisResearchServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsVirusHepatitisResearchServ>();
            // Here the service takes patient ID, date and status in this method's own order,
            // unlike the measles and sexually transmitted disease lookups.
            output = objProxy.m_lngGetResearchVoByPatientRecordDate(this.objPrincipal, p_strPatientID, p_datRecordDate, p_intStatus, out p_objResearchVO,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
            return output;
        }

        /// <summary>
        /// 使用新关系表 25 27 12
        /// </summary>
        /// <param name="m_dtDictSet"></param>
        /// <param name="p_intDictKingArr"></param>
        /// <returns></returns>
        internal long m_lngGetDictSet(out DataTable m_dtDictSet, params int[] p_intDictKingArr)
        {
            Inf_clsPublicRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The hjalriria ID is sent untrimmed, unlike the record calls, and a call with no kinds
            // passes an empty array.
            return objProxy.m_lngGetDictInfo(objPrincipal, p_intDictKingArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtDictSet);

        }

        /// <summary>
        /// 获取员工信息
        /// </summary>
        /// <param name="p_dtbSource"></param>
        /// <returns></returns>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            long l = 0;
            Inf_clsPublicRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The employee list is also keyed by the untrimmed hjalriria ID.
            l = objProxy.m_lngGetAllEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return l;
        }
        #endregion
    }
}
