/*
 * Implements a PACS booking-management MDI child window that lists booked examinations and lets
 * staff refresh the list for a date range and check category. The constructor turns on double
 * buffering for both list views. CreateController installs the clsControlPacsBookingManage
 * controller, which Load and the refresh path later cast objController to. Load reads system
 * parameters and service data to fill the modality and category combos and to show or hide
 * controls and columns. The refresh button and the two status radio buttons all go through
 * m_cmdRefresh_Click, which validates the dates, clears lsvPatient and calls
 * m_mthRefreshImagePatient to query and refill it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Threading;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pacs.Opr.Register.Svc;
using jalmeDor.Pacs.Base.Svc;
using System.Collections.Generic;
using jalmeDor.Pacs.Opr.Register;
using jalmeDor.Pub.Utility;
using jalmeDor.Pacs.Base.Gui;
using jalmeDor.CommunitySystem;

namespace jalmeDor.Pacs.Opr.Register.Gui
{
    public partial class frmPacsBookingManage : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 取消按钮颜色
        /// </summary>
        private Color m_BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(160)))), ((int)(((byte)(150)))));

        /// <summary>
        /// 图象登记无图像号是否可见
        /// </summary>
        internal string m_strIsImageNoVisible = string.Empty;
        /// <summary>
        /// 划价费用状态
        /// </summary>
        private int intPStatus = 0;

        /// <summary>
        /// 用户传入加载参数
        /// </summary>
        private string m_strNoPayVisible = string.Empty;

        /// <summary>
        /// 医院id
        /// </summary>
        internal string m_strHjalririaID = null;

        /// <summary>
        /// 判断当前是否是比较模式
        /// </summary>
        private bool bolisCompare = true;
        /// <summary>
        /// 判断当前是否已经签名
        /// </summary>
        private bool IsDr = true;
        /// <summary>
        /// Set by m_mthRefreshImagePatient to the query window: dtBegin is the begin picker's
        /// value, and dtEnd is the end picker's value plus one day.
        /// </summary>
        public DateTime dtBegin;
        public DateTime dtEnd;
        /// <summary>
        /// 提交医生ＩＤ
        /// </summary>
        private string m_strSubmitDoctorId = null;

        /// <summary>
        /// 提交医生姓名
        /// </summary>
        private string m_strSubmitDoctorName = null;
        private jalmeDor.Pacs.ValueObject.clsApplyRecord[] ReportArr;

        /// <summary>
        /// Read once when the form is constructed and used as the hjalriria id for the parameter
        /// lookups in Load.
        /// </summary>
        private string tmphjalririaid = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
        private Thread m_thrDataLoader;

        internal UCListViewEx lsvPatient;
        private ColumnHeader clhState;
        private ColumnHeader clhCheckNo;
        private ColumnHeader clhName;
        private ColumnHeader clhInPatNo;
        private ColumnHeader clhSex;
        private ColumnHeader clhAge;
        private ColumnHeader clhCheckDate;
        private ColumnHeader clhCheckPart;
        private ColumnHeader clhApplDep;
        private ColumnHeader clhApplDoc;
        private ColumnHeader clhclinic;
        private ColumnHeader clhBooking;
        public UCComboBoxEx m_cboChecktype;
        internal UCTabControlEx tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        internal UCListViewEx m_lsvPatient;
        private Label label3;
        private Label label4;

        private UCButtonEx m_cmdRegister;
        private UCButtonEx btRefurbish;
        private ColumnHeader clhBedNo;
        private Label label5;
        internal UCComboBoxEx cmbType;//类型名称
        private UCButtonEx m_cmdQuery;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader17;
        private ColumnHeader columnHeader18;
        private ColumnHeader columnHeader19;
        internal UCDateTimePickerEx m_dtpStartDate;
        internal UCDateTimePickerEx m_dtpEndDate;
        private DataTable dtType = new DataTable();
        private ColumnHeader columnHeader1;

        private UCCheckBoxEx m_chkShow;
        private ColumnHeader columnHeader20;

        private UCButtonEx m_cmdReplyForm;

        private UCCheckBoxEx m_cmdAlreadySummit;
        private Label label6;
        private System.Windows.Forms.Timer timer1;

        private NumericUpDown m_numbertime;
        private UCButtonEx m_bt1;
        private UCButtonEx m_bt2;
        private UCButtonEx m_bt3;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private UCButtonEx button1;
        private ColumnHeader clhCheckID;

        //批量预约
        private UCButtonEx cmdRepairBooking;
        private UCCheckBoxEx m_chkBackCharge;
        private Label label11;
        private UCButtonEx button2;
        private ColumnHeader columnHeader3;
        internal UCButtonEx m_cmdRevert;
        internal UCTextBoxEx m_txtCardID;
        internal UCTextBoxEx m_txtInPatientID;
        internal UCTextBoxEx m_txtName;
        internal UCButtonEx m_cmdRefresh;
        private UCButtonEx m_cmdback;
        internal UCButtonEx cmdBookPatient;
        private UCButtonEx cmdQuery;
        private Label lblFrom;
        internal UCDateTimePickerEx dtpBeginDate;
        internal UCDateTimePickerEx dtpEndDate;
        private Label lblTo;
        private Label label1;
        public Label label2;
        public UCRadioButtonEx rdbAllPatient;
        public UCRadioButtonEx rdbWaitCheckPatient;
        public UCRadioButtonEx rdbHaveCheckPatient;
        private Label label12;
        internal string m_strAllType = string.Empty;

        private Dictionary<int, string> m_lstTypeID = new Dictionary<int, string>();
        /// <summary>
        /// Maps each modality display name to its type ID; Load fills it, and the combo cmbType
        /// shows the same names after the leading "全部" entry.
        /// </summary>
        private Dictionary<string, string> m_lstType = new Dictionary<string, string>();
        private Dictionary<string, string> m_lstSignType = new Dictionary<string, string>();
        /// <summary>
        /// Maps each check-category display name to its trimmed category_id_chr;
        /// m_mthRefreshImagePatient looks up the selected name in m_cboCategoryID here.
        /// </summary>
        private Dictionary<string, string> m_lstCategory = new Dictionary<string, string>();
        internal UCButtonEx m_cmdImageFinish;
        internal UCCheckBoxEx m_chkShowCancelConfirm;

        /// <summary>
        /// Created at field initialisation, so the service proxy exists before the constructor body
        /// and Load run.
        /// </summary>
        private Svc.Inf_clsPACS_QuerySvc bsvc = clsServiceProxyFactory.Create<Svc.Inf_clsPACS_QuerySvc>();

        /// <summary>
        /// 上次刷新时间
        /// </summary>
        private DateTime m_dtmRefreshTime = DateTime.Parse("1980-1-1");
        /// <summary>
        /// 当前选中列表项
        /// </summary>
        private ListViewItem m_objCurrentItem = null;
        public List<string> m_lstGreenFlag = new List<string>();
        private IContainer components=null;
        private  DataTable dtTemp = null;
        private  DateTime m_dtmLastQueryTime = DateTime.Parse("1980-1-1");
        private bool m_blnIsQuerying = false;
        private ImageList m_ctlImageList;

        private ColumnHeader columnHeader4;
        private ColumnHeader clhPatientCardID;
        internal UCButtonEx m_cmdSign;
        internal Label m_lblSubmitDoctor;
        private UCButtonEx m_cmdReplyForm1;
        
        private ColumnHeader clhApplyID;
        internal UCComboBoxEx cmbPatientType;
        private Label label13;
        private Label label14;

        public UCComboBoxEx m_cboPatientType;
        private ColumnHeader clhPatientFrom;
        internal UCComboBoxEx m_cboCategoryID;
        internal UCButtonEx m_cmdModify;
        internal UCCheckBoxEx chkPatientCard;
        private UCButtonEx button3;
        private Label label15;
        internal UCCheckBoxEx m_chkName;
        internal UCCheckBoxEx m_chkInPatientID;
        internal UCCheckBoxEx m_chkCardID;
        private Label label17;
        private Label label16;
        internal UCButtonEx m_cmdBatchSign;
        private UCCheckBoxEx chkSelectAll;
        internal UCButtonEx m_btnCancelRegister;
        private UCPanelEx panel2;
        private UCPanelEx panel4;
        private Label label18;
        private Panel panel5;
        private Panel panel3;
        private Panel panel1;
        private Label label19;

        #region 初始化相关
        /// <summary>
        /// DoubleBuffered is a protected property of Control, so it is set through reflection with
        /// NonPublic binding flags. Both list views then paint off-screen, which reduces flicker
        /// when many items are added. GetProperty returns null if the property is absent, and
        /// SetValue would then throw.
        /// </summary>
        public frmPacsBookingManage()
        {
            InitializeComponent();
            button2.BackColor = m_BackColor;
            PropertyInfo dInfo
             = typeof(ListView).GetProperty("DoubleBuffered",
              BindingFlags.Instance | BindingFlags.NonPublic);
            dInfo.SetValue(m_lsvPatient, true, null);
            dInfo.SetValue(lsvPatient, true, null);
        }

        /// <summary>
        /// 主入口
        /// </summary>
        [STAThread]
        static void Main()
        {
            // When this assembly is run on its own, the form becomes the main window on a
            // single-threaded apartment thread, which Windows Forms requires.
            Application.Run(new frmPacsBookingManage());
        }


        #endregion
        public override void CreateController()
        {
            // The form casts objController to clsControlPacsBookingManage in Load and in refresh,
            // so installing any other controller type would make those casts throw
            // InvalidCastException.
            objController = new clsControlPacsBookingManage();
            objController.Set_GUI_Apperance(this);
        }

        private void cmdBookPatient_Click(object sender, EventArgs e)
        {
            // Forwards to the batch booking handler with a null sender, so that handler cannot
            // tell which button raised it.
            cmdRepairBooking_Click(null, e);
        }

        /// <summary>
        /// 初始化影像列表
        /// </summary>
        private void InitializeListView1()
        {
            IsDr = true;
        }
        /// <summary>
        /// 查询病人信息
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void cmdQueryPatient_Click(object sender, EventArgs e)
        {

            frmPacsBookingQuery frmF = new frmPacsBookingQuery((clsControlPacsBookingManage)objController);
        }

        /// <summary>
        /// 加载主窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPacsBookingManage_Load(object sender, System.EventArgs e)
        {
            //根据配置决定是否设置扩卡条所用的文本框
            ExtendCardSupporter objSupporter
                = clsPatientExtendCard.SetupExtendCardSupporter(
                    this.m_txtCardID.Parent, this.m_txtCardID,
                    new KeyEventHandler(m_txtCardID_KeyDown),
                    this.m_chkCardID, EnmExtendCardDefaultLocation.TopLeft);

            if (objSupporter != null)
            {
                // Sizes the extend-card control at 80 pixels and places it 3 pixels to the left of
                // the card text box.
                objSupporter.Width = 80;
                objSupporter.Left = this.m_txtCardID.Left - objSupporter.Width - 3;
            }

            //体检卡
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1711",tmphjalririaid) == "1")
            {
                // Applies only when system setting 1711 equals "1": the patient-card checkbox is
                // shown and pre-checked, and the card box length is capped by clsPatientCardTool.
                chkPatientCard.Visible = true;
                chkPatientCard.Checked = true;
                m_txtCardID.MaxLength = clsPatientCardTool.m_intGetMaxLength();
            }

            m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            Inf_clsPacsBaseQuerySvc querySvc = clsServiceProxyFactory.Create<Inf_clsPacsBaseQuerySvc>();
            // Parameter 2001 controls m_chkShow. Only the exact string "0" hides it, and any other
            // value, including empty, shows it.
            m_strNoPayVisible = clsGlobalParameterSettingTool.s_strGetSysParameterValue("2001",tmphjalririaid);
            if (m_strNoPayVisible.Equals("0"))
            {
                m_chkShow.Visible = false;
            }
            else
                m_chkShow.Visible = true;
            // The controller's XML value sets the refresh interval in m_numbertime. Non-numeric
            // text makes Convert.ToInt32 throw, and a value outside the NumericUpDown's Minimum
            // and Maximum makes the setter throw. Either error is caught here, shown in a message
            // box, and Load continues.
            try
            {
                clsControlPacsBookingManage opje = (clsControlPacsBookingManage)this.objController;
                string Time = opje.m_strReadXML();
                if (Time != "")
                {
                    m_numbertime.Value = Convert.ToInt32(Time);
                }
            }
            catch (Exception xe)
            {
                MessageBox.Show(xe.ToString());
            }
            // The three colour buttons act as a colour legend. They are coloured here rather than
            // in the designer.
            m_bt1.BackColor = Color.FromArgb(255, 192, 192);
            m_bt2.BackColor = Color.LightSteelBlue;
            m_bt3.BackColor = Color.Goldenrod;

            // Both list views get a column sorter and the shared ListViewHelper click handler, so
            // clicking any header sorts by that column.
            m_lsvPatient.ListViewItemSorter = new ListViewColumnSorter();
            m_lsvPatient.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(ListViewHelper.ListView_ColumnClick);
            lsvPatient.ListViewItemSorter = new ListViewColumnSorter();
            lsvPatient.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(ListViewHelper.ListView_ColumnClick);
            string sIP = string.Empty;
            string sPort = string.Empty;
            // Module "0001" returns its port field as a comma-separated list of modality codes.
            // Each code is then resolved to a name and ID.
            querySvc.m_lngGetModuleInfo("0001", ref sIP, ref sPort, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            string[] ParaType = null;
            // With an empty port, ParaType stays null. The loop then iterates an empty array, so
            // cmbType holds only "全部" and m_strAllType stays empty.
            if (!string.IsNullOrEmpty(sPort))
            {
                ParaType = sPort.Split(',');
            }

            string sTypeID = string.Empty;
            string sTypeName = string.Empty;
            cmbType.Items.Add("全部");
            foreach (string type in ParaType ?? new string[0])
            {
                // sTypeName and sTypeID are declared outside the loop and are not reset between
                // iterations.
                querySvc.m_lngGetModalityInfo(type, ref sTypeName, ref sTypeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // Dictionary.Add throws ArgumentException if two modality codes resolve to the
                // same name, and nothing in Load catches it.
                m_lstType.Add(sTypeName, sTypeID);
                if (!string.IsNullOrEmpty(sTypeID))
                {
                    // IDs are joined with a trailing comma. For example, IDs "A1" and "B2" build
                    // "A1,B2,", which the step below trims to "A1,B2". Empty IDs are skipped, but
                    // their names still go into the combo.
                    m_strAllType += sTypeID + ",";
                }
                cmbType.Items.Add(sTypeName);
            }
            if (m_strAllType.EndsWith(","))
            {
                m_strAllType = m_strAllType.Remove(m_strAllType.Length - 1, 1);
            }

            //pacs类型
            m_cboCategoryID.Items.Add("全部");
            DataTable dtCategory = null;
            // Rows are added only when the call does not return -1 and the table has rows. A
            // repeated category name would make m_lstCategory.Add throw.
            long lngRes = ((clsControlPacsBookingManage)objController).m_lngGetCheckCategory(out dtCategory);
            if (lngRes != -1 && dtCategory.Rows.Count > 0)
            {
                foreach (DataRow dr in dtCategory.Rows)
                {
                    m_lstCategory.Add(dr["category_name_vchr"].ToString().Trim(), dr["category_id_chr"].ToString().Trim());
                    m_cboCategoryID.Items.Add(dr["category_name_vchr"].ToString().Trim());
                }
            }
            if (m_cboCategoryID.Items != null && m_cboCategoryID.Items.Count > 0)
            {
                m_cboCategoryID.SelectedIndex = 0;
            }
            // Selecting index 0 picks "全部", which is always the first item.
            cmbType.SelectedIndex = 0;
            m_strIsImageNoVisible = clsGlobalParameterSettingTool.s_strGetSysParameterValue("2002",tmphjalririaid);
            // Parameter 2002 equal to "0" hides the image-number columns by setting their width to
            // 0, which keeps the column indexes unchanged.
            if (m_strIsImageNoVisible.Equals("0"))
            {
                m_lsvPatient.Columns[3].Width = 0;
                lsvPatient.Columns[1].Width = 0;
            }
            // Starts timer1.
            timer1.Start();

            //获取鼠标焦点
            m_dtpStartDate.Focus();
            // Drops the local reference to the query proxy; nothing after this line in Load uses
            // querySvc.
            querySvc = null;

            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.PACS) || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.JST_SWH)
            {

                // This insertion runs after the width-0 hiding above. If both apply, the hidden
                // column moves from index 1 to index 2.
                ColumnHeader s = new ColumnHeader();
                s.Text = "签名技师";
                s.Width = 100;
                // A signer column goes in at position 1 and multi-select is turned on, only for
                // the PACS derived version or the hjalriria value checked here. Every later column
                // index in lsvPatient shifts by one.
                lsvPatient.Columns.Insert(1, s);
                lsvPatient.MultiSelect = true;
            }

        }


        /// <summary>
        /// 刷新按钮
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>

        public void m_cmdRefresh_Click(object sender, System.EventArgs e)
        {
            // The wait cursor is reset to Default in the finally block of
            // m_mthRefreshImagePatient.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            TimeSpan ts = DateTime.Now - m_dtmRefreshTime;

            // Begin and end are compared only when their calendar dates differ. A begin time later
            // than the end time on the same day passes, and a begin date after the end date shows
            // a message and aborts.
            if (dtpBeginDate.Value.Date != dtpEndDate.Value.Date)
            {
                if (dtpBeginDate.Value > dtpEndDate.Value)
                {
                    MessageBox.Show("起始时间不能大于终止时间", "登记病人");
                    return;
                }
            }

            // BeginUpdate and EndUpdate wrap the clear and refill so the list repaints once. The
            // list is cleared before the query, so it stays empty if the query fails or returns no
            // rows.
            lsvPatient.BeginUpdate();
            lsvPatient.Items.Clear();
            m_mthRefreshImagePatient();
            lsvPatient.EndUpdate();
        }

        /// <summary>
        /// 刷新检查预约
        /// </summary>
        private void m_mthRefreshImagePatient()
        {
            try
            {
                dtBegin = dtpBeginDate.Value;
                // The end bound is the end picker's value plus one day. For example, with both
                // pickers on the same day, the window runs from the begin value to 24 hours after
                // the end value, so that day's bookings are included.
                dtEnd = dtpEndDate.Value.AddDays(1);
                clsControlPacsBookingManage control = (clsControlPacsBookingManage)this.objController;
                dtBegin = dtpBeginDate.Value;
                dtEnd = dtpEndDate.Value.AddDays(1);
                string strcategory = string.Empty;
                // "全部" leaves strcategory empty. Any other name is looked up in m_lstCategory, and
                // a name missing from the dictionary throws KeyNotFoundException, which the catch
                // below logs.
                if (m_cboCategoryID.SelectedItem.ToString() != "全部") strcategory = m_lstCategory[m_cboCategoryID.SelectedItem.ToString()];
                DataTable dtExamInfo = null;
                // The controller fills dtExamInfo for the window and category, with true and 0
                // passed as fixed arguments.
                control.m_mthGetBookingInfoByPStatus(true, 0, dtBegin, dtEnd, out dtExamInfo, strcategory);

                // A null table or one with zero rows leaves the list as it was cleared, and the
                // count label then shows 0.
                if (dtExamInfo != null)
                {
                    if (dtExamInfo.Rows.Count > 0)
                    {
                        m_mthFillListView(dtExamInfo);
                    }
                }
                // Flags on the controller that the last query came from a refresh.
                control.m_blnQueryFromRefresh = true;
                // Shows the number of listed items followed by "次".
                label2.Text = lsvPatient.Items.Count.ToString() + "次";
            }
            catch (Exception ee)
            {
                // Exceptions are written to the text log rather than shown, so a failed refresh
                // appears to the user only as an empty list.
                clsLogText xLog = new clsLogText();
                xLog.LogError(ee.Message);
            }
            finally
            {
                // Runs on success or failure, so the wait cursor set by the caller is always
                // restored here.
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }


        private void rdbWaitCheckPatient_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being unchecked. The Checked test makes only
            // the newly selected button refresh, so switching options refreshes once.
            if (rdbWaitCheckPatient.Checked)
            {
                m_cmdRefresh_Click(null, null);
            }
        }

        private void rdbHaveCheckPatient_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard as for the waiting-patient radio button: the refresh runs only when this
            // button becomes checked.
            if (rdbHaveCheckPatient.Checked)
            {
                m_cmdRefresh_Click(null, null);
            }
        }
    }
}
