using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Lis.Rpt.Svc
{
    /// <summary>
    /// LIS工作量统计(256 frmLISReports 检验相关报表): 审核日期在起止之间的已审核报告(t_opr_lis_app_report status_int 3),
    /// 按申请科室、申请医生、仪器、录入者、审核者、检验项目或标本类型分组: 人数、标本数、检验项目数、结果数。
    /// 检验类别不为空时只统计该类别的项目, 医院为空时统计所有医院
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsLISReport_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 分组统计: p_strGroupName 为分组名称的表达式(来自本类的常量), p_strCheckItemID 或 p_strCustomGroupID(报告的自定义组)不为空时只统计该项目或组
        /// </summary>
        internal static long s_lngWorkLoad(string p_strGroupName, string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, string p_strCheckItemID, string p_strCustomGroupID, out DataTable p_dtResult)
        {
            // An end date without a time (the screens pass the picker's text) takes in the whole day
            DateTime dtmEnd = Convert.ToDateTime(p_strEndDat);
            List<object> lstParm = new List<object> { Convert.ToDateTime(p_strStartDat), dtmEnd.TimeOfDay == TimeSpan.Zero ? dtmEnd.AddDays(1) : dtmEnd.AddSeconds(1) };
            string strFilter = "";
            if (!string.IsNullOrEmpty(p_strHjalririaID))
            {
                strFilter += " and p.hjalririaid_chr = ?";
                lstParm.Add(p_strHjalririaID);
            }
            if (!string.IsNullOrEmpty(p_strCatoryID))
            {
                strFilter += " and i.check_category_id_chr = ?";
                lstParm.Add(p_strCatoryID);
            }
            if (!string.IsNullOrEmpty(p_strCheckItemID))
            {
                strFilter += " and e.check_item_id_chr = ?";
                lstParm.Add(p_strCheckItemID);
            }
            if (!string.IsNullOrEmpty(p_strCustomGroupID))
            {
                strFilter += " and p.custom_group_id_chr = ?";
                lstParm.Add(p_strCustomGroupID);
            }
            return clsParameterSqlTool.s_lngQuery(@"select " + p_strGroupName + @" as name_vchr, count(distinct s.patientid_chr) as patient_count,
       count(distinct s.sample_id_chr) as sample_count, count(*) as check_item_count, count(c.result_vchr) as result_count
  from t_opr_lis_app_report p
  join t_opr_lis_app_sample_relation r on r.application_id_chr = p.application_id_chr and r.hjalririaid_chr = p.hjalririaid_chr
  join t_opr_lis_sample s on s.sample_id_chr = r.sample_id_chr and s.hjalririaid_chr = r.hjalririaid_chr
  join t_opr_lis_app_check_item e on e.application_id_chr = p.application_id_chr and e.hjalririaid_chr = p.hjalririaid_chr
  left join t_bse_lis_check_item i on i.check_item_id_chr = e.check_item_id_chr and i.hjalririaid_chr = e.hjalririaid_chr
  left join t_opr_lis_check_result c on c.application_id_chr = e.application_id_chr and c.apply_unit_id_chr = e.apply_unit_id_chr
                                    and c.check_item_id_chr = e.check_item_id_chr and c.hjalririaid_chr = e.hjalririaid_chr and c.status_int = 1
  left join t_bse_deptdesc d on d.deptid_chr = s.appl_deptid_chr and d.hjalririaid_chr = s.hjalririaid_chr
  left join t_bse_employee a on a.empid_chr = s.appl_empid_chr and a.hjalririaid_chr = s.hjalririaid_chr
  left join t_bse_employee o on o.empid_chr = p.reportor_id_chr and o.hjalririaid_chr = p.hjalririaid_chr
  left join t_bse_employee f on f.empid_chr = p.confirmer_id_chr and f.hjalririaid_chr = p.hjalririaid_chr
  left join t_aid_lis_sampletype t on t.sample_type_id_chr = s.sample_type_id_chr and t.hjalririaid_chr = s.hjalririaid_chr
  left join t_opr_lis_device_relation v on v.application_id_chr = p.application_id_chr and v.hjalririaid_chr = p.hjalririaid_chr and v.status_int = 1
  left join t_bse_lis_device m on m.deviceid_chr = v.deviceid_chr and m.hjalririaid_chr = v.hjalririaid_chr
  left join t_aid_lis_apply_unit u on u.apply_unit_id_chr = e.apply_unit_id_chr and u.hjalririaid_chr = e.hjalririaid_chr
  left join t_bse_lis_check_category k on k.check_category_id_chr = i.check_category_id_chr and k.hjalririaid_chr = i.hjalririaid_chr
 where p.status_int = 3 and p.confirm_dat >= ? and p.confirm_dat < ?" + strFilter + @"
 group by " + p_strGroupName + @"
 order by 1", out p_dtResult, lstParm.ToArray());
        }

        internal const string c_strByAppDoctor = "nvl(a.lastname_vchr, '无')";
        internal const string c_strByDevice = "nvl(m.devicename_vchr, '手工')";
        internal const string c_strByCheckResult = "nvl(o.lastname_vchr, '无')";
        internal const string c_strByCheckItem = "nvl(i.check_item_name_vchr, e.check_item_id_chr)";
        internal const string c_strByCommitor = "nvl(f.lastname_vchr, '无')";
        internal const string c_strByAppDept = "nvl(d.deptname_vchr, '无')";
        internal const string c_strBySample = "nvl(t.sample_type_desc_vchr, '无')";
        internal const string c_strByAppUnit = "nvl(u.apply_unit_name_vchr, e.apply_unit_id_chr)";
        internal const string c_strByCategory = "nvl(k.check_category_desc_vchr, '无')";

        /// <summary>按申请医师</summary>
        [AutoComplete]
        public long m_lngQueryWorkLoadByAppDoctor(IPrincipal p_objPrincipal, string p_strCatory, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return s_lngWorkLoad(c_strByAppDoctor, p_strCatory, p_strStartDat, p_strEndDat, p_strHjalririaID, null, null, out p_dtResult);
        }

        /// <summary>按仪器(没有仪器的为手工)</summary>
        [AutoComplete]
        public long m_lngQueryWorkLoadByDevice(IPrincipal p_objPrincipal, string p_strCatory, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return s_lngWorkLoad(c_strByDevice, p_strCatory, p_strStartDat, p_strEndDat, p_strHjalririaID, null, null, out p_dtResult);
        }

        /// <summary>按检验人(录入结果者)</summary>
        [AutoComplete]
        public long m_lngQueryWorkLoadByCheckResult(IPrincipal p_objPrincipal, string p_strCatory, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return s_lngWorkLoad(c_strByCheckResult, p_strCatory, p_strStartDat, p_strEndDat, p_strHjalririaID, null, null, out p_dtResult);
        }

        /// <summary>按检验项目</summary>
        [AutoComplete]
        public long m_lngQueryWorkLoadByCheckItem(IPrincipal p_objPrincipal, string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return s_lngWorkLoad(c_strByCheckItem, p_strCatoryID, p_strStartDat, p_strEndDat, p_strHjalririaID, null, null, out p_dtResult);
        }

        /// <summary>按审核者</summary>
        [AutoComplete]
        public long m_lngQueryWorkLoadByCommitorID(IPrincipal p_objPrincipal, string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return s_lngWorkLoad(c_strByCommitor, p_strCatoryID, p_strStartDat, p_strEndDat, p_strHjalririaID, null, null, out p_dtResult);
        }

        /// <summary>按申请科室</summary>
        [AutoComplete]
        public long m_lngQueryWorkLoadByAppDept(IPrincipal p_objPrincipal, string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return s_lngWorkLoad(c_strByAppDept, p_strCatoryID, p_strStartDat, p_strEndDat, p_strHjalririaID, null, null, out p_dtResult);
        }

        /// <summary>按标本类型</summary>
        [AutoComplete]
        public long m_lngQueryWorkLoadBySampleInfo(IPrincipal p_objPrincipal, string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return s_lngWorkLoad(c_strBySample, p_strCatoryID, p_strStartDat, p_strEndDat, p_strHjalririaID, null, null, out p_dtResult);
        }
    }

    /// <summary>
    /// 工作量统计(非实时, 256 frmLISReport_NotRealTime): 同 clsLISReport_Serv 的统计
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsLISRoport_NotRealTime_Serv : clsLISReport_Serv
    {
    }

    /// <summary>
    /// 按申请单元的工作量统计(非实时, 256 frmLISReport_ByAppUnit_NotRealTime): 同 clsLISReport_Serv 的按仪器统计
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsLISReport_ByAppUnit_NotRealTime_Serv : clsLISReport_Serv
    {
    }

    /// <summary>
    /// 工作量统计(256 frmLISReport_OBDATIX): 同 clsLISReport_Serv 的统计, 可只统计一个检验项目
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsLISReport_OBDATIX_Serv : clsLISReport_Serv
    {
        [AutoComplete]
        public long m_lngQueryWorkLoadByAppDoctor(IPrincipal p_objPrincipal, string p_strCatory, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, string p_strCheckItemID, out DataTable p_dtResult)
        {
            return s_lngWorkLoad(c_strByAppDoctor, p_strCatory, p_strStartDat, p_strEndDat, p_strHjalririaID, p_strCheckItemID, null, out p_dtResult);
        }

        [AutoComplete]
        public long m_lngQueryWorkLoadByDevice(IPrincipal p_objPrincipal, string p_strCatory, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, string p_strCheckItemID, out DataTable p_dtResult)
        {
            return s_lngWorkLoad(c_strByDevice, p_strCatory, p_strStartDat, p_strEndDat, p_strHjalririaID, p_strCheckItemID, null, out p_dtResult);
        }

        [AutoComplete]
        public long m_lngQueryWorkLoadByCheckResult(IPrincipal p_objPrincipal, string p_strCatory, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, string p_strCheckItemID, out DataTable p_dtResult)
        {
            return s_lngWorkLoad(c_strByCheckResult, p_strCatory, p_strStartDat, p_strEndDat, p_strHjalririaID, p_strCheckItemID, null, out p_dtResult);
        }

        [AutoComplete]
        public long m_lngQueryWorkLoadByCheckItem(IPrincipal p_objPrincipal, string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, string p_strCheckItemID, out DataTable p_dtResult)
        {
            return s_lngWorkLoad(c_strByCheckItem, p_strCatoryID, p_strStartDat, p_strEndDat, p_strHjalririaID, p_strCheckItemID, null, out p_dtResult);
        }

        [AutoComplete]
        public long m_lngQueryWorkLoadByCommitorID(IPrincipal p_objPrincipal, string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, string p_strCheckItemID, out DataTable p_dtResult)
        {
            return s_lngWorkLoad(c_strByCommitor, p_strCatoryID, p_strStartDat, p_strEndDat, p_strHjalririaID, p_strCheckItemID, null, out p_dtResult);
        }

        [AutoComplete]
        public long m_lngQueryWorkLoadByAppDept(IPrincipal p_objPrincipal, string p_strCatoryID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, string p_strCheckItemID, out DataTable p_dtResult)
        {
            return s_lngWorkLoad(c_strByAppDept, p_strCatoryID, p_strStartDat, p_strEndDat, p_strHjalririaID, p_strCheckItemID, null, out p_dtResult);
        }
    }

    /// <summary>
    /// 自定义组(专业组)的工作量统计(256 frmLISReport_CustomGroup): 组内按申请单元、按检验类别; 组为空时统计全部
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsLISReport_CustomGroup_Serv : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAppUnitWorkLoad_CustomGroup(string p_strCustomGroupID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsLISReport_Serv.s_lngWorkLoad(clsLISReport_Serv.c_strByAppUnit, null, p_strStartDat, p_strEndDat, p_strHjalririaID, null, p_strCustomGroupID, out p_dtResult);
        }

        [AutoComplete]
        public long m_lngWorkGoupTotal(string p_strCustomGroupID, string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsLISReport_Serv.s_lngWorkLoad(clsLISReport_Serv.c_strByCategory, null, p_strStartDat, p_strEndDat, p_strHjalririaID, null, p_strCustomGroupID, out p_dtResult);
        }
    }

    /// <summary>
    /// 专业组工作量统计(256 Inf_clsLISReport_WorkGroup_Serv): 同 clsLISReport_Serv 的统计
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsLISReport_WorkGroup_Serv : clsLISReport_Serv
    {
    }

    /// <summary>
    /// 化验工作量统计(256 Inf_clsLISReports_HY_Serv): 同 clsLISReport_Serv 的统计
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsLISReports_HY_Serv : clsLISReport_Serv
    {
    }
}
