using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Svc
{
    /// <summary>
    /// 医嘱执行(233 clsDcl_ExecuteOrder / clsDcl_MaterialConfirm 的手工执行): 待执行医嘱与病人资料同自动执行的读取, 今天已执行的次数
    /// </summary>
    public partial class clsOrderExec_Supported_Svc
    {
        /// <summary>
        /// 病区今天待执行的医嘱(同自动执行), 不分病人排成一列; 今天已执行过的医嘱及其次数放在 p_gDicReExecute
        /// </summary>
        [AutoComplete]
        public long m_lngGetExecOrderAndPatientByArea(IPrincipal p_objPrincipal, string m_strAreaid_chr, int m_intTempPOTimeLimit, bool m_blPutMedicineFormDic, int p_int1126, out List<clsBIHCanExecOrder> p_glsOrder, out Dictionary<string, int> p_gDicReExecute, out Dictionary<string, List<clsChargeForDisplay>> p_gDicChargeList, Dictionary<string, TimeSpan> p_gDicDeptTS, List<string> p_lstOrderDicIDFor3053, string p_strHjalririaID)
        {
            p_glsOrder = new List<clsBIHCanExecOrder>();
            p_gDicReExecute = new Dictionary<string, int>();
            Dictionary<string, List<clsBIHCanExecOrder>> dicOrder;
            long lngRes = m_lngAutoGetExecOrderAndPatientByArea(p_objPrincipal, m_strAreaid_chr, m_blPutMedicineFormDic, p_lstOrderDicIDFor3053, out dicOrder, out p_gDicChargeList, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            foreach (List<clsBIHCanExecOrder> lstOrder in dicOrder.Values)
            {
                p_glsOrder.AddRange(lstOrder);
            }
            DataTable dtReExecute;
            lngRes = m_lngGetReExecute(p_objPrincipal, m_strAreaid_chr, out dtReExecute, p_strHjalririaID);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtReExecute.Rows)
                {
                    p_gDicReExecute[dr["orderid_chr"].ToString()] = Convert.ToInt32(dr["exectimes"]);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 在院病人的资料(同自动执行)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientChargeByRegID(IPrincipal p_objPrincipal, bool p_blnShare, int p_intOverDraftMode, List<string> p_lstOrderCateIDFor3035, int p_intMedicineOnly, List<string> p_lstOrderCateIDFor3036, List<String> p_lstRegisterID, out Dictionary<string, clsBIHPatientInfo> p_dtnPatientInfo, enmHjalriria p_enmHjalriria, string p_strHj)
        {
            return m_lngAutoGetPatientChargeByRegID(p_objPrincipal, p_lstRegisterID, out p_dtnPatientInfo, p_enmHjalriria, p_strHj);
        }

        /// <summary>
        /// 病区今天已执行过的医嘱与次数(orderid_chr, exectimes)
        /// </summary>
        [AutoComplete]
        public long m_lngGetReExecute(IPrincipal p_objPrincipal, string m_strAreaid_chr, out DataTable m_dtReExecute, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select e.orderid_chr, count(*) as exectimes
  from t_opr_bih_orderexecute e
  join t_opr_bih_order o on o.orderid_chr = e.orderid_chr and o.hjalririaid_chr = e.hjalririaid_chr
  join t_opr_bih_register r on r.registerid_chr = o.registerid_chr and r.hjalririaid_chr = o.hjalririaid_chr
 where nvl(e.exeareaid_chr, r.areaid_chr) = ?
   and e.hjalririaid_chr = ?
   and nvl(e.status_int, 1) = 1
   and e.createdate_dat >= trunc(sysdate)
 group by e.orderid_chr", out m_dtReExecute, m_strAreaid_chr, p_strHjalririaID);
        }

        /// <summary>
        /// 病区今天待执行医嘱的计费项目(以医嘱ID为键), 重读以刷新界面; m_intState 不另作条件
        /// </summary>
        [AutoComplete]
        public long m_lngrefreshTheChargeDate(IPrincipal p_objPrincipal, string m_strAreaid_chr, int m_intState, bool m_blPutMedicineFormDic, out Dictionary<string, List<clsChargeForDisplay>> p_gDicChargeList, string p_strHjalririaID)
        {
            Dictionary<string, List<clsBIHCanExecOrder>> dicOrder;
            return m_lngAutoGetExecOrderAndPatientByArea(p_objPrincipal, m_strAreaid_chr, m_blPutMedicineFormDic, new List<string>(), out dicOrder, out p_gDicChargeList, p_strHjalririaID);
        }
    }
}
