namespace jalmeDor.Opd.Doctor.Gui
{
	using System;
	using System.Data;
	using System.Security.Principal;

	using jalmeDor.Base.ObjectGenerator;

	/// <summary>
	/// All four lookups share one signature: principal, record id, hjalriria id, and a table
	/// returned through the out parameter.
	/// </summary>
	[ComImport("Opd.Doctor.Svc.dll", "jalmeDor.Opd.Doctor.Svc.clsAccordRecipeSvc")]
	public interface Inf_clsAccordRecipeSvc
	{		
		Int64 m_mthGetAccordRecipeDetail(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt);
		Int64 m_mthFindWMRecipeDetail(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt);
		Int64 m_mthFindCMRecipeDetail(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt);
		Int64 m_mthFindOtherRecipeDetail(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt);
	}
}
