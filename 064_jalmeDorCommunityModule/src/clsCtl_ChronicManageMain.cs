using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor;
using jalmeDor.CommunitySystem;
using ControlLibrary;
using jalmeDor.Ehr.Base.Gui;
using jalmeDor.CommunitySystemVO;
using System.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 慢病管理主界面 控制类
    /// </summary>
    internal class clsCtl_ChronicManageMain : clsController_Base
    {
        /// <summary>
        /// 医院id
        /// </summary>
        static string p_strHjalririaId;

        /// <summary>
        /// The view this controller drives; its controls, tags, tab captions and helper methods are
        /// read and written directly throughout, so renaming a control or changing a tab's Text or
        /// Name on the view changes which branch runs here.
        /// </summary>
        ctlChronicManageMain m_objView;

        /// <summary>
        /// Data access object created in the constructor; the load, save and delete methods call it
        /// and most of them treat a returned value of zero or less as failure and show a message
        /// instead of throwing.
        /// </summary>
        clsDcl_ChronicManageMain m_objDomain;

        /// <summary>
        /// Dictionary rows filled by m_mthGetDictInfo; m_strReturnDictName searches it, and
        /// m_mthAddMember and m_mthModifyMemberRecord set a RowFilter on its DefaultView without a
        /// null check, so it must be loaded before either of those runs.
        /// </summary>
        internal DataTable m_dtDictSet;
        /// <summary>
        /// Medicine id and name rows filled by m_mthGetMedicineIdAndName and searched by
        /// m_strReturnMediName; it stays null until that load runs, and the lookup then returns
        /// empty strings.
        /// </summary>
        internal DataTable m_dtMedicine;

        /// <summary>
        /// Icd表
        /// </summary>
        internal DataTable m_dtMainICD;

        /// <summary>
        /// 主要健康问题：包括两周内住院及门诊记录
        /// </summary>
        internal DataTable m_dtMainProblem;


        /// <summary>
        /// 员工表
        /// </summary>
        internal DataTable m_dtEmployee;

        /// <summary>
        /// 当前慢病患者对象
        /// </summary>
        internal clsChrInBasInfo m_objCurrentIn;

        /// <summary>
        /// 所有慢病
        /// </summary>
        internal List<clsChroniceMain_VO> m_lstChronice;

        /// <summary>
        /// Complications of the current resident, loaded by m_mthGetChroniceSyndrome and bound to
        /// the view's syndrome grid; m_blnSaveSyndrome reads the row states (Deleted, Modified,
        /// Added) to decide what to send, so the AcceptChanges calls after loading and after saving
        /// are what keep those states limited to the user's own edits.
        /// </summary>
        internal DataTable m_dtSyndrome;

        /// <summary>
        /// 慢病临床症状
        /// </summary>
        internal DataTable m_dtSOAP;

        /// <summary>
        /// 当前聚焦的慢病记录
        /// </summary>                                                                                         
        internal clsChroniceMain_VO m_objCurrentMain;

        /// <summary>
        /// Check-flow rows for the resident, replaced by a filtered and sorted copy in
        /// m_mthGetChroniceCheckFlow before binding to the view's grid.
        /// </summary>
        internal DataTable m_dtCheckFlow;
        /// <summary>
        /// Check results loaded for the current resident by m_mthGetCheckResult.
        /// </summary>
        internal DataTable m_dtCheckResult;

        /// <summary>
        /// CRBRS scale records of one disease record, rebuilt by m_mthGetCRBRSRecords; saves insert
        /// new records at index 0 or replace updated ones by sequence id, and deletes remove the
        /// VO, each time rebinding the history combo box.
        /// </summary>
        internal List<clsCRBRS_VO> m_lstCRBRS_VO;
        /// <summary>
        /// Effect appraisals of the resident across all disease records; m_mthBindingAppraise shows
        /// only those whose main sequence id matches the focused record, and m_intFindAppraiseIndex
        /// searches the whole list.
        /// </summary>
        internal List<clsEffectAppraise_VO> m_lstAppraise_VO;

        /// <summary>
        /// Follow-up visit caches, one per visit kind; saves insert new visits at index 0 and
        /// replace updated ones found by sequence id, deletes remove them, and the bound history
        /// combo box is rebuilt from the list after each change. m_mthEditDrugUse reads element 1
        /// of the GXY and TNB lists to prefill drugs.
        /// </summary>
        internal List<clsGXYVisitRecordVO> m_lstGXYVisitRecord_VO;
        internal List<clsTNBVisitRecordVO> m_lstTNBVisitRecord_VO;
        internal List<clsGXBVisitRecordVO> m_lstGXBVisitRecord_VO;
        internal List<clsZLVisitRecordVO> m_lstZLVisitRecord_VO;
        internal List<clsNCZVisitRecordVO> m_lstNCZVisitRecord_VO;
        
        //获得血压检查的顺序（慢病测试项目指定）  格式： 68001600;68001601
        string m_strBloodItem;
        //获得糖尿病的检测项目和名称（慢病测试项目指定）  格式： 68001600,空腹血糖;68001601,餐后2小时血糖
        string[] m_strDiaItemArr;

        /// <summary>
        /// 随访药物表，用于编辑用药模块
        /// </summary>
        internal List<clsVisitRecordDrugVO> m_lstVisitRecordDrug_VO;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="p_objView"></param>
        public clsCtl_ChronicManageMain(ctlChronicManageMain p_objView)
        {
            m_objView = p_objView;
            m_objDomain = new clsDcl_ChronicManageMain();
            // System parameter read for the hospital id of the logged-in context;
            // m_mthCheckAndChangeToPLine treats the text "0" as no blood item set and otherwise
            // needs it to split at ';' into exactly two item ids.
            m_strBloodItem = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("8002", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Split on ';' only; m_mthCheckAndChangeToPLine uses it only when the element count is
            // even, reading even positions as item ids and each following odd position as that
            // item's display name.
            m_strDiaItemArr = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("8003", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split(new char[] { ';' });
            // The caches start null, so the name lookups return empty strings and the syndrome and
            // problem code paths build empty tables until the matching load has run.
            m_dtDictSet = null;
            m_dtMainICD = null;
            m_dtMedicine = null;
            m_dtSyndrome = null;
        }

        #region 数据搜索
        /// <summary>
        /// 获取 ICD 和名称，用于病名录入
        /// </summary>
        internal void m_mthetICDandName()
        {
            // The out argument writes straight into m_dtMainICD, so after a failed call the field
            // holds whatever the data layer assigned rather than the previous table; the caller
            // gets no return value and only sees the warning.
            if (m_objDomain.m_lngGetICDandName(out m_dtMainICD) <= 0)
            {
                MessageBox.Show("获取ICD字典失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 获得主要健康问题：包括两周内住院信息及门诊记录
        /// </summary>
        internal void m_mthGetMainProblem()
        {
            // Same pattern as the ICD load: the field is overwritten by the out argument, and a
            // result of zero or less only shows a warning, so callers must test the field for null
            // themselves.
            if (m_objDomain.m_lngGetMainProblem(out m_dtMainProblem) <= 0)
            {
                MessageBox.Show("获取主要健康问题字典失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 获取药典
        /// </summary>
        internal void m_mthGetMedicineIdAndName()
        {
            // Fills m_dtMedicine, the table m_strReturnMediName searches; failure leaves whatever
            // the data layer assigned.
            if (m_objDomain.m_lngGetMedicineIdAndName(out m_dtMedicine) <= 0)
            {
                MessageBox.Show("获取药典失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 获取员工信息
        /// </summary>
        internal void m_mthGetEmployee()
        {

            // Fills m_dtEmployee, which m_mthAddMember and m_mthModifyMemberRecord pass to the
            // resident dialog.
            if (m_objDomain.m_lngGetEmployee(out m_dtEmployee) <= 0)
            {
                MessageBox.Show("获取员工信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 获取电子病历简书可视字典
        /// </summary>
        internal void m_mthGetDictInfo()
        {
            // Fills m_dtDictSet; this must have succeeded before m_mthAddMember or
            // m_mthModifyMemberRecord run, since both use its DefaultView.
            if (m_objDomain.m_lngGetDictInfo(out m_dtDictSet) <= 0)
            {
                MessageBox.Show("获取慢病字典失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 返回简书字典的名称
        /// </summary>
        /// <param name="strSeqId"></param>
        /// <returns></returns>
        internal string m_strReturnDictName(long p_lngSeqId)
        {
            // Empty string is the result for every miss: a non-positive id, an unloaded or empty
            // table, no matching row, or more than one.
            string strResult = "";
            // Ids of zero or below return the empty string without touching the table.
            if (p_lngSeqId <= 0)
                return strResult;
            if (m_dtDictSet != null && m_dtDictSet.Rows.Count > 0)
            {
                // The id column is text: Mono's Select throws comparing it with a bare number.
                DataRow[] rowArr = m_dtDictSet.Select("dictseqid_chr = '" + p_lngSeqId.ToString() + "'");
                // A name is returned only for exactly one match: for id 42 with one row the name
                // of that row comes back, with no row or two rows the result stays "".
                if (rowArr != null && rowArr.Length == 1) //有且只有一条
                    strResult = rowArr[0]["dictname_vchr"].ToString();
            }
            return strResult;
        }

        /// <summary>
        /// 返回药典的名称
        /// </summary>
        /// <param name="strSeqId"></param>
        /// <returns></returns>
        internal string m_strReturnMediName(string p_strMediID)
        {
            // Same rules as m_strReturnDictName: empty string on a null or empty id, an unloaded
            // table, no match or several matches.
            string strResult = "";
            if (string.IsNullOrEmpty(p_strMediID))
                return strResult;
            if (m_dtMedicine != null && m_dtMedicine.Rows.Count > 0)
            {
                // The id is placed between quotes in the filter text as given, so "M01" becomes
                // medicineid_chr = 'M01'.
                DataRow[] rowArr = m_dtMedicine.Select("medicineid_chr = '" + p_strMediID + "'");
                // Exactly one matching row is required, as in the dictionary lookup.
                if (rowArr != null && rowArr.Length == 1)
                    strResult = rowArr[0]["medicinename_vchr"].ToString();
            }
            return strResult;
        }

        /// <summary>
        /// 将慢病显示到树上
        /// </summary>
        /// <param name="p_lst"></param>
        /// <param name="p_tv"></param>
        internal void m_mthShowListToTreeView(List<clsChroniceMain_VO> p_lst, TreeView p_tv)
        {
            // A null tree is ignored; any other tree is always cleared, even when the list is
            // empty.
            if (p_tv == null)
                return;
            // Clearing before the list check means passing null or an empty list leaves the tree
            // empty rather than showing stale diseases.
            p_tv.Nodes.Clear();
            if (p_lst == null || p_lst.Count <= 0)
                return;
            TreeNode[] nodeArr = new TreeNode[p_lst.Count];
            for (int i = 0; i < p_lst.Count; i++)
            {
                // Each node shows the disease name, carries the VO in Tag and is named by the
                // record's sequence id; m_mthSelectChroniceMain(TreeView, string) and the
                // Nodes.Find calls in m_mthInitView and m_mthInitAllView find nodes by that Name.
                nodeArr[i] = new TreeNode(p_lst[i].m_strChronice);
                nodeArr[i].Tag = p_lst[i];
                nodeArr[i].Name = p_lst[i].m_lngSeqId.ToString();
            }
            // Nodes are added in list order, so the tree order matches m_lstChronice and the combo
            // box.
            p_tv.Nodes.AddRange(nodeArr);
        }

        /// <summary>
        /// 将慢病显示到组合框
        /// </summary>
        /// <param name="p_lst"></param>
        /// <param name="p_combox"></param>
        internal void m_mthShowListToCombox(List<clsChroniceMain_VO> p_lst, ComboBox p_combox)
        {
            // A disabled combo box is left untouched, old items and selection included, while an
            // enabled one is always rebuilt.
            if (!p_combox.Enabled)
                return;
            // Items are cleared before the list check, so an empty list leaves an empty box.
            p_combox.Items.Clear();
            if (p_lst == null || p_lst.Count <= 0)
                return;
            for (int i = 0; i < p_lst.Count; i++)
            {
                // Only the disease name text is added, not the VO, so the box's index is the only
                // link back to m_lstChronice.
                p_combox.Items.Add(p_lst[i].m_strChronice);
            }
            // Selects the first disease so the box does not show blank when it has items; this may
            // fire the box's selection event on the view.
            if (p_combox.Items.Count > 0)
                p_combox.SelectedIndex = 0;
        }

        /// <summary>
        /// 根据慢病病人通用Id读取基本信息
        /// </summary>
        /// <param name="p_strInhabitantId"></param>
        /// <param name="p_objCurrentIn"></param>
        internal void m_mthGetMemberInfo(string p_strInhabitantId)
        {
            // On failure m_objCurrentIn is set to null, which makes every loader that starts with
            // a null resident check return without doing anything.
            if (m_objDomain.m_lngGetInhBaseInfo(p_strInhabitantId, out m_objCurrentIn) <= 0)
            {
                MessageBox.Show("获取慢病居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_objCurrentIn = null;
            }
        }

        /// <summary>
        /// 获取慢病
        /// </summary>
        internal void m_mthGetChroniceMain()
        {
            // Needs the resident set by m_mthGetMemberInfo; without one nothing is cleared or
            // loaded.
            if (m_objCurrentIn == null)
                return;
            // The existing list is cleared and reused rather than replaced, so any reference to it
            // held elsewhere sees the new contents.
            if (m_lstChronice == null)
                m_lstChronice = new List<clsChroniceMain_VO>();
            else
                m_lstChronice.Clear();
            clsChroniceMain_VO[] objArr = null;
            // Everything that follows, including complications, problems and the preselection by
            // view type, runs only when the disease query succeeds; a failure leaves the list
            // empty and only shows a warning.
            if (m_objDomain.m_lngGetChroniceMain(m_objCurrentIn.m_strInhabitantID, out objArr) > 0)
            {
                if (objArr != null && objArr.Length > 0)
                {
                    m_lstChronice.AddRange(objArr);
                }

                // Complications of the resident go into the shared m_dtSyndrome, which the grid
                // below is bound to and m_blnSaveSyndrome later saves from.
                m_mthGetChroniceSyndrome(m_objCurrentIn.m_strInhabitantID, out m_dtSyndrome);

                // The combo box and tree are filled from the same list, so their orders match.
                m_mthShowListToCombox(m_lstChronice, m_objView.m_cboMBLB);
                m_mthShowListToTreeView(m_lstChronice, m_objView.m_tvChroniceRecord);
                m_objView.m_dgvSyndrome.DataSource = m_dtSyndrome;
                // Problem descriptions are loaded after m_lstChronice is filled because the
                // outpatient part of that load builds its chronic id array from this list.
                m_mthGetChroniceSOAP();

                // View type 1 opens directly on the record named 高血压 and type 2 on 糖尿病, matched by
                // exact name; if that record is absent, or the type is anything else, no record is
                // focused and the panes keep their state.
                if (m_objView.intViewTpye == 1)
                {
                    int intGXYIndex = m_intFindChroniceMain(m_lstChronice, "高血压");
                    if (intGXYIndex >= 0)
                    {
                        this.m_objView.m_mthClearChronicInfo();
                        this.m_objView.m_mthSetChronicInfo(m_lstChronice[intGXYIndex]);
                        // m_objCurrentMain is set before the problem filter so that a following
                        // save works on the preselected record.
                        m_objCurrentMain = m_lstChronice[intGXYIndex];
                        this.m_objView.m_mthClearMainQuestion();
                        // The problem grid is filtered by the record's chronic id
                        // (m_lngChroniceId_int), not by its sequence id.
                        this.m_mthSelectChroniceMain(m_lstChronice[intGXYIndex].m_lngChroniceId_int);
                    }
                }
                if (m_objView.intViewTpye == 2)
                {
                    int intTNBIndex = m_intFindChroniceMain(m_lstChronice, "糖尿病");
                    if (intTNBIndex >= 0)
                    {
                        this.m_objView.m_mthClearChronicInfo();
                        this.m_objView.m_mthSetChronicInfo(m_lstChronice[intTNBIndex]);
                        m_objCurrentMain = m_lstChronice[intTNBIndex];
                        this.m_objView.m_mthClearMainQuestion();
                        this.m_mthSelectChroniceMain(m_lstChronice[intTNBIndex].m_lngChroniceId_int);
                    }
                }
            }
            else
            {
                MessageBox.Show("获取慢病信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 获取慢病合并症内容
        /// </summary>
        /// <param name="p_strInhabirantID"></param>
        /// <param name="p_objResult"></param>
        internal void m_mthGetChroniceSyndrome(string p_strInhabirantID, out DataTable p_dtResult)
        {
            // The out table is null on exit when the id is empty or when the data layer left it
            // null after a failure, so callers must handle a null table.
            p_dtResult = null;
            if (string.IsNullOrEmpty(p_strInhabirantID))
                return;
            if (m_objDomain.m_lngGetChroniceSyndrome(p_strInhabirantID, out p_dtResult) <= 0)
            {
                MessageBox.Show("获取慢病并发症失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (p_dtResult == null)
                {
                    // A successful call that produced no table gets an empty one with the expected
                    // columns, so binding it and filtering on chroniceid_int later still work.
                    m_mthInitTable(out p_dtResult);
                }
                // AcceptChanges marks every loaded row Unchanged, so m_blnSaveSyndrome later sends
                // only rows the user deleted, edited or added.
                p_dtResult.AcceptChanges();
            }
        }

        /// <summary>
        /// Builds an empty complication table with the five columns that m_blnSaveSyndrome reads by
        /// name; the out table is always a new instance, so any earlier table held by the caller is
        /// replaced.
        /// </summary>
        internal void m_mthInitTable(out DataTable p_dtResult)
        {
            p_dtResult = new DataTable();
            DataColumn[] columnArr = new DataColumn[]{
                   new DataColumn("seqid_int",typeof(Int64)),
                  new DataColumn("inhabitantid_vchr",typeof(string)),
                new DataColumn("chroniceid_int",typeof(Int64)),
                   new DataColumn("syndrome_int",typeof(Int64)),
                new DataColumn("syndate_dat",typeof(DateTime)),
            };
            p_dtResult.Columns.AddRange(columnArr);
        }

        /// <summary>
        /// 获取慢病患者主要问题
        /// </summary>
        internal void m_mthGetChroniceSOAP()
        {
            // Needs a current resident; the resident's own problems come from the data layer
            // first, and outpatient problems may then be merged into the same table.
            if (m_objCurrentIn == null)
                return;
            //主要问题
            if (m_objDomain.m_lngGetChnoriceSoap(m_objCurrentIn.m_strInhabitantID, out m_dtSOAP) <= 0)
            {
                MessageBox.Show("获取慢病主要问题失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // An empty result still gets the column layout so the later RowFilter, Sort and
                // row adds have columns to act on.
                if (m_dtSOAP == null)
                    m_mthInitSOAPDataTable();
                /*--------------------------------------- 增加门诊病历里获取主要问题的功能 ---------------*/
                if (string.IsNullOrEmpty(m_objCurrentIn.m_strPatientId))
                    return;
                if (m_lstChronice == null || m_lstChronice.Count <= 0)
                    return;
                // Collects the chronic id of every disease record as the argument for the
                // outpatient report lookup.
                long[] lngChroniceArr = new long[m_lstChronice.Count];
                for (int i = 0; i < m_lstChronice.Count; i++)
                {
                    lngChroniceArr[i] = m_lstChronice[i].m_lngChroniceId_int;
                }
                string[] strReportArr = null;
                if (string.IsNullOrEmpty(m_objCurrentIn.m_strPatientId) && lngChroniceArr != null && lngChroniceArr.Length > 0)//此功能暂时不做，必须在 智能 字典 维护里进行维护
                {
                    if (m_objDomain.m_lngGetChroniceReportDate(m_objCurrentIn.m_strPatientId, lngChroniceArr, out strReportArr) <= 0)
                    {
                        MessageBox.Show("获取慢病临床诊断信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // Each report id is fetched separately and its rows merged into m_dtSOAP; a failed
                // or empty fetch is skipped without a message.
                if (strReportArr != null && strReportArr.Length > 0)
                {
                    DataTable dt = null;
                    for (int i = 0; i < strReportArr.Length; i++)
                    {
                        if (m_objDomain.m_lngGetClinicalSoap(m_objCurrentIn.m_strPatientId, strReportArr[i], out dt) > 0)
                        {
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                m_dtSOAP.Merge(dt);
                            }
                        }
                    }
                }
                // Descending status puts the self-added rows (1) ahead of outpatient rows (0), and
                // within each group earlier check dates come first.
                m_dtSOAP.DefaultView.Sort = "status desc, checkdate asc";//status 为1的是查询自主增加的问题，为0的是门诊病历里的问题
            }
        }

        /// <summary>
        /// 获取慢病登记表体检结果
        /// </summary>
        internal void m_mthGetChroniceCheckFlow()
        {
            // Needs a current resident; on failure the grid's data source is left as it was.
            if (m_objCurrentIn == null)
                return;
            if (m_objDomain.m_lngGetInhabitantChecked(m_objCurrentIn.m_strInhabitantID, out m_dtCheckFlow) <= 0)
            {
                MessageBox.Show("获取居民体检失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (m_dtCheckFlow != null)
                {
                    DataView dv = m_dtCheckFlow.DefaultView;
                    // The filter follows the disease text in the view's list box: 高血压 and 糖尿病 each
                    // keep only rows of that disease, and any other text keeps all rows.
                    if (m_objView.m_txtListChronic.Text == "高血压")
                        dv.RowFilter = "diseasename_vchr = '高血压'";
                    else if (m_objView.m_txtListChronic.Text == "糖尿病")
                        dv.RowFilter = "diseasename_vchr = '糖尿病'";
                    dv.Sort = "checkschemeid_chr desc";//只查阅最新的方案
                    // ToTable copies the filtered and sorted view into a new table, and the field
                    // is replaced by that copy so the grid shows only those rows in that order.
                    m_dtCheckFlow = dv.ToTable();
                }
                m_objView.m_dgvCheckFlow.DataSource = m_dtCheckFlow;
            }
        }

        /// <summary>
        /// 获取慢病体检流程中体检的结果
        /// </summary>
        internal void m_mthGetCheckResult()
        {
            if (m_objCurrentIn == null)
                return;
            // Loads the resident's check results into m_dtCheckResult; a failure only warns.
            if (m_objDomain.m_lngGetInhabitantCheckedResult(m_objCurrentIn.m_strInhabitantID, out m_dtCheckResult) <= 0)
            {
                MessageBox.Show("获取居民体检结果失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        /// <summary>
        /// 选择某慢病信息
        /// </summary>
        /// <param name="p_lngSeqMain"></param>
        internal void m_mthSelectChroniceMain(long p_lngSeqMain)
        {
            // An empty table with the expected columns is created when nothing was loaded, so the
            // filter below has a chroniceid column to act on.
            if (m_dtSOAP == null)
                m_mthInitSOAPDataTable();
            // The filter is set on the DefaultView only; rows of other diseases stay in m_dtSOAP
            // and reappear when the filter changes. For chronic id 7 the filter reads chroniceid =
            // 7.
            m_dtSOAP.DefaultView.RowFilter = "chroniceid = " + p_lngSeqMain.ToString();
            // The grid is bound to the whole table, and its DefaultView with the filter above
            // decides which rows show.
            m_objView.m_dgvDesQuestion.DataSource = m_dtSOAP;
        }

        /// <summary>
        /// 初始化 问题描述 表
        /// </summary>
        internal void m_mthInitSOAPDataTable()
        {
            // Does nothing when a table already exists, so callers can call it before adding rows
            // without losing loaded problems.
            if (m_dtSOAP == null)
            {
                m_dtSOAP = new DataTable();
                DataColumn[] columnArr = new DataColumn[]{
                    new DataColumn("seqid",typeof(Int64)),
                    new DataColumn("chronicemainid",typeof(Int64)),
                    new DataColumn("checkdate",typeof(DateTime)),
                    new DataColumn("mainquestion",typeof(string)),
                    new DataColumn("icd",typeof(string)),
                    new DataColumn("s",typeof(string)),
                    new DataColumn("o",typeof(string)),
                    new DataColumn("a",typeof(string)),
                    new DataColumn("p",typeof(string)),
                    new DataColumn("status",typeof(decimal)),//表示是否是自主增加的问题；  1表示自主   0 表示门诊的直接抽取
                    new DataColumn("chroniceid",typeof(Int64))
                };
                m_dtSOAP.Columns.AddRange(columnArr);
                // Accepting the empty schema leaves no pending changes on the new table.
                m_dtSOAP.AcceptChanges();
            }
        }

        /// <summary>
        /// 为问题描述赋值
        /// </summary>
        /// <param name="p_dtColumn"></param>
        /// <param name="p_objSOAP"></param>
        internal void m_mthSetSOAPView(DataRowView p_drv)
        {
            // Copies one grid row into a new VO and hands it to the view for display; DBNull ids
            // become 0 and a DBNull date becomes an empty string.
            clsChnoriceSOAP_VO p_objSOAP = new clsChnoriceSOAP_VO();
            // A stored date is shown as yyyy年MM月dd日 text, the format m_mthAddSOAPToDataTable later
            // writes back into the DateTime column.
            p_objSOAP.m_strCHECKDATE_DAT = p_drv["checkdate"] != System.DBNull.Value ? Convert.ToDateTime(p_drv["checkdate"]).ToString("yyyy年MM月dd日") : "";
            p_objSOAP.m_strMAINQUESTION_VCHR = p_drv["mainquestion"].ToString();
            p_objSOAP.m_strMAINQUESTIONICD_VCHR = p_drv["icd"].ToString();
            p_objSOAP.m_strSUBJECTIVE_VCHR = p_drv["s"].ToString();
            p_objSOAP.m_strOBJECTIVITY_VCHR = p_drv["o"].ToString();
            p_objSOAP.m_strASSESS_VCHR = p_drv["a"].ToString();
            p_objSOAP.m_strPROPOSE_VCHR = p_drv["p"].ToString();
            // A status that does not parse as an int leaves the field at 0.
            int.TryParse(p_drv["status"].ToString(), out p_objSOAP.m_intSTATUS_INT);
            p_objSOAP.m_lngChroniceMain_int = p_drv["chronicemainid"] != DBNull.Value ? Convert.ToInt64(p_drv["chronicemainid"]) : 0;
            p_objSOAP.m_lngSeqId = p_drv["seqid"] != DBNull.Value ? Convert.ToInt64(p_drv["seqid"]) : 0;
            p_objSOAP.m_lngChroniceId_int = p_drv["chroniceid"] != DBNull.Value ? Convert.ToInt64(p_drv["chroniceid"]) : 0;
            m_objView.m_mthSetMainQuestion(p_objSOAP);
        }

        /// <summary>
        /// 添加问题描述
        /// </summary>
        /// <param name="p_objSOAP"></param>
        /// <param name="p_dr"></param>
        internal void m_mthAddSOAPToDataTable(clsChnoriceSOAP_VO p_objSOAP, ref DataRow p_dr)
        {
            // Writes VO fields into a row passed in by the caller; m_blnSaveSOAP passes either a
            // new row it then adds or the grid's current bound row to update in place.
            p_dr["seqid"] = p_objSOAP.m_lngSeqId;
            p_dr["chronicemainid"] = p_objSOAP.m_lngChroniceMain_int;
            p_dr["chroniceid"] = p_objSOAP.m_lngChroniceId_int;
            // checkdate is a DateTime column, so the VO's date text is converted by the table and
            // must be parseable or the assignment throws.
            p_dr["checkdate"] = p_objSOAP.m_strCHECKDATE_DAT;
            p_dr["mainquestion"] = p_objSOAP.m_strMAINQUESTION_VCHR;
            p_dr["icd"] = p_objSOAP.m_strMAINQUESTIONICD_VCHR;
            p_dr["s"] = p_objSOAP.m_strSUBJECTIVE_VCHR;
            p_dr["o"] = p_objSOAP.m_strOBJECTIVITY_VCHR;
            p_dr["a"] = p_objSOAP.m_strASSESS_VCHR;
            p_dr["p"] = p_objSOAP.m_strPROPOSE_VCHR;
            p_dr["status"] = p_objSOAP.m_intSTATUS_INT;
        }


        #region 辅助函数
        /// <summary>
        /// 根据seqId找出慢病在list中的索引
        /// </summary>
        /// <param name="p_lst"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal int m_intFindChroniceMain(List<clsChroniceMain_VO> p_lst, long p_lngSeqId)
        {
            // Zero or negative ids count as not found and return -1 without searching.
            if (!(p_lngSeqId > 0))
                return -1;
            if (p_lst == null || p_lst.Count <= 0)
                return -1;
            // Linear search by sequence id; the first match wins.
            for (int i = 0; i < p_lst.Count; i++)
            {
                if (p_lst[i].m_lngSeqId == p_lngSeqId)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 根据亚型名称获取列表中，慢病索引
        /// </summary>
        /// <param name="p_lst"></param>
        /// <param name="p_strChronice"></param>
        /// <returns></returns>
        internal int m_intFindChroniceMain(List<clsChroniceMain_VO> p_lst, string p_strChronice)
        {
            // An empty name or an empty list returns -1.
            if (string.IsNullOrEmpty(p_strChronice))
                return -1;
            if (p_lst == null || p_lst.Count <= 0)
                return -1;
            for (int i = 0; i < p_lst.Count; i++)
            {
                // Matching is by exact disease name, including case and spacing, and the first
                // record with that name wins.
                if (p_lst[i].m_strChronice == p_strChronice)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 选择节点
        /// </summary>
        /// <param name="p_tv"></param>
        /// <param name="p_strSeqId"></param>
        internal void m_mthSelectChroniceMain(TreeView p_tv, string p_strSeqId)
        {
            // An empty id does nothing; otherwise only top-level nodes are compared with the id,
            // and an unmatched id leaves the current selection as it was.
            if (string.IsNullOrEmpty(p_strSeqId))
                return;
            if (p_tv.Nodes != null && p_tv.Nodes.Count > 0)
            {
                foreach (TreeNode tn in p_tv.Nodes)
                {
                    // Node Name is the record's sequence id as set by m_mthShowListToTreeView.
                    if (tn.Name == p_strSeqId)
                    {
                        p_tv.SelectedNode = tn;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 从选择的数据过滤
        /// </summary>
        /// <param name="p_dr"></param>
        /// <param name="p_objRecord"></param>
        internal void m_mthCheckFlowSelect(DataRow p_dr, out clsCheckInhabitant_VO p_objRecord)
        {
            // Copies one check-flow row into a new VO; seqid_int must be non-null or Convert
            // throws, while a null check date becomes an empty string and other columns become
            // their text.
            p_objRecord = new clsCheckInhabitant_VO();
            p_objRecord.m_lngSeqId = Convert.ToInt64(p_dr["seqid_int"]);
            p_objRecord.m_strCheckDat_dat = p_dr["checkdate_dat"] != System.DBNull.Value ? Convert.ToDateTime(p_dr["checkdate_dat"]).ToString("yyyy年MM月dd日") : "";
            p_objRecord.m_strCheckDocName = p_dr["lastname_vchr"].ToString();
            p_objRecord.m_strCheckResult_vchr = p_dr["checkresult_vchr"].ToString();
            p_objRecord.m_strOpinion_vchr = p_dr["opinion_vchr"].ToString();
            p_objRecord.m_strOtherCheck_vchr = p_dr["checkother_vchr"].ToString();
            p_objRecord.m_strTreatMent_vchr = p_dr["treatment_vchr"].ToString();
            p_objRecord.m_strCheckSchemeId_chr = p_dr["checkschemeid_chr"].ToString();
        }

        internal long m_lngGetSystemFunctionSettingOutStatus(out long p_intSetStatus, string p_chrSetID, string p_chrModuleID)
        {
            // Pass-through to the data layer; callers compare the out status with 0, 1 or 2 to
            // choose which visit tab to refresh.
            return m_objDomain.m_lngGetSystemFunctionSettingOutStatus(out p_intSetStatus, p_chrSetID, p_chrModuleID);
        }

        #endregion

        #region 控件操作

        #region 增加方法
        /// <summary>
        /// 新增 //默认为高血压类型
        /// </summary>
        internal void m_mthAddNew(int p_intType)
        {
            // A resident must be selected; otherwise the user is warned and nothing changes.
            if (m_objCurrentIn == null)
            {
                MessageBox.Show("请选择慢病居民！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //检查是否是已经存在高血压和糖尿病 只有第一次添加高血压和糖尿病两种疾病的时候，才能正常新增，不会进一步的询问，默认高血压
            if (m_objCurrentMain == null && !m_objView.m_blnIsExistDisHistory)
                p_intType = 1;
            // 1---高血压  2--糖尿病
            if (p_intType == 1)
            {
                // Type 1 clears the disease and problem panes and drops the focused record, so the
                // next save takes the insert path for the disease record unless the typed name
                // already exists.
                m_objView.m_mthClearChronicInfo();
                m_objView.m_mthClearMainQuestion();
                m_objCurrentMain = null;
                // The CRBRS tab is taken off for a new record; m_mthSave calls m_mthSetShowTabPage
                // when the saved disease name differs from the previous one.
                if (m_objView.m_tabHypertension.TabPages.Contains(m_objView.m_tabPageCRBRS))
                {
                    m_objView.m_tabHypertension.TabPages.Remove(m_objView.m_tabPageCRBRS);
                }
                if (m_dtSOAP != null)
                {
                    // Shows only problem rows whose chronic id is 0, which hides the rows of
                    // existing records until a record is focused again.
                    m_dtSOAP.DefaultView.RowFilter = "chroniceid = 0";
                }
                // Returns to the first tab so the disease fields are visible.
                m_objView.m_tabHypertension.SelectedIndex = 0;
                // Focus goes to the disease name box, enabled here, when the New button is
                // enabled; otherwise to the disease type box.
                if (m_objView.tlsNew.Enabled)
                {
                    m_objView.m_txtListChronic.Enabled = true;
                    m_objView.m_txtListChronic.Focus();
                }
                else
                    m_objView.m_txtChronicType.Focus();
            }
            else
            {
                // Other types clear only the sub-record on the selected tab, matched by its
                // caption text; a caption not listed here does nothing.
                switch (m_objView.m_tabHypertension.SelectedTab.Text)
                {
                    case ("问题描述"):
                        m_objView.m_mthClearMainQuestion();
                        break;
                    case ("CRBRS行为量表"):
                        m_objView.m_mthClearCRBRSView();
                        break;
                    case ("防治效果评价"):
                        m_objView.m_mthClearAppraise();
                        break;
                    case ("高血压患者随访记录"):
                        this.m_objView.m_mthClearGXYVisitRecordView(0);
                        // A null history Tag marks the visit as new: the visit save methods insert
                        // when that Tag is null and update the record whose id it holds otherwise.
                        m_objView.m_cboCheckedHistory.Tag = null;
                        break;
                    case ("糖尿病患者随访记录"):
                        this.m_objView.m_mthClearTNBVisitRecordView(0);
                        m_objView.m_cboTNBHistoryRecord.Tag = null;
                        break;
                    case ("冠心病患者随访记录"):
                        this.m_objView.m_mthClearGXBVisitRecordView();
                        m_objView.m_cboGXBHistoryRecord.Tag = null;
                        break;
                    case ("肿瘤患者随访记录"):
                        this.m_objView.m_mthClearZLVisitRecordView();
                        m_objView.m_cboZLVisitRecord.Tag = null;
                        break;
                    case ("脑卒中患者随访记录"):
                        this.m_objView.m_mthClearNCZVisitRecordView();
                        m_objView.m_cboNCZVisitRecord.Tag = null;
                        break;
                    case ("高血压患者随访记录(国标)"):
                        this.m_objView.m_mthClearGXYVisitRecordView(0);
                        m_objView.m_cboGXYVisitHistory.Tag = null;
                        clsCheckUpRecord_VO p_objVO = null;
                        // The check-up record of the current calendar year is offered as a source
                        // for the new 国标 visit; the prompt defaults to No.
                        string p_strYear = DateTime.Now.Year.ToString();
                        m_mthGetCheckUprecord(m_objCurrentIn.m_strInhabitantID, p_strYear, out p_objVO);
                        if (p_objVO != null)
                        {
                            if (MessageBox.Show("是否读取健康体检表值？", "读取健康体检信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                 MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                m_mthSetCheckUpValueToGXY(p_objVO);
                            }
                        }
                        // A follow-up date handed over by m_mthSave of another module instance
                        // pre-fills the visit date when it is not empty.
                        if (m_objView.M_strFollowUpDate != "")
                        {
                            m_objView.m_dtpGXYVisitTime.Text = m_objView.M_strFollowUpDate;
                        }
                        break;
                    case ("糖尿病患者随访记录(国标)"):
                        this.m_objView.m_mthClearTNBVisitRecordView(0);
                        m_objView.m_cboTNBVisitHistory.Tag = null;
                        clsCheckUpRecord_VO objVOTNB = null;
                        string strYear = DateTime.Now.Year.ToString();
                        // Same pre-fill offer as the GXY case, for the 国标 TNB visit.
                        m_mthGetCheckUprecord(m_objCurrentIn.m_strInhabitantID, strYear, out objVOTNB);
                        if (objVOTNB != null)
                        {
                            if (MessageBox.Show("是否读取健康体检表值？", "读取健康体检信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                 MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                m_mthSetCheckUpValueToTNB(objVOTNB);
                            }
                        }
                        // The handed-over follow-up date goes into the TNB visit date picker.
                        if (m_objView.M_strFollowUpDate != "")
                            m_objView.m_dtpTNBVisitTime.Text = m_objView.M_strFollowUpDate;
                        break;
                }
            }
        }
        #endregion

        #region 保存方法
        /// <summary>
        /// 保存慢病 //综合作用
        /// </summary>
        /// <returns></returns>
        internal void m_mthSave()
        {
            // A resident must be selected; otherwise the user is warned and nothing is saved.
            if (m_objCurrentIn == null)
            {
                MessageBox.Show("请选择慢病居民！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Set only for 国标 visit tabs when the visit is new; after a successful save they
            // decide whether the cross-disease follow-up prompt appears.
            bool blnEnabled1 = false;
            bool blnEnabled2 = false;
            //保存病史信息
            //冠心病患者随访记录无需保存上面的疾病信息
            if (m_objView.m_tabHypertension.SelectedTab.Text == "冠心病患者随访记录" ||
                m_objView.m_tabHypertension.SelectedTab.Text == "肿瘤患者随访记录" ||
                m_objView.m_tabHypertension.SelectedTab.Text == "脑卒中患者随访记录")
            {
                if (m_objView.m_tabHypertension.SelectedTab.Text == "冠心病患者随访记录")
                {
                    if (!m_blnSaveGXBVisitRecord())
                        return;
                }
                if (m_objView.m_tabHypertension.SelectedTab.Text == "肿瘤患者随访记录")
                {
                    if (!m_blnSaveZLVisitRecord())
                        return;
                }
                if (m_objView.m_tabHypertension.SelectedTab.Text == "脑卒中患者随访记录")
                {
                    if (!m_blnSaveNCZVisitRecord())
                        return;
                }
            }
            else
            {
                // Stops when the view's check of the required disease fields returns true, before
                // anything is written.
                if (this.m_objView.m_blnCheckChronicNotNull())
                    return;
                // The previous disease name of the focused record is kept to detect a rename,
                // which decides the tab rebuild at the end and the overwrite question below.
                string strOldCroniceType = string.Empty;
                if (m_objCurrentMain != null)
                    strOldCroniceType = m_objCurrentMain.m_strChronice;

                clsChroniceMain_VO p_objChronice = new clsChroniceMain_VO();
                m_objView.m_mthGetChronicInfo(ref p_objChronice);
                // The disease name typed in the view decides insert or update: a name not in
                // m_lstChronice creates a record, and an existing name updates that record even
                // when another record was focused.
                int intSelectIndex = m_intFindChroniceMain(m_lstChronice, p_objChronice.m_strChronice);
                if (intSelectIndex == -1)//不存在则新增
                {
                    // New records get status 1 and the resident id, and the data layer writes the
                    // new sequence id into the VO through the out argument.
                    p_objChronice.m_intSTATUS_INT = 1;
                    p_objChronice.m_strINHABITANTID_CHR = m_objCurrentIn.m_strInhabitantID;
                    if (m_objDomain.m_lngSaveChroniceMain(p_objChronice, out p_objChronice.m_lngSeqId) <= 0)
                    {
                        MessageBox.Show("保存慢病信息失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // A failed insert stops the whole save, so no complication or tab record
                        // is written for a disease that was not stored.
                        return;//新增、更新、增加：如果一个出错则中断
                    }
                    m_objCurrentMain = p_objChronice;
                    if (m_lstChronice == null)
                        m_lstChronice = new List<clsChroniceMain_VO>();
                    // Inserted at index 0 so the new disease comes first in the tree and combo box
                    // rebuilt below.
                    m_lstChronice.Insert(0, m_objCurrentMain);
                    m_objView.m_txtListChronic.Tag = m_objCurrentMain;
                    //如果新增了慢病疾病，需要读取该疾病的主要问题
                    m_mthInitSOAPDataTable();
                    long[] lngChroniceArr = new long[m_lstChronice.Count];
                    for (int i = 0; i < m_lstChronice.Count; i++)
                    {
                        lngChroniceArr[i] = m_lstChronice[i].m_lngChroniceId_int;
                    }
                    string[] strReportArr = null;
                    // Reports are looked up only when the resident has an outpatient patient id; a
                    // failed lookup aborts the rest of the save after the disease record is
                    // already stored.
                    if (!string.IsNullOrEmpty(m_objCurrentIn.m_strPatientId) && lngChroniceArr != null && lngChroniceArr.Length > 0)
                    {
                        if (m_objDomain.m_lngGetChroniceReportDate(m_objCurrentIn.m_strPatientId, lngChroniceArr, out strReportArr) <= 0)
                        {
                            MessageBox.Show("获取慢病临床诊断信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    if (strReportArr != null && strReportArr.Length > 0)
                    {
                        DataTable dt = null;
                        for (int i = 0; i < strReportArr.Length; i++)
                        {
                            if (m_objDomain.m_lngGetClinicalSoap(m_objCurrentIn.m_strPatientId, strReportArr[i], out dt) > 0)
                            {
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    m_dtSOAP.Merge(dt);
                                }
                            }
                        }
                    }
                    // Self-added problems first, then outpatient ones, each group by date; the
                    // filter then shows only the new record's chronic id.
                    m_dtSOAP.DefaultView.Sort = "status desc, checkdate asc";//status 为1的是查询自主增加的问题，为0的是门诊病历里的问题
                    m_dtSOAP.DefaultView.RowFilter = "chroniceid = " + m_objCurrentMain.m_lngChroniceId_int.ToString();

                    // The new disease is also written to the resident's disease history; its
                    // result is not checked, so a failure there does not stop the save.
                    clsMemberMedical_VO m_VOMemberSick = new clsMemberMedical_VO();
                    m_VOMemberSick.m_strInhabitantCode_chr = p_objChronice.m_strINHABITANTID_CHR;
                    m_VOMemberSick.m_strHappenDate_dat = p_objChronice.m_strSTARTDATE_DAT;
                    m_VOMemberSick.m_strDiseaseName_vchr = p_objChronice.m_strChronice;
                    m_VOMemberSick.m_strDiseaseType_vchr = p_objChronice.m_strChroniceminType_CHR;
                    long p_intResult = 0;
                    m_objDomain.m_lngInsertMemberDisease(m_VOMemberSick, out p_intResult);
                }
                else
                {
                    // For an existing name the form's values take over that record's sequence id
                    // and resident id, and the database is updated only when m_mthEquals reports a
                    // difference.
                    m_objCurrentMain = m_lstChronice[intSelectIndex];
                    p_objChronice.m_lngSeqId = m_objCurrentMain.m_lngSeqId;
                    p_objChronice.m_intSTATUS_INT = 1;
                    p_objChronice.m_strINHABITANTID_CHR = m_objCurrentMain.m_strINHABITANTID_CHR;
                    if (!p_objChronice.m_mthEquals(m_objCurrentMain))
                    {
                        // Only view type 0 asks before overwriting, and only when the typed name
                        // differs from the previously focused one; answering No reselects the
                        // existing record in the tree, reopens it and stops.
                        if (m_objView.intViewTpye == 0)
                        {
                            //如果存在相同的慢病存在，予以提示，选择是继续，还是取消新增
                            if (strOldCroniceType != p_objChronice.m_strChronice)
                            {
                                string strMessage = "【" + p_objChronice.m_strChronice + "】记录已经存在，是否继续？\n 是：将更新原记录，否：取消新增";
                                if (MessageBox.Show(strMessage, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                {
                                    m_mthSelectChroniceMain(m_objView.m_tvChroniceRecord, m_objCurrentMain.m_lngSeqId.ToString());
                                    // The view's double-click handler is called with null sender
                                    // and arguments to open the node just selected, as if the user
                                    // had double-clicked it.
                                    m_objView.m_tvChroniceRecord_MouseDoubleClick(null, null);
                                    return;
                                }
                            }
                        }
                        // A failed update stops the save before complications or tab records are
                        // written.
                        if (m_objDomain.m_lngUpdateChroniceMain(p_objChronice) <= 0)
                        {
                            MessageBox.Show("保存慢病信息失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        else
                        {
                            // After a successful update the new VO becomes the focused record, the
                            // list box's Tag and the list entry at the same sequence id.
                            m_objView.m_txtListChronic.Tag = p_objChronice;
                            m_objCurrentMain = p_objChronice;
                            int index = m_intFindChroniceMain(m_lstChronice, p_objChronice.m_lngSeqId);
                            if (index >= 0)
                            {
                                m_lstChronice[index] = p_objChronice;
                            }
                        }
                    }
                }
                // A missing complication table is created empty; an existing one is filtered to
                // the focused record's sequence id before its changes are read.
                if (m_dtSyndrome == null)
                {
                    m_mthInitTable(out m_dtSyndrome);
                }
                else
                {
                    m_dtSyndrome.DefaultView.RowFilter = "chroniceid_int = " + m_objCurrentMain.m_lngSeqId.ToString();
                }
                // Complications are saved before the tab's own record, and a failure stops before
                // that record and before the success message.
                if (!m_blnSaveSyndrome())
                    return;
                //保存问题描述
                if (m_objView.m_tabHypertension.SelectedTab.Text == "问题描述")
                {
                    if (!m_blnSaveSOAP())
                        return;
                }
                //保存行为量表
                if (m_objView.m_tabHypertension.SelectedTab.Text == "CRBRS行为量表")
                {
                    if (!m_blnSaveCRBRS())
                        return;
                }
                //保存防治效果评价
                if (m_objView.m_tabHypertension.SelectedTab.Text == "防治效果评价")
                {
                    if (!m_blnSaveAppraise())
                        return;
                }
                //保存高血压患者随访记录   
                if (m_objView.m_tabHypertension.SelectedTab.Text == "高血压患者随访记录")
                {
                    if (!m_blnSaveGXYVisitRecord("GXYVisit"))
                        return;
                }
                //保存高血压患者随访记录（国标）
                if (m_objView.m_tabHypertension.SelectedTab.Text == "高血压患者随访记录(国标)")
                {
                    // Whether the 国标 GXY visit is new is read from the history box's Tag before
                    // the save, since the save rebinds that box and selects the stored visit.
                    if (m_objView.m_cboGXYVisitHistory.Tag == null)
                        blnEnabled1 = true;
                    else
                        blnEnabled1 = false;
                    // The string argument selects which GXY tab's controls are read and which
                    // history box is rebound.
                    if (!m_blnSaveGXYVisitRecord("GXYVisit_GB"))//"GXYVisit" 页面 "GXYVisit_GB" 国标页面
                        return;
                }
                //保存糖尿病患者随访记录
                if (m_objView.m_tabHypertension.SelectedTab.Text == "糖尿病患者随访记录")
                {
                    if (!m_blnSaveTNBVisitRecord("TNBVisit"))
                        return;
                }
                //保存糖尿病患者随访记录(国标)
                if (m_objView.m_tabHypertension.SelectedTab.Text == "糖尿病患者随访记录(国标)")
                {
                    // Same new-visit test for the 国标 TNB tab.
                    if (m_objView.m_cboTNBVisitHistory.Tag == null)
                        blnEnabled2 = true;
                    else
                        blnEnabled2 = false;
                    if (!m_blnSaveTNBVisitRecord("TNBVisit_GB"))//"TNBVisit_GB"国标页面
                        return;
                }
                // Rebuilds the combo box and tree from the list and reselects the focused record
                // by its sequence id.
                m_mthShowListToCombox(m_lstChronice, m_objView.m_cboMBLB);
                m_mthShowListToTreeView(m_lstChronice, m_objView.m_tvChroniceRecord);
                m_mthSelectChroniceMain(m_objView.m_tvChroniceRecord, m_objCurrentMain.m_lngSeqId.ToString());
                // The disease name box is locked after a save; m_mthAddNew unlocks it for the next
                // new record.
                m_objView.m_txtListChronic.Enabled = false;
                if (m_dtSOAP != null)
                {
                    // Shows only the focused record's problems, filtered by chronic id.
                    m_dtSOAP.DefaultView.RowFilter = "chroniceid = " + m_objCurrentMain.m_lngChroniceId_int.ToString();
                    m_objView.m_dgvDesQuestion.DataSource = m_dtSOAP;
                }
                if (strOldCroniceType != m_objCurrentMain.m_strChronice)//如果慢病亚型不一样，出现新的tabpage
                {
                    m_objView.m_mthSetShowTabPage(m_objCurrentMain.m_strChronice);
                }
            }
            // Reached only when every step above succeeded, since each failing step returns
            // earlier with its own message.
            MessageBox.Show("保存成功！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
             //高血压患者随访记录(国标)向糖尿病随访提示
            if (m_objView.m_tabHypertension.SelectedTab.Text == "高血压患者随访记录(国标)" & blnEnabled1 == true)
            {
                if (m_blnIsExistGXY_TNB(m_objCurrentIn.m_strInhabitantID, "糖尿病"))
                {
                    if (MessageBox.Show("是否进行糖尿病随访？", "随访提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                         MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        clsCtl_Public obj = new clsCtl_Public();
                        // The main form is asked by reflection for an open module; if none comes
                        // back a new view is created with "2" so it opens on TNB, otherwise the
                        // returned one is switched to type 2. Either way the GXY visit date is
                        // carried over for m_mthAddNew to pre-fill.
                        ctlChronicManageMain objwork = (ctlChronicManageMain)obj.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                            "m_iwiReturnOpenModule", "ctlInhabitantIntegrateSelect", m_objView.FindForm());
                        if (objwork == null)
                        {
                            objwork = new ctlChronicManageMain("2");//这样传值 用于区分类型
                            objwork.M_strFollowUpDate = m_objView.m_dtpGXYVisitTime.Text;
                        }
                        else
                        {
                            objwork.intViewTpye = 2;//前面传值后面不知道是不是同一个类型，如果是便赋值
                            objwork.M_strFollowUpDate = m_objView.m_dtpGXYVisitTime.Text;
                        }
                        // The chosen view is shown through the main form's m_mthShowIWorkItem,
                        // also called by reflection.
                        obj.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                            "m_mthShowIWorkItem", objwork, m_objView.FindForm());
                        
                    }
                }
            }
            //糖尿病患者随访记录(国标)向高血压患者随访记录提示
            if (m_objView.m_tabHypertension.SelectedTab.Text == "糖尿病患者随访记录(国标)" & blnEnabled2 == true)
            {
                if (m_blnIsExistGXY_TNB(m_objCurrentIn.m_strInhabitantID, "高血压"))
                {
                    if (MessageBox.Show("是否进行高血压随访？", "随访提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                         MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        clsCtl_Public obj = new clsCtl_Public();
                        ctlChronicManageMain objwork = (ctlChronicManageMain)obj.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                            "m_iwiReturnOpenModule", "ctlInhabitantIntegrateSelect", m_objView.FindForm());
                        if (objwork == null)
                        {
                            objwork = new ctlChronicManageMain("1");//这样传值 用于区分类型
                            objwork.M_strFollowUpDate = m_objView.m_dtpTNBVisitTime.Text;
                        }
                        else
                        {
                            objwork.intViewTpye = 1;//前面传值后面不知道是不是同一个类型，如果是便赋值
                            objwork.M_strFollowUpDate = m_objView.m_dtpTNBVisitTime.Text;
                        }
                        obj.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                            "m_mthShowIWorkItem", objwork, m_objView.FindForm());
                    }
                }
            }
        }
        /// <summary>
        ///主要问题
        /// </summary>
        /// <param name="p_intType"></param>
        /// <returns></returns>
        internal bool m_blnSaveSOAP()
        {
            // Returning true here lets m_mthSave continue to its success message without writing
            // anything.
            if (this.m_objView.m_dtpHypQuesDate.Tag != null
                && ((m_objView.m_dtpHypQuesDate.Tag as clsChnoriceSOAP_VO).m_intSTATUS_INT != 1))//表示是门诊转录的，不让保存
                return true;
            // Writing happens only when m_blnMainQuestionIsChange returns false; a true result
            // goes straight to returning true.
            if (!this.m_objView.m_blnMainQuestionIsChange())
            {
                // Missing required problem fields stop the save with false, which also stops
                // m_mthSave.
                if (this.m_objView.m_blnCheckMainQuestionNotNull())
                    return false;

                // A null date Tag means the problem has not been stored yet and is inserted;
                // otherwise the Tag holds the stored VO, whose sequence id drives an update.
                if (this.m_objView.m_dtpHypQuesDate.Tag == null)//新增
                {
                    clsChnoriceSOAP_VO m_objSOAP = new clsChnoriceSOAP_VO();
                    m_objView.m_mthGetMainQuestion(ref m_objSOAP);
                    // New problems are always status 1 and tied to the focused record's sequence
                    // id and chronic id, so m_objCurrentMain must be set.
                    m_objSOAP.m_intSTATUS_INT = 1;
                    m_objSOAP.m_lngChroniceMain_int = m_objCurrentMain.m_lngSeqId;
                    m_objSOAP.m_lngChroniceId_int = m_objCurrentMain.m_lngChroniceId_int;
                    if (m_objDomain.m_lngSaveChnoricesoap(m_objSOAP, out m_objSOAP.m_lngSeqId) <= 0)
                    {
                        MessageBox.Show("保存问题描述失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    // The stored VO goes into the date Tag so a second save of the same form
                    // updates instead of inserting again.
                    m_objView.m_dtpHypQuesDate.Tag = m_objSOAP;
                    m_mthInitSOAPDataTable();
                    // The row is added locally and accepted, so the grid shows it without
                    // reloading and it is not left as a pending change.
                    DataRow p_dr = m_dtSOAP.NewRow();
                    m_mthAddSOAPToDataTable(m_objSOAP, ref p_dr);
                    m_dtSOAP.Rows.Add(p_dr);
                    m_dtSOAP.AcceptChanges();
                }
                else
                {
                    clsChnoriceSOAP_VO m_objSOAP = new clsChnoriceSOAP_VO();
                    m_objView.m_mthGetMainQuestion(ref m_objSOAP);
                    m_objSOAP.m_intSTATUS_INT = 1;
                    m_objSOAP.m_lngChroniceMain_int = m_objCurrentMain.m_lngSeqId;
                    m_objSOAP.m_lngChroniceId_int = m_objCurrentMain.m_lngChroniceId_int;
                    // The update keeps the sequence id of the problem stored in the date Tag.
                    m_objSOAP.m_lngSeqId = ((m_objView.m_dtpHypQuesDate.Tag as clsChnoriceSOAP_VO).m_lngSeqId);
                    if (!m_objSOAP.m_mthEquals(m_objView.m_txtListChronic.Tag as clsChnoriceSOAP_VO))
                    {
                        if (m_objDomain.m_lngUpdateChnoricesoap(m_objSOAP) <= 0)
                        {
                            MessageBox.Show("保存问题描述失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                        m_objView.m_dtpHypQuesDate.Tag = m_objSOAP;
                        // Updates the grid's current row in place, so the row selected in the grid
                        // must be the problem being edited; the DataRow is shared with m_dtSOAP.
                        DataRow p_dr = (m_objView.m_dgvDesQuestion.CurrentRow.DataBoundItem as DataRowView).Row;
                        m_mthAddSOAPToDataTable(m_objSOAP, ref p_dr);
                        m_dtSOAP.AcceptChanges();
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 绑定随访GXYvisit选择的DataSource
        /// </summary>
        /// <param name="p_lstVisitRecord"></param>
        /// <param name="p_ctlBox"></param>
        internal void m_mthBindingSource(List<clsGXYVisitRecordVO> p_lstVisitRecord, ComboBox p_ctlBox)
        {
            // DataSource is cleared first so the display and value members are applied to the
            // fresh BindingSource set at the end.
            p_ctlBox.DataSource = null;
            // The combo shows each visit's record date and yields the visit object as its value,
            // which lets savers set SelectedValue to a VO.
            p_ctlBox.DisplayMember = "M_dtmRECORDDATE_DAT";//时间
            p_ctlBox.ValueMember = "M_objGXYVisitRecord";//随访的记录
            // A new BindingSource is filled on every call, so the combo reflects the list at this
            // moment and a later list change needs another call; a null list binds an empty
            // source.
            BindingSource bs = new BindingSource();
            if (p_lstVisitRecord != null)
            {
                for (int i = 0; i < p_lstVisitRecord.Count; i++)
                {
                    bs.Add(p_lstVisitRecord[i]);
                }
            }
            p_ctlBox.DataSource = bs;
        }

        /// <summary>
        /// 获取GXY随访对象在VO中的索引
        /// </summary>
        /// <param name="p_lstVisitRecord"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal int m_mthFindIndex(List<clsGXYVisitRecordVO> p_lstVisitRecord, long p_lngSeqId)
        {
            // Returns the index of the first visit with the sequence id, or -1; the list must not
            // be null.
            for (int j = 0; j < p_lstVisitRecord.Count; j++)
            {
                if (p_lstVisitRecord[j].m_lngSEQID_INT == p_lngSeqId)
                    return j;
            }
            return -1;
        }

        /// <summary>
        /// 绑定随访TNBVisit选择的DataSource
        /// </summary>
        /// <param name="p_lstVisitRecord"></param>
        /// <param name="p_ctlBox"></param>
        internal void m_mthBindingSource(List<clsTNBVisitRecordVO> p_lstVisitRecord, ComboBox p_ctlBox)
        {
            // Same binding as the GXY overload, with the TNB visit object as the value.
            p_ctlBox.DataSource = null;
            p_ctlBox.DisplayMember = "M_dtmRECORDDATE_DAT";//时间
            p_ctlBox.ValueMember = "M_objTNBVisitRecord";//随访的记录
            BindingSource bs = new BindingSource();
            if (p_lstVisitRecord != null)
            {
                for (int i = 0; i < p_lstVisitRecord.Count; i++)
                {
                    bs.Add(p_lstVisitRecord[i]);
                }
            }
            p_ctlBox.DataSource = bs;
        }

        /// <summary>
        /// 获取TNB随访对象在VO中的索引
        /// </summary>
        /// <param name="p_lstVisitRecord"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal int m_mthFindIndex(List<clsTNBVisitRecordVO> p_lstVisitRecord, long p_lngSeqId)
        {
            // Same lookup as the GXY overload, for TNB visits.
            for (int j = 0; j < p_lstVisitRecord.Count; j++)
            {
                if (p_lstVisitRecord[j].m_lngSEQID_INT == p_lngSeqId)
                    return j;
            }
            return -1;
        }

        /// <summary>
        /// 绑定GxbVisit选择的DataSource
        /// </summary>
        /// <param name="p_lstVisitRecord"></param>
        /// <param name="p_ctlBox"></param>
        internal void m_mthBindingSource(List<clsGXBVisitRecordVO> p_lstVisitRecord, ComboBox p_ctlBox)
        {
            // Same binding for GXB visits.
            p_ctlBox.DataSource = null;
            p_ctlBox.DisplayMember = "M_dtmRECORDDATE_DAT";//时间
            p_ctlBox.ValueMember = "M_objGXBVisitRecord";//随访的记录
            BindingSource bs = new BindingSource();
            if (p_lstVisitRecord != null)
            {
                for (int i = 0; i < p_lstVisitRecord.Count; i++)
                {
                    bs.Add(p_lstVisitRecord[i]);
                }
            }
            p_ctlBox.DataSource = bs;
        }

        /// <summary>
        /// 获取GXB随访对象在VO中的索引
        /// </summary>
        /// <param name="p_lstVisitRecord"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal int m_mthFindIndex(List<clsGXBVisitRecordVO> p_lstVisitRecord, long p_lngSeqId)
        {
            // Same lookup for GXB visits.
            for (int j = 0; j < p_lstVisitRecord.Count; j++)
            {
                if (p_lstVisitRecord[j].m_lngSEQID_INT == p_lngSeqId)
                    return j;
            }
            return -1;
        }

        /// <summary>
        /// 绑定ZLVisit选择的DataSource
        /// </summary>
        /// <param name="p_lstVisitRecord"></param>
        /// <param name="p_ctlBox"></param>
        internal void m_mthBindingSource(List<clsZLVisitRecordVO> p_lstVisitRecord, ComboBox p_ctlBox)
        {
            // Same binding for ZL visits.
            p_ctlBox.DataSource = null;
            p_ctlBox.DisplayMember = "M_dtmRECORDDATE_DAT";//时间
            p_ctlBox.ValueMember = "M_objZLVisitRecord";//随访的记录
            BindingSource bs = new BindingSource();
            if (p_lstVisitRecord != null)
            {
                for (int i = 0; i < p_lstVisitRecord.Count; i++)
                {
                    bs.Add(p_lstVisitRecord[i]);
                }
            }
            p_ctlBox.DataSource = bs;
        }

        /// <summary>
        /// 获取ZL随访对象在VO中的索引
        /// </summary>
        /// <param name="p_lstVisitRecord"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal int m_mthFindIndex(List<clsZLVisitRecordVO> p_lstVisitRecord, long p_lngSeqId)
        {
            // Same lookup for ZL visits.
            for (int j = 0; j < p_lstVisitRecord.Count; j++)
            {
                if (p_lstVisitRecord[j].m_lngSEQID_INT == p_lngSeqId)
                    return j;
            }
            return -1;
        }

        /// <summary>
        /// 绑定NCZVisit选择的DataSource
        /// </summary>
        /// <param name="p_lstVisitRecord"></param>
        /// <param name="p_ctlBox"></param>
        internal void m_mthBindingSource(List<clsNCZVisitRecordVO> p_lstVisitRecord, ComboBox p_ctlBox)
        {
            // Same binding for NCZ visits.
            p_ctlBox.DataSource = null;
            p_ctlBox.DisplayMember = "M_dtmRECORDDATE_DAT";//时间
            p_ctlBox.ValueMember = "M_objNCZVisitRecord";//随访的记录
            BindingSource bs = new BindingSource();
            if (p_lstVisitRecord != null)
            {
                for (int i = 0; i < p_lstVisitRecord.Count; i++)
                {
                    bs.Add(p_lstVisitRecord[i]);
                }
            }
            p_ctlBox.DataSource = bs;
        }
        /// <summary>
        /// 获取NCZ随访对象在VO中的索引
        /// </summary>
        /// <param name="p_lstVisitRecord"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal int m_mthFindIndex(List<clsNCZVisitRecordVO> p_lstVisitRecord, long p_lngSeqId)
        {
            // Same lookup for NCZ visits.
            for (int j = 0; j < p_lstVisitRecord.Count; j++)
            {
                if (p_lstVisitRecord[j].m_lngSEQID_INT == p_lngSeqId)
                    return j;
            }
            return -1;
        }
        /// <summary>
        /// 查询高血压随访记录
        /// </summary>
        internal void m_mthGetGXYVisitRecord(string p_strTabControlType)
        {
            //老的高血压随访记录查询
            if (p_strTabControlType == "GXYVisit")
            {
                // Both tab types load the same GXY visits into the same list; only the history
                // combo box that is rebound differs.
                if (m_objCurrentIn == null)
                {
                    return;
                }

                clsGXYVisitRecordVO[] objVisitArr;
                // A failed query keeps the previous list and binding and only shows a warning.
                if (m_objDomain.m_lngGetGXYVisitRecord(m_objCurrentIn.m_strInhabitantID, out objVisitArr) <= 0)
                {
                    MessageBox.Show("获取高血压历史记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // The previous resident's visits are dropped first, so a load with no rows
                    // leaves none behind.
                    if (m_lstGXYVisitRecord_VO != null)
                        m_lstGXYVisitRecord_VO.Clear();
                    // The visits replace the cached list in the order the data layer returned
                    // them, and the old tab's history box is rebound.
                    if (objVisitArr != null)
                    {
                        int arrlen = objVisitArr.Length;
                        if(arrlen>0)
                        {
                            if (m_lstGXYVisitRecord_VO == null)
                            {
                                m_lstGXYVisitRecord_VO = new List<clsGXYVisitRecordVO>();
                            }
                            else
                            {
                                m_lstGXYVisitRecord_VO.Clear();
                            }
                            // Index 0 is the first visit returned; saves later insert new visits
                            // in front of it.
                            m_lstGXYVisitRecord_VO.AddRange(objVisitArr);

                            m_mthBindingSource(m_lstGXYVisitRecord_VO, m_objView.m_cboCheckedHistory);
                        }
                    }
                }
            }
            //国标的高血压随访记录查询
            else if (p_strTabControlType == "GXYVisit_GB")
            {
                if (m_objCurrentIn == null)
                {
                    return;
                }

                clsGXYVisitRecordVO[] objVisitArr;
                // The 国标 tab reads the same visits and rebinds its own history box.
                if (m_objDomain.m_lngGetGXYVisitRecord(m_objCurrentIn.m_strInhabitantID, out objVisitArr) <= 0)
                {
                    MessageBox.Show("获取高血压历史记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    if (m_lstGXYVisitRecord_VO != null)
                        m_lstGXYVisitRecord_VO.Clear();
                    if (objVisitArr != null)
                    {
                        int arrlen = objVisitArr.Length;
                        if (arrlen > 0)
                        {
                            if (m_lstGXYVisitRecord_VO == null)
                            {
                                m_lstGXYVisitRecord_VO = new List<clsGXYVisitRecordVO>();
                            }
                            else
                            {
                                m_lstGXYVisitRecord_VO.Clear();
                            }
                            // The 国标 load shares m_lstGXYVisitRecord_VO with the older tab, so
                            // whichever tab loaded last defines the list contents.
                            m_lstGXYVisitRecord_VO.AddRange(objVisitArr);

                            m_mthBindingSource(m_lstGXYVisitRecord_VO, m_objView.m_cboGXYVisitHistory);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 查询糖尿病随访记录
        /// </summary>
        internal void m_mthGetTNBVisitRecord(string p_strTabControlType)
        {
            // Same loader shape as the GXY one, for TNB visits.
            if (p_strTabControlType == "TNBVisit")
            {
                if (m_objCurrentIn == null)
                {
                    return;
                }

                clsTNBVisitRecordVO[] objVisitArr;
                if (m_objDomain.m_lngGetTNBVisitRecord(m_objCurrentIn.m_strInhabitantID, out objVisitArr) <= 0)
                {
                    MessageBox.Show("获取糖尿病历史记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // A successful query with no visits leaves the cached list and the combo box
                    // as they were.
                    if (objVisitArr != null)
                    {
                        int arrlen = objVisitArr.Length;
                        if (arrlen > 0)
                        {
                            if (m_lstTNBVisitRecord_VO == null)
                            {
                                m_lstTNBVisitRecord_VO = new List<clsTNBVisitRecordVO>();
                            }
                            else
                            {
                                m_lstTNBVisitRecord_VO.Clear();
                            }
                            // The cached list is replaced with the returned visits and the older
                            // TNB history box rebound.
                            m_lstTNBVisitRecord_VO.AddRange(objVisitArr);

                            m_mthBindingSource(m_lstTNBVisitRecord_VO, m_objView.m_cboTNBHistoryRecord);
                        }
                    }
                }
            }
            else if (p_strTabControlType == "TNBVisit_GB")
            {
                if (m_objCurrentIn == null)
                {
                    return;
                }

                clsTNBVisitRecordVO[] objVisitArr;
                // The 国标 TNB tab reads the same visits into the same list and rebinds its own
                // history box.
                if (m_objDomain.m_lngGetTNBVisitRecord(m_objCurrentIn.m_strInhabitantID, out objVisitArr) <= 0)
                {
                    MessageBox.Show("获取糖尿病历史记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    if (objVisitArr != null)
                    {
                        int arrlen = objVisitArr.Length;
                        if (arrlen > 0)
                        {
                            if (m_lstTNBVisitRecord_VO == null)
                            {
                                m_lstTNBVisitRecord_VO = new List<clsTNBVisitRecordVO>();
                            }
                            else
                            {
                                m_lstTNBVisitRecord_VO.Clear();
                            }
                            m_lstTNBVisitRecord_VO.AddRange(objVisitArr);

                            m_mthBindingSource(m_lstTNBVisitRecord_VO, m_objView.m_cboTNBVisitHistory);
                        }
                    }
                }
            }
        }

        internal void m_mthGetGXBVisitRecord()
        {
            // Needs a current resident; otherwise nothing loads.
            if (m_objCurrentIn == null)
            {
                return;
            }

            clsGXBVisitRecordVO[] objVisitArr;
            if (m_objDomain.m_lngGetGXBVisitRecord(m_objCurrentIn.m_strInhabitantID, out objVisitArr) <= 0)
            {
                MessageBox.Show("获取冠心病历史记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // A successful query with no visits leaves the GXB list and combo box as they
                // were.
                if (objVisitArr != null)
                {
                    int arrlen = objVisitArr.Length;
                    if (arrlen > 0)
                    {
                        if (m_lstGXBVisitRecord_VO == null)
                        {
                            m_lstGXBVisitRecord_VO = new List<clsGXBVisitRecordVO>();
                        }
                        else
                        {
                            m_lstGXBVisitRecord_VO.Clear();
                        }
                        // The returned visits replace the cached GXB list before rebinding.
                        m_lstGXBVisitRecord_VO.AddRange(objVisitArr);

                        m_mthBindingSource(m_lstGXBVisitRecord_VO, m_objView.m_cboGXBHistoryRecord);
                    }
                }
            }
        }

        internal void m_mthGetZLVisitRecord()
        {
            if (m_objCurrentIn == null)
            {
                return;
            }

            clsZLVisitRecordVO[] objVisitArr;
            // Same flow for ZL visits.
            if (m_objDomain.m_lngGetZLVisitRecord(m_objCurrentIn.m_strInhabitantID, out objVisitArr) <= 0)
            {
                MessageBox.Show("获取肿瘤历史记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (objVisitArr != null)
                {
                    int arrlen = objVisitArr.Length;
                    if (arrlen > 0)
                    {
                        if (m_lstZLVisitRecord_VO == null)
                        {
                            m_lstZLVisitRecord_VO = new List<clsZLVisitRecordVO>();
                        }
                        else
                        {
                            m_lstZLVisitRecord_VO.Clear();
                        }
                        m_lstZLVisitRecord_VO.AddRange(objVisitArr);

                        m_mthBindingSource(m_lstZLVisitRecord_VO, m_objView.m_cboZLVisitRecord);
                    }
                }
            }
        }
        internal void m_mthGetNCZVisitRecord()
        {
            if (m_objCurrentIn == null)
            {
                return;
            }

            clsNCZVisitRecordVO[] objVisitArr;
            // Same flow for NCZ visits.
            if (m_objDomain.m_lngGetNCZVisitRecord(m_objCurrentIn.m_strInhabitantID, out objVisitArr) <= 0)
            {
                MessageBox.Show("获取脑卒中历史记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (objVisitArr != null)
                {
                    int arrlen = objVisitArr.Length;
                    if (arrlen > 0)
                    {
                        if (m_lstNCZVisitRecord_VO == null)
                        {
                            m_lstNCZVisitRecord_VO = new List<clsNCZVisitRecordVO>();
                        }
                        else
                        {
                            m_lstNCZVisitRecord_VO.Clear();
                        }
                        m_lstNCZVisitRecord_VO.AddRange(objVisitArr);

                        m_mthBindingSource(m_lstNCZVisitRecord_VO, m_objView.m_cboNCZVisitRecord);
                    }
                }
            }
        }
        /// <summary>
        /// 保存高血压随访记录
        /// </summary>
        internal bool m_blnSaveGXYVisitRecord(string p_strTabControlType)
        {
            //老的高血压保存
            if (p_strTabControlType == "GXYVisit")
            {
                // The older GXYVisit tab checks m_dtp_RecordDate and m_txtListDocName through the
                // view; the 国标 tab below checks its own date and signature controls.
                if (this.m_objView.m_blnVisitRecordCheckNotNull(m_objView.m_dtp_RecordDate, m_objView.m_txtListDocName))
                    return false;

                // A null history Tag means insert; otherwise the Tag holds the stored visit's
                // sequence id as text and the visit is updated.
                if (m_objView.m_cboCheckedHistory.Tag == null)
                {
                    clsGXYVisitRecordVO m_objGXYVisitRecord = new clsGXYVisitRecordVO();
                    m_objView.m_mthGetGXYVisitRecordVO(ref m_objGXYVisitRecord);
                    // The view may set the VO to null through the ref argument, which rejects the
                    // form and returns false.
                    if (m_objGXYVisitRecord == null)
                        return false;
                    m_objGXYVisitRecord.m_intSTATUS_INT = 1;
                    m_objGXYVisitRecord.m_strINHABITANTCODE_CHR = m_objCurrentIn.m_strInhabitantID;
                    // The data layer writes the new sequence id into the VO through the out
                    // argument, then the VO is kept in the date picker's Tag.
                    if (m_objDomain.m_lngInsertGXYVisitRecord(m_objGXYVisitRecord, out m_objGXYVisitRecord.m_lngSEQID_INT) <= 0)
                    {
                        MessageBox.Show("保存高血压随访记录失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    m_objView.m_dtp_RecordDate.Tag = m_objGXYVisitRecord;

                    if (m_lstGXYVisitRecord_VO == null)
                        m_lstGXYVisitRecord_VO = new List<clsGXYVisitRecordVO>();
                    // Inserted at index 0 of the shared list so the newest visit comes first in
                    // the history box.
                    m_lstGXYVisitRecord_VO.Insert(0, m_objGXYVisitRecord);
                    m_mthBindingSource(m_lstGXYVisitRecord_VO, m_objView.m_cboCheckedHistory);

                    // Selecting the new VO in the rebuilt combo box makes the stored visit the
                    // shown one.
                    m_objView.m_cboCheckedHistory.SelectedValue = m_objGXYVisitRecord;
                }
                else
                {
                    clsGXYVisitRecordVO m_objGXYVisitRecord = new clsGXYVisitRecordVO();
                    m_objView.m_mthGetGXYVisitRecordVO(ref m_objGXYVisitRecord);
                    if (m_objGXYVisitRecord == null)
                        return false;
                    m_objGXYVisitRecord.m_intSTATUS_INT = 1;
                    m_objGXYVisitRecord.m_strINHABITANTCODE_CHR = m_objCurrentIn.m_strInhabitantID;
                    // The Tag text must parse as a long, for example "1024"; any other text
                    // throws.
                    long p_lngSeqId = Convert.ToInt64(m_objView.m_cboCheckedHistory.Tag.ToString());
                    m_objGXYVisitRecord.m_lngSEQID_INT = p_lngSeqId;
                    if (!m_objGXYVisitRecord.m_mthEquals(m_objView.m_dtp_RecordDate.Tag as clsCRBRS_VO))
                    {
                        if (m_objDomain.m_lngUpateGXYVisitRecord(m_objGXYVisitRecord) <= 0)
                        {
                            MessageBox.Show("保存更新随访记录失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                        m_objView.m_dtp_RecordDate.Tag = m_objGXYVisitRecord;

                        // The cached list and combo box are patched by sequence id; a missing id
                        // leaves the list unchanged but the box is still rebuilt.
                        int intIndex = m_mthFindIndex(m_lstGXYVisitRecord_VO, m_objGXYVisitRecord.m_lngSEQID_INT);
                        if (intIndex >= 0) m_lstGXYVisitRecord_VO[intIndex] = m_objGXYVisitRecord;
                        m_mthBindingSource(m_lstGXYVisitRecord_VO, m_objView.m_cboCheckedHistory);
                    }
                }
            }
            //如何保存的是国标高血压随访记录
            else if (p_strTabControlType == "GXYVisit_GB")
            {
                // Same insert and update flow for the 国标 tab, on m_dtpGXYVisitTime,
                // m_txtListGXYVisitSFYSQM and the 国标 history box; both tabs share
                // m_lstGXYVisitRecord_VO.
                if (this.m_objView.m_blnVisitRecordCheckNotNull2(m_objView.m_dtpGXYVisitTime, m_objView.m_txtListGXYVisitSFYSQM))
                    return false;

                if (m_objView.m_cboGXYVisitHistory.Tag == null)
                {
                    clsGXYVisitRecordVO m_objGXYVisitRecord = new clsGXYVisitRecordVO();
                    m_objView.m_mthGetGXYVisitRecordVO(ref m_objGXYVisitRecord);
                    if (m_objGXYVisitRecord == null)
                        return false;
                    m_objGXYVisitRecord.m_intSTATUS_INT = 1;
                    m_objGXYVisitRecord.m_strINHABITANTCODE_CHR = m_objCurrentIn.m_strInhabitantID;
                    if (m_objDomain.m_lngInsertGXYVisitRecord(m_objGXYVisitRecord, out m_objGXYVisitRecord.m_lngSEQID_INT) <= 0)
                    {
                        MessageBox.Show("保存高血压随访记录失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    // The 国标 date picker's Tag keeps the stored VO, as the older tab's date Tag
                    // does.
                    m_objView.m_dtpGXYVisitTime.Tag = m_objGXYVisitRecord;

                    if (m_lstGXYVisitRecord_VO == null)
                        m_lstGXYVisitRecord_VO = new List<clsGXYVisitRecordVO>();
                    m_lstGXYVisitRecord_VO.Insert(0, m_objGXYVisitRecord);
                    m_mthBindingSource(m_lstGXYVisitRecord_VO, m_objView.m_cboGXYVisitHistory);

                    // Selects the new visit in the 国标 history box.
                    m_objView.m_cboGXYVisitHistory.SelectedValue = m_objGXYVisitRecord;
                }
                else
                {
                    clsGXYVisitRecordVO m_objGXYVisitRecord = new clsGXYVisitRecordVO();
                    m_objView.m_mthGetGXYVisitRecordVO(ref m_objGXYVisitRecord);
                    if (m_objGXYVisitRecord == null)
                        return false;
                    m_objGXYVisitRecord.m_intSTATUS_INT = 1;
                    m_objGXYVisitRecord.m_strINHABITANTCODE_CHR = m_objCurrentIn.m_strInhabitantID;
                    // The 国标 history Tag also holds a sequence id as text.
                    long p_lngSeqId = Convert.ToInt64(m_objView.m_cboGXYVisitHistory.Tag.ToString());
                    m_objGXYVisitRecord.m_lngSEQID_INT = p_lngSeqId;
                    if (!m_objGXYVisitRecord.m_mthEquals(m_objView.m_dtpGXYVisitTime.Tag as clsCRBRS_VO))
                    {
                        if (m_objDomain.m_lngUpateGXYVisitRecord(m_objGXYVisitRecord) <= 0)
                        {
                            MessageBox.Show("保存更新随访记录失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                        m_objView.m_dtpGXYVisitTime.Tag = m_objGXYVisitRecord;

                        int intIndex = m_mthFindIndex(m_lstGXYVisitRecord_VO, m_objGXYVisitRecord.m_lngSEQID_INT);
                        if (intIndex >= 0) m_lstGXYVisitRecord_VO[intIndex] = m_objGXYVisitRecord;
                        m_mthBindingSource(m_lstGXYVisitRecord_VO, m_objView.m_cboGXYVisitHistory);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 保存糖尿病患者随访记录
        /// </summary>
        internal bool m_blnSaveTNBVisitRecord(string p_strTabControlType)
        {
            //老的糖尿病随访记录保存
            if (p_strTabControlType == "TNBVisit")
            {
                // Same insert and update flow as the GXY save, on the older TNB controls and
                // m_lstTNBVisitRecord_VO.
                if (m_objView.m_blnVisitRecordCheckNotNull(m_objView.m_dtpTNBRecordDate, m_objView.m_txtTNBRecord))
                    return false;
                if (m_objView.m_cboTNBHistoryRecord.Tag == null)
                {
                    clsTNBVisitRecordVO m_objTNBVisitRecord = new clsTNBVisitRecordVO();
                    m_objView.m_mthGetTNBVisitRecordVO(ref m_objTNBVisitRecord);
                    if (m_objTNBVisitRecord == null)
                        return false;
                    m_objTNBVisitRecord.m_intSTATUS_INT = 1;
                    m_objTNBVisitRecord.m_strINHABITANTCODE_CHR = m_objCurrentIn.m_strInhabitantID;
                    // The new sequence id comes back through the out argument before the VO is
                    // cached.
                    if (m_objDomain.m_lngInsertTNBVisitRecord(m_objTNBVisitRecord, out m_objTNBVisitRecord.m_lngSEQID_INT) <= 0)
                    {
                        MessageBox.Show("保存糖尿病随访记录失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    m_objView.m_dtpTNBRecordDate.Tag = m_objTNBVisitRecord;
                    if (m_lstTNBVisitRecord_VO == null)
                        m_lstTNBVisitRecord_VO = new List<clsTNBVisitRecordVO>();
                    // New TNB visits go to index 0 of the shared TNB list.
                    m_lstTNBVisitRecord_VO.Insert(0, m_objTNBVisitRecord);
                    m_mthBindingSource(m_lstTNBVisitRecord_VO, m_objView.m_cboTNBHistoryRecord);
                }
                else
                {
                    clsTNBVisitRecordVO m_objTNBVisitRecord = new clsTNBVisitRecordVO();
                    m_objView.m_mthGetTNBVisitRecordVO(ref m_objTNBVisitRecord);
                    if (m_objTNBVisitRecord == null)
                        return false;
                    m_objTNBVisitRecord.m_intSTATUS_INT = 1;
                    m_objTNBVisitRecord.m_strINHABITANTCODE_CHR = m_objCurrentIn.m_strInhabitantID;
                    long p_lngSeqId = Convert.ToInt64(m_objView.m_cboTNBHistoryRecord.Tag.ToString());
                    m_objTNBVisitRecord.m_lngSEQID_INT = p_lngSeqId;
                    // The update is sent only when m_mthEquals reports a difference from the VO
                    // kept in the date picker's Tag.
                    if (!m_objTNBVisitRecord.m_mthEquals(m_objView.m_dtpTNBRecordDate.Tag as clsTNBVisitRecordVO))
                    {
                        if (m_objDomain.m_lngUpateTNBVisitRecord(m_objTNBVisitRecord) <= 0)
                        {
                            MessageBox.Show("保存更新随访记录失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                        m_objView.m_dtpTNBRecordDate.Tag = m_objTNBVisitRecord;

                        // The updated visit replaces the cached one with the same sequence id
                        // before rebinding.
                        int intIndex = m_mthFindIndex(m_lstTNBVisitRecord_VO, m_objTNBVisitRecord.m_lngSEQID_INT);
                        if (intIndex >= 0) m_lstTNBVisitRecord_VO[intIndex] = m_objTNBVisitRecord;
                        m_mthBindingSource(m_lstTNBVisitRecord_VO, m_objView.m_cboTNBHistoryRecord);
                    }
                }
            }
            //国标的糖尿病患者随访记录
            else if(p_strTabControlType == "TNBVisit_GB")
            {
                // The 国标 TNB tab checks its own date and signature controls before saving.
                if (this.m_objView.m_blnVisitRecordCheckNotNull2(m_objView.m_dtpTNBVisitTime, m_objView.m_txtListTNBVisitSFYSQM))
                    return false;
                if (m_objView.m_cboTNBVisitHistory.Tag == null)
                {
                    clsTNBVisitRecordVO m_objTNBVisitRecord = new clsTNBVisitRecordVO();
                    m_objView.m_mthGetTNBVisitRecordVO(ref m_objTNBVisitRecord);
                    if (m_objTNBVisitRecord == null)
                        return false;
                    m_objTNBVisitRecord.m_intSTATUS_INT = 1;
                    m_objTNBVisitRecord.m_strINHABITANTCODE_CHR = m_objCurrentIn.m_strInhabitantID;
                    // Insert path of the 国标 TNB tab; the stored VO lands in m_dtpTNBVisitTime.Tag
                    // and at index 0 of the shared list.
                    if (m_objDomain.m_lngInsertTNBVisitRecord(m_objTNBVisitRecord, out m_objTNBVisitRecord.m_lngSEQID_INT) <= 0)
                    {
                        MessageBox.Show("保存糖尿病随访记录失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    m_objView.m_dtpTNBVisitTime.Tag = m_objTNBVisitRecord;
                    if (m_lstTNBVisitRecord_VO == null)
                        m_lstTNBVisitRecord_VO = new List<clsTNBVisitRecordVO>();
                    m_lstTNBVisitRecord_VO.Insert(0, m_objTNBVisitRecord);
                    m_mthBindingSource(m_lstTNBVisitRecord_VO, m_objView.m_cboTNBVisitHistory);
                }
                else
                {
                    clsTNBVisitRecordVO m_objTNBVisitRecord = new clsTNBVisitRecordVO();
                    m_objView.m_mthGetTNBVisitRecordVO(ref m_objTNBVisitRecord);
                    if (m_objTNBVisitRecord == null)
                        return false;
                    m_objTNBVisitRecord.m_intSTATUS_INT = 1;
                    m_objTNBVisitRecord.m_strINHABITANTCODE_CHR = m_objCurrentIn.m_strInhabitantID;
                    // Update path: the 国标 history Tag supplies the sequence id as text.
                    long p_lngSeqId = Convert.ToInt64(m_objView.m_cboTNBVisitHistory.Tag.ToString());
                    m_objTNBVisitRecord.m_lngSEQID_INT = p_lngSeqId;
                    if (!m_objTNBVisitRecord.m_mthEquals(m_objView.m_dtpTNBVisitTime.Tag as clsTNBVisitRecordVO))
                    {
                        if (m_objDomain.m_lngUpateTNBVisitRecord(m_objTNBVisitRecord) <= 0)
                        {
                            MessageBox.Show("保存更新随访记录失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                        m_objView.m_dtpTNBVisitTime.Tag = m_objTNBVisitRecord;

                        int intIndex = m_mthFindIndex(m_lstTNBVisitRecord_VO, m_objTNBVisitRecord.m_lngSEQID_INT);
                        if (intIndex >= 0) m_lstTNBVisitRecord_VO[intIndex] = m_objTNBVisitRecord;
                        m_mthBindingSource(m_lstTNBVisitRecord_VO, m_objView.m_cboTNBVisitHistory);
                    }
                }
            }
            
            return true;
        }

        /// <summary>
        /// 保存冠心病患者随访记录
        /// </summary>
        internal bool m_blnSaveGXBVisitRecord()
        {
            // Same insert and update flow for GXB visits, on the GXB controls and
            // m_lstGXBVisitRecord_VO.
            if (this.m_objView.m_blnVisitRecordCheckNotNull(m_objView.m_dtpGXBRecordDate, m_objView.m_txtGXBRecord))
                return false;
            if (m_objView.m_cboGXBHistoryRecord.Tag == null)
            {
                clsGXBVisitRecordVO m_objGXBVisitRecord = new clsGXBVisitRecordVO();
                m_objView.m_mthGetGXBVisitRecordVO(ref m_objGXBVisitRecord);
                if (m_objGXBVisitRecord == null)
                    return false;
                m_objGXBVisitRecord.m_intSTATUS_INT = 1;
                m_objGXBVisitRecord.m_strINHABITANTCODE_CHR = m_objCurrentIn.m_strInhabitantID;
                // The data layer returns the new GXB sequence id through the out argument.
                if (m_objDomain.m_lngInsertGXBVisitRecord(m_objGXBVisitRecord, out m_objGXBVisitRecord.m_lngSEQID_INT) <= 0)
                {
                    MessageBox.Show("保存冠心病随访记录失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                m_objView.m_dtpGXBRecordDate.Tag = m_objGXBVisitRecord;
                if (m_lstGXBVisitRecord_VO == null)
                    m_lstGXBVisitRecord_VO = new List<clsGXBVisitRecordVO>();
                m_lstGXBVisitRecord_VO.Insert(0, m_objGXBVisitRecord);
                m_mthBindingSource(m_lstGXBVisitRecord_VO, m_objView.m_cboGXBHistoryRecord);
            }
            else
            {
                clsGXBVisitRecordVO m_objGXBVisitRecord = new clsGXBVisitRecordVO();
                m_objView.m_mthGetGXBVisitRecordVO(ref m_objGXBVisitRecord);
                if (m_objGXBVisitRecord == null)
                    return false;
                m_objGXBVisitRecord.m_intSTATUS_INT = 1;
                m_objGXBVisitRecord.m_strINHABITANTCODE_CHR = m_objCurrentIn.m_strInhabitantID;
                // The history Tag must hold a sequence id as text.
                long p_lngSeqId = Convert.ToInt64(m_objView.m_cboGXBHistoryRecord.Tag.ToString());
                m_objGXBVisitRecord.m_lngSEQID_INT = p_lngSeqId;
                // Updates only when m_mthEquals reports a difference from the VO in the date Tag.
                if (!m_objGXBVisitRecord.m_mthEquals(m_objView.m_dtpGXBRecordDate.Tag as clsGXBVisitRecordVO))
                {
                    if (m_objDomain.m_lngUpateGXBVisitRecord(m_objGXBVisitRecord) <= 0)
                    {
                        MessageBox.Show("保存更新随访记录失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    m_objView.m_dtpGXBRecordDate.Tag = m_objGXBVisitRecord;

                    int intIndex = m_mthFindIndex(m_lstGXBVisitRecord_VO, m_objGXBVisitRecord.m_lngSEQID_INT);
                    if (intIndex >= 0) m_lstGXBVisitRecord_VO[intIndex] = m_objGXBVisitRecord;
                    m_mthBindingSource(m_lstGXBVisitRecord_VO, m_objView.m_cboGXBHistoryRecord);
                }
            }
            return true;
        }

        internal bool m_blnSaveZLVisitRecord()
        {
            // Same insert and update flow for ZL visits.
            if (this.m_objView.m_blnVisitRecordCheckNotNull(m_objView.m_dtpZLRecordDate, m_objView.m_txtZLRecord))
                return false;
            if (m_objView.m_cboZLVisitRecord.Tag == null)
            {
                clsZLVisitRecordVO m_objZLVisitRecord = new clsZLVisitRecordVO();
                m_objView.m_mthGetZLVisitRecordVO(ref m_objZLVisitRecord);
                if (m_objZLVisitRecord == null)
                    return false;
                m_objZLVisitRecord.m_intSTATUS_INT = 1;
                m_objZLVisitRecord.m_strINHABITANTCODE_CHR = m_objCurrentIn.m_strInhabitantID;
                // The new ZL sequence id comes back through the out argument.
                if (m_objDomain.m_lngInsertZLVisitRecord(m_objZLVisitRecord, out m_objZLVisitRecord.m_lngSEQID_INT) <= 0)
                {
                    MessageBox.Show("保存肿瘤随访记录失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                m_objView.m_dtpZLRecordDate.Tag = m_objZLVisitRecord;
                if (m_lstZLVisitRecord_VO == null)
                    m_lstZLVisitRecord_VO = new List<clsZLVisitRecordVO>();
                m_lstZLVisitRecord_VO.Insert(0, m_objZLVisitRecord);
                m_mthBindingSource(m_lstZLVisitRecord_VO, m_objView.m_cboZLVisitRecord);
            }
            else
            {
                clsZLVisitRecordVO m_objZLVisitRecord = new clsZLVisitRecordVO();
                m_objView.m_mthGetZLVisitRecordVO(ref m_objZLVisitRecord);
                if (m_objZLVisitRecord == null)
                    return false;
                m_objZLVisitRecord.m_intSTATUS_INT = 1;
                m_objZLVisitRecord.m_strINHABITANTCODE_CHR = m_objCurrentIn.m_strInhabitantID;
                long p_lngSeqId = Convert.ToInt64(m_objView.m_cboZLVisitRecord.Tag.ToString());
                m_objZLVisitRecord.m_lngSEQID_INT = p_lngSeqId;
                // Updates only when the form differs from the stored ZL VO.
                if (!m_objZLVisitRecord.m_mthEquals(m_objView.m_dtpZLRecordDate.Tag as clsZLVisitRecordVO))
                {
                    if (m_objDomain.m_lngUpateZLVisitRecord(m_objZLVisitRecord) <= 0)
                    {
                        MessageBox.Show("保存更新随访记录失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    m_objView.m_dtpZLRecordDate.Tag = m_objZLVisitRecord;

                    int intIndex = m_mthFindIndex(m_lstZLVisitRecord_VO, m_objZLVisitRecord.m_lngSEQID_INT);
                    if (intIndex >= 0) m_lstZLVisitRecord_VO[intIndex] = m_objZLVisitRecord;
                    m_mthBindingSource(m_lstZLVisitRecord_VO, m_objView.m_cboZLVisitRecord);
                }
            }
            return true;
        }

        internal bool m_blnSaveNCZVisitRecord()
        {
            // Same insert and update flow for NCZ visits.
            if (this.m_objView.m_blnVisitRecordCheckNotNull(m_objView.m_dtpNCZRecordDate, m_objView.m_txtNCZRecord))
                return false;
            if (m_objView.m_cboNCZVisitRecord.Tag == null)
            {
                clsNCZVisitRecordVO m_objNCZVisitRecord = new clsNCZVisitRecordVO();
                m_objView.m_mthGetNCZVisitRecordVO(ref m_objNCZVisitRecord);
                if (m_objNCZVisitRecord == null)
                    return false;
                m_objNCZVisitRecord.m_intSTATUS_INT = 1;
                m_objNCZVisitRecord.m_strINHABITANTCODE_CHR = m_objCurrentIn.m_strInhabitantID;
                // The new NCZ sequence id comes back through the out argument.
                if (m_objDomain.m_lngInsertNCZVisitRecord(m_objNCZVisitRecord, out m_objNCZVisitRecord.m_lngSEQID_INT) <= 0)
                {
                    MessageBox.Show("保存脑卒中随访记录失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                m_objView.m_dtpNCZRecordDate.Tag = m_objNCZVisitRecord;
                if (m_lstNCZVisitRecord_VO == null)
                    m_lstNCZVisitRecord_VO = new List<clsNCZVisitRecordVO>();
                m_lstNCZVisitRecord_VO.Insert(0, m_objNCZVisitRecord);
                m_mthBindingSource(m_lstNCZVisitRecord_VO, m_objView.m_cboNCZVisitRecord);
            }
            else
            {
                clsNCZVisitRecordVO m_objNCZVisitRecord = new clsNCZVisitRecordVO();
                m_objView.m_mthGetNCZVisitRecordVO(ref m_objNCZVisitRecord);
                if (m_objNCZVisitRecord == null)
                    return false;
                m_objNCZVisitRecord.m_intSTATUS_INT = 1;
                m_objNCZVisitRecord.m_strINHABITANTCODE_CHR = m_objCurrentIn.m_strInhabitantID;
                long p_lngSeqId = Convert.ToInt64(m_objView.m_cboNCZVisitRecord.Tag.ToString());
                m_objNCZVisitRecord.m_lngSEQID_INT = p_lngSeqId;
                // Updates only when the form differs from the stored NCZ VO.
                if (!m_objNCZVisitRecord.m_mthEquals(m_objView.m_dtpNCZRecordDate.Tag as clsNCZVisitRecordVO))
                {
                    if (m_objDomain.m_lngUpateNCZVisitRecord(m_objNCZVisitRecord) <= 0)
                    {
                        MessageBox.Show("保存更新随访记录失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    m_objView.m_dtpNCZRecordDate.Tag = m_objNCZVisitRecord;

                    int intIndex = m_mthFindIndex(m_lstNCZVisitRecord_VO, m_objNCZVisitRecord.m_lngSEQID_INT);
                    if (intIndex >= 0) m_lstNCZVisitRecord_VO[intIndex] = m_objNCZVisitRecord;
                    m_mthBindingSource(m_lstNCZVisitRecord_VO, m_objView.m_cboNCZVisitRecord);
                }
            }
            return true;
        }
        #endregion

        #region 删除方法
        /// <summary>
        /// 删除 慢病一条记录
        /// </summary>
        internal void m_mthDelRecord()
        {
            // Both a resident and a focused disease record are required, even for deleting a
            // sub-record.
            if (m_objCurrentIn == null || m_objCurrentMain == null)
                return;
            #region 删除慢病记录
            // When the active control sits inside the container named panel3 the whole disease
            // record is deleted; otherwise the selected tab's Name picks which sub-record to
            // delete.
            if (m_objView.ActiveControl.Parent.Name == "panel3")//删除慢病记录
            {
                if (MessageBox.Show("确实要删除慢病【" + m_objView.m_txtListChronic.Text + "】？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {

                    // The local list, tree, combo box and panes are changed only after the
                    // database delete succeeds.
                    if (m_objDomain.m_lngDelChroniceMain(m_objCurrentMain.m_lngSeqId) > 0)
                    {
                        int index = m_intFindChroniceMain(m_lstChronice, m_objCurrentMain.m_lngSeqId);
                        if (index >= 0)
                        {
                            m_lstChronice.RemoveAt(index);
                        }
                        m_mthShowListToCombox(m_lstChronice, m_objView.m_cboMBLB);
                        m_mthShowListToTreeView(m_lstChronice, m_objView.m_tvChroniceRecord);
                        m_objView.m_mthClearChronicInfo();
                        m_objView.m_mthClearMainQuestion();
                        // The CRBRS tab is removed again, as for a new record in m_mthAddNew.
                        if (m_objView.m_tabHypertension.TabPages.Contains(m_objView.m_tabPageCRBRS))
                            m_objView.m_tabHypertension.TabPages.Remove(m_objView.m_tabPageCRBRS);
                        m_objCurrentMain = null;
                        // Hides all problem rows of the deleted record; this uses m_dtSOAP
                        // directly, so the problem table must have been created before.
                        m_dtSOAP.DefaultView.RowFilter = "chroniceid = 0";
                        MessageBox.Show("删除慢病记录成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("删除慢病记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                return;
            }
            #endregion

            //删除慢病问题描述内容
            #region 删除慢病问题记录
            switch (m_objView.m_tabHypertension.SelectedTab.Name)
            {
                case ("m_tabpQuestion"):
                    // Nothing happens without a selected problem row.
                    if (m_objView.m_dgvDesQuestion.CurrentRow == null)
                        return;
                    // Column 0 of the bound row is the sequence id; an id of zero or less is
                    // treated as a problem taken from the outpatient record and is refused with a
                    // message.
                    long p_lngMainPQSeqId = Convert.ToInt64((m_objView.m_dgvDesQuestion.CurrentRow.DataBoundItem as DataRowView).Row[0]);
                    if (p_lngMainPQSeqId > 0)
                    {
                        if (MessageBox.Show("确定要删除主要问题记录？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                        {
                            if (m_objDomain.m_lngDelChnoricesoap(p_lngMainPQSeqId) > 0)
                            {
                                m_objView.m_mthClearMainQuestion();
                                (m_objView.m_dgvDesQuestion.CurrentRow.DataBoundItem as DataRowView).Row.Delete();
                                m_dtSOAP.AcceptChanges();
                                MessageBox.Show("删除主要问题记录成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("删除主要问题记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    else MessageBox.Show("该记录取自门诊病历，不能删除或修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                #endregion

                #region 删除慢病防治效果评价记录
                case ("m_tabpApprices"):
                    // Nothing happens when no appraisal is selected.
                    if (m_objView.m_cboHistoryGreadYear.SelectedValue == null)
                        return;
                    // The appraisal combo yields the VO as its value; only stored appraisals with
                    // a positive sequence id are deleted, and no confirmation is asked.
                    clsEffectAppraise_VO eaVO = m_objView.m_cboHistoryGreadYear.SelectedValue as clsEffectAppraise_VO;
                    if (eaVO != null && eaVO.m_lngSeqID > 0)
                    {
                        if (m_objDomain.m_lngDelAppraiseEffect(eaVO.m_lngSeqID) > 0)
                        {
                            if (m_lstAppraise_VO != null)
                                m_lstAppraise_VO.Remove(eaVO);
                            // Rebinding filters by the focused record's sequence id, so only its
                            // remaining appraisals show.
                            m_mthBindingAppraise(m_lstAppraise_VO, m_objView.m_cboHistoryGreadYear, m_objCurrentMain.m_lngSeqId);
                            MessageBox.Show("删除防治效果评价记录成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("删除防治效果评价记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;
                #endregion

                #region 删除慢病行为量表记录
                case ("m_tabPageCRBRS"):
                    if (m_objView.m_cboHistory.SelectedValue == null)
                        return;
                    // Same flow for CRBRS records: the selected VO is deleted by sequence id
                    // without confirmation and removed from the cached list before rebinding.
                    clsCRBRS_VO crbrsVO = m_objView.m_cboHistory.SelectedValue as clsCRBRS_VO;
                    if (crbrsVO != null && crbrsVO.m_lngSeqId > 0)
                    {
                        if (m_objDomain.m_lngDelCRBRSRecord(crbrsVO.m_lngSeqId) > 0)
                        {
                            if (m_lstCRBRS_VO != null)
                                m_lstCRBRS_VO.Remove(crbrsVO);
                            m_mthBindingSource(m_lstCRBRS_VO, m_objView.m_cboHistory);
                            MessageBox.Show("删除脑血管病CRBRS行为量表记录成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("删除脑血管病CRBRS行为量表记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;
                #endregion

                //删除高血压随访记录
                case ("m_tbpGXYVisitRecord"):
                    // The history box's Tag holds the selected visit's sequence id; a null Tag
                    // means nothing is selected and nothing is deleted.
                    if (m_objView.m_cboCheckedHistory.Tag == null)
                        return;
                    long p_lngSeqIdGXY = Convert.ToInt64(m_objView.m_cboCheckedHistory.Tag.ToString());
                    if (p_lngSeqIdGXY > 0)
                    {
                        // Deletion asks for confirmation; OK deletes in the database, clears the
                        // visit pane, removes the visit from the cached list and rebinds the box.
                        if (MessageBox.Show("是否确定删除该条高血压随访记录！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                        {
                            if (m_objDomain.m_lngDeleteGXYVisitRecord(p_lngSeqIdGXY) > 0)
                            {
                                m_objView.m_mthClearGXYVisitRecordView(1);

                                int intIndex = m_mthFindIndex(m_lstGXYVisitRecord_VO, p_lngSeqIdGXY);
                                m_lstGXYVisitRecord_VO.RemoveAt(intIndex);
                                m_mthBindingSource(m_lstGXYVisitRecord_VO, m_objView.m_cboCheckedHistory);
                                MessageBox.Show("删除高血压随访记录记录成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("删除高血压随访记录记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    break;
                //删除糖尿病随访记录
                case ("m_tbpTNBVisitRecord"):
                    // Same flow for the older TNB tab.
                    if (m_objView.m_cboTNBHistoryRecord.Tag == null)
                        return;
                    long p_lngSeqIdTNB = Convert.ToInt64(m_objView.m_cboTNBHistoryRecord.Tag.ToString());
                    if (p_lngSeqIdTNB > 0)
                    {
                        if (MessageBox.Show("是否确定删除该条糖尿病随访记录！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                        {
                            if (m_objDomain.m_lngDeleteTNBVisitRecord(p_lngSeqIdTNB) > 0)
                            {
                                m_objView.m_mthClearTNBVisitRecordView(1);
                                int intIndex = m_mthFindIndex(m_lstTNBVisitRecord_VO, p_lngSeqIdTNB);
                                m_lstTNBVisitRecord_VO.RemoveAt(intIndex);
                                m_mthBindingSource(m_lstTNBVisitRecord_VO, m_objView.m_cboTNBHistoryRecord);
                                MessageBox.Show("删除糖尿病随访记录成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("删除糖尿病随访记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    break;
                //删除冠心病随访记录
                case ("m_tbpGXBVisitRecord"):
                    // Same flow for GXB visits.
                    if (m_objView.m_cboGXBHistoryRecord.Tag == null)
                        return;
                    long p_lngSeqIdGXB = Convert.ToInt64(m_objView.m_cboGXBHistoryRecord.Tag.ToString());
                    if (p_lngSeqIdGXB > 0)
                    {
                        if (MessageBox.Show("是否确定删除该条冠心病随访记录！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                        {
                            if (m_objDomain.m_lngDeleteGXBVisitRecord(p_lngSeqIdGXB) > 0)
                            {
                                m_objView.m_mthClearGXBVisitRecordView();
                                int intIndex = m_mthFindIndex(m_lstGXBVisitRecord_VO, p_lngSeqIdGXB);
                                m_lstGXBVisitRecord_VO.RemoveAt(intIndex);
                                m_mthBindingSource(m_lstGXBVisitRecord_VO, m_objView.m_cboGXBHistoryRecord);
                                MessageBox.Show("删除冠心病随访记录成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("删除冠心病随访记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    break;
                //删除肿瘤随访记录
                case ("m_tbpZLVisitRecord"):
                    // Same flow for ZL visits.
                    if (m_objView.m_cboZLVisitRecord.Tag == null)
                        return;
                    long p_lngSeqIdZL = Convert.ToInt64(m_objView.m_cboZLVisitRecord.Tag.ToString());
                    if (p_lngSeqIdZL > 0)
                    {
                        if (MessageBox.Show("是否确定删除该条肿瘤随访记录！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                        {
                            if (m_objDomain.m_lngDeleteZLVisitRecord(p_lngSeqIdZL) > 0)
                            {
                                m_objView.m_mthClearZLVisitRecordView();
                                int intIndex = m_mthFindIndex(m_lstZLVisitRecord_VO, p_lngSeqIdZL);
                                m_lstZLVisitRecord_VO.RemoveAt(intIndex);
                                m_mthBindingSource(m_lstZLVisitRecord_VO, m_objView.m_cboZLVisitRecord);
                                MessageBox.Show("删除肿瘤随访记录成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("删除肿瘤随访记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    break;
                //删除脑卒中随访记录
                case ("m_tbpNCZVisitRecord"):
                    // Same flow for NCZ visits.
                    if (m_objView.m_cboNCZVisitRecord.Tag == null)
                        return;
                    long p_lngSeqIdNCZ = Convert.ToInt64(m_objView.m_cboNCZVisitRecord.Tag.ToString());
                    if (p_lngSeqIdNCZ > 0)
                    {
                        if (MessageBox.Show("是否确定删除该条脑卒中随访记录！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                        {
                            if (m_objDomain.m_lngDeleteNCZVisitRecord(p_lngSeqIdNCZ) > 0)
                            {
                                m_objView.m_mthClearNCZVisitRecordView();
                                int intIndex = m_mthFindIndex(m_lstNCZVisitRecord_VO, p_lngSeqIdNCZ);
                                m_lstNCZVisitRecord_VO.RemoveAt(intIndex);
                                m_mthBindingSource(m_lstNCZVisitRecord_VO, m_objView.m_cboNCZVisitRecord);
                                MessageBox.Show("删除脑卒中随访记录成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("删除脑卒中随访记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    break;
                //删除高血压随访记录国标
                case ("m_tbpGXYVisitRecord_GB"):
                    // The 国标 GXY tab deletes from the same GXY list and rebinds its own history
                    // box.
                    if (m_objView.m_cboGXYVisitHistory.Tag == null)
                        return;
                    long p_lngSeqIdGXY1 = Convert.ToInt64(m_objView.m_cboGXYVisitHistory.Tag.ToString());
                    if (p_lngSeqIdGXY1 > 0)
                    {
                        if (MessageBox.Show("是否确定删除该条高血压随访记录！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                        {
                            if (m_objDomain.m_lngDeleteGXYVisitRecord(p_lngSeqIdGXY1) > 0)
                            {
                                m_objView.m_mthClearGXYVisitRecordView(1);

                                int intIndex = m_mthFindIndex(m_lstGXYVisitRecord_VO, p_lngSeqIdGXY1);
                                m_lstGXYVisitRecord_VO.RemoveAt(intIndex);
                                m_mthBindingSource(m_lstGXYVisitRecord_VO, m_objView.m_cboGXYVisitHistory);
                                MessageBox.Show("删除高血压随访记录记录成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("删除高血压随访记录记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    break;
                //删除糖尿病随访记录国标
                case ("m_tbpTNBVisitRecord_GB"):
                    // The 国标 TNB tab deletes from the same TNB list and rebinds its own history
                    // box.
                    if (m_objView.m_cboTNBVisitHistory.Tag == null)
                        return;
                    long p_lngSeqIdTNB1 = Convert.ToInt64(m_objView.m_cboTNBVisitHistory.Tag.ToString());
                    if (p_lngSeqIdTNB1 > 0)
                    {
                        if (MessageBox.Show("是否确定删除该条糖尿病随访记录！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                        {
                            if (m_objDomain.m_lngDeleteTNBVisitRecord(p_lngSeqIdTNB1) > 0)
                            {
                                m_objView.m_mthClearTNBVisitRecordView(1);
                                int intIndex = m_mthFindIndex(m_lstTNBVisitRecord_VO, p_lngSeqIdTNB1);
                                m_lstTNBVisitRecord_VO.RemoveAt(intIndex);
                                m_mthBindingSource(m_lstTNBVisitRecord_VO, m_objView.m_cboTNBVisitHistory);
                                MessageBox.Show("删除糖尿病随访记录成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("删除糖尿病随访记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 打开居民档案
        /// </summary>
        internal void m_mthInhabitantInfo()
        {
            // Needs a current resident; the resident file opens in mode 2, which the existing
            // comment lists as display.
            if (m_objCurrentIn == null)
                return;
            try
            {
                //---查看居民档案
                clsInhabitantRecord_VO p_objInhabitantRecord = new clsInhabitantRecord_VO();
                p_objInhabitantRecord.m_strINHABITANTCODE_CHR = m_objCurrentIn.m_strInhabitantID;
                //clsInhabitantRecord_VO p_objInhabitantRecord, 1-编辑 2-显示
                clsCtl_SameFuctionInModules.m_mthViewInhabitant(p_objInhabitantRecord, 2, m_objView.FindForm());
            }
            catch (Exception exp)
            {
                // Any exception from opening the file is shown as a message instead of propagating
                // to the view.
                MessageBox.Show(exp.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        /// <summary>
        /// 增加新的个人居民
        /// </summary>
        internal void m_mthAddMember()
        {
            // An empty VO goes into the create dialog, and the dialog hands the entered resident
            // back through m_objRecord.
            clsInhabitantBaseInfo_VO objInBasrecord = new clsInhabitantBaseInfo_VO();

            //过滤非糖尿病随访 所需字典
            m_dtDictSet.DefaultView.RowFilter = @"dictkind_chr = 12 or dictkind_chr = 14 or dictkind_chr = 15 or dictkind_chr = 23 or dictkind_chr = 16 or 
                                                    dictkind_chr = 17 or dictkind_chr = 18 or dictkind_chr = 20";

            // ToTable passes the dialog a copy of just the dictionary kinds in the filter above;
            // the filter itself stays on m_dtDictSet's DefaultView after the call.
            frmCreateMember memberWin = new frmCreateMember(m_dtDictSet.DefaultView.ToTable(), m_dtEmployee, 0, objInBasrecord);
            memberWin.ShowDialog();
            objInBasrecord = memberWin.m_objRecord;
            // The dialog is disposed only after its record has been read.
            memberWin.Dispose();
            // Only a returned record with a resident id counts as created; its fields are copied
            // into a clsChrInBasInfo for the view.
            if (objInBasrecord != null && !string.IsNullOrEmpty(objInBasrecord.m_strInhabitantID))
            {
                clsChrInBasInfo objtemp = new clsChrInBasInfo();
                objtemp.m_strInhabitantID = objInBasrecord.m_strInhabitantID;
                objtemp.m_strInhabitantName = objInBasrecord.m_strInhabitantName;
                objtemp.m_strFamilyCode = objInBasrecord.m_strFamilyCode;
                objtemp.m_strSex = objInBasrecord.m_strSex;
                objtemp.m_strBirthday = objInBasrecord.m_strBirthday;
                objtemp.m_strPhoneNum = objInBasrecord.m_strPhoneNum;
                objtemp.m_strAddress = objInBasrecord.m_strFamilyAddress;
                // Handing the new resident to the view's M_objCurrentMember and activating the
                // view switches the screen to that resident.
                m_objView.M_objCurrentMember = objtemp;
                m_objView.Activate();
            }
        }

        //修改居民档案
        internal void m_mthModifyMemberRecord()
        {
            // Needs a current resident with an id, which the dialog receives so it edits that
            // resident's base information.
            if (m_objCurrentIn == null || string.IsNullOrEmpty(m_objCurrentIn.m_strInhabitantID))
                return;
            clsInhabitantBaseInfo_VO in_VO = new clsInhabitantBaseInfo_VO();
            //过滤非慢萍所需字典
            m_dtDictSet.DefaultView.RowFilter = @"dictkind_chr = 12 or dictkind_chr = 14 or dictkind_chr = 15 or dictkind_chr = 23 or dictkind_chr = 16 or 
                                                    dictkind_chr = 17 or dictkind_chr = 18 or dictkind_chr = 20";

            frmCreateMember memWin = new frmCreateMember(m_dtDictSet.DefaultView.ToTable(), m_dtEmployee, 0, m_objCurrentIn.m_strInhabitantID, in_VO);//m_objCurrentIn.m_strInhabitantID  VO 包含居民ID 用于修改基本信息
            memWin.ShowDialog();
            in_VO = memWin.m_objRecord;
            memWin.Dispose();
            // Only a returned record with a resident id updates the view's current member.
            if (in_VO != null && !string.IsNullOrEmpty(in_VO.m_strInhabitantID))
            {
                clsChrInBasInfo objtemp = new clsChrInBasInfo();
                objtemp.m_strInhabitantID = in_VO.m_strInhabitantID;
                objtemp.m_strInhabitantName = in_VO.m_strInhabitantName;
                objtemp.m_strFamilyCode = in_VO.m_strFamilyCode;
                objtemp.m_strSex = in_VO.m_strSex;
                objtemp.m_strBirthday = in_VO.m_strBirthday;
                objtemp.m_strPhoneNum = in_VO.m_strPhoneNum;
                objtemp.m_strAddress = in_VO.m_strFamilyAddress;
                m_objView.M_objCurrentMember = objtemp;
                // The view's header information is redrawn from m_objCurrentIn.
                m_objView.m_mthSetHBBaseInfo(m_objCurrentIn);
            }
        }
        #endregion

        #region 合并症
        /// <summary>
        /// 保存慢病合并症
        /// </summary>
        /// <param name="p_objSyndromeArr"></param>
        /// <returns></returns>
        internal bool m_blnSaveSyndrome()
        {
            // Without a focused disease record nothing is saved and false is returned, which also
            // stops m_mthSave.
            if (m_objCurrentMain == null)
                return false;
            // EndEdit commits a cell still being edited into the table so the checks and row
            // states below see it.
            m_objView.m_dgvSyndrome.EndEdit();
            if (m_objView.m_blnCheckChroniceSyndromeNotNull())
                return false;
            m_objView.m_dgvSyndrome.EndEdit();
            // An empty table means nothing to save and counts as success.
            if (m_dtSyndrome == null || m_dtSyndrome.Rows.Count <= 0)
            {
                return true;
            }
            //此段只适用于ado 数据集  顺序： 删除 更新 新增
            //删除的
            DataTable dtTemp = null;

            if (m_dtSyndrome != null)
            {
                // GetChanges(Deleted) returns a copy holding only deleted rows; their values must
                // be read through the Original version because deleted rows have no current
                // values.
                dtTemp = m_dtSyndrome.GetChanges(DataRowState.Deleted);
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    List<long> lstSeqId = new List<long>();
                    long lngSeqId = 0;
                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        // Deleted rows that were never stored have no sequence id and are skipped;
                        // only positive ids are sent.
                        if (dtTemp.Rows[i]["seqid_int", DataRowVersion.Original] == DBNull.Value)
                            continue;
                        lngSeqId = Convert.ToInt64(
                            dtTemp.Rows[i]["seqid_int", DataRowVersion.Original]);
                        if (lngSeqId > 0)
                            lstSeqId.Add(lngSeqId);
                    }
                    if (lstSeqId.Count > 0)
                    {
                        // All deleted ids are sent in one call, and a failure stops before updates
                        // or inserts are attempted.
                        if (m_objDomain.m_lngDelChroniceSyndrome(lstSeqId.ToArray()) <= 0)
                        {
                            MessageBox.Show("保存慢病并发症失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }
                }
                //更新的
                dtTemp = m_dtSyndrome.GetChanges(DataRowState.Modified);
                // Each modified row is sent whole, stamped with the logged-in employee id as
                // operator.
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    clsChroniceSyndromeVO[] objArr = new clsChroniceSyndromeVO[dtTemp.Rows.Count];
                    clsChroniceSyndromeVO obj = null;
                    DataRow dr = null;
                    for (int i = 0; i < objArr.Length; i++)
                    {
                        dr = dtTemp.Rows[i];
                        obj = new clsChroniceSyndromeVO();
                        obj.m_lngSEQID_INT = dr["seqid_int"] != DBNull.Value ? Convert.ToInt64(dr["seqid_int"]) : 0;
                        obj.m_strINHABITANTID_VCHR = dr["inhabitantid_vchr"].ToString();
                        obj.m_lngCHRONICEID_INT = dr["chroniceid_int"] != DBNull.Value ? Convert.ToInt64(dr["chroniceid_int"]) : 0;
                        obj.m_lngSYNDROME_INT = dr["syndrome_int"] != DBNull.Value ? Convert.ToInt64(dr["syndrome_int"]) : 0;
                        obj.m_strSYNDATE_DAT = dr["syndate_dat"].ToString();
                        obj.m_strOPERATORID_CHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                        objArr[i] = obj;
                    }
                    // A failed update stops before new rows are inserted.
                    if (m_objDomain.m_lngUpdateChroniceSyndrome(objArr) <= 0)
                    {
                        MessageBox.Show("保存慢病并发症失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                }
                //新增的
                DataView dv = new DataView(m_dtSyndrome, null, null,
                    DataViewRowState.Added);
                // The Added view lists new rows, and the ids returned by the data layer are
                // written back to those rows by position, so their order must match objArr.
                if (dv != null && dv.Count > 0)
                {
                    clsChroniceSyndromeVO[] objArr = new clsChroniceSyndromeVO[dv.Count];
                    clsChroniceSyndromeVO obj = null;
                    DataRow dr = null;
                    for (int i = 0; i < objArr.Length; i++)
                    {
                        dr = dv[i].Row;
                        obj = new clsChroniceSyndromeVO();
                        obj.m_strINHABITANTID_VCHR = dr["inhabitantid_vchr"].ToString();
                        obj.m_lngCHRONICEID_INT = dr["chroniceid_int"] != DBNull.Value ? Convert.ToInt64(dr["chroniceid_int"]) : 0;
                        obj.m_lngSYNDROME_INT = dr["syndrome_int"] != DBNull.Value ? Convert.ToInt64(dr["syndrome_int"]) : 0;
                        obj.m_strSYNDATE_DAT = dr["syndate_dat"].ToString();
                        // New rows carry no sequence id; the operator is the logged-in employee.
                        obj.m_strOPERATORID_CHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                        objArr[i] = obj;
                    }
                    long[] lngSeqIdArr = null;
                    if (m_objDomain.m_lngSaveChroniceSyndrome(objArr, out lngSeqIdArr) <= 0)
                    {
                        MessageBox.Show("保存慢病并发症失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                    if (lngSeqIdArr != null && lngSeqIdArr.Length > 0)
                    {
                        for (int i = 0; i < lngSeqIdArr.Length; i++)
                        {
                            // Writing each sequence id back lets a later save delete or update
                            // these rows by id.
                            dv[i].Row["seqid_int"] = lngSeqIdArr[i];
                        }
                    }
                }
            }
            // AcceptChanges makes the current rows the new baseline, so the next save starts with
            // no pending changes; it runs only after every step above succeeded.
            m_dtSyndrome.AcceptChanges();
            return true;
        }
        #endregion

        #region CRBRS行为量表
        internal void m_mthGetCRBRSRecords(long p_lngMainSeqId)
        {
            // A sequence id of zero or less loads nothing and leaves the list and combo box as
            // they were.
            if (p_lngMainSeqId <= 0)
                return;
            // The list is cleared before the query, so a failed query leaves it empty while the
            // combo box keeps its old binding.
            if (m_lstCRBRS_VO == null)
                m_lstCRBRS_VO = new List<clsCRBRS_VO>();
            else
                m_lstCRBRS_VO.Clear();
            clsCRBRS_VO[] crbrsArr = null;
            if (m_objDomain.m_lngGetCRBRSRecords(p_lngMainSeqId, out crbrsArr) <= 0)
            {
                MessageBox.Show("获取CRBRS行为量表记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (crbrsArr != null && crbrsArr.Length > 0)
                    m_lstCRBRS_VO.AddRange(crbrsArr);
                // The combo box is rebound even when no record came back, and the first bound
                // record, if any, is shown in the CRBRS pane.
                m_mthBindingSource(m_lstCRBRS_VO, m_objView.m_cboHistory);
                if (m_objView.m_cboHistory.SelectedValue != null)
                {
                    clsCRBRS_VO cbrbs_vo = m_objView.m_cboHistory.SelectedValue as clsCRBRS_VO;
                    m_objView.m_mthSetCRBRSView(cbrbs_vo);
                }
            }
        }

        /// <summary>
        /// 绑定选择的DataSource
        /// </summary>
        /// <param name="p_lstAppraise"></param>
        /// <param name="p_ctlBox"></param>
        internal void m_mthBindingSource(List<clsCRBRS_VO> p_lstCRBRS, ComboBox p_ctlBox)
        {
            // Same pattern as the visit bindings: the combo shows the record date and yields the
            // CRBRS VO.
            p_ctlBox.DataSource = null;
            p_ctlBox.DisplayMember = "M_strRecordDate";
            p_ctlBox.ValueMember = "M_objCRBRS";
            BindingSource bs = new BindingSource();
            if (p_lstCRBRS != null)
            {
                for (int i = 0; i < p_lstCRBRS.Count; i++)
                {
                    bs.Add(p_lstCRBRS[i]);
                }
            }
            p_ctlBox.DataSource = bs;
        }

        internal int m_mthFindIndex(List<clsCRBRS_VO> p_lstCRBRS, long p_lngSeqId)
        {
            // Returns the first index with the sequence id, or -1; the list must not be null.
            for (int j = 0; j < p_lstCRBRS.Count; j++)
            {
                if (p_lstCRBRS[j].m_lngSeqId == p_lngSeqId)
                    return j;
            }
            return -1;
        }

        /// <summary>
        /// 保存脑血管病CRBRS行为量表
        /// </summary>
        /// <param name="p_intType"></param>
        /// <returns></returns>
        internal bool m_blnSaveCRBRS()
        {
            /*  保存脑血管病CRBRS行为量表  PM-18   */
            if (m_objView.m_blnCheckedHasDate())
            {
                // Missing required CRBRS fields stop the save with false.
                if (this.m_objView.m_blnCRBRSCheckNotNull())
                    return false;

                // FindString returns the first history entry whose text starts with the date
                // picker's text, so a record already made on that day is found even when the form
                // was opened blank.
                int intIndex = m_objView.m_cboHistory.FindString(m_objView.m_dtpCRBRSDate.Text);

                // Inserts only when the form holds no stored record and no record exists for that
                // date.
                if (m_objView.m_dtpCRBRSDate.Tag == null && intIndex < 0)
                {
                    clsCRBRS_VO m_objCRBRS = new clsCRBRS_VO();
                    m_objView.m_mthGetCRBRSView(ref m_objCRBRS);
                    m_objCRBRS.m_intSTATUS_INT = 1;
                    m_objCRBRS.m_lngMainSeqId = m_objCurrentMain.m_lngSeqId;
                    m_objCRBRS.m_strINHABITANTID_CHR = m_objCurrentIn.m_strInhabitantID;
                    // The new sequence id comes back through the out argument, and the VO is then
                    // kept in the date Tag, inserted at index 0 and selected.
                    if (m_objDomain.m_lngInsertCRBRSRecord(m_objCRBRS, out m_objCRBRS.m_lngSeqId) <= 0)
                    {
                        MessageBox.Show("保存CRBRS行为量表失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    m_objView.m_dtpCRBRSDate.Tag = m_objCRBRS;

                    if (m_lstCRBRS_VO == null) m_lstCRBRS_VO = new List<clsCRBRS_VO>();
                    
                    m_lstCRBRS_VO.Insert(0, m_objCRBRS);
                    m_mthBindingSource(m_lstCRBRS_VO, m_objView.m_cboHistory);

                    m_objView.m_cboHistory.SelectedValue = m_objCRBRS;
                }
                else
                {
                    
                    // A blank form dated on an existing record's day takes that record as its Tag;
                    // answering No reselects it and returns true without saving.
                    if (m_objView.m_dtpCRBRSDate.Tag == null && intIndex >= 0)
                    {
                        // The FindString index is used on the BindingSource, which holds the items
                        // in the same order as the combo box.
                        m_objView.m_dtpCRBRSDate.Tag =
                            (clsCRBRS_VO)((BindingSource)m_objView.m_cboHistory.DataSource)[intIndex];
                        if (MessageBox.Show("已经存在本天的评价，是否进行更新？", "操作询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            m_objView.m_cboHistory.SelectedValue = m_objView.m_dtpCRBRSDate.Tag;
                            return true;
                        }
                    }
                    clsCRBRS_VO m_objCRBRS = new clsCRBRS_VO();
                    m_objView.m_mthGetCRBRSView(ref m_objCRBRS);
                    m_objCRBRS.m_intSTATUS_INT = 1;
                    m_objCRBRS.m_lngMainSeqId = m_objCurrentMain.m_lngSeqId;
                    m_objCRBRS.m_strINHABITANTID_CHR = m_objCurrentIn.m_strInhabitantID;
                    // The update reuses the stored record's sequence id and is sent only when
                    // m_mthEquals reports a change.
                    m_objCRBRS.m_lngSeqId = ((m_objView.m_dtpCRBRSDate.Tag as clsCRBRS_VO).m_lngSeqId);
                    if (!m_objCRBRS.m_mthEquals(m_objView.m_dtpCRBRSDate.Tag as clsCRBRS_VO))
                    {
                        if (m_objDomain.m_lngUpdateCRBRSRecord(m_objCRBRS) <= 0)
                        {
                            MessageBox.Show("保存CRBRS行为量表失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                        m_objView.m_dtpCRBRSDate.Tag = m_objCRBRS;

                        // The updated VO replaces the cached one before rebinding and reselecting.
                        int index = m_mthFindIndex(m_lstCRBRS_VO, m_objCRBRS.m_lngSeqId);
                        if (index >= 0)
                            m_lstCRBRS_VO[index] = m_objCRBRS;
                        m_mthBindingSource(m_lstCRBRS_VO, m_objView.m_cboHistory);
                        m_objView.m_cboHistory.SelectedValue = m_objCRBRS;
                    }
                }
            }
            return true;
        }
        #endregion

        #region 防治效果评价
        /// <summary>
        /// 保存或更新 防治效果评价 需要同时具备生成图但是
        /// </summary>
        /// <param name="p_intType"></param>
        /// <returns></returns>
        internal bool m_blnSaveAppraise()
        {
            // Missing required appraisal fields stop the save with false.
            if (this.m_objView.m_blnCheckAppraiseNotNull())
                return false;

            clsEffectAppraise_VO m_objEffectApraise = new clsEffectAppraise_VO();
            m_objView.m_mthGetAppraiseVO(ref m_objEffectApraise);
            m_objEffectApraise.m_intSTATUS_INT = 1;
            // The appraisal is tied to the focused record's sequence id, so m_objCurrentMain must
            // be set.
            m_objEffectApraise.m_lngMainSeqID = m_objCurrentMain.m_lngSeqId;
            // An appraisal is identified by start date, end date and main sequence id; with no
            // cached match it is inserted.
            int intIndex = m_intFindAppraiseIndex(m_lstAppraise_VO, m_objEffectApraise);
            if (intIndex < 0)
            {
                m_objEffectApraise.m_lngMainSeqID = m_objCurrentMain.m_lngSeqId;
                m_objEffectApraise.m_strINHABITANTID_CHR = m_objCurrentIn.m_strInhabitantID;
                // The record date is the local time of saving, set only for new appraisals.
                m_objEffectApraise.m_strRECORDDATE_DAT = System.DateTime.Now.ToString();
                // Before the insert the chart series are rebuilt from check results in the
                // appraisal period, replacing whatever the form held.
                m_mthCheckAndChangeToPLine(ref m_objEffectApraise);
                if (m_objDomain.m_lngSaveAppraiseEffect(m_objEffectApraise, out m_objEffectApraise.m_lngSeqID) <= 0)
                {
                    MessageBox.Show("保存慢病防治效果评价失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (m_lstAppraise_VO == null)
                    m_lstAppraise_VO = new List<clsEffectAppraise_VO>();
                // New appraisals go to index 0 and are selected after rebinding.
                m_lstAppraise_VO.Insert(0, m_objEffectApraise);
                m_mthBindingAppraise(m_lstAppraise_VO, m_objView.m_cboHistoryGreadYear, m_objCurrentMain.m_lngSeqId);
                m_objView.m_cboHistoryGreadYear.SelectedValue = m_objEffectApraise;
                return true;
            }
            // A match keeps the stored appraisal's ids, resident and record date, so only the
            // remaining fields can change.
            clsEffectAppraise_VO objAppraise = m_lstAppraise_VO[intIndex];
            m_objEffectApraise.m_lngSeqID = objAppraise.m_lngSeqID;
            m_objEffectApraise.m_lngMainSeqID = objAppraise.m_lngMainSeqID;
            m_objEffectApraise.m_strINHABITANTID_CHR = objAppraise.m_strINHABITANTID_CHR;
            m_objEffectApraise.m_strRECORDDATE_DAT = objAppraise.m_strRECORDDATE_DAT;
            // Yes rebuilds the series from check results and always updates; No keeps the form's
            // series and updates only when something differs.
            if (MessageBox.Show("该年度已经评价过，是否更新评价！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                m_mthCheckAndChangeToPLine(ref m_objEffectApraise);
                if (m_objDomain.m_lngUpdateAppraiseEffect(m_objEffectApraise) <= 0)
                {
                    MessageBox.Show("保存慢病防治效果评价失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // The cache entry is replaced and the combo rebound and reselected after the
                // update.
                m_lstAppraise_VO[intIndex] = m_objEffectApraise;
                m_mthBindingAppraise(m_lstAppraise_VO, m_objView.m_cboHistoryGreadYear, m_objCurrentMain.m_lngSeqId);
                m_objView.m_cboHistoryGreadYear.SelectedValue = m_objEffectApraise;
                return true;
            }
            // On No, the database is written only when m_mthEquals reports a difference.
            if (!m_objEffectApraise.m_mthEquals(objAppraise))
            {
                if (m_objDomain.m_lngUpdateAppraiseEffect(m_objEffectApraise) <= 0)
                {
                    MessageBox.Show("保存慢病防治效果评价失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

            }
            // The cache entry is replaced and rebound even when nothing was written.
            m_lstAppraise_VO[intIndex] = m_objEffectApraise;
            m_mthBindingAppraise(m_lstAppraise_VO, m_objView.m_cboHistoryGreadYear, m_objCurrentMain.m_lngSeqId);
            m_objView.m_cboHistoryGreadYear.SelectedValue = m_objEffectApraise;
            return true;
        }

        /// <summary>
        /// 获取当前慢病亚型的防治效果评价
        /// </summary>
        /// <param name="p_strInhabitantId"></param>
        internal void m_mthGetAppraiseRecord(string p_strInhabitantId)
        {
            // Loads the appraisals of every disease record of the resident; an empty id does
            // nothing.
            if (string.IsNullOrEmpty(p_strInhabitantId))
                return;
            // The list is cleared first, so after a failed load it holds only what the data
            // layer's out argument carried, usually nothing.
            if (m_lstAppraise_VO == null)
                m_lstAppraise_VO = new List<clsEffectAppraise_VO>();
            else
                m_lstAppraise_VO.Clear();
            clsEffectAppraise_VO[] objArr = null;
            if (m_objDomain.m_lngGetAppraiseEffect(p_strInhabitantId, out objArr) <= 0)
            {
                MessageBox.Show("获取年度效果评价记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (objArr != null && objArr.Length > 0)
                m_lstAppraise_VO.AddRange(objArr);
        }

        /// <summary>
        /// 绑定选择的DataSource
        /// </summary>
        /// <param name="p_lstAppraise"></param>
        /// <param name="p_ctlBox"></param>
        internal void m_mthBindingAppraise(List<clsEffectAppraise_VO> p_lstAppraise_VO, ComboBox p_ctlBox, long p_lngMainSeqID)
        {
            // Only appraisals whose main sequence id equals p_lngMainSeqID are bound; the combo
            // shows the appraisal year and yields the VO.
            p_ctlBox.DataSource = null;
            p_ctlBox.ValueMember = "M_objEffectAppraise";
            p_ctlBox.DisplayMember = "M_strAppraiseYear";
            BindingSource bs = new BindingSource();
            if (p_lstAppraise_VO != null)
            {
                for (int i = 0; i < p_lstAppraise_VO.Count; i++)
                {
                    if (p_lstAppraise_VO[i].m_lngMainSeqID == p_lngMainSeqID)
                        bs.Add(p_lstAppraise_VO[i]);
                }
            }
            p_ctlBox.DataSource = bs;
        }

        /// <summary>
        /// 通过日期查找 防治效果评价
        /// </summary>
        /// <param name="p_lstAppraise_VO"></param>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strEndDat"></param>
        /// <returns></returns>
        internal int m_intFindAppraiseIndex(List<clsEffectAppraise_VO> p_lstAppraise_VO, string p_strStartDat, string p_strEndDat, long p_lngMainSeqid)
        {
            // An unloaded or empty list returns -1 without searching.
            if (p_lstAppraise_VO == null || p_lstAppraise_VO.Count <= 0)
                return -1;
            for (int i = 0; i < p_lstAppraise_VO.Count; i++)
            {
                // All three must match, with dates compared as text, so the same dates written
                // another way count as a different appraisal.
                if (p_lstAppraise_VO[i].m_strStartDate_dat == p_strStartDat
                    && p_lstAppraise_VO[i].m_strEndDat_dat == p_strEndDat && p_lstAppraise_VO[i].m_lngMainSeqID == p_lngMainSeqid)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 通过日期查找 防治效果评价
        /// </summary>
        /// <param name="p_lstAppraise_VO"></param>
        /// <param name="p_lstAppraise_VO"></param>
        /// <returns></returns>
        internal int m_intFindAppraiseIndex(List<clsEffectAppraise_VO> p_lstAppraise_VO, clsEffectAppraise_VO p_objRecord)
        {
            // A null record or an empty list returns -1.
            if ((p_lstAppraise_VO == null || p_lstAppraise_VO.Count <= 0) ||
                 p_objRecord == null)
                return -1;
            return m_intFindAppraiseIndex(p_lstAppraise_VO,
                p_objRecord.m_strStartDate_dat, p_objRecord.m_strEndDat_dat, p_objRecord.m_lngMainSeqID);
        }
        #endregion

        #region  将慢病防治效果评价里的图形数据 转化为 字符串保存起来
        /// <summary>
        /// 将字符串转化为 数据集合
        /// </summary>
        /// <param name="p_strCheckResult"></param>
        /// <param name="p_clrColor"></param>
        /// <returns></returns>
        internal ControlLibrary.clsNewPlanarLine m_cplChangeToPlanarLine(string p_strCheckResult, string p_strLineDesc, Color p_clrColor)
        {
            // Empty input returns null.
            if (string.IsNullOrEmpty(p_strCheckResult))
                return null;
            //(2012,5.5)
            string[] strItemsArr = p_strCheckResult.Split(new char[] { ';' });
            // Input is label,value pairs separated by ';': "a,120;b,0;x" gives one point, value
            // 120 labelled a, while the zero value and the entry without a comma are dropped.
            if (strItemsArr != null && strItemsArr.Length > 0)
            {
                List<double> xList = new List<double>();
                List<string> yList = new List<string>();
                double dblTemp;
                string[] itemTemp = null;
                for (int i = 0; i < strItemsArr.Length; i++)// "2012.01,10" "
                {
                    itemTemp = strItemsArr[i].Split(new char[] { ',' });
                    // Entries that do not split into exactly two parts at ',' are skipped.
                    if (itemTemp == null || itemTemp.Length != 2)
                        continue;
                    // A value that fails to parse leaves 0, which the next check skips, as it does
                    // negative values.
                    double.TryParse(itemTemp[1], out dblTemp);
                    if (dblTemp <= 0)
                        continue;
                    // Values go to xList and labels to yList in the same order, so index i of both
                    // describes one point.
                    xList.Add(dblTemp);
                    yList.Add(itemTemp[0]);
                }
                // With no valid point the result is null, which callers test before adding the
                // line.
                if (xList.Count > 0)
                {
                    ControlLibrary.clsNewPlanarLine line =
                      new ControlLibrary.clsNewPlanarLine(xList, yList, p_strLineDesc);
                    // The colour is set after construction, so the caller's colour replaces any
                    // default.
                    line.m_clrColor = p_clrColor;
                    return line;
                }
            }
            return null;
        }

        /// <summary>
        /// 将PLine  转化为  字符串
        /// </summary>
        /// <param name="p_objPL"></param>
        /// <returns></returns>
        internal string m_strPlanarLineToString(ControlLibrary.clsNewPlanarLine p_objPL)
        {
            // A null line, or one with no values or no labels, becomes the empty string.
            if (p_objPL == null)
                return string.Empty;
            List<double> lstValue = p_objPL.m_lstValue;
            List<string> lstDat = p_objPL.m_lstDesValue;
            if (lstValue == null || lstValue.Count <= 0
                || lstDat == null || lstDat.Count <= 0)
                return string.Empty;
            StringBuilder sb = new StringBuilder();
            // The result is "desc:label,value; label,value": description 收缩压 with labels a and b
            // and values 120 and 130 gives "收缩压:a,120; b,130".
            sb.Append(p_objPL.m_strLineDesc).Append(":");
            // Iterates over the values, so the label list must have at least as many entries.
            for (int i = 0; i < lstValue.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append("; ").Append(lstDat[i]).Append(",").Append(lstValue[i].ToString());
                }
                else
                {
                    sb.Append(lstDat[i]).Append(",").Append(lstValue[i].ToString());
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 将数据表里的 防治效果评价数据  转换为图形数据 待保存
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthCheckAndChangeToPLine(ref clsEffectAppraise_VO p_objRecord)
        {
            // Both result strings are cleared first, so an appraisal without matching check data
            // is saved with empty series.
            p_objRecord.m_strCHECKEDRESULT1_VCHR = "";
            p_objRecord.m_strCHECKEDRESULT2_VCHR = "";
            DataTable dtResult = null;
            // The focused record's disease name picks the series: names containing 高血压 use the two
            // blood items, names containing 糖尿病 use the diabetes items, and other diseases keep
            // empty results.
            if (m_objCurrentMain.m_strChronice.Contains("高血压"))
            {
                if (m_strBloodItem == "0")
                    return;
                // The configured value must split into exactly two ids, such as "A;B"; anything
                // else leaves both results empty.
                string[] strItemIdArr = m_strBloodItem.Split(new char[] { ';' });
                if (strItemIdArr == null || strItemIdArr.Length != 2)
                    return;
                // Check results of the two items in the appraisal period, widened to whole months.
                dtResult = m_dtfGetCheckedResultByYear(p_objRecord.m_strINHABITANTID_CHR,
                    strItemIdArr, p_objRecord.m_strStartDate_dat, p_objRecord.m_strEndDat_dat);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    string[] strTemp = m_strChangePlanarLineToString(strItemIdArr, dtResult);
                    if (strTemp != null)
                    {
                        // Element 1, prefixed 舒张压, goes to result 1 and element 0, prefixed 收缩压,
                        // to result 2; m_mthChangeVOToPlanarLine reads them back with the same
                        // mapping.
                        p_objRecord.m_strCHECKEDRESULT1_VCHR = strTemp[1];
                        p_objRecord.m_strCHECKEDRESULT2_VCHR = strTemp[0];
                    }
                }
            }
            else if (m_objCurrentMain.m_strChronice.Contains("糖尿病"))
            {

                if (m_strDiaItemArr != null && m_strDiaItemArr.Length % 2 == 0)
                {
                    // Takes the ids from even positions: ["A","nameA","B","nameB"] asks for A and
                    // B, and the full array is passed on so each id is paired with the name after
                    // it.
                    string[] temp = new string[m_strDiaItemArr.Length / 2];
                    for (int i = 0; i < temp.Length; i++)
                    {
                        temp[i] = m_strDiaItemArr[i * 2];
                    }
                    dtResult = m_dtfGetCheckedResultByYear(p_objRecord.m_strINHABITANTID_CHR,
                        temp, p_objRecord.m_strStartDate_dat, p_objRecord.m_strEndDat_dat);
                    if (dtResult != null && dtResult.Rows.Count > 0)
                        p_objRecord.m_strCHECKEDRESULT1_VCHR = m_strChangeTableToString(dtResult, m_strDiaItemArr);
                }
            }
        }

        /// <summary>
        /// 根据慢病设置曲线图的标题样式
        /// </summary>
        /// <param name="p_strChronice"></param>
        internal void m_mthSetCtlStytle(string p_strChronice)
        {
            // An empty disease name leaves the chart titles and limit flag untouched.
            if (string.IsNullOrEmpty(p_strChronice))
                return;
            // Limit lines are off unless the name contains 高血压 or 糖尿病; a name containing both ends
            // with the 糖尿病 titles because that block runs second.
            m_objView._m_blnIsNeedLimit = false;
            if (p_strChronice.Contains("高血压"))
            {
                // Title, x-axis and y-axis text, font and colour are written into the view's title
                // objects, which the view later passes to m_mthCreateChart.
                this.m_objView._m_objTitle.m_strText = "舒张、收缩压曲线图";
                this.m_objView._m_objTitle.m_fntFont = new Font("宋体", 16);
                this.m_objView._m_objTitle.m_clrColor = Color.DarkBlue;
                this.m_objView._m_objXTitle.m_strText = "月份";
                this.m_objView._m_objXTitle.m_fntFont = new Font("宋体", 13);
                this.m_objView._m_objXTitle.m_clrColor = Color.Black;
                this.m_objView._m_objYTitle.m_strText = "血压值(单位：mmHg)";
                this.m_objView._m_objYTitle.m_fntFont = new Font("宋体", 13);
                this.m_objView._m_objYTitle.m_clrColor = Color.Black;
                m_objView._m_blnIsNeedLimit = true;
            }
            if (p_strChronice.Contains("糖尿病"))
            {
                // Same title setup for blood sugar, with the same fonts and colours.
                this.m_objView._m_objTitle.m_strText = "血糖曲线图";
                this.m_objView._m_objTitle.m_fntFont = new Font("宋体", 16);
                this.m_objView._m_objTitle.m_clrColor = Color.DarkBlue;
                this.m_objView._m_objXTitle.m_strText = "月份";
                this.m_objView._m_objXTitle.m_fntFont = new Font("宋体", 13);
                this.m_objView._m_objXTitle.m_clrColor = Color.Black;
                this.m_objView._m_objYTitle.m_strText = "血糖值";
                this.m_objView._m_objYTitle.m_fntFont = new Font("宋体", 13);
                this.m_objView._m_objYTitle.m_clrColor = Color.Black;
                m_objView._m_blnIsNeedLimit = true;
            }
        }
        #endregion

        #region 从字符串转化为画图数据 以及 将画图数据 转化成 数据库中
        /// <summary>
        /// 将VO里的数据存储 转换为  数据集合
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_lstPlanarLine"></param>
        internal void m_mthChangeVOToPlanarLine(clsEffectAppraise_VO p_objRecord, ref List<ControlLibrary.clsNewPlanarLine> p_lstPlanarLine)
        {
            // Without a focused record nothing is added to the list.
            if (m_objCurrentMain == null)
                return;
            ControlLibrary.clsNewPlanarLine line = null;
            if (m_objCurrentMain.m_strChronice.Contains("高血压"))
            {
                if (!string.IsNullOrEmpty(p_objRecord.m_strCHECKEDRESULT2_VCHR))
                {
                    // The text up to the first ':' is the stored label and is cut off; the rest is
                    // parsed as label,value pairs. Result 2 becomes the green 收缩压 line, added
                    // before result 1's red 舒张压 line.
                    line = m_cplChangeToPlanarLine(p_objRecord.m_strCHECKEDRESULT2_VCHR.Substring(p_objRecord.m_strCHECKEDRESULT2_VCHR.IndexOf(':') + 1), "收缩压", Color.Green);
                    if (line != null)
                        p_lstPlanarLine.Add(line);
                }
                if (!string.IsNullOrEmpty(p_objRecord.m_strCHECKEDRESULT1_VCHR))
                {
                    line = m_cplChangeToPlanarLine(p_objRecord.m_strCHECKEDRESULT1_VCHR.Substring(p_objRecord.m_strCHECKEDRESULT1_VCHR.IndexOf(':') + 1), "舒张压", Color.Red);
                    if (line != null)
                        p_lstPlanarLine.Add(line);
                }
            }
            else if (m_objCurrentMain.m_strChronice.Contains("糖尿病"))
            {
                if (!string.IsNullOrEmpty(p_objRecord.m_strCHECKEDRESULT1_VCHR))
                {
                    // Diabetes results hold one series per item joined by ">>"; each piece
                    // returned by clsCommon.m_ArrGettoken must be "name:pairs" with exactly one
                    // ':', and the name becomes that line's label.
                    ArrayList arrTemp = clsCommon.m_ArrGettoken(p_objRecord.m_strCHECKEDRESULT1_VCHR, ">>");
                    string[] temp = null;
                    Color color = Color.Black;
                    for (int i = 0; i < arrTemp.Count; i++)
                    {
                        temp = arrTemp[i].ToString().Split(new char[] { ':' });
                        if (temp == null || temp.Length != 2)
                            continue;
                        // All diabetes lines are drawn in black and are told apart by their
                        // labels.
                        line = m_cplChangeToPlanarLine(temp[1], temp[0], color);

                        if (line != null)
                            p_lstPlanarLine.Add(line);
                    }
                }
            }
        }

        /// <summary>
        /// 将数据转化为数据集合的格式
        /// </summary>
        /// <param name="p_objPlanarLineArr"></param>
        /// <param name="p_objRecord"></param>
        internal void m_mthChangePlanarLineToVO(ControlLibrary.clsNewPlanarLine[] p_objPlanarLineArr, ref clsEffectAppraise_VO p_objRecord)
        {
            // Without a focused record the VO is left unchanged.
            if (m_objCurrentMain == null)
                return;
            p_objRecord.m_strCHECKEDRESULT1_VCHR = "";
            p_objRecord.m_strCHECKEDRESULT2_VCHR = "";
            if (m_objCurrentMain.m_strChronice.Contains("高血压"))
            {
                if (p_objPlanarLineArr != null && p_objPlanarLineArr.Length == 2)
                {
                    p_objRecord.m_strCHECKEDRESULT1_VCHR = m_strPlanarLineToString(p_objPlanarLineArr[1]);
                    p_objRecord.m_strCHECKEDRESULT2_VCHR = m_strPlanarLineToString(p_objPlanarLineArr[0]);
                }
            }
            if (m_objCurrentMain.m_strChronice.Contains("糖尿病"))
            {
                // Each non-null line that serializes to a non-empty string is appended with ">>"
                // after it.
                if (p_objPlanarLineArr != null && p_objPlanarLineArr.Length > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    string strTemp = string.Empty;
                    for (int i = 0; i < p_objPlanarLineArr.Length; i++)
                    {
                        if (p_objPlanarLineArr[i] == null)
                            continue;
                        strTemp = m_strPlanarLineToString(p_objPlanarLineArr[i]);
                        if (!string.IsNullOrEmpty(strTemp))
                        {
                            sb.Append(strTemp).Append(">>");
                        }
                    }
                    p_objRecord.m_strCHECKEDRESULT1_VCHR = sb.ToString();
                    // The final ">>" is cut off, so two lines give "A:...>>B:...".
                    if (p_objRecord.m_strCHECKEDRESULT1_VCHR.EndsWith(">>"))
                    {
                        p_objRecord.m_strCHECKEDRESULT1_VCHR = p_objRecord.m_strCHECKEDRESULT1_VCHR.
                            Substring(0, p_objRecord.m_strCHECKEDRESULT1_VCHR.Length - 2);
                    }
                }
            }
        }

        /// <summary>
        /// 根据开始时间和结束时间查找合适的项目集合 
        /// </summary>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_strCheckedItemId"></param>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strEndDat"></param>
        /// <returns></returns>
        internal DataTable m_dtfGetCheckedResultByYear(string p_strInhabitantID, string p_strCheckedItemId,
            string p_strStartDat, string p_strEndDat)
        {
            // Any empty argument returns null without querying.
            if (string.IsNullOrEmpty(p_strInhabitantID)
                || string.IsNullOrEmpty(p_strCheckedItemId)
                || string.IsNullOrEmpty(p_strStartDat)
                || string.IsNullOrEmpty(p_strEndDat))
                return null;
            DataTable dtResult = null;
            // The period is widened to whole months: a start on the 15th becomes the 1st of that
            // month at 00:00:00, and an end on the 20th becomes the 1st of the following month, so
            // the whole end month is included. Both texts must parse as dates or Convert throws.
            DateTime dtTemp = Convert.ToDateTime(p_strStartDat);
            p_strStartDat = dtTemp.ToString("yyyy年MM月01日 00:00:00");
            dtTemp = Convert.ToDateTime(p_strEndDat);
            dtTemp = dtTemp.AddMonths(1);
            p_strEndDat = dtTemp.ToString("yyyy年MM月01日 00:00:00");
            // A failed query and an empty table both return null, so callers only test for null.
            if (m_objDomain.m_lngGetSpecialResult(p_strInhabitantID
                , p_strCheckedItemId, p_strStartDat, p_strEndDat, out dtResult) <= 0)
                return null;
            if (dtResult == null || dtResult.Rows.Count <= 0)
                return null;
            return dtResult;
        }

        /// <summary>
        /// 从体检结果表 转化为 收缩压和  舒张压
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal ControlLibrary.clsNewPlanarLine[] m_cplChangeToPlanarLine(DataTable p_dtResult)
        {
            // An empty or null table returns null.
            if (p_dtResult == null || p_dtResult.Rows.Count <= 0)
                return null;
            ControlLibrary.clsNewPlanarLine[] lineArr = null;
            int RowCount = p_dtResult.Rows.Count;
            DataRow dataTemp = null;
            DateTime dateTemp = DateTime.MinValue;
            string strResult = string.Empty;
            List<double> shouData = new List<double>();
            List<double> zhangData = new List<double>();
            List<string> yList = new List<string>();
            double dblTemp;
            string[] result = null;
            for (int i = 0; i < RowCount; i++)
            {
                dataTemp = p_dtResult.Rows[i];
                // Rows without a date, or whose result has no '/', are ignored; "130/85" splits
                // into 130 for the first line and 85 for the second.
                if (dataTemp["checkdate_dat"] == System.DBNull.Value)
                    continue;
                strResult = dataTemp["checkedresult_vchr"].ToString();
                if (!strResult.Contains("/"))
                    continue;
                result = strResult.Trim().Split(new char[] { '/' });
                // Results with more than one '/' are skipped too.
                if (result.Length != 2) continue;
                dateTemp = Convert.ToDateTime(dataTemp["checkdate_dat"]);
                // The first number is added before the second is checked; if the second fails, the
                // first is taken off again, so both value lists and the label list keep one entry
                // per accepted row.
                if (double.TryParse(result[0], out dblTemp))
                {
                    shouData.Add(dblTemp);
                }
                else
                    continue;
                if (double.TryParse(result[1], out dblTemp))
                {
                    zhangData.Add(dblTemp);
                    // Labels are the check month as yyyy.MM text.
                    yList.Add(dateTemp.ToString("yyyy.MM"));
                }
                else
                {
                    shouData.RemoveAt(shouData.Count - 1);
                }
            }
            // Both lines share the one label list; with no accepted row the method returns null.
            if (shouData.Count > 0)
            {
                lineArr = new ControlLibrary.clsNewPlanarLine[2];
                lineArr[0] = new ControlLibrary.clsNewPlanarLine(shouData, yList, "收宿压");
                lineArr[0].m_clrColor = Color.Red;
                lineArr[1] = new ControlLibrary.clsNewPlanarLine(zhangData, yList, "舒张压");
                lineArr[1].m_clrColor = Color.Blue;
            }
            return lineArr;
        }

        /// <summary>
        /// 从体检结果表 转化为 收缩压和  舒张压
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal string[] m_strChangePlanarLineToString(DataTable p_dtResult)
        {
            // An empty or null table returns null.
            if (p_dtResult == null || p_dtResult.Rows.Count <= 0)
                return null;
            string[] strResultArr = null;
            int RowCount = p_dtResult.Rows.Count;
            DataRow dataTemp = null;
            DateTime dateTemp = DateTime.MinValue;
            string strResult = string.Empty;
            StringBuilder sb = new StringBuilder();
            StringBuilder sb1 = new StringBuilder();
            int indexInfo = 0;
            string[] result = null;
            for (int i = 0; i < RowCount; i++)
            {
                dataTemp = p_dtResult.Rows[i];
                if (dataTemp["checkdate_dat"] == System.DBNull.Value)
                    continue;
                strResult = dataTemp["checkedresult_vchr"].ToString();
                if (!strResult.Contains("/"))
                    continue;
                // Same row rules as the line builder, but the values are kept as text without
                // number checks, so "130/85" adds "m,130" to the first series and "m,85" to the
                // second, m being the month label.
                result = strResult.Trim().Split(new char[] { '/' });
                if (result.Length != 2) continue;
                dateTemp = Convert.ToDateTime(dataTemp["checkdate_dat"]);
                //格式--1980.11,90
                if (indexInfo > 0)
                {
                    // Entries after the first are separated by "; ".
                    sb.Append("; ").Append(dateTemp.ToString("yyyy.MM")).Append(",").Append(result[0]);
                    sb1.Append("; ").Append(dateTemp.ToString("yyyy.MM")).Append(",").Append(result[1]);
                    indexInfo++;
                }
                else
                {
                    sb.Append(dateTemp.ToString("yyyy.MM")).Append(",").Append(result[0]);
                    sb1.Append(dateTemp.ToString("yyyy.MM")).Append(",").Append(result[1]);
                    indexInfo++;
                }
            }
            // Returns the 收缩压 text at index 0 and the 舒张压 text at index 1, or null when no row
            // qualified.
            if (sb.Length > 0 && sb1.Length > 0)
            {
                sb1.Insert(0, "舒张压:");
                sb.Insert(0, "收缩压:");
                strResultArr = new string[2];
                strResultArr[0] = sb.ToString();
                strResultArr[1] = sb1.ToString();
                return strResultArr;
            }
            return null;
        }

        /// <summary>
        /// 从体检结果表 转化为 收缩压和  舒张压
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal string[] m_strChangePlanarLineToString(string[] p_strItemIDArr, DataTable p_dtResult)
        {
            // Needs a table with rows and exactly two item ids, otherwise null.
            if (p_dtResult == null || p_dtResult.Rows.Count <= 0
                || p_strItemIDArr == null || p_strItemIDArr.Length != 2)
                return null;
            string[] strResultArr = null;
            int RowCount = p_dtResult.Rows.Count;
            DataRow dataTemp = null;
            DateTime dateTemp = DateTime.MinValue;
            string strResult = string.Empty;
            StringBuilder sb = new StringBuilder();
            StringBuilder sb1 = new StringBuilder();
            for (int i = 0; i < RowCount; i++)
            {
                dataTemp = p_dtResult.Rows[i];
                // Rows with no date or an empty result are skipped.
                if (dataTemp["checkdate_dat"] == System.DBNull.Value || dataTemp["checkedresult_vchr"].ToString() == string.Empty)
                    continue;
                dateTemp = Convert.ToDateTime(dataTemp["checkdate_dat"]);
                string strItemTemp = dataTemp["itemid_int"].ToString();
                // Rows whose itemid_int text equals the first configured id go to the 收缩压 series;
                // every other row, whatever its item id, goes to the 舒张压 series.
                if (strItemTemp == p_strItemIDArr[0])
                {
                    // Entries are separated by ';' with no space, e.g. "m1,130;m2,128".
                    sb.Append(sb.Length == 0 ? "" : ";").Append(dateTemp.ToString("yyyy.MM"))
                        .Append(",").Append(dataTemp["checkedresult_vchr"].ToString());
                }
                else
                {
                    sb1.Append(sb1.Length == 0 ? "" : ";").Append(dateTemp.ToString("yyyy.MM"))
                        .Append(",").Append(dataTemp["checkedresult_vchr"].ToString());
                }
            }
            // Both series must have data; otherwise null is returned and the appraisal keeps empty
            // results.
            if (sb.Length > 0 && sb1.Length > 0)
            {
                sb1.Insert(0, "舒张压:");
                sb.Insert(0, "收缩压:");
                strResultArr = new string[2];
                strResultArr[0] = sb.ToString();
                strResultArr[1] = sb1.ToString();
                return strResultArr;
            }
            return null;
        }

        /// <summary>
        /// 根据开始时间和结束时间查找合适的项目集合  可以是多项
        /// </summary>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_strCheckedItemIdArr"></param>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strEndDat"></param>
        /// <returns></returns>
        internal DataTable m_dtfGetCheckedResultByYear(string p_strInhabitantID, string[] p_strCheckedItemIdArr,
            string p_strStartDat, string p_strEndDat)
        {
            // Same month widening as the single-item overload; the id array itself must not be
            // null.
            if (string.IsNullOrEmpty(p_strInhabitantID)
                || p_strCheckedItemIdArr.Length <= 0
                || string.IsNullOrEmpty(p_strStartDat)
                || string.IsNullOrEmpty(p_strEndDat))
                return null;
            DataTable dtResult = null;
            DateTime dtTemp = Convert.ToDateTime(p_strStartDat);
            p_strStartDat = dtTemp.ToString("yyyy年MM月01日 00:00:00");
            dtTemp = Convert.ToDateTime(p_strEndDat);
            dtTemp = dtTemp.AddMonths(1);
            p_strEndDat = dtTemp.ToString("yyyy年MM月01日 00:00:00");
            // The whole id array is sent in one query.
            if (m_objDomain.m_lngGetSpecialResult(p_strInhabitantID, p_strCheckedItemIdArr
                , p_strStartDat, p_strEndDat, out dtResult) <= 0)
                return null;
            if (dtResult == null || dtResult.Rows.Count <= 0)
                return null;
            return dtResult;
        }

        /// <summary>
        /// 将数据转化为数据格式
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <param name="p_strCheckedItemIdArr"></param>
        /// <returns></returns>
        internal string m_strChangeTableToString(DataTable p_dtResult, string[] p_strCheckedItemIdArr)
        {
            // A null or empty table or id array returns null.
            if (p_dtResult == null || p_dtResult.Rows.Count <= 0
                || p_strCheckedItemIdArr == null || p_strCheckedItemIdArr.Length <= 0)
                return null;
            DataTable dtTemp = null;
            StringBuilder sb = new StringBuilder();
            string strTemp = string.Empty;
            // Walks the array in id and name pairs; an empty id or name skips the pair, and the
            // length must be even, which m_mthCheckAndChangeToPLine checks before calling.
            for (int i = 0; i < p_strCheckedItemIdArr.Length; i += 2)
            {
                if (string.IsNullOrEmpty(p_strCheckedItemIdArr[i])
                    || string.IsNullOrEmpty(p_strCheckedItemIdArr[i + 1]))
                    continue;
                // Rows are picked by itemid_chr, and the filter stays on p_dtResult's DefaultView
                // after the call.
                p_dtResult.DefaultView.RowFilter = "itemid_chr = '" + p_strCheckedItemIdArr[i] + "'";
                dtTemp = p_dtResult.DefaultView.ToTable();
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    // Each item's rows become "name:label,value; ..." and non-empty pieces are
                    // joined with ">>".
                    strTemp = m_strChangeTableToString(dtTemp, p_strCheckedItemIdArr[i + 1]);
                    if (!string.IsNullOrEmpty(strTemp))
                        sb.Append(strTemp).Append(">>");
                }
            }
            // Drops the trailing ">>", so "A:m,6.1>>B:m,8.2>>" becomes "A:m,6.1>>B:m,8.2"; an
            // empty result stays empty.
            if (!(sb.Length < 2))
                sb.Remove(sb.Length - 2, 2);
            return sb.ToString();
        }

        /// <summary>
        /// 将数据转化为数据格式
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <param name="p_strCheckedItemName"></param>
        /// <returns></returns>
        internal string m_strChangeTableToString(DataTable p_dtResult, string p_strCheckedItemName)
        {
            // An empty or null table returns null, while a table with no usable row returns the
            // empty string.
            if (p_dtResult == null || p_dtResult.Rows.Count <= 0)
                return null;
            int RowCount = p_dtResult.Rows.Count;
            DataRow dataTemp = null;
            DateTime dateTemp = DateTime.MinValue;
            string strResult = string.Empty;
            float floatTemp;
            StringBuilder sb = new StringBuilder();
            int indexInfo = 0;
            // The name and ':' are written first, and the result counts as empty if nothing
            // follows them.
            sb.Append(p_strCheckedItemName).Append(":");
            for (int i = 0; i < RowCount; i++)
            {
                dataTemp = p_dtResult.Rows[i];
                if (dataTemp["checkdate_dat"] == System.DBNull.Value)
                    continue;
                strResult = dataTemp["checkedresult_vchr"].ToString();
                // Only results that parse as float are kept, but the original text is written, so
                // "6.10" stays "6.10".
                if (!float.TryParse(strResult, out floatTemp)) continue;
                dateTemp = Convert.ToDateTime(dataTemp["checkdate_dat"]);
                //格式--1980.11,90
                if (indexInfo > 0)
                {
                    // Entries after the first are separated by "; ".
                    sb.Append("; ").Append(dateTemp.ToString("yyyy.MM")).Append(",").Append(strResult);
                    indexInfo++;
                }
                else
                {
                    sb.Append(dateTemp.ToString("yyyy.MM")).Append(",").Append(strResult);
                    indexInfo++;
                }
            }
            // For name "A" the prefix is two characters, so "A:" alone gives the empty string.
            if (sb.Length > p_strCheckedItemName.Length + 1)
                return sb.ToString();
            else
                return string.Empty;

        }

        internal void m_mthSaveAppraiseImage(Bitmap p_bmpWillSave, string strFileName)
        {
            //创建保存对象实例
            SaveFileDialog sfd = new SaveFileDialog();
            //设置保存对话框类型
            sfd.CreatePrompt = true;
            // The user confirms before an existing file is replaced.
            sfd.OverwritePrompt = true;
            if (m_objCurrentIn != null)
            {
                // The default file name gets the resident's name and 的 in front of it.
                sfd.FileName = m_objCurrentIn.m_strInhabitantName + "的" + sfd.FileName;
            }
            // The filter offers BMP, JPG and GIF files or any file, with the image filter selected
            // first.
            sfd.Filter = "Image Files(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF|All files (*.*)|*.*";
            sfd.FilterIndex = 1;
            //若保存不为空
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // An empty file name after OK writes nothing.
                if (string.IsNullOrEmpty(sfd.FileName))
                    return;
                p_bmpWillSave.Save(sfd.FileName);
            }
        }

        #endregion

        #region 慢病特殊功能 

        /// <summary>
        /// 1. 录入慢病随访记录 
        /// </summary>
        internal void m_mthInitView()
        {
            long lngParam = 0;
            clsDcl_ChronicReportView baseOperator = new clsDcl_ChronicReportView();
            // The report view opens only when setting "1702" of module "0017" reads 1; any other
            // value does nothing.
            baseOperator.m_lngGetSystemFunctionSettingOutStatus(out lngParam, "1702", "0017");
            if (lngParam == 1)
            {
                // The dialog gets the current view type; on OK it may return a resident and a
                // four-part record of disease value, disease name, type and start date.
                frmChronicReportView frm = new frmChronicReportView(true, m_objView.intViewTpye);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (frm.m_objChrBseInfo != null)//如果用户还行为基本信息 则更新该对象 
                    {
                        // Handing the returned resident to the view and activating it switches the
                        // screen to that resident before the disease lookup below.
                        m_objView.M_objCurrentMember = frm.m_objChrBseInfo;
                        m_objView.Activate();
                        string[] strResultArr = frm.m_objStrRecordInfo;
                        if (strResultArr != null && strResultArr.Length == 4 && !string.IsNullOrEmpty(strResultArr[0]))//疾病不为空  接受 慢病名 慢病亚型 开始日期
                        {
                            // Element 1, the disease name, is what m_intFindChroniceMain matches
                            // against the loaded records.
                            int intIndex = m_intFindChroniceMain(m_lstChronice, strResultArr[1]);
                            if (intIndex < 0)//找不到 --- 新增
                            {
                                // An unknown disease starts a new type-1 record and fills the form
                                // from the four returned values.
                                m_mthAddNew(1);
                                m_objView.m_txtListChronic.Value = strResultArr[0];
                                m_objView.m_txtListChronic.Text = strResultArr[1];
                                m_objView.m_txtChronicType.Text = strResultArr[2];
                                m_objView.m_dtpStartTime.Text = strResultArr[3];
                            }
                            else
                            {
                                // A known disease's node is found by its sequence id as node Name,
                                // searching child nodes too.
                                TreeNode[] tnArr = m_objView.m_tvChroniceRecord.Nodes.Find(m_lstChronice[intIndex].m_lngSeqId.ToString(), true);
                                if (tnArr == null || tnArr.Length == 0)//有一个异常  就是chronic vo不对 --- 新增
                                {
                                    // A record with no matching tree node is handled like an
                                    // unknown disease.
                                    m_mthAddNew(1);
                                    m_objView.m_txtListChronic.Value = strResultArr[0];
                                    m_objView.m_txtListChronic.Text = strResultArr[1];
                                    m_objView.m_txtChronicType.Text = strResultArr[2];
                                    m_objView.m_dtpStartTime.Text = strResultArr[3];
                                }
                                else//找到合理的chronicVO 则把树给模拟出来 使其选中该节点 --- 复原节点   然后双击名称显示树中内容
                                {
                                    // Selecting the node and calling the view's double-click
                                    // handler with null arguments opens that record as if the user
                                    // had double-clicked it.
                                    m_objView.m_tvChroniceRecord.SelectedNode = tnArr[0];
                                    m_objView.m_tvChroniceRecord_MouseDoubleClick(null, null);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region 显示所有慢病信息

        internal void m_mthInitAllView()
        {
            // Same flow as m_mthInitView with the all-disease viewer and no setting check.
            jalmeDor.CommunityModule.Viewer.frmAllChronicView frm = new jalmeDor.CommunityModule.Viewer.frmAllChronicView(m_objView.intViewTpye);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.m_objChrBseInfo != null)//如果用户还行为基本信息 则更新该对象 
                {
                    m_objView.M_objCurrentMember = frm.m_objChrBseInfo;
                    m_objView.Activate();
                    string[] strResultArr = frm.m_objStrRecordInfo;
                    if (strResultArr != null && strResultArr.Length == 4 && !string.IsNullOrEmpty(strResultArr[0]))//疾病不为空  接受 慢病名 慢病亚型 开始日期
                    {
                        // Matches the returned disease name against the loaded records.
                        int intIndex = m_intFindChroniceMain(m_lstChronice, strResultArr[1]);
                        if (intIndex < 0)//找不到 --- 新增
                        {
                            m_mthAddNew(1);
                            m_objView.m_txtListChronic.Value = strResultArr[0];
                            m_objView.m_txtListChronic.Text = strResultArr[1];
                            m_objView.m_txtChronicType.Text = strResultArr[2];
                            m_objView.m_dtpStartTime.Text = strResultArr[3];
                        }
                        else
                        {
                            // A known disease is reopened through its tree node, found by sequence
                            // id.
                            TreeNode[] tnArr = m_objView.m_tvChroniceRecord.Nodes.Find(m_lstChronice[intIndex].m_lngSeqId.ToString(), true);
                            if (tnArr == null || tnArr.Length == 0)//有一个异常  就是chronic vo不对 --- 新增
                            {
                                m_mthAddNew(1);
                                m_objView.m_txtListChronic.Value = strResultArr[0];
                                m_objView.m_txtListChronic.Text = strResultArr[1];
                                m_objView.m_txtChronicType.Text = strResultArr[2];
                                m_objView.m_dtpStartTime.Text = strResultArr[3];
                            }
                            else//找到合理的chronicVO 则把树给模拟出来 使其选中该节点 --- 复原节点   然后双击名称显示树中内容
                            {
                                m_objView.m_tvChroniceRecord.SelectedNode = tnArr[0];
                                m_objView.m_tvChroniceRecord_MouseDoubleClick(null, null);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region  生成折线图
        internal void m_mthCreateChart(ZedGraph.ZedGraphControl p_zedGraph,
                                        ControlLibrary.clsPlanarTitle p_objTitle,
                                        ControlLibrary.clsPlanarTitle p_objXTitle,
                                        ControlLibrary.clsPlanarTitle p_objYTitle,
                                        List<ControlLibrary.clsNewPlanarLine> p_dblYList,
                                        bool p_blnIsNeedLimit,
                                        double p_dblLowLimit, double p_dblUpperLimit)
        {
            // Titles, curves and text objects are cleared so a redraw does not stack on the
            // previous chart.
            ZedGraph.GraphPane gp1 = p_zedGraph.GraphPane;
            gp1.Title.Text = "";
            gp1.XAxis.Title.Text = "";
            gp1.YAxis.Title.Text = "";
            gp1.CurveList.Clear();
            gp1.GraphObjList.Clear();
            gp1.Title.Text = p_objTitle.m_strText;
            gp1.Title.FontSpec.FontColor = p_objTitle.m_clrColor;
            gp1.Title.FontSpec.Family = p_objTitle.m_fntFont.FontFamily.Name;
            gp1.Title.FontSpec.IsBold = true;
            gp1.Title.FontSpec.Size = p_objTitle.m_fntFont.Size;

            gp1.XAxis.Title.Text = p_objXTitle.m_strText;
            gp1.XAxis.Title.FontSpec.FontColor = p_objXTitle.m_clrColor;
            gp1.XAxis.Title.FontSpec.Family = p_objXTitle.m_fntFont.FontFamily.Name;
            gp1.XAxis.Title.FontSpec.Size = p_objXTitle.m_fntFont.Size;
            gp1.XAxis.Title.FontSpec.IsBold = false;
            // A Text x axis places points at ordinal positions and labels them with TextLabels
            // instead of numeric x values.
            gp1.XAxis.Type = ZedGraph.AxisType.Text;

            gp1.YAxis.Title.Text = p_objYTitle.m_strText;
            gp1.YAxis.Title.FontSpec.FontColor = p_objYTitle.m_clrColor;
            gp1.YAxis.Title.FontSpec.Family = p_objYTitle.m_fntFont.FontFamily.Name;
            gp1.YAxis.Title.FontSpec.Size = p_objYTitle.m_fntFont.Size;
            gp1.YAxis.Title.FontSpec.IsBold = false;
            // Both axes scale automatically to the data added below.
            gp1.XAxis.Scale.MinAuto = true;
            gp1.XAxis.Scale.MaxAuto = true;
            gp1.YAxis.Scale.MinAuto = true;
            gp1.YAxis.Scale.MaxAuto = true;
            gp1.XAxis.MinorGrid.IsVisible = true;
            gp1.YAxis.MinorGrid.IsVisible = true;
            ZedGraph.LineItem curve = null;
            if (p_dblYList != null && p_dblYList.Count > 0)
            {
                // The legend is shown only when there are lines to draw.
                gp1.Legend.IsVisible = true;
                ZedGraph.TextObj textItem = null;
                ZedGraph.PointPair point = null;
                double[] dblYArr = null;
                foreach (ControlLibrary.clsNewPlanarLine line in p_dblYList)
                {
                    // Each line becomes a curve with yellow diamond symbols; x values are null, so
                    // ZedGraph numbers the points by position.
                    dblYArr = line.m_lstValue.ToArray();
                    // An empty line ends the loop, so lines after it are not drawn.
                    if (dblYArr == null || dblYArr.Length == 0)
                        break;
                    curve = gp1.AddCurve(line.m_strLineDesc, null, dblYArr,
                        line.m_clrColor, ZedGraph.SymbolType.Diamond);
                    curve.Line.Width = 1;
                    curve.Symbol.Fill = new ZedGraph.Fill(Color.Yellow);
                    curve.Symbol.Size = 7;
                    for (int i = 0; i < dblYArr.Length; i++)
                    {
                        // A two-decimal value label sits one unit above each point, drawn behind
                        // other objects with no border or fill and tilted 40 degrees.
                        point = curve.Points[i];
                        textItem = new ZedGraph.TextObj(point.Y.ToString("f2"), Convert.ToSingle(point.X), Convert.ToSingle(point.Y + 1), ZedGraph.CoordType.AxisXYScale, ZedGraph.AlignH.Left, ZedGraph.AlignV.Center);
                        textItem.ZOrder = ZedGraph.ZOrder.H_BehindAll; //设置提示绘制的位置
                        textItem.FontSpec.Border.IsVisible = false;
                        textItem.FontSpec.Fill.IsVisible = false; //text没有背景
                        textItem.FontSpec.Angle = 40f; //设置文字倾斜效果
                        gp1.GraphObjList.Add(textItem);
                    }
                }
                // Axis labels come from the first line only, so all lines are expected to share
                // the same months.
                if (p_dblYList[0].m_lstDesValue != null)
                    gp1.XAxis.Scale.TextLabels = p_dblYList[0].m_lstDesValue.ToArray();
            }
            /*添加限制点*/
            if (p_blnIsNeedLimit)
            {
                ZedGraph.PointPairList limitList = null;
                // The dashed blue lower limit line is drawn only when the y-axis minimum is below
                // it, and the dashed red upper line only when the maximum is above it; both span
                // the x-axis range.
                if (gp1.YAxis.Scale.Min < p_dblLowLimit)
                {
                    limitList = new ZedGraph.PointPairList();
                    limitList.Add(gp1.XAxis.Scale.Min, p_dblLowLimit);
                    limitList.Add(gp1.XAxis.Scale.Max, p_dblLowLimit);
                    curve = gp1.AddCurve("", limitList, Color.Blue, ZedGraph.SymbolType.None);
                    curve.Line.Style = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                    curve.Line.Width = 1;
                }

                if (gp1.YAxis.Scale.Max > p_dblUpperLimit)
                {
                    limitList = new ZedGraph.PointPairList();
                    limitList.Add(gp1.XAxis.Scale.Min, p_dblUpperLimit);
                    limitList.Add(gp1.XAxis.Scale.Max, p_dblUpperLimit);
                    curve = gp1.AddCurve("", limitList, Color.Red, ZedGraph.SymbolType.None);
                    curve.Line.Style = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                    curve.Line.Width = 1;
                }
            }
            // 设置背景色
            gp1.Fill = new ZedGraph.Fill(Color.White,
                Color.FromArgb(255, Color.ForestGreen), 45.0f);
            // The pane recalculates its axes against an image of itself, then the control
            // recalculates and repaints.
            gp1.AxisChange(Graphics.FromImage(gp1.GetImage()));
            p_zedGraph.AxisChange();
            p_zedGraph.Refresh();
        }
        #endregion

        #region 编辑用药  数据编辑类

        #region 变量

        #endregion

        /// <summary>
        /// 编辑用药按钮的方法
        /// </summary>
        /// <param name="p_intIllType"></param>
        /// <param name="p_lngSeqID"></param>
        internal void m_mthEditDrugUse(int p_intIllType, Int64 p_lngSeqID)
        {
            // Nothing happens without a selected resident; the drug list is created on first use
            // and kept between calls.
            if (m_objCurrentIn == null) return;//简化了对居民是否选择的判定
            if (m_lstVisitRecordDrug_VO == null)
            {
                m_lstVisitRecordDrug_VO = new List<clsVisitRecordDrugVO>();
            }

            // The helper reads previous drug records before the dialog and reloads the list after
            // it.
            clsCtl_EditDrugUsage ctlOperator = new clsCtl_EditDrugUsage();
            if (p_intIllType == 1)
            {
                #region 默认加载上一次随访记录
                // For type 1, the drugs of the visit at element 1 of the GXY list prefill the
                // dialog, but only when more than one visit is cached and no drugs are held yet.
                if (m_lstGXYVisitRecord_VO != null && m_lstGXYVisitRecord_VO.Count > 1)
                {
                    if (m_lstVisitRecordDrug_VO.Count < 1)
                    {
                        List<clsVisitRecordDrugVO> p_objList;
                        ctlOperator.m_mthGetLastTimeYYRecord(1, m_objView.M_objCurrentMember.m_strInhabitantID, m_lstGXYVisitRecord_VO[1].m_lngSEQID_INT.ToString(), out p_objList);
                        if (p_objList != null && p_objList.Count > 0)
                        {
                            for (int sfregy = 0; sfregy < p_objList.Count; sfregy++)
                            {
                                // Prefilled drugs are marked with m_intIsMZDrug = 1 before the
                                // dialog opens.
                                p_objList[sfregy].m_intIsMZDrug = 1;
                            }
                        }
                        // This branch gives the dialog a local list with an extra true argument;
                        // m_lstVisitRecordDrug_VO is reloaded by the switch below in every case.
                        var frm = new frmEditDrugUsage(p_intIllType, m_objCurrentIn, p_lngSeqID, ref p_objList, true);
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                    else
                    {
                        // With drugs already held, the dialog edits m_lstVisitRecordDrug_VO
                        // itself.
                        var frm = new frmEditDrugUsage(p_intIllType, m_objCurrentIn, p_lngSeqID, ref m_lstVisitRecordDrug_VO);
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                }
                else
                {
                    var frm = new frmEditDrugUsage(p_intIllType, m_objCurrentIn, p_lngSeqID, ref m_lstVisitRecordDrug_VO);
                    frm.ShowDialog();
                    frm.Dispose();
                }
                #endregion
            }
            else if (p_intIllType == 2)
            {
                #region 默认加载上一次随访记录
                // Type 2 follows the same rules using element 1 of the TNB list.
                if (m_lstTNBVisitRecord_VO != null && m_lstTNBVisitRecord_VO.Count > 1)
                {
                    if (m_lstVisitRecordDrug_VO.Count < 1)
                    {
                        List<clsVisitRecordDrugVO> p_objList;
                        ctlOperator.m_mthGetLastTimeYYRecord(2, m_objView.M_objCurrentMember.m_strInhabitantID, m_lstTNBVisitRecord_VO[1].m_lngSEQID_INT.ToString(), out p_objList);
                        if (p_objList != null && p_objList.Count > 0)
                        {
                            for (int sfregy = 0; sfregy < p_objList.Count; sfregy++)
                            {
                                p_objList[sfregy].m_intIsMZDrug = 1;
                            }
                        }
                        var frm = new frmEditDrugUsage(p_intIllType, m_objCurrentIn, p_lngSeqID, ref p_objList, true);
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                    else
                    {
                        var frm = new frmEditDrugUsage(p_intIllType, m_objCurrentIn, p_lngSeqID, ref m_lstVisitRecordDrug_VO);
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                }
                else
                {
                    var frm = new frmEditDrugUsage(p_intIllType, m_objCurrentIn, p_lngSeqID, ref m_lstVisitRecordDrug_VO);
                    frm.ShowDialog();
                    frm.Dispose();
                }
                #endregion
            }
            else
            {
                // Other types open the dialog on the current drug list without prefill.
                var frm = new frmEditDrugUsage(p_intIllType, m_objCurrentIn, p_lngSeqID, ref m_lstVisitRecordDrug_VO);
                frm.ShowDialog();
                frm.Dispose();
            }

            // After the dialog, the drug list is reloaded for the visit selected in the matching
            // history box and shown in that tab's list view; the history box Tag supplies the
            // visit id.
            switch (p_intIllType)
            {
                case (1):
                    long lngParam = 0;
                    // Setting "1701" of module "0017" picks the tab: 0 refreshes the older visit
                    // tab, 1 the 国标 tab, and 2 each tab whose history Tag is set.
                    m_lngGetSystemFunctionSettingOutStatus(out lngParam, "1701", "0017");
                    if (lngParam == 0)//查看 GXY 随访记录
                    {
                        // For setting 0 or 1 the history Tag must be set, since ToString is called
                        // on it.
                        ctlOperator.m_mthGetRecord(1, m_objCurrentIn.m_strInhabitantID,
                            m_objView.m_cboCheckedHistory.Tag.ToString(),
                            m_objView.m_listGXYDrugUsage, out m_lstVisitRecordDrug_VO);
                    }
                    else if (lngParam == 1)//GXY国标
                    {
                        ctlOperator.m_mthGetRecord(1, m_objCurrentIn.m_strInhabitantID,
                            m_objView.m_cboGXYVisitHistory.Tag.ToString(),
                            m_objView.m_listGXYVisitYYQK, out m_lstVisitRecordDrug_VO);
                    }
                    else if (lngParam == 2)
                    {
                        // With setting 2 both tabs may load, the second replacing
                        // m_lstVisitRecordDrug_VO when both Tags are set.
                        if (m_objView.m_cboCheckedHistory.Tag != null)
                            ctlOperator.m_mthGetRecord(1, m_objCurrentIn.m_strInhabitantID,
                            m_objView.m_cboCheckedHistory.Tag.ToString(),
                            m_objView.m_listGXYDrugUsage, out m_lstVisitRecordDrug_VO);
                        if (m_objView.m_cboGXYVisitHistory.Tag != null)
                            ctlOperator.m_mthGetRecord(1, m_objCurrentIn.m_strInhabitantID,
                            m_objView.m_cboGXYVisitHistory.Tag.ToString(),
                            m_objView.m_listGXYVisitYYQK, out m_lstVisitRecordDrug_VO);
                    }
                    break;
                case (2):
                    long lngParam1 = 0;
                    m_lngGetSystemFunctionSettingOutStatus(out lngParam1, "1701", "0017");
                    // Same choice of tab for TNB visits.
                    if (lngParam1 == 0)
                    {
                        ctlOperator.m_mthGetRecord(2, m_objCurrentIn.m_strInhabitantID,
                            m_objView.m_cboTNBHistoryRecord.Tag.ToString(),
                            m_objView.m_lsvTNBEidtDrug, out m_lstVisitRecordDrug_VO);
                    }
                    else if (lngParam1 == 1)
                    {
                        ctlOperator.m_mthGetRecord(2, m_objCurrentIn.m_strInhabitantID,
                            m_objView.m_cboTNBVisitHistory.Tag.ToString(),
                            m_objView.m_listTNBVisitYYQK, out m_lstVisitRecordDrug_VO);
                    }
                    else if (lngParam1 == 2)
                    {
                        if (m_objView.m_cboTNBHistoryRecord.Tag != null)
                        ctlOperator.m_mthGetRecord(2, m_objCurrentIn.m_strInhabitantID,
                            m_objView.m_cboTNBHistoryRecord.Tag.ToString(),
                            m_objView.m_lsvTNBEidtDrug, out m_lstVisitRecordDrug_VO);
                        if (m_objView.m_cboTNBVisitHistory.Tag != null)
                        ctlOperator.m_mthGetRecord(2, m_objCurrentIn.m_strInhabitantID,
                            m_objView.m_cboTNBVisitHistory.Tag.ToString(),
                            m_objView.m_listTNBVisitYYQK, out m_lstVisitRecordDrug_VO);
                    }
                    break;
                // Types 3, 4 and 5 reload the GXB, ZL and NCZ drug lists, each needing its history
                // Tag set.
                case (3):
                    ctlOperator.m_mthGetRecord(3, m_objCurrentIn.m_strInhabitantID,
                        m_objView.m_cboGXBHistoryRecord.Tag.ToString(),
                        m_objView.m_lsvGXBEidtDrug, out m_lstVisitRecordDrug_VO);
                    break;
                case (4):
                    ctlOperator.m_mthGetRecord(4, m_objCurrentIn.m_strInhabitantID,
                        m_objView.m_cboZLVisitRecord.Tag.ToString(),
                        m_objView.m_lsvZLEidtDrug, out m_lstVisitRecordDrug_VO);
                    break;
                case (5):
                    ctlOperator.m_mthGetRecord(5, m_objCurrentIn.m_strInhabitantID,
                        m_objView.m_cboNCZVisitRecord.Tag.ToString(),
                        m_objView.m_lsvNCZEidtDrug, out m_lstVisitRecordDrug_VO);
                    break;
            }

        }

        /// <summary>
        /// 从两个窗体上  删除实体和界面统一性
        /// </summary>
        /// <param name="intType"></param>
        /// <param name="p_cboTag"></param>
        /// <param name="p_lsvView"></param>
        /// <param name="m_lngSeqId"></param>
        internal void m_mthDelEidtUsage(int intType, ComboBox p_cboTag, ListView p_lsvView, long m_lngSeqId)
        {
            // Asks before deleting; the database delete is keyed by type and the drug row's
            // sequence id.
            if (MessageBox.Show("确定删除这条记录吗？", "编辑用药", MessageBoxButtons.YesNo, MessageBoxIcon.Information) ==
                                         DialogResult.Yes)
            {
                if (m_objDomain.m_lngDelEidtUsage(intType, m_lngSeqId) > 0)
                {
                    // The local list drops the entry with the same drug sequence id, then the list
                    // view is redrawn for the visit id held in the combo box Tag.
                    int index = m_intFindListIndex(m_lstVisitRecordDrug_VO, m_lngSeqId);
                    if (index >= 0)
                        m_lstVisitRecordDrug_VO.RemoveAt(index);
                    // Convert.ToInt32 returns 0 for a null Tag, which shows no rows.
                    long lngSeqId = Convert.ToInt32(p_cboTag.Tag);
                    m_mthShowToListView(m_lstVisitRecordDrug_VO, p_lsvView, lngSeqId);
                    MessageBox.Show("删除成功！", "编辑用药", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("删除失败！", "编辑用药", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 只显示该条记录的所有关联记录
        /// </summary>
        /// <param name="p_objList"></param>
        /// <param name="p_ListView"></param>
        /// <param name="p_lngSeqID"></param>
        internal void m_mthShowToListView(List<clsVisitRecordDrugVO> p_objList, ListView p_ListView, long p_lngSeqID)
        {
            // Only drugs whose visit sequence id equals p_lngSeqID are listed, numbered from 1 in
            // list order.
            try
            {
                if (p_ListView == null)
                    return;
                // BeginUpdate here is paired with EndUpdate in finally, which also runs on the
                // early return for an empty list.
                p_ListView.BeginUpdate();
                // The view is always cleared first, so an empty list leaves it blank.
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }
                clsVisitRecordDrugVO tempDrug;
                ListViewItem item = new ListViewItem();
                int j = 1;
                for (int index = 0; index < p_objList.Count; index++)
                {
                    if (p_objList[index].m_lngseqid_int == p_lngSeqID)
                    {
                        tempDrug = p_objList[index];
                        item = new ListViewItem(new string[]{System.Convert.ToString(j++),tempDrug.m_strdate_vchr,
                                tempDrug.m_strdrugname_vchr,tempDrug.m_strdruguseage_vchr,tempDrug.m_strdrugdoseones_vchr,tempDrug.m_strdrupdoseunit_vchr,
                                tempDrug.m_strdrugdosetotal_vhcr,tempDrug.m_strdrupfrequency_vchr,tempDrug.m_strdrugreactions_vchr});
                        item.Tag = tempDrug;
                        // Item Name holds the drug's own sequence id and Tag the VO, for lookup by
                        // the view.
                        item.Name = tempDrug.m_lngseqdrugid_int.ToString();
                        p_ListView.Items.Add(item);
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception while filling is shown as a message and the update is still ended
                // in finally.
                MessageBox.Show(exp.Message, "编辑用药", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (p_ListView != null)
                    p_ListView.EndUpdate();
            }
        }

        /// <summary>
        /// 获得索引
        /// </summary>
        /// <param name="p_objList"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal int m_intFindListIndex(List<clsVisitRecordDrugVO> p_objList, long p_lngSeqId)
        {
            // Matches on the drug's own sequence id (m_lngseqdrugid_int), not the visit id;
            // returns -1 when absent.
            if (p_objList == null || p_objList.Count <= 0)
                return -1;
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngseqdrugid_int == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion

        #region 2013-08-01  ICD加载类  用于肿瘤

        /// <summary>
        /// 通过名称获得 所有的ICD 编码
        /// </summary>
        /// <param name="p_strReturnValue"></param>
        /// <param name="p_strResultArr">返回ICD编码集合</param>
        /// <returns></returns>
        internal int m_intFindICDCodeByName(string p_strDiseaseName, out string[] p_strResultArr)
        {
            // Returns -1 on query failure or when nothing matches, 1 with a two-element result,
            // and 0 with a null result when the user cancels the picker.
            int p_intResultValue = 0;
            p_strResultArr = null;
            DataTable p_dtResult = null;
            if (m_objDomain.m_lngGetICDByName(p_strDiseaseName, out p_dtResult) <= 0)
            {
                MessageBox.Show("获取ICD编码失败", "肿瘤随访记录", MessageBoxButtons.OK, MessageBoxIcon.Error);
                p_intResultValue = -1;
                return p_intResultValue;
            }
            else if (p_dtResult != null && p_dtResult.Rows.Count > 0)//必须是包含才可以弹出
            {
                // A single match is taken directly from the first two columns of its row.
                if (p_dtResult.Rows.Count == 1)
                {
                    p_strResultArr = new string[2];
                    p_strResultArr[0] = p_dtResult.Rows[0][0].ToString();
                    p_strResultArr[1] = p_dtResult.Rows[0][1].ToString();
                    p_intResultValue = 1;
                    return p_intResultValue;
                }
                else
                {
                    p_strResultArr = new string[2];
                    // Several matches open a picker that fills the two-element array passed by
                    // ref; Cancel resets it to null.
                    frmICDSelected frm = new frmICDSelected(p_dtResult, ref p_strResultArr);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        p_intResultValue = 1;
                    }
                    else
                    {
                        p_strResultArr = null;
                        p_intResultValue = 0;
                    }
                    return p_intResultValue;
                }
            }
            else
            {
                p_intResultValue = -1;
                return p_intResultValue;
            }
        }

        #endregion

        #region 慢病基本信息查询

        /// <summary>
        /// 获取慢病居民信息
        /// </summary>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="m_objInhabitantRecord"></param>
        internal void m_mthGetInhabitantInfo(string p_strInhabitantID)
        {
            clsInhabitantRecord_VO m_objInhabitantRecord = null;
            // The view's resident record is set even after a failed load, to whatever the out
            // argument holds.
            if (m_objDomain.m_lngGetInhabitantInfo(p_strInhabitantID, out m_objInhabitantRecord) <= 0)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            m_objView.M_objCurrentInhabitant = m_objInhabitantRecord;
        }

        /// <summary>
        /// 获取 慢病详细信息
        /// </summary>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_objDeseaseHistoryArr"></param>
        internal void m_mthGetMemberMedical(string p_strInhabitantID, out clsMemberMedical_VO[] p_objDeseaseHistoryArr)
        {
            p_objDeseaseHistoryArr = null;
            // The disease history array is null on exit unless the data layer assigns it; a
            // failure only warns.
            if (m_objDomain.m_lngMemberMedical(p_strInhabitantID, out p_objDeseaseHistoryArr) <= 0)
            {
                MessageBox.Show("获取疾病史信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 带操作人权限
        /// </summary>
        /// <param name="p_strInhabitantID"></param>
        internal void m_mthGetInhabitantInfo2(string p_strInhabitantID)
        {
            clsInhabitantRecord_VO p_objInhabitantRecord = null;

            // A failed load leaves the view's resident record unchanged.
            if (m_objDomain.m_lngGetInhabitantInfo2(p_strInhabitantID, out p_objInhabitantRecord) <= 0)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                m_objView.M_objCurrentInhabitant = p_objInhabitantRecord;
        }
        #endregion

        #region  慢病随访提示功能

        /// <summary>
        /// 获取 当前日期--天数内应该进行随访的记录 将 人群  疾病 日期结合起来按照日期排序
        /// </summary>
        /// <param name="p_lngNextFollowUpDays">天数</param>
        /// <param name="p_dtResult"></param>
        internal void m_mthGetChronicDueSFRecord(int p_intViewTpye, Int64 p_lngNextFollowUpDays,out DataTable p_dtResult)
        {
            p_dtResult = null;
            // The window runs from the server's date at 00:00:00 to p_lngNextFollowUpDays later at
            // 23:59:59, both written with the current culture's short date format; 0 days covers
            // only today.
            DateTime p_dtmStart = m_dtmGetServerTime();
            string p_strStart = p_dtmStart.ToShortDateString() + " 00:00:00";
            string p_strEnd = p_dtmStart.AddDays(p_lngNextFollowUpDays).ToShortDateString() + " 23:59:59";
            // View types other than 1 and 2 leave the result null, and the data layer's return
            // value is not checked.
            if (p_intViewTpye == 1)
            {
                m_objDomain.m_lngGetGXYDueSFRecord(p_strStart, p_strEnd, out p_dtResult);
            }
            else if (p_intViewTpye == 2)
            {
                m_objDomain.m_lngGetTNBDueSFRecord(p_strStart, p_strEnd, out p_dtResult);
            }
        }
        /// <summary>
        /// 获取服务器时间
        /// </summary>
        /// <returns></returns>
        DateTime m_dtmGetServerTime()
        {
            // The data layer's method of that name returns the server time as a DateTime.
            return m_objDomain.m_lngGetServerTime();
        }
        #endregion

        /// <summary>
        /// 获取居民当年的体检结果
        /// </summary>
        /// <param name="p_strInhabitantcode"></param>
        /// <param name="p_strYear"></param>
        /// <param name="p_objVO"></param>
        internal void m_mthGetCheckUprecord(string p_strInhabitantcode, string p_strYear, out clsCheckUpRecord_VO p_objVO)
        {
            // On failure only a message is shown; p_objVO then holds whatever the data layer
            // assigned, and m_mthAddNew prompts only when it is non-null.
            if (m_objDomain.m_lngGetCheckUprecord(p_strInhabitantcode, p_strYear, out p_objVO) <= 0)
            {
                MessageBox.Show("获取健康体检信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void m_mthSetCheckUpValueToGXY(clsCheckUpRecord_VO p_objVO)
        {
            // m_strZZ_VCHR is read as a flag string, one character per position with '1' meaning
            // set; position 0 set checks the first symptom box and skips the others. The string
            // must be at least 25 characters or indexing throws.
            if (p_objVO.m_strZZ_VCHR[0] == '1')
            {
                m_objView.m_ckbGXYVisitZZWZZ.Checked = true;
            }
            else
            {
                m_objView.m_ckbGXYVisitZZWZZ.Checked = false;

                // Flags are only turned on here, so boxes already checked stay checked.
                if (p_objVO.m_strZZ_VCHR[1] == '1' || p_objVO.m_strZZ_VCHR[2] == '1')
                    m_objView.m_ckbGXYVisitZZTTTY.Checked = true;
                if (p_objVO.m_strZZ_VCHR[3] == '1' || p_objVO.m_strZZ_VCHR[4] == '1')
                    m_objView.m_ckbGXYVisitZZXJXM.Checked = true;
                if (p_objVO.m_strZZ_VCHR[8] == '1')
                    m_objView.m_ckbGXYVisitZZHXKN.Checked = true;
                if (p_objVO.m_strZZ_VCHR[15] == '1')
                    m_objView.m_ckbGXYVisitZZSZFM.Checked = true;
                if (p_objVO.m_strZZ_VCHR[20] == '1')
                    m_objView.m_ckbGXYVisitEXOT.Checked = true;
                if (p_objVO.m_strZZ_VCHR[21] == '1' || p_objVO.m_strZZ_VCHR[22] == '1')
                    m_objView.m_ckbGXYVisitZZYHEM.Checked = true;
                if (p_objVO.m_strZZ_VCHR[24] == '1')
                    m_objView.m_cboGXYVisitZZQT.Text = p_objVO.m_strZZQT_VCHR;
            }
            // Vital sign and lifestyle values are copied as text into the visit's combo boxes.
            m_objView.m_cboGXYVisitTZXYG.Text = p_objVO.m_intSSY_INT.ToString();
            m_objView.m_cboGXYVisitTZXYD.Text = p_objVO.m_intSZY_INT.ToString();
            m_objView.m_cboGXYVisitTZTZ.Text = p_objVO.m_fltTZ_INT.ToString();
            m_objView.m_cboGXYVisitTZTZZS.Text = p_objVO.m_fltTZZS_INT.ToString();
            m_objView.m_cboGXYVisitTZXL.Text = p_objVO.m_intXL_INT.ToString();
            m_objView.m_cboGXYVisitSHFSZDRXYL.Text = p_objVO.m_intRXYL_INT.ToString();
            m_objView.m_cboGXYVisitSHFSZDRYJL.Text = p_objVO.m_intRYJL_INT.ToString();
            // Of the m_intDLPL_INT values, only 1 and 4 set the box, to "7" and "0"; any other
            // value leaves it as it was.
            if (p_objVO.m_intDLPL_INT == 1)
                m_objView.m_cboGXYVisitSHFSZDYDZ.Text = "7";
            else if (p_objVO.m_intDLPL_INT == 4)
                m_objView.m_cboGXYVisitSHFSZDYDZ.Text = "0";
            m_objView.m_cboGXYVisitSHFSZDYDFZ.Text = p_objVO.m_intMCDLSJ_INT.ToString();
        }
        private void m_mthSetCheckUpValueToTNB(clsCheckUpRecord_VO p_objVO)
        {
            // Same flag reading as the GXY copy with the TNB positions; position 0 set skips the
            // rest.
            if (p_objVO.m_strZZ_VCHR[0] == '1')
            {
                m_objView.m_ckbTNBVisitZZWZZ.Checked = true;
            }
            else
            {
                m_objView.m_ckbTNBVisitZZWZZ.Checked = false;
                if (p_objVO.m_strZZ_VCHR[9] == '1')
                    m_objView.m_ckbTNBVisitZZDY.Checked = true;
                if (p_objVO.m_strZZ_VCHR[10] == '1')
                    m_objView.m_ckbTNBVisitZZDN.Checked = true;
                if (p_objVO.m_strZZ_VCHR[14] == '1')
                    m_objView.m_ckbTNBVisitZZSLMH.Checked = true;
                if (p_objVO.m_strZZ_VCHR[15] == '1')
                    m_objView.m_ckbTNBVisitZZSJMM.Checked = true;
                if (p_objVO.m_strZZ_VCHR[24] == '1')
                    m_objView.m_cboTNBVisitZZQT.Text = p_objVO.m_strZZQT_VCHR;
            }
            // Vital sign values are copied as text into the TNB combo boxes.
            m_objView.m_cboTNBVisitTZXYG.Text = p_objVO.m_intSSY_INT.ToString();
            m_objView.m_cboTNBVisitTZXYD.Text = p_objVO.m_intSZY_INT.ToString();
            m_objView.m_cboTNBVisitTZTZ.Text = p_objVO.m_fltTZ_INT.ToString();
            m_objView.m_cboTNBVisitTZTZZS.Text = p_objVO.m_fltTZZS_INT.ToString();


            // m_intZBDMBD_INT 1 checks one radio button and 2, 3 or 4 the other; other values
            // change neither.
            if (p_objVO.m_intZBDMBD_INT == 1)
                m_objView.m_rdbTNBVisitTZZBDMBDWCJ.Checked = true;
            else if (p_objVO.m_intZBDMBD_INT == 2 || p_objVO.m_intZBDMBD_INT == 3 || p_objVO.m_intZBDMBD_INT == 4)
                m_objView.m_rdbTNBVisitTZZBDMBDCJ.Checked = true;
            m_objView.m_cboTNBVisitSHZDFSRXYL.Text = p_objVO.m_intRXYL_INT.ToString();
            m_objView.m_cboTNBVisitSHZDFSRYJL.Text = p_objVO.m_intRYJL_INT.ToString();
            // Same mapping of m_intDLPL_INT as in the GXY copy.
            if (p_objVO.m_intDLPL_INT == 1)
                m_objView.m_cboTNBVisitSHZDFSYDZ.Text = "7";
            else if (p_objVO.m_intDLPL_INT == 4)
                m_objView.m_cboTNBVisitSHZDFSYDZ.Text = "0";
            m_objView.m_cboTNBVisitSHZDFSYDFZ.Text = p_objVO.m_intMCDLSJ_INT.ToString();
            // m_strKFXT1_VCHR must be non-null, since ToString is called on it.
            m_objView.m_cboTNBVisitFZJCKFXTZ.Text = p_objVO.m_strKFXT1_VCHR.ToString();
            m_objView.m_cboTNBVisitFZJCQTJCTHXHDB.Text = p_objVO.m_fltTHXHDB_INT.ToString();
            // The check-up date is shown as yyyy年MM月dd日 text.
            m_objView.m_dtpTNBVisitFZJCCheckTime.Text = p_objVO.m_dtmCHECKUPDATE_DAT.ToString("yyyy年MM月dd日");
        }
        internal bool m_blnIsExistGXY_TNB(string p_strInhabitantcode, string strCondition)
        {
            // Asks the data layer whether the resident has a record matching the disease text;
            // m_mthSave uses it to offer the other disease's follow-up.
            return m_objDomain.m_blnIsExistGXY_TNB(p_strInhabitantcode, strCondition);
        }
    }
}
