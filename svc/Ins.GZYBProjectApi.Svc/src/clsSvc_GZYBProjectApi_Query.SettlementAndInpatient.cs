using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;

namespace jalmeDor.Ins.GZYBProjectApi.Svc
{
    /// <summary>
    /// 国家医保查询的其余部分: 结算与病案上传列表、诊断/手术编码对照(t_ins_coderelationship, 类别 ICD10 / OPRT)、住院病人与费用资料
    /// </summary>
    public partial class clsSvc_GZYBProjectApi_Query
    {
        #region 结算与上传列表
        /// <summary>
        /// 期间内医保结算的住院病人(病案首页 4401 / 电子病历 4701 上传用): 病人资料与上传标志 bzsyupload_int / dzblupload_int
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargePatients(string p_strBeginTime, string p_strEndTime, string p_strInPatientID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select r.registerid_chr, c.mdtrt_id, c.setl_id, c.psn_no, c.setl_time, p.lastname_vchr as psn_name, p.sex_chr as gend,
                                       p.birth_dat as brdy, p.idcard_chr as certno, r.inpatientid_chr as ipt_otp_no, r.inpatientcount_int as patn_ipt_cnt,
                                       p.race_vchr as naty, p.race_vchr as naty_name, p.nationality_vchr as ntly_name, p.occupation_vchr as prfs,
                                       p.homephone_vchr as psn_tel, p.homeaddress_vchr as curr_addr, p.homepc_chr as curr_addr_poscode, p.married_chr as mrg_stas,
                                       p.married_chr as mrg_name, p.birthplace_vchr as birplc, p.nativeplace_vchr as napl, p.homeaddress_vchr as resd_addr,
                                       p.homepc_chr as resd_addr_poscode, '' as resd_addr_prov, '' as resd_addr_city, '' as resd_addr_coty, '' as resd_addr_subd,
                                       '' as resd_addr_vil, '' as resd_addr_housnum, '' as nwb_bir_wt, '' as nwb_adm_wt,
                                       (select max(u.status_int) from t_ins_gzyb_emrupload u where u.mdtrt_id = c.mdtrt_id and u.emrtype_int = 0 and u.hjalririaid_chr = c.hjalririaid_chr) as bzsyupload_int,
                                       (select max(u.status_int) from t_ins_gzyb_emrupload u where u.mdtrt_id = c.mdtrt_id and u.emrtype_int = 1 and u.hjalririaid_chr = c.hjalririaid_chr) as dzblupload_int
                                  from t_ins_gzyb_charge c
                                 inner join t_opr_bih_register r on r.registerid_chr = c.id_chr and r.hjalririaid_chr = c.hjalririaid_chr
                                 inner join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                 where c.type_int = 2 and c.status_int = 1 and c.hjalririaid_chr = ? and c.setl_time between ? and ?
                                   and (coalesce(?, '') = '' or r.inpatientid_chr = ?)
                                 order by c.setl_time", out p_dtResult, p_strHjalririaID, p_strBeginTime, p_strEndTime, p_strInPatientID, p_strInPatientID);
        }

        /// <summary>
        /// 期间内的医保结算记录(与医保中心对账): p_strSelectType 1 门诊 2 住院 (type_int as the outpatient and inpatient settlements
        /// save it), 其它全部; PSTATUS_INT 1 有效 0 已撤销; cardno = 人员编号 (psn_no, what 医保数据同步's number box filters on);
        /// the screen adds MED_TYPE_name itself from the national dictionary
        /// </summary>
        [AutoComplete]
        public long m_lngGetSetlRecords(string p_strSelectType, string p_strBeginDate, string p_strEndDate, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select c.id_chr, c.type_int, c.mdtrt_id, c.setl_id, c.psn_no, c.insuplc_admdvs, c.medfee_sumamt, c.psn_cash_pay, c.acct_pay,
                                       c.fund_pay_sumamt, c.setl_time, c.status_int as pstatus_int, g.bka006 as insutype, g.aka130 as med_type,
                                       c.psn_no as cardno
                                  from t_ins_gzyb_charge c
                                  left join t_ins_gzyb_register g on g.jydjh_vchr = c.mdtrt_id and g.hjalririaid_chr = c.hjalririaid_chr
                                 where c.hjalririaid_chr = ? and c.setl_time between ? and ? and (coalesce(?, '') not in ('1', '2') or c.type_int = to_number(?))
                                 order by c.setl_time", out p_dtResult, p_strHjalririaID, p_strBeginDate, p_strEndDate, p_strSelectType, p_strSelectType);
        }

        /// <summary>
        /// 电子票据上传(4861)的结算: 期间内有效结算及其票据号(ebillcode 为空时全部)
        /// </summary>
        [AutoComplete]
        public long m_lngEbillData(string p_strBeginDate, string p_strEndDate, string p_strEbillCode, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select c.mdtrt_id, c.setl_id, c.psn_no, g.bka006 as insutype, c.fund_pay_sumamt as pool_payamt, 0 as oth_pay, c.acct_pay,
                                       c.psn_cash_pay as cash_payamt, c.psn_cash_pay as psn_selfpay_amt, 0 as psn_ownpay_fee, c.medfee_sumamt as amt,
                                       c.id_chr as chrg_bchno, c.ebillno_vchr as e_bills_no, '' as memo
                                  from t_ins_gzyb_charge c
                                  left join t_ins_gzyb_register g on g.jydjh_vchr = c.mdtrt_id and g.hjalririaid_chr = c.hjalririaid_chr
                                 where c.hjalririaid_chr = ? and c.status_int = 1 and c.setl_time between ? and ?
                                   and (coalesce(?, '') = '' or c.ebillno_vchr = ?)
                                 order by c.setl_time", out p_dtResult, p_strHjalririaID, p_strBeginDate, p_strEndDate, p_strEbillCode, p_strEbillCode);
        }
        #endregion

        #region 诊断与手术编码
        /// <summary>
        /// 院内诊断(p_strType 0)或手术(1)编码对应的医保编码: ybcode, ybname
        /// </summary>
        [AutoComplete]
        public long m_lngGetInsICDInfo(string p_strICDCode, string p_strType, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select hiscode_chr as code, hiscodename_vchr as name, code_chr as ybcode, codename_vchr as ybname
                                  from t_ins_coderelationship
                                 where type_chr = ? and hiscode_chr = ? and hjalririaid_chr = ?", out p_dtResult, p_strType == "1" ? "OPRT" : "ICD10", p_strICDCode, p_strHjalririaID);
        }

        /// <summary>
        /// 手术编码的全部对照: code, name, ybcode, ybname
        /// </summary>
        [AutoComplete]
        public long m_lngGetOprtIcdInfo(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select hiscode_chr as code, hiscodename_vchr as name, code_chr as ybcode, codename_vchr as ybname
                                  from t_ins_coderelationship where type_chr = 'OPRT' and hjalririaid_chr = ? order by hiscode_chr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 诊断编码的医保版编码与名称
        /// </summary>
        [AutoComplete]
        public long m_lngGetIcdYBVersion(string p_strICDCode, string p_strHjalririaID, out string p_strYbCode, out string p_strYbName)
        {
            p_strYbCode = string.Empty;
            p_strYbName = string.Empty;
            DataTable dtResult;
            long lngRes = m_lngGetInsICDInfo(p_strICDCode, "0", p_strHjalririaID, out dtResult);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
            {
                p_strYbCode = dtResult.Rows[0]["ybcode"].ToString();
                p_strYbName = dtResult.Rows[0]["ybname"].ToString();
            }
            return lngRes;
        }
        #endregion

        #region 住院病人与费用
        /// <summary>
        /// 住院病人资料(入院登记用): 病人的电话、地址、证件等
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegisterData(string p_strRegisterID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, r.inpatient_dat, r.deptid_chr, r.mzdiagnose_vchr, p.patientid_chr, p.lastname_vchr,
                                       p.sex_chr, p.birth_dat, p.idcard_chr, p.homephone_vchr, p.homeaddress_vchr, p.contactpersonlastname_vchr, p.contactpersonphone_vchr
                                  from t_opr_bih_register r
                                 inner join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                 where r.registerid_chr = ? and r.hjalririaid_chr = ?", out p_dtResult, p_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 住院登记的入出院时间、科室、诊断与病人资料(一行; 4201A 的主记录用)
        /// </summary>
        internal long m_lngGetRegisterMainRow(string p_strRegisterID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, r.inpatientcount_int, r.inpatient_dat, r.mzdiagnose_vchr, r.diagnose_vchr,
                                       r.outdiagnose_vchr, l.outhjalriria_dat, l.diagnose_vchr as leavediagnose_vchr, d.deptname_vchr,
                                       d2.deptname_vchr as outdeptname_vchr, p.lastname_vchr, p.sex_chr, p.birth_dat, p.idcard_chr, p.occupation_vchr,
                                       p.married_chr, p.homeaddress_vchr, p.homephone_vchr, p.homepc_chr, p.employer_vchr, p.officeaddress_vchr,
                                       p.officephone_vchr, p.officepc_vchr, p.contactpersonfirstname_vchr, p.contactpersonlastname_vchr,
                                       p.contactpersonphone_vchr, p.contactpersonaddress_vchr, p.patientrelation_vchr, p.race_vchr, p.nationality_vchr
                                  from t_opr_bih_register r
                                  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                  left join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr and l.hjalririaid_chr = r.hjalririaid_chr and l.status_int = 1
                                  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
                                  left join t_bse_deptdesc d2 on d2.deptid_chr = l.outdeptid_chr and d2.hjalririaid_chr = r.hjalririaid_chr
                                 where r.registerid_chr = ? and r.hjalririaid_chr = ?", out p_dtResult, p_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 病案首页资料, 一项一行: REGISTERID_CHR, code_vchr (the national front-sheet field it fills: psn_name, gend, brdy, certno,
        /// ipt_otp_no, adm_date, dscg_date, adm_caty, ipt_days, curr_addr, coner_name ...), VALUE_VCHR; 188's front-sheet upload and
        /// 194's 4101A settlement list turn the rows into columns. Taken from the HIS registration, discharge and patient records;
        /// items the HIS does not hold are left out (the callers add them empty).
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicalRecordDetail(string p_strRegisterID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            p_dtResult = new DataTable();
            p_dtResult.Columns.Add("REGISTERID_CHR");
            p_dtResult.Columns.Add("code_vchr");
            p_dtResult.Columns.Add("VALUE_VCHR");
            DataTable dtRow;
            long lngRes = m_lngGetRegisterMainRow(p_strRegisterID, p_strHjalririaID, out dtRow);
            if (lngRes < 0 || dtRow == null || dtRow.Rows.Count == 0)
                return lngRes;
            DataRow dr = dtRow.Rows[0];
            DataTable dtOut = p_dtResult;
            Action<string, object> add = (code, value) =>
            {
                string strValue = value == null || value == DBNull.Value ? string.Empty : value.ToString();
                if (!string.IsNullOrEmpty(strValue))
                    dtOut.Rows.Add(p_strRegisterID, code, strValue);
            };
            Func<object, string> date = v => (v == null || v == DBNull.Value) ? string.Empty : Convert.ToDateTime(v).ToString("yyyy-MM-dd HH:mm:ss");
            string strSex = dr["sex_chr"].ToString();
            DateTime? dtmAdm = dr["inpatient_dat"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["inpatient_dat"]);
            DateTime? dtmDscg = dr["outhjalriria_dat"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["outhjalriria_dat"]);
            DateTime? dtmBirth = dr["birth_dat"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["birth_dat"]);
            add("ipt_otp_no", dr["inpatientid_chr"]);
            add("medcasno", dr["inpatientid_chr"]);
            add("patn_ipt_cnt", dr["inpatientcount_int"]);
            add("psn_name", dr["lastname_vchr"]);
            add("gend", strSex == "男" ? "1" : (strSex == "女" ? "2" : strSex));
            add("brdy", dtmBirth.HasValue ? dtmBirth.Value.ToString("yyyy-MM-dd") : string.Empty);
            if (dtmBirth.HasValue)
            {
                DateTime dtmAt = dtmAdm ?? DateTime.Now;
                int intAge = dtmAt.Year - dtmBirth.Value.Year - (dtmAt.DayOfYear < dtmBirth.Value.DayOfYear ? 1 : 0);
                add("age", Math.Max(intAge, 0));
            }
            add("certno", dr["idcard_chr"]);
            add("naty", dr["race_vchr"]);
            add("ntly", dr["nationality_vchr"]);
            add("prfs", dr["occupation_vchr"]);
            add("mrg_stas", dr["married_chr"]);
            add("curr_addr", dr["homeaddress_vchr"]);
            add("psn_tel", dr["homephone_vchr"]);
            add("poscode", dr["homepc_chr"]);
            add("curr_addr_poscode", dr["homepc_chr"]);
            add("emp_name", dr["employer_vchr"]);
            add("empr_addr", dr["officeaddress_vchr"]);
            add("empr_tel", dr["officephone_vchr"]);
            add("empr_poscode", dr["officepc_vchr"]);
            object objConer = dr["contactpersonfirstname_vchr"] == DBNull.Value || dr["contactpersonfirstname_vchr"].ToString() == string.Empty
                ? dr["contactpersonlastname_vchr"] : dr["contactpersonfirstname_vchr"];
            add("coner_name", objConer);
            add("coner_tel", dr["contactpersonphone_vchr"]);
            add("coner_addr", dr["contactpersonaddress_vchr"]);
            add("patn_rlts", dr["patientrelation_vchr"]);
            add("coner_rlts_code", dr["patientrelation_vchr"]);
            add("adm_date", date(dr["inpatient_dat"]));
            add("adm_caty", dr["deptname_vchr"]);
            add("dscg_date", date(dr["outhjalriria_dat"]));
            add("dscg_caty", dr["outdeptname_vchr"] == DBNull.Value ? dr["deptname_vchr"] : dr["outdeptname_vchr"]);
            if (dtmAdm.HasValue && dtmDscg.HasValue)
                add("ipt_days", Math.Max((dtmDscg.Value.Date - dtmAdm.Value.Date).Days, 1));
            return 1;
        }

        /// <summary>
        /// 病历文书(caseid)的结构化元素值: blockid_vchr, value_vchr, 取该住院该文书保存的文本块 (t_emr_case_block_data)
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmrDataByCaseId(string p_strCaseID, string p_strRegisterID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select b.blockid_chr as blockid_vchr, b.blockvalue_vchr as value_vchr, b.blockname_vchr
                                  from t_emr_case_block_data b
                                 inner join t_emr_case c on c.caseseqid_chr = b.caseseqid_chr and c.hjalririaid_chr = b.hjalririaid_chr and c.status_int = 1
                                 where b.registerid_chr = ? and b.caseid_chr = ? and b.hjalririaid_chr = ?", out p_dtResult, p_strRegisterID, p_strCaseID, p_strHjalririaID);
        }

        /// <summary>
        /// 住院医嘱: orderid_chr, name_vchr, executetype_int, 处方号 partid_vchr 与 recno (recipeno2_int), 下医嘱时间与医生
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderPenoByRegID(string p_strRegisterID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select orderid_chr, name_vchr, executetype_int, partid_vchr, recipeno2_int as recno, createdate_dat, doctorid_chr, doctor_vchr, status_int
                                  from t_opr_bih_order where registerid_chr = ? and hjalririaid_chr = ? order by createdate_dat", out p_dtResult, p_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 住院费用中所列收费项目的数量(药品追溯码个数): itemid_chr, itemname_vchr, amount_dec, packqty_dec
        /// </summary>
        [AutoComplete]
        public long m_lngGetIpdRegDetail(string p_strRegisterID, List<string> p_lstChargeItemID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            if (p_lstChargeItemID == null || p_lstChargeItemID.Count == 0)
            {
                p_dtResult = m_dtEmpty("itemid_chr", "itemname_vchr", "amount_dec", "packqty_dec");
                return 1;
            }
            List<object> lstParam = new List<object>(new object[] { p_strRegisterID, p_strHjalririaID });
            string strIn = m_strInList(p_lstChargeItemID, lstParam);
            return m_lngQuery(@"select a.chargeitemid_chr as itemid_chr, b.itemname_vchr, sum(a.amount_dec) as amount_dec, coalesce(max(b.packqty_dec), 1) as packqty_dec
                                  from t_opr_bih_patientcharge a
                                 inner join t_bse_chargeitem b on b.itemid_chr = a.chargeitemid_chr and b.hjalririaid_chr = a.hjalririaid_chr
                                 where a.registerid_chr = ? and a.hjalririaid_chr = ? and a.status_int = 1 and a.chargeitemid_chr in (" + strIn + @")
                                 group by a.chargeitemid_chr, b.itemname_vchr", out p_dtResult, lstParam.ToArray());
        }

        /// <summary>
        /// 收费项目的医保目录信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetRepDetail(List<string> p_lstItemID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            if (p_lstItemID == null || p_lstItemID.Count == 0)
            {
                p_dtResult = m_dtEmpty("itemid_chr", "itemcode_vchr", "itemname_vchr", "insuranceid_chr", "itemprice_mny", "itemspec_vchr");
                return 1;
            }
            List<object> lstParam = new List<object>();
            string strIn = m_strInList(p_lstItemID, lstParam);
            lstParam.Add(p_strHjalririaID);
            return m_lngQuery(@"select itemid_chr, itemcode_vchr, itemname_vchr, insuranceid_chr, itemprice_mny, itemspec_vchr
                                  from t_bse_chargeitem where itemid_chr in (" + strIn + ") and hjalririaid_chr = ?", out p_dtResult, lstParam.ToArray());
        }

        /// <summary>
        /// 住院费用明细 (187 的查询), 带限量列 msstate/limitnum (此处无项目限量的记录: 为空, 即不限量)
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeInfoByID(string p_strRegisterID, int p_intType, int p_intSearchType, string p_strHjalririaID, out DataTable p_dtResult)
        {
            long lngRes = new jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery().m_lngGetChargeInfoByID(p_strRegisterID, p_intType, p_intSearchType, p_strHjalririaID, out p_dtResult);
            if (p_dtResult != null)
            {
                foreach (string strCol in new string[] { "msstate", "limitnum" })
                {
                    if (!p_dtResult.Columns.Contains(strCol))
                        p_dtResult.Columns.Add(strCol, typeof(string));
                }
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetItemRailwayCatCode(List<string> p_lstItemID, ref Hashtable p_hasYBCatCode, string p_strHjalririaID)
        {
            return new jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery().m_lngGetItemRailwayCatCode(null, p_lstItemID, p_strHjalririaID, ref p_hasYBCatCode);
        }

        [AutoComplete]
        public long m_lngGetRecipeInfo(string p_strRecipeID, string p_strHjalririaID, out DataTable p_dtRecipe, out DataTable p_dtICD)
        {
            return new jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery().m_lngGetRecipeInfo(p_strRecipeID, p_strHjalririaID, out p_dtRecipe, out p_dtICD);
        }
        #endregion
    }
}
