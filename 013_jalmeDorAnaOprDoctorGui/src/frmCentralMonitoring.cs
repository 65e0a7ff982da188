/*
 * Shows one ctlAnaMonitor for each operating room returned by the operating-room domain, laid out
 * in a flow panel that fills the form and indexed by room ID. On load it reads its host from Tag
 * and passes the parent to every monitor. It then queries the central monitor service once per
 * room and hands any current operation to that room's monitor. A monitor's menu click looks up the
 * room's current state and requisition and opens the anaesthesia record form through the host.
 * Closing the form stops and disposes each monitor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Ana.Control.Gui;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Ana.Opr.Scheduling.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// Summary description for frmCentralMonitoring.
    /// </summary>
    public class frmCentralMonitoring : jalmeDor.Ana.Control.Docking.DockContent
    {
        /// <summary>
        /// Both host references are read from Tag in the Load handler. Each stays null before Load,
        /// or when Tag does not implement that interface.
        /// </summary>
        IAdmissible m_frmParent;
        IMainForm M_frmPatent;
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Maps a room ID to its monitor. Add throws on a repeated room ID after the control is
        /// already in the panel, so such a room is shown but not tracked here.
        /// </summary>
        private Dictionary<string, ctlAnaMonitor> m_lstMonitor = new Dictionary<string, ctlAnaMonitor>(20);
        /// <summary>
        /// Holds the room list from initialisation, so the refresh queries exactly the rooms that
        /// received controls.
        /// </summary>
        private clsOperationRoom[] lstRoom = null;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        public frmCentralMonitoring()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // If initialisation fails as a whole, the error is logged, the user is told, and the
            // form closes itself.
            try
            {
                m_mthInitControl();
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.Message);

                clsPublic.ShowInformationMessageBox("系统在初始化监护控件时发生错误");
                this.Close();
            }
        }

        private void m_mthInitControl()
        {
            clsOperatingRoomDomain objOperationRoomDomain = clsOperatingRoomDomain.GetInstance();
            objOperationRoomDomain.m_lstGetOPRooms();
            lstRoom = objOperationRoomDomain.m_lstGetOPRooms();

            if (lstRoom != null)
            {
                // Gives controls the names WaveControl0, WaveControl1 and so on. The counter only
                // advances once a control is in the panel, so a room that fails earlier leaves its
                // number to the next room.
                int i = 0;
                foreach (clsOperationRoom objOperationRoom in lstRoom)
                {
                    // The try sits inside the loop, so one failing room is logged and skipped
                    // while the rest are still built.
                    try
                    {
                        //Init each control(add some parameters)
                        ctlAnaMonitor objAnaMonitor = new ctlAnaMonitor();
                        //set control name
                        objAnaMonitor.Name = "WaveControl" + i.ToString() ;
                        //set room name
                        objAnaMonitor.m_StrOperationRoomName = objOperationRoom.m_strRoomName;
                        objAnaMonitor.m_mthClearDataToControl();
                        objAnaMonitor.m_mthInitData();
                        // Every monitor shares one handler, which identifies the room from the
                        // event arguments rather than from the sender.
                        objAnaMonitor.MenuClickedEventHandler += new EventHandler<EventArgs>(m_mthShowAnaesthesiaRecord); 
                        this.flowLayoutPanel1.Controls.Add(objAnaMonitor);

                        i = i + 1;
                        m_lstMonitor.Add(objOperationRoom.m_strRoomID, objAnaMonitor);
                    }
                    catch (Exception ex)
                    {
                        clsLogText objLog = new clsLogText();
                        objLog.LogError(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// p_objStatus is never read; Load passes null.
        /// </summary>
        private void m_mthRefreshOperationInfo(object p_objStatus)
        {
            try
            {
                Inf_clsCentralMonitorSvc clsCentDomain;
                clsCentDomain = clsServiceProxyFactory.Create<Inf_clsCentralMonitorSvc>();
                clsOperation objOperation = null ;
                
                // A null or empty room list makes the refresh do nothing.
                if (lstRoom != null && lstRoom.Length > 0)
                {
                    foreach (clsOperationRoom objOperationRoom in lstRoom)
                    {
                        // Reset on each pass, so a room with no operation cannot inherit the
                        // previous room's result.
                        objOperation = null;

                        clsCentDomain.m_lngGetOperationInfoByRoomID(objOperationRoom.m_strRoomID, out objOperation,
                            clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                        //Set Operation to controls
                        if (objOperation != null)
                        {
                            ctlAnaMonitor objAnaMonitor = null;
                            // Matches on the room ID inside the returned operation, not the
                            // queried room. An operation whose room has no monitor is skipped.
                            if (m_lstMonitor.ContainsKey(objOperation.m_objRoom.m_strRoomID))
                            {
                                objAnaMonitor = m_lstMonitor[objOperation.m_objRoom.m_strRoomID];
                                objAnaMonitor.m_mthSetOperationRoom(objOperation);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.Message);
            }
            finally
            {				
            }
        }

        private void m_mthShowAnaesthesiaRecord(object sender, EventArgs e)
        {
            try
            {
                // If e is not a MenuClickedEventArgs, the cast gives null and the next member
                // access throws, which the catch below reports.
                MenuClickedEventArgs objMenuClick = e as MenuClickedEventArgs;
                Inf_clsOPRoomQuerySvc domain = clsServiceProxyFactory.Create<Inf_clsOPRoomQuerySvc>();

                clsAna_OpRoom_CurrentStateValue objCurState = null ;

                // The menu argument string is passed as the room key. Only a positive result
                // continues; any other value returns silently.
                long lngRes = domain.m_lngGetOperationRoomState(objMenuClick.m_strArgs,out objCurState, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR );

                if (lngRes > 0)
                {
                    // A different operator only produces a view-only notice. The record is still
                    // opened afterwards.
                    if (objCurState.m_strOperatorID.Trim() != clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR)
                    {
                        clsEmrEmployeeBase_VO objEmployee = null;
                        clsAneEmployeeManager.s_lngGetEmployeeByID(objCurState.m_strOperatorID.Trim(), out objEmployee);
                        string strText = "";
                        // If the employee is not found, the notice shows an empty name.
                        if (objEmployee != null)
                        {
                            strText = objEmployee.m_strEMPNO_CHR + "    " + objEmployee.m_strLASTNAME_VCHR;
                        }

                        clsPublic.ShowInformationMessageBox(string.Format("您不是该麻醉监护记录的创建医生，只有查看的权限。\r\n\r\n【该麻醉监护记录的创建医生是：{0}】", strText));
                    }
                    clsGlobalPatientBaseInfo_VO obj = null ;

                    clsAnePatientManager.m_lngGetPatientByID(objCurState.m_strPatientID, out obj);
                    // The global patient is replaced even when the lookup returned null.
                    clsGlobalValueTool.s_objGlobalPatient = obj ;


                    Inf_clsRequisitionSvc objRequisitionService;
                    objRequisitionService = clsServiceProxyFactory.Create<Inf_clsRequisitionSvc>();

                    List<clsOperation> lst = null;

                    //请求条件
                    List<object> lstCondition = new List<object>();
                    // The single value binds to the ? placeholder in the filter clause passed
                    // below.
                    lstCondition.Add(objCurState.m_intAnaesthesiaID);

                    //请求申请单
                    objRequisitionService.m_lngGetRequisitionList(out lst, " and t1.anaesthesiaid_int = ?", lstCondition,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                    if (lst != null && lst.Count > 0)
                    {
                        jalmeDor.Ana.Control.Gui.ctlAnaMonitor objMonitor = null;
                        // Searches the panel for the monitor whose current room matches the first
                        // requisition's room. If several match, the last one wins; if none match,
                        // it stays null.
                        foreach (var item in flowLayoutPanel1.Controls)
                        {

                            if (item as jalmeDor.Ana.Control.Gui.ctlAnaMonitor == null) continue;

                            ctlAnaMonitor ctlMonitor = item as ctlAnaMonitor;
                            if (ctlMonitor.m_objOperationRoom.m_objRoom.m_strRoomID == lst[0].m_objRoom.m_strRoomID)
                            {
                                objMonitor = ctlMonitor;
                            }
                        }

                        frmAnaesthesiaRecord objAnaFormInterface = new frmAnaesthesiaRecord();

                        //Dock.document管理
                        ((this.FindForm()).FindForm() as jalmeDor.Ana.Control.Docking.DockContent).isDockStateChanging = false;
                        // Throws when Tag was not an IMainForm. The catch then logs the error and
                        // shows the error message.
                        M_frmPatent.m_mthSetCurrentForm(objAnaFormInterface as Form, "Show");

                        // The operation and monitor are set before m_mthStart, so starting sees
                        // both.
                        objAnaFormInterface.m_mthSetOperation(lst[0]);
                        objAnaFormInterface.m_SetAnaMonitor(objMonitor);
                        objAnaFormInterface.m_mthStart();
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.Message);

                clsPublic.ShowInformationMessageBox("系统在打开麻醉记录界面时发生错误，请关闭麻醉系统重新打开，或者联系管理员进行处理");
            }
        }


        /// <summary>
        /// Stretches each monitor to the panel's width, so the flow panel stacks them one per row.
        /// The cast in the loop assumes the panel holds only monitors.
        /// </summary>
        private void flowLayoutPanel1_Resize(object sender, EventArgs e)
        {
            foreach (ctlAnaMonitor objMonitor in this.flowLayoutPanel1.Controls)
            {
                objMonitor.Width = this.flowLayoutPanel1.Width;
            }
        }

        /// <summary>
        /// Controls are copied to an array first, because disposing a child removes it from the
        /// panel's collection while it would otherwise be enumerated.
        /// </summary>
        public void frmANAOperationByCenter_FormClosing(object sender, FormClosingEventArgs e)
        {
            System.Windows.Forms.Control[] arrControls = new System.Windows.Forms.Control[this.flowLayoutPanel1.Controls.Count];
            this.flowLayoutPanel1.Controls.CopyTo(arrControls, 0);
            foreach (object objMonitor in arrControls)
            {
                // Non-monitor controls are left alone. Each monitor is stopped before disposal,
                // and a failure on one does not stop the others.
                if (!(objMonitor is ctlAnaMonitor)) continue;
                try
                {
                    ctlAnaMonitor objAnaMonitor = objMonitor as ctlAnaMonitor;
                    objAnaMonitor.m_mthStop();
                    objAnaMonitor.Dispose();
                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Gives every monitor the same parent reference taken from Tag.
        /// </summary>
        private void m_mthSetRelatingParentForm()
        {
            foreach (ctlAnaMonitor objMonitor in this.flowLayoutPanel1.Controls)
            {
                objMonitor.m_frmParent = this.m_frmParent;
            }
        }

        private void frmANAOperationByCenter_Load(object sender, EventArgs e)
        {
            // Tag must be set by whoever creates the form before it loads.
            m_frmParent = this.Tag as IAdmissible;
            M_frmPatent = this.Tag as IMainForm;
            //Get the Parent Form
            m_mthSetRelatingParentForm();
            // The initial refresh runs after the parent is assigned, so monitors have their parent
            // before receiving operations.
            m_mthRefreshOperationInfo(null);
        }

        /// <summary>
        /// Stops every monitor without disposing it. Each failure is logged on its own so the
        /// remaining monitors still stop.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            foreach (ctlAnaMonitor objMonitor in this.flowLayoutPanel1.Controls)
            {
                try
                {
                    objMonitor.m_mthStop();
                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Any exception thrown during disposal, including from the base class, is caught and
            // ignored.
            try
            {
                if( disposing )
                {
                    if (components != null) 
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception)
            {
            }
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(562, 447);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.Resize += new System.EventHandler(this.flowLayoutPanel1_Resize);
            // 
            // frmCentralMonitoring
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(562, 447);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmCentralMonitoring";
            this.Text = "frmANAOperationByCenter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmANAOperationByCenter_FormClosing);
            this.Load += new System.EventHandler(this.frmANAOperationByCenter_Load);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
