using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;

namespace jalmeDor.Ins.GZYBProjectApi.Svc
{
    /// <summary>
    /// 国家医保更新的其余部分: 病案/电子病历上传标志(t_ins_gzyb_emrupload), 结算清单上传(t_ins_gzyb_setlupload), 上传日志(t_ins_gzyb_uploadlog),
    /// 登记信息变更, 住院费用上传标志与处方的医保流水号
    /// </summary>
    public partial class clsSvc_GZYBProjectApi_Update
    {
        /// <summary>
        /// 病案首页(0)或电子病历(1)上传标志
        /// </summary>
        [AutoComplete]
        public long m_lngModifyEmrUploadStatus(string p_strMdtrtID, int p_intEmrType, int p_intStatus, string p_strHjalririaID)
        {
            long lngRes = m_lngExecute("delete from t_ins_gzyb_emrupload where mdtrt_id = ? and emrtype_int = ? and hjalririaid_chr = ?", p_strMdtrtID, p_intEmrType, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return m_lngExecute("insert into t_ins_gzyb_emrupload (mdtrt_id, emrtype_int, status_int, upload_dat, hjalririaid_chr) values (?, ?, ?, ?, ?)",
                                p_strMdtrtID, p_intEmrType, p_intStatus, DateTime.Now, p_strHjalririaID);
        }

        /// <summary>
        /// 入院登记信息变更(2403)后: 险种、医疗类别、主诊断与病种
        /// </summary>
        [AutoComplete]
        public long m_lngModifyZYYBRegisterInfo(string p_strRegisterID, RequestApi2403_Vo p_objRequest, string p_strHjalririaID)
        {
            RequestApi2403_mdtrtinfo_Vo info = p_objRequest.mdtrtinfo;
            return m_lngExecute(@"update t_ins_gzyb_register set bka006 = nvl(?, bka006), aka130 = nvl(?, aka130), akc193 = nvl(?, akc193), akc193_dec = nvl(?, akc193_dec),
                                         aae011 = nvl(?, aae011), bka015 = nvl(?, bka015)
                                   where registerid_chr = ? and jydjh_vchr = ? and hjalririaid_chr = ?",
                                info.insutype, info.med_type, info.dscg_maindiag_code, info.dscg_maindiag_name, info.dise_codg, info.dise_name,
                                p_strRegisterID, info.mdtrt_id, p_strHjalririaID);
        }

        /// <summary>
        /// 费用明细上传(2301)返回: 各明细(feedetl_sn 为住院费用ID)置已上传
        /// </summary>
        [AutoComplete]
        public long m_lngSaveChargeItem(string p_strRegisterID, string p_strMdtrtID, List<ResponseApi2301_result_Vo> p_lstResult, string p_strHjalririaID)
        {
            List<string> lstSerial = new List<string>();
            foreach (ResponseApi2301_result_Vo objResult in p_lstResult)
                lstSerial.Add(objResult.feedetl_sn);
            return m_lngUpdatePChargeSendflag(p_strRegisterID, lstSerial, 1, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngUpdatePChargeSendflag(string p_strRegisterID, List<string> p_lstSerial, int p_intSendFlag, string p_strHjalririaID)
        {
            if (p_lstSerial == null || p_lstSerial.Count == 0)
                return 1;
            List<object> lstParam = new List<object>(new object[] { p_intSendFlag, p_strRegisterID, p_strHjalririaID });
            return m_lngExecute("update t_opr_bih_patientcharge set sendflag_int = ? where registerid_chr = ? and hjalririaid_chr = ? and pchargeid_chr in ("
                                + m_strInList(p_lstSerial, lstParam) + ")", lstParam.ToArray());
        }

        /// <summary>
        /// 撤销上传(2302): 住院费用全部置未上传
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePChargeNoSend(string p_strRegisterID, string p_strHjalririaID)
        {
            return m_lngExecute("update t_opr_bih_patientcharge set sendflag_int = 0 where registerid_chr = ? and hjalririaid_chr = ?", p_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 门诊处方的医保流水号与个人编号
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateRecipeInsSerialNO(string p_strRecipeID, string p_strSerialNO, string p_strIndiID, string p_strHjalririaID)
        {
            long lngRes = m_lngExecute("delete from t_ins_gzyb_recipeserial where outpatrecipeid_chr = ? and hjalririaid_chr = ?", p_strRecipeID, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return m_lngExecute("insert into t_ins_gzyb_recipeserial (outpatrecipeid_chr, serialno_vchr, indiid_vchr, modify_dat, hjalririaid_chr) values (?, ?, ?, ?, ?)",
                                p_strRecipeID, p_strSerialNO, p_strIndiID, DateTime.Now, p_strHjalririaID);
        }

        /// <summary>
        /// 结算清单(4101)上传结果
        /// </summary>
        [AutoComplete]
        public long m_lngSaveUploadStatus4101(string p_strSetlID, string p_strMdtrtID, string p_strUploadStatus, string p_strSetlListID, string p_strErrMsg, string p_strHjalririaID)
        {
            long lngRes = m_lngExecute("delete from t_ins_gzyb_setlupload where setl_id = ? and hjalririaid_chr = ?", p_strSetlID, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return m_lngExecute(@"insert into t_ins_gzyb_setlupload (setl_id, mdtrt_id, status_vchr, setl_list_id, errmsg_vchr, upload_dat, hjalririaid_chr)
                                  values (?, ?, ?, ?, ?, ?, ?)", p_strSetlID, p_strMdtrtID, p_strUploadStatus, p_strSetlListID, p_strErrMsg, DateTime.Now, p_strHjalririaID);
        }

        /// <summary>
        /// 自动上传日志(类型、业务键、状态、门诊/住院)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveUploadLog(InsUploadLog_Vo p_objLog, string p_strHjalririaID)
        {
            return m_lngExecute("insert into t_ins_gzyb_uploadlog (type_vchr, key_vchr, status_int, mzzy_int, log_dat, hjalririaid_chr) values (?, ?, ?, ?, ?, ?)",
                                p_objLog.Type, p_objLog.Key, p_objLog.Status, p_objLog.MZZY, DateTime.Now, p_strHjalririaID);
        }
    }
}
