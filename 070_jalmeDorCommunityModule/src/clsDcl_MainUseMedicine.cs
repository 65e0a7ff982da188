/*
 * Manages the main use medicine records of a main record and loads the medicine and usage lists
 * that supply their choices. Record reads, updates, inserts and deletes go to the inhabitant
 * record service with objPrincipal, while the medicine and usage lookups go to the public record
 * service. Every method builds its own proxy per call and returns the service's long result
 * unchanged.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunityModule;
using System.Data;

namespace jalmeDor.CommunityModule
{
    internal class clsDcl_MainUseMedicine : clsDomainController_Base
    {
        internal long m_lngGetMainUseMedicineRecords(long p_lngMainSeqID, out jalmeDor.CommunitySystemVO.clsMainUseMedicine_VO[] p_objRecordArr)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // Records are selected by the main record's long sequence id, not by inhabitant id.
            return objClass.m_lngGetMainUseMedicineRecords(objPrincipal, p_lngMainSeqID, out p_objRecordArr);
        }

        internal long m_lngModifyMainUseMedicine(jalmeDor.CommunitySystemVO.clsMainUseMedicine_VO p_objRecord)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return objClass.m_lngUpdateMainUseMedicineRecord(objPrincipal, p_objRecord);
        }

        internal long m_lngAddMainUseMedicine(jalmeDor.CommunitySystemVO.clsMainUseMedicine_VO p_objRecord, out long p_intSeqId)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // The out parameter is named p_intSeqId but is a long, carrying the new record's
            // sequence id from the service.
            return objClass.m_lngInsertMainUseMedicineRecord(objPrincipal, p_objRecord, out p_intSeqId);
        }

        internal long m_lngDelMainUseMedicine(long p_lngSeqId, string p_strDeleteDoctorID)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            // As with the history deletes, the deleting doctor's id travels with the sequence id.
            return objClass.m_lngDelMainUseMedicineRecord(objPrincipal, p_lngSeqId, p_strDeleteDoctorID);
        }
        internal long m_lngGetMedicine(int intIsCheaseMedicine, int intIsChlorpromazine, string p_strChecked, out System.Data.DataTable p_dtResult)
        {
            long lngRes = 0;
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // The two int flags and p_strChecked are forwarded untouched; this code gives them no
            // meaning or range of its own.
            lngRes = objClass.m_lngGetMedicineInfo(objPrincipal, intIsCheaseMedicine, intIsChlorpromazine, p_strChecked, out p_dtResult);
            return lngRes;
        }

        internal long m_lngGetMedicine_H(int intIsCheaseMedicine, int intIsChlorpromazine, string p_strChecked, out DataTable p_dtResult)
        {
            long lngRes = 0;
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // Same inputs as m_lngGetMedicine, but the _H service variant also receives
            // m_strHJALRIRIAID_CHR from the global clsGlobalValueTool.m_OblGlobalHjalriria, placed
            // after the out table, so that global must be set first.
            lngRes = objClass.m_lngGetMedicineInfo_H(objPrincipal, intIsCheaseMedicine, intIsChlorpromazine, p_strChecked, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        internal long m_lngGetUsage(out System.Data.DataTable p_dtResult)
        {
            long lngRes = 0;
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // Takes no filter from the caller; the service gets objPrincipal, the out table and,
            // last, the global m_strHJALRIRIAID_CHR.
            lngRes = objClass.m_lngGetUsage(objPrincipal, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;

        }


    }
}
