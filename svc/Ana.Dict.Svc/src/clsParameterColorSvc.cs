using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.Dict.Svc
{
    /// <summary>
    /// 监护参数及其曲线颜色: t_ana_monitorparam (paramcolor 为 RGB 值)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsParameterColorQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 本院在用的全部监护参数
        /// </summary>
        [AutoComplete]
        public long m_lngGetMonitorAllParam(out clsEquipmentParameterValue[] p_objInfoArr, string p_strHjalririaId)
        {
            DataTable dtbParam;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select param_id, paramchinesedesc, paramenglishdesc, shortdesc, paramcolor, maxscale, minscale
  from t_ana_monitorparam
 where hjalririaid_chr = ? and status_int = 1
 order by param_id", out dtbParam, p_strHjalririaId);
            List<clsEquipmentParameterValue> lstParam = new List<clsEquipmentParameterValue>();
            foreach (DataRow dr in dtbParam.Rows)
            {
                clsEquipmentParameterValue objParam = new clsEquipmentParameterValue();
                objParam.m_strParam_ID = dr["param_id"].ToString();
                objParam.m_strParamChineseDesc = dr["paramchinesedesc"].ToString();
                objParam.m_strParamEnglishDesc = dr["paramenglishdesc"].ToString();
                objParam.m_strShortDesc = dr["shortdesc"].ToString();
                objParam.m_strParamColor = dr["paramcolor"].ToString();
                objParam.m_fltMaxScale = dr["maxscale"] == DBNull.Value ? 0 : Convert.ToSingle(dr["maxscale"]);
                objParam.m_fltMinScale = dr["minscale"] == DBNull.Value ? 0 : Convert.ToSingle(dr["minscale"]);
                lstParam.Add(objParam);
            }
            p_objInfoArr = lstParam.ToArray();
            return lngRes;
        }
    }

    /// <summary>
    /// 保存监护参数的曲线颜色
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsParameterColorSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngUpdateParmInfo(string p_intParam_id, string p_strRGBvalue, string p_strHjalririaId)
        {
            return clsAnaDictSqlHelper.s_lngExecute("update t_ana_monitorparam set paramcolor = ? where param_id = ? and hjalririaid_chr = ?",
                p_strRGBvalue, p_intParam_id, p_strHjalririaId);
        }
    }
}
