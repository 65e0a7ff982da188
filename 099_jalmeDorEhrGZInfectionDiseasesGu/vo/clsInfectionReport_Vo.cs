using System;

namespace jalmeDor.Ehr.GZInfectionDiseases.ValueObject
{
    /// <summary>
    /// 传染病报告卡(广州): 界面 frmInfectionRecord.m_mthGetVOFromView 填写, 中间件保存到 t_gz_infectionreport.
    /// 字段与界面赋值一一对应; 日期为空用 DateTime.MinValue / null 表示.
    /// </summary>
    [Serializable]
    public class clsInfectionReport_Vo
    {
        public long m_lngSeqId_int;
        public string m_str_activity_type_code;
        public string m_strPatientID_chr;
        public string m_strModifyID;
        public string m_strModifyName;
        public int m_intReportHasChecked_int;
        public int m_intStatus_int;
        public string m_str_RegisterID;
        public string m_strDeptID; // 科室代码
        public string m_strDeptName; // 科室名称
        public string m_strInfectionICD;
        public int m_intIllType2_int;
        public DateTime m_dtmBirthday_dat;
        public string m_intRealAge;
        public int m_intRealAgeUnit;
        public DateTime? m_dtmDieDate_dat;
        public DateTime m_dtmExamineDate_dat;
        public DateTime m_dtmIllDate_dat;
        public DateTime m_dtmReportdate_dat;
        public int m_intIllType1_int;
        public int m_intInfectionType_int;
        public string m_strInfectionType;
        public int m_intInfectioncontent_int;
        public string m_strInfectioncontent;
        public int m_intInfectionNode_int;
        public string m_strInfectionNode;
        public int m_intPatientBeyond_int;
        public string m_intPatientCareer_int;
        public string m_strPatientCareer;
        public int m_intPatientSex_int;
        public string m_strPatientSex;
        public int m_intReportType_int;
        public string m_strBackCard_vchr;
        public string m_strHosptialLinkPhone_vchar;
        public string m_strIdCard_vchr;
        public string m_strIllName_vchr;
        public string m_strPatientAddressCity_vchr;
        public string m_strPatientAddressCounty_vchr;
        public string m_strPatientAddressProvice_vchr;
        public string m_strPatientAddressRoad_vchr;
        public string m_strPatientAddressTown_vchr;
        public string m_strPatientAddressVillage_vchr;
        public string m_strPatientLinkPhone_vchr;
        public string m_strPatientName_vchr;
        public string m_strPatientParentName_vchr;
        public string m_strReMark_vchr;
        public string m_strRepordOrganize_vchr;
        public string m_strReportCode_chr;
        public string m_strReportDoctor_chr;
        public string m_strReportDoctorName;
        public string m_strWorkPlace_vchr;
        public string m_strGANRANTUJING; //感染途径
        public string m_strGANRANTUJINGQT; //感染途径其他
        public string m_strJIECHUFANGSHI; //接触方式
        public string m_strJIECHUFANGSHIQT; //接触方式其他
        public string m_strZSS_ZHUSHQIRS; //共用注射器人数
        public string m_strFHYX_FEIHUNXXW; //非婚异性性伙伴人数
        public string m_strNN_TONGXINGXXW; //同性性伙伴人数
        public string m_strSHENGZHIDAOYYT; //生殖道沙眼衣原体
        public string m_strXB_SHIYANSHIJG; //实验室检测结果
        public string m_strHBSAG_DAT;
        public DateTime? m_strYGZHENGZHUANG_DAT;
        public string m_strYGZHENGZHUANG_WU;
        public string m_strYGALT;
        public string m_strHGCIGM1JG; //核心抗体IgM1 结果
        public string m_strGANCHUANJG; //肝穿结果
        public string m_strHBS; //HBsA
        public string m_strQINMIJIECHUZZ; //亲密接触者有无症状
        public string m_strSHOUZHIZHUANGTAI; //收治状态
        public string m_strSHOUZHIJIGOU; //收治机构
        public string m_strXINGUANBEIZHU; //新冠备注
        public string m_strSHURUBINGLILX; //输入病例类型
        public string m_strORFLABCT; //ORFlabCT
        public string m_strNCT; //NCT
        public string m_strSHURULAIYUANDI; //输入来源地
        public string m_strSHURULAIYUANDIQT; //输入来源地其他
        public string m_strEducation; //文化程度
        public string m_strJCYBLY; //检出样本来源
        public string m_strJCYBLYQT; //检出样本来源其他
        public string m_strLINCHUANGYANZHONGCD; //临床严重程度
        public string m_strXINGBINGSHI; //性病史
        public string m_strMaritalStatus; //婚姻状况
        public string m_strEthnicity; //汉族
        public string m_strEthnicityQT; //民族其他
        public DateTime? m_strJCYXRQ;
        public string m_strJCYXDW; //检测阳性单位
        public string m_strSZKB_SHIYANSHIJG; //手足口病实验室检查结果
        public string m_strSZKB_QITA; //手足口病其他检测
        public string m_strSZKB_ZHONGZHENG;
    }
}
