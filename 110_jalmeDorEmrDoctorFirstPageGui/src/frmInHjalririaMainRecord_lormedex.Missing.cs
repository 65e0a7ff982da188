using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 本版本拆分文件中缺的一段(其他文件调用而没有文件持有): 快捷键、GroupBox 初值、清除界面(含病人基本信息)、从表格取诊断/手术/化疗、
    /// 质量与尸检选项的事件。按同一首页的 _cydavan 版(frmInHjalririaMainRecord_cydavan.9/.10)写出, 只用本窗体有的控件;
    /// 化疗按本窗体 m_dtbChemotherapy 的列(与 m_mthSetChemotherapyInfo 相反的方向)。
    /// </summary>
    public partial class frmInHjalririaMainRecord_lormedex
    {
        /// <summary>
        /// Call this once per form. Each call adds the KeyDown handler again, and a doubled handler
        /// runs the shortcut twice.
        /// </summary>
        private void m_mthSetQuickKeys()
        {
            this.m_mthSetControlEvent(this);
        }

        /// <summary>
        ///   初始化GroupBox的Tag属性（权利验证后可能修改Checked属性或Enable属性，故Tag属性需在权利验证前赋值）
        /// </summary>
        private void m_mthInitGroupBoxTagValue()
        {
            //质量
            gpbQuality.Tag = "-1";
            // These Tags are the codes later read from each group. For the corpse check, "2" means
            // neither choice is made, matching CorpseCheck_CheckedChanged. For the single-disease
            // group, "0" matches the value set on clearing, when m_rdbSingleDiseaseTypeN is
            // checked.
            gpbCorpseCheck.Tag = "2";
            m_grbSingleDiseaseType.Tag = "0";
            gpbBloodRh.Tag = "4";
        }

        /// <summary>
        ///   清除内容
        /// </summary>
        /// <remarks> 先造这个方法，万一以后科室的设计要求全部清除项目（病人的病区信息，科室等逻辑上来说也要求一起清除。如果不是完全清除，建议自己编写方法，不要调用该方法） </remarks>
        private void m_mthCleanUP()
        {
            //清除病人基本信息（m_mthCleanUpPatientBaseInfo）
            m_mthCleanUpPatientBaseInfo();

            //清除病人详细信息（m_mthCleanUpPatientDetailInfo）
            m_mthCleanUpPatientDetailInfo();

            //清除病人出院记录主件表相关信息（m_mthCleanUpPatientInHjalririaMainRecrodInfo）
            m_mthCleanUpPatientInHjalririaMainRecrodInfo();

            //清除病人的COLLECTION对象
            m_objCollection.m_objMain = null;
            // This method expects m_objCollection to be set. The collection object itself is kept
            // and only its parts are dropped.
            m_objCollection.m_objContent = null;
            m_objCollection.m_objDiagnosisArr = null;
            m_objCollection.m_objOperationArr = null;
            m_objCollection.m_objBabyArr = null;
            m_objCollection.m_objChemotherapyArr = null;

            //因为当前全部清除控件内容，故窗体内所有控件设置为不可编辑
            m_mthSetControlReadOnly(this, true);
        }

        /// <summary>
        ///   清除病人基本信息
        /// </summary>
        private void m_mthCleanUpPatientBaseInfo()
        {
            m_mthClearPatientBaseInfo();
            this.m_dtpBirthDate.Value = DateTime.Now;
            this.m_txtMarried.Text = "";
            this.m_txtOccupation.m_strText = "";
            this.m_txtNationality.Text = "";
            this.m_txtNation.Text = "";
            this.m_txtIDCard.Text = "";
            this.m_txtCountry.Text = "";
            this.m_txtOfficeAddress.Text = "";
            this.m_txtOfficePhone.Text = "";
            this.m_txtOfficePC.Text = "";
            this.m_txtHomeAddress.Text = "";
            this.m_txtHomePC.Text = "";
            this.m_txtContactMan.Text = "";
            this.m_txtRelation.Text = "";
            this.m_txtContactManAddress.Text = "";
            this.m_txtContactManPhone.Text = "";
            this.m_txtNowAddress.Text = "";
            this.m_txtTelNow.Text = "";
            this.m_txtNowPC.Text = "";
        }

        /// <summary>
        ///   清楚病人住院病历主要信息
        /// </summary>
        private void m_mthCleanUpPatientInHjalririaMainRecrodInfo()
        {
            this.m_strCurrentOpenDate = "";
            this.txtHealthID.m_mthClearText();
            this.txtInsuranceNum.m_mthClearText();
            this.txtPatientHistoryNO.m_mthClearText();
            m_lblOutHjalririaDate.Text = "";
            this.m_lsvTransDept.Items.Clear();
            this.m_txtBabyBornWeight.Text = "";
            this.m_txtBabyInHosWeight.Text = "";
            this.m_cboInHosWay.Text = "";
            m_rdbYes.Checked = false;	//什么地方读入时将该项对应添加
            m_rdbNo.Checked = true;	//默认不计算
            panel8.Tag = "-1"; //急诊抢救成功危急离院
            rdbZHONGYI.Checked = false; //急诊抢救成功危急离院
            rdbXIYI.Checked = false;   //急诊抢救成功危急离院
            rdbZHONGXI.Checked = false; //急诊抢救成功危急离院
            rdbZHONGYI.Checked = false; //急诊抢救成功危急离院
            panel44.Tag = "-1";//临床路径
            rdbLCZY.Checked = false;     //临床路径
            rdbLCXY.Checked = false;
            rdbLCNo.Checked = false;
            panel45.Tag = "-1";//是否使用中医药服务
            rdbUseZY.Checked = false;
            rdbNoUseZY.Checked = false;
            panel46.Tag = "-1";//是否使用中医诊疗设备
            rdbUseZYDevice.Checked = false;
            rdbNoUseZYDevice.Checked = false;
            panel47.Tag = "-1";//是否使用中医诊疗技术
            rdbUseZYTech.Checked = false;
            rdbNoUseZYTech.Checked = false;
            panel48.Tag = "-1";//是否使用中医病种
            rdbBZSHYES.Checked = false;
            rdbBZSHNO.Checked = false;
            //**西医诊疗

            this.txtDiagnosis.m_mthClearText();
            this.txtDoctor.Tag = null;
            this.txtDoctor.Text = string.Empty;
            //中医诊疗
            this.txtDiagnosisZhongYi.m_mthClearText();
            this.txtDiagnosisICD10ZY.Clear();
            //**西医诊疗
            this.txtMainDiagnosis.m_mthClearText();
            this.txtMainDiagnosiszhongyi.m_mthClearText();
            this.txtzhuzheng.m_mthClearText();
            this.txtICD_10OfMain.m_mthClearText();
            this.txtICD_10OfMainzhongyi.m_mthClearText();
            this.txtzhuzhengICD.m_mthClearText();
            this.m_txtICDofScacheSource.m_mthClearText();
            this.txtPathologyDiagnosis.m_mthClearText();
            this.m_txtICDofPathologicalDiagn.m_mthClearText();
            this.txtSensitive.m_mthClearText();
            this.txtAccordWithOutHjalriria.m_mthClearText();
            this.txtAccordInWithOut.m_mthClearText();
            this.txtAccordBeforeOperationWithAfter.m_mthClearText();
            this.txtAccordClinicWithPathology.m_mthClearText();
            this.txtAccordRadiateWithPathology.m_mthClearText();
            this.txtSalveTimes.m_mthClearText();
            this.txtSalveSuccess.m_mthClearText();
            //诊疗经过控件重新赋值后,需要重新将控件
            //Text和Tag置为空才能接受控件的清空
            this.txtDirectorDt.Tag = null; this.txtDirectorDt.Text = string.Empty;
            this.txtRespNurse.Tag = null; this.txtRespNurse.Text = string.Empty;
            this.txtSubDirectorDt.Tag = null; this.txtSubDirectorDt.Text = string.Empty;
            this.txtDt.Tag = null; this.txtDt.Text = string.Empty;
            this.txtInHjalririaDt.Tag = null; this.txtInHjalririaDt.Text = string.Empty;
            this.txtAttendInForAdvancesStudyDt.Tag = null; this.txtAttendInForAdvancesStudyDt.Text = string.Empty;
            this.txtIntern.Tag = null; this.txtIntern.Text = string.Empty;
            this.txtCoder.Tag = null; this.txtCoder.Text = string.Empty;
            //质量
            this.gpbQuality.Tag = "-1";//质量
            // Unchecking fires Quality_CheckedChanged, which changes nothing when no choice is
            // checked, so the "-1" set above stays.
            this.rdbQuality1.Checked = false;//甲
            this.rdbQuality2.Checked = false;//乙
            this.rdbQuality3.Checked = false;//丙
            this.txtQCDt.Tag = null; this.txtQCDt.Text = string.Empty;
            this.txtQCNurse.Tag = null; this.txtQCNurse.Text = string.Empty;
            this.dtpQCTime.m_mthClearValue(); //质控日期
            this.txtTotalAmt.m_mthClearText();
            this.txtNurseAmt.m_mthClearText();
            this.txtOtherAmt1.m_mthClearText();
            // Unchecking both corpse-check choices makes CorpseCheck_CheckedChanged set "2" again,
            // the same value assigned here.
            this.gpbCorpseCheck.Tag = "2";
            this.rdbCorpseCheckYes.Checked = false;
            this.rdbCorpseCheckNO.Checked = false;
            this.txtBloodType.m_mthClearText();

            // The single-disease group and the Rh group are cleared to a checked No choice, not
            // left with nothing chosen.
            this.m_rdbSingleDiseaseTypeN.Checked = true;
            this.m_rdbSingleDiseaseTypeY.Checked = false;
            this.m_grbSingleDiseaseType.Tag = "0";
            this.gpbBloodRh.Tag = "3";
            this.rdbBloodRh_Ka.Checked = false;
            this.rdbBloodRh_An.Checked = false;
            this.rdbBloodRh_UnKnown.Checked = false;
            this.rdbBloodRh_No.Checked = true;

            this.txtConsultation.m_mthClearText();
            this.txtLongDistanctConsultation.m_mthClearText();
            this.txtTOPLevel.m_mthClearText();
            this.txtNurseLevelI.m_mthClearText();
            this.txtNurseLevelII.m_mthClearText();
            this.txtNurseLevelIII.m_mthClearText();
            this.txtICU.m_mthClearText();
            this.txtSpecialNurse.m_mthClearText();

            #region 一个Table的处理

            /*注意：如果Table存在,每次进入要清除内容，不然会将病人A的数据带到病人B中 
             */
            m_dtbOtherDiagnosis.Rows.Clear(); //一个Table的
            this.m_dtbOtherDiagnosisz.Rows.Clear();//中医诊疗另一个诊断

            #endregion

            #region 三个Table的处理

            // The operation grid is moved to its first row before its table is emptied, so the
            // grid's current row is not left past the end of the rows.
            this.dtgOperation.CurrentRowIndex = 0;
            m_dtbOperationDetail.Rows.Clear();
            this.txtInsuranceNum.Text = "";
            this.lblTimes.Text = "";//保险号次数置为空
            this.m_cboModeOfPayment.Text = "";
            this.txtPatientHistoryNO.Text = "";
            this.m_cboMainInStateseq.Text = "";
            m_dtbInfectionDiagnosis.Rows.Clear();
            txtDiagnosisICD10.Clear();
            #endregion
        }

        /// <summary>
        ///   清除病人详细信息
        /// </summary>
        private void m_mthCleanUpPatientDetailInfo()
        {
            clsEmrPublicMethod.m_mthSetDefaulEmployee(this.m_txtSign);//签名默认当前登陆人
            lblInHosptialSetion.Text = "";
            lblInSickRoom.Text = "";
            lblOutHjalririaSetion.Text = "";
            lblOutSickRoom.Text = "";
            lblInHjalririaDays.Text = "";
            m_lblOutHjalririaDate.Text = "";
            m_lsvTransDept.Items.Clear();
        }

        /// <summary>
        /// Maps the checked quality choice to "0", "1" or "2". When none is checked the Tag keeps
        /// its previous value, so clearing has to set "-1" itself.
        /// </summary>
        private void Quality_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbQuality1.Checked)
            {
                gpbQuality.Tag = "0";
            }
            else if (rdbQuality2.Checked)
            {
                gpbQuality.Tag = "1";
            }
            else if (rdbQuality3.Checked)
            {
                gpbQuality.Tag = "2";
            }
        }

        /// <summary>
        /// The Tag is "1" for yes, "0" for no, and "2" when neither is checked, which is the state
        /// after clearing.
        /// </summary>
        private void CorpseCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbCorpseCheckYes.Checked)
            {
                gpbCorpseCheck.Tag = "1";
            }
            else if (rdbCorpseCheckNO.Checked)
            {
                gpbCorpseCheck.Tag = "0";
            }
            else if (!rdbCorpseCheckNO.Checked && !rdbCorpseCheckYes.Checked)
            {
                gpbCorpseCheck.Tag = "2";
            }
        }

        /// <summary>
        ///   得到诊断信息
        /// </summary>
        /// <param name="p_strRegisterID"> </param>
        /// <param name="p_strInPatientID"> </param>
        /// <param name="p_strInPatientDate"> </param>
        /// <param name="p_strCurrentDateTime"> </param>
        /// <returns> </returns>
        private clsInHjalririaMainRecord_Diagnosis[] m_objGetDiagnosisArr(string p_strRegisterID,
            string p_strInPatientID, string p_strInPatientDate, string p_strCurrentDateTime)
        {
            // Filled from three tables in a fixed order: infection diagnoses, other Western
            // diagnoses, then TCM diagnoses. A table that is null or has no rows adds nothing.
            List<clsInHjalririaMainRecord_Diagnosis> l_lstReturn = new List<clsInHjalririaMainRecord_Diagnosis>();

            //当添加诊断点击添加时加一行
            if (this.ActiveControl != null)
            {
                // While a grid cell is being typed in, the focused control is the edit box hosted
                // by the grid. Moving the current cell one row down ends that edit, so the last
                // typed value is in the bound table before the tables are read below.
                if (this.ActiveControl.Parent == this.dgDiagnosis3)
                {
                    dgDiagnosis3.CurrentCell = new DataGridCell(this.dgDiagnosis3.CurrentCell.RowNumber + 1, 0);
                }
                else if (this.ActiveControl.Parent == this.dgDiagnosis3zhongyi)
                {
                    dgDiagnosis3zhongyi.CurrentCell = new DataGridCell(this.dgDiagnosis3zhongyi.CurrentCell.RowNumber + 1, 0);
                }
            }

            // On any exception the message is shown and the diagnoses collected before the failure
            // are still returned, so the caller can get a partial list.
            try
            {
                clsInHjalririaMainRecord_Diagnosis l_objDiagnosis = null;
                DataRow l_drvTemp = null;
                int l_intRow = 0, l_intCount = 0;
                if (m_dtbInfectionDiagnosis != null)
                {
                    l_intCount = m_dtbInfectionDiagnosis.Rows.Count;
                    if (l_intCount > 0)
                    {
                        for (l_intRow = 0; l_intRow < l_intCount; l_intRow++)
                        {
                            l_drvTemp = m_dtbInfectionDiagnosis.Rows[l_intRow];
                            // Rows marked deleted or detached are skipped, but l_intRow still
                            // counts them. SEQID therefore holds the table index and can have
                            // gaps: if rows 0 and 2 are kept, the SEQIDs are "0" and "2".
                            if (l_drvTemp.RowState == DataRowState.Deleted ||
                                l_drvTemp.RowState == DataRowState.Detached)
                                continue;

                            l_objDiagnosis = new clsInHjalririaMainRecord_Diagnosis();
                            l_objDiagnosis.m_strRegisterID = p_strRegisterID;
                            // Type "2" marks rows from m_dtbInfectionDiagnosis; the other two
                            // tables use "3" and "5".
                            l_objDiagnosis.m_strDIAGNOSISTYPE = "2";
                            // Columns are read by position: 0 is the diagnosis text, 1 the ICD-10
                            // code and 2 the result passed to ConvertState. The other two tables
                            // use the same layout.
                            l_objDiagnosis.m_strDIAGNOSIS = l_drvTemp[0].ToString();
                            l_objDiagnosis.m_strICD10 = l_drvTemp[1].ToString();
                            l_objDiagnosis.m_strSEQID = l_intRow.ToString();
                            l_objDiagnosis.m_strRESULT = ConvertState(l_drvTemp[2].ToString(), 0);
                            l_objDiagnosis.m_strINPATIENTID = p_strInPatientID;
                            l_objDiagnosis.m_strINPATIENTDATE = p_strInPatientDate;
                            l_objDiagnosis.m_strLASTMODIFYDATE = p_strCurrentDateTime;//当前时间
                            //加载时间
                            if (m_bolIfHasSave)
                            {
                                // Once the record has been saved, each diagnosis row takes the
                                // open date of the saved main record instead of the current time.
                                l_objDiagnosis.m_strOPENDATE = this.m_objCollection.m_objMain.m_strOpenDate;
                            }
                            else
                            {
                                l_objDiagnosis.m_strOPENDATE = p_strCurrentDateTime;
                            }

                            l_objDiagnosis.m_strLASTMODIFYUSERID =
                                clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR; //取登陆人
                            l_lstReturn.Add(l_objDiagnosis);
                        }
                    }
                }

                if (m_dtbOtherDiagnosis != null)
                {
                    l_intCount = m_dtbOtherDiagnosis.Rows.Count;
                    if (l_intCount > 0)
                    {
                        for (l_intRow = 0; l_intRow < l_intCount; l_intRow++)
                        {
                            l_drvTemp = m_dtbOtherDiagnosis.Rows[l_intRow];
                            if (l_drvTemp.RowState == DataRowState.Deleted ||
                                l_drvTemp.RowState == DataRowState.Detached)
                                continue;

                            l_objDiagnosis = new clsInHjalririaMainRecord_Diagnosis();
                            l_objDiagnosis.m_strRegisterID = p_strRegisterID;
                            // Other Western diagnoses are type "3", and their result goes through
                            // ConvertStateIn rather than ConvertState as for type "2".
                            l_objDiagnosis.m_strDIAGNOSISTYPE = "3";
                            l_objDiagnosis.m_strDIAGNOSIS = l_drvTemp[0].ToString();
                            l_objDiagnosis.m_strICD10 = l_drvTemp[1].ToString();
                            l_objDiagnosis.m_strSEQID = l_intRow.ToString();
                            l_objDiagnosis.m_strRESULT = ConvertStateIn(l_drvTemp[2].ToString(), 0);
                            l_objDiagnosis.m_strINPATIENTID = p_strInPatientID;
                            l_objDiagnosis.m_strINPATIENTDATE = p_strInPatientDate;
                            l_objDiagnosis.m_strLASTMODIFYDATE = p_strCurrentDateTime;//当前时间
                            //加载时间
                            if (m_bolIfHasSave)
                            {
                                l_objDiagnosis.m_strOPENDATE = this.m_objCollection.m_objMain.m_strOpenDate;
                            }
                            else
                            {
                                l_objDiagnosis.m_strOPENDATE = p_strCurrentDateTime;
                            }
                            l_objDiagnosis.m_strLASTMODIFYUSERID =
                                clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR; //取登陆人
                            l_lstReturn.Add(l_objDiagnosis);
                        }
                    }
                }

                //中医诊断数据保存至诊断表中
                if (m_dtbOtherDiagnosisz != null)
                {
                    l_intCount = m_dtbOtherDiagnosisz.Rows.Count;
                    if (l_intCount > 0)
                    {
                        for (l_intRow = 0; l_intRow < l_intCount; l_intRow++)
                        {
                            l_drvTemp = m_dtbOtherDiagnosisz.Rows[l_intRow];
                            l_objDiagnosis = new clsInHjalririaMainRecord_Diagnosis();
                            // TCM diagnoses go into the same returned list, marked by type "5".
                            l_objDiagnosis.m_strDIAGNOSISTYPE = "5";
                            l_objDiagnosis.m_strDIAGNOSIS = l_drvTemp[0].ToString();
                            l_objDiagnosis.m_strICD10 = l_drvTemp[1].ToString();
                            l_objDiagnosis.m_strSEQID = l_intRow.ToString();
                            l_objDiagnosis.m_strRESULT = ConvertStateIn(l_drvTemp[2].ToString(), 0);
                            l_objDiagnosis.m_strRegisterID = p_strRegisterID;
                            l_objDiagnosis.m_strINPATIENTID = p_strInPatientID;
                            l_objDiagnosis.m_strINPATIENTDATE = p_strInPatientDate;
                            l_objDiagnosis.m_strLASTMODIFYDATE = p_strCurrentDateTime;//当前时间
                            //加载时间
                            if (m_bolIfHasSave)
                            {
                                l_objDiagnosis.m_strOPENDATE = this.m_objCollection.m_objMain.m_strOpenDate;
                            }
                            else
                            {
                                l_objDiagnosis.m_strOPENDATE = p_strCurrentDateTime;
                            }

                            l_objDiagnosis.m_strLASTMODIFYUSERID =
                                clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR; //取登陆人
                            l_lstReturn.Add(l_objDiagnosis);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message + "\r\n" + ex.StackTrace);
            }
            return l_lstReturn.ToArray();
        }

        /// <summary>
        /// Builds one operation record per row of m_dtbOperationDetail. Returns null when the table
        /// has no rows.
        /// </summary>
        private clsInHjalririaMainRecord_Operation[] m_objGetOperationArr(string p_strRegisterID,
            string p_strInPatientID, string p_strInPatientDate, string p_strCurrentDateTime)
        {
            // When a grid cell is being edited, the active control is the editing box hosted
            // inside the DataGrid. Moving the current cell to the next row makes the grid commit
            // that pending edit into m_dtbOperationDetail before the rows are read below; without
            // this, the last typed value would be lost.
            if (this.ActiveControl.Parent == this.dtgOperation)
            {
                this.dtgOperation.CurrentCell =
                    new System.Windows.Forms.DataGridCell(this.dtgOperation.CurrentCell.RowNumber + 1, 0);
            }
            int intRows = m_dtbOperationDetail.Rows.Count;
            // An empty table gives null, not an empty array.
            if (intRows <= 0) return null;
            clsInHjalririaMainRecord_Operation[] objOperationArr = new clsInHjalririaMainRecord_Operation[intRows];
            try
            {
                for (int intRowID = 0; intRowID < intRows; intRowID++)
                {
                    // As with other diagnoses, skipped rows leave null elements at their index in
                    // the returned array.
                    if (m_dtbOperationDetail.Rows[intRowID].RowState == DataRowState.Deleted
                        || m_dtbOperationDetail.Rows[intRowID].RowState == DataRowState.Detached) continue;
                    objOperationArr[intRowID] = new clsInHjalririaMainRecord_Operation();
                    objOperationArr[intRowID].m_strRegisterID = p_strRegisterID;
                    objOperationArr[intRowID].m_strInPatientID = p_strInPatientID;
                    objOperationArr[intRowID].m_strInPatientDate = p_strInPatientDate;

                    //主键
                    if (m_bolIfHasSave)
                    {
                        objOperationArr[intRowID].m_strOpenDate = m_objCollection.m_objMain.m_strOpenDate;
                    }
                    else
                    {
                        objOperationArr[intRowID].m_strOpenDate = p_strCurrentDateTime;
                    }

                    objOperationArr[intRowID].m_strLastModifyDate = p_strCurrentDateTime;//Last modify date
                    objOperationArr[intRowID].m_strLastModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR; //Last Modifier ID
                    objOperationArr[intRowID].m_strDeActivedDate = "";
                    objOperationArr[intRowID].m_strDeActivedOperatorID = ""; //DisActived User ID
                    objOperationArr[intRowID].m_strStatus = "1";//"Active"

                    // SeqID follows the table index, so deleted rows leave gaps in the sequence.
                    objOperationArr[intRowID].m_strSeqID = intRowID.ToString();
                    // Columns 0 to 9 hold displayed values and names. Columns 10 to 14 hold the
                    // matching IDs, so the table's column order must not change.
                    objOperationArr[intRowID].m_strOperationID = m_dtbOperationDetail.Rows[intRowID][0].ToString();
                    // An operation row with no date gets the current time, formatted as
                    // "yyyy-MM-dd HH:mm".
                    if (m_dtbOperationDetail.Rows[intRowID][1].ToString() == "")
                    {
                        objOperationArr[intRowID].m_strOperationDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    }
                    else
                    {
                        objOperationArr[intRowID].m_strOperationDate = m_dtbOperationDetail.Rows[intRowID][1].ToString();
                    }
                    objOperationArr[intRowID].m_strOperationLevel = m_dtbOperationDetail.Rows[intRowID][2].ToString();
                    objOperationArr[intRowID].m_strOperationName = m_dtbOperationDetail.Rows[intRowID][3].ToString();
                    objOperationArr[intRowID].m_strOperatorName = m_dtbOperationDetail.Rows[intRowID][4].ToString();
                    objOperationArr[intRowID].m_strAssistant1Name = m_dtbOperationDetail.Rows[intRowID][5].ToString();
                    objOperationArr[intRowID].m_strAssistant2Name = m_dtbOperationDetail.Rows[intRowID][6].ToString();
                    objOperationArr[intRowID].m_strCutLevel = m_dtbOperationDetail.Rows[intRowID][7].ToString();
                    objOperationArr[intRowID].m_strAanaesthesiaModeName = m_dtbOperationDetail.Rows[intRowID][8].ToString();
                    objOperationArr[intRowID].m_strAnaesthetistName = m_dtbOperationDetail.Rows[intRowID][9].ToString();

                    objOperationArr[intRowID].m_strAanaesthesiaModeID = m_dtbOperationDetail.Rows[intRowID][10].ToString();
                    objOperationArr[intRowID].m_strOperator = m_dtbOperationDetail.Rows[intRowID][11].ToString();
                    objOperationArr[intRowID].m_strAssistant1 = m_dtbOperationDetail.Rows[intRowID][12].ToString();
                    objOperationArr[intRowID].m_strAssistant2 = m_dtbOperationDetail.Rows[intRowID][13].ToString();
                    objOperationArr[intRowID].m_strAnaesthetist = m_dtbOperationDetail.Rows[intRowID][14].ToString();
                }
            }
            catch (Exception ex)
            {
                // An exception is only shown. The array built so far is still returned.
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message + "\r\n" + ex.StackTrace);
            }
            
            return objOperationArr;
        }

        /// <summary>
        ///   得到化疗信息(化疗表格的一行一项; 列: 日期, 药品名称（剂量）, 疗程, CR, PR, SD, PD, NA)
        /// </summary>
        private clsInHjalririaMainRecord_Chemotherapy[] m_objGetChemotherapyArr(string p_strRegisterID,
            string p_strInPatientID, string p_strInPatientDate, string p_strCurrentDateTime)
        {
            List<clsInHjalririaMainRecord_Chemotherapy> l_lstReturn = new List<clsInHjalririaMainRecord_Chemotherapy>();
            if (m_dtbChemotherapy == null)
            {
                return l_lstReturn.ToArray();
            }
            for (int l_intRow = 0; l_intRow < m_dtbChemotherapy.Rows.Count; l_intRow++)
            {
                DataRow l_drvTemp = m_dtbChemotherapy.Rows[l_intRow];
                if (l_drvTemp.RowState == DataRowState.Deleted || l_drvTemp.RowState == DataRowState.Detached)
                {
                    continue;
                }
                clsInHjalririaMainRecord_Chemotherapy l_objChemotherapy = new clsInHjalririaMainRecord_Chemotherapy();
                l_objChemotherapy.m_strRegisterID = p_strRegisterID;
                l_objChemotherapy.m_strInPatientID = p_strInPatientID;
                l_objChemotherapy.m_strInPatientDate = p_strInPatientDate;
                l_objChemotherapy.m_strOpenDate = m_bolIfHasSave && m_objCollection != null && m_objCollection.m_objMain != null
                    ? m_objCollection.m_objMain.m_strOpenDate : p_strCurrentDateTime;
                l_objChemotherapy.m_strLastModifyDate = p_strCurrentDateTime;
                l_objChemotherapy.m_strLastModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;
                l_objChemotherapy.m_strSeqID = l_intRow.ToString();
                l_objChemotherapy.m_strChemotherapyDate = l_drvTemp[0].ToString();
                l_objChemotherapy.m_strMedicineName = l_drvTemp[1].ToString();
                l_objChemotherapy.m_strPeriod = l_drvTemp[2].ToString();
                l_objChemotherapy.m_strField_CR = s_strCheckValue(l_drvTemp[3]);
                l_objChemotherapy.m_strField_PR = s_strCheckValue(l_drvTemp[4]);
                l_objChemotherapy.m_strField_S = s_strCheckValue(l_drvTemp[5]);
                l_objChemotherapy.m_strField_P = s_strCheckValue(l_drvTemp[6]);
                l_objChemotherapy.m_strField_NA = s_strCheckValue(l_drvTemp[7]);
                l_lstReturn.Add(l_objChemotherapy);
            }
            return l_lstReturn.ToArray();
        }

        /// <summary>
        /// 勾选列的值: 勾选为 "1", 否则 "0"
        /// </summary>
        private static string s_strCheckValue(object p_objValue)
        {
            return (p_objValue is bool && (bool)p_objValue) ? "1" : "0";
        }
    }
}
