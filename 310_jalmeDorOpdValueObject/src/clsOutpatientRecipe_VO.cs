/*
 * Declares two serializable recipe headers whose class names differ only in the case of one
 * letter, so every reference must match the exact casing. The first links patient, doctor,
 * department, record employee and a description object by reference and keeps dates as strings.
 * The second stores similar data as plain IDs and flags, with defaults such as status 2 and type
 * 1.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [System.Serializable]
    public class clsOutpatientRecipe_VO : clsJALMEDOR_BaseVO
    {

        public string m_strOutpatRecipeID = null;
        public string m_strOutpatRecipeNo = null;
        /// <summary>
        /// Object references with no initialiser, so each stays null until a caller assigns one.
        /// </summary>
        public clsPatient_VO m_objPatient;//关系：n-1
        public string m_strCreateDate = null;
        public clsEmployeeVO m_objDiagDr;//诊疗医生。关系：n-1
        public clsDepartmentVO m_objDiagDept;//关系：n-1
        /// <summary>
        /// 就诊ID
        /// </summary>
        public string m_strRegisterID = null;
        /// <summary>
        /// 记帐人。关系：n-1
        /// </summary>
        public clsEmployeeVO m_objRecordEmp;
        /// <summary>
        /// 记帐日期
        /// </summary>
        public string m_strRecordDate = null;
        /// <summary>
        /// 处方备注。关系：1-1
        /// </summary>
        public clsOutpatientRecipeDesc_VO objRecDesc;
        public string strDIAG_VCHR = null;
        public string strHOMEADDRESS_VCHR = null;
        public string HOMEPHONE_VCHR = null;
        public string strRECORDDATE_DAT = null;
        /// <summary>
        /// Money kept as an uninitialised string, so it starts null and must be parsed before any
        /// arithmetic.
        /// </summary>
        public string stroutpatrecipeMoney;
        public int CONFIRM_INT = 0;
        public int Createtype_int = 0;
        /// <summary>
        /// A string holding "1" here, while the second class below keeps the same-named value as an
        /// int defaulting to 2.
        /// </summary>
        public string m_intPStatus = "1";
        public string strIDcard = "";
        public string strInsuranceID = "";
        public int opfurtherdiagflag = 0;
        public int m_intGreenRecipe = 0;
        public string strSendDATE_DAT = null;
        public string strRecipeTypeName = string.Empty;
        public string strExpressCompany = string.Empty;//配送公司
        public string strExpressNum = string.Empty;//逮単号
    }

    // <summary>
    // 处方格式
    // </summary>
    [System.Serializable]
    public class clsOutPatientRecipe_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Unlike the first class, most strings here start empty. The exceptions are
        /// m_strPatientType, m_strCaseHistoryID, m_strRecipeType and m_strHjalririaID_CHR, which
        /// start null.
        /// </summary>
        public string m_strOutpatRecipeID = "";
        public string m_strPatientID = "";
        public string m_strPaitentCardid = "";
        public string m_strPatientName = "";
        public string m_strPatientType = null;
        public string m_strCreateDate = "";
        public string m_strDoctorID = "";
        /// <summary>
        /// 门诊科室
        /// </summary>
        public string m_strDepID = "";
        /// <summary>
        /// 挂号Id
        /// </summary>
        public string m_strRegisterID = "";
        /// <summary>
        /// 处方状态
        /// </summary>
        public int m_intPStatus = 2;
        /// <summary>
        /// 操作人
        /// </summary>
        public string m_strOperatorID = "";
        /// <summary>
        /// 操作时间
        /// </summary>
        public string m_strRecordDate = "";
        /// <summary>
        /// 病历Id
        /// </summary>
        public string m_strCaseHistoryID = null;
        public string m_strRecipeType = null;
        /// <summary>
        /// m_intType starts at 1 and intCreatetype at 0 even though their trailing comments match,
        /// so they are independent values.
        /// </summary>
        public int m_intType = 1;  // 1 转方过来的
        public int intCreatetype = 0;  // 1 转方过来的
        public int intDeptmed = 0; // 0非药剂 1 药剂
        /// <summary>
        /// intOpfurtherdiag and opfurtherdiagflag are two separate integers that both start at 0,
        /// and nothing here ties them together.
        /// </summary>
        public int intOpfurtherdiag = 0;//是否续方 
        public string strIDcard = "";//身份证号
        public string strInsuranceID = "";//医保号
        public int opfurtherdiagflag = 0;//是否续方  0，不是 1是
        public int intArchtakeflag = 0;//是否归档处方 0,不是，1是 
        public int IsManualCorrectionFlag = 0;//manualcorrectionflag_int
        public int m_intGreenRecipe = 0;//处方类型 1普通处方 2 绿色处方
        public bool m_blnWmIsUse = false;//是否有外购药
        public string strMedsendwininfo = "";//发药窗口信息
        /// <summary>
        /// 医疗机构编码
        /// </summary>
        public string m_strHjalririaID_CHR = null;
        public bool blHjalriria = false;//是否窗口
        public string m_strConfirmDesc = string.Empty;//处方备注
        public string m_strRecipeOrgDate = string.Empty;
        public bool m_blnIsreregister = false;//是否换挂 
    }
}
