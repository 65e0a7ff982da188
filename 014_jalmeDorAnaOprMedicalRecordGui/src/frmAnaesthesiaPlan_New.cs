/*
 * Drives the anaesthesia plan screen. The left grid lists anaesthesia applications found by date
 * range, card, inpatient number, name and anaesthetist, and selecting a row either loads the saved
 * plan for that application or seeds a new one from the row into the right-hand fields. Handlers
 * share state through the bound DataTable, the current plan object, the equipment array and two
 * hidden labels holding the plan's open date and creator; an empty open-date label marks a plan
 * that is not yet saved. Save reads every field back through m_objGetContentFromGUI, then adds or
 * modifies the record depending on that label and updates the row status that RowPostPaint uses
 * for shading. Picker buttons open modal dialogs that fill the matching boxes, and printing builds
 * a print tool on first use and routes the PrintDocument events to it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Ana.Base.Interface;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    public partial class frmAnaesthesiaPlan_New : jalmeDor.Ana.Base.Gui.frmAneViewBase
    {
        /// <summary>
        /// Application rows returned by the last query and bound to the grid. Save and delete write
        /// status_int back into these rows, so the table must remain the grid's data source while a
        /// row is selected.
        /// </summary>
        private DataTable m_dtAppInfo;
        /// <summary>
        /// Created and wired once in m_mthInitPrint. Print and preview both reuse this document.
        /// </summary>
        private System.Drawing.Printing.PrintDocument m_pdcPrintDocument = null;
        /// <summary>
        /// Monitoring parameters for the plan. They come either from the loaded plan or from the
        /// monitor dialog, and m_objGetContentFromGUI copies them into the saved record.
        /// </summary>
        private clsEquipmentParameter[] m_objEquipment;
        /// <summary>
        /// Created lazily on the first print or preview. The PrintDocument handlers forward to it,
        /// so they only run after m_mthPrint has built it.
        /// </summary>
        private clsAnaesthesiaPlanPrintTool objPrintTool;
        
        /// <summary>
        /// Data access object used for every query, insert, update and delete on this screen.
        /// </summary>
        clsAnaesthesiaPlanDomain _objDomain = null;

        /// <summary>
        /// Plan currently shown. It is set by m_mthSetGUIFromContent for a saved plan, by
        /// SelectionChanged for an unsaved one, and by m_objGetContentFromGUI on save. It is null
        /// after a delete or a failed insert, which stops printing and the pre-operative check.
        /// </summary>
        clsAnaesthesiaPlan m_objContent = null;
        /// <summary>
        /// Operation room name passed to the print tool. It is filled when a saved plan is loaded
        /// and cleared with the form.
        /// </summary>
        string m_strOperatorName = "";  //手术室

        /// <summary>
        /// Guards the one-time construction and template setup of objPrintTool in m_mthPrint.
        /// </summary>
        bool m_blnHasInitPrintTool = false; //是否已经初始化了打印工具

        public frmAnaesthesiaPlan_New()
        {
            InitializeComponent();

            // The domain object must exist before Load runs, because Load queries the employee
            // list through it.
            _objDomain = new clsAnaesthesiaPlanDomain();
        }

        private void frmAnaesthesiaPlan_New_Load(object sender, EventArgs e)
        {
            // Columns are not generated, so only the designer's five bound columns appear. This
            // includes the hidden status column that RowPostPaint reads by name.
            m_dgAppData.AutoGenerateColumns = false;
            // Wires the PrintDocument events once per form instance.
            m_mthInitPrint();
            clsSignatureTool objTool = new clsSignatureTool();
            // Binds the anaesthetist button to the list view through the signature tool, passing
            // the logged-in employee's id. The list view is the source of the signers saved with
            // the plan.
            objTool.m_mthBind(m_cmdAnaesthetist, m_lsvAnaesthetist, 1, false, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);

            DataTable dtEmployee = null;
            // Fills the anaesthetist filter on the query panel. When the lookup yields no table,
            // the selector is left unconfigured.
            _objDomain.m_lngGetAllEmployeeInfo(out dtEmployee);
            if (dtEmployee != null)
            {
                // Shows names, while SelectedValue returns empid_chr. m_btnQuery_Click passes that
                // value as the anaesthetist filter.
                this.m_ctlEmployeeSelect.DisplayMember = "lastname_vchr";
                this.m_ctlEmployeeSelect.ValueMember = "empid_chr";
                // The id column has width 0, so users search by employee number and name while the
                // id stays available as the value.
                this.m_ctlEmployeeSelect.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr","员工ID",0),
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr","员工工号",80),
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr","员工姓名",80)});
                this.m_ctlEmployeeSelect.DataSource = dtEmployee;
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void m_btnQuery_Click(object sender, EventArgs e)
        {
            // Clearing the table first means that a failed query leaves no stale rows referenced
            // by the field.
            m_dtAppInfo = null;
            //先查询麻醉申请单
            clsQueryApplication_VO objVO = new clsQueryApplication_VO();
            objVO.m_dtFrom = m_dtDataFrom.Value;
            objVO.m_dtTo = m_dtDateTo.Value;
            objVO.m_strInHjalririaNO = m_txtInHjalririaNO.Text.Trim();
            objVO.m_strPatientCard = m_txtPateintCard.Text.Trim();
            objVO.m_strPatientName = m_txtPatientName.Text.Trim();
            // The selected anaesthetist id narrows the query; the trimmed text boxes supply the
            // other filters.
            objVO.m_strAnaEmpID = this.m_ctlEmployeeSelect.SelectedValue;
            long lngRes = 0;
            // The result counts as usable only when the return code is positive and a table came
            // back.
            lngRes = _objDomain.m_lngQueryApplicationInfo(objVO, out m_dtAppInfo);
            if (lngRes > 0 && m_dtAppInfo != null)
            {
                // Binding a new source changes the selection, so SelectionChanged runs and loads
                // the first row's plan.
                m_dgAppData.DataSource = m_dtAppInfo;
            }
            else
            {
                // Unbinding clears the grid. SelectionChanged then resets the form, because no row
                // is selected.
                m_dgAppData.DataSource = null;
            }
        }

        /// <summary>
        /// 功 能：申请单列表选择变化事件
        /// </summary>
        private void m_dgAppData_SelectionChanged(object sender, EventArgs e)
        {
            // The form is reset before anything is loaded, so fields from the previously selected
            // application never carry over. The open-date label is emptied here and refilled only
            // when a saved plan is found.
            m_objContent = null;
            m_objCurrentPatient = null;
            m_objEquipment = null;
            lblOpenDate.Text = "";
            lblCreateUserId.Text = "";
            m_mthClearAllInfo();

            // An empty selection, for example after a failed query, leaves the form blank with no
            // current patient.
            if (m_dgAppData.SelectedRows.Count <= 0)
                return;

            // Builds the current patient from the application row. Printing and the global patient
            // assignment at the end both use it.
            this.m_objCurrentPatient = new clsGlobalPatientBaseInfo_VO();
            DataRowView dataRow = (DataRowView)m_dgAppData.SelectedRows[0].DataBoundItem;
            m_objCurrentPatient.m_strInPatientID = dataRow["inpatientid_chr"].ToString().Trim();
            m_objCurrentPatient.m_strName = dataRow["patientname_vchr"].ToString().Trim();                         //病人姓名
            m_objCurrentPatient.m_strAge = dataRow["age_vchr"].ToString().Trim();                                  //病人年龄
            m_objCurrentPatient.m_strSex = dataRow["sex_vchr"].ToString().Trim();
            m_objCurrentPatient.m_strBedName = dataRow["bedno_vchr"].ToString().Trim();
            m_objCurrentPatient.m_strDaptName = dataRow["deptname_vchr"].ToString().Trim();
            m_objCurrentPatient.m_strPatientID = dataRow["patientid_chr"].ToString().Trim();
            // The application id links the row to its plan. A non-numeric value in anaid_int would
            // throw here.
            int intAppNO = Convert.ToInt32(dataRow["anaid_int"].ToString().Trim());


            clsRecordContentBase objContent = null; long lngRes = 0;
            // Looks up the plan saved for this application. The form name and the list view name
            // let the domain return the signers stored for this control, which
            // m_mthSetGUIFromContent filters on.
            lngRes = _objDomain.m_lngQueryPlanInfo(intAppNO, out objContent, this.Name, m_lsvAnaesthetist.Name);

            if (objContent != null)
            {
                // The identifiers are taken from the grid row rather than the stored plan, so the
                // base class record refers to the selected application.
                objContent.m_strPatientID = dataRow["patientid_chr"].ToString().Trim();
                objContent.m_strInPatientID = dataRow["inpatientid_chr"].ToString().Trim();
                objContent.m_strRegisterID = dataRow["registerid_chr"].ToString().Trim();
                objContent.m_dtmInPatientDate = Convert.ToDateTime(dataRow["inpatientdate_dat"].ToString().Trim());
                m_objCurrentRecordContent = objContent;
                // m_mthSetGUIFromContent fills every field and sets m_objContent and the open-date
                // label, which marks the plan as existing for save and delete.
                m_mthSetGUIFromContent(objContent);
            }
            else
            {
                //从麻醉申请单中获取病人麻醉计划的术前诊断、拟行手术
                m_objContent = new clsAnaesthesiaPlan();
                m_objContent.m_strPatientID = dataRow["patientid_chr"].ToString().Trim();
                m_objContent.m_strInPatientID = dataRow["inpatientid_chr"].ToString().Trim();
                m_objContent.m_strRegisterID = dataRow["registerid_chr"].ToString().Trim();
                m_objContent.m_dtmInPatientDate = Convert.ToDateTime(dataRow["inpatientdate_dat"].ToString().Trim());
                m_objCurrentRecordContent = m_objContent;

                // Seeds the fields with the diagnosis, operation, weight, anaesthesia method and
                // ASA level recorded on the application.
                m_txtDiagnose.Text = dataRow["preoperativediagnosis_chr"].ToString().Trim();
                m_txtOperationName.Text = dataRow["operationname_chr"].ToString().Trim();
                m_txtWeight.Text = dataRow["weight_chr"].ToString().ToString();

                m_txtAnaMode.Text = dataRow["anamode_chr"].ToString().Trim();
                m_txtASALevel.Text = dataRow["asalevel_chr"].ToString().Trim();

                clsEmrEmployeeBase_VO[] objDoctorArr = null;
                // Pre-fills the anaesthetist list with the doctors assigned on the application.
                // Each item's Tag holds the employee object, which m_objGetContentFromGUI later
                // turns into signers.
                this._objDomain.m_lngAnaMZDoc(intAppNO, out objDoctorArr);
                if (objDoctorArr != null && objDoctorArr.Length > 0)
                {
                    foreach (clsEmrEmployeeBase_VO vo in objDoctorArr)
                    {
                        System.Windows.Forms.ListViewItem item = new ListViewItem(vo.m_strLASTNAME_VCHR);
                        // In this branch the first sub-item is the literal "0" and the second is
                        // the employee id. Loaded plans add the id first and then the level
                        // instead.
                        item.SubItems.Add("0");
                        item.SubItems.Add(vo.m_strEMPID_CHR);
                        item.Tag = vo;
                        this.m_lsvAnaesthetist.Items.Add(item);
                    }
                }
            }
            // Publishes the selected patient globally so that other modules see the same patient.
            // When the selection is empty, the early return above skips this step.
            clsGlobalValueTool.s_objGlobalPatient = m_objCurrentPatient;
        }

        /// <summary>
        /// 功 能：从界面获取麻醉计划记录
        /// </summary>
        public clsRecordContentBase m_objGetContentFromGUI(out bool p_blnIsNew)
        {
            // The method returns null, with p_blnIsNew false, when no row is selected or
            // validation fails. Save treats null as "nothing to do".
            p_blnIsNew = false;

            if (m_dgAppData.SelectedRows.Count <= 0) return null;
            if (!m_bolCheckGUI()) return null;

            clsAnaesthesiaPlan objVO = new clsAnaesthesiaPlan();

            // Opening and modification times are taken from the database clock rather than the
            // local machine.
            DateTime dtNow = clsSystemTime.m_dtmDBNow;
            DateTime dtmOpen = DateTime.MinValue;
            // The hidden label holds the open date of a saved plan as "yyyy-MM-dd HH:mm:ss". Empty
            // or unparsable text falls through to MinValue.
            if (this.lblOpenDate.Text.Trim() != "")
            {
                try { dtmOpen = Convert.ToDateTime(this.lblOpenDate.Text.Trim()); }
                catch { dtmOpen = DateTime.MinValue; }
            }
            // MinValue means a new plan: it opens now, the current user becomes the creator, and
            // Save inserts rather than updates.
            if (dtmOpen == DateTime.MinValue)
            {
                dtmOpen = dtNow;
                objVO.m_strCreateUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                p_blnIsNew = true;
            }
            else
            {
                // An existing plan keeps its original creator from the hidden label, while the
                // modifier below is the current user.
                objVO.m_strCreateUserID = this.lblCreateUserId.Text.Trim();
            }
            objVO.m_dtmOpenDate = dtmOpen;
            objVO.m_dtmModifyDate = dtNow;

            // Patient and application keys come from the selected grid row.
            // objVO.m_intAnaesthesiaID ties the plan to the application.
            DataRowView row = (DataRowView)m_dgAppData.SelectedRows[0].DataBoundItem;
            objVO.m_strInPatientID = row["inpatientid_chr"].ToString();
            objVO.m_dtmInPatientDate = Convert.ToDateTime(row["inpatientdate_dat"].ToString());
            objVO.m_strPatientID = row["patientid_chr"].ToString();
            objVO.m_strRegisterID = row["registerid_chr"].ToString();
            objVO.m_intAnaesthesiaID = Convert.ToInt32(row["anaid_int"].ToString());

            // Creation date equals open date, so for an existing plan it keeps the first save
            // time.
            objVO.m_dtmCreateDate = objVO.m_dtmOpenDate;
            
            // Each rich text box is stored twice: as full Text (the _All fields) plus its XML, and
            // below as m_strGetRightText, which the load path writes back into the boxes.
            objVO.m_strWeight_All = m_txtWeight.Text;
            objVO.m_strBloodType_All = m_cboBloodtype.Text;

            objVO.m_strDiagnose_All = this.m_txtDiagnose.Text;
            objVO.m_strDiagnoseXML = this.m_txtDiagnose.m_strGetXmlText();

            objVO.m_strOperationName_All = this.m_txtOperationName.Text;
            objVO.m_strOperationNameXML = this.m_txtOperationName.m_strGetXmlText();

            objVO.m_strSpecialCase_All = this.m_txtSpecialCase.Text;
            objVO.m_strSpecialCaseXML = this.m_txtSpecialCase.m_strGetXmlText();

            objVO.m_strAnaMode_All = this.m_txtAnaMode.Text;
            objVO.m_strAnaModeXML = this.m_txtAnaMode.m_strGetXmlText();

            objVO.m_strObserveSelect_All = this.m_txtObserveSelect.Text;
            objVO.m_strObserveSelectXML = this.m_txtObserveSelect.m_strGetXmlText();

            objVO.m_strAnaInducement_All = this.m_txtAnaesthesiaInducement.Text;
            objVO.m_strAnaInducementXML = this.m_txtAnaesthesiaInducement.m_strGetXmlText();
            
            objVO.m_strASALevel_All = this.m_txtASALevel.Text;
            objVO.m_strASALevelXML = this.m_txtASALevel.m_strGetXmlText();

            objVO.m_strKeepDrug_All = this.m_txtKeepDrug.Text;
            objVO.m_strKeepDrugXML = this.m_txtKeepDrug.m_strGetXmlText();

            objVO.m_strKeepLiquid_All = this.m_txtLiquid.Text;
            objVO.m_strKeepLiquidXML = this.m_txtLiquid.m_strGetXmlText();

            objVO.m_strRemark_All = this.m_txtRemark.Text;
            objVO.m_strRemarkXML = this.m_txtRemark.m_strGetXmlText();

            objVO.m_strUnReusedDrug_All = this.m_txtUnReusedDrug.Text;
            objVO.m_strUnReusedDrugXML = this.m_txtUnReusedDrug.m_strGetXmlText();

            objVO.m_strInducementDrug_All = this.m_txtInductmentDrug.Text;
            objVO.m_strInducementDrugXML = this.m_txtInductmentDrug.m_strGetXmlText();

            objVO.m_strRestoreDrug_All = this.m_txtRestoreDrug.Text;
            objVO.m_strRestoreDrugXML = this.m_txtRestoreDrug.m_strGetXmlText();


            // Weight and blood type come from plain controls with no right-text or XML form, so
            // both copies hold the same text.
            objVO.m_strWeight = this.m_txtWeight.Text;
            objVO.m_strBloodType = this.m_cboBloodtype.Text;
            objVO.m_strDiagnose = this.m_txtDiagnose.m_strGetRightText();
            objVO.m_strOperationName = this.m_txtOperationName.m_strGetRightText();
            objVO.m_strSpecialCase = this.m_txtSpecialCase.m_strGetRightText();
            objVO.m_strAnaMode = this.m_txtAnaMode.m_strGetRightText();
            objVO.m_strObserveSelect = this.m_txtObserveSelect.m_strGetRightText();
            objVO.m_strAnaInducement = this.m_txtAnaesthesiaInducement.m_strGetRightText();
            objVO.m_strASALevel = this.m_txtASALevel.m_strGetRightText();
            objVO.m_strKeepDrug = this.m_txtKeepDrug.m_strGetRightText();
            objVO.m_strKeepLiquid = this.m_txtLiquid.m_strGetRightText();
            objVO.m_strRemark = this.m_txtRemark.m_strGetRightText();
            objVO.m_strUnReusedDrug = this.m_txtUnReusedDrug.m_strGetRightText();
            objVO.m_strInducementDrug = this.m_txtInductmentDrug.m_strGetRightText();
            objVO.m_strRestoreDrug = this.m_txtRestoreDrug.m_strGetRightText();

            objVO.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;

            // The room id and name are saved only when a room object is attached. m_bolCheckGUI
            // has already required this for any successful call.
            if (this.m_txtOperationRoom.Tag != null)
            {
                objVO.m_strAnaOperationRoomID = ((clsOperationRoom)m_txtOperationRoom.Tag).m_strRoomID;
                objVO.m_strAnaOperationRoomName = m_txtOperationRoom.Text.Trim();
            }

            //保存所用设备的名字
            objVO.m_strEquipmentModelNames = "";
            objVO.m_strEquipmentModelNames += this.lblEquipmentName1.Text.Trim() + " ";
            objVO.m_strEquipmentModelNames += this.lblEquipmentModel1.Text.Trim() + " ";
            objVO.m_strEquipmentModelNames += this.lblEquipmentName2.Text.Trim() + " ";
            objVO.m_strEquipmentModelNames += this.lblEquipmentModel2.Text.Trim();
            
            // Replaces the right-text value set above with the box's full text, so the observation
            // field is saved as the full Text.
            objVO.m_strObserveSelect = this.m_txtObserveSelect.Text;

            // Copies only the parameter id and its Chinese and English descriptions into new
            // objects, so the saved plan does not share the entries held in m_objEquipment.
            if (m_objEquipment != null)
            {
                if (m_objEquipment.Length > 0)
                {
                    objVO.m_objEquipmentArr = new clsEquipmentParameter[m_objEquipment.Length];
                    for (int i = 0; i < m_objEquipment.Length; i++)
                    {
                        objVO.m_objEquipmentArr[i] = new clsEquipmentParameter();
                        objVO.m_objEquipmentArr[i].strParamID = m_objEquipment[i].strParamID;
                        objVO.m_objEquipmentArr[i].strParamChineseDesc = m_objEquipment[i].strParamChineseDesc;
                        objVO.m_objEquipmentArr[i].strParamEnglishDesc = m_objEquipment[i].strParamEnglishDesc;
                    }
                }
            }

            // Every item in the anaesthetist list becomes one signer record. The control name and
            // form name stored with each signer let m_mthSetGUIFromContent pick out this list's
            // signers on load.
            int lngMZys = this.m_lsvAnaesthetist.Items.Count;
            if (lngMZys > 0)
            {
                objVO.objSignerArr = new List<clsEmrSigns_VO>(lngMZys);
                clsEmrSigns_VO objSigns = null;
                for (int i = 0; i < lngMZys; i++)
                {
                    objSigns = new clsEmrSigns_VO();
                    objSigns.objEmployee = new clsEmrEmployeeBase_VO();
                    // The Tag holds the employee object placed there when the item was added, and
                    // it replaces the fresh object created on the line above.
                    objSigns.objEmployee = (clsEmrEmployeeBase_VO)this.m_lsvAnaesthetist.Items[i].Tag;
                    objSigns.controlName = this.m_lsvAnaesthetist.Name;
                    objSigns.m_strFORMID_VCHR = this.Name;
                    objSigns.m_strREGISTERID_CHR = objVO.m_strRegisterID;
                    objVO.objSignerArr.Add(objSigns);
                }
            }

            
            // Keeps the plan just built as current, so printing and the pre-operative check use
            // what will be saved.
            m_objContent = objVO;

            return objVO;

        }

        /// <summary>
        /// 功 能：界面检验
        /// 结 果：true:无错误；false：有错误
        /// </summary>
        private bool m_bolCheckGUI()
        {
            // The checks run in order and stop at the first failure, focusing the control to fix.
            // At least one anaesthetist is required, then an ASA level.
            if (this.m_lsvAnaesthetist.Items.Count == 0)
            {
                clsMessageBox.Show("请选择麻醉医生。");
                this.m_cmdAnaesthetist.Focus();
                return false;
            }
            // The right-text form is checked, so an ASA box with no visible content counts as
            // empty.
            if (m_txtASALevel.m_strGetRightText() == "")
            {
                clsMessageBox.Show("请选择ASA分级！");
                this.m_txtASALevel.Focus();
                this.m_txtASALevel.Select();
                return false;
            }
            // The anaesthetist check above has already returned on an empty list, so the room
            // check always applies whenever this point is reached.
            if (m_lsvAnaesthetist.Items.Count > 0)
            {
                if (m_txtOperationRoom.Tag == null)
                {
                    jalmeDor.Pub.Utility.clsMessageBox.Show("请选择手术室！"); 
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 手术安全
        /// </summary>
        private string m_strGetASALevelXML()
        {
            return "<>";
        }

        protected override void m_mthSetGUIFromContent(clsRecordContentBase p_objContent)
        {
            // Casts to the plan type. Content of any other record type throws InvalidCastException
            // here.
            m_objContent = (clsAnaesthesiaPlan)p_objContent;
            m_objEquipment = m_objContent.m_objEquipmentArr;

            // Stores the open date in the same format that m_objGetContentFromGUI and
            // m_cmdDelete_Click parse, which marks the plan as saved.
            lblOpenDate.Text = p_objContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss");
            lblCreateUserId.Text = p_objContent.m_strCreateUserID;

            m_txtWeight.Text = m_objContent.m_strWeight;
            m_cboBloodtype.Text = m_objContent.m_strBloodType;

            m_txtDiagnose.Text = m_objContent.m_strDiagnose;
            m_txtOperationName.Text = m_objContent.m_strOperationName;
            m_txtSpecialCase.Text = m_objContent.m_strSpecialCase;
            m_txtAnaMode.Text = m_objContent.m_strAnaMode;
            m_txtObserveSelect.Text = m_objContent.m_strObserveSelect;
            m_txtAnaesthesiaInducement.Text = m_objContent.m_strAnaInducement;
            m_txtASALevel.Text = m_objContent.m_strASALevel;
            m_txtKeepDrug.Text = m_objContent.m_strKeepDrug;
            m_txtLiquid.Text = m_objContent.m_strKeepLiquid;
            m_txtRemark.Text = m_objContent.m_strRemark;
            m_txtUnReusedDrug.Text = m_objContent.m_strUnReusedDrug;
            m_txtInductmentDrug.Text = m_objContent.m_strInducementDrug;
            m_txtRestoreDrug.Text = m_objContent.m_strRestoreDrug;

            // Rebuilds a room object from the stored id and name only and attaches it as the Tag.
            // This satisfies the room checks in validation and in the monitor dialog without
            // reopening the room picker.
            clsOperationRoom p_objRoom = new clsOperationRoom();
            p_objRoom.m_strRoomID = m_objContent.m_strAnaOperationRoomID;
            p_objRoom.m_strRoomName = m_objContent.m_strAnaOperationRoomName;
            m_strOperatorName = p_objRoom.m_strRoomName;
            m_txtOperationRoom.Tag = p_objRoom;

            
            this.m_txtOperationRoom.Text = m_objContent.m_strAnaOperationRoomName;

            //设备
            string[] strArrAll = m_objContent.m_strEquipmentModelNames.Split(new char[] { ',', ' ' });
            if (strArrAll.GetLength(0) == 2)
            {
                lblEquipmentModel1.Text = strArrAll[1];
            }
            if (strArrAll.GetLength(0) == 4)
            {
                lblEquipmentModel1.Text = strArrAll[1];
                lblEquipmentModel2.Text = strArrAll[3];
            }

            // The list is rebuilt only when the plan carries signers, and only signers saved for
            // this list view are shown. Each item's Tag holds the employee, ready for the next
            // save.
            if (m_objContent.objSignerArr != null)
            {
                this.m_lsvAnaesthetist.Items.Clear();
                foreach (clsEmrSigns_VO vo in m_objContent.objSignerArr)
                {
                    if (vo.controlName == this.m_lsvAnaesthetist.Name)
                    {
                        ListViewItem item = new ListViewItem(vo.objEmployee.m_strLASTNAME_VCHR);
                        item.SubItems.Add(vo.objEmployee.m_strEMPID_CHR);
                        item.SubItems.Add(vo.objEmployee.m_strLEVEL_CHR);
                        item.Tag = vo.objEmployee;
                        this.m_lsvAnaesthetist.Items.Add(item);
                    }
                }
            }

            // Fills the device labels from the attached room's device list, if the room object
            // carries one.
            this.m_mthSetEquipmentInfo();
        }

        protected override void m_mthClearAllInfo()
        {
            m_txtWeight.Text = string.Empty;
            // Index 0 is the empty entry at the top of the blood type list.
            m_cboBloodtype.SelectedIndex = 0;
            m_txtDiagnose.m_mthClearText();
            m_txtOperationName.m_mthClearText();
            m_txtSpecialCase.m_mthClearText();
            m_txtAnaMode.m_mthClearText();
            m_txtObserveSelect.m_mthClearText();
            m_txtAnaesthesiaInducement.m_mthClearText();
            m_txtKeepDrug.m_mthClearText();
            m_txtUnReusedDrug.m_mthClearText();
            m_txtRestoreDrug.m_mthClearText();
            m_txtInductmentDrug.m_mthClearText();
            m_txtLiquid.m_mthClearText();
            m_txtRemark.m_mthClearText();

            
            // Detaching the room object makes validation and the monitor button ask for a room
            // again.
            m_txtOperationRoom.Text = "";
            this.m_lsvAnaesthetist.Items.Clear();
            this.m_cmdOperationRoom.Visible = true;
            m_strOperatorName = "";
            m_txtOperationRoom.Tag = null;
            m_txtOperationRoom.Text = "";

            //设备
            lblEquipmentModel1.Text = "";
            lblEquipmentModel2.Text = "";
            //手术安全
            m_txtASALevel.m_mthClearText();

            // After clearing, each rich text box is reset to empty text with the empty XML
            // document from m_strSetNullXML, so m_strGetXmlText returns that document rather than
            // stale markup.
            m_txtDiagnose.m_mthSetNewText("", m_strSetNullXML());
            m_txtOperationName.m_mthSetNewText("", m_strSetNullXML());
            m_txtSpecialCase.m_mthSetNewText("", m_strSetNullXML());
            m_txtAnaMode.m_mthSetNewText("", m_strSetNullXML());
            m_txtObserveSelect.m_mthSetNewText("", m_strSetNullXML());
            m_txtAnaesthesiaInducement.m_mthSetNewText("", m_strSetNullXML());
            m_txtKeepDrug.m_mthSetNewText("", m_strSetNullXML());
            m_txtUnReusedDrug.m_mthSetNewText("", m_strSetNullXML());
            m_txtRestoreDrug.m_mthSetNewText("", m_strSetNullXML());
            m_txtInductmentDrug.m_mthSetNewText("", m_strSetNullXML());
            m_txtLiquid.m_mthSetNewText("", m_strSetNullXML());
            m_txtRemark.m_mthSetNewText("", m_strSetNullXML());
            this.m_txtASALevel.m_mthSetNewText("", m_strSetNullXML());
        }

        private void m_cmdNew_Click(object sender, EventArgs e)
        {
            // The default button is Cancel, so pressing Enter does not wipe the form. Only the
            // fields are cleared; the grid selection and hidden open-date label are untouched, so
            // a later save still updates the existing plan.
            if (MessageBox.Show("确定清空界面数据重新填写？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel) return;
            m_mthClearAllInfo();
        }

        private void m_mthInitPrint()
        {
            //初始化打印设备
            if (this.m_pdcPrintDocument == null)
                this.m_pdcPrintDocument = new System.Drawing.Printing.PrintDocument();

            // Called once from Load, these handlers forward every print phase to objPrintTool.
            this.m_pdcPrintDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(m_pdcPrintDocument_BeginPrint);
            this.m_pdcPrintDocument.EndPrint += new System.Drawing.Printing.PrintEventHandler(m_pdcPrintDocument_EndPrint);
            this.m_pdcPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(m_pdcPrintDocument_PrintPage);

            
        }

        private void m_pdcPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            this.objPrintTool.m_mthPrintPage(e);
        }

        private void m_pdcPrintDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            this.objPrintTool.m_mthBeginPrint(e);
        }

        private void m_pdcPrintDocument_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            this.objPrintTool.m_mthEndPrint(e);
        }

        /// <summary>
        /// 功能：公共打印方法
        /// 参数：p_blnIsDirect:直接打印或预览
        /// </summary>
        private void m_mthPrint(bool p_blnIsDirect)
        {
            //判断是否有获取到当前病人信息
            if (m_dgAppData.SelectedRows.Count <= 0)
                return;
            // The print tool is built and its template prepared only once per form. Later calls
            // just refresh the patient and content.
            if (!m_blnHasInitPrintTool)
            {
                //创建打印对象
                objPrintTool = new clsAnaesthesiaPlanPrintTool(this);
                //处理打印模板
                objPrintTool.m_mthInitPrintTool(null);
                m_blnHasInitPrintTool = true;
            }
            // Printing needs both a selected patient and a current plan. After a delete
            // m_objContent is null, so nothing prints.
            if (this.m_objCurrentPatient == null || this.m_objContent == null)
                return;
            DataRowView dataRow = (DataRowView)m_dgAppData.SelectedRows[0].DataBoundItem;
            DateTime inPatientDate = Convert.ToDateTime(dataRow["inpatientdate_dat"].ToString().Trim());
            // The print tool gets the room name, the admission date from the grid row and the
            // plan's open date. m_mthInitPrintContent then prepares the content before the
            // document prints.
            objPrintTool.m_mthSetPrintInfo(this.m_objCurrentPatient, m_strOperatorName, inPatientDate, m_objContent.m_dtmOpenDate);
            objPrintTool.m_mthInitPrintContent();
            if (p_blnIsDirect)
            {
                this.m_pdcPrintDocument.Print();
            }
            else
            {
                PrintPreviewDialog objPPD = new PrintPreviewDialog();
                objPPD.Document = this.m_pdcPrintDocument;
                objPPD.ShowDialog();
            }
            
        }

        private string m_strSetNullXML()
        {
            // Empty XML document used to reset the rich text boxes in m_mthClearAllInfo.
            string strCols = "<root />";

            return strCols;
        }

        //保存
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        //删除
        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            // Delete applies only to a saved plan, identified by the application id plus the open
            // date kept in the hidden label.
            if (this.m_dgAppData.SelectedRows.Count <= 0 || this.lblOpenDate.Text.Trim() == "") return;
            DateTime dtmOpen = DateTime.MinValue;
            try { dtmOpen = Convert.ToDateTime(this.lblOpenDate.Text.Trim()); }
            catch { dtmOpen = DateTime.MinValue; }
            if (dtmOpen == DateTime.MinValue) return;

            // Cancel is the default button, so Enter does not delete.
            if (MessageBox.Show("确定删除该记录？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel) return;

            DataRow dataRow = ((DataRowView)this.m_dgAppData.SelectedRows[0].DataBoundItem).Row;
            int intAppNO = Convert.ToInt32(dataRow["anaid_int"].ToString());
            // The domain deletes by application id and open date. Any result above -1 counts as
            // success.
            long lngRes = _objDomain.m_lngDeleteAnaPlan(intAppNO, dtmOpen);
            if (lngRes > -1)
            {
                // Clearing the label and the current plan makes the next save insert a new plan.
                // The fields on screen are left as they are.
                this.lblOpenDate.Text = "";
                this.lblCreateUserId.Text = "";
                this.m_objContent = null;
                // Status 2 falls below the threshold of 3 in RowPostPaint, so the row is painted
                // white again. AcceptChanges keeps the edit from showing as a pending change.
                dataRow["status_int"] = "2";
                this.m_dtAppInfo.AcceptChanges();
                clsMessageBox.Show("删除成功。");
            }
            else
            {
                clsMessageBox.Show("删除失败，请重试。");
            }


        }

        /// <summary>
        /// 打印预览
        /// </summary>
        private void m_cmdPrintPriview_Click(object sender, EventArgs e)
        {
            PrintPrivew();
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            this.Print();
        }

        private void m_btnCorrPate_Click(object sender, EventArgs e)
        {
            m_mthCorrelationPlate();
        }

        private void m_cmdCreateTemple_Click(object sender, EventArgs e)
        {
            m_mthCreateTemplete(); 
        }

        /// <summary>
        /// 术前检查
        /// </summary>
        private void m_cmdExamineBeforeOperate_Click(object sender, EventArgs e)
        {
            // The pre-operative check needs a current plan for the inpatient id, admission date
            // and open date.
            if (this.m_objContent == null) return;
            frmExamineBeforeOperation objForm = new frmExamineBeforeOperation(this.m_objContent.m_strInPatientID, this.m_objContent.m_dtmInPatientDate, this.m_objContent.m_dtmOpenDate);
            objForm.ToShowDialog();
        }

        public override void Print()
        {
            // Direct print; PrintPrivew below passes false to show the preview dialog instead.
            this.m_mthPrint(true);
        }

        public override void PrintPrivew()
        {
            this.m_mthPrint(false);
        }

        /// <summary>
        /// ASA分级
        /// </summary>
        private void m_cmdASALevel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                
                jalmeDor.Ana.Base.Common.Gui.frmAsaLevelPanel objfrmMed = new jalmeDor.Ana.Base.Common.Gui.frmAsaLevelPanel();
                // The dialog reports its choice through OKClickedEventHandler, which copies the
                // chosen text into the ASA box. A new dialog is created on each click, so handlers
                // do not pile up.
                objfrmMed.OKClickedEventHandler += new EventHandler<jalmeDor.Ana.Base.Common.Gui.TextEventArgs>(m_mthSetASALevel);
                objfrmMed.ShowDialog();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 麻醉方法
        /// </summary>
        private void m_cmdShowAnMode_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                jalmeDor.Ana.Base.Common.Gui.frmAnaMode objfrmMed = new jalmeDor.Ana.Base.Common.Gui.frmAnaMode();
                // The dialog is handed the anaesthesia method box through Input.
                objfrmMed.Input = this.m_txtAnaMode;
                objfrmMed.ShowDialog();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 监测选择
        /// </summary>
        private void m_cmdObserveSelect_Click(object sender, EventArgs e)
        {
            // Monitoring choices depend on the operation room, so a room must be attached to the
            // room box first.
            if (m_txtOperationRoom.Tag == null)
            {
                clsMessageBox.Show("请首先选择手术室！");
                return; 
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                jalmeDor.Ana.Base.Common.Gui.frmMonitorInOperationRoom objfrmMonitor = new jalmeDor.Ana.Base.Common.Gui.frmMonitorInOperationRoom();
                // The dialog receives this form, the room and the current record content.
                objfrmMonitor.m_mthSetParentForm(this, (clsOperationRoom)m_txtOperationRoom.Tag, m_objCurrentRecordContent);
                objfrmMonitor.ShowDialog();
                // Only OK copies the chosen monitoring text and equipment array back; cancelling
                // leaves both unchanged.
                if (objfrmMonitor.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    m_mthSetObserveSelect(objfrmMonitor.m_strMonitorParam);
                    m_mthSetEquipmentObj(objfrmMonitor.m_objEquipment);
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 诱导方法
        /// </summary>
        private void m_cmdAnaesthesiaInducement_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                jalmeDor.Ana.Base.Common.Gui.frmInducement objfrmInducement = new jalmeDor.Ana.Base.Common.Gui.frmInducement();
                objfrmInducement.m_mthSetParentForm(this, this.m_txtAnaesthesiaInducement);
                objfrmInducement.ShowDialog();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 诱导用药
        /// </summary>
        private void m_cmdInducementDrug_Click(object sender, EventArgs e)
        {
            // A fixed weight of 60 is passed to the medication dialog rather than the weight
            // entered in the form.
            float fltWeight = 60f;
            try
            {
                jalmeDor.Ana.Base.Common.Gui.frmMedicationList ofrmMedicationList = new jalmeDor.Ana.Base.Common.Gui.frmMedicationList();

                string strDrugForm = ofrmMedicationList.m_strShowDrugForm("诱导用药", fltWeight);
                // The selection is appended after a comma when the box already has text. For
                // example, "A" followed by a pick of "B" gives "A,B", while an empty box simply
                // receives "B".
                if (m_txtInductmentDrug.Text.Trim().Length == 0)
                {
                    m_txtInductmentDrug.Text = m_txtInductmentDrug.Text + strDrugForm;
                }
                else
                {
                    m_txtInductmentDrug.Text = m_txtInductmentDrug.Text + "," + strDrugForm;
                }
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
                return;
            }
        }

        /// <summary>
        /// 维持用药
        /// </summary>
        private void m_cmdKeepDrug_Click(object sender, EventArgs e)
        {
            // Same append rule as induction drugs, with "术中维持用药" as the list caption and a fixed
            // weight of 60.
            float fltWeight = 60f;
            jalmeDor.Ana.Base.Common.Gui.frmMedicationList ofrmMedicationList = new jalmeDor.Ana.Base.Common.Gui.frmMedicationList();
            string strDrugForm = ofrmMedicationList.m_strShowDrugForm("术中维持用药", fltWeight);
            if (m_txtKeepDrug.Text.Trim().Length == 0)
            {
                m_txtKeepDrug.Text = m_txtKeepDrug.Text + strDrugForm;
            }
            else
            {
                m_txtKeepDrug.Text = m_txtKeepDrug.Text + "," + strDrugForm;
            }
        }

        /// <summary>
        /// 抢救备用药
        /// </summary>
        private void m_cmdRestoreDrug_Click(object sender, EventArgs e)
        {
            // Same append rule, with the "抢救备用药" caption.
            float fltWeight = 60f;
            jalmeDor.Ana.Base.Common.Gui.frmMedicationList ofrmMedicationList = new jalmeDor.Ana.Base.Common.Gui.frmMedicationList();

            string strDrugForm = ofrmMedicationList.m_strShowDrugForm("抢救备用药", fltWeight);
            if (m_txtRestoreDrug.Text.Trim().Length == 0)
            {
                m_txtRestoreDrug.Text = m_txtRestoreDrug.Text + strDrugForm;
            }
            else
            {
                m_txtRestoreDrug.Text = m_txtRestoreDrug.Text + "," + strDrugForm;
            }
        }

        /// <summary>
        /// 一次性用品
        /// </summary>
        private void m_cmdUnReusedDrug_Click(object sender, EventArgs e)
        {
            // Unlike the other drug buttons, this one hands the box to the dialog through Input
            // and sets the weight on the dialog itself.
            float fltWeight = 60f;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                jalmeDor.Ana.Base.Common.Gui.frmMedicationList objfrmMed = new jalmeDor.Ana.Base.Common.Gui.frmMedicationList();
                objfrmMed.Input = this.m_txtUnReusedDrug;
                objfrmMed.m_fltWeight = fltWeight;
                objfrmMed.ShowDialog();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 液体
        /// </summary>
        private void m_cmdLiquid_Click(object sender, EventArgs e)
        {
            // The fluid list is opened with weight 0, then the result is appended with the same
            // comma rule.
            float fltWeight = 0f;

            jalmeDor.Ana.Base.Common.Gui.frmMedicationList ofrmMedicationList = new jalmeDor.Ana.Base.Common.Gui.frmMedicationList();
            string strDrugForm = ofrmMedicationList.m_strShowDrugForm("液体", fltWeight);
            if (m_txtLiquid.Text.Trim().Length == 0)
            {
                m_txtLiquid.Text = m_txtLiquid.Text + strDrugForm;
            }
            else
            {
                m_txtLiquid.Text = m_txtLiquid.Text + "," + strDrugForm;
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        private void m_cmdRemark_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                jalmeDor.Ana.Base.Common.Gui.frmCommonMultiSelect objfrmCommon = new jalmeDor.Ana.Base.Common.Gui.frmCommonMultiSelect();
                // The common multi-select dialog writes into the remark box; 13 is passed through
                // unchanged.
                objfrmCommon.m_mthSetParentForm(this, this.m_txtRemark, 13);
                objfrmCommon.ShowDialog();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }

        private bool m_bolGetWeight(out float p_fltWeight)
        {
            p_fltWeight = 0f;
            try { p_fltWeight = Convert.ToSingle(this.m_txtWeight.Text.Trim()); }
            catch { p_fltWeight = 0; }

            if (p_fltWeight == 0)
            {
                clsMessageBox.Show("请先填写病人体重！");
                this.m_txtWeight.Focus();
                this.m_txtWeight.Select();
                return true;
            }
            return false;
        }

        private void m_mthSetASALevel(object sender, jalmeDor.Ana.Base.Common.Gui.TextEventArgs e)
        {
            // Called from the ASA dialog's OK event to copy the chosen level text into the box.
            this.m_txtASALevel.Text = e.Text;
        }

        public void m_mthSetObserveSelect(string p_strPatamentName)
        {
            // Public so that the monitor dialog's result can set the observation text.
            this.m_txtObserveSelect.Text = p_strPatamentName;
        }
        public void m_mthSetEquipmentObj(clsEquipmentParameter[] p_objEquipment)
        {
            // Holds the caller's array as the current equipment, which m_objGetContentFromGUI
            // copies on save. A null argument throws at .Length.
            m_objEquipment = new clsEquipmentParameter[p_objEquipment.Length];
            m_objEquipment = p_objEquipment;
        }
  
        private void m_dgAppData_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Runs for every painted row. The row's hidden status, parsed as an integer, decides
            // its shading.
            int indexRow = e.RowIndex;
            int status = Convert.ToInt32(this.m_dgAppData.Rows[indexRow].Cells["m_colStatus"].Value.ToString());
            // Status 3 or higher is painted light blue; Save sets 3 after an insert and Delete
            // sets 2. For example, a row at status 3 shows blue and turns white after its plan is
            // deleted.
            if (status >= 3)
            {
                this.m_dgAppData.Rows[indexRow].DefaultCellStyle.BackColor = Color.LightBlue;
            }
            else
            {
                this.m_dgAppData.Rows[indexRow].DefaultCellStyle.BackColor = Color.White;
            }
        }
        /// <summary>
        /// 回车时，查询病人
        /// </summary>
        private void m_txtPateintCard_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter replaces the typed card number with the value returned by clsPatientCardTool;
            // no query is run here.
            if (e.KeyCode == Keys.Return)
            {
                string strValue = this.m_txtPateintCard.Text.Trim();
                this.m_txtPateintCard.Text = clsPatientCardTool.m_strGetPatientCard(strValue);
            }
        }

        public override void Save()
        {
            bool blnOpenDate = false;
            // A null result means no selection or failed validation, and nothing is saved.
            clsRecordContentBase objVO = this.m_objGetContentFromGUI(out blnOpenDate);
            if (objVO == null) return;

            long lngRes = -1;
            // The flag from m_objGetContentFromGUI is true when there was no open date, which
            // means a new plan.
            if (blnOpenDate)    //新添加的记录
            {
                lngRes = _objDomain.m_lngAddNewRecord(objVO);
                if (lngRes > -1)
                {
                    DataRow dataRow = ((DataRowView)this.m_dgAppData.SelectedRows[0].DataBoundItem).Row;
                    // Marks the application as having a plan so RowPostPaint shades it. Setting
                    // the open-date and creator labels makes the next save an update rather than a
                    // second insert.
                    dataRow["status_int"] = "3";
                    this.m_dtAppInfo.AcceptChanges();

                    this.lblOpenDate.Text = objVO.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss");
                    this.lblCreateUserId.Text = objVO.m_strCreateUserID;
                    jalmeDor.Pub.Utility.clsMessageBox.Show("保存成功。");

                }
                else
                {
                    jalmeDor.Pub.Utility.clsMessageBox.Show("保存失败，请重试。");
                    // After a failed insert the current plan is dropped, which also disables
                    // printing and the pre-operative check until the row is reselected or saved.
                    m_objContent = null;
                }
            }
            else
            {
                // Updates the plan identified by the open date and creator carried over from the
                // hidden labels.
                lngRes = _objDomain.m_lngModifyRecord(objVO);
                if (lngRes > -1)
                {
                    jalmeDor.Pub.Utility.clsMessageBox.Show("保存成功。");
                }
                else
                {
                    jalmeDor.Pub.Utility.clsMessageBox.Show("保存失败，请重试。");
                }
            }
        }

        private void m_cmdOperationRoom_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                jalmeDor.Ana.Base.Common.Gui.frmOPRoomExplorer objfrmOPRoomExplorer = new jalmeDor.Ana.Base.Common.Gui.frmOPRoomExplorer();
                // The room explorer is given an equipment info panel to show alongside the rooms.
                objfrmOPRoomExplorer.m_mthSetInfoPanel(new jalmeDor.Ana.Base.Common.Gui.frmOPRoomEquipmentInfo());
                if (objfrmOPRoomExplorer.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // On OK the chosen room is attached and its devices are shown. Focus then
                    // moves to the anaesthesia method box.
                    this.m_mthSetOperationRoom(objfrmOPRoomExplorer.SelectedOPRoom);
                    this.m_mthSetEquipmentInfo();
                }
                this.Cursor = Cursors.Default;
                this.m_txtAnaMode.Focus();
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }

        private void m_mthSetEquipmentInfo()
        {
            // Takes the type and model of the first two devices in the attached room's list. With
            // no room, a null list or fewer devices, the remaining labels keep their text.
            if (this.m_txtOperationRoom.Tag != null)
            {
                clsOperationRoom objRoom = (clsOperationRoom)this.m_txtOperationRoom.Tag;
                if (objRoom.m_lstDevice != null)
                {
                    if (objRoom.m_lstDevice.Count > 0)
                    {
                        this.lblEquipmentName1.Text = objRoom.m_lstDevice[0].m_strTypeName;
                        this.lblEquipmentModel1.Text = objRoom.m_lstDevice[0].m_strModelName;
                    }
                    if (objRoom.m_lstDevice.Count > 1)
                    {
                        this.lblEquipmentName2.Text = objRoom.m_lstDevice[1].m_strTypeName;
                        this.lblEquipmentModel2.Text = objRoom.m_lstDevice[1].m_strModelName;
                    }
                }
            }
        }
        
        public void m_mthSetOperationRoom(clsOperationRoom p_obj)
        {
            // The Tag carries the room object that validation, saving and the monitor dialog read.
            // The text shows only its name.
            m_txtOperationRoom.Text = p_obj.m_strRoomName;
            m_txtOperationRoom.Tag = p_obj;
            m_cmdOperationRoom.Visible = true;
        }

    }
}
