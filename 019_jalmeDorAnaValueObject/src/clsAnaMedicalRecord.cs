/*
 * Holds one anaesthesia quality record on clsRecordContentBase. It covers patient identity,
 * operation and anaesthesia details, PACU timings and a set of incident and outcome fields, almost
 * all as strings. Nothing in the class checks or converts these values.
 */
using System;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.ValueObject {
    [Serializable]
    public class clsAnaMedicalRecord : clsRecordContentBase {
        /// <summary>
        /// Despite its int-style name, this field is a string, so status values are compared as
        /// text.
        /// </summary>
        public string m_intStatus_int;

        public string m_strPatientName; // 姓名

        public string m_strSex; // 性别

        public string m_strDeptName; // 科室

        public string m_strBedNo; // 床位

        /// <summary>
        /// The birth date and the m_strAge text are separate fields. Nothing here derives the age
        /// from the date, so both need filling.
        /// </summary>
        public DateTime m_dtmBirthDay; // 出生日期

        public string m_strAge; // 年龄

        /// <summary>
        /// m_strOperationname_chr and m_strOprationName_VCHR are two distinct fields for the
        /// operation name. Likewise, m_strASALever_VCHR and m_strASALEVELID_CHR are distinct fields
        /// for the grade. Setting one field does not set the other.
        /// </summary>
        public string m_strOperationname_chr; // 手术名称

        public string m_strAnamode_chr; // 麻醉名称

        public string m_strASALever_VCHR; // 麻醉分级

        public string m_strOprationName_VCHR; // 手术名称

        public string m_strANAmodeid_CHR; // 麻醉方法

        public string m_strEndOprationDIC_VCHR; // 手术结束时间

        public string m_strANALGESIA_VCHR; // 麻醉医师

        public string m_strAnalgesiamethod_VCHR; // 后镇痛方式

        public string m_strAnaOutPatient_CHR; // 外出病人护理

        public string m_strINpacuSteward_CHR; // 出入人PACU护理记录

        public string m_strOutpacuSteward_CHR; // 出转入PACU护理记录

        public string m_strPACUtime_VCHR; // PACU时时长  ="3小时40分"；

        public string m_strCPR_CHR; // 是否CPR

        public string m_strCPRRESULT_CHR; // 是否CPR结果

        public string m_strAWARENESS_VCHR; // 术中知晓

        public string m_strUNEXPECTED_CHR; // 非手术原因延期或取消手术

        public string m_strSPO2LOWER_CHR; // SPO2<95%

        public string m_strANALEPTIC_CHR; // 苏醒延期

        public string m_strASPIRATION_CHR; // 反酸

        public string m_strACCIDENTALDEATH_CHR; // 意外死亡

        public string m_strUNITEC_VCHR; // 急诊

        public string m_strCOMPLICATION_VCHR; // 并发症及原因

        public string m_strOUTBOOLD_CHR; // 异体血输血

        public string m_strOPRATIONUSETIME_CHR; // 手术用血

        public string m_strANTIBACTERIAL_CHR; // 是否使用广谱抗菌药物

        public string m_strANTIBACTERIALUSETIME_CHR; // 抗菌药物描述

        public string m_strWORKTIME_CHR; // 手术时间说明

        public string m_strANADOCTOR_VCHR;

        public DateTime m_dtpOPERATIONTIME_DAT;

        public string m_strASALEVELID_CHR;

        public string m_strCOMPLICATIONOTHER_VCHR;



        public string m_strpatienttype; // 病人类型

         /// <summary>
         /// These two ints start at 0 when unset, whereas the string fields start null.
         /// </summary>
         public int m_intinanalgesi;

         public int m_outanalgesi;

         public DateTime m_dtmaddtime;
         public string m_tempid;



    }
}
