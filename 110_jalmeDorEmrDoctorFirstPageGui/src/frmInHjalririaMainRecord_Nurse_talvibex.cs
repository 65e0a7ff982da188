/*
 * Loads, edits and saves a nurse-only supplementary page of a patient's first-page record, held in
 * radio-button groups and two rich text boxes. A session change clears every control and checks
 * read rights, then m_mthDiaplayDetail fetches the open date, main record and content through
 * m_objDomain, and m_mthSetMainInfo turns the stored string codes back into checked buttons.
 * Saving runs through the base m_lngSave into the overrides m_lngSubAddNew and m_lngSubModify;
 * both build a content object from the controls with m_objGetContent and pass it to m_lngDoSaveFY.
 * The fields m_bolIfHasSave and m_strOpenDate are shared state: they decide m_BlnIsAddNew and
 * which open date a save carries. The Load handler must run before any load or save, because it
 * creates m_objDomain and m_objCollection.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.Signature.Gui;

#endregion

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_Nurse_talvibex : frmHRPBaseForm, PublicFunction
    {
        //********************************************************
        //模板名称：住院病案首页（附页）--护士专用
        //********************************************************

        #region 成员变量

        private bool m_blnIsCommit = false;//用于判断服务是否进行图形化处理
        /// <summary>
        /// Set to false only while m_mthDiaplayDetail is writing stored values onto the controls,
        /// and set back to true right after, so it reads false only during that fill.
        /// </summary>
        private bool m_bolIfChange = true;
        /// <summary>
        /// Data access object for this page. It is created in the Load handler, and every read
        /// (open date, main info, content) and every save goes through it, so it is null before
        /// Load runs.
        /// </summary>
        private clsInHjalririaMainRecordDomain_talvibex m_objDomain;
        /// <summary>
        /// Holds the record on screen. m_objMain and m_objContent are filled through out arguments
        /// in m_mthDiaplayDetail, and m_objGetContent reads m_objMain's open date when it saves an
        /// existing record.
        /// </summary>
        clsInHjalririaMainRecord_Collection m_objCollection;
        /// <summary>
        /// Passed unchanged as the last argument of m_lngDoSaveFY on both save paths. The shown
        /// code never assigns it, so it stays false.
        /// </summary>
        private bool m_blnIsDorter = false;//区分医生、护士、不进行保存状态判断：false代表医生，true代表护士;

        /// <summary>
        /// Becomes true when m_lngGetMainInfo returned a main record for the session and false
        /// otherwise, so code outside the form can tell whether a saved record was found.
        /// </summary>
        public bool m_blSaved = false;

        /// <summary>
        /// True once the register id has a stored open date (found by m_mthCheckIfHasSave) or after
        /// a successful add. m_BlnIsAddNew is its inverse, and m_objGetContent uses it to choose
        /// the open date it writes.
        /// </summary>
        bool m_bolIfHasSave = false;
        /// <summary>
        /// Open date of the existing record, used together with the register id as the key for both
        /// reads. A session change resets it to null, m_mthCheckIfHasSave fills it from the domain,
        /// and a successful add replaces it with the save timestamp.
        /// </summary>
        string m_strOpenDate = null;

        #endregion

        #region 构造函数

        /// <summary>
        /// Only builds the designer controls. The domain and collection objects are created later,
        /// in the Load handler.
        /// </summary>
        public frmInHjalririaMainRecord_Nurse_talvibex()
            : base()
        {
            InitializeComponent();
        }

        #endregion
        #region PublicFunction Members

        public void Copy()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Cut()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Display(string cardno, string sendcheckdate)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Display()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Paste()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Redo()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save()
        {
            // The base save returns a positive value on success. Zero or less is a failure, and
            // -40 in particular is reported as a missing modify right.
            long lngRes = m_lngSave();
            if (lngRes > 0)
            {
                // When m_blnIsCommit is false, a successful save re-selects the current bed and
                // re-runs the session change. The form then reloads the record it just stored,
                // with its new open date, before the success box appears.
                if (!m_blnIsCommit)
                {
                    base.m_mthNewAreaSetPatient(base.m_ObjCurrentBed);
                    // Passing the current session runs the whole change path again: the
                    // record-changed check, the reset of m_bolIfHasSave and m_strOpenDate,
                    // clearing of the controls, and the reload.
                    m_mthPerformSessionChanged(base.m_ObjCurrentEmrPatientSession, 0);
                    clsEmrPublicMethod.ShowInformationMessageBox("保存成功！");
                }

            }
            else
            {
                // -40 is the result code treated as "no permission to modify". The method returns
                // after that message and shows nothing more.
                if (lngRes == -40)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("对不起，您没有权限修改！");
                    return;

                }
                else
                {
                    // Every other result of zero or below ends up here, with one generic failure
                    // message.
                    clsEmrPublicMethod.ShowInformationMessageBox("保存失败！");

                }
            }

        }

        public void Undo()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Verify()
        {
            return;
        }

        protected override void m_mthPerformSessionChanged(ValueObject.clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            // Runs before anything is cleared, so it still sees the controls as the user left them
            // for the previous session.
            this.m_mthRecordChangedToSave();

            // Resetting both fields here means the next save counts as new unless
            // m_mthCheckIfHasSave finds a stored open date for the newly selected session.
            m_bolIfHasSave = false;
            m_strOpenDate = null;

            //清空所有控件的信息
            m_mthCleanUpPatientInHjalririaMainRecrodInfo();
            // With an empty id and reset set to true, m_mthSetModifyControl always takes its first
            // branch: normal input colour and editable rich text. This holds until the loaded
            // creator id says otherwise.
            m_mthSetModifyControl("", true);

            // With no session selected, the whole form is made read-only and the title is set to
            // the Open state. Nothing is loaded.
            if (p_objSelectedSession == null)
            {
                this.m_mthSetControlReadOnly(this, true);
                frmHRPBaseForm.m_mthChangeFormText(this, jalmeDor.Emr.Base.Gui.clsEmrPublicMethod.enmFormEditStatus.Open);
                // Called once the form state for this case is final. m_mthDiaplayDetail calls it
                // again after a successful load.
                this.m_mthAddFormStatusForClosingSave();
            }
            else
            {
                // The patient header is filled before the read-right check, so it shows even when
                // the record content is withheld.
                m_mthOnlySetPatientInfo(base.m_ObjCurrentEmrPatient);
                m_mthIsReadOnly();

                // For an archived record the user may not read, the method returns with the
                // controls still cleared and no data fetched.
                if (!this.m_blnCanShowRecordContent())
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }

                //加载显示数据
                m_mthDiaplayDetail();

                // After loading, the stored creator id decides whether the rich text boxes stay
                // editable and which colour they show. A missing collection or main record leaves
                // the reset state in place.
                if (this.m_objCollection != null)
                {
                    if (this.m_objCollection.m_objMain != null)
                    {
                        m_mthSetModifyControl(this.m_objCollection.m_objMain.m_strCreateUserID, false);
                    }
                }

            }
        }

        /// <summary>
        /// Unchecks every radio button and empties both rich text boxes, so that m_mthSetMainInfo,
        /// which only ever sets Checked to true, starts from a blank form.
        /// </summary>
        private void m_mthCleanUpPatientInHjalririaMainRecrodInfo()
        {
            #region 护理相关情况

            #region 输液反应

            m_cbo_SYFY_Y.Checked = false;
            // Unchecking m_cbo_SYFY_W fires its CheckedChanged handler only if it was checked
            // before. That handler then enables panel35 again.
            m_cbo_SYFY_W.Checked = false;

            m_cbo_SYFYLX_FRFY.Checked = false;
            m_cbo_SYFYLX_JXFSZ.Checked = false;
            m_cbo_SYFYLX_JMY.Checked = false;
            m_cbo_SYFYLX_KQSS.Checked = false;

            #endregion

            #region 压疮情况

            m_cbo_YCQKDRYC_S.Checked = false;
            // Unchecking m_cbo_YCQKDRYC_F likewise enables panel37 and txtYCFQ again through its
            // handler, when it had been checked.
            m_cbo_YCQKDRYC_F.Checked = false;

            m_cbo_YNFS_S.Checked = false;
            m_cbo_YNFS_F.Checked = false;

            txtYCFQ.m_mthClearText();

            #endregion

            #region 跌倒/坠床

            // Unchecking m_cbo_ZYQJSFFSDD_F enables panel39 and panel40 again through its handler,
            // when it had been checked.
            m_cbo_ZYQJSFFSDD_F.Checked = false;
            m_cbo_ZYQJSFFSDD_S.Checked = false;

            m_cbo_SHCD_YJ1.Checked = false;
            m_cbo_SHCD_EJ1.Checked = false;
            m_cbo_SHCD_SJ1.Checked = false;
            m_cbo_SHCD_WZCSH1.Checked = false;

            m_cbo_DDYY_JKYY.Checked = false;
            m_cbo_DDYY_HJYS.Checked = false;
            m_cbo_DDYY_ZLYWMZYY.Checked = false;
            m_cbo_DDYY_QTYY.Checked = false;

            m_cbo_ZYQJSFFSZC_S.Checked = false;
            m_cbo_ZYQJSFFSZC_F.Checked = false;

            m_cbo_SHCD_YJ.Checked = false;
            m_cbo_SHCD_EJ.Checked = false;
            m_cbo_SHCD_SJ.Checked = false;
            m_cbo_SHCD_WZCSH.Checked = false;

            m_cbo_ZCYY_JKYY.Checked = false;
            m_cbo_ZCYY_HJYS.Checked = false;
            m_cbo_ZCYY_ZLYWMZYY.Checked = false;
            m_cbo_ZCYY_QTYY.Checked = false;

            #endregion

            m_cbo_GDTC_Y.Checked = false;
            m_cbo_GDTC_W.Checked = false;

            #region 压疮风险评估

            m_cbo_YCBW_WYC.Checked = false;
            m_cbo_YCBW_DCYC.Checked = false;
            m_cbo_YCBW_QTBWYC.Checked = false;
            m_cbo_YCBW_ZGCYC1.Checked = false;
            m_cbo_YCBW_JGCYC.Checked = false;
            m_cbo_YCBW_ZCYC.Checked = false;
            m_cbo_YCBW_GGCYC.Checked = false;
            m_cbo_YCBW_GGCLCYC.Checked = false;
            m_cbo_YCBW_ZGCYC.Checked = false;
            m_cbo_YCBW_WZGCYC.Checked = false;

            m_cbo_YCFXPG_DDFX.Checked = false;
            m_cbo_YCFXPG_JGFX.Checked = false;
            m_cbo_YCFXPG_GDFX.Checked = false;
            m_cbo_YCFXPG_ZDFX.Checked = false;

            m_cbo_YCLY_WYC.Checked = false;
            m_cbo_YCLY_ZQTLYRZSYYC.Checked = false;
            m_cbo_YCLY_ZQTYYZRSYYC.Checked = false;
            m_cbo_YCLY_ZYLYRZSYYC.Checked = false;
            m_cbo_YCLY_ZJTRZSYYYC.Checked = false;

            m_cbo_YCJB_WYC.Checked = false;
            m_cbo_YCJB_SHJ.Checked = false;
            m_cbo_YCJB_SJ.Checked = false;
            m_cbo_YCJB_EJ.Checked = false;
            m_cbo_YCJB_YJ.Checked = false;


            m_cbo_YCSQ_WYC.Checked = false;
            m_cbo_YCSQ_ZYH.Checked = false;
            m_cbo_YCSQ_ZYQ.Checked = false;

            #endregion

            #endregion

            #region EMR附页

            #region 意外伤害防范管理工作质量检查指标

            #region 与住院期间意外事件有关的指标

            #region 坠床

            m_cbo_FSDDYZCD_WDD.Checked = false;
            m_cbo_FSDDYZCD_SJ.Checked = false;
            m_cbo_FSDDYZCD_EJ.Checked = false;
            m_cbo_FSDDYZCD_YJ.Checked = false;
            m_cbo_FSDDYZCD_WSS.Checked = false;

            m_cbo_SFZCDD_S.Checked = false;
            m_cbo_SFZCDD_F.Checked = false;

            #endregion

            #region 跌倒

            m_cbo_SFDD_S.Checked = false;
            m_cbo_SFDD_F.Checked = false;

            m_cbo_DDZCFXPG_DDFX.Checked = false;
            m_cbo_DDZCFXPG_GDFX.Checked = false;
            m_cbo_DDZCFXPG_ZDFX.Checked = false;

            #endregion

            m_cbo_ZCDDYY_WDD.Checked = false;
            m_cbo_ZCDDYY_YHZJKZKEZCDD.Checked = false;
            m_cbo_ZCDDYY_YZLYWHMZFYZCDD.Checked = false;
            m_cbo_ZCDDYY_YQTYSEZCDD.Checked = false;
            m_cbo_ZCDDYY_YHJZWXYZEZCDD.Checked = false;

            #endregion

            #endregion

            #region 护理记录

            #region 压力性损伤记录次数

            txtYJLDSHCS.m_mthClearText();
            #endregion

            this.txtYJLDSHCS.Text = "";
            #endregion

            #endregion

        }



        /// <summary>
        /// Sets the colour of the rich text boxes and whether they accept changes. Reset mode, or a
        /// record created by the current user, gives the normal input colour and editable text; any
        /// other non-null creator gives red. Example: creator "1001" and user "1001 " match after
        /// trimming, so the first branch runs. Creator "1002" falls through to red.
        /// </summary>
        protected void m_mthSetModifyControl(string p_strCreateUserID, bool p_blnReset)
        {
            if (p_blnReset || this.m_blnGetCanModifyLast(p_strCreateUserID))
            {
                this.m_mthSetRichTextModifyColor(this, clsHRPColor.s_ClrInputFore);
                this.m_mthSetRichTextCanModifyLast(this, true);
                return;
            }

            // Reaching this line means m_blnGetCanModifyLast already returned false for this id,
            // so the call below passes false. A null creator with reset off changes nothing.
            if (p_strCreateUserID != null)
            {
                this.m_mthSetRichTextModifyColor(this, Color.Red);
                this.m_mthSetRichTextCanModifyLast(this, this.m_blnGetCanModifyLast(p_strCreateUserID));
            }
        }



        private void m_mthDiaplayDetail()
        {
            // Must run first: it sets m_strOpenDate, which both queries below use as part of their
            // key, and it sets m_bolIfHasSave for later saves.
            m_mthCheckIfHasSave();

            long lngRes = 0;

            //加载显示信息
            //医生的相关信息              
            lngRes = m_objDomain.m_lngGetMainInfo(base.m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strOpenDate, out m_objCollection.m_objMain);
            // m_blSaved follows only whether a main record came back. The main query's result code
            // is overwritten by the next call, so only the content query decides whether the load
            // goes on.
            if (m_objCollection.m_objMain != null)
            { m_blSaved = true; }
            else
            { m_blSaved = false; }

            // A content result below 1 returns early. The controls stay cleared and the title and
            // edit status keep their previous values.
            lngRes = m_objDomain.m_lngGetContentInfo_NurseFY(base.m_ObjCurrentEmrPatientSession.m_strRegisterId, this.m_strOpenDate, out m_objCollection.m_objContent);

            if (lngRes < 1)
            {
                return;
            }

            // Held false only for the duration of the fill below.
            m_bolIfChange = false;
            m_mthSetMainInfo(m_objCollection.m_objMain, m_objCollection.m_objContent);
            m_bolIfChange = true;

            // The title and base edit status switch to Modify only when content was loaded.
            frmHRPBaseForm.m_mthChangeFormText(this, jalmeDor.Emr.Base.Gui.clsEmrPublicMethod.enmFormEditStatus.Modify);
            base.m_EnmFormEditStatus = jalmeDor.Emr.Base.Gui.clsEmrPublicMethod.enmFormEditStatus.Modify;

            this.m_mthAddFormStatusForClosingSave();

            return;
        }

        /// <summary>
        /// Maps stored string codes onto the controls. Two-way fields use "1" for yes/有 and "2" for
        /// no/无. Multi-way fields use "1".."n" in a fixed order, and flag fields use "1". Any other
        /// value, including null, leaves that group unchecked, and null content leaves the whole
        /// form as cleared.
        /// </summary>
        private void m_mthSetMainInfo(clsInHjalririaMainRecord_Main p_objMain, clsInHjalririaMainRecord_Content p_objContent)
        {
            if (p_objContent == null)
            {
                return;
            }

            #region 护理相关情况

            #region 输液反应

            // Only "1" or "2" checks a button. Any other stored value leaves both m_cbo_SYFY
            // buttons unchecked.
            if (p_objContent.m_strSYFY == "1")//有
            {
                m_cbo_SYFY_Y.Checked = true;
            }
            else if (p_objContent.m_strSYFY == "2")//无
            {
                m_cbo_SYFY_W.Checked = true;
            }

            // Each reaction type has its own stored flag, but the four buttons are radio buttons
            // in one panel (panel35), so the form shows at most one of them as checked.
            if (p_objContent.m_strSYFY_FRFY == "1")//发热反应
            {
                m_cbo_SYFYLX_FRFY.Checked = true;
            }
            if (p_objContent.m_strSYFY_JXFSZ == "1")//急性肺水肿
            {
                m_cbo_SYFYLX_JXFSZ.Checked = true;
            }
            if (p_objContent.m_strSYFY_JMY == "1")//静脉炎
            {
                m_cbo_SYFYLX_JMY.Checked = true;
            }
            if (p_objContent.m_strSYFY_KQSS == "1")//空气栓塞
            {
                m_cbo_SYFYLX_KQSS.Checked = true;
            }

            #endregion

            #region 压疮情况


            // Checking m_cbo_YCQKDRYC_F here fires its handler, which clears the YNFS buttons and
            // the stage text and disables them. The lines that follow still set YNFS and txtYCFQ
            // from the stored content, so stored values show, though disabled.
            if (p_objContent.m_strDRYC == "1")//是
            {
                m_cbo_YCQKDRYC_S.Checked = true;


            }
            else if (p_objContent.m_strDRYC == "2")//否
            {
                m_cbo_YCQKDRYC_F.Checked = true;
            }

            if (p_objContent.m_strYNFS == "1")//是
            {
                m_cbo_YNFS_S.Checked = true;
            }
            else if (p_objContent.m_strYNFS == "2")//否
            {
                m_cbo_YNFS_F.Checked = true;
            }
            //压疮分期
            this.txtYCFQ.Text = p_objContent.m_strYCFQ;
            #endregion
            #region 跌倒/坠床


            // Checking m_cbo_ZYQJSFFSDD_F fires its handler, which disables panel39 and panel40.
            // The flags below are still applied to those disabled panels.
            if (p_objContent.m_strZYQJSFFSDD == "1")
            {
                m_cbo_ZYQJSFFSDD_S.Checked = true;

            }
            else if (p_objContent.m_strZYQJSFFSDD == "2")
            {
                m_cbo_ZYQJSFFSDD_F.Checked = true;
            }


            // Fall severity is kept as four separate "1" flags (one level, two level, three level,
            // no harm), each read on its own.
            if (p_objContent.m_strDDSHCDYJ == "1")
            {
                m_cbo_SHCD_YJ1.Checked = true;

            }



            if (p_objContent.m_strDDSHCDEJ == "1")
            {
                m_cbo_SHCD_EJ1.Checked = true;

            }

            if (p_objContent.m_strDDSHCDSJ == "1")
            {
                m_cbo_SHCD_SJ1.Checked = true;
            }



            if (p_objContent.m_strDDSHCDWZCSH == "1")
            {
                m_cbo_SHCD_WZCSH1.Checked = true;

            }

            if (p_objContent.m_strDDYY_JKYY == "1")
            {
                m_cbo_DDYY_JKYY.Checked = true;

            }


            if (p_objContent.m_strDDYY_HJYY == "1")
            {
                m_cbo_DDYY_HJYS.Checked = true;

            }


            if (p_objContent.m_strDDYY_ZLYWMZYY == "1")
            {
                m_cbo_DDYY_ZLYWMZYY.Checked = true;

            }

            if (p_objContent.m_strDDYY_QTYY == "1")
            {
                m_cbo_DDYY_QTYY.Checked = true;

            }


            // The bed-fall group has no CheckedChanged handler, so its severity and cause panels
            // are never disabled by this choice.
            if (p_objContent.m_strZYQJSFFSZC == "1")
            {
                m_cbo_ZYQJSFFSZC_S.Checked = true;

            }
            else if (p_objContent.m_strZYQJSFFSZC == "2")
            {
                m_cbo_ZYQJSFFSZC_F.Checked = true;

            }

            if (p_objContent.m_strZCSHCDYJ == "1")
            {
                m_cbo_SHCD_YJ.Checked = true;

            }

            if (p_objContent.m_strZCSHCDEJ == "1")
            {
                m_cbo_SHCD_EJ.Checked = true;

            }


            if (p_objContent.m_strZCSHCDSJ == "1")
            {
                m_cbo_SHCD_SJ.Checked = true;
            }



            if (p_objContent.m_strZCSHCDWZCSH == "1")
            {
                m_cbo_SHCD_WZCSH.Checked = true;
            }

            if (p_objContent.m_strZCYY_JKYY == "1")
            {
                m_cbo_ZCYY_JKYY.Checked = true;

            }


            if (p_objContent.m_strZCYY_HJYY == "1")
            {
                m_cbo_ZCYY_HJYS.Checked = true;

            }


            if (p_objContent.m_strZCYY_ZLYWMZYY == "1")
            {
                m_cbo_ZCYY_ZLYWMZYY.Checked = true;

            }

            if (p_objContent.m_strZCYY_QTYY == "1")
            {
                m_cbo_ZCYY_QTYY.Checked = true;

            }
            #endregion

            // "1" checks m_cbo_GDTC_Y, "2" checks m_cbo_GDTC_W, and anything else leaves both
            // unchecked.
            if (p_objContent.m_strGDTC == "1")//是
            {
                m_cbo_GDTC_Y.Checked = true;

            }
            else if (p_objContent.m_strGDTC == "2")//否
            {
                m_cbo_GDTC_W.Checked = true;
            }

            #region 跌倒/坠床风险评估


            // One stored code chooses one of three risk buttons, as independent ifs. An unknown
            // code checks none of them.
            if (p_objContent.m_strDDZCFXPG_QK == "1")//低度风险
            {
                m_cbo_DDZCFXPG_DDFX.Checked = true;
            }

            if (p_objContent.m_strDDZCFXPG_QK == "2")//中度风险
            {
                m_cbo_DDZCFXPG_ZDFX.Checked = true;
            }
            if (p_objContent.m_strDDZCFXPG_QK == "3")//高度风险
            {
                m_cbo_DDZCFXPG_GDFX.Checked = true;
            }


            if (p_objContent.m_strSFDD_IS == "1")//是
            {
                m_cbo_SFDD_S.Checked = true;
            }

            if (p_objContent.m_strSFDD_IS == "2")//否
            {
                m_cbo_SFDD_F.Checked = true;
            }



            if (p_objContent.m_strSFZCDD_IS == "1")//是
            {
                m_cbo_SFZCDD_S.Checked = true;
            }

            if (p_objContent.m_strSFZCDD_IS == "2")//否
            {
                m_cbo_SFZCDD_F.Checked = true;
            }


            #region 发生跌倒/坠床严重程度

            // The codes run in the same left-to-right order as the buttons in panel48, and
            // m_objGetContent writes the same values back.
            if (p_objContent.m_strFSDDYZCD_QK == "1")//无跌倒
            {
                m_cbo_FSDDYZCD_WDD.Checked = true;
            }
            if (p_objContent.m_strFSDDYZCD_QK == "2")//无损伤
            {
                m_cbo_FSDDYZCD_WSS.Checked = true;
            }
            if (p_objContent.m_strFSDDYZCD_QK == "3")//一级
            {
                m_cbo_FSDDYZCD_YJ.Checked = true;
            }
            if (p_objContent.m_strFSDDYZCD_QK == "4")//二级
            {
                m_cbo_FSDDYZCD_EJ.Checked = true;
            }
            if (p_objContent.m_strFSDDYZCD_QK == "5")//三级
            {
                m_cbo_FSDDYZCD_SJ.Checked = true;
            }


            #endregion

            #endregion


            // Codes: "1" m_cbo_YCSQ_WYC, "2" m_cbo_YCSQ_ZYQ, "3" m_cbo_YCSQ_ZYH. Note that code
            // order is not the on-screen order, where ZYH sits last.
            if (p_objContent.m_strYCSQ_QK == "1")
            {
                m_cbo_YCSQ_WYC.Checked = true;
            }

            if (p_objContent.m_strYCSQ_QK == "2")
            {
                m_cbo_YCSQ_ZYQ.Checked = true;
            }

            if (p_objContent.m_strYCSQ_QK == "3")
            {
                m_cbo_YCSQ_ZYH.Checked = true;
            }


            // Codes: "1" m_cbo_YCJB_WYC, "2" YJ, "3" EJ, "4" SJ, "5" SHJ, matching the button
            // order in panel50.
            if (p_objContent.m_strYCJB_QK == "1")
            {
                m_cbo_YCJB_WYC.Checked = true;
            }


            if (p_objContent.m_strYCJB_QK == "2")
            {
                m_cbo_YCJB_YJ.Checked = true;
            }

            if (p_objContent.m_strYCJB_QK == "3")
            {
                m_cbo_YCJB_EJ.Checked = true;
            }

            if (p_objContent.m_strYCJB_QK == "4")
            {
                m_cbo_YCJB_SJ.Checked = true;
            }

            if (p_objContent.m_strYCJB_QK == "5")
            {
                m_cbo_YCJB_SHJ.Checked = true;
            }




            // Codes: 1 none, 2 from home, 3 from a nursing home, 4 transferred from another
            // hjalriria, 5 from another source.
            if (p_objContent.m_strYCLY_QK == "1")
            {
                m_cbo_YCLY_WYC.Checked = true;
            }

            if (p_objContent.m_strYCLY_QK == "2")
            {
                m_cbo_YCLY_ZJTRZSYYYC.Checked = true;
            }

            if (p_objContent.m_strYCLY_QK == "3")
            {
                m_cbo_YCLY_ZYLYRZSYYC.Checked = true;
            }


            if (p_objContent.m_strYCLY_QK == "4")
            {
                m_cbo_YCLY_ZQTYYZRSYYC.Checked = true;
            }

            if (p_objContent.m_strYCLY_QK == "5")
            {
                m_cbo_YCLY_ZQTLYRZSYYC.Checked = true;
            }


            // Codes: "1" DDFX, "2" ZDFX, "3" GDFX, "4" JGFX, matching the left-to-right order in
            // panel52.
            if (p_objContent.m_strYCFXPG_QK == "1")
            {
                m_cbo_YCFXPG_DDFX.Checked = true;
            }

            if (p_objContent.m_strYCFXPG_QK == "2")
            {
                m_cbo_YCFXPG_ZDFX.Checked = true;
            }

            if (p_objContent.m_strYCFXPG_QK == "3")
            {
                m_cbo_YCFXPG_GDFX.Checked = true;
            }


            if (p_objContent.m_strYCFXPG_QK == "4")
            {
                m_cbo_YCFXPG_JGFX.Checked = true;
            }



            // Ten codes compared as exact strings, so "10" does not also match "1". The mapping is
            // 1 WYC, 2 WZGCYC, 3 ZGCYC, 4 GGCLCYC, 5 GGCYC, 6 ZCYC, 7 JGCYC, 8 ZGCYC1, 9 QTBWYC,
            // 10 DCYC; ZGCYC and ZGCYC1 are different buttons with different codes.
            if (p_objContent.m_strYCBW_QK == "1")
            {
                m_cbo_YCBW_WYC.Checked = true;
            }

            if (p_objContent.m_strYCBW_QK == "2")
            {
                m_cbo_YCBW_WZGCYC.Checked = true;
            }

            if (p_objContent.m_strYCBW_QK == "3")
            {
                m_cbo_YCBW_ZGCYC.Checked = true;
            }

            if (p_objContent.m_strYCBW_QK == "4")
            {
                m_cbo_YCBW_GGCLCYC.Checked = true;
            }

            if (p_objContent.m_strYCBW_QK == "5")
            {
                m_cbo_YCBW_GGCYC.Checked = true;
            }

            if (p_objContent.m_strYCBW_QK == "6")
            {
                m_cbo_YCBW_ZCYC.Checked = true;
            }

            if (p_objContent.m_strYCBW_QK == "7")
            {
                m_cbo_YCBW_JGCYC.Checked = true;
            }

            if (p_objContent.m_strYCBW_QK == "8")
            {
                m_cbo_YCBW_ZGCYC1.Checked = true;
            }

            if (p_objContent.m_strYCBW_QK == "9")
            {
                m_cbo_YCBW_QTBWYC.Checked = true;
            }

            if (p_objContent.m_strYCBW_QK == "10")
            {
                m_cbo_YCBW_DCYC.Checked = true;
            }
            #endregion

            #region EMR附页-意外伤害防范管理工作质量检查指标

            #region 与住院期间意外事件有关的指标

            #region 坠床
            // Codes: "1" WDD, "2" YHZJKZKEZCDD, "3" YZLYWHMZFYZCDD, "4" YQTYSEZCDD, "5"
            // YHJZWXYZEZCDD, which follows the reading order of the two rows in panel54.
            if (p_objContent.m_strZCDD_YY == "1")
            {
                m_cbo_ZCDDYY_WDD.Checked = true;
            }

            if (p_objContent.m_strZCDD_YY == "2")
            {
                m_cbo_ZCDDYY_YHZJKZKEZCDD.Checked = true;
            }

            if (p_objContent.m_strZCDD_YY == "3")
            {
                m_cbo_ZCDDYY_YZLYWHMZFYZCDD.Checked = true;
            }

            if (p_objContent.m_strZCDD_YY == "4")
            {
                m_cbo_ZCDDYY_YQTYSEZCDD.Checked = true;
            }

            if (p_objContent.m_strZCDD_YY == "5")
            {
                m_cbo_ZCDDYY_YHJZWXYZEZCDD.Checked = true;
            }

            #endregion

            #endregion

            #endregion

            #region 护理记录

            // The count text is copied as stored. It is not parsed as a number here or when saved.
            this.txtYJLDSHCS.Text = p_objContent.m_strRECORDHURTNUM;

            #endregion


        }

        #endregion

        //事件区

        private bool m_blnGetCanModifyLast(string p_strCreateUserID)
        {
            // Compares the trimmed creator id with the trimmed employee number of the logged-in
            // user. A null id returns false before Trim is called. Example: "1001 " and "1001"
            // give true; "" gives false unless the employee number is blank too.
            if (p_strCreateUserID != null && p_strCreateUserID.Trim() == clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR.Trim())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Choosing 无 disables panel35 and unchecks all four reaction types, so none is saved
        /// alongside 无. Choosing 有 unchecks W in the same panel, which lands in the else branch and
        /// enables the types again.
        /// </summary>
        private void m_cbo_SYFY_W_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_cbo_SYFY_W.Checked == true)
            {
                this.panel35.Enabled = false;
                this.m_cbo_SYFYLX_FRFY.Checked = false;
                this.m_cbo_SYFYLX_JXFSZ.Checked = false;
                this.m_cbo_SYFYLX_JMY.Checked = false;
                this.m_cbo_SYFYLX_KQSS.Checked = false;
            }
            else
            {
                this.panel35.Enabled = true;
            }
        }

        /// <summary>
        /// 否 disables and clears the in-hjalriria flag and the stage text, so neither is saved with
        /// 否.
        /// </summary>
        private void m_cbo_YCQKDRYC_F_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_cbo_YCQKDRYC_F.Checked == true)
            {
                this.panel37.Enabled = false;
                this.txtYCFQ.Enabled = false;//压疮分期
                this.m_cbo_YNFS_S.Checked = false;
                this.m_cbo_YNFS_F.Checked = false;
                this.txtYCFQ.Text = "";

            }
            else
            {
                this.panel37.Enabled = true;
                this.txtYCFQ.Enabled = true;//压疮分期
            }
        }

        /// <summary>
        /// Choosing 否 only disables panel39 and panel40. It does not uncheck them, so buttons
        /// checked earlier stay checked, and m_objGetContent, which reads Checked regardless of
        /// Enabled, still saves them.
        /// </summary>
        private void m_cbo_ZYQJSFFSDD_F_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_cbo_ZYQJSFFSDD_F.Checked == true)
            {
                this.panel39.Enabled = false;
                this.panel40.Enabled = false;
            }
            else
            {
                this.panel39.Enabled = true;
                this.panel40.Enabled = true;
            }
        }

        /// <summary>
        /// Creates the collection and the domain object that every load and save path dereferences.
        /// Both are null until this handler has run.
        /// </summary>
        private void frmInHjalririaMainRecord_Nurse_talvibex_Load(object sender, EventArgs e)
        {
            this.m_objCollection = new clsInHjalririaMainRecord_Collection();
            m_objDomain = new clsInHjalririaMainRecordDomain_talvibex();
        }

        #region 公共方法


        /// <summary>
        /// Saves the page as a new record. It builds content stamped with the current time, saves
        /// it, and on success records that time as the open date so the next save is treated as a
        /// modify.
        /// </summary>
        protected override long m_lngSubAddNew()
        {
            // Timestamp in "yyyy-MM-dd HH:mm:ss" form. The same string becomes the open date of a
            // new record and the last-modify date.
            string strCurrentDate = new clsGetCurrentTime().m_dtmDateTimeNow().ToString("yyyy-MM-dd HH:mm:ss");

            string strHISInpatientID = base.m_ObjCurrentEmrPatientSession.m_strHISInpatientId;
            string strRegisterID = base.m_ObjCurrentEmrPatientSession.m_strRegisterId;
            string strInPatientDate = base.m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate.ToString("yyyy-MM-dd HH:mm:ss");

            this.m_objCollection.m_objContent = this.m_objGetContent(base.m_ObjCurrentEmrPatientSession.m_strRegisterId, strHISInpatientID, strInPatientDate, strCurrentDate);
            /*保存数据代码*/

            long lngRes = m_objDomain.m_lngDoSaveFY(this.m_objCollection, m_BlnIsAddNew, this.m_blnIsDorter);

            // On failure every part of the collection is dropped, so a later save or read does not
            // reuse main or content objects from before this attempt. m_bolIfHasSave stays
            // unchanged, so a retry is still an add.
            if (lngRes < 1)
            {
                m_mthShowDBError();
                this.m_objCollection.m_objMain = null;
                this.m_objCollection.m_objContent = null;
                this.m_objCollection.m_objChemotherapyArr = null;
                this.m_objCollection.m_objOperationArr = null;
                this.m_objCollection.m_objDiagnosisArr = null;
                this.m_objCollection.m_objICUArr = null;
            }
            else
            {
                // After a successful add, m_BlnIsAddNew turns false and m_objGetContent writes
                // this timestamp as the open date on later saves.
                this.m_bolIfHasSave = true;
                this.m_strOpenDate = strCurrentDate;
            }

            return lngRes;
        }

        /// <summary>
        /// The inverse of m_bolIfHasSave: a new record until a stored open date is known or an add
        /// has succeeded.
        /// </summary>
        protected override bool m_BlnIsAddNew
        {
            get
            {
                if (this.m_bolIfHasSave)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Saves edits to an existing record. A fresh collection carries only the content built
        /// from the controls, and m_objCollection.m_objContent is replaced only when the save
        /// succeeds, so a failed save keeps the previously loaded content.
        /// </summary>
        protected override long m_lngSubModify()
        {
            string strCurrentDate = new clsGetCurrentTime().m_dtmDateTimeNow().ToString("yyyy-MM-dd HH:mm:ss");

            string strHISInpatientID = base.m_ObjCurrentEmrPatientSession.m_strHISInpatientId;
            string strInPatientDate = base.m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate.ToString("yyyy-MM-dd HH:mm:ss");
            clsInHjalririaMainRecord_Content objContent = this.m_objGetContent(base.m_ObjCurrentEmrPatientSession.m_strRegisterId, strHISInpatientID, strInPatientDate, strCurrentDate);

            clsInHjalririaMainRecord_Collection objCollection = new clsInHjalririaMainRecord_Collection();
            objCollection.m_objContent = objContent;

            //数字签名使用到的信息：
            clsEmrDigitalSign_VO objDigitalSignDataInfo_Struct = new clsEmrDigitalSign_VO();
            // The record id for signing is the trimmed register id, a dash, then the timestamp.
            // For example, "R01" becomes "R01-" followed by the yyyy-MM-dd HH:mm:ss string.
            objDigitalSignDataInfo_Struct.m_strFORMID_VCHR = this.Name;
            objDigitalSignDataInfo_Struct.m_strFORMRECORDID_VCHR = base.m_ObjCurrentEmrPatientSession.m_strRegisterId.Trim() + "-" + strCurrentDate;
            objDigitalSignDataInfo_Struct.m_strSIGNIDID_VCHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            objDigitalSignDataInfo_Struct.m_strRegisterId = base.m_ObjCurrentEmrPatientSession.m_strRegisterId;
            objDigitalSignDataInfo_Struct.m_strSTRUCT_TXT = this.m_strDigitalSignDataXML_Struct;
            clsCheckSignersController objOTemp = new clsCheckSignersController();

            // m_BlnIsAddNew is evaluated again here, so it follows whatever m_bolIfHasSave holds
            // at the moment of this call.
            long lngRes = m_objDomain.m_lngDoSaveFY(objCollection, m_BlnIsAddNew, m_blnIsDorter);

            if (lngRes < 1)
            {
                m_mthShowDBError();
            }
            else
            {
                this.m_objCollection.m_objContent = objContent;
            }

            return lngRes;
        }

        /// <summary>
        /// 得到content的信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strInPatientID"></param>
        /// <param name="p_strInPatientDate"></param>
        /// <param name="p_strCurrentDateTime"></param>
        /// <returns></returns>
        private clsInHjalririaMainRecord_Content m_objGetContent(string p_strRegisterID, string p_strInPatientID, string p_strInPatientDate, string p_strCurrentDateTime)
        {
            // Builds a new content object on each call. Fields whose controls are not checked are
            // never assigned, so they keep whatever clsInHjalririaMainRecord_Content starts with.
            clsInHjalririaMainRecord_Content objContent = new clsInHjalririaMainRecord_Content();

            try
            {
                #region 患者的固定信息

                objContent.m_strRegisterID = p_strRegisterID;
                objContent.m_strInPatientID = p_strInPatientID;
                objContent.m_strInPatientDate = p_strInPatientDate;

                // An existing record keeps the open date of the loaded main record, or the known
                // open date when no main record was read. Only a new record takes the current time.
                if (this.m_bolIfHasSave)
                {
                    objContent.m_strOpenDate = this.m_objCollection.m_objMain != null ? this.m_objCollection.m_objMain.m_strOpenDate : this.m_strOpenDate;
                }
                else
                {
                    objContent.m_strOpenDate = p_strCurrentDateTime;
                }

                // Every save stamps the current time and the logged-in employee number, the same
                // number m_blnGetCanModifyLast compares against.
                objContent.m_strLastModifyDate = p_strCurrentDateTime;
                objContent.m_strLastModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;

                objContent.m_strDeActivedDate = "";
                objContent.m_strDeActivedOperatorID = "";

                // Each save writes status "1" and blank deactivation fields.
                objContent.m_strStatus = "1";

                #endregion

                #region 表数据

                #region 基本信息


                // The history number is taken from the HIS inpatient id of the session.
                objContent.m_strPatientHistoryNO = base.m_ObjCurrentEmrPatientSession.m_strHISInpatientId;

                #endregion

                #region 护理相关情况

                #region 输液反应

                // For two-way fields the code is "1" when the first button is checked and "2" when
                // the second is. If neither is checked, the field is not assigned.
                if (this.m_cbo_SYFY_Y.Checked == true)//有
                {
                    objContent.m_strSYFY = "1";
                }
                else if (this.m_cbo_SYFY_W.Checked == true)//无
                {
                    objContent.m_strSYFY = "2";
                }

                // Each checked reaction type sets its own flag to "1". The types are independent
                // fields even though they share one radio panel.
                if (this.m_cbo_SYFYLX_FRFY.Checked == true)//发热反应
                {
                    objContent.m_strSYFY_FRFY = "1";
                }
                if (this.m_cbo_SYFYLX_JXFSZ.Checked == true)//急性肺水肿
                {
                    objContent.m_strSYFY_JXFSZ = "1";
                }
                if (this.m_cbo_SYFYLX_JMY.Checked == true)//静脉炎
                {
                    objContent.m_strSYFY_JMY = "1";
                }
                if (this.m_cbo_SYFYLX_KQSS.Checked == true)//空气栓塞
                {
                    objContent.m_strSYFY_KQSS = "1";
                }


                #endregion

                #region 压疮情况


                if (this.m_cbo_YCQKDRYC_S.Checked == true)//是
                {
                    objContent.m_strDRYC = "1";


                }
                else if (this.m_cbo_YCQKDRYC_F.Checked == true)//否
                {
                    objContent.m_strDRYC = "2";
                }

                if (this.m_cbo_YNFS_S.Checked == true)//是
                {
                    objContent.m_strYNFS = "1";
                }
                else if (this.m_cbo_YNFS_F.Checked == true)//否
                {
                    objContent.m_strYNFS = "2";
                }
                //压疮分期
                objContent.m_strYCFQ = this.txtYCFQ.Text;
                #endregion

                #region 跌倒/坠床


                if (this.m_cbo_ZYQJSFFSDD_S.Checked == true)
                {
                    objContent.m_strZYQJSFFSDD = "1";

                }
                else if (this.m_cbo_ZYQJSFFSDD_F.Checked == true)
                {
                    objContent.m_strZYQJSFFSDD = "2";
                }


                if (this.m_cbo_SHCD_YJ1.Checked == true)
                {
                    objContent.m_strDDSHCDYJ = "1";

                }



                if (this.m_cbo_SHCD_EJ1.Checked == true)
                {
                    objContent.m_strDDSHCDEJ = "1";

                }

                if (this.m_cbo_SHCD_SJ1.Checked == true)
                {
                    objContent.m_strDDSHCDSJ = "1";
                }



                if (this.m_cbo_SHCD_WZCSH1.Checked == true)
                {
                    objContent.m_strDDSHCDWZCSH = "1";

                }

                if (this.m_cbo_DDYY_JKYY.Checked == true)
                {
                    objContent.m_strDDYY_JKYY = "1";

                }


                if (this.m_cbo_DDYY_HJYS.Checked == true)
                {
                    objContent.m_strDDYY_HJYY = "1";

                }


                if (this.m_cbo_DDYY_ZLYWMZYY.Checked == true)
                {
                    objContent.m_strDDYY_ZLYWMZYY = "1";

                }

                if (this.m_cbo_DDYY_QTYY.Checked == true)
                {
                    objContent.m_strDDYY_QTYY = "1";

                }


                if (this.m_cbo_ZYQJSFFSZC_S.Checked == true)
                {
                    objContent.m_strZYQJSFFSZC = "1";

                }
                else if (this.m_cbo_ZYQJSFFSZC_F.Checked == true)
                {
                    objContent.m_strZYQJSFFSZC = "2";

                }

                if (this.m_cbo_SHCD_YJ.Checked == true)
                {
                    objContent.m_strZCSHCDYJ = "1";

                }

                if (this.m_cbo_SHCD_EJ.Checked == true)
                {
                    objContent.m_strZCSHCDEJ = "1";

                }


                if (this.m_cbo_SHCD_SJ.Checked == true)
                {
                    objContent.m_strZCSHCDSJ = "1";
                }



                if (this.m_cbo_SHCD_WZCSH.Checked == true)
                {
                    objContent.m_strZCSHCDWZCSH = "1";
                }

                if (this.m_cbo_ZCYY_JKYY.Checked == true)
                {
                    objContent.m_strZCYY_JKYY = "1";

                }


                if (this.m_cbo_ZCYY_HJYS.Checked == true)
                {
                    objContent.m_strZCYY_HJYY = "1";

                }


                if (this.m_cbo_ZCYY_ZLYWMZYY.Checked == true)
                {
                    objContent.m_strZCYY_ZLYWMZYY = "1";

                }

                if (this.m_cbo_ZCYY_QTYY.Checked == true)
                {
                    objContent.m_strZCYY_QTYY = "1";

                }
                #endregion

                if (this.m_cbo_GDTC_Y.Checked == true)//是
                {
                    objContent.m_strGDTC = "1";

                }
                else if (this.m_cbo_GDTC_W.Checked == true)//否
                {
                    objContent.m_strGDTC = "2";
                }

                #region 跌倒/坠床风险评估


                // These checks are independent ifs, so if several were checked the last one in
                // this order would win. Radio buttons in one panel leave at most one checked.
                if (this.m_cbo_DDZCFXPG_DDFX.Checked == true)//低度风险
                {
                    objContent.m_strDDZCFXPG_QK = "1";
                }

                if (this.m_cbo_DDZCFXPG_ZDFX.Checked == true)//中度风险
                {
                    objContent.m_strDDZCFXPG_QK = "2";
                }
                if (this.m_cbo_DDZCFXPG_GDFX.Checked == true)//高度风险
                {
                    objContent.m_strDDZCFXPG_QK = "3";
                }


                if (this.m_cbo_SFDD_S.Checked == true)//是
                {
                    objContent.m_strSFDD_IS = "1";
                }

                if (this.m_cbo_SFDD_F.Checked == true)//否
                {
                    objContent.m_strSFDD_IS = "2";
                }



                if (this.m_cbo_SFZCDD_S.Checked == true)//是
                {
                    objContent.m_strSFZCDD_IS = "1";
                }

                if (this.m_cbo_SFZCDD_F.Checked == true)//否
                {
                    objContent.m_strSFZCDD_IS = "2";
                }


                #region 发生跌倒/坠床严重程度

                if (this.m_cbo_FSDDYZCD_WDD.Checked == true)//无跌倒
                {
                    objContent.m_strFSDDYZCD_QK = "1";
                }
                if (this.m_cbo_FSDDYZCD_WSS.Checked == true)//无损伤
                {
                    objContent.m_strFSDDYZCD_QK = "2";
                }
                if (this.m_cbo_FSDDYZCD_YJ.Checked == true)//一级
                {
                    objContent.m_strFSDDYZCD_QK = "3";
                }
                if (this.m_cbo_FSDDYZCD_EJ.Checked == true)//二级
                {
                    objContent.m_strFSDDYZCD_QK = "4";
                }
                if (this.m_cbo_FSDDYZCD_SJ.Checked == true)//三级
                {
                    objContent.m_strFSDDYZCD_QK = "5";
                }


                #endregion

                #endregion


                // Uses the same codes m_mthSetMainInfo reads: "1" WYC, "2" ZYQ, "3" ZYH.
                if (this.m_cbo_YCSQ_WYC.Checked == true)
                {
                    objContent.m_strYCSQ_QK = "1";
                }

                if (this.m_cbo_YCSQ_ZYQ.Checked == true)
                {
                    objContent.m_strYCSQ_QK = "2";
                }

                if (this.m_cbo_YCSQ_ZYH.Checked == true)
                {
                    objContent.m_strYCSQ_QK = "3";
                }


                // Codes "1" to "5" for WYC, YJ, EJ, SJ, SHJ, mirroring the load mapping.
                if (this.m_cbo_YCJB_WYC.Checked == true)
                {
                    objContent.m_strYCJB_QK = "1";
                }


                if (this.m_cbo_YCJB_YJ.Checked == true)
                {
                    objContent.m_strYCJB_QK = "2";
                }

                if (this.m_cbo_YCJB_EJ.Checked == true)
                {
                    objContent.m_strYCJB_QK = "3";
                }

                if (this.m_cbo_YCJB_SJ.Checked == true)
                {
                    objContent.m_strYCJB_QK = "4";
                }

                if (this.m_cbo_YCJB_SHJ.Checked == true)
                {
                    objContent.m_strYCJB_QK = "5";
                }




                // Same five codes as the load side, so a save followed by a reload checks the same
                // button.
                if (this.m_cbo_YCLY_WYC.Checked == true)
                {
                    objContent.m_strYCLY_QK = "1";
                }

                if (this.m_cbo_YCLY_ZJTRZSYYYC.Checked == true)
                {
                    objContent.m_strYCLY_QK = "2";
                }

                if (this.m_cbo_YCLY_ZYLYRZSYYC.Checked == true)
                {
                    objContent.m_strYCLY_QK = "3";
                }


                if (this.m_cbo_YCLY_ZQTYYZRSYYC.Checked == true)
                {
                    objContent.m_strYCLY_QK = "4";
                }

                if (this.m_cbo_YCLY_ZQTLYRZSYYC.Checked == true)
                {
                    objContent.m_strYCLY_QK = "5";
                }


                // Four risk codes, "1" low to "4" JGFX, mirroring m_mthSetMainInfo.
                if (this.m_cbo_YCFXPG_DDFX.Checked == true)
                {
                    objContent.m_strYCFXPG_QK = "1";
                }

                if (this.m_cbo_YCFXPG_ZDFX.Checked == true)
                {
                    objContent.m_strYCFXPG_QK = "2";
                }

                if (this.m_cbo_YCFXPG_GDFX.Checked == true)
                {
                    objContent.m_strYCFXPG_QK = "3";
                }


                if (this.m_cbo_YCFXPG_JGFX.Checked == true)
                {
                    objContent.m_strYCFXPG_QK = "4";
                }



                // Ten site codes, with "10" for DCYC. These must stay in step with the mapping in
                // m_mthSetMainInfo, or a reload will check a different button.
                if (this.m_cbo_YCBW_WYC.Checked == true)
                {
                    objContent.m_strYCBW_QK = "1";
                }

                if (this.m_cbo_YCBW_WZGCYC.Checked == true)
                {
                    objContent.m_strYCBW_QK = "2";
                }

                if (this.m_cbo_YCBW_ZGCYC.Checked == true)
                {
                    objContent.m_strYCBW_QK = "3";
                }

                if (this.m_cbo_YCBW_GGCLCYC.Checked == true)
                {
                    objContent.m_strYCBW_QK = "4";
                }

                if (this.m_cbo_YCBW_GGCYC.Checked == true)
                {
                    objContent.m_strYCBW_QK = "5";
                }

                if (this.m_cbo_YCBW_ZCYC.Checked == true)
                {
                    objContent.m_strYCBW_QK = "6";
                }

                if (this.m_cbo_YCBW_JGCYC.Checked == true)
                {
                    objContent.m_strYCBW_QK = "7";
                }

                if (this.m_cbo_YCBW_ZGCYC1.Checked == true)
                {
                    objContent.m_strYCBW_QK = "8";
                }

                if (this.m_cbo_YCBW_QTBWYC.Checked == true)
                {
                    objContent.m_strYCBW_QK = "9";
                }

                if (this.m_cbo_YCBW_DCYC.Checked == true)
                {
                    objContent.m_strYCBW_QK = "10";
                }
                #endregion

                #region EMR附页-意外伤害防范管理工作质量检查指标

                #region 与住院期间意外事件有关的指标

                #region 坠床
                // Five cause codes matching the load mapping for m_strZCDD_YY.
                if (this.m_cbo_ZCDDYY_WDD.Checked == true)
                {
                    objContent.m_strZCDD_YY = "1";
                }

                if (this.m_cbo_ZCDDYY_YHZJKZKEZCDD.Checked == true)
                {
                    objContent.m_strZCDD_YY = "2";
                }

                if (this.m_cbo_ZCDDYY_YZLYWHMZFYZCDD.Checked == true)
                {
                    objContent.m_strZCDD_YY = "3";
                }

                if (this.m_cbo_ZCDDYY_YQTYSEZCDD.Checked == true)
                {
                    objContent.m_strZCDD_YY = "4";
                }

                if (this.m_cbo_ZCDDYY_YHJZWXYZEZCDD.Checked == true)
                {
                    objContent.m_strZCDD_YY = "5";
                }
                #endregion

                #endregion

                #endregion



                #endregion

                #region 护理记录

                // Saved verbatim from the text box, so an empty box stores an empty string.
                objContent.m_strRECORDHURTNUM = this.txtYJLDSHCS.Text;

                #endregion
            }
            catch (Exception ex)
            {
                // Any exception shows its message and stack trace, then the partly filled object
                // is still returned, and the caller passes it on to the save.
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message + "\r\n" + ex.StackTrace);
            }

            return objContent;
        }

        #endregion
        /// <summary>
        /// Asks the domain whether the session's register id already has an open date, and sets
        /// m_bolIfHasSave and m_strOpenDate to match. A null session means nothing has been saved.
        /// </summary>
        private void m_mthCheckIfHasSave()
        {
            if (base.m_ObjCurrentEmrPatientSession == null)
            {
                this.m_bolIfHasSave = false;
                return;
            }

            // Cleared before the query so a value from an earlier session never survives. The out
            // argument then gives the stored date.
            m_strOpenDate = null;
            long lngRes = m_objDomain.m_lngGetOpenDateInfo(base.m_ObjCurrentEmrPatientSession.m_strRegisterId, out m_strOpenDate);

            // On a failed query the error is shown and m_bolIfHasSave is left as it was, which
            // after a session change is false.
            if (lngRes < 1)
            {
                m_mthShowDBError();
                return;
            }

            // A null or empty open date means no record exists yet. Any other value marks the
            // record as saved and keeps the date for the reads that follow.
            if (m_strOpenDate == null || m_strOpenDate == "")
            {
                this.m_bolIfHasSave = false;
                return;
            }
            else
            {
                this.m_bolIfHasSave = true;
                return;
            }
        }
    }

}
