using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Svc
{
    /// <summary>
    /// 药房工作量: 从药房台账(门诊 t_ds_recipeaccount_detail, 住院 t_ds_putmedaccount_detail)按操作员(operatorid_chr)统计;
    /// type_int 2 为发出, 1 为退回入账
    /// </summary>
    internal static class clsWorkloadSql
    {
        /// <summary>药房(t_bse_medstore)所属科室, 台账的 drugstoreid_int 记的是它; 没有此药房时按原值</summary>
        internal const string c_strStoreDept = "nvl((select s.deptid_chr from t_bse_medstore s where s.medstoreid_chr = ? and s.hjalririaid_chr = ?), ?)";

        /// <summary>
        /// 每个操作员一行: empid_chr, empno_chr, lastname_vchr, 单据数 recipecount, 明细数 linecount, 零售金额 totalmoney.
        /// p_strMedicineTypeID 非空时只算这一药品类型, p_strEmpID 非空时只算这个人
        /// </summary>
        internal static long s_lngQueryByOperator(string p_strLedger, string p_strBillColumn, string p_strMedStoreID, string p_strEmpID, string p_strMedicineTypeID,
            DateTime p_dtmBegin, DateTime p_dtmEnd, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID, p_dtmBegin, p_dtmEnd, p_strMedStoreID, p_strHjalririaID, p_strMedStoreID };
            string strSql = @"select a.operatorid_chr as empid_chr, e.empno_chr, e.lastname_vchr,
       count(distinct a." + p_strBillColumn + @") as recipecount, count(*) as linecount,
       sum(nvl(a.ipamount_int, 0) * nvl(a.ipretailprice_int, 0)) as totalmoney
  from " + p_strLedger + @" a
  left join t_bse_employee e on e.empid_chr = a.operatorid_chr and e.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ? and a.type_int = 2 and a.operatedate_dat between ? and ?
   and a.drugstoreid_int = " + c_strStoreDept;
            if (!string.IsNullOrEmpty(p_strEmpID))
            {
                strSql += " and a.operatorid_chr = ?";
                lstValue.Add(p_strEmpID);
            }
            if (!string.IsNullOrEmpty(p_strMedicineTypeID))
            {
                strSql += " and a.medicinetypeid_chr = ?";
                lstValue.Add(p_strMedicineTypeID);
            }
            return clsParameterSqlTool.s_lngQuery(strSql + @"
 group by a.operatorid_chr, e.empno_chr, e.lastname_vchr
 order by e.empno_chr", out p_dtbResult, lstValue.ToArray());
        }
    }

    /// <summary>
    /// 门诊药房报表: 药师调配工作量
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsClinicReport_Supported_SVC : clsMiddleTierBase
    {
        /// <summary>
        /// 药师调配工作量统计表(268 clsDcl_RptDispenseReport): 药房在这段时间里每个发药人发出的处方数(recipecount)、
        /// 明细数(linecount)与零售金额(totalmoney); p_strEmpID 为空时列出全部发药人
        /// </summary>
        [AutoComplete]
        public long m_lngGetDispenseReport(IPrincipal p_objPrincipal, string p_strDrugStoreID, string p_strEmpID, DateTime p_datBegin, DateTime p_datEnd, out DataTable m_dtResult, string p_strHjalririaID)
        {
            return clsWorkloadSql.s_lngQueryByOperator("t_ds_recipeaccount_detail", "outpatrecipeid_chr", p_strDrugStoreID, p_strEmpID, null, p_datBegin, p_datEnd, out m_dtResult, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 住院摆药工作量查询: 按摆药人统计摆药单数与明细数; 西药(类型 1)、中成药(2)、中草药(3)分开统计
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPutMedWordloadQuerySupported_SVC : clsMiddleTierBase
    {
        /// <summary>
        /// 每人一行: empid_chr, empno_chr, lastname_vchr, 摆药单数 totleputreq, 摆药明细数 totlputmed, 金额 totalmoney,
        /// 另给中成药的 subtotle(单数)与 totle(明细数)
        /// </summary>
        private static long m_lngQuery(string p_strMedicineTypeID, DateTime p_dtBegin, DateTime p_dtEnd, string p_MedStoreID, string p_strEmpid, out DataTable p_dtResult, string p_strHjalririaID)
        {
            long lngRes = clsWorkloadSql.s_lngQueryByOperator("t_ds_putmedaccount_detail", "putmeddetailid_chr", p_MedStoreID, p_strEmpid, p_strMedicineTypeID,
                p_dtBegin, p_dtEnd, out p_dtResult, p_strHjalririaID);
            if (lngRes > 0)
            {
                p_dtResult.Columns["recipecount"].ColumnName = "totleputreq";
                p_dtResult.Columns["linecount"].ColumnName = "totlputmed";
                p_dtResult.Columns.Add("subtotle", typeof(double));
                p_dtResult.Columns.Add("totle", typeof(double));
                foreach (DataRow dr in p_dtResult.Rows)
                {
                    dr["subtotle"] = dr["totleputreq"];
                    dr["totle"] = dr["totlputmed"];
                }
            }
            return lngRes;
        }

        /// <summary>西药摆药工作量</summary>
        [AutoComplete]
        public long m_lngGetWordloadInfoWM(DateTime p_dtBegin, DateTime p_dtEnd, string p_MedStoreID, string p_strEmpid, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return m_lngQuery("1", p_dtBegin, p_dtEnd, p_MedStoreID, p_strEmpid, out p_dtResult, p_strHjalririaID);
        }

        /// <summary>中成药摆药工作量</summary>
        [AutoComplete]
        public long m_lngGetWordloadInfoCM(DateTime p_dtBegin, DateTime p_dtEnd, string p_MedStoreID, string p_strEmpid, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return m_lngQuery("2", p_dtBegin, p_dtEnd, p_MedStoreID, p_strEmpid, out p_dtResult, p_strHjalririaID);
        }

        /// <summary>中草药摆药工作量</summary>
        [AutoComplete]
        public long m_lngGetWordloadInfoZCY(DateTime p_dtBegin, DateTime p_dtEnd, string p_MedStoreID, string p_strEmpid, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return m_lngQuery("3", p_dtBegin, p_dtEnd, p_MedStoreID, p_strEmpid, out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 药房所属科室的员工(empid_chr, empno_chr, lastname_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpByMedStoreid(string p_strMedStoreid, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select e.empid_chr, e.empno_chr, e.lastname_vchr
  from t_bse_employee e
  join t_bse_deptemp de on de.empid_chr = e.empid_chr and de.hjalririaid_chr = e.hjalririaid_chr
 where e.hjalririaid_chr = ? and de.deptid_chr = " + clsWorkloadSql.c_strStoreDept + @"
 order by e.empno_chr", out p_dtResult, p_strHjalririaID, p_strMedStoreid, p_strHjalririaID, p_strMedStoreid);
        }
    }

    /// <summary>
    /// 按病区统计摆药: 住院药房台账(t_ds_putmedaccount_detail)的 deptid_chr 为病区
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPutMedStatictistByNurseUnit_SupportedSVC : clsMiddleTierBase
    {
        /// <summary>
        /// 病区(科室)列表: deptid_chr, deptname_vchr, attributeid, inpatientoroutpatient_int; m_strEmpid 非空时只列这个人所在的科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetNurserUnitInfomation(IPrincipal p_objPrincipal, string m_strEmpid, out DataTable m_dtReuslt, string p_strHjalririaID)
        {
            string strSql = @"select d.deptid_chr, d.deptname_vchr, d.attributeid, d.inpatientoroutpatient_int
  from t_bse_deptdesc d
 where d.hjalririaid_chr = ? and nvl(d.status_int, 1) = 1";
            if (string.IsNullOrEmpty(m_strEmpid))
            {
                return clsParameterSqlTool.s_lngQuery(strSql + " order by d.deptid_chr", out m_dtReuslt, p_strHjalririaID);
            }
            return clsParameterSqlTool.s_lngQuery(strSql + @"
   and exists (select 1 from t_bse_deptemp de where de.deptid_chr = d.deptid_chr and de.hjalririaid_chr = d.hjalririaid_chr and de.empid_chr = ?)
 order by d.deptid_chr", out m_dtReuslt, p_strHjalririaID, m_strEmpid);
        }

        private const string c_strPutSelect = @"
  from t_ds_putmedaccount_detail a
  left join t_bse_deptdesc d on d.deptid_chr = a.deptid_chr and d.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_medicine m on m.medicineid_chr = a.medicineid_chr and m.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ? and a.type_int in (1, 2) and a.operatedate_dat between ? and ?";

        /// <summary>
        /// 各病区摆药汇总: areaid_chr, deptname_vchr, 摆药单数 putcount, 零售金额 totalmoney(退回冲减)
        /// </summary>
        [AutoComplete]
        public long m_lngGetStatictistInfo(DateTime p_dtBegin, DateTime p_dtEnd, out DataTable m_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.deptid_chr as areaid_chr, d.deptname_vchr, count(distinct a.putmeddetailid_chr) as putcount,
       sum((case when a.type_int = 1 then -1 else 1 end) * nvl(a.ipamount_int, 0) * nvl(a.ipretailprice_int, 0)) as totalmoney" + c_strPutSelect + @"
 group by a.deptid_chr, d.deptname_vchr
 order by a.deptid_chr", out m_dtResult, p_strHjalririaID, p_dtBegin, p_dtEnd);
        }

        /// <summary>
        /// 各病区每种药品的摆药明细: areaid_chr, deptname_vchr, medicineid_chr, 药名, 规格, 单位, 数量 amount, 单价, 金额 totalmoney(退回冲减)
        /// </summary>
        [AutoComplete]
        public long m_lngGetStatictistDetailInfo(DateTime p_dtBegin, DateTime p_dtEnd, out DataTable p_dtStatictistInfo, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.deptid_chr as areaid_chr, d.deptname_vchr, a.medicineid_chr,
       max(coalesce(m.medicinename_vchr, a.medicinename_vchr)) as medicinename_vchr, m.medspec_vchr, m.ipunit_chr,
       sum((case when a.type_int = 1 then -1 else 1 end) * nvl(a.ipamount_int, 0)) as amount, max(a.ipretailprice_int) as ipretailprice_int,
       sum((case when a.type_int = 1 then -1 else 1 end) * nvl(a.ipamount_int, 0) * nvl(a.ipretailprice_int, 0)) as totalmoney" + c_strPutSelect + @"
 group by a.deptid_chr, d.deptname_vchr, a.medicineid_chr, m.medspec_vchr, m.ipunit_chr
 order by a.deptid_chr, a.medicineid_chr", out p_dtStatictistInfo, p_strHjalririaID, p_dtBegin, p_dtEnd);
        }
    }
}
