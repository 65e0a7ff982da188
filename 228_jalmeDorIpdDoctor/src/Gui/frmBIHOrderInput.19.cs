/*
 * Event handlers and helpers for the inpatient order-entry form: infectious disease reporting,
 * batch editing of order notes, departmental PACS request dialogs, insurance disease-category
 * declaration, and keeping the ctlPass grid aligned with m_dtvOrder. The alias path of
 * llblReport_Click can only match diagnoses against entries that m_mthGetInfectAliasInfo has
 * already put into InfectAliasArr. tlvBZ_Enter and button2_Click both read type_mode and the
 * category table stored in cboDZLB.Tag. Several handlers load assemblies by file name from the
 * application startup folder and call into them through dynamic, so those member names are
 * resolved only at run time.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

using jalmeDor.Ipd.ValueObject; //病人实体类命名空间
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Ipd.Doctor.Gui
{
    public partial class frmBIHOrderInput : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Appends one clsInfectAlias per returned row to InfectAliasArr, with both columns
        /// trimmed, and does not clear the list first. If the domain call returns zero or less, the
        /// list is left as it was.
        /// </summary>
        private void m_mthGetInfectAliasInfo()
        {
            System.Data.DataTable dtbReturn;

            // A positive result means the query succeeded, and only then is dtbReturn read.
            long lngRes = m_objDomain.m_lngGetInfectAliasInfo(out dtbReturn);

            if (lngRes > 0)
            {
                for (int StartRe = 0; StartRe < dtbReturn.Rows.Count; StartRe++)
                {
                    clsInfectAlias objTmp = new clsInfectAlias();
                    objTmp.InfectionID = dtbReturn.Rows[StartRe]["infectionid"].ToString().Trim();
                    objTmp.AliasName = dtbReturn.Rows[StartRe]["aliasname"].ToString().Trim();
                    InfectAliasArr.Add(objTmp);
                }
            }
        }

        /// <summary>
        /// Takes one of two paths. It either opens the infection record form from an external
        /// assembly, or saves the diagnosis, splits its text into single diagnoses, maps them to
        /// infection IDs through InfectAliasArr and sends those IDs to the EHR interface.
        /// </summary>
        private void llblReport_Click(object sender, EventArgs e)
        {

            // Only this hjalriria ID with parameter 0157 set to "1" uses the external infection
            // record form. All others take the alias-matching path below.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001117" && clsGlobalParameterSettingTool.s_strGetSysParameterValue("0157", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                //传染病上报（根据0157参数控制），不走数据字典
                if (m_ctlPatient.m_objPatient == null || string.IsNullOrEmpty(m_ctlPatient.m_objPatient.m_strRegisterID))
                {
                    // A patient with a non-empty registration ID is needed before the record form
                    // can be opened.
                    MessageBox.Show("请先选择病人", "示例平台", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    List<Opd.ValueObject.clsICD10_VO> icdList = new List<Opd.ValueObject.clsICD10_VO>();
                    int type = 0;
                    // The assembly is loaded from the startup folder on each click and the control
                    // is created by its full type name. It receives an empty ICD list, and the out
                    // value type is not read afterwards.
                    Assembly assTmpGZInfectionDiseases = System.Reflection.Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\Ehr.GZInfectionDiseases.Gui.dll");
                    dynamic dynAssTmpGZInfectionDiseases_Form = assTmpGZInfectionDiseases.CreateInstance("jalmeDor.Ehr.GZInfectionDiseases.Gui.clsCtl_InfectionRecord");
                    dynAssTmpGZInfectionDiseases_Form.m_showInfectionRecord("5", m_ctlPatient.m_objPatient.m_strRegisterID, m_ctlPatient.m_objPatient.m_strPatientID, icdList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out type);
                    dynAssTmpGZInfectionDiseases_Form = null;
                }         
            }
            else
            {
                //医师提交传染病报告
                long lngRes = m_ctlPatient.m_lngSaveDiagnose();
                // The diagnosis is saved before anything is reported, and a negative result ends
                // the handler with no further message.
                if (lngRes < 0) { return; }


                // Without a patient ID there is nothing to report against, so the handler returns
                // silently.
                if (m_ctlPatient.m_objPatient == null || string.IsNullOrEmpty(m_ctlPatient.m_objPatient.m_strPatientID))
                {
                    return;
                }

                string strDiagnose = m_ctlPatient.m_txtDiagnose.Text.Trim();
                // An empty diagnosis, or an alias list that was never loaded, leaves nothing to
                // match, and the handler returns without a message.
                if (strDiagnose == "" || InfectAliasArr.Count == 0) { return; }

                System.Collections.ArrayList DiagnoseArr = new System.Collections.ArrayList();
                // Text is split only when the marker "2、" appears after position 0. Each loop pass
                // cuts from the current marker to the next numbered one and stops when the next
                // number is not found.
                if (strDiagnose.IndexOf("2、") > 0)
                {
                    int FlagIndex = 2;
                    int StarSub = strDiagnose.IndexOf("1、");
                    int EndSub = strDiagnose.IndexOf(FlagIndex.ToString() + "、");
                    do
                    {
                        // Start plus the marker length skips the marker. For "1、肺结核2、高血压" the start is 0
                        // and the end is 5, so Substring(2, 3) gives "肺结核".
                        DiagnoseArr.Add(strDiagnose.Substring(StarSub + (FlagIndex - 1).ToString().Length + 1, EndSub - (StarSub + (FlagIndex - 1).ToString().Length + 1)));
                        FlagIndex = FlagIndex + 1;
                        StarSub = EndSub;
                        EndSub = strDiagnose.IndexOf(FlagIndex.ToString() + "、");
                    }
                    while (EndSub >= 0);
                    // The last item runs to the end of the text. For "1、肺结核2、高血压", StarSub is 5
                    // and FlagIndex is 3 after the loop, so Substring(7) gives "高血压".
                    DiagnoseArr.Add(strDiagnose.Substring(StarSub + (FlagIndex - 1).ToString().Length + 1));
                }
                else
                {
                    // Text without numbered markers is treated as one diagnosis.
                    DiagnoseArr.Add(strDiagnose);
                }
                System.Collections.ArrayList InfectIDArr = new System.Collections.ArrayList();
                // Each diagnosis is compared with every alias by exact trimmed equality, so one
                // diagnosis that matches several aliases adds several IDs, and the same ID can
                // appear more than once.
                for (int i = 0; i <= DiagnoseArr.Count-1; i++)
                {
                    for (int j = 0; j <= InfectAliasArr.Count - 1; j++)
                    {
                        clsInfectAlias objTmp = InfectAliasArr[j] as clsInfectAlias;
                        if (objTmp.AliasName.Trim() == DiagnoseArr[i].ToString().Trim())
                        {
                            InfectIDArr.Add(objTmp.InfectionID);
                        }
                    }
                }

                string argStrIsTbDataSourceLjzmz = "";
                // When no diagnosis matches an alias, nothing is reported and no message is shown.
                if (InfectIDArr.Count > 0)
                {
                    string[] arrInfectID = new string[InfectIDArr.Count];
                    for (int a = 0; a <= InfectIDArr.Count - 1; a++)
                    {
                        arrInfectID[a] = InfectIDArr[a].ToString();
                    }
                    // The data-source flag is "1" only for hsLhspc and is an empty string for
                    // every other hjalriria.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.hsLhspc)
                    {
                        argStrIsTbDataSourceLjzmz = "1";
                    }

                    Assembly assTmp = System.Reflection.Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\Ehr.Interface.dll");
                    dynamic dyn = assTmp.CreateInstance("jalmeDor.Ehr.Interface.clsEHRInterface");
                    // For hsLhspc the call also passes the department and the data-source flag.
                    // Other hjalririas use the two-argument form.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.hsLhspc)
                    {
                        dyn.m_intReportDisease(m_ctlPatient.m_objPatient.m_strPatientID, m_ctlPatient.m_objPatient.m_strDeptID, m_ctlPatient.m_objPatient.m_strDeptName, arrInfectID, "", "", argStrIsTbDataSourceLjzmz);
                    }
                    else
                    {
                        dyn.m_intReportDisease(m_ctlPatient.m_objPatient.m_strPatientID, arrInfectID);
                    }
                    
                    dyn = null;
                }
            }
        }

        /// <summary>
        /// The dialog is prefilled with the note of the first entry in SelectedRows. On OK, the
        /// trimmed new text is written to every selected order in a single update call.
        /// </summary>
        private void m_MenuOrderDec_Click(object sender, EventArgs e)
        {
            //批量修改医嘱说明

            //判断是否选中医嘱
            if (m_dtvOrder.SelectedRows.Count <= 0)
            {
                MessageBox.Show("请先选择医嘱!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //先获取第一条医嘱的医嘱说明
            clsBIHOrder objBihOrder = (clsBIHOrder)m_dtvOrder.SelectedRows[0].Tag;
            string strOrderID = objBihOrder.m_strOrderID;
            string strOrderDec = string.Empty;
            long lngRes = -1;
            // lngRes is reused later for the update result.
            lngRes = m_objDomain.m_lngGetOrderDec(strOrderID, out strOrderDec);

            //弹出批量修改医嘱说明窗体
            frmOrderDecCp frmOrderDec = new frmOrderDecCp();
            frmOrderDec.rtbOrderDec.Text = strOrderDec;
            if (frmOrderDec.ShowDialog() == DialogResult.OK)
            {
                string strNewOrderDec = frmOrderDec.rtbOrderDec.Text.Trim();
                int iSelectCount = m_dtvOrder.SelectedRows.Count;
                string[] strOrderIDArr = new string[iSelectCount];
                for (int i = 0; i < iSelectCount; i++)
                {
                    clsBIHOrder ObjOrder = (clsBIHOrder)m_dtvOrder.SelectedRows[i].Tag;
                    strOrderIDArr[i] = ObjOrder.m_strOrderID;
                }
                lngRes = m_objDomain.m_lngUpdateOrderDec(strOrderIDArr, strNewOrderDec);
                // Only success is reported. A failed update, or a cancelled dialog, shows no
                // message.
                if (lngRes > 0)
                {
                    MessageBox.Show("批量修改医嘱说明成功!", "系统提示！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void m_cmdClinical_Click(object sender, System.EventArgs e)
        {
            // Does nothing unless m_blnUseLCLJ is set.
            if (this.m_blnUseLCLJ)
            {
                Ums.Interface.clsClinicalPath frmLCLJ = new Ums.Interface.clsClinicalPath();
            }
        }

        private void m_mnuGTPacsApply_Click(object sender, EventArgs e)
        {
            // Needs a loaded patient, because the dialog is built from the patient's card ID.
            if (m_ctlPatient.m_objPatient == null)
            {
                return;
            }
            //科室Pacs申请
            Assembly assTmp = System.Reflection.Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\Mt.Ris.Gui.dll");
            // Creates the form with case-insensitive type lookup and passes the card ID as its
            // single constructor argument. m_intType 1 is set before the modal ShowDialog call.
            dynamic dyn = assTmp.CreateInstance("jalmeDor.Mt.Ris.Gui.frmGTPACSApply", true, System.Reflection.BindingFlags.CreateInstance, null, new object[] { m_ctlPatient.m_objPatient.m_strPATIENTCARDID_CHR }, null, null);
            dyn.m_intType = 1;  // 科室pacs申请
            dyn.ShowDialog();
        }

        private void m_mnuNKJPacsApply_Click(object sender, EventArgs e)
        {
            if (m_ctlPatient.m_objPatient == null)
            {
                return;
            }
            //科室PET-CT申请
            Assembly assTmp = System.Reflection.Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\Mt.Ris.Gui.dll");
            // Same dialog as the departmental PACS request, differing only in m_intType being 2.
            dynamic dyn = assTmp.CreateInstance("jalmeDor.Mt.Ris.Gui.frmGTPACSApply", true, System.Reflection.BindingFlags.CreateInstance, null, new object[] { m_ctlPatient.m_objPatient.m_strPATIENTCARDID_CHR }, null, null);
            dyn.m_intType = 2;  // 科室pacs申请
            dyn.ShowDialog();
        }

        /// <summary>
        /// When the label loses focus, m_blnInLCLJ is set from whether f2 currently holds a
        /// non-empty clinical path ID.
        /// </summary>
        private void lblCp_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(f2.m_strCpId))
            {
                m_blnInLCLJ = false;
            }
            else
            {
                m_blnInLCLJ = true;
            }
        }

        /// <summary>
        /// When type_mode is -1 nothing happens. Otherwise the category rows for the current mode
        /// are taken from cboDZLB.Tag. Their typeid_chr is chosen where typename_vchr equals the
        /// combo text, with the last match winning and an empty code when nothing matches. The
        /// diseases for that mode and code are then bound to tlvBZ.
        /// </summary>
        private void tlvBZ_Enter(object sender, EventArgs e)
        {
            if (type_mode != -1)
            {
                string strBihCode = "";
                DataTable dt2 = null;
                dt2 = (DataTable)cboDZLB.Tag;
                DataView dv2 = new DataView(dt2);
                // The mode is compared as a quoted string literal in the row filter.
                dv2.RowFilter = "type_mode = '" + type_mode.ToString() + "'";
                dt2 = dv2.ToTable();
                if (dt2 != null && dt2.Rows.Count > 0)
                {
                    for (int i = 0; i < dt2.Rows.Count; i++)
                    {
                        if ((dt2.Rows[i]["typename_vchr"].ToString() == cboDZLB.Text.ToString().Trim()))
                        {
                            strBihCode = dt2.Rows[i]["typeid_chr"].ToString();
                        }
                    }
                }

                DataTable dt = null;
                clsDclBihLeaHos obj = new clsDclBihLeaHos();
                long lngRes = obj.m_lngGetDiseaseByType(type_mode, strBihCode, out dt);
                if (lngRes > 0 && dt != null)
                {
                    // A computed column shows "基本医疗费" when limitmoneytype_int is 1 and "总费用"
                    // otherwise. ToTable then copies the computed values into the new table.
                    dt.Columns.Add("limitmoneytype_str");
                    dt.Columns["limitmoneytype_str"].Expression = "iif(limitmoneytype_int=1,'基本医疗费','总费用')";

                    DataView dv = new DataView(dt);
                    // Rows with status_int equal to 1 are left out of the list.
                    dv.RowFilter = "status_int <> 1";
                    DataTable dt3 = dv.ToTable();
                    dt = dt3;
                    tlvBZ.DataSource = dt;
                }
            }
        }

        /// <summary>
        /// Reads the patient's existing declaration first. A non-empty value in column 4 locks the
        /// button as already reviewed. Otherwise a category and a disease must both be selected
        /// before the old declaration is replaced with the new one.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string strBihCode = "";
            string strBihName = string.Empty;
            int type_int = -1;
            string read_flg = "";//已阅标识
            DataTable dtReg = null;
            if (m_ctlPatient.m_objPatient == null)
            {
                return;
            }
            clsDclBihLeaHos obj1 = new clsDclBihLeaHos();
            obj1.m_lngGetDiseaseReg(m_ctlPatient.m_objPatient.m_strRegisterID, out dtReg);
            if (dtReg != null && dtReg.Rows.Count > 0)
            {
                // Columns are read by position, and only the first returned row is used.
                strBihCode = dtReg.Rows[0][0].ToString().Trim();
                strBihName = dtReg.Rows[0][1].ToString().Trim();
                int.TryParse(dtReg.Rows[0][2].ToString().Trim(), out type_int);
                read_flg = dtReg.Rows[0][4].ToString().Trim();
            }

            if (read_flg != "")
            {
                this.button2.Text = "已审核";
                this.button2.Enabled = false;
                MessageBox.Show("病人申报的病种已经被医保科审核，无法再次申报！");
            }
            else
            {
                this.button2.Text = "申报";
                this.button2.Enabled = true;
                if (type_mode != -1)
                {
                    if (cboDZLB.SelectedIndex != -1)
                    {
                        string strBihCode1 = "";
                        DataTable dt2 = null;
                        dt2 = (DataTable)cboDZLB.Tag;
                        DataView dv2 = new DataView(dt2);
                        dv2.RowFilter = "type_mode = '" + type_mode.ToString() + "'";
                        dt2 = dv2.ToTable();
                        if (dt2 != null && dt2.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt2.Rows.Count; i++)
                            {
                                string ltype_int = dt2.Rows[i]["type_int"].ToString();
                                string lrealname_vchr = dt2.Rows[i]["realname_vchr"].ToString();
                                // Here a row matches when type_int followed by realname_vchr
                                // equals the combo text, unlike tlvBZ_Enter, which matches on
                                // typename_vchr.
                                if (((dt2.Rows[i]["type_int"].ToString() + dt2.Rows[i]["realname_vchr"].ToString()) == cboDZLB.Text.ToString().Trim()))
                                {
                                    strBihCode1 = dt2.Rows[i]["typeid_chr"].ToString();
                                }
                            }
                        }

                        // The first character of the combo text becomes the type number.
                        // Convert.ToInt32 throws a FormatException if that character is not a
                        // digit.
                        string temp = cboDZLB.Text.Trim().Substring(0, 1);

                        clsDclBihLeaHos obj = new clsDclBihLeaHos();
                        // Checked before anything is deleted, so a missing selection leaves the
                        // earlier declaration untouched.
                        if (tlvBZ.SelectedValue == null || tlvBZ.SelectedValue.ToString() == "" || tlvBZ.Text.Trim() == "")
                        {
                            MessageBox.Show("请选择申报的医保病种!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        // The earlier declaration is deleted before the new one is saved, so a
                        // failed save leaves the registration with no declaration.
                        obj.m_lngDclDeleteDisease(m_ctlPatient.m_objPatient.m_strRegisterID);
                        long lngRes = obj.m_lngSaveDisease(Convert.ToInt32(temp), m_ctlPatient.m_objPatient.m_strRegisterID, tlvBZ.SelectedValue, tlvBZ.Text.Trim(), strBihCode1, type_mode);

                        if (lngRes > 0)
                        {
                            MessageBox.Show("申报医保病种完成!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show("申报医保病种失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ctlPass follows the order grid only while PASS is enabled and both grids have the same
        /// non-zero row count. The row-for-row pairing depends on that equality.
        /// </summary>
        private void m_dtvOrder_Scroll(object sender, ScrollEventArgs e)
        {
            if (m_blnUsePASS_SCMK)
            {
                if (m_dtvOrder.Rows.Count > 0 && m_dtvOrder.Rows.Count == ctlPass.Rows.Count)
                {
                    ctlPass.HorizontalScrollingOffset = e.NewValue;
                    ctlPass.FirstDisplayedScrollingRowIndex = m_dtvOrder.FirstDisplayedScrollingRowIndex;
                }
            }
        }

        private void ctlPass_DoubleClick(object sender, System.EventArgs e)
        {
            //PASS合理用药
            Ums.Interface.clsPASSCheckMedInfo passmedgjinfo = null;//合理用药病人信息
            if (ctlPass.SelectedRows.Count > 0)
            {
                // Each ctlPass row carries its clsPASSCheckMedInfo in Tag, and a row with a null
                // Tag is skipped.
                passmedgjinfo = (Ums.Interface.clsPASSCheckMedInfo)ctlPass.SelectedRows[0].Tag;
                if (passmedgjinfo != null)
                {
                    Ums.Interface.clsDifPass_SCMK.m_mthPASSMedWarningInfo(passmedgjinfo);
                }
            }
        }

        private void ctlPass_Leave(object sender, EventArgs e)
        {
            // Clearing the selection on leave means a later double-click needs a fresh selection.
            ctlPass.ClearSelection();
        }

        private void m_dtvOrder_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            if (m_blnUsePASS_SCMK)
            {
                if (m_dtvOrder.Rows.Count > 0 && m_dtvOrder.Rows.Count == ctlPass.Rows.Count)
                {
                    // Heights are copied by row index, which relies on the equal row counts
                    // checked above.
                    ctlPass.Rows[e.Row.Index].Height = e.Row.Height;
                }
            }
        }

        private void pnSel_Paint(object sender, PaintEventArgs e)
        {
        
        }

        private void cboDZLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A category change clears the typed text in the disease list, so stale text is not
            // taken as the new selection.
            tlvBZ.SelectedText = "";
        }

        private void m_MenuInstructions_Click(object sender, EventArgs e)
        {
            // Only acts when m_blnHisInfoPost is set and an order is selected. It passes the
            // charge item ID of the first entry in SelectedRows.
            if (m_blnHisInfoPost)
            {
                if (m_dtvOrder.SelectedRows.Count > 0)
                {
                    clsBIHOrder Order = (clsBIHOrder)m_dtvOrder.SelectedRows[0].Tag;
                    Ums.Interface.clsHisInfoPost.runGetPrescription(Order.m_strCHARGEITEMID_CHR);
                }
            }
        }

    }
}
