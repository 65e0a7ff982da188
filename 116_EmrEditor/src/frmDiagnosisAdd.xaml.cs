/*
 * Adds or edits one diagnosis in a WPF dialog, and the mode depends on whether the constructor
 * gets an existing diagnosis object. Both save handlers read the same controls the same way: text
 * boxes and the date picker map straight to fields, and each radio-button panel gives the integer
 * held in the Tag of its checked button. Each handler then runs the integrity check and calls the
 * editor domain to insert or modify. The dialog closes with a true DialogResult only when the
 * domain returns a positive number, while Cancel closes it with false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Emr.EditorToolValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;

namespace Emr.Editor
{
    /// <summary>
    /// 添加病诊类 
    /// </summary>
    public partial class frmDiagnosisAdd : EmrControl.WpfWinBase
    {
        //病例ID
        private string s_strRegisterID; 
        //科室ID
        private string s_strDeptID;
        //修改项
        private clsDiagnosisInfoVO s_objModifyInfo;
        //类库
        private clsEditorDomain s_clsEditorDomain; 


        //分离构造函数,方便修改与添加调用界面不同控件
        //p_strRegisterID,病历Id,p_strDeptID, 科室Id
        //objDiagnosisInfo 病诊Vo
        public frmDiagnosisAdd(string p_strRegisterId, string p_strDeptId, clsDiagnosisInfoVO objDiagnosisInfo)
        {
            InitializeComponent();
            s_clsEditorDomain = new clsEditorDomain();

            //如果Vo为NULL，则调用窗口的添加界面,并保存基本信息。
            if (objDiagnosisInfo == null)
            {
                // Add mode stores these IDs only here, so the modify path takes its register ID
                // from the edited object instead.
                s_strDeptID = p_strDeptId;
                s_strRegisterID = p_strRegisterId;

                //调用添加界面;
                this.btnDiagnosisModify.Visibility = System.Windows.Visibility.Collapsed;
                this.btnDiagnosisAddOK.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                //调用修改界面,回写数据
                this.btnDiagnosisModify.Visibility = System.Windows.Visibility.Visible;
                this.btnDiagnosisAddOK.Visibility = System.Windows.Visibility.Collapsed;
                // Filling the controls needs InitializeComponent to have run first. The object
                // kept below is the one the modify handler later overwrites field by field.
                s_mthWriteBackData(objDiagnosisInfo);
                s_objModifyInfo = objDiagnosisInfo;

            }
        }

        /// <summary>
        /// 添加保存事件
        /// </summary>
        private void s_mthOK_evtBtnClick(object sender, RoutedEventArgs e)
        {
            // A fresh object is built from the controls, and a radio panel with no checked button
            // leaves that field as the new object sets it.
            clsDiagnosisInfoVO s_objTmp = new clsDiagnosisInfoVO();
            foreach (var vTmp in this.MainDiagnosisPanel.Children)
            {
                //如果不是RadioButton穿过
                var v_btxTmp = vTmp as RadioButton;
                // IsChecked is a nullable bool, and the cast assumes it holds a value.
                if (v_btxTmp != null && ((bool)(v_btxTmp).IsChecked == true))
                {
                    // The Tag must hold an integer string, because int.Parse throws otherwise. If
                    // several buttons in the panel were checked, the last one in child order would
                    // win. For example, a checked button with Tag "1" sets m_intMainDiagnosis to
                    // 1.
                    s_objTmp.m_intMainDiagnosis = int.Parse((v_btxTmp).Tag.ToString());

                }
            }

            s_objTmp.m_strdiagnosisId = this.txtDiagnosisId.Text;
            s_objTmp.m_strDiagnosisName = this.txtDiagenosisName.Text;
            // The remaining radio panels are read the same way as the main-diagnosis panel above.
            foreach (var vTmp in this.DiagnosisTypePanel.Children)
            {
                //如果不是RadioButton穿过
                RadioButton v_btxTmp = vTmp as RadioButton;
                if (v_btxTmp != null && ((bool)(v_btxTmp).IsChecked == true))
                {
                    s_objTmp.m_intDiagnosisType = int.Parse((v_btxTmp).Tag.ToString());
                }
            }
            foreach (var vTmp in this.IsContagiousPanel.Children)
            {
                //如果不是RadioButton穿过
                RadioButton v_btxTmp = vTmp as RadioButton;
                if (v_btxTmp != null && ((bool)(v_btxTmp).IsChecked == true))
                {
                    s_objTmp.m_intIsContagious = int.Parse((v_btxTmp).Tag.ToString());
                }
            }
            // In add mode the date is checked only after the radio panels are read, but nothing
            // has been saved before this return.
            if (this.dtpDiagnosisDate.SelectedDate == null)
            {
                MessageBox.Show("请选择诊断日期！"); return;
            }
            // The cast relies on the null check just above.
            s_objTmp.m_datDiagnosisDate = (DateTime)this.dtpDiagnosisDate.SelectedDate;
            s_objTmp.m_strT = this.txtT.Text;
            s_objTmp.m_strN = this.txtN.Text;
            s_objTmp.m_strM = this.txtM.Text;
            foreach (var vTmp in this.DiagnosisZxTypePanel.Children)
            {
                //如果不是RadioButton穿过
                RadioButton v_btxTmp = vTmp as RadioButton;
                if (v_btxTmp != null && ((bool)(v_btxTmp).IsChecked == true))
                {
                    s_objTmp.m_intDiagnosisZxType = int.Parse((v_btxTmp).Tag.ToString());
                }
            }

            // Register and department IDs come from add mode; the hjalriria ID always comes from
            // the global login hjalriria, and a new diagnosis always starts as effective.
            s_objTmp.m_strRegisterId = s_strRegisterID;
            s_objTmp.m_strDiagnosisDeptId = s_strDeptID;
            s_objTmp.m_strHjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            s_objTmp.m_intStatus = clsDiagnosisInfoVO.s_intStatusEffective;

            string p_strErrInfo = string.Empty;
            ////检验数据完整性
            if (s_bolCheckDiagnosisInfos(s_objTmp, out p_strErrInfo) == false)
            {
                // The dialog stays open so the input can be corrected.
                MessageBox.Show("请检测以下问题：\n" + p_strErrInfo); return;
            }

            //插入诊断信息。
            long l = s_clsEditorDomain.m_lngInsertDiagnosisInfo(s_objTmp.m_strHjalririaId, s_objTmp.m_strRegisterId, s_objTmp);

            // The domain result decides the outcome. A result of -1 means a main diagnosis already
            // exists, as the message states. A positive value means the insert succeeded and the
            // dialog closes. Any other value shows a failure message and keeps the dialog open.
            if (l == -1)
            {
                MessageBox.Show("主诊断已经存在，录入失败！");
            }
            else if (l > 0)
            {
                MessageBox.Show("诊断录入成功！");
                this.DialogResult = true;
                this.Close();
            }
            else
            {
                MessageBox.Show("诊断录入失败！");
            }
        }

        /// <summary>
        /// 修改事件
        /// </summary>
        private void s_mthModify_evtBtnClick(object sender, RoutedEventArgs e)
        {
            // Modify checks the date first, before changing the kept object.
            if (this.dtpDiagnosisDate.SelectedDate == null)
            {
                MessageBox.Show("请选择诊断日期！"); return;
            }
            // Control values are written straight into s_objModifyInfo, the object passed to the
            // constructor, so its fields keep the edited values even if the save below fails.
            foreach (var vTmp in this.MainDiagnosisPanel.Children)
            {
                //如果不是RadioButton穿过
                var v_btxTmp = vTmp as RadioButton;
                if (v_btxTmp != null && ((bool)(v_btxTmp).IsChecked == true))
                {
                    s_objModifyInfo.m_intMainDiagnosis = int.Parse((v_btxTmp).Tag.ToString());

                }
            }
         
            s_objModifyInfo.m_strdiagnosisId = this.txtDiagnosisId.Text;
            s_objModifyInfo.m_strDiagnosisName = this.txtDiagenosisName.Text;
            foreach (var vTmp in this.DiagnosisTypePanel.Children)
            {
                //如果不是RadioButton穿过
                RadioButton v_btxTmp = vTmp as RadioButton;
                if (v_btxTmp != null && ((bool)(v_btxTmp).IsChecked == true))
                {
                    s_objModifyInfo.m_intDiagnosisType = int.Parse((v_btxTmp).Tag.ToString());
                }
            }
            foreach (var vTmp in this.IsContagiousPanel.Children)
            {
                //如果不是RadioButton穿过
                RadioButton v_btxTmp = vTmp as RadioButton;
                if (v_btxTmp != null && ((bool)(v_btxTmp).IsChecked == true))
                {
                    s_objModifyInfo.m_intIsContagious = int.Parse((v_btxTmp).Tag.ToString());
                }
            }
            s_objModifyInfo.m_datDiagnosisDate = (DateTime)this.dtpDiagnosisDate.SelectedDate;
            s_objModifyInfo.m_strT = this.txtT.Text;
            s_objModifyInfo.m_strN = this.txtN.Text;
            s_objModifyInfo.m_strM = this.txtM.Text;
            foreach (var vTmp in this.DiagnosisZxTypePanel.Children)
            {
                //如果不是RadioButton穿过
                RadioButton v_btxTmp = vTmp as RadioButton;
                if (v_btxTmp != null && ((bool)(v_btxTmp).IsChecked == true))
                {
                    s_objModifyInfo.m_intDiagnosisZxType = int.Parse((v_btxTmp).Tag.ToString());
                }
            }

            string p_strErrInfo = string.Empty;
            ////检验数据完整性
            if (s_bolCheckDiagnosisInfos(s_objModifyInfo, out p_strErrInfo) == false)
            {
                MessageBox.Show("请检测以下问题：\n" + p_strErrInfo); return;
            }

            //修改诊断信息。
            long l = s_clsEditorDomain.m_lngModifyDiagnosisInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, s_objModifyInfo.m_strRegisterId, s_objModifyInfo);

            // The hjalriria ID sent to the domain is the current global login value rather than
            // the one stored on the object, while the register ID comes from the object. A result
            // of -1 means the change to main diagnosis was refused because one already exists.
            // Other non-positive values report a plain failure and leave the dialog open.
            if (l ==-1)
            {
                clsMessageBox.Show("已经存在主诊断，不能更改为主诊断！");
            }
            else if (l > 0)
            {
                clsMessageBox.Show("诊断修改成功！");
                this.DialogResult = true;
                this.Close();
            }
            else
            {
                clsMessageBox.Show("诊断修改失败！");
            }
       
        }

        #region 私有方法
        /// <summary>
        /// 取消按钮点击事件
        /// </summary>
        private void s_mthCannel_evtBtnClick(object sender, RoutedEventArgs e)
        {
            // Closing with false lets a ShowDialog caller tell a cancel apart from a successful
            // save.
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// 检测数据输入完整性
        /// </summary>
        private bool s_bolCheckDiagnosisInfos(clsDiagnosisInfoVO p_clsDiagnosisInf0, out string p_strErrInfo)
        {
            // Callers show p_strErrInfo and stop saving only when this returns false. This body
            // returns true with an empty message for any input.
            p_strErrInfo = string.Empty;

            return true;
        }

        //回写病诊信息
        private void s_mthWriteBackData(clsDiagnosisInfoVO p_objDiagnosisInfo)
        {
            foreach (var vTmp in this.MainDiagnosisPanel.Children)
            {
                //如果不是RadioButton穿过
                var v_btxTmp = vTmp as RadioButton;
                // A button is checked when its Tag equals the stored integer as text. For
                // m_intMainDiagnosis 2, the button tagged "2" is checked, and if no Tag matches,
                // the panel is left as it was.
                if (v_btxTmp != null && (v_btxTmp).Tag.ToString() == (p_objDiagnosisInfo.m_intMainDiagnosis.ToString() ?? ""))
                {
                    v_btxTmp.IsChecked = true;
                }
            }
            this.txtDiagnosisId.Text = p_objDiagnosisInfo.m_strdiagnosisId;
            this.txtDiagenosisName.Text = p_objDiagnosisInfo.m_strDiagnosisName;

            foreach (var vTmp in this.DiagnosisTypePanel.Children)
            {
                //如果不是RadioButton穿过
                var v_btxTmp = vTmp as RadioButton;
                if (v_btxTmp != null && (v_btxTmp).Tag.ToString() == (p_objDiagnosisInfo.m_intDiagnosisType.ToString() ?? ""))
                {
                    v_btxTmp.IsChecked = true;
                }
            }

            foreach (var vTmp in this.IsContagiousPanel.Children)
            {
                //如果不是RadioButton穿过
                var v_btxTmp = vTmp as RadioButton;
                if (v_btxTmp != null && (v_btxTmp).Tag.ToString() == (p_objDiagnosisInfo.m_intIsContagious.ToString() ?? ""))
                {
                    v_btxTmp.IsChecked = true;
                }
            }

            // The date is set as long date text, which the picker parses back into SelectedDate.
            // The modify handler later requires SelectedDate to be set.
            this.dtpDiagnosisDate.Text = p_objDiagnosisInfo.m_datDiagnosisDate.ToLongDateString();
            this.txtT.Text = p_objDiagnosisInfo.m_strT;
            this.txtN.Text = p_objDiagnosisInfo.m_strN;
            this.txtM.Text = p_objDiagnosisInfo.m_strM;

            // DiagnosisZxTypePanel uses the same Tag match as the panels above.
            foreach (var vTmp in this.DiagnosisZxTypePanel.Children)
            {
                //如果不是RadioButton穿过
                var v_btxTmp = vTmp as RadioButton;
                if (v_btxTmp != null && (v_btxTmp).Tag.ToString() == (p_objDiagnosisInfo.m_intDiagnosisZxType.ToString() ?? ""))
                {
                    v_btxTmp.IsChecked = true;
                }
            }
           
        }

        #endregion
    }
}
