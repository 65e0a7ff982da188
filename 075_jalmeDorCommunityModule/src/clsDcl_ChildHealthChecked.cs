/*
 * Forwards child health data for one inhabitant to remote services: birth info, health records,
 * kindergarten checks, lab checks and valetu records. It also forwards dictionary and employee
 * lookups. Every method gets a new proxy from clsServiceProxyFactory and returns the service's
 * long result unchanged. Every method except the employee lookup sends the inherited objPrincipal
 * first. Per-inhabitant reads are keyed by the inhabitant id string, deletes by a long sequence
 * id, and updates send a whole VO. All four save methods hand back a sequence id through
 * p_lngSeqId, and three of them call the service's insert operations. The class holds no fields,
 * so no call depends on an earlier one.
 */
namespace jalmeDor.CommunityModule
{
    using CommunityModule_MCHServerIWcf;
    using CommunitySystem_ServIWcf;
    using CommunitySystemVO;
    using jalmeDor;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using System.Data;

    public class clsDcl_ChildHealthChecked : clsDomainController_Base
    {
        /// <summary>
        /// Each of the five delete methods sends only the principal and a sequence id; which kind
        /// of record is removed depends solely on which service method is called.
        /// </summary>
        internal long m_lngDelChildBirthInfo(long p_lngSeqId)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngDelChildBirthInfo(objPrincipal, p_lngSeqId);
        }

        internal long m_lngDelChildHealthRecord(long p_lngSeqId)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngDelChildHealthRecord(objPrincipal, p_lngSeqId);
        }

        internal long m_lngDelKinderChecked(long p_lngSeqId)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngDelKinderChecked(objPrincipal, p_lngSeqId);
        }

        /// <summary>
        /// Maps to the service's m_lngDelChildHealthLabCheck.
        /// </summary>
        internal long m_lngDelLabCheck(long p_lngSeqId)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngDelChildHealthLabCheck(objPrincipal, p_lngSeqId);
        }

        internal long m_lngDelValetuRecord(long p_lngSeqid)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngDelValetuRecord(objPrincipal, p_lngSeqid);
        }

        /// <summary>
        /// Takes no key, so only the principal is sent; any narrowing of the returned table happens
        /// on the service side.
        /// </summary>
        internal long m_lngGetChildAppraise(out DataTable p_dtChildAppraise)
        {
            long num = -1L;
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngGetChildAppraise(objPrincipal, out p_dtChildAppraise);
        }

        /// <summary>
        /// Returns a single VO for the inhabitant, whereas health records, lab checks and valetu
        /// records come back as arrays.
        /// </summary>
        internal long m_lngGetChildBirthInfo(string p_strInhabitantId, out clsChildHealthBase_VO p_objRecord)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngGetChildBirthInfo(objPrincipal, p_strInhabitantId, out p_objRecord);
        }

        /// <summary>
        /// Calls the service's m_lngGetChildHealthRecords; the out array is whatever the service
        /// sets, passed back untouched even when empty or null.
        /// </summary>
        internal long m_lngGetChildHealthRecord(string p_strInhabitantId, out clsChildHealthChecked_VO[] p_objReocrdArr)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngGetChildHealthRecords(objPrincipal, p_strInhabitantId, out p_objReocrdArr);
        }

        internal long m_lngGetDictSet(out DataTable p_dtResult)
        {
            Inf_clsPublicRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The kind list is fixed here, unlike controllers that take their own array, so
            // editing it changes the dictionary rows returned to every caller of this method.
            return objRemoteObject.m_lngGetDictInfo(objPrincipal, new int[] { 12, 14, 15, 0x17, 0x42, 0x43, 0x44, 0x79, 0x8d }, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            long num = 0L;
            Inf_clsPublicRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // No principal is sent here; the employee list is scoped only by the hjalriria id.
            return objRemoteObject.m_lngGetAllEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
        }

        internal long m_lngGetKinderChecked(string p_strInhabitantId, out clsChildKinderCheck_VO p_objRecord)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngGetKinderChecked(objPrincipal, p_strInhabitantId, out p_objRecord);
        }

        internal long m_lngGetLabCheck(string p_strInhabitantId, out clsChildHealthLabCheck_VO[] p_objRecordArr)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngGetChildHealthLabCheck(objPrincipal, p_strInhabitantId, out p_objRecordArr);
        }

        /// <summary>
        /// Both inhabitant lookups key on the inhabitant id; the second variant adds an out blood
        /// type string from its own service method.
        /// </summary>
        internal long m_lngGetSpecifyInhabitant(string p_strInhabitantId, out clsInhabitantBaseInfo_VO p_objRecord)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngGetSpecifyInhabitant(objPrincipal, p_strInhabitantId, out p_objRecord);
        }

        internal long m_lngGetSpecifyInhabitant2(string p_strInhabitantId, out clsInhabitantBaseInfo_VO p_objRecord, out string p_strBloodtype)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngGetSpecifyInhabitant2(objPrincipal, p_strInhabitantId, out p_objRecord, out p_strBloodtype);
        }

        internal long m_lngGetValetuRecords(string p_strInhabitantId, out clsValetuChild_VO[] p_objRecordArr)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngGetValetuRecord(objPrincipal, p_strInhabitantId, out p_objRecordArr);
        }

        /// <summary>
        /// p_blnResult carries the existence answer from m_lngHaveValetuRecord, so callers can
        /// learn whether records exist without fetching the full array; the long return is the
        /// service's own result.
        /// </summary>
        internal long m_lngHaveGetValetuRecords(string p_strInhabitantId, out bool p_blnResult)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngHaveValetuRecord(objPrincipal, p_strInhabitantId, out p_blnResult);
        }

        /// <summary>
        /// Unlike the other three save methods, this one calls a service method named Save rather
        /// than Insert; p_lngSeqId receives the id the service returns.
        /// </summary>
        internal long m_lngSaveChildBirthInfo(clsChildHealthBase_VO p_objRecord, out long p_lngSeqId)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngSaveChildBirthInfo(objPrincipal, p_objRecord, out p_lngSeqId);
        }

        /// <summary>
        /// Goes to m_lngInsertKinderChecked, so a changed existing record is sent through the
        /// update method instead.
        /// </summary>
        internal long m_lngSaveKinderChecked(clsChildKinderCheck_VO p_objRecord, out long p_lngSeqId)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngInsertKinderChecked(objPrincipal, p_objRecord, out p_lngSeqId);
        }

        /// <summary>
        /// Goes to m_lngInsertChildHealthLabCheck; the lab check update and delete use the longer
        /// ChildHealthLabCheck names on the service side.
        /// </summary>
        internal long m_lngSaveLabCheck(clsChildHealthLabCheck_VO p_objRecord, out long p_lngSeqId)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngInsertChildHealthLabCheck(objPrincipal, p_objRecord, out p_lngSeqId);
        }

        /// <summary>
        /// Goes to m_lngInsertValetuRecord, and the new id comes back through p_lngSeqId.
        /// </summary>
        internal long m_lngSaveValetuRecord(clsValetuChild_VO p_objRecord, out long p_lngSeqId)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngInsertValetuRecord(objPrincipal, p_objRecord, out p_lngSeqId);
        }

        /// <summary>
        /// Updates send the full VO with no separate sequence id, so the VO alone identifies the
        /// record to the service.
        /// </summary>
        internal long m_lngUpdateChildBirthInfo(clsChildHealthBase_VO p_objRecord)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngUpdateChildBirthInfo(objPrincipal, p_objRecord);
        }

        /// <summary>
        /// Forwards to the service's m_lngUpdateKinderChecked.
        /// </summary>
        internal long m_lngUpdateKingderChecked(clsChildKinderCheck_VO p_objRecord)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngUpdateKinderChecked(objPrincipal, p_objRecord);
        }

        internal long m_lngUpdateLabCheck(clsChildHealthLabCheck_VO p_objRecord)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngUpdateChildHealthLabCheck(objPrincipal, p_objRecord);
        }

        /// <summary>
        /// Forwards to the service's m_lngUpdateValetuRecord with the whole VO.
        /// </summary>
        internal long m_lngUpdateValetuReocrd(clsValetuChild_VO p_objRecord)
        {
            Inf_clsChildHealthCheckedServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            return objRemoteObject.m_lngUpdateValetuRecord(objPrincipal, p_objRecord);
        }
    }
}
