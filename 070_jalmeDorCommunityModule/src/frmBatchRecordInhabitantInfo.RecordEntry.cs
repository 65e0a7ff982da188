/*
 * Lets a user enter one resident's basic details on a form, add them to a grid as a row, and save
 * the grid's unsaved rows through clsDcl_InhabitantHealthRecord. m_cmdAdd_Click drives this:
 * m_blnCheckedNullValue2 checks the form, m_mthGetInfoFromView2 copies the controls into a
 * clsInhabitantRecord_VO that becomes the new row's Tag, and after saving, each stored row gets
 * its id cell filled while rows still lacking one are painted red. The button text "保存" or "修改" is
 * shared state; in "修改" mode the current grid row is replaced and keeps its id. An ID-card number
 * typed on the form or in grid column 1 is parsed into birth date and sex. Most list controls take
 * their items from the shared m_objController.m_dtDictSet by changing its default view's row
 * filter and copying the filtered rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using jalmeDor;
using System.Drawing.Drawing2D;
using jalmeDor.CommunitySystemVO;
using jalmeDor;
using System.Xml.Serialization;
using jalmeDor;
using jalmeDor.Ehr.Control;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 批量新建记录
    /// 录入居民个人基本信息
    /// </summary>
    public partial class frmBatchRecordInhabitantInfo : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 校验必填项
        /// </summary>
        private bool m_blnCheckedNullValue2()
        {
            // Returns true when the form must not be added yet, so callers stop on true. The first
            // failing check shows its message and moves focus to the control that needs input.
            if (string.IsNullOrEmpty(m_objController.m_strChooseCS))
            {
                MessageBox.Show("请选择所属社区！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txtListBelongToCS.Focus();
                return true;
            }
            // Looks for communities whose parent is the chosen one. If any exist, the chosen
            // community has sub-communities and is rejected, so only a community with no children
            // passes. The filter stays set on the shared default view afterwards.
            m_objController.m_dtCurrentCS.DefaultView.RowFilter = "parentcommunity_chr = '" + m_objController.m_strChooseCS + "'";
            DataTable dtSelectCommunitysVo = m_objController.m_dtCurrentCS.DefaultView.ToTable();
            if (dtSelectCommunitysVo != null&&dtSelectCommunitysVo.Rows.Count > 0)
            {
                MessageBox.Show("请选择所属社区！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txtListBelongToCS.Focus();
                return true;
            }
            if (string.IsNullOrEmpty(m_txtName.Text.Trim()))
            {
                MessageBox.Show("请输入姓名！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txtName.Focus();
                return true;
            }
            // Formatting MinValue with a pattern that holds no date specifiers gives back the
            // pattern text itself. This compares the picker's text with its empty-date
            // placeholder, which m_mthSetDefaultValue also writes.
            if (m_dtpBirthDat.Text == DateTime.MinValue.ToString("    年  月  日"))
            {
                MessageBox.Show("请输入出生日期！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_dtpBirthDat.Focus();
                return true;
            }
            // Reaching here means community, name and birth date are all present, and the caller
            // may go on to read the form.
            return false;
        }

        /// <summary>
        /// 根据身份证信息，获取出身信息日期，性别
        /// </summary>
        private bool m_blnGetBirthDateAndSexByIDCard(string p_strIDCard, out DateTime p_dtmBirthDate, out string p_strSex)
        {
            // On an empty or null number the method returns true with MinValue and an empty sex,
            // so callers check for a non-empty number before calling.
            bool retValue = true;
            p_dtmBirthDate = DateTime.MinValue;
            p_strSex = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(p_strIDCard))
                {
                    string strIDBirth;
                    int IDlength = p_strIDCard.Length;

                    // Only the 18- and 15-character layouts are understood; any other length fails
                    // at once without touching the outputs further.
                    if (IDlength != 18 && IDlength != 15)
                    {
                        return false;
                    }
                    else
                    {
                        if (IDlength == 18)
                        {
                            // In the 18-character layout the eight characters from index 6 are
                            // yyyyMMdd and the character at index 16 decides sex. For example, a
                            // birth segment of "19900101" gives year 1990, month 1, day 1.
                            strIDBirth = p_strIDCard.Substring(6, 8);
                            p_strSex = p_strIDCard.Substring(16, 1);
                        }
                        else
                        {
                            // The 15-character layout holds only yyMMdd from index 6, so "19" is
                            // prefixed to form a four-digit year, and index 14 decides sex. For
                            // example, "850312" becomes "19850312".
                            strIDBirth = "19" + p_strIDCard.Substring(6, 6);
                            p_strSex = p_strIDCard.Substring(14, 1);
                        }
                        // Convert.ToInt32 throws on non-digit characters, which the catch turns
                        // into a false result.
                        int year = Convert.ToInt32(strIDBirth.Substring(0, 4));
                        int month = Convert.ToInt32(strIDBirth.Substring(4, 2));
                        int day = Convert.ToInt32(strIDBirth.Substring(6, 2));
                        // Rebuilding the date as "year-month-day" and using TryParse rejects
                        // impossible dates such as month 13 or day 31 in April. On failure
                        // TryParse leaves default(DateTime), which equals MinValue and is caught
                        // by the check below.
                        DateTime.TryParse(year + "-" + month + "-" + day, out p_dtmBirthDate);
                        // An even digit maps to "女" and an odd digit to "男". A character that is
                        // not a digit matches no case and is passed back unchanged, so it is not
                        // empty.
                        switch (p_strSex)
                        {
                            case "0":
                            case "2":
                            case "4":
                            case "6":
                            case "8":
                                p_strSex = "女";
                                break;
                            case "1":
                            case "3":
                            case "5":
                            case "7":
                            case "9":
                                p_strSex = "男";
                                break;
                        }
                        // False is returned when the date did not parse or no sex character was
                        // taken, even though the outputs may still have been partly set.
                        if (p_dtmBirthDate == DateTime.MinValue || p_strSex == string.Empty)
                            retValue = false;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from Substring or Convert resets both outputs, so callers never
                // see a half-filled result together with false.
                p_dtmBirthDate = DateTime.MinValue;
                p_strSex = string.Empty;
                retValue = false;
            }

            return retValue;
        }

        /// <summary>
        /// 校验身份证()
        /// </summary>
        private bool m_blnIDCard(string p_strIDCard)
        {
            // Uses the same positions as m_blnGetBirthDateAndSexByIDCard but reports validity
            // only. Conversions that throw mark the number as bad, and an empty or null number
            // counts as valid.
            bool retValue = true;
            try
            {
                if (!string.IsNullOrEmpty(p_strIDCard))
                {
                    string strIDBirth;
                    string nSex;
                    int IDlength = p_strIDCard.Length;

                    if (IDlength != 18 && IDlength != 15)
                    {
                        return false;
                    }
                    else
                    {
                        if (IDlength == 18)
                        {
                            strIDBirth = p_strIDCard.Substring(6, 8);
                            nSex = p_strIDCard.Substring(16, 1);
                        }
                        else
                        {
                            strIDBirth = "19" + p_strIDCard.Substring(6, 6);
                            nSex = p_strIDCard.Substring(14, 1);
                        }
                        int year = Convert.ToInt32(strIDBirth.Substring(0, 4));
                        int month = Convert.ToInt32(strIDBirth.Substring(4, 2));
                        int day = Convert.ToInt32(strIDBirth.Substring(6, 2));
                        // The converted values are discarded; these calls only raise an exception
                        // when the date or the sex digit cannot be converted.
                        Convert.ToDateTime(year + "-" + month + "-" + day);
                        Convert.ToInt32(nSex);
                    }
                }
            }
            catch (Exception)
            {
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// Setting RowFilter on the shared default view replaces whatever filter an earlier
        /// data-source method left there. ToTable then copies the matching rows into a new table,
        /// so the list control keeps its own rows even after the next method changes the filter.
        /// Returns null when the dictionary set has not been loaded.
        /// </summary>
        private DataTable m_txtListMarriage_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 20";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Same filter-and-copy approach as the marriage list, for another dictionary kind.
        /// </summary>
        private DataTable m_txtListCulture_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 16";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }


        private DataTable m_txtListCareer_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 17";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        private DataTable m_txtBloodType_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 18";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        private DataTable m_txtRHFeminine_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            // Filters by a different dictionary kind code but otherwise follows the same
            // filter-and-copy steps.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 6076";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// 键入Enter  键移动行光标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthEnterKeyDown(object sender, KeyEventArgs e)
        {
            // Turning Enter into Tab moves focus to the next control in tab order, so the form can
            // be filled using the keyboard alone.
            if (e.KeyCode == Keys.Return)
                SendKeys.Send("{TAB}");
        }

        private DataTable m_txtListFee_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 19";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// 输入身份证触发事件
        /// </summary>
        private void m_dgvRecord_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Column 1 holds the ID-card number, and columns 2 and 3 hold sex and birth date,
            // matching the order of values added in m_cmdAdd_Click.
            if (e.ColumnIndex == 1)//身份证列
            {
                // During CellLeave the edit has not yet been committed to Value, so the typed text
                // is read from EditedFormattedValue.
                if (m_dgvRecord.CurrentCell.EditedFormattedValue != null && m_dgvRecord.CurrentCell.EditedFormattedValue.ToString() != string.Empty)
                {
                    DateTime birthDate;
                    string sex;
                    if (m_blnGetBirthDateAndSexByIDCard(m_dgvRecord.CurrentCell.EditedFormattedValue.ToString(), out birthDate, out sex))
                    {
                        if (sex != string.Empty)
                        {//性别列                          
                            m_dgvRecord.Rows[e.RowIndex].Cells[2].Value = sex;
                        }
                        // The birth date is written as a "yyyy-MM-dd" string, the same format
                        // m_cmdAdd_Click uses for this column.
                        if (birthDate != DateTime.MinValue)//出生日期列
                            m_dgvRecord.Rows[e.RowIndex].Cells[3].Value = birthDate.ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        // An invalid number only raises a message. The cell keeps its text and the
                        // sex and birth-date cells keep their old values.
                        MessageBox.Show("身份证输入有误！", "提示");
                    }
                }
                else
                { }
            }
        }

        /// <summary>
        /// Having any handler attached, even an empty one, stops the grid from showing its default
        /// dialog when a cell value cannot be converted.
        /// </summary>
        private void m_dgvRecord_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// 删除选中行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdDelRow_Click(object sender, EventArgs e)
        {
            if (m_dgvRecord.SelectedRows.Count > 0)
            {
                if (MessageBox.Show("确实要删除选中的行吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Walks the selection from the end, because each removed row leaves
                    // SelectedRows. This keeps the indices of the entries not yet visited valid.
                    for (int rowIndex = m_dgvRecord.SelectedRows.Count - 1; rowIndex >= 0; rowIndex--)
                    {
                        m_dgvRecord.Rows.RemoveAt(m_dgvRecord.SelectedRows[rowIndex].Index);
                    }
                }
            }
            else
            {
                MessageBox.Show("请选择要删除的行。", "提示");
            }
        }

        /// <summary>
        /// Enables "clear all" whenever the grid has rows, and "delete row" only when at least one
        /// row is selected as well.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (m_dgvRecord.Rows.Count > 0)
            {
                m_cmdDelAll.Enabled = true;
                if (m_dgvRecord.SelectedRows.Count>0)
                    m_cmdDelRow.Enabled = true;
                else
                    m_cmdDelRow.Enabled = false;
            }
            else
            {
                m_cmdDelAll.Enabled = false;
                m_cmdDelRow.Enabled = false;
            }
        }
        #region txtListTextBox内部调用函数<列表数据源>
        /// <summary>
        /// txtListSex 列表数据源
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtListSex_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 12";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// m_txtListNativeP 列表数据源
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtListNativeP_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 29";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// m_txtNativateAdd 列表数据源
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtNativateAdd_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 10137";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        #endregion
        /// <summary>
        /// 校验身份证是否重复
        /// </summary>
        private void m_txtIDCard_Leave(object sender, EventArgs e)
        {
            // Runs only for a non-empty number; leaving the box blank skips both the duplicate
            // check and the parsing.
            if (m_txtIDCard.Text.Trim() != string.Empty)
                {
                    string input = m_txtIDCard.Text.Trim();

                    DataTable dtb = new DataTable();


                    // The controller's answer decides the case below: false while the button reads
                    // "保存" (new entry) is treated as an already-registered number. In "修改" mode
                    // the same number is allowed through.
                    bool blnSelect = m_objController.m_blnGetGetIdCard(input, ref dtb);
                      


                    if (!blnSelect && m_cmdAdd.Text == "保存")
                    {
                        m_txtIDCard.Clear();
                        MessageBox.Show("该身份证号码已存在,请重新输入!", "身份证号码重复提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_txtIDCard.Focus();
                        return;



                    }

                    DateTime birthDate;
                    string sex;
                    // On success the sex list and birth-date picker are filled from the number,
                    // and focus jumps to the marriage list, skipping the fields that were filled
                    // automatically.
                    if (m_blnGetBirthDateAndSexByIDCard(m_txtIDCard.Text.Trim(), out birthDate, out sex))
                    {
                        m_txtListSex.Text = sex;
                        m_dtpBirthDat.Text = birthDate.ToString("yyyy年MM月dd日");
                        m_txtListMarriage.Focus();
                    }
                    else
                    {
                        // A malformed number is cleared before the message is shown, so the user
                        // re-enters it from scratch.
                        m_txtIDCard.Clear();
                        m_txtIDCard.Focus();
                        MessageBox.Show("身份证输入有误！", "提示");
                    }
                }
        }

        /// <summary>
        /// m_txtAddressHamlet 列表数据源
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtAddressHamlet_GetListDataSource()
        {
            // Unlike the other lists, the dictionary kind here is the value of the village chosen
            // in m_txtAddressVillage, so the hamlet list depends on that choice. For example, a
            // village value of "123" gives the filter dictkind_chr='123'. No village gives kind 0,
            // and a value that is not numeric makes Convert.ToInt64 throw.
            if (m_objController.m_dtDictSet == null)
                return null;
            long lngNativeV = m_strNativeV == string.Empty ? 0 : Convert.ToInt64(m_strNativeV);
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr='" + lngNativeV + "'";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Keeps the hamlet list in step with the chosen village: it stores the village value,
        /// builds the hamlet list's two columns on first use, reloads its rows, and clears any
        /// hamlet chosen for a previous village.
        /// </summary>
        private void m_txtAddressVillage_ItemSelectedOK(object s, EventArgs e)
        {
            txtListView txt = s as txtListView;
            m_strNativeV = txt.Value;
            if (m_txtAddressHamlet.m_listView == null)
            {
                clsColumns_VO[] textBox4List = new clsColumns_VO[2];
                textBox4List[0] = new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left, 60);
                textBox4List[1] = new clsColumns_VO("名称", "dictname_vchr", HorizontalAlignment.Left, 120);
                m_txtAddressHamlet.m_mthInitListView(textBox4List);
            }
            m_txtAddressHamlet.m_dtbDataSourse = m_txtAddressHamlet_GetListDataSource();
            m_txtAddressHamlet.m_mthFillData();
            m_txtAddressHamlet.Text = "";
            m_txtAddressHamlet.Value = "";
        }
        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            // Form validation comes first, so an incomplete form neither changes the grid nor
            // triggers a save.
            if (m_blnCheckedNullValue2())
                return;
            object oldId = null;
            // In "修改" mode the edited resident replaces the current grid row. The row is removed
            // here and its stored id is carried over, so the re-added row still counts as saved.
            if (m_cmdAdd.Text == "修改")
            {
                m_cmdAdd.Text = "保存";
                int p = 0;
                p = m_dgvRecord.CurrentCell.RowIndex;
                if (p >= 0)
                {
                    oldId = m_dgvRecord.Rows[p].Cells["id"].Value;
                    m_dgvRecord.Rows.RemoveAt(p);
                }
            }
            // The new row has not been added yet, so one is added to the current row count. For
            // example, 4 rows show "共5人".
            m_Count.Text = "共" + (1 + m_dgvRecord.Rows.Count).ToString() + "人";
            bool book = true;
            if (!book) return;
            clsInhabitantRecord_VO objInhabitantRecord = new clsInhabitantRecord_VO();
            m_mthGetInfoFromView2(objInhabitantRecord);

            // Values are positional and must follow the grid's column order: name, ID card, sex,
            // birth date, and so on up to regionalism, 38 values in all.
            m_dgvRecord.Rows.Add(new object[]{objInhabitantRecord.m_strINHABITANTNAME_VCHR,
                    objInhabitantRecord.m_strIDCARD_VCHR,
                    objInhabitantRecord.m_strSEX_VCHR,
                    objInhabitantRecord.m_dtmBIRTHDATE_DAT.ToString("yyyy-MM-dd"),
                    objInhabitantRecord.m_strMARRIAGE_VCHR,
                    objInhabitantRecord.m_strNATIONALITY_VCHR,
                    objInhabitantRecord.m_strNATION_VCHR,
                    objInhabitantRecord.m_strCULTURE_VCHR,
                    objInhabitantRecord.m_strFATHERNAME_VCHR,
                    objInhabitantRecord.m_strFATHERCODE_VCHR,
                    objInhabitantRecord.m_strMOTHERNAME_VCHR,
                    objInhabitantRecord.m_strMOTHERCODE_VCHR,
                    objInhabitantRecord.m_strPHONENUMBER_VCHR,
                    objInhabitantRecord.m_strLINKMANNAME_VCHR,
                    objInhabitantRecord.m_strLINKMANPHONENUMBER_VCHR,
                    objInhabitantRecord.m_strWORKPLACE_VCHR,
                    objInhabitantRecord.m_strCAREER_VCHR,
                    objInhabitantRecord.m_strBLOODTYPE_VCHR,
                    objInhabitantRecord.m_strRHFEMININE_VCHR,
                    objInhabitantRecord.m_strNATIVE_VCHR,
                    objInhabitantRecord.m_strCENSUSTYPE_VCHR,
                    objInhabitantRecord.m_strREGISTADDRESS_VCHR,
                    objInhabitantRecord.m_strBIDECASE_VCHR,
                    objInhabitantRecord.m_strMEMBERTYPE_VCHR,
                    objInhabitantRecord.m_strRESIDENTTYPE_VCHR,
                    objInhabitantRecord.m_strGENETICDISEASEHISTORY_VCHR,
                    objInhabitantRecord.m_strDEFORMITYCASE_VCHR,
                    objInhabitantRecord.m_strFEETYPE_VCHR,
                    objInhabitantRecord.m_strADDRESSPROVINCE_VCHR,
                    objInhabitantRecord.m_strADDRESSCITY_VCHR,
                    objInhabitantRecord.m_strADDRESSCOUNTY_VCHR,
                    objInhabitantRecord.m_strADDRESSVILLAGE_VCHR,
                    objInhabitantRecord.m_strADDRESSHAMLET_VCHR,
                    objInhabitantRecord.m_strADDRESSDOORPLATE_VCHR,
                    objInhabitantRecord.m_strEMAILADDRESS_VCHR,
                    objInhabitantRecord.m_strPOSTALCODE_VCHR,
                    objInhabitantRecord.m_strCOMMUNITYCODE_CHR,
                    objInhabitantRecord.m_strREGIONALISM_VCHR});
            // The new row is always the last one. Its Tag keeps the full record object, and its id
            // cell holds the carried-over id, or null for a new resident, which marks it as
            // unsaved.
            m_dgvRecord.Rows[m_dgvRecord.Rows.Count - 1].Tag = objInhabitantRecord;
            m_dgvRecord.Rows[m_dgvRecord.Rows.Count - 1].Cells["id"].Value = oldId;
            // A second, grid-level check can stop here. The row has already been added, so it
            // stays in the grid unsaved.
            if (m_blnCheckedNullValue())
                return;
            try
            {
                List<clsInhabitantRecord_VO> lstInhabitantRecords = new List<clsInhabitantRecord_VO>();
                int[] indexes;
                // indexes[i] is taken as the grid row of lstInhabitantRecords[i], which is used
                // below to write each returned id back to the right row.
                m_mthGetInfoFromView(lstInhabitantRecords, out indexes);
                if (lstInhabitantRecords.Count > 0)
                {
                    clsDcl_InhabitantHealthRecord objInhabitantHealthRecord = new clsDcl_InhabitantHealthRecord();
                    string strInhabitantID;
                    string strErr;
                    int job;
                    for (int i = 0; i < lstInhabitantRecords.Count; i++)
                    {
                        // Keeps the window responsive between server calls while many rows are
                        // saved one by one.
                        Application.DoEvents();
                        // Rows from the HIS path get the patient ID attached and go through
                        // m_lngAddInhabitantRecord; other rows go through
                        // m_lngInsertInhabitantRecord. In both cases only a positive return writes
                        // the new id into the row.
                        if (m_blnFromHis)
                        {
                            lstInhabitantRecords[i].m_strPATIENTID_CHR = m_strPatentID;
                            if (objInhabitantHealthRecord.m_lngAddInhabitantRecord(lstInhabitantRecords[i], out strInhabitantID, out job) > 0)
                            {
                                m_dgvRecord.Rows[indexes[i]].Cells["id"].Value = strInhabitantID;
                            }
                        }
                        else
                        {
                            if (objInhabitantHealthRecord.m_lngInsertInhabitantRecord(lstInhabitantRecords[i], out strInhabitantID, out job, out strErr) > 0)
                            {
                                m_dgvRecord.Rows[indexes[i]].Cells["id"].Value = strInhabitantID;
                            }
                        }
                    }
                    MessageBox.Show("保存成功", "提示");
                }
                else
                {
                    // An empty list while the grid has rows is reported as everything having been
                    // saved already.
                    if (m_dgvRecord.Rows.Count > 0)
                    {
                        MessageBox.Show("所有记录已保存成功", "提示");
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("错误：" + err.ToString(), "提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
            finally
            {
                // Runs even after an exception: each row without an id is painted red and each
                // saved row black, so the user can see which rows still need saving.
                bool hasErrorRow = false;
                for (int i = 0; i < m_dgvRecord.Rows.Count; i++)
                {
                    if (m_dgvRecord.Rows[i].Cells["id"].Value == null || m_dgvRecord.Rows[i].Cells["id"].Value.ToString() == string.Empty)
                    {
                        m_dgvRecord.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                        hasErrorRow = true;
                    }
                    else
                        m_dgvRecord.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// 从界面获取居民档案信息
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthGetInfoFromView2( clsInhabitantRecord_VO p_objRecord)
        {
            // Copies the form controls into the record. Fields the form does not collect are set
            // to empty strings, MinValue or 0, and status is set to 1.
            p_objRecord.m_intSTATUS_INT = 1;
            p_objRecord.m_strCOMMUNITYCODE_CHR = m_objController.m_strChooseCS;
            p_objRecord.m_strINHABITANTNAME_VCHR=m_txtName.Text.Trim();
                //居民编码
            p_objRecord.m_strINHABITANTCODE_CHR=string.Empty;
            p_objRecord.m_strIDCARD_VCHR =m_txtIDCard.Text.Trim();
            //启用日期
            p_objRecord.m_dtmENABLEDDATE_DAT =DateTime.MinValue;
            //禁用日期
            p_objRecord.m_dtmDISABLEDDATE_DAT =DateTime.MinValue;
            //发证机关
            p_objRecord.m_strISSUEORGAN_VCHR=string.Empty;
            p_objRecord.m_strSEX_VCHR =m_txtListSex.Text;
            //户主
            p_objRecord.m_strREHOUSEHOLDER_VCHR=string.Empty;
            // Convert.ToDateTime throws on the empty-date placeholder, so m_blnCheckedNullValue2
            // has to reject that placeholder before this runs.
            p_objRecord.m_dtmBIRTHDATE_DAT = Convert.ToDateTime(m_dtpBirthDat.Text);
            p_objRecord.m_strWORKPLACE_VCHR =m_txtCompanyName.Text.Trim();
            p_objRecord.m_strPHONENUMBER_VCHR = m_txtPhoneNumber.Text.Trim();
            p_objRecord.m_strLINKMANNAME_VCHR = m_txtLinkman.Text.Trim();
            p_objRecord.m_strLINKMANPHONENUMBER_VCHR = m_txtLinkmanPhoneNumber.Text.Trim();
            p_objRecord.m_strRESIDENTTYPE_VCHR=m_txtResidentType.Text;
            p_objRecord.m_strNATIONALITY_VCHR = m_txtNationality.Text;
            p_objRecord.m_strNATION_VCHR = m_txtListNation.Text;
            p_objRecord.m_strBLOODTYPE_VCHR=m_txtBloodType.Text;
            p_objRecord.m_strRHFEMININE_VCHR=m_txtRHFeminine.Text;
            p_objRecord.m_strCULTURE_VCHR=m_txtListCulture.Text;
            p_objRecord.m_strCAREER_VCHR=m_txtListCareer.Text;
            p_objRecord.m_strMARRIAGE_VCHR=m_txtListMarriage.Text;
            p_objRecord.m_strFEETYPE_VCHR=m_txtDgvFee.Text;
                //家庭住址
            p_objRecord.m_strHOMEADDRESS_VCHR =string.Empty;
                //省
            p_objRecord.m_strADDRESSPROVINCE_VCHR = m_txtAddressProvince.Text.Trim();
                //市
            p_objRecord.m_strADDRESSCITY_VCHR =m_txtAddressCity.Text.Trim();
            p_objRecord.m_strADDRESSCOUNTY_VCHR = m_txtAddressCounty.Text.Trim();
            //镇街
            p_objRecord.m_strADDRESSVILLAGE_VCHR = m_txtAddressVillage.Text.Trim();
            //村居
            p_objRecord.m_strADDRESSHAMLET_VCHR = m_txtAddressHamlet.Text.Trim();
            p_objRecord.m_strADDRESSDOORPLATE_VCHR = m_txtAddressDoorPlate.Text.Trim();
            p_objRecord.m_strPOSTALCODE_VCHR = m_txtPostalCode.Text;
            p_objRecord.m_strREGIONALISM_VCHR=m_lblXZQHDM.Text;
            //工作日期
            p_objRecord.m_dtmWORKDATE_DAT = DateTime.MinValue;
            p_objRecord.m_strEMAILADDRESS_VCHR = m_txtEmailAddress.Text;
            p_objRecord.m_strCREATEDOCTORNAME_VCHR = m_txtCreator.Text;
            // The creator's ID is read from the control's Tag, so a creator must have been chosen;
            // a null Tag makes ToString throw.
            p_objRecord.m_strCREATEDOCTORID_CHR = m_txtCreator.Tag.ToString();
            p_objRecord.m_strENTRYPERSONNAME_VCHR=string.Empty;
            p_objRecord.m_strENTRYPERSONID_CHR=string.Empty;
            p_objRecord.m_strMODIFYUSERID_CHR = m_txtCreator.Tag.ToString();
            p_objRecord.m_strPATIENTCARDID_CHR=string.Empty;
               // An unset creation date is stored as MinValue instead of being parsed, unlike the
               // birth date, which is required.
               if (m_dtpCreateDat.Text == DateTime.MinValue.ToString("    年  月  日"))
                {
                    p_objRecord.m_dtmCREATEDATE_DAT = DateTime.MinValue;
                }
                else
                    p_objRecord.m_dtmCREATEDATE_DAT = Convert.ToDateTime(m_dtpCreateDat.Text);
                p_objRecord.m_strDEFORMITYCASE_VCHR = m_txtDeformityCase.Text;
                p_objRecord.m_strGENETICDISEASEHISTORY_VCHR = m_txtGeneticDiseaseHistory.Text;
                p_objRecord.m_intDEATH_INT = 0;
                p_objRecord.m_dtmDEATHDATE_DAT = DateTime.MinValue;
                p_objRecord.m_strCREATEUNIT_VCHR = m_txtCreatUnit.Text;
                p_objRecord.m_strNATIVE_VCHR = m_txtListNativeP.Text;
                p_objRecord.m_strCENSUSTYPE_VCHR = m_txtListResType.Text;
                p_objRecord.m_strMEMBERTYPE_VCHR = m_txtListMemberType.Text;
                p_objRecord.m_strREGISTADDRESS_VCHR = m_txtNativateAdd.Text;
                p_objRecord.m_strBIDECASE_VCHR = m_txtListBideCase.Text;
                p_objRecord.m_strFATHERNAME_VCHR = m_txtFatherName.Text;
                p_objRecord.m_strFATHERCODE_VCHR = m_txtFatherCode.Text;
                p_objRecord.m_strMOTHERNAME_VCHR = m_txtMotherName.Text;
                p_objRecord.m_strMOTHERCODE_VCHR = m_txtMotherCode.Text;
                p_objRecord.m_intPINGZHONG_INT = 0;
                // The record date is the moment the form is read, not the moment the server stores
                // it.
                p_objRecord.m_dtmRECORDDATE_DAT = DateTime.Now;
                p_objRecord.m_intComplete = 0;
        }

        /// <summary>
        /// 选择父亲
        /// </summary>
        private void m_lblFatherName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmInhabitantQuery frmHealthRecordQuery = new frmInhabitantQuery();
            frmHealthRecordQuery.M_intInhabitantType = 4;
            // The picked resident's name and code are copied only when the query form closes with
            // DialogResult.Yes; any other result leaves the fields unchanged.
            if (frmHealthRecordQuery.ShowDialog() == DialogResult.Yes)
            {
               this.m_txtFatherName.Text=frmHealthRecordQuery.objSelectInhabitantVO.m_strINHABITANTNAME_VCHR;
               this.m_txtFatherCode.Text = frmHealthRecordQuery.objSelectInhabitantVO.m_strINHABITANTCODE_CHR;
            }
        }

        /// <summary>
        /// 选择母亲
        /// </summary>
        private void m_lblMotherName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmInhabitantQuery frmHealthRecordQuery = new frmInhabitantQuery();
            frmHealthRecordQuery.M_intInhabitantType = 5;
            if (frmHealthRecordQuery.ShowDialog() == DialogResult.Yes)
            {
                this.m_txtMotherName.Text = frmHealthRecordQuery.objSelectInhabitantVO.m_strINHABITANTNAME_VCHR;
                this.m_txtMotherCode.Text = frmHealthRecordQuery.objSelectInhabitantVO.m_strINHABITANTCODE_CHR;
            }
        }

        /// <summary>
        /// 清除父亲母亲
        /// </summary>
        private void m_cmdDelFatherMother_Click(object sender, EventArgs e)
        {
            // The focused control decides which parent to clear: focus in either father field
            // clears the father, and anywhere else clears the mother.
            if (ActiveControl.Name == "m_txtFatherName"||ActiveControl.Name=="m_txtFatherCode")
            {
                this.m_txtFatherName.Text = string.Empty;
                this.m_txtFatherCode.Text = string.Empty;
            }
            else
            {
                this.m_txtMotherName.Text = string.Empty;
                this.m_txtMotherCode.Text = string.Empty;
            }
        }

        /// <summary>
        /// 恢复主页设置
        /// </summary>
        private void m_mthSetDefaultValue()
        {
            // Empties the entry fields and writes defaults into a few of them. Birth date is reset
            // to the placeholder that m_blnCheckedNullValue2 treats as missing.
            this.m_txtName.Text = string.Empty;
            this.m_txtIDCard.Text = string.Empty;
            this.m_txtListSex.Text = string.Empty;
            this.m_dtpBirthDat.Text = DateTime.MinValue.ToString("    年  月  日");
            this.m_txtListMarriage.Text = string.Empty;
            this.m_txtNationality.Text = "中国";
            this.m_txtListNation.Text = string.Empty;
            this.m_txtListCulture.Text = string.Empty;
            this.m_txtFatherName.Text = string.Empty;
            this.m_txtFatherCode.Text = string.Empty;
            this.m_txtMotherName.Text = string.Empty;
            this.m_txtMotherCode.Text = string.Empty;
            this.m_txtPhoneNumber.Text = string.Empty;
            this.m_txtCompanyName.Text = string.Empty;
            this.m_txtLinkman.Text = string.Empty;
            this.m_txtLinkmanPhoneNumber.Text = string.Empty;
            this.m_txtListCareer.Text = string.Empty;
            this.m_txtBloodType.Text = string.Empty;
            this.m_txtRHFeminine.Text = string.Empty;
            this.m_txtListNativeP.Text = "广东省";
            this.m_txtListResType.Text = "居民户口";
            this.m_txtNativateAdd.Text = string.Empty;
            this.m_txtListBideCase.Text = string.Empty;
            this.m_txtListMemberType.Text = string.Empty;
            this.m_txtResidentType.Text = string.Empty;
            this.m_txtDgvFee.Text = string.Empty;
            this.m_txtDeformityCase.Text = "无";
            this.m_txtGeneticDiseaseHistory.Text = "无";
            this.m_txtAddressDoorPlate.Text = string.Empty;
            this.m_txtEmailAddress.Text = "无";
        }

        private void m_cmdNew_Click(object sender, EventArgs e)
        {
            // Setting "保存" means the next add click appends a new row instead of replacing the
            // current one.
            m_cmdAdd.Text = "保存";
            this.m_mthSetDefaultValue();
            this.m_txtName.Focus();
        }

        private void m_cmdDelAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确实要清空所有行吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Only removes rows from the grid; nothing here touches records already saved.
                m_dgvRecord.Rows.Clear();
            }
        }

        /// <summary>
        /// 滚动条滚动时让主窗体跟着滚动
        /// </summary>
        private void m_scrobScrollBar_Scroll(object sender, EventArgs e)
        {
            // Each scroll-bar step moves the grid by 20 pixels; for example, a value of 30 sets a
            // vertical offset of 600.
            m_dgvRecord.AutoScrollOffset = new Point(0, m_scrobScrollBar.Value * 20);
            m_scrobScrollBar.Invalidate();
            Application.DoEvents();
        }

        /// <summary>
        /// 鼠标滚轮滚动时带动滚动条滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvRecord_MouseWheel(object sender, MouseEventArgs e)
        {
            // Moves the scroll bar 10 units per wheel notch, up for a positive delta and down for
            // a negative one. Movement stops at 0 going up and at 90 going down.
            if (m_scrobScrollBar.Value >= 0 && m_scrobScrollBar.Value <= 90)
            {
                if (e.Delta > 0 && m_scrobScrollBar.Value != 0)
                {
                    m_scrobScrollBar.Value -= 10;
                }
                if (e.Delta < 0 && m_scrobScrollBar.Value != 90)
                {
                    m_scrobScrollBar.Value += 10;
                }
            }
        }

        /// <summary>
        /// m_txtCompanyName 列表数据源
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtCompanyName_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 25";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>
        /// m_txtCreatUnit 列表数据源
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtCreatUnit_GetListDataSource()
        {
            // Returns the controller's unit table as is, not a filtered copy like the dictionary
            // lists.
            if (m_objController.m_dtCreateUnit == null)
                return null;
            return m_objController.m_dtCreateUnit;
        }

        /// <summary>
        /// m_txtCreator 列表数据源
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtCreator_GetListDataSource()
        {
            // The employee table is loaded only on first use, and later calls reuse the same
            // table.
            if (m_objController.m_dtEmployee == null)
            {
                m_objController.m_lngGetEmployee();
            }
            return m_objController.m_dtEmployee;
        }

        /// <summary>
        /// button鼠标悬停变色处理,加载鼠标进入事件
        /// </summary>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
        }

        /// <summary>
        /// 鼠标移出处理
        /// </summary>
        public void m_button_setMouseMove_Gray(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(248, 248, 248);
            ((Button)sender).ForeColor = Color.Black;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(205, 205, 205);
        }

    }
}
