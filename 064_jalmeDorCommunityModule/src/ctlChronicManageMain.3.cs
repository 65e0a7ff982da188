/*
 * Handles the chronic-disease control's own events: tab changes in m_tabHypertension, the delete
 * and member buttons, and checking and clearing the CRBRS entry fields. A tab change picks its
 * case by the selected tab's caption, sets the caption and enabled state of the shared m_cmdAdd
 * button, and loads that tab's data through m_objController only while its m_blnInitTabPage slot
 * is true. Each follow-up visit tab runs the same sequence: hand its entry controls to
 * clsCtl_Public.m_mthJumpControl, clear the view and its history combo, empty the controller's
 * shared drug list, fetch records, then fetch drug rows keyed by the history combo's Tag. The
 * CRBRS helpers are internal, so other code in the assembly can call them, and
 * m_blnCRBRSCheckNotNull returns true when a check fails.
 */
#region 程序集引用列表
using System;
using System.Windows.Forms;
using jalmeDor;
using System.Linq;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
#endregion
namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicManageMain : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        #region 慢病控制器本身事件

        /// <summary>
        /// Runs on every tab change. Until m_objController.m_objCurrentIn is set, it does nothing.
        /// After that, each case enables and labels m_cmdAdd for its tab and, where the matching
        /// m_blnInitTabPage slot is still true, loads that tab's data once. A caption that matches
        /// no case leaves m_cmdAdd as the previous tab left it.
        /// </summary>
        private void m_tabHypertension_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returning here happens before any flag is touched. Every m_blnInitTabPage slot
            // therefore stays armed, and the first tab change after an item is set still runs the
            // load for that tab.
            if (m_objController.m_objCurrentIn == null)
            {
                return;
            }

            // Cases are chosen by the tab's visible caption text, so a tab renamed in the designer
            // no longer reaches its case. The explicit cast throws InvalidCastException if
            // m_tabHypertension is not a TabControl.
            switch (((TabControl)m_tabHypertension).SelectedTab.Text)
            {
                case "问题描述":
                    {
                        // Only the button state changes for this tab; no data is loaded here.
                        m_cmdAdd.Enabled = true;
                        m_cmdAdd.Text = "新增描述(F5)";
                        break;
                    }
                case "病情流程":
                    {
                        //不需要新增
                        m_cmdAdd.Enabled = false;
                        // The caption is still set even though the button is disabled, so the
                        // button does not keep the wording left by the previous tab.
                        m_cmdAdd.Text = "新增描述(F5)";
                        // Slot 0 guards this tab. It is cleared before the two controller fetches
                        // run, so they run once per arming, in this order: m_mthGetCheckResult,
                        // then m_mthGetChroniceCheckFlow.
                        if (m_blnInitTabPage[0])
                        {
                            m_blnInitTabPage[0] = false;
                            m_objController.m_mthGetCheckResult();
                            m_objController.m_mthGetChroniceCheckFlow();
                        }
                        break;
                    }
                case "CRBRS行为量表":
                    {
                        m_cmdAdd.Enabled = true;
                        m_cmdAdd.Text = "新增量表(F5)";
                        // Slot 1 is cleared whether or not m_objCurrentMain exists. If it is null
                        // on the first visit, no CRBRS records are requested on later visits until
                        // something sets the slot back to true.
                        if (m_blnInitTabPage[1])
                        {
                            m_blnInitTabPage[1] = false;
                            if (m_objController.m_objCurrentMain != null)
                            {
                                // CRBRS records are requested by the main record's m_lngSeqId.
                                m_objController.m_mthGetCRBRSRecords(m_objController.m_objCurrentMain.m_lngSeqId);
                            } 
                        }
                        break;
                    }
                case "防治效果评价":
                    {
                        m_cmdAdd.Enabled = true;

                        m_cmdAdd.Text = "新增评价(F5)";
                        // The chart is rebuilt on every visit to this tab, outside all flag
                        // checks. It is built from the title and axis-title fields,
                        // m_lstPlanarLine, and the limit flag with its low and upper values.
                        m_objController.m_mthCreateChart(m_zedGraph, _m_objTitle, _m_objXTitle, _m_objYTitle, m_lstPlanarLine, _m_blnIsNeedLimit, _m_dblLowLimit, _m_dblUpperLimit);
                        if (m_objController.m_objCurrentMain != null)
                        {
                            // The disease text is tested by substring, so a value containing both
                            // "高血压" and "糖尿病" takes this first branch. When m_objCurrentMain is
                            // null, or neither text is found, only the chart above is rebuilt.
                            if (m_objController.m_objCurrentMain.m_strChronice.Contains("高血压"))
                            {
                                // Slots 2 and 3 work as a pair: loading for one disease clears its
                                // own slot and re-arms the other. Example: the first visit for a
                                // "高血压" record finds [2]=true, loads, and sets [2]=false and
                                // [3]=true. A second visit reuses the combo. Switching to a "糖尿病"
                                // record finds [3]=true, loads, and sets [3]=false and [2]=true,
                                // so a later "高血压" record loads again.
                                if (m_blnInitTabPage[2])
                                {
                                    m_blnInitTabPage[2] = false;
                                    m_blnInitTabPage[3] = true;
                                    // The load runs in three steps. First, set the control style
                                    // for the disease text. Second, fetch appraisal records by the
                                    // inhabitant id. Third, bind into m_cboHistoryGreadYear. The
                                    // m_lstAppraise_VO argument is read only after the fetch
                                    // returns, so the binding sees whatever that fetch left in the
                                    // list.
                                    m_objController.m_mthSetCtlStytle(m_objController.m_objCurrentMain.m_strChronice);
                                    m_objController.m_mthGetAppraiseRecord(m_objController.m_objCurrentMain.m_strINHABITANTID_CHR);
                                    m_objController.m_mthBindingAppraise(m_objController.m_lstAppraise_VO, m_cboHistoryGreadYear, m_objController.m_objCurrentMain.m_lngSeqId);
                                }
                                else if (m_cboHistoryGreadYear.SelectedValue != null)
                                {
                                    // When the slot is already cleared, nothing is reloaded. The
                                    // combo's current selection is cast with as to
                                    // clsEffectAppraise_VO and pushed back into the view through
                                    // m_mthSetAppraiseVO.
                                    clsEffectAppraise_VO objAppraiseVo = m_cboHistoryGreadYear.SelectedValue as clsEffectAppraise_VO;
                                    m_mthSetAppraiseVO(objAppraiseVo);
                                }
                            }
                            else if (m_objController.m_objCurrentMain.m_strChronice.Contains("糖尿病"))
                            {
                                // This mirrors the "高血压" branch: loading here clears slot 3 and
                                // re-arms slot 2, so the next "高血压" visit reloads.
                                if (m_blnInitTabPage[3])
                                {
                                    m_blnInitTabPage[3] = false;
                                    m_blnInitTabPage[2] = true;
                                    m_objController.m_mthSetCtlStytle(m_objController.m_objCurrentMain.m_strChronice);
                                    m_objController.m_mthGetAppraiseRecord(m_objController.m_objCurrentMain.m_strINHABITANTID_CHR);
                                    m_objController.m_mthBindingAppraise(m_objController.m_lstAppraise_VO, m_cboHistoryGreadYear, m_objController.m_objCurrentMain.m_lngSeqId);
                                }
                                else if (m_cboHistoryGreadYear.SelectedValue != null)
                                {
                                    clsEffectAppraise_VO objAppraiseVo = m_cboHistoryGreadYear.SelectedValue as clsEffectAppraise_VO;
                                    m_mthSetAppraiseVO(objAppraiseVo);
                                }
                            }
                        }
                        break;
                    }
                // This tab uses slot 4. Unlike most tabs, the slot is cleared only at the end of
                // the block. If any step throws, the next visit to the tab runs the whole setup
                // again.
                case "高血压患者随访记录":
                    {
                        m_cmdAdd.Enabled = true;

                        m_cmdAdd.Text = "新增随访(F5)";
                        if (m_blnInitTabPage[4])
                        {
                            // The entry controls are listed in the order handed to
                            // m_mthJumpControl. Each control's position in this array is its
                            // position in that sequence, so adding or moving a field on the form
                            // means editing this list as well.
                            Control[] arrCtl = new Control[] { m_dtp_RecordDate, m_chkZZ_TT, m_chkZZ_TY, m_chkZZ_XJ,
                                    m_chkZZ_NS, m_chkZZ_XZSZ, m_chkZZ_ZTMM, m_chkZZ_HXKN, m_chkZZ_YNZD, m_chkZZ_EM,
                                    m_chkZZ_FZ, m_chkZZ_MSZB, m_chkZZ_SLMH, m_chk_QT, m_chkBFZ_QXXCZ, m_chkBFZ_NCX,
                                    m_chkBFZ_TIA, m_chkBFZ_XJGS, m_chkBFZ_XJT, m_chkBFZ_XLSJ, m_chkBFZ_GXYSB, m_chkBFZ_SGNSJ,
                                    m_chkBFZ_W, m_rdbSFFL_MZ, m_rdbSFFL_JT, m_rdbSFFL_DH, m_txtJC_SBP, m_txtJC_DBP, m_txtJC_Pulstar,
                                    m_txtJC_Breathe, m_txtJC_Other, m_rdbFY_GZFY, m_rdbFY_BGZFY, m_rdbFY_BFY, m_chkBGZFY_JJYY, m_chkBGZFY_WJ,
                                    m_chkBGZFY_BLFY, m_chkBGZFY_PYBFB, m_chkBGZFY_BXY, m_chkBGZFY_QT, m_chkFYWZL_XY, m_chkFYWZL_JY, m_chkFYWZL_JJ, 
                                    m_chkFYWZL_JSZF, m_chkFYWZL_JQTZ, m_chkFYWZL_TYYD, m_chkFYWZL_FSXQ, m_chkFYWZL_QT, m_chkFYWZL_W, m_chkYSJY_YWZL,
                                    m_chkYSJY_SSHTLHD, m_chkYSJY_XYKZ, m_chkJJXM_ZDGC, m_chkJJXM_SYGZ, m_chkJJXM_HDC, m_chkJJXM_LDC, m_rdbZZ_S, m_rdbZZ_F,
                                    m_chkZZYY_FHTJ, m_chkZZYY_HZYQ, m_chkZZMD_MQZD, m_chkZZMD_YNZZ, m_chkZZMD_TZZLFA, m_chkZZMD_HYJC, m_chkZZMD_ZKSF,
                                    m_chkZZMD_QT, m_rdbJSGL_WQ, m_rdbJSGL_MQ, m_rdbJSGL_BJS};

                            clsCtl_Public objCtl_Public = new clsCtl_Public();

                            // The array is registered against the containing form, with
                            // Keys.Return and true as the other arguments. FindForm returns null
                            // when this control is not yet placed on a form.
                            objCtl_Public.m_mthJumpControl(this.FindForm(), arrCtl, Keys.Return, true);

                            // Argument 1 is passed to the clearing helper, as in the
                            // national-standard hypertension tab. The coronary, tumor and stroke
                            // tabs call their clearing helpers without arguments.
                            m_mthClearGXYVisitRecordView(1);
                            // Tag is reset to null before the fetch because the check after the
                            // fetch reads Tag to decide whether drug rows are loaded. A Tag left
                            // over from an earlier load would otherwise request drugs for a record
                            // that was not just fetched.
                            m_cboCheckedHistory.Tag = null;
                            m_cboCheckedHistory.Text = "";
                            m_cboCheckedHistory.DataSource = null;
                            m_cboCheckedHistory.SelectedValue = null;
                            // m_lstVisitRecordDrug_VO is a single controller list shared by every
                            // follow-up tab. It is emptied in place here and then replaced through
                            // the out argument of m_mthGetRecord, so it holds the drug rows of the
                            // follow-up tab loaded last. When no history record is found, it stays
                            // empty.
                            if (m_objController.m_lstVisitRecordDrug_VO != null)
                            {
                                m_objController.m_lstVisitRecordDrug_VO.Clear();
                            }
                            m_listGXYDrugUsage.Items.Clear();
                            // The string argument selects the record set for the shared controller
                            // method; the national-standard tab passes "GXYVisit_GB" to the same
                            // method. The Tag test below is the only check of whether this fetch
                            // produced a record.
                            m_objController.m_mthGetGXYVisitRecord("GXYVisit");
                            if (m_cboCheckedHistory.Tag != null)
                            {
                                // Drug rows go into m_listGXYDrugUsage, using record type 1, the
                                // member's inhabitant id, and the Tag text as the record key. The
                                // out argument overwrites the controller's shared drug list.
                                m_objEditDrugController.m_mthGetRecord(1, M_objCurrentMember.m_strInhabitantID, m_cboCheckedHistory.Tag.ToString(), m_listGXYDrugUsage, out m_objController.m_lstVisitRecordDrug_VO);
                            }

                            m_blnInitTabPage[4] = false;
                        }
                        break;
                    }
                // This tab uses slot 5 and follows the same sequence as the hypertension follow-up
                // tab, with m_cboTNBHistoryRecord, m_lsvTNBEidtDrug, the key "TNBVisit" and record
                // type 2. Here the slot is cleared at the start, so a failure partway still marks
                // the tab as loaded.
                case "糖尿病患者随访记录":
                    {
                        m_cmdAdd.Enabled = true;

                        m_cmdAdd.Text = "新增随访(F5)";

                        if (m_blnInitTabPage[5])
                        {
                            m_blnInitTabPage[5] = false;
                            Control[] arrCtl = new Control[] { 
                                    m_dtpGXBRecordDate,  
                                    m_chkTNBZZ_DY,m_chkTNBZZ_DS,
                                    m_chkTNBZZ_DN,m_chkTNBZZ_XS,
                                    m_chkTNBZZ_NTYX,m_chkTNBZZ_XTZG,
                                    m_chkTNBZZ_EXOT,m_chkTNBZZ_TT,
                                    m_chkTNBZZ_SS,m_chkTNBZZ_HXSK,
                                    m_chkTNBZZ_NTOYX,m_chkTNBZZ_QT,
                                    m_chkTNBBFZ_TZZD,m_chkTNBBFZ_GSHM,
                                    m_chkTNBBFZ_SDWL,m_chkTNBBFZ_SWMGB,
                                    m_chkTNBBFZ_SB,m_chkTNBBFZ_WXGGB,
                                    m_chkTNBBFZ_W,m_rdbTNBSFFL_MZ,
                                    m_rdbTNBSFFL_JT,m_rdbTNBSFFL_DH,
                                    m_txtTNBJC_SG,m_txtTNBJC_TZ,
                                    m_txtTNBJC_YW,m_txtTNBJC_TW,
                                    m_txtTNBJC_KFXT,m_txtTNBJC_CHXT,
                                    m_txtTNBJC_THXHDB,m_txtTNBJC_XY_SBP,
                                    m_txtTNBJC_XY_DBP,m_txtTNBJC_ZDGC,
                                    m_txtTNBJC_DMDZDB,m_txtTNBJC_GMDZDB,
                                    m_txtTNBJC_GYSZ,m_txtTNBJC_NXLBDB,                                                                       
                                     m_rdbTNBFY_GZ,m_rdbTNBFY_BGZ,m_rdbTNBFY_BFY,
                                     m_chkTNBBGZFY_JJYY,m_chkTNBBGZFY_WJ,m_chkTNBBGZFY_BLFY,
                                     m_chkTNBBGZFY_PYBFB,m_chkTNBBGZFY_BXY,m_chkTNBBGZFY_QT,
                                     m_txtTNBBGZFY_QT,m_chkTNBFYWZL_LGQX,m_chkTNBFYWZL_SDDL,
                                     m_chkTNBFYWZL_JYJ,m_chkTNBFYWZL_JQYY,m_chkTNBFYWZL_QT,
                                     m_chkTNBFYWZL_W,m_chkTNBJY_YWZL,m_chkTNBJY_SSTLHD,
                                     m_chkTNBJY_XTKZ,m_chkTNBJY_JC_XT,m_chkTNBJY_JC_NT,
                                     m_chkTNBJY_JC_XHDB,m_chkTNBJY_JC_NTO,m_chkTNBJY_JC_XY,
                                     m_chkTNBJY_JC_QT,m_rdbTNBZZ_S,m_rdbTNBZZ_F,
                                     m_chkTNBZZ_FHTJ,m_chkTNBZZ_HZYQ,m_chkTNBZZ_MQZD,
                                     m_chkTNBZZ_YNZZ,m_chkTNBZZ_TZFA,m_chkTNBZZ_HYJC,
                                     m_chkTNBZZ_ZKSF,m_chkTNBZZMD_QT,m_txtTNBZZMD_QT,
                                     m_rdbTNBJSGL_WQ,m_rdbTNBJSGL_MQ,m_rdbTNBJSGL_BJS                                
                                    };

                            clsCtl_Public objCtl_Public = new clsCtl_Public();

                            // The jump order is the array order above, starting with the record
                            // date picker.
                            objCtl_Public.m_mthJumpControl(this.FindForm(), arrCtl, Keys.Return, true);
                            m_mthClearTNBVisitRecordView(1);
                            // The Tag is reset for the same reason as in the hypertension tab: the
                            // Tag test after the fetch must see only what this fetch set.
                            m_cboTNBHistoryRecord.Tag = null;
                            m_cboTNBHistoryRecord.Text = "";
                            m_cboTNBHistoryRecord.DataSource = null;
                            m_cboTNBHistoryRecord.SelectedValue = null;
                            if (m_objController.m_lstVisitRecordDrug_VO != null)
                            {
                                m_objController.m_lstVisitRecordDrug_VO.Clear();
                            }
                            m_lsvTNBEidtDrug.Items.Clear();
                            // This tab and the national-standard diabetes tab share
                            // m_mthGetTNBVisitRecord; they differ only in the "TNBVisit" and
                            // "TNBVisit_GB" keys.
                            m_objController.m_mthGetTNBVisitRecord("TNBVisit");
                            if (m_cboTNBHistoryRecord.Tag != null)
                            {
                                // Record type 2 is used here, and the national-standard diabetes
                                // tab passes 2 as well, with its own combo and list.
                                m_objEditDrugController.m_mthGetRecord(2, M_objCurrentMember.m_strInhabitantID, m_cboTNBHistoryRecord.Tag.ToString(), m_lsvTNBEidtDrug, out m_objController.m_lstVisitRecordDrug_VO);
                            }
                        }
                        break;
                    }
                // This tab uses slot 6, cleared at the start. Its controller fetch takes no key
                // string, and its drug rows use record type 3.
                case "冠心病患者随访记录":
                    {
                        m_cmdAdd.Enabled = true;

                        m_cmdAdd.Text = "新增随访(F5)";

                        if (m_blnInitTabPage[6])
                        {
                            m_blnInitTabPage[6] = false;
                            // Many entries are generic designer names such as checkBox28 and
                            // radioButton6. Each is placed in the jump sequence only by its
                            // position in this array.
                            Control[] arrCtl = new Control[] {
                                  m_dtpTNBRecordDate,m_chkGXBZZ_DQYSTT,
                                    m_chkGXBZZ_XM,m_chkGXBZZ_XJ,
                                    m_chkGXBZZ_NS,m_chkGXBZZ_LH,
                                    m_chkGXBZZ_EXOT,m_chkGXBZZ_HXKN,
                                    m_chkGXBZZ_ZG,m_chkGXBZZ_YSSS,
                                    m_chkGXBZZ_FN,m_chkGXBZZ_QT,
                                    m_chkGXBBFZ_XLSC,m_chkGXBBFZ_XYXXK,
                                    m_chkGXBBFZ_XLSJ,m_chkGXBBFZ_XZPL,
                                    m_rdbGXBSFFL_MZ,m_rdbGXBSFFL_JT,
                                    m_rdbGXBSFFL_DH,m_txtGXBJC_SBP,
                                    m_txtGXBJC_DBP,m_txtGXBJC_Pulstar,
                                    m_txtGXBJC_Breathe,radioButton6,
                                    radioButton5,radioButton4,
                                    checkBox28,checkBox27,
                                    checkBox26,checkBox25,
                                    checkBox24,checkBox23,
                                    checkBox37,checkBox36,
                                    checkBox35,checkBox34,                                                                    
                                    checkBox33,checkBox32,
                                    checkBox30,checkBox29,
                                    checkBox44,checkBox43,
                                    checkBox42,checkBox41,
                                    checkBox40,checkBox39,
                                    checkBox38,checkBox1,
                                    radioButton11,radioButton10,
                                    checkBox52,checkBox51,
                                    checkBox50,checkBox49,
                                    checkBox48,checkBox47,
                                    checkBox46,checkBox45,
                                    textBox4,radioButton9,
                                    radioButton8,radioButton7 

                                    };
                            clsCtl_Public objCtl_Public = new clsCtl_Public();

                            objCtl_Public.m_mthJumpControl(this.FindForm(), arrCtl, Keys.Return, true);
                            // This clearing helper takes no argument, unlike the hypertension and
                            // diabetes ones.
                            m_mthClearGXBVisitRecordView();
                            m_cboGXBHistoryRecord.Tag = null;
                            m_cboGXBHistoryRecord.Text = "";
                            m_cboGXBHistoryRecord.DataSource = null;
                            m_cboGXBHistoryRecord.SelectedValue = null;
                            if (m_objController.m_lstVisitRecordDrug_VO != null)
                            {
                                m_objController.m_lstVisitRecordDrug_VO.Clear();
                            }
                            m_lsvGXBEidtDrug.Items.Clear();
                            m_objController.m_mthGetGXBVisitRecord();
                            // Drug rows load only when the fetch left a Tag on
                            // m_cboGXBHistoryRecord; otherwise the shared drug list stays empty.
                            if (m_cboGXBHistoryRecord.Tag != null)
                            {
                                m_objEditDrugController.m_mthGetRecord(3, M_objCurrentMember.m_strInhabitantID, m_cboGXBHistoryRecord.Tag.ToString(), m_lsvGXBEidtDrug, out m_objController.m_lstVisitRecordDrug_VO);
                            }
                        }
                        break;
                    }
                // This tab uses slot 7, cleared at the start, with m_cboZLVisitRecord,
                // m_lsvZLEidtDrug and record type 4 in the same sequence.
                case "肿瘤患者随访记录":
                    {
                        m_cmdAdd.Enabled = true;

                        m_cmdAdd.Text = "新增随访(F5)";

                        if (m_blnInitTabPage[7])
                        {
                            m_blnInitTabPage[7] = false;
                            // The array mixes pickers, text boxes, radio buttons, check boxes and
                            // ctlComboBox controls. Only their order matters to the jump call.
                            Control[] arrCtl = new Control[] { m_dtpZLRecordDate,
                                  m_chkZLZZ_TT,m_chkZLZZ_TY,
                                    m_chkZLZZ_EXOT,m_chkZLZZ_XS,
                                    m_chkZLZZ_KS,m_chkZLZZ_QC,
                                    m_chkZLZZ_KX,m_chkZLZZ_XJ,
                                    m_chkZLZZ_XM,m_chkZLZZ_XT,
                                    m_chkZLZZ_FZ,m_chkZLZZ_YSXJ,
                                    m_chkZLZZ_BX,m_chkZLZZ_XN,
                                    m_chkZLZZ_ZTTT,m_chkZLZZ_JBZK,
                                    m_chkZLZZ_PT,m_chkZLZZ_YDZA,
                                    m_chkZLZZ_QT,m_txtZLZZ_QT,
                                    m_txtZLDiagnosis,m_dtpZLQZDate,
                                    textBox12,textBox11,
                                    radioButton14,radioButton13,
                                    radioButton12,ctlComboBox14,
                                    ctlComboBox8,ctlComboBox7,
                                    ctlComboBox6,ctlComboBox1,
                                    ctlComboBox13,radioButton17,
                                    radioButton16,radioButton15,
                                    checkBox22,checkBox21,
                                    checkBox20,checkBox19,
                                    checkBox18,checkBox17,
                                    textBox6,checkBox59,
                                    checkBox58,checkBox57,
                                    checkBox56,checkBox53,
                                    checkBox31,checkBox67,
                                    checkBox66,checkBox65,
                                    checkBox64,checkBox63,
                                    radioButton22,radioButton21,
                                    checkBox75,checkBox74,
                                    checkBox73,checkBox72,
                                    checkBox71,checkBox70,
                                    checkBox69,checkBox68,
                                    textBox7,radioButton20,
                                    radioButton19,radioButton18

                            };

                            clsCtl_Public objCtl_Public = new clsCtl_Public();

                            objCtl_Public.m_mthJumpControl(this.FindForm(), arrCtl, Keys.Return, true);
                            m_mthClearZLVisitRecordView();
                            m_cboZLVisitRecord.Tag = null;
                            m_cboZLVisitRecord.Text = "";
                            m_cboZLVisitRecord.DataSource = null;
                            m_cboZLVisitRecord.SelectedValue = null;
                            if (m_objController.m_lstVisitRecordDrug_VO != null)
                            {
                                m_objController.m_lstVisitRecordDrug_VO.Clear();
                            }
                            m_lsvZLEidtDrug.Items.Clear();
                            // The fetch takes no key string; the Tag test below decides whether
                            // drug rows follow.
                            m_objController.m_mthGetZLVisitRecord();
                            if (m_cboZLVisitRecord.Tag != null)
                            {
                                m_objEditDrugController.m_mthGetRecord(4, M_objCurrentMember.m_strInhabitantID, m_cboZLVisitRecord.Tag.ToString(), m_lsvZLEidtDrug, out m_objController.m_lstVisitRecordDrug_VO);
                            }
                        }
                        break;
                    }
                // This tab uses slot 8, cleared at the start, with m_cboNCZVisitRecord,
                // m_lsvNCZEidtDrug and record type 5 in the same sequence.
                case "脑卒中患者随访记录":
                    {
                        m_cmdAdd.Enabled = true;

                        m_cmdAdd.Text = "新增随访(F5)";

                        if (m_blnInitTabPage[8])
                        {
                            m_blnInitTabPage[8] = false;
                            Control[] arrCtl = new Control[] {
                                    m_dtpNCZRecordDate,checkBox90,checkBox89,
                                    checkBox88,checkBox87,checkBox86,
                                    checkBox85,checkBox84,checkBox83,
                                    checkBox82,checkBox81,checkBox2,
                                    checkBox3,checkBox5,checkBox4,
                                    checkBox80,textBox8,checkBox79,
                                    checkBox78,checkBox77,checkBox76,
                                    checkBox6,radioButton25,radioButton24,
                                    radioButton23,ctlComboBox12,ctlComboBox11,
                                    ctlComboBox10,ctlComboBox9,radioButton28,
                                    radioButton27,radioButton26,checkBox96,
                                    checkBox95,checkBox94,checkBox93,
                                    checkBox92,checkBox91,textBox9,
                                    checkBox104,checkBox103,checkBox102,
                                    checkBox101,checkBox100,checkBox99,
                                    checkBox8,checkBox7,checkBox98,
                                    checkBox97,checkBox112,checkBox111,
                                    checkBox110,checkBox109,checkBox108,
                                    checkBox107,checkBox106,checkBox10,
                                    checkBox9,checkBox105,radioButton33,
                                    radioButton32,checkBox120,checkBox119,
                                    checkBox118,checkBox117,checkBox116,
                                    checkBox115,checkBox114,checkBox113,
                                    textBox10,radioButton31,radioButton30,
                                    radioButton29

                            };

                            clsCtl_Public objCtl_Public = new clsCtl_Public();

                            objCtl_Public.m_mthJumpControl(this.FindForm(), arrCtl, Keys.Return, true);
                            m_mthClearNCZVisitRecordView();
                            m_cboNCZVisitRecord.Tag = null;
                            m_cboNCZVisitRecord.Text = "";
                            m_cboNCZVisitRecord.DataSource = null;
                            m_cboNCZVisitRecord.SelectedValue = null;
                            if (m_objController.m_lstVisitRecordDrug_VO != null)
                            {
                                m_objController.m_lstVisitRecordDrug_VO.Clear();
                            }
                            m_lsvNCZEidtDrug.Items.Clear();
                            m_objController.m_mthGetNCZVisitRecord();
                            if (m_cboNCZVisitRecord.Tag != null)
                            {
                                // Record type 5 is passed only by this tab.
                                m_objEditDrugController.m_mthGetRecord(5, M_objCurrentMember.m_strInhabitantID, m_cboNCZVisitRecord.Tag.ToString(), m_lsvNCZEidtDrug, out m_objController.m_lstVisitRecordDrug_VO);
                            }
                        }
                        break;
                    }
                #region *** “高血压患者随访记录(国标)”和“糖尿病患者随访记录(国标)”事件内容 ***
                // This tab uses slot 9. As with slot 4, the slot is cleared only at the end, so an
                // exception during setup leaves it armed for a retry on the next visit.
                case "高血压患者随访记录(国标)":
                    {
                        m_cmdAdd.Enabled = true;

                        m_cmdAdd.Text = "新增随访(F5)";


                        if (m_blnInitTabPage[9])
                        {

                            // The trailing comma before the closing brace is allowed in a C# array
                            // initializer and adds no element. m_listGXYVisitYYQK is both a jump
                            // target and the list the drug rows are loaded into.
                            Control[] arrCtl = new Control[] { m_dtpGXYVisitTime, //随访日期
                                    m_rdbGXYVisitFSMZ, //随访方式 - 门诊
                                    m_rdbGXYVisitFSJT, //随访方式 - 家庭
                                    m_rdbGXYVisitFSDH, //随访方式 - 电话

                                    m_ckbGXYVisitZZWZZ, //症状—无症状
                                    m_ckbGXYVisitZZTTTY,
                                    m_ckbGXYVisitEXOT, //症状—恶心呕吐
                                    m_ckbGXYVisitZZYHEM, //症状—眼花耳鸣
                                    m_ckbGXYVisitZZHXKN, //症状—呼吸困难
                                    m_ckbGXYVisitZZXJXM,
                                    m_ckbGXYVisitZZBCXBZ, //症状—鼻出血不止
                                    m_ckbGXYVisitZZSZFM,
                                    m_ckbGXYVisitZZXZSZ,

                                    m_cboGXYVisitTZXYG, //体征—血压（高压）
                                    m_cboGXYVisitTZXYD, //体征—血压（低压）
                                    m_cboGXYVisitTZTZ, //体征—体重
                                    m_cboGXYVisitTZTZZS, //体征—体重指数
                                    m_cboGXYVisitTZXL, //体征—心率
                                    m_cboGXYVisitTZQT, //体征—其它

                                    m_cboGXYVisitSHFSZDRXYL,
                                    m_cboGXYVisitSHFSZDRYJL,
                                    m_cboGXYVisitSHFSZDYDZ,
                                    m_cboGXYVisitSHFSZDYDFZ,
                                    m_cboGXYVisitSHFSZDSYQK,
                                    m_rdbGXYVisitSHFSZDXLTZLH, //心理调整
                                    m_rdbGXYVisitSHFSZDXLTZYB, //心理调整
                                    m_rdbGXYVisitSHFSZDXLTZC, //心理调整
                                    m_rdbGXYVisitSHFSZDZYXWLH,
                                    m_rdbGXYVisitSHFSZDZYXWYB,
                                    m_rdbGXYVisitSHFSZDZYXWC,

                                    m_cboGXYVisitFZJC, //辅助检查

                                    m_rdbGXYVisitFYYCXGL, //服药依从性--良好
                                    m_rdbGXYVisitFYYCXJD,
                                    m_rdbGXYVisitFYYCXBFY, //服药依从性--不服药

                                    m_rdbGXYVisitYWBLFYW, //药物不良反应--无
                                    m_rdbGXYVisitYWBLFYY, //药物不良反应--有
                                    m_cboGXYVisitYWBLFYYcbo, //药物不良反应--有文本编辑栏


                                    
                                    m_rdbGXYVisitCCSFFLKZMY, //随访分类--控制满意
                                    m_rdbGXYVisitCCSFFLKZBMY, //随访分类--控制不满意
                                    m_rdbGXYVisitCCSFFLBLFY, //随访分类--不良反应
                                    m_rdbGXYVisitCCSFFLBFZ, //随访分类--并发症

                                    m_listGXYVisitYYQK,


                                    
                                    m_rdbGXYVisitSFXYZZS,
                                    m_rdbGXYVisitSFXYZZF,
                                    m_ckbGXYVisitZZYYFHZZTJ,
                                    m_ckbGXYVisitZZYYHZYQ,
                                    m_cboGXYVisitJGJKB,
                            };



                            clsCtl_Public objCtl_Public = new clsCtl_Public();

                            objCtl_Public.m_mthJumpControl(this.FindForm(), arrCtl, Keys.Return, true);

                            // The same clearing helper and argument are used as in the other
                            // hypertension tab. The history combo reset that follows is specific
                            // to m_cboGXYVisitHistory.
                            m_mthClearGXYVisitRecordView(1);//将那些相关的控件清空
                            m_cboGXYVisitHistory.Tag = null;//随访记录
                            m_cboGXYVisitHistory.Text = "";
                            m_cboGXYVisitHistory.DataSource = null;
                            m_cboGXYVisitHistory.SelectedValue = null;
                            if (m_objController.m_lstVisitRecordDrug_VO != null)
                            {
                                m_objController.m_lstVisitRecordDrug_VO.Clear();
                            }
                            m_listGXYVisitYYQK.Items.Clear();




                            // The "GXYVisit_GB" key routes the shared controller method to this
                            // tab's record set. The Tag on m_cboGXYVisitHistory is tested
                            // afterwards.
                            m_objController.m_mthGetGXYVisitRecord("GXYVisit_GB"); // 获取数据


                            if (m_cboGXYVisitHistory.Tag != null)
                            {
                                // Record type 1 is used, the same as the other hypertension tab,
                                // and the rows are filled into m_listGXYVisitYYQK.
                                m_objEditDrugController.m_mthGetRecord(1, M_objCurrentMember.m_strInhabitantID,
                                    m_cboGXYVisitHistory.Tag.ToString(), m_listGXYVisitYYQK,
                                    out m_objController.m_lstVisitRecordDrug_VO);
                            }

                            // This slot is cleared last, so a successful setup is needed before
                            // the tab counts as loaded.
                            m_blnInitTabPage[9] = false;
                        }
                        break;
                        
                    }

                // This tab uses slot 10, cleared at the start as with slot 5, and reuses the
                // diabetes clearing helper with argument 1.
                case "糖尿病患者随访记录(国标)":
                    {
                        m_cmdAdd.Enabled = true;


                        m_cmdAdd.Text = "新增随访(F5)";

                        if (m_blnInitTabPage[10])
                        {
                            m_blnInitTabPage[10] = false;
                            // The comment lines inside the initializer only group the controls by
                            // section; only the listed controls become elements.
                            Control[] arrCtl = new Control[] { 
                                 m_dtpTNBVisitTime, //随访时间
                                    
                                    m_rdbTNBVisitSFFSMZ, //随访方式--门诊
                                    m_rdbTNBVisitSFFSJT, //随访方式--家庭
                                    m_rdbTNBVisitSFFSDH, //随访方式--电话

                                    //症状
                                    m_ckbTNBVisitZZWZZ, //无症状
                                    m_ckbTNBVisitZZDY, //多饮
                                    m_ckbTNBVisitZZDS, //多食
                                    m_ckbTNBVisitZZDN, //多尿
                                    m_ckbTNBVisitZZSLMH, //视力模糊
                                    m_ckbTNBVisitZZGR, //感染
                                    m_ckbTNBVisitZZSJMM, //手脚麻木
                                    m_ckbTNBVisitZZXZFZ, //下肢浮肿
                      
        
                                    //体征
                                    m_cboTNBVisitTZXYG, //血压（高压）
                                    m_cboTNBVisitTZXYD, //血压（低压）
                                    m_cboTNBVisitTZTZ, //体重
                                    m_cboTNBVisitTZTZZS, //体重指数
                                    m_rdbTNBVisitTZZBDMBDWCJ, //足背动脉搏动
                                    m_rdbTNBVisitTZZBDMBDCJ,
                                    m_cboTNBVisitTZQT, //其它


                                    m_cboTNBVisitSHZDFSRXYL,
                                    m_cboTNBVisitSHZDFSRYJL,
                                    m_cboTNBVisitSHZDFSYDZ,
                                    m_cboTNBVisitSHZDFSYDFZ,
                                    m_cboTNBVisitSHZDFSZS,
                                    m_rdbTNBVisitSHZDFSXLTZLH, //心理调整
                                    m_rdbTNBVisitSHZDFSXLTZYB, //心理调整
                                    m_rdbTNBVisitSHZDFSXLTZC, //心理调整
                                    m_rdbTNBVisitSHZDFSZYXWLH,
                                    m_rdbTNBVisitSHZDFSZYXWYB,
                                    m_rdbTNBVisitSHFSZDZYXWC,


                                    //辅助检查
                                    m_cboTNBVisitFZJCKFXTZ, //空腹血糖值
                                    m_cboTNBVisitFZJCQTJCTHXHDB, //其他检查糖化血红蛋白
                                    m_dtpTNBVisitFZJCCheckTime, //其他辅助检查日期


                                    //依从性
                                    m_rdbTNBVisitFYYCXGL, //良好
                                    m_rdbTNBVisitFYYCXJD,
                                    m_rdbTNBVisitFYYCXBFY, //不服药
 

                                    //药物不良反应
                                    m_rdbTNBVisitYWBLFYW, //无
                                    m_rdbTNBVisitYWBLFYY, //有
                                    m_cboTNBVisitYWBLFYYcbo,


                                    //低血糖反应
                                    m_rdbTNBVisitDXTFYW, //无
                                    m_rdbTNBVisitDXTFYOE, //偶尔
                                    m_rdbTNBVisitDXTFYPF, //频繁
                                    

                                    //随访分类
                                    m_rdbTNBVisitCCSFFLKZMY, //控制满意
                                    m_rdbTNBVisitCCSFFLKZBMY, //控制不满意
                                    m_rdbTNBVisitCCSFFLBLFY, //药物不良反应
                                    m_rdbTNBVisitCCSFFLBFZ, //有并发症


                                    m_listTNBVisitYYQK,


                                    m_rdbTNBVisitSFXYZZS,
                                    m_rdbTNBVisitSFXYZZF,
                                    m_ckbTNBVisitZZYYFHZZTJ,
                                    m_ckbTNBVisitZZYYHZYQ,
                                    m_cboTNBVisitJGJKB                               

                            };

                            clsCtl_Public objCtl_Public = new clsCtl_Public();

                            objCtl_Public.m_mthJumpControl(this.FindForm(), arrCtl, Keys.Return, true);
                            m_mthClearTNBVisitRecordView(1);
                            m_cboTNBVisitHistory.Tag = null;
                            m_cboTNBVisitHistory.Text = "";
                            m_cboTNBVisitHistory.DataSource = null;
                            m_cboTNBVisitHistory.SelectedValue = null;
                            if (m_objController.m_lstVisitRecordDrug_VO != null)
                            {
                                m_objController.m_lstVisitRecordDrug_VO.Clear();
                            }
                            m_listTNBVisitYYQK.Items.Clear();
                            // This call shares its controller method with the other diabetes tab
                            // and is told apart by the "TNBVisit_GB" key.
                            m_objController.m_mthGetTNBVisitRecord("TNBVisit_GB"); //获取数据


                            if (m_cboTNBVisitHistory.Tag != null)
                            {
                                // Record type 2 is used, as in the other diabetes tab, with
                                // m_cboTNBVisitHistory's Tag as the record key.
                                m_objEditDrugController.m_mthGetRecord(2, M_objCurrentMember.m_strInhabitantID,
                                                                       m_cboTNBVisitHistory.Tag.ToString(), m_listTNBVisitYYQK,
                                                                       out m_objController.m_lstVisitRecordDrug_VO);
                            }
                        }

                        break;
                    }

                #endregion

            }
        }

        private void m_dgvCheckFlow_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }        
     
        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            // Deletion is handed straight to the controller, with no local check or confirmation
            // here.
            m_objController.m_mthDelRecord();            
        }

       

        private void m_cmdMemberInfo_Click(object sender, EventArgs e)
        {
            // This calls the controller with no m_objCurrentIn test here, unlike the tab handler.
            m_objController.m_mthInhabitantInfo();
        }

        private void m_cmdMemberMedical_Click(object sender, EventArgs e)
        {
            if (m_objController.m_objCurrentIn == null)
            {
            }
        }

        private void m_cmdFamilyMedical_Click(object sender, EventArgs e)
        {
            if (m_objController.m_objCurrentIn == null)
            {
            }
        }

        /// <summary>
        /// 新增档案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdAddMember_Click(object sender, EventArgs e)
        {
            m_objController.m_mthAddMember();
        }


        /// <summary>
        /// 修改个人档案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdModifyMember_Click(object sender, EventArgs e)
        {
            m_objController.m_mthModifyMemberRecord();
        }

        /// <summary>
        /// Reports whether the CRBRS entry holds any input. It returns true when the date text
        /// differs from the placeholder "    年  月  日", or when m_txtListDutyDoctor,
        /// m_txtBodyMarking or m_txtMainMarking is non-empty. The radio groups and other text boxes
        /// are not consulted. Example: with the date at the placeholder and all three boxes empty,
        /// the result is false; typing only into m_txtMainMarking makes it true.
        /// </summary>
        internal bool m_blnCheckedHasDate()
        {
            // The date counts as empty only on an exact match with the placeholder string, spaces
            // included. Any other text, even an empty string, counts as entered.
            if (m_dtpCRBRSDate.Text != "    年  月  日"
                || !string.IsNullOrEmpty(m_txtListDutyDoctor.Text)
                || !string.IsNullOrEmpty(m_txtBodyMarking.Text)
                || !string.IsNullOrEmpty(m_txtMainMarking.Text))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when a check fails. It stops at the first missing field, shows an
        /// information message, moves focus to that field, and returns true. False means both the
        /// date and the doctor are present.
        /// </summary>
        internal bool m_blnCRBRSCheckNotNull()
        {
            //检查时间非空检查
            if (m_dtpCRBRSDate.Text == "    年  月  日")
            {
                // This uses the same exact-placeholder test as m_blnCheckedHasDate, so the two
                // helpers agree on what an empty date is.
                MessageBox.Show("检查时间不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_dtpCRBRSDate.Focus();
                return true;
            }
            //检查医生非空检查

            if (string.IsNullOrEmpty(m_txtListDutyDoctor.Text) || string.IsNullOrEmpty(m_txtListDutyDoctor.Value))
            {
                // Both the doctor box's Text and its Value must be non-empty. Typed text with an
                // empty Value fails this check.
                MessageBox.Show("请选择检查医生！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_txtListDutyDoctor.Focus();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Blanks the CRBRS entry area in three steps. It clears the date and doctor, passes an
        /// empty string to m_mthSetGrbRdbChecked for each of the ten group boxes, then blanks the
        /// six score and disease text boxes.
        /// </summary>
        internal void m_mthClearCRBRSView()
        {
            // The date picker's Tag is nulled along with its Text.
            m_dtpCRBRSDate.Tag = null;
            m_dtpCRBRSDate.Text = "";
            m_txtListDutyDoctor.Text = "";
            // Value is reset as well as Text, since m_blnCRBRSCheckNotNull tests both.
            m_txtListDutyDoctor.Value = "";

            // Each of the ten groups, including m_rgbCerDirection, gets the same empty-string
            // argument.
            m_mthSetGrbRdbChecked(m_gboCerMovement, "");
            m_mthSetGrbRdbChecked(m_gboCerPullOn, "");
            m_mthSetGrbRdbChecked(m_gboCerWash, "");
            m_mthSetGrbRdbChecked(m_gboCerEat, "");
            m_mthSetGrbRdbChecked(m_gboCerRelieve, "");
            m_mthSetGrbRdbChecked(m_gboCerMemory, "");
            m_mthSetGrbRdbChecked(m_rgbCerDirection, "");
            m_mthSetGrbRdbChecked(m_gboCerTalking, "");
            m_mthSetGrbRdbChecked(m_gboCerCooperate, "");
            m_mthSetGrbRdbChecked(m_gboCerUnease, "");



            // m_txtBodyMarking and m_txtMainMarking are two of the fields m_blnCheckedHasDate
            // inspects, so blanking them here changes its answer.
            m_txtBodyMarking.Text = "";
            m_txtCerBodyDisease.Text = "";
            m_txtMainMarking.Text = "";
            m_txtCerMainDisease.Text = "";
            m_txtCerTotal.Text = "";
            m_txtCerMainORBody.Text = "";
        }
        #endregion
    }
}
