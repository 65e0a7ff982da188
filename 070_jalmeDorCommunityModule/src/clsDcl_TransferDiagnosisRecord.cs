/*
 * Handles transfer-out and transfer-in records for a resident: save, update, list by resident code
 * and delete, plus reading the server time and the employee list. The Out and In method sets
 * mirror each other and both go through one transfer diagnosis service, while the server time and
 * employee list come from the public record service. Each call gets its proxy from
 * clsServiceProxyFactory at call time, and the employee lookup depends on the global hjalriria
 * state being set beforehand.
 */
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
    /// The record methods pass the base controller's objPrincipal; the server time and employee
    /// calls do not.
    /// </summary>
    class clsDcl_TransferDiagnosisRecord:clsDomainController_Base
    {
        /// <summary>
        /// 获取服务器时间
        /// </summary>
        internal DateTime m_lngGetServerTime()
        {
            // A proxy is requested on each call; nothing is cached on the controller.
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ clsTransferDiagnosisServ =
                                          clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>(); // 服务端类的信息
            // Returns the server's DateTime itself rather than a long status, so there is no
            // status code to check; the caller gets the value directly.
            return clsTransferDiagnosisServ.m_mthGetCurrentDateTime();
        }
        /// <summary>
        /// 获取医生信息
        /// </summary>
        /// <param name="p_dtbSource"></param>
        /// <returns></returns>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            // Starts at 0 but is replaced by the service result before it is returned.
            long lngRes = 0;

            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ InstanceRecord = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The employee list is scoped to the hjalriria held in global state, which must be set
            // before this call. No principal is sent.
            lngRes = InstanceRecord.m_lngGetAllEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        }

        /// <summary>
        /// 保存转院记录
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_intSeqId"></param>
        /// <returns></returns>
        internal long m_lngSaveTransferDiagnosisOutRecord(clsTransferDiagnosisOut_VO p_objRecord, out int p_intSeqId)
        {
            // The same transfer diagnosis service handles both Out and In records; each method
            // gets its own proxy from the factory.
            CommunitySystem_ServIWcf.Inf_clsTransferDiagnosisServ clsTransferDiagnosisOutServ =
                                          clsServiceProxyFactory.Create<Inf_clsTransferDiagnosisServ>(); // 服务端类的信息
            // The Out record's int ID comes back through p_intSeqId. Unlike exam records, no
            // hjalriria ID is sent on insert.
            return clsTransferDiagnosisOutServ.m_lngInsertTransferDiagnosisOutRecord(objPrincipal, p_objRecord, out p_intSeqId);
        }
        /// <summary>
        /// 修改转院记录
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngUpdateTransferDiagnosisOutRecord(clsTransferDiagnosisOut_VO p_objRecord)
        {
            CommunitySystem_ServIWcf.Inf_clsTransferDiagnosisServ clsTransferDiagnosisOutServ =
                                          clsServiceProxyFactory.Create<Inf_clsTransferDiagnosisServ>(); // 服务端类的信息
            // The whole Out VO is sent as is; nothing here checks its fields.
            return clsTransferDiagnosisOutServ.m_lngUpdateTransferDiagnosisOutRecord(objPrincipal, p_objRecord);
        }
        /// <summary>
        /// 获取转院记录
        /// </summary>
        /// <param name="p_strInhabitantCode">居民编码</param>
        /// <param name="p_objRecordArr">转院记录</param>
        /// <returns></returns>
        internal long m_lngGetTransferDiagnosisOutRecords(string p_strInhabitantCode, out clsTransferDiagnosisOut_VO[] p_objRecordArr)
        {
            CommunitySystem_ServIWcf.Inf_clsTransferDiagnosisServ clsTransferDiagnosisOutServ =
                                          clsServiceProxyFactory.Create<Inf_clsTransferDiagnosisServ>(); // 服务端类的信息
            // Out records come back as a VO array keyed by resident code, not as a DataTable like
            // the employee list.
            return clsTransferDiagnosisOutServ.m_lngGetTransferDiagnosisOutRecords(objPrincipal, p_strInhabitantCode, out p_objRecordArr);
        }
        /// <summary>
        /// 删除转院记录
        /// </summary>
        /// <param name="p_intSeqId"></param>
        /// <param name="p_strDeleteUserID"></param>
        /// <returns></returns>
        internal long m_lngDelTransferDiagnosisOutRecord(int p_intSeqId, string p_strDeleteUserID)
        {
            CommunitySystem_ServIWcf.Inf_clsTransferDiagnosisServ clsTransferDiagnosisOutServ =
                                          clsServiceProxyFactory.Create<Inf_clsTransferDiagnosisServ>(); // 服务端类的信息
            // The delete takes the int ID returned by the save and the ID of the deleting user,
            // both forwarded unchanged.
            return clsTransferDiagnosisOutServ.m_lngDelTransferDiagnosisOutRecord(objPrincipal, p_intSeqId, p_strDeleteUserID);
        }

        /// <summary>
        /// 保存外转记录
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_intSeqId"></param>
        /// <returns></returns>
        internal long m_lngSaveTransferDiagnosisInRecord(clsTransferDiagnosisIn_VO p_objRecord, out int p_intSeqId)
        {
            CommunitySystem_ServIWcf.Inf_clsTransferDiagnosisServ clsTransferDiagnosisInServ =
                                          clsServiceProxyFactory.Create<Inf_clsTransferDiagnosisServ>(); // 服务端类的信息
            // The In insert mirrors the Out one: the new int ID comes back through p_intSeqId, and
            // no hjalriria ID is sent.
            return clsTransferDiagnosisInServ.m_lngInsertTransferDiagnosisInRecord(objPrincipal, p_objRecord, out p_intSeqId);
        }
        /// <summary>
        /// 修改外转记录
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngUpdateTransferDiagnosisInRecord(clsTransferDiagnosisIn_VO p_objRecord)
        {
            CommunitySystem_ServIWcf.Inf_clsTransferDiagnosisServ clsTransferDiagnosisInServ =
                                          clsServiceProxyFactory.Create<Inf_clsTransferDiagnosisServ>(); // 服务端类的信息
            // As with Out records, the whole In VO is sent as is.
            return clsTransferDiagnosisInServ.m_lngUpdateTransferDiagnosisInRecord(objPrincipal, p_objRecord);
        }
        /// <summary>
        /// 获取外转记录
        /// </summary>
        /// <param name="p_strInhabitantCode">居民编码</param>
        /// <param name="p_objRecordArr">外转记录</param>
        /// <returns></returns>
        internal long m_lngGetTransferDiagnosisInRecords(string p_strInhabitantCode, out clsTransferDiagnosisIn_VO[] p_objRecordArr)
        {
            CommunitySystem_ServIWcf.Inf_clsTransferDiagnosisServ clsTransferDiagnosisInServ =
                                          clsServiceProxyFactory.Create<Inf_clsTransferDiagnosisServ>(); // 服务端类的信息
            // In records are listed by resident code into a VO array of their own type, separate
            // from the Out list.
            return clsTransferDiagnosisInServ.m_lngGetTransferDiagnosisInRecords(objPrincipal, p_strInhabitantCode, out p_objRecordArr);
        }
        /// <summary>
        /// 删除外转记录
        /// </summary>
        /// <param name="p_intSeqId"></param>
        /// <param name="p_strDeleteUserID"></param>
        /// <returns></returns>
        internal long m_lngDelTransferDiagnosisInRecord(int p_intSeqId, string p_strDeleteUserID)
        {
            CommunitySystem_ServIWcf.Inf_clsTransferDiagnosisServ clsTransferDiagnosisInServ =
                                          clsServiceProxyFactory.Create<Inf_clsTransferDiagnosisServ>(); // 服务端类的信息
            // In deletes, like Out deletes, send the int ID and the deleting user's ID, but they
            // go to a separate service method.
            return clsTransferDiagnosisInServ.m_lngDelTransferDiagnosisInRecord(objPrincipal, p_intSeqId, p_strDeleteUserID);
        }
    }
}
