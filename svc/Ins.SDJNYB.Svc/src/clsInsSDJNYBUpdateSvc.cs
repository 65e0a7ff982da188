using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ins.GDTraceCode.Svc;
using jalmeDor.Ins.SDJNYB.ValueObject;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.SDJNYB.Svc
{
    /// <summary>
    /// 济南医保保存 (Inf_clsInsSDJNYBUpdate).
    /// </summary>
    public class clsInsSDJNYBUpdateSvc : clsSvc_GDTraceCodeBase
    {
        public clsInsSDJNYBUpdateSvc()
            : base()
        {
            this.strObjectName = "clsInsSDJNYBUpdateSvc";
        }

        /// <summary>
        /// 科室医保备案状态 (1 已上传, 0 未上传).
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateDeptUploadFlag(string p_strDeptId, Int32 p_intUpload, string p_strHjalririaID)
        {
            long lngRes = m_lngExecute(@"delete from t_ins_sdjnyb_deptupload where deptid_chr = ? and hjalririaid_chr = ?", p_strDeptId, p_strHjalririaID);
            if (lngRes < 0)
            {
                return lngRes;
            }
            return m_lngExecute(@"insert into t_ins_sdjnyb_deptupload (deptid_chr, hjalririaid_chr, uploadstatus_int) values (?, ?, ?)", p_strDeptId, p_strHjalririaID, p_intUpload);
        }

        #region 字典与对照
        /// <summary>
        /// 删除本地医保字典(yb_dictionary): 空类别删本院全部
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteYBDictory(string p_strType, string p_strHjalririaID)
        {
            return new jalmeDor.Ins.ExamineAndRemind.Svc.clsSvc_ExamineAndRemind_Update().m_lngDeleteYBDictory(p_strType, p_strHjalririaID);
        }

        /// <summary>
        /// 保存下载的医保字典: 每行 (dmbh, code, content)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveDictory(DataTable dtSource, string p_strHjalririaID)
        {
            return new jalmeDor.Ins.ExamineAndRemind.Svc.clsSvc_ExamineAndRemind_Update().m_lngSaveDictory(dtSource, p_strHjalririaID);
        }

        /// <summary>
        /// 目录自动更新时间(t_sys_config: SDJNYB/AUTOTIME)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveAutoTime(string p_strTime, string p_strHjalririaID)
        {
            long lngRes = m_lngExecute("delete from t_sys_config where type_vchr = 'SDJNYB' and code_vchr = 'AUTOTIME' and hjalririaid_chr = ?", p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return m_lngExecute("insert into t_sys_config (type_vchr, code_vchr, hjalririaid_chr, value_vchr, status_int) values ('SDJNYB', 'AUTOTIME', ?, ?, 1)", p_strHjalririaID, p_strTime);
        }

        /// <summary>
        /// 收费项目上传对照状态(1 已对照)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveMatchItem(Int32 p_intStatus, string p_strItemId, string p_strHjalririaID)
        {
            long lngRes = m_lngExecute("delete from t_ins_sdjnyb_itemmatch where itemid_chr = ? and hjalririaid_chr = ?", p_strItemId, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return m_lngExecute("insert into t_ins_sdjnyb_itemmatch (itemid_chr, status_int, match_dat, hjalririaid_chr) values (?, ?, ?, ?)", p_strItemId, p_intStatus, DateTime.Now, p_strHjalririaID);
        }

        /// <summary>
        /// 诊断/计划生育编码对照: 有则改, 无则加
        /// </summary>
        [AutoComplete]
        public long m_lngSaveICDMatch(Int32 p_intKind, string oraCode, YBMatchItemInfo info, string p_strHjalririaID)
        {
            long lngRes = m_lngDeleteICDMatch(p_intKind, oraCode, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return m_lngAddSaveICDMatch(p_intKind, oraCode, info, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngAddSaveICDMatch(Int32 p_intKind, string oraCode, YBMatchItemInfo info, string p_strHjalririaID)
        {
            return m_lngExecute(@"insert into t_ins_sdjnyb_icdmatch (kind_int, code, name, ybcode, ybname, sybcode, sybname, hjalririaid_chr)
                                  values (?, ?, ?, ?, ?, ?, ?, ?)", p_intKind, oraCode, info.Name, info.YBCode, info.YBName, info.SYBCode, info.SYBName, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteICDMatch(Int32 p_intKind, string oraCode, string p_strHjalririaID)
        {
            return m_lngExecute("delete from t_ins_sdjnyb_icdmatch where kind_int = ? and code = ? and hjalririaid_chr = ?", p_intKind, oraCode, p_strHjalririaID);
        }

        /// <summary>
        /// 医师医保备案状态(1 已上传)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateDotUploadFlag(string p_strEmpId, DataTable DO, int p_intUpload, string p_strHjalririaID)
        {
            long lngRes = m_lngExecute("delete from t_ins_sdjnyb_docupload where empid_chr = ? and hjalririaid_chr = ?", p_strEmpId, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return m_lngExecute("insert into t_ins_sdjnyb_docupload (empid_chr, hjalririaid_chr, uploadstatus_int) values (?, ?, ?)", p_strEmpId, p_strHjalririaID, p_intUpload);
        }
        #endregion

        #region 自付比例
        /// <summary>
        /// 保存下载的目录自付比例: 同类型(type)同项目同起始日期的旧项换为新项
        /// </summary>
        [AutoComplete]
        public long m_lngSaveSDSelfPaymentRatio(List<clsSDSelfPaymentRatio_VO> m_lstSDSelfPaymentRatioVO)
        {
            long lngRes = 1;
            foreach (clsSDSelfPaymentRatio_VO objVO in m_lstSDSelfPaymentRatioVO)
            {
                lngRes = m_lngExecute("delete from t_ins_sdjnyb_selfpayratio where type_chr = ? and yyxmbm = ? and qsrq = ? and hjalririaid_chr = ?",
                                      objVO.type, objVO.yyxmbm, objVO.StartDate, objVO.hjalririaid_chr);
                if (lngRes < 0)
                    return lngRes;
                lngRes = m_lngExecute(@"insert into t_ins_sdjnyb_selfpayratio (yyxmbm, yyxmmc, zfbl, sm, qsrq, zzrq, ylxmbm, gg, dw, ckj, jxm, scqy, cfybz, gmpbz, zxgg,
                                               bzsl, gxsj, ypbz, xzbz, sbjglx, syrylb, type_chr, hjalririaid_chr)
                                       values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                                      objVO.yyxmbm, objVO.yyxmmc, objVO.SelfPayRatio, objVO.sm, objVO.StartDate, objVO.EndDate, objVO.ylxmbm, objVO.gg, objVO.dw, objVO.ckj,
                                      objVO.jxm, objVO.scqy, objVO.cfybz, objVO.gmpbz, objVO.zxgg, objVO.bzsl, objVO.UpdateTime, objVO.ypbz,
                                      string.IsNullOrEmpty(objVO.xzbz) ? null : objVO.xzbz, string.IsNullOrEmpty(objVO.sbjglx) ? null : objVO.sbjglx, objVO.syrylb,
                                      objVO.type, objVO.hjalririaid_chr);
                if (lngRes < 0)
                    return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱/处方项目选定的自付比例: 有则改, 无则加
        /// </summary>
        [AutoComplete]
        public long m_lngInsertOrUpdateSelfPayRatioDetail(string p_strHjalririaID, string orderID, decimal selfPayRatio, string sbjglx, string selfPaySM, Int32 type, string xzbz, string itemid)
        {
            long lngRes = m_lngExecute("delete from t_ins_sdjnyb_selfpaydetail where orderid_chr = ? and itemid_chr = ? and type_int = ? and hjalririaid_chr = ?",
                                       orderID, itemid ?? "", type, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return m_lngExecute(@"insert into t_ins_sdjnyb_selfpaydetail (orderid_chr, itemid_chr, selfpayratio_dec, sbjglx_chr, sfblsm_chr, type_int, xzbz_chr, hjalririaid_chr)
                                  values (?, ?, ?, ?, ?, ?, ?, ?)", orderID, itemid ?? "", selfPayRatio, sbjglx, selfPaySM, type, xzbz, p_strHjalririaID);
        }
        #endregion

        #region 登记与结算
        /// <summary>
        /// 医保入院登记成功后记入本地(status 1 入院登记)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveRegistrd_SD(string p_strHjalririaID, string p_strRegisterId, save_zydj_vo PatientInfoVo, save_zydj_res res, UserSettlementData userData)
        {
            return m_lngExecute(@"insert into t_ins_sdjnyb_register (registerid_chr, zylsh, blh, grbh, kh, xm, xb, p_yltclb, p_xzbz, p_rqlb, p_ksbm, p_jbbm, ryzd,
                                         sbjgbh, qrbz, recordday, status, hjalririaid_chr)
                                  values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?)",
                                p_strRegisterId, res.zylsh, PatientInfoVo.p_blh, PatientInfoVo.p_grbh, PatientInfoVo.p_kh, PatientInfoVo.p_xm, PatientInfoVo.p_xb,
                                PatientInfoVo.p_yltclb, PatientInfoVo.p_xzbz, PatientInfoVo.p_rqlb, PatientInfoVo.p_ksbm, PatientInfoVo.p_jbbm, res.ryzd,
                                userData == null ? null : userData.sbjgbh, res.qrbz, DateTime.Now, p_strHjalririaID);
        }

        /// <summary>
        /// 撤销: p_intStatusNew 0 撤销入院登记(登记作废 -1), 2 撤销出院登记(回到入院登记 1, 出院诊断清空)
        /// </summary>
        [AutoComplete]
        public long m_lngUndoRegistrd_SD(Int32 p_intStatusNew, string p_strRegisterId, string JYDJH, string P_CYZD, string p_strHjalririaID)
        {
            return m_lngExecute(@"update t_ins_sdjnyb_register set status = ?, cyzd = ?
                                   where registerid_chr = ? and zylsh = ? and hjalririaid_chr = ? and status <> -1",
                                p_intStatusNew == 2 ? 1 : -1, string.IsNullOrEmpty(P_CYZD) ? null : P_CYZD, p_strRegisterId, JYDJH, p_strHjalririaID);
        }

        /// <summary>
        /// 结算状态: -1 撤销结算(登记回到出院登记前的状态由医保中心决定, 本地只记结算)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateChargeStatus(Int32 p_intStatusNew, string p_strRegisterId, string JSLSH, string p_strHjalririaID)
        {
            return m_lngExecute("update t_ins_sdjnyb_charge set status_int = ? where (registerid_chr = ? or recipeid_chr = ?) and jshid = ? and hjalririaid_chr = ?",
                                p_intStatusNew, p_strRegisterId, p_strRegisterId, JSLSH, p_strHjalririaID);
        }

        /// <summary>
        /// 住院结算(type 1)记入本地, 登记为医保结算(3)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveZYYBData(string p_strRegisterID, string zylsh, int type, settle_zy_res Res, outhosp_save save, string p_strHjalririaID)
        {
            return m_lngSaveZYCharge(p_strRegisterID, zylsh, type, Res.jshid, Res.fph, Res.brjsrq, Res.zje, Res.brfdje, Res.ybfdje, Res.yyfdje, Res.ylbzje, Res.grzhzf,
                                     Res.tczf, Res.zhzf, save, 3, p_strHjalririaID);
        }

        /// <summary>
        /// 出院结算记入本地, 登记为出院登记(2)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveZYYBData_cy(string p_strRegisterID, string zylsh, int type, outhosp_res Res, outhosp_save save, string p_strHjalririaID)
        {
            return m_lngSaveZYCharge(p_strRegisterID, zylsh, type, Res.jshid, Res.fph, Res.brjsrq, Res.zje, Res.brfdje, Res.ybfdje, Res.yyfdje, Res.ylbzje, Res.grzhzf,
                                     Res.tczf, Res.zhzf, save, 2, p_strHjalririaID);
        }

        private long m_lngSaveZYCharge(string p_strRegisterID, string p_strZylsh, int p_intType, string p_strJshid, string p_strFph, string p_strDate, string p_strZje,
                                       string p_strBrfdje, string p_strYbfdje, string p_strYyfdje, string p_strYlbzje, string p_strGrzhzf, string p_strTczf, string p_strZhzf,
                                       outhosp_save p_objSave, int p_intRegStatus, string p_strHjalririaID)
        {
            long lngRes = m_lngExecute(@"insert into t_ins_sdjnyb_charge (registerid_chr, zylsh, jshid, fph, setlday, zje, brfdje, ybfdje, yyfdje, ylbzje, grzhzf, tczf, zhzf,
                                                type_int, blh, kh, status_int, hjalririaid_chr)
                                         values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?)",
                                       p_strRegisterID, p_strZylsh, p_strJshid, p_strFph, m_dtmParse(p_strDate, DateTime.Now), m_objMoney(p_strZje), m_objMoney(p_strBrfdje),
                                       m_objMoney(p_strYbfdje), m_objMoney(p_strYyfdje), m_objMoney(p_strYlbzje), m_objMoney(p_strGrzhzf), m_objMoney(p_strTczf),
                                       m_objMoney(p_strZhzf), p_intType, p_objSave == null ? null : p_objSave.blh, p_objSave == null ? null : p_objSave.kh, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            return m_lngExecute("update t_ins_sdjnyb_register set status = ?, cyzd = nvl(?, cyzd) where registerid_chr = ? and zylsh = ? and hjalririaid_chr = ? and status <> -1",
                                p_intRegStatus, p_objSave == null ? null : p_objSave.p_cyzd, p_strRegisterID, p_strZylsh, p_strHjalririaID);
        }

        private static object m_objMoney(string p_strValue)
        {
            decimal dec;
            return decimal.TryParse(p_strValue, out dec) ? (object)dec : null;
        }

        /// <summary>
        /// 住院结算(医保返回的结算号、发票号与各项金额)记入本地
        /// </summary>
        [AutoComplete]
        public long m_lngSaveCharge_SD(string p_strHjalririaID, string p_strRegisterId, clsSDJNYBCharge_VO ChargeInfoVo)
        {
            return m_lngSaveZYCharge(p_strRegisterId, null, 1, ChargeInfoVo.p_brjsh, ChargeInfoVo.InvoiceNumber, ChargeInfoVo.SettlementDate, null,
                                     ChargeInfoVo.p_brfdje, ChargeInfoVo.p_ybfdje, ChargeInfoVo.p_yyfdje, ChargeInfoVo.p_ylbzje, ChargeInfoVo.p_grzhzf, null, null, null, 3,
                                     p_strHjalririaID);
        }

        /// <summary>
        /// 门诊医保结算记入本地(recipeid_chr 为处方号, type 0 门诊)
        /// </summary>
        [AutoComplete]
        public long m_lngInsertCityChargeDetail(string p_strHjalririaID, clsJNMZ_patientCharge objBalance, UserSettlementData objInsPatient, settle_mz_res objInsOutCharge, string mzskbz)
        {
            return m_lngExecute(@"insert into t_ins_sdjnyb_charge (recipeid_chr, jshid, fph, setlday, zje, brfdje, ybfdje, yyfdje, ylbzje, grzhzf, tczf, zhzf, type_int, blh, kh,
                                         mzskbz, status_int, hjalririaid_chr)
                                  values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, ?, ?, ?, 1, ?)",
                                objInsPatient.RecipeID, objInsOutCharge.jshid, objInsOutCharge.fph, m_dtmParse(objInsOutCharge.brjsrq, DateTime.Now),
                                m_objMoney(objInsOutCharge.zje), m_objMoney(objInsOutCharge.brfdje), m_objMoney(objInsOutCharge.ybfdje), m_objMoney(objInsOutCharge.yyfdje),
                                m_objMoney(objInsOutCharge.ylbzje), m_objMoney(objInsOutCharge.grzhzf), m_objMoney(objInsOutCharge.tczf), m_objMoney(objInsOutCharge.zhzf),
                                objInsPatient.BLH, objInsPatient.kh, mzskbz, p_strHjalririaID);
        }

        /// <summary>
        /// 住院费用上传标志: 明细上传后为 1(sendflag_int), 记医保费用流水号
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePChargeSendflag(string p_strRegisterId, List<string> p_lstPChargeId, int p_intSendFlag, string fyid, string p_strHjalririaID)
        {
            if (p_lstPChargeId == null || p_lstPChargeId.Count == 0)
                return 1;
            List<object> lstParam = new List<object>(new object[] { p_intSendFlag, fyid, p_strRegisterId, p_strHjalririaID });
            return m_lngExecute("update t_opr_bih_patientcharge set sendflag_int = ?, ybfyid_vchr = ? where registerid_chr = ? and hjalririaid_chr = ? and pchargeid_chr in ("
                                + m_strInList(p_lstPChargeId, lstParam) + ")", lstParam.ToArray());
        }

        /// <summary>
        /// 住院费用全部置为未上传(撤销上传后)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePChargeNoSend(string p_strRegisterId, string p_strHjalririaID)
        {
            return m_lngExecute("update t_opr_bih_patientcharge set sendflag_int = 0, ybfyid_vchr = null where registerid_chr = ? and hjalririaid_chr = ?", p_strRegisterId, p_strHjalririaID);
        }

        /// <summary>
        /// 所列住院费用置为未上传
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateChargeNoSend(string p_strRegisterId, List<string> list, string p_strHjalririaID)
        {
            return m_lngUpdatePChargeSendflag(p_strRegisterId, list, 0, null, p_strHjalririaID);
        }

        /// <summary>
        /// 病人参保地(身份证号或病人ID)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePatientInsuplcAdmdvsByIdcard(string p_strIdcard, string p_strInsuplcAdmdvs, string p_strHjalririaID)
        {
            return new jalmeDor.Ins.GZYBProjectApi.Svc.clsSvc_GZYBProjectApi_Update().m_lngUpdatePatientInsuplcAdmdvsByIdcard(p_strIdcard, p_strInsuplcAdmdvs, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngUpdatePatientInsuplcAdmdvsByPatientID(string p_strPatientID, string p_strInsuplcAdmdvs, string p_strHjalririaID)
        {
            DataTable dtPatient;
            long lngRes = m_lngQuery("select idcard_chr from t_bse_patient where patientid_chr = ? and hjalririaid_chr = ?", out dtPatient, p_strPatientID, p_strHjalririaID);
            if (lngRes <= 0 || dtPatient.Rows.Count == 0)
                return -1;
            return m_lngUpdatePatientInsuplcAdmdvsByIdcard(dtPatient.Rows[0][0].ToString(), p_strInsuplcAdmdvs, p_strHjalririaID);
        }
        #endregion

        #region 结算清单(4101A)
        /// <summary>
        /// 结算清单录入项: key, value
        /// </summary>
        [AutoComplete]
        public long m_lngGetInput4101AData(string v, string p_strHjalririaID, out DataTable dtInputData)
        {
            return m_lngQuery("select key_vchr as key, value_vchr as value, devalue_vchr as devalue from t_ins_sdjnyb_4101a where mdtrt_id = ? and hjalririaid_chr = ?",
                              out dtInputData, v, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngSave4101AData(Dictionary<string, ItemValue> dicInput, string p_strmdtrt_id, string p_strHjalririaID)
        {
            long lngRes = m_lngDelete4101AData(p_strmdtrt_id, p_strHjalririaID);
            foreach (KeyValuePair<string, ItemValue> kv in dicInput)
            {
                if (lngRes < 0)
                    break;
                lngRes = m_lngExecute("insert into t_ins_sdjnyb_4101a (mdtrt_id, key_vchr, value_vchr, devalue_vchr, hjalririaid_chr) values (?, ?, ?, ?, ?)",
                                      p_strmdtrt_id, kv.Key, kv.Value == null ? null : kv.Value.Value, kv.Value == null ? null : kv.Value.DeValue, p_strHjalririaID);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngDelete4101AData(string p_strmdtrt_id, string p_strHjalririaID)
        {
            return m_lngExecute("delete from t_ins_sdjnyb_4101a where mdtrt_id = ? and hjalririaid_chr = ?", p_strmdtrt_id, p_strHjalririaID);
        }

        /// <summary>
        /// 结算清单上传成功: 记清单流水号
        /// </summary>
        [AutoComplete]
        public long m_lngSaveSetlInfo(string p_strSetl_list_id, string setl_id, string p_strHjalririaID)
        {
            return m_lngSaveSetl(setl_id, p_strSetl_list_id, null, p_strHjalririaID);
        }

        /// <summary>
        /// 结算清单上传失败: 记错误信息
        /// </summary>
        [AutoComplete]
        public long m_lngSaveSetlInfoFail(string p_strErrorMsg, string setl_id, string p_strHjalririaID)
        {
            return m_lngSaveSetl(setl_id, null, p_strErrorMsg, p_strHjalririaID);
        }

        private long m_lngSaveSetl(string p_strSetlId, string p_strListId, string p_strError, string p_strHjalririaID)
        {
            long lngRes = m_lngExecute("delete from t_ins_sdjnyb_setlinfo where setl_id = ? and hjalririaid_chr = ?", p_strSetlId, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return m_lngExecute("insert into t_ins_sdjnyb_setlinfo (setl_id, setl_list_id, errormsg_vchr, oper_dat, hjalririaid_chr) values (?, ?, ?, ?, ?)",
                                p_strSetlId, p_strListId, p_strError, DateTime.Now, p_strHjalririaID);
        }

        /// <summary>
        /// 病案首页(电子病历)上传状态(t_ins_sdjnyb_emrupload)
        /// </summary>
        [AutoComplete]
        public long m_lngModifyEmrUploadStatus(string p_strRegisterId, Int32 p_intStatus, string p_strHjalririaID)
        {
            long lngRes = m_lngExecute("delete from t_ins_sdjnyb_emrupload where registerid_chr = ? and hjalririaid_chr = ?", p_strRegisterId, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return m_lngExecute("insert into t_ins_sdjnyb_emrupload (registerid_chr, status_int, oper_dat, hjalririaid_chr) values (?, ?, ?, ?)",
                                p_strRegisterId, p_intStatus, DateTime.Now, p_strHjalririaID);
        }
        #endregion
    }
}
