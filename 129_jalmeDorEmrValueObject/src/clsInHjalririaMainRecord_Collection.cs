using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Emr.ValueObject
{
    #region 病案归档_出院患者总数_新 主集合对象

    /// <summary>
    /// 病案归档_出院患者总数_新 主集合对象
    /// </summary>
    [System.Serializable]
    public class clsInHjalririaMainRecord_Collection
    {
        #region 公共属性

        /// <summary>
        /// Every part starts null. Main and Content are single objects and the rest are arrays, so
        /// check each one for null before use.
        /// </summary>
        public clsInHjalririaMainRecord_Main m_objMain = null;

        public clsInHjalririaMainRecord_Content m_objContent = null;

        /// <summary>
        /// These arrays are null, not empty, until filled. Loops over them must guard against null.
        /// </summary>
        public clsInHjalririaMainRecord_Operation[] m_objOperationArr = null;

        public clsInHjalririaMainRecord_Baby[] m_objBabyArr = null;

        public clsInHjalririaMainRecord_Chemotherapy[] m_objChemotherapyArr = null;

        public clsInHjalririaMainRecord_ICU[] m_objICUArr = null;

        public clsInHjalririaMainRecord_Diagnosis[] m_objDiagnosisArr = null;

        #endregion 公共属性
    }
    #endregion

    #region 病案归档_出院患者总数_新 病案录入_主要病历内容 （表：PATMASTERRECORD）

    /// <summary>
    /// 病案归档_出院患者总数_新 病案录入_主要病历内容 （表：PATMASTERRECORD）
    /// </summary>
    [System.Serializable]
    public class clsInHjalririaMainRecord_Main
    {
        /// <summary>
        /// 病历号
        /// </summary>
        public string m_strBingLiHaoXML;

        /// <summary>
        /// Fields from here through m_strSensitivecheckXML have no initializer and are null until
        /// set. Fields from m_strRegisterID on start as string.Empty. When testing for a missing
        /// value, check for both null and empty.
        /// </summary>
        public string m_strShuYeXML;

        /// <summary>
        /// The XML suffix marks XML text kept as a plain string. This class does not parse or check
        /// it.
        /// </summary>
        public string m_strWaiYaunFenvelioLiaoXML;

        /// <summary>
        /// 入院途径
        /// </summary>
        public string m_strRuYuanTuJingXML;

        public string m_strZhongYaoFenvelioJiXML;

        /// <summary>
        /// 治疗类别
        /// </summary>
        public string m_strFenvelioLiaoLeiBieXML;

        /// <summary>
        /// 出院方式
        /// </summary>
        public string m_strChuYuanFangShiXML;

        /// <summary>
        /// 是否有手术 
        /// </summary>
        public string m_strShouShuXML;

        public string m_strZiLiaoXML;

        public string m_strJianChaXML;

        public string m_strZDuanXML;

        /// <summary>
        /// 是否死亡
        /// </summary>
        public string m_strSiWangXML;

        /// <summary>
        /// 死亡时间
        /// </summary>
        public string m_strDeathTime;

        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInPatientID;

        /// <summary>
        /// 入院时间
        /// </summary>
        public string m_strInPatientDate;

        /// <summary>
        /// Dates in this class are strings, not DateTime, including this one, m_strInPatientDate
        /// and m_strDeathTime. Parse them before comparing or sorting.
        /// </summary>
        public string m_strOpenDate;

        /// <summary>
        /// 记录员
        /// </summary>
        public string m_strCreateUserID;

        /// <summary>
        /// Status is a string, so compare the codes 0, 3 and 9 from the m_strStatus comment as
        /// text, for example "9", not the number 9. This deactivation date goes with
        /// m_strDeActivedOperatorID.
        /// </summary>
        public string m_strDeActivedDate;

        /// <summary>
        /// 作废人
        /// </summary>
        public string m_strDeActivedOperatorID;

        /// <summary>
        /// 状态为0查阅3归档9作废
        /// </summary>
        public string m_strStatus;

        /// <summary>
        /// 出院疾病名称（诊断）
        /// </summary>
        public string m_strDiagnosisXML;

        /// <summary>
        /// 出院中医疾病名称（中医诊断）
        /// </summary>
        public string m_strDiagnosiszhongXML;

        /// <summary>
        /// 入院诊断疾病名称
        /// </summary>
        public string m_strInHjalririaDiagnosisXML;

        /// <summary>
        /// 主要诊断疾病名称
        /// </summary>
        public string m_strMainDiagnosisXML;

        /// <summary>
        /// 主要诊断疾病名称中医
        /// </summary>
        public string m_strMainDiagnosisZhongXML;

        /// <summary>
        /// Each field with a 10 in its name sits beside a twin without it, such as BFZMC10 and
        /// BFZMC. Keep both members of a pair in step when adding or mapping fields.
        /// </summary>
        public string m_strBFZMC10XML;

        public string m_strBFZMCXML;

        public string m_strGRMC10XML;

        public string m_strGRMCXML;

        /// <summary>
        /// The XYRYZD and ZYRYZD fields follow the same pairing, each 10 field first and its twin
        /// second.
        /// </summary>
        public string m_strXYRYZD10XML;

        public string m_strXYRYZDXML;

        public string m_strZYRYZD10XML;

        public string m_strZYRYZDXML;

        /// <summary>
        /// ZDSS is the last of these pairs. Its 10 field comes first, like the pairs above.
        /// </summary>
        public string m_strZDSS10XML;

        public string m_strZDSSXML;

        /// <summary>
        /// 主要诊断之ICD 拼音-原bianhao151
        /// </summary>
        public string m_strICD_10OfMainXML;

        /// <summary>
        /// 主症之ICD 拼音-原bianhao152
        /// </summary>
        public string m_strICD_10OfZHUZHENGXML;

        /// <summary>
        /// 主病之ICD 拼音-原bianhao153
        /// </summary>
        public string m_strICD_10OfZHUBINGXML;

        /// <summary>
        /// 感染性疾病 拼音-原bianhao84
        /// </summary>
        public string m_strInfectionDiagnosisXML;

        /// <summary>
        /// 感染性疾病之ICD 拼音-原bianhao147
        /// </summary>
        public string m_strICD_10OfInfectionXML;

        /// <summary>
        /// 病理诊断
        /// </summary>
        public string m_strPathologyDiagnosisXML;

        /// <summary>
        /// 病理诊断信息来源-原bianhao79
        /// </summary>
        public string m_strScacheSourceXML;

        /// <summary>
        /// 药物过敏试验 拼音-原bianhao132
        /// </summary>
        public string m_strSensitiveXML;

        /// <summary>
        /// 乙肝表面抗原
        /// </summary>
        public string m_strHbsAgXML;

        /// <summary>
        /// 丙肝抗体 拼音-原bianhao131
        /// </summary>
        public string m_strHCV_AbXML;

        /// <summary>
        /// HIV抗体 拼音-原bianhao137
        /// </summary>
        public string m_strHIV_AbXML;

        /// <summary>
        /// These two agreement fields have Zhong counterparts just after m_strReasonIn31XML.
        /// Changes to one set usually need the same change to the other.
        /// </summary>
        public string m_strAccordWithOutHjalririaXML;

        public string m_strAccordInWithOutXML;

        /// <summary>
        /// 与病理不符的原因属于 拼音-原bianhao129
        /// </summary>
        public string m_strReasonIn31XML;

        public string m_strAccordWithOutHjalririaZhongXML;

        public string m_strAccordInWithOutZhongXML;

        /// <summary>
        /// 危重症总天数 拼音-原bianhao122
        /// </summary>
        public string m_strWeiZhongXML;

        public string m_strJiZhengXML;

        /// <summary>
        /// 疑难病种 拼音-原bianhao95
        /// </summary>
        public string m_strYiNanXML;

        /// <summary>
        /// 辨证施护方法 拼音-原bianhao100
        /// </summary>
        public string m_strFangFaXML;

        /// <summary>
        /// This field goes with m_strZhuZhengICDS below, which has no XML suffix. It also relates
        /// to m_strICD_10OfZHUZHENGXML above. Do not assume the two ZhuZheng fields share a format.
        /// </summary>
        public string m_strZhuZhengXML;

        public string m_strZhuZhengICDS;

        /// <summary>
        /// 术前术后是否符合-原bianhao110
        /// </summary>
        public string m_strAccordBeforeOperationWithAfterXML;

        /// <summary>
        /// 临床与病理是否符合-原bianhao144
        /// </summary>
        public string m_strAccordClinicWithPathologyXML;

        /// <summary>
        /// 放疗与病理是否符合-原bianhao146
        /// </summary>
        public string m_strAccordRadiateWithPathologyXML;

        /// <summary>
        /// 抢救 次数-原bianhao125 拼音
        /// </summary>
        public string m_strSalveTimesXML;

        /// <summary>
        /// 抢救 成功次数 拼音-原bianhao126
        /// </summary>
        public string m_strSalveSuccessXML;

        /// <summary>
        /// gy 拼音-原bianhao115
        /// </summary>
        public string m_strOriginalDiseaseGyXML;

        /// <summary>
        /// 次数 拼音-原bianhao116
        /// </summary>
        public string m_strOriginalDiseaseTimesXML;

        /// <summary>
        /// 天数 拼音-原bianhao117
        /// </summary>
        public string m_strOriginalDiseaseDaysXML;

        /// <summary>
        /// gy 拼音-原bianhao118
        /// </summary>
        public string m_strLymphGyXML;

        /// <summary>
        /// 次数 拼音-原bianhao119
        /// </summary>
        public string m_strLymphTimesXML;

        /// <summary>
        /// 天数 拼音-原bianhao120
        /// </summary>
        public string m_strLymphDaysXML;

        /// <summary>
        /// gy 拼音-原bianhao121
        /// </summary>
        public string m_strMetastasisGyXML;

        /// <summary>
        /// 次数 拼音-原bianhao122
        /// </summary>
        public string m_strMetastasisTimesXML;

        /// <summary>
        /// 天数 拼音-原bianhao123
        /// </summary>
        public string m_strMetastasisDaysXML;

        /// <summary>
        /// 总金额 拼音-原bianhao155
        /// </summary>
        public string m_strTotalAmtXML;

        /// <summary>
        /// 床位费金额 拼音-原bianhao36
        /// </summary>
        public string m_strBedAmtXML;

        /// <summary>
        /// 护理费金额 拼音-原bianhao37
        /// </summary>
        public string m_strNurseAmtXML;

        /// <summary>
        /// 西药费金额 拼音-原bianhao51
        /// </summary>
        public string m_strWMAmtXML;

        /// <summary>
        /// All amount fields are XML strings, not numbers. This class does not check that the parts
        /// add up to m_strTotalAmtXML, so any total check falls to the code that reads them.
        /// </summary>
        public string m_strCMFinishedAmtXML;

        public string m_strCMSemiFinishedAmtXML;

        public string m_strRadiationAmtXML;

        public string m_strAssayAmtXML;

        public string m_strO2AmtXML;

        /// <summary>
        /// 血费金额 拼音-原bianhao68
        /// </summary>
        public string m_strBloodAmtXML;

        public string m_strTreatmentAmtXML;

        public string m_strOperationAmtXML;

        public string m_strDeliveryChildAmtXML;

        public string m_strCheckAmtXML;

        public string m_strAnaethesiaAmtXML;

        public string m_strBabyAmtXML;

        public string m_strAccompanyAmtXML;

        /// <summary>
        /// The other amounts are three numbered slots, 1 to 3, with nothing to tell them apart but
        /// the number.
        /// </summary>
        public string m_strOtherAmt1XML;

        public string m_strOtherAmt2XML;

        public string m_strOtherAmt3XML;

        /// <summary>
        /// The follow-up period is split across three separate strings: this week field,
        /// m_strFollow_MonthXML and m_strFollow_YearXML. Read all three to get the full value.
        /// </summary>
        public string m_strFollow_WeekXML;

        public string m_strCanNameXML;

        /// <summary>
        /// 拼音-原bianhao158
        /// </summary>
        public string m_strIllnameXML;

        /// <summary>
        /// 拼音-原bianhao162
        /// </summary>
        public string m_strFollow_MonthXML;

        /// <summary>
        /// 拼音-原bianhao166
        /// </summary>
        public string m_strFollow_YearXML;

        /// <summary>
        /// ABO血型 拼音-原bianhao70
        /// </summary>
        public string m_strBloodTypeXML;

        /// <summary>
        /// 红细胞 拼音-原bianhao71
        /// </summary>
        public string m_strRBCXML;

        /// <summary>
        /// 血小板 拼音-原bianhao72
        /// </summary>
        public string m_strPLTXML;

        /// <summary>
        /// 血浆 拼音-原bianhao73
        /// </summary>
        public string m_strPlasmXML;

        /// <summary>
        /// 全血 拼音-原bianhao77
        /// </summary>
        public string m_strWholeBloodXML;

        /// <summary>
        /// 其他 拼音-原bianhao78
        /// </summary>
        public string m_strOtherBloodXML;

        /// <summary>
        /// 会诊
        /// </summary>
        public string m_strConsultationXML;

        /// <summary>
        /// 远程会诊
        /// </summary>
        public string m_strLongDistanctConsultationXML;

        /// <summary>
        /// 特级护理 拼音-原bianhao106
        /// </summary>
        public string m_strTOPLevelXML;

        /// <summary>
        /// 一级护理 拼音-原bianhao107
        /// </summary>
        public string m_strNurseLevelIXML;

        /// <summary>
        /// 二级护理 拼音-原bianhao108
        /// </summary>
        public string m_strNurseLevelIIXML;

        /// <summary>
        /// 三级护理 拼音-原bianhao109
        /// </summary>
        public string m_strNurseLevelIIIXML;

        /// <summary>
        /// 拼音-原bianhao110
        /// </summary>
        public string m_strICUXML;

        /// <summary>
        /// 拼音-原bianhao111
        /// </summary>
        public string m_strSpecialNurseXML;

        /// <summary>
        /// 拼音-原bianhao112
        /// </summary>
        public string m_strInsuranceNumXML;

        /// <summary>
        /// 拼音-原bianhao113
        /// </summary>
        public string m_strModeOfPaymentXML;

        /// <summary>
        /// 拼音-原bianhao114
        /// </summary>
        public string m_strPatientHistoryNOXML;

        /// <summary>
        /// 门诊ICD-10码 拼音-原bianhao86
        /// </summary>
        public string m_strMZICD10;

        /// <summary>
        /// 门诊中医code 拼音-原bianhao87
        /// </summary>
        public string m_strMZZYICD10;

        /// <summary>
        /// 主要诊断ICD-10码 拼音-原bianhao88
        /// </summary>
        public string m_strMAINICD10;

        /// <summary>
        /// 拼音-原bianhao161
        /// </summary>
        public string m_strSelfamtXML;

        /// <summary>
        /// 拼音-原bianhao163
        /// </summary>
        public string m_strNormalServamtXML;

        /// <summary>
        /// 拼音-原bianhao164
        /// </summary>
        public string m_strNormalOpratamtXML;

        /// <summary>
        /// 拼音-原bianhao165
        /// </summary>
        public string m_strbinglizdamtXML;

        /// <summary>
        /// 拼音-原bianhao167
        /// </summary>
        public string m_strlabzdamtXML;

        /// <summary>
        /// 拼音-原bianhao168
        /// </summary>
        public string m_strimagezdamtXML;

        /// <summary>
        /// 拼音-原bianhao169
        /// </summary>
        public string m_strzdprojectamtXML;

        /// <summary>
        /// 拼音-原bianhao170
        /// </summary>
        public string m_strnonoprationamtXML;

        /// <summary>
        /// 拼音-原bianhao171
        /// </summary>
        public string m_strwulizhiliaoamtXML;

        /// <summary>
        /// 拼音-原bianhao172
        /// </summary>
        public string m_strOperationtreatamtXML;

        /// <summary>
        /// 拼音-原bianhao173
        /// </summary>
        public string m_strmazuiamtXML;

        /// <summary>
        /// 拼音-原bianhao174
        /// </summary>
        public string m_strkangfuamtXML;

        /// <summary>
        /// 拼音-原bianhao175
        /// </summary>
        public string m_strzhongyiamtXML;

        /// <summary>
        /// 拼音-原bianhao176
        /// </summary>
        public string m_strxiyaoamtXML;

        /// <summary>
        /// 拼音-原bianhao177
        /// </summary>
        public string m_strkangjunyaoamtXML;

        /// <summary>
        /// 拼音-原bianhao178
        /// </summary>
        public string m_strzhongchengamtXML;

        /// <summary>
        /// 拼音-原bianhao179
        /// </summary>
        public string m_strzhongcaoamtXML;

        /// <summary>
        /// 原bianhao180
        /// </summary>
        public string m_strbaidanbaiamtXML;

        /// <summary>
        /// 拼音-原bianhao181
        /// </summary>
        public string m_strqiudanbaiamtXML;

        /// <summary>
        /// 拼音-原bianhao182
        /// </summary>
        public string m_strningxueyinziamtXML;

        /// <summary>
        /// 拼音-原bianhao183
        /// </summary>
        public string m_strsellamtXML;

        /// <summary>
        /// 拼音-原bianhao184
        /// </summary>
        public string m_strOneCheckamtXML;

        /// <summary>
        /// 拼音-原bianhao185
        /// </summary>
        public string m_strOneTreatamtXML;

        /// <summary>
        /// 拼音-原bianhao186
        /// </summary>
        public string m_strOneOperationamtXML;

        /// <summary>
        /// 拼音-原bianhao187
        /// </summary>
        public string m_strZYZDamtXML;

        /// <summary>
        /// 拼音-原bianhao189
        /// </summary>
        public string m_strZYZLamtXML;

        /// <summary>
        /// 拼音-原bianhao190
        /// </summary>
        public string m_strZYWZamtXML;

        /// <summary>
        /// 拼音-原bianhao191
        /// </summary>
        public string m_strZYGSamtXML;

        /// <summary>
        /// 拼音-原bianhao192
        /// </summary>
        public string m_strZCYJFamtXML;

        /// <summary>
        /// 拼音-原bianhao193
        /// </summary>
        public string m_strZYTNamtXML;

        /// <summary>
        /// 拼音-原bianhao194
        /// </summary>
        public string m_strZYGCamtXML;

        /// <summary>
        /// 拼音-原bianhao195
        /// </summary>
        public string m_strZYTSamtXML;

        /// <summary>
        /// 拼音-原bianhao196
        /// </summary>
        public string m_strZYTSTPamtXML;

        /// <summary>
        /// 拼音-原bianhao197
        /// </summary>
        public string m_strBZSSamtXML;

        /// <summary>
        /// 拼音-原bianhao198
        /// </summary>
        public string m_strZYZJamtXML;

        /// <summary>
        /// 拼音-原bianhao199
        /// </summary>
        public string m_strZYBZLamtXML;

        /// <summary>
        /// 拼音-原bianhao200
        /// </summary>
        public string m_strZYBZLZHZamtXML;

        /// <summary>
        /// 主要诊断ICD-10码 拼音-原bianhao188 IF
        /// </summary>
        public string m_strMAINICD10Zhong;

        /// <summary>
        /// 是否整理完成 IF-原bianhao219
        /// </summary>
        public int m_intISHANDIN;

        /// <summary>
        /// The ICU entry and exit times that follow are split into day, hour and minute strings,
        /// not one date. An entry or exit time has to be assembled from three fields before use.
        /// The vital sign and coma score entries are likewise spread over five numbered fields
        /// each. m_intISHANDIN above is the only int here and defaults to 0 when unset.
        /// </summary>
        public string m_strHealthNumXML;

        /// <summary>
        /// 拼音-原bianhao84
        /// </summary>
        public string m_strNewBornWeightXML;

        /// <summary>
        /// 拼音-原bianhao85
        /// </summary>
        public string m_strNewBornInHosWeightXML;

        /// <summary>
        /// 病理诊断之ICD 拼音-原bianhao86
        /// </summary>
        public string m_strICDofPathologicalDiagnXML;

        /// <summary>
        /// 药物过敏试验 本位值xml-85
        /// </summary>
        public string m_strSensitivecheckXML;

        /// <summary>
        /// 就诊号码    本位值xml-88
        /// </summary>
        public string m_strRegisterID = string.Empty;

        /// <summary>
        /// 手术分级    本位值xml-138
        /// </summary>
        public string m_strCUREAMXML = string.Empty;

        /// <summary>
        /// 主要诊断-副诊断    本位值xml-90
        /// </summary>
        public string m_strSUBSIDIARYDIAGNOSISXML = string.Empty;

        /// <summary>
        /// 术前手术诊断    本位值xml-91
        /// </summary>
        public string m_strSWAXCHECKXML = string.Empty;

        /// <summary>
        /// 术前手术诊断拼音    本位值xml-92
        /// </summary>
        public string m_strSWAXCHECKJBBMXML = string.Empty;

        /// <summary>
        /// 术前手术诊断编码类型    本位值xml-92
        /// </summary>
        public string m_strSWAXCHECKBLHXML = string.Empty;

        /// <summary>
        /// 术后手术诊断    本位值xml-93
        /// </summary>
        public string m_strSWAXCHECKXMLBMY = string.Empty;

        /// <summary>
        /// 术后手术诊断拼音    本位值xml-94
        /// </summary>
        public string m_strSWAXCHECKJBBMXMLBMY = string.Empty;

        /// <summary>
        /// 新生儿体检    本位值xml-97
        /// </summary>
        public string m_strNNISXML = string.Empty;

        /// <summary>
        /// 非计划在返回手术    本位值xml-105
        /// </summary>
        public string m_strRETURNSURGERYXML = string.Empty;

        /// <summary>
        /// 入ICU天    本位值xml-185
        /// </summary>
        public string m_strINDAYXML = string.Empty;

        /// <summary>
        /// 入ICU时    本位值xml-186
        /// </summary>
        public string m_strINHOURXML = string.Empty;

        /// <summary>
        /// 入ICU分    本位值xml-187
        /// </summary>
        public string m_strINMINXML = string.Empty;

        /// <summary>
        /// 出ICU天    本位值xml-188
        /// </summary>
        public string m_strOUTDAYXML = string.Empty;

        /// <summary>
        /// 出ICU时    本位值xml-189
        /// </summary>
        public string m_strOUTHOURXML = string.Empty;

        /// <summary>
        /// 出ICU分    本位值xml-190
        /// </summary>
        public string m_strOUTMINXML = string.Empty;

        /// <summary>
        /// 转入医院名称    本位值xml-191
        /// </summary>
        public string m_strRECEPTHOSNAMEXML = string.Empty;

        /// <summary>
        /// 转入ICU时生命体征第一位数    本位值xml-191
        /// </summary>
        public string m_strICUSZTS1XML = string.Empty;

        /// <summary>
        /// 转入ICU时生命体征第二位状态    本位值xml-192
        /// </summary>
        public string m_strICUSZTS2XML = string.Empty;

        /// <summary>
        /// 转入ICU时生命体征第三位数    本位值xml-193
        /// </summary>
        public string m_strICUSZTS3XML = string.Empty;

        /// <summary>
        /// 转入ICU时生命体征第四位状态    本位值xml-194
        /// </summary>
        public string m_strICUSZTS4XML = string.Empty;

        /// <summary>
        /// 转入ICU时生命体征第五位数    本位值xml-195
        /// </summary>
        public string m_strICUSZTS5XML = string.Empty;

        /// <summary>
        /// 转入ICU时格拉斯哥昏迷评分(Gca)第一位值    本位值xml-196
        /// </summary>
        public string m_strGRBW1XML = string.Empty;

        /// <summary>
        /// 转入ICU时格拉斯哥昏迷评分(Gca)第二位值    本位值xml-197
        /// </summary>
        public string m_strGRBW2XML = string.Empty;

        /// <summary>
        /// 转入ICU时格拉斯哥昏迷评分(Gca)第三位值    本位值xml-198
        /// </summary>
        public string m_strGRBW3XML = string.Empty;

        /// <summary>
        /// 转入ICU时格拉斯哥昏迷评分(Gca)第四位值    本位值xml-199
        /// </summary>
        public string m_strGRBW4XML = string.Empty;

        /// <summary>
        /// 转入ICU时格拉斯哥昏迷评分(Gca)第五位值    本位值xml-200
        /// </summary>
        public string m_strGRBW5XML = string.Empty;

        /// <summary>
        /// 预后格拉斯哥昏迷评分(Gca)第一位值    本位值xml-201
        /// </summary>
        public string m_strYYGRMC1XML = string.Empty;

        /// <summary>
        /// 预后格拉斯哥昏迷评分(Gca)第二位值    本位值xml-202
        /// </summary>
        public string m_strYYGRMC2XML = string.Empty;

        /// <summary>
        /// 预后格拉斯哥昏迷评分(Gca)第三位值    本位值xml-203
        /// </summary>
        public string m_strYYGRMC3XML = string.Empty;

        /// <summary>
        /// 预后格拉斯哥昏迷评分(Gca)第四位值    本位值xml-204
        /// </summary>
        public string m_strYYGRMC4XML = string.Empty;

        /// <summary>
        /// 预后格拉斯哥昏迷评分(Gca)第五位值    本位值xml-205
        /// </summary>
        public string m_strYYGRMC5XML = string.Empty;

        /// <summary>
        /// 入ICU时生命体征第一位状态    本位值xml-206
        /// </summary>
        public string m_strBYT1XML = string.Empty;

        /// <summary>
        /// 入ICU时生命体征第二位状态    本位值xml-207
        /// </summary>
        public string m_strBYT2XML = string.Empty;

        /// <summary>
        /// 入ICU时生命体征第三位状态    本位值xml-208
        /// </summary>
        public string m_strBYT3XML = string.Empty;

        /// <summary>
        /// 入ICU时生命体征第四位状态    本位值xml-209
        /// </summary>
        public string m_strBYT4XML = string.Empty;

        /// <summary>
        /// 入ICU时生命体征第五位状态    本位值xml-210
        /// </summary>
        public string m_strBYT5XML = string.Empty;

        /// <summary>
        /// 是否存在脏器替代治疗    本位值xml-211
        /// </summary>
        public string m_strISDORTER = string.Empty;
    }
    #endregion
}
