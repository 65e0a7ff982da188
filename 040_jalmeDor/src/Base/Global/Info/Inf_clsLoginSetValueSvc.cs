/*
 * Declares login record writes and password changes. The insert returns an index through an out
 * parameter.
 */
using System;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Base.Global.Info
{
	/// <SUMMARY>
	/// Implements Interface of Library Object: Local
	/// </SUMMARY>
	[ComImport("Base.Global.Svc.dll", "jalmeDor.Base.Global.Svc.clsLoginSetValueSvc")]
	public interface Inf_clsLoginSetValueSvc
	{
		long m_lngInsertLoginInfo(string strMachineName, string strMacAddress, DateTime dtLogTime, string strRoleID, string strEmpID, string strHjalririaID, out long p_lngIndex);
		/// <summary>
		/// The record is selected by that index plus the hjalriria ID.
		/// </summary>
		long m_lngUpdateLoginInfo(long p_lngIndex, DateTime dtExitTime, string p_strHjalririaID);
		long m_lngChangePassword(string strEmpID, string strNewPassword, string p_strHjalririaID);
  }
}
