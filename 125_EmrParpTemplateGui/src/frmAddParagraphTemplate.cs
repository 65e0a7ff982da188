/*
 * Runs a WPF dialog that creates or edits a paragraph template: the user picks a paragraph
 * category and department, enters a name and description, and writes rich text content that can
 * hold inserted field blocks. The parameterless constructor sets up add mode. The second
 * constructor runs it first, then loads an existing template into the controls and switches to
 * edit mode. Window_Loaded fills the combo boxes through m_mthInitData, and btnSave_Click
 * validates the input, serializes the document to XAML and adds or updates the template through
 * clsParagraphTemplateDomain. The title text on label1 ("添加段落模板" or "修改段落模板") acts as the mode
 * flag that the save, name check and radio handlers compare against.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using Emr.EditorSet.Gui;
using Emr.EditorValueObject;
using jalmeDor.EmrEditor.Elements;
using TextBlockExtType = jalmeDor.EmrEditor.Elements.TextBlockExtType;
using Emr.ParpTemplateVO;
using jalmeDor.Base.Global.Info;
using System.Collections.ObjectModel;

namespace Emr.ParpTemplate.Gui
{
    public partial class frmAddParagraphTemplate : Window
    {
        public string strContext = string.Empty;
        /// <summary>
        /// Created in m_mthInitData, and again in btnSave_Click if it is still null. It serves
        /// every data query and save in this window.
        /// </summary>
        private clsParagraphTemplateDomain objDomain;

        /// <summary>
        /// 修改Model
        /// </summary>
        private clsParagraphTemplateVO objCurrentTemplate;

        /// <summary>
        /// 公共段落模板
        /// </summary>
        private ObservableCollection<clsParagraphTemplateModule> objTplModuleArr;

        /// <summary>
        /// 新建时修改内容对应的模板去匹配
        /// </summary>
        private String s_strOldContent;

        /// <summary>
        /// 链接到科护的段落
        /// </summary>
        public Paragraph m_objParagraph
        {
            // When this is set before the window loads, Window_Loaded replaces the editor content
            // with this paragraph.
            get;set;
        }

        /// <summary>
        /// Defaults to true. The edit constructor sets it from its int flag, and when it is false
        /// m_mthInitData hides the status label and combo.
        /// </summary>
        private Boolean m_blnConfirmEnable = true;


        /// <summary>
        /// Filled only after a successful save, with the new ID returned by an add or with the
        /// existing template ID.
        /// </summary>
        public String m_strParaTempId
        {
            get;
            set;
        }

        /// <summary>
        /// Add-mode constructor. The edit constructor also calls it first, so its defaults are then
        /// overwritten.
        /// </summary>
        public frmAddParagraphTemplate()
        {
            this.InitializeComponent();
            Base.ResourceDic.WindowBehaviorHelper.RepairWindowBehavior(this);

            // No constructor has assigned the template at this point, so this branch always runs.
            // The creator label shows the logged-in employee's last name, or stays empty when
            // there is none.
            if (objCurrentTemplate == null)
            {
                string strName = clsGlobalValueTool.m_ObjGlobalEmployee == null
                    ? ""
                    : clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
                lblCreator.Content = strName;

                // This title string is the add-mode flag that btnSave_Click, m_blnCheckExistName
                // and the department radio handlers compare against.
                label1.Content = "添加段落模板";
                rbtnCustomer.IsChecked = true;
            }

            this.s_strOldContent = XamlWriter.Save(rtbContent.Document);
        }

        /// <summary>
        /// Edit-mode constructor. A p_intConfirmEable of 1 enables the status selector; for
        /// example, 0 or 2 disables it.
        /// </summary>
        public frmAddParagraphTemplate(clsParagraphTemplateVO p_objParagraphTemplateVO, int p_intConfirmEable) :
            this()
        {
            this.s_strOldContent = XamlWriter.Save(rtbContent.Document);

            objCurrentTemplate = p_objParagraphTemplateVO;
            m_blnConfirmEnable = (int) p_intConfirmEable == 1;
            // Kind 0 is personal (rbtnCustomer) and kind 1 is department (rbtnDepte). Any other
            // value keeps the personal choice made by this().
            switch (objCurrentTemplate.m_intTemplateKind)
            {
                case 0:
                    rbtnCustomer.IsChecked = true;
                    break;
                case 1:
                    rbtnDepte.IsChecked = true;
                    break;
                default:
                    break;
            }

            if (objCurrentTemplate != null)
            {
                cmbDept.SelectedValue = objCurrentTemplate.m_strDeptID;
                cmbParagraph.SelectedValue = objCurrentTemplate.m_strParagraphID;
                txtDescription.Text = objCurrentTemplate.m_strDescription;
                this.lblCreator.Content = objCurrentTemplate.m_strCreatorName;
                txtTempName.Text = objCurrentTemplate.m_strTemplateName;
                // Switching the title puts the window in edit mode, which drops the kind check at
                // save and makes the duplicate-name check compare kind and skip this template.
                label1.Content = "修改段落模板";

                //载入模板
                try
                {
                    // If the stored XAML does not parse, or does not produce a FlowDocument, the
                    // editor keeps its default empty document.
                    Object o = XamlReader.Parse(objCurrentTemplate.m_strContentXaml);
                    if (o is FlowDocument)
                    {
                        rtbContent.Document = o as FlowDocument;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        #region 窗口及键盘事件
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Dragging the title label with the left button moves the window.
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
            if (this.WindowState == WindowState.Maximized)
            {
                this.WindowState = WindowState.Normal;
            }
            else
            {
                this.WindowState = WindowState.Maximized;
            }
        }

        /// <summary>
        /// Double-clicking the title toggles between normal and maximized. A minimized window is
        /// left unchanged.
        /// </summary>
        private void label1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this.WindowState == WindowState.Normal)
            {
                this.WindowState = WindowState.Maximized;
            }
            else if (this.WindowState == WindowState.Maximized)
            {
                this.WindowState = WindowState.Normal;
            }
        }
        #endregion

        /// <summary>
        /// 窗口初始化
        /// </summary>
        private void m_mthInitData()
        {
            if (this.objDomain == null)
            {
                this.objDomain = new clsParagraphTemplateDomain();
            }

            //段落分类初始化
            clsParagraphVo[] m_objParagraphArr;
            objDomain.m_lngGetParagraphList(out m_objParagraphArr);
            if (m_objParagraphArr != null)
            {
                var tempList = new ObservableCollection<clsParagraphModule>();
                // The leading "全部" entry has no ID. Selection handlers and the name check treat an
                // empty ID as "no filter" on that field.
                tempList.Add(new clsParagraphModule() { m_strParagraphName = "全部" });
                foreach (var citem in m_objParagraphArr)
                {
                    tempList.Add(new clsParagraphModule() { m_strParagraphID = citem.m_strParagraphID, m_strParagraphName = citem.m_strParagraphName });
                }
                cmbParagraph.DataSource = tempList;
            }

            //科室初始化
            var userId = clsGlobalValueTool.m_ObjGlobalEmployee == null
                ? ""
                : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            var dt = objDomain.m_dtbGetDeptDataByEmp(userId,true);

            if (dt != null)
            {
                var tempList = new ObservableCollection<clsMiniDept>();
                clsMiniDept minidept = null;
                tempList.Add(new clsMiniDept() { Name = "全部" });
                foreach (DataRow row in dt.Rows)
                {
                    minidept = new clsMiniDept();
                    // A DBNull column becomes an empty string, so a department row with a null ID
                    // behaves like the "全部" entry in filters.
                    minidept.Code = row["CODE_VCHR"] == DBNull.Value ? "" : row["CODE_VCHR"].ToString();
                    minidept.ID = row["DEPTID_CHR"] == DBNull.Value ? "" : row["DEPTID_CHR"].ToString();
                    minidept.Name = row["DEPTNAME_VCHR"] == DBNull.Value ? "" : row["DEPTNAME_VCHR"].ToString();

                    tempList.Add(minidept);
                }
                cmbDept.DataSource = tempList;
            }

            //审核选项显示控制
            if (!this.m_blnConfirmEnable)
            {
                this.lblStatus.Visibility = Visibility.Hidden;
                this.mcmbStatus.Visibility = Visibility.Hidden;
            }
            else
            {
                var coll = new List<object>();
                // Edit mode offers three statuses. btnSave_Click reads the ID property of the
                // chosen anonymous object back through reflection.
                if (objCurrentTemplate != null)
                {
                    coll.Add(new { ID = 0, Name = "未审核" });
                    coll.Add(new { ID = 1, Name = "审核通过" });
                    coll.Add(new { ID = -1, Name = "删除" });
                    mcmbStatus.DataSource = coll;

                    // Maps status 0, 1 and -1 to indexes 0, 1 and 2. Any other status leaves no
                    // selection, so the save keeps the stored status.
                    switch (objCurrentTemplate.m_intStatus)
                    {
                        case 0:
                            mcmbStatus.SelectedIndex = 0;
                            break;
                        case 1:
                            mcmbStatus.SelectedIndex = 1;
                            break;
                        case -1:
                            mcmbStatus.SelectedIndex = 2;
                            break;
                        default:
                            break;
                    }

                    switch (objCurrentTemplate.m_intTemplateKind)
                    {
                        case 0:
                            rbtnCustomer.IsChecked = true;
                            break;
                        case 1:
                            rbtnDepte.IsChecked = true;
                            break;
                        default:
                            break;
                    }

                }
                else
                {
                    // Add mode offers only "未审核" and preselects it, so a new template is saved
                    // with status 0 whenever the combo is enabled.
                    coll.Add(new { ID = 0, Name = "未审核" });
                    mcmbStatus.DataSource = coll;
                    mcmbStatus.SelectedIndex = 0;
                }
            }

            // While this collection stays empty, cmbParagraph_SelectionChanged queries the domain
            // instead of filtering it.
            this.objTplModuleArr = new ObservableCollection<clsParagraphTemplateModule>();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Skips data access when the window is shown in the designer.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.m_mthInitData();
            }

            // Runs after initialisation and replaces any content, including a template loaded by
            // the edit constructor. WPF lets a Paragraph have only one parent, so it must not
            // already sit in another document.
            if (m_objParagraph != null)
            {
                rtbContent.Document.Blocks.Clear();
                rtbContent.Document.Blocks.Add(m_objParagraph);
            }
        }

        /// <summary>
        /// Each validation failure shows a message and returns without saving. Fields are copied
        /// into the template before the later checks, so a failed check can leave part of them
        /// updated.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (this.objCurrentTemplate == null)
                this.objCurrentTemplate = new clsParagraphTemplateVO();

            // A null selection or an empty ID, such as the "全部" entry, stops the save here. The
            // department check below works the same way.
            this.objCurrentTemplate.m_strParagraphID = (string)cmbParagraph.SelectedValue;
            if (String.IsNullOrEmpty(objCurrentTemplate.m_strParagraphID))
            {
                MessageBox.Show("请选择所属段落.");
                return;
            }
            this.objCurrentTemplate.m_strDeptID = (string)cmbDept.SelectedValue;
            if (String.IsNullOrEmpty(objCurrentTemplate.m_strDeptID))
            {
                MessageBox.Show("请选择科室.");
                return;
            }

            // Only add mode requires a kind to be chosen. Edit mode always has one set by the
            // constructor.
            if ((String) (this.label1.Content) == "添加段落模板")
            {
                if (this.rbtnDepte.IsChecked == false && this.rbtnCustomer.IsChecked == false)
                {
                    MessageBox.Show("请选择个人还是科室.");
                    return;
                }
            }

            // The name is trimmed here and again when stored, so "  A " is saved as "A".
            if (String.IsNullOrWhiteSpace(this.txtTempName.Text.Trim()))
            {
                MessageBox.Show("请填写模板名称.");
                return;
            }

            // The description is not trimmed. A value of only whitespace is rejected, but
            // surrounding spaces are kept when it is stored.
            if (String.IsNullOrWhiteSpace(this.txtDescription.Text))
            {
                MessageBox.Show("请填写简介.");
                return;
            }

            //check can read only textblock 
            var textblockList =
                TreeHelper.FindChildren<TextBlock>(this.rtbContent.Document).ToList();
            TextRange tr = new TextRange(this.rtbContent.Document.ContentStart, this.rtbContent.Document.ContentEnd);
            if (String.IsNullOrWhiteSpace(tr.Text) && textblockList.Count < 1)
            {
                MessageBox.Show("请填写段落内容.");
                return;
            }

            // Only plain text counts toward the limit: 1499 characters pass and 1500 are rejected.
            if (tr.Text.Length >= 1500)
            {
                MessageBox.Show("请输入的内容超出范围！");
                return;
            }

            //octext disable edit,write into xaml will optimize
            var textblocksList = TreeHelper.FindChildren<TextBlockExt>(rtbContent.Document).ToList();
            // Clears the read-only flag on each field block before the document is serialized
            // below.
            for (var i = 0; i < textblocksList.Count;i++ )
            {
                textblocksList[i].IsReadOnly = false;
            }

            // The creator is replaced by the current employee's ID even in edit mode, and becomes
            // empty when no employee is logged in.
            String strCreator = clsGlobalValueTool.m_ObjGlobalEmployee == null
                    ? ""
                    : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            this.objCurrentTemplate.m_strCreator = strCreator;
            this.objCurrentTemplate.m_strDescription = this.txtDescription.Text;
            this.objCurrentTemplate.m_strContentXaml = XamlWriter.Save(this.rtbContent.Document);

            
            // Starts from the stored status, which is 0 for a new template. A selected "删除" item,
            // for example, yields -1 through its ID property.
            int status = objCurrentTemplate.m_intStatus;
            if (this.mcmbStatus.SelectedIndex > -1)
            {
                status = int.Parse(mcmbStatus.Items[this.mcmbStatus.SelectedIndex].GetType().GetProperty("ID").
                    GetValue(this.mcmbStatus.Items[this.mcmbStatus.SelectedIndex], null).ToString());
                this.objCurrentTemplate.m_intStatus = status;
            }
            // A checked personal button gives 0. Anything else, including no button checked, gives
            // department kind 1.
            this.objCurrentTemplate.m_intTemplateKind = this.rbtnCustomer.IsChecked == true ? 0 : 1;

            
            //审核通过，就能添加审核人信息
            if (status == 1) //审核通过
            {
                this.objCurrentTemplate.m_strComfirmer = strCreator;
            }
            this.objCurrentTemplate.m_strTemplateName = this.txtTempName.Text.Trim();
            // A non-empty parent ID means the user picked an existing template on the same route
            // in mcmbParentTemplateIds.
            this.objCurrentTemplate.m_strParentId = this.mcmbParentTemplateIds.SelectedValue == null
                ? string.Empty
                : this.mcmbParentTemplateIds.SelectedValue.ToString();

            if (this.objDomain == null)
            {
                this.objDomain = new clsParagraphTemplateDomain();
            }

            // The duplicate-name check runs only when no parent template is chosen. When a
            // duplicate is found, the message has already been shown, so the save just stops.
            if (string.IsNullOrEmpty(this.objCurrentTemplate.m_strParentId))
            {
                if (this.m_blnCheckExistName(this.txtTempName.Text.Trim()))
                {
                    return;
                }
            }

            long lngRes;
            // A template with no ID and no parent is added and receives the new ID. A template
            // with no ID but a parent goes to the update call with its ID still empty. A template
            // with an ID is updated.
            if (string.IsNullOrEmpty(objCurrentTemplate.m_strId))
            {
                if (string.IsNullOrEmpty(this.objCurrentTemplate.m_strParentId))
                {
                    string strID = "";
                    lngRes = objDomain.m_lngAddParagraphTemplate(objCurrentTemplate, out strID);
                    objCurrentTemplate.m_strId = strID;
                }
                else
                {
                    lngRes = objDomain.m_lngUpdateParagraphTemplate(objCurrentTemplate);
                }

            }
            else
            {
                lngRes = objDomain.m_lngUpdateParagraphTemplate(objCurrentTemplate);
            }

            // A negative result counts as failure and the dialog stays open. Otherwise setting
            // DialogResult closes a modal dialog, and the ID is exposed to the caller.
            if (lngRes < 0)
            {
                MessageBox.Show("保存失败!");
            }
            else
            {
                this.DialogResult = true;
                this.m_strParaTempId = objCurrentTemplate.m_strId;
            }
        }

        /// <summary>
        /// Lets the user choose a field definition in frmSelectTextBlock and inserts it as a
        /// TextBlockExt at the caret.
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            var win = new frmSelectTextBlock();
            var ok = win.ShowDialog();
            if (ok == true)
            {
                if (win.m_objTextBlock != null)
                {
                    // The block shows its value when one exists, and its name otherwise. The type
                    // is converted through int between the two enum types and drawn in blue.
                    var uiBlock = new TextBlockExt((TextBlockExtType)((int)win.m_objTextBlock.m_tbeType),
                        new Run(string.IsNullOrEmpty(win.m_objTextBlock.m_strValue) ? win.m_objTextBlock.m_strTextBlockName : win.m_objTextBlock.m_strValue))
                    {
                        m_strBlockName = win.m_objTextBlock.m_strTextBlockName,
                        IsCheckNumberRange = win.m_objTextBlock.m_blnIsCheckNumRange,
                        m_strTextBlockId = win.m_objTextBlock.m_strTextBlockId,
                        m_strDataElementCode = win.m_objTextBlock.m_strDataElementCode,
                        m_strPatient_VO_Member = win.m_objTextBlock.m_strPatient_VO_Member,
                        Foreground = new SolidColorBrush(Color.FromRgb(0, 140, 255))
                    };
                    var r = rtbContent.CaretPosition;
                    if (r != null)
                    {
                        // A space Run is added after the container so that the caret has a text
                        // position after the inline UI element.
                        var il = new InlineUIContainer(uiBlock, r);
                        var run = new Run(" ", il.ContentEnd);
                        var next = r.GetInsertionPosition(LogicalDirection.Forward);
                        // The font size is read from the range between the next insertion position
                        // and two symbols before it. It is applied to both the container and the
                        // space so the block matches the surrounding text.
                        var textRange = new TextRange(next, next.GetPositionAtOffset(-2));
                        var fontSize = (double)textRange.GetPropertyValue(TextBlock.FontSizeProperty);
                        il.FontSize = fontSize;
                        run.FontSize = fontSize;
                        // Moves the caret past the space, then initialises the block's text and
                        // returns focus to the editor.
                        this.rtbContent.CaretPosition = run.ElementEnd;
                        uiBlock.InitTextContent();
                        rtbContent.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true, after showing a message, when a template with the same name already exists
        /// on the selected department and paragraph route. It returns false when there is none or
        /// when the title is in neither mode.
        /// </summary>
        private bool m_blnCheckExistName(string p_strTempName)
        {
            int m_intTemplateKind;

            // Kind follows the radio buttons: personal gives 0, and anything else gives 1.
            if (this.rbtnCustomer.IsChecked == true)
            {
                m_intTemplateKind = 0;
            }
            else
            {
                m_intTemplateKind = 1;
            }

            Boolean blnCheck = false;


            if (this.label1.Content.ToString() == "修改段落模板")
            {
                // Uses SelectedItem rather than SelectedValue. The "全部" entries give an empty ID,
                // which turns off that part of the filter.
                string strParaId = cmbParagraph.SelectedItem == null ? "" : (this.cmbParagraph.SelectedItem as clsParagraphModule).m_strParagraphID;
                string strDeptId = cmbDept.SelectedItem == null ? "" : (this.cmbDept.SelectedItem as clsMiniDept).ID;
                clsParagraphTemplateVO[] m_objSameArr;
                this.objDomain.m_lngSameRouteTemplate(strDeptId, strParaId, out m_objSameArr);

                if (m_objSameArr != null && m_objSameArr.Length > 0)
                {
                    // In edit mode, for example, when template "A" is renamed to "X", another
                    // template named "X" with the same department, paragraph and kind counts as a
                    // duplicate. Template "A" itself is excluded, and an empty name never matches.
                    var value = (from t in m_objSameArr
                                 where
                                     (string.IsNullOrEmpty(strDeptId) || t.m_strDeptID == strDeptId) &&
                                     (string.IsNullOrEmpty(strParaId) || t.m_strParagraphID == strParaId) &&
                                     (!string.IsNullOrEmpty(p_strTempName) && t.m_strTemplateName == p_strTempName) &&
                                     (m_intTemplateKind == t.m_intTemplateKind) &&
                                     (objCurrentTemplate == null || t.m_strId != objCurrentTemplate.m_strId)
                                 select t);
                    if (value.Count() > 0)
                    {
                        MessageBox.Show("同一路径下已经存在同一名称的模板,请更改名称或重新选择一个路径.");
                        blnCheck = true;
                    }
                }
            }
            else if (this.label1.Content.ToString() == "添加段落模板")
            {
                string strParaId = cmbParagraph.SelectedItem == null ? "" : (this.cmbParagraph.SelectedItem as clsParagraphModule).m_strParagraphID;
                string strDeptId = cmbDept.SelectedItem == null ? "" : (this.cmbDept.SelectedItem as clsMiniDept).ID;
                clsParagraphTemplateVO[] m_objSameArr;
                this.objDomain.m_lngSameRouteTemplate(strDeptId, strParaId, out m_objSameArr);

                if (m_objSameArr != null && m_objSameArr.Length > 0)
                {
                    // Add mode ignores kind, so a personal template named "X" blocks adding a
                    // department template named "X" on the same route.
                    var value = (from t in m_objSameArr
                                 where
                                     (string.IsNullOrEmpty(strDeptId) || t.m_strDeptID == strDeptId) &&
                                     (string.IsNullOrEmpty(strParaId) || t.m_strParagraphID == strParaId) &&
                                     (!string.IsNullOrEmpty(p_strTempName) && t.m_strTemplateName == p_strTempName)
                                 select t);
                    if (value.Count() > 0)
                    {
                        MessageBox.Show("同一路径下已经存在同一名称的模板,请更改名称或重新选择一个路径.");
                        blnCheck = true;
                    }
                }
            }
            return blnCheck;
        }

        /// <summary>
        /// Holds all templates, loaded once on the first parent-template selection and reused after
        /// that.
        /// </summary>
        private Emr.ParpTemplateVO.clsParagraphTemplateVO[] objTplModuleArr2;

        /// <summary>
        /// Runs the duplicate-name check early when the name box loses focus, and also copies the
        /// parent ID into the template. Any exception is swallowed; for example, in add mode the
        /// template is still null before the first save, so the check is skipped.
        /// </summary>
        private void txtTempName_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                this.objCurrentTemplate.m_strParentId = this.mcmbParentTemplateIds.SelectedValue == null
                    ? string.Empty
                    : this.mcmbParentTemplateIds.SelectedValue.ToString();

                if (string.IsNullOrEmpty(this.objCurrentTemplate.m_strParentId))
                {
                    if (this.m_blnCheckExistName(this.txtTempName.Text.Trim()))
                    {
                        return;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the parent-template choices for the selected department and paragraph. It
        /// clears the list first, so a stale selection cannot remain.
        /// </summary>
        private void cmbParagraph_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.mcmbParentTemplateIds.ItemsSource = null;

            string strParaId = cmbParagraph.SelectedItem == null ? "" : (this.cmbParagraph.SelectedItem as clsParagraphModule).m_strParagraphID;
            string strDeptId = cmbDept.SelectedItem == null ? "": (this.cmbDept.SelectedItem as clsMiniDept).ID;

            clsParagraphTemplateVO[] objSameArr = null;
            // Filters the local collection when it has items and returns. Otherwise it asks the
            // domain for the templates on the same route.
            if (this.objTplModuleArr != null && this.objTplModuleArr.Count > 0)
            {
                var value = from t in this.objTplModuleArr
                            where (string.IsNullOrEmpty(strDeptId) || t.m_strDeptID == strDeptId)
                            && (string.IsNullOrEmpty(strParaId) || t.m_strParagraphID == strParaId)
                            select t;
                ObservableCollection<clsParagraphTemplateModule> lstModuleCollection = new ObservableCollection<clsParagraphTemplateModule>();
                foreach (clsParagraphTemplateModule item in value)
                {
                    lstModuleCollection.Add(item);
                }
                this.mcmbParentTemplateIds.ItemsSource = lstModuleCollection;
                return;
            }
            else
            {
                objDomain.m_lngSameRouteTemplate(strDeptId, strParaId, out objSameArr);
            }



            //绑定相同路径下的模板
            if (objSameArr != null)
            {
                // Each returned template is wrapped in a clsParagraphTemplateModule for binding.
                var templates = new ObservableCollection<clsParagraphTemplateModule>();
                clsParagraphTemplateModule module = null;
                foreach (var item in objSameArr)
                {
                    module = new clsParagraphTemplateModule(item);
                    templates.Add(module);
                }
                mcmbParentTemplateIds.ItemsSource = templates;
            }
        }

        /// <summary>
        /// In add mode, the status selector is visible only while department kind is checked. In
        /// edit mode this handler and the next one leave it unchanged.
        /// </summary>
        private void rbtnDepte_Checked(object sender, RoutedEventArgs e)
        {
            if ((String)(this.label1.Content) == "添加段落模板")
            {
                this.lblStatus.Visibility = Visibility.Visible;
                this.mcmbStatus.Visibility = Visibility.Visible;
            }
        }

        private void rbtnDepte_Unchecked(object sender, RoutedEventArgs e)
        {
            if ((String)(this.label1.Content) == "添加段落模板")
            {
                this.lblStatus.Visibility = Visibility.Hidden;
                this.mcmbStatus.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// 替换富文本框中的内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mcmbParentTemplateIds_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index -1 means nothing is selected, for example after the list is reset, so the
            // editor is left as it is.
            if (this.mcmbParentTemplateIds.SelectedIndex == -1)
            {
                return;
            }

            // The template name is taken from the combo's displayed text.
            this.txtTempName.Text = this.mcmbParentTemplateIds.Text;
            try
            {
                if (this.objTplModuleArr2 == null)
                {
                    objDomain.m_lngGetParagraphTemplate(out this.objTplModuleArr2);
                }

                clsParagraphTemplateVO tplModel = null;
                // A new empty template is created on each pass. If no ID matches, content stays
                // null and parsing throws, so the catch below leaves an empty document. An empty
                // array leaves the template null, with the same result.
                foreach (var item in this.objTplModuleArr2)
                {
                    tplModel = new clsParagraphTemplateVO();

                    if (item.m_strId == this.mcmbParentTemplateIds.SelectedValue.ToString())
                    {
                        tplModel.m_strContentXaml = item.m_strContentXaml;
                        tplModel.m_strDescription = item.m_strDescription;
                        break;
                    }
                }

                // A result that is not a FlowDocument empties the editor and keeps the current
                // description.
                var o = XamlReader.Parse(tplModel.m_strContentXaml);
                if (o is FlowDocument)
                {
                    rtbContent.Document = o as FlowDocument;
                    txtDescription.Text = tplModel.m_strDescription;
                }
                else
                {
                    rtbContent.Document = new FlowDocument();
                }
            }
            catch (Exception)
            {
                // Any failure, including a parse error, leaves an empty document in the editor.
                rtbContent.Document = new FlowDocument();
            }
        }
    }
}
