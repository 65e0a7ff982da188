using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Doctor.Svc
{
    /// <summary>
    /// 业务层：门诊医生站读回处方（病人的处方列表，处方的西药明细）
    /// 调用者: 医生工作站与 WcfBiz（接口 jalmeDor.Opd.Doctor.Gui.Inf_clsSvc_Doctor_Query）
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_Doctor_Query : clsMiddleTierBase
    {
        public clsSvc_Doctor_Query()
            : base()
        {
            this.strObjectName = "clsSvc_Doctor_Query";
        }

        /// <summary>
        /// 病人的处方（新的在前）：处方号、开方时间、医生与科室、状态（1 未收费 2 已收费 3 已配药 …）、处方类型
        /// </summary>
        [AutoComplete]
        public long m_lngFindRecipeOrderByPatientID(string PatientID, string p_strHjalririaID, out DataTable table)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.outpatrecipeid_chr, r.patientid_chr, r.registerid_chr, r.createdate_dat, r.recorddate_dat,
                                                           r.diagdr_chr, e.lastname_vchr as doctorname, r.diagdept_chr, d.deptname_vchr,
                                                           r.pstauts_int, r.type_int, r.paytypeid_chr, r.casehisid_chr, r.confirmdesc_vchr
                                                      from t_opr_outpatientrecipe r
                                                      left join t_bse_employee e on e.empid_chr = r.diagdr_chr
                                                      left join t_bse_deptdesc d on d.deptid_chr = r.diagdept_chr
                                                     where r.patientid_chr = ? and r.hjalririaid_chr = ?
                                                     order by r.createdate_dat desc, r.outpatrecipeid_chr desc", out table, PatientID, p_strHjalririaID);
        }

        /// <summary>
        /// 处方的西药明细（按行号），带用法、频次名称与收费项目的编码、包装
        /// p_blnHistory、flag、CheckDrugStore、idx 在这里不改变所读的内容
        /// </summary>
        [AutoComplete]
        public long m_mthFindRecipeDetail1(IPrincipal p_objPrincipal, string ID, bool p_blnHistory, string p_strHjalririaID, out DataTable dt, bool flag, bool CheckDrugStore, int idx = 0)
        {
            string strSql = @"select a.outpatrecipedeid_chr, a.outpatrecipeid_chr, a.rowno_chr, a.rowno_vchr2, a.itemid_chr, a.itemname_vchr, a.itemspec_vchr,
                                     a.unitid_chr, a.usageid_chr, a.freqid_chr, a.qty_dec, a.unitprice_mny, a.tolprice_mny, a.tolqty_dec, a.days_int,
                                     a.discount_dec, a.hypetest_int, a.desc_vchr, a.dosage_dec, a.dosageunit_chr, a.deptmed_int,
                                     a.execdeptid_chr, a.execdeptname_vchr, a.medstoreid_chr, a.unittype_int, a.unitscale_dec,
                                     b.usagename_vchr, c.freqname_chr, c.times_int, d.itemcode_vchr, d.packqty_dec, d.itemsrcid_vchr
                                from t_opr_outpatientpwmrecipede a
                                left join t_bse_usagetype b on b.usageid_chr = a.usageid_chr and b.hjalririaid_chr = a.hjalririaid_chr
                                left join t_aid_recipefreq c on c.freqid_chr = a.freqid_chr and c.hjalririaid_chr = a.hjalririaid_chr
                                left join t_bse_chargeitem d on d.itemid_chr = a.itemid_chr and d.hjalririaid_chr = a.hjalririaid_chr
                               where a.outpatrecipeid_chr = ? and a.hjalririaid_chr = ?
                               order by a.rowno_chr";
            return clsParameterSqlTool.s_lngQuery(strSql, out dt, ID, p_strHjalririaID);
        }
    }
}
