/*
 * Serializable field holder on clsJALMEDOR_BaseVO that groups m_strApplID, m_strOrderdicID,
 * m_strAppUnitID and the related item and source IDs as plain public strings, with no logic.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
	[Serializable()]
	public class clsAppUnitOrderdicID_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strApplID;
		public string m_strOrderdicID;
        public string m_strAppUnitID;
        public string m_strNewApplID;
        public string m_strItemID;
		public string m_strSOURCEITEMID_VCHR;
		public string m_strSOURCEEXTENSIONID_VCHR;
	}
}
