using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Pharmacy.Svc
{
    /// <summary>
    /// 住院药房摆药(239)的病区医嘱查询: 病区的在院病人, 病人由本药房执行的药品医嘱
    /// </summary>
    public partial class clsTalleRioedStoreManageSupportedSvc
    {
        private const string c_strAreaPatientSelect = @"select r.registerid_chr, r.inpatientid_chr, r.areaid_chr, b.code_chr, p.lastname_vchr as name_vchr, p.sex_chr
  from t_opr_bih_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
 where r.areaid_chr = ?
   and r.hjalririaid_chr = ?
   and r.status_int = 1
   and nvl(r.pstatus_int, 0) in (0, 1, 2, 4)";

        private const string c_strPatientOrderSelect = @"select o.orderid_chr, o.registerid_chr, o.executetype_int, o.recipeno_int, o.recipeno2_int, o.name_vchr, m.medicinename_vchr,
       m.medspec_vchr, m.productorid_chr, o.remark_vchr, o.dosage_dec, o.dosageunit_chr, o.execfreqname_chr, o.get_dec, o.getunit_chr,
       (select max(d.putdate_dat) from t_bih_opr_putmeddetail d
         where d.orderid_chr = o.orderid_chr and d.hjalririaid_chr = o.hjalririaid_chr and d.isput_int = 1) as latestputmedicine_dat,
       o.createdate_dat, o.dosetypename_chr as usagename_vchr, o.exectime_vchr as exetimes_vchr, o.doctor_vchr, o.stopdate_dat, o.stoper_chr, o.status_int
  from t_opr_bih_order o
  join t_bse_bih_orderdic a on a.orderdicid_chr = o.orderdicid_chr and a.hjalririaid_chr = o.hjalririaid_chr
  join t_bse_chargeitem ci on ci.itemid_chr = a.itemid_chr and ci.hjalririaid_chr = a.hjalririaid_chr
  join t_bse_medicine m on m.medicineid_chr = ci.itemsrcid_vchr and m.hjalririaid_chr = ci.hjalririaid_chr
 where o.registerid_chr = ?
   and o.execdeptid_chr = ?
   and o.hjalririaid_chr = ?
   and o.status_int not in (0, -1, 7)";

        /// <summary>
        /// 病区的在院病人: 登记号、住院号、床号(code_chr)、姓名(name_vchr)、性别
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientOrderByNurseUnitid(IPrincipal p_objPrincipal, string m_strNurseUnitid, out DataTable m_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strAreaPatientSelect + @"
 order by b.code_chr, r.registerid_chr", out m_dtResult, m_strNurseUnitid, p_strHjalririaID);
        }

        /// <summary>
        /// 病区在院病人中的一个(按登记号)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientOrderByNurseUnitid(IPrincipal p_objPrincipal, string m_registerid, string m_strNurseUnitid, out DataTable m_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strAreaPatientSelect + @"
   and r.registerid_chr = ?", out m_dtResult, m_strNurseUnitid, p_strHjalririaID, m_registerid);
        }

        /// <summary>
        /// 病人由该科室(药房所属科室)执行的药品医嘱(已提交以后的, 不含作废、退回), 带最近一次摆药时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientOrderByRegisterid(IPrincipal p_objPrincipal, string m_strRegisterid, string m_strNurseUnitid, out DataTable m_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strPatientOrderSelect + @"
 order by o.executetype_int, o.recipeno_int, o.orderid_chr", out m_dtResult, m_strRegisterid, m_strNurseUnitid, p_strHjalririaID);
        }

        /// <summary>
        /// 同上, 限开立时间在时间段内的医嘱
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientOrderByRegisterid(IPrincipal p_objPrincipal, string m_strRegisterid, string m_strNurseUnitid, DateTime m_datBeginTime, DateTime m_datEndTime, out DataTable m_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strPatientOrderSelect + @"
   and o.createdate_dat between ? and ?
 order by o.executetype_int, o.recipeno_int, o.orderid_chr", out m_dtResult, m_strRegisterid, m_strNurseUnitid, p_strHjalririaID, m_datBeginTime, m_datEndTime);
        }
    }
}
