using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Doctor schedule entry for the screen. It does not derive from clsJALMEDOR_BaseVO, and the
    /// nested employee, department and register-type objects are null until assigned.
    /// </summary>
    [Serializable]
    
    public class clsDoctorPlanElectronicScreen_VO
    {
        #region 成员变量
        /// <summary>
        /// 门诊医生计划ID
        /// </summary>
        public string m_strOPDrPlanID;
        /// <summary>
        /// Date and times held as text with no format enforced here.
        /// </summary>
        public string m_strPlanDate;
        public string m_strEndTime;
        public string m_strStartTime;
        /// <summary>
        /// 医生
        /// </summary>
        public clsEmployeeVO m_objOPDoctor;

        /// <summary>
        /// 科室
        /// </summary>
        public clsDepartmentVO m_objOPDept;

        /// <summary>
        /// 最大诊疗数
        /// </summary>
        public int m_intMaxDiagTimes;

        /// <summary>
        /// 号别
        /// </summary>
        public clsRegisterType_VO m_objRegisterType;

        /// <summary>
        /// 看诊时段
        /// 00:上午,01:下午
        /// </summary>
        public string m_strPlanPeriod;

        /// <summary>
        /// 记录操作员
        /// </summary>
        public clsEmployeeVO m_objRecordEmp;

        /// <summary>
        /// 记录日期
        /// </summary>
        public string m_objRecordDate;

        /// <summary>
        /// 出诊地点
        /// </summary>
        public string m_strOPAddress;
        /// <summary>
        /// Text count, separate from the integer counters below.
        /// </summary>
        public string m_strOPTIMES;

        /// <summary>
        /// 已预约数
        /// </summary>
        public int m_intReserveNum;

        /// <summary>
        /// 候诊人数
        /// </summary>
        public int m_intWaitNum;
        /// <summary>
        /// Starts at 1; a row that never sets it reads as 1.
        /// </summary>
        public int m_intStatus = 1;

        #endregion 成员变量
    }
    /// <summary>
    /// Doctor data for the schedule screen. It does not derive from clsJALMEDOR_BaseVO, and every
    /// string without an initializer starts null.
    /// </summary>
    [Serializable]
    public class clsDoctorPlanEmployeeVO
    {
        /// <summary>
        /// 医生编号
        /// </summary>
        public string strEmpID;

        /// <summary>
        /// 医生编号
        /// </summary>
        public string strEmpNO;

        /// <summary>
        /// 启用日期
        /// </summary>
        public string strBeginDate;

        /// <summary>
        /// 医生姓名
        /// </summary>
        public string strFirstName;

        /// <summary>
        /// 医生姓名
        /// </summary>
        public string strLastName;

        /// <summary>
        /// 身份证
        /// </summary>
        public string strEmpIDCard;

        /// <summary>
        /// 字符串码
        /// </summary>
        public string strPYCode;

        /// <summary>
        /// 学历
        /// </summary>
        public string strEducationalLevel;

        /// <summary>
        /// 职称
        /// </summary>
        public string strTechnicalRank;

        /// <summary>
        /// 语言能力
        /// </summary>
        public string strLanguageAbility;

        /// <summary>
        /// 经历
        /// </summary>
        public string strExperience;

        /// <summary>
        /// 备注
        /// </summary>
        public string strRemark;

        /// <summary>
        /// 医生作废日期
        /// </summary>
        public string strDeactiveDate;

        /// <summary>
        /// 简称
        /// </summary>
        public string strShortName;

        /// <summary>
        /// 科室ID
        /// </summary>
        public string strDEPTID_CHR;

        /// <summary>
        /// 操作员
        /// </summary>
        public string strOperatorID;

        /// <summary>
        /// 专家挂号费
        /// </summary>
        public string strExpertFee;

        /// <summary>
        /// 状态信息：1 启用
        ///           -1 作废
        /// </summary>
        public int intStatus = 1;

        /// <summary>
        /// 处方权
        /// </summary>
        public string strHasPrescriptionRight = "0";

        /// <summary>
        /// 精神处方权
        /// </summary>
        public string strHasPsychosisPrescriptionRight = "0";

        /// <summary>
        /// 麻醉药品处方权
        /// </summary>
        public string strHasOpiatePrescriptionRight = "0";

        /// <summary>
        /// Flags held as "0"/"1" text, starting at "0", so compare them as strings, not numbers.
        /// </summary>
        public string strIsExpert = "0";

        /// <summary>
        /// Starts at "0" like the other flags.
        /// </summary>
        public string strIsExternalExpert = "0";
    }
    /// <summary>
    /// Department data for the schedule screen. It does not derive from clsJALMEDOR_BaseVO.
    /// </summary>
    [Serializable]
    public class clsDoctorPlanDepartmentVO
    {
        /// <summary>
        /// 科室编号
        /// </summary>
        public string strDeptID;

        /// <summary>
        /// 更新日期
        /// </summary>
        public string strModify_Date;

        /// <summary>
        /// 科室名称
        /// </summary>
        public string strDeptName;

        /// <summary>
        /// 科室类别
        /// </summary>
        public int intCategory;

        /// <summary>
        /// 所属范围
        /// </summary>
        public int intInPatientOrOutPatient;

        /// <summary>
        /// 科室地址
        /// </summary>
        public string strAddress;

        /// <summary>
        /// 科室简称
        /// </summary>
        public string strShortNo;

        /// <summary>
        /// 字符串码
        /// </summary>
        public string strPYCode;

        /// <summary>
        /// 创建日期
        /// </summary>
        public string strCreateDate;

        /// <summary>
        /// 作废日期
        /// </summary>
        public string strDeactivate_Date;

        /// <summary>
        /// 操作员
        /// </summary>
        public string strOperatorID;

        /// <summary>
        /// Display text for the department.
        /// </summary>
        public override string ToString()
        {
            // Stays empty when strDeptName is null, so callers never get null back.
            string str = "";

            // Trims surrounding spaces: "  Ward 3 " shows as "Ward 3".
            if (strDeptName != null)
                str = strDeptName.Trim();
            // Returns the trimmed name or empty, never null.
            return str;
        }

        /// <summary>
        /// 状态信息：1 启用
        ///           -1 作废
        /// </summary>
        public int intStatus = 1;
        /// <summary>
        /// Start empty, not null, unlike the other strings here.
        /// </summary>
        public string strATTRIBUTEID = "";
        public string strPARENTID = "";
    }

    /// <summary>
    /// Register type for the schedule screen. Fees are decimals starting at 0.
    /// </summary>
    [Serializable]
    public class clsDoctorPlanRegisterType_VO
    {
        public string m_strRegisterTypeID;
        public string m_strRegisterTypeName;
        public string m_strRegisterTypeNo;
        public decimal m_decRegPay;
        public decimal m_decDiagPay;

        /// <summary>
        /// Integer codes starting at 0.
        /// </summary>
        public int m_intUrgency;
        public int m_intExpertDept;
    }
}
