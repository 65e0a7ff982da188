using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Pharmacy.Svc
{
    /// <summary>
    /// 住院药房摆药(239 Inf_clsTalleRioedStoreManageSvc): 问题瓶、暂停摆药、审核配药、摆药单打印次数、退药消息已读
    /// </summary>
    public partial class clsTalleRioedStoreManageSvc
    {
        /// <summary>
        /// 问题瓶标志(isproblem_int 1/0): 病人(登记号)该组(groupno_int)的未摆明细
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateProblem(IPrincipal p_objPrincipal, int p_intProblem, string p_strRegisterID, string p_strGroupID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_bih_opr_putmeddetail
   set isproblem_int = ?
 where registerid_chr = ?
   and nvl(groupno_int, 0) = ?
   and isput_int = 0
   and hjalririaid_chr = ?", p_intProblem, p_strRegisterID, s_decGroupNo(p_strGroupID), p_strHjalririaID);
        }

        /// <summary>
        /// 暂停摆药(pauseflg_int 1, 原因)或恢复(0): 病人该组的未摆明细
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePausePut(IPrincipal p_objPrincipal, int p_intPause, string p_strPauseReason, string p_strRegisterID, string p_strGroupID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_bih_opr_putmeddetail
   set pauseflg_int = ?, pausereason_vchr = ?
 where registerid_chr = ?
   and nvl(groupno_int, 0) = ?
   and isput_int = 0
   and hjalririaid_chr = ?", p_intPause, p_intPause == 1 ? p_strPauseReason : null, p_strRegisterID, s_decGroupNo(p_strGroupID), p_strHjalririaID);
        }

        /// <summary>
        /// 审核配药: 所选未摆明细记审核标志(ischeckmed_int)与审核人; 无明细号的(已摆的)不改
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCheckMedi(IPrincipal p_objPrincipal, List<clsPutMedicineDetailVo> m_objCheckMedList, string p_strHjalririaID)
        {
            long lngRes = 1;
            foreach (clsPutMedicineDetailVo objVo in m_objCheckMedList)
            {
                if (string.IsNullOrEmpty(objVo.m_strPutMedDetailid))
                {
                    continue;
                }
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_bih_opr_putmeddetail
   set ischeckmed_int = ?, checkname_vchr = ?
 where putmeddetailid_chr = ?
   and isput_int = 0
   and hjalririaid_chr = ?", objVo.m_intcheckFlag, objVo.m_strcheckname, objVo.m_strPutMedDetailid, p_strHjalririaID);
                if (lngRes < 0)
                {
                    return -1;
                }
            }
            return lngRes < 0 ? -1 : 1;
        }

        /// <summary>
        /// 摆药单打印次数加一
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePrintTimes(IPrincipal p_objPrincipal, string p_strPutmedReqid, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_bih_opr_putmedreq
   set printnumber_int = nvl(printnumber_int, 0) + 1
 where putmedreqid_chr = ?
   and hjalririaid_chr = ?", p_strPutmedReqid, p_strHjalririaID);
        }

        /// <summary>
        /// 摆药单打印次数(printnumber_int)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPrintTimes(IPrincipal p_objPrincipal, string p_strPutmedReqid, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select nvl(printnumber_int, 0) as printnumber_int
  from t_bih_opr_putmedreq
 where putmedreqid_chr = ?
   and hjalririaid_chr = ?", out dtResult, p_strPutmedReqid, p_strHjalririaID);
        }

        /// <summary>
        /// 退药消息已读: 所列退药明细记已读(readflag_int 1)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateReadFlagByPutDetailID(IPrincipal p_objPrincipal, List<string> p_glstPutDetailID, string p_strHjalririaID)
        {
            if (p_glstPutDetailID == null || p_glstPutDetailID.Count == 0)
            {
                return 1;
            }
            List<object> lstValue = new List<object> { p_strHjalririaID };
            lstValue.AddRange(p_glstPutDetailID.ConvertAll<object>(s => s));
            return clsParameterSqlTool.s_lngExecute(@"update t_bih_opr_putmeddetail
   set readflag_int = 1
 where hjalririaid_chr = ?
   and putmeddetailid_chr in (" + clsTalleRioedStoreManageSupportedSvc.s_strMarks(p_glstPutDetailID.Count) + ")", lstValue.ToArray());
        }

        /// <summary>
        /// 界面的组号(文本)作数值比较; 空为 0
        /// </summary>
        private static decimal s_decGroupNo(string p_strGroupID)
        {
            decimal decGroup;
            return decimal.TryParse(p_strGroupID, out decGroup) ? decGroup : 0;
        }
    }
}
