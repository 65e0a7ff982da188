/*
 * Declares the contract for a query service that looks up beds and patients, bound by its
 * ComImport attribute to a named assembly and class. Every method returns a long and hands its
 * rows back through an out parameter, mostly a DataTable. Every method ends with a
 * p_strHjalririaID string, and all but m_lngDataOptimizing take the caller's IPrincipal first.
 */
#region
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
#endregion

namespace Ipd.Charge.Rpt.Svc
{
	/// <summary>
	/// clsCommonFindQuerySvc.cs : Inf_clsCommonFindQuerySvc
	/// </summary>	
	[ComImport("Ipd.Charge.Rpt.Svc.dll","jalmeDor.Ipd.Charge.Rpt.Svc.clsCommonFindQuerySvc")]
	public interface Inf_clsCommonFindQuerySvc
	{
		///<summary>
		/// m_lngGetBedinfo
		///</summary>
		long m_lngGetBedinfo(IPrincipal p_objPrincipal, string AreaID, int status, out DataTable dt, string p_strHjalririaID);
		///<summary>
		/// m_lngGetPatientinfoByZyh
		///</summary>
		long m_lngGetPatientinfoByZyh(IPrincipal p_objPrincipal, string no, out DataTable dt, int type, string p_strHjalririaID);
		///<summary>
		/// m_lngGetPatientinfo
		///</summary>
		long m_lngGetPatientinfo(IPrincipal p_objPrincipal, string SqlWhereZY, int Status, bool IsIncludeMZ, string SqlWhereMZ, clsCommonQueryDate_VO CommonQueryDate_VO, out DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// Filters by name, sex, type, match flag, inclusion flag, status and a birth range passed
        /// as two strings.
        /// </summary>
        long m_lngGetPatientinfo(IPrincipal p_objPrincipal, string p_strName, string p_strSex, int p_intType, bool p_blnIsMatch, bool p_blnInCludeMZ, int p_intStatus, string p_strStartBirth, string p_strEndBirth, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// Takes the same filters as the overload above, but passes the range as a
        /// clsCommonQueryDate_VO instead of two strings.
        /// </summary>
        long m_lngGetPatientinfo(IPrincipal p_objPrincipal, string p_strName, string p_strSex, int p_intType, bool p_blnIsMatch, bool p_blnInCludeMZ, int p_intStatus, clsCommonQueryDate_VO p_objCQDVO, out  DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// Drops type, status and the inclusion flag, leaving name, sex, match flag and birth
        /// range.
        /// </summary>
        long m_lngGetPatientinfo(IPrincipal p_objPrincipal, string p_strName, string p_strSex, bool p_blnIsMatch, string p_strStartBirth, string p_strEndBirth, out  DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// Differs from the earlier m_lngGetPatientinfoByZyh only by having no int type argument.
        /// </summary>
        long m_lngGetPatientinfoByZyh(IPrincipal p_objPrincipal, string Zyh, out  DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// Has exactly the parameter list of the four-filter m_lngGetPatientinfo overload above.
        /// </summary>
        long m_lngQuertPatientByNameAndSex(IPrincipal p_objPrincipal, string p_strName, string p_strSex, bool p_blnIsMatch, string p_strStartBirth, string p_strEndBirth, out  DataTable p_dtResult, string p_strHjalririaID);

        ///<summary>
        /// 查询时优化
        /// m_lngDataOptimizing
        ///</summary>
        long m_lngDataOptimizing(string p_strSql, List<string> p_lstTableName, string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID);
	}
}
