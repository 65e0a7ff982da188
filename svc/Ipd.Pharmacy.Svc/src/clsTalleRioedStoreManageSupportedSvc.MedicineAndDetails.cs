using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Pharmacy.Svc
{
    /// <summary>
    /// 住院药房摆药(239): 药品打印名、用法、频率、费别、库存是否够摆, 医嘱或病区、药房时间段内的摆药明细, 出入库类型与供应商
    /// </summary>
    public partial class clsTalleRioedStoreManageSupportedSvc
    {
        /// <summary>
        /// 药品的打印名(药品名称)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedPrintName(IPrincipal p_objPrincipal, string p_strMedicineID, out string p_strPrintName, string p_strHjalririaID)
        {
            p_strPrintName = string.Empty;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select medicinename_vchr from t_bse_medicine where medicineid_chr = ? and hjalririaid_chr = ?", out dt, p_strMedicineID, p_strHjalririaID);
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                p_strPrintName = dt.Rows[0]["medicinename_vchr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 摆药明细的医嘱类型(orderexectype_int)、用法名与药品打印名
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedandUsePrintName(IPrincipal p_objPrincipal, string p_strPutmeddetailId, string p_strMedicineID, out string p_strExecuteType, out string p_strUsagePrintName, out string p_strMedPrintName, string p_strHjalririaID)
        {
            p_strExecuteType = string.Empty;
            p_strUsagePrintName = string.Empty;
            p_strMedPrintName = string.Empty;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select d.orderexectype_int, u.usagename_vchr, m.medicinename_vchr
  from t_bih_opr_putmeddetail d
  left join t_bse_usagetype u on u.usageid_chr = d.dosetypeid_chr and u.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_medicine m on m.medicineid_chr = ? and m.hjalririaid_chr = d.hjalririaid_chr
 where d.putmeddetailid_chr = ?
   and d.hjalririaid_chr = ?", out dt, p_strMedicineID, p_strPutmeddetailId, p_strHjalririaID);
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                p_strExecuteType = dt.Rows[0]["orderexectype_int"].ToString();
                p_strUsagePrintName = dt.Rows[0]["usagename_vchr"].ToString();
                p_strMedPrintName = dt.Rows[0]["medicinename_vchr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 频率: ID -> 名称
        /// </summary>
        [AutoComplete]
        public long m_lngGetFrequency(IPrincipal p_objPrincipal, out Dictionary<string, string> m_gdicFrequency, string p_strHjalririaID)
        {
            m_gdicFrequency = new Dictionary<string, string>();
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select freqid_chr, freqname_chr from t_aid_recipefreq where hjalririaid_chr = ?", out dt, p_strHjalririaID);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    m_gdicFrequency[dr["freqid_chr"].ToString()] = dr["freqname_chr"].ToString();
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 病人(登记)的费别名称; 无时为空串
        /// </summary>
        [AutoComplete]
        public string m_lngGetPayType(IPrincipal p_objPrincipal, string p_strRigisterID, string p_strHjalririaID)
        {
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select t.paytypename_vchr
  from t_opr_bih_register r
  join t_bse_patientpaytype t on t.paytypeid_chr = r.paytypeid_chr and t.hjalririaid_chr = r.hjalririaid_chr
 where r.registerid_chr = ?
   and r.hjalririaid_chr = ?", out dt, p_strRigisterID, p_strHjalririaID);
            return lngRes > 0 && dt.Rows.Count > 0 ? dt.Rows[0]["paytypename_vchr"].ToString() : string.Empty;
        }

        /// <summary>
        /// 药房(m_strMedStoreid, 所属科室即库存的药房)该药的可用库存(住院单位)是否够明细的数量(m_dblIPAmount, 无则 m_dblGetAmount)
        /// </summary>
        [AutoComplete]
        public long m_blnQueryStorage(IPrincipal p_objPrincipal, clsPutMedicineDetailVo clsPutMedicineDetailVo, string m_strMedStoreid, out bool blnResult, string p_strHjalririaID)
        {
            blnResult = false;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select nvl(sum(d.ipavailablegross_num), 0) as gross
  from t_ds_storage_detail d
 where d.medicineid_chr = ?
   and d.hjalririaid_chr = ?
   and d.canprovide_int = 1
   and nvl(d.status, 1) = 1
   and (d.drugstoreid_chr = ? or d.drugstoreid_chr = (select s.deptid_chr from t_bse_medstore s where s.medstoreid_chr = ? and s.hjalririaid_chr = d.hjalririaid_chr))",
                out dt, clsPutMedicineDetailVo.m_strMedicineid_chr, p_strHjalririaID, m_strMedStoreid, m_strMedStoreid);
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                double dblNeed = clsPutMedicineDetailVo.m_dblIPAmount > 0 ? clsPutMedicineDetailVo.m_dblIPAmount : clsPutMedicineDetailVo.m_dblGetAmount;
                blnResult = Convert.ToDouble(dt.Rows[0]["gross"]) >= dblNeed;
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱的摆药明细(各次执行的, 已摆与未摆), 同待摆药明细的列
        /// </summary>
        [AutoComplete]
        public long m_lngGetPutMedInfo(IPrincipal p_objPrincipal, string p_strOrderId, out DataTable p_dtbPutMedInfo, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strPutMedDetailSelect.Replace("and d.medstoreid_chr = ?", "and d.orderid_chr = ?") + @"
 order by d.create_dat, d.putmeddetailid_chr", out p_dtbPutMedInfo, p_strHjalririaID, p_strOrderId);
        }

        /// <summary>
        /// 药房在时间段内(明细生成时间)的未摆明细, 可限药品类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetUnputmedDetailByDate(IPrincipal p_objPrincipal, string m_strMedStoreid, string m_strMedicineType, DateTime m_dtmBeginTime, DateTime m_dtmEndTime, out DataTable m_dtReuslt, string p_strHjalririaID)
        {
            long lngRes = m_lngGetUnputmedDetailByNurserUnit(p_objPrincipal, null, m_strMedStoreid, m_strMedicineType, m_dtmBeginTime, m_dtmEndTime, null, out m_dtReuslt, p_strHjalririaID);
            s_mthKeep(m_dtReuslt, "isput_int", "0");
            return lngRes;
        }

        /// <summary>
        /// 病区在时间段内(护士执行时间)执行出的未摆明细(各药房的)
        /// </summary>
        [AutoComplete]
        public long m_lngGetUnputmedDetailByNurserUnitByOrderExecu(IPrincipal p_objPrincipal, string m_strNurserUnitid, DateTime m_dtmBeginTime, DateTime m_dtmEndTime, out DataTable m_dtReuslt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strPutMedDetailSelect.Replace("and d.medstoreid_chr = ?", "and d.areaid_chr = ?") + @"
   and d.nurserexecorder_dat between ? and ?
   and d.isput_int = 0
   and nvl(d.status_int, 0) in (0, 1)
 order by b.code_chr, d.registerid_chr, d.recipeno_int, d.putmeddetailid_chr", out m_dtReuslt, p_strHjalririaID, m_strNurserUnitid, m_dtmBeginTime, m_dtmEndTime);
        }

        /// <summary>
        /// 同 m_lngGetUnputmedDetailByNurserUnit, 给出病人ID时只留该病人的明细
        /// </summary>
        [AutoComplete]
        public long m_lngGetUnputmedDetailByNurserUnitHisInfoPost(IPrincipal p_objPrincipal, string m_strNurserUnitid, string m_strMedStoreid, string m_strMedicineType, DateTime m_dtmBeginTime, DateTime m_dtmEndTime, string m_strMedStoreType, string m_strPaientID, out DataTable m_dtReuslt, string p_strHjalririaID)
        {
            long lngRes = m_lngGetUnputmedDetailByNurserUnit(p_objPrincipal, m_strNurserUnitid, m_strMedStoreid, m_strMedicineType, m_dtmBeginTime, m_dtmEndTime, m_strMedStoreType, out m_dtReuslt, p_strHjalririaID);
            if (!string.IsNullOrEmpty(m_strPaientID))
            {
                s_mthKeep(m_dtReuslt, "paientid_chr", m_strPaientID);
            }
            return lngRes;
        }

        /// <summary>
        /// 出入库类型(药房用的或全部)、供应商、药品类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetExptypeAndVendor(IPrincipal p_objPrincipal, bool p_blnForDrugStore, out DataTable dtExp, out DataTable dtVendor, out DataTable dtMedType, string p_strHjalririaID)
        {
            dtVendor = null;
            dtMedType = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select typecode_vchr, typename_vchr, flag_int, storgeflag_int
  from t_aid_impexptype
 where hjalririaid_chr = ?
   and nvl(status_int, 1) = 1" + (p_blnForDrugStore ? " and nvl(storgeflag_int, 1) = 1" : string.Empty) + @"
 order by typecode_vchr", out dtExp, p_strHjalririaID);
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery("select vendorid_chr, vendorname_vchr, usercode_chr, pycode_chr, wbcode_chr from t_bse_vendor where hjalririaid_chr = ? order by usercode_chr", out dtVendor, p_strHjalririaID);
            }
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery("select medicinetypeid_chr, medicinetypename_vchr from t_aid_medicinetype where hjalririaid_chr = ? order by medicinetypeid_chr", out dtMedType, p_strHjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 时间段内药师给医生的问题医嘱留言, 带病区、床号、病人、药品
        /// </summary>
        [AutoComplete]
        public long m_lngGetProblemsDoctor(IPrincipal p_objPrincipal, DateTime m_dtmBeginTime, DateTime m_dtmEndTime, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select q.putmeddetailid_chr, q.message_vchr, q.pharmacistid_chr, q.pharmacistname_vchr, q.create_dat,
       d.areaid_chr, a.deptname_vchr, b.code_chr, p.lastname_vchr, d.orderid_chr, o.doctor_vchr, nvl(m.medicinename_vchr, d.medname_vchr) as medicinename_vchr
  from t_bih_problemsdoctor q
  left join t_bih_opr_putmeddetail d on d.putmeddetailid_chr = q.putmeddetailid_chr and d.hjalririaid_chr = q.hjalririaid_chr
  left join t_bse_deptdesc a on a.deptid_chr = d.areaid_chr and a.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = d.bedid_chr and b.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = d.paientid_chr and p.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_medicine m on m.medicineid_chr = d.medid_chr and m.hjalririaid_chr = d.hjalririaid_chr
  left join t_opr_bih_order o on o.orderid_chr = d.orderid_chr
 where q.hjalririaid_chr = ?
   and q.create_dat between ? and ?
 order by q.create_dat", out dtResult, p_strHjalririaID, m_dtmBeginTime, m_dtmEndTime);
        }

        /// <summary>
        /// 只留列值为给定值的行
        /// </summary>
        private static void s_mthKeep(DataTable p_dtb, string p_strColumn, string p_strValue)
        {
            if (p_dtb == null)
            {
                return;
            }
            for (int i = p_dtb.Rows.Count - 1; i >= 0; i--)
            {
                if (p_dtb.Rows[i][p_strColumn].ToString() != p_strValue)
                {
                    p_dtb.Rows.RemoveAt(i);
                }
            }
            p_dtb.AcceptChanges();
        }
    }
}
