/*
 * Serializable per-employee choice of four storage ID strings. The flag m_blnUserSetting starts
 * true, and the IDs start empty.
 */
using jalmeDor.Base.ValueObject;
using System;

namespace jalmeDor.Ipd.ValueObject
{
	[Serializable]
	public class clsStorageUserSettingVO : clsJALMEDOR_BaseVO
	{
		public string m_strEmpID = string.Empty;

		public string m_strWMStorageID = string.Empty;

		public string m_strCMStorageID = string.Empty;

		public string m_strIvdStorageID = string.Empty;

		public string m_strCLStorageID = string.Empty;

		public bool m_blnUserSetting = true;
	}
}
