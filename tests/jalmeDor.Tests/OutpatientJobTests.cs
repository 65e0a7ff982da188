using System;
using System.Data;
using System.Linq;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Register.Gui;
using jalmeDor.Opd.ValueObject;
using Xunit;

namespace jalmeDor.Tests
{
    /// <summary>
    /// Outpatient registration jobs (305 over Opd.Register.Svc, Opd.Register.Dict.Svc and Opd.Register.Rpt.Svc):
    /// a patient is registered with a card, the patient is registered to a doctor, and the registration report counts it;
    /// the doctor's recipe is saved and read back (Opd.Doctor.Svc, as the doctor's interfaces in 295 name it);
    /// the outpatient pharmacy (297 over Opd.Pharmacy.Svc) prepares and dispenses a charged recipe.
    /// </summary>
    [Collection("GlobalLogin")]
    public class OutpatientJobTests
    {
        private static void s_mthLoginAsAdmin()
        {
            string strHjalririaID;
            clsGlobalValueTool objTool = new clsGlobalValueTool();
            objTool.m_mthInitGlobalEmployee("admin", "123", out strHjalririaID);
            objTool.m_mthInitGlobalHjalriria(strHjalririaID);
        }

        /// <summary>A new patient of pay type 自费 with its card, saved as 病人登记 saves it; returns the patient ID.</summary>
        private static string s_strAddPatient(string p_strCardID, string p_strName)
        {
            // the entry form hands over every text field, empty where nothing is typed
            clsPatient_VO objPatient = s_objBlank(new clsPatient_VO());
            clsclsPatientIdxVO objIdx = s_objBlank(new clsclsPatientIdxVO());
            clsPatientCardVO objCard = s_objBlank(new clsPatientCardVO());
            objPatient.m_strPatientCardID = objCard.m_strPATIENTCARDID_CHR = p_strCardID;
            objPatient.m_strNAME_VCHR = objIdx.m_strNAME_VCHR = objPatient.m_strLASTNAME_VCHR = objPatient.m_strFIRSTNAME_VCHR = p_strName;
            objPatient.m_strSEX_CHR = objIdx.m_strSEX_CHR = "男";
            objPatient.m_strBIRTH_DAT = objIdx.m_strBIRTH_DAT = "1980-05-01";
            objPatient.m_strPAYTYPEID_CHR = "0001";
            objPatient.m_intSTATUS_INT = objCard.m_intSTATUS_INT = 1;
            objPatient.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            objPatient.m_strMODIFY_DAT = DateTime.Now.ToString("yyyy-MM-dd");
            objPatient.m_strFIRSTDATE_DAT = DateTime.Now.ToString("yyyy-MM-dd");
            string strMessage, strOther, strCardNo, strPatientID;
            long lngRes = clsServiceProxyFactory.Create<jalmeDor.BLL.Interfaces.Operation.OpdBase.Inf_clsPatientSvc>().m_lngPatientAffair(null,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strMessage, out strOther, objIdx, objPatient, objCard, out strCardNo, out strPatientID);
            Assert.True(lngRes > 0, "m_lngPatientAffair returned " + lngRes);
            Assert.Equal(p_strCardID, strCardNo);
            return strPatientID;
        }

        private static T s_objBlank<T>(T p_obj)
        {
            foreach (System.Reflection.FieldInfo objField in typeof(T).GetFields())
            {
                if (objField.FieldType == typeof(string) && objField.GetValue(p_obj) == null)
                    objField.SetValue(p_obj, string.Empty);
            }
            return p_obj;
        }

        private static string s_strNewCardID()
        {
            return "77" + DateTime.Now.Ticks.ToString().Substring(10, 8);
        }

        /// <summary>Deletes the test's own patient with what was kept for him: his sends, recipes, case histories, registrations, returns and card.</summary>
        private static void s_mthDeletePatient(string p_strPatientID)
        {
            foreach (string strSql in new[] {
                "delete from t_opr_recipesendentry where sid_int in (select sid_int from t_opr_recipesend where patientid_chr = ?)", "delete from t_opr_recipesend where patientid_chr = ?",
                "delete from t_opr_outpatientpwmrecipede where outpatrecipeid_chr in (select outpatrecipeid_chr from t_opr_outpatientrecipe where patientid_chr = ?)",
                "delete from t_opr_recipededuct where outpatrecipeid_chr in (select outpatrecipeid_chr from t_opr_outpatientrecipe where patientid_chr = ?)",
                "delete from t_ds_recipeaccount_detail where outpatrecipeid_chr in (select outpatrecipeid_chr from t_opr_outpatientrecipe where patientid_chr = ?)",
                "delete from t_opr_outpatientrecipe where patientid_chr = ?", "delete from t_opr_outpatientcasehis where patientid_chr = ?", "delete from t_opr_takediagrec where patientid_chr = ?",
                "delete from t_opr_waitdiaglist where registerid_chr in (select registerid_chr from t_opr_patientregister where patientid_chr = ?)",
                "delete from t_opr_patientregdetail where registerid_chr in (select registerid_chr from t_opr_patientregister where patientid_chr = ?)",
                "delete from t_opr_patientregister where patientid_chr = ?", "delete from t_opr_changemedicine where patientid_chr = ?",
                "delete from t_bse_patientcard where patientid_chr = ?", "delete from t_bse_patientidx where patientid_chr = ?", "delete from t_bse_patient where patientid_chr = ?" })
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strSql, p_strPatientID);
            }
        }

        [Fact]
        public void RegisteredPatientIsFoundByItsCard()
        {
            s_mthLoginAsAdmin();
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "登记测试");
            try
            {
                DataTable dtbPatient;
                Assert.True(new clsDomainControl_Register().m_lngGetPatientInfoByCardID(strCardID, out dtbPatient) > 0);
                Assert.Equal(1, dtbPatient.Rows.Count);
                Assert.Equal("登记测试", dtbPatient.Rows[0]["lastname_vchr"].ToString().Trim());
                Assert.Equal(strPatientID, dtbPatient.Rows[0]["patientid_chr"].ToString().Trim());
            }
            finally
            {
                s_mthDeletePatient(strPatientID);
            }
        }

        [Fact]
        public void QuickCreatedPatientKeepsItsRegistrationTime()
        {
            s_mthLoginAsAdmin();
            string strMobile = "139" + DateTime.Now.Ticks.ToString().Substring(10, 8), strCardID;
            Assert.True(new clsController_Patient().m_lngQuickAddNewPatient("0000001", strMobile, "", "快速建档", "男", new DateTime(1980, 5, 1), out strCardID) > 0);
            DataTable dtbPatient;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select p.patientid_chr, p.registertime_dat from t_bse_patient p, t_bse_patientcard c where c.patientid_chr = p.patientid_chr and c.patientcardid_chr = ?",
                out dtbPatient, strCardID);
            try
            {
                Assert.NotEqual(DBNull.Value, dtbPatient.Rows[0]["registertime_dat"]);
            }
            finally
            {
                s_mthDeletePatient(dtbPatient.Rows[0]["patientid_chr"].ToString());
            }
        }

        [Fact]
        public void RegistrationToThePlannedDoctorIsCountedByTheFeeReport()
        {
            s_mthLoginAsAdmin();
            clsDomainControl_Register objDomain = new clsDomainControl_Register();
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "挂号测试");

            try
            {
                // the lists the registration screen offers: the ordinary type, 门诊内科 and its doctor, the type's fees for 自费
                clsRegisterType_VO[] arrType;
                objDomain.m_lngGetRegType(out arrType);
                Assert.Contains(arrType, t => t.m_strRegisterTypeID == "0001");
                clsDepartmentVO[] arrDept;
                string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                objDomain.m_lngGetPlanDep(null, "", strHjalririaID, out arrDept);
                Assert.Contains(arrDept, d => d.strDeptID == "0000201");
                jalmeDor.Opd.ValueObject.clsEmployeeVO[] arrDoctor;
                objDomain.m_lngGetOPDoctorList("0000201", strHjalririaID, out arrDoctor);
                Assert.Contains(arrDoctor, d => d.strEmpID == "0000001");
                // 挂号费用统计报表 by department: the registration is counted under 门诊内科 with its 1.00 register fee and 5.00 diagnosis fee
                // (other tests register in the same minutes: the report is read before and after)
                string strBegin = DateTime.Now.AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss");
                Func<string, decimal> fnDept = strColumn =>
                {
                    DataTable dtbReport;
                    clsServiceProxyFactory.Create<jalmeDor.Opd.Register.Rpt.Gui.Inf_clsSvc_RegisterReport_Query>().m_lngRptRegisterFeeStat_Obdatix(0, strBegin,
                        DateTime.Now.AddMinutes(1).ToString("yyyy-MM-dd HH:mm:ss"), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbReport);
                    DataRow drDept = dtbReport.Rows.Cast<DataRow>().SingleOrDefault(r => r["colksmc"].ToString() == "门诊内科");
                    return drDept == null ? 0m : Convert.ToDecimal(drDept[strColumn]);
                };
                decimal decCount = fnDept("sfcolrc"), decRegisterFee = fnDept("sfcolghf"), decDiagFee = fnDept("sfcolzlf");
                s_strRegisterToAdmin(objDomain, strCardID, strPatientID);
                Assert.Equal(decCount + 1m, fnDept("sfcolrc"));
                Assert.Equal(decRegisterFee + 1m, fnDept("sfcolghf"));
                Assert.Equal(decDiagFee + 5m, fnDept("sfcolzlf"));
            }
            finally
            {
                s_mthDeletePatient(strPatientID);
            }
        }

        [Fact]
        public void RegistrationWithoutADoctorIsCountedUnderTheOwnDepartmentRowOfTheDoctorFeeReport()
        {
            s_mthLoginAsAdmin();
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "无医生挂号");
            try
            {
                // 挂号费用统计报表 by doctor: a registration to 门诊内科 with no doctor chosen counts its 1.00 register fee under 本科室
                string strBegin = DateTime.Now.AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss");
                Func<decimal> fnOwnDept = () =>
                {
                    DataTable dtbReport;
                    clsServiceProxyFactory.Create<jalmeDor.Opd.Register.Rpt.Gui.Inf_clsSvc_RegisterReport_Query>().m_lngRptRegisterFeeStat_Obdatix(1, strBegin,
                        DateTime.Now.AddMinutes(1).ToString("yyyy-MM-dd HH:mm:ss"), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbReport);
                    DataRow drOwnDept = dtbReport.Rows.Cast<DataRow>().SingleOrDefault(r => r["colksmc"].ToString() == "本科室");
                    return drOwnDept == null ? 0m : Convert.ToDecimal(drOwnDept["sfcolghf"]);
                };
                decimal decRegisterFee = fnOwnDept();
                s_strRegisterToAdmin(new clsDomainControl_Register(), strCardID, strPatientID, "");
                Assert.Equal(decRegisterFee + 1m, fnOwnDept());
            }
            finally
            {
                s_mthDeletePatient(strPatientID);
            }
        }

        [Fact]
        public void SettledRegistrationWithoutADoctorIsInItsRegistrarsCheckoutHistory()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "结帐历史测试");
            string strEmp = "T30" + strCardID.Substring(3);
            try
            {
                string strRegisterID = s_strRegisterToAdmin(new clsDomainControl_Register(), strCardID, strPatientID, "");
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_opr_patientregister set balance_dat = ?, balanceemp_chr = ? where registerid_chr = ?", DateTime.Now, strEmp, strRegisterID);
                // 挂号结帐's history of that checkout lists the registration
                DataTable dtbTotal, dtbRestore, dtbPayType;
                Assert.True(new jalmeDor.Opd.Register.Rpt.Gui.clsDomainConrol_Print().m_lngHistoryReport_Rep2(strHjalririaID, out dtbTotal, DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss"),
                    DateTime.Now.AddMinutes(1).ToString("yyyy-MM-dd HH:mm:ss"), strEmp, out dtbRestore, false, out dtbPayType) > 0);
                Assert.Contains(dtbTotal.Rows.Cast<DataRow>(), r => r["registerid_chr"].ToString() == strRegisterID);
            }
            finally
            {
                s_mthDeletePatient(strPatientID);
            }
        }
    
        [Fact]
        public void ChargedRecipeReturnedAtTheWindowIsNoLongerPreparedOrReturnedAgain()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "退药测试");
            try
            {
                decimal decSid = decimal.Parse("9" + strCardID.Substring(2));
                string strRecipeID = "R" + strCardID;
                s_mthSeedSend(decSid, strRecipeID, strPatientID);

                // 退药 at the 配药 window (the pharmacist confirms): the send is returned (-1) with who and when
                jalmeDor.Opd.Pharmacy.Gui.clsDcl_OPMedStoreWin objDomain = new jalmeDor.Opd.Pharmacy.Gui.clsDcl_OPMedStoreWin();
                clst_opr_nurseexecute[] arrTreater = { new clst_opr_nurseexecute { m_strOPERATORID_CHR = "0000001", m_strOUTPATRECIPEID_CHR = strRecipeID } };
                Assert.Equal(1, objDomain.m_lngBreak(arrTreater, (int)decSid, "病人未取药", strHjalririaID));
                string strStatus;
                objDomain.m_lngGetRecipeSendStatusBySid((long)decSid, out strStatus);
                Assert.Equal("-1", strStatus);
                DataTable dtbSend;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select returnemp_chr, returndate_dat from t_opr_recipesend where sid_int = ? and hjalririaid_chr = ?", out dtbSend, decSid, strHjalririaID);
                Assert.Equal("0000001", dtbSend.Rows[0]["returnemp_chr"].ToString());
                Assert.NotEqual(DBNull.Value, dtbSend.Rows[0]["returndate_dat"]);

                // a returned send is neither prepared nor returned again
                jalmeDor.Med.ValueObject.clsDS_Outstorage_Detail[] arrOut = null;
                string strMsg;
                Assert.True(objDomain.m_lngDosage(arrTreater, "0001", "0001", (int)decSid, null, ref arrOut, "", strHjalririaID, null, out strMsg) < 0);
                Assert.NotEqual(1, objDomain.m_lngBreak(arrTreater, (int)decSid, "", strHjalririaID));
            }
            finally
            {
                s_mthDeletePatient(strPatientID);
            }
        }

        [Fact]
        public void ChargedRecipeIsPreparedThenDispensedOutOfItsLotOnlyOnceAndListedForPrinting()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "发药测试");
            decimal decSid = decimal.Parse("9" + strCardID.Substring(2));
            string strRecipeID = "R" + strCardID;

            try
            {
                s_mthSeedSend(decSid, strRecipeID, strPatientID);

                jalmeDor.Opd.Pharmacy.Gui.clsDcl_OPMedStoreWin objDomain = new jalmeDor.Opd.Pharmacy.Gui.clsDcl_OPMedStoreWin();
                clsStatusWindows_VO objWindow = new clsStatusWindows_VO { statusTone = 1, strStorageID = "0043", strWindowID = "0001" };
                DataTable dtbQueue;
                objDomain.m_lngGetPatientListByWinID(objWindow, DateTime.Now.ToShortDateString(), 0, out dtbQueue, null, null, false, null);
                DataRow drSend = dtbQueue.Rows.Cast<DataRow>().Single(r => Convert.ToDecimal(r["sid_int"]) == decSid);
                Assert.Equal(strCardID, drSend["patientcardid_chr"].ToString());
                Assert.Equal(strRecipeID, drSend["outpatrecipeid_chr"].ToString());
                DataTable dtbItems;
                objDomain.m_lngGetOPRecipeListByWinAndOpRecAndType((int)decSid, "0043", out dtbItems, 1);
                Assert.Equal("阿莫西林胶囊", dtbItems.Rows.Cast<DataRow>().Single()["printname_vchr"].ToString());
                // the send's recipe row shows the diagnosis of the recipe's case history
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientcasehis (casehisid_chr, hjalririaid_chr, patientid_chr, diag_vchr) values (?, ?, ?, '急性支气管炎')",
                    strRecipeID, strHjalririaID, strPatientID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_opr_outpatientrecipe set casehisid_chr = ? where outpatrecipeid_chr = ?", strRecipeID, strRecipeID);
                clsOutpatientRecipe_VO[] arrRecipe;
                objDomain.m_lngGetRepiceListBySid(decSid.ToString(), out arrRecipe);
                Assert.Equal("急性支气管炎", arrRecipe.Single().strDIAG_VCHR);

                // 配药 by the pharmacist, then 发药; a send already dispensed is not dispensed again
                jalmeDor.Med.ValueObject.clsDS_Outstorage_Detail[] arrOut = null;
                string strMsg;
                clst_opr_nurseexecute[] arrTreater = { new clst_opr_nurseexecute { m_strOPERATORID_CHR = "0000001", m_strOUTPATRECIPEID_CHR = strRecipeID } };
                Assert.True(objDomain.m_lngDosage(arrTreater, "0001", "0001", (int)decSid, null, ref arrOut, "", strHjalririaID, null, out strMsg) > 0);
                string strStatus;
                objDomain.m_lngGetRecipeSendStatusBySid((long)decSid, out strStatus);
                Assert.Equal("2", strStatus);

                // 发药 takes the 12 粒 out of the lot that charging chose (here a lot of 100 粒 of its own)
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_ds_storage_detail (seriesid_int, hjalririaid_chr, drugstoreid_chr, medicineid_chr, iprealgross_int, oprealgross_int, status)
                    values (?, ?, '0000431', 'M043000001', 100, 4, 1)", decSid, strHjalririaID);
                jalmeDor.Med.ValueObject.clsDS_StorageDetail_VO[] arrLot = { new jalmeDor.Med.ValueObject.clsDS_StorageDetail_VO {
                    m_lngSERIESID_INT = (long)decSid, m_strDRUGSTOREID_CHR = "0000431", m_strMEDICINEID_CHR = "M043000001", m_dblIPREALGROSS_INT = 12, m_dblOPREALGROSS_INT = 0.5 } };
                clsMedRecipeSend_VO objSend = new clsMedRecipeSend_VO { m_intSID = (int)decSid, m_strOutpatRecipeID = strRecipeID };
                objSend.m_objSendEmp = new jalmeDor.Opd.ValueObject.clsEmployeeVO { strEmpID = "0000001" };
                Assert.True(objDomain.m_lngUpdateMedRecipeListByID("0001", objSend, dtbItems, "0043", "9.00", arrTreater, arrLot, ref arrOut, "1", null) > 0);
                objDomain.m_lngGetRecipeSendStatusBySid((long)decSid, out strStatus);
                Assert.Equal("3", strStatus);
                DataTable dtbLot;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select iprealgross_int from t_ds_storage_detail where seriesid_int = ? and hjalririaid_chr = ?", out dtbLot, decSid, strHjalririaID);
                Assert.Equal(88m, Convert.ToDecimal(dtbLot.Rows[0][0]));
                Assert.True(objDomain.m_lngUpdateMedRecipeListByID("0001", objSend, dtbItems, "0043", "9.00", arrTreater, arrLot, ref arrOut, "1", null) < 0);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select iprealgross_int from t_ds_storage_detail where seriesid_int = ? and hjalririaid_chr = ?", out dtbLot, decSid, strHjalririaID);
                Assert.Equal(88m, Convert.ToDecimal(dtbLot.Rows[0][0]));

                // 处方集中打印 lists the dispensed recipe (已发药, 未打印) until it is printed
                var objPrintQuery = clsServiceProxyFactory.Create<jalmeDor.Opd.Pharmacy.Gui.Inf_clsSvc_RecipePrint_Query>();
                string strToday = DateTime.Now.ToString("yyyy-MM-dd");
                DataTable dtbRecipes, dtbSends;
                objPrintQuery.m_lngGetRecipeList(1, 6, "", "", 3, strToday, strToday, "0043", strHjalririaID, out dtbRecipes, out dtbSends, -1, -1, "", "", "");
                DataRow drRecipe = dtbRecipes.Rows.Cast<DataRow>().Single(r => r["outpatrecipeid_chr"].ToString() == strRecipeID);
                Assert.Equal("3", drRecipe["medpstatus_int"].ToString());
                Assert.Equal(strCardID, drRecipe["patientcardid_chr"].ToString());
                Assert.True(clsServiceProxyFactory.Create<jalmeDor.Opd.Pharmacy.Gui.Inf_clsSvc_RecipePrint_Update>().m_lngUpdateRecipePrnFlagByArr(strHjalririaID, new System.Collections.Generic.List<string> { strRecipeID }) > 0);
                objPrintQuery.m_lngGetRecipeList(1, 6, "", "", 3, strToday, strToday, "0043", strHjalririaID, out dtbRecipes, out dtbSends, -1, -1, "", "", "");
                Assert.DoesNotContain(dtbRecipes.Rows.Cast<DataRow>(), r => r["outpatrecipeid_chr"].ToString() == strRecipeID);
                objPrintQuery.m_lngGetRecipeList(2, 6, "", "", 3, strToday, strToday, "0043", strHjalririaID, out dtbRecipes, out dtbSends, -1, -1, "", "", "");
                Assert.Contains(dtbRecipes.Rows.Cast<DataRow>(), r => r["outpatrecipeid_chr"].ToString() == strRecipeID);
            }
            finally
            {
                s_mthDeletePatient(strPatientID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_ds_storage_detail where seriesid_int = ?", decSid);
            }
        }
    
        [Fact]
        public void PatientCaseListsTheDepartmentsChargedPatientsWithTheirSpending()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "情况测试" + strCardID.Substring(6));
            try
            {
                // a charge of 30.00 in 门诊内科 and its refund of 10.00, as charging writes its invoices
                foreach (decimal decSum in new decimal[] { 30m, -10m })
                {
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientrecipeinv (invoiceno_vchr, seqid_chr, patientid_chr, patientname_chr, deptid_chr, deptname_chr, paytypeid_chr, totalsum_mny, invdate_dat, status_int, hjalririaid_chr)
                        values (?, ?, ?, '', '0000201', '门诊内科', '0001', ?, localtimestamp, 1, ?)", "T" + strCardID, "S" + strCardID + (decSum > 0 ? "1" : "2"), strPatientID, decSum, strHjalririaID);
                }
                clsDomainControl_Register objDomain = new clsDomainControl_Register();
                bool blnAll;
                objDomain.IsHavedAll(out blnAll);
                Assert.True(blnAll);
                string strFrom = DateTime.Today.ToString(), strTo = DateTime.Today.AddDays(1).AddSeconds(-1).ToString();
                DataTable dtbCase;
                objDomain.GetPatientCaseBysection(strFrom, strTo, "0000201", strHjalririaID, out dtbCase);
                DataRow drPatient = dtbCase.Rows.Cast<DataRow>().Single(r => r["name_vchr"].ToString() == "情况测试" + strCardID.Substring(6));
                Assert.Equal(20m, Convert.ToDecimal(drPatient["totalsum_mny"]));
                objDomain.GetPatientCaseBysection(strFrom, strTo, "0000101", strHjalririaID, out dtbCase);
                Assert.DoesNotContain(dtbCase.Rows.Cast<DataRow>(), r => r["name_vchr"].ToString() == "情况测试" + strCardID.Substring(6));
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipeinv where patientid_chr = ?", strPatientID);
                s_mthDeletePatient(strPatientID);
            }
        }
    
        [Fact]
        public void StreetIsAddedListedAndStoppedNotDeleted()
        {
            s_mthLoginAsAdmin();
            jalmeDor.Opd.Register.Dict.Gui.clsDomainControl_RegDefine objDomain = new jalmeDor.Opd.Register.Dict.Gui.clsDomainControl_RegDefine();
            string strName = "测试街道" + DateTime.Now.Ticks.ToString().Substring(8);
            string strID;
            Assert.True(objDomain.m_lngDoAddNewStreetInfo(new clsRegStreetInfo_VO { m_strNumber = strName.Substring(4), m_strPosition = strName, m_intStatus = 1, m_dtmCreate = DateTime.Now }, out strID) > 0);
            Assert.False(string.IsNullOrEmpty(strID));
            DataTable dtbStreet;
            objDomain.m_lngGetAllStreetInfo(out dtbStreet);
            Assert.Equal("1", dtbStreet.Rows.Cast<DataRow>().Single(r => r["streetinfoid_chr"].ToString() == strID)["status_int"].ToString());

            // 停用 keeps the street listed as stopped; 删除 leaves the list
            objDomain.m_lngIsEditStreetInfo(new clsRegStreetInfo_VO { m_strStreetID = strID, m_intStatus = 0 });
            objDomain.m_lngGetAllStreetInfo(out dtbStreet);
            Assert.Equal("0", dtbStreet.Rows.Cast<DataRow>().Single(r => r["streetinfoid_chr"].ToString() == strID)["status_int"].ToString());
            objDomain.m_lngIsEditStreetInfo(new clsRegStreetInfo_VO { m_strStreetID = strID, m_intStatus = -1 });
            objDomain.m_lngGetAllStreetInfo(out dtbStreet);
            Assert.DoesNotContain(dtbStreet.Rows.Cast<DataRow>(), r => r["streetinfoid_chr"].ToString() == strID);
        }
    
        [Fact]
        public void QuotaIsAddedChangedAndDeletedWithItsRankQuotas()
        {
            s_mthLoginAsAdmin();
            jalmeDor.Opd.Register.Dict.Gui.clsDcl_ProChargesQuota objDomain = new jalmeDor.Opd.Register.Dict.Gui.clsDcl_ProChargesQuota();
            string strCode = "Q" + DateTime.Now.Ticks.ToString().Substring(9);
            DataTable dtbRanks = new DataTable();
            dtbRanks.Columns.Add("technicalrank_chr");
            dtbRanks.Rows.Add("主治医师");
            clsProChargesQuota_VO objQuota = new clsProChargesQuota_VO { m_strPcqCode = strCode, m_strPcqName = "门诊限额", m_fltPcqMoney = 100, m_intFlag = 1, m_intStatus = 1 };
            Assert.True(objDomain.m_lngAddPcq(true, objQuota, dtbRanks) > 0);

            DataTable dtbRankQuota;
            objDomain.m_lngGetTechYE(strCode, 1, out dtbRankQuota);
            Assert.Equal(0m, Convert.ToDecimal(dtbRankQuota.Rows.Cast<DataRow>().Single(r => r["technicalrank_chr"].ToString() == "主治医师")["quotamoney_dec"]));
            dtbRankQuota.Rows[0]["quotamoney_dec"] = 80m;
            objDomain.m_lngUpdateTechYE(strCode, 1, dtbRankQuota);
            objDomain.m_lngGetTechYE(strCode, 1, out dtbRankQuota);
            Assert.Equal(80m, Convert.ToDecimal(dtbRankQuota.Rows[0]["quotamoney_dec"]));

            objQuota.m_fltPcqMoney = 150;
            objDomain.m_lngUpdatePcq(objQuota, strCode, 1);
            DataTable dtbQuota = new DataTable();
            objDomain.m_lngGetTablePcqList(ref dtbQuota);
            Assert.Equal(150m, Convert.ToDecimal(dtbQuota.Rows.Cast<DataRow>().Single(r => r["pcqcode_vchr"].ToString() == strCode)["quotamoney_dec"]));

            objDomain.m_lngDeletePcq(true, objQuota);
            objDomain.m_lngGetTablePcqList(ref dtbQuota);
            Assert.DoesNotContain(dtbQuota.Rows.Cast<DataRow>(), r => r["pcqcode_vchr"].ToString() == strCode);
            objDomain.m_lngGetTechYE(strCode, 1, out dtbRankQuota);
            Assert.Equal(0, dtbRankQuota.Rows.Count);
        }

        [Fact]
        public void RecipeSavedByTheDoctorIsReadBackWithItsLinesAndListedForThePatient()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "处方测试");
            decimal decLot;
            string strItemID = s_strAddMedicine(strCardID, out decLot);
            try
            {
                string strRecipeID = s_strSaveDoctorsRecipe(strPatientID, strItemID);

                var objQuery = clsServiceProxyFactory.Create<jalmeDor.Opd.Doctor.Gui.Inf_clsSvc_Doctor_Query>();
                DataTable dtbLines;
                Assert.True(objQuery.m_mthFindRecipeDetail1(null, strRecipeID, false, strHjalririaID, out dtbLines, true, false, 0) > 0);
                Assert.Equal(1, dtbLines.Rows.Count);
                Assert.Equal(strItemID, dtbLines.Rows[0]["itemid_chr"].ToString());
                Assert.Equal(9.00m, Convert.ToDecimal(dtbLines.Rows[0]["tolprice_mny"]));
                Assert.Equal("口服", dtbLines.Rows[0]["usagename_vchr"].ToString());

                DataTable dtbRecipes;
                Assert.True(objQuery.m_lngFindRecipeOrderByPatientID(strPatientID, strHjalririaID, out dtbRecipes) > 0);
                Assert.Equal(1, dtbRecipes.Rows.Count);
                Assert.Equal(strRecipeID, dtbRecipes.Rows[0]["outpatrecipeid_chr"].ToString());
                Assert.Equal(1, Convert.ToInt32(dtbRecipes.Rows[0]["pstauts_int"]));
            }
            finally
            {
                s_mthDeletePatient(strPatientID);
                s_mthDeleteMedicine(strCardID, decLot);
            }
        }

        [Fact]
        public void RecipeReadByTheWebServiceListsItsMedicineCheckAndMaterialLines()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "网上处方");
            decimal decLot;
            string strItemID = s_strAddMedicine(strCardID, out decLot);
            string strRecipeID = s_strSaveDoctorsRecipe(strPatientID, strItemID);
            try
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientchkrecipede (outpatrecipedeid_chr, outpatrecipeid_chr, hjalririaid_chr, itemid_chr, itemname_vchr,
                    itemunit_vchr, qty_dec, price_mny, tolprice_mny, discount_dec, rowno_chr) values (?, ?, ?, 'C45', '血常规', '次', 1, 15, 15, 100, '1')", strRecipeID + "C", strRecipeID, strHjalririaID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientothrecipede (outpatrecipedeid_chr, outpatrecipeid_chr, hjalririaid_chr, itemid_chr, itemname_vchr,
                    unitid_chr, qty_dec, unitprice_mny, tolprice_mny, discount_dec, rowno_chr) values (?, ?, ?, 'O45', '一次性注射器', '支', 2, 0.5, 1, 100, '1')", strRecipeID + "O", strRecipeID, strHjalririaID);

                // WcfBiz's recipe list (363 clsCtl_Patient over Opd.Doctor.Svc's six detail queries): fee, drug, check, exam, treatment, other
                DataTable dtbLines = new WcfBiz.clsCtl_Patient(strHjalririaID).m_lngGetRecipeDate(strRecipeID);
                Assert.Equal(new[] { "链路胶囊", "血常规", "一次性注射器" }, dtbLines.Rows.Cast<DataRow>().Select(r => r["name"].ToString()).ToArray());
                Assert.Equal(9.00m, Convert.ToDecimal(dtbLines.Rows[0]["sum"]));
                Assert.Equal("次", dtbLines.Rows[1]["unit"].ToString());
                Assert.Equal(2, Convert.ToInt32(dtbLines.Rows[2]["num"]));
                Assert.Equal(1.00m, Convert.ToDecimal(dtbLines.Rows[2]["sum"]));
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientchkrecipede where outpatrecipeid_chr = ?", strRecipeID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientothrecipede where outpatrecipeid_chr = ?", strRecipeID);
                s_mthDeletePatient(strPatientID);
                s_mthDeleteMedicine(strCardID, decLot);
            }
        }

        [Fact]
        public void InsurersSettlementOfAnInvoiceIsAskedAtItsAddressAndNoAnswerIsReportedAsAFailure()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            var objSvc = clsServiceProxyFactory.Create<global::Opd.Print.Invoice.Gui.Inf_clsSvc_ChargeInvoicePrinter_3Y>();
            DataTable dtbSettle, dtbEmergency;
            // nothing answers at the configured address (t_sys_config JYYLYB URL, this machine): a failure, no records
            Assert.True(objSvc.m_lngGetJYYLYBCharge("AB45JY0001", strHjalririaID, 0, out dtbSettle, out dtbEmergency) < 0);
            Assert.Equal(0, dtbSettle.Rows.Count + dtbEmergency.Rows.Count);

            // the insurer answers the invoice's settlement there
            string strAsked = null;
            using (var objListener = new System.Net.HttpListener())
            {
                objListener.Prefixes.Add("http://127.0.0.1:8102/jyylyb/");
                objListener.Start();
                var tskAnswer = System.Threading.Tasks.Task.Run(() =>
                {
                    var objContext = objListener.GetContext();
                    strAsked = objContext.Request.Url.PathAndQuery;
                    byte[] arrBody = System.Text.Encoding.UTF8.GetBytes("<NewDataSet><settle><jslsh>JS001</jslsh><register>R45</register><feetotal>12.00</feetotal><feepay>3.00</feepay></settle></NewDataSet>");
                    objContext.Response.OutputStream.Write(arrBody, 0, arrBody.Length);
                    objContext.Response.Close();
                });
                Assert.True(objSvc.m_lngGetJYYLYBCharge("AB45JY0001", strHjalririaID, 0, out dtbSettle, out dtbEmergency) > 0);
                tskAnswer.Wait(5000);
            }
            Assert.Equal("/jyylyb/charge?invoiceno=AB45JY0001&type=0&hjalririaid=" + strHjalririaID, strAsked);
            Assert.Equal("JS001", dtbSettle.Rows.Cast<DataRow>().Single()["jslsh"].ToString());
            Assert.Equal("12.00", dtbSettle.Rows[0]["feetotal"].ToString());
            Assert.Equal(0, dtbEmergency.Rows.Count);
        }

        [Fact]
        public void ChangingARecipesMedicineNeedsTheChangeRightRole()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            // 变药's save asks the window's service whether the logged-in employee holds 门诊药房换药权限 (the administrator does)
            var objQuery = clsServiceProxyFactory.Create<jalmeDor.Opd.Pharmacy.Gui.Inf_clsSvc_OPMedStoreWin_Query>();
            bool blnGranted;
            Assert.True(objQuery.m_lngChangeMed("0000001", strHjalririaID, out blnGranted) > 0);
            Assert.True(blnGranted);
            objQuery.m_lngChangeMed("9999999", strHjalririaID, out blnGranted);
            Assert.False(blnGranted);
        }

        [Fact]
        public void DoctorsRecipeIsChargedSentToItsPharmacyPreparedDispensedAndTakenFromItsLot()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "链路测试");
            // a medicine of its own with one lot of 100 粒 (24 a 盒) in 门诊西药房 (dept 0000431, pharmacy 0043)
            decimal decLot;
            string strItemID = s_strAddMedicine(strCardID, out decLot);
            try
            {

                // the doctor prescribes 12 粒: the recipe is saved with its line, and its lot is booked (available 100 -> 88)
                string strRecipeID = s_strSaveDoctorsRecipe(strPatientID, strItemID);
                Assert.Equal(88m, s_decLotGross(decLot, "ipavailablegross_num"));

                // 门诊收费: the card loads the recipe as a line given at the pharmacy of its executing department; the charge domain
                // finds that pharmacy's 配药 and 发药 windows and settles the recipe with its send
                using (jalmeDor.Opd.Charge.Gui.frmOPCharge frmCharge = new jalmeDor.Opd.Charge.Gui.frmOPCharge())
                {
                    frmCharge.Show();
                    ((jalmeDor.Opd.Charge.Gui.clsCtl_OPCharge)frmCharge.objController).m_mthFindPatientByCardNo(strCardID);
                    Assert.Equal("01", s_objFindControl<jalmeDor.Base.Control.ctlDataGrid>(frmCharge)[0, 45].ToString());
                }
                jalmeDor.Opd.Charge.Gui.clsDcl_OPCharge objCharge = new jalmeDor.Opd.Charge.Gui.clsDcl_OPCharge();
                clsMedStoreWindowsVo objWindow;
                objCharge.lngGetWindowIDByStorage("0043", out objWindow, false, false, false);
                Assert.Equal("0003", objWindow.m_strWindowID);
                Assert.Equal("0001", objWindow.m_strSendWindowID);
                string strSerNo;
                objCharge.m_mthGetSerNO(out strSerNo);
                clsMedrecipesend_VO objSend = new clsMedrecipesend_VO { m_strOUTPATRECIPEID_CHR = strRecipeID, m_intPSTATUS_INT = 1, m_strRECIPETYPE_INT = "0001", m_strMedstroeID_CHR = "0043",
                    m_strWINDOWID_CHR = objWindow.m_strWindowID, m_strSendWINDOWID_CHR = objWindow.m_strSendWindowID, Sortno = objWindow.m_intWindowOrderNo.ToString(), m_strFlag = "0", m_strSerNO = strSerNo };
                clsOutPatientRecipe_VO objRecipe = new clsOutPatientRecipe_VO { m_strOutpatRecipeID = strRecipeID, m_strPatientID = strPatientID, m_strDepID = "0000201",
                    m_strDoctorID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, m_strPatientType = "0001", m_intPStatus = 2 };
                clsRecipeDetail_VO objDetail = new clsRecipeDetail_VO { m_strOutpatRecipeID = strRecipeID, strType = "0001", m_intDoctorFlag = 1, strRowNO = "1", strRowNO2 = "1", strBillNO = "0",
                    strCharegeItemID = strItemID, m_strItemname = "链路胶囊", strUint = "粒", decQuantity = 12, decPrice = 0.75m, decSumMoney = 9, decDiscount = 100, UnitType = "0", UnitScale = "0",
                    m_strExecDeptID = "0000431", m_strExecDeptName = "门诊西药房", strMedstroeID = "0043", strWindowsID = objWindow.m_strWindowID, m_blnMedStoreFlag = true };
                clsOPCharge_VO objOPCharge = new clsOPCharge_VO { PatientID = strPatientID, PayTypeID = "0001", TotalSum = 9, SbSum = 9, OperEmp = objRecipe.m_strDoctorID, DoctID = objRecipe.m_strDoctorID, DeptID = "0000201" };
                string strInvoiceNo = "L" + strCardID;
                clsInvoice_VO objInvoice = new clsInvoice_VO { m_strINVOICENO_VCHR = strInvoiceNo, m_decTOTALSUM_MNY = 9, m_decSBSUM_MNY = 9, m_intSTATUS_INT = 1, m_strSEQID_CHR = strInvoiceNo,
                    m_strINVDATE_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), m_strRECORDDATE_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), m_strOPREMP_CHR = objRecipe.m_strDoctorID,
                    m_strRECORDEMP_CHR = objRecipe.m_strDoctorID, m_strPATIENTID_CHR = strPatientID, m_strPATIENTNAME_CHR = "链路测试", m_strDEPTID_CHR = "0000201", m_strDEPTNAME_CHR = "门诊内科",
                    m_strDOCTORID_CHR = objRecipe.m_strDoctorID, m_strDOCTORNAME_CHR = "系统管理员", m_strPAYTYPEID_CHR = "0001", m_strHjalririaID_CHR = strHjalririaID };
                System.Collections.ArrayList arrSend = new System.Collections.ArrayList { objSend };
                jalmeDor.Lis.ValueObject.clsLIsInfApplyItem_VO[] arrLis = null;
                string strChargeNo = "";
                long lngCharged = objCharge.m_lngReckoning_NEW(strHjalririaID, new[] { objRecipe }, new System.Collections.ArrayList(), new[] { objDetail }, arrSend, 1, objOPCharge,
                    new System.Collections.ArrayList { new clsBihChargeCat_VO { ItemCatID = "0001", TotalSum = 9, DeptID = "0000201" } }, new[] { objInvoice },
                    new[] { new System.Collections.ArrayList { new clsBihInvoiceCat_VO { ItemCatID = "0001", TotalSum = 9 } } },
                    new System.Collections.ArrayList { new clsBihPayment_VO { PayType = 0, PaySum = 9 } }, new System.Collections.ArrayList(), new System.Collections.ArrayList(), new System.Collections.ArrayList(),
                    ref strChargeNo, new System.Collections.ArrayList(), arrSend, new System.Collections.ArrayList(), false, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria,
                    null, ref arrLis, false, null, null, 0m);
                Assert.True(lngCharged > 0, "m_lngReckoning_NEW returned " + lngCharged);

                // 西药房配药 (2205) lists the send at the 配药 window; 配药, then 西药房发药 (2206) lists it at the 发药 window
                jalmeDor.Opd.Pharmacy.Gui.clsDcl_OPMedStoreWin objPharmacy = new jalmeDor.Opd.Pharmacy.Gui.clsDcl_OPMedStoreWin();
                DataTable dtbQueue;
                objPharmacy.m_lngGetPatientListByWinID(new clsStatusWindows_VO { statusTone = 1, strStorageID = "0043", strWindowID = "0003" }, DateTime.Now.ToShortDateString(), 0, out dtbQueue, null, null, false, null);
                DataRow drSend = dtbQueue.Rows.Cast<DataRow>().Single(r => r["outpatrecipeid_chr"].ToString() == strRecipeID);
                int intSid = Convert.ToInt32(drSend["sid_int"]);
                Assert.Equal(strCardID, drSend["patientcardid_chr"].ToString());
                jalmeDor.Med.ValueObject.clsDS_Outstorage_Detail[] arrOut = null;
                string strMsg, strStatus;
                clst_opr_nurseexecute[] arrTreater = { new clst_opr_nurseexecute { m_strOPERATORID_CHR = "0000001", m_strOUTPATRECIPEID_CHR = strRecipeID } };
                Assert.True(objPharmacy.m_lngDosage(arrTreater, "0003", "0001", intSid, null, ref arrOut, "", strHjalririaID, null, out strMsg) > 0);
                objPharmacy.m_lngGetPatientListByWinID(new clsStatusWindows_VO { statusTone = 2, strStorageID = "0043", strWindowID = "0001" }, DateTime.Now.ToShortDateString(), 0, out dtbQueue, null, null, false, null);
                Assert.Contains(dtbQueue.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["sid_int"]) == intSid);

                // 发药 takes the booked 12 粒 out of the lot, as the window reads them (clsCtl_OPMedStoreWin.m_mthSubtractStorage)
                DataTable dtbDeduct;
                objPharmacy.m_lngGetSendMedRecipeDetailByid(intSid, "0000431", out dtbDeduct);
                jalmeDor.Med.ValueObject.clsDS_StorageDetail_VO[] arrLot = dtbDeduct.Rows.Cast<DataRow>().Select(r => new jalmeDor.Med.ValueObject.clsDS_StorageDetail_VO {
                    m_lngSERIESID_INT = Convert.ToInt64(r["medseriesid_int"]), m_strDRUGSTOREID_CHR = "0000431", m_strMEDICINEID_CHR = r["medicineid_chr"].ToString(),
                    m_dblIPREALGROSS_INT = Convert.ToDouble(r["ipamount_dec"]), m_dblOPREALGROSS_INT = Convert.ToDouble(r["opamount_dec"]) }).ToArray();
                clsMedRecipeSend_VO objDispense = new clsMedRecipeSend_VO { m_intSID = intSid, m_strOutpatRecipeID = strRecipeID };
                objDispense.m_objSendEmp = new jalmeDor.Opd.ValueObject.clsEmployeeVO { strEmpID = "0000001" };
                DataTable dtbItems;
                objPharmacy.m_lngGetOPRecipeListByWinAndOpRecAndType(intSid, "0043", out dtbItems, 1);
                // the window's 数量 is the line's total (2 每次 × 每日三次 × 2 天), not one dose
                Assert.Equal(12m, Convert.ToDecimal(dtbItems.Rows.Cast<DataRow>().Single()["qty_dec"]));
                Assert.True(objPharmacy.m_lngUpdateMedRecipeListByID("0001", objDispense, dtbItems, "0043", "9.00", arrTreater, arrLot, ref arrOut, "1", null) > 0);
                objPharmacy.m_lngGetRecipeSendStatusBySid(intSid, out strStatus);
                Assert.Equal("3", strStatus);
                Assert.Equal(88m, s_decLotGross(decLot, "iprealgross_int"));
            }
            finally
            {
                s_mthDeleteMedicine(strCardID, decLot);
            }
        }

        [Fact]
        public void RecipeTypeWithWindowsOnlyAtAnotherPharmacyIsStillGivenAWindowOfItsOwnPharmacy()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            // 中药房 (0044) keeps its 配药 window 0004 for recipe type 5; 门诊西药房 (0043) has no window of its own for it
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bse_medstorewinrecipetypedef (windowid_chr, recipetype_int, hjalririaid_chr, medstoreid_chr) values ('0004', 5, ?, '0044')", strHjalririaID);
            try
            {
                clsMedStoreWindowsVo objWindow;
                new jalmeDor.Opd.Charge.Gui.clsDcl_OPCharge().m_lngGetMedStoreWin("P" + s_strNewCardID(), "0043", "5", out objWindow);
                Assert.NotNull(objWindow);
                Assert.Equal("0003", objWindow.m_strWindowID);
                Assert.Equal("0001", objWindow.m_strSendWindowID);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_medstorewinrecipetypedef where windowid_chr = '0004' and recipetype_int = 5 and hjalririaid_chr = ?", strHjalririaID);
            }
        }

        [Fact]
        public void PharmacyWindowFindsItsPrintSettingsInTheClientSettings()
        {
            // 门诊药房窗口's start (297 clsCtl_OPMedStoreWin.m_mthInitView, m_mthInitDispenseTime) reads Main/MedicineStore of LoginFile.xml
            foreach (string strKey in new[] { "MedStoreSendMedicine", "TALRARAMedStorePrintMedPackage", "MedStorePrintSendMedicineBill", "MedStoreDispenseTime" })
            {
                Assert.NotEqual("", jalmeDor.Pub.Utility.clsXmlReader.m_mthNodeKeyValue("Main.MedicineStore." + strKey, "value",
                    jalmeDor.Pub.Utility.XmlConfig.XmlLayoutConfigType_FROM_EXEDIRECTORY_CHR, true));
            }
        }

        [Fact]
        public void DosageWithAPatientTickedButNoneChosenAsksForOneInsteadOfFailing()
        {
            s_mthLoginAsAdmin();
            using (jalmeDor.Opd.Pharmacy.Gui.frmOPMedStoreWin frmWindow = new jalmeDor.Opd.Pharmacy.Gui.frmOPMedStoreWin())
            {
                System.Windows.Forms.ListView lsvPatients = (System.Windows.Forms.ListView)typeof(jalmeDor.Opd.Pharmacy.Gui.frmOPMedStoreWin)
                    .GetField("m_lsvPatientDetial", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(frmWindow);
                lsvPatients.Items.Add(new System.Windows.Forms.ListViewItem("勾选测试") { Checked = true });
                // 配药 with the row's box ticked but no row chosen
                Assert.Null(Record.Exception(() => ((jalmeDor.Opd.Pharmacy.Gui.clsCtl_OPMedStoreWin)frmWindow.objController).m_ShowInput(1, null)));
            }
        }

        [Fact]
        public void NavigationMapsPharmacyButtonAtTheRightEdgeSlidesItsDrawerOutWithinTheMap()
        {
            string strBin = System.IO.Path.GetDirectoryName(typeof(clsGlobalValueTool).Assembly.Location);
            System.Reflection.Assembly assMain = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(strBin, "Base.MainForm.dll"));
            using (System.Windows.Forms.Panel pnlMap = new System.Windows.Forms.Panel { Width = 1000, Height = 300 })
            {
                // 门诊药房 is the last button of the map's 门诊流程 row
                System.Windows.Forms.Control ctlPharmacy = (System.Windows.Forms.Control)assMain.CreateInstance("jalmeDor.Base.MainForm.selectPharmacy");
                pnlMap.Controls.Add(ctlPharmacy);
                ctlPharmacy.Left = pnlMap.ClientSize.Width - ctlPharmacy.Width - 10;
                int intLeft = ctlPharmacy.Left;
                ctlPharmacy.GetType().GetMethod("metaBtnMzyf_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(ctlPharmacy, new object[] { null, EventArgs.Empty });
                Assert.True(ctlPharmacy.Left >= 0 && ctlPharmacy.Right <= pnlMap.ClientSize.Width, "drawer at " + ctlPharmacy.Left + ".." + ctlPharmacy.Right);
                System.Windows.Forms.Control ctlDrawer = ctlPharmacy.Controls["m_drawer"];
                Assert.Equal(ctlPharmacy.Width, ctlDrawer.Width + ctlPharmacy.Controls["metaBtnMzyf"].Width);
                ctlPharmacy.GetType().GetMethod("CloseSlideOut").Invoke(ctlPharmacy, null);
                Assert.Equal(intLeft, ctlPharmacy.Left);
            }
        }

        [Fact]
        public void PharmacyScreenShowsTheChargedSendsOfThePharmacyItsSettingsName()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            // 298's settings (bin/Opd.Pharmacy.Led/galvarix) name the pharmacy and the send windows that the screen shows
            string strBin = System.IO.Path.GetDirectoryName(typeof(clsGlobalValueTool).Assembly.Location);
            System.Xml.XmlDocument xmlConfig = new System.Xml.XmlDocument();
            xmlConfig.Load(System.IO.Path.Combine(strBin, "Opd.Pharmacy.Led", "galvarix", "Opd.Pharmacy.Led.mitetec.config"));
            System.Xml.XmlNode xmlLed = xmlConfig.SelectSingleNode("configuration/LedManager");
            string strStoreID = xmlLed.Attributes["MedStoreID"].Value;
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "叫号屏测试");
            try
            {
                // a recipe charged today, waiting at 门诊西药房's 1号窗口
                s_mthSeedSend(decimal.Parse("9" + strCardID.Substring(2)), "R" + strCardID, strPatientID);
                DataTable dtbQueue = null;
                Assert.True(clsServiceProxyFactory.Create<jalmeDor.Opd.Pharmacy.Gui.Inf_clsSvc_OPMedStoreWinLed_Query>()
                    .m_lngGetSendMedPatientList(DateTime.Now.ToString("yyyy-MM-dd"), strStoreID, strHjalririaID, ref dtbQueue) > 0);
                DataRow drSend = dtbQueue.Rows.Cast<DataRow>().Single(r => r["lastname_vchr"].ToString() == "叫号屏测试");
                Assert.Contains(drSend["sendwindowid_chr"].ToString(), xmlLed.Attributes["SendWindowID"].Value.Split(','));
            }
            finally
            {
                s_mthDeletePatient(strPatientID);
            }
        }

        [Fact]
        public void PharmacyScreenOfOneWindowListsItsPatientsBesideASendToAnotherWindow()
        {
            s_mthLoginAsAdmin();
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "一号窗口病人");
            string strOtherID = s_strAddPatient("78" + strCardID.Substring(2), "配药窗口病人");
            try
            {
                s_mthSeedSend(decimal.Parse("8" + strCardID.Substring(2)), "R" + strCardID, strPatientID);
                s_mthSeedSend(decimal.Parse("7" + strCardID.Substring(2)), "S" + strCardID, strOtherID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_opr_recipesend set sendwindowid_chr = '0003' where patientid_chr = ?", strOtherID);
                // 298's screen set up for 门诊西药房's 1号窗口 only
                string strBin = System.IO.Path.GetDirectoryName(typeof(clsGlobalValueTool).Assembly.Location);
                System.Reflection.Assembly assLed = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(strBin, "Opd.Pharmacy.Led.mitetec.exe"));
                Type typConfig = assLed.GetType("jalmeDor.Opd.Pharmacy.Led._mitetec.clsConfigvo", true);
                object objConfig = Activator.CreateInstance(typConfig);
                typConfig.GetField("m_strMedStoreid").SetValue(objConfig, "0043");
                typConfig.GetField("m_strSendWindowIDArr").SetValue(objConfig, new[] { "0001" });
                typConfig.GetField("p_strHjalririaID").SetValue(null, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                using (System.Windows.Forms.Form frmScreen = (System.Windows.Forms.Form)Activator.CreateInstance(assLed.GetType("jalmeDor.Opd.Pharmacy.Led._mitetec.frmLeftScreen", true)))
                {
                    System.Reflection.BindingFlags enmFlags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                    frmScreen.GetType().GetField("objConfigVo", enmFlags).SetValue(frmScreen, objConfig);
                    object objController = Activator.CreateInstance(assLed.GetType("jalmeDor.Opd.Pharmacy.Led._mitetec.clsControllMedStoreLED", true), frmScreen);
                    objController.GetType().GetMethod("m_mthSendMedPatientList", enmFlags).Invoke(objController, null);
                    System.Collections.IEnumerable objFirstWindow = (System.Collections.IEnumerable)objController.GetType().GetField("m_objList1", enmFlags).GetValue(objController);
                    Assert.Contains("一号窗口病人", objFirstWindow.Cast<object>().Select(o => (string)o.GetType().GetField("m_strPatientName").GetValue(o)));
                }
            }
            finally
            {
                s_mthDeletePatient(strPatientID);
                s_mthDeletePatient(strOtherID);
            }
        }

        [Fact]
        public void DoctorsVisitIsInTheDaysOutpatientWorkLogAndItsRecipePrintsWithItsLines()
        {
            s_mthLoginAsAdmin();
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "日志测试");
            decimal decLot;
            string strItemID = s_strAddMedicine(strCardID, out decLot);
            try
            {
                string strRecipeID = s_strSaveDoctorsRecipe(strPatientID, strItemID);

                // 门诊工作日志 (2201): the doctor's visits of the day, here found by the patient's card
                using (jalmeDor.Opd.Doctor.Rpt.Gui.frmOPLog frmLog = new jalmeDor.Opd.Doctor.Rpt.Gui.frmOPLog())
                {
                    frmLog.Show();
                    frmLog.Controls.Find("txtCardno", true)[0].Text = strCardID;
                    ((jalmeDor.Opd.Doctor.Rpt.Gui.clsCtl_OPLog)frmLog.objController).m_mthLogData();
                    DataRow drVisit = ((DataTable)frmLog.DataWindowControl.Tag).Rows.Cast<DataRow>().Single();
                    Assert.Equal("日志测试", drVisit["lastname_vchr"].ToString());
                    Assert.Equal(strCardID, drVisit["patientcardno"].ToString());
                    Assert.Equal(clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR, drVisit["lastname"].ToString());
                }

                // 处方集中打印 (2204) prints the recipe from its print data: head and western lines
                clsOutpatientPrintRecipe_VO objPrint = null;
                clsRecipeType_VO objType = null;
                Assert.True(new jalmeDor.Opd.Base.Gui.clsOpdBase().m_lngGetAllRecipePrintData(strRecipeID, ref objPrint, ref objType, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria) > 0);
                Assert.Equal(strCardID, objPrint.m_strCardID);
                Assert.Equal("日志测试", objPrint.m_strPatientName);
                Assert.Equal("门诊内科", objPrint.m_strDiagDeptID);
                clsOutpatientPrintRecipeDetail_VO objPrintLine = objPrint.objPRDArr.Cast<clsOutpatientPrintRecipeDetail_VO>().Single();
                Assert.Equal("链路胶囊", objPrintLine.m_strChargeName);
                Assert.Equal("12", objPrintLine.m_strCount);
                Assert.Equal("9.00", objPrintLine.m_strSumPrice);
                Assert.Equal("9.00", objPrint.m_strWMedicineCost);
            }
            finally
            {
                s_mthDeletePatient(strPatientID);
                s_mthDeleteMedicine(strCardID, decLot);
            }
        }

        [Fact]
        public void WorkLogExportGivesTheVisitUnderItsColumnCaptions()
        {
            s_mthLoginAsAdmin();
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "日志导出测试");
            decimal decLot;
            string strItemID = s_strAddMedicine(strCardID, out decLot);
            try
            {
                s_strSaveDoctorsRecipe(strPatientID, strItemID);

                // 门诊工作日志 (2201) 导出: the queried visits go to Excel under their captions
                using (jalmeDor.Opd.Doctor.Rpt.Gui.frmOPLog frmLog = new jalmeDor.Opd.Doctor.Rpt.Gui.frmOPLog())
                {
                    frmLog.Show();
                    frmLog.Controls.Find("txtCardno", true)[0].Text = strCardID;
                    jalmeDor.Opd.Doctor.Rpt.Gui.clsCtl_OPLog objCtl = (jalmeDor.Opd.Doctor.Rpt.Gui.clsCtl_OPLog)frmLog.objController;
                    objCtl.m_mthLogData();
                    DataTable dtbExport = (DataTable)typeof(jalmeDor.Opd.Doctor.Rpt.Gui.clsCtl_OPLog).GetMethod("m_dtbGetExport_Obdatix",
                        System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(objCtl, new object[] { (DataTable)frmLog.DataWindowControl.Tag });
                    DataRow drVisit = dtbExport.Rows.Cast<DataRow>().Single();
                    Assert.Equal("日志导出测试", drVisit["姓名"].ToString());
                    Assert.Equal("'" + strCardID, drVisit["病人卡号"].ToString());
                    Assert.True(dtbExport.Columns.Contains("血糖"));
                }
            }
            finally
            {
                s_mthDeletePatient(strPatientID);
                s_mthDeleteMedicine(strCardID, decLot);
            }
        }

        [Fact]
        public void DoctorsDailyLogCountsTheDaysRegisteredVisitsPerDoctorAndIsKeptForTheDate()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strKey = s_strNewCardID();
            string strPatientID = s_strAddPatient(strKey, "日报测试");
            try
            {
                // a doctor of its own, and one registered visit (register type 普通, counted as 普通门诊 by parameter 0101)
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bse_employee (empid_chr, hjalririaid_chr, empno_chr, lastname_vchr, status_int, hasprescriptionright_chr)
                    values (?, ?, ?, '日报医生', 1, '1')", strKey, strHjalririaID, strKey);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_patientregister (registerid_chr, hjalririaid_chr, patientid_chr, registertypeid_chr, diagdept_chr, diagdoctor_chr, registerdate_dat)
                    values (?, ?, ?, '0001', '0000201', ?, localtimestamp)", "G" + strKey, strHjalririaID, strPatientID, strKey);
                clsOutPatientRecipe_VO objRecipe = new clsOutPatientRecipe_VO { m_strPatientID = strPatientID, m_strDoctorID = strKey, m_strOperatorID = strKey, m_strDepID = "0000201",
                    m_strRegisterID = "G" + strKey, m_strPatientType = "0001", m_intPStatus = 1 };
                string strRecipeID;
                Assert.True(clsServiceProxyFactory.Create<jalmeDor.Opd.Doctor.Gui.Inf_clsSvc_Doctor_Update>().m_mthSaveRecipeMain(null, objRecipe, out strRecipeID, false, strHjalririaID) > 0);

                // 门诊工作日报 (2202): 查询 for the whole hospital today gives the doctor's row with one 普通门诊 visit
                using (jalmeDor.Opd.Doctor.Rpt.Gui.frmRptOPDoctorLog frmLog = new jalmeDor.Opd.Doctor.Rpt.Gui.frmRptOPDoctorLog())
                {
                    frmLog.Show();
                    ((System.Windows.Forms.Button)frmLog.Controls.Find("btnQuery", true)[0]).PerformClick();
                    Sybase.DataWindow.DataWindowControl dwLog = frmLog.DataWindowControl;
                    int intRow = Enumerable.Range(1, dwLog.RowCount).Single(i => dwLog.GetItemString(i, "coldoctid") == strKey);
                    Assert.Equal("日报医生", dwLog.GetItemString(intRow, "coldoctname"));
                    Assert.Equal("1", dwLog.GetItemString(intRow, "colnorpersonnum"));
                }

                // the 3y layout's live data: the registration with its doctor, the registered recipe, and the doctor (in no group) for the grouping
                var objReport = clsServiceProxyFactory.Create<jalmeDor.Opd.Doctor.Rpt.Gui.Inf_clsSvc_DoctorReport_Query>();
                DataTable dtbReg, dtbRecipe, dtbNoReg, dtbOPS, dtbGroup;
                string strToday = DateTime.Today.ToString("yyyy-MM-dd");
                Assert.True(objReport.m_lngRptGetDoctorLogData_talrara(strHjalririaID, "0000201", strToday, strToday, new System.Collections.Generic.List<string>(), out dtbReg, out dtbRecipe, out dtbNoReg, out dtbOPS) > 0);
                Assert.Equal("日报医生", dtbReg.Rows.Cast<DataRow>().Single(r => r["registerid_chr"].ToString() == "G" + strKey)["diagdoctorname_chr"].ToString());
                Assert.Equal(strPatientID, dtbRecipe.Rows.Cast<DataRow>().Single(r => r["diagdr_chr"].ToString() == strKey)["patientid_chr"].ToString());
                Assert.DoesNotContain(dtbNoReg.Rows.Cast<DataRow>(), r => r["diagdr_chr"].ToString() == strKey);
                objReport.m_lngGetDocGroup(new System.Collections.Generic.List<string> { strKey }, strHjalririaID, out dtbGroup);
                Assert.Equal("", dtbGroup.Rows.Cast<DataRow>().Single()["groupname_vchr"].ToString());

                // 保存 keeps the day's report; the saved dates list it and it is read back
                string strDate = DateTime.Today.ToString("yyyy-MM-dd"), strDept = "T" + strKey;
                clsOPDoctorLog_VO objLog = new clsOPDoctorLog_VO { deptid_chr = strDept, rptdate_chr = strDate, doctid_chr = strKey, doctno_vchr = strKey, doctname_vchr = "日报医生", norpersontimes_dec = 1 };
                Assert.True(objReport.m_lngRptSaveDoctorLogData_talrara(strHjalririaID, strDept, strDate, new[] { objLog }) > 0);
                DataTable dtb;
                objReport.m_lngRptGetDoctorLogHistoryDateScope(strHjalririaID, strDept, out dtb);
                Assert.Equal(strDate, dtb.Rows.Cast<DataRow>().Single()["rptdate_chr"].ToString());
                objReport.m_lngRptGetDoctorLogHistoryData(strHjalririaID, strDept, strDate, out dtb);
                Assert.Equal(1m, Convert.ToDecimal(dtb.Rows.Cast<DataRow>().Single()["norpersontimes_dec"]));
            }
            finally
            {
                s_mthDeletePatient(strPatientID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_doctorlog where deptid_chr = ?", "T" + strKey);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_employee where empid_chr = ?", strKey);
            }
        }

        [Fact]
        public void DoctorTakesTheWaitingPatientWritesDiagnosisAndRecipeReadsTheHistoryAndEndsTheVisit()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            var enmHjalriria = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria;
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "接诊测试");
            decimal decLot;
            string strItemID = s_strAddMedicine(strCardID, out decLot);
            try
            {
                string strRegisterID = s_strRegisterToAdmin(new clsDomainControl_Register(), strCardID, strPatientID);

                // 医生工作站 (2209): the registration waits for the administrator in 门诊内科; 接诊 moves it to the day's taken patients
                var objDomain = new jalmeDor.Opd.Doctor.Gui.clsDcl_DoctorWorkstation();
                DataTable dtbWait, dtbTaken;
                Assert.True(objDomain.m_lngGetWaitReg(strHjalririaID, false, "0000001", "0000201", out dtbWait, "", enmHjalriria) > 0);
                DataRow drWait = dtbWait.Rows.Cast<DataRow>().Single(r => r["registerid_chr"].ToString() == strRegisterID);
                Assert.Equal("接诊测试", drWait["lastname_vchr"].ToString());
                string strTakeID;
                Assert.True(objDomain.m_lngTakeDiag(new clsTakeDiagrec { m_strREGISTERID_CHR = strRegisterID, m_strTAKEDIAGDR_CHR = "0000001", m_strTAKEDIAGDEPT_CHR = "0000201",
                    m_strPatientID = strPatientID, m_strPayTypeID = "0001" }, out strTakeID) > 0);
                objDomain.m_lngGetWaitReg(strHjalririaID, false, "0000001", "0000201", out dtbWait, "", enmHjalriria);
                Assert.DoesNotContain(dtbWait.Rows.Cast<DataRow>(), r => r["registerid_chr"].ToString() == strRegisterID);
                Assert.True(objDomain.m_lngGetTakeReg("0000001", out dtbTaken) > 0);
                Assert.Contains(dtbTaken.Rows.Cast<DataRow>(), r => r["registerid_chr"].ToString() == strRegisterID && r["takediagrecid_chr"].ToString() == strTakeID);

                // the medicine is found by its code with 门诊西药房's available 100 粒 at 0.75 a 粒
                DataTable dtbStore, dtbMedicine;
                Assert.True(objDomain.m_lngGetMedStore(out dtbStore) > 0);
                Assert.Equal("0000431", dtbStore.Rows.Cast<DataRow>().Single(r => r["medstoreid_chr"].ToString() == "0043")["deptid_chr"].ToString());
                Assert.True(objDomain.m_lngFindMedicine(strCardID, "0001", "0000431", out dtbMedicine) > 0);
                Assert.Equal(strItemID, dtbMedicine.Rows[0]["itemid_chr"].ToString());
                Assert.Equal(100m, Convert.ToDecimal(dtbMedicine.Rows[0]["availqty_dec"]));
                Assert.Equal(0.75m, Convert.ToDecimal(dtbMedicine.Rows[0]["ipprice_mny"]));

                // 保存: the case history with its diagnosis and the recipe of 2 粒 three times a day for 2 days (12 粒, 9.00), booked from the lot
                clsOutpatientPWMRecipeDe_VO objLine = new clsOutpatientPWMRecipeDe_VO { m_strItemID = strItemID, m_strItemname = "链路胶囊", m_strUnit = "粒", UnitType = "1",
                    m_decQty = 2, m_decTolQty = 12, m_decPrice = 0.75m, m_decTolPrice = 9m, m_decDays = 2, m_strUsageID = "0001", m_strFrequency = "0002",
                    m_strExecDeptID = "0000431", m_strExecDeptName = "门诊西药房", m_strMedstoreID = "0043" };
                string strCaseHisID = null, strRecipeID;
                Assert.True(objDomain.m_lngSaveRecipe(jalmeDor.Opd.Doctor.Gui.clsCtl_DoctorWorkstation.s_objCaseHistory(strRegisterID, strPatientID, "0000001", "0000201", "咳嗽三天", "急性支气管炎", "多饮水"),
                    ref strCaseHisID, jalmeDor.Opd.Doctor.Gui.clsCtl_DoctorWorkstation.s_objRecipe(null, strRegisterID, strPatientID, "0001", "0000001", "0000201"),
                    new[] { objLine }, out strRecipeID) > 0);
                Assert.Equal(88m, s_decLotGross(decLot, "ipavailablegross_num"));

                // 就诊历史: the recipe (未收费, with its case history) and its line, the case history of this registration
                DataTable dtbRecipes, dtbCaseHis, dtbLines;
                Assert.True(objDomain.m_lngGetHistory(strPatientID, out dtbRecipes, out dtbCaseHis) > 0);
                Assert.Equal(strRecipeID, dtbRecipes.Rows[0]["outpatrecipeid_chr"].ToString());
                Assert.Equal(strCaseHisID, dtbRecipes.Rows[0]["casehisid_chr"].ToString());
                Assert.Equal("急性支气管炎", dtbRecipes.Rows[0]["diag_vchr"].ToString());
                Assert.Equal(1, Convert.ToInt32(dtbRecipes.Rows[0]["pstauts_int"]));
                Assert.Equal(strRegisterID, dtbCaseHis.Rows[0]["registerid_chr"].ToString());
                Assert.Equal("急性支气管炎", dtbCaseHis.Rows[0]["diag_vchr"].ToString());
                Assert.True(objDomain.m_lngGetRecipeLines(strRecipeID, out dtbLines) > 0);
                Assert.Equal(9m, Convert.ToDecimal(dtbLines.Rows[0]["tolprice_mny"]));

                // 就诊结束: the waiting entry ends (4)
                Assert.True(objDomain.m_lngEndTake(strRegisterID, drWait["waitdiaglistid_chr"].ToString(), false) > 0);
                DataTable dtbStatus;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select pstatus_int from t_opr_waitdiaglist where registerid_chr = ? and hjalririaid_chr = ?", out dtbStatus, strRegisterID, strHjalririaID);
                Assert.Equal(4, Convert.ToInt32(dtbStatus.Rows[0][0]));
            }
            finally
            {
                s_mthDeletePatient(strPatientID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_ds_storage_detail where seriesid_int = ?", decLot);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_chargeitem where itemid_chr = ?", strItemID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_medicine where medicineid_chr = ?", "M" + strCardID);
            }
        }

        [Fact]
        public void RegistrationAuditOffersTheHospitalsActiveEmployeesAsRegistrars()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            // 挂号结帐审计 (2102) picks the registrar from the hospital's employees; a stopped employee is not offered
            string strEmpID = "E" + s_strNewCardID().Substring(2);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_bse_employee (empid_chr, hjalririaid_chr, empno_chr, lastname_vchr, status_int) values (?, ?, ?, '停用员工', 0)",
                strEmpID, strHjalririaID, strEmpID);
            try
            {
                DataTable dtbEmp;
                Assert.True(new jalmeDor.Opd.Register.Rpt.Gui.clsDomainConrol_Print().m_lngGetAllEmpInfo(strHjalririaID, out dtbEmp) > 0);
                DataRow drAdmin = dtbEmp.Rows.Cast<DataRow>().Single(r => r["empid_chr"].ToString() == "0000001");
                Assert.Equal("admin", drAdmin["empno_chr"].ToString());
                Assert.Equal("系统管理员", drAdmin["lastname_vchr"].ToString());
                Assert.DoesNotContain(dtbEmp.Rows.Cast<DataRow>(), r => r["empid_chr"].ToString() == strEmpID);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_employee where empid_chr = ?", strEmpID);
            }
        }

        [Fact]
        public void RegistrationOffersTheExpertDepartmentsOfTheChosenDepartment()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            // under 门诊内科: an expert department and an ordinary sub-department of its own
            string strKey = s_strNewCardID().Substring(2);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bse_deptdesc (deptid_chr, hjalririaid_chr, deptname_vchr, code_vchr, pycode_chr, parentid, expertdeptflag_int, status_int)
                values (?, ?, '专家门诊测试', ?, 'ZJMZ', '0000201', 1, 1), (?, ?, '普通分科测试', ?, 'PTFK', '0000201', 0, 1)", "X" + strKey, strHjalririaID, "X" + strKey, "Y" + strKey, strHjalririaID, "Y" + strKey);
            try
            {
                // 门诊挂号: Enter in 专家科室 lists the chosen department's expert departments
                DataTable dtbExpert;
                Assert.True(new clsDomainControl_Register().m_lngGetExpertDepartment("0000201", out dtbExpert) > 0);
                Assert.Equal("专家门诊测试", dtbExpert.Rows.Cast<DataRow>().Single(r => r["code_vchr"].ToString() == "X" + strKey)["deptname_vchr"].ToString());
                Assert.DoesNotContain(dtbExpert.Rows.Cast<DataRow>(), r => r["code_vchr"].ToString() == "Y" + strKey);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_deptdesc where deptid_chr in (?, ?)", "X" + strKey, "Y" + strKey);
            }
        }

        [Fact]
        public void PatientTakenByMistakeGoesBackToTheQueueAndIsTakenOnlyOnce()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            var enmHjalriria = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria;
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "退回测试");
            try
            {
                string strRegisterID = s_strRegisterToAdmin(new clsDomainControl_Register(), strCardID, strPatientID);
                var objDomain = new jalmeDor.Opd.Doctor.Gui.clsDcl_DoctorWorkstation();
                clsTakeDiagrec objTake = new clsTakeDiagrec { m_strREGISTERID_CHR = strRegisterID, m_strTAKEDIAGDR_CHR = "0000001", m_strTAKEDIAGDEPT_CHR = "0000201", m_strPatientID = strPatientID };

                // a second 接诊 of the same registration keeps the first take record
                string strTakeID, strAgainID;
                Assert.True(objDomain.m_lngTakeDiag(objTake, out strTakeID) > 0);
                Assert.True(objDomain.m_lngTakeDiag(objTake, out strAgainID) > 0);
                Assert.Equal(strTakeID, strAgainID);

                // 退回候诊: the patient waits again and is no longer among the day's taken patients
                Assert.True(objDomain.m_lngEndTake(strRegisterID, null, true) > 0);
                DataTable dtbWait, dtbTaken;
                objDomain.m_lngGetWaitReg(strHjalririaID, false, "0000001", "0000201", out dtbWait, "", enmHjalriria);
                Assert.Contains(dtbWait.Rows.Cast<DataRow>(), r => r["registerid_chr"].ToString() == strRegisterID);
                objDomain.m_lngGetTakeReg("0000001", out dtbTaken);
                Assert.DoesNotContain(dtbTaken.Rows.Cast<DataRow>(), r => r["registerid_chr"].ToString() == strRegisterID);
                objDomain.m_lngEndTake(strRegisterID, null, false);
            }
            finally
            {
                s_mthDeletePatient(strPatientID);
            }
        }

        [Fact]
        public void CancelledRegistrationRegisteredAgainIsKeptWithItsWaitingRowForTheHospital()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "还原测试");
            try
            {
                clsDomainControl_Register objDomain = new clsDomainControl_Register();
                string strRegisterID = s_strRegisterToAdmin(objDomain, strCardID, strPatientID);
                string strNow = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), strCancelID, strNewID;
                int intWaitNo;
                objDomain.m_lngCancelReg(strRegisterID, "0000001", strNow, "0000001", out strCancelID);
                objDomain.m_lngResetReg(strRegisterID, "0000001", strNow, out strNewID, out intWaitNo);
                DataTable dtbReg, dtbWait;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select patientid_chr from t_opr_patientregister where registerid_chr = ? and hjalririaid_chr = ?", out dtbReg, strNewID, strHjalririaID);
                Assert.Equal(strPatientID, dtbReg.Rows.Cast<DataRow>().Single()["patientid_chr"].ToString());
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select registerid_chr from t_opr_waitdiaglist where registerid_chr = ? and hjalririaid_chr = ?", out dtbWait, strNewID, strHjalririaID);
                Assert.Equal(1, dtbWait.Rows.Count);
            }
            finally
            {
                s_mthDeletePatient(strPatientID);
            }
        }

        [Fact]
        public void ReturnedDrugReportListsTheDaysReturnsOfTheChosenPatient()
        {
            s_mthLoginAsAdmin();
            string strKey = s_strNewCardID();
            string strPatientID = s_strAddPatient(strKey, "退药" + strKey.Substring(6));
            try
            {
                // a return of 2 粒 recorded by the pharmacy for the doctor's recipe (t_opr_changemedicine, changeflag 0 退药)
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_changemedicine (seriesid_int, hjalririaid_chr, outpatrecipeid_chr, patientid_chr, name_vchr, itemid_chr, itemname_vchr,
                    price_mny, qty_dec, tolprice_mny, changeflag_int, holder_chr, operator_chr, operate_dat) values (?, ?, ?, ?, ?, 'I043000001', '阿莫西林胶囊', 0.75, 2, 1.5, 0, ?, ?, localtimestamp)",
                    decimal.Parse(strKey), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "R" + strKey, strPatientID, "退药" + strKey.Substring(6), strKey, strKey);

                using (jalmeDor.Opd.Pharmacy.Gui.frmRecedeDrugDetail frmReport = new jalmeDor.Opd.Pharmacy.Gui.frmRecedeDrugDetail())
                {
                    frmReport.Show();
                    frmReport.Controls.OfType<System.Windows.Forms.TextBox>().Single(t => t.GetType() == typeof(System.Windows.Forms.TextBox)).Text = "退药" + strKey.Substring(6);
                    ((jalmeDor.Opd.Pharmacy.Gui.clsCtl_Report_RecedeDrugDetail)frmReport.objController).m_mthFindRecedeDrugDetail();
                    Sybase.DataWindow.DataWindowControl dwReport = frmReport.Controls.OfType<Sybase.DataWindow.DataWindowControl>().Single();
                    // the patient's rows by his card (a patient id that another test's card also names would add its rows)
                    int[] arrRows = Enumerable.Range(1, dwReport.RowCount).Where(i => dwReport.GetItemString(i, "patientcardid") == strKey).ToArray();
                    Assert.Single(arrRows);
                    Assert.Equal("阿莫西林胶囊", dwReport.GetItemString(arrRows[0], "itemname"));
                    Assert.Equal("1.50", dwReport.GetItemString(arrRows[0], "tolprice_mny"));
                }
            }
            finally
            {
                s_mthDeletePatient(strPatientID);
            }
        }

        /// <summary>The patient registered (普通, 自费, 上午) to the administrator in 门诊内科 with the type's fees, as 门诊挂号 saves it; returns the registration ID.</summary>
        [Fact]
        public void WaitingSendIsQueuedCalledLockedHungUpAndMovedToAnotherSendWindow()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "叫号测试");
            decimal decSid = decimal.Parse("9" + strCardID.Substring(2));
            string strRecipeID = "R" + strCardID, strToday = DateTime.Now.ToString("yyyy-MM-dd");
            try
            {
                s_mthSeedSend(decSid, strRecipeID, strPatientID);
                jalmeDor.Opd.Pharmacy.Gui.clsDcl_OPMedStoreWin objDomain = new jalmeDor.Opd.Pharmacy.Gui.clsDcl_OPMedStoreWin();
                Func<string, string> s_strSend = strColumn =>
                {
                    DataTable dtb;
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select " + strColumn + " from t_opr_recipesend where sid_int = ? and hjalririaid_chr = ?", out dtb, decSid, strHjalririaID);
                    return dtb.Rows[0][0].ToString();
                };

                // queued behind the window's last number of the day, then called: the current call of its send window
                DataTable dtbMax;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select nvl(max(orderno_int), 0) from t_opr_recipesend where sendwindowid_chr = '0001' and createdate_chr = ? and hjalririaid_chr = ?", out dtbMax, strToday, strHjalririaID);
                Assert.True(objDomain.m_lngUpdateRecipeSendOrderNo((long)decSid, strToday, "0001") > 0);
                Assert.Equal(Convert.ToDecimal(dtbMax.Rows[0][0]) + 1, decimal.Parse(s_strSend("orderno_int")));
                Assert.True(objDomain.m_lngUpdateRecipeSendCurrentCallFlag((long)decSid, "0001", 0, false, strToday, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria) > 0);
                Assert.True(objDomain.m_lngUpdateRecipeSendCalledFlag((long)decSid, 0) > 0);
                Assert.Equal("1", s_strSend("currentcall_int"));
                Assert.Equal("1", s_strSend("called_int"));

                // the list's send number finds the recipe, which is locked and unlocked
                string strFound;
                objDomain.m_lngQueryPrescription(decSid.ToString(), out strFound);
                Assert.Equal(strRecipeID, strFound);
                Assert.True(objDomain.m_lnglockPrescription("0", strFound) > 0);
                Assert.True(objDomain.m_blnRecipeIsLocked(strRecipeID));
                objDomain.m_lnglockPrescription("1", strFound);
                Assert.False(objDomain.m_blnRecipeIsLocked(strRecipeID));

                // hung up and restored
                objDomain.m_lngHangupRecipe(0, (int)decSid);
                Assert.Equal("1", s_strSend("hangup_int"));
                objDomain.m_lngHangupRecipe(1, (int)decSid);
                Assert.Equal("0", s_strSend("hangup_int"));

                // on closing the window its waiting patients are listed and moved to another send window
                DataTable dtbWaiting;
                objDomain.m_lngGetChangeWindowsInfoByid("0043", "0001", out dtbWaiting);
                DataRow drWaiting = dtbWaiting.Rows.Cast<DataRow>().Single(r => Convert.ToDecimal(r["sid_int"]) == decSid);
                Assert.Equal(strCardID, drWaiting["patientcardid_chr"].ToString());
                Assert.True(objDomain.m_lngUpdateSendwindowidBySid("0009", new System.Collections.Generic.List<long> { (long)decSid }) > 0);
                Assert.Equal("0009", s_strSend("sendwindowid_chr").Trim());
                objDomain.m_lngGetChangeWindowsInfoByid("0043", "0001", out dtbWaiting);
                Assert.DoesNotContain(dtbWaiting.Rows.Cast<DataRow>(), r => Convert.ToDecimal(r["sid_int"]) == decSid);

                // a recipe that cannot be prepared leaves the queue
                Assert.True(objDomain.m_lngSetRecipeQuit((long)decSid, strToday, "0009") > 0);
                Assert.Equal("-1", s_strSend("orderno_int"));
                Assert.Equal("0", s_strSend("currentcall_int"));
            }
            finally
            {
                s_mthDeletePatient(strPatientID);
            }
        }

        [Fact]
        public void WindowPrintsTheSendsRecipeWithItsInvoicesBarcodeAndSendWindow()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "打印测试");
            decimal decSid = decimal.Parse("9" + strCardID.Substring(2));
            string strRecipeID = "R" + strCardID;
            try
            {
                s_mthSeedSend(decSid, strRecipeID, strPatientID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_opr_outpatientrecipe set barcode_chr = ? where outpatrecipeid_chr = ? and hjalririaid_chr = ?", "B" + strCardID, strRecipeID, strHjalririaID);
                foreach (string strInvoice in new[] { "P" + strCardID, "Q" + strCardID })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientrecipeinv (hjalririaid_chr, invoiceno_vchr, outpatrecipeid_chr, patientid_chr, status_int, opremp_chr, recorddate_dat) values (?, ?, ?, ?, 1, '0000001', localtimestamp)",
                        strHjalririaID, strInvoice, strRecipeID, strPatientID);
                jalmeDor.Opd.Pharmacy.Gui.clsDcl_OPMedStoreWin objDomain = new jalmeDor.Opd.Pharmacy.Gui.clsDcl_OPMedStoreWin();

                System.Collections.ArrayList lstLines, lstInject, lstGroups;
                clsOutpatientPrintRecipe_VO objPrint;
                Assert.True(objDomain.m_lngGetRecipePrintData(strRecipeID, out lstLines, out lstInject, out lstGroups, out objPrint, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria) > 0);
                Assert.Equal("打印测试", objPrint.m_strPatientName);
                Assert.Equal(strCardID, objPrint.m_strCardID);
                Assert.Equal("阿莫西林胶囊", ((clsOutpatientPrintRecipeDetail_VO)lstLines.Cast<object>().Single()).m_strChargeName);
                Assert.Equal("P" + strCardID + ",Q" + strCardID, objDomain.m_lngGetAllINVOICENO(strRecipeID));
                string strBarcode, strByBarcode, strWindow, strSendDate;
                objDomain.m_lngGetBarcodeByRecipeid(strRecipeID, out strBarcode);
                Assert.Equal("B" + strCardID, strBarcode);
                objDomain.m_lngGetPrescriptionIdByBarcode(strBarcode, out strByBarcode);
                Assert.Equal(strRecipeID, strByBarcode);
                objDomain.m_lngGetMedSendWininfo(1, strRecipeID, out strWindow, out strSendDate);
                Assert.Equal("1号窗口", strWindow);
                DataTable dtbStore = null;
                objDomain.m_lngGetMedStoreInfo("0043", ref dtbStore);
                Assert.Equal("门诊西药房", dtbStore.Rows.Cast<DataRow>().Single()["medstorename_vchr"].ToString());
                // 处方集中打印's pickers (the remoting variant): departments, and the prescribing doctors of 门诊内科
                var objPrintQuery = clsServiceProxyFactory.Create<jalmeDor.Opd.Pharmacy.Gui.Inf_clsSvc_RecipePrint_Query>();
                DataTable dtbDept, dtbDoctor;
                objPrintQuery.m_lngGetOpDept(strHjalririaID, out dtbDept);
                Assert.Contains(dtbDept.Rows.Cast<DataRow>(), r => r["deptname_vchr"].ToString() == "门诊内科");
                objPrintQuery.m_lngGetOPDoctor("0000201", strHjalririaID, out dtbDoctor);
                Assert.Equal("系统管理员", dtbDoctor.Rows.Cast<DataRow>().Single(r => r["empid_chr"].ToString() == "0000001")["lastname_vchr"].ToString());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipeinv where patientid_chr = ?", strPatientID);
                s_mthDeletePatient(strPatientID);
            }
        }

        [Fact]
        public void SettledChargePrintsItsBillWithPatientInvoiceAndLines()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "小票测试");
            decimal decSid = decimal.Parse("9" + strCardID.Substring(2));
            string strRecipeID = "R" + strCardID, strChargeNo = "C" + strCardID, strInvoiceNo = "V" + strCardID;
            try
            {
                // a charge of the recipe as charging keeps it: charge, recipe relation, invoice and its category sum
                s_mthSeedSend(decSid, strRecipeID, strPatientID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_charge (hjalririaid_chr, chargeno_chr, patientid_chr, paytypeid_chr, totalsum_mny, sbsum_mny, acctsum_mny, operemp_chr, operdate_dat, status_int)
                    values (?, ?, ?, '0001', 9, 9, 0, '0000001', localtimestamp, 1)", strHjalririaID, strChargeNo, strPatientID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_reciperelation (hjalririaid_chr, outpatrecipeid_chr, chargeno_chr) values (?, ?, ?)", strHjalririaID, strRecipeID, strChargeNo);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientrecipeinv (hjalririaid_chr, invoiceno_vchr, seqid_chr, outpatrecipeid_chr, patientid_chr, patientname_chr, status_int, opremp_chr,
                    doctorname_chr, deptname_chr, totalsum_mny, sbsum_mny, acctsum_mny, recorddate_dat, invdate_dat) values (?, ?, ?, ?, ?, '小票测试', 1, '0000001', '系统管理员', '门诊内科', 9, 9, 0, localtimestamp, localtimestamp)",
                    strHjalririaID, strInvoiceNo, strInvoiceNo, strRecipeID, strPatientID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientrecipesumde (hjalririaid_chr, itemcatid_chr, tolfee_mny, invoiceno_vchr, seqid_chr, sbsum_mny, chargeno_chr) values (?, '0001', 9, ?, ?, 9, ?)",
                    strHjalririaID, strInvoiceNo, strInvoiceNo, strChargeNo);

                // what clsBillPrinter reads for the charge's bill (一式三联结算单) and for the invoice's e-invoice slip
                var objBill = clsServiceProxyFactory.Create<jalmeDor.Opd.Print.Bill.Gui.Inf_clsSvc_BillPrinter_Query>();
                DataTable dtbPatInfo = new DataTable(), dtbLines = new DataTable(), dtbByInvoice = new DataTable(), dtbCategories = new DataTable();
                objBill.m_lngGetPatientInfo(strChargeNo, strHjalririaID, ref dtbPatInfo);
                DataRow drHead = dtbPatInfo.Rows.Cast<DataRow>().Single();
                Assert.Equal(strInvoiceNo, drHead["invoiceno_vchr"].ToString());
                Assert.Equal(strCardID, drHead["patientcardid_chr"].ToString());
                Assert.Equal("小票测试", drHead["patientname_chr"].ToString());
                Assert.Equal("系统管理员", drHead["opremp"].ToString());
                Assert.Equal(9m, Convert.ToDecimal(drHead["totalsum_mny"]));
                objBill.m_lngGetRecipeDataByChargeNo(strChargeNo, strHjalririaID, ref dtbLines, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                DataRow drLine = dtbLines.Rows.Cast<DataRow>().Single();
                Assert.Equal("阿莫西林胶囊", drLine["name"].ToString());
                Assert.Equal(12m, Convert.ToDecimal(drLine["count"]));
                Assert.Equal(0.75m, Convert.ToDecimal(drLine["price"]));
                Assert.Equal("西药费", drLine["itemname"].ToString());
                objBill.m_lngGetPatientInfoByInvoice(strInvoiceNo, strHjalririaID, ref dtbByInvoice);
                Assert.Equal(strChargeNo, dtbByInvoice.Rows.Cast<DataRow>().Single()["chargeno_chr"].ToString());
                objBill.m_lngGetRecipeInfo(strChargeNo, strHjalririaID, ref dtbCategories);
                Assert.Equal(9m, Convert.ToDecimal(dtbCategories.Rows.Cast<DataRow>().Single()["tolfee_mny"]));
                System.Collections.Generic.List<string> lstRecipe;
                objBill.m_lngGetRecipeListByInvo(strInvoiceNo, strHjalririaID, out lstRecipe);
                Assert.Equal(new[] { strRecipeID }, lstRecipe.ToArray());
                // the printer itself lays the bill out: one line of the charge, with its name, count and price
                Sybase.DataWindow.DataWindowControl dwcBill = new Sybase.DataWindow.DataWindowControl();
                jalmeDor.Opd.Print.Bill.Gui.clsBillPrinter.m_mthPrintChargeEntry(dwcBill, strChargeNo, "测试医院", "", 0);
                Assert.Equal(1, dwcBill.RowCount);
                Assert.Equal("阿莫西林胶囊", dwcBill.GetItemString(1, "name"));
                // a recipe of medicine only has no treatment slip
                DataTable dtbTreat;
                objBill.m_lngGetTreatmentDirectByChargeNo(strChargeNo, strHjalririaID, out dtbTreat);
                Assert.Empty(dtbTreat.Rows);
            }
            finally
            {
                foreach (string strSql in new[] { "delete from t_opr_outpatientrecipesumde where chargeno_chr = ?", "delete from t_opr_reciperelation where chargeno_chr = ?", "delete from t_opr_charge where chargeno_chr = ?" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strSql, strChargeNo);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipeinv where patientid_chr = ?", strPatientID);
                s_mthDeletePatient(strPatientID);
            }
        }

        [Fact]
        public void RegistrationDiscountPeriodKeepsItsFeesAndDepartmentsAndIsDeletedWithThem()
        {
            s_mthLoginAsAdmin();
            jalmeDor.Opd.Register.Dict.Gui.clsDomainControl_RegisterDetail objDomain = new jalmeDor.Opd.Register.Dict.Gui.clsDomainControl_RegisterDetail();
            DataTable dtbDept;
            objDomain.m_lngGetOutPatDept(out dtbDept);
            Assert.Contains(dtbDept.Rows.Cast<DataRow>(), r => r["deptname_vchr"].ToString() == "门诊内科");

            // 挂号费 1, 诊疗费 5, 工本费 0 from 12:00 to 14:00, for 门诊内科
            string[,] arrFee = { { "001", "1" }, { "002", "5" }, { "003", "0" } };
            string strID;
            DateTime datBegin = DateTime.Today.AddHours(12);
            Assert.True(objDomain.m_lngAddRegDateScope("1", datBegin, datBegin.AddHours(2), arrFee, 1, out strID) > 0);
            try
            {
                Assert.True(objDomain.m_lngAddDateScopeDept(strID, "0000201") > 0);
                DataTable dtbScope, dtbScopeDept;
                objDomain.m_lngGetRegDateScope(out dtbScope);
                DataRow[] arrRows = dtbScope.Rows.Cast<DataRow>().Where(r => r["id"].ToString() == strID).OrderBy(r => r["chargeid"].ToString()).ToArray();
                Assert.Equal(new[] { 1m, 5m, 0m }, arrRows.Select(r => Convert.ToDecimal(r["chargemoney"])).ToArray());
                Assert.Equal(datBegin, Convert.ToDateTime(arrRows[0]["begindate_dat"]));
                objDomain.m_lngGetDateScopeRelDept(strID, out dtbScopeDept);
                Assert.Equal("门诊内科", dtbScopeDept.Rows.Cast<DataRow>().Single()["deptname_vchr"].ToString());
                objDomain.m_lngDelDateScopeDept(strID, "0000201");
                objDomain.m_lngGetDateScopeRelDept(strID, out dtbScopeDept);
                Assert.Empty(dtbScopeDept.Rows);
                objDomain.m_lngAddDateScopeDept(strID, "0000201");
            }
            finally
            {
                Assert.True(objDomain.m_lngDelRegDateScope(strID) > 0);
            }
            DataTable dtbAfter, dtbDeptAfter;
            objDomain.m_lngGetRegDateScope(out dtbAfter);
            Assert.DoesNotContain(dtbAfter.Rows.Cast<DataRow>(), r => r["id"].ToString() == strID);
            objDomain.m_lngGetDateScopeRelDept(strID, out dtbDeptAfter);
            Assert.Empty(dtbDeptAfter.Rows);
        }

        [Fact]
        public void DoctorsAdmissionCardIsListedChangedAndNoLongerChangedOnceRegistered()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "住院证测试");
            var objQuery = clsServiceProxyFactory.Create<jalmeDor.Opd.Doctor.Gui.Inf_clsSvc_Doctor_Query>();
            var objUpdate = clsServiceProxyFactory.Create<jalmeDor.Opd.Doctor.Gui.Inf_clsSvc_Doctor_Update>();
            try
            {
                DataTable dtbWards, dtbApply;
                objQuery.m_lngGetInDept(true, strHjalririaID, out dtbWards);
                DataRow drWard = dtbWards.Rows.Cast<DataRow>().First();
                string strApplyID;
                Assert.True(objUpdate.m_lngSaveINApply(strCardID, strPatientID, DateTime.Today.ToString("yyyy-MM-dd"), drWard["deptid_chr"].ToString(), drWard["deptname_vchr"].ToString(),
                    "0000001", "系统管理员", 1, "肺炎", 0, strHjalririaID, out strApplyID) > 0);
                objQuery.m_lngGetApplyInfo(strCardID, strPatientID, strHjalririaID, out dtbApply);
                DataRow drApply = dtbApply.Rows.Cast<DataRow>().Single();
                Assert.Equal(strApplyID, drApply["applyid_chr"].ToString());
                Assert.Equal("0", drApply["registerflag_int"].ToString());
                Assert.True(objUpdate.m_lngUpdateApply(strApplyID, DateTime.Today.ToString("yyyy-MM-dd"), drWard["deptid_chr"].ToString(), drWard["deptname_vchr"].ToString(), "0000001", "系统管理员", 2, "重症肺炎", 0, strHjalririaID) > 0);
                objQuery.m_lngGetApplyInfo(strCardID, strPatientID, strHjalririaID, out dtbApply);
                Assert.Equal("重症肺炎", dtbApply.Rows[0]["opdiag_vchr"].ToString());

                // once the ward has registered the admission (registerflag_int 1) the card is neither changed nor deleted
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_opr_inhjalririaapply set registerflag_int = 1 where applyid_chr = ?", strApplyID);
                Assert.True(objUpdate.m_lngUpdateApply(strApplyID, DateTime.Today.ToString("yyyy-MM-dd"), drWard["deptid_chr"].ToString(), drWard["deptname_vchr"].ToString(), "0000001", "系统管理员", 1, "肺炎", 0, strHjalririaID) < 0);
                Assert.True(objUpdate.m_lngDeleteApply(strApplyID, strHjalririaID) < 0);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_inhjalririaapply where patientid_chr = ?", strPatientID);
                s_mthDeletePatient(strPatientID);
            }
        }

        [Fact]
        public void DaysPlanOfTheDepartmentGivesItsDoctorsByRegisterType()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strPlanID = "Q" + s_strNewCardID(), strDate = DateTime.Today.AddDays(400).ToString("yyyy-MM-dd");
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_opdoctorplan (opdrplanid_chr, hjalririaid_chr, plandate_dat, planperiod_chr, opdcotor_chr, opdept_chr, registertypeid_chr, status_int)
                values (?, ?, to_date(?, 'yyyy-mm-dd'), '上午', '0000001', '0000201', '0001', 1)", strPlanID, strHjalririaID, strDate);
            try
            {
                clsDomainControl_Register objDomain = new clsDomainControl_Register();
                DataTable dtbPlan;
                objDomain.m_lngGetDayPlan(strDate, "%", strHjalririaID, out dtbPlan);
                DataRow drPlan = dtbPlan.Rows.Cast<DataRow>().Single(r => r["opdrplanid_chr"].ToString() == strPlanID);
                Assert.Equal("门诊内科", drPlan["deptname_vchr"].ToString());
                Assert.Equal("系统管理员", drPlan["lastname_vchr"].ToString());

                // the plan's doctor is offered for its register type and department only
                var objPlanQuery = clsServiceProxyFactory.Create<jalmeDor.Opd.Register.Dict.Gui.Inf_clsOPDoctorPlanQuerySvc>();
                jalmeDor.Opd.ValueObject.clsEmployeeVO[] arrDoctor;
                objPlanQuery.m_lngGetOPDoctorList(null, strDate, "上午", "0000201", "0001", out arrDoctor, strHjalririaID, strHjalririaID);
                Assert.Contains(arrDoctor, d => d.strEmpID == "0000001");
                objPlanQuery.m_lngGetOPDoctorList(null, strDate, "上午", "0000201", "9999", out arrDoctor, strHjalririaID, strHjalririaID);
                Assert.DoesNotContain(arrDoctor, d => d.strEmpID == "0000001");
                jalmeDor.Opd.ValueObject.clsDepartmentVO[] arrDept;
                objPlanQuery.m_lngGetOPDeptListByDate(null, strDate, "上午", out arrDept, strHjalririaID);
                Assert.Contains(arrDept, d => d.strDeptID == "0000201");
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_opdoctorplan where opdrplanid_chr = ?", strPlanID);
            }
        }

        [Fact]
        public void AllergyMedicineIsFoundByItsPinyinButNotOnceStopped()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strKey = s_strNewCardID();
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bse_medicine (medicineid_chr, hjalririaid_chr, medicinename_vchr, assistcode_chr, pycode_chr, ifstop_int, deleted_int)
                values (?, ?, '过敏测试片', ?, ?, 0, 0)", "M" + strKey, strHjalririaID, "A" + strKey, "GMCS" + strKey);
            try
            {
                var objAssist = clsServiceProxyFactory.Create<jalmeDor.Opd.Doctor.Gui.Inf_clsSvc_DoctorAssist_Query>();
                DataTable dtbMed;
                objAssist.m_lngGetAnaphylaxisMed("gmcs" + strKey, strHjalririaID, out dtbMed);
                Assert.Equal("A" + strKey, dtbMed.Rows.Cast<DataRow>().Single()["medcode_vchr"].ToString());
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_bse_medicine set ifstop_int = 1 where medicineid_chr = ?", "M" + strKey);
                objAssist.m_lngGetAnaphylaxisMed("gmcs" + strKey, strHjalririaID, out dtbMed);
                Assert.Empty(dtbMed.Rows);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_medicine where medicineid_chr = ?", "M" + strKey);
            }
        }

        [Fact]
        public void TreatmentWorkloadListsTheChargedTreatmentWithTheNurseWhoDidIt()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "治疗测试");
            string strRecipeID = "R" + strCardID, strItemID = "T" + strCardID, strToday = DateTime.Today.ToString("yyyy-MM-dd");
            try
            {
                // a charged recipe with one treatment line (换药 x2), executed by the administrator as nurse
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientrecipe (outpatrecipeid_chr, hjalririaid_chr, patientid_chr, diagdr_chr, diagdept_chr, pstauts_int, recorddate_dat)
                    values (?, ?, ?, '0000001', '0000201', 2, localtimestamp)", strRecipeID, strHjalririaID, strPatientID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientopsrecipede (outpatrecipeid_chr, hjalririaid_chr, rowno_chr, itemid_chr, itemname_vchr, qty_dec, price_mny, tolprice_mny)
                    values (?, ?, '1', ?, '换药', 2, 10, 20)", strRecipeID, strHjalririaID, strItemID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientrecipeinv (hjalririaid_chr, invoiceno_vchr, seqid_chr, outpatrecipeid_chr, patientid_chr, status_int, doctorname_chr, invdate_dat, recorddate_dat)
                    values (?, ?, ?, ?, ?, 1, '系统管理员', localtimestamp, localtimestamp)", strHjalririaID, "V" + strCardID, "V" + strCardID, strRecipeID, strPatientID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_nurseexecute (seq_int, hjalririaid_chr, outpatrecipeid_chr, rowno_chr, itemid_chr, operatorid_chr, exectime_dat, status_int)
                    values (?, ?, ?, '1', ?, '0000001', localtimestamp, 1)", decimal.Parse(strCardID), strHjalririaID, strRecipeID, strItemID);

                var objReport = clsServiceProxyFactory.Create<jalmeDor.Opd.Doctor.Rpt.Gui.Inf_clsWorkReport_Svc>();
                DataTable dtbItems, dtbNurses, dtbOfNurse;
                Assert.True(objReport.m_lngGetTreatItems(strToday, strToday, strItemID, strHjalririaID, out dtbItems) > 0);
                DataRow drItem = dtbItems.Rows.Cast<DataRow>().Single();
                Assert.Equal("治疗测试", drItem["lastname_vchr"].ToString());
                Assert.Equal(20m, Convert.ToDecimal(drItem["tolprice_mny"]));
                objReport.m_lngGetNurseAutograph(strToday, strToday, strItemID, strHjalririaID, out dtbNurses);
                Assert.Equal("系统管理员", dtbNurses.Rows.Cast<DataRow>().Single()["lastname_vchr"].ToString());
                objReport.m_lngGetTreatItems_sollavio(strToday, strToday, strItemID, "9999999", strHjalririaID, out dtbOfNurse);
                Assert.Empty(dtbOfNurse.Rows);
            }
            finally
            {
                foreach (string strSql in new[] { "delete from t_opr_nurseexecute where outpatrecipeid_chr = ?", "delete from t_opr_outpatientopsrecipede where outpatrecipeid_chr = ?", "delete from t_opr_outpatientrecipeinv where outpatrecipeid_chr = ?" })
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(strSql, strRecipeID);
                s_mthDeletePatient(strPatientID);
            }
        }

        private static string s_strRegisterToAdmin(clsDomainControl_Register objDomain, string strCardID, string strPatientID, string strDoctorID = "0000001")
        {
            clsRegisterPay[] arrPay;
            Assert.True(objDomain.m_lngGetPay(out arrPay) > 0);
            clsPatientDetail_VO[] arrDetail = arrPay.Where(p => p.m_strPAYTYPEID_CHR == "0001" && p.m_strREGISTERTYPEID_CHR == "0001")
                .Select(p => new clsPatientDetail_VO { m_strCHARGEID_CHR = p.m_strCHARGEID_CHR, m_dblPAYMENT_MNY = p.m_dblPAYMENT_MNY, m_fltDISCOUNT_DEC = p.m_fltDISCOUNT_DEC }).ToArray();
            Assert.Equal(2, arrDetail.Length);
            clsPatientRegister_VO objRegister = new clsPatientRegister_VO();
            objRegister.m_objDiagDept = new clsDepartmentVO { strDeptID = "0000201", strDeptName = "门诊内科" };
            objRegister.m_objDiagDoctor = new jalmeDor.Opd.ValueObject.clsEmployeeVO { strEmpID = strDoctorID };
            objRegister.m_strPayType = new clsPatientType_VO { m_strPayTypeID = "0001" };
            objRegister.m_strRegisterType = new clsRegisterType_VO { m_strRegisterTypeID = "0001" };
            objRegister.m_objPatientCard = new clsPatientCard_VO { m_strCardID = strCardID };
            objRegister.m_objRegisterEmp = new jalmeDor.Opd.ValueObject.clsEmployeeVO { strEmpID = "0000001" };
            objRegister.m_strRegisterDate = objRegister.strbespeakDate = DateTime.Now.ToShortDateString();
            objRegister.m_strRegisterNo = DateTime.Now.ToString("yyyyMMdd");
            objRegister.m_strPiod = "上午";
            objRegister.strINVNO_CHR = "0000001";
            objRegister.m_strHjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            // the screen hands the patient in the register object and its pay type where the domain's parameter is named strPatienID
            objRegister.m_strPatient = strPatientID;
            string strRegisterID, strNo, strOrderNo, strCount, strOutCard;
            long lngRes = objDomain.m_lngAddRegister(objRegister, out strRegisterID, out strNo, out strOrderNo, out strCount, new clsPatient_VO(), 0, strCardID,
                out strOutCard, arrDetail, "", "0001", "", "", "", "", "", clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, "", 0);
            Assert.True(lngRes > 0, "m_lngAddRegister returned " + lngRes);
            Assert.False(string.IsNullOrEmpty(strRegisterID));
            return strRegisterID;
        }

        /// <summary>What charging leaves for the pharmacy: the charged recipe with its medicine, and a send waiting at 门诊西药房's 1号窗口.</summary>
        private static void s_mthSeedSend(decimal decSid, string strRecipeID, string strPatientID)
        {
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientrecipe (outpatrecipeid_chr, hjalririaid_chr, patientid_chr, diagdr_chr, diagdept_chr, paytypeid_chr, pstauts_int, type_int, recorddate_dat, createdate_dat)
                values (?, ?, ?, '0000001', '0000201', '0001', 2, 1, localtimestamp, localtimestamp)", strRecipeID, strHjalririaID, strPatientID);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientpwmrecipede (outpatrecipeid_chr, hjalririaid_chr, rowno_chr, itemid_chr, itemname_vchr, unitid_chr, unitprice_mny, qty_dec, tolprice_mny, usageid_chr, freqid_chr, days_int, medstoreid_chr)
                values (?, ?, '1', 'I043000001', '阿莫西林胶囊', '粒', 0.75, 12, 9.00, '0001', '0002', 2, '0043')", strRecipeID, strHjalririaID);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_recipesend (sid_int, serno_chr, patientid_chr, createdate_chr, medstoreid_chr, windowid_chr, sendwindowid_chr, pstatus_int, recorddate_dat, hjalririaid_chr)
                values (?, '0001', ?, ?, '0043', '0001', '0001', 1, localtimestamp, ?)", decSid, strPatientID, DateTime.Now.ToString("yyyy-MM-dd"), strHjalririaID);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_recipesendentry (sid_int, outpatrecipeid_chr, hjalririaid_chr) values (?, ?, ?)", decSid, strRecipeID, strHjalririaID);
        }

        /// <summary>A medicine of its own (charge item I+key, 链路胶囊) with one lot of 100 粒 in 门诊西药房's dept 0000431; returns the item ID.</summary>
        private static string s_strAddMedicine(string p_strKey, out decimal p_decLot)
        {
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strMedID = "M" + p_strKey, strItemID = "I" + p_strKey;
            p_decLot = decimal.Parse("8" + p_strKey.Substring(2));
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bse_medicine (medicineid_chr, hjalririaid_chr, medicinename_vchr, medicinetypeid_chr, medspec_vchr, opunit_chr, ipunit_chr, packqty_dec, ifstop_int, deleted_int)
                values (?, ?, '链路胶囊', '1', '0.25g*24粒', '盒', '粒', 24, 0, 0)", strMedID, strHjalririaID);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_bse_chargeitem (itemid_chr, hjalririaid_chr, itemname_vchr, itemcode_vchr, itemsrcid_vchr, itemsrctype_int, itemspec_vchr,
                itemunit_chr, itemopunit_chr, itemipunit_chr, itemprice_mny, packqty_dec, ifstop_int, deleted_int, itemopinvtype_chr, itemopcalctype_chr)
                values (?, ?, '链路胶囊', ?, ?, 1, '0.25g*24粒', '盒', '盒', '粒', 18, 24, 0, 0, '0001', '0001')", strItemID, strHjalririaID, p_strKey, strMedID);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_ds_storage_detail (seriesid_int, hjalririaid_chr, drugstoreid_chr, medicineid_chr, medicinename_vchr, lotno_vchr,
                opunit_chr, ipunit_chr, oprealgross_int, iprealgross_int, opavailablegross_num, ipavailablegross_num, packqty_dec, canprovide_int, status)
                values (?, ?, '0000431', ?, '链路胶囊', 'L1', '盒', '粒', 100 / 24.0, 100, 100 / 24.0, 100, 24, 1, 1)", p_decLot, strHjalririaID, strMedID);
            return strItemID;
        }

        [Fact]
        public void RegistrationInvoiceNumberStoredInTheClientSettingsIsReadAgainAtTheNextLogin()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strOld = clsGlobalValueTool.m_strReadXML(@"Main\register\EmpNo", "AnyOne", "value");
            string strKey = "T" + DateTime.Now.ToString("HHmmssfff");
            try
            {
                // 挂号确认 stores the next registration invoice number (Main\register\EmpNo); a setting not yet in the client settings is added
                Assert.True(LocalSetting.m_blnWriteXML(@"Main\register\EmpNo", "AnyOne", "value", "0000000042", false));
                Assert.True(LocalSetting.m_blnWriteXML(@"Main\register\" + strKey, "AnyOne", "value", "7", false));

                // the next start loads the client settings from the database and reads both back
                s_mthLoginAsAdmin();
                Assert.Equal("0000000042", clsGlobalValueTool.m_strReadXML(@"Main\register\EmpNo", "AnyOne", "value"));
                Assert.Equal("7", clsGlobalValueTool.m_strReadXML(@"Main\register\" + strKey, "AnyOne", "value"));
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_bse_loginfile set value_vchr = ? where parentpath_vchr = ? and name_vchr = 'value' and hjalririaid_chr = ?",
                    strOld, @"Main\register\EmpNo\AnyOne", strHjalririaID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_loginfile where parentpath_vchr = ? and hjalririaid_chr = ?",
                    @"Main\register\" + strKey + @"\AnyOne", strHjalririaID);
                s_mthLoginAsAdmin();
            }
        }

        [Fact]
        public void DoctorsSaveRefusedForAMedicineWithoutStockLeavesNothingWritten()
        {
            s_mthLoginAsAdmin();
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "事务测试");
            decimal decLot;
            string strItemID = s_strAddMedicine(strCardID, out decLot);
            try
            {
                string strRegisterID = s_strRegisterToAdmin(new clsDomainControl_Register(), strCardID, strPatientID);
                // 医生工作站 保存: the medicine in stock and 维生素B1注射液 (0000106), which 门诊西药房 does not hold
                clsOutpatientPWMRecipeDe_VO objInStock = new clsOutpatientPWMRecipeDe_VO { m_strItemID = strItemID, m_strItemname = "链路胶囊", m_strUnit = "粒", UnitType = "1",
                    m_decQty = 2, m_decTolQty = 12, m_decPrice = 0.75m, m_decTolPrice = 9m, m_decDays = 2, m_strUsageID = "0001", m_strFrequency = "0002",
                    m_strExecDeptID = "0000431", m_strExecDeptName = "门诊西药房", m_strMedstoreID = "0043" };
                clsOutpatientPWMRecipeDe_VO objNoStock = new clsOutpatientPWMRecipeDe_VO { m_strItemID = "0000106", m_strItemname = "维生素B1注射液", m_strUnit = "支", UnitType = "1",
                    m_decQty = 1, m_decTolQty = 2, m_decPrice = 0.8m, m_decTolPrice = 1.6m, m_decDays = 2, m_strUsageID = "0001", m_strFrequency = "0002",
                    m_strExecDeptID = "0000431", m_strExecDeptName = "门诊西药房", m_strMedstoreID = "0043" };
                string strCaseHisID = null, strRecipeID;
                long lngRes = new jalmeDor.Opd.Doctor.Gui.clsDcl_DoctorWorkstation().m_lngSaveRecipe(
                    jalmeDor.Opd.Doctor.Gui.clsCtl_DoctorWorkstation.s_objCaseHistory(strRegisterID, strPatientID, "0000001", "0000201", "咳嗽", "急性支气管炎", ""), ref strCaseHisID,
                    jalmeDor.Opd.Doctor.Gui.clsCtl_DoctorWorkstation.s_objRecipe(null, strRegisterID, strPatientID, "0001", "0000001", "0000201"),
                    new[] { objInStock, objNoStock }, out strRecipeID);

                // refused (药房库存不足): no case history, recipe, line or booking is left, and the lot keeps its 100 粒
                Assert.Equal(-2, lngRes);
                Assert.Null(strCaseHisID);
                DataTable dtbLeft;
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery(@"select (select count(*) from t_opr_outpatientrecipe where patientid_chr = ?)
                     + (select count(*) from t_opr_outpatientcasehis where patientid_chr = ?) + (select count(*) from t_opr_outpatientpwmrecipede where outpatrecipeid_chr = ?)
                     + (select count(*) from t_opr_recipededuct where outpatrecipeid_chr = ?) as n from dual", out dtbLeft, strPatientID, strPatientID, strRecipeID ?? "", strRecipeID ?? "");
                Assert.Equal(0, Convert.ToInt32(dtbLeft.Rows[0]["n"]));
                Assert.Equal(100m, s_decLotGross(decLot, "ipavailablegross_num"));
            }
            finally
            {
                s_mthDeletePatient(strPatientID);
                s_mthDeleteMedicine(strCardID, decLot);
            }
        }

        /// <summary>Deletes the medicine, charge item and lot that s_strAddMedicine made for p_strKey.</summary>
        private static void s_mthDeleteMedicine(string p_strKey, decimal p_decLot)
        {
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_ds_storage_detail where seriesid_int = ?", p_decLot);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_chargeitem where itemid_chr = ?", "I" + p_strKey);
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_bse_medicine where medicineid_chr = ?", "M" + p_strKey);
        }

        /// <summary>The doctor's recipe of 12 粒 of the medicine p_strItemID (门诊内科, 每日三次 2 天), saved through Opd.Doctor.Svc; returns its ID.</summary>
        private static string s_strSaveDoctorsRecipe(string p_strPatientID, string p_strItemID)
        {
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            clsOutPatientRecipe_VO objRecipe = new clsOutPatientRecipe_VO();
            objRecipe.m_strPatientID = p_strPatientID;
            objRecipe.m_strDoctorID = objRecipe.m_strOperatorID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            objRecipe.m_strDepID = "0000201";
            objRecipe.m_strPatientType = "0001";
            objRecipe.m_intPStatus = 1;
            clsOutpatientPWMRecipeDe_VO objLine = new clsOutpatientPWMRecipeDe_VO();
            objLine.m_strItemID = p_strItemID;
            objLine.m_strItemname = "链路胶囊";
            objLine.m_strUnit = "粒";
            objLine.UnitType = "1";
            objLine.m_decQty = 2;
            objLine.m_decTolQty = 12;
            objLine.m_decPrice = 0.75m;
            objLine.m_decDays = 2;
            objLine.m_strUsageID = "0001";
            objLine.m_strFrequency = "0002";
            objLine.m_strExecDeptID = "0000431";
            objLine.m_strExecDeptName = "门诊西药房";
            var objDoctor = clsServiceProxyFactory.Create<jalmeDor.Opd.Doctor.Gui.Inf_clsSvc_Doctor_Update>();
            string strRecipeID;
            Assert.True(objDoctor.m_mthSaveRecipeMain(null, objRecipe, out strRecipeID, false, strHjalririaID) > 0);
            Assert.True(objDoctor.m_mthSaveDetail1(null, new[] { objLine }, strRecipeID, strHjalririaID) > 0);
            return strRecipeID;
        }

        private static T s_objFindControl<T>(System.Windows.Forms.Control p_ctlParent) where T : System.Windows.Forms.Control
        {
            foreach (System.Windows.Forms.Control ctl in p_ctlParent.Controls)
            {
                T objFound = ctl as T ?? s_objFindControl<T>(ctl);
                if (objFound != null)
                    return objFound;
            }
            return null;
        }

        private static decimal s_decLotGross(decimal p_decLot, string p_strColumn)
        {
            DataTable dtbLot;
            jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery("select " + p_strColumn + " from t_ds_storage_detail where seriesid_int = ? and hjalririaid_chr = ?", out dtbLot,
                p_decLot, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return Convert.ToDecimal(dtbLot.Rows[0][0]);
        }

        [Fact]
        public void UnpaidRegistrationIsListedForItsCardUntilItsPaymentIsConfirmed()
        {
            s_mthLoginAsAdmin();
            clsDomainControl_Register objDomain = new clsDomainControl_Register();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "未付挂号");
            string strRegisterID = "U" + strCardID;
            try
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_bse_patient set insuranceid_vchr = ? where patientid_chr = ?", "YB" + strCardID, strPatientID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_patientregister (registerid_chr, hjalririaid_chr, patientid_chr, patientcardid_chr, registerdate_dat,
                    diagdept_chr, diagdoctor_chr, registertypeid_chr, paytypeid_chr, flag_int, recorddate_dat) values (?, ?, ?, ?, sysdate, '0000201', '0000001', '0001', '0001', 0, sysdate)",
                    strRegisterID, strHjalririaID, strPatientID, strCardID);

                DataTable dtbUnsettled, dtbDay;
                Assert.True(objDomain.m_lngGetRegisteridUnsettled(strCardID, out dtbUnsettled) > 0);
                Assert.Equal(strRegisterID, dtbUnsettled.Rows.Cast<DataRow>().Single()["registerid_chr"].ToString());
                objDomain.m_lngGetDayRegisteridUnsettled(strCardID, out dtbDay);
                Assert.Equal(1, dtbDay.Rows.Count);
                Assert.True(objDomain.m_lngUpdateRegisterStates(strRegisterID, true) > 0);
                objDomain.m_lngGetRegisteridUnsettled(strCardID, out dtbUnsettled);
                Assert.Equal(0, dtbUnsettled.Rows.Count);

                // the insurance number finds the patient with his card; the type's fees for 自费; registration numbers are of today and not repeated
                DataTable dtbInsured;
                objDomain.m_lngGetInSURANCE("YB" + strCardID, out dtbInsured);
                Assert.Equal(strCardID, dtbInsured.Rows.Cast<DataRow>().Single()["patientcardid_chr"].ToString());
                clsPatRegFee_VO objFee;
                objDomain.m_lngFindPatRegFeeByID("0001", "0001", out objFee);
                Assert.Equal(1m, objFee.m_decRegFee);
                Assert.Equal(5m, objFee.m_decDiagFee);
                string strNo1, strNo2;
                objDomain.m_lngGetResgiterID(out strNo1);
                objDomain.m_lngGetResgiterID(out strNo2);
                Assert.StartsWith(DateTime.Now.ToString("yyyyMMdd"), strNo1);
                Assert.NotEqual(strNo1, strNo2);
            }
            finally
            {
                s_mthDeletePatient(strPatientID);
            }
        }

        [Fact]
        public void CashiersUnsettledInvoicesAreCheckedOutDataAndOnceSettledAreFoundByTheirBalanceDate()
        {
            s_mthLoginAsAdmin();
            clsDomainControl_Register objDomain = new clsDomainControl_Register();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strInvoice = "CK" + s_strNewCardID(), strEmp = "T45F" + strInvoice.Substring(8, 4), strRpt = "T45F";
            try
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_aid_rpt_gop_def (rptid_chr, groupid_chr, hjalririaid_chr, groupname_chr) values (?, '01', ?, '西药费')", strRpt, strHjalririaID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_aid_rpt_gop_rla (rptid_chr, groupid_chr, typeid_chr, hjalririaid_chr) values (?, '01', 'T45C', ?)", strRpt, strHjalririaID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientrecipeinv (invoiceno_vchr, seqid_chr, hjalririaid_chr, recorddate_dat, opremp_chr, paytypeid_chr,
                    totalsum_mny, balanceflag_int) values (?, ?, ?, sysdate, ?, '0001', 9, 0)", strInvoice, strInvoice, strHjalririaID, strEmp);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientrecipesumde (invoiceno_vchr, seqid_chr, hjalririaid_chr, itemcatid_chr, tolfee_mny)
                    values (?, ?, ?, 'T45C', 9)", strInvoice, strInvoice, strHjalririaID);

                DataTable dtbCheckOut;
                Assert.True(objDomain.GetCheckOutData(strEmp, DateTime.Now.ToString("yyyy-MM-dd"), strRpt, out dtbCheckOut) > 0);
                DataRow drLine = dtbCheckOut.Rows.Cast<DataRow>().Single();
                Assert.Equal("西药费", drLine["groupname_chr"].ToString());
                Assert.Equal(9m, Convert.ToDecimal(drLine["tolfee_mny"]));

                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_opr_outpatientrecipeinv set balanceflag_int = 1, balance_dat = sysdate, balanceemp_chr = ? where invoiceno_vchr = ?", strEmp, strInvoice);
                objDomain.GetCheckOutData(strEmp, DateTime.Now.ToString("yyyy-MM-dd"), strRpt, out dtbCheckOut);
                Assert.Equal(0, dtbCheckOut.Rows.Count);
                string strBegin = DateTime.Now.AddMinutes(-5).ToString("yyyy-MM-dd HH:mm:ss"), strEnd = DateTime.Now.AddMinutes(5).ToString("yyyy-MM-dd HH:mm:ss");
                DataTable dtbSettled;
                objDomain.m_lngGetCheckedOutDataByCondition(0, strEmp, strBegin, strEnd, strRpt, out dtbSettled);
                Assert.Equal(strInvoice, dtbSettled.Rows.Cast<DataRow>().Single()["invoiceno_vchr"].ToString());
                objDomain.m_lngGetCheckedOutDataByCondition(0, strEmp, DateTime.Now.AddDays(-3).ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd HH:mm:ss"), strRpt, out dtbSettled);
                Assert.Equal(0, dtbSettled.Rows.Count);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipesumde where invoiceno_vchr = ?", strInvoice);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_outpatientrecipeinv where invoiceno_vchr = ?", strInvoice);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_aid_rpt_gop_rla where rptid_chr = ?", strRpt);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_aid_rpt_gop_def where rptid_chr = ?", strRpt);
            }
        }

        [Fact]
        public void EmergencyRegistrationsAreCountedPerDepartmentAndTheChargedRecipeIsInTheMedicineStatistics()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "急诊统计");
            string strRecipeID = "E" + strCardID, strItemID = "T45F" + strCardID.Substring(6);
            string strToday = DateTime.Now.ToString("yyyy-MM-dd");
            try
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_patientregister (registerid_chr, hjalririaid_chr, patientid_chr, patientcardid_chr, registerdate_dat,
                    diagdept_chr, registertypeid_chr, flag_int, recorddate_dat) values (?, ?, ?, ?, sysdate, '0000201', 'T45E', 1, sysdate)", "E" + strCardID, strHjalririaID, strPatientID, strCardID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientrecipe (outpatrecipeid_chr, hjalririaid_chr, patientid_chr, diagdept_chr, diagdr_chr, pstauts_int, recorddate_dat)
                    values (?, ?, ?, '0000201', '0000001', 2, sysdate)", strRecipeID, strHjalririaID, strPatientID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientpwmrecipede (outpatrecipedeid_chr, outpatrecipeid_chr, hjalririaid_chr, itemid_chr, itemname_vchr, tolqty_dec, tolprice_mny, medstoreid_chr)
                    values (?, ?, ?, ?, '急诊统计药', 6, 4.5, '0043')", strRecipeID, strRecipeID, strHjalririaID, strItemID);

                var objSvc = clsServiceProxyFactory.Create<jalmeDor.Opd.Doctor.Rpt.Gui.Inf_clsSvc_DoctorReport_Query>();
                int intCar, intOPS;
                DataTable dtbEmer;
                Assert.True(objSvc.m_lngGetOPDeptEmerLog(strHjalririaID, strToday, strToday, strHjalririaID, new System.Collections.Generic.List<string>(), new System.Collections.Generic.List<string>(),
                    new System.Collections.Generic.List<string> { "T45E" }, out intCar, out intOPS, out dtbEmer) > 0);
                DataRow drDept = dtbEmer.Rows.Cast<DataRow>().Single();
                Assert.Equal("门诊内科", drDept["deptname_vchr"].ToString());
                Assert.Equal(1, Convert.ToInt32(drDept["nums"]));

                // 门诊用药 of 门诊内科 (one of the departments the statistics controller lists for the employee): the charged recipe's
                // medicine, not yet printed; once printed it is no longer under 未打印
                System.Collections.Generic.List<clsDepartmentVO> lstEmpDept;
                Assert.True(objSvc.m_lngGetAllDeptByEmpid(strHjalririaID, "0000001", null, strHjalririaID, out lstEmpDept) > 0);
                var lstDept = lstEmpDept.Where(d => d.strDeptID == "0000201").ToList();
                Assert.Single(lstDept);
                DataTable dtbMed;
                objSvc.m_lngTreatMedListsReport(strHjalririaID, 0, 2, lstDept, strToday, strToday, strHjalririaID, out dtbMed);
                Assert.Equal(6m, Convert.ToDecimal(dtbMed.Rows.Cast<DataRow>().Single(r => r["itemid_chr"].ToString() == strItemID)["tolqty_dec"]));
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("update t_opr_outpatientrecipe set centerprinted_int = 1 where outpatrecipeid_chr = ?", strRecipeID);
                objSvc.m_lngTreatMedListsReport(strHjalririaID, 0, 2, lstDept, strToday, strToday, strHjalririaID, out dtbMed);
                Assert.DoesNotContain(dtbMed.Rows.Cast<DataRow>(), r => r["itemid_chr"].ToString() == strItemID);
                DataTable dtbPrint;
                objSvc.m_lngOpRecipePrintReport(strHjalririaID, 1, 1, "0043", lstDept, strToday, strToday, strHjalririaID, out dtbPrint);
                Assert.Equal(4.5m, Convert.ToDecimal(dtbPrint.Rows.Cast<DataRow>().Single(r => r["outpatrecipeid_chr"].ToString() == strRecipeID)["tolprice_mny"]));
            }
            finally
            {
                s_mthDeletePatient(strPatientID);
            }
        }

        [Fact]
        public void OnlinePaidRecipeIsListedWithItsDiagnosisAndLinesAndKeepsItsExpressWaybill()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "网上处方");
            string strRecipeID = "W" + strCardID, strOrderNo = "WX" + strCardID;
            try
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientcasehis (casehisid_chr, hjalririaid_chr, patientid_chr, diag_vchr) values (?, ?, ?, '上呼吸道感染')",
                    strRecipeID, strHjalririaID, strPatientID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientrecipe (outpatrecipeid_chr, hjalririaid_chr, patientid_chr, casehisid_chr, diagdept_chr, diagdr_chr, pstauts_int, recorddate_dat)
                    values (?, ?, ?, ?, '0000201', '0000001', 2, sysdate)", strRecipeID, strHjalririaID, strPatientID, strRecipeID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientpwmrecipede (outpatrecipedeid_chr, outpatrecipeid_chr, hjalririaid_chr, rowno_chr, itemid_chr, itemname_vchr, tolqty_dec, tolprice_mny)
                    values (?, ?, ?, '1', 'T45W', '网上处方药', 2, 3.5)", strRecipeID, strRecipeID, strHjalririaID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_web_orderinfo (orderno_vchr, hjalririaid_vchr, type_int, paytime_dat, totalmoney_dec, outpatientrecipelist_vchr, wxtransactionid_vchr)
                    values (?, ?, 1, sysdate, 3.5, ?, ?)", strOrderNo, strHjalririaID, "X1," + strRecipeID, strOrderNo);

                jalmeDor.Opd.Pharmacy.Gui.clsDcl_OPMedStoreWin objDomain = new jalmeDor.Opd.Pharmacy.Gui.clsDcl_OPMedStoreWin();
                string strBegin = DateTime.Now.AddMinutes(-5).ToString("yyyy-MM-dd HH:mm:ss"), strEnd = DateTime.Now.AddMinutes(5).ToString("yyyy-MM-dd HH:mm:ss");
                DataTable dtbOnline;
                Assert.True(objDomain.m_lngGetOnlineChargeData(strBegin, strEnd, "bankcardno", strCardID, out dtbOnline) > 0);
                Assert.Equal(strOrderNo, dtbOnline.Rows.Cast<DataRow>().Single()["orderno_vchr"].ToString());
                objDomain.m_lngGetOnlineChargeData(strBegin, strEnd, "name", "不是此人", out dtbOnline);
                Assert.Equal(0, dtbOnline.Rows.Count);

                DataTable dtbRecipe, dtbDiag, dtbFee;
                objDomain.m_lngGetOnlineChargeDetail("", strRecipeID, out dtbRecipe, out dtbDiag, out dtbFee);
                Assert.Equal("网上处方", dtbRecipe.Rows[0]["patientname"].ToString());
                Assert.Equal("上呼吸道感染", dtbDiag.Rows.Cast<DataRow>().Single()["diag_vchr"].ToString());
                Assert.Equal(3.5m, Convert.ToDecimal(dtbFee.Rows.Cast<DataRow>().Single()["tolprice_mny"]));

                // the waybill is kept with the recipe; a second one replaces it
                Assert.True(objDomain.m_lngSaveExpressInfo("SF", "SF0001", strRecipeID) > 0);
                Assert.True(objDomain.m_lngSaveExpressInfo("SF", "SF0002", strRecipeID) > 0);
                objDomain.m_lngGetOnlineChargeData(strBegin, strEnd, "rxno", strRecipeID, out dtbOnline);
                Assert.Equal("SF0002", dtbOnline.Rows.Cast<DataRow>().Single()["expressno_vchr"].ToString());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_recipeexpress where outpatrecipeid_chr = ?", strRecipeID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_web_orderinfo where orderno_vchr = ?", strOrderNo);
                s_mthDeletePatient(strPatientID);
            }
        }

        [Fact]
        public void InjuryCardIsFoundAuditedAsReportedAndExportedAndFeverVisitsAreThoseAboveTheTemperature()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "发热伤害");
            string strInjuryID = "I" + strCardID;
            try
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_injury_card_his (id_card, hjalririaid_chr, status_int, nm_case, num_age, nm_street, note_diagnose, createid, nm_create, tm_create)
                    values (?, ?, 0, '发热伤害', '35岁', '东风路1号', '左前臂擦伤', '0000001', '系统管理员', sysdate)", strInjuryID, strHjalririaID);
                var objSelect = clsServiceProxyFactory.Create<jalmeDor.Opd.Doctor.Rpt.Gui.Inf_clsProductDamageSelect_Svc>();
                string strToday = DateTime.Now.ToShortDateString();
                DataTable dtbCard;
                Assert.True(objSelect.m_lngQueryInjuryCard(strToday, strToday, "", "0000001", "东风路", 30, 40, "发热伤害", strHjalririaID, out dtbCard) > 0);
                Assert.Equal("系统管理员", dtbCard.Rows.Cast<DataRow>().Single()["lastname_vchr"].ToString());
                objSelect.m_lngQueryInjuryCard(strToday, strToday, "", "", "", 40, 50, "发热伤害", strHjalririaID, out dtbCard);
                Assert.Equal(0, dtbCard.Rows.Count);
                DataTable dtbUnreported;
                objSelect.m_lngQueryUnReportInjury(strToday, strToday, "发热伤害", "", strHjalririaID, out dtbUnreported);
                Assert.Equal(1, dtbUnreported.Rows.Count);

                // 审核上报: the card read into its VO is marked reported by the auditor and leaves the unreported list
                clsINJURY_CARD_HISVO objCard;
                objSelect.m_lngQuerySingleRecordByCardIDToVO(strInjuryID, true, strHjalririaID, out objCard);
                Assert.Equal("左前臂擦伤", objCard.m_strNOTE_DIAGNOSE);
                objCard.m_strUPDATEID = objCard.m_strAUDITID = "0000001";
                objCard.m_strNM_UPDATE = "系统管理员";
                Assert.True(clsServiceProxyFactory.Create<jalmeDor.Opd.Doctor.Rpt.Gui.Inf_clsProductDamage_Svc>().m_lngUpdateInfo(objCard, 1, strHjalririaID) > 0);
                objSelect.m_lngQueryUnReportInjury(strToday, strToday, "发热伤害", "", strHjalririaID, out dtbUnreported);
                Assert.Equal(0, dtbUnreported.Rows.Count);
                DataTable dtbExport;
                objSelect.m_lngQueryExportDataByIDCard(strInjuryID + ",NONE", strHjalririaID, out dtbExport);
                Assert.Equal(51, dtbExport.Columns.Count);
                Assert.Equal("1", dtbExport.Rows.Cast<DataRow>().Single()["dd_audit"].ToString());

                // 发热门诊: of the patient's two visits only the 38.5 one is at or above 37.3, with its recipe line
                foreach (string strTemperature in new[] { "38.5", "36.6" })
                {
                    jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientcasehis (casehisid_chr, hjalririaid_chr, patientid_chr, temperature_chr, recorddate_dat) values (?, ?, ?, ?, sysdate)",
                        "F" + strTemperature + strCardID, strHjalririaID, strPatientID, strTemperature);
                }
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientrecipe (outpatrecipeid_chr, hjalririaid_chr, patientid_chr, casehisid_chr, pstauts_int, recorddate_dat)
                    values (?, ?, ?, ?, 2, sysdate)", "F" + strCardID, strHjalririaID, strPatientID, "F38.5" + strCardID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_outpatientpwmrecipede (outpatrecipedeid_chr, outpatrecipeid_chr, hjalririaid_chr, itemid_chr, itemname_vchr)
                    values (?, ?, ?, 'T45F', '退热药')", "F" + strCardID, "F" + strCardID, strHjalririaID);
                var lstFormat = new System.Collections.Generic.List<string[]> { new[] { "and b.patientcardid_chr  like ? ", "%" + strCardID + "%" } };
                string strFrom = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00", strTo = DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";
                DataTable dtbFever, dtbFeverRecipe;
                objSelect.m_lngFeverPatient(strFrom, strTo, strHjalririaID, "H1", "测试医院", lstFormat, 37.3, out dtbFever);
                Assert.Equal("38.5", dtbFever.Rows.Cast<DataRow>().Single()["temperature_chr"].ToString());
                objSelect.m_lngFeverPatientCF(strFrom, strTo, strHjalririaID, "H1", "测试医院", lstFormat, 37.3, out dtbFeverRecipe);
                Assert.Equal("退热药", dtbFeverRecipe.Rows.Cast<DataRow>().Single()["p7806"].ToString());
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_injury_card_his where id_card = ?", strInjuryID);
                s_mthDeletePatient(strPatientID);
            }
        }

        [Fact]
        public void AdverseReactionCardIsFoundWithItsMedicineByThePatientsCardAndAuditedOnce()
        {
            s_mthLoginAsAdmin();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strCardID = s_strNewCardID();
            string strPatientID = s_strAddPatient(strCardID, "不良反应");
            string strSeqID = "B" + strCardID;
            try
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_medbadnesscard (seqid_vchr, hjalririaid_chr, patientid_vchr, patientname_vchr, level_int, badnessname_vchr, badness_bgdate_dat, auditingstatus_int)
                    values (?, ?, ?, '不良反应', 2, '皮疹', sysdate, 0)", strSeqID, strHjalririaID, strPatientID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute(@"insert into t_opr_medbadnesscardmed (seqid_vchr, rowno_int, hjalririaid_chr, type_int, itemid_vchr, itemname_vchr, dosage_dec)
                    values (?, 1, ?, 1, 'T45B', '阿莫西林胶囊', 0.5)", strSeqID, strHjalririaID);
                var objSvc = clsServiceProxyFactory.Create<jalmeDor.Opd.Doctor.Rpt.Gui.Inf_clsMedBadnessCardSvc>();
                System.Collections.Generic.List<clsMedBadnessCardVO> lstCard;
                Assert.True(objSvc.m_lngQueryMedbadnessCard(DateTime.Today, DateTime.Today.AddDays(1), strCardID, 0, strHjalririaID, out lstCard) > 0);
                clsMedBadnessCardVO objCard = lstCard.Single();
                Assert.Equal(2, objCard.m_intLevel);
                Assert.Equal("皮疹", objCard.m_strBadnessName);
                Assert.Equal(0.5m, objCard.m_lstBadnessMed.Single().m_decDosage);

                // audited as passed: no longer among the unaudited, found among the passed with its auditor
                Assert.True(objSvc.m_lngAuditingMedbadnessCard(strSeqID, 1, "0000001", "系统管理员", strHjalririaID) > 0);
                objSvc.m_lngQueryMedbadnessCard(DateTime.Today, DateTime.Today.AddDays(1), strCardID, 0, strHjalririaID, out lstCard);
                Assert.Empty(lstCard);
                objSvc.m_lngQueryMedbadnessCard(DateTime.Today, DateTime.Today.AddDays(1), strCardID, 1, strHjalririaID, out lstCard);
                Assert.Equal("系统管理员", lstCard.Single().m_strAuditingEmpName);

                // the card's pickers: the medicine by its name, and usages by code
                System.Collections.Generic.List<clsMedBadnessCardMedVO> lstMed;
                objSvc.m_lngMedBadnessCard_MedQuery("阿莫西林", strHjalririaID, out lstMed);
                Assert.NotEmpty(lstMed);
                System.Collections.Generic.List<clsUsageType_VO> lstUsage;
                Assert.True(objSvc.m_lngMedBadnessCard_MedUsageQuery(lstMed[0].m_strItemId, "", strHjalririaID, out lstUsage) > 0);
            }
            finally
            {
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_medbadnesscardmed where seqid_vchr = ?", strSeqID);
                jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngExecute("delete from t_opr_medbadnesscard where seqid_vchr = ?", strSeqID);
                s_mthDeletePatient(strPatientID);
            }
        }
    }
}
