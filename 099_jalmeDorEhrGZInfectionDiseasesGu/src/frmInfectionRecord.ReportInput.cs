/*
 * Gathers an infectious-disease report card from the form's controls and checks it before it is
 * saved. m_mthGetVOFromView copies every field into a new clsInfectionReport_Vo, turning radio
 * buttons, check boxes and combo boxes into numeric or string codes and treating the blank date
 * mask as no date. m_blnCheckedNullValue runs the required-field checks in a fixed order and stops
 * at the first failure, showing a message and focusing the control. The remaining handlers keep
 * the form consistent: the disease type, disease and sub-item lists reload each other in cascade,
 * check boxes enable or disable their date pickers, and the ICD box is filled from a dictionary
 * dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ehr.GZInfectionDiseases.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ehr.GZInfectionDiseases.Gui
{
    public partial class frmInfectionRecord
    {
        /// <summary>
        /// Builds a fresh value object from the current screen state and hands it back through the
        /// out parameter. It does no validation of its own, so m_blnCheckedNullValue is expected to
        /// pass first. Convert.ToDateTime and Convert.ToInt32 throw on text they cannot parse, and
        /// calling ToString on a combo with no selected value throws as well.
        /// </summary>
        internal void m_mthGetVOFromView(out clsInfectionReport_Vo p_objVO)
        {
            p_objVO = new clsInfectionReport_Vo();
            // The report id and activity type come from form state, so the object is tied to the
            // record and report type the form was opened with.
            p_objVO.m_lngSeqId_int = p_ReportId;
            p_objVO.m_str_activity_type_code = this.p_typeCode;
            p_objVO.m_strPatientID_chr = this._m_objPatientInfo.m_strPatientId;

            // When _m_intOpType is 1, the current login is stamped as the modifier and the report
            // is marked checked with status 1. Any other value only sets status 2 and leaves the
            // modifier fields unset.
            if (this._m_intOpType == 1)
            {
                p_objVO.m_strModifyID = this.LoginInfo.m_strEmpID;
                p_objVO.m_strModifyName = this.LoginInfo.m_strEmpName;
                p_objVO.m_intReportHasChecked_int = 1;
                p_objVO.m_intStatus_int = 1;
            }
            else
            {
                p_objVO.m_intStatus_int = 2;
            }
            p_objVO.m_str_RegisterID = this._m_objPatientInfo.m_str_RegisterID;
            // Department comes from the global login info rather than the patient, so it reflects
            // whoever is filling in the card.
            p_objVO.m_strDeptID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strDepartmentID;// 科室代码
            p_objVO.m_strDeptName = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strdepartmentName;// 科室名称

            //传染病字典
            if (!this.m_ListICD10.SelectedValue.IsNullOrEmpty())
            {
                p_objVO.m_strInfectionICD = this.m_ListICD10.SelectedValue.ToString();
            }
            else
            {
                p_objVO.m_intIllType2_int = 0;
            }
            //生日
            if (this.m_dtpBirthDat.Text == "    年  月  日")
            {
                p_objVO.m_dtmBirthday_dat = DateTime.MinValue;
            }
            else
            {
                p_objVO.m_dtmBirthday_dat = Convert.ToDateTime(this.m_dtpBirthDat.Text);
            }
            p_objVO.m_intRealAge = this.m_txtRealAge.Text.Trim();
            // The three age-unit buttons map to 1 = year, 2 = month and 3 = day. If none is
            // checked, m_intRealAgeUnit keeps the default value of the new object.
            if (m_rdbAgeYear.Checked)
            {
                p_objVO.m_intRealAgeUnit = 1;
            }
            if (m_rdbAgeMonth.Checked)
            {
                p_objVO.m_intRealAgeUnit = 2;
            }
            if (m_rdbAgeDay.Checked)
            {
                p_objVO.m_intRealAgeUnit = 3;
            }
            //死亡日期
            if (chkDeath.Checked)
            {
                p_objVO.m_dtmDieDate_dat = Convert.ToDateTime(this.m_dtpDeathDat.Text);
            }
            else
            {
                p_objVO.m_dtmDieDate_dat = null;
            }
            //诊断日期
            if (this.m_dtpDiagnoseDat.Text == "    年  月  日   时  分")
            {
                p_objVO.m_dtmExamineDate_dat = DateTime.MinValue;
            }
            else
            {
                p_objVO.m_dtmExamineDate_dat = Convert.ToDateTime(this.m_dtpDiagnoseDat.Text);
            }
            //发病日期
            if (this.m_dtpTakenbadDat.Text == "    年  月  日")
            {
                p_objVO.m_dtmIllDate_dat = DateTime.MinValue;
            }
            else
            {
                p_objVO.m_dtmIllDate_dat = Convert.ToDateTime(this.m_dtpTakenbadDat.Text);
            }
            //报告日期m_dtpPaddedDat
            if (this.m_dtpPaddedDat.Text == "    年  月  日")
            {
                p_objVO.m_dtmReportdate_dat = DateTime.MinValue;
            }
            else
            {
                p_objVO.m_dtmReportdate_dat = Convert.ToDateTime(this.m_dtpPaddedDat.Text);
            }
            //RadioButton
            foreach (Control item in panelInfType.Controls)
            {
                if (item is RadioButton && (item as RadioButton).Checked)
                {
                    switch ((item as RadioButton).Name)
                    {
                        case "m_chkDoubt":
                            p_objVO.m_intIllType1_int = 1;
                            break;
                        case "m_chkClinic":
                            p_objVO.m_intIllType1_int = 2;
                            break;
                        case "m_chkLab":
                            p_objVO.m_intIllType1_int = 3;
                            break;
                        case "m_chkSchlep":
                            p_objVO.m_intIllType1_int = 4;
                            break;
                        default:
                            break;
                    }
                }
            }
            // IsNullOrEmpty here is an extension on the object SelectedValue. Any non-empty value
            // must convert to an int or Convert.ToInt32 throws.
            if (!cboIllType2.SelectedValue.IsNullOrEmpty())
            {
                p_objVO.m_intIllType2_int = Convert.ToInt32(cboIllType2.SelectedValue);
            }
            else
            {
                p_objVO.m_intIllType2_int = 0;
            }

            // The three cascading dictionary lists are copied only when both the shown text and
            // the selected value are non-empty. The id is stored as an int and the text as the
            // display name, so each list's value member must hold numeric strings.
            if (this.m_txtListInfectionType.Text != "" && !string.IsNullOrEmpty(m_txtListInfectionType.SelectedValue.ToString()))
            {
                p_objVO.m_intInfectionType_int = Convert.ToInt32(m_txtListInfectionType.SelectedValue);
                p_objVO.m_strInfectionType = m_txtListInfectionType.Text;
            }
            if (this.m_txtListInfection.Text != "" && !string.IsNullOrEmpty(m_txtListInfection.SelectedValue.ToString()))
            {
                p_objVO.m_intInfectioncontent_int = Convert.ToInt32(m_txtListInfection.SelectedValue);
                p_objVO.m_strInfectioncontent = m_txtListInfection.Text;
            }
            if (this.m_txtListInfect.Text != "" && !string.IsNullOrEmpty(m_txtListInfect.SelectedValue.ToString()))
            {
                p_objVO.m_intInfectionNode_int = Convert.ToInt32(m_txtListInfect.SelectedValue);
                p_objVO.m_strInfectionNode = m_txtListInfect.Text;
            }
            // This guard skips the loop when none of the six residence buttons is checked, which
            // leaves m_intPatientBeyond_int at its default.
            if (m_rdbNative.Checked || m_rdbOtherTowm.Checked || m_txtOtherCity.Checked || m_rdbOtherProvince.Checked || m_rdbGAT.Checked || m_rdbForeign.Checked)
            {
                foreach (Control item in panelAddress.Controls)
                {
                    if (item is RadioButton && (item as RadioButton).Checked)
                    {
                        // Residence is matched on the radio button's visible Text, not its Name,
                        // so the six captions must stay exactly as written in these cases. For
                        // example, the button captioned 外省 yields 4.
                        switch ((item as RadioButton).Text)
                        {
                            case "本县区":
                                p_objVO.m_intPatientBeyond_int = 1;
                                break;
                            case "本市其他县区":
                                p_objVO.m_intPatientBeyond_int = 2;
                                break;
                            case "本省其他市":
                                p_objVO.m_intPatientBeyond_int = 3;
                                break;
                            case "外省":
                                p_objVO.m_intPatientBeyond_int = 4;
                                break;
                            case "港澳台":
                                p_objVO.m_intPatientBeyond_int = 5;
                                break;
                            case "外籍":
                                p_objVO.m_intPatientBeyond_int = 6;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            // The career value is stored as a string, unlike the other dictionary ids that are
            // converted to int.
            if (this.m_txtListCareer.Text != "" && !string.IsNullOrEmpty(this.m_txtListCareer.SelectedValue.ToString()))
            {
                p_objVO.m_intPatientCareer_int = this.m_txtListCareer.SelectedValue.ToString();
                p_objVO.m_strPatientCareer = this.m_txtListCareer.Text;
            }

            if (!string.IsNullOrEmpty(this.m_txtListSex.Text))
            {
                // Sex text 男 maps to 1 and 女 to 2. Any other non-empty text keeps the default code
                // but is still copied into m_strPatientSex.
                switch (this.m_txtListSex.Text)
                {
                    case "男":
                        p_objVO.m_intPatientSex_int = 1;
                        break;
                    case "女":
                        p_objVO.m_intPatientSex_int = 2;
                        break;
                    default:
                        break;
                }
                p_objVO.m_strPatientSex = this.m_txtListSex.Text;
            }
            // The report type is 1 for a first report and 2 for a revision. If both were checked,
            // the later assignment (2) would win. m_blnCheckedNullValue only requires that at
            // least one of them is checked.
            if (m_rdbFirstReport.Checked)
            {
                p_objVO.m_intReportType_int = 1;
            }
            if (m_rdbRevisalReport.Checked)
            {
                p_objVO.m_intReportType_int = 2;
            }
            p_objVO.m_strBackCard_vchr = this.m_txtUntread.Text;
            p_objVO.m_strHosptialLinkPhone_vchar = this.m_txtDocPhoneNo.Text;
            p_objVO.m_strIdCard_vchr = this.m_txtIDCardNo.Text;
            p_objVO.m_strIllName_vchr = this.m_txtRevisal.Text;
            // The address province, city, county and town come from the SelectedValue of their
            // lookups, while the village and doorplate are free text.
            p_objVO.m_strPatientAddressCity_vchr = this.txtCity.SelectedValue;
            p_objVO.m_strPatientAddressCounty_vchr = this.txtArea.SelectedValue;
            p_objVO.m_strPatientAddressProvice_vchr = this.txtProvince.SelectedValue;
            p_objVO.m_strPatientAddressRoad_vchr = this.m_txtListDoorplate.Text;
            p_objVO.m_strPatientAddressTown_vchr = this.txtTown.SelectedValue;
            p_objVO.m_strPatientAddressVillage_vchr = this.m_txtListVillage.Text;
            p_objVO.m_strPatientLinkPhone_vchr = this.m_txtPhoneNumber.Text;
            p_objVO.m_strPatientName_vchr = this.m_txtPatientName.Text;
            p_objVO.m_strPatientParentName_vchr = this.m_txtParentName.Text;
            p_objVO.m_strReMark_vchr = this.m_txtRemark.Text;
            p_objVO.m_strRepordOrganize_vchr = this.m_txtReporder.Text;
            p_objVO.m_strReportCode_chr = this.m_txtCardNo.Text;

            // The reporting doctor is the logged-in employee, not the name typed in
            // m_txtListDocSign, which is only checked for presence.
            p_objVO.m_strReportDoctor_chr = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            p_objVO.m_strReportDoctorName = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;

            p_objVO.m_strWorkPlace_vchr = this.m_txtWorkPlace.Text;
            // Each of these combos must have a selected value, because ToString is called on
            // SelectedValue without any null guard.
            p_objVO.m_strGANRANTUJING = cboGranRanTuJin.SelectedValue.ToString();//感染途径
            p_objVO.m_strGANRANTUJINGQT = txtGranRanTuJinQT.Text.Trim();//感染途径其他
            p_objVO.m_strJIECHUFANGSHI = cboJieChuFangShi.SelectedValue.ToString();//接触方式
            p_objVO.m_strJIECHUFANGSHIQT = txtJieChuFangShiQT.Text.Trim();//接触方式其他
            p_objVO.m_strZSS_ZHUSHQIRS = txtGongYongZhuSheQiRS.Text.Trim();//共用注射器人数
            p_objVO.m_strFHYX_FEIHUNXXW = txtFeiHunXXWRS.Text.Trim();//非婚异性性伙伴人数
            p_objVO.m_strNN_TONGXINGXXW = txtTongXingXXWRS.Text.Trim();//同性性伙伴人数
            p_objVO.m_strSHENGZHIDAOYYT = cboShengFenvelioDaoShaYan.SelectedValue.ToString();//生殖道沙眼衣原体
            p_objVO.m_strXB_SHIYANSHIJG = cboShiYanShiJieGuo.SelectedValue.ToString();//实验室检测结果
            //HBSAG_DAT HbsAg阳性时间
            p_objVO.m_strHBSAG_DAT = cboHBsAgYangXingShiJian.SelectedValue.ToString();

            //乙肝症状出现时间 YGZHENGZHUANG_DAT

            if (!chkYGZhengZhuangWu.Checked)
            {
                p_objVO.m_strYGZHENGZHUANG_DAT = Convert.ToDateTime(dgvYiGanTZSJ.Value);
            }
            else
            {
                p_objVO.m_strYGZHENGZHUANG_DAT = null;
            }

            //YGZHENGZHUANG_WU乙肝症状无
            p_objVO.m_strYGZHENGZHUANG_WU = chkYGZhengZhuangWu.Checked ? "1" : "";
            p_objVO.m_strYGALT = txtALT.Text.Trim();

            p_objVO.m_strHGCIGM1JG = cboHBcIgM1JieGuo.SelectedValue.ToString();//核心抗体IgM1 结果
            p_objVO.m_strGANCHUANJG = cboGanChuanJieGuo.SelectedValue.ToString();//肝穿结果
            p_objVO.m_strHBS = cboHBsAgYinZhuan.SelectedValue.ToString();//HBsA
            p_objVO.m_strQINMIJIECHUZZ = cboQinMiJieChuZheYouWu.SelectedValue.ToString();//亲密接触者有无症状
            p_objVO.m_strSHOUZHIZHUANGTAI = cboShouFenvelioZhuangTai.SelectedValue.ToString();//收治状态

            p_objVO.m_strSHOUZHIJIGOU = cboShouFenvelioJiGou.SelectedValue.ToString();//收治机构

            p_objVO.m_strXINGUANBEIZHU = txtXinGuanBeiZhu.Text.Trim();//新冠备注
            p_objVO.m_strSHURUBINGLILX = cboShuRuBingLiLeiXing.SelectedValue.ToString();//输入病例类型
            p_objVO.m_strORFLABCT = txtORFlabCt.Text.Trim();//ORFlabCT
            p_objVO.m_strNCT = txtNCt.Text.Trim();//NCT
            p_objVO.m_strSHURULAIYUANDI = cboGuoJi.SelectedValue.ToString();//输入来源地
            p_objVO.m_strSHURULAIYUANDIQT = txtShuRuDiQT.Text.Trim();//输入来源地其他
            p_objVO.m_strEducation = cboEducation.SelectedValue.ToString();//文化程度
            p_objVO.m_strJCYBLY = cboJCYBLY.SelectedValue.ToString();//检出样本来源
            p_objVO.m_strJCYBLYQT = txtJCYBLYQT.Text.Trim();//检出样本来源其他
            p_objVO.m_strLINCHUANGYANZHONGCD = cboLinChuangYanZhongChengDu.SelectedValue.ToString();//临床严重程度

            p_objVO.m_strXINGBINGSHI = cboxingbingshi.SelectedValue.ToString();//性病史
            p_objVO.m_strMaritalStatus = cboMaritalStatus.SelectedValue.ToString();//婚姻状况
            //m_strEthnicity民族 1汉族 2其他
            if (chkEthnicity.Checked)
            {
                p_objVO.m_strEthnicity = "1";//汉族
            }
            if (chkEthnicityQT.Checked)
            {
                p_objVO.m_strEthnicity = "2";//其他民族
            }
            p_objVO.m_strEthnicityQT = txtEthnicityQT.Text.Trim();//民族其他
            //m_strJCYXRQ检测阳性时间
            if (!string.IsNullOrEmpty(cboShiYanShiJieGuo.SelectedValue.ToString()))
            {
                p_objVO.m_strJCYXRQ = Convert.ToDateTime(dgvJCYXRQ.Value);
            }
            else
            {
                p_objVO.m_strJCYXRQ = null;
            }

            //m_strJCYXDW
            p_objVO.m_strJCYXDW = txtQRYXDW.Text.Trim();//检测阳性单位
            //m_strSZKB_SHIYANSHIJG 手足口病实验室检查结果
            p_objVO.m_strSZKB_SHIYANSHIJG = cboSZKBSYSJG.SelectedValue.ToString();//手足口病实验室检查结果
            //m_strSZKB_QITA 手足口病其他检测
            p_objVO.m_strSZKB_QITA = txtQTCDBD.Text.Trim();//手足口病其他检测
            //m_strSZKB_ZHONGZHENG 手足口重症病例选择是否1是 2不是
            if (chkZZY.Checked)
            {
                p_objVO.m_strSZKB_ZHONGZHENG = "1";
            }
            else if (chkZZN.Checked)
            {
                p_objVO.m_strSZKB_ZHONGZHENG = "2";
            }
            else
            {
                p_objVO.m_strSZKB_ZHONGZHENG = "";//手足口重症病例选择
            }
        }

        #region CheckNulLValue
        /// <summary>
        /// Returns true when a required value is missing or inconsistent, and false when the form
        /// may be saved, so callers proceed only on false. The checks run in a fixed order and the
        /// first failure shows its message, usually focuses the offending control, and returns;
        /// later checks are not reached.
        /// </summary>
        internal bool m_blnCheckedNullValue()
        {
            bool blnFlag = false;//返回值
            if (this.m_ListICD10.SelectedValue.IsNullOrEmpty())
            {
                blnFlag = true;
                MessageBox.Show("请填写ICD诊断编码！", "传染病报告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return blnFlag;
            }
            if (!m_rdbFirstReport.Checked && !m_rdbRevisalReport.Checked)
            {
                blnFlag = true;
                MessageBox.Show("请选择一种报卡类型！", "传染病报告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return blnFlag;
            }

            //病人的生日不填是写年龄
            if ((this.m_dtpBirthDat.Text == "    年  月  日") && string.IsNullOrEmpty(this.m_txtRealAge.Text))
            {
                blnFlag = true;
                MessageBox.Show("请填写病人生日或实足年龄,此处不能为空！", "传染病报告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.m_dtpBirthDat.Focus();
                return blnFlag;
            }

            // Age is estimated from the birth date as whole days divided by 365 with integer
            // division. For example, 5000 days gives 13, which is under 14, so a parent name is
            // required; 5200 days gives 14, so it is not.
            if (!(this.m_dtpBirthDat.Text == "    年  月  日") )
            {
                //判断年龄
              TimeSpan ts = DateTime.Now - Convert.ToDateTime(this.m_dtpBirthDat.Text);
              if ((ts.Days / 365) < 14 && (this.m_txtParentName.Text == "") )
                {
                    blnFlag = true;
                    MessageBox.Show("病人小于14岁家长名字不能为空", "传染病报告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.m_txtParentName.Focus();
                    return blnFlag;
                }
            }
            else if (!string.IsNullOrEmpty(this.m_txtRealAge.Text) && (m_rdbAgeMonth.Checked ? Convert.ToInt32(this.m_txtRealAge.Text.Trim()) / 12 : m_rdbAgeDay.Checked ? Convert.ToInt32(this.m_txtRealAge.Text.Trim()) / 365 : Convert.ToInt32(this.m_txtRealAge.Text.Trim())) < 14 && this.m_txtParentName.Text == "")
            {
                blnFlag = true;
                MessageBox.Show("病人小于14岁家长名字不能为空", "传染病报告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.m_txtParentName.Focus();
                return blnFlag;
            }
            //姓名不能为空
            if (string.IsNullOrEmpty(this.m_txtPatientName.Text))
            {
                blnFlag = true;
                MessageBox.Show("病人名字不能为空", "传染病报告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.m_txtPatientName.Focus();
                return blnFlag;
            }
            //m_txtListSex
            if (string.IsNullOrEmpty(m_txtListSex.Text))
            {
                blnFlag = true;
                MessageBox.Show("性别不能为空", "传染病报告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_txtListSex.Focus();
                return blnFlag;
            }

            // At least one of the six residence buttons must be checked. This matches the guard
            // that m_mthGetVOFromView uses before reading panelAddress.
            if (!m_rdbNative.Checked && !m_rdbOtherTowm.Checked && !m_txtOtherCity.Checked && !m_rdbOtherProvince.Checked && !m_rdbGAT.Checked && !m_rdbForeign.Checked)
            {
                blnFlag = true;
                MessageBox.Show("请填写病人的属于地！", "传染病报告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return blnFlag;
            }
            //职业
            if (string.IsNullOrEmpty(m_txtListCareer.Text))
            {
                blnFlag = true;
                MessageBox.Show("职业不能为空", "传染病报告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_txtListCareer.Focus();
                return blnFlag;
            }
            // One of the four case-classification buttons must be checked, so m_intIllType1_int
            // always receives a code when validation passes.
            if (!m_chkDoubt.Checked && !m_chkClinic.Checked && !m_chkLab.Checked && !m_chkSchlep.Checked)
            {
                blnFlag = true;
                MessageBox.Show("病例分类必须选一个,此处不能为空！", "传染病报告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return blnFlag;
            }
            // A disease is required only when the disease list actually has rows. An empty or
            // unbound list lets the check pass, because some types have no child entries. The same
            // rule applies to the sub-item list below.
            if (string.IsNullOrEmpty(m_txtListInfection.Text) || string.IsNullOrEmpty(m_txtListInfection.SelectedValue.ToString()))
            {
                DataTable dt = m_txtListInfection.DataSource as DataTable;
                if (dt != null && dt.Rows.Count > 0)
                {
                    blnFlag = true;
                    MessageBox.Show("请选择所患传染病！", "传染病报告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    m_txtListInfection.Focus();
                    return blnFlag;
                }
            }
            if (string.IsNullOrEmpty(m_txtListInfect.Text) || string.IsNullOrEmpty(m_txtListInfect.SelectedValue.ToString()))
            {
                DataTable dt = m_txtListInfect.DataSource as DataTable;
                if (dt != null && dt.Rows.Count > 0)
                {
                    blnFlag = true;
                    MessageBox.Show("请选择所患传染病！", "传染病报告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    m_txtListInfect.Focus();
                    return blnFlag;
                }
            }
            // The onset, diagnosis and report dates are required, using the same empty-mask
            // comparison that m_mthGetVOFromView uses to store MinValue. After validation passes,
            // those three dates are therefore real dates.
            if (this.m_dtpTakenbadDat.Text == "    年  月  日")
            {
                blnFlag = true;
                MessageBox.Show("发病日期不能为空,(病源携带者填写初检日期或就诊时间)！", "传染病报告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.m_dtpTakenbadDat.Focus();
                return blnFlag;
            }
            if (this.m_dtpDiagnoseDat.Text == "    年  月  日   时  分")
            {
                blnFlag = true;
                MessageBox.Show("诊断日期不能为空！", "传染病报告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.m_dtpDiagnoseDat.Focus();
                return blnFlag;
            }

            if (string.IsNullOrEmpty(this.m_txtListDocSign.Text.Trim()))
            {
                blnFlag = true;
                this.m_txtListDocSign.Focus();
                MessageBox.Show("报告医生不能为空！", "传染病报告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return blnFlag;
            }

            if (this.m_dtpPaddedDat.Text == "    年  月  日")
            {
                blnFlag = true;
                MessageBox.Show("报告日期不能为空！", "传染病报告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.m_dtpPaddedDat.Focus();
                return blnFlag;
            }

            //民族只能选择一个
            if (chkEthnicity.Checked && chkEthnicityQT.Checked)
            {
                blnFlag = true;
                this.m_txtListDocSign.Focus();
                MessageBox.Show("民族只能选择一个选项！", "传染病报告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return blnFlag;
            }

            //手足口重症病例选择
            if (chkZZY.Checked && chkZZN.Checked)
            {
                blnFlag = true;
                this.m_txtListDocSign.Focus();
                MessageBox.Show("手足口病重症选择错误！", "传染病报告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return blnFlag;
            }

            return blnFlag;
        }
        #endregion

        #region 关闭界面
        /// <summary>
        /// Closes the form only after the user confirms with OK; Cancel leaves the form open and
        /// the data untouched.
        /// </summary>
        private void btReturn_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确认要退出吗？", "传染病报告卡", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                this.Close();
            }
        }
        #endregion


        #region m_txtListInfectionType_SelectedIndexChanged
        /// <summary>
        /// 传染病类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtListInfectionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the disease text before rebinding so no stale name stays shown against the
            // new type's list.
            this.m_txtListInfection.Text = "";
            this.m_txtListInfection.Text = "";
            DataTable dt = null;
            // Loads the dictionary rows that belong to the selected type, using its value as the
            // parent key. The same display and value column names are used at both levels of the
            // cascade.
            this.m_objController.m_GetInfectDictTpe_1(m_txtListInfectionType.SelectedValue.ToString(), out dt);
            this.m_txtListInfection.DisplayMember = "infectdictname_vchr";
            this.m_txtListInfection.ValueMember = "infrcttypedict_chr";
            this.m_txtListInfection.DataSource = dt;
            // Binding the disease list can fire its own SelectedIndexChanged handler, which fills
            // the sub-item list. It is cleared here and then reloaded for the disease shown.
            this.m_txtListInfect.DataSource = null;
            // The cascade is triggered by hand only when the new list has a selection, because the
            // disease handler calls ToString on SelectedValue.
            if (this.m_txtListInfection.SelectedValue != null)
            {
                m_txtListInfection_SelectedIndexChanged(this.m_txtListInfection, EventArgs.Empty);
            }
            this.m_txtListInfection.Focus();
        }
        #endregion

        #region 所患传染病
        /// <summary>
        /// 所患传染病
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtListInfection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads the sub-items for the selected disease, with the same dictionary call and
            // column mapping as the level above. SelectedValue must be non-null here, which the
            // caller guarantees when it invokes this handler directly.
            this.m_txtListInfect.Text = "";
            DataTable dt = null;
            this.m_objController.m_GetInfectDictTpe_1(m_txtListInfection.SelectedValue.ToString(), out dt);
            this.m_txtListInfect.DisplayMember = "infectdictname_vchr";
            this.m_txtListInfect.ValueMember = "infrcttypedict_chr";
            this.m_txtListInfect.DataSource = dt;
            this.m_txtListInfect.Focus();
        }
        #endregion

        //死亡日期
        private void chkDeath_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the death date picker editable only while a death is recorded, matching the
            // null death date stored when the box is unchecked.
            if (chkDeath.Checked)
            {
                m_dtpDeathDat.Enabled = true;
            }
            else
            {
                m_dtpDeathDat.Enabled = false;
            }
        }

        //乙肝情况
        private void chkYGZhengZhuangWu_CheckedChanged(object sender, EventArgs e)
        {
            // Disables the symptom date picker while "no symptoms" is checked, since its value is
            // then ignored and stored as null.
            if(chkYGZhengZhuangWu.Checked)
            {
                dgvYiGanTZSJ.Enabled = false;
            }
            else
            {
                dgvYiGanTZSJ.Enabled = true;
            }
        }

        //传染病ICD10字典
        private void txtICD10_Click(object sender, EventArgs e)
        {
            // The ICD dialog is not offered for a first report when p_typeCode is "1". In every
            // other case the user may pick a code.
            if (!(this.p_typeCode == "1" && this.m_rdbFirstReport.Checked))
            {
                frmInectionICDDict frminection = new frmInectionICDDict();
                frminection.ShowDialog();
                if (frminection.DialogResult == DialogResult.OK)
                {

                    // On OK, the ICD list is rebound to a one-row table holding only the chosen
                    // code and name, replacing whatever list was bound before. DisplayMember and
                    // ValueMember must match the column names that ToDataTable produces for
                    // InfectionDictInfo.
                    List<InfectionDictInfo> infectInfo = new List<InfectionDictInfo>();

                    var infectionDictInfo = new InfectionDictInfo()
                    {
                        Code = frminection.strICDCode,
                        Name = frminection.strICDName
                    };
                    infectInfo.Add(infectionDictInfo);
                    m_ListICD10.DisplayMember = "name";
                    m_ListICD10.ValueMember = "code";
                    m_ListICD10.DataSource = infectInfo.ToDataTable();
                }
            }
        }
    }
}
