using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ins.GDTraceCode.Svc;
using jalmeDor.Ins.SDJNYB.Svc;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.RENLERA.Svc
{
    /// <summary>
    /// 医保更新(196 Inf_clsInsYBUpdate): 交易流水、门诊医保卡身份、住院医保登记与结算、POS 刷卡、费用上传标志
    /// </summary>
    [Transaction(TransactionOption.Required)]
    public class clsInsYBUpdate : clsSvc_GDTraceCodeBase
    {
        public clsInsYBUpdate()
            : base()
        {
            this.strObjectName = "clsInsYBUpdate";
        }

        /// <summary>
        /// 服务器时间: flag 0 日期(yyyy-MM-dd), 否则日期时间
        /// </summary>
        [AutoComplete]
        public string m_strGetDate(int flag)
        {
            DataTable dtResult;
            m_lngQuery("select sysdate from dual", out dtResult);
            DateTime dtmNow = dtResult.Rows.Count > 0 ? Convert.ToDateTime(dtResult.Rows[0][0]) : DateTime.Now;
            return dtmNow.ToString(flag == 0 ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 记录一次医保交易(流水号、报文、业务类型)
        /// </summary>
        [AutoComplete]
        public long m_insertSerialInfo(string hjalririaId, string p_strRegisterId, string serialNum, string m_strJson, string m_strType)
        {
            return m_lngExecute(@"insert into t_ins_renlera_serial (registerid_chr, serialnum_vchr, content_vchr, type_chr, oper_dat, hjalririaid_chr)
                                  values (?, ?, ?, ?, ?, ?)", p_strRegisterId, serialNum, m_strJson, m_strType, DateTime.Now, hjalririaId);
        }

        #region 门诊医保卡身份
        /// <summary>
        /// 读卡所得的门诊医保身份记入本地, p_seqId 为新记录号
        /// </summary>
        [AutoComplete]
        public long m_lngSaveYbInfoOfMz(string p_strPatientId, clsSDJNMZ_patient objPatient, string p_strHopstailId, out string p_seqId)
        {
            p_seqId = null;
            DataTable dtSeq;
            long lngRes = m_lngQuery("select lpad(to_char(seq_ins_renlera_mz.nextval), 12, '0') from dual", out dtSeq);
            if (lngRes <= 0 || dtSeq.Rows.Count == 0)
                return -1;
            string strSeq = dtSeq.Rows[0][0].ToString();
            lngRes = m_lngExecute(@"insert into t_ins_renlera_mzpatient (seq_chr, patientid_chr, vylzbh, patientname, gender, vshbzhm, vxzbz, sbjglx, ye, vye,
                                           status_int, create_dat, hjalririaid_chr)
                                    values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?, ?)",
                                  strSeq, p_strPatientId, objPatient.vylzbh, objPatient.PatientName, objPatient.Gender, objPatient.vshbzhm, objPatient.vxzbz,
                                  objPatient.sbjglx, objPatient.Ye, objPatient.vye, DateTime.Now, p_strHopstailId);
            if (lngRes > 0)
                p_seqId = strSeq;
            return lngRes;
        }

        /// <summary>
        /// 病人最近一次有效的门诊医保身份
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBCardInfoByPatientId(string p_strPatientId, string p_strHopstailId, out clsSDJNMZ_patient p_objPatient)
        {
            p_objPatient = null;
            DataTable dtResult;
            long lngRes = m_lngQuery(@"select seq_chr, vylzbh, patientname, gender, vshbzhm, vxzbz, sbjglx, ye, vye from t_ins_renlera_mzpatient
                                        where patientid_chr = ? and hjalririaid_chr = ? and status_int = 1 order by create_dat desc",
                                     out dtResult, p_strPatientId, p_strHopstailId);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
            {
                DataRow dr = dtResult.Rows[0];
                p_objPatient = new clsSDJNMZ_patient();
                p_objPatient.seq = dr["seq_chr"].ToString();
                p_objPatient.vylzbh = dr["vylzbh"].ToString();
                p_objPatient.PatientName = dr["patientname"].ToString();
                p_objPatient.Gender = dr["gender"].ToString();
                p_objPatient.vshbzhm = dr["vshbzhm"].ToString();
                p_objPatient.vxzbz = dr["vxzbz"].ToString();
                p_objPatient.sbjglx = dr["sbjglx"].ToString();
                p_objPatient.Ye = dr["ye"].ToString();
                p_objPatient.vye = dr["vye"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 作废一条门诊医保身份
        /// </summary>
        [AutoComplete]
        public long m_lngCancelYBInfo(string p_strSeq, string p_strHopstailId)
        {
            return m_lngExecute("update t_ins_renlera_mzpatient set status_int = 0 where seq_chr = ? and hjalririaid_chr = ?", p_strSeq, p_strHopstailId);
        }
        #endregion

        #region 住院登记与结算
        /// <summary>
        /// 住院病人(登记与病人资料)
        /// </summary>
        [AutoComplete]
        public long m_lngSelectPatient(string p_strHjalririaID, string p_strRegisterId, out DataTable dt)
        {
            return new clsInsYBQuery().m_lngGetBihPatientInfo(p_strRegisterId, p_strHjalririaID, out dt);
        }

        /// <summary>
        /// 住院的医保身份识别(入院登记)记录, 未撤销的
        /// </summary>
        [AutoComplete]
        public long m_lngMedicalRegistration(string p_strHjalririaID, string p_strRegisterId, out DataTable dt)
        {
            return m_lngQuery(@"select registerid_chr, zylsh, blh, grbh, xm, xb, p_yltclb, p_xzbz, recordday, status from t_ins_sdjnyb_register
                                 where registerid_chr = ? and hjalririaid_chr = ? and status <> -1 order by recordday desc", out dt, p_strRegisterId, p_strHjalririaID);
        }

        /// <summary>
        /// 撤销住院的医保入院登记
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateHjalriria(string p_strHjalririaID, string p_strRegisterId)
        {
            return m_lngExecute("update t_ins_sdjnyb_register set status = -1 where registerid_chr = ? and hjalririaid_chr = ? and status <> -1", p_strRegisterId, p_strHjalririaID);
        }

        /// <summary>
        /// 住院医保登记(旧版山东接口的入参): JYDJH 就医登记号, iFlag 状态
        /// </summary>
        [AutoComplete]
        public long m_lngSaveRegistrd_SD(string p_strHjalririaID, string p_strRegisterId, clsSDJNYB_VO PatientInfoVo, string JYDJH, int iFlag)
        {
            return m_lngExecute(@"insert into t_ins_sdjnyb_register (registerid_chr, zylsh, blh, grbh, kh, xm, xb, recordday, status, hjalririaid_chr)
                                  values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", p_strRegisterId, JYDJH, PatientInfoVo.p_blh, PatientInfoVo.p_shbzhm, PatientInfoVo.p_ylzbh,
                                PatientInfoVo.p_xm, PatientInfoVo.p_xb, DateTime.Now, iFlag, p_strHjalririaID);
        }

        /// <summary>
        /// 登记状态由 p_intStatusOld 改为 p_intStatusNew
        /// </summary>
        [AutoComplete]
        public long m_lngUndoRegistrd_SD(int p_intStatusNew, int p_intStatusOld, string p_strRegisterId, string JYDJH, string p_strHjalririaID)
        {
            return m_lngExecute("update t_ins_sdjnyb_register set status = ? where registerid_chr = ? and zylsh = ? and status = ? and hjalririaid_chr = ?",
                                p_intStatusNew, p_strRegisterId, JYDJH, p_intStatusOld, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngSaveCharge_SD(string p_strHjalririaID, string p_strRegisterId, clsSDJNYBCharge_VO ChargeInfoVo)
        {
            return new clsInsSDJNYBUpdateSvc().m_lngSaveCharge_SD(p_strHjalririaID, p_strRegisterId, ChargeInfoVo);
        }

        /// <summary>
        /// 济南市医保住院结算(城市结算返回)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveCharge_SD(string p_strHjalririaID, string p_strRegisterId, clsCtl_SDJNCityCharge_VO objCityCharge)
        {
            clsSDJNYBCharge_VO objCharge = new clsSDJNYBCharge_VO();
            objCharge.p_brjsh = objCityCharge.vbrjsh;
            objCharge.p_brfdje = objCityCharge.vbrfdje;
            objCharge.p_ybfdje = objCityCharge.vybfdje;
            objCharge.p_yyfdje = objCityCharge.vyyfdje;
            objCharge.p_ylbzje = objCityCharge.vylbzje;
            objCharge.p_grzhzf = objCityCharge.vyzgrzh;
            objCharge.InvoiceNumber = objCityCharge.vfph;
            objCharge.SettlementDate = objCityCharge.vbrjsrq;
            return m_lngSaveCharge_SD(p_strHjalririaID, p_strRegisterId, objCharge);
        }

        /// <summary>
        /// 门诊医保结算(处方号为 objInsOutCharge.m_strRecipeID, 发票号 m_strInvoiceNO)
        /// </summary>
        [AutoComplete]
        public long m_lngInsertCityChargeDetail(string m_strHJALRIRIAID_CHR, clsJNMZ_patientCharge objBalance, clsInsPatient_VO objInsPatient, clsInsOutCharge_VO objInsOutCharge, string m_strGroupID)
        {
            return m_lngExecute(@"insert into t_ins_sdjnyb_charge (recipeid_chr, jshid, fph, setlday, zje, grzhzf, type_int, kh, status_int, hjalririaid_chr)
                                  values (?, ?, ?, ?, ?, ?, 0, ?, 1, ?)", objInsOutCharge.m_strRecipeID, objBalance.vmzzdlsh, objInsOutCharge.m_strInvoiceNO, DateTime.Now,
                                (decimal)objBalance.vzje, (decimal)objBalance.vgrzhzf, objInsPatient.m_strYBNO, m_strHJALRIRIAID_CHR);
        }

        [AutoComplete]
        public long m_lngSaveSDSelfPaymentRatio(List<clsSDSelfPaymentRatio_VO> p_lstSDSelfPaymentRatioVO)
        {
            return new clsInsSDJNYBUpdateSvc().m_lngSaveSDSelfPaymentRatio(p_lstSDSelfPaymentRatioVO);
        }

        [AutoComplete]
        public long m_lngInsertOrUpdateSelfPayRatioDetail(string m_strHJALRIRIAID_CHR, string orderID, decimal selfPayRatio, string sbjglx, string selfPaySM, int type, string xzbz)
        {
            return new clsInsSDJNYBUpdateSvc().m_lngInsertOrUpdateSelfPayRatioDetail(m_strHJALRIRIAID_CHR, orderID, selfPayRatio, sbjglx, selfPaySM, type, xzbz, null);
        }

        [AutoComplete]
        public long m_lngGetCaseInDiagnose2AndOutDiagnose2(string m_strHJALRIRIAID_CHR, string m_strRegisterId, string InDiagnose2Name, string OutDiagnose2Name, string CaseName,
                                                           out string InDiagnose2, out string OutDiagnose2, out string InDiagnose2ICD, out string OutDiagnose2ICD)
        {
            return new clsInsSDJNYBQuerySvc().m_lngGetCaseInDiagnose2AndOutDiagnose2(m_strHJALRIRIAID_CHR, m_strRegisterId, InDiagnose2Name, OutDiagnose2Name, CaseName,
                                                                                    out InDiagnose2, out OutDiagnose2, out InDiagnose2ICD, out OutDiagnose2ICD);
        }

        /// <summary>
        /// 住院医保结算记入本地(医保返回的各列)
        /// </summary>
        [AutoComplete]
        public long m_lngInsertInpPay(string p_strHjalririaID, string p_strRegisterId, clsJSCharge_VO ChargeVO)
        {
            return m_lngExecute(@"insert into t_ins_renlera_inppay (registerid_chr, akb020, aaz218, akc264, bka831, bka832, bka825, bka826, aka151, bka838, akb067,
                                         akb066, bka821, bka839, ake039, ake035, ake026, ake029, bka841, bka842, bka840, status_int, oper_dat, hjalririaid_chr)
                                  values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?, ?)", p_strRegisterId, ChargeVO.akb020, ChargeVO.aaz218,
                                ChargeVO.akc264, ChargeVO.bka831, ChargeVO.bka832, ChargeVO.bka825, ChargeVO.bka826, ChargeVO.aka151, ChargeVO.bka838, ChargeVO.akb067,
                                ChargeVO.akb066, ChargeVO.bka821, ChargeVO.bka839, ChargeVO.ake039, ChargeVO.ake035, ChargeVO.ake026, ChargeVO.ake029, ChargeVO.bka841,
                                ChargeVO.bka842, ChargeVO.bka840, DateTime.Now, p_strHjalririaID);
        }

        /// <summary>
        /// 撤销住院医保结算
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateInpPay(string p_strHjalririaID, string p_strRegisterId)
        {
            return m_lngExecute("update t_ins_renlera_inppay set status_int = 0 where registerid_chr = ? and hjalririaid_chr = ? and status_int = 1", p_strRegisterId, p_strHjalririaID);
        }

        /// <summary>
        /// 处方(门诊)的诊断与医生: 门诊病历
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicalRecordInfo(string m_strRecipeID, string m_strHJALRIRIAID_CHR, out DataTable dtbRecipe)
        {
            DataTable dtbICD;
            return new jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery().m_lngGetRecipeInfo(m_strRecipeID, m_strHJALRIRIAID_CHR, out dtbRecipe, out dtbICD);
        }
        #endregion

        #region POS 与上传标志
        [AutoComplete]
        public long m_lngSavePosCharge(string strInvoiceNO, decimal Amt, string pzh, int mzflag, string p_strHjalririaID)
        {
            return m_lngExecute(@"insert into t_ins_renlera_pos (invoiceno_vchr, amt_dec, pzh_vchr, mzflag_int, status_int, oper_dat, hjalririaid_chr)
                                  values (?, ?, ?, ?, 1, ?, ?)", strInvoiceNO, Amt, pzh, mzflag, DateTime.Now, p_strHjalririaID);
        }

        /// <summary>
        /// 发票退费: POS 刷卡记录作废
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePosCharge(string strInvoiceNO, string strHjalririaID)
        {
            return m_lngExecute("update t_ins_renlera_pos set status_int = 0 where invoiceno_vchr = ? and hjalririaid_chr = ? and status_int = 1", strInvoiceNO, strHjalririaID);
        }

        /// <summary>
        /// 住院费用上传标志
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateSendFlag(List<string> p_lstPChargeIdArr, string p_strFlag, string m_strHJALRIRIAID_CHR)
        {
            if (p_lstPChargeIdArr == null || p_lstPChargeIdArr.Count == 0)
                return 1;
            List<object> lstParam = new List<object>(new object[] { p_strFlag, m_strHJALRIRIAID_CHR });
            return m_lngExecute("update t_opr_bih_patientcharge set sendflag_int = to_number(?) where hjalririaid_chr = ? and pchargeid_chr in (" + m_strInList(p_lstPChargeIdArr, lstParam) + ")",
                                lstParam.ToArray());
        }

        /// <summary>
        /// 同上, 不分院区
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateYBStatus(List<string> p_lstPChargeIdArr, string p_strFlag)
        {
            if (p_lstPChargeIdArr == null || p_lstPChargeIdArr.Count == 0)
                return 1;
            List<object> lstParam = new List<object>(new object[] { p_strFlag });
            return m_lngExecute("update t_opr_bih_patientcharge set sendflag_int = to_number(?) where pchargeid_chr in (" + m_strInList(p_lstPChargeIdArr, lstParam) + ")",
                                lstParam.ToArray());
        }
        #endregion
    }

    /// <summary>
    /// 深圳宝安医保(196 Inf_clsInsYB_SZ_BH): 门诊处方明细与其上传标志
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    public class clsInsYB_SZ_BH : clsSvc_GDTraceCodeBase
    {
        public clsInsYB_SZ_BH()
            : base()
        {
            this.strObjectName = "clsInsYB_SZ_BH";
        }

        /// <summary>
        /// 门诊处方的西药明细(t_opr_outpatientpwmrecipede): 处方号(或明细号)下的项及其上传标志
        /// </summary>
        [AutoComplete]
        public long m_lngGetInsOutpatrecipedeInfo(string p_strHopstailId, string p_strOutpatrecipedeid, out DataTable p_dtdRes)
        {
            return m_lngQuery(@"select d.outpatrecipeid_chr, d.itemid_chr, c.itemname_vchr, c.itemcode_vchr, c.insuranceid_chr, d.outpatrecipedeid_chr, d.qty_dec, d.unitprice_mny, d.tolprice_mny,
                                       nvl(s.sendflag_int, 0) as sendflag_int, s.serial_vchr
                                  from t_opr_outpatientpwmrecipede d
                                  left join t_bse_chargeitem c on c.itemid_chr = d.itemid_chr and c.hjalririaid_chr = d.hjalririaid_chr
                                  left join t_ins_renlera_mzsend s on s.outpatrecipeid_chr = d.outpatrecipeid_chr and s.itemid_chr = d.itemid_chr and s.hjalririaid_chr = d.hjalririaid_chr
                                 where (d.outpatrecipeid_chr = ? or d.outpatrecipedeid_chr = ?) and d.hjalririaid_chr = ?", out p_dtdRes,
                              p_strOutpatrecipedeid, p_strOutpatrecipedeid, p_strHopstailId);
        }

        /// <summary>
        /// 所列项目已上传(流水号 p_strSer): p_lstUNids 为项目ID, p_strRegister 为处方号
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateSendFlag(List<string> p_lstUNids, string p_strSer, string p_strRegister, string p_strHostpitalId)
        {
            long lngRes = 1;
            foreach (string strItemId in p_lstUNids)
            {
                lngRes = m_lngExecute("delete from t_ins_renlera_mzsend where outpatrecipeid_chr = ? and itemid_chr = ? and hjalririaid_chr = ?", p_strRegister, strItemId, p_strHostpitalId);
                if (lngRes < 0)
                    return lngRes;
                lngRes = m_lngExecute(@"insert into t_ins_renlera_mzsend (outpatrecipeid_chr, itemid_chr, sendflag_int, serial_vchr, oper_dat, hjalririaid_chr)
                                        values (?, ?, 1, ?, ?, ?)", p_strRegister, strItemId, p_strSer, DateTime.Now, p_strHostpitalId);
                if (lngRes < 0)
                    return lngRes;
            }
            return lngRes;
        }
    }
}
