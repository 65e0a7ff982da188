/*
 * Drives the employee extended-information form: it fills the form's combo boxes from one code
 * lookup, loads any saved record for the employee into the controls, and writes the controls back
 * through clsDcl_employeeExtend on save. Set_GUI_Apperance must run first, because every other
 * method reads and writes the form through m_objViewer. m_mthSetInitInfo splits a single lookup
 * table into per-combo lists with m_dtbSelectDt, and each list ends in a blank row keyed "-1".
 * m_mthSaveExtendInfo uses m_mthTextItemIsEmty to mark empty required controls on the form's error
 * provider, then builds a clsEmployee_VO.
 */
using Cursors = System.Windows.Forms.Cursors;
using jalmeDor.Base.BaseInfo.Gui.Domain;
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
 

namespace jalmeDor.Base.BaseInfo.Gui.Controller
{
    public class clsCtl_EmployeeExtendController : clsController_Base
    {
        /// <summary>
        /// Data-access object used for the code lookup, the load by employee ID and the save; it is
        /// created once per controller.
        /// </summary>
        private clsDcl_employeeExtend objEmpExtend = new clsDcl_employeeExtend();
        /// <summary>
        /// Set to 1 only after the combo lists load; it stays 0 when the lookup result is 0 or
        /// less.
        /// </summary>
        private int m_iLoadType = 0;
        #region 获取界面 初始化

        frmEmrExtendInfo m_objViewer = null;
        /// <summary>
        /// Casts the child form to frmEmrExtendInfo, so any other form type throws
        /// InvalidCastException here, before m_objViewer is ever used.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmEmrExtendInfo)frmMDI_Child_Base_in;

        }
        #endregion
        #region 员工标准码

        public void m_mthSetInitInfo()
        {
            // textBox6 holds the trimmed employee ID, which later serves as the key for loading
            // the saved record, so this must run before that lookup.
            m_objViewer.textBox6.Text = m_objViewer.strEmpId.ToString().Trim();
            m_objViewer.textBox7.Text = m_objViewer.strEmpName.ToString().Trim();


            long lngRes = -1;
            DataTable dttemp = new DataTable();
            // One call returns rows for every list, each with type, key and value columns;
            // m_dtbSelectDt splits them by type.
            lngRes = objEmpExtend.m_lngInitComboxData("011", out dttemp);

            // When the lookup result is 0 or less, no combo gets a data source, yet the saved
            // record is still read below and its SelectedValue assignments have no items to match.
            if (lngRes > 0)
            {
                // This list, like cmbNation, cmbApothecaryArea and cmb_educationCode, is not set
                // to "-1" here, so its starting selection is left to the binding.
                m_objViewer.cmbCardType.DataSource = m_dtbSelectDt("002", ref dttemp);
                m_objViewer.cmbCardType.DisplayMember = "value";
                m_objViewer.cmbCardType.ValueMember = "key";

                m_objViewer.cmbNation.DataSource = m_dtbSelectDt("003", ref dttemp);
                m_objViewer.cmbNation.DisplayMember = "value";
                m_objViewer.cmbNation.ValueMember = "key";

                m_objViewer.cmbDoctorAreaCode.DataSource = m_dtbSelectDt("004", ref dttemp);
                m_objViewer.cmbDoctorAreaCode.DisplayMember = "value";
                m_objViewer.cmbDoctorAreaCode.ValueMember = "key";
                // "-1" selects the blank row that m_dtbSelectDt appends, so the box starts empty;
                // its Text is then "", which the save check treats as empty.
                m_objViewer.cmbDoctorAreaCode.SelectedValue = "-1";


                m_objViewer.cmbDoctorLevel.DataSource = m_dtbSelectDt("005", ref dttemp);
                m_objViewer.cmbDoctorLevel.DisplayMember = "value";
                m_objViewer.cmbDoctorLevel.ValueMember = "key";
                m_objViewer.cmbDoctorLevel.SelectedValue = "-1";

                m_objViewer.cmbDoctorCardType.DataSource = m_dtbSelectDt("006", ref dttemp);
                m_objViewer.cmbDoctorCardType.DisplayMember = "value";
                m_objViewer.cmbDoctorCardType.ValueMember = "key";
                m_objViewer.cmbDoctorCardType.SelectedValue = "-1";

                m_objViewer.cmbapothecaryType.DataSource = m_dtbSelectDt("007", ref dttemp);
                m_objViewer.cmbapothecaryType.DisplayMember = "value";
                m_objViewer.cmbapothecaryType.ValueMember = "key";
                m_objViewer.cmbapothecaryType.SelectedValue = "-1";

                m_objViewer.cmbApothecaryWorkType.DataSource = m_dtbSelectDt("008", ref dttemp);
                m_objViewer.cmbApothecaryWorkType.DisplayMember = "value";
                m_objViewer.cmbApothecaryWorkType.ValueMember = "key";
                m_objViewer.cmbApothecaryWorkType.SelectedValue = "-1";

                m_objViewer.cmbApothecaryArea.DataSource = m_dtbSelectDt("009", ref dttemp);
                m_objViewer.cmbApothecaryArea.DisplayMember = "value";
                m_objViewer.cmbApothecaryArea.ValueMember = "key";

                m_objViewer.cmbOutPatientBigDisease.DataSource = m_dtbSelectDt("010", ref dttemp);
                m_objViewer.cmbOutPatientBigDisease.DisplayMember = "value";
                m_objViewer.cmbOutPatientBigDisease.ValueMember = "key";
                m_objViewer.cmbOutPatientBigDisease.SelectedValue = "-1";

                m_objViewer.cmb_educationCode.DataSource = m_dtbSelectDt("027", ref dttemp);
                m_objViewer.cmb_educationCode.DisplayMember = "value";
                m_objViewer.cmb_educationCode.ValueMember = "key";


                DataTable bidnflagdatatable = new DataTable();
                DataTable bidnflagNumdatatable = new DataTable();
                DataTable bidnflagHeavyChrdatatable = new DataTable();
                DataTable bidninsstatusdatatable = new DataTable();
                DataTable bidnMonitorLeveldatatable = new DataTable();

              
                // Clone copies only the columns of the lookup table, so key and value exist
                // without any lookup rows.
                bidnflagdatatable = dttemp.Clone();
                DataRow drYes = bidnflagdatatable.NewRow();
                DataRow drNo = bidnflagdatatable.NewRow();
                drYes["key"] = "1";
                drYes["value"] = "是";
                drNo["key"] = "0";
                drNo["value"] = "否";
                // Rows go in as "否" (key "0") and then "是" (key "1"), so the no option comes first
                // in every yes/no list.
                bidnflagdatatable.Rows.Add(drNo);
                bidnflagdatatable.Rows.Add(drYes);

              

                // Each yes/no combo gets its own copy because controls on one form bound to the
                // same DataTable share a current position, and choosing in one would change the
                // others.
                bidnflagNumdatatable = bidnflagdatatable.Copy();
                bidnflagHeavyChrdatatable = bidnflagdatatable.Copy();
                bidninsstatusdatatable = bidnflagdatatable.Copy();
                bidnMonitorLeveldatatable = bidnflagdatatable.Copy();
                
                m_objViewer.cmbMultiFlag.DataSource = bidnflagdatatable;
                m_objViewer.cmbDoctorInsServiceStatus.DataSource = bidninsstatusdatatable;
                m_objViewer.cmbMonitorLevel.DataSource = bidnMonitorLeveldatatable;

                // Filters by the type "ONTheJob" rather than a numbered code; like the other lists
                // it ends with the blank "-1" row.
                m_objViewer.cmbIsWork.DataSource = m_dtbSelectDt("ONTheJob", ref dttemp);
                m_objViewer.cmbIsWork.DisplayMember = "value";
                m_objViewer.cmbIsWork.ValueMember = "key";

                m_objViewer.cmbOutpatientDiseaseDoctor.DataSource = bidnflagHeavyChrdatatable;

                m_objViewer.cmbMultiFlag.DisplayMember = "value";
                m_objViewer.cmbMultiFlag.ValueMember = "key";
              
                m_objViewer.cmbDoctorInsServiceStatus.DisplayMember = "value";
                m_objViewer.cmbDoctorInsServiceStatus.ValueMember = "key";
                m_objViewer.cmbMonitorLevel.DisplayMember = "value";
                m_objViewer.cmbMonitorLevel.ValueMember = "key";
                m_objViewer.cmbIsWork.DisplayMember = "value";
                m_objViewer.cmbIsWork.ValueMember = "key";
                m_objViewer.cmbOutpatientDiseaseDoctor.DisplayMember = "value";
                m_objViewer.cmbOutpatientDiseaseDoctor.ValueMember = "key";
              

                m_iLoadType = 1;//只编辑员工拓展信息
            }

            DataTable dtbTemp2 = new DataTable();
            long lngRes2 = -1;
            // Reads the saved record for the employee ID placed in textBox6 above; only its first
            // row is used.
            lngRes2 = objEmpExtend.m_lngSelectEmpExtendById(m_objViewer.textBox6.Text, out dtbTemp2);

            // With no saved row the controls keep their defaults, and the card number falls back
            // below.
            if (lngRes2 > 0 && dtbTemp2.Rows.Count > 0)
            {
                m_objViewer.cmbCardType.SelectedValue = dtbTemp2.Rows[0]["EMPCARDTYPECODE_CHR"].ToString();
                m_objViewer.textBoxCard.Text = dtbTemp2.Rows[0]["EMPCARDCODE_CHR"].ToString();
                m_objViewer.txtbxmajor.Text = dtbTemp2.Rows[0]["EMPMAJORNAME_CHR"].ToString();
                m_objViewer.cmbNation.SelectedValue = dtbTemp2.Rows[0]["EMPNATIONCODE_CHR"].ToString();
                // ParseExact throws FormatException unless the stored text is exactly in yyyyMMdd
                // form, so an empty column stops the rest of the load; for example "20190301"
                // becomes 1 March 2019.
                m_objViewer.dateTimePicker1.Value = DateTime.ParseExact(dtbTemp2.Rows[0]["EMPSTARTWORKDATE_CHR"].ToString(), "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                m_objViewer.textBox8.Text = dtbTemp2.Rows[0]["EMPPROFESIONAL_CHR"].ToString();///所学专业名称

                m_objViewer.textBox2.Text = dtbTemp2.Rows[0]["EMPQUALIFICATIONCERT_CHR"].ToString();
                m_objViewer.textBox3.Text = dtbTemp2.Rows[0]["EMPTEACHCERT_CHR"].ToString();
                m_objViewer.cmbDoctorAreaCode.SelectedValue = dtbTemp2.Rows[0]["EMPSCOPE_CHR"].ToString();
                m_objViewer.cmbDoctorLevel.SelectedValue = dtbTemp2.Rows[0]["EMPCHIEFLEVEL_CHR"].ToString();
                m_objViewer.cmbDoctorCardType.SelectedValue = dtbTemp2.Rows[0]["EMPTEACHLEVEL_CHR"].ToString();
                m_objViewer.textBox4.Text = dtbTemp2.Rows[0]["EMPPRININSDOCTORCODE_CHR"].ToString();

                m_objViewer.cmbMultiFlag.SelectedValue = dtbTemp2.Rows[0]["EMPMULTIWORKFLAG_CHR"].ToString();
                m_objViewer.cmbDoctorInsServiceStatus.SelectedValue = dtbTemp2.Rows[0]["EMPINSSERVICESTATUS_CHR"].ToString();
                m_objViewer.cmbMonitorLevel.SelectedValue = dtbTemp2.Rows[0]["EMPMONITORLEVEL_CHR"].ToString();


                m_objViewer.cmbapothecaryType.SelectedValue = dtbTemp2.Rows[0]["EMPDRUGDOCTORTYPE_CHR"].ToString();
                m_objViewer.cmbApothecaryWorkType.SelectedValue = dtbTemp2.Rows[0]["EMPDRUGTYPE_CHR"].ToString();
                m_objViewer.cmbApothecaryArea.SelectedValue = dtbTemp2.Rows[0]["EMPDRUGSCOPE_CHR"].ToString();
                m_objViewer.textBox5.Text = dtbTemp2.Rows[0]["EMPDRUGDOCTORCODE_CHR"].ToString();


                m_objViewer.cmbIsWork.SelectedValue = dtbTemp2.Rows[0]["EMPISWORK_CHR"].ToString();
                m_objViewer.cmbOutpatientDiseaseDoctor.SelectedValue = dtbTemp2.Rows[0]["EMPBIGDISEASEFLAG_CHR"].ToString();


                m_objViewer.cmbOutPatientBigDisease.SelectedValue = dtbTemp2.Rows[0]["EMPBIGDESEASE_CHR"].ToString();
                // Follows the same yyyyMMdd rule as dateTimePicker1 above.
                m_objViewer.dateTimePicker2.Value = DateTime.ParseExact(dtbTemp2.Rows[0]["EMPSTARTINWORK_CHR"].ToString(), "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                m_objViewer.cmb_educationCode.SelectedValue = dtbTemp2.Rows[0]["EMPEDUCATION_CHR"].ToString(); //学历
            }

            // Falls back to the form's strIDcard when there is no saved card number or the saved
            // value is empty.
            if (string.IsNullOrEmpty(m_objViewer.textBoxCard.Text))
            {
                m_objViewer.textBoxCard.Text = m_objViewer.strIDcard;
            }

            if (m_objViewer.cmbOutPatientBigDisease.SelectedValue == null)
                m_objViewer.cmbOutPatientBigDisease.SelectedValue = -1;
        }


        #endregion

        #region 保存员工配置信息
        /// <summary>
        /// Saves the extra information for the current employee. Required fields are checked only
        /// when hjalriria setting 9901 contains "1" or setting 1000 equals "SZBH"; otherwise any
        /// input is saved.
        /// </summary>
        public void m_mthSaveExtendInfo()
        {
            // Stops before any validation or save when the form carries no employee ID.
            if (m_objViewer.strEmpId.ToString() == "")
            {

                clsMessageBox.Show("未能获取员工信息！");
                return;
            }

            bool isempty = false;
            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("9901", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains("1")
                   || clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "SZBH")
            {
                // Each check runs even after an earlier one fails, so every empty control gets its
                // error mark in one pass, not only the first.
                if (m_mthTextItemIsEmty(m_objViewer.cmbCardType, "证件类型不能为空"))
                    isempty = true;

                if (m_mthTextItemIsEmty(m_objViewer.textBoxCard, "请输入证件号码"))
                    isempty = true;

                if (m_mthTextItemIsEmty(m_objViewer.txtbxmajor, "请输入从事专业名称"))
                    isempty = true;

                if (m_mthTextItemIsEmty(m_objViewer.cmbNation, "请选择民族"))
                    isempty = true;

                if (m_mthTextItemIsEmty(m_objViewer.cmb_educationCode, "请选择学历"))
                    isempty = true;

                if (m_mthTextItemIsEmty(m_objViewer.textBox8, "请输入所学专业名称"))
                    isempty = true;

                if (m_mthTextItemIsEmty(m_objViewer.textBox2, "请输入执业证书编码"))
                    isempty = true;

                if (m_mthTextItemIsEmty(m_objViewer.textBox3, "请输入资格证编码"))
                    isempty = true;

                // m_strTECHNICALLEVEL_CHR "1" requires the three doctor lists and "2" the
                // pharmacist fields; any other value requires neither group.
                if (m_objViewer.m_strTECHNICALLEVEL_CHR == "1")
                {
                    if (m_mthTextItemIsEmty(m_objViewer.cmbDoctorLevel, "请选择医师级别"))
                        isempty = true;

                    if (m_mthTextItemIsEmty(m_objViewer.cmbDoctorCardType, "请选择医师执业类别"))
                        isempty = true;

                    if (m_mthTextItemIsEmty(m_objViewer.cmbDoctorAreaCode, "请选择医师执业范围"))
                        isempty = true;  
                }

                if (m_objViewer.m_strTECHNICALLEVEL_CHR == "2")
                {
                    if (m_mthTextItemIsEmty(m_objViewer.cmbapothecaryType, "请选择药师类别"))
                        isempty = true;


                    if (m_mthTextItemIsEmty(m_objViewer.cmbApothecaryWorkType, "请选择药师执业类别"))
                        isempty = true;


                    if (m_mthTextItemIsEmty(m_objViewer.cmbApothecaryArea, "请选择药师执业范围"))
                        isempty = true;

                    if (m_mthTextItemIsEmty(m_objViewer.textBox5, "请选择药师注册证编号"))
                        isempty = true;
                }


                // Convert.ToString turns a null SelectedValue into "", so the disease list is
                // required only when the "是" row (key "1") is chosen.
                if (Convert.ToString(m_objViewer.cmbOutpatientDiseaseDoctor.SelectedValue)== "1")
                {
                    if (m_mthTextItemIsEmty(m_objViewer.cmbOutPatientBigDisease, "请选择门诊大病"))
                    {
                        isempty = true;
                    }
                }

               
            }
            // Any empty required control ends the save here; the error marks stay on the form
            // until a later check clears them.
            if (isempty) return;


            long lngRes = -1;
            clsEmployee_VO objEmpVO = new clsEmployee_VO();
            // From here on, a combo with no selection gives an empty string.
            objEmpVO.m_strCardType = Convert.ToString(m_objViewer.cmbCardType.SelectedValue);
            objEmpVO.m_strNation = Convert.ToString(m_objViewer.cmbNation.SelectedValue);
            objEmpVO.m_strCredAreaCode = Convert.ToString(m_objViewer.cmbDoctorAreaCode.SelectedValue);
            objEmpVO.m_strDoctorCredLevel = Convert.ToString(m_objViewer.cmbDoctorLevel.SelectedValue);
            objEmpVO.m_strDoctorCredType = Convert.ToString(m_objViewer.cmbDoctorCardType.SelectedValue);

            objEmpVO.m_strMulitWorkFlag = Convert.ToString(m_objViewer.cmbMultiFlag.SelectedValue);
            objEmpVO.m_strDocInsSatus = Convert.ToString(m_objViewer.cmbDoctorInsServiceStatus.SelectedValue);
            objEmpVO.m_strMonitorLevel = Convert.ToString(m_objViewer.cmbMonitorLevel.SelectedValue);

            objEmpVO.m_strDrugDocType = Convert.ToString(m_objViewer.cmbapothecaryType.SelectedValue);
            objEmpVO.m_strDrugDocCredType = Convert.ToString(m_objViewer.cmbApothecaryWorkType.SelectedValue);
            objEmpVO.m_strDrugDocCredArea = Convert.ToString(m_objViewer.cmbApothecaryArea.SelectedValue);

            objEmpVO.m_strIsJob = Convert.ToString(m_objViewer.cmbIsWork.SelectedValue);
            objEmpVO.m_strIsOutHjalririaLargeDisease = Convert.ToString(m_objViewer.cmbOutpatientDiseaseDoctor.SelectedValue);
            objEmpVO.m_strMajorName = m_objViewer.txtbxmajor.Text.ToString().Trim();
            // Both start dates are written with DateTime.ToString() in the current culture, so the
            // text carries a midnight time part in a culture-specific layout.
            objEmpVO.m_strStartWorkDat = m_objViewer.dateTimePicker1.Value.Date.ToString().Trim();
            objEmpVO.m_strDoctorCredNum = m_objViewer.textBox2.Text.ToString().Trim();
            objEmpVO.m_strDoctorQualNum = m_objViewer.textBox3.Text.ToString().Trim();
            objEmpVO.m_strDocCode = m_objViewer.textBox4.Text.ToString().Trim();
            objEmpVO.m_strDurgDocRegCode = m_objViewer.textBox5.Text.ToString().Trim();
            objEmpVO.m_strLearnMajor = m_objViewer.textBox8.Text.ToString().Trim();
            objEmpVO.m_strEmpstartinwork = m_objViewer.dateTimePicker2.Value.Date.ToString().Trim();
            objEmpVO.m_strEmpEducation = Convert.ToString(m_objViewer.cmb_educationCode.SelectedValue);
            objEmpVO.m_strLargeDisease = Convert.ToString(m_objViewer.cmbOutPatientBigDisease.SelectedValue);
            // The card number is passed as typed, without Trim.
            objEmpVO.m_strCardCode = m_objViewer.textBoxCard.Text;

          
            // The employee ID is passed separately from the value object; a result of 0 or less
            // shows no message.
            lngRes = objEmpExtend.m_lngUpdateOrInsert(m_objViewer.strEmpId,objEmpVO);
            if (lngRes > 0)
            {
                jalmeDor.Base.Control.UCMessageBoxEx.Show("保存成功！");
            }

        }
        #endregion

        #region 数据过滤
        /// <summary>
        /// Returns a new table with dt's columns, holding only rows whose type equals strModuleID
        /// plus one blank row (key "-1", value "") at the end; dt is left unchanged. Example: "004"
        /// gives the filter type='004', and three matches give a four-row table whose last row is
        /// blank.
        /// </summary>
        private DataTable m_dtbSelectDt(string strModuleID, ref DataTable dt)
        {
            DataTable resultdt = new DataTable();
            resultdt = dt.Clone();
            DataRow[] dr = dt.Select("type='" + strModuleID + "'");
            foreach (DataRow d in dr)
            {
                // ItemArray copies the values into a new row; adding the DataRow itself would
                // throw, because it already belongs to dt.
                resultdt.Rows.Add(d.ItemArray);
            }
            DataRow drNull = resultdt.NewRow();
            drNull["key"] = "-1";
            drNull["value"] = "";
            resultdt.Rows.Add(drNull);
            return resultdt;
        }
        #endregion

        #region 数据判空
        /// <summary>
        /// Returns true and sets senderName as the error text when the control's Text is empty;
        /// otherwise it clears that control's earlier error, which removes stale marks on the next
        /// save. For a ComboBox, Text is the shown text, so the blank "-1" row counts as empty.
        /// </summary>
        public bool m_mthTextItemIsEmty(System.Windows.Forms.Control senderID, string senderName)
        {
            bool isempty = false;
            if (string.IsNullOrEmpty(senderID.Text))
            {
                m_objViewer.errorProvider1.SetError(senderID, senderName);
                isempty = true;
            }
            else
                m_objViewer.errorProvider1.SetError(senderID, ""); 
            
            return isempty;
        }
        #endregion
    }
}
