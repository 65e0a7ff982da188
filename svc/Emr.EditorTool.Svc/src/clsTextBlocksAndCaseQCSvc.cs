using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 语句块与病历的同步校验: 哪些文本块 (blockid_vchr) 在哪些病历类型 (caseid_vchr) 中要与同一次住院的其他病历一致 (t_emr_blockcaseqc)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsTextBlocksAndCaseQCSvc : clsMiddleTierBase
    {
        private const string c_strSql = @"select q.blockid_vchr, b.blockname_vchr, q.caseid_vchr, t.casename_vchr, q.creator_chr, q.createdate_dat
  from t_emr_blockcaseqc q
  left join t_emr_textblock b on b.blockid_chr = q.blockid_vchr and b.hjalririaid_chr = q.hjalririaid_chr
  left join t_emr_casetemplate t on t.caseid_chr = q.caseid_vchr and t.hjalririaid_chr = q.hjalririaid_chr
 where q.hjalririaid_chr = ? ";

        [AutoComplete]
        public long m_lngGetConnectionTable(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strSql + "order by q.blockid_vchr, q.caseid_vchr", out p_dtbResult, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngFindCasesByBlockId(string p_strHjalririaID, string p_str1, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strSql + "and q.blockid_vchr = ? order by q.caseid_vchr", out p_dtbResult, p_strHjalririaID, p_str1);
        }

        [AutoComplete]
        public long m_lngFindBlocksByCaseId(string p_strHjalririaID, string p_str1, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strSql + "and q.caseid_vchr = ? order by q.blockid_vchr", out p_dtbResult, p_strHjalririaID, p_str1);
        }

        /// <summary>
        /// 加 (文本块号, 病历类型) 对; 已有的不重复加
        /// </summary>
        [AutoComplete]
        public long m_lngAddConnection(string p_strHjalririaID, List<string[]> p_lst1, string p_str2)
        {
            if (p_lst1 == null)
                return -1;
            long lngRes = 1;
            foreach (string[] pair in p_lst1)
            {
                if (pair == null || pair.Length < 2)
                    continue;
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_blockcaseqc (blockid_vchr, caseid_vchr, hjalririaid_chr, creator_chr, createdate_dat)
 select ?, ?, ?, ?, ? where not exists (select 1 from t_emr_blockcaseqc where blockid_vchr = ? and caseid_vchr = ? and hjalririaid_chr = ?)",
                    pair[0], pair[1], p_strHjalririaID, p_str2, DateTime.Now, pair[0], pair[1], p_strHjalririaID);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngDelConnection(string p_strHjalririaID, List<string[]> p_lst1, string p_str2)
        {
            if (p_lst1 == null)
                return -1;
            long lngRes = 1;
            foreach (string[] pair in p_lst1)
            {
                if (pair == null || pair.Length < 2)
                    continue;
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_emr_blockcaseqc where blockid_vchr = ? and caseid_vchr = ? and hjalririaid_chr = ?",
                    pair[0], pair[1], p_strHjalririaID);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }
    }

    public partial class clsRunModeEditorSvc_Motify
    {
        /// <summary>
        /// 同一次住院各份未作废病历中该文本块记下的值 (列 value_vchr, recorddate_dat, casename_vchr, caseseqid_chr), 按书写时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetQCCaseBlockInfoByBlockId(string p_strHjalririaID, string p_strBlockId, string p_strRegisterId, out DataTable p_dt_Result)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.blockvalue_vchr value_vchr, c.recorddate_dat, c.casename_vchr, c.caseseqid_chr
  from t_emr_case_block_data d
  join t_emr_case c on c.caseseqid_chr = d.caseseqid_chr and c.hjalririaid_chr = d.hjalririaid_chr and c.status_int <> 10
 where d.blockid_chr = ? and d.registerid_chr = ? and d.hjalririaid_chr = ?
 order by c.recorddate_dat, c.caseseqid_chr", out p_dt_Result, p_strBlockId, p_strRegisterId, p_strHjalririaID);
        }
    }
}
