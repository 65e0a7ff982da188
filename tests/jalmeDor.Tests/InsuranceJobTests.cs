using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.SDJNYB.Gui;
using jalmeDor.Ins.SDJNYB.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ins.ZENVIVAN.Gui;
using jalmeDor.Ins.ZENVIVAN.Gui.Models;
using jalmeDor.Inv.Manage.Gui;
using jalmeDor.Opd.ValueObject;
using Xunit;

namespace jalmeDor.Tests
{
    /// <summary>
    /// Jobs of the insurance interfaces and invoice management (parts 177-203) through their domain classes and the middle tier.
    /// </summary>
    [Collection("GlobalLogin")]
    public class InsuranceJobTests
    {
        private static void s_mthLoginAsAdmin()
        {
            string strHjalririaID;
            jalmeDor.Base.Global.Info.clsGlobalValueTool objTool = new jalmeDor.Base.Global.Info.clsGlobalValueTool();
            objTool.m_mthInitGlobalEmployee("admin", "123", out strHjalririaID);
            objTool.m_mthInitGlobalHjalriria(strHjalririaID);
        }

        /// <summary>A run's own invoice prefix, so that its ranges meet no other run's rows.</summary>
        private static string s_strPrefix()
        {
            return "T" + (DateTime.Now.Ticks % 100000000).ToString("D8");
        }

        [Fact]
        public void InvoiceRangeIssuedToCashierIsListedAndCancelled()
        {
            s_mthLoginAsAdmin();
            string strPrefix = s_strPrefix();
            clsDcl_InvoiceManage objManage = new clsDcl_InvoiceManage();
            clsT_opr_opinvoiceman_VO objRange = new clsT_opr_opinvoiceman_VO();
            objRange.m_strINVOICENOFROM_VCHR = strPrefix + "001";
            objRange.m_strINVOICENOTO_VCHR = strPrefix + "100";
            objRange.m_strAPPUSERID_CHR = "0000001";
            objRange.m_strOPERATORID_CHR = "0000001";
            objRange.m_intType = 1;
            string strAppId;
            Assert.True(objManage.m_lngDoAddNewT_opr_opinvoiceman(objRange, out strAppId) > 0);

            clsT_opr_opinvoiceman_VO[] objRanges;
            Assert.True(objManage.m_lngGetApplyInvoice(DateTime.Today.ToString("yyyy-MM-dd"), DateTime.Today.ToString("yyyy-MM-dd"), "0000001", 1, out objRanges) > 0);
            clsT_opr_opinvoiceman_VO objRead = objRanges.Single(objVO => objVO.m_strAPPID_CHR == strAppId);
            Assert.Equal(strPrefix + "100", objRead.m_strINVOICENOTO_VCHR);
            Assert.Equal("系统管理员", objRead.m_strAPPUSERNAME_CHR);
            Assert.Equal(1, objRead.m_intSTATUS_INT);
            bool blnUsed;
            Assert.True(objManage.m_lngCheckInvoiceNOIsUsed(strPrefix + "001", strPrefix + "100", out blnUsed) > 0);
            Assert.False(blnUsed);

            objRead.m_intSTATUS_INT = 0;
            objRead.m_strCANCELUSERID_CHR = "0000001";
            Assert.True(objManage.m_lngModifyT_opr_opinvoiceman(objRead) > 0);
            Assert.True(objManage.m_lngGetApplyInvoice("", "", "0000001", 1, out objRanges) > 0);
            objRead = objRanges.Single(objVO => objVO.m_strAPPID_CHR == strAppId);
            Assert.Equal(0, objRead.m_intSTATUS_INT);
            Assert.False(string.IsNullOrEmpty(objRead.m_strCANCEL_DAT));
        }

        [Fact]
        public void InvoiceRangeHeldByAnotherCashierCountsAsUsed()
        {
            s_mthLoginAsAdmin();
            string strPrefix = s_strPrefix();
            // The _gy screen's domain class is internal to its part; its services are reached as it reaches them.
            Inf_clsSvc_InvoiceManage_Query_gy objQuery = clsServiceProxyFactory.Create<Inf_clsSvc_InvoiceManage_Query_gy>();
            string strEmpId, strEmpName;
            objQuery.m_lngGetEmployeeByNO(null, "mz01", "0000001", out strEmpId, out strEmpName);
            Assert.Equal("0000301", strEmpId);
            // 操作内容 1: 门诊收费发票
            Assert.True(clsServiceProxyFactory.Create<Inf_clsSvc_InvoiceManage_Update_gy>().m_lngDoAddNewT_opr_opinvoiceman(null, "mz01", strEmpId, strEmpName, strPrefix + "200", strPrefix + "299", 1, "0000001") > 0);

            DataTable dtbRanges;
            objQuery.m_lngGetApplyInvoice(null, "mz", strEmpId, "0000001", out dtbRanges);
            DataRow drRange = dtbRanges.Rows.Cast<DataRow>().Single(dr => dr[3].ToString() == strPrefix + "200");
            Assert.Equal("1", drRange[5].ToString());
            objQuery.m_lngGetApplyInvoice(null, "zy", strEmpId, "0000001", out dtbRanges);
            Assert.DoesNotContain(dtbRanges.Rows.Cast<DataRow>(), dr => dr[3].ToString() == strPrefix + "200");

            bool blnUsed;
            Assert.True(objQuery.m_lngCheckInvoiceNOIsUsed(null, "0000001", "mz", strPrefix + "250", strPrefix + "350", "0000001", out blnUsed) > 0);
            Assert.True(blnUsed);
            Assert.True(objQuery.m_lngCheckInvoiceNOIsUsed(null, "0000001", "mz", strPrefix + "300", strPrefix + "399", "0000001", out blnUsed) > 0);
            Assert.False(blnUsed);
            Assert.True(objQuery.m_lngCheckInvoiceNOIsUsed(null, "0000001", "zy", strPrefix + "250", strPrefix + "350", "0000001", out blnUsed) > 0);
            Assert.False(blnUsed);
        }

        [Fact]
        public void SdjnybChargeItemIsListedAsMatchedOnceUploaded()
        {
            s_mthLoginAsAdmin();
            string strItemId = s_strPrefix();
            clsParameterSqlTool.s_lngExecute("insert into t_bse_chargeitem (itemid_chr, hjalririaid_chr, itemname_vchr, itemcode_vchr, itemprice_mny, packqty_dec, ifstop_int) values (?, '0000001', ?, ?, 3, 1, 0)",
                                             strItemId, "对照项" + strItemId, strItemId);
            try
            {
                clsDcl_Common objDomain = new clsDcl_Common();
                List<string> lstCat = new List<string>(new string[] { "-1" });
                DataTable dtItems;
                objDomain.m_mthFindBaseChargeItem(lstCat, strItemId, 2, out dtItems);
                Assert.Single(dtItems.Rows);
                Assert.True(objDomain.m_lngSaveMatchItem(1, strItemId) > 0);
                objDomain.m_mthFindBaseChargeItem(lstCat, strItemId, 2, out dtItems);
                Assert.Empty(dtItems.Rows);
                objDomain.m_mthFindBaseChargeItem(lstCat, strItemId, 1, out dtItems);
                Assert.Equal(strItemId, dtItems.Rows[0]["itemid_chr"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_bse_chargeitem where itemid_chr = ?", strItemId);
                clsParameterSqlTool.s_lngExecute("delete from t_ins_sdjnyb_itemmatch where itemid_chr = ?", strItemId);
            }
        }

        [Fact]
        public void SdjnybSelfPayRatiosAreKeptPerItemAndReadForTheStayDates()
        {
            s_mthLoginAsAdmin();
            string strItem = s_strPrefix();
            clsDcl_Common objDomain = new clsDcl_Common();
            List<clsSDSelfPaymentRatio_VO> lstRatio = new List<clsSDSelfPaymentRatio_VO>();
            // 2 市医保住院目录: one ratio still valid, one that ended last year
            lstRatio.Add(new clsSDSelfPaymentRatio_VO { yyxmbm = strItem, yyxmmc = "甲", SelfPayRatio = 0.1, StartDate = DateTime.Today.AddYears(-1), EndDate = DateTime.MaxValue, UpdateTime = DateTime.Now, type = "2", hjalririaid_chr = "0000001" });
            lstRatio.Add(new clsSDSelfPaymentRatio_VO { yyxmbm = strItem, yyxmmc = "甲", SelfPayRatio = 0.3, StartDate = DateTime.Today.AddYears(-3), EndDate = DateTime.Today.AddYears(-2), UpdateTime = DateTime.Now, type = "2", hjalririaid_chr = "0000001" });
            Assert.True(objDomain.m_lngSaveSDSelfPaymentRatio(lstRatio) > 0);
            // the next download replaces the item's ratio that starts on the same day
            lstRatio[0].SelfPayRatio = 0.2;
            Assert.True(objDomain.m_lngSaveSDSelfPaymentRatio(lstRatio.GetRange(0, 1)) > 0);

            DataTable dtRatio;
            objDomain.m_lngGetSelfPaymentRatio(2, "", DateTime.Today.AddDays(-3), DateTime.Today, out dtRatio);
            DataRow[] drItem = dtRatio.Select("yyxmbm = '" + strItem + "'");
            Assert.Single(drItem);
            Assert.Equal(0.2m, Convert.ToDecimal(drItem[0]["zfbl"]));
            objDomain.m_lngGetSelfPaymentRatio(0, "", DateTime.Today.AddDays(-3), DateTime.Today, out dtRatio);
            Assert.Empty(dtRatio.Select("yyxmbm = '" + strItem + "'"));
            clsParameterSqlTool.s_lngExecute("delete from t_ins_sdjnyb_selfpayratio where yyxmbm = ?", strItem);
        }

        [Fact]
        public void SdjnybAdmissionIsReadBackUntilItIsCancelled()
        {
            s_mthLoginAsAdmin();
            string strRegisterId = s_strPrefix();
            clsDcl_Common objDomain = new clsDcl_Common();
            save_zydj_vo objInput = new save_zydj_vo { p_blh = strRegisterId, p_grbh = "G" + strRegisterId, p_xm = "张三", p_yltclb = "21", p_xzbz = "C", p_rqlb = "A" };
            save_zydj_res objReply = new save_zydj_res { zylsh = "Z" + strRegisterId, ryzd = "肺炎" };
            Assert.True(objDomain.m_lngSaveRegistrd_SD(strRegisterId, objInput, objReply, new UserSettlementData { sbjgbh = "370100" }) > 0);

            DataTable dtRegister;
            objDomain.m_lngGetYBRegister(strRegisterId, out dtRegister);
            Assert.Equal("Z" + strRegisterId, dtRegister.Rows[0]["zylsh"].ToString());
            Assert.Equal("1", dtRegister.Rows[0]["status"].ToString());
            Assert.Equal("A", dtRegister.Rows[0]["p_rqlb"].ToString());

            Assert.True(objDomain.m_lngUndoRegistrd_SD(0, strRegisterId, "Z" + strRegisterId) > 0);
            objDomain.m_lngGetYBRegister(strRegisterId, out dtRegister);
            Assert.Empty(dtRegister.Rows);
        }

        [Fact]
        public void RenleraCardIdentityIsReadUntilCancelled()
        {
            s_mthLoginAsAdmin();
            string strPatientId = s_strPrefix();
            jalmeDor.Ins.RENLERA.Gui.DomainController.clsDcl_InsCommon objDomain = new jalmeDor.Ins.RENLERA.Gui.DomainController.clsDcl_InsCommon();
            clsSDJNMZ_patient objCard = new clsSDJNMZ_patient { vylzbh = "Y" + strPatientId, PatientName = "李四", vxzbz = "C", Ye = "12.50" };
            string strSeq;
            Assert.True(objDomain.m_lngSaveYbInfoOfMz(strPatientId, objCard, "0000001", out strSeq) > 0);

            clsSDJNMZ_patient objRead;
            objDomain.m_lngGetYBCardInfoByPatientId(strPatientId, "0000001", out objRead);
            Assert.Equal(strSeq, objRead.seq);
            Assert.Equal("Y" + strPatientId, objRead.vylzbh);

            Assert.True(objDomain.m_lngCancelYBInfo(strSeq, "0000001") > 0);
            objDomain.m_lngGetYBCardInfoByPatientId(strPatientId, "0000001", out objRead);
            Assert.Null(objRead);
        }

        [Fact]
        public void VelvolixAdmissionIsReadBackUntilCancelled()
        {
            s_mthLoginAsAdmin();
            string strRegisterId = s_strPrefix();
            jalmeDor.Ins.VELVOLIX.clsDcl_YB objDomain = new jalmeDor.Ins.VELVOLIX.clsDcl_YB();
            clsDGZydj_VO objReg = new clsDGZydj_VO { ZYH = "Z" + strRegisterId, GMSFHM = "440000199001010011", XM = "王五", ZYKS = "0301", CWH = "12", XZLB = "1" };
            Assert.True(objDomain.m_lngSaveYBZYRegInfo(strRegisterId, "J" + strRegisterId, objReg) > 0);

            DataTable dtReg;
            objDomain.m_lngGetZYYBRegister(strRegisterId, out dtReg);
            Assert.Equal("Z" + strRegisterId, dtReg.Rows[0]["inpatientid_chr"].ToString());
            Assert.Equal("0301", dtReg.Rows[0]["insdeptcode_vchr"].ToString());
            Assert.Equal("12", dtReg.Rows[0]["bed_no"].ToString());

            Assert.True(objDomain.m_lngUpdateYBRegisterStatusZY(strRegisterId, "-1", "", "J" + strRegisterId) > 0);
            objDomain.m_lngGetZYYBRegister(strRegisterId, out dtReg);
            Assert.Empty(dtReg.Rows);
        }

        [Fact]
        public void VelvolixFrontSheetItemShowsItsMatchedElementUntilCancelled()
        {
            s_mthLoginAsAdmin();
            string strType = s_strPrefix();
            clsParameterSqlTool.s_lngExecute("insert into t_ins_dgcs_basydic (code_vchr, dec_vchr, casetype_chr) values ('XB', '性别', ?)", strType);
            try
            {
                jalmeDor.Ins.VELVOLIX.clsDcl_YB objDomain = new jalmeDor.Ins.VELVOLIX.clsDcl_YB();
                Assert.True(objDomain.m_lngSaveCorrespondingItemPub(strType, "XB", "E_SEX") > 0);
                DataTable dtDic;
                objDomain.m_lngGetMedicalRecordAllBASYdic("", strType, out dtDic);
                Assert.Equal("E_SEX", dtDic.Rows[0]["detail"].ToString());
                Assert.True(objDomain.m_lngCancelCorrespondingItemPub(strType, "XB") > 0);
                objDomain.m_lngGetMedicalRecordAllBASYdic("", strType, out dtDic);
                Assert.Equal("", dtDic.Rows[0]["detail"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ins_dgcs_basydic where casetype_chr = ?", strType);
            }
        }

        [Fact]
        public void ZenvivanAdmissionDischargeAndSettlementAreReadBack()
        {
            s_mthLoginAsAdmin();
            string strRegisterId = s_strPrefix();
            jalmeDor.Ins.ZENVIVAN.Gui.clsDcl_ZENVIVANDomain objDomain = new jalmeDor.Ins.ZENVIVAN.Gui.clsDcl_ZENVIVANDomain();
            // 医保中心的入院登记应答(0212)
            DataTable dtReply = new DataTable();
            dtReply.Columns.Add("ykc700");
            dtReply.Columns.Add("aac003");
            dtReply.Columns.Add("aab301");
            dtReply.Rows.Add("K" + strRegisterId, "赵六", "210100");
            Assert.True(objDomain.m_lngSaveTheRegistration("沈阳市", "0301", "肺炎", "1", "内科", dtReply, strRegisterId) > 0);
            DataTable dtReg;
            objDomain.m_lngYBRegInfoByRegisterId(strRegisterId, out dtReg);
            Assert.Equal("K" + strRegisterId, dtReg.Rows[0]["YKC700"].ToString());
            Assert.Equal("0", dtReg.Rows[0]["DISCHARGTYPE"].ToString());

            Assert.True(objDomain.m_lngYBCYReg(strRegisterId, "T" + strRegisterId, "0301", "肺炎", "J18.9") > 0);
            objDomain.m_lngYBRegInfoByRegisterId(strRegisterId, out dtReg);
            Assert.Equal("1", dtReg.Rows[0]["DISCHARGTYPE"].ToString());
            Assert.Equal("T" + strRegisterId, dtReg.Rows[0]["OUTHJALRIRIA"].ToString());

            // 结算应答(0304)的各列随结算读回, 撤销后不再读到
            DataTable dtPay = new DataTable();
            foreach (string strColumn in new string[] { "aaz216", "akb067", "akc264", "transid" })
                dtPay.Columns.Add(strColumn);
            dtPay.Rows.Add("S" + strRegisterId, "230.50", "1000.00", "P" + strRegisterId);
            Assert.True(objDomain.m_lngSaveYBCharge(strRegisterId, "F" + strRegisterId, dtPay) > 0);
            DataTable dtCharge;
            objDomain.m_lngSelectYBCharge(strRegisterId, out dtCharge);
            Assert.Equal("230.50", dtCharge.Rows[0]["akb067"].ToString());
            Assert.Equal("P" + strRegisterId, dtCharge.Rows[0]["TRANSID"].ToString());
            Assert.True(objDomain.m_lngUpdateYBCharge(strRegisterId) > 0);
            objDomain.m_lngSelectYBCharge(strRegisterId, out dtCharge);
            Assert.Empty(dtCharge.Rows);
        }

        [Fact]
        public void ZenvivanSettlementIsListedForTheScorePayUploadWithWhatItReads()
        {
            s_mthLoginAsAdmin();
            string strRegisterId = s_strPrefix();
            jalmeDor.Ins.ZENVIVAN.Gui.clsDcl_ZENVIVANDomain objDomain = new jalmeDor.Ins.ZENVIVAN.Gui.clsDcl_ZENVIVANDomain();
            DataTable dtReply = new DataTable();
            dtReply.Columns.Add("ykc700");
            dtReply.Columns.Add("aac003");
            dtReply.Columns.Add("aab301");
            dtReply.Rows.Add("K" + strRegisterId, "孙八", "210100");
            Assert.True(objDomain.m_lngSaveTheRegistration("沈阳市", "0301", "肺炎", "1", "内科", dtReply, strRegisterId) > 0);
            DataTable dtPay = new DataTable();
            foreach (string strColumn in new string[] { "aaz216", "akb067", "akc264", "transid" })
                dtPay.Columns.Add(strColumn);
            dtPay.Rows.Add("S" + strRegisterId, "300.00", "860.00", "P" + strRegisterId);
            Assert.True(objDomain.m_lngSaveYBCharge(strRegisterId, "F" + strRegisterId, dtPay) > 0);
            try
            {
                // 分值付费数据上传 (1982) 结算清单: today's settlements, with the doctor, admission and patient columns its upload reads
                string strToday = DateTime.Now.ToString("yyyy-MM-dd");
                DataTable dtList;
                new jalmeDor.Ins.ZENVIVAN.Gui.clsDcl_SunShineMedPay().m_lngGetIpdChargeByDate(strToday, strToday, out dtList, "0");
                DataRow[] drMine = dtList.Select("zlkh = '" + strRegisterId + "'");
                Assert.Single(drMine);
                Assert.Equal("F" + strRegisterId, drMine[0]["fph"].ToString());
                Assert.Equal("0", drMine[0]["scbz"].ToString());
                foreach (string strColumn in new string[] { "yisheng", "jzrq", "ryzd", "lastname", "sex", "birth_dat", "IDCARD_CHR", "CONTACTPERSONPHONE_VCHR" })
                    Assert.True(dtList.Columns.Contains(strColumn), strColumn);
                Assert.NotEqual(string.Empty, drMine[0]["jzrq"].ToString());
                Assert.Equal("孙八", drMine[0]["lastname"].ToString());
            }
            finally
            {
                objDomain.m_lngUpdateYBCharge(strRegisterId);
            }
        }

        [Fact]
        public void SynevanCivilServantIsListedWithItsAccumulatedAmountUntilDeleted()
        {
            s_mthLoginAsAdmin();
            string strSFZH = "GWJ" + s_strPrefix();
            jalmeDor.Ins.SYNEVAN.Gui.clsDcl_GWJ objDomain = new jalmeDor.Ins.SYNEVAN.Gui.clsDcl_GWJ();
            jalmeDor.Ins.ValueObject.clsInsSYNEVANPerson_VO objPerson = new jalmeDor.Ins.ValueObject.clsInsSYNEVANPerson_VO();
            objPerson.GMSFHM = strSFZH;
            objPerson.XM = "周九";
            objPerson.XB = "男";
            objPerson.DWMC = "市财政局";
            objPerson.zglb = 1;
            Assert.True(objDomain.m_lngAddPerson(objPerson) > 0);
            try
            {
                // 公务员登记查询 (1967): 按身份证号查询, 修改累计金额
                DataTable dtList;
                objDomain.m_lngGetPersonList("", "", 0, strSFZH, out dtList);
                Assert.Single(dtList.Rows);
                Assert.Equal("周九", dtList.Rows[0]["XM"].ToString());
                Assert.True(objDomain.m_lngUpdateLJJE(strSFZH, 120.5m) > 0);
                objDomain.m_lngGetPersonList("", "", 0, strSFZH, out dtList);
                Assert.Equal(120.5m, Convert.ToDecimal(dtList.Rows[0]["LJJE"]));
            }
            finally
            {
                objDomain.m_lngDelPerson(strSFZH);
            }
            DataTable dtAfter;
            objDomain.m_lngGetPersonList("", "", 0, strSFZH, out dtAfter);
            Assert.Empty(dtAfter.Rows);
        }

        [Fact]
        public void SynevanDiscountPersonIsListedByIdCardUntilDeleted()
        {
            s_mthLoginAsAdmin();
            string strSFZH = "YH" + s_strPrefix();
            jalmeDor.Ins.SYNEVAN.Gui.clsDcl_YH objDomain = new jalmeDor.Ins.SYNEVAN.Gui.clsDcl_YH();
            // 优惠人员登记查询 (1968): 新增 saves the person, 查询 by 身份证号 (search type 0) lists it
            jalmeDor.Ins.ValueObject.clsInsZJSYPerson_VO objPerson = new jalmeDor.Ins.ValueObject.clsInsZJSYPerson_VO();
            objPerson.IDCARD_CHR = strSFZH;
            objPerson.NAME_VCHR = "吴三七";
            objPerson.DWMC_VCHR = "市税务局";
            Assert.True(objDomain.m_lngAddYHPerson(objPerson) > 0);
            try
            {
                DataTable dtList;
                objDomain.m_lngGetYHPersonList("", "", 0, strSFZH, out dtList);
                Assert.Equal("吴三七", dtList.Rows.Cast<DataRow>().Single()["name_vchr"].ToString());
            }
            finally
            {
                objDomain.m_lngDelYHPerson(strSFZH);
            }
            DataTable dtAfter;
            objDomain.m_lngGetYHPersonList("", "", 0, strSFZH, out dtAfter);
            Assert.Empty(dtAfter.Rows);
        }

        [Fact]
        public void Pj3OutpatientChargeIsListedInTheChargeLogWithItsItems()
        {
            s_mthLoginAsAdmin();
            string strRecipe = "R" + s_strPrefix();
            jalmeDor.Ins.GZYB.clsDcl_InsGZYB objDomain = new jalmeDor.Ins.GZYB.clsDcl_InsGZYB();
            clsGZPJ3MZCharge_VO objCharge = new clsGZPJ3MZCharge_VO { m_strRecipeID = strRecipe, m_strBizType = "11", m_strTreatmentType = "11", m_strOPType = "1",
                m_strOPUserNo = "admin", m_strPatientName = "吴三七", m_datOPDate = DateTime.Now, m_decAllAmount = 88.5m };
            List<clsGZPJ3MZChargeDetail_VO> lstItems = new List<clsGZPJ3MZChargeDetail_VO> {
                new clsGZPJ3MZChargeDetail_VO { m_strItemCode = "0000101", m_strItemName = "阿莫西林胶囊", m_decPrice = 0.5m, m_decQty = 24, m_decTotal = 12 } };
            Assert.True(objDomain.m_lngSavePJ3MZChargeInfo(objCharge, lstItems, "0000001") > 0);
            try
            {
                // PJ3医保收费日志 (1972): 处方号 and 操作日期 list the charge, a row's click lists its items
                DataTable dtCharge, dtItems;
                Assert.True(objDomain.m_lngGetPJ3MZChargeInfo(new clsGZPJ3MZCharge_VO { m_strRecipeID = strRecipe }, DateTime.Today, DateTime.Today.AddDays(1), "0000001", out dtCharge) > 0);
                DataRow drCharge = dtCharge.Rows.Cast<DataRow>().Single();
                Assert.Equal("收费", drCharge["optypename_chr"].ToString());
                Assert.Equal("普通门诊", drCharge["biztypename_vchr"].ToString());
                objDomain.m_lngGetPJ3MZChargeItem(drCharge["chargeid_seq"].ToString(), "0000001", out dtItems);
                Assert.Equal("阿莫西林胶囊", dtItems.Rows.Cast<DataRow>().Single()["itemname_chr"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_gzpj3mzchargeitem where chargeid_seq in (select chargeid_seq from t_opr_bih_gzpj3mzchargeinfo where recipeid_chr = ?)", strRecipe);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_gzpj3mzchargeinfo where recipeid_chr = ?", strRecipe);
            }
        }

        [Fact]
        public void GallarelInterfaceDictionaryGivesTheCodeAndNameItsListsBind()
        {
            s_mthLoginAsAdmin();
            string strGroup = "G" + s_strPrefix().Substring(3);
            clsParameterSqlTool.s_lngExecute("insert into t_ins_coderelationship (id_chr, groupid_chr, code_chr, codename_vchr, type_chr, hjalririaid_chr) values (?, ?, '310', '城镇职工基本医疗', 'aae140', '0000001')", strGroup, strGroup);
            try
            {
                // 医保业务信息查询 (1923) and 医疗费用疑点申诉 (1924) bind code_vchr/name_vchr of group 022 ServiceType and aae140
                DataTable dtDic;
                new jalmeDor.Ins.GALLAREL.Gui.clsDcl_InsMain().m_lngGetInterfaceDic(strGroup, "aae140", out dtDic);
                DataRow drDic = dtDic.Rows.Cast<DataRow>().Single();
                Assert.Equal("310", drDic["code_vchr"].ToString());
                Assert.Equal("城镇职工基本医疗", drDic["name_vchr"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ins_coderelationship where groupid_chr = ?", strGroup);
            }
        }

        [Fact]
        public void ZenvivanRegistrationIsFoundForItsInpatientNumberWithoutADistrictSetting()
        {
            s_mthLoginAsAdmin();
            string strId = s_strPrefix();
            clsParameterSqlTool.s_lngExecute("insert into t_ins_sydyb_register (registerid_chr, ykc700, hjalririaid_chr, inpatientid_chr, aac003, status_int) values (?, ?, '0000001', ?, '张三', 1)",
                strId, "Y" + strId, "Z" + strId);
            try
            {
                // 沈阳医保信息查询 (1980) 0701: the registration of the 住院号 in the setting's 统筹区 (empty here, as a new installation has it)
                DataTable dtReg;
                new jalmeDor.Ins.ZENVIVAN.Gui.clsDcl_ZENVIVANDomain().m_lngGet0701ByInpatientId("Z" + strId, "", out dtReg);
                Assert.Equal("Y" + strId, dtReg.Rows.Cast<DataRow>().Single()["ykc700"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ins_sydyb_register where registerid_chr = ?", strId);
            }
        }

        [Fact]
        public void GdsbaUploadListNamesTheColumnsOfItsGridAndDropsUploadedStays()
        {
            s_mthLoginAsAdmin();
            string strRegisterId = s_strPrefix();
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, inpatientid_chr, patientid_chr, deptid_chr, inpatient_dat, inpatientcount_int, status_int)
                                               select ?, hjalririaid_chr, ?, patientid_chr, deptid_chr, ?, 1, 1 from t_opr_bih_register where registerid_chr = '000000000101'",
                strRegisterId, "ZY" + strRegisterId, new DateTime(2026, 3, 2, 9, 30, 0));
            try
            {
                // 病案信息上传 (1930): its 住院号/姓名 columns bind "住院号"/"姓名"; 未上传 (0) lists the stay until it is marked uploaded
                jalmeDor.Ins.GDSBA.Gui.clsDcl_Medical objDomain = new jalmeDor.Ins.GDSBA.Gui.clsDcl_Medical();
                Func<string, DataTable> list = strStatus =>
                {
                    DataTable dt;
                    objDomain.m_lngGetMedicalRecordUploadList("BASY", "", "2026-03-02 00:00:00", "2026-03-02 23:59:59", "ZY" + strRegisterId, strStatus, out dt);
                    return dt;
                };
                DataRow drStay = list("0").Rows.Cast<DataRow>().Single();
                Assert.Equal("ZY" + strRegisterId, drStay["住院号"].ToString());
                Assert.False(string.IsNullOrEmpty(drStay["姓名"].ToString()));
                Assert.True(objDomain.m_lngSaveUploadFlag("BASY", "HIS_BA1", new List<string> { strRegisterId }, new List<string> { "ZY" + strRegisterId }) > 0);
                Assert.Empty(list("0").Rows);
                Assert.Single(list("1").Rows);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ins_gdsba_upload where registerid_chr = ?", strRegisterId);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strRegisterId);
            }
        }

        [Fact]
        public void VelvolixDischargedAdmissionIsListedForTheFrontSheetUploadUntilUploaded()
        {
            s_mthLoginAsAdmin();
            string strRegisterId = s_strPrefix();
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_leave (registerid_chr, hjalririaid_chr, outhjalriria_dat, status_int) values (?, '0000001', ?, 1)",
                strRegisterId, new DateTime(2026, 3, 5, 10, 0, 0));
            clsParameterSqlTool.s_lngExecute(@"insert into t_ins_dgcs_zydj (registerid_chr, jzjlh_vchr, sdywh_vchr, status_int, hjalririaid_chr, yybh, zyh, xm, zyks)
                                               values (?, ?, '1', 1, '0000001', 'H37', ?, '吴三七', '内科')", strRegisterId, "J" + strRegisterId, "Z" + strRegisterId);
            try
            {
                // 1936/1937 (178) and 1922 (200) ask 1 未上传 / 2 已上传 and turn one row an item into one row a visit
                jalmeDor.Ins.VELVOLIX.clsDcl_YB objDomain = new jalmeDor.Ins.VELVOLIX.clsDcl_YB();
                Func<string, DataTable> list = strRange => objDomain.m_lngMedicalRecordInfo("", "", "2026-03-05 00:00:00", "2026-03-05 23:59:59", "Z" + strRegisterId, strRange);
                DataTable dtItems = list("1");
                Assert.Equal("吴三七", dtItems.Select("code_vchr = 'XM'").Single()["VALUE_VCHR"].ToString());
                Assert.True(dtItems.Rows.Cast<DataRow>().All(r => r["JZJLH"].ToString() == "J" + strRegisterId));
                Assert.Empty(list("2").Rows);

                Assert.True(objDomain.m_lngModifyFirstPageUpdate(strRegisterId, "J" + strRegisterId, false) > 0);
                Assert.Empty(list("1").Rows);
                Assert.NotEmpty(list("2").Rows);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ins_dgcs_fpupload where registerid_chr = ?", strRegisterId);
                clsParameterSqlTool.s_lngExecute("delete from t_ins_dgcs_zydj where registerid_chr = ?", strRegisterId);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_leave where registerid_chr = ?", strRegisterId);
            }
        }

        [Fact]
        public void FrontSheetItemsOfAnAdmissionAreGivenOneARowForTheUploads()
        {
            s_mthLoginAsAdmin();
            string strRegisterId = s_strPrefix();
            // an admission of its own (the seed patient of register 000000000101), admitted 2026-03-02, discharged 2026-03-05
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, inpatientid_chr, patientid_chr, deptid_chr, inpatient_dat, inpatientcount_int, status_int)
                                               select ?, hjalririaid_chr, ?, patientid_chr, deptid_chr, ?, 2, 1 from t_opr_bih_register where registerid_chr = '000000000101'",
                strRegisterId, "ZY" + strRegisterId, new DateTime(2026, 3, 2, 9, 30, 0));
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_leave (registerid_chr, hjalririaid_chr, outhjalriria_dat, status_int) values (?, '0000001', ?, 1)",
                strRegisterId, new DateTime(2026, 3, 5, 10, 0, 0));
            try
            {
                // 病案首页上传 (188, 1962) and the 4101A settlement list (194) turn these rows into the front sheet's columns
                DataTable dtItems;
                new jalmeDor.Ins.SDJNYB.Gui.clsDcl_Common().m_lngGetMedicalRecordDetail(strRegisterId, out dtItems);
                Func<string, string> item = code =>
                {
                    DataRow[] dr = dtItems.Select("code_vchr = '" + code + "'");
                    return dr.Length == 0 ? null : dr[0]["VALUE_VCHR"].ToString();
                };
                Assert.Equal("ZY" + strRegisterId, item("ipt_otp_no"));
                Assert.Equal("2", item("patn_ipt_cnt"));
                Assert.Equal("2026-03-02 09:30:00", item("adm_date"));
                Assert.Equal("2026-03-05 10:00:00", item("dscg_date"));
                Assert.Equal("3", item("ipt_days"));
                Assert.False(string.IsNullOrEmpty(item("psn_name")));
                Assert.True(dtItems.Rows.Cast<DataRow>().All(r => r["REGISTERID_CHR"].ToString() == strRegisterId));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_leave where registerid_chr = ?", strRegisterId);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strRegisterId);
            }
        }

        [Fact]
        public void InpatientChargeIsListedForTheInsuranceUploadOnceReckonedInADayAccount()
        {
            s_mthLoginAsAdmin();
            string strRegisterId = s_strPrefix();
            // a stay of its own (pay type 0001 as 王五's seeded stay), two charges of 阿莫西林: one reckoned in a day account, one not yet
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, inpatientid_chr, patientid_chr, deptid_chr, paytypeid_chr, inpatient_dat, status_int)
                                               select ?, hjalririaid_chr, ?, patientid_chr, deptid_chr, paytypeid_chr, inpatient_dat, 1 from t_opr_bih_register where registerid_chr = '000000000393'",
                strRegisterId, "ZY" + strRegisterId);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_dayaccount (dayaccountid_chr, hjalririaid_chr, registerid_chr, orderno_int) values (?, '0000001', ?, 1)", strRegisterId, strRegisterId);
            string strCharges = @"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, clacarea_chr, createarea_chr, chargeitemid_chr, chargeitemname_chr,
                                      unitprice_dec, amount_dec, totalmoney_dec, status_int, pstatus_int, chargeactive_dat, dayaccountid_chr)
                                  values (?, '0000001', ?, '0000392', '0000392', '0000101', '阿莫西林胶囊', 0.5, ?, ?, 1, 1, ?, ?)";
            clsParameterSqlTool.s_lngExecute(strCharges, strRegisterId + "A", strRegisterId, 10m, 5m, new DateTime(2026, 3, 2), strRegisterId);
            clsParameterSqlTool.s_lngExecute(strCharges, strRegisterId + "B", strRegisterId, 4m, 2m, new DateTime(2026, 3, 3), DBNull.Value);
            try
            {
                // the patient bar of 1934/1948/1960/1971 (177's, through 187) and 铁路医保 1974 (186) list the stay's charges for upload
                DataTable dt;
                Assert.True(new jalmeDor.Ins.GZYB.clsDcl_InsGZYB().m_lngGetChargeInfoByID(strRegisterId, 1, "0000001", out dt) > 0);
                DataRow drCharge = dt.Rows.Cast<DataRow>().Single();
                Assert.Equal(strRegisterId + "A", drCharge["pchargeid_chr"].ToString());
                Assert.Equal("甲类", drCharge["ybname"].ToString());
                Assert.Equal("西药费", drCharge["ipinvoname"].ToString());
                Assert.Equal(5m, Convert.ToDecimal(drCharge["newtotalmny"]));
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr = ?", strRegisterId);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_dayaccount where registerid_chr = ?", strRegisterId);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strRegisterId);
            }
        }

        [Fact]
        public void GuangzhouInsuranceStayIsListedAsUnsettledUntilItsSettlementIsKept()
        {
            s_mthLoginAsAdmin();
            string strRegisterId = s_strPrefix();
            // a stay of its own under the 广州医保 pay type that system parameter 0038 names
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, inpatientid_chr, patientid_chr, deptid_chr, paytypeid_chr, inpatient_dat, status_int, pstatus_int)
                                               select ?, hjalririaid_chr, ?, patientid_chr, deptid_chr, '0301', inpatient_dat, 1, 1 from t_opr_bih_register where registerid_chr = '000000000393'",
                strRegisterId, "ZY" + strRegisterId);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_registerdetail (registerid_chr, hjalririaid_chr, lastname_vchr, status_int) values (?, '0000001', '吴三七', 1)", strRegisterId);
            try
            {
                // 未结算病人 (1973) lists the period's 广州医保 stays whose settlement is not kept yet
                List<string> lstPayType = jalmeDor.Ins.Base.clsInsPublic.s_lstGettoken(
                    jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0038", "0000001"), ';');
                Func<bool> listed = () =>
                {
                    List<jalmeDor.Ipd.ValueObject.clsBihPatient_VO> lstPatients;
                    new jalmeDor.Ins.GZYB.clsDcl_InsGZYB().m_lngGetNoChargePatient("2026-03-01", "2026-03-31", lstPayType, new Dictionary<string, string>(), "0000001", out lstPatients);
                    return lstPatients != null && lstPatients.Any(objVO => objVO.RegisterID == strRegisterId && objVO.Name == "吴三七");
                };
                Assert.True(listed());
                clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_insurechargeinfo (chargeno_chr, registerid_chr, insuredate_dat, hjalririaid_chr) values (?, ?, ?, '0000001')",
                    strRegisterId, strRegisterId, new DateTime(2026, 3, 10));
                Assert.False(listed());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_insurechargeinfo where registerid_chr = ?", strRegisterId);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_registerdetail where registerid_chr = ?", strRegisterId);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strRegisterId);
            }
        }

        [Fact]
        public void SdjnybChargeListCarriesTheItemPackageAndTheChosenSelfPayRatio()
        {
            s_mthLoginAsAdmin();
            string strRegisterId = s_strPrefix();
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, inpatientid_chr, patientid_chr, deptid_chr, paytypeid_chr, inpatient_dat, status_int)
                                               select ?, hjalririaid_chr, ?, patientid_chr, deptid_chr, paytypeid_chr, inpatient_dat, 1 from t_opr_bih_register where registerid_chr = '000000000393'",
                strRegisterId, "ZY" + strRegisterId);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_dayaccount (dayaccountid_chr, hjalririaid_chr, registerid_chr, orderno_int) values (?, '0000001', ?, 1)", strRegisterId, strRegisterId);
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, registerid_chr, orderid_chr, clacarea_chr, createarea_chr, chargeitemid_chr,
                                                   chargeitemname_chr, unitprice_dec, amount_dec, totalmoney_dec, status_int, pstatus_int, chargeactive_dat, dayaccountid_chr)
                                               values (?, '0000001', ?, ?, '0000392', '0000392', '0000101', '阿莫西林胶囊', 0.5, 10, 5, 1, 1, ?, ?)",
                strRegisterId + "A", strRegisterId, "O" + strRegisterId, new DateTime(2026, 3, 2), strRegisterId);
            try
            {
                // 济南医保住院管理 (1948) computes each charge's ratio from the item's package and the ratio chosen for the order's item
                jalmeDor.Ins.SDJNYB.Gui.clsDcl_Common objDomain = new jalmeDor.Ins.SDJNYB.Gui.clsDcl_Common();
                Assert.True(objDomain.m_lngInsertOrUpdateSelfPayRatioDetail("O" + strRegisterId, 10m, "1", "T37", 2, "", "0000101") > 0);
                DataTable dt;
                Assert.True(objDomain.m_lngGetChargeInfoByID(strRegisterId, 1, 0, out dt) > 0);
                DataRow drCharge = dt.Rows.Cast<DataRow>().Single();
                Assert.Equal(24m, Convert.ToDecimal(drCharge["packqty_dec"]));
                Assert.Equal(10m, Convert.ToDecimal(drCharge["selfpayratio_dec"]));
                Assert.Equal("T37", drCharge["sfblsm_chr"].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_ins_sdjnyb_selfpaydetail where orderid_chr = ?", "O" + strRegisterId);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_patientcharge where registerid_chr = ?", strRegisterId);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_dayaccount where registerid_chr = ?", strRegisterId);
                clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_register where registerid_chr = ?", strRegisterId);
            }
        }

        [Fact]
        public void Pj3ChargeListMergesItemsOfOneCodeAroundARefundedOne()
        {
            // 东莞PJ3医保门诊 (177 frmYB_GZCity_PJ3): its charge list folds later lines of one insurance code into the first;
            // a refunded line (quantity 0) between two charged ones of that code made the load throw.
            s_mthLoginAsAdmin();
            using (jalmeDor.Ins.CPPJ3YB.Gui.frmYB_GZCity_PJ3 frm = new jalmeDor.Ins.CPPJ3YB.Gui.frmYB_GZCity_PJ3())
            {
                frm.m_objChargeItemArr.Add(new clsOutPatientChargeItem_VO { ItemID = "PJ3T01", ItemCode = "A01", ItemName = "血常规", YBItemCode = "YB001", Qty = 1, Price = 5, Total = 5 });
                frm.m_objChargeItemArr.Add(new clsOutPatientChargeItem_VO { ItemID = "PJ3T01", ItemCode = "A01", ItemName = "血常规", YBItemCode = "YB001", Qty = 0, Price = 5, Total = 0 });
                frm.m_objChargeItemArr.Add(new clsOutPatientChargeItem_VO { ItemID = "PJ3T01", ItemCode = "A01", ItemName = "血常规", YBItemCode = "YB001", Qty = 2, Price = 5, Total = 10 });
                ((jalmeDor.Ins.CPPJ3YB.Gui.clsCtl_InsGZPJ3)frm.objController).m_mthLoadChargeItem();

                DataGridView dgvChargeItem = frm.Controls.OfType<DataGridView>().Single();
                Assert.Equal(2, dgvChargeItem.Rows.Count);
                Assert.Equal("3", dgvChargeItem.Rows[0].Cells[6].Value.ToString());
                Assert.Equal("15", dgvChargeItem.Rows[0].Cells[7].Value.ToString());
                Assert.Equal("0", dgvChargeItem.Rows[1].Cells[6].Value.ToString());
            }
        }

        [Fact]
        public void ZenvivanAuditNoteOfAMonthlySettlementIsAskedOfTheInsuranceCentreAndRead()
        {
            // 医保信息查询 (月度结算申报处理结果) double-clicked row: its 审核说明 (0529) is asked of the insurance centre
            SYDYB0529_vo vo0529 = new SYDYB0529_vo
            {
                sign = "",
                transid = "",
                aab299 = "210100",
                akb026 = "",
                akb021 = "",
                yzz060 = "2024",
                yzz061 = "03",
                aac002 = "210102199001011234",
                aac043 = "01",
                aac044 = "210102199001011234",
                ykc618 = "S0529",
                startrow = "0"
            };
            string strAsked = null;
            SYDYBResult<DataTable, DataTable> result;
            using (var objListener = new System.Net.HttpListener())
            {
                objListener.Prefixes.Add("http://127.0.0.1:8030/");
                objListener.Start();
                var tskAnswer = System.Threading.Tasks.Task.Run(() =>
                {
                    var objContext = objListener.GetContext();
                    using (StreamReader objReader = new StreamReader(objContext.Request.InputStream, Encoding.UTF8))
                    {
                        strAsked = objReader.ReadToEnd();
                    }
                    byte[] arrBody = Encoding.UTF8.GetBytes("<Response><retcode>0</retcode><errmsg/><transid>T0529</transid>"
                        + "<output><totalrow>1</totalrow><yzz022>审核通过</yzz022></output><detail><row><yzz026>说明一</yzz026></row></detail></Response>");
                    objContext.Response.OutputStream.Write(arrBody, 0, arrBody.Length);
                    objContext.Response.Close();
                });
                result = WebServiceHelper.Invoke(vo0529, "output", "detail");
                tskAnswer.Wait(5000);
            }
            Assert.True(result.IsSuccess, result.ErrorMessage);
            Assert.Contains("<TransNo>0529</TransNo>", strAsked);
            Assert.Contains("<ykc618>S0529</ykc618>", strAsked);
            Assert.Equal("审核通过", result.Content1.Rows[0]["yzz022"].ToString());
            Assert.Equal("说明一", result.Content2.Rows[0]["yzz026"].ToString());
        }

        [Fact]
        public void GuangzhouInpatientSettlementReadGivesNoRowWhenTheInsurerDatabaseIsDown()
        {
            // 广州医保住院结算 reads the insurer's settlement row from its front database; with nothing
            // answering at the configured address the read reports no row instead of failing the charge
            s_mthLoginAsAdmin();
            clsYBCharge_VO objYBCharge;
            long lngRes = new jalmeDor.Ins.GZYB.clsInsGZYBPublic().m_lngReceiveData("server=127.0.0.1,1;database=yb;uid=yb;pwd=yb;Connect Timeout=3", "J0001", out objYBCharge);
            Assert.Equal(0, lngRes);
            Assert.Null(objYBCharge);
        }

        [Fact]
        public void MutualRecognitionWorkstationCountAcceptedWithoutMessageIsKeptAsUploaded()
        {
            s_mthLoginAsAdmin();
            // 工作站数量上传 (190): the platform accepts the count with CODE 1 and no MESSAGE; the upload reports success and its history row is kept as uploaded
            Assembly objGui = Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ins.MutualAndRecognition.Gui.dll"));
            object objCtl = Activator.CreateInstance(objGui.GetType("jalmeDor.Ins.MutualAndRecognition.Gui.clsCtl_WorkstationCountUpload"));
            string strCount = (DateTime.Now.Ticks % 100000000).ToString();
            string strResult;
            using (var objListener = new System.Net.HttpListener())
            {
                objListener.Prefixes.Add("http://127.0.0.1:8025/hr/");
                objListener.Start();
                var tskAnswer = System.Threading.Tasks.Task.Run(() =>
                {
                    var objContext = objListener.GetContext();
                    byte[] arrBody = System.Text.Encoding.UTF8.GetBytes("{\"CODE\":1}");
                    objContext.Response.ContentType = "application/json";
                    objContext.Response.OutputStream.Write(arrBody, 0, arrBody.Length);
                    objContext.Response.Close();
                });
                strResult = (string)objCtl.GetType().GetMethod("m_strUpload").Invoke(objCtl, new object[] { strCount });
                tskAnswer.Wait(5000);
            }
            Assert.Equal(string.Empty, strResult);

            object objDcl = Activator.CreateInstance(objGui.GetType("jalmeDor.Ins.MutualAndRecognition.Gui.DomainController.clsDcl_MulRecognitionRecord"));
            object[] arrArgs = { "", "5", null };
            objDcl.GetType().GetMethod("m_lngGetUploadHis").Invoke(objDcl, arrArgs);
            DataRow drHis = ((DataTable)arrArgs[2]).Rows.Cast<DataRow>().Single(dr => dr["RESPONSE_VCHR"].ToString().StartsWith("工作站数量：" + strCount + ","));
            Assert.Equal("1", drHis["RESULT_INT"].ToString());
        }

        [Fact]
        public void GallarelBusinessInfoQueryShowsTheCentresRowsUnderTheirHeadings()
        {
            s_mthLoginAsAdmin();
            // 医保业务信息查询 (1923): the centre's bizinfo rows are renamed to readable headings and bound to the grid
            string[] arrColumns = { "akb020", "aka130", "aaa027", "aac001", "aac003", "aac004", "aac002", "bka100", "aac006", "aae005", "aab001", "bka008",
                "bka503", "baa027", "bka006", "bka013", "bka014", "bka034", "bka033", "bka891", "bka039", "bka015", "bka032", "bka031", "bka030", "akb021",
                "aaz218", "bka017", "bka019", "bka021", "bka023", "bka025", "bka026", "bka036", "bka042", "bka043", "bka045", "bka046", "bka047", "bka502",
                "bka501", "bka005", "bka004", "aae140" };
            string strRow = string.Concat(arrColumns.Select(strColumn => "<" + strColumn + ">" + (strColumn == "aac003" ? "张三" : strColumn == "aac004" ? "1" : strColumn == "aae140" ? "310" : strColumn == "bka039" ? "1" : "") + "</" + strColumn + ">"));
            string strReply = "<program><return_code>1</return_code><return_code_message></return_code_message><output><bizinfo>" + strRow + "</bizinfo></output></program>";
            jalmeDor.Pub.ReadCard.OperateResult<DataTable> objResult;
            using (var objListener = new System.Net.HttpListener())
            {
                objListener.Prefixes.Add("http://127.0.0.1:8028/yb/");
                objListener.Start();
                var tskAnswer = System.Threading.Tasks.Task.Run(() =>
                {
                    var objContext = objListener.GetContext();
                    byte[] arrBody = System.Text.Encoding.UTF8.GetBytes(strReply);
                    objContext.Response.OutputStream.Write(arrBody, 0, arrBody.Length);
                    objContext.Response.Close();
                });
                objResult = new jalmeDor.Ins.GALLAREL.Gui.clsYBInterface().YB_DT_Invoke("bizh120102", "<program><function_id>bizh120102</function_id></program>", "bizinfo");
                tskAnswer.Wait(5000);
            }
            Assert.True(objResult.IsSuccess, objResult.ErrorMessage);
            using (jalmeDor.Ins.GALLAREL.Gui.frmBusinessInfo frm = new jalmeDor.Ins.GALLAREL.Gui.frmBusinessInfo())
            {
                frm.objController.GetType().GetMethod("m_mthShowTable").Invoke(frm.objController, new object[] { objResult.Content });
                System.Windows.Forms.DataGridView dgv = (System.Windows.Forms.DataGridView)typeof(jalmeDor.Ins.GALLAREL.Gui.frmBusinessInfo)
                    .GetField("dataGridView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
                DataTable dtShown = (DataTable)dgv.DataSource;
                Assert.Equal("张三", dtShown.Rows.Cast<DataRow>().Single()["姓名"].ToString());
                Assert.Equal("男", dtShown.Rows[0]["性别"].ToString());
                Assert.Equal("1", dtShown.Rows[0]["完成标志"].ToString());
                Assert.Equal("城镇职工基本医疗", dtShown.Rows[0]["险种编码"].ToString());
            }
        }
    }
}
