/*
 * Lists a department's cases for quality control that the domain reports as lacking records. The
 * user picks a department (or falls back to the logged-in employee's default inpatient
 * department), an optional case-name keyword and an optional creation date range. btnSearch_Click
 * validates these, turns on the busy indicator and runs m_mthSearch on a background thread through
 * delegate BeginInvoke. m_mthSearch loads the department's in-bed patients, passes their register
 * ids to the domain's lacking-case query, copies the results into clsQuanlityVO items and binds
 * them to dgCase on the UI thread. The busy indicator is turned off either there or, if the search
 * throws, in the async callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using EmrControl.Domain;
using Emr.EditorToolValueObject;
using System.Data;
using jalmeDor.Base.Global.Info;

namespace EmrControl
{
    /// <summary>
    /// ctlCaseRelationQC.xaml 的交互逻辑
    /// </summary>
    public partial class ctlCaseRelationQC : UserControl
    {
        // 实例化医疗质控部门的领域模型
        clsQuanlityControlDomain m_objDomain = null;
        //获取当前选择的科室Id
        string m_strSelectedDeptId = string.Empty;
        /// <summary>
        /// Holds the width of the last column whose header reported a size change.
        /// </summary>
        private double width = 0;
        public ctlCaseRelationQC()
        {
            this.InitializeComponent();
            m_objDomain = new clsQuanlityControlDomain();
        }

        /// <summary>
        /// 当前选择的科室
        /// </summary>
        public ComboBox m_ctlDept
        {
            get { return cmbDept; }
        }

        /// <summary>
        /// busy指示器
        /// </summary>
        public BusyIndicator m_bidBusy { get; set; }

        /// <summary>
        /// 每次下拉菜单点击的时候重置选择的科室
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDepts_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The item is read through dynamic binding, so at runtime it must expose an m_strId
            // member or a binder exception is thrown.
            dynamic objSelectedType = cmbDept.SelectedItem;
            if (objSelectedType != null)
            {
                // A cleared selection leaves the previous department id in place.
                m_strSelectedDeptId = objSelectedType.m_strId;
            }
        }

        /// <summary>
        /// 查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            string strDeptId = string.Empty;
            string strCaseName = txtkeyWord.Text.Trim();
            //如果选择了科室，则使用选中的科室
            //否则使用登录人默认的科室
            if (string.IsNullOrEmpty(m_strSelectedDeptId))
                strDeptId = clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID;
            else strDeptId = m_strSelectedDeptId;

            // Reached when neither a selected nor a default department exists; the method returns
            // before the busy indicator is touched.
            if (string.IsNullOrEmpty(strDeptId))
            {
                MessageBox.Show("请选择科室。", "提示", MessageBoxButton.OK);
                return;
            }

            // m_bidBusy is assigned from outside and may be null, so every use checks it.
            if (m_bidBusy != null)
                m_bidBusy.IsBusy = true;

            Action<string, string, DateTime,DateTime> a = new Action<string, string, DateTime,DateTime>(this.m_mthSearch);
            // DateTime.MinValue is passed to the domain when no date is picked.
            DateTime dateStart = DateTime.MinValue;
            DateTime dateEnd = DateTime.MinValue;
            if (dtpCreateDateStart.SelectedDate != null)
                dateStart = (DateTime)dtpCreateDateStart.SelectedDate;
            if (dtpCreateDateEnd.SelectedDate != null)
            {
                DateTime tm= (DateTime)dtpCreateDateEnd.SelectedDate;
                // Makes the end bound inclusive of the whole picked day: day D at 00:00 plus one
                // day minus one second gives D 23:59:59.
                tm = tm.AddDays(1);
                tm = tm.AddSeconds(-1);
                dateEnd = tm;
            }
            // EndInvoke rethrows any exception from m_mthSearch; the handler then marshals to the
            // UI thread to clear the busy indicator and show the message, because on failure
            // m_mthSearch never reaches its own reset.
            a.BeginInvoke(strDeptId, strCaseName, dateStart, dateEnd, new AsyncCallback(ar =>
                {
                    try
                    {
                        a.EndInvoke(ar);
                    }
                    catch (Exception ex)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                if (m_bidBusy != null)
                                    m_bidBusy.IsBusy = false;
                                MessageBox.Show(ex.Message, "提示", MessageBoxButton.OK);
                            }));
                    }
                }), null);
        }

        /// <summary>
        /// 根据科室查询病人信息需要异步调用
        /// </summary>
        /// <param name="p_strSelDeptId">病人对应的科室</param>
        /// <param name="p_strCaseName">病历名称</param>
        /// <param name="p_dtmStart">开始时间</param>
        /// <param name="p_dtmEnd">结束时间</param>
        private void m_mthSearch(string p_strSelDeptId, string p_strCaseName, DateTime p_dtmStart, DateTime p_dtmEnd)
        {
            clsCaseQuanlityControlVO[] arlCaseInfo = null;
            List<clsQuanlityVO> lstQuanlity = null;
            // When this returns null, lstQuanlity stays null and the grid is bound to null, which
            // empties it.
            DataTable dtbInHosPatient = m_objDomain.m_objGetInBedInfoByDeptID(p_strSelDeptId);
            List<string> lstRegisterId = new List<string>();
            if (dtbInHosPatient != null)
            {
                foreach (DataRow dr in dtbInHosPatient.Rows)
                {
                    // Convert.ToString turns a DBNull register id into an empty string, so every
                    // row adds one entry.
                    lstRegisterId.Add(Convert.ToString(dr["registerid_chr"]));
                }
                m_objDomain.m_lngGetLackCase(lstRegisterId.ToArray(), p_strCaseName, p_dtmStart, p_dtmEnd, out arlCaseInfo);
                if (arlCaseInfo != null)
                {
                    lstQuanlity = new List<clsQuanlityVO>();
                    foreach (var c in arlCaseInfo)
                    {
                        // Null results are skipped, so the grid may hold fewer rows than the
                        // domain returned.
                        if (c == null)
                            continue;
                        clsQuanlityVO tmp = new clsQuanlityVO
                        {
                            m_strCaseID = c.m_strCaseID,
                            m_strCaseName = c.m_strCaseName,
                            m_strDeptId = c.m_strDeptId,
                            m_strDeptName = c.m_strDeptName,
                            m_strCaseCreateDate = c.m_strCaseCreateDate,
                            m_strCaseCreatorId = c.m_strCaseCreatorId,
                            m_strCaseCreatorName = c.m_strCaseCreatorName,
                            m_strPatientName =c.m_strPatientName,
                            m_strLackCaseNames = c.m_strLackCaseNames
                        };
                        lstQuanlity.Add(tmp);
                    }
                }
            }
            // Invoke blocks the worker until the UI thread has bound the grid, so the async
            // callback runs only after the results are shown.
            this.Dispatcher.Invoke(new Action(() =>
            {
                if (m_bidBusy != null)
                    m_bidBusy.IsBusy = false;

                dgCase.ItemsSource = lstQuanlity;
            }));
        }

        /// <summary>
        /// 列改改变大小时同步调整宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ColumnHeader_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Width.Value is the numeric part of the column's DataGridLength, read whatever its
            // unit type is.
            if (e.Source == null)
                return;
            DataGridColumnHeader dch = e.Source as DataGridColumnHeader;
            DataGridColumn dc = dch.Column;
            if (dc != null)
                width = dc.Width.Value;
        }

        private void dgCase_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
           
        }
    }
}
