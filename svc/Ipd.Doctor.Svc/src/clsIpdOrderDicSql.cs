using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 住院医嘱字典(t_bse_bih_orderdic)及其收费项目(t_bse_chargeitem)、药品(t_bse_medicine)的读取,
    /// 与药房库存(t_ds_storage_detail, 药房 t_bse_medstore.deptid_chr = drugstoreid_chr)的查询: 本中间层各类共用
    /// </summary>
    internal static class clsIpdOrderDicSql
    {
        /// <summary>
        /// 医嘱字典查询(别名 a 字典, ci 收费项目, m 药品); 条件由调用者接在后面
        /// </summary>
        internal const string c_strOrderDicSelect = @"select a.orderdicid_chr, a.name_chr, a.des_vchr, a.usercode_chr, a.wbcode_chr, a.pycode_chr,
       a.ordercateid_chr, a.itemid_chr, a.commname_vchr, a.status_int, a.nullitemuseunit_chr, a.lisapplyunitid_chr, a.sampleid_vchr,
       (select st.sample_type_desc_vchr from t_aid_lis_sampletype st where st.sample_type_id_chr = a.sampleid_vchr and st.hjalririaid_chr = a.hjalririaid_chr) as sample_name,
       ci.itemname_vchr, ci.itemcode_vchr, ci.itemsrcid_vchr, ci.itemsrctype_int, ci.itemspec_vchr, ci.itemunit_chr,
       ci.itemopunit_chr, ci.itemipunit_chr, ci.itemprice_mny, ci.packqty_dec, ci.dosage_dec, ci.dosageunit_chr,
       ci.ipchargeflg_int, ci.usageid_chr as itemusageid_chr, ci.freqid_chr as itemfreqid_chr,
       m.medicineid_chr, m.medspec_vchr, m.dosage_dec as meddosage_dec, m.dosageunit_chr as meddosageunit_chr,
       m.ipunit_chr, m.packqty_dec as medpackqty_dec, m.ipchargeflg_int as medipchargeflg_int, m.usageid_chr as medusageid_chr,
       m.isanaesthesia_chr,
       ut.usagename_vchr, fq.freqname_chr,
       (select min(ed.execdeptid_chr) from t_bse_bih_orderdic_execdept ed
         where ed.orderdicid_chr = a.orderdicid_chr and ed.hjalririaid_chr = a.hjalririaid_chr) as execdeptid_chr
  from t_bse_bih_orderdic a
  left join t_bse_chargeitem ci on ci.itemid_chr = a.itemid_chr and ci.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_medicine m on m.medicineid_chr = ci.itemsrcid_vchr and m.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_usagetype ut on ut.usageid_chr = nvl(ci.usageid_chr, m.usageid_chr) and ut.hjalririaid_chr = a.hjalririaid_chr
  left join t_aid_recipefreq fq on fq.freqid_chr = ci.freqid_chr and fq.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ?
   and nvl(a.status_int, 1) = 1
   and nvl(a.deleted_int, 0) = 0
   and nvl(ci.ifstop_int, 0) = 0";

        private static string s_strFirst(params string[] p_arrValue)
        {
            foreach (string strValue in p_arrValue)
            {
                if (!string.IsNullOrEmpty(strValue)) return strValue;
            }
            return "";
        }

        /// <summary>
        /// c_strOrderDicSelect 的一行 -> 医嘱字典项; 药品的规格、单位、包装量以药品表为先
        /// </summary>
        internal static clsBIHOrderDic s_objOrderDic(DataRow dr)
        {
            clsBIHOrderDic objDic = new clsBIHOrderDic();
            objDic.m_strOrderDicID = clsIpdDoctorQuery.s_str(dr, "orderdicid_chr");
            objDic.m_strName = clsIpdDoctorQuery.s_str(dr, "name_chr");
            objDic.m_strDesc = clsIpdDoctorQuery.s_str(dr, "des_vchr");
            objDic.m_strUserCode = clsIpdDoctorQuery.s_str(dr, "usercode_chr");
            objDic.m_strWBCode = clsIpdDoctorQuery.s_str(dr, "wbcode_chr");
            objDic.m_strPYCode = clsIpdDoctorQuery.s_str(dr, "pycode_chr");
            objDic.m_strOrderCateID = clsIpdDoctorQuery.s_str(dr, "ordercateid_chr");
            objDic.m_strChargeItemID = clsIpdDoctorQuery.s_str(dr, "itemid_chr");
            objDic.m_strITEMCOMMNAME_VCHR = clsIpdDoctorQuery.s_str(dr, "commname_vchr");
            objDic.m_intSTATUS_INT = dr["status_int"] == DBNull.Value ? 1 : clsIpdDoctorQuery.s_intGet(dr["status_int"]);
            objDic.m_intITEMSRCTYPE_INT = clsIpdDoctorQuery.s_intGet(dr["itemsrctype_int"]);
            objDic.m_strMEDICINEID_CHR = clsIpdDoctorQuery.s_str(dr, "medicineid_chr");
            objDic.m_strSpec = s_strFirst(clsIpdDoctorQuery.s_str(dr, "medspec_vchr"), clsIpdDoctorQuery.s_str(dr, "itemspec_vchr"));
            objDic.m_dmlPrice = clsIpdDoctorQuery.s_dml(dr, "itemprice_mny");
            objDic.m_strITEMUNIT_CHR = s_strFirst(clsIpdDoctorQuery.s_str(dr, "itemipunit_chr"), clsIpdDoctorQuery.s_str(dr, "ipunit_chr"), clsIpdDoctorQuery.s_str(dr, "itemunit_chr"), clsIpdDoctorQuery.s_str(dr, "nullitemuseunit_chr"));
            objDic.m_strITEMOPUNIT_CHR = clsIpdDoctorQuery.s_str(dr, "itemopunit_chr");
            objDic.m_strDosageUnit = s_strFirst(clsIpdDoctorQuery.s_str(dr, "meddosageunit_chr"), clsIpdDoctorQuery.s_str(dr, "dosageunit_chr"));
            decimal dmlRate = dr["meddosage_dec"] != DBNull.Value ? clsIpdDoctorQuery.s_dml(dr, "meddosage_dec") : clsIpdDoctorQuery.s_dml(dr, "dosage_dec");
            objDic.m_dmlDosageRate = dmlRate > 0 ? dmlRate : 1;
            objDic.m_decADULTDOSAGE_DEC = dmlRate;
            objDic.m_strUseUnit = s_strFirst(clsIpdDoctorQuery.s_str(dr, "ipunit_chr"), clsIpdDoctorQuery.s_str(dr, "itemipunit_chr"), clsIpdDoctorQuery.s_str(dr, "itemunit_chr"));
            objDic.m_dmlPACKQTY_DEC = dr["medpackqty_dec"] != DBNull.Value ? clsIpdDoctorQuery.s_dml(dr, "medpackqty_dec") : clsIpdDoctorQuery.s_dml(dr, "packqty_dec");
            objDic.m_intIPCHARGEFLG_INT = dr["medipchargeflg_int"] != DBNull.Value ? clsIpdDoctorQuery.s_intGet(dr["medipchargeflg_int"]) : clsIpdDoctorQuery.s_intGet(dr["ipchargeflg_int"]);
            objDic.m_strUsageID_chr = s_strFirst(clsIpdDoctorQuery.s_str(dr, "itemusageid_chr"), clsIpdDoctorQuery.s_str(dr, "medusageid_chr"));
            objDic.m_strUsageName = clsIpdDoctorQuery.s_str(dr, "usagename_vchr");
            objDic.m_strFREQID_CHR = clsIpdDoctorQuery.s_str(dr, "itemfreqid_chr");
            objDic.m_strFreqname_chr = clsIpdDoctorQuery.s_str(dr, "freqname_chr");
            objDic.m_strDEPTID_CHR = clsIpdDoctorQuery.s_str(dr, "execdeptid_chr");
            objDic.m_blnIsAnaesthesia = clsIpdDoctorQuery.s_str(dr, "isanaesthesia_chr") == "1";
            objDic.m_strLISAPPLYUNITID_CHR = clsIpdDoctorQuery.s_str(dr, "lisapplyunitid_chr");
            objDic.m_strSAMPLEID_VCHR = clsIpdDoctorQuery.s_str(dr, "sampleid_vchr");
            objDic.m_strSAMPLE_NAME = clsIpdDoctorQuery.s_str(dr, "sample_name");
            return objDic;
        }

        /// <summary>
        /// 字典项的执行科室名称(t_bse_deptdesc)
        /// </summary>
        internal static void s_mthFillDeptName(IEnumerable<clsBIHOrderDic> p_objDics, string p_strHjalririaID)
        {
            DataTable dtbResult;
            Dictionary<string, string> dicName = new Dictionary<string, string>();
            foreach (clsBIHOrderDic objDic in p_objDics)
            {
                if (string.IsNullOrEmpty(objDic.m_strDEPTID_CHR)) continue;
                if (!dicName.ContainsKey(objDic.m_strDEPTID_CHR))
                {
                    clsParameterSqlTool.s_lngQuery("select deptname_vchr from t_bse_deptdesc where deptid_chr = ? and hjalririaid_chr = ?", out dtbResult, objDic.m_strDEPTID_CHR, p_strHjalririaID);
                    dicName[objDic.m_strDEPTID_CHR] = dtbResult.Rows.Count > 0 ? clsIpdDoctorQuery.s_str(dtbResult.Rows[0], "deptname_vchr") : "";
                }
                objDic.m_strDEPTNAME_VCHR = dicName[objDic.m_strDEPTID_CHR];
                objDic.m_strExecDept = objDic.m_strDEPTNAME_VCHR;
            }
        }

        /// <summary>
        /// 医嘱字典ID -> 药品ID(字典的收费项目 itemsrcid_vchr); 非药品为 ""
        /// </summary>
        internal static long s_lngGetMedicineID(string p_strOrderDicID, string p_strHjalririaID, out string p_strMedicineID)
        {
            p_strMedicineID = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select m.medicineid_chr
  from t_bse_bih_orderdic a
  join t_bse_chargeitem ci on ci.itemid_chr = a.itemid_chr and ci.hjalririaid_chr = a.hjalririaid_chr
  join t_bse_medicine m on m.medicineid_chr = ci.itemsrcid_vchr and m.hjalririaid_chr = ci.hjalririaid_chr
 where a.orderdicid_chr = ?
   and a.hjalririaid_chr = ?", out dtbResult, p_strOrderDicID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_strMedicineID = clsIpdDoctorQuery.s_str(dtbResult.Rows[0], "medicineid_chr");
            }
            return lngRes;
        }

        /// <summary>
        /// 药房(t_bse_medstore.medstoreid_chr)的可供住院库存: 药品ID -> 可用量(ipavailablegross_num 之和, 只计可供、在用的批次);
        /// p_strMedStoreID 药房的所属科室(即药品医嘱的执行科室)由 p_strDeptID 带出, 药房不存在时为 ""
        /// </summary>
        internal static long s_lngGetStoreGross(string p_strMedStoreID, List<string> p_lstMedicineID, string p_strHjalririaID, out string p_strDeptID, out Dictionary<string, decimal> p_dicGross)
        {
            p_strDeptID = "";
            p_dicGross = new Dictionary<string, decimal>();
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select deptid_chr from t_bse_medstore where medstoreid_chr = ? and hjalririaid_chr = ?", out dtbResult, p_strMedStoreID, p_strHjalririaID);
            if (lngRes <= 0 || dtbResult.Rows.Count == 0) return lngRes;
            p_strDeptID = clsIpdDoctorQuery.s_str(dtbResult.Rows[0], "deptid_chr");
            if (p_lstMedicineID == null || p_lstMedicineID.Count == 0) return lngRes;

            List<object> lstValue = new List<object>();
            lstValue.Add(p_strDeptID);
            lstValue.Add(p_strHjalririaID);
            string strIn = "";
            foreach (string strMedicineID in p_lstMedicineID)
            {
                strIn += (strIn == "" ? "?" : ", ?");
                lstValue.Add(strMedicineID);
            }
            lngRes = clsParameterSqlTool.s_lngQuery(@"select a.medicineid_chr, sum(a.ipavailablegross_num) as gross
  from t_ds_storage_detail a
 where a.drugstoreid_chr = ?
   and a.hjalririaid_chr = ?
   and a.status = 1
   and a.canprovide_int = 1
   and a.medicineid_chr in (" + strIn + @")
 group by a.medicineid_chr", out dtbResult, lstValue.ToArray());
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    p_dicGross[clsIpdDoctorQuery.s_str(dr, "medicineid_chr")] = clsIpdDoctorQuery.s_dml(dr, "gross");
                }
            }
            return lngRes;
        }
    }
}
