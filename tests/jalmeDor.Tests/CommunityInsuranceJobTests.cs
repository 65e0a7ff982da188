using System;
using System.Linq;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.CommunitySystemVO;
using Xunit;

namespace jalmeDor.Tests
{
    /// <summary>
    /// Jobs of the community parts (064/077/070 over servers 065/078/071) and the insurance parts (200, 191)
    /// that the program opens; the insurance ones only where no insurance centre is needed.
    /// </summary>
    [Collection("GlobalLogin")]
    public class CommunityInsuranceJobTests
    {
        [Fact]
        public void ChronicDiseaseEntryIsSavedThenFoundForTheInhabitant()
        {
            // 064's chronic page saves an entry for the inhabitant; the list reads it back with its date as 年月日.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ objSvc = clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            string strInhabitant = "C" + DateTime.Now.Ticks;
            long lngSeqId;
            Assert.True(objSvc.m_lngSaveChroniceMain(null, new clsChroniceMain_VO
            {
                m_strINHABITANTID_CHR = strInhabitant, m_lngChroniceId_int = 1, m_strChroniceminType_CHR = "1",
                m_strSTARTDATE_DAT = "2026-03-05", m_strRelateDIsease_vchr = "高血压 ", m_strMEDICINEName_CHR = "", m_strSYNDATE_DAT = "", m_strOperatorID_chr = "0000001"
            }, out lngSeqId) > 0);
            clsChroniceMain_VO[] objArr;
            Assert.True(objSvc.m_lngGetChroniceMain(null, strInhabitant, out objArr) > 0);
            clsChroniceMain_VO objRead = objArr.Single();
            Assert.Equal(lngSeqId, objRead.m_lngSeqId);
            Assert.Equal("2026年03月05日", objRead.m_strSTARTDATE_DAT);
            Assert.Equal("高血压", objRead.m_strRelateDIsease_vchr);
        }

        [Fact]
        public void MentalIllnessVisitIsListedForTheInhabitantUntilDeleted()
        {
            // 077's visit page adds a visit with status 1 through the _lj modify server and lists it through the _lj select server.
            string strInhabitant = "M" + DateTime.Now.Ticks;
            long lngSeqId;
            Assert.True(clsServiceProxyFactory.Create<CommunityModule_MentalIllnessSVCIWcf.Inf_clsMentalIllnessInfoComplement_ljModifyServ>()
                .m_lngAddVisitRecord(null, new clsMentalIllVisitRecordLJ_VO { m_strinhabitantcode_chr = strInhabitant, m_intstatus_int = 1, m_dtrecorddate_dat = new DateTime(2026, 12, 1), m_strdoctorname_vchr = "0000001" }, out lngSeqId) > 0);
            Assert.True(lngSeqId > 0);
            CommunityModule_MentalIllnessSVCIWcf.Inf_clsMentalIllnessInfoComplement_ljSelectServ objSelect = clsServiceProxyFactory.Create<CommunityModule_MentalIllnessSVCIWcf.Inf_clsMentalIllnessInfoComplement_ljSelectServ>();
            clsMentalIllVisitRecordLJ_VO[] objArr = null;
            Assert.True(objSelect.m_lngGetMentalIllnessVisitRecord_lj(null, strInhabitant, ref objArr) > 0);
            Assert.Equal(lngSeqId, objArr.Single().m_intseqid_int);
            Assert.True(clsServiceProxyFactory.Create<CommunityModule_MentalIllnessSVCIWcf.Inf_clsMentalIllnessInfoComplement_ljModifyServ>().m_lngDeleteVisitRecord(null, lngSeqId) > 0);
            objArr = null;
            objSelect.m_lngGetMentalIllnessVisitRecord_lj(null, strInhabitant, ref objArr);
            Assert.Null(objArr);
        }

        [Fact]
        public void OperationHistoryIsSavedThenFoundInTheInhabitantsRecord()
        {
            // 070's health record page adds a surgery to the inhabitant's record through server 071 and lists it with its date as 年月日.
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ objSvc = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            string strInhabitant = "H" + DateTime.Now.Ticks;
            long lngSeqId;
            Assert.True(objSvc.m_lngInsertOperationHistory(null, new clsOperationHistory_VO
            {
                m_strINHABITANTCODE_VCHR = strInhabitant, m_strOPERATIONNAME_VCHR = "阑尾切除术", m_strOPERATIONDATE_DAT = "2020-06-15", m_strREMARK_VCHR = "", m_strICD10_VCHR = "", m_strOPERATIONADDRESS_VCHR = "市医院 "
            }, out lngSeqId) > 0);
            clsOperationHistory_VO[] objArr;
            Assert.True(objSvc.m_lngGetOperationHistory(null, strInhabitant, out objArr) > 0);
            clsOperationHistory_VO objRead = objArr.Single();
            Assert.Equal(lngSeqId, objRead.m_lngSEQID_INT);
            Assert.Equal("2020年06月15日", objRead.m_strOPERATIONDATE_DAT);
            Assert.Equal("市医院", objRead.m_strOPERATIONADDRESS_VCHR);
        }

        [Fact]
        public void GallarelCentreReplyIsReadIntoItsTables()
        {
            // 200 reads every insurance-centre reply through XmlConverter: each repeating element becomes a table; a reply that is no XML gives nothing.
            System.Data.DataSet ds = jalmeDor.Ins.GALLAREL.Gui.XmlConverter.XmlToDataSet(
                "<program><return_code>1</return_code><return_code_message></return_code_message><output><row><aac003>张三</aac003><akc264>12.50</akc264></row><row><aac003>李四</aac003><akc264>3</akc264></row></output></program>");
            Assert.Equal("1", ds.Tables["program"].Rows[0]["return_code"].ToString());
            Assert.Equal(new[] { "张三", "李四" }, ds.Tables["row"].Rows.Cast<System.Data.DataRow>().Select(r => r["aac003"].ToString()).ToArray());
            Assert.Null(jalmeDor.Ins.GALLAREL.Gui.XmlConverter.XmlToDataSet("医保中心维护中"));
        }

        [Fact]
        public void MutualRecognitionUploadCodesTheReportTypeAndItsStandardItem()
        {
            // 191 fills the examination record from the report: the category gives the exam type and its label, the order item its standard item.
            jalmeDor.Ins.MutualAndRecognition.PacsRis.Gui.clsDcl_Common objDcl = new jalmeDor.Ins.MutualAndRecognition.PacsRis.Gui.clsDcl_Common();
            jalmeDor.Ins.MutualAndRecognition.PacsRis.ValueObject.EXAMTYPE eType;
            objDcl.m_strEXAMTYPE(new jalmeDor.Pacs.ValueObject.clsImageReportInfo { m_strCategoryName = "MR" }, out eType);
            Assert.Equal("核磁共振成像", objDcl.m_strJCLXMC(eType));
            objDcl.m_strEXAMTYPE(new jalmeDor.Pacs.ValueObject.clsImageReportInfo { m_strCategoryName = "CT" }, out eType);
            Assert.Equal("计算机X线断层摄影", objDcl.m_strJCLXMC(eType));
            Tuple<string, string> tupleItem;
            objDcl.m_strGetJCXM(new jalmeDor.Ins.MutualAndRecognition.PacsRis.ValueObject.clsOrderDicInfo { m_strOrderdicid_chr = "1113467518" }, out tupleItem);
            Assert.Equal(Tuple.Create("X线计算机体层(CT)平扫", "002103000010000-210300001"), tupleItem);
            Assert.Equal("2", objDcl.m_strXBDM("女"));
            Assert.Equal("2", objDcl.m_strMZZYBZ("12床"));
        }
    }
}
