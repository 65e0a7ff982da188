/*
 * Holds one under-five death report as a serializable value object on clsJALMEDOR_BaseVO. It has
 * no methods, so callers read and write the public fields directly. Coded answers appear twice:
 * int fields such as birth place, death place and reason type start at 0, while later string
 * fields with matching names start as string.Empty. Nothing in the class keeps a pair in step.
 * DateTime fields have no initializer, so each reads DateTime.MinValue until assigned.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    //五岁以下死亡信息管理信息
    #region clsChildDeathManage_VO 五岁以下死亡信息管理信息
    [Serializable]
    public class clsChildDeathManage_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public int m_intSeqID = 0;//五岁以下死亡信息管理表记录ID
        public string m_strInhabitantCode; //死亡个人健康档案编码
        public string m_strChildCode;//母亲健康档案编码
        /// <summary>
        /// Birth weight is held here as a float and also as the string m_strBirthweight_chr.
        /// Setting one leaves the other unchanged.
        /// </summary>
        public float m_fltBirthWeight = 0;//出生体重
        public int m_intPregnancyWeek = 0;//怀孕周数
        public int m_intBirthPlace = 0;//出生地点类型
        public string m_strFatherName; //父亲姓名
        public int m_intFatherAge = 0;//父亲年龄
        public int m_intFatherCulture = 0;//父亲文化程度
        public int m_intFatherCareer = 0;//父亲职业类型
        public string m_strFatherWorkPlace; //父亲工作单位
        public string m_strMotherName; //母亲姓名
        public int m_intMotherAge = 0;//母亲年龄
        public int m_intMotherCulture = 0;//母亲文化程度
        public int m_intMotherCareer = 0;//母亲职业类型
        public string m_strMotherWorkPlace; //母亲工作单位
        public DateTime m_dtmDeathDate;//死亡日期(年-月-日)
        /// <summary>
        /// Death age is likewise duplicated in the string m_strAgeAtDeath_vchr.
        /// </summary>
        public int m_intDeathAge = 0;//死亡年龄
        public int m_intDeathPlace = 0;//死亡地点
        public string m_strDeathDiagnose; //死亡诊断
        public int m_intDeathReasonType = 0;//死亡原因分类
        public int m_intDiagnoseLevel = 0;//诊断水平
        public int m_intDeathFrontCare = 0;//死亡前照顾者类型
        public int m_intNoDocReason = 0;//无医生证明原因
        public string m_strDeathReason; //死亡原因
        public int m_intDeathReasonDist = 0;//死亡原因推定
        public int m_intDeathFrontHos = 0;//临死前住院
        public int m_intDeathAppraise = 0;//死亡是否可以避免
        public string m_strAppraiseIdea; //评估意见
        public DateTime m_dtmRegisterDate;//登记日期(年-月-日)
        public string m_strReportMan; //报告人
        public DateTime m_dtmCreateCardDate;//建卡日期
        public DateTime m_dtmRecordDate;//记录日期
       
        public string m_strNative;//籍贯
        public int m_intCensusType = 0; //户口种类
        public string m_strNativeAddress;//户口地址
        public string m_strHomeAddress;//住所
        public int m_intSex = 0;//性别
        public DateTime m_dtmBirthday;//出生日期
        public string m_strChildName;//儿童姓名  

        
        public DateTime m_dtmFatherBirthday;//父亲出生日期
        public DateTime m_dtmMotherBirthday;//母亲出生日期
        /// <summary>
        /// From here on most strings start as string.Empty. The two statistics-area fields that
        /// follow start as null, so an emptiness check must handle both cases.
        /// </summary>
        public string m_strISGZHK_CHR = string.Empty;
        public string m_strTJDXCounty_vchr; //统计地区县
        public string m_strTJDXTown_vchr;   //统计地区镇
        public string m_strHKCounty_vchr = string.Empty;    //户口地区县
        public string m_strHKTown_vchr = string.Empty;    //户口地区镇
        public string m_strHKVillage_vchr = string.Empty;   //户口地区村

        public DateTime m_dtmGZDate_dat;  //归者报告时间

        public string m_strDiereasoninfergist_vchr = string.Empty;
        public string m_strFillcard_vchr = string.Empty;
        public string m_strBirthweight_chr = string.Empty;
        public string m_strAgeAtDeath_vchr = string.Empty;
        public string m_strBirthplace = string.Empty;
        public string m_strdiereasontype = string.Empty;
        public string m_strDeathplace = string.Empty;
        public string m_strDiefrontcure = string.Empty;
        public string m_strDiagnoselevel = string.Empty;
        public string m_strNodocreason = string.Empty;
        public string m_strDiereasongist = string.Empty;
        public string m_strFillCardPerson = string.Empty;

        /// <summary>
        /// Starts empty like the other late string fields, so a record with no other-reason text
        /// still yields a non-null value.
        /// </summary>
        public string m_strNoDocOtherReason_vchr = string.Empty;
        

    }
    #endregion
}
