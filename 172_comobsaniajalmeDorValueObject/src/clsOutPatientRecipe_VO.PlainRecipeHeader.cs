/*
 * Serializable outpatient recipe header whose patient, doctor, department and registration details
 * are plain string fields, not nested objects. Most strings start empty, and the patient type,
 * case history and recipe type strings start null. m_intPStatus starts at 2 and m_intType at 1, so
 * a new instance already carries those values unless the caller overrides them. intCreatetype and
 * intDeptmed default to 0, which intDeptmed's comment counts as western or patent medicine.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsOutPatientRecipe_VO : clsJALMEDOR_BaseVO
    {
        public string m_strOutpatRecipeID = "";
        public string m_strPatientID = "";
        public string m_strPaitentCardid = "";
        public string m_strPatientName = "";
        public string m_strCreateDate = "";
        public string m_strDoctorID = "";
        public string m_strDepID = "";
        public string m_strRegisterID = "";
        public int m_intPStatus = 2;
        public string m_strOperatorID = "";
        public string m_strRecordDate = "";
        public int m_intType = 1;
        public string m_strPatientType;
        public string m_strCaseHistoryID;
        public string m_strRecipeType;
        public int intCreatetype;
        public string strIDcard = "";
        public string strInsuranceID = "";
        /// <summary>
        /// 申请单全部出科时是否有病情资料 0 没有 1 有
        /// </summary>
        public int intOpfurtherdiag = 0;
        /// <summary>
        /// 药品和计价项目的发药窗口信息 
        /// 发药窗口计量单位内容
        /// </summary>
        public string strMedsendwininfo = "";
        public int opfurtherdiagflag = 0;
        public int intDeptmed; //0,3 西药/中成药 2 中药
    }
}
