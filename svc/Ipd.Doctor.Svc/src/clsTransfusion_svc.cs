using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 住院输血申请单(228 Inf_clsTransfusion_svc, frmTransfusion_Apply): 申请单(t_opr_bih_transfusion)与输血前检验结果(t_opr_bih_transfusionresult,
    /// 取自检验结果 t_opr_lis_check_result)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsTransfusion_svc : clsMiddleTierBase
    {
        private const string c_strResultSelect = "select apply_vchr, checkcontent_vchr, itemname_vchr, result_vchr, itemunit_vchr from t_opr_bih_transfusionresult where orderid_chr = ? order by seq_int";

        /// <summary>
        /// 医嘱的输血申请单与已记的检验结果: p_intExists 1 为已有申请单; p_strAppUnitIDArr 为结果所取的检验申请单元
        /// </summary>
        [AutoComplete]
        public long m_lngGetTransfusion(IPrincipal p_objPrincipal, string p_strOrderID, string p_strInpatientID, string[] p_strApplyUnitID, out clsTranfusionMain_VO p_objMain,
            out clsTranfusionResult_VO[] p_objResultArr, out string[] p_strAppUnitIDArr, out int p_intExists)
        {
            p_objMain = null;
            p_intExists = 0;
            p_strAppUnitIDArr = p_strApplyUnitID ?? new string[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select orderid_chr, registerid_chr, printno_vchr, apptype_vchr, usage_vchr, childbirth_int, his_int, pregnat_int,
       blood_dec, rbc_dec, dosplat_dec, getplat_dec, tlasma_dec, precipt_dec, trandate_dat, appdate_dat, creatorid_chr, creator_vchr
  from t_opr_bih_transfusion
 where orderid_chr = ?", out dtbResult, p_strOrderID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                DataRow dr = dtbResult.Rows[0];
                p_intExists = 1;
                p_objMain = new clsTranfusionMain_VO();
                p_objMain.m_strOrderID = clsIpdDoctorQuery.s_str(dr, "orderid_chr");
                p_objMain.m_strRegisterID = clsIpdDoctorQuery.s_str(dr, "registerid_chr");
                p_objMain.m_strPrintNo = clsIpdDoctorQuery.s_str(dr, "printno_vchr");
                p_objMain.m_strAppType = clsIpdDoctorQuery.s_str(dr, "apptype_vchr");
                p_objMain.m_strUsage = clsIpdDoctorQuery.s_str(dr, "usage_vchr");
                p_objMain.m_intChildBirth = clsIpdDoctorQuery.s_intGet(dr["childbirth_int"]);
                p_objMain.m_intHis = clsIpdDoctorQuery.s_intGet(dr["his_int"]);
                p_objMain.m_intPregnat = clsIpdDoctorQuery.s_intGet(dr["pregnat_int"]);
                p_objMain.m_intBlood = (double)clsIpdDoctorQuery.s_dml(dr, "blood_dec");
                p_objMain.m_intRBC = (double)clsIpdDoctorQuery.s_dml(dr, "rbc_dec");
                p_objMain.m_intDosPlat = (double)clsIpdDoctorQuery.s_dml(dr, "dosplat_dec");
                p_objMain.m_intGetPlat = (double)clsIpdDoctorQuery.s_dml(dr, "getplat_dec");
                p_objMain.m_intTlasma = (double)clsIpdDoctorQuery.s_dml(dr, "tlasma_dec");
                p_objMain.m_intPrecipt = (double)clsIpdDoctorQuery.s_dml(dr, "precipt_dec");
                if (dr["trandate_dat"] != DBNull.Value) p_objMain.m_dtmTrandate = Convert.ToDateTime(dr["trandate_dat"]);
                if (dr["appdate_dat"] != DBNull.Value) p_objMain.m_dtmAppDate = Convert.ToDateTime(dr["appdate_dat"]);
                p_objMain.m_strCreatorID = clsIpdDoctorQuery.s_str(dr, "creatorid_chr");
                p_objMain.m_strCreator = clsIpdDoctorQuery.s_str(dr, "creator_vchr");
            }
            if (lngRes <= 0)
            {
                p_objResultArr = new clsTranfusionResult_VO[0];
                return lngRes;
            }
            return s_lngGetResults(p_strOrderID, out p_objResultArr);
        }

        private static long s_lngGetResults(string p_strOrderID, out clsTranfusionResult_VO[] p_objResultArr)
        {
            p_objResultArr = new clsTranfusionResult_VO[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strResultSelect, out dtbResult, p_strOrderID);
            if (lngRes > 0)
            {
                p_objResultArr = new clsTranfusionResult_VO[dtbResult.Rows.Count];
                for (int i = 0; i < p_objResultArr.Length; i++)
                {
                    DataRow dr = dtbResult.Rows[i];
                    p_objResultArr[i] = new clsTranfusionResult_VO();
                    p_objResultArr[i].m_strApply = clsIpdDoctorQuery.s_str(dr, "apply_vchr");
                    p_objResultArr[i].m_strCheckContent = clsIpdDoctorQuery.s_str(dr, "checkcontent_vchr");
                    p_objResultArr[i].m_strItemName = clsIpdDoctorQuery.s_str(dr, "itemname_vchr");
                    p_objResultArr[i].m_strResult = clsIpdDoctorQuery.s_str(dr, "result_vchr");
                    p_objResultArr[i].m_strItemUnit = clsIpdDoctorQuery.s_str(dr, "itemunit_vchr");
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 重取输血前检验结果: 医嘱原记的结果换成该住院号病人这些检验申请单元的有效结果
        /// </summary>
        [AutoComplete]
        public long m_lngRecItemResult(IPrincipal p_objPrincipal, string p_strInpatientID, string p_strOrderID, string[] p_strUint, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_transfusionresult where orderid_chr = ?", p_strOrderID);
            if (lngRes <= 0 || p_strUint == null || p_strUint.Length == 0) return lngRes;
            List<object> lstValue = new List<object> { p_strOrderID, p_strInpatientID, p_strHjalririaID };
            lstValue.AddRange(p_strUint);
            return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_transfusionresult (orderid_chr, seq_int, apply_vchr, checkcontent_vchr, itemname_vchr, result_vchr, itemunit_vchr)
select ?, row_number() over (order by r.apply_unit_id_chr, r.idx_int), r.apply_unit_id_chr, a.check_content_vchr, r.check_item_name_vchr, r.result_vchr, r.unit_vchr
  from t_opr_lis_check_result r
  join t_opr_lis_application a on a.application_id_chr = r.application_id_chr and a.hjalririaid_chr = r.hjalririaid_chr
  join t_opr_lis_app_sample_relation sr on sr.application_id_chr = r.application_id_chr and sr.hjalririaid_chr = r.hjalririaid_chr
  join t_opr_lis_sample s on s.sample_id_chr = sr.sample_id_chr and s.hjalririaid_chr = sr.hjalririaid_chr
 where s.inpatientid_chr = ?
   and r.hjalririaid_chr = ?
   and r.status_int = 1
   and r.apply_unit_id_chr in (" + clsIpdDoctorQuery.s_strMarks(p_strUint.Length) + ")", lstValue.ToArray());
        }

        /// <summary>
        /// 新的输血申请单(及所列检验结果, 原记的换掉)
        /// </summary>
        [AutoComplete]
        public long m_lngAddTransfusionApp(IPrincipal p_objPrincipal, clsTranfusionResult_VO[] p_objResultArr, clsTranfusionMain_VO p_objMian, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_transfusion
  (orderid_chr, registerid_chr, printno_vchr, apptype_vchr, usage_vchr, childbirth_int, his_int, pregnat_int, blood_dec, rbc_dec, dosplat_dec,
   getplat_dec, tlasma_dec, precipt_dec, trandate_dat, appdate_dat, creatorid_chr, creator_vchr)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", s_objMainValues(p_objMian, true));
            if (lngRes <= 0 || p_objResultArr == null) return lngRes;
            lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_transfusionresult where orderid_chr = ?", p_objMian.m_strOrderID);
            for (int i = 0; i < p_objResultArr.Length && lngRes > 0; i++)
            {
                clsTranfusionResult_VO r = p_objResultArr[i];
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_transfusionresult (orderid_chr, seq_int, apply_vchr, checkcontent_vchr, itemname_vchr, result_vchr, itemunit_vchr)
values (?, ?, ?, ?, ?, ?, ?)", p_objMian.m_strOrderID, i + 1, r.m_strApply, r.m_strCheckContent, r.m_strItemName, r.m_strResult, r.m_strItemUnit);
            }
            return lngRes;
        }

        /// <summary>
        /// 改输血申请单
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateTransfusion(IPrincipal p_objPrincipal, clsTranfusionMain_VO p_objMian, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_transfusion
   set registerid_chr = ?, printno_vchr = ?, apptype_vchr = ?, usage_vchr = ?, childbirth_int = ?, his_int = ?, pregnat_int = ?, blood_dec = ?, rbc_dec = ?,
       dosplat_dec = ?, getplat_dec = ?, tlasma_dec = ?, precipt_dec = ?, trandate_dat = ?, appdate_dat = ?, creatorid_chr = ?, creator_vchr = ?
 where orderid_chr = ?", s_objMainValues(p_objMian, false));
        }

        /// <summary>
        /// 申请单的列值; 新增时医嘱ID在前, 修改时在后
        /// </summary>
        private static object[] s_objMainValues(clsTranfusionMain_VO m, bool p_blnIdFirst)
        {
            List<object> lstValue = new List<object> { m.m_strRegisterID, m.m_strPrintNo, m.m_strAppType, m.m_strUsage, m.m_intChildBirth, m.m_intHis, m.m_intPregnat,
                m.m_intBlood, m.m_intRBC, m.m_intDosPlat, m.m_intGetPlat, m.m_intTlasma, m.m_intPrecipt, m.m_dtmTrandate, m.m_dtmAppDate, m.m_strCreatorID, m.m_strCreator };
            if (p_blnIdFirst) lstValue.Insert(0, m.m_strOrderID); else lstValue.Add(m.m_strOrderID);
            return lstValue.ToArray();
        }
    }
}
