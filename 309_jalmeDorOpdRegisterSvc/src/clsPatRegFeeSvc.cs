using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Register.Svc
{
    /// <summary>
    /// 挂号费用: 挂号类型与病人身份对应的费用明细 (t_bse_registerdetail, 由 clsRegisterDetailSvc 维护)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsPatRegFeeSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 获取挂号的费用 (病人身份、挂号类型为空时不按其过滤)
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegCharge(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsRegisterPay[] objResult, string p_strPaytypeId = "", string p_strRegisterTypeid = "")
        {
            objResult = new clsRegisterPay[0];
            string strSQL = @"select a.registertypeid_chr, b.registertypename_vchr, a.chargeid_chr, c.chargename_chr,
                                     a.paytypeid_chr, d.paytypename_vchr, a.payment_mny, a.discount_dec, c.memo_vchr
                                from t_bse_registerdetail a, t_bse_registertype b, t_bse_registerchargetype c, t_bse_patientpaytype d
                               where a.registertypeid_chr = b.registertypeid_chr and b.hjalririaid_chr = a.hjalririaid_chr
                                 and a.chargeid_chr = c.chargeid_chr and c.hjalririaid_chr = a.hjalririaid_chr
                                 and a.paytypeid_chr = d.paytypeid_chr and d.hjalririaid_chr = a.hjalririaid_chr
                                 and b.isusing_num = 1 and c.isusing_num = 1 and d.isusing_num = 1
                                 and a.hjalririaid_chr = ?";
            List<object> lstParam = new List<object>();
            lstParam.Add(p_strHjalririaID);
            if (!string.IsNullOrEmpty(p_strPaytypeId))
            {
                strSQL += " and a.paytypeid_chr = ?";
                lstParam.Add(p_strPaytypeId);
            }
            if (!string.IsNullOrEmpty(p_strRegisterTypeid))
            {
                strSQL += " and a.registertypeid_chr = ?";
                lstParam.Add(p_strRegisterTypeid);
            }
            strSQL += " order by a.registertypeid_chr, a.chargeid_chr, a.paytypeid_chr";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSQL, out dtbResult, lstParam.ToArray());
            if (lngRes <= 0 || dtbResult == null)
                return lngRes;
            objResult = new clsRegisterPay[dtbResult.Rows.Count];
            for (int i = 0; i < objResult.Length; i++)
            {
                DataRow dr = dtbResult.Rows[i];
                objResult[i] = new clsRegisterPay();
                objResult[i].m_strREGISTERTYPEID_CHR = dr["registertypeid_chr"].ToString().Trim();
                objResult[i].m_strREGISTERTYPENAME_VCHR = dr["registertypename_vchr"].ToString().Trim();
                objResult[i].m_strCHARGEID_CHR = dr["chargeid_chr"].ToString().Trim();
                objResult[i].m_strCHARGENAME_CHR = dr["chargename_chr"].ToString().Trim();
                objResult[i].m_strPAYTYPEID_CHR = dr["paytypeid_chr"].ToString().Trim();
                objResult[i].m_strPAYTYPENAME_VCHR = dr["paytypename_vchr"].ToString().Trim();
                objResult[i].m_dblPAYMENT_MNY = dr["payment_mny"] == DBNull.Value ? 0 : Convert.ToDouble(dr["payment_mny"]);
                objResult[i].m_fltDISCOUNT_DEC = dr["discount_dec"] == DBNull.Value ? 1 : Convert.ToSingle(dr["discount_dec"]);
                objResult[i].m_strMEMO_VCHR = dr["memo_vchr"].ToString().Trim();
            }
            return lngRes;
        }

        /// <summary>
        /// 挂号类型与病人身份的挂号费(收费项目 001)与诊金(其余项目)
        /// </summary>
        [AutoComplete]
        public long m_lngFindFeeListByID(IPrincipal objPri, string RegTypeID, string PatTypeID, string p_strHjalririaID, out clsPatRegFee_VO clsVO)
        {
            clsVO = new clsPatRegFee_VO();
            clsVO.m_strRegisterTypeID = RegTypeID;
            clsVO.m_strPayTypeID = PatTypeID;
            clsRegisterPay[] objPay;
            long lngRes = m_lngGetRegCharge(objPri, p_strHjalririaID, out objPay, PatTypeID, RegTypeID);
            foreach (clsRegisterPay objItem in objPay)
            {
                decimal decFee = (decimal)objItem.m_dblPAYMENT_MNY * (decimal)objItem.m_fltDISCOUNT_DEC;
                if (objItem.m_strCHARGEID_CHR == "001")
                    clsVO.m_decRegFee += decFee;
                else
                    clsVO.m_decDiagFee += decFee;
            }
            return lngRes;
        }
    }
}
