/*
 * Shows the page templates fetched through clsPageTempate in a grid and lets the user filter them
 * by department, creator and case, preview one, edit, add, soft-delete, or pick one to insert. On
 * Loaded, outside design mode, m_mthInitData fills objTplModuleArr, binds the grid to it and
 * builds the three filter lists from that same collection. Filtering binds the grid to a fresh
 * collection, so objTplModuleArr stays the full list. Insert or a row double-click stores the
 * chosen template in objCurrentTemplate and templatecontent, which the caller reads through
 * m_objPageTemplateVO and Templatecontent once Insert has set DialogResult to true.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.ComponentModel;
using System.Collections.ObjectModel;
using Emr.ParpTemplateVO;
using System.Windows.Markup;

namespace Emr.ParpTemplate.Gui
{
    /// <summary>
    /// frmManagePageTemlate.xaml 的交互逻辑
    /// </summary>
    public partial class frmManagePageTemlate : Window
    {
        /// <summary>
        /// The picked template. It stays null until Insert or a double-click sets it, and a
        /// double-click without a usable selection sets it back to null.
        /// </summary>
        private clsPageTemplateVo objCurrentTemplate=null;
        /// <summary>
        /// Full, unfiltered list of loaded templates. It is null when the server returned no array.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<clsPageTempateModule> objTplModuleArr;
        /// <summary>
        /// Created on the first load in m_mthLoadTemplateData and reused by btnDel_Click to send
        /// the delete update.
        /// </summary>
        private clsPageTempate objDomain;
        private string templatecontent;
        public frmManagePageTemlate()
        {
            InitializeComponent();
            Base.ResourceDic.WindowBehaviorHelper.RepairWindowBehavior(this);
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void m_mthInitData()
        {
            // Templates must load first, because the three filter loaders build their options from
            // this collection. A null result clears their sources.
            objTplModuleArr = this.m_mthLoadTemplateData();
            this.dgTemplate.ItemsSource = objTplModuleArr;
            this.m_mthLoadDeptData(objTplModuleArr);
            this.m_mthLoadEmpData(objTplModuleArr);
            this.m_mthLoadCaseData(objTplModuleArr); 
        }
        /// <summary>
        /// 当前模板
        /// </summary>
        public clsPageTemplateVo m_objPageTemplateVO
        {
            get { return objCurrentTemplate; }
        }

        /// <summary>
        /// 当前模板的内容
        /// </summary>
        public string Templatecontent
        {
            get { return templatecontent; }
            set { templatecontent = value; }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Dragging the title label moves the borderless window, but only while the left button is
        /// down.
        /// </summary>
        private void label1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton==System.Windows.Input.MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void btnMin_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = System.Windows.WindowState.Minimized;
        }

        private void btnMax_Click(object sender, RoutedEventArgs e)
        {
            if (this.WindowState==System.Windows.WindowState.Maximized)
            {
                this.WindowState = System.Windows.WindowState.Normal;
            }
            else
            {
                this.WindowState = System.Windows.WindowState.Maximized;
            }
        }

        /// <summary>
        /// Toggles between normal and maximized; a minimized window is left as it is.
        /// </summary>
        private void label1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this.WindowState==System.Windows.WindowState.Normal)
            {
                this.WindowState = System.Windows.WindowState.Maximized; 
            }
            else if (this.WindowState==System.Windows.WindowState.Maximized)
            {
                this.WindowState = System.Windows.WindowState.Normal;
            }
        }

        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            Button Button = sender as Button;
            clsPageTempateModule model = Button.Tag as clsPageTempateModule;
            Base.ResourceDic.dlgDelete objDlg = new Base.ResourceDic.dlgDelete();
            if (objDlg.ShowDialog().Value)
            {
                    // Deleting is a status change: the row is marked -1 and its VO is saved
                    // through m_lngUpdatePageTemplate. A negative return counts as failure and
                    // leaves both lists untouched.
                    model.m_intStatus = -1;
                    if (objDomain.m_lngUpdatePageTemplate(model.m_objPageTemplateVo) < 0)
                    {
                        MessageBox.Show("删除失败");
                        return;
                    }
                    // The grid may be showing a filtered copy, so the row is removed from that
                    // copy and from objTplModuleArr. With no filter applied both are the same
                    // collection, and the second Remove just returns false.
                    var data = (this.dgTemplate.ItemsSource as ObservableCollection<clsPageTempateModule>);
                    data.Remove(model);
                    this.objTplModuleArr.Remove(model);
                    this.dgTemplate.ItemsSource = data; 
            }
        }

        private void btnInsert_Click(object sender, RoutedEventArgs e)
        {
            // Insert needs a selected row. It copies that row's VO and XAML into the public
            // properties, then setting DialogResult closes the dialog with true.
            if (this.dgTemplate.SelectedItem==null)
            {
                MessageBox.Show("请先选择在插入的模板.","提示");
                return;
            }
            var objSelected = this.dgTemplate.SelectedItem as clsPageTempateModule;
            this.objCurrentTemplate = objSelected.m_objPageTemplateVo;
            this.templatecontent = objSelected.m_strCaseXaml;
            this.DialogResult = true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.m_mthInitData(); 
            }
        }

        /// <summary>
        /// 从服务器加载模板数据回来
        /// </summary>
        private ObservableCollection<clsPageTempateModule> m_mthLoadTemplateData()
        {
            // The domain object is created once and kept for later loads and updates.
            if (this.objDomain == null)
            {
                this.objDomain = new clsPageTempate(); 
            }
            clsPageTemplateVo[] p_objTemplateArr;
            objDomain.m_lngGetPageTemplate(out p_objTemplateArr);
            // Each VO is wrapped in a clsPageTempateModule in server order. A null array makes the
            // method return null, which the grid and filter loaders then receive.
            if (p_objTemplateArr != null)
            {
                var objTplModuleArr = new ObservableCollection<clsPageTempateModule>();
                clsPageTempateModule objTplModule = null;
                foreach (var item in p_objTemplateArr)
                {
                    objTplModule = new clsPageTempateModule(item);
                    objTplModuleArr.Add(objTplModule); 
                }
                return objTplModuleArr;
            }
            return null;
        }

        private void cmbFilter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The "全部" entries carry no ID, so choosing them yields a null or empty ID, which the
            // filter below treats as no restriction.
            var strDeptId = (this.cmbDept.SelectedItem == null ? "" : (this.cmbDept.SelectedItem as clsMiniDept).ID);
            var strEmpId = (this.cmbEmp.SelectedItem == null ? "" : (this.cmbEmp.SelectedItem as clsMiniEmp).ID);
            var strCaseId = (this.cmbCase.SelectedItem == null ? "" : (this.cmbCase.SelectedItem as clsMiniCase).ID);
            if (this.objTplModuleArr != null)
            {
                var fileterData = this.objTplModuleArr.Where(t =>
                {
                    // The nested ifs join the three tests with AND, and each test is skipped when
                    // its ID is empty. For example, department D1 with "全部" for creator and case
                    // keeps only rows whose m_strDeptID is D1.
                    if (string.IsNullOrEmpty(strEmpId) || t.m_strCreator_vchr == strEmpId)/*创建者查询*/
                        if (string.IsNullOrEmpty(strDeptId) || t.m_strDeptID == strDeptId)
                            if (string.IsNullOrEmpty(strCaseId) || t.m_strCaseID == strCaseId)
                                return true;
                    return false;
                });
                // Copying into a new collection keeps the grid source separate from
                // objTplModuleArr, so the next filter change starts again from the full list.
                var tar = new ObservableCollection<clsPageTempateModule>();
                foreach (clsPageTempateModule item in fileterData)
                {
                    tar.Add(item); 
                }
                this.dgTemplate.ItemsSource = tar; 
            }
        }

        /// <summary>
        /// 加载当前筛选过滤项目科室
        /// </summary>
        private void m_mthLoadDeptData(ObservableCollection<clsPageTempateModule> p_objTplModuleArr)
        {
            if (p_objTplModuleArr == null)
            {
                this.cmbDept.DataSource = null;
                return;
            }
            //去重功功能；把重复去掉
            var tar = p_objTplModuleArr.GroupBy(d => d.m_strDeptID).Select(g => g.First());
            var objDeptArr = new ObservableCollection<clsMiniDept>();
            // This leading entry has no ID, so selecting it clears the department filter.
            objDeptArr.Add(new clsMiniDept { Name = "全部" });
            foreach (var item in tar)
            {
                objDeptArr.Add(new clsMiniDept { ID = item.m_strDeptID, Name = item.m_strDeptName });
            }
            this.cmbDept.DataSource = objDeptArr;
        }

        private void m_mthLoadEmpData(ObservableCollection<clsPageTempateModule> p_objTplModuleArr)
        {
            if (p_objTplModuleArr == null)
            {
                this.cmbEmp.DataSource = null;
                return;
            }
            //去重功功能；把重复去掉
            var tar = p_objTplModuleArr.GroupBy(d => d.m_strCreator_vchr).Select(g => g.First());
            var objEmpArr = new ObservableCollection<clsMiniEmp>();
            objEmpArr.Add(new clsMiniEmp { Name = "全部" });
            foreach (var item in tar)
            {
                objEmpArr.Add(new clsMiniEmp { ID = item.m_strCreator_vchr, Name = item.m_strCreatorName });
            }
            this.cmbEmp.DataSource = objEmpArr;
        }

        private void m_mthLoadCaseData(ObservableCollection<clsPageTempateModule> p_objTplModuleArr)
        {
            if (p_objTplModuleArr == null)
            {
                this.cmbCase.DataSource = null;
                return;
            }
            //去重功功能；把重复去掉
            var tar = p_objTplModuleArr.GroupBy(d => d.m_strCaseID).Select(g => g.First());
            var objCaseArr = new ObservableCollection<clsMiniCase>();
            objCaseArr.Add(new clsMiniCase { Name = "全部" });
            foreach (var item in tar)
            {
                // Rows with an empty case ID add no option, so the list shows no blank case. The
                // filter still matches such rows when "全部" is chosen.
                if (item.m_strCaseID != "")
                {
                    objCaseArr.Add(new clsMiniCase { ID = item.m_strCaseID, Name = item.m_strCaseName });
                }
            }
            this.cmbCase.DataSource = objCaseArr;
        }

        /// <summary>
        /// Double-clicking previews the first selected row: it records that row as current and
        /// renders its stored XAML in rtbContent.
        /// </summary>
        private void dgTemplate_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this.dgTemplate.SelectedItems != null && this.dgTemplate.SelectedItems.Count > 0)
            {
                var item = this.dgTemplate.SelectedItems[0] as clsPageTempateModule;
                if (item != null)
                {
                    this.objCurrentTemplate = item.m_objPageTemplateVo;
                    this.templatecontent = item.m_strCaseXaml;
                    // Parse builds objects from the stored markup. If the root is not a
                    // FlowDocument, the as-cast gives null and the viewer is given no document.
                    var obj = XamlReader.Parse(this.templatecontent);
                    var doc = obj as FlowDocument;
                    this.rtbContent.Document = doc; 
                }
                else
                {
                    this.objCurrentTemplate = null;
                }
            }
            else
            {
                this.objCurrentTemplate = null;
            }
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            Button Button = sender as Button;
            clsPageTempateModule model = Button.Tag as clsPageTempateModule;
            // Opens the editor on this row's VO in mode 1. The window is its owner, so the editor
            // stays above it.
            frmEditPageTemplate objFrm = new frmEditPageTemplate(model.m_objPageTemplateVo,1);/*修改模式是1*/
            objFrm.Owner = this;
            var result = objFrm.ShowDialog();
            // After a true result only the grid is reloaded and rebound. The filter lists keep
            // their earlier entries, and the grid shows the full list, whatever filter is still
            // selected.
            if (result.GetValueOrDefault() && result.HasValue)
            {
                this.objTplModuleArr = this.m_mthLoadTemplateData();
                this.dgTemplate.ItemsSource = objTplModuleArr;
            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            frmEditPageTemplate objFrm = new frmEditPageTemplate();
            objFrm.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            // The result of the add dialog is ignored, and a full reload follows in every case. It
            // rebuilds the grid and all three filter lists, so a newly added department, creator
            // or case appears as an option.
            objFrm.ShowDialog();
            this.m_mthInitData();
        }
    }
}
