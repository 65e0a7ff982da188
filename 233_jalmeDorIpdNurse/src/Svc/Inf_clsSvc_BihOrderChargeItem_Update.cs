/*
 * Declares writes for order charge department rows and patient charges: add, change, delete, a
 * department change save, and add, modify and delete of patient charges. Each call returns a long
 * status with an IPrincipal first.
 */
#region
	using System;using System.Collections.Generic;using System.Text;
	using System.Security.Principal;using jalmeDor.Base.ObjectGenerator;
	using jalmeDor.Ipd.ValueObject;
	using jalmeDor.Base.Global.Data;
#endregion
namespace jalmeDor.Ipd.Nurse.Svc
{
	[ComImport("Ipd.Nurse.Svc.dll","jalmeDor.Ipd.Nurse.Svc.clsSvc_BihOrderChargeItem_Update")]
	public interface Inf_clsSvc_BihOrderChargeItem_Update
	{
		/// <summary>
		/// Both the hjalriria enum and the hjalriria ID string are passed. The message out parameter
		/// comes last, after the hjalriria ID.
		/// </summary>
		long m_lngAddORDERCHARGEDEPT(IPrincipal p_objPrincipal, clsORDERCHARGEDEPT_VO objCharge, enmHjalriria p_enmHos, string p_strHjalririaID ,out string o_strMsg);
		/// <summary>
		/// Passes the same record and hjalriria values as the add call, but returns no message.
		/// </summary>
		long m_lngChangeORDERCHARGEDEPT(IPrincipal p_objPrincipal, clsORDERCHARGEDEPT_VO objCharge, enmHjalriria p_enmHos, string p_strHjalririaID);
		/// <summary>
		/// Has the same parameter shape as m_lngDellORDERCHARGEDEPT in the nurse confirm update
		/// interface, which maps to another class.
		/// </summary>
		long m_lngDellORDERCHARGEDEPT(IPrincipal p_objPrincipal, string m_strSeq_int, string p_strHjalririaID);
		/// <summary>
		/// Takes a sequence ID and an area string.
		/// </summary>
		long SaveTheDeptChange(IPrincipal p_objPrincipal, string p_strSeq_int, string m_strClacarea_chr , string p_strHjalririaID);
		long m_lngAddPatientCharge(IPrincipal p_objPrincipal, clsBIHPatientCharge objCharge, string p_strHjalririaID);
		long m_mthModifyPatientCharge(IPrincipal p_objPrincipal, clsBIHPatientCharge objCharge, string p_strHjalririaID);
		/// <summary>
		/// Deletes by charge ID alone, where the add and modify calls take a whole charge object.
		/// </summary>
		long m_mthDeletePatientCharge(IPrincipal p_objPrincipal, string strChargeID, string p_strHjalririaID);
	}
}
