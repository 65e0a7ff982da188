using System;
using System.Collections.Generic;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Base.Gui
{
    using jalmeDor.Emr.ValueObject;
    using jalmeDor.Base.ObjectGenerator;
    /// <summary>
    /// Inf_clsRequisitionSvc 的摘要说明。
    /// </summary>
    [ComImport("Ana.Opr.Scheduling.Svc.dll", @"jalmeDor.Ana.Opr.Scheduling.Svc.clsRequisitionSvc")]
    public interface Inf_clsRequisitionSvcforBase
    {
        /// <summary>
        /// Same operations as Inf_clsRecordQuerySvc, with the hjalriria ID as the last argument.
        /// </summary>
        long m_lngGetRecordTimeListByPatientID(string p_strPatientID, out List<clsRecordContentBase> p_lstRecordContent, string p_strHjalririaId);
        long m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out clsRecordContentBase p_objRecordContent, string p_strHjalririaId);
    }
}
