using System;
using System.Collections.Generic;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Pe.ValueObject
{
    /// <summary>
    /// Every finding, including height, weight and blood pressure, is a string that starts null, so
    /// numeric use needs parsing and a null check.
    /// </summary>
    [Serializable]
    public class clsPeExaminationTable : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 挂号号
        /// </summary>
        public string m_strRegNo;
        /// <summary>
        /// 病历号
        /// </summary>
        public string m_strPatientID;
        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strName;
        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge;
        /// <summary>
        /// 婚否
        /// </summary>
        public string m_strMarrige;
        /// <summary>
        /// 籍贯
        /// </summary>
        public string m_strNativePlace;
        /// <summary>
        /// 国籍
        /// </summary>
        public string m_strNationality;
        /// <summary>
        /// 职业
        /// </summary>
        public string m_strJob;
        /// <summary>
        /// 文化程度
        /// </summary>
        public string m_strEducation;
        /// <summary>
        /// 工作单位
        /// </summary>
        public string m_strAddress;
        /// <summary>
        /// 既往病史
        /// </summary>
        public string m_strPastMedicalHistory;
        /// <summary>
        /// 身高
        /// </summary>
        public string m_strHeight;
        /// <summary>
        /// 体重
        /// </summary>
        public string m_strWeight;
        /// <summary>
        /// 皮肤
        /// </summary>
        public string m_strSkin;
        /// <summary>
        /// 淋巴
        /// </summary>
        public string m_strLymph;
        /// <summary>
        /// 肢体
        /// </summary>
        public string m_strLimb;
        /// <summary>
        /// 关节
        /// </summary>
        public string m_strJoint;
        /// <summary>
        /// 肛门
        /// </summary>
        public string m_strAnus;
        /// <summary>
        /// 生殖器
        /// </summary>
        public string m_strUrogenitalis;
        /// <summary>
        /// 外科检查意见
        /// </summary>
        public string m_strSurgicalSuggestion;
        /// <summary>
        /// 血压
        /// </summary>
        public string m_strBloodPressure;
        /// <summary>
        /// 发育
        /// </summary>
        public string m_strGrowth;
        /// <summary>
        /// 心脏
        /// </summary> 
        public string m_strHeart;
        /// <summary>
        /// 肺
        /// </summary>
        public string m_strLung;
        /// <summary>
        /// 腹腔脏器
        /// </summary>
        public string m_strCeliac;
        /// <summary>
        /// 神经系统
        /// </summary>
        public string m_strNerve;
        /// <summary>
        /// 其它
        /// </summary>
        public string m_strOthers;
        /// <summary>
        /// 内科检查意见
        /// </summary>
        public string m_strInternalSuggestion;
        /// <summary>
        /// 左眼
        /// </summary>
        public string m_strLeftSight;
        /// <summary>
        /// 右眼
        /// </summary>
        public string m_strRightSight;
        /// <summary>
        /// 色觉
        /// </summary>
        public string m_strColorVision;
        /// <summary>
        /// 眼科
        /// </summary>
        public string m_strOphthalmocace;
        /// <summary>
        /// 眼科检查意见
        /// </summary>
        public string m_strOphthalmologySuggestion;
        /// <summary>
        /// 左耳
        /// </summary>
        public string m_strLeftHearing;
        /// <summary>
        /// 右耳
        /// </summary>
        public string m_strRightHearing;
        /// <summary>
        /// 耳语
        /// </summary>
        public string m_strFlair;
        /// <summary>
        /// 耳部
        /// </summary>
        public string m_strEar;
        /// <summary>
        /// 鼻部
        /// </summary>
        public string m_strNose;
        /// <summary>
        /// 咽部
        /// </summary>
        public string m_strThroat;
        /// <summary>
        /// 口唇
        /// </summary>
        public string m_strLip;
        /// <summary>
        /// 牙齿
        /// </summary>
        public string m_strTooth;
        /// <summary>
        /// 其它
        /// </summary>
        public string m_strOthers2;
        /// <summary>
        /// 口腔科检查意见
        /// </summary>
        public string m_strStomatologySuggestion;
        /// <summary>
        /// 放射科检查意见
        /// </summary>
        public string m_strRadiologySuggestion;
        /// <summary>
        /// 体检结论
        /// </summary>
        public string m_strConclusion;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime m_dtCreate;
        /// <summary>
        /// Both dates are structs and read 0001-01-01 until set, never null.
        /// </summary>
        public DateTime m_dtmCheck;

        /// <summary>
        /// 签名集合
        /// </summary>
        public List<clsEmrSigns_VO> m_lstSign;
        /// <summary>
        /// m_lstSign above stays null until assigned, unlike the list fields created with their
        /// objects elsewhere. This sequence is 0 until set.
        /// </summary>
        public long m_lngSignSeuqnce;


    }
}
