using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Pharmacy.Svc
{
    /// <summary>
    /// 业务层：网上处方发药窗口的队列与处方（与门诊药房发药窗口同一张发药表，查询相同）
    /// 调用者: Opd.Pharmacy.Gui(clsDcl_OPMedStoreWin, 接口 Inf_clsSvc_OPMedStoreWinOnline_Query)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_OPMedStoreWinOnline_Query : clsMiddleTierBase
    {
        public clsSvc_OPMedStoreWinOnline_Query()
            : base()
        {
            this.strObjectName = "clsSvc_OPMedStoreWinOnline_Query";
        }

        [AutoComplete]
        public long m_lngGetPatientListByWinID(IPrincipal p_objPrincipal, clsStatusWindows_VO windStatus, string strDate, int p_intPatientGreen, out DataTable p_dtbResult,
            DataTable dtDuty, string strDiagDeptID, bool p_blnOther, string p_strNoDiagDeptID, string p_strHjalririaID)
        {
            return new clsSvc_OPMedStoreWin_Query().m_lngGetPatientListByWinID(p_objPrincipal, windStatus, strDate, p_intPatientGreen, out p_dtbResult, dtDuty, strDiagDeptID, p_blnOther,
                p_strNoDiagDeptID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetRecipeDetailByid(IPrincipal p_objPrincipal, int m_intsid, string m_strMedStoreid, string p_strHjalririaID, out DataTable p_dtItemDe)
        {
            return new clsSvc_OPMedStoreWin_Query().m_lngGetRecipeDetailByid(p_objPrincipal, m_intsid, m_strMedStoreid, p_strHjalririaID, out p_dtItemDe);
        }

        [AutoComplete]
        public long m_lngGetRepiceListBySid(IPrincipal p_objPrincipal, string m_strSid_int, string p_strHjalririaID, out clsOutpatientRecipe_VO[] p_objResultArr)
        {
            return new clsSvc_OPMedStoreWin_Query().m_lngGetRepiceListBySid(p_objPrincipal, m_strSid_int, p_strHjalririaID, out p_objResultArr);
        }

        [AutoComplete]
        public long m_lngGetPatientList(IPrincipal p_objPrincipal, int p_intStatus, string p_strStorageID, string p_strWinID, string p_strCardID, string p_strPatient, string p_strRegNo,
            string p_strRegDate, string p_endDate, bool isShowReturn, int p_intPatientGreen, out DataTable p_dtbResult, string strDiagDeptID, bool p_blnOther, string p_strNoDiagDeptID,
            string strDoctor, string p_strHjalririaID)
        {
            return new clsSvc_OPMedStoreWin_Query().m_lngGetPatientList(p_objPrincipal, p_intStatus, p_strStorageID, p_strWinID, p_strCardID, p_strPatient, p_strRegNo, p_strRegDate, p_endDate,
                isShowReturn, p_intPatientGreen, out p_dtbResult, strDiagDeptID, p_blnOther, p_strNoDiagDeptID, strDoctor, p_strHjalririaID);
        }
            /// <summary>
        /// 网上收费 (微信门诊收费订单 t_web_orderinfo type_int 1, 已付款) 的处方，每张处方一行，连同快递信息；
        /// searchType: rxno 处方号、registerid 挂号号码、name 姓名、bankcardno 患者卡号 (searchText 为空时不过滤)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOnlineChargeData(string beginTime, string endTime, string searchType, string searchText, string hjalririaId, out DataTable dtResult)
        {
            List<object> lstValue = new List<object> { hjalririaId, beginTime, endTime };
            string strSql = @"select o.orderno_vchr, o.paytime_dat, o.totalmoney_dec, o.paymoney_dec, o.invoiceno_vchr, a.outpatrecipeid_chr, a.outpatrecipeno_vchr as rxno,
                                     a.registerid_chr, a.patientid_chr, p.lastname_vchr as patientname, c.patientcardid_chr, a.diagdept_chr, a.diagdr_chr, a.recorddate_dat,
                                     x.expresscompany_vchr, x.expressno_vchr
                                from t_web_orderinfo o
                                join t_opr_outpatientrecipe a on a.hjalririaid_chr = o.hjalririaid_vchr
                                                            and ',' || o.outpatientrecipelist_vchr || ',' like '%,' || a.outpatrecipeid_chr || ',%'
                                left join t_bse_patient p on p.patientid_chr = a.patientid_chr and p.hjalririaid_chr = a.hjalririaid_chr
                                left join t_bse_patientcard c on c.patientid_chr = a.patientid_chr and c.hjalririaid_chr = a.hjalririaid_chr
                                left join t_opr_recipeexpress x on x.outpatrecipeid_chr = a.outpatrecipeid_chr and x.hjalririaid_chr = a.hjalririaid_chr
                               where o.hjalririaid_vchr = ? and o.type_int = 1 and o.paytime_dat is not null
                                 and o.paytime_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
            if (!string.IsNullOrEmpty(searchText))
            {
                switch (searchType)
                {
                    case "rxno": strSql += " and (a.outpatrecipeno_vchr = ? or a.outpatrecipeid_chr = ?)"; lstValue.Add(searchText); lstValue.Add(searchText); break;
                    case "registerid": strSql += " and a.registerid_chr = ?"; lstValue.Add(searchText); break;
                    case "name": strSql += " and p.lastname_vchr like ?"; lstValue.Add("%" + searchText + "%"); break;
                    case "bankcardno": strSql += " and c.patientcardid_chr = ?"; lstValue.Add(searchText); break;
                }
            }
            return clsParameterSqlTool.s_lngQuery(strSql + " order by o.paytime_dat, a.outpatrecipeid_chr", out dtResult, lstValue.ToArray());
        }

        /// <summary>
        /// 网上处方的处方 (病人、科室、医生)、诊断 (病历) 与费用 (西药明细)；recipeId 为空时按处方号 rxno 找
        /// </summary>
        [AutoComplete]
        public long m_lngGetOnlineChargeDetail(string rxno, string recipeId, string hjalririaId, out DataTable dtRecipe, out DataTable dtDiseinfo, out DataTable dtFeeinfo)
        {
            dtDiseinfo = dtFeeinfo = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.outpatrecipeid_chr, a.outpatrecipeno_vchr as rxno, a.registerid_chr, a.casehisid_chr, a.patientid_chr, p.lastname_vchr as patientname,
                                                                  p.sex_chr, p.birth_dat, a.diagdept_chr, d.deptname_vchr, a.diagdr_chr, e.lastname_vchr as doctorname, a.recorddate_dat, a.pstauts_int
                                                             from t_opr_outpatientrecipe a
                                                             left join t_bse_patient p on p.patientid_chr = a.patientid_chr and p.hjalririaid_chr = a.hjalririaid_chr
                                                             left join t_bse_deptdesc d on d.deptid_chr = a.diagdept_chr and d.hjalririaid_chr = a.hjalririaid_chr
                                                             left join t_bse_employee e on e.empid_chr = a.diagdr_chr and e.hjalririaid_chr = a.hjalririaid_chr
                                                            where a.hjalririaid_chr = ? and " + (string.IsNullOrEmpty(recipeId) ? "a.outpatrecipeno_vchr = ?" : "a.outpatrecipeid_chr = ?"),
                out dtRecipe, hjalririaId, string.IsNullOrEmpty(recipeId) ? rxno : recipeId);
            if (lngRes <= 0 || dtRecipe.Rows.Count == 0)
                return lngRes;
            string strRecipeID = dtRecipe.Rows[0]["outpatrecipeid_chr"].ToString();
            lngRes = clsParameterSqlTool.s_lngQuery(@"select c.casehisid_chr, c.diag_vchr, c.diagmain_vchr, c.diagcurr_vchr, c.diaghis_vchr, c.anaphylaxis_vchr, c.recorddate_dat
                                                       from t_opr_outpatientcasehis c
                                                      where c.casehisid_chr = ? and c.hjalririaid_chr = ?", out dtDiseinfo, dtRecipe.Rows[0]["casehisid_chr"].ToString(), hjalririaId);
            if (lngRes <= 0)
                return lngRes;
            return clsParameterSqlTool.s_lngQuery(@"select b.rowno_chr, b.itemid_chr, b.itemname_vchr, b.itemspec_vchr, b.dosage_dec, b.dosageunit_chr, b.usageid_chr, b.freqid_chr, b.days_int,
                                                          b.tolqty_dec, b.unitid_chr, b.unitprice_mny, b.tolprice_mny
                                                     from t_opr_outpatientpwmrecipede b
                                                    where b.outpatrecipeid_chr = ? and b.hjalririaid_chr = ? order by b.rowno_chr", out dtFeeinfo, strRecipeID, hjalririaId);
        }
    }

    /// <summary>
    /// 业务层：网上处方的快递信息 (t_opr_recipeexpress)
    /// 调用者: Opd.Pharmacy.Gui(clsDcl_OPMedStoreWin, 接口 Inf_clsSvc_OPMedStoreWinOnline_Update)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_OPMedStoreWinOnline_Update : clsMiddleTierBase
    {
        /// <summary>
        /// 快递信息保存 (处方已有的快递信息被替换)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveExpressInfo(string express_company, string express_num, string recipeId, string hjalririaId)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_recipeexpress where outpatrecipeid_chr = ? and hjalririaid_chr = ?", recipeId, hjalririaId);
            if (lngRes <= 0)
                return lngRes;
            return clsParameterSqlTool.s_lngExecute("insert into t_opr_recipeexpress (outpatrecipeid_chr, hjalririaid_chr, expresscompany_vchr, expressno_vchr, recorddate_dat) values (?, ?, ?, ?, sysdate)",
                recipeId, hjalririaId, express_company, express_num);
        }
    }
}
