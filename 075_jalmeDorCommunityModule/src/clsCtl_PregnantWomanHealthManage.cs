/*
 * Drives a maternal health record screen in four sections: a pregnancy register record, prenatal
 * check records, one delivery record, and postpartum follow-up cards, all tied to one selected
 * resident. Choosing a resident resets every section and loads her register records into
 * m_cmbPregCount; the pregnancy number shown there then keys the prenatal, delivery and follow-up
 * loads and saves. Each section has a Get…View method that reads and checks the controls into a
 * value object, a Set…View method that writes one back, a Clear method, and add, update and delete
 * calls on m_objDomain. The record being edited in each section is kept in a control's Tag:
 * tabControl2, m_cboLCJCJL, tabControl1 and m_cboLCFSJL. A null Tag means the next save inserts a
 * new row; otherwise it updates the row with that object's m_lngSEQID_INT. m_mthSave and
 * m_mthDelete choose the section from tabControl1.SelectedIndex.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using com.obsania.Utility;
using System.Collections.Generic;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Controller for ctlPregnantWomanHealthManage: the view holds the controls, this class moves
    /// values between them and value objects, and clsDcl_PregnantWomanHealthManage carries out the
    /// data calls. Most methods read or write m_objView fields directly, so they must run on the UI
    /// thread and only after the view has created its controls.
    /// </summary>
    public class clsCtl_PregnantWomanHealthManage : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// View passed to the constructor. Every method in this class reads or writes its controls,
        /// so it has to be set before any of them is called.
        /// </summary>
        internal ctlPregnantWomanHealthManage m_objView;
        /// <summary>
        /// Created in the constructor. Its long-returning methods return a value greater than zero
        /// on success, and every caller here tests that.
        /// </summary>
        internal clsDcl_PregnantWomanHealthManage m_objDomain;
        /// <summary>
        /// Filled by m_mthGetDict from m_objDomain.m_lngGetEmployee. On failure the method shows a
        /// message and leaves whatever the out parameter received.
        /// </summary>
        internal DataTable m_dtbEmployeeTable;
        /// <summary>
        /// Filled by m_mthGetDict with dictionary rows for the two category ids passed there.
        /// </summary>
        internal DataTable m_dtDictSet; //数据字典

        /// <summary>
        /// Register records of the current resident, shown in m_cmbPregCount by m_mthBindingSource.
        /// New records go in at index 0, edited ones are replaced in place by SEQID, and deleted
        /// ones are removed by SEQID. The list is null until the first load or add.
        /// </summary>
        internal List<clsBuiltCopiesRecordVO> m_lstBuiltCopiesRecordVO;
        /// <summary>
        /// Prenatal check records for the selected pregnancy, bound to m_cboLCJCJL. Loads, adds,
        /// edits and deletes follow the same rules as m_lstBuiltCopiesRecordVO.
        /// </summary>
        internal List<clsPrenatalHealthVO> m_lstPrenatalHealthVO;
        /// <summary>
        /// Postpartum follow-up cards for the selected pregnancy, bound to m_cboLCFSJL. Loads,
        /// adds, edits and deletes follow the same rules as m_lstBuiltCopiesRecordVO.
        /// </summary>
        internal List<clsPostpartumFollowUpCardVO> m_lstPostpartumFollowUpCardVO;

        //当前夫妇档案
        internal clsInhabitantRecord_VO m_objCurrentInhabitantVO = null;

        //夫妇档案丈夫档案
        internal clsInhabitantRecord_VO m_objHusbandInhabitantVO = null;

        /// <summary>
        /// Stores the view and creates the domain object. No data is loaded here; the view calls
        /// m_mthGetDict and the Get methods later.
        /// </summary>
        public clsCtl_PregnantWomanHealthManage(ctlPregnantWomanHealthManage p_objView)
        {
            // Assigned first, so that the view is available before the domain object is created.
            this.m_objView = p_objView;
            this.m_objDomain = new clsDcl_PregnantWomanHealthManage();
        }

        #region 孕产妇保健管理

        #region 获取Base信息
        /// <summary>
        /// 获取并显示Base信息
        /// </summary>
        internal void m_mthGetBaseInfo(int p_intInhabitantType)
        {
            // Opens the resident picker filtered by p_intInhabitantType. Only a DialogResult.Yes
            // answer resets the screen and takes the chosen resident.
            frmInhabitantQuery frm = new frmInhabitantQuery();
            // The type is handed straight to the dialog, which decides what the value means.
            frm.M_intInhabitantType = p_intInhabitantType;
            // The reset below runs before the chosen resident is checked. So a Yes answer with no
            // valid choice still leaves every section empty, and the previous resident stays in
            // m_objCurrentInhabitantVO.
            if (frm.ShowDialog() == DialogResult.Yes)
            {
                // 初始化孕产妇保健系统管理手册视图
                this.m_objView.m_blnIsInitTabPage[0] = this.m_objView.m_blnIsInitTabPage[1] = this.m_objView.m_blnIsInitTabPage[2] = this.m_objView.m_blnIsInitTabPage[3] = false;
                // Each section is reset the same way: its cached list set to null, its controls
                // cleared with type 1 so its selector is emptied too, and its Tag set to null so
                // the next save inserts a new row. The four m_blnIsInitTabPage flags were set to
                // false just above, which makes the tabs load again.
                this.m_lstBuiltCopiesRecordVO = null;
                this.m_mthClearBuiltCopiesRecord(1);
                this.m_objView.tabControl2.Tag = null;
                this.m_lstPrenatalHealthVO = null;
                this.m_mthClearPrenatalHealth(1);
                this.m_objView.m_cboLCJCJL.Tag = null;
                // The delivery section has no list or selector, because it holds one record per
                // pregnancy. Only its controls and tabControl1.Tag are reset.
                this.m_mthClearDeliveryRecord();
                this.m_objView.tabControl1.Tag = null;
                this.m_lstPostpartumFollowUpCardVO = null;
                this.m_mthClearPostpartumFollowUpCard(1);
                this.m_objView.m_cboLCFSJL.Tag = null;

                // A picked resident is only taken if it has a non-empty m_strINHABITANTCODE_CHR.
                // That code is the key for every later load and save.
                if (frm.objSelectInhabitantVO == null || string.IsNullOrEmpty(frm.objSelectInhabitantVO.m_strINHABITANTCODE_CHR)) return;
                this.m_objCurrentInhabitantVO = frm.objSelectInhabitantVO;
                // Loads the new resident's register records into m_cmbPregCount. The other three
                // sections load later, keyed by the pregnancy number shown there.
                this.m_mthGetBuiltCopiesRecord();
            }
            frm.Dispose();
            frm = null;
        }

        internal void m_mthGetHusbandBaseInfo(int p_intInhabitantType)
        {
            // Same picker as m_mthGetBaseInfo, but it only stores the chosen record in
            // m_objHusbandInhabitantVO. It does not clear or reload any section.
            frmInhabitantQuery frm = new frmInhabitantQuery();
            frm.M_intInhabitantType = p_intInhabitantType;
            if (frm.ShowDialog() == DialogResult.Yes)
            {
                // Leaves the earlier husband record in place when nothing valid was picked.
                if (frm.objSelectInhabitantVO == null || string.IsNullOrEmpty(frm.objSelectInhabitantVO.m_strINHABITANTCODE_CHR)) return;
                this.m_objHusbandInhabitantVO = frm.objSelectInhabitantVO;
            }
            frm.Dispose();
            frm = null;
        }

        /// <summary>
        /// 清空Base信息的显示
        /// </summary>
        internal void m_mthClearBaseInfo()
        {
            // Blanks the resident header fields. It is called by m_mthDisplayBaseInfo before a
            // resident is shown, so that fields the new record lacks do not keep values from the
            // last one.
            this.m_objView.m_txtInhabitantName.Text = "";
            this.m_objView.m_txtInhabitantID.Text = "";
            this.m_objView.m_txtIDCard.Text = "";
            this.m_objView.m_txtPatientCardID.Text = "";
            this.m_objView.m_txtCultureDegree.Text = "";
            this.m_objView.m_txtCareer.Text = "";
            this.m_objView.m_txtHomeAddress.Text = "";
            this.m_objView.m_txtWorkUnit.Text = "";
            this.m_objView.m_txtPhoneNum.Text = "";
            // Clearing this selector's text means the later loads that are keyed by pregnancy
            // number see an empty value and return early.
            this.m_objView.m_cmbPregCount.Text = "";
        }
        #endregion

        #region 建册记录
        /// <summary>
        /// 清空建册记录信息的显示
        /// </summary>
        internal void m_mthClearBuiltCopiesRecord(int p_intType)
        {
            // Type 1 also empties the pregnancy selector (dropping its binding and Tag) and the
            // residence and husband fields. Any other value clears only the remaining entry fields
            // and keeps the list of pregnancies, as after a delete.
            if (p_intType == 1)
            {
                // Emptying the text, the DataSource and the Tag together leaves no pregnancy
                // selected and no record marked for editing.
                this.m_objView.m_cmbPregCount.Text = "";
                this.m_objView.m_cmbPregCount.DataSource = null;
                this.m_objView.m_cmbPregCount.Tag = null;
                this.m_objView.m_txtRestPlaceProvince.Text = "";
                this.m_objView.m_txtRestPlaceCity.Text = "";
                this.m_objView.m_txtRestPlaceCounty.Text = "";
                this.m_objView.m_txtRestPlaceTown.Text = "";
                this.m_objView.m_txtRestPlaceVillage.Text = "";
                this.m_objView.m_txtRestPlaceHao.Text = "";
                this.m_objView.m_txtRestPlaceShi.Text = "";
                // Date fields are reset to a placeholder text. The Get methods treat the blank
                // mask text as "no date".
                this.m_objView.m_dtpResideFromDate.Text = "____年__月";
                this.m_objView.m_txtZFXM.Text = "";
                this.m_objView.m_txtZFHKProvince.Text = "";
                this.m_objView.m_txtZFHKCity.Text = "";
                this.m_objView.m_txtZFHKCounty.Text = "";
                this.m_objView.m_txtZFHKTown.Text = "";
                this.m_objView.m_txtZFHKVillage.Text = "";
                this.m_objView.m_txtZFHKMPH.Text = "";
            }
            // The fields from here on are cleared for every p_intType. They are also cleared
            // before a newly selected register record is shown, so that check boxes and radio
            // buttons of the old record do not stay set.
            this.m_objView.m_txtYJSSui.Text = "";
            this.m_objView.m_txtYJSXJQ.Text = "";
            this.m_objView.m_txtYJSYJZQ.Text = "";
            // Cleared dates stay unset when the record is shown again, because the Set methods
            // skip DateTime.MinValue.
            this.m_objView.m_dtpMCYJ.Text = "____年__月__日";
            this.m_objView.m_dtpYCQ.Text = "____年__月__日";
            this.m_objView.m_txtYC.Text = "";
            this.m_objView.m_txtCC.Text = "";
            this.m_objView.m_txtCH.Text = "";
            this.m_objView.m_txtZRLC.Text = "";
            this.m_objView.m_txtRGLC.Text = "";
            this.m_objView.m_rdbYCSYS_N.Checked = false;
            this.m_objView.m_rdbYCSYS_Y.Checked = false;
            this.m_objView.m_cboYCSYS.Text = "";
            this.m_objView.m_chkJZS_N.Checked = false;
            this.m_objView.m_chkJZS_DZHPX.Checked = false;
            this.m_objView.m_chkJZS_XYB.Checked = false;
            this.m_objView.m_chkJZS_G6PD.Checked = false;
            this.m_objView.m_chkJZS_JSB.Checked = false;
            this.m_objView.m_chkJZS_XTYX.Checked = false;
            this.m_objView.m_chkJZS_XTXXZB.Checked = false;
            this.m_objView.m_chkJZS_QT.Checked = false;
            this.m_objView.m_cboJZSQT.Text = "";
            this.m_objView.m_chkBCRSQK_N.Checked = false;
            this.m_objView.m_chkBCRSQK_FR.Checked = false;
            this.m_objView.m_chkBCRSQK_FZ.Checked = false;
            this.m_objView.m_chkBCRSQK_LG.Checked = false;
            this.m_objView.m_chkBCRSQK_XCBXJB.Checked = false;
            this.m_objView.m_chkBCRSQK_XZLC.Checked = false;
            this.m_objView.m_chkBCRSQK_FYYW.Checked = false;
            this.m_objView.m_chkBCRSQK_YFJZ.Checked = false;
            this.m_objView.m_chkBCRSQK_XD.Checked = false;
            this.m_objView.m_chkBCRSQK_SCJCS.Checked = false;
            this.m_objView.m_chkBCRSQK_XY.Checked = false;
            this.m_objView.m_chkBCRSQK_JCXX.Checked = false;
            this.m_objView.m_chkBCRSQK_QT.Checked = false;
            this.m_objView.m_cboBCRSQK_QT.Text = "";
            this.m_objView.m_chkYFJWS_N.Checked = false;
            this.m_objView.m_chkYFJWS_XZB.Checked = false;
            this.m_objView.m_chkYFJWS_MXGXY.Checked = false;
            this.m_objView.m_chkYFJWS_GY.Checked = false;
            this.m_objView.m_chkYFJWS_FJH.Checked = false;
            this.m_objView.m_chkYFJWS_PX.Checked = false;
            this.m_objView.m_chkYFJWS_TNB.Checked = false;
            this.m_objView.m_chkYFJWS_XYB.Checked = false;
            this.m_objView.m_chkYFJWS_SB.Checked = false;
            this.m_objView.m_chkYFJWS_FXB.Checked = false;
            this.m_objView.m_chkYFJWS_YWGMS.Checked = false;
            this.m_objView.m_chkYFJWS_JSB.Checked = false;
            this.m_objView.m_chkYFJWS_XCBXJB.Checked = false;
            this.m_objView.m_chkYFJWS_FKZL.Checked = false;
            this.m_objView.m_chkYFJWS_JKS.Checked = false;
            this.m_objView.m_chkYFJWS_GPWSS.Checked = false;
            this.m_objView.m_chkYFJWS_G6PDQFZ.Checked = false;
            this.m_objView.m_chkYFJWS_DZHPX.Checked = false;
            this.m_objView.m_chkYFJWS_QT.Checked = false;
            this.m_objView.m_cboYFJWS_QT.Text = "";
            this.m_objView.m_txtJCXY_SZY.Text = "";
            this.m_objView.m_txtJCXY_SSY.Text = "";
            this.m_objView.m_txtSG.Text = "";
            this.m_objView.m_txtJCXY_TZ.Text = "";
            this.m_objView.m_cboNKJC_X.Text = "";
            this.m_objView.m_cboNKJC_F.Text = "";
            this.m_objView.m_cboNKJC_G.Text = "";
            this.m_objView.m_cboNKJC_S.Text = "";
            this.m_objView.m_cboFKJC_WY.Text = "";
            this.m_objView.m_cboFKJC_YD.Text = "";
            this.m_objView.m_cboFKJC_GJ.Text = "";
            this.m_objView.m_cboFKJC_GT.Text = "";
            this.m_objView.m_cboFKJC_FJ.Text = "";
            this.m_objView.m_cboYF_XSS.Text = "";
            this.m_objView.m_rdbYFXX_A.Checked = false;
            this.m_objView.m_rdbYFXX_B.Checked = false;
            this.m_objView.m_rdbYFXX_AB.Checked = false;
            this.m_objView.m_rdbYFXX_O.Checked = false;
            this.m_objView.m_cboYF_MCV.Text = "";
            this.m_objView.m_cboYF_MCH.Text = "";
            this.m_objView.m_rdbZFXX_A.Checked = false;
            this.m_objView.m_rdbZFXX_B.Checked = false;
            this.m_objView.m_rdbZFXX_AB.Checked = false;
            this.m_objView.m_rdbZFXX_O.Checked = false;
            this.m_objView.m_cboZF_MCV.Text = "";
            this.m_objView.m_cboZF_MCH.Text = "";
            this.m_objView.m_rdbHIVSC_WS.Checked = false;
            this.m_objView.m_rdbHIVSC_Yin.Checked = false;
            this.m_objView.m_rdbHIVSC_Yang.Checked = false;
            this.m_objView.m_cboFZJC_NDB.Text = "";
            this.m_objView.m_cboFZJC_BDCG.Text = "";
            this.m_objView.m_txtGNRS_Z.Text = "";
            this.m_objView.m_rdbZDYJ_CJ.Checked = false;
            this.m_objView.m_rdbZDYJ_QT.Checked = false;
            this.m_objView.m_cboZDYJ_QT.Text = "";
            this.m_objView.m_rdbCZGW_N.Checked = false;
            this.m_objView.m_rdbCZGW_YB.Checked = false;
            this.m_objView.m_cboCZGW_YB.Text = "";
            this.m_objView.m_rdbCZGW_YZ.Checked = false;
            this.m_objView.m_cboCZGW_YZ.Text = "";
            this.m_objView.m_txtZYJCYZ.Text = "";
            this.m_objView.m_txtJCYZ.Text = "";
            this.m_objView.m_dtpJCRQ.Text = "____年__月__日";
            this.m_objView.m_cboJCDW.Text = "";
            this.m_objView.m_txtJCR.Text = "";
            this.m_objView.m_cboJCYZ_HIV.Text = "";
            this.m_objView.m_cboJCYZ_RPR.Text = "";
            this.m_objView.m_cboJCYZ_HBV.Text = "";
            this.m_objView.m_cboJCYZ_TSSC.Text = "";
            this.m_objView.m_cboJCYZ_CQSC.Text = "";
            this.m_objView.m_cboJCYZ_CQZD.Text = "";
            this.m_objView.m_cboJCJG_HIV.Text = "";
            this.m_objView.m_cboJCJG_RPR.Text = "";
            this.m_objView.m_cboJCJG_HBV.Text = "";
            this.m_objView.m_cboJCJG_TSSC.Text = "";
            this.m_objView.m_cboJCJG_CQSC.Text = "";
            this.m_objView.m_cboJCJG_CQZD.Text = "";
        }
        #endregion

        #region 产前保健检查
        /// <summary>
        /// 清空产前保健检查记录信息的显示
        /// </summary>
        internal void m_mthClearPrenatalHealth(int p_intType)
        {
            // Type 1 is a full reset: the record selector, its binding and Tag, the pelvic
            // measurement fields and the HIV choice.
            if (p_intType == 1)
            {
                this.m_objView.m_cboLCJCJL.Text = "";
                this.m_objView.m_cboLCJCJL.DataSource = null;
                this.m_objView.m_cboLCJCJL.Tag = null;
                this.m_objView.m_txtQQSJJJ.Text = "";
                this.m_objView.m_txtQJJJ.Text = "";
                this.m_objView.m_txtDCWJ.Text = "";
                this.m_objView.m_txtZGJJJJ.Text = "";
                this.m_objView.m_rdbCQBJ_HIVSC_WS.Checked = false;
                this.m_objView.m_rdbCQBJ_HIVSC_Yin.Checked = false;
                this.m_objView.m_rdbCQBJ_HIVSC_Yang.Checked = false;
            }
            // Type 2 clears the same measurement fields and HIV choice as type 1 but keeps the
            // record selector. Any other value, such as the 0 used after a delete, clears only the
            // check-entry fields below.
            if (p_intType == 2)
            {
                this.m_objView.m_txtQQSJJJ.Text = "";
                this.m_objView.m_txtQJJJ.Text = "";
                this.m_objView.m_txtDCWJ.Text = "";
                this.m_objView.m_txtZGJJJJ.Text = "";
                this.m_objView.m_rdbCQBJ_HIVSC_WS.Checked = false;
                this.m_objView.m_rdbCQBJ_HIVSC_Yin.Checked = false;
                this.m_objView.m_rdbCQBJ_HIVSC_Yang.Checked = false;
            }
            // Clears the fields of a single check. These are the values that change from one
            // record to the next in m_cboLCJCJL.
            this.m_objView.m_dtpCQJCJL_RQ.Text = "____年__月__日";
            this.m_objView.m_txtCQJCJL_YZ.Text = "";
            this.m_objView.m_rdbCJQK_WJYC.Checked = false;
            this.m_objView.m_rdbCJQK_GW.Checked = false;
            this.m_objView.m_cboCJQK_GW.Text = "";
            this.m_objView.m_cboBZZTXM.Text = "";
            this.m_objView.m_cboCQJCJL_JCDW.Text = "";
            this.m_objView.m_txtJCZQM.Text = "";
        }
        #endregion

        #region 分娩记录
        /// <summary>
        /// 清空分娩记录信息的显示
        /// </summary>
        internal void m_mthClearDeliveryRecord()
        {
            // Takes no type argument because the delivery section has no record selector. Every
            // field of its single record is cleared.
            this.m_objView.m_cboFMYY.Text = "";
            this.m_objView.m_rdbFMGWPD_N.Checked = false;
            this.m_objView.m_rdbFMGWPD_YB.Checked = false;
            this.m_objView.m_rdbFMGWPD_YZ.Checked = false;
            this.m_objView.m_cboFMGWPD_GWYS.Text = "";
            this.m_objView.m_dtpFMRQ.Text = "____年__月__日";
            this.m_objView.m_txtFMYZ.Text = "";
            this.m_objView.m_rdbFMJJ_HC.Checked = false;
            this.m_objView.m_rdbFMJJ_ST.Checked = false;
            this.m_objView.m_rdbFMJJ_SC.Checked = false;
            this.m_objView.m_rdbFMJJ_QT.Checked = false;
            this.m_objView.m_rdbJSFF_ZYFM.Checked = false;
            this.m_objView.m_rdbJSFF_XFJS.Checked = false;
            this.m_objView.m_rdbJSFF_JFJS.Checked = false;
            this.m_objView.m_rdbFMFS_SC.Checked = false;
            this.m_objView.m_rdbFMFS_XYC.Checked = false;
            this.m_objView.m_rdbFMFS_QC.Checked = false;
            this.m_objView.m_rdbFMFS_PGC.Checked = false;
            this.m_objView.m_rdbFMFS_TZC.Checked = false;
            this.m_objView.m_rdbFMFS_TQYC.Checked = false;
            this.m_objView.m_rdbFMFS_HT.Checked = false;
            this.m_objView.m_rdbFMFS_QT.Checked = false;
            this.m_objView.m_rdbGWZG_JWWGW.Checked = false;
            this.m_objView.m_rdbGWZG_QY.Checked = false;
            this.m_objView.m_rdbGWZG_HZ.Checked = false;
            this.m_objView.m_rdbBCRSTS_1T.Checked = false;
            this.m_objView.m_rdbBCRSTS_2T.Checked = false;
            this.m_objView.m_rdbBCRSTS_3T.Checked = false;
            this.m_objView.m_rdbBCRSTS_4T.Checked = false;
            this.m_objView.m_rdbBCRSTS_5T.Checked = false;
            this.m_objView.m_rdbXSEXB_Boy.Checked = false;
            this.m_objView.m_rdbXSEXB_Girl.Checked = false;
            this.m_objView.m_rdbXSEXB_BM.Checked = false;
            this.m_objView.m_txtCSTZ.Text = "";
            this.m_objView.m_txtWCE_SC.Text = "";
            this.m_objView.m_rdbXSEHBZ_N.Checked = false;
            this.m_objView.m_rdbXSEHBZ_Y.Checked = false;
            this.m_objView.m_cboXSEHBZ_Y.Text = "";
            this.m_objView.m_rdbXSEZG_ZY.Checked = false;
            this.m_objView.m_rdbXSEZG_HZ.Checked = false;
            this.m_objView.m_rdbXSEZG_ZhuanYuan.Checked = false;
            this.m_objView.m_rdbXSEZG_SW.Checked = false;
            this.m_objView.m_dtpXSEZG_SWRQ.Text = "____年__月__日";
            this.m_objView.m_dtpXSECYRQ.Text = "____年__月__日";
        }
        #endregion

        #region 产后访视记录卡
        /// <summary>
        /// 清空产后访视记录卡信息的显示
        /// </summary>
        internal void m_mthClearPostpartumFollowUpCard(int p_intType)
        {
            if (p_intType == 1)
            {
                // Type 1 also drops the follow-up card list binding and its Tag. Type 0, used
                // after a delete, keeps the remaining cards selectable.
                this.m_objView.m_cboLCFSJL.Text = "";
                this.m_objView.m_cboLCFSJL.DataSource = null;
                this.m_objView.m_cboLCFSJL.Tag = null;
            }
            // Clears the mother's section, then the newborn's section of the card.
            this.m_objView.m_dtpCFQK_RQ.Text = "____年__月__日";
            this.m_objView.m_txtCFQK_SZY.Text = "";
            this.m_objView.m_txtCFQK_SSY.Text = "";
            this.m_objView.m_txtCFQK_TW.Text = "";
            this.m_objView.m_cboCFQK_RF.Text = "";
            this.m_objView.m_cboCFQK_ZGFJ.Text = "";
            this.m_objView.m_cboCFQK_SK.Text = "";
            this.m_objView.m_cboCFQK_EL.Text = "";
            this.m_objView.m_cboCFQK_QT.Text = "";
            this.m_objView.m_txtCFQK_JCZ.Text = "";
            // Instead of being cleared, the two signature fields are filled with the resident name
            // from the header. A new card therefore starts with her name, and m_mthDisplayBaseInfo
            // sets the same two fields.
            this.m_objView.m_txtCFQK_SJZ.Text = this.m_objView.m_txtInhabitantName.Text.Trim();
            this.m_objView.m_dtpXSEQK_RQ.Text = "____年__月__日";
            this.m_objView.m_txtXSEQK_TZ.Text = "";
            this.m_objView.m_txtXSEQK_TW.Text = "";
            this.m_objView.m_rdbWYFS_CMRWY.Checked = false;
            this.m_objView.m_rdbWYFS_HHWY.Checked = false;
            this.m_objView.m_rdbWYFS_RGWY.Checked = false;
            this.m_objView.m_cboXSEQK_HD.Text = "";
            this.m_objView.m_cboXSEQK_QB.Text = "";
            this.m_objView.m_cboXSEQK_QT.Text = "";
            this.m_objView.m_txtXSEQK_JCZ.Text = "";
            this.m_objView.m_txtXSEQK_JZQM.Text = this.m_objView.m_txtInhabitantName.Text.Trim();
        }
        #endregion

        #region 获取视图中的value
        /// <summary>
        /// 获取视图中的value
        /// </summary>
        internal void m_mthGetValueFromBuiltCopiesRecordView(ref clsBuiltCopiesRecordVO p_objVo)
        {
            #region 建卡人信息
            // Reads the register form into p_objVo. To report a failure it sets p_objVo to null
            // through the ref parameter, after showing a message and focusing the bad field.
            // m_mthSaveBuiltCopiesRecord checks for that null. Text fields are trimmed, and
            // numeric-looking fields stay strings in the value object.
            p_objVo.m_strRESTPLACEPROVINCE_VCHR = this.m_objView.m_txtRestPlaceProvince.Text.Trim();
            p_objVo.m_strRESTPLACECITY_VCHR = this.m_objView.m_txtRestPlaceCity.Text.Trim();
            p_objVo.m_strRESTPLACECOUNTY_VCHR = this.m_objView.m_txtRestPlaceCounty.Text.Trim();
            p_objVo.m_strRESTPLACETOWN_VCHR = this.m_objView.m_txtRestPlaceTown.Text.Trim();
            p_objVo.m_strRESTPLACEVILLAGE_VCHR = this.m_objView.m_txtRestPlaceVillage.Text.Trim();
            p_objVo.m_strRESTPLACEHAUSNUMMER_VCHR = this.m_objView.m_txtRestPlaceHao.Text.Trim();
            p_objVo.m_strRESTPLACEROOM_VCHR = this.m_objView.m_txtRestPlaceShi.Text.Trim();
            // A date field showing its blank mask text is stored as DateTime.MinValue; any other
            // text goes to Convert.ToDateTime. m_mthSetToBuiltCopiesRecordView does the reverse
            // and leaves MinValue dates blank.
            if (this.m_objView.m_dtpResideFromDate.Text != "    年  月")
                p_objVo.m_dtmRESIDEFROMDATE_DAT = System.Convert.ToDateTime(this.m_objView.m_dtpResideFromDate.Text);
            else
                p_objVo.m_dtmRESIDEFROMDATE_DAT = DateTime.MinValue;
            p_objVo.m_strNAMEOFHUSBAND_VCHR = this.m_objView.m_txtZFXM.Text.Trim();
            p_objVo.m_strZFHKPROVINCE_VCHR = this.m_objView.m_txtZFHKProvince.Text.Trim();
            p_objVo.m_strZFHKCITY_VCHR = this.m_objView.m_txtZFHKCity.Text.Trim();
            p_objVo.m_strZFHKCOUNTY_VCHR = this.m_objView.m_txtZFHKCounty.Text.Trim();
            p_objVo.m_strZFHKTOWN_VCHR = this.m_objView.m_txtZFHKTown.Text.Trim();
            p_objVo.m_strZFHKVILLAGE_VCHR = this.m_objView.m_txtZFHKVillage.Text.Trim();
            p_objVo.m_strZFHKHAUSNUMMER_VCHR = this.m_objView.m_txtZFHKMPH.Text.Trim();
            #endregion
            #region 月经史
            // Optional numeric fields follow one pattern. Empty text is skipped and leaves the
            // value object field unset. Text that fails m_blnIsNUmber stops the read with a
            // message. Otherwise the trimmed text is stored. Fields are checked top to bottom, so
            // only the first bad field is reported.
            if (this.m_objView.m_txtYJSSui.Text != "")
            {
                if (!this.m_blnIsNUmber(this.m_objView.m_txtYJSSui.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "月经史", MessageBoxButtons.OK);
                    p_objVo = null;
                    this.m_objView.m_txtYJSSui.Focus();
                    return;
                }
                p_objVo.m_strMENSTRUALHISTORY_INT = this.m_objView.m_txtYJSSui.Text.Trim();
            }
            if (this.m_objView.m_txtYJSXJQ.Text != "")
            {
                if (!this.m_blnIsNUmber(this.m_objView.m_txtYJSXJQ.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "提示", MessageBoxButtons.OK);
                    p_objVo = null;
                    this.m_objView.m_txtYJSXJQ.Focus();
                    return;
                }
                p_objVo.m_strMENSTRUALPERIOD_INT = this.m_objView.m_txtYJSXJQ.Text.Trim();
            }
            if (this.m_objView.m_txtYJSYJZQ.Text != "")
            {
                if (!this.m_blnIsNUmber(this.m_objView.m_txtYJSYJZQ.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "提示", MessageBoxButtons.OK);
                    p_objVo = null;
                    this.m_objView.m_txtYJSYJZQ.Focus();
                    return;
                }
                p_objVo.m_strMENSTRUALCYCLE_INT = this.m_objView.m_txtYJSYJZQ.Text.Trim();
            }
            // Both dates in this group follow the blank-mask rule used for the residence date
            // above.
            if (this.m_objView.m_dtpMCYJ.Text != "    年  月  日")
                p_objVo.m_dtmLASTMENSTRUALDATE_DAT = System.Convert.ToDateTime(this.m_objView.m_dtpMCYJ.Text);
            else
                p_objVo.m_dtmLASTMENSTRUALDATE_DAT = DateTime.MinValue;
            if (this.m_objView.m_dtpYCQ.Text != "    年  月  日")
                p_objVo.m_dtmEXPECTEDDATEOFCONFINEMENT = System.Convert.ToDateTime(this.m_objView.m_dtpYCQ.Text);
            else
                p_objVo.m_dtmEXPECTEDDATEOFCONFINEMENT = DateTime.MinValue;
            #endregion
            #region 生育情况
            // The field feeding m_strGRAVIDITY_INT is the only required field of the register.
            // Everything from here to the end of the method sits inside the else branches, so an
            // empty or non-numeric value stops the read. In that case p_objVo is set to null
            // without an explicit return.
            if (this.m_objView.m_txtYC.Text == "")
            {
                MessageBox.Show("孕次不能为空！", "孕次", MessageBoxButtons.OK);
                p_objVo = null;
                // Switches tabControl2 to page 0 before focusing, because the field is on that
                // page and may be hidden.
                if (this.m_objView.tabControl2.SelectedIndex != 0)
                {
                    this.m_objView.tabControl2.SelectedIndex = 0;
                }
                this.m_objView.m_txtYC.Focus();
            }
            else
            {
                if (!this.m_blnIsNUmber(this.m_objView.m_txtYC.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "孕次", MessageBoxButtons.OK);
                    p_objVo = null;
                    this.m_objView.m_txtYC.Focus();
                }
                else
                {
                    // This value becomes the pregnancy number: it is shown in m_cmbPregCount and
                    // keys the other three sections. m_mthSaveBuiltCopiesRecord compares it with
                    // the loaded list to find duplicates.
                    p_objVo.m_strGRAVIDITY_INT = this.m_objView.m_txtYC.Text.Trim();
                    if (this.m_objView.m_txtCC.Text != "")
                    {
                        if (!this.m_blnIsNUmber(this.m_objView.m_txtCC.Text.Trim()))
                        {
                            MessageBox.Show("请输入有效的数字！", "提示", MessageBoxButtons.OK);
                            p_objVo = null;
                            this.m_objView.m_txtCC.Focus();
                            return;
                        }
                        p_objVo.m_strPARITY_INT = this.m_objView.m_txtCC.Text.Trim();
                    }
                    if (this.m_objView.m_txtCH.Text != "")
                    {
                        if (!this.m_blnIsNUmber(this.m_objView.m_txtCH.Text.Trim()))
                        {
                            MessageBox.Show("请输入有效的数字！", "提示", MessageBoxButtons.OK);
                            p_objVo = null;
                            this.m_objView.m_txtCH.Focus();
                            return;
                        }
                        p_objVo.m_strSURVIVAL_INT = this.m_objView.m_txtCH.Text.Trim();
                    }
                    if (this.m_objView.m_txtZRLC.Text != "")
                    {
                        if (!this.m_blnIsNUmber(this.m_objView.m_txtZRLC.Text.Trim()))
                        {
                            MessageBox.Show("请输入有效的数字！", "自然流产", MessageBoxButtons.OK);
                            p_objVo = null;
                            this.m_objView.m_txtZRLC.Focus();
                            return;
                        }
                        p_objVo.m_strSPONTANEOUSABORTION_INT = this.m_objView.m_txtZRLC.Text.Trim();
                    }
                    if (this.m_objView.m_txtRGLC.Text != "")
                    {
                        if (!this.m_blnIsNUmber(this.m_objView.m_txtRGLC.Text.Trim()))
                        {
                            MessageBox.Show("请输入有效的数字！", "提示", MessageBoxButtons.OK);
                            p_objVo = null;
                            this.m_objView.m_txtRGLC.Focus();
                            return;
                        }
                        p_objVo.m_strINDUCEDABORTION_INT = this.m_objView.m_txtRGLC.Text.Trim();
                    }
                    // Two-state choice stored as "0" or "1". If neither button is checked the
                    // field is left unset. The detail text is saved only with "1".
                    if (this.m_objView.m_rdbYCSYS_N.Checked)
                    {
                        p_objVo.m_strISABNORMALREPRODUCTIE = "0";
                    }
                    else if (this.m_objView.m_rdbYCSYS_Y.Checked)
                    {
                        p_objVo.m_strISABNORMALREPRODUCTIE = "1";
                        p_objVo.m_strABNORMALREPRODUCTIEHISTORY = this.m_objView.m_cboYCSYS.Text.Trim();
                    }
                    #endregion

                    #region 家族和个人既往史
                    // Family history becomes an 8-character flag string. Checking the "none" box
                    // gives "1" plus seven zeros. Otherwise a leading "0" is followed by one digit
                    // per box in the order shown. Example: only m_chkJZS_XYB and m_chkJZS_QT
                    // checked gives "0"+"0"+"1"+"0"+"0"+"0"+"0"+"1" = "00100001".
                    if (this.m_objView.m_chkJZS_N.Checked)
                    {
                        // With "none" checked the other boxes are ignored, even if some are also
                        // checked, and no "other" text is saved.
                        p_objVo.m_strFAMILYDISEASEHISTORY_CHR = "10000000";
                    }
                    else
                    {
                        // The order of the appends below sets each box's position.
                        // m_mthSetToBuiltCopiesRecordView reads positions 1 to 7 in the same
                        // order, so both places must change together.
                        p_objVo.m_strFAMILYDISEASEHISTORY_CHR = "0";
                        if (this.m_objView.m_chkJZS_DZHPX.Checked)
                        {
                            p_objVo.m_strFAMILYDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strFAMILYDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkJZS_XYB.Checked)
                        {
                            p_objVo.m_strFAMILYDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strFAMILYDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkJZS_G6PD.Checked)
                        {
                            p_objVo.m_strFAMILYDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strFAMILYDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkJZS_JSB.Checked)
                        {
                            p_objVo.m_strFAMILYDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strFAMILYDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkJZS_XTYX.Checked)
                        {
                            p_objVo.m_strFAMILYDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strFAMILYDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkJZS_XTXXZB.Checked)
                        {
                            p_objVo.m_strFAMILYDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strFAMILYDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkJZS_QT.Checked)
                        {
                            // The free-text "other" value is saved only when its box is checked.
                            p_objVo.m_strFAMILYDISEASEHISTORY_CHR += "1";
                            p_objVo.m_strFAMILYDISEASEHISTORYOTHER = this.m_objView.m_cboJZSQT.Text.Trim();
                        }
                        else
                        {
                            p_objVo.m_strFAMILYDISEASEHISTORY_CHR += "0";
                        }
                    }
                    #endregion

                    #region 本次妊娠情况
                    // Current pregnancy findings use the same layout with 13 characters: position
                    // 0 for "none" and positions 1 to 12 for the boxes in the order below.
                    // Example: with only m_chkBCRSQK_FR checked the string is "0100000000000".
                    if (this.m_objView.m_chkBCRSQK_N.Checked)
                    {
                        p_objVo.m_strPREGNANCYABNORMALITY = "1000000000000";
                    }
                    else
                    {
                        // Positions 1 to 12 are read back in this same order by
                        // m_mthSetToBuiltCopiesRecordView. Inserting a box anywhere but the end
                        // shifts every later box in stored records.
                        p_objVo.m_strPREGNANCYABNORMALITY = "0";
                        if (this.m_objView.m_chkBCRSQK_FR.Checked)
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "1";
                        }
                        else
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "0";
                        }
                        if (this.m_objView.m_chkBCRSQK_FZ.Checked)
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "1";
                        }
                        else
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "0";
                        }
                        if (this.m_objView.m_chkBCRSQK_LG.Checked)
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "1";
                        }
                        else
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "0";
                        }
                        if (this.m_objView.m_chkBCRSQK_XCBXJB.Checked)
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "1";
                        }
                        else
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "0";
                        }
                        if (this.m_objView.m_chkBCRSQK_XZLC.Checked)
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "1";
                        }
                        else
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "0";
                        }
                        if (this.m_objView.m_chkBCRSQK_FYYW.Checked)
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "1";
                        }
                        else
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "0";
                        }
                        if (this.m_objView.m_chkBCRSQK_YFJZ.Checked)
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "1";
                        }
                        else
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "0";
                        }
                        if (this.m_objView.m_chkBCRSQK_XD.Checked)
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "1";
                        }
                        else
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "0";
                        }
                        if (this.m_objView.m_chkBCRSQK_SCJCS.Checked)
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "1";
                        }
                        else
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "0";
                        }
                        if (this.m_objView.m_chkBCRSQK_XY.Checked)
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "1";
                        }
                        else
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "0";
                        }
                        if (this.m_objView.m_chkBCRSQK_JCXX.Checked)
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "1";
                        }
                        else
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "0";
                        }
                        if (this.m_objView.m_chkBCRSQK_QT.Checked)
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "1";
                            p_objVo.m_strPREGNANCYABNORMALITYOTHER = this.m_objView.m_cboBCRSQK_QT.Text.Trim();
                        }
                        else
                        {
                            p_objVo.m_strPREGNANCYABNORMALITY += "0";
                        }
                    }
                    #endregion

                    #region 孕妇既往史
                    // Past history uses the same layout with 19 characters: position 0 for "none"
                    // and 18 box flags. The last flag, at position 18, goes with the "other" text.
                    if (this.m_objView.m_chkYFJWS_N.Checked)
                    {
                        p_objVo.m_strDISEASEHISTORY_CHR = "1000000000000000000";
                    }
                    else
                    {
                        // The 18 appends below give positions 1 to 18, matching the indexes read
                        // back in m_mthSetToBuiltCopiesRecordView.
                        p_objVo.m_strDISEASEHISTORY_CHR = "0";
                        if (this.m_objView.m_chkYFJWS_XZB.Checked)
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkYFJWS_MXGXY.Checked)
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkYFJWS_GY.Checked)
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkYFJWS_FJH.Checked)
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkYFJWS_PX.Checked)
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkYFJWS_TNB.Checked)
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkYFJWS_XYB.Checked)
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkYFJWS_SB.Checked)
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkYFJWS_FXB.Checked)
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkYFJWS_YWGMS.Checked)
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkYFJWS_JSB.Checked)
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkYFJWS_XCBXJB.Checked)
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkYFJWS_FKZL.Checked)
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkYFJWS_JKS.Checked)
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkYFJWS_GPWSS.Checked)
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkYFJWS_G6PDQFZ.Checked)
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkYFJWS_DZHPX.Checked)
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "1";
                        }
                        else
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "0";
                        }
                        if (this.m_objView.m_chkYFJWS_QT.Checked)
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "1";
                            p_objVo.m_strDISEASEHISTORYOTHER_VCHR = this.m_objView.m_cboYFJWS_QT.Text.Trim();
                        }
                        else
                        {
                            p_objVo.m_strDISEASEHISTORY_CHR += "0";
                        }
                    }
                    #endregion

                    #region 产前进行检查
                    // Blood pressure, height and weight follow the optional numeric pattern.
                    if (this.m_objView.m_txtJCXY_SZY.Text != "")
                    {
                        if (!this.m_blnIsNUmber(this.m_objView.m_txtJCXY_SZY.Text.Trim()))
                        {
                            MessageBox.Show("请输入有效的数字！", "基础血压", MessageBoxButtons.OK);
                            p_objVo = null;
                            this.m_objView.m_txtJCXY_SZY.Focus();
                            return;
                        }
                        p_objVo.m_strDIASTOLICPRESSURE_INT = this.m_objView.m_txtJCXY_SZY.Text.Trim();
                    }
                    if (this.m_objView.m_txtJCXY_SSY.Text != "")
                    {
                        if (!this.m_blnIsNUmber(this.m_objView.m_txtJCXY_SSY.Text.Trim()))
                        {
                            MessageBox.Show("请输入有效的数字！", "基础血压", MessageBoxButtons.OK);
                            p_objVo = null;
                            this.m_objView.m_txtJCXY_SSY.Focus();
                            return;
                        }
                        p_objVo.m_strSYSTOLICPRESSURE_INT = this.m_objView.m_txtJCXY_SSY.Text.Trim();
                    }
                    if (this.m_objView.m_txtSG.Text != "")
                    {
                        if (!this.m_blnIsNUmber(this.m_objView.m_txtSG.Text.Trim()))
                        {
                            MessageBox.Show("请输入有效的数字！", "身高", MessageBoxButtons.OK);
                            p_objVo = null;
                            this.m_objView.m_txtSG.Focus();
                            return;
                        }
                        p_objVo.m_strHEIGHT_INT = this.m_objView.m_txtSG.Text.Trim();
                    }
                    if (this.m_objView.m_txtJCXY_TZ.Text != "")
                    {
                        if (!this.m_blnIsNUmber(this.m_objView.m_txtJCXY_TZ.Text.Trim()))
                        {
                            MessageBox.Show("请输入有效的数字！", "体重", MessageBoxButtons.OK);
                            p_objVo = null;
                            this.m_objView.m_txtJCXY_TZ.Focus();
                            return;
                        }
                        p_objVo.m_strWEIGHT_INT = this.m_objView.m_txtJCXY_TZ.Text.Trim();
                    }
                    // The examination combo boxes are copied as free text with no check. An empty
                    // box saves an empty string.
                    p_objVo.m_strHEART_VCHR = this.m_objView.m_cboNKJC_X.Text.Trim();
                    p_objVo.m_strLUNG_VCHR = this.m_objView.m_cboNKJC_F.Text.Trim();
                    p_objVo.m_strLIVER_VCHR = this.m_objView.m_cboNKJC_G.Text.Trim();
                    p_objVo.m_strKIDNEY_VCHR = this.m_objView.m_cboNKJC_S.Text.Trim();
                    p_objVo.m_strVULVASEXAMINATION_VCHR = this.m_objView.m_cboFKJC_WY.Text.Trim();
                    p_objVo.m_strVAGIANLEXAMINATION_VCHR = this.m_objView.m_cboFKJC_YD.Text.Trim();
                    p_objVo.m_strCERVISEXAMINATION_VCHR = this.m_objView.m_cboFKJC_GJ.Text.Trim();
                    p_objVo.m_strCORPUSEXAMINATION_VCHR = this.m_objView.m_cboFKJC_GT.Text.Trim();
                    p_objVo.m_strANNEXEXAMINATION_VCHR = this.m_objView.m_cboFKJC_FJ.Text.Trim();
                    if (this.m_objView.m_cboYF_XSS.Text != "")
                    {
                        if (!this.m_blnIsNUmber(this.m_objView.m_cboYF_XSS.Text.Trim()))
                        {
                            MessageBox.Show("请输入有效的数字！", "血色素", MessageBoxButtons.OK);
                            p_objVo = null;
                            this.m_objView.m_cboYF_XSS.Focus();
                            return;
                        }
                        p_objVo.m_strMATERNALHEMACHROME = this.m_objView.m_cboYF_XSS.Text.Trim();
                    }
                    // Radio groups are coded as A→"1", B→"2", AB→"3", O→"4". The same codes are
                    // used for the husband below, and the display method decodes them. With no
                    // button checked the field is left unset.
                    if (this.m_objView.m_rdbYFXX_A.Checked)
                    {
                        p_objVo.m_strMATERNALBLOODTYPE_CHR = "1";
                    }
                    else if (this.m_objView.m_rdbYFXX_B.Checked)
                    {
                        p_objVo.m_strMATERNALBLOODTYPE_CHR = "2";
                    }
                    else if (this.m_objView.m_rdbYFXX_AB.Checked)
                    {
                        p_objVo.m_strMATERNALBLOODTYPE_CHR = "3";
                    }
                    else if (this.m_objView.m_rdbYFXX_O.Checked)
                    {
                        p_objVo.m_strMATERNALBLOODTYPE_CHR = "4";
                    }
                    if (this.m_objView.m_cboYF_MCV.Text != "")
                    {
                        if (!this.m_blnIsNUmber(this.m_objView.m_cboYF_MCV.Text.Trim()))
                        {
                            MessageBox.Show("请输入有效的数字！", "MCV", MessageBoxButtons.OK);
                            p_objVo = null;
                            this.m_objView.m_cboYF_MCV.Focus();
                            return;
                        }
                        p_objVo.m_strMATERNALMCV_INT = this.m_objView.m_cboYF_MCV.Text.Trim();
                    }
                    if (this.m_objView.m_cboYF_MCH.Text != "")
                    {
                        if (!this.m_blnIsNUmber(this.m_objView.m_cboYF_MCH.Text.Trim()))
                        {
                            MessageBox.Show("请输入有效的数字！", "MCH", MessageBoxButtons.OK);
                            p_objVo = null;
                            this.m_objView.m_cboYF_MCH.Focus();
                            return;
                        }
                        p_objVo.m_strMATERNALMCH_INT = this.m_objView.m_cboYF_MCH.Text.Trim();
                    }

                    // Same coding as the group above, written to the husband fields.
                    if (this.m_objView.m_rdbZFXX_A.Checked)
                    {
                        p_objVo.m_strHUSBANDBLOODTYPE_CHR = "1";
                    }
                    else if (this.m_objView.m_rdbZFXX_B.Checked)
                    {
                        p_objVo.m_strHUSBANDBLOODTYPE_CHR = "2";
                    }
                    else if (this.m_objView.m_rdbZFXX_AB.Checked)
                    {
                        p_objVo.m_strHUSBANDBLOODTYPE_CHR = "3";
                    }
                    else if (this.m_objView.m_rdbZFXX_O.Checked)
                    {
                        p_objVo.m_strHUSBANDBLOODTYPE_CHR = "4";
                    }
                    if (this.m_objView.m_cboZF_MCV.Text != "")
                    {
                        if (!this.m_blnIsNUmber(this.m_objView.m_cboZF_MCV.Text.Trim()))
                        {
                            MessageBox.Show("请输入有效的数字！", "MCV", MessageBoxButtons.OK);
                            p_objVo = null;
                            this.m_objView.m_cboZF_MCV.Focus();
                            return;
                        }
                        p_objVo.m_strHUSBANDMCV_INT = this.m_objView.m_cboZF_MCV.Text.Trim();
                    }
                    if (this.m_objView.m_cboZF_MCH.Text != "")
                    {
                        if (!this.m_blnIsNUmber(this.m_objView.m_cboZF_MCH.Text.Trim()))
                        {
                            MessageBox.Show("请输入有效的数字！", "MCH", MessageBoxButtons.OK);
                            p_objVo = null;
                            this.m_objView.m_cboZF_MCH.Focus();
                            return;
                        }
                        p_objVo.m_strHUSBANDMCH_INT = this.m_objView.m_cboZF_MCH.Text.Trim();
                    }
                    // HIV screening codes: m_rdbHIVSC_WS→"0", m_rdbHIVSC_Yin→"1",
                    // m_rdbHIVSC_Yang→"2". The prenatal check section uses the same codes.
                    if (this.m_objView.m_rdbHIVSC_WS.Checked)
                    {
                        p_objVo.m_strHIVSCREENING_CHR = "0";
                    }
                    else if (this.m_objView.m_rdbHIVSC_Yin.Checked)
                    {
                        p_objVo.m_strHIVSCREENING_CHR = "1";
                    }
                    else if (this.m_objView.m_rdbHIVSC_Yang.Checked)
                    {
                        p_objVo.m_strHIVSCREENING_CHR = "2";
                    }
                    p_objVo.m_strURINEPROTEIN_VCHR = this.m_objView.m_cboFZJC_NDB.Text.Trim();
                    p_objVo.m_strLEUCORRHEANORMAL_VCHR = this.m_objView.m_cboFZJC_BDCG.Text.Trim();
                    if (this.m_objView.m_txtGNRS_Z.Text != "")
                    {
                        if (!this.m_blnIsNUmber(this.m_objView.m_txtGNRS_Z.Text.Trim()))
                        {
                            MessageBox.Show("请输入有效的数字！", "宫内妊娠(周)", MessageBoxButtons.OK);
                            p_objVo = null;
                            this.m_objView.m_txtGNRS_Z.Focus();
                            return;
                        }
                        p_objVo.m_strPREGNANCY_INT = this.m_objView.m_txtGNRS_Z.Text.Trim();
                    }
                    // "1" or "2". The text box is saved only for "2".
                    if (this.m_objView.m_rdbZDYJ_CJ.Checked)
                    {
                        p_objVo.m_strGUIDEIDEA_CHR = "1";
                    }
                    else if (this.m_objView.m_rdbZDYJ_QT.Checked)
                    {
                        p_objVo.m_strGUIDEIDEA_CHR = "2";
                        p_objVo.m_strGUIDEIDEAOTHER_VCHR = this.m_objView.m_cboZDYJ_QT.Text.Trim();
                    }
                    // Codes "0", "1" or "2". Each of the two non-zero codes saves the detail text
                    // from its own combo box.
                    if (this.m_objView.m_rdbCZGW_N.Checked)
                    {
                        p_objVo.m_strCSHIGHRISK_CHR = "0";
                    }
                    else if (this.m_objView.m_rdbCZGW_YB.Checked)
                    {
                        p_objVo.m_strCSHIGHRISK_CHR = "1";
                        p_objVo.m_strCSHIGHRISKYB_VCHR = this.m_objView.m_cboCZGW_YB.Text.Trim();
                    }
                    else if (this.m_objView.m_rdbCZGW_YZ.Checked)
                    {
                        p_objVo.m_strCSHIGHRISK_CHR = "2";
                        p_objVo.m_strCSHIGHRISKYZ_VCHR = this.m_objView.m_cboCZGW_YZ.Text.Trim();
                    }
                    if (this.m_objView.m_txtZYJCYZ.Text != "")
                    {
                        if (!this.m_blnIsNUmber(this.m_objView.m_txtZYJCYZ.Text.Trim()))
                        {
                            MessageBox.Show("请输入有效的数字！", "早孕检查孕周", MessageBoxButtons.OK);
                            p_objVo = null;
                            this.m_objView.m_txtZYJCYZ.Focus();
                            return;
                        }
                        p_objVo.m_strZYJCYZ_INT = this.m_objView.m_txtZYJCYZ.Text.Trim();
                    }
                    p_objVo.m_strJCYZ_VCHR = this.m_objView.m_txtJCYZ.Text.Trim();
                    // The register date follows the blank-mask rule and is stored as
                    // m_dtmDATEOFBUILDINGABOOK_DAT.
                    if (this.m_objView.m_dtpJCRQ.Text != "    年  月  日")
                        p_objVo.m_dtmDATEOFBUILDINGABOOK_DAT = System.Convert.ToDateTime(this.m_objView.m_dtpJCRQ.Text);
                    else
                        p_objVo.m_dtmDATEOFBUILDINGABOOK_DAT = DateTime.MinValue;
                    p_objVo.m_strUNITOFBUILDINGABOOK_VCHR = this.m_objView.m_cboJCDW.Text.Trim();
                    p_objVo.m_strPERSONOFBUILDINGABOOK = this.m_objView.m_txtJCR.Text.Trim();
                    // 检查结果
                    p_objVo.m_strJCYZHIV_VCHR = this.m_objView.m_cboJCYZ_HIV.Text.Trim();
                    p_objVo.m_strJCYZRPR_VCHR = this.m_objView.m_cboJCYZ_RPR.Text.Trim();
                    p_objVo.m_strJCYZHBV_VCHR = this.m_objView.m_cboJCYZ_HBV.Text.Trim();
                    p_objVo.m_strJCYZTSSC_VCHR = this.m_objView.m_cboJCYZ_TSSC.Text.Trim();
                    p_objVo.m_strJCYZCQSC_VCHR = this.m_objView.m_cboJCYZ_CQSC.Text.Trim();
                    p_objVo.m_strJCYZCQZD_VCHR = this.m_objView.m_cboJCYZ_CQZD.Text.Trim();

                    // 检查结果(检验结果值)
                    p_objVo.m_strJCJGHIV_VCHR = this.m_objView.m_cboJCJG_HIV.Text.Trim();
                    p_objVo.m_strJCJGRPR_VCHR = this.m_objView.m_cboJCJG_RPR.Text.Trim();
                    p_objVo.m_strJCJGHBV_VCHR = this.m_objView.m_cboJCJG_HBV.Text.Trim();
                    p_objVo.m_strJCJGTSSC_VCHR = this.m_objView.m_cboJCJG_TSSC.Text.Trim();
                    p_objVo.m_strJCJGCQSC_VCHR = this.m_objView.m_cboJCJG_CQSC.Text.Trim();
                    p_objVo.m_strJCJGCQZD_VCHR = this.m_objView.m_cboJCJG_CQZD.Text.Trim();
                    #endregion

                    #region 系统信息
                    // Stamps the record with the employee id of the signed-in user from the global
                    // info. This runs only when every check above has passed.
                    p_objVo.m_strOPERATORID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                    #endregion
                }
            }
        }

        internal void m_mthGetValueFromPrenatalHealthView(ref clsPrenatalHealthVO p_objVo)
        {
            // Reads one prenatal check into p_objVo, setting it to null on any failed check, as
            // m_mthGetValueFromBuiltCopiesRecordView does. A check has to belong to a pregnancy,
            // so an empty pregnancy selector stops the read and switches tabControl1 to the
            // register page.
            if (this.m_objView.m_cmbPregCount.Text.Trim() == string.Empty)
            {
                MessageBox.Show("孕次不能为空，请先填写建册记录！", "产前保健", MessageBoxButtons.OK);
                if (this.m_objView.tabControl1.SelectedIndex != 0)
                {
                    this.m_objView.tabControl1.SelectedIndex = 0;
                }
                p_objVo = null;
                return;
            }
            // Links the check to the pregnancy selected in m_cmbPregCount, not to anything typed
            // on this page.
            p_objVo.m_strGRAVIDITY_INT = this.m_objView.m_cmbPregCount.Text.Trim();
            #region 妊娠期骨盆测量情况
            // The pelvic measurements follow the optional numeric pattern. These fields are
            // cleared only by the type 1 and type 2 resets.
            if (this.m_objView.m_txtQQSJJJ.Text != "")
            {
                if (!this.m_blnIsNUmber(this.m_objView.m_txtQQSJJJ.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", " 髂前上棘间径", MessageBoxButtons.OK);
                    p_objVo = null;
                    this.m_objView.m_txtQQSJJJ.Focus();
                    return;
                }
                p_objVo.m_strQQSJJJ_INT = this.m_objView.m_txtQQSJJJ.Text.Trim();
            }
            if (this.m_objView.m_txtQJJJ.Text != "")
            {
                if (!this.m_blnIsNUmber(this.m_objView.m_txtQJJJ.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "髂嵴间径", MessageBoxButtons.OK);
                    p_objVo = null;
                    this.m_objView.m_txtQJJJ.Focus();
                    return;
                }
                p_objVo.m_strQJJJ_INT = this.m_objView.m_txtQJJJ.Text.Trim();
            }
            if (this.m_objView.m_txtDCWJ.Text != "")
            {
                if (!this.m_blnIsNUmber(this.m_objView.m_txtDCWJ.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", " 骶耻外径", MessageBoxButtons.OK);
                    p_objVo = null;
                    this.m_objView.m_txtDCWJ.Focus();
                    return;
                }
                p_objVo.m_strDCWJ_INT = this.m_objView.m_txtDCWJ.Text.Trim();
            }
            if (this.m_objView.m_txtZGJJJJ.Text != "")
            {
                if (!this.m_blnIsNUmber(this.m_objView.m_txtZGJJJJ.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "坐骨结节间径", MessageBoxButtons.OK);
                    p_objVo = null;
                    this.m_objView.m_txtZGJJJJ.Focus();
                    return;
                }
                p_objVo.m_strZGJJJJ_INT = this.m_objView.m_txtZGJJJJ.Text.Trim();
            }
            // Same HIV codes as the register: "0", "1", "2", or unset when nothing is checked.
            if (this.m_objView.m_rdbCQBJ_HIVSC_WS.Checked)
            {
                p_objVo.m_strHIVSCREENING_CHR = "0";
            }
            else if (this.m_objView.m_rdbCQBJ_HIVSC_Yin.Checked)
            {
                p_objVo.m_strHIVSCREENING_CHR = "1";
            }
            else if (this.m_objView.m_rdbCQBJ_HIVSC_Yang.Checked)
            {
                p_objVo.m_strHIVSCREENING_CHR = "2";

            }
            #endregion

            #region 产前检查
            // The check date is required, unlike the optional dates elsewhere. The text is
            // converted only after the blank mask text has been ruled out.
            if (this.m_objView.m_dtpCQJCJL_RQ.Text == "    年  月  日")
            {
                MessageBox.Show("请选检查日期！", "产前检查记录", MessageBoxButtons.OK);
                p_objVo = null;
                this.m_objView.m_dtpCQJCJL_RQ.Focus();
                return;
            }
            // This date is what the record selector shows, through the DisplayMember set in
            // m_mthBindingSource.
            p_objVo.m_dtmDATE_DAT = Convert.ToDateTime(this.m_objView.m_dtpCQJCJL_RQ.Text);
            if (this.m_objView.m_txtCQJCJL_YZ.Text != "")
            {
                if (!this.m_blnIsNUmber(this.m_objView.m_txtCQJCJL_YZ.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "孕周", MessageBoxButtons.OK);
                    p_objVo = null;
                    this.m_objView.m_txtCQJCJL_YZ.Focus();
                    return;
                }
                p_objVo.m_strGESTATIONALWEEKS_INT = this.m_objView.m_txtCQJCJL_YZ.Text.Trim();
            }
            // "0" or "1". The detail text is saved only with "1".
            if (this.m_objView.m_rdbCJQK_WJYC.Checked)
            {
                p_objVo.m_strANTSCRCON_CHR = "0";
            }
            else if (this.m_objView.m_rdbCJQK_GW.Checked)
            {
                p_objVo.m_strANTSCRCON_CHR = "1";
                p_objVo.m_strHIGHRISKCONDITION_VCHR = this.m_objView.m_cboCJQK_GW.Text.Trim();
            }
            p_objVo.m_strREMARKS_VCHR = this.m_objView.m_cboBZZTXM.Text.Trim();
            p_objVo.m_strCHECKINSTITUTION_VCHR = this.m_objView.m_cboCQJCJL_JCDW.Text.Trim();
            p_objVo.m_strCHECKERSIGN_VCHR = this.m_objView.m_txtJCZQM.Text.Trim();
            #endregion

            #region 系统信息
            // Same operator stamp as the register record, reached only after every check passes.
            p_objVo.m_strOPERATORID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            #endregion
        }

        internal void m_mthGetValueFromDeliveryRecordView(ref clsDeliveryRecordVO p_objVo)
        {
            // Reads the single delivery record for the selected pregnancy. The rules match the
            // prenatal read: empty pregnancy selector or bad number means null and a message.
            if (this.m_objView.m_cmbPregCount.Text.Trim() == string.Empty)
            {
                MessageBox.Show("孕次不能为空，请先填写建册记录！", "分娩记录", MessageBoxButtons.OK);
                if (this.m_objView.tabControl1.SelectedIndex != 0)
                {
                    this.m_objView.tabControl1.SelectedIndex = 0;
                }
                p_objVo = null;
                return;
            }
            p_objVo.m_strGRAVIDITY_INT = this.m_objView.m_cmbPregCount.Text.Trim();
            p_objVo.m_strPRENATALHJALRIRIA_VCHR = this.m_objView.m_cboFMYY.Text.Trim();
            // The codes are "0", "2" and "3"; "1" is not used. Both non-zero codes save the same
            // detail text, and m_mthSetDeliveryRecordView decodes the same three values.
            if (this.m_objView.m_rdbFMGWPD_N.Checked)
            {
                p_objVo.m_strHIGHRISKEVALUATE_CHR = "0";
            }
            else if (this.m_objView.m_rdbFMGWPD_YB.Checked)
            {
                p_objVo.m_strHIGHRISKEVALUATE_CHR = "2";
                p_objVo.m_strHIGHRISKFACTOR_VCHR = this.m_objView.m_cboFMGWPD_GWYS.Text.Trim();
            }
            else if (this.m_objView.m_rdbFMGWPD_YZ.Checked)
            {
                p_objVo.m_strHIGHRISKEVALUATE_CHR = "3";
                p_objVo.m_strHIGHRISKFACTOR_VCHR = this.m_objView.m_cboFMGWPD_GWYS.Text.Trim();
            }
            // An optional date following the blank-mask rule.
            if (this.m_objView.m_dtpFMRQ.Text != "    年  月  日")
                p_objVo.m_dtmPRENATALDATE_DAT = System.Convert.ToDateTime(this.m_objView.m_dtpFMRQ.Text);
            else
                p_objVo.m_dtmPRENATALDATE_DAT = DateTime.MinValue;
            if (this.m_objView.m_txtFMYZ.Text != "")
            {
                if (!this.m_blnIsNUmber(this.m_objView.m_txtFMYZ.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "分娩孕周", MessageBoxButtons.OK);
                    p_objVo = null;
                    this.m_objView.m_txtFMYZ.Focus();
                    return;
                }
                p_objVo.m_strGESTATIONALWEEKSOFPRENATAL = this.m_objView.m_txtFMYZ.Text.Trim();
            }
            // Each radio group below is stored as a one-character code from "1" up, in the order
            // of its buttons. A group with nothing checked leaves its field unset.
            // m_mthSetDeliveryRecordView decodes the same numbers, so the order here and there
            // must match.
            if (this.m_objView.m_rdbFMJJ_HC.Checked)
            {
                p_objVo.m_strPRENATALEND_CHR = "1";
            }
            else if (this.m_objView.m_rdbFMJJ_ST.Checked)
            {
                p_objVo.m_strPRENATALEND_CHR = "2";
            }
            else if (this.m_objView.m_rdbFMJJ_SC.Checked)
            {
                p_objVo.m_strPRENATALEND_CHR = "3";
            }
            else if (this.m_objView.m_rdbFMJJ_QT.Checked)
            {
                p_objVo.m_strPRENATALEND_CHR = "4";
            }
            if (this.m_objView.m_rdbJSFF_ZYFM.Checked)
            {
                p_objVo.m_strDELIVERMETHOD_CHR = "1";
            }
            else if (this.m_objView.m_rdbJSFF_XFJS.Checked)
            {
                p_objVo.m_strDELIVERMETHOD_CHR = "2";
            }
            else if (this.m_objView.m_rdbJSFF_JFJS.Checked)
            {
                p_objVo.m_strDELIVERMETHOD_CHR = "3";
            }
            // Eight buttons coded "1" to "8" in this order.
            if (this.m_objView.m_rdbFMFS_SC.Checked)
            {
                p_objVo.m_strPRENATAWAY_CHR = "1";
            }
            else if (this.m_objView.m_rdbFMFS_XYC.Checked)
            {
                p_objVo.m_strPRENATAWAY_CHR = "2";
            }
            else if (this.m_objView.m_rdbFMFS_QC.Checked)
            {
                p_objVo.m_strPRENATAWAY_CHR = "3";
            }
            else if (this.m_objView.m_rdbFMFS_PGC.Checked)
            {
                p_objVo.m_strPRENATAWAY_CHR = "4";
            }
            else if (this.m_objView.m_rdbFMFS_TZC.Checked)
            {
                p_objVo.m_strPRENATAWAY_CHR = "5";
            }
            else if (this.m_objView.m_rdbFMFS_TQYC.Checked)
            {
                p_objVo.m_strPRENATAWAY_CHR = "6";
            }
            else if (this.m_objView.m_rdbFMFS_HT.Checked)
            {
                p_objVo.m_strPRENATAWAY_CHR = "7";
            }
            else if (this.m_objView.m_rdbFMFS_QT.Checked)
            {
                p_objVo.m_strPRENATAWAY_CHR = "8";
            }
            // This group starts at "0" instead of "1".
            if (this.m_objView.m_rdbGWZG_JWWGW.Checked)
            {
                p_objVo.m_strCYSYFGWZG_CHR = "0";
            }
            else if (this.m_objView.m_rdbGWZG_QY.Checked)
            {
                p_objVo.m_strCYSYFGWZG_CHR = "1";
            }
            else if (this.m_objView.m_rdbGWZG_HZ.Checked)
            {
                p_objVo.m_strCYSYFGWZG_CHR = "2";
            }
            if (this.m_objView.m_rdbBCRSTS_1T.Checked)
            {
                p_objVo.m_strBCRSTS_CHR = "1";
            }
            else if (this.m_objView.m_rdbBCRSTS_2T.Checked)
            {
                p_objVo.m_strBCRSTS_CHR = "2";
            }
            else if (this.m_objView.m_rdbBCRSTS_3T.Checked)
            {
                p_objVo.m_strBCRSTS_CHR = "3";
            }
            else if (this.m_objView.m_rdbBCRSTS_4T.Checked)
            {
                p_objVo.m_strBCRSTS_CHR = "4";
            }
            else if (this.m_objView.m_rdbBCRSTS_5T.Checked)
            {
                p_objVo.m_strBCRSTS_CHR = "5";
            }
            // Coded "1", "2", "3" for m_rdbXSEXB_Boy, m_rdbXSEXB_Girl and m_rdbXSEXB_BM.
            if (this.m_objView.m_rdbXSEXB_Boy.Checked)
            {
                p_objVo.m_strNEONATALSEX_CHR = "1";
            }
            else if (this.m_objView.m_rdbXSEXB_Girl.Checked)
            {
                p_objVo.m_strNEONATALSEX_CHR = "2";
            }
            else if (this.m_objView.m_rdbXSEXB_BM.Checked)
            {
                p_objVo.m_strNEONATALSEX_CHR = "3";
            }
            if (this.m_objView.m_txtCSTZ.Text != "")
            {
                if (!this.m_blnIsNUmber(this.m_objView.m_txtCSTZ.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "出生体重", MessageBoxButtons.OK);
                    p_objVo = null;
                    this.m_objView.m_txtCSTZ.Focus();
                    return;
                }
                p_objVo.m_strNEONATALWEIGHT_INT = this.m_objView.m_txtCSTZ.Text.Trim();
            }
            if (this.m_objView.m_txtWCE_SC.Text != "")
            {
                if (!this.m_blnIsNUmber(this.m_objView.m_txtWCE_SC.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "身长", MessageBoxButtons.OK);
                    p_objVo = null;
                    this.m_objView.m_txtWCE_SC.Focus();
                    return;
                }
                p_objVo.m_strNEONATALHEIGHT_INT = this.m_objView.m_txtWCE_SC.Text.Trim();
            }
            // "0" or "1". The detail text is saved only with "1".
            if (this.m_objView.m_rdbXSEHBZ_N.Checked)
            {
                p_objVo.m_strNEONATALCOMPLICATION_CHR = "0";
            }
            else if (this.m_objView.m_rdbXSEHBZ_Y.Checked)
            {
                p_objVo.m_strNEONATALCOMPLICATION_CHR = "1";
                p_objVo.m_strNEONATALCOMPLICATION_VCHR = this.m_objView.m_cboXSEHBZ_Y.Text.Trim();
            }
            // Codes "1" to "4".
            if (this.m_objView.m_rdbXSEZG_ZY.Checked)
            {
                p_objVo.m_strNEONATALOUTCOME_CHR = "1";
            }
            else if (this.m_objView.m_rdbXSEZG_HZ.Checked)
            {
                p_objVo.m_strNEONATALOUTCOME_CHR = "2";
            }
            else if (this.m_objView.m_rdbXSEZG_ZhuanYuan.Checked)
            {
                p_objVo.m_strNEONATALOUTCOME_CHR = "3";
            }
            else if (this.m_objView.m_rdbXSEZG_SW.Checked)
            {
                // The date in m_dtpXSEZG_SWRQ is read only when code "4" is chosen. With any other
                // choice m_dtmDIEDATE_DAT is left unset.
                p_objVo.m_strNEONATALOUTCOME_CHR = "4";
                if (this.m_objView.m_dtpXSEZG_SWRQ.Text != "    年  月  日")
                    p_objVo.m_dtmDIEDATE_DAT = System.Convert.ToDateTime(this.m_objView.m_dtpXSEZG_SWRQ.Text);
                else
                    p_objVo.m_dtmDIEDATE_DAT = DateTime.MinValue;
            }
            // An optional date following the blank-mask rule, read whatever outcome is chosen.
            if (this.m_objView.m_dtpXSECYRQ.Text != "    年  月  日")
                p_objVo.m_dtmNEONATALCYDATE_DAT = System.Convert.ToDateTime(this.m_objView.m_dtpXSECYRQ.Text);
            else
                p_objVo.m_dtmNEONATALCYDATE_DAT = DateTime.MinValue;
            // The operator stamp is set only when the read has not already stopped.
            p_objVo.m_strOPERATORID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
        }

        internal void m_mthGetPosFolUpCardView(ref clsPostpartumFollowUpCardVO p_objVo)
        {
            // Reads one follow-up card into p_objVo, setting it to null on failure, and requires a
            // selected pregnancy like the other sections.
            if (this.m_objView.m_cmbPregCount.Text.Trim() == string.Empty)
            {
                MessageBox.Show("孕次不能为空，请先填写建册记录！", "产后访视记录卡", MessageBoxButtons.OK);
                if (this.m_objView.tabControl1.SelectedIndex != 0)
                {
                    this.m_objView.tabControl1.SelectedIndex = 0;
                }
                p_objVo = null;
                return;
            }
            p_objVo.m_strGRAVIDITY_INT = this.m_objView.m_cmbPregCount.Text.Trim();
            // Each card has a mother part and a newborn part, each with its own date. The card is
            // rejected only when both dates are blank, so either part may be filled in alone.
            if (this.m_objView.m_dtpCFQK_RQ.Text == "    年  月  日" && this.m_objView.m_dtpXSEQK_RQ.Text == "    年  月  日")
            {
                p_objVo = null;
                MessageBox.Show("请选择访视日期！", "访视日期", MessageBoxButtons.OK);
                return;
            }
            // Whichever visit date is blank is stored as DateTime.MinValue.
            if (this.m_objView.m_dtpCFQK_RQ.Text != "    年  月  日")
                p_objVo.m_dtmDATEOFPARTURIENT_DAT = System.Convert.ToDateTime(this.m_objView.m_dtpCFQK_RQ.Text);
            else
                p_objVo.m_dtmDATEOFPARTURIENT_DAT = DateTime.MinValue;
            // Blood pressure and temperature follow the optional numeric pattern.
            if (this.m_objView.m_txtCFQK_SSY.Text != "")
            {
                if (!this.m_blnIsNUmber(this.m_objView.m_txtCFQK_SSY.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "血压", MessageBoxButtons.OK);
                    p_objVo = null;
                    this.m_objView.m_txtCFQK_SSY.Focus();
                    return;
                }
                p_objVo.m_strSYSTOLICPRESSURE_INT = this.m_objView.m_txtCFQK_SSY.Text.Trim();
            }
            if (this.m_objView.m_txtCFQK_SZY.Text != "")
            {
                if (!this.m_blnIsNUmber(this.m_objView.m_txtCFQK_SZY.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "血压", MessageBoxButtons.OK);
                    p_objVo = null;
                    this.m_objView.m_txtCFQK_SZY.Focus();
                    return;
                }
                p_objVo.m_strDIASTOLICPRESSURE_INT = this.m_objView.m_txtCFQK_SZY.Text.Trim();
            }
            if (this.m_objView.m_txtCFQK_TW.Text != "")
            {
                if (!this.m_blnIsNUmber(this.m_objView.m_txtCFQK_TW.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "体温", MessageBoxButtons.OK);
                    p_objVo = null;
                    this.m_objView.m_txtCFQK_TW.Focus();
                    return;
                }
                p_objVo.m_strBODYTEMPERATUREOFPARTURIENT = this.m_objView.m_txtCFQK_TW.Text.Trim();
            }
            // The mother's findings are copied as free text with no check.
            p_objVo.m_strBREAST_VCHR = this.m_objView.m_cboCFQK_RF.Text.Trim();
            p_objVo.m_strWOMBREDINTEGRATION_VCHR = this.m_objView.m_cboCFQK_ZGFJ.Text.Trim();
            p_objVo.m_strWOUND_VCHR = this.m_objView.m_cboCFQK_SK.Text.Trim();
            p_objVo.m_strLOCHIA_VCHR = this.m_objView.m_cboCFQK_EL.Text.Trim();
            p_objVo.m_strOTHEROFPARTURIENT_VCHR = this.m_objView.m_cboCFQK_QT.Text.Trim();
            p_objVo.m_strCHECKEROFPARTURIENT_VCHR = this.m_objView.m_txtCFQK_JCZ.Text.Trim();
            p_objVo.m_strSUBJECT_VCHR = this.m_objView.m_txtCFQK_SJZ.Text.Trim();
            // The newborn visit date follows the blank-mask rule.
            if (this.m_objView.m_dtpXSEQK_RQ.Text != "    年  月  日")
                p_objVo.m_dtmDATEOFNEONATAL_DAT = System.Convert.ToDateTime(this.m_objView.m_dtpXSEQK_RQ.Text);
            else
                p_objVo.m_dtmDATEOFNEONATAL_DAT = DateTime.MinValue;
            if (this.m_objView.m_txtXSEQK_TZ.Text != "")
            {
                if (!this.m_blnIsNUmber(this.m_objView.m_txtXSEQK_TZ.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "体重", MessageBoxButtons.OK);
                    p_objVo = null;
                    this.m_objView.m_txtXSEQK_TZ.Focus();
                    return;
                }
                p_objVo.m_strWEIGHT_INT = this.m_objView.m_txtXSEQK_TZ.Text.Trim();
            }
            if (this.m_objView.m_txtXSEQK_TW.Text != "")
            {
                if (!this.m_blnIsNUmber(this.m_objView.m_txtXSEQK_TW.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "体温", MessageBoxButtons.OK);
                    p_objVo = null;
                    this.m_objView.m_txtXSEQK_TW.Focus();
                    return;
                }
                p_objVo.m_strBODYTEMPERATUREOFNEONATAL = this.m_objView.m_txtXSEQK_TW.Text.Trim();
            }
            // Codes "1", "2", "3" in button order. m_mthSetPosFolUpCardView reads them back.
            if (this.m_objView.m_rdbWYFS_CMRWY.Checked)
            {
                p_objVo.m_strFEEDINGPATTERNS_CHR = "1";
            }
            else if (this.m_objView.m_rdbWYFS_HHWY.Checked)
            {
                p_objVo.m_strFEEDINGPATTERNS_CHR = "2";
            }
            else if (this.m_objView.m_rdbWYFS_RGWY.Checked)
            {
                p_objVo.m_strFEEDINGPATTERNS_CHR = "3";
            }
            p_objVo.m_strICTERUS_VCHR = this.m_objView.m_cboXSEQK_HD.Text.Trim();
            p_objVo.m_strUMBILICALREGION_VCHR = this.m_objView.m_cboXSEQK_QB.Text.Trim();
            p_objVo.m_strOTHEROFNEONATAL_VCHR = this.m_objView.m_cboXSEQK_QT.Text.Trim();
            p_objVo.m_strCHECKEROFNEONATAL_VCHR = this.m_objView.m_txtXSEQK_JCZ.Text.Trim();
            p_objVo.m_strSIGNATUREOFPARENT_VCHR = this.m_objView.m_txtXSEQK_JZQM.Text.Trim();
            // The operator stamp is the last step.
            p_objVo.m_strOPERATORID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
        }

        #endregion

        #region 设置进行保存的视图
        internal void m_mthDisplayBaseInfo()
        {
            // Clears the header fields and then fills them from m_objCurrentInhabitantVO. With no
            // current resident the fields simply stay empty.
            this.m_mthClearBaseInfo();
            if (this.m_objCurrentInhabitantVO != null)
            {
                this.m_objView.m_txtInhabitantName.Text = this.m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR;
                this.m_objView.m_txtInhabitantID.Text = this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR;
                this.m_objView.m_txtIDCard.Text = this.m_objCurrentInhabitantVO.m_strIDCARD_VCHR;
                this.m_objView.m_txtPatientCardID.Text = this.m_objCurrentInhabitantVO.m_strPATIENTCARDID_CHR;
                this.m_objView.m_txtCultureDegree.Text = this.m_objCurrentInhabitantVO.m_strCULTURE_VCHR;
                this.m_objView.m_txtCareer.Text = this.m_objCurrentInhabitantVO.m_strCAREER_VCHR;
                this.m_objView.m_txtHomeAddress.Text = this.m_objCurrentInhabitantVO.m_strHOMEADDRESS_VCHR;
                this.m_objView.m_txtWorkUnit.Text = this.m_objCurrentInhabitantVO.m_strWORKPLACE_VCHR;
                this.m_objView.m_txtPhoneNum.Text = this.m_objCurrentInhabitantVO.m_strPHONENUMBER_VCHR;

                // Puts the resident name into the follow-up card's two signature fields, as
                // m_mthClearPostpartumFollowUpCard does.
                this.m_objView.m_txtCFQK_SJZ.Text = this.m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR;
                this.m_objView.m_txtXSEQK_JZQM.Text = this.m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR;
            }
        }

        /// <summary>
        /// 显示建册记录信息
        /// </summary>
        /// <param name="p_objVo"></param>
        internal void m_mthSetToBuiltCopiesRecordView(clsBuiltCopiesRecordVO p_objVo)
        {
            // Writes a register record to the form field by field. The form should be cleared
            // first with m_mthClearBuiltCopiesRecord, because check boxes and radio buttons here
            // are only ever set to true, never back to false.
            this.m_objView.m_txtRestPlaceProvince.Text = p_objVo.m_strRESTPLACEPROVINCE_VCHR;
            this.m_objView.m_txtRestPlaceCity.Text = p_objVo.m_strRESTPLACECITY_VCHR;
            this.m_objView.m_txtRestPlaceCounty.Text = p_objVo.m_strRESTPLACECOUNTY_VCHR;
            this.m_objView.m_txtRestPlaceTown.Text = p_objVo.m_strRESTPLACETOWN_VCHR;
            this.m_objView.m_txtRestPlaceVillage.Text = p_objVo.m_strRESTPLACEVILLAGE_VCHR;
            this.m_objView.m_txtRestPlaceHao.Text = p_objVo.m_strRESTPLACEHAUSNUMMER_VCHR;
            this.m_objView.m_txtRestPlaceShi.Text = p_objVo.m_strRESTPLACEROOM_VCHR;
            // DateTime.MinValue means no date, so the field keeps its blank placeholder. Other
            // dates are written in the yyyy年MM月dd日 pattern.
            if (p_objVo.m_dtmRESIDEFROMDATE_DAT != DateTime.MinValue)
            {
                this.m_objView.m_dtpResideFromDate.Text = p_objVo.m_dtmRESIDEFROMDATE_DAT.ToString("yyyy年MM月dd日");
            }
            this.m_objView.m_txtZFXM.Text = p_objVo.m_strNAMEOFHUSBAND_VCHR;
            this.m_objView.m_txtZFHKProvince.Text = p_objVo.m_strZFHKPROVINCE_VCHR;
            this.m_objView.m_txtZFHKCity.Text = p_objVo.m_strZFHKCITY_VCHR;
            this.m_objView.m_txtZFHKCounty.Text = p_objVo.m_strZFHKCOUNTY_VCHR;
            this.m_objView.m_txtZFHKTown.Text = p_objVo.m_strZFHKTOWN_VCHR;
            this.m_objView.m_txtZFHKVillage.Text = p_objVo.m_strZFHKVILLAGE_VCHR;
            this.m_objView.m_txtZFHKMPH.Text = p_objVo.m_strZFHKHAUSNUMMER_VCHR;
            this.m_objView.m_txtYJSSui.Text = p_objVo.m_strMENSTRUALHISTORY_INT;
            this.m_objView.m_txtYJSXJQ.Text = p_objVo.m_strMENSTRUALPERIOD_INT;
            this.m_objView.m_txtYJSYJZQ.Text = p_objVo.m_strMENSTRUALCYCLE_INT;
            if (p_objVo.m_dtmLASTMENSTRUALDATE_DAT != DateTime.MinValue)
            {
                this.m_objView.m_dtpMCYJ.Text = p_objVo.m_dtmLASTMENSTRUALDATE_DAT.ToString("yyyy年MM月dd日");
            }
            if (p_objVo.m_dtmEXPECTEDDATEOFCONFINEMENT != DateTime.MinValue)
            {
                this.m_objView.m_dtpYCQ.Text = p_objVo.m_dtmEXPECTEDDATEOFCONFINEMENT.ToString("yyyy年MM月dd日");
            }
            this.m_objView.m_txtYC.Text = p_objVo.m_strGRAVIDITY_INT;
            this.m_objView.m_txtCC.Text = p_objVo.m_strPARITY_INT;
            this.m_objView.m_txtCH.Text = p_objVo.m_strSURVIVAL_INT;
            this.m_objView.m_txtZRLC.Text = p_objVo.m_strSPONTANEOUSABORTION_INT;
            this.m_objView.m_txtRGLC.Text = p_objVo.m_strINDUCEDABORTION_INT;
            // Codes are decoded with the same values the read method writes. Unknown or missing
            // codes leave both buttons unchecked.
            if (p_objVo.m_strISABNORMALREPRODUCTIE == "0")
            {
                this.m_objView.m_rdbYCSYS_N.Checked = true;
            }
            else if (p_objVo.m_strISABNORMALREPRODUCTIE == "1")
            {
                this.m_objView.m_rdbYCSYS_Y.Checked = true;
                this.m_objView.m_cboYCSYS.Text = p_objVo.m_strABNORMALREPRODUCTIEHISTORY;
            }
            // Reads the 8-character flag string built in the read method. Position 0 set to '1'
            // means "none". Otherwise positions 1 to 7 map to the boxes in the same order.
            // Example: "00100001" checks m_chkJZS_XYB and m_chkJZS_QT and fills the "other" text.
            // Indexing needs the string to be at least 8 characters long.
            if (p_objVo.m_strFAMILYDISEASEHISTORY_CHR[0] == '1')
            {
                this.m_objView.m_chkJZS_N.Checked = true;
            }
            else
            {
                // Position 7 is the last one read; it also restores the "other" text.
                if (p_objVo.m_strFAMILYDISEASEHISTORY_CHR[1] == '1')
                {
                    this.m_objView.m_chkJZS_DZHPX.Checked = true;
                }
                if (p_objVo.m_strFAMILYDISEASEHISTORY_CHR[2] == '1')
                {
                    this.m_objView.m_chkJZS_XYB.Checked = true;
                }
                if (p_objVo.m_strFAMILYDISEASEHISTORY_CHR[3] == '1')
                {
                    this.m_objView.m_chkJZS_G6PD.Checked = true;
                }
                if (p_objVo.m_strFAMILYDISEASEHISTORY_CHR[4] == '1')
                {
                    this.m_objView.m_chkJZS_JSB.Checked = true;
                }
                if (p_objVo.m_strFAMILYDISEASEHISTORY_CHR[5] == '1')
                {
                    this.m_objView.m_chkJZS_XTYX.Checked = true;
                }
                if (p_objVo.m_strFAMILYDISEASEHISTORY_CHR[6] == '1')
                {
                    this.m_objView.m_chkJZS_XTXXZB.Checked = true;
                }
                if (p_objVo.m_strFAMILYDISEASEHISTORY_CHR[7] == '1')
                {
                    this.m_objView.m_chkJZS_QT.Checked = true;
                    this.m_objView.m_cboJZSQT.Text = p_objVo.m_strFAMILYDISEASEHISTORYOTHER;
                }
            }
            // Reads the 13-character string: position 0 is "none", positions 1 to 12 are the boxes
            // in read order.
            if (p_objVo.m_strPREGNANCYABNORMALITY[0] == '1')
            {
                this.m_objView.m_chkBCRSQK_N.Checked = true;
            }
            else
            {
                if (p_objVo.m_strPREGNANCYABNORMALITY[1] == '1')
                {
                    this.m_objView.m_chkBCRSQK_FR.Checked = true;
                }
                if (p_objVo.m_strPREGNANCYABNORMALITY[2] == '1')
                {
                    this.m_objView.m_chkBCRSQK_FZ.Checked = true;
                }
                if (p_objVo.m_strPREGNANCYABNORMALITY[3] == '1')
                {
                    this.m_objView.m_chkBCRSQK_LG.Checked = true;
                }
                if (p_objVo.m_strPREGNANCYABNORMALITY[4] == '1')
                {
                    this.m_objView.m_chkBCRSQK_XCBXJB.Checked = true;
                }
                if (p_objVo.m_strPREGNANCYABNORMALITY[5] == '1')
                {
                    this.m_objView.m_chkBCRSQK_XZLC.Checked = true;
                }
                if (p_objVo.m_strPREGNANCYABNORMALITY[6] == '1')
                {
                    this.m_objView.m_chkBCRSQK_FYYW.Checked = true;
                }
                if (p_objVo.m_strPREGNANCYABNORMALITY[7] == '1')
                {
                    this.m_objView.m_chkBCRSQK_YFJZ.Checked = true;
                }
                if (p_objVo.m_strPREGNANCYABNORMALITY[8] == '1')
                {
                    this.m_objView.m_chkBCRSQK_XD.Checked = true;
                }
                if (p_objVo.m_strPREGNANCYABNORMALITY[9] == '1')
                {
                    this.m_objView.m_chkBCRSQK_SCJCS.Checked = true;
                }
                if (p_objVo.m_strPREGNANCYABNORMALITY[10] == '1')
                {
                    this.m_objView.m_chkBCRSQK_XY.Checked = true;
                }
                if (p_objVo.m_strPREGNANCYABNORMALITY[11] == '1')
                {
                    this.m_objView.m_chkBCRSQK_JCXX.Checked = true;
                }
                if (p_objVo.m_strPREGNANCYABNORMALITY[12] == '1')
                {
                    this.m_objView.m_chkBCRSQK_QT.Checked = true;
                    this.m_objView.m_cboBCRSQK_QT.Text = p_objVo.m_strPREGNANCYABNORMALITYOTHER;
                }
            }
            // Reads the 19-character string: position 0 is "none", positions 1 to 18 are the
            // boxes, with position 18 also restoring the "other" text.
            if (p_objVo.m_strDISEASEHISTORY_CHR[0] == '1')
            {
                this.m_objView.m_chkYFJWS_N.Checked = true;
            }
            else
            {
                if (p_objVo.m_strDISEASEHISTORY_CHR[1] == '1')
                {
                    this.m_objView.m_chkYFJWS_XZB.Checked = true;
                }
                if (p_objVo.m_strDISEASEHISTORY_CHR[2] == '1')
                {
                    this.m_objView.m_chkYFJWS_MXGXY.Checked = true;
                }
                if (p_objVo.m_strDISEASEHISTORY_CHR[3] == '1')
                {
                    this.m_objView.m_chkYFJWS_GY.Checked = true;
                }
                if (p_objVo.m_strDISEASEHISTORY_CHR[4] == '1')
                {
                    this.m_objView.m_chkYFJWS_FJH.Checked = true;
                }
                if (p_objVo.m_strDISEASEHISTORY_CHR[5] == '1')
                {
                    this.m_objView.m_chkYFJWS_PX.Checked = true;
                }
                if (p_objVo.m_strDISEASEHISTORY_CHR[6] == '1')
                {
                    this.m_objView.m_chkYFJWS_TNB.Checked = true;
                }
                if (p_objVo.m_strDISEASEHISTORY_CHR[7] == '1')
                {
                    this.m_objView.m_chkYFJWS_XYB.Checked = true;
                }
                if (p_objVo.m_strDISEASEHISTORY_CHR[8] == '1')
                {
                    this.m_objView.m_chkYFJWS_SB.Checked = true;
                }
                if (p_objVo.m_strDISEASEHISTORY_CHR[9] == '1')
                {
                    this.m_objView.m_chkYFJWS_FXB.Checked = true;
                }
                if (p_objVo.m_strDISEASEHISTORY_CHR[10] == '1')
                {
                    this.m_objView.m_chkYFJWS_YWGMS.Checked = true;
                }
                if (p_objVo.m_strDISEASEHISTORY_CHR[11] == '1')
                {
                    this.m_objView.m_chkYFJWS_JSB.Checked = true;
                }
                if (p_objVo.m_strDISEASEHISTORY_CHR[12] == '1')
                {
                    this.m_objView.m_chkYFJWS_XCBXJB.Checked = true;
                }
                if (p_objVo.m_strDISEASEHISTORY_CHR[13] == '1')
                {
                    this.m_objView.m_chkYFJWS_FKZL.Checked = true;
                }
                if (p_objVo.m_strDISEASEHISTORY_CHR[14] == '1')
                {
                    this.m_objView.m_chkYFJWS_JKS.Checked = true;
                }
                if (p_objVo.m_strDISEASEHISTORY_CHR[15] == '1')
                {
                    this.m_objView.m_chkYFJWS_GPWSS.Checked = true;
                }
                if (p_objVo.m_strDISEASEHISTORY_CHR[16] == '1')
                {
                    this.m_objView.m_chkYFJWS_G6PDQFZ.Checked = true;
                }
                if (p_objVo.m_strDISEASEHISTORY_CHR[17] == '1')
                {
                    this.m_objView.m_chkYFJWS_DZHPX.Checked = true;
                }
                if (p_objVo.m_strDISEASEHISTORY_CHR[18] == '1')
                {
                    this.m_objView.m_chkYFJWS_QT.Checked = true;
                    this.m_objView.m_cboYFJWS_QT.Text = p_objVo.m_strDISEASEHISTORYOTHER_VCHR;
                }
            }
            this.m_objView.m_txtJCXY_SZY.Text = p_objVo.m_strDIASTOLICPRESSURE_INT;
            this.m_objView.m_txtJCXY_SSY.Text = p_objVo.m_strSYSTOLICPRESSURE_INT;
            this.m_objView.m_txtSG.Text = p_objVo.m_strHEIGHT_INT;
            this.m_objView.m_txtJCXY_TZ.Text = p_objVo.m_strWEIGHT_INT;
            this.m_objView.m_cboNKJC_X.Text = p_objVo.m_strHEART_VCHR;
            this.m_objView.m_cboNKJC_F.Text = p_objVo.m_strLUNG_VCHR;
            this.m_objView.m_cboNKJC_G.Text = p_objVo.m_strLIVER_VCHR;
            this.m_objView.m_cboNKJC_S.Text = p_objVo.m_strKIDNEY_VCHR;
            this.m_objView.m_cboFKJC_WY.Text = p_objVo.m_strVULVASEXAMINATION_VCHR;
            this.m_objView.m_cboFKJC_YD.Text = p_objVo.m_strVAGIANLEXAMINATION_VCHR;
            this.m_objView.m_cboFKJC_GJ.Text = p_objVo.m_strCERVISEXAMINATION_VCHR;
            this.m_objView.m_cboFKJC_GT.Text = p_objVo.m_strCORPUSEXAMINATION_VCHR;
            this.m_objView.m_cboFKJC_FJ.Text = p_objVo.m_strANNEXEXAMINATION_VCHR;
            this.m_objView.m_cboYF_XSS.Text = p_objVo.m_strMATERNALHEMACHROME;
            // Decodes blood type codes "1" to "4" as A, B, AB, O. The husband group below uses the
            // same mapping.
            if (p_objVo.m_strMATERNALBLOODTYPE_CHR == "1")
            {
                this.m_objView.m_rdbYFXX_A.Checked = true;
            }
            else if (p_objVo.m_strMATERNALBLOODTYPE_CHR == "2")
            {
                this.m_objView.m_rdbYFXX_B.Checked = true;
            }
            else if (p_objVo.m_strMATERNALBLOODTYPE_CHR == "3")
            {
                this.m_objView.m_rdbYFXX_AB.Checked = true;
            }
            else if (p_objVo.m_strMATERNALBLOODTYPE_CHR == "4")
            {
                this.m_objView.m_rdbYFXX_O.Checked = true;
            }
            this.m_objView.m_cboYF_MCV.Text = p_objVo.m_strMATERNALMCV_INT;
            this.m_objView.m_cboYF_MCH.Text = p_objVo.m_strMATERNALMCH_INT; ;
            if (p_objVo.m_strHUSBANDBLOODTYPE_CHR == "1")
            {
                this.m_objView.m_rdbZFXX_A.Checked = true;
            }
            else if (p_objVo.m_strHUSBANDBLOODTYPE_CHR == "2")
            {
                this.m_objView.m_rdbZFXX_B.Checked = true;
            }
            else if (p_objVo.m_strHUSBANDBLOODTYPE_CHR == "3")
            {
                this.m_objView.m_rdbZFXX_AB.Checked = true;
            }
            else if (p_objVo.m_strHUSBANDBLOODTYPE_CHR == "4")
            {
                this.m_objView.m_rdbZFXX_O.Checked = true;
            }
            this.m_objView.m_cboZF_MCV.Text = p_objVo.m_strHUSBANDMCV_INT;
            this.m_objView.m_cboZF_MCH.Text = p_objVo.m_strHUSBANDMCH_INT;
            // HIV code mapping "0", "1", "2", as written by the read method.
            if (p_objVo.m_strHIVSCREENING_CHR == "0")
            {
                this.m_objView.m_rdbHIVSC_WS.Checked = true;
            }
            else if (p_objVo.m_strHIVSCREENING_CHR == "1")
            {
                this.m_objView.m_rdbHIVSC_Yin.Checked = true;
            }
            else if (p_objVo.m_strHIVSCREENING_CHR == "2")
            {
                this.m_objView.m_rdbHIVSC_Yang.Checked = true;
            }
            this.m_objView.m_cboFZJC_NDB.Text = p_objVo.m_strURINEPROTEIN_VCHR;
            this.m_objView.m_cboFZJC_BDCG.Text = p_objVo.m_strLEUCORRHEANORMAL_VCHR;
            this.m_objView.m_txtGNRS_Z.Text = p_objVo.m_strPREGNANCY_INT;
            if (p_objVo.m_strGUIDEIDEA_CHR == "1")
            {
                this.m_objView.m_rdbZDYJ_CJ.Checked = true;
            }
            else if (p_objVo.m_strGUIDEIDEA_CHR == "2")
            {
                this.m_objView.m_rdbZDYJ_QT.Checked = true;
                this.m_objView.m_cboZDYJ_QT.Text = p_objVo.m_strGUIDEIDEAOTHER_VCHR;
            }
            if (p_objVo.m_strCSHIGHRISK_CHR == "0")
            {
                this.m_objView.m_rdbCZGW_N.Checked = true;
            }
            else if (p_objVo.m_strCSHIGHRISK_CHR == "1")
            {
                this.m_objView.m_rdbCZGW_YB.Checked = true;
                this.m_objView.m_cboCZGW_YB.Text = p_objVo.m_strCSHIGHRISKYB_VCHR;
            }
            else if (p_objVo.m_strCSHIGHRISK_CHR == "2")
            {
                this.m_objView.m_rdbCZGW_YZ.Checked = true;
                this.m_objView.m_cboCZGW_YZ.Text = p_objVo.m_strCSHIGHRISKYZ_VCHR;
            }
            this.m_objView.m_txtZYJCYZ.Text = p_objVo.m_strZYJCYZ_INT;
            this.m_objView.m_txtJCYZ.Text = p_objVo.m_strJCYZ_VCHR;
            // The register date is shown only when it is not DateTime.MinValue.
            if (p_objVo.m_dtmDATEOFBUILDINGABOOK_DAT != DateTime.MinValue)
            {
                this.m_objView.m_dtpJCRQ.Text = p_objVo.m_dtmDATEOFBUILDINGABOOK_DAT.ToString("yyyy年MM月dd日");
            }
            this.m_objView.m_cboJCDW.Text = p_objVo.m_strUNITOFBUILDINGABOOK_VCHR;
            this.m_objView.m_txtJCR.Text = p_objVo.m_strPERSONOFBUILDINGABOOK;
            this.m_objView.m_cboJCYZ_HIV.Text = p_objVo.m_strJCYZHIV_VCHR;
            this.m_objView.m_cboJCYZ_RPR.Text = p_objVo.m_strJCYZRPR_VCHR;
            this.m_objView.m_cboJCYZ_HBV.Text = p_objVo.m_strJCYZHBV_VCHR;
            this.m_objView.m_cboJCYZ_TSSC.Text = p_objVo.m_strJCYZTSSC_VCHR;
            this.m_objView.m_cboJCYZ_CQSC.Text = p_objVo.m_strJCYZCQSC_VCHR;
            this.m_objView.m_cboJCYZ_CQZD.Text = p_objVo.m_strJCYZCQZD_VCHR;
            this.m_objView.m_cboJCJG_HIV.Text = p_objVo.m_strJCJGHIV_VCHR;
            this.m_objView.m_cboJCJG_RPR.Text = p_objVo.m_strJCJGRPR_VCHR;
            this.m_objView.m_cboJCJG_HBV.Text = p_objVo.m_strJCJGHBV_VCHR;
            this.m_objView.m_cboJCJG_TSSC.Text = p_objVo.m_strJCJGTSSC_VCHR;
            this.m_objView.m_cboJCJG_CQSC.Text = p_objVo.m_strJCJGCQSC_VCHR;
            this.m_objView.m_cboJCJG_CQZD.Text = p_objVo.m_strJCJGCQZD_VCHR;
        }

        /// <summary>
        /// 显示产前保健信息
        /// </summary>
        /// <param name="p_objVo"></param>
        internal void m_mthSetPrenatalHealthView(clsPrenatalHealthVO p_objVo)
        {
            // Writes one prenatal check to the form. It only sets controls to true, so the section
            // should be cleared first.
            this.m_objView.m_txtQQSJJJ.Text = p_objVo.m_strQQSJJJ_INT;
            this.m_objView.m_txtQJJJ.Text = p_objVo.m_strQJJJ_INT;
            this.m_objView.m_txtDCWJ.Text = p_objVo.m_strDCWJ_INT;
            this.m_objView.m_txtZGJJJJ.Text = p_objVo.m_strZGJJJJ_INT;
            if (p_objVo.m_strHIVSCREENING_CHR == "0")
            {
                this.m_objView.m_rdbCQBJ_HIVSC_WS.Checked = true;
            }
            else if (p_objVo.m_strHIVSCREENING_CHR == "1")
            {
                this.m_objView.m_rdbCQBJ_HIVSC_Yin.Checked = true;
            }
            else if (p_objVo.m_strHIVSCREENING_CHR == "2")
            {
                this.m_objView.m_rdbCQBJ_HIVSC_Yang.Checked = true;
            }
            // Formatted with no DateTime.MinValue test, because the read method will not save a
            // check without a date.
            this.m_objView.m_dtpCQJCJL_RQ.Text = p_objVo.m_dtmDATE_DAT.ToString("yyyy年MM月dd日");
            this.m_objView.m_txtCQJCJL_YZ.Text = p_objVo.m_strGESTATIONALWEEKS_INT;
            if (p_objVo.m_strANTSCRCON_CHR == "0")
            {
                this.m_objView.m_rdbCJQK_WJYC.Checked = true;
            }
            else if (p_objVo.m_strANTSCRCON_CHR == "1")
            {
                this.m_objView.m_rdbCJQK_GW.Checked = true;
                this.m_objView.m_cboCJQK_GW.Text = p_objVo.m_strHIGHRISKCONDITION_VCHR;
            }
            this.m_objView.m_cboBZZTXM.Text = p_objVo.m_strREMARKS_VCHR;
            this.m_objView.m_cboCQJCJL_JCDW.Text = p_objVo.m_strCHECKINSTITUTION_VCHR;
            this.m_objView.m_txtJCZQM.Text = p_objVo.m_strCHECKERSIGN_VCHR;
        }

        /// <summary>
        /// 显示分娩记录信息
        /// </summary>
        /// <param name="p_objVo"></param>
        internal void m_mthSetDeliveryRecordView(clsDeliveryRecordVO p_objVo)
        {
            this.m_objView.m_cboFMYY.Text = p_objVo.m_strPRENATALHJALRIRIA_VCHR;
            // Decodes the "0", "2", "3" high-risk codes written by
            // m_mthGetValueFromDeliveryRecordView. Both non-zero codes fill the shared detail box.
            if (p_objVo.m_strHIGHRISKEVALUATE_CHR == "0")
            {
                this.m_objView.m_rdbFMGWPD_N.Checked = true;
            }
            else if (p_objVo.m_strHIGHRISKEVALUATE_CHR == "2")
            {
                this.m_objView.m_rdbFMGWPD_YB.Checked = true;
                this.m_objView.m_cboFMGWPD_GWYS.Text = p_objVo.m_strHIGHRISKFACTOR_VCHR;
            }
            else if (p_objVo.m_strHIGHRISKEVALUATE_CHR == "3")
            {
                this.m_objView.m_rdbFMGWPD_YZ.Checked = true;
                this.m_objView.m_cboFMGWPD_GWYS.Text = p_objVo.m_strHIGHRISKFACTOR_VCHR;
            }
            // The delivery date is shown only when set.
            if (p_objVo.m_dtmPRENATALDATE_DAT != DateTime.MinValue)
                this.m_objView.m_dtpFMRQ.Text = p_objVo.m_dtmPRENATALDATE_DAT.ToString("yyyy年MM月dd日");
            this.m_objView.m_txtFMYZ.Text = p_objVo.m_strGESTATIONALWEEKSOFPRENATAL;
            if (p_objVo.m_strPRENATALEND_CHR == "1")
            {
                this.m_objView.m_rdbFMJJ_HC.Checked = true;
            }
            else if (p_objVo.m_strPRENATALEND_CHR == "2")
            {
                this.m_objView.m_rdbFMJJ_ST.Checked = true;
            }
            else if (p_objVo.m_strPRENATALEND_CHR == "3")
            {
                this.m_objView.m_rdbFMJJ_SC.Checked = true;
            }
            else if (p_objVo.m_strPRENATALEND_CHR == "4")
            {
                this.m_objView.m_rdbFMJJ_QT.Checked = true;
            }
            if (p_objVo.m_strDELIVERMETHOD_CHR == "1")
            {
                this.m_objView.m_rdbJSFF_ZYFM.Checked = true;
            }
            else if (p_objVo.m_strDELIVERMETHOD_CHR == "2")
            {
                this.m_objView.m_rdbJSFF_XFJS.Checked = true;
            }
            else if (p_objVo.m_strDELIVERMETHOD_CHR == "3")
            {
                this.m_objView.m_rdbJSFF_JFJS.Checked = true;
            }
            if (p_objVo.m_strPRENATAWAY_CHR == "1")
            {
                this.m_objView.m_rdbFMFS_SC.Checked = true;
            }
            else if (p_objVo.m_strPRENATAWAY_CHR == "2")
            {
                this.m_objView.m_rdbFMFS_XYC.Checked = true;
            }
            else if (p_objVo.m_strPRENATAWAY_CHR == "3")
            {
                this.m_objView.m_rdbFMFS_QC.Checked = true;
            }
            else if (p_objVo.m_strPRENATAWAY_CHR == "4")
            {
                this.m_objView.m_rdbFMFS_PGC.Checked = true;
            }
            else if (p_objVo.m_strPRENATAWAY_CHR == "5")
            {
                this.m_objView.m_rdbFMFS_TZC.Checked = true;
            }
            else if (p_objVo.m_strPRENATAWAY_CHR == "6")
            {
                this.m_objView.m_rdbFMFS_TQYC.Checked = true;
            }
            else if (p_objVo.m_strPRENATAWAY_CHR == "7")
            {
                this.m_objView.m_rdbFMFS_HT.Checked = true;
            }
            else if (p_objVo.m_strPRENATAWAY_CHR == "8")
            {
                this.m_objView.m_rdbFMFS_QT.Checked = true;
            }
            if (p_objVo.m_strCYSYFGWZG_CHR == "0")
            {
                this.m_objView.m_rdbGWZG_JWWGW.Checked = true;
            }
            else if (p_objVo.m_strCYSYFGWZG_CHR == "1")
            {
                this.m_objView.m_rdbGWZG_QY.Checked = true;
            }
            else if (p_objVo.m_strCYSYFGWZG_CHR == "2")
            {
                this.m_objView.m_rdbGWZG_HZ.Checked = true;
            }
            if (p_objVo.m_strBCRSTS_CHR == "1")
            {
                this.m_objView.m_rdbBCRSTS_1T.Checked = true;
            }
            else if (p_objVo.m_strBCRSTS_CHR == "2")
            {
                this.m_objView.m_rdbBCRSTS_2T.Checked = true;
            }
            else if (p_objVo.m_strBCRSTS_CHR == "3")
            {
                this.m_objView.m_rdbBCRSTS_3T.Checked = true;
            }
            else if (p_objVo.m_strBCRSTS_CHR == "4")
            {
                this.m_objView.m_rdbBCRSTS_4T.Checked = true;
            }
            else if (p_objVo.m_strBCRSTS_CHR == "5")
            {
                this.m_objView.m_rdbBCRSTS_5T.Checked = true;
            }
            if (p_objVo.m_strNEONATALSEX_CHR == "1")
            {
                this.m_objView.m_rdbXSEXB_Boy.Checked = true;
            }
            else if (p_objVo.m_strNEONATALSEX_CHR == "2")
            {
                this.m_objView.m_rdbXSEXB_Girl.Checked = true;
            }
            else if (p_objVo.m_strNEONATALSEX_CHR == "3")
            {
                this.m_objView.m_rdbXSEXB_BM.Checked = true;
            }
            this.m_objView.m_txtCSTZ.Text = p_objVo.m_strNEONATALWEIGHT_INT;
            this.m_objView.m_txtWCE_SC.Text = p_objVo.m_strNEONATALHEIGHT_INT;
            if (p_objVo.m_strNEONATALCOMPLICATION_CHR == "0")
            {
                this.m_objView.m_rdbXSEHBZ_N.Checked = true;
            }
            else if (p_objVo.m_strNEONATALCOMPLICATION_CHR == "1")
            {
                this.m_objView.m_rdbXSEHBZ_Y.Checked = true;
                this.m_objView.m_cboXSEHBZ_Y.Text = p_objVo.m_strNEONATALCOMPLICATION_VCHR;
            }
            if (p_objVo.m_strNEONATALOUTCOME_CHR == "1")
            {
                this.m_objView.m_rdbXSEZG_ZY.Checked = true;
            }
            else if (p_objVo.m_strNEONATALOUTCOME_CHR == "2")
            {
                this.m_objView.m_rdbXSEZG_HZ.Checked = true;
            }
            else if (p_objVo.m_strNEONATALOUTCOME_CHR == "3")
            {
                this.m_objView.m_rdbXSEZG_ZhuanYuan.Checked = true;
            }
            else if (p_objVo.m_strNEONATALOUTCOME_CHR == "4")
            {
                // The death date is shown only with outcome "4", matching when it is read.
                this.m_objView.m_rdbXSEZG_SW.Checked = true;
                if (p_objVo.m_dtmDIEDATE_DAT != DateTime.MinValue)
                    this.m_objView.m_dtpXSEZG_SWRQ.Text = p_objVo.m_dtmDIEDATE_DAT.ToString("yyyy年MM月dd日");
            }
            if (p_objVo.m_dtmNEONATALCYDATE_DAT != DateTime.MinValue)
                this.m_objView.m_dtpXSECYRQ.Text = p_objVo.m_dtmNEONATALCYDATE_DAT.ToString("yyyy年MM月dd日");
        }

        /// <summary>
        /// 显示产后访视信息
        /// </summary>
        /// <param name="p_objVo"></param>
        internal void m_mthSetPosFolUpCardView(clsPostpartumFollowUpCardVO p_objVo)
        {
            // Writes one follow-up card to the form, showing each of the two visit dates only when
            // it is not DateTime.MinValue.
            if (p_objVo.m_dtmDATEOFPARTURIENT_DAT != DateTime.MinValue)
                this.m_objView.m_dtpCFQK_RQ.Text = p_objVo.m_dtmDATEOFPARTURIENT_DAT.ToString("yyyy年MM月dd日");
            this.m_objView.m_txtCFQK_SSY.Text = p_objVo.m_strSYSTOLICPRESSURE_INT;
            this.m_objView.m_txtCFQK_SZY.Text = p_objVo.m_strDIASTOLICPRESSURE_INT;
            this.m_objView.m_txtCFQK_TW.Text = p_objVo.m_strBODYTEMPERATUREOFPARTURIENT;
            this.m_objView.m_cboCFQK_RF.Text = p_objVo.m_strBREAST_VCHR;
            this.m_objView.m_cboCFQK_ZGFJ.Text = p_objVo.m_strWOMBREDINTEGRATION_VCHR;
            this.m_objView.m_cboCFQK_SK.Text = p_objVo.m_strWOUND_VCHR;
            this.m_objView.m_cboCFQK_EL.Text = p_objVo.m_strLOCHIA_VCHR;
            this.m_objView.m_cboCFQK_QT.Text = p_objVo.m_strOTHEROFPARTURIENT_VCHR;
            this.m_objView.m_txtCFQK_JCZ.Text = p_objVo.m_strCHECKEROFPARTURIENT_VCHR;
            this.m_objView.m_txtCFQK_SJZ.Text = p_objVo.m_strSUBJECT_VCHR;

            if (p_objVo.m_dtmDATEOFNEONATAL_DAT != DateTime.MinValue)
                this.m_objView.m_dtpXSEQK_RQ.Text = p_objVo.m_dtmDATEOFNEONATAL_DAT.ToString("yyyy年MM月dd日");
            this.m_objView.m_txtXSEQK_TZ.Text = p_objVo.m_strWEIGHT_INT;
            this.m_objView.m_txtXSEQK_TW.Text = p_objVo.m_strBODYTEMPERATUREOFNEONATAL;
            if (p_objVo.m_strFEEDINGPATTERNS_CHR == "1")
            {
                this.m_objView.m_rdbWYFS_CMRWY.Checked = true;
            }
            else if (p_objVo.m_strFEEDINGPATTERNS_CHR == "2")
            {
                this.m_objView.m_rdbWYFS_HHWY.Checked = true;
            }
            else if (p_objVo.m_strFEEDINGPATTERNS_CHR == "3")
            {
                this.m_objView.m_rdbWYFS_RGWY.Checked = true;
            }
            this.m_objView.m_cboXSEQK_HD.Text = p_objVo.m_strICTERUS_VCHR;
            this.m_objView.m_cboXSEQK_QB.Text = p_objVo.m_strUMBILICALREGION_VCHR;
            this.m_objView.m_cboXSEQK_QT.Text = p_objVo.m_strOTHEROFNEONATAL_VCHR;
            this.m_objView.m_txtXSEQK_JCZ.Text = p_objVo.m_strCHECKEROFNEONATAL_VCHR;
            this.m_objView.m_txtXSEQK_JZQM.Text = p_objVo.m_strSIGNATUREOFPARENT_VCHR;
        }
        #endregion
        #region 保存操作
        #region Public保存操作
        internal void m_mthSave()
        {
            // Does nothing until a resident has been chosen. Each section's save also checks this
            // itself.
            if (this.m_objCurrentInhabitantVO == null) return;

            // The page index picks the section: 0 register, 1 prenatal, 2 delivery, 3 follow-up.
            // Any other index saves nothing.
            switch (this.m_objView.tabControl1.SelectedIndex)
            {
                case 0://建册记录
                    this.m_mthSaveBuiltCopiesRecord();
                    break;
                case 1://产前保健
                    this.m_mthSavePrenatalHealth();
                    break;
                case 2://分娩记录
                    this.m_mthSaveDeliveryRecord();
                    break;
                case 3://产后访视记录卡
                    this.m_mthSavePostpartumFollowUpCard();
                    break;
            }
        }
        #endregion

        #region 建册记录保存操作
        internal void m_mthSaveBuiltCopiesRecord()
        {
            // Saves the register form. It inserts when tabControl2.Tag is null and otherwise
            // updates the record held in that Tag. It then keeps m_lstBuiltCopiesRecordVO and
            // m_cmbPregCount in step with what was saved.
            if (this.m_objCurrentInhabitantVO == null) return;

            // A fresh object is filled for every save. Fields whose controls are blank or
            // unchecked keep the defaults of clsBuiltCopiesRecordVO.
            clsBuiltCopiesRecordVO objVo = new clsBuiltCopiesRecordVO();
            this.m_mthGetValueFromBuiltCopiesRecordView(ref objVo);
            if (objVo != null)
            {
                // The resident code and status 1 are set here instead of in the read method. So
                // every saved record belongs to the current resident.
                objVo.m_strINHABITANTCODE_VCHR = this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR;
                objVo.m_intSTATUS_INT = 1;
                long lngSeqid = 0;
                // Insert path. A pregnancy number already in the loaded list is refused outright.
                // Example: with records for "1" and "2" loaded, a new entry with "2" shows the
                // message and saves nothing.
                if (this.m_objView.tabControl2.Tag == null)
                {
                    if (m_lstBuiltCopiesRecordVO != null)
                    {
                        int len = m_lstBuiltCopiesRecordVO.Count;
                        for (int i = 0; i < len; i++)
                        {
                            if (this.m_objView.m_txtYC.Text.Trim() == m_lstBuiltCopiesRecordVO[i].m_strGRAVIDITY_INT)
                            {
                                MessageBox.Show("孕次【" + this.m_objView.m_txtYC.Text.Trim() + "】已录入记录，请输入其他孕次!", "建册记录", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.m_objView.m_txtYC.Focus();
                                return;
                            }
                        }
                    }
                    // The add helper reports the result only in a message box, so the steps below
                    // run either way. The SEQID comes back through the out parameter.
                    this.m_mthAddBuiltCopiesRecord(objVo, out lngSeqid);
                    objVo.m_lngSEQID_INT = lngSeqid;

                    if (m_lstBuiltCopiesRecordVO == null)
                        m_lstBuiltCopiesRecordVO = new List<clsBuiltCopiesRecordVO>();

                    // Putting the new record at index 0 makes it the first entry when
                    // m_cmbPregCount is rebound.
                    m_lstBuiltCopiesRecordVO.Insert(0, objVo); //将新添加的记录插到List的0位置
                    this.m_mthBindingSource(m_lstBuiltCopiesRecordVO, this.m_objView.m_cmbPregCount);
                }
                else
                {
                    // Update path. The SEQID comes from the record held in the Tag, so the update
                    // hits the row that was loaded even if the pregnancy number was changed on the
                    // form.
                    objVo.m_lngSEQID_INT = (this.m_objView.tabControl2.Tag as clsBuiltCopiesRecordVO).m_lngSEQID_INT;
                    int len = m_lstBuiltCopiesRecordVO.Count;
                    // Only a changed pregnancy number is checked for duplicates. Here the user may
                    // go on after confirming; the default button is No.
                    if (this.m_objView.m_txtYC.Text.Trim() != this.m_objView.m_cmbPregCount.Text.Trim())
                    {
                        for (int i = 0; i < len; i++)
                        {
                            if (this.m_objView.m_txtYC.Text.Trim() == m_lstBuiltCopiesRecordVO[i].m_strGRAVIDITY_INT)
                            {
                                if (MessageBox.Show("孕次【" + this.m_objView.m_txtYC.Text.Trim() + "】已存在记录，是否继续？", "建册记录", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                {
                                    return;
                                }
                                break;
                            }
                        }
                    }
                    // As with adds, the update result is reported only by message, and the list is
                    // refreshed afterwards in both cases.
                    this.m_mthUpdateBuiltCopiesRecord(objVo);
                    // Rebinding resets the selection, so the index is saved first and restored
                    // below to keep the same entry selected.
                    int intSelectIndex = this.m_objView.m_cmbPregCount.SelectedIndex;
                    for (int i = 0; i < len; i++)
                    {
                        if (m_lstBuiltCopiesRecordVO[i].m_lngSEQID_INT == objVo.m_lngSEQID_INT)
                        {
                            m_lstBuiltCopiesRecordVO[i] = objVo;
                            this.m_mthBindingSource(m_lstBuiltCopiesRecordVO, this.m_objView.m_cmbPregCount);
                            break;
                        }
                    }
                    this.m_objView.m_cmbPregCount.SelectedIndex = intSelectIndex;
                }
                // Storing the saved object as the Tag makes the next save of this form an update
                // of the same row, including right after an insert.
                this.m_objView.tabControl2.Tag = objVo;
            }
        }
        #endregion

        #region 产前保健保存操作
        private void m_mthSavePrenatalHealth()
        {
            // Prenatal save. Same insert-or-update pattern as the register, using m_cboLCJCJL.Tag
            // and m_lstPrenatalHealthVO. There is no duplicate check, because a pregnancy can have
            // many checks.
            if (this.m_objCurrentInhabitantVO == null) return;

            clsPrenatalHealthVO objVo = new clsPrenatalHealthVO();
            this.m_mthGetValueFromPrenatalHealthView(ref objVo);
            if (objVo != null)
            {
                objVo.m_strINHABITANTCODE_VCHR = this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR;
                objVo.m_intSTATUS_INT = 1;
                long lngSeqid = 0;
                this.m_objView.m_txtQQSJJJ.Focus();
                // A null Tag means nothing is selected in m_cboLCJCJL, so the form is treated as a
                // new check.
                if (this.m_objView.m_cboLCJCJL.Tag == null)
                {
                    this.m_mthAddPrenatalHealth(objVo, out lngSeqid);
                    objVo.m_lngSEQID_INT = lngSeqid;

                    if (m_lstPrenatalHealthVO == null)
                        m_lstPrenatalHealthVO = new List<clsPrenatalHealthVO>();

                    m_lstPrenatalHealthVO.Insert(0, objVo); //将新添加的记录插到List的0位置
                    this.m_mthBindingSource(m_lstPrenatalHealthVO, this.m_objView.m_cboLCJCJL);
                }
                else
                {
                    // Takes the SEQID of the selected check, replaces that entry in the list,
                    // rebinds, and restores the selection index.
                    objVo.m_lngSEQID_INT = (this.m_objView.m_cboLCJCJL.Tag as clsPrenatalHealthVO).m_lngSEQID_INT;
                    int len = m_lstPrenatalHealthVO.Count;
                    this.m_mthUpdatePrenatalHealth(objVo);
                    int intSelectIndex = this.m_objView.m_cboLCJCJL.SelectedIndex;
                    for (int i = 0; i < len; i++)
                    {
                        if (m_lstPrenatalHealthVO[i].m_lngSEQID_INT == objVo.m_lngSEQID_INT)
                        {
                            m_lstPrenatalHealthVO[i] = objVo;
                            this.m_mthBindingSource(m_lstPrenatalHealthVO, this.m_objView.m_cboLCJCJL);
                            break;
                        }
                    }
                    this.m_objView.m_cboLCJCJL.SelectedIndex = intSelectIndex;
                }
                // Marks the saved check as the one being edited, so a second save updates it.
                this.m_objView.m_cboLCJCJL.Tag = objVo;
            }
        }
        #endregion

        #region 分娩记录保存操作
        private void m_mthSaveDeliveryRecord()
        {

            // Delivery save. Only one record per pregnancy is kept, so there is no list or
            // selector. tabControl1.Tag alone decides between insert and update.
            if (this.m_objCurrentInhabitantVO == null) return;

            clsDeliveryRecordVO objVo = new clsDeliveryRecordVO();
            this.m_mthGetValueFromDeliveryRecordView(ref objVo);
            if (objVo != null)
            {
                objVo.m_strINHABITANTCODE_VCHR = this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR;
                objVo.m_intSTATUS_INT = 1;
                long lngSeqid = 0;
                // tabControl1.Tag is set by m_mthGetDeliveryRecord when a record exists, and
                // cleared by the reset and delete paths.
                if (this.m_objView.tabControl1.Tag == null)
                {
                    this.m_mthAddDeliveryRecord(objVo, out lngSeqid);
                    objVo.m_lngSEQID_INT = lngSeqid;
                }
                else
                {
                    // Update uses the SEQID of the loaded record. The two lines after it set
                    // m_cmbPregCount.SelectedIndex to its own current value.
                    objVo.m_lngSEQID_INT = (this.m_objView.tabControl1.Tag as clsDeliveryRecordVO).m_lngSEQID_INT;
                    this.m_mthUpdateDeliveryRecord(objVo);
                    int intSelectIndex = this.m_objView.m_cmbPregCount.SelectedIndex;
                    this.m_objView.m_cmbPregCount.SelectedIndex = intSelectIndex;
                }
                this.m_objView.tabControl1.Tag = objVo;
            }
        }
        #endregion

        #region 产后访视记录卡保存操作
        private void m_mthSavePostpartumFollowUpCard()
        {
            // Follow-up card save. Same insert-or-update pattern as the prenatal save, with
            // m_cboLCFSJL.Tag and m_lstPostpartumFollowUpCardVO.
            if (this.m_objCurrentInhabitantVO == null) return;

            clsPostpartumFollowUpCardVO objVo = new clsPostpartumFollowUpCardVO();
            this.m_mthGetPosFolUpCardView(ref objVo);

            if (objVo != null)
            {
                objVo.m_strINHABITANTCODE_VCHR = this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR;
                objVo.m_intSTATUS_INT = 1;
                long lngSeqid = 0;
                this.m_objView.m_dtpCFQK_RQ.Focus();
                // A null Tag inserts a new card and puts it at index 0 of the list.
                if (this.m_objView.m_cboLCFSJL.Tag == null)
                {
                    this.m_mthAddPostpartumFollowUpCard(objVo, out lngSeqid);
                    objVo.m_lngSEQID_INT = lngSeqid;

                    if (m_lstPostpartumFollowUpCardVO == null)
                        m_lstPostpartumFollowUpCardVO = new List<clsPostpartumFollowUpCardVO>();

                    m_lstPostpartumFollowUpCardVO.Insert(0, objVo); //将新添加的记录插到List的0位置
                    this.m_mthBindingSource(m_lstPostpartumFollowUpCardVO, this.m_objView.m_cboLCFSJL);
                }
                else
                {
                    objVo.m_lngSEQID_INT = (this.m_objView.m_cboLCFSJL.Tag as clsPostpartumFollowUpCardVO).m_lngSEQID_INT;
                    int len = m_lstPostpartumFollowUpCardVO.Count;
                    this.m_mthUpdatePostpartumFollowUpCard(objVo);
                    int intSelectIndex = this.m_objView.m_cboLCFSJL.SelectedIndex;
                    for (int i = 0; i < len; i++)
                    {
                        if (m_lstPostpartumFollowUpCardVO[i].m_lngSEQID_INT == objVo.m_lngSEQID_INT)
                        {
                            m_lstPostpartumFollowUpCardVO[i] = objVo;
                            this.m_mthBindingSource(m_lstPostpartumFollowUpCardVO, this.m_objView.m_cboLCFSJL);
                            break;
                        }
                    }
                    this.m_objView.m_cboLCFSJL.SelectedIndex = intSelectIndex;
                }
                // Keeps the saved card as the current one for the next save.
                this.m_objView.m_cboLCFSJL.Tag = objVo;
            }
        }
        #endregion

        #region 保存操作(添加)
        private void m_mthAddBuiltCopiesRecord(clsBuiltCopiesRecordVO p_objVO, out long p_lngSeqid)
        {
            // The domain call fills p_lngSeqid with the new row's id. A result greater than zero
            // counts as success. The other three add helpers work the same way for their own
            // record types.
            if (this.m_objDomain.m_lngAddBuiltCopiesRecord(p_objVO, out p_lngSeqid) > 0)
            {
                MessageBox.Show("保存成功！", "建册记录", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("保存失败！", "建册记录", MessageBoxButtons.OK);
            }
        }
        private void m_mthAddPrenatalHealth(clsPrenatalHealthVO p_objVO, out long p_lngSeqid)
        {
            if (this.m_objDomain.m_lngAddPrenatalHealth(p_objVO, out p_lngSeqid) > 0)
            {
                MessageBox.Show("保存成功！", "产前保健", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("保存失败！", "产前保健", MessageBoxButtons.OK);
            }
        }
        private void m_mthAddDeliveryRecord(clsDeliveryRecordVO p_objVO, out long p_lngSeqid)
        {
            if (this.m_objDomain.m_lngAddDeliveryRecord(p_objVO, out p_lngSeqid) > 0)
            {
                MessageBox.Show("保存成功！", "分娩记录", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("保存失败！", "分娩记录", MessageBoxButtons.OK);
            }
        }
        private void m_mthAddPostpartumFollowUpCard(clsPostpartumFollowUpCardVO p_objVO, out long p_lngSeqid)
        {
            if (this.m_objDomain.m_lngAddPostpartumFollowUpCard(p_objVO, out p_lngSeqid) > 0)
            {
                MessageBox.Show("保存成功！", "产后访视记录卡", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("保存失败！", "产后访视记录卡", MessageBoxButtons.OK);
            }
        }
        #endregion

        #region 保存操作(更新)
        private void m_mthUpdateBuiltCopiesRecord(clsBuiltCopiesRecordVO p_objVO)
        {
            // A result greater than zero counts as success, and the outcome is only shown to the
            // user. The other three update helpers follow the same pattern.
            if (this.m_objDomain.m_lngUpdateBuiltCopiesRecord(p_objVO) > 0)
            {
                MessageBox.Show("更新成功！", "建册记录", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("更新失败！", "建册记录", MessageBoxButtons.OK);
            }
        }
        private void m_mthUpdatePrenatalHealth(clsPrenatalHealthVO p_objVO)
        {
            if (this.m_objDomain.m_lngUpdatePrenatalHealth(p_objVO) > 0)
            {
                MessageBox.Show("更新成功！", "产前保健", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("更新失败！", "产前保健", MessageBoxButtons.OK);
            }
        }
        private void m_mthUpdateDeliveryRecord(clsDeliveryRecordVO p_objVO)
        {
            if (this.m_objDomain.m_lngUpdateDeliveryRecord(p_objVO) > 0)
            {
                MessageBox.Show("更新成功！", "分娩记录", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("更新失败！", "分娩记录", MessageBoxButtons.OK);
            }
        }
        private void m_mthUpdatePostpartumFollowUpCard(clsPostpartumFollowUpCardVO p_objVO)
        {
            if (this.m_objDomain.m_lngUpdatePostpartumFollowUpCard(p_objVO) > 0)
            {
                MessageBox.Show("更新成功！", "产后访视记录卡", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("更新失败！", "产后访视记录卡", MessageBoxButtons.OK);
            }
        }
        #endregion
        #endregion

        #region 删除操作

        internal void m_mthDelete()
        {
            // Deletes the record being edited in the section chosen by tabControl1.SelectedIndex,
            // after a Yes/No prompt whose default is No. Each case returns early when its Tag is
            // null, since no record is loaded.
            if (this.m_objCurrentInhabitantVO == null) return;

            // Section indexes match m_mthSave: 0 register, 1 prenatal, 2 delivery, 3 follow-up.
            switch (this.m_objView.tabControl1.SelectedIndex)
            {
                case 0://建册记录
                    // The SEQID to delete comes from the record held in the section's Tag, not
                    // from the form fields.
                    if (this.m_objView.tabControl2.Tag == null) return;
                    if (MessageBox.Show("确实要删除孕次【" + this.m_objView.m_cmbPregCount.Text + "】的建册记录吗？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        m_mthDeleteBuiltCopiesRecord((this.m_objView.tabControl2.Tag as clsBuiltCopiesRecordVO).m_lngSEQID_INT);
                    }
                    break;
                case 1://产前保健
                    if (this.m_objView.m_cboLCJCJL.Tag == null) return;
                    if (MessageBox.Show("确实要删除该条产前保健记录吗？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        m_mthDeletePrenatalHealth((this.m_objView.m_cboLCJCJL.Tag as clsPrenatalHealthVO).m_lngSEQID_INT);
                    }
                    break;
                case 2://分娩记录
                    if (this.m_objView.tabControl1.Tag == null) return;
                    if (MessageBox.Show("确实要删除该条分娩记录吗？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        m_mthDeleteDeliveryRecord((this.m_objView.tabControl1.Tag as clsDeliveryRecordVO).m_lngSEQID_INT);
                    }
                    break;
                case 3://产后访视记录卡
                    if (this.m_objView.m_cboLCFSJL.Tag == null) return;
                    if (MessageBox.Show("确实要删除该条产后访视记录卡吗？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        m_mthDeletePostpartumFollowUpCard((this.m_objView.m_cboLCFSJL.Tag as clsPostpartumFollowUpCardVO).m_lngSEQID_INT);
                    }
                    break;
            }
        }
        private void m_mthDeleteBuiltCopiesRecord(long p_lngSeqId)
        {
            // The id is copied before the domain call and used afterwards to find the list entry.
            long lngSeqId = p_lngSeqId;
            if (m_objDomain.m_lngDeleteBuiltCopiesRecord(p_lngSeqId) > 0)
            {
                // Only after the domain reports success: the Tag is cleared, the entry fields are
                // cleared with type 0 so the pregnancy list stays, the entry is removed by SEQID,
                // and the selector is rebound. On failure all state is left as it was.
                this.m_objView.tabControl2.Tag = null;
                this.m_mthClearBuiltCopiesRecord(0);
                // m_mthFindIndex returns -1 when no entry has this SEQID. The next line passes the
                // index to RemoveAt.
                int index = m_mthFindIndex(m_lstBuiltCopiesRecordVO, lngSeqId);
                m_lstBuiltCopiesRecordVO.RemoveAt(index);
                this.m_mthBindingSource(m_lstBuiltCopiesRecordVO, this.m_objView.m_cmbPregCount);
                MessageBox.Show("删除成功！", "建册记录", MessageBoxButtons.OK);
            }
            else
                MessageBox.Show("删除失败！", "建册记录", MessageBoxButtons.OK);
        }
        private void m_mthDeletePrenatalHealth(long p_lngSeqId)
        {
            long lngSeqId = p_lngSeqId;
            if (m_objDomain.m_lngDeletePrenatalHealth(p_lngSeqId) > 0)
            {
                this.m_objView.m_cboLCJCJL.Tag = null;
                this.m_mthClearPrenatalHealth(0);
                int index = m_mthFindIndex(m_lstPrenatalHealthVO, lngSeqId);
                m_lstPrenatalHealthVO.RemoveAt(index);
                this.m_mthBindingSource(m_lstPrenatalHealthVO, this.m_objView.m_cboLCJCJL);
                MessageBox.Show("删除成功！", "产前保健检查记录", MessageBoxButtons.OK);
            }
            else
                MessageBox.Show("删除失败！", "产前保健检查记录", MessageBoxButtons.OK);
        }
        private void m_mthDeleteDeliveryRecord(long p_lngSeqId)
        {
            // The delivery record has no list to update, so success only clears tabControl1.Tag
            // and the form.
            if (m_objDomain.m_lngDeleteDeliveryRecord(p_lngSeqId) > 0)
            {
                this.m_objView.tabControl1.Tag = null;
                this.m_mthClearDeliveryRecord();
                MessageBox.Show("删除成功！", "分娩记录", MessageBoxButtons.OK);
            }
            else
                MessageBox.Show("删除失败！", "分娩记录", MessageBoxButtons.OK);
        }
        private void m_mthDeletePostpartumFollowUpCard(long p_lngSeqId)
        {
            // Same steps as the register delete: clear the Tag, clear entry fields with type 0,
            // remove by SEQID, rebind m_cboLCFSJL.
            long lngSeqId = p_lngSeqId;
            if (m_objDomain.m_lngDeletePostpartumFollowUpCard(p_lngSeqId) > 0)
            {
                this.m_objView.m_cboLCFSJL.Tag = null;
                this.m_mthClearPostpartumFollowUpCard(0);
                int index = m_mthFindIndex(m_lstPostpartumFollowUpCardVO, lngSeqId);
                m_lstPostpartumFollowUpCardVO.RemoveAt(index);
                this.m_mthBindingSource(m_lstPostpartumFollowUpCardVO, this.m_objView.m_cboLCFSJL);
                MessageBox.Show("删除成功！", "产后访视记录卡", MessageBoxButtons.OK);
            }
            else
                MessageBox.Show("删除失败！", "产后访视记录卡", MessageBoxButtons.OK);
        }

        #endregion

        #region 获取信息

        #region 获取建册记录历史信息
        internal void m_mthGetBuiltCopiesRecord()
        {
            // Loads all register records of the current resident and binds them to m_cmbPregCount.
            if (this.m_objCurrentInhabitantVO == null) return;

            clsBuiltCopiesRecordVO[] objVo;
            // A result greater than zero counts as success. An empty or null result leaves the
            // list and the selector as they were. m_mthGetBaseInfo has already set both to empty
            // for a new resident.
            if (m_objDomain.m_lngGetBuiltCopiesRecord(this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, out objVo) > 0)
            {
                if (objVo != null)
                {
                    if (objVo.Length > 0)
                    {
                        // The list object is reused when it exists and replaced wholesale by the
                        // loaded records.
                        if (m_lstBuiltCopiesRecordVO == null)
                        {
                            m_lstBuiltCopiesRecordVO = new List<clsBuiltCopiesRecordVO>();
                        }
                        else
                        {
                            m_lstBuiltCopiesRecordVO.Clear();
                        }
                        m_lstBuiltCopiesRecordVO.AddRange(objVo);
                        this.m_mthBindingSource(m_lstBuiltCopiesRecordVO, this.m_objView.m_cmbPregCount);
                    }
                }
            }
            else
            {
                MessageBox.Show("获取建册历史记录失败！", "建册记录", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region 获取产前保健历史信息
        internal void m_mthGetPrenatalHealth()
        {
            // Needs a resident and a selected pregnancy. The selector text must be a whole number,
            // because Convert.ToInt32 throws on other text.
            if (this.m_objCurrentInhabitantVO == null || string.IsNullOrEmpty(this.m_objView.m_cmbPregCount.Text.Trim())) return;

            clsPrenatalHealthVO[] objVo;
            // Loads the prenatal checks for this resident and pregnancy number, then binds them to
            // m_cboLCJCJL.
            if (m_objDomain.m_lngGetPrenatalHealth(this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, Convert.ToInt32(this.m_objView.m_cmbPregCount.Text.Trim()), out objVo) > 0)
            {
                if (objVo != null)
                {
                    if (objVo.Length > 0)
                    {
                        if (m_lstPrenatalHealthVO == null)
                        {
                            m_lstPrenatalHealthVO = new List<clsPrenatalHealthVO>();
                        }
                        else
                        {
                            m_lstPrenatalHealthVO.Clear();
                        }
                        m_lstPrenatalHealthVO.AddRange(objVo);
                        this.m_mthBindingSource(m_lstPrenatalHealthVO, this.m_objView.m_cboLCJCJL);
                    }
                }
            }
            else
            {
                MessageBox.Show("获取产前保健历史记录失败！", "产前保健", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region 获取分娩记录历史信息
        internal void m_mthGetDeliveryRecord()
        {
            // Same preconditions as the prenatal load: a resident and a whole-number pregnancy
            // number.
            if (this.m_objCurrentInhabitantVO == null || string.IsNullOrEmpty(this.m_objView.m_cmbPregCount.Text.Trim())) return;

            clsDeliveryRecordVO objVo;
            // Only one delivery record is returned. It is shown and stored in tabControl1.Tag, so
            // a later save updates it instead of inserting. When there is none the Tag is left
            // unchanged.
            if (m_objDomain.m_lngGetDeliveryRecord(this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, Convert.ToInt32(this.m_objView.m_cmbPregCount.Text.Trim()), out objVo) > 0)
            {
                if (objVo != null)
                {
                    this.m_mthSetDeliveryRecordView(objVo);
                    this.m_objView.tabControl1.Tag = objVo;
                }
            }
            else
            {
                MessageBox.Show("获取分娩历史记录失败！", "分娩记录", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region 获取产后访视记录卡历史信息
        internal void m_mthGetPostpartumFollowUpCard()
        {
            // Loads the follow-up cards for the selected pregnancy into
            // m_lstPostpartumFollowUpCardVO and m_cboLCFSJL, with the same preconditions as the
            // prenatal load.
            if (this.m_objCurrentInhabitantVO == null || string.IsNullOrEmpty(this.m_objView.m_cmbPregCount.Text.Trim())) return;

            clsPostpartumFollowUpCardVO[] objVo;
            if (m_objDomain.m_lngGetPostpartumFollowUpCard(this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, Convert.ToInt32(this.m_objView.m_cmbPregCount.Text.Trim()), out objVo) > 0)
            {
                if (objVo != null)
                {
                    if (objVo.Length > 0)
                    {
                        if (m_lstPostpartumFollowUpCardVO == null)
                        {
                            m_lstPostpartumFollowUpCardVO = new List<clsPostpartumFollowUpCardVO>();
                        }
                        else
                        {
                            m_lstPostpartumFollowUpCardVO.Clear();
                        }
                        m_lstPostpartumFollowUpCardVO.AddRange(objVo);
                        this.m_mthBindingSource(m_lstPostpartumFollowUpCardVO, this.m_objView.m_cboLCFSJL);
                    }
                }
            }
            else
            {
                MessageBox.Show("获取产后访视记录卡历史记录失败！", "产后访视记录卡", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region 获取字典表
        internal void m_mthGetDict()
        {
            // Loads the employee table and then the dictionary set. A failure of the first does
            // not stop the second.
            long lngRes = m_objDomain.m_lngGetEmployee(out m_dtbEmployeeTable);
            if (!(lngRes > 0)) 
                MessageBox.Show("员工信息获取失败", "孕产妇保健系统管理手册", MessageBoxButtons.OK,
                MessageBoxIcon.Information);

            // The two integer ids are passed as they stand to m_lngGetCSDictSet, and the rows come
            // back in m_dtDictSet.
            lngRes = m_objDomain.m_lngGetCSDictSet(new int[] { 3, 29 }, out m_dtDictSet); /*市民可动态维护的下拉列表项*/
            if (!(lngRes > 0)) MessageBox.Show("获取字典设置失败", "居民健康档案",
                   MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        #endregion
        #endregion

        #region  获取系统参数的值
        internal long m_lngGetSysparmValue(string p_strSyscode_chr,
                  string p_strParmcode_chr, out string p_strParmvalue_vchr)
        {
            // Passes straight through to the domain: the return code and out value are whatever
            // m_objDomain produces.
            return m_objDomain.m_lngGetSysparmValue(p_strSyscode_chr,
                      p_strParmcode_chr, out p_strParmvalue_vchr);
        }
        #endregion

        #region 查询居民信息
        internal void m_mthQuery()
        {

            // Opens the resident search through reflection into CommunitySystem_Main.dll. It first
            // asks the main form for an open work item named ctlInhabitantIntegrateSelect. If none
            // comes back it calls ShowInhatitantRecordsSearch; otherwise it passes the item to
            // m_mthShowIWorkItem. The form hosting this view is passed on each call.
            jalmeDor.CommunitySystem.clsCtl_Public objPublic = new jalmeDor.CommunitySystem.clsCtl_Public();
            jalmeDor.CommunitySystem.IWorkItem p_IOpenWorkItem = (jalmeDor.CommunitySystem.IWorkItem)objPublic.m_mthInvokeMethodWithReflection(
                "CommunitySystem_Main.dll",
                "com.obsania.jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                "m_iwiReturnOpenModule",
                "ctlInhabitantIntegrateSelect",
                this.m_objView.FindForm()
                );
            // A null result means no matching work item was returned, so a new search is opened
            // instead.
            if (p_IOpenWorkItem == null)
            {
                objPublic.m_mthInvokeMethodWithReflection(
                    "CommunitySystem_Main.dll",
                    "com.obsania.jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                    "ShowInhatitantRecordsSearch",
                    null,
                    this.m_objView.FindForm()
                    );
            }
            else
            {
                objPublic.m_mthInvokeMethodWithReflection(
                    "CommunitySystem_Main.dll",
                    "com.obsania.jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                    "m_mthShowIWorkItem",
                    p_IOpenWorkItem,
                    this.m_objView.FindForm()
                    );
            }

        }

        #endregion

        internal bool m_blnIsNUmber(string p_strVaule)
        {
            // Accepts an optional minus sign, digits, dots, and then at most three digits. "36.5",
            // "-12" and "120" match; "1.2345" and "12a" do not. An empty string also matches.
            // Callers test for empty text before calling, but they test the untrimmed text and
            // pass the trimmed one.
            System.Text.RegularExpressions.Regex reg =
                new System.Text.RegularExpressions.Regex(@"^(-?[0-9]*[.]*[0-9]{0,3})$");
            return reg.IsMatch(p_strVaule);
        }
        #region 辅助方法

        #region 建册记录
        /// <summary>
        /// 绑定建册记录历史记录到控件上
        /// </summary>
        /// <param name="p_lstBuiltCopiesRecordVO"></param>
        /// <param name="p_ctlBox"></param>
        internal void m_mthBindingSource(List<clsBuiltCopiesRecordVO> p_lstBuiltCopiesRecordVO, System.Windows.Forms.ComboBox p_ctlBox)
        {
            // Clearing DataSource before setting DisplayMember and ValueMember means the new
            // member names apply when the list is bound again below. The names refer to properties
            // of clsBuiltCopiesRecordVO.
            p_ctlBox.DataSource = null;
            p_ctlBox.DisplayMember = "M_strGravidity";
            p_ctlBox.ValueMember = "M_BuiltCopiesRecordVO";
            // The records are copied one by one into a new BindingSource, so later changes to the
            // list show only after another call. A null list binds an empty source.
            System.Windows.Forms.BindingSource bindingSource = new System.Windows.Forms.BindingSource();
            if (p_lstBuiltCopiesRecordVO != null)
            {
                for (int i = 0; i < p_lstBuiltCopiesRecordVO.Count; i++)
                {
                    bindingSource.Add(p_lstBuiltCopiesRecordVO[i]);
                }
            }
            p_ctlBox.DataSource = bindingSource;
        }
        /// <summary>
        /// 根据主键查找索引
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal int m_mthFindIndex(List<clsBuiltCopiesRecordVO> p_lstBuiltCopiesRecord, long p_lngSeqId)
        {
            // Linear search by SEQID that returns the first matching index, or -1 when there is
            // none.
            for (int i = 0; i < p_lstBuiltCopiesRecord.Count; i++)
            {
                if (p_lstBuiltCopiesRecord[i].m_lngSEQID_INT == p_lngSeqId)
                    return i;
            }
            return -1;
        }
        #endregion

        #region 产前保健
        /// <summary>
        /// 绑定产前保健检查记录历史记录到控件上
        /// </summary>
        /// <param name="p_lstPrenatalHealthVO"></param>
        /// <param name="p_ctlBox"></param>
        internal void m_mthBindingSource(List<clsPrenatalHealthVO> p_lstPrenatalHealthVO, System.Windows.Forms.ComboBox p_ctlBox)
        {
            // Same rebinding steps as the register overload, with DisplayMember M_strCheckDate for
            // each check.
            p_ctlBox.DataSource = null;
            p_ctlBox.DisplayMember = "M_strCheckDate";
            p_ctlBox.ValueMember = "M_PrenatalHealthVO";
            System.Windows.Forms.BindingSource bindingSource = new System.Windows.Forms.BindingSource();
            if (p_lstPrenatalHealthVO != null)
            {
                for (int i = 0; i < p_lstPrenatalHealthVO.Count; i++)
                {
                    bindingSource.Add(p_lstPrenatalHealthVO[i]);
                }
            }
            p_ctlBox.DataSource = bindingSource;
        }
        /// <summary>
        /// 根据主键查找索引
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal int m_mthFindIndex(List<clsPrenatalHealthVO> p_lstPrenatalHealthVO, long p_lngSeqId)
        {
            // Same SEQID search as the register overload, returning -1 when there is no match.
            for (int i = 0; i < p_lstPrenatalHealthVO.Count; i++)
            {
                if (p_lstPrenatalHealthVO[i].m_lngSEQID_INT == p_lngSeqId)
                    return i;
            }
            return -1;
        }
        #endregion

        #region 产后访视记录卡
        /// <summary>
        ///  绑定产后访视记录卡历史记录到控件上
        /// </summary>
        /// <param name="p_lstPostpartumFollowUpCardVO"></param>
        /// <param name="p_ctlBox"></param>
        internal void m_mthBindingSource(List<clsPostpartumFollowUpCardVO> p_lstPostpartumFollowUpCardVO, System.Windows.Forms.ComboBox p_ctlBox)
        {
            // Same rebinding steps, with DisplayMember M_FollowUpDate for each card.
            p_ctlBox.DataSource = null;
            p_ctlBox.DisplayMember = "M_FollowUpDate";
            p_ctlBox.ValueMember = "M_PostpartumFollowUpCardVO";
            System.Windows.Forms.BindingSource bindingSource = new System.Windows.Forms.BindingSource();
            if (p_lstPostpartumFollowUpCardVO != null)
            {
                for (int i = 0; i < p_lstPostpartumFollowUpCardVO.Count; i++)
                {
                    bindingSource.Add(p_lstPostpartumFollowUpCardVO[i]);
                }
            }
            p_ctlBox.DataSource = bindingSource;
        }
        /// <summary>
        /// 根据主键查找索引
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal int m_mthFindIndex(List<clsPostpartumFollowUpCardVO> p_lstPostpartumFollowUpCardVO, long p_lngSeqId)
        {
            // Same SEQID search, returning -1 when there is no match.
            for (int i = 0; i < p_lstPostpartumFollowUpCardVO.Count; i++)
            {
                if (p_lstPostpartumFollowUpCardVO[i].m_lngSEQID_INT == p_lngSeqId)
                    return i;
            }
            return -1;
        }
        #endregion
        #endregion

        #region 获取当前居民信息
        internal void m_mthGetInhabitantInfo(string p_strInhabitantID)
        {
            // Looks up a resident by id and hands it to the view's M_objCurrentInhabitant. It does
            // not change m_objCurrentInhabitantVO.
            jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO objCurrentInhabitant = null;

            // A failed lookup shows a message but does not return, so the steps below still run
            // with whatever the out parameter holds.
            if (!(this.m_objDomain.m_lngGetInhabitantInfo(p_strInhabitantID, out objCurrentInhabitant) > 0))
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // A found record whose m_strSEX_VCHR does not contain "女" is not handed to the view. A
            // null result passes this test and is assigned.
            if (objCurrentInhabitant != null && !(objCurrentInhabitant.m_strSEX_VCHR.Contains("女")))
            {
                return;
            }
            this.m_objView.M_objCurrentInhabitant = objCurrentInhabitant;
        }
        #endregion

        #endregion
    }
}
