using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// ops申请单
    /// </summary>
    [Serializable]
    public class clsOPSApplyBill : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {

      /// <summary>
      /// 签到时间
      /// </summary>
        public string strNoticeDate;
        /// <summary>
        /// 手术日期
        /// </summary>
      public string strOperationDate;
        /// <summary>
        /// 诊断
        /// </summary>
      public string strDiagnose;
      /// <summary>
      /// 麻醉方式
      /// </summary>
        public string strAnamode;
        /// <summary>
        /// 细菌
        /// </summary>
      public int strBacterium;
      /// <summary>
      /// 手术名称
      /// </summary>
      public string strOperationName;
      /// <summary>
      /// 主刀医生名称
      /// </summary>
        public string strCHIEFOPERATOR;
        /// <summary>
        /// 主刀医生ID
        /// </summary>
      public string strCHIEFOPERATORid;
      /// <summary>
      /// 指导医生名称
      /// </summary>
      public string strGUIDDOCTORID_CHR;
      /// <summary>
      /// 指导医生ID
      /// </summary>
      public string strGUIDDOCTORID_CHRid;
      /// <summary>
      /// 上级医生名称
      /// </summary>
      public string strHIGDOCTORID_CHR;
      /// <summary>
      /// 上级医生ID
      /// </summary>
      public string strHIGDOCTORID_CHRid;
      /// <summary>
      /// 住院医师名称
      /// </summary>
      public string strINHJALRIRIADOCTOR;
      /// <summary>
      /// 住院医师ID
      /// </summary>
      public string strINHJALRIRIADOCTORid;
      /// <summary>
      /// 一助名称
      /// </summary>
      public string strASSISTANT1;
      /// <summary>
      /// 一助ID
      /// </summary>
      public string strASSISTANT1id;
      /// <summary>
      /// 二助名称
      /// </summary>
      public string strASSISTANT2;
      /// <summary>
      /// 二助ID
      /// </summary>
      public string strASSISTANT2id;
      /// <summary>
      /// 三助名称
      /// </summary>
      public string strASSISTANT3;
      /// <summary>
      /// 三助ID
      /// </summary>
      public string strASSISTANT3id;
      /// <summary>
      /// 备注
      /// </summary>
      public string strREMARK;

      /// <summary>
      /// 患者ID
      /// </summary>
      public string strINPATIENTID;
      /// <summary>
      /// 入院日期
      /// </summary>
      public string strINPATIENTDATE;
      /// <summary>
      /// 开单时间
      /// </summary>
      public string strOPENDATE;

      /// <summary>
      /// 医嘱ID
      /// </summary>
      public string strORDERID_CHR;

      /// <summary>
      /// 挂号ID
      /// </summary>
      public string m_strRegisterID = string.Empty;
      /// <summary>
      /// 择期手术，0为否，1为是
      /// </summary>
      public int stremergency;
      /// <summary>
      /// ICD码
      /// </summary>
      public string strdiagnoseicd10_vchr;
      /// <summary>
      /// This field has no initializer, so it is null until set. Only m_strRegisterID and
      /// strOPENDATEOriginal start as string.Empty; the other strings here start as null.
      /// strBacterium, stremergency, intSIGNSEQUENCE_INT and intIfconfirm start at 0. For
      /// stremergency, 0 means no, by its summary. strBacterium and stremergency hold ints even
      /// though their names start with str, so read them as numbers.
      /// </summary>
      public string stroperationcode_vchr;      
      /// <summary>
      ///期望时间序列号
      /// </summary>
      public int intSIGNSEQUENCE_INT;      
      /// <summary>
      /// 开单时间转换成非标准时间
      /// </summary>
      public string strOPENDATEOriginal = string.Empty;
      /// <summary>
      /// 手术申请创建时间
      /// </summary>
      public string strCREATEDATE;
      /// <summary>
      /// 手术申请创建人
      /// </summary>
      public string strCREATEUSERID;      
      /// <summary>
	  /// 跟踪
	  /// </summary>
	  public int intIfconfirm;
    }
}
