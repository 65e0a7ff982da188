/*
 * Handles part of the inpatient order-entry form's behaviour: startup and shutdown calls to an
 * external interface through clsSiHomePublic.callSiHome, loading of parameters and control
 * switches into form fields, the grid's column-name index, the storage tooltip and the user's
 * storage choices, and keyboard shortcuts that drive the form's buttons and filters. The list and
 * time-span fields that LoadThePARMVALUE fills are later read by m_tsGetTSByOrder. Because of
 * this, the time an order gets depends on LoadThePARMVALUE having run first. Orders move from the
 * grid's row Tags into the medicine-info dialog or the group-template dialog. Key handling is
 * gated by m_blAccess and dispatches on exact modifier combinations.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using System.Collections;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Doctor.Gui
{
    public partial class frmBIHOrderInput : frmMDI_Child_Base
    {
        #region 四惠系统相关代码

        /// <summary>
        /// 初始化四惠接口
        /// </summary>
        private void m_mthSiHomeInit()
        {
            // The external interface is called only when system setting 9112, read for the current
            // hjalriria ID, equals "1". Any other value skips the whole call.
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("9112", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                //医院系统代码
                string strCustomDeptID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Substring(2, 5) + clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID.Substring(2, 5);
                //医院系统名称
                string strCustomDeptName = clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDName + "_" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                // DeptCode joins characters 2–6 of the hjalriria ID with characters 2–6 of the
                // default ward ID; for example, "XX12345" and "YY67890" give "1234567890". Both
                // IDs need at least 7 characters, or Substring throws before the interface is
                // called.
                StringBuilder sbXmlParams = new StringBuilder(256);
                // The payload is a Params element that wraps one Doctor element with six children.
                // Each value sits in a CDATA section, so characters such as < or & in names are
                // sent without escaping.
                sbXmlParams.Append("<Params>");
                sbXmlParams.Append("<Doctor>");
                sbXmlParams.Append("<UserName><![CDATA[" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR + "]]></UserName>");
                sbXmlParams.Append("<DeptCode><![CDATA[" + strCustomDeptID + "]]></DeptCode>");
                sbXmlParams.Append("<DeptName><![CDATA[" + strCustomDeptName + "]]></DeptName>");
                sbXmlParams.Append("<UserCode><![CDATA[" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR + "]]></UserCode>");
                sbXmlParams.Append("<RealName><![CDATA[" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR + "]]></RealName>");
                // SystemType is a fixed text for the inpatient workstation. It is identical in the
                // init and exit payloads.
                sbXmlParams.Append("<SystemType><![CDATA[住院工作站]]></SystemType>");
                sbXmlParams.Append("</Doctor>");
                sbXmlParams.Append("</Params>");
                string strReturn = string.Empty;
                // callSiHome takes the operation name and the XML text and returns message text
                // through strReturn. Only the sign of the int result is used here.
                int intRes = jalmeDor.Valrilor.SiHomePublic.clsSiHomePublic.callSiHome("InitInterface", sbXmlParams.ToString(), out strReturn);
                // A message box appears only when the result is negative and text came back. A
                // negative result with empty text, or any non-negative result, passes without
                // notice.
                if (intRes < 0 && !String.IsNullOrEmpty(strReturn))
                {
                    MessageBox.Show(strReturn);
                }
            }
        }

        /// <summary>
        /// 药卡第三方系统退出方法
        /// </summary>
        private void m_mthSiHomeExit()
        {
            // Uses the same setting 9112 check as m_mthSiHomeInit, so the exit call happens under
            // the same condition as the init call.
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("9112", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                //医院系统代码
                string strCustomDeptID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Substring(2, 5) + clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID.Substring(2, 5);
                //医院系统名称
                string strCustomDeptName = clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDName + "_" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                StringBuilder sbXmlParams = new StringBuilder(256);
                sbXmlParams.Append("<Params>");
                sbXmlParams.Append("<Doctor>");
                sbXmlParams.Append("<UserName><![CDATA[" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR + "]]></UserName>");
                sbXmlParams.Append("<DeptCode><![CDATA[" + strCustomDeptID + "]]></DeptCode>");
                sbXmlParams.Append("<DeptName><![CDATA[" + strCustomDeptName + "]]></DeptName>");
                sbXmlParams.Append("<UserCode><![CDATA[" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR + "]]></UserCode>");
                sbXmlParams.Append("<RealName><![CDATA[" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR + "]]></RealName>");
                sbXmlParams.Append("<SystemType><![CDATA[住院工作站]]></SystemType>");
                sbXmlParams.Append("</Doctor>");
                sbXmlParams.Append("</Params>");
                string strReturn = string.Empty;
                // Sends "Dispose" with a payload identical to the init payload. Neither intRes nor
                // strReturn is examined afterwards, so a failed exit shows nothing to the user.
                int intRes = jalmeDor.Valrilor.SiHomePublic.clsSiHomePublic.callSiHome("Dispose", sbXmlParams.ToString(), out strReturn);
            }
        }

        #endregion

        private void m_ctlPatient_ItemClick(object sender, EventArgs e)
        {

            // Forwards the patient item click to the storage-setting handler with null sender and
            // args, so that handler cannot rely on either argument.
            lblStorageSetting_Click(null, null);
        }

        private void m_mthInitDtn()
        {
            // Maps each m_dtvOrder column name to its index so cells can be addressed by name. The
            // dictionary is replaced on every call and sized to the current column count, so it
            // must run after the grid's columns exist.
            int i = m_dtvOrder.Columns.Count;
            DataGridViewColumn objColumn = null;
            this.m_dtnCellIndex = new Dictionary<string, int>(i);
            //保存每个单元格的位置
            for (int j = 0; j < i; j++)
            {
                objColumn = m_dtvOrder.Columns[j];
                this.m_dtnCellIndex.Add(objColumn.Name, objColumn.Index);
            }
        }

        private void m_mthShowMedicineInfo()
        {
            // With no selected row the method returns before any lookup or dialog. Otherwise only
            // the first selected row's order is used.
            if (m_dtvOrder.SelectedRows.Count <= 0)
            {
                return;
            }

            clsBIHOrder objTmpOrder = (clsBIHOrder)m_dtvOrder.SelectedRows[0].Tag;

            clsDcl_InputOrder objDomain = new clsDcl_InputOrder();
            int intShowType = 0;//1-药品2中药3化验
            string strShowInfo = "";
            string strUseage = "";
            string strCharge = objTmpOrder.m_strCHARGEITEMID_CHR;

            // Compares the order's trimmed category ID with three category IDs from m_objSpecateVo
            // in turn, and the first match sets the type. An order that matches none keeps
            // intShowType 0, and the dialog then opens with empty text.
            if (m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR.Trim().Equals(objTmpOrder.m_strOrderDicCateID.Trim()))
            {
                intShowType = 1;
            }
            else if (m_objSpecateVo.m_strMID_MEDICINE_CHR.Trim().Equals(objTmpOrder.m_strOrderDicCateID.Trim()))
            {
                intShowType = 2;
            }
            else if (m_objSpecateVo.m_strORDERCATEID_LIS_CHR.Trim().Equals(objTmpOrder.m_strOrderDicCateID.Trim()))
            {
                intShowType = 3;
            }
            if (intShowType == 1 || intShowType == 2)
            {
                // Both medicine kinds share one lookup keyed by the charge item ID, which fills
                // strShowInfo with the text shown in the dialog.
                objDomain.m_mthGetMedicineInfo(strCharge, out strShowInfo, out strUseage);
            }
            else if (intShowType == 3)
            {
                DataTable dtbInfo;
                // For lab items each returned row becomes the item name in 【】 brackets followed by
                // its clinical meaning and a blank line. For example, two rows give two
                // paragraphs. A result of 0 or less leaves the text empty.
                long lngRes = objDomain.m_lngGetLisItemClinicMeaning(strCharge, out dtbInfo);
                if (lngRes > 0)
                {
                    for (int i = 0; i < dtbInfo.Rows.Count; i++)
                    {
                        strShowInfo += "【" + dtbInfo.Rows[i]["check_item_name_vchr"].ToString().Trim()
                            + "】 " + dtbInfo.Rows[i]["clinic_meaning_vchr"].ToString().Trim() + "\r\n\r\n";
                    }
                }
            }
            // The dialog is modal, so the form regains keyboard input only after it closes.
            frmMedicineInfo frmShowInfo = new frmMedicineInfo();
            frmShowInfo.SetText = strShowInfo;
            frmShowInfo.ShowDialog();
        }

        private void m_mthInitToolTip()
        {
            // Uses the system info colours and a fixed title. The tip appears after 500 ms, hides
            // after 5 s, and shows only while the form is active because ShowAlways is false.
            this.m_ttpStorageSetting.BackColor = System.Drawing.SystemColors.Info;
            this.m_ttpStorageSetting.ForeColor = System.Drawing.SystemColors.InfoText;
            this.m_ttpStorageSetting.InitialDelay = 500;
            this.m_ttpStorageSetting.IsBalloon = false;
            this.m_ttpStorageSetting.AutoPopDelay = 5000;
            this.m_ttpStorageSetting.ShowAlways = false;
            this.m_ttpStorageSetting.ToolTipIcon = ToolTipIcon.Info;
            this.m_ttpStorageSetting.ToolTipTitle = "当前药房设置：";
        }

        internal TimeSpan m_tsGetTSByOrder(clsBIHOrder objOrder)
        {
            string strMedCatid = "";
            // m_strVerifyMedStore chooses a storage ID from the order's category, execute type and
            // dose type. m_dtnStorageDefDept then maps that ID to a department, and the
            // department's membership in lists loaded by LoadThePARMVALUE decides which time span
            // is returned.
            string strStorageid = m_strVerifyMedStore(objOrder.m_strOrderDicCateID, objOrder.m_intExecuteType, objOrder.m_strDosetypeID, out strMedCatid);
            if (string.IsNullOrEmpty(strStorageid))
            {
                // When no storage ID is resolved, the default ts_PutTime is returned without any
                // department lookup.
                return ts_PutTime;
            }

            string strDeptid = m_dtnStorageDefDept[strStorageid];
            // The WM list is checked before the IDV list, so a department listed under both 3039
            // and 3040 gets ts_PutWMTime. For example, if dept D is in both lists with 2 h and 4
            // h, the result is 2 h.
            if (m_glsWMDeptID.Contains(strDeptid))
            {
                return this.ts_PutWMTime;
            }
            if (m_glsIDVDeptID.Contains(strDeptid))
            {
                return this.ts_PutIDVTime;
            }

            // A department in neither list falls back to the default ts_PutTime, the same value
            // used when no storage is found.
            return ts_PutTime;
        }

        private void m_mthGetStorageSetting()
        {
            clsStorageUserSettingVO objSetting = null;
            clsDcl_StorageSetting objDomineSetting = new clsDcl_StorageSetting();
            // Reads the storage choices saved for the logged-in employee. On a non-positive result
            // or a null setting, the four storage ID fields keep whatever values they already
            // held.
            long lngRes = objDomineSetting.m_lngGetUserSetting(this.LoginInfo.m_strEmpID, out objSetting);
            if (lngRes > 0 && objSetting != null)
            {
                this.m_strWMStorageID = objSetting.m_strWMStorageID;
                this.m_strCMStorageID = objSetting.m_strCMStorageID;
                this.m_strIvdStorageID = objSetting.m_strIvdStorageID;
                this.m_strCLStorageID = objSetting.m_strCLStorageID;
            }
            objDomineSetting = null;
        }

        internal long LoadThePARMVALUE()
        {
            // Requests all eight parameter codes in one call. The result rows carry parmcode_chr
            // and parmvalue_vchr and are dispatched by code below. A code missing from the result
            // leaves its fields unchanged.
            ArrayList alParms = new ArrayList();
            DataTable dtbPARM = new DataTable();
            alParms.Add("0013");//检验拆零科室ID
            alParms.Add("3039");//住院医用，外用药的制剂时效
            alParms.Add("3040");//住院普药制剂时效
            alParms.Add("3043");//只能开临时医嘱的检验医嘱
            alParms.Add("3044");//不能使用临时的处方
            alParms.Add("3046");//不能开临时医嘱的化验医嘱
            alParms.Add("3052");//皮试管理里面试验药品、皮试药品的开立用途
            alParms.Add("3066");//不能开小数的药品

            // m_gdicDtpyTS is recreated on every call, so a failed load leaves it empty. The four
            // lists filled below are never cleared here: repeated calls only add to them, and
            // duplicates are skipped.
            m_gdicDtpyTS = new Dictionary<string, TimeSpan>();
            long lngRes = m_objDomain.LoadThePARMVALUE(alParms, out dtbPARM);
            if (lngRes > 0 && dtbPARM != null)
            {
                string strParmCode = "";
                string strParmValue = "";
                int intRowCount = dtbPARM.Rows.Count;
                DataRow drPARM = null;
                for (int i = 0; i < intRowCount; i++)
                {
                    drPARM = dtbPARM.Rows[i];
                    strParmCode = drPARM["parmcode_chr"].ToString().Trim();
                    strParmValue = drPARM["parmvalue_vchr"].ToString().Trim();
                    string[] x;
                    switch (strParmCode)
                    {
                        case "0013":
                            // Codes 0013 and 3052 are stored as their trimmed raw text with no
                            // splitting.
                            m_strLisPARMVALUE_VCHR = strParmValue;
                            break;
                        case "3039":
                            // Expects the form "dept;dept*time". For example, "D1;D2*02:00:00"
                            // splits into two parts, giving ts_PutWMTime of two hours and a
                            // department list built from "D1;D2". Any other number of '*' parts
                            // skips the code. An unreadable time makes TimeSpan.Parse throw a
                            // FormatException out of the method.
                            x = strParmValue.Split('*');
                            if (x.Length == 2)
                            {
                                ts_PutWMTime = TimeSpan.Parse(x[1]);
                                m_glsWMDeptID = clsBIHPublic.m_glsGettokenNoBlank(x[0], ';');
                                foreach (string tmpStr in m_glsWMDeptID)
                                {
                                    // A department already present keeps its first time. If rows
                                    // for 3039 and 3040 share a department, the row processed
                                    // first decides that department's entry in m_gdicDtpyTS. This
                                    // is independent of the WM-first order used in
                                    // m_tsGetTSByOrder.
                                    if (!m_gdicDtpyTS.ContainsKey(tmpStr))
                                    {
                                        m_gdicDtpyTS.Add(tmpStr, ts_PutWMTime);
                                    }
                                }
                            }
                            break;
                        case "3040":
                            // Same format and parsing as 3039, but fills ts_PutIDVTime and
                            // m_glsIDVDeptID. Its departments are added to m_gdicDtpyTS only when
                            // 3039 has not already added them.
                            x = strParmValue.Split('*');
                            if (x.Length == 2)
                            {
                                ts_PutIDVTime = TimeSpan.Parse(x[1]);
                                m_glsIDVDeptID = clsBIHPublic.m_glsGettokenNoBlank(x[0], ';');
                                foreach (string tmpStr in m_glsIDVDeptID)
                                {
                                    if (!m_gdicDtpyTS.ContainsKey(tmpStr))
                                    {
                                        m_gdicDtpyTS.Add(tmpStr, ts_PutIDVTime);
                                    }
                                }
                            }
                            break;

                        case "3043":
                            // The value is a list of codes separated by '*'. Empty pieces and
                            // codes already in the list are skipped, so "A*B**A" adds only A and
                            // B.
                            x = strParmValue.Split('*');
                            foreach (string tmpStr in x)
                            {
                                if (!String.IsNullOrEmpty(tmpStr))
                                {
                                    if (!m_lstDeptID.Contains(tmpStr))
                                    {
                                        m_lstDeptID.Add(tmpStr);
                                    }
                                }
                            }
                            break;
                        case "3044":
                            // Same splitting and de-duplication rule as 3043, applied to
                            // m_lstUseageID.
                            x = strParmValue.Split('*');
                            foreach (string tmpStr in x)
                            {
                                if (!String.IsNullOrEmpty(tmpStr))
                                {
                                    if (!m_lstUseageID.Contains(tmpStr))
                                    {
                                        m_lstUseageID.Add(tmpStr);
                                    }
                                }
                            }
                            break;


                        case "3046":
                            // Same splitting and de-duplication rule as 3043, applied to
                            // m_lstTempOnly.
                            x = strParmValue.Split('*');
                            foreach (string tmpStr in x)
                            {
                                if (!String.IsNullOrEmpty(tmpStr))
                                {
                                    if (!m_lstTempOnly.Contains(tmpStr))
                                    {
                                        m_lstTempOnly.Add(tmpStr);
                                    }
                                }
                            }
                            break;
                        case "3052":
                            m_strUseageID = strParmValue;
                            break;
                        case "3066":
                            // Same splitting and de-duplication rule as 3043, applied to
                            // m_lstDecimalOrderInput.
                            x = strParmValue.Split('*');
                            foreach (string tmpStr in x)
                            {
                                if (!String.IsNullOrEmpty(tmpStr))
                                {
                                    if (!m_lstDecimalOrderInput.Contains(tmpStr))
                                    {
                                        m_lstDecimalOrderInput.Add(tmpStr);
                                    }
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            // Returns the domain call's result as is. The parsing above runs only when that result
            // is positive and a table came back.
            return lngRes;
        }

        private void SetTheOrderPowerControls()
        {
            // These locals receive switches that are turned into boolean fields below. The other
            // out arguments write straight into form fields with no conversion.
            int intMedicinename1 = 0;//药品名称1是否输入
            int intBlankOut = 0;//空条是否开启
            int intMedRepeatedControl = 0;//是否显示存执函窗口
            int intImmediatelyOutformCode = 0;//即刻医嘱自动发药代记录
            int intDoctorSign = 0;//是否开启医师签名
            int intZCaoControl = 0;//重整后的医嘱输入
            int intmidcommitcontrol = 0;//提交控制
            int intUpdateControl = 0;//修改控制使用方式
            int intStopControl = 0;//停医嘱控制使用方式
            int intDelectMedControl = 0;//放弃医嘱控制使用方式
            int intStopTipControl = 0;//保存成功后是否提示
            int intModifyMed = 0;//修改医嘱控制
            int intXmlXyjl = 0;//发送检验医嘱
            int intLisDiscountnum = 0;//检验折扣方式
            int intLastingAdding2 = 0;//自动停止医嘱提示
            //读取医嘱权限控制参数表
            m_objDomain.m_lngGetBihOrderControls(out intMedicinename1,
                                                 out intBlankOut,
                                                 out m_intTypePControl,//是否打开类别显示 1:显示类别 2:不显示类别
                                                 out intMedRepeatedControl,
                                                 out ShowCodexRemarkFrmTimerinterval,
                                                 out intImmediatelyOutformCode,
                                                 out intDoctorSign,
                                                 out intZCaoControl,
                                                 out intmidcommitcontrol,
                                                 out intUpdateControl,
                                                 out intStopControl,
                                                 out intDelectMedControl,
                                                 out intStopTipControl,
                                                 out intModifyMed,
                                                 out intXmlXyjl,
                                                 out m_intStopTimeSwitth,
                                                 out intLisDiscountnum,
                                                 out m_intLisDiscountNum,
                                                 out m_decLisDiscountMount,
                                                 out intLastingAdding2,
                                                 out m_intStartTimeSwitth,
                                                 out m_intFeelCharge,
                                                 out m_intAttachType,
                                                 out m_intCommitControl2,
                                                 out blnFillApplyBill,
                                                 out blnLisInterFace,
                                                 out m_intMedFlag,
                                                 out m_intAutoStopOrder,
                                                 out m_blnChangeCreator,
                                                 out m_blnCreateDept,
                                                 out blnPacsInterFace,
                                                 out m_blnTmpOrderShowFreq,
                                                 out m_blnChangeAmount,
                                                 out m_intNewOrderOnlyRep1132,
                                                 out m_intLimitrateControl,
                                                 out m_intDigitalSign,
                                                 out m_intOutHjalririaTimeLimit);

            // The switches use different rules. Some become true only on the value 1, others on
            // any non-zero value. For example, intmidcommitcontrol 2 gives false, while
            // intZCaoControl 2 gives true.
            if (intmidcommitcontrol == 1)//提交控制
            {
                m_blCommitControl = true;
            }
            else
            {
                m_blCommitControl = false;
            }

            if (intZCaoControl == 0)//重整后的医嘱输入
            {
                m_blZCaoControl = false;//不开启多源医嘱输入框
            }
            else
            {
                m_blZCaoControl = true;//开启多源医嘱输入框
            }

            //药品名称1是否输入
            if (intMedicinename1 == 0)
            {
                // Only the values 0 and 1 change the read-only flag. Any other value leaves
                // m_blOrderName2ReadOnly as it was.
                m_ctlOrderDetail.m_blOrderName2ReadOnly = true;
            }
            else if (intMedicinename1 == 1)
            {
                m_ctlOrderDetail.m_blOrderName2ReadOnly = false;
            }
            //空条是否开启
            if (intBlankOut == 1)
            {
                // The flag and the blank-out button's Enabled state move together. A value other
                // than 0 or 1 leaves both unchanged.
                m_blBlankOutControl = true;
                m_cmdBlankOut.Enabled = true;
            }
            else if (intBlankOut == 0)
            {
                m_blBlankOutControl = false;
                m_cmdBlankOut.Enabled = false;
            }

            //是否显示存执函窗口
            if (intMedRepeatedControl == 0)
            {
                IsShowCodexRemarkFrm = false;
            }
            else
            {
                IsShowCodexRemarkFrm = true;
            }


            if (intImmediatelyOutformCode == 1)//即刻医嘱自动发药代记录
            {
                m_blLessMedControl = true;
            }
            else
            {
                m_blLessMedControl = false;
            }
            //医师签名
            if (intDoctorSign == 1)
            {
                // Value 1 turns signing on. Value 2 turns it on and also sets m_intDoctorAutoSign
                // to 1. Other values turn signing off but do not reset m_intDoctorAutoSign, so it
                // keeps any earlier value.
                m_blDoctorSign = true;
            }
            else if (intDoctorSign == 2)
            {
                m_blDoctorSign = true;
                m_intDoctorAutoSign = 1;
            }
            else
            {
                m_blDoctorSign = false;
            }

            //修改控制
            if (intUpdateControl == 0)
            {
                m_blUpControl = false;
            }
            else
            {
                m_blUpControl = true;
            }


            //停医嘱控制
            if (intStopControl == 0)
            {
                m_blStopControl = false;
            }
            else
            {
                m_blStopControl = true;
            }


            //放弃医嘱控制
            if (intDelectMedControl == 0)
            {
                m_blDeableMedControl = false;
            }
            else
            {
                m_blDeableMedControl = true;
            }


            //保存成功后是否提示
            if (intStopTipControl == 1)
            {
                m_blStopTipControl = true;
            }
            else
            {
                m_blStopTipControl = false;
            }


            //修改医嘱控制
            if (intModifyMed == 1)
            {
                m_blCanChangeOrder = true;
            }
            else
            {
                m_blCanChangeOrder = false;
            }

            //发送检验医嘱
            if (intXmlXyjl == 1)
            {
                m_blSendLisBill = true;
            }
            else
            {
                m_blSendLisBill = false;
            }

            //检验折扣方式
            if (intLisDiscountnum == 1)
            {
                m_blLisDiscount = true;
            }
            else
            {
                m_blLisDiscount = false;

            }
            //自动停止医嘱
            if (intLastingAdding2 == 1)
            {
                m_blAutoStopAlert = true;

            }
            else
            {
                m_blAutoStopAlert = false;
            }
        }

        //获取当前登录人所属医疗组编码
        private string GetDOCTORGROUPID()
        {
            string strDOCTORGROUPID = "";
            try
            {
                // Reads the group ID from clsEmployee.TestEmployee. The catch only rethrows, so an
                // exception such as a null group ID reaches the caller unchanged.
                strDOCTORGROUPID = clsEmployee.TestEmployee.m_strGroupID.ToString();
            }
            catch (Exception)
            { throw; }
            return strDOCTORGROUPID;
        }

        /// <summary>
        /// 快捷键的实现
        /// </summary>
        /// <param name="sender">UI控件</param>
        /// <param name="e">KeyEventArgs</param>
        private void frmBIHOrderInput_KeyDown(object sender, KeyEventArgs e)
        {
            // All shortcuts are ignored while m_blAccess is false.
            if (!this.m_blAccess)
            {
                return;
            }

            #region ALT 类
            // Matches only Alt alone, with no other modifier. After any Alt key the method
            // returns, so Alt combinations never reach the plain-key section below.
            if (e.Modifiers == Keys.Alt)
            {
                switch (e.KeyCode)
                {
                    case Keys.A:
                        //ALT+A 结束时间取当前时间
                        if (this.m_ctlOrderDetail.m_dtFinishTime2.Enabled)
                        {
                            // Writes the current date and hour followed by "00分", so the minutes
                            // are always zero. Nothing happens when the finish-time box is
                            // disabled.
                            this.m_ctlOrderDetail.m_dtFinishTime2.Text = DateTime.Now.ToString("yyyy年MM月dd日HH时") + "00分";
                        }
                        break;
                    case Keys.S:
                        //ALT+S 清空结束时间
                        if (this.m_ctlOrderDetail.m_dtFinishTime2.Enabled)
                        {
                            this.m_ctlOrderDetail.m_dtFinishTime2.Text = "";
                        }
                        break;
                    case Keys.Q:
                        //ALT + Q
                        m_mnuCopytoFoAll();
                        break;
                    default:
                        return;
                }

                return;
            }
            #endregion

            #region CTRL 类
            // Matches only Ctrl alone. As with Alt, the method returns afterwards, whether or not
            // the key was handled.
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.P:
                        //CTRL+ P
                        //预览并打印
                        if (this.cmdPrintOrder.Enabled && this.cmdPrintOrder.Visible)
                        {
                            this.cmdPrintOrder_Click(sender, e);
                        }
                        break;
                    case Keys.D0:
                        //CTRL + 0  所有类型
                        this.m_cboOrderList.SelectedIndex = 10;
                        m_cboOrderList_SelectionChangeCommitted(null, null);
                        break;
                    case Keys.D1:
                        //CTRL + 1  "长期"
                        this.m_cboOrderList.SelectedIndex = 1;
                        m_cboOrderList_SelectionChangeCommitted(null, null);
                        break;
                    case Keys.D2:
                        //CTRL + 2  "临时"
                        this.m_cboOrderList.SelectedIndex = 2;
                        m_cboOrderList_SelectionChangeCommitted(null, null);
                        break;
                    case Keys.D3:
                        //CTRL + 3 "出院带药"
                        this.m_cboOrderList.SelectedIndex = 3;
                        m_cboOrderList_SelectionChangeCommitted(null, null);
                        break;
                    case Keys.D4:
                        //CTRL + 4 "转科带药"
                        this.m_cboOrderList.SelectedIndex = 4;
                        m_cboOrderList_SelectionChangeCommitted(null, null);
                        break;
                    case Keys.D5:
                        //CTRL + 5 "危急"
                        this.m_cboOrderList.SelectedIndex = 5;
                        m_cboOrderList_SelectionChangeCommitted(null, null);
                        break;
                    case Keys.D6:
                        //CTRL + 6 "重整后的医嘱"
                        this.m_cboOrderList.SelectedIndex = 6;
                        m_cboOrderList_SelectionChangeCommitted(null, null);
                        break;
                    case Keys.D7:
                        //CTRL + 7 "长嘱转临嘱"
                        this.m_cboOrderList.SelectedIndex = 7;
                        m_cboOrderList_SelectionChangeCommitted(null, null);
                        break;
                    case Keys.D8:
                        //CTRL + 8
                        this.m_cboOrderList.SelectedIndex = 8;
                        m_cboOrderList_SelectionChangeCommitted(null, null);
                        break;
                    case Keys.D9:
                        //CTRL + 9 "临床路径医嘱"
                        this.m_cboOrderList.SelectedIndex = 9;
                        m_cboOrderList_SelectionChangeCommitted(null, null);
                        break;
                    case Keys.Oemplus:
                        //CTRL + +  //全日期范围
                        this.m_rdoAllDay.Checked = true;
                        break;
                    case Keys.OemMinus:
                        //CTRL + -  //当日
                        this.m_rdoToday.Checked = true;
                        break;
                    case Keys.Oemtilde:
                        //CTRL + ~   "全部医嘱"
                        this.m_cboOrderList.SelectedIndex = 0;
                        m_cboOrderList_SelectionChangeCommitted(null, null);
                        break;
                    case Keys.M:
                        //CTRL+M //修改
                        this.m_cmdChange_Click(null, null);
                        break;
                    case Keys.X:
                        //CTRL+X
                        //停止
                        this.m_cmdStop_Click(null, null);
                        break;
                    case Keys.A:
                        //CTRL+A
                        //提交
                        this.m_cmdToCommit_Click(null, null);
                        break;
                    case Keys.W:
                        //CTRL+W
                        //结算
                        this.m_cmdMoneyCount_Click(null, null);
                        break;
                    case Keys.Q:
                        //CTRL + Q
                        //生成组套
                        this.CopytoGroup();
                        break;
                    case Keys.S:
                        //CTRL+S
                        //检查
                        m_MenuSeeBill_Click(null, null);
                        break;
                    case Keys.D:
                        // Ctrl+D runs the grid's find action when the order grid has focus, and
                        // the general find otherwise.
                        if (m_dtvOrder.Focused)
                        {
                            this.m_MenuUCMedFind_Click(null, null);
                        }
                        else
                            this.m_UCMedFind_Click();
                        break;
                    default:
                        return;
                }

                return;
            }
            #endregion

            #region 无修饰键类
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Escape closes the first visible element in this order: the help label, then
                    // one panel inside pnSel, then the form through m_cmdClose. When pnSel is
                    // visible but fo, m_lsvToolTip and fl are all hidden, the key does nothing.
                    if (this.label13.Visible)
                    {
                        this.label13.Visible = false;
                    }
                    else if (pnSel.Visible)
                    {
                        if (fo.Visible)
                        {
                            lblBoard_Click(null, null);
                        }
                        else if (m_lsvToolTip.Visible)
                        {
                            lbePriceInfo_Click(null, null);
                        }
                        else if (fl.Visible)
                        {
                            lblLeft_Click(null, null);
                        }
                    }
                    else if (m_cmdClose.Enabled && m_cmdClose.Visible)
                    {
                        this.m_cmdClose_Click(null, null);
                    }
                    break;
                case Keys.F1:
                    if (!this.label13.Visible)
                    {
                        this.label13.Show();
                    }
                    break;
                case Keys.F2:
                    //F2 //新开医嘱
                    if (this.m_cmdAdd.Enabled && this.m_cmdAdd.Visible)
                    {
                        m_cmdAdd_Click(sender, e);
                    }
                    break;
                case Keys.F3:
                    this.m_ctlOrderDetail.m_cmdSameOrdic_Click(null, null);
                    break;
                case Keys.F12:
                    if (this.m_cmdSave.Enabled && this.m_cmdSave.Visible)
                    {
                        m_cmdSave_Click(sender, e);
                    }
                    break;
                case Keys.F5:
                    //选择医嘱类别
                    if (this.seachClass.SelectedIndex < seachClass.Items.Count - 1)
                    {
                        // F5 steps seachClass forward one item and wraps from the last item back
                        // to the first.
                        this.seachClass.SelectedIndex = this.seachClass.SelectedIndex + 1;
                    }
                    else
                    {
                        this.seachClass.SelectedIndex = 0;
                    }
                    break;
                case Keys.F6:
                    m_cmdDelete2_Click(null, null);
                    break;
                case Keys.F7:
                    if (this.m_cmdStop.Enabled && this.m_cmdStop.Visible)
                    {
                        m_cmdStop_Click(sender, e);
                    }
                    break;
                case Keys.F8:
                    if (null != this.m_objCurrentOrder)
                    {
                        // F8 unlocks and focuses the finish-time box only when there is a current
                        // order and its status is executing.
                        if (m_objCurrentOrder.m_intStatus == (int)enumOrderStatus.Orders_Executing)
                        {
                            this.m_ctlOrderDetail.m_dtFinishTime2.Enabled = true;
                            this.m_ctlOrderDetail.m_dtFinishTime2.Focus();
                        }
                    }
                    break;
                case Keys.F9:

                    //诊断选择
                    if (m_ctlPatient.m_txtDiagnose.Focused)
                    {
                        // With the diagnosis box focused, F9 opens the ICD-10 picker. With focus
                        // anywhere else it shows drug or lab information for the selected order.
                        clsShowICD10QueryForm icd10query = new clsShowICD10QueryForm();
                        clsICDCollection_VO[] uIpdIcdBaseArr = null;
                        icd10query.IsUseInMZ = true;
                        icd10query.ShowAndReturnCodeAndName(m_ctlPatient.m_txtDiagnose, m_ctlPatient.m_palIcdCode, this.LoginInfo.m_strEmpNo, out uIpdIcdBaseArr);
                        if (uIpdIcdBaseArr != null)
                        {
                            if (this.obj_ICD10 == null)
                            {
                                this.obj_ICD10 = new ArrayList();
                            }
                            // obj_ICD10 is cleared and refilled from the picker's result. Codes
                            // are joined with ";" and names with two spaces, so codes X and Y give
                            // "X;Y;" in strIcdCode.
                            this.obj_ICD10.Clear();
                            string strTmpCode = "";
                            string strTmpName = "";
                            foreach (clsICDCollection_VO objIpdICD10TEMP in uIpdIcdBaseArr)
                            {
                                clsICD10_VO objC10VO = new clsICD10_VO();
                                objC10VO.strICDCODE_VCHR = objIpdICD10TEMP.m_strICDCODE_VCHR;
                                objC10VO.strICDNAME_VCHR = objIpdICD10TEMP.m_strICDNAME_VCHR;
                                this.obj_ICD10.Add(objC10VO);
                                strTmpCode += objIpdICD10TEMP.m_strICDCODE_VCHR + ";";
                                strTmpName += objIpdICD10TEMP.m_strICDNAME_VCHR + "  ";
                            }
                            this.m_ctlPatient.strIcdCode = strTmpCode;
                            this.m_ctlPatient.m_txtDiagnose.Text = strTmpName;
                        }
                        //触发诊断选择事件
                        if (null != IcdCode_Selected)
                        {
                            // IcdCode_Selected is raised whenever the diagnosis box was focused,
                            // even when the picker returned nothing.
                            IcdCode_Selected(sender, e);
                        }
                    }
                    else
                        //药品 检验项目 释义
                        m_mthShowMedicineInfo();
                    break;
                case Keys.F10:
                    //F10	//刷新
                    if (this.cmdRefurbish.Enabled && this.cmdRefurbish.Visible)
                    {
                        m_blnRefrush = true;
                        this.cmdRefurbish_Click(sender, e);
                    }
                    break;
                case Keys.F11:
                    //F11	帮助信息
                    this.lblLeft_Click(null, null);
                    break;
                case Keys.PageUp:
                    // PageUp and PageDown move the selection one row and stop at the first and
                    // last rows. After the selection changes, m_dtgOrder_m_evtCurrentCellChanged
                    // is called directly.
                    if (this.m_dtvOrder.SelectedRows.Count > 0)
                    {
                        if (this.m_dtvOrder.SelectedRows[0].Index > 0)
                        {
                            this.m_dtvOrder.Rows[this.m_dtvOrder.SelectedRows[0].Index - 1].Selected = true;
                            this.m_dtgOrder_m_evtCurrentCellChanged(null, null);
                        }
                    }
                    break;
                case Keys.PageDown:
                    if (this.m_dtvOrder.SelectedRows.Count > 0)
                    {
                        if (this.m_dtvOrder.SelectedRows[0].Index < this.m_dtvOrder.RowCount - 1)
                        {
                            this.m_dtvOrder.Rows[this.m_dtvOrder.SelectedRows[0].Index + 1].Selected = true;
                            this.m_dtgOrder_m_evtCurrentCellChanged(null, null);
                        }
                    }
                    break;
            }
            #endregion
        }

        /// <summary>
        /// 复制列表中的有效医嘱到组套
        /// </summary>
        private void CopytoGroup()
        {
            List<clsBIHOrder> orders = null;
            DataGridViewRow dgvr = null;
            // orders stays null for an empty grid. The dialog opens only when at least one row
            // passes CanCopyToGroup.
            if (this.m_dtvOrder.RowCount > 0)
            {
                orders = new List<clsBIHOrder>();
                for (int i = 0; i < this.m_dtvOrder.RowCount; i++)
                {
                    dgvr = this.m_dtvOrder.Rows[i];
                    // Each row's Tag must hold a clsBIHOrder, or the cast throws an
                    // InvalidCastException.
                    clsBIHOrder order = (clsBIHOrder)dgvr.Tag;
                    if (!CanCopyToGroup(order)) //不符合复制条件则直接过滤
                    {
                        continue;
                    }
                    orders.Add((clsBIHOrder)(this.m_dtvOrder.Rows[i].Tag));
                }
            }
            if (orders != null && orders.Count > 0)
            {
                //以模态方式弹出模板窗口
                frmOrderTemplate_Group_Add frm = new frmOrderTemplate_Group_Add(orders.ToArray(), this.m_htOrderCate, this.m_objSpecateVo);
                frm.ShowDialog();
            }
        }


        /// <summary>
        /// 获取符合复制到组套的医嘱条件
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public bool CanCopyToGroup(clsBIHOrder order)
        {
            // Only orders with m_intTYPE_INT equal to 0 can be copied. Any other value rejects the
            // order, and the comment below groups those orders as voided.
            bool blnCan = true;
            //作废的医嘱（作废医嘱有废除、停用2种） 
            if (order.m_intTYPE_INT != 0)
            {
                blnCan = false;
            }
            return blnCan;
        }

        /// <summary>
        /// 将选中医嘱复制到组套
        /// </summary>
        private void CopySelectItemtoGroup()
        {
            // Unlike CopytoGroup, the selection is not filtered through CanCopyToGroup, and the
            // dialog opens even when nothing is selected. ToArray(typeof(clsBIHOrder)) throws an
            // InvalidCastException if any returned item is of another type.
            ArrayList arlItems = GetTheSelectItemWithSon();
            //以模态方式弹出模板窗口
            frmOrderTemplate_Group_Add frm = new frmOrderTemplate_Group_Add((clsBIHOrder[])arlItems.ToArray(typeof(clsBIHOrder)), this.m_htOrderCate, this.m_objSpecateVo);
            frm.m_htOrderCate = this.m_htOrderCate;
            frm.ShowDialog();
        }
    }
}
