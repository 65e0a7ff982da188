using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Svc
{
    /// <summary>
    /// 医嘱执行界面(233 frmOrderExecute / clsCtl_MaterialConfirm)的执行
    /// </summary>
    public partial class clsBIHOrderExecuteService
    {
        /// <summary>
        /// 护士手工执行医嘱: 所执行的医嘱中有状态已不是 审核提交(5)、已执行(2)、停止已审核(6) 的(别人已作废、退回、撤销...)时不执行, 返回 -99;
        /// 否则同自动执行(m_lngUpdateBihOrderExecConfirmer)记执行单、病人费用与待摆药明细, 医嘱置为已执行.
        /// 护理等级、检验检查申请单不在此记(同自动执行)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateBihOrderExecConfirmer_NEW(IPrincipal p_objPrincipal, string p_strHjalririaID, List<clsExecOrderVO> m_glstExecutablePhysicianOrderList, List<clsPatientNurseVO> p_glstNurseVO, Dictionary<int, clsLisInpatientInterface_VO> p_gDicLis, Dictionary<int, clsPacsInpatientInterface_VO> p_gDicPacs, Dictionary<string, clsDsStorageVO> p_dtnStorageVO, enmHjalriria p_enmHjalriria, clsBihSendMed_VO SendMedVO, clsSPECORDERCATE SpecateVo, List<clsCommitOrder> SendCheckArr, Dictionary<string, List<clsCommitOrder>> dtnLisVOInfo, bool m_blSendLisBill, bool m_blnLisInterFace1147, bool m_blnLisInterFace, ArrayList p_arrUrgent, enmHjalriria m_enmHjalriria)
        {
            if (m_glstExecutablePhysicianOrderList == null || m_glstExecutablePhysicianOrderList.Count == 0)
            {
                return 0;
            }
            List<object> lstValue = new List<object>();
            lstValue.Add(p_strHjalririaID);
            foreach (clsExecOrderVO objExec in m_glstExecutablePhysicianOrderList)
            {
                lstValue.Add(objExec.ORDERID_CHR);
            }
            DataTable dtbStatus;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select count(*) as cnt
  from t_opr_bih_order
 where hjalririaid_chr = ?
   and status_int not in (2, 5, 6)
   and orderid_chr in (" + clsIpdDoctorQuery.s_strMarks(m_glstExecutablePhysicianOrderList.Count) + ")", out dtbStatus, lstValue.ToArray());
            if (lngRes <= 0)
            {
                return 0;
            }
            if (Convert.ToInt32(dtbStatus.Rows[0]["cnt"]) > 0)
            {
                return -99;
            }
            return m_lngUpdateBihOrderExecConfirmer(p_objPrincipal, m_glstExecutablePhysicianOrderList, p_glstNurseVO, p_gDicLis, p_gDicPacs, p_dtnStorageVO, p_enmHjalriria, p_strHjalririaID, 0);
        }

        /// <summary>
        /// 执行检查医嘱前后的核对记录(执行界面记下应发与实发的检查申请数, 以便比对): 记入中间层的日志
        /// </summary>
        [AutoComplete]
        public long m_lngCPCheckGZ(string strMess, string p_strHjalririaID)
        {
            new jalmeDor.Pub.Utility.clsLogText().LogError("医嘱执行检查核对(" + p_strHjalririaID + "): " + strMess);
            return 1;
        }
    }
}
