using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ins.GDTraceCode.Svc;

namespace jalmeDor.Ins.SDJNYB.Svc
{
    /// <summary>
    /// 济南医保查询 (Inf_clsInsSDJNYBQuery).
    /// </summary>
    public class clsInsSDJNYBQuerySvc : clsSvc_GDTraceCodeBase
    {
        public clsInsSDJNYBQuerySvc()
            : base()
        {
            this.strObjectName = "clsInsSDJNYBQuerySvc";
        }

        /// <summary>
        /// 医保接口配置: t_sys_config 中该类别 (JNFDYBAPI / JNFDShengFenvelioYBAPI) 的各项 (code_vchr, value_vchr).
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBConfig(string p_strTypes, string p_strHjalririaID, out DataTable p_dtConfig)
        {
            return m_lngQuery(@"select code_vchr, value_vchr
                                  from t_sys_config
                                 where type_vchr = ?
                                   and hjalririaid_chr = ?
                                   and status_int = 1", out p_dtConfig, p_strTypes, p_strHjalririaID);
        }

        /// <summary>
        /// 院内科室与其医保备案状态 (deptid_chr, hosp_dept_codg, hosp_dept_name, uploadstatus: 1 已上传).
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptData(string p_strHjalririaID, out DataTable p_dtDeptData)
        {
            return m_lngQuery(@"select d.deptid_chr,
                                       d.code_vchr as hosp_dept_codg,
                                       d.deptname_vchr as hosp_dept_name,
                                       nvl(u.uploadstatus_int, 0) as uploadstatus
                                  from t_bse_deptdesc d
                                  left join t_ins_sdjnyb_deptupload u
                                    on u.deptid_chr = d.deptid_chr
                                   and u.hjalririaid_chr = d.hjalririaid_chr
                                 where d.hjalririaid_chr = ?
                                   and d.status_int = 1
                                 order by d.code_vchr", out p_dtDeptData, p_strHjalririaID);
        }

        #region 字典与对照
        /// <summary>
        /// 本地医保字典 yb_dictionary 某代码编号(如 jbbm 疾病, matn_type)的项: code, name
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBDictItems(string p_strType, string p_strHjalririaID, out DataTable p_dtDictItems)
        {
            return m_lngQuery(@"select code, content as name
                                  from yb_dictionary
                                 where upper(dmbh) = upper(?)
                                   and hjalririaid_chr = ?
                                 order by code", out p_dtDictItems, p_strType, p_strHjalririaID);
        }

        /// <summary>
        /// 医保手术操作字典(yb_dictionary 的 oprn 项): code, name
        /// </summary>
        [AutoComplete]
        public long m_lngGetOprItems(string p_strHjalririaID, out DataTable dtDictItems)
        {
            return m_lngGetYBDictItems("oprn", p_strHjalririaID, out dtDictItems);
        }

        /// <summary>
        /// 目录自动更新时间(t_sys_config: SDJNYB/AUTOTIME)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAutoTime(string p_strHjalririaID, out string p_strTime)
        {
            p_strTime = string.Empty;
            DataTable dtResult;
            long lngRes = m_lngQuery(@"select value_vchr from t_sys_config where type_vchr = 'SDJNYB' and code_vchr = 'AUTOTIME' and hjalririaid_chr = ?",
                                     out dtResult, p_strHjalririaID);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
                p_strTime = dtResult.Rows[0][0].ToString();
            return lngRes;
        }

        /// <summary>
        /// 收费项目类别(院内收费项目的 itemcatid_chr)
        /// </summary>
        [AutoComplete]
        public long m_lngFindChargeItemCatList(string p_strHjalririaID, out clsBaseCharegeItemCat_VO[] objResult)
        {
            return new jalmeDor.Ins.GALRETIA.Svc.clsYBGALRETIASvc().m_lngFindChargeItemCatList(out objResult, p_strHjalririaID);
        }

        /// <summary>
        /// 院内收费项目及其上传对照状态(t_ins_sdjnyb_itemmatch.status_int 1 已对照): intDoneStats 0 全部 1 已对照 2 未对照; 类别 "-1" 为全部
        /// </summary>
        [AutoComplete]
        public long m_mthFindBaseChargeItem(List<string> p_glstCatID, string strContent, int intDoneStats, string p_strHjalririaID, out DataTable dt)
        {
            List<object> lstParam = new List<object>();
            string strSQL = @"select a.itemid_chr, a.itemcode_vchr, a.itemname_vchr, a.itemspec_vchr, a.itemunit_chr, a.itemopunit_chr, a.itemipunit_chr,
                                     a.itemprice_mny, coalesce(a.packqty_dec, 1) as packqty_dec, a.insuranceid_chr, a.itemcatid_chr as itemcatname_vchr,
                                     '' as pdcarea_vchr, '' as medicinepreptypename_vchr, a.itemprice_mny as tradeprice_mny,
                                     case when m.status_int = 1 then '已对照' else '未对照' end as matchstatus
                                from t_bse_chargeitem a
                                left join t_ins_sdjnyb_itemmatch m on m.itemid_chr = a.itemid_chr and m.hjalririaid_chr = a.hjalririaid_chr
                               where a.hjalririaid_chr = ? and coalesce(a.ifstop_int, 0) = 0";
            lstParam.Add(p_strHjalririaID);
            if (p_glstCatID != null && p_glstCatID.Count > 0 && !p_glstCatID.Contains("-1"))
                strSQL += " and a.itemcatid_chr in (" + m_strInList(p_glstCatID, lstParam) + ")";
            if (!string.IsNullOrEmpty(strContent))
            {
                strSQL += " and (upper(a.itemname_vchr) like ? or upper(a.itemcode_vchr) like ? or upper(a.itempycode_chr) like ?)";
                lstParam.Add("%" + strContent + "%");
                lstParam.Add("%" + strContent + "%");
                lstParam.Add("%" + strContent + "%");
            }
            if (intDoneStats == 1)
                strSQL += " and m.status_int = 1";
            else if (intDoneStats == 2)
                strSQL += " and coalesce(m.status_int, 0) <> 1";
            return m_lngQuery(strSQL + " order by a.itemcode_vchr", out dt, lstParam.ToArray());
        }

        /// <summary>
        /// 诊断(p_intKind 0)或计划生育手术(1)的院内编码与医保编码对照: code, name, ybcode, ybname, sybcode, sybname
        /// </summary>
        [AutoComplete]
        public long m_lngLoadICDMatchedItem(Int32 kind, string code, string p_strHjalririaID, out DataTable p_dtbInfo)
        {
            return m_lngQuery(@"select code, name, ybcode, ybname, sybcode, sybname
                                  from t_ins_sdjnyb_icdmatch
                                 where kind_int = ? and code = ? and hjalririaid_chr = ?", out p_dtbInfo, kind, code, p_strHjalririaID);
        }

        /// <summary>
        /// 同上, 按院内编码取对照(空编码为该类全部)
        /// </summary>
        [AutoComplete]
        public long m_lngGetInsICDMatchInfo(Int32 p_intKind, string p_strCode, string p_strHjalririaID, out DataTable p_dtbInfo)
        {
            return m_lngQuery(@"select code, name, ybcode, ybname, sybcode, sybname
                                  from t_ins_sdjnyb_icdmatch
                                 where kind_int = ? and (coalesce(?, '') = '' or code = ?) and hjalririaid_chr = ?
                                 order by code", out p_dtbInfo, p_intKind, p_strCode ?? "", p_strCode ?? "", p_strHjalririaID);
        }

        /// <summary>
        /// 诊断名称对应的 ICD10 编码(ticd10)
        /// </summary>
        [AutoComplete]
        public long m_lngGetICD10(string p_strName, string p_strHjalririaID, out string p_strICD)
        {
            return m_lngScalar("select min(icd_code) from ticd10 where icd_name = ?", out p_strICD, p_strName);
        }

        /// <summary>
        /// ICD10 编码的名称(ticd10)
        /// </summary>
        [AutoComplete]
        public long m_lngGetIcdNameByCode(string p_strIcdCode, string p_strHjalririaID, out string p_strIcdName)
        {
            return m_lngScalar("select min(icd_name) from ticd10 where icd_code = ?", out p_strIcdName, p_strIcdCode);
        }

        /// <summary>
        /// 查询结果首行首列(无行为空串)
        /// </summary>
        private long m_lngScalar(string p_strSQL, out string p_strValue, params object[] p_objParams)
        {
            p_strValue = string.Empty;
            DataTable dtResult;
            long lngRes = m_lngQuery(p_strSQL, out dtResult, p_objParams);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
                p_strValue = dtResult.Rows[0][0].ToString();
            return lngRes;
        }

        /// <summary>
        /// 行政区划(t_ins_addresscode): 上级代码下的区划, 名称模糊; code, name, precode
        /// </summary>
        [AutoComplete]
        public long m_lngLoadAddressCodeData(string preCode, string name, string p_strHjalririaID, out DataTable dataSource)
        {
            return m_lngQuery(@"select code_chr as code, name_vchr as name, precode_chr as precode
                                  from t_ins_addresscode
                                 where (coalesce(?, '') = '' or precode_chr = ?) and (coalesce(?, '') = '' or name_vchr like ?)
                                 order by code_chr", out dataSource, preCode ?? "", preCode ?? "", name ?? "", "%" + name + "%");
        }

        /// <summary>
        /// 国家标准人员编码表与某人员的对照(与国家医保接口同表)
        /// </summary>
        [AutoComplete]
        public long m_lngLoadEmpNationalData(string p_strHjalririaID, out DataTable dtData)
        {
            return new jalmeDor.Ins.GZYBProjectApi.Svc.clsSvc_GZYBProjectApi_Query().m_lngLoadEmpNationalData(p_strHjalririaID, out dtData);
        }

        [AutoComplete]
        public long m_lngLoadEmpNationalData(string empid, string p_strHjalririaID, out DataTable dtEmpNationalData)
        {
            return new jalmeDor.Ins.GZYBProjectApi.Svc.clsSvc_GZYBProjectApi_Query().m_lngLoadEmpNationalData(empid, p_strHjalririaID, out dtEmpNationalData);
        }

        /// <summary>
        /// 院内科室对应的医保科室(t_ins_coderelationship, 类型 DEPT): code_chr, codename_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetInsDept(string strHjalririaID, string strGroupID, string strHisDeptID, out DataTable dtbDeptInfo)
        {
            return m_lngQuery(@"select code_chr, codename_vchr, hiscode_chr, hiscodename_vchr
                                  from t_ins_coderelationship
                                 where groupid_chr = ? and type_chr = 'DEPT' and hiscode_chr = ? and hjalririaid_chr = ?", out dtbDeptInfo, strGroupID, strHisDeptID, strHjalririaID);
        }

        /// <summary>
        /// 住院登记主管医生对应的医保医生编码与名称(t_ins_coderelationship, 类型 DOCTOR)
        /// </summary>
        [AutoComplete]
        public long m_lngGetInsDoctorInfoByRegisterId(string p_strHopstailId, string p_strGroupid, string p_strRegisterid, out string p_strCode, out string p_strCodeName)
        {
            return m_lngInsDoctor(@"select r.code_chr, r.codename_vchr from t_opr_bih_register b
                                      inner join t_ins_coderelationship r on r.hiscode_chr = b.casedoctor_chr and r.hjalririaid_chr = b.hjalririaid_chr
                                     where b.registerid_chr = ? and b.hjalririaid_chr = ? and r.groupid_chr = ? and r.type_chr = 'DOCTOR'",
                                  out p_strCode, out p_strCodeName, p_strRegisterid, p_strHopstailId, p_strGroupid);
        }

        /// <summary>
        /// 门诊处方医生对应的医保医生编码与名称
        /// </summary>
        [AutoComplete]
        public long m_lngGetInsDoctorInfoByOutPatRecipeid(string p_strHopstailId, string p_strGroupid, string p_strOutPatRecipeid, out string p_strCode, out string p_strCodeName)
        {
            return m_lngInsDoctor(@"select r.code_chr, r.codename_vchr from t_opr_outpatientrecipe b
                                      inner join t_ins_coderelationship r on r.hiscode_chr = b.diagdr_chr and r.hjalririaid_chr = b.hjalririaid_chr
                                     where b.outpatrecipeid_chr = ? and b.hjalririaid_chr = ? and r.groupid_chr = ? and r.type_chr = 'DOCTOR'",
                                  out p_strCode, out p_strCodeName, p_strOutPatRecipeid, p_strHopstailId, p_strGroupid);
        }

        private long m_lngInsDoctor(string p_strSQL, out string p_strCode, out string p_strCodeName, params object[] p_objParams)
        {
            p_strCode = string.Empty;
            p_strCodeName = string.Empty;
            DataTable dtResult;
            long lngRes = m_lngQuery(p_strSQL, out dtResult, p_objParams);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
            {
                p_strCode = dtResult.Rows[0][0].ToString();
                p_strCodeName = dtResult.Rows[0][1].ToString();
            }
            return lngRes;
        }
        #endregion

        #region 院内基础数据
        /// <summary>
        /// 院内科室: deptid_chr, code_vchr, deptname_vchr 及国家标准编码
        /// </summary>
        [AutoComplete]
        public long m_lngGetHisDeptInfo(string p_strHjalririaID, out DataTable dtResult)
        {
            return new jalmeDor.Ins.GZYBProjectApi.Svc.clsSvc_GZYBProjectApi_Query().m_lngGetDeptData(p_strHjalririaID, out dtResult);
        }

        /// <summary>
        /// 院内人员: empid_chr, empno_chr, lastname_vchr 及国家标准编码
        /// </summary>
        [AutoComplete]
        public long m_lngGetHisEmpInfo(string p_strHjalririaID, out DataTable dtResult)
        {
            return new jalmeDor.Ins.GZYBProjectApi.Svc.clsSvc_GZYBProjectApi_Query().m_lngGetEmpData(p_strHjalririaID, out dtResult);
        }

        /// <summary>
        /// 医师(在职员工)及其医保备案状态(t_ins_sdjnyb_docupload.uploadstatus_int 1 已上传)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorData(string p_strHjalririaID, out DataTable dtDoctorData)
        {
            return m_lngQuery(@"select e.empid_chr, e.empno_chr, e.lastname_vchr, e.sex_chr, e.empidcard_chr, e.technicalrank_chr,
                                       nvl(u.uploadstatus_int, 0) as uploadstatus
                                  from t_bse_employee e
                                  left join t_ins_sdjnyb_docupload u on u.empid_chr = e.empid_chr and u.hjalririaid_chr = e.hjalririaid_chr
                                 where e.hjalririaid_chr = ? and e.status_int = 1
                                 order by e.empno_chr", out dtDoctorData, p_strHjalririaID);
        }

        /// <summary>
        /// 操作员(在职员工): empid_chr, empno_chr, lastname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetOpertorData(string p_strHjalririaID, out DataTable dtOpertorData)
        {
            return m_lngQuery(@"select empid_chr, empno_chr, lastname_vchr, empidcard_chr
                                  from t_bse_employee
                                 where hjalririaid_chr = ? and status_int = 1
                                 order by empno_chr", out dtOpertorData, p_strHjalririaID);
        }

        /// <summary>
        /// 病人身份: paytypeid_chr, paytypename_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngPatientPayType(string p_strHjalririaID, out DataTable p_dtbInfo)
        {
            return m_lngQuery(@"select paytypeid_chr, paytypename_vchr
                                  from t_bse_patientpaytype
                                 where hjalririaid_chr = ?
                                 order by paytypeid_chr", out p_dtbInfo, p_strHjalririaID);
        }

        /// <summary>
        /// 医生所在科室
        /// </summary>
        [AutoComplete]
        public long m_mthGetDepByDoct(string p_strEmpid, string p_strHjalririaID, out DataTable p_dtDep)
        {
            return m_mthGetDepartmentByUserID(p_strEmpid, p_strHjalririaID, out p_dtDep);
        }

        [AutoComplete]
        public long m_mthGetDepartmentByUserID(string strID, string p_strHjalririaID, out DataTable dtbDepartmentArr)
        {
            return new jalmeDor.Ins.GZYBProjectApi.Svc.clsSvc_GZYBProjectApi_Query().m_mthGetDepartmentByUserID(strID, p_strHjalririaID, out dtbDepartmentArr);
        }

        /// <summary>
        /// 住院病人的身份: registerid_chr, paytypeid_chr, paytypename_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetPaytypeID_Ex(string strRegister, string p_strHjalririaID, out DataTable dtbPatient)
        {
            return m_lngQuery(@"select r.registerid_chr, r.paytypeid_chr, p.paytypename_vchr
                                  from t_opr_bih_register r
                                  left join t_bse_patientpaytype p on p.paytypeid_chr = r.paytypeid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                 where r.registerid_chr = ? and r.hjalririaid_chr = ?", out dtbPatient, strRegister, p_strHjalririaID);
        }
        #endregion

        #region 收费(院内已有的查询)
        /// <summary>
        /// 住院费用明细 (187 的查询), 每项带上项目的包装量与住院收费单位 (packqty_dec, ipchargeflg_int) 和已选的自付比例
        /// (t_ins_sdjnyb_selfpaydetail, 按医嘱与项目: selfpayratio_dec, sbjglx_chr, sfblsm_chr, xzbz_chr, 未选则为空)
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeInfoByID(IPrincipal objPrincipal, string ID, Int32 type, Int32 searchType, string p_strHjalririaID, out DataTable dtResult)
        {
            long lngRes = new jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery().m_lngGetChargeInfoByID(ID, type, searchType, p_strHjalririaID, out dtResult);
            if (lngRes <= 0 || dtResult == null)
                return lngRes;
            DataTable dtSelected;
            if (m_lngQuery(@"select c.pchargeid_chr, i.packqty_dec, i.ipchargeflg_int, s.selfpayratio_dec, s.sbjglx_chr, s.sfblsm_chr, s.xzbz_chr
                               from t_opr_bih_patientcharge c
                               left join t_bse_chargeitem i on i.itemid_chr = c.chargeitemid_chr and i.hjalririaid_chr = c.hjalririaid_chr
                               left join t_ins_sdjnyb_selfpaydetail s
                                 on s.orderid_chr = c.orderid_chr and s.itemid_chr = c.chargeitemid_chr and s.hjalririaid_chr = c.hjalririaid_chr
                              where c.registerid_chr = ? and c.hjalririaid_chr = ?", out dtSelected, ID, p_strHjalririaID) < 0)
                return -1;
            foreach (DataColumn dc in dtSelected.Columns)
            {
                if (!dtResult.Columns.Contains(dc.ColumnName))
                    dtResult.Columns.Add(dc.ColumnName, dc.DataType);
            }
            foreach (DataRow drSelected in dtSelected.Rows)
            {
                foreach (DataRow drCharge in dtResult.Select("pchargeid_chr = '" + drSelected["pchargeid_chr"].ToString().Replace("'", "''") + "'"))
                {
                    foreach (DataColumn dc in dtSelected.Columns)
                        drCharge[dc.ColumnName] = drSelected[dc];
                }
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetItemRailwayCatCode(IPrincipal objPrincipal, List<string> p_lstItemID, string p_strHjalririaID, ref Hashtable p_hasYBCatCode)
        {
            return new jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery().m_lngGetItemRailwayCatCode(objPrincipal, p_lstItemID, p_strHjalririaID, ref p_hasYBCatCode);
        }

        [AutoComplete]
        public long m_lngGetRecipeInfo(string p_strRecipeID, string p_strHjalririaID, out DataTable p_dtbRecipe, out DataTable p_dtbICD)
        {
            return new jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery().m_lngGetRecipeInfo(p_strRecipeID, p_strHjalririaID, out p_dtbRecipe, out p_dtbICD);
        }

        [AutoComplete]
        public long m_lngGetPJ3ICDInfo(string p_strICDCode, string p_strHjalririaID, out DataTable p_dtbICDInfo)
        {
            return new jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery().m_lngGetPJ3ICDInfo(p_strICDCode, p_strHjalririaID, out p_dtbICDInfo);
        }

        /// <summary>
        /// 收费项目的医保目录信息: itemid_chr, itemcode_vchr, itemname_vchr, insuranceid_chr, 单价, 规格
        /// </summary>
        [AutoComplete]
        public long m_lngGetRepDetail(List<string> p_lstItemID, string p_strHjalririaID, out DataTable dtResult)
        {
            if (p_lstItemID == null || p_lstItemID.Count == 0)
            {
                dtResult = m_dtEmpty("itemid_chr", "itemcode_vchr", "itemname_vchr", "insuranceid_chr", "itemprice_mny", "itemspec_vchr");
                return 1;
            }
            List<object> lstParam = new List<object>();
            string strIn = m_strInList(p_lstItemID, lstParam);
            lstParam.Add(p_strHjalririaID);
            return m_lngQuery(@"select itemid_chr, itemcode_vchr, itemname_vchr, insuranceid_chr, itemprice_mny, itemspec_vchr
                                  from t_bse_chargeitem where itemid_chr in (" + strIn + ") and hjalririaid_chr = ?", out dtResult, lstParam.ToArray());
        }

        /// <summary>
        /// 住院费用: p_intType 1 明细(按收费项目汇总: chargeitemid_chr, chargeitemname_chr, amount, totalmoney), 2 按发票类别汇总
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeInfo(string p_strRegisterID, string p_strChargeno, Int32 type, string p_strHjalririaID, out DataTable dtResult)
        {
            if (type == 2)
            {
                return m_lngQuery(@"select invcateid_chr, sum(totalmoney_dec) as totalmoney, sum(amount_dec) as amount
                                      from t_opr_bih_patientcharge
                                     where registerid_chr = ? and hjalririaid_chr = ? and status_int = 1
                                     group by invcateid_chr", out dtResult, p_strRegisterID, p_strHjalririaID);
            }
            return m_lngGetChargeItem(p_strRegisterID, p_strHjalririaID, out dtResult);
        }

        [AutoComplete]
        public long m_lngGetChargeItem(string p_strRegisterID, string p_strHjalririaID, out DataTable dtResult)
        {
            return m_lngQuery(@"select chargeitemid_chr, chargeitemname_chr, unitprice_dec, sum(amount_dec) as amount, sum(totalmoney_dec) as totalmoney
                                  from t_opr_bih_patientcharge
                                 where registerid_chr = ? and hjalririaid_chr = ? and status_int = 1
                                 group by chargeitemid_chr, chargeitemname_chr, unitprice_dec
                                 order by chargeitemname_chr", out dtResult, p_strRegisterID, p_strHjalririaID);
        }
        #endregion

        #region 自付比例
        /// <summary>
        /// 医保目录自付比例(t_ins_sdjnyb_selfpayratio): 某目录类型(type_chr)在入出院期间内有效的项
        /// </summary>
        [AutoComplete]
        public long m_lngGetSelfPaymentRatio(string p_strHjalririaID, Int32 type, string insFlag, DateTime inpatientDate, DateTime outpatientDate, out DataTable dtbSelfPaymentRatio)
        {
            return m_lngQuery(@"select yyxmbm, yyxmmc, zfbl, sm, qsrq, zzrq, ylxmbm, gg, dw, ckj, jxm, scqy, xzbz, ypbz, sbjglx, syrylb, type_chr
                                  from t_ins_sdjnyb_selfpayratio
                                 where type_chr = ? and hjalririaid_chr = ?
                                   and qsrq <= ? and zzrq >= ?
                                 order by yyxmbm, qsrq", out dtbSelfPaymentRatio, type.ToString(), p_strHjalririaID, outpatientDate, inpatientDate.Date);
        }

        /// <summary>
        /// 已选的自付比例(t_ins_sdjnyb_selfpaydetail): 按医嘱/处方号, 或按项目
        /// </summary>
        [AutoComplete]
        public long m_lngGetselectedSelfPaymentRatio(string p_strHjalririaID, Int32 type, string orderID, string itemID, out DataTable dtbSelfPaymentRatio)
        {
            return m_lngQuery(@"select orderid_chr, itemid_chr, selfpayratio_dec, sbjglx_chr, sfblsm_chr, xzbz_chr
                                  from t_ins_sdjnyb_selfpaydetail
                                 where type_int = ? and hjalririaid_chr = ? and (coalesce(?, '') = '' or orderid_chr = ?) and (coalesce(?, '') = '' or itemid_chr = ?)",
                              out dtbSelfPaymentRatio, type, p_strHjalririaID, orderID ?? "", orderID ?? "", itemID ?? "", itemID ?? "");
        }
        #endregion

        #region 登记与结算
        /// <summary>
        /// 住院医保登记(未撤销), 新的在前: zylsh 住院流水号, grbh, blh, p_yltclb, p_xzbz, p_rqlb, ryzd, recordday, status(1 入院登记 2 出院登记 3 医保结算)
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBRegister(string p_strRegisterId, string p_strHjalririaID, out DataTable dtData)
        {
            return m_lngQuery(@"select registerid_chr, zylsh, blh, grbh, kh, xm, xb, p_yltclb, p_xzbz, p_rqlb, p_ksbm, ryzd, cyzd, sbjgbh, qrbz,
                                       to_char(recordday, 'yyyy-mm-dd hh24:mi:ss') as recordday, status
                                  from t_ins_sdjnyb_register
                                 where registerid_chr = ? and hjalririaid_chr = ? and status <> -1
                                 order by recordday desc", out dtData, p_strRegisterId, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetRegisterData(string p_strRegisterId, string p_strHjalririaID, out DataTable dtResult)
        {
            return m_lngGetYBRegister(p_strRegisterId, p_strHjalririaID, out dtResult);
        }

        /// <summary>
        /// 住院医保结算(有效), 新的在前: jshid 结算号, fph 发票号, setlday, zje 费用总额 ...; JYDJH 为空时取该登记全部
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBZYChargeRecord(string p_strRegisterId, string JYDJH, string p_strHjalririaID, out DataTable dtData)
        {
            return m_lngQuery(@"select registerid_chr, zylsh, jshid, fph, to_char(setlday, 'yyyy-mm-dd hh24:mi:ss') as setlday, zje, brfdje, ybfdje, yyfdje,
                                       ylbzje, grzhzf, tczf, zhzf, type_int, blh
                                  from t_ins_sdjnyb_charge
                                 where registerid_chr = ? and hjalririaid_chr = ? and status_int = 1 and (coalesce(?, '') = '' or zylsh = ?)
                                 order by setlday desc", out dtData, p_strRegisterId, p_strHjalririaID, JYDJH ?? "", JYDJH ?? "");
        }

        /// <summary>
        /// 发票号的医保结算
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBChargeInfoByInvoiceNO(string p_strInvoiceNO, string JYDJH, string p_strHjalririaID, out DataTable dtData)
        {
            return m_lngQuery(@"select registerid_chr, recipeid_chr, zylsh, jshid, fph, to_char(setlday, 'yyyy-mm-dd hh24:mi:ss') as setlday, zje, brfdje, ybfdje,
                                       yyfdje, ylbzje, grzhzf, tczf, zhzf, type_int, mzskbz
                                  from t_ins_sdjnyb_charge
                                 where fph = ? and hjalririaid_chr = ? and status_int = 1 and (coalesce(?, '') = '' or zylsh = ?)", out dtData, p_strInvoiceNO, p_strHjalririaID, JYDJH ?? "", JYDJH ?? "");
        }

        /// <summary>
        /// 住院登记的主管医生工号(执行人): p_strExecuteId
        /// </summary>
        [AutoComplete]
        public long m_lngGetExecuteId(string p_strRegisterID, string p_strHjalririaID, out string p_strExecuteId)
        {
            return m_lngScalar(@"select e.empno_chr from t_opr_bih_register r
                                   inner join t_bse_employee e on e.empid_chr = r.casedoctor_chr and e.hjalririaid_chr = r.hjalririaid_chr
                                  where r.registerid_chr = ? and r.hjalririaid_chr = ?", out p_strExecuteId, p_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 同上, 取主管医生的国家标准编码(未对照时为工号)
        /// </summary>
        [AutoComplete]
        public long m_lngGetExecuteId_HasNATIONAL(string p_strRegisterID, string p_strHjalririaID, out string p_strExecuteId)
        {
            return m_lngScalar(@"select nvl(n.nationalcode_chr, e.empno_chr) from t_opr_bih_register r
                                   inner join t_bse_employee e on e.empid_chr = r.casedoctor_chr and e.hjalririaid_chr = r.hjalririaid_chr
                                   left join t_ins_gzyb_empnational n on n.empid_chr = e.empid_chr and n.hjalririaid_chr = e.hjalririaid_chr
                                  where r.registerid_chr = ? and r.hjalririaid_chr = ?", out p_strExecuteId, p_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 期间内医保结算的住院病人与其结算清单上传状态(t_ins_sdjnyb_setlinfo): uploadStatus "1" 已上传 "2" 未上传, 空为全部
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargePatients(string BeginTime, string EndTime, string inpatient, string payTypes, string uploadStatus, string p_strHjalririaID, out DataTable dtResult)
        {
            List<object> lstParam = new List<object>(new object[] { m_dtmParse(BeginTime, DateTime.Today), m_dtmParse(EndTime, DateTime.Now), p_strHjalririaID });
            string strSQL = @"select c.registerid_chr, c.zylsh as mdtrt_id, c.jshid as setl_id, c.setlday as setl_time, r.inpatientid_chr as medcasno,
                                     g.xm as psn_name, g.xb as gend, g.grbh as hi_no, r.paytypeid_chr, p.paytypename_vchr, r.mzdiagnose_vchr,
                                     r.inpatient_dat as adm_time, l.outhjalriria_dat as dscg_time, r.deptid_chr as adm_caty, c.fph as bill_no,
                                     s.setl_list_id, s.oper_dat as dcla_time, s.errormsg_vchr as setl_list_errormsg, '2' as hi_setl_lv, c.type_int as type
                                from t_ins_sdjnyb_charge c
                               inner join t_opr_bih_register r on r.registerid_chr = c.registerid_chr and r.hjalririaid_chr = c.hjalririaid_chr
                                left join t_ins_sdjnyb_register g on g.registerid_chr = c.registerid_chr and g.zylsh = c.zylsh and g.hjalririaid_chr = c.hjalririaid_chr
                                left join t_bse_patientpaytype p on p.paytypeid_chr = r.paytypeid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                left join t_opr_bih_leave l on l.registerid_chr = c.registerid_chr and l.hjalririaid_chr = c.hjalririaid_chr and l.status_int = 1
                                left join t_ins_sdjnyb_setlinfo s on s.setl_id = c.jshid and s.hjalririaid_chr = c.hjalririaid_chr
                               where c.setlday between ? and ? and c.hjalririaid_chr = ? and c.status_int = 1";
            if (!string.IsNullOrEmpty(inpatient))
            {
                strSQL += " and r.inpatientid_chr = ?";
                lstParam.Add(inpatient);
            }
            if (!string.IsNullOrEmpty(payTypes))
                strSQL += " and r.paytypeid_chr in (" + m_strInList(new List<string>(payTypes.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)), lstParam) + ")";
            if (uploadStatus == "1")
                strSQL += " and s.setl_list_id is not null";
            else if (uploadStatus == "2")
                strSQL += " and s.setl_list_id is null";
            return m_lngQuery(strSQL + " order by c.setlday", out dtResult, lstParam.ToArray());
        }

        /// <summary>
        /// 病案首页资料, 一项一行 (REGISTERID_CHR, code_vchr 国家字段名, VALUE_VCHR)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicalRecordDetail(string p_strRegisterId, string p_strHjalririaID, out DataTable dtResult)
        {
            // the front-sheet items one a row (REGISTERID_CHR, code_vchr, VALUE_VCHR), as the national middle tier gives them
            return new jalmeDor.Ins.GZYBProjectApi.Svc.clsSvc_GZYBProjectApi_Query().m_lngGetMedicalRecordDetail(p_strRegisterId, p_strHjalririaID, out dtResult);
        }

        /// <summary>
        /// 病案首页: 住院号在出院期间内的住院登记
        /// </summary>
        [AutoComplete]
        public long m_lngGetBASYInfo(string p_strInpatientId, string BeginTime, string EndTime, string p_strHjalririaID, out DataTable dtResult)
        {
            return m_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, r.inpatient_dat, l.outhjalriria_dat, r.mzdiagnose_vchr, r.outdiagnose_vchr
                                  from t_opr_bih_register r
                                 inner join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr and l.hjalririaid_chr = r.hjalririaid_chr and l.status_int = 1
                                 where (coalesce(?, '') = '' or r.inpatientid_chr = ?) and l.outhjalriria_dat between ? and ? and r.hjalririaid_chr = ?",
                              out dtResult, p_strInpatientId ?? "", p_strInpatientId ?? "", m_dtmParse(BeginTime, DateTime.Today), m_dtmParse(EndTime, DateTime.Now), p_strHjalririaID);
        }

        /// <summary>
        /// 住院结算清单(4101A)中按元素编号 caseId 录入的值: key_vchr, value_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngCaseDataByCaseId(string caseId, string regisetrId, string p_strHjalririaID, out DataTable dtCase)
        {
            return m_lngQuery(@"select a.key_vchr, a.value_vchr
                                  from t_ins_sdjnyb_4101a a
                                 inner join t_ins_sdjnyb_charge c on c.zylsh = a.mdtrt_id and c.hjalririaid_chr = a.hjalririaid_chr
                                 where a.key_vchr = ? and c.registerid_chr = ? and a.hjalririaid_chr = ?", out dtCase, caseId, regisetrId, p_strHjalririaID);
        }

        /// <summary>
        /// 入院/出院第二诊断: 取住院登记的门诊诊断与出院诊断(无编码时按名称查 ICD10)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseInDiagnose2AndOutDiagnose2(string p_strHjalririaID, string m_strRegisterId, string InDiagnose2Name, string OutDiagnose2Name, string CaseName,
                                                           out string InDiagnose2, out string OutDiagnose2, out string InDiagnose2ICD, out string OutDiagnose2ICD)
        {
            InDiagnose2 = OutDiagnose2 = InDiagnose2ICD = OutDiagnose2ICD = string.Empty;
            DataTable dtResult;
            long lngRes = m_lngQuery(@"select r.mzdiagnose_vchr, r.outdiagnose_vchr,
                                              (select min(icd_code) from ticd10 where icd_name = r.mzdiagnose_vchr) as inicd,
                                              (select min(icd_code) from ticd10 where icd_name = r.outdiagnose_vchr) as outicd
                                         from t_opr_bih_register r where r.registerid_chr = ? and r.hjalririaid_chr = ?", out dtResult, m_strRegisterId, p_strHjalririaID);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
            {
                InDiagnose2 = dtResult.Rows[0][0].ToString();
                OutDiagnose2 = dtResult.Rows[0][1].ToString();
                InDiagnose2ICD = dtResult.Rows[0][2].ToString();
                OutDiagnose2ICD = dtResult.Rows[0][3].ToString();
            }
            return lngRes;
        }
        #endregion
    }
}
