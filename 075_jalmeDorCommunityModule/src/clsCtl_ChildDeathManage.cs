/*
 * Manages one child's death record for a screen: the user picks a child in an inhabitant search
 * dialog, the child's details are copied into m_objBaseInfo, and the matching death record is
 * loaded through the domain object into m_objChildDeathRecord. m_blnIsExist decides whether a save
 * inserts or updates. It is set from the loaded record, turned on after a successful insert and
 * turned off after a delete. Dictionary and employee tables are loaded separately into fields for
 * other code to read. A query action opens a resident lookup screen in the main module by
 * reflection.
 */
using System;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;
using System.Data;
using jalmeDor.CommunitySystem;

namespace jalmeDor.CommunityModule
{
    class clsCtl_ChildDeathManage : clsController_Base
    {
        /// <summary>
        /// Set once by the constructor; delete uses it to clear the screen, and the query passes
        /// its form as the owner to the main module.
        /// </summary>
        private ctlChildDeathManage m_objView = null;
        private clsDcl_ChildDeathManage m_objDomain = null;

        #region 变量
        /// <summary>
        /// 儿童个人信息
        /// </summary>
        internal clsInhabitantBaseInfo_VO m_objBaseInfo = null;
        /// <summary>
        /// 儿童死亡记录信息
        /// </summary>
        internal clsChildDeathManage_VO m_objChildDeathRecord = null;

        /// <summary>
        /// 当前记录是新增还是修改;true为修改,false为新增
        /// </summary>
        internal bool m_blnIsExist = false;
        /// <summary>
        /// 数据字典字典
        /// </summary>
        internal DataTable m_dtbDictTable = null;
        /// <summary>
        /// 人员列表
        /// </summary>
        internal DataTable m_dtbEmployeeTable = null;

        /// <summary>
        /// 控制是否有权限修改删除记录
        /// </summary>
        internal bool m_blnStatus = false;
        #endregion 变量

        #region 函数
        /// <summary>
        /// Starts in insert mode with an empty record, so a save before any record is loaded goes
        /// to the add path.
        /// </summary>
        public clsCtl_ChildDeathManage(ctlChildDeathManage p_objChildDeath)
        {
            m_objView = p_objChildDeath;
            m_objDomain = new clsDcl_ChildDeathManage();
            m_objChildDeathRecord = new clsChildDeathManage_VO();
            m_blnIsExist = false;
        }
        /// <summary>
        /// 选取儿童信息
        /// </summary>
        public void m_mthGetBaseInfo()
        {
            frmInhabitantQuery objInFo = new frmInhabitantQuery();
            objInFo.M_intInhabitantType = 1;
            // Only a Yes result copies the selection; any other result leaves m_objBaseInfo and
            // the death record unchanged.
            if (objInFo.ShowDialog() == DialogResult.Yes)
            {
                clsInhabitantBaseInfo_VO objInfo = new clsInhabitantBaseInfo_VO();
                // A missing selection or an empty inhabitant code leaves the current child and
                // record as they were.
                if (objInFo.objSelectInhabitantVO == null || string.IsNullOrEmpty(objInFo.objSelectInhabitantVO.m_strINHABITANTCODE_CHR)) return;
                objInfo.m_strInhabitantID = objInFo.objSelectInhabitantVO.m_strINHABITANTCODE_CHR;
                objInfo.m_strInhabitantName = objInFo.objSelectInhabitantVO.m_strINHABITANTNAME_VCHR;
                objInfo.m_strFamilyAddress = objInFo.objSelectInhabitantVO.m_strHOMEADDRESS_VCHR;
                // The birth date becomes display text, e.g. 5 March 2020 gives "2020年03月05日".
                objInfo.m_strBirthday = objInFo.objSelectInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
                objInfo.m_strFamilyCode = objInFo.objSelectInhabitantVO.m_strFAMILYCODE_CHR;
                objInfo.m_strSex = objInFo.objSelectInhabitantVO.m_strSEX_VCHR;
                objInfo.m_strPhoneNum = objInFo.objSelectInhabitantVO.m_strPHONENUMBER_VCHR;
                objInfo.m_strWorkPlace = objInFo.objSelectInhabitantVO.m_strWORKPLACE_VCHR;
                // The link address is filled from the same home address field as the family
                // address above.
                objInfo.m_strLinkAddress = objInFo.objSelectInhabitantVO.m_strHOMEADDRESS_VCHR;
                objInfo.m_strIDcard_vchr = objInFo.objSelectInhabitantVO.m_strIDCARD_VCHR;
                // The mobile phone is filled from the same phone number field as m_strPhoneNum.
                objInfo.m_strMobilePhone = objInFo.objSelectInhabitantVO.m_strPHONENUMBER_VCHR;
                objInfo.m_strFatherName = objInFo.objSelectInhabitantVO.m_strFATHERNAME_VCHR;
                objInfo.m_strFatherCode_vchr = objInFo.objSelectInhabitantVO.m_strFATHERCODE_VCHR;
                objInfo.m_strFatherEmployer = objInFo.objSelectInhabitantVO.m_strFATHEREMPLOYER;
                objInfo.m_strFatherOccupation = objInFo.objSelectInhabitantVO.m_strFATHEROCCUPATION;
                objInfo.m_strFatherOfficephone = objInFo.objSelectInhabitantVO.m_strFATHEROFFICEPHONE;
                objInfo.m_strFatherbirth = objInFo.objSelectInhabitantVO.m_strFATHERBIRTH;


                objInfo.m_strMotherName = objInFo.objSelectInhabitantVO.m_strMOTHERNAME_VCHR;
                objInfo.m_strMotherCode_vchr = objInFo.objSelectInhabitantVO.m_strMOTHERCODE_VCHR;
                objInfo.m_strMotheremployer = objInFo.objSelectInhabitantVO.m_strMOTHEREMPLOYER;
                objInfo.m_strMotheroccupation = objInFo.objSelectInhabitantVO.m_strMOTHEROCCUPATION;
                objInfo.m_strMotherofficephone = objInFo.objSelectInhabitantVO.m_strMOTHEROFFICEPHONE;
                objInfo.m_strMotherbirth = objInFo.objSelectInhabitantVO.m_strMOTHERBIRTH;
                // The new child replaces the previous one only after every field is copied. That
                // child's death record is then loaded at once, so the record and the insert/update
                // mode follow the selection.
                m_objBaseInfo = objInfo;
                m_mthGetDeathRecord();
            }
            objInFo.Dispose();
        }
        /// <summary>
        /// 获取儿童死亡记录信息
        /// </summary>
        public void m_mthGetDeathRecord()
        {
            // Without a chosen child there is no inhabitant id to look up, so nothing is loaded
            // and the mode stays as it was.
            if (m_objBaseInfo == null) return;
            // The out argument replaces m_objChildDeathRecord whatever the result, so the previous
            // child's record is not kept.
            long lngRes = m_objDomain.m_lngGetDeathRecord(m_objBaseInfo.m_strInhabitantID, out m_objChildDeathRecord);

            if (lngRes > 0 && m_objChildDeathRecord != null)
            {
                // A sequence id of -1 means the child has no stored record yet, so the next save
                // inserts; any other id switches to update mode.
                if (m_objChildDeathRecord.m_intSeqID == -1) m_blnIsExist = false;
                else m_blnIsExist = true;
            }
            else
                MessageBox.Show("获取死亡记录失败", "儿童死亡记录", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        ///加载数据字典
        /// </summary>
        public void m_mthGetDict()
        {
            // The five dictionary ids are sent in one request, and the rows for all of them come
            // back in the single m_dtbDictTable.
            int[] intDict = { 122, 12, 15, 16, 17 };
            long lngRes = m_objDomain.m_lngGetDictInfo(intDict, out m_dtbDictTable);
            if (lngRes <= 0) MessageBox.Show("数据字典获取失败", "儿童死亡管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // A failed dictionary load only shows a message; the employee list is still requested.
            lngRes = m_objDomain.m_lngGetEmployee(out m_dtbEmployeeTable);
            if (lngRes <= 0) MessageBox.Show("员工信息获取失败", "儿童死亡管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// 新增记录
        /// </summary>
        public void m_mthAddRecord()
        {
            // The record is rejected before any database call when no form filler is set.
            if (m_objChildDeathRecord.m_strReportMan == null)
            {
                MessageBox.Show("请选择填表人", "儿童死亡管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Updates when a record was loaded or already inserted for this child; otherwise
            // inserts.
            if (m_blnIsExist)
            {
                long lngRes = m_objDomain.m_lngUpdateDeathRecord(m_objChildDeathRecord);
                if (lngRes > 0) MessageBox.Show("记录保存成功", "儿童死亡管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else MessageBox.Show("记录保存失败", "儿童死亡管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                long lngRes = m_objDomain.m_lngAddDeathRecord(m_objChildDeathRecord);
                if (lngRes > 0)
                {
                    MessageBox.Show("记录保存成功", "儿童死亡管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Switching to update mode after a successful insert keeps a second save of
                    // the same screen from inserting the record again.
                    m_blnIsExist = true;
                }
                else MessageBox.Show("记录保存失败", "儿童死亡管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        public void m_mthDelRecord()
        {
            // The record is deleted by its trimmed inhabitant code, not by its sequence id.
            long lngRes = m_objDomain.m_lngDeleteDeathRecord(m_objChildDeathRecord.m_strInhabitantCode.Trim());
            if (lngRes > 0)
            {
                MessageBox.Show("成功删除记录", "儿童死亡管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // After a successful delete the controller returns to insert mode and the view's
                // fields are cleared, so a later save creates a fresh record.
                m_blnIsExist = false;
                m_objView.m_mthClearAll();
            }
            else MessageBox.Show("删除记录失败", "儿童死亡管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        /// <summary>
        /// 跳转到“居民健康综合查询”界面
        /// </summary>
        internal void m_mthQuery()
        {
            clsCtl_Public clsPublic = new clsCtl_Public();
            // The main module is loaded by name through reflection and first asked for an already
            // open ctlInhabitantIntegrateSelect module, with this view's form as owner.
            IWorkItem objWorkitem = (IWorkItem)clsPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_iwiReturnOpenModule", new object[] { "ctlInhabitantIntegrateSelect", m_objView.FindForm() });
            // If no such module is returned, a new search is opened with a null first argument;
            // otherwise the returned work item is shown.
            if (objWorkitem == null)
            {
                clsPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                    "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "ShowInhatitantRecordsSearch", new object[] { null, m_objView.FindForm() });
            }
            else
            {
                clsPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                    "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", new object[] { objWorkitem, m_objView.FindForm() });
            }

        }
        #endregion
    }
}
