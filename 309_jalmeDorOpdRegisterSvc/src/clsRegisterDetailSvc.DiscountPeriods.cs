using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Register.Svc
{
    /// <summary>
    /// 挂号明细的其余部分：挂号优惠时段（时段 t_bse_regdatescope、它的挂号费/诊疗费/工本费 t_bse_regdatescopefee、适用科室 t_bse_regdatescopedept）与门诊科室
    /// 调用者: Opd.Register.Dict.Gui(clsDomainControl_RegisterDetail, 接口 Inf_clsRegisterDetailSvc)
    /// </summary>
    public partial class clsRegisterDetailSvc
    {
        /// <summary>
        /// 读取挂号明细（在用的挂号明细行数）
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegisterdetail(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID)
        {
            DataTable dtbDetail;
            long lngRes = clsParameterSqlTool.s_lngQuery("select count(*) from t_bse_registerdetail where hjalririaid_chr = ?", out dtbDetail, p_strHjalririaID);
            return lngRes > 0 && dtbDetail != null && dtbDetail.Rows.Count > 0 ? Convert.ToInt64(dtbDetail.Rows[0][0]) : lngRes;
        }

        /// <summary>
        /// 新增优惠时段: strArr 每行是（费用编号 001 挂号费 / 002 诊疗费 / 003 工本费，金额），p_intFeeType 收费方式；strID 为新时段号
        /// </summary>
        [AutoComplete]
        public long m_lngAddRegDateScope(string strType, DateTime dtStart, DateTime dtEnd, string[,] strArr, int p_intFeeType, string p_strHjalririaID, out string strID)
        {
            strID = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_bse_regdatescope (id_chr, type_chr, begindate_dat, enddate_dat, feetype_int, hjalririaid_chr)
                                                              values (?, ?, ?, ?, ?, ?)", strID, strType, dtStart, dtEnd, (decimal)p_intFeeType, p_strHjalririaID);
            for (int i = 0; lngRes > 0 && strArr != null && i < strArr.GetLength(0); i++)
            {
                decimal decMoney;
                decimal.TryParse(strArr[i, 1], out decMoney);
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_bse_regdatescopefee (id_chr, chargeid_chr, chargemoney, hjalririaid_chr) values (?, ?, ?, ?)",
                    strID, strArr[i, 0], decMoney, p_strHjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 删除优惠时段（连同它的费用与科室）
        /// </summary>
        [AutoComplete]
        public long m_lngDelRegDateScope(string strID, string p_strHjalririaID)
        {
            long lngRes = 0;
            foreach (string strTable in new[] { "t_bse_regdatescopedept", "t_bse_regdatescopefee", "t_bse_regdatescope" })
            {
                lngRes = clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where id_chr = ? and hjalririaid_chr = ?", strID, p_strHjalririaID);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 时段适用一个科室
        /// </summary>
        [AutoComplete]
        public long m_lngAddDateScopeDept(string strScopeID, string strDeptID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("insert into t_bse_regdatescopedept (id_chr, deptid_chr, hjalririaid_chr) values (?, ?, ?)", strScopeID, strDeptID, p_strHjalririaID);
        }

        /// <summary>
        /// 时段不再适用一个科室
        /// </summary>
        [AutoComplete]
        public long m_lngDelDateScopeDept(string strScopeID, string strDeptID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_bse_regdatescopedept where id_chr = ? and deptid_chr = ? and hjalririaid_chr = ?", strScopeID, strDeptID, p_strHjalririaID);
        }

        /// <summary>
        /// 优惠时段与它的各项费用（一个时段一项费用一行）
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegDateScope(string p_strHjalririaID, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select s.id_chr as id, s.type_chr, s.begindate_dat, s.enddate_dat, s.feetype_int, f.chargeid_chr as chargeid, f.chargemoney
                                                      from t_bse_regdatescope s
                                                      left join t_bse_regdatescopefee f on f.id_chr = s.id_chr and f.hjalririaid_chr = s.hjalririaid_chr
                                                     where s.hjalririaid_chr = ?
                                                     order by s.id_chr, f.chargeid_chr", out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 时段适用的科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetDateScopeRelDept(string strDateScopeID, string p_strHjalririaID, out DataTable dtResultDept)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.deptid_chr, d.deptname_vchr
                                                      from t_bse_regdatescopedept r
                                                      left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
                                                     where r.id_chr = ? and r.hjalririaid_chr = ?
                                                     order by r.deptid_chr", out dtResultDept, strDateScopeID, p_strHjalririaID);
        }

        /// <summary>
        /// 在用的门诊科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetOutPatDept(string p_strHjalririaID, out DataTable p_dtbOutPat)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.deptid_chr, d.code_vchr, d.deptname_vchr, d.pycode_chr
                                                      from t_bse_deptdesc d
                                                     where d.hjalririaid_chr = ? and d.status_int = 1 and (d.inpatientoroutpatient_int is null or d.inpatientoroutpatient_int <> 1)
                                                     order by d.code_vchr", out p_dtbOutPat, p_strHjalririaID);
        }
    }
}
