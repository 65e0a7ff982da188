using System;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using CommunityModule_InfMenagementServer_IWcf;
using CommunitySystem_ServIWcf;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Thin wrapper over the measles, rubella and chickenpox survey service. Each method builds a
    /// new proxy and sends the current principal and hjalriria ID. It returns the service's result
    /// code unchanged and catches nothing, so service faults reach the caller.
    /// </summary>
    public class clsDcl_DoubtMeaslesResearch : clsDomainController_Base
    {

        #region 从服务器端访问数据

        /// <summary>
        /// 插入麻疹\风疹\水痘调查
        /// </summary>
        /// <param name="p_objVO">值对象</param>
        /// <param name="p_lngSeqID">表序号，返回值</param>
        /// <returns>0 保存成功；1保存失败</returns>
        internal long m_lngInsertDoubtReport(clsDoubtMeaslesResearch_VO p_objVO, out long p_lngSeqID)
        {
            Inf_clsDoubtMeaslesResearchServ objFactory =
                clsServiceProxyFactory.Create<Inf_clsDoubtMeaslesResearchServ>();
            // Trim() needs the global hjalriria and its ID to be set first. A null ID throws here,
            // before any request goes out.
            return objFactory.m_lngSaveDoubtRecords(this.objPrincipal, p_objVO, out p_lngSeqID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        /// <summary>
        /// 修改麻疹\风疹\水痘调查
        /// </summary>
        /// <param name="p_objVO">值对象</param>
        /// <returns>0 保存成功；1保存失败</returns>
        internal long m_lngUpdateDoubtRecords(clsDoubtMeaslesResearch_VO p_objVO)
        {
            Inf_clsDoubtMeaslesResearchServ objFactory =
                clsServiceProxyFactory.Create<Inf_clsDoubtMeaslesResearchServ>();
            return objFactory.m_lngUpdateDoubtRecords(this.objPrincipal, p_objVO,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        /// <summary>
        /// 根据patientid和date获取相应的调查信息
        /// </summary>
        /// <returns>0 成功；1 失败</returns>
        internal long m_lngSelectDoubtRecordByIdAndDate(string p_strPatientID, DateTime p_datRecordDate, int p_intStatus,
           out clsDoubtMeaslesResearch_VO p_objDoubtVo)
        {
            long l = 0;
            Inf_clsDoubtMeaslesResearchServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsDoubtMeaslesResearchServ>();
             // The service takes status before patient ID and date, unlike this method's own
             // parameter order, so keep the mapping when editing either side.
             l = objProxy.m_lngSelectDoubtRecordByIdAndDate(this.objPrincipal, p_intStatus, p_strPatientID, p_datRecordDate,out p_objDoubtVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
            return l;
        }

        /// <summary>
        /// 使用新关系表 25 27 10
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <param name="p_intDictKindArr"></param>
        /// <returns></returns>
        internal long m_lngGetDictSet(out DataTable p_dtbResult, params int[] p_intDictKindArr)
        {
            long l = 0;
            Inf_clsPublicRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The hjalriria ID goes to the dictionary service untrimmed, unlike the record calls.
            // With no kinds given, params passes an empty array, not null.
            l = objProxy.m_lngGetDictInfo(objPrincipal, p_intDictKindArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            return l;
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
            l = objProxy.m_lngGetAllEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_dtbSource);
            return l;
        }

        #endregion
    }
}
