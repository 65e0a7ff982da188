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
        public void HospitalEmployeeIsFoundByPinyinWithTheStatusAndDepartmentsTheListShows()
        {
            // 员工管理 查询 with the hospital node: findByName takes the hospital's employees (m_lngGetAllEmployee), filters them by
            // name, number or pinyin and fills the list from their stauts, deptname_vchr, ins_code_chr and ins_status columns.
            string strNo = "q" + DateTime.Now.Ticks % 10000000;
            clsEmployee_VO objEmp = new clsEmployee_VO
            {
                m_strEMPNO_CHR = strNo, m_strLASTNAME_VCHR = "查询员工", m_strPYCODE_CHR = "CXYG", m_strPSW_CHR = "1", m_intSTATUS_INT = 1, m_strHjalririaId_CHR = c_strHosp,
                m_strBEGINDATE_DAT = DateTime.Now.ToString(), m_strBIRTHDATE_DAT = DateTime.Now.ToString()
            };
            Inf_clsEmployeeManageSvc_Modify objModify = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc_Modify>();
            string strEmpID;
            Assert.True(objModify.m_lngAddNewEmp(null, out strEmpID, objEmp, "0000001", "") > 0);
            try
            {
                Assert.True(objModify.m_lngAddNewDeptEmp(null, new clsEmployeeDeptMap_VO { empid_chr = strEmpID, deptid_chr = "0000101", m_strHjalririaId_CHR = c_strHosp }) > 0);
                DataTable dtEmp;
                Assert.True(clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>().m_lngGetAllEmployee(null, c_strHosp, out dtEmp) > 0);
                DataView dv = dtEmp.DefaultView;
                dv.RowFilter = "status_int=1 and (lastname_vchr like '%CXYG%' or empno_chr like '%CXYG%' or pycode_chr like '%CXYG%')";
                DataRowView drv = dv.Cast<DataRowView>().Single();
                Assert.Equal(strNo, drv["empno_chr"].ToString());
                Assert.Equal("在职", drv["stauts"].ToString());
                Assert.Equal("内科", drv["deptname_vchr"].ToString());
                Assert.Equal(string.Empty, drv["ins_code_chr"].ToString() + drv["ins_status"].ToString());
            }
            finally
            {
                s_mthDelete("delete from t_bse_deptemp where empid_chr = ?", strEmpID);
                s_mthDelete("delete from t_bse_employee where empid_chr = ?", strEmpID);
            }
        }

        [Fact]
        public void SeededClinicAnaesthesiaAndTheatreDepartmentsHangUnderTheHospital()
        {
            // 部门维护 builds its tree from each department's parent: the outpatient clinic and the anaesthesia departments of the
            // seed are children of the hospital's root department.
            Inf_clsDeptManageSvc objSvc = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();
            foreach (string strDeptID in new[] { "0000201", "0000301", "0000302" })
            {
                DeptVO objDept;
                Assert.True(objSvc.m_lngGetDeptBuyID(strDeptID, c_strHosp, out objDept) > 0);
                Assert.Equal(c_strHosp, objDept.m_strPARENTID);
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
            // 类型字典维护: the kinds are the dictionary's header rows (040's dictionary tool finds a kind by its name); a new item of 学历
            // is listed under its kind until deleted.
            Inf_clsTypeDictSvc_query objQuery = clsServiceProxyFactory.Create<Inf_clsTypeDictSvc_query>();
            clsTypeDict_VO[] arrKind, arrItem;
            objQuery.m_lngGetDictInfo(null, out arrKind, "", c_strHosp);
            string strKind = arrKind.Single(k => k.strDICTNAME_VCHR == "学历").strDICTKIND_CHR;
            s_mthLoginAsAdmin();
            string strKindByName;
            new jalmeDor.Base.Global.Info.clsDictTool().m_mthGetAID_DICTKindID("学历", out strKindByName);
            Assert.Equal(strKind, strKindByName);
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
        public void TypeDictionaryKindIsDeletedByItsKind()
        {
            // 类型字典维护: deleting a kind (dict id 0) removes the rows of that kind, its header row among them.
            Inf_clsTypeDictSvc objSvc = clsServiceProxyFactory.Create<Inf_clsTypeDictSvc>();
            Inf_clsTypeDictSvc_query objQuery = clsServiceProxyFactory.Create<Inf_clsTypeDictSvc_query>();
            clsTypeDict_VO objKind;
            Assert.True(objSvc.m_lngAddNew(null, new clsTypeDict_VO { strDICTNAME_VCHR = "职称类别", strDICTID_CHR = "0", m_strHjalririaId_CHR = c_strHosp }, out objKind) > 0);
            try
            {
                Assert.True(objSvc.m_lngDelete(null, objKind) > 0);
                clsTypeDict_VO[] arrLeft;
                objQuery.m_lngGetDictInfo(null, out arrLeft, "", c_strHosp);
                Assert.DoesNotContain(arrLeft, k => k.strDICTKIND_CHR == objKind.strDICTKIND_CHR);
            }
            finally
            {
                s_mthDelete("delete from t_aid_dict where dictkind_chr = ?", objKind.strDICTKIND_CHR);
            }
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

        [Fact]
        public void PlatformFieldMappingIsSavedAndReadBackForItsFunctionOnly()
        {
            // 数据关系维护: the mapping saved for a group's function is what the general interface reads for that function;
            // a function that is not configured is refused.
            string strGroup = "T" + DateTime.Now.Ticks % 1000000;
            clsParameterSqlTool.s_lngExecute(@"insert into t_bse_generalinterface (groupid_chr, functionid_chr, hjalririaid_chr, groupname_vchr, functionname_vchr, requestmethod_chr)
values (?, 'F1', ?, '测试平台', '测试功能', 'POST')", strGroup, c_strHosp);
            try
            {
                jalmeDor.Base.GeneralInterface.Inf_clsGeneralInterfaceRequired_svc objSave = clsServiceProxyFactory.Create<jalmeDor.Base.GeneralInterface.Inf_clsGeneralInterfaceRequired_svc>();
                string strMsg;
                Assert.True(objSave.m_lngSaveDataStruct(strGroup, "F1", "{\"name_vchr\":\"patientName\"}", c_strHosp, out strMsg) > 0);
                Assert.True(objSave.m_lngSaveDataStruct(strGroup, "F2", "{}", c_strHosp, out strMsg) < 0);
                jalmeDor.Ins.ValueObject.clsInsGeneralVO objVO;
                s_mthLoginAsAdmin();
                Assert.True(new jalmeDor.Base.GeneralInterface.Controller.clsCtl_GeneralController().m_lngSelectDataStructs("F1", strGroup, out objVO) > 0);
                Assert.Equal("{\"name_vchr\":\"patientName\"}", objVO.strDataStruct);
                Assert.Equal("POST", objVO.strRequestMethod);
            }
            finally
            {
                s_mthDelete("delete from t_bse_generalinterface where groupid_chr = ?", strGroup);
            }
        }

        [Fact]
        public void RemarkSettingIsListedAndDecidesWhetherAFormIsSignedOrSealed()
        {
            // 批注设置: the hospital's forms with their sign and seal settings; a form set to be signed but not sealed needs a signature,
            // not a seal, and a form without a setting needs neither.
            string strForm = "frmT" + DateTime.Now.Ticks % 1000000;
            clsParameterSqlTool.s_lngExecute("insert into t_bse_remarksetting (formid_vchr, hjalririaid_chr, formname_vchr, needsign_int, ismark_int) values (?, ?, '测试表单', 1, 0)", strForm, c_strHosp);
            try
            {
                DataTable dtSetting;
                clsServiceProxyFactory.Create<global::Base.RecordMark.Svc.Inf_clsRemarkSetting>().m_lngGetRemarkSetting(out dtSetting, c_strHosp);
                Assert.Contains(dtSetting.Rows.Cast<DataRow>(), p_dr => p_dr[0].ToString() == strForm);
                global::Base.RecordMark.Svc.Inf_clsSvc_DigitalSignManager_Query objSign = clsServiceProxyFactory.Create<global::Base.RecordMark.Svc.Inf_clsSvc_DigitalSignManager_Query>();
                bool blnSign, blnSeal, blnOther;
                objSign.m_lngCheckNeedToSign(strForm, out blnSign, false, c_strHosp);
                objSign.m_lngCheckNeedToSign(strForm, out blnSeal, true, c_strHosp);
                objSign.m_lngCheckNeedToSign(strForm + "x", out blnOther, false, c_strHosp);
                Assert.True(blnSign);
                Assert.False(blnSeal);
                Assert.False(blnOther);
            }
            finally
            {
                s_mthDelete("delete from t_bse_remarksetting where formid_vchr = ?", strForm);
            }
        }

        [Fact]
        public void TemplateSetIsFiledUnderItsFolderAndHiddenFromItsOwnerWhenPaused()
        {
            // 模板维护: a template set saved from a form lands in the folders of its keyword (each level a folder under its parent)
            // with its templates; paused, it leaves its owner's list but stays in the full list, and it is deleted with its templates.
            jalmeDor.Pub.Template.Gui.Inf_clsTemplateSvc_Modify objModify = clsServiceProxyFactory.Create<jalmeDor.Pub.Template.Gui.Inf_clsTemplateSvc_Modify>();
            jalmeDor.Pub.Template.Gui.Inf_clsTemplateSvc objQuery = clsServiceProxyFactory.Create<jalmeDor.Pub.Template.Gui.Inf_clsTemplateSvc>();
            string strForm = "frmT" + DateTime.Now.Ticks % 1000000, strKeyword = "测试" + strForm + ">>子目录", strSetID;
            Assert.True(objModify.m_lngCreateTemplatePath(strKeyword, c_strHosp) > 0);
            Assert.True(objModify.m_lngCreateTemplateSet(new clsTemplateSet { m_strSetName = "测试模板", m_strFormID = strForm, m_strEmployeeID = "0000001",
                m_strKeyword = strKeyword, m_dtStartDate = DateTime.Now, m_dtEndDate = DateTime.Now.AddYears(10) }, c_strHosp, out strSetID) > 0);
            try
            {
                Assert.True(objModify.m_lngAddTemplate(new clsTemplate { m_strTemplateSetID = strSetID, m_strFormID = strForm, m_strControlID = "m_txtRemark", m_strContent = "禁食" }, c_strHosp) > 0);
                clsTemplateSet[] arrSet;
                clsTemplatePath[] arrPath;
                objQuery.m_lngGetTemplateSetList(strForm, "0000001", "", false, c_strHosp, out arrSet, false);
                Assert.Equal(strSetID, arrSet.Single().m_strSetID);
                objQuery.m_lngGetTemplatePath(strForm, "0000001", "", false, c_strHosp, out arrPath, false);
                Assert.Equal(2, arrPath.Length);
                Assert.Equal(arrPath.Single(p_objPath => p_objPath.m_intParentID == 0).m_intPathID, arrPath.Single(p_objPath => p_objPath.m_strPathName == "子目录").m_intParentID);
                clsTemplate[] arrTemplate;
                objQuery.m_lngGetTemplateArr(strSetID, c_strHosp, out arrTemplate);
                Assert.Equal("禁食", arrTemplate.Single().m_strContent);

                Assert.True(objModify.m_lngSetTemplateSetValidDate(strSetID, 0, c_strHosp) > 0);
                objQuery.m_lngGetTemplateSetList(strForm, "0000001", "", false, c_strHosp, out arrSet, false);
                Assert.Empty(arrSet);
                objQuery.m_lngGetAllTemplateSetList(strForm, c_strHosp, out arrSet);
                Assert.False(arrSet.Single().m_blnIsValid);
            }
            finally
            {
                objModify.m_lngDeleteTemplate(strSetID, c_strHosp);
                objModify.m_lngDeleteTemplateSet(strSetID, c_strHosp);
                s_mthDelete("delete from template_path where fullpath like ?", "测试" + strForm + "%");
            }
        }

        [Fact]
        public void OrderItemIsAddedWithItsChiefChargeItemAndFoundByItsCode()
        {
            // 诊疗项目维护 新增/保存: a new item under a fresh id with its chief charge item is saved once and found again by its code,
            // with its order category and main charge item; the device categories it offers are the device types.
            s_mthLoginAsAdmin();
            jalmeDor.Base.Dict.Gui.clsDcl_Orderdic objDomain = new jalmeDor.Base.Dict.Gui.clsDcl_Orderdic();
            string strID, strCode = "T" + DateTime.Now.Ticks % 1000000;
            clsServiceProxyFactory.Create<jalmeDor.Base.Dict.Gui.Inf_clsSvc_Orderdic_Update>().m_lngGetMaxOrdericID(c_strHosp, out strID);
            clsT_bse_bih_orderdic_VO objItem = new clsT_bse_bih_orderdic_VO { m_strORDERDICID_CHR = strID, m_strUSERCODE_CHR = strCode, m_strNAME_CHR = "测试诊疗" + strCode,
                m_strORDERCATEID_CHR = "0000005", m_STATUS_INT = 1, m_intIsDedicated = 0 };
            clsT_aid_bih_orderdic_charge_VO objCharge = new clsT_aid_bih_orderdic_charge_VO { m_strITEMID_CHR = "0000101", m_intQTY_INT = 1, m_strIsChiefItem = "1" };
            try
            {
                Assert.True(objDomain.m_lngSaveOrderdicChargeItem2(new[] { objCharge }, ref objItem, null, "0000001", 0) > 0);
                DataTable dtFound;
                objDomain.m_lngGetOrderdicByName("", strCode.ToLower(), 1, false, false, out dtFound);
                DataRow drFound = dtFound.Rows.Cast<DataRow>().Single();
                Assert.Equal(strID, drFound["orderdicid_chr"].ToString());
                Assert.Equal("治疗", drFound["ordercate"].ToString());
                Assert.Equal("阿莫西林胶囊", drFound["item"].ToString());
                DataTable dtDevice;
                objDomain.m_lngGetDeviceCategory(out dtDevice);
                Assert.Contains(dtDevice.Rows.Cast<DataRow>(), p_dr => p_dr["device_category_id_chr"].ToString() == "CT");
            }
            finally
            {
                s_mthDelete("delete from t_aid_bih_orderdic_charge where orderdicid_chr = ?", strID);
                s_mthDelete("delete from t_bse_itemalias_order where orderdicid_chr = ?", strID);
                s_mthDelete("delete from t_bse_bih_orderdic_execdept where orderdicid_chr = ?", strID);
                s_mthDelete("delete from t_bse_bih_orderdic where orderdicid_chr = ?", strID);
            }
        }

        [Fact]
        public void OrderItemFoundOnTheScreenCarriesItsOwnEnglishName()
        {
            // 诊疗项目维护 检索: the item found by its code carries the English name it was saved with (the one a later save sends back).
            s_mthLoginAsAdmin();
            string strID, strCode = "T" + DateTime.Now.Ticks % 1000000;
            clsServiceProxyFactory.Create<jalmeDor.Base.Dict.Gui.Inf_clsSvc_Orderdic_Update>().m_lngGetMaxOrdericID(c_strHosp, out strID);
            clsT_bse_bih_orderdic_VO objItem = new clsT_bse_bih_orderdic_VO { m_strORDERDICID_CHR = strID, m_strUSERCODE_CHR = strCode, m_strNAME_CHR = "测试诊疗" + strCode,
                m_strENGNAME_VCHR = "Infusion", m_strORDERCATEID_CHR = "0000005", m_STATUS_INT = 1, m_intIsDedicated = 0 };
            clsT_aid_bih_orderdic_charge_VO objCharge = new clsT_aid_bih_orderdic_charge_VO { m_strITEMID_CHR = "0000101", m_intQTY_INT = 1, m_strIsChiefItem = "1" };
            try
            {
                Assert.True(new jalmeDor.Base.Dict.Gui.clsDcl_Orderdic().m_lngSaveOrderdicChargeItem2(new[] { objCharge }, ref objItem, null, "0000001", 0) > 0);
                using (jalmeDor.Base.Dict.Gui.frmOrderdic frm = new jalmeDor.Base.Dict.Gui.frmOrderdic())
                {
                    frm.Show();
                    frm.Controls.Find("m_txtName", true)[0].Text = strCode;
                    ((jalmeDor.Base.Dict.Gui.clsCtl_Orderdic)frm.objController).m_Find();
                    System.Windows.Forms.DataGridViewRow dgrFound = frm.m_dtvOrderdic.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Single();
                    Assert.Equal("Infusion", ((clsT_bse_bih_orderdic_VO)dgrFound.Tag).m_strENGNAME_VCHR);
                }
            }
            finally
            {
                s_mthDelete("delete from t_aid_bih_orderdic_charge where orderdicid_chr = ?", strID);
                s_mthDelete("delete from t_bse_itemalias_order where orderdicid_chr = ?", strID);
                s_mthDelete("delete from t_bse_bih_orderdic_execdept where orderdicid_chr = ?", strID);
                s_mthDelete("delete from t_bse_bih_orderdic where orderdicid_chr = ?", strID);
            }
        }

        [Fact]
        public void OrderItemIsListedOnceByExecutionDepartmentAndInItsExport()
        {
            // 诊疗项目维护 by 执行科室: an item comes once in the list and once in its export, whatever the number of departments.
            s_mthLoginAsAdmin();
            jalmeDor.Base.Dict.Gui.clsDcl_Orderdic objDomain = new jalmeDor.Base.Dict.Gui.clsDcl_Orderdic();
            string strID, strCode = "T" + DateTime.Now.Ticks % 1000000;
            clsServiceProxyFactory.Create<jalmeDor.Base.Dict.Gui.Inf_clsSvc_Orderdic_Update>().m_lngGetMaxOrdericID(c_strHosp, out strID);
            clsT_bse_bih_orderdic_VO objItem = new clsT_bse_bih_orderdic_VO { m_strORDERDICID_CHR = strID, m_strUSERCODE_CHR = strCode, m_strNAME_CHR = "测试诊疗" + strCode,
                m_strORDERCATEID_CHR = "0000005", m_STATUS_INT = 1, m_intIsDedicated = 0 };
            clsT_aid_bih_orderdic_charge_VO objCharge = new clsT_aid_bih_orderdic_charge_VO { m_strITEMID_CHR = "0000101", m_intQTY_INT = 1, m_strIsChiefItem = "1" };
            try
            {
                Assert.True(objDomain.m_lngSaveOrderdicChargeItem2(new[] { objCharge }, ref objItem, null, "0000001", 0) > 0);
                DataTable dtList, dtExport;
                objDomain.m_lngGetOrderdicByExedept("", 1, false, false, out dtList);
                Assert.Single(dtList.Rows.Cast<DataRow>(), r => r["orderdicid_chr"].ToString() == strID);
                objDomain.m_lngGetOrderdicByExedept1("", 1, false, false, out dtExport);
                Assert.Equal(1m, Convert.ToDecimal(dtExport.Rows.Cast<DataRow>().Single(r => r["诊疗名称ID"].ToString() == strID)["数量"]));
            }
            finally
            {
                s_mthDelete("delete from t_aid_bih_orderdic_charge where orderdicid_chr = ?", strID);
                s_mthDelete("delete from t_bse_itemalias_order where orderdicid_chr = ?", strID);
                s_mthDelete("delete from t_bse_bih_orderdic_execdept where orderdicid_chr = ?", strID);
                s_mthDelete("delete from t_bse_bih_orderdic where orderdicid_chr = ?", strID);
            }
        }

        [Fact]
        public void WorkstationParameterValueIsSavedForItsMachineOnlyAndReadByCode()
        {
            // 本机参数设置: a defined parameter is listed for every workstation; the value one saves (inserted once, then changed) is
            // that machine's alone, and the global settings tool reads it by its code.
            string strSet = "T" + DateTime.Now.Ticks % 1000000, strMac = "00-11-22-" + strSet;
            clsParameterSqlTool.s_lngExecute("insert into t_sys_localparam (setid_chr, hjalririaid_chr, type_int, setname_vchr, setcode_vchr) values (?, ?, 1, '发票打印机', ?)", strSet, c_strHosp, strSet);
            try
            {
                Inf_clsSysLocalParamSvc objSvc = clsServiceProxyFactory.Create<Inf_clsSysLocalParamSvc>();
                clsSysLocalParamVO[] arrParam;
                objSvc.m_lngGetLocalParam(strMac, c_strHosp, out arrParam);
                clsSysLocalParamVO objParam = arrParam.Single(p_objParam => p_objParam.m_strSetId == strSet);
                Assert.True(string.IsNullOrEmpty(objParam.m_strMac));
                objParam.m_strMac = strMac;
                objParam.m_strParamValue = "HP1";
                Assert.True(objSvc.m_lngInsertParamValue(objParam) > 0);
                objParam.m_strParamValue = "HP2";
                Assert.True(objSvc.m_lngModifyParamValue(objParam) > 0);
                objSvc.m_lngGetLocalParam(strMac, c_strHosp, out arrParam);
                Assert.Equal("HP2", arrParam.Single(p_objParam => p_objParam.m_strSetId == strSet).m_strParamValue);
                objSvc.m_lngGetLocalParam(strMac + "x", c_strHosp, out arrParam);
                Assert.True(string.IsNullOrEmpty(arrParam.Single(p_objParam => p_objParam.m_strSetId == strSet).m_strParamValue));
                DataTable dtValue;
                clsServiceProxyFactory.Create<jalmeDor.Base.Global.Info.Inf_clsGlobalParameterSettingSvc>().m_lonGetLocalSysSettingValue(strMac, c_strHosp, out dtValue);
                Assert.Equal("HP2", dtValue.Select("setcode_vchr = '" + strSet + "'").Single()["setvalue_vchr"].ToString());
            }
            finally
            {
                s_mthDelete("delete from t_sys_localparamvalue where setid_chr = ?", strSet);
                s_mthDelete("delete from t_sys_localparam where setid_chr = ?", strSet);
            }
        }

        [Fact]
        public void CustomFormRecordIsFilledForAnInpatientChangedAndDeleted()
        {
            // 自定义表单 in use: a submitted public form is offered to an employee; a record filled for an admission is listed under that
            // admission with its content, changed, and gone from the list once deleted.
            jalmeDor.Pub.CustomForm.Gui.Inf_clsCustomFormServ objSvc = clsServiceProxyFactory.Create<jalmeDor.Pub.CustomForm.Gui.Inf_clsCustomFormServ>();
            string strRegister = "R" + DateTime.Now.Ticks % 1000000;
            clsCustom_SubmitValue objForm = new clsCustom_SubmitValue { m_strFormName = "测试表单" + strRegister, m_strEmployeeID = "admin", m_intVisible_Level = 1,
                m_objPagesArr = new[] { new clsCustom_PagesValue { m_intPages = 1, m_strConfiguration = "<ControlDetails />" } } };
            Assert.True(objSvc.m_lngSubmitNewForm(ref objForm, c_strHosp) > 0);
            try
            {
                clsCustom_SubmitValue[] arrForm;
                objSvc.m_lngGetSubmitFormsEmpCanSee("nobody", out arrForm, c_strHosp);
                Assert.Contains(arrForm, p_objForm => p_objForm.m_intFormID == objForm.m_intFormID);
                clsCustom_Data objData = new clsCustom_Data { m_intForm_ID = objForm.m_intFormID, m_strRegisterId = strRegister, m_strPatientID = "P1",
                    m_strCreateUserID = "0000001", m_dtmCreateDate = DateTime.Now, m_dtmOpenDate = DateTime.Now, m_strContent = "<Record>体温正常</Record>" };
                Assert.True(objSvc.m_lngAddNewRecordNew(ref objData, c_strHosp) > 0);
                objData.m_strContent = "<Record>体温升高</Record>";
                Assert.True(objSvc.m_lngModifyRecordNew("0000001", objData, c_strHosp) > 0);
                clsCustom_Data[] arrData;
                objSvc.m_lngGetRecByInPatientInfo(strRegister, objForm.m_intFormID.ToString(), out arrData, c_strHosp);
                string strContent;
                objSvc.m_lngGetAllRecordContent(arrData.Single().m_intRecord_ID.ToString(), objForm.m_intFormID.ToString(), out strContent, c_strHosp);
                Assert.Equal("<Record>体温升高</Record>", strContent);
                Assert.True(objSvc.m_lngDeleteRecord("0000001", objData.m_intRecord_ID, "0000001", c_strHosp) > 0);
                objSvc.m_lngGetRecByInPatientInfo(strRegister, objForm.m_intFormID.ToString(), out arrData, c_strHosp);
                Assert.Empty(arrData);
            }
            finally
            {
                s_mthDelete("delete from t_custom_data where registerid_chr = ?", strRegister);
                s_mthDelete("delete from t_custom_formpage where formid_int = to_number(?)", objForm.m_intFormID.ToString());
                s_mthDelete("delete from t_custom_form where formid_int = to_number(?)", objForm.m_intFormID.ToString());
            }
        }

        [Fact]
        public void HaltedCustomFormIsNoLongerOfferedUntilEnabledAgain()
        {
            // 自定义表单设计 停用/启用: a halted form leaves the forms an employee can open; enabled, it is back.
            jalmeDor.Pub.CustomForm.Gui.Inf_clsCustomFormServ objSvc = clsServiceProxyFactory.Create<jalmeDor.Pub.CustomForm.Gui.Inf_clsCustomFormServ>();
            clsCustom_SubmitValue objForm = new clsCustom_SubmitValue { m_strFormName = "停用测试" + DateTime.Now.Ticks % 1000000, m_strEmployeeID = "admin", m_intVisible_Level = 0 };
            Assert.True(objSvc.m_lngSubmitNewForm(ref objForm, c_strHosp) > 0);
            try
            {
                Func<bool> fncOffered = () =>
                {
                    clsCustom_SubmitValue[] arrForm;
                    objSvc.m_lngGetSubmitFormsEmpCanSee("admin", out arrForm, c_strHosp);
                    return arrForm.Any(p_objForm => p_objForm.m_intFormID == objForm.m_intFormID);
                };
                Assert.True(fncOffered());
                Assert.True(objSvc.m_lngHaltSubmitForm(objForm.m_intFormID, "0000001", DateTime.Now, c_strHosp) > 0);
                Assert.False(fncOffered());
                Assert.True(objSvc.m_lngEnableSubmitForm(objForm.m_intFormID, "0000001", DateTime.Now, c_strHosp) > 0);
                Assert.True(fncOffered());
            }
            finally
            {
                s_mthDelete("delete from t_custom_form where formid_int = to_number(?)", objForm.m_intFormID.ToString());
            }
        }

        [Fact]
        public void CustomFormSyncDialogOffersTheFormsVisibleToTheEmployeesDepartments()
        {
            // 自定义表单设计 › 关联 (frmSetSyncField) lists the submitted forms by the employee's departments: a form visible to one
            // department is offered to an employee of it and not to one of another.
            jalmeDor.Pub.CustomForm.Gui.Inf_clsCustomFormServ objSvc = clsServiceProxyFactory.Create<jalmeDor.Pub.CustomForm.Gui.Inf_clsCustomFormServ>();
            string strDept = "D" + DateTime.Now.Ticks % 100000000;
            clsCustom_SubmitValue objForm = new clsCustom_SubmitValue { m_strFormName = "科室表单" + DateTime.Now.Ticks % 1000000, m_strEmployeeID = "nobody",
                m_intVisible_Level = 2, m_strDepts = new[] { strDept }, m_objPagesArr = new[] { new clsCustom_PagesValue { m_intPages = 1, m_strConfiguration = "<Page/>" } } };
            Assert.True(objSvc.m_lngSubmitNewForm(ref objForm, c_strHosp) > 0);
            try
            {
                Func<string, bool> fncOffered = p_strDept =>
                {
                    clsCustom_SubmitValue[] arrForm;
                    Assert.True(objSvc.m_lngGetSubmitForms("admin", new[] { "0000101", p_strDept }, out arrForm, c_strHosp) > 0);
                    // The dialog reads the offered form's fields from its pages.
                    return arrForm.Any(p_objForm => p_objForm.m_intFormID == objForm.m_intFormID && p_objForm.m_objPagesArr.Single().m_strConfiguration == "<Page/>");
                };
                Assert.True(fncOffered(strDept));
                Assert.False(fncOffered(strDept + "X"));
            }
            finally
            {
                s_mthDelete("delete from t_custom_formdept where formid_int = to_number(?)", objForm.m_intFormID.ToString());
                s_mthDelete("delete from t_custom_formpage where formid_int = to_number(?)", objForm.m_intFormID.ToString());
                s_mthDelete("delete from t_custom_form where formid_int = to_number(?)", objForm.m_intFormID.ToString());
            }
        }

        [Fact]
        public void CustomFormFieldLinkToASystemFormIsSavedChangedAndRemoved()
        {
            // 自定义表单 同步字段: the system forms with their controls are offered as targets; a form's field link to one is saved,
            // changed and removed, and kept apart from a link in the other direction.
            jalmeDor.Pub.CustomForm.Gui.Inf_clsCustomFormServ objSvc = clsServiceProxyFactory.Create<jalmeDor.Pub.CustomForm.Gui.Inf_clsCustomFormServ>();
            clsCustom_Target_GUI[] arrTarget;
            objSvc.m_lngGetAllTarget_GUI(out arrTarget, c_strHosp);
            Assert.Contains(arrTarget.Single(p_objForm => p_objForm.m_strTarget_Form_ID == "frmOperationNotification").m_objControlArr, p_objControl => p_objControl.m_strControl_ID == "m_txtRemark");
            int intForm = 900000 + (int)(DateTime.Now.Ticks % 99999);
            clsCustom_Sync objSync = new clsCustom_Sync { m_intForm_ID = intForm, m_strTarget_Form_ID = "frmOperationNotification", m_strSyncField = "<a/>" };
            try
            {
                Assert.True(objSvc.m_lngAddTarSyncField(ref objSync, c_strHosp) > 0);
                objSync.m_strSyncField = "<b/>";
                Assert.True(objSvc.m_lngUpdateTarSyncField(objSync, c_strHosp) > 0);
                clsCustom_Sync objRead;
                objSvc.m_lngGetTarSyncField(intForm, "frmOperationNotification", out objRead, c_strHosp);
                Assert.Equal("<b/>", objRead.m_strSyncField);
                objSvc.m_lngGetSouSyncField(intForm, "frmOperationNotification", out objRead, c_strHosp);
                Assert.Null(objRead);
                Assert.True(objSvc.m_lngDeleteTarSync(intForm, "frmOperationNotification", c_strHosp) > 0);
                objSvc.m_lngGetTarSyncField(intForm, "frmOperationNotification", out objRead, c_strHosp);
                Assert.Null(objRead);
            }
            finally
            {
                s_mthDelete("delete from t_custom_sync where formid_int = to_number(?)", intForm.ToString());
            }
        }

        [Fact]
        public void AtlasTypeItemAndPictureAreAddedUnderFreshIdsAndRemovedWithTheItem()
        {
            // 检验检查图谱: a type, an item under it and the item's picture get fresh 5-digit ids and are listed; deleting the item's
            // pictures and then the item (as the screen does) leaves the type empty.
            jalmeDor.Pub.DictionaryTool.Gui.Inf_clsAtlasForChecksLabServ objSvc = clsServiceProxyFactory.Create<jalmeDor.Pub.DictionaryTool.Gui.Inf_clsAtlasForChecksLabServ>();
            jalmeDor.Pub.DictionaryTool.Gui.Inf_clsICD10InfServ objIDs = clsServiceProxyFactory.Create<jalmeDor.Pub.DictionaryTool.Gui.Inf_clsICD10InfServ>();
            string strTypeID = objIDs.m_strGetID(5, "AtlasTypeID", "LIBRARY_KNOTYPEFCL");
            Assert.Equal(5, strTypeID.Length);
            Assert.True(objSvc.m_lngAdd_new_record(new clsKnowledgeAtlasTypeForCheckLab { strAtlasTypeName = "测试图谱", strParentDeptID = "00000" }, strTypeID, c_strHosp) > 0);
            string strItemID = objIDs.m_strGetID(5, "AtlasItemID", "LIBRARY_KNOITEMFCL"), strPicID = objIDs.m_strGetID(5, "PictruesID", "LIBRARY_KNOPICFCL");
            try
            {
                Assert.True(objSvc.m_lngAddNewItemrecord(new clsKnowledgeAtlasItemForCheckLab { strAtlasTypeID = strTypeID, strAtlasItemName = "红细胞", strRemark = "RBC" }, strItemID, c_strHosp) > 0);
                Assert.True(objSvc.m_lngAddPictureServ(new clsKnowledgeAtlasPictruesForCheckLab { strAtlasItemID = strItemID, strPictrueName = "红细胞1", strPicPath = "rbc.jpg" }, strPicID, c_strHosp) > 0);
                string strXML = "";
                int intRows = 0;
                objSvc.m_lngGetAtlasPictureAll(strItemID, c_strHosp, ref strXML, ref intRows);
                Assert.Equal(1, intRows);
                Assert.Contains("PICTRUESID=\"" + strPicID + "\"", strXML);
                Assert.True(objSvc.m_lngDeletePictureByItemID(c_strHosp, "<LIBRARY_KNOPICFCL ATLASITEMID= '" + strItemID + "' STATUS = '1' />") > 0);
                Assert.True(objSvc.m_lngDeleteAtlasItem("<LIBRARY_KNOITEMFCL ATLASITEMID = '" + strItemID + "' STATUS = '1' />", c_strHosp) > 0);
                objSvc.m_lngGetAtlasPictureAll(strItemID, c_strHosp, ref strXML, ref intRows);
                Assert.Equal(0, intRows);
                objSvc.m_lngGetAtlasItemAll(c_strHosp, ref strXML, ref intRows);
                Assert.DoesNotContain("ATLASITEMID=\"" + strItemID + "\"", strXML);
            }
            finally
            {
                s_mthDelete("delete from library_knopicfcl where atlasitemid = ?", strItemID);
                s_mthDelete("delete from library_knoitemfcl where atlasitemid = ?", strItemID);
                s_mthDelete("delete from library_knotypefcl where atlastypeid = ?", strTypeID);
            }
        }

        [Fact]
        public void InfectionStandardIsFiledUnderItsFolderWithItsDiagnosesAndChanged()
        {
            // 医院感染标准: the administrator manages the standards; a standard added under a folder is listed as that folder's child
            // with its clinical and pathogen diagnoses, and a change replaces them.
            jalmeDor.Pub.DictionaryTool.Gui.Inf_clsHjalririaInfectionServ objSvc = clsServiceProxyFactory.Create<jalmeDor.Pub.DictionaryTool.Gui.Inf_clsHjalririaInfectionServ>();
            Assert.True(objSvc.m_blnIsManager("0000001", c_strHosp));
            string strName = "测试目录" + DateTime.Now.Ticks % 1000000;
            Assert.True(objSvc.m_lngAddHjalririaInfection(new[] { strName, "0", "0", "0" }, new[] { "", "", "" }, c_strHosp) > 0);
            DataTable dtFolder;
            clsParameterSqlTool.s_lngQuery("select infection_id from hjalririainfectionstandard where infection_name = ?", out dtFolder, strName);
            string strFolder = dtFolder.Rows[0][0].ToString();
            try
            {
                Assert.True(objSvc.m_lngAddHjalririaInfection(new[] { "肺炎", "0", "1", strFolder }, new[] { "发热咳嗽", "痰培养阳性", "" }, c_strHosp) > 0);
                DataTable dtChild;
                clsParameterSqlTool.s_lngQuery(@"select s.infection_id, s.infection_desc, e.clinic_diagnoses, e.pathogeny_diagnoses from hjalririainfectionstandard s
  join hjalririainfectionexplain e on e.infection_id = s.infection_id where s.parentid_int = to_number(?)", out dtChild, strFolder);
                DataRow drChild = dtChild.Rows.Cast<DataRow>().Single();
                Assert.Equal("1", drChild["infection_desc"].ToString());
                Assert.Equal("痰培养阳性", drChild["pathogeny_diagnoses"].ToString());
                string strChild = drChild["infection_id"].ToString();
                Assert.True(objSvc.m_lngModifyHjalririaInfection(new[] { strChild, "重症肺炎" }, new[] { strChild, "高热", "痰培养阳性", "ICU" }, c_strHosp) > 0);
                clsParameterSqlTool.s_lngQuery("select clinic_diagnoses from hjalririainfectionexplain where infection_id = to_number(?)", out dtChild, strChild);
                Assert.Equal("高热", dtChild.Rows.Cast<DataRow>().Single()[0].ToString());
                Assert.True(objSvc.m_lngDeleteHjalririaInfection(strChild, c_strHosp) > 0);
            }
            finally
            {
                s_mthDelete("delete from hjalririainfectionexplain where infection_id in (select infection_id from hjalririainfectionstandard where parentid_int = to_number(?))", strFolder);
                s_mthDelete("delete from hjalririainfectionstandard where parentid_int = to_number(?)", strFolder);
                objSvc.m_lngDeleteHjalririaInfection(strFolder, c_strHosp);
            }
        }

        [Fact]
        public void DiseaseGetsASymptomAndADescriptionWhichIsChangedOnTheSecondSave()
        {
            // 疾病描述 / 病症对照: a symptom linked to a disease lists the disease under that symptom; the disease's description is
            // inserted on the first save and changed on the next.
            s_mthLoginAsAdmin();
            string strICD = (900000 + DateTime.Now.Ticks % 99999).ToString(), strSymptom = strICD;
            clsParameterSqlTool.s_lngExecute("insert into ticd10 (id, hjalririaid_chr, icd_code, icd_name, icd_path, icd_desc) values (to_number(?), ?, 'T99', '测试病', '1>>' || ?, '疾病')", strICD, c_strHosp, strICD);
            clsParameterSqlTool.s_lngExecute("insert into illnesssymptom (symptom_id, name, hjalririaid_chr) values (to_number(?), '测试症状', ?)", strSymptom, c_strHosp);
            try
            {
                jalmeDor.Pub.DictionaryTool.Gui.clsIllnessDescDomain objDesc = new jalmeDor.Pub.DictionaryTool.Gui.clsIllnessDescDomain();
                Assert.True(objDesc.m_lngSaveIllnessSymptomRelationInf(strICD, strSymptom) > 0);
                System.Windows.Forms.ListView lsvDisease = new System.Windows.Forms.ListView();
                new jalmeDor.Pub.DictionaryTool.Gui.clsIssnessSymParaDomain().m_lngGetIllnessBySympton(strSymptom, lsvDisease);
                Assert.Equal("测试病", lsvDisease.Items.Cast<System.Windows.Forms.ListViewItem>().Single().Text);
                Assert.True(objDesc.m_lngSaveIllnessDesc(strICD, new[] { "综述", "表现", "治疗", "预防" }) > 0);
                Assert.True(objDesc.m_lngSaveIllnessDesc(strICD, new[] { "新综述", "表现", "治疗", "预防" }) > 0);
                DataTable dtDesc = null;
                objDesc.m_lngGetIllnessDesc(strICD, ref dtDesc);
                Assert.Equal("新综述", dtDesc.Rows.Cast<DataRow>().Single()["illnesssummarize"].ToString());
            }
            finally
            {
                s_mthDelete("delete from illnessdesc where icd_id = to_number(?)", strICD);
                s_mthDelete("delete from illnesssymptomrelation where icd_id = to_number(?)", strICD);
                s_mthDelete("delete from illnesssymptom where symptom_id = to_number(?)", strSymptom);
                s_mthDelete("delete from ticd10 where id = to_number(?)", strICD);
            }
        }

        [Fact]
        public void OrderItemAliasIsListedUnderItsItemUntilDeleted()
        {
            // 诊疗项目别名管理: an alias saved for an order item is listed for that item, in use, with its code; deleted, it is gone.
            string strItem = "T" + DateTime.Now.Ticks % 1000000;
            clsBaseAlias_VO objAlias = new clsBaseAlias_VO { m_strMedicineId = strItem, m_strAliasName = "阿莫西林别名", m_strUserCode = "A01", m_strPyCode = "AMXL", m_strWbCode = "", m_intStatus = 1 };
            Assert.True(clsServiceProxyFactory.Create<jalmeDor.Base.Dict.Gui.Inf_clsAlias_Svc>().m_lngAddOrderAlias(objAlias, c_strHosp) > 0);
            try
            {
                DataTable dtAlias = null;
                clsServiceProxyFactory.Create<jalmeDor.Base.Dict.Gui.Inf_clsAlias_SupportedSvc>().m_lngGetTableOrderAliasList(strItem, 0, c_strHosp, ref dtAlias);
                DataRow drAlias = dtAlias.Rows.Cast<DataRow>().Single();
                Assert.Equal("A01", drAlias["usercode_chr"].ToString());
                Assert.Equal("1", drAlias["status_int"].ToString());
                Assert.True(clsServiceProxyFactory.Create<jalmeDor.Base.Dict.Gui.Inf_clsAlias_Svc>().m_lngDeleteOrderAlias(objAlias, c_strHosp) > 0);
                clsServiceProxyFactory.Create<jalmeDor.Base.Dict.Gui.Inf_clsAlias_SupportedSvc>().m_lngGetTableOrderAliasList(strItem, 0, c_strHosp, ref dtAlias);
                Assert.Empty(dtAlias.Rows.Cast<DataRow>());
            }
            finally
            {
                s_mthDelete("delete from t_bse_itemalias_order where orderdicid_chr = ?", strItem);
            }
        }

        [Fact]
        public void EmployeeIsFoundInAHospitalWithoutHisPasswordOnlyThere()
        {
            // Switching hospital (040 clsGlobalValueTool, read by the EMR forms): the logged-in employee is looked up by number in
            // the hospital, with his password there; a hospital he does not belong to gives none.
            jalmeDor.Base.Global.Info.clsGlobalValueTool objTool = new jalmeDor.Base.Global.Info.clsGlobalValueTool();
            Assert.Equal("0000001", objTool.m_objGetEmployeeInfoByHjalririaID("admin", c_strHosp).m_strEMPID_CHR);
            Assert.Null(objTool.m_objGetEmployeeInfoByHjalririaID("admin", "XXXXXXX"));
            Assert.Equal("123", objTool.m_strEmployeePwd("admin", c_strHosp));
        }

        [Fact]
        public void DiagnosisDictionaryIsFilteredByCodeNameOrPinyinStart()
        {
            // ICD-10 query form (332, used by the death certificate, insurance and EMR screens): the platform source filters the
            // dictionary by the start of a code, name or pinyin code; the dictionary tool source gives all of it; the operation form gets its level.
            DataTable dtICD;
            clsServiceProxyFactory.Create<jalmeDor.Pub.DictionaryTool.Gui.Inf_clsDictFromBAServ>().m_lngGetICDDiagnosisCode("fy", c_strHosp, out dtICD);
            Assert.Contains(dtICD.Rows.Cast<DataRow>(), p_dr => p_dr["code"].ToString() == "J18.900" && p_dr["name"].ToString() == "肺炎");
            Assert.DoesNotContain(dtICD.Rows.Cast<DataRow>(), p_dr => p_dr["code"].ToString() == "I10.x00");
            clsServiceProxyFactory.Create<jalmeDor.Pub.DictionaryTool.Gui.Inf_clsDictionaryToolSvc>().m_lngGetICD10Dict(c_strHosp, out dtICD);
            Assert.Contains(dtICD.Rows.Cast<DataRow>(), p_dr => p_dr["code"].ToString() == "I10.x00");
            clsServiceProxyFactory.Create<jalmeDor.Pub.DictionaryTool.Gui.Inf_clsDictionaryToolSvc>().m_lngGetOperationDict(c_strHosp, out dtICD);
            Assert.True(dtICD.Columns.Contains("level") && dtICD.Columns.Contains("py"));
        }

        [Fact]
        public void TcmDiagnosisFormsListDiseasesAndSyndromesApartAndTheHospitalsDiagnosesOnce()
        {
            // 中医诊断查询窗 (332 clsShowICD10_CHNQueryForm / IsTcm): diseases and syndromes each in their own list; 医院诊断: a diagnosis that
            // two departments hold is offered once, with its ICD-10 code.
            string strID = "T" + DateTime.Now.Ticks % 100000;
            clsParameterSqlTool.s_lngExecute("insert into t_aid_icd10_chn (icdcode_chr, type_int, icdname_vchr) values (?, 1, '感冒病'), (?, 2, '风寒证')", strID, strID);
            clsParameterSqlTool.s_lngExecute("insert into t_emr_deptdiagnosetoicd10 (rid_chr, hjalririaid_chr, deptid_chr, diagnoseid_vchr, diagnosename_vchr, icd10id_vchr) values (?, ?, 'D1', ?, '测试肺炎', 'J18.900'), (?, ?, 'D2', ?, '测试肺炎', 'J18.900')",
                strID + "a", c_strHosp, strID, strID + "b", c_strHosp, strID);
            try
            {
                jalmeDor.Pub.DictionaryTool.Gui.Inf_clsDictionaryToolSvc objSvc = clsServiceProxyFactory.Create<jalmeDor.Pub.DictionaryTool.Gui.Inf_clsDictionaryToolSvc>();
                DataTable dtDisease, dtSyndrome, dtHosp;
                objSvc.m_lngGetICD10Dict_CHN(c_strHosp, out dtDisease);
                objSvc.m_lngGetICD10Dict_CHN_Syndrome(c_strHosp, out dtSyndrome);
                Assert.Equal("感冒病", dtDisease.Rows.Cast<DataRow>().Single(dr => dr["code"].ToString() == strID)["name"]);
                Assert.Equal("风寒证", dtSyndrome.Rows.Cast<DataRow>().Single(dr => dr["code"].ToString() == strID)["name"]);
                Assert.True(objSvc.m_lngGetHjalririaDiagnoseDict(c_strHosp, out dtHosp) > 0);
                Assert.Equal("J18.900", dtHosp.Rows.Cast<DataRow>().Single(dr => dr["code"].ToString() == strID)["icdcode"]);
            }
            finally
            {
                s_mthDelete("delete from t_aid_icd10_chn where icdcode_chr = ?", strID);
                s_mthDelete("delete from t_emr_deptdiagnosetoicd10 where diagnoseid_vchr = ?", strID);
            }
        }

        [Fact]
        public void InpatientIcdCodesAreReplacedWhenSavedAgain()
        {
            // 332 ICD10 信息 (clsICD10InfDomain): the first code of a save clears the admission's earlier ones; the lookup finds by code or name.
            string strID = "T" + DateTime.Now.Ticks % 100000;
            DateTime dtmIn = new DateTime(2026, 1, 2);
            try
            {
                jalmeDor.Pub.DictionaryTool.Gui.Inf_clsICD10InfServ objSvc = clsServiceProxyFactory.Create<jalmeDor.Pub.DictionaryTool.Gui.Inf_clsICD10InfServ>();
                foreach (string[] arrSave in new[] { new[] { "J18" }, new[] { "J20", "J21" } })
                    for (int i = 0; i < arrSave.Length; i++)
                    {
                        clsInPatient_ICDInf objICD = new clsInPatient_ICDInf { m_strInPatientID = strID, m_dtmInPatientDate = dtmIn, m_strICD_ID = arrSave[i] };
                        if (i == 0) objSvc.m_lngSaveInPatient_ICD(objICD, 1, c_strHosp);
                        Assert.True(objSvc.m_lngSaveInPatient_ICD(objICD, 0, c_strHosp) > 0);
                    }
                DataTable dt;
                clsParameterSqlTool.s_lngQuery("select icd_id from t_bse_inpatient_icd where inpatientid_chr = ? order by icd_id", out dt, strID);
                Assert.Equal("J20,J21", string.Join(",", dt.Rows.Cast<DataRow>().Select(dr => dr[0].ToString())));
                DataTable dtFound = null;
                objSvc.m_lngGetIllnessInf("肺炎", 1, c_strHosp, ref dtFound);
                Assert.Contains(dtFound.Rows.Cast<DataRow>(), dr => dr["icd_code"].ToString().StartsWith("J18"));
            }
            finally
            {
                s_mthDelete("delete from t_bse_inpatient_icd where inpatientid_chr = ?", strID);
            }
        }

        [Fact]
        public void EmployeeSignatureIsDeletedAndHisFingerprintImageKept()
        {
            // 员工管理 删除签名 / 删除图片: the signature goes and the fingerprint image stays, then the image goes too.
            string strEmp = "T" + DateTime.Now.Ticks % 100000;
            clsParameterSqlTool.s_lngExecute("insert into t_bse_empsign (empid_chr, hjalririaid_chr, sign_grp, fingerprint_grp) values (?, ?, ?, ?)", strEmp, c_strHosp, new byte[] { 1 }, new byte[] { 2 });
            try
            {
                Inf_clsEmployeeManageSvc_Modify objModify = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc_Modify>();
                Func<string> fncImages = () =>
                {
                    DataTable dtSign;
                    clsParameterSqlTool.s_lngQuery("select sign_grp is null, fingerprint_grp is null from t_bse_empsign where empid_chr = ?", out dtSign, strEmp);
                    return dtSign.Rows[0][0] + "/" + dtSign.Rows[0][1];
                };
                Assert.True(objModify.m_lngDeleteImg(null, strEmp, 0, "0000001", c_strHosp) > 0);
                Assert.Equal("True/False", fncImages());
                Assert.True(objModify.m_lngDeleteImg(null, strEmp, 1, "0000001", c_strHosp) > 0);
                Assert.Equal("True/True", fncImages());
            }
            finally
            {
                s_mthDelete("delete from t_bse_empsign where empid_chr = ?", strEmp);
            }
        }

        [Fact]
        public void FirstPageListsTheInpatientsActiveDrugAllergiesByStandardName()
        {
            // 病案首页 (110) 药物过敏: the admission's patient's active allergies, by the drug's standard name; a withdrawn one is left out.
            string strID = "T" + DateTime.Now.Ticks % 1000000;
            clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_register (registerid_chr, patientid_chr, hjalririaid_chr, status_int) values (?, ?, ?, 1)", strID, strID, c_strHosp);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_medicinestd (medicinestdid_chr, hjalririaid_chr, medicinestdname_vchr) values (?, ?, '测试青霉素')", strID, c_strHosp);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_patallergicmed (seqid_chr, patientid_chr, allergicmedid_chr, allergicmedstdid_chr, resultdesc_vchr, status_int, hjalririaid_chr) values (?, ?, ?, ?, '皮疹', 1, ?)", strID + "a", strID, strID, strID, c_strHosp);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_patallergicmed (seqid_chr, patientid_chr, allergicmedid_chr, allergicmedstdid_chr, resultdesc_vchr, status_int, hjalririaid_chr) values (?, ?, ?, ?, '撤销', 0, ?)", strID + "b", strID, strID, strID, c_strHosp);
            try
            {
                jalmeDor.Emr.ValueObject.clsPatientAllergicInfo[] arrAllergic;
                Assert.True(clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsPublicMiddleTier>().m_lngGetAllergicInfo(c_strHosp, strID, out arrAllergic) > 0);
                Assert.Single(arrAllergic);
                Assert.Equal("测试青霉素", arrAllergic[0].m_strMedicinestdName);
                Assert.Equal("皮疹", arrAllergic[0].m_strAllergicdesc);
            }
            finally
            {
                s_mthDelete("delete from t_opr_patallergicmed where patientid_chr = ?", strID);
                s_mthDelete("delete from t_bse_medicinestd where medicinestdid_chr = ?", strID);
                s_mthDelete("delete from t_opr_bih_register where registerid_chr = ?", strID);
            }
        }

        [Fact]
        public void FirstPageOccupationListHoldsTheHospitalsOccupationsWithoutTheKindRow()
        {
            // 病案首页 (110) 职业: the occupation box lists kind 9 of the type dictionary, its header row left out.
            string strID = "T" + DateTime.Now.Ticks % 100000;
            clsParameterSqlTool.s_lngExecute("insert into t_aid_dict (dictseqid_chr, hjalririaid_chr, dictkind_chr, dictid_chr, dictname_vchr) values (?, ?, '9', ?, '测试职业')", strID, c_strHosp, strID);
            try
            {
                DataTable dt = null;
                Assert.True(clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsPublicMiddleTier>().m_lngGetOccupationDict(c_strHosp, ref dt) > 0);
                Assert.Equal("测试职业", dt.Rows.Cast<DataRow>().Single(dr => dr["dictid_chr"].ToString() == strID)["dictname_vchr"]);
                Assert.DoesNotContain(dt.Rows.Cast<DataRow>(), dr => dr["dictid_chr"].ToString() == "0");
            }
            finally
            {
                s_mthDelete("delete from t_aid_dict where dictseqid_chr = ?", strID);
            }
        }

        [Fact]
        public void EmployeePracticeDetailsAreSavedOnceThenChangedWithTheirLists()
        {
            // 员工管理 › 扩展信息: the lists come by type; the details are added, then changed in place, dates kept as yyyyMMdd.
            string strEmp = "T" + DateTime.Now.Ticks % 1000000;
            Inf_clsEmployeeManageSvc objSvc = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
            try
            {
                DataTable dtLists;
                Assert.True(objSvc.m_lngInitComboxData("011", out dtLists) > 0);
                Assert.Contains(dtLists.Rows.Cast<DataRow>(), dr => dr["type"].ToString() == "006" && dr["value"].ToString() == "临床");
                clsEmployee_VO objEmp = new clsEmployee_VO();
                objEmp.m_strCardType = "01";
                objEmp.m_strDoctorCredType = "1";
                objEmp.m_strStartWorkDat = new DateTime(2015, 3, 1).ToString();
                objEmp.m_strEmpstartinwork = new DateTime(2020, 7, 1).ToString();
                Assert.True(objSvc.m_lngUpdateOrInsert(strEmp, objEmp) > 0);
                objEmp.m_strDoctorCredType = "4";
                Assert.True(objSvc.m_lngUpdateOrInsert(strEmp, objEmp) > 0);
                DataTable dtExtend;
                Assert.True(objSvc.m_lngSelectEmpExtendById(strEmp, out dtExtend) > 0);
                Assert.Single(dtExtend.Rows);
                Assert.Equal("4", dtExtend.Rows[0]["EMPTEACHLEVEL_CHR"].ToString());
                Assert.Equal("20150301", dtExtend.Rows[0]["EMPSTARTWORKDATE_CHR"].ToString());
            }
            finally
            {
                s_mthDelete("delete from t_bse_employee_emrextend where empid_chr = ?", strEmp);
            }
        }

        [Fact]
        public void InsuranceUploadFindsTheExtensionValuesAndDefaultDepartmentThenKeepsTheDoctorCodeUntilStopped()
        {
            // 员工管理 医保上传: the upload reads the employee's extension values and default department; a registered doctor's code is
            // stored on the employee (the list's 医保编码), then 停用 marks it (4); stopping a code never registered fails.
            string strEmp = "T" + DateTime.Now.Ticks % 100000;
            clsParameterSqlTool.s_lngExecute(@"insert into t_bse_tabcolumnextendvalue (id_chr, table_belong_chr, column_extend_name_chr, table_primarykey_value_chr,
                column_extend_value_chr, hjalririaid_chr) values (?, 't_bse_employee', 'prm_aaz263', ?, 'D001', ?)", strEmp, strEmp, c_strHosp);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_deptemp (empid_chr, deptid_chr, hjalririaid_chr, default_dept_int) values (?, 'TD1', ?, 0), (?, 'TD2', ?, 1)",
                strEmp, c_strHosp, strEmp, c_strHosp);
            clsParameterSqlTool.s_lngExecute("insert into t_bse_employee (empid_chr, empno_chr, hjalririaid_chr) values (?, ?, ?)", strEmp, strEmp, c_strHosp);
            try
            {
                Inf_clsEmployeeManageSvc objSvc = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
                DataTable dtExtend, dtDefault;
                Assert.True(objSvc.m_lngEmployee_extend("t_bse_employee", strEmp, c_strHosp, out dtExtend) > 0);
                Assert.Equal("prm_aaz263=D001", dtExtend.Rows.Cast<DataRow>().Single()["column_extend_name_chr"] + "=" + dtExtend.Rows[0]["column_extend_value_chr"]);
                Assert.True(objSvc.m_lngEmployeeDefultDep(strEmp, c_strHosp, out dtDefault) > 0);
                Assert.Equal("TD2", dtDefault.Rows.Cast<DataRow>().Single()["deptid_chr"].ToString());
                Assert.True(objSvc.m_lngSaveInsDoctorRegister(strEmp, "Y" + strEmp) > 0);
                Assert.True(objSvc.m_lngStopInsDoctorRegister(strEmp, "Y" + strEmp, "4") > 0);
                Assert.True(objSvc.m_lngStopInsDoctorRegister(strEmp, "N" + strEmp, "3") < 0);
                DataTable dtCode;
                clsParameterSqlTool.s_lngQuery("select ins_code_chr || '/' || ins_status from t_bse_employee where empid_chr = ?", out dtCode, strEmp);
                Assert.Equal("Y" + strEmp + "/4", dtCode.Rows[0][0].ToString());
            }
            finally
            {
                s_mthDelete("delete from t_bse_tabcolumnextendvalue where id_chr = ?", strEmp);
                s_mthDelete("delete from t_bse_deptemp where empid_chr = ?", strEmp);
                s_mthDelete("delete from t_bse_employee where empid_chr = ?", strEmp);
            }
        }

        [Fact]
        public void DigitalCertificateIsLinkedToOneEmployeeOnly()
        {
            // 员工管理 绑定签名: a certificate linked to one employee is refused (-9) for another of the hospital.
            string strEmp = "T" + DateTime.Now.Ticks % 100000;
            clsParameterSqlTool.s_lngExecute("insert into t_bse_employee (empid_chr, empno_chr, hjalririaid_chr) values (?, ?, ?), (?, ?, ?)",
                strEmp + "a", strEmp + "a", c_strHosp, strEmp + "b", strEmp + "b", c_strHosp);
            try
            {
                Inf_clsEmployeeManageSvc_Modify objModify = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc_Modify>();
                Assert.Equal(1, objModify.m_lngLinkDigitalSign(null, strEmp + "a", "SN" + strEmp, "0000001", c_strHosp));
                Assert.Equal(-9, objModify.m_lngLinkDigitalSign(null, strEmp + "b", "SN" + strEmp, "0000001", c_strHosp));
                Assert.Equal(1, objModify.m_lngLinkDigitalSign(null, strEmp + "a", "SN" + strEmp, "0000001", c_strHosp));
            }
            finally
            {
                s_mthDelete("delete from t_bse_employee where empid_chr like ?", strEmp + "_");
            }
        }

        [Fact]
        public void DepartmentInsuranceUploadStateIsReadBackThenVoided()
        {
            // 部门维护 科室信息上传: after the insurer's answer the state is stored and read back (the button then offers 作废); voiding clears it.
            string strID = "T" + DateTime.Now.Ticks % 100000;
            clsParameterSqlTool.s_lngExecute(@"insert into t_bse_deptdesc (deptid_chr, hjalririaid_chr, deptname_vchr, modify_dat, category_int, inpatientoroutpatient_int,
                stdbed_count_int, status_int) values (?, ?, 'Ybks', now(), 0, 0, 0, 1)", strID, c_strHosp);
            try
            {
                DeptVO objRead;
                Assert.True(clsServiceProxyFactory.Create<Inf_clsDeptManageSvc_Modify>().m_lngYBUploadDept(null, strID, "0000001", 1, c_strHosp) > 0);
                clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>().m_lngGetDeptBuyID(strID, c_strHosp, out objRead);
                Assert.Equal(1, objRead.m_intYBUploadStatus);
                Assert.True(clsServiceProxyFactory.Create<Inf_clsDeptManageSvc_Modify>().m_lngYBUploadDept(null, strID, "0000001", 0, c_strHosp) > 0);
                clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>().m_lngGetDeptBuyID(strID, c_strHosp, out objRead);
                Assert.Equal(0, objRead.m_intYBUploadStatus);
            }
            finally
            {
                s_mthDelete("delete from t_bse_deptdesc where deptid_chr = ?", strID);
            }
        }

        [Fact]
        public void ExtensionValuesAreListedPerRecordFoundBySearchAndRemoved()
        {
            // 扩展属性 data list (056): one row per record with a column per extension name; the search key finds a record by a value;
            // removed records no longer list.
            string strKey = "T" + DateTime.Now.Ticks % 100000;
            clsParameterSqlTool.s_lngExecute(@"insert into t_bse_tabcolumnextendvalue (id_chr, table_belong_chr, column_extend_name_chr, table_primarykey_value_chr,
                column_extend_value_chr, hjalririaid_chr) values (?, 't_test', 'yzrylb', ?, 'Yishi', ?), (?, 't_test', 'lxdh', ?, '5550101', ?)",
                strKey + "a", strKey, c_strHosp, strKey + "b", strKey, c_strHosp);
            try
            {
                var objSvc = clsServiceProxyFactory.Create<global::Base.TableColumnExtend.Gui.DomainController.Inf_clsTabColumnExtendDataList>();
                List<string> lstNames = new List<string> { "yzrylb", "lxdh" };
                DataTable dtList, dtOne;
                Assert.True(objSvc.m_lngGetTabColumnExtendValueDataList(c_strHosp, "t_test", lstNames, "5550101", out dtList) > 0);
                Assert.Equal("Yishi", dtList.Rows.Cast<DataRow>().Single(r => r[0].ToString() == strKey)["yzrylb"].ToString());
                Assert.True(objSvc.m_lngQueryTabColumnExtendValue(c_strHosp, "t_test", lstNames, strKey, out dtOne) > 0);
                Assert.Equal("5550101", dtOne.Rows[0]["lxdh"].ToString());
                Assert.True(objSvc.m_mthDeleteTabColumnExtendValue(c_strHosp, "t_test", new List<string> { strKey }, "0000001") > 0);
                objSvc.m_lngQueryTabColumnExtendValue(c_strHosp, "t_test", lstNames, strKey, out dtOne);
                Assert.Empty(dtOne.Rows);
            }
            finally
            {
                s_mthDelete("delete from t_bse_tabcolumnextendvalue where table_primarykey_value_chr = ?", strKey);
            }
        }

        [Fact]
        public void EmployeeIsOnlineAfterActivityUntilLoggedOff()
        {
            // 040 clsLoginSetValueTool 在线/退出 and clsGlobalValueTool.m_mthCheckOnlineStatus.
            string strEmp = "T" + DateTime.Now.Ticks % 100000;
            try
            {
                string strStatus;
                new jalmeDor.Base.Global.Info.clsLoginSetValueTool().m_mthActiveOnlin(strEmp, c_strHosp, DateTime.Now);
                new jalmeDor.Base.Global.Info.clsGlobalValueTool().m_mthCheckOnlineStatus(strEmp, c_strHosp, out strStatus);
                Assert.Equal("1", strStatus);
                new jalmeDor.Base.Global.Info.clsLoginSetValueTool().m_mthLoginOff(strEmp, c_strHosp);
                new jalmeDor.Base.Global.Info.clsGlobalValueTool().m_mthCheckOnlineStatus(strEmp, c_strHosp, out strStatus);
                Assert.Equal("0", strStatus);
            }
            finally
            {
                s_mthDelete("delete from t_sys_emponline where empid_chr = ?", strEmp);
            }
        }

        [Fact]
        public void FormRecordWithASyncTargetIsOfferedToThePacsBookingOfItsDay()
        {
            // 影像检查预约登记 (318) 电子申请单: a patient's custom-form record whose form syncs to a system form is listed for its day with
            // the field links and the record's content; a deleted record is not.
            int intForm = (int)(DateTime.Now.Ticks % 100000) + 900000;
            clsParameterSqlTool.s_lngExecute(@"insert into t_custom_data (record_id, hjalririaid_chr, formid_int, status_int, patientid_chr, create_dat, content_txt)
                values (?, ?, ?, 0, 'P1', now(), '<ctlRichTextBox1 VALUE=""Xiongpian"" />'), (?, ?, ?, 1, 'P2', now(), '')", intForm, c_strHosp, intForm, intForm + 1, c_strHosp, intForm);
            clsParameterSqlTool.s_lngExecute("insert into t_custom_sync (formid_int, other_form_id, direction_int, hjalririaid_chr, syncfield_txt) values (?, 'frmPacsApply', 0, ?, '<ctlRichTextBox1 FIELDNAME=\"jcbw\" />')",
                intForm, c_strHosp);
            try
            {
                jalmeDor.Pacs.ValueObject.clsCustom_SyncInfo[] arrInfo;
                Assert.True(new jalmeDor.Pacs.Opr.Register.Gui.clsControlPacsBooking().m_mthGetWaitList(DateTime.Today, DateTime.Today.AddDays(1), out arrInfo) > 0);
                var objInfo = arrInfo.Single(o => o.m_intRecordID == intForm || o.m_intRecordID == intForm + 1);
                Assert.Equal("P1/frmPacsApply", objInfo.m_strPatientID + "/" + objInfo.m_objTarget_GUI.m_strTarget_Form_ID);
                Assert.Contains("jcbw", objInfo.m_strSyncField);
                Assert.Contains("Xiongpian", objInfo.m_strSyncData);
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_custom_data where formid_int = ?", intForm);
                clsParameterSqlTool.s_lngExecute("delete from t_custom_sync where formid_int = ?", intForm);
            }
        }

        [Fact]
        public void DoctorUploadRowHoldsThePracticeDetailsUnderTheInsurerCodesAndTheRegisteredCode()
        {
            // 员工管理 医师信息上传/修改: no row until the practice details are filled in; then the row carries them under the codes the
            // screen reads, blanks as empty strings, and after the registration its code (bkc320).
            string strEmp = "T" + DateTime.Now.Ticks % 100000;
            clsParameterSqlTool.s_lngExecute("insert into t_bse_employee (empid_chr, empno_chr, hjalririaid_chr, birthdate_dat) values (?, ?, ?, ?)", strEmp, strEmp, c_strHosp, new DateTime(1980, 5, 6));
            try
            {
                Inf_clsEmployeeManageSvc objSvc = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
                DataTable dt;
                objSvc.m_dtEmployee(null, strEmp, c_strHosp, out dt, "1");
                Assert.Empty(dt.Rows);
                objSvc.m_lngUpdateOrInsert(strEmp, new clsEmployee_VO { m_strCredAreaCode = "01", m_strDrugDocType = "-1" });
                Assert.True(objSvc.m_dtEmployee(null, strEmp, c_strHosp, out dt, "1") > 0);
                Assert.Equal("19800506/01/-1/", dt.Rows[0]["AAC006"] + "/" + dt.Rows[0]["akc055"] + "/" + dt.Rows[0]["bkc332"] + "/" + dt.Rows[0]["ckc304"]);
                objSvc.m_lngSaveInsDoctorRegister(strEmp, "Y" + strEmp);
                Assert.True(objSvc.m_dtEmployeeModiy(null, strEmp, c_strHosp, out dt) > 0);
                Assert.Equal("Y" + strEmp, dt.Rows[0]["bkc320"].ToString());
            }
            finally
            {
                s_mthDelete("delete from t_bse_employee_emrextend where empid_chr = ?", strEmp);
                s_mthDelete("delete from t_bse_employee where empid_chr = ?", strEmp);
            }
        }

        [Fact]
        public void TraineeOfTheAreaIsListedAndRenamedButNotAnotherRank()
        {
            // 实习生管理: the area lists its employees of the 实习 rank only; the save changes name, sex and password.
            Inf_clsEmployeeManageSvc_Modify objModify = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc_Modify>();
            string strNo = "j" + DateTime.Now.Ticks % 10000000, strTrainee, strDoctor;
            objModify.m_lngAddNewEmp(null, out strTrainee, new clsEmployee_VO { m_strEMPNO_CHR = strNo, m_strLASTNAME_VCHR = "Shixi", m_strTECHNICALRANK_CHR = "实习医师", m_intSTATUS_INT = 1, m_strHjalririaId_CHR = c_strHosp }, "0000001", "");
            objModify.m_lngAddNewEmp(null, out strDoctor, new clsEmployee_VO { m_strEMPNO_CHR = strNo + "d", m_strLASTNAME_VCHR = "Yishi", m_strTECHNICALRANK_CHR = "医师", m_intSTATUS_INT = 1, m_strHjalririaId_CHR = c_strHosp }, "0000001", "");
            try
            {
                foreach (string strEmp in new[] { strTrainee, strDoctor })
                    objModify.m_lngAddNewDeptEmp(null, new clsEmployeeDeptMap_VO { empid_chr = strEmp, deptid_chr = "T9JA", m_strHjalririaId_CHR = c_strHosp });
                Inf_clsJackarooManageSvc objSvc = clsServiceProxyFactory.Create<Inf_clsJackarooManageSvc>();
                clsEmployee_VO[] arrEmp;
                Assert.True(objSvc.m_lngFindJackarooByDeptID(null, "T9JA", c_strHosp, out arrEmp) > 0);
                clsEmployee_VO objTrainee = arrEmp.Single();
                Assert.Equal(strNo, objTrainee.m_strEMPNO_CHR);
                objTrainee.m_strLASTNAME_VCHR = "Shixi Er";
                objTrainee.m_strPSW_CHR = "9";
                Assert.True(objSvc.m_lngModifyJackarooInfo(null, "0000001", objTrainee, strTrainee, c_strHosp) > 0);
                objSvc.m_lngFindJackarooByDeptID(null, "T9JA", c_strHosp, out arrEmp);
                Assert.Equal("Shixi Er/9", arrEmp[0].m_strLASTNAME_VCHR + "/" + arrEmp[0].m_strPSW_CHR);
            }
            finally
            {
                s_mthDelete("delete from t_bse_deptemp where deptid_chr = ?", "T9JA");
                s_mthDelete("delete from t_bse_employee where empno_chr like ?", strNo + "%");
            }
        }

        [Fact]
        public void HospitalsOfTheSameDerivedVersionAndTheTitleComeFromTheLoggedInHospital()
        {
            // 040 clsGlobalValueTool: the hospitals that share this one's derived versions; clsTitleTool: the print title of the hospital.
            string strID = "T" + DateTime.Now.Ticks % 100000;
            clsParameterSqlTool.s_lngExecute("insert into t_bse_hjalririainfo (hjalririaid_chr, hjalriria_name_chr, shortcode_vchr) values (?, 'Fenyuan', ?)", strID, strID + "V");
            clsParameterSqlTool.s_lngExecute("insert into t_bse_deriveversion (hjalririaid_chr, deriveverorder_int, parentvershortcode_vchr, derivevershortcode_vchr) values (?, 99, '', ?)", c_strHosp, strID + "V");
            try
            {
                s_mthLoginAsAdmin();
                Assert.Equal(new[] { c_strHosp, strID }, new jalmeDor.Base.Global.Info.clsGlobalValueTool().m_strGetLocalSetHjalririaIdArr());
                DataTable dtTitle;
                new jalmeDor.Base.Global.Info.clsTitleTool().m_lngGetTitleByHjalririaID(out dtTitle);
                Assert.Equal(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR, dtTitle.Rows[0]["hjalriria_name_chr"].ToString().Trim());
            }
            finally
            {
                s_mthDelete("delete from t_bse_deriveversion where derivevershortcode_vchr = ?", strID + "V");
                s_mthDelete("delete from t_bse_hjalririainfo where hjalririaid_chr = ?", strID);
            }
        }

        [Fact]
        public void SystemParameterIsAddedOnceChangedWithItsRecordAndDeleted()
        {
            // 系统参数 (027 clsCtl_SysParamSmp): a code is added once; a change is found by search and leaves a modification record.
            string strCode = "T" + DateTime.Now.Ticks % 100000;
            Inf_clsSysParamSvc objSvc = clsServiceProxyFactory.Create<Inf_clsSysParamSvc>();
            clsSysParamVO objParam = new clsSysParamVO { m_strParamCode = strCode, m_strParamDesc = "测试参数", m_strParamValue = "0", m_intStatus = 1, m_strHjalririaId_CHR = c_strHosp };
            try
            {
                Assert.True(objSvc.m_lngInsert(objParam, "0000001") > 0);
                Assert.True(objSvc.m_lngInsert(objParam, "0000001") < 0);
                objParam.m_strParamValue = "1";
                Assert.True(objSvc.m_lngUpdate(objParam, new[] { "m_txtValue" }, "0000001") > 0);
                clsSysParamVO[] arrFound;
                objSvc.m_lngSearch(strCode, c_strHosp, out arrFound);
                Assert.Equal("1", arrFound.Single().m_strParamValue);
                DataTable dtLog;
                objSvc.m_lngLoadModifyRecords(strCode, c_strHosp, out dtLog);
                // 新增 and the change may fall in the same second (sysdate), so their order is not asserted.
                Assert.Contains(dtLog.Rows.Cast<DataRow>(), r => r["modifyitem_vchr"].ToString() == "m_txtValue");
                Assert.True(objSvc.m_lngDelete(strCode, c_strHosp, "0000001") > 0);
                objSvc.m_lngFind(c_strHosp, out arrFound);
                Assert.DoesNotContain(arrFound, o => o.m_strParamCode == strCode);
            }
            finally
            {
                s_mthDelete("delete from t_bse_sysparm where parmcode_chr = ?", strCode);
                s_mthDelete("delete from t_bse_sysparm_log where parmcode_chr = ?", strCode);
            }
        }

        [Fact]
        public void UpdateServiceReportsTheVersionOfItsUpdateFileList()
        {
            // 自动更新 (026 clsUpdateSystem_Client): the service's version is the one its UpdateFiles.xml records; none without the file.
            string strFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(BaseAdminJobTests).Assembly.Location), "UpdateFiles.xml");
            jalmeDor.Base.AutoUpdate.Gui.Inf_clsUpdateSystem_Svr objSvc = clsServiceProxyFactory.Create<jalmeDor.Base.AutoUpdate.Gui.Inf_clsUpdateSystem_Svr>();
            Assert.Equal(string.Empty, objSvc.strCheckVersion());
            System.IO.File.WriteAllText(strFile, "<Main><Update_Files Version=\"2026.12.1\" /></Main>");
            try
            {
                Assert.Equal("2026.12.1", objSvc.strCheckVersion());
            }
            finally
            {
                System.IO.File.Delete(strFile);
            }
        }

        [Fact]
        public void CustomFormDefaultValuesAreReplacedAndGridParagraphShowsItsLatestTemplate()
        {
            // 331 自定义表单: a page's control defaults are replaced on the next save; a grid paragraph's template is added, changed,
            // and the paragraph list offers its latest content; the template's department list is the employee's departments.
            string strForm = "T" + DateTime.Now.Ticks % 100000;
            jalmeDor.Pub.CustomForm.Gui.Inf_clsDefaultValueService2 objSvc = clsServiceProxyFactory.Create<jalmeDor.Pub.CustomForm.Gui.Inf_clsDefaultValueService2>();
            clsParameterSqlTool.s_lngExecute("insert into t_custom_paragraph_sg (paragraphid_vchr, paragraphname_vchr, clsformname_vchr, hjalririaid_chr) values (?, '病情', ?, ?)", strForm, strForm, c_strHosp);
            try
            {
                foreach (string strValue in new[] { "36.5", "37.0" })
                    Assert.True(objSvc.m_lngSaveDefaultValue(null, new clsDefaultValue_VO { m_strDeptID = "D1", m_strAreaID = "A1", m_strCLSFormName = strForm, m_strPageID = "0",
                        m_objDefaultValueArr = new[] { new clsDefaultValue_Control_VO { m_strControlName = "m_txtT", m_strDefaultValue = strValue } } }, c_strHosp) > 0);
                clsDefaultValue_VO objRead;
                objSvc.m_lngGetDefaultValue(null, "D1", "A1", strForm, "0", out objRead, c_strHosp);
                Assert.Equal("37.0", objRead.m_objDefaultValueArr.Single().m_strDefaultValue);

                Assert.Equal(1, objSvc.m_lngAddParagraphTemplateSG(strForm, "0000102", strForm, "平稳", "0000001", "", c_strHosp));
                DataTable dt;
                objSvc.m_lngGetParagraphManageSG(c_strHosp, strForm, out dt);
                Assert.Equal("病情/平稳", dt.Rows[0]["PARAGRAPHNAME_VCHR"] + "/" + dt.Rows[0]["CONTENT_VCHR"]);
                DataTable dtID;
                clsParameterSqlTool.s_lngQuery("select id_vchr from t_custom_paragraphtpl_sg where clsformname_vchr = ?", out dtID, strForm);
                Assert.Equal(1, objSvc.m_lngUpdateParagraphTemplateSG(dtID.Rows[0][0].ToString(), "0000001", "0000102", "好转", "", strForm, strForm, c_strHosp));
                objSvc.m_lngGetParagraphManageSG(c_strHosp, strForm, out dt);
                Assert.Equal("好转", dt.Rows[0]["CONTENT_VCHR"]);
                objSvc.m_lngGetComboboxlateSG(c_strHosp, "0000001", out dt);
                Assert.Contains(dt.Rows.Cast<DataRow>(), dr => dr["DEPTID_CHR"].ToString() == "0000102");
            }
            finally
            {
                s_mthDelete("delete from t_custom_defaultvalue where clsformname_vchr = ?", strForm);
                s_mthDelete("delete from t_custom_paragraph_sg where clsformname_vchr = ?", strForm);
                s_mthDelete("delete from t_custom_paragraphtpl_sg where clsformname_vchr = ?", strForm);
            }
        }

        [Fact]
        public void CustomFormDefaultValuesAreSavedTwiceFromOnePageKeepingTheComboBoxChoice()
        {
            // 331 保存默认值: the user saves a page's defaults, changes the temperature and saves them again from the same page.
            s_mthLoginAsAdmin();
            string strForm = "T" + DateTime.Now.Ticks % 100000;
            System.Windows.Forms.Panel pnlPage = new System.Windows.Forms.Panel { Name = strForm };
            System.Windows.Forms.TextBox txtT = new System.Windows.Forms.TextBox { Name = "m_txtT", Text = "36.5" };
            pnlPage.Controls.Add(txtT);
            pnlPage.Controls.Add(new System.Windows.Forms.ComboBox { Name = "m_cboPos", DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown, Text = "左" });
            jalmeDor.Pub.CustomForm.Gui.clsDefaultValueTool objTool = new jalmeDor.Pub.CustomForm.Gui.clsDefaultValueTool(pnlPage, strForm, "0");
            try
            {
                OutpatientChargeJobTests.s_intRunClosingMessageBoxes(null, delegate
                {
                    objTool.m_mthSaveDefaultValue();
                    txtT.Text = "37.0";
                    objTool.m_mthSaveDefaultValue();
                });
                clsDefaultValue_VO objRead;
                clsServiceProxyFactory.Create<jalmeDor.Pub.CustomForm.Gui.Inf_clsDefaultValueService2>().m_lngGetDefaultValue(null, "0000001", "0000001", strForm, "0", out objRead, c_strHosp);
                Assert.Equal("m_cboPos=左;m_txtT=37.0", string.Join(";", objRead.m_objDefaultValueArr.Select(v => v.m_strControlName + "=" + v.m_strDefaultValue).OrderBy(s => s)));
            }
            finally
            {
                s_mthDelete("delete from t_custom_defaultvalue where clsformname_vchr = ?", strForm);
            }
        }

        [Fact]
        public void CustomFormTemplateIsSavedForItsDepartmentsThenRenamedKeepingThemAndItsLinkedValuesReplaced()
        {
            // 331 frmCustomFormDesign 保存: a new template gets its number, departments, the form/control it serves and its linked values;
            // saved again without a new name it keeps its departments (-1), and the linked values are replaced.
            jalmeDor.Pub.CustomForm.Gui.Inf_clsMinElementColServ2 objSvc = clsServiceProxyFactory.Create<jalmeDor.Pub.CustomForm.Gui.Inf_clsMinElementColServ2>();
            clsTemplateInfo objTpl = new clsTemplateInfo { m_strTEMPLATE_NAME = "Huli muban", m_strTEMPLATE_XML = "<gui/>" };
            string strID = null;
            try
            {
                Assert.True(objSvc.m_lngSaveTemplate(objTpl, 1, new[] { "0000102", "0000201" }, out strID, c_strHosp) > 0);
                objSvc.m_lngSaveApplyInfo(new clsTextTemplate { m_strGUI_ID = strID, m_strFORM_ID = "frmA", m_strCONTROL_ID = "m_txtB", m_strDoctor_ID = "admin" }, c_strHosp);
                foreach (string strValue in new[] { "Pingwen", "Haozhuan" })
                    Assert.True(objSvc.m_lngSaveTemplateDesc(new clsTextTemplate { m_strGUI_ID = strID, m_objTmpCtlValueArr = new[] { new clsTemplateControlValue { m_strCONTROL_ID = "m_txtB", m_strCONTROL_VALUE = strValue } } }, c_strHosp) > 0);
                objTpl.m_strTEMPLATE_ID = strID;
                objTpl.m_strTEMPLATE_XML = "<gui2/>";
                Assert.True(objSvc.m_lngUpdateTemplate(objTpl, -1, null, c_strHosp) > 0);
                DataTable dt;
                clsParameterSqlTool.s_lngQuery(@"select t.template_xml || '/' || (select count(*) from t_custom_tpldept d where d.template_id_chr = t.template_id_chr)
                    || '/' || (select string_agg(control_value_vchr, ',') from t_custom_tpldesc c where c.template_id_chr = t.template_id_chr)
                    || '/' || (select form_id_vchr from t_custom_tplapply a where a.template_id_chr = t.template_id_chr) from t_custom_tpl t where t.template_id_chr = ?", out dt, strID);
                Assert.Equal("<gui2/>/2/Haozhuan/frmA", dt.Rows[0][0].ToString());
                objTpl.m_strTEMPLATE_ID = "none";
                Assert.True(objSvc.m_lngUpdateTemplate(objTpl, -1, null, c_strHosp) < 0);
            }
            finally
            {
                foreach (string strTable in new[] { "t_custom_tpl", "t_custom_tpldept", "t_custom_tplapply", "t_custom_tpldesc" })
                    s_mthDelete("delete from " + strTable + " where template_id_chr = ?", strID);
            }
        }

        [Fact]
        public void ElementValuesAreSavedUnderANewGroupNumberAndReplacedUnderIt()
        {
            // 331 clsCFPublicMethod.m_lngSaveTemplateData: a new group of element values gets its number; saving it again replaces them.
            jalmeDor.Pub.CustomForm.Gui.Inf_clsMinElementColServ2 objSvc = clsServiceProxyFactory.Create<jalmeDor.Pub.CustomForm.Gui.Inf_clsMinElementColServ2>();
            clsMinElementValues objValues = new clsMinElementValues { m_strFormClsName = "frmT", m_objElementValueArr = new[] { new clsElementValue { m_strCONTROL_ID = "a", m_strCONTROL_VALUE = "1" }, new clsElementValue { m_strCONTROL_ID = "b", m_strCONTROL_VALUE = "2" } } };
            long lngID = objSvc.m_lngSaveTemplateData(objValues, c_strHosp);
            try
            {
                Assert.True(lngID > 0);
                objValues.m_intValuesId = (int)lngID;
                objValues.m_objElementValueArr = new[] { new clsElementValue { m_strCONTROL_ID = "a", m_strCONTROL_VALUE = "3" } };
                Assert.Equal(lngID, objSvc.m_lngSaveTemplateData(objValues, c_strHosp));
                DataTable dt;
                clsParameterSqlTool.s_lngQuery("select control_id_vchr || '=' || control_value_vchr from t_custom_elementvalue where valuesid_int = ?", out dt, lngID);
                Assert.Equal("a=3", dt.Rows.Cast<DataRow>().Single()[0].ToString());
            }
            finally
            {
                clsParameterSqlTool.s_lngExecute("delete from t_custom_elementvalue where valuesid_int = ?", lngID);
            }
        }

        [Fact]
        public void NursingFormColumnsFormATreeAndABatchOfTheAreaIsEnteredThenChanged()
        {
            // 331 护理表单批量录入: a child column makes its parent a branch until it is voided; the area's inpatients are offered; a batch's
            // cells are stored, listed by batch and by record, and changed in place.
            string strForm = "9" + DateTime.Now.Ticks % 100000;
            jalmeDor.Pub.CustomForm.Gui.Inf_clsNursingFormBatchServ objSvc = clsServiceProxyFactory.Create<jalmeDor.Pub.CustomForm.Gui.Inf_clsNursingFormBatchServ>();
            string strBatch = null;
            try
            {
                string strRoot, strChild;
                objSvc.m_lngInsertCustomColnum(new jalmeDor.Emr.ValueObject.clsCustomColumnDetiaVo { FormId = strForm, ColumnName = "生命体征", Isleaf = "Y" }, c_strHosp, out strRoot);
                Assert.True(objSvc.m_lngInsertCustomColnum(new jalmeDor.Emr.ValueObject.clsCustomColumnDetiaVo { FormId = strForm, ColumnName = "体温", Isleaf = "Y", fatherId = strRoot }, c_strHosp, out strChild) > 0);
                DataTable dt;
                objSvc.m_lngGetCustomColumnDetial(strForm, c_strHosp, out dt);
                Assert.Equal("N", dt.Rows.Cast<DataRow>().Single(dr => dr["columnnum"].ToString() == strRoot)["Isleaf"]);

                objSvc.m_lngGetPatientCusTomInfo(strForm, "0000102", c_strHosp, out dt);
                Assert.Contains(dt.Rows.Cast<DataRow>(), dr => dr["registerid_chr"].ToString() == "000000000101");
                objSvc.m_lngGetBatchId(out strBatch);
                jalmeDor.Emr.ValueObject.clsBatchUpdateInfo objInfo = new jalmeDor.Emr.ValueObject.clsBatchUpdateInfo { m_strBatchId = strBatch, record_id = "R1", form_id = strForm, areaid_chr = "0000102", inpatientid_chr = "I1" };
                objInfo.m_lstBatchDatas.Add(new jalmeDor.Emr.ValueObject.clsBatchData { ColumnNum = strChild, RowIndex = "0", content = "36.5" });
                Assert.True(objSvc.m_lngBatchUpdateInfo(new List<jalmeDor.Emr.ValueObject.clsBatchUpdateInfo> { objInfo }, "0000001", "admin", c_strHosp) > 0);
                objInfo.m_lstBatchDatas[0].content = "37.2";
                Assert.True(objSvc.m_lngBatchModifyInfo(new List<jalmeDor.Emr.ValueObject.clsBatchUpdateInfo> { objInfo }, "0000001", "admin", c_strHosp) > 0);
                objSvc.m_lngGetBatchIdS(strForm, "0000102", c_strHosp, out dt);
                Assert.Equal(strBatch, dt.Rows.Cast<DataRow>().Single()["batch_id"].ToString());
                objSvc.m_lngGetBatchDatas(strForm, "0000102", strBatch, c_strHosp, out dt);
                Assert.Equal("37.2", dt.Rows.Cast<DataRow>().Single()["content_vchr"]);
                objSvc.m_lngGetCellDatas("R1", strForm, "0000102", "I1", c_strHosp, out dt);
                Assert.Equal("0-" + strChild, dt.Rows[0]["rowindex"] + "-" + dt.Rows[0]["columnnum"]);

                Assert.True(objSvc.m_lngDelCustomColnum(new jalmeDor.Emr.ValueObject.clsCustomColumnDetiaVo { ColumnNum = strChild }, strRoot, c_strHosp) > 0);
                objSvc.m_lngGetCustomColumnInfo(strForm, c_strHosp, out dt);
                Assert.Equal("Y", dt.Rows.Cast<DataRow>().Single()["Isleaf"]);
            }
            finally
            {
                s_mthDelete("delete from t_custom_column where formid_int = ?", strForm);
                s_mthDelete("delete from t_custom_batchdata where form_id = ?", strForm);
            }
        }

        [Fact]
        public void PatientReportTreeListsTheVisitsCaseHistoriesImagingAndLabRequestsOfThePatient()
        {
            // 病人报告查询 (050 clsDataServer / clsDcl_ShowReports): the nodes of a patient per kind, the case history with its patient
            // the imaging report's content; another patient's rows stay out.
            string strID = "T" + DateTime.Now.Ticks % 100000;
            clsParameterSqlTool.s_lngExecute("insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr, birth_dat) values (?, ?, 'Wang Wu', '男', ?)", strID, c_strHosp, new DateTime(1970, 1, 1));
            clsParameterSqlTool.s_lngExecute("insert into t_opr_patientregister (registerid_chr, hjalririaid_chr, patientid_chr, registerdate_dat) values (?, ?, ?, ?)", strID, c_strHosp, strID, new DateTime(2026, 3, 1));
            clsParameterSqlTool.s_lngExecute("insert into t_opr_outpatientcasehis (casehisid_chr, hjalririaid_chr, patientid_chr, registerid_chr, diagmain_vchr, brtz_vchr, recorddate_dat, status_int) values (?, ?, ?, ?, 'Ganmao', '70', ?, 0)", strID, c_strHosp, strID, strID, new DateTime(2026, 3, 1));
            clsParameterSqlTool.s_lngExecute("insert into imagereport (reportid, hjalririaid_chr, patientid, patientname, examinename, examinedesc, reportdate) values (?, ?, ?, 'Wang Wu', 'Xiongpian', 'Wuyichang', ?)", strID, c_strHosp, strID, new DateTime(2026, 3, 2));
            clsParameterSqlTool.s_lngExecute("insert into t_opr_lis_application (application_id_chr, hjalririaid_chr, check_content_vchr, modify_dat) values (?, ?, 'Xuechanggui', ?)", strID, c_strHosp, new DateTime(2026, 3, 3));
            clsParameterSqlTool.s_lngExecute("insert into t_opr_lis_sample (sample_id_chr, hjalririaid_chr, patientid_chr) values (?, ?, ?)", strID, c_strHosp, strID);
            clsParameterSqlTool.s_lngExecute("insert into t_opr_lis_app_sample_relation (application_id_chr, sample_id_chr, hjalririaid_chr) values (?, ?, ?)", strID, strID, c_strHosp);
            try
            {
                jalmeDor.Base.PatientReport.Gui.clsDcl_ShowReports objData = new jalmeDor.Base.PatientReport.Gui.clsDcl_ShowReports();
                foreach (int intFlag in new[] { 5, 6, 7, 8 })
                {
                    DataTable dtNodes;
                    Assert.True(objData.m_mthLoadNodes(strID, c_strHosp, out dtNodes, intFlag) > 0);
                    Assert.Equal(strID, dtNodes.Rows.Cast<DataRow>().Single()["REPORTID"].ToString());
                }
                DataTable dtEmpty;
                objData.m_mthLoadNodes(strID + "x", c_strHosp, out dtEmpty, 7);
                Assert.Empty(dtEmpty.Rows);
                DataTable dtCase;
                objData.m_mthGetCaseHistoryInfo2(strID, c_strHosp, out dtCase);
                Assert.Equal("Wang Wu/Ganmao/70", dtCase.Rows[0]["PATIENTNAME"] + "/" + dtCase.Rows[0]["DIAGMAIN_VCHR"] + "/" + dtCase.Rows[0]["BRTZ_VCHR"]);
                jalmeDor.Base.PatientReport.Gui.clsPacssReport objPacs = new jalmeDor.Base.PatientReport.Gui.clsPacssReport();
                objPacs.m_mthGetPacsReport(new clsMainData_VO { strID = strID }, c_strHosp);
                Assert.Equal("Xiongpian/Wuyichang", objPacs.objItem.m_strExamineName + "/" + objPacs.objItem.m_strExamineDesc);
            }
            finally
            {
                s_mthDelete("delete from t_opr_lis_app_sample_relation where application_id_chr = ?", strID);
                s_mthDelete("delete from t_opr_lis_sample where sample_id_chr = ?", strID);
                s_mthDelete("delete from t_opr_lis_application where application_id_chr = ?", strID);
                s_mthDelete("delete from imagereport where reportid = ?", strID);
                s_mthDelete("delete from t_opr_outpatientcasehis where casehisid_chr = ?", strID);
                s_mthDelete("delete from t_opr_patientregister where registerid_chr = ?", strID);
                s_mthDelete("delete from t_bse_patient where patientid_chr = ?", strID);
            }
        }

        private static void s_mthLoginAsAdmin()
        {
            string strHjalririaID;
            jalmeDor.Base.Global.Info.clsGlobalValueTool objTool = new jalmeDor.Base.Global.Info.clsGlobalValueTool();
            objTool.m_mthInitGlobalEmployee("admin", "123", out strHjalririaID);
            objTool.m_mthInitGlobalHjalriria(strHjalririaID);
        }

        private static void s_mthDelete(string p_strSql, string p_strID)
        {
            clsParameterSqlTool.s_lngExecute(p_strSql, p_strID);
        }
    }
}
