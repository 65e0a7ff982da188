/*
 * Bundles an SQL string with an object array so both travel as one serializable object.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	[System.Serializable]
	public class clsSQLAndParams :com.obsania.jalmeDor.ValueObject.clsJALMEDOR_BaseVO
	{
        public string m_strSQL;
        public object[] m_objArr;
    }
}
