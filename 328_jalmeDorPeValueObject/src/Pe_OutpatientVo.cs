/*
 * Data holders for an outpatient exam visit: a flat summary of one patient's check-in and
 * measurements with lists of check names, and a patient record that owns its list of applied exam
 * items. PatientCheckPointVo is not marked [Serializable], unlike the other two classes, so it
 * cannot go through binary serialization as they can.
 */
using System;
using System.Collections.Generic;


using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pe.ValueObject
{
    /// <summary>
    /// 客户门诊体检病人就诊具体信息
    /// </summary>
    public class PatientCheckPointVo
    {
        /// <summary>
        /// Every visit field is a string starting null, including dates, height, weight, pressures
        /// and pulse, so numeric use needs parsing.
        /// </summary>
        public string NoReg;
        public string Name;
        public string Sex;
        public string Birth;
        public string Marry;
        public string Type;
        public string VIPLevel;
        public string DanWei;
        public string BuMen;
        public string HandBangNumber;
        public string CheckDate;
        public string CheckType;
        public string Phone;
        public string Staturel;
        public string Weight;
        /// <summary>
        /// BMI is stored, not derived from Staturel and Weight here.
        /// </summary>
        public string BMI;
        public string BloodPress;
        public string FBloodPress;
        public string Pluse;
        public string EyeLeft;
        public string EyeRight;
        /// <summary>
        /// The five name lists start empty, so callers can add without a null check.
        /// </summary>
        public List<string> ClinicName = new List<string>();
        public List<string> ListCheckName = new List<string>();
        public List<string> CheckName = new List<string>();
        public List<string> BodyFuctionName = new List<string>();
        public List<string> OtherCheck = new List<string>();
    }
    /// <summary>
    /// 体检病人信息
    /// </summary>
	[Serializable]
    public class clsPE_PatientInfVo : clsJALMEDOR_BaseVO
    {
        public int m_intChargeStatus = 0;
        /// <summary>
        /// Birth, base and apply dates start at the construction time, so an unset birth date
        /// cannot be told apart from one set to that moment.
        /// </summary>
        public DateTime m_datBirthDate = System.DateTime.Now;
        public DateTime m_datBaseDate = System.DateTime.Now;
        public DateTime m_datApplyDate = System.DateTime.Now;
        public string m_strAddress = "";
        public string m_strAge = "";
        public string m_strCardNO = "";
        public string m_strDoctorName = "";
        public string m_strDoctorNO = "";
        public string m_strDoctorID = "";
        public string m_strName = "";
        public string m_strSex = "";
        public string m_strTel = "";
        public string m_strRegNo = "";
        public string m_strDeptID = "";
        public string m_strDeptName = string.Empty;
        /// <summary>
        /// Urgent starts as "0" and the system-source code starts at 4.
        /// </summary>
        public string m_strUrgent = "0";
        public int m_intSysFrom = 4;
        public string m_strSysFromFlag = string.Empty;
        public string m_strDiagnose = "";
        public string m_strOperator = "";
        public DateTime m_dtmOperate_dat = System.DateTime.Now;
        public string m_strPatientID = string.Empty;
        public string m_strPatientPayType = string.Empty;
        public string m_strDiagnoseAim = "";
        public string m_strIdentyCard = string.Empty;
        public string m_strEnterpriseID = string.Empty;

        public string m_strEnterpriseName = string.Empty;
        /// <summary>
        /// Item list starts empty; each item also has its own m_strRegNo and m_strApplyRecordid,
        /// and nothing here keeps them equal to the patient's.
        /// </summary>
        public List<clsPEApplyItme_VO> m_objItemVo = new List<clsPEApplyItme_VO>();

        public string m_strApplyRecordid = string.Empty;
    }
    [Serializable]
    public class clsPEApplyItme_VO : clsJALMEDOR_BaseVO
    {
        public int m_intEmergency = 0;
        public string m_strApplyType = string.Empty;
        public string m_strSpec = string.Empty;
        public string m_strSampleId = string.Empty;
        /// <summary>
        /// Price, discount and total start at 0 and are stored separately; nothing here computes
        /// the total.
        /// </summary>
        public decimal m_decPrice = 0;
        public decimal m_decDiscount = 0;
        public decimal m_decTolPrice = 0;
        public string m_strUnit = string.Empty;
        public string m_strRegNo = string.Empty;
        public string m_strRowNo = string.Empty;
        public string m_strItemID = string.Empty;
        public string m_strOprDeptID = string.Empty;
        public string strPartID = string.Empty;
        public string strPartName = string.Empty;
        public string m_strItemname = string.Empty;
        public string m_strItemspec = string.Empty;
        public string m_strItemCode = string.Empty;
        public string m_strItemunit = string.Empty;
        public string m_strExecDeptID = "";
        public string m_strSpecDiscount = "";
        public string m_strApplyTypeID = string.Empty;
        public string m_strGroupCode = string.Empty;
        public string m_strApplyID = string.Empty;
        public string m_strApplyRecordid = string.Empty;
    }
}
