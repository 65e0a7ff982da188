/*
 * Lists paragraph definitions in a grid and lets the user add, edit, delete and filter them, with
 * each change going through one clsParagraphDomain instance. m_mthLoadData fetches the records,
 * skips deleted ones, wraps the rest in ParagraphVo items in an ObservableCollection bound to
 * dgParagraphs, and attaches a name filter to the collection's default view. Edit and add share
 * one panel, gridAdd; blnIsNew and txtParagraphName.Tag (the edited record's id) carry the mode
 * from btnEdit_Click or PopUpAddButton_Checked to btnAddOk_Click. That save checks for duplicates
 * against the loaded collection, stores the rich text as XAML, and reloads the list. Rich text is
 * read back through a parser that admits only document-related types, and a menu command inserts
 * TextBlockExt elements at the caret.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Markup;
using System.Linq;
using System.Collections.ObjectModel;
using Emr.EditorValueObject;
using Emr.EditorSet.Gui.CommonControl;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// 段落术语定义列表
    /// </summary>
    public partial class ctlParagraphsList : UserControl
    {
        /// <summary>
        /// True while the shared panel is adding a record; btnEdit_Click sets it false and
        /// PopUpAddButton_Checked sets it true. In btnAddOk_Click it chooses add or update and how
        /// many duplicate matches are allowed.
        /// </summary>
        private bool blnIsNew = true;

        /// <summary>
        /// clsParagraphDomain
        /// </summary>
        private clsParagraphDomain m_objDomain;

        /// <summary>
        /// ctlParagraphsList 构造
        /// </summary>
        public ctlParagraphsList()
        {
            InitializeComponent();
            // Created once here; every load, add, update and delete below goes through this
            // instance.
            m_objDomain = new clsParagraphDomain();
        }

        /// <summary>
        /// Rebuilds the whole grid source each time it runs, so it is called again after each
        /// successful add or update in btnAddOk_Click.
        /// </summary>
        public void m_mthLoadData()
        {
            ObservableCollection<ParagraphVo> resultSource = new ObservableCollection<ParagraphVo>();
            clsParagraphVo[] objApplications = null;

            // The out array may come back null or empty; either way the grid is bound to an empty
            // collection.
            m_objDomain.m_lngGetParagraphList(out objApplications);

            if (objApplications != null && objApplications.Length > 0)
            {
                ParagraphVo items = null;

                foreach (clsParagraphVo objApplication in objApplications)
                {
                    // Null entries and entries flagged as deleted never reach the grid, so every
                    // loaded item has m_blnIsDeleteFlag false.
                    if (objApplication == null || objApplication.m_blnIsDeleteFlag)
                    {
                        continue;
                    }
                    items = new ParagraphVo
                    {
                        m_strDataGroupCode = objApplication.m_strDataGroupCode,
                        m_strParagraphId = objApplication.m_strParagraphID,
                        m_strParagraphCode = objApplication.m_strParagraphCode,
                        m_strParagraphName = objApplication.m_strParagraphName,
                        m_strCode = objApplication.m_strCode,
                        m_blnIsDeleteFlag = objApplication.m_blnIsDeleteFlag,
                        m_enuParagraphType = objApplication.m_enuParagraphType,
                        m_intIsConsistent = objApplication.m_intIsConsistent,
                        m_strContent = objApplication.m_strContent
                    };

                    resultSource.Add(items);
                }
            }

            //绑定基本数据
            this.dgParagraphs.ItemsSource = resultSource;
            // A new collection gets a new default view, so the filter must be attached again on
            // each load or the keyword would stop applying.
            var viewsource = System.Windows.Data.CollectionViewSource.GetDefaultView(dgParagraphs.ItemsSource) as System.Windows.Data.CollectionView;
            // The predicate reads txtKeyWord on each evaluation; a typed keyword takes effect when
            // btnSearch_Click or Enter in txtKeyWord refreshes the view.
            viewsource.Filter = new Predicate<object>(m_blnTextParagraphFilter);
        }

        //编辑
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag carries the grid item of its row, so the handler edits that record.
            Button btn = sender as Button;
            ParagraphVo tempVoer = btn.Tag as ParagraphVo;
            // Collapses the details of every row before opening the shared panel; rows that are
            // not generated (for example virtualized ones) have no container and are skipped.
            foreach (var it in this.dgParagraphs.Items)
            {
                DataGridRow row = this.dgParagraphs.ItemContainerGenerator.ContainerFromItem(it) as DataGridRow;

                if (row == null)
                {
                    continue;
                }
                row.DetailsVisibility = Visibility.Collapsed;
            }
            if (tempVoer != null)
            {
                DataGridRow row = this.dgParagraphs.ItemContainerGenerator.ContainerFromItem(tempVoer) as DataGridRow;
                this.ctlDataStandards1.StrDataStandardsCode = tempVoer.m_strDataGroupCode;
                this.txtParagraphCode.Text = tempVoer.m_strParagraphCode;
                this.txtParagraphName.Text = tempVoer.m_strParagraphName;
                // The record id is kept in the Tag; btnAddOk_Click reads it to send the update and
                // to tell this record apart from others in the duplicate checks.
                this.txtParagraphName.Tag = tempVoer.m_strParagraphId;
                // Any type other than Normal selects the Diagnosis radio button.
                if (tempVoer.m_enuParagraphType == enumParagraphType.Normal)
                {
                    this.rbtnNormal.IsChecked = true;
                }
                else
                {
                    this.rbtnDiagnosis.IsChecked = true;
                }
                // Only the value 1 checks the consistency box; any other number clears it.
                if (tempVoer.m_intIsConsistent == 1)
                {
                    this.cb_isConsistent.IsChecked = true;
                }
                else
                {
                    this.cb_isConsistent.IsChecked = false;
                }
                // Stored content is parsed through m_objParseDocumentXaml; if that gives null or a
                // root that is not a FlowDocument, the editor keeps its previous document.
                if (!string.IsNullOrEmpty(tempVoer.m_strContent))
                {
                    var doc = m_objParseDocumentXaml(tempVoer.m_strContent) as System.Windows.Documents.FlowDocument;
                    if (doc != null)
                        this.rtxtContent.Document = doc;
                }
                else
                    this.rtxtContent.Document.Blocks.Clear();
                // Puts the shared panel into edit mode, so btnAddOk_Click updates the record
                // instead of adding one.
                blnIsNew = false;
                gridAdd.Visibility = Visibility.Visible;
            }
        }

        //读取段落内容，仅构造文档元素、画刷、标记扩展、值类型及文本块元素
        private static object m_objParseDocumentXaml(string p_strXaml)
        {
            // Reads with the WPF schema context so WPF document types resolve. Nodes are buffered
            // in a list and loaded only after the whole input has passed the checks, so a rejected
            // input builds no objects.
            var schema = XamlReader.GetWpfSchemaContext();
            var nodes = new System.Xaml.XamlNodeList(schema);
            using (var reader = new System.Xaml.XamlXmlReader(new System.IO.StringReader(p_strXaml), schema))
            {
                while (reader.Read())
                {
                    // An object node of any type that m_blnIsDocumentType refuses stops the read
                    // and makes the method return null.
                    if (reader.NodeType == System.Xaml.XamlNodeType.StartObject && !m_blnIsDocumentType(reader.Type))
                        return null;
                    // x:FactoryMethod and x:Arguments members also abort the read, so no object is
                    // built from a factory method or constructor arguments.
                    if (reader.NodeType == System.Xaml.XamlNodeType.StartMember &&
                        (reader.Member == System.Xaml.XamlLanguage.FactoryMethod || reader.Member == System.Xaml.XamlLanguage.Arguments))
                        return null;
                    nodes.Writer.WriteNode(reader);
                }
            }
            // The node writer must be closed before the buffered list can be read back.
            nodes.Writer.Close();
            // The caller casts the result to FlowDocument, so a valid document with a different
            // root still becomes null there.
            return XamlReader.Load(nodes.GetReader());
        }

        private static bool m_blnIsDocumentType(System.Xaml.XamlType p_objType)
        {
            // A type that does not resolve to a CLR type (UnderlyingType null) is refused.
            var type = p_objType == null ? null : p_objType.UnderlyingType;
            if (type == null) return false;
            // Admits content elements, freezables such as brushes, markup extensions, value types,
            // strings, and any type from the assembly of TextBlockExt. For example, Paragraph and
            // Run pass as FrameworkContentElement, while Button, a FrameworkElement and not a
            // Freezable, is refused.
            return typeof(FrameworkContentElement).IsAssignableFrom(type)
                || typeof(Freezable).IsAssignableFrom(type)
                || typeof(MarkupExtension).IsAssignableFrom(type)
                || type.IsValueType || type == typeof(string)
                || type.Assembly == typeof(jalmeDor.EmrEditor.Elements.TextBlockExt).Assembly;
        }

        ////获取指定类型的孩子类
        private childItem FindVisualChild<childItem>(DependencyObject obj)
where childItem : DependencyObject
        {
            // Depth-first search through the visual tree that returns the first match in child
            // order, or null if the subtree holds none.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);

                if (child != null && child is childItem)
                    return (childItem)child;
                else
                {
                    childItem childOfChild = FindVisualChild<childItem>(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }

            return null;
        }

        //保存编辑
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Works on the controls inside the row's details template, not on the shared panel;
            // each one is found with FindVisualChild and the template's FindName. The initial 1 is
            // always replaced by the checkbox state before use.
            Button btn = sender as Button;
            int intIsConsistent = 1;
            ParagraphVo tempVoer = btn.Tag as ParagraphVo;
            DataGridRow row = this.dgParagraphs.ItemContainerGenerator.ContainerFromItem(tempVoer) as DataGridRow;
            var detailsPresenter = FindVisualChild<DataGridDetailsPresenter>(row);
            var template = detailsPresenter.ContentTemplate;
            var txt = (TextBox)template.FindName("txtParagraphName", detailsPresenter);
            // A blank or whitespace-only name shows a prompt, clears the box, focuses it, and
            // saves nothing.
            if (txt.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入段落名称！");
                txt.Text = "";
                txt.Focus();
            }
            else
            {
                #region 保存

                var txtDataGroup = (TextBox)template.FindName("txtTextDataGroup1", detailsPresenter);
                var rbNormal = (RadioButton)template.FindName("rbtnNormal", detailsPresenter);
                var rbDiagnosis = (RadioButton)template.FindName("rbtnDiagnosis", detailsPresenter);
                var cb_isconsistent = (CheckBox)template.FindName("cb_isConsistent", detailsPresenter);
                var rtxt = (RichTextBox)template.FindName("rtxtContent", detailsPresenter);
                // The range spans the whole document, so the limit counts plain text after
                // trimming; 1500 characters pass, while 1501 show the warning and nothing is
                // saved.
                var content = new System.Windows.Documents.TextRange(rtxt.Document.ContentStart, rtxt.Document.ContentEnd);
                if (content.Text.Trim().Length > 1500)
                {
                	MessageBox.Show("你的输入字符过长,请控制在1500个字符以内");
                }
                else{
                	enumParagraphType paragraphType = enumParagraphType.Normal;
                if (cb_isconsistent.IsChecked == true)
                {
                    intIsConsistent = 1;
                }
                else
                {
                    intIsConsistent = 0;
                }
                if (rbDiagnosis.IsChecked == true)
                    paragraphType = enumParagraphType.Diagnosis;
                // Builds the update from the original item's id, code and deletion flag plus the
                // edited name, type, consistency and data group.
                clsParagraphVo clsParagraph = new clsParagraphVo
                {
                    m_blnIsDeleteFlag = tempVoer.m_blnIsDeleteFlag,
                    m_strCode = tempVoer.m_strCode,
                    m_strParagraphName = txt.Text.Trim(),
                    m_strParagraphID = tempVoer.m_strParagraphId,
                    m_enuParagraphType = paragraphType,
                    m_intIsConsistent = intIsConsistent,
                    m_strDataGroupCode = txtDataGroup.Text.Trim()
                };

                long lngRes = m_objDomain.m_lngUpdateParagraph(clsParagraph);
                if (lngRes > 0)
                {
                    // Writes the textbox value back into the bound item so the grid shows the new
                    // name without a reload; this runs only when the update returns a positive
                    // result.
                    txt.GetBindingExpression(TextBox.TextProperty).UpdateSource();
                    row.DetailsVisibility = Visibility.Collapsed;
                }
                #endregion
                }
              
            }
        }

        //取消编辑
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Restores the details name box to the item's stored name, dropping the edit, then
            // hides the row details.
            System.Windows.Controls.Button btn = sender as System.Windows.Controls.Button;
            ParagraphVo tempVoer = btn.Tag as ParagraphVo;
            DataGridRow row = this.dgParagraphs.ItemContainerGenerator.ContainerFromItem(tempVoer) as DataGridRow;
            var detailsPresenter = FindVisualChild<DataGridDetailsPresenter>(row);
            var template = detailsPresenter.ContentTemplate;
            var txt = (TextBox)template.FindName("txtParagraphName", detailsPresenter);
            txt.Text = tempVoer.m_strParagraphName;
            row.DetailsVisibility = Visibility.Collapsed;
        }

        //取消编辑
        private void btnCancel_Click1(object sender, RoutedEventArgs e)
        {
            // Same as btnCancel_Click but raised by a ToggleButton, whose Tag likewise holds the
            // row item.
            ToggleButton btn = sender as ToggleButton;
            ParagraphVo tempVoer = btn.Tag as ParagraphVo;
            DataGridRow row = this.dgParagraphs.ItemContainerGenerator.ContainerFromItem(tempVoer) as DataGridRow;
            var detailsPresenter = FindVisualChild<DataGridDetailsPresenter>(row);
            var template = detailsPresenter.ContentTemplate;
            var txt = (TextBox)template.FindName("txtParagraphName", detailsPresenter);
            txt.Text = tempVoer.m_strParagraphName;
            row.DetailsVisibility = Visibility.Collapsed;
        }

        //保存添加好
        private void btnAddOk_Click(object sender, RoutedEventArgs e)
        {
            // Handles both add and edit from the shared panel, depending on blnIsNew; all
            // duplicate checks below use this loaded collection, not the filtered view.
            var resultSource = this.dgParagraphs.ItemsSource as ObservableCollection<ParagraphVo>;
            if (this.txtParagraphName.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入段落名称！");
                this.txtParagraphName.Text = "";
                this.txtParagraphName.Focus();
            }
            else
            {
                #region 保存
                // Length is measured on the document's plain text, so inserted elements and
                // formatting count only through their visible text.
                var content = new System.Windows.Documents.TextRange(this.rtxtContent.Document.ContentStart, this.rtxtContent.Document.ContentEnd);
                var textLength = content.Text.Trim().Length;
                // This item's id is never set here; for an update the id is taken from
                // txtParagraphName.Tag just before the call.
                ParagraphVo tempP = new ParagraphVo
                {
                    m_blnIsDeleteFlag = false,
                    m_strCode = string.Empty,
                    m_strDataGroupCode = ctlDataStandards1.StrDataStandardsCode,
                    m_strParagraphCode = txtParagraphCode.Text.Trim(),
                    m_strParagraphName = txtParagraphName.Text.Trim(),
                };
                #region
                if (textLength > 1500)
                {
                    MessageBox.Show("你的输入字符过长,请控制在1500个字符以内");
                }
                else
                {
                    #region 泛型更改、冗余保存

                    clsParagraphVo objnewDataP = new clsParagraphVo
                    {
                        m_blnIsDeleteFlag = tempP.m_blnIsDeleteFlag,
                        m_strCode = tempP.m_strCode,
                        m_strDataGroupCode = tempP.m_strDataGroupCode,
                        m_strParagraphCode = tempP.m_strParagraphCode,
                        m_strParagraphName = tempP.m_strParagraphName,
                        m_strParagraphID = tempP.m_strParagraphId
                    };

                    if (this.cb_isConsistent.IsChecked == true)
                        objnewDataP.m_intIsConsistent = 1;
                    else
                        objnewDataP.m_intIsConsistent = 0;
                    if (this.rbtnDiagnosis.IsChecked == true)
                        objnewDataP.m_enuParagraphType = enumParagraphType.Diagnosis;
                    else
                        objnewDataP.m_enuParagraphType = enumParagraphType.Normal;

                    #region 唯一性检查

                    // Compares names with string.Compare, which is case-sensitive and follows the
                    // current culture; equality is a result of 0.
                    var names = resultSource.Where(t => string.Compare(objnewDataP.m_strParagraphName, t.m_strParagraphName) == 0).ToList();
                    var namesexit = names.Count();

                    // A duplicate name blocks the save only in add mode.
                    if (blnIsNew && namesexit > 0)
                    {
                        MessageBoxResult dr = MessageBox.Show(
                            string.Format("段落名称‘{0}’已存在！", objnewDataP.m_strParagraphName), "提示", MessageBoxButton.OK);
                        return;
                    }
                    #endregion
                    #region 唯一性检查

                    // Only a non-empty code is checked for duplicates.
                    var ncodes = resultSource.Where(t => string.Compare(objnewDataP.m_strParagraphCode, t.m_strParagraphCode) == 0).ToList();
                    var codesExit = ncodes.Count();
                    // In add mode any existing record with the same code blocks the save.
                    if (blnIsNew && objnewDataP.m_strParagraphCode != "")
                    {
                        if (codesExit > 0)
                        {
                            MessageBoxResult dr = MessageBox.Show(string.Format("段落编码‘{0}’已存在！", objnewDataP.m_strParagraphCode), "提示",
                                                                  MessageBoxButton.OK);
                            return;
                        }
                    }
                    else if (objnewDataP.m_strParagraphCode != "")
                    {
                        // In edit mode the record itself is in the collection, so one match is
                        // expected. For example, if record A keeps code P01, the count is 1 and
                        // passes; if record B also has P01, the count is 2 and the save is
                        // rejected.
                        if (codesExit > 1)
                        {
                            MessageBoxResult dr = MessageBox.Show(string.Format("段落编码‘{0}’已存在！", objnewDataP.m_strParagraphCode), "提示",
                                                                  MessageBoxButton.OK);
                            return;
                        }
                        if (codesExit == 1)
                        {
                            // With exactly one match, the save passes only if that match is the
                            // record being edited, identified by the id in the Tag.
                            var curMemberCode = this.txtParagraphName.Tag as string;
                            if (string.Compare(ncodes.FirstOrDefault().m_strParagraphId, curMemberCode) != 0)
                            {
                                MessageBox.Show(string.Format("段落编码‘{0}’已存在！", objnewDataP.m_strParagraphCode));
                                return;
                            }
                        }
                    }

                    #endregion
                    #region 关联提醒

                    // A shared data group code only triggers an OK/Cancel warning, except in edit
                    // mode when the single match belongs to another record.
                    var tempData = resultSource.Where(t => string.Compare(objnewDataP.m_strDataGroupCode, t.m_strDataGroupCode) == 0).ToList();
                    var codes = tempData.Count();

                    // In add mode any existing match asks for confirmation, and Cancel stops the
                    // save.
                    if (blnIsNew && objnewDataP.m_strDataGroupCode != "")
                    {
                        if (codes > 0)
                        {
                            MessageBoxResult dr = MessageBox.Show(string.Format("数据组编码‘{0}’已存在,是否继续保存？", objnewDataP.m_strDataGroupCode), "提示",
                                                                  MessageBoxButton.OKCancel);
                            if (dr == MessageBoxResult.Cancel)
                                return;
                        }
                    }
                    else if (objnewDataP.m_strDataGroupCode != "")
                    {
                        // In edit mode more than one match means at least one other record uses
                        // the code, so the user is asked to confirm.
                        if (codes > 1)
                        {
                            MessageBoxResult dr = MessageBox.Show(string.Format("数据组编码‘{0}’已存在,是否继续保存？", objnewDataP.m_strDataGroupCode), "提示",
                                                                  MessageBoxButton.OKCancel);
                            if (dr == MessageBoxResult.Cancel)
                                return;
                        }
                        else if (codes == 1)
                        {
                            var curCode = this.txtParagraphName.Tag as string;
                            // When the only match is another record, a message is shown and the
                            // method returns without saving.
                            if (string.Compare(tempData.FirstOrDefault().m_strParagraphId, curCode) != 0)
                            {
                                MessageBox.Show(string.Format("数据元编码‘{0}’已存在,是否继续保存？", objnewDataP.m_strDataGroupCode));
                                return;
                            }
                        }
                    }

                    #endregion
                    // An empty document is stored as an empty string. Otherwise the FlowDocument,
                    // including inserted TextBlockExt inlines, is written as XAML, which
                    // btnEdit_Click reads back through m_objParseDocumentXaml.
                    objnewDataP.m_strContent = rtxtContent.Document.Blocks.Count == 0
                                                   ? string.Empty
                                                   : System.Windows.Markup.XamlWriter.Save(rtxtContent.Document);
                    if (m_objDomain != null)
                    {
                        long lngRes = 0;
                        if (blnIsNew)
                        {
                            lngRes = m_objDomain.m_lngAddParagraph(objnewDataP);
                        }
                        else
                        {
                            // The id saved in the Tag by btnEdit_Click decides which record is
                            // updated.
                            objnewDataP.m_strParagraphID = this.txtParagraphName.Tag as string;
                            lngRes = m_objDomain.m_lngUpdateParagraph(objnewDataP);
                        }

                        // A positive result counts as success: the list is reloaded and the panel
                        // is hidden. Otherwise the panel stays open with its input.
                        if (lngRes > 0)
                        {
                            //创建或修改成功  
                            this.m_mthLoadData();
                            this.txtParagraphName.Text = string.Empty;
                            gridAdd.Visibility = Visibility.Collapsed;
                        }
                    }

                    #endregion
                }

                #endregion
                #endregion
            }
        }

        //取消添加好
        private void btnAddCancel_Click(object sender, RoutedEventArgs e)
        {
            // Only hides the panel; its fields keep their values until PopUpAddButton_Checked
            // resets them.
            gridAdd.Visibility = Visibility.Collapsed;
        }

        //取消添加好
        private void PopUpAddButton_Unchecked(object sender, RoutedEventArgs e)
        {
            gridAdd.Visibility = Visibility.Collapsed;
        }

        //开启添加面板
        private void PopUpAddButton_Checked(object sender, RoutedEventArgs e)
        {
            // Resets the panel for a new record and clears the Tag, so no id from an earlier edit
            // carries over.
            this.blnIsNew = true;
            this.ctlDataStandards1.StrDataStandardsCode = "";
            this.txtParagraphCode.Text = "";
            this.txtParagraphName.Text = "";
            this.txtParagraphName.Tag = null;
            this.rtxtContent.Document.Blocks.Clear();
            gridAdd.Visibility = Visibility.Visible;
        }

        //删除
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            // The deletion runs only if the confirmation dialog returns true; false or null leaves
            // everything unchanged.
            Button btn = sender as Button;
            ParagraphVo tempVoer = btn.Tag as ParagraphVo;

            dlgDelete dlg = new dlgDelete();
            bool? dlgResult = dlg.ShowDialog();
            if (dlgResult == null || dlgResult == false)
            {
                return;
            }
            else
            {
                DataGridRow row = this.dgParagraphs.ItemContainerGenerator.ContainerFromItem(tempVoer) as DataGridRow;

                var resultSource = this.dgParagraphs.ItemsSource as ObservableCollection<ParagraphVo>;

                if (m_objDomain != null)
                {
                    if (tempVoer != null)
                    {
                        clsParagraphVo clsParagraph = new clsParagraphVo
                        {
                            m_strParagraphID = tempVoer.m_strParagraphId
                        };

                        // The item is removed from the grid collection only after a positive
                        // result, so no reload is needed.
                        long lngRes = m_objDomain.m_lngDeleteParagraph(clsParagraph);
                        if (lngRes > 0)
                        {
                            if (resultSource != null)
                                if (resultSource.Contains(tempVoer))
                                    resultSource.Remove(tempVoer);
                        }
                    }
                }
            }
        }

        //关闭添加面板
        private void image1_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Unchecks the toggle so that the next click raises Checked again and resets the
            // panel.
            this.PopUpAddButton.IsChecked = false;
            gridAdd.Visibility = Visibility.Collapsed;
        }

        ///// <summary>        /// 需要获取附件属性的控件邻近控件进行递归查找
        ///// （直到查找完毕父控件或者查找到特定附件属性的父控件）。        /// </summary>        
        ///// <typeparam name="T">父控件</typeparam>        /// <param name="child">需要获取附件属性的控件</param>        
        public T m_tobjTryFindParent<T>(DependencyObject child) where T : DependencyObject
        {
            //得到父对象        
            DependencyObject parentObject = m_dobjGetParentObject(child);

            // Reaching a node with no parent ends the search with null.
            if (null == parentObject) return null;

            //判断父对象是否为我们要寻找的父对象        
            T parent = parentObject as T;
            // Returns the nearest ancestor of type T; otherwise it climbs one level and repeats.
            if (null != parent)
            {
                return parent;
            }
            else
            {
                //递归调用自身查找父对象            
                return m_tobjTryFindParent<T>(parentObject);
            }
        }

        /// <summary>        //获取可视化树上的父对象        /// </summary>        /// 
        public DependencyObject m_dobjGetParentObject(DependencyObject child)
        {
            // Prefers the logical parent and falls back to the visual parent for elements that
            // have none, such as parts created from templates.
            if (child == null) return null;
            var parent = child as FrameworkElement;
            if (parent != null)
            {
                DependencyObject parentElem = parent.Parent as DependencyObject;
                if (parentElem != null)
                {
                    return parentElem;
                }
            }
            else
            {
                // Content elements are not visuals, so their parent comes from ContentOperations
                // or, failing that, from FrameworkContentElement.Parent, and the method returns
                // without using the visual tree.
                System.Windows.ContentElement contentElem = child as System.Windows.ContentElement;
                if (contentElem != null)
                {
                    DependencyObject parentElem = System.Windows.ContentOperations.GetParent(contentElem);
                    if (parentElem != null)
                        return parentElem;

                    var fce = contentElem as FrameworkContentElement;
                    return fce != null ? fce.Parent : null;
                }
            }

            // Reached by a FrameworkElement with no logical parent and by objects that are neither
            // FrameworkElement nor ContentElement.
            return VisualTreeHelper.GetParent(child);
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Inserts the text block chosen in the dialog at the caret; a cancelled dialog or an
            // empty selection changes nothing.
            var f = new frmSelectTextBlock();
            if (f.ShowDialog() == true)
            {
            	if (f.m_objTextBlock != null)
	            {
	                // The stored type number is cast directly to TextBlockExtType.
	                var kind = (jalmeDor.EmrEditor.Elements.TextBlockExtType)
	                           f.m_objTextBlock.m_tbeType;
	                // The shown text is the block's value, or its name when the value is empty;
	                // the element is drawn in blue.
	                var el = new jalmeDor.EmrEditor.Elements.TextBlockExt(kind, 
	                                                                   new System.Windows.Documents.Run(string.IsNullOrEmpty(f.m_objTextBlock.m_strValue)? f.m_objTextBlock.m_strTextBlockName:f.m_objTextBlock.m_strValue))
	                {
	                    m_strBlockName = f.m_objTextBlock.m_strTextBlockName,
	                    IsCheckNumberRange = f.m_objTextBlock.m_blnIsCheckNumRange,
	                    m_strTextBlockId = f.m_objTextBlock.m_strTextBlockId,
	                    m_strDataElementCode = f.m_objTextBlock.m_strDataElementCode,
	                    m_strPatient_VO_Member = f.m_objTextBlock.m_strPatient_VO_Member,
	                    Foreground = new SolidColorBrush(Colors.Blue)
	                };

	                // Insertion happens at the caret of the shared panel's editor, not in any
	                // row's details editor.
	                var pos = this.rtxtContent.CaretPosition;
	                if (pos != null)
	                {
	                    // Creating the container at the position inserts it into the document
	                    // there.
	                    var uic = new System.Windows.Documents.InlineUIContainer(el, pos);
	                    // A one-space run after the container gives the caret a text position
	                    // after the inserted element.
	                    var r = new System.Windows.Documents.Run(" ", uic.ContentEnd);

	                    var newpos = pos.GetInsertionPosition(System.Windows.Documents.LogicalDirection.Forward);

	                    // Reads the font size from the two symbols before the new insertion
	                    // position and applies it to the container and the space, so the element
	                    // matches the surrounding text.
	                    var txtRange = new System.Windows.Documents.TextRange(newpos, newpos.GetPositionAtOffset(-2));
	                    var fontSize = (double)txtRange.GetPropertyValue(TextBlock.FontSizeProperty);
	                    uic.FontSize = fontSize;
	                    r.FontSize = fontSize;
	                    // Moves the caret past the trailing space so typing continues after the
	                    // element.
	                    this.rtxtContent.CaretPosition = r.ElementEnd;
	                    el.InitTextContent();

	                    this.rtxtContent.Focus();
	                }
	            }
            	}
        }



        //过滤数据表格内容
        private bool m_blnTextParagraphFilter(object p_objData)
        {
            // An empty or whitespace-only keyword shows every row.
            string filter = txtKeyWord.Text.Trim();

            if (string.IsNullOrEmpty(filter)) return true;

            if (p_objData != null && p_objData is ParagraphVo)
            {
                ParagraphVo objData = p_objData as ParagraphVo;

                if (objData == null)
                {
                    return false;
                }

                // Matches the keyword as a case-insensitive substring of the name under the
                // current culture; for example, the keyword abc matches the name xABCy.
                return objData.m_strParagraphName.IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Refresh makes the view run the filter again with the current keyword.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            var viewsource = System.Windows.Data.CollectionViewSource.GetDefaultView(dgParagraphs.ItemsSource);
            viewsource.Refresh();
        }

        private void txtKeyWord_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter in the keyword box does the same as the search button; other keys do not
            // refilter.
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                var viewsource = System.Windows.Data.CollectionViewSource.GetDefaultView(dgParagraphs.ItemsSource);
                viewsource.Refresh();

            }
        }

    }

}
