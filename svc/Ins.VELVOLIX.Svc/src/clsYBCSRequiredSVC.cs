using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ins.GDTraceCode.Svc;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.VELVOLIX.Svc
{
    /// <summary>
    /// 东莞医保更新(178 Inf_clsYBCSRequiredSVC): 本地医保登记(t_ins_dgcs_zydj, status_int 1 登记 2 出院 3 结算 -1 撤销)、结算(t_ins_dgcs_charge,
    /// mzzy_chr 1 门诊 2 住院, status_int 1 有效 0 已退)、已上传费用(t_ins_dgcs_zyxmcs)、经办人注册、病案首页对照与上传标志
    /// </summary>
    [Transaction(TransactionOption.Required)]
    public class clsYBCSRequiredSVC : clsSvc_GDTraceCodeBase
    {
        public clsYBCSRequiredSVC()
            : base()
        {
            this.strObjectName = "clsYBCSRequiredSVC";
        }

        #region 登记
        /// <summary>
        /// 医保入院登记成功后记入本地
        /// </summary>
        [AutoComplete]
        public long m_lngSaveYBZYRegInfo(string strRegID, string strJzjlh, clsDGZydj_VO objDgmzjsfhVo, string strHjalririaID)
        {
            List<string> lstColumn = new List<string>();
            List<object> lstValue = new List<object>();
            m_mthVOColumns(objDgmzjsfhVo, lstColumn, lstValue);
            lstColumn.AddRange(new string[] { "registerid_chr", "jzjlh_vchr", "status_int", "createdate_dat", "hjalririaid_chr" });
            lstValue.AddRange(new object[] { strRegID, strJzjlh, 1, DateTime.Now, strHjalririaID });
            return m_lngInsert("t_ins_dgcs_zydj", lstColumn, lstValue);
        }

        /// <summary>
        /// 修改登记(医保已受理): 登记资料与顺序号
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateYBZYRegInfo(string strRegID, clsDGZydj_VO objDgzydjVo, clsDGExtra_VO objDgextraVo, string strHjalririaID)
        {
            List<string> lstColumn = new List<string>();
            List<object> lstValue = new List<object>();
            m_mthVOColumns(objDgzydjVo, lstColumn, lstValue);
            List<string> lstSet = new List<string>();
            foreach (string strColumn in lstColumn)
                lstSet.Add(strColumn + " = ?");
            lstValue.Add(objDgextraVo == null ? null : objDgextraVo.SDYWH);
            lstValue.Add(strRegID);
            lstValue.Add(objDgextraVo == null ? null : objDgextraVo.JZJLH);
            lstValue.Add(strHjalririaID);
            return m_lngExecute("update t_ins_dgcs_zydj set " + string.Join(", ", lstSet.ToArray()) + @", sdywh_vchr = nvl(?, sdywh_vchr)
                                  where registerid_chr = ? and jzjlh_vchr = nvl(?, jzjlh_vchr) and hjalririaid_chr = ? and status_int <> -1", lstValue.ToArray());
        }

        /// <summary>
        /// 登记状态(strStatusFlag)与结算顺序号
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateYBRegisterStatusZY(string strRegID, string strStatusFlag, string strHjalririaID, string strJSSXH, string strJZJLH)
        {
            return m_lngExecute(@"update t_ins_dgcs_zydj set status_int = to_number(?), jssxh_vchr = nvl(?, jssxh_vchr)
                                   where registerid_chr = ? and (coalesce(?, '') = '' or jzjlh_vchr = ?) and hjalririaid_chr = ? and status_int <> -1",
                                strStatusFlag, string.IsNullOrEmpty(strJSSXH) ? null : strJSSXH, strRegID, string.IsNullOrEmpty(strJZJLH) ? null : strJZJLH,
                                string.IsNullOrEmpty(strJZJLH) ? null : strJZJLH, strHjalririaID);
        }

        /// <summary>
        /// 费用上传批号
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateYBRegisterPH(string strRegID, string strPH, string strHjalririaID, string strJZJLH)
        {
            return m_lngExecute("update t_ins_dgcs_zydj set ph_vchr = ? where registerid_chr = ? and jzjlh_vchr = ? and hjalririaid_chr = ? and status_int <> -1",
                                strPH, strRegID, strJZJLH, strHjalririaID);
        }

        /// <summary>
        /// 费用最后上传时间
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateSentRecord(string m_strRegisterid, DateTime dateTime, string strHjalririaID)
        {
            return m_lngExecute("update t_ins_dgcs_zydj set sent_dat = ? where registerid_chr = ? and hjalririaid_chr = ? and status_int <> -1", dateTime, m_strRegisterid, strHjalririaID);
        }

        /// <summary>
        /// 出院登记(2)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateOut(string strRegisterId, string strHjalririaID)
        {
            return m_lngExecute("update t_ins_dgcs_zydj set status_int = 2 where registerid_chr = ? and hjalririaid_chr = ? and status_int = 1", strRegisterId, strHjalririaID);
        }

        /// <summary>
        /// 撤销出院(回到登记 1)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateIN(string strR, string strHjalririaID)
        {
            return m_lngExecute("update t_ins_dgcs_zydj set status_int = 1 where registerid_chr = ? and hjalririaid_chr = ? and status_int = 2", strR, strHjalririaID);
        }

        /// <summary>
        /// 经办人注册
        /// </summary>
        [AutoComplete]
        public long m_lngSaveUserRegister(clsDGYBjbrzc_VO m_clsDGYBjbrzcVo, string strHjalririaID)
        {
            long lngRes = m_lngExecute("delete from t_ins_dgcs_userreg where jbr = ? and hjalririaid_chr = ?", m_clsDGYBjbrzcVo.JBR, strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            List<string> lstColumn = new List<string>();
            List<object> lstValue = new List<object>();
            m_mthVOColumns(m_clsDGYBjbrzcVo, lstColumn, lstValue);
            lstColumn.Add("hjalririaid_chr");
            lstValue.Add(strHjalririaID);
            return m_lngInsert("t_ins_dgcs_userreg", lstColumn, lstValue);
        }

        /// <summary>
        /// 医院登录医保中心: 医院编号与密码核对设置(DGCSZYYB-YYBHZY / DGCSZYYB-PASSWORDZY); 中心本身不在此
        /// </summary>
        [AutoComplete]
        public long m_lngHjalririaUserLogin(string p_strPwd, string p_strYYBH, string strHjalririaID)
        {
            DataTable dtResult;
            long lngRes = m_lngQuery(@"select count(*) from t_sys_config a, t_sys_config b
                                        where a.code_vchr = 'DGCSZYYB-YYBHZY' and a.value_vchr = ? and a.hjalririaid_chr = ?
                                          and b.code_vchr = 'DGCSZYYB-PASSWORDZY' and b.value_vchr = ? and b.hjalririaid_chr = a.hjalririaid_chr", out dtResult,
                                     p_strYYBH, strHjalririaID, p_strPwd);
            if (lngRes <= 0)
                return lngRes;
            return Convert.ToInt32(dtResult.Rows[0][0]) > 0 ? 1 : -1;
        }
        #endregion

        #region 结算
        /// <summary>
        /// 门诊医保结算记入本地(发票号、结算返回的金额)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveYBChargeReturn(string strRegID, string strInvoiceNo, clsDGMzjsfh_VO objDgmzjsfhVo, string strFPinfo, string strHjalririaID)
        {
            return m_lngExecute(@"insert into t_ins_dgcs_charge (registerid_chr, invoiceno_vchr, mzzy_chr, jzjlh_vchr, ylfyze, tczf, grzhzf, xjzf, fpinfo_vchr, status_int, charge_dat, hjalririaid_chr)
                                  values (?, ?, '1', ?, ?, ?, ?, ?, ?, 1, ?, ?)", strRegID, strInvoiceNo, objDgmzjsfhVo.JZJLH, objDgmzjsfhVo.YLFYZE, objDgmzjsfhVo.TCZF,
                                objDgmzjsfhVo.GRZHZF, objDgmzjsfhVo.XJZF, strFPinfo, DateTime.Now, strHjalririaID);
        }

        /// <summary>
        /// 住院医保结算记入本地, 登记为结算(3)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveYBChargeReturnZY(string strRegID, string strInvNo, string strInvoiceInfo, clsDGZyjs_VO objDgzyjsfhVo, string strHjalririaID)
        {
            long lngRes = m_lngExecute(@"insert into t_ins_dgcs_charge (registerid_chr, invoiceno_vchr, mzzy_chr, jzjlh_vchr, sdywh_vchr, cbdtcqbm, fpinfo_vchr, status_int, charge_dat, hjalririaid_chr)
                                         values (?, ?, '2', ?, ?, ?, ?, 1, ?, ?)", strRegID, strInvNo, objDgzyjsfhVo.JZJLH, objDgzyjsfhVo.SDYWH, objDgzyjsfhVo.CBDTCQBM,
                                       strInvoiceInfo, DateTime.Now, strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            return m_lngExecute("update t_ins_dgcs_zydj set status_int = 3 where registerid_chr = ? and jzjlh_vchr = ? and hjalririaid_chr = ? and status_int <> -1",
                                strRegID, objDgzyjsfhVo.JZJLH, strHjalririaID);
        }

        /// <summary>
        /// 住院结算状态(顺序号 strSdywh 的结算: strStatusFlag 1 有效 0 已退)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateYBChargeStatusZY(string strSdywh, string strRegID, string strStatusFlag, string strHjalririaID, string strJZJLH)
        {
            return m_lngExecute(@"update t_ins_dgcs_charge set status_int = to_number(?)
                                   where registerid_chr = ? and jzjlh_vchr = ? and (coalesce(?, '') = '' or sdywh_vchr = ?) and mzzy_chr = '2' and hjalririaid_chr = ?",
                                strStatusFlag, strRegID, strJZJLH, string.IsNullOrEmpty(strSdywh) ? null : strSdywh, string.IsNullOrEmpty(strSdywh) ? null : strSdywh, strHjalririaID);
        }

        /// <summary>
        /// 医保退费后: 发票的结算作废(0)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCSYBChargeCancel(clsDGExtra_VO objDgextraVo, string strMZorZY, string strHjalririaID)
        {
            return m_lngExecute("update t_ins_dgcs_charge set status_int = 0 where invoiceno_vchr = ? and mzzy_chr = ? and hjalririaid_chr = ? and status_int = 1",
                                objDgextraVo.FPHM, strMZorZY, strHjalririaID);
        }

        /// <summary>
        /// 医保退费记录交易号(结算记录记下退费的顺序号)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCSYBChargeInfo(clsDGExtra_VO objDgextraVo, string strMZorZY, string strHjalririaID)
        {
            return m_lngExecute("update t_ins_dgcs_charge set sdywh_vchr = nvl(?, sdywh_vchr), jzjlh_vchr = nvl(?, jzjlh_vchr) where invoiceno_vchr = ? and mzzy_chr = ? and hjalririaid_chr = ?",
                                objDgextraVo.SDYWH, objDgextraVo.JZJLH, objDgextraVo.FPHM, strMZorZY, strHjalririaID);
        }
        #endregion

        #region 费用上传
        /// <summary>
        /// 已上传的住院费用明细记入本地(同一处方项目唯一号的旧记录换为新记录)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateDgzyxmcs(string strRegisterId, List<clsDGZyxmcs_VO> lstDgzyxmcsVo, Dictionary<string, clsDGZyxmcs_VO> dicRefundRecord, string strHjalririaID)
        {
            long lngRes = 1;
            foreach (clsDGZyxmcs_VO objVO in lstDgzyxmcsVo)
            {
                lngRes = m_lngExecute("delete from t_ins_dgcs_zyxmcs where registerid_chr = ? and xmxh = ? and hjalririaid_chr = ?", strRegisterId, objVO.XMXH, strHjalririaID);
                if (lngRes < 0)
                    return lngRes;
                List<string> lstColumn = new List<string>();
                List<object> lstValue = new List<object>();
                m_mthVOColumns(objVO, lstColumn, lstValue, true);
                lstColumn.AddRange(new string[] { "registerid_chr", "send_dat", "hjalririaid_chr" });
                lstValue.AddRange(new object[] { strRegisterId, DateTime.Now, strHjalririaID });
                lngRes = m_lngInsert("t_ins_dgcs_zyxmcs", lstColumn, lstValue);
                if (lngRes < 0)
                    return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 撤销上传: 清除住院的已上传费用明细
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateDgzyxmcs(string strRegID, string strHjalririaID)
        {
            return m_lngExecute("delete from t_ins_dgcs_zyxmcs where registerid_chr = ? and hjalririaid_chr = ?", strRegID, strHjalririaID);
        }

        /// <summary>
        /// 费用已上传(sendflag_int 1)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateXMXH(string strRegisterId, string strPChargeID, string strHjalririaId)
        {
            return m_lngExecute("update t_opr_bih_patientcharge set sendflag_int = 1 where registerid_chr = ? and pchargeid_chr = ? and hjalririaid_chr = ?",
                                strRegisterId, strPChargeID, strHjalririaId);
        }
        #endregion

        #region 病案首页
        [AutoComplete]
        public long m_lngSaveCorrespondingItem(string strDicType, string strElementId, string strHjalririaId)
        {
            return m_lngSaveCorrespondingItemPub(string.Empty, strDicType, strElementId, strHjalririaId);
        }

        /// <summary>
        /// 字典项(分类 p_strCaseType, 编码 strDicType)对照到一个文书元素
        /// </summary>
        [AutoComplete]
        public long m_lngSaveCorrespondingItemPub(string p_strCaseType, string strDicType, string strElementId, string strHjalririaId)
        {
            long lngRes = m_lngCancelCorrespondingItemPub(p_strCaseType, strDicType, strHjalririaId);
            if (lngRes < 0)
                return lngRes;
            return m_lngExecute("insert into t_ins_dgcs_relation (casetype_chr, code_vchr, elementid_vchr, hjalririaid_chr, modify_dat) values (?, ?, ?, ?, ?)",
                                p_strCaseType ?? "", strDicType, strElementId, strHjalririaId, DateTime.Now);
        }

        [AutoComplete]
        public long m_lngCancelCorrespondingItem(string strDicType, string strHjalririaId)
        {
            return m_lngCancelCorrespondingItemPub(string.Empty, strDicType, strHjalririaId);
        }

        [AutoComplete]
        public long m_lngCancelCorrespondingItemPub(string p_strCaseType, string strDicType, string strHjalririaId)
        {
            return m_lngExecute("delete from t_ins_dgcs_relation where coalesce(casetype_chr, '') = coalesce(?, '') and code_vchr = ? and hjalririaid_chr = ?", p_strCaseType ?? "", strDicType, strHjalririaId);
        }

        /// <summary>
        /// 病案首页已上传(isUpdate 为修改上传)
        /// </summary>
        [AutoComplete]
        public long m_lngModifyFirstPageUpdate(string strRegisterId, string strJzjlh, string strHjalririaId, bool isUpdate)
        {
            long lngRes = m_lngExecute("delete from t_ins_dgcs_fpupload where registerid_chr = ? and jzjlh_vchr = ? and hjalririaid_chr = ?", strRegisterId, strJzjlh, strHjalririaId);
            if (lngRes < 0)
                return lngRes;
            return m_lngExecute("insert into t_ins_dgcs_fpupload (registerid_chr, jzjlh_vchr, status_int, isupdate_int, upload_dat, hjalririaid_chr) values (?, ?, 1, ?, ?, ?)",
                                strRegisterId, strJzjlh, isUpdate ? 1 : 0, DateTime.Now, strHjalririaId);
        }
        #endregion
    }
}
