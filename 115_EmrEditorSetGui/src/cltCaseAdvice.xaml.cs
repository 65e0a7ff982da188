/*
 * A WPF control that edits stored links between medical orders and document types, and works in
 * one of two modes. In order-to-document mode (s_intModeYZ_WS) the user ticks one order. The
 * cascade then reads that order's stored links from Domain, ticks the linked documents and moves
 * them to the top of their grid. In document-to-order mode (s_intModeWS_YZ) the same happens in
 * the other direction. The OK button deletes the stored links for the single driving item and
 * relation type, then writes one link for each ticked item on the other side. The lock objects and
 * the hasrun flags make each cascade run once per driving item, and the search boxes filter the
 * grids through their default collection views while keeping ticked rows visible.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.ComponentModel;
using System.Windows.Interop;
using Emr.EditorSet.Gui.Domain;

using jalmeDor.EmrEditor.Elements;
using Emr.EditorValueObject;
using System.Data;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// cltCaseAdvice.xaml 的交互逻辑
    /// </summary>
    public partial class cltCaseAdvice : UserControl
    {
        /// <summary>
        /// Every data load and every read or write of a link goes through this object, which the
        /// constructor creates.
        /// </summary>
        ctlCaseAdviceDomain Domain;

        #region 属性
        /// <summary>
        /// 当前需要操作的医嘱类型
        /// </summary>
        public string m_strOrdertype;
        /// <summary>
        /// 当前需要操作的医嘱关联类型
        /// </summary>
        public string m_strComboBox;

        /// <summary>
        /// The full order list, kept when s_mthLoadDataForDgAdviceProject runs with a null type id.
        /// CheckBox_CheckedMedical rebinds the project grid to it before cascading, so the cascade
        /// matches against every order and not a list narrowed to one type.
        /// </summary>
        ObservableCollection<clsOrderDic> lstAllOrder;
        #endregion
        /// <summary>
        /// 记录文档信息的TAGS
        /// </summary>
        private string m_strdataFilter;
        /// <summary>
        /// 模式 医嘱->文档0， 文档->医嘱1
        /// </summary>
        private int s_intMode = 0;
        /// <summary>
        /// 医嘱转文书模式
        /// </summary>
        private readonly int s_intModeYZ_WS = 0;
        /// <summary>
        /// 文书转医嘱模式
        /// </summary>
        private readonly int s_intModeWS_YZ = 1;
        /// <summary>
        /// 记录已选中的医嘱信息
        /// </summary>
        private List<clsOrderDic> lisSelectionOrderDic = new List<clsOrderDic>();
        /// <summary>
        /// 记录已选中的病历类型
        /// </summary>
        private List<clsMedicalRecord> lisSelectionZalraNexcord = new List<clsMedicalRecord>();

        #region 医嘱-》文档级联参数
        /// <summary>
        /// 标识医嘱级联操作是否已执行
        /// </summary>
        private Boolean yzhasrun = false;
        /// <summary>
        /// 互锁医嘱类
        /// </summary>
        private clsOrderDic objSynLock = new clsOrderDic();
        #endregion

        #region 文档-》医嘱级联参数
        /// <summary>
        /// 标识文档级联操作是否已执行
        /// </summary>
        private Boolean wshasrun = false;
        /// <summary>
        /// 互锁文档类
        /// </summary>
        private clsMedicalRecord objSynMe = new clsMedicalRecord();
        #endregion
        /// <summary>
        /// 保存医嘱数据
        /// </summary>
        private ObservableCollection<clsOrderDic> lstOrderDic = new ObservableCollection<clsOrderDic>();
        /// <summary>
        /// 保存医嘱类型
        /// </summary>
        private ObservableCollection<clsAdviceType> lstcomboBox = new ObservableCollection<clsAdviceType>();
        /// <summary>
        /// Only builds the control and sets the mode. The grids stay empty until
        /// InitializeInterface loads them.
        /// </summary>
        public cltCaseAdvice()
        {

            InitializeComponent();
            Domain = new ctlCaseAdviceDomain();
            // The control starts in order-to-document mode, and s_mthSwitchModeShow enables and
            // disables the panels to match.
            s_intMode = s_intModeYZ_WS;
            s_mthSwitchModeShow();
        }
        /// <summary>
        /// 供表单调用赋值初始化
        /// </summary>
        public void InitializeInterface()
        {
            //添加界面控件初始化操作
            m_strOrdertype = "0";
            // "1" is what comboBox3_SelectionChanged produces for index 0 (index + 1), and
            // m_strOrdertype "0" is cboxAdviceType index 0, which takes the replace-all branch of
            // but_OK_Click.
            m_strComboBox = "1";
            s_mthLoadAllDataForAdviceType();
            s_mthLoadAllDataForCasehistory();
            // New empty lock objects and cleared flags mean the first tick after initialisation
            // always cascades.
            objSynMe = new clsMedicalRecord();
            wshasrun = false;
            objSynLock = new clsOrderDic();
            yzhasrun = false;
            //将模式设置为初始状态
            if (btnMode.Content.ToString() == "文书-->医嘱")
            {
                // The handler ignores sender and e, so calling it with nulls just toggles the mode
                // back to order-to-document.
                btnMode_Click(null, null);
            }

        }
        /// <summary>
        /// 按钮的切换回转换状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMode_Click(object sender, RoutedEventArgs e)
        {
            #region 切换模式
            // Flips between the two modes: 1 becomes 0 and 0 becomes 1.
            s_intMode = s_intMode == s_intModeWS_YZ ? s_intModeYZ_WS : s_intModeWS_YZ;
            s_mthSwitchModeShow();
            if (s_intMode == s_intModeYZ_WS)
            {
                s_mthLoadAllDataForAdviceType();
                // In order-to-document mode the order grid stays empty until a type is ticked in
                // dgAdviceType.
                dgAdviceProject.ItemsSource = null;
                s_mthLoadAllDataForCasehistory();
            }
            if (s_intMode == s_intModeWS_YZ)
            {

                s_mthLoadAllDataForCasehistory();
                // A null type id loads every order and also refreshes lstAllOrder, which the
                // document-to-order cascade rebinds to.
                s_mthLoadDataForDgAdviceProject(null);
            }
            //切换模式则清空所有的级联操作
            lisSelectionZalraNexcord.Clear();
            // Both selections belong to the old mode's cascade, so they are dropped whenever the
            // mode changes.
            lisSelectionOrderDic.Clear();
            #endregion
        }
        /// <summary>
        /// 切换页面的显示模式
        /// </summary>
        private void s_mthSwitchModeShow()
        {
            // In document-to-order mode the order panel starts disabled and opens only once a
            // document is ticked (see CheckBox_CheckedMedical), while the document search box is
            // enabled.
            if (s_intModeWS_YZ == s_intMode)
            {
                #region  文书-->医嘱
                //启动文书转医嘱模式
                btnMode.Content = "文书-->医嘱";
                //医嘱选择界面禁用
                cboxAdviceType.IsEnabled = false;
                dgAdviceType.IsEnabled = false;
                cboxAdviceProject.IsEnabled = false;
                textAdviceProject.IsEnabled = false;
                dgAdviceProject.SelectionMode = DataGridSelectionMode.Extended;
                //病历选择界面启动
                //关联类型选择  启动
                textBox2.IsEnabled = true;
                dgMedicalRecord.SelectionMode = DataGridSelectionMode.Single;
                #endregion
            }
            // In order-to-document mode the roles swap: the order panel is enabled and the
            // document search box stays disabled until an order is ticked.
            if (s_intModeYZ_WS == s_intMode)
            {
                #region 医嘱-->文书
                //启动医嘱转文书模式
                btnMode.Content = "医嘱-->文书";
                //医嘱选择界面启动
                cboxAdviceType.IsEnabled = true;
                dgAdviceType.IsEnabled = true;
                cboxAdviceProject.IsEnabled = true;
                textAdviceProject.IsEnabled = true;
                dgAdviceProject.SelectionMode = DataGridSelectionMode.Single;
                //病例选择界面禁用
                //关联类型选择  禁用
                textBox2.IsEnabled = false;
                dgMedicalRecord.SelectionMode = DataGridSelectionMode.Extended;
                #endregion
            }
        }
        /// <summary>
        /// 记录项目的选中状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_CheckedProject(object sender, RoutedEventArgs e)
        {
            #region 无级联实现

            // The checkbox's Tag is expected to carry the row's clsOrderDic.
            CheckBox checkbox = sender as CheckBox;
            clsOrderDic curuserinfo = checkbox.Tag as clsOrderDic;
            //记录当前互锁医嘱类，用于禁止同时级联不同的医嘱
            if (objSynLock.m_strOrdercateId == null)
            {
                // An empty lock, with a null id, simply takes the ticked order.
                objSynLock = curuserinfo;
            }
            else if (objSynLock.m_strOrdercateId != curuserinfo.m_strOrdercateId)
            {
                // Ticking a different order clears yzhasrun, so the cascade below runs again for
                // it. For example, after ticking order X, ticking order Y swaps the lock to Y and
                // cascades for Y.
                yzhasrun = false;
                objSynLock = curuserinfo;
            }
            // In order-to-document mode only one order stays ticked: every other ticked row, told
            // apart by m_strID, is unticked.
            if (s_intModeYZ_WS == s_intMode)
            {
                ObservableCollection<clsOrderDic> listNew = new ObservableCollection<clsOrderDic>();
                listNew = dgAdviceProject.ItemsSource as ObservableCollection<clsOrderDic>;
                foreach (var item in listNew)
                {
                    if (item.m_blnIsProjectSelect && item.m_strID != curuserinfo.m_strID)
                    {
                        item.m_blnIsProjectSelect = false;
                    }
                }
                //关联类型选择  启动
                textBox2.IsEnabled = true;
            }
            // A three-state null IsChecked counts as unticked.
            curuserinfo.m_blnIsProjectSelect = checkbox.IsChecked.HasValue ? checkbox.IsChecked.Value : false;
            // The guard lets the cascade run once per locked order. Later Checked events for the
            // same order skip it until the lock changes or is reset.
            if (!yzhasrun)
            {
                yzhasrun = true;
                // Contains keeps the list free of duplicates, and but_OK_Click needs exactly one
                // entry in this mode.
                if (!lisSelectionOrderDic.Contains(curuserinfo))
                {
                    lisSelectionOrderDic.Add(curuserinfo);
                }
                if (s_intMode == s_intModeYZ_WS)
                {
                    // If the box holds text, clearing it raises textBox2_TextChanged. That handler
                    // rebuilds lisSelectionZalraNexcord from the ticked documents and resets the
                    // document lock before the cascade marks documents.
                    textBox2.Text = "";
                    // Reads the stored links for this order under the current relation type
                    // m_strComboBox and ticks the matching documents.
                    s_mthCascadingSelectionForYZ(curuserinfo);
                }
            }

            #endregion

        }
        /// <summary>
        /// 文书-》医嘱的级联实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_CheckedMedical(object sender, RoutedEventArgs e)
        {
            #region 无级联实现
            CheckBox checkbox = sender as CheckBox;
            // The checkbox's Tag is expected to carry the row's clsMedicalRecord.
            clsMedicalRecord curuserinfo = checkbox.Tag as clsMedicalRecord;
            //记录当前互锁文档类，用于禁止同时级联不同的文档
            if (objSynMe.m_strMedicalCaseId == null)
            {
                objSynMe = curuserinfo;
            }
            else if (objSynMe.m_strMedicalCaseId != curuserinfo.m_strMedicalCaseId)
            {
                // A different document clears wshasrun, so its links are cascaded even if another
                // document was cascaded before.
                wshasrun = false;
                objSynMe = curuserinfo;
            }
            // In document-to-order mode only one document stays ticked. The order panel is enabled
            // and any ticked type is cleared, because the cascade shows the full order list.
            if (s_intModeWS_YZ == s_intMode)
            {
                ObservableCollection<clsMedicalRecord> listNew = new ObservableCollection<clsMedicalRecord>();
                listNew = dgMedicalRecord.ItemsSource as ObservableCollection<clsMedicalRecord>;
                foreach (var item in listNew)
                {
                    if (item.m_blnMedicalSelect && item.m_strMedicalCaseId != curuserinfo.m_strMedicalCaseId)
                    {
                        item.m_blnMedicalSelect = false;
                    }
                }
                //医嘱选择界面启动
                textAdviceProject.IsEnabled = true;
                cboxAdviceProject.IsEnabled = true;
                cboxAdviceType.IsEnabled = true;
                dgAdviceType.IsEnabled = true;
                ObservableCollection<clsAdviceType> listT = new ObservableCollection<clsAdviceType>();
                listT = dgAdviceType.ItemsSource as ObservableCollection<clsAdviceType>;
                if (listT != null)
                foreach (var item in listT)
                {
                    if (item.m_blnTypeSelect)
                    {
                        item.m_blnTypeSelect = false;
                    }
                }
            }

            // A three-state null IsChecked counts as unticked.
            curuserinfo.m_blnMedicalSelect = checkbox.IsChecked.HasValue ? checkbox.IsChecked.Value : false;
            // The cascade runs once per locked document, as yzhasrun does for orders.
            if (!wshasrun)
            {
                wshasrun = true;
                if (!lisSelectionZalraNexcord.Contains(curuserinfo))
                {
                    lisSelectionZalraNexcord.Add(curuserinfo);
                }
                if (s_intMode == s_intModeWS_YZ)
                {
                    // If the box holds text, clearing it raises textAdviceProject_TextChanged.
                    // That handler rebuilds lisSelectionOrderDic from the ticked orders and resets
                    // the order lock, before the grid is rebound below.
                    textAdviceProject.Text = "";
                    // Replaces any type-filtered order list with the full list, so links to orders
                    // of any type can be ticked. If lstAllOrder was never loaded, the cascade
                    // returns without doing anything.
                    dgAdviceProject.ItemsSource = lstAllOrder;
                    s_mthCascadingSelectionForWS(curuserinfo);
                }
            }
            #endregion

        }
        /// <summary>
        /// 文书模式下选择文书-》自动选中医嘱的级联实现
        /// </summary>
        /// <param name="p_objMedicalRecord">当前选中的文书</param>
        private void s_mthCascadingSelectionForWS(clsMedicalRecord p_objMedicalRecord)
        {
            // The cascade works on whatever the order grid is bound to, and with no rows there is
            // nothing to tick.
            ObservableCollection<clsOrderDic> listNew = dgAdviceProject.ItemsSource as ObservableCollection<clsOrderDic>;
            if (listNew == null || listNew.Count < 1)
                return;
            List<clsOrderDicVO> lisBBB = new List<clsOrderDicVO>();
            // lisBBB is read after this call as the stored links for this document and relation
            // type.
            Domain.m_lngGetCaseOrderRelByCaseId(p_objMedicalRecord.m_strMedicalCaseId, m_strComboBox, ref lisBBB);
            //清除已经选中的记录
            foreach (var item in listNew)
            {
                // Previous ticks are cleared first, so only stored links remain ticked.
                if (item.m_blnIsProjectSelect)
                    item.m_blnIsProjectSelect = false;
            }

            int count = 0;
            ObservableCollection<clsOrderDic> listAAA = new ObservableCollection<clsOrderDic>();
            // Each link is compared with every row by order id. A row that several links match is
            // added to listAAA once.
            foreach (var item in lisBBB)
            {
                foreach (var item2 in listNew)
                {
                    if (item.m_strOrdercateId_Rel == item2.m_strOrdercateId)
                    {
                        item2.m_blnIsProjectSelect = true;
                        if (!listAAA.Contains(item2))
                        {
                            listAAA.Add(item2);
                        }

                    }
                }
            }
            // Moves the matched rows to the top in the order they were found. For example, grid
            // [A,B,C,D] with matches [C,A]: remove C and insert at 0 gives [C,A,B,D]; remove A and
            // insert at 1 gives [C,A,B,D].
            if (listAAA != null && listAAA.Count > 0)
            {
                foreach (clsOrderDic clsod in listAAA)
                {
                    listNew.Remove(clsod);
                    listNew.Insert(count, clsod);
                    count++;

                }
            }

        }
        /// <summary>
        /// 医嘱模式下选择医嘱-》自动选中文书的级联实现
        /// </summary>
        /// <param name="p_objOrderDic">当前选中的医嘱</param>
        private void s_mthCascadingSelectionForYZ(clsOrderDic p_objOrderDic)
        {
            // Mirror of s_mthCascadingSelectionForWS: it works on the document grid and does
            // nothing if that grid is empty.
            ObservableCollection<clsMedicalRecord> listNew = dgMedicalRecord.ItemsSource as ObservableCollection<clsMedicalRecord>;
            if (listNew == null || listNew.Count < 1)
                return;
            List<clsOrderDicVO> lisBBB = new List<clsOrderDicVO>();
            // lisBBB is read after this call as the stored links for this order and relation type.
            Domain.m_lngGetCaseOrderRelByOrderId(p_objOrderDic.m_strOrdercateId, m_strComboBox, ref lisBBB);
            //清除已经选中的记录
            foreach (var item in listNew)
            {
                // Previous document ticks are cleared, so only stored links remain ticked.
                if (item.m_blnMedicalSelect)
                    item.m_blnMedicalSelect = false;
            }
            int count = 0;
            ObservableCollection<clsMedicalRecord> listAAA = new ObservableCollection<clsMedicalRecord>();
            foreach (var item in lisBBB)
            {
                foreach (var item2 in listNew)
                {
                    // Links are matched to document rows by case id, and each matched row is
                    // collected once.
                    if (item.m_strMedicalCaseId_Rel == item2.m_strMedicalCaseId)
                    {
                        item2.m_blnMedicalSelect = true;
                        if (!listAAA.Contains(item2))
                        {
                            listAAA.Add(item2);
                        }
                    }
                }
            }
            if (listAAA != null && listAAA.Count > 0)
            {
                foreach (clsMedicalRecord clsms in listAAA)
                {
                    // Matched documents are moved to the top in the order they were found, in the
                    // same way as the order cascade.
                    listNew.Remove(clsms);
                    listNew.Insert(count, clsms);
                    count++;

                }
            }
        }
        /// <summary>
        /// 取消所有的关联操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_UnCheckedProject(object sender, RoutedEventArgs e)
        {
            // The Tag is expected to carry the row's clsOrderDic.
            CheckBox checkbox = sender as CheckBox;
            clsOrderDic curuserinfo = checkbox.Tag as clsOrderDic;
            // Resetting the lock and flag makes the next tick of any order, this one included,
            // cascade again.
            objSynLock = new clsOrderDic();
            yzhasrun = false;
            lisSelectionOrderDic.Remove(curuserinfo);
            // In order-to-document mode, unticking the driving order also unticks every document
            // in the selection and empties it.
            if (s_intMode == s_intModeYZ_WS)
            {
                //关联类型选择  禁用
                textBox2.IsEnabled = false;
                //取消文档中内容的选中
                List<clsMedicalRecord> templist = new List<clsMedicalRecord>();
                // The loop works on a copy, so lisSelectionZalraNexcord is not enumerated while
                // handlers reached through the flag change may remove from it.
                foreach (var item in lisSelectionZalraNexcord)
                {
                    templist.Add(item);
                }
                for (int i = 0; i < templist.Count; i++)
                {
                    // Clears the tick flag on each document that was in the selection.
                    templist[i].m_blnMedicalSelect = false;
                }
                lisSelectionZalraNexcord.Clear();
            }

        }
        /// <summary>
        /// 取消所有的关联操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_UnCheckedMedical(object sender, RoutedEventArgs e)
        {
            // The Tag is expected to carry the row's clsMedicalRecord.
            CheckBox checkbox = sender as CheckBox;
            clsMedicalRecord curuserinfo = checkbox.Tag as clsMedicalRecord;
            // Resetting the lock and flag makes the next tick of any document cascade again.
            objSynMe = new clsMedicalRecord();
            wshasrun = false;
            lisSelectionZalraNexcord.Remove(curuserinfo);
            // In document-to-order mode, unticking the driving document disables the order panel
            // and unticks every order in the selection.
            if (s_intMode == s_intModeWS_YZ)
            {
                //医嘱选择界面禁用
                textAdviceProject.IsEnabled = false;
                cboxAdviceProject.IsEnabled = false;
                cboxAdviceType.IsEnabled = false;
                dgAdviceType.IsEnabled = false;
                //取消医嘱的选中
                List<clsOrderDic> templist = new List<clsOrderDic>();
                // Copies the selection before unticking, as CheckBox_UnCheckedProject does for
                // documents.
                foreach (var item in lisSelectionOrderDic)
                {
                    templist.Add(item);
                }
                for (int i = 0; i < templist.Count; i++)
                {
                    templist[i].m_blnIsProjectSelect = false;
                }
                // The selection is emptied after every order in it has been unticked.
                lisSelectionOrderDic.Clear();
            }
        }
        /// <summary>
        /// 加载医嘱项目信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_CheckedType(object sender, RoutedEventArgs e)
        {
            // The Tag is expected to carry the row's clsAdviceType.
            CheckBox checkbox = sender as CheckBox;
            clsAdviceType curuserinfo = checkbox.Tag as clsAdviceType;

            ObservableCollection<clsAdviceType> listNew = new ObservableCollection<clsAdviceType>();
            listNew = dgAdviceType.ItemsSource as ObservableCollection<clsAdviceType>;
            // Only one type stays ticked: every ticked row is cleared before the sender's own
            // state is applied.
            foreach (var item in listNew)
            {
                if (item.m_blnTypeSelect)
                {
                    item.m_blnTypeSelect = false;
                }
            }
            curuserinfo.m_blnTypeSelect = checkbox.IsChecked.HasValue ? checkbox.IsChecked.Value : false;
            if (curuserinfo.m_blnTypeSelect)
            {
                // Replaces the order grid with this type's orders. In document-to-order mode the
                // already ticked orders are carried into the new list by
                // s_mthLoadDataForDgAdviceProject.
                s_mthLoadDataForDgAdviceProject(curuserinfo.m_strOrdercateid);

            }
            // In order-to-document mode the order list was just replaced, so the old order
            // selection and the cascade flag are dropped.
            if (s_intMode == s_intModeYZ_WS)
            {
                //清除医嘱信息的选中状态
                lisSelectionOrderDic.Clear();
                yzhasrun = false;
            }
        }

        /// <summary>
        /// 查询所有医嘱项目操作
        /// </summary>
        /// <param name="p_strOrdercateid">医嘱项目类型id</param>
        private void s_mthLoadDataForDgAdviceProject(string p_strOrdercateid)
        {
            DataTable dt = null;
            // dt is read after this call and may be null, in which case only carried-over orders
            // are bound.
            Domain.m_lngGetOrderdicByName(p_strOrdercateid, out dt);
            ObservableCollection<clsOrderDic> itemlist = new ObservableCollection<clsOrderDic>();
            // In document-to-order mode the selected orders go first, so their ticks survive a
            // change of type.
            if (s_intMode == s_intModeWS_YZ)
            {
                foreach (var item in lisSelectionOrderDic)
                    itemlist.Add(item);
            }
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (s_intMode == s_intModeWS_YZ)
                    {
                        Boolean boossselect = false;
                        // Skips a row whose orderdicid_chr is already among the carried-over
                        // orders, so the same order does not appear twice.
                        foreach (var project in lisSelectionOrderDic)
                        {
                            if (dt.Rows[i]["orderdicid_chr"].ToString() == project.m_strOrdercateId)
                            {
                                boossselect = true;
                                break;
                            }
                        }
                        if (boossselect)
                            continue;
                    }
                    clsOrderDic item = new clsOrderDic();
                    // m_strID is the 1-based row index in dt, skipped rows included, and
                    // CheckBox_CheckedProject uses it to tell rows apart.
                    item.m_strID = (i + 1).ToString();
                    item.m_strNumber = dt.Rows[i]["usercode_chr"].ToString();
                    item.m_strProjectName = dt.Rows[i]["name_chr"].ToString();
                    item.m_strProjectSearch = dt.Rows[i]["pycode_chr"].ToString();
                    item.m_strCommonName = dt.Rows[i]["commname_vchr"].ToString();
                    item.m_strOrdercateId = dt.Rows[i]["orderdicid_chr"].ToString();
                    item.m_strOrderTypeId = dt.Rows[i]["ordercateid_chr"] == null ? "" : dt.Rows[i]["ordercateid_chr"].ToString();
                    itemlist.Add(item);
                }
            }
            // Only the unfiltered load, with a null id, updates lstAllOrder.
            if (null == p_strOrdercateid)
            {
                lstAllOrder = itemlist;
            }
            // Binding a new collection also drops any filter set on the old collection's view.
            dgAdviceProject.ItemsSource = itemlist;
        }
        /// <summary>
        /// 查询所有医嘱种类操作
        /// </summary>
        private void s_mthLoadAllDataForAdviceType()
        {
            DataTable dt = null;
            // dt is read after this call and may be null, which leaves the type grid empty.
            Domain.m_lngGetAllAdviceType(out dt);
            ObservableCollection<clsAdviceType> itemlist = new ObservableCollection<clsAdviceType>();
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    clsAdviceType item = new clsAdviceType();
                    // Row 0 is not read. A placeholder labelled 显示全部 takes its place, and fields
                    // from row 1 onward fill the other items.
                    if (i == 0)
                    {
                        item.m_strAdviceType = "显示全部";
                        itemlist.Add(item);
                    }
                    else
                    {

                        item.m_strTypeQuery = dt.Rows[i]["usercode_vchr"].ToString();
                        item.m_strOrdercateid = dt.Rows[i]["ordercateid_chr"].ToString();
                        item.m_strAdviceType = dt.Rows[i]["name_chr"].ToString();
                        itemlist.Add(item);
                    }
                }
            }
            dgAdviceType.ItemsSource = itemlist;
        }
        /// <summary>
        /// 查询所有文书信息
        /// </summary>
        private void s_mthLoadAllDataForCasehistory()
        {
            DataTable dt = null;
            // dt is read after this call and may be null, which leaves the document grid empty.
            Domain.m_lngGetAllCasehistory(out dt);
            ObservableCollection<clsMedicalRecord> itemlist = new ObservableCollection<clsMedicalRecord>();
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    clsMedicalRecord item = new clsMedicalRecord();
                    // Each document row keeps its display name and case id, and the case id is
                    // used for matching and saving links.
                    item.m_strMedical = dt.Rows[i]["casename_vchr"].ToString();
                    item.m_strMedicalCaseId = dt.Rows[i]["caseid_vchr"].ToString();
                    itemlist.Add(item);
                }
            }
            dgMedicalRecord.ItemsSource = itemlist;
        }

        /// <summary>
        /// Saves links for the single driving item of the current mode, then shows a message and
        /// returns early when that item is not unique.
        /// </summary>
        private void but_OK_Click(object sender, RoutedEventArgs e)
        {
            #region 医嘱-->文书
            //医嘱->文书    级联选择只能选择一个医嘱
            if (s_intMode == s_intModeYZ_WS)
            {
                // Exactly one order must be selected, so both no order and more than one are
                // rejected.
                if (lisSelectionOrderDic.Count != 1)
                {
                    MessageBox.Show("请选择需要操作的医嘱！");
                    return;
                }
                clsOrderDic m_clsOrderDic = lisSelectionOrderDic[0];
                ObservableCollection<clsOrderDicVO> listOrderDicVO = new ObservableCollection<clsOrderDicVO>();
                // One link for each document in the selection, all pointing to the single selected
                // order.
                foreach (clsMedicalRecord item in lisSelectionZalraNexcord)
                {
                    clsOrderDicVO orderVO = new clsOrderDicVO();
                    orderVO.m_strAdviceType_Rel = m_strOrdertype;
                    orderVO.m_strRelation_Rel = m_strComboBox;
                    orderVO.m_strMedicalCaseId_Rel = item.m_strMedicalCaseId;
                    orderVO.m_strOrdercateId_Rel = m_clsOrderDic.m_strOrdercateId;
                    listOrderDicVO.Add(orderVO);
                }
                // Links are replaced, not merged: all links for this order and relation type are
                // deleted first, so an empty document selection just removes them.
                Domain.m_lngDelALLCaseOrderRelByOrderId(m_clsOrderDic.m_strOrdercateId, m_strComboBox);
                if (listOrderDicVO.Count > 0)
                {
                    Domain.m_lngAddALLCaseOrderRel(listOrderDicVO);
                }
                // Runs the cascade again so the grid shows the saved links.
                s_mthCascadingSelectionForYZ(m_clsOrderDic);
                MessageBox.Show("操作成功！");
            }
            #endregion
            #region 文书-->医嘱
            //文书-〉医嘱 级联选择只能选择一个文书
            if (s_intMode == s_intModeWS_YZ)
            {
                // Exactly one document must be selected.
                if (lisSelectionZalraNexcord.Count != 1)
                {
                    MessageBox.Show("请选择需要操作的文书！");
                    return;
                }
                clsMedicalRecord m_clsMedicalRecord = lisSelectionZalraNexcord[0];
                // Type index 0 replaces all of the document's links for this relation type with
                // the ticked orders, in the same way as the order-to-document branch.
                if (m_strOrdertype == "0")
                {
                    //操作0 全部
                    ObservableCollection<clsOrderDicVO> listOrderDicVO = new ObservableCollection<clsOrderDicVO>();
                    foreach (clsOrderDic item in lisSelectionOrderDic)
                    {
                        clsOrderDicVO orderVO = new clsOrderDicVO();
                        orderVO.m_strAdviceType_Rel = m_strOrdertype;
                        orderVO.m_strRelation_Rel = m_strComboBox;
                        orderVO.m_strMedicalCaseId_Rel = m_clsMedicalRecord.m_strMedicalCaseId;
                        orderVO.m_strOrdercateId_Rel = item.m_strOrdercateId;
                        listOrderDicVO.Add(orderVO);
                    }
                    // Deleting before adding means that saving with no ticked orders clears the
                    // document's links for this relation type.
                    Domain.m_lngDelALLCaseOrderRelByCaseId(m_clsMedicalRecord.m_strMedicalCaseId, m_strComboBox);
                    if (listOrderDicVO.Count > 0)
                    {
                        Domain.m_lngAddALLCaseOrderRel(listOrderDicVO);
                    }
                    s_mthCascadingSelectionForWS(m_clsMedicalRecord);
                    MessageBox.Show("操作成功！");
                }
                else
                {
                    //操作1 关联 2 互斥 3 顺序
                    clsOrderDicVO orderVO = new clsOrderDicVO();
                    orderVO.m_strAdviceType_Rel = m_strOrdertype;
                    orderVO.m_strRelation_Rel = m_strComboBox;
                    orderVO.m_strMedicalCaseId_Rel = m_clsMedicalRecord.m_strMedicalCaseId;
                    // Adds one link holding only the type, the relation and the case id, with no
                    // order id and no earlier delete.
                    Domain.m_lngAddCaseOrderRel(orderVO);
                    MessageBox.Show("操作成功！");
                }
            }

            #endregion
        }
        /// <summary>
        /// 加载模糊过滤字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        bool dataFilter(object obj)
        {
            // Keeps orders whose m_strOrderTypeId contains m_strdataFilter.
            clsOrderDic item = (clsOrderDic)obj;
            return item.m_strOrderTypeId.Contains(m_strdataFilter);

        }

        private void cboxAdviceType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The selected index is stored as text, and "0" is the value that but_OK_Click treats
            // as all orders.
            m_strOrdertype = cboxAdviceType.SelectedIndex.ToString();
            // Stores the current lists only while the order grid still holds a list, so after a
            // run of non-zero choices the last real lists are kept.
            if (dgAdviceProject.ItemsSource is ObservableCollection<clsOrderDic>)
            {
                lstOrderDic = dgAdviceProject.ItemsSource as ObservableCollection<clsOrderDic>;
                lstcomboBox = dgAdviceType.ItemsSource as ObservableCollection<clsAdviceType>;
            }
            // Any type other than index 0 blanks both grids, and going back to index 0 restores
            // the stored lists. For example, 0→2 stores and blanks them, then 2→0 finds no list
            // and restores the stored ones.
            if (m_strOrdertype != "0")
            {

                dgAdviceProject.ItemsSource = null;
                dgAdviceType.ItemsSource = null;
            }
            else
            {
                dgAdviceProject.ItemsSource = lstOrderDic;
                dgAdviceType.ItemsSource = lstcomboBox;
            }
        }

        private void comboBox3_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The relation type is the 1-based position in comboBox3, so index 2 becomes "3".
            m_strComboBox = (comboBox3.SelectedIndex + 1).ToString();
            if (s_intMode == s_intModeWS_YZ)
            {
                // Re-cascades only when exactly one document drives the cascade, so links are
                // shown for the newly chosen relation type.
                if (lisSelectionZalraNexcord.Count != 1)
                {
                    return;
                }
                //清空快速查询
                textAdviceProject.Text = "";
                // Clearing the search first restores the order selection from ticked rows before
                // the cascade runs.
                s_mthCascadingSelectionForWS(lisSelectionZalraNexcord[0]);
            }
            if (s_intMode == s_intModeYZ_WS)
            {
                // The same rule in order-to-document mode: one driving order, cleared search, then
                // the cascade.
                if (lisSelectionOrderDic.Count != 1)
                {
                    return;
                }
                textBox2.Text = "";
                s_mthCascadingSelectionForYZ(lisSelectionOrderDic[0]);
            }
        }
        /// <summary>
        /// 搜索医嘱项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textAdviceProject_TextChanged(object sender, TextChangedEventArgs e)
        {
            string text = textAdviceProject.Text;
            // Changing the search keeps only the ticked orders in the selection and drops the
            // lock, so the next tick cascades afresh.
            lisSelectionOrderDic.Clear();
            objSynLock = new clsOrderDic();
            yzhasrun = false;
            // Rebuilds the selection from ticked rows of the current grid list.
            ObservableCollection<clsOrderDic> listNew = dgAdviceProject.ItemsSource as ObservableCollection<clsOrderDic>;
            if (listNew != null)
            {
                foreach (var item in listNew)
                {
                    if (item.m_blnIsProjectSelect)
                        lisSelectionOrderDic.Add(item);
                }
            }
            // The filter goes on the grid's default view, so it lasts until ItemsSource is
            // replaced.
            ICollectionView icv = System.Windows.Data.CollectionViewSource.GetDefaultView(dgAdviceProject.ItemsSource);
            // There is no view when the grid has no ItemsSource.
            if (icv == null)
                return;
            // Search mode 0 matches the code, m_strNumber, and search mode 1 matches
            // m_strProjectSearch. Setting Filter makes the view refresh at once.
            if (cboxAdviceProject.SelectedIndex == 0)
            {
                icv.Filter = dataAdviceProjectFilter1;
            }
            else if (cboxAdviceProject.SelectedIndex == 1)
            {
                icv.Filter = dataAdviceProjectFilter;
            }
        }
        /// <summary>
        /// 匹配拼音或者选中的，返回true
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        bool dataAdviceProjectFilter(object obj)
        {
            // Case-insensitive substring match on m_strProjectSearch with the trimmed search text,
            // and ticked rows always stay visible. Empty text matches every row because
            // IndexOf("") returns 0. For example, text " ab " matches "XABC" at index 1.
            clsOrderDic item = (clsOrderDic)obj;
            return !(item.m_strProjectSearch.IndexOf(textAdviceProject.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) < 0 &&
                item.m_strProjectSearch.IndexOf(textAdviceProject.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) < 0
                ) || item.m_blnIsProjectSelect;
        }
        /// <summary>
        /// 匹配编码或者选中的，返回true
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        bool dataAdviceProjectFilter1(object obj)
        {
            // The same match as dataAdviceProjectFilter, applied to m_strNumber, with ticked rows
            // always shown.
            clsOrderDic item = (clsOrderDic)obj;
            return !(item.m_strNumber.IndexOf(textAdviceProject.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) < 0 &&
                item.m_strNumber.IndexOf(textAdviceProject.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) < 0
                ) || item.m_blnIsProjectSelect;
        }

        private void textBox2_TextChanged(object sender, TextChangedEventArgs e)
        {
            string text = textBox2.Text;
            // Changing the search keeps only the ticked documents in the selection and drops the
            // lock, so the next tick cascades afresh.
            lisSelectionZalraNexcord.Clear();
            objSynMe = new clsMedicalRecord();
            wshasrun = false;
            // Rebuilds the document selection from the ticked rows of the current list.
            ObservableCollection<clsMedicalRecord> listNew = dgMedicalRecord.ItemsSource as ObservableCollection<clsMedicalRecord>;
            if (listNew != null)
            {
                foreach (var item in listNew)
                {
                    if (item.m_blnMedicalSelect)
                        lisSelectionZalraNexcord.Add(item);
                }
            }
            ICollectionView icv = System.Windows.Data.CollectionViewSource.GetDefaultView(dgMedicalRecord.ItemsSource);
            // Filters the document grid's default view and refreshes it on each change of text.
            icv.Filter = datatextBox2Filter;
        }
        bool datatextBox2Filter(object obj)
        {
            // Case-insensitive substring match on the document name with the trimmed search text,
            // and ticked documents always stay visible.
            clsMedicalRecord item = (clsMedicalRecord)obj;
            return !(item.m_strMedical.IndexOf(textBox2.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) < 0 &&
                item.m_strMedical.IndexOf(textBox2.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) < 0
                ) || item.m_blnMedicalSelect;
        }

    }
}
