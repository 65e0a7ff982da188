/*
 * Manages the list of case grade items, showing each one as a tab whose content is a
 * ctlCaseGradeItem built from the grade object, and offering a combo of cases that a grade can be
 * bound to. Grades and cases are read through lazily created domain objects, either on the Loaded
 * event or through m_mthLoadData. One editing panel, grdGrade, is shared by add and edit.
 * isNewGradeVo chooses the mode, and grdGrade.Tag holds the object being edited until save, cancel
 * or close resets the panel. Edit and delete buttons find their grade through the button's Tag,
 * which holds a TabItem, and then that TabItem's Tag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Emr.EditorValueObject;
using Emr.EditorSet.Gui.CommonControl;

namespace Emr.EditorSet.Gui
{
    public partial class ctlCaseGrade : UserControl
    {
        public ctlCaseGrade()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the same two loads as the Loaded handler, so calling it after load rebuilds the
        /// tabs and replaces the combo's data source rather than appending.
        /// </summary>
        public void m_mthLoadData()
        {
            showGrade();
            m_mthLoadCase();

        }

        private TabControl tabThisTabControl = null;

        //业务域层对象
        private clsCaseGradeDomain m_objDomain = null;


        //业务域层对象
        private clsCaseDomain m_objCaseDomain = null;



        /// <summary>
        /// 显示的是否是一个新的评定项
        /// </summary>
        private bool isNewGradeVo = false;


        #region 功能代码



        private void ctlCaseGrade_Loaded(object sender, RoutedEventArgs e)
        {
            showGrade();
            m_mthLoadCase();
        }



        private void showGrade()
        {
            // The array is kept in mGradeVOs. The tabs are cleared only after the null check, so a
            // failed load leaves the tabs that are already shown.
            mGradeVOs = loadGrade();


            if (mGradeVOs == null) return;

            tabGrade.Items.Clear();

            foreach (var item in mGradeVOs)
            {

                var tabitem = new TabItem();
                tabitem.Header = item.m_strTitle;
                // The tab's Tag carries the grade object that the edit and delete handlers read
                // back later.
                tabitem.Tag = item;

                //创建界面

                tabitem.Content = new ctlCaseGradeItem(item); ;


                this.tabGrade.Items.Add(tabitem);
            }

        }

        /// <summary>
        /// 加载评分名称列表
        /// </summary>
        /// <returns></returns>
        private Emr.EditorValueObject.clsGradeVO[] loadGrade()
        {
            Emr.EditorValueObject.clsGradeVO[] objGrades = null;
            try
            {
                //实例化业务域层对象
                if (this.m_objDomain == null) this.m_objDomain = new clsCaseGradeDomain();

                // The domain call fills objGrades through the out parameter. Its return code is
                // ignored, and if it throws, the message is shown and null is returned.
                this.m_objDomain.m_lngGetGradeItem(out objGrades);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return objGrades;

        }


        /// <summary>
        /// Has no try/catch, so an exception from the case domain reaches the caller. With three
        /// cases returned, the combo ends up with five entries: the two fixed ones first, then the
        /// cases in returned order.
        /// </summary>
        public void m_mthLoadCase()
        {
            ObservableCollection<CaseVo> csStatus = new ObservableCollection<CaseVo>();
            clsCaseVO[] objCases = null;
            //实例化业务域层对象
            if (m_objCaseDomain == null)
                m_objCaseDomain = new clsCaseDomain();

            m_objCaseDomain.m_lngGetCaseList(out objCases);
            // The first fixed entry has an empty ID. This matches the empty string that save
            // stores when no case is selected.
            CaseVo objVo = new CaseVo();
            objVo.m_strCaseID = "";
            objVo.m_strCaseName = "不绑定病历";
            csStatus.Add(objVo);

            objVo = new CaseVo();
            // The second fixed entry uses a literal twelve-zero ID for the case front page, so it
            // is always offered even when the case list is empty.
            objVo.m_strCaseID = "000000000000";
            objVo.m_strCaseName = "病案首页";
            csStatus.Add(objVo);


            if (objCases != null && objCases.Length > 0)
            {
                foreach (clsCaseVO objValue in objCases)
                {
                    objVo = new CaseVo();
                    objVo.m_strCaseID = objValue.m_strCaseID;
                    objVo.m_strCaseName = objValue.m_strCaseName;
                    // Only real cases carry the time limit ID and name. The two fixed entries
                    // leave these unset.
                    objVo.m_strLimitID = objValue.m_strTimeLimitID;
                    objVo.m_strLimitName = objValue.m_strTimeLimitName;

                    csStatus.Add(objVo);
                }
            }
            cmbCase.DataSource = csStatus;
        }

        /// <summary>
        /// Collects every failing rule before showing one message. If parsing fails, num stays 0,
        /// so input like "abc" produces both score messages. "-3" parses but fails only the
        /// greater-than-zero rule.
        /// </summary>
        private bool m_blnCheckInput()
        {
            int num = 0;
            StringBuilder strBuilder = new StringBuilder();
            if (string.IsNullOrEmpty(txtTitle.Text))
            {
                strBuilder.AppendLine("请输入显示标题");
            }
            if (!int.TryParse(txtScore.Text.Trim(), out num))
            {
                strBuilder.AppendLine("最大可扣分值必须是正整数");
            }
            if (!(num > 0))
            {
                strBuilder.Append("最大可扣分值要>0");
            }
            if (strBuilder.ToString() == string.Empty)
                return true;
            else
            {
                MessageBox.Show(strBuilder.ToString(), "输入为误", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

        }


        /// <summary>
        /// Resets the score to "0" and clears the case selection. The title text box is not cleared
        /// here.
        /// </summary>
        private void m_mthClear()
        {
            txtScore.Text = "0";
            ckbDeductible.IsChecked = false;
            txtGradeDescription.Clear();
            cmbCase.SelectedIndex = -1;
        }


        #region in xaml event
        

        private void btnAddGrade_Click(object sender, RoutedEventArgs e)
        {
            // Marks the next save as an insert and disables the tabs, so their edit and delete
            // buttons can't be used while the panel is open.
            this.isNewGradeVo = true;
            txtGradeDescription.Clear();
            tabGrade.IsEnabled = false;
            var grdChilds = ((Grid)grdGrade).Children;
            int count = grdChilds.Count;
            // Only TextBoxes that are direct children of grdGrade are blanked, so text boxes
            // nested in other panels keep their text.
            for (int i = 0; i < count; i++)
            {
                TextBox childChild = grdChilds[i] as TextBox;
                if (childChild != null)
                {
                    if (childChild.Text != null)
                    {
                        childChild.Text = "";
                    }
                }
            }

            this.grdGrade.Visibility = System.Windows.Visibility.Visible;
        }


        private Emr.EditorValueObject.clsGradeVO[] mGradeVOs = null;
        //编辑
        private void btnEditGrade_Click(object sender, RoutedEventArgs e)
        {
            // The casts assume the button's Tag is a TabItem and that TabItem's Tag is a
            // clsGradeVO. Any other type throws.
            Button btn = (Button)sender;
            TabItem tabItem = (TabItem)btn.Tag;
            if (tabItem == null) return;
            Emr.EditorValueObject.clsGradeVO tag = (Emr.EditorValueObject.clsGradeVO)tabItem.Tag;

            if (tag == null) return;
            this.isNewGradeVo = false;


            // Storing the grade on the panel lets the save handler update this same object.
            grdGrade.Tag = tag;



            txtTitle.Text = tag.m_strTitle;
            txtGradeDescription.Text = tag.m_strDescription;
            txtScore.Text = tag.m_intScore.ToString();
            // The check box is ticked when m_intDeductible is 0. Save maps ticked back to 0 and
            // unticked to 1.
            ckbDeductible.IsChecked = (tag.m_intDeductible == 0);

            cmbCase.SelectedValue = tag.m_strCaseID;



            //触发编辑
            this.grdGrade.Visibility = System.Windows.Visibility.Visible;
        }

        private void btnCancelSaveGrade_Click(object sender, RoutedEventArgs e)
        {
            this.grdGrade.Tag = null;

            this.grdGrade.Visibility = System.Windows.Visibility.Hidden;

            tabGrade.IsEnabled = true;

            m_mthClear();
        }

        private void btnSaveGrade_Click(object sender, RoutedEventArgs e)
        {
            // When validation fails, the panel stays open with the user's input.
            if (!m_blnCheckInput()) return;



            Emr.EditorValueObject.clsGradeVO objGrade = null;
            if (this.isNewGradeVo)//新增
            {
                // float.Parse can't fail on the score here, because validation has already
                // required an integer.
                objGrade = new Emr.EditorValueObject.clsGradeVO
                {
                    m_strTitle = txtTitle.Text.Trim(),
                    m_strDescription = txtGradeDescription.Text.Trim(),
                    m_intScore = float.Parse(txtScore.Text),
                    m_intDeductible = (ckbDeductible.IsChecked == true) ? 0 : 1,

                    m_strCaseID = cmbCase.SelectedValue == null ? "" : cmbCase.SelectedValue.ToString()
                };

                try
                {
                    if (m_objDomain == null)
                        m_objDomain = new clsCaseGradeDomain();

                    // objGrade is passed by ref, so the new tab is built from whatever object the
                    // domain leaves in it. A count of zero or less is reported as failure and no
                    // tab is added.
                    long count = m_objDomain.m_lngAddGrade(ref objGrade);

                    if (count <= 0)
                    {
                        MessageBox.Show("添加失败");
                    }
                    else
                    {
                        var tabitem = new TabItem();
                        tabitem.Header = objGrade.m_strTitle;
                        tabitem.Tag = objGrade;

                        //创建界面

                        tabitem.Content = new ctlCaseGradeItem(objGrade); ;


                        this.tabGrade.Items.Add(tabitem);
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {//编辑
                // This is the same instance referenced by the tab's Tag and passed to its
                // ctlCaseGradeItem, so the assignments below change it in memory before the update
                // runs and whatever its result.
                objGrade = (Emr.EditorValueObject.clsGradeVO)grdGrade.Tag;

                objGrade.m_strDescription = txtGradeDescription.Text.Trim();

                objGrade.m_strTitle = txtTitle.Text.Trim();
                objGrade.m_strDescription = txtGradeDescription.Text.Trim();
                objGrade.m_intScore = float.Parse(txtScore.Text);

                objGrade.m_intDeductible = (ckbDeductible.IsChecked == true) ? 0 : 1;

                objGrade.m_strCaseID = cmbCase.SelectedValue == null ? "" : cmbCase.SelectedValue.ToString();

                try
                {
                    //实例化业务域层对象
                    if (m_objDomain == null) m_objDomain = new clsCaseGradeDomain();

                    long count = m_objDomain.m_lngUpdateGrade(objGrade);

                    // Only a count of exactly 0 is reported as failure.
                    if (count == 0)
                    {
                        MessageBox.Show("修改失败");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }


            // The panel is reset after either branch, including after a failure or exception, so
            // unsaved input is discarded.
            this.grdGrade.Tag = null;

            this.grdGrade.Visibility = System.Windows.Visibility.Hidden;

            tabGrade.IsEnabled = true;

            m_mthClear();

        }

        private void txtCase_GotFocus(object sender, RoutedEventArgs e)
        {
        }

        #endregion
        /// <summary>
        /// 按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_KeyDown(object sender, KeyEventArgs e)
        {
            //ESC退出
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                // Escape only acts while the panel is open. The cancel handler is passed null
                // event args, which it does not use.
                if (grdGrade.Visibility == System.Windows.Visibility.Visible)
                {
                    btnCancelSaveGrade_Click(this.btnCancelSaveGrade, null);
                }
            }
        }
        //删除
        private void btnDeleteGrade_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            TabItem tabItem = (TabItem)btn.Tag;
            if (tabItem == null) return;
            Emr.EditorValueObject.clsGradeVO tag = (Emr.EditorValueObject.clsGradeVO)tabItem.Tag;

            if (tag == null) return;

            // Only a result of false stops the deletion.
            bool? dlgResult = new dlgDelete().ShowDialog();
            if (dlgResult == false)
            {
                return;
            }
            try
            {
                //实例化业务域层对象
                if (m_objDomain == null) m_objDomain = new clsCaseGradeDomain();

                // The row is deleted by m_strGradeId. The tab is removed only when the domain
                // reports a nonzero count.
                long count = m_objDomain.m_lngDeleteGrade(tag.m_strGradeId);

                if (count == 0)
                    MessageBox.Show(string.Format("删除的评分 {0} 失败", tag.m_strTitle));
                else
                {
                    tabGrade.Items.Remove(tabItem);
                    MessageBox.Show(string.Format("删除的评分 {0} 成功", tag.m_strTitle));
                }
            }
            catch (Exception)
            {
                // Any exception is shown as the same failure message, without the exception text.
                MessageBox.Show(string.Format("删除的评分 {0} 失败", tag.m_strTitle));
            }

        }

        private void cmbCase_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Clicking this image closes the panel the same way the cancel button does.
        /// </summary>
        private void image1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            grdGrade.Tag = null;
            grdGrade.Visibility = System.Windows.Visibility.Hidden;
            tabGrade.IsEnabled = true;
            m_mthClear();
        }
        #endregion
    }
}
