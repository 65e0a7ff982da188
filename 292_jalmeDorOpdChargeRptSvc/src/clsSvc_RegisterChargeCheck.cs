using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// 挂号收费核对 (291 frmRegisterChargeCheck / clsCtl_RegisterChargeCheck): the period's charge invoices with their payments (the charge
    /// check query of Opd.Charge.Svc, first commit, without a condition) and the period's registrations
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_RegisterChargeCheck : clsMiddleTierBase
    {
        /// <summary>
        /// 时段 (yyyy-MM-dd HH:mm:ss) 内的收费发票与其各支付方式金额
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeByDate(string p_strHjalririaId, string strDateStart, string strDateEnd, out DataTable dt, out DataTable dtPayment)
        {
            return new jalmeDor.Opd.Charge.Svc.clsSvc_ChargeCheck_Query().m_lngGetChargeByDate(null, p_strHjalririaId, strDateStart, strDateEnd, -1, "", "", "", out dt, out dtPayment);
        }

        /// <summary>
        /// 时段内的挂号 (EmpID 给定时为该挂号员的), 列依次为: 挂号ID、诊疗卡号、发票号、流水号、候诊号、挂号类型、病人名称、性别、年龄、身份、挂号日期、
        /// 挂号人、科室、医生、过程状态、挂号状态、退号人工号、退号日期、记录日期、支付类型、就诊地址、预约日期、票据类型、挂号来源
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegByDateNew(out DataTable dtRegister, string firstdate, string lastdate, string EmpID, string Scope,
            jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, string strHjalririaId)
        {
            List<object> lstParam = new List<object> { strHjalririaId, firstdate, lastdate };
            string strEmp = string.Empty;
            if (!string.IsNullOrEmpty(EmpID))
            {
                strEmp = " and a.registeremp_chr = ?";
                lstParam.Add(EmpID);
            }
            return clsParameterSqlTool.s_lngQuery(@"select a.registerid_chr, c.patientcardid_chr, a.invno_chr, a.recno_vchr, w.order_int, t.registertypename_vchr,
                                                           p.lastname_vchr, p.sex_chr, trunc(months_between(a.registerdate_dat, p.birth_dat) / 12) as age, y.paytypename_vchr,
                                                           to_char(a.registerdate_dat, 'yyyy-mm-dd hh24:mi:ss') as registerdate, r.lastname_vchr as registeremp, d.deptname_vchr,
                                                           e.lastname_vchr as doctorname, decode(a.pstatus_int, 1, '候诊', 2, '就诊', 3, '就诊完', '') as pstatus,
                                                           decode(a.flag_int, 3, '退号', '正常') as flagname, a.returnemp_chr, to_char(a.returndate_dat, 'yyyy-mm-dd hh24:mi:ss') as returndate,
                                                           to_char(a.recorddate_dat, 'yyyy-mm-dd hh24:mi:ss') as recorddate, decode(a.paytype_int, 1, '银行卡', 2, '支票', '现金') as paytypename,
                                                           (select max(o.opaddress_vchr) from t_opr_opdoctorplan o where o.opdcotor_chr = a.diagdoctor_chr
                                                               and o.plandate_dat = trunc(a.registerdate_dat) and o.hjalririaid_chr = a.hjalririaid_chr) as opaddress,
                                                           to_char(a.bespeakdate_dat, 'yyyy-mm-dd') as bespeakdate, decode(a.isvouchers_int, 1, '凭证号', '发票号') as billtype,
                                                           decode(a.isselfhelp, '1', '自助', decode(a.reserveid_chr, null, '窗口', '预约')) as regsource
                                                      from t_opr_patientregister a
                                                      left join t_bse_patient p on p.patientid_chr = a.patientid_chr
                                                      left join t_bse_patientcard c on c.patientid_chr = a.patientid_chr
                                                      left join t_opr_waitdiaglist w on w.registerid_chr = a.registerid_chr
                                                      left join t_bse_registertype t on t.registertypeid_chr = a.registertypeid_chr and t.hjalririaid_chr = a.hjalririaid_chr
                                                      left join t_bse_patientpaytype y on y.paytypeid_chr = a.paytypeid_chr and y.hjalririaid_chr = a.hjalririaid_chr
                                                      left join t_bse_employee r on r.empid_chr = a.registeremp_chr and r.hjalririaid_chr = a.hjalririaid_chr
                                                      left join t_bse_employee e on e.empid_chr = a.diagdoctor_chr and e.hjalririaid_chr = a.hjalririaid_chr
                                                      left join t_bse_deptdesc d on d.deptid_chr = a.diagdept_chr and d.hjalririaid_chr = a.hjalririaid_chr
                                                     where a.hjalririaid_chr = ?
                                                       and a.registerdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')" + strEmp + @"
                                                     order by a.registerdate_dat", out dtRegister, lstParam.ToArray());
        }
    }
}
