using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 住院医嘱服务(无事务): 医嘱录入的病人列表、病人信息栏(病区/床号/住院号)和医嘱板(医嘱列表)调用的方法
    /// </summary>
    public partial class clsBIHOrderServiceNoTransation_Svc
    {
        #region 病人
        /// <summary>
        /// 在院病人(入院登记 status_int 1, pstatus_int 0 待入床 1 在床 2 预出院 4)的查询: 病区、床位、科室、主管医生、费别,
        /// 有效未结清的预交金(premoney)与未结算的有效费用(usemoney)
        /// </summary>
        internal const string c_strPatientSql = @"select r.registerid_chr, r.patientid_chr, r.inpatientid_chr, r.areaid_chr, ar.deptname_vchr as areaname,
       r.bedid_chr, b.code_chr as bedname, r.deptid_chr, dp.deptname_vchr as deptname, r.pstatus_int, r.inpatient_dat,
       r.diagnose_vchr, r.mzdiagnose_vchr, r.inpatientcount_int, r.casedoctor_chr, e.lastname_vchr as doctorname, e.empno_chr as doctorno,
       r.paytypeid_chr, pt.paytypename_vchr, nvl(d.lastname_vchr, p.lastname_vchr) as patientname,
       nvl(d.sex_chr, p.sex_chr) as sex_chr, nvl(d.birth_dat, p.birth_dat) as birth_dat, p.homephone_vchr, p.idcard_chr,
       nvl((select sum(y.money_dec) from t_opr_bih_prepay y
             where y.registerid_chr = r.registerid_chr and y.hjalririaid_chr = r.hjalririaid_chr
               and nvl(y.status_int, 1) = 1 and nvl(y.isclear_int, 0) = 0), 0) as premoney,
       nvl((select sum(c.totalmoney_dec) from t_opr_bih_patientcharge c
             where c.registerid_chr = r.registerid_chr and c.hjalririaid_chr = r.hjalririaid_chr
               and c.status_int = 1 and nvl(c.pstatus_int, 0) in (0, 1)), 0) as usemoney
  from t_opr_bih_register r
  left join t_opr_bih_registerdetail d on d.registerid_chr = r.registerid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc ar on ar.deptid_chr = r.areaid_chr and ar.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc dp on dp.deptid_chr = r.deptid_chr and dp.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = r.casedoctor_chr and e.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patientpaytype pt on pt.paytypeid_chr = r.paytypeid_chr and pt.hjalririaid_chr = r.hjalririaid_chr
 where r.status_int = 1
   and r.hjalririaid_chr = ?";

        internal const string c_strInHospital = " and r.pstatus_int in (0, 1, 2, 4)";

        internal static clsBIHPatientInfo s_objPatient(DataRow dr)
        {
            clsBIHPatientInfo objPatient = new clsBIHPatientInfo();
            objPatient.m_strRegisterID = dr["registerid_chr"].ToString().Trim();
            objPatient.m_strPatientID = dr["patientid_chr"].ToString().Trim();
            objPatient.m_strInHjalririaNo = dr["inpatientid_chr"].ToString().Trim();
            objPatient.m_strPatientName = dr["patientname"].ToString().Trim();
            objPatient.m_strSex = dr["sex_chr"].ToString().Trim();
            objPatient.m_strAreaID = dr["areaid_chr"].ToString().Trim();
            objPatient.m_strAreaName = dr["areaname"].ToString().Trim();
            objPatient.m_strBedID = dr["bedid_chr"].ToString().Trim();
            objPatient.m_strBedName = dr["bedname"].ToString().Trim();
            objPatient.m_strDeptID = dr["deptid_chr"].ToString().Trim();
            objPatient.m_strDeptName = dr["deptname"].ToString().Trim();
            objPatient.m_strDiagnose = dr["diagnose_vchr"].ToString().Trim();
            objPatient.m_strDiagnose_vchr = objPatient.m_strDiagnose;
            objPatient.m_strMzdiagnose_vchr = dr["mzdiagnose_vchr"].ToString().Trim();
            objPatient.m_strPayTypeID = dr["paytypeid_chr"].ToString().Trim();
            objPatient.m_strPayTypeName = dr["paytypename_vchr"].ToString().Trim();
            objPatient.m_strDOCTORID_CHR = dr["casedoctor_chr"].ToString().Trim();
            objPatient.m_strDOCTOR_VCHR = dr["doctorname"].ToString().Trim();
            objPatient.m_strDOCTORNO_CHR = dr["doctorno"].ToString().Trim();
            objPatient.m_strHOMEPHONE_VCHR = dr["homephone_vchr"].ToString().Trim();
            objPatient.m_strIDCard = dr["idcard_chr"].ToString().Trim();
            objPatient.m_intInTimes = clsIpdDoctorQuery.s_intGet(dr["inpatientcount_int"]);
            objPatient.m_intPStatus = clsIpdDoctorQuery.s_intGet(dr["pstatus_int"]);
            objPatient.m_strSTATE_INT = objPatient.m_intPStatus.ToString();
            objPatient.m_decPreMoney = Convert.ToDecimal(dr["premoney"]);
            objPatient.m_decPreUseMoney = Convert.ToDecimal(dr["usemoney"]);
            objPatient.m_decPrePayMoney = objPatient.m_decPreMoney - objPatient.m_decPreUseMoney;
            switch (objPatient.m_intPStatus)
            {
                case 0: objPatient.m_strInpatientState = "待入床"; break;
                case 1: objPatient.m_strInpatientState = "在床"; break;
                case 2: objPatient.m_strInpatientState = "预出院"; break;
                case 4: objPatient.m_strInpatientState = "转区"; break;
                default: objPatient.m_strInpatientState = "出院"; break;
            }
            if (dr["inpatient_dat"] != DBNull.Value) objPatient.m_dtInHjalriria = Convert.ToDateTime(dr["inpatient_dat"]);
            if (dr["birth_dat"] != DBNull.Value)
            {
                objPatient.m_dtBorn = Convert.ToDateTime(dr["birth_dat"]);
                DateTime dtmToday = DateTime.Today;
                int intAge = dtmToday.Year - objPatient.m_dtBorn.Year;
                if (objPatient.m_dtBorn.Date > dtmToday.AddYears(-intAge)) intAge--;
                objPatient.m_intAge = intAge < 0 ? 0 : intAge;
                objPatient.m_strAge = objPatient.m_intAge.ToString() + "岁";
            }
            return objPatient;
        }

        /// <summary>
        /// 按条件取一个在院病人; 无行时 objPatient 为 null
        /// </summary>
        private long m_lngGetOnePatient(string p_strCondition, out clsBIHPatientInfo objPatient, params object[] p_objValues)
        {
            objPatient = null;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strPatientSql + p_strCondition + " order by r.inpatient_dat desc", out dtbResult, p_objValues);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                objPatient = s_objPatient(dtbResult.Rows[0]);
            }
            return lngRes;
        }

        /// <summary>
        /// 病人是否已离床(入院登记不是在院状态: 出院或登记已作废); 无此登记时也算离床
        /// </summary>
        [AutoComplete]
        public bool m_blnIsLeaveBed(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID)
        {
            clsBIHPatientInfo objPatient;
            m_lngGetOnePatient(c_strInHospital + " and r.registerid_chr = ?", out objPatient, p_strHjalririaID, p_strRegisterID == null ? "" : p_strRegisterID.Trim());
            return objPatient == null;
        }

        /// <summary>
        /// 按病区和床位(床位ID或床号)取在床病人; 病区为空时不按病区
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientByAreaBed(IPrincipal p_objPrincipal, string strAreaID, string strBedID, out clsBIHPatientInfo objPatient, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            string strBed = strBedID == null ? "" : strBedID.Trim();
            if (string.IsNullOrEmpty(strAreaID))
            {
                return m_lngGetOnePatient(c_strInHospital + " and (r.bedid_chr = ? or b.code_chr = ?)", out objPatient, p_strHjalririaID, strBed, strBed);
            }
            return m_lngGetOnePatient(c_strInHospital + " and r.areaid_chr = ? and (r.bedid_chr = ? or b.code_chr = ?)", out objPatient, p_strHjalririaID, strAreaID.Trim(), strBed, strBed);
        }

        /// <summary>
        /// 按住院号取在院病人
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientByInHjalririaNo(IPrincipal p_objPrincipal, string strInHjalririaNo, out clsBIHPatientInfo objPatient, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            return m_lngGetOnePatient(c_strInHospital + " and r.inpatientid_chr = ?", out objPatient, p_strHjalririaID, strInHjalririaNo == null ? "" : strInHjalririaNo.Trim());
        }

        /// <summary>
        /// 按入院登记号取病人(不限在院)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientByInRegisterID(IPrincipal p_objPrincipal, string strRegisterID, out clsBIHPatientInfo objPatient, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            return m_lngGetOnePatient(" and r.registerid_chr = ?", out objPatient, p_strHjalririaID, strRegisterID == null ? "" : strRegisterID.Trim());
        }

        /// <summary>
        /// 医生的在院病人(主管医生 casedoctor_chr), 按病区、床号排列
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientByDoctorID(string m_strDoctorID, out clsBIHPatientInfo[] m_arrObjPatient, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            m_arrObjPatient = new clsBIHPatientInfo[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strPatientSql + c_strInHospital + " and r.casedoctor_chr = ? order by r.areaid_chr, b.code_chr, r.inpatientid_chr", out dtbResult, p_strHjalririaID, m_strDoctorID);
            if (lngRes > 0)
            {
                m_arrObjPatient = new clsBIHPatientInfo[dtbResult.Rows.Count];
                for (int i = 0; i < m_arrObjPatient.Length; i++)
                {
                    m_arrObjPatient[i] = s_objPatient(dtbResult.Rows[i]);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 在院病人(住院号)的过敏史(病人资料 t_bse_patient.allergicdesc_vchr); 无时为空串
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientAllergicInfo(IPrincipal p_objPrincipal, string p_strInPatientID, out string p_strPatientAllergic, string p_strHjalririaID)
        {
            p_strPatientAllergic = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select p.allergicdesc_vchr
  from t_opr_bih_register r, t_bse_patient p
 where p.patientid_chr = r.patientid_chr
   and p.hjalririaid_chr = r.hjalririaid_chr
   and r.inpatientid_chr = ?
   and r.hjalririaid_chr = ?
   and r.status_int = 1
 order by r.inpatient_dat desc", out dtbResult, p_strInPatientID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_strPatientAllergic = dtbResult.Rows[0]["allergicdesc_vchr"].ToString().Trim();
            }
            return lngRes;
        }

        /// <summary>
        /// 病人的传染病信息: 本库没有记录住院病人传染病的表(t_cs_infection* 属社区), 恒为空串, 医嘱录入不弹传染病提示
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfectionInfo(IPrincipal p_objPrincipal, string p_strRegisterID, out string p_strPatientInfection, string p_strHjalririaID)
        {
            p_strPatientInfection = "";
            return 1;
        }
        #endregion

        #region 频率
        /// <summary>
        /// 用药频率(t_aid_recipefreq): strCode 为空时全部, 否则按助记码或名称前缀
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeFreq(IPrincipal p_objPrincipal, string strCode, out clsAIDRecipeFreq[] arrFreq, string p_strHjalririaID)
        {
            arrFreq = new clsAIDRecipeFreq[0];
            string strCode2 = (strCode == null ? "" : strCode.Trim()) + "%";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select freqid_chr, freqname_chr, usercode_chr, times_int, days_int
  from t_aid_recipefreq
 where hjalririaid_chr = ?
   and (usercode_chr like ? or freqname_chr like ?)
 order by usercode_chr", out dtbResult, p_strHjalririaID, strCode2, strCode2);
            if (lngRes > 0)
            {
                arrFreq = new clsAIDRecipeFreq[dtbResult.Rows.Count];
                for (int i = 0; i < arrFreq.Length; i++)
                {
                    DataRow dr = dtbResult.Rows[i];
                    arrFreq[i] = new clsAIDRecipeFreq();
                    arrFreq[i].m_strFreqID = dr["freqid_chr"].ToString().Trim();
                    arrFreq[i].m_strFreqName = dr["freqname_chr"].ToString().Trim();
                    arrFreq[i].m_strUserCode = dr["usercode_chr"].ToString().Trim();
                    arrFreq[i].m_intTimes = clsIpdDoctorQuery.s_intGet(dr["times_int"]);
                    arrFreq[i].m_intDays = clsIpdDoctorQuery.s_intGet(dr["days_int"]);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 用法是否口服(用法名称 t_bse_usagetype.usagename_vchr 含"口服")
        /// </summary>
        [AutoComplete]
        public bool m_blnIsKouFuYaoByUseId(IPrincipal p_objPrincipal, string p_strUsageId, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select usageid_chr from t_bse_usagetype where usageid_chr = ? and hjalririaid_chr = ? and usagename_vchr like ?", out dtbResult, p_strUsageId, p_strHjalririaID, "%口服%");
            return lngRes > 0 && dtbResult.Rows.Count > 0;
        }
        #endregion

        #region 医嘱列表
        /// <summary>
        /// 医嘱列表(医嘱板) 列表条件 intFilterType (m_arrOrderList 的序号) -> 条件
        /// </summary>
        private static string s_strOrderFilter(int intFilterType)
        {
            switch (intFilterType)
            {
                case 1: return " and a.executetype_int = 1";                 // 长期医嘱
                case 2: return " and a.executetype_int = 2";                 // 临时医嘱
                case 3: return " and a.executetype_int = 3";                 // 带药医嘱
                case 4: return " and a.status_int in (0, 1, 2, 5)";          // 未停医嘱
                case 5: return " and a.status_int in (3, 6)";                // 已停医嘱
                case 6: return " and a.status_int = 0";                      // 新开医嘱
                case 7: return " and a.status_int = 1";                      // 提交医嘱
                case 8: return " and a.status_int = 5";                      // 转抄(审核提交)医嘱
                case 9: return " and a.status_int = 2";                      // 执行医嘱
                case 10: return " and a.status_int = -1";                    // 作废医嘱
                case 11: return " and a.status_int = 7";                     // 退回医嘱
                case 12: return " and a.status_int <> 4";                    // 重整后医嘱
                default: return "";                                          // 全部医嘱
            }
        }

        /// <summary>
        /// 病人的医嘱(医嘱板): 按列表条件和"今日"(长嘱未在今天以前停止, 或今天开始的医嘱)取医嘱;
        /// intCount 新开未提交的条数, MaxRecipeno 下一个方号, intBackCount 退回的条数, m_intOutHisCout 出院带药的条数
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderByPatientAndState2(IPrincipal p_objPrincipal, string strRegisterID, string m_strEmpID, bool blnOnlyToday, int intFilterType, int p_intVeiwerType, out int intCount, out int MaxRecipeno, out int intBackCount, out int m_intOutHisCout, out clsBIHOrder[] arrOrder, bool p_blnChangeCreator, out int m_intNoDrugCount, string p_strHjalririaID)
        {
            intCount = 0;
            MaxRecipeno = 1;
            intBackCount = 0;
            m_intOutHisCout = 0;
            m_intNoDrugCount = 0;
            arrOrder = new clsBIHOrder[0];
            string strSql = clsIpdOrderSql.c_strOrderSelect + " where a.registerid_chr = ? and a.hjalririaid_chr = ?" + s_strOrderFilter(intFilterType);
            if (blnOnlyToday)
            {
                strSql += " and ((a.executetype_int = 1 and (a.finishdate_dat is null or a.finishdate_dat >= trunc(sysdate))) or a.startdate_dat >= trunc(sysdate))";
            }
            strSql += " order by a.recipeno_int, a.ifparentid_int desc, a.createdate_dat, a.orderid_chr";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql, out dtbResult, strRegisterID, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            arrOrder = new clsBIHOrder[dtbResult.Rows.Count];
            for (int i = 0; i < arrOrder.Length; i++)
            {
                arrOrder[i] = clsIpdOrderSql.s_objOrder(dtbResult.Rows[i]);
            }

            DataTable dtbCount;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select nvl(max(recipeno_int), 0) as maxrecipeno,
       sum(case when status_int = 0 then 1 else 0 end) as newcount,
       sum(case when status_int = 7 then 1 else 0 end) as backcount,
       sum(case when executetype_int = 3 and status_int <> -1 then 1 else 0 end) as outhiscount
  from t_opr_bih_order
 where registerid_chr = ?
   and hjalririaid_chr = ?", out dtbCount, strRegisterID, p_strHjalririaID);
            if (lngRes > 0 && dtbCount.Rows.Count > 0)
            {
                DataRow dr = dtbCount.Rows[0];
                MaxRecipeno = clsIpdDoctorQuery.s_intGet(dr["maxrecipeno"]) + 1;
                intCount = clsIpdDoctorQuery.s_intGet(dr["newcount"]);
                intBackCount = clsIpdDoctorQuery.s_intGet(dr["backcount"]);
                m_intOutHisCout = clsIpdDoctorQuery.s_intGet(dr["outhiscount"]);
            }
            return lngRes;
        }

        /// <summary>
        /// 病人的医嘱(不含缺药条数)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderByPatientAndState2(IPrincipal p_objPrincipal, string strRegisterID, string m_strEmpID, bool blnOnlyToday, int intFilterType, int p_intVeiwerType, out int intCount, out int MaxRecipeno, out int intBackCount, out int m_intOutHisCout, out clsBIHOrder[] arrOrder, bool p_blnChangeCreator, string p_strHjalririaID)
        {
            int intNoDrugCount;
            return m_lngGetOrderByPatientAndState2(p_objPrincipal, strRegisterID, m_strEmpID, blnOnlyToday, intFilterType, p_intVeiwerType, out intCount, out MaxRecipeno, out intBackCount, out m_intOutHisCout, out arrOrder, p_blnChangeCreator, out intNoDrugCount, p_strHjalririaID);
        }

        /// <summary>
        /// 病人的医嘱(医嘱单打印等)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderByPatientAndState2(IPrincipal p_objPrincipal, string strRegisterID, string m_strEmpID, bool blnOnlyToday, int intFilterType, int intVeiwerType, out int intCount, out int MaxRecipeno, out int intBackCount, out int m_intOutHisCout, out clsBIHOrder[] arrOrder, string p_strHjalririaID)
        {
            int intNoDrugCount;
            return m_lngGetOrderByPatientAndState2(p_objPrincipal, strRegisterID, m_strEmpID, blnOnlyToday, intFilterType, intVeiwerType, out intCount, out MaxRecipeno, out intBackCount, out m_intOutHisCout, out arrOrder, false, out intNoDrugCount, p_strHjalririaID);
        }
        #endregion
    }
}
