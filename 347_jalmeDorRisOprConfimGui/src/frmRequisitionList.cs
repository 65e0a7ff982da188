/*
 * A WinForms user control that shows requisition records in a details ListView, and filters and
 * colours each row by its payment status and its record status. On Load it creates a presenter
 * that points back to this view, picks the current employee's configuration, sets today as the
 * last query range, and reads an ID from an XML settings file under the startup folder. Queries go
 * through a service proxy, either by date range or by a query dialog's condition and parameters.
 * Both pass the display type list and rebuild the rows through m_mthSetRequisitionList. The shared
 * m_blnIsQuerying flag refuses to start a query while another is still marked as running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ris.Base.Gui;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using System.Xml;
namespace jalmeDor.Ris.Opr.Confim.Gui
{
    public class frmRequisitionList : UserControl, IRequisitionView, INotifyPropertyChanged
    {
        #region Event

        /// <summary>
        /// Raised with null EventArgs after the pre-registration dialog opened by a double-click
        /// returns OK.
        /// </summary>
        public event EventHandler<System.EventArgs> AfterRegister;
        #endregion

        #region Fields

        private IContainer components = null;
        /// <summary>
        /// Set in the Load handler before m_mthGetBackGroundImage reads it, so the order of those
        /// two lines matters.
        /// </summary>
        private string m_strXmlPath = null;
        /// <summary>
        /// Passed to the date-range query; stays null when the settings file or its Main element is
        /// missing or cannot be read.
        /// </summary>
        private string m_strHjalririaID = null;

        #endregion

        #region Constructors
        public frmRequisitionList()
        {
            InitializeComponent();
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here, and only when called from Dispose rather
            // than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRequisitionList));
            this.m_lsvApply = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader37 = new System.Windows.Forms.ColumnHeader();
            this.缴费状态 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.m_ctlImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_lsvApply
            // 
            this.m_lsvApply.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader30,
            this.columnHeader35,
            this.columnHeader34,
            this.columnHeader33,
            this.columnHeader31,
            this.columnHeader32,
            this.columnHeader36,
            this.columnHeader29,
            this.columnHeader37,
            this.缴费状态,
            this.columnHeader28});
            this.m_lsvApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvApply.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvApply.FullRowSelect = true;
            this.m_lsvApply.GridLines = true;
            this.m_lsvApply.HideSelection = false;
            this.m_lsvApply.Location = new System.Drawing.Point(0, 0);
            this.m_lsvApply.Name = "m_lsvApply";
            this.m_lsvApply.Size = new System.Drawing.Size(871, 486);
            this.m_lsvApply.SmallImageList = this.m_ctlImageList;
            this.m_lsvApply.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.m_lsvApply.TabIndex = 1;
            this.m_lsvApply.UseCompatibleStateImageBehavior = false;
            this.m_lsvApply.View = System.Windows.Forms.View.Details;
            this.m_lsvApply.DoubleClick += new System.EventHandler(this.m_lsvApply_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 18;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "病人卡号";
            this.columnHeader30.Width = 85;
            // 
            // columnHeader35
            // 
            this.columnHeader35.Text = "姓名";
            this.columnHeader35.Width = 75;
            // 
            // columnHeader34
            // 
            this.columnHeader34.Text = "性别";
            this.columnHeader34.Width = 45;
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "年龄";
            this.columnHeader33.Width = 45;
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "科室";
            this.columnHeader31.Width = 88;
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "床号";
            this.columnHeader32.Width = 45;
            // 
            // columnHeader36
            // 
            this.columnHeader36.Text = "住院号";
            this.columnHeader36.Width = 80;
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "申请日期";
            this.columnHeader29.Width = 150;
            // 
            // columnHeader37
            // 
            this.columnHeader37.Text = "检查部位";
            this.columnHeader37.Width = 150;
            // 
            // 缴费状态
            // 
            this.缴费状态.Text = "缴费状态";
            this.缴费状态.Width = 75;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "申请单类型";
            this.columnHeader28.Width = 150;
            // 
            // m_ctlImageList
            // 
            this.m_ctlImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ctlImageList.ImageStream")));
            this.m_ctlImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.m_ctlImageList.Images.SetKeyName(0, "OK.bmp");
            this.m_ctlImageList.Images.SetKeyName(1, "Critical.bmp");
            // 
            // frmRequisitionList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(871, 486);
            this.Controls.Add(this.m_lsvApply);
            this.Name = "frmRequisitionList";
            this.Text = "候诊列表";
            this.Load += new System.EventHandler(this.frmRequisitionPage_Load);
            this.ResumeLayout(false);
        }

        #endregion

        #region Properties

        [CreateNew]
        public clsRequisitionPresenter Presenter
        {
            // The property is write-only; assigning it also sets the presenter's View to this
            // control, so the presenter and the view refer to each other.
            set
            {
                m_objPresenter = value;
                m_objPresenter.View = this;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// 加载页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmRequisitionPage_Load(object sender, EventArgs e)
        {
            // A new presenter is created and linked each time the Load event fires.
            this.Presenter = new clsRequisitionPresenter();

            // The configuration collection is indexed by the logged-in employee's ID.
            this.m_objCurrentConfiguration = new clsConfigurationManager()[jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR];
            // Formatting as a date string and parsing it back drops the time part, so the default
            // range runs from midnight to 23:59:59 today, and m_mthRefresh before any other query
            // lists today's records.
            this.m_dtmLastQueryStart = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
            this.m_dtmLastQueryEnd = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
            m_strXmlPath = Application.StartupPath + "\\XmlConfig\\SpecialSetting.xml";
            // Must run after m_strXmlPath is assigned on the line above.
            this.m_strHjalririaID = m_mthGetBackGroundImage();
        }

        public void m_mthClearList()
        {
            this.m_lsvApply.Items.Clear();
            return;
        }
        /// <summary>
        /// Rebuilds every row from scratch, so rows from an earlier call are dropped even when the
        /// new list is empty.
        /// </summary>
        public void m_mthSetRequisitionList(List<clsApplyRecord> lstRequisition)
        {
            try
            {
                ListViewItem lstItem = null;
                ListViewItem.ListViewSubItem lstSubItem = null;
                Color color1 = Color.White;
                Color color2 = Color.Black;
                int num = -1;

                // Hiding the list and batching with BeginUpdate stops it from repainting once per
                // added row; the matching calls follow the loop.
                m_lsvApply.Visible = false;
                m_lsvApply.BeginUpdate();
                m_mthClearList();

                foreach (clsApplyRecord record in lstRequisition)
                {
                    color1 = Color.White;
                    color2 = Color.Black;
                    num = -1;
                    try
                    {
                        // A record whose first status is "1" is shown as paid with no filter
                        // check, whatever its charge status. The switch only filters "0" (unpaid)
                        // and "2" (refunded).
                        if (!(record.m_strStatus_int1 == "1" && record.m_intChargeStatus != 3))
                        {
                            switch (record.m_strStatus_int1)
                            {
                                case "0":
                                    // m_enuCurrentStatusFilter starts at 0, so until
                                    // m_mthSetStatusFilter sets bits, unpaid, refunded, modified,
                                    // cancelled and out-hjalriria rows are all hidden.
                                    if ((m_enuCurrentStatusFilter & enuStatusFilter.NonPaid) == enuStatusFilter.NonPaid)
                                    {
                                        lstSubItem = new ListViewItem.ListViewSubItem(lstItem, "未缴费");
                                        // Unpaid rows get a light red background.
                                        color1 = Color.FromArgb(255, 192, 192);
                                    }
                                    else
                                    {
                                        // continue skips this record entirely, so no row is added.
                                        continue;
                                    }
                                    break;
                                case "1":
                                    lstSubItem = new ListViewItem.ListViewSubItem(lstItem, "已缴费");
                                    break;
                                case "2":
                                    if ((m_enuCurrentStatusFilter & enuStatusFilter.Refund) == enuStatusFilter.Refund)
                                    {
                                        lstSubItem = new ListViewItem.ListViewSubItem(lstItem, "已退费");
                                        // Refunded rows get a stronger red than unpaid ones.
                                        color1 = Color.FromArgb(255, 150, 150);
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            lstSubItem = new ListViewItem.ListViewSubItem(lstItem, "已缴费");
                        }

                        // A second status field decides the colours and the icon, and can still
                        // hide a row whose payment status passed. For example, a paid record with
                        // status "-1" is dropped unless the Cancel bit is set.
                        if (record.m_strSTATUS_INT.Trim() == "2")
                        {
                            if ((m_enuCurrentStatusFilter & enuStatusFilter.Modified) == enuStatusFilter.Modified)
                            {
                                color2 = Color.White;
                                // Modified rows show white text on dark green, and this overrides
                                // the payment colour chosen above.
                                color1 = Color.DarkGreen;
                            }
                            else
                                continue;
                        }
                        else if (record.m_strSTATUS_INT.Trim() == "-1")
                        {
                            if ((m_enuCurrentStatusFilter & enuStatusFilter.Cancel) == enuStatusFilter.Cancel)
                            {
                                color2 = Color.Black;
                                color1 = Color.Orange;
                            }
                            else
                                continue;
                        }
                        else if (record.m_strSTATUS_INT.Trim() == "4")
                        {
                            if ((m_enuCurrentStatusFilter & enuStatusFilter.OutHjalriria) == enuStatusFilter.OutHjalriria)
                            {
                                // num is an index into the small image list, and -1 means no icon.
                                // Status "3" uses index 0, "4" uses 1 and "5" uses 2.
                                num = 1;
                            }
                            else
                                continue;
                        }
                        else if (record.m_strSTATUS_INT.Trim() == "3")
                        {
                            num = 0;
                        }
                        else if (record.m_strSTATUS_INT.Trim() == "5")
                        {
                            num = 2;
                        }
                        // The item's own text fills the narrow first column, which only holds the
                        // status icon.
                        lstItem = new ListViewItem("", num);
                        // Subitems are added in the same order as the column headers: card number,
                        // name, sex, age, department, bed, inpatient number, apply date, examined
                        // part, payment status and requisition type.
                        lstItem.SubItems.Add(record.m_strCardNO);
                        lstItem.BackColor = color1;
                        lstItem.ForeColor = color2;
                        lstItem.SubItems.Add(record.m_strName);
                        lstItem.SubItems.Add(record.m_strSex);
                        lstItem.SubItems.Add(record.m_strAge);
                        lstItem.SubItems.Add(record.m_strDepartment);
                        lstItem.SubItems.Add(record.m_strBedNO);
                        lstItem.SubItems.Add(record.m_strBIHNO);
                        lstItem.SubItems.Add(record.m_datApplyDate.ToString());
                        lstItem.SubItems.Add(record.m_strDiagnosePart);
                        lstItem.SubItems.Add(lstSubItem);
                        lstItem.SubItems.Add(record.m_strApplyTitle);
                        lstItem.SubItems.Add("");
                        // The record is kept in Tag so that m_objSelectedRecord can read it back
                        // from the selected row.
                        lstItem.Tag = record;
                        m_lsvApply.Items.Add(lstItem);
                    }
                    catch (Exception ex)
                    {
                        // A failure on one record, such as a null m_strSTATUS_INT throwing in
                        // Trim, is logged and only that record is skipped; the loop goes on with
                        // the next one.
                        clsLogText objLogText = new clsLogText();
                        objLogText.LogError(ex.Message);
                    }
                }
                m_lsvApply.EndUpdate();
                m_lsvApply.Visible = true;
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                // This outer catch logs the whole exception, where the inner one logs only its
                // message.
                objLogText.LogError(ex);
            }
            finally
            {
            }
            return;
        }
        public DialogResult m_mthShowSetting()
        {
            frmSetting setting = new frmSetting();
            // Opens the settings dialog modally and hands its result to the caller.
            return setting.ShowDialog();
        }
        /// <summary>
        /// 登记ViewModel
        /// </summary>
        public clsApplyRecord m_objSelectedRecord
        {
            get
            {
                clsApplyRecord item = null;
                // With several rows selected, only the first one counts; with none selected, the
                // result is null.
                if (m_lsvApply.SelectedItems.Count > 0)
                {
                    item = m_lsvApply.SelectedItems[0].Tag as clsApplyRecord;
                }
                return item;
            }
        }

        /// <summary>
        /// 双击登记单记录,打开登记单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lsvApply_DoubleClick(object sender, EventArgs e)
        {
            // The selected record is passed as it is, so with nothing selected the view receives
            // null.
            IPreRegistrationView view = new frmPreRegistration();
            // The view gets the modalities string last assigned through m_StrModalities.
            view.m_StrModalities = m_strModalities;
            if (view.m_mthShow(m_objSelectedRecord) == DialogResult.OK)
            {
                if (AfterRegister != null)
                {
                    AfterRegister(this, null);
                }
            }
        }

        /// <summary>
        /// Write-only; the stored value only reaches the pre-registration view opened on
        /// double-click.
        /// </summary>
        public string m_StrModalities
        {
            set
            {
                m_strModalities = value;
            }
        }

        public virtual void m_mthGetRequisitionList(DateTime p_dtmStart, DateTime p_dtmEnd)
        {
            // Refuses a new query while the flag is set, and shows a message asking the user not
            // to query large amounts of data repeatedly.
            if (m_blnIsQuerying)
            {
                MessageBox.Show("请勿连续查询大量数据，以免对数据库造成过大的压力");
                return;
            }

            m_blnIsQuerying = true;
            try
            {
                // The range is saved before the call, so m_mthRefresh repeats it even if this
                // query fails.
                m_dtmLastQueryStart = p_dtmStart;
                m_dtmLastQueryEnd = p_dtmEnd;

                Inf_clsRequisition_QuerySvc objProxy = clsServiceProxyFactory.Create<Inf_clsRequisition_QuerySvc>();
                List<clsApplyRecord> lstTempRequisition = null;
                // m_lstApplyType is whatever m_mthSetDisplayTypeList last set, or null if it was
                // never called.
                long lngRes = objProxy.m_lngGetRequisitionList(p_dtmStart, p_dtmEnd, m_lstApplyType, m_strHjalririaID, out lstTempRequisition);
                // Only a positive result rebuilds the list; any other result leaves the current
                // rows unchanged.
                if (lngRes > 0)
                {
                    m_mthSetRequisitionList(lstTempRequisition);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex.Message);
            }
            finally
            {
                // Clearing the flag in finally means an exception does not block later queries.
                m_blnIsQuerying = false;
            }
        }
        public void m_mthRefresh()
        {
            // Reruns the last date range: today after Load, or whatever range
            // m_mthGetRequisitionList(start, end) last stored.
            m_mthGetRequisitionList(m_dtmLastQueryStart, m_dtmLastQueryEnd);
        }
        public virtual void m_mthGetRequisitionList()
        {
            // The flag is checked before the dialog opens, and cancelling the dialog returns
            // without ever setting it.
            if (m_blnIsQuerying)
            {
                MessageBox.Show("请勿连续查询大量数据，以免对数据库造成过大的压力");
                return;
            }
            frmRequisitionQuery query = new frmRequisitionQuery();
            if (query.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            m_blnIsQuerying = true;
            try
            {
             
                // The condition and parameters come from the dialog. This path does not update the
                // saved date range, so m_mthRefresh afterwards reruns the earlier date query, not
                // this one.
                string strSqlCase = query.m_strSqlCase;
                List<object> lstParam = query.m_lstParam;
                Inf_clsRequisition_QuerySvc objProxy = clsServiceProxyFactory.Create<Inf_clsRequisition_QuerySvc>();
                List<clsApplyRecord> lstTempRequisition = null;
                long lngRes = objProxy.m_lngGetRequisitionList(m_lstApplyType, strSqlCase, lstParam, out lstTempRequisition);
                if (lngRes > 0)
                {
                    m_mthSetRequisitionList(lstTempRequisition);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex.Message);
            }
            finally
            {
                m_blnIsQuerying = false;
            }
        }

        private ImageList m_ctlImageList;
        /// <summary>
        /// 显示类型列表
        /// </summary>
        private List<string> m_lstApplyType;

        private ColumnHeader columnHeader30;
        private ColumnHeader columnHeader35;
        private ColumnHeader columnHeader34;
        private ColumnHeader columnHeader33;
        private ColumnHeader columnHeader31;
        private ColumnHeader columnHeader32;
        private ColumnHeader columnHeader36;
        private ColumnHeader columnHeader29;
        private ColumnHeader columnHeader37;
        private ColumnHeader 缴费状态;
        private ColumnHeader columnHeader28;
        private ColumnHeader columnHeader1;
        internal ListView m_lsvApply;
        private clsRequisitionPresenter m_objPresenter = null;
        private clsUserConfigurationCollection m_objCurrentConfiguration;
        internal enuStatusFilter m_enuCurrentStatusFilter = 0;
        /// <summary>
        /// 显示的检查类别
        /// </summary>
        private string m_strModalities = String.Empty;
        /// <summary>
        /// 上一次查询的开始时间
        /// </summary>
        private DateTime m_dtmLastQueryStart;
        /// <summary>
        /// 上一次查询的结束时间
        /// </summary>
        private DateTime m_dtmLastQueryEnd;

        public void m_mthSetDisplayTypeList(List<string> p_lstApplyType)
        {
            // The caller's list is stored by reference, so later changes the caller makes to it
            // affect the next query.
            m_lstApplyType = p_lstApplyType;
        }

        /// <summary>
        /// 设置状态过滤器
        /// </summary>
        /// <param name="p_intFilter">status过滤器</param>
        public void m_mthSetStatusFilter(enuStatusFilter p_intFilter)
        {
            // Replaces the whole bit mask. The new mask only applies the next time
            // m_mthSetRequisitionList rebuilds the rows; rows already shown are not filtered
            // again.
            m_enuCurrentStatusFilter = p_intFilter;
        }

        /// <summary>
        /// 显示UserControl
        /// </summary>
        public virtual void m_mthShow()
        {
            this.Dock = DockStyle.Fill;
            m_StrModalities = m_strModalities;
            this.Show();
            this.BringToFront();
        }

        /// <summary>
        /// 将UserControl显示在指定Panel中
        /// </summary>
        /// <param name="p_ctlParent">父Control</param>
        public virtual void m_mthShow(Control p_ctlParent)
        {
            // The control fills the given parent. Selection changes are forwarded as
            // OnItemSelected only after this overload has attached the handler below.
            p_ctlParent.Controls.Add(this);
            this.Dock = DockStyle.Fill;
            m_StrModalities = m_strModalities;
            this.Show();
            this.BringToFront();
            this.m_lsvApply.SelectedIndexChanged += new EventHandler(this.m_lsvApply_SelectedIndexChanged);
        }

        internal void m_lsvApply_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (OnItemSelected != null)
            {
                // SelectedIndexChanged also fires when a selection is cleared, and then the event
                // carries a null record.
                RecordEventArgs e2 = new RecordEventArgs(m_objSelectedRecord);
                OnItemSelected(sender, e2);
            }
        }

        public event EventHandler<RecordEventArgs> OnItemSelected;
        #endregion

        /// <summary>
        /// 查询正在进行时，不允许重复进行其它查询
        /// </summary>
        private bool m_blnIsQuerying = false;
        /// <summary>
        /// Returns the text of Main/HjalririaId from SpecialSetting.xml. Returns null if Main is
        /// absent, and also when HjalririaId is missing, because the null element throws into the
        /// catch.
        /// </summary>
        private string m_mthGetBackGroundImage()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver set, external resources that the file refers to are not fetched
            // while it loads.
            xmlDoc.XmlResolver = null;
            try
            {
                // A missing or malformed file throws here, and the catch turns that into a null
                // ID.
                xmlDoc.Load(m_strXmlPath);
                //得到节点
                string HjalririaId = null;
                // Selecting "Main" from the document node matches only a root element with that
                // name.
                XmlNode xnode = xmlDoc.SelectSingleNode("Main");
                if (xnode != null)
                {
                    XmlElement element = xnode.SelectSingleNode("HjalririaId") as XmlElement;
                    HjalririaId = element.InnerText.ToString();
                }

                return HjalririaId;
            }
            catch
            {
                return null;
            }

        }

#region INotifyPropertyChanged成员

public event PropertyChangedEventHandler PropertyChanged;

#endregion


    }
}
