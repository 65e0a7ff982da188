using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Pharmacy.Svc
{
    /// <summary>
    /// 住院药房摆药查询(239 Inf_clsTalleRioedStoreManageSupportedSvc): 摆药界面(frmTalleRioedStoreManage)载入时的药房、科室、病区、
    /// 用法分类, 待摆药医嘱明细, 已摆药单及其明细, 已停医嘱判断
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsTalleRioedStoreManageSupportedSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 摆药明细的列: 明细(t_bih_opr_putmeddetail)加病区、床位、病人、药品(及其剂型标志)、用法、频率、医嘱
        /// </summary>
        internal const string c_strPutMedDetailSelect = @"select d.putmeddetailid_chr, d.areaid_chr, a.deptname_vchr, d.paientid_chr, d.registerid_chr,
       null as relateregisterid_chr, d.orderid_chr, d.orderexecid_chr, d.orderexectype_int, d.recipeno_int,
       d.recipeno_int as recipeno2_int, d.dosage_dec, d.dosageunit_vchr, d.medid_chr as medicineid_chr,
       nvl(m.medicinename_vchr, d.medname_vchr) as medicinename_vchr, m.medspec_vchr, m.medicinetypeid_chr, m.productorid_chr,
       nvl(m.packqty_dec, 1) as packqty_dec, m.ipunit_chr, m.opunit_chr, nvl(m.ipchargeflg_int, 0) as ipchargeflg_int,
       m.assistcode_chr, nvl(m.isanaesthesia_chr, 'F') as isanaesthesia_chr, m.dosage_dec as basicdosage,
       null as medproperty, null as storagerackid_chr, null as location_vchr,
       d.dosetypeid_chr, u.usagename_vchr, d.execfreqid_chr, f.freqname_chr, f.freqname_chr as freqdesc, f.freqname_chr as freqdesc_vchr,
       nvl(d.exectimes_int, 1) as times_int, d.exectimes_int, d.execdays_int, d.unitprice_mny, d.unit_vchr, d.unit_vchr as unitname,
       d.get_dec, d.pchargeid_chr, d.creator_chr, d.create_dat, d.create_dat as createdate_dat, d.isput_int, d.puttype_int,
       d.putmedreqid_chr, d.exectime_vchr, d.pubdate_dat, d.activatetype_int, d.isrecruit_int, d.areaseq_int, d.medstoreid_chr,
       d.bedid_chr, b.code_chr, b.bed_no, d.putmedmsg_vchr, d.seriesid_vchr, d.ipavailablegross_vchr, d.status_int,
       d.nurserexecorder_dat, d.nurserexecbillno_chr as putmedbillno, null as requiretime_vchr, d.deptid_chr, d.groupno_int,
       d.isurgent_int, d.isproblem_int, d.ischeckmed_int, d.pauseflg_int, d.pausereason_vchr, d.attachtimes_int,
       case when o.status_int in (3, 6) then 1 else 0 end as orderstopflag_int, o.remark_vchr, o.name_vchr,
       p.lastname_vchr, p.sex_chr, p.birth_dat, p.paytypeid_chr, null as paytypename_vchr, r.inpatientid_chr,
       null as overdraftlimit_mny, null as feel_int, null as feelresult_vchr, nvl(pt.flaga_int, 0) as flaga_int, null as medianremark
  from t_bih_opr_putmeddetail d
  left join t_opr_bih_register r on r.registerid_chr = d.registerid_chr and r.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = d.paientid_chr and p.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = d.bedid_chr and b.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_deptdesc a on a.deptid_chr = d.areaid_chr and a.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_medicine m on m.medicineid_chr = d.medid_chr and m.hjalririaid_chr = d.hjalririaid_chr
  left join t_aid_medicinepreptype pt on pt.medicinepreptype_chr = m.medicinepreptype_chr and pt.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_usagetype u on u.usageid_chr = d.dosetypeid_chr and u.hjalririaid_chr = d.hjalririaid_chr
  left join t_aid_recipefreq f on f.freqid_chr = d.execfreqid_chr and f.hjalririaid_chr = d.hjalririaid_chr
  left join t_opr_bih_order o on o.orderid_chr = d.orderid_chr
 where d.hjalririaid_chr = ?
   and d.medstoreid_chr = ?";

        #region 药房、科室、病区、用法分类
        /// <summary>
        /// 药剂科基础科室信息: deptid_chr, code_vchr, pycode_chr, deptname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptInfomation(IPrincipal p_objPrincipal, out DataTable m_dtReuslt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr, code_vchr, pycode_chr, deptname_vchr
  from t_bse_deptdesc
 where hjalririaid_chr = ?
   and nvl(status_int, 1) = 1
 order by code_vchr, deptid_chr", out m_dtReuslt, p_strHjalririaID);
        }

        /// <summary>
        /// 摆药的病区(护理单元, attributeid '0000003'; 药房摆全院病区, 不按员工分): deptid_chr, deptname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetNurserUnitInfomation(IPrincipal p_objPrincipal, string m_strEmpid, out DataTable m_dtReuslt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr, code_vchr, deptname_vchr
  from t_bse_deptdesc
 where hjalririaid_chr = ?
   and attributeid = '0000003'
   and nvl(status_int, 1) = 1
 order by code_vchr, deptid_chr", out m_dtReuslt, p_strHjalririaID);
        }

        /// <summary>
        /// 药房信息(药房ID、名称、所属科室); 无此药房时 medStoreVo 为 null
        /// </summary>
        [AutoComplete]
        public long GetMedStoreInfById(IPrincipal p_objPrincipal, string medStoreId, out clsMedStore_VO medStoreVo, string p_strHjalririaID)
        {
            medStoreVo = null;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select s.medstoreid_chr, s.medstorename_vchr, s.deptid_chr, d.deptname_vchr
  from t_bse_medstore s
  left join t_bse_deptdesc d on d.deptid_chr = s.deptid_chr and d.hjalririaid_chr = s.hjalririaid_chr
 where s.medstoreid_chr = ?
   and s.hjalririaid_chr = ?", out dtbResult, medStoreId, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                DataRow dr = dtbResult.Rows[0];
                medStoreVo = new clsMedStore_VO();
                medStoreVo.m_strMedStoreID = dr["medstoreid_chr"].ToString();
                medStoreVo.m_strMedStoreName = dr["medstorename_vchr"].ToString();
                medStoreVo.m_strDeptid = dr["deptid_chr"].ToString();
                medStoreVo.m_strDeptName = dr["deptname_vchr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱执行类型对应的用法(用法分类): orderexecname_vchr, usageid_chr, seriesid_int, 同一分类相邻
        /// </summary>
        [AutoComplete]
        public long m_lngGetUsageTypeInfo(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select seriesid_int, orderexecname_vchr, usageid_chr
  from t_bse_orderexectypeusage
 where hjalririaid_chr = ?
 order by seriesid_int, orderexecname_vchr, usageid_chr", out dtResult, p_strHjalririaID);
        }
        #endregion

        #region 待摆药明细
        /// <summary>
        /// 药房(药房所属科室ID)在时间段内(明细生成时间)的摆药明细, 含已摆的(isput_int 1), 由界面过滤;
        /// m_strNurserUnitid 非空时只取该病区, m_strMedicineType 非空时只取该药品类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetUnputmedDetailByNurserUnit(IPrincipal p_objPrincipal, string m_strNurserUnitid, string m_strMedStoreid, string m_strMedicineType, DateTime m_dtmBeginTime, DateTime m_dtmEndTime, string m_strMedStoreType, out DataTable m_dtReuslt, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object>();
            lstValue.Add(p_strHjalririaID);
            lstValue.Add(m_strMedStoreid);
            lstValue.Add(m_dtmBeginTime);
            lstValue.Add(m_dtmEndTime);
            string strSQL = c_strPutMedDetailSelect + @"
   and d.create_dat between ? and ?
   and nvl(d.status_int, 0) in (0, 1)";
            if (!string.IsNullOrEmpty(m_strNurserUnitid))
            {
                strSQL += " and d.areaid_chr = ?";
                lstValue.Add(m_strNurserUnitid);
            }
            if (!string.IsNullOrEmpty(m_strMedicineType))
            {
                strSQL += " and m.medicinetypeid_chr = ?";
                lstValue.Add(m_strMedicineType);
            }
            strSQL += " order by d.areaid_chr, b.code_chr, d.registerid_chr, d.recipeno_int, d.create_dat, d.orderexectype_int, d.putmeddetailid_chr";
            return clsParameterSqlTool.s_lngQuery(strSQL, out m_dtReuslt, lstValue.ToArray());
        }

        /// <summary>
        /// 同 m_lngGetUnputmedDetailByNurserUnit (SELRALIO 医院的待取药明细)
        /// </summary>
        [AutoComplete]
        public long m_lngGet3YUnputmedDetailByNurserUnit(IPrincipal p_objPrincipal, string m_strNurserUnitid, string m_strMedStoreid, string m_strMedicineType, DateTime m_dtmBeginTime, DateTime m_dtmEndTime, string m_strMedStoreType, out DataTable m_dtReuslt, string p_strHjalririaID)
        {
            return m_lngGetUnputmedDetailByNurserUnit(p_objPrincipal, m_strNurserUnitid, m_strMedStoreid, m_strMedicineType, m_dtmBeginTime, m_dtmEndTime, m_strMedStoreType, out m_dtReuslt, p_strHjalririaID);
        }

        /// <summary>
        /// 所选医嘱中已停止(status_int 3 停止, 6 审核停止)的: orderid_chr, name_vchr, lastname_vchr, recipeno2_int
        /// </summary>
        [AutoComplete]
        public long m_lngGetIsStopOrder(List<string> lstOrderId, string strHjalririaId, out DataTable dtStopOrderInfo)
        {
            if (lstOrderId == null || lstOrderId.Count == 0)
            {
                dtStopOrderInfo = new DataTable();
                return 1;
            }
            List<object> lstValue = new List<object>();
            lstValue.Add(strHjalririaId);
            lstValue.Add(strHjalririaId);
            lstValue.AddRange(lstOrderId.ToArray());
            return clsParameterSqlTool.s_lngQuery(@"select o.orderid_chr, o.name_vchr, p.lastname_vchr,
       (select max(d.recipeno_int) from t_bih_opr_putmeddetail d where d.orderid_chr = o.orderid_chr and d.hjalririaid_chr = ?) as recipeno2_int
  from t_opr_bih_order o
  left join t_bse_patient p on p.patientid_chr = o.patientid_chr and p.hjalririaid_chr = ?
 where o.status_int in (3, 6)
   and o.orderid_chr in (" + s_strMarks(lstOrderId.Count) + ")", out dtStopOrderInfo, lstValue.ToArray());
        }
        #endregion

        #region 已摆药单
        /// <summary>
        /// 时间段内药房的摆药单, 每单每个明细病区一行: putmedreqid_chr, areaid_chr/deptname_vchr(摆药单病区),
        /// areaid_chr2/deptname_vchr2(明细病区), create_dat, printnumber_int 及界面按医嘱类型过滤的列
        /// </summary>
        [AutoComplete]
        public long m_lngGetCurrentDatePutMedReq(IPrincipal p_objPrincipal, DateTime dtmBeginTime, DateTime dtmEndTime, string m_strMedStoreid, out DataTable dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select distinct q.putmedreqid_chr, q.areaid_chr, nvl(qa.deptname_vchr, '全院') as deptname_vchr,
       d.areaid_chr as areaid_chr2, a.deptname_vchr as deptname_vchr2, q.create_dat, nvl(q.printnumber_int, 0) as printnumber_int,
       d.activatetype_int, d.areaseq_int, nvl(m.isanaesthesia_chr, 'F') as isanaesthesia_chr, d.dosetypeid_chr, d.orderexectype_int,
       null as relateregisterid_chr
  from t_bih_opr_putmedreq q
  join t_bih_opr_putmeddetail d on d.putmedreqid_chr = q.putmedreqid_chr and d.hjalririaid_chr = q.hjalririaid_chr and d.isput_int = 1
  left join t_bse_deptdesc qa on qa.deptid_chr = q.areaid_chr and qa.hjalririaid_chr = q.hjalririaid_chr
  left join t_bse_deptdesc a on a.deptid_chr = d.areaid_chr and a.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_medicine m on m.medicineid_chr = d.medid_chr and m.hjalririaid_chr = d.hjalririaid_chr
 where q.medstoreid_chr = ?
   and q.hjalririaid_chr = ?
   and q.create_dat between ? and ?
 order by q.putmedreqid_chr, d.areaid_chr", out dtbResult, m_strMedStoreid, p_strHjalririaID, dtmBeginTime, dtmEndTime);
        }

        /// <summary>
        /// 摆药单的已摆明细(列同待摆药明细)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPutedmedDetailByPutMedFreid(IPrincipal p_objPrincipal, string m_strMedStoreid, string m_strPutMedFreid, out DataTable m_dtReuslt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strPutMedDetailSelect + @"
   and d.putmedreqid_chr = ?
   and d.isput_int = 1
 order by d.areaid_chr, b.code_chr, d.registerid_chr, d.recipeno_int, d.create_dat, d.putmeddetailid_chr", out m_dtReuslt, p_strHjalririaID, m_strMedStoreid, m_strPutMedFreid);
        }
        #endregion

        /// <summary>
        /// n 个参数占位 "?, ?, ..."
        /// </summary>
        internal static string s_strMarks(int p_intCount)
        {
            string[] strMarks = new string[p_intCount];
            for (int i = 0; i < p_intCount; i++)
            {
                strMarks[i] = "?";
            }
            return string.Join(", ", strMarks);
        }
    }
}
