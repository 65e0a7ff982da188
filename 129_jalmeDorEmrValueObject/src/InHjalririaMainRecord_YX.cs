using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 类型：数据库结构
    /// 对象:入院主要记录
    /// </summary>
    [Serializable]
    public class clsInHjalririaMainRecord_YX
    {
        /// <summary>
        /// 病例号
        /// </summary>
        public string m_strBingLiHaoXML;

        /// <summary>
        /// 输液XML
        /// </summary>
        public string m_strShuYeXML;

        /// <summary>
        /// 外院治疗XML
        /// </summary>
        public string m_strWaiYaunFenvelioLiaoXML;

        /// <summary>
        ///入院传统
        /// </summary>
        public string m_strRuYuanTuJingXML;

        /// <summary>
        ///中药制剂
        /// </summary>
        public string m_strZhongYaoFenvelioJiXML;

        /// <summary>
        ///治疗类别
        /// </summary>
        public string m_strFenvelioLiaoLeiBieXML;

        /// <summary>
        ///出院方式
        /// </summary>
        public string m_strChuYuanFangShiXML;

        /// <summary>
        ///手术
        /// </summary>
        public string m_strShouShuXML;

        /// <summary>
        ///资料
        /// </summary>
        public string m_strZiLiaoXML;

        /// <summary>
        ///检查
        /// </summary>
        public string m_strJianChaXML;

        /// <summary>
        ///诊断
        /// </summary>
        public string m_strZDuanXML;

        /// <summary>
        ///死亡
        /// </summary>
        public string m_strSiWangXML;

        /// <summary>
        ///死亡时间
        /// </summary>
        public string m_strDeathTime;        

        /// <summary>
        /// 医保流水号
        /// </summary>
        public string m_strInPatientID;

        /// <summary>
        /// 住院日期
        /// </summary>
        public string m_strInPatientDate;

        /// <summary>
        /// 建档日期
        /// </summary>
        public string m_strOpenDate;

        /// <summary>
        /// 创建留
        /// </summary>
        public string m_strCreateUserID;

        /// <summary>
        /// 停用日期
        /// </summary>
        public string m_strDeActivedDate;

        /// <summary>
        /// 停用操作员
        /// </summary>
        public string m_strDeActivedOperatorID;

        /// <summary>
        /// 状态
        /// </summary>
        public string m_strStatus;

        /// <summary>
        /// 入院诊断（出院情况）
        /// </summary>
        public string m_strDiagnosisXML;

        /// <summary>
        /// 中文入院诊断（出院情况）
        /// </summary>
        public string m_strDiagnosiszhongXML;

        /// <summary>
        /// 入院诊断
        /// </summary>
        public string m_strInHjalririaDiagnosisXML;

        /// <summary>
        /// 主要诊断
        /// </summary>
        public string m_strMainDiagnosisXML;

        /// <summary>
        /// 中文主要诊断
        /// </summary>
        public string m_strMainDiagnosisZhongXML;


        /// <summary>
        /// 病发症名称
        /// </summary>
        public string m_strBFZMC10XML;

        /// <summary>
        /// 中文病发症名称
        /// </summary>
        public string m_strBFZMCXML;


        /// <summary>
        /// 功能名称
        /// </summary>
        public string m_strGRMC10XML;

        /// <summary>
        /// 中文功能名称
        /// </summary>
        public string m_strGRMCXML;

        /// <summary>
        /// 西医入院情况
        /// </summary>
        public string m_strXYRYZD10XML;

        /// <summary>
        /// 中文西医入院情况
        /// </summary>
        public string m_strXYRYZDXML;


        /// <summary>
        /// 中医入院情况
        /// </summary>
        public string m_strZYRYZD10XML;

        /// <summary>
        /// 中文中医入院情况
        /// </summary>
        public string m_strZYRYZDXML;


        /// <summary>
        /// 诊断什么
        /// </summary>
        public string m_strZDSSXML;

        /// <summary>
        /// 中文诊断什么
        /// </summary>
        public string m_strZDSS10XML;

        /// <summary>
        /// 主要诊断ICDXMAL
        /// </summary>
        public string m_strICD_10OfMainXML;

        /// <summary>
        /// 感染部位诊断
        /// </summary>
        public string m_strInfectionDiagnosisXML;

        /// <summary>
        /// 感染部位ICD
        /// </summary>
        public string m_strICD_10OfInfectionXML;

        /// <summary>
        /// 病理诊断
        /// </summary>
        public string m_strPathologyDiagnosisXML;

        /// <summary>
        /// 细菌标本
        /// </summary>
        public string m_strScacheSourceXML;

        /// <summary>
        /// 阴性
        /// </summary>
        public string m_strSensitiveXML;

        /// <summary>
        /// 乙肝
        /// </summary>
        public string m_strHbsAgXML;

        /// <summary>
        /// 丙肝
        /// </summary>
        public string m_strHCV_AbXML;

        /// <summary>
        /// 爱滋病
        /// </summary>
        public string m_strHIV_AbXML;


        /// <summary>
        ///门诊与出院
        /// </summary>
        public string m_strAccordWithOutHjalririaXML;

        /// <summary>
        ///入院与出院
        /// </summary>
        public string m_strAccordInWithOutXML;

        /// <summary>
        ///门诊与出院(中文)
        /// </summary>
        public string m_strAccordWithOutHjalririaZhongXML;

        /// <summary>
        ///入院与门发(中文)
        /// </summary>
        public string m_strAccordInWithOutZhongXML;

        /// <summary>
        ///危重的品种
        /// </summary>
        public string m_strWeiZhongXML;

        /// <summary>
        ///危重的品种CODE
        /// </summary>
        public string m_strJiZhengXML;


        /// <summary>
        ///一男的一女的
        /// </summary>
        public string m_strYiNanXML;

        /// <summary>
        ///方法
        /// </summary>
        public string m_strFangFaXML;

        /// <summary>
        ///方法
        /// </summary>
        public string m_strZhuZhengXML;

        /// <summary>
        ///一男的一女的主症
        /// </summary>
        public string m_strZhuZhengICDS;


        /// <summary>
        ///术前与术后
        /// </summary>
        public string m_strAccordBeforeOperationWithAfterXML;


        /// <summary>
        ///临床与病理
        /// </summary>
        public string m_strAccordClinicWithPathologyXML;


        /// <summary>
        ///放射影像与病理
        /// </summary>
        public string m_strAccordRadiateWithPathologyXML;


        /// <summary>
        ///抢救次数
        /// </summary>
        public string m_strSalveTimesXML;


        /// <summary>
        ///抢救成功
        /// </summary>
        public string m_strSalveSuccessXML;

        /// <summary>
        ///总费用
        /// </summary>
        public string m_strTotalAmtXML;


        /// <summary>
        ///床位费
        /// </summary>
        public string m_strBedAmtXML;


        /// <summary>
        ///护理费
        /// </summary>
        public string m_strNurseAmtXML;


        /// <summary>
        ///西医项
        /// </summary>
        public string m_strWMAmtXML;


        /// <summary>
        ///西成药
        /// </summary>
        public string m_strCMFinishedAmtXML;


        /// <summary>
        ///中成药
        /// </summary>
        public string m_strCMSemiFinishedAmtXML;


        /// <summary>
        ///放射费
        /// </summary>
        public string m_strRadiationAmtXML;


        /// <summary>
        ///化验费
        /// </summary>
        public string m_strAssayAmtXML;


        /// <summary>
        ///吸氧费
        /// </summary>
        public string m_strO2AmtXML;


        /// <summary>
        ///血费
        /// </summary>
        public string m_strBloodAmtXML;


        /// <summary>
        ///治疗费
        /// </summary>
        public string m_strTreatmentAmtXML;


        /// <summary>
        ///手术费
        /// </summary>
        public string m_strOperationAmtXML;


        /// <summary>
        ///接生费
        /// </summary>
        public string m_strDeliveryChildAmtXML;


        /// <summary>
        ///检查费
        /// </summary>
        public string m_strCheckAmtXML;


        /// <summary>
        ///麻醉费
        /// </summary>
        public string m_strAnaethesiaAmtXML;


        /// <summary>
        ///婴儿费
        /// </summary>
        public string m_strBabyAmtXML;


        /// <summary>
        ///陪护费
        /// </summary>
        public string m_strAccompanyAmtXML;


        /// <summary>
        ///其他1
        /// </summary>
        public string m_strOtherAmt1XML;


        /// <summary>
        ///其他2
        /// </summary>
        public string m_strOtherAmt2XML;


        /// <summary>
        ///其他3
        /// </summary>
        public string m_strOtherAmt3XML;


        /// <summary>
        ///何次
        /// </summary>
        public string m_strFollow_WeekXML;


        /// <summary>
        ///月
        /// </summary>
        public string m_strFollow_MonthXML;


        /// <summary>
        ///年限
        /// </summary>
        public string m_strFollow_YearXML;


        /// <summary>
        ///血型
        /// </summary>
        public string m_strBloodTypeXML;


        /// <summary>
        ///红细胞
        /// </summary>
        public string m_strRBCXML;


        /// <summary>
        ///血小板
        /// </summary>
        public string m_strPLTXML;


        /// <summary>
        ///血浆
        /// </summary>
        public string m_strPlasmXML;


        /// <summary>
        ///全血
        /// </summary>
        public string m_strWholeBloodXML;


        /// <summary>
        ///其他
        /// </summary>
        public string m_strOtherBloodXML;


        /// <summary>
        ///院内会诊
        /// </summary>
        public string m_strConsultationXML;


        /// <summary>
        ///院内会诊
        /// </summary>
        public string m_strLongDistanctConsultationXML;

        //护理方式
        /// <summary>
        ///特级
        /// </summary>
        public string m_strTOPLevelXML;


        /// <summary>
        ///一级
        /// </summary>
        public string m_strNurseLevelIXML;


        /// <summary>
        ///二级
        /// </summary>
        public string m_strNurseLevelIIXML;


        /// <summary>
        ///三级
        /// </summary>
        public string m_strNurseLevelIIIXML;


        /// <summary>
        ///重症
        /// </summary>
        public string m_strICUXML;


        /// <summary>
        ///其他
        /// </summary>
        public string m_strSpecialNurseXML;


        /// <summary>
        ///医保卡号
        /// </summary>
        public string m_strInsuranceNumXML;


        /// <summary>
        ///付费方式-1	01	城镇职工基本医疗保险|2	02	城镇居民基本医疗保险|3	03	新型农村合作医疗|4	04	贫困救助|
        ///2	05	商业医疗保险|4	06	全公费|1	07	全自费|0	08	其他社会保险|	99	其 他|2	
        /// </summary>
        public string m_strModeOfPaymentXML;


        /// <summary>
        ///住院号
        /// </summary>
        public string m_strPatientHistoryNOXML;


        /// <summary>
        ///门诊ICD10
        /// </summary>
        public string m_strMZICD10;


        /// <summary>
        ///门诊ICD10
        /// </summary>
        public string m_strMAINICD10;

        /// <summary>
        ///门诊ICD10
        /// </summary>
        public string m_strMAINICD10Zhong;


        /// <summary>
        /// 是否已上交病案室,0 为否 1 为是
        /// </summary>
        public int m_intISHANDIN;

        /// <summary>
        /// 就诊流水号
        /// </summary>
        public string m_strRegisterID = string.Empty;

        /// <summary>
        /// 一级单病种及最主要诊疗措施
        /// </summary>
        public string m_strCUREAMXML = string.Empty;

        /// <summary>
        /// 附加诊断代码及名称
        /// </summary>
        public string m_strSUBSIDIARYDIAGNOSISXML = string.Empty;
    }


    /// <summary>
    /// 类型：数据信息包
    /// 对象:入院主要记录
    /// </summary>
    [Serializable]
    public class clsInHjalririaMainRecord_YXContent
    {
        #region 字段定义
        /// <summary>
        /// 就诊流水号
        /// </summary>
        public string m_strRegisterID;

        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime m_strChuShengData;

        /// <summary>
        /// 国籍
        /// </summary>
        public string m_strGuoJi;

        /// <summary>
        /// 省市
        /// </summary>
        public string m_strShengShi;

        /// <summary>
        /// 职业
        /// </summary>
        public string m_strFenvelioYe;

        /// <summary>
        /// 民族
        /// </summary>
        public string m_strMingZhu;

        /// <summary>
        /// 婚姻
        /// </summary>
        public string m_strHunYin;

        /// <summary>
        /// 电话
        /// </summary>
        public string m_strDianHua;

        /// <summary>
        /// 省份证件号
        /// </summary>
        public string m_strShengFenID;

        /// <summary>
        /// 出生地
        /// </summary>
        public string m_strChuShenDi;

        /// <summary>
        /// 工作单位
        /// </summary>
        public string m_strGongZuoDanWei;

        /// <summary>
        /// 单位地址
        /// </summary>
        public string m_strDanWeiDiFenvelio;

        /// <summary>
        /// 单位邮编
        /// </summary>
        public string m_strDanWeiYouBian;

        /// <summary>
        /// 户籍住所
        /// </summary>
        public string m_strHuKouZhuFenvelio;

        /// <summary>
        /// 户籍邮编
        /// </summary>
        public string m_strHuKouYouBian;

        /// <summary>
        /// 联系人姓名
        /// </summary>
        public string m_strLianXiRenName;

        /// <summary>
        /// 关系
        /// </summary>
        public string m_strLianXiRenGuanXi;

        /// <summary>
        /// 联系人电话
        /// </summary>
        public string m_strLianXiRenDianHua;

        /// <summary>
        /// 联系人地址
        /// </summary>
        public string m_strLianXiRenDiFenvelio;

        /// <summary>
        /// 病历号
        /// </summary>
        public string m_strBingLiHao;

        /// <summary>
        /// 输液
        /// </summary>
        public string m_strShuYe;

        /// <summary>
        /// 外院治疗
        /// </summary>
        public string m_strWaiYaunFenvelioLiao;

        /// <summary>
        /// 住院途径
        /// </summary>
        public string m_strRuYuanTuJing;

        /// <summary>
        /// 中药制剂
        /// </summary>
        public string m_strZhongYaoFenvelioJi;

        /// <summary>
        /// 治疗类别
        /// </summary>
        public string m_strFenvelioLiaoLeiBie;

        /// <summary>
        /// 出院方式
        /// </summary>
        public string m_strChuYuanFangShi;

        /// <summary>
        /// 手术
        /// </summary>
        public string m_strShouShu;

        /// <summary>
        /// 资料
        /// </summary>
        public string m_strZiLiao;

        /// <summary>
        /// 检查
        /// </summary>
        public string m_strJianCha;

        /// <summary>
        /// 诊断
        /// </summary>
        public string m_strZDuan;

          /// <summary>
        /// 死亡
        /// </summary>
        public string m_strSiWang; 

       /// <summary>
        /// 死亡
        /// </summary>
        public string m_strSiWangTime;

        /// <summary>
        /// 医保流水号
        /// </summary>
        public string m_strInPatientID;

        /// <summary>
        /// 住院日期
        /// </summary>
        public string m_strInPatientDate;

        /// <summary>
        /// 建档日期
        /// </summary>
        public string m_strOpenDate;

        /// <summary>
        /// 最后修改日期
        /// </summary>
        public string m_strLastModifyDate;

        /// <summary>
        /// 最后修改人
        /// </summary>
        public string m_strLastModifyUserID;

        //[1]停用日期
        /// <summary>
        /// 停用日期
        /// </summary>
        public string m_strDeActivedDate;

        //[2]停用操作员
        /// <summary>
        /// 停用操作员
        /// </summary>
        public string m_strDeActivedOperatorID;

        //[3]状态
        /// <summary>
        /// 状态
        /// </summary>
        public string m_strStatus;

        /// <summary>
        /// 入院诊断（出院情况）
        /// </summary>
        public string m_strDiagnosis;

        /// <summary>
        /// 入院诊断（出院情况）
        /// </summary>
        public string m_strDiagnosiszhong;

        /// <summary>
        /// 入院诊断
        /// </summary>
        public string m_strInHjalririaDiagnosis;

        /// <summary>
        /// 医师
        /// </summary>
        public string m_strDoctor;

        /// <summary>
        /// 医师(名称)
        /// </summary>
        public string m_strDoctorName;

        /// <summary>
        /// 出生地
        /// </summary>
        public string m_strBirthPlace;

        /// <summary>
        /// 确诊日期
        /// </summary>
        public string m_strConfirmDiagnosisDate;

        /// <summary>
        /// 情况入院
        /// </summary>
        public string m_strCondictionWhenIn;

        /// <summary>
        /// 主要诊断英文
        /// </summary>
        public string m_strMainDiagnosis;
        /// <summary>
        /// 主要诊断中文
        /// </summary>
        public string m_strMainDiagnosisZhong;

        /// <summary>
        /// 病发症名称
        /// </summary>
        public string m_strZYRYZD;

        /// <summary>
        /// 病发症名称
        /// </summary>
        public string m_strZYRYZD10;

        /// <summary>
        /// 功能名称
        /// </summary>
        public string m_strXYRYZD;

        /// <summary>
        /// 功能名称
        /// </summary>
        public string m_strXYRYZD10;

        /// <summary>
        /// 西医入院情况
        /// </summary>
        public string m_strGRMC;

        /// <summary>
        /// 西医入院情况
        /// </summary>
        public string m_strGRMC10;


        /// <summary>
        /// 中医入院情况
        /// </summary>
        public string m_strBFZMC;

        /// <summary>
        /// 中医入院情况
        /// </summary>
        public string m_strBFZMC10;


        /// <summary>
        /// 主要情况顺序
        /// </summary>
        public string m_strMainConditionSeq;

        /// <summary>
        /// 主要情况顺序(中文)
        /// </summary>
        public string m_strMainConditionSeqZhong;

        /// <summary>
        /// 主要诊断ICD
        /// </summary>
        public string m_strICD_10OfMain;

        /// <summary>
        /// 主要诊断ICD
        /// </summary>
        public string m_strICD_10OfMainZhong;

        /// <summary>
        /// 主症
        /// </summary>
        public string m_strZhuZheng;

        /// <summary>
        /// 主症顺序
        /// </summary>
        public string m_strZhuZhengSeq;

        /// <summary>
        /// 主症ICD
        /// </summary>
        public string m_strZhuZhengICD;

        /// <summary>
        /// 诊断什么
        /// </summary>
        public string m_strZDSS;

        /// <summary>
        /// 诊断什么
        /// </summary>
        public string m_strZDSS10;

        /// <summary>
        /// 感染部位诊断
        /// </summary>
        public string m_strInfectionDiagnosis;

        /// <summary>
        /// 感染部位情况顺序
        /// </summary>
        public string m_strInfectionCondictionSeq;

        /// <summary>
        /// 感染部位ICD
        /// </summary>
        public string m_strICD_10OfInfection;

        /// <summary>
        /// 病理诊断
        /// </summary>
        public string m_strPathologyDiagnosis;

        /// <summary>
        /// 细菌标本
        /// </summary>
        public string m_strScacheSource;

        /// <summary>
        /// 阴性
        /// </summary>
        public string m_strSensitive;

        /// <summary>
        /// 乙肝
        /// </summary>
        public string m_strHbsAg;

        /// <summary>
        /// 丙肝
        /// </summary>
        public string m_strHCV_Ab;

        /// <summary>
        /// 爱滋病
        /// </summary>
        public string m_strHIV_Ab;

        /// <summary>
        ///门诊与出院符合性
        /// </summary>
        public string m_strAccordWithOutHjalriria;

        /// <summary>
        ///入院与出院符合性
        /// </summary>
        public string m_strAccordInWithOut;

        /// <summary>
        ///门诊与出院符合性
        /// </summary>
        public string m_strAccordWithOutHjalririaZhong;

        /// <summary>
        ///入院与出院符合性
        /// </summary>
        public string m_strAccordInWithOutZhong;

        /// <summary>
        ///危重的品种
        /// </summary>
        public string m_strWeiZhong;

        /// <summary>
        ///危重的品种顺序
        /// </summary>
        public string m_strJiZheng;

        /// <summary>
        ///危重的品种顺序
        /// </summary>
        public string m_strYiNan;

        /// <summary>
        ///危重的品种顺序
        /// </summary>
        public string m_strFangFa;

        /// <summary>
        ///术前与术后
        /// </summary>
        public string m_strAccordBeforeOperationWithAfter;

        /// <summary>
        ///临床与病理符合性
        /// </summary>
        public string m_strAccordClinicWithPathology;

        /// <summary>
        ///放射影像与病理符合性
        /// </summary>
        public string m_strAccordRadiateWithPathology;

        /// <summary>
        ///抢救次数
        /// </summary>
        public string m_strSalveTimes;

        /// <summary>
        ///抢救成功
        /// </summary>
        public string m_strSalveSuccess;

        /// <summary>
        ///主任医师
        /// </summary>
        public string m_strDirectorDt;

        /// <summary>
        ///主任医师
        /// </summary>
        public string m_strSubDirectorDt;

        /// <summary>
        ///主治医师
        /// </summary>
        public string m_strDt;

        /// <summary>
        ///住院医师
        /// </summary>
        public string m_strInHjalririaDt;

        /// <summary>
        ///进修医师
        /// </summary>
        public string m_strAttendInForAdvancesStudyDt;

        /// <summary>
        ///研究生医师
        /// </summary>
        public string m_strGraduateStudentIntern;

        /// <summary>
        ///实习医师
        /// </summary>
        public string m_strIntern;

        /// <summary>
        ///编号员
        /// </summary>
        public string m_strCoder;

        /// <summary>
        ///质控医生
        /// </summary>
        public string m_strQCDt;

        /// <summary>
        ///质控码
        /// </summary>
        public string m_strQCNurse;

        /// <summary>
        ///主任医师
        /// </summary>
        public string m_strDirectorDtName;

        /// <summary>
        ///主任医师
        /// </summary>
        public string m_strSubDirectorDtName;

        /// <summary>
        ///主治医师
        /// </summary>
        public string m_strDtName;

        /// <summary>
        ///住院医师
        /// </summary>
        public string m_strInHjalririaDtName;

        /// <summary>
        ///进修医师
        /// </summary>
        public string m_strAttendInForAdvancesStudyDtName;

        /// <summary>
        ///研究生医师
        /// </summary>
        public string m_strGraduateStudentInternName;

        /// <summary>
        ///实习医师
        /// </summary>
        public string m_strInternName;

        /// <summary>
        ///编号员
        /// </summary>
        public string m_strCoderName;

        /// <summary>
        ///质控医生
        /// </summary>
        public string m_strQCDtName;

        /// <summary>
        ///质控码
        /// </summary>
        public string m_strQCNurseName;

        /// <summary>
        ///手术
        /// </summary>
        public string m_strOperation;

        /// <summary>
        ///婴儿
        /// </summary>
        public string m_strBaby;

        /// <summary>
        ///化疗
        /// </summary>
        public string m_strChemotherapy;

        /// <summary>
        ///质量证明
        /// </summary>
        public string m_strQuality;

        /// <summary>
        ///质控时间
        /// </summary>
        public string m_strQCTime;

        /// <summary>
        ///总费用
        /// </summary>
        public string m_strTotalAmt;

        /// <summary>
        ///床位费
        /// </summary>
        public string m_strBedAmt;

        /// <summary>
        ///护理费
        /// </summary>
        public string m_strNurseAmt;

        /// <summary>
        ///西医项
        /// </summary>
        public string m_strWMAmt;

        /// <summary>
        ///西成药
        /// </summary>
        public string m_strCMFinishedAmt;

        /// <summary>
        ///中成药
        /// </summary>
        public string m_strCMSemiFinishedAmt;

        /// <summary>
        ///放射费
        /// </summary>
        public string m_strRadiationAmt;

        /// <summary>
        ///化验费
        /// </summary>
        public string m_strAssayAmt;

        /// <summary>
        ///吸氧费
        /// </summary>
        public string m_strO2Amt;

        /// <summary>
        ///血费
        /// </summary>
        public string m_strBloodAmt;

        /// <summary>
        ///治疗费
        /// </summary>
        public string m_strTreatmentAmt;

        /// <summary>
        ///手术费
        /// </summary>
        public string m_strOperationAmt;

        /// <summary>
        ///接生费
        /// </summary>
        public string m_strDeliveryChildAmt;

        /// <summary>
        ///检查费
        /// </summary>
        public string m_strCheckAmt;

        /// <summary>
        ///麻醉费
        /// </summary>
        public string m_strAnaethesiaAmt;

        /// <summary>
        ///婴儿费
        /// </summary>
        public string m_strBabyAmt;

        /// <summary>
        ///陪护费
        /// </summary>
        public string m_strAccompanyAmt;

        /// <summary>
        ///其他1
        /// </summary>
        public string m_strOtherAmt1;

        /// <summary>
        ///其他2
        /// </summary>
        public string m_strOtherAmt2;

        /// <summary>
        ///其他3
        /// </summary>
        public string m_strOtherAmt3;
        /// <summary>
        ///否
        /// </summary>
        public string m_strCorpseCheck;

        /// <summary>
        ///首次
        /// </summary>
        public string m_strFirstCase;

        /// <summary>
        ///科研
        /// </summary>
        public string m_strKYBL;

        /// <summary>
        ///彩色多普勒
        /// </summary>
        public string m_strcan;

        /// <summary>
        ///彩色多普勒
        /// </summary>
        public string m_strReport;

        /// <summary>
        ///随访
        /// </summary>
        public string m_strFollow;

        /// <summary>
        ///何次
        /// </summary>
        public string m_strFollow_Week;

        /// <summary>
        ///月
        /// </summary>
        public string m_strFollow_Month;

        /// <summary>
        ///年限
        /// </summary>
        public string m_strFollow_Year;

        /// <summary>
        ///科研学习病例
        /// </summary>
        public string m_strModelCase;

        /// <summary>
        ///血型
        /// </summary>
        public string m_strBloodType;

        /// <summary>
        ///RH
        /// </summary>
        public string m_strBloodRh;

        /// <summary>
        ///输血反应
        /// </summary>
        public string m_strBloodTransActoin;
 
        /// <summary>
        ///AB
        /// 红细胞
        /// </summary>
        public string m_strRBC;

        /// <summary>
        ///血小板
        /// </summary>
        public string m_strPLT;

        /// <summary>
        ///血浆
        /// </summary>
        public string m_strPlasm;

        /// <summary>
        ///全血
        /// </summary>
        public string m_strWholeBlood;

        /// <summary>
        ///其他
        /// </summary>
        public string m_strOtherBlood;

        /// <summary>
        ///院内会诊
        /// </summary>
        public string m_strConsultation;

        /// <summary>
        ///院内会诊
        /// </summary>
        public string m_strLongDistanctConsultation;

        //护理方式
        /// <summary>
        ///特级
        /// </summary>
        public string m_strTOPLevel;

        /// <summary>
        ///一级
        /// </summary>
        public string m_strNurseLevelI;

        /// <summary>
        ///二级
        /// </summary>
        public string m_strNurseLevelII;

        /// <summary>
        ///三级
        /// </summary>
        public string m_strNurseLevelIII;

        /// <summary>
        ///重症
        /// </summary>
        public string m_strICU;

        /// <summary>
        ///其他
        /// </summary>
        public string m_strSpecialNurse;


        /// <summary>
        ///医保
        /// </summary>
        public string m_strInsuranceNum;

        /// <summary>
        ///付费方式
        /// </summary>
        public string m_strModeOfPayment;


        /// <summary>
        ///住院号
        /// </summary>
        public string m_strPatientHistoryNO;

        /// <summary>
        ///门诊就诊时间
        /// </summary>
        public string m_strOutPatientDate;

        

        /// <summary>
        /// 一级单病种及最主要诊疗措施
        /// </summary>
        public string m_strCUREAMT = string.Empty;

       

        /// <summary>
        /// 单病种类型 A 单病种异常环节无或有可以不填 B 单病种异常环节为有必填 C 非单病种
        /// </summary>
        public string m_strSingleDiseaseType = string.Empty;

        /// <summary>
        /// 附加诊断代码及名称
        /// </summary>
        public string m_strSUBSIDIARYDIAGNOSIS = string.Empty;

        /// <summary>
        /// 附加诊断代码及名称
        /// </summary>
        public string m_strICDOFSUBSIDIARYDIAGNOSIS = string.Empty;

        /// <summary>
        /// 附加诊断代码及当前附加诊断下标
        /// </summary>
        public string m_strSUBSIDIARYDIAGNOSISSEQ = string.Empty;     
        
        #endregion        
    }

    [Serializable]
    public class clsInHjalririaMainRecord_YXDiagnosis
    {
        /// <summary>
        /// [0]注册Id
        /// </summary>
        public string m_strRegisterID;

        /// <summary>
        /// [1]医保流水号
        /// </summary>
        public string m_strINPATIENTID;

        /// <summary>
        /// [2]住院日期
        /// </summary>
        public string m_strINPATIENTDATE;

        /// <summary>
        /// [3]建档日期
        /// </summary>
        public string m_strOPENDATE;


        /// <summary>
        /// [4]最后修改日期
        /// </summary>
        public string m_strLASTMODIFYDATE;

        /// <summary>
        /// [5]最后修改用户名
        /// </summary>
        public string m_strLASTMODIFYUSERID;

        /// <summary>
        /// [6]停用日期
        /// </summary>
        public string m_strDEACTIVEDDATE;

        /// <summary>
        /// [7]停用操作人ID
        /// </summary>
        public string m_strDEACTIVEDOPERATORID;

        /// <summary>
        /// [8]序号ID
        /// </summary>
        public string m_strSEQID;

        /// <summary>
        /// [9]诊断类型
        /// </summary>
        public string m_strDIAGNOSISTYPE;                      

        /// <summary>
        /// [10]ICD10
        /// </summary>
        public string m_strICD10;

        /// <summary>
        /// [11]结果
        /// </summary>
        public string m_strRESULT;

        /// <summary>
        /// [12]诊断
        /// </summary>
        public string m_strDIAGNOSIS;

        
    }

    /// <summary>
    /// 类型：数据信息包
    /// 对象:入院主要记录
    /// </summary>
    [Serializable]
    public class clsInHjalririaMainRecord_YXCollection
    {
        /// <summary>
        /// 主记录数据
        /// </summary>
        public clsInHjalririaMainRecord_YX m_objMain;

        /// <summary>
        /// 记录单
        /// </summary>
        public clsInHjalririaMainRecord_YXContent m_objContent;

        /// <summary>
        /// 记录单细表数组
        /// </summary>
        public clsInHjalririaMainRecord_YXDiagnosis[] m_objDiagnosisArr;                
    }
}
