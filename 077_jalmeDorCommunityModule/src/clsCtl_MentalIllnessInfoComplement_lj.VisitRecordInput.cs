/*
 * Copies the mental-illness form's on-screen inputs into three value objects: a visit record, an
 * emergency-treatment record and a social-function record. It also opens the resident
 * health-record search and binds a list of visit records to a combo box. Each filling method reads
 * controls from m_objView, turns each radio-button group into a small integer code through a run
 * of independent if tests, and trims the text fields. Each filler stamps the logged-in employee ID
 * from the global login info. The three fillers take their object by ref: when the required date
 * still shows the empty mask, they show a message box, set the caller's variable to null and
 * return, so callers must test for null before saving.
 */
using System;
using System.Collections.Generic;
namespace jalmeDor.CommunityModule

{
    public partial class clsCtl_MentalIllnessInfoComplement_lj : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 对随访记录VO赋值
        /// </summary>
        public void m_mthGetVisitRecordInfo(ref jalmeDor.CommunitySystemVO.clsMentalIllVisitRecordLJ_VO p_objVisitRecordVO)
        {
            //编码
            p_objVisitRecordVO.m_strinhabitantcode_chr = m_objView.txtNumber.Text.Trim();

            //随访日期
            if (m_objView.tim_BQSF_SFDate.Text == "    年  月  日")
            {
                // The date control shows this mask text when no date has been entered, so an exact
                // match with it means the required visit date is missing and the user is told to
                // pick one.
                System.Windows.Forms.MessageBox.Show("          请选择随访日期！", "精神病患者病情随访和治疗资料", System.Windows.Forms.MessageBoxButtons.OK);
                // Because the parameter is passed by ref, this nulls the caller's own variable,
                // which is how the caller learns that filling failed; the inhabitant code set just
                // above stays on the object but the caller no longer holds it.
                p_objVisitRecordVO = null;
                // Returning here leaves every later field of the object untouched, so nothing
                // below runs without a visit date.
                return;
            }
            else
            {
                // The text must parse as a date under the current culture, otherwise
                // Convert.ToDateTime throws a FormatException that this method does not catch.
                p_objVisitRecordVO.m_dtrecorddate_dat = System.Convert.ToDateTime(m_objView.tim_BQSF_SFDate.Text);
            }

            //未随访原因
            if (m_objView.rdb_SFYY_SW.Checked == true)
            {
                // Reasons are coded 1 to 5 in the order of the five buttons tested below. The
                // tests are independent ifs, so if more than one button were checked, the last one
                // tested wins; if none is checked, the field keeps whatever value the object
                // already had.
                p_objVisitRecordVO.m_intwithdrawreason_int = 1;
            }
            if (m_objView.rdb_SFYY_QJ.Checked == true)
            {
                p_objVisitRecordVO.m_intwithdrawreason_int = 2;
            }
            if (m_objView.rdb_SFYY_JJ.Checked == true)
            {
                p_objVisitRecordVO.m_intwithdrawreason_int = 3;
            }
            if (m_objView.rdb_SFYY_SFYYBM.Checked == true)
            {
                p_objVisitRecordVO.m_intwithdrawreason_int = 4;
            }
            if (m_objView.rdb_SFYY_ZZ.Checked == true)
            {
                p_objVisitRecordVO.m_intwithdrawreason_int = 5;
            }

            //病理
            p_objVisitRecordVO.m_strblcs_vchr = m_objView.cbo_BQSF_BL.Text.Trim();
            //症状
            p_objVisitRecordVO.m_strzscs_vchr = m_objView.cbo_BQSF_ZShi.Text.Trim();
            //症候
            p_objVisitRecordVO.m_strzhcs_vchr = m_objView.cbo_BQSF_ZHuo.Text.Trim();
            //症(煞)
            p_objVisitRecordVO.m_strzshacs_vchr = m_objView.cbo_BQSF_ZSha.Text.Trim();
            //症(上)
            p_objVisitRecordVO.m_strzshangcs_vchr = m_objView.cbo_BQSF_ZShang.Text.Trim();

            //治疗方式
            if (m_objView.rdb_JSZLFS_MZ.Checked == true)
            {
                // Treatment modes are coded 1 to 5 in the order tested; the same last-wins,
                // unchanged-if-none rule applies as for the reason codes above.
                p_objVisitRecordVO.m_intjszlfs_int = 1;
            }
            if (m_objView.rdb_JSZLFS_ZY.Checked == true)
            {
                p_objVisitRecordVO.m_intjszlfs_int = 2;
            }
            if (m_objView.rdb_JSZLFS_SQZL.Checked == true)
            {
                p_objVisitRecordVO.m_intjszlfs_int = 3;
            }
            if (m_objView.rdb_JSZLFS_ZGYW.Checked == true)
            {
                p_objVisitRecordVO.m_intjszlfs_int = 4;
            }
            if (m_objView.rdb_JSZLFS_WZ.Checked == true)
            {
                p_objVisitRecordVO.m_intjszlfs_int = 5;
            }

            //未治原因
            if (m_objView.rdb_BQSFWZYY_JJTJBYX.Checked == true)
            {
                // Untreated-reason codes run 1 to 5; the last button tested, rdb_BQSFWZYY_QT, maps
                // to 5.
                p_objVisitRecordVO.m_intwzyy_int = 1;
            }
            if (m_objView.rdb_BQSFWZYY_JDBYH.Checked == true)
            {
                p_objVisitRecordVO.m_intwzyy_int = 2;
            }
            if (m_objView.rdb_BQSFWZYY_DZLWXX.Checked == true)
            {
                p_objVisitRecordVO.m_intwzyy_int = 3;
            }
            if (m_objView.rdb_BQSFWZYY_YWBLFY.Checked == true)
            {
                p_objVisitRecordVO.m_intwzyy_int = 4;
            }
            if (m_objView.rdb_BQSFWZYY_QT.Checked == true)
            {
                p_objVisitRecordVO.m_intwzyy_int = 5;
            }

            //遵从性
            if (m_objView.rdb_BQSFYCX_H.Checked == true)
            {
                // Compliance has three codes, 1 to 3, taken from the H, Z and C buttons in that
                // order.
                p_objVisitRecordVO.m_intcompliance_int = 1;
            }
            if (m_objView.rdb_BQSFYCX_Z.Checked == true)
            {
                p_objVisitRecordVO.m_intcompliance_int = 2;
            }
            if (m_objView.rdb_BQSFYCX_C.Checked == true)
            {
                p_objVisitRecordVO.m_intcompliance_int = 3;
            }

            //服药方式
            if (m_objView.rdb_BQSFFYFS_ZXFY.Checked == true)
            {
                // Six medication-method buttons give codes 1 to 6; for example a checked
                // rdb_BQSFFYFS_DTJ stores 6.
                p_objVisitRecordVO.m_intfyfs_int = 1;
            }
            if (m_objView.rdb_BQSFFYFS_TRGYZJF.Checked == true)
            {
                p_objVisitRecordVO.m_intfyfs_int = 2;
            }
            if (m_objView.rdb_BQSFFYFS_QZGY.Checked == true)
            {
                p_objVisitRecordVO.m_intfyfs_int = 3;
            }
            if (m_objView.rdb_BQSFFYFS_AZTF.Checked == true)
            {
                p_objVisitRecordVO.m_intfyfs_int = 4;
            }
            if (m_objView.rdb_BQSFFYFS_ZSGY.Checked == true)
            {
                p_objVisitRecordVO.m_intfyfs_int = 5;
            }
            if (m_objView.rdb_BQSFFYFS_DTJ.Checked == true)
            {
                p_objVisitRecordVO.m_intfyfs_int = 6;
            }

            //服药情况
            if (m_objView.rdb_BQSFFY_LX.Checked == true)
            {
                // Medication-taking status is coded 1 to 3 from the LX, JD and WF buttons.
                p_objVisitRecordVO.m_intfy_int = 1;
            }
            if (m_objView.rdb_BQSFFY_JD.Checked == true)
            {
                p_objVisitRecordVO.m_intfy_int = 2;
            }
            if (m_objView.rdb_BQSFFY_WF.Checked == true)
            {
                p_objVisitRecordVO.m_intfy_int = 3;
            }

            //有无不良反应
            if (m_objView.rdb_BQSFBLFY_N.Checked == true)
            {
                // The N button stores 1 and the Y button stores 2 for the adverse-reaction flag.
                p_objVisitRecordVO.m_intywblfy_int = 1;
            }
            if (m_objView.rdb_BQSFBLFY_Y.Checked == true)
            {
                p_objVisitRecordVO.m_intywblfy_int = 2;
                // The reaction text is copied only when the Y button is checked; with N checked
                // the text field on the object is left as it was, not cleared.
                p_objVisitRecordVO.m_strywblfyy_vchr = m_objView.cbo_BQSF_Y.Text.Trim();
            }

            //病情
            if (m_objView.rdb_BQSFBQBH_EH.Checked == true)
            {
                // Condition-change codes run 1 to 4 in the order EH, YZWBH, WDWBH, HZ.
                p_objVisitRecordVO.m_intbqbh_int = 1;
            }
            if (m_objView.rdb_BQSFBQBH_YZWBH.Checked == true)
            {
                p_objVisitRecordVO.m_intbqbh_int = 2;
            }
            if (m_objView.rdb_BQSFBQBH_WDWBH.Checked == true)
            {
                p_objVisitRecordVO.m_intbqbh_int = 3;
            }
            if (m_objView.rdb_BQSFBQBH_HZ.Checked == true)
            {
                p_objVisitRecordVO.m_intbqbh_int = 4;
            }

            //随访医生
            if (m_objView.txtLV_VisitDoctor.Value != null)
            {
                // The doctor picker's Value is preferred when it is non-null; otherwise the typed
                // Text is used, so a name entered by hand is still saved.
                p_objVisitRecordVO.m_strdoctorname_vchr = m_objView.txtLV_VisitDoctor.Value.Trim();
            }
            else
            {
                p_objVisitRecordVO.m_strdoctorname_vchr = m_objView.txtLV_VisitDoctor.Text.Trim();
            }

            //治疗药物
            p_objVisitRecordVO.m_strtreatdrug_vchr = m_objView.txt_BQSF_ZLYW.Text.Trim();

            //操作员ID
            p_objVisitRecordVO.m_stroperatorid_chr = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
        }

        /// <summary>
        /// 对紧急处置记录VO赋值
        /// </summary>
        public void m_mthGetEmergencyTreatmentRecord(ref jalmeDor.CommunitySystemVO.clsMentalIllEmergencyTreatmentRecordLJ_VO p_objReatmentRecordVO)
        {
            //编码
            p_objReatmentRecordVO.m_strinhabitantcode_chr = m_objView.txtNumber.Text.Trim();

            //发生事件
            p_objReatmentRecordVO.m_strjszazd_vchr = m_objView.cbo_YJCL_JSZAZD.Text.Trim();

            //日期
            if (m_objView.tim_YJCL_Date.Text == "    年  月  日")
            {
                // Same empty-mask test as in the visit record, but for the emergency record's
                // event date; the inhabitant code and event text set above are already on the
                // object when this fails.
                System.Windows.Forms.MessageBox.Show("              请选择日期！", "精神病患者特别情况和应急处置记录表", System.Windows.Forms.MessageBoxButtons.OK);
                // Nulls the caller's variable through ref so the caller can detect that the date
                // was missing.
                p_objReatmentRecordVO = null;
                return;
            }
            else
            {
                // Parses the date with the current culture; unparseable text throws a
                // FormatException here.
                p_objReatmentRecordVO.m_dtdate_dat = System.Convert.ToDateTime(m_objView.tim_YJCL_Date.Text);
            }

            //严控症状危险
            if (m_objView.rdb_YJCL_ZSZHQXY.Checked == true)
            {
                // This yes/no pair is coded Yes = 2, No = 1, the reverse of reading order; the
                // same convention is used for every Y/N pair in this method.
                p_objReatmentRecordVO.m_intzszhqx_int = 2;
            }
            if (m_objView.rdb_YJCL_ZSZHQXN.Checked == true)
            {
                p_objReatmentRecordVO.m_intzszhqx_int = 1;
            }

            //危险等级
            if (m_objView.rdb_YJCL_WXDFJOne.Checked == true)
            {
                // Risk grades One to Five map directly to 1 to 5.
                p_objReatmentRecordVO.m_intwxdfj_int = 1;
            }
            if (m_objView.rdb_YJCL_WXDFJTwo.Checked == true)
            {
                p_objReatmentRecordVO.m_intwxdfj_int = 2;
            }
            if (m_objView.rdb_YJCL_WXDFJThree.Checked == true)
            {
                p_objReatmentRecordVO.m_intwxdfj_int = 3;
            }
            if (m_objView.rdb_YJCL_WXDFJFour.Checked == true)
            {
                p_objReatmentRecordVO.m_intwxdfj_int = 4;
            }
            if (m_objView.rdb_YJCL_WXDFJFive.Checked == true)
            {
                p_objReatmentRecordVO.m_intwxdfj_int = 5;
            }

            //由无法自动
            if (m_objView.rdb_YJCL_YWFZYY.Checked == true)
            {
                // Yes/no pair again coded Yes = 2, No = 1.
                p_objReatmentRecordVO.m_intyzywfzy_int = 2;
            }
            if (m_objView.rdb_YJCL_YWFZYN.Checked == true)
            {
                p_objReatmentRecordVO.m_intyzywfzy_int = 1;
            }

            //方式保险
            if (m_objView.rdb_YJCL_YWFZY_ZTWXFY.Checked == true)
            {
                // Four buttons give codes 1 to 4 in the order ZTWXFY, EXZHZ, TWXDXY, YWGLZD.
                p_objReatmentRecordVO.m_intywfzybx_int = 1;
            }
            if (m_objView.rdb_YJCL_YWFZY_EXZHZ.Checked == true)
            {
                p_objReatmentRecordVO.m_intywfzybx_int = 2;
            }
            if (m_objView.rdb_YJCL_YWFZY_TWXDXY.Checked == true)
            {
                p_objReatmentRecordVO.m_intywfzybx_int = 3;
            }
            if (m_objView.rdb_YJCL_YWFZY_YWGLZD.Checked == true)
            {
                p_objReatmentRecordVO.m_intywfzybx_int = 4;
            }

            //拒绝
            if (m_objView.rdb_YJCL_CZTCZ_JS.Checked == true)
            {
                // Codes 1 to 4 follow the JS, JC, SQYS and QT buttons.
                p_objReatmentRecordVO.m_intyjcztcz_int = 1;
            }
            if (m_objView.rdb_YJCL_CZTCZ_JC.Checked == true)
            {
                p_objReatmentRecordVO.m_intyjcztcz_int = 2;
            }
            if (m_objView.rdb_YJCL_CZTCZ_SQYS.Checked == true)
            {
                p_objReatmentRecordVO.m_intyjcztcz_int = 3;
            }
            if (m_objView.rdb_YJCL_CZTCZ_QT.Checked == true)
            {
                p_objReatmentRecordVO.m_intyjcztcz_int = 4;
                // The free-text detail is read only when the QT button (code 4) is checked;
                // otherwise the field on the object keeps its prior value.
                p_objReatmentRecordVO.m_stryjcztczqt_vchr = m_objView.cbo_YJCL_CZTCZ_QT.Text.Trim();
            }

            //语言安慰
            if (m_objView.rdb_YJCZFS_YYZCY.Checked == true)
            {
                // Yes = 2, No = 1, as for the other yes/no pairs in this method.
                p_objReatmentRecordVO.m_intlanguagesupport_int = 2;
            }
            if (m_objView.rdb_YJCZFS_YYZCN.Checked == true)
            {
                p_objReatmentRecordVO.m_intlanguagesupport_int = 1;
            }

            //按摩
            if (m_objView.rdb_YJCZFS_AWY.Checked == true)
            {
                // Yes = 2, No = 1.
                p_objReatmentRecordVO.m_intcomfort_int = 2;
            }
            if (m_objView.rdb_YJCZFS_AWN.Checked == true)
            {
                p_objReatmentRecordVO.m_intcomfort_int = 1;
            }

            //其他措施1
            if (m_objView.rdb_YJCZFS_QTYSY.Checked == true)
            {
                // Yes = 2, No = 1.
                p_objReatmentRecordVO.m_intbodyrestrain_int = 2;
            }
            if (m_objView.rdb_YJCZFS_QTYSN.Checked == true)
            {
                p_objReatmentRecordVO.m_intbodyrestrain_int = 1;
            }
            // Unlike the conditional detail fields, this text is copied whichever button is
            // checked, so it may be saved even when No is selected.
            p_objReatmentRecordVO.m_strfywgy_vchr = m_objView.cbo_YJCZFS_QT.Text.Trim();

            //住院治疗
            if (m_objView.rdb_YJCZFS_ZYZLY.Checked == true)
            {
                // Yes = 2, No = 1.
                p_objReatmentRecordVO.m_intzyzl_int = 2;
            }
            if (m_objView.rdb_YJCZFS_ZYZLN.Checked == true)
            {
                p_objReatmentRecordVO.m_intzyzl_int = 1;
            }

            //另一措施
            if (m_objView.rdb_YJCZFS_LGZLY.Checked == true)
            {
                // Yes = 2, No = 1.
                p_objReatmentRecordVO.m_intlgzl_int = 2;
            }
            if (m_objView.rdb_YJCZFS_LGZLN.Checked == true)
            {
                p_objReatmentRecordVO.m_intlgzl_int = 1;
            }

            //大强量镇静
            if (m_objView.rdb_YJCZFS_DQLZY.Checked == true)
            {
                // Yes = 2, No = 1.
                p_objReatmentRecordVO.m_intdqlz_int = 2;
            }
            if (m_objView.rdb_YJCZFS_DQLZN.Checked == true)
            {
                p_objReatmentRecordVO.m_intdqlz_int = 1;
            }

            //风机管床
            if (m_objView.rdb_YJCZFS_FJGCY.Checked == true)
            {
                // Yes = 2, No = 1.
                p_objReatmentRecordVO.m_intlsclhfjgc_int = 2;
            }
            if (m_objView.rdb_YJCZFS_FJGCN.Checked == true)
            {
                p_objReatmentRecordVO.m_intlsclhfjgc_int = 1;
            }
            // Copied unconditionally, independent of the yes/no pair above.
            p_objReatmentRecordVO.m_strqtclqt_vchr = m_objView.cbo_YJCZFS_QTCLQT.Text.Trim();

            //针对症状选择
            if (m_objView.rdb_CZHPD_ZSZHFJZero.Checked == true)
            {
                // Button suffixes Zero to Five are shifted up by one: Zero stores 1 and Five
                // stores 6, so a checked rdb_CZHPD_ZSZHFJThree saves 4, not 3.
                p_objReatmentRecordVO.m_intzszhfj_int = 1;
            }
            if (m_objView.rdb_CZHPD_ZSZHFJOne.Checked == true)
            {
                p_objReatmentRecordVO.m_intzszhfj_int = 2;
            }
            if (m_objView.rdb_CZHPD_ZSZHFJTwo.Checked == true)
            {
                p_objReatmentRecordVO.m_intzszhfj_int = 3;
            }
            if (m_objView.rdb_CZHPD_ZSZHFJThree.Checked == true)
            {
                p_objReatmentRecordVO.m_intzszhfj_int = 4;
            }
            if (m_objView.rdb_CZHPD_ZSZHFJFour.Checked == true)
            {
                p_objReatmentRecordVO.m_intzszhfj_int = 5;
            }
            if (m_objView.rdb_CZHPD_ZSZHFJFive.Checked == true)
            {
                p_objReatmentRecordVO.m_intzszhfj_int = 6;
            }

            //由无法自动
            if (m_objView.rdb_CZHPD_YWFZY_ZY.Checked == true)
            {
                // Codes 1 to 4 follow ZY, HZ, WX and JZ, but the last two are tested out of value
                // order: QT stores 6 and is tested before SW, which stores 5.
                p_objReatmentRecordVO.m_intscldyzywfzy_int = 1;
            }
            if (m_objView.rdb_CZHPD_YWFZY_HZ.Checked == true)
            {
                p_objReatmentRecordVO.m_intscldyzywfzy_int = 2;
            }
            if (m_objView.rdb_CZHPD_YWFZY_WX.Checked == true)
            {
                p_objReatmentRecordVO.m_intscldyzywfzy_int = 3;
            }
            if (m_objView.rdb_CZHPD_YWFZY_JZ.Checked == true)
            {
                p_objReatmentRecordVO.m_intscldyzywfzy_int = 4;
            }
            if (m_objView.rdb_CZHPD_YWFZY_QT.Checked == true)
            {
                // QT maps to 6 even though it is tested before SW; if both were checked, SW's 5
                // would overwrite it because it is tested later.
                p_objReatmentRecordVO.m_intscldyzywfzy_int = 6;
            }
            if (m_objView.rdb_CZHPD_YWFZY_SW.Checked == true)
            {
                p_objReatmentRecordVO.m_intscldyzywfzy_int = 5;
            }

            //处理医生
            if (m_objView.txtLV_CZHPDDoctor.Value != null)
            {
                // Prefers the picker's Value and falls back to its Text when Value is null, as in
                // the visit record.
                p_objReatmentRecordVO.m_strhandledoctor_vchr = m_objView.txtLV_CZHPDDoctor.Value.Trim();
            }
            else
            {
                // Text fallback keeps a manually typed doctor name.
                p_objReatmentRecordVO.m_strhandledoctor_vchr = m_objView.txtLV_CZHPDDoctor.Text.Trim();
            }

            //特别情况记录
            p_objReatmentRecordVO.m_strspeconrecord_vchr = m_objView.txt_YJCZ_TBQKJL.Text.Trim();

            //操作员ID
            p_objReatmentRecordVO.m_stroperatorid_chr = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
        }

        /// <summary>
        /// 对社会功能状况记录VO赋值
        /// </summary>
        public void m_mthGetVisSocFunRecord(ref jalmeDor.CommunitySystemVO.clsMentalIllVisSocFunLJ_VO p_objVisSocFunVO)
        {


            //随访日期
            if (m_objView.tim_SFSHGNDate.Text == "    年  月  日")
            {
                // The visit date is the only required date in this record; an empty mask aborts
                // filling with a message.
                System.Windows.Forms.MessageBox.Show("            请选择随访日期！", "精神病患者随访社会功能状况记录表", System.Windows.Forms.MessageBoxButtons.OK);
                // No field has been set yet in this method, so nulling the caller's reference
                // loses nothing already copied.
                p_objVisSocFunVO = null;
                return;
            }
            else
            {
                // Throws a FormatException if the text is not a parseable date in the current
                // culture.
                p_objVisSocFunVO.m_dtvisitdate_dat = System.Convert.ToDateTime(m_objView.tim_SFSHGNDate.Text);
            }

            //社会及职业功能评定

            //1是否就诊
            if (m_objView.rdb_SFSHGN_ZJFZ.Checked == true)
            {
                // Two buttons give codes 1 and 2.
                p_objVisSocFunVO.m_intseeadoctor_int = 1;
            }
            if (m_objView.rdb_SFSHGN_JSDTFZ.Checked == true)
            {
                p_objVisSocFunVO.m_intseeadoctor_int = 2;
            }

            //2从事力理
            if (m_objView.rdb_SFSHGN_ZYGZZero.Checked == true)
            {
                // The twelve rating items from here on share one scheme: button suffixes Zero,
                // One, Two and Nine map to 1, 2, 3 and 4. For example rdb_SFSHGN_ZYGZNine stores
                // 4, not 9.
                p_objVisSocFunVO.m_intwork_int = 1;
            }
            if (m_objView.rdb_SFSHGN_ZYGZOne.Checked == true)
            {
                p_objVisSocFunVO.m_intwork_int = 2;
            }
            if (m_objView.rdb_SFSHGN_ZYGZTwo.Checked == true)
            {
                p_objVisSocFunVO.m_intwork_int = 3;
            }
            if (m_objView.rdb_SFSHGN_ZYGZNine.Checked == true)
            {
                p_objVisSocFunVO.m_intwork_int = 4;
            }

            //3婚姻和两性功能
            if (m_objView.rdb_SFSHGN_HYZNZero.Checked == true)
            {
                // Zero, One, Two, Nine map to 1 to 4.
                p_objVisSocFunVO.m_intmarriagefunction_int = 1;
            }
            if (m_objView.rdb_SFSHGN_HYZNOne.Checked == true)
            {
                p_objVisSocFunVO.m_intmarriagefunction_int = 2;
            }
            if (m_objView.rdb_SFSHGN_HYZNTwo.Checked == true)
            {
                p_objVisSocFunVO.m_intmarriagefunction_int = 3;
            }
            if (m_objView.rdb_SFSHGN_HYZNNine.Checked == true)
            {
                p_objVisSocFunVO.m_intmarriagefunction_int = 4;
            }

            //4父母功能
            if (m_objView.rdb_SFSHGN_FMZNZero.Checked == true)
            {
                // Zero, One, Two, Nine map to 1 to 4.
                p_objVisSocFunVO.m_intparentfunction_int = 1;
            }
            if (m_objView.rdb_SFSHGN_FMZNOne.Checked == true)
            {
                p_objVisSocFunVO.m_intparentfunction_int = 2;
            }
            if (m_objView.rdb_SFSHGN_FMZNTwo.Checked == true)
            {
                p_objVisSocFunVO.m_intparentfunction_int = 3;
            }
            if (m_objView.rdb_SFSHGN_FMZNNine.Checked == true)
            {
                p_objVisSocFunVO.m_intparentfunction_int = 4;
            }

            //5社会性退缩
            if (m_objView.rdb_SFSHGN_SHXTSZero.Checked == true)
            {
                // Zero, One, Two, Nine map to 1 to 4.
                p_objVisSocFunVO.m_intsocialityretreat_int = 1;
            }
            if (m_objView.rdb_SFSHGN_SHXTSOne.Checked == true)
            {
                p_objVisSocFunVO.m_intsocialityretreat_int = 2;
            }
            if (m_objView.rdb_SFSHGN_SHXTSTwo.Checked == true)
            {
                p_objVisSocFunVO.m_intsocialityretreat_int = 3;
            }
            if (m_objView.rdb_SFSHGN_SHXTSNine.Checked == true)
            {
                p_objVisSocFunVO.m_intsocialityretreat_int = 4;
            }

            //6家庭外社会活动
            if (m_objView.rdb_SFSHGN_JTWHDZero.Checked == true)
            {
                // Zero, One, Two, Nine map to 1 to 4.
                p_objVisSocFunVO.m_intjtwshhd_int = 1;
            }
            if (m_objView.rdb_SFSHGN_JTWHDOne.Checked == true)
            {
                p_objVisSocFunVO.m_intjtwshhd_int = 2;
            }
            if (m_objView.rdb_SFSHGN_JTWHDTwo.Checked == true)
            {
                p_objVisSocFunVO.m_intjtwshhd_int = 3;
            }
            if (m_objView.rdb_SFSHGN_JTWHDNine.Checked == true)
            {
                p_objVisSocFunVO.m_intjtwshhd_int = 4;
            }

            //7家务活动
            if (m_objView.rdb_SFSHGN_JTNHDZero.Checked == true)
            {
                // Zero, One, Two, Nine map to 1 to 4.
                p_objVisSocFunVO.m_intjtnhd_int = 1;
            }
            if (m_objView.rdb_SFSHGN_JTNHDOne.Checked == true)
            {
                p_objVisSocFunVO.m_intjtnhd_int = 2;
            }
            if (m_objView.rdb_SFSHGN_JTNHDTwo.Checked == true)
            {
                p_objVisSocFunVO.m_intjtnhd_int = 3;
            }
            if (m_objView.rdb_SFSHGN_JTNHDNine.Checked == true)
            {
                p_objVisSocFunVO.m_intjtnhd_int = 4;
            }

            //8家庭功能
            if (m_objView.rdb_SFSHGN_JTZNZero.Checked == true)
            {
                // Zero, One, Two, Nine map to 1 to 4.
                p_objVisSocFunVO.m_intfamilyfunction_int = 1;
            }
            if (m_objView.rdb_SFSHGN_JTZNOne.Checked == true)
            {
                p_objVisSocFunVO.m_intfamilyfunction_int = 2;
            }
            if (m_objView.rdb_SFSHGN_JTZNTwo.Checked == true)
            {
                p_objVisSocFunVO.m_intfamilyfunction_int = 3;
            }
            if (m_objView.rdb_SFSHGN_JTZNNine.Checked == true)
            {
                p_objVisSocFunVO.m_intfamilyfunction_int = 4;
            }

            //9个人生活自理
            if (m_objView.rdb_SFSHGN_GRSHZLZero.Checked == true)
            {
                // Zero, One, Two, Nine map to 1 to 4.
                p_objVisSocFunVO.m_intpersonalcare_int = 1;
            }
            if (m_objView.rdb_SFSHGN_GRSHZLOne.Checked == true)
            {
                p_objVisSocFunVO.m_intpersonalcare_int = 2;
            }
            if (m_objView.rdb_SFSHGN_GRSHZLTwo.Checked == true)
            {
                p_objVisSocFunVO.m_intpersonalcare_int = 3;
            }
            if (m_objView.rdb_SFSHGN_GRSHZLNine.Checked == true)
            {
                p_objVisSocFunVO.m_intpersonalcare_int = 4;
            }

            //10对他人及周围环境和谐
            if (m_objView.rdb_SFSHGN_DWJXQHGXZero.Checked == true)
            {
                // Zero, One, Two, Nine map to 1 to 4.
                p_objVisSocFunVO.m_intdwjxqhgx_int = 1;
            }
            if (m_objView.rdb_SFSHGN_DWJXQHGXOne.Checked == true)
            {
                p_objVisSocFunVO.m_intdwjxqhgx_int = 2;
            }
            if (m_objView.rdb_SFSHGN_DWJXQHGXTwo.Checked == true)
            {
                p_objVisSocFunVO.m_intdwjxqhgx_int = 3;
            }
            if (m_objView.rdb_SFSHGN_DWJXQHGXNine.Checked == true)
            {
                p_objVisSocFunVO.m_intdwjxqhgx_int = 4;
            }

            //11责任习惯及卫生习惯
            if (m_objView.rdb_SFSHGN_ZRXHJHXZero.Checked == true)
            {
                // Zero, One, Two, Nine map to 1 to 4.
                p_objVisSocFunVO.m_intresponsibilityplan_int = 1;
            }
            if (m_objView.rdb_SFSHGN_ZRXHJHXOne.Checked == true)
            {
                p_objVisSocFunVO.m_intresponsibilityplan_int = 2;
            }
            if (m_objView.rdb_SFSHGN_ZRXHJHXTwo.Checked == true)
            {
                p_objVisSocFunVO.m_intresponsibilityplan_int = 3;
            }
            if (m_objView.rdb_SFSHGN_ZRXHJHXNine.Checked == true)
            {
                p_objVisSocFunVO.m_intresponsibilityplan_int = 4;
            }

            //12加入社会活动和参与社会活动
            if (m_objView.rdb_SFSHGN_SDSSZFZero.Checked == true)
            {
                // Same Zero/One/Two/Nine to 1 to 4 mapping, stored in m_intsdsstp.
                p_objVisSocFunVO.m_intsdsstp = 1;
            }
            if (m_objView.rdb_SFSHGN_SDSSZFOne.Checked == true)
            {
                p_objVisSocFunVO.m_intsdsstp = 2;
            }
            if (m_objView.rdb_SFSHGN_SDSSZFTwo.Checked == true)
            {
                p_objVisSocFunVO.m_intsdsstp = 3;
            }
            if (m_objView.rdb_SFSHGN_SDSSZFNine.Checked == true)
            {
                p_objVisSocFunVO.m_intsdsstp = 4;
            }

            //学习能力
            if (m_objView.rdb_SFSHGN_XXQKLH.Checked == true)
            {
                // Four study-condition buttons give codes 1 to 4.
                p_objVisSocFunVO.m_intstudycondition_int = 1;
            }
            if (m_objView.rdb_SFSHGN_XXQKJC.Checked == true)
            {
                p_objVisSocFunVO.m_intstudycondition_int = 2;
            }
            if (m_objView.rdb_SFSHGN_XXQKJiC.Checked == true)
            {
                p_objVisSocFunVO.m_intstudycondition_int = 3;
            }
            if (m_objView.rdb_SFSHGN_XXQKBSY.Checked == true)
            {
                p_objVisSocFunVO.m_intstudycondition_int = 4;
            }

            //康复训措施
            if (m_objView.rdb_SFSHGN_KFZJ.Checked == true)
            {
                // Five recovery-measure buttons give codes 1 to 5.
                p_objVisSocFunVO.m_intrecoverymeasure_int = 1;
            }
            if (m_objView.rdb_SFSHGN_KFSQ.Checked == true)
            {
                p_objVisSocFunVO.m_intrecoverymeasure_int = 2;
            }
            if (m_objView.rdb_SFSHGN_KFGLZ.Checked == true)
            {
                p_objVisSocFunVO.m_intrecoverymeasure_int = 3;
            }
            if (m_objView.rdb_SFSHGN_KFKHW.Checked == true)
            {
                p_objVisSocFunVO.m_intrecoverymeasure_int = 4;
            }
            if (m_objView.rdb_SFSHGN_KFWLS.Checked == true)
            {
                p_objVisSocFunVO.m_intrecoverymeasure_int = 5;
            }

            //工时记录
            if (m_objView.rdb_SFSHGN_GSJLWGS.Checked == true)
            {
                // Three buttons give codes 1 to 3.
                p_objVisSocFunVO.m_intlockrecord_int = 1;
            }
            if (m_objView.rdb_SFSHGN_GSJLGS.Checked == true)
            {
                p_objVisSocFunVO.m_intlockrecord_int = 2;
            }
            if (m_objView.rdb_SFSHGN_GSJLYJC.Checked == true)
            {
                p_objVisSocFunVO.m_intlockrecord_int = 3;
            }

            //处理医生
            if (m_objView.txtLV_SFSHGN_Doctor.Value != null)
            {
                // Value is used when non-null, otherwise the typed Text.
                p_objVisSocFunVO.m_strdoctorname_vchr = m_objView.txtLV_SFSHGN_Doctor.Value.Trim();
            }
            else
            {
                p_objVisSocFunVO.m_strdoctorname_vchr = m_objView.txtLV_SFSHGN_Doctor.Text.Trim();
            }

            //所有可检查项目
            p_objVisSocFunVO.m_strcheckitem_vchr = m_objView.cbo_SFSHGN_SYSJCXM.Text.Trim();
            //所有可检查项目列检查日期
            if (m_objView.tim_SFSHGN_SYSJCDate.Text == "    年  月  日")
            {
                // This check date is optional: an empty mask stores DateTime.MinValue as a "no
                // date" marker instead of aborting, unlike the required visit date.
                p_objVisSocFunVO.m_dtcheckdate_dat = System.DateTime.MinValue;
            }
            else
            {
                // A filled date is parsed and throws a FormatException if it cannot be read as a
                // date.
                p_objVisSocFunVO.m_dtcheckdate_dat = System.Convert.ToDateTime(m_objView.tim_SFSHGN_SYSJCDate.Text);
            }
            //所有可检查项目列
            if (m_objView.rdb_SFSHGN_SYSJCZC.Checked == true)
            {
                // Normal stores 2 and abnormal stores 1.
                p_objVisSocFunVO.m_intcheckresult_int = 2;
            }
            if (m_objView.rdb_SFSHGN_SYSJCYC.Checked == true)
            {
                p_objVisSocFunVO.m_intcheckresult_int = 1;
                // The abnormal-item and clinical-handling texts are copied only when the abnormal
                // button is checked; with Normal checked they keep their previous values.
                p_objVisSocFunVO.m_strabnormalitem_vchr = m_objView.cbo_SFSHGN_SYSJCYCXM.Text.Trim();
                p_objVisSocFunVO.m_strclinicalmanage_vchr = m_objView.cbo_SFSHGN_SYSJCLCCL.Text.Trim();
            }

            //病情评估
            if (m_objView.rdb_SFSHGN_NDKFPGEH.Checked == true)
            {
                // Condition-change codes 1 to 4, in the same EH, YZWBH, WDWBH, HZ order as the
                // visit record.
                p_objVisSocFunVO.m_intbqztbh_int = 1;
            }
            if (m_objView.rdb_SFSHGN_NDKFPGYZWBH.Checked == true)
            {
                p_objVisSocFunVO.m_intbqztbh_int = 2;
            }
            if (m_objView.rdb_SFSHGN_NDKFPGWDWBH.Checked == true)
            {
                p_objVisSocFunVO.m_intbqztbh_int = 3;
            }
            if (m_objView.rdb_SFSHGN_NDKFPGHZ.Checked == true)
            {
                p_objVisSocFunVO.m_intbqztbh_int = 4;
            }

            //能力恢复评估
            if (m_objView.rdb_SFSHGN_NDKFPGLH.Checked == true)
            {
                // Overall estimate is coded 1 to 3.
                p_objVisSocFunVO.m_inttotalityestimate_int = 1;
            }
            if (m_objView.rdb_SFSHGN_NDKFPGYB.Checked == true)
            {
                p_objVisSocFunVO.m_inttotalityestimate_int = 2;
            }
            if (m_objView.rdb_SFSHGN_NDKFPGJC.Checked == true)
            {
                p_objVisSocFunVO.m_inttotalityestimate_int = 3;
            }
            // The opinion text is saved regardless of which estimate button is checked.
            p_objVisSocFunVO.m_strjhzlkfyj_vchr = m_objView.txt_SFSHGN_NDKFPGYJ.Text.Trim();

            //评估单位
            p_objVisSocFunVO.m_strestimateunit_vchr = m_objView.cbo_SFSHGN_NDKFPGDW.Text.Trim();

            //评估人员
            p_objVisSocFunVO.m_strestimateperson = m_objView.txtLV_SFSHGN_NDKFPGR.Text.Trim();

            //评估日期
            if (m_objView.tim_SFSHGN_NDKFPGDate.Text == "    年  月  日")
            {
                // The estimate date is optional too; an empty mask stores DateTime.MinValue.
                p_objVisSocFunVO.m_dtestimatedate_dat = System.DateTime.MinValue;
            }
            else
            {
                p_objVisSocFunVO.m_dtestimatedate_dat = System.Convert.ToDateTime(m_objView.tim_SFSHGN_NDKFPGDate.Text);
            }

            // Stamps the logged-in employee as operator; this is the last step and is skipped when
            // the visit date was missing.
            p_objVisSocFunVO.m_stroperatorid_chr = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
        }

        //打开健康档案查询系统的方法
        internal void m_mthQuery()
        {
            // The main system window is reached only through this reflection helper, which is
            // given a DLL file name, type name, method name, one argument and the owning form.
            jalmeDor.CommunitySystem.clsCtl_Public objReflection = new jalmeDor.CommunitySystem.clsCtl_Public();
            // Asks the main window for the work item named ctlInhabitantIntegrateSelect; the
            // explicit cast would throw if a non-null result were not an IWorkItem.
            jalmeDor.CommunitySystem.IWorkItem objIWorkItem = (jalmeDor.CommunitySystem.IWorkItem)objReflection.m_mthInvokeMethodWithReflection(
                    "CommunitySystem_Main.dll",
                    "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                    "m_iwiReturnOpenModule",
                    "ctlInhabitantIntegrateSelect",
                    m_objView.FindForm());
            // A null work item means none was returned, so the plain search window is shown
            // instead.
            if (objIWorkItem == null)
            {
                //反射
                objReflection.m_mthInvokeMethodWithReflection(
                    "CommunitySystem_Main.dll",
                    "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                    "ShowInhatitantRecordsSearch",
                    null,
                    m_objView.FindForm());

                // Returns so the null work item is never passed to m_mthShowIWorkItem.
                return;
            }
            // Passes the returned work item back to the main window to display it.
            objReflection.m_mthInvokeMethodWithReflection(
                    "CommunitySystem_Main.dll",
                    "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                    "m_mthShowIWorkItem",
                    objIWorkItem,
                    m_objView.FindForm());
        }

        //绑定记录日期列表
        internal void m_mthBindingSource(System.Collections.Generic.List<jalmeDor.CommunitySystemVO.clsMentalIllVisitRecordLJ_VO> p_lstMentalIllVisitRecord, System.Windows.Forms.ComboBox p_ctlBox)
        {
            // Detaching the old source first lets the member names below be set without being
            // applied to the previous list.
            p_ctlBox.DataSource = null;
            // DisplayMember and ValueMember are property names looked up on each bound item, so
            // they must match members of the visit-record objects or the box cannot resolve them.
            p_ctlBox.DisplayMember = "M_strRecordDate";
            p_ctlBox.ValueMember = "M_VisitRecordVO";

            // A new BindingSource is built on every call, so earlier records are not carried over.
            System.Windows.Forms.BindingSource objDatesource = new System.Windows.Forms.BindingSource();

            // A null list is treated like an empty one: the box is bound to an empty source and
            // shows no dates.
            if (p_lstMentalIllVisitRecord != null)
            {
                for (int i = 0; i < p_lstMentalIllVisitRecord.Count; i++)
                {
                    objDatesource.Add(p_lstMentalIllVisitRecord[i]);
                }
            }

            // Attaching the source last makes the box read the items with the member names already
            // in place.
            p_ctlBox.DataSource = objDatesource;
        }
    }
}
