/*
 * Loads page templates from a service object, lists them in a grid, filters them by department,
 * creator and case, previews the selected one as a FlowDocument, and lets the user insert, edit,
 * add or delete templates. Window_Loaded calls m_mthInitData, which fills objTplModuleArr and the
 * grid and then builds the three filter lists from that same collection. Insert goes through the
 * double-click preview handler, which sets objCurrentTemplate and templatecontent; these are
 * exposed through m_objPageTemplateVO and Templatecontent once DialogResult is true. Editing and
 * adding reload the list from the service.
 */
namespace Emr.ParpTemplate.Gui
{
    using Base.ResourceDic;
    using Emr.ParpTemplateVO;
    using EmrControl;
    using jalmeDor.Base.Global.Info;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Markup;

    /// <summary>
    /// frmSelectPageTemlate.xaml 的交互逻辑
    /// </summary>
    public partial class frmSelectPageTemlate : Window
    {
        /// <summary>
        /// Set by the preview handler from the first selected row, and set to null when there is no
        /// selection or the row is not a module.
        /// </summary>
        private clsPageTemplateVo objCurrentTemplate;
        /// <summary>
        /// Unfiltered list from the last load. The filter handler builds new collections from it,
        /// so the grid may show only a subset while this still holds every row.
        /// </summary>
        private ObservableCollection<clsPageTempateModule> objTplModuleArr;
        /// <summary>
        /// Created on first load in m_mthLoadTemplateData and reused for the update call that
        /// deletes.
        /// </summary>
        private clsPageTempate objDomain;

        public frmSelectPageTemlate()
        {
            this.InitializeComponent();
            WindowBehaviorHelper.RepairWindowBehavior(this);
        }

        public String m_strLoginEmpID {
            get {
                // Read from the global login info on each access, not cached.
                return clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            }
        }

        /// <summary>
        /// 初始数据,从服务取
        /// </summary>
        private void m_mthInitData()
        {
            // Null when the service returns no array; each filter loader then sets its combo
            // source to null.
            objTplModuleArr = this.m_mthLoadTemplateData();
            dgTemplate.ItemsSource = objTplModuleArr;

            m_mthLoadDeptData(objTplModuleArr);
            m_mthLoadEmpData(objTplModuleArr);
            m_mthLoadCaseData(objTplModuleArr);
        }

        public clsPageTemplateVo m_objPageTemplateVO
        {
            get { return objCurrentTemplate; }
        }

        /// <summary>
        /// Holds the XAML of the last previewed template after image and equation source elements
        /// were removed.
        /// </summary>
        private string templatecontent;

        public string Templatecontent
        {
            get { return templatecontent; }
            set { templatecontent = value; }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void label1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, hence the check.
            if (e.LeftButton == MouseButtonState.Pressed)
                DragMove();
        }

        private void btnMin_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void btnMax_Click(object sender, RoutedEventArgs e)
        {
            if (this.WindowState == WindowState.Maximized)
            {
                this.WindowState = WindowState.Normal;
            }
            else
            {
                this.WindowState = WindowState.Maximized;
            }
        }

        private void label1_MouseDoubleClick(object sender,MouseButtonEventArgs e)
        {
            // A minimized window is left unchanged.
            if (this.WindowState == WindowState.Normal)
            {
                this.WindowState = WindowState.Maximized;
            }
            else if (this.WindowState == WindowState.Maximized)
            {
                this.WindowState = WindowState.Normal;
            }
        }

        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            var btn = sender as Button;
            // The row's module is read from the clicked button's Tag.
            var selectedItem = btn.Tag as clsPageTempateModule;

            dlgDelete win = new dlgDelete();

            if (win.ShowDialog().Value)
            {
                // The status is set to -1 on the module before its template object is sent to the
                // update call; a negative result means the call failed.
                selectedItem.m_intStatus = -1;
          
                long intRes = objDomain.m_lngUpdatePageTemplate(selectedItem.m_objPageTemplateVo);
                if (intRes < 0)
                {
                    MessageBox.Show("删除失败");
                }
                else
                {
                   // The row is removed from the grid's current collection and from the full list,
                   // so later filtering does not bring it back. With no filter applied both are
                   // the same instance, and the second Remove finds nothing.
                   ObservableCollection<clsPageTempateModule>coll= dgTemplate.ItemsSource as ObservableCollection<clsPageTempateModule>;
                   coll.Remove(selectedItem);
                   objTplModuleArr.Remove(selectedItem);
                   dgTemplate.ItemsSource = coll;
                }
                  
            }

        }

        private void btnInsert_Click(object sender, RoutedEventArgs e)
        {

            if (dgTemplate.SelectedItem == null)
            {
                MessageBox.Show("请选择希望插入的模板.","提示");
                return;
            }

            clsPageTempateModule  module = dgTemplate.SelectedItems[0] as clsPageTempateModule;
              
            if(module!=null)
                if (module.m_objPageTemplateVo.m_intStatus != 1 && module.m_objPageTemplateVo.m_intTemplateKind == 1)
                {
                    MessageBox.Show("此模板未通过审核.", "提示");
                    return;
                }

            // The preview handler runs with null event args so that objCurrentTemplate and
            // templatecontent match the selection before DialogResult closes the dialog.
            dgTemplate_PreviewMouseDoubleClick(dgTemplate, null);
            this.DialogResult = true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // This skips the service calls when the window is shown in the designer.
            if (DesignerProperties.GetIsInDesignMode(this))
                return;
            m_mthInitData();
        }

        private ObservableCollection<clsPageTempateModule> m_mthLoadTemplateData()
        {
            if (objDomain == null)
                objDomain = new clsPageTempate();

            clsPageTemplateVo[] objTemplateArr;

            // The return code is ignored; only a null array is treated as no data.
            objDomain.m_lngGetPageTemplate(out objTemplateArr);

            if (objTemplateArr != null)
            {
                ObservableCollection<clsPageTempateModule> modules = new ObservableCollection<clsPageTempateModule>();
                clsPageTempateModule module = null;
                foreach (clsPageTemplateVo template in objTemplateArr)
                {
                    module = new clsPageTempateModule(template);
                    modules.Add(module);
                }

                return modules;
            }

            // Returns null rather than an empty collection, which the filter loaders and filter
            // handler check for.
            return null;
        }

        private void cmbFilter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The "全部" entries carry no ID, so IsNullOrEmpty treats them, like no selection, as no
            // filter on that field.
            string strDeptId = cmbDept.SelectedItem == null ? "" : (cmbDept.SelectedItem as clsMiniDept).ID;
            string strEmpId = cmbEmp.SelectedItem == null ? "" : (cmbEmp.SelectedItem as clsMiniEmp).ID;
            string strCaseId = cmbCase.SelectedItem == null ? "" : (cmbCase.SelectedItem as clsMiniCase).ID;

            // Filters combine with AND. With department D1 and creator E2 chosen, only rows
            // matching both remain; with all three at "全部", every row is shown.
            if (objTplModuleArr != null)
            {
                 //绑定 dgtemplate
                var ii = objTplModuleArr.Where(t   => 
                    (string.IsNullOrEmpty(strEmpId) || t.m_strCreator_vchr == strEmpId) &&
                      (string.IsNullOrEmpty(strDeptId) || t.m_strDeptID==strDeptId)&&
                     (string.IsNullOrEmpty(strCaseId) || t.m_strCaseID == strCaseId)
                );

                ObservableCollection<clsPageTempateModule> m_objTpl = new ObservableCollection<clsPageTempateModule>();

                foreach (var item in ii)
                {
                    m_objTpl.Add(item);
                }

                dgTemplate.ItemsSource = m_objTpl;
 
            }

        }

        private void m_mthLoadDeptData(ObservableCollection<clsPageTempateModule> p_objTplModuleArr)
        {
            if (p_objTplModuleArr == null)
            {
                cmbDept.DataSource = null;

                return;
            }

            // Grouping by ID and taking each group's first row gives one entry per distinct
            // department, named from that first row, in order of first appearance.
            var ii = from p in p_objTplModuleArr
                     group p by p.m_strDeptID into g
                     select g.First();

            ObservableCollection<clsMiniDept> deptArr = new ObservableCollection<clsMiniDept>();
            // The "全部" entry always comes first and has no ID.
            deptArr.Add(new clsMiniDept() { Name = "全部" });
            foreach (var p in ii)
            {
                deptArr.Add(new clsMiniDept() { ID = p.m_strDeptID, Name = p.m_strDeptName });
            }

            cmbDept.DataSource = deptArr;
        }

        private void m_mthLoadEmpData(ObservableCollection<clsPageTempateModule> p_objTplModuleArr)
        {
            if (p_objTplModuleArr == null)
            {
                cmbEmp.DataSource = null;

                return;
            }

            // Same grouping as departments, keyed by creator ID and named with the first row's
            // creator name.
            var ii = from p in p_objTplModuleArr
                     group p by p.m_strCreator_vchr into g
                     select g.First();

            ObservableCollection<clsMiniEmp> empArr = new ObservableCollection<clsMiniEmp>();
            empArr.Add(new clsMiniEmp() { Name = "全部" });
            foreach (var p in ii)
            {
                empArr.Add(new clsMiniEmp() { ID = p.m_strCreator_vchr, Name = p.m_strCreatorName });
            }

            cmbEmp.DataSource = empArr;
        }

        private void m_mthLoadCaseData(ObservableCollection<clsPageTempateModule> p_objTplModuleArr)
        {
            if (p_objTplModuleArr == null)
            {
                cmbCase.DataSource = null;

                return;
            }

            var ii = from p in p_objTplModuleArr
                     group p by p.m_strCaseID into g
                     select g.First();

            ObservableCollection<clsMiniCase> caseArr = new ObservableCollection<clsMiniCase>();
            caseArr.Add(new clsMiniCase() { Name = "全部" });
            foreach (var p in ii)
            {
                // Only an empty case ID is skipped; a null ID still adds an entry.
                if(p.m_strCaseID!="")
                  caseArr.Add(new clsMiniCase() { ID = p.m_strCaseID, Name = p.m_strCaseName });
            }

            cmbCase.DataSource = caseArr;
        }

        private void dgTemplate_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

            // SelectedItems is checked because Insert also calls this handler directly.
            if (dgTemplate.SelectedItems != null && dgTemplate.SelectedItems.Count > 0)
            {
                clsPageTempateModule module = dgTemplate.SelectedItems[0] as clsPageTempateModule;

                if (module != null)
                {
                    objCurrentTemplate = module.m_objPageTemplateVo;

                    string content = string.Empty;
                    content = module.m_strCaseXaml;


                    //去掉 元素
                    Regex reg = new Regex(@"(<[^>]*EquationEditor\.Source[^>]*>(?:(?!<\/[^>]*EquationEditor\.Source[^>]*>).)+?<\/[^>]*EquationEditor\.Source>)|(<[^>]*ctlImageEx\.Source[^>]*>(?:(?!<\/[^>]*ctlImageEx\.Source[^>]*>).)+?<\/[^>]*ctlImageEx\.Source>)");
                    // Removes whole EquationEditor.Source and ctlImageEx.Source property elements
                    // with their content, matching lazily up to the first closing tag. Without
                    // Singleline, "." stops at line breaks, so only content on one line is
                    // matched.
                    content = reg.Replace(content, String.Empty);
                    // The second pass removes Image.Source elements, plus any
                    // EquationEditor.Source left after the first pass, in the same way.
                    reg = new Regex(@"(<[^>]*EquationEditor\.Source[^>]*>(?:(?!<\/[^>]*EquationEditor\.Source[^>]*>).)+?<\/[^>]*EquationEditor\.Source>)|(<[^>]*Image\.Source[^>]*>(?:(?!<\/[^>]*Image\.Source[^>]*>).)+?<\/[^>]*Image\.Source>)");
                    content = reg.Replace(content, String.Empty);

                    templatecontent = content;

                    // Parse throws on malformed XAML; if the root is not a FlowDocument, "as"
                    // yields null for the preview.
                    object obj = XamlReader.Parse(this.templatecontent);

                    FlowDocument fd = obj as FlowDocument;
                    this.rtbContent.Document = fd;
                }
                else
                {
                    // A selected item that is not a module clears the current template.
                    objCurrentTemplate = null;
                }

            }
            else {
                objCurrentTemplate = null;
            }
   
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            var btn = sender as Button;
            var selectedItem = btn.Tag as clsPageTempateModule;

            frmEditPageTemplate dlg = new frmEditPageTemplate(selectedItem.m_objPageTemplateVo, 0);
            dlg.Owner = this;
            bool? result = dlg.ShowDialog();
            // The list is reloaded only when the dialog returns true. Only the grid is reset; the
            // filter lists are not rebuilt and the current filter no longer applies to the new
            // rows.
            if (result.GetValueOrDefault() && result.HasValue)
            {
                this.objTplModuleArr = this.m_mthLoadTemplateData();
                dgTemplate.ItemsSource = this.objTplModuleArr;
            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            frmEditPageTemplate wn = new frmEditPageTemplate();
            wn.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            wn.ShowDialog();
            // This reloads regardless of the dialog result and rebuilds the filter lists as well.
            m_mthInitData();
        }
    }

    /// <summary>
    /// Returns true only for a value whose text is non-empty and differs from the logged-in
    /// employee ID; null or empty gives false. For example, "E1" with login "E2" gives true, and
    /// "E2" gives false.
    /// </summary>
    public class DataConverter : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return false;

            if (string.IsNullOrEmpty(value.ToString()))
                return false;

            return value.ToString() != clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only; nothing is converted back.
            return null;
        }
    }
}
