/*
 * A WPF window for browsing paragraph templates fetched through clsParagraphTemplateDomain,
 * filtering them by paragraph, department and creator, previewing their text, and editing,
 * deleting, adding or picking one to insert. Window_Loaded calls m_mthInitData, which loads the
 * templates into objTplModuleArr, binds the grid to it and builds the three filter lists from that
 * same collection. A filter change builds a new collection from objTplModuleArr and does not
 * reload from the domain. Choosing a row sets objCurrentTemplate and shows its plain text, and
 * after btnInsert_Click sets DialogResult the caller can read m_objParagraphTemplateVO and
 * m_strSelectedTemplate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using Emr.ParpTemplateVO;
using jalmeDor;
using System.Windows.Controls.Primitives;
using System.Collections.ObjectModel;
using Base.ResourceDic;

namespace Emr.ParpTemplate.Gui
{
    public partial class frmParagraphTemplateSuperManage : Window
    {
        /// <summary>
        /// Returns the VO of the row last chosen in the grid. It is null before any row is chosen
        /// and after the selection is cleared.
        /// </summary>
        public clsParagraphTemplateVO m_objParagraphTemplateVO
        {
            get { return this.objCurrentTemplate; }
        }

        /// <summary>
        /// Holds the extracted plain text of the chosen template, or its raw XAML when parsing or
        /// checking failed.
        /// </summary>
        public string m_strSelectedTemplate
        {
            get { return this.rtbContent.Text; }
        }

        /// <summary>
        /// Read from the global login info each time, not stored in the window.
        /// </summary>
        public string m_strLoginEmpID
        {
            get { return jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID; }
        }

        /// <summary>
        /// Created on first use in m_mthLoadTemplateData. btnDel_Click calls it directly, so it
        /// relies on the data having been loaded first.
        /// </summary>
        clsParagraphTemplateDomain objDomain;
        Emr.ParpTemplateVO.clsParagraphTemplateVO objCurrentTemplate;
        /// <summary>
        /// Full unfiltered template list that the filters select from. It is null when the domain
        /// returned no array.
        /// </summary>
        ObservableCollection<clsParagraphTemplateModule> objTplModuleArr = null;//数据

        /// <summary>
        /// The grid data must load first because the three filter loaders group that collection.
        /// When it is null, every filter combo gets a null data source.
        /// </summary>
        private void m_mthInitData()
        {
            objTplModuleArr = m_mthLoadTemplateData();
            this.dgTemplate.ItemsSource = objTplModuleArr;
            m_mthLoadParaData(objTplModuleArr);
            m_mthLoadDeptData(objTplModuleArr);
            m_mthLoadEmpData(objTplModuleArr);
        }

        /// <summary>
        /// Keeps one entry per distinct paragraph ID, named from the first template in each group.
        /// For IDs A, A, B the list is 全部, A, B. The 全部 entry is given no ID, which
        /// cmbFilter_SelectionChanged treats as no restriction while the ID stays null or empty.
        /// </summary>
        private void m_mthLoadParaData(ObservableCollection<clsParagraphTemplateModule> p_objTplModuleArr)
        {
            if (p_objTplModuleArr == null)
            {
                this.cmbParagraph.DataSource = null;
                return;
            }
            //分组
            IEnumerable<clsParagraphTemplateModule> objQry = p_objTplModuleArr
                 .GroupBy(d => d.m_strParagraphID)
                 .Select(g => g.First());
            ObservableCollection<clsParagraphModule> objTemp = new ObservableCollection<clsParagraphModule>();
            objTemp.Add(new clsParagraphModule()
            {
                m_strParagraphName = "全部"
            });
            foreach (var o in objQry)
            {
                objTemp.Add(new clsParagraphModule()
                {
                    m_strParagraphID = o.m_strParagraphID,
                    m_strParagraphName = o.m_strParagraphName
                });
            }
            this.cmbParagraph.DataSource = objTemp;
        }

        /// <summary>
        /// Builds the department filter the same way, keyed by m_strDeptID and named from
        /// m_strDeptName.
        /// </summary>
        private void m_mthLoadDeptData(ObservableCollection<clsParagraphTemplateModule> p_objTplModuleArr)
        {
            if (p_objTplModuleArr == null)
            {
                this.cmbDept.DataSource = null;
                return;
            }
            //分组
            IEnumerable<clsParagraphTemplateModule> objQry = p_objTplModuleArr
                 .GroupBy(d => d.m_strDeptID)
                 .Select(g => g.First());
            ObservableCollection<clsMiniDept> objTemp = new ObservableCollection<clsMiniDept>();
            objTemp.Add(new clsMiniDept()
            {
                Name = "全部"
            });
            foreach (var o in objQry)
            {
                objTemp.Add(new clsMiniDept()
                {
                    ID = o.m_strDeptID,
                    Name = o.m_strDeptName
                });
            }
            this.cmbDept.DataSource = objTemp;
        }


        /// <summary>
        /// Builds the creator filter the same way, keyed by m_strCreator and named from
        /// m_strCreatorName.
        /// </summary>
        private void m_mthLoadEmpData(ObservableCollection<clsParagraphTemplateModule> p_objTplModuleArr)
        {
            if (p_objTplModuleArr == null)
            {
                this.cmbEmp.DataSource = null;
                return;
            }
            //分组
            IEnumerable<clsParagraphTemplateModule> objQry = p_objTplModuleArr
                 .GroupBy(d => d.m_strCreator)
                 .Select(g => g.First());
            ObservableCollection<clsMiniEmp> objTemp = new ObservableCollection<clsMiniEmp>();
            objTemp.Add(new clsMiniEmp()
            {
                Name = "全部"
            });
            foreach (var o in objQry)
            {
                objTemp.Add(new clsMiniEmp()
                {
                    ID = o.m_strCreator,
                    Name = o.m_strCreatorName
                });
            }
            this.cmbEmp.DataSource = objTemp;
        }

        /// <summary>
        /// Wraps each returned VO in one module, keeping their order. Only the out array decides
        /// the result: when it is null, the method returns null and the grid and filters end up
        /// empty.
        /// </summary>
        private ObservableCollection<clsParagraphTemplateModule> m_mthLoadTemplateData()
        {
            if (this.objDomain == null)
            {
                this.objDomain = new clsParagraphTemplateDomain();
            }
            clsParagraphTemplateVO[] objArr = null;
            this.objDomain.m_lngGetParagraphTemplate(out objArr);
            if (objArr != null)
            {

                ObservableCollection<clsParagraphTemplateModule> objResult
                    = new ObservableCollection<clsParagraphTemplateModule>();
                clsParagraphTemplateModule objModule = null;
                foreach (var objVO in objArr)
                {
                    objModule = new clsParagraphTemplateModule(objVO);
                    objResult.Add(objModule);
                }
                return objResult;
            }
            return null;
        }

        public frmParagraphTemplateSuperManage()
        {
            this.InitializeComponent();
            WindowBehaviorHelper.RepairWindowBehavior(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Skips the domain call while the window is shown in the designer.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.m_mthInitData();
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// DragMove throws unless the left button is down, so it is called only in that case.
        /// </summary>
        private void label1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void btnMin_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void btnMax_Click(object sender, RoutedEventArgs e)
        {
            if (this.WindowState == System.Windows.WindowState.Maximized)
            {
                this.WindowState = System.Windows.WindowState.Normal;
            }
            else
            {
                this.WindowState = System.Windows.WindowState.Maximized;
            }
        }

        /// <summary>
        /// Double-clicking the title toggles between normal and maximized. A minimized window is
        /// left as it is.
        /// </summary>
        private void label1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this.WindowState == System.Windows.WindowState.Normal)
            {
                this.WindowState = System.Windows.WindowState.Maximized;
            }
            else
            {
                if (this.WindowState == System.Windows.WindowState.Maximized)
                {
                    this.WindowState = System.Windows.WindowState.Normal;
                }
            }
        }

        /// <summary>
        /// The button's Tag carries the row's module. The edit form gets 1 when any of the user's
        /// roles matches either role-name literal, and 0 otherwise.
        /// </summary>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            Button objBtn = sender as Button;
            clsParagraphTemplateModule objModule = objBtn.Tag as clsParagraphTemplateModule;
            var objAdmin = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole.Count(r =>
                string.Compare("最高权限", r.m_strNAME_VCHR) == 0 || string.Compare("", r.m_strNAME_VCHR) == 0);
            var frmEditParagraphTemplate = new frmAddParagraphTemplate(objModule.m_objParagraphTemplateVO, objAdmin > 0 ? 1 : 0) { Owner = this };

            // After a confirmed edit, only the grid is reloaded. The filter combos keep their old
            // lists and selection, and the grid shows the full list again.
            if (frmEditParagraphTemplate.ShowDialog().GetValueOrDefault(false))
            {

                objTplModuleArr = m_mthLoadTemplateData();
                this.dgTemplate.ItemsSource = objTplModuleArr;
            }
        }

        /// <summary>
        /// Deleting writes status -1 through an update rather than removing the row in storage.
        /// When the update returns a negative value, the row stays and a message is shown.
        /// </summary>
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            Button objBtn = sender as Button;
            clsParagraphTemplateModule objModule = objBtn.Tag as clsParagraphTemplateModule;
            var confirm = new dlgDelete();
            if (confirm.ShowDialog().Value )
            {
                objModule.m_intStatus = -1;
                long lngRes = this.objDomain.m_lngUpdateParagraphTemplate(objModule.m_objParagraphTemplateVO);
                if (lngRes < 0)
                {
                    MessageBox.Show("删除失败");
                    return;
                }
                // The grid source is either objTplModuleArr or a filtered copy, so the row is
                // removed from both. When the two are the same collection, the second Remove finds
                // nothing.
                var objTplModule = this.dgTemplate.ItemsSource as ObservableCollection<clsParagraphTemplateModule>;
                objTplModule.Remove(objModule);
                this.objTplModuleArr.Remove(objModule);
                this.dgTemplate.ItemsSource = objTplModule;
            }
        }
        /// <summary>
        /// Requires a selected row. Insertion is blocked only when the template is not approved
        /// (status other than 1) and is private (kind 1). Shared templates can be inserted without
        /// approval.
        /// </summary>
        private void btnInsert_Click(object sender, RoutedEventArgs e)
        {
            if (this.dgTemplate.SelectedItem == null)
            {
                MessageBox.Show("请先选择在插入的模板.", "提示");
                return;
            }
            clsParagraphTemplateModule objModule = this.dgTemplate.SelectedItems[0] as clsParagraphTemplateModule;
            if (objModule != null)
            {
                if (objModule.m_objParagraphTemplateVO.m_intStatus != 1)//审核状态为1时表示通过审核
                {
                    if (objModule.m_objParagraphTemplateVO.m_intTemplateKind == 1)//模板属性：1私有；2共享
                    {
                        MessageBox.Show("此模板未通过审核.", "提示");
                        return;
                    }
                }
            }
            // Setting DialogResult closes the dialog and returns true to the caller.
            this.DialogResult = true;
        }

        /// <summary>
        /// Only the first added item is used. A deselection, or an item that is not a module,
        /// clears objCurrentTemplate.
        /// </summary>
        private void dgTemplate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                var objModule = e.AddedItems[0] as clsParagraphTemplateModule;
                if (objModule != null)
                {
                    this.objCurrentTemplate = objModule.m_objParagraphTemplateVO;
                    try
                    {
                        // The type check runs before XamlReader.Parse, so disallowed element types
                        // throw before any object is created. When the root is not a FlowDocument,
                        // doc is null and the resulting exception falls back to the raw XAML.
                        m_mthCheckDocumentXaml(objModule.m_strContentXaml);
                        Object XAMLDoc = XamlReader.Parse(objModule.m_strContentXaml);
                        FlowDocument doc = XAMLDoc as FlowDocument;
                        TextRange range = new TextRange(doc.ContentStart, doc.ContentEnd);
                        this.rtbContent.Text = range.Text;
                    }
                    catch (Exception)
                    {
                        this.rtbContent.Text = objModule.m_strContentXaml;
                    }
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

        /// <summary>
        /// Walks the XAML nodes with the WPF schema and skips every node that is not a StartObject.
        /// Each object start must resolve to a FrameworkContentElement, a Freezable, Image,
        /// NullExtension, string or a primitive type. An unresolved or other type throws
        /// XamlParseException.
        /// </summary>
        private static void m_mthCheckDocumentXaml(string p_strXaml)
        {
            using (var objReader = new System.Xaml.XamlXmlReader(new System.IO.StringReader(p_strXaml), XamlReader.GetWpfSchemaContext()))
            {
                while (objReader.Read())
                {
                    if (objReader.NodeType != System.Xaml.XamlNodeType.StartObject)
                    {
                        continue;
                    }
                    Type objType = objReader.Type == null ? null : objReader.Type.UnderlyingType;
                    if (objType == null
                        || !(typeof(FrameworkContentElement).IsAssignableFrom(objType)
                            || typeof(Freezable).IsAssignableFrom(objType)
                            || objType == typeof(Image)
                            || objType == typeof(NullExtension)
                            || objType == typeof(string)
                            || objType.IsPrimitive))
                    {
                        throw new XamlParseException("不支持的文档元素.");
                    }
                }
            }
        }

        /// <summary>
        /// A null selection gives an empty ID, which means no restriction. For example, with
        /// paragraph 全部, department D1 and creator 全部, only templates whose m_strDeptID equals D1
        /// are kept. A new collection is built each time, so objTplModuleArr itself is never
        /// filtered.
        /// </summary>
        private void cmbFilter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string strParaId = this.cmbParagraph.SelectedItem == null ? "" : (this.cmbParagraph.SelectedItem as clsParagraphModule).m_strParagraphID;
            string strDeptId = this.cmbDept.SelectedItem == null ? "" : (this.cmbDept.SelectedItem as clsMiniDept).ID;
            string strEmpId = this.cmbEmp.SelectedItem == null ? "" : (this.cmbEmp.SelectedItem as clsMiniEmp).ID;

            if (this.objTplModuleArr != null)
            {
                IEnumerable<clsParagraphTemplateModule> objQry = this.objTplModuleArr.Where(t => ((string.IsNullOrEmpty(strEmpId) || t.m_strCreator == strEmpId)
                    && (string.IsNullOrEmpty(strDeptId) || t.m_strDeptID == strDeptId)
                    && (string.IsNullOrEmpty(strParaId) || t.m_strParagraphID == strParaId)
                    ));
                ObservableCollection<clsParagraphTemplateModule> objTemp
                    = new ObservableCollection<clsParagraphTemplateModule>();
                foreach (var o in objQry)
                {
                    objTemp.Add(o);
                }
                this.dgTemplate.ItemsSource = objTemp;
            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // A full re-initialization follows, so the filter lists also pick up any new
            // paragraph, department or creator that the added template brings.
            var frmAdd = new frmAddParagraphTemplate() { Owner = this };
            if (frmAdd.ShowDialog().GetValueOrDefault(false))
            {
                m_mthInitData();
            }
        }
    }


    /// <summary>
    /// Declares a contract for a formatting bar attached to a RichTextBox target. No type in this
    /// file implements it.
    /// </summary>
    public interface IRichTextBoxFormatBar
    {
        /// <summary>
        /// Gets or sets the target.
        /// </summary>
        /// <value>The target.</value>
        RichTextBox Target { get; set; }

        /// <summary>
        /// Gets a value indicating whether [prevent display fade out].
        /// </summary>
        /// <value>
        /// <c>true</c> if [prevent display fade out]; otherwise, <c>false</c>.
        /// </value>
        bool PreventDisplayFadeOut { get; }

        /// <summary>
        /// Updates this instance.
        /// </summary>
        void Update();
    }
}
