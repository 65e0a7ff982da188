using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Base.Svc
{
    /// <summary>
    /// 业务层：门诊公用查询
    /// 调用者: Opd.Base.Gui (clsOpdBase: 门诊科室, 处方打印数据), Opd.Charge.Gui (开单科室名), Opd.Call.Led_3y_New (叫号屏科室设置)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public partial class clsSvc_OpdPublic_Query : clsMiddleTierBase
    {
        public clsSvc_OpdPublic_Query()
            : base()
        {
            this.strObjectName = "clsSvc_OpdPublic_Query";
        }

        /// <summary>
        /// 门诊科室 (在用, 门诊或门诊住院共用): ID、名称、代码、拼音码、五笔码
        /// </summary>
        [AutoComplete]
        public long m_lngGetOpDept(string p_strHjalririaId, out DataTable p_dtbDept)
        {
            string strSQL = @"select a.deptid_chr, a.deptname_vchr, a.code_vchr, a.pycode_chr, a.wbcode_chr
                                from t_bse_deptdesc a
                               where a.hjalririaid_chr = ?
                                 and a.status_int = 1
                                 and (a.inpatientoroutpatient_int is null or a.inpatientoroutpatient_int <> 1)
                               order by a.code_vchr";
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_dtbDept, p_strHjalririaId);
        }

        /// <summary>
        /// 模块名称: the menu name (t_sys_module) of the screen class opened by the operation p_strOpeWay (e.g. "Show"); empty when no row names it
        /// </summary>
        [AutoComplete]
        public long m_lngFindModeName(string p_strFullClassName, string p_strOpeWay, string p_strHjalririaID, out string p_strFormName)
        {
            p_strFormName = string.Empty;
            DataTable dtbModule;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select name_vchr from t_sys_module
                                                             where classname_vchr = ? and trim(oprname_vchr) = ? and hjalririaid_chr = ?
                                                             order by moduleid_chr", out dtbModule, p_strFullClassName, (p_strOpeWay ?? string.Empty).Trim(), p_strHjalririaID);
            if (lngRes > 0 && dtbModule.Rows.Count > 0)
                p_strFormName = dtbModule.Rows[0][0].ToString().Trim();
            return lngRes;
        }

        /// <summary>
        /// 门诊医生：有处方权的在用员工，指定科室时为该科室的 (t_bse_deptemp)；每人一行，带其默认科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetOPDoctor(string p_strHjalririaId, string p_strDeptId, out clsEmployeeVO[] p_objEmpArr)
        {
            p_objEmpArr = new clsEmployeeVO[0];
            DataTable dtbEmp;
            bool blnDept = !string.IsNullOrEmpty(p_strDeptId);
            string strSQL = @"select a.empid_chr, a.empno_chr, a.lastname_vchr, a.pycode_chr, a.wbcode_vchr, a.technicalrank_chr,
                                     (select min(d.deptid_chr) from t_bse_deptemp d where d.empid_chr = a.empid_chr and d.hjalririaid_chr = a.hjalririaid_chr{0}) as deptid_chr
                                from t_bse_employee a
                               where a.hjalririaid_chr = ? and a.status_int = 1 and a.hasprescriptionright_chr = '1'{1}
                               order by a.empno_chr";
            long lngRes = blnDept
                ? clsParameterSqlTool.s_lngQuery(string.Format(strSQL, " and d.deptid_chr = ?", @" and exists (select 1 from t_bse_deptemp d where d.empid_chr = a.empid_chr
                                                                        and d.hjalririaid_chr = a.hjalririaid_chr and d.deptid_chr = ?)"), out dtbEmp, p_strDeptId, p_strHjalririaId, p_strDeptId)
                : clsParameterSqlTool.s_lngQuery(string.Format(strSQL, "", ""), out dtbEmp, p_strHjalririaId);
            if (lngRes <= 0)
                return lngRes;
            p_objEmpArr = s_objEmployees(dtbEmp);
            return lngRes;
        }

        /// <summary>
        /// 医院的全部在用员工（工号、姓名、拼音码、默认科室），按工号
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllEmp(string strHjalririaId, out clsEmployeeVO[] p_objEmpArr)
        {
            p_objEmpArr = new clsEmployeeVO[0];
            DataTable dtbEmp;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.empid_chr, a.empno_chr, a.lastname_vchr, a.pycode_chr, a.wbcode_vchr, a.technicalrank_chr,
                                                                  (select min(d.deptid_chr) from t_bse_deptemp d where d.empid_chr = a.empid_chr and d.hjalririaid_chr = a.hjalririaid_chr) as deptid_chr
                                                             from t_bse_employee a
                                                            where a.hjalririaid_chr = ? and a.status_int = 1
                                                            order by a.empno_chr", out dtbEmp, strHjalririaId);
            if (lngRes > 0)
                p_objEmpArr = s_objEmployees(dtbEmp);
            return lngRes;
        }

        private static clsEmployeeVO[] s_objEmployees(DataTable p_dtbEmp)
        {
            clsEmployeeVO[] arrEmp = new clsEmployeeVO[p_dtbEmp.Rows.Count];
            for (int i = 0; i < arrEmp.Length; i++)
            {
                DataRow dr = p_dtbEmp.Rows[i];
                clsEmployeeVO objEmp = new clsEmployeeVO();
                objEmp.strEmpID = dr["empid_chr"].ToString().Trim();
                objEmp.strEmpNO = dr["empno_chr"].ToString().Trim();
                objEmp.strLastName = objEmp.strName = dr["lastname_vchr"].ToString().Trim();
                objEmp.strPYCode = dr["pycode_chr"].ToString().Trim();
                objEmp.strWBCode = dr["wbcode_vchr"].ToString().Trim();
                objEmp.strTechnicalRank = dr["technicalrank_chr"].ToString().Trim();
                objEmp.strDEPTID_CHR = dr["deptid_chr"].ToString().Trim();
                arrEmp[i] = objEmp;
            }
            return arrEmp;
        }

        /// <summary>
        /// 处方打印数据: 处方头 (病人、年龄、费别、医生、科室、诊断、开方日期、金额) 与西药明细 (objPRDArr), 处方类型 (t_bse_recipetype)。
        /// 调用者: Opd.Base.Gui clsOpdBase (处方集中打印 frmRecipeBatchPrint、门诊收费结账后打印处方)；p_blnGetPsResult (皮试结果) 此处不取
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllRecipePrintData(string p_strRecipeID, out clsOutpatientPrintRecipe_VO p_objRecipeDetail, out clsRecipeType_VO p_objRecType,
            enmHjalriria p_enmHjalriria, bool p_blnGetPsResult, string p_strHjalririaID)
        {
            p_objRecipeDetail = null;
            p_objRecType = null;
            DataTable dtbMain;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.outpatrecipeid_chr, r.patientid_chr, r.recorddate_dat, r.type_int, r.registerid_chr, r.recordemp_chr, r.diagdept_chr,
                                                                  p.lastname_vchr, p.sex_chr, p.birth_dat, p.homeaddress_vchr, p.idcard_chr, p.govcard_chr, p.insuranceid_vchr,
                                                                  (select min(c.patientcardid_chr) from t_bse_patientcard c where c.patientid_chr = r.patientid_chr and c.hjalririaid_chr = r.hjalririaid_chr) as patientcardid_chr,
                                                                  t.paytypename_vchr, t.internalflag_int, e.lastname_vchr as doctorname, d.deptname_vchr, h.diag_vchr
                                                             from t_opr_outpatientrecipe r
                                                             left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                                             left join t_bse_patientpaytype t on t.paytypeid_chr = r.paytypeid_chr and t.hjalririaid_chr = r.hjalririaid_chr
                                                             left join t_bse_employee e on e.empid_chr = r.diagdr_chr and e.hjalririaid_chr = r.hjalririaid_chr
                                                             left join t_bse_deptdesc d on d.deptid_chr = r.diagdept_chr and d.hjalririaid_chr = r.hjalririaid_chr
                                                             left join t_opr_outpatientcasehis h on h.casehisid_chr = r.casehisid_chr and h.hjalririaid_chr = r.hjalririaid_chr
                                                            where r.outpatrecipeid_chr = ? and r.hjalririaid_chr = ?", out dtbMain, p_strRecipeID, p_strHjalririaID);
            if (lngRes <= 0 || dtbMain == null || dtbMain.Rows.Count == 0)
                return lngRes <= 0 ? lngRes : 0;
            DataRow dr = dtbMain.Rows[0];
            DataTable dtbLines;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select a.rowno_chr, a.rowno_vchr2, a.itemid_chr, a.itemname_vchr, a.itemspec_vchr, a.unitid_chr, a.tolqty_dec, a.qty_dec, a.unitprice_mny,
                                                             a.tolprice_mny, a.days_int, a.usageid_chr, a.desc_vchr, a.dosage_dec, a.dosageunit_chr, b.usagename_vchr, c.freqname_chr, c.days_int as freqdays, c.times_int
                                                        from t_opr_outpatientpwmrecipede a
                                                        left join t_bse_usagetype b on b.usageid_chr = a.usageid_chr and b.hjalririaid_chr = a.hjalririaid_chr
                                                        left join t_aid_recipefreq c on c.freqid_chr = a.freqid_chr and c.hjalririaid_chr = a.hjalririaid_chr
                                                       where a.outpatrecipeid_chr = ? and a.hjalririaid_chr = ?
                                                       order by a.rowno_chr", out dtbLines, p_strRecipeID, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;

            clsOutpatientPrintRecipe_VO objRecipe = new clsOutpatientPrintRecipe_VO();
            objRecipe.m_strRecipeID = p_strRecipeID;
            objRecipe.m_strPatientID = dr["patientid_chr"].ToString().Trim();
            objRecipe.m_strCardID = dr["patientcardid_chr"].ToString().Trim();
            objRecipe.m_strPatientName = dr["lastname_vchr"].ToString().Trim();
            objRecipe.m_strSex = dr["sex_chr"].ToString().Trim();
            objRecipe.m_strAge = dr["birth_dat"] is DateTime ? (DateTime.Today.Year - ((DateTime)dr["birth_dat"]).Year - (DateTime.Today.DayOfYear < ((DateTime)dr["birth_dat"]).DayOfYear ? 1 : 0)).ToString() + "岁" : string.Empty;
            objRecipe.m_strAddress = objRecipe.m_strHomeaddress = dr["homeaddress_vchr"].ToString().Trim();
            objRecipe.m_strIDcardno = dr["idcard_chr"].ToString().Trim();
            objRecipe.m_strGOVCARD = dr["govcard_chr"].ToString().Trim();
            objRecipe.m_strINSURANCEID = dr["insuranceid_vchr"].ToString().Trim();
            objRecipe.m_strPatientType = dr["paytypename_vchr"].ToString().Trim();
            objRecipe.m_strPayType = dr["internalflag_int"].ToString().Trim();
            objRecipe.m_strDiagDrName = dr["doctorname"].ToString().Trim();
            objRecipe.m_strDiagDeptID = dr["deptname_vchr"].ToString().Trim();
            objRecipe.m_strdiagnose = dr["diag_vchr"].ToString().Trim();
            objRecipe.m_strRegisterID = dr["registerid_chr"].ToString().Trim();
            objRecipe.m_strRecordEmpID = dr["recordemp_chr"].ToString().Trim();
            DateTime datRecipe = dr["recorddate_dat"] is DateTime ? (DateTime)dr["recorddate_dat"] : DateTime.Now;
            objRecipe.m_strRecipeDate = datRecipe.ToString("yyyy-MM-dd HH:mm:ss");
            objRecipe.m_strPrintDate = datRecipe.ToString("yyyy-MM-dd");
            objRecipe.m_strTimes = "1";
            objRecipe.m_strHerbalmedicineUsage = string.Empty;
            objRecipe.objPRDArr = new System.Collections.ArrayList();
            objRecipe.objPRDArr2 = new System.Collections.ArrayList();
            objRecipe.objPRDArr3 = new System.Collections.ArrayList();
            objRecipe.objTreatArr = new System.Collections.ArrayList();
            decimal decWMCost = 0;
            foreach (DataRow drLine in dtbLines.Rows)
            {
                clsOutpatientPrintRecipeDetail_VO objLine = new clsOutpatientPrintRecipeDetail_VO();
                objLine.m_strRowNo = drLine["rowno_chr"].ToString().Trim();
                objLine.m_strRowNo2 = drLine["rowno_vchr2"].ToString().Trim();
                objLine.m_strItemId = drLine["itemid_chr"].ToString().Trim();
                objLine.m_strChargeName = objLine.m_strMEDNORMALNAME = drLine["itemname_vchr"].ToString().Trim();
                objLine.m_strSpec = objLine.m_strStandard = drLine["itemspec_vchr"].ToString().Trim();
                objLine.m_strUnit = drLine["unitid_chr"].ToString().Trim();
                objLine.m_strCount = s_strNumber(drLine["tolqty_dec"]);
                objLine.m_strPrice = s_strNumber(drLine["unitprice_mny"]);
                objLine.m_strSumPrice = drLine["tolprice_mny"] == DBNull.Value ? "0.00" : Convert.ToDecimal(drLine["tolprice_mny"]).ToString("0.00");
                objLine.m_strDosage = s_strNumber(drLine["dosage_dec"] == DBNull.Value ? drLine["qty_dec"] : drLine["dosage_dec"]) + drLine["dosageunit_chr"].ToString().Trim();
                objLine.m_strDosageUnit = drLine["dosageunit_chr"].ToString().Trim();
                objLine.m_strUsageId = drLine["usageid_chr"].ToString().Trim();
                objLine.m_strUsage = drLine["usagename_vchr"].ToString().Trim();
                objLine.m_strUsageDetail = drLine["desc_vchr"].ToString().Trim();
                objLine.m_strFrequency = drLine["freqname_chr"].ToString().Trim();
                objLine.m_strFreqDays = drLine["freqdays"].ToString().Trim();
                objLine.m_strFreqTimes = drLine["times_int"].ToString().Trim();
                objLine.m_strDays = s_strNumber(drLine["days_int"]);
                objLine.m_strFreqDesc = objLine.m_strDays == "" || objLine.m_strDays == "0" ? objLine.m_strFrequency : objLine.m_strFrequency + "×" + objLine.m_strDays + "天";
                objLine.m_strMedType = "1";
                objRecipe.objPRDArr.Add(objLine);
                decWMCost += drLine["tolprice_mny"] == DBNull.Value ? 0 : Convert.ToDecimal(drLine["tolprice_mny"]);
            }
            objRecipe.m_strWMedicineCost = objRecipe.m_strRecipePrice = objRecipe.stroutpatrecipeMoney = decWMCost.ToString("0.00");
            objRecipe.m_strZCMedicineCost = objRecipe.m_strCMedicineCost = "0";

            DataTable dtbType;
            lngRes = clsParameterSqlTool.s_lngQuery("select type_int, typename_vchr, r_int, g_int, b_int, remark_vchr from t_bse_recipetype where type_int = ? and hjalririaid_chr = ?",
                out dtbType, dr["type_int"] == DBNull.Value ? 1m : Convert.ToDecimal(dr["type_int"]), p_strHjalririaID);
            p_objRecType = new clsRecipeType_VO();
            p_objRecType.TYPE_INT = dr["type_int"] == DBNull.Value ? "1" : Convert.ToDecimal(dr["type_int"]).ToString("0");
            if (dtbType != null && dtbType.Rows.Count > 0)
            {
                p_objRecType.TYPENAME_VCHR = dtbType.Rows[0]["typename_vchr"].ToString().Trim();
                p_objRecType.R_INT = dtbType.Rows[0]["r_int"] == DBNull.Value ? 255 : Convert.ToInt32(dtbType.Rows[0]["r_int"]);
                p_objRecType.G_INT = dtbType.Rows[0]["g_int"] == DBNull.Value ? 255 : Convert.ToInt32(dtbType.Rows[0]["g_int"]);
                p_objRecType.B_INT = dtbType.Rows[0]["b_int"] == DBNull.Value ? 255 : Convert.ToInt32(dtbType.Rows[0]["b_int"]);
                p_objRecType.REMARK_VCHR = dtbType.Rows[0]["remark_vchr"].ToString().Trim();
            }
            objRecipe.m_strRecipeType = objRecipe.m_strRectype = p_objRecType.TYPENAME_VCHR;
            objRecipe.m_intRecColorR = p_objRecType.R_INT;
            objRecipe.m_intRecColorG = p_objRecType.G_INT;
            objRecipe.m_intRecColorB = p_objRecType.B_INT;
            p_objRecipeDetail = objRecipe;
            return 1;
        }

        private static string s_strNumber(object p_objValue)
        {
            return p_objValue == DBNull.Value || p_objValue == null ? string.Empty : Convert.ToDecimal(p_objValue).ToString("0.####");
        }
    }
}
