using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Ipd.Nurse.Svc
{
    /// <summary>
    /// 自动执行医嘱(233 clsCtl_AutoOrderExecute over clsDcl_ExecuteOrder)的费用前读: 病人费别的收费项目比例(t_aid_inschargeitem), 静滴项目
    /// (设置 3062: 以';'分隔, 每项"首次收费项目*续用收费项目")与病人当天是否已收过首次项目; 检查申请回来的附加关系
    /// </summary>
    internal static class clsExecuteChargeSql
    {
        /// <summary>
        /// 登记号*收费项目ID -> 费别比例(百分数)
        /// </summary>
        internal static long s_lngGetInsChargeitem(List<string> p_lstRegisterID, out Dictionary<string, decimal> p_dtnDiscount, string p_strHjalririaID)
        {
            p_dtnDiscount = new Dictionary<string, decimal>();
            long lngRes = 1;
            foreach (string strRegID in p_lstRegisterID)
            {
                DataTable dt;
                lngRes = clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, c.itemid_chr, c.precent_dec
  from t_opr_bih_register r
  join t_aid_inschargeitem c on c.copayid_chr = r.paytypeid_chr and c.hjalririaid_chr = r.hjalririaid_chr
 where r.registerid_chr = ? and r.hjalririaid_chr = ? and c.precent_dec is not null and nvl(c.deleted_int, 0) = 0", out dt, strRegID, p_strHjalririaID);
                if (lngRes <= 0) return lngRes;
                foreach (DataRow dr in dt.Rows)
                {
                    string strKey = dr["registerid_chr"].ToString().Trim() + "*" + dr["itemid_chr"].ToString().Trim();
                    if (!p_dtnDiscount.ContainsKey(strKey)) p_dtnDiscount.Add(strKey, Convert.ToDecimal(dr["precent_dec"]));
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 设置 3062 的每项拆成 [首次收费项目, 续用收费项目]; 续用项目的收费信息(名称、单价、规格、剂量)按同一序号给出
        /// </summary>
        internal static long s_lngGetUsageInfo(List<string> p_lst3062, out clsBihPatientCharge_VO[] p_objChargeArr, out string[][] p_strParmArr, string p_strHjalririaID)
        {
            List<clsBihPatientCharge_VO> lstCharge = new List<clsBihPatientCharge_VO>();
            List<string[]> lstParm = new List<string[]>();
            foreach (string strItem in p_lst3062 ?? new List<string>())
            {
                string[] strPair = strItem.Split('*');
                if (strPair.Length < 2 || strPair[0].Trim() == "" || strPair[1].Trim() == "") continue;
                DataTable dt;
                long lngRes = clsParameterSqlTool.s_lngQuery(@"select itemid_chr, itemname_vchr, itemspec_vchr, itemipunit_chr, itemprice_mny, dosage_dec, dosageunit_chr, itemipcalctype_chr, itemipinvtype_chr
  from t_bse_chargeitem where itemid_chr = ? and hjalririaid_chr = ?", out dt, strPair[1].Trim(), p_strHjalririaID);
                if (lngRes <= 0) { p_objChargeArr = null; p_strParmArr = null; return lngRes; }
                if (dt.Rows.Count == 0) continue;
                DataRow dr = dt.Rows[0];
                clsBihPatientCharge_VO objVO = new clsBihPatientCharge_VO();
                objVO.ChargeItemID = dr["itemid_chr"].ToString();
                objVO.ChargeItemName = dr["itemname_vchr"].ToString();
                objVO.SPEC_VCHR = dr["itemspec_vchr"].ToString();
                objVO.Unit = dr["itemipunit_chr"].ToString();
                objVO.UnitPrice = dr["itemprice_mny"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["itemprice_mny"]);
                objVO.m_decDOSAGE_DEC = dr["dosage_dec"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["dosage_dec"]);
                objVO.m_strDOSAGEUNIT_CHR = dr["dosageunit_chr"].ToString();
                objVO.CalcCateID = dr["itemipcalctype_chr"].ToString();
                objVO.InvCateID = dr["itemipinvtype_chr"].ToString();
                lstCharge.Add(objVO);
                lstParm.Add(new string[] { strPair[0].Trim(), strPair[1].Trim() });
            }
            p_objChargeArr = lstCharge.ToArray();
            p_strParmArr = lstParm.ToArray();
            return 1;
        }

        /// <summary>
        /// 每一项: 病人今天是否已有这项首次收费项目的有效费用
        /// </summary>
        internal static long s_lngGetPatientTodayUsageInfo(string p_strRegisterId, string[][] p_str3062ParmArr, out bool[] p_blnHaveArr, string p_strHjalririaID)
        {
            p_blnHaveArr = new bool[p_str3062ParmArr == null ? 0 : p_str3062ParmArr.Length];
            long lngRes = 1;
            for (int i = 0; i < p_blnHaveArr.Length; i++)
            {
                DataTable dt;
                lngRes = clsParameterSqlTool.s_lngQuery(@"select count(*) as cnt from t_opr_bih_patientcharge
 where registerid_chr = ? and chargeitemid_chr = ? and hjalririaid_chr = ? and status_int = 1 and create_dat >= trunc(sysdate) and create_dat < trunc(sysdate) + 1",
                    out dt, p_strRegisterId, p_str3062ParmArr[i][0], p_strHjalririaID);
                if (lngRes <= 0) return lngRes;
                p_blnHaveArr[i] = Convert.ToInt32(dt.Rows[0]["cnt"]) > 0;
            }
            return lngRes;
        }
    }

    public partial class clsBIHOrderExecuteService
    {
        [AutoComplete]
        public long m_lngGetInsChargeitem(IPrincipal p_objPrincipal, List<string> p_lstRegisterID, out Dictionary<string, decimal> p_dtnDiscount, string p_strHjalririaID)
        {
            return clsExecuteChargeSql.s_lngGetInsChargeitem(p_lstRegisterID, out p_dtnDiscount, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetUsageInfo(IPrincipal p_objPrincipal, List<string> p_glst3062Info, out clsBihPatientCharge_VO[] p_objPatientChargeVoArr, out string[][] p_strParmArr, string p_strHjalririaID)
        {
            return clsExecuteChargeSql.s_lngGetUsageInfo(p_glst3062Info, out p_objPatientChargeVoArr, out p_strParmArr, p_strHjalririaID);
        }

        /// <summary>
        /// 同上, 续用项目按首次收费项目ID取
        /// </summary>
        [AutoComplete]
        public long m_lngGetUsageInfo(IPrincipal p_objPrincipal, List<string> p_glst3062Info, out Dictionary<string, clsBihPatientCharge_VO> p_dtnPatientChargeVo, out string[][] p_strParmArr, string p_strHjalririaID)
        {
            clsBihPatientCharge_VO[] objArr;
            long lngRes = clsExecuteChargeSql.s_lngGetUsageInfo(p_glst3062Info, out objArr, out p_strParmArr, p_strHjalririaID);
            p_dtnPatientChargeVo = new Dictionary<string, clsBihPatientCharge_VO>();
            for (int i = 0; objArr != null && i < objArr.Length; i++)
            {
                if (!p_dtnPatientChargeVo.ContainsKey(p_strParmArr[i][0])) p_dtnPatientChargeVo.Add(p_strParmArr[i][0], objArr[i]);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetPatientTodayUsageInfo(IPrincipal p_objPrincipal, string p_strRegisterId, string[][] p_str3062ParmArr, out bool[] p_blnHaveArr, string p_strHjalririaID)
        {
            return clsExecuteChargeSql.s_lngGetPatientTodayUsageInfo(p_strRegisterId, p_str3062ParmArr, out p_blnHaveArr, p_strHjalririaID);
        }

        /// <summary>
        /// 发出的检查申请回来的附加关系(申请单与医嘱), 写法同门诊收费(293)的 t_opr_attachrelation; 预约(clsOrderBooking)没有文件给出它的表, 不存
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateBookingAndAttachRelation(IPrincipal p_objPrincipal, List<clsOrderBooking> p_glstOrderBooking, List<clsATTACHRELATION_VO> p_glstATTACHRELATION, string p_strHjalririaID)
        {
            long lngRes = 1;
            foreach (clsATTACHRELATION_VO objAtt in p_glstATTACHRELATION ?? new List<clsATTACHRELATION_VO>())
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_attachrelation (attarelaid_chr, sysfrom_int, attachtype_int, sourceitemid_vchr, attachid_vchr, urgency_int, status_int, hjalririaid_chr)
values (seq_attachrelation.nextval, ?, ?, ?, ?, ?, 0, ?)", objAtt.strSYSFROM_INT, objAtt.strATTACHTYPE_INT, objAtt.strSOURCEITEMID_VCHR, objAtt.strATTACHID_VCHR, objAtt.strURGENCY_INT, p_strHjalririaID);
                if (lngRes <= 0) return lngRes;
            }
            return lngRes;
        }
    }

    public partial class clsOrderNurseConfirmSvc
    {
        [AutoComplete]
        public long m_lngGetUsageInfo(IPrincipal p_objPrincipal, List<string> p_glst3062Info, out clsBihPatientCharge_VO[] p_objPatientChargeVoArr, out string[][] p_strParmArr, string p_strHjalririaID)
        {
            return clsExecuteChargeSql.s_lngGetUsageInfo(p_glst3062Info, out p_objPatientChargeVoArr, out p_strParmArr, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetUsageInfo(IPrincipal p_objPrincipal, List<string> p_glst3062Info, out Dictionary<string, clsBihPatientCharge_VO> p_dtnPatientChargeVo, out string[][] p_strParmArr, string p_strHjalririaID)
        {
            return new clsBIHOrderExecuteService().m_lngGetUsageInfo(p_objPrincipal, p_glst3062Info, out p_dtnPatientChargeVo, out p_strParmArr, p_strHjalririaID);
        }
    }
}
