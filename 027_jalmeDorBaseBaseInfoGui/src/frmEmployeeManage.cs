/*
 * Holds the window for managing employee records: the fields keep its controls, a department tree,
 * a tab control of employee detail pages, list views for roles and groups, and pop-up panels for
 * choosing a department or roles. CreateController pairs the form with a clsCtl_Employee object
 * and hands the form to it. The parameterless constructor builds the full window. The constructor
 * taking an int builds a narrower add-only variant that hides the tree, keeps a single tab page
 * and switches the form into add mode. Dispose releases the component container before the base
 * class cleans up.
 */
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using jalmeDor.Base.Control;

namespace jalmeDor.Base.BaseInfo.Gui
{
    public partial class frmEmployeeManage : frmMDI_Child_Base
    {
        internal TreeView tv1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        internal UCTextBoxEx txt_searchName;
        private System.Windows.Forms.ColumnHeader empname;
        private System.Windows.Forms.ColumnHeader empno;
        internal Label lbl_Id;
        internal UCComboBoxEx cbo_maritalstatus;
        internal UCTextBoxEx txt_remark;
        private Label label27;
        internal UCTextBoxEx txt_experience;
        private Label label26;
        internal UCCheckBoxEx chk_isexpert;
        internal UCCheckBoxEx chk_isexternalexpert;
        internal UCCheckBoxEx chk_hasopiateprescriptionright;
        internal UCCheckBoxEx chk_haspsychosisprescriptionright;
        internal UCCheckBoxEx chk_hasprescriptionright;
        internal UCTextBoxEx txt_contactPhone;
        private Label label25;
        internal UCTextBoxEx txt_contactName;
        private Label label24;
        internal UCTextBoxEx txt_shortname;
        private Label label23;
        internal UCTextBoxEx txt_email;
        private Label label22;
        internal UCTextBoxEx txt_homezip;
        private Label label21;
        internal UCTextBoxEx txt_homeaddress;
        private Label label20;
        internal UCTextBoxEx txt_officezip;
        private Label label19;
        internal UCTextBoxEx txt_officeaddress;
        private Label label18;
        internal UCTextBoxEx txt_mobile;
        private Label label17;
        internal UCTextBoxEx txt_homephone;
        private Label label16;
        internal UCTextBoxEx txt_officephone;
        private Label label15;
        internal UCCheckBoxEx chk_status;
        private Label label14;
        private Label label13;
        internal UCTextBoxEx txt_languageability;
        private Label label12;
        internal UCComboBoxEx cbo_educationallevel;
        private Label label11;
        internal UCComboBoxEx cbo_technicalrank;
        private Label label10;
        public UCTextBoxEx txt_empidcard;
        private Label label9;
        internal UCTextBoxEx txt_pycode;
        private Label label8;
        internal UCDateTimePickerEx dtp_birthDate;
        private Label label7;
        internal UCComboBoxEx cbo_sex;
        private Label label6;
        internal UCTextBoxEx txt_lastname;
        private Label label5;
        internal UCTextBoxEx txt_empno;
        private Label label2;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        internal UCListViewEx listView2;
        internal UCTextBoxEx txt_SelDept;
        private Label label3;
        internal UCTabControlEx tabControl1;
        private GroupBox groupBox1;
        internal UCRadioButtonEx rdo_addStatus;
        internal UCRadioButtonEx rdo_editStatus;
        private ColumnHeader empid;
        private ColumnHeader columnHeader4;
        internal UCButtonEx btn_Search;
        internal UCButtonEx btn_addItem;
        internal UCButtonEx btn_reload;
        internal UCButtonEx btn_delItem;
        internal UCButtonEx btn_saveItem;
        internal UCButtonEx btn_AddDept;
        internal UCButtonEx btn_delDept;
        internal UCButtonEx btn_addItem2;
        /// <summary>
        /// Starts false. No code here sets it to anything else.
        /// </summary>
        internal bool m_blnCanAccess = false;
        /// <summary>
        /// Like lastHjalririaID, this is public and starts as an empty string. No code here assigns
        /// or reads either field again.
        /// </summary>
        public string m_strCurrentHjalririaID = "";
        public string lastHjalririaID = ""; 
        private TabPage tabPage4;
        private UCButtonEx m_cmdAdd;
        private UCButtonEx m_cmdDel;
        private System.Windows.Forms.ColumnHeader roleName;
        private System.Windows.Forms.ColumnHeader roleDes;
        internal UCListViewEx m_lsvRole;
        internal UCTextBoxEx m_txtRoleChoose;
        private Label label1;
        private Label label4;
        internal jalmeDor.Base.Control.ctlTextBoxPassword txt_emplyeePaspasswordword;
        private TabPage tabPage5;
        public ColumnHeader ColumnHeader5;
        private ColumnHeader ColumnHeader6;
        private UCButtonEx m_cmdDelGroup;
        private UCButtonEx m_cmdAddGroup;
        private Label label28;
        internal UCListViewEx m_lsvEmployee;
        internal UCListViewEx m_lsvGroupEmp;
        private Label label29;
        internal UCButtonEx m_BtnBrowse;
        private UCTextBoxEx m_txtFileName;
        private OpenFileDialog m_DlgFile;
        internal PictureBox m_picture;
        internal UCButtonEx buttonXP1;
        internal PictureBox m_ImgEmpFingerprint;
        internal UCButtonEx btnDele;
        internal UCButtonEx btnDele1;
        internal UCButtonEx m_BtnLinkSign;
        internal UCButtonEx m_BtnDeleteSign;
        private ColumnHeader columnHeader7;
        private ToolTip toolTip1;
        private ColumnHeader columnHeader10;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        internal UCTextBoxEx m_txtDeptSelCode;
        private Label label30;
        private Label label31;
        internal UCCheckBoxEx chk_manageRight;
        internal UCButtonEx btnRecipePrivilege;
        internal UCCheckBoxEx chkEMPLOYEEIDENTITY;
        internal UCListViewEx m_lsvGroup;
        private ColumnHeader columnHeader1;
        internal UCTextBoxEx m_txtFindGroup;
        private Label label33;
        internal UCTextBoxEx m_txtReserveNo;
        private Label label32;
        internal UCComboBoxEx m_cboHjalriria;
        private Label label34;
        internal UCDateTimePickerEx dtp_beginDate;
        private Label label35;
        private ImageList imageList1;
        private Panel panel1;
        private Panel panel2;
        internal UCButtonEx button1;
        internal UCButtonEx button2;
        private ColumnHeader status;
        private ColumnHeader deptnames;
        private ToolStripMenuItem miNurseUnit;
        private ColumnHeader columnHeader2;



        internal UCButtonEx m_BtnFace;
        internal PictureBox m_imgFace;


        internal UCButtonEx btnTSSC;
        internal UCButtonEx btnModiy;
        internal UCButtonEx btnZX;
        internal UCButtonEx btnUploadCancel;
        internal UCButtonEx btn_addExtendInfo;

        private ColumnHeader InsRegCode;
        internal UCTextBoxEx textBox1;
        private Label label36;

        public Label lbl_empId;


        private ColumnHeader InsRegStatus;
        internal UCButtonEx btnKZSX;


        private GroupBox grbYangGuangYongYao;
        internal UCComboBoxEx comboZYLB;
        private Label label37;
        internal UCComboBoxEx comboZYJSZC;
        internal UCComboBoxEx comboZYJSZYZG;
        internal UCComboBoxEx comboZYZGLB;
        private Label label40;
        private Label label39;
        private Label label38;
        internal UCCheckBoxEx checkBox1;
        internal UCComboBoxEx comboGWZT;
        private Label label41;


        private GroupBox groupBox2;
        private FlowLayoutPanel flowLayoutPanel1;
        private System.ComponentModel.IContainer components;
        internal UCTextBoxEx txtNationalName;
        private Label label42;
        internal UCTextBoxEx txtNationalCode;
        private Label label43;

        private Label lblGhRule;
        private Label lblGhRule2;
        internal TreeView tvDept;
        internal Panel panelChooseDept;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnCancelDeptPanel;
        internal Panel panelChooseRole;
        private TableLayoutPanel tableLayoutPanel2;
        private Button btnCancelRolePanel;
        internal DataGridView dgvRoleChoose;
        private DataGridViewCheckBoxColumn colCheck;
        private DataGridViewTextBoxColumn colRoleID;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colDesc;
        private Label label45;
        private Label label44;
        internal ComboBox cmbStatus;
        private ColumnHeader empzt;

        internal Label labCount;
        internal TextBox txt_GhRule; 
        /// <summary>
        /// The controller is assigned to the inherited objController first and only then given the
        /// form, so it is already in place when Set_GUI_Apperance runs. Internal fields are
        /// reachable from any class in the same assembly, while private ones can only be used
        /// inside this form.
        /// </summary>
        public override void CreateController()
        {
            this.objController = new clsCtl_Employee();
            this.objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// Stays 0 when the parameterless constructor builds the form. The other constructor stores
        /// its argument here before InitializeComponent runs, so the value is already set while the
        /// controls are being created.
        /// </summary>
        internal int intFlag = 0;

        private int first = 0;

        /// <summary>
        /// Builds the full window. Every control access comes after InitializeComponent, because
        /// the fields are null until it assigns them.
        /// </summary>
        public frmEmployeeManage()
        {
            InitializeComponent();
            // With automatic column generation off, binding a data source to the role grid adds no
            // columns beyond those already defined on it. The two style lines colour plain rows
            // light grey (245, 245, 245) and alternating rows white.
            dgvRoleChoose.AutoGenerateColumns = false;
            dgvRoleChoose.RowsDefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
            dgvRoleChoose.AlternatingRowsDefaultCellStyle.BackColor = Color.White;
            // Index 0 requires the status combo to hold at least one item. Setting SelectedIndex
            // to 0 on an empty list throws ArgumentOutOfRangeException.
            cmbStatus.SelectedIndex = 0;
            // The count label starts with the "no records yet" text until something else replaces
            // it.
            labCount.Text = "(暂无记录)";
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one does not change the role grid's column
        /// generation or row colours.
        /// </summary>
        public frmEmployeeManage(int intFlag)
        {
            this.intFlag = intFlag;
            InitializeComponent();
            // Hiding the tree does not change tv1.Width. The next line can therefore still
            // subtract it, together with another 60 pixels, from the form's width. For example, a
            // 1000-pixel form with a 200-pixel tree ends up 740 pixels wide.
            this.tv1.Visible = false;
            this.Width = this.Width - tv1.Width - 60;
            tabControl1.Location = new Point(8, 8);
            // Filling the client area lets the tab control take over the space the hidden tree
            // gave up. The explicit location of (8, 8) has no lasting effect once Dock is Fill.
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.BringToFront();
            // Removes four of the five declared pages, so tabPage2 is the only one of them that
            // can remain. Anything the user needs in this mode must live on that page.
            tabControl1.TabPages.Remove(this.tabPage1);
            tabControl1.TabPages.Remove(this.tabPage3);
            this.tabControl1.TabPages.Remove(this.tabPage4);
            this.tabControl1.TabPages.Remove(this.tabPage5);
            // With the edit option hidden, the group box is narrowed by that button's width so no
            // empty gap is left where it was.
            this.rdo_editStatus.Visible = false;
            this.groupBox1.Width = this.groupBox1.Width - this.rdo_editStatus.Width;
            // Relabels the number field as a login number, and the next-but-one line limits it to
            // 11 characters.
            this.label2.Text = "登 录 号:";
            this.label35.Visible = true;
            this.txt_empno.MaxLength = 11;
            // A centred window that cannot be maximised shows this variant as a fixed-size dialog
            // rather than a full work area.
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            // Checking the add option forces the form into add mode, since the edit option can no
            // longer be chosen.
            this.rdo_addStatus.Checked = true;
            // As in the other constructor, this needs at least one item in the status combo.
            cmbStatus.SelectedIndex = 0;
            labCount.Text = "(暂无记录)";
        }

      

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Child components are disposed only on an explicit Dispose call (disposing is true), and
        /// only when the container exists. base.Dispose always runs afterwards, whichever way the
        /// check goes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

    #endregion

     
    }
}
