using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pe.Dict.Misc.Svc
{
    /// <summary>
    /// 体检单位维护的查询(323 frmEnterprise): 体检单位 t_pe_enterprise, 体检系列 t_pe_itemseries, 均按本院(hjalririaid_chr)取
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPeTransSupported_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 取得本院全部体检单位
        /// </summary>
        [AutoComplete]
        public long m_lngGetData(out clsEnt_VO[] p_objVOArr, string p_strHjalririaID)
        {
            p_objVOArr = new clsEnt_VO[0];
            DataTable dtbResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select entcode_chr, entname_vchr, pycode_vchr, wbcode_vchr, tel_vchr, fax_vchr, addr_vchr, postcode_vchr,
       lncclass_chr, workopers_vchr, operbank_vchr, bankaccount_vchr, dutyoper_vchr, note_vchr, patientcardid_chr
  from t_pe_enterprise
 where hjalririaid_chr = ?
 order by entcode_chr", out dtbResult, p_strHjalririaID);
            if (lngRes > 0 && dtbResult != null)
            {
                List<clsEnt_VO> lstVO = new List<clsEnt_VO>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsEnt_VO objVO = new clsEnt_VO();
                    objVO.m_strEntCode = dr["entcode_chr"].ToString().Trim();
                    objVO.m_strEntName = dr["entname_vchr"].ToString().Trim();
                    objVO.m_strPYCode = dr["pycode_vchr"].ToString().Trim();
                    objVO.m_strWBCode = dr["wbcode_vchr"].ToString().Trim();
                    objVO.m_strTel = dr["tel_vchr"].ToString().Trim();
                    objVO.m_strFax = dr["fax_vchr"].ToString().Trim();
                    objVO.m_strAddr = dr["addr_vchr"].ToString().Trim();
                    objVO.m_strPostcode = dr["postcode_vchr"].ToString().Trim();
                    objVO.m_strLncClass = dr["lncclass_chr"].ToString().Trim();
                    objVO.m_strWorkOpers = dr["workopers_vchr"].ToString().Trim();
                    objVO.m_strOperBank = dr["operbank_vchr"].ToString().Trim();
                    objVO.m_strBankAccount = dr["bankaccount_vchr"].ToString().Trim();
                    objVO.m_strDutyOper = dr["dutyoper_vchr"].ToString().Trim();
                    objVO.m_strNote = dr["note_vchr"].ToString().Trim();
                    objVO.m_strPatientCard = dr["patientcardid_chr"].ToString().Trim();
                    lstVO.Add(objVO);
                }
                p_objVOArr = lstVO.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 取得本院全部体检系列(增加单位系列时选用)
        /// </summary>
        [AutoComplete]
        public long m_lngGetItemseries(out clsEnt_Series[] p_objVOArr_Series, string p_strHjalririaID)
        {
            p_objVOArr_Series = new clsEnt_Series[0];
            DataTable dtbResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select sercode_chr, sername_vchr, classcode_chr
  from t_pe_itemseries
 where hjalririaid_chr = ?
 order by sercode_chr", out dtbResult, p_strHjalririaID);
            if (lngRes > 0 && dtbResult != null)
            {
                List<clsEnt_Series> lstVO = new List<clsEnt_Series>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsEnt_Series objVO = new clsEnt_Series();
                    objVO.m_strSerCode = dr["sercode_chr"].ToString().Trim();
                    objVO.m_strSerName = dr["sername_vchr"].ToString().Trim();
                    objVO.m_strClassCode = dr["classcode_chr"].ToString().Trim();
                    lstVO.Add(objVO);
                }
                p_objVOArr_Series = lstVO.ToArray();
            }
            return lngRes;
        }
    }
}
