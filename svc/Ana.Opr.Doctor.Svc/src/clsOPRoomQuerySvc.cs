using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 手术间当前状态查询(Inf_clsOPRoomQuerySvc): t_ana_oproomstate
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsOPRoomQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 取手术间当前状态: 手术间未开过手术时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetOperationRoomState(string p_strRoomID, out clsAna_OpRoom_CurrentStateValue p_objState, string p_strHjalririaId)
        {
            p_objState = null;
            clsAna_OpRoom_CurrentStateValue[] objStates;
            long lngRes = m_lngGetStates(" and t.roomid_chr = ?", out objStates, p_strHjalririaId, p_strRoomID);
            if (objStates.Length > 0)
            {
                p_objState = objStates[0];
            }
            return lngRes;
        }

        /// <summary>
        /// 取各手术间当前状态(未开过手术的手术间为空闲)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOperationRoomState(out clsAna_OpRoom_CurrentStateValue[] p_objStates, string p_strHjalririaId)
        {
            return m_lngGetStates("", out p_objStates, p_strHjalririaId);
        }

        private static long m_lngGetStates(string p_strCondition, out clsAna_OpRoom_CurrentStateValue[] p_objStates, string p_strHjalririaId, params object[] p_objValues)
        {
            System.Collections.Generic.List<object> lstValue = new System.Collections.Generic.List<object>();
            lstValue.Add(p_strHjalririaId);
            lstValue.AddRange(p_objValues);
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.roomid_chr, r.roomname_vchr, t.anaesthesiaid_int, t.status_int, t.patientid_chr, t.inpatientid_chr, t.inpatientdate_dat,
       t.registerid_chr, t.opendate_dat, t.createdate_dat, t.operatorid_chr, t.monitorip_vchr, t.autorr_int
  from t_ana_oproom r
  left join t_ana_oproomstate t on t.roomid_chr = r.roomid_chr and t.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ? and r.status_int = 1" + p_strCondition + " order by r.roomid_chr", out dtbValue, lstValue.ToArray());
            System.Collections.Generic.List<clsAna_OpRoom_CurrentStateValue> lstState = new System.Collections.Generic.List<clsAna_OpRoom_CurrentStateValue>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsAna_OpRoom_CurrentStateValue p_objState = new clsAna_OpRoom_CurrentStateValue();
                p_objState.m_strRoom_ID = dr["roomid_chr"].ToString();
                p_objState.m_strRoomName = dr["roomname_vchr"].ToString();
                p_objState.m_intAnaesthesiaID = dr["anaesthesiaid_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["anaesthesiaid_int"]);
                p_objState.m_intStatus = dr["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["status_int"]);
                p_objState.m_strPatientID = dr["patientid_chr"].ToString();
                p_objState.m_strInPatientID = dr["inpatientid_chr"].ToString();
                p_objState.m_strRegisterID = dr["registerid_chr"].ToString();
                p_objState.m_dtmInPatientDate = dr["inpatientdate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["inpatientdate_dat"]);
                p_objState.m_dtmOpenDate = dr["opendate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["opendate_dat"]);
                p_objState.m_dtmCreateDate = dr["createdate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["createdate_dat"]);
                p_objState.m_strOperatorID = dr["operatorid_chr"].ToString();
                p_objState.m_strMonitor_IP = dr["monitorip_vchr"].ToString();
                p_objState.m_intAutoRR = dr["autorr_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["autorr_int"]);
                lstState.Add(p_objState);
            }
            p_objStates = lstState.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 手术间的默认显示参数: 该间所配监护仪(t_ana_oproomdevice 类 0001)的默认参数(t_ana_monitordefaultparam), 每个参数一次
        /// </summary>
        [AutoComplete]
        public long m_lngGetEquipmentParameters(out clsEquipmentParameter[] p_objEmpArr, clsOperationRoom p_objAnaOperationRoom, string p_strHjalririaId)
        {
            DataTable dtbParam;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct p.param_id, p.paramchinesedesc, p.paramenglishdesc
  from t_ana_oproomdevice d
  join t_ana_monitordefaultparam m on m.monitor_id = d.deviceid_chr and m.hjalririaid_chr = d.hjalririaid_chr
  join t_ana_monitorparam p on p.param_id = m.param_id and p.hjalririaid_chr = m.hjalririaid_chr
 where d.roomid_chr = ? and d.typeid_chr = '0001' and d.hjalririaid_chr = ?
 order by p.param_id", out dtbParam, p_objAnaOperationRoom.m_strRoomID, p_strHjalririaId);
            System.Collections.Generic.List<clsEquipmentParameter> lstParam = new System.Collections.Generic.List<clsEquipmentParameter>();
            for (int i = 0; lngRes > 0 && i < dtbParam.Rows.Count; i++)
            {
                clsEquipmentParameter objParam = new clsEquipmentParameter();
                objParam.strParamID = dtbParam.Rows[i]["param_id"].ToString();
                objParam.strParamChineseDesc = dtbParam.Rows[i]["paramchinesedesc"].ToString();
                objParam.strParamEnglishDesc = dtbParam.Rows[i]["paramenglishdesc"].ToString();
                lstParam.Add(objParam);
            }
            p_objEmpArr = lstParam.ToArray();
            return lngRes;
        }
    }
}
