/*
 * Holds one gestational-diabetes treatment entry, plus a transport wrapper for an array of such
 * entries. Each item is kept as three parallel strings with _vchr, _XML and _right suffixes:
 * gestation week, weight, waist, four insulin entries, seven blood-sugar readings and urine
 * ketone. Every string field starts as string.Empty, so a newly constructed entry has no null text
 * fields, unlike the wrapper's array.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 妊娠糖尿病治疗记录
    /// </summary>
    [Serializable]
    public class clsEMR_GestationDiabetesCureValue : clsTrackRecordContent
    {
        //孕周（周）
        public string m_strGestationWeeks_vchr = string.Empty;
        /// <summary>
        /// The three fields of a group are not linked in code. Whatever writes the _vchr text must
        /// also set the matching _XML and _right strings, or those keep their empty defaults.
        /// </summary>
        public string m_strGestationWeeks_XML = string.Empty;
        public string m_strGestationWeeks_right = string.Empty;

        //体重(kg)
        public string m_strAvoirdupois_vchr = string.Empty;
        public string m_strAvoirdupois_XML = string.Empty;
        public string m_strAvoirdupois_right = string.Empty;

        //腰围(cm)
        public string m_strStapleMeasure_vchr = string.Empty;
        public string m_strStapleMeasure_XML = string.Empty;
        public string m_strStapleMeasure_right = string.Empty;

        //控制情况(胰岛素长效) 剂量
        public string m_strInsulinLong_vchr = string.Empty;
        public string m_strInsulinLong_XML = string.Empty;
        public string m_strInsulinLong_right = string.Empty;

        //控制情况(胰岛素短效) 早
        public string m_strInsulinShortMorning_vchr = string.Empty;
        public string m_strInsulinShortMorning_XML = string.Empty;
        public string m_strInsulinShortMorning_right = string.Empty;

        //控制情况(胰岛素短效) 中
        public string m_strInsulinShortNoon_vchr = string.Empty;
        public string m_strInsulinShortNoon_XML = string.Empty;
        public string m_strInsulinShortNoon_right = string.Empty;

        //控制情况(胰岛素短效) 晚
        public string m_strInsulinShortNight_vchr = string.Empty;
        public string m_strInsulinShortNight_XML = string.Empty;
        public string m_strInsulinShortNight_right = string.Empty;

        //血糖(mmol/l) 随机
        public string m_strBloodSugarLimosis_vchr = string.Empty;
        /// <summary>
        /// The blood-sugar groups are seven separate triplets rather than an array, so each reading
        /// is addressed by its own field name.
        /// </summary>
        public string m_strBloodSugarLimosis_XML = string.Empty;
        public string m_strBloodSugarLimosis_right = string.Empty;

        //血糖(mmol/l) 早BF
        public string m_strBloodSugarBe_BF_vchr = string.Empty;
        public string m_strBloodSugarBe_BF_XML = string.Empty;
        public string m_strBloodSugarBe_BF_right = string.Empty;

        //血糖(mmol/l) 早AF
        public string m_strBloodSugarAf_BF_vchr = string.Empty;
        public string m_strBloodSugarAf_BF_XML = string.Empty;
        public string m_strBloodSugarAf_BF_right = string.Empty;

        //血糖(mmol/l) 中BF
        public string m_strBloodSugarBe_Lun_vchr = string.Empty;
        public string m_strBloodSugarBe_Lun_XML = string.Empty;
        public string m_strBloodSugarBe_Lun_right = string.Empty;

        //血糖(mmol/l) 中AF
        public string m_strBloodSugarAf_Lun_vchr = string.Empty;
        public string m_strBloodSugarAf_Lun_XML = string.Empty;
        public string m_strBloodSugarAf_Lun_right = string.Empty;

        //血糖(mmol/l) 晚BF
        public string m_strBloodSugarBe_Sup_vchr = string.Empty;
        public string m_strBloodSugarBe_Sup_XML = string.Empty;
        public string m_strBloodSugarBe_Sup_right = string.Empty;

        //血糖(mmol/l) 晚AF
        public string m_strBloodSugarAf_Sup_vchr = string.Empty;
        public string m_strBloodSugarAf_Sup_XML = string.Empty;
        public string m_strBloodSugarAf_Sup_right = string.Empty;

        //尿酮体
        public string m_strUreaketone_vchr = string.Empty;
        public string m_strUreaketone_XML = string.Empty;
        public string m_strUreaketone_right = string.Empty;

        /// <summary>
        /// The body is empty, so the string.Empty defaults come only from the field initializers,
        /// which run before it. After runtime deserialization, field values come from the stream,
        /// not from these initializers, because constructors are not run.
        /// </summary>
        public clsEMR_GestationDiabetesCureValue()
        {
        }
    }

    /// <summary>
    /// EMR_GestationDiabetesCureDataInfo the 入参/出参类
    /// </summary>
    [Serializable]
    public class clsEMR_GestationDiabetesCureDataInfo : clsTransDataInfo
    {
        /// <summary>
        /// Unlike the record's strings, this array has no initializer and stays null until a caller
        /// assigns it.
        /// </summary>
        public clsEMR_GestationDiabetesCureValue[] m_objRecordArr;

        public clsEMR_GestationDiabetesCureDataInfo()
        {
        }
    }
}
