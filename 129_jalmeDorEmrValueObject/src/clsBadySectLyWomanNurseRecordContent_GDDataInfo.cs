/*
 * Carries main-record and detail-row arrays in one transfer, and both stay null until assigned.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
	[Serializable]
    public class clsBadySectLyWomanNurseRecordContent_GDDataInfo : clsTransDataInfo
	{

        public clsBadySectLyWomanNurseRecordContent_GD[] m_objRecordArr;
        public clsBadySectLyWomanNurseRecordContent_GDDetail[] m_objDetailArr;
	}
}
