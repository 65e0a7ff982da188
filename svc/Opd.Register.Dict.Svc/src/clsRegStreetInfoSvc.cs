using System;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Valrilor.ElecHealthCode.Svc;

namespace jalmeDor.Opd.Register.Dict.Svc
{
    /// <summary>
    /// 街道信息维护（t_bse_streetinfo；病人登记按街道记下病人所在街道）: 新增、修改、改状态（1 在用，0 停用，-1 删除）
    /// </summary>
    public class clsRegStreetInfoSvc : clsSvc_ElecHealthCodeBase
    {
        /// <summary>
        /// 新增街道，编号取下一个
        /// </summary>
        public long m_lngDoAddNewStreetInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, clsRegStreetInfo_VO p_objStreetInfo, out string p_strID)
        {
            p_strID = string.Empty;
            DataTable dtbID;
            long lngRes = m_lngQuery("select nvl(max(to_number(streetinfoid_chr)), 0) + 1 from t_bse_streetinfo where hjalririaid_chr = ?", out dtbID, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            p_strID = Convert.ToInt64(dtbID.Rows[0][0]).ToString("0000000");
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_bse_streetinfo (streetinfoid_chr, hjalririaid_chr, number_chr, position_chr, status_int, createdate_dat)
                                                         values (?, ?, ?, ?, ?, ?)",
                p_strID, p_strHjalririaID, p_objStreetInfo.m_strNumber, p_objStreetInfo.m_strPosition, (decimal)p_objStreetInfo.m_intStatus, p_objStreetInfo.m_dtmCreate);
            if (lngRes <= 0)
                p_strID = string.Empty;
            return lngRes;
        }

        /// <summary>
        /// 修改街道的编号、名称与状态
        /// </summary>
        public long m_lngDoUpdStreetInfoByID(IPrincipal p_objPrincipal, string p_strHjalririaID, clsRegStreetInfo_VO p_objStreetInfo)
        {
            return clsParameterSqlTool.s_lngExecute("update t_bse_streetinfo set number_chr = ?, position_chr = ?, status_int = ? where streetinfoid_chr = ? and hjalririaid_chr = ?",
                p_objStreetInfo.m_strNumber, p_objStreetInfo.m_strPosition, (decimal)p_objStreetInfo.m_intStatus, p_objStreetInfo.m_strStreetID, p_strHjalririaID);
        }

        /// <summary>
        /// 改街道的状态（停用、恢复、删除）
        /// </summary>
        public long m_lngIsEditStreetInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, clsRegStreetInfo_VO p_objStreetInfo)
        {
            return clsParameterSqlTool.s_lngExecute("update t_bse_streetinfo set status_int = ? where streetinfoid_chr = ? and hjalririaid_chr = ?",
                (decimal)p_objStreetInfo.m_intStatus, p_objStreetInfo.m_strStreetID, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 挂号字典的公共查询（街道）
    /// </summary>
    public class clsGetBase : clsSvc_ElecHealthCodeBase
    {
        /// <summary>
        /// 未删除的街道，按编号
        /// </summary>
        public long m_lngGetAllStreetInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select t.streetinfoid_chr, t.number_chr, t.position_chr, t.status_int
                                  from t_bse_streetinfo t
                                 where t.hjalririaid_chr = ? and t.status_int <> -1
                                 order by t.number_chr", out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 街道是否已有病人登记在其下
        /// </summary>
        public long m_lngRegisterStreetIsUse(IPrincipal p_objPrincipal, string p_strStreetID, string p_strHjalririaID, out bool p_blnIsUse)
        {
            DataTable dtbUse;
            long lngRes = m_lngQuery("select 1 from t_bse_patient where streetinfoid_chr = ? and hjalririaid_chr = ?", out dtbUse, p_strStreetID, p_strHjalririaID);
            p_blnIsUse = dtbUse != null && dtbUse.Rows.Count > 0;
            return lngRes;
        }
    }
}
