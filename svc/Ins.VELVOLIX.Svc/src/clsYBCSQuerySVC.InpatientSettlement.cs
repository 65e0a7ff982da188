using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Reflection;
using System.Security.Principal;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.VELVOLIX.Svc
{
    /// <summary>
    /// 东莞医保查询的其余部分: 本地医保登记(t_ins_dgcs_zydj)、结算(t_ins_dgcs_charge)、已上传费用(t_ins_dgcs_zyxmcs)、
    /// 经办人注册(t_ins_dgcs_userreg)、病案首页字典与对照(t_ins_dgcs_basydic / t_ins_dgcs_relation), 以及住院病人的 HIS 资料
    /// </summary>
    public partial class clsYBCSQuerySVC
    {
        private const string c_strRegisterSelect = @"select g.*, g.gmsfhm as idcard_chr, g.zyh as inpatientid_chr, g.xm as lastname_vchr, g.cwh as bed_no,
                                                            g.zyks as insdeptcode_vchr, g.xzlb as xzlb_vchr, g.jzlb as jzlb_vchr, g.kdjbz as kdjbz_vchr,
                                                            g.wsbz as wsbz_vchr, g.bfzyzt as bfzyzt_vchr, g.fyjsms as fyjsms_vchr
                                                       from t_ins_dgcs_zydj g ";

        /// <summary>
        /// VO 的同名字段(忽略大小写)取自数据行
        /// </summary>
        internal static T s_objToVO<T>(DataRow p_dr) where T : new()
        {
            T objVO = new T();
            foreach (DataColumn dc in p_dr.Table.Columns)
            {
                FieldInfo fi = typeof(T).GetField(dc.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (fi == null || p_dr[dc] is DBNull)
                    continue;
                if (fi.FieldType == typeof(string))
                    fi.SetValue(objVO, Convert.ToString(p_dr[dc]));
                else if (fi.FieldType == typeof(decimal))
                    fi.SetValue(objVO, Convert.ToDecimal(p_dr[dc]));
            }
            return objVO;
        }

        #region 登记
        /// <summary>
        /// 住院的医保登记(未撤销), 新的在前
        /// </summary>
        [AutoComplete]
        public long m_lngGetZYYBRegister(string strRegisterId, out DataTable dtResult, string strHjalririaID)
        {
            return m_lngQuery(c_strRegisterSelect + "where g.registerid_chr = ? and g.hjalririaid_chr = ? and g.status_int <> -1 order by g.createdate_dat desc",
                              out dtResult, strRegisterId, strHjalririaID);
        }

        /// <summary>
        /// 住院号(或身份证号)的就诊记录号
        /// </summary>
        [AutoComplete]
        public long m_lngGetJZJLHbyInpatientID(string p_strID, out DataTable p_dtResult, string strHjalririaID)
        {
            return m_lngQuery(@"select registerid_chr, jzjlh_vchr, zyh, gmsfhm, status_int, createdate_dat from t_ins_dgcs_zydj
                                 where (zyh = ? or gmsfhm = ?) and hjalririaid_chr = ? and status_int <> -1 order by createdate_dat desc",
                              out p_dtResult, p_strID, p_strID, strHjalririaID);
        }

        /// <summary>
        /// 就诊记录号的结算(有效)
        /// </summary>
        [AutoComplete]
        public long m_lngGetJSHbyJZJLH(string p_strID, out DataTable p_dtResult, string strHjalririaID)
        {
            return m_lngQuery(@"select registerid_chr, jzjlh_vchr, sdywh_vchr, invoiceno_vchr, ylfyze, tczf, grzhzf, xjzf, charge_dat from t_ins_dgcs_charge
                                 where jzjlh_vchr = ? and hjalririaid_chr = ? and status_int = 1 order by charge_dat desc", out p_dtResult, p_strID, strHjalririaID);
        }

        /// <summary>
        /// 期间内医保登记的住院(未撤销)
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegisterId(DateTime p_dateBegin, DateTime p_dateEnd, out DataTable dtResult, string strHjalririaID)
        {
            return m_lngQuery(@"select registerid_chr, jzjlh_vchr, zyh, xm, status_int from t_ins_dgcs_zydj
                                 where createdate_dat between ? and ? and hjalririaid_chr = ? and status_int <> -1 order by createdate_dat",
                              out dtResult, p_dateBegin, p_dateEnd, strHjalririaID);
        }

        /// <summary>
        /// 期间内出院的医保住院(登记状态 2 出院及以后)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOutRegisterId(DateTime p_dateBegin, DateTime p_dateEnd, out DataTable dtResult, string strHjalririaID)
        {
            return m_lngQuery(@"select g.registerid_chr, g.jzjlh_vchr, g.zyh, g.xm, l.outhjalriria_dat from t_ins_dgcs_zydj g
                                 inner join t_opr_bih_leave l on l.registerid_chr = g.registerid_chr and l.hjalririaid_chr = g.hjalririaid_chr and l.status_int = 1
                                 where l.outhjalriria_dat between ? and ? and g.hjalririaid_chr = ? and g.status_int >= 2 order by l.outhjalriria_dat",
                              out dtResult, p_dateBegin, p_dateEnd, strHjalririaID);
        }

        /// <summary>
        /// 已上传费用的最后上传时间(t_ins_dgcs_zydj.sent_dat)
        /// </summary>
        [AutoComplete]
        public long m_lngGetSentRerID(string m_strRegisterId, out DataTable dtResult, string strHjalririaID)
        {
            return m_lngQuery("select registerid_chr, jzjlh_vchr, sent_dat from t_ins_dgcs_zydj where registerid_chr = ? and hjalririaid_chr = ? and status_int <> -1",
                              out dtResult, m_strRegisterId, strHjalririaID);
        }

        /// <summary>
        /// 住院医保登记的出院资料: 出院时间与出院诊断
        /// </summary>
        [AutoComplete]
        public long m_lngGetOutInfo(string RegisterId, out DataTable dtTbale, string strHjalririaID)
        {
            return m_lngQuery(@"select g.registerid_chr, g.jzjlh_vchr, l.outhjalriria_dat, l.diagnose_vchr as cyzd, r.outdiagnose_vchr
                                  from t_ins_dgcs_zydj g
                                  left join t_opr_bih_register r on r.registerid_chr = g.registerid_chr and r.hjalririaid_chr = g.hjalririaid_chr
                                  left join t_opr_bih_leave l on l.registerid_chr = g.registerid_chr and l.hjalririaid_chr = g.hjalririaid_chr and l.status_int = 1
                                 where g.registerid_chr = ? and g.hjalririaid_chr = ? and g.status_int <> -1", out dtTbale, RegisterId, strHjalririaID);
        }

        /// <summary>
        /// 经办人注册记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetUserRegister(out clsDGYBjbrzc_VO[] p_dtbResult, string strHjalririaID)
        {
            DataTable dtResult;
            long lngRes = m_lngQuery("select bglx, gmsfhm, jbr, jbrlx, ssks, xm, yybh from t_ins_dgcs_userreg where hjalririaid_chr = ? order by jbr", out dtResult, strHjalririaID);
            p_dtbResult = new clsDGYBjbrzc_VO[dtResult.Rows.Count];
            for (int i = 0; i < dtResult.Rows.Count; i++)
                p_dtbResult[i] = s_objToVO<clsDGYBjbrzc_VO>(dtResult.Rows[i]);
            return lngRes;
        }
        #endregion

        #region 结算
        /// <summary>
        /// 门诊医保结算数据: 处方的病人(住院号 zyh 为病人ID, gmsfhm 身份证, jzrq 就诊日期); 有原发票号时取其结算
        /// </summary>
        [AutoComplete]
        public long m_lngGetDgmzjsdata(string strRecipeID, string strOldInvNO, out DataTable dtResult, string strHjalririaID)
        {
            return m_lngQuery(@"select r.outpatrecipeid_chr, r.patientid_chr as zyh, p.idcard_chr as gmsfhm, p.lastname_vchr as xm, r.recorddate_dat as jzrq,
                                       c.jzjlh_vchr, c.sdywh_vchr
                                  from t_opr_outpatientrecipe r
                                  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                  left join t_ins_dgcs_charge c on c.invoiceno_vchr = ? and c.hjalririaid_chr = r.hjalririaid_chr and c.status_int = 1
                                 where r.outpatrecipeid_chr = ? and r.hjalririaid_chr = ?", out dtResult, strOldInvNO ?? "", strRecipeID, strHjalririaID);
        }

        /// <summary>
        /// 住院医保结算的交易号(就诊记录号、顺序号): 登记有效的最新一条
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBChargeZY(string p_strRegisterId, out clsDGExtra_VO objDgextraVo, string strHjalririaID)
        {
            objDgextraVo = null;
            DataTable dtResult;
            long lngRes = m_lngQuery(@"select jzjlh_vchr as jzjlh, sdywh_vchr as sdywh, cbdtcqbm, zyh, yybh from t_ins_dgcs_zydj
                                        where registerid_chr = ? and hjalririaid_chr = ? and status_int <> -1 order by createdate_dat desc", out dtResult, p_strRegisterId, strHjalririaID);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
                objDgextraVo = s_objToVO<clsDGExtra_VO>(dtResult.Rows[0]);
            return lngRes;
        }

        /// <summary>
        /// 退费前查发票的医保结算: p_blRefund 为有有效医保结算; strMZorZY 1 门诊 2 住院
        /// </summary>
        [AutoComplete]
        public long m_lngCSYBChargeCancel(string p_strInvoice, out clsDGExtra_VO objDgextraVo, string strMZorZY, out bool p_blRefund, string strHjalririaID)
        {
            objDgextraVo = null;
            p_blRefund = false;
            DataTable dtResult;
            long lngRes = m_lngQuery(@"select jzjlh_vchr as jzjlh, sdywh_vchr as sdywh, cbdtcqbm, invoiceno_vchr as fphm, zyh from t_ins_dgcs_charge
                                        where invoiceno_vchr = ? and mzzy_chr = ? and hjalririaid_chr = ? and status_int = 1", out dtResult, p_strInvoice, strMZorZY, strHjalririaID);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
            {
                objDgextraVo = s_objToVO<clsDGExtra_VO>(dtResult.Rows[0]);
                p_blRefund = true;
            }
            return lngRes;
        }

        /// <summary>
        /// 住院结算的待遇资料: 登记(就诊记录号、身份证、参保地)与住院费用总额; 病人姓名、住院号、登记状态回填
        /// </summary>
        [AutoComplete]
        public long m_lngGetZYYBDyxs(string strJslb, string strRegisterId, ref string strName, ref string strZyh, ref string strStatus, out clsDGZydyxs_VO objDgzydyxsVo,
                                     out clsDGZyjsfh_VO objDgzyjsfhVo, out decimal decZyfyze, out decimal decGrzfeije, string strHjalririaID)
        {
            objDgzydyxsVo = null;
            objDgzyjsfhVo = null;
            decZyfyze = 0;
            decGrzfeije = 0;
            DataTable dtResult;
            long lngRes = m_lngQuery(@"select g.jzjlh_vchr as jzjlh, g.gmsfhm, g.cbdtcqbm, g.xm, g.zyh, g.status_int,
                                              (select nvl(sum(a.totalmoney_dec), 0) from t_opr_bih_patientcharge a
                                                where a.registerid_chr = g.registerid_chr and a.hjalririaid_chr = g.hjalririaid_chr and a.status_int = 1) as zyfyze
                                         from t_ins_dgcs_zydj g
                                        where g.registerid_chr = ? and g.hjalririaid_chr = ? and g.status_int <> -1 order by g.createdate_dat desc",
                                     out dtResult, strRegisterId, strHjalririaID);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
            {
                DataRow dr = dtResult.Rows[0];
                objDgzydyxsVo = s_objToVO<clsDGZydyxs_VO>(dr);
                objDgzydyxsVo.ZYLB = strJslb;
                objDgzyjsfhVo = new clsDGZyjsfh_VO();
                strName = dr["xm"].ToString();
                strZyh = dr["zyh"].ToString();
                strStatus = dr["status_int"].ToString();
                decZyfyze = Convert.ToDecimal(dr["zyfyze"]);
            }
            return lngRes;
        }

        /// <summary>
        /// 住院结算入参: 登记的就诊记录号、顺序号与参保地
        /// </summary>
        [AutoComplete]
        public long m_lngGetZYYBjs(string strJslb, string strInvNo, string strZDZMHM, decimal decTotal, string strRegisterId, out clsDGZyjs_VO objDgzyjsVo, string strHjalririaID)
        {
            objDgzyjsVo = null;
            DataTable dtResult;
            long lngRes = m_lngQuery(@"select jzjlh_vchr as jzjlh, sdywh_vchr as sdywh, cbdtcqbm from t_ins_dgcs_zydj
                                        where registerid_chr = ? and hjalririaid_chr = ? and status_int <> -1 order by createdate_dat desc", out dtResult, strRegisterId, strHjalririaID);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
                objDgzyjsVo = s_objToVO<clsDGZyjs_VO>(dtResult.Rows[0]);
            return lngRes;
        }

        /// <summary>
        /// 已上传的住院费用明细
        /// </summary>
        [AutoComplete]
        public long m_lngGetDgzyxmcs(string strRegisterId, out List<clsDGZyxmcs_VO> lstDgzyxmcsVo, string strHjalririaID)
        {
            return m_lngGetDgzyxmcs(DateTime.MinValue, DateTime.MaxValue, strRegisterId, out lstDgzyxmcsVo, strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetDgzyxmcs(DateTime p_dateBegin, DateTime p_dateEnd, string p_strRegisterId, out List<clsDGZyxmcs_VO> lstDgzyxmcsVo, string strHjalririaID)
        {
            lstDgzyxmcsVo = new List<clsDGZyxmcs_VO>();
            DataTable dtResult;
            long lngRes = m_lngQuery(@"select * from t_ins_dgcs_zyxmcs where registerid_chr = ? and hjalririaid_chr = ? and send_dat between ? and ? order by xmxh",
                                     out dtResult, p_strRegisterId, strHjalririaID, p_dateBegin == DateTime.MinValue ? new DateTime(1900, 1, 1) : p_dateBegin,
                                     p_dateEnd == DateTime.MaxValue ? new DateTime(9999, 1, 1) : p_dateEnd);
            foreach (DataRow dr in dtResult.Rows)
                lstDgzyxmcsVo.Add(s_objToVO<clsDGZyxmcs_VO>(dr));
            return lngRes;
        }

        /// <summary>
        /// 住院病人与其医保登记(费用上传用: jzjlh_vchr, cbdtcqbm_vchr, idcard_chr, inpatientid_chr); 已上传的退费记录按原费用号
        /// </summary>
        [AutoComplete]
        public long m_lngGetInpatientInfo(string strRegiterId, string strHjalririaId, out DataTable dtPatinetInfo, out Dictionary<string, clsDGZyxmcs_VO> dicRefundRecord)
        {
            dicRefundRecord = new Dictionary<string, clsDGZyxmcs_VO>();
            long lngRes = m_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, p.idcard_chr, p.lastname_vchr, g.jzjlh_vchr, g.cbdtcqbm as cbdtcqbm_vchr, g.sdywh_vchr
                                         from t_opr_bih_register r
                                        inner join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                        inner join t_ins_dgcs_zydj g on g.registerid_chr = r.registerid_chr and g.hjalririaid_chr = r.hjalririaid_chr and g.status_int <> -1
                                        where r.registerid_chr = ? and r.hjalririaid_chr = ?", out dtPatinetInfo, strRegiterId, strHjalririaId);
            if (lngRes <= 0)
                return lngRes;
            List<clsDGZyxmcs_VO> lstSent;
            lngRes = m_lngGetDgzyxmcs(strRegiterId, out lstSent, strHjalririaId);
            foreach (clsDGZyxmcs_VO objSent in lstSent)
            {
                if (!string.IsNullOrEmpty(objSent.CFXMWYH))
                    dicRefundRecord[objSent.CFXMWYH] = objSent;
            }
            return lngRes;
        }
        #endregion

        #region 病人与字典
        /// <summary>
        /// 病人资料: strFlag 1 按住院号, 否则按病人ID
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfo(string p_InpatientID, string strFlag, out DataTable dtResult, string strHjalririaID)
        {
            return m_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, r.inpatient_dat, r.deptid_chr, r.bedid_chr, p.patientid_chr, p.lastname_vchr, p.sex_chr,
                                       p.birth_dat, p.idcard_chr, p.insuranceid_vchr
                                  from t_bse_patient p
                                  left join t_opr_bih_register r on r.patientid_chr = p.patientid_chr and r.hjalririaid_chr = p.hjalririaid_chr
                                 where " + (strFlag == "1" ? "r.inpatientid_chr" : "p.patientid_chr") + @" = ? and p.hjalririaid_chr = ?
                                 order by r.inpatient_dat desc", out dtResult, p_InpatientID, strHjalririaID);
        }

        /// <summary>
        /// 住院登记是否有有效医保登记
        /// </summary>
        [AutoComplete]
        public bool m_lngGetPatientInfo(string p_strRegisterId, string strHjalririaID)
        {
            DataTable dtResult;
            return m_lngGetZYYBRegister(p_strRegisterId, out dtResult, strHjalririaID) > 0 && dtResult.Rows.Count > 0;
        }

        /// <summary>
        /// 在职医生: empid_chr, empno_chr, lastname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorInfo(out DataTable m_dtDoctor, string strHjalririaID)
        {
            return m_lngQuery("select empid_chr, empno_chr, lastname_vchr, pycode_chr from t_bse_employee where hjalririaid_chr = ? and status_int = 1 order by empno_chr",
                              out m_dtDoctor, strHjalririaID);
        }

        /// <summary>
        /// 在用科室: deptid_chr, code_vchr, deptname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptInfo(out DataTable m_dtDept, string strHjalririaID)
        {
            return m_lngQuery("select deptid_chr, code_vchr, deptname_vchr, pycode_chr from t_bse_deptdesc where hjalririaid_chr = ? and status_int = 1 order by code_vchr",
                              out m_dtDept, strHjalririaID);
        }

        /// <summary>
        /// 床位: areaid_chr, bedid_chr, code_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetBednoInfo(out DataTable m_dtBedno, string strHjalririaID)
        {
            return m_lngQuery("select areaid_chr, bedid_chr, code_chr from t_bse_bed where hjalririaid_chr = ? order by areaid_chr, code_chr", out m_dtBedno, strHjalririaID);
        }

        /// <summary>
        /// 院内科室对应的医保科室编码(字典 BQDM 按名称): 科室名 -> 编码
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptForHashTable(string p_strHjalririaID, out Hashtable p_htConfig)
        {
            p_htConfig = new Hashtable();
            DataTable dtResult;
            long lngRes = m_lngQuery(@"select d.deptname_vchr, c.code_vchr from t_bse_deptdesc d
                                        inner join t_ins_dgcs_dic c on c.dictype_vchr = 'BQDM' and c.name_vchr = d.deptname_vchr
                                        where d.hjalririaid_chr = ?", out dtResult, p_strHjalririaID);
            foreach (DataRow dr in dtResult.Rows)
                p_htConfig[dr[0].ToString()] = dr[1].ToString();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetSystemConfigForHashTable(string p_strTypes, string p_strHjalririaID, out Hashtable p_htConfig)
        {
            return new jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery().m_lngGetSystemConfigForHashTable(p_strTypes, p_strHjalririaID, out p_htConfig);
        }

        /// <summary>
        /// 收费项目的医保类别(t_bse_chargeitem.inpinsurancetype_vchr, 无则 insuranceid_chr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetInsuranceTypeByItemid(string strItemid, string strHjalririaId, out string strInsuranceType)
        {
            strInsuranceType = string.Empty;
            DataTable dtResult;
            long lngRes = m_lngQuery("select nvl(inpinsurancetype_vchr, insuranceid_chr) from t_bse_chargeitem where itemid_chr = ? and hjalririaid_chr = ?",
                                     out dtResult, strItemid, strHjalririaId);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
                strInsuranceType = dtResult.Rows[0][0].ToString();
            return lngRes;
        }
        #endregion

        #region 病案首页
        /// <summary>
        /// 住院登记的病人资料(病案首页)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPaition(string m_strR, out DataTable dtTbale, string strHjalririaID)
        {
            return m_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, r.inpatient_dat, p.lastname_vchr, p.sex_chr, p.birth_dat, p.idcard_chr, p.race_vchr,
                                       p.married_chr, p.occupation_vchr, p.homeaddress_vchr, p.homephone_vchr
                                  from t_opr_bih_register r inner join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                 where r.registerid_chr = ? and r.hjalririaid_chr = ?", out dtTbale, m_strR, strHjalririaID);
        }

        /// <summary>
        /// 住院登记的诊断
        /// </summary>
        [AutoComplete]
        public long m_lngGetDiagnosis(string m_strR, out DataTable dtResult, string strHjalririaID)
        {
            return m_lngQuery(@"select r.registerid_chr, r.mzdiagnose_vchr, r.diagnose_vchr, r.outdiagnose_vchr, l.diagnose_vchr as leavediagnose_vchr
                                  from t_opr_bih_register r
                                  left join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr and l.hjalririaid_chr = r.hjalririaid_chr and l.status_int = 1
                                 where r.registerid_chr = ? and r.hjalririaid_chr = ?", out dtResult, m_strR, strHjalririaID);
        }

        /// <summary>
        /// 住院登记的手术(麻醉手术申请 t_ana_requisition): 手术名称、日期、麻醉方式
        /// </summary>
        [AutoComplete]
        public long m_lngGetOperation(string m_strR, out DataTable dtable, string strHjalririaID)
        {
            return m_lngQuery(@"select registerid_chr, operationname_vchr, operationdate_dat, anamode_vchr, diagnose_vchr from t_ana_requisition
                                 where registerid_chr = ? and hjalririaid_chr = ? order by operationdate_dat", out dtable, m_strR, strHjalririaID);
        }

        /// <summary>
        /// 医保病案首页字典(分类 p_strCaseType): code_vchr, dec_vchr, detail(已对照的文书元素)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicalRecordAllBASYdic(string p_strCaseId, string p_strCaseType, string str_HjalririaId, out DataTable dtDetail)
        {
            return m_lngQuery(@"select d.code_vchr, d.dec_vchr,
                                       (select max(nvl(e.blockname_vchr, r.elementid_vchr)) from t_ins_dgcs_relation r
                                          left join t_ins_gdsba_emrelement e on e.blockid_vchr = r.elementid_vchr and e.hjalririaid_chr = r.hjalririaid_chr
                                         where r.code_vchr = d.code_vchr and coalesce(r.casetype_chr, '') = coalesce(d.casetype_chr, '') and r.hjalririaid_chr = ?) as detail,
                                       (select max(r.elementid_vchr) from t_ins_dgcs_relation r
                                         where r.code_vchr = d.code_vchr and coalesce(r.casetype_chr, '') = coalesce(d.casetype_chr, '') and r.hjalririaid_chr = ?) as elementid_vchr
                                  from t_ins_dgcs_basydic d
                                 where coalesce(d.casetype_chr, '') = coalesce(?, '')
                                 order by d.code_vchr", out dtDetail, str_HjalririaId, str_HjalririaId, p_strCaseType ?? "");
        }

        /// <summary>
        /// 文书(p_strCaseId)的元素: blockid_vchr, blockname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicalRecordDicElement(string p_strCaseId, string str_HjalririaId, out DataTable dtDetail)
        {
            return m_lngQuery(@"select blockid_vchr, blockname_vchr from t_ins_gdsba_emrelement
                                 where caseid_chr = ? and hjalririaid_chr = ? order by blockid_vchr", out dtDetail, p_strCaseId, str_HjalririaId);
        }

        /// <summary>
        /// 病案首页上传列表: 期间内出院的医保住院, 每项一行(REGISTERID_CHR, 医院编号 YYBH, 就诊记录号 JZJLH, 顺序号 SDYWH, 科室 ZKBH,
        /// 项目 code_vchr 如 ZYH/XM/XB/CSRQ/GMSFHM 及字典(p_strCaseType)各项, 值 VALUE_VCHR), 178/200 按前五列转为每次就诊一行; 期间按出院时间, strDataRange 2 已上传 1 未上传 3 全部 (178/200 的列表如此传)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicalRecordInfo(string p_strCaseId, string p_strCaseType, string dat_Start, string dat_End, string str_InpatientId, string strDataRange,
                                              string str_HjalririaId, out DataTable dtDetail)
        {
            List<object> lstParam = new List<object>(new object[] { m_dtmParse(dat_Start, DateTime.Today.AddMonths(-1)), m_dtmParse(dat_End, DateTime.Now), str_HjalririaId });
            string strSQL = @"select g.registerid_chr, g.yybh, g.jzjlh_vchr as jzjlh, g.sdywh_vchr as sdywh, g.zyks as zkbh, g.zyh, g.xm, g.gmsfhm,
                                     p.sex_chr as xb, to_char(p.birth_dat, 'yyyy-mm-dd') as csrq, to_char(l.outhjalriria_dat, 'yyyy-mm-dd hh24:mi:ss') as cyrq,
                                     nvl(u.status_int, 0) as upload_int
                                from t_ins_dgcs_zydj g
                               inner join t_opr_bih_leave l on l.registerid_chr = g.registerid_chr and l.hjalririaid_chr = g.hjalririaid_chr and l.status_int = 1
                                left join t_opr_bih_register r on r.registerid_chr = g.registerid_chr and r.hjalririaid_chr = g.hjalririaid_chr
                                left join t_bse_patient p on p.patientid_chr = r.patientid_chr
                                left join t_ins_dgcs_fpupload u on u.registerid_chr = g.registerid_chr and u.jzjlh_vchr = g.jzjlh_vchr and u.hjalririaid_chr = g.hjalririaid_chr
                               where l.outhjalriria_dat between ? and ? and g.hjalririaid_chr = ? and g.status_int <> -1";
            if (!string.IsNullOrEmpty(str_InpatientId))
            {
                strSQL += " and g.zyh = ?";
                lstParam.Add(str_InpatientId);
            }
            if (strDataRange == "1" || strDataRange == "2")
            {
                strSQL += " and nvl(u.status_int, 0) = ?";
                lstParam.Add(strDataRange == "2" ? 1 : 0);
            }
            DataTable dtVisit;
            long lngRes = m_lngQuery(strSQL + " order by l.outhjalriria_dat", out dtVisit, lstParam.ToArray());
            dtDetail = new DataTable();
            foreach (string strCol in new string[] { "REGISTERID_CHR", "YYBH", "JZJLH", "SDYWH", "ZKBH", "code_vchr", "VALUE_VCHR" })
                dtDetail.Columns.Add(strCol, typeof(string));
            if (lngRes <= 0)
                return lngRes;
            DataTable dtDic;
            m_lngGetMedicalRecordAllBASYdic(p_strCaseId, p_strCaseType, str_HjalririaId, out dtDic);
            foreach (DataRow drVisit in dtVisit.Rows)
            {
                List<string> lstCode = new List<string>();
                for (int i = 5; i < dtVisit.Columns.Count; i++)
                    lstCode.Add(dtVisit.Columns[i].ColumnName.ToUpper());
                foreach (DataRow drDic in dtDic.Rows)
                    if (!lstCode.Contains(drDic["code_vchr"].ToString()))
                        lstCode.Add(drDic["code_vchr"].ToString());
                foreach (string strCode in lstCode)
                {
                    int intCol = dtVisit.Columns.IndexOf(strCode);
                    dtDetail.Rows.Add(drVisit[0].ToString(), drVisit[1].ToString(), drVisit[2].ToString(), drVisit[3].ToString(), drVisit[4].ToString(),
                                      strCode, intCol < 0 ? "" : drVisit[intCol].ToString());
                }
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetMedicalRecordInfoPub(string p_strCaseId, string p_strCaseType, string dat_Start, string dat_End, string str_InpatientId, string strDataRange,
                                                 string str_HjalririaId, out DataTable dtDetail)
        {
            return m_lngGetMedicalRecordInfo(p_strCaseId, p_strCaseType, dat_Start, dat_End, str_InpatientId, strDataRange, str_HjalririaId, out dtDetail);
        }
        #endregion
    }

    /// <summary>
    /// 东莞医保门诊收费(178 Inf_clsInsVELVOLIXQuery): 收费项目的住院发票分类
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    public class clsInsVELVOLIXQuery : jalmeDor.Ins.GDTraceCode.Svc.clsSvc_GDTraceCodeBase
    {
        public clsInsVELVOLIXQuery()
            : base()
        {
            this.strObjectName = "clsInsVELVOLIXQuery";
        }

        /// <summary>
        /// 项目(调用方给出带引号、逗号分隔的ID串)的住院发票分类: 以该串为键, 取首个项目的 itemipinvtype_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetIPInvoCat(IPrincipal p_objPrincipal, string p_strItemID, out Hashtable p_hasCat, string strHjalririaID)
        {
            p_hasCat = new Hashtable();
            List<string> lstItem = new List<string>();
            foreach (string strItem in (p_strItemID ?? "").Split(','))
            {
                if (strItem.Trim().Trim('\'').Length > 0)
                    lstItem.Add(strItem.Trim().Trim('\''));
            }
            if (lstItem.Count == 0)
                return 1;
            List<object> lstParam = new List<object>();
            string strIn = m_strInList(lstItem, lstParam);
            lstParam.Add(strHjalririaID);
            DataTable dtResult;
            long lngRes = m_lngQuery("select itemid_chr, itemipinvtype_chr from t_bse_chargeitem where itemid_chr in (" + strIn + ") and hjalririaid_chr = ?", out dtResult, lstParam.ToArray());
            foreach (DataRow dr in dtResult.Rows)
                p_hasCat[dr[0].ToString()] = dr[1].ToString();
            foreach (DataRow dr in dtResult.Select("itemid_chr = '" + lstItem[0].Replace("'", "''") + "'"))
                p_hasCat[p_strItemID] = dr[1].ToString();
            return lngRes;
        }
    }
}
