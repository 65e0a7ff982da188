/*
 * Drives a form that creates or edits a resident's filing record. Lookup data (dictionaries,
 * filing units, employees and communities) is fetched through clsDcl_CreateMember into fields the
 * form reads, and each failed fetch shows a message box. Set_GUI_Apperance must run first, because
 * saving, name search and the community tree reach the form through m_objView. m_objRecord is the
 * shared state: m_lngSave inserts, updates or adds depending on whether it is null and whether the
 * name box's Tag holds a code. m_mthSetReturnValue copies that record into m_objReturnValue for
 * the caller.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;

using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 创建建档人员的控制层。
    /// </summary>
    internal class clsCtl_CreateMember : clsController_Base
    {
        /// <summary>
        /// 视图对象。
        /// </summary>
        private frmCreateMember m_objView;
        /// <summary>
        /// 数据层对象。
        /// </summary>
        private clsDcl_CreateMember m_objDomain;
        /// <summary>
        /// Lookup tables filled by the loader methods below; they stay null until loaded, and a
        /// failed load leaves whatever the domain returned through its out parameter.
        /// </summary>
        internal DataTable m_dtDictSet;
        internal DataTable m_dtCreateUnit;
        internal DataTable m_dtEmployee;

        /// <summary>
        /// The record being edited. Null means nothing has been saved or loaded yet, which makes
        /// the next save an insert; m_mthSelectInhabitantByName loads it and m_lngSave sets or
        /// replaces it.
        /// </summary>
        internal clsInhabitantRecord_VO m_objRecord;
        internal clsInhabitantBaseInfo_VO m_objReturnValue;

        internal DataTable m_dtCurrentCS;
        internal string m_strCurrentCSCode;
        internal int m_intCurrentCSLevel;

        /// <summary>
        /// 社区信息
        /// </summary>
        internal List<clsCommunityCode_VO> m_lstCommunity;

        /// <summary>
        /// 构造函数，初始化各个成员变量。
        /// </summary>
        public clsCtl_CreateMember()
        {
            // Only the domain object is created here; m_objView stays null until Set_GUI_Apperance
            // is called.
            m_objDomain = new clsDcl_CreateMember();
            m_dtDictSet = null;

            m_dtEmployee = null;
            m_dtCreateUnit = null;
        }
        /// <summary>
        /// 初始话界面
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objView = (frmCreateMember)frmMDI_Child_Base_in;
        }

        internal void m_mthGetCSDictSet()
        {
            // The dictionary IDs are passed as a fixed array, and a result of zero or less counts
            // as failure.
            if (m_objDomain.m_lngGetCSDictSet(new int[] { 12, 14, 15, 23, 16, 17, 18, 20, 25, 29, 6093, 6073 }, out m_dtDictSet) <= 0)
            {
                MessageBox.Show("获取字典设置失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        internal void m_mthGetCreateUnitList()
        {
            if (m_objDomain.m_lngGetCreateUnitList(out m_dtCreateUnit) <= 0)
            {
                MessageBox.Show("获取建档单位失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        internal void m_lngGetEmployee()
        {
            if (m_objDomain.m_lngGetEmployee(out m_dtEmployee) <= 0)
            {
                MessageBox.Show("获取员工信息失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Loads one record by inhabitant ID into m_objRecord; on failure only a warning is shown,
        /// so callers check m_objRecord afterwards.
        /// </summary>
        internal void m_mthGetInhabitantRecord(string p_strInhabitantID)
        {
            if (m_objDomain.m_lngGetInhabitantRecord(p_strInhabitantID, out m_objRecord) <= 0)
            {
                MessageBox.Show("获取居民信息失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Chooses one of three save paths from the current state and reports the outcome in a
        /// message box; on any failure it returns without touching the name box's Tag.
        /// </summary>
        internal void m_lngSave()
        {
            if (m_objRecord == null)
            {
                m_objRecord = new clsInhabitantRecord_VO();
                m_objView.m_mthGetVOFromView(ref m_objRecord);
                // The insert writes the new inhabitant code, sequence ID and patient ID straight
                // into the new record through out parameters.
                if (m_objDomain.m_lngInsertInhabitantRecord(m_objRecord, out m_objRecord.m_strINHABITANTCODE_CHR, out m_objRecord.m_intSEQID_INT, out m_objRecord.m_strPATIENTID_CHR) <= 0)
                {
                    // Resetting to null on failure keeps the next save on the insert path instead
                    // of treating a half-filled record as saved.
                    m_objRecord = null;
                    MessageBox.Show("保存失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Storing the new code in the name box's Tag is what sends later saves of this
                // record to the update branch.
                m_objView.m_txtName.Tag = m_objRecord.m_strINHABITANTCODE_CHR;
                MessageBox.Show("保存成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (m_objView.m_txtName.Tag != null)
            {
                clsInhabitantRecord_VO m_objNewRecord = m_objRecord;
                m_objView.m_mthGetVOFromView(ref m_objNewRecord);
                // The update is sent only when m_mthEquals reports a difference; with no change
                // nothing is written and no message appears.
                if (!m_objRecord.m_mthEquals(m_objNewRecord))
                {
                    if (m_objDomain.m_lngUpdateInhatitantCode(m_objNewRecord) <= 0)
                    {
                        MessageBox.Show("保存失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    MessageBox.Show("保存成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_objRecord = m_objNewRecord;
                }
            }
            else
            {
                // Reached when a record is loaded but the name box's Tag is null. The form's data
                // becomes a new record that keeps the loaded record's sequence ID, inhabitant
                // code, patient ID and family code; the add call then overwrites the code and
                // sequence ID with the ones it returns.
                clsInhabitantRecord_VO m_objAddRecord = new clsInhabitantRecord_VO();
                m_objView.m_mthGetVOFromView(ref m_objAddRecord);
                m_objAddRecord.m_intSEQID_INT = m_objRecord.m_intSEQID_INT;
                m_objAddRecord.m_strINHABITANTCODE_CHR = m_objRecord.m_strINHABITANTCODE_CHR;
                m_objAddRecord.m_strPATIENTID_CHR = m_objRecord.m_strPATIENTID_CHR;
                m_objAddRecord.m_strFAMILYCODE_CHR = m_objRecord.m_strFAMILYCODE_CHR;
                if (m_objDomain.m_lngAddInhabitantRecord(m_objAddRecord, out m_objAddRecord.m_strINHABITANTCODE_CHR, out m_objAddRecord.m_intSEQID_INT) <= 0)
                {
                    MessageBox.Show("保存失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                m_objRecord.m_strINHABITANTCODE_CHR = m_objAddRecord.m_strINHABITANTCODE_CHR;
                m_objView.m_txtName.Tag = m_objAddRecord.m_strINHABITANTCODE_CHR;
                MessageBox.Show("保存成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Does nothing without a record; an existing m_objReturnValue object is reused and
        /// overwritten field by field rather than replaced.
        /// </summary>
        internal void m_mthSetReturnValue()
        {
            if (m_objRecord == null)
                return;
            if (m_objReturnValue == null)
                m_objReturnValue = new clsInhabitantBaseInfo_VO();
            m_objReturnValue.m_strInhabitantID = m_objRecord.m_strINHABITANTCODE_CHR;
            m_objReturnValue.m_strInhabitantName = m_objRecord.m_strINHABITANTNAME_VCHR;
            m_objReturnValue.m_strFamilyCode = m_objRecord.m_strFAMILYCODE_CHR;
            m_objReturnValue.m_strWorkPlace = m_objRecord.m_strWORKPLACE_VCHR;
            m_objReturnValue.m_strCareer = m_objRecord.m_strCAREER_VCHR;
            m_objReturnValue.m_strSex = m_objRecord.m_strSEX_VCHR;
            // Birth date in Chinese year-month-day form, e.g. 5 March 1980 becomes 1980年03月05日.
            m_objReturnValue.m_strBirthday = m_objRecord.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
            m_objReturnValue.m_strPhoneNum = m_objRecord.m_strPHONENUMBER_VCHR;
            // Address parts are joined with no separator, province first and door plate last.
            m_objReturnValue.m_strFamilyAddress = m_objRecord.m_strADDRESSPROVINCE_VCHR + m_objRecord.m_strADDRESSCITY_VCHR + m_objRecord.m_strADDRESSCOUNTY_VCHR + m_objRecord.m_strADDRESSVILLAGE_VCHR + m_objRecord.m_strADDRESSHAMLET_VCHR + m_objRecord.m_strADDRESSDOORPLATE_VCHR;
            m_objReturnValue.m_strCulture = m_objRecord.m_strCULTURE_VCHR;
            m_objReturnValue.m_strMarriage = m_objRecord.m_strMARRIAGE_VCHR;
            m_objReturnValue.m_strCareer = m_objRecord.m_strCAREER_VCHR;
            m_objReturnValue.m_strIDcard_vchr = m_objRecord.m_strIDCARD_VCHR;
            m_objReturnValue.m_strNation = m_objRecord.m_strNATION_VCHR;
            m_objReturnValue.m_strFatherName = m_objRecord.m_strFATHERNAME_VCHR;
            m_objReturnValue.m_strMotherName = m_objRecord.m_strMOTHERNAME_VCHR;
            m_objReturnValue.m_strPatientCardID = m_objRecord.m_strPATIENTCARDID_CHR;//让居民就诊卡显示到窗口上
        }


        /// <summary>
        /// 根据输入的姓名查找
        /// </summary>
        /// <param name="p_strInhabitantName"></param>
        internal void m_mthSelectInhabitantByName(string p_strInhabitantName)
        {
            if (string.IsNullOrEmpty(p_strInhabitantName))
                return;
            clsInhabitantBaseInfo_VO[] p_ObjRecords;
            // Searches with the form's member type and the typed name. A single match is taken
            // directly; several matches open frmInhabitantByName so the user can pick one.
            if (m_objDomain.m_lngGetSpecifyInhabitant(m_objView.m_intMemberType, p_strInhabitantName, 1, out p_ObjRecords) > 0)
            {
                if (p_ObjRecords != null && p_ObjRecords.Length == 1)
                {
                    m_objReturnValue = p_ObjRecords[0];
                    if (m_objReturnValue == null)
                        m_objView.m_strInhabitantID = "";
                    else
                        m_objView.m_strInhabitantID = m_objReturnValue.m_strInhabitantID;
                }
                else if (p_ObjRecords != null && p_ObjRecords.Length > 1)
                {
                    frmInhabitantByName m_frmInhabitantByName = new frmInhabitantByName(p_ObjRecords);
                    if (m_frmInhabitantByName.ShowDialog() == DialogResult.OK)
                    {
                        m_objReturnValue = m_frmInhabitantByName.M_objReturnValue;
                        if (m_objReturnValue == null)
                            m_objView.m_strInhabitantID = "";
                        else
                            m_objView.m_strInhabitantID = m_objReturnValue.m_strInhabitantID;
                    }
                }
                // With no matches or a cancelled chooser, the ID already on the form is what gets
                // checked here and loaded below.
                if (string.IsNullOrEmpty(m_objView.m_strInhabitantID))
                    return;
                m_mthGetInhabitantRecord(m_objView.m_strInhabitantID);
                if (m_objRecord != null)
                {
                    m_objView.m_mthSetViewFormVO(m_objRecord);
                }
            }
        }

        //社区树形结构
        internal long m_lngGetCurrentCS()
        {
            // Returns 1 only when the domain call succeeds, a community code came back and the
            // table has at least one row; every other case returns -1, with the out values still
            // stored in the fields.
            if (m_objDomain.m_lngGetCurrentCummunity(out m_intCurrentCSLevel, out m_strCurrentCSCode, out m_dtCurrentCS) > 0)
            {
                if (!string.IsNullOrEmpty(m_strCurrentCSCode))
                {
                    if (m_dtCurrentCS != null && m_dtCurrentCS.Rows.Count >= 1)
                    {
                        return 1;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Passes the two IDs to the domain and returns its result unchanged.
        /// </summary>
        internal long m_lngGetSystemFunctionSettingOutStatus(string p_strID1, string p_strID2, out long p_lngResult)
        {
            return m_objDomain.m_lngGetSystemFunctionSettingOutStatus(p_strID1, p_strID2, out p_lngResult);
        }

        internal void m_mthGetCommunityInfo()
        {
            clsCommunityCode_VO[] p_objRecords;
            // On success the list is created if needed, cleared and refilled, and the area tree is
            // rebuilt from it; on failure both keep their previous contents.
            if (m_objDomain.m_lngGetCommunityInfo(out p_objRecords) > 0)
            {
                if (m_lstCommunity == null)
                    m_lstCommunity = new List<clsCommunityCode_VO>();
                m_lstCommunity.Clear();
                if (p_objRecords != null && p_objRecords.Length > 0)
                    m_lstCommunity.AddRange(p_objRecords);
                m_mthShowToTreeView(m_lstCommunity, m_objView.m_cboTVArea.TreeView);
            }
            else
            {
                MessageBox.Show("获得社区信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears the tree, adds the records in list order and then collapses everything; a null or
        /// empty list leaves the tree empty.
        /// </summary>
        internal void m_mthShowToTreeView(List<clsCommunityCode_VO> p_listRecord, TreeView p_tv)
        {
            p_tv.Nodes.Clear();
            if (p_listRecord == null || p_listRecord.Count <= 0)
                return;
            for (int i = 0; i < p_listRecord.Count; i++)
            {
                m_mthAddNodeToTreeView(p_listRecord[i], p_tv);
            }
            p_tv.CollapseAll();
        }

        internal void m_mthAddNodeToTreeView(clsCommunityCode_VO p_objRecord, TreeView p_tv)
        {
            if (p_objRecord == null)
                return;
            // The community code becomes the node Name, so later records can find this node as
            // their parent.
            TreeNode tn = new TreeNode(p_objRecord.m_strCommunityName);
            tn.Tag = p_objRecord;
            tn.Name = p_objRecord.m_strCommunityCode;

            // Find searches every level for a node whose Name equals the parent code, so a parent
            // must come earlier in the list than its children. With A followed by B (parent A), B
            // goes under A; in reverse order both end up at the root.
            TreeNode[] tns = p_tv.Nodes.Find(p_objRecord.m_strParentCommunity, true);
            if (tns != null && tns.Length > 0)
            {
                p_tv.SelectedNode = tns[0];
                //插入该节点为其子节点
                p_tv.SelectedNode.Nodes.Add(tn);
            }
            else
            {
                p_tv.Nodes.Add(tn);
            }
        }

        internal long m_lngGetSysparmValue(string p_strSyscode_chr, string p_strParmcode_chr, out string p_strParmvalue_vchr)
        {
            return m_objDomain.m_lngGetSysparmValue(p_strSyscode_chr, p_strParmcode_chr, out p_strParmvalue_vchr);
        }
    }
}
