/*
 * Drives the women's special health editing view by loading dictionary, staff and resident data
 * through clsDcl_WomenSpecialHealthEdit. It keeps the resident's examination records in a list
 * that backs the history combo box, and turns save and delete actions on the view into domain
 * calls, message boxes and control updates. Most members forward straight to the domain object and
 * return its code, and the callers here treat any value of zero or less as failure. The stateful
 * paths are the examination save, which chooses insert or update from the date picker's Tag and
 * the loaded list, and the delete handlers, which read the selected grid row, confirm, call the
 * server and then remove the row locally. m_mthGetDictSet and m_lngGetEmployee must run before the
 * member dialogs, which read the tables they fill.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystem;

namespace jalmeDor.CommunityModule {
    public class clsCtl_WomenSpecialHealthEdit : jalmeDor.Base.Gui.clsController_Base {
        /// <summary>
        /// Created once in the constructor and used for every domain call this controller makes.
        /// </summary>
        private clsDcl_WomenSpecialHealthEdit m_objDomain;
        private ctlWomenSpecialHealthEdit m_objView;

        /// <summary>
        /// Dictionary rows filled by m_mthGetDictSet; the member dialogs set a RowFilter on its
        /// DefaultView, and that filter stays on the table after they return.
        /// </summary>
        internal DataTable m_dtDictSet;
        /// <summary>
        /// Staff table filled by m_lngGetEmployee and passed unchanged to frmCreateMember.
        /// </summary>
        internal DataTable p_dtEmployee;
        
        /// <summary>
        /// Must be set before a new examination is saved, because the new record copies its
        /// inhabitant code from m_strInhabitantID.
        /// </summary>
        internal clsInhabitantBaseInfo_VO m_objInhabitantBaseVO;
        /// <summary>
        /// Examination records of the current resident in combo order; rebuilt by
        /// m_mthGetExamineInfo and patched in place by m_mthSaveExamineInfo, so the combo can be
        /// rebound without another query.
        /// </summary>
        internal List<clsWomanExamineInfo_VO> m_lstExamineInfo;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_objView"></param>
        public clsCtl_WomenSpecialHealthEdit(ctlWomenSpecialHealthEdit p_objView) {
            m_objView = p_objView;
            m_objDomain = new clsDcl_WomenSpecialHealthEdit();
        }
       /// <summary>
       /// 获取字典项目
       /// </summary>
        public void m_mthGetDictSet() {
            long lngRes = 0;
            // The field takes whatever table the domain writes to the out parameter, also when the
            // returned code signals failure.
            lngRes = m_objDomain.m_lngGetDictSet(out  m_dtDictSet);
            // A code of zero or less only shows a message; nothing is retried and callers go on
            // with the table as returned.
            if (lngRes <= 0) {
                MessageBox.Show("获取字典失败！", "妇女专项保健");
            }
        }
        /// <summary>
        /// 获取医护人员
        /// </summary>
        public void m_lngGetEmployee()
        {
            long lngRes = 0;
            // Same pattern as the dictionary load: p_dtEmployee is replaced by the domain's output
            // and a non-positive code only raises a message.
            lngRes = m_objDomain.m_lngGetEmployee(out p_dtEmployee);
            if (lngRes <= 0)
            {
                MessageBox.Show("获取员工信息！", "妇女专项保健");
            }
        }
        /// <summary>
        /// 获取特定的妇女信息
        /// </summary>
        /// <param name="p_strInhabitantID"></param>
        internal void m_mthGetInhabitantInfo(string p_strInhabitantID) {
            clsInhabitantBaseInfo_VO objInhabitantInfo = null;

            // A failed lookup shows a message but does not end the method; the check below still
            // runs on whatever the domain left in objInhabitantInfo.
            if (m_objDomain.m_lngGetSpecifyInhabitant(p_strInhabitantID, out objInhabitantInfo) <= 0) {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // A record whose sex text lacks 女 is ignored and the view keeps its current resident;
            // a null record skips this test and is assigned to the view as null.
            if (objInhabitantInfo != null && !objInhabitantInfo.m_strSex.Contains("女")) {
                return;
            }
            m_objView.M_objInhabitantBaseVO = objInhabitantInfo;
        }
        /// <summary>
        /// 获取妇女查询基本信息
        /// </summary>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_objDtResult"></param>
        /// <returns></returns>
        public long m_lngSelectBaseInfo(string p_strInhabitantID, ref DataTable p_objDtResult)
        {
            // The table is passed by ref, so the domain may fill the caller's table or replace it
            // with another one.
            return m_objDomain.m_lngSelectBaseInfo(p_strInhabitantID, ref p_objDtResult);
        }
        /// <summary>
        /// 得到指定妇女的所有检查信息
        /// </summary>
        /// <param name="p_strInhabitantID"></param>
        internal void m_mthGetExamineInfo(string p_strInhabitantID) {
            clsWomanExamineInfo_VO[] objExamineInfo = null;

            // An existing list is cleared rather than replaced, so any other holder of this list
            // instance sees the reload.
            if (m_lstExamineInfo == null) {
                m_lstExamineInfo = new List<clsWomanExamineInfo_VO>();
            }
            else {
                m_lstExamineInfo.Clear();
            }

            // The combo box is rebound on success and on failure. On failure it is bound to the
            // now empty list.
            if (m_objDomain.m_lngSelectWomenExamineInfo(p_strInhabitantID, out objExamineInfo) <= 0) {
                // The combo is rebound to the emptied list so it no longer shows the previous
                // resident's records.
                this.m_mthBindingSource(m_lstExamineInfo, m_objView.m_cboCheckedHistory);
                MessageBox.Show("获取妇科普查记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else {
                // A successful call can still yield a null array; the list then stays empty and
                // the combo is bound to no items.
                if (objExamineInfo != null) {
                    m_lstExamineInfo.AddRange(objExamineInfo);
                }

                this.m_mthBindingSource(m_lstExamineInfo, m_objView.m_cboCheckedHistory);
            }
           
        }
        /// <summary>
        /// 获取病历信息
        /// </summary>
        /// <param name="p_strID"></param>
        /// <param name="p_objDT"></param>
        /// <returns></returns>
        internal long m_lngSelectCureInfo(string p_strID, out DataTable p_objDT) {
            long lngRes = 0;

            lngRes = m_objDomain.m_lngSelectCureInfo(p_strID, out p_objDT);

            return lngRes;
        }
        /// <summary>
        /// 查询妇科肿瘤记录
        /// </summary>
        /// <param name="p_strID"></param>
        /// <param name="p_objDT"></param>
        /// <returns></returns>
        internal long m_mthSelectSingleSick(string p_strID, out DataTable p_objDT) {
            long lngRes = 0;

            lngRes = m_objDomain.m_mthSelectSingleSick(p_strID, out p_objDT);

            return lngRes;
        }
        /// <summary>
        /// 获取健康教育记录信息
        /// </summary>
        /// <param name="p_strID"></param>
        /// <param name="p_objDT"></param>
        /// <returns></returns>
        internal long m_lngSelectHealth(string p_strID, out DataTable p_objDT) {
            long lngRes = 0;

            lngRes = m_objDomain.m_lngSelectHealth(p_strID, out p_objDT);

            return lngRes;
        }

        /// <summary>
        /// 获取妇科肿瘤复查记录
        /// </summary>
        /// <param name="p_strID"></param>
        /// <param name="p_objDT"></param>
        /// <returns></returns>
        public long m_lngSelectFutherHealth(string p_strID, out DataTable p_objDT) {
            long lngRes = 0;

            lngRes = m_objDomain.m_mthSelectFutherHealth(p_strID, out p_objDT);

            return lngRes;
        }
        /// <summary>
        /// 将页面的值赋值给复查记录的vo
        /// </summary>
        /// <param name="p_objExamineVO"></param>
        /// <returns></returns>
        internal long m_mthGetVoFromFrmBear(clsWomanExamineInfo_VO p_objExamineVO) {
            // Only forwards the VO to the domain; no control values are read here.
            long lngRes = 0;

            lngRes = m_objDomain.m_mthGetVoFromFrmBear(p_objExamineVO);

            return lngRes;

        }
       /// <summary>
       /// 保存妇女基本信息
       /// </summary>
       /// <param name="m_intBase"></param>
       /// <param name="p_objWomenBaseInfo"></param>
       /// <returns></returns>
        public long m_lngInsertWomenHelthBaseInfo(out int m_intBase, clsWomenHealthBaseInfo_VO p_objWomenBaseInfo)
        {
            long lngRes = 0;

            lngRes = m_objDomain.m_lngInsertWomenHelthBaseInfo(out m_intBase, p_objWomenBaseInfo);
            return lngRes;
        }
        /// <summary>
        ///  保存妇科普查记录
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        public long m_lngInsertWomenExamine(out long p_lngSeqId, clsWomanExamineInfo_VO p_objRecord)
        {
            long lngRes = 0;
            
            // Unlike the insert inside m_mthSaveExamineInfo, this neither adds to m_lstExamineInfo
            // nor rebinds the combo.
            lngRes = m_objDomain.m_lngInsertWomenExamine(out p_lngSeqId , p_objRecord);

            return lngRes;

        }
        /// <summary>
        /// 保存妇科肿瘤病历
        /// </summary>
        /// <param name="m_intCure"></param>
        /// <param name="p_objCureVO"></param>
        /// <returns></returns>
        internal long m_lngInsertCure(out int m_intCure, clsGynecologistInfo_VO p_objCureVO) {
            long lngRes = 0;

            lngRes = m_objDomain.m_lngInsertCure(out m_intCure, p_objCureVO);

            return lngRes;
        }
        /// <summary>
        ///  保存妇科肿瘤记录
        /// </summary>
        /// <param name="m_intSingle"></param>
        /// <param name="p_objSingleVo"></param>
        /// <returns></returns>
        internal long m_lngSingleSick(out int m_intSingle, clsSINGLETRAILKNUD_VO p_objSingleVo) {

            long lngRes = 0;

            lngRes = m_objDomain.m_lngSingleSick(out m_intSingle, p_objSingleVo);

            return lngRes;
        }
       /// <summary>
       /// 保存健康教育记录
       /// </summary>
       /// <param name="m_intHealth"></param>
       /// <param name="p_objDeclVO"></param>
       /// <returns></returns>
        internal long m_lngInsertHealthDeclare(out int m_intHealth, clsHealthDeclare_VO p_objDeclVO) {
            long lngRes = 0;
 
            lngRes = m_objDomain.m_lngInsertHealthDeclare(out m_intHealth, p_objDeclVO);

            return lngRes;
        }


        /// <summary>
        /// 保存超声记录
        /// </summary>
        internal void m_mthSaveExamineInfo() {
            //根据控件值给一个妇女检查信息VO赋值
            clsWomanExamineInfo_VO objExamineInfo = new clsWomanExamineInfo_VO();
            // The view copies its control values into the fresh VO, which is later compared with
            // the stored record so unchanged saves can be skipped.
            m_objView.m_mthGetExamineInfoFromView(ref objExamineInfo);
            
            //获取当前选中的项目
            clsWomanExamineInfo_VO objCurrentExamineInfo = null;

            // The date picker's Tag holds the record being edited; a null or non-examination Tag
            // makes this a new record.
            if (m_objView.m_dtpMenSignDat.Tag != null)
                objCurrentExamineInfo = m_objView.m_dtpMenSignDat.Tag as clsWomanExamineInfo_VO;

            if (this.m_lstExamineInfo == null)
                this.m_lstExamineInfo = new List<clsWomanExamineInfo_VO>();

            if (objCurrentExamineInfo == null) {
                //新增
                objExamineInfo.m_strINHABITANTCODE_CHR = this.m_objInhabitantBaseVO.m_strInhabitantID;
                objExamineInfo.m_intSTATUS_INT = 1;//状态正常

                //友情提示
                int intIndex = m_mthFindIndex(m_lstExamineInfo, objExamineInfo.m_strCHECKDATE_DAT);
                // m_mthFindIndex returns -1 when no date matches, which sends control to the
                // insert branch.
                if (intIndex >= 0 && intIndex < m_lstExamineInfo.Count) {
                    if (MessageBox.Show("已存在相同时间的检查记录！是否进行更新？", "提示", MessageBoxButtons.YesNo,
                               MessageBoxIcon.Information) == DialogResult.Yes) {
                        // Taking the stored SEQID makes the modify call target the existing row.
                        objExamineInfo.m_lngSEQID_int = this.m_lstExamineInfo[intIndex].m_lngSEQID_int;
                        // If the entered values equal the stored record, no call is made and no
                        // message appears.
                        if (!objExamineInfo.m_mthEquals(this.m_lstExamineInfo[intIndex])) {
                            if (m_objDomain.m_lngModifyWomenExamine(objExamineInfo) <= 0) {
                                MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            } else {
                                // The list entry is replaced before rebinding so the combo shows
                                // the saved values and can select the new VO.
                                this.m_lstExamineInfo[intIndex] = objExamineInfo;
                                this.m_mthBindingSource(m_lstExamineInfo, m_objView.m_cboCheckedHistory);
                                m_objView.m_cboCheckedHistory.SelectedValue = objExamineInfo;
                                MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    } else {
                        // Answering No saves nothing and only moves the combo to the record that
                        // already has this date.
                        m_objView.m_cboCheckedHistory.SelectedValue = this.m_lstExamineInfo[intIndex];
                    }
                } else {
                    // The out argument writes the new key straight into
                    // objExamineInfo.m_lngSEQID_int, so the VO added to the list already carries
                    // it.
                    if (this.m_objDomain.m_lngInsertWomenExamine(out objExamineInfo.m_lngSEQID_int, objExamineInfo) > 0) {
                        // Inserted at index 0 so the latest saved record is first in the combo;
                        // the combo selection is not changed on this path.
                        this.m_lstExamineInfo.Insert(0, objExamineInfo);
                        this.m_mthBindingSource(m_lstExamineInfo, m_objView.m_cboCheckedHistory);
                        MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    } else {
                        MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            } else {
                //修改                

                objExamineInfo.m_lngSEQID_int = objCurrentExamineInfo.m_lngSEQID_int;
                // Key, status and inhabitant code are copied from the edited record, so the
                // equality test below differs only in values taken from the view.
                objExamineInfo.m_intSTATUS_INT = objCurrentExamineInfo.m_intSTATUS_INT;
                objExamineInfo.m_strINHABITANTCODE_CHR = objCurrentExamineInfo.m_strINHABITANTCODE_CHR;

                // Only a real difference triggers the modify call and the list update.
                if (!objExamineInfo.m_mthEquals(objCurrentExamineInfo)) {
                    if (m_objDomain.m_lngModifyWomenExamine(objExamineInfo) <= 0) {
                        MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    } else {
                        if (m_lstExamineInfo == null)
                            m_lstExamineInfo = new List<clsWomanExamineInfo_VO>();

                        // Matched by key rather than date because the date itself may be among the
                        // edited values; a key not found in the list is appended at the end.
                        int intIndex = m_mthFindIndex(m_lstExamineInfo, objExamineInfo.m_lngSEQID_int);
                        if (intIndex >= 0) {
                            m_lstExamineInfo[intIndex] = objExamineInfo;
                        } else {
                            m_lstExamineInfo.Add(objExamineInfo);
                        }
                        // Rebinding then selecting keeps the combo on the record just saved.
                        this.m_mthBindingSource(m_lstExamineInfo, m_objView.m_cboCheckedHistory);
                        m_objView.m_cboCheckedHistory.SelectedValue = objExamineInfo;
                        MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    
                } else {
                    // Nothing changed, so success is reported without a server call.
                    MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
        }
        /// <summary>
        /// 更新妇女基本记录
        /// </summary>
        /// <param name="p_objExamineVO"></param>
        /// <returns></returns>
        internal long m_lngModifyWomenBase(clsWomenHealthBaseInfo_VO p_objExamineVO) {
            long lngRes = 0;

            lngRes = m_objDomain.m_lngModifyWomenBase(p_objExamineVO);

            return lngRes;
        }
        /// <summary>
        /// 更新妇女检查记录
        /// </summary>
        /// <param name="p_objExamineVO"></param>
        /// <returns></returns>
        internal long m_lngModifyWomenExamine(clsWomanExamineInfo_VO p_objExamineVO) {
            long lngRes = 0;

            lngRes = m_objDomain.m_lngModifyWomenExamine(p_objExamineVO);

            return lngRes;
        }
        /// <summary>
        /// 更新健康教育记录
        /// </summary>
        /// <param name="p_objDeclVO"></param>
        /// <returns></returns>
        internal long m_lngModifyWomenHealth(clsHealthDeclare_VO p_objDeclVO) {
            long lngRes = 0;

            lngRes = m_objDomain.m_lngModifyWomenHealth(p_objDeclVO);

            return lngRes;
        }
        /// <summary>
        /// 更新妇科肿瘤记录
        /// </summary>
        /// <param name="p_objSingleVo"></param>
        /// <returns></returns>
        internal long m_lngModifyWomenSingle(clsSINGLETRAILKNUD_VO p_objSingleVo) {
            long lngRes = 0;

            lngRes = m_objDomain.m_lngModifyWomenSingle(p_objSingleVo);

            return lngRes;
        }
        /// <summary>
        /// 更新妇科病信息
        /// </summary>
        /// <param name="p_objCureVO"></param>
        /// <returns></returns>
        internal long m_lngModifyWomenCure(clsGynecologistInfo_VO p_objCureVO) {
            long lngRes = 0;

            lngRes = m_objDomain.m_lngModifyWomenCure(p_objCureVO);

            return lngRes;
        }
       /// <summary>
       /// 保存妇科肿瘤复查记录
       /// </summary>
       /// <param name="p_objFutherVo"></param>
       /// <returns></returns>
        internal long m_lngFutherSingleSick(clsFURTHERCHECK_VO p_objFutherVo) {
            long lngRes = 0;

            lngRes = m_objDomain.m_lngFutherSingleSick(p_objFutherVo);

            return lngRes;
        }
       /// <summary>
       /// 更新妇科肿瘤复查记录
       /// </summary>
       /// <param name="p_objRecord"></param>
       /// <returns></returns>
        internal long m_lngModifyWomenFutherChecked(clsFURTHERCHECK_VO p_objRecord) {
            return m_objDomain.m_lngModifyWomenFutherChecked(p_objRecord);
        }
        /// <summary>
        /// 删除妇女基本记录
        /// </summary>
        /// <param name="m_intBase"></param>
        /// <returns></returns>
        internal long m_lngDelWomenBase(int m_intBase) {
            long lngRes = 0;

            lngRes = m_objDomain.m_lngDelWomenBase(m_intBase);

            return lngRes;
        }
        /// <summary>
        /// 删除健康教育记录
        /// </summary>
        internal void m_mthDelWomenHealth() {
            //当前选中记录
            if (m_objView.m_dgvPreRecord.CurrentRow == null) {
                MessageBox.Show("请选择要删除的健康宣教记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // DataBoundItem is cast to DataRowView, so this grid must be bound to a DataTable or
            // its view; any other binding makes the cast throw.
            DataRow dr = ((DataRowView)m_objView.m_dgvPreRecord.CurrentRow.DataBoundItem).Row;

            // A DBNull key becomes 0, and the check below refuses any key of 0 or less before
            // asking the user.
            int intSeqId = dr["seqid_int"] != DBNull.Value ? Convert.ToInt32(dr["seqid_int"]) : 0;

            //到数据表中判断是否存在此条信息
            if (intSeqId <= 0) {
                MessageBox.Show("删除健康宣教记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //弹出对话框确认是否删除
            if (MessageBox.Show("是否确定删除所选健康宣教记录！", "提示", MessageBoxButtons.OKCancel,
                              MessageBoxIcon.Question) == DialogResult.Cancel) {
                return;
            }
            //判断是否删除成功
            if (m_objDomain.m_lngDelWomenHealth(intSeqId) <= 0) {
                MessageBox.Show("删除健康宣教记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            } else {
                // Delete marks the row removed in its DataTable so it leaves the grid without a
                // reload; the Tag that held the record is cleared and the tab's controls are
                // emptied.
                dr.Delete();
                m_objView.m_dtpPreDat.Tag = null;
                m_objView.m_mthClearAllControls(m_objView.tabPage7);
                MessageBox.Show("删除健康宣教记录成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 删除妇科肿瘤记录
        /// </summary>
        internal void m_mthDelWomenSingle() {

            if (m_objView.m_dgvTumCallback.CurrentRow == null) {
                MessageBox.Show("请选择要删除的妇科肿瘤记录！", "提示", MessageBoxButtons.OK,
                               MessageBoxIcon.Information);
                return;
            }

            DataRow drSelectedRow = ((DataRowView)m_objView.m_dgvTumCallback.CurrentRow.DataBoundItem).Row;

            // Same key rule as the health education delete: DBNull gives 0 and is refused below.
            int intSeqId = drSelectedRow["seqid_int"] != DBNull.Value ? Convert.ToInt32(drSelectedRow["seqid_int"]) : 0;

            //到数据表中判断是否存在此条信息
            if (intSeqId <= 0) {
                MessageBox.Show("删除妇科肿瘤记录失败！", "提示", MessageBoxButtons.OK,
                               MessageBoxIcon.Information);
                return;
            }
            //弹出对话框确认是否删除
            if (MessageBox.Show("是否确定删除所选妇科肿瘤记录！", "提示", MessageBoxButtons.OKCancel,
                               MessageBoxIcon.Question) == DialogResult.Cancel) {
                return;
            }

            if (m_objDomain.m_lngDelWomenSingle(intSeqId) <= 0) {
                MessageBox.Show("删除妇科肿瘤记录失败！", "提示", MessageBoxButtons.OK,
                               MessageBoxIcon.Information);
                return;
            } else {

                //删除一条记录
                drSelectedRow.Delete();

                //删除所以关联复查记录
                DataTable m_dtbFuCheck = m_objView.m_dgvFuther.DataSource as DataTable;
                if (m_dtbFuCheck != null) {
                    // Follow-up rows linked by sunseqid_int are removed only from the grid's local
                    // table; the domain call above received just intSeqId. For key 42 the filter
                    // text is "sunseqid_int = 42".
                    DataRow[] drSelected = m_dtbFuCheck.Select("sunseqid_int = " + intSeqId);

                    if (drSelected != null && drSelected.Length > 0) {
                        for (int i = 0; i < drSelected.Length; i++) {
                            drSelected[i].Delete();
                        }
                    }
                }


                // Clearing the tab and the Tag of m_txtTumMainPour leaves no tumour record
                // selected for the next save.
                m_objView.m_mthClearAllControls(m_objView.tabPage6);
                m_objView.m_txtTumMainPour.Tag = null;

                MessageBox.Show("删除妇科肿瘤记录成功！", "提示", MessageBoxButtons.OK,
                               MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 删除妇科病记录
        /// </summary>
        internal void m_mthDelWomenCure() {
            if (m_objView.m_dgvGynRecord.CurrentRow == null) {
                MessageBox.Show("请选择要删除的妇科病治疗记录！", "提示", MessageBoxButtons.OK,
                               MessageBoxIcon.Information);
                return;
            }

            DataRow drSelectedRow = ((DataRowView)m_objView.m_dgvGynRecord.CurrentRow.DataBoundItem).Row;

            int intSeqId = drSelectedRow["seqid_int"] != DBNull.Value ? Convert.ToInt32(drSelectedRow["seqid_int"]) : 0;

            //到数据表中判断是否存在此条信息
            if (intSeqId <= 0) {
                MessageBox.Show("删除妇科病治疗记录失败！", "提示", MessageBoxButtons.OK,
                               MessageBoxIcon.Information);
                return;
            }
            //弹出对话框确认是否删除
            if (MessageBox.Show("是否确定删除所选妇科病治疗记录！", "提示", MessageBoxButtons.OKCancel,
                               MessageBoxIcon.Question) == DialogResult.Cancel) {
                return;
            }
            //判断是否删除成功
            if (m_objDomain.m_lngDelWomenCure(intSeqId) <= 0) {
                MessageBox.Show("删除妇科病治疗记录失败！", "提示", MessageBoxButtons.OK,
                               MessageBoxIcon.Information);
                return;
            } else {
                drSelectedRow.Delete();
                // The Tag of m_txtlvSickName is cleared along with the tab so the deleted
                // treatment record is no longer referenced by the form.
                m_objView.m_txtlvSickName.Tag = null;
                m_objView.m_mthClearAllControls(m_objView.tabPage5);
                MessageBox.Show("删除妇科病治疗记录成功！", "提示", MessageBoxButtons.OK,
                               MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 删除妇科病检查记录
        /// </summary>
        /// <param name="m_intExamine"></param>
        /// <returns></returns>
        internal long m_lngDelWomenExamine(int m_intExamine) {
            long lngRes = 0;

            lngRes = m_objDomain.m_lngDelWomenExamine(m_intExamine);
            return lngRes;
        }

        /// <summary>
        /// Callers must ensure m_dgvFuther has a current row, because after the server delete the
        /// row is taken from CurrentRow with no null check.
        /// </summary>
        internal void m_mthDelWomenFutherChecked(int p_intSeqId) {
            
            if (m_objDomain.m_lngDelWomenFutherChecked(p_intSeqId) <= 0) {
                MessageBox.Show("删除失败！", "复诊记录", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ((DataRowView)m_objView.m_dgvFuther.CurrentRow.DataBoundItem).Row.Delete();
            // The follow-up Tag is cleared and only groupBox45 is emptied, leaving the tumour
            // record's other controls as they are.
            m_objView.m_txtTumFutherChecked.Tag = null;
            m_objView.m_mthClearAllControls(m_objView.groupBox45);
            MessageBox.Show("删除成功！", "复诊记录", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 查询
        /// </summary>
        internal void m_mthQuery() {
            clsCtl_Public objCtl = new clsCtl_Public();

            // The main form is reached by reflection through clsCtl_Public and first asked for an
            // open ctlInhabitantIntegrateSelect module, with this view's form passed along.
            IWorkItem iwi = (IWorkItem)(objCtl.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                                    "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                                    "m_iwiReturnOpenModule", "ctlInhabitantIntegrateSelect", m_objView.FindForm()));
            // With no such module the main form's ShowInhatitantRecordsSearch is called; otherwise
            // the found work item is shown through m_mthShowIWorkItem.
            if (iwi == null)
            {
                objCtl.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                                                        "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                                                        "ShowInhatitantRecordsSearch", null, m_objView.FindForm());
            }
            else
            {
                objCtl.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                                                "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                                                "m_mthShowIWorkItem", iwi, m_objView.FindForm());
            }
        }
        /// <summary>
        /// 新增成员
        /// </summary>
        internal void m_mthAddMember() {

            clsInhabitantBaseInfo_VO objRecord = new clsInhabitantBaseInfo_VO();
            // Requires m_dtDictSet from m_mthGetDictSet; the filter keeps four dictionary kinds
            // and ToTable copies just those rows into a new table for the dialog.
            m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 12 or dictkind_chr = 14 or dictkind_chr = 15 or dictkind_chr = 23";
            frmCreateMember create = new frmCreateMember(m_dtDictSet.DefaultView.ToTable(), p_dtEmployee, 2, objRecord);
            // ShowDialog blocks until the dialog closes, and m_objRecord is read before Dispose.
            create.ShowDialog();

            objRecord = create.m_objRecord;
            create.Dispose();

            // Only a returned record with a non-empty inhabitant ID replaces the view's resident
            // and reactivates the view; otherwise the view is left as it was.
            if (objRecord != null && !string.IsNullOrEmpty(objRecord.m_strInhabitantID)) {
                m_objView.M_objInhabitantBaseVO = objRecord;
                this.m_objView.Activate();
            }
        }
        /// <summary>
        /// 修改成员
        /// </summary>
        internal void m_mthModifyRecord() {
            clsInhabitantBaseInfo_VO objRecord = new clsInhabitantBaseInfo_VO();
            m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 12 or dictkind_chr = 14 or dictkind_chr = 15 or dictkind_chr = 23";
            // The current resident's inhabitant ID is passed to the dialog, so
            // M_objInhabitantBaseVO must not be null here.
            frmCreateMember create = new frmCreateMember(m_dtDictSet.DefaultView.ToTable(), p_dtEmployee, 2,
                                                              this.m_objView.M_objInhabitantBaseVO.m_strInhabitantID, objRecord);
            create.ShowDialog();
            objRecord = create.m_objRecord;
            create.Dispose();
            if (objRecord != null && !string.IsNullOrEmpty(objRecord.m_strInhabitantID)) {
                m_objView.M_objInhabitantBaseVO = objRecord;
                // Unlike adding a member, a modification also sets the view's m_intNewInhabitant
                // to 1.
                m_objView.m_intNewInhabitant = 1;
                this.m_objView.Activate();
            }
        }
        /// <summary>
        /// 绑定检查记录下拉框
        /// </summary>
        /// <param name="p_lstExamineInfo"></param>
        /// <param name="p_ctlBox"></param>
        internal void m_mthBindingSource(List<clsWomanExamineInfo_VO> p_lstExamineInfo,
                                                             ComboBox p_ctlBox) {
            // Clearing DataSource first means the member names are set while no source is bound.
            p_ctlBox.DataSource = null;
            p_ctlBox.DisplayMember = "M_strCheckDat";
            p_ctlBox.ValueMember = "M_objExamineInfo";
            
            // A fresh BindingSource is filled item by item, so the combo gets its own list holding
            // the same VO references; a null list gives an empty combo.
            BindingSource objBind = new BindingSource();
            
            if (p_lstExamineInfo != null) {
                for (int i = 0; i < p_lstExamineInfo.Count; i++) {
                    objBind.Add(p_lstExamineInfo[i]);
                }
            }

            p_ctlBox.DataSource = objBind;
        }
        /// <summary>
        /// 根据seqid寻找索引
        /// </summary>
        /// <param name="p_lstExamineInfo"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal int m_mthFindIndex(List<clsWomanExamineInfo_VO> p_lstExamineInfo, long p_lngSeqId) {
            // Linear scan returning the first record with this key, or -1; the list must not be
            // null.
            for (int i = 0; i < p_lstExamineInfo.Count; i++) {
                if (p_lstExamineInfo[i].m_lngSEQID_int == p_lngSeqId) return i;
            }
            return -1;
        }
        /// <summary>
        /// 寻找索引
        /// </summary>
        /// <param name="p_lstExamineInfo"></param>
        /// <param name="p_strCheckedDat"></param>
        /// <returns></returns>
        internal int m_mthFindIndex(List<clsWomanExamineInfo_VO> p_lstExamineInfo, string p_strCheckedDat) {
            // Exact, case-sensitive string equality, so stored and entered dates match only when
            // formatted identically; if the second entry holds the same text as p_strCheckedDat,
            // the result is 1.
            for(int i = 0 ; i < p_lstExamineInfo.Count ; i++){
                if (p_lstExamineInfo[i].m_strCHECKDATE_DAT == p_strCheckedDat) return i;
            }

            return -1;
 
        }
    }

    internal class clsDcl_Appraise : jalmeDor.Base.Gui.clsDomainController_Base {

        internal long m_lngGetAppraiseData(int p_intMonthAge, int p_intSex, int p_intType, out clsAppraise_VO p_objAppraise) {
            // Appraisal lookup builds a new proxy per call, sends the principal with month age,
            // sex and type, and returns the service code with the VO in p_objAppraise.
            CommunityModule_MCHServerIWcf.Inf_clsAppraiseServ svcAppraise = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsAppraiseServ>();

            return svcAppraise.m_lngGetAppraiseData(this.objPrincipal, p_intMonthAge, p_intSex, p_intType, out p_objAppraise);
        }
    }
}
