/*
 * Controller behind the family health record edit screen. It reads values out of the bound
 * ctlFamilyHealthRecordsEdit viewer, builds a clsCS_FamilyHealthRecords value object, hands it to
 * clsDcl_FamilyHealthRecordsEdit to save or delete, and reports the outcome in a message box. A
 * set of thin wrappers passes lookup tables from that same domain object straight into out
 * parameters: house, toilet and fuel types, family earning, distance, doctors, and the
 * province-to-committee address levels. Opening a member's personal record goes through reflection
 * into the main window, after which the new ctlInhabitantHealthRecordsEdit is filled either with
 * family defaults for an add or with a selected row and its detail tables for an edit. The viewer
 * and the inhabitant domain field are set only by the one-argument constructor. Everything except
 * the lookups, m_mthSelectIrritability and m_mthSelectMainHealthAtFamily therefore depends on that
 * constructor being used.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystem;


namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Holds no state beyond the three references below. Each call rebuilds its value objects from
    /// the viewer's current control contents, so nothing read earlier is cached between calls.
    /// </summary>
    public class clsCtl_FamilyHealthRecordsEdit
    {

        /// <summary>
        /// Family record data access, created by both constructors; the lookup wrappers, the save
        /// and the delete all go through this one instance.
        /// </summary>
        private clsDcl_FamilyHealthRecordsEdit m_objDomain=null;
        /// <summary>
        /// Inhabitant data access read only by m_mthSelectHealthDangerFactor; it is assigned only
        /// in the viewer constructor, so that method needs that constructor.
        /// </summary>
        private clsDcl_InhabitantHealthRecordsEdit objInhabitantHealthRecords = null;

        /// <summary>
        /// The family edit control whose text boxes and pickers are read on save and delete, and
        /// whose containing form is passed along when inhabitant pages are opened.
        /// </summary>
        ctlFamilyHealthRecordsEdit m_objViewer = null;

        /// <summary>
        /// Sets up only the domain object, which is enough for the lookup wrappers; m_objViewer and
        /// objInhabitantHealthRecords stay null here.
        /// </summary>
        public clsCtl_FamilyHealthRecordsEdit()
        {
            m_objDomain = new clsDcl_FamilyHealthRecordsEdit();
        }

        /// <summary>
        /// Full setup used when the controller drives a screen: the viewer is stored for the save,
        /// delete and navigation methods, and the inhabitant domain object is created for the
        /// risk-factor load.
        /// </summary>
        public clsCtl_FamilyHealthRecordsEdit(ctlFamilyHealthRecordsEdit p_objFamilyRecordsEdit)
        {
            m_objDomain = new clsDcl_FamilyHealthRecordsEdit();
            objInhabitantHealthRecords = new clsDcl_InhabitantHealthRecordsEdit();
            m_objViewer = p_objFamilyRecordsEdit;
        }

        /// <summary>
        /// 住房类型
        /// </summary>
        /// <param name="p_dtbSource"></param>
        internal void m_mthGetHouseType(out DataTable p_dtbSource)
        {
            // Thin wrapper: whatever table the domain call puts in the out parameter is passed
            // back unchanged, with no filtering or sorting here. The other lookup wrappers below
            // follow the same pattern.
            long lngRes = m_objDomain.m_lngGetHouseType(out p_dtbSource);
        }
        /// <summary>
        /// 厕所类型
        /// </summary>
        /// <param name="p_dtbSource"></param>
        internal void m_mthGetToiletType(out DataTable p_dtbSource)
        {
            long lngRes = m_objDomain.m_lngGetToiletType(out p_dtbSource);
        }

        /// <summary>
        /// 燃料类型
        /// </summary>
        /// <param name="p_dtbSource"></param>
        internal void m_mthGetFuleType(out DataTable p_dtbSource)
        {
            long lngRes = m_objDomain.m_lngGetFuleType(out p_dtbSource);
        }

        /// <summary>
        /// 家庭年收入
        /// </summary>
        /// <param name="p_dtbSource"></param>
        internal void m_mthGetFamilyEarning(out DataTable p_dtbSource)
        {
            long lngRes = m_objDomain.m_lngGetFamilyEarning(out p_dtbSource);
        }

        /// <summary>
        /// 离最近的医疗机构距离
        /// </summary>
        /// <param name="p_dtbSource"></param>
        internal void m_mthGetMedicalInstitutionDistance(out DataTable p_dtbSource)
        {
            long lngRes = m_objDomain.m_lngGetMedicalInstitutionDistance(out p_dtbSource);
        }

        /// <summary>
        /// 签约医生
        /// </summary>
        /// <param name="p_dtbSource"></param>
        internal void m_mthGetEmployee(out DataTable p_dtbSource)
        {
            long lngRes = m_objDomain.m_lngGetEmployee(out p_dtbSource);

        }

        /// <summary>
        /// 住址省、自治区
        /// </summary>
        /// <param name="p_dtbSource"></param>
        internal void m_mthGetProvince(out DataTable p_dtbSource)
        {
            // Province is the top address level and is the only address lookup that takes no
            // parent id.
            long lngRes = m_objDomain.m_lngGetProvince(out p_dtbSource);
        }


        /// <summary>
        /// 市
        /// </summary>
        /// <param name="p_intParentID"></param>
        /// <param name="p_dtbSource"></param>
        internal void m_mthGetCity(int p_intParentID, out DataTable p_dtbSource)
        {
            // The parent id is forwarded as given; city, country, street and committee each take
            // one, matching the five address ids the save method reads from the viewer.
            long lngRes = m_objDomain.m_lngGetCity(p_intParentID, out p_dtbSource);
        }

        /// <summary>
        /// 镇、区
        /// </summary>
        /// <param name="p_intParentID"></param>
        /// <param name="p_dtbSource"></param>
        internal void m_mthGetCountry(int p_intParentID, out DataTable p_dtbSource)
        {
            long lngRes = m_objDomain.m_lngGetCountry(p_intParentID, out p_dtbSource);
        }

        /// <summary>
        /// 街道
        /// </summary>
        /// <param name="p_intParentID"></param>
        /// <param name="p_dtbDistrict"></param>
        internal void m_lngGetStreet(int p_intParentID, out DataTable p_dtbDistrict)
        {
            // Named like the domain call it wraps but, like the other wrappers, returns nothing
            // and only passes the out table back.
            long lngRes = m_objDomain.m_lngGetStreet(p_intParentID, out p_dtbDistrict);
        }

        /// <summary>
        /// 居委会
        /// </summary>
        /// <param name="p_intParentID"></param>
        /// <param name="p_dtbDistrict"></param>
        internal void m_lngGetCommittee(int p_intParentID, out DataTable p_dtbDistrict)
        {
            long lngRes = m_objDomain.m_lngGetCommittee(p_intParentID, out p_dtbDistrict);
        }

        /// <summary>
        /// 保存家庭健康档案
        /// </summary>
        internal void m_mthSaveFamilyHealthRecords()
        {
            long lngRes = 0;

            // A fresh value object is built on every save, so the stored record reflects the
            // controls exactly as they are when the method is called, including whatever the
            // record id text box currently holds.
            clsCS_FamilyHealthRecords objFamilyHealthRecordsVO = new clsCS_FamilyHealthRecords();
            objFamilyHealthRecordsVO.m_strFAMILYRECORDID_CHR = m_objViewer.m_txtFamilyRecordID.Text;
            objFamilyHealthRecordsVO.m_strDEFINERECORDNO_VCHR = m_objViewer.m_txtUserDefineCode.Text;
            objFamilyHealthRecordsVO.m_strHOUSEHOLDERNAME_VCHR = m_objViewer.m_txtHouseHolderName.Text;
            objFamilyHealthRecordsVO.m_strPHONE_VCHR = m_objViewer.m_txtPhone.Text;
            // Address ids come from the picker Value properties through Convert.ToInt32. A Value
            // that is not numeric text throws before the domain call is reached, so nothing is
            // saved in that case.
            objFamilyHealthRecordsVO.m_intADDRESS_PROVINCEID_INT = System.Convert.ToInt32(m_objViewer.m_txtProvince.Value);
            objFamilyHealthRecordsVO.m_intADDRESS_CITYID_INT = System.Convert.ToInt32(m_objViewer.m_txtCity.Value);
            objFamilyHealthRecordsVO.m_intADDRESS_CONID_INT = System.Convert.ToInt32(m_objViewer.m_txtContry.Value);
            objFamilyHealthRecordsVO.m_intADDRESS_STREETID_INT = System.Convert.ToInt32(m_objViewer.m_txtStreet.Value);
            objFamilyHealthRecordsVO.m_intADDRESS_COMMITTEEID_INT = System.Convert.ToInt32(m_objViewer.m_txtCommittee.Value);
          
            objFamilyHealthRecordsVO.m_strADDRESS_PLACE_VCHR = m_objViewer.m_txtFamilyPlace.Text;
            // A blank member count is stored as 0; otherwise the text is parsed, so "4" gives 4,
            // while text such as "4人" throws FormatException.
            objFamilyHealthRecordsVO.m_intMEMBERCOUNT_INT = m_objViewer.m_txtMemberCount.Text == "" ? 0 : System.Convert.ToInt32(m_objViewer.m_txtMemberCount.Text);
            objFamilyHealthRecordsVO.m_strHOUSTYPEID_VCHR = m_objViewer.m_txtHousType.Value;
            // House area uses the same blank-is-zero rule but parses as a float, so "85.5" is kept
            // as 85.5 rather than cut to 85.
            objFamilyHealthRecordsVO.m_fltHOUSEAREA_INT = m_objViewer.m_txtHouseArea.Text == "" ? 0 : System.Convert.ToSingle(m_objViewer.m_txtHouseArea.Text);
            objFamilyHealthRecordsVO.m_strFUELTYPEID_VCHR =m_objViewer.m_txtFuel.Value;
            objFamilyHealthRecordsVO.m_strTOILETTYPEID_VCHR = m_objViewer.m_txtToilet.Value;
            // Unlike member count and house area, the earning value gets no blank check before
            // Convert.ToInt32, even though it is stored in a field prefixed dbl.
            objFamilyHealthRecordsVO.m_dblFAMILYEARNING_INT = System.Convert.ToInt32(m_objViewer.m_txtFamilyEarning.Value);
            objFamilyHealthRecordsVO.m_strDISTANCEID_VCHR = m_objViewer.m_txtMedicalInstitutionDistance.Value;
            objFamilyHealthRecordsVO.m_strDUTYDOCTORID_CHR = m_objViewer.m_txtDoctor.Value ;
            objFamilyHealthRecordsVO.m_strCREATORID_CHR = m_objViewer.m_txtRecorder.Value; 
            // The literal compared here is the text the date picker shows when no date has been
            // entered; that case is stored as DateTime.MinValue, and any other text goes through
            // Convert.ToDateTime under the current culture.
            objFamilyHealthRecordsVO.m_dtmRECORDDATE_DAT = m_objViewer.m_dtpRecordDate.Text == "    年  月  日"? DateTime.MinValue : System.Convert.ToDateTime(m_objViewer.m_dtpRecordDate.Text);
            // The move flag is stored as 1 or 0. The move date on the next line is read
            // independently of it, so a date present while the box is unchecked is still saved.
            objFamilyHealthRecordsVO.m_intISMOVE_INT =m_objViewer.m_chkIsMove.Checked == true? 1:0;
            objFamilyHealthRecordsVO.m_dtmMOVEDATE_DAT = m_objViewer.m_dtpMoveDate.Text == "    年  月  日" ? DateTime.MinValue : System.Convert.ToDateTime(m_objViewer.m_dtpMoveDate.Text);
            // The create date is stamped from the local clock on every call, whether or not the
            // record id box already holds an id.
            objFamilyHealthRecordsVO.m_dtmCREATEDATE_DAT =System.DateTime.Now;

            // Passed by ref so the domain call can update the value object; the success branch
            // copies its record id back into the form.
            lngRes = m_objDomain.m_lngSaveFamilyHealthRecords(ref  objFamilyHealthRecordsVO);
            // Any positive result counts as success here, whereas the delete method requires
            // exactly 1.
            if (lngRes > 0)
            {
                MessageBox.Show("保存成功", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Writing the id back shows the id the save left in the object. Later reads of
                // m_txtFamilyRecordID on this screen, such as the next save or a delete, use that
                // value.
                m_objViewer.m_txtFamilyRecordID.Text = objFamilyHealthRecordsVO.m_strFAMILYRECORDID_CHR;
            }
            else
            {
                MessageBox.Show("保存失败", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // This step runs whether or not the family save succeeded. When the viewer carries an
            // inhabitant, that inhabitant is given the family record id now in the value object
            // and saved through a separate inhabitant data access object, with 1 as the second
            // argument.
            if (m_objViewer.M_objInhabitantVO != null)
            {
                clsInhabitantRecords_VO objInhabitantVO = m_objViewer.M_objInhabitantVO;
                objInhabitantVO.m_strFAMILYRECORDID = objFamilyHealthRecordsVO.m_strFAMILYRECORDID_CHR;

                clsDcl_InhabitantHealthRecordsEdit objInhabitant = new clsDcl_InhabitantHealthRecordsEdit();
                objInhabitant.m_lngSaveInhabitantRecords(ref objInhabitantVO, 1);
            }
        }

        /// <summary>
        ///  删除家庭健康档案
        /// </summary>
        internal void m_mthDeleteFamilyHealthRecords()
        {
            long lngRes = 0;


            // Only the record id is filled in, so the domain delete receives an otherwise default
            // value object; the id text box must hold the record to remove.
            clsCS_FamilyHealthRecords objFamilyHealthRecordsVO = new clsCS_FamilyHealthRecords();
            objFamilyHealthRecordsVO.m_strFAMILYRECORDID_CHR = m_objViewer.m_txtFamilyRecordID.Text;

            lngRes = m_objDomain.m_lngDeleteFamilyHealthRecords(objFamilyHealthRecordsVO);
            // Success means exactly 1. A result of 0, a negative value or any larger count all
            // show the failure message.
            if (lngRes == 1)
            {
                MessageBox.Show("删除成功", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("删除失败", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 个人健康档案添加页
        /// </summary>
        /// <param name="p_strFamilyCode">家庭编号</param>
        /// <param name="p_strProvince">省</param>
        /// <param name="p_strCity">市</param>
        /// <param name="p_strCountry">区</param>
        /// <param name="p_intProvince">省id</param>
        /// <param name="p_intCity">市id</param>
        /// <param name="p_intCountry">区id</param>
        internal void m_mthShowAddInhabitantEdit(string p_strFamilyCode, string p_strProvince, string p_strCity, string p_strCountry, string p_intProvince, string p_intCity, string p_intCountry)
        {
            // A new inhabitant control is handed by reflection to m_mthRemoveIWorkItem and then to
            // m_mthShowIWorkItem of the main window class in CommunitySystem_Main.dll, with the
            // form containing this viewer as the second argument, always in that order.
            clsCtl_Public objPublic = new clsCtl_Public();
            ctlInhabitantHealthRecordsEdit esu = new ctlInhabitantHealthRecordsEdit();
            try
            {
                objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthRemoveIWorkItem", esu, m_objViewer.FindForm());
                objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", esu, m_objViewer.FindForm());
            
            }
            catch (Exception ex)
            {
                // An exception from either reflective call ends the method quietly: the message is
                // read into a local but not shown, and the family values below are never assigned.
                string s = ex.Message;
                return;
            }

            // The family code and address are assigned only after both reflective calls have
            // returned, so these property setters act on the same control instance that was passed
            // to the main window.
            esu.M_strSetFamilyCode = p_strFamilyCode;
            esu.M_strProvince = p_strProvince;
            // Address ids arrive as strings, since the parameters are typed that way, and are
            // passed through without conversion.
            esu.M_intProvince = p_intProvince;
            esu.M_strCity = p_strCity;
            esu.M_intCity = p_intCity;
            esu.M_strContry = p_strCountry;
            esu.M_intContry = p_intCountry;
            // This method always sets the flag to 1; the edit path below sets no flag at all.
            esu.M_intFlag = 1;  /*(增)修改标记1代表要增加一条数据*/
          
        }


        /// <summary>
        /// 个人健康档案修改页双击事件跳转方法
        /// </summary>
        /// <param name="m_drvInhabitant">选中的住户数据列</param>
        internal void m_mthShowEditInhabitantEditByDouble(DataRowView m_drvInhabitant)
        {
            clsCtl_Public objPublic = new clsCtl_Public();
            // Same reflective remove-then-show sequence as the add page, with the same silent
            // return if either call throws.
            ctlInhabitantHealthRecordsEdit esu = new ctlInhabitantHealthRecordsEdit();
            try
            {
                objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthRemoveIWorkItem", esu, m_objViewer.FindForm());
                objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", esu, m_objViewer.FindForm()); 
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                return;
            }

            // A null row still leaves the page shown but empty, because the reflective calls above
            // have already run.
            if (m_drvInhabitant != null)
            {
                esu.m_lblSer.Text = m_drvInhabitant["seriesid_int"].ToString();
                esu.m_txtMemberFileCode.Text = m_drvInhabitant["memberfilecodeid_chr"].ToString();
                esu.m_txtFamilyFileCode.Text = m_drvInhabitant["familyrecordid_chr"].ToString();
                esu.m_txtUserDefineCode.Text = m_drvInhabitant["definerecordno_vchr"].ToString();
                esu.m_txtCardID.Text = m_drvInhabitant["cardid_vchr"].ToString().Trim();
                esu.m_txtName.Text = m_drvInhabitant["membername_vchr"].ToString();
                esu.m_txtRelationHouseHolder.Text = m_drvInhabitant["relationhouseholder"].ToString();
                // Coded fields come in pairs: the display column, such as relationhouseholder,
                // fills Text, and the matching _vchr or _int code column fills Value.
                esu.m_txtRelationHouseHolder.Value = m_drvInhabitant["relationhouseholder_vchr"].ToString();
                esu.m_txtFather.Text = m_drvInhabitant["father_vchr"].ToString();
                esu.m_txtMother.Text = m_drvInhabitant["mother_vchr"].ToString();
                esu.m_txtInvestigator.Text = m_drvInhabitant["investigator"].ToString();
                esu.m_txtInvestigator.Value = m_drvInhabitant["investigator_vchr"].ToString();
                // Stored dates are parsed and rewritten in the yyyy年MM月dd日 pattern that the date
                // pickers display.
                esu.m_dtpInvestigatorDate.Text = Convert.ToDateTime(m_drvInhabitant["investigatordate_dat"].ToString()).ToString("yyyy年MM月dd日");
                esu.m_txtProvince.Text = m_drvInhabitant["province"].ToString();
                esu.m_txtProvince.Value = m_drvInhabitant["province_int"].ToString();
                esu.m_txtCity.Text = m_drvInhabitant["city"].ToString();
                esu.m_txtCity.Value = m_drvInhabitant["city_int"].ToString();
                esu.m_txtContry.Text = m_drvInhabitant["country"].ToString();
                esu.m_txtContry.Value = m_drvInhabitant["country_int"].ToString();
                esu.m_txtStreet.Text = m_drvInhabitant["street"].ToString();
                esu.m_txtStreet.Value = m_drvInhabitant["street_int"].ToString();
                esu.m_txtCommittee.Text = m_drvInhabitant["committe"].ToString();
                esu.m_txtCommittee.Value = m_drvInhabitant["committee_int"].ToString();
                // Birthday is optional: a blank or DBNull column, whose ToString() is empty,
                // leaves the picker at its current text instead of reaching Convert.ToDateTime.
                if(m_drvInhabitant["birthday_dat"].ToString().Trim()!="")
                    esu.m_dtpBirthdayDate.Text = Convert.ToDateTime(m_drvInhabitant["birthday_dat"].ToString()).ToString("yyyy年MM月dd日");
                esu.m_txtAge.Text = m_drvInhabitant["age_vchr"].ToString();
                esu.m_txtSex.Text = m_drvInhabitant["sex"].ToString();
                esu.m_txtSex.Value = m_drvInhabitant["sex_int"].ToString();
                esu.m_txtRegisteredResidence.Text = m_drvInhabitant["registeredresidence"].ToString();
                esu.m_txtRegisteredResidence.Value = m_drvInhabitant["registeredresidence_vchr"].ToString();
                esu.m_txtNation.Text = m_drvInhabitant["nation"].ToString();
                esu.m_txtNation.Value = m_drvInhabitant["nation_vchr"].ToString();
                esu.m_txtCulture.Text = m_drvInhabitant["culture"].ToString();
                esu.m_txtCulture.Value = m_drvInhabitant["culture_vchr"].ToString();
                esu.m_txtOccupation.Text = m_drvInhabitant["occupation"].ToString();
                esu.m_txtOccupation.Value = m_drvInhabitant["occupation_vchr"].ToString();
                esu.m_txtPhone.Text = m_drvInhabitant["phone_vchr"].ToString();
                esu.m_txtWorkPlace.Text = m_drvInhabitant["workplace_vchr"].ToString();
                esu.m_txtBloodType.Text = m_drvInhabitant["bloodtype"].ToString();
                esu.m_txtBloodType.Value = m_drvInhabitant["bloodtype_vchr"].ToString();
                esu.m_txtMarriageStatus.Text = m_drvInhabitant["marriagestatus"].ToString();
                esu.m_txtMarriageStatus.Value = m_drvInhabitant["marriagestatus_vchr"].ToString();
                esu.m_txtPayment.Text = m_drvInhabitant["payment"].ToString();
                esu.m_txtPayment.Value = m_drvInhabitant["payment_vchr"].ToString();
                // A stored -1 for height or weight is shown as an empty box; any other value,
                // including 0, is shown as stored.
                esu.m_txtStature.Text = m_drvInhabitant["stature_int"].ToString() == "-1" ? "" : m_drvInhabitant["stature_int"].ToString();
                esu.m_txtAvoirdupois.Text = m_drvInhabitant["avoirdupois_int"].ToString() == "-1" ? "" : m_drvInhabitant["avoirdupois_int"].ToString();
                esu.m_txtSocialInsuranceID.Text = m_drvInhabitant["socialinsuranceid_vchr"].ToString();
                esu.m_chkMoveOut.Checked = m_drvInhabitant["moveout_int"].ToString() == "0" ? true : false;
                if (esu.m_chkMoveOut.Checked && m_drvInhabitant["moveoutdate_dat"].ToString() != "")
                    esu.m_dtpMoveOutDate.Text = Convert.ToDateTime(m_drvInhabitant["moveoutdate_dat"].ToString()).ToString("yyyy年MM月dd日");
                // Any value other than "0" checks the death box. Its date is filled only when the
                // box ends up checked and the date column is not empty.
                esu.m_chkDeath.Checked = m_drvInhabitant["death_int"].ToString()=="0"?false:true;
                if (esu.m_chkDeath.Checked && m_drvInhabitant["deathdate_dat"].ToString() != "")
                    esu.m_dtpDeathDate.Text = Convert.ToDateTime(m_drvInhabitant["deathdate_dat"].ToString()).ToString("yyyy年MM月dd日");

                // m_lblSer was set from seriesid_int above, and both detail loads parse it back to
                // get the inhabitant's serial number, so these calls must stay after that
                // assignment.
                m_mthSelectHealthDangerFactor(esu,int.Parse (esu.m_lblSer.Text));
                //烈性传染病
                m_mthSelectIrritability(esu, int.Parse(esu.m_lblSer.Text));
            }
        }

        /// <summary>
        /// 查询烈性传染病信息
        /// </summary>
        /// <param name="p_objInhabitantEdit"></param>
        /// <param name="p_intSeriesid"></param>
        internal void m_mthSelectIrritability(ctlInhabitantHealthRecordsEdit p_objInhabitantEdit, int p_intSeriesid)
        {
            DataTable m_dtbResult = new DataTable();
            // Uses its own new inhabitant data access object, so unlike the risk-factor load it
            // works under either constructor.
            clsDcl_InhabitantHealthRecordsEdit objDoMain = new clsDcl_InhabitantHealthRecordsEdit();

            objDoMain.m_lngSelectIrritability(ref m_dtbResult, p_intSeriesid);
            // With a null table or no rows, the grid keeps whatever data source it already had.
            if (m_dtbResult != null && m_dtbResult.Rows.Count > 0)
            {
                // The id column is a 1-based row number added on the client, so three rows get 1,
                // 2 and 3. The string assigned is converted by the row setter because the column
                // is typed int.
                m_dtbResult.Columns.Add("id", typeof(int));
                for (int i = 0; i < m_dtbResult.Rows.Count; i++)
                {
                    m_dtbResult.Rows[i]["id"] = (i + 1).ToString();
                }
                p_objInhabitantEdit.m_dgvIrritability.DataSource = m_dtbResult;
            }
        }

        /// <summary>
        /// 个人详情
        /// </summary>
        /// <param name="p_objInhabitantEdit"></param>
        /// <param name="p_intSeriesid"></param>
        internal void m_mthSelectHealthDangerFactor(ctlInhabitantHealthRecordsEdit p_objInhabitantEdit, int p_intSeriesid)
        {
            DataTable p_dtbResult = new DataTable();
            DataRow m_drwResult = null;
            // Reads through the objInhabitantHealthRecords field, which only the viewer
            // constructor assigns.
            objInhabitantHealthRecords.m_lngSelectHealthDangerFactor(ref p_dtbResult, p_intSeriesid);
            // Only an exact single row is applied; zero or several rows leave every control on the
            // page untouched.
            if (p_dtbResult != null && p_dtbResult.Rows.Count == 1)
            {
                m_drwResult = p_dtbResult.Rows[0];

                int p_intSmokeStatus = 0;
                // Only the codes 1, 2 and 3 are acted on. Text that does not parse, or any other
                // number, skips the whole smoking block, and each branch checks one radio button
                // and enables just the controls that belong to it.
                if (Int32.TryParse(m_drwResult["smokestatus_vchr"].ToString(), out p_intSmokeStatus))
                {//吸烟
                    if (p_intSmokeStatus == 1)
                    {
                        p_objInhabitantEdit.m_radSmokeYes.Checked = true;
                        p_objInhabitantEdit.m_radSmokeYes.Enabled = true;
                        // The stored start year gets the 年 suffix so the text matches the
                        // year-only format the picker shows.
                        p_objInhabitantEdit.m_dtpSmokeStart.Text = m_drwResult["smokestart_int"].ToString() + "年";
                        p_objInhabitantEdit.m_dtpSmokeStart.Enabled = true;
                        p_objInhabitantEdit.m_txtSmokeEveryDay.Text = m_drwResult["smokeeveryday_int"].ToString();
                        p_objInhabitantEdit.m_txtSmokeEveryDay.Enabled = true;
                    }
                    else if (p_intSmokeStatus == 2)
                    {//不吸烟
                        p_objInhabitantEdit.m_radSmokeNo.Checked = true;
                        // For code 2 the family-smoking radios inside panel7 are enabled.
                        // familysmoke_int values 1 and 2 pick yes or no, and any other value
                        // leaves both radios as they were.
                        p_objInhabitantEdit.panel7.Enabled = true;
                        if (m_drwResult["familysmoke_int"].ToString() == "1")
                        {
                            p_objInhabitantEdit.m_radFamilySmokeYes.Checked = true;
                        }
                        else if (m_drwResult["familysmoke_int"].ToString() == "2")
                        {
                            p_objInhabitantEdit.m_radFamilySmokeNo.Checked = true;
                        }
                    }
                    else if (p_intSmokeStatus == 3)
                    {//已戒烟
                        p_objInhabitantEdit.m_radSmokeKick.Checked = true;
                        p_objInhabitantEdit.m_txtSmokeTime.Enabled = true;
                        p_objInhabitantEdit.m_txtSmokeTime.Text = m_drwResult["notsmoketime_vchr"].ToString();
                    }
                }
                int p_intDrikneStatus = 0;
                // Drinking follows the same 1/2/3 scheme with its own controls. For code 2,
                // isdrink_int values 1 and 2 drive the m_radTeaYes and m_radTeaNo radios inside
                // panel6.
                if (Int32.TryParse(m_drwResult["drinkstatus_vchr"].ToString(), out p_intDrikneStatus))
                {//喝酒
                    if (p_intDrikneStatus == 1)
                    {
                        p_objInhabitantEdit.m_radDrinkYes.Checked = true;
                        p_objInhabitantEdit.m_dtpDrinkStart.Text = m_drwResult["drinkstart_int"].ToString() + "年";
                        p_objInhabitantEdit.m_dtpDrinkStart.Enabled = true;
                        p_objInhabitantEdit.m_txtDrinkEveryDay.Text = m_drwResult["drinkeveryday_int"].ToString();
                        p_objInhabitantEdit.m_txtDrinkEveryDay.Enabled = true;
                    }
                    else if (p_intDrikneStatus == 2)
                    {
                        p_objInhabitantEdit.m_radDrinkNo.Checked = true;
                        p_objInhabitantEdit.panel6.Enabled = true;
                        if (m_drwResult["isdrink_int"].ToString() == "1")
                        {
                            p_objInhabitantEdit.m_radTeaYes.Checked = true;
                        }
                        else if (m_drwResult["isdrink_int"].ToString() == "2")
                        {
                            p_objInhabitantEdit.m_radTeaNo.Checked = true;
                        }
                    }
                    else if (p_intDrikneStatus == 3)
                    {//已戒酒
                        p_objInhabitantEdit.m_radDrinkKick.Checked = true;
                        p_objInhabitantEdit.m_radDrinkKick.Enabled = true;
                        p_objInhabitantEdit.m_txtDrinkTime.Enabled = true;
                        p_objInhabitantEdit.m_txtDrinkTime.Text = m_drwResult["notdrink_vchr"].ToString();
                    }
                }

                // From here on every field is applied regardless of the smoking and drinking
                // codes.
                p_objInhabitantEdit.m_txtDependMedicine.Text = m_drwResult["medicinerelystatus"].ToString();/*是否有药物依赖  */
                p_objInhabitantEdit.m_txtDependMedicine.Value = m_drwResult["medicinerelystatus_vchr"].ToString();
                p_objInhabitantEdit.m_txtLivingCondition.Text = m_drwResult["inhabitancystatus"].ToString();/* 生活条件 */
                p_objInhabitantEdit.m_txtLivingCondition.Value = m_drwResult["inhabitancystatus_vchr"].ToString();
                p_objInhabitantEdit.m_txtEatCustom.Text = m_drwResult["eatinghabit"].ToString();/*饮食习惯  */
                p_objInhabitantEdit.m_txtEatCustom.Value = m_drwResult["eatinghabit_vchr"].ToString();
                p_objInhabitantEdit.m_txtMainFood.Text = m_drwResult["mainfood"].ToString();/* 主食习惯 */
                p_objInhabitantEdit.m_txtMainFood.Value = m_drwResult["mainfood_vchr"].ToString();
                p_objInhabitantEdit.m_txtEverydayFruit.Text = m_drwResult["fruiteamountveryday"].ToString();/*每日摄入水果量  */
                p_objInhabitantEdit.m_txtEverydayFruit.Value = m_drwResult["fruiteamountveryday_vchr"].ToString();
                p_objInhabitantEdit.m_txtExerciseFashion.Text = m_drwResult["exercisemode"].ToString();/*锻炼方式   */
                p_objInhabitantEdit.m_txtExerciseFashion.Value = m_drwResult["exercisemode_vchr"].ToString();
                p_objInhabitantEdit.m_txtFrequency.Text = m_drwResult["exercisedegree"].ToString();/*次数  */
                p_objInhabitantEdit.m_txtFrequency.Value = m_drwResult["exercisedegree_vchr"].ToString();
                p_objInhabitantEdit.m_txtEveryTimeExerciseTime.Text = m_drwResult["exercisetime"].ToString();/*每次锻炼时间*/
                p_objInhabitantEdit.m_txtEveryTimeExerciseTime.Value = m_drwResult["exercisetime_vchr"].ToString();

                // The daily smoking and drinking amounts are written again without any status
                // check, so these boxes show the stored values even when the branches above left
                // them disabled.
                p_objInhabitantEdit.m_txtSmokeEveryDay.Text = m_drwResult["smokeeveryday_int"].ToString();
                p_objInhabitantEdit.m_txtDrinkEveryDay.Text = m_drwResult["drinkeveryday_int"].ToString();
                // The check boxes from here on follow one rule: only the string "1" checks the
                // box, while "0", empty or DBNull clears it, so loading also resets any box ticked
                // earlier.
                p_objInhabitantEdit.m_chkExercise.Checked = (m_drwResult["isexercise_vchr"].ToString() == "1") ? true : false;/* 是否经常锻炼 */
                p_objInhabitantEdit.m_txtPreventInoculation.Text = m_drwResult["defend_vchr"].ToString(); /*  预防接种*/
                /*家族健康状况*/
                p_objInhabitantEdit.m_chkFatherHighBlood.Checked = (m_drwResult["highbloodpressurefather_int"].ToString() == "1") ? true : false;/*高血压*/
                p_objInhabitantEdit.m_chkMotherHighBlood.Checked = (m_drwResult["highbloodpressuremother_int"].ToString() == "1") ? true : false;
                p_objInhabitantEdit.m_chkBrotherHighBlood.Checked = (m_drwResult["highbloodpressurebrother_int"].ToString() == "1") ? true : false;/*兄弟姐妹*/
                p_objInhabitantEdit.m_chkMateHigh.Checked = (m_drwResult["highbloodpressuremate_int"].ToString() == "1") ? true : false;/*配偶*/
                p_objInhabitantEdit.m_chkIssueHigh.Checked = (m_drwResult["highbloodpressureissue_int"].ToString() == "1") ? true : false;/*子女*/
                p_objInhabitantEdit.m_chkFatherHeart.Checked = (m_drwResult["heartdiseasefather_int"].ToString() == "1") ? true : false;/*心脏病*/
                p_objInhabitantEdit.m_chkMotherHeart.Checked = (m_drwResult["heartdiseasemother_int"].ToString() == "1") ? true : false;
                p_objInhabitantEdit.m_chkBrotherHeart.Checked = (m_drwResult["heartdiseasebrother_int"].ToString() == "1") ? true : false;/*兄弟姐妹*/
                p_objInhabitantEdit.m_chkMateHeart.Checked = (m_drwResult["heartdiseasemate_int"].ToString() == "1") ? true : false;/*配偶*/
                p_objInhabitantEdit.m_chkIssueHeart.Checked = (m_drwResult["heartdiseaseissue_int"].ToString() == "1") ? true : false;/*子女*/
                p_objInhabitantEdit.m_chkFatherKnub.Checked = (m_drwResult["knubfather_int"].ToString() == "1") ? true : false;/*脑卒中*/
                p_objInhabitantEdit.m_chkMotherKnub.Checked = (m_drwResult["knubmother_int"].ToString() == "1") ? true : false;
                p_objInhabitantEdit.m_chkBrotherKnub.Checked = (m_drwResult["knubbrother_int"].ToString() == "1") ? true : false;/*兄弟姐妹*/
                p_objInhabitantEdit.m_chkMateKnub.Checked = (m_drwResult["knubmate_int"].ToString() == "1") ? true : false;/*配偶*/
                p_objInhabitantEdit.m_chkIssueKnub.Checked = (m_drwResult["knubissue_int"].ToString() == "1") ? true : false;/*子女*/
                p_objInhabitantEdit.m_chkFatherDiabetes.Checked = (m_drwResult["diabetesfather_int"].ToString() == "1") ? true : false;/*糖尿病*/
                p_objInhabitantEdit.m_chkMotherDiabetes.Checked = (m_drwResult["diabetesmother_int"].ToString() == "1") ? true : false;
                p_objInhabitantEdit.m_chkBrotherDiabetes.Checked = (m_drwResult["diabetesbrother_int"].ToString() == "1") ? true : false;/*兄弟姐妹*/
                p_objInhabitantEdit.m_chkMateDiabetes.Checked = (m_drwResult["diabetesmate_int"].ToString() == "1") ? true : false;/*配偶*/
                p_objInhabitantEdit.m_chkIssueDiabetes.Checked = (m_drwResult["diabetesissue_int"].ToString() == "1") ? true : false;/*子女*/
                p_objInhabitantEdit.m_chkFatherPhthisic.Checked = (m_drwResult["phthisicfather_int"].ToString() == "1") ? true : false;/*肺气肿*/
                p_objInhabitantEdit.m_chkMotherPhthisic.Checked = (m_drwResult["phthisicmother_int"].ToString() == "1") ? true : false;
                p_objInhabitantEdit.m_chkBrotherPhthisic.Checked = (m_drwResult["phthisicbrother_int"].ToString() == "1") ? true : false;/*兄弟姐妹*/
                p_objInhabitantEdit.m_chkMatePhthisic.Checked = (m_drwResult["phthisicmate_int"].ToString() == "1") ? true : false;/*配偶*/
                p_objInhabitantEdit.m_chkIssuePhthisic.Checked = (m_drwResult["phthisicissue_int"].ToString() == "1") ? true : false;/*子女*/
                p_objInhabitantEdit.m_chkFatherLunacy.Checked = (m_drwResult["lunacyfather_int"].ToString() == "1") ? true : false;/*精神疾病*/
                p_objInhabitantEdit.m_chkMotherLunacy.Checked = (m_drwResult["lunacymother_int"].ToString() == "1") ? true : false;
                p_objInhabitantEdit.m_chkBrotherLunacy.Checked = (m_drwResult["lunacybrother_int"].ToString() == "1") ? true : false;/*兄弟姐妹*/
                p_objInhabitantEdit.m_chkMateLunacy.Checked = (m_drwResult["lunacymate_int"].ToString() == "1") ? true : false;/*配偶*/
                p_objInhabitantEdit.m_chkIssueLunacy.Checked = (m_drwResult["lunacyissue_int"].ToString() == "1") ? true : false;/*子女*/
                p_objInhabitantEdit.m_chkFatherHepatitis.Checked = (m_drwResult["hepatitisfather_int"].ToString() == "1") ? true : false;/*肝炎*/
                p_objInhabitantEdit.m_chkMotherHepatitis.Checked = (m_drwResult["hepatitismother_int"].ToString() == "1") ? true : false;
                p_objInhabitantEdit.m_chkBrotherHepatitis.Checked = (m_drwResult["hepatitisbrother_int"].ToString() == "1") ? true : false;/*兄弟姐妹*/
                p_objInhabitantEdit.m_chkMateHepatitis.Checked = (m_drwResult["hepatitismate_int"].ToString() == "1") ? true : false;/*配偶*/
                p_objInhabitantEdit.m_chkIssueHepatitis.Checked = (m_drwResult["hepatitisissue_int"].ToString() == "1") ? true : false;/*子女*/

                /*烈性传染病*/
                p_objInhabitantEdit.m_chkFatherCatface.Checked = (m_drwResult["catfacefather_int"].ToString() == "1") ? true : false;/*肺结核*/
                p_objInhabitantEdit.m_chkMotherCatface.Checked = (m_drwResult["catfacemother_int"].ToString() == "1") ? true : false;
                p_objInhabitantEdit.m_chkBrotherCatface.Checked = (m_drwResult["catfacebrother_int"].ToString() == "1") ? true : false;/*兄弟姐妹*/
                p_objInhabitantEdit.m_chkMateCatface.Checked = (m_drwResult["catfacemate_int"].ToString() == "1") ? true : false;/*配偶*/
                p_objInhabitantEdit.m_chkIssueCatface.Checked = (m_drwResult["catfaceissue_int"].ToString() == "1") ? true : false;/*子女*/
                p_objInhabitantEdit.m_chkFatherIrritability.Checked = (m_drwResult["irritabilityfather_int"].ToString() == "1") ? true : false;/*性病*/
                p_objInhabitantEdit.m_chkMotherIrritability.Checked = (m_drwResult["irritabilitymother_int"].ToString() == "1") ? true : false;
                p_objInhabitantEdit.m_chkBrotherIrritability.Checked = (m_drwResult["irritabilitybrother_int"].ToString() == "1") ? true : false;/*兄弟姐妹*/
                p_objInhabitantEdit.m_chkMateIrritability.Checked = (m_drwResult["irritabilitymate_int"].ToString() == "1") ? true : false;/*配偶*/
                p_objInhabitantEdit.m_chkIssueIrritability.Checked = (m_drwResult["irritabilityissue_int"].ToString() == "1") ? true : false;/*子女*/
                p_objInhabitantEdit.m_chkFatherCerebral.Checked = (m_drwResult["cerebralfather_int"].ToString() == "1") ? true : false;/*艾滋病*/
                p_objInhabitantEdit.m_chkMotherCerebral.Checked = (m_drwResult["cerebralmother_int"].ToString() == "1") ? true : false;
                p_objInhabitantEdit.m_chkBrotherCerebral.Checked = (m_drwResult["cerebralbrother_int"].ToString() == "1") ? true : false;/*兄弟姐妹*/
                p_objInhabitantEdit.m_chkMateCerebral.Checked = (m_drwResult["cerebralmate_int"].ToString() == "1") ? true : false;/*配偶*/
                p_objInhabitantEdit.m_chkIssueCerebral.Checked = (m_drwResult["cerebralissue_int"].ToString() == "1") ? true : false;/*子女*/

                /*既往史*/
                p_objInhabitantEdit.m_chkHighBlood.Checked = (m_drwResult["highbloodpressdiag_int"].ToString() == "1") ? true : false;/*高血压*/
                p_objInhabitantEdit.m_dtpHighBloodYear.Text = m_drwResult["highbloodpressdiagyear_int"].ToString() + "年";
                // Column names here mix case, as in Heartdiseasediag_Int. DataRow lookup by name
                // falls back to a case-insensitive match, so these resolve as long as the table
                // has no two columns that differ only by case.
                p_objInhabitantEdit.m_chkHeartDisease.Checked = (m_drwResult["Heartdiseasediag_Int"].ToString() == "1") ? true : false;/*心脏病*/
                p_objInhabitantEdit.m_dtpHeartDiseaseYear.Text = m_drwResult["heartdiseasediagyear_int"].ToString() + "年";
                p_objInhabitantEdit.m_chkHighBloodFat.Checked = (m_drwResult["Highbloodfatdiag_Int"].ToString() == "1") ? true : false;/*高血脂*/
                p_objInhabitantEdit.m_dtpHighBloodFatYear.Text = m_drwResult["highbloodfatdiagyear_int"].ToString() + "年";
                p_objInhabitantEdit.m_chkKnub.Checked = (m_drwResult["Knubdiag_Int"].ToString() == "1") ? true : false;/*脑卒中*/
                p_objInhabitantEdit.m_dtpKnubYear.Text = m_drwResult["knubdiagyear_int"].ToString() + "年";
                p_objInhabitantEdit.m_chkCerebral.Checked = (m_drwResult["Cerebraldiag_Int"].ToString() == "1") ? true : false;/*脑血管病*/
                p_objInhabitantEdit.m_dtpCerebralYear.Text = m_drwResult["cerebraldiagyear_int"].ToString() + "年";
                p_objInhabitantEdit.m_chkDiabetes.Checked = (m_drwResult["Diabetesdiag_Int"].ToString() == "1") ? true : false;/*糖尿病*/
                p_objInhabitantEdit.m_dtpDiabetesYear.Text = m_drwResult["diabetesdiagyear_int"].ToString() + "年";
                p_objInhabitantEdit.m_chkLunacy.Checked = (m_drwResult["Lunacydiag_Int"].ToString() == "1") ? true : false;/*精神病*/
                p_objInhabitantEdit.m_dtpLunacyYear.Text = m_drwResult["lunacydiagyear_int"].ToString() + "年";
                p_objInhabitantEdit.m_chkLung.Checked = (m_drwResult["Lungdiag_Int"].ToString() == "1") ? true : false;/*肺部*/
                p_objInhabitantEdit.m_dtpLungYear.Text = m_drwResult["lungdiagyear_int"].ToString() + "年";
                // The other-illness name is copied before its flag; the operation flag further
                // down has no year control.
                p_objInhabitantEdit.m_txtOtherIllName.Text = m_drwResult["Otherillname_Vchr"].ToString();
                p_objInhabitantEdit.m_chkOtherIll.Checked = (m_drwResult["Otherilldiag_Int"].ToString() == "1") ? true : false;/*其他*/
                p_objInhabitantEdit.m_dtpOtherIllYear.Text = m_drwResult["Otherilldiagyear_Int"].ToString() + "年";
                p_objInhabitantEdit.m_chkOperation.Checked =(m_drwResult["Operation_Int"].ToString() == "1") ? true : false;/*手术*/

                // Free-text family history is copied as stored and shows empty when the column is
                // null.
                p_objInhabitantEdit.m_txtOtherFamily.Text = m_drwResult["otherfamilyill_vchr"].ToString();/*家庭遗传病史*/
            }
        }

        /// <summary>
        /// 查找个人信息里主健康状况里的数据绑定到详情的datagridview里
        /// </summary>
        /// <param name="p_dtbMainHealth">查询到的数据</param>
        /// <param name="p_lngSer">住户序号</param>
        internal void m_mthSelectMainHealthAtFamily(ref DataTable p_dtbMainHealth,long p_lngSer)
        {
            // Works under either constructor because it creates its own inhabitant data access
            // object. p_dtbMainHealth is passed by ref, so whatever table the domain call fills or
            // replaces reaches the caller.
            clsDcl_InhabitantHealthRecordsEdit objDomain = new clsDcl_InhabitantHealthRecordsEdit();
            objDomain.m_lngSelectMainHealth(ref p_dtbMainHealth, p_lngSer);
        }
    }

    
}
