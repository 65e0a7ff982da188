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
    /// 住院药房摆药报表(240 Inf_clsPutMedicineReport_SVC, 科室摆药统计 frmPutMedQuery): 药房、药房摆药的病区、病区的摆药明细
    /// </summary>
    [Transaction(TransactionOption.NotSupported)]
    [ObjectPooling(true)]
    public partial class clsPutMedicineReport_SVC : clsMiddleTierBase
    {
        /// <summary>
        /// 药房及其所属科室: medstoreid_chr, medstorename_vchr, deptid_chr, deptname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedStoreInfo(IPrincipal p_objPrincipal, out DataTable m_dtMedStore, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select s.medstoreid_chr, s.medstorename_vchr, s.deptid_chr, d.deptname_vchr
  from t_bse_medstore s
  left join t_bse_deptdesc d on d.deptid_chr = s.deptid_chr and d.hjalririaid_chr = s.hjalririaid_chr
 where s.hjalririaid_chr = ?
 order by s.medstoreid_chr", out m_dtMedStore, p_strHjalririaID);
        }

        /// <summary>
        /// 药房(ID medStoreId)有摆药明细的病区, 每个一项: AREAID_CHR, DEPTNAME_VCHR
        /// </summary>
        [AutoComplete]
        public long GetAreaByMedStoreId(IPrincipal p_objPrincipal, string medStoreId, out Hashtable[] hastArea, string p_strHjalririaID)
        {
            hastArea = new Hashtable[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct d.areaid_chr, a.deptname_vchr, a.code_vchr
  from t_bih_opr_putmeddetail d
  join t_bse_medstore s on s.deptid_chr = d.medstoreid_chr and s.hjalririaid_chr = d.hjalririaid_chr
  join t_bse_deptdesc a on a.deptid_chr = d.areaid_chr and a.hjalririaid_chr = d.hjalririaid_chr
 where s.medstoreid_chr = ?
   and d.hjalririaid_chr = ?
 order by a.code_vchr", out dtbResult, medStoreId, p_strHjalririaID);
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
        /// 药房(所属科室 p_strMedStoreId)在时间段内(明细生成时间)的摆药明细: p_intIsput 0 未摆, 1 已摆; p_strMedType 为药品类型ID表
        /// ("1,2", 空时不限), p_strAreaId 为病区("00" 全院). p_intRptType 0 按药品汇总, 1 按病人列出; 两者都带界面过滤用的
        /// putmed_int(用法的摆药分类), orderexectype_int, status_int
        /// </summary>
        [AutoComplete]
        public long GetPutMedDetailByDate(IPrincipal p_objPrincipal, int p_intRptType, string p_strBegin, string p_strEnd, int p_intIsput, string p_strMedStoreId, string p_strMedType, string p_strAreaId, out DataTable p_dtResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object>();
            lstValue.Add(p_strMedStoreId);
            lstValue.Add(p_strHjalririaID);
            lstValue.Add(Convert.ToDateTime(p_strBegin));
            lstValue.Add(Convert.ToDateTime(p_strEnd));
            lstValue.Add(p_intIsput);
            string strCondition = "";
            if (!string.IsNullOrEmpty(p_strAreaId) && p_strAreaId != "00")
            {
                strCondition += " and d.areaid_chr = ?";
                lstValue.Add(p_strAreaId);
            }
            if (!string.IsNullOrEmpty(p_strMedType) && p_strMedType.Trim().Length > 0)
            {
                List<string> lstMark = new List<string>();
                foreach (string strType in p_strMedType.Split(','))
                {
                    lstMark.Add("?");
                    lstValue.Add(strType.Trim());
                }
                strCondition += " and m.medicinetypeid_chr in (" + string.Join(", ", lstMark.ToArray()) + ")";
            }
            string strGroup = "m.medicinename_vchr, m.medspec_vchr, d.unit_vchr, d.unitprice_mny, nvl(u.putmed_int, 0), d.orderexectype_int, d.status_int";
            string strSelect = p_intRptType == 1
                ? @"select a.deptname_vchr as areaname, b.code_chr as bedcode, p.lastname_vchr, nvl(m.medicinename_vchr, d.medname_vchr) as medicinename_vchr,
       m.medspec_vchr, d.get_dec as amount, d.unit_vchr, d.unitprice_mny, d.get_dec * d.unitprice_mny as totalmoney, d.create_dat,
       nvl(u.putmed_int, 0) as putmed_int, d.orderexectype_int, d.status_int"
                : @"select m.medicinename_vchr, m.medspec_vchr, sum(d.get_dec) as amount, d.unit_vchr, d.unitprice_mny,
       sum(d.get_dec * d.unitprice_mny) as totalmoney, nvl(u.putmed_int, 0) as putmed_int, d.orderexectype_int, d.status_int";
            string strSQL = strSelect + @"
  from t_bih_opr_putmeddetail d
  left join t_bse_medicine m on m.medicineid_chr = d.medid_chr and m.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_usagetype u on u.usageid_chr = d.dosetypeid_chr and u.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_deptdesc a on a.deptid_chr = d.areaid_chr and a.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = d.bedid_chr and b.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = d.paientid_chr and p.hjalririaid_chr = d.hjalririaid_chr
 where d.medstoreid_chr = ?
   and d.hjalririaid_chr = ?
   and d.create_dat between ? and ?
   and nvl(d.isput_int, 0) = ?" + strCondition;
            strSQL += p_intRptType == 1 ? " order by a.deptname_vchr, b.code_chr, d.create_dat" : " group by " + strGroup + " order by m.medicinename_vchr";
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_dtResult, lstValue.ToArray());
        }
    }
}
