/*
 * Saves an LIS application from the viewer form, either creating a new one or updating the
 * application held in m_objLISInfoVO. m_mthSaveApp first looks up the selected apply unit IDs in
 * m_dtAppUnit and validates them, then reads the form into a clsLisInfAppMain_VO. In add mode it
 * builds unit VOs, optionally decodes the check form number into device relations, and passes
 * everything to m_lngNewAppl, which calls the domain layer. In modify mode it copies the held VOs,
 * overlays the form values, keeps only the objects that changed and saves them through
 * m_objDomain. It then updates the held state, the report list row and the device and result
 * views.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Login;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Lis.Base.Gui;
using jalmeDor.Lis.Control.Gui;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    internal partial class clsCtl_HandInputReport : jalmeDor.Base.Gui.clsController_Base
    {
        //---------------方法
        #region 新增、修改方法

        /// <summary>
        /// 保存申请：无当前申请时新增，否则修改当前申请
        /// 方法名:m_mthSaveApp
        /// </summary>
        /// <param name="p_strAppUnitIDArr">申请单元ID，用于数组</param>
        internal void m_mthSaveApp(string[] p_strAppUnitIDArr)
        {
            // Nothing to save when no application is loaded and the viewer is not in add mode;
            // every later path needs one of the two.
            if (m_objLISInfoVO == null && !m_objViewer.m_blnAddNewAppl)
            {
                return;
            }

            #region 申请单元ID与名称数组，检查申请单元类型与报告类型

            // The three arrays are filled index-aligned with p_strAppUnitIDArr. strSampleType and
            // strReportGroupID stay empty when no units are passed, which later suppresses the
            // sample type override and unit tracing.
            string[] strAppUnitNameArr = null;
            string[] strSampleTypeIDArr = null;
            string[] strReportGroupIDArr = null;
            string strSampleType = "";
            string strReportGroupID = "";
            bool blnAddYaokuai = false;
            string strCheckCatregoryID = null;

            if (p_strAppUnitIDArr != null && p_strAppUnitIDArr.Length != 0)
            {
                strAppUnitNameArr = new string[p_strAppUnitIDArr.Length];
                strSampleTypeIDArr = new string[p_strAppUnitIDArr.Length];
                strReportGroupIDArr = new string[p_strAppUnitIDArr.Length];

                for (int i = 0; i < p_strAppUnitIDArr.Length; i++)
                {
                    DataRow[] rowArr = m_dtAppUnit.Select("apply_unit_id_chr = '" + p_strAppUnitIDArr[i] + "'");
                    if (rowArr != null && rowArr.Length != 0)
                    {
                        DataRow row = rowArr[0];
                        strAppUnitNameArr[i] = row["apply_unit_name_vchr"].ToString().Trim();
                        strSampleTypeIDArr[i] = row["sample_type_id_chr"].ToString().Trim();
                        strReportGroupIDArr[i] = row["report_group_id_chr"].ToString().Trim();
                        strCheckCatregoryID = row["check_category_id_chr"].ToString().Trim();
                        if (m_objViewer.m_dictAutoChefck_Category != null)
                        {
                            if (m_objViewer.m_dictAutoChefck_Category.ContainsKey(strCheckCatregoryID))
                            {
                                blnAddYaokuai = true;
                                break;
                            }
                        }
                    }
                }
            }

            string strPrompt = null;
            // The arrays are rebuilt here, and this block performs the validations. An ID with no
            // row in m_dtAppUnit leaves null in all three arrays at its index.
            if (p_strAppUnitIDArr != null && p_strAppUnitIDArr.Length != 0)
            {
                int count = p_strAppUnitIDArr.Length;
                strAppUnitNameArr = new string[count];
                strSampleTypeIDArr = new string[count];
                strReportGroupIDArr = new string[count];

                for (int i = 0; i < count; i++)
                {
                    DataRow[] rowArr = m_dtAppUnit.Select("apply_unit_id_chr = '" + p_strAppUnitIDArr[i] + "'");
                    if (rowArr != null && rowArr.Length != 0)
                    {
                        DataRow row = rowArr[0];
                        strAppUnitNameArr[i] = row["apply_unit_name_vchr"].ToString().Trim();
                        strSampleTypeIDArr[i] = row["sample_type_id_chr"].ToString().Trim();
                        strReportGroupIDArr[i] = row["report_group_id_chr"].ToString().Trim();
                    }
                }

                // All selected units must share one report group, judged against the first unit.
                // For groups A, A, B the loop stops at index 2 and the save is aborted. A unit
                // missing from m_dtAppUnit has a null group, so it also counts as a mismatch
                // unless the first group is null too.
                strReportGroupID = strReportGroupIDArr[0];
                for (int i = 1; i < count; i++)
                {
                    if (strReportGroupIDArr[i] != strReportGroupID)
                    {
                        strPrompt = "申请单元报告类型不一致！";
                        MessageBox.Show(strPrompt, m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // Differing default sample types only need confirmation. No aborts; Yes keeps the
                // first unit's sample type, and the break means the question is asked once.
                strSampleType = strSampleTypeIDArr[0];
                for (int i = 1; i < count; i++)
                {
                    if (strSampleTypeIDArr[i] != strSampleType)
                    {
                        strPrompt = "所选申请单元默认样本类型不一致，是否继续？";
                        if (MessageBox.Show(strPrompt, m_strMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                        {
                            return;
                        }
                        break;
                    }
                }

                // With an application already loaded, the new units are checked against the units
                // it contains. This check and the sample type check below are skipped when its
                // unit list is null or empty.
                if (m_objLISInfoVO != null)
                {
                    if (m_objLISInfoVO.m_lstAppUnitInfo != null && m_objLISInfoVO.m_lstAppUnitInfo.Count > 0)
                    {
                        bool blnIsExist = false;
                        int i = 0;
                        // The outer break leaves i at the index of the first selected unit already
                        // present, and the message uses that index to name it. If no unit is
                        // found, i ends at count and is not read.
                        for (i = 0; i < count; i++)
                        {
                            for (int j = 0; j < m_objLISInfoVO.m_lstAppUnitInfo.Count; j++)
                            {
                                if (m_objLISInfoVO.m_lstAppUnitInfo[j].m_strAPPLY_UNIT_ID_CHR == p_strAppUnitIDArr[i])
                                {
                                    blnIsExist = true;
                                    break;
                                }
                            }
                            if (blnIsExist)
                            {
                                break;
                            }
                        }
                        if (blnIsExist)
                        {
                            strPrompt = "申请内容已包含此申请单元【" + strAppUnitNameArr[i] + "】！";
                            MessageBox.Show(strPrompt, m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        // Answering Yes replaces strSampleType with the loaded application's
                        // sample type, so that value, not the units' default, is what gets applied
                        // below.
                        if (strSampleType != m_objLISInfoVO.m_strSampleTypeID)
                        {
                            strPrompt = "所选申请单元默认样本类型，与原申请的样本类型不同，是否继续？";
                            if (MessageBox.Show(strPrompt, m_strMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                            {
                                return;
                            }
                            else
                            {
                                strSampleType = m_objLISInfoVO.m_strSampleTypeID;
                            }
                        }
                    }
                }
            }

            #endregion

            clsLisInfAppMain_VO objAppMain = new clsLisInfAppMain_VO();

            // Reads the current form values into objAppMain. The sample type resolved above, when
            // non-empty, takes precedence over the one chosen on the form.
            m_objViewer.m_mthGetAppInfoFromView(objAppMain);
            if (!string.IsNullOrEmpty(strSampleType))
            {
                if (objAppMain.m_strSampleTypeID != strSampleType)
                {
                    objAppMain.m_strSampleTypeID = strSampleType;
                }
            }

            long lngRes = 0;
            bool blnCheckFormDecoded = false;
            bool blnCheckFromNOChange = false;
            // Add branch: runs only with no loaded application and the viewer in add mode. The
            // modify branch below also requires both the application part and the sample part of
            // the loaded info.
            if (m_objLISInfoVO == null && m_objViewer.m_blnAddNewAppl)
            {
                #region 新增

                clsLisInfAppUnit_VO[] objAppUnitArr = null;
                if (p_strAppUnitIDArr != null && p_strAppUnitIDArr.Length != 0)
                {
                    // Report group and sample type come from the unit validation above rather than
                    // from the form.
                    objAppMain.m_strREPORT_GROUP_ID_CHR = strReportGroupID;
                    objAppMain.m_strSampleTypeID = strSampleType;
                    // Check content joins the unit names with ", ", skipping empty names after the
                    // first. The trim removes separators left at the ends: names null, B give ",
                    // B", which becomes "B", and all-null names give an empty string.
                    string strCheckContent = strAppUnitNameArr[0];
                    for (int i = 1; i < strAppUnitNameArr.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(strAppUnitNameArr[i]))
                        {
                            strCheckContent = strCheckContent + ", " + strAppUnitNameArr[i];
                        }
                    }
                    if (string.IsNullOrEmpty(strCheckContent))
                    {
                        objAppMain.m_strCheckContent = "";
                    }
                    else
                    {
                        objAppMain.m_strCheckContent = strCheckContent.Trim(new char[] { ',', ' ' });
                    }
                    clsLisInfAppUnit_VO objLisInfAppUnit = null;
                    // One unit VO per selected ID, in the same order, all sharing the single
                    // validated report group.
                    objAppUnitArr = new clsLisInfAppUnit_VO[p_strAppUnitIDArr.Length];
                    for (int i = 0; i < p_strAppUnitIDArr.Length; i++)
                    {
                        objLisInfAppUnit = new clsLisInfAppUnit_VO();
                        objLisInfAppUnit.m_strAppUnitID = p_strAppUnitIDArr[i];
                        objLisInfAppUnit.m_strAppUnitName = strAppUnitNameArr[i];
                        objLisInfAppUnit.m_strReportGroupID = strReportGroupID;
                        objAppUnitArr[i] = objLisInfAppUnit;
                    }
                }

                clsLISAppDeviceRelation_VO[] objAppDevRelationArr = null;
                // A non-empty check form number is decoded by the viewer's decoder into device
                // relations. A result of zero or less discards any relations, so the new
                // application is created without them.
                if (!string.IsNullOrEmpty(objAppMain.m_strCheckFrom_NO))
                {
                    blnCheckFormDecoded = true;
                    blnCheckFromNOChange = true;
                    lngRes = m_objViewer.m_objDecoder.m_lngDecode(objAppMain.m_strCheckFrom_NO, out objAppDevRelationArr);
                    if (lngRes <= 0)
                    {
                        blnCheckFormDecoded = false;
                        objAppDevRelationArr = null;
                    }
                }

                clsLisApplLight_VO objLightVO = null;
                // New applications always start with this fixed sample status and the controller's
                // m_strHjalririaID.
                objAppMain.m_strSampleStatus = "正常";
                objAppMain.m_strHjalririaID = m_strHjalririaID;
                // m_lngNewAppl returns a positive value on success and, through the domain call,
                // the light VO describing the stored application.
                lngRes = this.m_lngNewAppl(objAppMain, objAppUnitArr, objAppDevRelationArr, out objLightVO);
                if (lngRes > 0)
                {
                    if (objLightVO != null)
                    {
                        m_objViewer.m_intReportDataGridViewNewRow(objLightVO);//新生成的申请插入列表

                        // Selects the first cell of the row at addedRowIndex so the new
                        // application becomes the current row, then disables the associate button.
                        m_objViewer.m_dtgReportList.CurrentCell = m_objViewer.m_dtgReportList.Rows[m_objViewer.addedRowIndex].Cells[0];
                        m_objViewer.m_btnAssociated.Enabled = false;
                    }
                }

                #endregion
            }
            else if (m_objLISInfoVO != null && m_objLISInfoVO.m_objAppInfo != null && m_objLISInfoVO.m_objSampleInfo != null)
            {
                #region 修改
                // A false login result below abandons the save before anything is copied or
                // written.
                bool blnLogined = false;
                string strNewEmployeeID = "";
                blnLogined = m_blnMOdifyAppInfoAndLogin(m_objLISInfoVO, out strNewEmployeeID);//权限在此判断

                if (!blnLogined)
                {
                    return;
                }
                if (!string.IsNullOrEmpty(strNewEmployeeID) && m_objLISInfoVO.m_objAppReportInfo != null)//更换登记人
                {
                    // This is written on the held report info itself, so the copy taken before
                    // m_mthView2ReportVO carries the new employee ID.
                    m_objLISInfoVO.m_objAppReportInfo.m_strCHANGESINFOEMPID_CHR = strNewEmployeeID;
                }

                // When m_intFORM_INT is 0, the form's patient name and application date must match
                // the loaded application. A mismatch aborts with a request to reselect the report.
                if (m_objLISInfoVO.m_objSampleInfo.m_intFORM_INT == 0)
                {
                    if (objAppMain.m_strPatientName != m_objLISInfoVO.m_strPatientName || objAppMain.m_strAppDate != m_objLISInfoVO.m_strAppDate)
                    {
                        MessageBox.Show("检测到不相符的数据，请再次选择报告后重新输入！", m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }



                //申请
                clsLISAppDeviceRelation_VO[] objAppDevRelationArr = null;
                // One timestamp string is used for every modify and check date stamped in this
                // save, so all changed records share the same time.
                string strDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                clsLISAppInfo_VO objAppInfoVO = new clsLISAppInfo_VO();
                // Works on a copy of the loaded application info, so the original stays available
                // for the equality test that decides whether anything changed.
                m_objLISInfoVO.m_objAppInfo.m_mthCopyTo(objAppInfoVO);
                objAppInfoVO.m_intEMERGENCY_INT = objAppMain.m_intEMERGENCY_INT;
                objAppInfoVO.m_strSAMPLE_TYPE_ID_CHR = objAppMain.m_strSampleTypeID;
                objAppInfoVO.m_strAPP_SAMPLESTATUS = objAppMain.m_strSampleStatus;
                objAppInfoVO.m_strSUMMARY_VCHR = objAppMain.m_strAppSummary;
                objAppInfoVO.m_strCUSTOM_GROUP_ID_CHR = objAppMain.m_strCUSTOM_GROUP_ID_CHR;
                // A changed form number marks the device relations for reset and clears the
                // decoded flag. The flag is set again only if decoding yields at least one
                // relation, regardless of the decoder's return value.
                if (objAppInfoVO.m_strFORM_NO_CHR != objAppMain.m_strCheckFrom_NO)
                {
                    blnCheckFormDecoded = false;
                    blnCheckFromNOChange = true;
                    objAppInfoVO.m_strFORM_NO_CHR = objAppMain.m_strCheckFrom_NO;


                    if (!string.IsNullOrEmpty(objAppMain.m_strCheckFrom_NO))
                    {
                        lngRes = m_objViewer.m_objDecoder.m_lngDecode(objAppMain.m_strCheckFrom_NO, out objAppDevRelationArr);
                        if (objAppDevRelationArr != null && objAppDevRelationArr.Length != 0)
                        {
                            blnCheckFormDecoded = true;

                            for (int i = 0; i < objAppDevRelationArr.Length; i++)
                            {
                                // Each decoded relation is tied to this application with status 1
                                // and a check date at minute precision, unlike strDate, which
                                // includes seconds.
                                objAppDevRelationArr[i].m_intSTATUS_INT = 1;
                                objAppDevRelationArr[i].m_strAPPLICATION_ID_CHR = objAppInfoVO.m_strAPPLICATION_ID_CHR;
                                objAppDevRelationArr[i].m_strCHECK_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                            }
                        }
                    }
                }

                // Same copy-then-overlay approach for the sample info, so fields not taken from
                // the form keep their loaded values.
                clsLISSampleInfo_VO objSampleVO = new clsLISSampleInfo_VO();
                m_objLISInfoVO.m_objSampleInfo.m_mthCopyTo(objSampleVO);
                objSampleVO.m_enuPatientType = objAppMain.m_enuPatientType;
                // A sample still in Acceptance is moved to ProcessingResult by saving; other
                // statuses are left as loaded.
                if (objSampleVO.m_enuSampleStatus == LisSampleStatus.Acceptance)
                {
                    objSampleVO.m_enuSampleStatus = LisSampleStatus.ProcessingResult;
                }
                objSampleVO.m_intEMERGENCY_INT = objAppMain.m_intEMERGENCY_INT;
                objSampleVO.m_intSPECIAL_INT = objAppMain.m_intSPECIAL_INT;
                objSampleVO.m_strAGE_CHR = objAppMain.m_strAge;
                objSampleVO.m_strACCEPT_DAT = objAppMain.m_strAcceptDate;
                objSampleVO.m_strAPPL_DAT = objAppMain.m_strAppDate;
                objSampleVO.m_strAPPL_DEPTID_CHR = objAppMain.m_strAppDeptID;
                objSampleVO.m_strAPPL_EMPID_CHR = objAppMain.m_strAppDoctorID;
                objSampleVO.m_strBEDNO_CHR = objAppMain.m_strBedNO;
                objSampleVO.m_strDIAGNOSE_VCHR = objAppMain.m_strDiagnose;
                objSampleVO.m_strINPATIENTID_CHR = objAppMain.m_strInPatientID;
                objSampleVO.m_strPATIENT_NAME_VCHR = objAppMain.m_strPatientName;
                objSampleVO.m_strPATIENTCARDID_CHR = objAppMain.m_strPatientCardID;
                objSampleVO.m_strPATIENTID_CHR = objAppMain.m_strPATIENTID;
                objSampleVO.m_strSAMPLE_TYPE_ID_CHR = objAppMain.m_strSampleTypeID;
                objSampleVO.m_strSAMPLESTATE_VCHR = objAppMain.m_strSampleStatus;
                objSampleVO.m_strSEX_CHR = objAppMain.m_strSex;
                objSampleVO.m_strCheckContent = objAppInfoVO.m_strCHECK_CONTENT_VCHR;
                objSampleVO.m_strSummary_vchr = objAppInfoVO.m_strSUMMARY_VCHR;
                objSampleVO.m_strBirthDate = objAppMain.m_strBirthDate;

                // An unchanged sample is set to null so it is not written. A changed one gets the
                // checker, operator and dates of this save.
                if (m_objLISInfoVO.m_objSampleInfo.m_mthEquals(objSampleVO))
                {
                    objSampleVO = null;
                }
                else
                {
                    objSampleVO.m_strCHECK_DATE_DAT = strDate;
                    objSampleVO.m_strCHECKER_ID_CHR = m_strGetOprator();
                    objSampleVO.m_strOPERATOR_ID_CHR = m_strGetOprator();
                    objSampleVO.m_strMODIFY_DAT = strDate;
                }

                // Starts from a copy of the loaded report info when there is one, then lets the
                // viewer write its fields in. Because the VO is passed by ref, the viewer may also
                // replace the instance.
                clsLISAppReportInfo_VO objAppReportInfoVO = new clsLISAppReportInfo_VO();
                if (m_objLISInfoVO.m_objAppReportInfo != null)
                    m_objLISInfoVO.m_objAppReportInfo.m_mthCopyTo(objAppReportInfoVO);
                m_objViewer.m_mthView2ReportVO(ref objAppReportInfoVO);

                // 修改
                String strAPP_ID = m_objLISInfoVO.m_objAppInfo.m_strAPPLICATION_ID_CHR;
                // Application ID and report status are captured here and passed unchanged to the
                // domain save.
                LisReportStatus enuReportStatus = m_objLISInfoVO.m_enuReportStatus;

                clsLISAppUnitTRACES_VO objAppUnitTrVO = null;
                // Unit tracing happens only when units were passed and a report group was
                // resolved. The trace carries all passed IDs with this application, the current
                // operator and strDate.
                if (p_strAppUnitIDArr != null
                        && p_strAppUnitIDArr.Length != 0
                        && !string.IsNullOrEmpty(strReportGroupID))
                {
                    // An existing report group is kept; the units' group is filled in only when
                    // the report has none.
                    if (string.IsNullOrEmpty(objAppReportInfoVO.m_strREPORT_GROUP_ID_CHR))
                    {
                        objAppReportInfoVO.m_strREPORT_GROUP_ID_CHR = strReportGroupID;
                    }

                    objAppUnitTrVO = new clsLISAppUnitTRACES_VO();
                    objAppUnitTrVO.m_lstAPPLY_UNIT_ID = new List<string>();
                    objAppUnitTrVO.m_lstAPPLY_UNIT_ID.AddRange(p_strAppUnitIDArr);
                    objAppUnitTrVO.m_strAPPLICATION_ID_CHR = strAPP_ID;
                    objAppUnitTrVO.m_strEMPLOYE_ID_CHR = m_strGetOprator();
                    objAppUnitTrVO.m_strMODIFY_DAT = strDate;

                    // Names are appended with ", " only when a substring test does not find them
                    // in the content. With content "CBC, Lipid", adding CBC and Urine gives "CBC,
                    // Lipid, Urine".
                    if (objAppInfoVO != null && !string.IsNullOrEmpty(objAppInfoVO.m_strCHECK_CONTENT_VCHR))
                    {
                        for (int i = 0; i < strAppUnitNameArr.Length; i++)
                        {
                            if (!objAppInfoVO.m_strCHECK_CONTENT_VCHR.Contains(strAppUnitNameArr[i]))
                            {
                                objAppInfoVO.m_strCHECK_CONTENT_VCHR = objAppInfoVO.m_strCHECK_CONTENT_VCHR + ", " + strAppUnitNameArr[i];
                            }
                        }
                    }
                    else
                    {
                        // Empty content starts with the first name, since concatenating onto a
                        // null string yields just that name; later names follow the same substring
                        // test.
                        objAppInfoVO.m_strCHECK_CONTENT_VCHR += strAppUnitNameArr[0];

                        for (int i = 1; i < strAppUnitNameArr.Length; i++)
                        {
                            if (!objAppInfoVO.m_strCHECK_CONTENT_VCHR.Contains(strAppUnitNameArr[i]))
                            {
                                objAppInfoVO.m_strCHECK_CONTENT_VCHR = objAppInfoVO.m_strCHECK_CONTENT_VCHR + ", " + strAppUnitNameArr[i];
                            }
                        }
                    }
                }


                // Each VO is compared with the loaded one after all edits. An unchanged VO becomes
                // null and is skipped by the domain save; a changed one gets the operator and
                // strDate.
                if (objAppReportInfoVO.m_mthEquals(m_objLISInfoVO.m_objAppReportInfo))
                {
                    objAppReportInfoVO = null;
                }
                else
                {
                    objAppReportInfoVO.m_strOPERATOR_ID_CHR = m_strGetOprator();
                    objAppReportInfoVO.m_strMODIFY_DAT = strDate;
                }

                if (m_objLISInfoVO.m_objAppInfo.m_mthEquals(objAppInfoVO))
                {
                    objAppInfoVO = null;
                }
                else
                {
                    objAppInfoVO.m_strOPERATOR_ID_CHR = m_strGetOprator();
                    objAppInfoVO.m_strModify_DAT = strDate;
                }

                // The save runs when the application ID is non-empty, any of the three VOs
                // changed, or units are traced. It is skipped only for an empty ID with nothing
                // changed and no units.
                if (!(string.IsNullOrEmpty(strAPP_ID)
                    && objAppInfoVO == null
                    && objSampleVO == null
                    && objAppReportInfoVO == null) || objAppUnitTrVO != null)
                {
                    if (objAppInfoVO != null)
                    {
                        objAppInfoVO.m_strHjalririaID = m_strHjalririaID;
                    }
                    if (objSampleVO != null)
                    {
                        objSampleVO.m_strHjalririaID = m_strHjalririaID;
                    }
                    // The decoded flag and relations from the form number handling are passed
                    // along with the changed VOs. On failure the method returns before touching
                    // held state, so the loaded info still holds what was loaded.
                    lngRes = m_objDomain.m_lngModifyLISAppInfo(strAPP_ID, objAppInfoVO, objSampleVO, 
                        objAppReportInfoVO, blnCheckFormDecoded, objAppDevRelationArr, objAppUnitTrVO, enuReportStatus);

                    if (lngRes <= 0)
                    {
                        MessageBox.Show("保存失败！", m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    bool blnClearResult = false;
                    // Results need their reference values recalculated when the saved sample has a
                    // different sex, age or sample type. This is computed before the held objects
                    // are replaced below.
                    if (objSampleVO != null && (m_objLISInfoVO.m_strSex != objSampleVO.m_strSEX_CHR || m_objLISInfoVO.m_strAge != objSampleVO.m_strAGE_CHR || m_objLISInfoVO.m_strSampleTypeID != objSampleVO.m_strSAMPLE_TYPE_ID_CHR))
                    {
                        blnClearResult = true;
                    }

                    // Only VOs that were actually written replace the loaded ones; null VOs leave
                    // the loaded values in place.
                    if (objAppInfoVO != null)
                    {
                        m_objLISInfoVO.m_objAppInfo = objAppInfoVO;
                    }
                    if (objSampleVO != null)
                    {
                        m_objLISInfoVO.m_objSampleInfo = objSampleVO;
                    }
                    if (objAppReportInfoVO != null)
                    {
                        m_objLISInfoVO.m_objAppReportInfo = objAppReportInfoVO;
                    }
                    if (objAppUnitTrVO != null)
                    {
                        if (m_objLISInfoVO.m_lstAppUnitInfo == null)
                            m_objLISInfoVO.m_lstAppUnitInfo = new List<clsLISAppUnitInfo_VO>();
                        clsLISAppUnitInfo_VO objAppUnitVO = null;
                        // Each new unit info pairs a traced ID with the name at the same index in
                        // strAppUnitNameArr. The viewer's delete-unit menu is then rebuilt from
                        // the updated list.
                        for (int i = 0; i < objAppUnitTrVO.m_lstAPPLY_UNIT_ID.Count; i++)
                        {
                            objAppUnitVO = new clsLISAppUnitInfo_VO();
                            objAppUnitVO.m_strAPPLY_UNIT_ID_CHR = objAppUnitTrVO.m_lstAPPLY_UNIT_ID[i];
                            objAppUnitVO.m_strAPPLY_UNIT_NAME_VCHR = strAppUnitNameArr[i];
                            m_objLISInfoVO.m_lstAppUnitInfo.Add(objAppUnitVO);
                        }

                        m_objViewer.m_mthSetmnuDelAppUnit(m_objLISInfoVO.m_intFORM_INT, m_objLISInfoVO.m_enuReportStatus, m_objLISInfoVO.m_lstAppUnitInfo, m_objLISInfoVO.m_dtLISAppResult);

                    }

                    // The first selected report list row is updated from the saved state: its tag
                    // light VO and the check number, patient name and item name cells. The check
                    // content view is then refreshed.
                    DataGridViewRow row = m_objViewer.m_dtgReportList.SelectedRows[0];
                    if (row != null)
                    {
                        clsLisApplLight_VO objVO = (clsLisApplLight_VO)row.Cells["colTag"].Value;
                        objVO.m_strAppAcceptDate = m_objLISInfoVO.m_strACCEPT_DAT;
                        objVO.m_strCheckContent = m_objLISInfoVO.m_objAppInfo.m_strCHECK_CONTENT_VCHR;
                        objVO.m_strForm_no_chr = m_objLISInfoVO.m_strCheckFrom_NO;
                        objVO.m_strPatientID = m_objLISInfoVO.m_strPATIENTID;
                        objVO.m_strPatientName = m_objLISInfoVO.m_strPatientName;

                        row.Cells["colTag"].Value = objVO;
                        row.Cells["colCheckNO"].Value = objVO.m_strForm_no_chr;
                        row.Cells["colPatientName"].Value = objVO.m_strPatientName;
                        row.Cells["colItemName"].Value = objVO.m_strCheckContent;

                        //刷新检验申请单的查看:
                        this.m_objViewer.m_mthSetCheckContentToView(objVO.m_strCheckContent);

                    }

                    //强制刷新收费与进度
                    m_objDomain.m_lngAppChargeeMoney(strAPP_ID, out m_objLISInfoVO.m_ChargeMoney);
                    m_objViewer.m_mthShowAppInfo(m_objLISInfoVO);
                    // Added units bring new check items, so the result table is reloaded from the
                    // domain; SampleRollBack and CommitAndCancel reports load it with all items
                    // shown. Without added units, a change of sex, age or sample type only
                    // triggers reference recalculation.
                    if (objAppUnitTrVO != null)
                    {
                        bool blnShowAllItem = false;
                        if (m_objLISInfoVO.m_enuReportStatus == LisReportStatus.SampleRollBack 
                            || m_objLISInfoVO.m_enuReportStatus == LisReportStatus.CommitAndCancel)
                        {
                            blnShowAllItem = true;
                        }

                        lngRes = m_objDomain.m_lngGetCheckResultTable(m_objLISInfoVO.m_strAPPLICATION_ID, m_objLISInfoVO.m_objAppInfo.m_strORINGIN_DAT, blnShowAllItem, out m_objLISInfoVO.m_dtLISAppResult);

                        m_lngSetCheckItemResults(m_objLISInfoVO);
                    }
                    else if (blnClearResult)
                    {
                        //性别、年龄或样本类型改变后重算参考值
                        m_mthCalculateReference(m_objLISInfoVO.m_strAge, m_objLISInfoVO.m_objSampleInfo.m_strBirthDate, m_objLISInfoVO.m_objSampleInfo.m_strAgeReferenceDate,
                            m_objLISInfoVO.m_strSampleTypeID, m_objLISInfoVO.m_strSex, ref m_objLISInfoVO.m_dtLISAppResult);
                    }
                }

                // A changed form number invalidates the shown device relations, so the view is
                // reset and the held list emptied before any re-query below.
                if (blnCheckFromNOChange)
                {
                    m_objViewer.m_mthResetDeviceRelation();
                    if (m_objLISInfoVO.m_lstAppDevRelation != null)
                    {
                        m_objLISInfoVO.m_lstAppDevRelation.Clear();
                    }
                }

                // After a successful decode, the stored relations and device results are queried
                // back. A non-empty relation set replaces the held list and is shown.
                if (blnCheckFormDecoded)
                {
                    clsLISAppDeviceRelation_VO[] objAppDevRelationVO = null;
                    DataTable dtTemp = null;

                    lngRes = m_objDomain.m_lngQueryDevRelationAndDevResult(m_objLISInfoVO.m_strAPPLICATION_ID, true, m_objViewer.m_dictNotFilterCheckItem, out objAppDevRelationVO, out dtTemp);
                    if (lngRes > 0)
                    {
                        if (objAppDevRelationVO != null && objAppDevRelationVO.Length != 0)
                        {
                            if (m_objLISInfoVO.m_lstAppDevRelation == null)
                            {
                                m_objLISInfoVO.m_lstAppDevRelation = new List<clsLISAppDeviceRelation_VO>();
                            }
                            else
                            {
                                m_objLISInfoVO.m_lstAppDevRelation.Clear();
                            }
                            m_objLISInfoVO.m_lstAppDevRelation.AddRange(objAppDevRelationVO);
                            //显示设备体系
                            m_objViewer.m_mthShowDeviceRelation(m_objLISInfoVO.m_lstAppDevRelation, m_objLISInfoVO.m_enuReportStatus);

                            //初始加载 设备体系 检验结果
                            if ((m_objLISInfoVO.m_lstAppUnitInfo == null || m_objLISInfoVO.m_lstAppUnitInfo.Count <= 0)
                               && dtTemp != null && dtTemp.Rows.Count > 0)
                            {
                                // This runs only when the application holds no units and device
                                // results exist. Results are matched for the device of the first
                                // relation, and the matched units and result table become the
                                // application's temporary units and results.
                                DataTable dtTempResult = null;
                                clsLISAppUnitInfo_VO[] objAppUnitInfoArr = null;
                                string strDeviceID = m_objLISInfoVO.m_lstAppDevRelation[0].m_strDEVICEID_CHR;
                                //切换默认设备对应的申请单元
                                m_mthQueryMatchApplyResult(strAPP_ID, strDeviceID, ref dtTemp, out dtTempResult, out objAppUnitInfoArr);
                                if (dtTempResult != null && dtTempResult.Rows.Count > 0
                                    && objAppUnitInfoArr != null && objAppUnitInfoArr.Length != 0)
                                {
                                    if (m_objLISInfoVO.m_lstTempAppUnitInfo == null)
                                    {
                                        m_objLISInfoVO.m_lstTempAppUnitInfo = new List<clsLISAppUnitInfo_VO>();
                                    }
                                    else
                                    {
                                        m_objLISInfoVO.m_lstTempAppUnitInfo.Clear();
                                    }
                                    m_objLISInfoVO.m_lstTempAppUnitInfo.AddRange(objAppUnitInfoArr);
                                    m_objLISInfoVO.m_dtLISAppResult = dtTempResult;
                                    m_lngSetCheckItemResults(m_objLISInfoVO);
                                }
                            }
                        }
                        // Device data is set from m_dtbResult and the queried device results
                        // whenever the query succeeded, even when it returned no relations.
                        m_mthSetDeviceData(m_dtbResult, dtTemp, m_objLISInfoVO.m_enuReportStatus);
                    }

                }

                // Ends edit mode: inputs are locked, check selection is enabled, save is disabled
                // and the modify button is relabelled. These lines are reached after a successful
                // save or when there was nothing to save, but not after a failed save.
                m_objViewer.m_txtCheckNO.Enabled = false;
                m_objViewer.m_palBaseInfoInput.Enabled = false;
                m_objViewer.m_btnSelectCheck.Enabled = true;
                m_objViewer.m_btnSaveApp.Enabled = false;
                m_objViewer.m_btnModiryApp.Text = "修改";


                m_objViewer.m_dtpAcceptDate.Enabled = false;
                m_objViewer.m_cboSampleStatus.Enabled = false;
                m_objViewer.m_cboSampleType.Enabled = false;
                #endregion
            }
        }


        /// <summary>
        /// 检验申请确认
        /// 方法名:m_lngNewAppl
        /// </summary>
        /// <param name="p_objAppMain"></param>
        /// <param name="p_objAppUnitArr"></param>
        /// <param name="p_objAppDevRelationArr"></param>
        /// <param name="p_objLisLightVO"></param>
        /// <returns></returns>
        internal long m_lngNewAppl(clsLisInfAppMain_VO p_objAppMain, clsLisInfAppUnit_VO[] p_objAppUnitArr, clsLISAppDeviceRelation_VO[] p_objAppDevRelationArr, out clsLisApplLight_VO p_objLisLightVO)
        {
            // Returns 0 with a null light VO when the main VO is null; otherwise returns the
            // domain result.
            long lngRes = 0;
            p_objLisLightVO = null;
            if (p_objAppMain == null)
            {
                return lngRes;
            }

            try
            {
                // Creates the application without merging, passing the global m_enmHjalriria
                // value. The light VO for the list row comes back through the out parameter.
                lngRes = m_objDomain.m_lngAppAddNewWithoutMerge(p_objAppMain, p_objAppUnitArr, p_objAppDevRelationArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out p_objLisLightVO);

            }
            catch (Exception objEx)
            {
                // Any exception becomes a 0 result with its message shown, so callers only need to
                // test for a positive value; the light VO may still be null.
                lngRes = 0;
                MessageBox.Show(objEx.Message, m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return lngRes;
        }

        #endregion
    }
}
