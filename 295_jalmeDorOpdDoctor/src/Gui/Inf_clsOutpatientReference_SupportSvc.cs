/*
 * Two record lookups with identical signatures, so swapping the calls still compiles. The time
 * range is passed as start and end strings, not DateTime values, and results come back as a
 * DataTable.
 */
namespace jalmeDor.Opd.Doctor.Gui
{
    using System;
    using System.Data;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Opd.ValueObject;
    using System.Security.Principal;
    using jalmeDor.Base.ValueObject;
     
    [ComImport("Opd.Doctor.Svc.dll", "jalmeDor.Opd.Doctor.Svc.clsOutpatientReference_SupportSvc")]
    public interface Inf_clsOutpatientReference_SupportSvc
    {
		///// <summary>
		///// 根据门诊编号时间范围获取“腹泻”记录
		///// </summary>
	    Int64 m_lngGetDiarrhea(string p_strStart, string p_strEnd, string p_strPatientID, string p_strHjalririaID, out DataTable dtbResult);
		///// <summary>
		///// 根据门诊编号时间范围获取“发热”记录
		///// </summary>
	    Int64 m_lngGetFever(string p_strStart, string p_strEnd, string p_strPatientID, string p_strHjalririaID, out DataTable dtbResult);
    }
}
