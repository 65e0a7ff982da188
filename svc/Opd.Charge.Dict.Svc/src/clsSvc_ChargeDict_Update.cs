using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Charge.Dict.Svc
{
    /// <summary>
    /// 业务层：收费项目用法组的增删改 (西药 t_bse_chargeitemusagegroup, 中药 t_bse_chargeitemcmusagegroup; 一个用法一个项目一行, 行号为该用法的下一个)
    /// 调用者: Opd.Charge.Dict.Gui (clsCtl_UsaFilter)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_ChargeDict_Update : clsMiddleTierBase
    {
        public clsSvc_ChargeDict_Update()
            : base()
        {
            this.strObjectName = "clsSvc_ChargeDict_Update";
        }

        private static long s_lngAdd(string p_strTable, out string p_strRecordID, clsChargeItemUsageGroup_VO p_objVO, string p_strHjalririaID)
        {
            p_strRecordID = string.Empty;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select nvl(max(to_number(rowno_chr)), 0) + 1 as rowno from " + p_strTable + " where usageid_chr = ? and hjalririaid_chr = ?",
                out dt, p_objVO.m_strUsageID, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            string strRowNo = Convert.ToDecimal(dt.Rows[0]["rowno"]).ToString("0");
            lngRes = clsParameterSqlTool.s_lngExecute("insert into " + p_strTable + @" (usageid_chr, itemid_chr, hjalririaid_chr, rowno_chr, qty_dec, clinictype_int, continueusetype_int,
                    mztimesflag_int, execdeptid_chr, execdeptname_vchr, bihqty_dec, bihtype_int, bihchargeflag_int, bihexecdeptflag_int, bihexecdeptid_chr)
                    values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", p_objVO.m_strUsageID, p_objVO.m_strItemID, p_strHjalririaID, strRowNo, s_decQty(p_objVO), (decimal)p_objVO.m_intCLINICTYPE_INT,
                (decimal)p_objVO.m_intCONTINUEUSETYPE_INT, (decimal)p_objVO.m_intMZTimeFlag, p_objVO.m_strOPExecDeptID, p_objVO.m_strOPExecDeptName, (decimal)p_objVO.m_dblBIHQTY_DEC,
                (decimal)p_objVO.m_intBIHTYPE_INT, (decimal)p_objVO.m_intBihChargeFlag, (decimal)p_objVO.m_intBihExecDeptflag, p_objVO.m_strBihExecDeptID);
            if (lngRes > 0)
                p_strRecordID = p_objVO.m_strRowNo = strRowNo;
            return lngRes;
        }

        private static long s_lngModify(string p_strTable, clsChargeItemUsageGroup_VO p_objVO, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update " + p_strTable + @" set qty_dec = ?, clinictype_int = ?, continueusetype_int = ?, mztimesflag_int = ?, execdeptid_chr = ?,
                    execdeptname_vchr = ?, bihqty_dec = ?, bihtype_int = ?, bihchargeflag_int = ?, bihexecdeptflag_int = ?, bihexecdeptid_chr = ?
                    where usageid_chr = ? and itemid_chr = ? and hjalririaid_chr = ?", s_decQty(p_objVO), (decimal)p_objVO.m_intCLINICTYPE_INT, (decimal)p_objVO.m_intCONTINUEUSETYPE_INT,
                (decimal)p_objVO.m_intMZTimeFlag, p_objVO.m_strOPExecDeptID, p_objVO.m_strOPExecDeptName, (decimal)p_objVO.m_dblBIHQTY_DEC, (decimal)p_objVO.m_intBIHTYPE_INT,
                (decimal)p_objVO.m_intBihChargeFlag, (decimal)p_objVO.m_intBihExecDeptflag, p_objVO.m_strBihExecDeptID, p_objVO.m_strUsageID, p_objVO.m_strItemID, p_strHjalririaID);
        }

        private static long s_lngDelete(string p_strTable, clsChargeItemUsageGroup_VO p_objVO, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from " + p_strTable + " where usageid_chr = ? and itemid_chr = ? and hjalririaid_chr = ?",
                p_objVO.m_strUsageID, p_objVO.m_strItemID, p_strHjalririaID);
        }

        /// <summary>
        /// 数量: the VO carries one quantity, the 毛剂量, for both the outpatient and the ward columns
        /// </summary>
        private static decimal s_decQty(clsChargeItemUsageGroup_VO p_objVO)
        {
            return (decimal)p_objVO.m_dblBIHQTY_DEC;
        }

        [AutoComplete]
        public long m_lngDoAddNewChargeItemUsageGroup(out string p_strRecordID, clsChargeItemUsageGroup_VO p_objResultArr, string p_strHjalririaID)
        {
            return s_lngAdd("t_bse_chargeitemusagegroup", out p_strRecordID, p_objResultArr, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDoModifyChargeItemUsageGroup(clsChargeItemUsageGroup_VO p_objResultArr, string p_strHjalririaID)
        {
            return s_lngModify("t_bse_chargeitemusagegroup", p_objResultArr, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDelUsageGroupByID(IPrincipal p_objPrincipal, clsChargeItemUsageGroup_VO p_objResultArr, string p_strHjalririaID)
        {
            return s_lngDelete("t_bse_chargeitemusagegroup", p_objResultArr, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDoAddNewChargeItemCMUsageGroup(out string p_strRecordID, clsChargeItemUsageGroup_VO p_objResultArr, string p_strHjalririaID)
        {
            return s_lngAdd("t_bse_chargeitemcmusagegroup", out p_strRecordID, p_objResultArr, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDoModifyChargeItemCMUsageGroup(clsChargeItemUsageGroup_VO p_objResultArr, string p_strHjalririaID)
        {
            return s_lngModify("t_bse_chargeitemcmusagegroup", p_objResultArr, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDelCMUsageGroupByID(clsChargeItemUsageGroup_VO p_objResultArr, string p_strHjalririaID)
        {
            return s_lngDelete("t_bse_chargeitemcmusagegroup", p_objResultArr, p_strHjalririaID);
        }
    }
}
