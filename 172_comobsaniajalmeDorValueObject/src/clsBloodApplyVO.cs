using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 输血申请VO
    /// </summary>
    [Serializable()]
    public class clsBloodApplyVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请单号
        /// </summary>
       public string m_strAPPLY_ID_CHR;
       /// <summary>
       /// 姓名
       /// </summary>
       public string m_strPATIENT_NAME_VCHR;
       /// <summary>
       /// 性别
       /// </summary>
       public string m_strSEX_VCHR;
       /// <summary>
       /// 年龄
       /// </summary>
       public string m_strAGE_VCHR;
       /// <summary>
       /// 住院号/门诊号
       /// </summary>
       public string m_strINPATIENT_NO_VCHR;	
       /// <summary>
       /// 科室ID
       /// </summary>
       public string m_strDEPARTMENT_ID_CHR;
       /// <summary>
       /// 科室名称
       /// </summary>
       public string m_strDEPARTMENT_NAME_VCHR;
       /// <summary>
       /// 床位号
       /// </summary>
       public string m_strBED_NO_VCHR;
       /// <summary>
       /// 血型
       /// </summary>
       public string m_strPATIENT_BLOOD_TYPE_VCHR;
       /// <summary>
       /// 申请量单位
       /// </summary>
       public string m_strAPPLY_BLOOD_CAPACITY_UNIT_VCHR;
       /// <summary>
       /// 申请量
       /// </summary>
       public float m_fltAPPLY_BLOOD_CAPACITY_NUM;
       /// <summary>
       /// 申请品种编码
       /// </summary>
       public string m_strBLOOD_KIND_ID_CHR;
       /// <summary>
       /// 申请血液品种
       /// </summary>
       public string m_strBLOOD_KIND_NAME_VCHR;
       /// <summary>
       /// 申请状态
       /// </summary>
       public enmBIS_ApplyStatus m_enmSTATUS_INT;
       /// <summary>
       /// Rh(D)血型
       /// </summary>
       public string m_strRH_CHR;
       /// <summary>
       /// 申请时间
       /// </summary>
       public string m_strAPPLY_DAT;
       /// <summary>
       /// ICD码(诊断)
       /// </summary>
       public string m_strDIAGNOSE_ICD_VCHR;
       /// <summary>
       /// 诊断描述
       /// </summary>
       public string m_strDIAGNOSE_DESC_VCHR;
       /// <summary>
       /// 输血目的
       /// </summary>
       public string m_strTRANSFUSION_PURPOSE_VCHR;
       /// <summary>
       /// 输血史
       /// </summary>
       public enmBIS_TransfusionHistoryFlag m_enmTRANSFUSION_HISTORY_FLAG;
       /// <summary>
       /// 妊娠次数
       /// </summary>
       public int m_intPREGNANT_NUM;
       /// <summary>
       /// 生育次数
       /// </summary>
       public int m_intCHILDBEARING_NUM;
       /// <summary>
       /// 特殊患者标志
       /// </summary>
       public enmBIS_PatientApanageFlag m_enmPATIENT_APANAGE_FLAG;
       /// <summary>
       /// 最近输血次数
       /// </summary>
       public int m_intRECENT_TRANSFUSION_NUM;

       /// <summary>
       /// 用血日期
       /// </summary>
       public enmBIS_BloodUsingDate m_enmBloodUsingDate;

       /// <summary>
       /// 用血时间1
       /// </summary>
       public string m_strUSE_BLOOD_DAT1;
       /// <summary>
       /// 用血时间2 都有值 说明日期类型为连续输血
       /// </summary>
       public string m_strUSE_BLOOD_DAT2;
      
       /// <summary>
       /// 申请医生
       /// </summary>
       public string m_strAPPLY_DOCT_ID_CHR;
       /// <summary>
       /// 申请医生姓名
       /// </summary>
       public string m_strAPPLY_DOCT_NAME_VCHR;

       /// <summary>
       /// 主治医生ID
       /// </summary>
       public string m_strMASTER_DOCT_ID_CHR;

       /// <summary>
       /// 主治医生姓名
       /// </summary>
       public string m_strMASTER_DOCT_NAME_VCHR;

       /// <summary>
       /// This is held separately from m_strBED_NO_VCHR, so a bed ID and a bed number can both be
       /// present and need not match. It has no initializer and stays null unless set.
       /// clsBloodApplyUnitVO, clsBloodUnitedVO and clsFeedBackExtVO all embed this class. Because
       /// every one of them is serializable, renaming or removing any field here changes the
       /// serialized data they carry. Two sides that exchange these objects must therefore use the
       /// same field set.
       /// </summary>
       public string m_strBedId;

       /// <summary>
       /// 技师录入标志
       /// </summary>
       public enmBIS_ApplyInputFlag m_enmINPUT_FLAG;
       /// <summary>
       /// 原始输入时间
       /// </summary>
       public string m_strORIGINAL_DAT;

        /// <summary>
        /// 更改时间
        /// </summary>
        public string m_strMODIFY_DAT;
    }
}
