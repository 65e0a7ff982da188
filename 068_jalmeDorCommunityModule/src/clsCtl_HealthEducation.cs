/*
 * Runs the health education activity screen on a ctlHealthEducation view. It loads records through
 * clsDcl_HealthEducation, lists them in m_lsvHealthEducation, copies a chosen record into the
 * form, and reads the form back into a clsHealthEducation_VO for saving. The record being edited
 * is kept in m_dtp_ActivityDate.Tag: a null Tag makes m_mthSave insert, a set Tag makes it update,
 * and m_mthDeleteRecord needs it set. Two caches hold the last loaded records, the array
 * m_objHealthEducationArr and the list m_listHealthEducation; save and delete patch both and
 * redraw the list view instead of reloading. The six archive check boxes are packed into one
 * six-character string of '0' and '1'.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystemVO;
using System.Text;


namespace jalmeDor.CommunityModule
{
    public class clsCtl_HealthEducation:Base.Gui.clsController_Base
    {
        #region 声明内部变量
        private clsDcl_HealthEducation m_objDomain;
        private ctlHealthEducation m_objView;
        /// <summary>
        /// Filled by m_mthGetDict through an out argument; no other member here writes it.
        /// </summary>
        internal System.Data.DataTable m_dtbEmployeeTable;
        /// <summary>
        /// List copy of the cached records that feeds the list view. It is rebuilt from the array
        /// after an insert, and the array is rebuilt from it after a delete.
        /// </summary>
        private List<jalmeDor.CommunitySystemVO.clsHealthEducation_VO> m_listHealthEducation;
        /// <summary>
        /// Array copy of the cached records, filled by the domain queries through ref. An insert
        /// prepends to it, so the newest record is listed first.
        /// </summary>
        private clsHealthEducation_VO[] m_objHealthEducationArr;

        #endregion

        //健康宣教构造函数
        public clsCtl_HealthEducation(ctlHealthEducation p_objView)
        {
            m_objView = p_objView;
            m_objDomain = new clsDcl_HealthEducation();
        }

        #region public method
        /// <summary>
        /// 获取“负责人”的DictionaryEntry表
        /// </summary>
        public void m_mthGetDict()
        {
            long m_lngRes = 0;
            // A result above zero counts as success; otherwise only a message is shown, and the
            // table holds whatever the domain call assigned to the out argument.
            m_lngRes = m_objDomain.m_lngGetEmployee(out m_dtbEmployeeTable);
            if (!(m_lngRes > 0))
                MessageBox.Show("员工信息获取失败", "重性精神疾病患者个人信息补充表", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// The domain result code is ignored; success is judged only by whether the array came back
        /// non-empty.
        /// </summary>
        public void m_mthGetHealthEducation(int intType)
        {
            //健康宣教记录
            m_objDomain.m_lngGetHistoryRecord(intType, ref m_objHealthEducationArr);

            // With no rows, the cached list and the list view keep their previous contents. No
            // message is shown, unlike the search overload.
            if (m_objHealthEducationArr != null && m_objHealthEducationArr.Length != 0)
            {
                if (m_listHealthEducation == null)
                {
                    m_listHealthEducation = new List<clsHealthEducation_VO>();
                }
                else
                {
                    m_listHealthEducation.Clear();
                }
                m_listHealthEducation.AddRange(m_objHealthEducationArr);
                m_mthShowToListView(m_listHealthEducation, m_objView.m_lsvHealthEducation);
            }
        }
        /// <summary>
        /// 根据查询条件获取记录
        /// </summary>
        /// <param name="p_strCheck">查询类型</param>
        /// <param name="p_dtmStartTime">开始时间</param>
        /// <param name="p_dtmEndTime">结束时间</param>
        /// <param name="p_dtmStartDate">开始日期</param>
        /// <param name="p_dtmEndDate">结束日期</param>
        /// <param name="p_strTheme">主题</param>
        /// <param name="p_strRecordName">录入人</param>
        /// <param name="p_strActivityType">活动类型</param>
        public void m_mthGetHealthEducation(string p_strCheck, DateTime p_dtmStartTime, DateTime p_dtmEndTime, DateTime p_dtmStartDate, DateTime p_dtmEndDate, string p_strTheme, string p_strRecordName, string p_strActivityType)
        {
            // The result code is ignored here too; a null or empty array leaves the cache and view
            // unchanged apart from the message.
            m_objDomain.m_lngGetHistoryRecord(p_strCheck, p_dtmStartTime, p_dtmEndTime, p_dtmStartDate, p_dtmEndDate, p_strTheme, p_strRecordName, p_strActivityType, ref m_objHealthEducationArr);

            if (m_objHealthEducationArr != null && m_objHealthEducationArr.Length != 0)
            {
                if (m_listHealthEducation == null)
                {
                    m_listHealthEducation = new List<clsHealthEducation_VO>();
                }
                else
                {
                    m_listHealthEducation.Clear();
                }
                m_listHealthEducation.AddRange(m_objHealthEducationArr);
                m_mthShowToListView(m_listHealthEducation, m_objView.m_lsvHealthEducation);
            }
            else
            {
                MessageBox.Show("没有找到符合条件的数据！", "高级查询", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 将数据显示在UI上
        /// </summary>
        /// <param name="p_objHealthEducationVO">数据的来源</param>
        public void ShowValueToUI(clsHealthEducation_VO p_objHealthEducationVO)
        {
            if (p_objHealthEducationVO == null) return;
            // The date pickers are set through their text in a yyyy年MM月dd日 pattern, not through
            // DateTime values.
            m_objView.m_dtp_ActivityDate.Text = p_objHealthEducationVO.m_dtmactivitytime_dat.ToString("yyyy年MM月dd日");

            m_objView.txt_ActAddr.Text = p_objHealthEducationVO.m_stractivityaddr_vchr;
            m_objView.txt_ActType.Text = p_objHealthEducationVO.m_stractivitytype_vchr;
            m_objView.txt_Orga.Text = p_objHealthEducationVO.m_strorganizers_vchr;
            m_objView.txt_Partners.Text = p_objHealthEducationVO.m_strpartner_vchr;
            m_objView.m_txtTotal.Text = p_objHealthEducationVO.m_strjoininnum_vchr;
            m_objView.m_txtMainPoint.Text = p_objHealthEducationVO.m_stractivitmainpiont_vchr;
            m_objView.txt_XuanJR.Text = p_objHealthEducationVO.m_streducator_vchr;
            m_objView.txt_ActTopi.Text = p_objHealthEducationVO.m_stractivitytheme_vchr;
            m_objView.txt_ActSumm.Text = p_objHealthEducationVO.m_stractivitysummary_vchr;
            m_objView.txt_ActEval.Text = p_objHealthEducationVO.m_stractivitycomment_vchr;

            // The archive string is only decoded when it has exactly six characters, one per box
            // in the order chk_PaperMate, chk_picMate, chk_priMate, chk_MovMate, chk_CitSigm,
            // chk_Others. For example, "100001" ticks the first and last boxes and fills
            // txt_Others. Boxes are only ever ticked here and never unticked, so m_mthClear must
            // run first for a '0' to show as an empty box.
            if (p_objHealthEducationVO.m_stractivityarchives_chr.Length == 6)
            {
                char[] myChars = p_objHealthEducationVO.m_stractivityarchives_chr.ToCharArray();
                if (myChars[0] == '1')
                {
                    m_objView.chk_PaperMate.Checked = true;
                }
                if (myChars[1] == '1')
                {
                    m_objView.chk_picMate.Checked = true;
                }
                if (myChars[2] == '1')
                {
                    m_objView.chk_priMate.Checked = true;
                }
                if (myChars[3] == '1')
                {
                    m_objView.chk_MovMate.Checked = true;
                }
                if (myChars[4] == '1')
                {
                    m_objView.chk_CitSigm.Checked = true;
                }
                if (myChars[5] == '1')
                {
                    m_objView.chk_Others.Checked = true;
                    m_objView.txt_Others.Text = p_objHealthEducationVO.m_stractivityarchivesqt_vchr;
                }
            }

            m_objView.m_dtp_MaskedDate.Text = p_objHealthEducationVO.m_dtmrecorddate_dat.ToString("yyyy年MM月dd日");
            m_objView.m_txtListRecorder.Text = p_objHealthEducationVO.m_strrecordername_vchr;
            // Text carries the recorder's name and Value the recorder's id; m_mthGetUI reads both
            // back.
            m_objView.m_txtListRecorder.Value = p_objHealthEducationVO.m_strrecorderid_vchr;
        }

        /// <summary>
        /// Resets the form fields and empties the type-number list view. It does not touch
        /// m_dtp_ActivityDate.Tag, so a record already selected for editing stays the target of the
        /// next save.
        /// </summary>
        public void m_mthClear()
        {
            m_objView.m_dtp_ActivityDate.Text = "____年__月__日";
            m_objView.txt_ActAddr.Text = "";
            m_objView.txt_ActType.Text = "";
            m_objView.txt_Orga.Text = "";
            m_objView.txt_Partners.Text = "";
            m_objView.txt_PeopNum.Text = "";
            m_objView.m_txtMainPoint.Text = "";
            m_objView.txt_XuanJR.Text = "";
            m_objView.txt_ActTopi.Text = "";
            m_objView.txt_ActSumm.Text = "";
            m_objView.txt_ActEval.Text = "";
            m_objView.chk_PaperMate.Checked = false;
            m_objView.chk_picMate.Checked = false;
            m_objView.chk_priMate.Checked = false;
            m_objView.chk_MovMate.Checked = false;
            m_objView.chk_CitSigm.Checked = false;
            m_objView.chk_Others.Checked = false;
            m_objView.m_dtp_MaskedDate.Text = "____年__月__日";
            m_objView.m_txtListRecorder.Text = "";
            m_objView.m_lsvTypeNum.Items.Clear();
            m_objView.m_txtTotal.Text = "";
        }

        /// <summary>
        /// Reads the form into the VO passed by reference. If any check fails, it shows a message
        /// and sets the reference to null, which callers use as the signal to stop. Fields assigned
        /// before the failing check are discarded along with it.
        /// </summary>
        public void m_mthGetUI(ref clsHealthEducation_VO p_objHealthEducationVO)
        {

            //获取基本信息
            if (m_objView.m_dtp_ActivityDate.Text == "    年  月  日")
            {
                // A date box still showing the blank mask text counts as no date chosen.
                MessageBox.Show("请选择活动时间！", "健康宣教", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                p_objHealthEducationVO = null;
                return;
            }
            // Convert.ToDateTime parses the box text and throws a FormatException if it cannot.
            p_objHealthEducationVO.m_dtmactivitytime_dat = Convert.ToDateTime(m_objView.m_dtp_ActivityDate.Text);
            p_objHealthEducationVO.m_stractivityaddr_vchr = m_objView.txt_ActAddr.Text.Trim();
            p_objHealthEducationVO.m_stractivitytype_vchr = m_objView.txt_ActType.Text.Trim();
            p_objHealthEducationVO.m_strorganizers_vchr = m_objView.txt_Orga.Text.Trim();
            p_objHealthEducationVO.m_strpartner_vchr = m_objView.txt_Partners.Text.Trim();
            p_objHealthEducationVO.m_strjoininnum_vchr = m_objView.m_txtTotal.Text.Trim();
            p_objHealthEducationVO.m_stractivitmainpiont_vchr = m_objView.m_txtMainPoint.Text.ToString().Trim();
            p_objHealthEducationVO.m_streducator_vchr = m_objView.txt_XuanJR.Text.Trim();
            p_objHealthEducationVO.m_stractivitytheme_vchr = m_objView.txt_ActTopi.Text.Trim();
            p_objHealthEducationVO.m_stractivitysummary_vchr = m_objView.txt_ActSumm.Text.Trim();
            p_objHealthEducationVO.m_stractivitycomment_vchr = m_objView.txt_ActEval.Text.Trim();
            //获取建档资料
            StringBuilder sb = new StringBuilder();
            // Appends one character per check box in a fixed order, which ShowValueToUI decodes by
            // position. With only the second and sixth boxes ticked, the result is "010001".
            if (m_objView.chk_PaperMate.Checked)
            {
                sb.Append('1');
            }
            else
            {
                sb.Append('0');
            }
            if (m_objView.chk_picMate.Checked)
            {
                sb.Append('1');
            }
            else
            {
                sb.Append('0');
            }
            if (m_objView.chk_priMate.Checked)
            {
                sb.Append('1');
            }
            else
            {
                sb.Append('0');
            }
            if (m_objView.chk_MovMate.Checked)
            {
                sb.Append('1');
            }
            else
            {
                sb.Append('0');
            }
            if (m_objView.chk_CitSigm.Checked)
            {
                sb.Append('1');
            }
            else
            {
                sb.Append('0');
            }
            if (m_objView.chk_Others.Checked)
            {
                sb.Append('1');
                // The free-text archive note is copied only when the last box is ticked; otherwise
                // the VO keeps its default value.
                p_objHealthEducationVO.m_stractivityarchivesqt_vchr = m_objView.txt_Others.Text.Trim();
            }
            else
            {
                sb.Append('0');
            }
            p_objHealthEducationVO.m_stractivityarchives_chr = sb.ToString();
            //获取表尾信息
            if (m_objView.m_dtp_MaskedDate.Text == "    年  月  日")
            {
                MessageBox.Show("请选择填表时间！", "健康宣教", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                p_objHealthEducationVO = null;
                return;
            }
            p_objHealthEducationVO.m_dtmrecorddate_dat = Convert.ToDateTime(m_objView.m_dtp_MaskedDate.Text);
            // The recorder name must be non-empty before the name and id are copied.
            if (m_objView.m_txtListRecorder.Text == "")
            {
                MessageBox.Show("请选择负责人签名！", "健康宣教", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                p_objHealthEducationVO = null;
                return;
            }
            p_objHealthEducationVO.m_strrecordername_vchr = m_objView.m_txtListRecorder.Text.Trim();
            p_objHealthEducationVO.m_strrecorderid_vchr = m_objView.m_txtListRecorder.Value.Trim();
        }

        public void m_mthSave()
        {
            //1. 获取数据
            jalmeDor.CommunitySystemVO.clsHealthEducation_VO healthEducationVO = new clsHealthEducation_VO();
            // m_mthGetUI replaces the reference with null when a check fails, so this null test is
            // what stops the save.
            m_mthGetUI(ref healthEducationVO);
            if (healthEducationVO == null) return;
            // Every saved record, new or edited, is given status 1.
            healthEducationVO.m_intstatus_int = 1;

            //3. 保存此信息
            if (m_objView.m_dtp_ActivityDate.Tag == null)
            {
                //新纪录
                long p_lngSeqId = 0;
                // The new id comes back through the out argument and is stored in the VO. The VO
                // then becomes the Tag, so a second save of the same form updates instead of
                // inserting again.
                if (m_objDomain.m_lngAddNewRecord(healthEducationVO, out p_lngSeqId) > 0)
                {
                    healthEducationVO.m_lngseqid_int = p_lngSeqId;
                    m_objView.m_dtp_ActivityDate.Tag = healthEducationVO;
                    //更新健康宣教记录
                    if (m_objHealthEducationArr == null)
                    {
                        m_objHealthEducationArr = new clsHealthEducation_VO[1];
                        m_objHealthEducationArr[0] = healthEducationVO;
                    }
                    else
                    {
                        // The new record goes to position 0 and the older ones shift up by one.
                        // For example, two cached records become three, with the new one first.
                        int arrLength = m_objHealthEducationArr.Length;
                        clsHealthEducation_VO[] newObjArr = new clsHealthEducation_VO[arrLength + 1];
                        newObjArr[0] = healthEducationVO;
                        for (int i = 1; i < arrLength + 1; i++)
                        {
                            newObjArr[i] = m_objHealthEducationArr[i - 1];
                        }
                        m_objHealthEducationArr = newObjArr;
                    }
                    //更新List
                    if (m_listHealthEducation == null)
                    {
                        m_listHealthEducation = new List<clsHealthEducation_VO>();
                    }
                    else
                    {
                        m_listHealthEducation.Clear();
                    }
                    // The list is rebuilt wholly from the array, so afterwards it matches the
                    // array order exactly.
                    m_listHealthEducation.AddRange(m_objHealthEducationArr);
                    m_mthShowToListView(m_listHealthEducation, m_objView.m_lsvHealthEducation);

                    m_objView.m_dtp_ActivityDate.Tag = healthEducationVO;
                    MessageBox.Show("保存成功！", "健康宣教", MessageBoxButtons.OK);
                }
                else
                {
                    MessageBox.Show("保存失败！", "健康宣教", MessageBoxButtons.OK);
                }
            }
            else
            {
                //旧记录
                healthEducationVO.m_lngseqid_int = ((clsHealthEducation_VO)m_objView.m_dtp_ActivityDate.Tag).m_lngseqid_int;
                // The record id comes from the Tag record, while every other field comes fresh
                // from the form.
                if (m_objDomain.m_lngUpdateRecord(healthEducationVO) > 0)              
                {
                    // The list entry and the array entry with the same seq id are both replaced.
                    int i, arrLength = m_listHealthEducation.Count;
                    for (i = 0; i < arrLength; i++)
                    {
                        if (m_listHealthEducation[i].m_lngseqid_int == healthEducationVO.m_lngseqid_int)
                        {
                            m_listHealthEducation[i] = healthEducationVO;
                            // The view is redrawn inside the loop, once for each matching entry.
                            m_mthShowToListView(m_listHealthEducation, m_objView.m_lsvHealthEducation);
                        }
                    }
                    if (m_objHealthEducationArr != null)
                    {
                        for (i = 0; i < m_objHealthEducationArr.Length; i++)
                        {
                            if (m_objHealthEducationArr[i].m_lngseqid_int == healthEducationVO.m_lngseqid_int)
                            {
                                m_objHealthEducationArr[i] = healthEducationVO;
                            }
                        }
                    }
                    // The updated VO becomes the new Tag, so later saves and deletes work on the
                    // latest record.
                    m_objView.m_dtp_ActivityDate.Tag = healthEducationVO;
                    MessageBox.Show("修改成功！", "健康宣教", MessageBoxButtons.OK);
                }
                else
                {
                    MessageBox.Show("修改失败！", "健康宣教", MessageBoxButtons.OK);
                }
            }
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        public void m_mthDeleteRecord()
        {
            // Does nothing unless a record has been loaded into the form through the Tag.
            if (m_objView.m_dtp_ActivityDate.Tag == null) return;
            if (MessageBox.Show("你确定要删除这个记录吗？", "健康宣教", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                // The id is read before the Tag is cleared. It is used both for the database
                // delete and to find the cached list entry.
                long seqId = ((clsHealthEducation_VO)m_objView.m_dtp_ActivityDate.Tag).m_lngseqid_int;

                if ( m_objDomain.m_lngDeleteRecord(seqId) > 0)
                {
                    int index = m_intFindListIndex(m_listHealthEducation, seqId);
                    if (index >= 0)
                    {
                        m_listHealthEducation.RemoveAt(index);
                    }
                    m_objView.m_dtp_ActivityDate.Tag = null;

                    // The array is rebuilt from the list after the removal, and only if it existed
                    // before. When the list ends up empty, the loop never runs and the array stays
                    // null; deleting the only record, for example, leaves an empty list and a null
                    // array.
                    if (m_objHealthEducationArr != null)
                    {
                        m_objHealthEducationArr = null;
                        for (int i = 0; i < m_listHealthEducation.Count; i++)
                        {
                            if (m_objHealthEducationArr == null)
                            {
                                m_objHealthEducationArr = new clsHealthEducation_VO[m_listHealthEducation.Count];
                            }
                            m_objHealthEducationArr[i] = m_listHealthEducation[i];
                        }
                    }
                    m_mthShowToListView(m_listHealthEducation, m_objView.m_lsvHealthEducation);
                    MessageBox.Show("删除成功！", "健康宣教", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("删除失败！", "健康宣教", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
     
        #endregion

        #region internal method
        /// <summary>
        /// Binds the records to a ComboBox through a fresh BindingSource. DataSource is cleared
        /// first so the member names are set while no old source is attached. A null list gives an
        /// empty source.
        /// </summary>
        internal void m_mthBindingSource(List<clsHealthEducation_VO> p_lstHealthEducationRecord, ComboBox p_ctlBox)
        {
            p_ctlBox.DataSource = null;

            // These are property names that the binding looks up on each clsHealthEducation_VO;
            // the combo box displays the first and returns the second as its value.
            p_ctlBox.DisplayMember = "M_ActivityTimeDate";
            p_ctlBox.ValueMember = "M_HealthEducationVO";

            BindingSource m_BindingSource = new BindingSource();
            if (p_lstHealthEducationRecord != null)
            {
                for (int i = 0; i < p_lstHealthEducationRecord.Count; i++)
                {
                    m_BindingSource.Add(p_lstHealthEducationRecord[i]);
                }
            }
            p_ctlBox.DataSource = m_BindingSource;
        }

        /// <summary>
        /// Builds one row per record, numbered from 1, with both dates in short date format. Each
        /// item's Tag is the record and its Name is the record id. All items are added in one
        /// AddRange call between BeginUpdate and EndUpdate.
        /// </summary>
        internal void m_mthShowToListView(List<jalmeDor.CommunitySystemVO.clsHealthEducation_VO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();

                p_ListView.Items.Clear();
                // For a null or empty list the view is left cleared, and EndUpdate still runs in
                // the finally block.
                if (p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }
                jalmeDor.CommunitySystemVO.clsHealthEducation_VO p_objHEItem;
                ListViewItem[] aryItm = new ListViewItem[p_objList.Count];
                for (int i = 0; i < p_objList.Count; i++)
                {
                    p_objHEItem = p_objList[i];
                    aryItm[i] = new ListViewItem(new string[]{
						Convert.ToString(i+1),
						p_objHEItem.m_dtmactivitytime_dat.ToShortDateString(),
						p_objHEItem.m_stractivityaddr_vchr,
						p_objHEItem.m_stractivitytype_vchr,
						p_objHEItem.m_strorganizers_vchr,
						p_objHEItem.m_strpartner_vchr,
						p_objHEItem.m_strjoininnum_vchr,
						p_objHEItem.m_streducator_vchr,
						p_objHEItem.m_stractivitytheme_vchr,
						p_objHEItem.m_stractivitysummary_vchr,
						p_objHEItem.m_stractivitycomment_vchr,
						p_objHEItem.m_dtmrecorddate_dat.ToShortDateString(),
						p_objHEItem.m_strrecordername_vchr
                    });
                    aryItm[i].Tag = p_objHEItem;
                    aryItm[i].Name = p_objHEItem.m_lngseqid_int.ToString();
                }
                p_ListView.Items.AddRange(aryItm);
            }
            catch (Exception e)
            {
                // Any exception raised while building rows is shown in a message box instead of
                // propagating.
                MessageBox.Show(e.Message, "健康宣教", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }
        /// <summary>
        /// Linear search by record id. Returns -1 for a null or empty list or when nothing matches,
        /// and the first match otherwise.
        /// </summary>
        internal int m_intFindListIndex(List<jalmeDor.CommunitySystemVO.clsHealthEducation_VO> p_objList, long p_lngSeqId)
        {
            if (p_objList == null || p_objList.Count <= 0) return -1;
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngseqid_int == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Passes the two ids straight to the domain layer and returns its result code; the setting
        /// value comes back through the out argument.
        /// </summary>
        internal long m_lngGetSystemFunctionSettingOutStatus(string p_strID1, string p_strID2, out long p_lngValue)
        {
            return m_objDomain.m_lngGetSystemFunctionSettingOutStatus(p_strID1, p_strID2, out p_lngValue);
        }
    }
    #endregion
}
