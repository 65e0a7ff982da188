/*
 * Declares dictionary lookups, each taking the caller's principal and a hjalriria ID and handing
 * results back through out parameters. The interface is tagged with an assembly file name and a
 * class name.
 */
using System;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Base.Global.Info
{
	/// <SUMMARY>
	/// Implements Interface of Library Object: Local
	/// </SUMMARY>
	[ComImport("Base.Global.Svc.dll", "jalmeDor.Base.Global.Svc.clsDictToolSvc")]
	public interface Inf_clsDictToolSvc
	{
		/// <summary>
		/// Takes the same category input as the DataTable overload below, but returns a typed
		/// array.
		/// </summary>
		long m_lngGetAID_DICTArr(IPrincipal p_objPrincipal, int p_intCat, string p_strHjalririaID, out clsAIDDICT_VO[] p_objResultArr);
		long m_lngGetAID_DICTList(IPrincipal p_objPrincipal, int p_intCat, string p_strHjalririaID, out DataTable p_dtbResult);
		/// <summary>
		/// Selects by a string kind instead of an integer category.
		/// </summary>
		long m_lngGetAID_DICTList(IPrincipal p_objPrincipal, string p_strDictKind, string p_strHjalririaID, out DataTable p_dtbResult);
		long m_lngGetALLAID_DICTList(IPrincipal p_objPrincipal,string  p_strHjalririaID,out DataTable p_dtbResult);
		long m_lngGetALLAID_csDICTList(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbResult);
		/// <summary>
		/// Returns a name's kind ID as a string, the same type the string-kind overload accepts.
		/// </summary>
		long m_lngGetAID_DICTKindID(IPrincipal p_objPrincipal, string p_strName, string p_strHjalririaID, out string p_strKindID);
	}
}
