using System;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ehr.ValueObject;
namespace jalmeDor.Ehr.InfectionDiseases.Gui
{
	/// <summary>
	/// 传染病管理中间件接口(疾病与ICD对照、疑似记录、已上报记录)。
	/// 其它传染病界面的部件不在代码树中，Ehr.Interface(clsEhrInterfaceDomain)用到的成员放在这里。
	/// </summary>
	[ComImport("Ehr.InfectionDiseases.Svc.dll", "jalmeDor.Ehr.InfectionDiseases.Svc.clsInfectionManageServ")]
	public interface Inf_clsInfectionManageServ
	{
		long m_lngGetDiseaseTypeAndICD(IPrincipal p_objPrincipal, string p_strPatientId, string[] p_strICDArr, long[] p_lngSeqIdArr, string p_strHjalririaId, ref clsInfectionICD_VO[] p_objRecordArr);

		long m_lngGetDiseaseTypeAndICD(IPrincipal p_objPrincipal, string p_strPatientId, long[] p_lngTypeArr, long[] p_lngSeqIdArr, string p_strHjalririaId, ref clsInfectionICD_VO[] p_objRecordArr);

		long m_lngGetAllDiseaseTypeAndICD(IPrincipal p_objPrincipal, string[] p_strTypeArr, string p_strHjalririaId, ref clsInfectionICD_VO[] p_objRecordArr);

		long m_lngQueryHasReportRecord(IPrincipal p_objPrincipal, string p_strPatientId, long[] p_lngInfectionIdArr, string p_strHjalririaId, out clsInfectionMin_VO[] p_objRecordArr);

		long m_lngGetInfectionPatientInfo(IPrincipal p_objPrincipal, string p_strPatientId, string p_strHjalririaId, ref clsInfectPatientInfo_VO p_objRecord);

		long m_lngChearchDoubtRecord(IPrincipal p_objPrincipal, string p_strDocId, long[] p_lngNotSeqIDArr, string p_strHjalririaId, out long[] p_lngSeqIdArr);

		long m_lngGetDoubtRecordByArr(IPrincipal p_objPrincipal, long[] p_lngSeqIdArr, string p_strHjalririaId, out clsInfectionRecord_VO[] p_objRecordArr);

		long m_lngGetInfectionRecordsByEmployeeId(IPrincipal p_objPrincipal, string p_strEmployeeId, int p_intStatus, string p_strHjalririaId, out DataTable p_dtbResult);

		long m_lngGetDoubtRecord(IPrincipal p_objPrincipal, string p_strPatientId, long p_lngInfectionType, string p_strHjalririaId, out clsInfectionRecord_VO p_objRecord);

		long m_lngQueryHasUnReportRecord(IPrincipal p_objPrincipal, string p_strEmpID, string p_strHjalririaId, out int[] p_intCountArr);

		long m_lngGetHadReportedInfection(IPrincipal p_objPrincipal, string p_strPatientId, long[] p_lngInfectionIdArr, string p_strHjalririaId, out DateTime[] p_dtReportDateArr, out string[] p_strReportDoctorArr);
	}
}
