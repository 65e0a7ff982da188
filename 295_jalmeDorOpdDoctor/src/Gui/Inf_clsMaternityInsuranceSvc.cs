namespace jalmeDor.Opd.Doctor.Gui
{
	using System;
	using System.Data;
	
	using jalmeDor.Base.ObjectGenerator;
	
	[ComImport("Opd.Doctor.Svc.dll","jalmeDor.Opd.Doctor.Svc.clsMaternityInsuranceSvc")]
	public interface Inf_clsMaternityInsuranceSvc
	{
		/// <summary>
		/// Returns the matching rows as a table for the given id and hjalriria.
		/// </summary>
		Int64 m_lngGetMaternityInsurance(string ID,string p_strHjalririaID,out DataTable dt);
	}
}
