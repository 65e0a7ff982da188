/*
 * Pairs an employee ID with an untyped ArrayList of purview entries that starts empty.
 */
using System;
using System.Collections;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
    public class clsOutRecipePurview_VO : clsJALMEDOR_BaseVO
	{
        public string EmpID = "";
        public ArrayList PurviewArr = new ArrayList();
	}

}
