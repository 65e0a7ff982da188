using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 住院病人费用分类清单(225 clsCtl_RptBursaryCharge over clsDcl_RptBursaryCharge): 住院号的各次住院与最近一次, 一次住院或一个住院号的
    /// 结算, 及一次结算(或住院的全部有效费用)的费用: 按发票分类(invcateid_chr, typename_vchr, totalmoney_dec, ismepay_int, chargeactive_dat)
    /// 或逐项(clsBihPatientCharge_VO), 连同病人(clsBihPatient_VO: 当前科室、床号、住院号、姓名、费别、入出院日期). p_intType、p_dmlPersent、
    /// p_intChargeFlag 不用(没有文件说它们怎样改变清单)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsRptBursaryChargeQuerySvc : clsMiddleTierBase
    {
        private const string c_strStays = @"select r.registerid_chr, r.inpatientid_chr, r.inpatient_dat
  from t_opr_bih_register r
 where r.inpatientid_chr = ? and r.hjalririaid_chr = ? and r.status_int = 1
 order by r.inpatient_dat desc";

        /// <summary>
        /// 住院号的各次住院, 最近的在前: registerid_chr, inpatientid_chr, inpatient_dat
        /// </summary>
        [AutoComplete]
        public long m_lngGetHistory(IPrincipal p_objPrincipal, string p_strInpatientID, out DataTable p_dtbReulst, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strStays, out p_dtbReulst, p_strInpatientID, p_strHjalririaID);
        }

        /// <summary>
        /// 住院号的最近一次住院(首行)
        /// </summary>
        [AutoComplete]
        public long m_lngGetLastPatientInfo(IPrincipal p_objPrincipal, string p_strInpatientId, out DataTable p_dtbData, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strStays, out p_dtbData, p_strInpatientId, p_strHjalririaID);
        }

        private const string c_strSettlements = @"select c.chargeno_chr, c.registerid_chr, c.operdate_dat, c.totalsum_mny
  from t_opr_bih_charge c
 where c.status_int = 1 and c.hjalririaid_chr = ? and ";

        /// <summary>
        /// 住院号各次住院的有效结算: chargeno_chr, registerid_chr, 按结算时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetHistoryItem(IPrincipal p_objPrincipal, string p_strInPatientID, out DataTable p_dtbData, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strSettlements + @"c.registerid_chr in (select r.registerid_chr from t_opr_bih_register r where r.inpatientid_chr = ? and r.hjalririaid_chr = ?)
 order by c.operdate_dat", out p_dtbData, p_strHjalririaID, p_strInPatientID, p_strHjalririaID);
        }

        /// <summary>
        /// 一次住院的有效结算
        /// </summary>
        [AutoComplete]
        public long m_lngGetHistoryItemByRegId(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbData, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strSettlements + "c.registerid_chr = ? order by c.operdate_dat", out p_dtbData, p_strHjalririaID, p_strRegisterID);
        }

        /// <summary>
        /// 一次结算(p_strChargeNo, 费用的 paymoneyid_chr)或, 结算号为空时, 住院的全部有效费用, 逐项, 以及病人与结算员
        /// </summary>
        private static long s_lngGetCharges(string p_strRegisterID, string p_strChargeNo, out clsBihPatient_VO p_objBihPatientVO, out string p_strRecempName,
            out DataTable p_dtbData, string p_strHjalririaID)
        {
            p_objBihPatientVO = null;
            p_strRecempName = "";
            bool blnCharge = !string.IsNullOrEmpty(p_strChargeNo);
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select g.pchargeid_chr, g.invcateid_chr, nvl(t.typename_vchr, g.invcateid_chr) as typename_vchr, t.sortcode_int,
       g.chargeitemname_chr, g.spec_vchr, g.unit_vchr, g.unitprice_dec, g.amount_dec, g.totalmoney_dec, g.acctmoney_dec, nvl(g.ismepay_int, 0) as ismepay_int,
       nvl(g.chargeactive_dat, g.create_dat) as chargeactive_dat
  from t_opr_bih_patientcharge g
  left join t_bse_chargeitemextype t on t.typeid_chr = g.invcateid_chr and t.flag_int = 4
 where g.status_int = 1 and g.registerid_chr = ? and g.hjalririaid_chr = ?" + (blnCharge ? " and g.paymoneyid_chr = ?" : "") + @"
 order by t.sortcode_int, g.invcateid_chr, nvl(g.chargeactive_dat, g.create_dat)", out p_dtbData,
                blnCharge ? new object[] { p_strRegisterID, p_strHjalririaID, p_strChargeNo } : new object[] { p_strRegisterID, p_strHjalririaID });
            DataTable dtbPatient;
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.patientid_chr, r.inpatientid_chr, nvl(rd.lastname_vchr, p.lastname_vchr) as lastname_vchr,
       d.deptname_vchr, b.code_chr, pt.paytypename_vchr, r.inpatient_dat, l.outhjalriria_dat,
       (select max(e.lastname_vchr) from t_opr_bih_charge c join t_bse_employee e on e.empid_chr = c.operemp_chr where c.chargeno_chr = ?) as recempname
  from t_opr_bih_register r
  left join t_opr_bih_registerdetail rd on rd.registerid_chr = r.registerid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr
  left join t_bse_patientpaytype pt on pt.paytypeid_chr = r.paytypeid_chr
  left join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr and l.status_int = 1
 where r.registerid_chr = ? and r.hjalririaid_chr = ?", out dtbPatient, p_strChargeNo ?? "", p_strRegisterID, p_strHjalririaID);
                if (lngRes > 0 && dtbPatient.Rows.Count > 0)
                {
                    DataRow dr = dtbPatient.Rows[0];
                    p_objBihPatientVO = new clsBihPatient_VO();
                    p_objBihPatientVO.RegisterID = dr["registerid_chr"].ToString();
                    p_objBihPatientVO.PatientID = dr["patientid_chr"].ToString();
                    p_objBihPatientVO.Zyh = dr["inpatientid_chr"].ToString();
                    p_objBihPatientVO.Name = dr["lastname_vchr"].ToString();
                    p_objBihPatientVO.m_strCurrentDeptName = dr["deptname_vchr"].ToString();
                    p_objBihPatientVO.BedNO = dr["code_chr"].ToString();
                    p_objBihPatientVO.Fee = dr["paytypename_vchr"].ToString();
                    p_objBihPatientVO.InHjalririaDate = dr["inpatient_dat"].ToString();
                    p_objBihPatientVO.OutHjalririaDate = dr["outhjalriria_dat"].ToString();
                    p_strRecempName = dr["recempname"].ToString();
                }
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetChargeClassify(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strChargeNo, int p_intType, decimal p_dmlPersent, int p_intChargeFlag,
            out clsBihPatient_VO p_objBihPatientVO, out string p_strRecempName, out DataTable p_dtbData, string p_strHjalririaID)
        {
            return s_lngGetCharges(p_strRegisterID, p_strChargeNo, out p_objBihPatientVO, out p_strRecempName, out p_dtbData, p_strHjalririaID);
        }

        /// <summary>
        /// 逐项: 费用(InvCateID 为发票分类名, 如清单所显示)与费用日期(yyyy-MM-dd, 依次)
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeItem(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strChargeNo, int p_intType, decimal p_dmlPersent, int p_intChargeFlag,
            out clsBihPatient_VO p_objBihPatientVO, out string p_strRecempName, out List<clsBihPatientCharge_VO> p_lstObjBihChargeVoArr, out List<string> p_lststrDate, string p_strHjalririaID)
        {
            p_lstObjBihChargeVoArr = new List<clsBihPatientCharge_VO>();
            p_lststrDate = new List<string>();
            DataTable dtbCharge;
            long lngRes = s_lngGetCharges(p_strRegisterID, p_strChargeNo, out p_objBihPatientVO, out p_strRecempName, out dtbCharge, p_strHjalririaID);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbCharge.Rows)
                {
                    clsBihPatientCharge_VO objVO = new clsBihPatientCharge_VO();
                    objVO.InvCateID = dr["typename_vchr"].ToString();
                    objVO.ChargeItemName = dr["chargeitemname_chr"].ToString();
                    objVO.SPEC_VCHR = dr["spec_vchr"].ToString();
                    objVO.Unit = dr["unit_vchr"].ToString();
                    objVO.UnitPrice = dr["unitprice_dec"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["unitprice_dec"]);
                    objVO.Amount = dr["amount_dec"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["amount_dec"]);
                    objVO.TotalMoney_dec = dr["totalmoney_dec"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["totalmoney_dec"]);
                    objVO.AcctMoney_dec = dr["acctmoney_dec"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["acctmoney_dec"]);
                    objVO.m_intSortCode = dr["sortcode_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["sortcode_int"]);
                    p_lstObjBihChargeVoArr.Add(objVO);
                    if (dr["chargeactive_dat"] != DBNull.Value)
                    {
                        string strDate = Convert.ToDateTime(dr["chargeactive_dat"]).ToString("yyyy-MM-dd");
                        if (!p_lststrDate.Contains(strDate))
                        {
                            p_lststrDate.Add(strDate);
                        }
                    }
                }
                p_lststrDate.Sort();
            }
            return lngRes;
        }
    }
}
