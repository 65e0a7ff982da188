using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ehr.ValueObject;
namespace jalmeDor.Ehr.InfectionDiseases.Gui
{
	/// <summary>
	/// 传染病报告卡中间件接口（慢病未报病例报送、疾病别名查询）。
	/// 其它传染病界面的部件不在代码树中，慢病界面(clsDcl_ChronicDieasesReport)和 Ehr.Interface 用到的成员放在这里。
	/// </summary>
	[ComImport("Ehr.InfectionDiseases.Svc.dll", "jalmeDor.Ehr.InfectionDiseases.Svc.clsInfectionRecordServ")]
	public interface Inf_clsInfectionRecordServ
	{
		/// <summary>
		/// 保存未预报病例
		/// </summary>
		long m_lngSaveNotInfectionRecord(IPrincipal p_objPrincipal, clsNotInfection_VO p_objNotInfectionVO, string p_strHjalririaId);

		/// <summary>
		/// 获取疾病与别名,用于查询是否已经上报过
		/// </summary>
		long m_lngGetInfectionAlias(IPrincipal p_objPrincipal, long[] p_lngInfectionIDArr, string p_strHjalririaId, out clsInfectionAlias_VO[] p_objRecordArr);

		/// <summary>
		/// 保存(新增)传染病报告卡 (frmInfectionRecord)
		/// </summary>
		long m_lngSaveReport(IPrincipal p_objPrincipal, clsInfectionRecord_VO p_objRecord, string p_strHjalririaId, out long p_lngSeqId);

		/// <summary>
		/// 修改传染病报告卡 (frmInfectionRecord)
		/// </summary>
		long m_lngUpdateReport(IPrincipal p_objPrincipal, clsInfectionRecord_VO p_objRecord, string p_strHjalririaId);
	}
}
