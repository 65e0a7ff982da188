/*
 * Fills the inhabitant record form from a clsInhabitantRecord_VO and supplies helpers that fill
 * the householder, postal code and family fields. m_mthSetBseInfoToView is the main path: it
 * copies each record field into its control and maps coded values to radio buttons and name
 * colours. It also walks the community table upward to build the community path text, and loads
 * the two history combo boxes through m_objController. Records imported from HIS take a separate
 * branch that skips the creator, entry, date and fee fields. The other methods each change only a
 * few controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

using System.Windows.Forms;

using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.CommunityModule
{
    public partial class ctlInhabitantHealthRecords : ctlCSBaseControl, IWorkItem
    {
        /// <summary>
        /// 设置居民基本信息到界面上
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_blnFromHis"></param>
        internal void m_mthSetBseInfoToView(clsInhabitantRecord_VO p_objRecord, bool p_blnFromHis)
        {
            // A null record leaves every control unchanged, so the form keeps whatever the
            // previous call showed.
            if (p_objRecord == null)
            {
                return;
            }
            //HIS导入居民信息的特殊设置
            if (p_blnFromHis)
            {
                // For a HIS import the link box is ticked and locked, so the user cannot unlink
                // the record while filling it in.
                m_chkIsReWihtHIS.Checked = true;
                m_chkIsReWihtHIS.Enabled = false;
                // The HIS patient id is kept in the name box's Tag; the non-HIS branch clears it
                // to null, so the Tag holds an id only after an import.
                m_txtName.Tag = p_objRecord.m_strPATIENTID_CHR;
                //建档日期默认写系统的日期
                m_dtRecordDate.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");

            }
            else
            {
                //设置是否从HIS导入
                if (p_objRecord.m_intISRELEVANCY_INT == 1)
                {
                    // A m_intISRELEVANCY_INT of 1 means linked; any other value, including 0,
                    // leaves the box unticked.
                    m_chkIsReWihtHIS.Checked = true;
                }
                else
                {
                    m_chkIsReWihtHIS.Checked = false;
                }

                // Re-enabled here because an earlier HIS import may have disabled it on this same
                // control.
                m_chkIsReWihtHIS.Enabled = true;

                //建档医生、录入人和建档日期
                if (p_objRecord.m_strCREATEDOCTORNAME_VCHR == string.Empty)
                {
                    // This method only sets the flag to true, never back to false. The logged-in
                    // employee becomes the default creator when the record has no creator name.
                    m_blnCreateDoctorIsNull = true;
                    m_txtListCreateDoc.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                    m_txtListCreateDoc.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                }
                else
                {
                    m_txtListCreateDoc.Text = p_objRecord.m_strCREATEDOCTORNAME_VCHR;
                    m_txtListCreateDoc.Value = p_objRecord.m_strCREATEDOCTORID_CHR;
                }

                m_txtEntryPerson.Text = p_objRecord.m_strENTRYPERSONNAME_VCHR;
                m_txtEntryPerson.Value = p_objRecord.m_strENTRYPERSONID_CHR;

                // The test runs on the control's text after assignment. A null entry-person name
                // therefore also falls back to the logged-in employee, as long as the control
                // reports it as empty.
                if (m_txtEntryPerson.Text == string.Empty)
                {
                    m_txtEntryPerson.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                    m_txtEntryPerson.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                }

                //创建日期
                if (p_objRecord.m_dtmCREATEDATE_DAT != System.DateTime.MinValue)
                {
                    // A DateTime.MinValue creation date means no date was stored. The picker then
                    // keeps its current text instead of showing the minimum date.
                    m_dtpCreateDat.Text = p_objRecord.m_dtmCREATEDATE_DAT.ToString("yyyy年MM月dd日");
                }

                // From here to the home phone, every assignment sits inside the non-HIS else
                // branch. A HIS import therefore leaves these controls as they were before the
                // call.
                m_txtPostalCode.Text = p_objRecord.m_strPOSTALCODE_VCHR;
                m_txtName.Tag = null;
                m_txtCreateUnit.Text = p_objRecord.m_strCREATEUNIT_VCHR;

            //通用信息
            m_txtDgvFee.Text = p_objRecord.m_strFEETYPE_VCHR;
            // Called after Text is assigned, so the check boxes are matched against the fee text
            // that was just loaded.
            m_txtDgvFee.m_mthSetCheckBoxByText();

            m_txtRHFeminine.Text = p_objRecord.m_strRHFEMININE_VCHR;
            m_txtListMemberType.Text = p_objRecord.m_strMEMBERTYPE_VCHR;

            m_txtGeneticDiseaseHistory.Text = p_objRecord.m_strGENETICDISEASEHISTORY_VCHR;
            m_txtListResType.Text = p_objRecord.m_strCENSUSTYPE_VCHR;

            m_txtDeformityCase.Text = p_objRecord.m_strDEFORMITYCASE_VCHR;
            m_txtDeformityCase.m_mthSetCheckBoxByText();

            // DateTime.MinValue stands for an unset date. Such a date is shown as the blank
            // pattern "    年  月  日". Any other date is written as four-digit year, two-digit month
            // and two-digit day with the Chinese unit characters.
            m_dtpActiveDate.Text = p_objRecord.m_dtmENABLEDDATE_DAT == System.DateTime.MinValue ? "    年  月  日" : p_objRecord.m_dtmENABLEDDATE_DAT.ToString("yyyy年MM月dd日");
            m_dtpLostDate.Text = p_objRecord.m_dtmDISABLEDDATE_DAT == System.DateTime.MinValue ? "    年  月  日" : p_objRecord.m_dtmDISABLEDDATE_DAT.ToString("yyyy年MM月dd日");
            m_txtIssueOrgan.Text = p_objRecord.m_strISSUEORGAN_VCHR;

            // Runs only for non-HIS records; the HIS branch fills this picker with today's date
            // instead.
            m_dtRecordDate.Text = p_objRecord.m_dtmRECORDDATE_DAT == System.DateTime.MinValue ? "    年  月  日" : p_objRecord.m_dtmRECORDDATE_DAT.ToString("yyyy年MM月dd日");

            //居民卡号
            m_txtResidentCard.Text = p_objRecord.m_strRESIDENTCARD_VCHR;

            //家庭电话
            m_txtHomePhone.Text = p_objRecord.m_strHOMEPHONE_VCHR;

            }

            //常规信息
            m_txtName.Text = p_objRecord.m_strINHABITANTNAME_VCHR;
            // The fields from here on are filled for both HIS and non-HIS records.
            m_txtInhabitantCode.Text = p_objRecord.m_strINHABITANTCODE_CHR;
            m_txtTreatCode.Text = p_objRecord.m_strPATIENTCARDID_CHR;
            m_txtListReHousehold.Text = p_objRecord.m_strREHOUSEHOLDER_VCHR;

            m_txtListSex.Text = p_objRecord.m_strSEX_VCHR;
            // The birth date follows the same rule: MinValue gives the blank pattern, otherwise
            // the formatted date.
            m_dtpBirthDat.Text = p_objRecord.m_dtmBIRTHDATE_DAT == System.DateTime.MinValue ? "    年  月  日" : p_objRecord.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
            m_txtNationality.Text = p_objRecord.m_strNATIONALITY_VCHR;
            m_txtListNation.Text = p_objRecord.m_strNATION_VCHR;
            m_txtIDCard.Text = p_objRecord.m_strIDCARD_VCHR;
            m_txtCompanyName.Text = p_objRecord.m_strWORKPLACE_VCHR;
            m_dtpWorkDate.Text = p_objRecord.m_dtmWORKDATE_DAT == System.DateTime.MinValue ? "    年  月  日" : p_objRecord.m_dtmWORKDATE_DAT.ToString("yyyy年MM月dd日");
            m_txtPhoneNumber.Text = p_objRecord.m_strPHONENUMBER_VCHR;
            m_txtLinkman.Text = p_objRecord.m_strLINKMANNAME_VCHR;
            m_txtLinkmanPhoneNumber.Text = p_objRecord.m_strLINKMANPHONENUMBER_VCHR;

            //附加信息
            m_txtBloodType.Text = p_objRecord.m_strBLOODTYPE_VCHR;
            m_txtListCulture.Text = p_objRecord.m_strCULTURE_VCHR;
            m_txtListCareer.Text = p_objRecord.m_strCAREER_VCHR;
            m_txtListMarriage.Text = p_objRecord.m_strMARRIAGE_VCHR;

            //地址
            m_txtHomeAddress.Text = p_objRecord.m_strHOMEADDRESS_VCHR;
            m_txtAddressProvince.Text = p_objRecord.m_strADDRESSPROVINCE_VCHR;
            m_txtAddressCity.Text = p_objRecord.m_strADDRESSCITY_VCHR;
            m_txtAddressCounty.Text = p_objRecord.m_strADDRESSCOUNTY_VCHR;
            m_txtAddressVillage.Text = p_objRecord.m_strADDRESSVILLAGE_VCHR;
            m_txtAddressHamlet.Text = p_objRecord.m_strADDRESSHAMLET_VCHR;
            m_txtAddressDoorPlate.Text = p_objRecord.m_strADDRESSDOORPLATE_VCHR;
            m_txtDoorplate.Text = p_objRecord.m_strDoorPlateNum_vchr;

            m_txtEmailAddress.Text = p_objRecord.m_strEMAILADDRESS_VCHR;
            cmbJZSX.Text = p_objRecord.m_strADDJZSX_VCHR;
            m_txtResidentType.Text = p_objRecord.m_strRESIDENTTYPE_VCHR;

            //户籍信息        
            //设置状态，并根据状态再设置相应的值
            if (p_objRecord.m_strARCHIVESSTATUS_INT == "0")
            {
                // Status "0" is tested in its own if, apart from the else-if chain below. It ticks
                // the in-residence button and leaves the name colour unchanged.
                m_rdbIn.Checked = true;
            }
            if (p_objRecord.m_strARCHIVESSTATUS_INT == "1")
            {
                // Only status "1" fills the death date. Statuses 1 to 4 each tick one button and
                // give the name its own colour, so the state shows in the name box. Any other
                // value changes neither.
                m_rdbDeath_Yes.Checked = true;
                m_dtpDeathDate.Text = p_objRecord.m_dtmDEATHDATE_DAT == System.DateTime.MinValue ? "    年  月  日" : p_objRecord.m_dtmDEATHDATE_DAT.ToString("yyyy年MM月dd日");
                //设置姓名颜色变红
                m_txtName.ForeColor = Color.Red;
            }
            else if (p_objRecord.m_strARCHIVESSTATUS_INT == "2")
            {
                m_rdbMoveOut.Checked = true;
                //设置姓名颜色
                m_txtName.ForeColor = Color.HotPink;
            }
            else if (p_objRecord.m_strARCHIVESSTATUS_INT == "3")
            {
                m_rdbLogOff.Checked = true;
                //设置姓名颜色
                m_txtName.ForeColor = Color.Purple;
            }
            else if (p_objRecord.m_strARCHIVESSTATUS_INT == "4")
            {
                m_rdbEmptyHang.Checked = true;
                //设置姓名颜色
                m_txtName.ForeColor = Color.Green;
            }

            m_txtListNativeP.Text = p_objRecord.m_strNATIVE_VCHR;
            m_txtNativateAdd.Text = p_objRecord.m_strREGISTADDRESS_VCHR;
            m_txtListBideCase.Text = p_objRecord.m_strBIDECASE_VCHR;
            m_txtInhabitantCode.Text = p_objRecord.m_strINHABITANTCODE_CHR;

            //社区居委会
            DataRow[] drw;
            //存储中间上级社区的数组
            List<string> strCS = new List<string>();
            // With no community table loaded, strCS stays empty and the community text becomes an
            // empty string.
            if (m_objController.m_dtCurrentCS != null)
            {
                string tmpParentCommunity = p_objRecord.m_strCOMMUNITYCODE_CHR;
                do
                {
                    // Single quotes are doubled so a code containing a quote cannot break the
                    // DataTable.Select filter expression. A null code is searched as an empty
                    // string.
                    drw = m_objController.m_dtCurrentCS.Select("communitycode_chr = '" + (tmpParentCommunity ?? string.Empty).Replace("'", "''") + "'");
                    // The walk continues only when exactly one row matches. Zero or several
                    // matches end it with whatever names were collected so far.
                    if (drw != null && drw.Length == 1)
                    {
                        strCS.Add(drw[0]["communityname_vchr"].ToString());
                        // Moves one level up. The do-while stops once the parent equals the
                        // current community code, so the current community's own name is never
                        // added. Example: record code C3, parent C2, whose parent is the current
                        // code C1. Then strCS = [name C3, name C2] and the loop ends.
                        tmpParentCommunity = drw[0]["parentcommunity_chr"].ToString();
                    }
                    else
                    {
                        break;
                    }
                }
                while (tmpParentCommunity != m_objController.m_strCurrentCSCode);

            }


            string strCSValue = string.Empty;
            // Reading the list backwards gives a top-down path. In the example this yields name C2
            // followed by name C3, joined with no separator.
            for (int i = strCS.Count - 1; i >= 0; i--)
			{
            strCSValue += strCS[i].ToString();
			}

            m_txtBelongToCS.Text = strCSValue;


            //父亲母亲
            m_txtFatherName.Text = p_objRecord.m_strFATHERNAME_VCHR;
            m_txtFatherCode.Text = p_objRecord.m_strFATHERCODE_VCHR;
            m_txtMotherName.Text = p_objRecord.m_strMOTHERNAME_VCHR;
            m_txtMotherCode.Text = p_objRecord.m_strMOTHERCODE_VCHR;

            // 1 ticks Yes and 0 ticks No. Any other value leaves both buttons as they were. The
            // same holds for m_intComplete, where 1 means No and 2 means Yes.
            if (p_objRecord.m_intPINGZHONG_INT == 1)
            {
                m_rdbPingZhong_Yes.Checked = true;
            }
            else if (p_objRecord.m_intPINGZHONG_INT == 0)
            {
                m_rdbPingZhong_No.Checked = true;
            }

            //初始化是否完整档案
            if (p_objRecord.m_intComplete == 1) m_rdbCompleteNo.Checked = true;
            else if (p_objRecord.m_intComplete == 2) m_rdbCompleteYes.Checked = true;

            //根据数据中家庭档案编号是否为空设定加入家庭和家庭信息按钮的文字内容
            if (string.IsNullOrEmpty(p_objRecord.m_strFAMILYCODE_CHR)) m_cmdFInfo.Text = "加入家庭(F11)";
            else m_cmdFInfo.Text = "家庭信息(F11)";

            // Focus goes to the name box after loading, so the user can start editing right away.
            m_txtName.Focus();

            m_txtOldInhabitantCode.Text = p_objRecord.m_strEXTENDID_VCHR;

            //边境县专项
            //一级管理
            try
            {
                // Trim on a null m_strManageLeave1_VCHR throws. The outer catch then shows level
                // one as unticked with a blank date, the same as any value other than "1".
                if (p_objRecord.m_strManageLeave1_VCHR.Trim() == "1")
                {
                    chkYJZK.Checked = true;
                    try
                    {
                        // The inner try keeps a date formatting failure from unticking the box
                        // that was already set. Only the date falls back to the blank pattern.
                        m_dtpYJZK.Text = p_objRecord.m_strManageLeave1_Date == System.DateTime.MinValue ? "    年  月  日" : p_objRecord.m_strManageLeave1_Date.ToString("yyyy年MM月dd日");
                    }
                    catch
                    {
                        m_dtpYJZK.Text = "    年  月  日";
                    }

                }
                else
                {
                    chkYJZK.Checked = false;
                    m_dtpYJZK.Text = "    年  月  日";
                }

            }
            catch
            {
                chkYJZK.Checked = false;
                m_dtpYJZK.Text = "    年  月  日";
            }

            //二级管理
            try
            {
                // Level two follows the same rules as level one, with its own check box and date
                // picker.
                if (p_objRecord.m_strManageLeave2_VCHR.Trim() == "1")
                {
                    chkEJZK.Checked = true;
                    try
                    {
                        m_dtpEJZK.Text = p_objRecord.m_strManageLeave2_Date == System.DateTime.MinValue ? "    年  月  日" : p_objRecord.m_strManageLeave2_Date.ToString("yyyy年MM月dd日");
                    }
                    catch
                    {
                        m_dtpEJZK.Text = "    年  月  日";
                    }

                }
                else
                {
                    chkEJZK.Checked = false;
                    m_dtpEJZK.Text = "    年  月  日";
                }
            }
            catch
            {
                chkEJZK.Checked = false;
                m_dtpEJZK.Text = "    年  月  日";
            }

            try
            {
                // If assigning the selected item throws, the combo falls back to an empty
                // selection.
                cmbZXGL.SelectedItem = p_objRecord.ZXGL_VCHR;
            }
            catch
            {
                cmbZXGL.SelectedItem = "";
            }

            //签约日期
            try
            {
                m_dtpQYDate.Text = p_objRecord.m_strHomeServeCheck_Date == System.DateTime.MinValue ? "    年  月  日" : p_objRecord.m_strHomeServeCheck_Date.ToString("yyyy年MM月dd日");
            }
            catch
            {
                m_dtpQYDate.Text = "    年  月  日";
            }

            //备注
            try
            {
                m_txtRemark.Text = p_objRecord.m_strRemarks;
            }
            catch
            {
                m_txtRemark.Text = "";
            }

            try
            {
                //查询中控历史记录
                DataTable dtbls;
                DataTable dtbls2;
                // The controller returns two tables. Each combo shows and stores the "zk" column,
                // one table per combo.
                m_objController.m_mthGetZKHistory(out dtbls, out dtbls2);
                cmbZK1.DataSource = dtbls;
                cmbZK1.DisplayMember = "zk";
                cmbZK1.ValueMember = "zk";
                // SelectedIndex -1 leaves both combos with no item chosen after binding, so the
                // history lists do not preselect a value. Any failure while loading or binding
                // clears both data sources.
                cmbZK1.SelectedIndex = -1;

                cmbZK2.DataSource = dtbls2;
                cmbZK2.DisplayMember = "zk";
                cmbZK2.ValueMember = "zk";
                cmbZK2.SelectedIndex = -1;



            }
            catch
            {
                cmbZK1.DataSource = null;
                cmbZK2.DataSource = null;
            }

            //independent begin
            if (p_objRecord.m_intenvironment_CFPF == 1)
            {
                // Each environment group maps codes 1 to n onto its radio buttons in order. A code
                // outside that range, including 0, leaves the group untouched.
                m_rdbCFPF_W.Checked = true;
            }
            else if (p_objRecord.m_intenvironment_CFPF == 2)
            {
                m_rdbCFPF_YYJ.Checked = true;
            }
            else if (p_objRecord.m_intenvironment_CFPF == 3)
            {
                m_rdbCFPF_HQC.Checked = true;
            }
            else if (p_objRecord.m_intenvironment_CFPF == 4)
            {
                m_rdbCFPF_YC.Checked = true;
            }

            if (p_objRecord.m_intenvironment_RLLX == 1)
            {
                m_rdbRLLX_YHQ.Checked = true;
            }
            else if (p_objRecord.m_intenvironment_RLLX == 2)
            {
                m_rdbRLLX_M.Checked = true;
            }
            else if (p_objRecord.m_intenvironment_RLLX == 3)
            {
                m_rdbRLLX_TRQ.Checked = true;
            }
            else if (p_objRecord.m_intenvironment_RLLX == 4)
            {
                m_rdbRLLX_ZQ.Checked = true;
            }
            else if (p_objRecord.m_intenvironment_RLLX == 5)
            {
                m_rdbRLLX_CH.Checked = true;
            }
            else if (p_objRecord.m_intenvironment_RLLX == 6)
            {
                m_rdbRLLX_QT.Checked = true;
            }



            if (p_objRecord.m_intenvironment_YS == 1)
            {
                m_rdbYS_ZLS.Checked = true;
            }
            else if (p_objRecord.m_intenvironment_YS == 2)
            {
                m_rdbYS_GLS.Checked = true;
            }
            else if (p_objRecord.m_intenvironment_YS == 3)
            {
                m_rdbYS_JS.Checked = true;
            }
            else if (p_objRecord.m_intenvironment_YS == 4)
            {
                m_rdbYS_HHS.Checked = true;
            }
            else if (p_objRecord.m_intenvironment_YS == 5)
            {
                m_rdbYS_TS.Checked = true;
            }
            else if (p_objRecord.m_intenvironment_YS == 6)
            {
                m_rdbYS_QT.Checked = true;
            }



            if (p_objRecord.m_intenvironment_CS == 1)
            {
                m_rdbCS_WSCS.Checked = true;
            }
            else if (p_objRecord.m_intenvironment_CS == 2)
            {
                m_rdbCS_FCS.Checked = true;
            }
            else if (p_objRecord.m_intenvironment_CS == 3)
            {
                m_rdbCS_MT.Checked = true;
            }
            else if (p_objRecord.m_intenvironment_CS == 4)
            {
                m_rdbCS_LTFK.Checked = true;
            }
            else if (p_objRecord.m_intenvironment_CS == 5)
            {
                m_rdbCS_JYCP.Checked = true;
            }

            if (p_objRecord.m_intenvironment_QCL == 1)
            {
                m_rdbQXL_DS.Checked = true;
            }
            else if (p_objRecord.m_intenvironment_QCL == 2)
            {
                m_rdbQXL_SN.Checked = true;
            }
            else if (p_objRecord.m_intenvironment_QCL == 3)
            {
                m_rdbQXL_SW.Checked = true;
            }

            // The exposure combo takes the stored text directly, whether or not it matches an item
            // in its list.
            m_cmbExpose.Text = p_objRecord.m_strExpose;
            //independent end


        }


        /// <summary>
        /// Looks for a single householder among the list's entries and selects it. A match is any
        /// row whose display field ends with "户主". With zero or several matches the control is left
        /// unchanged.
        /// </summary>
        internal void m_mthSetReHouseholder()
        {
            //用户户主设置的更改，这里改成只按户主类型的户主进行查找

            m_txtListReHousehold.m_dtvDataSouse.RowFilter = m_txtListReHousehold.m_strShowField + " like '%户主'";
            // The RowFilter stays on the shared DataView after this method returns. The list keeps
            // showing only householder rows until the filter is reset elsewhere.
            DataTable dt = m_txtListReHousehold.m_dtvDataSouse.ToTable();

            if (dt != null && dt.Rows.Count == 1)
            {
                m_txtListReHousehold.Value = dt.Rows[0][m_txtListReHousehold.m_strSaveField].ToString();
                m_txtListReHousehold.Text = dt.Rows[0][m_txtListReHousehold.m_strShowField].ToString();

            }
        }

        /// <summary>
        /// 在加入家庭时，如果该用户没有一个家庭联系方式，那么就会把户主的家庭联系方式作为他的默认家庭联系方式
        /// </summary>
        /// <param name="p_dr">外部传来的作为用户家庭联系方式的行数据，如果把本句前面的代码去掉，那么在没有添加家庭信息前，就可以设置这个属性</param>
        internal void m_mthSetPostCodeAddress(DataRow p_dr)
        {
            // Copies a family contact row into the form. The postal code goes to the text box, and
            // the regional code is stored in the Tag of the community box, not shown. A null row
            // changes nothing.
            if (p_dr == null)
            {
                return;
            }
            m_txtPostalCode.Text = p_dr["postalcode_chr"].ToString();
            m_txtBelongToCS.Tag = p_dr["regionalismcode_vchr"].ToString();
        }

        /// <summary>
        /// Finds the data source row whose save field equals the list's Value and passes it to the
        /// DataRow overload. An empty table leaves dr null, so the overload returns without
        /// changing anything.
        /// </summary>
        internal void m_mthSetPostCodeAddress(jalmeDor.Ehr.Control.txtListView p_txtListView)
        {
            DataRow dr = null;
            DataTable _dt = p_txtListView.m_dtbDataSourse;
            if (p_txtListView != null && !string.IsNullOrEmpty(p_txtListView.Value) && _dt != null)
            {
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    dr = _dt.Rows[i];
                    // The loop stops at the first row whose save field equals Value, so duplicate
                    // keys resolve to the earliest row.
                    if (dr[p_txtListView.m_strSaveField].ToString() == p_txtListView.Value)
                    {
                        break;
                    }
                }
                m_mthSetPostCodeAddress(dr);
            }
        }


        /// <summary>
        /// 当把某用户加入某户时，设置该用户的家庭住址
        /// 可以指定用户家庭住址的修改方式
        /// </summary>
        /// <param name="p_strFamilyAddress">户主的家庭住址</param>
        internal void m_mthSetAddressWhenAddMember(string p_strFamilyAddress)
        {
        }

        /// <summary>
        /// 当保存家庭档案后设置户号和户主字段
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthSetFamily(clsFamilyRecord_VO p_objRecord)
        {
            // Takes the family code and householder name from the m_objCurrentFamily field. When
            // no current family is set, all three controls are cleared to empty strings.
            if (m_objCurrentFamily != null)
            {
                m_txtListFamilyCode.Text = m_objCurrentFamily.m_strFamilyCord_chr;
                m_txtListFamilyCode.Value = m_objCurrentFamily.m_strFamilyCord_chr;
                m_txtHousehold.Text = m_objCurrentFamily.m_strInhabitantName;
            }
            else
            {
                m_txtListFamilyCode.Text = "";
                m_txtListFamilyCode.Value = "";
                m_txtHousehold.Text = "";
            }
        }
    }
}
