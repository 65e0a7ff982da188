/*
 * Mirrors clsNurseRecordDomain method for method but binds to the _CS interfaces:
 * Inf_clsNurseRecordSvc_CS for writes and Inf_clsNurseRecordQuerySvc_CS for reads. It adds three
 * single-table lookups keyed by anaesthesia ID. No fields are held, so each call builds its own
 * proxy, appends the hjalriria ID read from the global object at that moment, and returns the
 * service's code. Out parameters are filled only by the service call. The value types exchanged
 * match the non-_CS class, so the choice between the two classes decides only which service
 * interfaces are used.
 */
using jalmeDor.Base.ObjectGenerator;

using jalmeDor.Ana.ValueObject;
using System.Data;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
     class clsNurseRecordDomain_CS
    {
        /// <summary>
        /// The record goes to the _CS write service as passed; nothing in this class changes it
        /// before sending.
        /// </summary>
        public long m_lngAddNewRecord(clsRecordContentBase p_objRecordContent) 
        {
            // The 0 is overwritten by the service result, and exceptions from the proxy or call
            // propagate to the caller.
            long lngRes = 0;
            Inf_clsNurseRecordSvc_CS objSvc = clsServiceProxyFactory.Create<Inf_clsNurseRecordSvc_CS>();
            lngRes = objSvc.m_lngAddNewRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        public long m_lngDeleteRecord(clsRecordContentBase p_objRecordContent) 
        {
            long lngRes = 0;
            Inf_clsNurseRecordSvc_CS objSvc = clsServiceProxyFactory.Create<Inf_clsNurseRecordSvc_CS>();
            lngRes = objSvc.m_lngDeleteRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        public long m_lngModifyRecord(clsRecordContentBase p_objRecordContent) 
        {
            long lngRes = 0;
            Inf_clsNurseRecordSvc_CS objSvc = clsServiceProxyFactory.Create<Inf_clsNurseRecordSvc_CS>();
            lngRes = objSvc.m_lngModifyRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }



        /// <summary>
        /// Returns clsNurseRecord, the same type as the non-_CS query, together with a table, both
        /// assigned by the service.
        /// </summary>
        public long m_lngQueryApplicationInfo(clsQueryApplication_VO p_objQueryVO, out clsNurseRecord p_objVOt, out DataTable p_dtResult) 
        {
            long lngRes = 0;
            Inf_clsNurseRecordQuerySvc_CS objSvc = clsServiceProxyFactory.Create<Inf_clsNurseRecordQuerySvc_CS>();
            lngRes = objSvc.m_lngQueryApplicationInfo(p_objQueryVO, out p_objVOt, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        /// <summary>
        /// The record and its signs array come back from one call keyed by p_intAnaID.
        /// </summary>
        public long m_lngQueryPreoperAnaInfo(int p_intAnaID, out clsNurseRecord p_objResult, out clsEmrSigns_VO[] p_objSignArr) 
        {
            long lngRes = 0;
            Inf_clsNurseRecordQuerySvc_CS objSvc = clsServiceProxyFactory.Create<Inf_clsNurseRecordQuerySvc_CS>();
            lngRes = objSvc.m_lngQueryPreoperAnaInfo(p_intAnaID, out p_objResult, out p_objSignArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        public long m_lngGetAllEmployeeInfo(out DataTable p_dtResult) 
        {
            long lngRes = 0;
            Inf_clsNurseRecordQuerySvc_CS objSvc = clsServiceProxyFactory.Create<Inf_clsNurseRecordQuerySvc_CS>();
            lngRes = objSvc.m_lngGetAllEmployeeInfo(out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        /// <summary>
        /// One round trip fills all three tables keyed by p_intAnaID; if it throws, none is
        /// available to the caller.
        /// </summary>
        public long m_lngGetRecordInfo(int p_intAnaID, out DataTable dtRsult, out DataTable dtRsultParam, out DataTable dtRsultEvent)
        {
            long lngRes = 0;
            Inf_clsNurseRecordQuerySvc_CS objSvc = clsServiceProxyFactory.Create<Inf_clsNurseRecordQuerySvc_CS>();
            lngRes = objSvc.m_lngGetRecordInfo(p_intAnaID, out dtRsult, out dtRsultParam, out dtRsultEvent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        /// <summary>
        /// This lookup and the two below are keyed only by anaesthesia ID plus hjalriria ID, and
        /// each fills a single table.
        /// </summary>
        public long m_lngGetAllBoold(int p_intAnaID, out DataTable dtRsult)
        {
            long lngRes = 0;
            Inf_clsNurseRecordQuerySvc_CS objSvc = clsServiceProxyFactory.Create<Inf_clsNurseRecordQuerySvc_CS>();
            lngRes = objSvc.m_lngGetAllBoold(p_intAnaID, out dtRsult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        /// <summary>
        /// Same pattern as the blood lookup: one table, keyed by anaesthesia ID plus hjalriria ID.
        /// </summary>
        public long m_lngGetAllUrine(int p_intAnaID, out DataTable dtRsult)
        {
            long lngRes = 0;
            Inf_clsNurseRecordQuerySvc_CS objSvc = clsServiceProxyFactory.Create<Inf_clsNurseRecordQuerySvc_CS>();
            lngRes = objSvc.m_lngGetAllUrine(p_intAnaID, out dtRsult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// Each of the three lookups creates its own proxy, so calling all of them for one
        /// anaesthesia ID makes three separate service calls.
        /// </summary>
        public long m_lngGetAfterOprationName(int p_intAnaID, out DataTable dtRsult)
        {
            long lngRes = 0;
            Inf_clsNurseRecordQuerySvc_CS objSvc = clsServiceProxyFactory.Create<Inf_clsNurseRecordQuerySvc_CS>();
            lngRes = objSvc.m_lngGetAfterOprationName(p_intAnaID, out dtRsult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
    }
}
