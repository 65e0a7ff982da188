using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// 住院收费(216 clsDcl_Charge, 221 clsDcl_Charge)用到的科室、费用与医嘱分类查询
    /// </summary>
    public partial class clsHISZYNoTransation_Svc
    {
        /// <summary>
        /// 科室(p_intFlags 1)或护理单元(2): intScope 1 为员工可用的科室 / 在用病区, 0 为整院的; 按科室ID
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptOrNurseUnit(IPrincipal p_objPrincipal, string p_strEmpID, out clsDeptCanAccessVO[] p_objAreaArr, int p_intFlags, int intScope, string p_strHjalririaID)
        {
            p_objAreaArr = new clsDeptCanAccessVO[0];
            DataTable dtRes = null;
            long lngRes = -1;
            clsBIHNoTransation objBihNoTransation = new clsBIHNoTransation();
            if (intScope == 1 && p_intFlags == 2)
            {
                lngRes = new clsCommonQuery().m_lngGetDeptArea(p_objPrincipal, out dtRes, 2, p_strHjalririaID);
            }
            else if (intScope == 1 && p_intFlags == 1)
            {
                lngRes = objBihNoTransation.m_lngGetDeptCanAccess(null, p_strEmpID, out dtRes, p_strHjalririaID);
            }
            else if (intScope == 0)
            {
                lngRes = p_intFlags == 2 ? objBihNoTransation.m_lngGetAllNurseUnit(null, out dtRes, p_strHjalririaID) : objBihNoTransation.m_lngGetAllArea(null, out dtRes, p_strHjalririaID);
            }
            if (lngRes > 0 && dtRes != null)
            {
                DataRow[] drRes = dtRes.Select("", "deptid_chr asc");
                p_objAreaArr = new clsDeptCanAccessVO[drRes.Length];
                for (int j = 0; j < drRes.Length; j++)
                {
                    p_objAreaArr[j] = new clsDeptCanAccessVO { m_strDeptID = drRes[j]["deptid_chr"].ToString(), m_strDeptName = drRes[j]["deptname_vchr"].ToString(), m_strDeptCode = drRes[j]["code_vchr"].ToString() };
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 登记的费用按科室(DeptClass 1 执行科室, 2 开单科室, 3 记账科室)与核算分类汇总: Status 1 为最近一次结算(class_int 3)的明细, 无结算或其他值为有效而未结(pstatus 1)的在院费用
        /// </summary>
        [AutoComplete]
        public long m_lngGetFeeCatByDeptClass(IPrincipal p_objPrincipal, string RegID, int DeptClass, int Status, out DataTable dt, string p_strHjalririaID)
        {
            string strDept = DeptClass == 2 ? "a.createarea_chr" : DeptClass == 3 ? "a.curareaid_chr" : "a.clacarea_chr";
            string strChargeNo = "";
            if (Status == 1 && clsParameterSqlTool.s_lngQuery("select chargeno_chr from t_opr_bih_charge where class_int = 3 and registerid_chr = ? and hjalririaid_chr = ? order by operdate_dat desc", out dt, RegID, p_strHjalririaID) > 0 && dt.Rows.Count > 0)
            {
                strChargeNo = dt.Rows[0][0].ToString().Trim();
            }
            string strFrom = strChargeNo != "" ? "t_opr_bih_chargeitementry" : "t_opr_bih_patientcharge";
            string strWhere = strChargeNo != "" ? "a.chargeno_chr = ?" : "a.status_int = 1 and a.pstatus_int = 1 and a.registerid_chr = ?";
            return clsParameterSqlTool.s_lngQuery("select " + strDept + @" as deptid, d.deptname_vchr, a.calccateid_chr, b.typename_vchr, sum(round(a.totalmoney_dec, 2)) as catsum
  from " + strFrom + @" a
  left join t_bse_chargeitemextype b on b.typeid_chr = a.calccateid_chr and b.flag_int = 3 and b.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = " + strDept + @" and d.hjalririaid_chr = a.hjalririaid_chr
 where " + strWhere + @" and a.hjalririaid_chr = ?
 group by " + strDept + ", d.deptname_vchr, a.calccateid_chr, b.typename_vchr", out dt, strChargeNo != "" ? strChargeNo : RegID, p_strHjalririaID);
        }

        /// <summary>
        /// 登记的有效费用明细: ActiveType 为 0 不限, 否则只取该记帐方式; Pstatus 为以逗号分隔的费用状态, AreaID 为执行科室, BeginDate..EndDate 为记帐日期(空的条件不限)
        /// </summary>
        [AutoComplete]
        public long m_lngGetFeeDiagItem(IPrincipal p_objPrincipal, string RegID, int ActiveType, string Pstatus, string AreaID, string BeginDate, string EndDate, out DataTable dt, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { RegID, p_strHjalririaID };
            string strWhere = "";
            if (ActiveType != 0) { strWhere += " and a.activatetype_int = ?"; lstValue.Add(ActiveType); }
            if (!string.IsNullOrEmpty(Pstatus)) { strWhere += " and instr(',' || ? || ',', ',' || a.pstatus_int || ',') > 0"; lstValue.Add(Pstatus.Trim()); }
            if (!string.IsNullOrEmpty(AreaID)) { strWhere += " and a.clacarea_chr = ?"; lstValue.Add(AreaID); }
            if (!string.IsNullOrEmpty(BeginDate)) { strWhere += " and a.chargeactive_dat >= ?"; lstValue.Add(Convert.ToDateTime(BeginDate)); }
            if (!string.IsNullOrEmpty(EndDate)) { strWhere += " and a.chargeactive_dat <= ?"; lstValue.Add(Convert.ToDateTime(EndDate)); }
            return clsParameterSqlTool.s_lngQuery(@"select a.pchargeid_chr, a.chargeitemid_chr, a.chargeitemname_chr, a.spec_vchr, a.unit_vchr, a.unitprice_dec, a.amount_dec, a.totalmoney_dec,
       a.pstatus_int, a.clacarea_chr, d.deptname_vchr, a.chargeactive_dat, a.create_dat
  from t_opr_bih_patientcharge a
  left join t_bse_deptdesc d on d.deptid_chr = a.clacarea_chr and d.hjalririaid_chr = a.hjalririaid_chr
 where a.status_int = 1 and a.registerid_chr = ? and a.hjalririaid_chr = ?" + strWhere + @"
 order by a.clacarea_chr, a.chargeactive_dat", out dt, lstValue.ToArray());
        }

        /// <summary>
        /// 检验(LIS)项目的医嘱分类ID: 名为 检验 的医嘱类别
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisOrderCateID(IPrincipal p_objPrincipal, out string m_strLisOrderCateID, string p_strHjalririaID)
        {
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select ordercateid_chr from t_aid_bih_ordercate where name_chr = '检验' and hjalririaid_chr = ? order by ordercateid_chr", out dt, p_strHjalririaID);
            m_strLisOrderCateID = lngRes > 0 && dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
            return lngRes;
        }
    }
}
