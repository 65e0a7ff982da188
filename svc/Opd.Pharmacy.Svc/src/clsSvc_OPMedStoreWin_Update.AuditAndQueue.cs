using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Pharmacy.Svc
{
    /// <summary>
    /// 门诊药房发药窗口的其余更新：审核、叫号与排队、挂起、锁定、暂停、换窗口、注射次数锁定、退药、一键发药人、追溯码
    /// </summary>
    public partial class clsSvc_OPMedStoreWin_Update
    {
        /// <summary>
        /// 审核处方: confirm_int 记审核结果，confirmdesc_vchr 记说明
        /// </summary>
        [AutoComplete]
        public long m_lngAuditing(IPrincipal p_objPrincipal, clsOutpatientRecipe_VO[] p_objRecord, int intStatus, string strCONFIRMDESC, string strEMPID, string p_strHjalririaID)
        {
            long lngRes = 0;
            foreach (clsOutpatientRecipe_VO objRecipe in p_objRecord ?? new clsOutpatientRecipe_VO[0])
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_outpatientrecipe set confirm_int = ?, confirmdesc_vchr = ? where outpatrecipeid_chr = ? and hjalririaid_chr = ?",
                    (decimal)intStatus, strCONFIRMDESC ?? string.Empty, objRecipe.m_strOutpatRecipeID, p_strHjalririaID);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 叫号内容播出后删掉
        /// </summary>
        [AutoComplete]
        public long m_lngDelMedStoreCallInfoByID(IPrincipal p_objPrincipal, string m_strMedStoreID, string m_strWindowsID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_opr_medstorecallinfo where medstoreid_chr = ? and windowid_chr = ? and hjalririaid_chr = ?",
                m_strMedStoreID, m_strWindowsID, p_strHjalririaID);
        }

        /// <summary>
        /// 锁定处方的注射执行次数（p_lstRowNo2 的各行）
        /// </summary>
        [AutoComplete]
        public long m_lngLockedInjectTimes(string p_strRecipeId, List<string> p_lstRowNo2, decimal p_decLockedTimes, string p_strHjalririaID)
        {
            long lngRes = 0;
            foreach (string strRowNo in p_lstRowNo2 ?? new List<string>())
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_outpatientpwmrecipede set lockedtimes_dec = ? where outpatrecipeid_chr = ? and rowno_chr = ? and hjalririaid_chr = ?",
                    p_decLockedTimes, p_strRecipeId, strRowNo, p_strHjalririaID);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 一批发药改到另一个发药窗口
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateSendwindowidBySid(IPrincipal p_objPrincipal, string m_strSendWindowid, string p_strHjalririaID, List<long> m_objListSid)
        {
            long lngRes = 0;
            foreach (long lngSid in m_objListSid ?? new List<long>())
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_recipesend set sendwindowid_chr = ? where sid_int = ? and hjalririaid_chr = ?",
                    m_strSendWindowid, (decimal)lngSid, p_strHjalririaID);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 自动打印过的一批发药（arrList 里是 sid）记为已打印；winID 在这里不用
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateRecipeSendTableByID(IPrincipal p_objPrincipal, string winID, string p_strHjalririaID, ArrayList arrList)
        {
            long lngRes = 0;
            foreach (object objSid in arrList ?? new ArrayList())
            {
                lngRes = m_lngPrintSucc(winID, Convert.ToInt32(objSid), 0, p_strHjalririaID);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 叫号: 这次发药成为发药窗口当天的当前叫号（同窗口同日的其它发药不再是当前），允许时把发药窗口改为叫号的窗口
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateRecipeSendCurrentCallFlag(long m_intSid, string m_strSendWindowid, int m_intReCall, bool m_blnModfilySendWid, string strDate, string p_strHjalririaID,
            enmHjalriria p_enmHjalriria)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_recipesend set currentcall_int = 0
                                                              where sendwindowid_chr = ? and createdate_chr = ? and hjalririaid_chr = ? and sid_int <> ?",
                m_strSendWindowid ?? string.Empty, strDate, p_strHjalririaID, (decimal)m_intSid);
            if (lngRes <= 0)
                return lngRes;
            if (m_blnModfilySendWid)
                return clsParameterSqlTool.s_lngExecute("update t_opr_recipesend set currentcall_int = 1, sendwindowid_chr = ? where sid_int = ? and hjalririaid_chr = ?",
                    m_strSendWindowid ?? string.Empty, (decimal)m_intSid, p_strHjalririaID);
            return clsParameterSqlTool.s_lngExecute("update t_opr_recipesend set currentcall_int = 1 where sid_int = ? and hjalririaid_chr = ?", (decimal)m_intSid, p_strHjalririaID);
        }

        /// <summary>
        /// 病人已通知到位（已呼叫）
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateRecipeSendCalledFlag(long m_intSid, int m_intIsReCall, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_recipesend set called_int = 1 where sid_int = ? and hjalririaid_chr = ?", (decimal)m_intSid, p_strHjalririaID);
        }

        /// <summary>
        /// 排队: 这次发药排到发药窗口当天队尾（排队号 = 当天该窗口最大号 + 1）
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateRecipeSendOrderNo(long m_intSid, string m_strCreateDate, string m_strSendWindow, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_recipesend set orderno_int =
                                                             (select nvl(max(b.orderno_int), 0) + 1 from t_opr_recipesend b
                                                               where b.sendwindowid_chr = ? and b.createdate_chr = ? and b.hjalririaid_chr = ?)
                                                       where sid_int = ? and hjalririaid_chr = ?",
                m_strSendWindow ?? string.Empty, m_strCreateDate, p_strHjalririaID, (decimal)m_intSid, p_strHjalririaID);
        }

        /// <summary>
        /// 处方无法配药: 退出排队（排队号 -1，不再是当前叫号）
        /// </summary>
        [AutoComplete]
        public long m_lngSetRecipeQuit(long m_intSid, string m_strCreateDate, string m_strSendWindow, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_recipesend set orderno_int = -1, currentcall_int = 0 where sid_int = ? and hjalririaid_chr = ?",
                (decimal)m_intSid, p_strHjalririaID);
        }

        /// <summary>
        /// 发药时处方已打印（药房打印标志）
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateOutpatientPrintFlag(string strOutPatrecipeId, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_outpatientrecipe set medwinprinted_int = 1 where outpatrecipeid_chr = ? and hjalririaid_chr = ?",
                strOutPatrecipeId, p_strHjalririaID);
        }

        /// <summary>
        /// 锁定（"0"）或解锁（其它）处方
        /// </summary>
        [AutoComplete]
        public long m_lnglockPrescription(string strAllowprtflag, string strOutPatrecipeId, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_outpatientrecipe set allowprtflag_int = ? where outpatrecipeid_chr = ? and hjalririaid_chr = ?",
                strAllowprtflag == "0" ? 0m : 1m, strOutPatrecipeId, p_strHjalririaID);
        }

        /// <summary>
        /// 窗口暂停（1）或恢复（0）
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateMedStoreWindowPauseFlag(int m_intFlag, string m_strWindowid, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_bse_medstorewin set pauseflag_int = ? where windowid_chr = ? and hjalririaid_chr = ?",
                (decimal)m_intFlag, m_strWindowid, p_strHjalririaID);
        }

        /// <summary>
        /// 作废没有明细的处方（处方状态 -1，它的发药退出队列）
        /// </summary>
        [AutoComplete]
        public long m_lngSetNullityData(IPrincipal p_objPrincipal, string strID, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_outpatientrecipe set pstauts_int = -1 where outpatrecipeid_chr = ? and hjalririaid_chr = ?", strID, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_recipesend set orgpstatus_int = pstatus_int, pstatus_int = -1
                                                       where sid_int in (select e.sid_int from t_opr_recipesendentry e where e.outpatrecipeid_chr = ? and e.hjalririaid_chr = ?)
                                                         and hjalririaid_chr = ? and pstatus_int in (1, 2)", strID, p_strHjalririaID, p_strHjalririaID);
        }

        /// <summary>
        /// 挂起（0）或恢复（1）一次发药
        /// </summary>
        [AutoComplete]
        public long m_lngHangupRecipe(int p_intHangupType, int p_intSID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_recipesend set hangup_int = ? where sid_int = ? and hjalririaid_chr = ?",
                p_intHangupType == 0 ? 1m : 0m, (decimal)p_intSID, p_strHjalririaID);
        }

        /// <summary>
        /// 退药: 记下退药单（t_opr_returnmed，状态 1）与各行退的数量；发药时已扣库（扣库方式 1）的，退的数量回到库存明细的批次
        /// </summary>
        [AutoComplete]
        public long m_lngAddReturnMedInfo(IPrincipal p_objPrincipal, string p_strMedStoreId, clsReutrnMed m_objMainVo, List<clsReutrnMedEntry> m_objDetailList, string p_strSubtractMode,
            enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_returnmed (hjalririaid_chr, outpatrecipeid_chr, status_int, operemp_chr, opertime_dat, returnreason_vchr, drugstoreid_chr)
                                                              values (?, ?, 1, ?, sysdate, ?, ?)",
                p_strHjalririaID, m_objMainVo.m_strOUTPATRECIPEID_CHR, m_objMainVo.m_strOPEREMP_CHR ?? string.Empty, m_objMainVo.m_strReturnReason ?? string.Empty, p_strMedStoreId);
            if (lngRes <= 0)
                return lngRes;
            foreach (clsReutrnMedEntry objEntry in m_objDetailList ?? new List<clsReutrnMedEntry>())
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_returnmed_entry (hjalririaid_chr, outpatrecipeid_chr, itemid_chr, itemname_vchr, price_dec, billrowno_int, orgamout_dec, retamout_dec)
                                                             values (?, ?, ?, ?, ?, ?, ?, ?)",
                    p_strHjalririaID, m_objMainVo.m_strOUTPATRECIPEID_CHR, objEntry.m_strITEMID_CHR, objEntry.m_strITEMNAME_VCHR, (decimal)objEntry.PRICE_DEC,
                    (decimal)objEntry.BILLROWNO_INT, (decimal)objEntry.ORGAMOUT_DEC, (decimal)objEntry.RETAMOUT_DEC);
                if (lngRes <= 0)
                    return lngRes;
                if (p_strSubtractMode == "1")
                {
                    lngRes = m_lngMoveStock(p_strMedStoreId, objEntry, 1, p_strHjalririaID);
                    if (lngRes <= 0)
                        return lngRes;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 回滚退药: 处方的退药单作废（状态 0），已回库的数量再出库
        /// </summary>
        [AutoComplete]
        public long m_lngRollBackReturnMedInfo(IPrincipal p_objPrincipal, string p_strMedStoreId, string m_strOperatorid, List<clsReutrnMedEntry> m_objDetailList, string p_strSubtractMode,
            string p_strHjalririaID, out string p_strExcp, enmHjalriria p_enmHjalriria)
        {
            p_strExcp = string.Empty;
            if (m_objDetailList == null || m_objDetailList.Count == 0)
                return 0;
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_returnmed set status_int = 0, operemp_chr = ?, opertime_dat = sysdate
                                                              where outpatrecipeid_chr = ? and drugstoreid_chr = ? and hjalririaid_chr = ? and status_int = 1",
                out lngAffected, m_strOperatorid ?? string.Empty, m_objDetailList[0].m_strOUTPATRECIPEID_CHR, p_strMedStoreId, p_strHjalririaID);
            if (lngRes <= 0 || lngAffected <= 0)
            {
                p_strExcp = "没有可回滚的退药";
                return -1;
            }
            if (p_strSubtractMode == "1")
            {
                foreach (clsReutrnMedEntry objEntry in m_objDetailList)
                {
                    lngRes = m_lngMoveStock(p_strMedStoreId, objEntry, -1, p_strHjalririaID);
                    if (lngRes <= 0)
                        return lngRes;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 退药的数量回到（p_intSign 1）或离开（-1）药房里处方扣的那个批次
        /// </summary>
        private static long m_lngMoveStock(string p_strMedStoreId, clsReutrnMedEntry p_objEntry, int p_intSign, string p_strHjalririaID)
        {
            decimal decQty = p_intSign * (decimal)p_objEntry.RETAMOUT_DEC;
            return clsParameterSqlTool.s_lngExecute(@"update t_ds_storage_detail set oprealgross_int = oprealgross_int + ?, opavailablegross_num = opavailablegross_num + ?
                                                       where seriesid_int = (select max(d.medseriesid_int) from t_opr_recipededuct d
                                                                              where d.outpatrecipeid_chr = ? and d.drugstoreid_chr = ? and d.hjalririaid_chr = ?
                                                                                and d.medicineid_chr = (select ci.itemsrcid_vchr from t_bse_chargeitem ci where ci.itemid_chr = ? and ci.hjalririaid_chr = ?))
                                                         and drugstoreid_chr = ? and hjalririaid_chr = ?",
                decQty, decQty, p_objEntry.m_strOUTPATRECIPEID_CHR, p_strMedStoreId, p_strHjalririaID, p_objEntry.m_strITEMID_CHR, p_strHjalririaID, p_strMedStoreId, p_strHjalririaID);
        }

        /// <summary>
        /// 设登录人的一键发药人（F 键序号 p_intSeqNO）
        /// </summary>
        [AutoComplete]
        public long m_lngSaveOneKeySendMedicine(string p_strLoginID, string p_strSendID, string p_strSendNo, string p_strSendName, string p_strSendKey, int p_intSeqNO, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_onekeysendmedicine where loginid_chr = ? and send_seqno_int = ? and hjalririaid_chr = ?",
                p_strLoginID, (decimal)p_intSeqNO, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_onekeysendmedicine (loginid_chr, send_seqno_int, hjalririaid_chr, sendmed_empid_vchr, sendmed_empno_vchr, sendmed_empname_vchr)
                                                       values (?, ?, ?, ?, ?, ?)", p_strLoginID, (decimal)p_intSeqNO, p_strHjalririaID, p_strSendID, p_strSendNo, p_strSendName);
        }

        /// <summary>
        /// 取消登录人的一个一键发药人
        /// </summary>
        [AutoComplete]
        public long m_lngCancelOneKeyDefaultSetting(string p_strLoginID, string p_strSendID, int p_intSeqNO, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_opr_onekeysendmedicine where loginid_chr = ? and send_seqno_int = ? and hjalririaid_chr = ?",
                p_strLoginID, (decimal)p_intSeqNO, p_strHjalririaID);
        }

        /// <summary>
        /// 记下发出（或退回）药品的追溯码（p_datSource 的列：outpatrecipeid_chr、itemid_chr、tracecode_vchr）
        /// </summary>
        [AutoComplete]
        public long m_lngAddZSMSale2(DataTable p_datSource, bool p_isRefund, string p_strHjalririaID)
        {
            long lngRes = 1;
            if (p_datSource == null)
                return lngRes;
            foreach (DataRow dr in p_datSource.Rows)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_tracecodesale (hjalririaid_chr, outpatrecipeid_chr, itemid_chr, tracecode_vchr, refund_int, recorddate_dat)
                                                             values (?, ?, ?, ?, ?, sysdate)", p_strHjalririaID,
                    s_strColumn(dr, "outpatrecipeid_chr"), s_strColumn(dr, "itemid_chr"), s_strColumn(dr, "tracecode_vchr"), p_isRefund ? 1m : 0m);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }

        private static string s_strColumn(DataRow p_dr, string p_strColumn)
        {
            return p_dr.Table.Columns.Contains(p_strColumn) ? p_dr[p_strColumn].ToString().Trim() : string.Empty;
        }
    }
}
