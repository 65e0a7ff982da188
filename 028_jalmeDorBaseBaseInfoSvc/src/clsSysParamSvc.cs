using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.BaseInfo.Svc
{
    /// <summary>
    /// 系统参数维护(027 clsCtl_SysParamSmp): 医院的系统参数 t_bse_sysparm(登录后 clsGlobalParameterSettingTool 读取的有效参数 status_int 1),
    /// 每次增、改、删记一条修改记录 t_bse_sysparm_log
    /// </summary>
    [ObjectPooling(true), Transaction(System.EnterpriseServices.TransactionOption.Supported)]
    public class clsSysParamSvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        private const string c_strSelect = "select syscode_chr, parmcode_chr, parmdesc_vchr, parmvalue_vchr, status_int, note_vchr, hjalririaid_chr from t_bse_sysparm ";

        /// <summary>
        /// 新参数: 本院已有此编码时不增加, 返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngInsert(clsSysParamVO objReader, string p_strOprId)
        {
            DataTable dtb;
            clsParameterSqlTool.s_lngQuery("select 1 from t_bse_sysparm where parmcode_chr = ? and hjalririaid_chr = ?", out dtb, objReader.m_strParamCode, objReader.m_strHjalririaId_CHR);
            if (dtb.Rows.Count > 0)
            {
                return -1;
            }
            long lngRes = clsParameterSqlTool.s_lngExecute("insert into t_bse_sysparm (syscode_chr, parmcode_chr, parmdesc_vchr, parmvalue_vchr, status_int, note_vchr, hjalririaid_chr) values (?, ?, ?, ?, ?, ?, ?)",
                objReader.m_intSysCode.ToString(), objReader.m_strParamCode, objReader.m_strParamDesc, objReader.m_strParamValue, objReader.m_intStatus, objReader.m_strNote, objReader.m_strHjalririaId_CHR);
            return lngRes > 0 ? s_lngLog(objReader.m_strParamCode, objReader.m_strHjalririaId_CHR, "新增", objReader.m_strParamValue, p_strOprId) : lngRes;
        }

        /// <summary>
        /// 改参数; p_strControlsNameArr 是界面上改过的项, 记入修改记录
        /// </summary>
        [AutoComplete]
        public long m_lngUpdate(clsSysParamVO objReader, string[] p_strControlsNameArr, string p_strOPRId)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_bse_sysparm set syscode_chr = ?, parmdesc_vchr = ?, parmvalue_vchr = ?, status_int = ?, note_vchr = ? where parmcode_chr = ? and hjalririaid_chr = ?",
                out lngAffected, objReader.m_intSysCode.ToString(), objReader.m_strParamDesc, objReader.m_strParamValue, objReader.m_intStatus, objReader.m_strNote, objReader.m_strParamCode, objReader.m_strHjalririaId_CHR);
            if (lngRes <= 0 || lngAffected == 0)
            {
                return -1;
            }
            return s_lngLog(objReader.m_strParamCode, objReader.m_strHjalririaId_CHR, p_strControlsNameArr == null ? string.Empty : string.Join(",", p_strControlsNameArr), objReader.m_strParamValue, p_strOPRId);
        }

        [AutoComplete]
        public long m_lngDelete(string paramCode, string p_strHjalririaID, string p_strOPRId)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_bse_sysparm where parmcode_chr = ? and hjalririaid_chr = ?", paramCode, p_strHjalririaID);
            return lngRes > 0 ? s_lngLog(paramCode, p_strHjalririaID, "删除", null, p_strOPRId) : lngRes;
        }

        /// <summary>
        /// 本院全部参数(按编码)
        /// </summary>
        [AutoComplete]
        public long m_lngFind(string p_strHjalririaID, out clsSysParamVO[] p_objResultArr)
        {
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strSelect + "where hjalririaid_chr = ? order by parmcode_chr", out dtb, p_strHjalririaID);
            p_objResultArr = s_objToVO(dtb);
            return lngRes;
        }

        /// <summary>
        /// 编码或说明含查询文字的参数
        /// </summary>
        [AutoComplete]
        public long m_lngSearch(string strSearch, string p_strHjalririaID, out clsSysParamVO[] p_objResultArr)
        {
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strSelect + "where hjalririaid_chr = ? and (parmcode_chr like '%' || ? || '%' or parmdesc_vchr like '%' || ? || '%') order by parmcode_chr",
                out dtb, p_strHjalririaID, strSearch, strSearch);
            p_objResultArr = s_objToVO(dtb);
            return lngRes;
        }

        /// <summary>
        /// 参数的修改记录(新的在前): 修改项、值、操作员(姓名)、时间
        /// </summary>
        [AutoComplete]
        public long m_lngLoadModifyRecords(string p_strParamCode, string p_strHjalririaID, out DataTable p_objResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.parmcode_chr, t.modifyitem_vchr, t.parmvalue_vchr, t.operatorid_chr, e.lastname_vchr, t.modify_dat
  from t_bse_sysparm_log t left join t_bse_employee e on e.empid_chr = t.operatorid_chr
 where t.parmcode_chr = ? and t.hjalririaid_chr = ? order by t.modify_dat desc", out p_objResult, p_strParamCode, p_strHjalririaID);
        }

        private static long s_lngLog(string p_strCode, string p_strHjalririaID, string p_strItem, string p_strValue, string p_strOprId)
        {
            return clsParameterSqlTool.s_lngExecute("insert into t_bse_sysparm_log (parmcode_chr, hjalririaid_chr, modifyitem_vchr, parmvalue_vchr, operatorid_chr, modify_dat) values (?, ?, ?, ?, ?, sysdate)",
                p_strCode, p_strHjalririaID, p_strItem, p_strValue, p_strOprId);
        }

        private static clsSysParamVO[] s_objToVO(DataTable p_dtb)
        {
            List<clsSysParamVO> lst = new List<clsSysParamVO>();
            foreach (DataRow dr in p_dtb.Rows)
            {
                clsSysParamVO vo = new clsSysParamVO();
                int.TryParse(dr["syscode_chr"].ToString(), out vo.m_intSysCode);
                vo.m_strParamCode = dr["parmcode_chr"].ToString().Trim();
                vo.m_strParamDesc = dr["parmdesc_vchr"].ToString();
                vo.m_strParamValue = dr["parmvalue_vchr"].ToString();
                vo.m_intStatus = dr["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["status_int"]);
                vo.m_strNote = dr["note_vchr"].ToString();
                vo.m_strHjalririaId_CHR = dr["hjalririaid_chr"].ToString();
                lst.Add(vo);
            }
            return lst.ToArray();
        }
    }
}
