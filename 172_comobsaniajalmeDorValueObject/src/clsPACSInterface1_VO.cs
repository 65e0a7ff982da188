using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsPACSInterface1_VO 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsPACSInterface1_VO : clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// Every field is text starting empty, age and cost included.
        /// </summary>
        public string patientid = "";         //病人ID
        public string patientnamechinese = "";//病人姓名
        public string patientsex = "";         //病人性别
        public string patientage = "";             //病人年龄
        public string patientbirthday = "";    //病人出生日期
        public string ageunit = "";            //年龄单位
        public string appliephysician = "";    //申请医生
        public string appliedepartment = "";    //科室ID
        public string studybodypart = "";        //检查部位
        public string clinicdiagnose = "";      //临床诊断
        public string clinicsymptom = "";   //临床症状
        public string studyrequesmemo = "";   //申请单备注ID
        public string studypatientin = "";    //备用1
        public string studypatientbed = "";   //备用2
        public string payquantity = "";       //费用
        public string telephone = "";         //病人电话
        public string othercontact = "";    //急诊病人联系人
        public string studypatientout = "";   
        /// <summary>
        /// Starts as "0" text.
        /// </summary>
        public string charged = "0";
        public string idchina = "";           //身份证号码
        public string patientjob = "";        //职业
        /// <summary>
        /// Starts empty, not "0", so a new record matches none of the states 0 to 3 in the note.
        /// </summary>
        public string studystate = "";        //申请状态(0 表示已申请、未执行，1 表示正在检查，2 表示完成，3表示审核）
    }
}
