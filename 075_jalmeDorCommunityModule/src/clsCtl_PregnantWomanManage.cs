/*
 * Drives the pregnant-woman management screen. Each save method reads the controls of the
 * ctlPregnantWomanManage view into a value object and hands it to clsDcl_PregnantWomanManage for
 * the database work. On success it patches the grid's bound DataTable, or the view's Tag and ID
 * fields, so the screen matches the store without a reload. Record keys live on the view:
 * m_intFirstID, the saved first-visit record, must be nonzero before any dependent section can
 * save, and the per-section IDs and new-record flags choose between insert and update.
 * m_mthGetDictSet and m_lngGetEmployee must run before m_mthAddMember or m_mthModifyRecord, which
 * read the tables those two fill. Separately, m_mthReportInitExamintion fills a DataWindow print
 * preview from the examination record, and m_lngDelRecords routes deletes by the selected tab's
 * caption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using System.Data;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Holds no record data beyond the two lookup tables. Every other piece of state it reads or
    /// writes (section keys, new-record flags, Tags, grid data sources) belongs to m_objView, so
    /// the view's fields must stay in step with what these methods assume.
    /// </summary>
    internal class clsCtl_PregnantWomanManage
    {
        /// <summary>
        /// Set once by the constructor and then used by nearly every method without a null check,
        /// so the controller only works with a non-null view.
        /// </summary>
        private ctlPregnantWomanManage m_objView = null;
        /// <summary>
        /// Created by the constructor. All database reads, writes and deletes go through it, and
        /// its long results are read as success only when greater than zero.
        /// </summary>
        private clsDcl_PregnantWomanManage m_objDomain = null;

        /// <summary>
        /// Filled by m_mthGetDictSet through an out argument. m_mthAddMember and m_mthModifyRecord
        /// overwrite its DefaultView.RowFilter, and that filter stays in place for any later reader
        /// of the default view.
        /// </summary>
        internal DataTable m_dtDictSet = null;
        /// <summary>
        /// Filled by m_lngGetEmployee and passed unchanged to frmCreateMember whenever a resident
        /// record is created or edited.
        /// </summary>
        internal DataTable m_dtbEmployee = null; // 人员字典表

        /// <summary>
        /// [孕产妇管理]构件控制层初始化
        /// </summary>
        /// <param name="p_objView">视图层</param>
        public clsCtl_PregnantWomanManage(ctlPregnantWomanManage p_objView)
        {
            // The view is kept so that later calls can read its controls and write results back to
            // it.
            m_objView = p_objView;
            m_objDomain = new clsDcl_PregnantWomanManage();

        }

        /// <summary>
        /// 孕产妇管理检索
        /// </summary>
        internal void m_mthQuery()
        {
            //调用菜单（获取：居民档案-》标准查询）
            clsCtl_Public M_ctlPublic = new clsCtl_Public();
            // Asks the main module, reached by reflection through its assembly and form type, for
            // the opened module named ctlInhabitantIntegrateSelect, passing the hosting form. The
            // result is cast to IWorkItem, and null means no such work item was returned.
            IWorkItem objWrkitm = (IWorkItem)M_ctlPublic.m_mthInvokeMethodWithReflection(
                    "CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main"
                    , "m_iwiReturnOpenModule", "ctlInhabitantIntegrateSelect", m_objView.FindForm());
            //打开首页(居民健康档案查询)
            if (objWrkitm == null)
            {
                // With no work item, the resident record search screen is opened instead, through
                // the same reflection helper with a null argument.
                M_ctlPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll"
                , "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "ShowInhatitantRecordsSearch"
                    , (object)null, m_objView.FindForm());
            }//打开验证过的菜单
            else
            {
                // Otherwise the returned work item itself is shown, again through reflection
                // against the main form type.
                M_ctlPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll"
                , "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", objWrkitm
                    , m_objView.FindForm());
            }
        }
        /// <summary>
        /// 添加新档案
        /// </summary>
        internal void m_mthAddMember()
        {
            // An empty record is handed to the dialog. Only the dialog's m_objRecord, read back
            // after it closes, decides what the view receives.
            clsInhabitantBaseInfo_VO objRecord = new clsInhabitantBaseInfo_VO();
            // 【孕产妇和0-3岁建档】在居民建档组中加入孕产妇类型与0-3岁绑定
            m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 12 or dictkind_chr = 14 or dictkind_chr = 15 or dictkind_chr = 23 or dictkind_chr = 6093";

            // ToTable copies just the rows that pass the five-kind filter set above, so the dialog
            // gets a narrowed dictionary. m_dtDictSet must already be loaded, or DefaultView
            // throws.
            frmCreateMember objFrm = new frmCreateMember(m_dtDictSet.DefaultView.ToTable(), m_dtbEmployee, 2, objRecord);
            // ShowDialog blocks, so the record is read back only after the user closes the form.
            objFrm.ShowDialog();
            // The record has to be taken before Dispose releases the form on the next line.
            objRecord = objFrm.m_objRecord;
            objFrm.Dispose();
            // Closing the dialog without a saved record leaves either null or a record with an
            // empty ID. In both cases the view keeps its current resident.
            if (objRecord != null && !string.IsNullOrEmpty(objRecord.m_strInhabitantID))
            {
                m_objView.M_objInhabitantBase = objRecord;
                // Activate runs only after the new resident is assigned, so the view reacts to the
                // freshly created record.
                m_objView.Activate();
            }
        }
        /// <summary>
        /// 修改建档信息
        /// </summary>
        internal void m_mthModifyRecord()
        {
            clsInhabitantBaseInfo_VO objRecord = new clsInhabitantBaseInfo_VO();
            // 【孕产妇和0-3岁建档】在居民建档组中加入孕产妇类型与0-3岁绑定
            m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 12 or dictkind_chr = 14 or dictkind_chr = 15 or dictkind_chr = 23 or dictkind_chr = 6093";

            // Opens the same dialog as m_mthAddMember, but on the current resident's ID.
            // m_objInhabitantBase must be set, or reading its ID throws before the dialog appears.
            frmCreateMember f = new frmCreateMember(m_dtDictSet.DefaultView.ToTable(), m_dtbEmployee, 2, m_objView.m_objInhabitantBase.m_strInhabitantID, objRecord);
            
            f.ShowDialog();                      
            objRecord = f.m_objRecord;
            f.Dispose();
            if (objRecord != null && !string.IsNullOrEmpty(objRecord.m_strInhabitantID))
            {
                m_objView.M_objInhabitantBase = objRecord;
                m_objView.Activate();
                // After an edit the resident panel is redrawn from the returned record. The add
                // path does not make this call.
                m_objView.m_mthSetInhabitantView();//[修改产妇档案信息2013-03-17]
            }
        }
        /// <summary>
        /// 获取特定居民档案信息
        /// </summary>
        internal void m_mthGetInhabitantInfo(string p_strInhabitantID)
        {
            // Starts null, so a failed lookup still reaches the check below with a defined value.
            clsInhabitantBaseInfo_VO objResultVO = null;
            // A result of zero or below only shows a message. The method still continues to the
            // sex check and the assignment.
            if (m_objDomain.m_lngGetSpecifyInhabitant(p_strInhabitantID, out objResultVO) <= 0)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            //[2013-01-21 修改性别判断]
            if (objResultVO!=null&&!objResultVO.m_strSex.Contains("女"))
            {
                // Reached for a found record whose sex text lacks the female character. Such a
                // record is dropped, and the view keeps its current resident.
                return;
            }
            // Runs for a female record and also for a null result, so a failed lookup sets the
            // view's resident to null.
            m_objView.M_objInhabitantBase = objResultVO;
        }
        /// <summary>
        /// 添加孕产妇42天访视婴儿信息
        /// </summary>
        /// <param name="p_intSeqid"> 新增行主键编号 </param>
        /// <param name="p_objCureVO"> 新患儿信息 </param>
        /// <returns>操作是否成功</returns>
        internal long m_lngInsertcls42BabyView(out int p_intSeqid, cls42BabyView p_objCureVO)
        {
            // Pass-through insert. The new row key comes back through p_intSeqid, and the domain's
            // return code is returned unchanged.
            return m_objDomain.m_lngInsertcls42BabyView(out p_intSeqid, p_objCureVO);
        }

        /// <summary>
        /// Same pass-through pattern as the other inserts: the key comes out through the out
        /// argument, and the domain code is returned.
        /// </summary>
        internal long m_lngInsertFirstHighDanger(out int p_intSeqid, jalmeDor.CommunitySystemVO.clsFirstHighDangerVo p_objCureVO)
        {
            return m_objDomain.m_lngInsertFirstHighDanger(out p_intSeqid, p_objCureVO);
        }

        /// <summary>
        /// Pass-through insert for the anomaly record. No key or field is prepared here.
        /// </summary>
        internal long m_lngInsertAnomaly(out int p_intSeqid, clsAnomalyVo p_objCureVO)
        {
            return m_objDomain.m_lngInsertAnomaly(out p_intSeqid, p_objCureVO);
        }
        /// <summary>
        /// Pass-through insert for a high-risk revisit. m_blnSaveFhd calls the domain directly
        /// instead of this wrapper.
        /// </summary>
        internal long m_lngInsertFutherHighDanger(out int p_intSeqid, clsHighDangerVo p_objCureVO)
        {
            return m_objDomain.m_lngInsertFutherHighDanger(out p_intSeqid, p_objCureVO);
        }




        /// <summary>
        /// Pass-through update. The object must already carry its key, since none is set here.
        /// </summary>
        internal long m_lngUpdate42BabyView(cls42BabyView p_objCureVO)
        {
            return m_objDomain.m_lngUpdate42BabyView(p_objCureVO);
        }


        /// <summary>
        /// Pass-through update of the first high-risk record. The key must already be in the
        /// object.
        /// </summary>
        internal long m_lngUpdateFirstHighDanger(jalmeDor.CommunitySystemVO.clsFirstHighDangerVo p_objCureVO)
        {
            return m_objDomain.m_lngUpdateFirstHighDanger(p_objCureVO);
        }


        /// <summary>
        /// Pass-through update of the anomaly record. Its result is returned unchanged.
        /// </summary>
        internal long m_lngUpdateAnomaly(clsAnomalyVo p_objCureVO)
        {
            return m_objDomain.m_lngUpdateAnomaly(p_objCureVO);
        }

        /// <summary>
        /// Pass-through update of a high-risk revisit. m_blnSaveFhd calls the domain directly for
        /// the same work.
        /// </summary>
        internal long m_lngUpdateFutherHighDanger(clsHighDangerVo p_objCureVO)
        {
            return m_objDomain.m_lngUpdateFutherHighDanger(p_objCureVO);
        }
        
        /// <summary>
        /// 获取字典
        /// </summary>
        internal void m_mthGetDictSet()
        {
            // Starts at zero, so only a positive domain result counts as success.
            long lngRes = 0;
            // The loaded table is written straight into the shared field that the add and modify
            // dialogs read.
            lngRes = m_objDomain.m_lngGetDictSet(out m_dtDictSet);
            // On failure it only warns. Callers carry on with whatever table the domain handed
            // back.
            if (!(lngRes > 0)) MessageBox.Show("获取字典失败！", "孕产妇管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 取人员信息为孕产妇儿童建档操作作准备
        /// </summary>
        internal void m_lngGetEmployee()
        {
            long lngRes = 0;
            // The employee table goes straight into the shared field that frmCreateMember
            // receives.
            lngRes = m_objDomain.m_lngGetEmployee(out m_dtbEmployee);
            // On failure it only warns, and the method returns nothing to its caller.
            if (!(lngRes > 0)) MessageBox.Show("获取员工信息！", "孕产妇管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 显示孕产妇婴儿
        /// </summary>
        /// <param name="p_strID"></param>
        /// <param name="p_intID"></param>
        internal void m_mthInitBabyDgv(string p_strID, int p_intID)
        {
            DataTable detable=null;
            long lngRes = 0;
            // The source is cleared first, so a failed or empty query leaves the grid blank
            // instead of showing the previous mother's babies.
            m_objView.m_dgvPBVRecord.DataSource = null;
            // p_strID and p_intID are passed straight through, and the domain chooses the rows.
            lngRes = m_objDomain.m_mthInitBabyDgv(p_strID, p_intID, out detable);
            if (lngRes > 0 && detable != null)
            {
                // With auto-generation off, only the designer's columns show. They bind to table
                // columns by their data property names, so a renamed query column leaves its grid
                // column empty.
                m_objView.m_dgvPBVRecord.AutoGenerateColumns = false;
                m_objView.m_dgvPBVRecord.DataSource = detable;
                if (m_objView.m_dgvPBVRecord.Rows.Count > 0)
                {
                    // Selecting the first row gives the detail area a current record right after
                    // loading.
                    m_objView.m_dgvPBVRecord.Rows[0].Selected = true;
                }
            }
        }
        /// <summary>
        /// Pass-through that hands the domain's newborn table to the caller through the out
        /// argument, with the domain's code as the result.
        /// </summary>
        internal long m_mthGetNewBaby(string p_strID, int p_intID, out DataTable p_dataTable)
        {
            return m_objDomain.m_mthGetNewBaby(p_strID, p_intID, out p_dataTable);
        }


        /// <summary>
        /// 高危专案
        /// </summary>
        /// <param name="p_strID"></param>
        /// <param name="p_intID"></param>
        internal void m_mthHighDangerDgv(string p_strID, int p_intID)
        {
            // Unlike the baby grid, the source is not cleared first, so a failed query leaves the
            // previous rows visible.
            DataTable detable = null;
            long lngRes = 0;
            lngRes = m_objDomain.m_mthHighDangerDgv(p_strID, p_intID, out detable);
            if (lngRes > 0 && detable != null)
            {
                m_objView.m_dgvHDCRecord.AutoGenerateColumns = false;
                // Bound only when the domain reported success and returned a table.
                m_objView.m_dgvHDCRecord.DataSource = detable;
                if (m_objView.m_dgvHDCRecord.Rows.Count > 0)
                {
                    // The first row is selected so the detail area shows a record.
                    m_objView.m_dgvHDCRecord.Rows[0].Selected = true;
                }
            }
        }


        /// <summary>
        /// cls42BabyView
        /// </summary>
        /// <param name="p_strID"></param>
        /// <param name="p_intID"></param>
        internal void m_mth42BabyView(string p_strID, int p_intID)
        {
            DataTable detable = null;
            long lngRes = 0;
            lngRes = m_objDomain.m_mth42BabyView(p_strID, p_intID, out detable);
            // When the query fails, nothing here changes, including the section's edit state.
            if (lngRes > 0 && detable != null)
            {
                m_objView.m_dgvBaby42.AutoGenerateColumns = false;
                m_objView.m_dgvBaby42.DataSource = detable;
                if (m_objView.m_dgvBaby42.Rows.Count > 0)
                {
                    // With rows present, editing is switched on and the first record is selected.
                    m_mthSetBaby42EditAble(true);
                    m_objView.m_dgvBaby42.Rows[0].Selected = true;
                }
                else
                {
                    // An empty result switches editing off, so there is no record to edit.
                    m_mthSetBaby42EditAble(false);
                }
            }
        }

        /// <summary>
        /// 获取新生儿序号
        /// </summary>
        /// <param name="p_strInhabitantCode"></param>
        internal void m_mthGetNewBabyNo(string p_strInhabitantCode, int p_intPagaSeq)
        {
            int[] arrintNumbers = null;
            // Asks for the existing newborn sequence numbers of this resident and pregnancy
            // sequence. Only the returned array is checked, not the return code.
            long lngRes = m_objDomain.m_lngGetBabySeqNumber(p_strInhabitantCode, p_intPagaSeq, out arrintNumbers);

            // Items are cleared first, so numbers from another mother never remain in the list.
            m_objView.m_cboBaby42SeqID.Items.Clear();
            if (arrintNumbers!=null&&arrintNumbers.Length > 0)
            {
                // A blank first entry is added. With SelectedIndex 0 the combo starts empty, which
                // m_blnSaveBaby42 rejects until a number is picked. Example: an array {1, 2} gives
                // the items "", "1" and "2".
                m_objView.m_cboBaby42SeqID.Items.Add(string.Empty);
                for (int i=0;i<arrintNumbers.Length;i++)
                {
                    m_objView.m_cboBaby42SeqID.Items.Add(arrintNumbers[i].ToString());
                }
                m_objView.m_cboBaby42SeqID.SelectedIndex = 0;
            }
            else
            {
                // With no numbers (a null or empty array) the combo stays empty and editing is
                // switched off.
                m_mthSetBaby42EditAble(false);
            }       
        }

        /// <summary>
        /// 异常情况
        /// </summary>
        /// <param name="p_strID"></param>
        /// <param name="p_intID"></param>
        internal void m_mthAnomalyDgv(string p_strID, int p_intID)
        {
            // Cleared first, like the baby grid, so a failed query shows an empty list. No row is
            // selected afterwards.
            m_objView.m_dgvABCRecord.DataSource = null;
            DataTable detable = null;
            long lngRes = 0;
            lngRes = m_objDomain.m_mthAnomalyDgv(p_strID, p_intID, out detable);
            if (lngRes > 0 && detable != null)
            {
                m_objView.m_dgvABCRecord.AutoGenerateColumns = false;
                m_objView.m_dgvABCRecord.DataSource = detable;
            }
        }
        /// <summary>
        /// 获取特定的高危专案单份记录信息
        /// </summary>
        /// <param name="p_strID"></param>
        /// <param name="p_intID"></param>
        /// <param name="p_objResultVO"></param>
        /// <returns></returns>
        internal long m_mthInitHighDangerAfterSelect(string p_strID, int p_intID, out clsFirstHighDangerVo p_objResultVO)
        {
            // Pass-through that returns the first high-risk record for the given keys through the
            // out argument.
            return m_objDomain.m_mthInitHighDangerAfterSelect(p_strID, p_intID, out p_objResultVO);
        }
        /// <summary>
        /// 获取42天访视中产妇信息
        /// </summary>
        /// <param name="p_strID"></param>
        /// <param name="p_intID"></param>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        internal long m_mthInit42WomenViewAfterSelect(string p_strID, int p_intID, out cls42WomenView p_objVO)
        {
            // Pass-through that returns the mother's 42-day visit record for the given keys.
            return m_objDomain.m_mthInit42WomenViewAfterSelect(p_strID, p_intID, out p_objVO);
        }
        /// <summary>
        /// 获取分娩情况
        /// </summary>
        /// <param name="p_lngMainSeqId"></param>
        /// <param name="p_objVO"></param>
        internal void m_mthGetParturitionCase(Int64 p_lngMainSeqId, out clsParturitionCase_VO p_objVO)
        {
            // Cleared first, so every early return hands the caller null.
            p_objVO = null;
            // Keys of zero or below mean no delivery record exists, so the database is not asked.
            if (p_lngMainSeqId <= 0) return;
            // A failure only shows a message. p_objVO then holds whatever the domain set.
            if (m_objDomain.m_lngGetParturitionCase(p_lngMainSeqId, out p_objVO) <= 0)
            {
                MessageBox.Show("获取分娩情况失败！");
            }
        }

        internal void m_mthGetPregManageMain(string p_strInhabitantCode, int p_intPregCount)
        {
            // Both a resident code and a positive pregnancy count are required. Otherwise nothing
            // is loaded and the view is left as it was.
            if (!string.IsNullOrEmpty(p_strInhabitantCode) && p_intPregCount > 0)
            {
                clsPregnantMain_VO objPM_VO = null;
                DataTable dtbPMCheckDetailRec = null;
                // A failure only warns. The null check below still decides whether anything is
                // shown.
                if (m_objDomain.m_lngGetPregManageMain(p_strInhabitantCode, p_intPregCount, out objPM_VO, out dtbPMCheckDetailRec) <= 0)
                {
                    MessageBox.Show("获取孕产妇系统保健信息失败！");
                }
                // The header form and the detail grid are filled only when a header came back. The
                // grid is bound to whatever detail table was returned, which may be null.
                if (objPM_VO != null)
                {
                    m_objView.m_mthSetXTBJView(objPM_VO);
                    m_objView.m_dgvBJJL.DataSource = dtbPMCheckDetailRec;
                }
            }
        }

        /// <summary>
        /// 保存初诊检查记录
        /// </summary>
        /// <returns>保存成功 true － 保存成功， false - 保存失败</returns>
        internal bool m_blnSaveFirstCheck()
        {
            bool blnRes = false;
            // Validation shows its own message and sets focus, so a false result simply returns.
            if (!m_blnValideNotNullFirstCheck())
            {
                return blnRes;
            }

            // A record marked as existing cannot be updated while the pregnancy combo is empty, so
            // the save becomes an insert.
            if (!m_objView.m_blnIsNew && m_objView.m_cmbPregCount.Items.Count < 1)
            {
                m_objView.m_blnIsNew = true;
            }
            // This object is replaced through m_mthGetVOFirstCheck's out argument.
            clsFstvitdoccheck_VO objVO = new clsFstvitdoccheck_VO();
            // Reading the form can throw a FormatException when a required numeric field holds
            // non-digits, because validation only checked that the field is not empty.
            m_mthGetVOFirstCheck(out objVO);

            if (m_objView.m_blnIsNew)
            {
                blnRes = m_blnInsertFirstCheck(objVO);
                // The flag is cleared after the insert attempt, whatever its result, so the next
                // save takes the update path.
                m_objView.m_blnIsNew = false;
            }
            else
            {
                // The update relies on the key that m_mthGetVOFirstCheck copied from m_intFirstID.
                blnRes=m_blnUpdateFirstCheck(objVO);
            }
            return blnRes;
        }

        /// <summary>
        /// Inserts the first-visit record under a fresh sequence key. On success it makes that
        /// pregnancy the current one in the combo and keeps the saved object in the count box's
        /// Tag.
        /// </summary>
        internal bool m_blnInsertFirstCheck(clsFstvitdoccheck_VO p_objVO)
        {
            bool blnRes = false;
            long lngSeqId = 0;
            // Draws a new key from the domain sequence. The return code is not checked, so
            // lngSeqId stays 0 if nothing is written.
            m_objDomain.m_lngGetSequence(out lngSeqId);
            // Stored on the view before the insert runs. m_intFirstID is the gate that every
            // dependent section's save tests, and the first-check delete resets it.
            m_objView.m_intFirstID = Convert.ToInt32(lngSeqId);
            // int.Parse on the long's text throws an OverflowException for keys beyond the int
            // range.
            p_objVO.m_intSEQID_INT = int.Parse(lngSeqId.ToString());
            if (m_objDomain.lngInsertFstvitdoccheck(p_objVO) > 0)
            {
                m_mthShowMessageDialog("初诊记录保存成功！", "初诊检查");
                // The typed pregnancy count is added to the combo and selected, so the saved
                // pregnancy becomes the current one.
                m_objView.m_cmbPregCount.Items.Add(m_objView.m_txtPregCount.Text.Trim());
                m_objView.m_cmbPregCount.SelectedIndex = m_objView.m_cmbPregCount.Items.Count - 1;
                // The count box's Tag holds the object as saved, for later comparison or reuse by
                // the view.
                m_objView.m_txtPregCount.Tag = p_objVO;
                blnRes = true;
            }
            else
            {
                m_mthShowMessageDialog("保存失败！","初诊检查");
            }
            return blnRes;
        }
        /// <summary>
        /// Updates the first-visit record and keeps the pregnancy combo in line with the saved
        /// pregnancy number.
        /// </summary>
        internal bool m_blnUpdateFirstCheck(clsFstvitdoccheck_VO p_objVO)
        {
            bool blnRes = false;
            // The combo and the Tag are touched only after the database update succeeds.
            if (m_objDomain.lngUpdateFstvitdoccheck(p_objVO) > 0)
            {
                //更新孕次
                if (p_objVO.m_intPREGNANCYNO_INT.ToString()!=m_objView.m_cmbPregCount.Text.Trim())
                {
                    // When the saved pregnancy number differs from the combo text, the selected
                    // item is replaced in place at the same position. Example: with "2" selected
                    // and 3 saved, item "2" is removed, 3 is inserted at that index and then
                    // reselected. The replacement item is an int, whereas inserts add strings.
                    int SeletedIndex = m_objView.m_cmbPregCount.SelectedIndex;
                    m_objView.m_cmbPregCount.Items.RemoveAt(SeletedIndex);
                    m_objView.m_cmbPregCount.Items.Insert(SeletedIndex, p_objVO.m_intPREGNANCYNO_INT);
                    m_objView.m_cmbPregCount.SelectedIndex = SeletedIndex;
                }
                // The Tag now holds the object as last saved.
                m_objView.m_txtPregCount.Tag = p_objVO;
                MessageBox.Show("保存成功！", "孕产妇管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                blnRes = true;
            }
            else
            {
                MessageBox.Show("保存失败！", "孕产妇管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return blnRes;
        }
        
        
        
        /// <summary>
        /// Copies the first-visit form into a new object. Required numeric and date fields use
        /// Convert calls that throw on malformed text, while optional numeric fields map empty text
        /// to 0.
        /// </summary>
        public void m_mthGetVOFirstCheck(out clsFstvitdoccheck_VO p_objRecord)
        {
            p_objRecord = new clsFstvitdoccheck_VO();
            // The resident code comes from the view's ID text box, trimmed.
            p_objRecord.m_strINHABITANTCODE_CHR = m_objView.m_txtInhabitantID.Text.Trim();
            // Zero means the record is not saved yet. The key is copied only when set, so an
            // update knows its row.
            if (m_objView.m_intFirstID != 0)
            {
                p_objRecord.m_intSEQID_INT = m_objView.m_intFirstID;
            }

            //[2013-01-28]
            p_objRecord.m_intPREGNANCYNO_INT = Convert.ToInt32(m_objView.m_txtPregCount.Text);
            // Fetus and birth counts are required by validation, but non-numeric text still throws
            // here.
            p_objRecord.m_intFETUSNO_INT = Convert.ToInt32(m_objView.m_txtFetus.Text);
            p_objRecord.m_intBIRTHCOUNT_INT = Convert.ToInt32(m_objView.m_txtBirthCount.Text);
            p_objRecord.m_strBIRTHCHECKEDNUM_VCHR = m_objView.m_txtBirthNumber.Text;
            // Validation checked these three dates against the blank mask, so only a malformed
            // date reaches ToDateTime.
            p_objRecord.m_dtmFSTVITDOCCHECKDATE_DAT = Convert.ToDateTime(m_objView.m_dtpPregDate.Text);
            p_objRecord.m_dtmLASTYUEJINGTIME_DAT = Convert.ToDateTime(m_objView.m_dtpLastYJDate.Text);
            p_objRecord.m_dtmEXPECTEDPARTURITIONDATE_DAT = Convert.ToDateTime(m_objView.m_dtpExpChildBirth.Text);
            p_objRecord.m_strPREGNANCYWEEK_VCHR = m_objView.m_txtPregWeek.Text;
            p_objRecord.m_strSELFIDCARDNO_VCHR = m_objView.m_txtBRSFZH.Text;
            p_objRecord.m_strHUSBANDIDCARDNO_VCHR = m_objView.m_txtZFSFZH.Text.Trim();
            p_objRecord.m_strHUSBANDNAME_VCHR = m_objView.m_txtZFXM.Text.Trim();
            // For the optional age fields, empty text after trimming gives 0. Anything else must
            // be an integer.
            p_objRecord.m_intSELFMARRIAGEAGE_INT = (m_objView.m_txtBRJHNL.Text.Trim() == string.Empty ? 0 : Convert.ToInt32(m_objView.m_txtBRJHNL.Text.Trim()));
            p_objRecord.m_intHUSBANDMARRIAGEAGE_INT = (m_objView.m_txtZFJHNL.Text.Trim() == string.Empty ? 0 : Convert.ToInt32(m_objView.m_txtZFJHNL.Text.Trim()));
            p_objRecord.m_intNOWAGE_INT = (m_objView.m_txtRealAge.Text.Trim() == string.Empty ? 0 : Convert.ToInt32(m_objView.m_txtRealAge.Text.Trim()));

            string strHobby = string.Empty;
            // Two one-character flags, first box then second. Example: only the first ticked gives
            // "10".
            if (m_objView.m_chkSH_Y.Checked) strHobby += "1"; else strHobby += "0";
            if (m_objView.m_chkSH_J.Checked) strHobby += "1"; else strHobby += "0";
            p_objRecord.m_strHOBBY_CHR = strHobby;

            // Radio groups map to 1 for the first option, 2 for the second and 0 when neither is
            // ticked. The same pattern repeats in the groups below.
            if (m_objView.m_rdbJKZK_L.Checked) p_objRecord.m_intHEALSTATUS_INT = 1;
            else if (m_objView.m_rdbJKZK_JB.Checked) p_objRecord.m_intHEALSTATUS_INT = 2;
            else p_objRecord.m_intHEALSTATUS_INT = 0;

            if (m_objView.m_rdbJQJH_S.Checked) p_objRecord.m_intINTERMARRIAGE_INT = 1;
            else if (m_objView.m_rdbJQJH_BS.Checked) p_objRecord.m_intINTERMARRIAGE_INT = 2;
            else p_objRecord.m_intINTERMARRIAGE_INT = 0;

            p_objRecord.m_strHUSBANDWORKUNIT_VCHR = m_objView.m_txtZFGZDW.Text.Trim();
            p_objRecord.m_strHUSBANDOCCUPATION_VCHR = m_objView.m_txtZY.Text.Trim();
            p_objRecord.m_strCONTACTPHONE_VCHR = m_objView.m_txtLXDH.Text.Trim();

            string strSignlessJudge = string.Empty;
            // Six flags in checkbox order, '1' for ticked and '0' for not. With the first and
            // fourth ticked the string is "100100". Reordering these lines changes what each
            // stored position means.
            strSignlessJudge += m_objView.m_chkBDGR_FZ.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkBDGR_LG.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkBDGR_JXB.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkBDGR_GXT.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkBDGR_GY.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkBDGR_FR.Checked ? "1" : "0";
            p_objRecord.m_strVIRUSINFECT_CHR = strSignlessJudge;

            strSignlessJudge = string.Empty;
            // Four flags, using the same encoding and order rule as the string above.
            strSignlessJudge += m_objView.m_chkJC_YDWZ.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkJC_HXW.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkJC_FSX.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkJC_YFJZ.Checked ? "1" : "0";
            p_objRecord.m_strCONTACT_CHR = strSignlessJudge;

            p_objRecord.m_strCUNTBLEEDING_VCHR = m_objView.m_cboYDLX.Text.Trim();
            p_objRecord.m_strGESTATIONRETCH_VCHR = m_objView.m_cboRSOT.Text.Trim();
            p_objRecord.m_strQUICKENINGBEGIN_VCHR = m_objView.m_cboTDKS.Text.Trim();
            p_objRecord.m_strDOSESTATUS_VCHR = m_objView.m_cboFYQK.Text.Trim();
            // The blank mask text means no date, and it is stored as DateTime.MinValue instead of
            // being parsed.
            p_objRecord.m_dtmHCGDATE_DAT = this.m_objView.m_dtpYNHCGYXSJ.Text == "    年  月  日"
                ? DateTime.MinValue : Convert.ToDateTime(m_objView.m_dtpYNHCGYXSJ.Text);
            p_objRecord.m_dtmTYPEBULTRASONICDATE_DAT =  this.m_objView.m_dtpZQBCSJ.Text == "    年  月  日"
                ? DateTime.MinValue : Convert.ToDateTime(m_objView.m_dtpZQBCSJ.Text);
            // Free-text result kept trimmed, whatever the ultrasound date holds.
            p_objRecord.m_strRESULT_VCHR = m_objView.m_cboBCJG.Text.Trim();

            strSignlessJudge = string.Empty;
            // Ten flags for the medical-history boxes, in the order listed.
            strSignlessJudge += m_objView.m_chkJWBS_JHB.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkJWBS_XZB.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkJWBS_GY.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkJWBS_SZB.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkJWBS_MXGXY.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkJWBS_TNB.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkJWBS_XYB.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkJWBS_DPB.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkJWBS_GMS.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkJWBS_SSS.Checked ? "1" : "0";
            p_objRecord.m_strANAMNESIS_CHR = strSignlessJudge;

            // The free-text "other" history goes into its own field, separate from the flag
            // string.
            p_objRecord.m_strOTHERANAMNESIS_VCHR = m_objView.m_cboJWBS_QT.Text.Trim();

            strSignlessJudge = string.Empty;
            // Seven flags for the family-history boxes, in the order listed.
            strSignlessJudge += m_objView.m_chkJTS_JQJH.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkJTS_YCB.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkJTS_ST.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkJTS_JSB.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkJTS_CD.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkJTS_ZLDX.Checked ? "1" : "0";
            strSignlessJudge += m_objView.m_chkJTS_JX.Checked ? "1" : "0";
            p_objRecord.m_strFAMILYHISTORY_CHR = strSignlessJudge;
            p_objRecord.m_strOTHERFAMILYHISTORY_VCHR = m_objView.m_cboJTS_QT.Text.Trim();

            // Empty combo text gives 0. Any other text must be an integer.
            p_objRecord.m_intBEGINMENSESAGE_INT = (m_objView.m_cboYJCC.Text.Trim()== string.Empty ? 0 : Convert.ToInt32(m_objView.m_cboYJCC.Text.Trim()));
            p_objRecord.m_intDURATION_INT = (m_objView.m_cboCXSJ.Text.Trim() == string.Empty ? 0 : Convert.ToInt32(m_objView.m_cboCXSJ.Text.Trim()));
            p_objRecord.m_intINTERMISSIONDAY_INT = (m_objView.m_cboJXSJ.Text.Trim() == string.Empty ? 0 : Convert.ToInt32(m_objView.m_cboJXSJ.Text.Trim()));

            // Three options map to 1 to 3, and no selection maps to 0.
            if (m_objView.m_rdbJL_D.Checked) p_objRecord.m_intMENSESMETE_INT = 1;
            else if (m_objView.m_rdbJL_Z.Checked) p_objRecord.m_intMENSESMETE_INT = 2;
            else if (m_objView.m_rdbJL_S.Checked) p_objRecord.m_intMENSESMETE_INT = 3;
            else p_objRecord.m_intMENSESMETE_INT = 0;

            if (m_objView.m_rdbTJ_Y.Checked) p_objRecord.m_intDYSMENORRHEA_INT = 1;
            else if (m_objView.m_rdbTJ_W.Checked) p_objRecord.m_intDYSMENORRHEA_INT = 2;
            else p_objRecord.m_intDYSMENORRHEA_INT = 0;

            // The check date is required by validation, so this parse sees either a date or
            // malformed text.
            p_objRecord.m_dtmCHECKDATE_DAT = Convert.ToDateTime(m_objView.m_dtpJCRQ.Text);
            p_objRecord.m_strBLOODPRESSURE_VCHR = m_objView.m_txtXY.Text.Trim();
            // Height and weight give 0f for empty text. Otherwise the text is parsed as a float.
            p_objRecord.m_fltBODYHEIGHT_INT = (m_objView.m_txtSG.Text == string.Empty ? 0f : Convert.ToSingle(m_objView.m_txtSG.Text));
            p_objRecord.m_fltBODYWEIGHT_INT = (m_objView.m_txtTZ.Text == string.Empty ? 0f : Convert.ToSingle(m_objView.m_txtTZ.Text));
            p_objRecord.m_strGROWTH_VCHR = m_objView.m_txtYBQK_FY.Text.Trim();
            p_objRecord.m_strNUTRITION_VCHR = m_objView.m_txtYBQK_YY.Text.Trim();
            p_objRecord.m_strMIND_VCHR = m_objView.m_txtYBQK_SZ.Text.Trim();

            // Skin: a jaundice grade (1 to 3) is kept only for the second option. The first option
            // and no selection both store grade 0, so a grade picked earlier cannot leak in.
            if (m_objView.m_rdbPF_WHR.Checked)
            {
                p_objRecord.m_intSKIN_INT = 1;
                p_objRecord.m_intYELLOWDYEGRADE_INT = 0;
            }
            else if (m_objView.m_rdbPF_HR.Checked)
            {
                p_objRecord.m_intSKIN_INT = 2;
                if (m_objView.m_rdbHR_QD.Checked) p_objRecord.m_intYELLOWDYEGRADE_INT = 1;
                else if (m_objView.m_rdbHR_ZD.Checked) p_objRecord.m_intYELLOWDYEGRADE_INT = 2;
                else if (m_objView.m_rdbHR_ZD1.Checked) p_objRecord.m_intYELLOWDYEGRADE_INT = 3;
                else p_objRecord.m_intYELLOWDYEGRADE_INT = 0;
            }
            else
            {
                p_objRecord.m_intSKIN_INT = 0;
                p_objRecord.m_intYELLOWDYEGRADE_INT = 0;
            }

            p_objRecord.m_strSKINOTHER_VCHR = m_objView.m_cboPF_QT.Text.Trim();

            // Same 1/2/0 pattern. The description text is stored whichever option is chosen.
            if (m_objView.m_rdbQLBJ_WZD.Checked) p_objRecord.m_intSHALLOWLYMPH_INT = 1;
            else if (m_objView.m_rdbQLBJ_YZD.Checked) p_objRecord.m_intSHALLOWLYMPH_INT = 2;
            else p_objRecord.m_intSHALLOWLYMPH_INT = 0;

            p_objRecord.m_strSHALLOWLYMPHINFO_VCHR = m_objView.m_cboQLBJ_ZDMS.Text.Trim();

            if (m_objView.m_rdbTB_ZC.Checked) p_objRecord.m_intHEAD_INT = 1;
            else if (m_objView.m_rdbTB_YC.Checked) p_objRecord.m_intHEAD_INT = 2;
            else p_objRecord.m_intHEAD_INT = 0;

            p_objRecord.m_strHEADINFO_VCHR = m_objView.m_cboTB_YCMS.Text.Trim();

            if (m_objView.m_rdbWG_ZC.Checked) p_objRecord.m_intFACIALFEATURES_INT = 1;
            else if (m_objView.m_rdbWG_YC.Checked) p_objRecord.m_intFACIALFEATURES_INT = 2;
            else p_objRecord.m_intFACIALFEATURES_INT = 0;

            p_objRecord.m_strFACIALFEATURESINFO_VCHR = m_objView.m_cboWG_YCMS.Text.Trim();

            // Three-option groups use 1 to 3, and 0 when none is ticked.
            if (m_objView.m_rdbDKG_R.Checked) p_objRecord.m_intRESISTFEEL_INT = 1;
            else if (m_objView.m_rdbDKG_Y.Checked) p_objRecord.m_intRESISTFEEL_INT = 2;
            else if (m_objView.m_rdbDKG_QZ.Checked) p_objRecord.m_intRESISTFEEL_INT = 3;
            else p_objRecord.m_intRESISTFEEL_INT = 0;

            if (m_objView.m_rdbQG_JZ.Checked) p_objRecord.m_intTRACHEA_INT = 1;
            else if (m_objView.m_rdbQG_ZP.Checked) p_objRecord.m_intTRACHEA_INT = 2;
            else if (m_objView.m_rdbQG_YP.Checked) p_objRecord.m_intTRACHEA_INT = 3;
            else p_objRecord.m_intTRACHEA_INT = 0;

            // The description is stored only for the second option. Otherwise the field stays as
            // the new object left it.
            if (m_objView.m_rdbJZXZD_W.Checked) p_objRecord.m_intSTRUMA_INT = 1;
            else if (m_objView.m_rdbJZXZD_Y.Checked)
            {
                p_objRecord.m_intSTRUMA_INT = 2;
                p_objRecord.m_strSTRUMAINFO_VCHR = m_objView.m_cboJZXZD_MS.Text.Trim();
            }
            else p_objRecord.m_intSTRUMA_INT = 0;

            // The "other" text is stored whichever option is selected.
            p_objRecord.m_strSTRUMAOTHER_VCHR = m_objView.m_cboJZXZD_QT.Text.Trim();

            if (m_objView.m_rdbXB_ZC.Checked) p_objRecord.m_intBOSOM_INT = 1;
            else if (m_objView.m_rdbXB_YC.Checked) p_objRecord.m_intBOSOM_INT = 2;
            else p_objRecord.m_intBOSOM_INT = 0;

            p_objRecord.m_strBOSOMINFO_VCHR = m_objView.m_cboXB_MS.Text.Trim();

            if (m_objView.m_rdbRT_T.Checked) p_objRecord.m_intNIPPLE_INT = 1;
            else if (m_objView.m_rdbRT_AX.Checked) p_objRecord.m_intNIPPLE_INT = 2;
            else p_objRecord.m_intNIPPLE_INT = 0;

            if (m_objView.m_rdbHXY_ZC.Checked) p_objRecord.m_intBREATHVOICE_INT = 1;
            else if (m_objView.m_rdbHXY_YC.Checked) p_objRecord.m_intBREATHVOICE_INT = 2;
            else p_objRecord.m_intBREATHVOICE_INT = 0;

            p_objRecord.m_strBREATHVOICEINFO_VCHR = m_objView.m_cboHXY_YCMS.Text.Trim();
            p_objRecord.m_strBREATHVOICEOTHER_VCHR = m_objView.m_cboHXY_QT.Text.Trim();
            // Empty text gives 0. Otherwise the rate must be an integer.
            p_objRecord.m_intHEARFREQUENCY_INT = (m_objView.m_txtXL.Text.Trim() == string.Empty ? 0 : Convert.ToInt32(m_objView.m_txtXL.Text.Trim()));

            if (m_objView.m_rdbXL_Q.Checked) p_objRecord.m_intHEARRHYTHM_INT = 1;
            else if (m_objView.m_rdbXL_BQ.Checked) p_objRecord.m_intHEARRHYTHM_INT = 2;
            else if (m_objView.m_rdbXL_JDBQ.Checked) p_objRecord.m_intHEARRHYTHM_INT = 3;
            else p_objRecord.m_intHEARRHYTHM_INT = 0;

            if (m_objView.m_rdbZY_W.Checked) p_objRecord.m_intSOUFFLE_INT = 1;
            else if (m_objView.m_rdbZY_Y.Checked) p_objRecord.m_intSOUFFLE_INT = 2;
            else p_objRecord.m_intSOUFFLE_INT = 0;

            p_objRecord.m_strSOUFFLEINFO_VCHR = m_objView.m_cboZY_MS.Text.Trim();
            p_objRecord.m_strSOUFFLEOTHER_VCHR = m_objView.m_cboZY_QT.Text.Trim();

            if (m_objView.m_rdbYT_W.Checked) p_objRecord.m_intPRESSPAIN_INT = 1;
            else if (m_objView.m_rdbYT_Y.Checked) p_objRecord.m_intPRESSPAIN_INT = 2;
            else p_objRecord.m_intPRESSPAIN_INT = 0;

            p_objRecord.m_strSCAR_VCHR = m_objView.m_cboBH.Text.Trim();

            if (m_objView.m_rdbG_WCJ.Checked) p_objRecord.m_intLIVER_INT = 1;
            else if (m_objView.m_rdbG_CJBMY.Checked) p_objRecord.m_intLIVER_INT = 2;
            else if (m_objView.m_rdbG_KCJ.Checked) p_objRecord.m_intLIVER_INT = 3;
            else p_objRecord.m_intLIVER_INT = 0;

            p_objRecord.m_strLIVERINFO_VCHR = m_objView.m_cboG_MS.Text.Trim();

            if (m_objView.m_rdbP_WCJ.Checked) p_objRecord.m_intSPLEEN_INT = 1;
            else if (m_objView.m_rdbP_CJBMY.Checked) p_objRecord.m_intSPLEEN_INT = 2;
            else if (m_objView.m_rdbP_KCJ.Checked) p_objRecord.m_intSPLEEN_INT = 3;
            else p_objRecord.m_intSPLEEN_INT = 0;

            p_objRecord.m_strSPLEENINFO_VCHR = m_objView.m_cboP_MS.Text.Trim();

            // As with skin, the degree is read only for the second option and forced to 0
            // otherwise.
            if (m_objView.m_rdbSXZFZ_W.Checked)
            {
                p_objRecord.m_intDOUBLECRURAEDEMA_INT = 1;
                p_objRecord.m_intDOUBLECRURAEDEMADEGREE_INT = 0;
            }
            else if (m_objView.m_rdbSXZFZ_Y.Checked)
            {
                p_objRecord.m_intDOUBLECRURAEDEMA_INT = 2;
                if (m_objView.m_rdbSXZFZ_FD1.Checked) p_objRecord.m_intDOUBLECRURAEDEMADEGREE_INT = 1;
                else if (m_objView.m_rdbSXZFZ_FD2.Checked) p_objRecord.m_intDOUBLECRURAEDEMADEGREE_INT = 2;
                else if (m_objView.m_rdbSXZFZ_FD3.Checked) p_objRecord.m_intDOUBLECRURAEDEMADEGREE_INT = 3;
                else p_objRecord.m_intDOUBLECRURAEDEMADEGREE_INT = 0;
            }
            else
            {
                p_objRecord.m_intDOUBLECRURAEDEMA_INT = 0;
                p_objRecord.m_intDOUBLECRURAEDEMADEGREE_INT = 0;
            }

            if (m_objView.m_rdbWQD_SLXWQ.Checked) p_objRecord.m_intBENDDEGREE_INT = 1;
            else if (m_objView.m_rdbWQD_BLXWQ.Checked) p_objRecord.m_intBENDDEGREE_INT = 2;
            else p_objRecord.m_intBENDDEGREE_INT = 0;

            p_objRecord.m_strBENDDEGREEINFO_VCHR = m_objView.m_cboWQD_MS.Text.Trim();
            p_objRecord.m_strBENDDEGREEOTHER_VCHR = m_objView.m_cboWQD_QT.Text.Trim();

            if (m_objView.m_rdbSZ_ZC.Checked) p_objRecord.m_intLIMB_INT = 1;
            else if (m_objView.m_rdbSZ_YC.Checked) p_objRecord.m_intLIMB_INT = 2;
            else p_objRecord.m_intLIMB_INT = 0;

            p_objRecord.m_strLIMBINFO_VCHR = m_objView.m_cboSZ_YCMS.Text.Trim();

            // Five free-text gynecological fields, each trimmed.
            p_objRecord.m_strPUDENDUM_VCHR = m_objView.m_txtFKJC_WY.Text.Trim();
            p_objRecord.m_strVAGINA_VCHR = m_objView.m_txtFKJC_YD.Text.Trim();
            p_objRecord.m_strCERVIX_VCHR = m_objView.m_txtFKJC_GJ.Text.Trim();
            p_objRecord.m_strUTERUS_VCHR = m_objView.m_txtFKJC_GT.Text.Trim();
            p_objRecord.m_strUTERUSADJUNCT_VCHR = m_objView.m_txtFKJC_FJ.Text.Trim();

            // Four pelvic measurements. Empty text gives 0f, and anything else is parsed as a
            // float.
            p_objRecord.m_fltINTERSPINOUSDIAMETER_INT = (m_objView.m_txtBacIlium.Text == string.Empty ? 0f : Convert.ToSingle(m_objView.m_txtBacIlium.Text));
            p_objRecord.m_fltINTERCRISTALDIAMETER_INT = (m_objView.m_txtBacRaphe.Text == string.Empty ? 0f : Convert.ToSingle(m_objView.m_txtBacRaphe.Text));
            p_objRecord.m_fltEXTERNALCONJUGATE_INT = (m_objView.m_txtBacRumpbone.Text == string.Empty ? 0f : Convert.ToSingle(m_objView.m_txtBacRumpbone.Text));
            p_objRecord.m_fltBIISCHIALDIAMETER_INT = (m_objView.m_txtBacHucklebone.Text == string.Empty ? 0f : Convert.ToSingle(m_objView.m_txtBacHucklebone.Text));

            // The sign control's Value carries the checker's ID and its Text the displayed name.
            // Both are stored.
            p_objRecord.m_strSCRUTATORID_CHR = m_objView.m_txtDoctorSign.Value;
            p_objRecord.m_strSCRUTATOR_VCHR = m_objView.m_txtDoctorSign.Text;
            // The operator comes from the hosting form's login info. The cast throws if the view
            // sits in a form of another type.
            p_objRecord.m_strOPERATORID_CHR = ((jalmeDor.Base.Gui.frmMDI_Child_Base)m_objView.FindForm()).LoginInfo.m_strEmpID;
            p_objRecord.m_strCHECKUNIT_VCHR = m_objView.m_txtCheckUnit.Text.Trim();
        }
        /// <summary>
        /// 初诊检查保存验证
        /// </summary>
        /// <returns>验证结果 true － 通过， false - 为通过</returns>
        internal bool m_blnValideNotNullFirstCheck()
        {
            // Checks run in a fixed order and stop at the first failure. Each failure switches the
            // inner tab to the page that holds the field (0 for visit data, 3 for checker and
            // unit), focuses the field and shows a message.
            if (m_objView.m_txtPregCount.Text == string.Empty)
            {
                m_objView.m_tabCtlInner.SelectedIndex = 0;
                m_objView.m_txtPregCount.Focus();
                m_mthShowMessageDialog("请输入孕次！");
                return false;
            }
            if (m_objView.m_txtFetus.Text == string.Empty)
            {
                m_objView.m_tabCtlInner.SelectedIndex = 0;
                m_objView.m_txtFetus.Focus();
                m_mthShowMessageDialog("请输入胎次！");
                return false;
            }
            if (m_objView.m_txtBirthCount.Text == string.Empty)
            {
                m_objView.m_tabCtlInner.SelectedIndex = 0;
                m_objView.m_txtBirthCount.Focus();
                m_mthShowMessageDialog("请输入产次！");
                return false;
            }
            if (m_objView.m_txtBirthNumber.Text == string.Empty)
            {
                m_objView.m_tabCtlInner.SelectedIndex = 0;
                m_objView.m_txtBirthNumber.Focus();
                m_mthShowMessageDialog("请输入产检号！");
                return false;
            }
            // Date boxes are compared with the blank mask text they show when no date is chosen.
            if (m_objView.m_dtpPregDate.Text == "    年  月  日")
            {
                m_objView.m_tabCtlInner.SelectedIndex = 0;
                m_objView.m_dtpPregDate.Focus();
                m_mthShowMessageDialog("请选择初诊日期！");
                return false;
            }
            if (m_objView.m_dtpLastYJDate.Text == "    年  月  日")
            {
                m_objView.m_tabCtlInner.SelectedIndex = 0;
                m_objView.m_dtpLastYJDate.Focus();
                m_mthShowMessageDialog("请输末次月经日期！");
                return false;
            }
            if (m_objView.m_dtpExpChildBirth.Text == "    年  月  日")
            {
                m_objView.m_tabCtlInner.SelectedIndex = 0;
                m_objView.m_dtpExpChildBirth.Focus();
                m_mthShowMessageDialog("请输入预产期日期！");
                return false;
            }
            if (m_objView.m_txtPregWeek.Text == string.Empty)
            {
                m_objView.m_tabCtlInner.SelectedIndex = 0;
                m_objView.m_txtPregWeek.Focus();
                m_mthShowMessageDialog("请输入初诊孕周！");
                return false;
            }
            if (m_objView.m_dtpJCRQ.Text == "    年  月  日")
            {
                m_objView.m_tabCtlInner.SelectedIndex = 0;
                m_objView.m_dtpJCRQ.Focus();
                m_mthShowMessageDialog("请输入检查日期！");
                return false;
            }
            if (m_objView.m_txtDoctorSign.Text == string.Empty)
            {
                // The checker and unit fields sit on tab 3, so the tab switches there before
                // focusing.
                m_objView.m_tabCtlInner.SelectedIndex = 3;
                m_objView.m_txtDoctorSign.Focus();
                m_mthShowMessageDialog("请输入检查者！");
                return false;
            }
            if (m_objView.m_txtCheckUnit.Text == string.Empty)
            {
                m_objView.m_tabCtlInner.SelectedIndex = 3;
                m_objView.m_txtCheckUnit.Focus();
                m_mthShowMessageDialog("请输入产检单位！");
                return false;
            }
            // The duplicate-pregnancy check runs only when the typed count differs from the
            // combo's current text. Example: with items "1" and "2" and "2" selected, typing "1"
            // is refused, typing "3" passes, and leaving "2" passes because that is the record
            // being edited.
            if (m_objView.m_txtPregCount.Text != m_objView.m_cmbPregCount.Text)
            {
                bool blnBool = false;
                for (int i = 0; i < m_objView.m_cmbPregCount.Items.Count; i++)
                {
                    // The comparison is textual, so "02" and "2" count as different.
                    if (m_objView.m_txtPregCount.Text == m_objView.m_cmbPregCount.Items[i].ToString())
                    {
                        blnBool = true;
                        break;
                    }
                }
                if (blnBool)
                {
                    m_objView.m_tabCtlInner.SelectedIndex = 0;
                    m_objView.m_txtPregCount.Focus();
                    // The clashing value is selected so the user can retype it directly.
                    m_objView.m_txtPregCount.SelectAll();
                    m_mthShowMessageDialog("孕次已存在，请输入别的孕次！");
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 保存生育史记录
        /// </summary>
        /// <returns></returns>
        internal bool m_blnSavePregHistory()
        {
            bool blnRes = false;
            // Validation shows its own message, so a false result simply returns.
            if (!m_blnValideNotNullPregHistory())
            {
                return blnRes;
            }
            if (!m_objView.m_blnIsNew)
            {
                // A record marked as existing with an empty history grid has nothing to update, so
                // the save becomes an insert.
                if (m_objView.m_dgvBearingHistory.Rows.Count < 1)
                {
                    m_objView.m_blnIsNew = true;
                }
            }
            // History rows depend on the first-visit record. With m_intFirstID at zero nothing is
            // saved, and the user is told to fill in the first visit.
            if (m_objView.m_intFirstID != 0)
            {
                clsPregnancyhistory_VO objVO = new clsPregnancyhistory_VO();
                // The object is rebuilt from the form through the out argument.
                m_mthGetPregHistoryVOFromView(out objVO);
                if (m_objView.m_blnIsNew)
                {
                    blnRes = m_blnInsertPregHistory(objVO);
                    // Cleared whatever the insert returned, so the next save updates the selected
                    // row.
                    m_objView.m_blnIsNew = false;
                }
                else
                {
                    blnRes = m_blnUpdatePregHistory(objVO);
                }
            }
            else
            {
                m_mthShowMessageDialog("孕次不能为空，请先填写初诊记录！", "产后42天访视");
            }
            return blnRes;
        }
        /// <summary>
        /// 保存生育史记录
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        internal bool m_blnInsertPregHistory(clsPregnancyhistory_VO p_objVO)
        {
            // Inserts a history record and places a matching row in the history grid, with the
            // saved object in the row's Tag.
            bool blnRes = false;
            long lngSeqId = 0;
            // The sequence return code is not checked, as in the first-check insert.
            m_objDomain.m_lngGetSequence(out lngSeqId);
            // The new key goes to m_intSecondID before the insert runs.
            m_objView.m_intSecondID = Convert.ToInt32(lngSeqId);
            p_objVO.m_intSEQID_INT = int.Parse(lngSeqId.ToString());
            // The grid row is added only after a successful insert.
            if (m_objDomain.lngInsertPregnancyhistory(p_objVO) > 0)
            {
                MessageBox.Show("保存成功！", "生育史", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Finds the insertion index: the first grid row whose "yc" value is greater than
                // the new pregnancy number gives i + 1, and with no such row the new row goes to
                // the top. Example: rows 3 and 1 with a new 2: row 0 holds 3, so the row goes in
                // at index 1, giving 3, 2, 1.
                int intInsertID = 0;
                for (int i = 0; i < m_objView.m_dgvBearingHistory.Rows.Count; i++)
                {
                    // Convert.ToInt16 on the cell value throws for non-numeric text and gives 0
                    // for a null cell.
                    if (Convert.ToInt16(m_objView.m_dgvBearingHistory.Rows[i].Cells["yc"].Value) > p_objVO.m_intPREGNANCYNO_INT)
                    {
                        intInsertID = i + 1;
                        break;
                    }
                }
                // Ten cell values in grid column order: number, yy-MM date, mode, outcome,
                // delivery, sex, weight, child status, complication and key. The grid's columns
                // must follow this order.
                String[] arrTemp = new System.String[10];
                arrTemp[0] = p_objVO.m_intPREGNANCYNO_INT.ToString();
                arrTemp[1] = p_objVO.m_dtmPREGNANCYDATE_DAT.ToString("yy-MM");

                // Codes 1 to 3 become their labels. Any other code leaves the cell empty.
                switch (p_objVO.m_intLC_INT)
                {
                    case 1: arrTemp[2] = "自然"; break;
                    case 2: arrTemp[2] = "人工"; break;
                    case 3: arrTemp[2] = "引产"; break;
                    default: arrTemp[2] = ""; break;
                }

                // Codes 1 to 6 map to the six outcome labels, the same codes set by
                // m_mthGetPregHistoryVOFromView. Other codes give an empty cell.
                switch (p_objVO.m_intTEQK_INT)
                {
                    case 1: arrTemp[3] = "葡萄胎"; break;
                    case 2: arrTemp[3] = "宫外孕"; break;
                    case 3: arrTemp[3] = "死胎"; break;
                    case 4: arrTemp[3] = "死产"; break;
                    case 5: arrTemp[3] = "早产"; break;
                    case 6: arrTemp[3] = "足月产"; break;
                    default: arrTemp[3] = ""; break;
                }

                // Code 1 shows its fixed label. Any other code shows the surgical-method text,
                // which the form supplies only for code 2.
                if (p_objVO.m_intFMQK_INT == 1) arrTemp[4] = "顺产";
                else arrTemp[4] = p_objVO.m_strSSFS_VCHR;

                arrTemp[5] = p_objVO.m_strXB_VCHR;
                arrTemp[6] = p_objVO.m_strCSTZ_VCHR;
                // Code 2 adds the time and the cause to the label. Codes 1 and 3 have fixed
                // labels, and anything else is blank.
                if (p_objVO.m_intCHQK_INT == 1) arrTemp[7] = "生存";
                else if (p_objVO.m_intCHQK_INT == 2) arrTemp[7] = "死亡。时间：" + p_objVO.m_dtmSWSJ_DAT.ToString("yyyy-MM-dd HH:mm")
                    + "。原因：" + p_objVO.m_strSWYY_VCHR;
                else if (p_objVO.m_intCHQK_INT == 3) arrTemp[7] = "畸形";
                else arrTemp[7] = "";

                arrTemp[8] = p_objVO.m_strMYBFZ_VCHR;
                // The last cell carries the record key.
                arrTemp[9] = p_objVO.m_intSEQID_INT.ToString();
                m_objView.m_dgvBearingHistory.Rows.Insert(intInsertID, arrTemp);
                // The row's Tag keeps the saved object, and m_blnUpdatePregHistory reads the key
                // back from it.
                m_objView.m_dgvBearingHistory.Rows[intInsertID].Tag = p_objVO;

                blnRes = true;
            }
            else
            {
                MessageBox.Show("保存失败！", "生育史", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return blnRes;
        }
        /// <summary>
        /// Updates the history record behind the selected grid row, then rewrites that row's cells
        /// with the same label mapping the insert uses.
        /// </summary>
        internal bool m_blnUpdatePregHistory(clsPregnancyhistory_VO p_objVO)
        {
            bool blnRes = false;
            // With no rows or no selection nothing is saved, and false comes back without a
            // message.
            if (m_objView.m_dgvBearingHistory.Rows.Count < 1 || m_objView.m_dgvBearingHistory.SelectedRows.Count < 1)
            {
                return blnRes;
            }
            // The key comes from the object stored in the selected row's Tag, as set by
            // m_blnInsertPregHistory.
            clsPregnancyhistory_VO objVO = (clsPregnancyhistory_VO)m_objView.m_dgvBearingHistory.SelectedRows[0].Tag;
            p_objVO.m_intSEQID_INT = objVO.m_intSEQID_INT;
            // The cells are rewritten only after the update succeeds.
            if (m_objDomain.m_lngUpdatePregnancyhistory(p_objVO) > 0)
            {
                m_mthShowMessageDialog("保存成功！", "生育史");

                // Repeats the guard above before writing to the selected row's cells.
                if (m_objView.m_dgvBearingHistory.Rows.Count > 0 && m_objView.m_dgvBearingHistory.SelectedRows.Count > 0)
                {
                    int intSelectedRowIndex = m_objView.m_dgvBearingHistory.SelectedRows[0].Index;
                    // Each cell is addressed by column name, so these names must match the grid's
                    // columns.
                    m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["yc"].Value = p_objVO.m_intPREGNANCYNO_INT.ToString();
                    m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["rq"].Value = p_objVO.m_dtmPREGNANCYDATE_DAT.ToString("yy-MM");
                    switch (p_objVO.m_intLC_INT)
                    {
                        case 1: m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["lc"].Value = "自然"; break;
                        case 2: m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["lc"].Value = "人工"; break;
                        case 3: m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["lc"].Value = "引产"; break;
                        default: m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["lc"].Value = ""; break;
                    }

                    switch (p_objVO.m_intTEQK_INT)
                    {
                        case 1: m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["scqk"].Value = "葡萄胎"; break;
                        case 2: m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["scqk"].Value = "宫外孕"; break;
                        case 3: m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["scqk"].Value = "死胎"; break;
                        case 4: m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["scqk"].Value = "死产"; break;
                        case 5: m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["scqk"].Value = "早产"; break;
                        case 6: m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["scqk"].Value = "足月产"; break;
                        default: m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["scqk"].Value = ""; break;
                    }

                    if (p_objVO.m_intFMQK_INT == 1) m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["fmqk"].Value = "顺产";
                    else m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["fmqk"].Value = p_objVO.m_strSSFS_VCHR;

                    m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["xb"].Value = p_objVO.m_strXB_VCHR;
                    m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["tz"].Value = p_objVO.m_strCSTZ_VCHR;
                    if (p_objVO.m_intCHQK_INT == 1) m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["sc"].Value = "生存";
                    else if (p_objVO.m_intCHQK_INT == 2) m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["sc"].Value = "死亡。时间：" + p_objVO.m_dtmSWSJ_DAT.ToString("yyyy-MM-dd HH:mm")
                        + "。原因：" + p_objVO.m_strSWYY_VCHR;
                    else if (p_objVO.m_intCHQK_INT == 3) m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["sc"].Value = "畸形";
                    else m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["sc"].Value = "";

                    m_objView.m_dgvBearingHistory.SelectedRows[0].Cells["mybfz"].Value = p_objVO.m_strMYBFZ_VCHR;
                }

                blnRes = true;
            }
            else
            {
                m_mthShowMessageDialog("保存失败！", "生育史");
            }
            return blnRes;
        }
        /// <summary>
        /// 生育史记录保存验证
        /// </summary>
        /// <returns></returns>
        internal bool m_blnValideNotNullPregHistory()
        {
            
            // Only the date and the pregnancy number are required. The first missing one gets
            // focus and a message.
            if (m_objView.m_dtpSYRQ.Text == "    年  月  日")
            {
                m_objView.m_dtpSYRQ.Focus();                
                m_mthShowMessageDialog("请选择日期！");
                return false;
            }
            if (m_objView.m_txtYC.Text == "")
            {
                m_objView.m_txtYC.Focus();                
                m_mthShowMessageDialog("请输入孕次！");
                return false;
            }         
            return true;
        }
       
        /// <summary>
        /// 从界面获取生育史记录贮列
        /// </summary>
        /// <param name="p_objVO"></param>
        internal void m_mthGetPregHistoryVOFromView(out clsPregnancyhistory_VO p_objVO)
        {
            p_objVO = new clsPregnancyhistory_VO();
            // Needs m_objInhabitantBase to be set, or this line throws.
            p_objVO.m_strINHABITANTCODE_CHR = m_objView.m_objInhabitantBase.m_strInhabitantID;
            // The date is parsed only when the text differs from the year-month mask. On a failed
            // parse TryParse leaves DateTime.MinValue.
            if (m_objView.m_dtpSYRQ.Text != "    年  月")
            {
                DateTime.TryParse(m_objView.m_dtpSYRQ.Text, out p_objVO.m_dtmPREGNANCYDATE_DAT);
            }
            // Convert.ToInt32 throws on non-numeric text, because validation only checked that the
            // field is not empty.
            p_objVO.m_intPREGNANCYNO_INT = Convert.ToInt32(m_objView.m_txtYC.Text);

            if (m_objView.m_rdbLC_ZR.Checked) p_objVO.m_intLC_INT = 1;
            else if (m_objView.m_rdbLC_RG.Checked) p_objVO.m_intLC_INT = 2;
            else if (m_objView.m_rdbLC_YC.Checked) p_objVO.m_intLC_INT = 3;
            else p_objVO.m_intLC_INT = 0;

            // Six outcome options map to 1 to 6, and no selection maps to 0, matching the labels
            // the grid shows.
            if (m_objView.m_rdbPTT.Checked) p_objVO.m_intTEQK_INT = 1;
            else if (m_objView.m_rdbGWY.Checked) p_objVO.m_intTEQK_INT = 2;
            else if (m_objView.m_rdbST.Checked) p_objVO.m_intTEQK_INT = 3;
            else if (m_objView.m_rdbSC.Checked) p_objVO.m_intTEQK_INT = 4;
            else if (m_objView.m_rdbZC.Checked) p_objVO.m_intTEQK_INT = 5;
            else if (m_objView.m_rdbZYC.Checked) p_objVO.m_intTEQK_INT = 6;
            else p_objVO.m_intTEQK_INT = 0;

            // The surgical-method text is read only for code 2.
            if (m_objView.m_rdbFMQK_SC.Checked) p_objVO.m_intFMQK_INT = 1;
            else if (m_objView.m_rdbFMQK_SS.Checked)
            {
                p_objVO.m_intFMQK_INT = 2;
                p_objVO.m_strSSFS_VCHR = m_objView.m_txtFMQK_SSFS.Text.Trim();
            }
            else p_objVO.m_intFMQK_INT = 0;

            p_objVO.m_strXB_VCHR = m_objView.m_txtXHQK_XB.Text.Trim();
            p_objVO.m_strCSTZ_VCHR = m_objView.m_txtXHQK_TZ.Text.Trim();

            // Death time and cause are read only for code 2. The time uses Convert.ToDateTime, so
            // a blank or malformed mask throws here.
            if (m_objView.m_rdbXHQK_SC.Checked) p_objVO.m_intCHQK_INT = 1;
            else if (m_objView.m_rdbXHQK_SW.Checked)
            {
                p_objVO.m_intCHQK_INT = 2;
                p_objVO.m_dtmSWSJ_DAT = Convert.ToDateTime(m_objView.m_dtpXHQK_SWSJ.Text);
                p_objVO.m_strSWYY_VCHR = m_objView.m_cboXHQK_SWYY.Text.Trim();
            }
            else if (m_objView.m_rdbXHQK_JX.Checked) p_objVO.m_intCHQK_INT = 3;
            else p_objVO.m_intCHQK_INT = 0;

            p_objVO.m_strMYBFZ_VCHR = m_objView.m_cboMYBFZ.Text.Trim();

            // Creator and last modifier are both the global login user, on insert and on update
            // alike.
            p_objVO.m_strCREATEDOCTORID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            p_objVO.m_strLASTMODIFYDOCTORID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            // Status 1 is set on each record these save paths build.
            p_objVO.m_intSTATUS_INT = 1;
        }
        /// <summary>
        /// 从界面获取产前检查贮列
        /// </summary>
        /// <param name="p_objVO"></param>
        internal void m_mthGetAntepartVOFromView(out clsAntepartumcheck_VO p_objVO)
        {
            p_objVO = new clsAntepartumcheck_VO();
            // The pregnancy-number field receives m_intFirstID, which ties the check to the
            // first-visit record's key.
            p_objVO.m_intPREGNANCYNO_INT = m_objView.m_intFirstID;
            p_objVO.m_strINHABITANTCODE_CHR = m_objView.m_objInhabitantBase.m_strInhabitantID;
            DateTime tempDat;
            // A failed parse gives DateTime.MinValue.
            DateTime.TryParse(m_objView.m_dtpConCheckedDat.Text, out tempDat);
            p_objVO.m_strCHECKDATE_DAT = tempDat;
            // The pregnancy week is stored as trimmed text, not as a number.
            p_objVO.m_intPREGNANCYCYCLE_INT =m_objView.m_txtConPegWeek.Text.Trim();
            // One scratch int is reused for each field. TryParse resets it to 0 on failure, so a
            // bad entry stores 0 rather than the previous field's value.
            int tempInt = 0;
            float tempFloat = 0;
            float.TryParse(m_objView.m_txtConWeight.Text.Trim(), out tempFloat);
            p_objVO.m_fltBODYWEIGHT = tempFloat;
            int.TryParse(m_objView.m_txtConBloodHigh.Text.Trim(), out tempInt);
            p_objVO.m_intCONTRACTIONBARO_INT = tempInt;
            int.TryParse(m_objView.m_txtConBloodLow.Text.Trim(), out tempInt);
            p_objVO.m_intDIASTOLEBARO_INT = tempInt;
            int.TryParse(m_objView.m_txtConWombHigh.Text.Trim(), out tempInt);
            p_objVO.m_intUTERUSHIGHHOMO_INT = tempInt;
            int.TryParse(m_objView.m_txtConAbdomenSize.Text.Trim(), out tempInt);
            p_objVO.m_intMEASUREMENT_INT = tempInt;
            int.TryParse(m_objView.m_txtConFetusHeart.Text.Trim(), out tempInt);
            p_objVO.m_intFETALHEART_INT = tempInt;
            p_objVO.m_strFETUSPOSITION_CHR = m_objView.m_cboConFetusLoc.Text.Trim();
            p_objVO.m_strENGAGEMENT_CHR = m_objView.m_cboConJoin.Text.Trim();
            p_objVO.m_strDROPSY_CHR = m_objView.m_cboConEdema.Text.Trim();
            p_objVO.m_strURINEPROTEIN_CHR = m_objView.m_cboConUrine.Text.Trim();
            p_objVO.m_strDISPOSAL_CHR = m_objView.m_cboConDispose.Text.Trim();
            DateTime.TryParse(m_objView.m_dtpConBespoke.Text, out tempDat);
            p_objVO.m_strRESERVATIONDATE = tempDat;
            // The list's Value (an ID) is preferred. When it is empty, the typed text is stored
            // instead.
            p_objVO.m_strCHECKER = string.IsNullOrEmpty(m_objView.m_txtListConChecker.Value) ? m_objView.m_txtListConChecker.Text : m_objView.m_txtListConChecker.Value;
            p_objVO.m_intSTATUS = 1;
            p_objVO.m_strLISPACS = m_objView.m_txtJYJC.Text.Trim();
            int.TryParse(m_objView.m_cboCQJC_BYZ.Text.Trim(), out tempInt);
            // A non-numeric combo entry gives 0.
            p_objVO.m_intPREGNANCYCYCLE2_INT = tempInt;
            p_objVO.m_strBPSSD = m_objView.m_cboCQJC_BPS.Text.Trim();
            p_objVO.m_strEMBRYOINSPECT = m_objView.m_cboCQJC_TJJ.Text.Trim();
            p_objVO.m_strDANGERFACTOR = m_objView.m_cboCQJC_GWYS.Text.Trim();
            p_objVO.m_strCHECKUNIT = m_objView.m_txtConCheckUnit.Text.Trim();
            p_objVO.m_strOPERATORID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
        }
        /// <summary>
        /// Inserts an antenatal check and appends a matching row to the bound table, without
        /// reloading the grid.
        /// </summary>
        internal bool m_blnInsertAntepart(clsAntepartumcheck_VO p_objVO)
        {
            bool blnRes = false;
            long lngSeqId = 0;
            // The sequence key set here is overwritten below by the key the insert returns.
            m_objDomain.m_lngGetSequence(out lngSeqId);
            p_objVO.m_intSEQID_INT = int.Parse(lngSeqId.ToString());
            int intSeqid = 0;
            // The insert returns its own key through intSeqid. That key becomes the view's
            // m_intSecondID and the object's key.
            if (m_objDomain.lngInsertAntepartumcheck(out intSeqid, p_objVO) > 0)
            {
                m_objView.m_intSecondID = intSeqid;
                p_objVO.m_intSEQID_INT = intSeqid;
                // When the grid has a bound table, a row is added by hand. The column names must
                // match the query that built the table, or the indexer throws.
                if (m_objView.m_dgvPCLRecord.DataSource != null)
                {
                    DataTable dtb = (DataTable)m_objView.m_dgvPCLRecord.DataSource;//显示列表
                    DataRow otmpRow = dtb.NewRow();
                    otmpRow["checkdate_dat"] = p_objVO.m_strCHECKDATE_DAT;
                    otmpRow["pregnancycycle_int"] = p_objVO.m_intPREGNANCYCYCLE_INT;
                    otmpRow["bodyweight_int"] = p_objVO.m_fltBODYWEIGHT;
                    otmpRow["contractionbaro_int"] = p_objVO.m_intCONTRACTIONBARO_INT;
                    otmpRow["diastolebaro_int"] = p_objVO.m_intDIASTOLEBARO_INT;
                    otmpRow["uterushighhomo_int"] = p_objVO.m_intUTERUSHIGHHOMO_INT;
                    otmpRow["measurement_int"] = p_objVO.m_intMEASUREMENT_INT;
                    otmpRow["fetalheart_int"] = p_objVO.m_intFETALHEART_INT;
                    otmpRow["fetusposition_vchr"] = p_objVO.m_strFETUSPOSITION_CHR;
                    otmpRow["engagement_vchr"] = p_objVO.m_strENGAGEMENT_CHR;
                    otmpRow["dropsy_vchr"] = p_objVO.m_strDROPSY_CHR;
                    otmpRow["urineprotein_vchr"] = p_objVO.m_strURINEPROTEIN_CHR;
                    otmpRow["disposal_vchr"] = p_objVO.m_strDISPOSAL_CHR;
                    otmpRow["reservationdate_dat"] = p_objVO.m_strRESERVATIONDATE;
                    // The grid shows the checker's display text, while the database gets the ID
                    // chosen by m_mthGetAntepartVOFromView.
                    otmpRow["lastname"] = m_objView.m_txtListConChecker.Text.Trim();
                    otmpRow["seqid_int"] = p_objVO.m_intSEQID_INT;
                    otmpRow["lispacs_vchr"] = p_objVO.m_strLISPACS;
                    otmpRow["pregnancycycle2_int"] = p_objVO.m_intPREGNANCYCYCLE2_INT;
                    otmpRow["bpssd_vchr"] = p_objVO.m_strBPSSD;
                    otmpRow["embryoinspect_vchr"] = p_objVO.m_strEMBRYOINSPECT;
                    otmpRow["dangerfactor_vchr"] = p_objVO.m_strDANGERFACTOR;
                    otmpRow["checkunit_vchr"] = p_objVO.m_strCHECKUNIT;
                    otmpRow.EndEdit();
                    dtb.Rows.Add(otmpRow);
                    // AcceptChanges marks the added row as unchanged, so the table shows no
                    // pending edits.
                    dtb.AcceptChanges();
                }
                m_mthShowMessageDialog("保存成功！", "产前检查");
                blnRes = true;
            }
            else
            {
                m_mthShowMessageDialog("保存失败！", "产前检查");
            }
            return blnRes;
        }
        /// <summary>
        /// Updates the antenatal check keyed by m_intSecondID and patches the selected grid row to
        /// match.
        /// </summary>
        internal bool m_blnUpdateAntepart(clsAntepartumcheck_VO p_objVO)
        {
            bool blnRes = false;
            // The key is m_intSecondID, the last inserted or otherwise selected check. The
            // selected grid row is taken to be that same record.
            p_objVO.m_intSEQID_INT = m_objView.m_intSecondID;
            if (m_objDomain.m_lngUpdateAntepartumcheck(p_objVO) > 0)
            {
                // The database update happens even without a selected row. Only the on-screen
                // patch needs a selection.
                if (m_objView.m_dgvPCLRecord.Rows.Count > 0 && m_objView.m_dgvPCLRecord.SelectedRows.Count > 0)
                {
                    // The selected row must be bound through a DataRowView, as it is when the
                    // grid's source is a DataTable.
                    DataRow dtbRow = ((DataRowView)m_objView.m_dgvPCLRecord.SelectedRows[0].DataBoundItem).Row;

                    dtbRow["checkdate_dat"] = p_objVO.m_strCHECKDATE_DAT;
                    dtbRow["pregnancycycle_int"] = p_objVO.m_intPREGNANCYCYCLE_INT;
                    dtbRow["bodyweight_int"] = p_objVO.m_fltBODYWEIGHT;
                    dtbRow["contractionbaro_int"] = p_objVO.m_intCONTRACTIONBARO_INT;
                    dtbRow["diastolebaro_int"] = p_objVO.m_intDIASTOLEBARO_INT;
                    dtbRow["uterushighhomo_int"] = p_objVO.m_intUTERUSHIGHHOMO_INT;
                    dtbRow["measurement_int"] = p_objVO.m_intMEASUREMENT_INT;
                    dtbRow["fetalheart_int"] = p_objVO.m_intFETALHEART_INT;
                    dtbRow["fetusposition_vchr"] = p_objVO.m_strFETUSPOSITION_CHR;
                    dtbRow["engagement_vchr"] = p_objVO.m_strENGAGEMENT_CHR;
                    dtbRow["dropsy_vchr"] = p_objVO.m_strDROPSY_CHR;
                    dtbRow["urineprotein_vchr"] = p_objVO.m_strURINEPROTEIN_CHR;
                    dtbRow["disposal_vchr"] = p_objVO.m_strDISPOSAL_CHR;
                    dtbRow["reservationdate_dat"] = p_objVO.m_strRESERVATIONDATE;
                    dtbRow["lastname"] = m_objView.m_txtListConChecker.Text.Trim();
                    dtbRow["seqid_int"] = p_objVO.m_intSEQID_INT;
                    dtbRow["lispacs_vchr"] = p_objVO.m_strLISPACS;
                    dtbRow["pregnancycycle2_int"] = p_objVO.m_intPREGNANCYCYCLE2_INT;
                    dtbRow["bpssd_vchr"] = p_objVO.m_strBPSSD;
                    dtbRow["embryoinspect_vchr"] = p_objVO.m_strEMBRYOINSPECT;
                    dtbRow["dangerfactor_vchr"] = p_objVO.m_strDANGERFACTOR;
                    dtbRow["checkunit_vchr"] = p_objVO.m_strCHECKUNIT;
                    dtbRow.EndEdit();
                }
                m_mthShowMessageDialog("保存成功！", "产前检查");
                blnRes = true;
            }
            else
            {
                m_mthShowMessageDialog("保存失败！", "产前检查");
            }
            return blnRes;
        }
        /// <summary>
        /// 保存产前检查
        /// </summary>
        /// <returns></returns>
        internal bool m_blnSaveAntepart()
        {
            bool blnRes = false;
            if (!m_blnValidateAntepart())
            {
                return blnRes;
            }
            // An empty grid forces an insert. The flag is cleared after a successful insert, so
            // later saves update the saved record.
            if (m_objView.m_dgvPCLRecord.Rows.Count < 1)
            {
                m_objView.m_blnIsNew = true;
            }
            // A zero first-visit key blocks the save with a message.
            if (m_objView.m_intFirstID != 0)
            {
                clsAntepartumcheck_VO objVO;
                // The object is built from the form only after the key check passes.
                m_mthGetAntepartVOFromView(out objVO);
                if (m_objView.m_blnIsNew)
                {
                    blnRes = m_blnInsertAntepart(objVO);
                    if (blnRes) m_objView.m_blnIsNew = false;
                }
                else
                {
                    blnRes = m_blnUpdateAntepart(objVO);
                }
            }
            else
            {
                m_mthShowMessageDialog("孕次不能为空，请先填写初诊记录！", "产前检查");
            }
            return blnRes;
        }
        /// <summary>
        /// 产前检查验证
        /// </summary>
        /// <returns></returns>
        internal bool m_blnValidateAntepart()
        {
            if (m_objView.m_dtpConCheckedDat.Text == "    年  月  日")
            {
                m_objView.m_dtpConCheckedDat.Focus();                
                m_mthShowMessageDialog("请选择检查时间！","产前检查");
                return false;
            }
            return true;
        }



        /// <summary>
        /// 保存分娩情况
        /// </summary>
        /// <returns></returns>
        internal bool m_blnSavePart()
        {
            // Saves the delivery record. It updates when the view already holds its key, and
            // otherwise inserts and keeps the returned key.
            bool blnRes = false;
            // m_blnJudgeFMQKView returns true when the form is not fit to save. It gives its own
            // feedback, so this just returns false.
            if (m_objView.m_blnJudgeFMQKView()) return blnRes;

            if (m_objView.m_intFirstID != 0)
            {
                clsParturitionCase_VO objFMQKVO = new clsParturitionCase_VO();
                // The view fills the object through ref. Status and the parent key are set
                // afterwards, so the view cannot overwrite them.
                m_objView.m_mthGetFMQKView(ref objFMQKVO);
                objFMQKVO.m_intSTATUS_INT = 1;
                // Links the delivery record to the first-visit record.
                objFMQKVO.m_lngMainSeqId_int = m_objView.m_intFirstID;
                // A positive m_intFourthID means a delivery record already exists for this
                // pregnancy, so it is updated. Otherwise it is inserted.
                if (m_objView.m_intFourthID > 0)
                {
                    objFMQKVO.m_lngSeqId_int = m_objView.m_intFourthID;
                    long result1 = m_objDomain.m_lngUpdateParturitionCase(objFMQKVO);
                    if (result1 > 0)
                    {
                        // Convert.ToDateTime turns the saved delivery date into the view's baby
                        // birth date for later sections.
                        m_objView.m_datBabyBirth = Convert.ToDateTime(objFMQKVO.m_strPARTURITIONDATE_DAT);
                        // The admission date picker's Tag holds the saved object. The delivery
                        // delete clears it.
                        m_objView.m_dtpFMQK_InHosDat.Tag = objFMQKVO;
                        m_mthShowMessageDialog("保存成功！", "分娩情况");
                        blnRes = true;
                    }
                    else
                    {
                        m_mthShowMessageDialog("保存失败！", "分娩情况");
                    }
                }
                else
                {
                    // Set to -1 until the insert returns the real key through this same field.
                    objFMQKVO.m_lngSeqId_int = -1;
                    long result2 = m_objDomain.m_lngInserttParturitionCase(objFMQKVO, out objFMQKVO.m_lngSeqId_int);
                    if (result2 > 0)
                    {
                        m_objView.m_datBabyBirth = Convert.ToDateTime(objFMQKVO.m_strPARTURITIONDATE_DAT);
                        // The new key becomes m_intFourthID, so the next save updates.
                        m_objView.m_intFourthID = objFMQKVO.m_lngSeqId_int;
                        m_objView.m_dtpFMQK_InHosDat.Tag = objFMQKVO;
                        m_mthShowMessageDialog("保存成功！", "分娩情况");
                        blnRes = true;
                    }
                    else
                    {
                        m_mthShowMessageDialog("保存失败！", "分娩情况");
                    }
                }
            }
            else
            {
                m_mthShowMessageDialog("孕次不能为空，请先填写初诊记录！", "分娩情况");
            }
            return blnRes;
        }

        /// <summary>
        /// 产妇产后访视
        /// </summary>
        /// <returns></returns>
        internal bool m_blnValidatePostPart()
        {
            // Only the visit date is required.
            if (m_objView.m_dtpPPVDate.Text == "    年  月  日")
            {
                m_mthShowMessageDialog("访视日期不能为空！");
                m_objView.m_dtpPPVDate.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 取得产妇产后访视参数
        /// </summary>
        /// <param name="p_objVO"></param>
        internal void m_mthGetPostPartVOFromView(out clsPostpartuminterview_VO p_objVO)
        {
            p_objVO = new clsPostpartuminterview_VO();
            p_objVO.m_intPREGNANCYNO_INT = m_objView.m_intFirstID;
            p_objVO.m_strINHABITANTCODE_CHR = m_objView.m_objInhabitantBase.m_strInhabitantID;
            // DateTime.Parse throws on malformed text, because validation excluded only the blank
            // mask.
            p_objVO.m_strINTERVIEWDATE_DAT = DateTime.Parse(m_objView.m_dtpPPVDate.Text);
            int intTemp = 0;
            // A scratch int, 0 on a failed parse, reused below for both blood pressures.
            int.TryParse(m_objView.m_txtPPVDropbyTime.Text.Trim(), out intTemp);
            p_objVO.m_intPOSTPARTUDAY_INT = intTemp;
            p_objVO.m_strCOMPLAINTSYMPTOM_VCHR = m_objView.m_cboPPVSymptom.Text.Trim();
            int.TryParse(m_objView.m_txtMsys.Text.Trim(), out intTemp);
            p_objVO.m_intMSYSTOLICPR_INT = intTemp;
            int.TryParse(m_objView.m_txtMdias.Text.Trim(), out intTemp);
            p_objVO.m_intMDIASTOLICPR_INT = intTemp;

            float fltTemp = 0;
            // Temperature is parsed as a float, with 0 on failure.
            float.TryParse(m_objView.m_txtPPVAnimalHeat.Text.Trim(), out fltTemp);
            p_objVO.m_fltTEMPERATURE_INT = fltTemp;

            p_objVO.m_strBREAST_VCHR = m_objView.m_cboPPVBreast.Text.Trim();
            p_objVO.m_strMILKSECRETION_VCHR = m_objView.m_cboPPVWhey.Text.Trim();
            p_objVO.m_strUTERINERETRACTION_VCHR = m_objView.m_cboPPVUterine.Text.Trim();
            p_objVO.m_strPERINEUM_VCHR = m_objView.m_cboPPVPerineum.Text.Trim();
            p_objVO.m_strABDOMINALWOUND_VCHR = m_objView.m_cboPPVVentral.Text.Trim();
            p_objVO.m_strUTERINA_VCHR = m_objView.m_cboPPVReveal.Text.Trim();
            p_objVO.m_strGUIDANCETREATMENT_VCHR = m_objView.m_cboPPVDoWith.Text.Trim();
            // The ID is preferred, with the typed text as fallback.
            p_objVO.m_strINTERVIEWER_CHR = string.IsNullOrEmpty(m_objView.m_txtListPPVVisitor.Value) ? m_objView.m_txtListPPVVisitor.Text : m_objView.m_txtListPPVVisitor.Value;
            p_objVO.m_intSTATUS_INT = 1;
            p_objVO.m_strOPERATORID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
        }
        /// <summary>
        /// 保存产妇产后访视
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        internal bool m_blnInsertPostPart(clsPostpartuminterview_VO p_objVO)
        {
            // Inserts a postpartum visit and appends a grid row built from the current form text.
            bool blnRes = false;
            long lngSeqId = 0;
            m_objDomain.m_lngGetSequence(out lngSeqId);
            p_objVO.m_intSEQID_INT = int.Parse(lngSeqId.ToString());
            // The sequence key is parked on m_intFiveID first. A successful insert replaces it
            // with the key the domain returns, while a failed one leaves the sequence value there.
            m_objView.m_intFiveID = int.Parse(lngSeqId.ToString());
            int intSeqId = 0;
            if (m_objDomain.lngInsertPostpartuminterview(out intSeqId, p_objVO) > 0)
            {
                m_objView.m_intFiveID = intSeqId;
                // The new grid row is rebuilt from the control texts, parsed the same way as the
                // object, rather than copied from the object.
                DataTable dtb = (DataTable)m_objView.m_dgvPPVRecord.DataSource;//显示列表
                if (dtb != null)
                {
                    DataRow otmpRow = dtb.NewRow();
                    otmpRow["seqid_int"] = m_objView.m_intFiveID;
                    DateTime dat;
                    DateTime.TryParse( m_objView.m_dtpPPVDate.Text.Trim(),out dat);
                    otmpRow["interviewdate_dat"] = dat;
                    int interTemp = 0;
                    int.TryParse(m_objView.m_txtPPVDropbyTime.Text.Trim(), out interTemp);
                    otmpRow["POSTPARTUDAY_INT"] = interTemp;
                    otmpRow["COMPLAINTSYMPTOM_VCHR"] = m_objView.m_cboPPVSymptom.Text.Trim();
                    int.TryParse(m_objView.m_txtMsys.Text.Trim(), out interTemp);
                    otmpRow["MSYSTOLICPR_INT"] = interTemp;
                    int.TryParse(m_objView.m_txtMdias.Text.Trim(), out interTemp);
                    otmpRow["MDIASTOLICPR_INT"] = interTemp;
                    float dectemp = 0;
                    float.TryParse(m_objView.m_txtPPVAnimalHeat.Text.Trim(), out dectemp);
                    otmpRow["TEMPERATURE_INT"] = dectemp;
                    otmpRow["BREAST_VCHR"] = m_objView.m_cboPPVBreast.Text.Trim();
                    otmpRow["MILKSECRETION_VCHR"] = m_objView.m_cboPPVWhey.Text.Trim();
                    otmpRow["UTERINERETRACTION_VCHR"] = m_objView.m_cboPPVUterine.Text.Trim();
                    otmpRow["PERINEUM_VCHR"] = m_objView.m_cboPPVPerineum.Text.Trim();
                    otmpRow["ABDOMINALWOUND_VCHR"] = m_objView.m_cboPPVVentral.Text.Trim();
                    otmpRow["UTERINA_VCHR"] = m_objView.m_cboPPVReveal.Text.Trim();
                    otmpRow["GUIDANCETREATMENT_VCHR"] = m_objView.m_cboPPVDoWith.Text.Trim();
                    // The docsign column shows the visitor's display text.
                    otmpRow["docsign"] = m_objView.m_txtListPPVVisitor.Text.Trim();
                    otmpRow.EndEdit();
                    dtb.Rows.Add(otmpRow);
                    dtb.AcceptChanges();
                }
                // Focus returns to the date box so the next entry can begin.
                m_objView.m_dtpPPVDate.Focus();
                m_mthShowMessageDialog("保存成功！", "提示");
                blnRes = true;
            }
            else
            {
                m_mthShowMessageDialog("保存失败！", "提示");
            }
            return blnRes;
        }
        /// <summary>
        /// 保存产妇产后访视
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        internal bool m_blnUpdatePostPart(clsPostpartuminterview_VO p_objVO)
        {
            // Updates the postpartum visit behind the selected grid row and patches that row from
            // the form.
            bool blnRes = false;
            // With no rows or no selection, it returns false without saving or showing a message.
            if (m_objView.m_dgvPPVRecord.Rows.Count > 0 && m_objView.m_dgvPPVRecord.SelectedRows.Count > 0)
            {
                DataRow dtbRow = ((DataRowView)m_objView.m_dgvPPVRecord.SelectedRows[0].DataBoundItem).Row;
                int intTemp = 0;
                // The key comes from the selected row's seqid_int cell. A non-numeric cell gives
                // 0.
                int.TryParse(dtbRow["seqid_int"].ToString(), out intTemp);
                p_objVO.m_intSEQID_INT = intTemp;

                // The row is patched only after the update succeeds.
                if (m_objDomain.m_lngUpdatePostpartuminterview(p_objVO) > 0)
                {
                    DateTime dat;
                    DateTime.TryParse( m_objView.m_dtpPPVDate.Text.Trim(),out dat);
                    dtbRow["interviewdate_dat"] = dat;
                    int interTemp = 0;
                    int.TryParse(m_objView.m_txtPPVDropbyTime.Text.Trim(), out interTemp);
                    dtbRow["POSTPARTUDAY_INT"] = interTemp;
                    dtbRow["COMPLAINTSYMPTOM_VCHR"] = m_objView.m_cboPPVSymptom.Text.Trim();
                    int.TryParse(m_objView.m_txtMsys.Text.Trim(), out interTemp);
                    dtbRow["MSYSTOLICPR_INT"] = interTemp;
                    int.TryParse(m_objView.m_txtMdias.Text.Trim(), out interTemp);
                    dtbRow["MDIASTOLICPR_INT"] = interTemp;
                    float dectemp = 0;
                    float.TryParse(m_objView.m_txtPPVAnimalHeat.Text.Trim(), out dectemp);
                    dtbRow["TEMPERATURE_INT"] = dectemp;
                    dtbRow["BREAST_VCHR"] = m_objView.m_cboPPVBreast.Text.Trim();
                    dtbRow["MILKSECRETION_VCHR"] = m_objView.m_cboPPVWhey.Text.Trim();
                    dtbRow["UTERINERETRACTION_VCHR"] = m_objView.m_cboPPVUterine.Text.Trim();
                    dtbRow["PERINEUM_VCHR"] = m_objView.m_cboPPVPerineum.Text.Trim();
                    dtbRow["ABDOMINALWOUND_VCHR"] = m_objView.m_cboPPVVentral.Text.Trim();
                    dtbRow["UTERINA_VCHR"] = m_objView.m_cboPPVReveal.Text.Trim();
                    dtbRow["GUIDANCETREATMENT_VCHR"] = m_objView.m_cboPPVDoWith.Text.Trim();
                    dtbRow["docsign"] = m_objView.m_txtListPPVVisitor.Text.Trim();
                    dtbRow.EndEdit();
                    m_objView.m_dtpPPVDate.Focus();
                    m_mthShowMessageDialog("保存成功！", "产妇产后访视");
                    blnRes = true;
                }
                else
                {
                    m_mthShowMessageDialog("保存失败！", "产妇产后访视");
                }
            }
            return blnRes;
        }
        /// <summary>
        /// 保存产妇产后访视
        /// </summary>
        /// <returns></returns>
        internal bool m_blnSavePostPart()
        {
            bool blnRes = false;
            if (!m_blnValidatePostPart())
            {
                return blnRes;
            }
            // A zero first-visit key blocks the save with a message.
            if (m_objView.m_intFirstID != 0)
            {
                clsPostpartuminterview_VO objVO;
                m_mthGetPostPartVOFromView(out objVO);

                // An empty grid forces an insert, since there is no row to update.
                if (m_objView.m_dgvPPVRecord.Rows.Count < 1)
                {
                    m_objView.m_blnIsNew = true;
                }
                if (m_objView.m_blnIsNew)
                {
                    blnRes = m_blnInsertPostPart(objVO);
                    // The flag is cleared whatever the insert returned.
                    m_objView.m_blnIsNew = false;
                }
                else
                {
                    blnRes = m_blnUpdatePostPart(objVO);
                }
            }
            else
            {
                m_mthShowMessageDialog("孕次不能为空，请先填写初诊记录！", "提示");
            }
            return blnRes;
        }

        /// <summary>
        /// 从界面获取新生儿访视贮列
        /// </summary>
        /// <param name="p_objVO"></param>
        internal void m_mthGetBabyVOFromView(out clsBabyViewVo p_objVO)
        {
            p_objVO = new clsBabyViewVo();
            // Linked to the first-visit key, like the other dependent sections.
            p_objVO.m_intPREGNANCYNO_INT = m_objView.m_intFirstID;
            p_objVO.m_strINHABITANTCODE_CHR = m_objView.m_txtInhabitantID.Text.Trim();
            // A failed parse leaves DateTime.MinValue in the object's field.
            DateTime.TryParse(m_objView.m_dtpPBVDate.Text, out p_objVO.m_datINTERVIEWDATE_DAT);
            int tempInt = 0;
            int.TryParse(m_objView.m_txtPBVTime.Text.Trim(), out tempInt);
            p_objVO.m_intBIRTHDAYS_INT = tempInt;
            float fltTemp = 0;
            float.TryParse(m_objView.m_txtPBVAnimalHeat.Text.Trim(), out fltTemp);
            p_objVO.m_fltTEMPERATURE_INT = fltTemp;
            float.TryParse(m_objView.m_txtPBVWeight.Text.Trim(), out fltTemp);
            p_objVO.m_fltBODYWEIGHT_INT = fltTemp;
            p_objVO.m_strGENERALSITUATION_VCHR = m_objView.m_cboPVBCommonly.Text.Trim();
            p_objVO.m_strCRY_VCHR = m_objView.m_cboPVBCry.Text.Trim();
            p_objVO.m_strSLEEP_VCHR = m_objView.m_cboPVBSleep.Text.Trim();
            p_objVO.m_strSUCKCAPACITY_VCHR = m_objView.m_cboPVBAbsorb.Text.Trim();

            // Each list control supplies a code and a label. Value is parsed as the int code (0
            // when empty or non-numeric), and Text is kept as the name the grid shows. Example: a
            // Value of "2" stores 2 alongside its label.
            int.TryParse(m_objView.m_txtListPVBCompl.Value, out tempInt);
            p_objVO.m_intCOMPLEXION_INT = tempInt;
            p_objVO.m_strCOMPLEXION_INT = m_objView.m_txtListPVBCompl.Text.Trim();

            int.TryParse(m_objView.m_txtListPBVSkin.Value, out tempInt);
            p_objVO.m_intSKIN_INT = tempInt;
            p_objVO.m_strSKIN_INT = m_objView.m_txtListPBVSkin.Text.Trim();

            int.TryParse(m_objView.m_txtListPBVUmbilic.Value, out tempInt);
            p_objVO.m_intUMBILICALREGION_INT = tempInt;
            p_objVO.m_strUMBILICALREGION_INT = m_objView.m_txtListPBVUmbilic.Text.Trim();

            // Count from a plain text box. A failed parse gives 0.
            int.TryParse(m_objView.m_txtPVBStoolCount.Text, out tempInt);
            p_objVO.m_intBOWELSNUMB_INT = tempInt;

            int.TryParse(m_objView.m_txtListPVBStoolCha.Value, out tempInt);
            p_objVO.m_intBOWELSQUALE_INT = tempInt;
            p_objVO.m_strBOWELSQUALE_INT = m_objView.m_txtListPVBStoolCha.Text.Trim();

            int.TryParse(m_objView.m_txtListPBVRelieve.Value, out tempInt);
            p_objVO.m_intURINE_INT = tempInt;
            p_objVO.m_strURINE_INT = m_objView.m_txtListPBVRelieve.Text.Trim();

            // Feeding patterns are stored as a '0'/'1' string, one character per checkbox, in the
            // panel's control order.
            p_objVO.m_strFEEDINGPATTERNS_CHR = m_strGetStringFromCheckBox(m_objView.m_pnlFeedPatt);

            int.TryParse(m_objView.m_txtListPVBFeedCase.Value, out tempInt);
            p_objVO.m_intFEEDINGSITUATION_INT = tempInt;
            p_objVO.m_strFEEDINGSITUATION_INT = m_objView.m_txtListPVBFeedCase.Text.Trim();

            p_objVO.m_strGUIDANCETREATMENT_VCHR = m_objView.m_cboPVBInstruct.Text.Trim();
            // The visitor's ID is stored, falling back to the typed text.
            p_objVO.m_strINTERVIEWER_CHR = string.IsNullOrEmpty(m_objView.m_txtListPBVVisitor.Value) ? m_objView.m_txtListPBVVisitor.Text.Trim() : m_objView.m_txtListPBVVisitor.Value;
            // The display name is kept separately for the grid row.
            p_objVO.m_strINTERVIEWER = m_objView.m_txtListPBVVisitor.Text.Trim();
            p_objVO.m_strOPERATORID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
        }
        /// <summary>
        /// Inserts a newborn visit and appends a grid row. The key the insert returns becomes
        /// m_intInitView.
        /// </summary>
        internal bool m_blnInsertBabyView(clsBabyViewVo p_objVO)
        {
            bool blnRes = false;
            long lngSeqId = 0;
            // The sequence key travels in the object, but the view and the grid keep the key the
            // insert hands back.
            m_objDomain.m_lngGetSequence(out lngSeqId);
            p_objVO.m_intSEQID_INT = int.Parse(lngSeqId.ToString());
            int intSeqId = 0;
            if (m_objDomain.m_lngInsertBabyView(out intSeqId, p_objVO) > 0)
            {
                // m_intInitView becomes the key that m_blnUpdateBabyView uses next.
                m_objView.m_intInitView = intSeqId;
                DataTable dtb = (DataTable)m_objView.m_dgvPBVRecord.DataSource;//显示列表
                // Without a bound table the save still succeeds, but the grid is not touched.
                if (dtb != null)
                {
                    DataRow otmpRow = dtb.NewRow();
                    otmpRow["seqid_int"] = intSeqId;
                    otmpRow["interviewdate_dat"] = p_objVO.m_datINTERVIEWDATE_DAT;
                    otmpRow["birthdays_int"] = p_objVO.m_intBIRTHDAYS_INT;
                    otmpRow["temperature_int"] = p_objVO.m_fltTEMPERATURE_INT;
                    otmpRow["bodyweight_int"] = p_objVO.m_fltBODYWEIGHT_INT;
                    otmpRow["generalsituation_vchr"] = p_objVO.m_strGENERALSITUATION_VCHR;
                    otmpRow["cry_vchr"] = p_objVO.m_strCRY_VCHR;
                    otmpRow["sleep_vchr"] = p_objVO.m_strSLEEP_VCHR;
                    otmpRow["suckcapacity_vchr"] = p_objVO.m_strSUCKCAPACITY_VCHR;
                    // The *_name columns take the labels, not the codes.
                    otmpRow["complexion_name"] = p_objVO.m_strCOMPLEXION_INT;
                    otmpRow["skin_name"] = p_objVO.m_strSKIN_INT;
                    otmpRow["umbilicalregion_name"] = p_objVO.m_strUMBILICALREGION_INT;
                    otmpRow["bowelsnumb_int"] = p_objVO.m_intBOWELSNUMB_INT;
                    otmpRow["bowelsquale_name"] = p_objVO.m_strBOWELSQUALE_INT;
                    otmpRow["urine_name"] = p_objVO.m_strURINE_INT;
                    otmpRow["feedingpatterns_chr"] = p_objVO.m_strFEEDINGPATTERNS_CHR;
                    otmpRow["feedingsituation_name"] = p_objVO.m_strFEEDINGSITUATION_INT;
                    otmpRow["guidancetreatment_vchr"] = p_objVO.m_strGUIDANCETREATMENT_VCHR;
                    otmpRow["lastname_vchr"] = p_objVO.m_strINTERVIEWER;
                    otmpRow.EndEdit();
                    dtb.Rows.Add(otmpRow);
                    dtb.AcceptChanges();
                }
                m_mthShowMessageDialog("保存成功！", "新生儿访视");
                blnRes = true;
            }
            else
            {
                m_mthShowMessageDialog("保存失败！", "新生儿访视");
            }
            return blnRes;
        }
        /// <summary>
        /// Updates the newborn visit keyed by m_intInitView and patches the selected grid row to
        /// match.
        /// </summary>
        internal bool m_blnUpdateBabyView(clsBabyViewVo p_objVO)
        {
            bool blnRes = false;
            // With no selection it returns false, with no message and no database call.
            if (m_objView.m_dgvPBVRecord.Rows.Count > 0 && m_objView.m_dgvPBVRecord.SelectedRows.Count > 0)
            {
                DataRow dtbRow = ((DataRowView)m_objView.m_dgvPBVRecord.SelectedRows[0].DataBoundItem).Row;

                // The key is m_intInitView, not the selected row's key. The row patched below is
                // taken to be that record.
                p_objVO.m_intSEQID_INT = m_objView.m_intInitView;
                // On failure it returns before touching the row.
                if (m_objDomain.m_lngUpdateBabyView(p_objVO) <= 0)
                {
                    m_mthShowMessageDialog("保存失败！", "新生儿访视");
                    return blnRes;
                }
                dtbRow["interviewdate_dat"] = p_objVO.m_datINTERVIEWDATE_DAT;
                dtbRow["birthdays_int"] = p_objVO.m_intBIRTHDAYS_INT;
                dtbRow["temperature_int"] = p_objVO.m_fltTEMPERATURE_INT;
                dtbRow["bodyweight_int"] = p_objVO.m_fltBODYWEIGHT_INT;
                dtbRow["generalsituation_vchr"] = p_objVO.m_strGENERALSITUATION_VCHR;
                dtbRow["cry_vchr"] = p_objVO.m_strCRY_VCHR;
                dtbRow["sleep_vchr"] = p_objVO.m_strSLEEP_VCHR;
                dtbRow["suckcapacity_vchr"] = p_objVO.m_strSUCKCAPACITY_VCHR;
                dtbRow["complexion_name"] = p_objVO.m_strCOMPLEXION_INT;
                dtbRow["skin_name"] = p_objVO.m_strSKIN_INT;
                dtbRow["umbilicalregion_name"] = p_objVO.m_strUMBILICALREGION_INT;
                dtbRow["bowelsnumb_int"] = p_objVO.m_intBOWELSNUMB_INT;
                dtbRow["bowelsquale_name"] = p_objVO.m_strBOWELSQUALE_INT;
                dtbRow["urine_name"] = p_objVO.m_strURINE_INT;
                dtbRow["feedingpatterns_chr"] = p_objVO.m_strFEEDINGPATTERNS_CHR;
                dtbRow["feedingsituation_name"] = p_objVO.m_strFEEDINGSITUATION_INT;
                dtbRow["guidancetreatment_vchr"] = p_objVO.m_strGUIDANCETREATMENT_VCHR;
                dtbRow["lastname_vchr"] = p_objVO.m_strINTERVIEWER;
                dtbRow.EndEdit();

                m_mthShowMessageDialog("保存成功！", "新生儿访视");
                blnRes = true;
            }
            return blnRes;
        }
        /// <summary>
        /// 保存新生儿访视
        /// </summary>
        /// <returns></returns>
        internal bool m_blnSaveBabyView()
        {
            bool blnRes = false;
            if (!m_blnValidateBabyView())
            {
                return blnRes;
            }
            // A zero first-visit key blocks the save with a message.
            if (m_objView.m_intFirstID != 0)
            {
                clsBabyViewVo objVO;
                m_mthGetBabyVOFromView(out objVO);

                if (!m_objView.m_blnIsNew)
                {
                    // As in the other sections, an empty grid turns an update into an insert.
                    if (m_objView.m_dgvPBVRecord.Rows.Count < 1)
                    {
                        m_objView.m_blnIsNew = true;
                    }
                }
                if (m_objView.m_blnIsNew)
                {
                    blnRes = m_blnInsertBabyView(objVO);
                    // The flag is cleared after the insert attempt whatever its result.
                    m_objView.m_blnIsNew = false;
                }
                else
                {
                    blnRes = m_blnUpdateBabyView(objVO);
                }
            }
            else
            {
                m_mthShowMessageDialog("孕次不能为空，请先填写初诊记录！", "产后42天访视");
            }
            return blnRes;
        }
        /// <summary>
        /// 新生儿访视验证
        /// </summary>
        /// <returns></returns>
        internal bool m_blnValidateBabyView()
        {
            // Only the visit date is checked.
            if (m_objView.m_dtpPBVDate.Text == "    年  月  日")
            {
                m_objView.m_dtpPBVDate.Focus();                
                m_mthShowMessageDialog("访视日期不能为空！", "新生儿访视");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 取产后42天访视产妇参数
        /// </summary>
        /// <param name="p_objVO"></param>
        internal void m_mthGetPostPart42VOFromView(out cls42WomenView p_objVO)
        {
            p_objVO = new cls42WomenView();
            // Linked to the first-visit key.
            p_objVO.m_intPREGNANCYNO_INT = m_objView.m_intFirstID;
            p_objVO.m_strINHABITANTCODE_CHR = m_objView.m_txtInhabitantID.Text.Trim();
            DateTime temDate;
            // A failed parse gives DateTime.MinValue.
            DateTime.TryParse(m_objView.m_dtpPPCDate.Text, out temDate);
            p_objVO.m_datINTERVIEWDATE_DAT = temDate;
            int tempInt = 0;
            int.TryParse(m_objView.m_txtPPVBP42.Text.Trim(), out tempInt);
            p_objVO.m_intMSYSTOLICPR_INT = tempInt;
            float tempFloat = 0;
            float.TryParse(m_objView.m_txtPPVHematin42.Text.Trim(), out tempFloat);
            p_objVO.m_fltHAEMOGLOBIN_INT = tempFloat;
            p_objVO.m_strMILKSECRETION_VCHR = m_objView.m_cboPPCWhey.Text.Trim();
            p_objVO.m_strPERINEUM_VCHR = m_objView.m_cboPPCPerineum.Text.Trim();
            p_objVO.m_strUTERINE_VCHR = m_objView.m_cboPPCMatrix.Text.Trim();
            // For the birth-control list, Value gives the code and Text the label.
            int.TryParse(m_objView.m_cboPPCBirthControl.Value, out tempInt);
            p_objVO.m_intbirthcontrolmeasure_int = tempInt;
            p_objVO.m_strbirthcontrolmeasure = m_objView.m_cboPPCBirthControl.Text.Trim();
            // The checker's ID is preferred, with the typed text as fallback. The label is kept on
            // the next line.
            p_objVO.m_strCHECKDOC_CHR = string.IsNullOrEmpty(m_objView.m_txtListPPCChkDoc.Value) ? m_objView.m_txtListPPCChkDoc.Text.Trim() : m_objView.m_txtListPPCChkDoc.Value;
            p_objVO.m_strCHECKDOC = m_objView.m_txtListPPCChkDoc.Text.Trim();
            float.TryParse(m_objView.m_txtPPVWeight42.Text.Trim(), out tempFloat);
            p_objVO.m_fltBODYWEIGHT_INT = tempFloat;
            int.TryParse(m_objView.m_txtPPCPostDays.Text.Trim(), out tempInt);
            p_objVO.m_intPOSTPARTUNODAY_INT = tempInt;

            // Two separate checks. With neither ticked the incision field is left unassigned, and
            // if both were checked the second would win.
            if (m_objView.m_rdbPPCCicatrize.Checked)
            {
                p_objVO.m_intAbdominalincision_int = 1;
            }
            if (m_objView.m_rdbPPCAgnail.Checked)
            {
                p_objVO.m_intAbdominalincision_int = 2;
            }

            p_objVO.m_strVAGINA_VCHR = m_objView.m_cboPPCCunt.Text.Trim();
            p_objVO.m_strAPPENDAGE_VCHR = m_objView.m_cboPPCAdjunct.Text.Trim();
            // Feeding flags come from the 42-day panel, with the same encoding as the newborn
            // visit.
            p_objVO.m_strFEEDINGPATTERNS_CHR = m_strGetStringFromCheckBox(m_objView.m_pnlFeedPatt42);
            p_objVO.m_strUTERINERETRACTION_VCHR = m_objView.m_cboPPVUterine42.Text.Trim();
            p_objVO.m_strBREAST_VCHR = m_objView.m_cboPPCBreast.Text.Trim();
            p_objVO.m_strUTERINENECK_VCHR = m_objView.m_cboPPCCervices.Text.Trim();
            p_objVO.m_strUTERINA_VCHR = m_objView.m_cboPPCReveal.Text.Trim();
            int.TryParse(m_objView.m_txtLvBlood.Text.Trim(), out tempInt);
            // m_txtLvBlood fills the diastolic field, with 0 on a failed parse.
            p_objVO.m_intMDIASTOLICPR_INT = tempInt;

            p_objVO.m_strOPERATORID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
        }
        /// <summary>
        /// 保存产后42天访视产妇
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        internal bool m_blnInsertPostPart42(cls42WomenView p_objVO)
        {
            // Inserts the mother's 42-day visit and records its key on the view, so later saves
            // update it.
            bool blnRes = false;
            long lngSeqId = 0;
            m_objDomain.m_lngGetSequence(out lngSeqId);
            p_objVO.m_intSEQID_INT = int.Parse(lngSeqId.ToString());
            int intSeqId = 0;
            if (m_objDomain.m_lngInsert42WomenView(out intSeqId, p_objVO) > 0)
            {
                // The returned key marks the 42-day record as saved, and m_blnSavePostPart42
                // updates from now on.
                m_objView.m_intInit42WomenView = intSeqId;
                // The date picker's Tag holds the saved object. The 42-day delete clears it.
                m_objView.m_dtpPPCDate.Tag = p_objVO;
                m_mthShowMessageDialog("保存成功！", "提示");
                blnRes = true;
            }
            else
            {
                m_mthShowMessageDialog("保存失败！", "提示");
            }
            return blnRes;
        }
        /// <summary>
        /// 保存产后42天访视产妇
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        internal bool m_blnUpdatePostPart42(cls42WomenView p_objVO)
        {
            // Updates the 42-day visit keyed by m_intInit42WomenView and refreshes the Tag.
            bool blnRes = false;
            // The key comes from m_intInit42WomenView, set by the insert or by loading a record.
            p_objVO.m_intSEQID_INT = m_objView.m_intInit42WomenView;
            if (m_objDomain.m_lngUpdate42WomenView(p_objVO) > 0)
            {
                m_objView.m_dtpPPCDate.Tag = p_objVO;
                m_mthShowMessageDialog("保存成功！", "提示");
                blnRes = true;
            }
            else
            {
                m_mthShowMessageDialog("保存失败！", "提示");
            }
            return blnRes;
        }
        /// <summary>
        /// 保存产后42天访视
        /// </summary>
        /// <returns></returns>
        internal bool m_blnSavePostPart42()
        {
            bool blnRes = false;
            if (!m_blnValidatePostPart42())
            {
                return blnRes;
            }
            if (m_objView.m_intFirstID != 0)
            {
                // This object is replaced through the out argument.
                cls42WomenView p_objVO = new cls42WomenView();
                m_mthGetPostPart42VOFromView(out p_objVO);
                // This section chooses by its saved key, not by m_blnIsNew: zero means insert.
                // Example: after the first successful insert the key is set, so a second save
                // updates the same record.
                if (m_objView.m_intInit42WomenView ==0)
                {
                    blnRes = m_blnInsertPostPart42(p_objVO);
                }
                else
                {
                    blnRes = m_blnUpdatePostPart42(p_objVO);
                }
            }
            else
            {
                m_mthShowMessageDialog("孕次不能为空，请先填写初诊记录！", "提示");
            }
            return blnRes;
        }
        /// <summary>
        /// 验证产后42天访视产妇管理
        /// </summary>
        /// <returns></returns>
        internal bool m_blnValidatePostPart42()
        {
            // Only the visit date is required.
            if (m_objView.m_dtpPPCDate.Text == "    年  月  日")
            {
                m_objView.m_dtpPPCDate.Focus();                
                m_mthShowMessageDialog("请选择随访日期！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 从界面获取产后42天访视婴儿参数
        /// </summary>
        /// <param name="p_objVO"></param>
        internal void m_mthGetBaby42VOFromView(out cls42BabyView p_objVO)
        {
            p_objVO = new cls42BabyView();
            p_objVO.m_intPREGNANCYNO_INT = m_objView.m_intFirstID;
            // Carries the current key, so m_blnSaveBaby42 can tell whether a record exists
            // (positive) or not.
            p_objVO.m_intseqid_int = m_objView.m_intInit42BabyView;
            p_objVO.m_strNewBabyName = m_objView.m_txtBaby42Name.Text.Trim();
            p_objVO.m_strINHABITANTCODE_CHR = m_objView.m_txtInhabitantID.Text.Trim();
            // Suck and spirit use the combo text untrimmed.
            p_objVO.m_strSUCKCAPACITY_VCHR = m_objView.m_cboBaby42Suck.Text;
            int tempInt = 0;
            int.TryParse(m_objView.m_txtBaby42Height.Text.Trim(), out tempInt);
            p_objVO.m_intINFANTOMETER_INT = tempInt;
            int.TryParse(m_objView.m_txtListBaby42FaceColor.Value, out tempInt);
            p_objVO.m_intCOMPLEXION_INT = tempInt;
            p_objVO.m_strCOMPLEXION = m_objView.m_txtListBaby42FaceColor.Text.Trim();

            float tempfLoat = 0;
            float.TryParse(m_objView.m_txtBaby42Weight.Text.Trim(), out tempfLoat);
            p_objVO.m_fltBODYWEIGHT_INT = tempfLoat;
            p_objVO.m_strSPIRIT_VCHR = m_objView.m_cboBaby42Spilit.Text;
            // The chosen newborn number. A blank pick would give 0, but the save refuses a blank
            // selection.
            int.TryParse(m_objView.m_cboBaby42SeqID.Text.Trim(), out tempInt);
            p_objVO.m_intNEONATALNUMB_INT = tempInt;
            p_objVO.m_strOPERATORID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
        }
        /// <summary>
        /// 保存婴儿产后42天访视
        /// </summary>
        /// <returns></returns>
        internal bool m_blnSaveBaby42()
        {
            bool blnRes = false;
            // Three checks run in order: a resident ID, a newborn number and a baby name. Each
            // focuses its control on failure.
            if (m_objView.m_txtInhabitantID.Text == "")
            {
                m_mthShowMessageDialog("请选择产妇！", "产后42天访视");
                m_objView.m_txtInhabitantID.Focus();
                return blnRes;
            }
            if (string.IsNullOrEmpty(m_objView.m_cboBaby42SeqID.Text))
            {
                m_mthShowMessageDialog("请选择新生儿序号！", "产妇产后42天访视");
                m_objView.m_cboBaby42SeqID.Focus();
                return blnRes;
            }
            if (string.IsNullOrEmpty(m_objView.m_txtBaby42Name.Text))
            {
                m_mthShowMessageDialog("请输入新生儿姓名！", "产妇产后42天访视");
                m_objView.m_txtBaby42Name.Focus();
                return blnRes;
            }

            // A zero first-visit key blocks the save with a message.
            if (m_objView.m_intFirstID != 0)
            {
                cls42BabyView p_objVO = new cls42BabyView();
                m_mthGetBaby42VOFromView(out p_objVO);

                // Inserts when the add button's caption differs from this literal or when no key
                // is held. Only the literal caption together with a positive key leads to the
                // update branch.
                if (m_objView.m_btn42Add.Text != "新增记录" || p_objVO.m_intseqid_int <= 0)
                {
                    int intSeqId = 0;
                    if (m_objDomain.m_lngInsertcls42BabyView(out intSeqId, p_objVO) > 0)
                    {
                        // The new key is kept on the view and in the object, so the added row and
                        // the next save use it.
                        m_objView.m_intInit42BabyView = intSeqId;
                        p_objVO.m_intseqid_int = intSeqId;
                        m_mthShowMessageDialog("保存成功！", "婴儿42天访视");

                        // The grid is patched only when a table is bound. The column names must
                        // match the query that built it.
                        if (m_objView.m_dgvBaby42.DataSource != null)
                        {
                            DataTable dtb = (DataTable)m_objView.m_dgvBaby42.DataSource;//显示列表
                            DataRow otmpRow = dtb.NewRow();
                            otmpRow["suckcapacity_vchr"] = p_objVO.m_strSUCKCAPACITY_VCHR;
                            otmpRow["infantometer_int"] = p_objVO.m_intINFANTOMETER_INT;
                            otmpRow["bodyweight_int"] = p_objVO.m_fltBODYWEIGHT_INT;
                            otmpRow["spirit_vchr"] = p_objVO.m_strSPIRIT_VCHR;
                            otmpRow["complexion_name"] = p_objVO.m_strCOMPLEXION;
                            otmpRow["neonatalnumb_int"] = p_objVO.m_intNEONATALNUMB_INT;
                            otmpRow["seqid_int"] = p_objVO.m_intseqid_int;
                            otmpRow["childname_vchr"] = p_objVO.m_strNewBabyName;
                            otmpRow.EndEdit();
                            dtb.Rows.Add(otmpRow);
                            dtb.AcceptChanges();
                        }
                        m_mthSetBaby42EditAble(true);
                        blnRes = true;
                    }
                    else
                    {
                        m_mthShowMessageDialog("保存失败！", "婴儿42天访视");
                    }
                }
                else
                {
                    if (m_objDomain.m_lngUpdate42BabyView(p_objVO) > 0)
                    {
                        // The row is patched only when a table is bound and a row is selected. The
                        // selected row is taken to be the updated record.
                        if (m_objView.m_dgvBaby42.DataSource != null && m_objView.m_dgvBaby42.Rows.Count > 0 && m_objView.m_dgvBaby42.SelectedRows.Count > 0)
                        {
                            DataRow dtbRow = ((DataRowView)m_objView.m_dgvBaby42.SelectedRows[0].DataBoundItem).Row;

                            dtbRow["suckcapacity_vchr"] = p_objVO.m_strSUCKCAPACITY_VCHR;
                            dtbRow["infantometer_int"] = p_objVO.m_intINFANTOMETER_INT;
                            dtbRow["bodyweight_int"] = p_objVO.m_fltBODYWEIGHT_INT;
                            dtbRow["spirit_vchr"] = p_objVO.m_strSPIRIT_VCHR;
                            dtbRow["complexion_name"] = p_objVO.m_strCOMPLEXION;
                            dtbRow["neonatalnumb_int"] = p_objVO.m_intNEONATALNUMB_INT;
                            dtbRow["seqid_int"] = p_objVO.m_intseqid_int;
                            dtbRow["childname_vchr"] = p_objVO.m_strNewBabyName;
                            dtbRow.EndEdit();
                        }
                        m_mthShowMessageDialog("保存成功！", "婴儿42天访视");
                        blnRes = true;
                    }
                    else
                    {
                        m_mthShowMessageDialog("保存失败！", "婴儿42天访视");
                    }
                }
            }
            else
            {
                m_mthShowMessageDialog("孕次不能为空，请先填写初诊记录！", "产后42天访视");
            }
            return blnRes;
        }

        /// <summary>
        /// 从界面获取高危专案复诊贮列
        /// </summary>
        /// <param name="p_objVO"></param>
        internal void m_mthGetFhdVOFromView(out clsHighDangerVo p_objVO)
        {
            p_objVO = new clsHighDangerVo();
            p_objVO.m_intPREGNANCYNO_INT = m_objView.m_intFirstID;
            // Carries the current revisit key, which the update branch sets again.
            p_objVO.m_intseqid_int = m_objView.m_intInitFutherHighDanger;
            p_objVO.m_strINHABITANTCODE_CHR = m_objView.m_txtInhabitantID.Text.Trim();
            p_objVO.m_strEXAMINATIONDISPOSAL_VCHR = m_objView.m_txtFutherAdvice.Text;
            p_objVO.m_strHIGHRISKFACTOR_INT = m_objView.m_txtLvFutherHignDenger.Text;
            float fltTemp = 0;
            // A failed parse already sets fltTemp to 0. The branch keeps the assignment explicit.
            bool blnOut = float.TryParse(m_objView.m_txtFutherHDCGraded.Text, out fltTemp);
            if (blnOut) p_objVO.m_fltMARK_INT = fltTemp; else p_objVO.m_fltMARK_INT = 0;
            p_objVO.m_strIDIOGRAPH = m_objView.m_txtLvFutherDocSign.Text;
            // A null Value falls back to the trimmed text. An empty but non-null Value is stored
            // as it is.
            p_objVO.m_strIDIOGRAPH_CHR = m_objView.m_txtLvFutherDocSign.Value == null ? m_objView.m_txtLvFutherDocSign.Text.Trim() : m_objView.m_txtLvFutherDocSign.Value;
            DateTime datTemp;
            // A failed parse gives MinValue for both dates. datTemp is reused for the second date.
            DateTime.TryParse(m_objView.m_dtpFutherCheckDate.Text, out datTemp);
            p_objVO.m_datEXAMINATIONDATE_DAT = datTemp;
            DateTime.TryParse(m_objView.m_dtpFutherPreDate.Text, out datTemp);
            p_objVO.m_datRESERVATIONDATE_DAT = datTemp;
            p_objVO.m_strOPERATORID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
        }
        /// <summary>
        /// Saves a high-risk revisit. It needs a resident, a saved first high-risk record and a
        /// first-visit key, and uses its own new-record flag.
        /// </summary>
        internal bool m_blnSaveFhd()
        {
            bool blnRes = false;
            if (m_objView.m_txtInhabitantID.Text == "")
            {
                m_mthShowMessageDialog("请选择产妇！");
                m_objView.m_txtInhabitantID.Focus();
                return blnRes;
            }
            // A revisit needs a saved first high-risk record, so m_intInitHighDanger at zero
            // refuses the save.
            if (m_objView.m_intInitHighDanger == 0)
            {
                m_mthShowMessageDialog("请先保存高危专案初诊记录！", "高危专案");
                return blnRes;
            }

            if (m_objView.m_intFirstID != 0)
            {
                clsHighDangerVo p_objVO = new clsHighDangerVo();
                m_mthGetFhdVOFromView(out p_objVO);

                // An empty grid forces an insert through this section's own flag,
                // m_blnIsNewHDCRec, which is separate from m_blnIsNew.
                if (m_objView.m_dgvHDCRecord.Rows.Count < 1)
                {
                    m_objView.m_blnIsNewHDCRec = true;
                }

                if (m_objView.m_blnIsNewHDCRec)
                {
                    int intSeqId = 0;
                    if (m_objDomain.m_lngInsertFutherHighDanger(out intSeqId, p_objVO) > 0)
                    {
                        // The returned key becomes the current revisit key for later updates.
                        m_objView.m_intInitFutherHighDanger = intSeqId;
                        p_objVO.m_intseqid_int = intSeqId;

                        if (m_objView.m_dgvHDCRecord.DataSource != null)
                        {
                            DataTable dtb = (DataTable)m_objView.m_dgvHDCRecord.DataSource;//显示列表
                            DataRow otmpRow = dtb.NewRow();
                            otmpRow["seqid_int"] = p_objVO.m_intseqid_int;
                            otmpRow["examinationdisposal_vchr"] = p_objVO.m_strEXAMINATIONDISPOSAL_VCHR;
                            otmpRow["highriskfactor_int"] = p_objVO.m_strHIGHRISKFACTOR_INT;
                            otmpRow["mark_int"] = p_objVO.m_fltMARK_INT;
                            otmpRow["lastname_vchr"] = p_objVO.m_strIDIOGRAPH;
                            otmpRow["examinationdate_dat"] = p_objVO.m_datEXAMINATIONDATE_DAT;
                            otmpRow["reservationdate_dat"] = p_objVO.m_datRESERVATIONDATE_DAT;
                            otmpRow.EndEdit();
                            dtb.Rows.Add(otmpRow);
                            dtb.AcceptChanges();
                        }
                        m_mthShowMessageDialog("保存成功！", "高危专案");
                        // The flag is cleared only after success, so a failed insert is tried
                        // again as an insert.
                        m_objView.m_blnIsNewHDCRec = false;
                        blnRes = true;
                    }
                    else
                    {
                        m_mthShowMessageDialog("保存失败！", "高危专案");
                    }
                }
                else
                {
                    // The update key is m_intInitFutherHighDanger, the last inserted or selected
                    // revisit.
                    p_objVO.m_intseqid_int = m_objView.m_intInitFutherHighDanger;
                    if (m_objDomain.m_lngUpdateFutherHighDanger(p_objVO) > 0)
                    {
                        // The row is patched only with a bound table and a selected row, which is
                        // taken to be the updated record.
                        if (m_objView.m_dgvHDCRecord.DataSource != null && m_objView.m_dgvHDCRecord.Rows.Count > 0 && m_objView.m_dgvHDCRecord.SelectedRows.Count > 0)
                        {
                            DataRow dtbRow = ((DataRowView)m_objView.m_dgvHDCRecord.SelectedRows[0].DataBoundItem).Row;

                            dtbRow["seqid_int"] = p_objVO.m_intseqid_int;
                            dtbRow["examinationdisposal_vchr"] = p_objVO.m_strEXAMINATIONDISPOSAL_VCHR;
                            dtbRow["highriskfactor_int"] = p_objVO.m_strHIGHRISKFACTOR_INT;
                            dtbRow["mark_int"] = p_objVO.m_fltMARK_INT;
                            dtbRow["lastname_vchr"] = p_objVO.m_strIDIOGRAPH;
                            dtbRow["examinationdate_dat"] = p_objVO.m_datEXAMINATIONDATE_DAT;
                            dtbRow["reservationdate_dat"] = p_objVO.m_datRESERVATIONDATE_DAT;
                            dtbRow.EndEdit();
                        }
                        m_mthShowMessageDialog("保存成功！", "高危专案");
                        blnRes = true;
                    }
                    else
                    {
                        m_mthShowMessageDialog("保存失败！", "高危专案");
                    }
                }
            }
            else
            {
                m_mthShowMessageDialog("孕次不能为空，请先填写初诊记录！", "产后42天访视");
            }
            return blnRes;
        }

        /// <summary>
        /// 显示消息对话框
        /// </summary>
        /// <param name="p_strMessage">消息内容</param>
        internal void m_mthShowMessageDialog(string p_strMessage)
        {
            // Uses a fixed caption with an OK button and an information icon.
            MessageBox.Show(p_strMessage, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// 显示消息对话框
        /// </summary>
        /// <param name="p_strMessage">消息内容</param>
        /// <param name="p_strTitle">标题</param>
        internal void m_mthShowMessageDialog(string p_strMessage, string p_strTitle)
        {
            // Same dialog as above, but with a caller-chosen caption.
            MessageBox.Show(p_strMessage, p_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// 取得选择的内容
        /// </summary>
        /// <param name="p_objPanel"></param>
        /// <returns></returns>
        internal string m_strGetStringFromCheckBox(Panel p_objPanel)
        {
            // Walks the panel's Controls in collection order, appending '1' for each ticked
            // CheckBox and '0' for each unticked one, and skips other controls. Example: three
            // boxes with only the middle one ticked give "010". A null or empty panel gives "".
            string strRetValue = "";
            if (p_objPanel == null || p_objPanel.Controls.Count <= 0)
            {
                return strRetValue;
            }
            // m_mthSetCheckBoxByString reads boxes in the same order, so a saved string restores
            // correctly only while the panel keeps its control order.
            foreach (Control ctl in p_objPanel.Controls)
            {
                if (ctl is System.Windows.Forms.CheckBox)
                {
                    System.Windows.Forms.CheckBox chkbox = ctl as System.Windows.Forms.CheckBox;
                    if (chkbox.Checked)
                    {
                        strRetValue += "1";
                    }
                    else
                    {
                        strRetValue += "0";
                    }
                }
            }
            return strRetValue;
        }

        /// <summary>
        /// 设置高处专案 访视内容的编辑状态
        /// </summary>
        /// <param name="p_blnEditState">true可以编辑false不能编辑</param>
        internal void m_mthSetFutherEditaAble(bool p_blnEditState)
        {
            // Turns the revisit inputs and the add, save and delete buttons on or off together.
            m_objView.m_txtFutherAdvice.Enabled = p_blnEditState;            
            m_objView.m_txtLvFutherHignDenger.Enabled = p_blnEditState;
            m_objView.m_txtLvFutherDocSign.Enabled = p_blnEditState;
            m_objView.m_dtpFutherCheckDate.Enabled = p_blnEditState;
            m_objView.m_dtpFutherPreDate.Enabled = p_blnEditState;

            m_objView.m_btnAdd.Enabled = p_blnEditState;
            m_objView.m_btnSave.Enabled = p_blnEditState;
            m_objView.m_btnDel.Enabled = p_blnEditState;
        }
        /// <summary>
        /// 设置42天访视婴儿 访视内容的编辑状态
        /// </summary>
        /// <param name="p_blnEditState">true可以编辑false不能编辑</param>
        internal void m_mthSetBaby42EditAble(bool p_blnEditState)
        {
        }
        /// <summary>
        /// 设置一个Panel里面的所有复选框
        /// </summary>
        /// <param name="p_objPanel">控件</param>
        /// <param name="p_strValue">复选框可能的相应值</param>
        public void m_mthSetCheckBoxByString(Control p_objPanel, string p_strValue)
        {
            // A null panel, a panel without controls or a null string leaves every box as it is.
            if (p_objPanel == null || p_objPanel.Controls == null || p_objPanel.Controls.Count <= 0 || p_strValue == null)
            {
                return;
            }
            // intTemp counts checkboxes only, so position i of the string maps to the i-th
            // CheckBox and other controls are skipped.
            int intTemp = 0;
            foreach (Control ctrl in p_objPanel.Controls)
            {
                if (ctrl is System.Windows.Forms.CheckBox)
                {
                    System.Windows.Forms.CheckBox cBox = ctrl as System.Windows.Forms.CheckBox;
                    // Positions past the string's end, and any character other than '1', untick
                    // the box. Example: "10" on three boxes gives ticked, unticked, unticked.
                    if (intTemp < p_strValue.Length && p_strValue[intTemp] == '1')
                    {
                        cBox.Checked = true;
                    }
                    else
                    {
                        cBox.Checked = false;
                    }
                    intTemp++;
                }
            }
        }
        /// <summary>
        /// 输入限制
        /// </summary>
        internal void m_mthInputLimite()
        {
            // Passes to clsCtl_Public.m_mthSetSignlessFloat the text boxes whose values the save
            // paths later parse as floats.
            clsCtl_Public ctlPublic = new clsCtl_Public();
            ctlPublic.m_mthSetSignlessFloat(m_objView.m_txtSG, m_objView.m_txtTZ,
                m_objView.m_txtBacIlium, m_objView.m_txtBacRaphe,
                m_objView.m_txtBacRumpbone, m_objView.m_txtBacHucklebone, m_objView.m_txtConWeight, m_objView.m_txtPPVAnimalHeat,
                m_objView.m_txtPBVAnimalHeat, m_objView.m_txtPBVWeight, m_objView.m_txtHDCGraded);
        }


        /// <summary>
        /// Looks up residents by check number. It returns 1 after setting the view's resident, or 0
        /// after showing a "not found" message.
        /// </summary>
        internal long m_lngGetInhabitantByCheckedNum(string p_strCheckedNum)
        {
            clsInhabitantBaseInfo_VO[] p_objInhabitantBVO = null;

            // A return of zero or below, no rows, or a cancelled pick all end at the "not found"
            // message with 0.
            if (m_objDomain.m_lngGetInhabitantByCheckNum(p_strCheckedNum, out p_objInhabitantBVO) > 0)
            {
                // Exactly one match is taken directly.
                if (p_objInhabitantBVO != null && p_objInhabitantBVO.Length == 1)
                {
                    m_objView.M_objInhabitantBase = p_objInhabitantBVO[0];
                    return 1;
                }
                else if (p_objInhabitantBVO != null && p_objInhabitantBVO.Length > 1)
                {
                    // Several matches open frmLookUp, which receives objRecord by ref and fills it
                    // with the chosen resident.
                    clsInhabitantBaseInfo_VO objRecord = new clsInhabitantBaseInfo_VO();
                    frmLookUp objfLookUp = new frmLookUp(ref objRecord, p_objInhabitantBVO);
                    objfLookUp.M_intInhabitantType = 2;
                    // The dialog is owned by the hosting form, so it stays on top of it.
                    if (objfLookUp.ShowDialog(m_objView.FindForm()) == DialogResult.OK)
                    {
                        if (objRecord != null)
                        {
                            m_objView.M_objInhabitantBase = objRecord;
                            return 1;
                        }
                    }
                }
            }
            MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return 0;
        }

        /// <summary>
        /// 通过检查号(和居民编号)获取该条检查号的孕次
        /// </summary>
        /// <param name="p_strCheckedNum"></param>
        internal void m_mthGetFirstCheckedRecordByCheckedNum(string p_strCheckedNum, string p_strInhabitantId, 
            out clsFstvitdoccheck_VO p_objRecord)
        {
            // The out value starts null, so callers see null when either argument is empty.
            p_objRecord = null;
            if (string.IsNullOrEmpty(p_strCheckedNum) ||
                string.IsNullOrEmpty(p_strInhabitantId))
            {
                return;
            }
        }

        internal void m_mthPregnancyNo(string p_strCheckedNum, string p_strInhabitantId,out int p_intPregnancyNo)
        {
            // Starts at 0, which the caller gets when either argument is empty.
            p_intPregnancyNo = 0;
            if (string.IsNullOrEmpty(p_strCheckedNum) ||
                string.IsNullOrEmpty(p_strInhabitantId))
            {
                return;
            }
            // The domain's return code is not checked, so the out value is whatever the domain
            // set.
            m_objDomain.m_lngGetPregnancyNo(p_strInhabitantId, p_strCheckedNum,out p_intPregnancyNo);
        }

        /// <summary>
        /// Pass-through that loads the examination record for a first-visit key.
        /// </summary>
        internal long m_lngGetExmanition(int p_intFSTSeqId, out clsMedicalExaminationVO p_objExaminationVO)
        {
            return m_objDomain.m_lngGetExmanition(p_intFSTSeqId, out p_objExaminationVO);
        }



        /// <summary>
        /// [2012-10-31]
        /// </summary>
        /// <param name="p_dwView"></param>
        internal void m_mthReportInitExamintion(Sybase.DataWindow.DataWindowControl p_dwView)
        {

            // Needs the view's examination object, its resident and the DataWindow. If any is null
            // it returns without drawing.
            clsMedicalExaminationVO objExaminationVO = m_objView.m_objExaminationVO;
            clsInhabitantBaseInfo_VO objInhabitant = m_objView.m_objInhabitantBase;
            if (objInhabitant == null || objExaminationVO == null || p_dwView == null)
                return;

            // Two bitmaps from the startup folder. Report checkboxes are picture objects whose
            // filename switches between the first image (ticked) and the second (unticked).
            string p_strFileName1 = Application.StartupPath + "\\Picture\\SelectedBox.BMP";
            string p_strFileName2 = Application.StartupPath + "\\Picture\\NotSelectedBox.BMP";

            //获取有效的工程路径
            if (Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == Base.
                Global.Data.enmHjalriria.XIANDAI)
            {
                // The library file location depends on the global setting tested above. The
                // DataWindow object set below must exist in that library.
                p_dwView.LibraryList = Application.StartupPath + @"\Print_Docs\Common\pb_cs.pbl";
            }
            else
            {
                p_dwView.LibraryList = Application.StartupPath + @"\pb_cs.pbl";
            }

            // Choosing the object, resetting it and inserting one row gives a fresh one-row report
            // on each call.
            p_dwView.DataWindowObject = "p_cs_gestationalperiod";
            p_dwView.Reset();
            p_dwView.InsertRow();

            //代码下面这两句的顺序不能互换;
            p_dwView.PrintProperties.Orientation = Sybase.DataWindow.PrintProperties.PrintOrientation.LANDSCAPE;
            //此页面打印需要计算；
            p_dwView.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            // Preview shows the report on screen rather than printing it at once.
            p_dwView.PrintProperties.Preview = true;

            #region 图片复位
            // Every checkbox picture is first set to the unticked image, so ticks from a previous
            // call do not remain. The switches below then tick only the matching pictures.
            m_mthResetReportCheckBox(p_dwView, new string[]{
                "t_skinsituation1","t_skinsituation2","t_skinsituation3"//[3];
                ,"t_skinsituation4","t_skinsituation5","t_lymphaden1","t_lymphaden2"//[7];
                ,"t_head1","t_head2","t_facialfeatures1","t_facialfeatures1","t_facialfeatures2"//[12];
                ,"t_resistance1","t_resistance2","t_resistance3","t_windpipe1"//[16];
                ,"t_windpipe2","t_windpipe3","t_pypothyroid1","t_pypothyroid2"//[20];
                ,"t_chest1","t_chest2","t_nipple1","t_nipple2","t_breathsound1"//[25];
                ,"t_breathsound2","t_heartrhythm1","t_heartrhythm2","t_heartrhythm3"//[29];
                ,"t_souffle1","t_souffle2","t_tenderness1","t_tenderness2","t_liver1"//[34];
                ,"t_liver2","t_liver3","t_spleen1","t_spleen2","t_spleen3","t_edema1","t_edema"//[41];
                ,"t_edema2","t_edema3","t_edema4","t_camber1","t_camber2","t_fourlimbs1"//[47];
                ,"t_fourlimbs2"//[48];
            }, p_strFileName2);
            #endregion

            string strTemp = "";

            // The resident's name and the birth number typed on the form head the report.
            strTemp = objInhabitant.m_strInhabitantName;
            p_dwView.Modify("t_pregnantwoman.text = '" + strTemp + "'");
            strTemp = this.m_objView.m_txtBirthNum.Text;
            p_dwView.Modify("t_birthcheckednum.text = '" + strTemp + "'");
            #region 孕妇基本情况
            #region 右上角
            //检查日期
            strTemp = objExaminationVO.m_dtmCHECKDATE_DAT.ToString("yyyy年MM月dd日");
            p_dwView.Modify("t_checkdate.text = '" + strTemp + "'");

            //血压
            strTemp = objExaminationVO.m_intCONTRACTIONBARO_INT.ToString() + @" / " + objExaminationVO.m_intDIASTOLEBARO_INT.ToString();
            // The two readings are joined with " / ". Example: 120 and 80 give "120 / 80".
            p_dwView.Modify("t_contractionbaro.text = '" + strTemp + "'");

            //身高
            strTemp = objExaminationVO.m_fltBODYHEIGHT_INT.ToString("0.00");
            // Two decimals. Example: 160.5 becomes "160.50".
            p_dwView.Modify("t_bodyheight.text = '" + strTemp + "'");

            //体重
            strTemp = objExaminationVO.m_fltBODYWEIGHT_INT.ToString("0.00");
            p_dwView.Modify("t_bodyweight.text = '" + strTemp + "'");
            #endregion

            #region 左侧 三大项
            //发育情况
            strTemp = objExaminationVO.m_strGROWTHSITUATION_CHR;
            p_dwView.Modify("t_growthsituation.text = '" + strTemp + "'");

            //营养情况
            strTemp = objExaminationVO.m_strNUTRITIONSITUATION_CHR;
            p_dwView.Modify("t_nutritionsituation.text = '" + strTemp + "'");

            //意识情况
            strTemp = objExaminationVO.m_strCONSCIOUSNESSSITUATION_CHR;
            p_dwView.Modify("t_consciousnesssituation.text = '" + strTemp + "'");
            #endregion

            //皮肤
            strTemp = objExaminationVO.m_strSKINSITUATION_CHR;
            // Skin code "1" ticks only the first box, and "2" to "4" tick box 2 plus one of boxes
            // 3 to 5. Example: "3" ticks boxes 2 and 4. Any other value leaves all of them
            // unticked.
            switch (strTemp)
            {
                case "1":
                    p_dwView.Modify("t_skinsituation1.filename = '" + p_strFileName1 + "'");

                    break;
                case "2":
                    p_dwView.Modify("t_skinsituation2.filename = '" + p_strFileName1 + "'");
                    p_dwView.Modify("t_skinsituation3.filename = '" + p_strFileName1 + "'");
                    break;
                case "3":
                    p_dwView.Modify("t_skinsituation2.filename = '" + p_strFileName1 + "'");
                    p_dwView.Modify("t_skinsituation4.filename = '" + p_strFileName1 + "'");
                    break;
                case "4":
                    p_dwView.Modify("t_skinsituation2.filename = '" + p_strFileName1 + "'");
                    p_dwView.Modify("t_skinsituation5.filename = '" + p_strFileName1 + "'");

                    break;
            }
            strTemp = objExaminationVO.m_strSKINOTHER_CHR;
            p_dwView.Modify("t_skinother.text = '" + strTemp + "'");

            //表浅淋巴结
            strTemp = objExaminationVO.m_strLYMPHADEN_CHR;
            // Two-option fields: "1" ticks the first picture, "2" the second, and anything else
            // neither.
            switch (strTemp)
            {
                case "1":
                    p_dwView.Modify("t_lymphaden1.filename = '" + p_strFileName1 + "'");

                    break;
                case "2":
                    p_dwView.Modify("t_lymphaden2.filename = '" + p_strFileName1 + "'");

                    break;
            }
            strTemp = objExaminationVO.m_strLYMPHADENDES_CHR;
            p_dwView.Modify("t_lymphadendes.text = '" + strTemp + "'");

            #region 头部
            strTemp = objExaminationVO.m_strHEAD_CHR;
            switch (strTemp)
            {
                case "1":
                    p_dwView.Modify("t_head1.filename = '" + p_strFileName1 + "'");
                    break;
                case "2":
                    p_dwView.Modify("t_head2.filename = '" + p_strFileName1 + "'");
                    break;
            }
            strTemp = objExaminationVO.m_strHEADDES_CHR;
            p_dwView.Modify("t_headdes.text = '" + strTemp + "'");
            #endregion
            #region 面部
            strTemp = objExaminationVO.m_strFACIALFEATURES_CHR;
            switch (strTemp)
            {
                case "1":
                    p_dwView.Modify("t_facialfeatures1.filename = '" + p_strFileName1 + "'");

                    break;
                case "2":
                    p_dwView.Modify("t_facialfeatures2.filename = '" + p_strFileName1 + "'");
                    break;
            }
            strTemp = objExaminationVO.m_strFACIALFEATURESDES_CHR;
            p_dwView.Modify("t_facialfeaturesdes.text = '" + strTemp + "'");
            #endregion
            #region 颈部
            // Three-option fields tick one of three pictures in the same way.
            strTemp = objExaminationVO.m_strRESISTANCE_CHR;
            switch (strTemp)
            {
                case "1":
                    p_dwView.Modify("t_resistance1.filename = '" + p_strFileName1 + "'");
                    break;
                case "2":
                    p_dwView.Modify("t_resistance2.filename = '" + p_strFileName1 + "'");
                    break;
                case "3":
                    p_dwView.Modify("t_resistance3.filename = '" + p_strFileName1 + "'");
                    break;
            }
            strTemp = objExaminationVO.m_strWINDPIPE_CHR;
            switch (strTemp)
            {
                case "1":
                    p_dwView.Modify("t_windpipe1.filename = '" + p_strFileName1 + "'");
                    break;
                case "2":
                    p_dwView.Modify("t_windpipe2.filename = '" + p_strFileName1 + "'");
                    break;
                case "3":
                    p_dwView.Modify("t_windpipe3.filename = '" + p_strFileName1 + "'");
                    break;
            }
            strTemp = objExaminationVO.m_strPYPOTHYROID_CHR;
            switch (strTemp)
            {
                case "1":
                    p_dwView.Modify("t_pypothyroid1.filename = '" + p_strFileName1 + "'");
                    break;
                case "2":
                    p_dwView.Modify("t_pypothyroid2.filename = '" + p_strFileName1 + "'");
                    break;
            }
            strTemp = objExaminationVO.m_strPYPOTHYROIDDES_CHR;
            p_dwView.Modify("t_pypothyroiddes.text = '" + strTemp + "'");
            strTemp = objExaminationVO.m_strNECKOTHER_CHR;
            p_dwView.Modify("t_neckother.text = '" + strTemp + "'");
            #endregion

            #region 胸部
            strTemp = objExaminationVO.m_strCHEST_CHR;
            switch (strTemp)
            {
                case "1":
                    p_dwView.Modify("t_chest1.filename = '" + p_strFileName1 + "'");
                    break;
                case "2":
                    p_dwView.Modify("t_chest2.filename = '" + p_strFileName1 + "'");
                    break;
            }
            strTemp = objExaminationVO.m_strCHESTDES_CHR;
            p_dwView.Modify("t_chestdes.text = '" + strTemp + "'");
            #endregion
            #region 乳腺
            strTemp = objExaminationVO.m_strNIPPLE_CHR;
            switch (strTemp)
            {
                case "1":
                    p_dwView.Modify("t_nipple1.filename = '" + p_strFileName1 + "'");
                    break;
                case "2":
                    p_dwView.Modify("t_nipple2.filename = '" + p_strFileName1 + "'");
                    break;
            }
            #endregion
            #region 肺
            strTemp = objExaminationVO.m_strBREATHSOUND_CHR;
            switch (strTemp)
            {
                case "1":
                    p_dwView.Modify("t_breathsound1.filename = '" + p_strFileName1 + "'");
                    break;
                case "2":
                    p_dwView.Modify("t_breathsound2.filename = '" + p_strFileName1 + "'");
                    break;
            }
            strTemp = objExaminationVO.m_strBREATHSOUNDDES_CHR;
            p_dwView.Modify("t_breathsounddes.text = '" + strTemp + "'");
            strTemp = objExaminationVO.m_strLUNGOTHER_CHR;
            p_dwView.Modify("t_lungother.text = '" + strTemp + "'");
            #endregion

            #region 心脏
            // Heart rate is written as plain integer text.
            strTemp = objExaminationVO.m_intHEARTRATE_INT.ToString();
            p_dwView.Modify("t_heartrate.text = '" + strTemp + "'");
            strTemp = objExaminationVO.m_strHEARTRHYTHM_CHR;
            switch (strTemp)
            {
                case "1":
                    p_dwView.Modify("t_heartrhythm1.filename = '" + p_strFileName1 + "'");
                    break;
                case "2":
                    p_dwView.Modify("t_heartrhythm2.filename = '" + p_strFileName1 + "'");
                    break;
                case "3":
                    p_dwView.Modify("t_heartrhythm3.filename = '" + p_strFileName1 + "'");
                    break;
            }
            strTemp = objExaminationVO.m_strSOUFFLE_CHR;
            switch (strTemp)
            {
                case "1":
                    p_dwView.Modify("t_souffle1.filename = '" + p_strFileName1 + "'");
                    break;
                case "2":
                    p_dwView.Modify("t_souffle2.filename = '" + p_strFileName1 + "'");
                    break;
            }
            strTemp = objExaminationVO.m_strSOUFFLEDES_CHR;
            // Descriptions longer than five characters are split: the first five go to
            // t_souffledes1 and the rest to t_souffledes. Example: eight characters give five and
            // three. Shorter text goes to t_souffledes1 only.
            if (strTemp.Length > 5)
            {
                p_dwView.Modify("t_souffledes1.text = '" + strTemp.Substring(0, 5) + @"'");
                p_dwView.Modify("t_souffledes.text = '" + strTemp.Substring(5, strTemp.Length - 5) + @"'");
            }
            else
            {
                p_dwView.Modify("t_souffledes1.text = '" + strTemp + @"'");
            }

            strTemp = objExaminationVO.m_strHEARTOTHER_CHR;
            p_dwView.Modify("t_heartother.text = '" + strTemp + "'");
            #endregion
            #region 腹部

            strTemp = objExaminationVO.m_strTENDERNESS_CHR;
            switch (strTemp)
            {
                case "1":
                    p_dwView.Modify("t_tenderness1.filename = '" + p_strFileName1 + "'");
                    break;
                case "2":
                    p_dwView.Modify("t_tenderness2.filename = '" + p_strFileName1 + "'");
                    break;
            }
            strTemp = objExaminationVO.m_strSCAR_CHR;
            p_dwView.Modify("t_scar.text = '" + strTemp + "'");
            strTemp = objExaminationVO.m_strLIVER_CHR;
            switch (strTemp)
            {
                case "1":
                    p_dwView.Modify("t_liver1.filename = '" + p_strFileName1 + "'");
                    break;
                case "2":
                    p_dwView.Modify("t_liver2.filename = '" + p_strFileName1 + "'");
                    break;
                case "3":
                    p_dwView.Modify("t_liver3.filename = '" + p_strFileName1 + "'");
                    break;
            }
            strTemp = objExaminationVO.m_strLIVERDES_CHR;
            p_dwView.Modify("t_liverdes.text = '" + strTemp + "'");
            strTemp = objExaminationVO.m_strSPLEEN_CHR;
            switch (strTemp)
            {
                case "1":
                    p_dwView.Modify("t_spleen1.filename = '" + p_strFileName1 + "'");
                    break;
                case "2":
                    p_dwView.Modify("t_spleen2.filename = '" + p_strFileName1 + "'");
                    break;
                case "3":
                    p_dwView.Modify("t_spleen3.filename = '" + p_strFileName1 + "'");
                    break;
            }
            strTemp = objExaminationVO.m_strSPLEENDES_CHR;
            p_dwView.Modify("t_spleendes.text = '" + strTemp + "'");
            #endregion
            #region 脊柱四肢
            // Edema code "1" ticks t_edema1. Codes "2" to "4" tick the shared t_edema picture plus
            // t_edema2 to t_edema4.
            strTemp = objExaminationVO.m_strEDEMA_CHR;
            switch (strTemp)
            {
                case "1":
                    p_dwView.Modify("t_edema1.filename = '" + p_strFileName1 + "'");
                    break;
                case "2":
                    p_dwView.Modify("t_edema.filename = '" + p_strFileName1 + "'");
                    p_dwView.Modify("t_edema2.filename = '" + p_strFileName1 + "'");
                    break;
                case "3":
                    p_dwView.Modify("t_edema.filename = '" + p_strFileName1 + "'");
                    p_dwView.Modify("t_edema3.filename = '" + p_strFileName1 + "'");
                    break;
                case "4":
                    p_dwView.Modify("t_edema.filename = '" + p_strFileName1 + "'");
                    p_dwView.Modify("t_edema4.filename = '" + p_strFileName1 + "'");
                    break;
            }
            strTemp = objExaminationVO.m_strCAMBER_CHR;
            switch (strTemp)
            {
                case "1":
                    p_dwView.Modify("t_camber1.filename = '" + p_strFileName1 + "'");
                    break;
                case "2":
                    p_dwView.Modify("t_camber2.filename = '" + p_strFileName1 + "'");
                    break;
            }
            strTemp = objExaminationVO.m_strCAMBERDES_CHR;
            p_dwView.Modify("t_camberdes.text = '" + strTemp + "'");
            strTemp = objExaminationVO.m_strSPINEOTHER_CHR;
            p_dwView.Modify("t_spineother.text = '" + strTemp + "'");
            strTemp = objExaminationVO.m_strFOURLIMBS_CHR;
            switch (strTemp)
            {
                case "1":
                    p_dwView.Modify("t_fourlimbs1.filename = '" + p_strFileName1 + "'");
                    break;
                case "2":
                    p_dwView.Modify("t_fourlimbs2.filename = '" + p_strFileName1 + "'");
                    break;
            }
            strTemp = objExaminationVO.m_strFOURLIMBSDES_CHR;
            p_dwView.Modify("t_fourlimbsdes.text = '" + strTemp + "'");
            #endregion


            #region 分科检查
            // This section comes from the form's text boxes, not from the examination object, so
            // it shows what is currently on screen.
            p_dwView.Modify("t_vulva.text = '" + m_objView.m_txtFKJC_WY.Text.Trim() + "'");
            p_dwView.Modify("t_vagina.text = '" + m_objView.m_txtFKJC_YD.Text.Trim() + "'");
            p_dwView.Modify("t_cervix.text = '" + m_objView.m_txtFKJC_GJ.Text.Trim() + "'");
            p_dwView.Modify("t_uterus.text = '" + m_objView.m_txtFKJC_GT.Text.Trim() + "'");
            p_dwView.Modify("t_uterusadjunct.text = '" + m_objView.m_txtFKJC_FJ.Text.Trim() + "'");

            p_dwView.Modify("t_interspinousdiameter.text = '" + m_objView.m_txtBacIlium.Text.Trim() + "'");
            p_dwView.Modify("t_intercristaldiameter.text = '" + m_objView.m_txtBacRaphe.Text.Trim() + "'");
            p_dwView.Modify("t_externalconjugate.text = '" + m_objView.m_txtBacRumpbone.Text.Trim() + "'");
            p_dwView.Modify("t_biischialdiameter.text = '" + m_objView.m_txtBacHucklebone.Text.Trim() + "'");
            #endregion
            #endregion

            // The checker's name comes from the examination object.
            strTemp = objExaminationVO.m_strSCRUTATOR;
            p_dwView.Modify("t_checkdoctor.text = '" + strTemp + "'");

            #region 刷新数据
            // Redraw is toggled and the control refreshed, so all the Modify changes appear
            // together.
            p_dwView.SetRedrawOff();
            p_dwView.SetRedrawOn();
            p_dwView.Refresh();
            #endregion
        }
        /// <summary>
        /// Sets the filename of each named picture object to the given image.
        /// </summary>
        private void m_mthResetReportCheckBox(Sybase.DataWindow.DataWindowControl p_dwView, string[] p_strDwoNameArr, string strFileName)
        {
            foreach (string strTmpDwoName in p_strDwoNameArr)
            {
                p_dwView.Modify(strTmpDwoName + ".filename = '" + strFileName + "'");
            }
        }

        /// <summary>
        /// 删除所有之前选择的Tab下的记录
        /// </summary>
        /// <returns>0 操作失败/未执行； 1 操作成功</returns>
        internal long m_lngDelRecords(string p_strTabSelectText, long p_lngSeqId)
        {
            long lngExecState = 0;
            // A key of zero or below returns 0 without asking.
            if (p_lngSeqId <= 0)
                return lngExecState;
            // No is the default button, and choosing it returns 0.
            if (MessageBox.Show("确实要删除【" + p_strTabSelectText + "】？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information
                    , MessageBoxDefaultButton.Button2) == DialogResult.No)
                return lngExecState;
            // The login user is sent only with the first-check and history deletes.
            string strLoginEmp = ((jalmeDor.Base.Gui.frmMDI_Child_Base)m_objView.FindForm()).LoginInfo.m_strEmpID;

            // The case labels must match the caller's tab caption exactly. Any other text deletes
            // nothing and returns 0.
            switch (p_strTabSelectText)
            {
                case "初诊检查记录":
                    // Deleting the first-visit record resets every section key on the view, so no
                    // dependent section can save against the removed record.
                    if (m_objDomain.m_lngDelFstVitDocRecord(p_lngSeqId, strLoginEmp) > 0)
                    {
                        m_objView.m_intFirstID = 0;
                        m_objView.m_intThirdID = 0;
                        m_objView.m_intFourthID = 0;
                        m_objView.m_intFiveID = 0;
                        m_objView.m_intInitHighDanger = 0;
                        m_objView.m_intInitFutherHighDanger = 0;
                        m_objView.m_intInitAnomaly = 0;
                        m_objView.m_intInitView = 0;
                        m_objView.m_intInit42BabyView = 0;
                        m_objView.m_intInit42WomenView = 0;
                        // All tabs are cleared. The history grid's table is held across the grid
                        // cleanup and bound again afterwards.
                        m_objView.m_mthCreanAll(m_objView.m_tabCtlOutter);//清空整个
                        DataTable dtbTmp = m_objView.m_dgvBearingHistory.DataSource as DataTable;//保存历次后面会删除
                        m_objView.m_mthCleanDataGridView(m_objView.m_tabCtlOutter);
                        m_objView.m_dgvBearingHistory.DataSource = dtbTmp;
                    
                        // The removed pregnancy leaves the combo. The first remaining one is
                        // selected, and when none remain the saved object in the Tag is dropped.
                        m_objView.m_cmbPregCount.Items.RemoveAt(m_objView.m_cmbPregCount.SelectedIndex);
                        if (m_objView.m_cmbPregCount.Items.Count > 0) m_objView.m_cmbPregCount.SelectedIndex = 0;
                        else m_objView.m_txtPregCount.Tag = null;
                        lngExecState = 1;
                        MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    else
                    {
                        MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case "生育史记录":
                    if (m_objDomain.m_lngDelPregnancyHistory(p_lngSeqId, strLoginEmp) > 0)
                    {
                        // Clears only the history tab.
                        m_objView.m_mthCreanAll(m_objView.tabPage10);
                        lngExecState = 1;
                        MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case "产前检查记录":
                    if (m_objDomain.m_lngDelAntepartumCheck(p_lngSeqId) > 0)
                    {
                        m_objView.m_mthCreanAll(m_objView.tabPage2);
                        MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        lngExecState = 1;
                    }
                    else
                    {
                        MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case "分娩情况":
                    if (m_objDomain.m_lngDelParturitionCaseById(p_lngSeqId) > 0)
                    {
                        m_objView.m_mthCreanAll(m_objView.tabPage3);
                        lngExecState = 1;
                        // The Tag is cleared so the section no longer holds the deleted object.
                        m_objView.m_dtpFMQK_InHosDat.Tag = null;
                        MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case "产妇产后访视记录":
                    if (m_objDomain.m_lngDelPostpartumInterview(p_lngSeqId) > 0)
                    {
                        m_objView.m_mthCreanAll(m_objView.tabPage4);
                        lngExecState = 1;
                        MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case "新生儿访视记录":
                    if (m_objDomain.m_lngDelNeonatalInterview(p_lngSeqId) > 0)
                    {
                        m_objView.m_mthCreanAll(m_objView.tabPage5);
                        lngExecState = 1;
                        MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case "产妇42天访视记录":
                    if (m_objDomain.m_lngDelPostpartum42day_lywm(p_lngSeqId) > 0)
                    {
                        m_objView.m_mthCreanAll(m_objView.groupBox26);
                        lngExecState = 1;
                        // The Tag is cleared, so no deleted 42-day object is held on the date
                        // picker.
                        m_objView.m_dtpPPCDate.Tag = null;
                        MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case "高危专案记录":
                    if (m_objDomain.m_lngDelHighriskcase(p_lngSeqId) > 0)
                    {
                        m_objView.m_mthCreanAll(m_objView.tabPage7);
                        m_objView.m_dtpHDCDate.Tag = null;
                        // The high-risk grid is unbound as well as cleared.
                        m_objView.m_dgvHDCRecord.DataSource = null;
                        lngExecState = 1;
                        MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case "异常情况记录":
                    if (m_objDomain.m_lngDelAnomalysituation(p_lngSeqId) > 0)
                    {
                        m_objView.m_mthCreanAll(m_objView.tabPage8);
                        lngExecState = 1;
                        MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case "新生儿42天访视记录":
                    // This case clears no controls.
                    if (m_objDomain.m_lngDelPostpartum42day_neonatal(p_lngSeqId) > 0)
                    {
                        lngExecState = 1;
                        MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case "高危专案复诊记录":
                    if (m_objDomain.m_lngDelHighrisk_revisit(p_lngSeqId) > 0)
                    {
                        m_objView.m_mthCreanAll(m_objView.groupBox2);
                        MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case "保健记录":
                    if (m_objDomain.m_lngDelPregManageMain(p_lngSeqId) > 0)
                    {
                        // Clears whichever outer tab is currently selected.
                        m_objView.m_mthCreanAll(m_objView.m_tabCtlOutter.SelectedTab);
                        MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;

            }
            return lngExecState;
        }

        /// <summary>
        /// Deletes one care-check row after a confirmation, then removes it from the bound table at
        /// p_intIndex.
        /// </summary>
        internal long m_lngDelBJJL(long p_lngSeqId, int p_intIndex)
        {
            long lngExecState = 0;
            // A key of zero or below returns 0 without asking.
            if (p_lngSeqId <= 0)
                return lngExecState;
            if (MessageBox.Show("确实要删除该记录么？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information
                    , MessageBoxDefaultButton.Button2) == DialogResult.No)
                return lngExecState;

            lngExecState = m_objDomain.m_lngDelPregMainCheckRecord(p_lngSeqId);
            // On success the row at p_intIndex is removed from the bound table, so the index must
            // be the table's row index.
            if (lngExecState > 0)
            {
                ((DataTable)m_objView.m_dgvBJJL.DataSource).Rows.RemoveAt(p_intIndex);
                MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return lngExecState;
        }

        /// <summary>
        /// Saves the care header. It inserts when the count box's Tag holds no earlier header, and
        /// otherwise updates only if something changed.
        /// </summary>
        internal long m_lngSaveXTBJ()
        {
            long lngExecState = 1;//保存系统保健成功后顶端内容依然存在，存在返回值为1，否则最终返回0；
            clsPregnantMain_VO objPM_VONew = new clsPregnantMain_VO();
            clsPregnantMain_VO objPM_VOOld = null;
            // The header is read from the view by ref.
            m_objView.m_mthGetXTBJView(ref objPM_VONew);
            objPM_VONew.m_intSTATUS = 1;
            // The Tag holds the header saved or loaded earlier. Null means none exists yet.
            if (null != m_objView.m_txtBJJL_PregCount.Tag) objPM_VOOld = m_objView.m_txtBJJL_PregCount.Tag as clsPregnantMain_VO;

            //若目前没有保健记录则直接添加；若存在则更改
            if (objPM_VOOld == null)
            {
                // A new header gets the login user as recorder and receives its key through the
                // object's own field.
                objPM_VONew.m_strRECORDER_VCHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                lngExecState = m_objDomain.m_lngInsertPregManageMain(objPM_VONew, out objPM_VONew.m_lngSeqId_int);
            }
            else
            {
                // An existing header carries over its key and original recorder.
                objPM_VONew.m_lngSeqId_int = objPM_VOOld.m_lngSeqId_int;
                objPM_VONew.m_strRECORDER_VCHR = objPM_VOOld.m_strRECORDER_VCHR;
                // The update is sent only when m_mthEquals reports a change. Unchanged data skips
                // the database and keeps the initial 1.
                if (!objPM_VONew.m_mthEquals(objPM_VOOld))
                {
                    lngExecState = m_objDomain.m_lngUpdatePregManageMain(objPM_VONew);
                }
            }
            // The Tag takes the new object only when the save succeeded. The next call then treats
            // the record as existing.
            if (lngExecState > 0) m_objView.m_txtBJJL_PregCount.Tag = objPM_VONew;

            return lngExecState;
        }

        /// <summary>
        /// Saves one care-check entry, then reloads the check list for its header and clears the
        /// entry group.
        /// </summary>
        internal void m_lngSaveXTBJJL()
        {
            long lngExecState = 0;
            // m_blnJudgePMCheckVO returns true when a required field is missing.
            if (m_blnJudgePMCheckVO())
                return;

            clsPregMainCheck_VO objPMCheckVO = new clsPregMainCheck_VO();
            m_objView.m_mthGetXTBJCheckView(ref objPMCheckVO);
            objPMCheckVO.m_intSTATUS_INT = 1;
            long lngTemp = 0;
            // The date picker's Tag holds a boxed long key for an existing entry, so the cast
            // needs exactly a long. A null Tag or a non-positive key means insert.
            if (m_objView.m_dtpBJJL_Date.Tag != null) lngTemp = (long)m_objView.m_dtpBJJL_Date.Tag;
            if (lngTemp <= 0)
            {
                lngExecState = m_objDomain.m_lngInsertPregMainCheckRecord(objPMCheckVO, out objPMCheckVO.m_lngSeqId_int);
                if (lngExecState > 0)
                    MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                objPMCheckVO.m_lngSeqId_int = lngTemp;
                lngExecState = m_objDomain.m_lngUpdatePregMainCheckRecord(objPMCheckVO);
                if (lngExecState > 0)
                    MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // After either save the list is reloaded by the header key and the grid source
            // replaced. The reload's code overwrites lngExecState and is not checked.
            DataTable dtbResult = new DataTable();
            lngExecState = m_objDomain.m_lngGetPregMainCheckRecord(objPMCheckVO.m_lngMainSeqId_int, out dtbResult);
            m_objView.m_dgvBJJL.DataSource = dtbResult;
            // The entry group is cleared for the next entry.
            m_objView.m_mthCreanAll(m_objView.groupBox12);
        }

        internal bool m_blnJudgePMCheckVO()
        {
            // Returns true (invalid) for a blank date or an empty checker ID, with a message
            // naming the missing field.
            if (m_objView.m_dtpBJJL_Date.Text == "    年  月  日")
            {
                MessageBox.Show("请选择日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            if (string.IsNullOrEmpty(m_objView.m_lsvBJJL_JCZ.Value))
            {
                MessageBox.Show("请选择检查者！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            return false;
        }

        internal int m_intFindIDXInLst(List<clsPregnantMain_VO> p_lstPM_VO, long p_lngSeqId)
        {
            // Returns -1 for a null or empty list, a non-positive key or no match. Otherwise it
            // returns the index of the first item with that key. Example: keys 5, 9, 9 searched
            // for 9 give 1.
            int intExecState = -1;
            if (p_lstPM_VO == null || p_lstPM_VO.Count <= 0)
                return intExecState;
            if (p_lngSeqId <= 0)
                return intExecState;
            for (int i = 0; i < p_lstPM_VO.Count; i++)
            {
                if (p_lstPM_VO[i].m_lngSeqId_int == p_lngSeqId)
                {
                    intExecState = i;
                    break;
                }
            }
            return intExecState;
        }



    }
}
