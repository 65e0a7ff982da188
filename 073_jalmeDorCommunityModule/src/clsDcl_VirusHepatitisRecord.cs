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
    /// Thin wrapper over the viral hepatitis record service. Each method creates its own proxy,
    /// passes the current principal and hjalriria ID, and hands back the service's result code;
    /// faults are not caught here.
    /// </summary>
    public class clsDcl_VirusHepatitisRecord : clsDomainController_Base
    {
        #region 从服务器端访问数据

        /// <summary>
        /// 插入病毒性肝炎调查
        /// </summary>
        /// <param name="p_objVirusHepaRecord">值对象</param>
        /// <param name="p_lngSeqid">表序号，返回值</param>
        /// <returns>0 保存成功；1 保存失败</returns>
        internal long m_lngInsertVirusRepord(clsVirusHepatitisRecord_VO p_objVirusHepaRecord, out long p_lngSeqid)
        {
            long output = 0;
            Inf_clsVirusHepatitisRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsVirusHepatitisRecordServ>();
            // Trim() requires the global hjalriria and its ID to be set, otherwise this throws
            // before any request. p_lngSeqid should be read together with the return code.
            output = objProxy.m_lngSaveVirusRepord(this.objPrincipal, p_objVirusHepaRecord, out p_lngSeqid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
            return output;
        }

        /// <summary>
        /// 修改病毒性肝炎调查
        /// </summary>
        /// <param name="p_objVirusHepaRecord">值对象</param>
        /// <returns>0 保存成功；1 保存失败</returns>
        internal long m_lngUpdateVirusRepord(clsVirusHepatitisRecord_VO p_objVirusHepaRecord)
        {
            long output = 0;
            Inf_clsVirusHepatitisRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsVirusHepatitisRecordServ>();
            output = objProxy.m_lngUpdateVirusRepord(this.objPrincipal, p_objVirusHepaRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
            return output;
        }


        /// <summary>
        /// 根据病人ID和时间获取病毒性肝炎调查值对象
        /// </summary>
        /// <param name="p_strPatientId">病人ID</param>
        /// <param name="p_dtRecordDat">记录日期</param>
        /// <param name="p_objRecord">病毒性肝炎调查值对象，返回值</param>
        /// <returns>0 成功；1 失败</returns>
        internal long m_lngSelectVirusReport(string p_strPatientId, DateTime p_dtRecordDat, int p_intStatus, out clsVirusHepatitisRecord_VO p_objRecord)
        {
            Inf_clsVirusHepatitisRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsVirusHepatitisRecordServ>();
            // Unlike the measles and sexually transmitted disease lookups, the service takes
            // patient ID, date and status in the same order as this method.
            return objProxy.m_lngSelectVirusReport(this.objPrincipal, p_strPatientId, p_dtRecordDat, p_intStatus, out p_objRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }

        /// <summary>
        /// 使用新关系表 25 27 12
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <param name="p_intDictKingArr"></param>
        /// <returns></returns>
        internal long m_lngGetDictSet(out DataTable p_dtResult,params int[] p_intDictKingArr)
        {
            long l = 0;
            Inf_clsPublicRecordServ objProxy =
                clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The dictionary call sends the hjalriria ID untrimmed. With no kinds passed, params
            // gives an empty array, not null.
            l = objProxy.m_lngGetDictInfo(objPrincipal, p_intDictKingArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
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
