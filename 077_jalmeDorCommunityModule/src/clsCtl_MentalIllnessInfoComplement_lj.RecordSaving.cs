/*
 * Saves, updates and deletes the four record kinds of the mental illness supplement form: the
 * personal supplement, the illness follow-up and treatment record, the special situation and
 * emergency handling record, and the follow-up social function record. m_mthSaveRecord takes a
 * type code from 0 to 3. m_mthDeleteRecord uses the selected tab index, which follows the same
 * numbering. Each of the three follow-up kinds keeps its saved records in an array, plus a list
 * that is bound to a history control. That control's Tag holds the sequence ID of the record being
 * edited: a null Tag makes the next save an insert, and a set Tag makes it an update. The add,
 * update and delete helpers call m_objDomain, count a result greater than zero as success, and
 * report the outcome in a message box.
 */
using System;
using System.Collections.Generic;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using System.Data;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 精神疾病个人信息补充窗体
    /// </summary>
    public partial class clsCtl_MentalIllnessInfoComplement_lj : clsController_Base
    {
        /// <summary>
        /// 保存信息01
        /// </summary>
        /// <param name="intSelectType" type="System.Int32">
        ///   <para>
        ///         0：精神病个人信息补充表
        ///   </para>
        ///   <para>
        ///         1：病情随访和治疗资料信息
        ///   </para>
        ///   <para>
        ///         2：特别情况和应急处置记录表
        ///   </para>
        ///   <para>
        ///         3：随访社会功能状况记录表
        ///   </para>
        /// </param>
        /// <returns>
        ///   void
        /// </returns>
        public void m_mthSaveRecord(int intSelectType)
        {
            // Without a loaded resident nothing of any type is saved, because every branch below
            // needs the resident's ID.
            if (m_objInhabitantBase == null)
                return;

            // The four blocks are separate ifs rather than else-ifs, but a given code matches at
            // most one of them; a code outside 0 to 3 saves nothing.
            if (intSelectType == 0)
            {
                // Type 0 writes the supplement VO the controller already holds; if it is missing
                // there is nothing to save.
                if (m_objMentalIllnessInfoLJ_VO == null)
                    return;

                //更新或添加信息
                DataTable dtbMentalIllnessInfo = new DataTable();
                // Reads any stored supplement rows for the resident to choose between update and
                // insert. A result of 0 or less is treated as a failed lookup, and only a message
                // is shown.
                long lngRes = m_objDomain.m_lngGetMentalIllnessInfoComplement_lj(
                    m_objInhabitantBase.m_strInhabitantID, ref dtbMentalIllnessInfo);
                if (lngRes > 0)
                {
                    //需要保存对个人补充表中个人信息的修改
                    m_objView.cboYWZZ_CC.Focus();

                    // Existing rows mean the resident already has a supplement. Example: 1 row
                    // returned leads to m_mthUpdateRecord, while 0 rows leads to
                    // m_mthAddPerInfoRecord. The creator text is copied onto the VO only after
                    // that call has returned.
                    int introws = dtbMentalIllnessInfo.Rows.Count;
                    if (introws > 0)
                    {
                        m_mthUpdateRecord();//更新信息
                    }
                    else
                    {
                        m_mthAddPerInfoRecord();//添加信息
                    }
                    //记录创建人
                    m_objMentalIllnessInfoLJ_VO.m_strcreater_vchr = m_objView.txtList_Creator.Text.Trim();
                }
                else
                {
                    // Shown only when the lookup itself fails; neither update nor insert is
                    // attempted.
                    MessageBox.Show("精神病患者个人信息获取失败", "重性精神疾病患者个人信息补充表", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            if (intSelectType == 1)
            {
                // A fresh VO is filled from the follow-up tab by m_mthGetVisitRecordInfo. It is
                // passed by ref, so the null check below covers the helper setting it to null.
                clsMentalIllVisitRecordLJ_VO objVisitRecord = new clsMentalIllVisitRecordLJ_VO();
                m_mthGetVisitRecordInfo(ref objVisitRecord);
               
                if (objVisitRecord != null)
                {
                    // Moving focus raises Leave and Validating on the control that held focus
                    // before; the record values were already read above.
                    m_objView.txt_BQSF_ZLYW.Focus();
                    //更新或添加信息
                    objVisitRecord.m_strinhabitantcode_chr = m_objInhabitantBase.m_strInhabitantID;
                    // Every follow-up record saved here, whether added or updated, is stamped with
                    // status 1 and the current resident's ID.
                    objVisitRecord.m_intstatus_int = 1;
                    long lngID = 0;
                    // Tag is the mode switch. Null means no stored record is being edited, so this
                    // save inserts; otherwise Tag holds the sequence ID to update.
                    if (m_objView.cboVisitRecordHistory.Tag == null)       //添加信息    
                    {
                        // A zero ID ends the save here, leaving Tag null and the history list
                        // unchanged. The helper starts its out value at 0 and shows its own
                        // success or failure message.
                        m_mthAddVisitRecord(objVisitRecord, out lngID);
                        if (lngID == 0)
                            return;
                        // Storing the new ID in Tag makes the next save of the same form update
                        // this record instead of inserting a second one.
                        m_objView.cboVisitRecordHistory.Tag = lngID;
                        // The long ID is narrowed with Convert.ToInt32 to fit the VO's int
                        // sequence field, which the list lookups below compare against.
                        objVisitRecord.m_intseqid_int = Convert.ToInt32(lngID);//获取新记录的SeqID  
                        
                        //需要添加随访人的问题
                        objVisitRecord.m_strdoctorname_vchr = m_objView.txtLV_VisitDoctor.Text.Trim();

                        //绑定列表Begin
                        if (m_objVisitRecordArr == null)
                        {
                            // This is the first record of this kind in memory, so a one-element
                            // array is created.
                            m_objVisitRecordArr = new clsMentalIllVisitRecordLJ_VO[1];
                            m_objVisitRecordArr[0] = objVisitRecord;
                        }
                        else
                        {
                            // Otherwise the array grows by one, with the new record first and the
                            // older ones shifted up. Example: [A, B] plus new N gives count 2, a
                            // 3-element array, and then [N, A, B], so the newest record heads the
                            // history.
                            int count = m_objVisitRecordArr.Length;
                            clsMentalIllVisitRecordLJ_VO[] objTemp = new clsMentalIllVisitRecordLJ_VO[count + 1];
                            objTemp[0] = objVisitRecord;
                            for (int i = 1; i < (count + 1); i++)
                            {
                                objTemp[i] = m_objVisitRecordArr[i - 1];
                            }
                            m_objVisitRecordArr = objTemp;
                        }

                        // The bound list is cleared and refilled from the array each time, so both
                        // hold the same records in the same order.
                        if (m_listVisitRecordVO == null)
                        {
                            m_listVisitRecordVO = new List<clsMentalIllVisitRecordLJ_VO>();
                        }
                        else
                        {
                            m_listVisitRecordVO.Clear();
                        }
                        m_listVisitRecordVO.AddRange(m_objVisitRecordArr);
                        // Rebinding refreshes the history control so it shows the list that now
                        // includes the new record.
                        m_mthBindingSource(m_listVisitRecordVO, m_objView.cboVisitRecordHistory);
                        //绑定列表End
                    }
                    else                                                   //更新信息
                    {
                        // Update path: the sequence ID is read back from Tag. The update helper
                        // returns silently, without calling the domain, when this ID is 0.
                        lngID = Convert.ToInt32(m_objView.cboVisitRecordHistory.Tag);
                        m_mthUpdateVisitRecord(objVisitRecord, lngID);

                        //获取最新更新信息
                        objVisitRecord.m_intseqid_int = Convert.ToInt32(lngID);
                        
                        //需要添加随访人的问题
                        objVisitRecord.m_strdoctorname_vchr = m_objView.txtLV_VisitDoctor.Text.Trim();

                        //绑定列表Begin
                        int intLength = m_listVisitRecordVO.Count;
                        // Finds the list entry with the same sequence ID, replaces it with the
                        // edited VO, and rebinds so the history shows the new values.
                        // m_objVisitRecordArr is not changed by this step.
                        for (int i = 0; i < intLength; i++)
                        {
                            if (m_listVisitRecordVO[i].m_intseqid_int == lngID)
                            {
                                m_listVisitRecordVO[i] = objVisitRecord;
                                m_mthBindingSource(m_listVisitRecordVO, m_objView.cboVisitRecordHistory);
                            }
                        }
                        //绑定列表End
                    }
                }
            }

            // Type 2 follows the same add-or-update scheme as type 1. It uses the Tag of
            // cboHisEmeTreRecord, m_objEmergencyTreatmentRecordArr and
            // m_listEmergencyTreatmentRecordVO.
            if (intSelectType == 2)
            {
                clsMentalIllEmergencyTreatmentRecordLJ_VO objEmergencyTreatmentRecord = new clsMentalIllEmergencyTreatmentRecordLJ_VO();
                // The emergency handling VO is filled from its tab by ref; a null result skips the
                // whole save.
                m_mthGetEmergencyTreatmentRecord(ref objEmergencyTreatmentRecord);
                if (objEmergencyTreatmentRecord != null)
                {
                    m_objView.txt_YJCZ_TBQKJL.Focus();
                    //更新或添加信息
                    objEmergencyTreatmentRecord.m_strinhabitantcode_chr = m_objInhabitantBase.m_strInhabitantID;
                    objEmergencyTreatmentRecord.m_intstatus_int = 1;
                    long lngSeqID = 0;
                    // A null Tag on the emergency history control means this save inserts a new
                    // handling record.
                    if (m_objView.cboHisEmeTreRecord.Tag == null)        //添加信息
                    {
                        m_mthAddEmergencyTreatmentRecord(objEmergencyTreatmentRecord, out lngSeqID);
                        // A zero sequence ID means no record was created. The method stops with
                        // Tag still null, so a later save will try to insert again.
                        if (lngSeqID == 0)
                            return;
                        // The new ID goes into Tag so later saves update this handling record
                        // instead of adding another.
                        m_objView.cboHisEmeTreRecord.Tag = lngSeqID;
                        objEmergencyTreatmentRecord.m_intseqid_int = Convert.ToInt32(lngSeqID);

                        //需要添加处置人的问题
                        objEmergencyTreatmentRecord.m_strhandledoctor_vchr = m_objView.txtLV_CZHPDDoctor.Text.Trim();

                        //绑定列表Begin
                        if (m_objEmergencyTreatmentRecordArr == null)
                        {
                            m_objEmergencyTreatmentRecordArr = new clsMentalIllEmergencyTreatmentRecordLJ_VO[1];
                            m_objEmergencyTreatmentRecordArr[0] = objEmergencyTreatmentRecord;
                        }
                        else
                        {
                            int count = m_objEmergencyTreatmentRecordArr.Length;
                            clsMentalIllEmergencyTreatmentRecordLJ_VO[] objTemp = new clsMentalIllEmergencyTreatmentRecordLJ_VO[count + 1];
                            // As with type 1, the new handling record is placed at index 0 and the
                            // older ones move up by one. Example: 3 records become 4, with the new
                            // one first.
                            objTemp[0] = objEmergencyTreatmentRecord;
                            for (int i = 1; i < (count + 1); i++)
                            {
                                objTemp[i] = m_objEmergencyTreatmentRecordArr[i - 1];
                            }
                            m_objEmergencyTreatmentRecordArr = objTemp;
                        }

                        // The list is rebuilt from the array and rebound, keeping the history
                        // control in the array's newest-first order.
                        if (m_listEmergencyTreatmentRecordVO == null)
                        {
                            m_listEmergencyTreatmentRecordVO = new List<clsMentalIllEmergencyTreatmentRecordLJ_VO>();
                        }
                        else
                        {
                            m_listEmergencyTreatmentRecordVO.Clear();
                        }
                        m_listEmergencyTreatmentRecordVO.AddRange(m_objEmergencyTreatmentRecordArr);
                        m_mthBindingSource(m_listEmergencyTreatmentRecordVO, m_objView.cboHisEmeTreRecord);
                        //绑定列表End
                    }
                    else                                                   //更新信息
                    {
                        // Update path for handling records. The sequence ID from Tag is passed to
                        // the update helper, which shows its own result message.
                        lngSeqID = Convert.ToInt32(m_objView.cboHisEmeTreRecord.Tag);
                        m_mthUpdateEmergencyTreatmentRecord(objEmergencyTreatmentRecord, lngSeqID);

                        //获取最新更新信息
                        objEmergencyTreatmentRecord.m_intseqid_int = Convert.ToInt32(lngSeqID);
                                                
                        //需要添加处置人的问题
                        objEmergencyTreatmentRecord.m_strhandledoctor_vchr = m_objView.txtLV_CZHPDDoctor.Text.Trim();

                        //绑定列表Begin
                        int intLength = m_listEmergencyTreatmentRecordVO.Count;
                        for (int i = 0; i < intLength; i++)
                        {
                            // Only the entry whose sequence ID matches Tag is replaced; the others
                            // keep their earlier VO objects.
                            if (m_listEmergencyTreatmentRecordVO[i].m_intseqid_int == lngSeqID)
                            {
                                m_listEmergencyTreatmentRecordVO[i] = objEmergencyTreatmentRecord;
                                m_mthBindingSource(m_listEmergencyTreatmentRecordVO, m_objView.cboHisEmeTreRecord);
                            }
                        }
                        //绑定列表End
                    }
                }
            }

            // Type 3 uses the same scheme with the Tag of cboVisSocFunHis, m_objVisSocFunArr and
            // m_listVisSocFunVO.
            if (intSelectType == 3)
            {
                clsMentalIllVisSocFunLJ_VO objVisSocFun = new clsMentalIllVisSocFunLJ_VO();
                // The social function VO is filled from its tab by ref, and a null result skips
                // the save.
                m_mthGetVisSocFunRecord(ref objVisSocFun);
                if (objVisSocFun != null)
                {
                    m_objView.cbo_SFSHGN_SYSJCXM.Focus();
                    //更新或添加信息
                    objVisSocFun.m_strinhabitantcode_chr = m_objInhabitantBase.m_strInhabitantID;
                    objVisSocFun.m_intstatus_int = 1;
                    long lngSeqID = 0;
                    // A null Tag on cboVisSocFunHis means this social function record is new and
                    // gets inserted.
                    if (m_objView.cboVisSocFunHis.Tag == null)        //添加信息
                    {
                        m_mthAddVisSocFunRecord(objVisSocFun, out lngSeqID);
                        // A failed insert leaves the ID at 0, so the method returns before
                        // touching Tag or the list.
                        if (lngSeqID == 0)
                            return;
                        m_objView.cboVisSocFunHis.Tag = lngSeqID;
                        objVisSocFun.m_intseqid_int = Convert.ToInt32(lngSeqID);

                        //需要添加处置人的问题
                        objVisSocFun.m_strdoctorname_vchr = m_objView.txtLV_SFSHGN_Doctor.Text.Trim();
                        // Besides the doctor, the social function record carries an assessor name
                        // from its own text box. Both are set after the insert call has returned.
                        objVisSocFun.m_strestimateperson = m_objView.txtLV_SFSHGN_NDKFPGR.Text.Trim();

                        //绑定列表Begin
                        if (m_objVisSocFunArr == null)
                        {
                            m_objVisSocFunArr = new clsMentalIllVisSocFunLJ_VO[1];
                            m_objVisSocFunArr[0] = objVisSocFun;
                        }
                        else
                        {
                            int count = m_objVisSocFunArr.Length;
                            clsMentalIllVisSocFunLJ_VO[] objTemp = new clsMentalIllVisSocFunLJ_VO[count + 1];
                            // The new record takes index 0, and each older record moves from index
                            // i-1 to index i.
                            objTemp[0] = objVisSocFun;
                            for (int i = 1; i < (count + 1); i++)
                            {
                                objTemp[i] = m_objVisSocFunArr[i - 1];
                            }
                            m_objVisSocFunArr = objTemp;
                        }

                        if (m_listVisSocFunVO == null)
                        {
                            m_listVisSocFunVO = new List<clsMentalIllVisSocFunLJ_VO>();
                        }
                        else
                        {
                            m_listVisSocFunVO.Clear();
                        }
                        // The list is refilled from the array and rebound to the social function
                        // history control.
                        m_listVisSocFunVO.AddRange(m_objVisSocFunArr);
                        m_mthBindingSource(m_listVisSocFunVO, m_objView.cboVisSocFunHis);
                        //绑定列表End
                    }
                    else                                                   //更新信息
                    {
                        // Update path: the ID stored in Tag selects which social function record
                        // the domain updates.
                        lngSeqID = Convert.ToInt32(m_objView.cboVisSocFunHis.Tag);
                        m_mthUpdateVisSocFunRecord(objVisSocFun, lngSeqID);

                        //获取最新更新信息
                        objVisSocFun.m_intseqid_int = Convert.ToInt32(lngSeqID);

                        //需要添加处置人的问题
                        objVisSocFun.m_strdoctorname_vchr = m_objView.txtLV_SFSHGN_Doctor.Text.Trim();
                        // The assessor name is refreshed from the text box in the update path too,
                        // matching the add path.
                        objVisSocFun.m_strestimateperson = m_objView.txtLV_SFSHGN_NDKFPGR.Text.Trim();

                        //绑定列表Begin
                        int intLength = m_listVisSocFunVO.Count;
                        for (int i = 0; i < intLength; i++)
                        {
                            // The matching list entry is swapped for the edited VO and the control
                            // is rebound.
                            if (m_listVisSocFunVO[i].m_intseqid_int == lngSeqID)
                            {
                                m_listVisSocFunVO[i] = objVisSocFun;
                                m_mthBindingSource(m_listVisSocFunVO, m_objView.cboVisSocFunHis);
                            }
                        }
                        //绑定列表End
                    }
                }
            }
        }
        /// <summary>
        /// 保存 添加 精神病个人基本信息
        /// </summary>
        public void m_mthAddPerInfoRecord()
        {
            // Inserts the supplement VO through the domain. Success sets m_blnIsExist to true; a
            // type 0 delete sets it back to false.
            if (m_objMentalIllnessInfoLJ_VO == null)
                return;

            long lngRes = 0;
            // A domain result greater than zero is read as success; 0 or less shows the failure
            // message.
            lngRes = m_objDomain.m_lngAddMentalIllnessInfoRecord_lj(m_objMentalIllnessInfoLJ_VO);


            if (lngRes > 0)
            {
                m_blnIsExist = true;
                MessageBox.Show("       保存个人补充信息成功！", "重性精神疾病患者个人信息补充表", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("添加个人补充信息记录失败！", "重性精神疾病患者个人信息补充表", MessageBoxButtons.OK);
            }

        }

        /// <summary>
        /// 保存个人基本信息的 修改 日志数据
        /// </summary>
        public void m_mthUpdateRecord()
        {
            // Update counterpart of m_mthAddPerInfoRecord. It uses the same null guard and result
            // test, and leaves m_blnIsExist unchanged.
            if (m_objMentalIllnessInfoLJ_VO == null)
                return;

            long lngRes = 0;
            // The whole held VO is passed to the domain; no key is given separately.
            lngRes = m_objDomain.m_lngUpdateMentalIllnessInfoRecord_lj(m_objMentalIllnessInfoLJ_VO);

            if (lngRes > 0)
            {
                MessageBox.Show("      保存对个人补充信息的修改成功！", "重性精神疾病患者个人信息补充表", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("更新个人补充信息记录失败！", "重性精神疾病患者个人信息补充表", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 保存 新的 病情随访和治疗资料记录
        /// </summary>
        /// <param name="m_objMentalIllVisitRecordVO"></param>
        public void m_mthAddVisitRecord(clsMentalIllVisitRecordLJ_VO m_objMentalIllVisitRecordVO,out long p_intSeqId)
        {
            // Starting the out value at 0 makes the caller see 0 when the VO is null and the
            // domain is never called, which m_mthSaveRecord treats as no record created.
            p_intSeqId = 0;
            if (m_objMentalIllVisitRecordVO == null)
                return;
            
            long lngRes = 0;
            // The domain call fills p_intSeqId with the new record's sequence ID, which the caller
            // stores in the history control's Tag.
            lngRes = m_objDomain.m_lngAddVisitRecord_lj(m_objMentalIllVisitRecordVO, out p_intSeqId);

            if (lngRes > 0)
            {
                // Any successful follow-up insert also sets m_blnIsExist to true.
                m_blnIsExist = true;
                MessageBox.Show("       保存病情随访和治疗资料信息成功！", "重性精神疾病患者随访记录表", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("       保存病情随访和治疗资料信息失败！", "重性精神疾病患者随访记录表", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// 修改 病情随访和治疗资料记录
        /// </summary>
        /// <param name="p_objUpdateVO"></param>
        /// <param name="p_lngSeqID"></param>
        public void m_mthUpdateVisitRecord(clsMentalIllVisitRecordLJ_VO p_objUpdateVO, long p_lngSeqID)
        {
            // A null VO or a 0 sequence ID returns with no message. 0 is the value the add helpers
            // report when no record was created.
            if (p_objUpdateVO == null)
                return;
            if (p_lngSeqID == 0)
                return;

            long lngRes = 0;
            // The sequence ID is passed separately from the VO, and the domain call uses it as the
            // key of the row to update.
            lngRes = m_objDomain.m_lngUpdateVisitRecord_lj(p_objUpdateVO,p_lngSeqID);

            if (lngRes > 0)
            {
                MessageBox.Show("保存对患者病情随访和治疗资料信息的修改成功！", "重性精神疾病患者随访记录表", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("   更新患者病情随访和治疗资料记录失败！", "重性精神疾病患者随访记录表", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 保存 特别情况和应急处置记录
        /// </summary>
        /// <param name="m_objReatmentRecordVO"></param>
        public void m_mthAddEmergencyTreatmentRecord(clsMentalIllEmergencyTreatmentRecordLJ_VO m_objReatmentRecordVO,out long p_lngSeqId)
        {
            // The out value is set to 0 first, so a null VO reports "nothing created" to the
            // caller.
            p_lngSeqId = 0;
            if (m_objReatmentRecordVO == null)
                return;

            long lngRes = 0;
            // The domain returns the status as its result and the new sequence ID through the out
            // parameter.
            lngRes = m_objDomain.m_lngAddEmergencyTreatmentRecord(m_objReatmentRecordVO,out p_lngSeqId);

            if (lngRes > 0)
            {
                // A successful handling-record insert also sets m_blnIsExist to true.
                m_blnIsExist = true;
                MessageBox.Show("       保存特别情况和应急处置记录信息成功！", "重性精神疾病患者特别情况和应急处置记录表", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("       保存特别情况和应急处置记录信息失败！", "重性精神疾病患者特别情况和应急处置记录表", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// 更新 特别情况和应急处置记录
        /// </summary>
        /// <param name="p_objTreatmentRecordVO"></param>
        /// <param name="p_lngSeqID"></param>
        public void m_mthUpdateEmergencyTreatmentRecord(clsMentalIllEmergencyTreatmentRecordLJ_VO p_objTreatmentRecordVO, long p_lngSeqID)
        {
            // The handling-record update uses the same silent guards as the follow-up update: a
            // null VO or ID 0 makes no domain call.
            if (p_objTreatmentRecordVO == null)
                return;
            if (p_lngSeqID == 0)
                return;

            long lngRes = 0;
            // The domain updates the handling record keyed by p_lngSeqID; a result greater than
            // zero counts as success.
            lngRes = m_objDomain.m_lngUpdateEmergencyTreatmentRecord(p_objTreatmentRecordVO, p_lngSeqID);

            if (lngRes > 0)
            {
                MessageBox.Show("保存对患者特别情况和应急处置记录表信息的修改成功！", "重性精神疾病患者特别情况和应急处置记录表", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("  更新患者特别情况和应急处置记录表失败！", "重性精神疾病患者特别情况和应急处置记录表", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// 保存 随访社会功能状况记录
        /// </summary>
        /// <param name="p_objVisSocFunVO"></param>
        /// <param name="p_lngSeqID"></param>
        public void m_mthAddVisSocFunRecord(clsMentalIllVisSocFunLJ_VO p_objVisSocFunVO,out long p_lngSeqID)
        {
            // The out ID starts at 0 so a skipped or failed insert reads as no record to the
            // caller.
            p_lngSeqID = 0;
            if (p_objVisSocFunVO == null)
                return;

            long lngRes = 0;
            // The new social function record's sequence ID comes back through p_lngSeqID.
            lngRes = m_objDomain.m_lngAddVisSocFunRecord(p_objVisSocFunVO,out p_lngSeqID);

            if (lngRes > 0)
            {
                // A successful social function insert also sets m_blnIsExist to true.
                m_blnIsExist = true;
                MessageBox.Show("      保存随访社会功能状况记录信息成功！", "重性精神疾病患者随访社会功能状况记录表", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("      保存随访社会功能状况记录信息失败！", "重性精神疾病患者随访社会功能状况记录表", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 更新 随访社会功能状况记录
        /// </summary>
        /// <param name="p_objVisSocFunVO"></param>
        /// <param name="p_lngSeqId"></param>
        public void m_mthUpdateVisSocFunRecord(clsMentalIllVisSocFunLJ_VO p_objVisSocFunVO, long p_lngSeqId)
        {
            // Silent guards: nothing is sent to the domain without a VO and a non-zero sequence
            // ID.
            if (p_objVisSocFunVO == null)
                return;
            if (p_lngSeqId == 0)
                return;

            long lngRes = 0;
            // Updates the social function record keyed by p_lngSeqId and reports the result in a
            // message box.
            lngRes = m_objDomain.m_lngUpdateVisSocFunRecord(p_objVisSocFunVO, p_lngSeqId);

            if (lngRes > 0)
            {
                MessageBox.Show("保存对患者随访社会功能状况记录信息的修改成功！", "重性精神疾病患者随访社会功能状况记录表", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("   更新患者随访社会功能状况记录表失败！", "重性精神疾病患者随访社会功能状况记录表", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// 删除记录02
        /// </summary>
        /// <returns>
        ///   void
        /// </returns>
        public void m_mthDeleteRecord()
        {
            // The selected tab picks the record kind, using the same 0 to 3 numbering as
            // m_mthSaveRecord; any other index does nothing.
            switch (m_objView.tabControl1.SelectedIndex)
            {
                #region  0：精神病患者个人信息补充表
                case 0:
                    {                            
                        // The personal supplement can only be deleted while its VO is held.
                        if (m_objMentalIllnessInfoLJ_VO == null)
                            return;
                        // Nothing is cleared or deleted unless the user answers Yes.
                        if (MessageBox.Show("确定删除该病人补充记录吗？", "重性精神疾病信息补充", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            m_objView.cboYWZZ_CC.Focus();
                            // The tab's fields are cleared before the domain delete runs, whether
                            // or not the delete then succeeds.
                            m_mthClearAddInfo();

                            long lngRes = 0;
                            // The supplement is deleted by the resident code stored on the VO, not
                            // by a sequence ID.
                            lngRes = m_objDomain.m_lngDeleteMentalIllnessInfoRecord_lj(m_objMentalIllnessInfoLJ_VO.m_strInhabitantCode_chr);

                            if (lngRes > 0)
                            {
                                // Resetting m_blnIsExist reverses the true value set by a
                                // successful insert.
                                m_blnIsExist = false;

                                MessageBox.Show("               删除成功！", "重性精神疾病患者个人信息补充表", MessageBoxButtons.OK);
                            }
                            else
                            {
                                MessageBox.Show("             删除记录失败！", "重性精神疾病患者个人信息补充表", MessageBoxButtons.OK);
                            }
                        }
                    }
                break;
                #endregion
                #region 1：病情随访表
                case 1:
                    {
                        // A null Tag means no stored follow-up record is selected, so there is
                        // nothing to delete.
                        if (m_objView.cboVisitRecordHistory.Tag == null)
                           return;

                        if (MessageBox.Show("确定删除该次病情随访和治疗资料记录吗？", "重性精神疾病患者病情随访记录表", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            m_objView.txt_BQSF_ZLYW.Focus();
                            // The follow-up fields are cleared before the delete call, whether or
                            // not it succeeds.
                            m_mthClearVisitRecord(0);

                            // Tag holds the sequence ID of the record to delete, the same value
                            // the save path compares against.
                            long seqid = Convert.ToInt32(m_objView.cboVisitRecordHistory.Tag);
                            long lngRes = m_objDomain.m_lngDeleteVisitRecord(seqid);
                            if (lngRes > 0)
                            {
                                // The in-memory entry is removed only when the domain delete
                                // succeeded and the lookup finds a non-negative index. Clearing
                                // Tag makes the next save an insert.
                                int intDeleteIndex = m_intFindVisitRecordListIndex(m_listVisitRecordVO, seqid);
                                if (intDeleteIndex >= 0)
                                {
                                    m_listVisitRecordVO.RemoveAt(intDeleteIndex);
                                    m_objView.cboVisitRecordHistory.Tag = null;

                                    // If the array existed, it is rebuilt from the list in list
                                    // order. Example: [N, A, B] with A deleted leaves [N, B] and a
                                    // new two-element array. If the list is now empty, the loop
                                    // never runs and the array stays null, which is the case the
                                    // add path starts from.
                                    if (m_objVisitRecordArr != null)
                                    {
                                        m_objVisitRecordArr = null;
                                        for (int i = 0; i < m_listVisitRecordVO.Count; i++)
                                        {
                                            if (m_objVisitRecordArr == null)
                                            {
                                                m_objVisitRecordArr = new clsMentalIllVisitRecordLJ_VO[m_listVisitRecordVO.Count];
                                            }
                                            m_objVisitRecordArr[i] = m_listVisitRecordVO[i];
                                            
                                        }
                                    
                                    }           
                                }
                                // The control is rebound after any successful delete, including
                                // when the entry was not found in the list.
                                m_mthBindingSource(m_listVisitRecordVO, m_objView.cboVisitRecordHistory);

                                MessageBox.Show("            删除成功！", "重性精神疾病患者病情随访记录表", MessageBoxButtons.OK);
                            }
                            else
                            {
                                MessageBox.Show("            删除记录失败！", "重性精神疾病患者病情随访记录表", MessageBoxButtons.OK);
                            }
                        }
                    }
                break;
                #endregion
                #region 2、特别情况和应急处置记录
                case 2:
                    {
                        // An emergency handling record can be deleted only while its sequence ID
                        // is in the history Tag.
                        if (m_objView.cboHisEmeTreRecord.Tag == null)
                            return;

                        if (MessageBox.Show("确定删除该次特别情况和应急处置记录吗？", "重性精神疾病患者特别情况和应急处置记录表", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            m_objView.txt_YJCZ_TBQKJL.Focus();
                            // The handling fields are cleared before the domain call, as in the
                            // other cases.
                            m_mthClearEmergencyTreatmentRecord(0);

                            long seqid = Convert.ToInt32(m_objView.cboHisEmeTreRecord.Tag);
                            long lngRes = m_objDomain.m_lngDeleteEmergencyTreatmentRecord(seqid);
                            if (lngRes > 0)
                            {
                                // Removal from the list and clearing of Tag happen only for a
                                // non-negative index from m_intEmeTreRecordListIndex.
                                int intDeleteIndex = m_intEmeTreRecordListIndex(m_listEmergencyTreatmentRecordVO, seqid);
                                if (intDeleteIndex >= 0)
                                {
                                    m_listEmergencyTreatmentRecordVO.RemoveAt(intDeleteIndex);
                                    m_objView.cboHisEmeTreRecord.Tag = null;

                                    // The handling array is rebuilt from the shrunken list. When
                                    // no records remain it stays null, and the next add creates a
                                    // one-element array.
                                    if (m_objEmergencyTreatmentRecordArr != null)
                                    {
                                        m_objEmergencyTreatmentRecordArr = null;
                                        for (int i = 0; i < m_listEmergencyTreatmentRecordVO.Count; i++)
                                        {
                                            if (m_objEmergencyTreatmentRecordArr == null)
                                            {
                                                m_objEmergencyTreatmentRecordArr = new clsMentalIllEmergencyTreatmentRecordLJ_VO[m_listEmergencyTreatmentRecordVO.Count];
                                            }
                                            m_objEmergencyTreatmentRecordArr[i] = m_listEmergencyTreatmentRecordVO[i];

                                        }

                                    }
                                }

                                // Rebinding shows the remaining handling records in the history
                                // control.
                                m_mthBindingSource(m_listEmergencyTreatmentRecordVO, m_objView.cboHisEmeTreRecord);
                                MessageBox.Show("                  删除成功！", "重性精神疾病患者特别情况和应急处置记录表", MessageBoxButtons.OK);
                            }
                            else
                            {
                                MessageBox.Show("                  删除记录失败！", "重性精神疾病患者特别情况和应急处置记录表", MessageBoxButtons.OK);
                            }
                        }
                    }
                break;
                #endregion
                #region 3、精神病病人随访社会功能状况记录
                case 3:
                    {
                        // A null Tag on cboVisSocFunHis means no social function record is
                        // selected, so the method returns.
                        if (m_objView.cboVisSocFunHis.Tag == null)
                            return;

                        if (MessageBox.Show("确定删除该次随访社会功能状况记录吗？", "重性精神疾病患者随访社会功能状况记录表", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            m_objView.cbo_SFSHGN_SYSJCXM.Focus();
                            // The social function fields are cleared before the delete call runs.
                            m_mthClearVisSocFun(0);

                            long seqid = Convert.ToInt32(m_objView.cboVisSocFunHis.Tag);
                            long lngRes = m_objDomain.m_lngDeleteVisSocFunRecord(seqid);
                            if (lngRes > 0)
                            {
                                // The list entry with the deleted sequence ID is located; a
                                // negative index skips removal but still rebinds.
                                int intDeleteIndex = m_intVisSocFunListIndex(m_listVisSocFunVO, seqid);
                                if (intDeleteIndex >= 0)
                                {
                                    m_listVisSocFunVO.RemoveAt(intDeleteIndex);
                                    m_objView.cboVisSocFunHis.Tag = null;

                                    // The social function array is rebuilt to mirror the list
                                    // after removal, and it stays null if the list is now empty.
                                    if (m_objVisSocFunArr != null)
                                    {
                                        m_objVisSocFunArr = null;
                                        for (int i = 0; i < m_listVisSocFunVO.Count; i++)
                                        {
                                            if (m_objVisSocFunArr == null)
                                            {
                                                m_objVisSocFunArr = new clsMentalIllVisSocFunLJ_VO[m_listVisSocFunVO.Count];
                                            }
                                            m_objVisSocFunArr[i] = m_listVisSocFunVO[i];

                                        }

                                    }
                                }

                                // The history control is rebound to the remaining social function
                                // records before the success message is shown.
                                m_mthBindingSource(m_listVisSocFunVO, m_objView.cboVisSocFunHis);

                                MessageBox.Show("                 删除成功！", "重性精神疾病患者随访社会功能状况记录表", MessageBoxButtons.OK);
                            }
                            else
                            {
                                MessageBox.Show("                 删除记录失败！", "重性精神疾病患者随访社会功能状况记录表", MessageBoxButtons.OK);
                            }
                        }
                    }
                break;
                #endregion 
            }
        }
    }
}
