/*
 * Groups postpartum rows in an array and holds one more record through the clsTrackRecordContent
 * base type.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
	/// <summary>
	/// Summary description for clsPostPartumArr.
	/// </summary>
    [Serializable]
    public  class clsPostPartumArr
	{
		public clsIcuAcad_PostPartumRecord_Value[] m_objRecordArr;
		public clsTrackRecordContent m_objRecordContent;
		public clsPostPartumArr()
		{			
		}
	}
}
