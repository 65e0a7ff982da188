using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Svc
{
    /// <summary>
    /// 病案首页 (读): 行政区划, 转科经过, 按费用分类汇总的住院费用
    /// </summary>
    public partial class clsInHjalririaMainRecordServ_talvibex
    {
        /// <summary>
        /// 某上级 (空为顶级) 之下的行政区划
        /// </summary>
        [AutoComplete]
        public long m_lngGetDistrict(string p_strHjalririaID, string p_strParentID, ref DataTable p_dtResult)
        {
            return string.IsNullOrEmpty(p_strParentID)
                ? clsParameterSqlTool.s_lngQuery("select id_int, name_chr, parentid_chr, type_chr from t_emr_district where hjalririaid_chr = ? and parentid_chr is null order by id_int",
                    out p_dtResult, p_strHjalririaID)
                : clsParameterSqlTool.s_lngQuery("select id_int, name_chr, parentid_chr, type_chr from t_emr_district where hjalririaid_chr = ? and parentid_chr = ? order by id_int",
                    out p_dtResult, p_strHjalririaID, p_strParentID);
        }

        /// <summary>
        /// 按名称、类别与上级取行政区划的ID, 没有时为空
        /// </summary>
        [AutoComplete]
        public long m_lngGetDisIDByName(string p_strHjalririaID, string p_strDistrict, string p_strType, string p_strParentID, ref string p_strDisID)
        {
            DataTable dtbValue;
            long lngRes = string.IsNullOrEmpty(p_strParentID)
                ? clsParameterSqlTool.s_lngQuery("select id_int from t_emr_district where hjalririaid_chr = ? and name_chr = ? and type_chr = ? and parentid_chr is null",
                    out dtbValue, p_strHjalririaID, p_strDistrict, p_strType)
                : clsParameterSqlTool.s_lngQuery("select id_int from t_emr_district where hjalririaid_chr = ? and name_chr = ? and type_chr = ? and parentid_chr = ?",
                    out dtbValue, p_strHjalririaID, p_strDistrict, p_strType, p_strParentID);
            p_strDisID = dtbValue.Rows.Count > 0 ? dtbValue.Rows[0][0].ToString() : string.Empty;
            return lngRes;
        }

        /// <summary>
        /// 此次住院的转科经过 (来源、去向的科室与病区), 按时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetInHjalririaMainTransDeptInstance(string p_strHjalririaID, string p_strRegisterID, out clsInHjalririaMainTransDeptInstance p_objDeptInstance)
        {
            p_objDeptInstance = new clsInHjalririaMainTransDeptInstance();
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select t.sourcedeptid_chr, sd.deptname_vchr sourcedeptname, t.targetdeptid_chr, td.deptname_vchr targetdeptname,
       t.sourceareaid_chr, sa.deptname_vchr sourceareaname, t.targetareaid_chr, ta.deptname_vchr targetareaname, t.modify_dat
  from t_opr_bih_transfer t
  left join t_bse_deptdesc sd on sd.deptid_chr = t.sourcedeptid_chr and sd.hjalririaid_chr = t.hjalririaid_chr
  left join t_bse_deptdesc td on td.deptid_chr = t.targetdeptid_chr and td.hjalririaid_chr = t.hjalririaid_chr
  left join t_bse_deptdesc sa on sa.deptid_chr = t.sourceareaid_chr and sa.hjalririaid_chr = t.hjalririaid_chr
  left join t_bse_deptdesc ta on ta.deptid_chr = t.targetareaid_chr and ta.hjalririaid_chr = t.hjalririaid_chr
 where t.registerid_chr = ? and t.hjalririaid_chr = ? and t.sourcedeptid_chr is not null and t.targetdeptid_chr is not null
   and t.sourcedeptid_chr <> t.targetdeptid_chr
 order by t.modify_dat", out dtbValue, p_strRegisterID, p_strHjalririaID);
            int intCount = dtbValue.Rows.Count;
            p_objDeptInstance.m_strTransSourceDeptIDArr = new string[intCount];
            p_objDeptInstance.m_strTransSourceDeptNameArr = new string[intCount];
            p_objDeptInstance.m_strTransTargetDeptIDArr = new string[intCount];
            p_objDeptInstance.m_strTransTargetDeptNameArr = new string[intCount];
            p_objDeptInstance.m_strTransDeptDateArr = new string[intCount];
            p_objDeptInstance.m_strTransSourceAreaIDArr = new string[intCount];
            p_objDeptInstance.m_strTransSourceAreaNameArr = new string[intCount];
            p_objDeptInstance.m_strTransTargetAreaIDArr = new string[intCount];
            p_objDeptInstance.m_strTransTargetAreaNameArr = new string[intCount];
            for (int i = 0; i < intCount; i++)
            {
                DataRow dr = dtbValue.Rows[i];
                p_objDeptInstance.m_strTransSourceDeptIDArr[i] = dr["sourcedeptid_chr"].ToString();
                p_objDeptInstance.m_strTransSourceDeptNameArr[i] = dr["sourcedeptname"].ToString();
                p_objDeptInstance.m_strTransTargetDeptIDArr[i] = dr["targetdeptid_chr"].ToString();
                p_objDeptInstance.m_strTransTargetDeptNameArr[i] = dr["targetdeptname"].ToString();
                p_objDeptInstance.m_strTransDeptDateArr[i] = clsInHjalririaMainRecordStore.s_strDate(dr["modify_dat"]);
                p_objDeptInstance.m_strTransSourceAreaIDArr[i] = dr["sourceareaid_chr"].ToString();
                p_objDeptInstance.m_strTransSourceAreaNameArr[i] = dr["sourceareaname"].ToString();
                p_objDeptInstance.m_strTransTargetAreaIDArr[i] = dr["targetareaid_chr"].ToString();
                p_objDeptInstance.m_strTransTargetAreaNameArr[i] = dr["targetareaname"].ToString();
            }
            // 入院、出院的科室、病区、病床与出院时间: the register's (the first transfer's source, if any, is where the stay began) and its discharge
            DataTable dtbVisit;
            if (lngRes > 0 && clsParameterSqlTool.s_lngQuery(@"select r.deptid_chr, d.deptname_vchr, r.areaid_chr, a.deptname_vchr areaname, r.bedid_chr, b.code_chr,
       l.outhjalriria_dat, l.outdeptid_chr, od.deptname_vchr outdeptname, l.outareaid_chr, oa.deptname_vchr outareaname, l.outbedid_chr, ob.code_chr outbedcode
  from t_opr_bih_register r
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc a on a.deptid_chr = r.areaid_chr and a.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
  left join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr and l.hjalririaid_chr = r.hjalririaid_chr and l.status_int = 1
  left join t_bse_deptdesc od on od.deptid_chr = l.outdeptid_chr and od.hjalririaid_chr = l.hjalririaid_chr
  left join t_bse_deptdesc oa on oa.deptid_chr = l.outareaid_chr and oa.hjalririaid_chr = l.hjalririaid_chr
  left join t_bse_bed ob on ob.bedid_chr = l.outbedid_chr and ob.hjalririaid_chr = l.hjalririaid_chr
 where r.registerid_chr = ? and r.hjalririaid_chr = ?
 order by l.outhjalriria_dat desc", out dtbVisit, p_strRegisterID, p_strHjalririaID) > 0 && dtbVisit.Rows.Count > 0)
            {
                DataRow dr = dtbVisit.Rows[0];
                bool blnLeft = !(dr["outhjalriria_dat"] is DBNull);
                p_objDeptInstance.m_strInPatientDeptID = intCount > 0 ? p_objDeptInstance.m_strTransSourceDeptIDArr[0] : dr["deptid_chr"].ToString();
                p_objDeptInstance.m_strInPatientDeptName = intCount > 0 ? p_objDeptInstance.m_strTransSourceDeptNameArr[0] : dr["deptname_vchr"].ToString();
                p_objDeptInstance.m_strInPatientAreaID = intCount > 0 ? p_objDeptInstance.m_strTransSourceAreaIDArr[0] : dr["areaid_chr"].ToString();
                p_objDeptInstance.m_strInPatientAreaName = intCount > 0 ? p_objDeptInstance.m_strTransSourceAreaNameArr[0] : dr["areaname"].ToString();
                p_objDeptInstance.m_strInPatientBedID = intCount > 0 ? string.Empty : dr["bedid_chr"].ToString();
                p_objDeptInstance.m_strInPatientBedName = intCount > 0 ? string.Empty : dr["code_chr"].ToString();
                p_objDeptInstance.m_strOutPatientDeptID = dr[blnLeft ? "outdeptid_chr" : "deptid_chr"].ToString();
                p_objDeptInstance.m_strOutPatientDeptName = dr[blnLeft ? "outdeptname" : "deptname_vchr"].ToString();
                p_objDeptInstance.m_strOutPatientAreaID = dr[blnLeft ? "outareaid_chr" : "areaid_chr"].ToString();
                p_objDeptInstance.m_strOutPatientAreaName = dr[blnLeft ? "outareaname" : "areaname"].ToString();
                p_objDeptInstance.m_strOutPatientBedID = dr[blnLeft ? "outbedid_chr" : "bedid_chr"].ToString();
                p_objDeptInstance.m_strOutPatientBedName = dr[blnLeft ? "outbedcode" : "code_chr"].ToString();
                if (blnLeft)
                {
                    p_objDeptInstance.m_demOutPatientDate = Convert.ToDateTime(dr["outhjalriria_dat"]);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 此次住院的有效费用, 按住院发票分类 (flag_int 4) 汇总
        /// </summary>
        [AutoComplete]
        public long m_lngGetCHRCATE(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInHjalririaMainCharge[] p_objRecordArr)
        {
            return s_lngGetCharges("e.typename_vchr", p_strHjalririaID, p_strRegisterID, out p_objRecordArr);
        }

        /// <summary>
        /// 此次住院的有效费用, 按首页的费用分类 (住院发票分类的 emrcat_vchr) 汇总
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllCHRCATE(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInHjalririaMainCharge[] p_objRecordArr)
        {
            return s_lngGetCharges("coalesce(e.emrcat_vchr, e.typename_vchr)", p_strHjalririaID, p_strRegisterID, out p_objRecordArr);
        }

        /// <summary>
        /// 手术麻醉方式的输入提示: 编号以输入开头或名称含输入的在用麻醉方式 (麻醉方式字典 t_ana_anamode)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAnaesthesiaModeLikeID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strInput, ref clsAnaesthesiaModeInOperation[] p_objAnaesthesiaModeInOperation)
        {
            string strInput = p_strInput == null ? "" : p_strInput.Trim();
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select modeid_chr, modename_vchr from t_ana_anamode
 where status_int = 1 and (modeid_chr like ? or modename_vchr like ?) order by modeid_chr", out dtbValue, strInput + "%", "%" + strInput + "%");
            List<clsAnaesthesiaModeInOperation> lstMode = new List<clsAnaesthesiaModeInOperation>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsAnaesthesiaModeInOperation objMode = new clsAnaesthesiaModeInOperation();
                objMode.strAnaesthesiaModeID = dr["modeid_chr"].ToString();
                objMode.strAnaesthesiaModeName = dr["modename_vchr"].ToString();
                lstMode.Add(objMode);
            }
            p_objAnaesthesiaModeInOperation = lstMode.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 此次住院的自付金额: 有效费用中自费 (ismepay_int = 1) 的合计; 没有自费费用时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetSelfPay(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInHjalririaMainRecord_Content p_objRecordContent)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select sum(c.totalmoney_dec) money from t_opr_bih_patientcharge c
 where c.registerid_chr = ? and c.hjalririaid_chr = ? and c.status_int = 1 and c.ismepay_int = 1", out dtbValue, p_strRegisterID, p_strHjalririaID);
            p_objRecordContent = null;
            if (lngRes > 0 && dtbValue.Rows.Count > 0 && dtbValue.Rows[0]["money"] != DBNull.Value)
            {
                p_objRecordContent = new clsInHjalririaMainRecord_Content();
                p_objRecordContent.m_strRegisterID = p_strRegisterID;
                p_objRecordContent.m_strSelfamt = Convert.ToDecimal(dtbValue.Rows[0]["money"]).ToString("0.00");
            }
            return lngRes;
        }

        private static long s_lngGetCharges(string p_strGroup, string p_strHjalririaID, string p_strRegisterID, out clsInHjalririaMainCharge[] p_objRecordArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select " + p_strGroup + @" typename, sum(c.totalmoney_dec) money
  from t_opr_bih_patientcharge c
  join t_bse_chargeitemextype e on e.typeid_chr = c.invcateid_chr and e.hjalririaid_chr = c.hjalririaid_chr and e.flag_int = 4
 where c.registerid_chr = ? and c.hjalririaid_chr = ? and c.status_int = 1
 group by " + p_strGroup + " order by 1", out dtbValue, p_strRegisterID, p_strHjalririaID);
            List<clsInHjalririaMainCharge> lstCharge = new List<clsInHjalririaMainCharge>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsInHjalririaMainCharge objCharge = new clsInHjalririaMainCharge();
                objCharge.m_strRegisterID = p_strRegisterID;
                objCharge.m_strTypeName = dr["typename"].ToString();
                objCharge.m_dblMoney = dr["money"] == DBNull.Value ? 0 : Convert.ToDouble(dr["money"]);
                lstCharge.Add(objCharge);
            }
            p_objRecordArr = lstCharge.ToArray();
            return lngRes;
        }
    }

    /// <summary>
    /// 病案首页 (写): 行政区划, 回写病人的基本资料
    /// </summary>
    public partial class clsInHjalririaMainRecordServ_talvibex_Modify
    {
        [AutoComplete]
        public long m_lngAddDistrict(string p_strHjalririaID, string p_strDistrict, string p_strParentID, string p_strType)
        {
            long lngSeq;
            if (new clsHRPTableService().m_lngGetSequences("seq_emr_district", out lngSeq) <= 0)
                return -1;
            return clsParameterSqlTool.s_lngExecute("insert into t_emr_district (id_int, hjalririaid_chr, name_chr, parentid_chr, type_chr) values (?, ?, ?, ?, ?)",
                lngSeq, p_strHjalririaID, p_strDistrict, string.IsNullOrEmpty(p_strParentID) ? null : p_strParentID, p_strType);
        }

        [AutoComplete]
        public long m_lngModifyDistrict(string p_strHjalririaID, string p_strDistrict, string p_strID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_emr_district set name_chr = ? where id_int = ? and hjalririaid_chr = ?",
                p_strDistrict, Convert.ToInt64(p_strID), p_strHjalririaID);
        }

        /// <summary>
        /// 首页上改过的病人资料写回病人档案
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateToBsePatient(string p_strHjalririaID, string p_strPatientID, clsEmrPatient_VO p_objPeopleInfo)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_bse_patient
   set idcard_chr = ?, married_chr = ?, birthplace_vchr = ?, homeaddress_vchr = ?, nationality_vchr = ?, race_vchr = ?, nativeplace_vchr = ?,
       occupation_vchr = ?, homephone_vchr = ?, officephone_vchr = ?, employer_vchr = ?, contactpersonlastname_vchr = ?, contactpersonfirstname_vchr = ?, contactpersonaddress_vchr = ?,
       contactpersonphone_vchr = ?, modify_dat = ?
 where patientid_chr = ? and hjalririaid_chr = ?", p_objPeopleInfo.m_strIDCARD_CHR, p_objPeopleInfo.m_strMARRIED_CHR, p_objPeopleInfo.m_strBIRTHPLACE_VCHR,
                p_objPeopleInfo.m_strNowAddress, p_objPeopleInfo.m_strNATIONALITY_VCHR, p_objPeopleInfo.m_strRACE_VCHR, p_objPeopleInfo.m_strNATIVEPLACE_VCHR,
                p_objPeopleInfo.m_strOCCUPATION_VCHR, p_objPeopleInfo.m_strTelNow, p_objPeopleInfo.m_strOFFICEPHONE_VCHR, p_objPeopleInfo.m_strEMPLOYER_VCHR,
                p_objPeopleInfo.m_strCONTACTPERSONLASTNAME_VCHR, p_objPeopleInfo.m_strCONTACTPERSONLASTNAME_VCHR, p_objPeopleInfo.m_strCONTACTPERSONADDRESS_VCHR, p_objPeopleInfo.m_strCONTACTPERSONPHONE_VCHR,
                DateTime.Now, p_strPatientID, p_strHjalririaID);
        }

        /// <summary>
        /// 首页上改过的姓名、性别写回此次住院的登记资料 (未给出的保持原值)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateToRegisterDetail(string p_strHjalririaID, string p_strRegisterID, clsEmrPatient_VO p_objPeopleInfo)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_registerdetail set lastname_vchr = coalesce(?, lastname_vchr), sex_chr = coalesce(?, sex_chr) where registerid_chr = ? and hjalririaid_chr = ?",
                p_objPeopleInfo.m_strLASTNAME_VCHR, p_objPeopleInfo.m_strSEX_CHR, p_strRegisterID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngUpdateToRegisterDetail_CP(string p_strHjalririaID, string p_strRegisterID, clsEmrPatient_VO p_objPeopleInfo)
        {
            return m_lngUpdateToRegisterDetail(p_strHjalririaID, p_strRegisterID, p_objPeopleInfo);
        }
    }
}
