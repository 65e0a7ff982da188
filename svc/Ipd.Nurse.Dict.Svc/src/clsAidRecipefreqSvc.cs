using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Dict.Svc
{
    /// <summary>
    /// 频率字典(t_aid_recipefreq)的查找与增改删(232 Inf_clsAidRecipefreqSvc)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsAidRecipefreqSvc : clsMiddleTierBase
    {
        private const string c_strSelect = @"select freqid_chr, freqname_chr, usercode_chr, times_int, days_int, execweekday_chr, freqdesc_vchr,
       lexectime_vchr, printdesc_vchr, texectime_vchr
  from t_aid_recipefreq
 where hjalririaid_chr = ?";

        /// <summary>
        /// 编号、名称或助记码含查找串的频率
        /// </summary>
        [AutoComplete]
        public long m_lngGetAidRecipefreqByFindString(IPrincipal p_objPrincipal, string p_strText, out DataTable dtbResult, string p_strHjalririaID)
        {
            string strLike = "%" + (p_strText ?? string.Empty).Trim() + "%";
            return clsParameterSqlTool.s_lngQuery(c_strSelect + @"
   and (freqid_chr like ? or freqname_chr like ? or nvl(usercode_chr, ' ') like ?)
 order by freqid_chr", out dtbResult, p_strHjalririaID, strLike, strLike, strLike);
        }

        [AutoComplete]
        public long m_lngGetAidRecipefreqByFindString(IPrincipal p_objPrincipal, string p_strText, out clsT_aid_recipefreq_VO[] p_objResultArr, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = m_lngGetAidRecipefreqByFindString(p_objPrincipal, p_strText, out dtbResult, p_strHjalririaID);
            List<clsT_aid_recipefreq_VO> lstVo = new List<clsT_aid_recipefreq_VO>();
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    lstVo.Add(s_objVo(dr));
                }
            }
            p_objResultArr = lstVo.ToArray();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetAidRecipefreqByID(IPrincipal p_objPrincipal, string p_strID, out clsT_aid_recipefreq_VO p_objResult, string p_strHjalririaID)
        {
            p_objResult = null;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strSelect + " and freqid_chr = ?", out dtbResult, p_strHjalririaID, p_strID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_objResult = s_objVo(dtbResult.Rows[0]);
            }
            return lngRes;
        }

        /// <summary>
        /// 新频率, 编号取自序列(4 位)
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewAidRecipefreq(IPrincipal p_objPrincipal, out string p_strRecordID, clsT_aid_recipefreq_VO p_objRecord, string p_strHjalririaID)
        {
            p_strRecordID = null;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select lpad(to_char(seq_recipefreq.nextval), 4, '0') as id from dual", out dtbResult);
            if (lngRes <= 0 || dtbResult.Rows.Count == 0)
            {
                return -1;
            }
            string strID = dtbResult.Rows[0]["id"].ToString();
            clsT_aid_recipefreq_VO o = p_objRecord;
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_aid_recipefreq
       (freqid_chr, hjalririaid_chr, freqname_chr, usercode_chr, times_int, days_int, execweekday_chr, freqdesc_vchr, lexectime_vchr, printdesc_vchr, texectime_vchr)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", strID, p_strHjalririaID, o.m_strFREQNAME_CHR, o.m_strUSERCODE_CHR, o.m_intTIMES_INT, o.m_intDAYS_INT,
                o.m_strEXECWEEKDAY_CHR, o.m_strFreqDesc_vchr, o.m_strLEXECTIME_VCHR, o.m_strPRINTDESC_VCHR, o.m_strTEXECTIME_VCHR);
            if (lngRes > 0)
            {
                p_strRecordID = strID;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngModifyAidRecipefreq(IPrincipal p_objPrincipal, string p_strID, clsT_aid_recipefreq_VO p_objRecord, string p_strHjalririaID)
        {
            clsT_aid_recipefreq_VO o = p_objRecord;
            return clsParameterSqlTool.s_lngExecute(@"update t_aid_recipefreq
   set freqname_chr = ?, usercode_chr = ?, times_int = ?, days_int = ?, execweekday_chr = ?, freqdesc_vchr = ?, lexectime_vchr = ?, printdesc_vchr = ?, texectime_vchr = ?
 where freqid_chr = ?
   and hjalririaid_chr = ?", o.m_strFREQNAME_CHR, o.m_strUSERCODE_CHR, o.m_intTIMES_INT, o.m_intDAYS_INT, o.m_strEXECWEEKDAY_CHR, o.m_strFreqDesc_vchr,
                o.m_strLEXECTIME_VCHR, o.m_strPRINTDESC_VCHR, o.m_strTEXECTIME_VCHR, p_strID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteAidRecipefreq(IPrincipal p_objPrincipal, string p_strID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_aid_recipefreq where freqid_chr = ? and hjalririaid_chr = ?", p_strID, p_strHjalririaID);
        }

        private static clsT_aid_recipefreq_VO s_objVo(DataRow dr)
        {
            clsT_aid_recipefreq_VO o = new clsT_aid_recipefreq_VO();
            o.m_strFREQID_CHR = dr["freqid_chr"].ToString();
            o.m_strFREQNAME_CHR = dr["freqname_chr"].ToString();
            o.m_strUSERCODE_CHR = dr["usercode_chr"].ToString();
            o.m_intTIMES_INT = dr["times_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["times_int"]);
            o.m_intDAYS_INT = dr["days_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["days_int"]);
            o.m_strEXECWEEKDAY_CHR = dr["execweekday_chr"].ToString();
            o.m_strFreqDesc_vchr = dr["freqdesc_vchr"].ToString();
            o.m_strLEXECTIME_VCHR = dr["lexectime_vchr"].ToString();
            o.m_strPRINTDESC_VCHR = dr["printdesc_vchr"].ToString();
            o.m_strTEXECTIME_VCHR = dr["texectime_vchr"].ToString();
            return o;
        }
    }
}
