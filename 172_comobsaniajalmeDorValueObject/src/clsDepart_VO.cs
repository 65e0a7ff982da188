/*
 * Department record declared in the global namespace, not in com.obsania.jalmeDor.ValueObject, so
 * it names its base class with the full namespace.
 */
using System;

/// <summary>
/// 科室信息VO
/// </summary>
[Serializable]
public class clsDepart_VO : com.obsania.jalmeDor.ValueObject.clsJALMEDOR_BaseVO
{
	public string m_strDEPTID_CHR;
	/// <summary>
	/// The modify date is kept as a string, not a DateTime.
	/// </summary>
	public string m_strMODIFY_DAT;
	public string m_strDEPTNAME_VCHR;
	public int m_intCATEGORY_INT;
	public int m_intINPATIENTOROUTPATIENT_INT;
	public string m_strOPERATORID_CHR;
	public string m_strADDRESS_VCHR;
	public string m_strSHORTNO_CHR;
	public string m_strPYCODE_CHR;
	public string m_strATTRIBUTEID;
	public string m_strPARENTID;
	public string m_strCODE_VCHR;
	public string m_txtUserCode;
	/// <summary>
	/// 床位数
	/// </summary>
	public int m_intBedCount = 0;
	/// <summary>
	/// 是否摆药
	/// </summary>
	public bool m_blnIsPutMedcine = false;
	public int m_intExpertFlag = 0;

	public clsDepart_VO()
	{
	}
}
