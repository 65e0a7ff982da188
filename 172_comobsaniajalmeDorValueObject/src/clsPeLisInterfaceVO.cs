/*
 * Flat record handed across the lab interface, holding patient, department, item, doctor and exam
 * registration values. Every field is a string that starts empty.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    #region 项目申请单对接实体[clsPeLisInterfaceVO]
    /// <summary>
    /// 项目申请单对接实体
    /// </summary>
    [Serializable]
    public class clsPeLisInterfaceVO : clsJALMEDOR_BaseVO
    {
        public string strPatientName="";
        public string strPatientSex="";
        public string strPatientAge="";
        public string strDeptName="";
        public string strDeptCode = "";
        public string strPatientCardNo = "";
        public string strItemCode="";
        public string strItmeName="";
        public string strYZH="";
        public string strSF_Flag="";
        public string strDoctorName="";
        public string strDoctorCode = "";
        public string strPeFlag="";
        public string strPeRegNo="";
        /// <summary>
        /// A count held as text, so it must be parsed before any arithmetic.
        /// </summary>
        public string strItemnum="" ;
        public string strExec_Datetime="" ;
        public string strDiag="";
        public string strEnterName = "";
    }
    #endregion
}
