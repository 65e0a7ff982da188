using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 诊疗卡在医院的挂号记录（网站的“我的挂号”与候诊页）
    /// </summary>
    public partial class clsValrilorWebInvoking_Query
    {
        /// <summary>
        /// 卡的挂号：就诊日 jiuzhendate（yyyy-MM-dd，同 309 的按卡查询）、时段 jiuzhentime（1 上午 2 中午 3 下午 4 晚上，页面按此还原时段）、
        /// 医生 empid_chr、号的时刻 begin_dat、挂号费 ghmoney（001）、诊查费 kbmoney（002）、工本费 gbmoney（003）。
        /// p_intIsOver 1：今天起的（候诊页），0：全部（我的挂号分今天、以后、以前）；p_intReFlag 0：不含退号（flag_int 3），1：含；p_intPayFlag 1：只要有收费的
        /// </summary>
        [AutoComplete]
        public long m_lngQueryRegByCardID(string p_strCardID, int p_intIsOver, int p_intReFlag, int p_intPayFlag, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return m_lngQuery(@"select r.*
  from (select a.registerid_chr, a.registerno_chr, a.patientcardid_chr, a.patientid_chr, a.flag_int, a.recorddate_dat, a.registerdate_dat,
               a.diagdept_chr, f.deptname_vchr, g.empid_chr, g.lastname_vchr as doctorname,
               decode(a.flag_int, 1, to_char(a.registerdate_dat, 'yyyy-MM-dd'), 2, to_char(a.bespeakdate_dat, 'yyyy-MM-dd'),
                      3, to_char(a.returndate_dat, 'yyyy-MM-dd'), 5, to_char(a.registerdate_dat, 'yyyy-MM-dd')) as jiuzhendate,
               cast(decode(nvl(a.planperiod_chr, a.datespace), '上午', 1, '中午', 2, '下午', 3, '晚上', 4, 0) as numeric) as jiuzhentime,
               to_char(a.reservetime_dat, 'hh24:mi') as begin_dat,
               (select sum(p.payment_mny * p.discount_dec) from t_opr_patientregdetail p
                 where p.registerid_chr = a.registerid_chr and p.hjalririaid_chr = a.hjalririaid_chr and p.chargeid_chr = '001') as ghmoney,
               (select sum(p.payment_mny * p.discount_dec) from t_opr_patientregdetail p
                 where p.registerid_chr = a.registerid_chr and p.hjalririaid_chr = a.hjalririaid_chr and p.chargeid_chr = '002') as kbmoney,
               nvl((select sum(p.payment_mny * p.discount_dec) from t_opr_patientregdetail p
                     where p.registerid_chr = a.registerid_chr and p.hjalririaid_chr = a.hjalririaid_chr and p.chargeid_chr = '003'), 0) as gbmoney
          from t_opr_patientregister a
          left join t_bse_deptdesc f on f.deptid_chr = a.diagdept_chr and f.hjalririaid_chr = a.hjalririaid_chr
          left join t_bse_employee g on g.empid_chr = a.diagdoctor_chr and g.hjalririaid_chr = a.hjalririaid_chr
         where a.patientcardid_chr = ? and a.hjalririaid_chr = ?
           and (? = 1 or a.flag_int <> 3)
           and (? = 0 or exists (select 1 from t_opr_patientregdetail p where p.registerid_chr = a.registerid_chr and p.hjalririaid_chr = a.hjalririaid_chr))) r
 where (? = 0 or r.jiuzhendate >= to_char(sysdate, 'yyyy-MM-dd'))
 order by r.jiuzhendate desc, r.jiuzhentime",
                out p_dtbResult, p_strCardID, p_strHjalririaID, p_intReFlag, p_intPayFlag, p_intIsOver);
        }

        /// <summary>
        /// 同 m_lngQueryRegByCardID（网站收费员 EmpID 不限定记录；两个医院参数同值）
        /// </summary>
        [AutoComplete]
        public long m_lngQulRegByCardID(IPrincipal objPri, out DataTable dtRegister, string p_strCardID, string EmpID,
            string strHjalririaId, string p_strHjalririaID, int p_intIsOver, int p_intReFlag, int p_intPayFlag)
        {
            return m_lngQueryRegByCardID(p_strCardID, p_intIsOver, p_intReFlag, p_intPayFlag, out dtRegister, p_strHjalririaID);
        }
    }
}
