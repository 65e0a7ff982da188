using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 感染疾病报卡
    /// </summary>
    [System.Serializable]
    public class clsInfectionRecord_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 病历Id
        /// </summary>
        public long m_lngSeqId_int;
        /// <summary>
        /// 更正前的病历Id
        /// </summary>
        public long m_lngPreSeqId;//更正病历用
        /// <summary>
        /// 报告卡编码-----主键
        /// </summary>
        public string m_strReportCode_chr;
        /// <summary>
        /// 报告卡分类
        /// </summary>
        public int m_intReportType_int;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName_vchr;
        /// <summary>
        /// 家长姓名
        /// </summary>
        public string m_strPatientParentName_vchr;
        /// <summary>
        /// 身份证号
        /// </summary>
        public string m_strIdCard_vchr;
        /// <summary>
        /// 性别编码
        /// </summary>
        public int m_intPatientSex_int;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strPatientSex;
        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime m_dtmBirthday_dat;
        /// <summary>
        /// 年龄
        /// </summary>
        public int m_intRealAge;
        /// <summary>
        /// 年龄单位
        /// </summary>
        public int m_intRealAgeUnit;
        /// <summary>
        /// 工作单位
        /// </summary>
        public string m_strWorkPlace_vchr;
        /// <summary>
        /// 病人联系电话
        /// </summary>
        public string m_strPatientLinkPhone_vchr;
        /// <summary>
        /// 外来人口标记
        /// </summary>
        public int m_intPatientBeyond_int;
        /// <summary>
        /// 地址省
        /// </summary>
        public string m_strPatientAddressProvice_vchr;
        /// <summary>
        /// 地址市
        /// </summary>
        public string m_strPatientAddressCity_vchr;
        /// <summary>
        /// 地址区县
        /// </summary>
        public string m_strPatientAddressCounty_vchr;
        /// <summary>
        /// 地址乡镇
        /// </summary>
        public string m_strPatientAddressTown_vchr;
        /// <summary>
        /// 地址街道
        /// </summary>
        public string m_strPatientAddressVillage_vchr;
        /// <summary>
        /// 地址详细
        /// </summary>
        public string m_strPatientAddressRoad_vchr;
        /// <summary>
        /// 职业编码
        /// </summary>
        public string m_intPatientCareer_int;
        /// <summary>
        /// 职业
        /// </summary>
        public string m_strPatientCareer;
        /// <summary>
        /// 病卡类别
        /// </summary>
        public int m_intIllType1_int;
        /// <summary>
        /// 甲乙类
        /// </summary>
        public int m_intIllType2_int;
        /// <summary>
        /// 发病日期
        /// </summary>
        public DateTime m_dtmIllDate_dat;
        /// <summary>
        /// 诊断日期
        /// </summary>
        public DateTime m_dtmExamineDate_dat;
        /// <summary>
        /// 死亡日期
        /// </summary>
        public DateTime m_dtmDieDate_dat;

        #region 传染病
        /// <summary>
        /// 传染病代码
        /// </summary>
        public int m_intInfectionType_int;
        /// <summary>
        /// 传染病名称
        /// </summary>
        public string m_strInfectionType;
        #endregion
        /// <summary>
        /// 病名
        /// </summary>
        public string m_strIllName_vchr;
        /// <summary>
        /// 卡片编号
        /// </summary>
        public string m_strBackCard_vchr;
        /// <summary>
        /// 报告单位
        /// </summary>
        public string m_strRepordOrganize_vchr;
        /// <summary>
        /// 医院联系电话
        /// </summary>
        public string m_strHosptialLinkPhone_vchar;
        /// <summary>
        /// 报告医生Id
        /// </summary>
        public string m_strReportDoctor_chr;
        /// <summary>
        /// 报告医生名称
        /// </summary>
        public string m_strReportDoctorName;
        /// <summary>
        /// 报告日期
        /// </summary>
        public DateTime m_dtmReportdate_dat;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strReMark_vchr;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intStatus_int;
        /// <summary>
        /// 传入病
        /// </summary>
        public int m_intInfectioncontent_int;
        /// <summary>
        /// 传入病
        /// </summary>
        public string m_strInfectioncontent;
        #region From HIS
        /// <summary>
        /// HIS病人号
        /// </summary>
        public string m_strPatientID_chr;
        /// <summary>
        /// 报告是否已审核 0-未审核 1-已审核
        /// </summary>
        public int m_intReportHasChecked_int;
        /// <summary>
        /// 归属的传染病类别/专病
        /// </summary>
        public int m_intInfectionNode_int;
        /// <summary>
        /// 归属的传染病类别/专病
        /// </summary>
        public string m_strInfectionNode;
        /// <summary>
        /// 病人感染病的ICD码
        /// </summary>
        public string m_strInfectionICD;
        /// <summary>
        /// 逐步保存日期
        /// </summary>
        public string m_strRecordDate_dat;
        /// <summary>
        /// 更正的弱智报告的Id
        /// </summary>
        public long m_lngCorrectReportid_int;
        /// <summary>
        /// 更正日期
        /// </summary>
        public string m_strCorrectDate_dat;
        /// <summary>
        /// 修改人Id
        /// </summary>
        public string m_strModifyID;
        /// <summary>
        /// 修改人名称
        /// </summary>
        public string m_strModifyName;
        /// <summary>
        /// 修改日期
        /// </summary>
        public string m_strModifyDate;
        #endregion

        #region 20101016附属改造，增加的字段
        /// <summary>
        /// 病人档案号
        /// </summary>
        public string m_strPatientCard;
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInPatientID;
        /// <summary>
        /// 科室代码
        /// </summary>
        public string m_strDeptID;
        /// <summary>
        /// 科室代码名称
        /// </summary>
        public string m_strDeptName;
        /// <summary>
        /// 门、住院标记
        /// </summary>
        public string m_strInOutPatient;
        /// <summary>
        /// 门诊感染患者是否需要死后续追踪 
        /// </summary>
        public int m_intOPFurtherDiag;

        #endregion

        //登记时根据传染病海防扩充的十种常见传染病卡片五个结构化字段
        #region 登记时增加的五个字段
        /// <summary>
        /// 肝炎输血感染史
        /// </summary>
        public string m_strGANRANTUJING;
        /// <summary>
        /// 肝炎输血感染史 其他
        /// </summary>
        public string m_strGANRANTUJINGQT;
        /// <summary>
        /// 吸血蝙蝠接触
        /// </summary>
        public string m_strJIECHUFANGSHI;
        /// <summary>
        /// 吸血蝙蝠接触 其他字段
        /// </summary>
        public string m_strJIECHUFANGSHIQT;
        /// <summary>
        /// 脂肪肝 转氨酶升高
        /// </summary>
        public string m_strZSS_ZHUSHQIRS;
        /// <summary>
        /// 肺粉现象吸收
        /// </summary>
        public string m_strFHYX_FEIHUNXXW;
        /// <summary>
        /// 淋病 砂眼 因结构化字段存 病人对象的数据库结构可补充
        /// </summary>
        public string m_strNN_TONGXINGXXW;
        /// <summary>
        /// 梅毒 生殖道原体 因结构化字段存 病人对象的数据库结构可补充
        /// </summary>
        public string m_strSHENGZHIDAOYYT;
        /// <summary>
        /// 肝炎 结构化 实验室结果
        /// </summary>
        public string m_strXB_SHIYANSHIJG;
        #endregion
        #region 登记时 增加的15个乙型肝炎相关的字段
        /// <summary>
        /// HbsAg 检测时间
        /// </summary>
        public string m_strHBSAG_DAT;
        /// <summary>
        /// 乙肝慢性携带
        /// </summary>
        public string m_strYGZHENGZHUANG_DAT;
        /// <summary>
        /// 乙肝慢性携带 无
        /// </summary>
        public string m_strYGZHENGZHUANG_WU;
        /// <summary>
        /// 乙肝肝功ALT检测结果 
        /// </summary>
        public string m_strYGALT;
        /// <summary>
        /// HbcIgM结果
        /// </summary>
        public string m_strHGCIGM1JG;
        /// <summary>
        /// 乙肝抗传染性乙肝标志结果
        /// </summary>
        public string m_strGANCHUANJG;
        /// <summary>
        /// HBsAg结果
        /// </summary>
        public string m_strHBS;
        /// <summary>
        /// 母亲怀孕及乙肝治疗状况
        /// </summary>
        public string m_strQINMIJIECHUZZ;
        /// <summary>
        /// 首针接种状态
        /// </summary>
        public string m_strSHOUZHIZHUANGTAI;
        /// <summary>
        /// 首针接种机构
        /// </summary>
        public string m_strSHOUZHIJIGOU;
        /// <summary>
        /// 新生儿乙肝行动备注
        /// </summary>
        public string m_strXINGUANBEIZHU;
        /// <summary>
        /// 输入病疾
        /// </summary>
        public string m_strSHURUBINGLILX;
        #endregion
        #region 登记时 增加的7个手足口相关的字段
        /// <summary>
        /// 口腔咽部黏膜疱疹性皮疹及斑丘疹，彩色图片
        /// </summary>
        public string m_strORFLABCT;
        /// <summary>
        /// 呼吸道分泌物咽拭子标本核酸检测
        /// </summary>
        public string m_strNCT;
        /// <summary>
        /// 输入病输入来源地
        /// </summary>
        public string m_strSHURULAIYUANDI;
        /// <summary>
        /// 输入病输入来源地其他
        /// </summary>
        public string m_strSHURULAIYUANDIQT;
        /// <summary>
        /// 输入病出院日期
        /// </summary>
        public string m_strCHUYUANRIQI;
        /// <summary>
        /// 输入病-临床严重程度
        /// </summary>
        public string m_strLINCHUANGYANZHONGCD;
        #endregion
        /// <summary>
        /// 第二次后 为上报后的修改上报 默认为0 ，网络可以修改为1 上报或者上报成功后二次修改置为2
        /// </summary>
        public string m_strUploadInt;
        
        /// <summary>
        /// 学历
        /// </summary>
        public string m_strEducation;
    }
}
