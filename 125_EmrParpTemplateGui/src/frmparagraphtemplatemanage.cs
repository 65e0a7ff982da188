/*
 * Lists the paragraph templates returned by the domain object in a grid, filters them by
 * paragraph, department, creator and parent template, previews the selected one in a rich text
 * box, and lets the user add, edit, delete or insert one. On load, m_mthInitData fetches all
 * templates once into objTplModuleArr and derives the three filter combo lists from it. Each
 * filter handler then queries that master list and binds a fresh collection to the grid, so only a
 * reload replaces the master list. Selecting a grid row parses the template's stored XAML into the
 * preview and records its VO in objCurrentTemplate. Insert merges the previewed paragraphs into
 * m_objParagraph and closes with a true dialog result, and the owner can then read m_objParagraph
 * and m_objParagraphTemplateVO.
 */
using System;
using System.Linq;

namespace Emr.ParpTemplate.Gui
{
    /// <summary>
    /// frmParagraphTemplateManage.xaml 的交互逻辑
    /// </summary>
    public partial class frmParagraphTemplateManage : System.Windows.Window, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {

        /// <summary>
        /// Created on first use in m_mthLoadTemplateData, which runs on window load before any add,
        /// edit or delete handler can use it.
        /// </summary>
        clsParagraphTemplateDomain objDomain;
        /// <summary>
        /// Set from the row chosen in dgTemplate and cleared when the selection is empty or not a
        /// template module.
        /// </summary>
        Emr.ParpTemplateVO.clsParagraphTemplateVO objCurrentTemplate;
        /// <summary>
        /// 获取当前段落模板勾选的段落
        /// </summary>
        public Emr.ParpTemplateVO.clsParagraphTemplateVO m_objParagraphTemplateVO
        {
            get { return this.objCurrentTemplate; }
        }
        /// <summary>
        /// 获取段落模板显示文档中选中的文本
        /// </summary>
        public string m_strSelectedTemplate
        {
            get
            {
                // Only the text the user has selected inside the preview box, not the whole
                // template.
                return rtbContent.Selection.Text;
            }
        }

        /// <summary>
        /// 获取已登录员工
        /// </summary>
        public string m_strLoginEmpID
        {
            get
            {
                return jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            }
        }
        /// <summary>
        /// Filled by btnInsert_Click with copies of the preview's inlines just before the dialog
        /// closes, and null until then.
        /// </summary>
        public System.Windows.Documents.Paragraph m_objParagraph { get; set; }

        /// <summary>
        /// 内容文档模板
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<clsParagraphTemplateModule> objTplModuleArr;
        /// <summary>
        /// 段落模板构造函数
        /// </summary>
        public frmParagraphTemplateManage()
        {
            InitializeComponent();
            Base.ResourceDic.WindowBehaviorHelper.RepairWindowBehavior(this);
        }
        void m_mthInitData()
        {
            // The grid first binds to the same master collection that the filters later query. A
            // null result from the loader leaves the grid empty, and each of the three combo
            // loaders then clears its combo.
            objTplModuleArr = m_mthLoadTemplateData();
            dgTemplate.ItemsSource = objTplModuleArr;
            m_mthLoadParaData(objTplModuleArr);
            m_mthLoadDeptData(objTplModuleArr);
            m_mthLoadEmpData(objTplModuleArr);
        }

        void m_mthLoadParaData(System.Collections.ObjectModel.ObservableCollection<clsParagraphTemplateModule> p_objTplModuleArr)
        {
            if (p_objTplModuleArr == null)
            {
                cmbParagraph.DataSource = null;
                return;
            }
            // Keeps one module per distinct paragraph ID and takes the name from the first
            // template in each group. For IDs P1, P1, P2 the combo gets All, P1, P2. Templates
            // with a null ID form their own group, whose entry carries no ID just like All.
            var objTplModuleList = from d in p_objTplModuleArr
                                   group d by d.m_strParagraphID into g
                                   select g.First();
            System.Collections.ObjectModel.ObservableCollection<clsParagraphModule> objParaModuleArr = new System.Collections.ObjectModel.ObservableCollection<clsParagraphModule>();
            // The All entry has no ID, so cmbFilter_SelectionChanged treats it as no paragraph
            // filter.
            objParaModuleArr.Add(new clsParagraphModule() { m_strParagraphName = "全部" });
            foreach (clsParagraphTemplateModule item in objTplModuleList)
            {
                objParaModuleArr.Add(new clsParagraphModule() { m_strParagraphID = item.m_strParagraphID, m_strParagraphName = item.m_strParagraphName });
            }
            cmbParagraph.DataSource = objParaModuleArr;
        }

        void m_mthLoadDeptData(System.Collections.ObjectModel.ObservableCollection<clsParagraphTemplateModule> p_objTplModuleArr)
        {
            if (p_objTplModuleArr == null)
            {
                cmbDept.DataSource = null;
                return;
            }
            // Same grouping for departments, one entry per distinct m_strDeptID.
            var objTplModuleList = from d in p_objTplModuleArr
                                   group d by d.m_strDeptID into g
                                   select g.First();
            System.Collections.ObjectModel.ObservableCollection<clsMiniDept> objTplModuleArr = new System.Collections.ObjectModel.ObservableCollection<clsMiniDept>();
            objTplModuleArr.Add(new clsMiniDept() { Name = "全部" });
            foreach (clsParagraphTemplateModule item in objTplModuleList)
            {
                objTplModuleArr.Add(new clsMiniDept() { ID = item.m_strDeptID, Name = item.m_strDeptName });
            }

            cmbDept.DataSource = objTplModuleArr;
        }
        void m_mthLoadEmpData(System.Collections.ObjectModel.ObservableCollection<clsParagraphTemplateModule> p_objTplModuleArr)
        {
            if (p_objTplModuleArr == null)
            {
                cmbEmp.DataSource = null;
                return;
            }

            // Creators are grouped by m_strCreator, and each entry's ID is that creator ID, which
            // the filters compare with each template's m_strCreator.
            var objTplModuleList = from d in p_objTplModuleArr
                                   group d by d.m_strCreator into g
                                   select g.First();
            System.Collections.ObjectModel.ObservableCollection<clsMiniEmp> objTplModuleArr = new System.Collections.ObjectModel.ObservableCollection<clsMiniEmp>();
            objTplModuleArr.Add(new clsMiniEmp() { Name = "全部" });
            foreach (clsParagraphTemplateModule item in objTplModuleList)
            {
                objTplModuleArr.Add(new clsMiniEmp() { ID = item.m_strCreator, Name = item.m_strCreatorName });
            }
            cmbEmp.DataSource = objTplModuleArr;
        }


        System.Collections.ObjectModel.ObservableCollection<clsParagraphTemplateModule> m_mthLoadTemplateData()
        {
            if (objDomain == null)
            {
                objDomain = new clsParagraphTemplateDomain();
            }
            Emr.ParpTemplateVO.clsParagraphTemplateVO[] objTemplateArr;
            // The return code is not inspected, so only a null out array decides the result. An
            // empty array gives an empty collection, not null.
            objDomain.m_lngGetParagraphTemplateDeptAndCus(out objTemplateArr);
            if (objTemplateArr != null)
            {
                System.Collections.ObjectModel.ObservableCollection<clsParagraphTemplateModule> objTplModuleArr = new System.Collections.ObjectModel.ObservableCollection<clsParagraphTemplateModule>();
                clsParagraphTemplateModule objTemplateModule = null;
                foreach (Emr.ParpTemplateVO.clsParagraphTemplateVO item in objTemplateArr)
                {
                    // Each VO is wrapped in a module object, and the grid, combos and filters all
                    // read that wrapper.
                    objTemplateModule = new clsParagraphTemplateModule(item);
                    objTplModuleArr.Add(objTemplateModule);
                }
                return objTplModuleArr;
            }
            return null;
        }


        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Skips the domain call while the window is being shown in the Visual Studio designer.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this)) //InDesignMode就是说是不是在vs设计器中
            {
                m_mthInitData();
            }
        }

        private void btnClose_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }

        private void label1_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The label works as a title bar: holding the left button drags the window.
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
                this.DragMove();
        }


        private void btnMin_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.WindowState = System.Windows.WindowState.Minimized;
        }

        private void btnMax_Click(object sender, System.Windows.RoutedEventArgs e)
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


        private void label1_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Double-clicking the title label toggles between normal and maximized, the same as
            // the maximize button.
            if (this.WindowState == System.Windows.WindowState.Normal)
            {
                this.WindowState = System.Windows.WindowState.Maximized;
            }
            else if (this.WindowState == System.Windows.WindowState.Maximized)
            {
                this.WindowState = System.Windows.WindowState.Normal;
            }
        }

        private void btnEdit_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.Button objButton = sender as System.Windows.Controls.Button;
            // Each row's button carries its template module in Tag, so the handler knows the
            // clicked row without relying on grid selection.
            var objTemplate = objButton.Tag as clsParagraphTemplateModule;
            frmAddParagraphTemplate objAddParagraphTemplate = new frmAddParagraphTemplate(objTemplate.m_objParagraphTemplateVO, 0);
            objAddParagraphTemplate.Owner = this;
            if (objAddParagraphTemplate.ShowDialog() == true)
            {
                // After a confirmed edit the full list is reloaded and bound to the grid, so any
                // active filter no longer applies, and the combos are not rebuilt. The edited
                // template is found by the ID the dialog reports, then scrolled to and selected.
                // Selecting it also refreshes the preview through dgTemplate_SelectionChanged.
                objTplModuleArr = m_mthLoadTemplateData();
                dgTemplate.ItemsSource = objTplModuleArr;
                foreach (clsParagraphTemplateModule item in dgTemplate.ItemsSource)
                {
                    if (item.m_strId == objAddParagraphTemplate.m_strParaTempId)
                    {
                        dgTemplate.ScrollIntoView(item);
                        dgTemplate.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        private void btnDel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.Button objButton = sender as System.Windows.Controls.Button;
            var objTemplate = objButton.Tag as clsParagraphTemplateModule;
            Base.ResourceDic.dlgDelete objDlgDel = new Base.ResourceDic.dlgDelete();
            // ShowDialog returns a nullable bool, and .Value is true only when the user confirmed.
            if (objDlgDel.ShowDialog().Value)
            {
                {
                    // Deletion is a status change: the module is marked -1 and its VO is saved
                    // through m_lngUpdateParagraphTemplate. A negative result shows a message and
                    // leaves every list untouched.
                    objTemplate.m_intStatus = -1;
                    long lngRes = objDomain.m_lngUpdateParagraphTemplate(objTemplate.m_objParagraphTemplateVO);
                    if (lngRes < 0)
                    {
                        System.Windows.MessageBox.Show("删除失败");
                        return;
                    }
                    // The grid may be bound to a filtered copy rather than objTplModuleArr, so the
                    // module is removed from both. When they are the same collection, the second
                    // Remove finds nothing. The preview is emptied afterwards because it may have
                    // shown the deleted template.
                    System.Collections.ObjectModel.ObservableCollection<clsParagraphTemplateModule> objTplCol = dgTemplate.ItemsSource as System.Collections.ObjectModel.ObservableCollection<clsParagraphTemplateModule>;
                    objTplCol.Remove(objTemplate);
                    objTplModuleArr.Remove(objTemplate);
                    dgTemplate.ItemsSource = objTplCol;
                    rtbContent.Document = new System.Windows.Documents.FlowDocument();
                }
            }
        }

        private void btnInsert_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Guarantees that SelectedItems[0] below has an element to read.
            if (dgTemplate.SelectedItem == null)
            {
                System.Windows.MessageBox.Show("请选择希望插入的模板.", "提示");
                return;
            }
            var objParaTimplModule = dgTemplate.SelectedItems[0] as clsParagraphTemplateModule;
            if (objParaTimplModule != null)
            {
                // A fresh paragraph replaces any result from an earlier insert.
                m_objParagraph = new System.Windows.Documents.Paragraph();
                // Flattens every Paragraph block of the preview into this single paragraph, and
                // blocks of other types are skipped.
                for (int i = 0; i < rtbContent.Document.Blocks.Count; i++)
                {
                    var paragraph = rtbContent.Document.Blocks.ElementAt(i) as System.Windows.Documents.Paragraph;
                    if (paragraph == null)
                    {
                        continue;
                    }

                    // Each paragraph except the last block gets a line break after its last
                    // inline, so paragraph boundaries survive the flattening. For example, preview
                    // paragraphs A, B, C become A, break, B, break, C. The break is written into
                    // the preview document itself. A paragraph with no inlines gets no break.
                    if (i != rtbContent.Document.Blocks.Count - 1)
                    {
                        if (paragraph.Inlines.LastInline != null)
                        {
                            paragraph.Inlines.LastInline.ContentEnd.InsertLineBreak();
                        }
                    }


                    foreach (var item in paragraph.Inlines)
                    {
                        // Inlines are deep-copied, so the preview document keeps its own elements
                        // and the result holds separate ones.
                        m_objParagraph.Inlines.Add(jalmeDor.EmrEditor.Elements.TreeHelper.DeepCopy(item) as System.Windows.Documents.Inline);
                    }
                }
            }
            // Setting DialogResult closes the modal window and makes the owner's ShowDialog call
            // return true.
            this.DialogResult = true;
        }

        private void dgTemplate_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Only the first newly selected item is used. An empty selection clears
            // objCurrentTemplate and leaves the preview as it is.
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {

                var objPara = e.AddedItems[0] as clsParagraphTemplateModule;
                if (objPara != null)
                {
                    objCurrentTemplate = objPara.m_objParagraphTemplateVO;
                    try
                    {

                        // Source property blocks of equation and image elements are stripped
                        // before parsing. A parse exception, or a root that is not a FlowDocument,
                        // leaves an empty preview instead.
                        string strContenXaml = removeSoueceNode(objPara.m_strContentXaml);
                        object ooo = System.Windows.Markup.XamlReader.Parse(strContenXaml);
                        System.Windows.Documents.FlowDocument objFlow = ooo as System.Windows.Documents.FlowDocument;
                        if (objFlow != null)
                        {
                            rtbContent.Document = objFlow;
                        }
                        else
                        {
                            rtbContent.Document = new System.Windows.Documents.FlowDocument();
                        }
                    }
                    catch (System.Exception)
                    {
                        rtbContent.Document = new System.Windows.Documents.FlowDocument();
                    }
                }
                else
                {
                    objCurrentTemplate = null;
                    return;
                }
            }
            else
            {
                objCurrentTemplate = null;
            }
        }

        private static string removeSoueceNode(string strXaml)
        {
            // Null or empty input is returned unchanged.
            if (!string.IsNullOrEmpty(strXaml))
            {
                // Each alternative matches an opening tag containing EquationEditor.Source or
                // ctlImageEx.Source, then the shortest run of text up to the matching closing tag.
                // A negative lookahead keeps one match from spanning a second closing Source tag.
                // Each whole match, content included, is replaced with an empty string.
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"(<[^>]*EquationEditor\.Source[^>]*>(?:(?!<\/[^>]*EquationEditor\.Source[^>]*>).)+?<\/[^>]*EquationEditor\.Source>)|(<[^>]*ctlImageEx\.Source[^>]*>(?:(?!<\/[^>]*ctlImageEx\.Source[^>]*>).)+?<\/[^>]*ctlImageEx\.Source>)");
                strXaml = regex.Replace(strXaml, String.Empty);
                // The second pattern removes Image.Source blocks the same way. A tag such as
                // ctlImageEx.Source does not contain the text Image.Source, so the two passes
                // remove different elements.
                regex = new System.Text.RegularExpressions.Regex(@"(<[^>]*EquationEditor\.Source[^>]*>(?:(?!<\/[^>]*EquationEditor\.Source[^>]*>).)+?<\/[^>]*EquationEditor\.Source>)|(<[^>]*Image\.Source[^>]*>(?:(?!<\/[^>]*Image\.Source[^>]*>).)+?<\/[^>]*Image\.Source>)");
                strXaml = regex.Replace(strXaml, String.Empty);
                return regex.Replace(strXaml, String.Empty);
            }
            return strXaml;
        }


        private void cmbFilter_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // A null selection or the All entry both give a null or empty ID, and such an ID
            // disables that condition in the query below. For example, department D1 with creator
            // All keeps every template of D1 whatever its creator.
            string strParaId = cmbParagraph.SelectedItem == null ? "" : (cmbParagraph.SelectedItem as clsParagraphModule).m_strParagraphID;
            string strDeptId = cmbDept.SelectedItem == null ? "" : (cmbDept.SelectedItem as clsMiniDept).ID;
            String strEmpId = cmbEmp.SelectedItem == null ? "" : (cmbEmp.SelectedItem as clsMiniEmp).ID;
            if (objTplModuleArr != null)
            {
                var objQureyTpl = from t in objTplModuleArr
                                  where (string.IsNullOrEmpty(strEmpId) || t.m_strCreator == strEmpId) && (string.IsNullOrEmpty(strDeptId) || t.m_strDeptID == strDeptId) && (string.IsNullOrEmpty(strParaId) || t.m_strParagraphID == strParaId)
                                  select t;
                System.Collections.ObjectModel.ObservableCollection<clsParagraphTemplateModule>
                objTplModuleArr1 = new System.Collections.ObjectModel.ObservableCollection<clsParagraphTemplateModule>();
                System.Collections.ObjectModel.ObservableCollection<clsParagraphTemplateModule>
                objTplModuleArr2 = new System.Collections.ObjectModel.ObservableCollection<clsParagraphTemplateModule>();
                // The parent-template combo is rebuilt from the filtered templates that have no
                // parent ID, headed by an All entry.
                objTplModuleArr2.Add(new clsParagraphTemplateModule() { m_strTemplateName = "全部" });
                foreach (clsParagraphTemplateModule item in objQureyTpl)
                {
                    objTplModuleArr1.Add(item);
                    if (string.IsNullOrEmpty(item.m_strParentId))
                    {
                        objTplModuleArr2.Add(item);
                    }
                }
                mcmbParentTemplateIds.ItemsSource = objTplModuleArr2;
                // After each rebuild, shows the All entry's name as the combo's current text.
                mcmbParentTemplateIds.Text = objTplModuleArr2[0].m_strTemplateName;
                // The grid gets the filtered copy, while objTplModuleArr stays complete so the
                // next filter starts again from all templates.
                dgTemplate.ItemsSource = objTplModuleArr1;
            }
        }

        private void btnAdd_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            frmAddParagraphTemplate objAddParagraphTemplate = new frmAddParagraphTemplate();
            objAddParagraphTemplate.Owner = this;
            if (objAddParagraphTemplate.ShowDialog() == true)
            {
                // Unlike the edit path, a confirmed add re-runs the full initialisation, so the
                // filter combos pick up any new paragraph, department or creator.
                m_mthInitData();
                foreach (clsParagraphTemplateModule item in dgTemplate.ItemsSource)
                {
                    if (item.m_strId == objAddParagraphTemplate.m_strParaTempId)
                    {
                        dgTemplate.ScrollIntoView(item);
                        dgTemplate.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        private void mcmbParentTemplateIds_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // This filter applies department, creator and the chosen parent, but not the paragraph
            // combo. A non-empty parent value keeps only templates whose own m_strId equals it.
            string strDeptId = cmbDept.SelectedItem == null ? "" : (cmbDept.SelectedItem as clsMiniDept).ID;
            String strEmpId = cmbEmp.SelectedItem == null ? "" : (cmbEmp.SelectedItem as clsMiniEmp).ID;
            string strParentId = mcmbParentTemplateIds.SelectedValue == null ? string.Empty : mcmbParentTemplateIds.SelectedValue.ToString();

            if (objTplModuleArr != null)
            {
                var objQureyTpl = from t in objTplModuleArr
                                  where (string.IsNullOrEmpty(strEmpId) || t.m_strCreator == strEmpId) && (string.IsNullOrEmpty(strDeptId) || t.m_strDeptID == strDeptId) && (string.IsNullOrEmpty(strParentId) || t.m_strId == strParentId)
                                  select t;
                System.Collections.ObjectModel.ObservableCollection<clsParagraphTemplateModule>
                objTplModuleArr1 = new System.Collections.ObjectModel.ObservableCollection<clsParagraphTemplateModule>();

                foreach (clsParagraphTemplateModule item in objQureyTpl)
                {
                    objTplModuleArr1.Add(item);
                }
                dgTemplate.ItemsSource = objTplModuleArr1;
            }
            // With no row selected, the preview is cleared so it does not show a template the grid
            // no longer holds.
            if (dgTemplate.SelectedItem == null)
            {
                this.rtbContent.Document = new System.Windows.Documents.FlowDocument();
            }
            // When a parent is chosen, the first row is selected, which loads it into the preview;
            // otherwise the grid selection is cleared.
            if (mcmbParentTemplateIds.SelectedItem != null && mcmbParentTemplateIds.SelectedValue != null)
            {
                dgTemplate.SelectedIndex = 0;
            }
            else
            {
                dgTemplate.SelectedIndex = -1;
            }
        }
    }
}
