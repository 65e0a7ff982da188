using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 住院费用分类核算报表(225 Inf_clsRptInHisBillIncomeSvc, 1615 frmRptInHisBillIncome): 时间段内的有效住院费用, 按报表(t_aid_rpt_def)
    /// 的分组(t_aid_rpt_gop_def/t_aid_rpt_gop_rla, 费用的核算分类)成列, 不在分组内的为"未知", 每行一个统计对象(医院、部门、专业组、
    /// 执行科室、开单科室、主管医生、开单医生、病人、开单医生默认科室; 9 为开单医生的项目例数)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsRptInHisBillIncomeSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 报表的分组: groupid_chr, groupname_chr, 按分组编码
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportGroup(string p_strReportID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return s_lngGetGroupNames(p_strReportID, p_strHjalririaID, out p_dtbResult);
        }

        /// <summary>
        /// 按统计对象 p_intReportType(1-9, 见类说明)
        /// </summary>
        [AutoComplete]
        public long m_lngGetInHisBillIncomeRpt(string p_strReportID, DateTime p_datBeginDate, DateTime p_datEndDate, out DataTable p_dtbResult, string p_strHjalririaID, int p_intInHosStatus, int p_intReportType)
        {
            return s_lngQuery(p_strReportID, p_datBeginDate, p_datEndDate, out p_dtbResult, p_strHjalririaID, p_intInHosStatus, p_intReportType, false);
        }

        /// <summary>
        /// 按医院
        /// </summary>
        [AutoComplete]
        public long m_lngGetInHisBillIncomeRptSortByHjalririaID(string p_strReportID, DateTime p_datBeginDate, DateTime p_datEndDate, out DataTable p_dtbResult, string p_strHjalririaID, int p_intInHosStatus)
        {
            return s_lngQuery(p_strReportID, p_datBeginDate, p_datEndDate, out p_dtbResult, p_strHjalririaID, p_intInHosStatus, 0, false);
        }

        /// <summary>
        /// 同 m_lngGetInHisBillIncomeRpt, 每个统计对象再按费用日期分行
        /// </summary>
        [AutoComplete]
        public long m_lngGetInHisBillIncomeRptByPatientPerDate(string p_strReportID, DateTime p_datBeginDate, DateTime p_datEndDate, out DataTable p_dtbResult, string p_strHjalririaID, int p_intInHosStatus, int p_intReportType)
        {
            return s_lngQuery(p_strReportID, p_datBeginDate, p_datEndDate, out p_dtbResult, p_strHjalririaID, p_intInHosStatus, p_intReportType, true);
        }

        /// <summary>
        /// 统计对象的编码与名称(表达式), 列名
        /// </summary>
        private static readonly string[][] s_strDimensionArr = new string[][] {
            new string[] { "g.hjalririaid_chr", "'本院'", "医院" },
            new string[] { "r.deptid_chr", "dp.deptname_vchr", "部门" },
            new string[] { "g.doctorgroupid_chr", "gp.groupname_vchr", "专业组" },
            new string[] { "g.clacarea_chr", "ex.deptname_vchr", "执行科室" },
            new string[] { "g.createarea_chr", "cr.deptname_vchr", "开单科室" },
            new string[] { "r.casedoctor_chr", "cd.lastname_vchr", "主管医生" },
            new string[] { "g.doctorid_chr", "nvl(dc.lastname_vchr, g.doctor_vchr)", "开单医生" },
            new string[] { "r.registerid_chr", "nvl(rd.lastname_vchr, pt.lastname_vchr)", "姓名" },
            new string[] { "dd.deptid_chr", "dd.deptname_vchr", "开单医生默认科室" },
            new string[] { "g.doctorid_chr", "nvl(dc.lastname_vchr, g.doctor_vchr)", "开单医生" } };

        /// <summary>
        /// 有效费用(status_int 1, create_dat 在段内); p_intInHosStatus 0 在院(无有效出院记录), 1 离院, 其他为全部; 报表 9 计项目例数, 其余计金额
        /// </summary>
        private static long s_lngQuery(string p_strReportID, DateTime p_datBeginDate, DateTime p_datEndDate, out DataTable p_dtbResult, string p_strHjalririaID,
            int p_intInHosStatus, int p_intReportType, bool p_blnPerDate)
        {
            p_dtbResult = new DataTable();
            string[] strDim = s_strDimensionArr[p_intReportType >= 0 && p_intReportType < s_strDimensionArr.Length ? p_intReportType : 0];
            string strLeave = p_intInHosStatus == 0 ? " and not exists (select 1 from t_opr_bih_leave l where l.registerid_chr = r.registerid_chr and l.status_int = 1)"
                : p_intInHosStatus == 1 ? " and exists (select 1 from t_opr_bih_leave l where l.registerid_chr = r.registerid_chr and l.status_int = 1)" : "";
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select " + strDim[0] + " as dimid, max(" + strDim[1] + @") as dimname, max(r.inpatientid_chr) as inpatientid_chr,
       max(r.inpatient_dat) as inpatient_dat, max(lv.outhjalriria_dat) as outhjalriria_dat, " + (p_blnPerDate ? "to_char(g.create_dat, 'yyyy-mm-dd')" : "''") + @" as chargedate,
       nvl(max(gd.groupname_chr), '未知') as groupname_chr, sum(g.totalmoney_dec) as totalmoney_dec, count(*) as itemcount
  from t_opr_bih_patientcharge g
  join t_opr_bih_register r on r.registerid_chr = g.registerid_chr and r.hjalririaid_chr = g.hjalririaid_chr
  left join t_opr_bih_registerdetail rd on rd.registerid_chr = r.registerid_chr and rd.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patient pt on pt.patientid_chr = r.patientid_chr and pt.hjalririaid_chr = r.hjalririaid_chr
  left join t_opr_bih_leave lv on lv.registerid_chr = r.registerid_chr and lv.status_int = 1
  left join t_aid_rpt_gop_rla gr on gr.typeid_chr = g.calccateid_chr and gr.hjalririaid_chr = g.hjalririaid_chr and gr.rptid_chr = ?
  left join t_aid_rpt_gop_def gd on gd.rptid_chr = gr.rptid_chr and gd.groupid_chr = gr.groupid_chr and gd.hjalririaid_chr = gr.hjalririaid_chr
  left join t_bse_deptdesc dp on dp.deptid_chr = r.deptid_chr
  left join t_bse_deptdesc ex on ex.deptid_chr = g.clacarea_chr
  left join t_bse_deptdesc cr on cr.deptid_chr = g.createarea_chr
  left join t_bse_groupdesc gp on gp.groupid_chr = g.doctorgroupid_chr
  left join t_bse_employee cd on cd.empid_chr = r.casedoctor_chr
  left join t_bse_employee dc on dc.empid_chr = g.doctorid_chr
  left join (select de.empid_chr, de.deptid_chr, dt.deptname_vchr from t_bse_deptemp de join t_bse_deptdesc dt on dt.deptid_chr = de.deptid_chr where de.default_dept_int = 1) dd on dd.empid_chr = g.doctorid_chr
 where g.status_int = 1
   and g.hjalririaid_chr = ?
   and g.create_dat between ? and ?" + strLeave + @"
 group by " + strDim[0] + ", " + (p_blnPerDate ? "to_char(g.create_dat, 'yyyy-mm-dd'), " : "") + @"gd.groupid_chr
 order by 1, 6", out dtb, p_strReportID, p_strHjalririaID, p_datBeginDate, p_datEndDate);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            DataTable dtbGroup;
            s_lngGetGroupNames(p_strReportID, p_strHjalririaID, out dtbGroup);
            p_dtbResult.Columns.Add(strDim[2]);
            if (p_intReportType == 7)
            {
                p_dtbResult.Columns.Add("住院号");
                p_dtbResult.Columns.Add("入院时间");
                p_dtbResult.Columns.Add("出院时间");
                p_dtbResult.Columns.Add("住院天数", typeof(int));
            }
            if (p_blnPerDate)
            {
                p_dtbResult.Columns.Add("日期");
            }
            foreach (DataRow drGroup in dtbGroup.Rows)
            {
                p_dtbResult.Columns.Add(drGroup["groupname_chr"].ToString(), typeof(decimal));
            }
            p_dtbResult.Columns.Add("未知", typeof(decimal));
            p_dtbResult.Columns.Add("合计", typeof(decimal));
            Dictionary<string, DataRow> dicRow = new Dictionary<string, DataRow>();
            foreach (DataRow dr in dtb.Rows)
            {
                string strKey = dr["dimid"].ToString() + "|" + dr["chargedate"].ToString();
                DataRow drOut;
                if (!dicRow.TryGetValue(strKey, out drOut))
                {
                    drOut = p_dtbResult.NewRow();
                    drOut[0] = dr["dimname"] == DBNull.Value ? dr["dimid"] : dr["dimname"];
                    if (p_intReportType == 7)
                    {
                        drOut["住院号"] = dr["inpatientid_chr"];
                        drOut["入院时间"] = dr["inpatient_dat"];
                        drOut["出院时间"] = dr["outhjalriria_dat"];
                    }
                    if (p_blnPerDate)
                    {
                        drOut["日期"] = dr["chargedate"];
                    }
                    drOut["未知"] = 0m;
                    drOut["合计"] = 0m;
                    p_dtbResult.Rows.Add(drOut);
                    dicRow[strKey] = drOut;
                }
                string strColumn = p_dtbResult.Columns.Contains(dr["groupname_chr"].ToString()) ? dr["groupname_chr"].ToString() : "未知";
                decimal decValue = Convert.ToDecimal(p_intReportType == 9 ? dr["itemcount"] : dr["totalmoney_dec"]);
                drOut[strColumn] = (drOut[strColumn] == DBNull.Value ? 0m : (decimal)drOut[strColumn]) + decValue;
                drOut["合计"] = (decimal)drOut["合计"] + decValue;
            }
            return 1;
        }

        private static long s_lngGetGroupNames(string p_strReportID, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.groupid_chr, d.groupname_chr
  from t_aid_rpt_gop_def d
 where d.rptid_chr = ?
   and d.hjalririaid_chr = ?
 order by d.groupid_chr", out p_dtbResult, p_strReportID, p_strHjalririaID);
        }
    }
}
