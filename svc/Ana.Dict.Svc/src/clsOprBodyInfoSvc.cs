using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Dict.Svc
{
    /// <summary>
    /// 手术体位字典查询(012 clsDcl_AnaBody; 手术申请的体位表 015 m_lngGetUseBodyInfo 同表): t_ana_bodyinfo,
    /// 列 bodyid_int, bodyname_chr, pycode_chr, wbcode_chr, status_int(1 在用, 0 停用)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsOprBodyInfoQuerySvc : clsMiddleTierBase
    {
        internal const string c_strSelect = "select bodyid_int, bodyname_chr, pycode_chr, wbcode_chr, status_int, modifydate_dat, operatorid_chr from t_ana_bodyinfo where hjalririaid_chr = ?";

        /// <summary>
        /// 按ID取一个体位
        /// </summary>
        [AutoComplete]
        public long m_longGetAnaBodySingle(out DataTable p_objTable, long p_lngBodyID, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngQuery(c_strSelect + " and bodyid_int = ?", out p_objTable, p_strHjalririaId, p_lngBodyID);
        }

        /// <summary>
        /// 名称含所给文字的体位
        /// </summary>
        [AutoComplete]
        public long m_longGetAnaBodyQuery(out DataTable m_objbodyinfoTable, string m_strBodyName, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngQuery(c_strSelect + " and bodyname_chr like ? order by bodyid_int", out m_objbodyinfoTable, p_strHjalririaId, "%" + m_strBodyName + "%");
        }

        /// <summary>
        /// 全部体位(不论状态)
        /// </summary>
        [AutoComplete]
        public long m_longGetAnaBodyInfo(out DataTable p_objTable, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngQuery(c_strSelect + " order by bodyid_int", out p_objTable, p_strHjalririaId);
        }

        /// <summary>
        /// 在用的体位
        /// </summary>
        [AutoComplete]
        public long m_lngGetAnaUseBodyInfo(out DataTable p_objTable, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngQuery(c_strSelect + " and status_int = 1 order by bodyid_int", out p_objTable, p_strHjalririaId);
        }
    }

    /// <summary>
    /// 手术体位字典维护(012 clsDcl_AnaBody): 新增、改名、停用(删除即停用, 仍可再启用)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsOprBodyInfoSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddAnaBodyService(clsAnaBodyValue p_objAnaBody, string p_strHjalririaId)
        {
            long lngID = Convert.ToInt64(clsAnaDictSqlHelper.s_strGetNextID("t_ana_bodyinfo", "bodyid_int", 1, p_strHjalririaId));
            long lngRes = clsAnaDictSqlHelper.s_lngExecute(@"insert into t_ana_bodyinfo (bodyid_int, hjalririaid_chr, bodyname_chr, pycode_chr, wbcode_chr, status_int, modifydate_dat, operatorid_chr)
values (?, ?, ?, ?, ?, 1, ?, ?)", lngID, p_strHjalririaId, p_objAnaBody.m_strBodyName, p_objAnaBody.m_strPyCode, p_objAnaBody.m_strWbCode, DateTime.Now, p_objAnaBody.m_strOperatorID);
            if (lngRes > 0)
            {
                p_objAnaBody.m_lngBodyID = lngID;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngDelAnaBodyService(long m_lngBodyID, string p_strHjalririaId)
        {
            return s_lngSetStatus(m_lngBodyID, 0, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngUseAnaBodyService(long m_lngBodyID, string p_strHjalririaId)
        {
            return s_lngSetStatus(m_lngBodyID, 1, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngModifyAnaBodyService(clsAnaBodyValue p_objAnaBody, long m_lngBodyID, string p_strHjalririaId)
        {
            return clsAnaDictSqlHelper.s_lngExecute(@"update t_ana_bodyinfo set bodyname_chr = ?, pycode_chr = ?, wbcode_chr = ?, modifydate_dat = ?, operatorid_chr = ?
 where bodyid_int = ? and hjalririaid_chr = ?", p_objAnaBody.m_strBodyName, p_objAnaBody.m_strPyCode, p_objAnaBody.m_strWbCode, DateTime.Now,
                p_objAnaBody.m_strOperatorID, m_lngBodyID, p_strHjalririaId);
        }

        private static long s_lngSetStatus(long p_lngBodyID, int p_intStatus, string p_strHjalririaId)
        {
            return clsAnaDictSqlHelper.s_lngExecute("update t_ana_bodyinfo set status_int = ? where bodyid_int = ? and hjalririaid_chr = ?", p_intStatus, p_lngBodyID, p_strHjalririaId);
        }
    }
}
