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
    /// Thin wrapper over the sexually transmitted disease survey service. Every method opens a new
    /// proxy, sends the current principal and hjalriria ID, and returns the service's code as is,
    /// with no exception handling.
    /// </summary>
    public class clsDcl_STDRecord : clsDomainController_Base
    {
        #region 从服务器端访问数据

        /// <summary>
        /// 插入性病调查
        /// </summary>
        /// <param name="m_objSTDVO">值对象</param>
        /// <param name="m_lngSeqID">表序号，返回值</param>
        /// <returns>0 保存成功；1 保存失败</returns>
        internal long m_lngInsertSTDReport(clsSTDRecord_VO m_objSTDVO, out long m_lngSeqID)
        {
            long output = 0;
            Inf_clsSTDRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsSTDRecordServ>();
            // Trim() requires the global hjalriria and its ID to be set; a null ID throws before
            // the request is sent. Read m_lngSeqID only together with the return code.
            output = objProxy.m_lngSaveSTDRecords(this.objPrincipal, m_objSTDVO, out m_lngSeqID,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
            return output;
        }

        /// <summary>
        /// 本方法详解：使用新关系表 25 27 26 1
        /// </summary>
        /// <param name="m_dtDictSet">返回的值对象</param>
        /// <param name="p_intKindArr">字典数据所属种类</param>
        /// <returns>0 成功；1 失败</returns>
        internal long m_lngGetDictSet(out DataTable m_dtDictSet, params int[] p_intKindArr)
        {
            Inf_clsPublicRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The hjalriria ID is passed untrimmed here, unlike the record calls. Called with no
            // kinds, params yields an empty array rather than null.
            return objProxy.m_lngGetDictInfo(this.objPrincipal, p_intKindArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtDictSet);

        }

        /// <summary>
        /// 更新性病调查
        /// </summary>
        /// <param name="m_objSTDVO">性病调查值对象</param>
        /// <returns>0 保存成功；1 保存失败</returns>
        internal long m_lngUpdateSTDRecords(clsSTDRecord_VO m_objSTDVO)
        {
            long output = 0;
            Inf_clsSTDRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsSTDRecordServ>();
            output = objProxy.m_lngUpdateSTDRecords(this.objPrincipal, m_objSTDVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
            return output;
        }
        /// <summary>
        /// 根据patientid和date获取相应的调查信息
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_datRecordDate"></param>
        /// <param name="p_intStatus"></param>
        /// <returns></returns>
        internal long m_lngGetStdVOByPatientIdAndRecordDate(string p_strPatientID, DateTime p_datRecordDate, int p_intStatus, out clsSTDRecord_VO p_objSTDVO)
        {
            long output = 0;
            Inf_clsSTDRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsSTDRecordServ>();
            // The service takes status first, then patient ID and date, which differs from this
            // method's parameter order.
            output = objProxy.m_lngGetStdVoByPatientIdAndRecordDate(this.objPrincipal, p_intStatus, p_strPatientID, p_datRecordDate,out p_objSTDVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
            return output;
        }
        /// <summary>
        /// 获取员工列表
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

        #endregion
    }
}
