using System;
using System.Data;
using System.EnterpriseServices;

namespace jalmeDor.Ehr.GZInfectionDiseases.Svc
{
    /// <summary>
    /// 传染病报告卡(广州)查询: 省市区街道、传染病分类字典、传染病ICD、门诊处方/住院登记的病人信息
    /// 地区表 t_gz_region: id_vchr 为行政区划代码(省 440000, 市 440100, 区 440103, 街道 440103001), parentid_vchr 为上一级;
    /// 结果第一列是本级的两位段码, 界面用省市区三段加 "000" 查街道.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsInfectionRecordSvc : jalmeDor.Valrilor.ElecHealthCode.Svc.clsSvc_ElecHealthCodeBase
    {
        [AutoComplete]
        public long m_lngGetAllProvince(out DataTable p_dtbProvince)
        {
            return m_lngQuery(@"select substr(id_vchr, 1, 2) as seg_vchr, id_vchr, code_vchr, name_vchr
                                  from t_gz_region
                                 where parentid_vchr = ?
                                 order by id_vchr", out p_dtbProvince, "0");
        }

        [AutoComplete]
        public long m_lngGetAllCity(string p_strProvinceID, out DataTable p_dtbCity)
        {
            return m_lngQuery(@"select substr(id_vchr, 3, 2) as seg_vchr, id_vchr, code_vchr, name_vchr
                                  from t_gz_region
                                 where parentid_vchr = ?
                                 order by id_vchr", out p_dtbCity, p_strProvinceID);
        }

        [AutoComplete]
        public long m_lngGetAllArea(string p_strCityID, out DataTable p_dtbArea)
        {
            return m_lngQuery(@"select substr(id_vchr, 5, 2) as seg_vchr, id_vchr, code_vchr, name_vchr
                                  from t_gz_region
                                 where parentid_vchr = ?
                                 order by id_vchr", out p_dtbArea, p_strCityID);
        }

        /// <summary>
        /// 街道: p_strCode 为省市区段码 + "000" (如 440103000), 取其前 6 位的区下的街道
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllTown(string p_strCode, out DataTable p_dtbTown)
        {
            return m_lngQuery(@"select substr(id_vchr, 7) as seg_vchr, id_vchr, code_vchr, name_vchr
                                  from t_gz_region
                                 where parentid_vchr = substr(?, 1, 6)
                                 order by id_vchr", out p_dtbTown, p_strCode ?? string.Empty);
        }

        /// <summary>
        /// 传染病类别 (t_cs_dict 传染病分类树的第一级, 根 dictkind_chr '30')
        /// </summary>
        [AutoComplete]
        public long m_lngGetInfDictType(string p_strHjalririaID, out DataTable p_dtbInfDictType)
        {
            return m_lngGetInfDictType_1("30", p_strHjalririaID, out p_dtbInfDictType);
        }

        /// <summary>
        /// 某一分类下的下一级
        /// </summary>
        [AutoComplete]
        public long m_lngGetInfDictType_1(string p_strTypeCode, string p_strHjalririaID, out DataTable p_dtbInfDictType)
        {
            return m_lngQuery(@"select dictseqid_chr as infrcttypedict_chr, dictname_vchr as infectdictname_vchr
                                  from t_cs_dict
                                 where dictkind_chr = ?
                                   and hjalririaid_chr = ?
                                   and status_int = 1
                                 order by dictseqid_chr", out p_dtbInfDictType, p_strTypeCode, p_strHjalririaID);
        }

        /// <summary>
        /// 传染病分类字典 (t_cs_dict 传染病分类树, 根 dictkind_chr '30', 各级病种)
        /// </summary>
        [AutoComplete]
        public long m_lngGetInfectDict(string p_strHjalririaID, out DataTable p_dtbInfectDict)
        {
            return m_lngQuery(@"select t.dictseqid_chr as infrcttypedict_chr, t.dictname_vchr as infectdictname_vchr, t.dictkind_chr, t.pestiferouspath_int
                                  from t_cs_dict t
                                 where t.hjalririaid_chr = ?
                                   and t.status_int = 1
                               connect by prior t.dictseqid_chr = t.dictkind_chr
                                 start with t.dictkind_chr = '30'", out p_dtbInfectDict, p_strHjalririaID);
        }

        /// <summary>
        /// 报卡列表: 报告日期在 [开始, 结束] 日内、病人姓名以 p_strPatientName 开头的报卡
        /// </summary>
        [AutoComplete]
        public long m_lngGetInfectionShowList(string p_strPatientName, string p_strBeginTime, string p_strEndTime, string p_strHjalririaID, out DataTable p_dtbInfShowList)
        {
            return m_lngQuery(@"select r.seqid_int, p.lastname_vchr, r.patientid_chr, r.infectionname_vchr, r.deseaseicd_vchr, r.reportdate_dat,
                                       r.deptname, r.status_int, r.reporthaschecked_int
                                  from t_gz_infectionreport r
                                  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                 where r.hjalririaid_chr = ?
                                   and r.reportdate_dat >= to_date(?, 'yyyy-mm-dd')
                                   and r.reportdate_dat < to_date(?, 'yyyy-mm-dd') + 1
                                   and nvl(p.lastname_vchr, ' ') like ?
                                 order by r.reportdate_dat desc, r.seqid_int desc", out p_dtbInfShowList,
                p_strHjalririaID, p_strBeginTime, p_strEndTime, (p_strPatientName ?? string.Empty) + "%");
        }

        /// <summary>
        /// 一张报卡 (frmInfectionRecord(reportId, dtreport) 按列名读回, 病人姓名 lastname_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetInfectionByReportId(string p_strReportId, string p_strHjalririaID, out DataTable p_dtbInfReport)
        {
            return m_lngQuery(@"select r.*, p.lastname_vchr
                                  from t_gz_infectionreport r
                                  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                 where r.seqid_int = ?
                                   and r.hjalririaid_chr = ?", out p_dtbInfReport, Convert.ToInt64(p_strReportId), p_strHjalririaID);
        }

        /// <summary>
        /// 传染病 ICD10 字典 (病种对应ICD)
        /// </summary>
        [AutoComplete]
        public long m_lngGetInfICDList(string p_strHjalririaID, out DataTable p_dtbICD10List)
        {
            return m_lngQuery(@"select distinct icdcode_vchr as icdcode, icdname_vchr as icdname
                                  from t_cs_infectionicd
                                 where hjalririaid_chr = ?
                                   and status_int = 1
                                 order by icdcode_vchr", out p_dtbICD10List, p_strHjalririaID);
        }

        /// <summary>
        /// 门诊: 处方对应的病人信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeInfo(string p_strOutPatRecipeID, string p_strHjalririaID, string p_strPatientID, out DataTable p_dtbRecipeInfo)
        {
            return m_lngQuery(@"select p.patientid_chr, r.registerid_chr, p.lastname_vchr as patientname_vchr, p.sex_chr, p.idcard_chr, p.birth_dat,
                                       r.recorddate_dat as visit_dat, r.recorddate_dat as diag_dat, r.diagdr_chr,
                                       '' as deptid_chr, '' as deptname_vchr
                                  from t_opr_outpatientrecipe r
                                  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                 where r.outpatrecipeid_chr = ?
                                   and r.hjalririaid_chr = ?", out p_dtbRecipeInfo, p_strOutPatRecipeID, p_strHjalririaID);
        }

        /// <summary>
        /// 住院: 入院登记对应的病人信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetIpdRegisterInfo(string p_strRegisterID, string p_strHjalririaID, string p_strPatientID, out DataTable p_dtbRegister)
        {
            return m_lngQuery(@"select p.patientid_chr, r.registerid_chr, p.lastname_vchr as patientname_vchr, p.sex_chr, p.idcard_chr, p.birth_dat,
                                       r.inpatient_dat as visit_dat, r.inpatient_dat as diag_dat, '' as diagdr_chr,
                                       '' as deptid_chr, '' as deptname_vchr
                                  from t_opr_bih_register r
                                  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = ?
                                 where r.registerid_chr = ?", out p_dtbRegister, p_strHjalririaID, p_strRegisterID);
        }
    }
}
