using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Pharmacy.Svc
{
    /// <summary>
    /// 业务层：门诊药房发药窗口的查询（药房与窗口、处方类型、病人队列、队列的处方及药品）
    /// 调用者: Opd.Pharmacy.Gui(clsDcl_OPMedStoreWin, 接口 Inf_clsSvc_OPMedStoreWin_Query)
    /// 收费时 t_opr_recipesend 记下一次发药（pstatus_int 1 待配药，2 已配药待发，3 已发），t_opr_recipesendentry 记它的处方
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public partial class clsSvc_OPMedStoreWin_Query : clsMiddleTierBase
    {
        public clsSvc_OPMedStoreWin_Query()
            : base()
        {
            this.strObjectName = "clsSvc_OPMedStoreWin_Query";
        }

        /// <summary>
        /// 药房信息与它的窗口（intStatus 1 配药：配药窗口 windowtype_int 1；2 发药：发药窗口 windowtype_int 0；其它全部）
        /// </summary>
        [AutoComplete]
        public long m_lngGetStorageMessage(IPrincipal p_objPrincipal, string strID, out DataTable dtstroageMessage, string p_strHjalririaID, out DataTable dtwindowsMessage, int intStatus)
        {
            dtwindowsMessage = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.medstoreid_chr, a.medstorename_vchr, a.deptid_chr, a.medstoretype_int
                                                             from t_bse_medstore a
                                                            where a.medstoreid_chr = ? and a.hjalririaid_chr = ?", out dtstroageMessage, strID, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            return clsParameterSqlTool.s_lngQuery(@"select w.windowid_chr, w.windowname_vchr, w.windowtype_int, w.workstatus_int, w.medstoreid_chr
                                                      from t_bse_medstorewin w
                                                     where w.medstoreid_chr = ? and w.hjalririaid_chr = ?
                                                       and (? not in (1, 2) or w.windowtype_int = 2 - ?)
                                                     order by w.windowid_chr", out dtwindowsMessage, strID, p_strHjalririaID, (decimal)intStatus, (decimal)intStatus);
        }

        /// <summary>
        /// 药房当班的窗口
        /// </summary>
        [AutoComplete]
        public long m_longDutydt(string strStorageID, string p_strHjalririaID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select w.windowid_chr, w.windowname_vchr
                                                      from t_bse_medstorewin w
                                                     where w.medstoreid_chr = ? and w.hjalririaid_chr = ? and w.workstatus_int = 1", out dt, strStorageID, p_strHjalririaID);
        }

        /// <summary>
        /// 处方类型（按类型号取名称与显示颜色）
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeType(IPrincipal p_objPrincipal, string p_strHjalririaID, out Dictionary<string, clsRecipeType_VO> p_gdicReciptType)
        {
            p_gdicReciptType = new Dictionary<string, clsRecipeType_VO>();
            DataTable dtbType;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select t.type_int, t.typename_vchr, t.r_int, t.g_int, t.b_int, t.remark_vchr
                                                             from t_bse_recipetype t
                                                            where t.hjalririaid_chr = ?", out dtbType, p_strHjalririaID);
            if (lngRes > 0 && dtbType != null)
            {
                foreach (DataRow dr in dtbType.Rows)
                {
                    clsRecipeType_VO objType = new clsRecipeType_VO();
                    objType.TYPE_INT = dr["type_int"].ToString();
                    objType.TYPENAME_VCHR = dr["typename_vchr"].ToString();
                    objType.R_INT = dr["r_int"] == DBNull.Value ? 255 : Convert.ToInt32(dr["r_int"]);
                    objType.G_INT = dr["g_int"] == DBNull.Value ? 255 : Convert.ToInt32(dr["g_int"]);
                    objType.B_INT = dr["b_int"] == DBNull.Value ? 255 : Convert.ToInt32(dr["b_int"]);
                    objType.REMARK_VCHR = dr["remark_vchr"].ToString();
                    p_gdicReciptType[objType.TYPE_INT] = objType;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 登录人设好的一键发药人（F1-F8）
        /// </summary>
        [AutoComplete]
        public long m_lngQueryOneKeySendMedicine(string p_strLoginID, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.send_seqno_int, t.sendmed_empid_vchr, t.sendmed_empno_vchr, t.sendmed_empname_vchr
                                                      from t_opr_onekeysendmedicine t
                                                     where t.loginid_chr = ? and t.hjalririaid_chr = ?
                                                     order by t.send_seqno_int", out p_dtbResult, p_strLoginID, p_strHjalririaID);
        }

        /// <summary>
        /// 病人队列的列（一行一张处方）；where 条件由调用者补上
        /// </summary>
        private const string c_strPatientList = @"select a.sid_int, a.serno_chr, a.patientid_chr, c.patientcardid_chr,
                                                         p.lastname_vchr as name_vchr, p.lastname_vchr, p.sex_chr, p.birth_dat, p.idcard_chr, p.homephone_vchr,
                                                         a.pstatus_int, a.medstoreid_chr, a.windowid_chr, a.sendwindowid_chr as sendwindowid, nvl(a.autoprint_int, 0) as autoprint_int,
                                                         a.recorddate_dat, nvl(a.called_int, 0) as called_int, nvl(a.currentcall_int, 0) as currentcall_int, nvl(a.orderno_int, 0) as orderno_int,
                                                         0 as quit_int, r.outpatrecipeid_chr, r.type_int as recipetype_int, rt.typename_vchr, rt.typename_vchr as recipetypename,
                                                         r.pstauts_int as status_int, nvl(r.createdate_dat, r.recorddate_dat) as treatdate_dat, nvl(r.recorddate_dat, a.recorddate_dat) as commitdate_dat,
                                                         d.deptname_vchr, pt.paytypename_vchr, a.treatemp_chr, a.sendemp_chr as opremp_chr, a.senddate_dat as givedate_dat,
                                                         a.sendemp_chr as giveemp_chr, a.returnemp_chr, a.returndate_dat, '' as diag_vchr, '' as sendname, 0 as injectprint_int,
                                                         '' as internalname, '' as invoiceno_vchr, 0 as split_int, '' as breakpstatus, '' as checkname, 0 as createtype_int
                                                    from t_opr_recipesend a
                                                    join t_opr_recipesendentry e on e.sid_int = a.sid_int and e.hjalririaid_chr = a.hjalririaid_chr
                                                    join t_opr_outpatientrecipe r on r.outpatrecipeid_chr = e.outpatrecipeid_chr and r.hjalririaid_chr = a.hjalririaid_chr
                                                    left join t_bse_patient p on p.patientid_chr = a.patientid_chr and p.hjalririaid_chr = a.hjalririaid_chr
                                                    left join t_bse_patientcard c on c.patientid_chr = a.patientid_chr and c.hjalririaid_chr = a.hjalririaid_chr and c.status_int > 0
                                                    left join t_bse_deptdesc d on d.deptid_chr = r.diagdept_chr and d.hjalririaid_chr = a.hjalririaid_chr
                                                    left join t_bse_patientpaytype pt on pt.paytypeid_chr = r.paytypeid_chr and pt.hjalririaid_chr = a.hjalririaid_chr
                                                    left join t_bse_recipetype rt on rt.type_int = r.type_int and rt.hjalririaid_chr = a.hjalririaid_chr
                                                   where a.medstoreid_chr = ? and a.hjalririaid_chr = ? and a.createdate_chr = ?";

        /// <summary>
        /// 窗口的病人队列: 配药窗口（状态 1）列待配药与已配药的，发药窗口（状态 2）列已配药待发与已发的，都按收费时的窗口
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientListByWinID(IPrincipal p_objPrincipal, clsStatusWindows_VO windStatus, string strDate,
                 int p_intPatientGreen, out DataTable p_dtbResult, DataTable dtDuty, string strDiagDeptID, bool p_blnOther, string p_strNoDiagDeptID, string p_strHjalririaID)
        {
            string strWindowColumn = windStatus.statusTone == 2 ? "a.sendwindowid_chr" : "a.windowid_chr";
            string strStatus = windStatus.statusTone == 2 ? "(2, 3)" : "(1, 2)";
            return clsParameterSqlTool.s_lngQuery(c_strPatientList + " and " + strWindowColumn + " = ? and a.pstatus_int in " + strStatus + " order by a.sid_int",
                out p_dtbResult, windStatus.strStorageID, p_strHjalririaID, m_strDate(strDate), windStatus.strWindowID);
        }

        /// <summary>
        /// 药房的病人队列（分窗口发药时的发药窗口: 不按窗口）
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientListNotByWinID(IPrincipal p_objPrincipal, clsStatusWindows_VO windStatus, string strDate, out DataTable p_dtbResult, DataTable dtDuty, string strDiagDeptID, bool p_blnOther, string p_strNoDiagDeptID, string p_strHjalririaID)
        {
            string strStatus = windStatus.statusTone == 2 ? "(2, 3)" : "(1, 2)";
            return clsParameterSqlTool.s_lngQuery(c_strPatientList + " and a.pstatus_int in " + strStatus + " order by a.sid_int",
                out p_dtbResult, windStatus.strStorageID, p_strHjalririaID, m_strDate(strDate));
        }

        /// <summary>
        /// 一次发药的状态（1 待配药，2 已配药，3 已发，-1 已退费）；没有该次发药时为空
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeSendStatusBySid(IPrincipal p_objPrincipal, long m_lngSid, string p_strHjalririaID, out string m_strStatus)
        {
            m_strStatus = string.Empty;
            DataTable dtbStatus;
            long lngRes = clsParameterSqlTool.s_lngQuery("select pstatus_int from t_opr_recipesend where sid_int = ? and hjalririaid_chr = ?",
                out dtbStatus, (decimal)m_lngSid, p_strHjalririaID);
            if (lngRes > 0 && dtbStatus != null && dtbStatus.Rows.Count > 0)
                m_strStatus = dtbStatus.Rows[0][0].ToString();
            return lngRes;
        }

        /// <summary>
        /// 一次发药各处方的西药明细（药品、规格、用法、频次、数量（明细的总量）、金额）
        /// </summary>
        private const string c_strRecipeItems = @"select de.outpatrecipeid_chr, de.rowno_chr, de.rowno_vchr2, de.itemid_chr, ci.itemcode_vchr, de.itemname_vchr, de.itemspec_vchr,
                                                         m.medicineid_chr, nvl(m.medicinename_vchr, de.itemname_vchr) as printname_vchr, m.insuranceid_vchr, m.productorid_chr,
                                                         de.unitid_chr, de.unitprice_mny as price_mny, nvl(de.tolqty_dec, de.qty_dec) as qty_dec, de.tolprice_mny, de.dosage_dec as dosageqty, de.dosageunit_chr,
                                                         de.days_int, f.freqname_chr, nvl(f.times_int, 1) as times_int, u.usagename_vchr, nvl(de.tolqty_dec, de.qty_dec) as min_qty_dec,
                                                         nvl(de.tolqty_dec, de.qty_dec) as min_qty_dec1, nvl(m.packqty_dec, 1) as packqty_dec, ci.itemopinvtype_chr, '西药' as typename_vchr,
                                                         nvl(de.ispatientmed_int, 0) as ispatientmed_int, nvl(de.inhjalririausetimes_dec, 0) as inhjalririausetimes_dec,
                                                         de.desc_vchr as itemusagedetail_vchr, '' as remark_vchr, '' as pharmacynote_vchr, '' as lotno_vchr,
                                                         0 as ipamount_dec, 0 as opamount_dec, 0 as midamount_dec, '' as storagerackcode_vchr, '' as storagerackname_vchr, 1 as chargetype_int,
                                                         't_opr_outpatientpwmrecipede' as fromtable, 0 as medseriesid_int
                                                    from t_opr_recipesendentry e
                                                    join t_opr_outpatientpwmrecipede de on de.outpatrecipeid_chr = e.outpatrecipeid_chr and de.hjalririaid_chr = e.hjalririaid_chr
                                                    left join t_bse_chargeitem ci on ci.itemid_chr = de.itemid_chr and ci.hjalririaid_chr = de.hjalririaid_chr
                                                    left join t_bse_medicine m on m.medicineid_chr = ci.itemsrcid_vchr and m.hjalririaid_chr = de.hjalririaid_chr
                                                    left join t_aid_recipefreq f on f.freqid_chr = de.freqid_chr and f.hjalririaid_chr = de.hjalririaid_chr
                                                    left join t_bse_usagetype u on u.usageid_chr = de.usageid_chr and u.hjalririaid_chr = de.hjalririaid_chr
                                                   where e.sid_int = ? and e.hjalririaid_chr = ?
                                                   order by de.outpatrecipeid_chr, de.rowno_chr";

        /// <summary>
        /// 一次发药在窗口的药品明细
        /// </summary>
        [AutoComplete]
        public long m_lngGetOPRecipeListByWinAndOpRecAndType(IPrincipal p_objPrincipal, int m_intsid, string p_strWinID, string p_strHjalririaID, out DataTable p_dtItemDe, int flag)
        {
            return clsParameterSqlTool.s_lngQuery(c_strRecipeItems, out p_dtItemDe, (decimal)m_intsid, p_strHjalririaID);
        }

        /// <summary>
        /// 一次发药在药房的药品明细
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeDetailByid(IPrincipal p_objPrincipal, int m_intsid, string m_strMedStoreid, string p_strHjalririaID, out DataTable p_dtItemDe)
        {
            return clsParameterSqlTool.s_lngQuery(c_strRecipeItems, out p_dtItemDe, (decimal)m_intsid, p_strHjalririaID);
        }

        /// <summary>
        /// 按诊疗卡号、姓名查药房某状态的病人（状态 1 配药窗口列待配药与已配药，2 发药窗口列已配药待发与已发；起止日期为收费日期）
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientList(IPrincipal p_objPrincipal, int p_intStatus, string p_strStorageID, string p_strWinID, string p_strCardID,
            string p_strPatient, string p_strRegNo, string p_strRegDate, string p_endDate, bool isShowReturn, int p_intPatientGreen,
            out DataTable p_dtbResult, string strDiagDeptID, bool p_blnOther, string p_strNoDiagDeptID, string strDoctor, string p_strHjalririaID)
        {
            string strSQL = c_strPatientList.Replace("and a.createdate_chr = ?", "and a.createdate_chr between ? and ?")
                            + " and a.pstatus_int in " + (p_intStatus == 2 ? "(2, 3)" : "(1, 2)");
            System.Collections.Generic.List<object> lstParam = new System.Collections.Generic.List<object> { p_strStorageID, p_strHjalririaID, m_strDate(p_strRegDate), m_strDate(p_endDate) };
            if (!string.IsNullOrEmpty(p_strCardID))
            {
                strSQL += " and c.patientcardid_chr = ?";
                lstParam.Add(p_strCardID);
            }
            if (!string.IsNullOrEmpty(p_strPatient))
            {
                strSQL += " and p.lastname_vchr like ?";
                lstParam.Add("%" + p_strPatient + "%");
            }
            return clsParameterSqlTool.s_lngQuery(strSQL + " order by a.sid_int", out p_dtbResult, lstParam.ToArray());
        }

        /// <summary>
        /// 银行卡号（扩展卡号）对应的诊疗卡号；诊疗卡号本身也认
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientCardID(string p_strBankCardNo, string p_strHjalririaID, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select c.patientcardid_chr from t_bse_patientcard c
                                                     where c.patientcardid_chr = ? and c.hjalririaid_chr = ? and c.status_int > 0", out dtResult, p_strBankCardNo, p_strHjalririaID);
        }

        /// <summary>
        /// 处方所在的一次发药
        /// </summary>
        [AutoComplete]
        public long m_lngGetSidByRecipeID(IPrincipal p_objPrincipal, string p_strRecipeID, string p_strHjalririaID, out int p_intSid)
        {
            p_intSid = 0;
            DataTable dtbSid;
            long lngRes = clsParameterSqlTool.s_lngQuery("select max(e.sid_int) from t_opr_recipesendentry e where e.outpatrecipeid_chr = ? and e.hjalririaid_chr = ?",
                out dtbSid, p_strRecipeID, p_strHjalririaID);
            if (lngRes > 0 && dtbSid != null && dtbSid.Rows.Count > 0 && dtbSid.Rows[0][0] != DBNull.Value)
                p_intSid = Convert.ToInt32(dtbSid.Rows[0][0]);
            return lngRes;
        }

        /// <summary>
        /// 处方的发药状态（它所在那次发药的 pstatus_int）
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeStatus(IPrincipal p_objPrincipal, string m_strOutPatientRecipeid, string p_strHjalririaID, out int m_intStatus)
        {
            m_intStatus = 0;
            DataTable dtbStatus;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select max(a.pstatus_int) from t_opr_recipesendentry e
                                                             join t_opr_recipesend a on a.sid_int = e.sid_int and a.hjalririaid_chr = e.hjalririaid_chr
                                                            where e.outpatrecipeid_chr = ? and e.hjalririaid_chr = ?", out dtbStatus, m_strOutPatientRecipeid, p_strHjalririaID);
            if (lngRes > 0 && dtbStatus != null && dtbStatus.Rows.Count > 0 && dtbStatus.Rows[0][0] != DBNull.Value)
                m_intStatus = Convert.ToInt32(dtbStatus.Rows[0][0]);
            return lngRes;
        }

        private static string m_strDate(string p_strDate)
        {
            DateTime datDate;
            return DateTime.TryParse(p_strDate, out datDate) ? datDate.ToString("yyyy-MM-dd") : DateTime.Now.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 发票是否有效（未退费）：没有发票号的处方不算退费
        /// </summary>
        [AutoComplete]
        public bool m_blnInvoiceIsIsValid(string strOUTPATRECIPEID, string p_strHjalririaID)
        {
            if (string.IsNullOrEmpty(strOUTPATRECIPEID))
                return true;
            DataTable dtbInvoice;
            clsParameterSqlTool.s_lngQuery(@"select 1 from t_opr_recipesend a
                                              join t_opr_recipesendentry e on e.sid_int = a.sid_int and e.hjalririaid_chr = a.hjalririaid_chr
                                             where e.outpatrecipeid_chr = ? and a.hjalririaid_chr = ? and a.pstatus_int = -1", out dtbInvoice, strOUTPATRECIPEID, p_strHjalririaID);
            return dtbInvoice == null || dtbInvoice.Rows.Count == 0;
        }

        /// <summary>
        /// 一次发药（sid）的处方：处方号、医生、科室、诊断（处方所挂病历的）、收费金额、病人住址
        /// </summary>
        [AutoComplete]
        public long m_lngGetRepiceListBySid(IPrincipal p_objPrincipal, string m_strSid_int, string p_strHjalririaID, out clsOutpatientRecipe_VO[] p_objResultArr)
        {
            p_objResultArr = new clsOutpatientRecipe_VO[0];
            DataTable dtbRecipe;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.outpatrecipeid_chr, r.diagdr_chr, emp.lastname_vchr as doctorname, r.diagdept_chr, d.deptname_vchr,
                                                                 r.recorddate_dat, p.homeaddress_vchr, p.birth_dat, a.senddate_dat, c.diag_vchr,
                                                                 (select sum(nvl(de.tolprice_mny, 0)) from t_opr_outpatientpwmrecipede de
                                                                   where de.outpatrecipeid_chr = r.outpatrecipeid_chr and de.hjalririaid_chr = r.hjalririaid_chr) as recipemoney
                                                            from t_opr_recipesendentry e
                                                            join t_opr_recipesend a on a.sid_int = e.sid_int and a.hjalririaid_chr = e.hjalririaid_chr
                                                            join t_opr_outpatientrecipe r on r.outpatrecipeid_chr = e.outpatrecipeid_chr and r.hjalririaid_chr = e.hjalririaid_chr
                                                            left join t_bse_employee emp on emp.empid_chr = r.diagdr_chr and emp.hjalririaid_chr = r.hjalririaid_chr
                                                            left join t_bse_deptdesc d on d.deptid_chr = r.diagdept_chr and d.hjalririaid_chr = r.hjalririaid_chr
                                                            left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                                            left join t_opr_outpatientcasehis c on c.casehisid_chr = r.casehisid_chr and c.hjalririaid_chr = r.hjalririaid_chr
                                                           where e.sid_int = ? and e.hjalririaid_chr = ?
                                                           order by r.outpatrecipeid_chr", out dtbRecipe, Convert.ToDecimal(m_strSid_int), p_strHjalririaID);
            if (lngRes <= 0 || dtbRecipe == null)
                return lngRes;
            p_objResultArr = new clsOutpatientRecipe_VO[dtbRecipe.Rows.Count];
            for (int i = 0; i < p_objResultArr.Length; i++)
            {
                DataRow dr = dtbRecipe.Rows[i];
                clsOutpatientRecipe_VO objRecipe = new clsOutpatientRecipe_VO();
                objRecipe.m_strOutpatRecipeID = dr["outpatrecipeid_chr"].ToString().Trim();
                objRecipe.m_objDiagDr = new clsEmployeeVO();
                objRecipe.m_objDiagDr.strEmpID = dr["diagdr_chr"].ToString().Trim();
                objRecipe.m_objDiagDr.strLastName = dr["doctorname"].ToString().Trim();
                objRecipe.m_objDiagDept = new clsDepartmentVO();
                objRecipe.m_objDiagDept.strDeptID = dr["diagdept_chr"].ToString().Trim();
                objRecipe.m_objDiagDept.strDeptName = dr["deptname_vchr"].ToString().Trim();
                objRecipe.strDIAG_VCHR = dr["diag_vchr"].ToString().Trim();
                objRecipe.m_strRecordDate = dr["recorddate_dat"].ToString();
                objRecipe.strHOMEADDRESS_VCHR = dr["homeaddress_vchr"].ToString().Trim();
                objRecipe.m_objPatient = new clsPatient_VO();
                objRecipe.m_objPatient.m_strBIRTH_DAT = dr["birth_dat"].ToString();
                objRecipe.stroutpatrecipeMoney = dr["recipemoney"] == DBNull.Value ? "0" : Convert.ToDecimal(dr["recipemoney"]).ToString("0.00");
                objRecipe.strSendDATE_DAT = dr["senddate_dat"].ToString();
                p_objResultArr[i] = objRecipe;
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 业务层：门诊药房发药窗口的配药、发药（改一次发药的状态，记下配药人、发药人和时间）
    /// 调用者: Opd.Pharmacy.Gui(clsDcl_OPMedStoreWin, 接口 Inf_clsSvc_OPMedStoreWin_Update)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public partial class clsSvc_OPMedStoreWin_Update : clsMiddleTierBase
    {
        /// <summary>
        /// 配药: 待配药（1）的一次发药改为已配药（2），记下配药人（药师）；已不是待配药时返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngDosage(IPrincipal p_objPrincipal, clst_opr_nurseexecute[] p_objRecord, string m_strWindowid, string m_strSendWindowid, int m_intSID,
            jalmeDor.Med.ValueObject.clsDS_StorageDetail_VO[] p_objDetail, ref jalmeDor.Med.ValueObject.clsDS_Outstorage_Detail[] m_objOutStorageDetail,
            string m_strSubtractMode, string strHosID, string p_strHjalririaID, List<jalmeDor.Base.ValueObject.clsDSEncryption_VO> p_lstEncryptionVO, out string p_strMsg)
        {
            p_strMsg = string.Empty;
            string strTreatEmp = p_objRecord != null && p_objRecord.Length > 0 ? p_objRecord[0].m_strOPERATORID_CHR : null;
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_recipesend
                                                                set pstatus_int = 2, treatemp_chr = ?, treatdate_dat = sysdate
                                                              where sid_int = ? and hjalririaid_chr = ? and pstatus_int = 1",
                out lngAffected, strTreatEmp ?? string.Empty, (decimal)m_intSID, p_strHjalririaID);
            if (lngRes <= 0 || lngAffected <= 0)
            {
                p_strMsg = "处方不在待配药状态";
                return -1;
            }
            return lngRes;
        }

        /// <summary>
        /// 发药: 已配药（2）的一次发药改为已发（3），记下发药人与发药时间，发药时扣库的按批次出库；已不是已配药时返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateMedRecipeListByID(IPrincipal p_objPrincipal, string winID, clsMedRecipeSend_VO p_objItem, DataTable dtbStorageDe, string stroageID, string strTOLMNY,
            string p_strHjalririaID, clst_opr_nurseexecute[] nurseexecuteArr, jalmeDor.Med.ValueObject.clsDS_StorageDetail_VO[] p_objDetail,
            ref jalmeDor.Med.ValueObject.clsDS_Outstorage_Detail[] m_objOutStorageDetail, string m_strSubtractMode, List<jalmeDor.Base.ValueObject.clsDSEncryption_VO> p_lstEncryptionVO)
        {
            string strSendEmp = p_objItem.m_objSendEmp != null ? p_objItem.m_objSendEmp.strEmpID : (p_objItem.m_objTreatEmp != null ? p_objItem.m_objTreatEmp.strEmpID : null);
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_recipesend
                                                                set pstatus_int = 3, sendemp_chr = ?, senddate_dat = sysdate
                                                              where sid_int = ? and hjalririaid_chr = ? and pstatus_int = 2",
                out lngAffected, strSendEmp ?? string.Empty, (decimal)p_objItem.m_intSID, p_strHjalririaID);
            if (lngRes <= 0 || lngAffected <= 0)
                return -1;
            // 发药时扣库（扣库方式 1）：收费时定下的批次（t_opr_recipededuct）出库
            if (m_strSubtractMode == "1" && p_objDetail != null)
            {
                foreach (jalmeDor.Med.ValueObject.clsDS_StorageDetail_VO objDetail in p_objDetail)
                {
                    lngRes = clsParameterSqlTool.s_lngExecute(@"update t_ds_storage_detail
                                                                   set iprealgross_int = iprealgross_int - ?, oprealgross_int = oprealgross_int - ?
                                                                 where seriesid_int = ? and drugstoreid_chr = ? and medicineid_chr = ? and hjalririaid_chr = ?",
                        (decimal)objDetail.m_dblIPREALGROSS_INT, (decimal)objDetail.m_dblOPREALGROSS_INT, (decimal)objDetail.m_lngSERIESID_INT,
                        objDetail.m_strDRUGSTOREID_CHR, objDetail.m_strMEDICINEID_CHR, p_strHjalririaID);
                    if (lngRes <= 0)
                        return -1;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 退处方：还未发出（待配药 1、已配药 2）的一次发药改为已退（-1），记下退药人（确认的药师）与时间；p_objRecord 的执行记录在这里不记，
        /// m_strReturnMark（退药说明）不存。已发或已退时返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngBreak(IPrincipal p_objPrincipal, clst_opr_nurseexecute[] p_objRecord, int m_intSID, string m_strReturnMark, string strHosID, string p_strHjalririaID)
        {
            string strReturnEmp = p_objRecord != null && p_objRecord.Length > 0 ? p_objRecord[0].m_strOPERATORID_CHR : null;
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_recipesend
                                                                set orgpstatus_int = pstatus_int, pstatus_int = -1, returnemp_chr = ?, returndate_dat = sysdate
                                                              where sid_int = ? and hjalririaid_chr = ? and pstatus_int in (1, 2)",
                out lngAffected, strReturnEmp ?? string.Empty, (decimal)m_intSID, p_strHjalririaID);
            return lngRes > 0 && lngAffected > 0 ? 1 : -1;
        }

        /// <summary>
        /// 一次发药打印（m_intFlag 0：autoprint_int 1）或叫号（1：called_int 1）成功；winID 在这里不用
        /// </summary>
        [AutoComplete]
        public long m_lngPrintSucc(string winID, int m_intSID, int m_intFlag, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(m_intFlag == 1 ? "update t_opr_recipesend set called_int = 1 where sid_int = ? and hjalririaid_chr = ?"
                                                                  : "update t_opr_recipesend set autoprint_int = 1 where sid_int = ? and hjalririaid_chr = ?",
                (decimal)m_intSID, p_strHjalririaID);
        }

        /// <summary>
        /// 取消一次发药的已呼叫标志
        /// </summary>
        [AutoComplete]
        public long m_lngCancelRecipeSendCalledFlag(long m_intSid, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_recipesend set called_int = 0, currentcall_int = 0 where sid_int = ? and hjalririaid_chr = ?",
                (decimal)m_intSid, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 业务层：药房窗口信息
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_WindowControl_Query : clsMiddleTierBase
    {
        /// <summary>
        /// 药房的一个窗口
        /// </summary>
        [AutoComplete]
        public long m_lngGetWindowInfo(out DataTable dtbResult, string p_strWINDOWID_CHR, string p_strMEDSTOREID_CHR, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select w.windowid_chr, w.windowname_vchr, w.windowtype_int, w.workstatus_int
                                                      from t_bse_medstorewin w
                                                     where w.windowid_chr = ? and w.medstoreid_chr = ? and w.hjalririaid_chr = ?", out dtbResult, p_strWINDOWID_CHR, p_strMEDSTOREID_CHR, p_strHjalririaID);
        }
    }
}
