using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Med.Store.Rpt.Custom.Svc
{
    /// <summary>
    /// 药房全库存台帐(267 clsDcl_AllInventoryAccount)的查询. 药房(p_strDrugStoreID 为 t_bse_medstore 的药房号, 其所属科室记在台账上):
    /// 入库为药库出给它的(t_ms_account_detail type_int 2, deptid_chr 为药房科室), 出库为它退回药库的(type_int 1, deptid_chr 为药房科室),
    /// 发药为门诊发药与住院摆药台账(t_ds_recipeaccount_detail, t_ds_putmedaccount_detail; type_int 2 发出, 1 退回)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsDS_Public_Supported_SVC : clsMiddleTierBase
    {
        private const string c_strDept = "nvl((select s.deptid_chr from t_bse_medstore s where s.medstoreid_chr = ? and s.hjalririaid_chr = ?), ?)";

        /// <summary>数据库的当前时间</summary>
        [AutoComplete]
        public DateTime m_datGetDataBaseDate()
        {
            DataTable dtb;
            clsParameterSqlTool.s_lngQuery("select sysdate from dual", out dtb);
            return dtb != null && dtb.Rows.Count > 0 ? Convert.ToDateTime(dtb.Rows[0][0]) : DateTime.Now;
        }

        /// <summary>药房: medstoreid_chr, medstorename_vchr, deptid_chr, medstoretype_int</summary>
        [AutoComplete]
        public long m_lngGetMedStoreInfo(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select medstoreid_chr, medstorename_vchr, deptid_chr, medstoretype_int
  from t_bse_medstore where hjalririaid_chr = ? and medstorename_vchr is not null order by medstoreid_chr", out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>出入库类型(t_aid_impexptype): 入库类型在 p_arrInStorage 中的(inout 1)与出库类型在 p_arrOutStorage 中的(inout 2)</summary>
        [AutoComplete]
        public long m_lngGetImpAndExpTypeInfo(string[] p_arrInStorage, string[] p_arrOutStorage, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object>();
            List<string> lstPart = new List<string>();
            foreach (KeyValuePair<int, string[]> kv in new[] { new KeyValuePair<int, string[]>(1, p_arrInStorage), new KeyValuePair<int, string[]>(2, p_arrOutStorage) })
            {
                if (kv.Value == null || kv.Value.Length == 0) continue;
                lstPart.Add("select typecode_vchr, typename_vchr, flag_int, " + kv.Key + " as inout from t_aid_impexptype where hjalririaid_chr = ? and typecode_vchr in ("
                    + string.Join(", ", Array.ConvertAll(kv.Value, x => "?")) + ")");
                lstValue.Add(p_strHjalririaID);
                lstValue.AddRange(kv.Value);
            }
            if (lstPart.Count == 0)
            {
                return clsParameterSqlTool.s_lngQuery("select typecode_vchr, typename_vchr, flag_int, 0 as inout from t_aid_impexptype where 1 = 0", out p_dtbResult);
            }
            return clsParameterSqlTool.s_lngQuery(string.Join(" union all ", lstPart) + " order by 4, 1", out p_dtbResult, lstValue.ToArray());
        }

        /// <summary>药品类型: medicinetypeid_chr, medicinetypename_vchr; p_strType 非空时只列其中的</summary>
        [AutoComplete]
        public long m_lngGetMedTypeInfoWithStoreID(string p_strDrugStoreID, string[] p_strType, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID };
            string strSql = "select medicinetypeid_chr, medicinetypename_vchr from t_aid_medicinetype where hjalririaid_chr = ?";
            if (p_strType != null && p_strType.Length > 0)
            {
                strSql += " and medicinetypeid_chr in (" + string.Join(", ", Array.ConvertAll(p_strType, x => "?")) + ")";
                lstValue.AddRange(p_strType);
            }
            return clsParameterSqlTool.s_lngQuery(strSql + " order by medicinetypeid_chr", out p_dtbResult, lstValue.ToArray());
        }

        /// <summary>
        /// 药房有库存记录的药品及现存(住院单位 iprealgross、零售金额 retailsum); p_strType 非空时只列这些药品类型的.
        /// 起止日期不改变所列(台账的时段由入库、出库与发药的查询各自取)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedInfoByStoreID(string p_strDrugStoreID, string[] p_strType, DateTime p_datBeginDate, DateTime p_datEndDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strDrugStoreID, p_strHjalririaID, p_strDrugStoreID, p_strHjalririaID };
            string strFilter = string.Empty;
            if (p_strType != null && p_strType.Length > 0)
            {
                strFilter = " and m.medicinetypeid_chr in (" + string.Join(", ", Array.ConvertAll(p_strType, x => "?")) + ")";
                lstValue.AddRange(p_strType);
            }
            return clsParameterSqlTool.s_lngQuery(@"select m.medicineid_chr, m.assistcode_chr, m.medicinename_vchr, m.medspec_vchr, m.medicinetypeid_chr, m.ipunit_chr, m.opunit_chr, m.packqty_dec,
       sum(nvl(d.iprealgross_int, 0)) as iprealgross, sum(nvl(d.iprealgross_int, 0) * nvl(d.ipretailprice_int, 0)) as retailsum
  from t_ds_storage_detail d
  join t_bse_medicine m on m.medicineid_chr = d.medicineid_chr and m.hjalririaid_chr = d.hjalririaid_chr
 where d.drugstoreid_chr = " + c_strDept + @" and d.hjalririaid_chr = ?" + strFilter + @"
 group by m.medicineid_chr, m.assistcode_chr, m.medicinename_vchr, m.medspec_vchr, m.medicinetypeid_chr, m.ipunit_chr, m.opunit_chr, m.packqty_dec
 order by m.assistcode_chr", out p_dtbResult, lstValue.ToArray());
        }

        /// <summary>DataTable 中的药品(medicineid_chr 列)作为 in (...) 条件</summary>
        private static string m_strMedicineIn(DataTable p_dtbMedicineInfo, string p_strColumn, List<object> p_lstValue)
        {
            List<string> lstID = new List<string>();
            if (p_dtbMedicineInfo != null && p_dtbMedicineInfo.Columns.Contains("medicineid_chr"))
            {
                foreach (DataRow dr in p_dtbMedicineInfo.Rows) lstID.Add(dr["medicineid_chr"].ToString());
            }
            if (lstID.Count == 0) return " and 1 = 0";
            p_lstValue.AddRange(lstID);
            return " and " + p_strColumn + " in (" + string.Join(", ", lstID.ConvertAll(x => "?")) + ")";
        }

        /// <summary>
        /// 发药(门诊发药与住院摆药, 退回为负), 每种药品一行: medicineid_chr, recipeamount(住院单位), recipesum(零售);
        /// 时间在 [p_dtmFrom, p_dtmTo) 内, p_dtmTo 为空时到现在
        /// </summary>
        private static long m_lngRecipeAndPut(string p_strDrugStoreID, DateTime p_dtmFrom, DateTime? p_dtmTo, string p_strMedicineFilter, List<object> p_lstMedicine, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object>();
            List<string> lstPart = new List<string>();
            foreach (string strLedger in new[] { "t_ds_recipeaccount_detail", "t_ds_putmedaccount_detail" })
            {
                lstPart.Add("select a.medicineid_chr, (case when a.type_int = 1 then -1 else 1 end) * nvl(a.ipamount_int, 0) as amount, nvl(a.ipretailprice_int, 0) as price from " + strLedger
                    + " a where a.hjalririaid_chr = ? and a.type_int in (1, 2) and a.drugstoreid_int = " + c_strDept + " and a.operatedate_dat >= ?"
                    + (p_dtmTo.HasValue ? " and a.operatedate_dat < ?" : string.Empty) + p_strMedicineFilter);
                lstValue.AddRange(new object[] { p_strHjalririaID, p_strDrugStoreID, p_strHjalririaID, p_strDrugStoreID, p_dtmFrom });
                if (p_dtmTo.HasValue) lstValue.Add(p_dtmTo.Value);
                lstValue.AddRange(p_lstMedicine);
            }
            return clsParameterSqlTool.s_lngQuery("select v.medicineid_chr, sum(v.amount) as recipeamount, sum(v.amount * v.price) as recipesum from ("
                + string.Join(" union all ", lstPart) + ") v group by v.medicineid_chr order by v.medicineid_chr", out p_dtbResult, lstValue.ToArray());
        }

        /// <summary>时段内的发药, p_strMedicineID 非空时只这一种</summary>
        [AutoComplete]
        public long m_lngGetRecipeAndPutInfoByStoreID(string p_strDrugStoreID, DateTime p_datBeginDate, DateTime p_datEndDate, out DataTable p_dtbResult, string p_strHjalririaID, string p_strMedicineID)
        {
            List<object> lstMedicine = new List<object>();
            if (!string.IsNullOrEmpty(p_strMedicineID)) lstMedicine.Add(p_strMedicineID);
            return m_lngRecipeAndPut(p_strDrugStoreID, p_datBeginDate, p_datEndDate, lstMedicine.Count > 0 ? " and a.medicineid_chr = ?" : string.Empty, lstMedicine, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>表中药品在 p_datEndDate 之后(到现在)的发药: 由现存倒推到那天的结存用</summary>
        [AutoComplete]
        public long m_lngGetRecipeAndPutInfoByStoreID(string p_strDrugStoreID, DataTable p_dtbMedicineInfo, DateTime p_datEndDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstMedicine = new List<object>();
            string strFilter = m_strMedicineIn(p_dtbMedicineInfo, "a.medicineid_chr", lstMedicine);
            return m_lngRecipeAndPut(p_strDrugStoreID, p_datEndDate, null, strFilter, lstMedicine, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 药房与药库之间的出入(药库账务明细上对方为药房科室的行), 每种药品一行: medicineid_chr, 标记 inout(in/out), amount(包装单位), callsum, retailsum;
        /// p_intStoreType 为药库账的类型(药房入库 = 药库出库 2, 药房出库 = 药库入库 1)
        /// </summary>
        private static long m_lngStoreMoves(int p_intStoreType, string p_strDrugStoreID, DateTime p_dtmFrom, DateTime? p_dtmTo, string p_strMedicineFilter, List<object> p_lstMedicine,
            out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID, p_intStoreType, p_strDrugStoreID, p_strHjalririaID, p_strDrugStoreID, p_dtmFrom };
            if (p_dtmTo.HasValue) lstValue.Add(p_dtmTo.Value);
            lstValue.AddRange(p_lstMedicine);
            return clsParameterSqlTool.s_lngQuery("select a.medicineid_chr, '" + (p_intStoreType == 2 ? "in" : "out") + @"' as inout, sum(nvl(a.amount_int, 0)) as amount,
       sum(nvl(a.amount_int, 0) * nvl(a.callprice_int, 0)) as callsum, sum(nvl(a.amount_int, 0) * nvl(a.retailprice_int, 0)) as retailsum
  from t_ms_account_detail a
 where a.hjalririaid_chr = ? and a.type_int = ? and a.deptid_chr = " + c_strDept + " and a.operatedate_dat >= ?" + (p_dtmTo.HasValue ? " and a.operatedate_dat < ?" : string.Empty)
                + p_strMedicineFilter + @"
 group by a.medicineid_chr
 order by a.medicineid_chr", out p_dtbResult, lstValue.ToArray());
        }

        /// <summary>时段内药房的入库(药库出给它的)</summary>
        [AutoComplete]
        public long m_lngGetInStorageInfoWithStoreID(string p_strDrugStoreID, DateTime p_datBeginDate, DateTime p_datEndDate, out DataTable p_dtbResult, string p_strHjalririaID, string p_strMedicineID)
        {
            List<object> lstMedicine = new List<object>();
            if (!string.IsNullOrEmpty(p_strMedicineID)) lstMedicine.Add(p_strMedicineID);
            return m_lngStoreMoves(2, p_strDrugStoreID, p_datBeginDate, p_datEndDate, lstMedicine.Count > 0 ? " and a.medicineid_chr = ?" : string.Empty, lstMedicine, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>表中药品在 p_datEndDate 之后药房的入库</summary>
        [AutoComplete]
        public long m_lngGetInStorageInfoWithStoreID(string p_strDrugStoreID, DataTable p_dtbMedicineInfo, DateTime p_datEndDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstMedicine = new List<object>();
            string strFilter = m_strMedicineIn(p_dtbMedicineInfo, "a.medicineid_chr", lstMedicine);
            return m_lngStoreMoves(2, p_strDrugStoreID, p_datEndDate, null, strFilter, lstMedicine, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>时段内药房的出库(退回药库的)</summary>
        [AutoComplete]
        public long m_lngGetOutStorageInfoWithStoreID(string p_strDrugStoreID, DateTime p_datBeginDate, DateTime p_datEndDate, out DataTable p_dtbResult, string p_strHjalririaID, string p_strMedicineID)
        {
            List<object> lstMedicine = new List<object>();
            if (!string.IsNullOrEmpty(p_strMedicineID)) lstMedicine.Add(p_strMedicineID);
            return m_lngStoreMoves(1, p_strDrugStoreID, p_datBeginDate, p_datEndDate, lstMedicine.Count > 0 ? " and a.medicineid_chr = ?" : string.Empty, lstMedicine, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>表中药品在 p_datEndDate 之后药房的出库</summary>
        [AutoComplete]
        public long m_lngGetOutStorageInfoWithStoreID(string p_strDrugStoreID, DataTable p_dtbMedicineInfo, DateTime p_datEndDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstMedicine = new List<object>();
            string strFilter = m_strMedicineIn(p_dtbMedicineInfo, "a.medicineid_chr", lstMedicine);
            return m_lngStoreMoves(1, p_strDrugStoreID, p_datEndDate, null, strFilter, lstMedicine, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 盘点盈亏(账务明细 type_int 4)自 p_dtmBeginDate 起每种药品的合计 checkgross; p_strMedArr 为逗号分隔的药品ID(可带引号)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckGross(DateTime p_dtmBeginDate, string p_strHjalririaID, string p_strMedArr, out DataTable p_dtbResult)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID, p_dtmBeginDate };
            List<string> lstID = new List<string>();
            foreach (string strID in (p_strMedArr ?? string.Empty).Split(','))
            {
                string strTrim = strID.Trim().Trim('\'');
                if (strTrim.Length > 0) lstID.Add(strTrim);
            }
            lstValue.AddRange(lstID);
            return clsParameterSqlTool.s_lngQuery(@"select medicineid_chr, sum(nvl(amount_int, 0)) as checkgross
  from t_ms_account_detail
 where hjalririaid_chr = ? and type_int = 4 and operatedate_dat >= ?" + (lstID.Count > 0 ? " and medicineid_chr in (" + string.Join(", ", lstID.ConvertAll(x => "?")) + ")" : " and 1 = 0") + @"
 group by medicineid_chr", out p_dtbResult, lstValue.ToArray());
        }

        /// <summary>药房所管的药品类型(t_ds_medstoreset: medstoreid, medicinetypeid_chr)</summary>
        [AutoComplete]
        public long m_lngGet_t_ds_medstoreset(string hjalririaID, string medstoreID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select c.medstoreid, c.medicinetypeid_chr, t.medicinetypename_vchr
  from t_ds_medstoreset c
  left join t_aid_medicinetype t on t.medicinetypeid_chr = c.medicinetypeid_chr and t.hjalririaid_chr = c.hjalririaid_chr
 where c.hjalririaid_chr = ? and c.medstoreid = ?
 order by c.medicinetypeid_chr", out p_dtbResult, hjalririaID, medstoreID);
        }
    }
}
