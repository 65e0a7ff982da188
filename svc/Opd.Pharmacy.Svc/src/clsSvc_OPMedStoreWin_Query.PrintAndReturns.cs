using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Med.ValueObject;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Pharmacy.Svc
{
    /// <summary>
    /// 门诊药房发药窗口的其余查询：锁定、叫号、换窗口、打印数据（处方、注射单、治疗单）、变药、执行次数、条码、退药
    /// </summary>
    public partial class clsSvc_OPMedStoreWin_Query
    {
        /// <summary>
        /// 列表里的发药流水号（sid）对应的处方（取第一张）
        /// </summary>
        [AutoComplete]
        public long m_lngQueryPrescription(string strlsvSId, string p_strHjalririaID, out string strOutpatrecipeId)
        {
            strOutpatrecipeId = string.Empty;
            decimal decSid;
            if (!decimal.TryParse(strlsvSId, out decSid))
                return 0;
            DataTable dtbRecipe;
            long lngRes = clsParameterSqlTool.s_lngQuery("select min(e.outpatrecipeid_chr) from t_opr_recipesendentry e where e.sid_int = ? and e.hjalririaid_chr = ?",
                out dtbRecipe, decSid, p_strHjalririaID);
            if (lngRes > 0 && dtbRecipe != null && dtbRecipe.Rows.Count > 0)
                strOutpatrecipeId = dtbRecipe.Rows[0][0].ToString().Trim();
            return lngRes;
        }

        /// <summary>
        /// 处方是否被锁定（allowprtflag_int 0）
        /// </summary>
        [AutoComplete]
        public bool m_blnRecipeIsLocked(string p_strRecipeId, string p_strHjalririaID)
        {
            DataTable dtbLock;
            clsParameterSqlTool.s_lngQuery("select 1 from t_opr_outpatientrecipe where outpatrecipeid_chr = ? and hjalririaid_chr = ? and allowprtflag_int = 0",
                out dtbLock, p_strRecipeId, p_strHjalririaID);
            return dtbLock != null && dtbLock.Rows.Count > 0;
        }

        /// <summary>
        /// 门诊处方号（outpatrecipeno_vchr，没有时为处方ID）
        /// </summary>
        [AutoComplete]
        public string m_getOutpatientNO(string strOUTPATRECIPEID, string RECORDDATE, string strPATIENTID, string p_strHjalririaID)
        {
            DataTable dtbNo;
            clsParameterSqlTool.s_lngQuery("select nvl(outpatrecipeno_vchr, outpatrecipeid_chr) from t_opr_outpatientrecipe where outpatrecipeid_chr = ? and hjalririaid_chr = ?",
                out dtbNo, strOUTPATRECIPEID, p_strHjalririaID);
            return dtbNo != null && dtbNo.Rows.Count > 0 ? dtbNo.Rows[0][0].ToString().Trim() : string.Empty;
        }

        /// <summary>
        /// 处方行的执行次数：允许次数（住院用次数）、已锁定次数、已执行次数
        /// </summary>
        [AutoComplete]
        public long m_lngGetExecTimes(string p_strRecipeID, string p_strRowNo, string p_strItemID, string p_strHjalririaID,
            out decimal p_decInhosExecTime, out decimal p_decLockedTimes, out decimal p_decHadExecTimes)
        {
            p_decInhosExecTime = p_decLockedTimes = p_decHadExecTimes = 0;
            DataTable dtbTimes;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select nvl(inhjalririausetimes_dec, 0), nvl(lockedtimes_dec, 0), nvl(exectimes_dec, 0)
                                                             from t_opr_outpatientpwmrecipede
                                                            where outpatrecipeid_chr = ? and rowno_chr = ? and itemid_chr = ? and hjalririaid_chr = ?",
                out dtbTimes, p_strRecipeID, p_strRowNo, p_strItemID, p_strHjalririaID);
            if (lngRes > 0 && dtbTimes != null && dtbTimes.Rows.Count > 0)
            {
                p_decInhosExecTime = Convert.ToDecimal(dtbTimes.Rows[0][0]);
                p_decLockedTimes = Convert.ToDecimal(dtbTimes.Rows[0][1]);
                p_decHadExecTimes = Convert.ToDecimal(dtbTimes.Rows[0][2]);
            }
            return lngRes;
        }

        /// <summary>
        /// 药房里收费项目（药品）的可用库存是否够 p_dblWant（门诊单位）
        /// </summary>
        [AutoComplete]
        public long m_lngCheckStorage(IPrincipal p_objPrincipal, string p_strDrugStoreID, string p_strItemID, double p_dblWant, string p_strHjalririaID,
            out bool p_blnEnoughStorage, out string p_strMedicineID, out double p_dblStorageAmount)
        {
            p_blnEnoughStorage = false;
            p_strMedicineID = string.Empty;
            p_dblStorageAmount = 0;
            DataTable dtbStock;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select ci.itemsrcid_vchr,
                                                                 (select sum(nvl(d.opavailablegross_num, 0)) from t_ds_storage_detail d
                                                                   where d.medicineid_chr = ci.itemsrcid_vchr and d.drugstoreid_chr = ? and d.hjalririaid_chr = ci.hjalririaid_chr) as amount
                                                            from t_bse_chargeitem ci
                                                           where ci.itemid_chr = ? and ci.hjalririaid_chr = ?", out dtbStock, p_strDrugStoreID, p_strItemID, p_strHjalririaID);
            if (lngRes > 0 && dtbStock != null && dtbStock.Rows.Count > 0)
            {
                p_strMedicineID = dtbStock.Rows[0][0].ToString().Trim();
                p_dblStorageAmount = dtbStock.Rows[0][1] == DBNull.Value ? 0 : Convert.ToDouble(dtbStock.Rows[0][1]);
                p_blnEnoughStorage = p_dblStorageAmount >= p_dblWant;
            }
            return lngRes;
        }

        /// <summary>
        /// 处方还能否变药: 它所在的发药还没发出（待配药、已配药）
        /// </summary>
        [AutoComplete]
        public long m_lngCheckChangeStat(IPrincipal p_objPrincipal, string p_strRecipeID, bool p_blnStrict, string p_strHjalririaID, out bool p_blnTemp)
        {
            int intStatus;
            long lngRes = m_lngGetRecipeStatus(p_objPrincipal, p_strRecipeID, p_strHjalririaID, out intStatus);
            p_blnTemp = intStatus == 1 || (!p_blnStrict && intStatus == 2);
            return lngRes;
        }

        /// <summary>
        /// 默认替换药（收费项目）
        /// </summary>
        [AutoComplete]
        public long m_lngGetDefaultMedicine(IPrincipal p_objPrincipal, string p_strDefaultMedicineID, string p_strHjalririaID, out clsDefaultChangeItem_VO p_objDefaultItem)
        {
            p_objDefaultItem = new clsDefaultChangeItem_VO();
            DataTable dtbItem;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select ci.itemid_chr, ci.itemsrcid_vchr, ci.itemcode_vchr, ci.itemname_vchr, ci.itemspec_vchr, ci.itemopunit_chr, ci.itemprice_mny
                                                            from t_bse_chargeitem ci
                                                           where (ci.itemid_chr = ? or ci.itemsrcid_vchr = ?) and ci.hjalririaid_chr = ?", out dtbItem, p_strDefaultMedicineID, p_strDefaultMedicineID, p_strHjalririaID);
            if (lngRes > 0 && dtbItem != null && dtbItem.Rows.Count > 0)
            {
                DataRow dr = dtbItem.Rows[0];
                p_objDefaultItem.m_strITEMID_CHR = dr["itemid_chr"].ToString().Trim();
                p_objDefaultItem.m_strITEMSRCID_VCHR = dr["itemsrcid_vchr"].ToString().Trim();
                p_objDefaultItem.m_strITEMCODE_VCHR = dr["itemcode_vchr"].ToString().Trim();
                p_objDefaultItem.m_strITEMNAME_VCHR = dr["itemname_vchr"].ToString().Trim();
                p_objDefaultItem.m_strITEMSPEC_VCHR = dr["itemspec_vchr"].ToString().Trim();
                p_objDefaultItem.m_strITEMUNIT_VCHR = dr["itemopunit_chr"].ToString().Trim();
                p_objDefaultItem.m_dblPRICE_MNY = dr["itemprice_mny"] == DBNull.Value ? 0 : Convert.ToDouble(dr["itemprice_mny"]);
            }
            return lngRes;
        }

        private const string c_strChangeResult = @"select c.seriesid_int, c.outpatrecipeid_chr, c.patientid_chr, c.name_vchr, c.itemid_chr, c.itemname_vchr, c.price_mny, c.qty_dec,
                                                          c.tolprice_mny, c.changeflag_int, c.holder_chr, c.operator_chr, c.operate_dat, e.empno_chr, e.lastname_vchr
                                                     from t_opr_changemedicine c
                                                     left join t_bse_employee e on e.empid_chr = c.operator_chr and e.hjalririaid_chr = c.hjalririaid_chr ";

        /// <summary>
        /// 处方的变药记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetChangeRecipeResult(IPrincipal p_objPrincipal, string p_strRecipeID, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strChangeResult + "where c.outpatrecipeid_chr = ? and c.hjalririaid_chr = ? order by c.seriesid_int",
                out p_dtbResult, p_strRecipeID, p_strHjalririaID);
        }

        /// <summary>
        /// 工号的人做的变药记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetChangeRecipeResultByEmpNo(IPrincipal p_objPrincipal, string p_strEmpNo, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strChangeResult + "where e.empno_chr = ? and c.hjalririaid_chr = ? order by c.seriesid_int",
                out p_dtbResult, p_strEmpNo, p_strHjalririaID);
        }

        /// <summary>
        /// 窗口待播的叫号内容（t_opr_medstorecallinfo，先进先出）
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedStoreCallInfoByID(IPrincipal p_objPrincipal, string m_strMedStoreID, string m_strWindowsID, string p_strHjalririaID, out DataTable m_objTable)
        {
            return clsParameterSqlTool.s_lngQuery(@"select calldesc_vchr, calldate_dat from t_opr_medstorecallinfo
                                                     where medstoreid_chr = ? and windowid_chr = ? and hjalririaid_chr = ?
                                                     order by calldate_dat", out m_objTable, m_strMedStoreID, m_strWindowsID, p_strHjalririaID);
        }

        /// <summary>
        /// 处方打印数据：处方头与西药行（Opd.Base.Svc 的处方打印数据），m_objList1 西药行、m_objList2 注射类（用法的 putmed_int 1）行、m_objListGroupName 组号
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipePrintData(string m_strSid_int, string p_strHjalririaID, out ArrayList m_objList1, out ArrayList m_objList2, out ArrayList m_objListGroupName,
            out clsOutpatientPrintRecipe_VO obj_VO, enmHjalriria p_enmHjalriria)
        {
            m_objList1 = new ArrayList();
            m_objList2 = new ArrayList();
            m_objListGroupName = new ArrayList();
            clsRecipeType_VO objType;
            long lngRes = new jalmeDor.Opd.Base.Svc.clsSvc_OpdPublic_Query().m_lngGetAllRecipePrintData(m_strSid_int, out obj_VO, out objType, p_enmHjalriria, false, p_strHjalririaID);
            if (obj_VO == null)
                obj_VO = new clsOutpatientPrintRecipe_VO();
            obj_VO.objinjectArr = new ArrayList();
            obj_VO.objinjectArr2 = new ArrayList();
            obj_VO.objinjectArr3 = new ArrayList();
            obj_VO.objinjectArr6 = new ArrayList();
            if (lngRes <= 0 || obj_VO.objPRDArr == null)
                return lngRes;
            DataTable dtbInject;
            clsParameterSqlTool.s_lngQuery("select usageid_chr from t_bse_usagetype where hjalririaid_chr = ? and putmed_int = 1", out dtbInject, p_strHjalririaID);
            List<string> lstInject = new List<string>();
            if (dtbInject != null)
                foreach (DataRow dr in dtbInject.Rows)
                    lstInject.Add(dr[0].ToString().Trim());
            foreach (clsOutpatientPrintRecipeDetail_VO objLine in obj_VO.objPRDArr)
            {
                m_objList1.Add(objLine);
                if (lstInject.Contains(objLine.m_strUsageId))
                {
                    m_objList2.Add(objLine);
                    obj_VO.objinjectArr2.Add(objLine);
                }
                if (!string.IsNullOrEmpty(objLine.m_strRowNo2) && !m_objListGroupName.Contains(objLine.m_strRowNo2))
                    m_objListGroupName.Add(objLine.m_strRowNo2);
            }
            return lngRes;
        }

        /// <summary>
        /// 注射单打印数据（同处方打印数据，注射类行在 m_objList2）
        /// </summary>
        [AutoComplete]
        public long m_lngGetInjectPrintData(string m_strSid_int, string p_strHjalririaID, out ArrayList m_objList1, out ArrayList m_objList2, out ArrayList m_objListGroupName,
            out clsOutpatientPrintRecipe_VO obj_VO, enmHjalriria p_enmHjalriria)
        {
            return m_lngGetRecipePrintData(m_strSid_int, p_strHjalririaID, out m_objList1, out m_objList2, out m_objListGroupName, out obj_VO, p_enmHjalriria);
        }

        /// <summary>
        /// 注射单打印数据（医院版式之一，数据同上）
        /// </summary>
        [AutoComplete]
        public long m_lngGetGXTLInjectPrintData(string m_strSid_int, string p_strHjalririaID, out ArrayList m_objList1, out ArrayList m_objList2, out ArrayList m_objListGroupName,
            out clsOutpatientPrintRecipe_VO obj_VO, enmHjalriria p_enmHjalriria)
        {
            return m_lngGetRecipePrintData(m_strSid_int, p_strHjalririaID, out m_objList1, out m_objList2, out m_objListGroupName, out obj_VO, p_enmHjalriria);
        }

        /// <summary>
        /// 处方的全部发票号（拆分发票时多张，逗号隔开）
        /// </summary>
        [AutoComplete]
        public string m_lngGetAllINVOICENO(IPrincipal p_objPrincipal, string strOutpatrecipeid, string p_strHjalririaID)
        {
            DataTable dtbInvoice;
            clsParameterSqlTool.s_lngQuery("select invoiceno_vchr from t_opr_outpatientrecipeinv where outpatrecipeid_chr = ? and hjalririaid_chr = ? and nvl(status_int, 1) = 1 order by invoiceno_vchr",
                out dtbInvoice, strOutpatrecipeid, p_strHjalririaID);
            List<string> lstNo = new List<string>();
            if (dtbInvoice != null)
                foreach (DataRow dr in dtbInvoice.Rows)
                    lstNo.Add(dr[0].ToString().Trim());
            return string.Join(",", lstNo.ToArray());
        }

        /// <summary>
        /// 打印用：一次发药的病人行与药品明细
        /// </summary>
        [AutoComplete]
        public long m_lngGetPrintItem(IPrincipal p_objPrincipal, int m_intSID, string p_strWinID, string p_strHjalririaID, out DataTable p_dtOutPatrecIp,
            out DataTable p_dtItemDe, int flag, string m_strSecondLevelMode)
        {
            p_dtItemDe = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strPatientList.Replace("a.medstoreid_chr = ? and a.hjalririaid_chr = ? and a.createdate_chr = ?", "a.sid_int = ? and a.hjalririaid_chr = ?"),
                out p_dtOutPatrecIp, (decimal)m_intSID, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            return clsParameterSqlTool.s_lngQuery(c_strRecipeItems, out p_dtItemDe, (decimal)m_intSID, p_strHjalririaID);
        }

        /// <summary>
        /// 某类医嘱（p_strOrderID 如 "3" 治疗）对应的用法: t_bse_usagetype 的 putmed_int
        /// </summary>
        [AutoComplete]
        public long m_lngGetUsageIDByOrderID(IPrincipal p_objPrincipal, string m_strOrderID, string p_strHjalririaID, out DataTable m_objTable)
        {
            return clsParameterSqlTool.s_lngQuery("select usageid_chr, usagename_vchr from t_bse_usagetype where hjalririaid_chr = ? and to_char(nvl(putmed_int, 0)) = ?",
                out m_objTable, p_strHjalririaID, m_strOrderID);
        }

        /// <summary>
        /// 同上，按医嘱类型取用法
        /// </summary>
        [AutoComplete]
        public long m_lngGetUsagebyordertypeid(string typeid, string p_strHjalririaID, out DataTable dtRecord)
        {
            return m_lngGetUsageIDByOrderID(null, typeid, p_strHjalririaID, out dtRecord);
        }

        /// <summary>
        /// 处方的治疗项目（治疗单）：病人、项目、规格、数量、用法说明
        /// </summary>
        [AutoComplete]
        public long m_lngGetTreatInfoByRecipeid(IPrincipal p_objPrincipal, string m_strSid_int, string p_strHjalririaID, out DataTable m_objTable)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.outpatrecipeid_chr, r.recorddate_dat, p.lastname_vchr as name_vchr, p.sex_chr, p.birth_dat,
                                                           (select min(c.patientcardid_chr) from t_bse_patientcard c where c.patientid_chr = r.patientid_chr and c.hjalririaid_chr = r.hjalririaid_chr) as patientcardid_chr,
                                                           (select max(e.sid_int) from t_opr_recipesendentry e where e.outpatrecipeid_chr = r.outpatrecipeid_chr and e.hjalririaid_chr = r.hjalririaid_chr) as sid_int,
                                                           o.itemname_vchr, o.itemspec_vchr, o.qty_dec, o.itemunit_vchr as unitid_chr, o.itemusagedetail_vchr, '' as medicinetypeid_chr
                                                      from t_opr_outpatientrecipe r
                                                      join t_opr_outpatientopsrecipede o on o.outpatrecipeid_chr = r.outpatrecipeid_chr and o.hjalririaid_chr = r.hjalririaid_chr
                                                      left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                                     where r.outpatrecipeid_chr = ? and r.hjalririaid_chr = ?
                                                     order by o.rowno_chr", out m_objTable, m_strSid_int, p_strHjalririaID);
        }

        /// <summary>
        /// 处方的开方医生
        /// </summary>
        [AutoComplete]
        public long m_lngGetTreatDoctorByRecipeid(IPrincipal p_objPrincipal, string m_strSid_int, string p_strHjalririaID, out DataTable m_objTable)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.outpatrecipeid_chr, r.recorddate_dat, e.lastname_vchr
                                                      from t_opr_outpatientrecipe r
                                                      left join t_bse_employee e on e.empid_chr = r.diagdr_chr and e.hjalririaid_chr = r.hjalririaid_chr
                                                     where r.outpatrecipeid_chr = ? and r.hjalririaid_chr = ?", out m_objTable, m_strSid_int, p_strHjalririaID);
        }

        /// <summary>
        /// 发药窗口今天还没发出的病人（关窗口时转到别的窗口用）
        /// </summary>
        [AutoComplete]
        public long m_lngGetChangeWindowsInfoByid(IPrincipal p_objPrincipal, string m_strMedstoreid, string m_strSendwindowid, string p_strHjalririaID, out DataTable m_dtReturnInfo)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.sid_int, a.serno_chr, a.recorddate_dat, p.lastname_vchr,
                                                           (select min(c.patientcardid_chr) from t_bse_patientcard c where c.patientid_chr = a.patientid_chr and c.hjalririaid_chr = a.hjalririaid_chr) as patientcardid_chr
                                                      from t_opr_recipesend a
                                                      left join t_bse_patient p on p.patientid_chr = a.patientid_chr and p.hjalririaid_chr = a.hjalririaid_chr
                                                     where a.medstoreid_chr = ? and a.sendwindowid_chr = ? and a.hjalririaid_chr = ? and a.createdate_chr = ? and a.pstatus_int in (1, 2)
                                                     order by a.sid_int", out m_dtReturnInfo, m_strMedstoreid, m_strSendwindowid ?? string.Empty, p_strHjalririaID, DateTime.Now.ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// 西药查找（门诊收费的查找，Opd.Charge.Svc）
        /// </summary>
        [AutoComplete]
        public long m_mthFindWMedicineByID(IPrincipal p_objPrincipal, string QueryColname, string ID, string strPatientTypeID, out DataTable dtRecord, string strEmployID, int internalflag,
            bool UseAliasTable, bool CheckDrugStore, string DrugStoreID, bool blnShowLackMedicine, string p_strHjalririaID)
        {
            return new jalmeDor.Opd.Charge.Svc.clsSvc_OPCharge_Query().m_mthFindWMedicineByID(p_objPrincipal, QueryColname, ID, strPatientTypeID, p_strHjalririaID, out dtRecord, strEmployID,
                internalflag, UseAliasTable, CheckDrugStore, DrugStoreID, blnShowLackMedicine, 0);
        }

        /// <summary>
        /// 中药查找（门诊收费的查找，Opd.Charge.Svc）
        /// </summary>
        [AutoComplete]
        public long m_mthFindCMedicineByID(IPrincipal p_objPrincipal, string QueryColname, string ID, string strPatientTypeID, out DataTable dtRecord, string strEmployID, int internalflag,
            bool UseAliasTable, bool CheckDrugStore, string DrugStoreID, bool blnShowLackMedicine, string p_strHjalririaID)
        {
            return new jalmeDor.Opd.Charge.Svc.clsSvc_OPCharge_Query().m_mthFindCMedicineByID(p_objPrincipal, QueryColname, ID, strPatientTypeID, p_strHjalririaID, out dtRecord, strEmployID,
                internalflag, UseAliasTable, CheckDrugStore, DrugStoreID, blnShowLackMedicine);
        }

        /// <summary>
        /// 处方在药房的药品明细（按处方）
        /// </summary>
        [AutoComplete]
        public long m_lngGetSendMedRecipeDetailByid(IPrincipal p_objPrincipal, string m_strOPRecipeid, string m_strMedStoreid, string p_strHjalririaID, out DataTable p_dtItemDe)
        {
            return clsParameterSqlTool.s_lngQuery(c_strRecipeItems.Replace("where e.sid_int = ? and e.hjalririaid_chr = ?", "where e.outpatrecipeid_chr = ? and e.hjalririaid_chr = ?"),
                out p_dtItemDe, m_strOPRecipeid, p_strHjalririaID);
        }

        /// <summary>
        /// 退药申请时的处方明细（同上）
        /// </summary>
        [AutoComplete]
        public long m_lngGetApplyRecipeDetailByid(IPrincipal p_objPrincipal, string m_strOPRecipeid, string m_strMedStoreid, string p_strHjalririaID, out DataTable p_dtItemDe)
        {
            return m_lngGetSendMedRecipeDetailByid(p_objPrincipal, m_strOPRecipeid, m_strMedStoreid, p_strHjalririaID, out p_dtItemDe);
        }

        private const string c_strReturnEntries = @"select m.outpatrecipeid_chr, m.status_int, m.operemp_chr, m.opertime_dat, m.returnreason_vchr, m.drugstoreid_chr,
                                                           t.itemid_chr, t.itemname_vchr, t.price_dec, t.billrowno_int, t.orgamout_dec, t.retamout_dec, t.price_dec * t.retamout_dec as retmoney
                                                      from t_opr_returnmed m
                                                      join t_opr_returnmed_entry t on t.outpatrecipeid_chr = m.outpatrecipeid_chr and t.hjalririaid_chr = m.hjalririaid_chr ";

        /// <summary>
        /// 药房的信息（名称、部门、类型）
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedStoreInfo(string m_strMedStoreid, string p_strHjalririaID, ref DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.medstoreid_chr, a.medstorename_vchr, a.deptid_chr, a.medstoretype_int
                                                      from t_bse_medstore a
                                                     where a.medstoreid_chr = ? and a.hjalririaid_chr = ?", out dtResult, m_strMedStoreid, p_strHjalririaID);
        }

        /// <summary>
        /// 处方在药房的退药明细（已退、未回滚的）
        /// </summary>
        [AutoComplete]
        public long m_lngGetReturnDetailInfo(string p_strMedStoreId, string m_strOutPatientRecipe, string p_strHjalririaID, ref DataTable dtResult, enmHjalriria p_enmHjalriria)
        {
            return clsParameterSqlTool.s_lngQuery(c_strReturnEntries + "where m.outpatrecipeid_chr = ? and m.drugstoreid_chr = ? and m.hjalririaid_chr = ? and m.status_int = 1 order by t.billrowno_int",
                out dtResult, m_strOutPatientRecipe, p_strMedStoreId, p_strHjalririaID);
        }

        /// <summary>
        /// 退药申请的明细（状态不限）
        /// </summary>
        [AutoComplete]
        public long m_lngGetApplyDetailInfo(string p_strMedStoreId, string m_strOutPatientRecipe, string p_strHjalririaID, ref DataTable dtResult, enmHjalriria p_enmHjalriria)
        {
            return clsParameterSqlTool.s_lngQuery(c_strReturnEntries + "where m.outpatrecipeid_chr = ? and m.drugstoreid_chr = ? and m.hjalririaid_chr = ? order by t.billrowno_int",
                out dtResult, m_strOutPatientRecipe, p_strMedStoreId, p_strHjalririaID);
        }

        /// <summary>
        /// 药房某时段的退药（已退）
        /// </summary>
        [AutoComplete]
        public long m_lngGetReturnMedicine(IPrincipal p_objPrincipal, string strMedStoreid, string strBeginDate, string strEndDate, int p_intGreenflag, string p_strHjalririaID,
            out DataTable m_objTable, enmHjalriria p_enmHjalriria)
        {
            return clsParameterSqlTool.s_lngQuery(c_strReturnEntries + @"where m.drugstoreid_chr = ? and m.hjalririaid_chr = ? and m.status_int = 1
                                                                             and m.opertime_dat >= to_date(?, 'yyyy-mm-dd') and m.opertime_dat < to_date(?, 'yyyy-mm-dd') + 1
                                                                           order by m.opertime_dat, t.billrowno_int",
                out m_objTable, strMedStoreid, p_strHjalririaID, m_strDate(strBeginDate), m_strDate(strEndDate));
        }

        /// <summary>
        /// 处方的退药原因
        /// </summary>
        [AutoComplete]
        public long m_lngQueryReturnReason(string m_strOUTPATRECIPEID_CHR, string p_strHjalririaID, out string p_strReturnReason)
        {
            p_strReturnReason = string.Empty;
            DataTable dtbReason;
            long lngRes = clsParameterSqlTool.s_lngQuery("select returnreason_vchr from t_opr_returnmed where outpatrecipeid_chr = ? and hjalririaid_chr = ? order by opertime_dat desc",
                out dtbReason, m_strOUTPATRECIPEID_CHR, p_strHjalririaID);
            if (lngRes > 0 && dtbReason != null && dtbReason.Rows.Count > 0)
                p_strReturnReason = dtbReason.Rows[0][0].ToString().Trim();
            return lngRes;
        }

        /// <summary>
        /// 发药窗口与发药时间: flag 0 按发药流水号，其它按处方
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedSendWininfo(IPrincipal obj_Principal, int flag, string m_strSid_int, string p_strHjalririaID, out string m_strMedSendWininfo, out string m_strSendDate)
        {
            m_strMedSendWininfo = m_strSendDate = string.Empty;
            DataTable dtbWin;
            string strSQL = @"select w.windowname_vchr, a.senddate_dat
                                from t_opr_recipesend a
                                left join t_bse_medstorewin w on w.windowid_chr = a.sendwindowid_chr and w.medstoreid_chr = a.medstoreid_chr and w.hjalririaid_chr = a.hjalririaid_chr
                               where a.hjalririaid_chr = ? and " + (flag == 0 ? "a.sid_int = to_number(?)"
                                                                             : "a.sid_int = (select max(e.sid_int) from t_opr_recipesendentry e where e.outpatrecipeid_chr = ? and e.hjalririaid_chr = a.hjalririaid_chr)");
            long lngRes = clsParameterSqlTool.s_lngQuery(strSQL, out dtbWin, p_strHjalririaID, m_strSid_int);
            if (lngRes > 0 && dtbWin != null && dtbWin.Rows.Count > 0)
            {
                m_strMedSendWininfo = dtbWin.Rows[0][0].ToString().Trim();
                m_strSendDate = dtbWin.Rows[0][1].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 在职医生（门诊收费的医生列表，Opd.Charge.Svc）
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctor(string p_strHjalririaID, out DataTable dtDoctor)
        {
            return new jalmeDor.Opd.Charge.Svc.clsSvc_OPCharge_Query().m_lngGetDoctor(p_strHjalririaID, out dtDoctor);
        }

        /// <summary>
        /// 变药确认前查员工的换药权限 (clsCtl_ChangeMedicine 以登录员工调用): 员工有角色"门诊药房换药权限"时 isPublic 为真；
        /// 无此角色时界面再要有此角色者以工号密码验证
        /// </summary>
        [AutoComplete]
        public long m_lngChangeMed(string strID, string p_strHjalririaID, out bool isPublic)
        {
            return new jalmeDor.Med.Store.StorageCheck.Svc.clsMS_Public_Supported_SVC().m_lngCheckEmpHasRole(strID, "门诊药房换药权限", out isPublic, p_strHjalririaID);
        }

        /// <summary>
        /// 药品信息的一项: p_intT 0 名称、1 规格、2 剂型、其它 门诊单位
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedInfo(int p_intT, string p_strItemID, string p_strHjalririaID, out string strTemp)
        {
            strTemp = string.Empty;
            string strColumn = p_intT == 0 ? "m.medicinename_vchr" : p_intT == 1 ? "m.medspec_vchr" : p_intT == 2 ? "m.medicinepreptype_chr" : "m.opunit_chr";
            DataTable dtbMed;
            long lngRes = clsParameterSqlTool.s_lngQuery("select " + strColumn + @" from t_bse_medicine m
                                                          where m.hjalririaid_chr = ? and (m.medicineid_chr = ?
                                                                or m.medicineid_chr = (select ci.itemsrcid_vchr from t_bse_chargeitem ci where ci.itemid_chr = ? and ci.hjalririaid_chr = m.hjalririaid_chr))",
                out dtbMed, p_strHjalririaID, p_strItemID, p_strItemID);
            if (lngRes > 0 && dtbMed != null && dtbMed.Rows.Count > 0)
                strTemp = dtbMed.Rows[0][0].ToString().Trim();
            return lngRes;
        }

        /// <summary>
        /// 药品的剂型
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedPrepType(string p_strMedId, string p_strHjalririaID, out string p_strMedPrepTypeId)
        {
            return m_lngGetMedInfo(2, p_strMedId, p_strHjalririaID, out p_strMedPrepTypeId);
        }

        /// <summary>
        /// 处方条码对应的处方（barcode_chr，条码就是处方号的也认）
        /// </summary>
        [AutoComplete]
        public long m_lngGetPrescriptionIdByBarcode(IPrincipal obj_Principal, string p_strBarcode, string p_strHjalririaID, out string m_strPrescriptionId)
        {
            m_strPrescriptionId = string.Empty;
            DataTable dtbRecipe;
            long lngRes = clsParameterSqlTool.s_lngQuery("select outpatrecipeid_chr from t_opr_outpatientrecipe where (barcode_chr = ? or outpatrecipeid_chr = ?) and hjalririaid_chr = ?",
                out dtbRecipe, p_strBarcode, p_strBarcode, p_strHjalririaID);
            if (lngRes > 0 && dtbRecipe != null && dtbRecipe.Rows.Count > 0)
                m_strPrescriptionId = dtbRecipe.Rows[0][0].ToString().Trim();
            return lngRes;
        }

        /// <summary>
        /// 处方的条码（没有时为处方号）
        /// </summary>
        [AutoComplete]
        public long m_lngGetBarcodeByRecipeid(IPrincipal obj_Principal, string p_strRecipeid, string p_strHjalririaID, out string m_strBarcode)
        {
            m_strBarcode = p_strRecipeid;
            DataTable dtbBar;
            long lngRes = clsParameterSqlTool.s_lngQuery("select nvl(barcode_chr, outpatrecipeid_chr) from t_opr_outpatientrecipe where outpatrecipeid_chr = ? and hjalririaid_chr = ?",
                out dtbBar, p_strRecipeid, p_strHjalririaID);
            if (lngRes > 0 && dtbBar != null && dtbBar.Rows.Count > 0)
                m_strBarcode = dtbBar.Rows[0][0].ToString().Trim();
            return lngRes;
        }

        /// <summary>
        /// 发票的各收费类别金额
        /// </summary>
        [AutoComplete]
        public long m_lngQueryRecipeInvde(string m_strInvoiceno, string p_strHjalririaID, out DataTable dtRecipeInvde)
        {
            return clsParameterSqlTool.s_lngQuery("select invoiceno_vchr, seqid_chr, itemcatid_chr, tolfee_mny, sbsum_mny from t_opr_outpatientrecipeinvde where invoiceno_vchr = ? and hjalririaid_chr = ?",
                out dtRecipeInvde, m_strInvoiceno, p_strHjalririaID);
        }

        /// <summary>
        /// 处方的收费员
        /// </summary>
        [AutoComplete]
        public long m_lngQueryOutpatientrecipeinvOprEmpId(string m_strOUTPATRECIPEID_CHR, string p_strHjalririaID, out string p_strOprEmpId)
        {
            p_strOprEmpId = string.Empty;
            DataTable dtbEmp;
            long lngRes = clsParameterSqlTool.s_lngQuery("select opremp_chr from t_opr_outpatientrecipeinv where outpatrecipeid_chr = ? and hjalririaid_chr = ? order by recorddate_dat desc",
                out dtbEmp, m_strOUTPATRECIPEID_CHR, p_strHjalririaID);
            if (lngRes > 0 && dtbEmp != null && dtbEmp.Rows.Count > 0)
                p_strOprEmpId = dtbEmp.Rows[0][0].ToString().Trim();
            return lngRes;
        }

        /// <summary>
        /// 药品追溯码前 7 位对应的药品（t_bse_tracecodedic）
        /// </summary>
        [AutoComplete]
        public long m_lngQueryTraceCodeDic(string p_strCodePre7, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery("select codepre7_chr, medicineid_chr, medicinename_vchr from t_bse_tracecodedic where codepre7_chr = ? and hjalririaid_chr = ?",
                out p_dtbResult, p_strCodePre7, p_strHjalririaID);
        }
    }
}
