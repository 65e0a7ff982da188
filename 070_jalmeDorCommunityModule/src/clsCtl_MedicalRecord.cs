/*
 * Loads, shows and edits a resident's medical history for the medical record form: personal
 * disease records, outpatient clinic diagnoses and family history rows. Each query or save goes
 * through the clsDcl_MedicalRecord domain object, whose long result counts as success only when
 * above zero. Results are kept in the controller's lists, and the m_mthShowTo... methods redraw
 * them into the form's ListView controls, keeping each row's value object in its Tag.
 * Set_GUI_Apperance supplies the form, so it must run before any method that touches the view. The
 * clinic query also needs m_mthGetInhabitantInfo to have filled m_objInhabitant first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunityModule
{
    internal class clsCtl_MedicalRecord : clsController_Base
    {
        private frmMedicalRecord m_objView;
        private clsDcl_MedicalRecord m_objDomain;
        /// <summary>
        /// Dictionary tables are fetched on demand. m_dtDictSet and m_dtICDType load once and are
        /// then reused, while m_dtICDSecondType is replaced on each call for a main type.
        /// </summary>
        internal DataTable m_dtDictSet;
        internal DataTable m_dtICDType;
        internal DataTable m_dtICDSecondType;
        /// <summary>
        /// Resident record filled by m_mthGetInhabitantInfo. m_mthGetClinicDisease reads its
        /// patient id and returns without doing anything while this is null.
        /// </summary>
        internal clsInhabitantRecord_VO m_objInhabitant;
        /// <summary>
        /// Working copy of the personal disease records shown in m_lvMemberMR. Save and delete
        /// change it in place and redraw the view from it, so it has to stay in step with the
        /// database rows.
        /// </summary>
        internal System.Collections.Generic.List<clsMemberMedical_VO> m_lstRecord;
        internal System.Collections.Generic.List<clsClinicDisease_VO> m_lstClinicRecord;
        internal System.Collections.Generic.List<clsMinInhabitant_VO> m_lstMinInhabitant;
        internal System.Collections.Generic.List<clsFamilyMedical_VO> m_lstFamilyMedical;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException for any other form type, so this controller
            // only works with frmMedicalRecord.
            this.m_objView = (frmMedicalRecord)frmMDI_Child_Base_in;
        }

        public clsCtl_MedicalRecord()
        {
            this.m_objDomain = new clsDcl_MedicalRecord();
            this.m_dtDictSet = null;
            this.m_dtICDType = null;
            this.m_dtICDSecondType = null;
            this.m_objInhabitant = null;
        }
        #region 查询方法
        internal void m_mthGetDictSet()
        {
            // The fetch runs only while the table is null, so once a table has loaded, every later
            // call reuses it without another query.
            if (this.m_dtDictSet == null)
            {
                if (this.m_objDomain.m_lngGetDictSet(out this.m_dtDictSet) <= 0L)
                {
                    MessageBox.Show("获取字典设置失败", "居民病史", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        internal void m_mthGetICDType()
        {
            if (this.m_dtICDType == null)
            {
                if (this.m_objDomain.m_lngGetICDMainType(out this.m_dtICDType) <= 0L)
                {
                    MessageBox.Show("获取ICD字典失败", "居民病史", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        internal void m_mthGetICDSecionType(string p_strType)
        {
            // Always queried again for the given main type, and the previous section table is
            // dropped first.
            this.m_dtICDSecondType = null;
            if (this.m_objDomain.m_lngGetICDSectionType(p_strType, out this.m_dtICDSecondType) <= 0L)
            {
                MessageBox.Show("获取ICD字典失败", "居民病史", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Looks up ICD codes by disease name. It returns a two-element array holding columns 0 and
        /// 1 of the chosen row, or null when the query fails, finds nothing or the user cancels the
        /// choice.
        /// </summary>
        internal void m_mthFindICDCodeByName(string p_strType, string p_strDiseaseName, out string[] p_strResultArr)
        {
            p_strResultArr = null;
            DataTable l_dtResult = null;
            if (this.m_objDomain.m_lngGetICDByName(p_strType, p_strDiseaseName, out l_dtResult) <= 0L)
            {
                MessageBox.Show("获取ICD编码失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (l_dtResult != null && l_dtResult.Rows.Count > 0)
            {
                // A single match is taken directly. With, say, three matches the user picks one in
                // frmICDSelected instead.
                if (l_dtResult.Rows.Count == 1)
                {
                    p_strResultArr = new string[2];
                    p_strResultArr[0] = l_dtResult.Rows[0][0].ToString();
                    p_strResultArr[1] = l_dtResult.Rows[0][1].ToString();
                }
                else
                {
                    // The array is allocated before the dialog is built and is passed by
                    // reference. Any result other than OK resets it to null, so callers see the
                    // same null as for no match.
                    p_strResultArr = new string[2];
                    frmICDSelected l_frm = new frmICDSelected(l_dtResult, ref p_strResultArr);
                    if (l_frm.ShowDialog() != DialogResult.OK)
                    {
                        p_strResultArr = null;
                    }
                }
            }
        }
        #endregion

        #region 查询居民信息
        internal void m_mthGetInhabitantInfo(string p_strInhabitantId)
        {
            // The out argument overwrites m_objInhabitant even when the result is zero or less.
            // The message box is the only sign of failure, since nothing is returned.
            if (this.m_objDomain.m_lngGetInhabitantRecord(p_strInhabitantId, out this.m_objInhabitant) <= 0L)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region 列表控制
        /// <summary>
        /// 查找记录在列表中的位置
        /// </summary>
        internal int m_intFindListIndex(System.Collections.Generic.List<clsMemberMedical_VO> p_objList, long p_lngSeqId)
        {
            // Linear scan that returns the first index whose m_lngSeqId_int equals the id. It
            // returns -1 for a null list, an empty list or no match. Save and delete use it to
            // keep m_lstRecord in step with the database.
            if (!(p_objList == null || !(p_objList.Count > 0)))
            {
                for (int l_i = 0; l_i < p_objList.Count; l_i++)
                {
                    if (p_objList[l_i].m_lngSeqId_int == p_lngSeqId)
                    {
                        return l_i;
                    }
                }
            }
            return -1;
        }

        internal void m_mthShowToListView(System.Collections.Generic.List<clsMemberMedical_VO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null)
                    return;
                // The view is cleared before the emptiness check, so a null or empty list leaves
                // no stale rows. The finally block balances BeginUpdate even on that early return.
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || !(p_objList.Count > 0))
                {
                    return;
                }
                clsMemberMedical_VO l_objTem;
                ListViewItem[] p_objVOs = new ListViewItem[p_objList.Count];
                for (int i = 0; i < p_objList.Count; i++)
                {
                    l_objTem = p_objList[i];
                    // Columns are: disease name, ICD code, happen date cut to year and month with
                    // the yyyy年MM月 pattern, heal date as stored, heal effect,
                    // m_strDIAGNOSEHJALRIRIA_VCHR and remark. If Convert.ToDateTime cannot parse a
                    // happen date it throws, the catch shows the message, and the view stays empty
                    // because AddRange is never reached.
                    p_objVOs[i] = new ListViewItem(new string[] { l_objTem.m_strDiseaseName_vchr, l_objTem.m_strDiseaseICD_vchr,
                                Convert.ToDateTime(l_objTem.m_strHappenDate_dat).ToString("yyyy年MM月"),l_objTem.m_strHealDate_dat, l_objTem.m_strHealEffect_vchr, l_objTem.m_strDIAGNOSEHJALRIRIA_VCHR,
                                  l_objTem.m_strRemark_vchr});
                    p_objVOs[i].Tag = l_objTem;
                    // Tag carries the value object for the edit form, and Name carries the
                    // sequence id as text so a row can be found by its key.
                    p_objVOs[i].Name = l_objTem.m_lngSeqId_int.ToString();
                }
                p_ListView.Items.AddRange(p_objVOs);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "居民病史", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                if (p_ListView != null)
                    p_ListView.EndUpdate();
            }
        }
        #endregion

        #region 保存

        /// <summary>
        /// 获取居民疾病史
        /// </summary>
        /// <param name="p_strInhabitantCode"></param>
        internal void m_mthGetMemberDiease(string p_strInhabitantCode)
        {
            clsMemberMedical_VO[] l_objVOArr = null;
            if (this.m_objDomain.m_lngGetMemberDisease(p_strInhabitantCode, out l_objVOArr) > 0L)
            {
                // A successful but empty result leaves m_lstRecord and the view as they were. Only
                // a non-empty array replaces the list's contents and redraws m_lvMemberMR.
                if (l_objVOArr != null && l_objVOArr.Length != 0)
                {
                    if (m_lstRecord == null)
                        this.m_lstRecord = new System.Collections.Generic.List<clsMemberMedical_VO>();
                    this.m_lstRecord.Clear();
                    this.m_lstRecord.AddRange(l_objVOArr);
                    this.m_mthShowToListView(this.m_lstRecord, this.m_objView.m_lvMemberMR);
                }
            }
            else
            {
                MessageBox.Show("获取居民个人病史失败！", "疾病史", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 钮保存键
        /// </summary>
        internal bool m_mthMemberSave()
        {
            bool l_blnReturn = true;
            clsMemberMedical_VO l_objTemp = new clsMemberMedical_VO();
            // The form fills a fresh value object, and m_txtMemberName.Tag then decides the path.
            // A non-null Tag holds the record being edited and means update; a null Tag means
            // insert.
            this.m_objView.m_mthGetMemberMedical(ref l_objTemp);
            if (this.m_objView.m_txtMemberName.Tag != null)
            {
                clsMemberMedical_VO l_objBefore = this.m_objView.m_txtMemberName.Tag as clsMemberMedical_VO;
                // The stored sequence id is copied over first, so the equality test and the update
                // both address the same database row. The Tag is expected to hold a
                // clsMemberMedical_VO.
                l_objTemp.m_lngSeqId_int = l_objBefore.m_lngSeqId_int;
                // Input that has not changed returns true with no database call and no message.
                if (l_objBefore.m_mthEquals(l_objTemp))
                    return l_blnReturn;
                if (this.m_objDomain.m_lngUpdateMemberDisease(l_objTemp) > 0L)
                {
                    // On success the list entry with the same id is replaced, and the Tag is
                    // pointed at the new object. The next save then compares against what was just
                    // stored.
                    int index = this.m_intFindListIndex(this.m_lstRecord, l_objTemp.m_lngSeqId_int);
                    if (index >= 0)
                        this.m_lstRecord[index] = l_objTemp;
                    this.m_objView.m_txtMemberName.Tag = l_objTemp;
                    this.m_mthShowToListView(this.m_lstRecord, this.m_objView.m_lvMemberMR);
                    MessageBox.Show("保存成功！", "疾病史", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return l_blnReturn;
                }
            }
            else
            {
                // The domain writes the new row's sequence id straight into the value object. That
                // object is then appended and set as the Tag, so a second click on save takes the
                // update path instead of inserting again.
                if (this.m_objDomain.m_lngSaveMemberDisease(l_objTemp, out l_objTemp.m_lngSeqId_int) > 0L)
                {
                    if (this.m_lstRecord == null)
                        this.m_lstRecord = new System.Collections.Generic.List<clsMemberMedical_VO>();
                    this.m_lstRecord.Add(l_objTemp);
                    this.m_mthShowToListView(this.m_lstRecord, this.m_objView.m_lvMemberMR);
                    this.m_objView.m_txtMemberName.Tag = l_objTemp;
                    MessageBox.Show("保存成功！", "疾病史", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return l_blnReturn;
                }
            }
            // Reached only when the update or insert call returned zero or less.
            l_blnReturn = false;
            MessageBox.Show("保存失败！", "疾病史", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }
        /// <summary>
        /// 删除个人疾病史
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        internal bool m_blnMemberDel(long p_lngSeqId)
        {
            // The database row is deleted first, and the local list and view change only on
            // success. Failure returns false with no message, so the caller has to report it.
            if (this.m_objDomain.m_lngDelMemberDisease(p_lngSeqId) > 0L)
            {
                int index = this.m_intFindListIndex(this.m_lstRecord, p_lngSeqId);
                if (index >= 0)
                    this.m_lstRecord.RemoveAt(index);
                this.m_mthShowToListView(this.m_lstRecord, this.m_objView.m_lvMemberMR);
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 门诊资料
        internal void m_mthGetClinicDisease()
        {
            // Returns silently when m_mthGetInhabitantInfo has not filled m_objInhabitant. A
            // resident with no patient id gets a notice instead of a query.
            if (this.m_objInhabitant == null)
                return;
            if (string.IsNullOrEmpty(this.m_objInhabitant.m_strPATIENTID_CHR))
            {
                MessageBox.Show("未知该居民的诊疗卡号", "居民病史", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            clsClinicDisease_VO[] l_objVOArr = null;
            if (this.m_objDomain.m_lngGetClinicDisease(this.m_objInhabitant.m_strPATIENTID_CHR, out l_objVOArr) > 0L)
            {
                // Unlike the personal history load, a successful but empty result shows a
                // not-found notice. In that case, and on failure, the existing clinic list and
                // view are left unchanged.
                if (l_objVOArr != null && l_objVOArr.Length != 0)
                {
                    if (this.m_lstClinicRecord == null)
                        this.m_lstClinicRecord = new System.Collections.Generic.List<clsClinicDisease_VO>();
                    this.m_lstClinicRecord.Clear();
                    this.m_lstClinicRecord.AddRange(l_objVOArr);
                    this.m_mthShowToClinicListView(this.m_lstClinicRecord, this.m_objView.m_listClinic);
                }
                else
                {
                    MessageBox.Show("没有找到该居民相关记录", "居民病史", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("查找记录失败", "居民病史", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Same redraw pattern as m_mthShowToListView. It shows patient id, name, happen date, main
        /// diagnosis, diagnosis, m_strInOrNot and doctor name as stored, with no date formatting
        /// and no Name key.
        /// </summary>
        internal void m_mthShowToClinicListView(System.Collections.Generic.List<clsClinicDisease_VO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null)
                    return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || !(p_objList.Count > 0))
                {
                    return;
                }
                clsClinicDisease_VO l_objTem;
                ListViewItem[] p_objVOs = new ListViewItem[p_objList.Count];
                for (int i = 0; i < p_objList.Count; i++)
                {
                    l_objTem = p_objList[i];
                    p_objVOs[i] = new ListViewItem(new string[] { l_objTem.m_strPatientId, l_objTem.m_strPatientName,l_objTem.m_strHappenDat_dat,l_objTem.m_strDiagmain_vchr,
                                l_objTem.m_strDiag_vchr,l_objTem.m_strInOrNot,l_objTem.m_strDoctorName});
                    p_objVOs[i].Tag = l_objTem;
                }
                p_ListView.Items.AddRange(p_objVOs);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "居民病史", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                if (p_ListView != null)
                    p_ListView.EndUpdate();
            }
        }
        #endregion

        #region 家族病史

        /// <summary>
        /// Overload keyed on m_strInhabitantCode_chr. String == compares by value, ordinal and
        /// case-sensitive, and the first match wins.
        /// </summary>
        internal int m_intFindListIndex(System.Collections.Generic.List<clsMinInhabitant_VO> p_objList, string p_strInhabitantCode)
        {
            if (!(p_objList == null || !(p_objList.Count > 0)))
            {
                for (int l_i = 0; l_i < p_objList.Count; l_i++)
                {
                    if (p_objList[l_i].m_strInhabitantCode_chr == p_strInhabitantCode)
                    {
                        return l_i;
                    }
                }
            }
            return -1;
        }


        internal void m_mthShowToFamilyListView(System.Collections.Generic.List<clsFamilyMedical_VO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null)
                    return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || !(p_objList.Count > 0))
                {
                    return;
                }
                clsFamilyMedical_VO l_objTem;
                ListViewItem[] p_objVOs = new ListViewItem[p_objList.Count];
                for (int i = 0; i < p_objList.Count; i++)
                {
                    l_objTem = p_objList[i];
                    p_objVOs[i] = new ListViewItem(new string[] { l_objTem.m_strDISEASENAME_VCHR, l_objTem.m_strRELATION_VCHR });
                    p_objVOs[i].Tag = l_objTem;
                    p_objVOs[i].Name = l_objTem.m_lngSEQID_INT.ToString();
                    // Rows whose m_lngSEQID_INT is zero or below are drawn in blue, which sets
                    // them apart from rows that carry a positive sequence id.
                    if (l_objTem.m_lngSEQID_INT <= 0L)
                    {
                        p_objVOs[i].ForeColor = System.Drawing.Color.Blue;
                    }
                }
                p_ListView.Items.AddRange(p_objVOs);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "居民病史", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                if (p_ListView != null)
                    p_ListView.EndUpdate();
            }
        }

        /// <summary>
        /// Same first-match scan as m_intFindListIndex, but over family history rows and keyed on
        /// m_lngSEQID_INT. It returns -1 for a null list, an empty list or no match.
        /// </summary>
        internal int m_intFindFamilyListIndex(System.Collections.Generic.List<clsFamilyMedical_VO> p_objList, long p_lngSeqId)
        {
            if (!(p_objList == null || !(p_objList.Count > 0)))
            {
                for (int l_i = 0; l_i < p_objList.Count; l_i++)
                {
                    if (p_objList[l_i].m_lngSEQID_INT == p_lngSeqId)
                    {
                        return l_i;
                    }
                }
            }
            return -1;
        }
        #endregion

    }

}
