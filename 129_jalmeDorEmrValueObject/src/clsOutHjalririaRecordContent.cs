using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    ///出院第24小时小结
    /// </summary>
    [System.Serializable]
    public class clsOutHjalririaRecordContent : clsTrackRecordContent
    {
        /// <summary>
        /// 心率
        /// </summary>
        public string m_strHeartID_Right = string.Empty;

        /// <summary>
        /// 心率
        /// </summary>
        public string m_strHeartID = string.Empty;

        /// <summary>
        /// 心率
        /// </summary>
        public string m_strHeartIDXML = string.Empty;
        
        /// <summary>
        /// X光
        /// </summary>
        public string m_strXRayID_Right = string.Empty;

        /// <summary>
        /// X光
        /// </summary>
        public string m_strXRayID = string.Empty;

        /// <summary>
        /// X光
        /// </summary>
        public string m_strXRayIDXML = string.Empty;

        /// <summary>
        /// This field has no summary and, unlike the chart items around it, no _Right or XML
        /// companion. Every string field in this class starts as string.Empty, so readers can test
        /// for an unfilled value without a null check. The DateTime fields start at
        /// DateTime.MinValue, which means not set. m_intResult starts at -1, so 0 is a real value
        /// there and not the unset state. The attribute on the class is not inherited, so the base
        /// class has to be serializable too for instances to serialize.
        /// </summary>
        public string m_strBLno = string.Empty;
                
        /// <summary>
        /// 出院日期
        /// </summary>
        public DateTime m_dtmOutHjalririaDate = DateTime.MinValue;

        /// <summary>
        /// 入院诊断
        /// </summary>
        public string m_strInHjalririaDiagnose_Right = string.Empty;

        /// <summary>
        /// 入院诊断
        /// </summary>
        public string m_strInHjalririaDiagnose = string.Empty;

        /// <summary>
        /// 入院诊断
        /// </summary>
        public string m_strInHjalririaDiagnoseXML = string.Empty;

        /// <summary>
        /// 出院诊断
        /// </summary>
        public string m_strOutHjalririaDiagnose_Right = string.Empty;

        /// <summary>
        /// 出院诊断
        /// </summary>
        public string m_strOutHjalririaDiagnose = string.Empty;

        /// <summary>
        /// 出院诊断
        /// </summary>
        public string m_strOutHjalririaDiagnoseXML = string.Empty;

        /// <summary>
        /// 入院情况
        /// </summary>
        public string m_strInHjalririaCase_Right = string.Empty;

        /// <summary>
        /// 入院情况
        /// </summary>
        public string m_strInHjalririaCase = string.Empty;

        /// <summary>
        /// 入院情况
        /// </summary>
        public string m_strInHjalririaCaseXML = string.Empty;

        /// <summary>
        /// 由何人送入院
        /// </summary>
        public string m_strInHjalririaBy_Right = string.Empty;

        /// <summary>
        /// 由何人送入院
        /// </summary>
        public string m_strInHjalririaBy = string.Empty;

        /// <summary>
        /// 由何人送入院
        /// </summary>
        public string m_strInHjalririaByXML = string.Empty;

        /// <summary>
        /// 出院情况
        /// </summary>
        public string m_strOutHjalririaCase_Right = string.Empty;

        /// <summary>
        /// 出院情况
        /// </summary>
        public string m_strOutHjalririaCase = string.Empty;

        /// <summary>
        /// 出院情况
        /// </summary>
        public string m_strOutHjalririaCaseXML = string.Empty;

        /// <summary>
        /// 脑电图
        /// </summary>
        public string m_strElectroencephalogram = string.Empty;

        /// <summary>
        /// 脑电图
        /// </summary>
        public string m_strElectroencephalogramXML = string.Empty;

        /// <summary>
        /// 脑电图
        /// </summary>
        public string m_strElectroencephalogram_Right = string.Empty;

        /// <summary>
        /// 医嘱出院
        /// </summary>
        public string m_strOutHjalririaAdvice_Right = string.Empty;

        /// <summary>
        /// 医嘱出院
        /// </summary>
        public string m_strOutHjalririaAdvice = string.Empty;

        /// <summary>
        /// 医嘱出院
        /// </summary>
        public string m_strOutHjalririaAdviceXML = string.Empty;

        /// <summary>
        /// 科主任医师签英
        /// </summary>
        public string m_strMainDoctorID = string.Empty;

        /// <summary>
        /// 科主任医师签英
        /// </summary>
        public string m_strMainDoctorName = string.Empty;

        /// <summary>
        /// 主管医师签英
        /// </summary>
        public string m_strMasterDoctorID = string.Empty;

        /// <summary>
        /// 主管医师签英
        /// </summary>
        public string m_strMasterDoctorName = string.Empty;

        /// <summary>
        /// 住院医师签英
        /// </summary>
        public string m_strDoctorID = string.Empty;

        /// <summary>
        /// 住院医师签英
        /// </summary>
        public string m_strDoctorName = string.Empty;


        /// <summary>
        /// 进修医师签名
        /// </summary>
        public string m_strStudyDoctorID = string.Empty;

        /// <summary>
        /// 进修医师签名
        /// </summary>
        public string m_strStudyDoctorName = string.Empty;

        /// <summary>
        /// 手术名称1
        /// </summary>
        public string m_strOperationName1 = string.Empty;
        
        /// <summary>
        /// 手术日期1
        /// </summary>
        public DateTime m_dtmOperationDate1 = DateTime.MinValue;

        /// <summary>
        /// 手术名称2
        /// </summary>
        public string m_strOperationName2 = string.Empty;

        /// <summary>
        /// 手术日期2
        /// </summary>
        public DateTime m_dtmOperationDate2 = DateTime.MinValue;

        /// <summary>
        /// 出院后效果
        /// </summary>
        public int m_intResult = -1;

    }
}
