/*
 * Carries two arrays, both of clsBreastCancerArt_VO, in one transfer, and each is null until
 * assigned.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
   [  Serializable]
    public class clsBreastCancerArt_DataInfo:clsTransDataInfo
   {
      
       public clsBreastCancerArt_VO[] m_objRecordArr;
       public clsBreastCancerArt_VO[] m_objDetailArr;

    }
}
