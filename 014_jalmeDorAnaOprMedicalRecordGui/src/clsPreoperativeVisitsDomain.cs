/*
 * Feeds the pre-operative visit screens with record add, delete and modify, a visit lookup
 * returning clsPreoperativevisits_VO with its signs, an application query and the employee list.
 * Nothing is stored between calls. Result codes and out values are whatever the services return.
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
    /// Wrapper for the pre-operative visit services. Writes go through
    /// Inf_clsAnaPreoperativeVisitsSvc and reads through Inf_clsAnaPreoperativeVisitsQuerySvc. A
    /// fresh proxy is made per call, and the current hjalriria ID goes with each request.
    /// </summary>
    class clsPreoperativeVisitsDomain
    {
        public long m_lngAddNewRecord(clsRecordContentBase p_objRecordContent)
        {
            // The 0 is replaced by the service result; exceptions from the proxy or call reach the
            // caller.
            long lngRes = 0;
            Inf_clsAnaPreoperativeVisitsSvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaPreoperativeVisitsSvc>();
            lngRes = objSvc.m_lngAddNewRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        public long m_lngDeleteRecord(clsRecordContentBase p_objRecordContent)
        {
            long lngRes = 0;
            Inf_clsAnaPreoperativeVisitsSvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaPreoperativeVisitsSvc>();
            lngRes = objSvc.m_lngDeleteRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        public long m_lngModifyRecord(clsRecordContentBase p_objRecordContent)
        {
            long lngRes = 0;
            Inf_clsAnaPreoperativeVisitsSvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaPreoperativeVisitsSvc>();
            lngRes = objSvc.m_lngModifyRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        /// <summary>
        /// Unlike the other domain classes here, this application query returns only a table, with
        /// no single value object alongside it.
        /// </summary>
        public long m_lngQueryApplicationInfo(clsQueryApplication_VO p_objQueryVO, out DataTable p_dtResult)
        {
            long lngRes = 0;
            Inf_clsAnaPreoperativeVisitsQuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaPreoperativeVisitsQuerySvc>();
            lngRes = objSvc.m_lngQueryApplicationInfo(p_objQueryVO, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        /// <summary>
        /// Returns clsPreoperativevisits_VO, not the clsPreoperativevisits_VOther used by
        /// clsPreoperativeVisitsDomainNew, so code using one class cannot take the other's results
        /// unchanged.
        /// </summary>
        public long m_lngQueryPreoperAnaInfo(int p_intAnaID, out clsPreoperativevisits_VO p_objResult, out clsEmrSigns_VO[] p_objSignArr)
        {
            long lngRes = 0;
            Inf_clsAnaPreoperativeVisitsQuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaPreoperativeVisitsQuerySvc>();
            lngRes = objSvc.m_lngQueryPreoperAnaInfo(p_intAnaID, out p_objResult, out p_objSignArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        /// <summary>
        /// Employee list from the pre-operative visit query service, filtered only by the hjalriria
        /// ID.
        /// </summary>
        public long m_lngGetAllEmployeeInfo(out DataTable p_dtResult)
        {
            long lngRes = 0;
            Inf_clsAnaPreoperativeVisitsQuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaPreoperativeVisitsQuerySvc>();
            lngRes = objSvc.m_lngGetAllEmployeeInfo(out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
    }
}
