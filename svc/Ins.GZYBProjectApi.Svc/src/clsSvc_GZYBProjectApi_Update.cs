using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ins.GDTraceCode.Svc;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;

namespace jalmeDor.Ins.GZYBProjectApi.Svc
{
    /// <summary>
    /// 国家医保接口中间件更新(188 Inf_clsInsGZYBUpdate): 国家标准编码对照、交易日志、参保地区划
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public partial class clsSvc_GZYBProjectApi_Update : clsSvc_GDTraceCodeBase
    {
        public clsSvc_GZYBProjectApi_Update()
            : base()
        {
            this.strObjectName = "clsSvc_GZYBProjectApi_Update";
        }

        /// <summary>
        /// 保存人员国家标准编码对照(先删后插)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveEmpNationalData(string p_strEmpID, string p_strNationalCode, string p_strNationalName, string p_strHjalririaID)
        {
            long lngRes = m_lngExecute("delete from t_ins_gzyb_empnational where empid_chr = ? and hjalririaid_chr = ?", p_strEmpID, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return m_lngExecute("insert into t_ins_gzyb_empnational (empid_chr, hjalririaid_chr, nationalcode_chr, nationalname_chr) values (?, ?, ?, ?)",
                p_strEmpID, p_strHjalririaID, p_strNationalCode, p_strNationalName);
        }

        /// <summary>
        /// 保存科室国家标准编码对照(先删后插)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveDeptEmpNationalData(string p_strDeptID, string p_strNationalCode, string p_strNationalName, string p_strHjalririaID)
        {
            long lngRes = m_lngExecute("delete from t_ins_gzyb_deptnational where deptid_chr = ? and hjalririaid_chr = ?", p_strDeptID, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return m_lngExecute("insert into t_ins_gzyb_deptnational (deptid_chr, hjalririaid_chr, nationalcode_chr, nationalname_chr) values (?, ?, ?, ?)",
                p_strDeptID, p_strHjalririaID, p_strNationalCode, p_strNationalName);
        }

        /// <summary>
        /// 记录一次接口交易(交易号、地址、报文ID、说明、机器名/MAC/IP)
        /// </summary>
        [AutoComplete]
        public long m_mthSaveHttpLog(string p_strInfno, string p_strUrl, string p_strMsgID, string p_strLabel, string p_strHostName, string p_strHostMac, string p_strHostIp, string p_strHjalririaID)
        {
            return m_lngExecute(@"insert into t_ins_gzyb_httplog (infno_vchr, url_vchr, msgid_vchr, label_vchr, hostname_vchr, hostmac_vchr, hostip_vchr, hjalririaid_chr, log_dat)
                                  values (?, ?, ?, ?, ?, ?, ?, ?, sysdate)",
                p_strInfno, p_strUrl, p_strMsgID, p_strLabel, p_strHostName, p_strHostMac, p_strHostIp, p_strHjalririaID);
        }

        /// <summary>
        /// 按身份证号记下参保地医保区划(先删后插)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePatientInsuplcAdmdvsByIdcard(string p_strIDCard, string p_strInsuplcAdmdvs, string p_strHjalririaID)
        {
            long lngRes = m_lngExecute("delete from t_ins_gzyb_psninsuplc where idcard_chr = ? and hjalririaid_chr = ?", p_strIDCard, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return m_lngExecute("insert into t_ins_gzyb_psninsuplc (idcard_chr, hjalririaid_chr, insuplc_admdvs, modify_dat) values (?, ?, ?, sysdate)",
                p_strIDCard, p_strHjalririaID, p_strInsuplcAdmdvs);
        }
            /// <summary>
        /// 住院医保入院登记(2401)成功后记下登记: 主诊断取入院诊断中主诊断标志为 1 的一条
        /// </summary>
        [AutoComplete]
        public long m_lngSaveZYYBRegisterInfo(string p_strRegisterID, string p_strMdtrtID, RequestApi2401_Vo p_objRequest, string p_strInsuplcAdmdvs, string p_strHjalririaID)
        {
            RequestApi2401_mdtrtinfo_Vo info = p_objRequest == null ? null : p_objRequest.mdtrtinfo;
            string strDiagCode = info == null ? null : info.dscg_maindiag_code;
            string strDiagName = info == null ? null : info.dscg_maindiag_name;
            if (p_objRequest != null && p_objRequest.diseinfo != null)
            {
                foreach (RequestApi2401_diseinfo_Vo dise in p_objRequest.diseinfo)
                {
                    if (dise.maindiag_flag == "1")
                    {
                        strDiagCode = dise.diag_code;
                        strDiagName = dise.diag_name;
                        break;
                    }
                }
            }
            return m_lngInsertRegister(p_strRegisterID, p_strMdtrtID, info == null ? null : info.psn_no, info == null ? null : info.insutype,
                info == null ? null : info.med_type, strDiagCode, strDiagName, info == null ? null : info.dise_codg, info == null ? null : info.dise_name,
                info == null ? null : info.ipt_otp_no, p_strInsuplcAdmdvs, p_strHjalririaID);
        }

        /// <summary>
        /// 以门诊挂号(2201)方式办理的住院医保登记
        /// </summary>
        [AutoComplete]
        public long m_lngSaveZYYBRegisterInfo_NORVELIX(string p_strRegisterID, string p_strMdtrtID, string p_strMedType, string p_strICDCode, string p_strICDName, string p_strRecipeID, RequestApi2201_Vo p_objRequest, string p_strHjalririaID)
        {
            RequestApi2201_mdtrtinfo_Vo info = p_objRequest == null ? null : p_objRequest.mdtrtinfo;
            return m_lngInsertRegister(p_strRegisterID, p_strMdtrtID, info == null ? null : info.psn_no, info == null ? null : info.insutype,
                p_strMedType, p_strICDCode, p_strICDName, null, null, p_strRecipeID, null, p_strHjalririaID);
        }

        private long m_lngInsertRegister(string p_strRegisterID, string p_strMdtrtID, string p_strPsnNo, string p_strInsutype, string p_strMedType,
            string p_strDiagCode, string p_strDiagName, string p_strDiseCodg, string p_strDiseName, string p_strRecipeNo, string p_strInsuplcAdmdvs, string p_strHjalririaID)
        {
            return m_lngExecute(@"insert into t_ins_gzyb_register (registerid_chr, jydjh_vchr, hjalririaid_chr, aac001, bka006, aka130, akc193, akc193_dec,
                                         aae011, bka015, recipeno_chr, insuplc_admdvs, pstatus_int, oprecord_dat)
                                  values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, sysdate)",
                p_strRegisterID, p_strMdtrtID, p_strHjalririaID, p_strPsnNo, p_strInsutype, p_strMedType, p_strDiagCode, p_strDiagName,
                p_strDiseCodg, p_strDiseName, p_strRecipeNo, p_strInsuplcAdmdvs);
        }

        /// <summary>
        /// 改登记状态: -1 撤销, 1 入院登记, 2 出院登记, 3 出院结算
        /// </summary>
        [AutoComplete]
        public long m_lngModifyZYYBRegisterStatus(string p_strRegisterID, string p_strMdtrtID, string p_strStatus, string p_strHjalririaID)
        {
            int intStatus;
            int.TryParse(p_strStatus, out intStatus);
            return m_lngExecute("update t_ins_gzyb_register set pstatus_int = ? where registerid_chr = ? and jydjh_vchr = ? and hjalririaid_chr = ?",
                intStatus, p_strRegisterID, p_strMdtrtID, p_strHjalririaID);
        }

        /// <summary>
        /// 记下门诊(1)/住院(2)医保结算(2207 结算结果)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveYBApiChargeInfo(string p_strID, int p_intType, ResponseApi2207_Vo p_objResponse, string p_strInsuplcAdmdvs, string p_strHjalririaID)
        {
            return m_lngInsertCharge(p_strID, p_intType, p_objResponse == null ? null : p_objResponse.setlinfo, p_strInsuplcAdmdvs, p_strHjalririaID);
        }

        /// <summary>
        /// 记下住院医保结算(2304 结算结果)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveYBApiChargeInfo(string p_strID, int p_intType, ResponseApi2304_Vo p_objResponse, string p_strHjalririaID)
        {
            return m_lngInsertCharge(p_strID, p_intType, p_objResponse == null ? null : p_objResponse.setlinfo, null, p_strHjalririaID);
        }

        private long m_lngInsertCharge(string p_strID, int p_intType, ResponseApi2207_setlinfo_Vo p_objSetl, string p_strInsuplcAdmdvs, string p_strHjalririaID)
        {
            if (p_objSetl == null)
                return -1;
            return m_lngExecute(@"insert into t_ins_gzyb_charge (id_chr, type_int, hjalririaid_chr, mdtrt_id, setl_id, psn_no, insuplc_admdvs,
                                         medfee_sumamt, psn_cash_pay, acct_pay, fund_pay_sumamt, setl_time, status_int)
                                  values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1)",
                p_strID, p_intType, p_strHjalririaID, p_objSetl.mdtrt_id, p_objSetl.setl_id, p_objSetl.psn_no, p_strInsuplcAdmdvs,
                p_objSetl.medfee_sumamt, p_objSetl.psn_cash_pay, p_objSetl.acct_pay, p_objSetl.fund_pay_sumamt, p_objSetl.setl_time);
        }

        /// <summary>
        /// 撤销结算: 该单据该就诊的医保结算记录作废
        /// </summary>
        [AutoComplete]
        public long m_mthUpdateCancelCharge(string p_strRecipeID, string p_strMdtrtID, string p_strHjalririaID)
        {
            return m_lngExecute("update t_ins_gzyb_charge set status_int = 0 where id_chr = ? and mdtrt_id = ? and hjalririaid_chr = ?",
                p_strRecipeID, p_strMdtrtID, p_strHjalririaID);
        }
    }
}
