/*
 * Read contract for ICF records, mixing patient-and-date lookups with p_intAnaID lookups. The
 * single-record calls take p_strSignFormId and p_strSignTagId after their out parameter, as the
 * anaesthesia plan query does.
 */
using System;
using System.Data;
using System.Runtime;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsICFQuerySvc")]
    public interface Inf_clsICFQuerySvc
    {

        /// <summary>
        /// Takes no key but the hjalriria id, so the whole selection list comes back in one table.
        /// </summary>
        Int64 m_lngGetSelectionContent(out DataTable p_dtValue, string p_strHjalririaId);

        //根据病人ID查询所拥有的记录时间
        Int64 m_lngGetRecordTimeListByPatientID(string p_strPatientID, out System.Collections.Generic.List<jalmeDor.Ana.ValueObject.clsRecordContentBase> p_lstRecordContent, string p_strHjalririaId);

        //根据病人ID和某个时间查询记录具体信息
        Int64 m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strSignFormId, string p_strSignTagId, string p_strHjalririaId);
        /// <summary>
        /// Despite its name, this takes the same clsQueryApplication_VO that other contracts'
        /// m_lngQueryApplicationInfo takes, and returns a DataTable.
        /// </summary>
        Int64 m_lngGetAnaPlanInfo(jalmeDor.Ana.ValueObject.clsQueryApplication_VO p_objQueryVO, out DataTable p_dtResult, string p_strHjalririaId);
        /// <summary>
        /// Fetches one record by p_intAnaID instead of by patient ID and open date, with the same
        /// sign form and tag arguments.
        /// </summary>
        Int64 m_lngQueryICFInfoByAnaID(int p_intAnaID, out jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strSignFormId, string p_strSignTagId, string p_strHjalririaId);
        Int64 m_lngAnaMZDoc(int p_intAnaID, out jalmeDor.Emr.ValueObject.clsEmrEmployeeBase_VO[] p_objSignArr, string p_strHjalririaId);
    }
}
