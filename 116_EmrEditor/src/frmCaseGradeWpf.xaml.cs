/*
 * A WPF user control that scores a patient case against grading templates, with one tab per
 * template. Outside design mode, the constructor works out the department type, reads the global
 * department through reflection, sets up the area/patient selector and builds the template tabs.
 * Picking a session loads any saved result and its deduction details and marks the matching items
 * as checked. A score change in any tab recomputes the totals, the grade level and the summary
 * text, and sets the changed flag. Saving writes the result header first, then sorts every item
 * into a detail insert, update or delete against the loaded details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.ComponentModel;
using System.Reflection;

using jalmeDor;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using Emr.EditorToolValueObject;
using System.Collections.ObjectModel;
using EmrControl.CaseGrade;
using EmrControl;
using enmDeptAttributeType = EmrControl.enmDeptAttributeType;

namespace Emr.Editor
{
    public partial class frmCaseGradeWpf : UserControl
    {
        /// <summary>
        /// Scroll viewer taken from the tab control's template in Window_Loaded; until then it is
        /// null and the repeat buttons do nothing.
        /// </summary>
        ScrollViewer ctlTabControlScrollViewer;
        public frmCaseGradeWpf()
        {
            InitializeComponent();
            // Reflection loading and domain calls run only at runtime, so the designer gets an
            // empty control.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                enmDeptAttributeType sAreaType = m_enmGetDeptType();
                // The assembly is loaded from the application base directory; if the file, the
                // type or the property is missing, the constructor throws.
                Assembly ass = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + @"\Emr.Base.Gui.dll");
                Type type = ass.GetType("jalmeDor.Emr.Base.Gui.clsEmrPublicMethod");
                // GetValue with a null target reads a static property, so this is the process-wide
                // department object.
                clsEmrDept_VO mGlobalDept = type.GetProperty("m_objGlobalDept").GetValue(null, null) as clsEmrDept_VO;

                // The selector needs the department and type before it raises area, bed or session
                // events handled below.
                ctlAreaPatientSelected1.m_mthInit(mGlobalDept, sAreaType);
                showGrade();
            }

            ScrollViewer scrollViewer = tabGrade.Template.FindName("PART_ScrollViewer", tabGrade) as ScrollViewer;
            RepeatButton repeatLeft = tabGrade.Template.FindName("PART_RepeatLeft", tabGrade) as RepeatButton;
            RepeatButton repeatRight = tabGrade.Template.FindName("PART_RepeatRight", tabGrade) as RepeatButton;
        }

        /// <summary>
        /// Virtual so a derived control can choose a different department type. The default is
        /// 病案统计组. Only employees whose technical level starts with "5" are sent to 医生站 or 护士站,
        /// depending on the duty flag.
        /// </summary>
        public virtual enmDeptAttributeType m_enmGetDeptType()
        {
            enmDeptAttributeType enmDeptType = enmDeptAttributeType.病案统计组;
            // Requires the global employee and its technical level to be non-null, since
            // StartsWith is called directly.
            if (clsGlobalValueTool.m_ObjGlobalEmployee.m_strTECHNICALLEVEL_CHR.StartsWith("5"))
            {
                Assembly ass = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + @"\Emr.PatientManage.Gui.dll");
                // The object is created by type name and used through dynamic, so
                // m_blnDoctorIsOnDuty is resolved only when this line runs.
                dynamic managerDomain = ass.CreateInstance("jalmeDor.Emr.PatientManage.Gui.clsHjalririaManagerDomain");
                bool blnValue = managerDomain.m_blnDoctorIsOnDuty;
                if (blnValue)
                {
                    enmDeptType = enmDeptAttributeType.医生站;
                }
                else
                {
                    enmDeptType = enmDeptAttributeType.护士站;
                }
            }
            return enmDeptType;
        }
        #region Members Field
        //评分模板服务
        private clsGradeDomain m_objDomain = null;
        /// <summary>
        /// Domain objects are created lazily the first time a method needs them.
        /// </summary>
        private clsGradeItemDomain m_objItemDomain = null;
        private clsCaseGradedDomain m_objResultDomain = null;
        //数据及控件集合
        private clsGrade_VO[] mGradeVOs = null;
        /// <summary>
        /// Each template tab maps to the same collection handed to its ctlGradeItems, so check and
        /// score changes made in the tab are seen when results are shown or saved.
        /// </summary>
        private Dictionary<TabItem, ObservableCollection<clsGradeItemNotify>> m_dicAllItems = new Dictionary<TabItem, ObservableCollection<clsGradeItemNotify>>();
        //保存评分结果VO
        private clsGradeResult_VO m_objResult = null;
        //评分总分
        private float fScore = 0;
        //扣分等级
        private int iDeductGrade = 0;
        //已有评分结果
        private Dictionary<string, clsGradeResultDetail_VO> dicDetails = new Dictionary<string, clsGradeResultDetail_VO>();
        //是否被修改
        private bool m_blnIsChanged = false;
        //选中病历       
        private clsEmrPatientSessionInfo_VO objSelectSection = null;
        /// <summary>
        /// Last bed reported by the selector; only used to fill the patient name.
        /// </summary>
        clsEmrBed_VO objCurrentBed = null;
        #endregion
        /// <summary>
        /// 初始化评分模板
        /// </summary>
        private void showGrade()
        {
            // A failed or empty load leaves the existing tabs untouched.
            mGradeVOs = loadGrade();            
            if (mGradeVOs == null) return;
            
            //清除原有内容            
            for (int i = tabGrade.Items.Count - 2; i >= 0; i--)
            {
                // Removes every tab except the last one, which stays as a fixed trailing tab;
                // walking backwards keeps the indices valid. With 4 items, indices 2, 1 and 0 are
                // removed.
                tabGrade.Items.RemoveAt(i);
            }

            m_dicAllItems.Clear();
            ctlGradeItems ctlG = null;

            foreach (clsGrade_VO gVO in mGradeVOs)
            {
                TabItem ti = new TabItem();
                ti.Header = gVO.m_strTitle;
                ti.Tag = gVO;

                ctlG = new ctlGradeItems();
                // Every template control reports score changes to ctlG_ScoreChanged, which
                // recomputes totals across all tabs.
                ctlG.ScoreChanged += new EventHandler(ctlG_ScoreChanged);
                m_dicAllItems[ti] = loadGradeItem(gVO.m_strGradeId);
                ctlG.m_mSetData(m_dicAllItems[ti],gVO);
                ti.Content = ctlG;
                // Inserting at Count-1 keeps the fixed tab last, and templates appear in array
                // order before it.
                tabGrade.Items.Insert((tabGrade.Items.Count - 1), ti);
            }           
        }

        /// <summary>
        /// 加载评分模板
        /// </summary>
        private clsGrade_VO[] loadGrade()
        {
            clsGrade_VO[] gVOs = null;
            try
            {
                if (m_objDomain == null) m_objDomain = new clsGradeDomain();
                m_objDomain.m_lngGetGrade(out gVOs);
            }
            catch (Exception ex)
            {
                // Errors are only shown to the user; the caller then gets null.
                MessageBox.Show(ex.Message);
            }
            return gVOs;
        }

        /// <summary>
        /// 加载评分结果
        /// </summary>
        private clsGradeResult_VO loadGradeResult(string p_InPatientId)
        {
            if (m_objResultDomain == null) m_objResultDomain = new clsCaseGradedDomain();
            clsGradeResult_VO _objResult = null;
            // Uses the inpatient date of objSelectSection, so the selected session must be
            // assigned before this call.
            m_objResultDomain.m_lngGetGradeResultByInPatientId(p_InPatientId, objSelectSection.m_dtmHISInpatientDate, out _objResult);
            return _objResult;
        }

        /// <summary>
        /// 加载评分项目
        /// </summary>
        private ObservableCollection<clsGradeItemNotify> loadGradeItem(string p_strGradeId)
        {
            clsGradeItem_VO[] vos = null;
            ObservableCollection<clsGradeItemNotify> _objItemVoList = new ObservableCollection<clsGradeItemNotify>();
            try
            {
                if (m_objItemDomain == null) m_objItemDomain = new clsGradeItemDomain();
                long lngRes = m_objItemDomain.m_lngGetGradeItemByGradeID(p_strGradeId, out vos);
                 
                clsGradeItemNotify itemVO = null;
                // A null item array yields an empty collection, giving an empty tab rather than an
                // error.
                if (vos != null)
                {
                    foreach (clsGradeItem_VO item in vos)
                    {
                        itemVO = new clsGradeItemNotify(item);

                        _objItemVoList.Add(itemVO);
                    }
                }
               
            }
            catch (Exception ex)
            {
                // After an exception, the items added so far are still returned.
                MessageBox.Show(ex.Message);
            }
            return _objItemVoList;
        }

        /// <summary>
        /// 加载扣分明细
        /// </summary>
        private void loadDetails(string p_strGradedId)
        {
            // Cleared first so details from a previous result never carry over.
            dicDetails.Clear();

            if (m_objResultDomain == null) m_objResultDomain = new clsCaseGradedDomain();
            clsGradeResultDetail_VO[] vos = null;
            m_objResultDomain.m_lngGetGradeDetail(p_strGradedId, out vos);

            if (vos != null)
            {
                foreach (clsGradeResultDetail_VO vo in vos)
                {
                    // Keyed by item id; items with a null id are skipped and a later duplicate id
                    // replaces an earlier one.
                    if (vo.m_strItemId != null)
                        dicDetails[vo.m_strItemId] = vo;
                }
            }
        }

        /// <summary>
        /// 显示评分结果
        /// </summary>
        private void showResult()
        {
            foreach (ObservableCollection<clsGradeItemNotify> observeColl in m_dicAllItems.Values)
            {
                foreach (clsGradeItemNotify itemVO in observeColl)
                {
                    // Unmatched items are only unchecked and keep their current score, so this
                    // relies on clearData having reset scores just before.
                    if (dicDetails.ContainsKey(itemVO.m_strItemId))
                    {
                        itemVO.m_floatScoreResult = dicDetails[itemVO.m_strItemId].m_fRealDeduct;
                        itemVO.m_blnIsChecked = true;
                    }
                    else
                        itemVO.m_blnIsChecked = false;
                }
            }
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        private void clearData()
        {
            foreach (ObservableCollection<clsGradeItemNotify> observeColl in m_dicAllItems.Values)
            {
                foreach (clsGradeItemNotify itemVO in observeColl)
                {
                    itemVO.m_blnIsChecked = false;
                    // Resets the item's result to its default deduction score from the template.
                    itemVO.m_floatScoreResult = itemVO.m_floatDeductsScore;
                }
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
        }

        private void label1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            
        }

        private void btnMin_Click(object sender, RoutedEventArgs e)
        {

        }

        private void btnMax_Click(object sender, RoutedEventArgs e)
        {
        }

        private void ctlAreaPatientSelected1_evtAreaChanged(object sender, clsAreaDataEventArg e)
        {
         
        }

        private void ctlAreaPatientSelected1_evtBedChanged(object sender, clsBedDataEventArg e)
        {
            objCurrentBed = e.CurrentBed;
            if (objCurrentBed != null)
            {
                // Assumes the bed always has an in-bed patient object.
                tbPatient.Text = e.CurrentBed.m_objInbedPatient.m_strLASTNAME_VCHR;
            }
        }

        private void ctlAreaPatientSelected1_evtSelectedSessionChanged(object sender, clsSelectedSessionChangeEventArg e)
        {
            // With unsaved changes, answering No sets e.Cancel so the selector keeps the old
            // session and nothing here is reset.
            if (m_blnIsChanged)
            {
                if (MessageBox.Show("是否放弃当前评分，切换到另外的病历进行评分", "", MessageBoxButton.YesNo) == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Reset before loading so a session without a saved result shows a blank form.
            clearData();
            dicDetails.Clear();

            objSelectSection = e.CurrentSelectedSession;
            if (objSelectSection != null)
            {
                m_objResult = loadGradeResult(objSelectSection.m_strHISInpatientId);

                // Only a result with status 0 has its description and details loaded into the
                // items; other results leave the items cleared.
                if (m_objResult != null && m_objResult.m_intStatus_int==0)
                {
                    txtIssueDesc.Text = m_objResult.m_strIssueDesc_vchr;
                    loadDetails(m_objResult.m_strGradedID);
                    showResult();
                }
                // Grading is enabled for any selected session, even one with no saved result.
                tabGrade.IsEnabled = true;
                // tbNew shows only when a result object exists but has no graded id yet.
                if (m_objResult == null)
                    tbNew.Visibility = Visibility.Collapsed;
                else
                    tbNew.Visibility = string.IsNullOrEmpty(m_objResult.m_strGradedID) ? Visibility.Visible : Visibility.Collapsed;
            }
            else
                tabGrade.IsEnabled = false;
        }

        private void ctlAreaPatientSelected1_evtSessionSelected(object sender, clsSessionEventArg e)
        {
            
        }

        /// <summary>
        /// 保存评分结果
        /// </summary>
        private void save()
        {           
            // Nothing is written unless an item changed and a result object was loaded for the
            // session.
            if (m_blnIsChanged && m_objResult != null)
            {                
                m_objResult.m_floatScore_float = fScore;
                m_objResult.m_intDeductGrade = iDeductGrade;
                m_objResult.m_strIssueDesc_vchr = txtIssueDesc.Text;
                m_objResult.m_strRecorderId_chr = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;

                if (m_objResultDomain == null) m_objResultDomain = new clsCaseGradedDomain();
                string strError = string.Empty;
                // Passed by ref so the domain can fill in m_strGradedID; the detail save below
                // needs that id to link new details.
                long lngRes = m_objResultDomain.m_lngSaveCaseGraded(ref m_objResult);
                if (lngRes > 0 && !string.IsNullOrEmpty(m_objResult.m_strGradedID))
                {
                    bool bl = saveDetail();
                    if (bl)
                        MessageBox.Show("保存评分结果成功");
                    else
                        MessageBox.Show("保存评分具体信息是出现错误！");
                }
                else
                    MessageBox.Show("保存评分结果是出现错误！");
            }
            // The flag is cleared on every path, so switching sessions afterwards won't prompt.
            m_blnIsChanged = false;
        }

        /// <summary>
        /// 保存评分选中项
        /// </summary>
        private bool saveDetail()
        {
            // Three batches are built: new details, details to update and detail ids to delete.
            List<clsGradeResultDetail_VO> lstVOs = new List<clsGradeResultDetail_VO>();
            List<clsGradeResultDetail_VO> lstUpdateVOs = new List<clsGradeResultDetail_VO>();
            List<string> lstDelIds = new List<string>();

            long lngRes = 0;
            bool blnIsSuccess = true;
            clsGradeResultDetail_VO vo = null;
            foreach (ObservableCollection<clsGradeItemNotify> observeColl in m_dicAllItems.Values)
            {
                foreach (clsGradeItemNotify itemVO in observeColl)
                {
                    if (itemVO.m_blnIsChecked)
                    {
                        // Checked and already saved means update; checked and new means insert
                        // under the current graded id; unchecked and saved means delete by detail
                        // id; unchecked and unsaved needs nothing.
                        if (dicDetails.ContainsKey(itemVO.m_strItemId))
                        {
                            // m_floatScoreResult is nullable and read with .Value, so a checked
                            // item must have a score.
                            dicDetails[itemVO.m_strItemId].m_fRealDeduct = itemVO.m_floatScoreResult.Value;
                            lstUpdateVOs.Add(dicDetails[itemVO.m_strItemId]);
                        }
                        else
                        {
                            vo = new clsGradeResultDetail_VO();
                            vo.m_fRealDeduct = itemVO.m_floatScoreResult.Value;
                            vo.m_strGradedId = m_objResult.m_strGradedID;
                            vo.m_strItemId = itemVO.m_strItemId;
                            lstVOs.Add(vo);
                        }
                    }
                    else
                    {
                        if (dicDetails.ContainsKey(itemVO.m_strItemId))
                        {
                            lstDelIds.Add(dicDetails[itemVO.m_strItemId].m_strDetailId);
                        }
                    }
                }
            }

            if (m_objResultDomain == null) m_objResultDomain = new clsCaseGradedDomain();

            if (lstVOs.Count > 0)
            {
                lngRes = m_objResultDomain.m_lngSaveGradeDetail(lstVOs.ToArray());
                // All three batches are still attempted; the result becomes false once any call
                // returns zero or less and stays false.
                if (blnIsSuccess && lngRes <= 0)
                    blnIsSuccess = false;
            }
            if (lstUpdateVOs.Count > 0)
            {
                lngRes = m_objResultDomain.m_lngUpdateGradeDetail(lstUpdateVOs.ToArray());
                if (blnIsSuccess && lngRes <= 0)
                    blnIsSuccess = false;
            }
            if (lstDelIds.Count > 0)
            {
                lngRes = m_objResultDomain.m_lngDelGradedDetail(lstDelIds.ToArray());
                if (blnIsSuccess && lngRes <= 0)
                    blnIsSuccess = false;
            }

            lstVOs = null;
            lstUpdateVOs = null;
            lstDelIds = null;
            return blnIsSuccess;
        }

        /// <summary>
        /// Recomputes the total deduction, the worst grade and the summary from all template tabs,
        /// not just the one that changed.
        /// </summary>
        private void ctlG_ScoreChanged(object sender, EventArgs e)
        {
            m_blnIsChanged = true;
            btnSave.Content="保存*";
            fScore = 0;
            // Starts at -1, meaning no template reported a grade, so any grade of 0 or more
            // replaces it.
            iDeductGrade = -1;
            string strGrade = string.Empty;
            StringBuilder sb = new StringBuilder();
            
            // Every item in the tab control is cast to TabItem; only tabs whose content is a
            // ctlGradeItems are counted, so the fixed last tab is skipped.
            foreach (TabItem ti in tabGrade.Items)
            {
                if (ti.Content is ctlGradeItems)
                {
                    ctlGradeItems ctl = ti.Content as ctlGradeItems;
                    fScore = fScore + ctl.m_fScore;
                    if (ctl.m_intDeductGrade > iDeductGrade)
                        iDeductGrade = ctl.m_intDeductGrade;
                    clsGrade_VO gvo = (clsGrade_VO)ti.Tag;
                    strGrade = string.Empty;
                    // A grade of 1 is labelled 乙级 and 2 is labelled 丙级; any other value leaves the
                    // label empty.
                    if (ctl.m_intDeductGrade == 1)
                        strGrade = "\"乙级\"";
                    else if (ctl.m_intDeductGrade == 2)
                        strGrade = "\"丙级\"";
                    // A line reads like "    Title扣3分, 至少有一项被评为:"乙级"", and the grade phrase is
                    // added only when the grade is 0 or more.
                    sb.Append(string.Format("    {0}扣{1}分{2}{3}{4}", gvo.m_strTitle, ctl.m_fScore, ctl.m_intDeductGrade >= 0 ? ", 至少有一项被评为:" : "" ,strGrade,Environment.NewLine));
                    // The tab item's template must contain an Image named imgState.
                    Image img = (Image)ti.Template.FindName("imgState", ti);

                    // No deduction and no grade clears the icon. A deduction under 5 with no grade
                    // shows gradeG, e.g. 3 points. Anything else, e.g. 6 points or any grade,
                    // shows gradeO.
                    if (ctl.m_fScore == 0 && ctl.m_intDeductGrade == -1)
                    {
                        img.Source = null;
                    }
                    else if (ctl.m_fScore < 5 && ctl.m_intDeductGrade == -1)
                    {
                        img.Source = new BitmapImage(new Uri(@"pack://application:,,,/Emr.EditorTool;component/Images/gradeG.png", UriKind.RelativeOrAbsolute));
                    }
                    else
                    {
                        img.Source = new BitmapImage(new Uri(@"pack://application:,,,/Emr.EditorTool;component/Images/gradeO.png", UriKind.RelativeOrAbsolute));
                    }

                }
            }
            sb.Append(Environment.NewLine);
            sb.Append(string.Format("总计扣分：{0}分", fScore));
            strGrade = string.Empty;
            // The score is 100 minus the total deduction. Total 26 gives 74, so 丙级; total 12 gives
            // 88, so 乙级; total 8 with no grade gives 92, so 甲级. A grade of 2 from any tab forces
            // 丙级 and a grade of 1 forces at least 乙级.
            if (iDeductGrade == 2 || (100 - fScore) < 75)
                strGrade = "丙级";
            else if (iDeductGrade == 1 || ((100 - fScore) >= 75 && (100 - fScore) < 90))
                strGrade = "乙级";
            else
                strGrade = "甲级";

            // The same grade text goes to both displays; the summary lists one line per template
            // followed by the total.
            txtDeductGrade.Text = strGrade;
            tbGrade.Text = strGrade;
            txtDeScore.Text = fScore.ToString();
            tbDeScoreDesc.Text = sb.ToString();
            
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            save();
            // The star is removed whether or not the save succeeded.
            btnSave.Content = "保存";
        }

        private void label1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            
        }

        private void RepeatButtonDown_Click(object sender, RoutedEventArgs e)
        {
            if (ctlTabControlScrollViewer != null)
            {
                // Scrolls the tab strip one line; the viewer is assumed to come from the
                // template's PART_ScrollViewer.
                ctlTabControlScrollViewer.LineDown();
            }
        }

        private void RepeatButtonUp_Click(object sender, RoutedEventArgs e)
        {
            if (ctlTabControlScrollViewer != null)
            {
                ctlTabControlScrollViewer.LineUp();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Template parts exist only after the control is loaded, so the scroll viewer is
            // looked up here rather than in the constructor.
            ctlTabControlScrollViewer = tabGrade.Template.FindName("PART_ScrollViewer", tabGrade) as ScrollViewer;
        }
    }
}
