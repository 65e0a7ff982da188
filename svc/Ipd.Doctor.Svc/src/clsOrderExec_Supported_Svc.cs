using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 医嘱执行(228 Inf_clsOrderExec_Supported_Svc): 医嘱录入装入时调用的方法
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsOrderExec_Supported_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 本院住院医嘱参数(t_bse_bih_specordercate), 频次名称取自 t_aid_recipefreq; 无行时为空参数
        /// </summary>
        [AutoComplete]
        public long m_lngGetSpecorderCateBySp(IPrincipal p_objPrincipal, out clsSPECORDERCATE objSpc, string p_strHjalririaID)
        {
            objSpc = new clsSPECORDERCATE();
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.bedchargecate, a.eatdiccate, a.nursecate, a.autochargeitemtype, a.freqid_chr,
       b.freqname_chr, a.confreqid_chr, a.ordercateid_leave_chr, a.ordercateid_transfer_chr,
       a.ordercateid_medicine_chr, a.mid_medicine_chr, a.ordercateid_lis_chr, a.ordercateid_pacs_chr,
       a.ordercateid_cl_vchr, a.ordercateid_cmh_vchr, a.usageid_chr, a.leaverange_int, a.ischeckmed,
       a.iscontrlmoneyactived, a.ishosnumatuo, a.isorderexclude, a.seq_int
  from t_bse_bih_specordercate a
  left join t_aid_recipefreq b on b.freqid_chr = a.freqid_chr and b.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ?", out dtbResult, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                DataRow dr = dtbResult.Rows[0];
                objSpc.m_strBEDCHARGECATE = dr["bedchargecate"].ToString().Trim();
                objSpc.m_strEATDICCATE = dr["eatdiccate"].ToString().Trim();
                objSpc.m_strNURSECATE = dr["nursecate"].ToString().Trim();
                objSpc.m_strAUTOCHARGEITEMTYPE = dr["autochargeitemtype"].ToString().Trim();
                objSpc.m_strFREQID_CHR = dr["freqid_chr"].ToString().Trim();
                objSpc.m_strFREQNAME_CHR = dr["freqname_chr"].ToString().Trim();
                objSpc.m_strCONFREQID_CHR = dr["confreqid_chr"].ToString().Trim();
                objSpc.m_strORDERCATEID_LEAVE_CHR = dr["ordercateid_leave_chr"].ToString().Trim();
                objSpc.m_strORDERCATEID_TRANSFER_CHR = dr["ordercateid_transfer_chr"].ToString().Trim();
                objSpc.m_strORDERCATEID_MEDICINE_CHR = dr["ordercateid_medicine_chr"].ToString().Trim();
                objSpc.m_strMID_MEDICINE_CHR = dr["mid_medicine_chr"].ToString().Trim();
                objSpc.m_strORDERCATEID_LIS_CHR = dr["ordercateid_lis_chr"].ToString().Trim();
                objSpc.m_strORDERCATEID_PASC_CHR = dr["ordercateid_pacs_chr"].ToString().Trim();
                objSpc.m_strORDERCATEID_CL = dr["ordercateid_cl_vchr"].ToString().Trim();
                objSpc.m_strORDERCATEID_CMH = dr["ordercateid_cmh_vchr"].ToString().Trim();
                objSpc.m_strUSAGEID_CHR = dr["usageid_chr"].ToString().Trim();
                objSpc.m_intLEAVERANGE_INT = clsIpdDoctorQuery.s_intGet(dr["leaverange_int"]);
                objSpc.m_intISCHECKMED = clsIpdDoctorQuery.s_intGet(dr["ischeckmed"]);
                objSpc.m_intISCONTRLMONEYACTIVED = clsIpdDoctorQuery.s_intGet(dr["iscontrlmoneyactived"]);
                objSpc.m_intISHOSNUMATUO = clsIpdDoctorQuery.s_intGet(dr["ishosnumatuo"]);
                objSpc.m_intISORDEREXCLUDE = clsIpdDoctorQuery.s_intGet(dr["isorderexclude"]);
                objSpc.m_intSEQ_INT = clsIpdDoctorQuery.s_intGet(dr["seq_int"]);
            }
            return lngRes;
        }
            /// <summary>
        /// 静脉滴注(IVD)单条医嘱的用法: 长嘱、临嘱各取一个系统参数(t_bse_sysparm), 参数值为以 ; 分隔的用法ID
        /// </summary>
        [AutoComplete]
        public long m_lngGetIVDdefUsage(IPrincipal p_objPrincipal, string strLong, string strTemp, out List<string> m_glsLongUsage, out List<string> m_glsTempUsage, string p_strHjalririaID)
        {
            m_glsLongUsage = new List<string>();
            m_glsTempUsage = new List<string>();
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select parmcode_chr, parmvalue_vchr from t_bse_sysparm where hjalririaid_chr = ? and parmcode_chr in (?, ?)", out dtbResult, p_strHjalririaID, strLong, strTemp);
            foreach (DataRow dr in dtbResult.Rows)
            {
                List<string> glsUsage = dr["parmcode_chr"].ToString().Trim() == strLong ? m_glsLongUsage : m_glsTempUsage;
                foreach (string strUsage in dr["parmvalue_vchr"].ToString().Split(';'))
                {
                    if (strUsage.Trim() != "") glsUsage.Add(strUsage.Trim());
                }
            }
            return lngRes;
        }
    }
}
