/*
 * Handles part of the patient screen. It saves the selected patient's edits through the patient
 * service and copies them back into that patient's row in lsvPatientA. It can also delete a
 * patient through the same service, and it can put the patient form back to its defaults in two
 * slightly different ways. Each service call gets a new proxy from clsServiceProxyFactory and
 * passes the current hjalriria ID taken from clsGlobalValueTool. SetPatientA reads the patient ID
 * from the selected list row, not from the form. Reset and ResetOne both write the class field
 * isGH, and ResetOne clears fewer controls.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Security.Principal;
using System.Drawing;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 病人资料控制类
    /// </summary>
    public partial class clsController_Patient: jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Saves the form's edits for the selected patient. It returns -1 when the form can't be
        /// turned into value objects or the service call throws, -99 when m_mthCompare reports a
        /// match, -98 when the mobile number is refused, and otherwise the service's result.
        /// objPatienVO1 is null when the form fails and for -99, but it already holds the built VO
        /// when -98 is returned or the service call throws.
        /// </summary>
        public long SetPatientA(System.Security.Principal.IPrincipal p_objPrincipal, clsPatient_VO objPatienVO, clsclsPatientIdxVO objPatienIdxVO, clsPatientCardVO objPatienCardVO, out clsPatient_VO objPatienVO1)
        {
            // SetPatientVOUpdate fills all three out VOs from the form. This replaces whatever
            // objects the caller passed in, so the incoming parameter values are never read.
            if (!SetPatientVOUpdate(out objPatienVO, out  objPatienIdxVO, out  objPatienCardVO)) { objPatienVO1 = null; return -1; }
            //判断客户端保存的信息是否有改变
            if (m_mthCompare(objPatienVO))
            {
                objPatienVO1 = null;
                return -99;
            }
            // The card VO takes its mobile number from the index VO, so both records sent to the
            // service carry the same number.
            objPatienCardVO.m_strCellNum = objPatienIdxVO.m_strCellPhoneNum;
            // objPatienVO1 points to the same object as objPatienVO, so the patient ID written in
            // the loop below can also be seen through the out parameter.
            objPatienVO1 = objPatienVO;
            // The patient ID for all three VOs comes from column 0 of the selected row, trimmed.
            // If several rows are selected, the last one in list order wins. If none is selected,
            // the IDs stay as SetPatientVOUpdate set them.
            for (int i = 0; i < m_objViewer.lsvPatientA.Items.Count; i++)
            {
                if (m_objViewer.lsvPatientA.Items[i].Selected)
                {
                    // 修改 Patient#ID 值
                    objPatienVO.m_strPATIENTID_CHR = objPatienIdxVO.m_strPATIENTID_CHR = objPatienCardVO.m_strPATIENTID_CHR = m_objViewer.lsvPatientA.Items[i].SubItems[0].Text.ToString().Trim();
                }
            }

            long lngRes = 0;
            Inf_clsPatientSvc objPatientSvc = null;
            try
            {
                // A new proxy is created for each save, and it is used for both the mobile check
                // and the modify call.
                objPatientSvc = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                string ErrMsg="";
                bool Flag = false;
                // The duplicate-mobile check must run before m_lngModifyPatientAffair so that a
                // refused number is never written. It passes this patient's own ID and the current
                // hjalriria ID along with the number.
                objPatientSvc.m_lngExitPhoneNum(objPatienIdxVO.m_strPATIENTID_CHR, objPatienIdxVO.m_strCellPhoneNum, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out ErrMsg, out Flag);
                // When Flag is true the number was refused. The method returns before
                // m_lngModifyPatientAffair runs, the finally block still runs, and the list row
                // and dialog result are left untouched.
                if (Flag)
                {
                    return -98; 
                }

                // lngRes keeps the service's own result code, which is passed back unchanged at
                // the end of the method.
                lngRes = objPatientSvc.m_lngModifyPatientAffair(p_objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPatienIdxVO, objPatienVO, objPatienCardVO);
            }
            catch (Exception objEx)
            {
                // Any exception from proxy creation or from either service call is logged with its
                // full text and ends the method with -1. No list row is updated in that case.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsPatientSvc.m_lngModifyPatientAffair)操作异常，" + objEx.ToString());
                return -1;
            }
            finally
            {
                // The finally block only clears the local reference to the proxy.
                if (objPatientSvc != null)
                    objPatientSvc = null;
            }

            // Reached when both service calls returned without throwing. The row is refreshed from
            // the form whatever value lngRes holds. Only the first selected row is written, and
            // columns 5, 13, 23, 26, 38, 39 and 42 are not touched.
            if (m_objViewer.lsvPatientA.SelectedItems.Count > 0)
            {
                //病人ID非空，以病人ID修改
                if (!string.IsNullOrEmpty(((System.Windows.Forms.Control)m_objViewer.txtPatientid).Text))
                {
                    // Column 1 shows the patient ID typed in the form. When txtPatientid is empty,
                    // the branch below puts the mobile number there instead. The cast to Control
                    // only reads the base Text property.
                    m_objViewer.lsvPatientA.SelectedItems[0].SubItems[1].Text = m_objViewer.txtPatientid.Text;
                }
                //病人ID为空，以手机号为病人ID修改
                else
                {
                    m_objViewer.lsvPatientA.SelectedItems[0].SubItems[1].Text = m_objViewer.txtMobile.Text;
                }
                // Columns 3 and 27 both receive txtMobile, so the phone column of the row mirrors
                // the mobile number rather than txtPhone.
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[2].Text = m_objViewer.txtPatientName.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[3].Text = m_objViewer.txtMobile.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[4].Text = m_objViewer.txtAddress.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[6].Text = m_objViewer.txtIDCard.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[7].Text = m_objViewer.m_dtpBirthDate.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[8].Text = m_objViewer.m_Age.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[9].Text = m_objViewer.cobMarried.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[10].Text = m_objViewer.txtBirthPlace.txtValuse;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[11].Text = m_objViewer.dtpFirstDate.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[12].Text = m_objViewer.cobPaytypeid.txtValuse;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[14].Text = m_objViewer.txtInsuranceID.Text;
                // Column 15 gets a name that m_strGetSexName derives from the combo's
                // SelectedValue, not the combo's displayed text.
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[15].Text = m_strGetSexName(m_objViewer.cboSex.SelectedValue);
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[16].Text = m_objViewer.txtModifydate.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[17].Text = m_objViewer.cboIsemployee.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[18].Text = m_objViewer.txtEmail.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[19].Text = m_objViewer.m_txtNationality.txtValuse;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[20].Text = m_objViewer.txtContactpersonFirstaName.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[21].Text = m_objViewer.txtContactpersonAddress.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[22].Text = m_objViewer.txtContactpersonPhone.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[24].Text = m_objViewer.txtRelation.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[25].Text = m_objViewer.txtHomepc.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[27].Text = m_objViewer.txtMobile.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[28].Text = m_objViewer.txtOfficeAddress.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[29].Text = m_objViewer.txtOfficephone.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[30].Text = m_objViewer.txtEmployer.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[31].Text = m_objViewer.m_txtRace.txtValuse;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[32].Text = m_objViewer.m_txtNativeplace.txtValuse;  //籍贯
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[33].Text = m_objViewer.m_txtOccupation.Text.Trim();
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[34].Text = m_objViewer.txtOperatorid.Text.Trim();
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[35].Text = m_objViewer.txtSource.Text.Trim();   //病人来源
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[36].Text = m_objViewer.txtDeactivateDate.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[37].Text = m_objViewer.txtOperatorid.Text;
                // Columns 40, 41 and 43 come from the VO built by SetPatientVOUpdate rather than
                // from form controls, so they show the modify time, modifier and category that
                // were sent to the service.
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[40].Text = objPatienVO.m_strModifytime_dat;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[41].Text = objPatienVO.m_strModifyman_vchr;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[43].Text = objPatienVO.m_strPatientCategory;
                clsPatient_VO m_objPatientInfo = null;
                // The row's Tag gets a separate VO rebuilt by m_mthModifyVo, not objPatienVO. Code
                // that reads the row later sees that rebuilt object.
                m_mthModifyVo(out m_objPatientInfo);
                m_objViewer.lsvPatientA.SelectedItems[0].Tag = m_objPatientInfo;
            }
            else if (m_objViewer.lsvPatientA.Items.Count > 0)
            {
                // Writes back to each selected row. Unlike the branch above, column 1 always takes
                // txtPatientid, column 3 takes txtPhone, and column 5 takes the insurance ID.
                // Columns 40 to 43 are not written.
                for (int i = 0; i < m_objViewer.lsvPatientA.Items.Count; i++)
                {
                    if (m_objViewer.lsvPatientA.Items[i].Selected)
                    {
                        m_objViewer.lsvPatientA.Items[i].SubItems[1].Text = m_objViewer.txtPatientid.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[2].Text = m_objViewer.txtPatientName.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[3].Text = m_objViewer.txtPhone.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[4].Text = m_objViewer.txtAddress.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[5].Text = m_objViewer.txtInsuranceID.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[6].Text = m_objViewer.txtIDCard.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[7].Text = m_objViewer.m_dtpBirthDate.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[8].Text = m_objViewer.m_Age.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[9].Text = m_objViewer.cobMarried.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[10].Text = m_objViewer.txtBirthPlace.txtValuse;
                        m_objViewer.lsvPatientA.Items[i].SubItems[11].Text = m_objViewer.dtpFirstDate.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[12].Text = m_objViewer.cobPaytypeid.txtValuse;
                        m_objViewer.lsvPatientA.Items[i].SubItems[14].Text = m_objViewer.txtInsuranceID.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[15].Text = m_strGetSexName(m_objViewer.cboSex.SelectedValue);
                        m_objViewer.lsvPatientA.Items[i].SubItems[16].Text = m_objViewer.txtModifydate.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[17].Text = m_objViewer.cboIsemployee.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[18].Text = m_objViewer.txtEmail.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[19].Text = m_objViewer.m_txtNationality.txtValuse;
                        m_objViewer.lsvPatientA.Items[i].SubItems[20].Text = m_objViewer.txtContactpersonFirstaName.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[21].Text = m_objViewer.txtContactpersonAddress.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[22].Text = m_objViewer.txtContactpersonPhone.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[24].Text = m_objViewer.txtRelation.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[25].Text = m_objViewer.txtHomepc.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[27].Text = m_objViewer.txtMobile.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[28].Text = m_objViewer.txtOfficeAddress.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[29].Text = m_objViewer.txtOfficephone.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[30].Text = m_objViewer.txtEmployer.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[31].Text = m_objViewer.m_txtRace.txtValuse;
                        m_objViewer.lsvPatientA.Items[i].SubItems[32].Text = m_objViewer.m_txtNativeplace.txtValuse;
                        m_objViewer.lsvPatientA.Items[i].SubItems[33].Text = m_objViewer.m_txtOccupation.Text.Trim();
                        m_objViewer.lsvPatientA.Items[i].SubItems[34].Text = m_objViewer.txtOperatorid.Text.Trim();
                        m_objViewer.lsvPatientA.Items[i].SubItems[35].Text = m_objViewer.txtSource.Text.Trim();   //病人来源
                        m_objViewer.lsvPatientA.Items[i].SubItems[36].Text = m_objViewer.txtDeactivateDate.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[37].Text = m_objViewer.txtOperatorid.Text;
                        clsPatient_VO m_objPatientInfo = null;
                        m_mthModifyVo(out m_objPatientInfo);
                        // The rebuilt VO is also stored in the viewer's _PatientInfo. The empty
                        // catch discards any exception thrown while reaching SelectedItems[0].
                        m_objViewer._PatientInfo = m_objPatientInfo;
                        try { m_objViewer.lsvPatientA.SelectedItems[0].Tag = m_objPatientInfo; }
                        catch { }
                    }
                }
            }

            // The card ID is passed back only when the card VO carries one, so a null card ID
            // leaves any earlier m_strPatientCardID in place. Setting DialogResult to OK closes
            // the form when it is shown modally.
            if (m_objViewer.m_strArg == "1")
            {
                //如果是从挂号调用查询，确定后，刷新窗口挂号,关闭查询窗口
                if (objPatienCardVO.m_strPATIENTCARDID_CHR != null)
                    m_objViewer.m_strPatientCardID = objPatienCardVO.m_strPATIENTCARDID_CHR;
                m_objViewer.DialogResult = DialogResult.OK;
            }
            return lngRes;
        }

        /// <summary>
        /// 删除病人
        /// </summary>
        /// <param name="objPatientID"></param>
        /// <returns></returns>
        public long m_lngDeletePatient(string objPatientID)
        {
            // The principal passed to the service is always null here.
            System.Security.Principal.IPrincipal objPrincipal = null;
            long lngRes = 0;
            Inf_clsPatientSvc objPatientSvc = null;
            try
            {
                objPatientSvc = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                // The service's result is returned as is.
                lngRes = objPatientSvc.m_lngDeletePatient(objPrincipal, objPatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // On any exception the error is logged and the method returns 0, the initial value
                // of lngRes. No message is shown to the user.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsPatientSvc.m_lngDeletePatient)操作异常，" + objEx.ToString());

            }
            finally
            {
                if (objPatientSvc != null)
                    objPatientSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        ///  资料系清空方法。
        /// </summary>
        public void Reset()
        {

            // Both the photo and the fingerprint images are cleared, along with their Tags.
            m_objViewer.m_Image.Tag = null;
            m_objViewer.m_Image.Image = null;
            m_objViewer.m_ImgEmpFingerprint.Tag = null;
            m_objViewer.m_ImgEmpFingerprint.Image = null;
            m_objViewer.m_Age.Text = "";
            // The allergy combo goes to index 3. The blood type goes to index 0 when strSet is "1"
            // and to index 5 otherwise, so both combos must hold at least that many items.
            m_objViewer.comIFALLERGIC.SelectedIndex = 3;
            if (m_objViewer.strSet == "1")
                m_objViewer.comBloodType.SelectedIndex = 0;
            else
                m_objViewer.comBloodType.SelectedIndex = 5;
            m_objViewer.ALLERGICDESC.Text = "";
            m_objViewer.txtPatientName.Text = "";
            m_objViewer.txtPhone.Text = "";
            m_objViewer.txtAddress.Text = "";
            m_objViewer.chkIsVIP.Checked = false;
            m_objViewer.txtInsuranceID.Text = "";
            m_objViewer.txtIDCard.Text = "";
            m_objViewer.m_dtpBirthDate.Text = "1900-01-01";
            // Text is set to "其他" first, but the SelectedIndex assignment below selects the last
            // entry of cobMarried. The final selection is therefore that last entry, whatever its
            // text.
            m_objViewer.cobMarried.Text = "其他";
            m_objViewer.txtBirthPlace.txtValuse = "";
            m_objViewer.dtpFirstDate.Value = System.DateTime.Now.Date;
            m_objViewer.cobPaytypeid.txtValuse = "";
            // Sex is first set to index 0, and later its Text is set to empty.
            m_objViewer.cboSex.SelectedIndex = 0;
            m_objViewer.cobMarried.SelectedIndex = m_objViewer.cobMarried.Items.Count - 1;

            // Only when UserFlag is 0 does the form default the fee type to the first row of its
            // lookup table. The column names, including the spaced one, must match that table
            // exactly or the row lookup throws.
            if (m_objViewer.UserFlag == 0)
            {
                if (m_objViewer.cobPaytypeid.m_GetDataTable != null && m_objViewer.cobPaytypeid.m_GetDataTable.Rows.Count > 0)
                {
                    m_objViewer.cobPaytypeid.txtValuse = m_objViewer.cobPaytypeid.m_GetDataTable.Rows[0]["费    用    类    别"].ToString();
                    m_objViewer.cobPaytypeid.Tag = m_objViewer.cobPaytypeid.m_GetDataTable.Rows[0]["费用类别ID"].ToString();


                    // System setting "1210" is read on every reset and compared with "1". The
                    // result is stored in the class field isGH rather than a local, so it outlives
                    // this call.
                    isGH = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1210",
                                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
                    if (isGH)
                    {
                        // When isGH is true, the registration type is defaulted the same way from
                        // the first row of its own table, using the same two column names.
                        if (m_objViewer.cobRegisterTypeID.m_GetDataTable != null && m_objViewer.cobRegisterTypeID.m_GetDataTable.Rows.Count > 0)
                        {
                            m_objViewer.cobRegisterTypeID.txtValuse = m_objViewer.cobRegisterTypeID.m_GetDataTable.Rows[0]["费    用    类    别"].ToString();
                            m_objViewer.cobRegisterTypeID.Tag = m_objViewer.cobRegisterTypeID.m_GetDataTable.Rows[0]["费用类别ID"].ToString();
                        }
                        else
                        {
                            // The message box blocks until it is dismissed. The reset then carries
                            // on with the remaining fields.
                            MessageBox.Show("请维护挂号相关的病人身份!");
                        }
                    }
                }
                else
                {
                    // Shown when the fee type table is null or empty. In that case the
                    // registration-type default is skipped entirely.
                    MessageBox.Show("请维护相关的病人身份!");
                }
            }
            m_objViewer.cboIsemployee.SelectedIndex = 1;
            m_objViewer.txtInsuranceID.Text = "";
            m_objViewer.cboSex.Text = "";
            m_objViewer.txtModifydate.Text = "";
            m_objViewer.cboIsemployee.SelectedIndex = 1;
            m_objViewer.txtEmail.Text = "";
            // Nationality and race get fixed default texts instead of being emptied, while native
            // place and occupation are cleared.
            m_objViewer.m_txtNationality.txtValuse = "中国";    //国籍
            m_objViewer.txtContactpersonFirstaName.Text = "";
            m_objViewer.txtContactpersonAddress.Text = "";
            m_objViewer.txtContactpersonPhone.Text = "";
            m_objViewer.txtRelation.Text = "";
            m_objViewer.txtHomepc.Text = "";
            m_objViewer.txtMobile.Text = "";
            m_objViewer.txtOfficeAddress.Text = "";
            m_objViewer.txtOfficephone.Text = "";
            m_objViewer.txtEmployer.Text = "";
            m_objViewer.m_txtRace.txtValuse = "汉族";    //更改为汉族
            m_objViewer.m_txtNativeplace.txtValuse = "";   //籍贯
            m_objViewer.m_txtOccupation.Text = "";  //职业
            m_objViewer.txtDeactivateDate.Text = "";
            m_objViewer.txtOperatorid.Text = "";
            // The operator and patient-source controls have their Tags cleared as well as their
            // text, so no earlier selection stays attached to them.
            m_objViewer.txtOperatorid.Tag = null;
            m_objViewer.txtSource.Text = "";  //病人来源
            m_objViewer.txtSource.Tag = null;
            m_objViewer.cmbRQFL.txtValuse = "";
            // The save button's caption is restored, and the photo and fingerprint pictures are
            // made visible again.
            m_objViewer.btnSave.Text = "保存 F2";
            m_objViewer.picPhoto.Visible = true;
            m_objViewer.picFinger.Visible = true;
            m_objViewer.lblDistrict.Text = "";
            // The loop runs backwards because unchecking an item removes it from the live
            // CheckedItems collection. With three checked items, j takes 2, 1, 0 and each index
            // stays valid. A forward loop would uncheck the first, shrink the collection to two,
            // then uncheck the old third and leave the second checked.
            for (int j = m_objViewer.m_lsvDistrict.CheckedItems.Count - 1; j >= 0; j--)
            {
                m_objViewer.m_lsvDistrict.CheckedItems[j].Checked = false;
            }
            // The stored patient ID and OldPatient_VO are cleared along with the fields.
            PatientID = string.Empty;
            m_objViewer.lbInsuranceID.Text = "医保编号：";
            m_objViewer.OldPatient_VO = null;
            // The fee type and insurance ID controls are enabled again. The insurance label and
            // the social-insurance hint return to their fixed texts, and the hint is hidden.
            m_objViewer.cobPaytypeid.Enabled = true;
            m_objViewer.txtInsuranceID.Enabled = true;
            m_objViewer.lblYBPatientType.Text = "社保返回类型提示";
            m_objViewer.lblYBPatientType.Visible = false;
            // The government organisation code is hidden only for the DalriVel hjalriria when it is
            // not running the DalriVelJF derived version.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DalriVel && (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.DalriVelJF)))
            {
                m_objViewer.m_mthHideGovOrgCode();
            }
            // The street field is cleared only while it is visible.
            if (m_objViewer.m_cobStreetInfo.Visible)
            {
                m_objViewer.m_cobStreetInfo.txtValuse = "";
            }
            m_objViewer.m_txtIDCarAuthorOrg.Text = "";
            //清除二维码
            m_objViewer.picQRCode.Image = global::jalmeDor.Opd.Register.Gui.Properties.Resources.NoBarCode;

        }


        /// <summary>
        ///  资料系清空方法。
        /// </summary>
        public void ResetOne()
        {
            // Writes the same defaults as Reset with four differences. txtPhone is kept when
            // bl1209 is true. txtOperatorid.Tag is not cleared. txtSource's text and Tag are not
            // cleared. cmbRQFL is left as it is.
            m_objViewer.m_Image.Tag = null;
            m_objViewer.m_Image.Image = null;
            m_objViewer.m_ImgEmpFingerprint.Tag = null;
            m_objViewer.m_ImgEmpFingerprint.Image = null;
            m_objViewer.m_Age.Text = "";
            m_objViewer.comIFALLERGIC.SelectedIndex = 3;
            if (m_objViewer.strSet == "1")
                m_objViewer.comBloodType.SelectedIndex = 0;
            else
                m_objViewer.comBloodType.SelectedIndex = 5;
            m_objViewer.ALLERGICDESC.Text = "";
            m_objViewer.txtPatientName.Text = "";
            // When bl1209 is true the phone number survives the reset. Every other name and
            // contact field is still cleared.
            if (!m_objViewer.bl1209)
            {
                m_objViewer.txtPhone.Text = "";
            }
            m_objViewer.txtAddress.Text = "";
            m_objViewer.chkIsVIP.Checked = false;
            m_objViewer.txtInsuranceID.Text = "";
            m_objViewer.txtIDCard.Text = "";
            m_objViewer.m_dtpBirthDate.Text = "1900-01-01";
            m_objViewer.cobMarried.Text = "其他";
            m_objViewer.txtBirthPlace.txtValuse = "";
            m_objViewer.dtpFirstDate.Value = System.DateTime.Now.Date;
            m_objViewer.cobPaytypeid.txtValuse = "";
            m_objViewer.cboSex.SelectedIndex = 0;
            m_objViewer.cobMarried.SelectedIndex = m_objViewer.cobMarried.Items.Count - 1;
            // Same fee-type and registration-type defaulting as Reset. It also re-reads setting
            // "1210" into isGH and shows the same messages when a lookup table is null or empty.
            if (m_objViewer.UserFlag == 0)
            {
                if (m_objViewer.cobPaytypeid.m_GetDataTable != null && m_objViewer.cobPaytypeid.m_GetDataTable.Rows.Count > 0)
                {
                    m_objViewer.cobPaytypeid.txtValuse = m_objViewer.cobPaytypeid.m_GetDataTable.Rows[0]["费    用    类    别"].ToString();
                    m_objViewer.cobPaytypeid.Tag = m_objViewer.cobPaytypeid.m_GetDataTable.Rows[0]["费用类别ID"].ToString();

                    isGH = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1210",
                                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
                    if (isGH)
                    {
                        if (m_objViewer.cobRegisterTypeID.m_GetDataTable != null && m_objViewer.cobRegisterTypeID.m_GetDataTable.Rows.Count > 0)
                        {
                            m_objViewer.cobRegisterTypeID.txtValuse = m_objViewer.cobRegisterTypeID.m_GetDataTable.Rows[0]["费    用    类    别"].ToString();
                            m_objViewer.cobRegisterTypeID.Tag = m_objViewer.cobRegisterTypeID.m_GetDataTable.Rows[0]["费用类别ID"].ToString();
                        }
                        else
                        {
                            MessageBox.Show("请维护挂号相关的病人身份!");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请维护相关的病人身份!");
                }
            }
            m_objViewer.cboIsemployee.SelectedIndex = 1;
            m_objViewer.txtInsuranceID.Text = "";
            m_objViewer.cboSex.Text = "";
            m_objViewer.txtModifydate.Text = "";
            m_objViewer.cboIsemployee.SelectedIndex = 1;
            m_objViewer.txtEmail.Text = "";
            m_objViewer.m_txtNationality.txtValuse = "中国";
            m_objViewer.txtContactpersonFirstaName.Text = "";
            m_objViewer.txtContactpersonAddress.Text = "";
            m_objViewer.txtContactpersonPhone.Text = "";
            m_objViewer.txtRelation.Text = "";
            m_objViewer.txtHomepc.Text = "";
            m_objViewer.txtMobile.Text = "";
            m_objViewer.txtOfficeAddress.Text = "";
            m_objViewer.txtOfficephone.Text = "";
            m_objViewer.txtEmployer.Text = "";
            m_objViewer.m_txtRace.txtValuse = "汉族";    //更改为汉族
            m_objViewer.m_txtNativeplace.txtValuse = "";   //籍贯
            m_objViewer.m_txtOccupation.Text = "";
            m_objViewer.txtDeactivateDate.Text = "";
            // Only the operator's text is cleared here, and its Tag keeps any earlier value.
            m_objViewer.txtOperatorid.Text = "";
            m_objViewer.btnSave.Text = "保存 F2";
            m_objViewer.picPhoto.Visible = true;
            m_objViewer.picFinger.Visible = true;
            m_objViewer.lblDistrict.Text = "";
            // Same backwards uncheck loop as in Reset, for the same reason: the CheckedItems
            // collection shrinks as items are unchecked.
            for (int j = m_objViewer.m_lsvDistrict.CheckedItems.Count - 1; j >= 0; j--)
            {
                m_objViewer.m_lsvDistrict.CheckedItems[j].Checked = false;
            }
            PatientID = string.Empty;
            m_objViewer.lbInsuranceID.Text = "医保编号：";
            m_objViewer.OldPatient_VO = null;
            m_objViewer.cobPaytypeid.Enabled = true;
            m_objViewer.txtInsuranceID.Enabled = true;
            m_objViewer.lblYBPatientType.Text = "社保返回类型提示";
            m_objViewer.lblYBPatientType.Visible = false;
            // Same hjalriria and derived-version test as in Reset, deciding whether the government
            // organisation code is hidden.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DalriVel && (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.DalriVelJF)))
            {
                m_objViewer.m_mthHideGovOrgCode();
            }
            if (m_objViewer.m_cobStreetInfo.Visible)
            {
                m_objViewer.m_cobStreetInfo.txtValuse = "";
            }
            m_objViewer.m_txtIDCarAuthorOrg.Text = "";
            //清除二维码
            m_objViewer.picQRCode.Image = global::jalmeDor.Opd.Register.Gui.Properties.Resources.NoBarCode;

        }
    }
}
