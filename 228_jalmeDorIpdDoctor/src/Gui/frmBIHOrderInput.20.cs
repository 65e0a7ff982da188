/*
 * Handles the toolbar, menu and form events of the inpatient order input window. The open and
 * withdraw buttons swap what is shown in the pnSel panel. The revoke menu item calls
 * m_blnCheckEmployeeSignByPwd so that the ordering doctor must re-enter a password before the
 * domain object revokes the order and reloads the list. The upload button and the online insurance
 * reminder load helper assemblies from the startup folder at run time and call them through
 * dynamic. m_mthSiHome_InitPatient sends the current patient as XML through clsSiHomePublic. The
 * closing handler warns about unsaved or unsubmitted orders, then stops the timer and closes the
 * optional helper connections selected by the m_blnUse flags.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Login;
using jalmeDor.Pub.Utility;
using jalmeDor.Emr.Control.Share;
using jalmeDor.Ipd.Doctor.Gui.Control;
using jalmeDor.Ipd.Patient.Gui;
using jalmeDor.Ipd.Doctor.Dict.Gui;
using jalmeDor.Ipd.Base.Gui;

using jalmeDor.Valrilor.SiHomePublic;

using jalmeDor.Ums.Interface;

namespace jalmeDor.Ipd.Doctor.Gui
{
  /// <summary>
  /// 住院医师工作站界面
  /// </summary>
  public partial class frmBIHOrderInput : frmMDI_Child_Base
  {
    private void m_btnWithdraw_Click(object sender, EventArgs e)
    {
      // Closes the selection area opened by m_btnOpen_Click. It hides pnSel, everything that can
      // be shown alongside it, and the storage settings window.
      m_IsDisPlayToolTip = false;
      this.pnSel.Hide();
      this.fl.Visible = false;
      this.fo.Visible = false;
      this.m_lsvToolTip.Hide();
      m_gpbExeDept.Hide();
      // m_mthCheckSettingChange runs before the storage settings window is hidden. m_btnOpen_Click
      // keeps the same order.
      m_frmStorageSetting.m_mthCheckSettingChange();
      this.m_frmStorageSetting.Visible = false;
      // f2 can be null here, so it is only hidden once it exists.
      if (this.f2 != null)
      {
        this.f2.Visible = false;
      }
    }

    private void m_btnOpen_Click(object sender, EventArgs e)
    {
      m_IsDisPlayToolTip = false;
      // Passes the doctor currently in the order detail to frmListDoctor through its type-level
      // DoctorID and DoctorName. The ID comes from the text box Tag. When no doctor is selected,
      // both values are reset to empty strings so a previous choice does not carry over.
      if(m_ctlOrderDetail.m_txtDoctor.Tag!=null)
      {
          frmListDoctor.DoctorID = m_ctlOrderDetail.m_txtDoctor.Tag.ToString();
          frmListDoctor.DoctorName = m_ctlOrderDetail.m_txtDoctor.Text;
      }
      else
      {
          frmListDoctor.DoctorID = "";
          frmListDoctor.DoctorName = "";
      }
      // Nothing happens while fl is already visible, so a second click does not re-embed it or
      // reset the patient.
      if (!fl.Visible)
      {
        this.lblLeft.IsSelect = true;
        fo.Hide();
        if (this.f2 != null)
        {
          this.f2.Hide();
        }
        this.m_lsvToolTip.Hide();
        m_gpbExeDept.Hide();
        m_frmStorageSetting.m_mthCheckSettingChange();
        m_frmStorageSetting.Hide();

        // TopLevel must be false before Parent is set, because WinForms refuses to add a top-level
        // form as a child control. With no border and Dock set to Fill, fl then fills pnSel.
        this.fl.TopLevel = false;
        this.fl.Visible = true;
        this.fl.FormBorderStyle = FormBorderStyle.None;
        this.fl.Parent = this.pnSel;
        this.fl.Dock = DockStyle.Fill;
        this.fl.Show();
        this.pnSel.Show();
        fl.lsvPatientItemSelected();
        // The patient is set only after fl is shown and its list selection is handled, so it opens
        // on the current in-patient number.
        this.fl.SetPatient(this.CurrentPatientInhjalririaNo);
      }
    }

    private void m_dtvOrder_DoubleClick(object sender, EventArgs e)
    {
      // Double-clicking a row takes the same path as any other change of the current order.
      CurrentBihOrderChanged();
    }

    private void m_mnuRevokeOutHisOrder_Click(object sender, EventArgs e)
    {
      // Only the first selected row is used. Its Tag must hold the clsBIHOrder that the grid was
      // filled with.
      if (m_dtvOrder.SelectedRows.Count>0)
      {
        clsBIHOrder objOrder = (clsBIHOrder)m_dtvOrder.SelectedRows[0].Tag;
        // Revoking only applies to orders of type 3, 4 or 5 that are in status 3. Any other order
        // falls through to the list reload and nothing is revoked.
        if ((objOrder.m_intTYPE_INT==3 || objOrder.m_intTYPE_INT==4 || objOrder.m_intTYPE_INT==5)
          && objOrder.m_intStatus==3)
        {
          clsBIHDoctor objDoc = null;
          if (m_blnCheckEmployeeSignByPwd(objOrder.m_strDOCTORID_CHR, out objDoc))
          {
            if (objDoc!=null)
            {
              // The delete handler runs before the domain revoke call, and both run only after the
              // doctor's password check succeeds.
              m_cmdDelete2_Click(null, null);
              m_objDomain.m_lngRevokeOutHisOrder(objOrder.m_strRegisterID, objOrder.m_strOrderID
                , objDoc.m_strDoctorID, objDoc.m_strDoctorName);
            }
          }
        }
      }
      else
      {
        // With no row selected, the method returns early and the list is not reloaded.
        MessageBox.Show("请先选择医嘱!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      // Reloads the list after every attempt on a selected row, even when the type, status or
      // password check stopped the revoke.
      m_objDomain.m_mthLoadOrderList();
    }
    /// <summary>
    /// 验证医生密码,并且返回医生信息
    /// </summary>
    /// <param name="p_strEmpID"></param>
    /// <param name="p_objDoc"></param>
    /// <returns></returns>
    public bool m_blnCheckEmployeeSignByPwd(string p_strEmpID, out clsBIHDoctor p_objDoc)
    {
      clsBIHDoctor[] v_aryDoc = null;
      p_objDoc = null;
      try
      {
        // Fetches the full doctor list with an empty filter and then searches it locally. If
        // several entries share the ID, the last one wins.
        m_objDomain.m_lngDclFindDoctor("", out v_aryDoc);
        foreach (clsBIHDoctor obj in v_aryDoc)
        {
          if (p_strEmpID.Equals(obj.m_strDoctorID))
          {
            p_objDoc = obj;
          }
        }
        // Fails before any password is asked for when the ID is not in the list. A null p_strEmpID
        // or a null array throws inside the try, so the exception is logged and false is returned.
        if (p_objDoc == null)
        {
          MessageBox.Show("获取开嘱医生信息失败", "jalmeDor Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
          return false;
        }

        frmVerifyEmpByPwd frpass = new frmVerifyEmpByPwd();
        // The verify dialog lets the user change the employee. That is why both the employee
        // number and the ID it returns are compared with the found doctor: passing with another
        // account still fails.
        frpass.m_BlnChangeEmpEnabled = true;
        frpass.ShowDialog(this);
        if (frpass.m_BlnIsPass)
        {
          if (frpass.m_StrEmpNo == p_objDoc.m_strDoctorNo && frpass.m_StrEmpID == p_objDoc.m_strDoctorID)
          {
            return true;
          }
          else
          {
            MessageBox.Show("验证失败，出院医嘱只能由开嘱医生撤销", "jalmeDor Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
          }
        }
        else
        {
          MessageBox.Show("密码验证失败，不能通过验证。", "jalmeDor Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
          return false;
        }
      }
      catch (Exception ex)
      {
        // The exception is only logged. The method then returns false, and p_objDoc keeps whatever
        // was found before the failure.
        clsLogText objLogText = new clsLogText();
        bool blnRet = objLogText.LogError(ex);
      }
      return false;
    }
    //打印处方
    private void btnPrintRecipe_Click(object sender, EventArgs e)
    {
      // The recipe list opens only for a patient with a non-blank register ID. Its dialog result
      // does not change anything here.
      if (this.m_ctlPatient.m_objPatient != null && !string.IsNullOrWhiteSpace(this.m_ctlPatient.m_objPatient.m_strRegisterID))
      {
        var frm = new frmRecipeList();
        frm.RegisterId = this.m_ctlPatient.m_objPatient.m_strRegisterID;
        if (frm.ShowDialog() != DialogResult.OK)
        {
          return;
        }
      }
    }
    /// <summary>
    /// 上传医嘱信息
    /// </summary>
    private void btnUploadOrder_Click(object sender, EventArgs e)
    {
      // Without a loaded patient and register ID, the upload dialog is not opened.
      if (this.m_ctlPatient.m_objPatient == null || string.IsNullOrWhiteSpace(this.m_ctlPatient.m_objPatient.m_strRegisterID))
      {
        return;
      }
      //国医医保上传汇总数据
      Assembly InsInterface = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GYYB_YH.Gui.dll");
      // The form type is resolved by name from the DLL in the startup folder. Its strResgister
      // property and ShowDialog are bound at run time through dynamic. A missing file, type or
      // member therefore surfaces as an exception here, because this handler has no try block.
      dynamic FormObj = InsInterface.CreateInstance("jalmeDor.Ins.GYYB_YH.Gui.frmUploadOrderInfo");
      FormObj.strResgister = this.m_ctlPatient.m_objPatient.m_strRegisterID;
      FormObj.ShowDialog();
    }


    /// <summary>
    /// 初始化四惠
    /// </summary>
    private void m_mthSiHome_InitPatient()
    {
      // Runs only when system setting 9112 for the current hjalriria is "1".
      if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9112", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
      {
        //病人初始化
        int intret = 0;
        // The hjalriria ID needs at least 7 characters and the department ID at least 5, or
        // Substring throws. Example: hjalriria "AB12345" and department "00001023" give "12345" +
        // "023" = "12345023".
        string DeptCode = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Substring(2, 5) + this.m_ctlPatient.m_objPatient.m_strDeptID.Substring(5);
        // The department name carries the hjalriria ID as a suffix, joined by an underscore.
        string DeptName = this.m_ctlPatient.m_objPatient.m_strDeptName + "_" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
        StringBuilder strInitXML = new StringBuilder(256);
        // Builds the InitPatient request by hand. Each value is wrapped in CDATA. Patient type,
        // nation and charge type are fixed literals, and height and several address fields are
        // sent empty.
        strInitXML.Append("<Params>");
        strInitXML.Append("<Patient>");
        strInitXML.Append("<HisPatientID><![CDATA[" + this.m_ctlPatient.m_objPatient.m_strPatientID + "]]></HisPatientID>");
        strInitXML.Append("<PatientNum><![CDATA[" + this.m_ctlPatient.m_objPatient.m_strInHjalririaNo + "]]></PatientNum>");
        strInitXML.Append("<Times><![CDATA[" + this.m_ctlPatient.m_objPatient.m_intInTimes + "]]></Times>");
        strInitXML.Append("<Days><![CDATA[" + this.m_ctlPatient.m_txtInDays.Text + "]]></Days>");
        strInitXML.Append("<PatientType><![CDATA[住院]]></PatientType>");
        strInitXML.Append("<PatientRelationNum><![CDATA[" + this.m_ctlPatient.m_objPatient.m_strRegisterID + "]]></PatientRelationNum>");
        strInitXML.Append("<HealthNum><![CDATA[" + this.m_ctlPatient.m_objPatient.m_strPATIENTCARDID_CHR + "]]></HealthNum>");
        strInitXML.Append("<Name><![CDATA[" + this.m_ctlPatient.m_objPatient.m_strPatientName + "]]></Name>");
        strInitXML.Append("<Sex><![CDATA[" + this.m_ctlPatient.m_objPatient.m_strSex + "]]></Sex>");
        strInitXML.Append("<Birthday><![CDATA[" + this.m_ctlPatient.m_objPatient.m_dtBorn.ToString() + "]]></Birthday>");
        strInitXML.Append("<Nation><![CDATA[汉族]]></Nation>");
        strInitXML.Append("<Weight><![CDATA[" + this.m_ctlPatient.m_objPatient.m_intWeight + "]]></Weight>");
        strInitXML.Append("<Height><![CDATA[" + "" + "]]></Height>");
        strInitXML.Append("<DeptCode><![CDATA[" + DeptCode + "]]></DeptCode>");
        strInitXML.Append("<DeptName><![CDATA[" + DeptName + "]]></DeptName>");
        strInitXML.Append("<ChargeTypeCode><![CDATA[00]]></ChargeTypeCode>");
        strInitXML.Append("<ChargeTypeName><![CDATA[自费]]></ChargeTypeName>");
        strInitXML.Append("<Diagnosis><![CDATA[" + this.m_ctlPatient.m_objPatient.m_strDiagnose + "]]></Diagnosis>");
        strInitXML.Append("<DiagnosisIcd><![CDATA[" + this.m_ctlPatient.m_objPatient.m_strDiagnoseId + "]]></DiagnosisIcd>");
        strInitXML.Append("<CliunitName><![CDATA[]]></CliunitName>");
        strInitXML.Append("<Doctor><![CDATA[" + this.m_ctlPatient.m_objPatient.m_strDOCTORID_CHR + "]]></Doctor>");
        strInitXML.Append("<DoctorName><![CDATA[" + this.m_ctlPatient.m_objPatient.m_strDOCTOR_VCHR + "]]></DoctorName>");
        strInitXML.Append("<Bed><![CDATA[" + this.m_ctlPatient.m_objPatient.m_strBedName + "]]></Bed>");
        // The admission time is converted and formatted as year-month-day hour:minute:second,
        // while the birthday uses the default DateTime.ToString format of the current culture.
        strInitXML.Append("<EnterHjalririaDate><![CDATA[" + Convert.ToDateTime(this.m_ctlPatient.m_objPatient.m_dtInHjalriria).ToString("yyyy-MM-dd HH:mm:ss") + "]]></EnterHjalririaDate>");
        strInitXML.Append("<LeaveHjalririaDate><![CDATA[]]></LeaveHjalririaDate>");
        strInitXML.Append("<IdentifyNO><![CDATA[" + this.m_ctlPatient.m_objPatient.m_strIDCard + "]]></IdentifyNO>");
        strInitXML.Append("<RelationPhone><![CDATA[" + this.m_ctlPatient.m_objPatient.m_strHOMEPHONE_VCHR + "]]></RelationPhone>");
        // The patient's own name and ID card are sent as the contact person and the contact ID.
        strInitXML.Append("<RelationPerson><![CDATA[" + this.m_ctlPatient.m_objPatient.m_strPatientName + "]]></RelationPerson>");
        strInitXML.Append("<RelationIdentifyNO><![CDATA[" + this.m_ctlPatient.m_objPatient.m_strIDCard + "]]></RelationIdentifyNO>");
        strInitXML.Append("<WorkUnit><![CDATA[]]></WorkUnit>");
        strInitXML.Append("<Occupation><![CDATA[]]></Occupation>");
        strInitXML.Append("<MarryStatus><![CDATA[]]></MarryStatus>");
        strInitXML.Append("<NowAddress><![CDATA[]]></NowAddress>");
        strInitXML.Append("<HomeAddress><![CDATA[]]></HomeAddress>");
        strInitXML.Append("<CallType><![CDATA[]]></CallType>");
        strInitXML.Append("</Patient>");
        strInitXML.Append("</Params>");
        string strResult = string.Empty;
        //病人初始化
        intret = clsSiHomePublic.callSiHome("InitPatient", strInitXML.ToString(), out strResult);
        // A negative return code means failure. The message is shown only when strResult has text,
        // so a failure with an empty result passes silently.
        if (intret < 0)
        {
          if (!string.IsNullOrEmpty(strResult)) MessageBox.Show("病人初始化失败:" + strResult);
        }
      }
    }

    #region//中华医保在线审核
    /// <summary>
    /// 在线医保医嘱提醒
    /// </summary>
    private void m_mthOutYBRemind()
    {
      // The audit runs only when the online audit flag is set and the patient's pay type ID
      // appears within the text of system parameter 0008. The check is a substring Contains on
      // that text, not a list lookup.
      if (this.m_blnUseZHYBZNSH && (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0008", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_ctlPatient.m_objPatient.m_strPayTypeID)))
      {
        Assembly InsInterface = Assembly.LoadFrom(Application.StartupPath + "\\Ins.ExamineAndRemind.Gui.dll");
        // The audit class is created by name from the ExamineAndRemind DLL and m_blnAudit_CY is
        // called through dynamic with the current patient.
        dynamic m_oInsExamineRemain = InsInterface.CreateInstance("jalmeDor.Ins.ExamineAndRemind.Gui.clsInsExamineAndRemindPublic");
        if (!m_oInsExamineRemain.m_blnAudit_CY(this.m_ctlPatient.m_objPatient))
        {
          return;
        }
      }
    }
    #endregion

    private void m_cboOrderList_MouseLeave(object sender, EventArgs e)
    {
      // The type check is exact, so controls derived from ComboBox are left alone.
      if (sender.GetType() == typeof(ComboBox))
      {
        if ((sender as ComboBox).Parent != null)
        { //把焦点给一个非COOBOX的控件
          (sender as ComboBox).Parent.Focus();
        }
      }
    }

    private void frmBIHOrderInput_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      //判断病人是否有医嘱要提交或没有保存

      bool v_blnHaveNotSaveOrder = false; //是否未保存
      bool v_blnHaveNotApproveOrder = false; //是否未提交
      string strInfor = "当前病人有医嘱";
      // Stops at the first order in status 0, which counts as not yet submitted. Every row Tag is
      // cast to clsBIHOrder.
      for (int i = 0; i < this.m_dtvOrder.RowCount; i++)
      {
        clsBIHOrder obj = (clsBIHOrder)(this.m_dtvOrder.Rows[i].Tag);
        if (obj.m_intStatus == 0)
        {
          v_blnHaveNotApproveOrder = true;
          break;
        }
      }
      //医嘱细项有内容
      string v_strOrderName = m_ctlOrderDetail.m_txtOrderName.Text;
      string v_strDosage = m_ctlOrderDetail.m_txtDosage.Text;
      string v_strDosageType = m_ctlOrderDetail.m_txtDosageType.Text; //备注框
      // The detail counts as unsaved only when an order name is present together with a dosage or
      // a remark. A name alone does not trigger the prompt.
      if (!string.IsNullOrEmpty(v_strOrderName) &&  (!string.IsNullOrEmpty(v_strDosage) || !string.IsNullOrEmpty(v_strDosageType)))
      {
        strInfor = strInfor + "未保存,";
        v_blnHaveNotSaveOrder = true;
      }
      if (v_blnHaveNotApproveOrder)
      {
          strInfor = strInfor + "未提交,";
      }
      if (v_blnHaveNotSaveOrder || v_blnHaveNotApproveOrder)
      {
        // With both conditions, the prompt reads "当前病人有医嘱未保存,未提交," followed by the question.
        // Answering No cancels the close and skips all cleanup below.
        if (MessageBox.Show(strInfor + "\r\n是否确认关闭？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
            == DialogResult.No)
        {
          e.Cancel = true;
          return;
        }
      }
      // The timer is stopped before the external connections are closed. Each optional service is
      // then shut down only if its m_blnUse flag is set.
      this.m_tmrTimer.Stop();
      //关闭四惠连接
      m_mthSiHomeExit();
      if (m_blnUseDTHLYY)
      {
          clsUseMedSafe_Sellanor.m_mthRefresh(this.LoginInfo.m_strEmpNo);
          clsUseMedSafe_Sellanor.m_mthClose();
      }
      if (m_blnUseHJYHLYY)
      {
          clsRationalUseDrugs.VelranoQuit();
      }
      if (m_blnUsePASS_SCMK)
      {
          clsDifPass_SCMK.m_mthPassColse();
      }

      // Any exception from closing the two allergy windows is swallowed, so the form still closes.
      try
      {
          frmAllergich.Close();
          frmAllergich2.Close();
      }
      catch
      {
      }


    }

    private void m_dtvOrder_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {

    }

  }
}
