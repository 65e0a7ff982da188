using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 用药字典的补录(Inf_clsMedicationSvc): 用药窗口里键入表中没有的给药途径或单位时加进字典.
    /// 给药途径 t_ana_drugroute, 单位 t_ana_bseunit; 新编号为现有最大数字编号加一(两位补零).
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsMedicationSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddGiveDrugRoute(string p_strValue, out string p_strID, string p_strHjalririaId)
        {
            return s_lngAdd("t_ana_drugroute", "routeid_chr", "routename_vchr", "", p_strValue, out p_strID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngModifyGiveDrugRoute(clsPublicIDAndName p_objContent, string p_strHjalririaId)
        {
            if (p_objContent == null) return -1;
            return clsParameterSqlTool.s_lngExecute("update t_ana_drugroute set routename_vchr = ? where routeid_chr = ? and hjalririaid_chr = ?",
                p_objContent.m_strName, p_objContent.m_strID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngDeleteGiveDrugRoute(string p_strID, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_ana_drugroute where routeid_chr = ? and hjalririaid_chr = ?", p_strID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngAddUnit(string p_strValue, out string p_strID, string p_strHjalririaId)
        {
            return s_lngAdd("t_ana_bseunit", "unitid_chr", "unitname", ", status_int", p_strValue, out p_strID, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngModifyUnit(clsPublicIDAndName p_objContent, string p_strHjalririaId)
        {
            if (p_objContent == null) return -1;
            return clsParameterSqlTool.s_lngExecute("update t_ana_bseunit set unitname = ? where unitid_chr = ? and hjalririaid_chr = ?",
                p_objContent.m_strName, p_objContent.m_strID, p_strHjalririaId);
        }

        /// <summary>
        /// 单位停用(status_int = 0), 已记下的用药仍能读出单位名
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteUnit(string p_strID, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute("update t_ana_bseunit set status_int = 0 where unitid_chr = ? and hjalririaid_chr = ?", p_strID, p_strHjalririaId);
        }

        private static long s_lngAdd(string p_strTable, string p_strIdCol, string p_strNameCol, string p_strStatusCol, string p_strValue, out string p_strID, string p_strHjalririaId)
        {
            p_strID = null;
            if (string.IsNullOrEmpty(p_strValue) || p_strValue.Trim().Length == 0)
            {
                return -1;
            }
            string strValue = p_strValue.Trim();
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select " + p_strIdCol + " from " + p_strTable + " where hjalririaid_chr = ? and " + p_strNameCol + " = ?",
                out dtbValue, p_strHjalririaId, strValue);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            if (dtbValue.Rows.Count > 0)
            {
                p_strID = dtbValue.Rows[0][0].ToString();
                if (p_strStatusCol.Length > 0)
                {
                    clsParameterSqlTool.s_lngExecute("update " + p_strTable + " set status_int = 1 where " + p_strIdCol + " = ? and hjalririaid_chr = ?", p_strID, p_strHjalririaId);
                }
                return 1;
            }
            lngRes = clsParameterSqlTool.s_lngQuery("select " + p_strIdCol + " from " + p_strTable + " where hjalririaid_chr = ?", out dtbValue, p_strHjalririaId);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            long lngMax = 0;
            foreach (DataRow dr in dtbValue.Rows)
            {
                long lngId;
                if (long.TryParse(dr[0].ToString().Trim(), out lngId) && lngId > lngMax)
                {
                    lngMax = lngId;
                }
            }
            string strID = (lngMax + 1).ToString("00");
            lngRes = clsParameterSqlTool.s_lngExecute("insert into " + p_strTable + " (" + p_strIdCol + ", hjalririaid_chr, " + p_strNameCol + p_strStatusCol + ") values (?, ?, ?" +
                (p_strStatusCol.Length > 0 ? ", 1" : "") + ")", strID, p_strHjalririaId, strValue);
            if (lngRes > 0)
            {
                p_strID = strID;
            }
            return lngRes;
        }
    }
}
