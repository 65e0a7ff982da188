/*
 * Provides a WPF window for editing a course-record page template: its name, description,
 * applicable department, review status, kind and rich-text content. The constructors only store
 * the template and the review flag. The Loaded event calls m_mthInitData, which fills the
 * department and status lists and copies the template's fields into the controls. The save button
 * reads the controls back into the public properties and the template object, writes it through
 * clsPageTempate, and reports the outcome through DialogResult.
 */
using EmrControl;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Markup;
using jalmeDor.Base.Global.Info;
using Base.ResourceDic;
using Compression = jalmeDor.Pub.TempCharTool.ValueObject.Compression;

namespace Emr.ParpTemplate.Gui
{
    /// <summary>
    /// frmEditPageTemplate.xaml 的交互逻辑
    /// </summary>
    public partial class frmEditPageTemplate : Window
    {
        /// <summary>
        /// 是否打开时可以进入审核状态,默认为启用
        /// </summary>
        private bool m_blnConfirmEnable = true;
        /// <summary>
        /// 当前页模版
        /// </summary>
        private Emr.ParpTemplateVO.clsPageTemplateVo objCurrentTemplate;
        private string templetsort = string.Empty;

        private string description_vchr = string.Empty;

        /// <summary>
        /// Created lazily by whichever runs first, m_mthInitData or btnSave_Click; both need it to
        /// reach the database.
        /// </summary>
        private clsPageTempate objDomain;

        private string creator_vchr = string.Empty;

        private string templatename_vchr = string.Empty;

        #region 属性

        /// <summary>
        /// Filled by btnSave_Click from the department combo box's selected value.
        /// </summary>
        public string Templetsort
        {
            get { return templetsort; }
            set { templetsort = value; }
        }

        public string Description_vchr
        {
            get { return description_vchr; }
            set { description_vchr = value; }
        }

        public string Creator_vchr
        {
            get { return creator_vchr; }
            set { creator_vchr = value; }
        }

        public string Templatename_vchr
        {
            get { return templatename_vchr; }
            set { templatename_vchr = value; }
        }

        #endregion

        /// <summary>
        /// The parameterised constructor chains here before it assigns objCurrentTemplate. The
        /// field is therefore still null at this point, and the creator label always shows the
        /// logged-in employee's last name, or an empty string when there is none.
        /// </summary>
        public frmEditPageTemplate()
        {
            this.InitializeComponent();

            WindowBehaviorHelper.RepairWindowBehavior(this);
            if (this.objCurrentTemplate == null)
            {
                string CreatorName = (clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR);
                this.lblCreator.Content = CreatorName;
                return;
            }

            this.lblCreator.Content = objCurrentTemplate.m_strCreatorName;
        }

        /// <summary>
        /// 以指定的页模版打开编辑窗口
        /// </summary>
        /// <param name="p_objTemp">页模版对象</param>
        /// <param name="p_intConfirmEable">为1时可以进入审核状态</param>
        public frmEditPageTemplate(Emr.ParpTemplateVO.clsPageTemplateVo p_objTemp, int p_intConfirmEable)
            : this()
        {
            // The controls are filled from this template later, in m_mthInitData on Loaded, not
            // here.
            this.objCurrentTemplate = p_objTemp;
            this.m_blnConfirmEnable = p_intConfirmEable == 1;

        }

        #region 方法

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void m_mthInitData()
        {

            #region ...

            if (this.objDomain == null)
            {
                this.objDomain = new clsPageTempate();
            }



            string strCurrentEmployeeID = (clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);

            // The second argument is passed as false. A null table leaves cmbDept without a data
            // source.
            DataTable dtbDept = objDomain.m_dtbGetDeptDataByEmp(strCurrentEmployeeID, false);
            if (dtbDept != null)
            {
                // 病程页模板的适用科室的范围限定到当前医生所有科室范围内。
                ObservableCollection<clsMiniDept> Data = new ObservableCollection<clsMiniDept>();
                clsMiniDept objMiniDept = null;
                // A "全部" entry is always placed first, ahead of the employee's departments. It is
                // created with only its Name set.
                Data.Add(new clsMiniDept { Name = "全部" });

                foreach (DataRow v_dr in dtbDept.Rows)
                {
                    objMiniDept = new clsMiniDept();
                    // DBNull columns become empty strings, so every item has non-null Code, ID and
                    // Name.
                    objMiniDept.Code = v_dr["CODE_VCHR"] == System.DBNull.Value ? "" : v_dr["CODE_VCHR"].ToString();
                    objMiniDept.ID = v_dr["DEPTID_CHR"] == System.DBNull.Value ? "" : v_dr["DEPTID_CHR"].ToString();
                    objMiniDept.Name = v_dr["DEPTNAME_VCHR"] == System.DBNull.Value ? "" : v_dr["DEPTNAME_VCHR"].ToString();
                    Data.Add(objMiniDept);

                }

                this.cmbDept.DataSource = Data;
            }

            #endregion

            #region ...

            if (this.m_blnConfirmEnable)
            {
                System.Collections.Generic.List<object> lstSource = new System.Collections.Generic.List<object>();
                // The list order must match both the status-to-index mapping below and
                // btnSave_Click, which reads the ID of the selected item. For example, index 2
                // gives ID -1, the deleted status.
                lstSource.Add(new { ID = 0, Name = "未审核" });
                lstSource.Add(new { ID = 1, Name = "审核通过" });
                lstSource.Add(new { ID = -1, Name = "删除" });

                this.mcmbStatus.DataSource = lstSource;

                if (this.objCurrentTemplate != null)
                {
                    // A status other than 0, 1 or -1 leaves the combo box without a selection.
                    // btnSave_Click then keeps the template's own status.
                    if (this.objCurrentTemplate.m_intStatus == 0) // 未审核
                    {
                        this.mcmbStatus.SelectedIndex = 0;
                    }
                    else if (this.objCurrentTemplate.m_intStatus == 1) // 已审核
                    {
                        this.mcmbStatus.SelectedIndex = 1;
                    }
                    else if (this.objCurrentTemplate.m_intStatus == -1) // 删除
                    {
                        this.mcmbStatus.SelectedIndex = 2;
                    }
                }
            }
            else
            {
                this.lblStatus.Visibility = Visibility.Hidden;
                this.mcmbStatus.Visibility = Visibility.Hidden;
            }

            #endregion

            if (this.objCurrentTemplate != null)
            {
                this.txt_TemplateName.Text = this.objCurrentTemplate.m_strTemplateName;

                // 描述
                this.txtDescription.Text = this.objCurrentTemplate.m_strDescription_vchr;

                #region ...

                // 病历数据加载
                object obj = XamlReader.Parse(this.objCurrentTemplate.m_strCaseXaml);
                FlowDocument fd = obj as FlowDocument;
                if (fd != null)
                {
                    this.txtContent.Document = fd;
                }

                #endregion

                #region ...

                // 目录类型 
                if (this.objCurrentTemplate.m_intTemplateKind == 0)
                {
                    this.rbtnCustomer.IsChecked = true;
                }
                else if (this.objCurrentTemplate.m_intTemplateKind == 1)
                {
                    this.rbtnDepte.IsChecked = true;
                }

                #endregion


            }

        }
        #endregion

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Dragging the title label moves the window. DragMove requires the left button to be down,
        /// hence the check.
        /// </summary>
        private void label1_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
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
        /// A double-click on the title toggles between normal and maximised. A minimised window is
        /// left unchanged.
        /// </summary>
        private void label1_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (this.WindowState == System.Windows.WindowState.Normal)
            {
                this.WindowState = System.Windows.WindowState.Maximized;
            }
            else if (this.WindowState == System.Windows.WindowState.Maximized)
            {
                this.WindowState = System.Windows.WindowState.Normal;
            }
        }

        /// <summary>
        /// The designer check stops the database and global-employee lookups from running while the
        /// window is shown in the XAML designer.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.m_mthInitData();
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // The employee ID, not the name, is stored as creator and, when the status is
            // approved, as confirmer.
            string strCreatorName = (clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);

            this.creator_vchr = strCreatorName;
            // Assigned before the name check, so the public properties change even when saving
            // stops for an empty name.
            this.templetsort = (string)this.cmbDept.SelectedValue;
            this.description_vchr = this.txtDescription.Text;

            #region ...

            if (this.txt_TemplateName.Text == "")
            {
                MessageBox.Show("请输入页模版名称。", "提示");
                this.txt_TemplateName.Focus();
                return;
            }

            this.templatename_vchr = this.txt_TemplateName.Text;
            #endregion

            #region ...

            if (this.objCurrentTemplate != null)
            {
                if (this.objDomain == null)
                {
                    this.objDomain = new clsPageTempate();
                }

                int m_intStatus = this.objCurrentTemplate.m_intStatus;
                if (this.mcmbStatus.SelectedIndex > -1)
                {
                    // The list items are anonymous objects, so their ID is read by reflection and
                    // parsed from its string form. Selecting "审核通过" at index 1 yields 1.
                    m_intStatus = int.Parse(this.mcmbStatus.Items[this.mcmbStatus.SelectedIndex].GetType().GetProperty("ID").GetValue(this.mcmbStatus.Items[this.mcmbStatus.SelectedIndex], null).ToString());
                    this.objCurrentTemplate.m_intStatus = m_intStatus;
                }

                // Only status 1 records the current employee as confirmer. Other statuses leave
                // the previous confirmer untouched.
                if (m_intStatus == 1)
                {
                    // 1 审核完成
                    this.objCurrentTemplate.m_strComfirmer = this.creator_vchr;
                }

                this.objCurrentTemplate.m_intStatus = m_intStatus;
                this.objCurrentTemplate.m_strTemplateName = this.templatename_vchr;
                // The document is serialised back to XAML and compressed before it is stored.
                this.objCurrentTemplate.m_strCaseXaml = Compression.CompressString(XamlWriter.Save(this.txtContent.Document));
                this.objCurrentTemplate.m_strDescription_vchr = this.description_vchr;
                // Any state other than the custom button being checked, including a null
                // IsChecked, saves kind 1.
                this.objCurrentTemplate.m_intTemplateKind = rbtnCustomer.IsChecked == true ? 0 : 1;

                // A positive return counts as success. Zero or a negative value is treated as
                // failure.
                long CountID = this.objDomain.m_lngUpdatePageTemplateDetails(this.objCurrentTemplate);

                if (CountID > 0)
                {
                    MessageBox.Show("保存成功");
                    // When the window is shown with ShowDialog, setting DialogResult closes it and
                    // hands the value to the caller.
                    DialogResult = true;
                }
                else
                {
                    MessageBox.Show("保存失败");
                    DialogResult = false;
                }
            }

            #endregion
        }

    }
}
