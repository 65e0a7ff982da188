/*
 * Holds one fetal-monitoring and delivery record as serializable public fields. It derives from
 * clsTrackRecordContent, so it can go wherever that record type is accepted. Most clinical items
 * are a triplet: plain text, an Xml companion and a Right companion. Every string starts as
 * string.Empty, so a new instance holds no null strings. Two signature blocks, each an ID, a name
 * and a DateTime, sit after the monitoring items and at the very end. The class has no methods, so
 * filling the triplets and keeping them in step is left to the code that uses it.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
	/// <summary>
	/// With [Serializable], runtime serialization writes this object field by field, including its
	/// base class. Renaming, removing or retyping any field here therefore changes the serialized
	/// form, and data written with the old layout may no longer read back.
	/// </summary>
	[Serializable]
  
    public class clsFetalCustodialRecordContent : clsTrackRecordContent
    {

        public string m_strClinicalDiagnose = string.Empty;             //诊断，容器中要显示在右上角
        public string m_strClinicalDiagnoseXml = string.Empty;          //诊断
        public string m_strClinicalDiagnoseRight = string.Empty;        //诊断
        public string m_strCustodialIndication = string.Empty;          //监护指征，容器中要显示在右上角
        public string m_strCustodialIndicationXml = string.Empty;       //监护指征
        public string m_strCustodialIndicationRight = string.Empty;     //监护指征
        public string m_strUltraSonicscanCue = string.Empty;            //B超提示，容器中要显示在右上角
        public string m_strUltraSonicscanCueXml = string.Empty;         //B超提示
        public string m_strUltraSonicscanCueRight = string.Empty;       //B超提示
        public string m_strUltraSonicscanerType = string.Empty;         //B超仪型号，容器中要显示在右上角
        public string m_strUltraSonicscanerTypeXml = string.Empty;      //B超仪型号
        public string m_strUltraSonicscanerTypeRight = string.Empty;    //B超仪型号
        /// <summary>
        /// The scored items from here to m_strTotalRate are single plain strings with no Xml or
        /// Right companion. No numeric type or range is enforced on them: a rate of 140 is stored
        /// as the text "140" and must be parsed by whoever reads it.
        /// </summary>
        public string m_strFetalHeartRate = string.Empty;               //胎心率
        public string m_strAmplitudeVariation = string.Empty;           //基线变异
        public string m_strPeriodicVariation = string.Empty;            //周期变异
        public string m_strAccerleration = string.Empty;                //加速
        public string m_strDecerleration = string.Empty;                //减速次数
        public string m_strTotalRate = string.Empty;                    //总评估
        public string m_strManagementSuggestion = string.Empty;         //处置意见
        public string m_strManagementSuggestionXml = string.Empty;      //处置意见
        public string m_strManagementSuggestionRight = string.Empty;    //处置意见
        public string m_strOCT = string.Empty;                          //催产素
        public string m_strOCTXml = string.Empty;                       //催产素
        public string m_strOCTRight = string.Empty;                     //催产素
        public string m_strCSF = string.Empty;                          //羊水粪染
        public string m_strCSFXml = string.Empty;                       //羊水粪染
        public string m_strCSFRight = string.Empty;                     //羊水粪染
        public string m_strCustodialRecord = string.Empty;              //监护记录摘要，容器中要显示在右下角
        public string m_strCustodialRecordXml = string.Empty;           //监护记录摘要
        public string m_strCustodialRecordRight = string.Empty;         //监护记录摘要
        public string m_strAfterParturientHour = string.Empty;          //产后
        public string m_strAfterParturientHourXml = string.Empty;       //产后
        public string m_strAfterParturientHourRight = string.Empty;     //产后
        public string m_strAfterParturientMinute = string.Empty;        //分
        public string m_strAfterParturientMinuteXml = string.Empty;     //分
        public string m_strAfterParturientMinuteRight = string.Empty;   //分
        public string m_strOstiumUteri = string.Empty;                  //宫口
        public string m_strOstiumUteriXml = string.Empty;               //宫口
        public string m_strOstiumUteriRight = string.Empty;             //宫口
        public string m_strSignID1 = string.Empty;						// 签名ID1
        public string m_strSignName1 = string.Empty;					// 签名名称1
        /// <summary>
        /// DateTime.MinValue is also the default of DateTime, so comparing with it is the only way
        /// to tell that the first signature was never timed. The ID and name beside it start empty
        /// in the same way.
        /// </summary>
        public DateTime m_dtmSignTime1 = DateTime.MinValue;			    // 签名日期1
        public string m_strNatalType = string.Empty;					//分娩方式
        public string m_strNatalTypeXml = string.Empty;					//分娩方式
        public string m_strNatalTypeRight = string.Empty;				//分娩方式
        /// <summary>
        /// Hours and minutes, here and in the m_strAfterParturientHour and
        /// m_strAfterParturientMinute group, are kept as separate strings. A span of 2 h 30 min is
        /// stored as "2" and "30", so any arithmetic needs parsing and combining by the caller.
        /// </summary>
        public string m_strBirthProcessHour = string.Empty;					//产后（小时）
        public string m_strBirthProcessHourXml = string.Empty;				//产后（小时）
        public string m_strBirthProcessHourRight = string.Empty;			//产后（小时）
        public string m_strBirthProcessMinute = string.Empty;					//产后（分）
        public string m_strBirthProcessMinuteXml = string.Empty;				//产后（分）
        public string m_strBirthProcessMinuteRight = string.Empty;			    //产后（分）
        public string m_strEvaluation = string.Empty;					        //评估结果
        public string m_strEvaluationXml = string.Empty;					    //评估结果
        public string m_strEvaluationRight = string.Empty;					    //评估结果
        public string m_strFetalWeight = string.Empty;							//胎儿体重
        public string m_strFetalWeightXml = string.Empty;						//胎儿体重
        public string m_strFetalWeightRight = string.Empty;						//胎儿体重
        public string m_strFetalLength = string.Empty;							//胎儿身长
        public string m_strFetalLengthXml = string.Empty;						//胎儿身长
        public string m_strFetalLengthRight = string.Empty;						//胎儿身长
        public string m_strAmnioticFluid = string.Empty;						//羊水
        public string m_strAmnioticFluidXml = string.Empty;						//羊水
        public string m_strAmnioticFluidRight = string.Empty;					//羊水
        public string m_strColor = string.Empty;						        //色
        public string m_strColorXml = string.Empty;						        //色
        public string m_strColorRight = string.Empty;					        //色
        public string m_strPlacenta = string.Empty;						        //胎盘
        public string m_strPlacentaXml = string.Empty;						    //胎盘
        public string m_strPlacentaRight = string.Empty;					    //胎盘
        public string m_strUmbilicalcord = string.Empty;						//脐带
        public string m_strUmbilicalcordXml = string.Empty;						//脐带
        public string m_strUmbilicalcordRight = string.Empty;					//脐带
        public string m_strRemark = string.Empty;						        //体温（℃）

        public string m_strRemarkXml = string.Empty;						    //体温（℃）
        public string m_strRemarkRight = string.Empty;						    //体温（℃）
        public string m_strSignID2 = string.Empty;								// 签名ID2
        public string m_strSignName2 = string.Empty;						    // 签名名称2
        /// <summary>
        /// m_dtmSignTime2 starts at DateTime.MinValue like m_dtmSignTime1. Both signature times can
        /// be told apart from unset only by comparing with that value.
        /// </summary>
        public DateTime m_dtmSignTime2 = DateTime.MinValue;					    // 签名日期2

	}// end of clsFetalCustodialRecordContent
}
