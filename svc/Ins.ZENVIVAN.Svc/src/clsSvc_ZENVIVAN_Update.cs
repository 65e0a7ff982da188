using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ins.ZENVIVAN.Svc
{
    /// <summary>
    /// 沈阳医保中间层更新(181 Inf_clsSvc_ZENVIVAN_Update): 本地入院/出院登记(t_ins_sydyb_register)、结算(t_ins_sydyb_charge)、费用上传记录
    /// (t_ins_sydyb_uploadfee)、月度申报(t_ins_sydyb_monthreport)、门诊票据号与交易日志. 医保中心的应答表整行以 XML 存入 content_txt, 读回时还原其各列.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    public class clsSvc_ZENVIVAN_Update : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        public clsSvc_ZENVIVAN_Update()
        {
        }

        internal static string s_strValue(DataTable p_dt, string p_strColumn)
        {
            return p_dt != null && p_dt.Rows.Count > 0 && p_dt.Columns.Contains(p_strColumn) ? p_dt.Rows[0][p_strColumn].ToString() : null;
        }

        internal static object s_objMoney(DataTable p_dt, string p_strColumn)
        {
            decimal dec;
            return decimal.TryParse(s_strValue(p_dt, p_strColumn), out dec) ? (object)dec : null;
        }

        #region 登记
        /// <summary>
        /// 医保入院登记(0212)成功后记入本地: dt 为医保应答(ykc700 就诊登记号, aac003 姓名, aac002/aac043/aac044 ...)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveTheRegistration(string cbdname, string ryks, string zyyy, string bzlx, string ksname, DataTable dt, string regiserid, string hjalririaid)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_ins_sydyb_register (registerid_chr, ykc700, hjalririaid_chr, inpatientid_chr, aac003, aab299, aab301,
                                                            aac002, aac043, aac044, status_int, oprecord_dat, cbdname_vchr, ryks_chr, zyyy_vchr, bzlx_chr, ksname_vchr,
                                                            dischargtype_int, content_txt)
                                                      values (?, ?, ?, (select inpatientid_chr from t_opr_bih_register where registerid_chr = ? and hjalririaid_chr = ?),
                                                              ?, ?, ?, ?, ?, ?, 1, ?, ?, ?, ?, ?, ?, 0, ?)",
                                                    regiserid, s_strValue(dt, "ykc700"), hjalririaid, regiserid, hjalririaid, s_strValue(dt, "aac003"),
                                                    s_strValue(dt, "aab299"), s_strValue(dt, "aab301"), s_strValue(dt, "aac002"), s_strValue(dt, "aac043"), s_strValue(dt, "aac044"),
                                                    DateTime.Now, cbdname, ryks, zyyy, bzlx, ksname, jalmeDor.Ins.GDTraceCode.Svc.clsSvc_GDTraceCodeBase.s_strRowXml(dt));
        }

        /// <summary>
        /// 撤销入院登记(-1)
        /// </summary>
        [AutoComplete]
        public long m_lngCancelYBReg(string p_strRegisterID, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute("update t_ins_sydyb_register set status_int = -1 where registerid_chr = ? and hjalririaid_chr = ? and status_int <> -1",
                                                    p_strRegisterID, p_strHjalririaId);
        }

        /// <summary>
        /// 出院登记(0215): 出院交易号、出院科室、出院诊断与其编码; 出院类型 1
        /// </summary>
        [AutoComplete]
        public long m_lngYBCYReg(string registerid, string outtransid, string akf002, string akc185, string akc196)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_ins_sydyb_register set outtransid_vchr = ?, akf002 = ?, akc185 = ?, akc196 = ?, dischargtype_int = 1
                                                       where registerid_chr = ? and status_int <> -1", outtransid, akf002, akc185, akc196, registerid);
        }

        /// <summary>
        /// 撤销出院登记: 出院类型回到 0
        /// </summary>
        [AutoComplete]
        public long m_lngCancelYBCYReg(string RegisterID, string otansid)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_ins_sydyb_register set outtransid_vchr = null, dischargtype_int = 0
                                                       where registerid_chr = ? and outtransid_vchr = ? and status_int <> -1", RegisterID, otansid);
        }
        #endregion

        #region 结算与费用上传
        /// <summary>
        /// 住院结算(0304)应答记入本地结算(ykc618/aaz216 结算交易ID, akc264 总额, ykc624/ykc630/ykc635 支付, transid)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveYBCharge(string p_strRegisteId, string p_strInvono, DataTable p_dtInpPayVO, string p_strHjalririaID)
        {
            string strYkc618 = s_strValue(p_dtInpPayVO, "ykc618") ?? s_strValue(p_dtInpPayVO, "aaz216");
            return clsParameterSqlTool.s_lngExecute(@"insert into t_ins_sydyb_charge (registerid_chr, ykc618, hjalririaid_chr, inpatientid_chr, ykc700, aac003, aab301, aac002,
                                                            aac043, aac044, akc194, yzz021, akc264, ykc624, ykc630, ykc635, invono_vchr, status_int, transid_vchr, content_txt)
                                                      select g.registerid_chr, ?, g.hjalririaid_chr, g.inpatientid_chr, g.ykc700, g.aac003, g.aab301, g.aac002, g.aac043, g.aac044,
                                                             ?, ?, ?, ?, ?, ?, ?, 1, ?, ?
                                                        from t_ins_sydyb_register g
                                                       where g.registerid_chr = ? and g.hjalririaid_chr = ? and g.status_int <> -1",
                                                    strYkc618, DateTime.Now, s_strValue(p_dtInpPayVO, "yzz021"), s_objMoney(p_dtInpPayVO, "akc264"),
                                                    s_objMoney(p_dtInpPayVO, "ykc624"), s_objMoney(p_dtInpPayVO, "ykc630"), s_objMoney(p_dtInpPayVO, "ykc635"), p_strInvono,
                                                    s_strValue(p_dtInpPayVO, "transid"), jalmeDor.Ins.GDTraceCode.Svc.clsSvc_GDTraceCodeBase.s_strRowXml(p_dtInpPayVO), p_strRegisteId, p_strHjalririaID);
        }

        /// <summary>
        /// 撤销结算: 该住院的有效结算作废(0)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateYBCharge(string p_strRegisteId, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute("update t_ins_sydyb_charge set status_int = 0 where registerid_chr = ? and hjalririaid_chr = ? and status_int = 1",
                                                    p_strRegisteId, p_strHjalririaId);
        }

        /// <summary>
        /// 费用上传(0301)成功: 交易号与应答
        /// </summary>
        [AutoComplete]
        public long m_lngYBSaveUploadFee(string p_strRegisterID, string p_strTransid, string p_strHjalririaId, DataTable p_dtyb)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_ins_sydyb_uploadfee (registerid_chr, transid_vchr, status_int, upload_dat, content_txt, hjalririaid_chr)
                                                      values (?, ?, 1, ?, ?, ?)", p_strRegisterID, p_strTransid, DateTime.Now, jalmeDor.Ins.GDTraceCode.Svc.clsSvc_GDTraceCodeBase.s_strRowXml(p_dtyb), p_strHjalririaId);
        }

        /// <summary>
        /// 撤销费用上传
        /// </summary>
        [AutoComplete]
        public long m_lngYBCancelUploadFee(string p_strRegisterid, string p_strTransid, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute("update t_ins_sydyb_uploadfee set status_int = 0 where registerid_chr = ? and transid_vchr = ? and hjalririaid_chr = ?",
                                                    p_strRegisterid, p_strTransid, p_strHjalririaId);
        }
        #endregion

        #region 月报、票据与日志
        /// <summary>
        /// 月度申报(结算年月、区间、险种、申报交易号与应答)
        /// </summary>
        [AutoComplete]
        public long m_lngMonthlYreport(string jsnf, string jsyf, string qsrq, string jzrq, string jsywh, string xzlx, string fzr, string fkr, string tbr, string tbrq,
                                       string sbbs, string type, string strXmlYzz062, string strXmlTransid)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_ins_sydyb_monthreport (jsnf, jsyf, qsrq, jzrq, jsywh, xzlx, fzr, fkr, tbr, tbrq, sbbs, type_chr,
                                                            yzz062, transid_vchr, status_int, create_dat)
                                                      values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?)",
                                                    jsnf, jsyf, qsrq, jzrq, jsywh, xzlx, fzr, fkr, tbr, tbrq, sbbs, type, strXmlYzz062, strXmlTransid, DateTime.Now);
        }

        /// <summary>
        /// 门诊处方的医保票据号
        /// </summary>
        [AutoComplete]
        public long m_lngSaveYbBillNo(string RecipeNo, string BillNO, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_ins_sydyb_billno where recipeno_chr = ? and hjalririaid_chr = ?", RecipeNo, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return clsParameterSqlTool.s_lngExecute("insert into t_ins_sydyb_billno (recipeno_chr, billno_vchr, create_dat, hjalririaid_chr) values (?, ?, ?, ?)",
                                                    RecipeNo, BillNO, DateTime.Now, p_strHjalririaID);
        }

        /// <summary>
        /// 接口交易日志
        /// </summary>
        [AutoComplete]
        public long m_mthSaveHttpLog(string p_strTransNo, string p_strEmpid, string p_strEmpNo, string p_strUrl, string p_data, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_ins_sydyb_httplog (transno_vchr, empid_chr, empno_chr, url_vchr, data_txt, log_dat, hjalririaid_chr)
                                                      values (?, ?, ?, ?, ?, ?, ?)", p_strTransNo, p_strEmpid, p_strEmpNo, p_strUrl, p_data, DateTime.Now, p_strHjalririaId);
        }
        #endregion
    }
}
