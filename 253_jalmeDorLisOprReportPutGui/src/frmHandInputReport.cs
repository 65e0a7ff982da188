/*
 * Backs a hand-entered lab report form: it links a patient to the selected application, deletes
 * report rows, starts a new application, and manages device-sample bindings. Each binding is a tab
 * page in m_tabControlSample, and the page's Tag holds the clsLISAppDeviceRelation_VO that the
 * delete, confirm, import and display code read back. A new tab starts with unvalidated status.
 * Confirming sends it through m_objController and replaces the Tag with the returned VO, and
 * m_mthSetRelation then redraws it through m_mthRelation2View. Button states depend on that VO's
 * status and on m_objController.m_objLISInfoVO.m_enuReportStatus. The extended-edit toggle moves
 * the result grid and summary panel between m_palExtEdit and their tabs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Lis.Base.Gui;
using jalmeDor.Lis.Control.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
	public partial class frmHandInputReport : frmMDI_Child_Base
    {
        #region * 关联病人 *
        /// <summary>
        /// 关联病人信息
        /// </summary>
        private void m_btnAssociatedAdd(string p_strpatientnum, string p_strIdstype, string p_strEmpid)
        {
            long lngRes = 0;
            clsPatient_VO objPatient = new clsPatient_VO();
            // The patient is looked up by number and ID type. Only a failed lookup shows the
            // failure message; a failed association below returns with no message.
            lngRes = m_objController.m_lngQueryPatientInfo(p_strpatientnum, p_strIdstype, out objPatient);
            if (lngRes > 0)
            {
                // The application comes from the first selected grid row, so at least one row must
                // be selected or the indexer throws.
                clsLisApplLight_VO objAppl = (clsLisApplLight_VO)m_dtgReportList.SelectedRows[0].Cells["colTag"].Value;
                string strApplicationID = objAppl.m_strApplicationID;
                DateTime dtmAgeReference = DateTime.Now;
                try
                {
                    // Any exception here, including one from a missing LIS info object, is caught
                    // and the age reference stays at the current time.
                    dtmAgeReference = Convert.ToDateTime(m_objController.m_objLISInfoVO.m_strAgeReference_dat);
                }
                catch
                {
                    dtmAgeReference = DateTime.Now;
                }
                // The age is computed from the birth date against that reference date, using the
                // global setting passed as the third argument.
                objPatient.m_strAge = clsCalculateAge.m_strCalAge(objPatient.m_strBIRTH_DAT, dtmAgeReference, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                lngRes = m_objController.m_lngAssociatedPatient(strApplicationID, p_strEmpid, objPatient);
                if (lngRes > 0)
                {
                    // Grid and detail fields change only after the association succeeds. The name
                    // goes to CurrentRow, while the application ID came from SelectedRows[0].
                    m_dtgReportList.CurrentRow.Cells["colPatientName"].Value = objPatient.m_strLASTNAME_VCHR;
                    m_txtPatientCard.Text = objPatient.m_strPatientCardID;
                    m_txtPatientName.Text = objPatient.m_strLASTNAME_VCHR;
                    m_cboSex.Text = objPatient.m_strSEX_CHR;
                    m_txtAge.Text = objPatient.m_strAge;
                }
            }
            else
            {
                MessageBox.Show(this, "关联病人失败", "关联病人信息提示");
            }
        }
        #endregion

        #region * 删除实现 *
        /// <summary>
        /// 删除操作 
        /// </summary>
        private void m_mthDelete()
        {
            if (m_dtgReportList.SelectedRows.Count == 0) return;
            DataGridViewRow objRow = null;
            List<DataGridViewRow> objListRows = new List<DataGridViewRow>();
            for (int i = 0; i < m_dtgReportList.SelectedRows.Count; i++)
            {
                objRow = m_dtgReportList.SelectedRows[i];
                // Rows whose status cell holds "√" are skipped and stay in the grid.
                if (m_dtgReportList.SelectedRows[i].Cells["colStatus"].Value.ToString().Trim() == "√")
                {
                    continue;
                }
                long lngRes = m_objController.m_lngDelete(((clsLisApplLight_VO)m_dtgReportList.SelectedRows[i].Cells["colTag"].Value).m_strApplicationID);
                // Any non-negative result counts as a successful delete. The first negative result
                // stops the loop, and rows already deleted before it are still removed below.
                if (lngRes >= 0)
                {
                    objListRows.Add(objRow);
                }
                else
                {
                    break;
                }
            }
            // Removal is deferred until after the loop, because removing rows from the grid
            // changes SelectedRows while it is being indexed.
            for (int intCount = 0; intCount < objListRows.Count;intCount++)
            {
                objRow = objListRows[intCount];
                m_dtgReportList.Rows.Remove(objRow);
            }

            // Once the grid is empty, the whole form is reset.
            if (!(m_dtgReportList.Rows.Count > 0))
            {
                m_mthResetAll();
            }
        }
        #endregion

		// 新增
		private void m_mthNew()
		{
			m_intStatus = 3;
			m_mthResetAll();

            m_blnAddNewAppl = true;

            // The LIS info is cleared so the new application does not carry over the previous
            // report's data.
            m_objController.m_objLISInfoVO = null;

			m_cboAgeUnit.SelectedIndex = 0;
			m_cboSex.SelectedIndex = 0;

            clsLisCommon objCommon = new clsLisCommon();
            DateTime dtmCurrent = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            long lngRes = 0;
            // The out parameter always assigns dtmCurrent, so the time used below comes from
            // m_mthGetDateTime and not from the local clock value set above.
            lngRes = objCommon.m_mthGetDateTime(out dtmCurrent);

			m_dtBirthDay.Value = dtmCurrent;
			m_intStatus = 0;
			m_dtpAppDate.Value = dtmCurrent;

			//申请单部分;
			m_palBaseInfoInput.Enabled = true;
			m_txtCheckNO.Enabled = true;
			m_txtPatientCard.Enabled = true;
            foreach (System.Windows.Forms.Control ctl in m_lstCtlEnable)
            {
                ctl.Enabled = true;
            }
			m_cboSampleStatus.Enabled = true;
			m_cboSampleType.Enabled = true;
			if (m_cboSampleType.Text != null)
			{
                m_cboSampleType.SelectedIndex = 0; 
			}
			//功能按钮;
			m_btnConfirmReport.Enabled = false;
			m_btnSaveReport.Enabled = false;
			m_btnPreviewReport.Enabled = false;
			m_btnPrintReport.Enabled = false;
			m_btnNewApp.Enabled = true;
			m_btnDelete.Enabled = false;

			m_rtbAppSummary.Enabled = true;    //摘要信息
			m_btnSaveApp.Enabled = true;
            // The next check number comes from the last grid row's colCheckNO through the decoder,
            // using an empty string when that cell is null. With an empty grid the textbox keeps
            // whatever the reset left there.
            if (m_dtgReportList.Rows.Count > 0)
            { 
                object objCheckNO = m_dtgReportList.Rows[m_dtgReportList.Rows.Count - 1].Cells["colCheckNO"].Value;
                string strCheckNO = "";
                if (objCheckNO != null)
                {
                    strCheckNO = objCheckNO.ToString();
                }

                string strNextCheckNO = null;
                m_objDecoder.m_mthGetNextCheckNO(strCheckNO, out strNextCheckNO);

                m_txtCheckNO.Text = strNextCheckNO;
            }
			m_txtCheckNO.Focus();
			// The caret goes to the end of the suggested number so typing continues it.
			m_txtCheckNO.SelectionStart = m_txtCheckNO.Text.Length;
			m_txtCheckNO.SelectionLength = 0;
		}

		#region * 控件事件 *
 
		private void m_btnModifyBind_Click(object sender, EventArgs e)
		{
			// The button text is the toggle state. "修改" enters edit mode and shows "取消". The
			// cancel path reloads the tab's stored VO through m_mthSetRelation, which restores the
			// saved values and sets the text back to "修改".
			if (m_btnModifyBind.Text == "修改")
			{
				m_btnModifyBind.Text = "取消";
                m_palBindInput.Enabled = true;
				m_btnConfirmBind.Enabled = true;
				m_btnImportData.Enabled = false;
				m_btnImportNewResult.Enabled = false;
				m_btnSyncretize.Enabled = false;
				m_txtBindSate.Clear();
				m_cboCheckDeviceList.Focus();
			}
			else
			{
				//获取设备绑定信息View相应的设备绑定信息VO
				clsLISAppDeviceRelation_VO objPreLisDeviceAppRelation = (clsLISAppDeviceRelation_VO)(this.m_tabControlSample.SelectedTab.Tag);
				//显示
				this.m_mthSetRelation(objPreLisDeviceAppRelation, m_objController.m_objLISInfoVO.m_enuReportStatus);
			}

		}

		#endregion

		#region * 设备绑定部分 *

		private void m_btnConfirmBind_Click(object sender, EventArgs e)
		{
			Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			//判断;
			string strDeviceSampleID = m_txtDeviceSampleID.Text.Trim();
			// An empty sample ID or device stops the confirm and puts focus on the missing field.
			if (string.IsNullOrEmpty(strDeviceSampleID))
			{
				m_txtDeviceSampleID.Focus();
				return;
			}
			string strDeviceID = m_cboCheckDeviceList.SelectedValue.ToString().Trim();
			if (string.IsNullOrEmpty(strDeviceID))
			{
				m_cboCheckDeviceList.Focus();
				return;
			}

			DateTime objCheckDate = m_dtpCheckDate.Value;

            // The tab's existing binding and the new one both go to the controller, which may
            // replace objNewRelation through ref.
            clsLISAppDeviceRelation_VO objCurrentRelation = (clsLISAppDeviceRelation_VO)this.m_tabControlSample.SelectedTab.Tag;

			clsLISAppDeviceRelation_VO objNewRelation = new clsLISAppDeviceRelation_VO();
			objNewRelation.m_strDEVICEID_CHR = strDeviceID;
			objNewRelation.m_strDEVICE_SAMPLEID_CHR = strDeviceSampleID;
			objNewRelation.m_strCHECK_DAT = objCheckDate.ToString("yyyy-MM-dd HH:mm:ss");
			// The new binding starts with unvalidated status, the same as a freshly added tab,
			// until the controller returns its result.
			objNewRelation.m_intSTATUS_INT = (int)enmBindStatus.e_UnvalidstatusTag;
			objNewRelation.m_lngImportSeq = 0;

			long lngRes = m_objController.m_lngConfirmBindDeviceRelation(objCurrentRelation, objCheckDate, ref objNewRelation);
			if (lngRes > 0)
			{
				// On success the confirmed VO replaces the tab's Tag, so later delete and import
				// calls act on it.
				this.m_tabControlSample.SelectedTab.Tag = objNewRelation;
				this.m_mthSetRelation(objNewRelation, this.m_objController.m_objLISInfoVO.m_enuReportStatus);
			}

			Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		private void m_btnSyncretize_Click(object sender, EventArgs e)
		{

		}
		#endregion

		private void m_btnAddDeviceSample_Click(object sender, EventArgs e)
		{
			this.m_mthAddDeviceSample();
		}

		private void m_btnDeleteDeviceSample_Click(object sender, EventArgs e)
		{
			Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			this.m_mthDeleteDeviceSample();

			Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		private void m_btnImportNewResult_Click(object sender, EventArgs e)
		{
			Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// The button is disabled during the synchronous import to block repeated clicks. This
			// handler and the one below differ only in the bool passed to m_mthImportDeviceData.
			m_btnImportNewResult.Enabled = false;
			clsLISAppDeviceRelation_VO objCurrentRelation = (clsLISAppDeviceRelation_VO)this.m_tabControlSample.SelectedTab.Tag;
			m_objController.m_mthImportDeviceData(objCurrentRelation, true);
			m_btnImportNewResult.Enabled = true;
			Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		private void m_btnImportData_Click(object sender, EventArgs e)
		{
			Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			m_btnImportData.Enabled = false;
			clsLISAppDeviceRelation_VO objCurrentRelation = (clsLISAppDeviceRelation_VO)this.m_tabControlSample.SelectedTab.Tag;
			m_objController.m_mthImportDeviceData(objCurrentRelation, false);
			m_btnImportData.Enabled = true;
			Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

        private void m_cboCheckDeviceList_Validating(object sender, CancelEventArgs e)
        {
            ctlLISDeviceComboBox m_cboCurBox = (ctlLISDeviceComboBox)sender;
            // The combo is accepted as is when its selected row's DEVICENAME_VCHR equals the typed
            // text.
            if (m_cboCurBox.SelectedItem != null 
                && ((DataRowView)m_cboCurBox.SelectedItem)["DEVICENAME_VCHR"].ToString() == m_cboCurBox.Text)
            {
                return;
            }
            string strDeviceData = this.m_cboCheckDeviceList.Text;
            clsLISAppDeviceRelation_VO[] objs = null;
            // Otherwise the typed text is decoded. Exactly one non-null result selects that device
            // and, when it carries a non-blank sample ID, fills the sample ID box as well.
            m_objDecoder.m_lngDecode(strDeviceData, out objs);
            if (objs != null 
                && objs.Length == 1 
                && objs[0] != null)
            {
                if (objs[0].m_strDEVICE_SAMPLEID_CHR == null || objs[0].m_strDEVICE_SAMPLEID_CHR.Trim() == "")
                {
                    this.m_cboCheckDeviceList.SelectedValue = objs[0].m_strDEVICEID_CHR;
                }
                else
                {
                    this.m_cboCheckDeviceList.SelectedValue = objs[0].m_strDEVICEID_CHR;
                    this.m_txtDeviceSampleID.Text = objs[0].m_strDEVICE_SAMPLEID_CHR;
                }
            }
             
            else
            {
                // Zero, several or null decoded results cancel validation, so focus stays in the
                // combo.
                e.Cancel = true;
            }
        }

        private void m_cboCheckDeviceList_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is turned into Tab so focus moves on, which raises the Validating handler
            // above.
            if(e.KeyCode == Keys.Return) SendKeys.Send("{Tab}"); 
        }

        #region * 设备绑定信息处理 *

        /// <summary>
        /// 删除设备样本
        /// </summary>
        private void m_mthDeleteDeviceSample()
        {

            if (this.m_tabControlSample.SelectedTab == null) return;
            clsLISAppDeviceRelation_VO objCurrentRealtion = (clsLISAppDeviceRelation_VO)this.m_tabControlSample.SelectedTab.Tag;
            // An unconfirmed tab (unvalidated status) is removed locally with no controller call,
            // and Add is re-enabled because m_mthAddDeviceSample disabled it.
            if (objCurrentRealtion.m_intSTATUS_INT == (int)enmBindStatus.e_UnvalidstatusTag)
            {
                this.m_tabControlSample.TabPages.Remove(this.m_tabControlSample.SelectedTab);
                m_btnAddDeviceSample.Enabled = true;
            }
            else
            {
                // A confirmed binding needs OK from the user and a successful void through the
                // controller. On either refusal or failure the tab stays.
                if (MessageBox.Show(this, "确定作废数据绑定吗?", this.m_objController.m_strMessageBoxTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    return;
                }
                bool blnIsSuccessed = this.m_objController.m_blnDelDevRelation(objCurrentRealtion);
                if (!blnIsSuccessed)
                {
                    MessageBox.Show(this, "作废数据绑定失败！", this.m_objController.m_strMessageBoxTitle);
                    return;
                }
                this.m_tabControlSample.TabPages.Remove(this.m_tabControlSample.SelectedTab);
            }
            // When the last tab is gone, the binding group is hidden, Delete is disabled and Add
            // is enabled.
            if (m_tabControlSample.TabPages.Count == 0)
            {
                this.m_grbRelation.Visible = false;
                m_btnDeleteDeviceSample.Enabled = false;
                m_btnAddDeviceSample.Enabled = true;
            }
            
        }

		/// <summary>
		/// 添加设备样本
		/// </summary>
		private void m_mthAddDeviceSample()
		{
			// The title is the page count plus one, so with two existing tabs the new one is
			// titled "3". Tabs loaded by m_mthShowDeviceRelation are titled by device name
			// instead.
			int intTabCount = this.m_tabControlSample.TabPages.Count + 1;
			//显示界面
			TabPage objPageAdded = new TabPage(intTabCount.ToString());
			clsLISAppDeviceRelation_VO objDefaultRelationVO = new clsLISAppDeviceRelation_VO();
			objDefaultRelationVO.m_intSTATUS_INT = (int)enmBindStatus.e_UnvalidstatusTag;
			// The unvalidated status on this default VO is what m_mthDeleteDeviceSample and
			// m_mthSetRelation check to treat the tab as unconfirmed.
			objPageAdded.Tag = objDefaultRelationVO;
			this.m_tabControlSample.TabPages.Add(objPageAdded);
			this.m_tabControlSample.SelectedTab = objPageAdded;
            try
            {
                // Selecting index 0 throws ArgumentOutOfRangeException when the combo has no
                // items, and that exception is swallowed.
                this.m_cboCheckDeviceList.SelectedIndex = 0; 
            }
            catch//捕捉选择设备时候出现"System.ArgumentOutOfRangeException"
            {
            }
			m_txtDeviceSampleID.Clear();
			m_dtpCheckDate.Value = DateTime.Now;
			this.m_txtBindSate.Clear();
			this.m_grbRelation.Visible = true;

			m_palBindInput.Enabled = true;
			m_btnConfirmBind.Enabled = true;
			m_btnModifyBind.Enabled = false;
			m_btnImportData.Enabled = false;
			m_btnImportNewResult.Enabled = false;
			m_btnSyncretize.Enabled = false;
			// Add stays disabled after a tab is added; in this code it is re-enabled by deleting
			// tabs or by m_mthShowDeviceRelation.
			m_btnAddDeviceSample.Enabled = false;
			m_btnDeleteDeviceSample.Enabled = true;

			m_cboCheckDeviceList.Focus();
		}

		private void m_tabControlSample_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_tabControlSample.SelectedTab != null && m_tabControlSample.SelectedTab.Tag != null)
			{
				// The tab control is disabled while the binding is redrawn so the user cannot
				// switch tabs during the refresh.
				m_tabControlSample.Enabled = false;
				Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				//获取设备绑定信息View相应的设备绑定信息VO
				clsLISAppDeviceRelation_VO objPreLisDeviceAppRelation = (clsLISAppDeviceRelation_VO)this.m_tabControlSample.SelectedTab.Tag;
				//显示
				this.m_mthSetRelation(objPreLisDeviceAppRelation, m_objController.m_objLISInfoVO.m_enuReportStatus);
				m_tabControlSample.Enabled = true;
				Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// 设置绑定信息
		/// </summary>
		/// <param name="p_objRelation"></param>
		/// <param name="p_emuReportStatus"></param>
		private void m_mthSetRelation(clsLISAppDeviceRelation_VO p_objRelation
			, LisReportStatus p_emuReportStatus)
		{
			if (p_objRelation == null) return;
			// Both modify buttons are set back to "修改", which ends any edit mode started by
			// m_btnModifyBind_Click.
			this.m_btnModifyBind.Text = "修改";
			this.ucButtonEx2.Text = "修改";
			this.m_mthRelation2View(p_objRelation);
            // Editing is allowed only for initial, processing and committed reports. Unvalidated
            // bindings get open input. Other bindings lock input and enable modify, syncretize and
            // import.
            if (p_emuReportStatus == LisReportStatus.InitialStatus
                || p_emuReportStatus == LisReportStatus.ProcessingResult
                || p_emuReportStatus == LisReportStatus.Commited)
			{
                if (p_objRelation.m_intSTATUS_INT == (int)enmBindStatus.e_UnvalidstatusTag)
                {
                    this.m_palBindInput.Enabled = true;
                    this.m_btnConfirmBind.Enabled = true;
                    this.m_btnModifyBind.Enabled = false;
                    this.m_btnSyncretize.Enabled = false;
                    this.m_btnAddDeviceSample.Enabled = false;

                    this.m_btnImportNewResult.Enabled = false;
                    this.m_btnImportData.Enabled = false;
                    // Row 0 of the device list is the empty row, so row 1 is the first device.
                    if (this.m_cboCheckDeviceList.Items.Count > 1)
                    {
                        this.m_cboCheckDeviceList.SelectedIndex = 1;
                    }
                    this.m_cboCheckDeviceList.Focus();
                }
                else
                {
                    this.m_palBindInput.Enabled = false;
                    this.m_dtpCheckDate.Enabled = false;
                    this.m_btnConfirmBind.Enabled = false;
                    this.m_btnModifyBind.Enabled = true;
                    this.m_btnSyncretize.Enabled = true;

                    this.m_btnImportNewResult.Enabled = true;
                    this.m_btnImportData.Enabled = true;
                }
			}
			else
			{
				// Any other report status locks all binding input and the import buttons.
				this.m_btnImportNewResult.Enabled = false;
				this.m_btnImportData.Enabled = false;

				this.m_palBindInput.Enabled = false;
				this.m_dtpCheckDate.Enabled = false;
				this.m_btnConfirmBind.Enabled = false;
				this.m_btnModifyBind.Enabled = false;
				this.m_btnSyncretize.Enabled = false;
			} 
		}
	
		/// <summary>
		/// 将绑定界面上面的绑定信息显示到相应的View中
		/// </summary>
		/// <param name="p_objRelation"></param>
		private void m_mthRelation2View(clsLISAppDeviceRelation_VO p_objRelation)
		{
			if (p_objRelation != null)
			{
				this.m_txtDeviceSampleID.Text = p_objRelation.m_strDEVICE_SAMPLEID_CHR;
				
				try
				{
					// If setting the value throws, the selection is cleared in the catch.
					this.m_cboCheckDeviceList.SelectedValue = p_objRelation.m_strDEVICEID_CHR;
					this.m_cboCheckDeviceList.SelectedValue = p_objRelation.m_strDEVICEID_CHR;
					this.m_cboCheckDeviceList.SelectedValue = p_objRelation.m_strDEVICEID_CHR;
					this.m_cboCheckDeviceList.Refresh();
				}
				catch
				{
					this.m_cboCheckDeviceList.SelectedItem = null;
					this.m_cboCheckDeviceList.SelectedItem = null;
					this.m_cboCheckDeviceList.SelectedItem = null;
					this.m_cboCheckDeviceList.Refresh();
				}
				

				// The check date is parsed only when VB's IsDate accepts the string; otherwise the
				// current time is shown.
				if (Microsoft.VisualBasic.Information.IsDate(p_objRelation.m_strCHECK_DAT))
				{
					this.m_dtpCheckDate.Value = DateTime.Parse(p_objRelation.m_strCHECK_DAT);
				}
				else
				{
					this.m_dtpCheckDate.Value = DateTime.Now;
				}

				// NotBind shows "未绑定" and Binded shows "已绑定". Any other status, including
				// unvalidated, clears the box.
				if (p_objRelation.m_intSTATUS_INT == (int)enmBindStatus.e_NotBind)
				{
					this.m_txtBindSate.Text = "未绑定";
				}
				else if (p_objRelation.m_intSTATUS_INT == (int)enmBindStatus.e_Binded)
				{
					this.m_txtBindSate.Text = "已绑定";
				}
				else
				{
					this.m_txtBindSate.Clear();
				}
			}
		}

		internal void m_mthShowDeviceRelation(List<clsLISAppDeviceRelation_VO> p_lstLisAppDevRelation, LisReportStatus p_enuReportStauts)
		{
			if (p_lstLisAppDevRelation != null && p_lstLisAppDevRelation.Count > 0)
			{
				clsLISAppDeviceRelation_VO objLisDevRelation = null;
				for (int intCount = 0; intCount < p_lstLisAppDevRelation.Count; intCount++)
				{
					objLisDevRelation = p_lstLisAppDevRelation[intCount];
					//显示界面
					TabPage objPageAdded = new TabPage(this.m_cboCheckDeviceList.m_strGetDeviceName(objLisDevRelation.m_strDEVICEID_CHR));
					objPageAdded.Tag = objLisDevRelation;
					this.m_tabControlSample.TabPages.Add(objPageAdded);
					// m_mthSetRelation runs for every tab, so the button states left afterward
					// match the last one until selecting index 0 redraws the first.
					this.m_mthSetRelation(objLisDevRelation, p_enuReportStauts);
					this.m_grbRelation.Visible = true;
				}
				this.m_tabControlSample.SelectedIndex = 0;
			}
			//隐藏tab
			else
			{
				this.m_grbRelation.Visible = false;
			}
			
			//这可能会导致解绑的情况下新增样本...
			if (p_enuReportStauts == LisReportStatus.InitialStatus
				|| p_enuReportStauts == LisReportStatus.ProcessingResult)
			{
				this.m_btnAddDeviceSample.Enabled = true;

				//显示其他按钮
				if (p_lstLisAppDevRelation != null && p_lstLisAppDevRelation.Count > 0)
				{
					this.m_btnDeleteDeviceSample.Enabled = true;
				}
				else
				{
					this.m_btnDeleteDeviceSample.Enabled = false;
				}
			}
			else
			{
				this.m_btnAddDeviceSample.Enabled = false;
				this.m_btnDeleteDeviceSample.Enabled = false;
			}
		}
		#endregion

        private void m_mnuValueTemplate_Click(object sender, EventArgs e)
        {
            // The menu check state is toggled and copied into m_BlnUseValueTemplate.
            this.m_mnuValueTemplate.Checked = !this.m_mnuValueTemplate.Checked;
            this.m_BlnUseValueTemplate = this.m_mnuValueTemplate.Checked;
        }
 
		private void m_btnExtEditModel_Click(object sender, EventArgs e)
		{
			// AccessibleDescription holds the enmButtonTag name as the mode flag: Normal switches
			// to extended, and anything else switches back.
			if (this.m_btnExtEditModel.AccessibleDescription == enmButtonTag.Normal.ToString())
			{
				this.m_btnExtEditModel.AccessibleDescription = enmButtonTag.Extend.ToString();
				this.m_btnExtEditModel.Text = "<<";
				this.m_palExtEdit.Location = new Point(60, 90);
				this.m_palExtEdit.Size = new Size(644, 545);
				// Adding a control to m_palExtEdit moves it out of its previous parent, so the
				// grid and summary panel leave their tabs.
				this.m_palExtEdit.Controls.Add(this.m_dtgResultList);
				this.m_dtgResultList.Width = 225;
				this.m_dtgResultList.Dock = DockStyle.Left;
				DataGridTableStyle objStyle = new DataGridTableStyle();
				objStyle.MappingName = "dtbCheckResult";
				objStyle.AllowSorting = false;
				objStyle.ReadOnly = false;
				objStyle.RowHeadersVisible = false;
				foreach (DataGridTextBoxColumn objTextBoxColumnStyle in this.m_arlExtenDataTableStyleColumn)
				{
					objStyle.GridColumnStyles.Add(objTextBoxColumnStyle);
				}
				// Styles are cleared before adding, because a DataGrid's table style collection
				// rejects a second style with the same mapping name.
				m_dtgResultList.TableStyles.Clear();
				this.m_dtgResultList.TableStyles.Add(objStyle);

				// The summary panel fills the space beside the 225-pixel grid and is brought to
				// front so the docking order keeps the grid at the left.
				this.m_palExtEdit.Controls.Add(this.m_palSummary);
				this.m_palSummary.Dock = DockStyle.Fill;
				this.m_palSummary.BringToFront();
				this.m_palExtEdit.Visible = true;
				this.m_palExtEdit.BringToFront();
			}
			else
			{
				this.m_btnExtEditModel.AccessibleDescription = enmButtonTag.Normal.ToString();
				this.m_btnExtEditModel.Text = ">>";

				// The grid goes back to the result tab with the original m_objTableStyle, and the
				// summary panel returns to the report tab.
				this.m_tabCheckResult.Controls.Add(this.m_dtgResultList);
				this.m_dtgResultList.Dock = DockStyle.Fill;
				this.m_dtgResultList.TableStyles.Clear();
				this.m_dtgResultList.TableStyles.Add(this.m_objTableStyle);

				this.m_tabReport.Controls.Add(this.m_palSummary);
				this.m_palSummary.Dock = DockStyle.Fill;
				this.m_palExtEdit.Visible = false;
			}
		}
	}
}
