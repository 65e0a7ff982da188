using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Base.BaseInfo.Svc
{
    /// <summary>
    /// 本机参数: 参数定义 t_sys_localparam (上级参数, 类型 0 分类 1 参数, 代码、名称、说明) 及各机器(MAC)的参数值 t_sys_localparamvalue
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsSysLocalParamSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 本院启用的参数, 带本机的参数值(没有时 MAC 与值为空)
        /// </summary>
        [AutoComplete]
        public long m_lngGetLocalParam(string p_strMac, string p_strHjalririaID, out clsSysLocalParamVO[] p_objResultArr)
        {
            DataTable dtbParam;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select p.setid_chr, p.parentid_chr, p.type_int, p.setname_vchr, p.setcode_vchr, p.setdesc_vchr,
       p.setvaluedesc_vchr, p.status_int, v.mac_vchr, v.setvalue_vchr
  from t_sys_localparam p
  left join t_sys_localparamvalue v on v.setid_chr = p.setid_chr and v.hjalririaid_chr = p.hjalririaid_chr and v.mac_vchr = ?
 where p.hjalririaid_chr = ? and p.status_int = 1
 order by p.setid_chr", out dtbParam, p_strMac, p_strHjalririaID);
            List<clsSysLocalParamVO> lstParam = new List<clsSysLocalParamVO>();
            foreach (DataRow dr in dtbParam.Rows)
            {
                clsSysLocalParamVO objParam = new clsSysLocalParamVO();
                objParam.m_strSetId = dr["setid_chr"].ToString();
                objParam.m_strParentId = dr["parentid_chr"].ToString();
                objParam.m_intType = Convert.ToInt32(dr["type_int"]);
                objParam.m_strParamName = dr["setname_vchr"].ToString();
                objParam.m_strParamCode = dr["setcode_vchr"].ToString();
                objParam.m_strParamDesc = dr["setdesc_vchr"].ToString();
                objParam.m_strParamValueDesc = dr["setvaluedesc_vchr"].ToString();
                objParam.m_intStatus = Convert.ToInt32(dr["status_int"]);
                objParam.m_strMac = dr["mac_vchr"].ToString();
                objParam.m_strParamValue = dr["setvalue_vchr"].ToString();
                objParam.m_strHjalririaId_CHR = p_strHjalririaID;
                lstParam.Add(objParam);
            }
            p_objResultArr = lstParam.ToArray();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngInsertParamValue(clsSysLocalParamVO p_objParam)
        {
            return clsParameterSqlTool.s_lngExecute("insert into t_sys_localparamvalue (setid_chr, mac_vchr, setvalue_vchr, hjalririaid_chr) values (?, ?, ?, ?)",
                p_objParam.m_strSetId, p_objParam.m_strMac, p_objParam.m_strParamValue, p_objParam.m_strHjalririaId_CHR);
        }

        [AutoComplete]
        public long m_lngModifyParamValue(clsSysLocalParamVO p_objParam)
        {
            return clsParameterSqlTool.s_lngExecute("update t_sys_localparamvalue set setvalue_vchr = ? where setid_chr = ? and mac_vchr = ? and hjalririaid_chr = ?",
                p_objParam.m_strParamValue, p_objParam.m_strSetId, p_objParam.m_strMac, p_objParam.m_strHjalririaId_CHR);
        }
    }
}
