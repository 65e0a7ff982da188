/*
 * Handles startup and the main user events of the chronic-disease management control, mostly by
 * delegating to m_objController. On load it fetches the lookup data and initializes the controls.
 * It then reads a version setting that drives the layout. If a separate setting allows it, it
 * opens one of two patient-selection dialogs, chosen by that version, and stores the chosen person
 * in M_objCurrentMember. Double-clicking a tree node hands the selected record to the controller
 * and shows the tab pages that fit its disease name. The add, save and exit buttons forward
 * straight to the controller or to Exit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
namespace jalmeDor.CommunityModule
{
	public partial class ctlChronicManageMain : ctlCSBaseControl, IWorkItem
	{
#region 窗口事件
		//下面是窗口事件

        private void ctlChronicManageMain_Load(object sender, System.EventArgs e)
        {
            toolStrip1.BackColor = Color.Silver;
            //获取当前职员
            this.m_objController.m_mthGetEmployee();
            // The dictionary, ICD, main-problem and medicine lookups are all requested before
            // m_mthInitControls runs, so control initialization follows the data fetch.
            this.m_objController.m_mthGetDictInfo();
            this.m_objController.m_mthetICDandName();
            this.m_objController.m_mthGetMainProblem();
            this.m_objController.m_mthGetMedicineIdAndName();
            //初始化控件
            this.m_mthInitControls();
            #region 加载版本控制
            // lngVersion starts at 0 and is then set by the out call; any value other than 1 makes
            // m_mthVersionSet hide the extra fields, and 4 also picks the inhabitant-query dialog
            // further down.
            long lngVersion = 0;
            m_objController.m_lngGetSystemFunctionSettingOutStatus(out lngVersion, "1711", "0017");
            #region 根据版本设置界面
            m_mthVersionSet(lngVersion);
            // The list views are set up after the layout has been adjusted for the version.
            m_mthInitTxtListView();
            #endregion
            #endregion

            #region 切换用户
            long l_intChangePatient = 0;
            this.m_objController.m_lngGetSystemFunctionSettingOutStatus(out l_intChangePatient, "1704", "0017");
            // The patient-selection prompt runs only when this setting is exactly 1; any other
            // value ends the load with no member chosen.
            if (l_intChangePatient == 1)
            {
                //是否允许手动修改
                long l_intParameter;
                this.m_objController.m_lngGetSystemFunctionSettingOutStatus(out l_intParameter, "1705", "0017");
                switch (lngVersion)
                {
                    // Version 4 lets the user search inhabitants directly; only a DialogResult.Yes
                    // result is accepted here.
                    case 4:
                        {
                            frmInhabitantQuery p_objInhabitantQuery = new frmInhabitantQuery(intViewTpye, l_intParameter);
                            if (((Form)p_objInhabitantQuery).ShowDialog() == DialogResult.Yes)
                            {
                                clsChrInBasInfo l_objMbInfo = new clsChrInBasInfo();
                                // If nothing was selected or the selected record has an empty
                                // inhabitant code, the load stops here and no member is set.
                                if ((object)p_objInhabitantQuery.objSelectInhabitantVO == null || string.IsNullOrEmpty(p_objInhabitantQuery.objSelectInhabitantVO.m_strINHABITANTCODE_CHR))
                                {
                                    return;
                                }
                                l_objMbInfo.m_strInhabitantID = p_objInhabitantQuery.objSelectInhabitantVO.m_strINHABITANTCODE_CHR;
                                l_objMbInfo.m_strInhabitantName = p_objInhabitantQuery.objSelectInhabitantVO.m_strINHABITANTNAME_VCHR;
                                l_objMbInfo.m_strAddress = p_objInhabitantQuery.objSelectInhabitantVO.m_strHOMEADDRESS_VCHR;
                                // The birthday is stored as text with a four-digit year, two-digit
                                // month and day, and the Chinese year, month and day characters
                                // after each part.
                                l_objMbInfo.m_strBirthday = p_objInhabitantQuery.objSelectInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
                                l_objMbInfo.m_strFamilyCode = p_objInhabitantQuery.objSelectInhabitantVO.m_strFAMILYCODE_CHR;
                                l_objMbInfo.m_strSex = p_objInhabitantQuery.objSelectInhabitantVO.m_strSEX_VCHR;
                                l_objMbInfo.m_strPhoneNum = p_objInhabitantQuery.objSelectInhabitantVO.m_strPHONENUMBER_VCHR;
                                l_objMbInfo.m_strPatientId = p_objInhabitantQuery.objSelectInhabitantVO.m_strPATIENTID_CHR;
                                l_objMbInfo.m_strPatientCard = p_objInhabitantQuery.objSelectInhabitantVO.m_strPATIENTCARDID_CHR;
                                // Convert.ToInt32 returns 0 for a null string and throws
                                // FormatException for non-numeric text, so a malformed archive
                                // status aborts the rest of the load.
                                l_objMbInfo.m_intArchivesStatus = Convert.ToInt32(p_objInhabitantQuery.objSelectInhabitantVO.m_strARCHIVESSTATUS_INT);
                                this.M_objCurrentMember = l_objMbInfo;
                                this.Activate();
                            }
                            ((Control)p_objInhabitantQuery).Dispose();
                            break;
                        }
                    // Every version other than 4 offers only inhabitants with due follow-up
                    // records; a null or empty table ends the load without a dialog.
                    default:
                        {
                            DataTable l_dtbInhabitantInfo;
                            this.m_objController.m_mthGetChronicDueSFRecord(intViewTpye, l_intParameter, out l_dtbInhabitantInfo);
                            //判断数据是否存在
                            if (l_dtbInhabitantInfo == null || l_dtbInhabitantInfo.Rows.Count < 1)
                            {
                                return;
                            }
                            //打开患者选择窗口
                            frmChronicFollowUpRecord l_objFrmChronicFollowUpRecord = new frmChronicFollowUpRecord(intViewTpye, l_dtbInhabitantInfo);
                            // Unlike the version-4 dialog, this one is accepted with
                            // DialogResult.OK.
                            if (((Form)l_objFrmChronicFollowUpRecord).ShowDialog() == DialogResult.OK)
                            {
                                if (!string.IsNullOrEmpty(l_objFrmChronicFollowUpRecord.m_strInhabitantCode_vchr))
                                {
                                    // The member is built from M_objCurrentInhabitant as read
                                    // after this call; if that is null, no member is assigned.
                                    // This path also copies ID card, culture and career, which the
                                    // version-4 path leaves unset.
                                    m_objController.m_mthGetInhabitantInfo2(l_objFrmChronicFollowUpRecord.m_strInhabitantCode_vchr);
                                    clsChrInBasInfo l_objMember = new clsChrInBasInfo();
                                    if ((object)this.M_objCurrentInhabitant != null)
                                    {
                                        l_objMember.m_strInhabitantID = this.M_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
                                        l_objMember.m_strInhabitantName = this.M_objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
                                        l_objMember.m_strAddress = this.M_objCurrentInhabitant.m_strHOMEADDRESS_VCHR;
                                        l_objMember.m_strBirthday = this.M_objCurrentInhabitant.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
                                        l_objMember.m_strFamilyCode = this.M_objCurrentInhabitant.m_strFAMILYCODE_CHR;
                                        l_objMember.m_strSex = this.M_objCurrentInhabitant.m_strSEX_VCHR;
                                        l_objMember.m_strPhoneNum = this.M_objCurrentInhabitant.m_strPHONENUMBER_VCHR;
                                        l_objMember.m_strPatientId = this.M_objCurrentInhabitant.m_strPATIENTID_CHR;
                                        l_objMember.m_strPatientCard = this.M_objCurrentInhabitant.m_strPATIENTCARDID_CHR;
                                        l_objMember.m_strIDCard = this.M_objCurrentInhabitant.m_strIDCARD_VCHR;
                                        l_objMember.m_strCulture = this.M_objCurrentInhabitant.m_strCULTURE_VCHR;
                                        l_objMember.m_strOccupation = this.M_objCurrentInhabitant.m_strCAREER_VCHR;
                                        l_objMember.m_intArchivesStatus = Convert.ToInt32(this.M_objCurrentInhabitant.m_strARCHIVESSTATUS_INT);
                                        this.M_objCurrentMember = l_objMember;
                                        this.Activate();
                                    }
                                }
                            }
                            //取消内存引用
                            ((Control)l_objFrmChronicFollowUpRecord).Dispose();
                            l_objFrmChronicFollowUpRecord = null;
                            break;
                        }
                }
            }
            #endregion
        }

        #region 根据版本设置界面

        /// <summary>
        /// 根据版本设置界面
        /// </summary>
        private void m_mthVersionSet(long p_lngPara)
        {
            // Only version 1 keeps the full layout. Every other value hides two label/input pairs
            // in each of the two follow-up sections and moves the fields after them up onto the
            // hidden row. Labels go 5 px (first section) or 10 px (second section) below that
            // row's top so they line up with their inputs. The signature fields also shift right
            // by 20 or 30 px.
            if (p_lngPara != 1)
            {
                this.label283.Visible = false;
                this.m_txtGXY_SFYJ.Visible = false;
                this.label199.Location = new System.Drawing.Point(label199.Location.X, label283.Location.Y + 5);//下次复诊
                this.m_dtpGXYVisitNextTime.Location = new System.Drawing.Point(m_dtpGXYVisitNextTime.Location.X, label283.Location.Y);
                this.label198.Location = new System.Drawing.Point(label198.Location.X + 20, label283.Location.Y + 5);//随访医师签名
                this.m_txtListGXYVisitSFYSQM.Location = new System.Drawing.Point(m_txtListGXYVisitSFYSQM.Location.X + 20, label283.Location.Y);
                this.label282.Visible = false;
                this.m_txtListGXY_FWDXQM.Visible = false;
                // Here the X positions come from other controls (label204 and m_cboGXYVisitJGJKB)
                // rather than each control's own X, so these fields move into another column.
                this.label197.Location = new System.Drawing.Point(label204.Location.X + 20, label283.Location.Y + 5);
                this.m_txtListGXYVisitLRR.Location = new System.Drawing.Point(m_cboGXYVisitJGJKB.Location.X, label283.Location.Y);
                this.label284.Visible = false;
                this.m_txtTNB_SFYJ.Visible = false;
                this.label250.Location = new System.Drawing.Point(label250.Location.X, label284.Location.Y + 10);//下次复诊
                this.m_dtpTNBVisitNextTime.Location = new System.Drawing.Point(m_dtpTNBVisitNextTime.Location.X, label284.Location.Y + 5);
                this.label249.Location = new System.Drawing.Point(label249.Location.X + 30, label284.Location.Y + 10);//随访医师签名
                this.m_txtListTNBVisitSFYSQM.Location = new System.Drawing.Point(m_txtListTNBVisitSFYSQM.Location.X + 30, label284.Location.Y + 5);
                this.label285.Visible = false;
                this.m_txtListTNB_FWDXQM.Visible = false;
                this.label248.Location = new System.Drawing.Point(label245.Location.X + 20, label284.Location.Y + 10);
                this.m_txtListTNBVisitLRR.Location = new System.Drawing.Point(m_cboTNBVisitJGJKB.Location.X, label284.Location.Y + 5);

                // The control-rate button is hidden in every version except 1.
                this.m_cmdControlRate.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// 树节点双击，选中病例
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void m_tvChroniceRecord_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //获取节点
            if (m_tvChroniceRecord.SelectedNode == null)
            {
                // Nothing happens if no node is selected.
                return;
            }
            clsChroniceMain_VO l_objCM = m_tvChroniceRecord.SelectedNode.Tag as clsChroniceMain_VO;

            // Nodes whose Tag is not a clsChroniceMain_VO, such as grouping nodes, are ignored.
            if ((object)l_objCM == null)
            {
                return;
            }
            // Records whose dictionary name is 高血压 or 糖尿病 are not opened through this handler; the
            // name is looked up once for each comparison.
            if (m_objController.m_strReturnDictName(l_objCM.m_lngChroniceId_int) == "高血压")
            {
                return;
            }
            if (m_objController.m_strReturnDictName(l_objCM.m_lngChroniceId_int) == "糖尿病")
            {
                return;
            }

            // The view returns to the first tab and the chronic-disease list input is disabled
            // while an existing record is open.
            m_tabHypertension.SelectedIndex = 0;
            m_txtListChronic.Enabled = false;

            //在界面显示病历 信息
            m_mthSetChronicInfo(l_objCM);

            //赋值当前病例
            m_objController.m_objCurrentMain = l_objCM;
            //清空主题记录
            m_mthClearMainQuestion();
            // The view is filled and the controller's current record is set before the
            // main-question area is cleared and the controller loads the record by its id.
            m_objController.m_mthSelectChroniceMain(l_objCM.m_lngChroniceId_int);

            // The tab pages are chosen from the record's disease text after the record has been
            // loaded.
            m_mthSetShowTabPage(l_objCM.m_strChronice);
        }

        /// <summary>
        /// 设置显示的TabPage
        /// </summary>
        /// <param name="p_strChrinice">当前病种</param>
        internal void m_mthSetShowTabPage(string p_strChrinice)
        {
            // Matching is by substring, so a combined disease text can show several pages; a null
            // argument throws NullReferenceException.
            if (p_strChrinice.Contains("脑血管病"))
            {
                // The Contains check stops the same page from being added twice; the page's view
                // is cleared each time a matching record is shown.
                if (!this.m_tabHypertension.TabPages.Contains(this.m_tabPageCRBRS))
                    this.m_tabHypertension.TabPages.Add(this.m_tabPageCRBRS);
                m_mthClearCRBRSView();
            }
            else
            {
                // The cerebrovascular page is removed for every other disease text, so it appears
                // only while a matching record is open.
                if (this.m_tabHypertension.TabPages.Contains(this.m_tabPageCRBRS))
                {
                    this.m_tabHypertension.TabPages.Remove(this.m_tabPageCRBRS);
                }
            }

            // This page is added but never removed in this method, so it stays visible for later
            // records of other diseases.
            if (p_strChrinice.Contains("高血压") || p_strChrinice.Contains("糖尿病"))
            {
                if (!this.m_tabHypertension.TabPages.Contains(this.m_tabpApprices))
                    this.m_tabHypertension.TabPages.Add(this.m_tabpApprices);
            }
        }

        /// <summary>
        /// 单击登记记录,填充界面值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvDesQuestion_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click with no current row, for example on an empty grid, does nothing.
            if (m_dgvDesQuestion.CurrentRow == null)
            {
                return;
            }

            // The cast assumes the grid is bound to a DataTable or DataView; any other data source
            // makes it throw InvalidCastException.
            m_objController.m_mthSetSOAPView((DataRowView)m_dgvDesQuestion.CurrentRow.DataBoundItem);
        }

        /// <summary>
        /// 添加 空病历界面显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            m_objController.m_mthAddNew(2);
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            // Moving focus to another control first can raise the Leave and Validating events of
            // the field being edited, so its pending value is committed before m_mthSave reads the
            // form.
            m_txtInhabitantID.Focus();
            m_objController.m_mthSave();
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            Exit();
        }

        #endregion
	}
}
