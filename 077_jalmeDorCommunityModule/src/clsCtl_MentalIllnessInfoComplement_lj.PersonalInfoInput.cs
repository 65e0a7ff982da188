/*
 * Copies one patient supplementary-information form from the controls of m_objView into a new
 * clsMentalIllnessInfoLJ_VO, and leaves it in m_objMentalIllnessInfoLJ_VO for the caller. Text and
 * combo boxes are trimmed and copied as strings. Each radio-button group becomes a small integer
 * code counting from 1 in block order. Two checkbox groups become strings of '1' and '0'
 * characters, one per box in a fixed order. Six required dates are compared with the blank date
 * mask; the first blank one shows a message, sets the value object to null and stops, so callers
 * must test that field for null. The last step stamps the logged-in employee ID.
 */
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystemVO;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    public partial class clsCtl_MentalIllnessInfoComplement_lj : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// View whose controls supply every value; it must be assigned before m_mthGetPerAddInfo
        /// runs, because every step dereferences it and a null view throws NullReferenceException
        /// on the first read.
        /// </summary>
        internal jalmeDor.CommunityModule.ctlMentalIllnessInfoComplement_lj m_objView;
        /// <summary>
        /// Output of m_mthGetPerAddInfo. Each call replaces it with a new object. It is set to null
        /// when a required date is blank, so after a call null means the form was rejected and
        /// non-null means all six dates were present.
        /// </summary>
        internal jalmeDor.CommunitySystemVO.clsMentalIllnessInfoLJ_VO m_objMentalIllnessInfoLJ_VO;

        #region 添加精神病人个人信息补充表1

        /// <summary>
        /// Fills the value object in one top-to-bottom pass over the form and returns nothing; its
        /// only result is the state of m_objMentalIllnessInfoLJ_VO. A rejection part-way through
        /// drops the whole object, not only the blank date, so fields read before the failing check
        /// are lost as well.
        /// </summary>
        public void m_mthGetPerAddInfo()
        {
            // Created before anything is read, so a result from an earlier call never survives.
            // Even a call rejected at the first date check leaves null rather than the previous
            // object.
            m_objMentalIllnessInfoLJ_VO = new jalmeDor.CommunitySystemVO.clsMentalIllnessInfoLJ_VO();
            // Text values are trimmed before storing, so a box holding only spaces gives an empty
            // string. Text boxes and combo boxes return an empty string when empty, so these
            // fields are not null after this point.
            m_objMentalIllnessInfoLJ_VO.m_strInhabitantCode_chr = this.m_objView.txtNumber.Text.Trim();                     //个案编号    
            m_objMentalIllnessInfoLJ_VO.m_strOrderliesName_vchr = this.m_objView.txtOrderliesName.Text.Trim();               //监护人姓名  
            m_objMentalIllnessInfoLJ_VO.m_strOrderliesPhone_vchr = this.m_objView.txtOrderliesPhone.Text.Trim();                //监护人联系电话
            m_objMentalIllnessInfoLJ_VO.m_strOrderliesPC_vchr = this.m_objView.txtOrderliesPC.Text.Trim();                      //监护人联系方式
            // The combo box is read through Text rather than a selected item, so whatever the box
            // shows is stored, whether typed or picked.
            m_objMentalIllnessInfoLJ_VO.m_strOrderliesAddr_vchr = this.m_objView.cboOrderliesAddr.Text.Trim();                  //监护人联系地址
            m_objMentalIllnessInfoLJ_VO.m_strRelation_vchr = this.m_objView.cboRelation.Text.Trim();                            //监护人个人患者关系 
            // When nothing has been entered, the date control's Text equals this blank mask:
            // spaces where the year, month and day digits go. Only that exact text counts as
            // missing. Any other text goes on to Convert.ToDateTime, which throws FormatException
            // if it cannot parse it.
            if (this.m_objView.dtpFristDate.Text == "    年  月  日")
            {
                MessageBox.Show("请选择初发病日期！", "精神病患者个人信息补充", MessageBoxButtons.OK);
                // Nulling the object, rather than leaving it partly filled, is how the caller
                // learns the form was rejected. The return skips every later field and every later
                // date check, so one attempt reports only the first blank date in form order.
                this.m_objMentalIllnessInfoLJ_VO = null;
                return;
            }
            // Convert.ToDateTime(string) parses with the current culture, so the control's text
            // must be in a form that culture accepts.
            m_objMentalIllnessInfoLJ_VO.m_dtmFristFBdate_dat = Convert.ToDateTime(this.m_objView.dtpFristDate.Text); //初发病年月 
            // Each radio group is a run of independent if blocks. The checked button's code is
            // assigned, and when no button in the group is checked the field is not assigned here
            // at all. If more than one were checked, the later block would win. Example: rdbYJ
            // checked gives m_intjwqbxs_int = 2.
            if (this.m_objView.rdbJi.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intjwqbxs_int = 1;
            }
            if (this.m_objView.rdbYJ.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intjwqbxs_int = 2;
            }
            if (this.m_objView.rdbMX.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intjwqbxs_int = 3;
            }
            // Two-button group with codes 1 and 2, following the same pattern.
            if (this.m_objView.rdbXYYN.Checked)                                                                       //类型
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intlxbc_int = 1;
            }
            if (this.m_objView.rdbDYYN.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intlxbc_int = 2;
            }
            // Four-level group: rdbJJ_H gives 1, rdbJJ_YB 2, rdbJJ_JC 3 and rdbJJ_PK 4, in the
            // order of the blocks.
            if (this.m_objView.rdbJJ_H.Checked)                                                                       //经济情况
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intEconomicPosition_int = 1;
            }
            if (this.m_objView.rdbJJ_YB.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intEconomicPosition_int = 2;
            }
            if (this.m_objView.rdbJJ_JC.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intEconomicPosition_int = 3;
            }
            if (this.m_objView.rdbJJ_PK.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intEconomicPosition_int = 4;
            }
            // Builds a flag string with one character per checkbox, '1' for checked and '0' for
            // unchecked, in the fixed order of the blocks below. There are 34 boxes, so the string
            // is always 34 characters long and each box is identified only by its position.
            // Adding, removing or reordering a block shifts every later position for anything that
            // reads the string. Example: only chkYWZZ_SZBQ and chkYWZZ_CC checked gives "11"
            // followed by 32 zeros.
            StringBuilder LserBuild = new StringBuilder();
            if (this.m_objView.chkYWZZ_SZBQ.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            // Second character. When this box is checked, the text of its combo box is also
            // stored. When it is unchecked, the text field is not assigned, so leftover text in
            // the combo box is ignored.
            if (this.m_objView.chkYWZZ_CC.Checked)
            {
                LserBuild.Append("1");
                m_objMentalIllnessInfoLJ_VO.m_strjwzyzzcc_vchr = this.m_objView.cboYWZZ_CC.Text.Trim();
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_SYSF.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_KTBM.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_FYCD.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_ZLDX.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_DZ.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_JW.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_XK.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_CD.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_ZYZY.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_WGZX.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_YWLC.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_HLCY.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_QXBWD.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_BMBC.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_GDBQ.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_XWTS.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_SHLS.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_YC.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_SY.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_XFHD.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_SCYY.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_JZ.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_KB.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_XYYC.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_SMZA.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_YSWL.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_BNYXGZXX.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chkYWZZ_SHBNZL.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chk_YWZZ_RJGXJZ.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chk_YWZZ_BCRZJYB.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            if (this.m_objView.chk_YWZZ_JJKB.Checked)
            {
                LserBuild.Append("1");
            }
            else
            {
                LserBuild.Append("0");
            }
            // Last character, position 34. As with chkYWZZ_CC, the free text is stored only while
            // the box is checked.
            if (this.m_objView.chk_YWZZ_QT.Checked)
            {
                LserBuild.Append("1");
                m_objMentalIllnessInfoLJ_VO.m_strjwzyjszzqt_vchr = this.m_objView.cbo_YWZZ_QT.Text.Trim();                 //其他
            }
            else
            {
                LserBuild.Append("0");
            }
            // Assigned once, after all 34 boxes have been read. A form with every box unchecked
            // still stores 34 zeros, never an empty string.
            m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr = LserBuild.ToString();
            // Answer 1 stores only the code. Answer 2, below, also copies six detail combo boxes.
            if (this.m_objView.rdb_FBYX_NO.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intfbdshjtyx_int = 1;
            }
            // The six detail texts are read only under this answer. With the other answer, or with
            // no answer chosen, they stay unassigned, whatever the combo boxes contain.
            if (this.m_objView.rdb_FBYX_YES.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intfbdshjtyx_int = 2;
                m_objMentalIllnessInfoLJ_VO.m_strblcs_vchr = this.m_objView.cbo_FBYX_BL.Text.Trim();
                m_objMentalIllnessInfoLJ_VO.m_strzscs_vchr = this.m_objView.cbo_FBYX_ZShi.Text.Trim();
                m_objMentalIllnessInfoLJ_VO.m_strzhcs_vchr = this.m_objView.cbo_FBYX_ZHuo.Text.Trim();
                m_objMentalIllnessInfoLJ_VO.m_strzshacs_vchr = this.m_objView.cbo_FBYX_ZSha.Text.Trim();
                m_objMentalIllnessInfoLJ_VO.m_strzshangcs_vchr = this.m_objView.cbo_FBYX_ZShang.Text.Trim();
                m_objMentalIllnessInfoLJ_VO.m_strqtyx_vchr = this.m_objView.cbo_FBYX_QT.Text.Trim();
            }

            // Run of seven two-button groups. Each stores 1 for its _N button and 2 for its _Y
            // button, and none copies extra text. A group with neither button checked leaves its
            // field unassigned.
            if (this.m_objView.rdb_GJCDS_N.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intgjcdxws_int = 1;
            }
            if (this.m_objView.rdb_GJCDS_Y.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intgjcdxws_int = 2;
            }
            if (this.m_objView.rdb_FZS_N.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intyfzs_int = 1;
            }
            if (this.m_objView.rdb_FZS_Y.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intyfzs_int = 2;
            }
            if (this.m_objView.rdb_YZZSZSS_N.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intyzzszsxws_int = 1;
            }
            if (this.m_objView.rdb_YZZSZSS_Y.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intyzzszsxws_int = 2;
            }
            if (this.m_objView.rdb_YWJJS_N.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intywjjlys_int = 1;
            }
            if (this.m_objView.rdb_YWJJS_Y.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intywjjlys_int = 2;
            }
            if (this.m_objView.rdb_CDDXG_N.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intcddxgtz_int = 1;
            }
            if (this.m_objView.rdb_CDDXG_Y.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intcddxgtz_int = 2;
            }
            if (this.m_objView.rdb_FSHCDXRG_N.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intfshxcdxrgtz_int = 1;
            }
            if (this.m_objView.rdb_FSHCDXRG_Y.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intfshxcdxrgtz_int = 2;
            }
            if (this.m_objView.rdb_BLJTHJ_N.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intznbljthj_int = 1;
            }
            if (this.m_objView.rdb_BLJTHJ_Y.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intznbljthj_int = 2;
            }
            // rdb_JZS_Negative gives 1 and rdb_JZS_Positive gives 2. The two texts under Positive
            // are copied only for that answer.
            if (this.m_objView.rdb_JZS_Negative.Checked)                                                              //家族史
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intjzs_int = 1;
            }
            if (this.m_objView.rdb_JZS_Positive.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intjzs_int = 2;
                m_objMentalIllnessInfoLJ_VO.m_strjbmc_vchr = this.m_objView.cbo_JZS_JBMC.Text.Trim();                   //疾病名称
                m_objMentalIllnessInfoLJ_VO.m_stryhzgx_vchr = this.m_objView.cbo_JZS_YHZGX.Text.Trim();                 //与患者关系
            }
            // m_intywzlqkbz_int records the answer of this two-button group. The nested four-way
            // group and the two texts below are read only under the _Y answer.
            if (this.m_objView.rdb_YWZL_N.Checked)                                                                                     //药物治疗情况
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intywzlqkbz_int = 1;
            }
            if (this.m_objView.rdb_YWZL_Y.Checked)                                                                                      //药物治疗情况
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intywzlqkbz_int = 2;
                // Nested group with codes 1 to 4 in block order, read only inside the _Y branch.
                // Under _N, m_intywzlqk_int is left unassigned even if one of these buttons is
                // still checked on the form.
                if (this.m_objView.rdb_YWZL_ZY.Checked)
                {
                    this.m_objMentalIllnessInfoLJ_VO.m_intywzlqk_int = 1;
                }
                if (this.m_objView.rdb_YWZL_JTBC.Checked)
                {
                    this.m_objMentalIllnessInfoLJ_VO.m_intywzlqk_int = 2;
                }
                if (this.m_objView.rdb_YWZL_MZ.Checked)
                {
                    this.m_objMentalIllnessInfoLJ_VO.m_intywzlqk_int = 3;
                }
                if (this.m_objView.rdb_YWZL_SQ.Checked)
                {
                    this.m_objMentalIllnessInfoLJ_VO.m_intywzlqk_int = 4;
                }
                // Both texts are copied only under the _Y answer of the outer group, together with
                // the nested code.
                m_objMentalIllnessInfoLJ_VO.m_strygywmc_vchr = this.m_objView.cbo_YWZL_YWMC.Text.Trim();                     //用过药物名称
                m_objMentalIllnessInfoLJ_VO.m_strjwzlxg_vchr = this.m_objView.cbo_YWZL_ZLXG.Text.Trim();                     //治疗效果          
            }
            // Same two-button pattern: 1 for _N and 2 for _Y. The two detail texts are copied only
            // for _Y.
            if (this.m_objView.rdb_QTJB_N.Checked)                                                                         //躯体疾病
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intqtjb_int = 1;
            }
            if (this.m_objView.rdb_QTJB_Y.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intqtjb_int = 2;
                m_objMentalIllnessInfoLJ_VO.m_strch_vchr = this.m_objView.cbo_QTJB_CH.Text.Trim();
                m_objMentalIllnessInfoLJ_VO.m_strxh_vchr = this.m_objView.cbo_QTJB_XH.Text.Trim();
            }
            // Second required date, checked in the middle of the pass. A blank here discards every
            // field already read above, just as the first check does.
            if (this.m_objView.timCZDate.Text == "    年  月  日")
            {
                MessageBox.Show("请选择初诊日期！", "精神病患者个人信息补充", MessageBoxButtons.OK);
                this.m_objMentalIllnessInfoLJ_VO = null;
                return;
            }
            m_objMentalIllnessInfoLJ_VO.m_dtmfdiagnosedate_dat = Convert.ToDateTime(this.m_objView.timCZDate.Text);   //初次诊断日期
            // Third required date. The date checks run in form order, so each attempt reports only
            // the first blank one.
            if (this.m_objView.timQZDate.Text == "    年  月  日")
            {
                MessageBox.Show("请选择确诊日期！", "精神病患者个人信息补充", MessageBoxButtons.OK);
                this.m_objMentalIllnessInfoLJ_VO = null;
                return;
            }
            m_objMentalIllnessInfoLJ_VO.m_dtmdiagnosedate_dat = Convert.ToDateTime(this.m_objView.timQZDate.Text);       //确诊日期
            // These three texts are copied whatever the answers above. The value from cboZYCS is
            // stored as a string and is not parsed.
            m_objMentalIllnessInfoLJ_VO.m_strjwdiagnosehjalriria_vchr = this.m_objView.cboCZHjalriria.Text.Trim();       //确诊医院
            m_objMentalIllnessInfoLJ_VO.m_strjwqzyyblh_vchr = this.m_objView.cboCZHjalririaBLH.Text.Trim();             //确诊医院病历号
            m_objMentalIllnessInfoLJ_VO.m_strjwzycs_vchr = this.m_objView.cboZYCS.Text.Trim();                           //住院次数
            // Fourth required date.
            if (this.m_objView.timMCCYDate.Text == "    年  月  日")
            {
                MessageBox.Show("请选择末次出院日期！", "精神病患者个人信息补充", MessageBoxButtons.OK);
                this.m_objMentalIllnessInfoLJ_VO = null;
                return;
            }
            m_objMentalIllnessInfoLJ_VO.m_dtmmccyrq_dat = Convert.ToDateTime(this.m_objView.timMCCYDate.Text);           //末次出院日期
            // Second flag string, built the same way as the first: 12 characters in the order of
            // the blocks below. Example: only chk_ZDFL_JSFLZ and chk_ZDFL_QT checked gives
            // "100000000001".
            StringBuilder ZDFLBuilder = new StringBuilder();                                                             //诊断分类
            if (this.m_objView.chk_ZDFL_JSFLZ.Checked)
            {
                ZDFLBuilder.Append("1");
            }
            else
            {
                ZDFLBuilder.Append("0");
            }
            if (this.m_objView.chk_ZDFL_PZXJSB.Checked)
            {
                ZDFLBuilder.Append("1");
            }
            else
            {
                ZDFLBuilder.Append("0");
            }
            if (this.m_objView.chk_ZDFL_QGXJSZA.Checked)
            {
                ZDFLBuilder.Append("1");
            }
            else
            {
                ZDFLBuilder.Append("0");
            }
            if (this.m_objView.chk_ZDFL_NQZXJSZA.Checked)
            {
                ZDFLBuilder.Append("1");
            }
            else
            {
                ZDFLBuilder.Append("0");
            }
            if (this.m_objView.chk_ZDFL_JSHXWZSZJSZA.Checked)
            {
                ZDFLBuilder.Append("1");
            }
            else
            {
                ZDFLBuilder.Append("0");
            }
            if (this.m_objView.chk_ZDFL_QTJBSZJSZA.Checked)
            {
                ZDFLBuilder.Append("1");
            }
            else
            {
                ZDFLBuilder.Append("0");
            }
            if (this.m_objView.chk_ZDFL_SJZ.Checked)
            {
                ZDFLBuilder.Append("1");
            }
            else
            {
                ZDFLBuilder.Append("0");
            }
            if (this.m_objView.chk_ZDFL_YXLYSXGDJSZA.Checked)
            {
                ZDFLBuilder.Append("1");
            }
            else
            {
                ZDFLBuilder.Append("0");
            }
            if (this.m_objView.chk_ZDFL_RGZA.Checked)
            {
                ZDFLBuilder.Append("1");
            }
            else
            {
                ZDFLBuilder.Append("0");
            }
            if (this.m_objView.chk_ZDFL_JSFYCZ.Checked)
            {
                ZDFLBuilder.Append("1");
            }
            else
            {
                ZDFLBuilder.Append("0");
            }
            if (this.m_objView.chk_ZDFL_ChildrenJSZA.Checked)
            {
                ZDFLBuilder.Append("1");
            }
            else
            {
                ZDFLBuilder.Append("0");
            }
            // Twelfth and last character. Its free text is stored only while the box is checked.
            if (this.m_objView.chk_ZDFL_QT.Checked)
            {
                ZDFLBuilder.Append("1");
                m_objMentalIllnessInfoLJ_VO.m_strzdflqt_vchr = this.m_objView.cbo_ZDFL_QT.Text.Trim();                   //其他
            }
            else
            {
                ZDFLBuilder.Append("0");
            }
            // Stored even when no box is checked, as twelve zeros.
            m_objMentalIllnessInfoLJ_VO.m_strzdfl_vchr = ZDFLBuilder.ToString();                                           //诊断分类             
            // Both texts are copied unconditionally. They are not compared with each other or with
            // the flag string above.
            m_objMentalIllnessInfoLJ_VO.m_strjwqdzd_vchr = this.m_objView.cbo_QDZD.Text.Trim();                            //确诊诊断
            m_objMentalIllnessInfoLJ_VO.m_strjwdiagnosecode_vchr = this.m_objView.cbo_ZDBM.Text.Trim();                    //诊断编码
            // rdb_ZDBZ_ICD gives 1 and rdb_ZDBZ_CCMD gives 2. Nothing is assigned if neither is
            // chosen.
            if (this.m_objView.rdb_ZDBZ_ICD.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intsyzdbz_int = 1;                                                       //使用诊断标准 
            }
            if (this.m_objView.rdb_ZDBZ_CCMD.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intsyzdbz_int = 2;
            }
            // First of three two-button groups whose _Y answer also copies one note from the
            // matching combo box. Under _N the note is not assigned.
            if (this.m_objView.rdb_SFJD_N.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intjwsfjd_int = 1;
            }
            if (this.m_objView.rdb_SFJD_Y.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intjwsfjd_int = 2;
                m_objMentalIllnessInfoLJ_VO.m_strjwsfjdjl_vchr = this.m_objView.cbo_SFJD_JL.Text.Trim();
            }
            if (this.m_objView.rdb_LDNL_N.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intjwldnl_int = 1;
            }
            if (this.m_objView.rdb_LDNL_Y.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intjwldnl_int = 2;
                m_objMentalIllnessInfoLJ_VO.m_strjwldnljl_vchr = this.m_objView.cbo_LDNL_JL.Text.Trim();
            }
            if (this.m_objView.rdb_SCJD_N.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intjwscjd_int = 1;
            }
            if (this.m_objView.rdb_SCJD_Y.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intjwscjd_int = 2;
                m_objMentalIllnessInfoLJ_VO.m_strjwscjdjl_vchr = this.m_objView.cbo_SCJD_JL.Text.Trim();
            }
            // Three-level group with codes 1 to 3 in block order.
            if (this.m_objView.rdb_GSQK_WGS.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intgsqk_int = 1;
            }
            if (this.m_objView.rdb_GSQK_GS.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intgsqk_int = 2;
            }
            if (this.m_objView.rdb_GSQK_GSYJC.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intgsqk_int = 3;
            }
            // Fifth required date.
            if (this.m_objView.tim_DJDate.Text == "    年  月  日")
            {
                MessageBox.Show("请选择登记日期！", "精神病患者个人信息补充", MessageBoxButtons.OK);
                this.m_objMentalIllnessInfoLJ_VO = null;
                return;
            }
            m_objMentalIllnessInfoLJ_VO.m_dtmbcregisterdate_dat = Convert.ToDateTime(this.m_objView.tim_DJDate.Text);   //登记日期
            // Four-level group with codes 1 to 4 in block order.
            if (this.m_objView.rdb_BQ_JXFZQ.Checked)                                                                    //本次登记病情      
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjbq_int = 1;
            }
            if (this.m_objView.rdb_BQ_WDQ.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjbq_int = 2;
            }
            if (this.m_objView.rdb_BQ_BDQ.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjbq_int = 3;
            }
            if (this.m_objView.rdb_BQ_MXCLQ.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjbq_int = 4;
            }
            // Six buttons map to codes 1 to 6, so the stored code is one more than the number in
            // the button name. Example: rdb_ViolenceThree gives 4 and rdb_ViolenceZero gives 1.
            if (this.m_objView.rdb_ViolenceZero.Checked)                                                               //伤人毁物等暴力行为
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjblxw_int = 1;
            }
            if (this.m_objView.rdb_ViolenceOne.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjblxw_int = 2;
            }
            if (this.m_objView.rdb_ViolenceTwo.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjblxw_int = 3;
            }
            if (this.m_objView.rdb_ViolenceThree.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjblxw_int = 4;
            }
            if (this.m_objView.rdb_ViolenceFour.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjblxw_int = 5;
            }
            if (this.m_objView.rdb_ViolenceFive.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjblxw_int = 6;
            }

            // The hjalriria and record number are read unconditionally, unlike the yes-gated texts
            // above.
            m_objMentalIllnessInfoLJ_VO.m_strbcdjdiagnosehjalriria_vchr = this.m_objView.cbo_JZHjalriria.Text.Trim();    //就诊医院
            m_objMentalIllnessInfoLJ_VO.m_strbcdjjzyyblh_vchr = this.m_objView.cbo_JZYYBLH.Text.Trim();                //就诊医院病历号
            // Three-level group with codes 1 to 3.
            if (this.m_objView.rdb_JZDD_MZ.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjjzdd_int = 1;
            }
            if (this.m_objView.rdb_JZDD_ZY.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjjzdd_int = 2;
            }
            if (this.m_objView.rdb_JZDD_SQ.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjjzdd_int = 3;
            }
            // Three-level group with codes 1 to 3. It is read independently of the neighbouring
            // groups, so no combination of answers is rejected.
            if (this.m_objView.rdb_FYQK_LX.Checked)                                                                     //本次就诊及其服药情况    
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjfyqk_int = 1;
            }
            if (this.m_objView.rdb_FYQK_JD.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjfyqk_int = 2;
            }
            if (this.m_objView.rdb_FYQK_WF.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjfyqk_int = 3;
            }
            // Six-level group with codes 1 to 6 in block order. Example: rdb_FYFS_DTJ gives 6.
            if (this.m_objView.rdb_FYFS_ZXFY.Checked)                                                                   //服药方式     
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjfyfs_int = 1;
            }
            if (this.m_objView.rdb_FYFS_TRGY.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjfyfs_int = 2;
            }
            if (this.m_objView.rdb_FYFS_QZGY.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjfyfs_int = 3;
            }
            if (this.m_objView.rdb_FYFS_AZTF.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjfyfs_int = 4;
            }
            if (this.m_objView.rdb_FYFS_ZSGY.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjfyfs_int = 5;
            }
            if (this.m_objView.rdb_FYFS_DTJ.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjfyfs_int = 6;
            }
            // Three-level group with codes 1 to 3.
            if (this.m_objView.rdb_YCX_H.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjycx_int = 1;
            }
            if (this.m_objView.rdb_YCX_Z.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjycx_int = 2;
            }
            if (this.m_objView.rdb_YCX_C.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjycx_int = 3;
            }
            // _N gives 1 and _Y gives 2. The text from cbo_BLFY is kept only for _Y.
            if (this.m_objView.rdb_BLFY_N.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjblfy_int = 1;
            }
            if (this.m_objView.rdb_BLFY_Y.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjblfy_int = 2;
                m_objMentalIllnessInfoLJ_VO.m_strbcdjblfyy_vchr = this.m_objView.cbo_BLFY.Text.Trim();
            }
            // Five-level group with codes 1 to 5. Its last button, rdb_WZYY_QT, stores only the
            // code 5 and copies no text, unlike the QT boxes of the two checkbox groups.
            if (this.m_objView.rdb_WZYY_JJBYX.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjwzyy_int = 1;                                                //未治疗原因 
            }
            if (this.m_objView.rdb_WZYY_JDBYH.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjwzyy_int = 2;
            }
            if (this.m_objView.rdb_WZYY_DZLWXX.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjwzyy_int = 3;
            }
            if (this.m_objView.rdb_WZYY_YWBLFY.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjwzyy_int = 4;
            }
            if (this.m_objView.rdb_WZYY_QT.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjwzyy_int = 5;
            }
            // Six-level group with codes 1 to 6. Example: rdb_BCZLXG_QT gives 6.
            if (this.m_objView.rdb_BCZLXG_QY.Checked)                                                                        //本次治疗效果    
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjzlxg_int = 1;
            }
            if (this.m_objView.rdb_BCZLXG_HZ.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjzlxg_int = 2;
            }
            if (this.m_objView.rdb_BCZLXG_WBH.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjzlxg_int = 3;
            }
            if (this.m_objView.rdb_BCZLXG_JZ.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjzlxg_int = 4;
            }
            if (this.m_objView.rdb_BCZLXG_SW.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjzlxg_int = 5;
            }
            if (this.m_objView.rdb_BCZLXG_QT.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intbcdjzlxg_int = 6;
            }
            // Run of five two-button groups: 1 for _N and 2 for _Y, none with detail text.
            if (this.m_objView.rdb_YBHHJD_N.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intybhyghjd_int = 1;
            }
            if (this.m_objView.rdb_YBHHJD_Y.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intybhyghjd_int = 2;
            }
            if (this.m_objView.rdb_YGJWXYYXW_N.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intygjwxyyxw_int = 1;
            }
            if (this.m_objView.rdb_YGJWXYYXW_Y.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intygjwxyyxw_int = 2;
            }
            if (this.m_objView.rdb_SHXLCJ_N.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intymxshxlcj_int = 1;
            }
            if (this.m_objView.rdb_SHXLCJ_Y.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intymxshxlcj_int = 2;
            }
            if (this.m_objView.rdb_YWJJLY_N.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intywjjly_int = 1;
            }
            if (this.m_objView.rdb_YWJJLY_Y.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intywjjly_int = 2;
            }
            if (this.m_objView.rdb_QFSHZCXT_N.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intqfshzcxt_int = 1;
            }
            if (this.m_objView.rdb_QFSHZCXT_Y.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intqfshzcxt_int = 2;
            }
            // Two-button group whose _Y answer also stores the text from cbo_MQGJXW. Under _N that
            // text is not assigned.
            if (this.m_objView.rdb_MQGJXW_QTN.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intmqgjxwxgqt_int = 1;
            }
            if (this.m_objView.rdb_MQGJXW_QTY.Checked)
            {
                this.m_objMentalIllnessInfoLJ_VO.m_intmqgjxwxgqt_int = 2;
                m_objMentalIllnessInfoLJ_VO.m_strmqgjxwxgqt_vchr = this.m_objView.cbo_MQGJXW.Text.Trim();
            }
            // Copied unconditionally. An empty box gives an empty string.
            m_objMentalIllnessInfoLJ_VO.m_strmqbqbhzlqk_vchr = this.m_objView.txt_MQBQBH.Text.Trim();                   //目前病情变化治疗情况
            // Sixth and last required date. It is checked after almost every other field has been
            // read, so a blank here discards the most work.
            if (this.m_objView.tim_CreatDate.Text == "    年  月  日")   //创建日期
            {
                MessageBox.Show("请选择创建日期！", "精神病患者个人信息补充", MessageBoxButtons.OK);
                this.m_objMentalIllnessInfoLJ_VO = null;
                return;
            }
            m_objMentalIllnessInfoLJ_VO.m_dtmcreatedate_dat = Convert.ToDateTime(this.m_objView.tim_CreatDate.Text);   //创建日期
            // Value is used when it is set. When Value is null, the control's Text is stored
            // instead, so typed text is still saved when no Value has been set.
            if (this.m_objView.txtList_Creator.Value == null)                                                          //创建人
            {
                this.m_objMentalIllnessInfoLJ_VO.m_strcreater_vchr = this.m_objView.txtList_Creator.Text.Trim();
            }
            else
            {
                this.m_objMentalIllnessInfoLJ_VO.m_strcreater_vchr = this.m_objView.txtList_Creator.Value.Trim();
            }
            // Taken from global login info rather than from the form, so it records whoever is
            // logged in when the method runs. It is reached only when all six dates were present,
            // and a null global login info object throws NullReferenceException here.
            m_objMentalIllnessInfoLJ_VO.m_stroperatorid_chr = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;   //修改人ID            
        }
        #endregion
    }
}
