using System.Data;
using System.Runtime.CompilerServices;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
	[ComImport("Opd.Doctor.Rpt.Svc.dll", "jalmeDor.Opd.Doctor.Rpt.Svc.clsWorkReport_Svc")]
	public interface Inf_clsWorkReport_Svc
	{
		long m_lngGetNurseAutograph(string strBeginDate, string strEndDate, string strItemID, string p_strHjalririaID, out DataTable dtResult);

		long m_lngGetTreatItems(string strBeginDate, string strEndDate, string strItemID, string p_strHjalririaID, out DataTable dtResult);

		/// <summary>
		/// Neither this method nor m_lngGetOrderdic takes anything but the hjalriria ID.
		/// </summary>
		long m_lngGetItems(string p_strHjalririaID, out DataTable dtResult);

		long m_lngGetOrderdic(string p_strHjalririaID, out DataTable dtResult);

		/// <summary>
		/// Same as m_lngGetTreatItems, with strEMPID added before the hjalriria ID.
		/// </summary>
		long m_lngGetTreatItems_sollavio(string strBeginDate, string strEndDate, string strItemID, string strEMPID, string p_strHjalririaID, out DataTable dtResult);
	}
}
