/*
 * Forwards consultation-record work to the health-record service. Each method creates a proxy
 * through clsServiceProxyFactory.Create, passes the inherited objPrincipal with its arguments, and
 * returns the service's result unchanged. A consultation record travels with a list of organ
 * entries on both save and update. Its history can be read either by id alone or with a
 * modification date, which also returns an organ table. Helpers reach the public-record service
 * for the server clock, the employee table and a function-setting value.
 */
using System;
using System.Collections.Generic;
using jalmeDor.CommunitySystemVO;
using System.Data;

namespace jalmeDor.CommunityModule
{
    class clsDcl_ConsultationRecord : jalmeDor.Base.Gui.clsDomainController_Base
    {

        /// <summary>
        /// 取服务器时间
        /// </summary>
        /// <returns></returns>
        internal DateTime m_lngGetServerTime()
        {
            // Reads the server's clock rather than the local one and sends no objPrincipal;
            // despite the lng prefix, the result is a DateTime.
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
          
            return pobjServ.m_mthGetCurrentDateTime();
        }

        /// <summary>
        /// Record and organ list go in a single call, and the new id comes back as an int, the same
        /// type m_lngGetOrganByMainSeqID and m_lngDelConsultationRecord take.
        /// </summary>
        internal long m_lngSaveConsultationRecord(clsConsultationRecord_VO p_objRecord,
            System.Collections.Generic.List<clsConsultationRecordOrgan_VO> p_objOrganArr, out int p_intSeqId)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsConsultationRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsConsultationRecordServ>();
            
            return pobjServ.m_lngInsertConsultationRecord(objPrincipal, p_objRecord, p_objOrganArr, out p_intSeqId);
        }

        /// <summary>
        /// Takes the same record and organ-list pair as the save method but yields no id.
        /// </summary>
        internal long m_lngUpdateConsultationRecord(clsConsultationRecord_VO p_objRecord, System.Collections.Generic.List<clsConsultationRecordOrgan_VO> p_objOrganArr)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsConsultationRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsConsultationRecordServ>();
            
            return pobjServ.m_lngUpdateConsultationRecord(objPrincipal, p_objRecord, p_objOrganArr);
        }

        /// <summary>
        /// 获取某人的健康history记录
        /// </summary>
        /// <param name="p_strInhabitantCode"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetConsultationRecords(string p_strInhabitantCode, out clsConsultationRecord_VO[] p_objRecordArr)
        {
            // Returns the consultation records for one inhabitant code as an array filled by the
            // service.
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsConsultationRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsConsultationRecordServ>();
                 
            return pobjServ.m_lngGetConsultationRecords(objPrincipal, p_strInhabitantCode, out p_objRecordArr);
        }


        /// <summary>
        /// The deleting user's id is sent along with the record's int id.
        /// </summary>
        internal long m_lngDelConsultationRecord(int p_intSeqId, string p_strDeleteUserID)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsConsultationRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsConsultationRecordServ>();
           
            return pobjServ.m_lngDelConsultationRecord(objPrincipal, p_intSeqId, p_strDeleteUserID);

        }

        /// <summary>
        /// Reads the organ rows belonging to one main record, keyed by that record's int id, into a
        /// DataTable.
        /// </summary>
        internal long m_lngGetOrganByMainSeqID(int p_intMainSeqID, out DataTable p_dtOrgan)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsConsultationRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsConsultationRecordServ>();
           
            return pobjServ.m_lngGetOrganByMainSeqID(objPrincipal, p_intMainSeqID, out p_dtOrgan);
        }

        /// <summary>
        /// This overload keys the history by a string form of the sequence id and returns one
        /// table.
        /// </summary>
        internal long m_lngGetConsultationRecordHistory(string p_strSeqID, out DataTable p_dtRecord)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsConsultationRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsConsultationRecordServ>();
            return pobjServ.m_lngGetConsultationRecordHistory(objPrincipal, p_strSeqID, out p_dtRecord);
        }
        /// <summary>
        /// 新增于2007-09-14
        /// </summary>
        /// <param name="p_strSeqID"></param>
        /// <param name="dtModifyDate"></param>
        /// <param name="p_dtRecord"></param>
        /// <param name="dtReocrdOrg"></param>
        /// <returns></returns>
        internal long m_lngGetConsultationRecordHistory(string p_strSeqID, DateTime dtModifyDate, out DataTable p_dtRecord, out DataTable dtReocrdOrg)
        {
            // The dated overload adds dtModifyDate to the request and returns two tables,
            // p_dtRecord and dtReocrdOrg.
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsConsultationRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsConsultationRecordServ>();

                 
            return pobjServ.m_lngGetConsultationRecordHistory(objPrincipal, p_strSeqID, dtModifyDate, out p_dtRecord, out  dtReocrdOrg);

        }

        /// <summary>
        /// Returns the employee table in p_dtbSource, together with the service's long result.
        /// </summary>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            long lngRes = 0;
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();

            // Unlike the other calls, this one sends the hjalriria ID from the global hjalriria info
            // instead of objPrincipal. The initial 0 in lngRes is always overwritten.
            lngRes = service.m_lngGetAllEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);

            return lngRes;

        }

        /// <summary>
        /// The parameter order differs from the service's: callers give the two ids first and the
        /// out value last, and the call rearranges them as (objPrincipal, out value, id1, id2).
        /// </summary>
        internal long m_lngGetSystemFunctionSettingOutStatus(string p_strID1, string p_strID2, out long p_lngValue)
        {
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();

            return service.m_lngGetSystemFunctionSettingOutStatus(objPrincipal, out p_lngValue, p_strID1, p_strID2);
        }

    }
}
