/*
 * Moves one resident's health record between the edit form and the data layer. Save and delete
 * read controls on m_objViewer, pack the values into value objects, pass them to m_objDomain in
 * one call, report the result in a message box and reload the grids. The health-history grids are
 * bound to DataTables. Rows entered before the resident exists stay local with a blank id_int and
 * are sent later by the full save. m_lblSer holds the series id and the member file code box holds
 * the file code, and together they decide whether a grid edit goes to the database or only to the
 * local table.
 */
using System;
using System.Data;
using jalmeDor;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Every value is read from the viewer's controls at the moment a method runs, and the class
    /// keeps almost no state of its own. Call order therefore matters only through the form:
    /// m_lblSer, the per-grid id and flag labels, and the tables bound to the grids.
    /// </summary>
    public class clsCtl_InhabitantHealthRecordsEdit
    {
        /// <summary>
        /// Both constructors create this object and nothing replaces it later, so it is never null
        /// once an instance exists. Every read and write of stored data goes through it.
        /// </summary>
        private clsDcl_InhabitantHealthRecordsEdit m_objDomain = null;
        /// <summary>
        /// This stays null when the parameterless constructor was used. In that case only the
        /// dictionary getters, which use m_objDomain alone, can run. Any method that reads a
        /// control or rebinds a grid throws a NullReferenceException.
        /// </summary>
        private ctlInhabitantHealthRecordsEdit m_objViewer = null;

        /// <summary>
        /// This is assigned in only one place: the save path, when the irritability grid had no
        /// bound rows and its rows were copied into a new table. m_mthDeleteIrritability indexes
        /// into it, so such a save must have run first.
        /// </summary>
        private DataTable dtbIrritabilityTable = null;           // 易激惹性药物使用情况
        /// <summary>
        /// Each m_mthAddMainHealth call takes this from the main-health grid's DataSource, or
        /// builds it with that grid's columns when the source is null. No other method reads it.
        /// </summary>
        private DataTable dtbMainHealthQuestion = null;
        /// <summary>
        /// This plays the same role for the past-medicine grid and is reassigned on every
        /// m_mthAddLastMedicine call.
        /// </summary>
        private DataTable dtbLastMedicine = null;
        /// <summary>
        /// This plays the same role for the temporary-health grid and is reassigned on every
        /// m_mthAddTemporaryHealthy call.
        /// </summary>
        private DataTable dtbTemporaryHealthy = null;//最近暂时健康问题
        /// <summary>
        /// This plays the same role for the health-description grid and is reassigned on every
        /// m_mthAddHealthDescription call.
        /// </summary>
        private DataTable dtbHealthDescription = null;//健康问题描述


        /// <summary>
        /// This constructor leaves m_objViewer null, so it only suits callers that want the lookup
        /// tables for drop-down lists.
        /// </summary>
        public clsCtl_InhabitantHealthRecordsEdit()
        {
            m_objDomain = new clsDcl_InhabitantHealthRecordsEdit();
        }
        //构造函数初始化
        public clsCtl_InhabitantHealthRecordsEdit(ctlInhabitantHealthRecordsEdit p_objInhabitantRecord)
        {
            m_objDomain = new clsDcl_InhabitantHealthRecordsEdit();
            // The form is kept by reference. Grid rebinding done by this controller therefore
            // appears on that same form at once.
            m_objViewer = p_objInhabitantRecord;
        }
        //初始绑定数据
       /// <summary>
       /// 从基础字典表获取下拉列表中的元素
       /// </summary>
       /// <param name="p_dtResult"></param>
        internal void m_mthGetBaseDictInfo(out DataTable p_dtResult)
        {
            p_dtResult = null;
            // A result code of zero or less, or a null table, counts as failure and raises the
            // error box. p_dtResult is still returned as the data layer left it, so the caller
            // must handle a null table itself.
            long lngRes = m_objDomain.m_lngGetBaseDictInfo(out p_dtResult);
            if (lngRes <= 0 || p_dtResult == null)
            {
                MessageBox.Show ("从基础字典表获取各项设置数据出错","居民健康档案",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        internal void m_mthGetRegisteredResidence(out DataTable p_dtbSource)
        {
            // Here and in the other dictionary getters, the result code is discarded and no
            // message is shown. The out table is whatever m_objDomain assigned, possibly null or
            // empty, and the caller binds it unchecked.
            long lngRes = m_objDomain.m_lngGetRegisteredResidence(out p_dtbSource);
        }
        internal void m_mthGetOccupation(out System.Data.DataTable p_dtbSource)
        {
            long lngRes = m_objDomain.m_lngGetOccupation(out p_dtbSource);
        }
        internal void m_mthGetPayment(out System.Data.DataTable p_dtbSource)
        {
            long lngRes = m_objDomain.m_lngGetPayment(out p_dtbSource);
        }
        internal void m_mthGetNation(out System.Data.DataTable p_dtbSource)
        {
            long lngRes = m_objDomain.m_lngGetNation(out p_dtbSource);
        }
        internal void m_mthGetCulture(out System.Data.DataTable p_dtbSource)
        {
            long lngRes = m_objDomain.m_lngGetCulture(out p_dtbSource);
        }
        internal void m_mthGetMarriageStatus(out System.Data.DataTable p_dtbSource)
        {
            long lngRes = m_objDomain.m_lngGetMarriageStatus(out p_dtbSource);
        }
        internal void m_mthGetIrritability(out System.Data.DataTable p_dtbSource)
        {
            long lngRes = m_objDomain.m_lngGetIrritability(out p_dtbSource);
        }
        internal void m_mthGetInvestigator(out System.Data.DataTable p_dtbSource)
        {
            long lngRes = m_objDomain.m_lngGetInvestigator(out p_dtbSource);
        }
        internal void m_mthGetRealation(out System.Data.DataTable p_dtbSource)
        {
            long lngRes = m_objDomain.m_lngGetRealation(out p_dtbSource);
        }
        internal void m_mthGetBloodType(out System.Data.DataTable p_dtbSource)
        {
            long lngRes = m_objDomain.m_lngGetBloodTyp(out p_dtbSource);
        }
        internal void m_mthGetSex(out System.Data.DataTable p_dtbSource)
        {
            long lngRes = m_objDomain.m_lngGetSex(out p_dtbSource);
        }
        internal void m_mthGetProvince(out System.Data.DataTable p_dtbSource)
        {
            long lngRes = m_objDomain.m_lngGetProvince(out p_dtbSource);
        }
        /// <summary>
        /// City, country, street and committee lookups each take the id of the item picked one
        /// level up. The form must fill them in order: province first, then each child list after
        /// its parent has been chosen.
        /// </summary>
        internal void m_mthGetCity(int p_intParentID, out System.Data.DataTable p_dtbSource)
        {
            long lngRes = m_objDomain.m_lngGetCity(p_intParentID, out p_dtbSource);
            
        }
        internal void m_mthGetCountry(int p_intParentID, out System.Data.DataTable p_dtbSource)
        {
            long lngRes = m_objDomain.m_lngGetCountry(p_intParentID, out p_dtbSource);
        }

        //取得街道信息
        internal void m_lngGetStreet(int p_intParentID, out System.Data.DataTable p_dtbDistrict)
        {
            // The method returns void despite the m_lng prefix. The street list reaches the caller
            // only through p_dtbDistrict and is keyed by the parent id chosen at the level above.
            long lngRes = m_objDomain.m_lngGetStreet(p_intParentID, out p_dtbDistrict);
        }

        //取得居委会信息
        internal void m_lngGetCommittee(int p_intParentID, out System.Data.DataTable p_dtbDistrict)
        {
            // Committees are the last level of the address chain and are looked up by the chosen
            // street's id.
            long lngRes = m_objDomain.m_lngGetCommittee(p_intParentID, out p_dtbDistrict);
        }

        internal void m_mthDeleteIrritability(int p_intIndex)
        {
                // Delete marks a stored row as Deleted, so it keeps its index until the table's
                // changes are accepted. A row that was added and never accepted is dropped at
                // once, which shifts every later index down by one. p_intIndex counts rows in
                // dtbIrritabilityTable, which must already be set.
                dtbIrritabilityTable.Rows[p_intIndex].Delete();
        }

        internal void m_mthDeleteIrritabilityFromBase(int p_intIndex)
        {
             // A key-only value object is built from the chosen grid row. The series id and row id
             // come from the cells named seriesid_int211 and id_int11. A blank or non-numeric cell
             // makes the parse throw before anything is deleted.
             cls_CS_Irritability_VO	objIrritability = new cls_CS_Irritability_VO();
             objIrritability.m_lngSERIESID_INT2 = long.Parse(m_objViewer.m_dgvIrritability.Rows[p_intIndex].Cells["seriesid_int211"].Value.ToString());
              objIrritability.m_intID_INT = int.Parse(m_objViewer.m_dgvIrritability.Rows[p_intIndex].Cells["id_int11"].Value.ToString());
              // The data layer's result is ignored and the grid is not refreshed here. The caller
              // has to remove or reload the row itself to keep the view in step with the database.
              m_objDomain.m_lngDeleteIrritability(objIrritability);
        }
        /// <summary>
        /// 保存居民档案页面的数据
        /// </summary>
        internal void m_mthSaveInhabitantRecords()
        {
            //定义相关业务变量
            long lngRes = 0;
            // Every main-record value is collected from the form with no checks up front. The
            // first control whose text cannot be converted throws, and the save stops before
            // m_objDomain is ever called.
            clsInhabitantRecords_VO objInhabitantRecords = new clsInhabitantRecords_VO();
            string strSer = m_objViewer.m_lblSer.Text;
            long lngSer;
            // A blank or non-numeric label, as on a resident not yet saved, leaves the series id
            // unset. After a successful save the id from the returned object is written to the
            // label, so the next save carries it.
            if (long.TryParse(strSer, out lngSer))
            {
                objInhabitantRecords.m_lngSERIESID = lngSer;
            }
            // File codes and names are copied exactly as typed. Save does not trim the member file
            // code, while delete does.
            objInhabitantRecords.m_strMEMBERFILECODEID = m_objViewer.m_txtMemberFileCode.Text; //居民档案号
            objInhabitantRecords.m_strFAMILYRECORDID = m_objViewer.m_txtFamilyFileCode.Text; // 家庭档案号
            objInhabitantRecords.m_strDEFINERECORDNO = m_objViewer.m_txtUserDefineCode.Text; // 自定义编号
            objInhabitantRecords.m_strCARDID = m_objViewer.m_txtCardID.Text; //医疗卡号
            objInhabitantRecords.m_strMEMBERNAME = m_objViewer.m_txtName.Text;     //姓名
            // Throughout the record, lookup boxes contribute their Value and plain text boxes
            // contribute their Text. A lookup with nothing chosen passes on whatever its Value
            // holds.
            objInhabitantRecords.m_strRELATIONHOUSEHOLDER = m_objViewer.m_txtRelationHouseHolder.Value; //与户主关系
            objInhabitantRecords.m_strFATHER = m_objViewer.m_txtFather.Text;
            objInhabitantRecords.m_strMOTHER = m_objViewer.m_txtMother.Text;
            objInhabitantRecords.m_strINVESTIGATOR = m_objViewer.m_txtInvestigator.Value; //调查员
            // The investigation date is parsed straight from the control's text. Unlike birthday
            // and the move-out and death dates, it has no fallback for a blank date box.
            objInhabitantRecords.m_datINVESTIGATORDATE = Convert.ToDateTime(m_objViewer .m_dtpInvestigatorDate .Text);//调查时间
            // The five address levels are stored as integer ids taken from the lookup boxes'
            // values. A value that is not a whole number makes the conversion throw and stops the
            // save.
            objInhabitantRecords.m_intPROVINCE = Convert.ToInt32 (m_objViewer.m_txtProvince.Value); 
            objInhabitantRecords.m_intCITY = Convert.ToInt32(m_objViewer.m_txtCity.Value);
            objInhabitantRecords.m_intCOUNTRY = Convert.ToInt32(m_objViewer.m_txtContry.Value);
            objInhabitantRecords.m_intSTREET = Convert.ToInt32(m_objViewer.m_txtStreet.Value);
            objInhabitantRecords.m_intCOMMITTEE = Convert.ToInt32(m_objViewer.m_txtCommittee.Value);
            objInhabitantRecords.m_strPlace  = m_objViewer.m_txtPlace.Text;//户籍地
            // When the date box has no digits filled in it shows exactly the mask text compared
            // here. That case stores 1 January 1900 instead of failing to parse; any other text is
            // parsed as entered.
            objInhabitantRecords.m_datBIRTHDAY = m_objViewer.m_dtpBirthdayDate.Text == "    年  月  日" ? Convert.ToDateTime("1900年01月01日") : Convert.ToDateTime(m_objViewer.m_dtpBirthdayDate.Text);//出生日期
            // Age is mandatory in practice: an empty or non-numeric age box makes int.Parse throw.
            objInhabitantRecords.m_intAge = int.Parse(m_objViewer.m_txtAge.Text);//年龄
            objInhabitantRecords.m_strSex = m_objViewer.m_txtSex.Value;//性别
            objInhabitantRecords.m_strREGISTEREDRESIDENCE = m_objViewer.m_txtRegisteredResidence.Value;//户籍
            objInhabitantRecords.m_strNATION = m_objViewer.m_txtNation.Value; //民族
            objInhabitantRecords.m_strCULTUREM = m_objViewer.m_txtCulture.Value;  //文化程度
            objInhabitantRecords.m_strOCCUPATION = m_objViewer.m_txtOccupation.Value;  //职业
            objInhabitantRecords.m_strPHONE = m_objViewer.m_txtPhone.Text;    //电话号码
            objInhabitantRecords.m_strWORKPLACE = m_objViewer.m_txtWorkPlace.Text;//工作单位
            objInhabitantRecords.m_strBLOODTYPE = m_objViewer.m_txtBloodType.Value;//血型

            objInhabitantRecords.m_strTMARRIAGESTATUS = m_objViewer.m_txtMarriageStatus.Value;
            objInhabitantRecords.m_strPAYMENTE = m_objViewer.m_txtPayment.Value;//医疗付款
            objInhabitantRecords.m_strNative = m_objViewer.m_txtListNative.Text;	//户口地
            objInhabitantRecords.m_strBirthAddress = m_objViewer.m_txtListBirthAddress.Text; //现住地
            objInhabitantRecords.m_strMobilePhone = m_objViewer.m_txtMobilePhone.Text; //移动手机号
            objInhabitantRecords.m_strE_mail = m_objViewer.m_txtE_mail.Text;	//E-Mail
            // Height, weight and health status store -1 when their box is empty. Other non-numeric
            // text still throws; for example, "170cm" in the height box aborts the save.
            objInhabitantRecords.m_intSTATURE = m_objViewer.m_txtStature.Text == "" ? -1 : Convert.ToInt32(m_objViewer.m_txtStature.Text);//身高
            objInhabitantRecords.m_intAVOIRDUPOIS = m_objViewer.m_txtAvoirdupois.Text == "" ? -1 : Convert.ToInt32(m_objViewer.m_txtAvoirdupois.Text);//体重
            objInhabitantRecords.m_intHEALTHSTATUS = m_objViewer.m_txtHealthStatus.Text == "" ? -1 : Convert.ToSingle(m_objViewer.m_txtHealthStatus.Text);//健康状况

            objInhabitantRecords.m_strSOCIALINSURANCEID = m_objViewer.m_txtSocialInsuranceID.Text; //医疗保险号
            // Check boxes become 1 or 0. The move-out and death dates below are read whether or
            // not the matching box is ticked, using the same 1900 fallback when the date is blank.
            objInhabitantRecords.m_intMOVEOUT = m_objViewer.m_chkMoveOut.Checked ? 1 : 0;//是否已经迁出
            objInhabitantRecords.m_datMOVEOUTDAT = m_objViewer.m_dtpMoveOutDate.Text == "    年  月  日" ? Convert.ToDateTime("1900年01月01日") : Convert.ToDateTime(m_objViewer.m_dtpMoveOutDate.Text);//迁出时间
            objInhabitantRecords.m_intDEATH = m_objViewer.m_chkDeath.Checked ? 1 : 0;//是否死亡？
            objInhabitantRecords.m_datDEATHDATE = m_objViewer.m_dtpDeathDate.Text == "    年  月  日" ? Convert.ToDateTime("1900年01月01日") : Convert.ToDateTime(m_objViewer.m_dtpDeathDate.Text);//死亡时间
            // Formatting the current time to whole seconds and parsing it back drops the fraction
            // of a second. The creation time therefore has one-second precision.
            objInhabitantRecords.m_datCREATEDATE = Convert.ToDateTime(DateTime.Now.ToString("yyyy年MM月dd日 HH:mm:ss"));



            // For risk factors, each smoking and drinking radio group writes a status of "1", "2"
            // or "3" for yes, no and quit. If no button in a group is checked, that status and all
            // its detail fields stay unset.
            cls_CS_HealthDangerFactor_VO objHealthDangerFactor = new cls_CS_HealthDangerFactor_VO();
            if ( m_objViewer.m_radSmokeYes.Checked)
            {
                objHealthDangerFactor.m_strSMOKESTATUS_VCHR = "1";            //吸烟情况
                // The start year is the first four characters of the date text; for example, text
                // beginning "2001" gives 2001. Text shorter than four characters, or not starting
                // with four digits, throws.
                objHealthDangerFactor.m_intSMOKESTART_INT = int.Parse ( m_objViewer.m_dtpSmokeStart.Text.Substring (0,4));//吸烟开始年份
                
                string strValue = m_objViewer.m_txtSmokeEveryDay.Text;

                int intValue;
                // A daily count that is not a whole number is skipped rather than failing the
                // save, and the count field stays unset.
                if (int.TryParse(strValue, out intValue))
                {
                    objHealthDangerFactor.m_intSMOKEEVERYDAY_INT = intValue;		          //吸烟根数
                    intValue = 0;
                }
            }
            else if ( m_objViewer.m_radSmokeNo.Checked)
            {
                objHealthDangerFactor.m_strSMOKESTATUS_VCHR = "2";
                // Family smoking is recorded only for non-smokers: 1 for yes, 2 for no, and 0 when
                // neither button is chosen.
                if (m_objViewer.m_radFamilySmokeYes.Checked)
                {
                    objHealthDangerFactor.m_intFAMILYSMOKE_INT = 1;//与家人同吸情况   //家庭是否吸烟
                }
                if (m_objViewer.m_radFamilySmokeNo.Checked)
                {
                    objHealthDangerFactor.m_intFAMILYSMOKE_INT = 2;           
                }
                if (!m_objViewer.m_radFamilySmokeNo.Checked &&!m_objViewer.m_radFamilySmokeYes.Checked)
                {
                    objHealthDangerFactor.m_intFAMILYSMOKE_INT = 0;
                }
                
            }
            else if ( m_objViewer.m_radSmokeKick.Checked)
            {
                objHealthDangerFactor.m_strSMOKESTATUS_VCHR = "3";
                // The quit time is copied as free text and is not parsed as a date, so any wording
                // is accepted.
                objHealthDangerFactor.m_strNOTSMOKETIME_VCHR = m_objViewer.m_txtSmokeTime.Text; //戒烟时间
            }
            if ( m_objViewer.m_radDrinkYes.Checked)
            {
                objHealthDangerFactor.m_strDRINKSTATUS_VCHR = "1";//是否有饮酒习惯
                // The drinking start year follows the same first-four-characters rule as smoking
                // and throws under the same conditions.
                objHealthDangerFactor.m_intDRINKSTART_INT = int.Parse ( m_objViewer.m_dtpDrinkStart.Text.Substring (0,4));//开始年份
                
                string strValue = m_objViewer.m_txtDrinkEveryDay.Text;
                int intValue;
                // As with cigarettes, a daily amount that is not a whole number is left unset
                // instead of throwing.
                if (int.TryParse(strValue, out intValue))
                {
                    objHealthDangerFactor.m_intDRINKEVERYDAY_INT = int.Parse(m_objViewer.m_txtDrinkEveryDay.Text);//每日平均饮酒
                    intValue = 0;
                }  
            }
            else if ( m_objViewer.m_radDrinkNo.Checked)
            {
                objHealthDangerFactor.m_strDRINKSTATUS_VCHR = "2";
                // The tea habit is recorded only for non-drinkers: 1 when the yes button is
                // checked, 2 when the no button is checked.
                if ( m_objViewer.m_radTeaYes.Checked)
                {
                    objHealthDangerFactor.m_intISDRINK_INT = 1;
                }
                else if ( m_objViewer.m_radTeaNo.Checked)
                {
                    objHealthDangerFactor.m_intISDRINK_INT = 2;
                    
                }
                if ( m_objViewer.m_radTeaYes.Checked && m_objViewer.m_radTeaNo.Checked)
                {
                    objHealthDangerFactor.m_intISDRINK_INT = 3;
                }
            }
            else if ( m_objViewer.m_radDrinkKick.Checked)
            {
                objHealthDangerFactor.m_strDRINKSTATUS_VCHR = "3";
                // The quit-drinking time is free text, just like the quit-smoking time.
                objHealthDangerFactor.m_strNOTDRINK_VCHR = m_objViewer.m_txtDrinkTime.Text; //戒酒时间
            }

            // These four fields take the lookup boxes' Value, but the vaccination history is a
            // plain text box and is stored as typed.
            objHealthDangerFactor.m_strMEDICINERELYSTATUS_VCHR = m_objViewer.m_txtDependMedicine.Value; //药物依赖
            objHealthDangerFactor.m_strINHABITANCYSTATUS_VCHR = m_objViewer.m_txtLivingCondition.Value;//生活条件
            objHealthDangerFactor.m_strDEFEND_VCHR = m_objViewer.m_txtPreventInoculation.Text;//预防接种史
            objHealthDangerFactor.m_strEATINGHABIT_VCHR = m_objViewer.m_txtEatCustom.Value;//饮食习惯

            objHealthDangerFactor.m_strMAINFOOD_VCHR = m_objViewer.m_txtMainFood.Value;//主食类型
            objHealthDangerFactor.m_strFRUITEAMOUNTVERYDAY_VCHR = m_objViewer.m_txtEverydayFruit.Value;//每日水果摄入量

            // Exercise is a 1/0 flag. Mode, frequency and duration are stored whether or not the
            // box is ticked.
            objHealthDangerFactor.m_intISEXERCISE_VCHR = m_objViewer.m_chkExercise.Checked ? 1 : 0;//是否有锻炼习惯
            objHealthDangerFactor.m_strEXERCISEMODE_VCHR = m_objViewer.m_txtExerciseFashion.Value; //锻炼方式
            objHealthDangerFactor.m_strEXERCISEDEGREE_VCHR = m_objViewer.m_txtFrequency.Value;//锻炼频率
            objHealthDangerFactor.m_strEXERCISETIME_VCHR = m_objViewer.m_txtEveryTimeExerciseTime.Value;//每次锻炼时间
            
            //家庭疾病史
            if (m_objViewer.m_chkHighBlood.Checked)
            {
                // Each ticked personal diagnosis sets its flag to 1 and its year from the first
                // four characters of the matching date box. An unticked diagnosis leaves both
                // fields unset rather than 0.
                objHealthDangerFactor.m_intHIGHBLOODPRESSDIAG_INT = 1;
                objHealthDangerFactor.m_intHIGHBLOODPRESSDIAGYEAR_INT = int.Parse(m_objViewer.m_dtpHighBloodYear.Text.Substring(0, 4));
            }
            if (m_objViewer.m_chkHeartDisease.Checked)
            {
                objHealthDangerFactor.m_intHEARTDISEASEDIAG_INT = 1;
                objHealthDangerFactor.m_intHEARTDISEASEDIAGYEAR_INT = int.Parse(m_objViewer.m_dtpHeartDiseaseYear.Text.Substring(0, 4));
            }
            if (m_objViewer.m_chkHighBloodFat.Checked)
            {
                objHealthDangerFactor.m_intHIGHBLOODFATDIAG_INT = 1;
                objHealthDangerFactor.m_intHIGHBLOODFATDIAGYEAR_INT = int.Parse(m_objViewer.m_dtpHighBloodFatYear.Text.Substring(0, 4));
            }
            if (m_objViewer.m_chkKnub.Checked)
            {
                objHealthDangerFactor.m_intKNUBDIAG_INT = 1;
                objHealthDangerFactor.m_intKNUBDIAGYEAR_INT = int.Parse(m_objViewer.m_dtpKnubYear.Text.Substring(0, 4));
            }
            if (m_objViewer.m_chkCerebral.Checked)
            {
                objHealthDangerFactor.m_intCEREBRALDIAG_INT = 1;
                objHealthDangerFactor.m_intCEREBRALDIAGYEAR_INT = int.Parse(m_objViewer.m_dtpCerebralYear.Text.Substring(0, 4));
            }
            if (m_objViewer.m_chkDiabetes.Checked)
            {
                objHealthDangerFactor.m_intDIABETESDIAG_INT = 1;
                objHealthDangerFactor.m_intDIABETESDIAGYEAR_INT = int.Parse(m_objViewer.m_dtpDiabetesYear.Text.Substring(0, 4));
            }
            if (m_objViewer.m_chkLunacy.Checked)
            {
                objHealthDangerFactor.m_intLUNACYDIAG_INT = 1;
                objHealthDangerFactor.m_intLUNACYDIAGYEAR_INT = int.Parse(m_objViewer.m_dtpLunacyYear.Text.Substring(0, 4));
            }
            if (m_objViewer.m_chkLung.Checked)
            {
                objHealthDangerFactor.m_intLUNGDIAG_INT = 1;
                objHealthDangerFactor.m_intLUNGDIAGYEAR_INT = int.Parse(m_objViewer.m_dtpLungYear.Text.Substring(0, 4));
            }
            if (m_objViewer.m_chkOtherIll.Checked)
            {
                // Only this diagnosis also copies a name. When the box is unticked, the name box
                // is ignored entirely.
                objHealthDangerFactor.m_strOTHERILLNAME_VCHR = m_objViewer.m_txtOtherIllName.Text;
                objHealthDangerFactor.m_intOTHERILLDIAG_INT = 1;
                objHealthDangerFactor.m_intOTHERILLDIAGYEAR_INT = int.Parse(m_objViewer.m_dtpOtherIllYear.Text.Substring(0, 4));
            }
            if (m_objViewer.m_chkOperation.Checked)
            {
                // Operation history records only the flag, with no year.
                objHealthDangerFactor.m_intOPERATION_INT = 1;
            }
            objHealthDangerFactor.m_strOTHERFAMILYILL_VCHR = m_objViewer.m_txtOtherFamily.Text;//家族其他疾病
            // Family history is a grid of ten illnesses by five relatives: father, mother,
            // brother, mate and issue. Every save writes all fifty fields as 1 or 0, so an
            // unticked box is sent as 0 rather than left unset.
            objHealthDangerFactor.m_intHIGHBLOODPRESSUREFATHER_INT = m_objViewer.m_chkFatherHighBlood.Checked ? 1 : 0;
            objHealthDangerFactor.m_intHIGHBLOODPRESSUREMOTHER_INT = m_objViewer.m_chkMotherHighBlood.Checked ? 1 : 0;
            objHealthDangerFactor.m_intHIGHBLOODPRESSUREBROTHER_INT = m_objViewer.m_chkBrotherHighBlood.Checked ? 1 : 0;
            objHealthDangerFactor.m_intHIGHBLOODPRESSUREMATE_INT = m_objViewer.m_chkMateHigh.Checked ? 1 : 0;
            objHealthDangerFactor.m_intHIGHBLOODPRESSUREISSUE_INT = m_objViewer.m_chkIssueHigh.Checked ? 1 : 0;
            objHealthDangerFactor.m_intDIABETESFATHER_INT = m_objViewer.m_chkFatherDiabetes.Checked ? 1 : 0;
            objHealthDangerFactor.m_intDIABETESMOTHER_INT = m_objViewer.m_chkMotherDiabetes.Checked ? 1 : 0;
            objHealthDangerFactor.m_intDIABETESBROTHER_INT = m_objViewer.m_chkBrotherDiabetes.Checked ? 1 : 0;
            objHealthDangerFactor.m_intDIABETESMATE_INT = m_objViewer.m_chkMateDiabetes.Checked ? 1 : 0;
            objHealthDangerFactor.m_intDIABETESISSUE_INT = m_objViewer.m_chkIssueDiabetes.Checked ? 1 : 0;
            objHealthDangerFactor.m_intLUNACYFATHER_INT = m_objViewer.m_chkFatherLunacy.Checked ? 1 : 0;
            objHealthDangerFactor.m_intLUNACYMOTHER_INT = m_objViewer.m_chkMotherLunacy.Checked ? 1 : 0;
            objHealthDangerFactor.m_intLUNACYBROTHER_INT = m_objViewer.m_chkBrotherLunacy.Checked ? 1 : 0;
            objHealthDangerFactor.m_intLUNACYMATE_INT = m_objViewer.m_chkMateLunacy.Checked ? 1 : 0;
            objHealthDangerFactor.m_intLUNACYISSUE_INT = m_objViewer.m_chkIssueLunacy.Checked ? 1 : 0;
            objHealthDangerFactor.m_intPHTHISICFATHER_INT = m_objViewer.m_chkFatherPhthisic.Checked ? 1 : 0;
            objHealthDangerFactor.m_intPHTHISICMOTHER_INT = m_objViewer.m_chkMotherPhthisic.Checked ? 1 : 0;
            objHealthDangerFactor.m_intPHTHISICBROTHER_INT = m_objViewer.m_chkBrotherPhthisic.Checked ? 1 : 0;
            objHealthDangerFactor.m_intPHTHISICMATE_INT = m_objViewer.m_chkMatePhthisic.Checked ? 1 : 0;
            objHealthDangerFactor.m_intPHTHISICISSUE_INT = m_objViewer.m_chkIssuePhthisic.Checked ? 1 : 0;
            objHealthDangerFactor.m_intHEPATITISFATHER_INT = m_objViewer.m_chkFatherHepatitis.Checked ? 1 : 0;
            objHealthDangerFactor.m_intHEPATITISMOTHER_INT = m_objViewer.m_chkMotherHepatitis.Checked ? 1 : 0;
            objHealthDangerFactor.m_intHEPATITISBROTHER_INT = m_objViewer.m_chkBrotherHepatitis.Checked ? 1 : 0;
            objHealthDangerFactor.m_intHEPATITISMATE_INT = m_objViewer.m_chkMateHepatitis.Checked ? 1 : 0;
            objHealthDangerFactor.m_intHEPATITISISSUE_INT = m_objViewer.m_chkIssueHepatitis.Checked ? 1 : 0;
            objHealthDangerFactor.m_intCATFACEFATHER_INT = m_objViewer.m_chkFatherCatface.Checked ? 1 : 0;
            objHealthDangerFactor.m_intCATFACEMOTHER_INT = m_objViewer.m_chkMotherCatface.Checked ? 1 : 0;
            objHealthDangerFactor.m_intCATFACEBROTHER_INT = m_objViewer.m_chkBrotherCatface.Checked ? 1 : 0;
            objHealthDangerFactor.m_intCATFACEMATE_INT = m_objViewer.m_chkMateCatface.Checked ? 1 : 0;
            objHealthDangerFactor.m_intCATFACEISSUE_INT = m_objViewer.m_chkIssueCatface.Checked ? 1 : 0;
            objHealthDangerFactor.m_intHEARTDISEASEFATHER_INT = m_objViewer.m_chkFatherHeart.Checked ? 1 : 0;
            objHealthDangerFactor.m_intHEARTDISEASEMOTHER_INT = m_objViewer.m_chkMotherHeart.Checked ? 1 : 0;
            objHealthDangerFactor.m_intHEARTDISEASEBROTHER_INT = m_objViewer.m_chkBrotherHeart.Checked ? 1 : 0;
            objHealthDangerFactor.m_intHEARTDISEASEMATE_INT = m_objViewer.m_chkMateHeart.Checked ? 1 : 0;
            objHealthDangerFactor.m_intHEARTDISEASEISSUE_INT = m_objViewer.m_chkIssueHeart.Checked ? 1 : 0;
            objHealthDangerFactor.m_intKNUBFATHER_INT = m_objViewer.m_chkFatherKnub.Checked ? 1 : 0;
            objHealthDangerFactor.m_intKNUBMOTHER_INT = m_objViewer.m_chkMotherKnub.Checked ? 1 : 0;
            objHealthDangerFactor.m_intKNUBBROTHER_INT = m_objViewer.m_chkBrotherKnub.Checked ? 1 : 0;
            objHealthDangerFactor.m_intKNUBMATE_INT = m_objViewer.m_chkMateKnub.Checked ? 1 : 0;
            objHealthDangerFactor.m_intKNUBISSUE_INT = m_objViewer.m_chkIssueKnub.Checked ? 1 : 0;
            objHealthDangerFactor.m_intIRRITABILITYFATHER_INT = m_objViewer.m_chkFatherIrritability.Checked ? 1 : 0;
            objHealthDangerFactor.m_intIRRITABILITYMOTHER_INT = m_objViewer.m_chkMotherIrritability.Checked ? 1 : 0;
            objHealthDangerFactor.m_intIRRITABILITYBROTHER_INT = m_objViewer.m_chkBrotherIrritability.Checked ? 1 : 0;
            objHealthDangerFactor.m_intIRRITABILITYMATE_INT = m_objViewer.m_chkMateIrritability.Checked ? 1 : 0;
            objHealthDangerFactor.m_intIRRITABILITYISSUE_INT = m_objViewer.m_chkIssueIrritability.Checked ? 1 : 0;
            objHealthDangerFactor.m_intCEREBRALFATHER_INT = m_objViewer.m_chkFatherCerebral.Checked ? 1 : 0;
            objHealthDangerFactor.m_intCEREBRALMOTHER_INT = m_objViewer.m_chkMotherCerebral.Checked ? 1 : 0;
            objHealthDangerFactor.m_intCEREBRALBROTHER_INT = m_objViewer.m_chkBrotherCerebral.Checked ? 1 : 0;
            objHealthDangerFactor.m_intCEREBRALMATE_INT = m_objViewer.m_chkMateCerebral.Checked ? 1 : 0;
            objHealthDangerFactor.m_intCEREBRALISSUE_INT = m_objViewer.m_chkIssueCerebral.Checked ? 1 : 0;

            // Irritability rows go out as two arrays, one to insert and one to update. Either
            // array stays null when there is nothing of that kind to send.
            cls_CS_Irritability_VO[] objaddIrritability = null;
            cls_CS_Irritability_VO[] objupdateIrritability = null;
            // The cast throws for a data source that is not a DataTable. A null source passes and
            // leads into the first branch below.
            DataTable dtbIrritability = (DataTable)m_objViewer.m_dgvIrritability.DataSource;
            // Ending the grid's edit first keeps a value still being typed in a cell from being
            // missed by the reads below.
            m_objViewer.m_dgvIrritability.EndEdit();
            // With no bound rows, the grid's own rows are copied into a fresh table with the
            // irritability columns, and every copied row is treated as new.
            if (dtbIrritability == null || dtbIrritability.Rows.Count == 0)
            {
                dtbIrritability = new DataTable();
                dtbIrritability.Columns.Add("memberfilecodeid_chr", typeof(string));
                dtbIrritability.Columns.Add("seriesid_int2", typeof(long));
                dtbIrritability.Columns.Add("irritabilitymedicine_vchr", typeof(string));
                dtbIrritability.Columns.Add("status_int", typeof(int));
                dtbIrritability.Columns.Add("recordtime_dat", typeof(DateTime));
                dtbIrritability.Columns.Add("id_int", typeof(int));
                dtbIrritability.Columns.Add("irritabilitytime_dat", typeof(DateTime));
                // All grid rows except the last are copied; with four rows shown, three become
                // inserts. The last row, which is the grid's blank entry row when adding is
                // allowed, is left out.
                int intLen = m_objViewer.m_dgvIrritability.Rows.Count - 1;
                if (intLen > 0)
                {
                    objaddIrritability = new cls_CS_Irritability_VO[intLen];
                    for (int i = 0; i < intLen; i++)
                    {
                        DataGridViewRow drTmp = m_objViewer.m_dgvIrritability.Rows[i];
                        DataRow drNew = dtbIrritability.NewRow();
                        // Medicine and date cells must hold values, or the ToString or date
                        // conversion throws. The member file code cell is optional, and its column
                        // stays DBNull when the cell's value is null.
                        drNew["irritabilitymedicine_vchr"] = drTmp.Cells["irritabilitymedicine_vchr11"].Value.ToString();
                        drNew["irritabilitytime_dat"] = Convert.ToDateTime(drTmp.Cells["irritabilitytime_dat11"].Value.ToString());
                        if (drTmp.Cells["memberfilecodeid_chr11"].Value != null)
                        drNew["memberfilecodeid_chr"] = drTmp.Cells["memberfilecodeid_chr11"].Value.ToString();
                        // Each copied row, and the value object built from it, gets the current
                        // time as its record time.
                        drNew["recordtime_dat"] = DateTime.Now;
                        dtbIrritability.Rows.Add(drNew);
                        //记录插入数据
                        objaddIrritability[i] = new cls_CS_Irritability_VO();
                        // The value objects are filled from the new DataRow rather than the grid,
                        // so they see the values after the table's column conversion.
                        objaddIrritability[i].m_strIRRITABILITYMEDICINE_VCHR = drNew["irritabilitymedicine_vchr"].ToString();
                        objaddIrritability[i].m_datRECORDTIME_DAT = DateTime.Now;
                        objaddIrritability[i].m_datIRRITABILITYTIME_DAT = Convert.ToDateTime(drNew["irritabilitytime_dat"].ToString());
                    }
                    // This is the only place the built table is kept, and m_mthDeleteIrritability
                    // later indexes into it.
                    dtbIrritabilityTable = dtbIrritability;
                }
            }
            else if ((DataTable)m_objViewer.m_dgvIrritability.DataSource != null && (DataTable)m_objViewer.m_dgvIrritability.DataSource != null && ((DataTable)m_objViewer.m_dgvIrritability.DataSource).Rows.Count > 0)
            {
                //旧数据集合
                DataRow drUpdate;
                // With bound rows, row state decides the work. Modified rows become updates, Added
                // rows become inserts, and Unchanged and Deleted rows are skipped. For states
                // Unchanged, Modified, Added, Added, the update array gets length 1 and the insert
                // array length 2.
                int intAddIrritabilityCount = 0; //计数据集合
                int intGridViewCount = 0; //gridview集合
                int intUpDataCount = 0;//更新数据计数
                int intAddCount = 0;     //新增数据计数
                //循环计算插入，和更新的数据大小
                for (int i = 0; i < dtbIrritability.Rows.Count; i++)
                {
                    if (dtbIrritability.Rows[i].RowState == DataRowState.Modified)
                    {
                        intUpDataCount++;
                    }

                    if (dtbIrritability.Rows[i].RowState == DataRowState.Added)
                    {
                        intAddCount++;
                    }
                }
                // Both arrays are sized from the counting pass, so the fill loop stays within
                // bounds. intGridViewCount indexes the update array and intAddIrritabilityCount
                // indexes the insert array, each advancing on its own.
                objupdateIrritability = new cls_CS_Irritability_VO[intUpDataCount];
                objaddIrritability = new cls_CS_Irritability_VO[intAddCount];
                for (int i = 0; i < dtbIrritability.Rows.Count; i++)
                {
                    if (dtbIrritability.Rows[i].RowState == DataRowState.Modified)
                    {
                        drUpdate = dtbIrritability.Rows[i];
                        objupdateIrritability[intGridViewCount] = new cls_CS_Irritability_VO();
                        // Updates need the stored keys, so a Modified row must carry numeric
                        // seriesid_int2 and id_int values or the parse throws.
                        objupdateIrritability[intGridViewCount].m_lngSERIESID_INT2 = long.Parse(drUpdate["seriesid_int2"].ToString());
                        objupdateIrritability[intGridViewCount].m_strIRRITABILITYMEDICINE_VCHR = drUpdate["irritabilitymedicine_vchr"].ToString();
                        objupdateIrritability[intGridViewCount].m_datIRRITABILITYTIME_DAT = Convert.ToDateTime(drUpdate["irritabilitytime_dat"].ToString());
                        objupdateIrritability[intGridViewCount].m_intID_INT = int.Parse(drUpdate["id_int"].ToString());
                        intGridViewCount++;
                    }
                    if (dtbIrritability.Rows[i].RowState == DataRowState.Added)
                    {
                        drUpdate = dtbIrritability.Rows[i];
                        objaddIrritability[intAddIrritabilityCount] = new cls_CS_Irritability_VO();
                        objaddIrritability[intAddIrritabilityCount].m_strIRRITABILITYMEDICINE_VCHR = drUpdate["irritabilitymedicine_vchr"].ToString();
                        // Inserts get a fresh record time rather than any value that may already
                        // sit in the row.
                        objaddIrritability[intAddIrritabilityCount].m_datRECORDTIME_DAT = DateTime.Now;
                        objaddIrritability[intAddIrritabilityCount].m_datIRRITABILITYTIME_DAT = Convert.ToDateTime(drUpdate["irritabilitytime_dat"].ToString());
                        intAddIrritabilityCount++;
                    }
                }
            }
          

            //获取多次登记内容
            clsCS_MainHealthQuestion_VO[] objMainHealthQuestion = null;
            // For main health questions, only rows whose id_int is blank become value objects. The
            // array is sized to all rows, so stored rows leave null slots: with rows [stored, new,
            // new], slot 0 is null and slots 1 and 2 are filled.
            if (m_objViewer.m_dgvMainHealth.DataSource != null && (DataTable)m_objViewer.m_dgvMainHealth.DataSource != null && ((DataTable)m_objViewer.m_dgvMainHealth.DataSource).Rows.Count > 0)
            {
                DataTable dtbMainHealthQuestions = (DataTable)m_objViewer.m_dgvMainHealth.DataSource;
                int intLength = dtbMainHealthQuestions.Rows.Count;
                objMainHealthQuestion = new clsCS_MainHealthQuestion_VO[intLength];
                DataRow drtemp;
                for (int i = 0; i < intLength; i++)
                {
                    drtemp = dtbMainHealthQuestions .Rows[i];
                    // A blank id_int is how a locally added row is recognised. The local add
                    // helpers never set that column, while rows loaded from the database carry it.
                    if (string.IsNullOrEmpty(drtemp["id_int"].ToString()))
                    {
                        objMainHealthQuestion[i] = new clsCS_MainHealthQuestion_VO();
                        // Blank dates were stored as DateTime.MinValue by the add step and parse
                        // back without error. A cell left DBNull turns into an empty string, and
                        // that makes Convert.ToDateTime throw.
                        objMainHealthQuestion[i].m_datILLDATE_DAT = Convert.ToDateTime(drtemp["illdate_dat"].ToString());
                        objMainHealthQuestion[i].m_datILLCURE_DAT = Convert.ToDateTime(drtemp["illcure_dat"].ToString());
                        objMainHealthQuestion[i].m_strILLNAME_VCHR = drtemp["illname_vchr"].ToString();
                        objMainHealthQuestion[i].m_strEVOLVEDESCRIBE = drtemp["evolvedescribe"].ToString();
                        objMainHealthQuestion[i].m_datRECORDTIME_DAT = Convert.ToDateTime(drtemp["recordtime_dat"].ToString());
                    }
                }
            }

            // Past medicine follows the same rule: only new rows become value objects, and rows
            // already stored leave null slots in the array.
            clsCS_LastMedicineStatus_VO[] objLastMedicineStatus = null;
            if (m_objViewer.m_dgvLastMedicine.DataSource != null && (DataTable)m_objViewer.m_dgvLastMedicine.DataSource != null && ((DataTable)m_objViewer.m_dgvLastMedicine.DataSource).Rows.Count > 0)
            {
                DataTable dtbLastMedicines = (DataTable)m_objViewer.m_dgvLastMedicine.DataSource;
                int intLength = dtbLastMedicines.Rows.Count;
                objLastMedicineStatus = new clsCS_LastMedicineStatus_VO[intLength];
                DataRow drtemp;
                for (int i = 0; i < intLength; i++)
                {
                    drtemp = dtbLastMedicines.Rows[i];
                    if (string.IsNullOrEmpty(drtemp["id_int"].ToString()))
                    {
                        objLastMedicineStatus[i] = new clsCS_LastMedicineStatus_VO();
                        objLastMedicineStatus[i].m_datUSEMEDICINEDATE_DAT = Convert.ToDateTime(drtemp["usemedicinedate_dat"].ToString());
                        objLastMedicineStatus[i].m_datSTOPORCHANGEDATE_DAT = Convert.ToDateTime(drtemp["stoporchangedate_dat"].ToString());
                        objLastMedicineStatus[i].m_strMEDICINEUSEMODE_VCHR = drtemp["medicineusemode_vchr"].ToString();
                        objLastMedicineStatus[i].m_strMEDICINENAME_VCHR = drtemp["medicinename_vchr"].ToString();
                        objLastMedicineStatus[i].m_strKICKBACK_VCHR = drtemp["kickback_vchr"].ToString();
                        objLastMedicineStatus[i].m_datRECORDTIME_DAT = Convert.ToDateTime(drtemp["recordtime_dat"].ToString());
                    }
                }
            }

            cls_CS_TemporarilyHealth_VO[] objTemporarilyHealth = null;
            // Temporary health rows use the same new-rows-only rule, with one value object per
            // blank id_int.
            if (m_objViewer.m_dgvTemporaryHealth.DataSource != null && (DataTable)m_objViewer.m_dgvTemporaryHealth.DataSource != null && ((DataTable)m_objViewer.m_dgvTemporaryHealth.DataSource).Rows.Count > 0)
            {
                DataTable dtbLastMedicines = (DataTable)m_objViewer.m_dgvTemporaryHealth.DataSource;
                int intLength = dtbLastMedicines.Rows.Count;
                objTemporarilyHealth = new cls_CS_TemporarilyHealth_VO[intLength];
                DataRow drtemp;
                for (int i = 0; i < intLength; i++)
                {
                    drtemp = dtbLastMedicines.Rows[i];
                    if (string.IsNullOrEmpty(drtemp["id_int"].ToString()))
                    {
                        objTemporarilyHealth[i] = new cls_CS_TemporarilyHealth_VO();
                        objTemporarilyHealth[i].m_datSTARTILLDATE_DAT = Convert.ToDateTime(drtemp["startilldate_dat"].ToString());
                        objTemporarilyHealth[i].m_datCUREDATE_DAT = Convert.ToDateTime(drtemp["curedate_dat"].ToString());
                        objTemporarilyHealth[i].m_strSYMPTOM_VCHR = drtemp["symptom_vchr"].ToString();
                        objTemporarilyHealth[i].m_strQUESTIONNAMECODE_VCHR = drtemp["questionnamecode_vchr"].ToString();
                        objTemporarilyHealth[i].m_strDIRECTIONADVICE_VCHR = drtemp["directionadvice_vchr"].ToString();
                        objTemporarilyHealth[i].m_datRECORDTIME_DAT = Convert.ToDateTime(drtemp["recordtime_dat"].ToString());
                    }
                }
            }

            cls_CS_HealthQuestionDescription_VO[] objHealthQuestionDescription = null;
            // Health descriptions use the same rule. Each new row copies its subject, object,
            // evaluation and plan text along with its two dates.
            if (m_objViewer.m_dgvHealthDescription.DataSource != null && (DataTable)m_objViewer.m_dgvHealthDescription.DataSource != null && ((DataTable)m_objViewer.m_dgvHealthDescription.DataSource).Rows.Count > 0)
            {
                DataTable dtbLastMedicines = (DataTable)m_objViewer.m_dgvHealthDescription.DataSource;
                int intLength = dtbLastMedicines.Rows.Count;
                objHealthQuestionDescription = new cls_CS_HealthQuestionDescription_VO[intLength];
                DataRow drtemp;
                for (int i = 0; i < intLength; i++)
                {
                    drtemp = dtbLastMedicines.Rows[i];
                    if (string.IsNullOrEmpty(drtemp["id_int"].ToString()))
                    {
                        objHealthQuestionDescription[i] = new cls_CS_HealthQuestionDescription_VO();
                        objHealthQuestionDescription[i].m_datSTARTILLDATE_DAT = Convert.ToDateTime(drtemp["startilldate_dat"].ToString());
                        objHealthQuestionDescription[i].m_datCHECKDATE_DAT = Convert.ToDateTime(drtemp["checkdate_dat"].ToString());
                        objHealthQuestionDescription[i].m_strSUBJECTINFORMATION_VCHR = drtemp["subjectinformation_vchr"].ToString();
                        objHealthQuestionDescription[i].m_strQUESTIONNAMECODE_VCHR = drtemp["questionnamecode_vchr"].ToString();
                        objHealthQuestionDescription[i].m_strOBJECTINFORMATION_VCHR = drtemp["objectinformation_vchr"].ToString();
                        objHealthQuestionDescription[i].m_strEVALUATIONINFORMATION_VCHR = drtemp["evaluationinformation_vchr"].ToString();
                        objHealthQuestionDescription[i].m_strPLANIONINFORMATION_VCHR = drtemp["planioninformation_vchr"].ToString();
                        objHealthQuestionDescription[i].m_datRECORDTIME_DAT = Convert.ToDateTime(drtemp["recordtime_dat"].ToString());
                    }
                }
            }
            //调用业务对象方法

            lngRes = m_objDomain.m_lngSaveAllInhabitantMessage(ref objInhabitantRecords, ref objHealthDangerFactor, ref objMainHealthQuestion,
                ref objLastMedicineStatus, ref objTemporarilyHealth, ref objHealthQuestionDescription
                , ref objaddIrritability, ref objupdateIrritability);
            // All eight collections are passed by ref in a single call, and only a positive result
            // counts as success. After the call the record object is read back, so values the data
            // layer placed in it reach the form.
            if (lngRes >0)
            {
                MessageBox.Show("保存成功", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information); 
                string strOrgMbflecodes = m_objViewer.m_txtMemberFileCode.Text; //首先保存一下修改前的居民档案号，后面需要进行判断
                m_objViewer.m_txtMemberFileCode.Text = objInhabitantRecords.m_strMEMBERFILECODEID; //保存成功后将返回的居民编号赋值给标签档案编号。
                m_objViewer.m_lblSer.Text =  objInhabitantRecords.m_lngSERIESID.ToString ();   //流水号

                //如果保存成功后，用户再点击登记能够进行修改，为此执行下列操作。
                m_mthSelectMainHealth();
                // Reloading every grid from the database replaces the local tables. Rows just
                // saved then carry their stored id_int, so later edits go straight to the
                // database. Each reload does nothing if the series label is not a number.
                m_mthSelectLastMedicine();
                m_mthSelectTemporaryHealth();
                m_mthSelectHealthDescription();
                m_mthSelectIrritability();
                //判断是否需要修改家庭档案中的家庭人数
                int intPersonCount = 0;
                int intFamilyPeopleCount = 0;
                // The family head count is adjusted only when this save created the resident,
                // meaning the file code was blank before and is filled now. Saving an existing
                // resident skips it.
                if (strOrgMbflecodes == "" && m_objViewer.m_txtMemberFileCode.Text != "")
                {
                    // When m_blnPersonCount returns true, the family total it reports is written
                    // back. Otherwise the user chooses between that family total (Yes) and the
                    // counted persons (No). Save passes 1 as the second argument; delete passes 2.
                    if (m_objDomain.m_blnPersonCount(objInhabitantRecords.m_strFAMILYRECORDID, ref intPersonCount, ref intFamilyPeopleCount))
                    {
                        m_objDomain.m_lngUpdatePersonCount(objInhabitantRecords.m_strFAMILYRECORDID, 1, intFamilyPeopleCount);
                    }
                    else
                    {
                        // The warning says that the family file's head count disagrees with the
                        // resident records found, and asks whether to change it.
                        if ( MessageBox.Show("家庭档案中的家庭人数与查询出来的居民人员记录不符，是否要修改？",
                            "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            m_objDomain.m_lngUpdatePersonCount(objInhabitantRecords.m_strFAMILYRECORDID, 1, intFamilyPeopleCount); 
                        }
                        else 
                        {
                            m_objDomain.m_lngUpdatePersonCount(objInhabitantRecords.m_strFAMILYRECORDID, 1, intPersonCount); 
                        }
             
                    }
                }
            }
            else
            {
                // On failure the form is left as it was, so the user can correct the input and
                // save again.
                MessageBox.Show("保存失败", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
        }
        /// <summary>
        /// 删除居民档案表中的一条数据
        /// </summary>
        internal void m_mthDeleteInhabitantRecords()
        {
            long lngRes = 0;
            // Only the two file codes and the series id identify what to remove. Every child value
            // object receives the same series id.
            clsInhabitantRecords_VO objInhabitantRecords = new clsInhabitantRecords_VO();
            objInhabitantRecords.m_strMEMBERFILECODEID = m_objViewer.m_txtMemberFileCode.Text.Trim();
            objInhabitantRecords.m_strFAMILYRECORDID = m_objViewer.m_txtFamilyFileCode.Text; // 家庭档案号
            
            cls_CS_HealthDangerFactor_VO objHealthDangerFactor = new cls_CS_HealthDangerFactor_VO();
            clsCS_MainHealthQuestion_VO objMainHealthQuestion = new clsCS_MainHealthQuestion_VO();
            clsCS_LastMedicineStatus_VO objLastMedicineStatus = new clsCS_LastMedicineStatus_VO();
            cls_CS_TemporarilyHealth_VO objTemporarilyHealth = new cls_CS_TemporarilyHealth_VO();
            cls_CS_HealthQuestionDescription_VO objHealthQuestionDescription = new cls_CS_HealthQuestionDescription_VO();
            cls_CS_PeriodHealthQuestion_VO objPeriodHealthQuestion = new cls_CS_PeriodHealthQuestion_VO();
            cls_CS_Irritability_VO objIrritability = new cls_CS_Irritability_VO();
            string strlng = null;
            strlng = m_objViewer.m_lblSer.Text;
            long lngnum;
            // If the series label is not a number, no series id is set on any of the seven
            // objects, and the call still goes ahead with only the file codes filled in.
            if (long.TryParse(strlng,out lngnum))
            {
                objHealthDangerFactor.m_lngSERIESID_INT2 = lngnum;
                objMainHealthQuestion.m_lngSERIESID_INT2 = lngnum;
                objLastMedicineStatus.m_lngSERIESID_INT2 = lngnum;
                objTemporarilyHealth.m_lngSERIESID_INT2 = lngnum;
                objHealthQuestionDescription.m_lngSERIESID_INT2 = lngnum;
                objPeriodHealthQuestion.m_lngSERIESID_INT2 = lngnum;
                objIrritability.m_lngSERIESID_INT2 = lngnum;
            }
            //调用业务对象中的调用
            lngRes = m_objDomain.m_lngDeleteAllInhabitantMessage(objInhabitantRecords, objHealthDangerFactor, objMainHealthQuestion,
                objLastMedicineStatus, objTemporarilyHealth, objHealthQuestionDescription,
                objPeriodHealthQuestion, objIrritability);
           
            //取得删除结果对应的页面判断
            if (lngRes == 1)
            {
                // Success here requires the result to equal exactly 1. Any other value, positive
                // or not, leads to the failure box below.
                MessageBox.Show("删除成功", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                //判断是否需要修改家庭档案中的家庭人数
                int intPersonCount =0;
                int intFamilyPeopleCount = 0;
                // After a delete the family head count is corrected as it is after a first save,
                // with 2 as the second argument. Unlike save, this runs after every successful
                // delete.
                if (m_objDomain.m_blnPersonCount(objInhabitantRecords.m_strFAMILYRECORDID, ref intPersonCount, ref intFamilyPeopleCount))
                {
                        m_objDomain.m_lngUpdatePersonCount(objInhabitantRecords.m_strFAMILYRECORDID, 2 , intFamilyPeopleCount); 
                }
                else
                {
                    if ( MessageBox.Show("家庭档案中的家庭人数与查询出来的居民人员记录不符，是否要修改？",
                        "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        m_objDomain.m_lngUpdatePersonCount(objInhabitantRecords.m_strFAMILYRECORDID, 2, intFamilyPeopleCount); 
                    }
                    else 
                    {
                        m_objDomain.m_lngUpdatePersonCount(objInhabitantRecords.m_strFAMILYRECORDID, 2, intPersonCount); 
                    }
                }
            }
            else
            {
                // Neither outcome clears the form, so after a successful delete the grids still
                // show the removed resident's rows until something reloads them.
                MessageBox.Show("删除失败", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region 服药史

        internal void m_mthAddLastMedicine()
        {
            //定义相关业务变量
            long lngRes = 0;
            // One past-medicine entry from the input boxes either goes to the database at once,
            // when the resident already has a file code, or only into the grid's table, to be sent
            // later by the full save.
            clsCS_LastMedicineStatus_VO objLastMedicineStatus = new clsCS_LastMedicineStatus_VO();
            objLastMedicineStatus.m_strMEDICINENAME_VCHR = m_objViewer.m_txtMedicineName.Value;
            // A date box showing no digits stores DateTime.MinValue, unlike the 1900 fallback used
            // for the main record's dates.
            if (m_objViewer.m_dtpUseMedicineDate.Text == "    年  月  日")
            {
                objLastMedicineStatus.m_datUSEMEDICINEDATE_DAT = DateTime.MinValue;
            }
            else
                objLastMedicineStatus.m_datUSEMEDICINEDATE_DAT = Convert.ToDateTime(m_objViewer.m_dtpUseMedicineDate.Text);
            if (m_objViewer.m_dtpStopOrChangeDate.Text == "    年  月  日")
            {
                objLastMedicineStatus.m_datSTOPORCHANGEDATE_DAT = DateTime.MinValue;
            }
            else
                objLastMedicineStatus.m_datSTOPORCHANGEDATE_DAT = Convert.ToDateTime(m_objViewer.m_dtpStopOrChangeDate.Text);
            objLastMedicineStatus.m_strMEDICINEUSEMODE_VCHR = m_objViewer.m_txtUserMode.Text;
            objLastMedicineStatus.m_strKICKBACK_VCHR = m_objViewer.m_txtKickback.Text;
            objLastMedicineStatus.m_strMEMBERFILECODEID_CHR = m_objViewer.m_txtMemberFileCode.Text;
            objLastMedicineStatus.m_datRECORDTIME_DAT = DateTime.Now;
            long lngSeriesID;
            // The series id is copied only when the label parses. It matters for entries written
            // straight to the database.
            if (long.TryParse(m_objViewer.m_lblSer.Text, out lngSeriesID))
            {
                objLastMedicineStatus.m_lngSERIESID_INT2 = lngSeriesID;
            }
            // The grid's current table is reused so the new row joins what is already shown. A
            // null source gets a new table holding the columns that the add helper and the save
            // path read.
            dtbLastMedicine = (DataTable)m_objViewer.m_dgvLastMedicine.DataSource;
            if (dtbLastMedicine == null)
            {
                dtbLastMedicine = new DataTable();
                dtbLastMedicine.Columns.Add("memberfilecodeid_chr", System.Type.GetType("System.String"));
                dtbLastMedicine.Columns.Add("usemedicinedate_dat", System.Type.GetType("System.DateTime"));
                dtbLastMedicine.Columns.Add("medicinename_vchr", System.Type.GetType("System.String"));
                dtbLastMedicine.Columns.Add("medicinename", System.Type.GetType("System.String"));
                dtbLastMedicine.Columns.Add("stoporchangedate_dat", System.Type.GetType("System.DateTime"));
                dtbLastMedicine.Columns.Add("medicineusemode_vchr", System.Type.GetType("System.String"));
                dtbLastMedicine.Columns.Add("kickback_vchr", System.Type.GetType("System.String"));
                dtbLastMedicine.Columns.Add("status_int", System.Type.GetType("System.Int32"));
                dtbLastMedicine.Columns.Add("seriesid_int2", System.Type.GetType("System.Int64"));
                dtbLastMedicine.Columns.Add("recordtime_dat", System.Type.GetType("System.DateTime"));
                dtbLastMedicine.Columns.Add("id_int", System.Type.GetType("System.Int32"));
                dtbLastMedicine.Columns.Add("id", System.Type.GetType("System.Int32"));
            }


            // Both tests read the same file code text, so together they ask whether the resident
            // is already saved under a file code.
            if ((!string.IsNullOrEmpty(objLastMedicineStatus.m_strMEMBERFILECODEID_CHR)) &&
                (!string.IsNullOrEmpty(m_objViewer.m_txtMemberFileCode.Text)))
            {

                int intDBRowsCount = dtbLastMedicine.Rows.Count;
                clsCS_LastMedicineStatus_VO[] objAddLastMedicineStatus = new clsCS_LastMedicineStatus_VO[intDBRowsCount];
                // A blank m_lblLastID means no stored row is selected, so the entry is inserted. A
                // filled one holds the stored id_int of the row to update.
                if (string.IsNullOrEmpty(m_objViewer.m_lblLastID.Text))
                {
                    int intAddorUpdateFlag;
                    // The flag label holds the local id of the selected grid row. Blank means add
                    // a local row (mode 1); filled means edit that row (mode 2).
                    if (m_objViewer.m_lblLastMedicineFlag.Text == "")
                    {
                        intAddorUpdateFlag = 1;
                    }
                    else
                    {
                        intAddorUpdateFlag = 2;
                    }
                    // The local table is changed before the insert. On success the grid is
                    // reloaded from the database, which replaces the local row with the stored one
                    // and its id_int.
                    m_mthAddDataToLastMedicine(dtbLastMedicine, objLastMedicineStatus, m_objViewer.m_dgvLastMedicine, intAddorUpdateFlag);
                    objAddLastMedicineStatus = new clsCS_LastMedicineStatus_VO[1];
                    objAddLastMedicineStatus[0] = objLastMedicineStatus;
                    // The single entry is sent as a one-element array with mode 1. Because the
                    // array is passed by ref, the data layer may replace it or its element.
                    lngRes = m_objDomain.m_lngAddLastMedicine(ref objAddLastMedicineStatus, 1);
                    if (lngRes > 0)
                    {
                        MessageBox.Show("保存成功");
                        m_mthSelectLastMedicine();
                    }
                }
                else
                {
                    objAddLastMedicineStatus = new clsCS_LastMedicineStatus_VO[1];
                    // An update needs both keys: the series id from m_lblSer and the stored row id
                    // from m_lblLastID. Either label holding non-numeric text makes the parse
                    // throw.
                    long lng = long.Parse(m_objViewer.m_lblSer.Text);
                    int intLastID = int.Parse(m_objViewer.m_lblLastID.Text);
                    objLastMedicineStatus.m_intID_INT = intLastID;
                    objLastMedicineStatus.m_lngSERIESID_INT2 = lng;
                    objAddLastMedicineStatus[0] = objLastMedicineStatus;
                    // Mode 2 asks the data layer to update. The local table is not touched here,
                    // since the reload on success rebuilds it.
                    lngRes = m_objDomain.m_lngAddLastMedicine(ref objAddLastMedicineStatus, 2);
                    if (lngRes > 0)
                    {
                        MessageBox.Show("修改成功");
                        m_mthSelectLastMedicine();
                    }
                }
            }
            else
            {
                // Without a file code the entry stays local. m_mthSaveInhabitantRecords later
                // sends every row whose id_int is still blank.
                int intAddorUpdateFlag;
                if (m_objViewer.m_lblLastMedicineFlag.Text == "")
                {
                    intAddorUpdateFlag = 1;
                }
                else
                {
                    intAddorUpdateFlag = 2;
                }
                //这种情况只更新DataTable
                m_mthAddDataToLastMedicine(dtbLastMedicine, objLastMedicineStatus, m_objViewer.m_dgvLastMedicine, intAddorUpdateFlag);

            }
        }
        #endregion

        #region  最近暂都健康问题
        internal void m_mthAddTemporaryHealthy()//最近暂时健康问题
        {
            long lngRes = 0;
            // This follows the same three paths as the past-medicine entry, with m_lblTemporaryID
            // holding the stored id and m_lblTemporaryFlag the local row id.
            cls_CS_TemporarilyHealth_VO objTemporaryHealth = new cls_CS_TemporarilyHealth_VO();
            objTemporaryHealth.m_strQUESTIONNAMECODE_VCHR = m_objViewer.m_txtTemporaryProblemName.Value;
            // Blank start and cure dates become DateTime.MinValue instead of failing to parse.
            if (m_objViewer.m_dtpTemporaryIllDate.Text == "    年  月  日")
            {
                objTemporaryHealth.m_datSTARTILLDATE_DAT = DateTime.MinValue;
            }
            else
                objTemporaryHealth.m_datSTARTILLDATE_DAT = Convert.ToDateTime(m_objViewer.m_dtpTemporaryIllDate.Text);
            if (m_objViewer.m_dtpCureDate.Text == "    年  月  日")
            {
                objTemporaryHealth.m_datCUREDATE_DAT = DateTime.MinValue;
            }
            else
                objTemporaryHealth.m_datCUREDATE_DAT = Convert.ToDateTime(m_objViewer.m_dtpCureDate.Text);
            objTemporaryHealth.m_strSYMPTOM_VCHR = m_objViewer.m_txtSymptom.Text;
            objTemporaryHealth.m_strDIRECTIONADVICE_VCHR = m_objViewer.m_txtCureIdea.Text;
            objTemporaryHealth.m_strMEMBERFILECODEID_CHR = m_objViewer.m_txtMemberFileCode.Text;
            objTemporaryHealth.m_datRECORDTIME_DAT = DateTime.Now;
            long lngSeriesID;
            if (long.TryParse(m_objViewer.m_lblSer.Text, out lngSeriesID))
            {
                objTemporaryHealth.m_lngSERIESID_INT2 = lngSeriesID;
            }
            // The bound table is reused, or a new one is built with the columns that
            // m_mthAddDataToTemporaryHealth writes.
            dtbTemporaryHealthy = (DataTable)m_objViewer.m_dgvTemporaryHealth.DataSource;
            if (dtbTemporaryHealthy == null)
            {
                dtbTemporaryHealthy = new DataTable();
                dtbTemporaryHealthy.Columns.Add("memberfilecodeid_chr", System.Type.GetType("System.String"));
                dtbTemporaryHealthy.Columns.Add("startilldate_dat", System.Type.GetType("System.DateTime"));
                dtbTemporaryHealthy.Columns.Add("questionnamecode_vchr", System.Type.GetType("System.String"));
                dtbTemporaryHealthy.Columns.Add("questionname", System.Type.GetType("System.String"));
                dtbTemporaryHealthy.Columns.Add("curedate_dat", System.Type.GetType("System.DateTime"));
                dtbTemporaryHealthy.Columns.Add("symptom_vchr", System.Type.GetType("System.String"));
                dtbTemporaryHealthy.Columns.Add("directionadvice_vchr", System.Type.GetType("System.String"));
                dtbTemporaryHealthy.Columns.Add("status_int", System.Type.GetType("System.Int32"));
                dtbTemporaryHealthy.Columns.Add("seriesid_int2", System.Type.GetType("System.Int64"));
                dtbTemporaryHealthy.Columns.Add("recordtime_dat", System.Type.GetType("System.DateTime"));
                dtbTemporaryHealthy.Columns.Add("id_int", System.Type.GetType("System.Int32"));
                dtbTemporaryHealthy.Columns.Add("id", System.Type.GetType("System.Int32"));
            }


            if ((!string.IsNullOrEmpty(objTemporaryHealth.m_strMEMBERFILECODEID_CHR)) &&
                (!string.IsNullOrEmpty(m_objViewer.m_txtMemberFileCode.Text)))
            {

                int intDBRowsCount = dtbTemporaryHealthy.Rows.Count;
                cls_CS_TemporarilyHealth_VO[] objAddLastMedicineStatus = new cls_CS_TemporarilyHealth_VO[intDBRowsCount];
                if (string.IsNullOrEmpty(m_objViewer.m_lblTemporaryID.Text))
                {
                    int intAddorUpdateFlag;
                    if (m_objViewer.m_lblTemporaryFlag.Text == "")
                    {
                        intAddorUpdateFlag = 1;
                    }
                    else
                    {
                        intAddorUpdateFlag = 2;
                    }
                    m_mthAddDataToTemporaryHealth(dtbTemporaryHealthy, objTemporaryHealth, m_objViewer.m_dgvTemporaryHealth, intAddorUpdateFlag);
                    objAddLastMedicineStatus = new cls_CS_TemporarilyHealth_VO[1];
                    objAddLastMedicineStatus[0] = objTemporaryHealth;
                    // A successful insert reloads the grid, so the new row gets its stored id and
                    // later edits take the update path.
                    lngRes = m_objDomain.m_lngAddTemporarilyHealth(ref objAddLastMedicineStatus, 1);
                    if (lngRes > 0)
                    {
                        MessageBox.Show("保存成功");
                        m_mthSelectTemporaryHealth();
                    }
                }
                else
                {
                    objAddLastMedicineStatus = new cls_CS_TemporarilyHealth_VO[1];
                    // Both m_lblSer and m_lblTemporaryID must hold numbers here or the parse
                    // throws.
                    long lng = long.Parse(m_objViewer.m_lblSer.Text);
                    int intLastID = int.Parse(m_objViewer.m_lblTemporaryID.Text);
                    objTemporaryHealth.m_intID_INT = intLastID;
                    objTemporaryHealth.m_lngSERIESID_INT2 = lng;
                    objAddLastMedicineStatus[0] = objTemporaryHealth;
                    lngRes = m_objDomain.m_lngAddTemporarilyHealth(ref objAddLastMedicineStatus, 2);
                    if (lngRes > 0)
                    {
                        MessageBox.Show("修改成功");
                        m_mthSelectTemporaryHealth();
                    }
                }
            }
            else
            {
                // With no resident yet, only the grid's table changes. The full save sends the row
                // later.
                int intAddorUpdateFlag;
                if (m_objViewer.m_lblTemporaryFlag.Text == "")
                {
                    intAddorUpdateFlag = 1;
                }
                else
                {
                    intAddorUpdateFlag = 2;
                }
                //这种情况只更新DataTable
                m_mthAddDataToTemporaryHealth(dtbTemporaryHealthy, objTemporaryHealth, m_objViewer.m_dgvTemporaryHealth, intAddorUpdateFlag);

            }
        }
        #endregion

        #region  健康问题描述
        internal void m_mthAddHealthDescription()//健康问题描述
        {
            long lngRes = 0;
            // These are the same three paths again, keyed by m_lblHealthDescriptionID and
            // m_lblHealthDescriptionFlag. The entry carries subject, object, evaluation and plan
            // text.
            cls_CS_HealthQuestionDescription_VO objHealthDescription = new cls_CS_HealthQuestionDescription_VO();
            objHealthDescription.m_strQUESTIONNAMECODE_VCHR = m_objViewer.m_txtHealthProblemName.Value;
            // The check date and onset date each fall back to DateTime.MinValue when blank.
            if (m_objViewer.m_dtpCheckTime.Text == "    年  月  日")
            {
                objHealthDescription.m_datCHECKDATE_DAT = DateTime.MinValue;
            }
            else
                objHealthDescription.m_datCHECKDATE_DAT = Convert.ToDateTime(m_objViewer.m_dtpCheckTime.Text);
            if (m_objViewer.m_dtpIllDate.Text == "    年  月  日")
            {
                objHealthDescription.m_datSTARTILLDATE_DAT = DateTime.MinValue;
            }
            else
                objHealthDescription.m_datSTARTILLDATE_DAT = Convert.ToDateTime(m_objViewer.m_dtpIllDate.Text);
            objHealthDescription.m_strSUBJECTINFORMATION_VCHR = m_objViewer.m_txtSubject.Text;
            objHealthDescription.m_strOBJECTINFORMATION_VCHR = m_objViewer.m_txtObject.Text;
            objHealthDescription.m_strEVALUATIONINFORMATION_VCHR = m_objViewer.m_txtEvaluation.Text;
            objHealthDescription.m_strPLANIONINFORMATION_VCHR = m_objViewer.m_txtPlan.Text;
            objHealthDescription.m_strMEMBERFILECODEID_CHR = m_objViewer.m_txtMemberFileCode.Text;
            objHealthDescription.m_datRECORDTIME_DAT = DateTime.Now;
            long lngSeriesID;
            if (long.TryParse(m_objViewer.m_lblSer.Text, out lngSeriesID))
            {
                objHealthDescription.m_lngSERIESID_INT2 = lngSeriesID;
            }
            dtbHealthDescription = (DataTable)m_objViewer.m_dgvHealthDescription.DataSource;
            if (dtbHealthDescription == null)
            {
                dtbHealthDescription = new DataTable();
                dtbHealthDescription.Columns.Add("memberfilecodeid_chr", System.Type.GetType("System.String"));
                dtbHealthDescription.Columns.Add("startilldate_dat", System.Type.GetType("System.DateTime"));
                dtbHealthDescription.Columns.Add("questionnamecode_vchr", System.Type.GetType("System.String"));
                dtbHealthDescription.Columns.Add("questionname", System.Type.GetType("System.String"));
                dtbHealthDescription.Columns.Add("checkdate_dat", System.Type.GetType("System.DateTime"));
                dtbHealthDescription.Columns.Add("subjectinformation_vchr", System.Type.GetType("System.String"));
                dtbHealthDescription.Columns.Add("objectinformation_vchr", System.Type.GetType("System.String"));
                dtbHealthDescription.Columns.Add("evaluationinformation_vchr", System.Type.GetType("System.String"));
                dtbHealthDescription.Columns.Add("planioninformation_vchr", System.Type.GetType("System.String"));
                dtbHealthDescription.Columns.Add("status_int", System.Type.GetType("System.Int32"));
                dtbHealthDescription.Columns.Add("seriesid_int2", System.Type.GetType("System.Int64"));
                dtbHealthDescription.Columns.Add("recordtime_dat", System.Type.GetType("System.DateTime"));
                dtbHealthDescription.Columns.Add("id_int", System.Type.GetType("System.Int32"));
                dtbHealthDescription.Columns.Add("id", System.Type.GetType("System.Int32"));
            }


            if ((!string.IsNullOrEmpty(objHealthDescription.m_strMEMBERFILECODEID_CHR)) &&
                (!string.IsNullOrEmpty(m_objViewer.m_txtMemberFileCode.Text)))
            {

                int intDBRowsCount = dtbHealthDescription.Rows.Count;
                cls_CS_HealthQuestionDescription_VO[] objAddLastMedicineStatus = new cls_CS_HealthQuestionDescription_VO[intDBRowsCount];
                if (string.IsNullOrEmpty(m_objViewer.m_lblHealthDescriptionID.Text))
                {
                    int intAddorUpdateFlag;
                    if (m_objViewer.m_lblHealthDescriptionFlag.Text == "")
                    {
                        intAddorUpdateFlag = 1;
                    }
                    else
                    {
                        intAddorUpdateFlag = 2;
                    }
                    m_mthAddDataToHealthDescription(dtbHealthDescription, objHealthDescription, m_objViewer.m_dgvHealthDescription, intAddorUpdateFlag);
                    objAddLastMedicineStatus = new cls_CS_HealthQuestionDescription_VO[1];
                    objAddLastMedicineStatus[0] = objHealthDescription;
                    // Mode 1 inserts the single entry, and success reloads the grid from the
                    // database.
                    lngRes = m_objDomain.m_lngAddHealthQuestionDescription(ref objAddLastMedicineStatus, 1);
                    if (lngRes > 0)
                    {
                        MessageBox.Show("保存成功");
                        m_mthSelectHealthDescription();
                    }
                }
                else
                {
                    objAddLastMedicineStatus = new cls_CS_HealthQuestionDescription_VO[1];
                    // An update needs numeric text in both m_lblSer and m_lblHealthDescriptionID
                    // or the parse throws.
                    long lng = long.Parse(m_objViewer.m_lblSer.Text);
                    int intLastID = int.Parse(m_objViewer.m_lblHealthDescriptionID.Text);
                    objHealthDescription.m_intID_INT = intLastID;
                    objHealthDescription.m_lngSERIESID_INT2 = lng;
                    objAddLastMedicineStatus[0] = objHealthDescription;
                    lngRes = m_objDomain.m_lngAddHealthQuestionDescription(ref objAddLastMedicineStatus, 2);
                    if (lngRes > 0)
                    {
                        MessageBox.Show("修改成功");
                        m_mthSelectHealthDescription();
                    }
                }
            }
            else
            {
                int intAddorUpdateFlag;
                if (m_objViewer.m_lblHealthDescriptionFlag.Text == "")
                {
                    intAddorUpdateFlag = 1;
                }
                else
                {
                    intAddorUpdateFlag = 2;
                }
                //这种情况只更新DataTable
                m_mthAddDataToHealthDescription(dtbHealthDescription, objHealthDescription, m_objViewer.m_dgvHealthDescription, intAddorUpdateFlag);

            }
        }
        #endregion
        #region 多次登记内容
        /// <summary>
        /// 维护多次登记内容
        /// </summary>
        internal void m_mthAddMainHealth()
        {
            long lngRes = 0;//定义相关业务变量
            // This is set to 1 when the grid had no table and one is built here, and to 0 when the
            // grid already had one. It chooses which insert route runs below.
            int intIsSeriesID = 0;
            clsCS_MainHealthQuestion_VO objMainHealthQuestion = new clsCS_MainHealthQuestion_VO();
            // Blank onset and resolution dates become DateTime.MinValue.
            if (m_objViewer.m_dtpStartDiseaseDate.Text == "    年  月  日")
            {
                objMainHealthQuestion.m_datILLDATE_DAT = DateTime.MinValue;
            }
            else
                objMainHealthQuestion.m_datILLDATE_DAT = Convert.ToDateTime(m_objViewer.m_dtpStartDiseaseDate.Text);
            if (m_objViewer.m_dtpSolveDate.Text == "    年  月  日")
            {
                objMainHealthQuestion.m_datILLCURE_DAT = DateTime.MinValue;
            }
            else
                objMainHealthQuestion.m_datILLCURE_DAT = Convert.ToDateTime(m_objViewer.m_dtpSolveDate.Text);
            objMainHealthQuestion.m_strILLNAME_VCHR = m_objViewer.m_txtProblemName.Value;
            objMainHealthQuestion.m_strEVOLVEDESCRIBE = m_objViewer.m_txtEvolve.Text;
            objMainHealthQuestion.m_strMEMBERFILECODEID_CHR = m_objViewer.m_txtMemberFileCode.Text;
            // The record time is set when the entry is typed. For a local row, that same time is
            // what the full save later sends.
            objMainHealthQuestion.m_datRECORDTIME_DAT = DateTime.Now;
            long lngSeriesID;
            if (long.TryParse(m_objViewer.m_lblSer.Text, out lngSeriesID))
            {
                objMainHealthQuestion.m_lngSERIESID_INT2 = lngSeriesID;
            }
            dtbMainHealthQuestion = (DataTable)m_objViewer.m_dgvMainHealth.DataSource;
            if (dtbMainHealthQuestion == null)
            {
                dtbMainHealthQuestion = new DataTable();
                dtbMainHealthQuestion.Columns.Add("memberfilecodeid_chr", System.Type.GetType("System.String"));
                dtbMainHealthQuestion.Columns.Add("illdate_dat", System.Type.GetType("System.DateTime"));
                dtbMainHealthQuestion.Columns.Add("illname_vchr", System.Type.GetType("System.String"));
                dtbMainHealthQuestion.Columns.Add("illname", System.Type.GetType("System.String"));
                dtbMainHealthQuestion.Columns.Add("illcure_dat", System.Type.GetType("System.DateTime"));
                dtbMainHealthQuestion.Columns.Add("evolvedescribe", System.Type.GetType("System.String"));
                dtbMainHealthQuestion.Columns.Add("status_int", System.Type.GetType("System.Int32"));
                dtbMainHealthQuestion.Columns.Add("seriesid_int2", System.Type.GetType("System.Int64"));
                dtbMainHealthQuestion.Columns.Add("recordtime_dat", System.Type.GetType("System.DateTime"));
                dtbMainHealthQuestion.Columns.Add("id_int", System.Type.GetType("System.Int32"));
                dtbMainHealthQuestion.Columns.Add("id", System.Type.GetType("System.Int32"));
                intIsSeriesID = 1;
            }
            else
            {
                intIsSeriesID = 0;
            }

            if ((!string.IsNullOrEmpty(objMainHealthQuestion.m_strMEMBERFILECODEID_CHR)) &&//居民号不空
                (!string.IsNullOrEmpty(m_objViewer.m_txtMemberFileCode.Text)))//编号不空
            {

                int intDBRowsCount = dtbMainHealthQuestion.Rows.Count;
                clsCS_MainHealthQuestion_VO[] objAddMainHealthQuestions = new clsCS_MainHealthQuestion_VO[intDBRowsCount];
                // A blank m_lblID means no stored row is selected, so the entry is inserted.
                // Otherwise that label holds the stored id to update.
                if (string.IsNullOrEmpty(m_objViewer.m_lblID.Text))
                {   //流水号为空
                    int intAddorUpdateFlag;
                    if (m_objViewer.m_lblFlag.Text == "")
                    {
                        intAddorUpdateFlag = 1;//Add(1)
                    }
                    else
                    {
                        intAddorUpdateFlag = 2;//Update(2)
                    }
                    m_mthAddDataToTable(dtbMainHealthQuestion, objMainHealthQuestion, m_objViewer.m_dgvMainHealth, intAddorUpdateFlag);
                    // With a table built on this call, this route copies the rows counted in
                    // intDBRowsCount, which was taken before the local add. With an existing
                    // table, only the one new entry is inserted.
                    if (intIsSeriesID == 1)
                    {
                        for (int i = 0; i < intDBRowsCount; i++)
                        {
                            DataRow drMqr = dtbMainHealthQuestion.Rows[i];
                            objAddMainHealthQuestions[i] = new clsCS_MainHealthQuestion_VO();
                            objAddMainHealthQuestions[i].m_strMEMBERFILECODEID_CHR = drMqr["memberfilecodeid_chr"].ToString();
                            objAddMainHealthQuestions[i].m_datILLDATE_DAT = Convert.ToDateTime(drMqr["illdate_dat"].ToString());
                            objAddMainHealthQuestions[i].m_strILLNAME_VCHR = drMqr["illname_vchr"].ToString();
                            objAddMainHealthQuestions[i].m_datILLCURE_DAT = Convert.ToDateTime(drMqr["illcure_dat"].ToString());
                            objAddMainHealthQuestions[i].m_strEVOLVEDESCRIBE = drMqr["evolvedescribe"].ToString();
                            objAddMainHealthQuestions[i].m_lngSERIESID_INT2 = long.Parse(drMqr["seriesid_int2"].ToString());
                            objAddMainHealthQuestions[i].m_datRECORDTIME_DAT = Convert.ToDateTime(drMqr["recordtime_dat"].ToString());
                            lngRes = m_objDomain.m_lngAddMainHealth(ref objAddMainHealthQuestions, 1);
                        }
                    }
                    else
                    {
                        objAddMainHealthQuestions = new clsCS_MainHealthQuestion_VO[1];
                        objAddMainHealthQuestions[0] = objMainHealthQuestion;
                        lngRes = m_objDomain.m_lngAddMainHealth(ref objAddMainHealthQuestions, 1);
                    }
                    // A positive result shows the success box and reloads the grid. A non-positive
                    // one shows nothing and leaves the local row in place.
                    if (lngRes > 0)
                    {
                        MessageBox.Show("保存成功");
                        m_mthSelectMainHealth();
                    }
                }
                else
                {   //流水号不空
                    objAddMainHealthQuestions = new clsCS_MainHealthQuestion_VO[1];
                    // Both m_lblSer and m_lblID must hold numbers here or the parse throws.
                    long lng = long.Parse(m_objViewer.m_lblSer.Text);
                    int intID = int.Parse(m_objViewer.m_lblID.Text);
                    objMainHealthQuestion.m_intID_INT = intID;
                    objMainHealthQuestion.m_lngSERIESID_INT2 = lng;
                    objAddMainHealthQuestions[0] = objMainHealthQuestion;
                    lngRes = m_objDomain.m_lngAddMainHealth(ref objAddMainHealthQuestions, 2);
                    if (lngRes > 0)
                    {
                        MessageBox.Show("修改成功");
                        m_mthSelectMainHealth();
                    }
                }
            }
            else
            {
                // With no file code yet, only the local table is changed.
                int intAddorUpdateFlag;
                if (m_objViewer.m_lblFlag.Text == "")
                {
                    intAddorUpdateFlag = 1;
                }
                else
                {
                    intAddorUpdateFlag = 2;
                }
                //这种情况只更新DataTable
                m_mthAddDataToTable(dtbMainHealthQuestion, objMainHealthQuestion, m_objViewer.m_dgvMainHealth, intAddorUpdateFlag);

            }

        }

        /// <summary>
        /// 删除多次登记内容的功能
        /// </summary>
        internal void m_mthDelete()
        {
            // A main-health entry is deleted from the database when the resident is saved, meaning
            // the series label and file code are both filled. Otherwise it is deleted from the
            // local table only.
            if (m_objViewer.m_lblSer.Text != "" && m_objViewer.m_txtMemberFileCode.Text != "")
            {
                long lngRes = 0;
                clsCS_MainHealthQuestion_VO objMainHealthQuestion = new clsCS_MainHealthQuestion_VO();
                // long.Parse throws if the series label holds text that is not a number. The check
                // above only rules out a blank label.
                objMainHealthQuestion.m_lngSERIESID_INT2 = long.Parse(m_objViewer.m_lblSer.Text);
                // With no stored row selected, nothing is deleted and the user is asked to pick a
                // row.
                if (string.IsNullOrEmpty(m_objViewer.m_lblID.Text))
                {
                    MessageBox.Show("请选择要删除的行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    objMainHealthQuestion.m_intID_INT = int.Parse(m_objViewer.m_lblID.Text);
                    // The user must confirm. Choosing No returns with no further message.
                    if (MessageBox.Show("确定要删除吗？", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        lngRes = m_objDomain.m_lngDeleteMainHealth(objMainHealthQuestion);
                        if (lngRes > 0)
                        {
                            MessageBox.Show("删除成功", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Success reloads the grid, which also renumbers the local ids from 1.
                            m_mthSelectMainHealth();
                        }
                        else
                        {
                            MessageBox.Show("删除失败", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            else
            {
                DataTable dtb = (DataTable)m_objViewer.m_dgvMainHealth.DataSource;
                // A local removal needs a selected local row (the flag filled) and a table with
                // rows. Mode 3 then deletes the row whose id matches the flag.
                if (m_objViewer.m_lblFlag.Text != "" &&  dtb != null && dtb.Rows.Count > 0)
                {
                    m_mthAddDataToTable((DataTable)m_objViewer.m_dgvMainHealth.DataSource, null, m_objViewer.m_dgvMainHealth, 3);
                }
                else
                {
                    MessageBox.Show("请选择要删除的行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// 服药情况删除
        /// </summary>
        internal void m_mthDeleteLastMedicine()
        {
            // Past medicine follows the same rule: a database delete by m_lblLastID for a saved
            // resident, otherwise a local delete by m_lblLastMedicineFlag.
            if (m_objViewer.m_lblSer.Text != "" && m_objViewer.m_txtMemberFileCode.Text != "")
            {
                long lngRes = 0;
                clsCS_LastMedicineStatus_VO objLastMedicineStatus = new clsCS_LastMedicineStatus_VO();
                objLastMedicineStatus.m_lngSERIESID_INT2 = long.Parse(m_objViewer.m_lblSer.Text);
                if (string.IsNullOrEmpty(m_objViewer.m_lblLastID.Text))
                {
                    MessageBox.Show("请选择要删除的行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // This point is reached only with a stored row selected, and the delete still
                    // waits for the user's confirmation.
                    objLastMedicineStatus.m_intID_INT = int.Parse(m_objViewer.m_lblLastID.Text);
                    if (MessageBox.Show("确定要删除吗？", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        lngRes = m_objDomain.m_lngDeleteLastMedicine(objLastMedicineStatus);
                        if (lngRes > 0)
                        {
                            MessageBox.Show("删除成功", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            m_mthSelectLastMedicine();
                        }
                        else
                        {
                            MessageBox.Show("删除失败", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            else
            {
                DataTable dtb = (DataTable)m_objViewer.m_dgvLastMedicine.DataSource;
                if (m_objViewer.m_lblLastMedicineFlag.Text != "" && dtb != null && dtb.Rows.Count > 0)
                {
                    m_mthAddDataToLastMedicine((DataTable)m_objViewer.m_dgvLastMedicine.DataSource, null, m_objViewer.m_dgvLastMedicine, 3);
                }
                else
                {
                    MessageBox.Show("请选择要删除的行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        /// <summary>
        /// This applies one change to the past-medicine table and rebinds the grid. Mode 1 adds a
        /// row from p_objLastMedicine; modes 2 and 3 edit or delete the row whose local id equals
        /// m_lblLastMedicineFlag. p_objLastMedicine may be null only in mode 3, and any other mode
        /// value only rebinds.
        /// </summary>
        private void m_mthAddDataToLastMedicine(DataTable p_dtbLastMedicine, clsCS_LastMedicineStatus_VO p_objLastMedicine, DataGridView p_dgvLastMedicine, int p_intAddDeleteUpdate)
        {
            if (p_intAddDeleteUpdate == 1)//新建 
            {
                DataRow drNewLastMedicine = p_dtbLastMedicine.NewRow();
                drNewLastMedicine["memberfilecodeid_chr"] = p_objLastMedicine.m_strMEMBERFILECODEID_CHR;
                drNewLastMedicine["usemedicinedate_dat"] = p_objLastMedicine.m_datUSEMEDICINEDATE_DAT;
                drNewLastMedicine["medicinename_vchr"] = p_objLastMedicine.m_strMEDICINENAME_VCHR;
                // The display name comes from the lookup box's Text, while medicinename_vchr keeps
                // its Value.
                drNewLastMedicine["medicinename"] = m_objViewer.m_txtMedicineName.Text;
                drNewLastMedicine["stoporchangedate_dat"] = p_objLastMedicine.m_datSTOPORCHANGEDATE_DAT;
                drNewLastMedicine["medicineusemode_vchr"] = p_objLastMedicine.m_strMEDICINEUSEMODE_VCHR;
                drNewLastMedicine["kickback_vchr"] = p_objLastMedicine.m_strKICKBACK_VCHR;
                drNewLastMedicine["seriesid_int2"] = p_objLastMedicine.m_lngSERIESID_INT2;
                drNewLastMedicine["recordtime_dat"] = p_objLastMedicine.m_datRECORDTIME_DAT;
                // This id is a local row number, not the database key. It is the largest id in the
                // table plus one, so the third row added to an empty table gets 3. The edit and
                // delete branches find rows with Select("id=" + flag), so this column and the
                // viewer's flag label must agree.
                object objMaxID = p_dtbLastMedicine.Compute("MAX(id)", "");
                drNewLastMedicine["id"] = objMaxID is DBNull ? 1 : Convert.ToInt32(objMaxID) + 1;
                p_dtbLastMedicine.Rows.Add(drNewLastMedicine);
            }
            else if (p_intAddDeleteUpdate == 2)//编辑 
            {
                // The flag is pasted into a filter expression, so it must be numeric text. A blank
                // flag makes the filter "id=" invalid, and Select throws.
                DataRow[] drLastMedicines = p_dtbLastMedicine.Select("id=" + m_objViewer.m_lblLastMedicineFlag.Text);
                // When no row matches, the table is left unchanged and no message is shown.
                if (drLastMedicines.Length != 0)
                {
                    // An edit leaves memberfilecodeid_chr, seriesid_int2 and recordtime_dat as
                    // they were when the row was added.
                    drLastMedicines[0]["usemedicinedate_dat"] = p_objLastMedicine.m_datUSEMEDICINEDATE_DAT;
                    drLastMedicines[0]["medicinename_vchr"] = p_objLastMedicine.m_strMEDICINENAME_VCHR;
                    drLastMedicines[0]["medicinename"] = m_objViewer.m_txtMedicineName.Text;
                    drLastMedicines[0]["stoporchangedate_dat"] = p_objLastMedicine.m_datSTOPORCHANGEDATE_DAT;
                    drLastMedicines[0]["medicineusemode_vchr"] = p_objLastMedicine.m_strMEDICINEUSEMODE_VCHR;
                    drLastMedicines[0]["kickback_vchr"] = p_objLastMedicine.m_strKICKBACK_VCHR;
                    // AcceptChanges marks every row in the table Unchanged, not just this one. The
                    // save path finds unsaved rows by a blank id_int rather than by row state, so
                    // those rows are still sent.
                    p_dtbLastMedicine.AcceptChanges();
                }
            }
            else if (p_intAddDeleteUpdate == 3)  //删除
            {
                DataRow[] drLastMedicines = p_dtbLastMedicine.Select("id=" + m_objViewer.m_lblLastMedicineFlag.Text);
                if (drLastMedicines.Length != 0)
                {
                    // Delete followed by AcceptChanges removes the row outright. With ids 1, 2, 3,
                    // deleting 3 lets the next add reuse 3, while deleting 2 leaves a gap.
                    drLastMedicines[0].Delete();
                    p_dtbLastMedicine.AcceptChanges();
                }
            }
            // Assigning the table binds a newly built one the first time and refreshes the grid on
            // later calls.
            p_dgvLastMedicine.DataSource = p_dtbLastMedicine;
        }

        //最近暂时健康问题
        private void m_mthAddDataToTemporaryHealth(DataTable p_dtbTemporaryHealth, cls_CS_TemporarilyHealth_VO p_objTemporaryHealth, DataGridView p_dgvTemporaryHealth, int p_intAddDeleteUpdate)
        {
            // These are the same add, edit and delete modes as the past-medicine helper, applied
            // to temporary health rows and keyed by m_lblTemporaryFlag.
            if (p_intAddDeleteUpdate == 1)//新建 
            {
                DataRow drNewTemporaryHealth = p_dtbTemporaryHealth.NewRow();
                drNewTemporaryHealth["memberfilecodeid_chr"] = p_objTemporaryHealth.m_strMEMBERFILECODEID_CHR;
                drNewTemporaryHealth["startilldate_dat"] = p_objTemporaryHealth.m_datSTARTILLDATE_DAT;
                drNewTemporaryHealth["questionnamecode_vchr"] = p_objTemporaryHealth.m_strQUESTIONNAMECODE_VCHR;
                drNewTemporaryHealth["questionname"] = m_objViewer.m_txtTemporaryProblemName.Text;
                drNewTemporaryHealth["curedate_dat"] = p_objTemporaryHealth.m_datCUREDATE_DAT;
                drNewTemporaryHealth["symptom_vchr"] = p_objTemporaryHealth.m_strSYMPTOM_VCHR;
                drNewTemporaryHealth["directionadvice_vchr"] = p_objTemporaryHealth.m_strDIRECTIONADVICE_VCHR;
                drNewTemporaryHealth["seriesid_int2"] = p_objTemporaryHealth.m_lngSERIESID_INT2;
                drNewTemporaryHealth["recordtime_dat"] = p_objTemporaryHealth.m_datRECORDTIME_DAT;
                // The new local id is one more than the current maximum. In an empty table, MAX
                // returns DBNull and the first row gets 1.
                object objMaxID = p_dtbTemporaryHealth.Compute("MAX(id)", "");
                drNewTemporaryHealth["id"] = objMaxID is DBNull ? 1 : Convert.ToInt32(objMaxID) + 1;
                p_dtbTemporaryHealth.Rows.Add(drNewTemporaryHealth);
            }
            else if (p_intAddDeleteUpdate == 2)//编辑 
            {
                DataRow[] drTemporaryHealths = p_dtbTemporaryHealth.Select("id=" + m_objViewer.m_lblTemporaryFlag.Text);
                if (drTemporaryHealths.Length != 0)
                {
                    // An edit keeps the row's file code, series id and record time. Only the
                    // dates, problem, symptom and advice change.
                    drTemporaryHealths[0]["startilldate_dat"] = p_objTemporaryHealth.m_datSTARTILLDATE_DAT;
                    drTemporaryHealths[0]["questionnamecode_vchr"] = p_objTemporaryHealth.m_strQUESTIONNAMECODE_VCHR;
                    drTemporaryHealths[0]["questionname"] = m_objViewer.m_txtTemporaryProblemName.Text;
                    drTemporaryHealths[0]["curedate_dat"] = p_objTemporaryHealth.m_datCUREDATE_DAT;
                    drTemporaryHealths[0]["symptom_vchr"] = p_objTemporaryHealth.m_strSYMPTOM_VCHR;
                    drTemporaryHealths[0]["directionadvice_vchr"] = p_objTemporaryHealth.m_strDIRECTIONADVICE_VCHR;
                    // Accepting changes here resets the state of every row. The save path does not
                    // rely on those states for this table.
                    p_dtbTemporaryHealth.AcceptChanges();
                }
            }
            else if (p_intAddDeleteUpdate == 3)  //删除
            {
                DataRow[] drTemporaryHealths = p_dtbTemporaryHealth.Select("id=" + m_objViewer.m_lblTemporaryFlag.Text);
                if (drTemporaryHealths.Length != 0)
                {
                    drTemporaryHealths[0].Delete();
                    p_dtbTemporaryHealth.AcceptChanges();
                }
            }
            p_dgvTemporaryHealth.DataSource = p_dtbTemporaryHealth;
        }
        //健康问题描述
        private void m_mthAddDataToHealthDescription(DataTable p_dtbHealthDescription, cls_CS_HealthQuestionDescription_VO p_objHealthQuestionDescription, DataGridView p_dgvHealthDescription, int p_intAddDeleteUpdate)
        {
            // These are the same three modes for health descriptions, keyed by
            // m_lblHealthDescriptionFlag.
            if (p_intAddDeleteUpdate == 1)//新建 
            {
                DataRow drNewHealthDescription = p_dtbHealthDescription.NewRow();
                drNewHealthDescription["memberfilecodeid_chr"] = p_objHealthQuestionDescription.m_strMEMBERFILECODEID_CHR;
                drNewHealthDescription["startilldate_dat"] = p_objHealthQuestionDescription.m_datSTARTILLDATE_DAT;
                drNewHealthDescription["questionnamecode_vchr"] = p_objHealthQuestionDescription.m_strQUESTIONNAMECODE_VCHR;
                drNewHealthDescription["questionname"] = m_objViewer.m_txtHealthProblemName.Text;
                drNewHealthDescription["checkdate_dat"] = p_objHealthQuestionDescription.m_datCHECKDATE_DAT;
                drNewHealthDescription["subjectinformation_vchr"] = p_objHealthQuestionDescription.m_strSUBJECTINFORMATION_VCHR;
                drNewHealthDescription["objectinformation_vchr"] = p_objHealthQuestionDescription.m_strOBJECTINFORMATION_VCHR;
                drNewHealthDescription["evaluationinformation_vchr"] = p_objHealthQuestionDescription.m_strEVALUATIONINFORMATION_VCHR;
                drNewHealthDescription["planioninformation_vchr"] = p_objHealthQuestionDescription.m_strPLANIONINFORMATION_VCHR;
                drNewHealthDescription["seriesid_int2"] = p_objHealthQuestionDescription.m_lngSERIESID_INT2;
                drNewHealthDescription["recordtime_dat"] = p_objHealthQuestionDescription.m_datRECORDTIME_DAT;
                object objMaxID = p_dtbHealthDescription.Compute("MAX(id)", "");
                drNewHealthDescription["id"] = objMaxID is DBNull ? 1 : Convert.ToInt32(objMaxID) + 1;
                p_dtbHealthDescription.Rows.Add(drNewHealthDescription);
            }
            else if (p_intAddDeleteUpdate == 2)//编辑 
            {
                DataRow[] drHealthDescription = p_dtbHealthDescription.Select("id=" + m_objViewer.m_lblHealthDescriptionFlag.Text);
                if (drHealthDescription.Length != 0)
                {
                    drHealthDescription[0]["startilldate_dat"] = p_objHealthQuestionDescription.m_datSTARTILLDATE_DAT;
                    drHealthDescription[0]["questionnamecode_vchr"] = p_objHealthQuestionDescription.m_strQUESTIONNAMECODE_VCHR;
                    drHealthDescription[0]["questionname"] = m_objViewer.m_txtHealthProblemName.Text;
                    // Column lookup by name in a DataTable falls back to a case-insensitive match
                    // when it is unambiguous, so these upper-case names reach the lower-case
                    // columns.
                    drHealthDescription[0]["CHECKDATE_DAT"] = p_objHealthQuestionDescription.m_datCHECKDATE_DAT;
                    drHealthDescription[0]["SUBJECTINFORMATION_VCHR"] = p_objHealthQuestionDescription.m_strSUBJECTINFORMATION_VCHR;
                    drHealthDescription[0]["OBJECTINFORMATION_VCHR"] = p_objHealthQuestionDescription.m_strOBJECTINFORMATION_VCHR;
                    drHealthDescription[0]["EVALUATIONINFORMATION_VCHR"] = p_objHealthQuestionDescription.m_strEVALUATIONINFORMATION_VCHR;
                    drHealthDescription[0]["PLANIONINFORMATION_VCHR"] = p_objHealthQuestionDescription.m_strPLANIONINFORMATION_VCHR;
                    p_dtbHealthDescription.AcceptChanges();
                }
            }
            else if (p_intAddDeleteUpdate == 3)  //删除
            {
                DataRow[] drHealthDescription = p_dtbHealthDescription.Select("id=" + m_objViewer.m_lblHealthDescriptionFlag.Text);
                if (drHealthDescription.Length != 0)
                {
                    drHealthDescription[0].Delete();
                    p_dtbHealthDescription.AcceptChanges();
                }
            }
            p_dgvHealthDescription.DataSource = p_dtbHealthDescription;
        }
       

        /// <summary>
        /// This is the main-health version of the helper. Mode 1 adds from p_objMainHealthQuestion;
        /// modes 2 and 3 edit or delete the row whose local id equals m_lblFlag; the grid is then
        /// rebound.
        /// </summary>
        private void m_mthAddDataToTable(DataTable p_dtbMainHealthQuestion, clsCS_MainHealthQuestion_VO p_objMainHealthQuestion, DataGridView p_dgvMainHealth, int p_intAddDeleteUpdate)
        {
            if (p_intAddDeleteUpdate == 1)//新建 
            {
                DataRow drNewMainHealth = p_dtbMainHealthQuestion.NewRow();
                drNewMainHealth["memberfilecodeid_chr"] = p_objMainHealthQuestion.m_strMEMBERFILECODEID_CHR;
                drNewMainHealth["illdate_dat"] = p_objMainHealthQuestion.m_datILLDATE_DAT;
                drNewMainHealth["illname_vchr"] = p_objMainHealthQuestion.m_strILLNAME_VCHR;
                // illname holds the lookup box's display text, and illname_vchr holds its Value.
                drNewMainHealth["illname"] = m_objViewer.m_txtProblemName.Text;
                drNewMainHealth["illcure_dat"] = p_objMainHealthQuestion.m_datILLCURE_DAT;
                drNewMainHealth["evolvedescribe"] = p_objMainHealthQuestion.m_strEVOLVEDESCRIBE;
                drNewMainHealth["seriesid_int2"] = p_objMainHealthQuestion.m_lngSERIESID_INT2;
                drNewMainHealth["recordtime_dat"] = p_objMainHealthQuestion.m_datRECORDTIME_DAT;
                object objMaxID = p_dtbMainHealthQuestion.Compute("MAX(id)", "");
                // With ids 1, 2 and 4 in the table, the new row gets 5. Gaps left by deletes are
                // not filled.
                drNewMainHealth["id"] = objMaxID is DBNull ? 1 : Convert.ToInt32(objMaxID) + 1;
                p_dtbMainHealthQuestion.Rows.Add(drNewMainHealth);
            }
            else if (p_intAddDeleteUpdate == 2)//编辑 
            {
                DataRow[] drMainHealth = p_dtbMainHealthQuestion.Select("id=" + m_objViewer.m_lblFlag.Text);
                if (drMainHealth.Length != 0)
                {
                    // An edit keeps the row's file code, series id and record time. Only the
                    // dates, problem name and progress text change.
                    drMainHealth[0]["illdate_dat"] = p_objMainHealthQuestion.m_datILLDATE_DAT;
                    drMainHealth[0]["illname_vchr"] = p_objMainHealthQuestion.m_strILLNAME_VCHR;
                    drMainHealth[0]["illname"] = m_objViewer.m_txtProblemName.Text;
                    drMainHealth[0]["illcure_dat"] = p_objMainHealthQuestion.m_datILLCURE_DAT;
                    drMainHealth[0]["evolvedescribe"] = p_objMainHealthQuestion.m_strEVOLVEDESCRIBE;
                    p_dtbMainHealthQuestion.AcceptChanges();
                }
            }
            else if (p_intAddDeleteUpdate == 3)  //删除
            {
                DataRow[] drMainHealth = p_dtbMainHealthQuestion.Select("id=" + m_objViewer.m_lblFlag.Text);
                if (drMainHealth.Length != 0)
                {
                    drMainHealth[0].Delete();
                    p_dtbMainHealthQuestion.AcceptChanges();
                }
            }
            p_dgvMainHealth.DataSource = p_dtbMainHealthQuestion;
        }

        /// <summary>
        /// 读取多次登记情况的数据
        /// </summary>
        internal void m_mthSelectMainHealth()
        {
            // A new table is built on every call, so the grid loses any local rows not yet saved.
            DataTable dtbMainHealth = new DataTable();
            long lng;
            // A blank or non-numeric series label returns before the grid is touched, leaving
            // whatever it already shows.
            if (long.TryParse(m_objViewer.m_lblSer.Text, out lng))
            {
                m_objDomain.m_lngSelectMainHealth(ref dtbMainHealth, lng);
            }
            else
            {
                return;
            }
            // This adds the local id used by the flag labels and the add helpers. Rows are
            // numbered in load order: three loaded rows get 1, 2, 3, and the next local add gets
            // 4.
            dtbMainHealth.Columns.Add("id", System.Type.GetType("System.Int32"));
            for (int i = 0; i < dtbMainHealth.Rows.Count; i++)
            {
                // The string is converted to Int32 by the column's type when it is stored.
                dtbMainHealth.Rows[i]["id"] = (i + 1).ToString();
            }
            m_objViewer.m_dgvMainHealth.DataSource = dtbMainHealth;
        }
        #endregion

        #region 上次服药情况
        internal void m_mthSelectLastMedicine()
        {
            // This local table shadows the field of the same name, and the field is not updated by
            // this method.
            DataTable dtbLastMedicine = new DataTable();
            long lng;
            if (long.TryParse(m_objViewer.m_lblSer.Text, out lng))
            {
                m_objDomain.m_lngSelectLastMedicine(ref dtbLastMedicine, lng);
            }
            else
            {
                return;
            }
            dtbLastMedicine.Columns.Add("id", System.Type.GetType("System.Int32"));
            for (int i = 0; i < dtbLastMedicine.Rows.Count; i++)
            {
                dtbLastMedicine.Rows[i]["id"] = (i + 1).ToString();
            }
            m_objViewer.m_dgvLastMedicine.DataSource = dtbLastMedicine;
        }
        #endregion
        #region  最近暂都健康问题
        internal void m_mthSelectTemporaryHealth() //最近暂时健康问题
        {
            // Temporary health is loaded and numbered in the same way, and the field
            // dtbTemporaryHealthy is not updated here.
            DataTable dtbTemporaryHealth = new DataTable();
            long lng;
            if (long.TryParse(m_objViewer.m_lblSer.Text, out lng))
            {
                m_objDomain.m_lngSelectTemporarilyHealth(ref dtbTemporaryHealth, lng);
            }
            else
            {
                return;
            }
            dtbTemporaryHealth.Columns.Add("id", System.Type.GetType("System.Int32"));
            for (int i = 0; i < dtbTemporaryHealth.Rows.Count; i++)
            {
                dtbTemporaryHealth.Rows[i]["id"] = (i + 1).ToString();
            }
            m_objViewer.m_dgvTemporaryHealth.DataSource = dtbTemporaryHealth;
        }

        /// <summary>
        /// The same database-or-local delete rule applies, keyed by m_lblTemporaryID for stored
        /// rows and m_lblTemporaryFlag for local ones.
        /// </summary>
        internal void m_mthDeleteTemporaryhealth()  //最近暂时健康问题
        {
            if (m_objViewer.m_lblSer.Text != "" && m_objViewer.m_txtMemberFileCode.Text != "")
            {
                long lngRes = 0;
                cls_CS_TemporarilyHealth_VO objTemporarilyHealth = new cls_CS_TemporarilyHealth_VO();
                objTemporarilyHealth.m_lngSERIESID_INT2 = long.Parse(m_objViewer.m_lblSer.Text);
                if (string.IsNullOrEmpty(m_objViewer.m_lblTemporaryID.Text))
                {
                    MessageBox.Show("请选择要删除的行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // This point is reached only with a stored row selected, and the user still
                    // has to confirm.
                    objTemporarilyHealth.m_intID_INT = int.Parse(m_objViewer.m_lblTemporaryID.Text);
                    if (MessageBox.Show("确定要删除吗？", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        lngRes = m_objDomain.m_lngDeleteTemporarilyHealth(objTemporarilyHealth);
                        if (lngRes > 0)
                        {
                            MessageBox.Show("删除成功", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            m_mthSelectTemporaryHealth();
                        }
                        else
                        {
                            MessageBox.Show("删除失败", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            else
            {
                DataTable dtb = (DataTable)m_objViewer.m_dgvTemporaryHealth.DataSource;
                if (m_objViewer.m_lblTemporaryFlag.Text != "" && dtb != null && dtb.Rows.Count > 0)
                {
                    m_mthAddDataToTemporaryHealth((DataTable)m_objViewer.m_dgvTemporaryHealth.DataSource, null, m_objViewer.m_dgvTemporaryHealth, 3);
                }
                else
                {
                    MessageBox.Show("请选择要删除的行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// The same rule applies to health descriptions: m_lblHealthDescriptionID for the database,
        /// m_lblHealthDescriptionFlag for the local table.
        /// </summary>
        internal void m_mthDeleteHealthDescription()  //健康问题描述
        {
            if (m_objViewer.m_lblSer.Text != "" && m_objViewer.m_txtMemberFileCode.Text != "")
            {
                long lngRes = 0;
                cls_CS_HealthQuestionDescription_VO objHealthDescription = new cls_CS_HealthQuestionDescription_VO();
                objHealthDescription.m_lngSERIESID_INT2 = long.Parse(m_objViewer.m_lblSer.Text);
                if (string.IsNullOrEmpty(m_objViewer.m_lblHealthDescriptionID.Text))
                {
                    MessageBox.Show("请选择要删除的行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    objHealthDescription.m_intID_INT = int.Parse(m_objViewer.m_lblHealthDescriptionID.Text);
                    if (MessageBox.Show("确定要删除吗？", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        lngRes = m_objDomain.m_lngDeleteHealthQuestionDescription(objHealthDescription);
                        if (lngRes > 0)
                        {
                            MessageBox.Show("删除成功", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            m_mthSelectHealthDescription();
                        }
                        else
                        {
                            MessageBox.Show("删除失败", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            else
            {
                DataTable dtb = (DataTable)m_objViewer.m_dgvHealthDescription.DataSource;
                if (m_objViewer.m_lblHealthDescriptionFlag.Text != "" && dtb != null && dtb.Rows.Count > 0)
                {
                    m_mthAddDataToHealthDescription((DataTable)m_objViewer.m_dgvHealthDescription.DataSource, null, m_objViewer.m_dgvHealthDescription, 3);
                }
                else
                {
                    MessageBox.Show("请选择要删除的行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// This reloads health descriptions for the current series id and numbers them from 1 for
        /// the local id.
        /// </summary>
        internal void m_mthSelectHealthDescription()  //健康问题描述
        {
            DataTable dtbHealthDescription = new DataTable();
            long lng;
            if (long.TryParse(m_objViewer.m_lblSer.Text, out lng))
            {
                m_objDomain.m_lngSelectHealthQuestionDescription(ref dtbHealthDescription, lng);
            }
            else
            {
                return;
            }
            dtbHealthDescription.Columns.Add("id", System.Type.GetType("System.Int32"));
            for (int i = 0; i < dtbHealthDescription.Rows.Count; i++)
            {
                dtbHealthDescription.Rows[i]["id"] = (i + 1).ToString();
            }
            m_objViewer.m_dgvHealthDescription.DataSource = dtbHealthDescription;
        }

        /// <summary>
        /// This reloads the irritability grid for the current series id and numbers its rows like
        /// the other grids.
        /// </summary>
        internal void m_mthSelectIrritability()  //易激惹性药物使用情况
        {
            DataTable dtbIrritability = new DataTable();
            long lng;
            if (long.TryParse(m_objViewer.m_lblSer.Text, out lng))
            {
                m_objDomain.m_lngSelectIrritability(ref dtbIrritability, lng);
            }
            else
            {
                return;
            }
            dtbIrritability.Columns.Add("id", System.Type.GetType("System.Int32"));
            for (int i = 0; i < dtbIrritability.Rows.Count; i++)
            {
                dtbIrritability.Rows[i]["id"] = (i + 1).ToString();
            }
            // Once rows are loaded and bound, the next save skips the branch that copies grid rows
            // into a new table. It reads row states instead.
            m_objViewer.m_dgvIrritability.DataSource = dtbIrritability;
        }

        #endregion
        /// <summary>
        /// 抽烟下拉列表初始化
        /// </summary>
        /// <param name="p_dtbSource"></param>
        internal void m_mthGetSmoke(out System.Data.DataTable p_dtbSource)
        {
            //初始化数据源
            long lngRes = m_objDomain.m_lngGetSmoke(out p_dtbSource);
        }
        /// <summary>
        /// 喝酒下拉列表初始化
        /// </summary>
        /// <param name="p_dtbSource"></param>
        internal void m_mthGetDrink(out System.Data.DataTable p_dtbSource)
        {
            //初始化数据源
            long lngRes = m_objDomain.m_lngGetDrink(out p_dtbSource);
        }
        /// <summary>
        /// 药物依赖下拉列表初始化
        /// </summary>
        /// <param name="p_dtbSource"></param>
        internal void m_mthGetDependMedicine(out System.Data.DataTable p_dtbSource)
        {
            //初始化数据源
            long lngRes = m_objDomain.m_lngGetDependMedicine(out p_dtbSource);
        }
        /// <summary>
        /// 生活条件下拉列表初始化
        /// </summary>
        /// <param name="p_dtbSource"></param>
        internal void m_mthGetLiveCondition(out System.Data.DataTable p_dtbSource)
        {
            //初始化数据源
            long lngRes = m_objDomain.m_lngGetLiveCondition(out p_dtbSource);
        }
        /// <summary>
        /// 家族病史下拉列表初始化
        /// </summary>
        /// <param name="p_dtbSource"></param>
        internal void m_mthGetFamilyDisease(out System.Data.DataTable p_dtbSource)
        {
            //初始化数据源
            long lngRes = m_objDomain.m_lngGetFamilyDisease(out p_dtbSource);
        }
        /// <summary>
        /// 吃东西习惯下拉列表初始化
        /// </summary>
        /// <param name="p_dtbSource"></param>
        internal void m_mthGetEatCustom(out System.Data.DataTable p_dtbSource)
        {
            //初始化数据源
            long lngRes = m_objDomain.m_lngGetEatCustom(out p_dtbSource);
        }
        /// <summary>
        /// 主食习惯下拉列表初始化
        /// </summary>
        /// <param name="p_dtbSource"></param>
        internal void m_mthGetMainFood(out System.Data.DataTable p_dtbSource)
        {
            //初始化数据源
            long lngRes = m_objDomain.m_lngGetMainFood(out p_dtbSource);
        }
        /// <summary>
        /// 每日水果摄入量下拉列表初始化
        /// </summary>
        /// <param name="p_dtbSource"></param>
        internal void m_mthGetEveryDayFruit(out System.Data.DataTable p_dtbSource)
        {
            //初始化数据源
            long lngRes = m_objDomain.m_lngGetEveryDayFruit(out p_dtbSource);
        }
        /// <summary>
        /// 锻炼方式下拉列表初始化
        /// </summary>
        /// <param name="p_dtbSource"></param>
        internal void m_mthGetExerciseStyle(out System.Data.DataTable p_dtbSource)
        {
            //初始化数据源
            long lngRes = m_objDomain.m_lngGetExerciseStyle(out p_dtbSource);
        }
        /// <summary>
        /// 锻炼频率下拉列表初始化
        /// </summary>
        /// <param name="p_dtbSource"></param>
        internal void m_mthGetFrequency(out System.Data.DataTable p_dtbSource)
        {
            //初始化数据源
            long lngRes = m_objDomain.m_lngGetFrequency(out p_dtbSource);
        }
        /// <summary>
        /// 每次锻炼时间下拉列表初始化
        /// </summary>
        /// <param name="p_dtbSource"></param>
        internal void m_mthGetExerciseTime(out System.Data.DataTable p_dtbSource)
        {
            //初始化数据源
            long lngRes = m_objDomain.m_lngGetExerciseTime(out p_dtbSource);
        }

        /// <summary>
        /// 加载主要健康问题名称
        /// </summary>
        /// <param name="p_dtbHealthQuestionName"></param>
        public void m_lngGetMainHealthQuestionName(ref DataTable p_dtbHealthQuestionName)
        {
            //初始化数据源
            long lngRes = m_objDomain.m_lngGetMainHealthQuestionName(ref p_dtbHealthQuestionName);
        }


        /// <summary>
        /// 加载服药情况药物名称
        /// </summary>
        /// <param name="p_dtbMedicineName"></param>
        public void m_lngGetMedicineName(ref DataTable p_dtbMedicineName)
        {
            //初始化数据源
            long lngRes = m_objDomain.m_lngGetMedicineName(ref p_dtbMedicineName);
        }

        /// <summary>
        /// 获取特定药物的服用方法
        /// </summary>
        /// <param name="p_strUseMode"></param>
        /// <param name="p_strMedicineID"></param>
        internal void m_mthGetUseMode(ref string p_strUseMode, string p_strMedicineID)
        {
            // The use mode for the given medicine id comes back only through p_strUseMode. The
            // result code is dropped, so the caller sees just what the data layer wrote into that
            // string.
            long lngRes = m_objDomain.m_lngGetUseMode(ref p_strUseMode, p_strMedicineID);
        }

    }
}
