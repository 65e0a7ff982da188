using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Inv.Manage.Svc
{
    /// <summary>
    /// 发票领发更新(203 Inf_clsSvc_InvoiceManage_Update): 新增与修改门诊发票领用号段(t_opr_opinvoiceman), 领用号取 seq_opr_opinvoiceman
    /// </summary>
    [Transaction(TransactionOption.Required)]
    public class clsSvc_InvoiceManage_Update : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        public clsSvc_InvoiceManage_Update()
        {
        }

        /// <summary>
        /// 存入发票领发表, p_strRecordID 为新领用号; 领用日期空为当前时间, 状态为 1 正常
        /// </summary>
        [AutoComplete]
        public long m_lngDoAddNewT_opr_opinvoiceman(IPrincipal p_objPrincipal, clsT_opr_opinvoiceman_VO p_objRecord, string p_strHjalririaID, out string p_strRecordID)
        {
            return s_lngAddRange("t_opr_opinvoiceman", p_objRecord.m_strINVOICENOFROM_VCHR, p_objRecord.m_strINVOICENOTO_VCHR, p_objRecord.m_strAPPLY_DAT,
                                 p_objRecord.m_strAPPUSERID_CHR, p_objRecord.m_strOPERATORID_CHR, p_objRecord.m_intType, p_strHjalririaID, out p_strRecordID);
        }

        internal static long s_lngAddRange(string p_strTable, string p_strFrom, string p_strTo, string p_strApplyDate, string p_strAppUserId, string p_strOperatorId,
                                           int p_intType, string p_strHjalririaID, out string p_strRecordID)
        {
            p_strRecordID = null;
            DataTable dtbSeq;
            long lngRes = clsParameterSqlTool.s_lngQuery("select lpad(to_char(seq_opr_opinvoiceman.nextval), 10, '0') from dual", out dtbSeq);
            if (lngRes < 0 || dtbSeq.Rows.Count == 0)
            {
                return -1;
            }
            string strAppId = dtbSeq.Rows[0][0].ToString();
            DateTime dtmApply;
            if (!DateTime.TryParse(p_strApplyDate, out dtmApply))
            {
                dtmApply = DateTime.Now;
            }
            lngRes = clsParameterSqlTool.s_lngExecute("insert into " + p_strTable + @" (appid_chr, invoicenofrom_vchr, invoicenoto_vchr, apply_dat, appuserid_chr, operatorid_chr,
                                                              status_int, type_int, hjalririaid_chr) values (?, ?, ?, ?, ?, ?, 1, ?, ?)",
                                                      strAppId, p_strFrom, p_strTo, dtmApply, p_strAppUserId, p_strOperatorId, p_intType, p_strHjalririaID);
            if (lngRes > 0)
            {
                p_strRecordID = strAppId;
            }
            return lngRes > 0 ? 1 : -1;
        }

        /// <summary>
        /// 更新发票领发表: 号段、领用人、类型、状态; 状态 0 为作废, 记作废人与作废时间
        /// </summary>
        [AutoComplete]
        public long m_lngModifyT_opr_opinvoiceman(IPrincipal p_objPrincipal, clsT_opr_opinvoiceman_VO p_objRecord, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_opinvoiceman
                                                                set invoicenofrom_vchr = ?, invoicenoto_vchr = ?, appuserid_chr = ?, type_int = ?, status_int = ?,
                                                                    canceluserid_chr = ?, cancel_dat = case when ? = 0 then sysdate else null end
                                                              where appid_chr = ? and hjalririaid_chr = ?", out lngAffected,
                                                           p_objRecord.m_strINVOICENOFROM_VCHR, p_objRecord.m_strINVOICENOTO_VCHR, p_objRecord.m_strAPPUSERID_CHR,
                                                           p_objRecord.m_intType, p_objRecord.m_intSTATUS_INT,
                                                           p_objRecord.m_intSTATUS_INT == 0 ? p_objRecord.m_strCANCELUSERID_CHR : null, p_objRecord.m_intSTATUS_INT,
                                                           p_objRecord.m_strAPPID_CHR, p_strHjalririaID);
            return lngRes > 0 && lngAffected > 0 ? 1 : -1;
        }
    }
}
