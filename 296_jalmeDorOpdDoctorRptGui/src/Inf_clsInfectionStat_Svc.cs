/*
 * Declares a one-method interface that its attribute ties to a class in a service assembly; the
 * rows come back through an out DataTable.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
	[ComImport("Opd.Doctor.Rpt.Svc.dll", "jalmeDor.Opd.Doctor.Rpt.Svc.clsInfectionStat_Svc")]
	public interface Inf_clsInfectionStat_Svc
	{
		long m_lngGetProperData(DateTime p_dtmStart, DateTime p_dtmEnd, string p_strRptType, string p_strHjalririaID, out DataTable p_dtbResult);
	}
}
