using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Text;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ins.MutualAndRecognition.Svc
{
    /// <summary>
    /// 检验记录上传(互认 1950)的查询: 审核的检验报告(申请单 x 申请组合), 组合与其诊疗项目(t_bse_bih_orderdic.lisapplyunitid_chr)、
    /// 检验结果与平台项目对照(t_ins_hr_itemrelation 类型 2), 上传状态取 t_ins_hr_uploadhis 类型 1 (键: 申请单ID_组合ID)
    /// </summary>
    public partial class clsSvc_MutualAndRecognition_Query
    {
        /// <summary>
        /// 审核时间在区间内的检验报告: 每个申请单的每个申请组合一行, 带病人、申请科室医生、标本与各环节时间; 按病人姓名、条码、病人ID查找
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisReport(string m_strKeyword, string p_strDataStart, string p_strDataEnd, int p_intUploadState, string p_strHjalririaID, out DataTable p_out_dtResult)
        {
            string strSQL = @"select a.application_id_chr, a.application_id_chr as rptno_chr, u.apply_unit_id_chr, au.apply_unit_name_vchr,
                                     (select min(o.orderdicid_chr) from t_bse_bih_orderdic o where o.lisapplyunitid_chr = u.apply_unit_id_chr and o.hjalririaid_chr = u.hjalririaid_chr) as orderdicid_chr,
                                     (select min(o.name_chr) from t_bse_bih_orderdic o where o.lisapplyunitid_chr = u.apply_unit_id_chr and o.hjalririaid_chr = u.hjalririaid_chr) as orderdicname,
                                     s.patientid_chr, s.inpatientid_chr, s.patient_name_vchr as patname, s.sex_chr, p.birth_dat, p.idcard_chr, p.homephone_vchr, p.homeaddress_vchr,
                                     s.appl_deptid_chr as appdeptid, d.deptname_vchr as appdeptname, e1.lastname_vchr as appdocname, e1.empidcard_chr as appdocsfz,
                                     s.barcode_vchr, s.appl_dat, s.sampling_date_dat, s.accept_dat, s.check_date_dat, r.confirm_dat, s.samplestate_vchr,
                                     s.sample_type_id_chr, st.sample_type_desc_vchr, s.checker_id_chr, e2.lastname_vchr as checkername, r.reportor_id_chr,
                                     e3.lastname_vchr as reportdocname, r.confirmer_id_chr, e4.lastname_vchr as confirmdocname, r.summary_vchr, r.report_print_dat,
                                     r.modify_dat, 1 as sysfrom_int
                                from t_opr_lis_application a
                               inner join t_opr_lis_app_report r on r.application_id_chr = a.application_id_chr and r.hjalririaid_chr = a.hjalririaid_chr
                               inner join t_opr_lis_app_apply_unit u on u.application_id_chr = a.application_id_chr and u.hjalririaid_chr = a.hjalririaid_chr
                                left join t_aid_lis_apply_unit au on au.apply_unit_id_chr = u.apply_unit_id_chr and au.hjalririaid_chr = u.hjalririaid_chr
                               inner join t_opr_lis_app_sample_relation sr on sr.application_id_chr = a.application_id_chr and sr.hjalririaid_chr = a.hjalririaid_chr
                               inner join t_opr_lis_sample s on s.sample_id_chr = sr.sample_id_chr and s.hjalririaid_chr = sr.hjalririaid_chr
                                left join t_bse_patient p on p.patientid_chr = s.patientid_chr and p.hjalririaid_chr = s.hjalririaid_chr
                                left join t_bse_deptdesc d on d.deptid_chr = s.appl_deptid_chr and d.hjalririaid_chr = s.hjalririaid_chr
                                left join t_aid_lis_sampletype st on st.sample_type_id_chr = s.sample_type_id_chr and st.hjalririaid_chr = s.hjalririaid_chr
                                left join t_bse_employee e1 on e1.empid_chr = s.appl_empid_chr and e1.hjalririaid_chr = s.hjalririaid_chr
                                left join t_bse_employee e2 on e2.empid_chr = s.checker_id_chr and e2.hjalririaid_chr = s.hjalririaid_chr
                                left join t_bse_employee e3 on e3.empid_chr = r.reportor_id_chr and e3.hjalririaid_chr = r.hjalririaid_chr
                                left join t_bse_employee e4 on e4.empid_chr = r.confirmer_id_chr and e4.hjalririaid_chr = r.hjalririaid_chr
                               where a.hjalririaid_chr = ?
                                 and r.confirm_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                 and (coalesce(s.patient_name_vchr, '') like ? or coalesce(s.barcode_vchr, '') like ? or coalesce(s.patientid_chr, '') like ?)"
                            + m_strUploadStateFilter(p_intUploadState, "a.application_id_chr || '_' || u.apply_unit_id_chr", "1") + @"
                               order by r.confirm_dat, a.application_id_chr, u.apply_unit_id_chr";
            string strLike = m_strLike(m_strKeyword);
            List<object> lstValues = new List<object> { p_strHjalririaID, p_strDataStart, p_strDataEnd, strLike, strLike, strLike };
            if (p_intUploadState == 1 || p_intUploadState == 2) lstValues.Add(p_strHjalririaID);
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_out_dtResult, lstValues.ToArray());
        }

        /// <summary>
        /// 申请单的申请组合与对应诊疗项目, 带标本类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisAppUnitInfo(string p_strAppID, string p_strHjalririaID, out DataTable p_out_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select u.apply_unit_id_chr, au.apply_unit_name_vchr, au.sample_type_id_chr, st.sample_type_desc_vchr,
                                                           (select min(o.orderdicid_chr) from t_bse_bih_orderdic o where o.lisapplyunitid_chr = u.apply_unit_id_chr and o.hjalririaid_chr = u.hjalririaid_chr) as orderdicid_chr,
                                                           (select min(o.name_chr) from t_bse_bih_orderdic o where o.lisapplyunitid_chr = u.apply_unit_id_chr and o.hjalririaid_chr = u.hjalririaid_chr) as orderdicname
                                                      from t_opr_lis_app_apply_unit u
                                                      left join t_aid_lis_apply_unit au on au.apply_unit_id_chr = u.apply_unit_id_chr and au.hjalririaid_chr = u.hjalririaid_chr
                                                      left join t_aid_lis_sampletype st on st.sample_type_id_chr = au.sample_type_id_chr and st.hjalririaid_chr = au.hjalririaid_chr
                                                     where u.application_id_chr = ? and u.hjalririaid_chr = ?
                                                     order by u.apply_unit_id_chr", out p_out_dtResult, p_strAppID, p_strHjalririaID);
        }

        /// <summary>
        /// 申请组合的检验结果与平台项目对照(PLATITEMCODE_VCHR / PLATITEMNAME_VCHR)
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisAppUnitCheckItems(string p_strAppID, string p_strUnitID, string p_strHjalririaID, out DataTable p_out_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select c.check_item_id_chr, c.check_item_id_chr as sourceitemid_vchr, c.check_item_name_vchr as name_chr, c.result_vchr,
                                                           c.raw_result_vchr, c.unit_vchr, c.refrange_vchr, c.min_val_dec, c.max_val_dec, c.abnormal_flag_chr, c.test_methods_vchr,
                                                           c.modify_dat, c.apply_unit_id_chr,
                                                           (select min(o.orderdicid_chr) from t_bse_bih_orderdic o where o.lisapplyunitid_chr = c.apply_unit_id_chr and o.hjalririaid_chr = c.hjalririaid_chr) as orderdicid_chr,
                                                           (select min(o.name_chr) from t_bse_bih_orderdic o where o.lisapplyunitid_chr = c.apply_unit_id_chr and o.hjalririaid_chr = c.hjalririaid_chr) as orderdicname,
                                                           ir.platitemcode_vchr, ir.platitemname_vchr
                                                      from t_opr_lis_check_result c
                                                      left join t_ins_hr_itemrelation ir on ir.itemtype_chr = '2' and ir.itemcode_vchr = c.check_item_id_chr and ir.hjalririaid_chr = c.hjalririaid_chr
                                                     where c.application_id_chr = ? and c.apply_unit_id_chr = ? and c.hjalririaid_chr = ? and c.status_int = 1
                                                     order by c.idx_int, c.check_item_id_chr", out p_out_dtResult, p_strAppID, p_strUnitID, p_strHjalririaID);
        }

        /// <summary>
        /// 按名称取申请组合及其诊疗项目
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisUnitOrderdicByUnitname(List<string> p_strUnitNames, string p_strHjalririaID, out DataTable p_out_dtResult)
        {
            List<object> lstValues = new List<object> { p_strHjalririaID };
            StringBuilder sbIn = new StringBuilder();
            foreach (string strName in p_strUnitNames ?? new List<string>())
            {
                sbIn.Append(sbIn.Length == 0 ? "?" : ", ?");
                lstValues.Add(strName);
            }
            if (sbIn.Length == 0)
                sbIn.Append("null");
            return clsParameterSqlTool.s_lngQuery(@"select au.apply_unit_id_chr, au.apply_unit_name_vchr, o.orderdicid_chr, o.name_chr as orderdicname
                                                      from t_aid_lis_apply_unit au
                                                      left join t_bse_bih_orderdic o on o.lisapplyunitid_chr = au.apply_unit_id_chr and o.hjalririaid_chr = au.hjalririaid_chr
                                                     where au.hjalririaid_chr = ? and au.apply_unit_name_vchr in (" + sbIn.ToString() + ")", out p_out_dtResult, lstValues.ToArray());
        }

        /// <summary>
        /// 门诊处方的诊断(诊疗记录)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDiagnose(string p_strOutpatrecipeID, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select h.diag_vchr as diagnose_desc, (select min(icd_code) from ticd10 where icd_name = h.diag_vchr) as diagnose_code
                                                      from t_opr_outpatientrecipe r
                                                     inner join t_opr_outpatientcasehis h on h.casehisid_chr = r.casehisid_chr and h.hjalririaid_chr = r.hjalririaid_chr
                                                     where r.outpatrecipeid_chr = ? and r.hjalririaid_chr = ?", out p_dtbResult, p_strOutpatrecipeID, p_strHjalririaID);
        }

        /// <summary>
        /// 互认平台接口配置(t_sys_config 该类别): code_vchr, value_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBConfig(string p_strTypes, string p_strHjalririaID, out DataTable p_dtConfig)
        {
            return clsParameterSqlTool.s_lngQuery("select code_vchr, value_vchr from t_sys_config where type_vchr = ? and hjalririaid_chr = ? and status_int = 1",
                                                  out p_dtConfig, p_strTypes, p_strHjalririaID);
        }
    }
}
