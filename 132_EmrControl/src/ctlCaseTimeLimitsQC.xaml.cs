/*
 * Lists cases of patients currently in bed in one department, with the time-limit finished status
 * that the domain object returns for each, in the case grid. A search click picks the department
 * (the remembered combo choice, or else the logged-in employee's default inpatient department) and
 * builds a date range from the optional pickers. It then sets the busy indicator and hands the
 * work to a thread-pool thread. There m_mthSearch loads registration ids, queries the domain, and
 * copies each case into a display object. It then returns to the UI thread to clear busy and bind
 * the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using jalmeDor.Base.Gui;
using Emr.EditorToolValueObject;
using EmrControl.Domain;
using jalmeDor.Base.Global.Info;

namespace EmrControl
{
    public partial class ctlCaseTimeLimitsQC : UserControl
    {
        /// <summary>
        /// Exposes the department combo box; its items need an m_strId member, read dynamically
        /// when the selection changes.
        /// </summary>
        public ComboBox m_ctlDept
        {
            get { return cmbDept; }
        }
        /// <summary>
        /// Optional: when it is null, no busy state is shown or cleared.
        /// </summary>
        public BusyIndicator m_bidBusy { get; set; }

        clsQuanlityControlDomain m_objDomain = null;

        /// <summary>
        /// Empty until a department is picked; later clearing the combo leaves the previous id in
        /// place.
        /// </summary>
        private string m_strSelectedDeptId = string.Empty;

        public ctlCaseTimeLimitsQC()
        {
            InitializeComponent();
            m_objDomain = new clsQuanlityControlDomain();
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            string strSelDeptId = string.Empty;

            string strCaseName = txtkeyWord.Text.Trim();


            //selected item is null, use login employee's default IPD deptid as search condition.
            if (string.IsNullOrEmpty(m_strSelectedDeptId))
                strSelDeptId = clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID;
            else
                strSelDeptId = m_strSelectedDeptId;

            // With no choice and no employee default the search is refused with a prompt.
            if (string.IsNullOrEmpty(strSelDeptId))
            {
                MessageBox.Show("请选择科室。", "提示", MessageBoxButton.OK);
                return;
            }

            if (m_bidBusy != null)
                m_bidBusy.IsBusy = true;

            // Delegate BeginInvoke runs the search on a thread-pool thread and is supported only
            // on .NET Framework.
            Action<string, string, DateTime, DateTime> CallAsync = new Action<string, string, DateTime, DateTime>(m_mthSearch);

            // DateTime.MinValue marks a bound the user left unset; the domain receives it as is.
            DateTime dtmStart = DateTime.MinValue;
            DateTime dtmEnd = DateTime.MinValue;
            if (dtpCreateDateStart.SelectedDate.HasValue)
                dtmStart = dtpCreateDateStart.SelectedDate.Value;
            if (dtpCreateDateEnd.SelectedDate.HasValue)
            {
                dtmEnd = dtpCreateDateEnd.SelectedDate.Value;
                // Pushes the end to the last second of the chosen day: D 00:00:00 plus one day
                // minus one second gives D 23:59:59.
                dtmEnd = dtmEnd.AddDays(1);
                dtmEnd = dtmEnd.AddSeconds(-1);
            }
            CallAsync.BeginInvoke(strSelDeptId, strCaseName, dtmStart, dtmEnd, new AsyncCallback(ar =>
                {
                    try
                    {
                        // Rethrows whatever m_mthSearch threw; only then is busy cleared here and
                        // the message shown, since success clears it in the worker.
                        CallAsync.EndInvoke(ar);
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
        /// Worker-thread body; reads no controls and updates the grid only through the Dispatcher.
        /// </summary>
        private void m_mthSearch(string p_strSelDeptId, string p_strCaseName, DateTime p_dtmStart, DateTime p_dtmEnd)
        {
            clsCaseQuanlityControlVO[] arrObjCase = null;

            // Rows are expected to hold registerid_chr; an empty table yields an empty id array,
            // which is still sent to the domain.
            DataTable dtbRegIds = m_objDomain.m_objGetInBedInfoByDeptID(p_strSelDeptId);
            var regIds = new List<string>();
            // Remains null if the table or the case array is null, which leaves the grid bound to
            // null.
            List<clsQuanlityVO> lstQuanlity = null;
            if (dtbRegIds != null)
            {
                foreach (DataRow dr in dtbRegIds.Rows)
                {
                    regIds.Add(Convert.ToString(dr["registerid_chr"]));
                }

                string[] arrRegId = regIds.ToArray();

                // Only the out array is used; the returned value is discarded.
                m_objDomain.m_lngGetTimeLimitState(arrRegId, p_strCaseName, p_dtmStart, p_dtmEnd, out arrObjCase);

                if (arrObjCase != null)
                {
                    lstQuanlity = new List<clsQuanlityVO>();
                    foreach (clsCaseQuanlityControlVO objCaseVo in arrObjCase)
                    {
                        // Skips null entries from the domain.
                        if (objCaseVo == null) continue;

                        lstQuanlity.Add(new clsQuanlityVO()
                        {
                            m_strCaseID = objCaseVo.m_strCaseID
                            ,
                            m_strCaseName = objCaseVo.m_strCaseName
                            ,
                            m_strDeptId = objCaseVo.m_strDeptId
                            ,
                            m_strDeptName = objCaseVo.m_strDeptName
                            ,
                            m_strCaseCreateDate = objCaseVo.m_strCaseCreateDate
                            ,
                            m_strCaseCreatorId = objCaseVo.m_strCaseCreatorId
                            ,
                            m_strCaseCreatorName = objCaseVo.m_strCaseCreatorName
                            ,
                            m_strPatientName = objCaseVo.m_strPatientName
                            ,
                            m_strTimeLimitFinishedStatus = objCaseVo.m_strTimeLimitFinishedStatus
                        });
                    }
                }
            }
            // Synchronous marshal to the UI thread; the worker waits until the grid is bound.
            this.Dispatcher.Invoke(new Action(() =>
            {
                if (m_bidBusy != null)
                    m_bidBusy.IsBusy = false;
                this.dgCase.ItemsSource = lstQuanlity;
            }));
        }


        /// <summary>
        /// Remembers the chosen department id for the next search.
        /// </summary>
        private void cmbDepts_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            dynamic info = cmbDept.SelectedItem;

            if (info != null)
            {
                m_strSelectedDeptId = info.m_strId;
            }
        }
    }
}
