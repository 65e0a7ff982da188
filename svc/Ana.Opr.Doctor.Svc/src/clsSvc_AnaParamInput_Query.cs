using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.Opr.Scheduling.Svc;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 手工输入监护参数(013 frmAnaParamInput): 参数表取在用监护参数(t_ana_monitorparam, 列名依该窗体所读),
    /// 某时间点已输入的值为记录项 param_manual:参数ID(与 m_lngAddMonitorParam_Manual 所存相同)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_AnaParamInput_Query : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetAnaParamItem(out DataTable p_dtbAnaParamItem, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngQuery(@"select param_id, paramcolor as param_color, paramchinesedesc as param_chnname, paramenglishdesc as param_engname,
       shortdesc as param_symbol, maxscale as param_maxscale, minscale as param_minscale, paramcolor as param_rdbvalue
  from t_ana_monitorparam where hjalririaid_chr = ? and status_int = 1 order by param_id", out p_dtbAnaParamItem, p_strHjalririaId);
        }

        /// <summary>
        /// 该时间点上手工输入的全部参数值(再存该时间点前先删)
        /// </summary>
        [AutoComplete]
        public long m_lngGetNeedToDeleteParams(Int32 p_intAndId, DateTime p_dtmParamTime, out List<clsParamValueArg> p_lstNeedToDeleteParams, string p_strHjalririaId)
        {
            p_lstNeedToDeleteParams = new List<clsParamValueArg>();
            DataTable dtbParam;
            long lngRes = clsParameterSqlTool.s_lngQuery("select param_id from t_ana_monitorparam where hjalririaid_chr = ?", out dtbParam, p_strHjalririaId);
            for (int i = 0; lngRes > 0 && i < dtbParam.Rows.Count; i++)
            {
                clsAna_CollectionEqpParamValue[] objValueArr;
                lngRes = clsAnaRecordStore.s_lngGetItems(p_intAndId, "param_manual:" + dtbParam.Rows[i]["param_id"], out objValueArr, p_strHjalririaId);
                foreach (clsAna_CollectionEqpParamValue objValue in objValueArr ?? new clsAna_CollectionEqpParamValue[0])
                {
                    if (objValue.m_dtmParamDate != p_dtmParamTime)
                    {
                        continue;
                    }
                    clsParamValueArg objArg = new clsParamValueArg();
                    objArg.m_objParamID = objValue.m_strParamID;
                    objArg.m_dtmParamTime = objValue.m_dtmParamDate;
                    objArg.m_dtmOperateTime = objValue.m_dtmOperateDate;
                    objArg.m_strParamString = objValue.m_strParamChineseDesc;
                    objArg.m_strParamString_Eng = objValue.m_strParamEnglishDesc;
                    float.TryParse(objValue.m_strParamValue, out objArg.m_fltValue);
                    p_lstNeedToDeleteParams.Add(objArg);
                }
            }
            return lngRes;
        }
    }
}
