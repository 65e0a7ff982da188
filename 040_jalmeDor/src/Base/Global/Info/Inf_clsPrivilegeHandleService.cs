/*
 * Declares sign checks, login updates and logout. Each call goes through either a principal or a
 * login name, and passwords travel as byte arrays.
 */
using System;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Base.Global.Info
{
	/// <SUMMARY>
	/// Implements Interface of Library Object: Local
	/// </SUMMARY>
	[ComImport("Base.Global.Svc.dll", "jalmeDor.Base.Global.Svc.clsPrivilegeHandleService")]
	public interface Inf_clsPrivilegeHandleService
	{
		long m_lngCheckEmployeeSign(IPrincipal p_objPrincipal, string p_strEmployeeID, byte[] p_bytEncryptPSW, out bool p_blnIsPass);

		/// <summary>
		/// For a login name and public key, returns a key array and an IV array along with the
		/// employee ID and an open date.
		/// </summary>
		long m_lngCheckLoginName(string p_strLoginName, string p_strPublicKey, out byte[] p_bytKeyArr, out byte[] p_bytIVArr, out string p_strEmployeeID,out DateTime p_dtmOpenDate);

		long m_lngLogout(IPrincipal p_objPrincipal);

		long m_lngUpdateLoginInfo(IPrincipal p_objPrincipal, string p_strLoginName, byte[] p_bytEncryptPSW);
	}
}
