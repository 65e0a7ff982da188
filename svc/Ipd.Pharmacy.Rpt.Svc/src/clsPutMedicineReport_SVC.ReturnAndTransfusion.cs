using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Pharmacy.Rpt.Svc
{
    /// <summary>
    /// 住院药房报表(240): 药房的科室与名称、用法分类、病区领药单、退药、输液统计, 科室(手术室)执行的病区费用
    /// </summary>
    public partial class clsPutMedicineReport_SVC
    {
        internal static long s_lngStoreValue(string p_strColumn, string p_strStoreID, out string p_strValue, string p_strHjalririaID)
        {
            p_strValue = string.Empty;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select " + (p_strColumn == "deptid_chr" ? "deptid_chr" : "medstorename_vchr") + " as v from t_bse_medstore where medstoreid_chr = ? and hjalririaid_chr = ?", out dt, p_strStoreID, p_strHjalririaID);
            if (lngRes > 0 && dt.Rows.Count > 0) p_strValue = dt.Rows[0]["v"].ToString();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetDeptIDForStore(IPrincipal p_objPrincipal, string p_intStorageID, out string p_strDeptID, string p_strHjalririaID)
        {
            return s_lngStoreValue("deptid_chr", p_intStorageID, out p_strDeptID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetDrugStoreRoomName(IPrincipal p_objPrincipal, string p_strStoreRoomID, out string p_strStoreRoomName, string p_strHjalririaID)
        {
            return s_lngStoreValue("medstorename_vchr", p_strStoreRoomID, out p_strStoreRoomName, p_strHjalririaID);
        }

        /// <summary>
        /// 用法及其摆药分类(putmed_int)
        /// </summary>
        [AutoComplete]
        public long m_lngGetUsageTypeInfo(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select usageid_chr, usagename_vchr, usercode_chr, nvl(putmed_int, 0) as putmed_int from t_bse_usagetype where hjalririaid_chr = ? order by usercode_chr", out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 所列药房(ID)及其科室
        /// </summary>
        [AutoComplete]
        public long m_lngQueryDrugStore(IPrincipal p_objPrincipal, List<string> p_lstDstore, out DataTable p_dtResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID };
            lstValue.AddRange(p_lstDstore.ConvertAll<object>(s => s));
            string strMarks = p_lstDstore.Count == 0 ? "null" : string.Join(", ", p_lstDstore.ConvertAll(s => "?").ToArray());
            return clsParameterSqlTool.s_lngQuery(@"select s.medstoreid_chr, s.medstorename_vchr, s.deptid_chr, d.deptname_vchr
  from t_bse_medstore s
  left join t_bse_deptdesc d on d.deptid_chr = s.deptid_chr and d.hjalririaid_chr = s.hjalririaid_chr
 where s.hjalririaid_chr = ? and s.medstoreid_chr in (" + strMarks + ") order by s.medstoreid_chr", out p_dtResult, lstValue.ToArray());
        }

        /// <summary>
        /// 时间段内(生成时间)已摆的明细中用法属所列用法的, 按病区、床号
        /// </summary>
        [AutoComplete]
        public long m_lngQueryPutmedOrder(IPrincipal p_objPrincipal, string p_strBeginDay, string p_strEndDay, List<string> p_strUsageType, out DataTable dt, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID, Convert.ToDateTime(p_strBeginDay), Convert.ToDateTime(p_strEndDay) };
            string strUsage = "";
            if (p_strUsageType != null && p_strUsageType.Count > 0)
            {
                strUsage = " and d.dosetypeid_chr in (" + string.Join(", ", p_strUsageType.ConvertAll(s => "?").ToArray()) + ")";
                lstValue.AddRange(p_strUsageType.ConvertAll<object>(s => s));
            }
            return clsParameterSqlTool.s_lngQuery(@"select a.deptname_vchr as areaname, b.code_chr as bedcode, p.lastname_vchr, nvl(m.medicinename_vchr, d.medname_vchr) as medicinename_vchr,
       m.medspec_vchr, d.get_dec as amount, d.unit_vchr, d.dosage_dec, d.dosageunit_vchr, u.usagename_vchr, d.putdate_dat, d.putmedreqid_chr
  from t_bih_opr_putmeddetail d
  left join t_bse_medicine m on m.medicineid_chr = d.medid_chr and m.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_usagetype u on u.usageid_chr = d.dosetypeid_chr and u.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_deptdesc a on a.deptid_chr = d.areaid_chr and a.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = d.bedid_chr and b.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = d.paientid_chr and p.hjalririaid_chr = d.hjalririaid_chr
 where d.hjalririaid_chr = ? and d.create_dat between ? and ? and d.isput_int = 1 and nvl(d.status_int, 1) = 1" + strUsage + @"
 order by a.deptname_vchr, b.code_chr, d.create_dat", out dt, lstValue.ToArray());
        }

        /// <summary>
        /// 时间段内的退药明细(病区退费写下的负数明细, status_int 2): p_intType 1 已审核, 0 未审核, 其他全部; 给出药房时只取该药房, 给出病区(名称含)时只取该病区
        /// </summary>
        [AutoComplete]
        public long m_lngQueryMedicineRetrun(IPrincipal p_objPrincipal, DateTime p_dtBegin, DateTime p_dtEnd, string p_strEmpId, string p_strUnitContent, int p_intType, string p_strDrugStore, int p_intDrugStore, out DataTable p_dtResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID, p_dtBegin, p_dtEnd };
            string strCondition = "";
            if (p_intType == 0 || p_intType == 1) { strCondition += " and nvl(d.examreturnmed_int, 0) = ?"; lstValue.Add(p_intType); }
            if (!string.IsNullOrEmpty(p_strDrugStore)) { strCondition += " and (d.medstoreid_chr = ? or d.medstoreid_chr = (select s.deptid_chr from t_bse_medstore s where s.medstoreid_chr = ? and s.hjalririaid_chr = d.hjalririaid_chr))"; lstValue.Add(p_strDrugStore); lstValue.Add(p_strDrugStore); }
            if (!string.IsNullOrEmpty(p_strUnitContent)) { strCondition += " and a.deptname_vchr like ?"; lstValue.Add("%" + p_strUnitContent.Trim() + "%"); }
            return clsParameterSqlTool.s_lngQuery(@"select d.putmeddetailid_chr, a.deptname_vchr as areaname, b.code_chr as bedcode, p.lastname_vchr, nvl(m.medicinename_vchr, d.medname_vchr) as medicinename_vchr,
       m.medspec_vchr, -d.get_dec as returnamount, d.unit_vchr, d.unitprice_mny, -d.get_dec * d.unitprice_mny as returnmoney, d.create_dat, nvl(d.examreturnmed_int, 0) as examreturnmed_int,
       d.examreturnmed_dat, d.returnmedbillno2 as returnmedbillno
  from t_bih_opr_putmeddetail d
  left join t_bse_medicine m on m.medicineid_chr = d.medid_chr and m.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_deptdesc a on a.deptid_chr = d.areaid_chr and a.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = d.bedid_chr and b.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = d.paientid_chr and p.hjalririaid_chr = d.hjalririaid_chr
 where d.hjalririaid_chr = ? and d.status_int = 2 and d.create_dat between ? and ?" + strCondition + @"
 order by d.create_dat", out p_dtResult, lstValue.ToArray());
        }

        /// <summary>
        /// 输液统计: 药房(所属科室)时间段内已摆的静脉滴注类(用法 putmed_int 1)明细, 按病区汇总或逐条; 可限病区
        /// </summary>
        [AutoComplete]
        public long m_lngGetTransfusionReport(IPrincipal p_objPrincipal, string p_strDrugStoreDeptID, bool p_blnDetail, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strNurseUnit, out DataTable p_dtbReport, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strDrugStoreDeptID, p_strHjalririaID, p_dtmBegin, p_dtmEnd };
            string strArea = "";
            if (!string.IsNullOrEmpty(p_strNurseUnit)) { strArea = " and d.areaid_chr = ?"; lstValue.Add(p_strNurseUnit); }
            string strFrom = @"
  from t_bih_opr_putmeddetail d
  join t_bse_usagetype u on u.usageid_chr = d.dosetypeid_chr and u.hjalririaid_chr = d.hjalririaid_chr and nvl(u.putmed_int, 0) = 1
  left join t_bse_deptdesc a on a.deptid_chr = d.areaid_chr and a.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_medicine m on m.medicineid_chr = d.medid_chr and m.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = d.paientid_chr and p.hjalririaid_chr = d.hjalririaid_chr
 where d.medstoreid_chr = ? and d.hjalririaid_chr = ? and d.isput_int = 1 and d.putdate_dat between ? and ?" + strArea;
            return clsParameterSqlTool.s_lngQuery(p_blnDetail
                ? "select a.deptname_vchr as areaname, p.lastname_vchr, nvl(m.medicinename_vchr, d.medname_vchr) as medicinename_vchr, d.get_dec as amount, d.unit_vchr, d.putdate_dat" + strFrom + " order by a.deptname_vchr, d.putdate_dat"
                : "select a.deptname_vchr as areaname, count(*) as linecount, count(distinct d.registerid_chr) as patientcount" + strFrom + " group by a.deptname_vchr order by a.deptname_vchr",
                out p_dtbReport, lstValue.ToArray());
        }

        /// <summary>
        /// 药房(所属科室)执行的费用所在的病区, 每个一项: AREAID_CHR, DEPTNAME_VCHR
        /// </summary>
        [AutoComplete]
        public long GetAreaById(IPrincipal p_objPrincipal, string medStoreId, out Hashtable[] hastArea, string p_strHjalririaID)
        {
            hastArea = new Hashtable[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct c.curareaid_chr as areaid_chr, a.deptname_vchr, a.code_vchr
  from t_opr_bih_patientcharge c
  join t_bse_deptdesc a on a.deptid_chr = c.curareaid_chr and a.hjalririaid_chr = c.hjalririaid_chr
 where (c.clacarea_chr in (select s.deptid_chr from t_bse_medstore s where s.medstoreid_chr = ? and s.hjalririaid_chr = c.hjalririaid_chr) or c.clacarea_chr = ?)
   and c.hjalririaid_chr = ?
 order by a.code_vchr", out dtbResult, medStoreId, medStoreId, p_strHjalririaID);
            if (lngRes > 0)
            {
                hastArea = new Hashtable[dtbResult.Rows.Count];
                for (int i = 0; i < hastArea.Length; i++)
                {
                    hastArea[i] = new Hashtable();
                    hastArea[i]["AREAID_CHR"] = dtbResult.Rows[i]["areaid_chr"].ToString();
                    hastArea[i]["DEPTNAME_VCHR"] = dtbResult.Rows[i]["deptname_vchr"].ToString();
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 科室(m_strSurgeryDeptid, 如手术室)执行的病区费用, 时间段内: p_intRptType 1 药品, 2 非药品, 0 全部; p_intIsput 0 汇总, 1 逐个病人;
        /// p_strMedStoreId 为病区("00" 全院)
        /// </summary>
        [AutoComplete]
        public long GetMedicineDetailByDate(IPrincipal p_objPrincipal, int p_intRptType, string p_strBegin, string p_strEnd, int p_intIsput, string p_strMedStoreId, string m_strSurgeryDeptid, string p_strMedType, out DataTable p_dtResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { m_strSurgeryDeptid, p_strHjalririaID, Convert.ToDateTime(p_strBegin), Convert.ToDateTime(p_strEnd) };
            string strCondition = "";
            if (!string.IsNullOrEmpty(p_strMedStoreId) && p_strMedStoreId != "00") { strCondition += " and c.curareaid_chr = ?"; lstValue.Add(p_strMedStoreId); }
            if (p_intRptType == 1) strCondition += " and i.itemsrctype_int = 1";
            if (p_intRptType == 2) strCondition += " and nvl(i.itemsrctype_int, 0) <> 1";
            string strFrom = @"
  from t_opr_bih_patientcharge c
  left join t_bse_chargeitem i on i.itemid_chr = c.chargeitemid_chr and i.hjalririaid_chr = c.hjalririaid_chr
  left join t_bse_deptdesc a on a.deptid_chr = c.curareaid_chr and a.hjalririaid_chr = c.hjalririaid_chr
  left join t_opr_bih_register r on r.registerid_chr = c.registerid_chr and r.hjalririaid_chr = c.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where c.clacarea_chr = ? and c.hjalririaid_chr = ? and c.status_int = 1 and c.create_dat between ? and ?" + strCondition;
            return clsParameterSqlTool.s_lngQuery(p_intIsput == 1
                ? "select a.deptname_vchr as areaname, r.inpatientid_chr, p.lastname_vchr, c.chargeitemname_chr, c.spec_vchr, c.unit_vchr, c.unitprice_dec, c.amount_dec, c.totalmoney_dec, c.create_dat" + strFrom + " order by a.deptname_vchr, p.lastname_vchr, c.create_dat"
                : "select c.chargeitemname_chr, c.spec_vchr, c.unit_vchr, c.unitprice_dec, sum(c.amount_dec) as amount_dec, sum(c.totalmoney_dec) as totalmoney_dec" + strFrom + " group by c.chargeitemname_chr, c.spec_vchr, c.unit_vchr, c.unitprice_dec order by c.chargeitemname_chr",
                out p_dtResult, lstValue.ToArray());
        }
    }

    /// <summary>
    /// 退药统计(240 Inf_clsMedReturnStatisticsSVC): 药剂科、药房、员工与退药明细
    /// </summary>
    [Transaction(TransactionOption.NotSupported)]
    [ObjectPooling(true)]
    public class clsMedReturnStatisticsSVC : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetDeptInfomation(IPrincipal p_objPrincipal, out DataTable m_dtReuslt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select deptid_chr, code_vchr, pycode_chr, deptname_vchr, attributeid from t_bse_deptdesc where hjalririaid_chr = ? and nvl(status_int, 1) = 1 order by code_vchr", out m_dtReuslt, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetDeptIDForStore(IPrincipal p_objPrincipal, string p_intStorageID, out string p_strDeptID, string p_strHjalririaID)
        {
            return clsPutMedicineReport_SVC.s_lngStoreValue("deptid_chr", p_intStorageID, out p_strDeptID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetDrugStoreRoomName(IPrincipal p_objPrincipal, string p_strStoreRoomID, out string p_strStoreRoomName, string p_strHjalririaID)
        {
            return clsPutMedicineReport_SVC.s_lngStoreValue("medstorename_vchr", p_strStoreRoomID, out p_strStoreRoomName, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetEmpInfo(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select empid_chr, empno_chr, lastname_vchr from t_bse_employee where hjalririaid_chr = ? and nvl(status_int, 1) = 1 order by empno_chr", out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 药房时间段内的退药明细: p_blnReprint 时只取已审核的, 否则未审核的; 给出退药单号时只取该单
        /// </summary>
        [AutoComplete]
        public long m_lngGetReturnMedAndPutedMedInfoByConditions(IPrincipal p_objPrincipal, string m_strMedStoreid, DateTime dtmBegin, DateTime dtmEnd, bool p_blnReprint, string p_strReturnBillNO, out DataTable m_dtReuslt, string p_strHjalririaID)
        {
            long lngRes = new clsPutMedicineReport_SVC().m_lngQueryMedicineRetrun(p_objPrincipal, dtmBegin, dtmEnd, null, null, p_blnReprint ? 1 : 0, m_strMedStoreid, 1, out m_dtReuslt, p_strHjalririaID);
            if (lngRes > 0 && !string.IsNullOrEmpty(p_strReturnBillNO))
            {
                for (int i = m_dtReuslt.Rows.Count - 1; i >= 0; i--)
                {
                    if (m_dtReuslt.Rows[i]["returnmedbillno"].ToString() != p_strReturnBillNO) m_dtReuslt.Rows.RemoveAt(i);
                }
                m_dtReuslt.AcceptChanges();
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetReturnMedAndPutedMedInfoByConditionsBYOPMedDept(IPrincipal p_objPrincipal, string m_strMedStoreid, DateTime dtmBegin, DateTime dtmEnd, bool p_blnReprint, string p_strReturnBillNO, out DataTable m_dtReuslt, string p_strHjalririaID)
        {
            return m_lngGetReturnMedAndPutedMedInfoByConditions(p_objPrincipal, m_strMedStoreid, dtmBegin, dtmEnd, p_blnReprint, p_strReturnBillNO, out m_dtReuslt, p_strHjalririaID);
        }

        /// <summary>
        /// 临床路径的退药统计: 已审核(p_blnAudited)或未审核的退药明细, 可限病区名
        /// </summary>
        [AutoComplete]
        public long m_lngGetReturnMedInfoForCP(IPrincipal p_objPrincipal, string m_strMedStoreid, DateTime dtmBegin, DateTime dtmEnd, bool p_blnAudited, string p_strUnitName, out DataTable m_dtReuslt, string p_strHjalririaID)
        {
            return new clsPutMedicineReport_SVC().m_lngQueryMedicineRetrun(p_objPrincipal, dtmBegin, dtmEnd, null, p_strUnitName, p_blnAudited ? 1 : 0, m_strMedStoreid, 1, out m_dtReuslt, p_strHjalririaID);
        }
    }
}
