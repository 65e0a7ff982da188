/*
 * Coordinates a child health check screen: it loads lookup tables once, then loads and caches one
 * inhabitant's birth record, check records, lab records, Valetu records and one kinder check
 * record, and binds them to the view's grids and panels. Each loader fills a cached field from a
 * domain call and pushes the result into the view. Each saver builds a fresh VO from the view,
 * stamps the inhabitant ID and status 1, and inserts when nothing is cached or updates when
 * something is. Before updating, it compares the new VO with the cached one and skips unchanged
 * data. m_mthSaveAll always saves the birth record before any tab-specific record. m_strGraded
 * grades a measurement against standard cut points.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using System.Data;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 儿童健康检查控制层
    /// </summary>
    public class clsCtl_ChildHealthChecked : clsController_Base
    {
        /// <summary>
        /// The view this controller reads input from and writes results into; every load, bind and
        /// clear step works through its public members and grids.
        /// </summary>
        private ctlChildHealthChecked m_objView;//界面实例
        /// <summary>
        /// All data access goes through this domain object; throughout this class a returned long
        /// of zero or less is handled as failure.
        /// </summary>
        private clsDcl_ChildHealthChecked m_objDomain;//领域层实例
        /// <summary>
        /// Inhabitant whose records are loaded. Loaders return early when it is null, but the save
        /// methods read its m_strInhabitantID directly, so it must be set before any save.
        /// </summary>
        internal clsInhabitantBaseInfo_VO m_objInhabitantBase;//当前居民实例
        /// <summary>
        /// Dictionary rows shared by several dialogs; each caller sets DefaultView.RowFilter first
        /// and passes a filtered copy made by ToTable.
        /// </summary>
        internal DataTable m_dtDictSet;//字典集
        internal DataTable m_dtEmployee;//员工
        /// <summary>
        /// Standard rows that m_strGraded selects by monthage, sex and type; also handed to the
        /// check edit dialog.
        /// </summary>
        internal DataTable m_dtChildAppraise;//儿童健康评价标准
        /// <summary>
        /// Cached check records; m_mthBindingSource sorts this list in place, and add, modify and
        /// delete keep it in step with the database.
        /// </summary>
        internal List<clsChildHealthChecked_VO> m_lstChildHealthChecked;//儿童健康检查记录
        /// <summary>
        /// Cached birth record. Null means none is stored yet, which makes m_intSaveChildBase
        /// insert rather than update; m_intSaveValetuRecord returns 0 while it is null.
        /// </summary>
        internal clsChildHealthBase_VO m_objHealthBase;//儿童出生情况
        /// <summary>
        /// Cached lab records; replaced on load, appended on insert, swapped by index on update,
        /// removed on delete.
        /// </summary>
        internal List<clsChildHealthLabCheck_VO> m_lstChildHealthLabChecked;//儿童实验室检查
        /// <summary>
        /// Cached Valetu records, kept in step the same way as the lab list.
        /// </summary>
        internal List<clsValetuChild_VO> m_lstValetuChild;//体弱儿
        /// <summary>
        /// Single cached kinder check record; null makes the next m_mthSaveKinderChecked insert,
        /// non-null makes it update using this record's seq id.
        /// </summary>
        internal clsChildKinderCheck_VO m_objKinderChecked;//儿童入托入园记录

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_objView"></param>
        public clsCtl_ChildHealthChecked(ctlChildHealthChecked p_objView)
        {
            // The view and domain are set first because the three loads below use the domain and
            // may show messages over the view.
            m_objView = p_objView;
            m_objDomain = new clsDcl_ChildHealthChecked();

            // No inhabitant or record cache survives construction, so record loaders do nothing
            // until an inhabitant is assigned.
            m_objInhabitantBase = null;
            m_dtDictSet = null;
            m_lstChildHealthChecked = null;
            // Lookup tables are fetched once here. A failure only shows a message, and the table
            // is left as the domain's out parameter set it, so later dialogs may receive null.
            m_mthGetEmployee();
            m_mthGetDictSet();
            m_mthGetDataTableChildAppraise();
        }

        /// <summary>
        /// 获取员工
        /// </summary>
        internal void m_mthGetEmployee()
        {
            // A result of zero or less shows an error box; m_dtEmployee is assigned by the out
            // parameter either way.
            if (m_objDomain.m_lngGetEmployee(out m_dtEmployee) <= 0)
            {
                MessageBox.Show("获取员工信息失败", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取字典集
        /// </summary>
        internal void m_mthGetDictSet()
        {
            // Same pattern as the employee load; the dictionary table is later filtered by
            // dictkind_chr for each dialog.
            if (m_objDomain.m_lngGetDictSet(out m_dtDictSet) <= 0)
            {
                MessageBox.Show("获取字典信息失败", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取儿童体重评价标准
        /// </summary>
        internal void m_mthGetDataTableChildAppraise()
        {
            // Same pattern; the table filled here feeds m_strGraded and the check edit dialog.
            if (m_objDomain.m_lngGetChildAppraise(out m_dtChildAppraise) <= 0)
            {
                MessageBox.Show("获取儿童体重评价标准失败", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 调用居民查询界面
        /// </summary>
        internal void m_mthQuery()
        {
            // Reaches the main form module by reflection with the view's parent form as the last
            // argument.
            clsCtl_Public objCom = new clsCtl_Public();
            // Tries to get an already open ctlInhabitantIntegrateSelect work item; the 'as' cast
            // turns a missing item or one of another type into null.
            IWorkItem objItem = objCom.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_iwiReturnOpenModule", "ctlInhabitantIntegrateSelect", m_objView.FindForm()) as IWorkItem;
            // With no work item, the search is opened through ShowInhatitantRecordsSearch;
            // otherwise the existing item is shown through m_mthShowIWorkItem.
            if (objItem == null)
            {
                objCom.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "ShowInhatitantRecordsSearch", null, m_objView.FindForm());
            }
            else
            {
                objCom.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", objItem, m_objView.FindForm());
            }
        }


        /// <summary>
        /// 添加居民信息
        /// </summary>
        internal void m_mthAddArchives()
        {
            clsInhabitantBaseInfo_VO objTemp = new clsInhabitantBaseInfo_VO();
            // Keeps only rows of four dictionary kinds; ToTable below copies just the rows that
            // pass this filter.
            m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 12 or dictkind_chr = 14 or dictkind_chr = 15 or dictkind_chr = 23";
            // The dialog receives mode 1 and a blank VO, and its result is read from m_objRecord
            // after it closes.
            frmCreateMember objFrm = new frmCreateMember(m_dtDictSet.DefaultView.ToTable(), m_dtEmployee, 1, objTemp);
            objFrm.ShowDialog();
            // The local is replaced by whatever the dialog exposes, which can be null when nothing
            // was created.
            objTemp = objFrm.m_objRecord;
            // Only a record with a non-empty inhabitant ID counts as created; otherwise the view
            // keeps its current inhabitant.
            if (objTemp != null && !string.IsNullOrEmpty(objTemp.m_strInhabitantID))
            {
                m_objView.M_objInhabitantBase = objTemp;
                m_objView.Activate();
            }
            // ShowDialog does not dispose the form on close, so it is disposed here after its
            // result has been read.
            objFrm.Dispose();
        }


        /// <summary>
        /// 修改居民信息
        /// </summary>
        internal void m_mthModifyRecord()
        {
            clsInhabitantBaseInfo_VO objTemp = new clsInhabitantBaseInfo_VO();
            m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 12 or dictkind_chr = 14 or dictkind_chr = 15 or dictkind_chr = 23";
            // Same dialog as adding, but given the current inhabitant ID so it edits that person;
            // m_objInhabitantBase must not be null here.
            frmCreateMember objFrm = new frmCreateMember(m_dtDictSet.DefaultView.ToTable(), m_dtEmployee, 1, m_objInhabitantBase.m_strInhabitantID, objTemp);
            objFrm.ShowDialog();
            objTemp = objFrm.m_objRecord;
            if (objTemp != null && !string.IsNullOrEmpty(objTemp.m_strInhabitantID))
            {
                m_objView.M_objInhabitantBase = objTemp;
                m_objView.Activate();
                // Unlike adding, this also redraws the inhabitant panel with the edited data.
                m_objView.m_mthSetInhabitantView(objTemp);
            }
            objFrm.Dispose();
        }

        #region 获取数据

        /// <summary>
        /// 获取居民信息
        /// </summary>
        /// <param name="p_strInhabitantID">居民id</param>
        internal void m_mthGetInhabitantInfo(string p_strInhabitantID)
        {
            clsInhabitantBaseInfo_VO objInhabitantInfo = null;
            // A failed lookup shows no message; the view is still given whatever the out parameter
            // holds, which may be null.
            if (m_objDomain.m_lngGetSpecifyInhabitant(p_strInhabitantID, out objInhabitantInfo) <= 0)
            {

            }
            m_objView.M_objInhabitantBase = objInhabitantInfo;
        }

        /// <summary>
        /// 获取居民信息
        /// </summary>
        /// <param name="p_strInhabitantID">居民id</param>
        internal void m_mthGetInhabitantInfo2(string p_strInhabitantID)
        {
            clsInhabitantBaseInfo_VO objInhabitantInfo = null;
            string strBlood = null;
            // This variant also returns a blood type string alongside the inhabitant.
            if (m_objDomain.m_lngGetSpecifyInhabitant2(p_strInhabitantID, out objInhabitantInfo, out strBlood) <= 0)
            {

            }
            m_objView.M_objInhabitantBase = objInhabitantInfo;
            // The view's current record VO is created on demand so the blood type always has
            // somewhere to go.
            if (m_objView.m_objCurrentInhabitantVO == null)
            {
                m_objView.m_objCurrentInhabitantVO = new clsInhabitantRecord_VO();
            }
            m_objView.m_objCurrentInhabitantVO.m_strBLOODTYPE_VCHR = strBlood;
        }

        /// <summary>
        /// 获取儿童出生情况
        /// </summary>
        internal void m_mthGetChildHealthBase()
        {
            // Needs both an inhabitant and a non-empty ID; otherwise the birth panel and cache are
            // left untouched.
            if (m_objInhabitantBase == null || string.IsNullOrEmpty(m_objInhabitantBase.m_strInhabitantID))
                return;
            // The out parameter writes straight into m_objHealthBase, so a successful call
            // replaces the cache and may set it to null.
            if (m_objDomain.m_lngGetChildBirthInfo(m_objInhabitantBase.m_strInhabitantID, out m_objHealthBase) <= 0)
            {
                MessageBox.Show("获取儿童出生情况失败", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            else
            {
                // A null record after success means none exists, and the panel is cleared so the
                // previous child's data do not stay visible.
                if (m_objHealthBase != null)
                    m_objView.m_mthSetChildBaseView(m_objHealthBase);
                else
                    m_objView.m_mthClearChildBaseView();
            }
        }

        /// <summary>
        /// 保存儿童出生情况
        /// </summary>
        /// <returns>成功1，失败-1</returns>
        internal int m_intSaveChildBase()
        {
            // Reads the current panel values into a fresh VO instead of editing the cached one, so
            // the cache still holds the stored state for comparison.
            clsChildHealthBase_VO objHealthBase = new clsChildHealthBase_VO();
            m_objView.m_mthGetChildBaseView(ref objHealthBase);
            objHealthBase.m_strInhabitantCode_chr = m_objInhabitantBase.m_strInhabitantID;
            objHealthBase.m_intStatus_int = 1;
            // No cached record means insert. The new seq id is written into the VO through out,
            // and the VO becomes the cache so the next save updates it.
            if (m_objHealthBase == null)
            {
                if (m_objDomain.m_lngSaveChildBirthInfo(objHealthBase, out objHealthBase.m_lngSeqId) > 0)
                {
                    m_objHealthBase = objHealthBase;
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                // Copies the stored seq id before comparing, so an unchanged panel returns 1
                // without any database call.
                objHealthBase.m_lngSeqId = m_objHealthBase.m_lngSeqId;
                if (objHealthBase.m_mthEquals(m_objHealthBase)) return 1;
                // On update success the new VO replaces the cache; any failure returns -1 and
                // leaves the cache as it was.
                if (m_objDomain.m_lngUpdateChildBirthInfo(objHealthBase) > 0)
                {
                    m_objHealthBase = objHealthBase;
                    return 1;
                }
                else return -1;
            }
        }

        /// <summary>
        /// 获取儿童健康检查记录
        /// </summary>
        internal void m_mthGetChildHealtRecords()
        {
            // Without an inhabitant the method returns before the grid is rebound, so the grid
            // keeps its current rows.
            if (m_objInhabitantBase == null)
                return;

            if (m_objInhabitantBase == null || string.IsNullOrEmpty(m_objInhabitantBase.m_strInhabitantID))
                return;

            clsChildHealthChecked_VO[] objHealthRecordArr = null;
            // On success the list is cleared and refilled. On failure an error box is shown and
            // the list keeps its previous records.
            if (m_objDomain.m_lngGetChildHealthRecord(m_objInhabitantBase.m_strInhabitantID, out objHealthRecordArr) > 0)
            {
                if (m_lstChildHealthChecked == null)
                    m_lstChildHealthChecked = new List<clsChildHealthChecked_VO>();
                m_lstChildHealthChecked.Clear();
                if (objHealthRecordArr != null && objHealthRecordArr.Length != 0)
                {
                    for (int i = 0; i < objHealthRecordArr.Length; i++)
                    {
                        // Age text is derived per record from its check date and the inhabitant's
                        // birthday; a date string that cannot be converted throws and stops the
                        // whole load.
                        objHealthRecordArr[i].m_strCheckedAge = m_mthgetage(objHealthRecordArr[i].m_strCheckedDate_dat, m_objInhabitantBase.m_strBirthday);
                    }

                    m_lstChildHealthChecked.AddRange(objHealthRecordArr);


                }
            }
            else
            {
                MessageBox.Show("获取儿童健康检查记录失败", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The grid is rebound on both the success and the failure path.
            m_mthBindingSource();

        }

        /// <summary>
        /// Builds the age text from a check date and a birthday, using 365-day years and 30-day
        /// months; the day count is what remains after whole years and months. Example: 400 days gives 400/365 = 1
        /// year, (400 % 365)/30 = 1 month and (400 % 365) % 30 = 5 days, so "1岁1个月5天". Date text that
        /// does not parse makes Convert.ToDateTime throw FormatException.
        /// </summary>
        internal string m_mthgetage(string chekage, string born)
        {
            // TimeSpan.Days truncates, and C# division and remainder truncate toward zero, so a
            // check date 40 days before the birthday gives 0 years, -40/30 = -1 month and -40%30 =
            // -10 days.
            TimeSpan s1 = Convert.ToDateTime(chekage) - Convert.ToDateTime(born);
            //计算年龄
            int age = s1.Days / 365;
            //要增加的是距满周岁还余多少个月
            int iMonth = (s1.Days % 365) / 30;

            // 计算天数部份减去一个月中的天数,（如果30不精确，就取个近似数）
            int iDay = (s1.Days % 365) % 30;
            return age.ToString() + "岁" + iMonth.ToString() + "个月" + iDay.ToString() + "天";
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        internal void m_mthBindingSource()
        {
            // A new sortable list is built on every call and replaces the grid's source, so the
            // grid always shows the current cache.
            clsSortableBindingList<clsChildHealthChecked_VO> bsHealthRecord = new clsSortableBindingList<clsChildHealthChecked_VO>();
            if (m_lstChildHealthChecked != null)
            {
                // Sorts the cache in place using the VO's own comparison, so the list order and
                // the grid order stay the same.
                m_lstChildHealthChecked.Sort();
                for (int i = 0; i < m_lstChildHealthChecked.Count; i++)
                {
                    bsHealthRecord.Add(m_lstChildHealthChecked[i]);

                    // Any record with m_dblAlkal_int above 300, or m_dblHematin_int strictly
                    // between 0 and 90, sets the view's blnShowInfo. For example, 85 sets it,
                    // while 0 or 90 do not. This method only ever sets the flag to true.
                    if (m_lstChildHealthChecked[i].m_dblAlkal_int > 300 || (m_lstChildHealthChecked[i].m_dblHematin_int > 0 && m_lstChildHealthChecked[i].m_dblHematin_int < 90))
                    {
                        m_objView.blnShowInfo = true;
                    }
                }
            }
            // Assigning DataSource rebinds the grid to the new list.
            m_objView.m_dgvHealthRecord.DataSource = bsHealthRecord;
        }

        /// <summary>
        /// 添加儿童健康检查
        /// </summary>
        internal void m_mthAddChildHealthRecord()
        {
            // The dialog fills this VO through ref; a positive m_lngSeqId after it closes is the
            // only sign that the record was saved.
            clsChildHealthChecked_VO objHealthRecord = new clsChildHealthChecked_VO();
            // The check dialog gets only dictionary kind 121.
            m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 121";
            frmChildHealthCheckEdit objfrmHealthRecord = new frmChildHealthCheckEdit(m_dtEmployee, m_dtDictSet.DefaultView.ToTable(), m_dtChildAppraise, m_objInhabitantBase, ref objHealthRecord);
            objfrmHealthRecord.ShowDialog();
            // Only a saved record is cached, followed by rebinding and m_mthShowInfo; a cancelled
            // dialog changes nothing.
            if (objHealthRecord.m_lngSeqId > 0)
            {
                if (m_lstChildHealthChecked == null)
                    m_lstChildHealthChecked = new List<clsChildHealthChecked_VO>();
                m_lstChildHealthChecked.Add(objHealthRecord);
                m_mthBindingSource();
                m_objView.m_mthShowInfo();
            }
        }

        /// <summary>
        /// 查找记录
        /// </summary>
        /// <param name="p_lngSeqid">序列号</param>
        /// <returns>成功返回索引，失败-1</returns>
        internal int m_intFindHealthRecord(long p_lngSeqid)
        {
            // Linear search returning the first index whose m_lngSeqId matches, or -1 when the
            // list is null, empty or has no match.
            if (m_lstChildHealthChecked == null || !(m_lstChildHealthChecked.Count > 0)) return -1;
            for (int i = 0; i < m_lstChildHealthChecked.Count; i++)
            {
                if (m_lstChildHealthChecked[i].m_lngSeqId == p_lngSeqid) return i;
            }
            return -1;
        }

        /// <summary>
        /// 修改儿童健康检查记录
        /// </summary>
        /// <param name="p_lngSeqId">序列号</param>
        internal void m_mthModifyHealthRecord(long p_lngSeqId)
        {
            // A seq id not in the cache, such as when no row is selected, stops with an error box
            // before any dialog opens.
            int intFind = m_intFindHealthRecord(p_lngSeqId);
            if (intFind < 0)
            {
                MessageBox.Show("请选择需要修改的健康检查记录", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The cached instance itself is handed to the dialog, and afterwards the grid is
            // rebuilt from the cache whatever the dialog returned.
            clsChildHealthChecked_VO objHealthRecord = m_lstChildHealthChecked[intFind];
            m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 121";
            frmChildHealthCheckEdit objfrmHealthRecord = new frmChildHealthCheckEdit(m_dtEmployee, m_dtDictSet.DefaultView.ToTable(), m_dtChildAppraise, m_objInhabitantBase, ref objHealthRecord);
            objfrmHealthRecord.ShowDialog();
            // Clearing blnShowInfo before rebinding lets m_mthBindingSource set it again only if
            // the current records still meet its condition.
            m_objView.blnShowInfo = false;
            m_mthBindingSource();
            m_objView.m_mthShowInfo();
        }

        /// <summary>
        /// 删除儿童健康检查记录
        /// </summary>
        /// <param name="p_lngSeqid"></param>
        internal void m_mthDelHealthRecord(long p_lngSeqid)
        {
            // The database delete comes first; the cache entry is removed and the grid rebound
            // only when it succeeds.
            if (m_objDomain.m_lngDelChildHealthRecord(p_lngSeqid) > 0)
            {
                int intIndex = m_intFindHealthRecord(p_lngSeqid);
                if (intIndex >= 0)
                {
                    m_lstChildHealthChecked.RemoveAt(intIndex);
                }
                m_mthBindingSource();
                MessageBox.Show("删除儿童健康检查记录成功！", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("删除儿童健康检查记录失败", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 获取儿童健康检查
        /// </summary>
        /// <param name="p_strInhabitantId">居民id</param>
        /// <param name="p_objReocrdArr">记录集</param>
        internal void m_lngGetChildHealthRecord(string p_strInhabitantId, out clsChildHealthChecked_VO[] p_objReocrdArr)
        {
            // Pass-through to the domain; its result code is not returned to the caller.
            m_objDomain.m_lngGetChildHealthRecord(p_strInhabitantId, out p_objReocrdArr);
        }
        #endregion
        #region 实验室检查

        /// <summary>
        /// 获取儿童实验室记录
        /// </summary>
        internal void m_mthGetLabCheckedRecord()
        {
            // Old lab rows, grid source and panel are cleared up front, so nothing from the
            // previous inhabitant remains if the load returns early or fails.
            if (m_lstChildHealthLabChecked != null && m_lstChildHealthLabChecked.Count > 0)
            {
                m_lstChildHealthLabChecked.Clear();
                m_objView.m_dgvLabRecord.DataSource = null;
                m_objView.m_mthClearLabCheckView();
            }
            if (m_objInhabitantBase == null)
                return;
            clsChildHealthLabCheck_VO[] objArr = null;
            // On success the list is refilled and bound; an empty result gives an empty grid.
            if (m_objDomain.m_lngGetLabCheck(m_objInhabitantBase.m_strInhabitantID, out objArr) > 0)
            {
                if (m_lstChildHealthLabChecked == null)
                    m_lstChildHealthLabChecked = new List<clsChildHealthLabCheck_VO>();
                m_lstChildHealthLabChecked.Clear();
                if (objArr != null && objArr.Length != 0)
                {
                    m_lstChildHealthLabChecked.AddRange(objArr);
                }
                m_mthLabBindingSource();
            }
            else
            {
                MessageBox.Show("获取儿童实验室检查记录失败！", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 设置实验室检查绑定源
        /// </summary>
        internal void m_mthLabBindingSource()
        {
            // A new BindingSource is filled from the cache on every call and replaces the grid's
            // source.
            BindingSource bsRecord = new BindingSource();
            if (m_lstChildHealthLabChecked != null)
            {
                for (int i = 0; i < m_lstChildHealthLabChecked.Count; i++)
                {
                    bsRecord.Add(m_lstChildHealthLabChecked[i]);
                }
            }
            m_objView.m_dgvLabRecord.DataSource = bsRecord;
        }

        /// <summary>
        /// 查找实验室记录
        /// </summary>
        /// <param name="p_lngSeqid"></param>
        /// <returns></returns>
        internal int m_mthFindLabCheckRecord(long p_lngSeqid)
        {
            // Same first-match linear search as for check records, returning -1 when there is no
            // match.
            if (m_lstChildHealthLabChecked == null || !(m_lstChildHealthLabChecked.Count > 0)) return -1;
            for (int i = 0; i < m_lstChildHealthLabChecked.Count; i++)
            {
                if (m_lstChildHealthLabChecked[i].m_lngSeqId == p_lngSeqid) return i;
            }
            return -1;
        }

        /// <summary>
        /// 保存实验室检查
        /// </summary>
        /// <returns>成功1，失败-2</returns>
        internal int m_intSaveLabCheck()
        {

            // The date picker's Tag holds the lab record shown in the panel. A null Tag means the
            // panel holds a new entry to insert, and a set Tag means an update.
            if (m_objView.m_dtpLabCheckDat.Tag == null)
            {
                clsChildHealthLabCheck_VO objRecord = new clsChildHealthLabCheck_VO();
                m_objView.m_mthGetLabCheckView(ref objRecord);
                objRecord.m_strINHABITANTCODE_CHR = m_objInhabitantBase.m_strInhabitantID;
                objRecord.m_intSTATUS_INT = 1;
                // On insert the returned seq id goes into the VO. The VO is then cached and stored
                // in the Tag, so saving again updates it instead of inserting a duplicate.
                if (m_objDomain.m_lngSaveLabCheck(objRecord, out objRecord.m_lngSeqId) > 0)
                {
                    if (m_lstChildHealthLabChecked == null)
                        m_lstChildHealthLabChecked = new List<clsChildHealthLabCheck_VO>();
                    m_lstChildHealthLabChecked.Add(objRecord);
                    m_objView.m_dtpLabCheckDat.Tag = objRecord;                  
                    m_mthLabBindingSource();
                    return 1;
                }
                else
                {
                    return -2;
                }

            }
            else
            {
                // The update path requires at least one selected grid cell and returns -2
                // otherwise.
                if (m_objView.m_dgvLabRecord.SelectedCells.Count <= 0)
                {
                    MessageBox.Show("请选择实验室检查记录。", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return -2;
                }
                clsChildHealthLabCheck_VO objOrigin = m_objView.m_dtpLabCheckDat.Tag as clsChildHealthLabCheck_VO;
                clsChildHealthLabCheck_VO objNew = new clsChildHealthLabCheck_VO();
                m_objView.m_mthGetLabCheckView(ref objNew);
                objNew.m_strINHABITANTCODE_CHR = m_objInhabitantBase.m_strInhabitantID;
                objNew.m_intSTATUS_INT = 1;
                // The new VO takes the original's seq id before comparison; when m_mthEquals
                // reports no change, 1 is returned without an update.
                objNew.m_lngSeqId = objOrigin.m_lngSeqId;
                if (objNew.m_mthEquals(objOrigin))
                {
                    return 1;
                }
                if (m_objDomain.m_lngUpdateLabCheck(objNew) > 0)
                {
                    // After a successful update the cached entry at the matching index is
                    // replaced. The Tag is pointed at the new VO so later comparisons use the
                    // saved values.
                    int intFind=m_mthFindLabCheckRecord(objNew.m_lngSeqId);
                    if (intFind >= 0)
                        m_lstChildHealthLabChecked[intFind] = objNew;
                    m_objView.m_dtpLabCheckDat.Tag = objNew;
                    m_mthLabBindingSource();
                    return 1;
                }
                else
                {
                    return -2;
                }

            }
        }


        /// <summary>
        /// 删除实验室检查
        /// </summary>
        /// <param name="p_lngSeqid">序列号</param>
        internal void m_mthDelLabCheck(long p_lngSeqid)
        {
            // Same order as check record deletion: the database delete first, then the cache and
            // grid only on success.
            if (m_objDomain.m_lngDelLabCheck(p_lngSeqid) > 0)
            {
                int intIndex = m_mthFindLabCheckRecord(p_lngSeqid);
                if (intIndex >= 0)
                {
                    m_lstChildHealthLabChecked.RemoveAt(intIndex);
                }
                m_mthLabBindingSource();
                MessageBox.Show("删除实验室检查记录成功！", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("删除实验室检查记录失败！", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region 体弱儿

        /// <summary>
        /// 刷新体弱儿绑定源
        /// </summary>
        internal void m_mthValetuBindingSource()
        {
            // Rebuilds the Valetu grid source from the cache, as the lab binding does.
            BindingSource bsRecord = new BindingSource();
            if (m_lstValetuChild != null)
            {
                for (int i = 0; i < m_lstValetuChild.Count; i++)
                {
                    bsRecord.Add(m_lstValetuChild[i]);
                }
            }
            m_objView.m_dgvVal.DataSource = bsRecord;
        }

        /// <summary>
        /// 查找体弱儿记录
        /// </summary>
        /// <param name="p_lngSeqId">序列号</param>
        /// <returns>成功索引</returns>
        internal int m_intFindValetuRecord(long p_lngSeqId)
        {
            // First-match search on m_lngSeqid; returns -1 when the list is null, empty or has no
            // match.
            if (m_lstValetuChild == null || !(m_lstValetuChild.Count > 0)) return -1;
            for (int i = 0; i < m_lstValetuChild.Count; i++)
            {
                if (m_lstValetuChild[i].m_lngSeqid == p_lngSeqId) return i;
            }
            return -1;
        }


        /// <summary>
        /// 获取体弱儿信息
        /// </summary>
        internal void m_mthGetValetuRecords()
        {
            // Clears the previous Valetu rows, grid and panel before loading, so stale data never
            // outlive an early return.
            if (m_lstValetuChild != null && m_lstValetuChild.Count > 0)
            {
                m_lstValetuChild.Clear();
                m_objView.m_dgvVal.DataSource = null;
                m_objView.m_mthClearValetuView();
            }
            if (m_objInhabitantBase == null)
                return;
            clsValetuChild_VO[] p_objReocrdArr = null;
            // On success the cache is refilled and bound; on failure an error box is shown and the
            // cache stays empty.
            if (m_objDomain.m_lngGetValetuRecords(m_objInhabitantBase.m_strInhabitantID, out p_objReocrdArr) > 0)
            {
                if (m_lstValetuChild == null)
                    m_lstValetuChild = new List<clsValetuChild_VO>();
                m_lstValetuChild.Clear();
                if (p_objReocrdArr != null && p_objReocrdArr.Length != 0)
                {
                    m_lstValetuChild.AddRange(p_objReocrdArr);
                }
                m_mthValetuBindingSource();
            }
            else
            {
                MessageBox.Show("获取体弱儿信息失败！", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 保存体弱儿
        /// </summary>
        /// <returns>成功1，失败-3</returns>
        internal int m_intSaveValetuRecord()
        {
            // Returns 0, which is neither success nor the -3 failure code, when there is no
            // inhabitant or no cached birth record.
            if (m_objInhabitantBase == null || m_objHealthBase == null)
                return 0;
            // The Tag on the Valetu date picker plays the same insert-or-update role as the lab
            // date picker's Tag.
            if (m_objView.m_dtpValCheckedDat.Tag == null)
            {
                clsValetuChild_VO objRecord = new clsValetuChild_VO();
                m_objView.m_mthGetValetuView(ref objRecord);
                objRecord.m_intSTATUS_INT = 1;
                objRecord.m_strINHABITANTCODE_CHR = m_objInhabitantBase.m_strInhabitantID;
                // On insert the seq id comes back through out, and the VO is cached and stored in
                // the Tag for later updates.
                if (m_objDomain.m_lngSaveValetuRecord(objRecord, out objRecord.m_lngSeqid) > 0)
                {
                    if (m_lstValetuChild == null)
                        m_lstValetuChild = new List<clsValetuChild_VO>();
                    m_lstValetuChild.Add(objRecord);
                    m_objView.m_dtpValCheckedDat.Tag = objRecord;
                    m_mthValetuBindingSource();
                    return 1;
                }
                else
                {
                    return -3;
                }
            }
            else
            {
                // Updating needs a selected Valetu grid cell.
                if (m_objView.m_dgvVal.SelectedCells.Count <= 0)
                {
                    MessageBox.Show("请选择体弱儿记录。", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return -3;
                }
                clsValetuChild_VO objOrigin = m_objView.m_dtpValCheckedDat.Tag as clsValetuChild_VO;
                clsValetuChild_VO objNew = new clsValetuChild_VO();
                m_objView.m_mthGetValetuView(ref objNew);
                objNew.m_lngSeqid = objOrigin.m_lngSeqid;
                objNew.m_intSTATUS_INT = 1;
                // Unlike the lab update, the inhabitant code is taken from the original record in
                // the Tag, not from the current inhabitant.
                objNew.m_strINHABITANTCODE_CHR = objOrigin.m_strINHABITANTCODE_CHR;
                if (objNew.m_mthEquals(objOrigin))
                {
                    return 1;
                }
                // On success the cache entry and Tag are replaced by the new VO and the grid is
                // rebound; otherwise -3 is returned.
                if (m_objDomain.m_lngUpdateValetuReocrd(objNew) > 0)
                {
                    int intFind=m_intFindValetuRecord(objNew.m_lngSeqid);
                    if(intFind>=0)
                        m_lstValetuChild[intFind] = objNew;
                    m_objView.m_dtpValCheckedDat.Tag = objNew;
                    m_mthValetuBindingSource();
                    return 1;
                }
                else
                {
                    return -3;
                }

            }
        }


        /// <summary>
        /// 删除体弱儿记录
        /// </summary>
        /// <param name="p_lngSeqid">序列号</param>
        internal void m_mthDelValetuRecord(long p_lngSeqid)
        {
            // Deletes in the database first and only then drops the cached entry and rebinds.
            if (m_objDomain.m_lngDelValetuRecord(p_lngSeqid) > 0)
            {
                int intIndex = m_intFindValetuRecord(p_lngSeqid);
                if (intIndex >= 0)
                {
                    m_lstValetuChild.RemoveAt(intIndex);
                }
                m_mthValetuBindingSource();
                MessageBox.Show("删除体弱儿记录成功！", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("删除体弱儿记录失败！", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// 获取体弱儿是否有记录
        /// </summary>
        /// <param name="p_blnResult">是否存在体弱儿记录</param>
        internal void m_mthHaveValetuRecords(out bool p_blnResult)
        {
            // The result defaults to false and stays false without an inhabitant. On a domain
            // failure an error box is shown and the value is whatever the domain left.
            p_blnResult = false;
            if (m_objInhabitantBase == null)
                return;
            if (m_objDomain.m_lngHaveGetValetuRecords(m_objInhabitantBase.m_strInhabitantID, out p_blnResult) <= 0)
            {
                MessageBox.Show("查询体弱儿信息失败！", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 入托
        /// <summary>
        /// 获取儿童入托记录
        /// </summary>
        internal void m_mthGetKinderChecked()
        {
            // Any previous kinder record is dropped and its panel cleared, so a failed or skipped
            // load leaves nothing from another inhabitant.
            if (m_objKinderChecked != null)
            {
                m_objView.m_mthClearKinderChecked();
                m_objKinderChecked = null;
            }
            if (m_objInhabitantBase == null)
                return;
            clsChildKinderCheck_VO objRecord = null;
            if (m_objDomain.m_lngGetKinderChecked(m_objInhabitantBase.m_strInhabitantID, out objRecord) > 0)
            {
                // Success with a null record means none exists. The panel is cleared and its date
                // picker shows today in year-month-day form as the default.
                if (objRecord != null)
                {
                    m_objKinderChecked = objRecord;
                    m_objView.m_mthSetKinderCheckedView(m_objKinderChecked);
                }
                else
                {
                    m_objView.m_mthClearKinderChecked();
                    m_objView.m_dtpKinCheckedDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                }
            }
            else
            {
                MessageBox.Show("获取儿童入托信息失败！", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 保存入托入园检查
        /// </summary>
        /// <returns>成功1，失败-4</returns>
        internal int m_mthSaveKinderChecked()
        {
            // Same insert-or-update pattern as the birth record, with -4 as the failure code.
            clsChildKinderCheck_VO objRecord = new clsChildKinderCheck_VO();
            m_objView.m_mthGetKinderChecked(ref objRecord);
            objRecord.m_strINHABITANTCODE_CHR = m_objInhabitantBase.m_strInhabitantID;
            objRecord.m_intSTATUS_INT = 1;
            if (m_objKinderChecked == null)
            {
                if (m_objDomain.m_lngSaveKinderChecked(objRecord, out objRecord.m_lngSeqId) > 0)
                {
                    m_objKinderChecked = objRecord;
                    return 1;
                }
                else
                {
                    return -4;
                }
            }
            else
            {
                // Reuses the cached seq id; an unchanged panel returns 1 with no database call.
                objRecord.m_lngSeqId = m_objKinderChecked.m_lngSeqId;
                if (objRecord.m_mthEquals(m_objKinderChecked))
                {
                    return 1;
                }
                if (m_objDomain.m_lngUpdateKingderChecked(objRecord) > 0)
                {
                    m_objKinderChecked = objRecord;
                    return 1;
                }
                else
                {
                    return -4;
                }

            }

        }

        /// <summary>
        /// 删除入托入园检查
        /// </summary>
        internal void m_mthDelKinderChecked()
        {
            // Deletes by the cached record's seq id, so a kinder record must be loaded or saved
            // before this is called.
            if (m_objDomain.m_lngDelKinderChecked(m_objKinderChecked.m_lngSeqId) > 0)
            {
                m_objKinderChecked = null;
                m_objView.m_mthClearKinderChecked();
                MessageBox.Show("删除入托、入园检查成功！", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("删除入托、入园检查失败！", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region 保存

        /// <summary>
        /// 保存全部
        /// </summary>
        internal void m_mthSaveAll(int p_inttabSelectIndex)
        {
            // When the view's m_blnChildBaseNotNull returns true, saving stops before anything is
            // written.
            if (m_objView.m_blnChildBaseNotNull())
                return;
            int intResult = 0;
            // The tab index selects which record to save. An index outside 0 to 3 saves nothing
            // and shows no message.
            switch (p_inttabSelectIndex)
            {
                case 0:
                    intResult = m_intSaveChildBase();
                    if (intResult > 0)
                    {
                        MessageBox.Show("保存成功！", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_objView.m_mthShowInfo();
                    }
                    else
                    {
                        MessageBox.Show("保存失败！", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 1:
                    // Each tab first runs its own view check, then saves the birth record. The
                    // tab's record is saved only if that succeeds, so a new birth record always
                    // exists before any dependent record.
                    if (m_objView.m_blnChildLabCheckNotNull()) return;
                    intResult = m_intSaveChildBase();
                    if (intResult > 0)
                    {
                        intResult = m_intSaveLabCheck();
                        if (intResult > 0)
                        {
                            MessageBox.Show("保存成功！", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            m_objView.m_mthShowInfo();
                            break;
                        }
                    }
                    // Reached when either the birth save or the lab save fails, so one message
                    // covers both.
                    MessageBox.Show("保存失败！", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case 2:
                    if (m_objView.m_blnChildValetuNotNull()) return;
                    intResult = m_intSaveChildBase();
                    if (intResult > 0)
                    {
                        // A positive birth save always leaves m_objHealthBase set, so the 0 return
                        // of m_intSaveValetuRecord cannot occur on this path. This tab shows
                        // success without calling m_mthShowInfo.
                        intResult = m_intSaveValetuRecord();
                        if (intResult > 0)
                        {
                            MessageBox.Show("保存成功！", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }
                    }
                    MessageBox.Show("保存失败！", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case 3:
                    if (m_objView.m_blnChildKinderNotNull()) return;
                    intResult = m_intSaveChildBase();
                    if (intResult > 0)
                    {
                        // Kinder save follows the birth save; its -4 failure and a birth failure
                        // both lead to the message below.
                        intResult = m_mthSaveKinderChecked();
                        if (intResult > 0)
                        {
                            MessageBox.Show("保存成功！", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            m_objView.m_mthShowInfo();
                            break;
                        }
                    }
                    MessageBox.Show("保存失败！", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        #endregion


        //分级结果

        internal string m_strGraded(int p_intType, int p_intMonthAge, int p_intSex, float p_fltGrateValue, DataTable p_dtChildAppraise)
        {
            // Builds a filter from the three integers and takes only the first matching standard
            // row. No match returns null, which callers can tell apart from the empty string of
            // m_strGetGradedResult.
            string strFilter = "monthage = " + p_intMonthAge.ToString();
            strFilter += " and sex = " + p_intSex.ToString();
            strFilter += " and type = " + p_intType.ToString();
            DataRow[] dataRowArr = p_dtChildAppraise.Select(strFilter);
            if (dataRowArr.Length < 1)
            {
                return null;
            }
            else
            {
                DataRow dataRow = dataRowArr[0];
                // The five cut points are read in the order fsd2, fsd1, sd, zsd1, zsd2.
                // float.TryParse sets a slot to 0 when its text, including an empty DBNull value,
                // does not parse.
                float[] fltGradedStandard = new float[5];
                float.TryParse(dataRow["fsd2"].ToString(), out fltGradedStandard[0]);
                float.TryParse(dataRow["fsd1"].ToString(), out fltGradedStandard[1]);
                float.TryParse(dataRow["sd"].ToString(), out fltGradedStandard[2]);
                float.TryParse(dataRow["zsd1"].ToString(), out fltGradedStandard[3]);
                float.TryParse(dataRow["zsd2"].ToString(), out fltGradedStandard[4]);
                return m_strGetGradedResult(p_fltGrateValue, fltGradedStandard);
            }
        }

        /// <summary>
        /// Places the value in one of six bands using half-open ranges [s0,s1) through [s3,s4). The
        /// cut points must be ascending and number at least five. Example: with 10,12,14,16,18, a
        /// value of 15 falls in [14,16) and gives "中+", and 18 gives "上".
        /// </summary>
        internal string m_strGetGradedResult(float p_fltGradedValue, params float[] p_fltGradedStandard)
        {
            string strResult = "";
            // A value below the first cut point gives "下". Fewer than five standards throw
            // IndexOutOfRangeException once a missing index is reached.
            if (p_fltGradedValue < p_fltGradedStandard[0])
            {
                strResult = "下";
            }
            else if (p_fltGradedValue >= p_fltGradedStandard[0] && p_fltGradedValue < p_fltGradedStandard[1])
            {
                strResult = "中下";
            }
            else if (p_fltGradedValue >= p_fltGradedStandard[1] && p_fltGradedValue < p_fltGradedStandard[2])
            {
                strResult = "中-";
            }
            else if (p_fltGradedValue >= p_fltGradedStandard[2] && p_fltGradedValue < p_fltGradedStandard[3])
            {
                strResult = "中+";
            }
            else if (p_fltGradedValue >= p_fltGradedStandard[3] && p_fltGradedValue < p_fltGradedStandard[4])
            {
                strResult = "中上";
            }
            else if (p_fltGradedValue >= p_fltGradedStandard[4])
            {
                strResult = "上";
            }
            // The empty string comes back only when no branch matches, such as a NaN value, for
            // which every comparison is false.
            return strResult;
        }
    }
}
