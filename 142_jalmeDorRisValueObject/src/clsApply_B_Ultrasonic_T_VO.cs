/*
 * Holds the clinical background sent with a B-mode ultrasound imaging application: history, two
 * blood pressure readings, vessel, heart and abdomen notes, results of other examinations, and the
 * requested position. Each property only reads or writes a private string that starts empty.
 * ToString returns a fixed label for display.
 */
using System;using System.Collections.Generic;using System.Text;
namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    ///B型超声切面显像检查申请单值对象
    /// </summary>
    [Serializable]
    public class clsApply_B_Ultrasonic_T_VO
    {
        private string m_strMedicaHistory = "";
        public string m_StrMedicaHistory 
        {
            get { return m_strMedicaHistory; }
            set { m_strMedicaHistory = value; }
        }//病史

        /// <summary>
        /// The two blood pressure readings are separate strings with no numeric type or range
        /// check. Comparing or charting them needs parsing by the caller.
        /// </summary>
        private string m_strBloodPressure1 = "";
        public string m_StrBloodPressure1 
        {
            get { return m_strBloodPressure1; }
            set { m_strBloodPressure1 = value; }
        }//血压1
       
        private string m_strBloodPressure2 = "";
        public string m_StrBloodPressure2 
        {
            get { return m_strBloodPressure2; }
            set { m_strBloodPressure2 = value; }
        }//血压2

        private string m_strBloodVessel = "";
        public string m_StrBloodVessel 
        {
            get { return m_strBloodVessel; }
            set { m_strBloodVessel = value; }
        }//血管

        private string m_strHeartCharacter = "";
        public string m_StrHeartCharacter 
        {
            get { return m_strHeartCharacter; }
            set { m_strHeartCharacter = value; }
        }//心脏特征

        private string m_strAbdomenCharacter = "";
        public string m_StrAbdomenCharacter 
        {
            get { return m_strAbdomenCharacter; }
            set { m_strAbdomenCharacter = value; }
        }//腹部特征

        /// <summary>
        /// The X-ray, ECG, phonocardiogram, lab and other results are each free text. The class
        /// does not summarise or combine them.
        /// </summary>
        private string m_strXRayCheckResult = "";
        public string m_StrXRayCheckResult 
        {
            get { return m_strXRayCheckResult; }
            set { m_strXRayCheckResult = value; }
        }//X线检查结果
        
        private string m_strCardiogramResult = "";
        public string m_StrCardiogramResult 
        {
            get { return m_strCardiogramResult; }
            set { m_strCardiogramResult = value; }
        }//心电图结果

        private string m_strHeartVoiceResult = "";
        public string m_StrHeartVoiceResult 
        {
            get { return m_strHeartVoiceResult; }
            set { m_strHeartVoiceResult = value; }
        }//心音图结果

        private string m_strAssayResult = "";
        public string m_StrAssayResult 
        {
            get { return m_strAssayResult; }
            set { m_strAssayResult = value; }
        }//生化检验结果

        private string m_strOtherCheck = "";
        public string m_StrOtherCheck 
        {
            get { return m_strOtherCheck; }
            set { m_strOtherCheck = value; }
        }//其它检查结果

        /// <summary>
        /// The requested position is free text and is not linked to m_StrCheckPartID in the
        /// aggregate object.
        /// </summary>
        private string m_strCheckPosition = "";
        public string m_StrCheckPosition 
        {
            get { return m_strCheckPosition; }
            set { m_strCheckPosition = value; }
        }//B超检查位置

        /// <summary>
        /// Returns a constant label, so instances cannot be told apart by their text form.
        /// </summary>
        public override string ToString()
        {
            return "B型超声切面显像检查申请单";
        }
    }
}
