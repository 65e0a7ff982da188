/*
 * Controls the chronic disease main view, mostly the hypertension part. It loads a resident's main
 * record, flow table, problem-description (SOAP) table and yearly evaluation list into fields
 * through a clsDcl_ChronicDiseaseManageMain domain object. Save and delete calls then keep those
 * cached copies in step with the store. Each loader resets its field, calls the domain, and shows
 * a message box when the result is not above zero. The save and delete helpers assume the matching
 * loader has already filled the field they use, and some of them clear or refresh controls on the
 * view they were built with. Dictionary tables for the other chronic diseases are loaded the same
 * way.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 慢病管理主界面
    /// </summary>
    public class clsCtl_ChronicDiseaseManageMain
    {
        private ctlChronicDiseasesManageMain m_objView;
        private clsDcl_ChronicDiseaseManageMain m_objDomain;

        /// <summary>
        /// Current resident's hypertension main record. It is set by m_mthGetHBMainRecord and reset
        /// to null after a successful main delete.
        /// </summary>
        internal clsHBMainRecord_VO m_objHBMainRecord;
        /// <summary>
        /// Flow rows for the current resident. m_mthHBDelFlowRecord and m_mthHBDelMainRecord expect
        /// this table to be loaded.
        /// </summary>
        internal DataTable m_dtHBRecordFlow;
        /// <summary>
        /// Problem-description rows. m_lngHBSaveSoap adds rows to it and updates them after domain
        /// writes succeed.
        /// </summary>
        internal DataTable m_dtHBRecordQues;
        /// <summary>
        /// Yearly evaluations, kept in ascending m_intEVALUATEDATE_INT order by the insert step in
        /// m_lngHBSaveGraded. It stays null until m_mthGetHBEffecteValuate first runs.
        /// </summary>
        internal List<clsHBEffecteValuate_VO> m_lstHBRecordGrade;
        internal DataTable m_dtHBRecordDict;
        internal DataTable m_dtDiaRecordDict;
        internal DataTable m_dtCerRecordDict;
        internal DataTable m_dtChdRecordDict;
        internal DataTable m_dtTumRecordDict;
        internal DataTable m_dtCopdRecordDict;

        public clsCtl_ChronicDiseaseManageMain(ctlChronicDiseasesManageMain p_objView)
        {
            m_objDomain = new clsDcl_ChronicDiseaseManageMain();
            m_objView = p_objView;
        }

        /// <summary>
        /// 获取高血压相关字典内容
        /// </summary>
        internal void m_mthGetHBRecordDict()
        {
            m_dtHBRecordDict = null;
            // These seven fixed dictionary ids select the hypertension dictionary entries. The
            // domain returns them in a single table.
            string[] m_strArrID = new string[7] {
                "0000000084","0000000085","0000000086",
                "0000000087","0000000088","0000000089","0000000090"
            };
            long m_lngRes = m_objDomain.m_lngGetHBRecordDict(m_strArrID, out m_dtHBRecordDict);
            if (!(m_lngRes > 0))
            {
                MessageBox.Show("从字典读取高血压相关信息出错", "高血压系统管理", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Loads the flow table for one resident id, leaving null or the domain's output when the
        /// read fails.
        /// </summary>
        internal void m_mthGetHBRecordFlow(string p_strId)
        {
            m_dtHBRecordFlow = null;
            long m_lngRes = m_objDomain.m_lngGetHBRecordFlow(p_strId, out m_dtHBRecordFlow);
            if (!(m_lngRes > 0))
            {
                MessageBox.Show("获取高血压病情流程记录出错", "高血压系统管理", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Loads the main record for one resident id. A failed read shows a message, and the field
        /// holds whatever the domain put in its out parameter.
        /// </summary>
        internal void m_mthGetHBMainRecord(string p_strId)
        {
            m_objHBMainRecord = null;
            long m_lngRes = m_objDomain.m_lngGetHBMainRecord(p_strId, out m_objHBMainRecord);
            if (!(m_lngRes > 0))
            {
                MessageBox.Show("获取高血压病记录出错", "高血压系统管理", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Loads the problem-description table for one resident id into m_dtHBRecordQues.
        /// </summary>
        internal void m_mthGetHBRecordSOAP(string p_strId)
        {
            m_dtHBRecordQues = null;
            long m_lngRes = m_objDomain.m_lngGetHBRecordSOAP(p_strId, out m_dtHBRecordQues);
            if (!(m_lngRes > 0))
            {
                MessageBox.Show("获取高血压病问题描述记录出错", "高血压系统管理", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        internal void m_mthGetHBEffecteValuate(string p_strId)
        {
            // The list object is reused across loads and cleared each time, so the same instance
            // reaches callers that already hold it.
            if (m_lstHBRecordGrade == null)
                m_lstHBRecordGrade = new List<clsHBEffecteValuate_VO>();
            m_lstHBRecordGrade.Clear();
            clsHBEffecteValuate_VO[] m_objRtnArr = null;
            long m_lngRes = m_objDomain.m_lngGetHBEffecteValuate(p_strId, out m_objRtnArr);
            if (!(m_lngRes > 0))
            {
                MessageBox.Show("获取高血压病年度效果评价记录出错", "高血压系统管理", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            // Returned items are added even after a failed result, as long as the domain handed
            // back a non-empty array.
            if (m_objRtnArr != null && m_objRtnArr.Length > 0)
            {
                m_lstHBRecordGrade.AddRange(m_objRtnArr);
            }
        }

        /// <summary>
        /// Copies one flow record into a caller-supplied row. Both date strings must parse with
        /// Convert.ToDateTime, or it throws FormatException. status_int is always written as 1, and
        /// the duty doctor's name goes into lastname_vchr.
        /// </summary>
        internal void m_mthSetFlowToDr(clsHBRecordFlow_VO p_objReocrd, ref DataRow p_dr)
        {
            p_dr["inhabitantid_chr"] = p_objReocrd.m_strINHABITANTID_CHR;
            p_dr["recorddate_dat"] = Convert.ToDateTime(p_objReocrd.m_strRECORDDATE_DAT);
            p_dr["checkeddate_dat"] = Convert.ToDateTime(p_objReocrd.m_strCHECKEDDATE_DAT);
            p_dr["symptom_vchr"] = p_objReocrd.m_strSYMPTOM_VCHR;
            p_dr["stature_int"] = p_objReocrd.m_intSTATURE_INT;
            p_dr["avoirdupois_int"] = p_objReocrd.m_dblAVOIRDUPOIS_INT;
            p_dr["healthstatus_int"] = p_objReocrd.m_dblHEALTHSTATUS_INT;
            p_dr["shrink_int"] = p_objReocrd.m_intSHRINK_INT;
            p_dr["extend_int"] = p_objReocrd.m_intEXTEND_INT;
            p_dr["auscultateheart_vchr"] = p_objReocrd.m_strAUSCULTATEHEART_VCHR;
            p_dr["eyeground_vchr"] = p_objReocrd.m_strEYEGROUND_VCHR;
            p_dr["cardiogram_vchr"] = p_objReocrd.m_strCARDIOGRAM_VCHR;
            p_dr["emictionroutine_vchr"] = p_objReocrd.m_strEMICTIONROUTINE_VCHR;
            p_dr["cholesterin_int"] = p_objReocrd.m_dblCHOLESTERIN_INT;
            p_dr["glycerin_int"] = p_objReocrd.m_dblGLYCERIN_INT;
            p_dr["lowlipoprotein_int"] = p_objReocrd.m_dblLOWLIPOPROTEIN_INT;
            p_dr["highlipoprotein_int"] = p_objReocrd.m_dblHIGHLIPOPROTEIN_INT;
            p_dr["chymistryother_vchr"] = p_objReocrd.m_strCHYMISTRYOTHER_VCHR;
            p_dr["checkedother_vchr"] = p_objReocrd.m_strCHECKEDOTHER_VCHR;
            p_dr["treatment_vchr"] = p_objReocrd.m_strTREATMENT_VCHR;
            p_dr["healthinstruct_vchr"] = p_objReocrd.m_strHEALTHINSTRUCT_VCHR;
            p_dr["dutydoctorid_chr"] = p_objReocrd.m_strDUTYDOCTORID_CHR;
            p_dr["status_int"] = 1;
            p_dr["lastname_vchr"] = p_objReocrd.m_strDUTYDOCTORName;
        }
        /// <summary>
        /// Requires m_lstHBRecordGrade to be loaded first, since Count is read directly. Each item
        /// shows the evaluation value as text and keeps its VO in Tag, so selection handlers can
        /// get the record back.
        /// </summary>
        internal void m_mthShowEffecteToList(ListView p_lsv)
        {
            if (m_lstHBRecordGrade.Count > 0)
            {
                ListViewItem m_lsviRecord = null;
                try
                {
                    p_lsv.Items.Clear();
                    p_lsv.BeginUpdate();
                    foreach (clsHBEffecteValuate_VO m_objGrade in m_lstHBRecordGrade)
                    {
                        // Entries marked Delete stay in the list but are not shown.
                        if (m_objGrade.m_intSTATUS_INT == (int)enmDeleteStatus.Delete)
                        {
                            continue;
                        }
                        m_lsviRecord = new ListViewItem(m_objGrade.m_intEVALUATEDATE_INT.ToString());
                        m_lsviRecord.Tag = m_objGrade;
                        p_lsv.Items.Add(m_lsviRecord);
                    }
                }
                finally
                {
                    // EndUpdate in finally so the list view repaints even if adding an item
                    // throws.
                    p_lsv.EndUpdate();
                }
            }
            else
            {
                // An empty list still clears the view, so no stale items remain.
                p_lsv.Items.Clear();
            }
        }

        internal long m_lngHBSaveRecord()
        {
            long m_lngRes = 0;
            // The main record's status picks insert (New) or update (Edit). Any other status
            // returns 0 with no domain call. m_objHBMainRecord must be loaded.
            if (m_objHBMainRecord.m_intSTATUS_INT == (int)enmDeleteStatus.New)
            {
                m_lngRes = m_objDomain.m_lngHBSaveRecord(m_objHBMainRecord);
            }
            if (m_objHBMainRecord.m_intSTATUS_INT == (int)enmDeleteStatus.Edit)
            {
                m_lngRes = m_objDomain.m_lngHBUpdateRecord(m_objHBMainRecord);
            }
            return m_lngRes;
        }

        /// <summary>
        /// Saves a problem-description record by its status and mirrors the change into
        /// m_dtHBRecordQues only when the domain reports success.
        /// </summary>
        internal long m_lngHBSaveSoap(clsHBRecordSOAP_VO p_objRecord)
        {
            long m_lngRes = 0;
            if (p_objRecord.m_intSTATUS_INT == (int)enmDeleteStatus.New)
            {
                m_lngRes = m_objDomain.m_lngHBSaveSOAP(p_objRecord);
                if (m_lngRes > 0)
                {
                    // m_dtHBRecordQues must already be loaded. The mirrored row gets the fixed
                    // main-question text and Normal status, and it is left in the Added state.
                    DataRow m_drNew = m_dtHBRecordQues.NewRow();
                    m_drNew["inhabitantid_chr"] = p_objRecord.m_strINHABITANTID_CHR;
                    m_drNew["recorddate_dat"] = Convert.ToDateTime(p_objRecord.m_strRECORDDATE_DAT);
                    m_drNew["checkeddate_dat"] = Convert.ToDateTime(p_objRecord.m_strCHECKEDDATE_DAT);
                    m_drNew["mainquestion_vchr"] = "高血压病";
                    m_drNew["subjectiveinfo_vchr"] = p_objRecord.m_strSUBJECTIVEINFO_VCHR;
                    m_drNew["impersonalityinfo_vchr"] = p_objRecord.m_strIMPERSONALITYINFO_VCHR;
                    m_drNew["evaluate_vchr"] = p_objRecord.m_strEVALUATE_VCHR;
                    m_drNew["plan_vchr"] = p_objRecord.m_strPLAN_VCHR;
                    m_drNew["status_int"] = (int)enmDeleteStatus.Normal;
                    m_dtHBRecordQues.Rows.Add(m_drNew);
                }
            }
            if (p_objRecord.m_intSTATUS_INT == (int)enmDeleteStatus.Edit)
            {
                m_lngRes = m_objDomain.m_lngHBUpdateSOAP(p_objRecord);
                if (m_lngRes > 0)
                {
                    // Local rows are matched only by their recorddate_dat string.
                    string m_strCondition = "recorddate_dat = '" + p_objRecord.m_strRECORDDATE_DAT + "'";
                    DataRow[] m_drRecordArr = m_dtHBRecordQues.Select(m_strCondition);
                    // Only exactly one match is updated. With zero or several matches, the table
                    // keeps its old values even though the store was updated.
                    if (m_drRecordArr.Length == 1)
                    {
                        m_drRecordArr[0]["checkeddate_dat"] = Convert.ToDateTime(p_objRecord.m_strCHECKEDDATE_DAT);
                        m_drRecordArr[0]["mainquestion_vchr"] = "高血压病";
                        m_drRecordArr[0]["subjectiveinfo_vchr"] = p_objRecord.m_strSUBJECTIVEINFO_VCHR;
                        m_drRecordArr[0]["impersonalityinfo_vchr"] = p_objRecord.m_strIMPERSONALITYINFO_VCHR;
                        m_drRecordArr[0]["evaluate_vchr"] = p_objRecord.m_strEVALUATE_VCHR;
                        m_drRecordArr[0]["plan_vchr"] = p_objRecord.m_strPLAN_VCHR;
                        m_drRecordArr[0]["status_int"] = (int)enmDeleteStatus.Normal;
                    }
                    // Commits the edits, so the table holds no pending changes afterwards.
                    m_dtHBRecordQues.AcceptChanges();
                }
            }
            return m_lngRes;
        }
        /// <summary>
        /// Saves one yearly evaluation. A record marked New whose m_intEVALUATEDATE_INT already
        /// exists in m_lstHBRecordGrade is turned into an Edit of that entry. On success the list
        /// is updated to match.
        /// </summary>
        internal long m_lngHBSaveGraded(clsHBEffecteValuate_VO p_objRecord)
        {
            long m_lngRes = 0;
            m_mthHBEffectGrade(ref p_objRecord);

            if (p_objRecord.m_intSTATUS_INT == (int)enmDeleteStatus.New)
            {
                for (int i = 0; i < m_lstHBRecordGrade.Count; i++)
                {
                    if (m_lstHBRecordGrade[i].m_intEVALUATEDATE_INT == p_objRecord.m_intEVALUATEDATE_INT)
                    {
                        // Taking the existing entry's record date lets the update below target the
                        // stored row for that year.
                        p_objRecord.m_intSTATUS_INT = (int)enmDeleteStatus.Edit;
                        p_objRecord.m_strRECORDDATE_DAT = m_lstHBRecordGrade[i].m_strRECORDDATE_DAT;
                        break;
                    }
                }
                if (p_objRecord.m_intSTATUS_INT == (int)enmDeleteStatus.New)
                {
                    m_lngRes = m_objDomain.m_lngHBSaveEffecteValuate(p_objRecord);
                    if (m_lngRes > 0)
                    {
                        p_objRecord.m_intSTATUS_INT = (int)enmDeleteStatus.Normal;
                        int i = 0;
                        // Finds the first entry with a larger value, so the list stays sorted.
                        // Example: with entries 3 and 5, a new 4 stops at i = 1 and is inserted
                        // between them. A new 6 finds no larger entry and ends with i equal to
                        // Count, and Insert at Count appends it.
                        for (; i < m_lstHBRecordGrade.Count; i++)
                        {
                            if (m_lstHBRecordGrade[i].m_intEVALUATEDATE_INT > p_objRecord.m_intEVALUATEDATE_INT)
                            {
                                break;
                            }
                        }

                        if (i > m_lstHBRecordGrade.Count)
                        {
                            m_lstHBRecordGrade.Add(p_objRecord);
                        }
                        else
                        {
                            m_lstHBRecordGrade.Insert(i, p_objRecord);
                        }
                    }
                }
            }
            // Reached both for records passed in as Edit and for New records converted above. A
            // New record that was just inserted has already become Normal and skips this block.
            if (p_objRecord.m_intSTATUS_INT == (int)enmDeleteStatus.Edit)
            {
                m_lngRes = m_objDomain.m_lngHBUpdateEffecteValuate(p_objRecord);
                if (m_lngRes > 0)
                {
                    p_objRecord.m_intSTATUS_INT = (int)enmDeleteStatus.Normal;
                    for (int i = 0; i < m_lstHBRecordGrade.Count; i++)
                    {
                        if (m_lstHBRecordGrade[i].m_intEVALUATEDATE_INT == p_objRecord.m_intEVALUATEDATE_INT)
                        {
                            // The passed VO replaces the cached entry for the same value, so the
                            // list holds the caller's object from then on.
                            m_lstHBRecordGrade[i] = p_objRecord;
                            break;
                        }
                    }
                }
            }
            return m_lngRes;
        }

        internal void m_mthHBEffectGrade(ref clsHBEffecteValuate_VO p_objRecord)
        {
        }

        /// <summary>
        /// Deletes one flow record by resident id and record date, then removes the matching cached
        /// row.
        /// </summary>
        internal void m_mthHBDelFlowRecord(string p_strId, string p_strRecordDat)
        {
            long m_lngRes = 0;
            m_lngRes = m_objDomain.m_lngHBDelFlowRecord(p_strId, p_strRecordDat);
            if (m_lngRes > 0)
            {
                string m_strCondition = "recorddate_dat = '" + p_strRecordDat + "'";
                DataRow[] m_drRecordArr = m_dtHBRecordFlow.Select(m_strCondition);
                // Removes the local row only when exactly one row matches. AcceptChanges then
                // drops it from the table instead of leaving it marked Deleted.
                if (m_drRecordArr != null && m_drRecordArr.Length == 1)
                {
                    m_drRecordArr[0].Delete();
                    m_dtHBRecordFlow.AcceptChanges();
                }
                else
                {
                }
            }
            else
            {
                MessageBox.Show("删除病情流程记录失败", "高血压系统管理", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        internal void m_mthHBDelSoapRecord(string p_strId, string p_strRecordDat)
        {
            long m_lngRes = 0;
            m_lngRes = m_objDomain.m_lngHBDelSoapRecord(p_strId, p_strRecordDat);
            if (m_lngRes > 0)
            {
                string m_strCondition = "recorddate_dat = '" + p_strRecordDat + "'";
                DataRow[] m_drRecordArr = m_dtHBRecordQues.Select(m_strCondition);
                if (m_drRecordArr != null && m_drRecordArr.Length == 1)
                {
                    m_drRecordArr[0].Delete();
                    m_dtHBRecordQues.AcceptChanges();
                    // After the cached row is gone, the view's SOAP editor is cleared so it no
                    // longer shows the deleted record.
                    m_objView.m_mthClearHBRecordSOAP();
                }
                else
                {
                }
            }
            else
            {
                MessageBox.Show("删除问题描述记录失败", "高血压系统管理", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        internal void m_mthHBDelGradedRecord(string p_strId, string p_strRecordDat)
        {
            long m_lngRes = 0;
            m_lngRes = m_objDomain.m_lngHBDelGradedRecord(p_strId, p_strRecordDat);
            if (m_lngRes > 0)
            {
                int i = 0;
                // Evaluations are matched by exact m_strRECORDDATE_DAT string equality, not by
                // evaluation value.
                for (; i < m_lstHBRecordGrade.Count; i++)
                {
                    if (m_lstHBRecordGrade[i].m_strRECORDDATE_DAT == p_strRecordDat)
                    {
                        break;
                    }
                }
                if (i < m_lstHBRecordGrade.Count)
                {
                    m_lstHBRecordGrade.RemoveAt(i);
                    m_objView.m_mthClearHBEffecteValuate();
                    // Redraws the list view from the shortened list after clearing the evaluation
                    // editor.
                    m_mthShowEffecteToList(m_objView.m_lstHBGraded);
                }
                else
                {
                }
            }
            else
            {
                MessageBox.Show("删除年度效果评价记录失败", "高血压系统管理", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        internal void m_mthHBDelMainRecord(string p_strId, string p_strRecordDat)
        {
            long m_lngRes = 0;
            // Deletes all of the resident's hypertension data in one domain call. On success,
            // every cached table, list and editor is emptied.
            m_lngRes = m_objDomain.m_lngHBDelRecords(p_strId, p_strRecordDat);
            if (m_lngRes > 0)
            {
                m_objHBMainRecord = null;
                // The flow and SOAP tables and the evaluation list must have been loaded, since
                // they are cleared directly.
                m_dtHBRecordFlow.Rows.Clear();
                m_dtHBRecordQues.Rows.Clear();
                m_lstHBRecordGrade.Clear();
                m_objView.m_mthClearHBMainRecord();
                m_objView.m_mthClearHBRecordSOAP();
                m_objView.m_mthClearHBEffecteValuate();
                m_mthShowEffecteToList(m_objView.m_lstHBGraded);
                // Resets the view's four change flags, so the emptied editors are not treated as
                // unsaved edits.
                m_objView.m_blnIsChangeArr[0] = false;
                m_objView.m_blnIsChangeArr[1] = false;
                m_objView.m_blnIsChangeArr[2] = false;
                m_objView.m_blnIsChangeArr[3] = false;
            }
            else
            {
                MessageBox.Show("删除居民高血压记录失败", "高血压系统管理", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 获取糖尿病相关类型信息
        /// </summary>
        internal void m_mthGetDiaDictRecord()
        {
            // Loads the diabetes dictionary. The other disease dictionary loaders below follow the
            // same pattern: reset the field, call the domain, show a message unless the result is
            // above zero.
            m_dtDiaRecordDict = null;
            long m_lngRes = m_objDomain.m_lngGetDiaRecordDict(out m_dtDiaRecordDict);
            if (!(m_lngRes > 0))
            {
                MessageBox.Show("从字典读取糖尿病相关信息出错", "糖尿病系统管理", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 获取脑血管病相关类型信息
        /// </summary>
        internal void m_mthGetCerDictRecord()
        {
            m_dtCerRecordDict = null;
            long m_lngRes = m_objDomain.m_lngGetCerRecordDict(out m_dtCerRecordDict);
            if (!(m_lngRes > 0))
            {
                MessageBox.Show("从字典读取脑血管病相关信息出错", "脑血管病系统管理", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 获取冠心病相关类型信息
        /// </summary>
        internal void m_mthGetChdDictRecord()
        {
            m_dtChdRecordDict = null;
            long m_lngRes = m_objDomain.m_lngGetChdRecordDict(out m_dtChdRecordDict);
            if (!(m_lngRes > 0))
            {
                MessageBox.Show("从字典读取冠心病相关信息出错", "冠心病系统管理", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 获取恶性肿瘤相关类型信息
        /// </summary>
        internal void m_mthGetTumDictRecord()
        {
            m_dtTumRecordDict = null;
            long m_lngRes = m_objDomain.m_lngGetTumRecordDict(out m_dtTumRecordDict);
            if (!(m_lngRes > 0))
            {
                MessageBox.Show("从字典读取恶性肿瘤相关信息出错", "恶性肿瘤系统管理", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 获取慢性阻塞性肺疾病相关类型信息
        /// </summary>
        internal void m_mthGetCopdDictRecord()
        {
            m_dtCopdRecordDict = null;
            long m_lngRes = m_objDomain.m_lngGetCopdRecordDict(out m_dtCopdRecordDict);
            if (!(m_lngRes > 0))
            {
                MessageBox.Show("从字典读取慢性阻塞性肺疾病相关信息出错", "慢性阻塞性肺疾病系统管理", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
