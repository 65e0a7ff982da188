/*
 * Serializable data holders for a nursing record: a main record with one group of string fields
 * per observed item, a detail record with free-text content and audit fields, and a transfer
 * object that carries arrays of both. There are no methods, and every field is public with a
 * default value, so callers fill and read the fields directly and serialization copies them as a
 * whole. Because the types are marked Serializable, renaming, removing or adding a field changes
 * the serialized form.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 护理记录表
    /// </summary>
    [Serializable]
    public class clsNurseRecordContent_obdatix : clsTrackRecordContent
    {

        //类別
        public int m_intClass = 0;//0:病情觀察記錄單;1:血糖胰島素記錄單;2:轉歸及手術後記錄;3:不良事件記錄單
        
        // 体温
        public string m_strTemperature = string.Empty;
        /// <summary>
        /// Each observed item uses the same triple: the plain value, a parallel XML string and a
        /// parallel _RIGHT string, all starting empty. Nothing in this class derives one of the
        /// three from another, so each must be set on its own.
        /// </summary>
        public string m_strTemperatureXML = string.Empty;
        public string m_strTemperature_RIGHT = string.Empty;
        
        // 脉搏
        public string m_strPulse = string.Empty;
        public string m_strPulseXML = string.Empty;
        public string m_strPulse_RIGHT = string.Empty;

        // 呼吸
        public string m_strRespiration = string.Empty;
        public string m_strRespirationXML = string.Empty;
        public string m_strRespiration_RIGHT = string.Empty;

        // 血压
        public string m_strBloodPress = string.Empty;
        /// <summary>
        /// Blood pressure is held as one string rather than as separate numbers, so no splitting or
        /// parsing happens here.
        /// </summary>
        public string m_strBloodPressXML = string.Empty;
        public string m_strBloodPress_RIGHT = string.Empty;

        // 血氧饱和度
        public string m_strSPO2 = string.Empty;
        public string m_strSPO2XML = string.Empty;
        public string m_strSPO2_RIGHT = string.Empty;

        // 用氧
        public string m_strOxygen = string.Empty;
        public string m_strOxygenXML = string.Empty;
        public string m_strOxygen_RIGHT = string.Empty;

        // 神智
        public string m_strMind = string.Empty;
        public string m_strMindXML = string.Empty;
        public string m_strMind_RIGHT = string.Empty;

        // 左瞳孔直径
        public string m_strPupDiameterLeft = string.Empty;
        /// <summary>
        /// Pupil diameter and light reflex are kept per eye as separate triples, each with its own
        /// _RIGHT string in addition to the side named in the field.
        /// </summary>
        public string m_strPupDiameterLeftXML = string.Empty;
        public string m_strPupDiameterLeft_RIGHT = string.Empty;

        // 右瞳孔直径
        public string m_strPupDiameterRight = string.Empty;
        public string m_strPupDiameterRightXML = string.Empty;
        public string m_strPupDiameterRight_RIGHT = string.Empty;

        // 左瞳孔对光反射
        public string m_strPupLightreflexLeft = string.Empty;
        public string m_strPupLightreflexLeftXML = string.Empty;
        public string m_strPupLightreflexLeft_RIGHT = string.Empty;

        // 右瞳孔对光反射
        public string m_strPupLightreflexRight = string.Empty;
        public string m_strPupLightreflexRightXML = string.Empty;
        public string m_strPupLightreflexRight_RIGHT = string.Empty;

        // 管道类名
        public string m_strPipCareName = string.Empty;
        /// <summary>
        /// The pipe care fields, from name down to amount, exist once per record, so one record
        /// holds one set of these values.
        /// </summary>
        public string m_strPipCareNameXML = string.Empty;
        public string m_strPipCareName_RIGHT = string.Empty;

        // 固定情况
        public string m_strPipCareFixed = string.Empty;
        public string m_strPipCareFixedXML = string.Empty;
        public string m_strPipCareFixed_RIGHT = string.Empty;

        // 是否通畅
        public string m_strPipCareUnobstructed = string.Empty;
        public string m_strPipCareUnobstructedXML = string.Empty;
        public string m_strPipCareUnobstructed_RIGHT = string.Empty;

        // 性状/颜色
        public string m_strPipCareColor = string.Empty;
        public string m_strPipCareColorXML = string.Empty;
        public string m_strPipCareColor_RIGHT = string.Empty;

        // 量
        public string m_strPipCareAmount = string.Empty;
        public string m_strPipCareAmountXML = string.Empty;
        public string m_strPipCareAmount_RIGHT = string.Empty;

        // 敷料
        public string m_strWoundWrap = string.Empty;
        public string m_strWoundWrapXML = string.Empty;
        public string m_strWoundWrap_RIGHT = string.Empty;

        // 渗出情况
        public string m_strWoundExudation = string.Empty;
        public string m_strWoundExudationXML = string.Empty;
        public string m_strWoundExudation_RIGHT = string.Empty;

        // 疼痛评分
        public string m_strPainScores = string.Empty;
        /// <summary>
        /// The pain score is stored as text like the vital signs, so no range or number format is
        /// checked here; a score of 3 is held as the string "3".
        /// </summary>
        public string m_strPainScoresXML = string.Empty;
        public string m_strPainScores_RIGHT = string.Empty;

        // 记录日期
        public DateTime m_dtmRecordDate = DateTime.MinValue;

        // 输入人员名称
        public string m_strContentCreateUserName = string.Empty;

        // 修改人员名称
        public string m_strContentModifyUserName = string.Empty;

        //自定义1
        public string m_strCustom1 = string.Empty;
        /// <summary>
        /// Each custom slot adds a fourth string, the Name, beside its value, XML and _RIGHT
        /// strings; the slot itself is identified only by its number.
        /// </summary>
        public string m_strCustom1XML = string.Empty;
        public string m_strCustom1Name = string.Empty;
        public string m_strCustom1_RIGHT = string.Empty;

        //自定义2
        public string m_strCustom2 = string.Empty;
        public string m_strCustom2XML = string.Empty;
        public string m_strCustom2Name = string.Empty;
        public string m_strCustom2_RIGHT = string.Empty;

        //自定义3
        public string m_strCustom3 = string.Empty;
        public string m_strCustom3XML = string.Empty;
        public string m_strCustom3Name = string.Empty;
        public string m_strCustom3_RIGHT = string.Empty;

        //自定义4
        public string m_strCustom4 = string.Empty;
        public string m_strCustom4XML = string.Empty;
        public string m_strCustom4Name = string.Empty;
        public string m_strCustom4_RIGHT = string.Empty;

        //自定义5
        public string m_strCustom5 = string.Empty;
        public string m_strCustom5XML = string.Empty;
        public string m_strCustom5Name = string.Empty;
        public string m_strCustom5_RIGHT = string.Empty;

        //自定义6
        public string m_strCustom6 = string.Empty;
        public string m_strCustom6XML = string.Empty;
        public string m_strCustom6Name = string.Empty;
        public string m_strCustom6_RIGHT = string.Empty;

        //自定义7
        public string m_strCustom7 = string.Empty;
        /// <summary>
        /// Seven is the fixed number of custom slots, and adding an eighth means another group of
        /// four fields.
        /// </summary>
        public string m_strCustom7XML = string.Empty;
        public string m_strCustom7Name = string.Empty;
        public string m_strCustom7_RIGHT = string.Empty;

        //诊断
        public string m_strDiagnosis = string.Empty;
        /// <summary>
        /// Diagnosis differs from the other items: it has a value and a _RIGHT string but no XML
        /// string.
        /// </summary>
        public string m_strDiagnosis_RIGHT = string.Empty;

        // 发生时间：
        public DateTime m_dtOpenDt = DateTime.MinValue;
    }

    /// <summary>
    /// 护理记录表Detail
    /// </summary>
    [Serializable]
    public class clsNurseRecordContent_Detail_obdatix : clsTrackRecordContent
    {
        //类別
        public int m_intClass = 0;//0:病情觀察記錄單;1:血糖胰島素記錄單;2:轉歸及手術後記錄;3:不良事件記錄單

        // 住院病历号
        public string m_strInpatientID = string.Empty;
        // 入院/入住日期

        public DateTime m_dtmInpatientDate = DateTime.MinValue;
        // 发生日期
        public DateTime m_dtmOpenDate = DateTime.MinValue;
        // 建立时间
        public DateTime m_dtmCreateRecordDate = DateTime.MinValue;
        // 建立操作员ID
        public string m_strCreateRecordUserID = string.Empty;
        // 修改操作员ID
        public string m_strModifyRecordUserID = string.Empty;
        // 修改时间
        public DateTime m_dtmModifyDate = DateTime.MinValue;
        // 记录内容
        public string m_strRecordContent = string.Empty;
        /// <summary>
        /// The detail record keeps its content as the same value, XML and _RIGHT triple used for
        /// each item of the main record.
        /// </summary>
        public string m_strRecordContentXML = string.Empty;
        public string m_strRecordContent_RIGHT = string.Empty;
        // 记录日期
        public DateTime m_dtmRecordDate = DateTime.MinValue;
        /// <summary>
        /// Both user names start empty and sit beside the ID fields above, and nothing here fills a
        /// name from its ID, so the two can be set independently.
        /// </summary>
        public string m_strDetailCreateUserName = string.Empty;
        public string m_strDetailModifyUserName = string.Empty;
    }

    /// <summary>
    /// 护理记录表数据同步信息
    /// </summary>   
    [Serializable]
    public class clsNurseRecordContent_DataInfo_obdatix : clsTransDataInfo
    {
        /// <summary>
        /// 护理记录表数组
        /// </summary>
		public clsNurseRecordContent_obdatix[] m_objRecordArr;
        /// <summary>
        /// 护理记录表Detail数组
        /// </summary>
		public clsNurseRecordContent_Detail_obdatix[] m_objDetailArr;
    }

}
