using System;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Valrilor.ElecHealthCode.Svc;

namespace jalmeDor.Opd.Register.Dict.Svc
{
    /// <summary>
    /// 限额维护（304 frmProChargesQuota）: 限额费用（t_aid_prochargesquota，全院一份，病人登记读在用的限额）及按职称的限额（t_aid_prochargesquota_tech）
    /// </summary>
    public class clsProChargesQuota_Svc : clsSvc_ElecHealthCodeBase
    {
        /// <summary>
        /// 全部限额
        /// </summary>
        public long m_lngGetTablePcqList(string p_strHjalririaID, ref DataTable p_dtPcqList)
        {
            return m_lngQuery(@"select a.pcqcode_vchr, a.pcqname_vchr, a.quotamoney_dec, a.flag_int, a.status_int
                                  from t_aid_prochargesquota a", out p_dtPcqList);
        }

        /// <summary>
        /// 代码与标志相同的限额是否已有
        /// </summary>
        public bool m_blnQueryPcqByIndex(string p_strPcqCode, int p_intFlag, string p_strHjalririaID)
        {
            DataTable dtbPcq;
            m_lngQuery("select 1 from t_aid_prochargesquota where pcqcode_vchr = ? and flag_int = ?", out dtbPcq, p_strPcqCode, (decimal)p_intFlag);
            return dtbPcq != null && dtbPcq.Rows.Count > 0;
        }

        /// <summary>
        /// 新增限额；按职称限额时各职称的限额先为 0
        /// </summary>
        public long m_lngAddPcq(bool p_blnIsQuotaByTechnicalRank, string p_strHjalririaID, clsProChargesQuota_VO p_objVO, DataTable p_dtbTechnical)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_aid_prochargesquota (pcqcode_vchr, pcqname_vchr, quotamoney_dec, flag_int, status_int)
                                                              values (?, ?, ?, ?, ?)",
                p_objVO.m_strPcqCode, p_objVO.m_strPcqName, (decimal)p_objVO.m_fltPcqMoney, (decimal)p_objVO.m_intFlag, (decimal)p_objVO.m_intStatus);
            if (lngRes > 0 && p_blnIsQuotaByTechnicalRank && p_dtbTechnical != null)
            {
                foreach (DataRow dr in p_dtbTechnical.Rows)
                {
                    lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_aid_prochargesquota_tech (pcqcode_vchr, flag_int, technicalrank_chr, quotamoney_dec, hjalririaid_chr)
                                                                 values (?, ?, ?, 0, ?)", p_objVO.m_strPcqCode, (decimal)p_objVO.m_intFlag, dr["technicalrank_chr"].ToString().Trim(), p_strHjalririaID);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 删除限额（及其职称限额）
        /// </summary>
        public long m_lngDeletePcq(bool p_blnIsQuotaByTechnicalRank, string p_strHjalririaID, clsProChargesQuota_VO p_objVO)
        {
            if (p_blnIsQuotaByTechnicalRank)
            {
                clsParameterSqlTool.s_lngExecute("delete from t_aid_prochargesquota_tech where pcqcode_vchr = ? and flag_int = ? and hjalririaid_chr = ?",
                    p_objVO.m_strPcqCode, (decimal)p_objVO.m_intFlag, p_strHjalririaID);
            }
            return clsParameterSqlTool.s_lngExecute("delete from t_aid_prochargesquota where pcqcode_vchr = ? and flag_int = ?",
                p_objVO.m_strPcqCode, (decimal)p_objVO.m_intFlag);
        }

        /// <summary>
        /// 修改限额（按原代码与标志）
        /// </summary>
        public long m_lngUpdatePcq(clsProChargesQuota_VO p_objVO, string p_strPcqCodeOld, int p_intFlagOld, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_aid_prochargesquota
                                                         set pcqcode_vchr = ?, pcqname_vchr = ?, quotamoney_dec = ?, flag_int = ?, status_int = ?
                                                       where pcqcode_vchr = ? and flag_int = ?",
                p_objVO.m_strPcqCode, p_objVO.m_strPcqName, (decimal)p_objVO.m_fltPcqMoney, (decimal)p_objVO.m_intFlag, (decimal)p_objVO.m_intStatus,
                p_strPcqCodeOld, (decimal)p_intFlagOld);
        }

        /// <summary>
        /// 员工的职称
        /// </summary>
        public long m_lngGetTechnical(string p_strHjalririaID, out DataTable p_dtbTechnical)
        {
            return m_lngQuery(@"select distinct e.technicalrank_chr from t_bse_employee e
                                 where e.hjalririaid_chr = ? and e.technicalrank_chr is not null and e.technicalrank_chr <> ''
                                 order by e.technicalrank_chr", out p_dtbTechnical, p_strHjalririaID);
        }

        /// <summary>
        /// 一项限额的各职称限额
        /// </summary>
        public long m_lngGetTechYE(string p_strQuotaCode, int p_intFlag, string p_strHjalririaID, out DataTable p_dtbTechYE)
        {
            return m_lngQuery(@"select t.technicalrank_chr, t.quotamoney_dec from t_aid_prochargesquota_tech t
                                 where t.pcqcode_vchr = ? and t.flag_int = ? and t.hjalririaid_chr = ?", out p_dtbTechYE, p_strQuotaCode, (decimal)p_intFlag, p_strHjalririaID);
        }

        /// <summary>
        /// 保存一项限额的各职称限额
        /// </summary>
        public long m_lngUpdateTechYE(string p_strPcqCode, int p_intFlag, DataTable p_dtbTechYE, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_aid_prochargesquota_tech where pcqcode_vchr = ? and flag_int = ? and hjalririaid_chr = ?",
                p_strPcqCode, (decimal)p_intFlag, p_strHjalririaID);
            foreach (DataRow dr in p_dtbTechYE.Rows)
            {
                decimal decMoney;
                decimal.TryParse(dr["quotamoney_dec"].ToString(), out decMoney);
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_aid_prochargesquota_tech (pcqcode_vchr, flag_int, technicalrank_chr, quotamoney_dec, hjalririaid_chr)
                                                             values (?, ?, ?, ?, ?)", p_strPcqCode, (decimal)p_intFlag, dr["technicalrank_chr"].ToString().Trim(), decMoney, p_strHjalririaID);
            }
            return lngRes;
        }
    }
}
