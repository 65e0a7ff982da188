/*
 * Serializable holder that pairs a sample ID and an application ID with two string lists,
 * m_lstAppUnit and m_lstDelAppUnit.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Lis.ValueObject
{
	[Serializable()]
	public class clsAppUnit_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strSampleID;
		public string m_strApplID;
		/// <summary>
		/// Both lists stay null after construction, because the constructor body is empty.
		/// </summary>
		public List<string> m_lstAppUnit;
		public List<string> m_lstDelAppUnit;

        public clsAppUnit_VO()
        {

        }
	}
}
