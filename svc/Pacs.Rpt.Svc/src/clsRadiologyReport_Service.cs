using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Pacs.Rpt.Svc
{
    /// <summary>
    /// 影像科统计(320 clsReportPresenter): 登记的检查(t_opr_pacs_booking_order)与其报告(imagereport)在报告日期内的数量;
    /// 审核的报告 status 2, 已写的 1 或 2, 同界面自拼的统计语句
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsRadiologyReport_Service : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        private const string c_strOrders = @"
  from t_opr_pacs_booking_order o
  join imagereport r on r.reportid = o.reportid and r.hjalririaid_chr = o.hjalririaid_chr
 where o.hjalririaid_chr = ? and r.reportdate between ? and ? ";

        /// <summary>
        /// 检查类别
        /// </summary>
        [AutoComplete]
        public long m_lngGetCategory(out DataTable dtRes, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select category_id_chr, category_name_vchr from t_bse_pacs_check_category where hjalririaid_chr = ? order by category_id_chr",
                out dtRes, p_strHjalririaID);
        }

        /// <summary>
        /// 部位统计: 已审报告按检查部位计数, p_strPartID 为空时为全部部位
        /// </summary>
        [AutoComplete]
        public long m_lngGetPartCount(DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtValue, string p_strHjalririaID, string p_strPartID)
        {
            return s_lngQuery(@"select o.part_id_chr as partid, o.part_vchr as partname, count(*) as partcount" + c_strOrders + "and r.status = 2",
                "o.part_id_chr", p_strPartID, " group by o.part_id_chr, o.part_vchr order by o.part_id_chr", out p_dtValue, p_strHjalririaID, p_dtmStart, p_dtmEnd);
        }

        /// <summary>
        /// 已审报告: 一个检查类别(空为全部)的已审报告
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportSign(DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtValue, string p_strHjalririaID, string p_strCheckType)
        {
            return s_lngQuery(@"select r.reportid, o.patient_name_vchr, o.part_vchr, r.reportdoctorname, r.reportdate, r.aduitdoctorname, r.aduitdate" + c_strOrders + "and r.status = 2",
                "o.category_id_chr", p_strCheckType, " order by r.reportdate", out p_dtValue, p_strHjalririaID, p_dtmStart, p_dtmEnd);
        }

        /// <summary>
        /// 报告: 一个检查类别(空为全部)在报告日期内的报告与其状态(已审的见 m_lngGetReportSign)
        /// </summary>
        [AutoComplete]
        public long m_lngGetReport(string p_strType, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtValue, string p_strHjalririaID)
        {
            return s_lngQuery(@"select r.reportid, o.patient_name_vchr, o.part_vchr, r.reportdoctorname, r.reportdate, r.status, r.aduitdoctorname, r.aduitdate" + c_strOrders,
                "o.category_id_chr", p_strType, " order by r.reportdate", out p_dtValue, p_strHjalririaID, p_dtmStart, p_dtmEnd);
        }

        /// <summary>
        /// 医生工作量: 一个检查类别(空为全部)中每个医生写的(状态 1、2)与审核的(状态 2)报告数(一份报告的几个部位计一次)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorWorkLoadReport(string p_strType, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtValue, string p_strHjalririaID)
        {
            return s_lngDoctorWorkLoad("", p_strType, p_dtmStart, p_dtmEnd, out p_dtValue, p_strHjalririaID);
        }

        /// <summary>
        /// 超声(BU)医生工作量: 同上, 只计名称含 BU 的检查类别(191 以类别名含 BU 为超声检查)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorWorkLoadReportBu(string p_strType, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtValue, string p_strHjalririaID)
        {
            return s_lngDoctorWorkLoad(@"and o.category_id_chr in (select c.category_id_chr from t_bse_pacs_check_category c
   where c.hjalririaid_chr = o.hjalririaid_chr and c.category_name_vchr like '%BU%') ", p_strType, p_dtmStart, p_dtmEnd, out p_dtValue, p_strHjalririaID);
        }

        private static long s_lngDoctorWorkLoad(string p_strCategories, string p_strType, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtValue, string p_strHjalririaID)
        {
            return s_lngQuery(@"select e.empno_chr as 工号, e.lastname_vchr as 姓名,
       count(distinct case when e.empid_chr = r.reportdoctorid and r.status in (1, 2) then r.reportid end) as 报告数,
       count(distinct case when e.empid_chr = r.aduitdoctorid and r.status = 2 then r.reportid end) as 审核数" + c_strOrders.Replace("where", @"join t_bse_employee e on e.empid_chr in (r.reportdoctorid, r.aduitdoctorid) and e.hjalririaid_chr = o.hjalririaid_chr
 where") + p_strCategories, "o.category_id_chr", p_strType, " group by e.empno_chr, e.lastname_vchr order by e.empno_chr", out p_dtValue, p_strHjalririaID, p_dtmStart, p_dtmEnd);
        }

        /// <summary>
        /// 技师工作量(曝光部位): 每个技师签名的部位数与曝光次数; 1 为透视、CR 等, 3 为 CT(0000)、MR(0001), 同界面语句的类别
        /// </summary>
        [AutoComplete]
        public long m_mthGetTechnicianWorkLoadReportNew(DateTime p_dtmStart, DateTime p_dtmEnd, int p_intType, string p_strHjalririaID, out DataTable p_dtValue)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.technicianid_chr, t.technicianname_chr, count(t.checkpart_chr) as partcount, sum(nvl(o.exposal_times, 0)) as exposaltimes
  from t_ris_techniciansign t
  join t_opr_pacs_booking_order o on o.order_id_chr = t.order_id_chr and o.hjalririaid_chr = t.hjalririaid_chr
  join imagereport r on r.reportid = o.reportid and r.hjalririaid_chr = o.hjalririaid_chr
 where o.hjalririaid_chr = ? and r.reportdate between ? and ?
   and (case when o.category_id_chr in ('0000', '0001') then 3 else 1 end) = ?
 group by t.technicianid_chr, t.technicianname_chr order by t.technicianid_chr", out p_dtValue, p_strHjalririaID, p_dtmStart, p_dtmEnd, p_intType);
        }

        /// <summary>
        /// 按收费项目统计: 每个检查项目的检查数
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeItemReport(DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtValue, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select o.orderdicid_chr, max(d.name_chr) as name_chr, count(*) as checkcount" + c_strOrders.Replace("where", @"left join t_bse_bih_orderdic d on d.orderdicid_chr = o.orderdicid_chr and d.hjalririaid_chr = o.hjalririaid_chr
 where") + "group by o.orderdicid_chr order by o.orderdicid_chr", out p_dtValue, p_strHjalririaID, p_dtmStart, p_dtmEnd);
        }

        /// <summary>
        /// 按机器统计: 每台机器的检查数与曝光次数
        /// </summary>
        [AutoComplete]
        public long m_lngGetEquipmentWorkLoadReport(DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtValue, string p_strHjalririaID, int p_intType)
        {
            return clsParameterSqlTool.s_lngQuery(@"select o.machine_id, max(m.machine_name_vhar) as machine_name_vhar, count(*) as checkcount, sum(nvl(o.exposal_times, 0)) as exposaltimes" + c_strOrders.Replace("where", @"left join t_bse_pacs_machine m on m.machine_id_chr = o.machine_id and m.hjalririaid_chr = o.hjalririaid_chr
 where") + "group by o.machine_id order by o.machine_id", out p_dtValue, p_strHjalririaID, p_dtmStart, p_dtmEnd);
        }

        /// <summary>
        /// 语句加上可选条件(p_strValue 为空时不加)与结尾
        /// </summary>
        private static long s_lngQuery(string p_strSql, string p_strColumn, string p_strValue, string p_strTail, out DataTable p_dtValue, params object[] p_objValues)
        {
            List<object> lstValues = new List<object>(p_objValues);
            if (!string.IsNullOrEmpty(p_strValue))
            {
                p_strSql += " and " + p_strColumn + " = ?";
                lstValues.Add(p_strValue);
            }
            return clsParameterSqlTool.s_lngQuery(p_strSql + p_strTail, out p_dtValue, lstValues.ToArray());
        }
    }
}
