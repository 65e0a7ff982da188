/*
 * Gives the nurse record screens add, delete and modify calls plus lookups that return a
 * clsNurseRecord, employee lists and record detail tables. The class keeps no state and each
 * method stands alone. Result codes, out values and any exceptions come straight from the service
 * proxies.
 */
using jalmeDor.Base.ObjectGenerator;

using jalmeDor.Ana.ValueObject;
using System.Data;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
     /// <summary>
     /// Same shape as clsAnaMedicalDomain, but bound to the nurse record services. Writes use
     /// Inf_clsNurseRecordSvc and reads use Inf_clsNurseRecordQuerySvc. Each call makes a new proxy
     /// and appends the current hjalriria ID.
     /// </summary>
     class clsNurseRecordDomain
    {
        public long m_lngAddNewRecord(clsRecordContentBase p_objRecordContent)
        {
            // The 0 is replaced by the service result; an exception from proxy creation or the
            // call propagates instead of returning it.
            long lngRes = 0;
            Inf_clsNurseRecordSvc objSvc = clsServiceProxyFactory.Create<Inf_clsNurseRecordSvc>();
            lngRes = objSvc.m_lngAddNewRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        public long m_lngDeleteRecord(clsRecordContentBase p_objRecordContent)
        {
            long lngRes = 0;
            Inf_clsNurseRecordSvc objSvc = clsServiceProxyFactory.Create<Inf_clsNurseRecordSvc>();
            lngRes = objSvc.m_lngDeleteRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        public long m_lngModifyRecord(clsRecordContentBase p_objRecordContent)
        {
            long lngRes = 0;
            Inf_clsNurseRecordSvc objSvc = clsServiceProxyFactory.Create<Inf_clsNurseRecordSvc>();
            lngRes = objSvc.m_lngModifyRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }



        /// <summary>
        /// One query object yields both a single clsNurseRecord and a table, and both are assigned
        /// only by the service call.
        /// </summary>
        public long m_lngQueryApplicationInfo(clsQueryApplication_VO p_objQueryVO, out clsNurseRecord p_objVOt, out DataTable p_dtResult)
        {
            long lngRes = 0;
            Inf_clsNurseRecordQuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsNurseRecordQuerySvc>();
            lngRes = objSvc.m_lngQueryApplicationInfo(p_objQueryVO, out p_objVOt, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        /// <summary>
        /// p_intAnaID keys the lookup, and the record and its signs array are filled by the same
        /// service call.
        /// </summary>
        public long m_lngQueryPreoperAnaInfo(int p_intAnaID, out clsNurseRecord p_objResult, out clsEmrSigns_VO[] p_objSignArr)
        {
            long lngRes = 0;
            Inf_clsNurseRecordQuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsNurseRecordQuerySvc>();
            lngRes = objSvc.m_lngQueryPreoperAnaInfo(p_intAnaID, out p_objResult, out p_objSignArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        /// <summary>
        /// Same employee list call as the other domain classes, but routed through the nurse query
        /// service.
        /// </summary>
        public long m_lngGetAllEmployeeInfo(out DataTable p_dtResult)
        {
            long lngRes = 0;
            Inf_clsNurseRecordQuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsNurseRecordQuerySvc>();
            lngRes = objSvc.m_lngGetAllEmployeeInfo(out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        /// <summary>
        /// One service round trip keyed by p_intAnaID fills three tables, named for the record, its
        /// parameters and its events. If the call throws, none of them reach the caller.
        /// </summary>
        public long m_lngGetRecordInfo(int p_intAnaID, out DataTable dtRsult, out DataTable dtRsultParam, out DataTable dtRsultEvent)
        {
            long lngRes = 0;
            Inf_clsNurseRecordQuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsNurseRecordQuerySvc>();
            lngRes = objSvc.m_lngGetRecordInfo(p_intAnaID, out dtRsult, out dtRsultParam, out dtRsultEvent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
    }
}
