/*
 * Serializable outpatient recipe header that holds the patient, diagnosing doctor, department and
 * recording employee as nested value objects, with its processing note as a
 * clsOutpatientRecipeDesc_VO. The same file declares clsStatusWindows_VO, a settings bundle for a
 * dispensing window. It holds storage, login and window identities, integer tone and urgency
 * values, and boolean auto-print and break-check switches.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsOutpatientRecipe_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// These nested objects all start null, so code that reads m_objPatient or m_objDiagDr must
        /// handle a header that is not filled in.
        /// </summary>
        public clsPatientVO m_objPatient;       //病人信息
        public clsEmployeeVO m_objDiagDr;      //主治医生信息
        public clsDepartmentVO m_objDiagDept;    // 主治医生科室信息
        public clsEmployeeVO m_objRecordEmp;          // 处方录入医生
        public clsOutpatientRecipeDesc_VO objRecDesc; //处方处置说明对象

        public int CONFIRM_INT; //复核标记

        public int Createtype_int; //开方类型(中药方)

        /// <summary>
        /// 门诊处方主键
        /// </summary>
        public string m_strOutpatRecipeID = null;

        /// <summary>
        /// 门诊处方单号
        /// </summary>
        public string m_strOutpatRecipeNo = null;

        /// <summary>
        /// 处方创建时间
        /// </summary>
        public string m_strCreateDate = null;

        /// <summary>
        /// 挂号ID
        /// </summary>
        public string m_strRegisterID = null;

        /// <summary>
        /// 门诊处方状态
        /// </summary>
        public string m_intPStatus = "1";

        /// <summary>
        /// 记录时间
        /// </summary>
        public string m_strRecordDate = null;

        public string strDIAG_VCHR = null;
        public string strHOMEADDRESS_VCHR = null;
        public string HOMEPHONE_VCHR = null;

        public string strRECORDDATE_DAT = null;


        /// <summary>
        /// The recipe amount is kept as a string, not a decimal, so any sum needs parsing first.
        /// </summary>
        public string stroutpatrecipeMoney = null;

        public string strIDcard = "";
        public string strInsuranceID = "";

    }

    /// <summary>
    /// 窗口信息类
    /// </summary>
    [Serializable]
    public class clsStatusWindows_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Every field takes the language default: integers 0, switches false and strings null. An
        /// unconfigured window therefore has auto print and break check off.
        /// </summary>
        public int statusTone;
        public int statusToneAnd;
        public bool isAutoPrint;
        public bool isBreakCheck;
        public string strStorageName;
        public string strStorageID;
        public int intUrgence;
        public string strLoginName;
        public string strLoginID;
        public string strWindowID;
        public string strWindowName;
        public int m_intOmitDispense;
        public int m_intDiscriminateSendWindows;
        public string m_strDeptid;
        public string strSendWindowID;
        public string strSendWindowName;
    }
}
