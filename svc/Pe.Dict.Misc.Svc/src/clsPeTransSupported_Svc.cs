using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pe.Dict.Misc.Svc
{
    /// <summary>
    /// 体检单位维护的查询(323 frmEnterprise): 体检单位 t_pe_enterprise, 体检系列 t_pe_itemseries; 职业工种(frmWorkType) t_pe_worktype;
    /// 均按本院(hjalririaid_chr)取
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPeTransSupported_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 取得本院全部体检单位
        /// </summary>
        [AutoComplete]
        public long m_lngGetData(out clsEnt_VO[] p_objVOArr, string p_strHjalririaID)
        {
            p_objVOArr = new clsEnt_VO[0];
            DataTable dtbResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select entcode_chr, entname_vchr, pycode_vchr, wbcode_vchr, tel_vchr, fax_vchr, addr_vchr, postcode_vchr,
       lncclass_chr, workopers_vchr, operbank_vchr, bankaccount_vchr, dutyoper_vchr, note_vchr, patientcardid_chr
  from t_pe_enterprise
 where hjalririaid_chr = ?
 order by entcode_chr", out dtbResult, p_strHjalririaID);
            if (lngRes > 0 && dtbResult != null)
            {
                List<clsEnt_VO> lstVO = new List<clsEnt_VO>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsEnt_VO objVO = new clsEnt_VO();
                    objVO.m_strEntCode = dr["entcode_chr"].ToString().Trim();
                    objVO.m_strEntName = dr["entname_vchr"].ToString().Trim();
                    objVO.m_strPYCode = dr["pycode_vchr"].ToString().Trim();
                    objVO.m_strWBCode = dr["wbcode_vchr"].ToString().Trim();
                    objVO.m_strTel = dr["tel_vchr"].ToString().Trim();
                    objVO.m_strFax = dr["fax_vchr"].ToString().Trim();
                    objVO.m_strAddr = dr["addr_vchr"].ToString().Trim();
                    objVO.m_strPostcode = dr["postcode_vchr"].ToString().Trim();
                    objVO.m_strLncClass = dr["lncclass_chr"].ToString().Trim();
                    objVO.m_strWorkOpers = dr["workopers_vchr"].ToString().Trim();
                    objVO.m_strOperBank = dr["operbank_vchr"].ToString().Trim();
                    objVO.m_strBankAccount = dr["bankaccount_vchr"].ToString().Trim();
                    objVO.m_strDutyOper = dr["dutyoper_vchr"].ToString().Trim();
                    objVO.m_strNote = dr["note_vchr"].ToString().Trim();
                    objVO.m_strPatientCard = dr["patientcardid_chr"].ToString().Trim();
                    lstVO.Add(objVO);
                }
                p_objVOArr = lstVO.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 取得本院全部体检系列(增加单位系列时选用)
        /// </summary>
        [AutoComplete]
        public long m_lngGetItemseries(out clsEnt_Series[] p_objVOArr_Series, string p_strHjalririaID)
        {
            p_objVOArr_Series = new clsEnt_Series[0];
            DataTable dtbResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select sercode_chr, sername_vchr, classcode_chr
  from t_pe_itemseries
 where hjalririaid_chr = ?
 order by sercode_chr", out dtbResult, p_strHjalririaID);
            if (lngRes > 0 && dtbResult != null)
            {
                List<clsEnt_Series> lstVO = new List<clsEnt_Series>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsEnt_Series objVO = new clsEnt_Series();
                    objVO.m_strSerCode = dr["sercode_chr"].ToString().Trim();
                    objVO.m_strSerName = dr["sername_vchr"].ToString().Trim();
                    objVO.m_strClassCode = dr["classcode_chr"].ToString().Trim();
                    lstVO.Add(objVO);
                }
                p_objVOArr_Series = lstVO.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 职业工种(t_pe_worktype), 按编号
        /// </summary>
        [AutoComplete]
        public long m_mthInitalwt(out WorkType_VO[] objwtArr, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select wtcode_chr, wtname_vchr, pycode_vchr, wbcode_vchr from t_pe_worktype where hjalririaid_chr = ? order by wtcode_chr",
                out dtbResult, p_strHjalririaID);
            List<WorkType_VO> lstWorkType = new List<WorkType_VO>();
            foreach (DataRow dr in dtbResult.Rows)
            {
                lstWorkType.Add(new WorkType_VO { wtcode = dr["wtcode_chr"].ToString().Trim(), wtname = dr["wtname_vchr"].ToString().Trim(),
                    pycode = dr["pycode_vchr"].ToString().Trim(), wbcode = dr["wbcode_vchr"].ToString().Trim() });
            }
            objwtArr = lstWorkType.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 最大的数字工种编号, 没有时为 "0"
        /// </summary>
        [AutoComplete]
        public string m_mthMaxNo(string p_strHjalririaID)
        {
            DataTable dtbResult;
            clsParameterSqlTool.s_lngQuery(@"select max(to_number(wtcode_chr)) from t_pe_worktype
 where hjalririaid_chr = ? and length(wtcode_chr) > 0 and nvl(length(translate(wtcode_chr, 'x0123456789', 'x')), 0) = 0", out dtbResult, p_strHjalririaID);
            return dtbResult.Rows.Count == 0 || dtbResult.Rows[0][0] == DBNull.Value ? "0" : dtbResult.Rows[0][0].ToString();
        }

        /// <summary>
        /// 单位所选的体检系列(t_pe_entseries), 连同系列名称
        /// </summary>
        [AutoComplete]
        public long m_lngGetEntseries(out clsEnt_Entry[] p_objVOArr_Entry, string p_strEntcode, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select e.entcode_chr, e.sercode_chr, e.classcode_int, e.defaultflag_int, s.sername_vchr
  from t_pe_entseries e
  left join t_pe_itemseries s on s.sercode_chr = e.sercode_chr and s.hjalririaid_chr = e.hjalririaid_chr
 where e.entcode_chr = ? and e.hjalririaid_chr = ?
 order by e.sercode_chr", out dtbResult, p_strEntcode, p_strHjalririaID);
            List<clsEnt_Entry> lstEntry = new List<clsEnt_Entry>();
            foreach (DataRow dr in dtbResult.Rows)
            {
                lstEntry.Add(new clsEnt_Entry { m_strEntcode = dr["entcode_chr"].ToString().Trim(), m_strSercode = dr["sercode_chr"].ToString().Trim(),
                    m_intClasscode = dr["classcode_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["classcode_int"]),
                    m_intDefaultflag = dr["defaultflag_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["defaultflag_int"]), m_strSerName = dr["sername_vchr"].ToString().Trim() });
            }
            p_objVOArr_Entry = lstEntry.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 单位的分组(编号、名称、排序、备注、状态)与单位所选的系列
        /// </summary>
        [AutoComplete]
        public long m_lngGetEntGroup(out clsPEEntgroup_VO[] p_objVOArr, out clsEnt_Entry[] p_objEntSeriesArr, string p_strEntcode, string p_strHjalririaID)
        {
            p_objVOArr = new clsPEEntgroup_VO[0];
            p_objEntSeriesArr = new clsEnt_Entry[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select entgroupcode_chr, entgroupname_vchr, entcode_chr, disporder_vchr, note_vchr, status_int
  from t_pe_entgroup
 where entcode_chr = ? and hjalririaid_chr = ?
 order by entgroupcode_chr", out dtbResult, p_strEntcode, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            List<clsPEEntgroup_VO> lstGroup = new List<clsPEEntgroup_VO>();
            foreach (DataRow dr in dtbResult.Rows)
            {
                lstGroup.Add(new clsPEEntgroup_VO { m_strEntGroupcode = dr["entgroupcode_chr"].ToString().Trim(), m_strEntGroupname = dr["entgroupname_vchr"].ToString().Trim(),
                    m_strEntCode = dr["entcode_chr"].ToString().Trim(), m_strDisporder = dr["disporder_vchr"].ToString().Trim(), m_strNote = dr["note_vchr"].ToString(),
                    m_intStatus = dr["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["status_int"]) });
            }
            p_objVOArr = lstGroup.ToArray();
            return m_lngGetEntseries(out p_objEntSeriesArr, p_strEntcode, p_strHjalririaID);
        }

        /// <summary>
        /// 分组所选的系列
        /// </summary>
        [AutoComplete]
        public long m_lngGetGroupSeriesByCode(string p_strGroupcode, out clsPEEntGroupEntry_VO[] p_objVOArr, string p_strHjalririaID)
        {
            p_objVOArr = new clsPEEntGroupEntry_VO[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select entgroupcode_chr, classcode_chr, sercode_chr from t_pe_entgroup_entry
 where entgroupcode_chr = ? and hjalririaid_chr = ? order by sercode_chr", out dtbResult, p_strGroupcode, p_strHjalririaID);
            List<clsPEEntGroupEntry_VO> lstEntry = new List<clsPEEntGroupEntry_VO>();
            foreach (DataRow dr in dtbResult.Rows)
            {
                lstEntry.Add(new clsPEEntGroupEntry_VO { m_strEntgroupcode = dr["entgroupcode_chr"].ToString().Trim(), m_strClasscode = dr["classcode_chr"].ToString().Trim(),
                    m_strSercode = dr["sercode_chr"].ToString().Trim() });
            }
            p_objVOArr = lstEntry.ToArray();
            return lngRes;
        }
    }
}
