/*
 * Runs the hypertension tab of a chronic-disease management control that handles six tab indices,
 * each built lazily the first time it is shown. Picking a resident loads their main hypertension
 * record, condition-flow rows, SOAP problem descriptions and yearly evaluations through
 * m_objController. The controller holds the loaded VOs and the DataTables that the grids bind to.
 * Change handlers set slots of m_blnIsChangeArr, and the save button writes the main record, then
 * the SOAP note, then the yearly evaluation, each only when its slot is set. Tag properties on the
 * date pickers hold the record being edited, and whether a Tag is present decides if a save
 * inserts with status 2 or updates with status 3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor.Ehr.Control;

namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicDiseasesManageMain :UserControl,IWorkItem
    {
        #region 变量和属性
        private IContainer components = null;

        /// <summary>
        /// Passes straight through to m_objGlobalPatient with no checks or side effects.
        /// </summary>
        public jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO m_ObjGlobalPatient
        {
            get { return m_objGlobalPatient;}
            set	{ m_objGlobalPatient = value;}
        }

        #endregion

        #region 构造函数
        /// <summary>
        /// InitializeComponent runs first so the designer controls exist before anything touches
        /// them. The six-slot init array matches the six tab indices handled in Activate. The
        /// controller is handed this control instance.
        /// </summary>
        public ctlChronicDiseasesManageMain()
        {
            InitializeComponent();
            m_blnIsInitArr = new bool[6];
            m_objController = new clsCtl_ChronicDiseaseManageMain(this);
        }
        #endregion

        #region IWorkItem 成员

        /// <summary>
        /// Builds the selected tab's page on first activation only. The matching m_blnIsInitArr
        /// slot is set after the init method returns, so a page whose init throws is attempted
        /// again next time. Indices outside 0–5 do nothing. For example, with tab 0 selected, the
        /// first Activate calls m_mthInitHighBloodPage; a second Activate finds slot 0 true and
        /// skips it.
        /// </summary>
        public void Activate()
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    if (!m_blnIsInitArr[0])
                    {
                        m_mthInitHighBloodPage();
                        m_blnIsInitArr[0] = true;
                    }
                    break;
                case 1:
                    if (!m_blnIsInitArr[1])
                    {
                        m_mthInitDiaPage();
                        m_blnIsInitArr[1] = true;
                    }
                    break;
                case 2:
                    if (!m_blnIsInitArr[2])
                    {
                        m_mthInitCerPate();
                        m_blnIsInitArr[2] = true;
                    }
                    break;
                case 3:
                    if (!m_blnIsInitArr[3])
                    {
                        m_mthInitChdPage();
                        m_blnIsInitArr[3] = true;
                    }
                    break;
                case 4:
                    if (!m_blnIsInitArr[4])
                    {
                        m_mthInitTumPage();
                        m_blnIsInitArr[4] = true;
                    }
                    break;
                case 5:
                    if (!m_blnIsInitArr[5])
                    {
                        m_mthInitCopdPage();
                        m_blnIsInitArr[5] = true;
                    }
                    break;
            }
        }

        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Removes this control from the form that hosts it and then disposes it, so the instance
        /// must not be used after Exit returns.
        /// </summary>
        public void Exit()
        {
            Form tmpForm = this.FindForm();
            tmpForm.Controls.Remove(this);
            this.Dispose();
        }


        public string ItemName
        {
            get { return "ctlChronicDiseasesManageMain"; }
        }

        public void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Save()
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// Unlike ItemName, which is a fixed string, Title is whatever the control's
        /// AccessibleDescription holds.
        /// </summary>
        public string Title
        {
            get { return this.AccessibleDescription; }
        }

        
        #endregion

        /// <summary>
        /// Uses the same once-per-page lazy init as Activate but runs when the user switches tabs,
        /// so a page is built by whichever path reaches it first and never twice.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    if (!m_blnIsInitArr[0])
                    {
                        m_mthInitHighBloodPage();
                        m_blnIsInitArr[0] = true;
                    }
                    break;
                case 1:
                    if (!m_blnIsInitArr[1])
                    {
                        m_mthInitDiaPage();
                        m_blnIsInitArr[1] = true;
                    }
                    break;
                case 2:
                    if (!m_blnIsInitArr[2])
                    {
                        m_mthInitCerPate();
                        m_blnIsInitArr[2] = true;
                    }
                    break;
                case 3:
                    if (!m_blnIsInitArr[3])
                    {
                        m_mthInitChdPage();
                        m_blnIsInitArr[3] = true;
                    }
                    break;
                case 4:
                    if (!m_blnIsInitArr[4])
                    {
                        m_mthInitTumPage();
                        m_blnIsInitArr[4] = true;
                    }
                    break;
                case 5:
                    if (!m_blnIsInitArr[5])
                    {
                        m_mthInitCopdPage();
                        m_blnIsInitArr[5] = true;
                    }
                    break;
            }
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            Exit();
        }

        /// <summary>
        /// Sets up the hypertension page. It resets the four change flags and turns off automatic
        /// column generation so the grids show only their defined columns. It then attaches context
        /// menus, loads the dictionary table through the controller and defines the dropdown
        /// columns of each dictionary text box.
        /// </summary>
        private void m_mthInitHighBloodPage()
        {
            m_blnIsChangeArr = new bool[4];
            m_dgvDesQuestion.AutoGenerateColumns = false;
            m_dgvHighBloodFlow.AutoGenerateColumns = false;
            //病情流程dgv
            ToolStripMenuItem tsmiAdd = new ToolStripMenuItem();
            tsmiAdd.Text = "添加记录";
            tsmiAdd.Click += new EventHandler(m_tsmiDgvHighBloodAdd_Click);
            ToolStripMenuItem tsmiModify = new ToolStripMenuItem();
            tsmiModify.Text = "修改记录";
            tsmiModify.Click += new EventHandler(m_tsmiDgvHighBloodModify_Click);
            ToolStripMenuItem tsmiDel = new ToolStripMenuItem();
            tsmiDel.Text = "删除记录";
            tsmiDel.Click += new EventHandler(m_tsmiDgvHighBloodDel_Click);
            // m_cmHighBlood is reused for three separate menus. Each grid or list keeps its own
            // menu through its ContextMenuStrip property, and in the end the field refers to the
            // graded-list menu.
            m_cmHighBlood = new ContextMenuStrip();
            m_cmHighBlood.Items.Add(tsmiAdd);
            m_cmHighBlood.Items.Add(tsmiModify);
            m_cmHighBlood.Items.Add(tsmiDel);
            m_dgvHighBloodFlow.ContextMenuStrip = m_cmHighBlood;
            //问题描述dgv
            ToolStripMenuItem tsmiSoapDel = new ToolStripMenuItem();
            tsmiSoapDel.Text = "删除记录";
            tsmiSoapDel.Click += new EventHandler(m_tsmiDgvHBSoapDel_Click);
            m_cmHighBlood = new ContextMenuStrip();
            m_cmHighBlood.Items.Add(tsmiSoapDel);
            m_dgvDesQuestion.ContextMenuStrip = m_cmHighBlood;
            //年度评价
            ToolStripMenuItem tsmiDelGraded = new ToolStripMenuItem();
            tsmiDelGraded.Text = "删除记录";
            tsmiDelGraded.Click += new EventHandler(m_tsmiLstHBDelGraded_Click);
            m_cmHighBlood = new ContextMenuStrip();
            m_cmHighBlood.Items.Add(tsmiDelGraded);
            m_lstHBGraded.ContextMenuStrip = m_cmHighBlood;

            //从库中读取字典控件信息
            m_objController.m_mthGetHBRecordDict();

            //初始化列表控件
            clsColumns_VO[] columns = new clsColumns_VO[2];
            // Each column is built from a header, the dictionary field it shows (dictid_chr code
            // or dictname_vchr name), an alignment and a width. Every box gets a code column of
            // width 40 and a name column of width 90, except m_txtEatDurg, whose name column is
            // 100.
            columns[0] = new clsColumns_VO("编码", "dictid_chr", HorizontalAlignment.Left, 40);
            columns[1] = new clsColumns_VO("合并症", "dictname_vchr", HorizontalAlignment.Left, 90);
            m_txtSyndrome.m_mthInitListView(columns);
            columns = new clsColumns_VO[] { new clsColumns_VO("编码", "dictid_chr", HorizontalAlignment.Left, 40), new clsColumns_VO("相关疾病", "dictname_vchr", HorizontalAlignment.Left, 90) };
            m_txtCorrelationIllness.m_mthInitListView(columns);
            columns = new clsColumns_VO[] { new clsColumns_VO("编码", "dictid_chr", HorizontalAlignment.Left, 40), new clsColumns_VO("常用药", "dictname_vchr", HorizontalAlignment.Left, 90) };
            m_txtMedication.m_mthInitListView(columns);
            columns = new clsColumns_VO[] { new clsColumns_VO("编码", "dictid_chr", HorizontalAlignment.Left, 40), new clsColumns_VO("类型", "dictname_vchr", HorizontalAlignment.Left, 90) };
            m_txtType.m_mthInitListView(columns);
            columns = new clsColumns_VO[] { new clsColumns_VO("编码", "dictid_chr", HorizontalAlignment.Left, 40), new clsColumns_VO("当前状况", "dictname_vchr", HorizontalAlignment.Left, 90) };
            m_txtCurrentStatus.m_mthInitListView(columns);
            columns = new clsColumns_VO[] { new clsColumns_VO("编码", "dictid_chr", HorizontalAlignment.Left, 40), new clsColumns_VO("并发症", "dictname_vchr", HorizontalAlignment.Left, 90) };
            m_txtGradeSyndrome.m_mthInitListView(columns);
            columns = new clsColumns_VO[] { new clsColumns_VO("编码", "dictid_chr", HorizontalAlignment.Left, 40), new clsColumns_VO("常服降压药", "dictname_vchr", HorizontalAlignment.Left, 100) };
            m_txtEatDurg.m_mthInitListView(columns);
            return;
 
        }

        /// <summary>
        /// Deletes the yearly evaluation behind the single selected list item, whose Tag holds a
        /// clsHBEffecteValuate_VO. The record is identified by resident id plus record date. If
        /// zero or several items are selected, an error is shown instead.
        /// </summary>
        private void m_tsmiLstHBDelGraded_Click(object sender, EventArgs e)
        {
            if (m_lstHBGraded.SelectedItems != null && m_lstHBGraded.SelectedItems.Count == 1)
            {
                CommunitySystemVO.clsHBEffecteValuate_VO objeffect = m_lstHBGraded.SelectedItems[0].Tag as CommunitySystemVO.clsHBEffecteValuate_VO;
                m_objController.m_mthHBDelGradedRecord(objeffect.m_strINHABITANTID_CHR, objeffect.m_strRECORDDATE_DAT);
            }
            else
            {
                MessageBox.Show("请选择要删除的记录", "高血压系统管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
        }

        /// <summary>
        /// Deletes the SOAP note under the grid's current row after a Yes/No confirmation. The key
        /// is the string form of the m_colInhabitantId and m_colHBQuesRecordDat cells.
        /// </summary>
        private void m_tsmiDgvHBSoapDel_Click(object sender, EventArgs e)
        {
            DataGridViewRow drSoap = null;
            if (m_dgvDesQuestion.CurrentRow != null)
            {
                drSoap = m_dgvDesQuestion.CurrentRow;
            }
            if (drSoap == null)
            {
                MessageBox.Show("请选择要删除的问题描述记录", "高血压系统管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("确定删除记录", "高血压系统管理", MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            String m_strId = drSoap.Cells["m_colInhabitantId"].Value.ToString();
            String m_strDate = drSoap.Cells["m_colHBQuesRecordDat"].Value.ToString();
            m_objController.m_mthHBDelSoapRecord(m_strId, m_strDate);
        }

        /// <summary>
        /// Follows the same pattern for the condition-flow grid, keyed by the m_colHBFlowInID and
        /// m_colHBFlowRecordDat cells.
        /// </summary>
        private void m_tsmiDgvHighBloodDel_Click(object sender, EventArgs e)
        {
            DataGridViewRow dr = null;
            if (m_dgvHighBloodFlow.CurrentRow != null)
            {
                dr = m_dgvHighBloodFlow.CurrentRow;
            }
            if (dr == null)
            {
                MessageBox.Show("请选择要删除的病情流程记录", "高血压系统管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("确定删除记录", "高血压系统管理", MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            String m_strId = dr.Cells["m_colHBFlowInID"].Value.ToString();
            String m_strDate = dr.Cells["m_colHBFlowRecordDat"].Value.ToString();
            m_objController.m_mthHBDelFlowRecord(m_strId, m_strDate);

        }

        /// <summary>
        /// Does nothing until a main record is loaded or saved. After confirmation it passes the
        /// main record's resident id and record date to the controller; the prompt describes this
        /// as removing all of the resident's hypertension records.
        /// </summary>
        private void m_cmdHighBloodDel_Click(object sender, EventArgs e)
        {
            if (m_objController.m_objHBMainRecord == null)
            {
                return;
            }
            if (MessageBox.Show("该操作会将该居民的所有高血病记录都删除，是否继续？", "高血压系统管理", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            m_objController.m_mthHBDelMainRecord(m_objController.m_objHBMainRecord.m_strINHABITANTID_CHR, m_objController.m_objHBMainRecord.m_strRECORDDATE_DAT);
        }

        /// <summary>
        /// Copies the current flow row into a fresh VO and lets frmHighBloodFlowRecord edit that
        /// VO. On OK the VO is written back into the same grid row; on cancel the row is untouched.
        /// The dialog is disposed either way.
        /// </summary>
        private void m_tsmiDgvHighBloodModify_Click(object sender, EventArgs e)
        {
            DataGridViewRow dr = null;
            if (m_dgvHighBloodFlow.CurrentRow != null)
            {
                dr = m_dgvHighBloodFlow.CurrentRow;
            }
            if (dr == null)
            {
                MessageBox.Show("请选择要修改的记录", "高血压系统管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            CommunitySystemVO.clsHBRecordFlow_VO objFlow = new jalmeDor.CommunitySystemVO.clsHBRecordFlow_VO();
            m_mthGetFlowVODr(dr, ref objFlow);
            frmHighBloodFlowRecord frmFlow = new frmHighBloodFlowRecord(this, objFlow);
            if (frmFlow.ShowDialog() == DialogResult.OK)
            {
                //调整表格数据
                m_mthSetDrFromVO(objFlow, ref dr);
            }
            frmFlow.Dispose();
        }

        /// <summary>
        /// Requires a loaded main record. After OK, the new entry is read from m_gboHBFlow.Tag
        /// rather than from the dialog. The controller converts it to a DataRow of
        /// m_dtHBRecordFlow, and the row is appended. That table is the grid's DataSource once a
        /// resident is loaded, so the grid shows the new row.
        /// </summary>
        private void m_tsmiDgvHighBloodAdd_Click(object sender, EventArgs e)
        {
            if (m_objController.m_objHBMainRecord == null)
            {
                return;
            }
            frmHighBloodFlowRecord frmFlow = new frmHighBloodFlowRecord(this,null);
            if (frmFlow.ShowDialog() == DialogResult.OK)
            {
                //调整表格数据
                CommunitySystemVO.clsHBRecordFlow_VO objFlow = m_gboHBFlow.Tag as CommunitySystemVO.clsHBRecordFlow_VO;
                DataRow dr = m_objController.m_dtHBRecordFlow.NewRow();
                m_objController.m_mthSetFlowToDr(objFlow,ref dr);
                m_objController.m_dtHBRecordFlow.Rows.Add(dr);
            }
            frmFlow.Dispose();
        }

        /// <summary>
        /// Slot 0 marks the main record as edited; the save button checks and clears it.
        /// </summary>
        private void m_mthHBRecord_Changed(object sender, EventArgs e)
        {
            m_blnIsChangeArr[0] = true;
        }

        /// <summary>
        /// Slot 1 marks the SOAP note as edited.
        /// </summary>
        private void m_mthHBRecordSOAP_Changed(object sender, EventArgs e)
        {
            m_blnIsChangeArr[1] = true;
        }

        /// <summary>
        /// Slot 3 marks the yearly evaluation as edited; m_cmdGradeResult_Click checks and clears
        /// it.
        /// </summary>
        private void m_mthHBGrade_Changed(object sender, EventArgs e)
        {
            m_blnIsChangeArr[3] = true;
        }

        /// <summary>
        /// Entering a row loads it into the SOAP editor, which also resets slot 1, so showing an
        /// existing note is not counted as an edit.
        /// </summary>
        private void m_dgvDesQuestion_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow dr = m_dgvDesQuestion.Rows[e.RowIndex];
            if (dr != null)
            {
                m_mthSetHBRecordSOAP(dr);
            }
        }

        /// <summary>
        /// Only a single selected item with a non-null Tag is shown in the evaluation editor; any
        /// other selection leaves the editor as it was.
        /// </summary>
        private void m_lstHBGraded_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection selectItem = m_lstHBGraded.SelectedItems;
            if (selectItem != null && selectItem.Count == 1 && selectItem[0].Tag != null)
            {
                CommunitySystemVO.clsHBEffecteValuate_VO objEffect = selectItem[0].Tag as CommunitySystemVO.clsHBEffecteValuate_VO;
                m_mthSetHBEffecteValuate(objEffect);
            }
        }

        /// <summary>
        /// Saves the yearly evaluation only when slot 3 is set. With no Tag on m_dtpGradeDate, a
        /// new VO is built for the main record's resident with status 2 and the current time as
        /// record date. With a Tag, the VO shown by m_mthSetHBEffecteValuate is refreshed in place
        /// with status 3. On success the list is redrawn and slot 3 cleared; on failure slot 3
        /// stays set.
        /// </summary>
        private void m_cmdGradeResult_Click(object sender, EventArgs e)
        {
            if (m_objController.m_objHBMainRecord == null)
            {
                MessageBox.Show("请先输入高血压病记录", "高血压病系统管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (m_blnIsChangeArr[3] == true)
            {
                // This exact text is treated as meaning no evaluation year has been chosen.
                if (m_dtpGradeDate.Text == "    年")
                {
                    MessageBox.Show("请选择评价年度", "高血压病系统管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                CommunitySystemVO.clsHBEffecteValuate_VO objEffect;
                if (m_dtpGradeDate.Tag == null)
                {
                    objEffect = new jalmeDor.CommunitySystemVO.clsHBEffecteValuate_VO();
                    m_mthGetHBEffect(ref objEffect);
                    objEffect.m_strINHABITANTID_CHR = m_objController.m_objHBMainRecord.m_strINHABITANTID_CHR;
                    objEffect.m_intSTATUS_INT = 2;
                    objEffect.m_strRECORDDATE_DAT = DateTime.Now.ToString();
                }
                else
                {
                    objEffect = m_dtpGradeDate.Tag as CommunitySystemVO.clsHBEffecteValuate_VO;
                    m_mthGetHBEffect(ref objEffect);
                    objEffect.m_intSTATUS_INT = 3;
                }
                long lngRes = m_objController.m_lngHBSaveGraded(objEffect);

                if (lngRes > 0)
                {
                    m_objController.m_mthShowEffecteToList(m_lstHBGraded);
                    m_blnIsChangeArr[3] = false;
                }
                else
                {
                    MessageBox.Show("保存高血压病年度效果评价失败", "高血压病系统管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Walks up from the active control through its parents. It stops at the top of the
            // chain, or at a parent named tabPage9, in which case isXt becomes true.
            bool isXt = false;
            Control ctl = this.ActiveControl;
            while (true)
            {
                if (ctl.Parent == null)
                {
                    break;
                }
                else if (ctl.Parent.Name == "tabPage9")
                {
                    isXt = true;
                    break;
                }
                else
                {
                    ctl = ctl.Parent;
                }
            }
        }

        /// <summary>
        /// 添加，根据焦点判断当前控件并作相应操作
        /// </summary>
        private void m_cmdHighBloodAdd_Click(object sender, EventArgs e)
        {
            // Dispatches on the Name of the focused control's parent group box. The base-info and
            // record boxes open resident selection. The SOAP box and the three evaluation boxes
            // clear their editors, so the next save inserts. The flow box adds a flow entry, and
            // any other parent does nothing.
            Control ctl = this.ActiveControl;          
            switch (ctl.Parent.Name)
            {
                case "m_gboBaseInfo":
                    m_txtInhabitantID_DoubleClick(null, null);
                    break;
                case "m_gboHBRecord":
                    m_txtInhabitantID_DoubleClick(null,null);
                    break;
                case "m_gboHBRecordSoap":
                    m_mthClearHBRecordSOAP();
                    break;
                case "m_gboHBFlow":
                    m_tsmiDgvHighBloodAdd_Click(null, null);
                    break;
                case "m_gboHBGradedPic":
                    m_mthClearHBEffecteValuate();
                    break;
                case "m_gboHBGraded":
                    m_mthClearHBEffecteValuate();
                    break;
                case "m_gboHBGradedYear":
                    m_mthClearHBEffecteValuate();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The main record is saved first because the SOAP note and the evaluation both take their
        /// resident id from m_objController.m_objHBMainRecord. A new main record gets status 2, the
        /// id in m_txtInhabitantID and the current time; an existing one gets status 3. A failed
        /// step shows an error and stops, leaving its flag set.
        /// </summary>
        private void m_cmdHighBloodSave_Click(object sender, EventArgs e)
        {
            long lngRes = 0;
            if (m_blnIsChangeArr[0] == true)
            {
                if (String.IsNullOrEmpty(m_dtpStartTime.Text))
                {
                    MessageBox.Show("高血压病起始时间不能为空", "高血压病系统管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (m_objController.m_objHBMainRecord == null)
                {
                    m_objController.m_objHBMainRecord = new CommunitySystemVO.clsHBMainRecord_VO();
                    m_objController.m_objHBMainRecord.m_strINHABITANTID_CHR = m_txtInhabitantID.Text;
                    m_objController.m_objHBMainRecord.m_intSTATUS_INT = 2;
                    m_objController.m_objHBMainRecord.m_strRECORDDATE_DAT = DateTime.Now.ToString();
                    m_mthGetHBMainRecordVO(ref m_objController.m_objHBMainRecord);
                }
                else
                {
                    m_objController.m_objHBMainRecord.m_intSTATUS_INT = 3;
                    m_mthGetHBMainRecordVO(ref m_objController.m_objHBMainRecord);
                }
                lngRes = m_objController.m_lngHBSaveRecord();
                if (lngRes <= 0)
                {
                    MessageBox.Show("保存高血压病记录失败", "高血压病系统管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                m_blnIsChangeArr[0] = false;
            }
            // This check only fails when no main record is loaded and slot 0 was clear, because
            // otherwise the block above created one or returned early.
            if (m_objController.m_objHBMainRecord == null)
            {
                MessageBox.Show("请先输入高血压病记录", "高血压病系统管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (m_blnIsChangeArr[1] == true)
            {
                CommunitySystemVO.clsHBRecordSOAP_VO objSoap = null;
                objSoap = new CommunitySystemVO.clsHBRecordSOAP_VO();
                m_mthGetHBSoapVO(ref objSoap);
                // A Tag on m_dtpHypQuesDate means an existing grid row is being edited. The update
                // keeps that row's record date, parsed from m_colHBQuesRecordDat, while a new note
                // gets the current time.
                if (m_dtpHypQuesDate.Tag == null)
                {
                    objSoap.m_strINHABITANTID_CHR = m_objController.m_objHBMainRecord.m_strINHABITANTID_CHR;
                    objSoap.m_strRECORDDATE_DAT = DateTime.Now.ToString();
                    objSoap.m_intSTATUS_INT = 2;
                }
                else
                {
                    objSoap.m_strINHABITANTID_CHR = m_objController.m_objHBMainRecord.m_strINHABITANTID_CHR;
                    objSoap.m_intSTATUS_INT = 3;
                    objSoap.m_strRECORDDATE_DAT = Convert.ToDateTime(((m_dtpHypQuesDate.Tag as DataGridViewRow).Cells["m_colHBQuesRecordDat"].Value)).ToString();
                }
                lngRes = m_objController.m_lngHBSaveSoap(objSoap);
                if (lngRes <= 0)
                {
                    MessageBox.Show("保存高血压病问题描述记录失败", "高血压病系统管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                m_blnIsChangeArr[1] = false;
            }

            // The evaluation save runs last. The success message requires a positive lngRes from
            // the main or SOAP save in this call and a cleared slot 3, so saving only an
            // evaluation redraws the list without showing that message.
            m_cmdGradeResult_Click(null, null);
            if (lngRes > 0 && !m_blnIsChangeArr[3])
            {
                MessageBox.Show("保存成功", "高血压病系统管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void m_txtInhabitantID_DoubleClick(object sender, EventArgs e)
        {
            // 选择居民(同居民慢性病管理的居民框), 读出其高血压病记录、病情流程、问题描述和年度评价
            frmInhabitantQuery p = new frmInhabitantQuery();
            // Continues only when the query dialog returns Yes with a selected resident whose code
            // is not empty.
            if (p.ShowDialog() == DialogResult.Yes && p.objSelectInhabitantVO != null && !string.IsNullOrEmpty(p.objSelectInhabitantVO.m_strINHABITANTCODE_CHR))
            {
                CommunitySystemVO.clsChrInBasInfo objBaseInfo = new CommunitySystemVO.clsChrInBasInfo();
                objBaseInfo.m_strInhabitantID = p.objSelectInhabitantVO.m_strINHABITANTCODE_CHR;
                objBaseInfo.m_strInhabitantName = p.objSelectInhabitantVO.m_strINHABITANTNAME_VCHR;
                objBaseInfo.m_strSex = p.objSelectInhabitantVO.m_strSEX_VCHR;
                objBaseInfo.m_strBirthday = p.objSelectInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
                objBaseInfo.m_strPhoneNum = p.objSelectInhabitantVO.m_strPHONENUMBER_VCHR;
                objBaseInfo.m_strAddress = p.objSelectInhabitantVO.m_strHOMEADDRESS_VCHR;
                // All editors are cleared before loading, so fields from the previous resident
                // don't linger when the new one has no main record, note or evaluation.
                m_mthClearHBMainRecord();
                m_mthClearHBRecordSOAP();
                m_mthClearHBEffecteValuate();
                m_mthSetHBBaseInfo(objBaseInfo);
                m_objController.m_mthGetHBMainRecord(objBaseInfo.m_strInhabitantID);
                if (m_objController.m_objHBMainRecord != null)
                {
                    m_mthSetHBMainRecord(m_objController.m_objHBMainRecord);
                }
                m_objController.m_mthGetHBRecordFlow(objBaseInfo.m_strInhabitantID);
                // The grids bind directly to the controller's tables, so rows later added to those
                // tables appear in the grids.
                m_dgvHighBloodFlow.DataSource = m_objController.m_dtHBRecordFlow;
                m_objController.m_mthGetHBRecordSOAP(objBaseInfo.m_strInhabitantID);
                m_dgvDesQuestion.DataSource = m_objController.m_dtHBRecordQues;
                m_objController.m_mthGetHBEffecteValuate(objBaseInfo.m_strInhabitantID);
                m_objController.m_mthShowEffecteToList(m_lstHBGraded);
                // A fresh, all-false flag array, so the newly loaded resident starts with nothing
                // marked as edited.
                m_blnIsChangeArr = new bool[4];
            }
            p.Dispose();
        }


        /// <summary>
        /// Supplies m_txtSyndrome's dropdown rows. It sets a dictionary-kind filter on the shared
        /// DefaultView of m_dtHBRecordDict and copies the matching rows into a new table with
        /// ToTable. Returns null until the dictionary has been loaded. The filter stays on the
        /// default view afterwards, and each sibling method overwrites it with its own kind code.
        /// </summary>
        private DataTable m_txtSyndrome_GetListDataSource()
        {
            DataTable dt = null;
            if (m_objController.m_dtHBRecordDict != null)
            {
                m_objController.m_dtHBRecordDict.DefaultView.RowFilter = "dictkind_chr = 0000000084";
                dt = m_objController.m_dtHBRecordDict.DefaultView.ToTable();
                return dt;
            }
            return null;

        }

        /// <summary>
        /// Applies the same filter-and-copy to the dictionary for m_txtCorrelationIllness, with its
        /// own kind code.
        /// </summary>
        private DataTable m_txtCorrelationIllness_GetListDataSource()
        {
            DataTable dt = null;
            if (m_objController.m_dtHBRecordDict != null)
            {
                m_objController.m_dtHBRecordDict.DefaultView.RowFilter = "dictkind_chr = 0000000085";
                dt = m_objController.m_dtHBRecordDict.DefaultView.ToTable();
                return dt;
            }
            return null;
        }

        /// <summary>
        /// Applies the same filter-and-copy for m_txtMedication; returns null while the dictionary
        /// is not loaded.
        /// </summary>
        private DataTable m_txtMedication_GetListDataSource()
        {
            if (m_objController.m_dtHBRecordDict != null)
            {
                DataTable dt = null;
                m_objController.m_dtHBRecordDict.DefaultView.RowFilter = "dictkind_chr = 0000000086";
                dt = m_objController.m_dtHBRecordDict.DefaultView.ToTable();
                return dt;
            }
            return null;
        }

        /// <summary>
        /// Applies the same filter-and-copy for m_txtType.
        /// </summary>
        private DataTable m_txtType_GetListDataSource()
        {
            if (m_objController.m_dtHBRecordDict != null)
            {
                DataTable dt = null;
                m_objController.m_dtHBRecordDict.DefaultView.RowFilter = "dictkind_chr = 0000000087";
                dt = m_objController.m_dtHBRecordDict.DefaultView.ToTable();
                return dt;
            }
            return null;
        }

        /// <summary>
        /// Applies the same filter-and-copy for m_txtCurrentStatus.
        /// </summary>
        private DataTable m_txtCurrentStatus_GetListDataSource()
        {
            if (m_objController.m_dtHBRecordDict != null)
            {
                DataTable dt = null;
                m_objController.m_dtHBRecordDict.DefaultView.RowFilter = "dictkind_chr = 0000000088";
                dt = m_objController.m_dtHBRecordDict.DefaultView.ToTable();
                return dt;
            }
            return null;
        }

        /// <summary>
        /// Applies the same filter for m_txtGradeSyndrome, returning the copied table directly.
        /// </summary>
        private DataTable m_txtGradeSyndrome_GetListDataSource()
        {
            if (m_objController.m_dtHBRecordDict != null)
            {
                m_objController.m_dtHBRecordDict.DefaultView.RowFilter = "dictkind_chr = 0000000089";
                return m_objController.m_dtHBRecordDict.DefaultView.ToTable();
            }
            return null;
        }

        /// <summary>
        /// Applies the same filter-and-copy for m_txtEatDurg.
        /// </summary>
        private DataTable m_txtEatDurg_GetListDataSource()
        {
            if (m_objController.m_dtHBRecordDict != null)
            {
                DataTable dt = null;
                m_objController.m_dtHBRecordDict.DefaultView.RowFilter = "dictkind_chr = 0000000090";
                dt = m_objController.m_dtHBRecordDict.DefaultView.ToTable();
                return dt;
            }
            return null;
        }


        /// <summary>
        /// Blanks the six resident detail boxes that m_mthSetHBBaseInfo fills.
        /// </summary>
        internal void m_mthClearHBBaseInfo()
        {
            m_txtInhabitantID.Text = "";
            m_txtInhabitantName.Text = "";
            m_txtInhabitantSex.Text = "";
            m_txtBirthDay.Text = "";
            m_txtPhone.Text = "";
            m_txtHomeAddress.Text = "";
        }

        /// <summary>
        /// Clears both Text and Value of each dictionary box, since the two are set separately, and
        /// drops the start-time Tag.
        /// </summary>
        internal void m_mthClearHBMainRecord()
        {
            m_dtpStartTime.Text = "";
            m_dtpStartTime.Tag = null;
            m_txtSyndrome.Text = "";
            m_txtSyndrome.Value = null;
            m_txtCorrelationIllness.Text = "";
            m_txtCorrelationIllness.Value = null;
            m_txtMedication.Text = "";
            m_txtMedication.Value = null;
            m_txtType.Text = "";
            m_txtType.Value = null;
            m_txtCurrentStatus.Text = "";
            m_txtCurrentStatus.Value = null;
        }

        /// <summary>
        /// Dropping the Tag makes the next SOAP save insert a new note with status 2 instead of
        /// updating a grid row.
        /// </summary>
        internal void m_mthClearHBRecordSOAP()
        {
            m_dtpHypQuesDate.Text = "";
            m_dtpHypQuesDate.Tag = null;
            m_txtSubjectiveInfo.Text = "";
            m_txtImpersonalityInfo.Text = "";
            m_txtEvaluate.Text = "";
            m_txtPlan.Text = "";
        }

        /// <summary>
        /// Dropping m_dtpGradeDate.Tag makes the next evaluation save create a new record rather
        /// than update the one shown.
        /// </summary>
        internal void m_mthClearHBEffecteValuate()
        {
            m_dtpGradeDate.Text = "";
            m_dtpGradeDate.Tag = null;
            m_txtGradeSyndrome.Text = "";
            m_txtGradeSyndrome.Value = null;
            m_dtpCaseDate.Text = "";
            m_chkSysManage.Checked = false;
            m_txtEatDurg.Text = "";
            m_txtEatDurg.Value = null;
            m_cboGradeByYear.Text = "";
            m_cboGradeByYear.Tag = null;

        }

        /// <summary>
        /// Keeps the VO in m_dtpGradeDate.Tag, so a later save updates this same object. An
        /// m_intSYSMANAGE_INT of 1 checks the box, and any other value unchecks it. Slot 3 is reset
        /// last so that showing the record is not counted as an edit.
        /// </summary>
        private void m_mthSetHBEffecteValuate(CommunitySystemVO.clsHBEffecteValuate_VO p_objEffect)
        {
            m_dtpGradeDate.Text = p_objEffect.m_intEVALUATEDATE_INT.ToString();
            m_dtpGradeDate.Tag = p_objEffect;
            m_txtGradeSyndrome.Text = p_objEffect.m_strSYNDROME_TEXT;
            m_txtGradeSyndrome.Value = p_objEffect.m_strSYNDROME_VCHR;
            m_dtpCaseDate.Text = p_objEffect.m_strCASEDATE_DAT;
            m_chkSysManage.Checked = p_objEffect.m_intSYSMANAGE_INT == 1 ? true : false;
            m_txtEatDurg.Text = p_objEffect.m_strEATDURG_TEXT;
            m_txtEatDurg.Value = p_objEffect.m_strEATDURG_VCHR;
            m_cboGradeByYear.Text = p_objEffect.m_strGRADEBYYEAR_VCHR;
            m_cboGradeByYear.Tag = p_objEffect.m_strGRADEBYYEAR_VCHR;
            m_blnIsChangeArr[3] = false;
        }


        /// <summary>
        /// Puts the row itself into m_dtpHypQuesDate.Tag, and the save reads the record date cell
        /// back from it. The shown date comes from m_colDesDate, formatted as yyyy年MM月dd日.
        /// m_txtHypMainQues always shows the fixed hypertension label.
        /// </summary>
        private void m_mthSetHBRecordSOAP(DataGridViewRow p_dgvR)
        {
            m_dtpHypQuesDate.Text = Convert.ToDateTime(p_dgvR.Cells["m_colDesDate"].Value).ToString("yyyy年MM月dd日");
            m_dtpHypQuesDate.Tag = p_dgvR;
            m_txtHypMainQues.Text = "高血压病";
            m_txtSubjectiveInfo.Text = p_dgvR.Cells["m_colS"].Value.ToString();
            m_txtImpersonalityInfo.Text = p_dgvR.Cells["m_colO"].Value.ToString();
            m_txtEvaluate.Text = p_dgvR.Cells["m_colA"].Value.ToString();
            m_txtPlan.Text = p_dgvR.Cells["m_colP"].Value.ToString();
            m_blnIsChangeArr[1] = false;
        }


        /// <summary>
        /// Copies the six resident fields into their text boxes as they are; the caller has already
        /// formatted the birthday.
        /// </summary>
        private void m_mthSetHBBaseInfo(CommunitySystemVO.clsChrInBasInfo p_objBaseInfo)
        {
            m_txtInhabitantID.Text = p_objBaseInfo.m_strInhabitantID;
            m_txtInhabitantName.Text = p_objBaseInfo.m_strInhabitantName;
            m_txtInhabitantSex.Text = p_objBaseInfo.m_strSex;
            m_txtBirthDay.Text = p_objBaseInfo.m_strBirthday;
            m_txtPhone.Text = p_objBaseInfo.m_strPhoneNum;
            m_txtHomeAddress.Text = p_objBaseInfo.m_strAddress;
        }

        public void onKeyDown(KeyEventArgs e)
        {
        }

    }

}
