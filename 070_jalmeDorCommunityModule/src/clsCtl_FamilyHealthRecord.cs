/*
 * Loads one family's health record through the domain object m_objDomain, shows it in the view,
 * and writes the user's edits back. The record covers the family itself, its members, its main
 * health problems, three assessment tables and the periodic home visits. Domain calls return a
 * long, and a value above zero counts as success. Failures show a message box instead of throwing.
 * The fields are the shared state: m_objFamily is the family on screen, and most methods read its
 * family code, so a loading method, m_mthSave or m_mthSetFamilyInfo has to run first. Assessment
 * and visit tables are fetched, bound to grids, edited there, then saved by sending deletions,
 * updates and insertions based on DataRow states before the changes are accepted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Controller that keeps one view and one domain object for its whole life and caches the
    /// loaded family data between calls, so the view and the modal dialogs it opens all work from
    /// the same lists and tables.
    /// </summary>
    internal class clsCtl_FamilyHealthRecord : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// The view this controller fills and reads. Only the view-taking constructor sets it. An
        /// instance built with the parameterless constructor keeps it null, so no method that
        /// touches the view can run on that instance.
        /// </summary>
        private ctlFamilyHealthRecords m_objView;
        /// <summary>
        /// Data-access object created on every constructor path. Its methods return a long that is
        /// checked with &gt; 0 for success and hand their results back through out parameters.
        /// </summary>
        private clsDcl_FamilyHealthRecord m_objDomain;
        /// <summary>
        /// 当前范围的区域数据
        /// </summary>
        internal DataTable m_dtCurrentCS = null;
        /// <summary>
        /// 当前范围的区域编码
        /// </summary>
        internal string m_strCurrentCSCode = null;
        /// <summary>
        /// 当前范围的区域级别，0-社区，1-居委会
        /// </summary>
        internal int m_intCurrentCSLevel = 0;
        /// <summary>
        /// 选中的社区编码
        /// </summary>
        internal string m_strChooseCS = null;
        /// <summary>
        /// 指定字典数据集
        /// </summary>
        internal DataTable m_dtDictSet = null;
        /// <summary>
        /// 最小家庭编码
        /// </summary>
        internal DataTable m_dtMinFamilyInfo = null;
        /// <summary>
        /// 员工信息集
        /// </summary>
        internal DataTable m_dtEmployee = null;
        /// <summary>
        /// 家庭信息
        /// </summary>
        internal clsFamilyRecord_VO m_objFamily = null;
        /// <summary>
        /// 家庭成员列表
        /// </summary>
        internal List<clsInhabitantRecord_VO> m_objListMember = null;
        /// <summary>
        /// 家庭主要健康问题列表
        /// </summary>
        internal List<clsFamilyMainHealth_VO> m_objListFamilyMainHealth = null;
        /// <summary>
        /// 家庭类型评估
        /// </summary>
        internal DataTable m_dtFamilyType = null;
        /// <summary>
        /// 家庭生活周期评估
        /// </summary>
        internal DataTable m_dtFamilyLiving = null;
        /// <summary>
        /// 家庭功能评分
        /// </summary>
        internal DataTable m_dtFamilyFunction = null;
        /// <summary>
        /// 周期性上门服务 
        /// </summary>
        internal DataTable m_dtPeriodvisit = null;
        public clsCtl_FamilyHealthRecord()
        {
            m_objDomain = new clsDcl_FamilyHealthRecord();
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so m_objDomain exists before the view is
        /// attached.
        /// </summary>
        public clsCtl_FamilyHealthRecord(ctlFamilyHealthRecords p_objView)
            : this()
        {
            m_objView = p_objView;
        }
        #region 内部方法
        /// <summary>
        /// Fills the current region level, code and table in one domain call. Returns 1 only when
        /// that call succeeds, the code is non-empty and the table has at least one row; in every
        /// other case it returns -1. The out fields keep whatever the domain wrote either way.
        /// </summary>
        internal long m_lngGetCurrentCS()
        {
            if (m_objDomain.m_lngGetCurrentCummunity(out m_intCurrentCSLevel, out m_strCurrentCSCode, out m_dtCurrentCS) > 0)
            {
                if (!string.IsNullOrEmpty(m_strCurrentCSCode) && m_dtCurrentCS != null && m_dtCurrentCS.Rows.Count >= 1)
                {
                    return 1;
                }
            }
            return -1;
        }
        internal void m_mthGetCSDictSet()
        {
            // Loads dictionary kinds 2 and 13 into one table. m_mthShowModifyRelation later
            // filters this same table to kind 13, so that kind must stay in the request.
            if (m_objDomain.m_lngGetCSDictSet(new int[] { 2, 13 }, out m_dtDictSet) <= 0)
            {
                MessageBox.Show("获取字典设置失败", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        internal long m_lngGetMinFamilyInfo()
        {
            // Passes m_strChooseCS straight through, so that field has to be set to the chosen
            // community before the call. The domain's result code is returned unchanged.
            return m_objDomain.m_lngGetMinFamilyInfo(m_strChooseCS, out m_dtMinFamilyInfo);
        }
        /// <summary>
        /// Returns nothing. On failure it only shows a message, and m_dtEmployee holds whatever the
        /// domain set. m_mthMemberMoveOut hands this table to its dialog, so it should be loaded
        /// before that.
        /// </summary>
        internal void m_lngGetEmployee()
        {
            if (m_objDomain.m_lngGetEmployee(out m_dtEmployee) <= 0)
            {
                MessageBox.Show("获取员工信息失败", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Walks from the given community code up through parent codes and passes the codes and
        /// names found to the view, ordered from the given code upward. An empty code does nothing,
        /// not even a view update.
        /// </summary>
        internal void m_mthGetAndSetCS(string p_strCSCode)
        {
            if (string.IsNullOrEmpty(p_strCSCode)) return;
            // Loads the region table on demand when no earlier call has done so. If that load
            // fails, the table can stay null and the view gets empty arrays.
            if (m_dtCurrentCS == null) m_lngGetCurrentCS();
            List<string> lstReturnCode = new List<string>();
            List<string> lstReturnName = new List<string>();
            if (m_dtCurrentCS != null)
            {
                DataRow[] dr;
                // Example: the current root is C1, and the chain is C3 under C2 under C1. Starting
                // at C3, the loop adds C3, moves to C2, which is not C1, so it adds C2, moves to
                // C1 and stops. The view receives [C3, C2]; the root itself is never added unless
                // it is the starting code.
                do
                {
                    dr = m_dtCurrentCS.Select("communitycode_chr = '" + p_strCSCode + "'");
                    // Exactly one matching row is required. A code that is missing from the region
                    // table, or that appears twice, ends the walk and keeps the entries collected
                    // so far.
                    if (dr != null && dr.Length == 1)
                    {
                        lstReturnCode.Add(dr[0]["communitycode_chr"].ToString());
                        lstReturnName.Add(dr[0]["communityname_vchr"].ToString());
                        // The next lookup uses the parent column, so the loop climbs one level per
                        // pass until the parent equals m_strCurrentCSCode.
                        p_strCSCode = dr[0]["parentcommunity_chr"].ToString();
                    }
                    else
                    {
                        break;
                    }
                } while (p_strCSCode != m_strCurrentCSCode);
            }
            // Called even when nothing was found. In that case the view receives two zero-length
            // arrays.
            m_objView.m_mthSetCS(lstReturnCode.ToArray(), lstReturnName.ToArray());
        }
        /// <summary>
        /// Loads a family by its sequence id, then its members and main health problems, and pushes
        /// all three into the view. Each step reports its own failure, and only the family fetch
        /// aborts the method.
        /// </summary>
        internal void m_lngGetFamilyAndMenbers(long p_lngSeqId, bool p_blnIsNeedFamily)
        {
            // When false, the family already in m_objFamily is reused, and only members and
            // problems are fetched again.
            if (p_blnIsNeedFamily)
            {
                if (m_objDomain.m_lngGetFamilyRecord(p_lngSeqId, out m_objFamily) <= 0)
                {
                    MessageBox.Show("获取家庭信息失败！", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returning here leaves the view, the lists and the previous list view
                    // contents as they were.
                    return;
                }
            }
            // Null here means either the domain succeeded but found no family, or the caller asked
            // to reuse a family that was never loaded.
            if (m_objFamily == null)
            {
                MessageBox.Show("没有找到相关家庭记录。", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                //获取家庭成员
                clsInhabitantRecord_VO[] arrvo = null;
                // The existing list instance is cleared and refilled rather than replaced, so any
                // reference to it held elsewhere sees the new contents.
                if (m_objListMember == null) m_objListMember = new List<clsInhabitantRecord_VO>();
                m_objListMember.Clear();
                if (m_objDomain.m_lngGetFamilyMember(m_objFamily.m_strFamilyCord_chr, out arrvo) > 0)
                {
                    // A successful call that returns no members leaves the list empty, and the
                    // list view is then cleared below.
                    if (arrvo != null && arrvo.Length != 0) m_objListMember.AddRange(arrvo);
                }
                else
                {
                    MessageBox.Show("获取家庭成员信息失败！", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //获取家庭主要问题
                clsFamilyMainHealth_VO[] arrFamilyMainHealth = null;
                // Kept as the same instance for the same reason as the member list:
                // m_mthFamilyMainHealth hands this exact list to its dialog.
                if (m_objListFamilyMainHealth == null) m_objListFamilyMainHealth = new List<clsFamilyMainHealth_VO>();
                m_objListFamilyMainHealth.Clear();
                if (m_objDomain.m_lngGetFamilyMainHealth(m_objFamily.m_strFamilyCord_chr, out arrFamilyMainHealth) > 0)
                {
                    if (arrFamilyMainHealth != null && arrFamilyMainHealth.Length != 0) m_objListFamilyMainHealth.AddRange(arrFamilyMainHealth);
                }
                else
                {
                    MessageBox.Show("获取家庭主要健康问题失败！", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The family fields are set before the lists are drawn. A failed member or problem
                // fetch still shows the family, with an empty list view.
                m_objView.m_mthSetView(m_objFamily);
                if (m_objListMember != null) m_mthShowToListView(m_objListMember, m_objView.m_listMember);
                if (m_objListFamilyMainHealth != null) m_mthShowToListView(m_objListFamilyMainHealth, m_objView.m_lsvFamilyMainHealth);
            }
        }
        /// <summary>
        /// Same flow as m_lngGetFamilyAndMenbers, but the family is looked up by its family code.
        /// m_mthShowModifyRelation calls it with true to refresh after relations change.
        /// </summary>
        internal void m_mthGetFamilyAndMembersByCode(string p_strFamilyCode, bool p_blnIsNeedFamily)
        {
            if (p_blnIsNeedFamily)
            {
                if (m_objDomain.m_lngGetFamilyRecordByCode(p_strFamilyCode, out m_objFamily) <= 0)
                {
                    MessageBox.Show("获取家庭信息失败", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (m_objFamily == null)
            {
                MessageBox.Show("没有找到相关家庭记录", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                //获取家庭成员
                clsInhabitantRecord_VO[] arrInhabitant = null;
                // Creates the list when it is missing and otherwise clears it in place. The effect
                // matches the two-line form in the other loaders.
                if (m_objListMember == null) m_objListMember = new List<clsInhabitantRecord_VO>(); else m_objListMember.Clear();
                if (m_objDomain.m_lngGetFamilyMember(m_objFamily.m_strFamilyCord_chr, out arrInhabitant) > 0)
                {
                    if (arrInhabitant != null && arrInhabitant.Length != 0) m_objListMember.AddRange(arrInhabitant);
                }
                else
                {
                    MessageBox.Show("获取家庭成员信息失败", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //获取家庭主要问题
                clsFamilyMainHealth_VO[] arrFamilyMainHealth = null;
                if (m_objListFamilyMainHealth == null) m_objListFamilyMainHealth = new List<clsFamilyMainHealth_VO>();
                m_objListFamilyMainHealth.Clear();
                if (m_objDomain.m_lngGetFamilyMainHealth(m_objFamily.m_strFamilyCord_chr, out arrFamilyMainHealth) > 0)
                {
                    if (arrFamilyMainHealth != null && arrFamilyMainHealth.Length != 0) m_objListFamilyMainHealth.AddRange(arrFamilyMainHealth);
                }
                else
                {
                    MessageBox.Show("获取家庭主要健康问题失败！", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                m_objView.m_mthSetView(m_objFamily);
                if (m_objListMember != null) m_mthShowToListView(m_objListMember, m_objView.m_listMember);
                if (m_objListFamilyMainHealth != null) m_mthShowToListView(m_objListFamilyMainHealth, m_objView.m_lsvFamilyMainHealth);
            }
        }
        /// <summary>
        /// Variant used after a family is picked. When no family is found, it also clears the
        /// view's family fields and the family code box. It loads members only, so the main problem
        /// list and its list view keep their previous contents.
        /// </summary>
        internal void m_mthGetFamilyAndMembersByCodeFromSelect(string p_strFamilyCode, bool p_blnIsNeedFamily)
        {
            if (p_blnIsNeedFamily)
            {
                if (m_objDomain.m_lngGetFamilyRecordByCode(p_strFamilyCode, out m_objFamily) <= 0)
                {
                    MessageBox.Show("获取家庭信息失败", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (m_objFamily == null)
            {
                MessageBox.Show("没有找到相关家庭记录", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Clearing the view together with the code box keeps a previously shown family
                // from staying on screen when the lookup finds nothing.
                m_objView.m_mthFalimyInfoClear();
                m_objView.m_txtListFamilyCode.Text = "";
            }
            else
            {
                //获取家庭成员
                clsInhabitantRecord_VO[] arrInhabitant = null;
                if (m_objListMember == null) m_objListMember = new List<clsInhabitantRecord_VO>(); else m_objListMember.Clear();
                if (m_objDomain.m_lngGetFamilyMember(m_objFamily.m_strFamilyCord_chr, out arrInhabitant) > 0)
                {
                    if (arrInhabitant != null && arrInhabitant.Length != 0)
                        m_objListMember.AddRange(arrInhabitant);
                }
                else
                {
                    MessageBox.Show("获取家庭成员信息失败", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                m_objView.m_mthSetView(m_objFamily);
                if (m_objListMember != null) m_mthShowToListView(m_objListMember, m_objView.m_listMember);
            }
        }
        /// <summary>
        /// Fills a member list view. Each item's text is its 1-based position, followed by eight
        /// sub-items in a fixed order that has to match the list view's columns.
        /// </summary>
        internal void m_mthShowToListView(List<clsInhabitantRecord_VO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null) return;
                // BeginUpdate is paired with EndUpdate in the finally block, so the control
                // redraws once even when the method returns early or an exception is caught.
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                #region 显示列表
                // Checked after clearing, so a null or empty list leaves the list view blank
                // instead of showing stale rows.
                if (p_objList == null || p_objList.Count <= 0) return;
                clsInhabitantRecord_VO voItem;
                ListViewItem[] arrLvi = new ListViewItem[p_objList.Count];
                ListViewItem.ListViewSubItem[] arrSubItem;
                for (int i = 0; i < p_objList.Count; i++)
                {
                    voItem = p_objList[i];
                    // Item text is the position: the third member shows "3". Tag keeps the VO so
                    // handlers can read it back, and Name holds the seq id as a string key.
                    arrLvi[i] = new ListViewItem(Convert.ToString(i + 1));
                    arrLvi[i].Tag = voItem;
                    arrLvi[i].Name = voItem.m_intSEQID_INT.ToString();
                    arrSubItem = new ListViewItem.ListViewSubItem[8];
                    arrSubItem[0] = new ListViewItem.ListViewSubItem();
                    arrSubItem[0].Text = voItem.m_strINHABITANTCODE_CHR;
                    arrSubItem[1] = new ListViewItem.ListViewSubItem();
                    arrSubItem[1].Text = voItem.m_strINHABITANTNAME_VCHR;
                    arrSubItem[2] = new ListViewItem.ListViewSubItem();
                    arrSubItem[2].Text = voItem.m_strSEX_VCHR;
                    arrSubItem[3] = new ListViewItem.ListViewSubItem();
                    // DateTime.MinValue stands for an unset date and is shown as an empty cell.
                    // Any other date is shown as yyyy-MM-dd.
                    arrSubItem[3].Text = voItem.m_dtmBIRTHDATE_DAT != DateTime.MinValue ? voItem.m_dtmBIRTHDATE_DAT.ToString("yyyy-MM-dd") : "";
                    arrSubItem[4] = new ListViewItem.ListViewSubItem();
                    arrSubItem[4].Text = voItem.m_strREHOUSEHOLDER_VCHR;
                    arrSubItem[5] = new ListViewItem.ListViewSubItem();
                    arrSubItem[5].Text = voItem.m_strCULTURE_VCHR;
                    arrSubItem[6] = new ListViewItem.ListViewSubItem();
                    arrSubItem[6].Text = voItem.m_strCAREER_VCHR;
                    arrSubItem[7] = new ListViewItem.ListViewSubItem();
                    arrSubItem[7].Text = voItem.m_dtmCREATEDATE_DAT != DateTime.MinValue ? voItem.m_dtmCREATEDATE_DAT.ToString("yyyy-MM-dd") : "";
                    arrLvi[i].SubItems.AddRange(arrSubItem);
                }
                // All items are added in one call instead of one insert per member.
                p_ListView.Items.AddRange(arrLvi);
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception while building items is shown as a message and not rethrown. The
                // finally block still ends the update.
                MessageBox.Show(ex.Message, "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }
        /// <summary>
        /// Main problem version of the list filler with six sub-items. Item order equals list
        /// order, and m_mthDelFamilyMainHealth relies on that when it removes both entries by the
        /// same index.
        /// </summary>
        internal void m_mthShowToListView(List<clsFamilyMainHealth_VO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                #region 显示列表
                if (p_objList == null || p_objList.Count <= 0) return;
                clsFamilyMainHealth_VO voItem;
                ListViewItem[] arrLvi = new ListViewItem[p_objList.Count];
                ListViewItem.ListViewSubItem[] arrSubItem;
                for (int i = 0; i < p_objList.Count; i++)
                {
                    voItem = p_objList[i];
                    arrLvi[i] = new ListViewItem(Convert.ToString(i + 1));
                    arrLvi[i].Tag = voItem;
                    arrLvi[i].Name = voItem.m_lngSEQID.ToString();
                    arrSubItem = new ListViewItem.ListViewSubItem[6];
                    arrSubItem[0] = new ListViewItem.ListViewSubItem();
                    arrSubItem[0].Text = voItem.m_strHEALTHNAME;
                    arrSubItem[1] = new ListViewItem.ListViewSubItem();
                    arrSubItem[1].Text = voItem.m_strICPCCODE;
                    arrSubItem[2] = new ListViewItem.ListViewSubItem();
                    // Both dates are formatted without the MinValue check used for members, so an
                    // unset date shows as 0001-01-01.
                    arrSubItem[2].Text = voItem.m_dtmHAPPENDATE.ToString("yyyy-MM-dd");
                    arrSubItem[3] = new ListViewItem.ListViewSubItem();
                    arrSubItem[3].Text = voItem.m_dtmRECORDDATE.ToString("yyyy-MM-dd");
                    arrSubItem[4] = new ListViewItem.ListViewSubItem();
                    arrSubItem[4].Text = voItem.m_strDOCTORNAME;
                    arrSubItem[5] = new ListViewItem.ListViewSubItem();
                    arrSubItem[5].Text = voItem.m_strREMARK;
                    arrLvi[i].SubItems.AddRange(arrSubItem);
                }
                p_ListView.Items.AddRange(arrLvi);
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }
        /// <summary>
        /// Compares the stored family with p_objTemp field by field and returns true at the first
        /// difference. m_objFamily must be non-null. The create date is compared as a day string,
        /// so two times on the same day count as equal.
        /// </summary>
        internal bool m_mthIsChangeFamily(clsFamilyRecord_VO p_objTemp)
        {
            if (m_objFamily.m_strFixPhone_vchr != p_objTemp.m_strFixPhone_vchr)
                return true;
            else if (m_objFamily.m_strMobilePhone_vchr != p_objTemp.m_strMobilePhone_vchr)
                return true;
            else if (m_objFamily.m_strPostalCode_chr != p_objTemp.m_strPostalCode_chr)
                return true;
            else if (m_objFamily.m_strHomeAddress_vchr != p_objTemp.m_strHomeAddress_vchr)
                return true;
            else if (m_objFamily.m_intMemberCount_int != p_objTemp.m_intMemberCount_int)
                return true;
            else if (m_objFamily.m_strEntironment != p_objTemp.m_strEntironment)
                return true;
            else if (m_objFamily.m_intFamilyType_int != p_objTemp.m_intFamilyType_int)
                return true;
            else if (m_objFamily.m_dblHouseArea_int != p_objTemp.m_dblHouseArea_int)
                return true;
            else if (m_objFamily.m_intFamilyHouse_int != p_objTemp.m_intFamilyHouse_int)
                return true;
            else if (m_objFamily.m_intDrinking_int != p_objTemp.m_intDrinking_int)
                return true;
            else if (m_objFamily.m_intEarning_int != p_objTemp.m_intEarning_int)
                return true;
            else if (m_objFamily.m_intElding_int != p_objTemp.m_intElding_int)
                return true;
            else if (m_objFamily.m_intDistance_int != p_objTemp.m_intDistance_int)
                return true;
            else if (m_objFamily.m_strCreateDoctorId_chr != p_objTemp.m_strCreateDoctorId_chr)
                return true;
            else if (m_objFamily.m_strEntryPersonID_chr != p_objTemp.m_strEntryPersonID_chr)
                return true;
            else if (m_objFamily.m_datCreateDate_dat.ToString("yyyy年MM月dd日") != p_objTemp.m_datCreateDate_dat.ToString("yyyy年MM月dd日"))
                return true;
            else if (m_objFamily.m_intMoveout_int != p_objTemp.m_intMoveout_int)
                return true;
            else
            {
                // The move-out date matters only when the stored flag is 1. By this point both
                // flags are equal, because the previous branch returned on any difference. This
                // date is also compared at day precision.
                if (m_objFamily.m_intMoveout_int == 1)
                {
                    if (m_objFamily.m_datMoveoutdate_dat.ToString("yyyy年MM月dd日") != p_objTemp.m_datMoveoutdate_dat.ToString("yyyy年MM月dd日"))
                        return true;
                }
                // Second member count and creating organisation are checked last. If all of them
                // match too, the family counts as unchanged.
                if (m_objFamily.m_intMemberCount2_int != p_objTemp.m_intMemberCount2_int)
                    return true;
                else if (m_objFamily.m_strCreateOrgan_vchr != p_objTemp.m_strCreateOrgan_vchr)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Saves the family shown in the view. It inserts when no family is loaded, otherwise it
        /// updates only when a field changed. Every path that does not return early ends with the
        /// success message.
        /// </summary>
        internal void m_mthSave()
        {
            clsFamilyRecord_VO objTemp = new clsFamilyRecord_VO();
            // The view copies its controls into a fresh VO passed by ref. m_objFamily does not
            // change until a domain call succeeds.
            m_objView.m_mthGetVoFromView(ref objTemp);
            long lngRes = 1;
            // No loaded family means the view holds a new record.
            if (m_objFamily == null)
            {
                string strFamilyCOde = string.Empty;
                string strInhabitant = string.Empty;
                // The domain hands back the generated family code. After success, the VO becomes
                // the current family and carries that code, and the view's family code box shows
                // it.
                lngRes = m_objDomain.m_lngInsertFamilyRecord(objTemp, out strFamilyCOde, out strInhabitant);
                if (lngRes > 0)
                {
                    m_objFamily = objTemp;
                    m_objFamily.m_strFamilyCord_chr = strFamilyCOde;
                    m_objView.m_txtListFamilyCode.Text = strFamilyCOde;
                    if (m_objListMember == null) m_objListMember = new List<clsInhabitantRecord_VO>();
                    m_objListMember.Clear();
                    clsInhabitantRecord_VO[] arrInhabitant;
                    // Members are loaded again for the new code, so the member list view shows
                    // what the domain now holds for this family. A failed fetch returns before the
                    // success message.
                    if (m_objDomain.m_lngGetFamilyMember(strFamilyCOde, out arrInhabitant) > 0)
                    {
                        if (arrInhabitant != null && arrInhabitant.Length != 0) m_objListMember.AddRange(arrInhabitant);
                        if (m_objListMember != null) m_mthShowToListView(m_objListMember, m_objView.m_listMember);
                    }
                    else
                    {
                        MessageBox.Show("获取家庭成员信息失败！", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // An unchanged family makes no domain call and still reaches the success message
                // below.
                if (m_mthIsChangeFamily(objTemp))
                {
                    // Seq id, community code, family code and householder code come from the
                    // stored family because the view does not supply them, and the status is set
                    // to 1 before the update.
                    objTemp.m_lngSeqId_int = m_objFamily.m_lngSeqId_int;
                    objTemp.m_intStatus_int = 1;
                    objTemp.m_strcommunityCode_chr = m_objFamily.m_strcommunityCode_chr;
                    objTemp.m_strFamilyCord_chr = m_objFamily.m_strFamilyCord_chr;
                    objTemp.m_strInhabitantCode_chr = m_objFamily.m_strInhabitantCode_chr;
                    lngRes = m_objDomain.m_lngUpdateFamilyRecord(objTemp);
                    if (lngRes > 0)
                    {
                        // The edited VO replaces m_objFamily only on success, so a failed update
                        // keeps the old values for the next comparison.
                        m_objFamily = objTemp;
                    }
                    else
                    {
                        MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            lngRes = 1;
            if (lngRes > 0)
                MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Linear search that returns the list index of the first member whose seq id matches.
        /// Returns -1 for a null or empty list or when no member matches.
        /// </summary>
        internal int m_intFindListIndex(List<clsInhabitantRecord_VO> p_objList, int p_intSeqId)
        {
            if (p_objList == null || p_objList.Count <= 0) return -1;
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_intSEQID_INT == p_intSeqId)
                {
                    return i;
                }
            }
            return -1;
        }
        #region 迁入迁出
        /// <summary>
        /// Opens the member move-out dialog with the cached dictionary, employee and region data
        /// plus the member and the current family, so those caches should be loaded before this
        /// runs.
        /// </summary>
        internal void m_mthMemberMoveOut(clsInhabitantRecord_VO p_objMember)
        {
            frmMemberMoveOut objFrmMemberMoveOut = new frmMemberMoveOut(m_dtDictSet, m_dtEmployee, m_dtCurrentCS, m_strCurrentCSCode, m_intCurrentCSLevel, p_objMember, m_objFamily);
            if (objFrmMemberMoveOut.ShowDialog() == DialogResult.Yes)
            {
                int intSeqId = 0;
                // The result is a list index, not a seq id. A value of -1 means the member is not
                // in the cached list, and the list view is left untouched.
                intSeqId = m_intFindListIndex(m_objListMember, p_objMember.m_intSEQID_INT);
                if (intSeqId >= 0)
                {
                    m_objListMember.RemoveAt(intSeqId);
                    m_mthShowToListView(m_objListMember, m_objView.m_listMember);
                }
                // For move-out types 2 and 3, the member joins the new family code set by the
                // dialog. The member VO is changed in place, and both the new family and the
                // member are opened through the shared helper.
                if (objFrmMemberMoveOut.m_intMemberMoveOutType == 2 ||
                    objFrmMemberMoveOut.m_intMemberMoveOutType == 3)
                {
                    p_objMember.m_strFAMILYCODE_CHR = objFrmMemberMoveOut.m_strNewFamilyCode;
                    // Only the family code is set on this VO, so the helper receives just that
                    // code to identify the family.
                    clsFamilyRecord_VO voFamilyRecord = new clsFamilyRecord_VO();
                    voFamilyRecord.m_strFamilyCord_chr = objFrmMemberMoveOut.m_strNewFamilyCode;
                    jalmeDor.CommunitySystem.clsCtl_SameFuctionInModules.m_mthViewFamily(voFamilyRecord,
                        2,
                        m_objView.FindForm());
                    jalmeDor.CommunitySystem.clsCtl_SameFuctionInModules.m_mthViewInhabitant(p_objMember,
                        1,
                        m_objView.FindForm());
                }
            }
            // Disposed whatever the dialog result was, because ShowDialog does not dispose the
            // form.
            objFrmMemberMoveOut.Dispose();
        }
        /// <summary>
        /// 家庭成员迁入社区
        /// </summary>
        internal void m_mthMemberMoveIn()
        {
            // Without a loaded family there is no family code to attach incoming members to.
            if (m_objFamily == null)
            {
                MessageBox.Show("请选择要迁入成员的家庭。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The dialog gets the cached dictionary and region data plus the current family. It
            // does not receive the employee table that the move-out dialog uses.
            frmMemberMoveIn objFrmMemberMoveIn = new frmMemberMoveIn(m_dtDictSet, m_dtCurrentCS, m_strCurrentCSCode, m_intCurrentCSLevel, m_objFamily);
            if (objFrmMemberMoveIn.ShowDialog() == DialogResult.Yes)
            {
                //重新获取成员
                clsInhabitantRecord_VO[] arrInhabitant;
                if (m_objDomain.m_lngGetFamilyMember(m_objFamily.m_strFamilyCord_chr, out arrInhabitant) > 0)
                {
                    // The cached list is replaced only when the fetch returns members, so an empty
                    // successful result keeps the old list. m_objListMember must already exist,
                    // which the family loading methods ensure.
                    if (arrInhabitant != null && arrInhabitant.Length != 0)
                    {
                        m_objListMember.Clear();
                        m_objListMember.AddRange(arrInhabitant);
                    }
                }
                else
                {
                    MessageBox.Show("获取家庭成员信息失败！", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //显示家庭成员列表
                if (m_objListMember != null) m_mthShowToListView(m_objListMember, m_objView.m_listMember);
            }
            // Disposed on every path after the dialog closes.
            objFrmMemberMoveIn.Dispose();
        }
        /// <summary>
        /// 全户迁出
        /// </summary>
        internal void m_mthFamilyMoveOut()
        {
            // The dialog gets the current family and the region table. When a member list is
            // cached, the same list instance is handed over, not a copy.
            frmFamilyMoveOut objFrmFamilyMoveOut = new frmFamilyMoveOut(m_objFamily, m_dtCurrentCS);
            if (m_objListMember != null)
            {
                objFrmFamilyMoveOut.m_objListMember = m_objListMember;
            }
            if (objFrmFamilyMoveOut.ShowDialog() == DialogResult.Yes)
            {
                if (objFrmFamilyMoveOut.m_intFamilyMoveOutType == 2)//迁出到其他社区
                {
                    clsFamilyRecord_VO objNewFamily;
                    // The family is read again by its code after the move, and the result is
                    // assigned without checking the return code. Setting m_intIsSameFamily to 1
                    // and activating the view lets the view react to the changed family.
                    m_objDomain.m_lngGetFamilyRecordByCode(m_objFamily.m_strFamilyCord_chr, out objNewFamily);
                    m_objFamily = objNewFamily;
                    m_objView.m_intIsSameFamily = 1;
                    m_objView.Activate();
                }
                else if (objFrmFamilyMoveOut.m_intFamilyMoveOutType == 1)//迁往本辖区内的其他社区
                {
                    // Only the view's current family is cleared here. The controller's m_objFamily
                    // still holds the moved family until another load replaces it.
                    m_objView.m_mthFalimyInfoClear();
                    m_objView.m_objCurrentFamily = null;
                }
            }
            else
            {
                // Any result other than Yes counts as cancelled, and nothing is reloaded.
                MessageBox.Show("成员尚未迁出", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            objFrmFamilyMoveOut.Dispose();
        }
        #endregion
        #region 家庭主要问题
        internal void m_mthFamilyMainHealth()
        {
            // The guard reads the view's current family, but the dialog is built from the
            // controller's m_objFamily, so both must refer to the same family.
            if (m_objView.m_objCurrentFamily == null)
            {
                MessageBox.Show("请先选择家庭。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The list is passed by ref and also assigned to the dialog's controller, so the
            // dialog works on this exact list instance.
            frmFamilyMainHealth objFrmFamilyMainHealth = new frmFamilyMainHealth(m_objFamily.m_strFamilyCord_chr, ref m_objListFamilyMainHealth);
            if (m_objListFamilyMainHealth != null)
            {
                objFrmFamilyMainHealth.m_objController.m_lstFamilyMainHealth = m_objListFamilyMainHealth;
            }
            if (objFrmFamilyMainHealth.ShowDialog() == DialogResult.Yes)
            {
                // After Yes, the list is cleared and reloaded from the domain instead of trusting
                // the dialog's edits. It is drawn even when the fetch failed and the list is
                // empty.
                if (m_objListFamilyMainHealth == null) m_objListFamilyMainHealth = new List<clsFamilyMainHealth_VO>();
                m_objListFamilyMainHealth.Clear();
                clsFamilyMainHealth_VO[] arrFamilyMainHealth;
                if (m_objDomain.m_lngGetFamilyMainHealth(m_objFamily.m_strFamilyCord_chr, out arrFamilyMainHealth) > 0)
                {
                    if (arrFamilyMainHealth != null && arrFamilyMainHealth.Length != 0)
                        m_objListFamilyMainHealth.AddRange(arrFamilyMainHealth);
                }
                else
                {
                    MessageBox.Show("获取家庭主要健康问题失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (m_objListFamilyMainHealth != null) m_mthShowToListView(m_objListFamilyMainHealth, m_objView.m_lsvFamilyMainHealth);
            }
            objFrmFamilyMainHealth.Dispose();
        }
        /// <summary>
        /// Deletes the first selected main problem after confirmation. On success it removes the
        /// problem from both the cached list and the list view without reloading.
        /// </summary>
        internal void m_mthDelFamilyMainHealth()
        {
            if (m_objView.m_lsvFamilyMainHealth.SelectedItems.Count <= 0)
            {
                MessageBox.Show("请选择要删除的记录。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Only the first selected item is used. Its Tag holds the VO that m_mthShowToListView
            // stored there.
            clsFamilyMainHealth_VO objItem = (clsFamilyMainHealth_VO)m_objView.m_lsvFamilyMainHealth.SelectedItems[0].Tag;
            if (MessageBox.Show("确实要删除该记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (objItem != null)
                {
                    if (m_objDomain.m_lngDelFamilyMainHealth(objItem.m_lngSEQID) > 0)
                    {
                        // The list and the list view share indices because the list view was built
                        // from this list in order. The list entry is removed first, while the
                        // selected item still exists to supply the index.
                        m_objListFamilyMainHealth.RemoveAt(m_objView.m_lsvFamilyMainHealth.SelectedItems[0].Index);
                        m_objView.m_lsvFamilyMainHealth.Items.RemoveAt(m_objView.m_lsvFamilyMainHealth.SelectedItems[0].Index);
                        MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Failure leaves both the list and the list view unchanged.
                        MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }
        #endregion
        #region 家庭访视
        /// <summary>
        /// Removes rows but keeps each table, so the columns and the grid bindings stay in place
        /// for the next load.
        /// </summary>
        internal void m_mthClearAccessVisit()
        {
            if (m_dtFamilyType != null) m_dtFamilyType.Clear();
            if (m_dtFamilyLiving != null) m_dtFamilyLiving.Clear();
            if (m_dtFamilyFunction != null) m_dtFamilyFunction.Clear();
            if (m_dtPeriodvisit != null) m_dtPeriodvisit.Clear();
        }
        /// <summary>
        /// Loads the three assessment tables as a chain: each later table is fetched only when the
        /// previous fetch succeeded, so a failure leaves later tables as they were. Type and life
        /// cycle tables are bound to grids here; the function table is stored but not bound in this
        /// method.
        /// </summary>
        internal void m_mthGetFamilyAccess()
        {
            if (m_objFamily == null || string.IsNullOrEmpty(m_objFamily.m_strFamilyCord_chr)) return;
            //家庭类型评估
            if (m_objDomain.m_lngGetFamilyType(m_objFamily.m_strFamilyCord_chr, out m_dtFamilyType) <= 0)
            {
                MessageBox.Show("获取家庭类型评估失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Binding the table directly lets grid edits set the row states that
                // m_mthSaveFamilyAccess reads.
                m_objView.m_dgvFamilyType.DataSource = m_dtFamilyType;
                //家庭生活周期评估
                if (m_objDomain.m_lngGetFamilyLiving(m_objFamily.m_strFamilyCord_chr, out m_dtFamilyLiving) <= 0)
                {
                    MessageBox.Show("获取家庭生活周期评估失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    m_objView.m_dgvFamilyLiving.DataSource = m_dtFamilyLiving;
                    //家庭功能评分
                    if (m_objDomain.m_lngGetFamilyFunction(m_objFamily.m_strFamilyCord_chr, out m_dtFamilyFunction) <= 0)
                    {
                        MessageBox.Show("获取家庭功能评分失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        /// <summary>
        /// Returns true when a required cell is empty, after naming the row. False means every row
        /// that is not deleted passed. Type and life cycle rows need their value and a doctor;
        /// function rows need a doctor.
        /// </summary>
        internal bool m_mthCheckTableNotNull()
        {
            //家庭类型评估
            if (m_dtFamilyType != null && m_dtFamilyType.Rows.Count > 0)
            {
                for (int i = 0; i < m_dtFamilyType.Rows.Count; i++)
                {
                    // Deleted rows are skipped because reading a current value from a deleted
                    // DataRow throws.
                    if (m_dtFamilyType.Rows[i].RowState == DataRowState.Deleted) continue;
                    if (m_dtFamilyType.Rows[i]["familystyle_int"] == DBNull.Value)
                    {
                        // The row number reported is the table index plus one, and deleted rows
                        // are counted: index 2 is reported as row 3.
                        MessageBox.Show("请选择家庭类型，在" + Convert.ToString(i + 1) + "行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                    if (m_dtFamilyType.Rows[i]["assessdoc_chr"] == DBNull.Value)
                    {
                        MessageBox.Show("请选择医生，在" + Convert.ToString(i + 1) + "行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                }
            }
            //家庭生活周期评估
            if (m_dtFamilyLiving != null && m_dtFamilyLiving.Rows.Count > 0)
            {
                for (int i = 0; i < m_dtFamilyLiving.Rows.Count; i++)
                {
                    if (m_dtFamilyLiving.Rows[i].RowState == DataRowState.Deleted) continue;
                    if (m_dtFamilyLiving.Rows[i]["familylivingcycle_int"] == DBNull.Value)
                    {
                        MessageBox.Show("请选择家庭生活周期，在" + Convert.ToString(i + 1) + "行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                    if (m_dtFamilyLiving.Rows[i]["assessdoc_chr"] == DBNull.Value)
                    {
                        MessageBox.Show("请选择医生，在" + Convert.ToString(i + 1) + "行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                }
            }
            //家庭功能评分
            if (m_dtFamilyFunction != null && m_dtFamilyFunction.Rows.Count > 0)
            {
                for (int i = 0; i < m_dtFamilyFunction.Rows.Count; i++)
                {
                    if (m_dtFamilyFunction.Rows[i].RowState == DataRowState.Deleted) continue;
                    // Function rows are checked only for the doctor. Their score column may stay
                    // empty and is saved as 0.
                    if (m_dtFamilyFunction.Rows[i]["assessdoc_chr"] == DBNull.Value)
                    {
                        MessageBox.Show("请选择医生，在" + Convert.ToString(i + 1) + "行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Saves the three assessment tables in order: type, life cycle, function. For each present
        /// table it sends deletions, then updates, then insertions, and then accepts its changes.
        /// Returns false as soon as any step fails.
        /// </summary>
        internal bool m_mthSaveFamilyAccess()
        {
            if (m_objFamily == null) return false;
            // Ending the edits first pushes pending cell values into the tables so that validation
            // and GetChanges see them. The function grid is not ended here.
            m_objView.m_dgvFamilyType.EndEdit();
            m_objView.m_dgvFamilyLiving.EndEdit();
            // Nothing is sent when any table fails validation.
            if (m_mthCheckTableNotNull()) return false;
            DataTable dtTemp = null;
            //家庭类型评估
            if (m_dtFamilyType != null)
            {
                // Deletions go first. A deleted row keeps only its Original version, so the seq id
                // is read from there.
                dtTemp = m_dtFamilyType.GetChanges(DataRowState.Deleted);
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    List<long> lstSeqId = new List<long>();
                    long lngSeqId = 0;
                    for (int j = 0; j < dtTemp.Rows.Count; j++)
                    {
                        if (dtTemp.Rows[j]["seqid_int", DataRowVersion.Original] != DBNull.Value)
                        {
                            lngSeqId = Convert.ToInt64(dtTemp.Rows[j]["seqid_int", DataRowVersion.Original]);
                            // Rows without a positive seq id were never stored and need no delete
                            // call.
                            if (lngSeqId > 0) lstSeqId.Add(lngSeqId);
                        }
                    }
                    if (lstSeqId.Count > 0)
                    {
                        if (m_objDomain.m_lngDelFamilyType(lstSeqId.ToArray()) <= 0)
                        {
                            MessageBox.Show("保存家庭类型评估失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
                // Modified rows use their own seq id and family code column.
                dtTemp = m_dtFamilyType.GetChanges(DataRowState.Modified);
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    #region 更新
                    clsFamilysType_VO[] arrvosUpdate = new clsFamilysType_VO[dtTemp.Rows.Count];
                    clsFamilysType_VO vo_updateTemp = null;
                    DataRow dr_updateTemp = null;
                    for (int i = 0; i < arrvosUpdate.Length; i++)
                    {
                        dr_updateTemp = dtTemp.Rows[i];
                        vo_updateTemp = new clsFamilysType_VO();
                        vo_updateTemp.m_lngSeqId_int = Convert.ToInt64(dr_updateTemp["seqid_int"]);
                        vo_updateTemp.m_strFamilyCode_vchr = dr_updateTemp["familycord_chr"].ToString();
                        // 0 is only a fallback, because validation already required a type value.
                        vo_updateTemp.m_intFamilyType_int = dr_updateTemp["familystyle_int"] != DBNull.Value ? Convert.ToInt32(dr_updateTemp["familystyle_int"]) : 0;
                        vo_updateTemp.m_strRemark_vchr = dr_updateTemp["remark_vchr"].ToString();
                        vo_updateTemp.m_strAssessDocId_chr = dr_updateTemp["assessdoc_chr"].ToString();
                        // Dates are sent as yyyy年MM月dd日 strings, and an empty cell becomes an
                        // empty string.
                        vo_updateTemp.m_strAccessDate_dat = dr_updateTemp["assessdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr_updateTemp["assessdate_dat"]).ToString("yyyy年MM月dd日") : "";
                        arrvosUpdate[i] = vo_updateTemp;
                    }
                    if (m_objDomain.m_lngUpdateFamilyType(arrvosUpdate) <= 0)
                    {
                        MessageBox.Show("保存家庭类型评估失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    #endregion
                }
                // A DataView over Added rows lists the new rows in a stable order. Writing
                // seqid_int keeps each row Added, so dv[i] still points at the row that produced
                // arrvos[i].
                DataView dv = new DataView(m_dtFamilyType, null, null, DataViewRowState.Added);
                if (dv != null && dv.Count > 0)
                {
                    clsFamilysType_VO[] arrvos = new clsFamilysType_VO[dv.Count];
                    clsFamilysType_VO vo_Temp = null;
                    DataRow dr_temp = null;
                    for (int i = 0; i < arrvos.Length; i++)
                    {
                        dr_temp = dv[i].Row;
                        vo_Temp = new clsFamilysType_VO();
                        // New rows take the family code from m_objFamily, not from the row.
                        vo_Temp.m_strFamilyCode_vchr = m_objFamily.m_strFamilyCord_chr;
                        vo_Temp.m_intFamilyType_int = dr_temp["familystyle_int"] != DBNull.Value ? Convert.ToInt32(dr_temp["familystyle_int"]) : 0;
                        vo_Temp.m_strRemark_vchr = dr_temp["remark_vchr"].ToString();
                        vo_Temp.m_strAssessDocId_chr = dr_temp["assessdoc_chr"].ToString();
                        vo_Temp.m_strAccessDate_dat = dr_temp["assessdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr_temp["assessdate_dat"]).ToString("yyyy年MM月dd日") : "";
                        arrvos[i] = vo_Temp;
                    }
                    long[] arrReturn = null;
                    if (m_objDomain.m_lngSaveFamilyType(arrvos, out arrReturn) <= 0)
                    {
                        MessageBox.Show("保存家庭类型评估失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // Returned ids are matched by position: the i-th id goes to the i-th added
                    // row. Any extra added rows keep an empty seq id.
                    if (arrReturn != null && arrReturn.Length != 0)
                    {
                        for (int i = 0; i < arrReturn.Length; i++)
                        {
                            dv[i].Row["seqid_int"] = arrReturn[i];
                        }
                    }
                }
                // AcceptChanges marks every row Unchanged, so the next save sends nothing again.
                // An earlier return false skips it and leaves this table's changes pending,
                // including deletions already sent.
                m_dtFamilyType.AcceptChanges();
            }
            //家庭生活周期评估
            if (m_dtFamilyLiving != null)
            {
                // Same delete, update and insert sequence as for type assessments, applied to the
                // life cycle table with its main problem column.
                dtTemp = m_dtFamilyLiving.GetChanges(DataRowState.Deleted);
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    List<long> lstSeqId = new List<long>();
                    long lngSeqId = 0;
                    for (int j = 0; j < dtTemp.Rows.Count; j++)
                    {
                        if (dtTemp.Rows[j]["seqid_int", DataRowVersion.Original] != DBNull.Value)
                        {
                            lngSeqId = Convert.ToInt64(dtTemp.Rows[j]["seqid_int", DataRowVersion.Original]);
                            if (lngSeqId > 0) lstSeqId.Add(lngSeqId);
                        }
                    }
                    if (lstSeqId.Count > 0)
                    {
                        if (m_objDomain.m_lngDelFamilyLiving(lstSeqId.ToArray()) <= 0)
                        {
                            MessageBox.Show("保存家庭生活周期失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
                dtTemp = m_dtFamilyLiving.GetChanges(DataRowState.Modified);
                // Update VOs carry the row's own seq id and family code.
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    #region 更新
                    clsFamilyLivingCycle_VO[] arrvosUpdate = new clsFamilyLivingCycle_VO[dtTemp.Rows.Count];
                    clsFamilyLivingCycle_VO vo_updateTemp = null;
                    DataRow dr_updateTemp = null;
                    for (int i = 0; i < arrvosUpdate.Length; i++)
                    {
                        dr_updateTemp = dtTemp.Rows[i];
                        vo_updateTemp = new clsFamilyLivingCycle_VO();
                        vo_updateTemp.m_lngSeqId_int = Convert.ToInt64(dr_updateTemp["seqid_int"]);
                        vo_updateTemp.m_strFamilyCode_vchr = dr_updateTemp["familycord_chr"].ToString();
                        vo_updateTemp.m_intFamilyLivingCycle_int = dr_updateTemp["familylivingcycle_int"] != DBNull.Value ? Convert.ToInt32(dr_updateTemp["familylivingcycle_int"]) : 0;
                        vo_updateTemp.m_strFamilyMainQuestion_vchr = dr_updateTemp["familymostlyproblem_vchr"].ToString();
                        vo_updateTemp.m_strRemark_vchr = dr_updateTemp["remark_vchr"].ToString();
                        vo_updateTemp.m_strAssessDocId_chr = dr_updateTemp["assessdoc_chr"].ToString();
                        vo_updateTemp.m_strAccessDate_dat = dr_updateTemp["assessdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr_updateTemp["assessdate_dat"]).ToString("yyyy年MM月dd日") : "";
                        arrvosUpdate[i] = vo_updateTemp;
                    }
                    if (m_objDomain.m_lngUpdateFamilyLiving(arrvosUpdate) <= 0)
                    {
                        MessageBox.Show("保存家庭生活周期失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    #endregion
                }
                // New life cycle rows get their generated seq ids written back by position, as in
                // the type table.
                DataView dv = new DataView(m_dtFamilyLiving, null, null, DataViewRowState.Added);
                if (dv != null && dv.Count > 0)
                {
                    clsFamilyLivingCycle_VO[] arrvos = new clsFamilyLivingCycle_VO[dv.Count];
                    clsFamilyLivingCycle_VO vo_Temp = null;
                    DataRow dr_temp = null;
                    for (int i = 0; i < arrvos.Length; i++)
                    {
                        dr_temp = dv[i].Row;
                        vo_Temp = new clsFamilyLivingCycle_VO();
                        vo_Temp.m_strFamilyCode_vchr = m_objFamily.m_strFamilyCord_chr;
                        vo_Temp.m_intFamilyLivingCycle_int = dr_temp["familylivingcycle_int"] != DBNull.Value ? Convert.ToInt32(dr_temp["familylivingcycle_int"]) : 0;
                        vo_Temp.m_strFamilyMainQuestion_vchr = dr_temp["familymostlyproblem_vchr"].ToString();
                        vo_Temp.m_strRemark_vchr = dr_temp["remark_vchr"].ToString();
                        vo_Temp.m_strAssessDocId_chr = dr_temp["assessdoc_chr"].ToString();
                        vo_Temp.m_strAccessDate_dat = dr_temp["assessdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr_temp["assessdate_dat"]).ToString("yyyy年MM月dd日") : "";
                        arrvos[i] = vo_Temp;
                    }
                    long[] arrReturn = null;
                    if (m_objDomain.m_lngSaveFamilyLiving(arrvos, out arrReturn) <= 0)
                    {
                        MessageBox.Show("保存家庭生活周期失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (arrReturn != null && arrReturn.Length != 0)
                    {
                        for (int i = 0; i < arrReturn.Length; i++)
                        {
                            dv[i].Row["seqid_int"] = arrReturn[i];
                        }
                    }
                }
                // Reached only when every life cycle step succeeded.
                m_dtFamilyLiving.AcceptChanges();
            }
            //家庭功能评分
            if (m_dtFamilyFunction != null)
            {
                // Same sequence again for function scores, whose score column is converted with
                // Convert.ToInt32.
                dtTemp = m_dtFamilyFunction.GetChanges(DataRowState.Deleted);
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    List<long> lstSeqId = new List<long>();
                    long lngSeqId = 0;
                    for (int j = 0; j < dtTemp.Rows.Count; j++)
                    {
                        if (dtTemp.Rows[j]["seqid_int", DataRowVersion.Original] != DBNull.Value)
                        {
                            lngSeqId = Convert.ToInt64(dtTemp.Rows[j]["seqid_int", DataRowVersion.Original]);
                            if (lngSeqId > 0) lstSeqId.Add(lngSeqId);
                        }
                    }
                    if (lstSeqId.Count > 0)
                    {
                        if (m_objDomain.m_lngDelFamilyFunction(lstSeqId.ToArray()) <= 0)
                        {
                            MessageBox.Show("保存家庭功能评分失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
                dtTemp = m_dtFamilyFunction.GetChanges(DataRowState.Modified);
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    #region 更新
                    clsFamilyFuction_VO[] arrvosUpdate = new clsFamilyFuction_VO[dtTemp.Rows.Count];
                    clsFamilyFuction_VO vo_updateTemp = null;
                    DataRow dr_updateTemp = null;
                    for (int i = 0; i < arrvosUpdate.Length; i++)
                    {
                        dr_updateTemp = dtTemp.Rows[i];
                        vo_updateTemp = new clsFamilyFuction_VO();
                        vo_updateTemp.m_lngSeqId_int = Convert.ToInt64(dr_updateTemp["seqid_int"]);
                        vo_updateTemp.m_strFamilyCode_vchr = dr_updateTemp["familycord_chr"].ToString();
                        // A missing score becomes 0, because the validation does not require this
                        // column.
                        vo_updateTemp.m_fltFamilyFunction_int = dr_updateTemp["familyfunction_int"] != DBNull.Value ? Convert.ToInt32(dr_updateTemp["familyfunction_int"]) : 0;
                        vo_updateTemp.m_strDescription_vchr = dr_updateTemp["description_vchr"].ToString();
                        vo_updateTemp.m_strAssessDocId_chr = dr_updateTemp["assessdoc_chr"].ToString();
                        vo_updateTemp.m_strAccessDate_dat = dr_updateTemp["assessdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr_updateTemp["assessdate_dat"]).ToString("yyyy年MM月dd日") : "";
                        arrvosUpdate[i] = vo_updateTemp;
                    }
                    if (m_objDomain.m_lngUpdateFamilyFunction(arrvosUpdate) <= 0)
                    {
                        MessageBox.Show("保存家庭功能评分失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    #endregion
                }
                // Added function rows are collected through a DataView, as for the other two
                // tables.
                DataView dv = new DataView(m_dtFamilyFunction, null, null, DataViewRowState.Added);
                if (dv != null && dv.Count > 0)
                {
                    clsFamilyFuction_VO[] arrvos = new clsFamilyFuction_VO[dv.Count];
                    clsFamilyFuction_VO vo_Temp = null;
                    DataRow dr_temp = null;
                    for (int i = 0; i < arrvos.Length; i++)
                    {
                        dr_temp = dv[i].Row;
                        vo_Temp = new clsFamilyFuction_VO();
                        vo_Temp.m_strFamilyCode_vchr = m_objFamily.m_strFamilyCord_chr;
                        vo_Temp.m_fltFamilyFunction_int = dr_temp["familyfunction_int"] != DBNull.Value ? Convert.ToInt32(dr_temp["familyfunction_int"]) : 0;
                        vo_Temp.m_strDescription_vchr = dr_temp["description_vchr"].ToString();
                        vo_Temp.m_strAssessDocId_chr = dr_temp["assessdoc_chr"].ToString();
                        vo_Temp.m_strAccessDate_dat = dr_temp["assessdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr_temp["assessdate_dat"]).ToString("yyyy年MM月dd日") : "";
                        arrvos[i] = vo_Temp;
                    }
                    long[] arrReturn = null;
                    if (m_objDomain.m_lngSaveFamilyFunction(arrvos, out arrReturn) <= 0)
                    {
                        MessageBox.Show("保存家庭功能评分失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (arrReturn != null && arrReturn.Length != 0)
                    {
                        for (int i = 0; i < arrReturn.Length; i++)
                        {
                            dv[i].Row["seqid_int"] = arrReturn[i];
                        }
                    }
                }
                // Accepting here closes the last table, so true below means every present table
                // was saved.
                m_dtFamilyFunction.AcceptChanges();
            }
            return true;
        }
        #endregion
        #region 周期性上门服务
        /// <summary>
        /// Loads the visit records for the current family and binds them to the visit grid. Without
        /// a family code it does nothing and keeps the old table.
        /// </summary>
        internal void m_mthGetFamilyVisit()
        {
            if (m_objFamily == null || string.IsNullOrEmpty(m_objFamily.m_strFamilyCord_chr)) return;
            //周期性上门服务
            if (m_objDomain.m_lngGetFamilyVisitRecord(m_objFamily.m_strFamilyCord_chr, out m_dtPeriodvisit) <= 0)
            {
                MessageBox.Show("获取家庭周期性上门服务失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else m_objView.m_dgvVisit.DataSource = m_dtPeriodvisit;
        }
        /// <summary>
        /// Saves the visit table with the same delete, update and insert sequence as the assessment
        /// tables. Returns true only when all steps succeed.
        /// </summary>
        internal bool m_mthSaveFamilyVisit()
        {
            if (m_objFamily == null) return false;
            m_objView.m_dgvVisit.EndEdit();
            // The check also returns true when the table is null or has no rows. An empty visit
            // table therefore makes this method return false, and AcceptChanges below is only
            // reached when a table exists.
            if (m_blnCheckFamilyVisitNotNull()) return false;
            DataTable dtTemp = null;

            //周期性上门服务
            if (m_dtPeriodvisit != null)
            {
                // Deleted visits are found by their Original seq id. Only positive ids are sent.
                dtTemp = m_dtPeriodvisit.GetChanges(DataRowState.Deleted);
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    List<long> lstSeqId = new List<long>();
                    long lngSeqId = 0;
                    for (int j = 0; j < dtTemp.Rows.Count; j++)
                    {
                        if (dtTemp.Rows[j]["seqid_int", DataRowVersion.Original] != DBNull.Value)
                        {
                            lngSeqId = Convert.ToInt64(dtTemp.Rows[j]["seqid_int", DataRowVersion.Original]);
                            if (lngSeqId > 0) lstSeqId.Add(lngSeqId);
                        }
                    }
                    if (lstSeqId.Count > 0)
                    {
                        if (m_objDomain.m_lngDelFamilyVisit(lstSeqId.ToArray()) <= 0)
                        {
                            MessageBox.Show("保存周期性上门服务失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
                dtTemp = m_dtPeriodvisit.GetChanges(DataRowState.Modified);
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    #region 更新
                    clsFamilyVisit_VO[] arrvosUpdate = new clsFamilyVisit_VO[dtTemp.Rows.Count];
                    clsFamilyVisit_VO vo_updateTemp = null;
                    DataRow dr_updateTemp = null;
                    for (int i = 0; i < arrvosUpdate.Length; i++)
                    {
                        dr_updateTemp = dtTemp.Rows[i];
                        vo_updateTemp = new clsFamilyVisit_VO();
                        // Update VOs carry the stored seq id and the row's own family code.
                        vo_updateTemp.m_lngSeqId = Convert.ToInt64(dr_updateTemp["seqid_int"]);
                        vo_updateTemp.m_strFamilyCode_vchr = dr_updateTemp["familycord_chr"].ToString();
                        vo_updateTemp.m_strS_vchr = dr_updateTemp["s_vchr"].ToString();
                        vo_updateTemp.m_strO_vchr = dr_updateTemp["o_vchr"].ToString();
                        vo_updateTemp.m_strA_vchr = dr_updateTemp["a_vchr"].ToString();
                        vo_updateTemp.m_strP_vchr = dr_updateTemp["p_vchr"].ToString();
                        vo_updateTemp.m_strRemark_vchr = dr_updateTemp["remark_vchr"].ToString();
                        vo_updateTemp.m_strVisitDate_dat = dr_updateTemp["visitdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr_updateTemp["visitdate_dat"]).ToString("yyyy年MM月dd日") : "";
                        vo_updateTemp.m_strCause_vchr = dr_updateTemp["cause_vchr"].ToString();
                        vo_updateTemp.m_strQuestion_vchr = dr_updateTemp["question_vchr"].ToString();
                        vo_updateTemp.m_strRecorddate_date = dr_updateTemp["recorddate_date"] != DBNull.Value ? Convert.ToDateTime(dr_updateTemp["recorddate_date"]).ToString("yyyy年MM月dd日") : "";
                        // Serial number falls back to 0 only in form, because validation already
                        // required it.
                        vo_updateTemp.m_intSerialNum_int = dr_updateTemp["serialnum_int"] != DBNull.Value ? Convert.ToInt32(dr_updateTemp["serialnum_int"]) : 0;
                        arrvosUpdate[i] = vo_updateTemp;
                    }
                    if (m_objDomain.m_lngUpdateFamilyVisit(arrvosUpdate) <= 0)
                    {
                        MessageBox.Show("保存周期性上门服务失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    #endregion
                }
                // Added visit rows are collected in view order so that generated ids can be
                // written back by position.
                DataView dv = new DataView(m_dtPeriodvisit, null, null, DataViewRowState.Added);
                if (dv != null && dv.Count > 0)
                {
                    clsFamilyVisit_VO[] arrvos = new clsFamilyVisit_VO[dv.Count];
                    clsFamilyVisit_VO vo_Temp = null;
                    DataRow dr_temp = null;
                    for (int i = 0; i < arrvos.Length; i++)
                    {
                        dr_temp = dv[i].Row;
                        vo_Temp = new clsFamilyVisit_VO();
                        // New visits take the family code from m_objFamily.
                        vo_Temp.m_strFamilyCode_vchr = m_objFamily.m_strFamilyCord_chr;
                        vo_Temp.m_strS_vchr = dr_temp["s_vchr"].ToString();
                        vo_Temp.m_strO_vchr = dr_temp["o_vchr"].ToString();
                        vo_Temp.m_strA_vchr = dr_temp["a_vchr"].ToString();
                        vo_Temp.m_strP_vchr = dr_temp["p_vchr"].ToString();
                        vo_Temp.m_strRemark_vchr = dr_temp["remark_vchr"].ToString();
                        vo_Temp.m_strVisitDate_dat = dr_temp["visitdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr_temp["visitdate_dat"]).ToString("yyyy年MM月dd日") : "";
                        vo_Temp.m_strCause_vchr = dr_temp["cause_vchr"].ToString();
                        vo_Temp.m_strQuestion_vchr = dr_temp["question_vchr"].ToString();
                        vo_Temp.m_strRecorddate_date = dr_temp["recorddate_date"] != DBNull.Value ? Convert.ToDateTime(dr_temp["recorddate_date"]).ToString("yyyy年MM月dd日") : "";
                        vo_Temp.m_intSerialNum_int = dr_temp["serialnum_int"] != DBNull.Value ? Convert.ToInt32(dr_temp["serialnum_int"]) : 0;
                        arrvos[i] = vo_Temp;
                    }
                    long[] arrReturn = null;
                    if (m_objDomain.m_lngInsertFamilyVisit(arrvos, out arrReturn) <= 0)
                    {
                        MessageBox.Show("保存周期性上门服务失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (arrReturn != null && arrReturn.Length != 0)
                    {
                        for (int i = 0; i < arrReturn.Length; i++)
                        {
                            // Each returned id fills the seq id of the added row at the same
                            // position.
                            dv[i].Row["seqid_int"] = arrReturn[i];
                        }
                    }
                }
            }
            // Marks all visit rows Unchanged so later saves send only new edits.
            m_dtPeriodvisit.AcceptChanges();
            return true;
        }
        /// <summary>
        /// Returns true to block saving: when a row lacks a visit date, record date or serial
        /// number, and also when the table is null or empty. The row numbers in the messages count
        /// from 1 and include deleted rows.
        /// </summary>
        internal bool m_blnCheckFamilyVisitNotNull()
        {
            //周期性上门服务
            if (m_dtPeriodvisit != null && m_dtPeriodvisit.Rows.Count > 0)
            {
                for (int i = 0; i < m_dtPeriodvisit.Rows.Count; i++)
                {
                    // Deleted rows are skipped because their current values cannot be read.
                    if (m_dtPeriodvisit.Rows[i].RowState == DataRowState.Deleted) continue;
                    if (m_dtPeriodvisit.Rows[i]["visitdate_dat"] == DBNull.Value)
                    {
                        MessageBox.Show("请输入访视时间，在" + Convert.ToString(i + 1) + "行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                    if (m_dtPeriodvisit.Rows[i]["recorddate_date"] == DBNull.Value)
                    {
                        MessageBox.Show("请输入记录时间，在" + Convert.ToString(i + 1) + "行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                    if (m_dtPeriodvisit.Rows[i]["serialnum_int"] == DBNull.Value)
                    {
                        MessageBox.Show("请输入序号，在" + Convert.ToString(i + 1) + "行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return true;
                    }
                }
                // False is returned only for a non-empty table where every row that is not deleted
                // has all three values.
                return false;
            }
            else
                return true;
        }
        #endregion
        /// <summary>
        /// 修改关系
        /// </summary>
        internal void m_mthShowModifyRelation()
        {
            // Builds a detached table of the member fields that the relation dialog needs. The seq
            // id column is typed int to match m_intSEQID_INT.
            DataTable dtTemp = new DataTable();
            DataColumn[] dcTemp = new DataColumn[]{
                new DataColumn("seqid_int",typeof(int)),
                new DataColumn("inhabitantcode_chr",typeof(string)),
                new DataColumn("inhabitantname_vchr",typeof(string)),
                new DataColumn("birthdate_vchr",typeof(string)),
                new DataColumn("sex",typeof(string)),
                new DataColumn("rehouseholder_vchr",typeof(string))           
            };
            dtTemp.Columns.AddRange(dcTemp);
            // m_objListMember must already be loaded, and m_objFamily and m_dtDictSet must be set,
            // before this runs.
            int i = m_objListMember.Count;
            DataRow dr = null;
            for (int j = 0; j < i; j++)
            {
                dr = dtTemp.NewRow();
                dr["seqid_int"] = m_objListMember[j].m_intSEQID_INT;
                dr["inhabitantcode_chr"] = m_objListMember[j].m_strINHABITANTCODE_CHR;
                dr["inhabitantname_vchr"] = m_objListMember[j].m_strINHABITANTNAME_VCHR;
                // Birth date is formatted without the MinValue check used in the member list view.
                dr["birthdate_vchr"] = m_objListMember[j].m_dtmBIRTHDATE_DAT.ToString("yyyy-MM-dd");
                dr["sex"] = m_objListMember[j].m_strSEX_VCHR;
                dr["rehouseholder_vchr"] = m_objListMember[j].m_strREHOUSEHOLDER_VCHR;
                dtTemp.Rows.Add(dr);
            }
            // AcceptChanges sets every row to Unchanged, so any row state the dialog sees later
            // comes from its own edits.
            dtTemp.AcceptChanges();
            // The filter stays on m_dtDictSet.DefaultView after this call. ToTable copies only the
            // kind 13 rows into a separate table for the dialog.
            m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 13";
            DataTable dtObjRelationShip = m_dtDictSet.DefaultView.ToTable();
            frmModifyRelation objRelationShip = new frmModifyRelation(m_objFamily.m_strFamilyCord_chr, dtTemp, dtObjRelationShip);
            // Gives the dialog the household's current householder code before it opens.
            objRelationShip._m_strHouseHolderCodeOrigin = m_objFamily.m_strInhabitantCode_chr;
            if (objRelationShip.ShowDialog() == DialogResult.Yes)
            {
                // After Yes, the family and its members are loaded again by code, so the view
                // shows the relations the dialog stored.
                m_mthGetFamilyAndMembersByCode(m_objFamily.m_strFamilyCord_chr, true);
            }
            objRelationShip.Dispose();
        }
        /// <summary>
        /// 家庭查询
        /// </summary>
        internal void m_mthShowFamilyQuery()
        {
            // Reaches the main form by reflection, using the assembly and type named in the
            // strings, so no compile-time reference to it is needed.
            jalmeDor.CommunitySystem.clsCtl_Public objCtl_Public = new jalmeDor.CommunitySystem.clsCtl_Public();
            // Asks the main form for an already open query module. The cast expects that control
            // type or null.
            ctlFamilyIntegrateSelect objCtl = (ctlFamilyIntegrateSelect)objCtl_Public.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_iwiReturnOpenModule", "ctlFamilyIntegrateSelect", m_objView.FindForm());
            if (objCtl == null)
                objCtl = new ctlFamilyIntegrateSelect();
            // Shows either the found module or the new one through the main form, with this view's
            // form as the owner.
            objCtl_Public.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", objCtl, m_objView.FindForm());
        }
        /// <summary>
        /// p_intMemberCount is set to 0 first so it has a value before the call. The domain's
        /// result code is ignored, so the count is whatever the domain wrote.
        /// </summary>
        internal void m_mthCalculateMemberCount(string p_strFamilyCode, out int p_intMemberCount)
        {
            p_intMemberCount = 0;
            m_objDomain.m_lngCalculateMemberCount(p_strFamilyCode, out p_intMemberCount);
        }
        /// <summary>
        /// Returns true only when the domain delete returns a positive value.
        /// </summary>
        internal bool m_blnDeleteFamily(string p_strFamilyCode)
        {
            if (m_objDomain.m_lngDeleteFamily(p_strFamilyCode) <= 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes every stored record of one kind for a family. The kind is chosen by p_strType:
        /// "type", "function", "living" or "visit". It first loads the records, then sends all
        /// their seq ids in one delete call.
        /// </summary>
        internal bool m_blnDeleteFamilyRelation(string p_strFamilyCode, string p_strType)
        {
            DataTable dt = new DataTable();
            long[] arrSeqId = null;
            long lngRes = 0;
            // An unknown p_strType leaves lngRes at 0, so the method returns false.
            switch (p_strType)
            {
                case "type":
                    lngRes = 1;
                    // The fetch result is not checked. A null table skips the delete and leaves
                    // lngRes at 1, so the method reports success.
                    m_objDomain.m_lngGetFamilyType(p_strFamilyCode, out dt);
                    if (dt != null)
                    {
                        arrSeqId = new long[dt.Rows.Count];
                        for (int i = 0; i < arrSeqId.Length; i++)
                        {
                            DataRow dr = dt.Rows[i];
                            // A missing seq id becomes 0 and is still sent. For example, three
                            // stored rows produce a three-element array passed to one delete call.
                            arrSeqId[i] = (dr["seqid_int"] == DBNull.Value ? 0 : Convert.ToInt64(dr["seqid_int"]));
                        }
                        lngRes = m_objDomain.m_lngDelFamilyType(arrSeqId);
                    }
                    break;
                case "function":
                    lngRes = 1;
                    // Function records follow the same load-then-delete pattern.
                    m_objDomain.m_lngGetFamilyFunction(p_strFamilyCode, out dt);
                    if (dt != null)
                    {
                        arrSeqId = new long[dt.Rows.Count];
                        for (int i = 0; i < arrSeqId.Length; i++)
                        {
                            DataRow dr = dt.Rows[i];
                            arrSeqId[i] = (dr["seqid_int"] == DBNull.Value ? 0 : Convert.ToInt64(dr["seqid_int"]));
                        }
                        lngRes = m_objDomain.m_lngDelFamilyFunction(arrSeqId);
                    }
                    break;
                case "living":
                    lngRes = 1;
                    // Life cycle records follow the same load-then-delete pattern.
                    m_objDomain.m_lngGetFamilyLiving(p_strFamilyCode, out dt);
                    if (dt != null)
                    {
                        arrSeqId = new long[dt.Rows.Count];
                        for (int i = 0; i < arrSeqId.Length; i++)
                        {
                            DataRow dr = dt.Rows[i];
                            arrSeqId[i] = (dr["seqid_int"] == DBNull.Value ? 0 : Convert.ToInt64(dr["seqid_int"]));
                        }
                        lngRes = m_objDomain.m_lngDelFamilyLiving(arrSeqId);
                    }
                    break;
                case "visit":
                    lngRes = 1;
                    // Visit records follow the same load-then-delete pattern.
                    m_objDomain.m_lngGetFamilyVisitRecord(p_strFamilyCode, out dt);
                    if (dt != null)
                    {
                        arrSeqId = new long[dt.Rows.Count];
                        for (int i = 0; i < arrSeqId.Length; i++)
                        {
                            DataRow dr = dt.Rows[i];
                            arrSeqId[i] = (dr["seqid_int"] == DBNull.Value ? 0 : Convert.ToInt64(dr["seqid_int"]));
                        }
                        lngRes = m_objDomain.m_lngDelFamilyVisit(arrSeqId);
                    }
                    break;
                default:
                    break;
            }
            // Only the delete call's result decides the outcome, except for the null-table case
            // above.
            if (lngRes <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 设置家庭信息到界面
        /// </summary>
        /// <param name="p_objFamilyVO"></param>
        internal void m_mthSetFamilyInfo(clsFamilyRecord_VO p_objFamilyVO)
        {
            // A null VO is ignored, and the currently shown family stays in place.
            if (p_objFamilyVO == null) return;
            // The given VO becomes the current family directly, with no fetch. Only its family
            // code is used to look up members and problems.
            m_objFamily = p_objFamilyVO;
            //家庭成员
            clsInhabitantRecord_VO[] arrvo = null;
            if (m_objListMember == null) m_objListMember = new List<clsInhabitantRecord_VO>();
            m_objListMember.Clear();
            if (m_objDomain.m_lngGetFamilyMember(m_objFamily.m_strFamilyCord_chr, out arrvo) > 0)
            {
                if (arrvo != null && arrvo.Length != 0) m_objListMember.AddRange(arrvo);
            }
            else
            {
                MessageBox.Show("获取家庭成员信息失败！", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            //获取家庭主要问题
            clsFamilyMainHealth_VO[] arrFamilyMainHealth = null;
            if (m_objListFamilyMainHealth == null) m_objListFamilyMainHealth = new List<clsFamilyMainHealth_VO>();
            m_objListFamilyMainHealth.Clear();
            if (m_objDomain.m_lngGetFamilyMainHealth(m_objFamily.m_strFamilyCord_chr, out arrFamilyMainHealth) > 0)
            {
                if (arrFamilyMainHealth != null && arrFamilyMainHealth.Length != 0) m_objListFamilyMainHealth.AddRange(arrFamilyMainHealth);
            }
            else
            {
                MessageBox.Show("获取家庭主要健康问题失败！", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The view is filled with the given VO even if a member or problem fetch failed, in
            // which case the list views come out empty.
            m_objView.m_mthSetView(m_objFamily);
            if (m_objListMember != null) m_mthShowToListView(m_objListMember, m_objView.m_listMember);
            if (m_objListFamilyMainHealth != null) m_mthShowToListView(m_objListFamilyMainHealth, m_objView.m_lsvFamilyMainHealth);
        }
        /// <summary>
        /// 根据社区代码获取所属区域的邮政编码
        /// </summary>
        /// <param name="p_strCommunityCode"></param>
        /// <returns></returns>
        internal string m_strGetPostCodeByCommunityCode(string p_strCommunityCode)
        {
            // The domain's return code is ignored, so the caller gets whatever postal code value
            // the domain wrote, even on failure.
            string strPost = string.Empty;
            m_objDomain.m_lngPostCodeByCommunityCode(p_strCommunityCode, out strPost);
            return strPost;
        }
        /// <summary>
        /// 获取系统参数状态
        /// </summary>
        /// <param name="p_strID1"></param>
        /// <param name="p_strID2"></param>
        /// <param name="p_lngValue"></param>
        /// <returns></returns>
        internal long m_lngGetSystemFunctionSettingOutStatus(string p_strID1, string p_strID2, out long p_lngValue)
        {
            // Passes the two ids straight to the domain and returns its code unchanged. p_lngValue
            // carries the setting value.
            return m_objDomain.m_lngGetSystemFunctionSettingOutStatus(p_strID1, p_strID2, out p_lngValue);
        }
        internal void m_mthGetCSInfo(string p_strcommunityCode_chr, out string p_CSName)
        {
            // On failure it shows a message, and p_CSName keeps whatever the domain wrote.
            if (m_objDomain.m_lngGetCSInfo(p_strcommunityCode_chr, out p_CSName) <= 0)
            {
                MessageBox.Show("获取社区基本信息失败！", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
