using System;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Dict.Svc
{
    /// <summary>
    /// 医师终端维护(227 Inf_clsMaMainTenaceRequireSvc, 基础数据初始化 frmHisChargeItemMaintenance)的保存: 本院的住院医嘱参数
    /// (t_bse_bih_specordercate 一行, 医嘱执行按它认出西药、中药、检验、护理、膳食等医嘱类)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsMaMainTenaceRequireSvc : clsMiddleTierBase
    {
        private const string c_strColumns = @"ischeckmed, iscontrlmoneyactived, ishosnumatuo, isorderexclude, leaverange_int, autochargeitemtype, bedchargecate,
   confreqid_chr, eatdiccate, freqid_chr, nursecate, ordercateid_leave_chr, ordercateid_medicine_chr, ordercateid_transfer_chr, usageid_chr,
   ordercateid_lis_chr, mid_medicine_chr, ordercateid_cmh_vchr, ordercateid_pacs_chr, ordercateid_cl_vchr";

        private static object[] s_objValues(clsSpecordercateVO p_objVO, string p_strHjalririaID)
        {
            return new object[] { p_objVO.m_intISCHECKMED_INT, p_objVO.m_intISCONTRLMONEYACTIVED_INT, p_objVO.m_intISHOSNUMATUO_INT, p_objVO.m_intISORDEREXCLUDE_INT,
                p_objVO.m_intLEAVERANGE_INT, p_objVO.m_strAUTOCHARGEITEMTYPE_VCHR, p_objVO.m_strBEDCHARGECATE_VCHR, p_objVO.m_strCONFREQID_CHR, p_objVO.m_strEATDICCATE_VCHR,
                p_objVO.m_strFREQID_CHR, p_objVO.m_strNURSECATE_VCHR, p_objVO.m_strORDERCATEID_LEAVE_CHR, p_objVO.m_strORDERCATEID_MEDICINE_CHR,
                p_objVO.m_strORDERCATEID_TRANSFER_CHR, p_objVO.m_strUSAGEID_CHR, p_objVO.m_strORDERCATEID_LIS_CHR, p_objVO.m_strMID_MEDICINE_CHR,
                p_objVO.m_strORDERCATEID_CMH_VCHR, p_objVO.m_strORDERCATEID_PACS_CHR, p_objVO.m_strORDERCATEID_CL_VCHR, p_strHjalririaID };
        }

        /// <summary>
        /// 改本院的住院医嘱参数
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateSPECORDERCATE(clsSpecordercateVO p_objVO, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_bse_bih_specordercate set (" + c_strColumns + @")
     = (select ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ? from dual)
 where hjalririaid_chr = ?", s_objValues(p_objVO, p_strHjalririaID));
        }

        /// <summary>
        /// 新增本院的住院医嘱参数
        /// </summary>
        [AutoComplete]
        public long m_lngInsertSPECORDERCATE(clsSpecordercateVO p_objVO, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("insert into t_bse_bih_specordercate (" + c_strColumns + @", hjalririaid_chr)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", s_objValues(p_objVO, p_strHjalririaID));
        }
    }
}
