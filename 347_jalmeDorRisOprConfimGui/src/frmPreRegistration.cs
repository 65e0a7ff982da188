/*
 * A dialog for entering or editing a pre-registration: patient identity, referring department and
 * doctor, check number, equipment, diagnosis, remarks and a grid of examined body parts. Load
 * creates a clsPreRegistrationPresenter, whose View is set back to this form; the Init and Set
 * methods fill the controls, and the Book, Modify, Delete and Confirm buttons raise events. Each
 * of those events carries a clsRegisterInfo that m_objGetRecordInfo builds from the current
 * control values and grid rows. Body parts are edited in place: a double-click or Enter on a grid
 * row lays the m_txtLocation list box over that cell. When an item is picked in that box,
 * m_mthLocationChanged writes the name back into the row and into a clsAttachRelation kept in the
 * row's Tag. m_intCurrentRowIndex is the state shared between opening the editor and applying the
 * pick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Ris.Control;
using jalmeDor.Ris.Base.Gui;

namespace jalmeDor.Ris.Opr.Confim.Gui
{
    /// <summary>
    /// 预约登记主界面
    /// </summary>
    public partial class frmPreRegistration : jalmeDor.Base.Gui.frmMDI_Child_Base, IPreRegistrationView, jalmeDor.Ris.Base.Gui.IRISView
    {
        /// <summary>
        /// 登记事件
        /// </summary>
        public event EventHandler<RegisterEventArgs> RegisterClicked;

        /// <summary>
        /// 修改事件
        /// </summary>
        public event EventHandler<RegisterEventArgs> ModifyClicked;

        /// <summary>
        /// 删除事件
        /// </summary>
        public event EventHandler<RegisterEventArgs> DeleteClicked;

        /// <summary>
        /// 审核事件
        /// </summary>
        public event EventHandler<RegisterEventArgs> ConfirmClicked;

        /// <summary>
        /// Raised with an empty m_StrValue when the department text is cleared;
        /// m_mthDeptartmentSelected forwards an item-selection event through it.
        /// </summary>
        public event EventHandler<ItemClickedEventArgs> DeptChanged;

        /// <summary>
        /// Raised from m_cboMachine_SelectedIndexChanged with the clsDicomEquipment whose station
        /// name matches the selected text.
        /// </summary>
        public event EventHandler<EquipmentEventArgs> EquipmentChanged;

        /// <summary>
        /// Filled from LoginInfo in the Load handler, so both are null until the form has loaded.
        /// </summary>
        public string m_strEmpID;
        public string m_strEmpName;
        private clsPreRegistrationPresenter m_objPresenter;

        /// <summary>
        /// 保存本地Xml配置文件的路径
        /// </summary>
        private string m_strXmlPath = null;
        /// <summary>
        /// Holds the text of the Main/HjalririaId node read at load, or null when the config file
        /// or node cannot be read.
        /// </summary>
        private string m_strHjalririaID = null; 

        /// <summary>
        /// 申请记录
        /// </summary>
        protected clsApplyRecord m_objApplyRecord = null;

        /// <summary>
        /// Backing fields for m_StrModalities and m_StrShowType; this class only stores and returns
        /// them.
        /// </summary>
        private string m_strModalities = string.Empty;
        private string m_strType = string.Empty; 
        /// <summary>
        /// Row of m_dgvLocation being edited by the overlay box; set by double-click or Enter and
        /// read by m_mthLocationChanged, which may move it to a newly appended row.
        /// </summary>
        private int m_intCurrentRowIndex = 0;
        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        public frmPreRegistration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="p_strApplyID">申请ID</param>
        public frmPreRegistration(string p_strApplyID)
        {
            InitializeComponent();
        }
        #endregion

        #region 公共属性
        /// <summary>
        /// Presenter
        /// </summary>
        [CreateNew]
        public clsPreRegistrationPresenter Presenter
        {
            // Setting the presenter also hands it this form as its view, so presenter and view are
            // bound in a single assignment.
            set
            {
                m_objPresenter = value;
                m_objPresenter.View = this;
            }
        }
        #endregion

        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="p_objRecord">预约登记记录</param>
        public frmPreRegistration(clsApplyRecord p_objRecord)
        {
            InitializeComponent();
            // Kept so that m_cmdConfirm_Click can check the apply ID and m_objApply can return the
            // record.
            m_objApplyRecord = p_objRecord;
        }
        #endregion

        #region 事件处理

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void frmPreRegistration_Load(object sender, EventArgs e)
        {
            m_strEmpID = LoginInfo.m_strEmpID;
            m_strEmpName = LoginInfo.m_strEmpName;

            m_txtDept.TextChanged += m_mthDeptTextChanged;
            // Creates a fresh presenter on every load and binds it to this form through the
            // Presenter setter.
            Presenter = new clsPreRegistrationPresenter();
            m_cmdBook.Focus();
            m_ctlPatientInfo.m_ctlNext = m_txtDept;
            m_ctlPatientSelector.m_ctlNext = m_txtDept;
            // The overlay location box reports picks through ItemClickedEvent, which is what
            // writes a body part into the grid.
            m_txtLocation.ItemClickedEvent+=new EventHandler<ItemClickedEventArgs>(m_mthLocationChanged);
            // The path must be set before the next line reads it; it resolves to
            // XmlConfig\SpecialSetting.xml under the application's startup folder.
            m_strXmlPath = Application.StartupPath + @"\XmlConfig\SpecialSetting.xml";
            m_strHjalririaID =m_mthGetBackGroundImage();
        }

        #region 读取Xml配置文件

        #region 系统获取本地Xml配置文档，确定医院的ID
        /// <summary>
        /// 系统获取本地Xml配置文档，医院的ID
        /// </summary>
        private string m_mthGetBackGroundImage()
        {
            // Any failure here yields a null hjalriria ID: missing file, bad XML, or a missing
            // HjalririaId node (through the NullReferenceException on xeld).
            try
            {
                XmlDocument myDocument = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities referenced by
                // the file.
                myDocument.XmlResolver = null;
                myDocument.Load(m_strXmlPath);
                string strId = null;
                // Only the root element named Main is searched; a file with another root gives
                // null without throwing.
                XmlNode rootNode = myDocument.SelectSingleNode("Main");
                if (rootNode != null)
                {
                    XmlElement xeld = rootNode.SelectSingleNode("HjalririaId") as XmlElement;
                    strId = xeld.InnerText.ToString();
                }
                return strId;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #endregion

        #region 科室初始化
        /// <summary>
        /// 科室初始化
        /// </summary>
        /// <param name="p_dtValue">科室列表</param>
        public void m_mthInitDepartment(DataTable p_dtValue)
        {
            // The ID column is given width 0, while name and pinyin code are 120 wide; each call
            // appends these three columns to the ones the control already has.
            m_txtDept.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]
            {
                new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "部门ID", 0),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "部门名称", 120),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 120),
            });
            m_txtDept.DisplayMember = "deptname_vchr";
            m_txtDept.ValueMember = "deptid_chr";
            // DataSource is assigned last, after the column and member names it relies on are in
            // place.
            m_txtDept.DataSource = p_dtValue;
        }

        #endregion
        #region 部位更换 RightOrLeft
        /// <summary>
        /// 部位更换事件
        /// </summary>
        private void m_mthLocationChanged(object sender, EventArgs e)
        {
            // Picking an empty item deletes the row under edit; m_intCurrentRowIndex must then
            // refer to an existing row.
            if (string.IsNullOrEmpty(m_txtLocation.Text))
            {
                m_dgvLocation.Rows.RemoveAt(m_intCurrentRowIndex);
                return;
            }
            //1、修改界面
            DataGridViewCell cell = m_dgvLocation[0, m_intCurrentRowIndex];
            // If the row under edit has a blank cell, the text goes into a newly appended row
            // instead; for example, editing blank row 2 of three makes Rows.Add return 3, and the
            // name is written to row 3.
            if (cell.Value == null || string.IsNullOrEmpty(cell.Value.ToString()))
            {
                m_intCurrentRowIndex = m_dgvLocation.Rows.Add();
                cell = m_dgvLocation[0, m_intCurrentRowIndex];
            }
            cell.Value = m_txtLocation.Text;

            //2、修改数据源
            clsAttachRelation obj = m_dgvLocation.Rows[m_intCurrentRowIndex].Tag as clsAttachRelation;
            if (obj == null)
            {
                obj = new clsAttachRelation();
                m_dgvLocation.Rows[m_intCurrentRowIndex].Tag = obj;
            }
            obj.m_strDiagnosePart = m_txtLocation.Text;
            // The part ID is taken from the overlay box's Tag, so that Tag must be non-null when
            // an item is picked.
            obj.m_strDiagnosePartID = m_txtLocation.Tag.ToString();
        }

        #endregion

        #region 医生初始化
        /// <summary>
        /// 医生初始化
        /// </summary>
        /// <param name="p_dtValue">医生列表</param>
        public void m_mthInitDoctor(DataTable p_dtValue)
        {
            // Same layout as the department box: a hidden ID column of width 0, then name and
            // staff number at width 120.
            m_txtDoctor.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]
            {
                new ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "员工ID", 0),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr", "员工名称", 120),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr", "员工工号", 120),
            });
            m_txtDoctor.DisplayMember = "lastname_vchr";
            m_txtDoctor.ValueMember = "empid_chr";
            m_txtDoctor.DataSource = p_dtValue;
        }
        #endregion

        #region 初始化仪器
        /// <summary>
        /// 初始化仪器
        /// </summary>
        /// <param name="lstEquipment">仪器列表</param>
        public void m_mthInitEquipment(List<clsDicomEquipment> lstEquipment)
        {
            m_cboMachine.Items.Clear();
            // The list is stored in Tag before items are added, because selecting index 0 below
            // fires SelectedIndexChanged, which looks the equipment up through this Tag.
            m_cboMachine.Tag = lstEquipment;
            foreach (clsDicomEquipment obj in lstEquipment)
            {
                m_cboMachine.Items.Add(obj.m_strStationName);
            }
            // Items.Clear leaves no selection, so setting index 0 is a change; it raises
            // EquipmentChanged for the first station. An empty list selects nothing and raises
            // nothing.
            if (m_cboMachine.Items.Count > 0)
            {
                m_cboMachine.SelectedIndex = 0;
            }
        }
        #endregion

        #region 科室文本改变处理
        /// <summary>
        /// 科室文本改变处理
        /// </summary>
        private void m_mthDeptTextChanged(object sender, EventArgs e)
        {
            // Only a cleared box is handled here: the stored department ID in Tag is dropped so
            // that m_objGetRecordInfo leaves m_strDeptID unset, and listeners get an empty value.
            if (string.IsNullOrEmpty(m_txtDept.Text))
            {
                ItemClickedEventArgs args = new ItemClickedEventArgs();
                args.m_StrValue = string.Empty;
                m_txtDept.Tag = null;
                if (DeptChanged != null)
                {
                    DeptChanged(sender, args);
                }
            }
        }
        #endregion

        #region 科室选择处理
        /// <summary>
        /// 科室选择处理
        /// </summary>
        private void m_mthDeptartmentSelected(object sender, ItemClickedEventArgs e)
        {
            if (DeptChanged != null)
            {
                DeptChanged(sender, e);
            }
        }
        #endregion

        #region 登记按钮处理
        /// <summary>
        /// 登记按钮处理
        /// </summary>
        private void m_cmdBook_Click(object sender, EventArgs e)
        {
            // The form closes after a registration whether or not any handler is attached; the
            // button's DialogResult is OK.
            if (RegisterClicked != null)
            {
                RegisterEventArgs args = new RegisterEventArgs(m_objGetRecordInfo());
                RegisterClicked(this, args);
            }
            Close();
        }
        #endregion

        #region 修改按钮处理
        /// <summary>
        /// 修改按钮处理
        /// </summary>
        private void m_cmdModify_Click(object sender, EventArgs e)
        {
            // Unlike registration, modifying and deleting leave the form open for further work.
            if (ModifyClicked != null)
            {
                RegisterEventArgs args = new RegisterEventArgs(m_objGetRecordInfo());
                ModifyClicked(this, args);
            }
        }
        #endregion

        #region 删除按钮处理
        /// <summary>
        /// 删除按钮处理
        /// </summary>
        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            if (DeleteClicked != null)
            {
                RegisterEventArgs args = new RegisterEventArgs(m_objGetRecordInfo());
                DeleteClicked(this, args);
            }
        }
        #endregion

        #region 退出按钮处理
        /// <summary>
        /// 退出按钮处理
        /// </summary>
        private void m_cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        /// <summary>
        /// 根据记录信息
        /// </summary>
        /// <param name="p_objRecord">记录信息</param>
        public virtual void m_mthSetRecordInfo(clsApplyRecord p_objRecord)
        {
            //设置登记信息
            if (!string.IsNullOrEmpty(p_objRecord.m_strCardNO))
            {
                // Only one patient identifier is applied, in priority order: card number, then
                // inpatient number, then name.
                m_ctlPatientSelector.m_strPatientCardID = p_objRecord.m_strCardNO;
            }
            else if (!string.IsNullOrEmpty(p_objRecord.m_strBIHNO))
            {
                m_ctlPatientSelector.m_strInPatientID = p_objRecord.m_strBIHNO;
            }
            else if(!string.IsNullOrEmpty(p_objRecord.m_strName))
            {
                m_ctlPatientInfo.m_strName = p_objRecord.m_strName;
            }
            m_txtBedNo.Text = p_objRecord.m_strBedNO;
            m_txtDept.Text = p_objRecord.m_strDepartment;
            m_txtDept.Tag = p_objRecord.m_strDeptID;

            m_txtDoctor.Text = p_objRecord.m_strDoctorName;
            m_txtDoctor.Tag = p_objRecord.m_strDoctorID;
            m_txtClinicDianose.Text = p_objRecord.m_strDiagnose;

            // m_strSummary must be non-null, because it is trimmed before display.
            m_txtRemark.Text = p_objRecord.m_strSummary.Trim();
            m_txtChargeDetail.Text = p_objRecord.m_strChargeDetail;

            m_objApplyRecord = p_objRecord;
            //预约登记已经确认则不允许重复确认
            if (p_objRecord.m_strSTATUS_INT == "3" || p_objRecord.m_strSTATUS_INT == "4")
            {
                m_cmdConfirm.Enabled = false;
            }
        }
        /// <summary>
        /// 设置部位信息
        /// </summary>
        /// <param name="p_lstRelation">部位列表</param>
        public void m_mthSetLocationInfo(List<clsAttachRelation> p_lstRelation)
        {
            DataGridViewRow objRow = null;
            // Rows are appended to whatever the grid already holds; each keeps its
            // clsAttachRelation in Tag so it is included in m_objGetRecordInfo.
            foreach (clsAttachRelation obj in p_lstRelation)
            {
                objRow = new DataGridViewRow();
                objRow.CreateCells(m_dgvLocation);
                objRow.Cells[0].Value = obj.m_strDiagnosePart;
                objRow.Tag = obj;
                m_dgvLocation.Rows.Add(objRow);
            }
        }

        #region 获取记录信息
        /// <summary>
        /// 获取记录信息
        /// </summary>
        /// <returns>记录信息</returns>
        public virtual clsRegisterInfo m_objGetRecordInfo()
        {
            clsRegisterInfo register = new clsRegisterInfo();
            // Department and doctor IDs come from the boxes' Tag values and are left unset when
            // Tag is null, while the names always come from the visible text.
            if ((m_txtDept.Tag) != null)
            {
                register.m_strDeptID = m_txtDept.Tag.ToString();
            }
            register.m_strDeptName = m_txtDept.Text;
            register.m_strClinicDianose = m_txtClinicDianose.Text;
            if (m_txtDoctor.Tag != null)
            {
                register.m_strDoctorID = m_txtDoctor.Tag.ToString();
            }
            register.m_strDoctorName = m_txtDoctor.Text;
            register.m_strOtherPatientID = m_txtCheckNo.Text;
            clsLocation locationObj = null;
            clsAttachRelation obj = null;

            register.m_lstLocation = new List<clsLocation>();

            // Only rows carrying a clsAttachRelation in Tag become locations; m_strItemID, when
            // present, must be a decimal integer or Convert.ToInt32 throws, and when empty
            // m_intSerialID keeps its default.
            foreach (DataGridViewRow objRow in m_dgvLocation.Rows)
            {
                obj = objRow.Tag as clsAttachRelation;
                if (obj != null)
                {
                    locationObj = new clsLocation();
                    locationObj.m_strLocationID = obj.m_strDiagnosePartID;
                    locationObj.m_strLocationName = obj.m_strDiagnosePart;
                    if (!string.IsNullOrEmpty(obj.m_strItemID))
                    {
                        locationObj.m_intSerialID = Convert.ToInt32(obj.m_strItemID);
                    }
                    register.m_lstLocation.Add(locationObj);
                }
            }
            return register;
        }
        #endregion

        #region 申请记录信息属性
        /// <summary>
        /// 申请记录信息
        /// </summary>
        public clsApplyRecord m_objApply { get{return m_objApplyRecord;}}
        #endregion

        #region 设置当前界面的返回结果

        /// <summary>
        /// 设置当前窗体返回的对话框结果
        /// </summary>
        public DialogResult Result
        {
            set
            {
                // Assigning DialogResult on a form shown modally closes it with that result.
                DialogResult = value;
            }
        }

        #endregion

        #region 审核按钮处理
        /// <summary>
        /// 审核按钮处理
        /// </summary>
        private void m_cmdConfirm_Click(object sender, EventArgs e)
        {
            // Confirmation needs a loaded apply record with a non-empty apply ID; otherwise the
            // click does nothing and the form stays open.
            if (m_objApplyRecord != null && !string.IsNullOrEmpty(m_objApplyRecord.m_strApplyID))
            {
                if (ConfirmClicked != null)
                {
                    RegisterEventArgs args = new RegisterEventArgs(m_objGetRecordInfo());
                    ConfirmClicked(this, args);
                    // The form closes only when a confirm handler exists and has run.
                    Close();
                }
            }
        }
        #endregion

        #region m_mthShow方法实现


        /// <summary>
        /// The apply ID argument is not read; the dialog opens with whatever record the form
        /// already holds.
        /// </summary>
        public virtual DialogResult m_mthShow(string p_strApplyID)
        {
            return ShowDialog();
        }

        public virtual DialogResult m_mthShow(clsApplyRecord p_objApply)
        {
            // The record is stored before the dialog opens so that confirmation can see its apply
            // ID.
            m_objApplyRecord = p_objApply;
            return ShowDialog();
        }

        public virtual DialogResult m_mthShow()
        {
            return ShowDialog();
        }

        public string m_StrModalities
        {
            get
            {
                return m_strModalities;
            }
            set
            {
                m_strModalities = value;
            }
        }

        public string m_StrModuleID
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public string m_StrShowType
        {
            get
            {
                return m_strType;
            }
            set
            {
                m_strType = value;
            }
        }

        public string m_StrText
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        #endregion

        #region 仪器选择改变处理
        /// <summary>
        /// 仪器选择改变处理
        /// </summary>
        private void m_cboMachine_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The equipment list was stored in Tag by m_mthInitEquipment; before that the handler
            // returns without raising anything.
            ICollection<clsDicomEquipment> lstEquipment = m_cboMachine.Tag as ICollection<clsDicomEquipment>;
            if (lstEquipment == null)
            {
                return;
            }

            // Matching is by station name, so if two stations share a name the first one in the
            // list is reported.
            foreach (clsDicomEquipment obj in lstEquipment)
            {
                if (obj.m_strStationName == m_cboMachine.Text)
                {
                    EquipmentEventArgs args = new EquipmentEventArgs(obj);
                    if (EquipmentChanged != null)
                    {
                        EquipmentChanged(sender, args);
                    }
                    return;
                }
            }

        }
        #endregion

        #region 检查号初始化
        /// <summary>
        /// 检查号初始化
        /// </summary>
        public string m_StrOtherID
        {
            get
            {
                return m_txtCheckNo.Text;
            }
            set
            {
                m_txtCheckNo.Text = value;
            }
        }
        #endregion

        /// <summary>
        /// Positions the overlay location box exactly over column 0 of the given row, loads that
        /// row's part name and gives it focus; out-of-range indexes are ignored.
        /// </summary>
        private void m_mthChangeLocation(int rowIndex)
        {
            if (rowIndex < 0 || m_dgvLocation.Rows.Count <= rowIndex)
            {
                return;
            }
            clsAttachRelation argObj = m_dgvLocation.Rows[rowIndex].Tag as clsAttachRelation;
            // The cell rectangle is relative to the grid, so the grid's own location is added to
            // place the box in form coordinates, since both controls belong to the form.
            Rectangle cellrect = m_dgvLocation.GetCellDisplayRectangle(0, rowIndex, true);
            m_txtLocation.Location = new Point(cellrect.Location.X + m_dgvLocation.Location.X, cellrect.Location.Y + m_dgvLocation.Location.Y);
            m_txtLocation.Width = cellrect.Width - 2;
            if (argObj != null)
            {
                m_txtLocation.Text = argObj.m_strDiagnosePart;
            }
            else
            {
                m_txtLocation.Text = string.Empty;
            }
            // The grid was added to Controls before the box and sits above it in z-order, so the
            // box must be brought to the front to be seen.
            m_txtLocation.BringToFront();
            m_txtLocation.Visible = true;
            m_txtLocation.Focus();
        }

        /// <summary>
        /// Hiding on Leave keeps the overlay only while it has focus; a pick applied through
        /// m_mthLocationChanged stays in the grid.
        /// </summary>
        private void m_txtLocation_Leave(object sender, EventArgs e)
        {
            m_txtLocation.Visible = false;
        }

        private void m_dgvLocation_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// 部位数据源
        /// </summary>
        /// <param name="p_dtValue"></param>
        public void m_mthInitLocation(DataTable p_dtValue)
        {

            // The overlay box takes its selectable body parts from this table.
            m_txtLocation.m_GetDataTable =p_dtValue;
        }

        private void m_dgvLocation_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The row index is recorded before the editor opens because m_mthLocationChanged
            // writes to this row when an item is picked.
            m_intCurrentRowIndex = e.RowIndex;
            m_mthChangeLocation(e.RowIndex);
        }

        private void m_dgvLocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter edits the row of the first selected cell, and Delete removes the current
                // row along with its Tag relation, which drops that location from
                // m_objGetRecordInfo.
                if (m_dgvLocation.SelectedCells.Count > 0)
                {
                    m_intCurrentRowIndex = m_dgvLocation.SelectedCells[0].RowIndex;
                    m_mthChangeLocation(m_intCurrentRowIndex);
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                if (m_dgvLocation.CurrentRow != null)
                {
                    m_dgvLocation.Rows.Remove(m_dgvLocation.CurrentRow);
                }
            }
        }

        /// <summary>
        /// 根据姓名选择病人信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ctlPatientInfo_PatientSelected(object sender, PatientSelectedEventArgs e)
        {
            // Both patient controls feed their chosen patient into m_ctlPatientInfo; a null
            // selection leaves it unchanged.
            if (e.m_objSeledctedPatient != null)
            {
                m_ctlPatientInfo.m_mthSetPatientInfo(e.m_objSeledctedPatient);
            }
        }
        /// <summary>
        /// 根据住院号/门诊号选择病人信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ctlPatientSelector_PatientSelected(object sender, PatientSelectedEventArgs e)
        {
            if (e.m_objSeledctedPatient == null)
            {
                return;
            }
            m_ctlPatientInfo.m_mthSetPatientInfo(e.m_objSeledctedPatient);

        }

        /// <summary>
        /// 输入住院号按回车的处理
        /// </summary>
        private void m_ctlPatientSelector_InPatientIDKeyDown(object sender, KeyEventArgs e)
        {
            // Each lookup creates a service proxy through clsServiceProxyFactory; the returned
            // status code is kept but not checked, and only a non-null patient is applied.
            Inf_clsRequisition_QuerySvc obj = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRequisition_QuerySvc>();
            clsPatientBaseInfo m_objPatient = null;
            long m_lngRes = 0;
            m_lngRes = obj.m_lngGetPatientInfoByInPatientID( m_ctlPatientSelector.m_strInPatientID, out m_objPatient);
            if (m_objPatient != null)
            {
                m_ctlPatientSelector.m_mthSetPatient(m_objPatient);
            }
        }
        
        /// <summary>
        /// 输入患者卡号按回车的处理
        /// </summary>
        private void m_ctlPatientSelector_PatientCardKeyDown(object sender, KeyEventArgs e)
        {
            Inf_clsRequisition_QuerySvc obj = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRequisition_QuerySvc>();
            clsPatientBaseInfo m_objPatient = null;
            long m_lngRes = 0;
            // Same lookup pattern as the inpatient handler, keyed by the card number typed into
            // the selector.
            m_lngRes = obj.m_lngQueryPatientInfoByCard(m_ctlPatientSelector.m_strPatientCardID, out m_objPatient);
            if (m_objPatient != null)
            {
                m_ctlPatientSelector.m_mthSetPatient(m_objPatient);
            }
        }

        private void m_ctlPatientInfo_PatientNameKeyDownEven(object sender, KeyEventArgs e)
        {
            Inf_clsRequisition_QuerySvc obj = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRequisition_QuerySvc>();
            clsPatientBaseInfo[] m_objPatient = null;
            long m_lngRes = 0;
            // A name lookup can return several patients; the whole array is handed to
            // m_ctlPatientInfo, and a null result leaves its current list in place.
            m_lngRes = obj.m_lngQueryPatientInfo(m_ctlPatientInfo.m_strName, out m_objPatient);
            if (m_objPatient != null)
            {
                m_ctlPatientInfo.m_objSetPatientInfoArr= m_objPatient;
            }
        }
        #endregion
    }
}
