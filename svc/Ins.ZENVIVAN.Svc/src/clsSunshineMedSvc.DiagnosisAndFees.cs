using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.ZENVIVAN.Svc
{
    /// <summary>
    /// 阳光用药/分值付费上传的其余部分: 员工与医保科室、病案首页诊断(取住院的入出院诊断编码 t_ins_sydyb_clinic)、费用分类合计、上传明细
    /// </summary>
    public partial class clsSunshineMedSvc
    {
        /// <summary>
        /// 员工姓名: empid_chr, empno_chr, lastname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetLastName(string p_strHjalririaid, out DataTable dtb1)
        {
            return clsParameterSqlTool.s_lngQuery("select empid_chr, empno_chr, lastname_vchr from t_bse_employee where hjalririaid_chr = ? order by empno_chr", out dtb1, p_strHjalririaid);
        }

        /// <summary>
        /// 医保科室编码(医保字典 KS): insdeptcode_vchr, insdeptname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBKeShi(string p_strHjalririaid, out DataTable dtb1)
        {
            return new clsSvc_ZENVIVAN_Query().m_lngGetYBDicInfo("KS", p_strHjalririaid, out dtb1);
        }

        /// <summary>
        /// 入出院诊断编码(病案首页): 有则改, 无则加
        /// </summary>
        [AutoComplete]
        public long m_lngSaveClinicMsg(string registerid, string clinicCode, string clinicName, string CYClinicCode, string CYClinicName)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_ins_sydyb_clinic where registerid_chr = ?", registerid);
            if (lngRes < 0)
                return lngRes;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_ins_sydyb_clinic (registerid_chr, cliniccode_vchr, clinicname_vchr, cycliniccode_vchr, cyclinicname_vchr, modify_dat)
                                                      values (?, ?, ?, ?, ?, ?)", registerid, clinicCode, clinicName, CYClinicCode, CYClinicName, DateTime.Now);
        }

        [AutoComplete]
        public long m_logSaveClinic(string registerid, string clinicCode, string clinicName, string CYClinicCode, string CYClinicName)
        {
            return m_lngSaveClinicMsg(registerid, clinicCode, clinicName, CYClinicCode, CYClinicName);
        }

        [AutoComplete]
        public long m_logGetClinicMsg(string registerid, out DataTable dtClinic)
        {
            return clsParameterSqlTool.s_lngQuery("select cliniccode_vchr, clinicname_vchr, cycliniccode_vchr, cyclinicname_vchr from t_ins_sydyb_clinic where registerid_chr = ?",
                                                  out dtClinic, registerid);
        }

        /// <summary>
        /// 病案首页的诊断项(registerid_chr, code_vchr, value_vchr): RYZDBM/RYZDMC 入院, CYZDBM/CYZDMC 出院, 取入出院诊断编码
        /// </summary>
        [AutoComplete]
        public long m_lngGetInpatientRecordByRegisterID(List<string> listRegisterid, string strCaseID, string strCaseType, string strHjalririaid, out DataTable dtb1)
        {
            dtb1 = new DataTable();
            foreach (string strColumn in new string[] { "registerid_chr", "code_vchr", "value_vchr" })
                dtb1.Columns.Add(strColumn, typeof(string));
            long lngRes = 1;
            foreach (string strRegisterId in listRegisterid)
            {
                DataTable dtClinic;
                lngRes = m_logGetClinicMsg(strRegisterId, out dtClinic);
                if (lngRes < 0)
                    return lngRes;
                foreach (DataRow dr in dtClinic.Rows)
                {
                    dtb1.Rows.Add(strRegisterId, "RYZDBM", dr["cliniccode_vchr"]);
                    dtb1.Rows.Add(strRegisterId, "RYZDMC", dr["clinicname_vchr"]);
                    dtb1.Rows.Add(strRegisterId, "CYZDBM", dr["cycliniccode_vchr"]);
                    dtb1.Rows.Add(strRegisterId, "CYZDMC", dr["cyclinicname_vchr"]);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 住院费用按核算分类合计: calccateid_chr, totalmny
        /// </summary>
        [AutoComplete]
        public long m_mthGetPatientChargeFeeCate(string registerId, string hjalririaId, out DataTable dtFeeDetails)
        {
            return clsParameterSqlTool.s_lngQuery(@"select calccateid_chr, sum(totalmoney_dec) as totalmny from t_opr_bih_patientcharge
                                                     where registerid_chr = ? and hjalririaid_chr = ? and status_int = 1 group by calccateid_chr", out dtFeeDetails, registerId, hjalririaId);
        }

        /// <summary>
        /// 区间内的医保结算(医疗机构上传用, 按结算日期); strCaseid 为病案文书号(诊断取自 t_ins_sydyb_clinic)
        /// </summary>
        [AutoComplete]
        public long m_lngGetIpdChargeByDate_yl(string strDateStart, string strDateEnd, string strCaseid, out DataTable dt, string p_strHjalririaid)
        {
            return m_lngGetIpdChargeByDate(strDateStart, strDateEnd, out dt, null, p_strHjalririaid);
        }

        /// <summary>
        /// 阳光用药上传的结算与明细: 结算(发票号)、病人、诊断与住院费用明细; 没有该住院的医保结算时报错
        /// </summary>
        [AutoComplete]
        public long m_lngGetIpdChargeDetail(string p_strJiGouBianHao, string p_strJiGouMingCheng, string p_strRegisterid, string p_strInvoiceno, string p_strMedNo,
                                            string p_strICD10, string p_strICDChuYuan, out SunshineMedPayVO SunshineMedPayVO, out string strErrorMesssage, string p_strHjalririaid)
        {
            SunshineMedPayVO = null;
            strErrorMesssage = string.Empty;
            DataTable dtMain;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select c.registerid_chr, c.invono_vchr, c.akc194, c.akc264, r.inpatientid_chr, r.inpatient_dat, l.outhjalriria_dat,
                                                                  p.idcard_chr, p.lastname_vchr, p.sex_chr, p.birth_dat
                                                             from t_ins_sydyb_charge c
                                                            inner join t_opr_bih_register r on r.registerid_chr = c.registerid_chr and r.hjalririaid_chr = c.hjalririaid_chr
                                                            inner join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                                             left join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr and l.hjalririaid_chr = r.hjalririaid_chr and l.status_int = 1
                                                            where c.registerid_chr = ? and c.hjalririaid_chr = ? and c.status_int = 1", out dtMain, p_strRegisterid, p_strHjalririaid);
            if (lngRes <= 0)
                return lngRes;
            if (dtMain.Rows.Count == 0)
            {
                strErrorMesssage = "没有该住院的医保结算";
                return -1;
            }
            DataRow drMain = dtMain.Rows[0];
            SunshineMedPayVO objVO = new SunshineMedPayVO();
            objVO.wylsh = p_strRegisterid;
            objVO.sfdjh = string.IsNullOrEmpty(p_strInvoiceno) ? drMain["invono_vchr"].ToString() : p_strInvoiceno;
            objVO.djjsrq = s_strDate(drMain["akc194"], "yyyyMMddHHmmss");
            objVO.ddjgbm = objVO.fyfsjgbm = p_strJiGouBianHao;
            objVO.ddjgmc = objVO.fyfsjgmc = objVO.zwjgmc = p_strJiGouMingCheng;
            objVO.gmsfhm = drMain["idcard_chr"].ToString();
            objVO.cbrmc = drMain["lastname_vchr"].ToString();
            objVO.cbrxb = drMain["sex_chr"].ToString();
            objVO.cbrcsrq = s_strDate(drMain["birth_dat"], "yyyyMMdd");
            objVO.ryzdbm = p_strICD10;
            objVO.cyzdbm = p_strICDChuYuan;
            objVO.ryrq = s_strDate(drMain["inpatient_dat"], "yyyyMMdd");
            objVO.cyrq = s_strDate(drMain["outhjalriria_dat"], "yyyyMMdd");
            objVO.mzzyh = string.IsNullOrEmpty(p_strMedNo) ? drMain["inpatientid_chr"].ToString() : p_strMedNo;
            objVO.zje = drMain["akc264"].ToString();
            objVO.detail = new List<SunshineMedPayDetailVO>();
            DataTable dtDetail;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select a.pchargeid_chr, a.chargeitemid_chr, a.chargeitemname_chr, a.unitprice_dec, a.amount_dec, a.totalmoney_dec, a.create_dat,
                                                             a.calccateid_chr, a.doctorid_chr, a.doctor_vchr, a.createarea_chr, d.deptname_vchr, b.itemcode_vchr, b.itemspec_vchr
                                                        from t_opr_bih_patientcharge a
                                                        left join t_bse_chargeitem b on b.itemid_chr = a.chargeitemid_chr and b.hjalririaid_chr = a.hjalririaid_chr
                                                        left join t_bse_deptdesc d on d.deptid_chr = a.createarea_chr and d.hjalririaid_chr = a.hjalririaid_chr
                                                       where a.registerid_chr = ? and a.hjalririaid_chr = ? and a.status_int = 1 order by a.create_dat",
                                                    out dtDetail, p_strRegisterid, p_strHjalririaid);
            foreach (DataRow dr in dtDetail.Rows)
            {
                SunshineMedPayDetailVO objDetail = new SunshineMedPayDetailVO();
                objDetail.sfdjh = objVO.sfdjh;
                objDetail.wylsh = dr["pchargeid_chr"].ToString();
                objDetail.fwrq = s_strDate(dr["create_dat"], "yyyyMMddHHmmss");
                objDetail.xmbm = objDetail.yyxmbm = dr["itemcode_vchr"].ToString();
                objDetail.xmmc = dr["chargeitemname_chr"].ToString();
                objDetail.xmlb = dr["calccateid_chr"].ToString();
                objDetail.dj = dr["unitprice_dec"].ToString();
                objDetail.sl = dr["amount_dec"].ToString();
                objDetail.zj = dr["totalmoney_dec"].ToString();
                objDetail.ysbm = dr["doctorid_chr"].ToString();
                objDetail.ysmc = dr["doctor_vchr"].ToString();
                objDetail.ksbm = dr["createarea_chr"].ToString();
                objDetail.ksmc = dr["deptname_vchr"].ToString();
                objDetail.ypgg = dr["itemspec_vchr"].ToString();
                objDetail.zyh = objVO.mzzyh;
                objVO.detail.Add(objDetail);
            }
            SunshineMedPayVO = objVO;
            return lngRes;
        }

        private static string s_strDate(object p_objValue, string p_strFormat)
        {
            return p_objValue is DateTime ? ((DateTime)p_objValue).ToString(p_strFormat) : string.Empty;
        }
    }
}
