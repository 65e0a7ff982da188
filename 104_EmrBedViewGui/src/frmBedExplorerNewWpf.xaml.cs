/*
 * Shows a patient grid whose rows come from one of three sources chosen in dgPatientManage: the
 * current user's beds (NO 1), the beds of the department picked in m_cboDept (NO 2), or the
 * discharged patients of that department between two dates (NO 3). Each reload keeps only beds
 * with a patient and wraps each one in clsEmrBedModule. It then gives the new collection's default
 * view its groupings and the text filter. Selecting a row stores the patient's register id in
 * p_strRegsterid_chr and rebuilds the case node list and context menu. It then relabels each node
 * with its finish status through dicCaseNodeItem. Double clicks and menu items open the front-page
 * form when a node's case id is empty and the editor otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using EmrControl.Domain;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Doctor.FirstPage.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;
using System.Collections.ObjectModel;
using Emr.Editor;
using System.ComponentModel;


namespace Emr.BedView.Gui
{
    /// <summary>
    /// frmBedExplorerNewWpf.xaml 的交互逻辑
    /// </summary>
    public partial class frmBedExplorerNewWpf : UserControl
    {
        /// <summary>
        /// Register id of the patient last taken from the bed grid, or an empty string when none is
        /// held. btMenu_Click, dgCaseNode_MouseDoubleClick and Window_Activated all check it
        /// against "" before acting. dgPatientManage_SelectionChanged resets it before reselecting
        /// the first row, and btnOutPateint_Click resets it when a load returns nothing.
        /// </summary>
        private string p_strRegsterid_chr = string.Empty;

        /// <summary>
        /// Maps a case id to the same clsCaseNode_VO objects that are placed in dgCaseNode's
        /// source, so m_mthAddCaseFinishState changes a node's label by changing these shared
        /// objects. m_mthCaseNode replaces the whole dictionary on each call, so no status from a
        /// previously selected patient survives a rebuild.
        /// </summary>
        private Dictionary<string, clsCaseNode_VO> dicCaseNodeItem = new Dictionary<string, clsCaseNode_VO>(); 
       /// <summary>
       /// Single domain object used for every department, bed, discharged-patient and case-node
       /// load in this control.
       /// </summary>
       private clsHjalririaManagerDomain m_objDomain;

        /// <summary>
        ///控制是否加载科室列表的变量
        /// </summary>
        private bool p_blnSelectType;
        /// <summary>
        /// The domain object is created before InitializeComponent, so it already exists when any
        /// handler wired up by the markup first runs.
        /// </summary>
        public frmBedExplorerNewWpf()
        {
            m_objDomain = new clsHjalririaManagerDomain();
            InitializeComponent();
        }
        /// <summary>
        /// 初始化住院病历数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //初始化
            m_cboDept.Visibility = Visibility.Hidden;
            // At load the control starts in the "my patients" layout: the department box, date
            // range, load button and filter box are all hidden until a list type is chosen.
            label1.Visibility = Visibility.Hidden;
            label2.Visibility = Visibility.Hidden;
            label3.Visibility = Visibility.Hidden;
            dateStatr.Visibility = Visibility.Hidden;
            dateEnd.Visibility = Visibility.Hidden;
            btnOutPateint.Visibility = Visibility.Hidden;
            txtFilter.Visibility = Visibility.Hidden;

            // The default range runs from one month before now up to now. AddMonths keeps the day
            // of the month, moving it back to the last valid day when the earlier month is
            // shorter.
            dateStatr.Text = System.DateTime.Now.AddMonths(-1).ToString();
            dateEnd.Text = System.DateTime.Now.ToString();
            //加载科室方法
            clsEmrDept_VO[] dept = null;
            // Departments are looked up for the logged-in employee id; the result comes back
            // through the out parameter.
            m_objDomain.m_lngGetDeptInfoByEmp(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, out dept);

            ComboBoxItem deptItem;
            // Each department becomes a ComboBoxItem whose Tag holds its VO, and later handlers
            // read the department id back from that Tag. The item whose id matches the employee's
            // default IPD id is preselected, and if several match, the last one wins.
            foreach (clsEmrDept_VO item in dept)
            {
                deptItem= new ComboBoxItem();
                deptItem.Content = item.m_strDEPTNAME_VCHR;
                deptItem.Tag = item;
                m_cboDept.Items.Add(deptItem);
                if (item.m_strDEPTID_CHR == clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID)
                {
                    // p_blnSelectType is still false here, so this preselection does not make
                    // m_cboDept_SelectionChanged load any beds.
                    m_cboDept.SelectedItem = deptItem;
                }
            }

            //绑定病人管理列表
            m_mthPatientManage();
            //绑定病历节点
            m_mthCaseNode();
        }

        //设置序号
        private void dgBedList_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers show a 1-based position, so the first row displays 1 and the tenth
            // displays 10.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// 切换病人的状态
        /// 我的病人 科室病人 出院病人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgPatientManage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The NO value of the chosen entry (1, 2 or 3, set in m_mthPatientManage) decides
            // which branch below rebuilds the grid.
            clsEmrList_VO currentListType =
                (clsEmrList_VO)dgPatientManage.SelectedItem;
            clsEmrBed_VO[] beds = null;
            clsEmrBed_VO currentBed = null;
            ObservableCollection<clsEmrBedModule> datasource = new ObservableCollection<clsEmrBedModule>();

            // List type 1 hides the department and date controls, moves the filter box to the left
            // edge and loads beds with no department argument.
            if (currentListType.NO == 1)
            {
                m_cboDept.Visibility = Visibility.Hidden;
                label1.Visibility = Visibility.Hidden;
                label2.Visibility = Visibility.Hidden;
                label3.Visibility = Visibility.Hidden;
                dateStatr.Visibility = Visibility.Hidden;
                dateEnd.Visibility = Visibility.Hidden;
                btnOutPateint.Visibility = Visibility.Hidden;
                txtFilter.Visibility = Visibility.Visible;
                txtFilter.Text = string.Empty;
                txtFilter.Margin = new Thickness(5, 9, 0, 0);
                txtFilter.Width = 436;

                cmbFilterType.Visibility = Visibility.Hidden;
                lblFilterType.Visibility = Visibility.Hidden;


                m_objDomain.m_objMyLoadBedAndPatient(out beds);
                if (beds != null)
                {

                    // Only beds with a non-null m_objInbedPatient become rows. The selection and
                    // double-click handlers read m_objInbedPatient from the selected row without
                    // checking it.
                    for (int i = 0; i < beds.Length; i++)
                    {
                        currentBed = beds[i];
                        if (currentBed.m_objInbedPatient != null)
                        {
                            clsEmrBedModule item = new clsEmrBedModule(currentBed);
                            datasource.Add(item);
                        }
                    }
                    dgBedList.ItemsSource = datasource;
                }
                else
                {
                    dgBedList.ItemsSource = null;
                }

                // With the flag false, changing the department box does not reload this list.
                p_blnSelectType = false;

            }
            else if (currentListType.NO == 2)//科室病人
            {
                // List type 2 shows the department box and its label and pushes the filter box
                // right to make room for them.
                m_cboDept.Visibility = Visibility.Visible;
                label1.Visibility = Visibility.Visible;
                label2.Visibility = Visibility.Hidden;
                label3.Visibility = Visibility.Hidden;
                dateStatr.Visibility = Visibility.Hidden;
                dateEnd.Visibility = Visibility.Hidden;
                btnOutPateint.Visibility = Visibility.Hidden;
                txtFilter.Visibility = Visibility.Visible;
                txtFilter.Text = string.Empty;
                txtFilter.Margin = new Thickness(182, 9, 0, 0);
                txtFilter.Width = 436;

                cmbFilterType.Visibility = Visibility.Visible;
                lblFilterType.Visibility = Visibility.Visible;

                // The load uses whichever department is already selected in the box; with no
                // selection the grid is cleared instead.
                ComboBoxItem cboItem = m_cboDept.SelectedItem as ComboBoxItem;
                if (cboItem != null)
                {
                    clsEmrDept_VO crruntDept = cboItem.Tag as clsEmrDept_VO;
                    //根据科室获取床位
                    dgBedList.ItemsSource = null;
                    m_objDomain.m_lngGetInBedInfoNew(crruntDept.m_strDEPTID_CHR, false, out beds);
                    if (beds != null)
                    {
                        for (int i = 0; i < beds.Length; i++)
                        {
                            currentBed = beds[i];
                            if (currentBed.m_objInbedPatient != null)
                            {
                                clsEmrBedModule item = new clsEmrBedModule(currentBed);
                                datasource.Add(item);
                            }
                        }
                        dgBedList.ItemsSource = datasource;
                    }
                }
                else
                {
                    dgBedList.ItemsSource = null;
                }

                // The flag lets m_cboDept_SelectionChanged reload the grid whenever another
                // department is picked while this list type is active.
                p_blnSelectType = true;

            }
            //出院病人
            else if (currentListType.NO == 3)
            {
                // List type 3 clears the grid and leaves department changes inert; the data comes
                // from btnOutPateint_Click, which is called directly below and again whenever the
                // button is pressed.
                dgBedList.ItemsSource = null;
                p_blnSelectType = false;

                m_cboDept.Visibility = Visibility.Visible;
                label1.Visibility = Visibility.Visible;
                label2.Visibility = Visibility.Visible;
                label3.Visibility = Visibility.Visible;
                dateStatr.Visibility = Visibility.Visible;
                dateEnd.Visibility = Visibility.Visible;
                btnOutPateint.Visibility = Visibility.Visible;
                txtFilter.Visibility = Visibility.Visible;
                txtFilter.Margin = new Thickness(505, 9, 0, 0);
                txtFilter.Text = string.Empty;
                txtFilter.Width = 113;

                cmbFilterType.Visibility = Visibility.Visible;
                lblFilterType.Visibility = Visibility.Visible;
                // The call passes this handler's SelectionChangedEventArgs, which works because it
                // derives from RoutedEventArgs. The call returns without loading when no
                // department or date is selected.
                btnOutPateint_Click(sender, e);

            }


            // Each reload assigns a new collection, and a new collection gets its own default
            // view, so the groupings and filter are attached to whatever collection is now bound.
            // When ItemsSource is null the view is null and this step is skipped.
            CollectionView itemsViewOriginal =
                CollectionViewSource.GetDefaultView(dgBedList.ItemsSource) as CollectionView;
            if (itemsViewOriginal != null)
            {

                //设置分组
                //住院号
                PropertyGroupDescription groupDescription1 =
                    new PropertyGroupDescription("m_strHISInPatientID");
                // Group descriptions nest in the order added: rows are grouped by inpatient id,
                // then by bed code, name, department and doctor inside each of those groups.
                itemsViewOriginal.GroupDescriptions.Add(groupDescription1);
                //床号
                PropertyGroupDescription groupDescription2 = new PropertyGroupDescription("m_strCODE_CHR");
                itemsViewOriginal.GroupDescriptions.Add(groupDescription2);
                //病人姓名
                PropertyGroupDescription groupDescription3 =
                    new PropertyGroupDescription("m_strLASTNAME_VCHR");
                itemsViewOriginal.GroupDescriptions.Add(groupDescription3);
                //病区
                PropertyGroupDescription groupDescription4 =
                    new PropertyGroupDescription("m_strDEPTNAME_CHR");
                itemsViewOriginal.GroupDescriptions.Add(groupDescription4);
                //医生
                PropertyGroupDescription groupDescription5 =
                    new PropertyGroupDescription("m_strCaseDoctorName");
                itemsViewOriginal.GroupDescriptions.Add(groupDescription5);
                // Assigning Filter makes the view test every row with m_blnTextBlockFilter, which
                // reads txtFilter each time it runs.
                itemsViewOriginal.Filter = new Predicate<object>(m_blnTextBlockFilter);
            }

            //默认选择第一行
            p_strRegsterid_chr = "";
            // Setting -1 and then 0 forces a selection change even if row 0 was already selected,
            // so dgBedList_SelectionChanged runs for the new first row. On an empty grid no row
            // ends up selected.
            dgBedList.SelectedIndex = -1;
            dgBedList.SelectedIndex = 0;
        }
        /// <summary>
        /// 科室改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cboDept_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The handler acts only in list type 2, and only when an item was added; clearing the
            // selection produces no added items.
            if (e.AddedItems.Count > 0 && p_blnSelectType)
            {
                ComboBoxItem cboItem = e.AddedItems[0] as ComboBoxItem;
                if (cboItem == null)
                {
                    return;
                }
                // The Tag holds the department VO stored on the item in Window_Loaded.
                clsEmrDept_VO crruntDept = cboItem.Tag as clsEmrDept_VO;

                clsEmrBed_VO[] beds = null;
                clsEmrBed_VO currentBed = null;
                //根据科室获取床位
                m_objDomain.m_lngGetInBedInfoNew(crruntDept.m_strDEPTID_CHR, false, out beds);


                // A fresh collection is built for each department, so its default view starts with
                // no groups and needs the grouping and filter set up again below.
                ObservableCollection<clsEmrBedModule> datasource = new ObservableCollection<clsEmrBedModule>();
                if (beds != null)
                {
                    for (int i = 0; i < beds.Length; i++)
                    {
                        currentBed = beds[i];
                        if (currentBed.m_objInbedPatient != null)
                        {
                            clsEmrBedModule item = new clsEmrBedModule(currentBed);
                            datasource.Add(item);
                        }
                    }
                    dgBedList.ItemsSource = datasource;
                }
                else
                {
                    dgBedList.ItemsSource = null;
                }

                // Unlike the list-type handler, this reload does not reset the selection or the
                // stored register id.
                CollectionView itemsViewOriginal =
                    CollectionViewSource.GetDefaultView(dgBedList.ItemsSource) as CollectionView;
                if (itemsViewOriginal != null)
                {

                    //设置分组
                    //住院号
                    PropertyGroupDescription groupDescription1 =
                        new PropertyGroupDescription("m_strHISInPatientID");
                    itemsViewOriginal.GroupDescriptions.Add(groupDescription1);
                    //床号
                    PropertyGroupDescription groupDescription2 = new PropertyGroupDescription("m_strCODE_CHR");
                    itemsViewOriginal.GroupDescriptions.Add(groupDescription2);
                    //病人姓名
                    PropertyGroupDescription groupDescription3 =
                        new PropertyGroupDescription("m_strLASTNAME_VCHR");
                    itemsViewOriginal.GroupDescriptions.Add(groupDescription3);
                    //病区
                    PropertyGroupDescription groupDescription4 =
                        new PropertyGroupDescription("m_strDEPTNAME_CHR");
                    itemsViewOriginal.GroupDescriptions.Add(groupDescription4);
                    //医生
                    PropertyGroupDescription groupDescription5 =
                        new PropertyGroupDescription("m_strCaseDoctorName");
                    itemsViewOriginal.GroupDescriptions.Add(groupDescription5);
                    itemsViewOriginal.Filter = new Predicate<object>(m_blnTextBlockFilter);
                }
            }
        }

        /// <summary>
        /// Left empty; the event is accepted and has no effect.
        /// </summary>
        private void StackPanel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void grid1_title_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }

        //最小化
        private void btnMin_Click(object sender, RoutedEventArgs e)
        {

        }

        private void btnMax_Click(object sender, RoutedEventArgs e)
        {

        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// 图片载入失败
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {

        }

        #region 病人管理
        //绑定病人管理列表
        private void m_mthPatientManage()
        {

            // The NO values 1, 2 and 3 are what dgPatientManage_SelectionChanged branches on, so
            // renumbering an entry here also means changing those branches.
            ObservableCollection<clsEmrList_VO> datasource = new ObservableCollection<clsEmrList_VO>();

            clsEmrList_VO tem = new clsEmrList_VO { NO = 1, Text = "我的病人" };
            datasource.Add(tem);

            tem = new clsEmrList_VO { NO = 2, Text = "科室病人" };
            datasource.Add(tem);


            tem = new clsEmrList_VO { NO = 3, Text = "出院病人" };
            datasource.Add(tem);

            dgPatientManage.ItemsSource = datasource;
        }
        #endregion
        #region 病历节点
        //绑定病历节点列表
        private void m_mthCaseNode()
        {
            // Builds the case node list and the bed grid's context menu in one pass over the same
            // rows, so both offer the same cases in the same order.
            ContextMenu cm = new ContextMenu();
            DataTable objTemp = null;

            // Every node name starts with the "[未填]" prefix added below, and
            // m_mthAddCaseFinishState relies on that prefix by splitting the name on ']'.
            dicCaseNodeItem = new Dictionary<string, clsCaseNode_VO>();
            ObservableCollection<clsCaseNode_VO> datasource = new ObservableCollection<clsCaseNode_VO>();

            // Case nodes are loaded for the logged-in employee, not for the patient; only the
            // status prefixes differ between patients.
            long lngRes = m_objDomain.m_lngGetCaseNode(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, out objTemp);
            // A positive return value with at least one row counts as success. Otherwise the node
            // grid is cleared while dgBedList keeps whatever context menu it had before.
            if (lngRes > 0 && objTemp.Rows.Count > 0)
            {
                for (int j = 0; j < objTemp.Rows.Count; j++)
                {
                    clsCaseNode_VO item = new clsCaseNode_VO();
                    MenuItem btMenu = new MenuItem();

                    DataRow dr = objTemp.Rows[j];
                    item.Caseid = dr["caseid_vchr"].ToString();
                    item.CaseName = "[未填]" + dr["casename_vchr"].ToString();
                    // When a case id repeats, only its first row is used for both the list and the
                    // menu. The menu header uses the raw name without the status prefix.
                    if (!this.dicCaseNodeItem.ContainsKey(item.Caseid))
                    {
                        datasource.Add(item);

                        this.dicCaseNodeItem.Add(item.Caseid, item);

                        btMenu.Header = dr["casename_vchr"].ToString();
                        // The menu item's Tag carries the case id, which btMenu_Click reads back
                        // to know which case to open.
                        btMenu.Tag = item.Caseid;
                        btMenu.Click += new RoutedEventHandler(btMenu_Click);
                        cm.Items.Add(btMenu);
                    }
                }
                // A trailing front-page node is added with an empty Caseid. The click handlers
                // treat an empty id as the signal to open frmInHjalririaMainRecord_2012New instead
                // of the editor. It is not put in dicCaseNodeItem, so status updates never change
                // its label.
                clsCaseNode_VO FG = new clsCaseNode_VO();
                FG.Caseid = string.Empty;
                FG.CaseName = "病案首页";

                MenuItem btFGMenu = new MenuItem();
                btFGMenu.Header = "病案首页";
                btFGMenu.Tag = FG.Caseid;
                btFGMenu.Click += new RoutedEventHandler(btFGMenu_Click);
                cm.Items.Add(btFGMenu);

                datasource.Add(FG);
                dgCaseNode.ItemsSource = datasource;
                // Attaching the menu to the bed grid lets a right click on a patient open any case
                // node for that patient.
                dgBedList.ContextMenu = cm;
            }
            else
            {
                dgCaseNode.ItemsSource = null;
            }

        }

        #endregion
        /// <summary>
        /// Acts only for a non-empty case id and after a patient's register id has been stored. The
        /// front-page item has an empty Tag and its own handler. Each click opens a new frmEditor,
        /// whereas dgBedList_MouseDoubleClick reuses an open editor.
        /// </summary>
        void btMenu_Click(object sender, RoutedEventArgs e)
        {
            MenuItem item = sender as MenuItem;
            string caseid = item.Tag.ToString();
            if (caseid != "" && p_strRegsterid_chr != "")
            {
                clsEmrBedModule currentListType = (dgBedList.SelectedItem as clsEmrBedModule);
                if (currentListType != null)
                {
                    //判断是否出院病人
                    bool blnMyPara = true;
                    // The register id is read again from the selected row, so the editor always
                    // gets the currently selected patient.
                    p_strRegsterid_chr = currentListType.m_objInbedPatient.m_strREGISTERID_CHR;
                    if (currentListType.m_objInbedPatient.m_intPSTATUS_INT == 3)
                    {
                        blnMyPara = false;
                    }
                    Emr.Editor.frmEditor newEditor = new Emr.Editor.frmEditor();
                    newEditor.m_mthOpenForm(caseid, p_strRegsterid_chr, blnMyPara);
                }
            }
        }

        /// <summary>
        /// Opens the front page for the selected patient as a non-modal window. Any exception is
        /// logged through clsLogText and not rethrown.
        /// </summary>
        void btFGMenu_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (dgBedList.ItemsSource != null && dgBedList.SelectedIndex > -1)
                {
                    string areaid = string.Empty;
                    string inpatienid = string.Empty;
                    string regsterid = string.Empty;
                    clsEmrBedModule currentSelect = dgBedList.SelectedItem as clsEmrBedModule;
                    if (currentSelect != null)
                    {
                        areaid = currentSelect.m_strAREAID_CHR;
                        inpatienid = currentSelect.m_objInbedPatient.m_strINPATIENTID_CHR;
                        regsterid = currentSelect.m_objInbedPatient.m_strREGISTERID_CHR;
                        frmInHjalririaMainRecord_2012New A101Main = new frmInHjalririaMainRecord_2012New(areaid, inpatienid, regsterid);
                        // The front page is a Windows Forms form opened from this WPF control and
                        // centred on the screen.
                        A101Main.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                        A101Main.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
        }

        /// <summary>
        /// Takes the selected case node and the selected patient; the patient's register id and
        /// discharge flag are refreshed before anything is opened.
        /// </summary>
        private void dgCaseNode_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            clsCaseNode_VO caseNode = dgCaseNode.SelectedItem as clsCaseNode_VO;
            bool blnMyPara = true;
            clsEmrBedModule currentSelect = dgBedList.SelectedItem as clsEmrBedModule;
            if (currentSelect != null)
            {
                p_strRegsterid_chr = currentSelect.m_objInbedPatient.m_strREGISTERID_CHR;
                //判断是否出院病人
                if (currentSelect.m_objInbedPatient.m_intPSTATUS_INT == 3)
                {
                    blnMyPara = false;
                }
            }
            try
            {
                if (caseNode != null && currentSelect != null && p_strRegsterid_chr != "")
                {
                    // An empty case id marks the front-page node added last in m_mthCaseNode,
                    // which opens non-modally here; any other id opens a new editor for that case.
                    if (string.IsNullOrEmpty(caseNode.Caseid))
                    {
                        frmInHjalririaMainRecord_2012New A101Main = new frmInHjalririaMainRecord_2012New(currentSelect.m_strAREAID_CHR, currentSelect.m_objInbedPatient.m_strINPATIENTID_CHR, p_strRegsterid_chr);
                        A101Main.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                        A101Main.Show();
                    }
                    else
                    {
                        frmEditor newEditor = new frmEditor();
                        newEditor.m_mthOpenForm(caseNode.Caseid, p_strRegsterid_chr, blnMyPara);
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
        }

        /// <summary>
        /// The node list is rebuilt first, which resets every label to "[未填]", and only then are
        /// the selected patient's statuses applied. Doing it the other way round would wipe the
        /// statuses straight away.
        /// </summary>
        private void dgBedList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            m_mthCaseNode();
            clsEmrBedModule currentSelect = dgBedList.SelectedItem as clsEmrBedModule;
            if (currentSelect != null)
            {
                p_strRegsterid_chr = currentSelect.m_objInbedPatient.m_strREGISTERID_CHR;
                DataTable dt = null;
                clsCaseTemplateInfoDomain domain = new clsCaseTemplateInfoDomain();
                // The finish statuses for the patient come back through the ref DataTable.
                domain.m_lngGetCaseFinishStatus(p_strRegsterid_chr, ref dt);
                if (dt.Rows.Count > 0)
                {
                    DataView dv = dt.DefaultView;
                    // ToTable(true, ...) keeps distinct pairs of case id and status, and Select
                    // drops every pair with status 2. For example, rows (a,1), (a,1), (b,2) reduce
                    // to (a,1), so a shows "[完成]" and b keeps "[未填]". If one case has two
                    // different statuses, both pairs remain and the one processed last sets the
                    // label.
                    DataRow[] objTemp = dv.ToTable(true, new string[] { "caseid_chr", "status_int" }).Select("status_int<>2");
                    if (objTemp.Length > 0)
                    {
                        for (int m = 0; m < objTemp.Length; m++)
                        {
                            // ItemArray positions follow the column order passed to ToTable: index
                            // 0 is caseid_chr and index 1 is status_int.
                            string caseId = objTemp[m].ItemArray[0].ToString();
                            int status = Convert.ToInt32(objTemp[m].ItemArray[1]);
                            // Codes 0, 1, 3 and 4 have their own labels. Status 2 was filtered out
                            // above, so any other code falls to the default "未填".
                            switch (status)
                            {
                                case 0:
                                    this.m_mthAddCaseFinishState(caseId, "未完成");
                                    break;
                                case 1:
                                    this.m_mthAddCaseFinishState(caseId, "完成");
                                    break;
                                case 3:
                                    this.m_mthAddCaseFinishState(caseId, "提交");
                                    break;
                                case 4:
                                    this.m_mthAddCaseFinishState(caseId, "已归档");
                                    break;
                                default:
                                    this.m_mthAddCaseFinishState(caseId, "未填");
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 病历节点添加病历状态
        /// </summary>
        /// <param name="p_strCaseId"></param>
        /// <param name="p_strState"></param>
        public void m_mthAddCaseFinishState(string p_strCaseId, string p_strState)
        {
            // The incoming id is lower-cased before each lookup, so a match needs the stored key
            // to be in lower case; unknown ids are ignored. The name is rebuilt from the text
            // after the first ']'. For example, "[未填]X" with state "完成" splits into "[未填" and "X"
            // and becomes "[完成]X". Only the segment between the first and second ']' is kept.
            if (dicCaseNodeItem.ContainsKey(p_strCaseId.ToLower()))
            {
                string oldCaseName = dicCaseNodeItem[p_strCaseId.ToLower()].CaseName;
                string[] caseNames = oldCaseName.Split(']');
                dicCaseNodeItem[p_strCaseId.ToLower()].CaseName = string.Format("[{0}]", p_strState) + caseNames[1];
            }
        }

        #region 出院病人
        /// <summary>
        /// 获取并绑定出院病人数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOutPateint_Click(object sender, RoutedEventArgs e)
        {
            // With no department selected the handler returns and leaves the grid as it is; in
            // list type 3 it was already cleared.
            clsEmrBed_VO[] beds = null;
            clsEmrBed_VO currentBed = null;
            ComboBoxItem cboItem = m_cboDept.SelectedItem as ComboBoxItem;
            if (cboItem == null)
            {
                return;
            }
            clsEmrDept_VO crruntDept = cboItem.Tag as clsEmrDept_VO;
            ObservableCollection<clsEmrBedModule> datasource = new ObservableCollection<clsEmrBedModule>();
            // Nothing is loaded unless both pickers hold a date.
            if (dateStatr.SelectedDate == null || dateEnd.SelectedDate == null)
            {
                return;
            }
            // Only the date parts are sent, formatted as year-month-day; the time of day is
            // dropped.
            string dtStart = dateStatr.SelectedDate.Value.ToString("yyyy-MM-dd");
            string dtEnd = dateEnd.SelectedDate.Value.ToString("yyyy-MM-dd");

            // Discharged patients are requested for the selected department and the
            // inclusive-looking string range; how the range is applied is up to the domain call.
            m_objDomain.m_lngGetOutPatientInfo(crruntDept.m_strDEPTID_CHR, dtStart, dtEnd, out beds);
            if (beds != null)
            {
                for (int i = 0; i < beds.Length; i++)
                {
                    currentBed = beds[i];
                    if (currentBed.m_objInbedPatient != null)
                    {
                        clsEmrBedModule item = new clsEmrBedModule(currentBed);
                        datasource.Add(item);
                    }
                }
                dgBedList.ItemsSource = datasource;
                // Resetting to -1 before 0 forces dgBedList_SelectionChanged to run for the first
                // discharged patient, which also stores that patient's register id.
                dgBedList.SelectedIndex = -1;
                dgBedList.SelectedIndex = 0;
            }
            else
            {
                // With nothing returned the stored register id is cleared, so Window_Activated
                // stops refreshing statuses for a patient no longer listed.
                p_strRegsterid_chr = "";
                dgBedList.ItemsSource = null;
            }

            // The new collection's view gets the same nested groupings and text filter as the
            // other two list types.
            CollectionView itemsViewOriginal =
                CollectionViewSource.GetDefaultView(dgBedList.ItemsSource) as CollectionView;
            if (itemsViewOriginal != null)
            {

                //设置分组
                //住院号
                PropertyGroupDescription groupDescription1 =
                    new PropertyGroupDescription("m_strHISInPatientID");
                itemsViewOriginal.GroupDescriptions.Add(groupDescription1);
                //床号
                PropertyGroupDescription groupDescription2 = new PropertyGroupDescription("m_strCODE_CHR");
                itemsViewOriginal.GroupDescriptions.Add(groupDescription2);
                //病人姓名
                PropertyGroupDescription groupDescription3 =
                    new PropertyGroupDescription("m_strLASTNAME_VCHR");
                itemsViewOriginal.GroupDescriptions.Add(groupDescription3);
                //病区
                PropertyGroupDescription groupDescription4 =
                    new PropertyGroupDescription("m_strDEPTNAME_CHR");
                itemsViewOriginal.GroupDescriptions.Add(groupDescription4);
                //医生
                PropertyGroupDescription groupDescription5 =
                    new PropertyGroupDescription("m_strCaseDoctorName");
                itemsViewOriginal.GroupDescriptions.Add(groupDescription5);
                itemsViewOriginal.Filter = new Predicate<object>(m_blnTextBlockFilter);
            }
        }
        #endregion
        /// <summary>
        /// 病人双击时加载病历编辑界面
        /// 关闭病历后刷新当前选中病人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgBedList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double clicks with no row selected do nothing.
            if (dgBedList.SelectedIndex == -1)
            {
                return;
            }
            clsEmrBedModule currentSelect = dgBedList.SelectedItem as clsEmrBedModule;
            if (currentSelect != null)
            {
                // False for a discharged patient (status 3), as on the other paths.
                bool blnMyPara = currentSelect.m_objInbedPatient.m_intPSTATUS_INT != 3; //true为我的病人 false为出院病人
                bool blnFromOldView = false;
                p_strRegsterid_chr = currentSelect.m_objInbedPatient.m_strREGISTERID_CHR;

                // With no case node selected the id is empty, so the front page opens, the same as
                // choosing the front-page node itself.
                clsCaseNode_VO caseNode = dgCaseNode.SelectedItem as clsCaseNode_VO;
                string caseid = caseNode == null ? string.Empty : caseNode.Caseid;
                //首页
                if (string.IsNullOrEmpty(caseid))
                {
                    
                    frmInHjalririaMainRecord_2012New A101Main = new frmInHjalririaMainRecord_2012New(currentSelect.m_strAREAID_CHR, currentSelect.m_objInbedPatient.m_strINPATIENTID_CHR, p_strRegsterid_chr);
                    A101Main.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    // Here the front page opens modally, so this handler waits until it is closed,
                    // unlike the Show calls in the other handlers.
                    A101Main.ShowDialog();
                }
                
                else
                {
                    //病历节点
                    //判断是否有病历编辑窗口
                    Emr.Editor.frmEditor frmEdit = null;
                    // Open Windows Forms forms are scanned for an editor by comparing full type
                    // names. The first match is reused, and a new editor is created only when none
                    // is open.
                    foreach (System.Windows.Forms.Form item in System.Windows.Forms.Application.OpenForms)
                    {
                        string formName = item.GetType().ToString();

                        if (formName == "Emr.Editor.frmEditor")
                        {
                            frmEdit = item as Emr.Editor.frmEditor;
                            blnFromOldView = true;
                            break;
                        }
                    }
                    if (!blnFromOldView)
                    {
                        frmEdit = new Emr.Editor.frmEditor();

                    }

                    // Only the patient's register id and discharge flag are passed on this path;
                    // the chosen case id is not. The statuses are re-read right after the call
                    // returns.
                    frmEdit.m_mthShowReg(p_strRegsterid_chr, blnMyPara);

                    //刷新当前选中病人
                    m_mthReflesh();
                }

            }
        }

        /// <summary>
        /// Applies the same status mapping as dgBedList_SelectionChanged for the stored register
        /// id, but it does not rebuild the node list first. Labels are overwritten only for cases
        /// that come back, and any others keep their current prefix.
        /// </summary>
        private void m_mthReflesh()
        {
            DataTable dt = null;
            clsCaseTemplateInfoDomain domain = new clsCaseTemplateInfoDomain();
            domain.m_lngGetCaseFinishStatus(p_strRegsterid_chr, ref dt);
            if (dt.Rows.Count > 0)
            {
                DataView dv = dt.DefaultView;
                DataRow[] objTemp = dv.ToTable(true, new string[] { "caseid_chr", "status_int" }).Select("status_int<>2");
                if (objTemp.Length > 0)
                {
                    for (int m = 0; m < objTemp.Length; m++)
                    {
                        string caseId = objTemp[m].ItemArray[0].ToString();
                        int status = Convert.ToInt32(objTemp[m].ItemArray[1]);
                        // Status 4 shows "已归档" here, as on bed selection.
                        switch (status)
                        {
                            case 0:
                                this.m_mthAddCaseFinishState(caseId, "未完成");
                                break;
                            case 1:
                                this.m_mthAddCaseFinishState(caseId, "完成");
                                break;
                            case 3:
                                this.m_mthAddCaseFinishState(caseId, "提交");
                                break;
                            case 4:
                                this.m_mthAddCaseFinishState(caseId, "已归档");
                                break;
                            default:
                                this.m_mthAddCaseFinishState(caseId, "未填");
                                break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 刷新当前选中病人病历状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Activated(object sender, EventArgs e)
        {
            // Both an empty string and null count as having no patient, so no status query is made
            // until a patient has been selected.
            if (p_strRegsterid_chr != "" && p_strRegsterid_chr != null)
            {
                m_mthReflesh();
            }
        }

        private void Window_Initialized(object sender, EventArgs e)
        {

        }
        #region 过滤

        /// <summary>
        /// 过滤器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFilter_TextChanged(Object sender, TextChangedEventArgs e)
        {
            // Refresh makes the view run its Filter on every row again and rebuild its groups with
            // the new text.
            if (dgBedList.ItemsSource != null)
            {
                CollectionViewSource.GetDefaultView(dgBedList.ItemsSource).Refresh();
            }
        }

        /// <summary>
        /// Blank or whitespace-only text lets every row through. Otherwise a row stays if the
        /// trimmed text appears, ignoring case under the current culture, in any of the five
        /// grouped fields. For example, " 12 " matches a bed code of 12. Anything that is not a
        /// clsEmrBedModule is rejected.
        /// </summary>
        private bool m_blnTextBlockFilter(object p_objData)
        {
            if (string.IsNullOrEmpty(txtFilter.Text.Trim()))
            {
                return true;
            }
            else
            {
                if (p_objData != null && p_objData is clsEmrBedModule)
                {
                    clsEmrBedModule item = (clsEmrBedModule)p_objData;

                    return item.m_strHISInPatientID.IndexOf(txtFilter.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) >=
                           0 ||
                           item.m_strCODE_CHR.IndexOf(txtFilter.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) >=
                           0 ||
                           item.m_strLASTNAME_VCHR.IndexOf(txtFilter.Text.Trim(),
                                                           StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                           item.m_strDEPTNAME_CHR.IndexOf(txtFilter.Text.Trim(),
                                                          StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                           item.m_strCaseDoctorName.IndexOf(txtFilter.Text.Trim(),
                                                            StringComparison.CurrentCultureIgnoreCase) >= 0;
                }
                else
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// Keeps every row when the type box shows nothing, or when the selected entry's text
        /// contains "科室病人". Otherwise it keeps only rows whose doctor name exactly equals the
        /// logged-in employee's name.
        /// </summary>
        private bool m_cmbFilterTypeFilter(object p_objData)
        {
            if (cmbFilterType.SelectionBoxItem == null)
            {
                return true;
            }
            else
            {
                // If the entries are ComboBoxItems, their ToString includes their content, so the
                // substring test still finds the label text.
                if (cmbFilterType.Items[cmbFilterType.SelectedIndex].ToString().IndexOf("科室病人") > -1)
                {
                    return true;
                }
                if (p_objData != null && p_objData is clsEmrBedModule)
                {
                    clsEmrBedModule item = (clsEmrBedModule)p_objData;
                    return string.Compare(item.m_strCaseDoctorName,
                                          clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName) == 0;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion
        /// <summary>
        /// 数据排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgBedList_Sorting(object sender, DataGridSortingEventArgs e)
        {
            // Maps the clicked column's header text to the bound property used for sorting; a
            // header not listed leaves the property empty.
            string strSortOrder = string.Empty;
            switch (e.Column.Header.ToString())
            {
                case "住院号":
                    strSortOrder = "m_strHISInPatientID";
                    break;
                case "床号":
                    strSortOrder = "m_strCODE_CHR";
                    break;
                case "主治医生":
                    strSortOrder = "m_strCaseDoctorName";
                    break;
                case "入院日期":
                    strSortOrder = "m_strHISInDate";
                    break;
                case "出院日期":
                    strSortOrder = "m_strHISOutDate";
                    break;
            }
            // The event is marked handled before the empty check, so the grid's built-in sort
            // never runs and unlisted columns do not sort at all.
            e.Handled = true;
            if (string.IsNullOrEmpty(strSortOrder))
            {
                return;
            }

            // Toggles direction: an unsorted or descending column sorts ascending, and an
            // ascending one sorts descending. So the first click gives ascending, the second
            // descending and the third ascending again.
            ListSortDirection ls = e.Column.SortDirection == null || e.Column.SortDirection == ListSortDirection.Descending ? ListSortDirection.Ascending : ListSortDirection.Descending;

            if (dgBedList.ItemsSource != null)
            {
                ICollectionView lcv = CollectionViewSource.GetDefaultView(dgBedList.ItemsSource);
                // Clearing first keeps exactly one sort key, so sorting by a new column replaces
                // the earlier one instead of adding to it.
                lcv.SortDescriptions.Clear();
                lcv.SortDescriptions.Add(new SortDescription(strSortOrder, ls));
                e.Column.SortDirection = ls;
                //刷新格子
                lcv.Refresh();


            }
        }

        /// <summary>
        /// Runs only while the grid has a source. The doctor grouping is added when the view does
        /// not already report it, and then the combined filter is installed.
        /// </summary>
        private void cmbFilterType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (dgBedList.ItemsSource != null)
            {
                CollectionView itemsViewOriginal =
                    CollectionViewSource.GetDefaultView(dgBedList.ItemsSource) as CollectionView;
                if (itemsViewOriginal != null)
                {

                    //医生
                    PropertyGroupDescription groupDescription5 =
                        new PropertyGroupDescription("m_strCaseDoctorName");
                    if (!itemsViewOriginal.GroupDescriptions.Contains(groupDescription5))
                    {
                        itemsViewOriginal.GroupDescriptions.Add(groupDescription5);
                    }
                    // A view holds a single Filter, so this one applies both the type choice and
                    // txtFilter. Reloading the list restores m_blnTextBlockFilter alone.
                    itemsViewOriginal.Filter = new Predicate<object>(o => m_blnTextBlockFilter(o) && m_cmbFilterTypeFilter(o));
                }
            }
        }
    }
}
