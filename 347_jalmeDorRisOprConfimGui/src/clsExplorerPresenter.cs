/*
 * Drives a requisition explorer view. When the view is attached, the presenter wires the view's
 * events and fills in the module title, the modality list and the requisition show types from the
 * system configuration service. When the view reports that it has loaded, a requisition list
 * control is created inside the view's container and a query for the current day is run. Each
 * query is stored in a shared field and executed on a background thread. Selecting a list item
 * sets which buttons are enabled, and confirming opens a charge-confirmation dialog that re-runs
 * the last query when it is accepted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Ris.Base.Gui;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ris.Opr.Confim.Gui
{
	public class clsExplorerPresenter : clsPresenter<IExplorerView>			//展示层，View显示时的动作
	{
        /// <summary>
        /// Requisition list created in View_OnLoaded. The confirm, query and selection handlers all
        /// act on it, so they depend on the load event having fired first.
        /// </summary>
        private IRequisitionView m_ctlCurrentView;
        /// <summary>
        /// Settings of the current employee, read in View_OnLoaded. Only its RequisitionType entry
        /// is used, as a fallback list of show types.
        /// </summary>
        private clsUserConfigurationCollection m_objCurrentConfiguration;
		/// <summary>
		///控件加载操作
		/// </summary>
		protected override void OnViewSet()
		{
            wireEvents();

            Inf_clsSystemConfigSvc svc = clsServiceProxyFactory.Create<Inf_clsSystemConfigSvc>();
            string strModuleName = string.Empty;
            string strModalities = string.Empty;
            // The module ID comes from the view. The service returns the module's display name and
            // a comma-separated list of modalities.
            svc.m_lngGetModuleInfo(this.View.m_StrModuleID, out strModuleName, out strModalities);

            this.View.m_StrText = strModuleName;
            this.View.m_StrModalities = strModalities;
           
            string[] modalities = null;
            // An empty modality string leaves modalities null, so the loop is skipped and the show
            // type keeps whatever value it already had.
            if (!string.IsNullOrEmpty(strModalities))
                modalities = strModalities.Split(',');
            string strType = string.Empty;
            string strShowTypes = string.Empty;
            if (modalities != null)
            {
                foreach (string sType in modalities)
                {
                    // Each modality is looked up in turn, and its show types are appended with a
                    // trailing comma. For example, modalities "CT,MR" that return "A" and "B"
                    // build "A,B,", and the check below trims this to "A,B".
                    svc.m_lngGetModalityInfo(sType, out strType, out strShowTypes);
                    this.View.m_StrShowType += strShowTypes + ",";
                }
            }
	        if (!string.IsNullOrEmpty(this.View.m_StrShowType) && this.View.m_StrShowType.EndsWith(","))
	        {
                this.View.m_StrShowType = this.View.m_StrShowType.Remove(this.View.m_StrShowType.Length - 1, 1);
	        }
        }
        /// <summary>
        /// 交叉绑定事件句柄
        /// </summary>
        private void wireEvents()
        {
            base.View.RegisterClicked += new EventHandler(View_RegisterClicked);
            base.View.FilterChanged += new EventHandler<FilterEventArgs>(View_FilterChanged);
            base.View.QueryClicked += new EventHandler<QueryEventArgs>(View_QueryClicked);
            base.View.ConfirmClicked += new EventHandler(View_ConfirmClicked);
            base.View.OnLoaded += new EventHandler(View_OnLoaded);
        }
        /// <summary>
        /// view加载后加载请求列表控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void View_OnLoaded(object sender, EventArgs e)
        {
            clsConfigurationManager objMgr = new clsConfigurationManager();
            // The configuration is looked up by the logged-in employee's ID.
            this.m_objCurrentConfiguration = objMgr[jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR];

            this.m_ctlCurrentView = new frmRequisitionList();
            this.m_ctlCurrentView.OnItemSelected += new EventHandler<RecordEventArgs>(View_OnItemSelected);
            // When the modalities produced no show types, the employee's RequisitionType setting
            // is used instead.
            if (string.IsNullOrEmpty(base.View.m_StrShowType))
            {
                base.View.m_StrShowType = m_objCurrentConfiguration["RequisitionType"];
            }
            // The comma-separated show types become the list of requisition types that the list
            // control displays.
            List<string> lstShowType = new List<string>(base.View.m_StrShowType.Split(','));
            this.m_ctlCurrentView.m_mthSetDisplayTypeList(lstShowType);
            this.m_ctlCurrentView.m_StrModalities = base.View.m_StrModalities;
            if (m_ctlCurrentView != null)
            {
                m_ctlCurrentView.m_mthShow(base.View.m_ctlViewContainer);
                QueryEventArgs objQuery = new QueryEventArgs();
                jalmeDor.Base.Global.Info.clsGetCurrentTime objTime = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
                DateTime dtmNow = objTime.m_dtmDateTimeNow();
                // The initial query covers the whole current day according to the time source. A
                // reading of 14:30 gives 00:00:00 to 23:59:59 of the same date, which are passed
                // as the start and end parameters.
                objQuery.m_lstParam.Add(DateTime.Parse(dtmNow.ToString("yyyy-MM-dd 00:00:00")));
                objQuery.m_lstParam.Add(DateTime.Parse(dtmNow.ToString("yyyy-MM-dd 23:59:59")));
                // Called directly with a null sender, so the first load takes the same background
                // query path as a user query.
                this.View_QueryClicked(null, objQuery);
            }
        }
        /// <summary>
        ///　确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void View_ConfirmClicked(object sender, EventArgs e)
        {

            try
            {
                // Nothing happens unless a record is selected. The dialog is opened with that
                // record's apply ID.
                if (this.m_ctlCurrentView.m_objSelectedRecord != null)
                {
                    frmChargeConfirm frmRegis = new frmChargeConfirm(m_ctlCurrentView.m_objSelectedRecord.m_strApplyID);
                    // Only an OK result refreshes the list, by re-running the last stored query.
                    if (frmRegis.ShowDialog() == DialogResult.OK)
                        View_QueryClicked(null, this.m_objCurrentQuery);
   
                }
   
            }
            catch (NullReferenceException ex)
            {
                // A null reference is logged and then reported to the user as a failure to reach
                // the middleware.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(ex, false);
                MessageBox.Show("获取中间件失败，请检查相关配置");
            }
            catch (Exception ex)
            {
                // Any other exception is logged and reported as a failure to read the database.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(ex, false);
                MessageBox.Show("读取数据库失败，请检查相关配置");
            }

	    }

        /// <summary>
        /// Last query issued. It is set on the UI thread, read by the background loader and reused
        /// by the refresh after a confirmation.
        /// </summary>
        private QueryEventArgs m_objCurrentQuery;
        /// <summary>
        /// View发出条件查询指令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void View_QueryClicked(object sender, QueryEventArgs e)
        {
            m_objCurrentQuery = e;
            // Loading runs on a separate thread so the UI thread is not held up. IsBackground lets
            // the process exit without waiting for this thread.
            System.Threading.Thread thrGetList = new System.Threading.Thread(
                new System.Threading.ThreadStart(m_mthGetList));
            thrGetList.IsBackground = true;
            thrGetList.Start();
        }
        private void m_mthGetList()
        {
            try
            {
                // A null query calls the parameterless overload. Otherwise the first two
                // parameters are read as the start and end date-times.
                if (this.m_objCurrentQuery == null)
                    m_ctlCurrentView.m_mthGetRequisitionList();
                else
                    m_ctlCurrentView.m_mthGetRequisitionList(
                     Convert.ToDateTime(m_objCurrentQuery.m_lstParam[0]), Convert.ToDateTime(m_objCurrentQuery.m_lstParam[1]));
            }
            catch
            {
                // Any failure from the list control is caught here and shown as a generic error
                // message.
                MessageBox.Show("查询数据时发生未知异常，请联系管理员处理");
            }
            finally
            { 

            }
        }
        /// <summary>
        /// 当control中选中的条目发生变化时，设置按钮的可用性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void View_OnItemSelected(object sender, RecordEventArgs e)
        {
            // A null selection leaves the buttons as they are. Status values "4" and "3" disable
            // confirmation, and every other status enables it. Registration is enabled for any
            // non-null record.
            if (e.SelectedRecord == null)
            {
            }
            else if (e.SelectedRecord.m_strSTATUS_INT == "4")
            {
                base.View.m_mthEnableConfirm(false);
                base.View.m_mthEnableRegister(true);
            }
            else if (e.SelectedRecord.m_strSTATUS_INT == "3")
            {
                base.View.m_mthEnableConfirm(false);
                base.View.m_mthEnableRegister(true);
            }
            else
            {
                base.View.m_mthEnableConfirm(true);
                base.View.m_mthEnableRegister(true);
            }
        }

        /// <summary>
        /// The status filter starts unrestricted, at 不限.
        /// </summary>
        private enuStatusFilter enuCurrentFilter = enuStatusFilter.不限;
        private void View_FilterChanged(object sender, FilterEventArgs e)
        {
            // Each change from the view replaces the stored filter, so only the latest one is
            // kept.
            enuCurrentFilter = e.enuFilter;
        }
        private void View_RegisterClicked(object sender, EventArgs e)
        {

        }
	}
}
