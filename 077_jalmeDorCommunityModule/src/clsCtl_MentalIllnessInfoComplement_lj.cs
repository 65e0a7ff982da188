/*
 * Fills three panels of the form held in m_objView from stored records: a home visit record, an
 * emergency handling record and a follow-up social function record. Each display method first
 * calls its matching clear method with 0. When the record is not null, it then copies text fields
 * into text and combo boxes, formats dates as year-month-day strings, and turns each integer code
 * into one checked radio button by comparing the code with every handled value in turn. A code
 * that matches none of the handled values checks no button, so that group keeps whatever the clear
 * call set. Some detail fields are read only when a parent code selects the option they belong to.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunityModule
{
    public partial class clsCtl_MentalIllnessInfoComplement_lj : clsController_Base
    {
        #region 家访记录
        /// <summary>
        /// 显示家访记录
        /// </summary>
        /// <param name="p_objVisitRecordVO"></param>
        public void m_mthDisplayVisitRecord(clsMentalIllVisitRecordLJ_VO p_objVisitRecordVO)
        {
            // The clear runs before the null test, so a null record still resets the panel and no
            // values from an earlier record are left showing. A code below that matches no branch
            // also leaves its group as the clear call set it.
            m_mthClearVisitRecord(0);
            // A null record stops here, and the panel shows only what the clear call set.
            if (p_objVisitRecordVO != null)
            {
                // The format writes a four-digit year, a two-digit month and a two-digit day, with
                // the literal characters between them copied unchanged, so month 5 prints as "05".
                // Unlike the check and estimate dates in the social function panel, this date is
                // formatted without a DateTime.MinValue test.
                m_objView.tim_BQSF_SFDate.Text = p_objVisitRecordVO.m_dtrecorddate_dat.ToString("yyyy年MM月dd日");
                // m_intwithdrawreason_int codes 1 to 5 each select one rdb_SFYY_ button. The ifs
                // are separate rather than else-if, but each compares the same value against a
                // different constant, so at most one fires. Any other value, such as 0, checks
                // none of them.
                if (p_objVisitRecordVO.m_intwithdrawreason_int == 1)
                {
                    m_objView.rdb_SFYY_SW.Checked = true;
                }
                if (p_objVisitRecordVO.m_intwithdrawreason_int == 2)
                {
                    m_objView.rdb_SFYY_QJ.Checked = true;
                }
                if (p_objVisitRecordVO.m_intwithdrawreason_int == 3)
                {
                    m_objView.rdb_SFYY_JJ.Checked = true;
                }
                if (p_objVisitRecordVO.m_intwithdrawreason_int == 4)
                {
                    m_objView.rdb_SFYY_SFYYBM.Checked = true;
                }
                if (p_objVisitRecordVO.m_intwithdrawreason_int == 5)
                {
                    m_objView.rdb_SFYY_ZZ.Checked = true;
                }

                // Five free-text values are written to the combo boxes' Text, so a value that is
                // not in a combo's item list is still displayed.
                m_objView.cbo_BQSF_BL.Text = p_objVisitRecordVO.m_strblcs_vchr;
                m_objView.cbo_BQSF_ZShi.Text = p_objVisitRecordVO.m_strzscs_vchr;
                m_objView.cbo_BQSF_ZHuo.Text = p_objVisitRecordVO.m_strzhcs_vchr;
                m_objView.cbo_BQSF_ZSha.Text = p_objVisitRecordVO.m_strzshacs_vchr;
                m_objView.cbo_BQSF_ZShang.Text = p_objVisitRecordVO.m_strzshangcs_vchr;

                // m_intjszlfs_int codes 1 to 5 select the rdb_JSZLFS_ buttons in the order MZ, ZY,
                // SQZL, ZGYW, WZ.
                if (p_objVisitRecordVO.m_intjszlfs_int == 1)
                {
                    m_objView.rdb_JSZLFS_MZ.Checked = true;
                }
                if (p_objVisitRecordVO.m_intjszlfs_int == 2)
                {
                    m_objView.rdb_JSZLFS_ZY.Checked = true;
                }
                if (p_objVisitRecordVO.m_intjszlfs_int == 3)
                {
                    m_objView.rdb_JSZLFS_SQZL.Checked = true;
                }
                if (p_objVisitRecordVO.m_intjszlfs_int == 4)
                {
                    m_objView.rdb_JSZLFS_ZGYW.Checked = true;
                }
                if (p_objVisitRecordVO.m_intjszlfs_int == 5)
                {
                    m_objView.rdb_JSZLFS_WZ.Checked = true;
                }
                // m_intwzyy_int uses the same 1-to-5 scheme for the rdb_BQSFWZYY_ group. It is
                // read whatever m_intjszlfs_int holds, so both groups can show a selection at
                // once.
                if (p_objVisitRecordVO.m_intwzyy_int == 1)
                {
                    m_objView.rdb_BQSFWZYY_JJTJBYX.Checked = true;
                }
                if (p_objVisitRecordVO.m_intwzyy_int == 2)
                {
                    m_objView.rdb_BQSFWZYY_JDBYH.Checked = true;
                }
                if (p_objVisitRecordVO.m_intwzyy_int == 3)
                {
                    m_objView.rdb_BQSFWZYY_DZLWXX.Checked = true;
                }
                if (p_objVisitRecordVO.m_intwzyy_int == 4)
                {
                    m_objView.rdb_BQSFWZYY_YWBLFY.Checked = true;
                }
                if (p_objVisitRecordVO.m_intwzyy_int == 5)
                {
                    m_objView.rdb_BQSFWZYY_QT.Checked = true;
                }
                // m_intcompliance_int has only three handled codes: 1, 2 and 3 select the H, Z and
                // C buttons.
                if (p_objVisitRecordVO.m_intcompliance_int == 1)
                {
                    m_objView.rdb_BQSFYCX_H.Checked = true;
                }
                if (p_objVisitRecordVO.m_intcompliance_int == 2)
                {
                    m_objView.rdb_BQSFYCX_Z.Checked = true;
                }
                if (p_objVisitRecordVO.m_intcompliance_int == 3)
                {
                    m_objView.rdb_BQSFYCX_C.Checked = true;
                }
                // m_intfyfs_int is the only code in this record with six handled values; 6 selects
                // rdb_BQSFFYFS_DTJ.
                if (p_objVisitRecordVO.m_intfyfs_int == 1)
                {
                    m_objView.rdb_BQSFFYFS_ZXFY.Checked = true;
                }
                if (p_objVisitRecordVO.m_intfyfs_int == 2)
                {
                    m_objView.rdb_BQSFFYFS_TRGYZJF.Checked = true;
                }
                if (p_objVisitRecordVO.m_intfyfs_int == 3)
                {
                    m_objView.rdb_BQSFFYFS_QZGY.Checked = true;
                }
                if (p_objVisitRecordVO.m_intfyfs_int == 4)
                {
                    m_objView.rdb_BQSFFYFS_AZTF.Checked = true;
                }
                if (p_objVisitRecordVO.m_intfyfs_int == 5)
                {
                    m_objView.rdb_BQSFFYFS_ZSGY.Checked = true;
                }
                if (p_objVisitRecordVO.m_intfyfs_int == 6)
                {
                    m_objView.rdb_BQSFFYFS_DTJ.Checked = true;
                }
                // m_intfy_int codes 1 to 3 select LX, JD and WF.
                if (p_objVisitRecordVO.m_intfy_int == 1)
                {
                    m_objView.rdb_BQSFFY_LX.Checked = true;
                }
                if (p_objVisitRecordVO.m_intfy_int == 2)
                {
                    m_objView.rdb_BQSFFY_JD.Checked = true;
                }
                if (p_objVisitRecordVO.m_intfy_int == 3)
                {
                    m_objView.rdb_BQSFFY_WF.Checked = true;
                }
                // For m_intywblfy_int, 1 checks only the N button, while 2 checks Y and also fills
                // cbo_BQSF_Y from m_strywblfyy_vchr. For 1 or any other code the combo text is not
                // set here, so it keeps what the clear call set.
                if (p_objVisitRecordVO.m_intywblfy_int == 1)
                {
                    m_objView.rdb_BQSFBLFY_N.Checked = true;
                }
                if (p_objVisitRecordVO.m_intywblfy_int == 2)
                {
                    m_objView.rdb_BQSFBLFY_Y.Checked = true;
                    m_objView.cbo_BQSF_Y.Text = p_objVisitRecordVO.m_strywblfyy_vchr;
                }
                // m_intbqbh_int codes 1 to 4 select EH, YZWBH, WDWBH and HZ.
                if (p_objVisitRecordVO.m_intbqbh_int == 1)
                {
                    m_objView.rdb_BQSFBQBH_EH.Checked = true;
                }
                if (p_objVisitRecordVO.m_intbqbh_int == 2)
                {
                    m_objView.rdb_BQSFBQBH_YZWBH.Checked = true;
                }
                if (p_objVisitRecordVO.m_intbqbh_int == 3)
                {
                    m_objView.rdb_BQSFBQBH_WDWBH.Checked = true;
                }
                if (p_objVisitRecordVO.m_intbqbh_int == 4)
                {
                    m_objView.rdb_BQSFBQBH_HZ.Checked = true;
                }
                // The treatment drug text and the doctor name are copied for every non-null
                // record, whatever the codes above hold.
                m_objView.txt_BQSF_ZLYW.Text = p_objVisitRecordVO.m_strtreatdrug_vchr;

                m_objView.txtLV_VisitDoctor.Text = p_objVisitRecordVO.m_strdoctorname_vchr;
            }
        }
        #endregion 家访记录

        #region 应急处理
        /// <summary>
        /// 显示应急处理记录
        /// </summary>
        /// <param name="p_objEmeTreRecordVO"></param>
        public void m_mthDisplayEmeTreRecord(clsMentalIllEmergencyTreatmentRecordLJ_VO p_objEmeTreRecordVO)
        {
            // Same clear-then-fill order as the visit panel: the clear runs even when the record
            // is null.
            m_mthClearEmergencyTreatmentRecord(0);
            if (p_objEmeTreRecordVO != null)
            {
                m_objView.cbo_YJCL_JSZAZD.Text = p_objEmeTreRecordVO.m_strjszazd_vchr;
                // Formatted the same way as the visit date, again with no DateTime.MinValue test.
                m_objView.tim_YJCL_Date.Text = p_objEmeTreRecordVO.m_dtdate_dat.ToString("yyyy年MM月dd日");
                // For m_intzszhqx_int, 1 checks the N button. 2 checks Y and is the only case in
                // which m_intwxdfj_int is read.
                if (p_objEmeTreRecordVO.m_intzszhqx_int == 1)
                {
                    m_objView.rdb_YJCL_ZSZHQXN.Checked = true;
                }

                if (p_objEmeTreRecordVO.m_intzszhqx_int == 2)
                {
                    m_objView.rdb_YJCL_ZSZHQXY.Checked = true;
                    // Because the nested level is read only under code 2, a record with
                    // m_intzszhqx_int = 1 and m_intwxdfj_int = 3 shows no WXDFJ button checked.
                    // Here codes 1 to 5 map directly to the One to Five suffixes, so 3 checks
                    // WXDFJThree.
                    if (p_objEmeTreRecordVO.m_intwxdfj_int == 1)
                    {
                        m_objView.rdb_YJCL_WXDFJOne.Checked = true;
                    }
                    if (p_objEmeTreRecordVO.m_intwxdfj_int == 2)
                    {
                        m_objView.rdb_YJCL_WXDFJTwo.Checked = true;
                    }
                    if (p_objEmeTreRecordVO.m_intwxdfj_int == 3)
                    {
                        m_objView.rdb_YJCL_WXDFJThree.Checked = true;
                    }
                    if (p_objEmeTreRecordVO.m_intwxdfj_int == 4)
                    {
                        m_objView.rdb_YJCL_WXDFJFour.Checked = true;
                    }
                    if (p_objEmeTreRecordVO.m_intwxdfj_int == 5)
                    {
                        m_objView.rdb_YJCL_WXDFJFive.Checked = true;
                    }
                }
                // Same parent-child pattern. When m_intyzywfzy_int is 2, Y is checked and
                // m_intywfzybx_int (codes 1 to 4: ZTWXFY, EXZHZ, TWXDXY, YWGLZD) is read. When it
                // is 1, N is checked and the child code is ignored.
                if (p_objEmeTreRecordVO.m_intyzywfzy_int == 1)
                {
                    m_objView.rdb_YJCL_YWFZYN.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intyzywfzy_int == 2)
                {
                    m_objView.rdb_YJCL_YWFZYY.Checked = true;
                    if (p_objEmeTreRecordVO.m_intywfzybx_int == 1)
                    {
                        m_objView.rdb_YJCL_YWFZY_ZTWXFY.Checked = true;
                    }
                    if (p_objEmeTreRecordVO.m_intywfzybx_int == 2)
                    {
                        m_objView.rdb_YJCL_YWFZY_EXZHZ.Checked = true;
                    }
                    if (p_objEmeTreRecordVO.m_intywfzybx_int == 3)
                    {
                        m_objView.rdb_YJCL_YWFZY_TWXDXY.Checked = true;
                    }
                    if (p_objEmeTreRecordVO.m_intywfzybx_int == 4)
                    {
                        m_objView.rdb_YJCL_YWFZY_YWGLZD.Checked = true;
                    }
                }
                // m_intyjcztcz_int codes 1 to 3 select JS, JC and SQYS. Code 4 selects QT and is
                // the only case that copies m_stryjcztczqt_vchr into cbo_YJCL_CZTCZ_QT.
                if (p_objEmeTreRecordVO.m_intyjcztcz_int == 1)
                {
                    m_objView.rdb_YJCL_CZTCZ_JS.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intyjcztcz_int == 2)
                {
                    m_objView.rdb_YJCL_CZTCZ_JC.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intyjcztcz_int == 3)
                {
                    m_objView.rdb_YJCL_CZTCZ_SQYS.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intyjcztcz_int == 4)
                {
                    m_objView.rdb_YJCL_CZTCZ_QT.Checked = true;
                    m_objView.cbo_YJCL_CZTCZ_QT.Text = p_objEmeTreRecordVO.m_stryjcztczqt_vchr;
                }
                // This and the following yes/no codes (language support, comfort, body restraint,
                // then zyzl, lgzl, dqlz and lsclhfjgc after the combo below) all use 1 for the
                // button ending in N and 2 for the button ending in Y. Any other value checks
                // neither button.
                if (p_objEmeTreRecordVO.m_intlanguagesupport_int == 1)
                {
                    m_objView.rdb_YJCZFS_YYZCN.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intlanguagesupport_int == 2)
                {
                    m_objView.rdb_YJCZFS_YYZCY.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intcomfort_int == 1)
                {
                    m_objView.rdb_YJCZFS_AWN.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intcomfort_int == 2)
                {
                    m_objView.rdb_YJCZFS_AWY.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intbodyrestrain_int == 1)
                {
                    m_objView.rdb_YJCZFS_QTYSN.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intbodyrestrain_int == 2)
                {
                    m_objView.rdb_YJCZFS_QTYSY.Checked = true;
                }
                // m_strfywgy_vchr is copied unconditionally. It sits between the yes/no pairs but
                // is not gated by any of the codes around it.
                m_objView.cbo_YJCZFS_QT.Text = p_objEmeTreRecordVO.m_strfywgy_vchr;
                if (p_objEmeTreRecordVO.m_intzyzl_int == 1)
                {
                    m_objView.rdb_YJCZFS_ZYZLN.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intzyzl_int == 2)
                {
                    m_objView.rdb_YJCZFS_ZYZLY.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intlgzl_int == 1)
                {
                    m_objView.rdb_YJCZFS_LGZLN.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intlgzl_int == 2)
                {
                    m_objView.rdb_YJCZFS_LGZLY.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intdqlz_int == 1)
                {
                    m_objView.rdb_YJCZFS_DQLZN.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intdqlz_int == 2)
                {
                    m_objView.rdb_YJCZFS_DQLZY.Checked = true;
                }
                // m_intlsclhfjgc_int follows the same rule: 1 checks FJGCN and 2 checks FJGCY.
                if (p_objEmeTreRecordVO.m_intlsclhfjgc_int == 1)
                {
                    m_objView.rdb_YJCZFS_FJGCN.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intlsclhfjgc_int == 2)
                {
                    m_objView.rdb_YJCZFS_FJGCY.Checked = true;
                }
                // m_strqtclqt_vchr is copied for every non-null record.
                m_objView.cbo_YJCZFS_QTCLQT.Text = p_objEmeTreRecordVO.m_strqtclqt_vchr;
                // Here each control suffix is one less than the code: 1 selects ZSZHFJZero and 6
                // selects ZSZHFJFive, so a stored 3 checks rdb_CZHPD_ZSZHFJTwo. This differs from
                // m_intwxdfj_int above, where 3 checks WXDFJThree; a maintainer adding a value
                // must keep each group's own offset.
                if (p_objEmeTreRecordVO.m_intzszhfj_int == 1)
                {
                    m_objView.rdb_CZHPD_ZSZHFJZero.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intzszhfj_int == 2)
                {
                    m_objView.rdb_CZHPD_ZSZHFJOne.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intzszhfj_int == 3)
                {
                    m_objView.rdb_CZHPD_ZSZHFJTwo.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intzszhfj_int == 4)
                {
                    m_objView.rdb_CZHPD_ZSZHFJThree.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intzszhfj_int == 5)
                {
                    m_objView.rdb_CZHPD_ZSZHFJFour.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intzszhfj_int == 6)
                {
                    m_objView.rdb_CZHPD_ZSZHFJFive.Checked = true;
                }
                // m_intscldyzywfzy_int codes 1 to 6 select ZY, HZ, WX, JZ, SW and QT. Unlike the
                // QT case of m_intyjcztcz_int, selecting QT here fills no text box.
                if (p_objEmeTreRecordVO.m_intscldyzywfzy_int == 1)
                {
                    m_objView.rdb_CZHPD_YWFZY_ZY.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intscldyzywfzy_int == 2)
                {
                    m_objView.rdb_CZHPD_YWFZY_HZ.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intscldyzywfzy_int == 3)
                {
                    m_objView.rdb_CZHPD_YWFZY_WX.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intscldyzywfzy_int == 4)
                {
                    m_objView.rdb_CZHPD_YWFZY_JZ.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intscldyzywfzy_int == 5)
                {
                    m_objView.rdb_CZHPD_YWFZY_SW.Checked = true;
                }
                if (p_objEmeTreRecordVO.m_intscldyzywfzy_int == 6)
                {
                    m_objView.rdb_CZHPD_YWFZY_QT.Checked = true;
                }
                // The handling doctor and the special-condition text are copied for any non-null
                // record.
                m_objView.txtLV_CZHPDDoctor.Text = p_objEmeTreRecordVO.m_strhandledoctor_vchr;
                m_objView.txt_YJCZ_TBQKJL.Text = p_objEmeTreRecordVO.m_strspeconrecord_vchr;
            }
        }
        #endregion 应急处理

        #region 随访社会功能
        /// <summary>
        /// 显示随访社会功能
        /// </summary>
        /// <param name="p_objVisSocFunVO"></param>
        public void m_mthDisplayVisSocFunRecord(clsMentalIllVisSocFunLJ_VO p_objVisSocFunVO)
        {
            // Same clear-first pattern as the other two display methods: a null record leaves only
            // the cleared panel.
            m_mthClearVisSocFun(0);
            if (p_objVisSocFunVO != null)
            {
                // The visit date is formatted without a DateTime.MinValue test, whereas the check
                // date and estimate date further down have one.
                m_objView.tim_SFSHGNDate.Text = p_objVisSocFunVO.m_dtvisitdate_dat.ToString("yyyy年MM月dd日");
                // m_intseeadoctor_int has only two handled codes: 1 selects ZJFZ and 2 selects
                // JSDTFZ.
                if (p_objVisSocFunVO.m_intseeadoctor_int == 1)
                {
                    m_objView.rdb_SFSHGN_ZJFZ.Checked = true;
                }
                if (p_objVisSocFunVO.m_intseeadoctor_int == 2)
                {
                    m_objView.rdb_SFSHGN_JSDTFZ.Checked = true;
                }
                // From here through m_intsdsstp, ten codes share one scheme: 1, 2 and 3 select the
                // buttons suffixed Zero, One and Two, and 4 selects the button suffixed Nine. So a
                // stored 4 in m_intwork_int checks rdb_SFSHGN_ZYGZNine, and no button is suffixed
                // Three.
                if (p_objVisSocFunVO.m_intwork_int == 1)
                {
                    m_objView.rdb_SFSHGN_ZYGZZero.Checked = true;
                }
                if (p_objVisSocFunVO.m_intwork_int == 2)
                {
                    m_objView.rdb_SFSHGN_ZYGZOne.Checked = true;
                }
                if (p_objVisSocFunVO.m_intwork_int == 3)
                {
                    m_objView.rdb_SFSHGN_ZYGZTwo.Checked = true;
                }
                if (p_objVisSocFunVO.m_intwork_int == 4)
                {
                    m_objView.rdb_SFSHGN_ZYGZNine.Checked = true;
                }
                // m_intmarriagefunction_int follows the same 1→Zero, 2→One, 3→Two, 4→Nine mapping
                // for the HYZN buttons.
                if (p_objVisSocFunVO.m_intmarriagefunction_int == 1)
                {
                    m_objView.rdb_SFSHGN_HYZNZero.Checked = true;
                }
                if (p_objVisSocFunVO.m_intmarriagefunction_int == 2)
                {
                    m_objView.rdb_SFSHGN_HYZNOne.Checked = true;
                }
                if (p_objVisSocFunVO.m_intmarriagefunction_int == 3)
                {
                    m_objView.rdb_SFSHGN_HYZNTwo.Checked = true;
                }
                if (p_objVisSocFunVO.m_intmarriagefunction_int == 4)
                {
                    m_objView.rdb_SFSHGN_HYZNNine.Checked = true;
                }
                if (p_objVisSocFunVO.m_intparentfunction_int == 1)
                {
                    m_objView.rdb_SFSHGN_FMZNZero.Checked = true;
                }
                if (p_objVisSocFunVO.m_intparentfunction_int == 2)
                {
                    m_objView.rdb_SFSHGN_FMZNOne.Checked = true;
                }
                if (p_objVisSocFunVO.m_intparentfunction_int == 3)
                {
                    m_objView.rdb_SFSHGN_FMZNTwo.Checked = true;
                }
                if (p_objVisSocFunVO.m_intparentfunction_int == 4)
                {
                    m_objView.rdb_SFSHGN_FMZNNine.Checked = true;
                }
                if (p_objVisSocFunVO.m_intsocialityretreat_int == 1)
                {
                    m_objView.rdb_SFSHGN_SHXTSZero.Checked = true;
                }
                if (p_objVisSocFunVO.m_intsocialityretreat_int == 2)
                {
                    m_objView.rdb_SFSHGN_SHXTSOne.Checked = true;
                }
                if (p_objVisSocFunVO.m_intsocialityretreat_int == 3)
                {
                    m_objView.rdb_SFSHGN_SHXTSTwo.Checked = true;
                }
                if (p_objVisSocFunVO.m_intsocialityretreat_int == 4)
                {
                    m_objView.rdb_SFSHGN_SHXTSNine.Checked = true;
                }
                // m_intjtwshhd_int and m_intjtnhd_int, the next two codes, map to the JTWHD and
                // JTNHD groups with the same four-value scheme.
                if (p_objVisSocFunVO.m_intjtwshhd_int == 1)
                {
                    m_objView.rdb_SFSHGN_JTWHDZero.Checked = true;
                }
                if (p_objVisSocFunVO.m_intjtwshhd_int == 2)
                {
                    m_objView.rdb_SFSHGN_JTWHDOne.Checked = true;
                }
                if (p_objVisSocFunVO.m_intjtwshhd_int == 3)
                {
                    m_objView.rdb_SFSHGN_JTWHDTwo.Checked = true;
                }
                if (p_objVisSocFunVO.m_intjtwshhd_int == 4)
                {
                    m_objView.rdb_SFSHGN_JTWHDNine.Checked = true;
                }
                if (p_objVisSocFunVO.m_intjtnhd_int == 1)
                {
                    m_objView.rdb_SFSHGN_JTNHDZero.Checked = true;
                }
                if (p_objVisSocFunVO.m_intjtnhd_int == 2)
                {
                    m_objView.rdb_SFSHGN_JTNHDOne.Checked = true;
                }
                if (p_objVisSocFunVO.m_intjtnhd_int == 3)
                {
                    m_objView.rdb_SFSHGN_JTNHDTwo.Checked = true;
                }
                if (p_objVisSocFunVO.m_intjtnhd_int == 4)
                {
                    m_objView.rdb_SFSHGN_JTNHDNine.Checked = true;
                }
                if (p_objVisSocFunVO.m_intfamilyfunction_int == 1)
                {
                    m_objView.rdb_SFSHGN_JTZNZero.Checked = true;
                }
                if (p_objVisSocFunVO.m_intfamilyfunction_int == 2)
                {
                    m_objView.rdb_SFSHGN_JTZNOne.Checked = true;
                }
                if (p_objVisSocFunVO.m_intfamilyfunction_int == 3)
                {
                    m_objView.rdb_SFSHGN_JTZNTwo.Checked = true;
                }
                if (p_objVisSocFunVO.m_intfamilyfunction_int == 4)
                {
                    m_objView.rdb_SFSHGN_JTZNNine.Checked = true;
                }
                if (p_objVisSocFunVO.m_intpersonalcare_int == 1)
                {
                    m_objView.rdb_SFSHGN_GRSHZLZero.Checked = true;
                }
                if (p_objVisSocFunVO.m_intpersonalcare_int == 2)
                {
                    m_objView.rdb_SFSHGN_GRSHZLOne.Checked = true;
                }
                if (p_objVisSocFunVO.m_intpersonalcare_int == 3)
                {
                    m_objView.rdb_SFSHGN_GRSHZLTwo.Checked = true;
                }
                if (p_objVisSocFunVO.m_intpersonalcare_int == 4)
                {
                    m_objView.rdb_SFSHGN_GRSHZLNine.Checked = true;
                }
                if (p_objVisSocFunVO.m_intdwjxqhgx_int == 1)
                {
                    m_objView.rdb_SFSHGN_DWJXQHGXZero.Checked = true;
                }
                if (p_objVisSocFunVO.m_intdwjxqhgx_int == 2)
                {
                    m_objView.rdb_SFSHGN_DWJXQHGXOne.Checked = true;
                }
                if (p_objVisSocFunVO.m_intdwjxqhgx_int == 3)
                {
                    m_objView.rdb_SFSHGN_DWJXQHGXTwo.Checked = true;
                }
                if (p_objVisSocFunVO.m_intdwjxqhgx_int == 4)
                {
                    m_objView.rdb_SFSHGN_DWJXQHGXNine.Checked = true;
                }
                if (p_objVisSocFunVO.m_intresponsibilityplan_int == 1)
                {
                    m_objView.rdb_SFSHGN_ZRXHJHXZero.Checked = true;
                }
                if (p_objVisSocFunVO.m_intresponsibilityplan_int == 2)
                {
                    m_objView.rdb_SFSHGN_ZRXHJHXOne.Checked = true;
                }
                if (p_objVisSocFunVO.m_intresponsibilityplan_int == 3)
                {
                    m_objView.rdb_SFSHGN_ZRXHJHXTwo.Checked = true;
                }
                if (p_objVisSocFunVO.m_intresponsibilityplan_int == 4)
                {
                    m_objView.rdb_SFSHGN_ZRXHJHXNine.Checked = true;
                }
                // m_intsdsstp has no _int suffix, unlike the other codes, but it is compared the
                // same way and is the last field using the Zero/One/Two/Nine mapping.
                if (p_objVisSocFunVO.m_intsdsstp == 1)
                {
                    m_objView.rdb_SFSHGN_SDSSZFZero.Checked = true;
                }
                if (p_objVisSocFunVO.m_intsdsstp == 2)
                {
                    m_objView.rdb_SFSHGN_SDSSZFOne.Checked = true;
                }
                if (p_objVisSocFunVO.m_intsdsstp == 3)
                {
                    m_objView.rdb_SFSHGN_SDSSZFTwo.Checked = true;
                }
                if (p_objVisSocFunVO.m_intsdsstp == 4)
                {
                    m_objView.rdb_SFSHGN_SDSSZFNine.Checked = true;
                }
                // m_intstudycondition_int returns to named suffixes: 1 LH, 2 JC, 3 JiC, 4 BSY.
                if (p_objVisSocFunVO.m_intstudycondition_int == 1)
                {
                    m_objView.rdb_SFSHGN_XXQKLH.Checked = true;
                }
                if (p_objVisSocFunVO.m_intstudycondition_int == 2)
                {
                    m_objView.rdb_SFSHGN_XXQKJC.Checked = true;
                }
                if (p_objVisSocFunVO.m_intstudycondition_int == 3)
                {
                    m_objView.rdb_SFSHGN_XXQKJiC.Checked = true;
                }
                if (p_objVisSocFunVO.m_intstudycondition_int == 4)
                {
                    m_objView.rdb_SFSHGN_XXQKBSY.Checked = true;
                }
                // m_intrecoverymeasure_int codes 1 to 5 select KFZJ, KFSQ, KFGLZ, KFKHW and KFWLS.
                if (p_objVisSocFunVO.m_intrecoverymeasure_int == 1)
                {
                    m_objView.rdb_SFSHGN_KFZJ.Checked = true;
                }
                if (p_objVisSocFunVO.m_intrecoverymeasure_int == 2)
                {
                    m_objView.rdb_SFSHGN_KFSQ.Checked = true;
                }
                if (p_objVisSocFunVO.m_intrecoverymeasure_int == 3)
                {
                    m_objView.rdb_SFSHGN_KFGLZ.Checked = true;
                }
                if (p_objVisSocFunVO.m_intrecoverymeasure_int == 4)
                {
                    m_objView.rdb_SFSHGN_KFKHW.Checked = true;
                }
                if (p_objVisSocFunVO.m_intrecoverymeasure_int == 5)
                {
                    m_objView.rdb_SFSHGN_KFWLS.Checked = true;
                }
                // m_intlockrecord_int codes 1 to 3 select WGS, GS and YJC.
                if (p_objVisSocFunVO.m_intlockrecord_int == 1)
                {
                    m_objView.rdb_SFSHGN_GSJLWGS.Checked = true;
                }
                if (p_objVisSocFunVO.m_intlockrecord_int == 2)
                {
                    m_objView.rdb_SFSHGN_GSJLGS.Checked = true;
                }
                if (p_objVisSocFunVO.m_intlockrecord_int == 3)
                {
                    m_objView.rdb_SFSHGN_GSJLYJC.Checked = true;
                }
                // The doctor name and the check item are copied unconditionally, before the check
                // date and result are examined.
                m_objView.txtLV_SFSHGN_Doctor.Text = p_objVisSocFunVO.m_strdoctorname_vchr;
                m_objView.cbo_SFSHGN_SYSJCXM.Text = p_objVisSocFunVO.m_strcheckitem_vchr;
                // DateTime.MinValue marks an unset check date and is shown as empty text. Without
                // this test it would be formatted as year 0001, month 01, day 01.
                if (p_objVisSocFunVO.m_dtcheckdate_dat == DateTime.MinValue)
                {
                    m_objView.tim_SFSHGN_SYSJCDate.Text = "";
                }
                else
                {
                    m_objView.tim_SFSHGN_SYSJCDate.Text = p_objVisSocFunVO.m_dtcheckdate_dat.ToString("yyyy年MM月dd日");
                }
                // The check result codes run opposite to most pairs here: 2 selects the ZC button
                // and 1 selects YC. Only code 1 fills the abnormal item and clinical handling
                // combos; for 2 or any other value they keep what the clear call set.
                if (p_objVisSocFunVO.m_intcheckresult_int == 2)
                {
                    m_objView.rdb_SFSHGN_SYSJCZC.Checked = true;
                }
                if (p_objVisSocFunVO.m_intcheckresult_int == 1)
                {
                    m_objView.rdb_SFSHGN_SYSJCYC.Checked = true;
                    m_objView.cbo_SFSHGN_SYSJCYCXM.Text = p_objVisSocFunVO.m_strabnormalitem_vchr;
                    m_objView.cbo_SFSHGN_SYSJCLCCL.Text = p_objVisSocFunVO.m_strclinicalmanage_vchr;
                }
                // m_intbqztbh_int codes 1 to 4 select EH, YZWBH, WDWBH and HZ, the same order used
                // for m_intbqbh_int in the visit record.
                if (p_objVisSocFunVO.m_intbqztbh_int == 1)
                {
                    m_objView.rdb_SFSHGN_NDKFPGEH.Checked = true;
                }
                if (p_objVisSocFunVO.m_intbqztbh_int == 2)
                {
                    m_objView.rdb_SFSHGN_NDKFPGYZWBH.Checked = true;
                }
                if (p_objVisSocFunVO.m_intbqztbh_int == 3)
                {
                    m_objView.rdb_SFSHGN_NDKFPGWDWBH.Checked = true;
                }
                if (p_objVisSocFunVO.m_intbqztbh_int == 4)
                {
                    m_objView.rdb_SFSHGN_NDKFPGHZ.Checked = true;
                }
                // m_inttotalityestimate_int codes 1 to 3 select LH, YB and JC.
                if (p_objVisSocFunVO.m_inttotalityestimate_int == 1)
                {
                    m_objView.rdb_SFSHGN_NDKFPGLH.Checked = true;
                }
                if (p_objVisSocFunVO.m_inttotalityestimate_int == 2)
                {
                    m_objView.rdb_SFSHGN_NDKFPGYB.Checked = true;
                }
                if (p_objVisSocFunVO.m_inttotalityestimate_int == 3)
                {
                    m_objView.rdb_SFSHGN_NDKFPGJC.Checked = true;
                }
                // The opinion text, estimating unit and estimating person are copied for every
                // non-null record. m_strestimateperson carries no _vchr suffix but is a plain text
                // copy like the others.
                m_objView.txt_SFSHGN_NDKFPGYJ.Text = p_objVisSocFunVO.m_strjhzlkfyj_vchr;
                m_objView.cbo_SFSHGN_NDKFPGDW.Text = p_objVisSocFunVO.m_strestimateunit_vchr;
                m_objView.txtLV_SFSHGN_NDKFPGR.Text = p_objVisSocFunVO.m_strestimateperson;
                // Same DateTime.MinValue rule as the check date: an unset estimate date shows as
                // empty text instead of year 0001.
                if (p_objVisSocFunVO.m_dtestimatedate_dat == DateTime.MinValue)
                {
                    m_objView.tim_SFSHGN_NDKFPGDate.Text = "";
                }
                else
                {
                    m_objView.tim_SFSHGN_NDKFPGDate.Text = p_objVisSocFunVO.m_dtestimatedate_dat.ToString("yyyy年MM月dd日");
                }
            }
        }
        #endregion 随访社会功能
    }
}
