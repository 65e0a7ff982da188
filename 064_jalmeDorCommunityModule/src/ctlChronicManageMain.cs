/*
 * Lets a user pick a resident, see their details, and view or edit that resident's chronic disease
 * monitoring and annual SOAP entries. Resident details come either from M_objCurrentInhabitant or
 * from a clsChrInBasInfo and are copied into text boxes, with the name coloured by archive status.
 * Pick-list controls get their columns from m_mthInitTxtListView and their rows from the
 * *_GetListDataSource methods. Most of those methods filter the controller's shared table
 * m_dtDictSet through its DefaultView, so each call replaces the filter the last one set. Record
 * editing runs as set, check, get: Set methods load a VO into the controls, m_blnCheck methods
 * show a message and return true when input is missing, and Get methods write the controls back
 * into a VO passed by ref.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystem;
using jalmeDor.Ehr.Control;

namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicManageMain : ctlCSBaseControl, IWorkItem
    {
        #region 方法
        /// <summary>
        /// 设置个人信息
        /// </summary>
        private void m_mthSetInhabitantInfo()
        {
            // Fills the header boxes from M_objCurrentInhabitant and then rebuilds
            // m_objController.m_objCurrentIn from the same source, so the controller's copy
            // matches what is on screen.
            m_txtInhabitantID.Text = M_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            m_txtInhabitantName.Text = M_objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
            m_txtInhabitantName.Text = M_objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
            // Archive status is compared as a string here: "1" to "4" each get a colour, and any
            // other value, null included, falls back to black.
            if (M_objCurrentInhabitant.m_strARCHIVESSTATUS_INT == "1")
                m_txtInhabitantName.ForeColor = System.Drawing.Color.Red;
            else if (M_objCurrentInhabitant.m_strARCHIVESSTATUS_INT == "2")
                m_txtInhabitantName.ForeColor = System.Drawing.Color.HotPink;
            else if (M_objCurrentInhabitant.m_strARCHIVESSTATUS_INT == "3")
                m_txtInhabitantName.ForeColor = System.Drawing.Color.Purple;
            else if (M_objCurrentInhabitant.m_strARCHIVESSTATUS_INT == "4")
                m_txtInhabitantName.ForeColor = System.Drawing.Color.Green;
            else
                m_txtInhabitantName.ForeColor = System.Drawing.Color.Black;
            m_txtInhabitantSex.Text = M_objCurrentInhabitant.m_strSEX_VCHR;
            // The birth date is formatted with Chinese year, month and day suffixes, the same
            // format m_mthSetHBBaseInfo expects in m_strBirthday.
            m_txtBirthDay.Text = M_objCurrentInhabitant.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
            m_txtPhone.Text = M_objCurrentInhabitant.m_strPHONENUMBER_VCHR;
            m_txtHomeAddress.Text = M_objCurrentInhabitant.m_strHOMEADDRESS_VCHR;

            m_txtZLKH.Text = M_objCurrentInhabitant.m_strPATIENTCARDID_CHR;
            m_txtSFZH.Text = M_objCurrentInhabitant.m_strIDCARD_VCHR;
            m_txtWHCD.Text = M_objCurrentInhabitant.m_strCULTURE_VCHR;
            m_txtZY.Text = M_objCurrentInhabitant.m_strCAREER_VCHR;

            // A new object replaces any earlier one on the controller. Only the fields set below
            // are copied, so family code, patient ID and archive status keep their default values.
            m_objController.m_objCurrentIn = new clsChrInBasInfo();
            m_objController.m_objCurrentIn.m_strInhabitantID = M_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            m_objController.m_objCurrentIn.m_strInhabitantName = M_objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
            m_objController.m_objCurrentIn.m_strSex = M_objCurrentInhabitant.m_strSEX_VCHR;
            m_objController.m_objCurrentIn.m_strPhoneNum = M_objCurrentInhabitant.m_strPHONENUMBER_VCHR;

            m_objController.m_objCurrentIn.m_strPatientCard = M_objCurrentInhabitant.m_strPATIENTCARDID_CHR;
            m_objController.m_objCurrentIn.m_strOccupation = M_objCurrentInhabitant.m_strCAREER_VCHR;
            m_objController.m_objCurrentIn.m_strIDCard = M_objCurrentInhabitant.m_strIDCARD_VCHR;
            m_objController.m_objCurrentIn.m_strCulture = M_objCurrentInhabitant.m_strCULTURE_VCHR;

            // The birthday is stored as already formatted text, not as a DateTime.
            m_objController.m_objCurrentIn.m_strBirthday = M_objCurrentInhabitant.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
            m_objController.m_objCurrentIn.m_strAddress = M_objCurrentInhabitant.m_strHOMEADDRESS_VCHR;
        }

        /// <summary>
        /// 验证数字类型输入
        /// </summary>
        private void m_mthInitControls()
        {
            // Hands the first group of combo boxes to m_mthSetSignlessNumber and the second group
            // to m_mthSetSignlessFloat. A control added to the form needs to join the right group
            // here to get the same input handling.
            clsCtl_Public p_objPublic = new clsCtl_Public();
            //验证数字类型
            p_objPublic.m_mthSetSignlessNumber(new Control[] 
                                          { m_cboGXYVisitSHFSZDRXYL,  
                                            m_cboGXYVisitSHFSZDYDZ,
                                            m_cboGXYVisitSHFSZDYDFZ,
											
											m_cboTNBVisitSHZDFSRXYL,
											m_cboTNBVisitSHZDFSYDZ,
											m_cboTNBVisitSHZDFSYDFZ
											
                                          });
            //验证实数类型
            p_objPublic.m_mthSetSignlessFloat(new Control[] {
                                            m_cboGXYVisitTZXYG,
                                            m_cboGXYVisitTZXYD,
                                            m_cboGXYVisitTZTZ,
                                            m_cboGXYVisitTZTZZS,
                                            m_cboGXYVisitTZXL,
											m_cboGXYVisitSHFSZDRYJL,
											m_cboGXYVisitSHFSZDSYQK,
											
											m_cboTNBVisitTZXYG,
											m_cboTNBVisitTZXYD,
											m_cboTNBVisitTZTZ,
											m_cboTNBVisitTZTZZS,
											m_cboTNBVisitSHZDFSRYJL,
											m_cboTNBVisitSHZDFSZS,
											m_cboTNBVisitFZJCKFXTZ,
											m_cboTNBVisitFZJCQTJCTHXHDB
                                           });
        }

        /// <summary>
        /// Sets the columns of each pick-list control. Each clsColumns_VO gives a header, the
        /// source column name, the alignment and a width in pixels.
        /// </summary>
        internal void m_mthInitTxtListView()
        {
            // The chronic list shows the dictionary code and name columns, which match the rows
            // m_txtListChronic_GetListDataSource returns.
            clsColumns_VO[] p_objClass = new clsColumns_VO[] 
            {
                new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left, 60),
                new clsColumns_VO("类型", "dictname_vchr", HorizontalAlignment.Left, 200)                                                       
            };
            m_txtListChronic.m_mthInitListView(p_objClass);

            p_objClass = new clsColumns_VO[] 
            {
                new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left, 60),
                new clsColumns_VO("问题名称", "dictname_vchr", HorizontalAlignment.Left, 222)                                                           
            };
            m_txtListMainQues.m_mthInitListView(p_objClass);

            // Duty doctor columns read empno_chr, lastname_vchr and pycode_chr, so m_dtEmployee
            // must contain those columns.
            p_objClass = new clsColumns_VO[] 
            {
                new clsColumns_VO("工号", "empno_chr", HorizontalAlignment.Left, 60),
                new clsColumns_VO("姓名", "lastname_vchr", HorizontalAlignment.Left, 130),
                new clsColumns_VO("拼音码", "pycode_chr", HorizontalAlignment.Left, 50)                                                      
            };
            m_txtListDutyDoctor.m_mthInitListView(p_objClass);

            // This one array is passed to every doctor and entry person list below, so they all
            // show the same two columns.
            p_objClass = new clsColumns_VO[] 
            {
                new clsColumns_VO("工号", "empno_chr", HorizontalAlignment.Left, 100),
                new clsColumns_VO("医生姓名", "lastname_vchr", HorizontalAlignment.Left, 120)                                                 
            };
            // Each pair of lists is set up only while its tab page is still in m_tabHypertension,
            // so pages that are absent are skipped.
            if (m_tabHypertension.TabPages.Contains(m_tbpGXYVisitRecord))
            {
                m_txtListDocName.m_mthInitListView(p_objClass);
                m_txtListEntryPersonGXYSF.m_mthInitListView(p_objClass);
            }
            //高血压131
            if (m_tabHypertension.TabPages.Contains(m_tbpGXYVisitRecord_GB))
            {
                m_txtListGXYVisitSFYSQM.m_mthInitListView(p_objClass);
                m_txtListGXYVisitLRR.m_mthInitListView(p_objClass);
            }
            if (m_tabHypertension.TabPages.Contains(m_tbpTNBVisitRecord_GB))
            {
                m_txtListTNBVisitSFYSQM.m_mthInitListView(p_objClass);
                m_txtListTNBVisitLRR.m_mthInitListView(p_objClass);
            }
            if (m_tabHypertension.TabPages.Contains(m_tbpTNBVisitRecord))
            {
                m_txtTNBRecord.m_mthInitListView(p_objClass);
                m_txtListEntryPersonTNBSF.m_mthInitListView(p_objClass);
            }
            if (m_tabHypertension.TabPages.Contains(m_tbpGXBVisitRecord))
            {
                m_txtGXBRecord.m_mthInitListView(p_objClass);
                m_txtListEntryPersonGXBSF.m_mthInitListView(p_objClass);
            }
            if (m_tabHypertension.TabPages.Contains(m_tbpZLVisitRecord))
            {
                m_txtZLRecord.m_mthInitListView(p_objClass);
                m_txtListEntryPersonZLSF.m_mthInitListView(p_objClass);
            }
            if (m_tabHypertension.TabPages.Contains(m_tbpNCZVisitRecord))
            {
                m_txtNCZRecord.m_mthInitListView(p_objClass);
                m_txtListEntryPersonNCZSF.m_mthInitListView(p_objClass);
            }
        }
        #endregion

        #region EventHandler

        /// <summary>
        /// Double-clicking the resident ID opens the resident search dialog; only a
        /// DialogResult.Yes result with a selected resident that has a code changes the current
        /// resident.
        /// </summary>
        private void m_txtInhabitantID_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            frmInhabitantQuery p = new frmInhabitantQuery();
            if(p.ShowDialog() ==  DialogResult.Yes)
            {
                clsChrInBasInfo l_HBInBasInfo = new clsChrInBasInfo();
                // A missing selection or an empty resident code leaves the current resident as it
                // was.
                if (p.objSelectInhabitantVO == null || string.IsNullOrEmpty(p.objSelectInhabitantVO.m_strINHABITANTCODE_CHR))
                    return;
                else
                {
                    l_HBInBasInfo.m_strInhabitantID = p.objSelectInhabitantVO.m_strINHABITANTCODE_CHR;
                    l_HBInBasInfo.m_strInhabitantName = p.objSelectInhabitantVO.m_strINHABITANTNAME_VCHR;
                    l_HBInBasInfo.m_strAddress = p.objSelectInhabitantVO.m_strHOMEADDRESS_VCHR;
                    l_HBInBasInfo.m_strBirthday = p.objSelectInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
                    l_HBInBasInfo.m_strFamilyCode = p.objSelectInhabitantVO.m_strFAMILYCODE_CHR;
                    l_HBInBasInfo.m_strSex = p.objSelectInhabitantVO.m_strSEX_VCHR;
                    l_HBInBasInfo.m_strPhoneNum = p.objSelectInhabitantVO.m_strPHONENUMBER_VCHR;
                    l_HBInBasInfo.m_strPatientId = p.objSelectInhabitantVO.m_strPATIENTID_CHR;
                    l_HBInBasInfo.m_strPatientCard = p.objSelectInhabitantVO.m_strPATIENTCARDID_CHR;
                    l_HBInBasInfo.m_strIDCard = p.objSelectInhabitantVO.m_strIDCARD_VCHR;
                    l_HBInBasInfo.m_strCulture = p.objSelectInhabitantVO.m_strCULTURE_VCHR;
                    l_HBInBasInfo.m_strOccupation = p.objSelectInhabitantVO.m_strCAREER_VCHR;
                    // Convert.ToInt32 turns a null status into 0, which shows as black, and throws
                    // FormatException on text that is not a number.
                    l_HBInBasInfo.m_intArchivesStatus = Convert.ToInt32(p.objSelectInhabitantVO.m_strARCHIVESSTATUS_INT);

                    // Both the raw inhabitant VO and the converted member info are stored before
                    // Activate is called.
                    m_objCurrentInhabitant = p.objSelectInhabitantVO;
                    M_objCurrentMember = l_HBInBasInfo;
                    Activate();
                }
            }
            p.Dispose();
        }

        /// <summary>
        /// Returns the first page whose caption (Text) equals the given string, not its Name, or
        /// null when none matches.
        /// </summary>
        internal TabPage m_tabCheckHasTabPage(TabControl p_tabCtl, string p_strTabPageName)
        {
            foreach (TabPage l_tab in p_tabCtl.TabPages)
            {
                if (l_tab.Text == p_strTabPageName)
                {
                    return l_tab;
                }
            }
            return null;
        }

        /// <summary>
        /// Same caption match as m_tabCheckHasTabPage, but reports only whether a page was found.
        /// </summary>
        internal bool m_blnCheckHasTabPage(TabControl p_tabCtl, string p_strTabPageName)
        {
            foreach (TabPage l_tab in p_tabCtl.TabPages)
            {
                if (l_tab.Text == p_strTabPageName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Shows an already converted resident; a null argument leaves the header unchanged.
        /// </summary>
        internal void m_mthSetHBBaseInfo(clsChrInBasInfo p_objBaseInfo)
        {
            if (p_objBaseInfo == null)
                return;
            m_txtInhabitantID.Text = p_objBaseInfo.m_strInhabitantID;
            m_txtInhabitantName.Text = p_objBaseInfo.m_strInhabitantName;
            //根据档案状态改变字体颜色
            if (p_objBaseInfo.m_intArchivesStatus == 1)
                m_txtInhabitantName.ForeColor = System.Drawing.Color.Red;
            else if (p_objBaseInfo.m_intArchivesStatus == 2)
                m_txtInhabitantName.ForeColor = System.Drawing.Color.HotPink;
            else if (p_objBaseInfo.m_intArchivesStatus == 3)
                m_txtInhabitantName.ForeColor = System.Drawing.Color.Purple;
            else if (p_objBaseInfo.m_intArchivesStatus == 4)
                m_txtInhabitantName.ForeColor = System.Drawing.Color.Green;
            else
                m_txtInhabitantName.ForeColor = System.Drawing.Color.Black;

            m_txtInhabitantSex.Text = p_objBaseInfo.m_strSex;
            m_txtBirthDay.Text = p_objBaseInfo.m_strBirthday;
            m_txtPhone.Text = p_objBaseInfo.m_strPhoneNum;
            m_txtHomeAddress.Text = p_objBaseInfo.m_strAddress;

            m_txtZLKH.Text = p_objBaseInfo.m_strPatientCard;
            m_txtSFZH.Text = p_objBaseInfo.m_strIDCard;
            m_txtWHCD.Text = p_objBaseInfo.m_strCulture;
            m_txtZY.Text = p_objBaseInfo.m_strOccupation;
            // The global patient is updated only when a patient card number exists. The patient ID
            // is copied along with it even if it is empty.
            if (!string.IsNullOrEmpty(p_objBaseInfo.m_strPatientCard))
            {
                this.m_ObjGlobalPatient.m_strPatientID = p_objBaseInfo.m_strPatientId;
                this.m_ObjGlobalPatient.m_strPatientCardNO = p_objBaseInfo.m_strPatientCard;
            }
        }
        #endregion

        #region 慢病监控

        /// <summary>
        /// 慢病类型列表的数据源
        /// </summary>
        private DataTable m_txtListChronic_GetListDataSource()
        {
            // Returns the chronic disease list, shaped by intViewTpye, from dictionary kind 113.
            if (m_objController.m_dtDictSet == null)
                return null;

            // Setting RowFilter on the shared DefaultView also affects any later use of that view
            // until another method resets it. ToTable copies the matching rows into a new table,
            // so later changes below do not touch m_dtDictSet.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 113";
            DataTable dtChronic = m_objController.m_dtDictSet.DefaultView.ToTable();

            if (intViewTpye == 0)
            {
                //去掉高血压和糖尿病
                bool blnRemoved = false;
                // The loop runs backwards so deleting a row does not shift the indexes still to be
                // visited; in mode 0 this removes every row named 高血压 or 糖尿病.
                for (int i = dtChronic.Rows.Count - 1; i >= 0; i--)
                {
                    string strName = dtChronic.Rows[i]["dictname_vchr"].ToString().Trim();
                    if (strName == "高血压" || strName == "糖尿病")
                    {
                        dtChronic.Rows[i].Delete();
                        blnRemoved = true;
                    }
                }
                // AcceptChanges runs only when something was deleted, to finalise those deletions
                // in the returned table.
                if (blnRemoved)
                    dtChronic.AcceptChanges();
            }
            else if (intViewTpye == 1 || intViewTpye == 2)
            {
                //只保留对应的慢病
                string strWanted = intViewTpye == 1 ? "高血压" : "糖尿病";
                // In modes 1 and 2 the result holds only the first row with the wanted name: Clone
                // copies the schema and ImportRow copies that row. If no row matches, the loop
                // ends and the full table is returned.
                foreach (DataRow dr in dtChronic.Rows)
                {
                    if (dr["dictname_vchr"].ToString().Trim() == strWanted)
                    {
                        DataTable dtSingle = dtChronic.Clone();
                        dtSingle.ImportRow(dr);
                        return dtSingle;
                    }
                }
            }
            // Mode 0 after removal, a mode 1 or 2 with no match, and any other intViewTpye value
            // all return this table.
            return dtChronic;
        }

        /// <summary>
        /// On the first call the type list has no list view yet, so only its columns are set up and
        /// no rows are loaded. On later calls it reloads the subtypes for the chronic now selected.
        /// </summary>
        private void m_txtListChronic_ItemSelectedOK(Object s, EventArgs e)
        {
            if (m_txtChronicType.m_listView == null)
            {
                clsColumns_VO[] p_objClassTxt = new clsColumns_VO[] 
                {
                    new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left, 60),
                    new clsColumns_VO("类型", "dictname_vchr", HorizontalAlignment.Left, 200)                                                       
                };
                m_txtChronicType.m_mthInitListView(p_objClassTxt);
            }
            else
            {
                m_txtChronicType.m_dtbDataSourse = m_txtChronicType_GetListDataSource();
                m_txtChronicType.m_mthFillData();
            }
        }

        private DataTable m_txtChronicType_GetListDataSource()
        {
            // The selected chronic's Value is used as the dictkind_chr of its subtypes. For
            // example, Value "7" filters rows of dictionary kind 7. An empty selection returns
            // null.
            if (string.IsNullOrEmpty(m_txtListChronic.Value))
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = " + m_txtListChronic.Value;
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        private DataTable m_txtCurrentStatus_GetListDataSource()
        {
            // The next three sources differ only in the dictionary kind: 114, 115 and 116. Each
            // one resets the shared RowFilter.
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 114";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        private DataTable m_txtCorrelationIllness_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 115";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        private DataTable m_txtSyndrome_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 116";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        private DataTable m_txtMedication_GetListDataSource()
        {
            // The four sources below return the controller's own table instance, not a copy, so
            // changes made through the list reach the controller.
            if (m_objController.m_dtMedicine == null)
                return null;
            return m_objController.m_dtMedicine;
        }

        private DataTable m_txtdgvCorrelationIllness_GetListDataSource()
        {
            if (m_objController.m_dtMainICD == null)
                return null;
            return m_objController.m_dtMainICD;
        }

        private DataTable m_txtListMainQues_GetListDataSource()
        {
            if (m_objController.m_dtMainProblem == null)
                return null;
            return m_objController.m_dtMainProblem;
        }

        private DataTable m_txtListDutyDoctor_GetListDataSource()
        {
            if (m_objController.m_dtEmployee == null)
                return null;
            return m_objController.m_dtEmployee;
        }

        /// <summary>
        /// 设置疾病的编码和名称
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthSetChronicInfo(clsChroniceMain_VO p_objRecord)
        {
            // The loaded record is kept in Tag, and the clear method sets Tag back to null.
            m_txtListChronic.Tag = p_objRecord;
            m_txtListChronic.Value = p_objRecord.m_lngChroniceId_int.ToString();
            m_txtListChronic.Text = m_objController.m_strReturnDictName(p_objRecord.m_lngChroniceId_int);
            // Called with null arguments to refresh the subtype list for this chronic before its
            // type text is set.
            m_txtListChronic_ItemSelectedOK(null, null);

            m_txtChronicType.Text = p_objRecord.m_strChroniceminType_CHR;
            m_dtpStartTime.Text = p_objRecord.m_strSTARTDATE_DAT;
            // Text is set before m_mthSetCheckBoxByText is called for each list, since that call
            // is made after the text changes.
            m_txtdgvCorrelationIllness.Text = p_objRecord.m_strRelateDIsease_vchr;
            m_txtdgvCorrelationIllness.m_mthSetCheckBoxByText();
            m_txtDgvMedication.Text = p_objRecord.m_strMEDICINEName_CHR;
            m_txtDgvMedication.m_mthSetCheckBoxByText();

            // Syndrome rows are filtered by the record's m_lngSeqId, not by the chronic disease
            // ID.
            m_objController.m_dtSyndrome.DefaultView.RowFilter = "chroniceid_int = " + p_objRecord.m_lngSeqId.ToString();
        }

        /// <summary>
        /// 清除内容
        /// </summary>
        internal void m_mthClearChronicInfo()
        {
            // The chronic selection is cleared only when intViewTpye is 0. In modes 1 and 2 the
            // list holds one fixed disease, so the selection is kept.
            m_txtListChronic.Tag = null;
            if (intViewTpye == 0)
            {
                m_txtListChronic.Value = "";
                m_txtListChronic.Text = "";
                m_txtChronicType.Value = "";
                m_txtChronicType.Text = "";
            }
            m_dtpStartTime.Text = "";
            m_txtdgvCorrelationIllness.Text = "";
            m_txtDgvMedication.Text = "";

            // A filter value of -1 hides every syndrome row unless a row has chroniceid_int equal
            // to -1.
            if (m_objController.m_dtSyndrome != null) m_objController.m_dtSyndrome.DefaultView.RowFilter = "chroniceid_int = -1";
        }

        /// <summary>
        /// 获得慢病监控的内容
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthGetChronicInfo(ref clsChroniceMain_VO p_objRecord)
        {
            // TryParse writes 0 into m_lngChroniceId_int when Value is empty or is not a number.
            long.TryParse(m_txtListChronic.Value, out p_objRecord.m_lngChroniceId_int);
            p_objRecord.m_strChronice = m_txtListChronic.Text;
            p_objRecord.m_strChroniceminType_CHR = m_txtChronicType.Text.Trim();
            // This text in the date control is treated as no date, so it is stored as an empty
            // string.
            if (m_dtpStartTime.Text == "    年  月  日")
            {
                p_objRecord.m_strSTARTDATE_DAT = "";
            }
            else
            {
                p_objRecord.m_strSTARTDATE_DAT = m_dtpStartTime.Text;
            }

            p_objRecord.m_strRelateDIsease_vchr = m_txtdgvCorrelationIllness.Text;
            p_objRecord.m_strMEDICINEName_CHR = m_txtDgvMedication.Text.Trim();
            // The operator is always the employee who is logged in, whatever the record held
            // before.
            p_objRecord.m_strOperatorID_chr = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
        }

        /// <summary>
        /// A true result means a check failed: a message was shown and focus moved to the field.
        /// The chronic is checked before the start date, and checking stops at the first failure.
        /// </summary>
        internal bool m_blnCheckChronicNotNull()
        {
            if (String.IsNullOrEmpty(m_txtListChronic.Text) || string.IsNullOrEmpty(m_txtListChronic.Value))
            {
                MessageBox.Show("所患慢病不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_txtListChronic.Focus();
                return true;
            }
            // The start date counts as missing when it is empty or when it shows the blank date
            // text.
            if (String.IsNullOrEmpty(m_dtpStartTime.Text) || m_dtpStartTime.Text == "    年  月  日")
            {
                MessageBox.Show("所患慢病开始时间不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_dtpStartTime.Focus();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks every grid row for a syndrome and a date. It returns true on the first empty
        /// cell, and returns false when all rows are filled or the grid has no rows.
        /// </summary>
        internal bool m_blnCheckChroniceSyndromeNotNull()
        {
            if (m_dgvSyndrome.Rows != null && m_dgvSyndrome.Rows.Count > 0)
            {
                for (int i = 0; i < m_dgvSyndrome.Rows.Count; i++)
                {
                    if (m_dgvSyndrome.Rows[i].Cells["m_colSyndrome"].Value == null)
                    {
                        // The row number in the message starts at 1: index 2 shows as row 3.
                        MessageBox.Show("请选择并发症，在" + Convert.ToString(i + 1) + "行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    if (m_dgvSyndrome.Rows[i].Cells["m_colSyndromedate"].Value == null)
                    {
                        MessageBox.Show("请输入并发症时间，在" + Convert.ToString(i + 1) + "行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                }
                return false;
            }
            return false;
        }

        #endregion

        #region 年度SOAP

        internal void m_mthSetMainQuestion(clsChnoriceSOAP_VO p_objRecord)
        {
            // The record is kept in Tag, like the chronic record, for the matching clear method to
            // reset.
            m_dtpHypQuesDate.Tag = p_objRecord;
            m_dtpHypQuesDate.Text = p_objRecord.m_strCHECKDATE_DAT;
            m_txtListMainQues.Value = p_objRecord.m_strMAINQUESTIONICD_VCHR;
            m_txtListMainQues.Text = p_objRecord.m_strMAINQUESTION_VCHR;
            m_txtSubjectiveInfo.Text = p_objRecord.m_strSUBJECTIVE_VCHR;
            m_txtImpersonalityInfo.Text = p_objRecord.m_strOBJECTIVITY_VCHR;
            m_txtEvaluate.Text = p_objRecord.m_strASSESS_VCHR;
            m_txtPlan.Text = p_objRecord.m_strPROPOSE_VCHR;
            //判断是否已经登记，如果已经登记则将SOAP设为不可写入
            if (p_objRecord.m_intSTATUS_INT == 2 || p_objRecord.m_intSTATUS_INT == 3)
            {
                m_gboHBRecordSoap.Enabled = false;
            }
            else
            {
                m_gboHBRecordSoap.Enabled = true;
            }
        }

        /// <summary>
        /// 清除主要问题
        /// </summary>
        internal void m_mthClearMainQuestion()
        {
            // The group box is enabled again so that a new entry can be typed after a locked
            // record was shown.
            m_gboHBRecordSoap.Enabled = true;
            m_dtpHypQuesDate.Tag = null;
            m_dtpHypQuesDate.Text = "";
            m_txtListMainQues.Value = "";
            m_txtListMainQues.Text = "";
            m_txtSubjectiveInfo.Text = "";
            m_txtImpersonalityInfo.Text = "";
            m_txtEvaluate.Text = "";
            m_txtPlan.Text = "";
        }

        /// <summary>
        /// 获得内容
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthGetMainQuestion(ref clsChnoriceSOAP_VO p_objRecord)
        {
            // The blank date text is stored as an empty string, as in m_mthGetChronicInfo.
            if (m_dtpHypQuesDate.Text == "    年  月  日")
            {
                p_objRecord.m_strCHECKDATE_DAT = "";
            }
            else
            {
                p_objRecord.m_strCHECKDATE_DAT = m_dtpHypQuesDate.Text;
            }

            p_objRecord.m_strMAINQUESTION_VCHR = m_txtListMainQues.Text;
            // Both the question code (Value) and its display name (Text) are saved.
            p_objRecord.m_strMAINQUESTIONICD_VCHR = m_txtListMainQues.Value;
            p_objRecord.m_strSUBJECTIVE_VCHR = m_txtSubjectiveInfo.Text;
            p_objRecord.m_strOBJECTIVITY_VCHR = m_txtImpersonalityInfo.Text;
            p_objRecord.m_strASSESS_VCHR = m_txtEvaluate.Text;
            p_objRecord.m_strPROPOSE_VCHR = m_txtPlan.Text;
            p_objRecord.m_strOPERATORID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
        }

        /// <summary>
        /// Unlike the chronic check, only the blank date text counts as a missing date here; an
        /// empty string passes. A question needs both Value and Text.
        /// </summary>
        internal bool m_blnCheckMainQuestionNotNull()
        {
            if (m_dtpHypQuesDate.Text == "    年  月  日")
            {
                MessageBox.Show("检查时间不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_dtpHypQuesDate.Focus();
                return true;
            }
            if (string.IsNullOrEmpty(m_txtListMainQues.Value) || string.IsNullOrEmpty(m_txtListMainQues.Text))
            {
                MessageBox.Show("主要问题不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_txtListMainQues.Focus();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when every SOAP field is blank: the date shows the blank date text and
        /// all text boxes are empty. Any filled field returns false. Only the main question's Text
        /// is checked, not its Value.
        /// </summary>
        internal bool m_blnMainQuestionIsChange()
        {
            if (m_dtpHypQuesDate.Text != "    年  月  日") return false;
            if (!string.IsNullOrEmpty(m_txtListMainQues.Text)) return false;
            if (!string.IsNullOrEmpty(m_txtSubjectiveInfo.Text)) return false;
            if (!string.IsNullOrEmpty(m_txtImpersonalityInfo.Text)) return false;
            if (!string.IsNullOrEmpty(m_txtEvaluate.Text)) return false;
            if (!string.IsNullOrEmpty(m_txtPlan.Text)) return false;
            return true;
        }

        /// <summary>
        /// Copies a check result into its display boxes. The date and doctor arrive as ready-made
        /// text.
        /// </summary>
        internal void m_mthSetCheckResult(clsCheckInhabitant_VO p_objRecord)
        {
            m_txtCheckOther.Text = p_objRecord.m_strOtherCheck_vchr;
            m_txtDiagnose.Text = p_objRecord.m_strCheckResult_vchr;
            m_txtCureOption.Text = p_objRecord.m_strOpinion_vchr;
            m_txtTreamment.Text = p_objRecord.m_strTreatMent_vchr;
            m_txtCheckDat.Text = p_objRecord.m_strCheckDat_dat;
            m_txtDutyDoc.Text = p_objRecord.m_strCheckDocName;
        }
        #endregion
    }
}
