using System.Data;
using System.EnterpriseServices;
using Base.GeneralInterface.VO;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Base.GeneralInterface.Svc
{
    /// <summary>
    /// 通用接口查询: 本院的平台组 (groupid_chr) 及其功能 (functionid_chr), 各带字段对应 (datastruct_txt, JSON 或 XML)
    /// 与请求设置, 表 t_bse_generalinterface
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class GeneralQuery : clsMiddleTierBase
    {
        private const string c_strColumns = @"t.groupid_chr, t.groupname_vchr, t.functionid_chr, t.functionname_vchr, t.interfaceid_chr, t.datastruct_txt,
       t.datastructdetail_txt, t.datatype_int, t.requestmethod_chr, t.serviceadress_chr, t.contenttype_chr, t.servertype_chr,
       t.serveraccount_vchr, t.serverpassword_vchr, t.serverport_chr, t.servername_vchr";

        /// <summary>
        /// 功能的接口结构及请求设置
        /// </summary>
        [AutoComplete]
        public long m_lngSelectDataStructs(string functionID, string str_groupId, string p_strHjalririaId, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery("select " + c_strColumns + @" from t_bse_generalinterface t
 where t.functionid_chr = ? and t.groupid_chr = ? and t.hjalririaid_chr = ?", out dt, functionID, str_groupId, p_strHjalririaId);
        }

        /// <summary>
        /// 功能的接口结构及请求设置 (值对象); 没有该功能时 p_objGeneralVO 为 null
        /// </summary>
        [AutoComplete]
        public long m_lngSelectDataStructs(string functionID, string str_groupId, string p_strHjalririaId, out clsInsGeneralVO p_objGeneralVO)
        {
            DataTable dt;
            long lngRes = m_lngSelectDataStructs(functionID, str_groupId, p_strHjalririaId, out dt);
            p_objGeneralVO = null;
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                p_objGeneralVO = new clsInsGeneralVO();
                p_objGeneralVO.strGroupID = dr["groupid_chr"].ToString();
                p_objGeneralVO.strGroupName = dr["groupname_vchr"].ToString();
                p_objGeneralVO.strFunctionName = dr["functionname_vchr"].ToString();
                p_objGeneralVO.strInterfaceID = dr["interfaceid_chr"].ToString();
                p_objGeneralVO.strDataStruct = dr["datastruct_txt"].ToString();
                p_objGeneralVO.strDataStructDetail = dr["datastructdetail_txt"].ToString();
                p_objGeneralVO.strDataType = dr["datatype_int"].ToString();
                p_objGeneralVO.strRequestMethod = dr["requestmethod_chr"].ToString();
                p_objGeneralVO.strServerAddress = dr["serviceadress_chr"].ToString();
                p_objGeneralVO.strContentType = dr["contenttype_chr"].ToString();
                p_objGeneralVO.strServerType = dr["servertype_chr"].ToString();
                p_objGeneralVO.strServerAccount = dr["serveraccount_vchr"].ToString();
                p_objGeneralVO.strServerPassword = dr["serverpassword_vchr"].ToString();
                p_objGeneralVO.strServerPort = dr["serverport_chr"].ToString();
                p_objGeneralVO.strServerName = dr["servername_vchr"].ToString();
                p_objGeneralVO.strHjalririaId = p_strHjalririaId;
            }
            return lngRes;
        }

        /// <summary>
        /// 本院的平台组: groupid_chr, groupname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetPlatformRelation(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.groupid_chr, max(t.groupname_vchr) groupname_vchr from t_bse_generalinterface t
 where t.hjalririaid_chr = ? group by t.groupid_chr order by t.groupid_chr", out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 组下的功能: functionid_chr, functionname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngSelectDataStructs(string str_groupId, string p_strHjalririaId, out DataTable p_dtbDataStruct)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.functionid_chr, t.functionname_vchr from t_bse_generalinterface t
 where t.groupid_chr = ? and t.hjalririaid_chr = ? order by t.functionid_chr", out p_dtbDataStruct, str_groupId, p_strHjalririaId);
        }
    }

    /// <summary>
    /// 通用接口保存: 功能的字段对应
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsGeneralRequired : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngSaveDataStruct(string p_strGroupID, string p_strFuncID, string p_strDataStruct, string p_strHjalririaId, out string p_strMsg)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_bse_generalinterface set datastruct_txt = ?
 where groupid_chr = ? and functionid_chr = ? and hjalririaid_chr = ?", out lngAffected, p_strDataStruct, p_strGroupID, p_strFuncID, p_strHjalririaId);
            p_strMsg = lngRes < 0 ? "保存出错" : (lngAffected == 0 ? "没有该功能" : string.Empty);
            return lngRes > 0 && lngAffected > 0 ? 1 : -1;
        }
    }

    /// <summary>
    /// 通用接口请求记录, 表 t_bse_generalhttplog
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsGenernalHttpLog : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddHttpLog(clsHttpLogVO p_objHttpLogVO)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_bse_generalhttplog
       (logid_int, machinename_vchr, mac_vchr, ip_vchr, empid_chr, empno_chr, groupid_chr, url_vchr, data_txt, happen_dat, hjalririaid_chr)
values (seq_bse_generalhttplog.nextval, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", p_objHttpLogVO.m_strMachineName, p_objHttpLogVO.m_strMac, p_objHttpLogVO.m_strIp,
                p_objHttpLogVO.m_strEmpId, p_objHttpLogVO.m_strEmpNo, p_objHttpLogVO.m_strGroupId, p_objHttpLogVO.m_strUrl, p_objHttpLogVO.m_strData,
                p_objHttpLogVO.m_dtHappenTime, p_objHttpLogVO.m_strHjalririaId);
        }
    }
}
