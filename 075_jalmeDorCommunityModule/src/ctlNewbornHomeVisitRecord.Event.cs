/*
 * Event handlers and setup routines for the newborn home visit record control. On load, the
 * control sets the tool strip renderer, has m_objController load its dictionaries and configures
 * the pick-list columns. It then selects the first check age and reads system setting 1711/0017
 * into m_lngVersionSet, which decides which fields are shown, enabled and placed in the Enter-key
 * jump order. The GetListDataSource methods feed pick-list text boxes from tables held by
 * m_objController and return null while those tables are unset. A double-click lookup of an
 * inhabitant and a check-age change both end by recalculating the follow-up date.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

using jalmeDor;

namespace jalmeDor.CommunityModule
{
    public partial class ctlNewbornHomeVisitRecord : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        #region ICare开发过程中自动生成的程序代码专区
        /// <summary>
        /// Double-clicking the inhabitant ID box asks the controller to fetch base information for
        /// the resident, then recalculates the follow-up date from it.
        /// </summary>
        private void m_txtInhabitantID_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The controller fills m_objInhabitantBase as a side effect; the null test below is
            // how this handler learns whether the lookup found anyone.
            this.m_objController.m_mthGetBaseInfo();
            // With no resident loaded there is nothing to base a follow-up date on, so the handler
            // stops and leaves the form as it is.
            if (this.m_objController.m_objInhabitantBase == null)
                return;

            this.m_mthCalculateFollowUpDate();
        }

        /// <summary>
        /// 设置文本listview的属性
        /// <Date>2015年5月3日</Date>
        /// </summary>
        private void m_mthInitTextListview()
        {
            // Each clsColumns_VO pairs a column header with a field of the bound table
            // (dictname_vchr here), an alignment and a width; the single 242-wide column shows
            // only the dictionary name.
            this.m_txtFatherWork.m_mthInitListView(new Ehr.Control.clsColumns_VO[] { new Ehr.Control.clsColumns_VO("职业", "dictname_vchr", HorizontalAlignment.Left, 242) });
            this.m_txtMotherWork.m_mthInitListView(new Ehr.Control.clsColumns_VO[] { new Ehr.Control.clsColumns_VO("职业", "dictname_vchr", HorizontalAlignment.Left, 242) });

            // The work-unit boxes use the same single dictname_vchr column as the occupation
            // boxes, so any table fed to them must carry that field.
            this.m_txtFatherWorkUnit.m_mthInitListView(new Ehr.Control.clsColumns_VO[] { new Ehr.Control.clsColumns_VO("工作单位", "dictname_vchr", HorizontalAlignment.Left, 242) });
            this.m_txtMotherWorkUnit.m_mthInitListView(new Ehr.Control.clsColumns_VO[] { new Ehr.Control.clsColumns_VO("工作单位", "dictname_vchr", HorizontalAlignment.Left, 242) });

            // The doctor-sign list shows two columns, empno_chr at width 100 and lastname_vchr at
            // width 120, so m_dtbEmployeeTable must supply both fields.
            this.m_txtDoctorSign.m_mthInitListView(new Ehr.Control.clsColumns_VO[] {
                    new Ehr.Control.clsColumns_VO("工号","empno_chr",HorizontalAlignment.Left,100),
                    new Ehr.Control.clsColumns_VO("医生姓名","lastname_vchr",HorizontalAlignment.Left,120)
            });
            // The other staff pickers reuse the same two employee columns, so all four can share
            // the employee table returned by the GetListDataSource methods.
            this.m_lsvRecodDoc.m_mthInitListView(new Ehr.Control.clsColumns_VO[] { 
                    new Ehr.Control.clsColumns_VO("工号","empno_chr",HorizontalAlignment.Left,100),
                    new Ehr.Control.clsColumns_VO("医生姓名","lastname_vchr",HorizontalAlignment.Left,120)
            });

            this.m_txtListEntryPersonXSE.m_mthInitListView(new Ehr.Control.clsColumns_VO[] { 
                    new Ehr.Control.clsColumns_VO("工号","empno_chr",HorizontalAlignment.Left,100),
                    new Ehr.Control.clsColumns_VO("医生姓名","lastname_vchr",HorizontalAlignment.Left,120)
            });
            this.m_txtListEntryPersonET.m_mthInitListView(new Ehr.Control.clsColumns_VO[] { 
                    new Ehr.Control.clsColumns_VO("工号","empno_chr",HorizontalAlignment.Left,100),
                    new Ehr.Control.clsColumns_VO("医生姓名","lastname_vchr",HorizontalAlignment.Left,120)
            });
        }
        /// <summary>
        /// 窗体的初始化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlNewbornHomeVisitRecord_Load(object sender, EventArgs e)
        {
            // ToolStripManager.Renderer is static, so this renderer applies to every tool strip in
            // the process that uses manager render mode, not only this control's strips.
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new jalmeDor.CommunitySystem.clsToolStripColorControl());

            // Dictionary and employee tables are loaded first, because the GetListDataSource
            // methods return null until the controller has filled them.
            this.m_objController.m_mthGetDict();

            this.m_mthInitTextListview();

            // Setting the index raises m_cboCheckAge_SelectedIndexChanged when the index was not
            // already 0, which clears the check data, builds the view and computes the first
            // follow-up date.
            this.m_cboCheckAge.SelectedIndex = 0;

            // The setting value arrives through the out parameter straight into m_lngVersionSet,
            // so the field is set before m_mthVersionSet and the test below read it.
            this.m_objController.m_lngGetSystemFunctionSettingOutStatus("1711", "0017", out this.m_lngVersionSet);
            this.m_mthVersionSet(this.m_lngVersionSet);
            // Only version 1 loads the undetected due records; versions 3 and any other value skip
            // this step.
            if (this.m_lngVersionSet == 1)
            {
                this.m_mthGetUndetectedDueRecord();
            }
            // When m_lngPrintPramNS is 1, two guidance check boxes get new captions and two more
            // check boxes, a label and a panel that stay hidden otherwise are shown.
            if (m_lngPrintPramNS == 1)
            {
                m_chkZD_WYZD.Text = "科学喂养";
                m_chkZD_YWSH.Text = "生长发育";
                m_chkZD_YFYW.Visible = true;
                m_chkZD_KQBJ.Visible = true;
                label2.Visible = true;
                panel35.Visible = true;
            }

        }

        /// <summary>
        /// Version 1 keeps the heart-rate box and drops m_txt_ML; every other value hides m_txt_XL
        /// instead. Each branch hands its own ordered control list to the jump helper. The branch
        /// for 3 and the fallback branch apply the same list and the same disabling and hiding.
        /// </summary>
        private void m_mthVersionSet(long p_lngPara)
        {
            if (p_lngPara == 1)
            {
                // The heart-rate box takes over the hidden box's position below, and lblML is
                // relabelled to match, so version 1 shows one field in that slot instead of a gap.
                m_txt_ML.Visible = false;
                lblML.Text = "心  率 ";
                m_txt_XL.Location = new Point(m_txt_ML.Location.X, m_txt_ML.Location.Y);
                // The array order is the order passed to m_mthJumpControl with Keys.Enter, so a
                // control added to the form must be inserted at its place here. Unlike the other
                // branches, this list includes the free-text boxes beside the "other" and
                // "abnormal" options and m_txt_XL, but leaves out the parents' birth date pickers
                // and m_txt_ML.
                Control[] objControl = new Control[]{
                    m_txtInhabitantID,
                    m_txtChieldName,
                    m_txtSex,
                    m_txtIdCardNo, 
                    m_txtBirthDay, 
                    m_txtHomeAddress,
                     m_txtFatherName,
                     m_txtFatherWork,
                     m_txtFatherWorkUnit,
                     m_txtFatherPhone,
                    m_txtMotherName,
                    m_txtMotherWork,
                    m_txtMotherWorkUnit,
                    m_txtMotherPhone,
                    m_txtBornWeeks,
                    this.m_rdb_MotherIll_TNB,
                    this.m_rdb_MotherIll_RCQGXY,
                    this.m_rdb_MotherIll_QT,
                     this.m_txt_MotherIll_QT,
                    this.m_txtName,
                    this.m_rdb_CSQK_SC,
                    this.m_rdb_CSQK_TX,
                    this.m_rdb_CSQK_CQ, 
                    this.m_rdb_CSQK_PG,
                    this.m_rdb_CSQK_SDT,
                    this.m_rdb_CSQK_TW,
                    this.m_rdb_CSQK_QT,
                    this.m_txt_CSQK_QT,
                    this.m_rdbXSEZX_W,
                    this.m_rdbXSEZX_Y,
                    this.m_rdbXSEZX_Y_Q,
                    this.m_rdbXSEZX_Y_Z, 
                    this.m_rdbXSEZX_Y_ZH,
                    this.m_rdb_SFJX_W, 
                    this.m_rdb_SFJX_Y,
                    this.m_txt_SFJX_Y,
                    this.m_rdb_XSETL_TG,
                    this.m_rdb_XSETL_WTG,
                    this.m_rdb_XSETL_WSC,
                    this.m_rdbJBSC_Y,
                    this.m_txtJBSC_JG,
                    this.m_rdbJBSC_N,
                    this.m_rdbSWMSC_Y,
                    this.m_txtSWMSC_JG, 
                    this.m_rdbSWMSC_N,
                    m_txtXSECSTC, 
                    this.m_txt_CSSC,
                    this.m_rdb_WYFS_CMR,
                    this.m_rdb_WYFS_HH,
                    this.m_rdb_WYFS_RG, 
                    this.m_txtNowWeight, 
                    this.m_txt_TW,
                    this.m_txt_HXPL,
                    this.m_txt_XL,
                    this.m_rdb_MS_HR, 
                    this.m_rdb_MS_HRAN, 
                    this.m_rdb_MS_QT,
                    this.m_txt_MS_QT,
                    this.m_txt_QX1,
                    this.m_txt_QX2, 
                    this.m_rdb_QX_ZC, 
                    this.m_rdb_QX_PL,
                    this.m_rdb_QX_AX,
                    this.m_rdb_QX_QT,
                    this.m_txt_QX_QT,
                    this.m_rdb_Y_WJYC,
                    this.m_rdb_Y_YC, 
                    this.m_txt_Y_YC,
                    this.m_rdb_SZHDD_WJYC,
                    this.m_rdb_SZHDD_YC, 
                    this.m_rdb_E_WJYC,
                    this.m_rdb_E_YC,
                    this.m_txt_E_YC, 
                    this.m_rdb_JBBK_WJYC, 
                    this.m_rdb_JBBK_YC,
                    this.m_txt_JBBK_YC,
                    this.m_rdb_B_WJYC, 
                    this.m_rdb_B_YC,
                    this.m_txt_B_YC, 
                    this.m_rdb_PF_WJYC, 
                    this.m_rdb_PF_SZ,
                    this.m_rdb_PF_ML, 
                    this.m_rdb_PF_HR, 
                    this.m_rdb_PF_QT, 
                    this.m_txt_PF_QT,
                    this.m_rdb_KQ_WJYC,
                    this.m_rdb_KQ_YC, 
                    this.m_txt_KQ_YC, 
                    this.m_rdb_GM_WJYC, 
                    this.m_rdb_GM_YC,
                    this.m_txt_GM_YC, 
                    this.m_rdb_XF_WJYC, 
                    this.m_rdb_XF_YC, 
                    this.m_txt_XF_YC,
                    this.m_rdb_WSZQ_WJYC,
                    this.m_rdb_WSZQ_YC,
                    this.m_txt_WSZQ_YC,
                    this.m_rdb_FB_WJYC,
                    this.m_rdb_FB_YC,
                    this.m_txt_FB_YC,
                    this.m_rdb_JZ_WJYC, 
                    this.m_rdb_JZ_YC, 
                    this.m_txt_JZ_YC,
                    this.m_rdb_QD_WT,
                    this.m_rdb_QD_TL, 
                    this.m_rdb_QD_QBYSC,
                    this.m_rdb_QD_QT,
                    this.m_txt_QD_QT,
                    this.m_txtQTQK, 
                    this.m_rdb_ZZ_W,
                    this.m_rdb_ZZ_Y,
                    this.m_txt_ZZ_Y_YY,
                    this.m_txt_ZZ_Y_JGJKS,
                    this.m_chk_ZD_WYZD,
                    this.m_chk_ZD_MRWY,
                    this.m_chk_ZD_HLZD,
                    this.m_chk_ZD_JBYFZD,
                    this.m_chk_ZD_QT, 
                    this.m_txtZD_QT, 
                    this.m_dtpRecordDate, 
                    this.m_txtNextPlace, 
                    this.m_dtpNextTime,
                    this.m_txtDoctorSign,
                    this.m_txtListEntryPersonXSE,
                    this.m_txtJSQM
                };
                // A fresh helper is created per call and given the hosting form from FindForm, so
                // this must run once the control is placed on a form.
                jalmeDor.CommunitySystem.clsCtl_Public objCtl_Public = new jalmeDor.CommunitySystem.clsCtl_Public();
                objCtl_Public.m_mthJumpControl(this.FindForm(), objControl, Keys.Enter, true);

                // The order-test button and its separator are made visible only for version 1; the
                // other branches leave them untouched.
                this.m_cmdOrderTest.Visible = true;
                toolStripSeparator7.Visible = true;
            }
            else if (p_lngPara == 3)
            {
                // Versions other than 1 keep m_txt_ML and hide the heart-rate box, the reverse of
                // the version 1 branch.
                this.m_txt_XL.Visible = false;
                // This list adds m_dtpFatherBirthDay, m_dtpMotherBirthDay and m_txt_ML. It omits
                // the free-text boxes that sit beside the "other" and "abnormal" options.
                Control[] objControl = new Control[]{
                m_txtInhabitantID,
                m_txtChieldName,
                m_txtSex,
                m_txtIdCardNo,
                m_txtBirthDay,
                m_txtHomeAddress,
                m_txtFatherName,
                m_txtFatherWork,
                m_txtFatherWorkUnit,
                m_txtFatherPhone,
                m_dtpFatherBirthDay,
                m_txtMotherName,
                m_txtMotherWork,
                m_txtMotherWorkUnit,
                m_txtMotherPhone,
                m_dtpMotherBirthDay,
                m_txtBornWeeks,
                this.m_rdb_MotherIll_TNB,
                this.m_rdb_MotherIll_RCQGXY,
                this.m_rdb_MotherIll_QT,
                this.m_txtName,
                this.m_rdb_CSQK_SC,
                this.m_rdb_CSQK_TX,
                this.m_rdb_CSQK_CQ, 
                this.m_rdb_CSQK_PG,
                this.m_rdb_CSQK_SDT,
                this.m_rdb_CSQK_TW,
                this.m_rdb_CSQK_QT,
                this.m_rdbXSEZX_W, 
                this.m_rdbXSEZX_Y,
                this.m_rdb_SFJX_W, 
                this.m_rdb_SFJX_Y,
                this.m_rdb_XSETL_TG,
                this.m_rdb_XSETL_WTG,
                this.m_rdb_XSETL_WSC,
                this.m_rdbJBSC_Y,
                this.m_rdbJBSC_N,
                this.m_rdbSWMSC_Y,
                this.m_rdbSWMSC_N,
                m_txtXSECSTC, 
                this.m_txt_CSSC,
                this.m_rdb_WYFS_CMR,
                this.m_rdb_WYFS_HH,
                this.m_rdb_WYFS_RG, 
                this.m_txtNowWeight, 
                this.m_txt_TW,
                this.m_txt_HXPL,
                this.m_txt_ML,
                this.m_rdb_MS_HR, 
                this.m_rdb_MS_HRAN, 
                this.m_rdb_MS_QT,
                this.m_txt_QX1,
                this.m_txt_QX2, 
                this.m_rdb_QX_ZC, 
                this.m_rdb_QX_PL,
                this.m_rdb_QX_AX,
                this.m_rdb_QX_QT,
                this.m_rdb_Y_WJYC,
                this.m_rdb_Y_YC, 
                this.m_rdb_SZHDD_WJYC,
                this.m_rdb_SZHDD_YC, 
                this.m_rdb_E_WJYC,
                this.m_rdb_E_YC, 
                this.m_rdb_JBBK_WJYC, 
                this.m_rdb_JBBK_YC,
                this.m_rdb_B_WJYC, 
                this.m_rdb_B_YC, 
                this.m_rdb_PF_WJYC, 
                this.m_rdb_PF_SZ,
                this.m_rdb_PF_ML, 
                this.m_rdb_PF_HR, 
                this.m_rdb_PF_QT, 
                this.m_rdb_KQ_WJYC,
                this.m_rdb_KQ_YC, 
                this.m_rdb_GM_WJYC, 
                this.m_rdb_GM_YC,
                this.m_rdb_XF_WJYC, 
                this.m_rdb_XF_YC, 
                this.m_rdb_WSZQ_WJYC,
                this.m_rdb_WSZQ_YC,
                this.m_rdb_FB_WJYC,
                this.m_rdb_FB_YC,
                this.m_rdb_JZ_WJYC, 
                this.m_rdb_JZ_YC, 
                this.m_rdb_QD_WT,
                this.m_rdb_QD_TL, 
                this.m_rdb_QD_QBYSC,
                this.m_rdb_QD_QT,
                this.m_txtQTQK, 
                this.m_rdb_ZZ_W,
                this.m_rdb_ZZ_Y,
                this.m_txt_ZZ_Y_YY,
                this.m_txt_ZZ_Y_JGJKS,
                this.m_chk_ZD_WYZD,
                this.m_chk_ZD_MRWY,
                this.m_chk_ZD_HLZD,
                this.m_chk_ZD_JBYFZD,
                this.m_chk_ZD_QT, 
                this.m_txtZD_QT, 
                this.m_dtpRecordDate, 
                this.m_txtNextPlace, 
                this.m_dtpNextTime,
                this.m_txtDoctorSign,
                this.m_txtListEntryPersonXSE,
                this.m_txtJSQM
            };
                jalmeDor.CommunitySystem.clsCtl_Public objCtl_Public = new jalmeDor.CommunitySystem.clsCtl_Public();
                objCtl_Public.m_mthJumpControl(this.FindForm(), objControl, Keys.Enter, true);
                //保健师不用填写编号
                this.panel33.Enabled = false;
                // m_txtNowWeight and m_txtQTQK are disabled here yet still appear in the jump
                // array above.
                this.panel34.Enabled = false;
                this.m_txtNowWeight.Enabled = false;
                this.m_txtQTQK.Enabled = false;
                this.m_chk_ZD_QT.Visible = false;
                this.m_txtZD_QT.Visible = false;
                this.label17.Visible = false;
                this.m_txtJSQM.Visible = false;
                this.label85.Visible = false;
                // Besides the listed inputs, the feeding-method panel, the m_pnlIsAddGTSW panel
                // and their labels are hidden in this branch.
                this.m_txtTW.Visible = false;
                this.label86.Visible = false;
                this.label87.Visible = false;
                this.m_pnlWYFS.Visible = false;
                this.label88.Visible = false;
                this.m_pnlIsAddGTSW.Visible = false;
                this.label89.Visible = false;
                this.m_txtETJKJC_JSQM.Visible = false;
            }
            else
            {
                // This fallback covers every value other than 1 and 3, including 0 or an unset
                // setting, and repeats the version 3 configuration.
                this.m_txt_XL.Visible = false;
                Control[] objControl = new Control[]{
                m_txtInhabitantID,
                m_txtChieldName,
                m_txtSex,
                m_txtIdCardNo,
                m_txtBirthDay,
                m_txtHomeAddress,
                m_txtFatherName,
                m_txtFatherWork,
                m_txtFatherWorkUnit,
                m_txtFatherPhone,
                m_dtpFatherBirthDay,
                m_txtMotherName,
                m_txtMotherWork,
                m_txtMotherWorkUnit,
                m_txtMotherPhone,
                m_dtpMotherBirthDay,
                m_txtBornWeeks,
                this.m_rdb_MotherIll_TNB,
                this.m_rdb_MotherIll_RCQGXY,
                this.m_rdb_MotherIll_QT,
                this.m_txtName,
                this.m_rdb_CSQK_SC,
                this.m_rdb_CSQK_TX,
                this.m_rdb_CSQK_CQ, 
                this.m_rdb_CSQK_PG,
                this.m_rdb_CSQK_SDT,
                this.m_rdb_CSQK_TW,
                this.m_rdb_CSQK_QT,
                this.m_rdbXSEZX_W, 
                this.m_rdbXSEZX_Y,
                this.m_rdb_SFJX_W, 
                this.m_rdb_SFJX_Y,
                this.m_rdb_XSETL_TG,
                this.m_rdb_XSETL_WTG,
                this.m_rdb_XSETL_WSC,
                this.m_rdbJBSC_Y,
                this.m_rdbJBSC_N,
                this.m_rdbSWMSC_Y,
                this.m_rdbSWMSC_N,
                m_txtXSECSTC, 
                this.m_txt_CSSC,
                this.m_rdb_WYFS_CMR,
                this.m_rdb_WYFS_HH,
                this.m_rdb_WYFS_RG, 
                this.m_txtNowWeight, 
                this.m_txt_TW,
                this.m_txt_HXPL,
                this.m_txt_ML,
                this.m_rdb_MS_HR, 
                this.m_rdb_MS_HRAN, 
                this.m_rdb_MS_QT,
                this.m_txt_QX1,
                this.m_txt_QX2, 
                this.m_rdb_QX_ZC, 
                this.m_rdb_QX_PL,
                this.m_rdb_QX_AX,
                this.m_rdb_QX_QT,
                this.m_rdb_Y_WJYC,
                this.m_rdb_Y_YC, 
                this.m_rdb_SZHDD_WJYC,
                this.m_rdb_SZHDD_YC, 
                this.m_rdb_E_WJYC,
                this.m_rdb_E_YC, 
                this.m_rdb_JBBK_WJYC, 
                this.m_rdb_JBBK_YC,
                this.m_rdb_B_WJYC, 
                this.m_rdb_B_YC, 
                this.m_rdb_PF_WJYC, 
                this.m_rdb_PF_SZ,
                this.m_rdb_PF_ML, 
                this.m_rdb_PF_HR, 
                this.m_rdb_PF_QT, 
                this.m_rdb_KQ_WJYC,
                this.m_rdb_KQ_YC, 
                this.m_rdb_GM_WJYC, 
                this.m_rdb_GM_YC,
                this.m_rdb_XF_WJYC, 
                this.m_rdb_XF_YC, 
                this.m_rdb_WSZQ_WJYC,
                this.m_rdb_WSZQ_YC,
                this.m_rdb_FB_WJYC,
                this.m_rdb_FB_YC,
                this.m_rdb_JZ_WJYC, 
                this.m_rdb_JZ_YC, 
                this.m_rdb_QD_WT,
                this.m_rdb_QD_TL, 
                this.m_rdb_QD_QBYSC,
                this.m_rdb_QD_QT,
                this.m_txtQTQK, 
                this.m_rdb_ZZ_W,
                this.m_rdb_ZZ_Y,
                this.m_txt_ZZ_Y_YY,
                this.m_txt_ZZ_Y_JGJKS,
                this.m_chk_ZD_WYZD,
                this.m_chk_ZD_MRWY,
                this.m_chk_ZD_HLZD,
                this.m_chk_ZD_JBYFZD,
                this.m_chk_ZD_QT, 
                this.m_txtZD_QT, 
                this.m_dtpRecordDate, 
                this.m_txtNextPlace, 
                this.m_dtpNextTime,
                this.m_txtDoctorSign,
                this.m_txtListEntryPersonXSE,
                this.m_txtJSQM
            };
                jalmeDor.CommunitySystem.clsCtl_Public objCtl_Public = new jalmeDor.CommunitySystem.clsCtl_Public();
                objCtl_Public.m_mthJumpControl(this.FindForm(), objControl, Keys.Enter, true);
                //保健师不用填写编号
                this.panel33.Enabled = false;
                this.panel34.Enabled = false;
                this.m_txtNowWeight.Enabled = false;
                this.m_txtQTQK.Enabled = false;
                this.m_chk_ZD_QT.Visible = false;
                this.m_txtZD_QT.Visible = false;
                this.label17.Visible = false;
                this.m_txtJSQM.Visible = false;
                this.label85.Visible = false;
                this.m_txtTW.Visible = false;
                this.label86.Visible = false;
                this.label87.Visible = false;
                this.m_pnlWYFS.Visible = false;
                this.label88.Visible = false;
                this.m_pnlIsAddGTSW.Visible = false;
                this.label89.Visible = false;
                this.m_txtETJKJC_JSQM.Visible = false;
            }
        }

        /// <summary>
        /// 配置文本选择框的Where条件（父亲职业）
        /// <Date>2015年5月3日</Date>
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtFatherWork_GetListDataSource()
        {
            // While the controller's dictionary table is null, such as before m_mthGetDict has
            // filled it, the pick list receives null instead of rows.
            if (this.m_objController.m_dtbDictTable == null)
            {
                return null;
            }
            else
            {
                DataTable dt = this.m_objController.m_dtbDictTable;
                // The filter is set on the DefaultView of the controller's own table and stays
                // there after return. ToTable then copies only dictionary kind 17 rows into a new
                // table for the pick list.
                dt.DefaultView.RowFilter = "dictkind_chr=17";
                return dt.DefaultView.ToTable(); 
            }

        }
        /// <summary>
        /// 配置文本选择框的Where条件（母亲职业）
        /// <Date>2015年5月3日</Date>
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtMotherWork_GetListDataSource()
        {
            if (this.m_objController.m_dtbDictTable == null)
            {
                return null;
            }
            else
            {
                // Mother's occupation uses the same shared table and the same kind 17 filter as
                // father's occupation, so both lists always offer identical choices.
                DataTable dt = this.m_objController.m_dtbDictTable;
                dt.DefaultView.RowFilter = "dictkind_chr=17";
                return dt.DefaultView.ToTable(); 
            }
        }
        /// <summary>
        /// 配置文本选择框的Where条件（医生）
        /// <Date>2015年3月13日</Date>
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtDoctorSign_GetListDataSource()
        {
            // The employee table is handed over as is, with no filter and no copy, so the picker
            // sees the controller's current rows.
            if (this.m_objController.m_dtbEmployeeTable == null)
            {
                return null;
            }
            else
            {
                return m_objController.m_dtbEmployeeTable;
            }
        }
        /// <summary>
        /// 配置文本选择框的Where条件
        /// <Date>2015年3月13日</Date>
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtListEntryPersonXSE_GetListDataSource()
        {
            // The newborn entry-person picker returns the same employee table as the doctor-sign
            // picker.
            if (this.m_objController.m_dtbEmployeeTable == null)
            {
                return null;
            }
            else
            {
                return m_objController.m_dtbEmployeeTable;
            }
        }

        /// <summary>
        /// The whole query is delegated to the controller; this handler adds nothing before or
        /// after the call.
        /// </summary>
        private void m_Query_Click(object sender, EventArgs e)
        {
            this.m_objController.m_mthQuery();
        }

        /// <summary>
        /// Changing the check age discards the loaded check. Both history list views lose their
        /// Tag, the controller clears the child health check, and the view is rebuilt before the
        /// follow-up date is recomputed.
        /// </summary>
        private void m_cboCheckAge_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both history list views have their Tag cleared so that a record selected under the
            // previous check age is not carried into the new one.
            this.m_lsvHistoryRecord.Tag = null;
            this.m_lsvHistroyRecords.Tag = null;
            this.m_objController.m_mthClearChildHealthCheck();
            // m_mthInitView runs before the flag below is raised, so on the first selection change
            // it still sees whatever value m_blnIsInitView had beforehand.
            this.m_mthInitView();
            // The flag only ever moves to true here. After the first age change it stays true for
            // every later change.
            if (!this.m_blnIsInitView)
            {
                this.m_blnIsInitView = true;
            }
            // The follow-up date is recomputed last, after the view has been rebuilt for the newly
            // selected check age.
            this.m_mthCalculateFollowUpDate();
        }

        #endregion
    }

}
