using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ins.GDTraceCode.Svc;
using jalmeDor.Ins.SDJNYB.Svc;

namespace jalmeDor.Ins.RENLERA.Svc
{
    /// <summary>
    /// 医保查询(196 Inf_clsInsYBQuery): 病人、医嘱、日费用与诊断等 HIS 资料, 医保对照与本地结算/交易记录
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    public class clsInsYBQuery : clsSvc_GDTraceCodeBase
    {
        public clsInsYBQuery()
            : base()
        {
            this.strObjectName = "clsInsYBQuery";
        }

        private const string c_strPatientColumns = @"p.patientid_chr, p.lastname_vchr, p.sex_chr, p.birth_dat, p.idcard_chr, p.insuranceid_vchr, p.govcard_chr,
                                                    p.homeaddress_vchr, p.homephone_vchr, p.paytypeid_chr";

        #region 病人
        /// <summary>
        /// 住院病人: 登记、病人、科室与床位
        /// </summary>
        [AutoComplete]
        public long m_lngGetBihPatientInfo(string p_strBihRegisterID, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, r.inpatient_dat, r.inpatientcount_int, r.deptid_chr, d.deptname_vchr, r.bedid_chr,
                                       r.casedoctor_chr, r.mzdiagnose_vchr, r.diagnose_vchr, r.paytypeid_chr as reg_paytypeid_chr, " + c_strPatientColumns + @"
                                  from t_opr_bih_register r
                                 inner join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
                                 where r.registerid_chr = ? and r.hjalririaid_chr = ?", out p_dtbResult, p_strBihRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 门诊病人(按病人ID)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOpdPatientInfo(string p_strID, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngGetPatientData(p_strID, p_strHjalririaID, out p_dtbResult);
        }

        [AutoComplete]
        public long m_lngGetPatientData(string p_strPatientID, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngQuery("select " + c_strPatientColumns + " from t_bse_patient p where p.patientid_chr = ? and p.hjalririaid_chr = ?", out p_dtbResult, p_strPatientID, p_strHjalririaID);
        }

        /// <summary>
        /// 按诊疗卡号查病人(t_bse_patientcard)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientDataByCardNo(string p_strCardNo, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngQuery("select " + c_strPatientColumns + @", c.patientcardid_chr from t_bse_patient p
                                inner join t_bse_patientcard c on c.patientid_chr = p.patientid_chr and c.hjalririaid_chr = p.hjalririaid_chr
                                where c.patientcardid_chr = ? and p.hjalririaid_chr = ?", out p_dtbResult, p_strCardNo, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetPatientDataByIdCard(string p_strIdCard, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngQuery("select " + c_strPatientColumns + " from t_bse_patient p where p.idcard_chr = ? and p.hjalririaid_chr = ?", out p_dtbResult, p_strIdCard, p_strHjalririaID);
        }

        /// <summary>
        /// 住院登记的主管医生: empid_chr, empno_chr, lastname_vchr 及其国家标准编码
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorInfo(string strRegisterID, string strHjalririaId, out DataTable ResultTable)
        {
            return m_lngQuery(@"select e.empid_chr, e.empno_chr, e.lastname_vchr, e.empidcard_chr, e.technicalrank_chr, n.nationalcode_chr
                                  from t_opr_bih_register r
                                 inner join t_bse_employee e on e.empid_chr = r.casedoctor_chr and e.hjalririaid_chr = r.hjalririaid_chr
                                  left join t_ins_gzyb_empnational n on n.empid_chr = e.empid_chr and n.hjalririaid_chr = e.hjalririaid_chr
                                 where r.registerid_chr = ? and r.hjalririaid_chr = ?", out ResultTable, strRegisterID, strHjalririaId);
        }

        /// <summary>
        /// 住院登记的诊断: 门诊诊断、入院诊断与出院诊断(带 ICD10)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDiagnoseInfo(string strRegister, string m_strHJALRIRIAID_CHR, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select r.registerid_chr, r.mzdiagnose_vchr, r.diagnose_vchr, r.outdiagnose_vchr, l.diagnose_vchr as leavediagnose_vchr,
                                       (select min(icd_code) from ticd10 where icd_name = r.diagnose_vchr) as diagnose_icd,
                                       (select min(icd_code) from ticd10 where icd_name = nvl(l.diagnose_vchr, r.outdiagnose_vchr)) as outdiagnose_icd
                                  from t_opr_bih_register r
                                  left join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr and l.hjalririaid_chr = r.hjalririaid_chr and l.status_int = 1
                                 where r.registerid_chr = ? and r.hjalririaid_chr = ?", out p_dtbResult, strRegister, m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 住院病人的身份: 待遇(身份名称)与医保类别(身份编号)
        /// </summary>
        [AutoComplete]
        public long m_lngGetInsTreatment(string strHjalririaID, string registerID, out string treatment, out string insClass)
        {
            treatment = string.Empty;
            insClass = string.Empty;
            DataTable dtResult;
            long lngRes = new clsInsSDJNYBQuerySvc().m_lngGetPaytypeID_Ex(registerID, strHjalririaID, out dtResult);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
            {
                treatment = dtResult.Rows[0]["paytypename_vchr"].ToString();
                insClass = dtResult.Rows[0]["paytypeid_chr"].ToString();
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetPaytypeID_Ex(string strRegister, string m_strHJALRIRIAID_CHR, out DataTable dtbPatient)
        {
            return new clsInsSDJNYBQuerySvc().m_lngGetPaytypeID_Ex(strRegister, m_strHJALRIRIAID_CHR, out dtbPatient);
        }
        #endregion

        #region 医嘱与费用
        /// <summary>
        /// 住院医嘱: p_intQueryType 0 按住院登记, 1 按医嘱ID; 时间区间(缺省不限)按下医嘱时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetBihOrderBaseInfo(string p_strGroupID, int p_intQueryType, string p_strID, string p_strHjalririaID, out DataTable p_dtbResult,
                                             DateTime dtmStart = new DateTime(), DateTime dtmEnd = new DateTime())
        {
            List<object> lstParam = new List<object>(new object[] { p_strID, p_strHjalririaID });
            string strSQL = @"select o.orderid_chr, o.registerid_chr, o.name_vchr, o.executetype_int, o.createdate_dat, o.doctorid_chr, o.doctor_vchr, o.status_int
                                from t_opr_bih_order o
                               where " + (p_intQueryType == 1 ? "o.orderid_chr" : "o.registerid_chr") + " = ? and o.hjalririaid_chr = ?";
            if (dtmStart != DateTime.MinValue)
            {
                strSQL += " and o.createdate_dat >= ?";
                lstParam.Add(dtmStart);
            }
            if (dtmEnd != DateTime.MinValue)
            {
                strSQL += " and o.createdate_dat <= ?";
                lstParam.Add(dtmEnd);
            }
            return m_lngQuery(strSQL + " order by o.createdate_dat", out p_dtbResult, lstParam.ToArray());
        }

        /// <summary>
        /// 住院医嘱的费用明细: p_intQueryType 0 按住院登记, 1 按医嘱ID
        /// </summary>
        [AutoComplete]
        public long m_lngGetBihOrderDetailInfo(string p_strGroupID, int p_intQueryType, string p_strID, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select a.pchargeid_chr, a.orderid_chr, a.chargeitemid_chr, a.chargeitemname_chr, a.unit_vchr, a.unitprice_dec, a.amount_dec,
                                       a.totalmoney_dec, a.create_dat, b.itemcode_vchr, b.insuranceid_chr, b.itemcatid_chr
                                  from t_opr_bih_patientcharge a
                                  left join t_bse_chargeitem b on b.itemid_chr = a.chargeitemid_chr and b.hjalririaid_chr = a.hjalririaid_chr
                                 where " + (p_intQueryType == 1 ? "a.orderid_chr" : "a.registerid_chr") + @" = ? and a.hjalririaid_chr = ? and a.status_int = 1
                                 order by a.create_dat", out p_dtbResult, p_strID, p_strHjalririaID);
        }

        /// <summary>
        /// 区间内有费用的住院登记(日清单): registerid_chr, 费用合计
        /// </summary>
        [AutoComplete]
        public long m_lngDailyInfo(string p_strStart, string p_strEnd, string m_strHJALRIRIAID_CHR, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select a.registerid_chr, r.inpatientid_chr, sum(a.totalmoney_dec) as totalmoney
                                  from t_opr_bih_patientcharge a
                                 inner join t_opr_bih_register r on r.registerid_chr = a.registerid_chr and r.hjalririaid_chr = a.hjalririaid_chr
                                 where a.create_dat between ? and ? and a.hjalririaid_chr = ? and a.status_int = 1
                                 group by a.registerid_chr, r.inpatientid_chr", out p_dtbResult,
                              m_dtmParse(p_strStart, DateTime.Today), m_dtmParse(p_strEnd, DateTime.Now), m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 住院登记的费用明细(带收费项目类别 itemcatid_chr)
        /// </summary>
        [AutoComplete]
        public long m_lngDailyDetailInfo(string strRegister, string m_strHJALRIRIAID_CHR, out DataTable p_dtbResult)
        {
            return m_lngGetBihOrderDetailInfo(null, 0, strRegister, m_strHJALRIRIAID_CHR, out p_dtbResult);
        }

        [AutoComplete]
        public long m_lngGetChargeInfoByID(IPrincipal p_objPrincipal, string ID, int type, int searchType, string p_strHjalririaID, out DataTable dt)
        {
            return new jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery().m_lngGetChargeInfoByID(ID, type, searchType, p_strHjalririaID, out dt);
        }

        [AutoComplete]
        public long m_lngGetItemRailwayCatCode(string p_strHjalririaID, List<string> p_lstItemID, ref Hashtable p_hasYBCatCode)
        {
            return new jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery().m_lngGetItemRailwayCatCode(null, p_lstItemID, p_strHjalririaID, ref p_hasYBCatCode);
        }

        [AutoComplete]
        public long m_mthGetDepartmentByUserID(string p_strHjalririaID, string strEmpID, out DataTable p_dt)
        {
            return new jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery().m_mthGetDepartmentByUserID(strEmpID, p_strHjalririaID, out p_dt);
        }

        [AutoComplete]
        public long m_lngGetSystemConfigForHashTable(string p_strTypes, string p_strHjalririaID, out Hashtable p_htConfig)
        {
            return new jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery().m_lngGetSystemConfigForHashTable(p_strTypes, p_strHjalririaID, out p_htConfig);
        }

        /// <summary>
        /// 住院的医保结算记录(t_ins_renlera_inppay), 业务类型为空时全部
        /// </summary>
        [AutoComplete]
        public long m_lngGetBihChargeResultForYB(string p_strRegisterID, string p_strBusinessType, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select * from t_ins_renlera_inppay
                                 where registerid_chr = ? and hjalririaid_chr = ? and status_int = 1 and (coalesce(?, '') = '' or akb067 = ?)
                                 order by oper_dat desc", out p_dtbResult, p_strRegisterID, p_strHjalririaID, p_strBusinessType ?? "", p_strBusinessType ?? "");
        }

        /// <summary>
        /// 发票的 POS 刷卡记录(有效): invoiceno_vchr, amt_dec, pzh_vchr, mzflag_int
        /// </summary>
        [AutoComplete]
        public long m_lngInpPayInfo_POSTurn(string strInvoiceNO, out DataTable dtResult, string strHjalririaID)
        {
            return m_lngQuery(@"select invoiceno_vchr, amt_dec, pzh_vchr, mzflag_int, oper_dat from t_ins_renlera_pos
                                 where invoiceno_vchr = ? and hjalririaid_chr = ? and status_int = 1", out dtResult, strInvoiceNO, strHjalririaID);
        }

        /// <summary>
        /// 门诊挂号的收费明细(挂号费、诊金): itemcode_vchr 收费编号, itemname_vchr, itemprice_mny 实收, insuranceid_chr 医保编码(t_ins_coderelationship 类别 REGCHARGE)
        /// </summary>
        [AutoComplete]
        public long m_mthGetOprRegDetailInfo(string p_strRegisterID, string p_strHjalririaID, out DataTable dt)
        {
            return m_lngQuery(@"select d.chargeid_chr as itemcode_vchr, t.chargename_chr as itemname_vchr, d.payment_mny * nvl(d.discount_dec, 1) as itemprice_mny,
                                       (select min(r.code_chr) from t_ins_coderelationship r
                                         where r.type_chr = 'REGCHARGE' and r.hiscode_chr = d.chargeid_chr and r.hjalririaid_chr = d.hjalririaid_chr) as insuranceid_chr
                                  from t_opr_patientregdetail d
                                  left join t_bse_registerchargetype t on t.chargeid_chr = d.chargeid_chr and t.hjalririaid_chr = d.hjalririaid_chr
                                 where d.registerid_chr = ? and d.hjalririaid_chr = ?
                                 order by d.chargeid_chr", out dt, p_strRegisterID, p_strHjalririaID);
        }
        #endregion

        #region 对照与设置
        /// <summary>
        /// 平台编码对应的医保分组(t_sys_config: INSPLATFORM/平台编码)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPlatformRelation(string p_strPlatformCode, string p_strHjalririaID, out string p_strResult)
        {
            p_strResult = string.Empty;
            DataTable dtResult;
            long lngRes = m_lngQuery("select value_vchr from t_sys_config where type_vchr = 'INSPLATFORM' and code_vchr = ? and hjalririaid_chr = ? and status_int = 1",
                                     out dtResult, p_strPlatformCode, p_strHjalririaID);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
                p_strResult = dtResult.Rows[0][0].ToString();
            return lngRes;
        }

        /// <summary>
        /// 接口字典: 该分组下某模块(类别)的对照项
        /// </summary>
        [AutoComplete]
        public long m_lngGetInterfaceDic(string p_strGroupID, string p_strModuleID, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select code_chr, codename_vchr, hiscode_chr, hiscodename_vchr, code_chr as code_vchr, codename_vchr as name_vchr
                                  from t_ins_coderelationship where groupid_chr = ? and type_chr = ? order by code_chr", out p_dtbResult, p_strGroupID, p_strModuleID);
        }

        /// <summary>
        /// 该分组的全部对照
        /// </summary>
        [AutoComplete]
        public long m_selectDicIns(string strGroupId, out DataTable dt)
        {
            return m_lngQuery(@"select id_chr, type_chr, code_chr, codename_vchr, hiscode_chr, hiscodename_vchr from t_ins_coderelationship
                                 where groupid_chr = ? order by type_chr, code_chr", out dt, strGroupId);
        }

        [AutoComplete]
        public long m_lngGetInsDept(string strHjalririaID, string strGroupID, string strHisDeptID, out DataTable dtbDeptInfo)
        {
            return new clsInsSDJNYBQuerySvc().m_lngGetInsDept(strHjalririaID, strGroupID, strHisDeptID, out dtbDeptInfo);
        }

        [AutoComplete]
        public long m_lngFindChargeItemCatList(string strHjalririaID, out clsBaseCharegeItemCat_VO[] dtb_List)
        {
            return new clsInsSDJNYBQuerySvc().m_lngFindChargeItemCatList(strHjalririaID, out dtb_List);
        }

        [AutoComplete]
        public long m_mthFindBaseChargeItem(List<string> strCatID, string strContent, string strHjalririaID, out DataTable dt)
        {
            return new clsInsSDJNYBQuerySvc().m_mthFindBaseChargeItem(strCatID, strContent, 0, strHjalririaID, out dt);
        }

        [AutoComplete]
        public long m_lngGetSelfPaymentRatio(string strHjalririaID, int type, string insFlag, DateTime inpatientDate, DateTime outpatientDate, out DataTable dtbSelfPaymentRatio)
        {
            return new clsInsSDJNYBQuerySvc().m_lngGetSelfPaymentRatio(strHjalririaID, type, insFlag, inpatientDate, outpatientDate, out dtbSelfPaymentRatio);
        }

        [AutoComplete]
        public long m_lngGetselectedSelfPaymentRatio(string strHjalririaID, int type, string orderID, string itemID, out DataTable dtbSelfPaymentRatio)
        {
            return new clsInsSDJNYBQuerySvc().m_lngGetselectedSelfPaymentRatio(strHjalririaID, type, orderID, itemID, out dtbSelfPaymentRatio);
        }
        #endregion
    }
}
