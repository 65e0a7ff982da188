/*
 * Wraps an array of clsHeadSurgeryRecordContent rows, and the array stays null until a caller
 * assigns it.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsHeadSurgeryDataInfo : clsTransDataInfo
    {
        /// <summary>
        /// 靠左
        /// </summary>
        public clsHeadSurgeryRecordContent[] m_objTransDataArr;
      
    }
}
