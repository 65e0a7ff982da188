/*
 * Forwards newborn-visit data, meaning child health check records and birth information, to remote
 * services. It also forwards inhabitant, employee and server time lookups. Each method takes a
 * proxy from clsServiceProxyFactory per call and keeps no local state. Where the service accepts
 * it, the inherited objPrincipal is sent. Adds return a new sequence id, reads are keyed by
 * inhabitant code, updates send a whole VO, and deletes need both the sequence id and the
 * inhabitant code.
 */
namespace jalmeDor.CommunityModule
{
    using CommunityModule_MCHServerIWcf;
    using CommunityModule_HealthRecordSVC_IWcf;
    using CommunitySystem_ServIWcf;
    using CommunitySystemVO;
    using jalmeDor;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using System;
    using System.Data;

    public class clsDcl_ChildHealthManage : clsDomainController_Base
    {
        /// <summary>
        /// Both add methods go to Inf_clsNewbornHomeVisitRecordServ; p_lngSeqid receives the id the
        /// service returns, unchanged.
        /// </summary>
        internal long m_lngAddChildHealthCheckRecord(clsChildHealthCheckRecordVO p_objVO, out long p_lngSeqid)
        {
            Inf_clsNewbornHomeVisitRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsNewbornHomeVisitRecordServ>();
            return objRemoteObject.m_lngAddChildHealthCheckRecord(objPrincipal, p_objVO, out p_lngSeqid);
        }

        internal long m_lngAddChildrenBirthInfo(clsChildBirthInformationVO p_objVO, out long p_lngSeqid)
        {
            Inf_clsNewbornHomeVisitRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsNewbornHomeVisitRecordServ>();
            return objRemoteObject.m_lngAddChildrenBirthInfo(objPrincipal, p_objVO, out p_lngSeqid);
        }

        /// <summary>
        /// Deletes send the inhabitant code alongside the sequence id, so a caller must hold both
        /// values for the record being removed.
        /// </summary>
        internal long m_lngDeleteChildBirthInfo(long p_lngSeqId, string p_strInhabitantcode_chr)
        {
            Inf_clsNewbornHomeVisitRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsNewbornHomeVisitRecordServ>();
            return objRemoteObject.m_lngDeleteChildBirthInfo(objPrincipal, p_lngSeqId, p_strInhabitantcode_chr);
        }

        internal long m_lngDeleteChildHealthCheckRecord(long p_lngSeqId, string p_strInhabitantcode_chr)
        {
            Inf_clsNewbornHomeVisitRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsNewbornHomeVisitRecordServ>();
            return objRemoteObject.m_lngDeleteChildHealthCheckRecord(objPrincipal, p_lngSeqId, p_strInhabitantcode_chr);
        }

        /// <summary>
        /// Despite the m_lng prefix, this returns the service's current DateTime rather than a long
        /// code, so the value comes from the server and not the local clock.
        /// </summary>
        internal DateTime m_lngGetServerTime()
        {
            Inf_clsPublicRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            return objRemoteObject.m_mthGetCurrentDateTime();
        }

        /// <summary>
        /// Check records come back as an array for the inhabitant code, while birth information in
        /// the next method comes back as a single VO.
        /// </summary>
        internal long m_lngGetChildHealthCheckRecord(string p_strINHABITANTCODE, out clsChildHealthCheckRecordVO[] objVOArr)
        {
            Inf_clsNewbornHomeVisitRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsNewbornHomeVisitRecordServ>();
            return objRemoteObject.m_lngGetChildHealthCheckRecord(objPrincipal, p_strINHABITANTCODE, out objVOArr);
        }

        internal long m_lngGetChildrenBirthInfo(string p_strINHABITANTCODE, out clsChildBirthInformationVO p_objVO)
        {
            Inf_clsNewbornHomeVisitRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsNewbornHomeVisitRecordServ>();
            return objRemoteObject.m_lngGetChildrenBirthInfo(objPrincipal, p_strINHABITANTCODE, out p_objVO);
        }

        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            long num = 0L;
            Inf_clsPublicRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // No principal is sent; only the hjalriria id scopes the employee list.
            return objRemoteObject.m_lngGetAllEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
        }

        /// <summary>
        /// Inhabitant data comes from Inf_clsInhabitantRecordServ as a clsInhabitantRecord_VO, the
        /// same call clsDcl_ChildUpgrowthChart makes.
        /// </summary>
        internal long m_lngGetInhabitantInfo(string p_strInhabitantID, out clsInhabitantRecord_VO p_objRecord)
        {
            Inf_clsInhabitantRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objRemoteObject.m_lngGetInhabitantRecord(objPrincipal, p_strInhabitantID, out p_objRecord);
        }

        /// <summary>
        /// Updates carry no separate key or inhabitant code; the VO alone identifies the record.
        /// </summary>
        internal long m_lngUpdateChildHealthCheckRecord(clsChildHealthCheckRecordVO p_objVO)
        {
            Inf_clsNewbornHomeVisitRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsNewbornHomeVisitRecordServ>();
            return objRemoteObject.m_lngUpdateChildHealthCheckRecord(objPrincipal, p_objVO);
        }

        internal long m_lngUpdateChildrenBirthInfo(clsChildBirthInformationVO p_objVO)
        {
            Inf_clsNewbornHomeVisitRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsNewbornHomeVisitRecordServ>();
            return objRemoteObject.m_lngUpdateChildrenBirthInfo(objPrincipal, p_objVO);
        }
    }
}
