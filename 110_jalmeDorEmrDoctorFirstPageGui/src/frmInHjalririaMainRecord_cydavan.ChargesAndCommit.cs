/*
 * Fills and checks parts of an inpatient first-page record form: the operation-detail grid, the
 * charge breakdown, the commit action, patient switching and the Rh blood-type choice. An employee
 * picker's closing handler writes the chosen name and employee ID into a pair of columns of
 * m_dtbOperationDetail, the table behind dtgOperation. Charge loading fetches category amounts for
 * the current session and passes each one to m_mthSetMoneyValueToUI, which puts it in a matching
 * text box and adds most of them to a running total. Switching patients resets form state, applies
 * read-only and permission rules, and only then shows the record. The operation-date check moves
 * the grid to the first out-of-range date and sets m_blnIsDateRight.
 */
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
  using System;
  using System.Windows.Forms;
  using jalmeDor.Base.Gui;
  using jalmeDor.Base.Control;
  using jalmeDor.Emr.Base.Gui;
  using jalmeDor.Emr.Signature.Gui;
  using jalmeDor.Emr.ValueObject;
  using jalmeDor.Emr.Control;
  using System.Data;


  /// <summary>
  /// 住院病案首页
  /// </summary>
  public partial class frmInHjalririaMainRecord_cydavan : frmHRPBaseForm, PublicFunction
  {
    /// <summary>
    /// 选择护士时用到的画面关闭时间
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Windows.Forms.FormClosedEventArgs"/> instance containing the event data.</param>
    void frmcommonusepanel_FormClosed(object sender, FormClosedEventArgs e)
    {
      // The handler assumes the sender is the picker panel and reads its DialogResult and selected
      // control directly.
      frmCommonUsePanel n_frmCommonUsePanel = (sender as frmCommonUsePanel);

      if (n_frmCommonUsePanel.DialogResult == DialogResult.OK)
      {
        Control n_objSelectedControl = n_frmCommonUsePanel.m_objSelectedControl;
        // tag is null when the selected control's Tag is not an employee value object; the new-row
        // branch then writes only the display text and no ID.
        clsEmrEmployeeBase_VO tag = n_objSelectedControl.Tag as clsEmrEmployeeBase_VO;

        // A current row index at or past the table's row count means the grid's new-entry row, so a
        // fresh DataRow is built and appended instead of editing an existing one.
        if (this.dtgOperation.CurrentRowIndex >= this.m_dtbOperationDetail.Rows.Count)
        {//新建操作行
          DataRow row = m_dtbOperationDetail.NewRow();
          DataGridCell cell = this.dtgOperation.CurrentCell;
          // Each name column has a fixed ID column: 4 goes with 11, 5 with 12, 6 with 13 and 9
          // with 14. If the current column is none of these, no value is set.
          if (cell.ColumnNumber == 4)
          {
            row[4] = n_objSelectedControl.Text;
            if (tag!= null)
            {
              row[11] = tag.m_strEMPID_CHR;
            }
          }
          else if (this.dtgOperation.CurrentCell.ColumnNumber == 5)
          {
            row[5] = n_objSelectedControl.Text;
            if (tag != null)
            {
              row[12] = tag.m_strEMPID_CHR;
            }
          }
          else if (this.dtgOperation.CurrentCell.ColumnNumber == 6)
          {
            row[6] = n_objSelectedControl.Text;
            if (tag != null)
            {
              row[13] = tag.m_strEMPID_CHR;
            }
          }
          else if (this.dtgOperation.CurrentCell.ColumnNumber == 9)
          {
            row[9] = n_objSelectedControl.Text;
            if (tag != null)
            {
              row[14] = tag.m_strEMPID_CHR;
            }
          }
          // The row is appended whatever column was current, so picking from an unmapped column
          // adds a blank row.
          m_dtbOperationDetail.Rows.Add(row);
        }
        else
        { // 编辑操作行
          // Pushes any pending grid edit into the bound row first, so the writes below go to the
          // row as committed and are not mixed with an edit still in progress.
          this.dtgOperation.BindingContext[this.dtgOperation.DataSource, this.dtgOperation.DataMember].EndCurrentEdit();
          if (this.dtgOperation.CurrentCell.ColumnNumber == 5)
          {
            // In edit mode the cell takes the rank-and-name string from the Tag, not the control's
            // Text as in the new-row branch. The Tag is cast directly here, not with 'as'.
            this.m_dtbOperationDetail.Rows[this.dtgOperation.CurrentRowIndex][5] = ((clsEmrEmployeeBase_VO)n_objSelectedControl.Tag).m_strGetTechnicalRankAndName;
            // An empty rank-and-name also clears the paired ID column (12), so the name and ID
            // cells stay in step; the handler returns right away.
            if (string.IsNullOrEmpty(((clsEmrEmployeeBase_VO)n_objSelectedControl.Tag).m_strGetTechnicalRankAndName))
            {
              this.m_dtbOperationDetail.Rows[this.dtgOperation.CurrentRowIndex][12] = string.Empty;
              return;
            }
            if (tag != null)
            {
              this.m_dtbOperationDetail.Rows[this.dtgOperation.CurrentRowIndex][12] = tag.m_strEMPID_CHR;
              return;
            }

          }
          else if (this.dtgOperation.CurrentCell.ColumnNumber == 4)
          {
            // Same steps as column 5, with column 4 as the name and column 11 as the ID.
            this.m_dtbOperationDetail.Rows[this.dtgOperation.CurrentRowIndex][4] = ((clsEmrEmployeeBase_VO)n_objSelectedControl.Tag).m_strGetTechnicalRankAndName;
            if (string.IsNullOrEmpty(((clsEmrEmployeeBase_VO)n_objSelectedControl.Tag).m_strGetTechnicalRankAndName))
            {
              this.m_dtbOperationDetail.Rows[this.dtgOperation.CurrentRowIndex][11] = string.Empty;
              return;
            }
            if (tag != null)
            {
              this.m_dtbOperationDetail.Rows[this.dtgOperation.CurrentRowIndex][11] = tag.m_strEMPID_CHR;
              return;
            }
          }
          else if (this.dtgOperation.CurrentCell.ColumnNumber == 6)
          {
            // Same steps, with column 6 as the name and column 13 as the ID.
            this.m_dtbOperationDetail.Rows[this.dtgOperation.CurrentRowIndex][6] = ((clsEmrEmployeeBase_VO)n_objSelectedControl.Tag).m_strGetTechnicalRankAndName;
            if (string.IsNullOrEmpty(((clsEmrEmployeeBase_VO)n_objSelectedControl.Tag).m_strGetTechnicalRankAndName))
            {
              this.m_dtbOperationDetail.Rows[this.dtgOperation.CurrentRowIndex][13] = string.Empty;
              return;
            }
            if (tag != null)
            {
              this.m_dtbOperationDetail.Rows[this.dtgOperation.CurrentRowIndex][13] = tag.m_strEMPID_CHR;
              return;
            }
          }
          else if (this.dtgOperation.CurrentCell.ColumnNumber == 9)
          {
            // Same steps, with column 9 as the name and column 14 as the ID. This is the last
            // branch, so it has no return.
            this.m_dtbOperationDetail.Rows[this.dtgOperation.CurrentRowIndex][9] = ((clsEmrEmployeeBase_VO)n_objSelectedControl.Tag).m_strGetTechnicalRankAndName;
            if (string.IsNullOrEmpty(((clsEmrEmployeeBase_VO)n_objSelectedControl.Tag).m_strGetTechnicalRankAndName))
            {
              this.m_dtbOperationDetail.Rows[this.dtgOperation.CurrentRowIndex][14] = string.Empty;
              return;
            }
            if (tag != null)
            {
              this.m_dtbOperationDetail.Rows[this.dtgOperation.CurrentRowIndex][14] = tag.m_strEMPID_CHR;
            }
          }
        }
      }
    }

    /// <summary>
    /// 点击“提交“按钮后的操作
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void m_cmdCommit_Click(object sender, System.EventArgs e)
    {
      // With no patient session there is no record to commit, so nothing happens, not even the
      // prompt.
      if (base.m_ObjCurrentEmrPatientSession == null)
        return;
      // The prompt warns that a record can be committed only once. Cancel leaves before anything
      // is saved.
      DialogResult btn = MessageBox.Show("病案只能提交一次，是否继续？", "病案首页", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
      if (btn == DialogResult.Cancel)
      {
        return;
      }
      // m_blnIsCommit stays true through Save and the commit call. It is reset at the end, after
      // the catch, so it is also cleared when the commit throws.
      this.m_blnIsCommit = true;
      this.Save();
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
      try
      {
        // The commit is keyed by the main record's register ID and its open date, parsed from a
        // string. A string that cannot be parsed throws, and the catch below shows the error. The
        // returned code is not checked.
        long lngRes = this.m_objDomain.m_lngCommitToRecord(this.m_objCollection.m_objMain.m_strRegisterID,Convert.ToDateTime(this.m_objCollection.m_objMain.m_strOpenDate));
        // Only runs if the commit call did not throw, so after a failure the button stays enabled.
        this.m_cmdCommit.Enabled = false;
      }
      catch (Exception objEx)
      {
        string strMsg = objEx.Message;
        MessageBox.Show(strMsg, "病案首页", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      // Restored after the try/catch and not in a finally block. This works here because every
      // exception is caught.
      this.Cursor = System.Windows.Forms.Cursors.Default;
      this.m_blnIsCommit = false;
    }

    /// <summary>
    /// 明细加载
    /// </summary>
    private void m_mthLoadChargeInfo()
    {
      clsInHjalririaMainRecord_Content mainCon = null;
      clsInHjalririaMainCharge[] objChargeArr = null;
      // Loads every charge category for the current register and patient, then the self-pay
      // content. The return codes of both calls are ignored.
      long lngre = m_objDomain.m_lngGetALLCHRCATE(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_ObjCurrentEmrPatientSession.m_strPatientID, out objChargeArr);

      long lngre0 = m_objDomain.m_lngGetSelfPay(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_ObjCurrentEmrPatientSession.m_strPatientID, out mainCon);
      double total_amt = 0;
      // A null or empty category array leaves the category boxes and the total box as they were;
      // this method does not clear them.
      if (objChargeArr != null && objChargeArr.Length > 0)
      {
        for (int i = 0; i < objChargeArr.Length; i++)
        {
          // total_amt only grows for the categories the mapper adds. Example: nursing fee 100,
          // examination fee 30 and surgery fee 200 give a total of 300, because the examination
          // fee is shown but not added.
          m_mthSetMoneyValueToUI(objChargeArr[i].m_dblMoney, objChargeArr[i].m_strTypeName, ref total_amt);
        }
        this.txtTotalAmt.Text = total_amt.ToString();
      }
      // 自费项目直接读取自费数据
      if (mainCon != null && !string.IsNullOrEmpty(mainCon.m_strSelfamt))
      {
        this.txtSelfPay.Text = mainCon.m_strSelfamt;
      }
      else
      {
        // Without a self-pay value the box is emptied explicitly, so no figure from an earlier
        // patient is left behind.
        this.txtSelfPay.Text = "";
      }
    }
    /// <summary>
    /// Matches on the trimmed category name. A null or empty name returns at once, and an unknown
    /// name changes nothing. Most cases set one box and add the amount to p_dblSum. Several cases
    /// also fold the amount into a subtotal box, so the result depends on the order in which the
    /// categories arrive.
    /// </summary>
    void m_mthSetMoneyValueToUI(double p_dblMoney, string p_strChargeName, ref double p_dblSum)
    {
      if (string.IsNullOrEmpty(p_strChargeName))
      {
        return;
      }
      switch (p_strChargeName.Trim().ToString())
      {
        //1 一般医疗服务费
        case "一般医疗服务费":
          this.txtNormalServPay.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        // The examination and consultation fees write the same box as the general medical service
        // fee, so whichever of the three arrives last is shown. These two are not added to the
        // sum.
        case "诊查费":
          this.txtNormalServPay.Text = p_dblMoney.ToString();
          break;
        case "会诊费":
          this.txtNormalServPay.Text = p_dblMoney.ToString();
          break;
        //2 一般治疗操作费
        case "一般治疗操作费":
          this.txtNormalOprationPay.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //3 护理费
        case "护理费":
          this.txtNurseAmt.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //4 其他费用
        case "其他费用":
          this.txtOtherAmt1.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //5 病理诊断费
        case "病理诊断费":
          this.txtPathologicalDiagPay.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //6 实验室诊断费
        case "实验室诊断费":
          this.txtLabDiagPay.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //7 影像学诊断费
        case "影像学诊断费":
          this.txtImageDiagPay.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //8 临床诊断项目费
        case "临床诊断项目费":
          this.txtLinchuangzhenduan.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //9 临床物理治疗费
        case "临床物理治疗费":
          this.txtPhysicalTherapyPay.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //10 非手术治疗项目
        case "非手术治疗项目":
          // Shows this category's amount plus whatever the physical-therapy box holds at that
          // moment. Example: physical therapy 50 loaded first and non-surgical 120 shows 170. If
          // physical therapy arrives later, it is not included. The sum only gains 120 here, so
          // the 50 is not counted twice.
          this.txtNonSurgTreatPay.Text = (Convert.ToDecimal(p_dblMoney.ToString()) + Convert.ToDecimal(this.txtPhysicalTherapyPay.Text == "" ? "0" : this.txtPhysicalTherapyPay.Text)).ToString();
          p_dblSum += p_dblMoney;
          break;
        //11 麻醉费
        case "麻醉费":
          this.txtAnesthesia.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //12 手术费
        case "手术费":
          this.txtSurgeonPay.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //13 其他手术治疗费
        case "其他手术治疗费":
          // The same pattern: the amount plus the anesthesia and surgery boxes. Example: 300, 100
          // and 500 show 900. Only 300 is added to the sum, because the other two were added in
          // their own cases.
          this.txtSurgeonTreatPay.Text = (Convert.ToDecimal(p_dblMoney.ToString()) + Convert.ToDecimal(this.txtAnesthesia.Text == "" ? "0" : this.txtAnesthesia.Text) + Convert.ToDecimal(this.txtSurgeonPay.Text == "" ? "0" : this.txtSurgeonPay.Text)).ToString();
          p_dblSum += p_dblMoney;
          break;
        //14 康复费
        case "康复费":
          this.txtRecoveredPay.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //15 中医诊断
        case "中医诊断":
          this.txtZYZD.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //16 中医外治
        case "中医外治":
          this.txtZYWZ.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          // The traditional-medicine treatment subtotal is read back from its box and increased,
          // so it starts from whatever the box held before loading.
          this.txtZYZLamt.Text = (Convert.ToDouble(this.txtZYZLamt.Text == "" ? "0" : this.txtZYZLamt.Text) + p_dblMoney).ToString();
          break;
        //17 中医骨伤
        case "中医骨伤":
          this.txtZYGS.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          this.txtZYZLamt.Text = (Convert.ToDouble(this.txtZYZLamt.Text == "" ? "0" : this.txtZYZLamt.Text) + p_dblMoney).ToString();
          break;
        //18 针刺与灸法
        case "针刺与灸法":
          // Writes the same box as the external-treatment case, so the later of the two is shown,
          // while both amounts go into the subtotal and the sum.
          this.txtZYWZ.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          this.txtZYZLamt.Text = (Convert.ToDouble(this.txtZYZLamt.Text == "" ? "0" : this.txtZYZLamt.Text) + p_dblMoney).ToString();
          break;
        //19 中医推拿治疗
        case "中医推拿治疗":
          this.txtZYTN.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          this.txtZYZLamt.Text = (Convert.ToDouble(this.txtZYZLamt.Text == "" ? "0" : this.txtZYZLamt.Text) + p_dblMoney).ToString();
          break;
        //20 中医肛肠治疗
        case "中医肛肠治疗":
          this.txtZYGC.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          this.txtZYZLamt.Text = (Convert.ToDouble(this.txtZYZLamt.Text == "" ? "0" : this.txtZYZLamt.Text) + p_dblMoney).ToString();
          break;
        //21 中医特殊治疗
        case "中医特殊治疗":
          this.txtZYTSZL.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          this.txtZYZLamt.Text = (Convert.ToDouble(this.txtZYZLamt.Text == "" ? "0" : this.txtZYZLamt.Text) + p_dblMoney).ToString();
          break;
        //22 中药特殊调配加工
        case "中药特殊调配加工":
          this.txtZYTSTP.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          // This case and the next add to a second subtotal box, which also starts from its
          // current text.
          this.txtZYOther.Text = (Convert.ToDouble(this.txtZYOther.Text == "" ? "0" : this.txtZYOther.Text) + p_dblMoney).ToString();
          break;
        //23 辨证施膳
        case "辨证施膳":
          this.txtBZSS.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          this.txtZYOther.Text = (Convert.ToDouble(this.txtZYOther.Text == "" ? "0" : this.txtZYOther.Text) + p_dblMoney).ToString();
          break;
        //24 抗菌药物费用
        case "抗菌药物费用":
          this.txtAntimicrobialDrugPay.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //25 西药费合计（含抗菌药物费用）
        case "非抗菌药物费用":
          // Western-medicine total = non-antimicrobial amount + the antimicrobial box. This only
          // works if the antimicrobial category came first. The sum takes only this amount, so
          // antimicrobial cost is counted once.
          this.txtMedicinePay.Text = (Convert.ToDecimal(p_dblMoney) + Convert.ToDecimal(this.txtAntimicrobialDrugPay.Text == "" ? "0" : this.txtAntimicrobialDrugPay.Text)).ToString();
          p_dblSum += p_dblMoney;
          break;
        //26 中成药费
        case "中成药费":
          this.txtProprietaryChiMediPay.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //27 医疗机构中药制剂费
        case "医疗机构中药制剂费":
          // Shown, but not added to the total.
          this.txtZYZJ.Text = p_dblMoney.ToString();
          break;
        //28 中草药费
        case "中草药费":
          this.txtZhongcaoyaoAmt.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //29 血液和血液制品费
        case "血费":
          this.txtBloodPay.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //30 血液和血液制品费
        case "白蛋白类制品费":
          this.txtAlbuminsProductPay.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //31 血液和血液制品费
        case "球蛋白类制品费":
          this.txtGlobulinPay.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //32 血液和血液制品费
        case "凝血因子类制品费":
          this.txtClottingPay.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //33 血液和血液制品费
        case "细胞因子类制品费":
          this.txtCytokinesPay.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //34 耗材费用
        case "检查用一次性医用材料费":
          this.txtCheckDisposableMaterialPay.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //35 耗材费用
        case "治疗用一次性医用材料费":
          this.txtCheatDisposableMaterialPay.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //36 耗材费用
        case "手术用一次性医用材料费":
          this.txtSurgeonDisposableMaterialPay.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
        //37 其他费
        case "其他费":
          this.txtOtherAmt2.Text = p_dblMoney.ToString();
          p_dblSum += p_dblMoney;
          break;
      }
    }
    /// <summary>
    /// 当前选中病人发生改变
    /// </summary>
    /// <param name="p_objSelectedSession"></param>
    /// <param name="p_intIndex"></param>
    protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
    {
      // The base handler runs before any of this form's state is reset.
      base.m_mthRecordChangedToSave();
      // Commit stays disabled until a patient session is confirmed below.
      this.m_cmdCommit.Enabled = false;
      m_bolIfHasSave = false;
      m_strOpenDate = null;
      m_txtFocusedRichTextBox = null;
      this.m_RtbCurrentTextBox = null;

      m_mthCleanUpPatientInHjalririaMainRecrodInfo();
      m_mthCleanUpPatientDetailInfo();
      m_mthSetModifyControl(string.Empty, true);

      // With no patient, the whole form is locked, the title shows the no-patient state, and the
      // method returns with commit disabled.
      if (p_objSelectedSession == null)
      {
        m_mthSetControlReadOnly(this, true);
        frmHRPBaseForm.m_mthChangeFormText(this, clsEmrPublicMethod.enmFormEditStatus.NoPatient);
        m_mthAddFormStatusForClosingSave();
        return;
      }
      this.m_cmdCommit.Enabled = true;
      m_mthOnlySetPatientInfo(base.m_ObjCurrentEmrPatient);
      m_mthSetPatientCurrentInHjalririaDeptInfo();
      // Controls are locked before the permission check, so a user without read access is left
      // with a read-only, cleared form after the message.
      m_mthSetControlReadOnly(this, true);
      m_mthIsReadOnly();

      if (base.m_blnCanShowRecordContent() == false)
      {
        clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
        return;
      }

      m_mthDiaplayDetail();

      // Editing is re-enabled only after the detail is displayed. Then the main record's creator
      // ID is passed on to decide what may be modified.
      m_mthSetControlReadOnly(this, false);
      if (m_objCollection != null && m_objCollection.m_objMain != null)
      {
        m_mthSetModifyControl(m_objCollection.m_objMain.m_strCreateUserID,false);
      }
    }
    /// <summary>
    /// radioButton1选中设置
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
    {
      if (radioButton1.Checked)
      {
        // Only the checked state enables the grid.
        dtgOperation.Enabled = true;
      }
      else
      {
        // Unchecking deletes every operation row from the table, not just the view, so the entered
        // rows are lost.
        m_dtbOperationDetail.Clear();
        dtgOperation.Enabled = false;
      }
    }
    /// <summary>
    /// 点击出入院信息下面的tabpage 诊疗信息
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tabPage9_Click(object sender, System.EventArgs e)
    {
    }
    /// <summary>
    /// 验证十四操作的表中手术时间是否在出入院时间之间
    /// </summary>
    /// <returns></returns>
    private bool dtgOperationCurrentCellChanged()
    {
      // Runs when the counter is nonzero or the operation tab (index 2) is not selected. It then
      // jumps to that tab, puts the cursor on the remembered error row, column 1, resets the
      // counter and returns false without scanning.
      if (this.isFirstCellChange != 0 || this.tabControl2.SelectedIndex != 2)
      {
        this.tabControl2.SelectedIndex = 2;
        this.dtgOperation.Focus();
        this.dtgOperation.CurrentCell = new DataGridCell(intErrorRow, 1);
        this.isFirstCellChange = 0;
        return false;
      }
      int n = this.m_dtbOperationDetail.Rows.Count;
      for (int i = 0; i < n; i++)
      {
        DataRow dr = m_dtbOperationDetail.Rows[i];
        object[] objArray = dr.ItemArray;
        // Column 1 holds the operation date as text. Empty dates are skipped.
        if (objArray[1].ToString() != "")
        {
          DateTime dt;
          DateTime.TryParse(objArray[1].ToString(), out dt);
          // A date that cannot be parsed ends the scan, so later rows are not checked and the
          // method returns true below.
          if (dt == DateTime.MinValue)
          {
            objArray[1] = "";
            break;
          }

          DateTime operation_date = Convert.ToDateTime(objArray[1].ToString());
          // Dates are compared as yyyyMMdd integers, so the time of day does not matter. An
          // operation at any hour on the admission day gives a == b and passes.
          int a = Convert.ToInt32(operation_date.ToString("yyyyMMdd"));
          int b = Convert.ToInt32(base.m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate.ToString("yyyyMMdd"));
          int c;
          // The upper bound is the discharge date on the label, or today when no discharge date is
          // shown.
          if (this.m_lblOutHjalririaDate.Text != "")
          {
            DateTime outhjalririadate = Convert.ToDateTime(m_lblOutHjalririaDate.Text);
            c = Convert.ToInt32(outhjalririadate.ToString("yyyyMMdd"));
          }
          else
          {
            c = Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd"));
          }
          // On the first out-of-range row, the method shows a message, selects that row's date
          // cell, remembers the row in intErrorRow, marks the dates as wrong and stops. The
          // counter goes up and back to 0 within this block.
          if ((a < b) || (a > c))
          {

            this.isFirstCellChange += 1;
            clsEmrPublicMethod.ShowInformationMessageBox("手术操作时间应介于入院日期和出院日期之间！");
            this.tabControl2.SelectedIndex = 2;
            this.dtgOperation.Focus();
            this.dtgOperation.CurrentCell = new DataGridCell(i, 1);
            intErrorRow = i;
            this.isFirstCellChange = 0;
            this.m_blnIsDateRight = false;
            return false;
          }
        }
      }
      // Reached when the loop finishes or stops on an unparseable date.
      this.m_blnIsDateRight = true;
      return true;
    }
    /// <summary>
    /// 鼠标离开手术操作单元格任何地方的时候提示消失
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dtgOperation_Leave(object sender, System.EventArgs e)
    {
      // Leaving the grid hides the query tip and stops its timer, so the tip does not come back
      // after focus has moved.
      this.m_lblQueryTips.Visible = false;
      this.m_timShowTips.Enabled = false;
    }

    #region 血型
    /// <summary>
    /// Keeps the Rh choice as a code in the group box Tag: "1" to "4", in the order of the buttons
    /// checked below. If no button is checked, the Tag keeps its previous value.
    /// </summary>
    private void BloodRh_CheckedChanged(object sender, EventArgs e)
    {
      if (rdbBloodRh_Ka.Checked)
      {
        gpbBloodRh.Tag = "1";
      }
      else if (rdbBloodRh_An.Checked)
      {
        gpbBloodRh.Tag = "2";
      }
      else if (rdbBloodRh_UnKnown.Checked)
      {
        gpbBloodRh.Tag = "3";
      }
      else if (rdbBloodRh_No.Checked)
      {
        gpbBloodRh.Tag = "4";
      }
    }
    #endregion
  }
}
