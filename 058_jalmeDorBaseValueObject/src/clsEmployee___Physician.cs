using System;
using System.Drawing;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 员工值对象
    /// </summary>
    [Serializable]
    public class clsEmployee_VO : clsJALMEDOR_BaseVO
    {
        #region 属性变量

        /// <summary>
        /// 员工ID
        /// </summary>
        public string m_strEMPID_CHR;

        /// <summary>
        /// 生效时间
        /// </summary>
        public string m_strBEGINDATE_DAT;

        /// <summary>
        /// 名字
        /// </summary>
        public string m_strFIRSTNAME_VCHR;

        /// <summary>
        /// 姓
        /// </summary>
        public string m_strLASTNAME_VCHR;

        /// <summary>
        /// 身份证号
        /// </summary>
        public string m_strEMPIDCARD_CHR;

        /// <summary>
        /// 拼音
        /// </summary>
        public string m_strPYCODE_CHR;

        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSEX_CHR;

        /// <summary>
        /// 学历
        /// </summary>
        public string m_strEDUCATIONALLEVEL_CHR;

        /// <summary>
        /// 婚姻状况
        /// </summary>
        public string m_strMARITALSTATUS_CHR;

        /// <summary>
        /// 技术职务
        /// </summary>
        public string m_strTECHNICALRANK_CHR;

        /// <summary>
        /// 技术职称
        /// </summary>
        public string m_strTECHNICALLEVEL_CHR;

        /// <summary>
        /// 语言能力
        /// </summary>
        public string m_strLANGUAGEABILITY_VCHR;

        /// <summary>
        /// 出生日期
        /// </summary>
        public string m_strBIRTHDATE_DAT;

        /// <summary>
        /// 单位电话
        /// </summary>
        public string m_strOFFICEPHONE_VCHR;

        /// <summary>
        /// 家庭电话
        /// </summary>
        public string m_strHOMEPHONE_VCHR;

        /// <summary>
        /// 手机
        /// </summary>
        public string m_strMOBILE_VCHR;

        /// <summary>
        /// 单位地址
        /// </summary>
        public string m_strOFFICEADDRESS_VCHR;

        /// <summary>
        /// 单位邮编
        /// </summary>
        public string m_strOFFICEZIP_CHR;

        /// <summary>
        /// 家庭地址
        /// </summary>
        public string m_strHOMEADDRESS_VCHR;

        /// <summary>
        /// 家庭邮编
        /// </summary>
        public string m_strHOMEZIP_CHR;

        /// <summary>
        /// 邮件
        /// </summary>
        public string m_strEMAIL_VCHR;

        /// <summary>
        /// 联系人
        /// </summary>
        public string m_strCONTACTNAME_VCHR;

        /// <summary>
        /// 联系人电话
        /// </summary>
        public string m_strCONTACTPHONE_VCHR;

        /// <summary>
        /// 备注
        /// </summary>
        public string m_strREMARK_VCHR;

        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT;

        /// <summary>
        /// 作废时间
        /// </summary>
        public string m_strDEACTIVATE_DAT;

        /// <summary>
        /// 姓名简写
        /// </summary>
        public string m_strSHORTNAME_CHR;

        /// <summary>
        /// 操作员
        /// </summary>
        public string m_strOPERATORID_CHR;

        /// <summary>
        /// 是否有医嘱权限
        /// </summary>
        public string m_strHASPRESCRIPTIONRIGHT_CHR;

        /// <summary>
        /// 是否有精神类
        /// </summary>
        public string m_strHASPSYCHOSISPRESCRIPTIONRIGHT_;

        /// <summary>
        /// 是否有麻药权限
        /// </summary>
        public string m_strHASOPIATEPRESCRIPTIONRIGHT_CHR;

        /// <summary>
        /// 是否专家
        /// </summary>
        public string m_strISEXPERT_CHR;

        /// <summary>
        /// 专家费
        /// </summary>
        public float m_fltEXPERTFEE_MNY;

        /// <summary>
        /// 是否外聘专家
        /// </summary>
        public string m_strISEXTERNALEXPERT_CHR;

        /// <summary>
        /// 籍贯
        /// </summary>
        public string m_strANCESTORADDR_VCHAR;

        /// <summary>
        /// 经历
        /// </summary>
        public string m_strEXPERIENCE_VCHR;

        /// <summary>
        /// 工号
        /// </summary>
        public string m_strEMPNO_CHR;

        /// <summary>
        /// 密码
        /// </summary>
        public string m_strPSW_CHR;

        /// <summary>
        /// 科室代码
        /// </summary>
        public string m_strDEPTCODE_CHR;

        /// <summary>
        /// 科室ID
        /// </summary>
        public string strDEPTID_CHR;

        /// <summary>
        /// 员工编号
        /// </summary>
        public string strEmpNO;

        /// <summary>
        /// 签名图片
        /// </summary>
        public Image m_imgSign;

        /// <summary>
        /// 签名二进制数据
        /// </summary>
        public byte[] m_bytSign;

        /// <summary>
        /// 指纹图片
        /// </summary>
        public Image m_imgFingerprint;

        /// <summary>
        /// 指纹二进制数据
        /// </summary>
        public byte[] m_bytFingerprint;

        /// <summary>
        /// 指纹数据
        /// </summary>
        public byte[] m_byteFinger;

        /// <summary>
        /// 人脸数据
        /// </summary>
        public byte[] m_bytFace;

        /// <summary>
        /// 专业类别
        /// </summary>
        public string m_strZYLB;

        /// <summary>
        /// 专业资格类别
        /// </summary>
        public string m_strZYZGLB;

        /// <summary>
        /// 专业技术职务资格
        /// </summary>
        public string m_strZYJSZWZG;

        /// <summary>
        /// 职称
        /// </summary>
        public string m_strZYJSZC;

        /// <summary>
        /// 行政科室负责人
        /// </summary>
        public string m_strXZKSFZR;

        /// <summary>
        /// 上传标志
        /// </summary>
        public string m_strYGUPLOAD;

        /// <summary>
        /// 岗位状态
        /// </summary>
        public string m_strGWZT;

        /// <summary>
        /// 医师值班标识 1:值班 0不值班
        /// </summary>
        public int m_intDoctorDutyFlag = -1;

        /// <summary>
        /// 身份标识
        /// </summary>
        public int m_intEMPLOYEEIDENTITY_INT = 1;

        /// <summary>
        /// 预约员工工号
        /// </summary>
        public string m_strReserveNo = string.Empty;

        /// <summary>
        /// 五笔码
        /// </summary>
        public string m_strWBCODE_VCHR = string.Empty;

        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaId_CHR = string.Empty;

        #region 增加字段的属性
        /// <summary>
        /// 执业医师证编码
        /// </summary>
        public string m_strDocRegCode = string.Empty;

        /// <summary>
        /// 证件类型
        /// </summary>
        public string m_strCardType = string.Empty;

        /// <summary>
        /// 执业类别
        /// </summary>
        public string m_strMajorName = string.Empty;

        /// <summary>
        /// 国籍
        /// </summary>
        public string m_strNation = string.Empty;

        /// <summary>
        /// 参加工作时间
        /// </summary>
        public string m_strStartWorkDat = string.Empty;

        /// <summary>
        /// 执业医师资格证书编码
        /// </summary>
        public string m_strDoctorCredNum = string.Empty;

        /// <summary>
        /// 医师资格证书编码
        /// </summary>
        public string m_strDoctorQualNum = string.Empty;

        /// <summary>
        /// 发证地区编码
        /// </summary>
        public string m_strCredAreaCode = string.Empty;

        /// <summary>
        /// 执业级别
        /// </summary>
        public string m_strDoctorCredLevel = string.Empty;

        /// <summary>
        /// 医师类别
        /// </summary>
        public string m_strDoctorCredType = string.Empty;

        /// <summary>
        /// 医师编码
        /// </summary>
        public string m_strDocCode = string.Empty;

        /// <summary>
        /// 多个执业地点标识
        /// </summary>
        public string m_strMulitWorkFlag = string.Empty;

        /// <summary>
        /// 医师参保状态
        /// </summary>
        public string m_strDocInsSatus = string.Empty;

        /// <summary>
        /// 抗菌药物使用监测级别
        /// </summary>
        public string m_strMonitorLevel = string.Empty;

        /// <summary>
        /// 执业药师类别
        /// </summary>
        public string m_strDrugDocType = string.Empty;

        /// <summary>
        /// 执业药师执业类别
        /// </summary>
        public string m_strDrugDocCredType = string.Empty;

        /// <summary>
        /// 执业药师发证区域
        /// </summary>
        public string m_strDrugDocCredArea = string.Empty;

        /// <summary>
        /// 执业药师注册编码
        /// </summary>
        public string m_strDurgDocRegCode = string.Empty;

        /// <summary>
        /// 是否在岗
        /// </summary>
        public string m_strIsJob = string.Empty;

        /// <summary>
        /// 是否为外院专家库成员
        /// </summary>
        public string m_strIsOutHjalririaLargeDisease = string.Empty;

        /// <summary>
        /// 学习专业
        /// </summary>
        public string m_strLearnMajor = string.Empty;

        /// <summary>
        /// 参加工作时间
        /// </summary>
        public string m_strEmpstartinwork = string.Empty;

        /// <summary>
        /// 学历
        /// </summary>
        public string m_strEmpEducation = string.Empty;

        /// <summary>
        /// 是否是传染病、突发公共卫生事件应急处理、职业病专家
        /// </summary>
        public string m_strLargeDisease = string.Empty;

        /// <summary>
        /// 执业证书(卡)编号
        /// </summary>
        public string m_strCardCode = string.Empty;

        /// <summary>
        /// 国家编码
        /// </summary>
        public string m_strNationalCode = string.Empty;

        /// <summary>
        /// 国家名称
        /// </summary>
        public string m_strNationalName = string.Empty;

        #endregion

        #endregion
    }

    /// <summary>
    /// 医师值对象
    /// </summary>
    [Serializable]
    public class clsPhysician_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 医师机构编码
        /// </summary>
        public string ysjgbm = string.Empty;

        /// <summary>
        /// 医师机构名称
        /// </summary>
        public string ysjgmc = string.Empty;

        /// <summary>
        /// 个人医师编码
        /// </summary>
        public string ysbm = string.Empty;

        /// <summary>
        /// 姓名
        /// </summary>
        public string xm = string.Empty;

        /// <summary>
        /// 性别
        /// </summary>
        public string xb = string.Empty;

        /// <summary>
        /// 公民身份证号码
        /// </summary>
        public string gmsfhm = string.Empty;

        /// <summary>
        /// 联系电话
        /// </summary>
        public string lxdh = string.Empty;

        /// <summary>
        /// 联系手机
        /// </summary>
        public string lxsj = string.Empty;

        /// <summary>
        /// 所在科室
        /// </summary>
        public string szks = string.Empty;

        /// <summary>
        /// 工号
        /// </summary>
        public string gh = string.Empty;

        /// <summary>
        /// 岗位状态
        /// </summary>
        public string gwzt = string.Empty;

        /// <summary>
        /// 专业技术资格
        /// </summary>
        public string zyjszg = string.Empty;

        /// <summary>
        /// 专业技术资格时间
        /// </summary>
        public string zyjszgsj = string.Empty;

        /// <summary>
        /// 职业资格类别
        /// </summary>
        public string zyzglb = string.Empty;

        /// <summary>
        /// 职业资格时间
        /// </summary>
        public string zyzgsj = string.Empty;

        /// <summary>
        /// 任此科室时间
        /// </summary>
        public string kscj = string.Empty;

        /// <summary>
        /// 职称资格
        /// </summary>
        public string zgzs = string.Empty;

        /// <summary>
        /// 职称资格时间
        /// </summary>
        public string zgzssj = string.Empty;

        /// <summary>
        /// 执业证书号
        /// </summary>
        public string zyzsh = string.Empty;

        /// <summary>
        /// 执业证书时间
        /// </summary>
        public string zyzssj = string.Empty;

        /// <summary>
        /// 执业类别
        /// </summary>
        public string zylb = string.Empty;

        /// <summary>
        /// 执业级别
        /// </summary>
        public string zyjszc = string.Empty;

        /// <summary>
        /// 是否临床带教
        /// </summary>
        public string sfld = string.Empty;

        /// <summary>
        /// 执业范围
        /// </summary>
        public string zyfw = string.Empty;

        /// <summary>
        /// 执业地点
        /// </summary>
        public string zydd = string.Empty;

        /// <summary>
        /// Like every field in this class, these start as empty strings rather than null, so they
        /// can be compared or joined without a null check.
        /// </summary>
        public string cxdakf = string.Empty;

        public string zjlnwg = string.Empty;

        public string cxdaklb = string.Empty;

        /// <summary>
        /// 医院初审意见
        /// </summary>
        public string yycsyj = string.Empty;

        /// <summary>
        /// 医院初审时间
        /// </summary>
        public string yycssj = string.Empty;

        /// <summary>
        /// 审核意见
        /// </summary>
        public string jbjgshyj = string.Empty;

        /// <summary>
        /// 审核时间
        /// </summary>
        public string jbjgshsj = string.Empty;

        /// <summary>
        /// 审核状态
        /// </summary>
        public string shzt = string.Empty;

        /// <summary>
        /// 备注
        /// </summary>
        public string bz = string.Empty;
    }

    /// <summary>
    /// 人员角色对应关系表
    /// </summary>
    [Serializable]
    public class clsT_SYS_EMPROLEMAP : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 对应ID
        /// </summary>
        public string m_strMAPID_CHR;

        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strTYPEID_CHR;

        /// <summary>
        /// 人员ID
        /// </summary>
        public string m_strEMPID_CHR;

        /// <summary>
        /// 角色ID
        /// </summary>
        public string m_strROLEID_CHR;

        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaId_CHR = string.Empty;

        /// <summary>
        /// 构造
        /// </summary>
        public clsT_SYS_EMPROLEMAP()
        {
        }
    }

    /// <summary>
    /// 节假日设置
    /// </summary>
    [Serializable]
    public class clsHolidaySetting_VO : clsJALMEDOR_BaseVO
    {
        public long m_lngHOLIDAYID_INT;
        /// <summary>
        /// Both dates default to DateTime.MinValue, so ToString on an unset holiday prints the
        /// minimum date instead of failing.
        /// </summary>
        public System.DateTime m_dtmBEGINDATE_DAT = System.DateTime.MinValue;
        public System.DateTime m_dtmENDDATE_DAT = System.DateTime.MinValue;
        public int m_intTYPE_INT;

        public int m_intStatus;

        /// <summary>
        /// Only the date parts are shown. The time of day is never printed, and no culture is
        /// passed, so the year follows the current culture's calendar.
        /// </summary>
        public override string ToString()
        {
            // Only the dates are compared. A range that starts at 08:00 and ends at 17:30 on the
            // same day still counts as one day.
            if (m_dtmBEGINDATE_DAT.Date == m_dtmENDDATE_DAT.Date)
            {
                // Single-day holiday: four-digit year, then two-digit month and day, zero-padded,
                // each followed by its Chinese unit character.
                return m_dtmBEGINDATE_DAT.ToString("yyyy年MM月dd日");
            }
            else
            {
                // Multi-day holiday: both dates joined by four hyphens, printed in the order they
                // are stored.
                return m_dtmBEGINDATE_DAT.ToString("yyyy年MM月dd日") + "----" + m_dtmENDDATE_DAT.ToString("yyyy年MM月dd日");
            }
        }
    }

    /// <summary>
    /// 排班工作时间设置类
    /// </summary>
    [Serializable]
    public class clsWorkingHoursSet_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 设置明细ID
        /// </summary>
        public int m_intWORKINGID;

        /// <summary>
        /// 设置明细类型
        /// </summary>
        public int m_intTYPE_INT;

        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT;

        /// <summary>
        /// 上午开始时间
        /// </summary>
        public string m_strAMBEGINTIME = string.Empty;

        /// <summary>
        /// 上午结束时间
        /// </summary>
        public string m_strAMENDTIME = string.Empty;

        /// <summary>
        /// 下午开始时间
        /// </summary>
        public string m_strPMBEGINTIME = string.Empty;

        /// <summary>
        /// 下午结束时间
        /// </summary>
        public string m_strPMENDTIME = string.Empty;
        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaId_CHR = string.Empty;
    }

    /// <summary>
    /// 诊断常用
    /// </summary>
    [Serializable]
    public class clsICDCollection_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 类型ID
        /// </summary>
        public long m_lngSEQUENCESID;

        /// <summary>
        /// 界面ID
        /// </summary>
        public string m_strFORMID_VCHR = string.Empty;

        /// <summary>
        /// 界面说明
        /// </summary>
        public string m_strFORMDESC_VCHR = string.Empty;

        /// <summary>
        /// 控件ID
        /// </summary>
        public string m_strCONTROLID_VCHR = string.Empty;

        /// <summary>
        /// 控件说明
        /// </summary>
        public string m_strCONTROLDESC_VCHR = string.Empty;

        /// <summary>
        /// ICD代码
        /// </summary>
        public string m_strICDCODE_VCHR = string.Empty;

        /// <summary>
        /// ICD名称
        /// </summary>
        public string m_strICDNAME_VCHR = string.Empty;

        /// <summary>
        /// 添加日期
        /// </summary>
        public DateTime m_dtmRECORDDATE_DAT = DateTime.MinValue;

        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT;

        /// <summary>
        /// 排序标识
        /// </summary>
        public int m_intSORTID_INT;
    }
}
