/*
 * Holds one anaesthesia record on clsRecordContentBase: patient and room objects, staff names, and
 * charted items. Each charted item has up to three string forms: an _All string, an _XML string
 * and, in the region further down, a plain value. Every string starts as string.Empty, the PCA
 * dates start at DateTime.MinValue, and each record creates its own patient and room objects. As a
 * result, a new record reads as blank with no null checks needed on these fields. The forms of an
 * item are separate fields, and nothing in the class keeps them in step.
 */
using System;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 麻醉记录值对象类
    /// </summary>
    [Serializable]
    public class clsAnaesthesiaRecord : clsRecordContentBase
    {
        //新的重要时间点模块新增
        public DateTime m_dtmCollectionEndDate;
        /// <summary>
        /// Blood loss is a decimal starting at 0, so an unset value reads the same as a recorded
        /// zero.
        /// </summary>
        public decimal m_dmlBloodOut;

        //是否是放射科单
        public Boolean m_blnIsRadio;
        //患者基本信息
        public  clsGlobalPatientBaseInfo_VO m_objPatient = new clsGlobalPatientBaseInfo_VO();
        //手术间基本信息
        public clsOperationRoom m_objRoom = new clsOperationRoom();

        //护士信息
        public string m_strNurse = string.Empty;
        //手术医师
        public string m_strOperator = string.Empty;
        //麻醉医师
        public string m_strAnesthetist = string.Empty;
        //序列号
        public string m_strAnaSeqNo = string.Empty;

        //基本生命体征
        public string m_strAnaNumber_All = string.Empty;
        /// <summary>
        /// Each item from here on follows this pattern: an _All string and an XML string on
        /// consecutive lines, with the plain value in the region below. Match names exactly,
        /// because the spelling of the XML suffix varies.
        /// </summary>
        public string m_strAnaNumber_XML = string.Empty;

        //体重
        public string m_strWeight_All = string.Empty;
        /// <summary>
        /// This XML field has no underscore before XML, unlike most pairs in this class.
        /// </summary>
        public string m_strWeightXML = string.Empty;

        //收缩压
        public string m_strSBP_All = string.Empty;
        public string m_strSBP_XML = string.Empty;

        //收缩压
        public string m_strSBP_All2 = string.Empty;
        /// <summary>
        /// The SBP, DBP, pulse and breath items each have a second set of _All, _XML and plain
        /// fields with the suffix 2. The two sets are independent of each other.
        /// </summary>
        public string m_strSBP_XML2 = string.Empty;

        //舒张压
        public string m_strDBP_All = string.Empty;
        public string m_strDBP_XML = string.Empty;

        //舒张压
        public string m_strDBP_All2 = string.Empty;
        public string m_strDBP_XML2 = string.Empty;

        //体温(℃)
        public string m_strTemperature_All = string.Empty;
        public string m_strTemperature_XML = string.Empty;

        //脉搏
        public string m_strPulse_All = string.Empty;
        public string m_strPulse_XML = string.Empty;

        //脉搏
        public string m_strPulse_All2 = string.Empty;
        public string m_strPulse_XML2 = string.Empty;

        //呼吸
        public string m_strBreath_All = string.Empty;
        public string m_strBreath_XML = string.Empty;

        //呼吸
        public string m_strBreath_All2 = string.Empty;
        public string m_strBreath_XML2 = string.Empty;

        //术前诊断
        public string m_strPre_Diagnose_All = string.Empty;
        /// <summary>
        /// Pre- and post-operative diagnosis and operation name are four separate items. This class
        /// does not fill the post-operative values from the pre-operative ones.
        /// </summary>
        public string m_strPre_Diagnose_XML = string.Empty;

        //手所名称
        public string m_strPre_OperationName_All = string.Empty;
        public string m_strPre_OperationName_XML = string.Empty;

        //术后诊断
        public string m_strAfter_Diagnose_All = string.Empty;
        public string m_strAfter_Diagnose_XML = string.Empty;

        //术后名称
        public string m_strAfter_OperationName_All = string.Empty;
        public string m_strAfter_OperationName_XML = string.Empty;

        //身体状况
        public string m_strBodyState_All = string.Empty;
        public string m_strBodyState_XML = string.Empty;

        //麻醉类型
        public string m_strASALevel_All = string.Empty;
        public string m_strASALevel_XML = string.Empty;

        //急诊标
        public string m_strASAEmergency_All = string.Empty;
        /// <summary>
        /// Here the emergency item is a string in all three forms, whereas the plan classes hold
        /// its plain value as a Boolean.
        /// </summary>
        public string m_strASAEmergency_XML = string.Empty;

        //术前用药
        public string m_strPre_AnaDrug_All = string.Empty;
        public string m_strPre_AnaDrug_XML = string.Empty;

        //麻醉方式
        public string m_strAnaMode_All = string.Empty;
        public string m_strAnaMode_XML = string.Empty;

        //麻醉平面
        public string m_strAnaPlane_All = string.Empty;
        public string m_strAnaPlane_XML = string.Empty;

        //麻醉诱导
        public string m_strInducement_All = string.Empty;
        public string m_strInducement_XML = string.Empty;

        //麻醉效果
        public string m_strAnaEffect_All = string.Empty;
        public string m_strAnaEffect_XML = string.Empty;

        //术后镇痛
        public string m_strKeepDrug_All = string.Empty;
        public string m_strKeepDrug_XML = string.Empty;

        //麻醉总结
        public string m_strAnaSummary_All = string.Empty;
        public string m_strAnaSummary_XML = string.Empty;

        //术后记录
        public string m_strOperationSummary_All = string.Empty;
        public string m_strOperationSummary_XML = string.Empty;

        //离院交代
        public string m_strLeaving_Room_All = string.Empty;
        public string m_strLeaving_Room_XML = string.Empty;

        //术后访视
        public string m_strCheck_After_All = string.Empty;
        /// <summary>
        /// The XML partner of m_strCheck_After_All is spelled m_strCheak_After_XML.
        /// </summary>
        public string m_strCheak_After_XML = string.Empty;

        #region 【以下内容为未作XML化字段】

        //麻醉编号
        public string m_strAnaNumber = string.Empty;

        //体重
        public string m_strWeight = string.Empty;

        //收缩压
        public string m_strSBP = string.Empty;

        //舒张压
        public string m_strDBP = string.Empty;

        //收缩压
        public string m_strSBP2 = string.Empty;

        //舒张压
        public string m_strDBP2 = string.Empty;

        //体温(℃)
        public string m_strTemperature = string.Empty;

        //脉搏
        public string m_strPulse = string.Empty;

        //呼吸
        public string m_strBreath = string.Empty;
        
        //脉搏
        public string m_strPulse2 = string.Empty;

        //呼吸
        public string m_strBreath2 = string.Empty;

        //术前诊断
        public string m_strPre_Diagnose = string.Empty;

        //手所名称
        public string m_strPre_OperationName = string.Empty;

        //术后诊断
        public string m_strAfter_Diagnose = string.Empty ;

        //术后名称
        public string m_strAfter_OperationName = string.Empty;

        //身体状况
        public string m_strBodyState = string.Empty;

        //麻醉类型
        public string m_strASALevel = string.Empty;

        //急诊标

        public string m_strASAEmergency = string.Empty;

        //术前用药
        public string m_strPre_AnaDrug = string.Empty;

        //麻醉方式
        public string m_strAnaMode = string.Empty;

        //麻醉平面
        public string m_strAnaPlane = string.Empty;

        //麻醉诱导
        public string m_strInducement = string.Empty;

        //麻醉效果
        public string m_strAnaEffect = string.Empty;

        //术后镇痛
        public string m_strKeepDrug = string.Empty;

        //麻醉总结
        public string m_strAnaSummary = string.Empty;
        
        //术后记录
        public string m_strOperationSummary = string.Empty;

        //离院交代
        public string m_strLeaving_Room = string.Empty;

        //术后访视
        public string m_strCheck_After = string.Empty;

        //POSE 评估测试
        public string m_strPOSEasePain = string.Empty;

        //PCA开始时间
        public DateTime m_dtmPCAStart = DateTime.MinValue;

        //PCA结束时间
        public DateTime m_dtmPCAEnd = DateTime.MinValue;

        /// <summary>
        /// 单号
        /// </summary>
        public string m_strFlowNo = string.Empty;
        /// <summary>
        /// 身长
        /// </summary>
        public string m_strStature = string.Empty;
        /// <summary>
        /// 血型
        /// </summary>
        public string m_strBloodType = string.Empty;
        /// <summary>
        /// 麻醉特殊用药
        /// </summary>
        public string m_strInducementDrug = string.Empty;
        /// <summary>
        /// The inducement drug, back case and special case sit inside the region headed as non-XML
        /// fields, yet each still has _All and XML forms beside its plain value.
        /// </summary>
        public string m_strInducementDrug_All = string.Empty;
        public string m_strInducementDrug_XML = string.Empty;
        /// <summary>
        /// 背景病例
        /// </summary>
        public string m_strBackCase = string.Empty;
        public string m_strBackCase_All = string.Empty;
        /// <summary>
        /// The XML field for the back case is spelled m_strBaceCase_Xml, with a lower-case Xml
        /// ending like the special-case pair below.
        /// </summary>
        public string m_strBaceCase_Xml = string.Empty;

        //特殊病例
        public string m_strSpecialCase = string.Empty;       
        public string m_strSpecialCase_All = string.Empty;
        public string m_strSpecialCase_Xml = string.Empty;
       

        #endregion
    }
}
