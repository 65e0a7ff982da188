/*
 * Hosts the dictionary configuration pages as a WPF user control, which the WinForms EmrEditorSet
 * form creates, places in its ElementHost and then passes the stored module name to through
 * InterfaceSelect. Each SelectionChanged handler reads the TabItem selected in the TabControl that
 * raised the event and tells only that page's child control to load its data, so pages fill when
 * shown rather than at startup. InterfaceSelect picks an outer and an inner tab by module name,
 * and the inner selection change is what lets the matching handler load that page.
 */
#pragma warning disable 1591

namespace Emr.EditorSet.Gui
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media.Animation;

    /// <summary>
    /// EmrEditorSet.xaml 的交互逻辑
    /// </summary>
    public partial class EmrEditorSetWpf : System.Windows.Controls.UserControl
    {
        public EmrEditorSetWpf()
        {
            InitializeComponent();
        }
        #region 鼠标移动事件

        protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        #endregion

        #region 切换标签

        private void tabBaseDic_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged is a routed event, so selection changes in lists or combo boxes
            // inside a page bubble up here too; this check keeps those from triggering a reload.
            if (e.OriginalSource is System.Windows.Controls.TabControl)
            {
                // The source may be a nested TabControl rather than the one this handler is
                // attached to, so the switch below matches names of whichever TabControl raised
                // the event.
                TabControl tbc = e.OriginalSource as TabControl;
                TabItem tbt = tbc.SelectedItem as TabItem;
                // SelectedItem is null when nothing is selected or the items are not TabItem
                // objects; nothing is loaded then.
                if (tbt == null) return;
                // Matching is by the XAML Name of the TabItem, so renaming a tab in markup
                // silently stops its data from loading and falls to default.
                switch (tbt.Name)
                {
                    case "tItemCase":
                        // Runs on every selection of the page, so switching away and back loads
                        // the data again.
                        this.ctlCaseList1.m_mthLoadData();
                        break;
                    case "tIteBlock":
                        this.ctlTextBlocksList.m_mthLoadData();
                        break;
                    case "tItePrap":
                        this.ctlParagraphsList.m_mthLoadData();
                        break;
                    case "tIteTime":
                        this.ctlTimeLimitList1.m_mthLoadData();
                        break;
                    case "tIteBlockCond":
                        this.ctlBlockCond.m_mthLoadData();
                        break;
                    case "tIteConfig":
                        this.ctlConfigBlockCond.m_mthLoadData();
                        break;
                    case "tIteDiagToICD10":
                        // This page is filled through initDeptList instead of m_mthLoadData.
                        this.ctlDiagToICD10.initDeptList();
                        break;

                    default:
                        return;
                }
            }
        }

        private void tabCtlRel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.OriginalSource is System.Windows.Controls.TabControl)
            {
                TabControl tbc = e.OriginalSource as TabControl;
                TabItem tbt = tbc.SelectedItem as TabItem;
                if (tbt == null) return;
                switch (tbt.Name)
                {
                    case "tabRelCase":
                        this.ctlRelCase.m_mthLoadData();
                        break;
                    case "tabRelBlock":
                        this.ctlTextBlockRel.m_mthLoadData();
                        break;
                    case "tabBlockPrap":
                        this.ctlBlockPrapRel.m_mthLoadData();
                        break;
                    case "tabRelCaseOrder":
                        // This page is set up through InitializeInterface instead of
                        // m_mthLoadData.
                        this.cltCaseAdvice.InitializeInterface();
                        break;
                    case "tIteDPKW":
                        this.ctlDPKW.m_mthLoadData();
                        break;
                    case "tabRelDiagnose":
                        this.ctlRelDiagnose.m_mthLoadData();
                        break;
                    default:
                        return;
                }
            }

        }
        #endregion
        #region 窗体按键事件

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
        }

        private void MinButton_Click(object sender, RoutedEventArgs e)
        {
        }

        private void MaxButton_Click(object sender, RoutedEventArgs e)
        {
        }

        #endregion

        #region 数据词典调用的方法

        /// <summary>
        /// Selects the outer tab before the inner one so the inner page is on a visible TabControl;
        /// a name not listed leaves the current tabs unchanged.
        /// </summary>
        public void InterfaceSelect(string m_strModuleName)
        {
            switch (m_strModuleName)
            {
                // For example "设计语句块" selects tabItem1 and then tIteBlock, and the tIteBlock
                // selection reaches tabBaseDic_SelectionChanged, which calls
                // ctlTextBlocksList.m_mthLoadData.
                case "设计语句块":
                    this.tabItem1.IsSelected = true;
                    this.tIteBlock.IsSelected = true;
                    break;
                case "设计语句块约束条件":
                    this.tabItem1.IsSelected = true;
                    this.tIteBlockCond.IsSelected = true;
                    break;
                case "语句块约束关系设置":
                    this.tabItemRea.IsSelected = true;
                    this.tabRelBlock.IsSelected = true;
                    break;
                case "设置段落名称":
                    this.tabItem1.IsSelected = true;
                    this.tItePrap.IsSelected = true;
                    break;
                case "设置语句块对段落的约束":
                    this.tabItemRea.IsSelected = true;
                    this.tabBlockPrap.IsSelected = true;
                    break;
                case "设计时限条件":
                    this.tabItem1.IsSelected = true;
                    this.tIteTime.IsSelected = true;
                    break;
                // tabItemDia2 belongs to the TabControl handled by tabCtlDia_SelectionChanged,
                // which calls initDiaDiagnosisList for it.
                case "设计诊断和检验、检查的关系":
                    this.tabItemDia.IsSelected = true;
                    this.tabItemDia2.IsSelected = true;
                    break;
                case "配置病历文书的时限关系":
                    this.tabItem1.IsSelected = true;
                    this.tItemCase.IsSelected = true;
                    break;
                case "设置病历文书之间的关系":
                    this.tabItemRea.IsSelected = true;
                    this.tabRelCase.IsSelected = true;
                    break;
                case "设置病历文书和医嘱的关系":
                    this.tabItemRea.IsSelected = true;
                    this.tabRelCaseOrder.IsSelected = true;
                    break;
                default:
                    return;
            }
        }

        #endregion
        /// <summary>
        /// Pages under the data standards tabs; three of them call m_mthLoadData0 and then
        /// m_mthLoadData, in that order, each time the page is selected.
        /// </summary>
        private void tabCtlDataStandards_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.OriginalSource is System.Windows.Controls.TabControl)
            {
                TabControl tbc = e.OriginalSource as TabControl;
                TabItem tbt = tbc.SelectedItem as TabItem;
                if (tbt == null) return;
                switch (tbt.Name)
                {
                    case "tabBaseCaseVsBusiness":
                        // Both calls go to the same control, and m_mthLoadData0 runs before
                        // m_mthLoadData.
                        this.ctlBaseCaseVsBusiness.m_mthLoadData0();
                        this.ctlBaseCaseVsBusiness.m_mthLoadData();
                        break;
                    case "tabBaseCaseVsDataSet":
                        this.ctlBaseCaseVsDS.m_mthLoadData0();
                        this.ctlBaseCaseVsDS.m_mthLoadData();
                        break;
                    case "tabDataSetVsDataGroup":
                        // This page and tabBusinesstVsData call only m_mthLoadData.
                        this.cltDataSetVsDataElement.m_mthLoadData();
                        break;
                    case "tabRelGroupVsDataElement":
                        this.cltGroupVsDataElement.m_mthLoadData0();
                        this.cltGroupVsDataElement.m_mthLoadData();
                        break;
                    case "tabBusinesstVsData":
                        this.cltBusinesstVsData.m_mthLoadData();
                        break;
                    default:
                        return;
                }
            }
        }

        private void tabCtlCaseGrade_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.OriginalSource is System.Windows.Controls.TabControl)
            {
                TabControl tbc = e.OriginalSource as TabControl;
                TabItem tbt = tbc.SelectedItem as TabItem;
                if (tbt == null) return;
                switch (tbt.Name)
                {
                    // Only this page triggers a load; selecting any other page of this TabControl
                    // returns without calling a child control.
                    case "tabItemCaseGrade2":
                        this.ctlCaseGrade0.m_mthLoadData();
                        break;
                    default:
                        return;
                }
            }
        }

        private void tabCtlDia_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.OriginalSource is System.Windows.Controls.TabControl)
            {
                TabControl tbc = e.OriginalSource as TabControl;
                TabItem tbt = tbc.SelectedItem as TabItem;
                if (tbt == null) return;
                switch (tbt.Name)
                {
                    // As with the case grade tabs, only tabItemDia2 loads anything, here through
                    // initDiaDiagnosisList.
                    case "tabItemDia2":
                        this.ctlDiagnosisICD10Set1.initDiaDiagnosisList();
                        break;
                    default:
                        return;
                }
            }
        }


    }

}
