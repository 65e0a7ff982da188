/*
 * Declares reads of system parameters, settings and config values for a hjalriria. Each overload
 * either returns a whole DataTable or returns one value, selected by ID, as a string.
 */
using System;
using System.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Base.Global.Info
{
	/// <SUMMARY>
	/// Implements Interface of Library Object: Local
	/// </SUMMARY>
	[ComImport("Base.Global.Svc.dll", "jalmeDor.Base.Global.Svc.clsGlobalParameterSettingSvc")]
	public interface Inf_clsGlobalParameterSettingSvc
	{
		/// <summary>
		/// This is the table form; the overload taking p_strID returns a single value.
		/// </summary>
		long m_lngGetSysParaValue(string p_strHjalririaId,out DataTable p_dtbValue);
		long m_lonGetSysSettingValue(string p_strHjalririaId,out DataTable p_dtbValue);
		long m_lngGetSysParaValue( string p_strID, string p_strHjalririaId, out string p_strValue );
		long m_lonGetSysSettingValue( string p_strID, string p_strHjalririaId, out string p_strValue );
		/// <summary>
		/// Keyed by a type and code pair rather than by one ID.
		/// </summary>
		long m_lonGetSysConfigValue( string p_strType, string p_strCode, string p_strHjalririaId, out string p_strValue );
        /// <summary>
        /// Takes no arguments.
        /// </summary>
        long m_lngLog();
        /// <summary>
        /// Keyed by a MAC address as well as the hjalriria.
        /// </summary>
        long m_lonGetLocalSysSettingValue(string p_strMac, string p_strHjalririaId, out DataTable p_dtbValue);
	}
}
