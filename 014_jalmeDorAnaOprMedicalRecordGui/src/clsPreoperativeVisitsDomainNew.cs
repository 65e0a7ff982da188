/*
 * Offers the same add, delete, modify and lookup calls as clsPreoperativeVisitsDomain, but it is
 * bound to Inf_clsAnaPreoperativeVisitsNewSvc and Inf_clsAnaPreoperativeVisitsQueryNewSvc and
 * built on clsPreoperativevisits_VOther. Each method makes its own proxy, appends the hjalriria ID
 * read from the global object at call time, and returns the service's code unchanged. The class
 * holds no state.
 */
using jalmeDor.Base.ObjectGenerator;

using jalmeDor.Ana.ValueObject;
using System.Data;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
     class clsPreoperativeVisitsDomainNew
    {
        public long m_lngAddNewRecord(clsRecordContentBase p_objRecordContent)
        {
            // The 0 is always replaced by the service result; on an exception nothing is returned.
            long lngRes = 0;
            Inf_clsAnaPreoperativeVisitsNewSvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaPreoperativeVisitsNewSvc>();
            lngRes = objSvc.m_lngAddNewRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        public long m_lngDeleteRecord(clsRecordContentBase p_objRecordContent)
        {
            long lngRes = 0;
            Inf_clsAnaPreoperativeVisitsNewSvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaPreoperativeVisitsNewSvc>();
            lngRes = objSvc.m_lngDeleteRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        public long m_lngModifyRecord(clsRecordContentBase p_objRecordContent)
        {
            long lngRes = 0;
            Inf_clsAnaPreoperativeVisitsNewSvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaPreoperativeVisitsNewSvc>();
            lngRes = objSvc.m_lngModifyRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        /// <summary>
        /// Unlike the older class, this query also returns a clsPreoperativevisits_VOther alongside
        /// the table.
        /// </summary>
        public long m_lngQueryApplicationInfo(clsQueryApplication_VO p_objQueryVO, out clsPreoperativevisits_VOther p_objVOt, out DataTable p_dtResult)
        {
            long lngRes = 0;
            Inf_clsAnaPreoperativeVisitsQueryNewSvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaPreoperativeVisitsQueryNewSvc>();
            lngRes = objSvc.m_lngQueryApplicationInfo(p_objQueryVO, out p_objVOt, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        /// <summary>
        /// The visit record and signs array come from one call keyed by p_intAnaID, and if it
        /// throws, neither reaches the caller.
        /// </summary>
        public long m_lngQueryPreoperAnaInfo(int p_intAnaID, out clsPreoperativevisits_VOther p_objResult, out clsEmrSigns_VO[] p_objSignArr)
        {
            long lngRes = 0;
            Inf_clsAnaPreoperativeVisitsQueryNewSvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaPreoperativeVisitsQueryNewSvc>();
            lngRes = objSvc.m_lngQueryPreoperAnaInfo(p_intAnaID, out p_objResult, out p_objSignArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        /// <summary>
        /// Same employee list as elsewhere, but routed through the new query service interface.
        /// </summary>
        public long m_lngGetAllEmployeeInfo(out DataTable p_dtResult)
        {
            long lngRes = 0;
            Inf_clsAnaPreoperativeVisitsQueryNewSvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaPreoperativeVisitsQueryNewSvc>();
            lngRes = objSvc.m_lngGetAllEmployeeInfo(out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
    }
}
