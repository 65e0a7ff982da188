using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using jalmeDor.Base.BaseInfo.Gui;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using Xunit;
using DeptVO = jalmeDor.Base.ValueObject.clsDepart_VO;

namespace jalmeDor.Tests
{
    /// <summary>
    /// Jobs of the administration screens (027 部门维护, 员工管理, 角色权限管理; 036 dictionaries; 034 custom reports; 331 custom forms)
    /// through the middle tier as the screens call it.
    /// </summary>
    [Collection("GlobalLogin")]
    public class BaseAdminJobTests
    {
        private const string c_strHosp = "0000001";

        [Fact]
        public void DepartmentIsAddedUnderTheHospitalAndReadBackWithItsOutpatientNumber()
        {
            // 部门维护's add: the department keeps the typed outpatient number apart from its generated code.
            string strName = "T" + DateTime.Now.Ticks % 100000000;
            DeptVO objDept = new DeptVO
            {
                m_strSHORTNO_CHR = "T77", m_strCODE_VCHR = "0177", m_strDEPTNAME_VCHR = strName, m_strATTRIBUTEID = "0000002",
                m_strPARENTID = c_strHosp, m_strMODIFY_DAT = DateTime.Now.ToString(), m_strHjalririaId = c_strHosp, m_strPYCODE_CHR = "", m_strADDRESS_VCHR = ""
            };
            string strID;
            Assert.True(clsServiceProxyFactory.Create<Inf_clsDeptManageSvc_Modify>().m_lngAddNewDept(null, out strID, objDept, "0000001") > 0);
            try
            {
                DeptVO objRead;
                Assert.True(clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>().m_lngGetDeptBuyID(strID, c_strHosp, out objRead) > 0);
                Assert.Equal(strName, objRead.m_strDEPTNAME_VCHR);
                Assert.Equal("T77", objRead.m_strSHORTNO_CHR);
                Assert.Equal("0177", objRead.m_strCODE_VCHR);
                Assert.Equal(c_strHosp, objRead.m_strPARENTID);
                Assert.Equal(1, objRead.m_intStatus);
            }
            finally
            {
                s_mthDelete("delete from t_bse_deptdesc where deptid_chr = ?", strID);
                s_mthDelete("delete from t_opr_rptorder where deptid_chr = ?", strID);
                s_mthDelete("delete from t_bse_chargecatexecdept where deptid_chr = ?", strID);
            }
        }

        [Fact]
        public void EmployeeIsAddedOnceThenGetsADefaultDepartmentAndARole()
        {
            // 员工管理: a new employee number is saved once, a second employee with it is refused; the employee joins a department,
            // which becomes the default one, and a role.
            string strNo = "t" + DateTime.Now.Ticks % 10000000;
            clsEmployee_VO objEmp = new clsEmployee_VO
            {
                m_strEMPNO_CHR = strNo, m_strLASTNAME_VCHR = "测试员工", m_strPSW_CHR = "1", m_intSTATUS_INT = 1, m_strHjalririaId_CHR = c_strHosp,
                m_strBEGINDATE_DAT = DateTime.Now.ToString(), m_strBIRTHDATE_DAT = DateTime.Now.ToString()
            };
            Inf_clsEmployeeManageSvc_Modify objModify = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc_Modify>();
            string strEmpID, strSecond;
            Assert.True(objModify.m_lngAddNewEmp(null, out strEmpID, objEmp, "0000001", "") > 0);
            try
            {
                Assert.True(objModify.m_lngAddNewEmp(null, out strSecond, objEmp, "0000001", "") <= 0);
                Inf_clsEmployeeManageSvc objQuery = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
                clsEmployee_VO objRead;
                Assert.True(objQuery.m_lngGetEmpByID(null, strEmpID, c_strHosp, out objRead) > 0);
                Assert.Equal("测试员工", objRead.m_strLASTNAME_VCHR);

                Assert.True(objModify.m_lngAddNewDeptEmp(null, new clsEmployeeDeptMap_VO { empid_chr = strEmpID, deptid_chr = c_strHosp, m_strHjalririaId_CHR = c_strHosp }) > 0);
                Assert.True(objModify.m_lngSetDefDepartment(null, strEmpID, c_strHosp, 1, c_strHosp) > 0);
                DataTable dtDept;
                objQuery.m_lngGetDeptByEmpId(null, strEmpID, c_strHosp, out dtDept);
                DataRow drDept = dtDept.Rows.Cast<DataRow>().Single();
                Assert.Equal("1", drDept["default_dept_int"].ToString());
                Assert.Equal("0", drDept["default_nursing_unit_int"].ToString());

                string strMapID;
                Assert.True(objModify.m_lngAddnewRolemap(null, new clsT_SYS_EMPROLEMAP { m_strEMPID_CHR = strEmpID, m_strROLEID_CHR = "0000001", m_strTYPEID_CHR = "1", m_strHjalririaId_CHR = c_strHosp }, out strMapID, "0000001") > 0);
                clsT_SYS_ROLE[] arrRole;
                clsT_SYS_EMPROLEMAP[] arrMap;
                objQuery.m_lngGetEmpRole(null, strEmpID, c_strHosp, out arrRole, out arrMap);
                Assert.Equal(strMapID, arrMap.Single().m_strMAPID_CHR);
                Assert.True(objModify.m_lngDeleterolemap(null, arrMap[0], "0000001", c_strHosp) > 0);
                objQuery.m_lngGetEmpRole(null, strEmpID, c_strHosp, out arrRole, out arrMap);
                Assert.Empty(arrMap);
            }
            finally
            {
                s_mthDelete("delete from t_bse_deptemp where empid_chr = ?", strEmpID);
                s_mthDelete("delete from t_bse_employee where empid_chr = ?", strEmpID);
            }
        }

        [Fact]
        public void RoleIsCreatedWithModuleRightsAndListedUnderItsDepartment()
        {
            // 角色权限管理: the role dialog creates a role of the chosen department and gives it the ticked modules; changing the
            // ticks replaces them.
            clsRole_VO objRole = new clsRole_VO { m_strRoleName = "测试角色" + DateTime.Now.Ticks % 100000, m_strRoleDesc = "t", m_strDeptID = c_strHosp };
            Inf_clsRoleManageSvc_Modify objModify = clsServiceProxyFactory.Create<Inf_clsRoleManageSvc_Modify>();
            Assert.True(objModify.m_lngCreateRole(c_strHosp, ref objRole) > 0);
            try
            {
                Assert.True(objModify.m_lngSetRoleModule(objRole.m_strRoleID, new[] { new clsModule { m_strModuleID = "1000" }, new clsModule { m_strModuleID = "1003" } }, c_strHosp) > 0);
                Assert.True(objModify.m_lngSetRoleModule(objRole.m_strRoleID, new[] { new clsModule { m_strModuleID = "1000" }, new clsModule { m_strModuleID = "1001" } }, c_strHosp) > 0);
                Inf_clsRoleManageSvc objQuery = clsServiceProxyFactory.Create<Inf_clsRoleManageSvc>();
                clsModule[] arrModule;
                objQuery.m_lngGetRoleModule(objRole.m_strRoleID, c_strHosp, out arrModule);
                Assert.Equal(new[] { "1000", "1001" }, arrModule.Select(m => m.m_strModuleID).OrderBy(s => s).ToArray());
                clsRole_VO[] arrRole;
                objQuery.m_lngGetRoleByDeptID(c_strHosp, c_strHosp, out arrRole);
                Assert.Contains(arrRole, r => r.m_strRoleID == objRole.m_strRoleID && r.m_strRoleName == objRole.m_strRoleName);
            }
            finally
            {
                objModify.m_lngRemoveRole(objRole.m_strRoleID, c_strHosp);
            }
        }

        [Fact]
        public void TypeDictionaryItemIsAddedUnderItsKindAndDeleted()
        {
            // 类型字典维护: the kinds are the dictionary's header rows; a new item of 学历 is listed under its kind until deleted.
            Inf_clsTypeDictSvc_query objQuery = clsServiceProxyFactory.Create<Inf_clsTypeDictSvc_query>();
            clsTypeDict_VO[] arrKind, arrItem;
            objQuery.m_lngGetDictInfo(null, out arrKind, "", c_strHosp);
            string strKind = arrKind.Single(k => k.strDICTNAME_VCHR == "学历").strDICTKIND_CHR;
            clsTypeDict_VO objNew;
            Assert.True(clsServiceProxyFactory.Create<Inf_clsTypeDictSvc>().m_lngAddNew(null, new clsTypeDict_VO
            {
                strDICTNAME_VCHR = "大专", strDICTID_CHR = "9", strDICTKIND_CHR = strKind, strDICTDEFICODE_VCHR = "9", m_strHjalririaId_CHR = c_strHosp
            }, out objNew) > 0);
            try
            {
                objQuery.m_lngGetDictInfo(null, out arrItem, strKind, c_strHosp);
                Assert.Equal("大专", arrItem.Last().strDICTNAME_VCHR);
            }
            finally
            {
                clsServiceProxyFactory.Create<Inf_clsTypeDictSvc>().m_lngDelete(null, objNew);
            }
            objQuery.m_lngGetDictInfo(null, out arrItem, strKind, c_strHosp);
            Assert.DoesNotContain(arrItem, i => i.strDICTNAME_VCHR == "大专");
        }

        [Fact]
        public void AllergySourceIsAddedToTheListThatAlreadyHoldsOne()
        {
            // 药物过敏字典维护 saves only while its list holds a row: the installation's first source is there, a new one joins it.
            string strCode = "T" + DateTime.Now.Ticks % 1000000;
            DataTable dtList = null;
            jalmeDor.Base.Dict.Gui.Inf_clsAlias_SupportedSvc objQuery = clsServiceProxyFactory.Create<jalmeDor.Base.Dict.Gui.Inf_clsAlias_SupportedSvc>();
            objQuery.m_lngGetTableDtallergicMedList(c_strHosp, ref dtList);
            Assert.NotEmpty(dtList.Rows);
            Assert.True(clsServiceProxyFactory.Create<jalmeDor.Base.Dict.Gui.Inf_clsAlias_Svc>().m_lngAddDtallergicMed(new clsBaseAlias_VO { m_strUserCode = strCode, m_strAliasName = "头孢", m_strPyCode = "TB" }, c_strHosp) > 0);
            try
            {
                objQuery.m_lngGetTableDtallergicMedList(c_strHosp, ref dtList);
                Assert.Contains(dtList.Rows.Cast<DataRow>(), r => r["medcode_vchr"].ToString() == strCode && r["medname_vchr"].ToString() == "头孢");
            }
            finally
            {
                s_mthDelete("delete from t_aid_dtallergicmed where medcode_vchr = ?", strCode);
            }
        }

        [Fact]
        public void CustomReportIsSavedWithItsControlsAndOpenedAgain()
        {
            // 自定义报表设计: the designer saves the report with the controls on its canvas and 打开 loads both; like its domain class,
            // the test creates each middle-tier object by type and disposes it after the call.
            DataTable dtControls = new DataTable();
            foreach (string strColumn in new[] { "ctlorder_int", "ctlclassname_vchr", "ctlname_vchr", "location_vchr", "size_vchr", "text_vchr", "value_vchr" })
                dtControls.Columns.Add(strColumn);
            dtControls.Rows.Add("0", "Label", "label0", "168,92", "47,20", "科室人员", "");
            clsPbreportVO objReport = new clsPbreportVO { m_strREPORTNAME_VCHR = "科室人员", m_strPBLPATH_VCHR = "rpt", m_strPBLNAME_VCHR = "rpt.pbl", m_strDWOBJNAME_VCHR = "d_dept", m_strSQLDESC_VCHR = "" };
            var objUpdate = (jalmeDor.Base.CustomReport.Svc.clsDesignFormSvc_Update)clsObjectGenerator.objCreatorObjectByType(typeof(jalmeDor.Base.CustomReport.Svc.clsDesignFormSvc_Update));
            Assert.True(objUpdate.m_lngSaveNewReport(ref objReport, dtControls) > 0);
            objUpdate.Dispose();
            var objQuery = (jalmeDor.Base.CustomReport.Svc.clsDesignFormSvc_Query)clsObjectGenerator.objCreatorObjectByType(typeof(jalmeDor.Base.CustomReport.Svc.clsDesignFormSvc_Query));
            try
            {
                clsPbreportVO objRead;
                clsPbreport_ctlVO[] arrCtl;
                objQuery.m_lngLoadReport(objReport.m_intSEQ_INT, out objRead, out arrCtl);
                objQuery.Dispose();
                Assert.Equal("d_dept", objRead.m_strDWOBJNAME_VCHR);
                Assert.Equal("label0", arrCtl.Single().m_strCTLNAME_VCHR);
            }
            finally
            {
                new jalmeDor.Base.CustomReport.Svc.clsDesignFormSvc_Update().m_lngDelReprot(objReport.m_intSEQ_INT);
            }
        }

        [Fact]
        public void CustomFormIsSavedListedOpenedAndItsNameTaken()
        {
            // 自定义表单设计: the designer saves its pages under a new name, 打开 lists the designer's saved forms and loads the pages,
            // and the name is then taken.
            jalmeDor.Pub.CustomForm.Gui.Inf_clsCustomFormServ objSvc = clsServiceProxyFactory.Create<jalmeDor.Pub.CustomForm.Gui.Inf_clsCustomFormServ>();
            string strName = "护理记录" + DateTime.Now.Ticks % 100000;
            clsCustom_UnSubmitValue objForm = new clsCustom_UnSubmitValue
            {
                m_strFormName = strName, m_strEmployeeID = "admin",
                m_objPagesArr = new[] { new clsCustom_PagesValue { m_intPages = 1, m_strConfiguration = "<ControlDetails />" } }
            };
            Assert.False(objSvc.m_blnCheckUnSubmitName(strName, c_strHosp));
            Assert.True(objSvc.m_lngAddUnSubmitForm(ref objForm, c_strHosp) > 0);
            try
            {
                Assert.True(objSvc.m_blnCheckUnSubmitName(strName, c_strHosp));
                Assert.False(objSvc.m_blnCheckUnSubmitName(strName, objForm.m_intFormID, c_strHosp));
                clsCustom_UnSubmitValue[] arrForm;
                objSvc.m_lngGetUnSubmitForm("admin", out arrForm, c_strHosp);
                Assert.Contains(arrForm, f => f.m_intFormID == objForm.m_intFormID && f.m_strFormName == strName);
                clsCustom_PagesValue[] arrPage;
                objSvc.m_lngGetUnSubmitPageAndConfig(objForm.m_intFormID, out arrPage, c_strHosp);
                Assert.Equal("<ControlDetails />", arrPage.Single().m_strConfiguration);
            }
            finally
            {
                objSvc.m_lngDelUnSubmitForm("admin", objForm.m_intFormID, c_strHosp);
            }
            Assert.False(objSvc.m_blnCheckUnSubmitName(strName, c_strHosp));
        }

        [Fact]
        public void CaseElementIsSavedWithItsValuesWhichAreReplacedOnChange()
        {
            // 病历元素字典: an element is saved with its allowed values; saving it again replaces the values, which the editors
            // read by the element's number.
            var objModify = clsServiceProxyFactory.Create<jalmeDor.Pub.DictionaryTool.Gui.Inf_clsCaseElementDictServ_Modify>();
            var objQuery = clsServiceProxyFactory.Create<jalmeDor.Pub.DictionaryTool.Gui.Inf_clsCaseElementDictServ>();
            clsCaseElementMain objElement = new clsCaseElementMain
            {
                m_strELEMENTNAME_VCHR = "体温", m_strDE_VCHR = "DE04", m_strDATATYE_VCHR = "S", m_intSTATUS_INT = 1,
                m_objValueArr = new[] { new clsCaseElementValue { m_strVALUENAME_VCHR = "正常", m_strVALUECODE_VCHR = "1", m_intSTATUS_INT = 1 } }
            };
            long lngSeq;
            Assert.True(objModify.m_lngAddNewElements(objElement, c_strHosp, out lngSeq) > 0);
            try
            {
                objElement.m_lngSEQ_ID = lngSeq;
                objElement.m_objValueArr = new[]
                {
                    new clsCaseElementValue { m_strVALUENAME_VCHR = "低热", m_strVALUECODE_VCHR = "2", m_intSTATUS_INT = 1 },
                    new clsCaseElementValue { m_strVALUENAME_VCHR = "高热", m_strVALUECODE_VCHR = "3", m_intSTATUS_INT = 1 }
                };
                Assert.True(objModify.m_lngModifyElements(objElement, c_strHosp) > 0);
                string[] arrValue;
                objQuery.m_lngGetElementValueBySeqID(lngSeq, c_strHosp, out arrValue);
                Assert.Equal(new[] { "低热", "高热" }, arrValue);
                clsCaseElementMain[] arrElement;
                objQuery.m_lngGetAllElement(c_strHosp, out arrElement);
                Assert.Equal(2, arrElement.Single(e => e.m_lngSEQ_ID == lngSeq).m_objValueArr.Length);
            }
            finally
            {
                objModify.m_lngDeleteElement(lngSeq, c_strHosp);
            }
        }

        [Fact]
        public void RequestTypesAreAssignedToADeviceTypeAndListedInOrder()
        {
            // 申请单元配置: the request types are listed in their order; moving one to a device type saves the type's id list.
            var objQuery = clsServiceProxyFactory.Create<jalmeDor.Base.Dict.Gui.Inf_clsSvc_Orderdic_Query>();
            DataTable dtApply, dtModality;
            objQuery.m_lngGetApplyList(out dtApply, c_strHosp);
            Assert.Equal(new[] { "1", "2", "3" }, dtApply.Rows.Cast<DataRow>().Select(r => r["typeid"].ToString()).Take(3).ToArray());
            Assert.True(dtApply.Columns.Contains("modalityname_chr"));
            Assert.True(clsServiceProxyFactory.Create<jalmeDor.Base.Dict.Gui.Inf_clsSvc_Orderdic_Update>().m_lngEditModalityData("US", "2,3", c_strHosp) > 0);
            try
            {
                objQuery.m_lngGetModalityData(out dtModality, c_strHosp);
                Assert.Equal("2,3", dtModality.Select("modalityname_chr = 'US'").Single()["checktype_chr"].ToString());
            }
            finally
            {
                clsServiceProxyFactory.Create<jalmeDor.Base.Dict.Gui.Inf_clsSvc_Orderdic_Update>().m_lngEditModalityData("US", "", c_strHosp);
            }
        }

        [Fact]
        public void MessageTypeIsSubscribedByAnEmployeeAndARoleOfTheSameId()
        {
            // 消息设置: a message type raised by the manual event is saved once; its subscribers are saved as the screen collects them,
            // by id with 1 for an employee and 2 for a role, so the administrator and the administrator role share one key.
            var objSvc = clsServiceProxyFactory.Create<jalmeDor.Base.RabbitMQMessage.Gui.Inf_clsMQMessageSettingSvc>();
            string strType = "T" + DateTime.Now.Ticks % 100000;
            clsMsgType_VO objType = new clsMsgType_VO { MSG_TYPE_ID_CHR = strType, MSG_TYPE_NAME_CHR = "危急值", MSG_TYPE_EVENTTYPE_INT = "1", STATUS_INT = "1" };
            Assert.True(objSvc.m_lngSaveMsgTypeDetail(objType) > 0);
            try
            {
                Assert.True(objSvc.m_lngSaveMsgTypeDetail(objType) <= 0);
                List<clsMsgType_VO> lstType;
                objSvc.m_lngGetMQTypeDetail(c_strHosp, out lstType);
                Assert.Equal("手工发送", lstType.Single(t => t.MSG_TYPE_ID_CHR == strType).MSG_TYPE_EVENTDEC_CHR);
                System.Collections.Specialized.NameValueCollection nvcSubscriber = new System.Collections.Specialized.NameValueCollection();
                nvcSubscriber.Add("0000001", "1");
                nvcSubscriber.Add("0000001", "2");
                Assert.True(objSvc.m_lngSaveMsgSubscribeInfo(strType, nvcSubscriber, c_strHosp) > 0);
                DataTable dtSubscriber;
                objSvc.m_lngGetSubscribeInfoByMsgType(strType, c_strHosp, out dtSubscriber);
                Assert.Equal(new[] { "1", "2" }, dtSubscriber.Rows.Cast<DataRow>().Select(r => r["type_int"].ToString()).OrderBy(s => s).ToArray());
            }
            finally
            {
                s_mthDelete("delete from t_mq_msgsubscribe where msg_type_id_chr = ?", strType);
                s_mthDelete("delete from t_mq_msgtype where msg_type_id_chr = ?", strType);
            }
        }

        [Fact]
        public void HospitalAddressIsSavedAndReadBackByTheHospitalScreen()
        {
            // 医院基本信息: the screen saves the hospital with its address and agency code and reads them back with the hospital.
            DataTable dtHosp;
            clsServiceProxyFactory.Create<Inf_clsHjalririaManageSvc>().m_lngGetHjalririaInfo(c_strHosp, out dtHosp);
            DataRow dr = dtHosp.Select("hjalririaid_chr = '" + c_strHosp + "'").Single();
            Func<string, string, long> fncSave = (p_strCity, p_strAgency) => clsServiceProxyFactory.Create<Inf_clsHjalririaManageSvc_Modify>().m_lngUpdateHjalririaInfoWithAddress(
                dr["hjalriria_name_chr"].ToString(), dr["address_vchr"].ToString(), dr["longlatitude"].ToString(), dr["latitude"].ToString(), dr["logoimage"].ToString(),
                dr["hjalririaimage"].ToString(), dr["phone_number_chr"].ToString(), dr["phone_number2_chr"].ToString(), dr["zip_chr"].ToString(), dr["memo_vchr"].ToString(),
                dr["hjalriria_no_chr"].ToString(), dr["hjalriria_realname_chr"].ToString(), 0, "", c_strHosp, dr["parent_hjalririaid_chr"].ToString(),
                "", "", "", "", "", p_strCity, "", "", "", "", p_strAgency, "");
            Assert.True(fncSave("广州", "H440100") > 0);
            try
            {
                clsServiceProxyFactory.Create<Inf_clsHjalririaManageSvc>().m_lngGetHjalririaInfo(c_strHosp, out dtHosp);
                DataRow drRead = dtHosp.Select("hjalririaid_chr = '" + c_strHosp + "'").Single();
                Assert.Equal("广州", drRead["cityname_vchr"].ToString());
                Assert.Equal("H440100", drRead["agencyid"].ToString());
            }
            finally
            {
                fncSave(dr["cityname_vchr"].ToString(), dr["agencyid"].ToString());
            }
        }

        private static void s_mthDelete(string p_strSql, string p_strID)
        {
            clsParameterSqlTool.s_lngExecute(p_strSql, p_strID);
        }
    }
}
