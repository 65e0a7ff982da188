/*
 * Holds one employee record as public fields, with no logic beyond ToString. Scalar strings start
 * empty, dates start at DateTime.MinValue and numbers at zero. The role, department, ward and
 * group arrays link to clsGlobalRoleVO, clsGlobalDeptVO and clsGlobalGroupVO objects and start
 * null. Callers fill the fields and read them directly, and nothing here checks them against each
 * other.
 */
using System;

namespace jalmeDor.Base.Global.Data
{
    /// <summary>
    /// 员工基础数据对象
    /// </summary>
    [Serializable]
    public class clsGlobalEmployeeVO
    {
        /// <summary>
        /// Starts at 0, so a new object is not marked in use until a caller sets it to 1.
        /// </summary>
        public int m_intSTATUS_INT = 0;//是否使用 1使用
        public string m_strEMPID_CHR = string.Empty;               //登录码,PK,NOT NULL
        /// <summary>
        /// DateTime.MinValue here and on the birth date marks a date that was never filled.
        /// </summary>
        public DateTime m_dtmBEGINDATE_DAT = DateTime.MinValue;    //开始使用时间,NOT NULL
        public string m_strLASTNAME_VCHR = string.Empty;           //姓名,NOT NULL
        public string m_strEMPIDCARD_CHR = string.Empty;           //身份证号码
        public string m_strPYCODE_CHR = string.Empty;              //拼音代码
        public string m_strSEX_CHR = string.Empty;                 //性别
        public string m_strEDUCATIONALLEVEL_CHR = string.Empty;    //学历
        public string m_strMARITALSTATUS_CHR = string.Empty;       //婚姻状况
        public string m_strTECHNICALRANK_CHR = string.Empty;       //职称
        public string m_strLANGUAGEABILITY_VCHR = string.Empty;    //语言能力
        public DateTime m_dtmBIRTHDATE_DAT = DateTime.MinValue;    //出生时间
        public string m_strOFFICEPHONE_VCHR = string.Empty;        //办公室电话
        public string m_strHOMEPHONE_VCHR = string.Empty;          //家庭电话
        public string m_strMOBILE_VCHR = string.Empty;             //移动电话
        public string m_strOFFICEADDRESS_VCHR = string.Empty;      //办公室地址
        public string m_strOFFICEZIP_CHR = string.Empty;           //办公室邮政编码
        public string m_strHOMEADDRESS_VCHR = string.Empty;        //家庭地址
        public string m_strHOMEZIP_CHR = string.Empty;             //家庭邮政编码
        public string m_strEMAIL_VCHR = string.Empty;              //电子邮箱
        public string m_strCONTACTNAME_VCHR = string.Empty;        //紧急联系人
        public string m_strCONTACTPHONE_VCHR = string.Empty;       //紧急联系人电话
        public string m_strREMARK_VCHR = string.Empty;             //备注
        /// <summary>
        /// Held as a string, unlike the DateTime fields above, so it defaults to empty rather than
        /// DateTime.MinValue.
        /// </summary>
        public string m_strDEACTIVATE_DAT = string.Empty;          //该员工取消时间
        public string m_strSHORTNAME_CHR = string.Empty;           //简称
        public string m_strOPERATORID_CHR = string.Empty;          //操作员
        public string m_strHASPRESCRIPTIONRIGHT_CHR = string.Empty;//是否有开处方药权利
        public string m_strHASPSYCHOSISPRESCRIPTIONRIGHT_ = string.Empty;//是否有开精神药处方药权利
        public string m_strHASOPIATEPRESCRIPTIONRIGHT_CHR = string.Empty;//是否有开麻醉药处方药权利
        public string m_strISEXPERT_CHR = string.Empty;           //是否是专家
        public string m_strISEXTERNALEXPERT_CHR = string.Empty;//是否是外聘专家 0是，其他：不是
        public string m_strANCESTORADDR_VCHAR = string.Empty;      //籍贯
        public string m_strEXPERIENCE_VCHR = string.Empty;         //工作经历（简历）
        public string m_strPSW_CHR = string.Empty;                   //操作员口令
        public string m_strDEPTCODE_CHR = string.Empty;              //科室代码
        public string m_strTECHNICALLEVEL_CHR = string.Empty;      //职务
        public string m_strDIGITALSIGN_DTA = string.Empty;        //数字签名，电子签章
        public string m_strEXTENDID_VCHR = string.Empty;           //扩展id
        public string m_strEMPNO_CHR = string.Empty;               //员工编号
        public string m_strDOCTORADVANTAGE = string.Empty; //专长
        public string m_strWBCODE_VCHR = string.Empty; //五笔代码
        public string m_strRESERVATIONNO_VCHR = string.Empty;//预约号
        public int m_intISEMPLOYEE_INT = 0;//是否有员工号
        public string m_strDefaultOPDID = string.Empty; //门诊默认ID
        public string m_strDefaultOPDName = string.Empty; //门诊默认名字
        public string m_strDefaultIPDID = string.Empty; //住院默认ID
        public string m_strDefaultIPDName = string.Empty; //住院默认名字
        /// <summary>
        /// This array and the four department arrays below have no initializer and stay null until
        /// assigned, so callers must check them before iterating.
        /// </summary>
        public clsGlobalRoleVO[] m_objRole;                         //拥有角色
        public clsGlobalDeptVO[] m_objInDept;                       //住院科室
        /// <summary>
        /// Wards use the same clsGlobalDeptVO type as departments, so the type alone does not tell
        /// them apart; only the field that holds the object does.
        /// </summary>
        public clsGlobalDeptVO[] m_objInArea;                       //病区
        public clsGlobalDeptVO[] m_objOutDept;                      //门诊科室
        public clsGlobalDeptVO[] m_objLabDept;                      //检验科室
        public clsGlobalGroupVO[] m_objGroup;                        //用户组
        public int m_intEMPLOYEEIDENTITY_INT = 0; //人员身份
        public int m_intEMPDUTY_INT = 0; //员工职务
        public float m_fltEXPERTFEE_MNY = 0;  //专家费
        public string m_strDefaultNursingUnitID = string.Empty; //默认病区ID
        public string m_strDefaultNursingUnitName = string.Empty; //默认病区名字
        public string m_strHJALRIRIAID = string.Empty; //医院ID
        /// <summary>
        /// Returns only the name field, so anything that formats the employee as a string shows
        /// that name.
        /// </summary>
        public override string ToString()
        {
            return m_strLASTNAME_VCHR;
        }

        public string m_strNationalcode = string.Empty;     //民族主键
        /// <summary>
        /// Defaults to false. clsLoginInfo has its own field with this name, and nothing in this
        /// file copies one to the other.
        /// </summary>
        public bool blAdministrator;
    }
}
