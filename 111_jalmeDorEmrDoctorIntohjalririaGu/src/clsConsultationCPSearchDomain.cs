/*
 * Loads consultation records for a set of departments and writes one edited record back, each call
 * going through a freshly created service proxy scoped to the current global hjalriria ID.
 */
using System;
using jalmeDor.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Gui.Consult
{
    public class clsConsultationCPSearchDomain : clsDomainController_Base
    {
        public long m_lngGetRecordContentWithServ(string[] p_strDeptIDArr, out clsConsultationCPRecordContent[] p_objRecordContentArr)
        {
            // The out array is cleared first so that a caller still gets null when the method
            // returns early.
            p_objRecordContentArr = null;
            // A null department array returns -1 without contacting the service.
            if (p_strDeptIDArr == null)
            {
                return -1;
            }

            Inf_clsConsultationCPService l_objAppraisalRecordWorkServ = clsServiceProxyFactory.Create<Inf_clsConsultationCPService>();
            long l_lngRes = 0;
            // The global hjalriria ID limits results to the current hjalriria.
            l_lngRes = l_objAppraisalRecordWorkServ.m_lngGetUnSignContent(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDeptIDArr, out p_objRecordContentArr);
            return l_lngRes;
        }

        /// <summary>
        /// Returns the service's update result unchanged, with no null checks on the record or
        /// department ID.
        /// </summary>
        public long  m_lngModifyRecord2DB(clsConsultationCPRecordContent p_objRecordContent,string strDeptid)
        {
            Inf_clsConsultationCPService_Modify l_objModifyAppraisalRecordServ = clsServiceProxyFactory.Create<Inf_clsConsultationCPService_Modify>();
            Int64 l_lngRes = 0;
            l_lngRes = l_objModifyAppraisalRecordServ.m_lngUpdateRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objRecordContent,strDeptid);
            return l_lngRes;
        }
    }
}
