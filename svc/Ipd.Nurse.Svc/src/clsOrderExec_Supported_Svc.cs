using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Svc
{
    /// <summary>
    /// 医嘱执行查询(233 Inf_clsOrderExec_Supported_Svc): 自动执行医嘱(clsCtl_AutoOrderExecute)逐病区取待执行医嘱与病人
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsOrderExec_Supported_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 病区今天待执行的医嘱(以登记号为键)及其计费项目(以医嘱ID为键): 已审核未执行过的(5, 首次),
        /// 和今天以前执行过、未到停止时间的长期医嘱(2, 及停止已审核的 6); 开始时间未到的不执行
        /// </summary>
        [AutoComplete]
        public long m_lngAutoGetExecOrderAndPatientByArea(IPrincipal p_objPrincipal, string p_strAreaID, bool m_blPutMedicineFormDic, List<string> p_lstOrderDicIDFor3053, out Dictionary<string, List<clsBIHCanExecOrder>> p_gDicOrder, out Dictionary<string, List<clsChargeForDisplay>> p_gDicChargeList, string p_strHjalririaID)
        {
            p_gDicOrder = new Dictionary<string, List<clsBIHCanExecOrder>>();
            p_gDicChargeList = null;
            List<clsBIHCanExecOrder> lstOrder;
            long lngRes = clsIpdWardOrderSql.s_lngGetWardOrders(p_strAreaID, p_strHjalririaID, @"
   and (a.startdate_dat is null or a.startdate_dat <= sysdate)
   and (a.status_int = 5
        or (a.status_int in (2, 6) and a.executetype_int = 1 and a.executedate_dat < trunc(sysdate)
            and (a.finishdate_dat is null or a.finishdate_dat > sysdate)))", out lstOrder);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            foreach (clsBIHCanExecOrder objOrder in lstOrder)
            {
                objOrder.m_intDays_Int = 1;
                objOrder.m_intTIMES_INT = objOrder.m_intFreqTime > 0 ? objOrder.m_intFreqTime : 1;
                objOrder.m_dtToday = DateTime.Today;
                if (!p_gDicOrder.ContainsKey(objOrder.m_strRegisterID))
                {
                    p_gDicOrder.Add(objOrder.m_strRegisterID, new List<clsBIHCanExecOrder>());
                }
                p_gDicOrder[objOrder.m_strRegisterID].Add(objOrder);
            }
            return clsIpdWardOrderSql.s_lngGetOrderCharges(lstOrder, p_strHjalririaID, out p_gDicChargeList);
        }

        /// <summary>
        /// 在院病人的资料(病区、床位、科室、费别、年龄), 以登记号为键
        /// </summary>
        [AutoComplete]
        public long m_lngAutoGetPatientChargeByRegID(IPrincipal p_objPrincipal, List<string> p_lstRegisterID, out Dictionary<string, clsBIHPatientInfo> p_dtnPatientInfo, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            p_dtnPatientInfo = new Dictionary<string, clsBIHPatientInfo>();
            if (p_lstRegisterID == null || p_lstRegisterID.Count == 0)
            {
                return 1;
            }
            List<object> lstValue = new List<object>();
            lstValue.Add(p_strHjalririaID);
            lstValue.AddRange(p_lstRegisterID.ToArray());
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(clsBIHOrderServiceNoTransation_Svc.c_strPatientSql + " and r.registerid_chr in (" + clsIpdDoctorQuery.s_strMarks(p_lstRegisterID.Count) + ")", out dtbResult, lstValue.ToArray());
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsBIHPatientInfo objPatient = clsBIHOrderServiceNoTransation_Svc.s_objPatient(dr);
                    p_dtnPatientInfo[objPatient.m_strRegisterID] = objPatient;
                }
            }
            return lngRes;
        }
    }
}
