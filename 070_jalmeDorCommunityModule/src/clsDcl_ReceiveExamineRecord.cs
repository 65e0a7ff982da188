using System;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using CommunitySystem_ServIWcf;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Each method builds a fresh service proxy per call and hands back the service's result code
    /// unchanged. objPrincipal comes from the base controller and is sent with every record call.
    /// </summary>
    class clsDcl_ReceiveExamineRecord : clsDomainController_Base
    {

        /// <summary>
        /// 获取服务器时间
        /// </summary>
        internal DateTime m_lngGetServerTime()
        {
            // Asks the server for the time so records carry the server clock rather than the
            // workstation's. Unlike the record calls, no principal is sent.
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ clsExamServ =
                                          clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>(); // 服务端类的信息
            return clsExamServ.m_mthGetCurrentDateTime();
        }
        /// <summary>
        /// 保存体检记录
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_intSeqId"></param>
        /// <returns></returns>
        internal long m_lngSaveReceiveExamineRecord(clsReceiveExamineRecord p_objRecord, out int p_intSeqId)
        {
            // The new record's int sequence ID comes back through p_intSeqId. The history lookups
            // below take that ID as a string.
            CommunitySystem_ServIWcf.Inf_clsReceiveExamineRecordServ clsExamServ =
                                          clsServiceProxyFactory.Create<Inf_clsReceiveExamineRecordServ>(); // 服务端类的信息
            // The hjalriria ID is read from global state at call time, so m_OblGlobalHjalriria must
            // be set up before saving. Update and delete send no hjalriria ID.
            return clsExamServ.m_lngInsertReceiveExamineRecord(objPrincipal, p_objRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_intSeqId);
        }
        /// <summary>
        /// 修改体检记录
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngUpdateReceiveExamineRecord(clsReceiveExamineRecord p_objRecord)
        {
            CommunitySystem_ServIWcf.Inf_clsReceiveExamineRecordServ clsExamServ =
                                          clsServiceProxyFactory.Create<Inf_clsReceiveExamineRecordServ>(); // 服务端类的信息
            return clsExamServ.m_lngUpdateReceiveExamineRecord(objPrincipal, p_objRecord);
        }
        /// <summary>
        /// 获取体检记录
        /// </summary>
        /// <param name="p_strInhabitantCode">居民编码</param>
        /// <param name="p_objRecordArr">体检记录</param>
        /// <returns></returns>
        internal long m_lngGetReceiveExamineRecords(string p_strInhabitantCode, out clsReceiveExamineRecord[] p_objRecordArr)
        {
            CommunitySystem_ServIWcf.Inf_clsReceiveExamineRecordServ clsExamServ =
                                          clsServiceProxyFactory.Create<Inf_clsReceiveExamineRecordServ>(); // 服务端类的信息
            return clsExamServ.m_lngGetReceiveExamineRecords(objPrincipal, p_strInhabitantCode, out  p_objRecordArr);
        }
        /// <summary>
        /// 删除体检记录
        /// </summary>
        /// <param name="p_intSeqId"></param>
        /// <param name="p_strDeleteUserID"></param>
        /// <returns></returns>
        internal long m_lngDelReceiveExamineRecord(int p_intSeqId, string p_strDeleteUserID)
        {
            CommunitySystem_ServIWcf.Inf_clsReceiveExamineRecordServ clsExamServ =
                                         clsServiceProxyFactory.Create<Inf_clsReceiveExamineRecordServ>(); // 服务端类的信息
            return clsExamServ.m_lngDelReceiveExamineRecord(objPrincipal, p_intSeqId, p_strDeleteUserID);
        }
        /// <summary>
        ///  查询同一个体检表中所有该次修改记录
        /// </summary>
        /// <param name="p_strSeqID"></param>
        /// <param name="p_dtRecord"></param>
        /// <returns></returns>
        internal long m_lngGetReceiveExamineRecordHistory(string p_strSeqID, out DataTable p_dtRecord)
        {
            CommunitySystem_ServIWcf.Inf_clsReceiveExamineRecordServ clsExamServ =
                                         clsServiceProxyFactory.Create<Inf_clsReceiveExamineRecordServ>(); // 服务端类的信息
            // This overload returns every stored modification of the one exam form. The overload
            // below narrows it to the changes saved at dtModifyTime.
            return clsExamServ.m_lngGetReceiveExamineRecordHistory(objPrincipal, p_strSeqID, out  p_dtRecord);
        }
        /// <summary>
        /// 查询同一时间中所有该次修改记录
        /// </summary>  
        /// <param name="p_strSeqID"></param>
        /// <param name="dtModifyTime"></param>
        /// <param name="p_dtRecord"></param>
        /// <returns></returns>
        internal long m_lngGetReceiveExamineRecordHistory(string p_strSeqID, DateTime dtModifyTime, out DataTable p_dtRecord)
        {
            CommunitySystem_ServIWcf.Inf_clsReceiveExamineRecordServ clsExamServ =
                                         clsServiceProxyFactory.Create<Inf_clsReceiveExamineRecordServ>(); // 服务端类的信息
            return clsExamServ.m_lngGetReceiveExamineRecordHistory(objPrincipal, p_strSeqID, dtModifyTime, out  p_dtRecord);
        }

        /// <summary>
        /// 获取医生信息
        /// </summary>
        /// <param name="p_dtbSource"></param>
        /// <returns></returns>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            long lngRes = 0;

            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ InstanceRecord = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The employee list is scoped to the hjalriria held in global state, and no principal
            // is sent.
            lngRes = InstanceRecord.m_lngGetAllEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        }
    }
}
